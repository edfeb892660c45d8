<html><body>
<div id="noticias_all">
<h2><a href="noticia_muelle.php">Muelle nuevo en Pucusana</a></h2>
<p class="noticias_all_texto">Los pescadores estrenan muelle.</p>
<p class="noticias_all_texto">Segundo p&aacute;rrafo que no se usa.</p>
</div>
<div id="noticias_all">
<h2><a href="noticia_transito.php">Desv&iacute;o en la Panamericana</a></h2>
<p class="noticias_all_texto">Obras en el kil&oacute;metro 42 hasta febrero.</p>
</div>
<ul class="nota-inf_ul">
<li><dl>
<dt><a href="noticia_salvavidas.php"><img src="images/noticias/salvavidas.jpg" /></a></dt>
<dd class="nota-inf_subtitle"><a href="noticia_salvavidas.php">M&aacute;s salvavidas en Agua Dulce</a></dd>
<dd class="nota-inf_texto">Veinte torres nuevas.</dd>
</dl></li>
<li><dl>
<dt><a href="noticia_basura.php"><img src="images/noticias/basura.jpg" /></a></dt>
<dd class="nota-inf_subtitle"><a href="noticia_basura.php">Playas limpias</a></dd>
<dd class="nota-inf_texto">Campa&ntilde;a de recojo el domingo.</dd>
</dl></li>
</ul>
</body></html>
