<html><body>
<h1>Fiesta en el club Naplo</h1>
<div class="carousel-clip-region"><ul>
<li><a href="fotos/noche/grande/noche-club-1.jpg"><img src="fotos/noche/noche-club-1.jpg" /></a></li>
<li><a href="fotos/noche/grande/noche-club-2.jpg"><img src="fotos/noche/noche-club-2.jpg" /></a></li>
</ul></div>
</body></html>
