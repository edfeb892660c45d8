<html><body>
<div id="imagen_grande">
<iframe src="top/semana-1.php"></iframe>
<iframe src="top/no-existe.php"></iframe>
<iframe src="top/semana-2.php"></iframe>
</div>
<div id="secc_social">
<h1 class="social_title"><a href="galerias/top-reina.php">Las m&aacute;s votadas de la semana</a></h1>
<p class="social_texto">Elegidas por los lectores.</p>
<ul class="social_fotos">
<li><a href="galerias/top-reina.php?foto=1"><img src="fotos/top/top-reina-1.jpg" /></a></li>
<li><a href="galerias/top-reina.php?foto=2"><img src="fotos/top/top-reina-2.jpg" /></a></li>
</ul>
</div>
<div id="secc_social">
<h1 class="social_title"><a href="galerias/top-surf.php">Tablistas de la semana</a></h1>
<p class="social_texto">Los mejores tubos de enero.</p>
<ul class="social_fotos">
<li><a href="galerias/top-surf.php?foto=1"><img src="fotos/top/top-surf-1.jpg" /></a></li>
<li><a href="galerias/top-surf.php?foto=2"><img src="fotos/top/top-surf-2.jpg" /></a></li>
</ul>
</div>
</body></html>
