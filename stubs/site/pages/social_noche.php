<html><body>
<div id="secc_social">
<h1 class="social_title"><a href="galerias/noche-fogata.php">Fogata en Punta Hermosa</a></h1>
<p class="social_texto">Guitarras hasta la madrugada.</p>
<ul class="social_fotos">
<li><a href="galerias/noche-fogata.php?foto=1"><img src="fotos/noche/noche-fogata-1.jpg" /></a></li>
<li><a href="galerias/noche-fogata.php?foto=2"><img src="fotos/noche/noche-fogata-2.jpg" /></a></li>
</ul>
</div>
<div id="secc_social">
<h1 class="social_title"><a href="galerias/noche-club.php">Fiesta en el club Naplo</a></h1>
<p class="social_texto">M&uacute;sica electr&oacute;nica frente al mar.</p>
<ul class="social_fotos">
<li><a href="galerias/noche-club.php?foto=1"><img src="fotos/noche/noche-club-1.jpg" /></a></li>
<li><a href="galerias/noche-club.php?foto=2"><img src="fotos/noche/noche-club-2.jpg" /></a></li>
</ul>
</div>
</body></html>
