<html><body>
<h1>Picnic en Le&oacute;n Dormido</h1>
<div class="carousel-clip-region"><ul>
<li><a href="fotos/dia/grande/dia-leon-1.jpg"><img src="fotos/dia/dia-leon-1.jpg" /></a></li>
<li><a href="fotos/dia/grande/dia-leon-2.jpg"><img src="fotos/dia/dia-leon-2.jpg" /></a></li>
</ul></div>
</body></html>
