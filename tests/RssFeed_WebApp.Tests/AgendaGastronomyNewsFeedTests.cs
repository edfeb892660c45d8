using System.Linq;
using System.Net;
using System.Xml.Linq;
using Xunit;

namespace RssFeed_WebApp.Tests
{
    public class AgendaGastronomyNewsFeedTests
    {
        [Fact]
        public void AgendaTurnsCalendarCellsIntoItems()
        {
            var items = Feed.Items("agenda&mes=1");
            // Cells with no event are expected as items titled "Empty", so the item count follows
            // the calendar cells rather than the events. Here five cells give two placeholders,
            // one cell whose only text is 3, and two named events.
            Assert.Equal(new[] { "Empty", "Empty", "3", "Festival del pisco", "Noche de marinera" }, items.Select(i => i.Value("title")));
            Assert.Equal("Empty", items[1].Value("description"));
            Assert.Equal("Sábado 10 de enero", items[3].Value("fecha"));
            // A day with several events gives one paragraph per event: its heading in strong, then
            // a br and the text. Inline markup such as b is carried through as text.
            Assert.Equal("<p><strong>Cata de piscos</strong><br />Bodegas de Ica en la plaza de Asia.</p>"
                + "<p><strong>Concierto criollo</strong><br />Desde las 21 horas, <b>entrada libre</b>.</p>", items[3].Value("description"));
            Assert.Equal("http://127.0.0.1:8081/pages/images/agenda/pisco.jpg", items[3].Element("image").Value("url"));
            // The last event has no picture, so its item has no image element at all, and Element
            // returns null.
            Assert.Null(items[4].Element("image"));
        }

        [Fact]
        public void AgendaEventosListsTheMonthFile()
        {
            var items = Feed.Items("agenda-eventos&mes=3");
            Assert.Equal(new[] { "Vendimia en Lunahuana", "Triatlon de Punta Negra" }, items.Select(i => i.Value("title")));
            Assert.Equal("Pisa de uva y feria de vinos.", items[0].Value("description"));
        }

        [Fact]
        public void MesPicksTheMonthAndDefaultsToTheFirst()
        {
            // mes=3 selects the March agenda, and leaving mes out falls back to the first month,
            // as the January title shows.
            Assert.Equal("Agenda de marzo", (string)XDocument.Parse(Feed.Raw("agenda&mes=3")).Descendants("title").First());
            Assert.Equal("Agenda de enero", (string)XDocument.Parse(Feed.Raw("agenda")).Descendants("title").First());
            // Without mes, agenda-eventos also reads the first month's file, whose first event
            // differs from the March one checked above.
            Assert.Equal("Regata de veleros", Feed.Items("agenda-eventos")[0].Value("title"));
            // For both tags, a mes that is not a number must end in a server error rather than a
            // default feed.
            Assert.Equal(HttpStatusCode.InternalServerError, Feed.Get("agenda&mes=abc").StatusCode);
            Assert.Equal(HttpStatusCode.InternalServerError, Feed.Get("agenda-eventos&mes=abc").StatusCode);
        }

        [Fact]
        public void AgendaMensualKeepsEachDayBlock()
        {
            var items = Feed.Items("agenda-mensual");
            // Each day block stays whole, with the bold day label followed by its event on the
            // same line.
            Assert.Equal(new[] { "<b>Lunes 5</b> Cine al aire libre en El Silencio", "<b>Viernes 9</b> Feria artesanal en Pucusana" },
                items.Select(i => i.Value("description")));
        }

        [Fact]
        public void GastronomiaRecomendadoFollowsTeasersWithDdAndDropsTheFirstParagraph()
        {
            var items = Feed.Items("gastronomia-recomendado-semana");
            Assert.Equal(new[] { "El cebiche de doña Rosa", "La Caleta de San Bartolo", "El Tambo de Cerro Azul" }, items.Select(i => i.Value("title")));
            // The first paragraph of a recommended restaurant is dropped, and the remaining
            // paragraphs are joined into the description.
            Assert.Equal("<p>Corvina fresca, cebolla roja y ají limo.</p><p>Abierto de 11 a 16 horas en el malecón de Asia.</p>", items[0].Value("description"));
            Assert.Equal("<p>Seco de cabrito y frejoles a la leña.</p>", items[2].Value("description"));
            // The thumb value stays relative, unlike link, which is made absolute against the
            // pages base.
            Assert.Equal("images/gastro/tambo-thumb.jpg", items[2].Value("thumb"));
            Assert.Equal("http://127.0.0.1:8081/pages/restaurante_el_tambo.php", items[2].Value("link"));
        }

        [Fact]
        public void GastronomiaEnElCaminoKeepsMarkupAndTheFirstText()
        {
            var items = Feed.Items("gastronomia-en-el-camino");
            // The title keeps its strong tags as text, and only the first text of the block
            // becomes the description.
            Assert.Equal("<strong>El Tambo</strong> km 131", items[0].Value("title"));
            Assert.Equal("Parada obligada antes de Cerro Azul.", items[0].Value("description"));
            Assert.Equal("Marino", items[1].Value("tipo"));
            Assert.Equal("http://127.0.0.1:8081/pages/restaurante_la_caleta.php", items[1].Value("link"));
        }

        [Fact]
        public void GuiaDeRestaurantesJoinsTextsAndLeavesOutAMissingImage()
        {
            var items = Feed.Items("gastronomia-guia-de-restaurantes");
            Assert.Equal("Cevichería", items[0].Value("tipo"));
            // Each text of a restaurant is wrapped in p and the results are concatenated. The
            // second restaurant has no image, so no image element is emitted for it.
            Assert.Equal("<p>Tiraditos y causas.</p><p>Reservas al 430-1234.</p>", items[0].Value("description"));
            Assert.Equal("La Pizzeta", items[1].Value("title"));
            Assert.Null(items[1].Element("image"));
        }

        [Fact]
        public void DetailTagsReadTheNamedPage()
        {
            // The url parameter names a page under the pages base, and that page is read into a
            // single item.
            var restaurant = Feed.Items("gastronomia-enelcamino-detalle&url=restaurante_la_caleta.php").Single();
            Assert.Equal("La Caleta de San Bartolo", restaurant.Value("title"));
            Assert.Equal("http://127.0.0.1:8081/pages/images/gastro/caleta.jpg", restaurant.Element("image").Value("url"));
            var news = Feed.Items("noticia-detalle&url=noticia_muelle.php").Single();
            Assert.Equal("Muelle nuevo en Pucusana", news.Value("title"));
            Assert.Equal("<p>Los pescadores artesanales estrenan un muelle de concreto.</p><p>La obra costó dos millones de soles.</p>", news.Value("description"));
            foreach (string query in new[] { "gastronomia-enelcamino-detalle&url=restaurante_la_caleta.php", "noticia-detalle&url=noticia_muelle.php" })
            {
                string link = (string)XDocument.Parse(Feed.Raw(query + "%3Fprecio%3C100")).Descendants("link").First();
                Assert.Equal("http://127.0.0.1:8081/pages/" + query.Split('=').Last() + "?precio%3C100", link);
            }
        }

        [Fact]
        public void DetailTagsRefuseAUrlOutsideServerUrl()
        {
            foreach (string tag in new[] { "gastronomia-enelcamino-detalle", "noticia-detalle" })
            {
                // For both detail tags, a url that climbs out of the pages base with ../ must be
                // refused with a 500.
                var response = Feed.Get(tag + "&url=../getwid/WIDGET_ID");
                Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
                // Llovizna is text from the weather widget checked in HomeClimaReadsTheWidget, so
                // its absence shows that the widget page was not read through the detail tag.
                Assert.DoesNotContain("Llovizna", Feed.Text(response));
            }
        }

        [Fact]
        public void NoticiasTakesTheFirstTextOfEachBlock()
        {
            var items = Feed.Items("noticias");
            Assert.Equal(new[] { "Muelle nuevo en Pucusana", "Desvío en la Panamericana" }, items.Select(i => i.Value("title")));
            // Only the first text of each news block becomes the description.
            Assert.Equal("Los pescadores estrenan muelle.", items[0].Value("description"));
            Assert.Equal("http://127.0.0.1:8081/pages/noticia_transito.php", items[1].Value("link"));
        }

        [Fact]
        public void NoticiasRecomendadoReadsTheTeaserList()
        {
            var items = Feed.Items("noticias-recomendado");
            Assert.Equal(new[] { "Más salvavidas en Agua Dulce", "Playas limpias" }, items.Select(i => i.Value("title")));
            Assert.Equal("http://127.0.0.1:8081/pages/noticia_basura.php", items[1].Value("link"));
            // The image path is made absolute against the pages base, in the same way as the link.
            Assert.Equal("http://127.0.0.1:8081/pages/images/noticias/basura.jpg", items[1].Element("image").Value("url"));
            Assert.Equal("Campaña de recojo el domingo.", items[1].Value("description"));
        }
    }
}
