<html><body>
<div id="deportes">
<h1>Cl&iacute;nica de saque</h1>
<img src="images/deportes/tenis-saque.jpg" />
<p class="deportes_texto">Con el entrenador del club Asia.</p>
</div>
</body></html>
