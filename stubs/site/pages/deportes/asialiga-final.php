<html><body>
<div id="deportes">
<h1>Final de la Asia Liga</h1>
<img src="images/deportes/asialiga-final.jpg" />
<p class="deportes_texto">Boulevard contra Las Palmeras en la cancha 2.</p>
</div>
</body></html>
