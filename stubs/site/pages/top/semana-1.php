<html><body>
<h1 class="social_title_top"><a href="#">La reina del verano</a></h1>
<p class="social_texto_top">Elegida por los lectores de Asia.</p>
<ul>
<li><a href="#"><img src="fotos/top/chica/reina-1.jpg" /></a></li>
<li><a href="#"><img src="fotos/top/chica/reina-2.jpg" /></a></li>
</ul>
</body></html>
