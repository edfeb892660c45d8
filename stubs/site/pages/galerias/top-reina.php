<html><body>
<h1>Las m&aacute;s votadas de la semana</h1>
<div class="carousel-clip-region"><ul>
<li><a href="fotos/top/grande/top-reina-1.jpg"><img src="fotos/top/top-reina-1.jpg" /></a></li>
<li><a href="fotos/top/grande/top-reina-2.jpg"><img src="fotos/top/top-reina-2.jpg" /></a></li>
</ul></div>
</body></html>
