<html><body>
<div class="camino">
<a href="restaurante_el_tambo.php"><img src="images/camino/tambo.jpg" /></a>
<p class="titulo"><strong>El Tambo</strong> km 131</p>
<p class="tipo">Criollo</p>
<p class="texto">Parada obligada antes de Cerro Azul.</p>
<p class="texto">Estacionamiento amplio.</p>
<p class="leer_mas"><a href="restaurante_el_tambo.php">Leer m&aacute;s</a></p>
</div>
<div class="camino">
<a href="restaurante_la_caleta.php"><img src="images/camino/caleta.jpg" /></a>
<p class="titulo"><strong>La Caleta</strong> km 52</p>
<p class="tipo">Marino</p>
<p class="texto">Pescado frito con vista al mar.</p>
<p class="leer_mas"><a href="restaurante_la_caleta.php">Leer m&aacute;s</a></p>
</div>
</body></html>
