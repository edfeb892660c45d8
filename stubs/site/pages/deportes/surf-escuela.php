<html><body>
<div id="deportes">
<h1>Escuela de surf para ni&ntilde;os</h1>
<img src="images/deportes/surf-escuela.jpg" />
<p class="deportes_texto">Clases a las 8 en la playa Caballeros.</p>
</div>
</body></html>
