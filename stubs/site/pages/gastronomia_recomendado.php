<html><body>
<div id="recomendado">
<h1>El cebiche de do&ntilde;a Rosa</h1>
<p>Por la redacci&oacute;n</p>
<p>Corvina fresca, cebolla roja y aj&iacute; limo.</p>
<p>Abierto de 11 a 16 horas en el malec&oacute;n de Asia.</p>
<img src="images/gastro/cebiche-rosa.jpg" />
</div>
<ul class="nota-inf_ul">
<li><dl class="nota-inf_dl">
<dt><a href="restaurante_la_caleta.php"><img src="images/gastro/caleta-thumb.jpg" /></a></dt>
<dd><a href="restaurante_la_caleta.php">La Caleta</a></dd>
</dl></li>
<li><dl class="nota-inf_dl">
<dt><a href="guia_restaurantes.php"><img src="images/gastro/guia-thumb.jpg" /></a></dt>
</dl></li>
<li><dl class="nota-inf_dl">
<dt><a href="restaurante_el_tambo.php"><img src="images/gastro/tambo-thumb.jpg" /></a></dt>
<dd><a href="restaurante_el_tambo.php">El Tambo</a></dd>
</dl></li>
</ul>
</body></html>
