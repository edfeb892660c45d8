<html><body>
<div id="secc_social">
<h1 class="social_title"><a href="galerias/dia-asia.php">Tarde de voley en Asia</a></h1>
<p class="social_texto">Equipos mixtos en la playa Sur.</p>
<ul class="social_fotos">
<li><a href="galerias/dia-asia.php?foto=1"><img src="fotos/dia/dia-asia-1.jpg" /></a></li>
<li><a href="galerias/dia-asia.php?foto=2"><img src="fotos/dia/dia-asia-2.jpg" /></a></li>
</ul>
</div>
<div id="secc_social">
<h1 class="social_title"><a href="galerias/dia-leon.php">Picnic en Le&oacute;n Dormido</a></h1>
<p class="social_texto">Familias bajo las sombrillas.</p>
<ul class="social_fotos">
<li><a href="galerias/dia-leon.php?foto=1"><img src="fotos/dia/dia-leon-1.jpg" /></a></li>
<li><a href="galerias/dia-leon.php?foto=2"><img src="fotos/dia/dia-leon-2.jpg" /></a></li>
</ul>
</div>
</body></html>
