<html><body>
<div id="deportes_all">
<h2><a href="deportes/maraton-playa.php">Marat&oacute;n de playa en Punta Rocas</a></h2>
</div>
<div id="deportes_all">
<h2><a href="deportes/voley-playa.php">Voley playa en El Silencio</a></h2>
</div>
</body></html>
