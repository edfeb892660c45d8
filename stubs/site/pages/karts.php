<html><body>
<div id="deportes_all">
<h2><a href="deportes/karts-copa.php">Copa de karts de verano</a></h2>
</div>
<div id="deportes_all">
<h2><a href="deportes/karts-pista.php">Pista nueva de karts</a></h2>
</div>
</body></html>
