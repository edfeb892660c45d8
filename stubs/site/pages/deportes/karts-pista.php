<html><body>
<div id="deportes">
<h1>Pista nueva de karts</h1>
<p class="deportes_texto">El trazado tiene 800 metros.</p>
</div>
</body></html>
