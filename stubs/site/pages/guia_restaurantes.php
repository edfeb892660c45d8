<html><body>
<div class="camino">
<img src="images/guia/punta-sal.jpg" />
<p class="titulo">Punta Sal</p>
<p class="tipo">Cevicher&iacute;a</p>
<p class="texto">Tiraditos y causas.</p>
<p class="texto">Reservas al 430-1234.</p>
</div>
<div class="camino">
<p class="titulo">La Pizzeta</p>
<p class="tipo">Italiano</p>
<p class="texto">Horno de le&ntilde;a hasta la medianoche.</p>
</div>
</body></html>
