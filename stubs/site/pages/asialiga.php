<html><body>
<div id="deportes_all">
<h2><a href="deportes/asialiga-final.php">Final de la Asia Liga</a></h2>
</div>
<div id="deportes_all">
<h2><a href="deportes/asialiga-fecha3.php">Asia Liga: tercera fecha</a></h2>
</div>
</body></html>
