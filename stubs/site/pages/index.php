<html>
<head><title>Verano Cybeno</title></head>
<body>
<ul class="social_fotos">
<li><a href="social_dia.php" title="Fogata en Punta Hermosa"><img src="fotos/home/fogata.jpg" /></a></li>
<li><a href="social_noche.php" title="Luna llena en Ca&ntilde;ete"><img src="fotos/home/luna.jpg" /></a></li>
</ul>
<ul class="central_ul">
<li><dl>
<dt><a href="gastronomia_recomendado.php"><img src="images/central/cebiche.jpg" /></a></dt>
<dd class="central_sub-tit"><h3>Recomendado de la semana</h3><h4>El cebiche de do&ntilde;a Rosa</h4></dd>
<dd class="central_text">Pescado del d&iacute;a con lim&oacute;n de Chulucanas.</dd>
</dl></li>
<li><dl>
<dt><a href="surf.php"><img src="images/central/ola.jpg" /></a></dt>
<dd class="central_sub-tit"><h3>Campeonato de tabla en Se&ntilde;oritas</h3></dd>
<dd class="central_text">Olas de dos metros para el s&aacute;bado.</dd>
</dl></li>
</ul>
<p class="varios_title"><a href="noticia_muelle.php">Reabren el muelle de Pucusana & San Bartolo</a></p>
<p class="varios_text">El muelle de l&acute;Ancla recibe botes desde el lunes&nbsp;temprano a&#160;las 6.</p>
<p class="varios_title"><a href="noticia_transito.php">&iexcl;Ojo con el tr&aacute;nsito!</a></p>
<p class="varios_text">Desv&iacute;o en el kil&oacute;metro 42 &ndash; Panamericana Sur.</p>
<p class="ver_mas"><a href="noticias_all.php">Ver m&aacute;s noticias</a></p>
<div id="secc_rep_mar">
<p><font>Martes 13 de enero</font></p>
<p><font>Mar picado, oleaje de 1.5 m</font></p>
</div>
</body>
</html>
