<html><body>
<div id="deportes_all">
<h2><a href="deportes/surf-senoritas.php">Surf en Se&ntilde;oritas</a></h2>
</div>
<div id="deportes_all">
<h2><a href="deportes/surf-escuela.php">Escuela de surf para ni&ntilde;os</a></h2>
</div>
</body></html>
