<html><body>
<div id="recomendado">
<h1 class="recomendado_subtitle">La Caleta de San Bartolo</h1>
<p>Cocina marina</p>
<p>Chicharr&oacute;n de calamar y arroz con mariscos frente a la playa.</p>
<img src="images/gastro/caleta.jpg" />
</div>
</body></html>
