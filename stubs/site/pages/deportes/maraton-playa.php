<html><body>
<div id="deportes">
<h1>Marat&oacute;n de playa en Punta Rocas</h1>
<img src="images/deportes/maraton.jpg" />
<p class="deportes_texto">Diez kil&oacute;metros sobre la arena.</p>
<p class="deportes_texto">Premios para los tres primeros.</p>
</div>
</body></html>
