<html><body>
<div id="box-a">
<h2>S&aacute;bado 7 de marzo</h2>
<dl><dt class="title">Fiesta de cierre</dt><dd class="texto">Fuegos artificiales en la playa Sur.</dd></dl>
</div>
</body></html>
