<html><body>
<div id="a-contenido">
<h2>Agenda de enero</h2>
<table>
<tr><td class="days"></td><td class="days">&nbsp;</td><td class="days">3</td>
<td class="days"><a href="agenda/dia-10-enero.php" title="Festival del pisco"><img src="images/agenda/pisco.jpg" /></a></td>
<td class="days"><a href="agenda/dia-17-enero.php" title="Noche de marinera">17</a></td></tr>
</table>
</div>
</body></html>
