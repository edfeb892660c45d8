<html><body>
<h1>Tablistas de la semana</h1>
<div class="carousel-clip-region"><ul>
<li><a href="fotos/top/grande/top-surf-1.jpg"><img src="fotos/top/top-surf-1.jpg" /></a></li>
<li><a href="fotos/top/grande/top-surf-2.jpg"><img src="fotos/top/top-surf-2.jpg" /></a></li>
</ul></div>
</body></html>
