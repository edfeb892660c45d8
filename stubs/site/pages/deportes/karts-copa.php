<html><body>
<div id="deportes">
<h1>Copa de karts de verano</h1>
<img src="images/deportes/karts-copa.jpg" />
<p class="deportes_texto">Doce pilotos en el circuito de Chilca.</p>
</div>
</body></html>
