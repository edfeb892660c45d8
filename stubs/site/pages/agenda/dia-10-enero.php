<html><body>
<div id="box-a">
<h2>S&aacute;bado 10 de enero</h2>
<dl><dt class="title">Cata de piscos</dt><dd class="texto">Bodegas de Ica en la plaza de Asia.</dd></dl>
<dl><dt class="title">Concierto criollo</dt><dd class="texto">Desde las 21 horas, <b>entrada libre</b>.</dd></dl>
</div>
</body></html>
