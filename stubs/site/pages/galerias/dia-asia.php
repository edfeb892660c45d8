<html><body>
<h1>Tarde de voley en Asia</h1>
<div class="carousel-clip-region"><ul>
<li><a href="fotos/dia/grande/dia-asia-1.jpg"><img src="fotos/dia/dia-asia-1.jpg" /></a></li>
<li><a href="fotos/dia/grande/dia-asia-2.jpg"><img src="fotos/dia/dia-asia-2.jpg" /></a></li>
<li><a href="fotos/dia/grande/dia-asia-3.jpg"><img src="fotos/dia/dia-asia-3.jpg" /></a></li>
</ul></div>
</body></html>
