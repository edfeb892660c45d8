<html><body>
<div id="box-a">
<h2>S&aacute;bado 17 de enero</h2>
<dl><dt class="title">Concurso de marinera</dt><dd class="texto">Parejas de todo el litoral en el club de playa.</dd></dl>
</div>
</body></html>
