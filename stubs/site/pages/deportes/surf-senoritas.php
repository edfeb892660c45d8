<html><body>
<div id="deportes">
<h1>Surf en Se&ntilde;oritas</h1>
<img src="images/deportes/surf-senoritas.jpg" />
<p class="deportes_texto">Olas de izquierda para tablistas expertos.</p>
</div>
</body></html>
