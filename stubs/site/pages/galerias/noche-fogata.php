<html><body>
<h1>Fogata en Punta Hermosa</h1>
<div class="carousel-clip-region"><ul>
<li><a href="fotos/noche/grande/noche-fogata-1.jpg"><img src="fotos/noche/noche-fogata-1.jpg" /></a></li>
<li><a href="fotos/noche/grande/noche-fogata-2.jpg"><img src="fotos/noche/noche-fogata-2.jpg" /></a></li>
</ul></div>
</body></html>
