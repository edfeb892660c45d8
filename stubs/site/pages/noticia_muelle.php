<html><body>
<div id="noticias">
<h1 class="noticias_subtitle">Muelle nuevo en Pucusana</h1>
<p>Los pescadores artesanales estrenan un muelle de concreto.</p>
<p>La obra cost&oacute; dos millones de soles.</p>
<img src="images/noticias/muelle.jpg" />
</div>
</body></html>
