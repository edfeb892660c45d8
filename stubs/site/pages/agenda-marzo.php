<html><body>
<div id="a-contenido">
<h2>Agenda de marzo</h2>
<table>
<tr><td class="days"> </td><td class="days">1</td>
<td class="days"><a href="agenda/dia-07-marzo.php" title="Despedida del verano">7</a></td></tr>
</table>
</div>
</body></html>
