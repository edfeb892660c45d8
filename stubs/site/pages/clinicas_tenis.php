<html><body>
<div id="deportes_all">
<h2><a href="deportes/tenis-saque.php">Cl&iacute;nica de saque</a></h2>
</div>
<div id="deportes_all">
<h2><a href="deportes/tenis-dobles.php">T&aacute;ctica de dobles</a></h2>
</div>
</body></html>
