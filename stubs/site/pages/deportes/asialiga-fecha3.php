<html><body>
<div id="deportes">
<h1>Asia Liga: tercera fecha</h1>
<img src="images/deportes/asialiga-fecha3.jpg" />
<p class="deportes_texto">Goleada de Sol y Mar por 5 a 1.</p>
</div>
</body></html>
