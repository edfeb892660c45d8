<html><body>
<div id="deportes">
<h1>T&aacute;ctica de dobles</h1>
<img src="images/deportes/tenis-dobles.jpg" />
<p class="deportes_texto">Dos turnos: ma&ntilde;ana y tarde.</p>
</div>
</body></html>
