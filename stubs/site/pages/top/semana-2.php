<html><body>
<h1 class="social_title_top"><a href="#">El tablista del mes</a></h1>
<p class="social_texto_top">Gan&oacute; la fecha de Se&ntilde;oritas.</p>
<ul>
<li><a href="#"><img src="fotos/top/chica/tablista-1.jpg" /></a></li>
<li><a href="#"><img src="fotos/top/chica/tablista-2.jpg" /></a></li>
</ul>
</body></html>
