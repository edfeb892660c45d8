<html><body>
<div id="recomendado">
<h1 class="recomendado_subtitle">El Tambo de Cerro Azul</h1>
<p>Cocina criolla</p>
<p>Seco de cabrito y frejoles a la le&ntilde;a.</p>
<img src="images/gastro/tambo.jpg" />
</div>
</body></html>
