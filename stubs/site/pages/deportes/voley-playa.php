<html><body>
<div id="deportes">
<h1>Voley playa en El Silencio</h1>
<img src="images/deportes/voley.jpg" />
<p class="deportes_texto">Torneo por parejas cada domingo.</p>
</div>
</body></html>
