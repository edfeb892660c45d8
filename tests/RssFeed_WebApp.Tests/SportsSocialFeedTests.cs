/*
 * Checks the sports and social feeds through the running app. Sports tags read each listed item
 * page for its title, image and paragraph description. Cobertura tags list galleries with numbered
 * thumbnails. The personalizado tags answer with a component root holding one item per carousel
 * image. A missing page or image is expected to be skipped or left out rather than produce an
 * empty entry.
 */
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace RssFeed_WebApp.Tests
{
    public class SportsSocialFeedTests
    {
        [Theory]
        [InlineData("deportes", "Maratón de playa en Punta Rocas", "deportes/maraton-playa.php", "maraton.jpg", "<p>Diez kilómetros sobre la arena.</p><p>Premios para los tres primeros.</p>")]
        [InlineData("deportes-asialiga", "Final de la Asia Liga", "deportes/asialiga-final.php", "asialiga-final.jpg", "<p>Boulevard contra Las Palmeras en la cancha 2.</p>")]
        [InlineData("deportes-surf", "Surf en Señoritas", "deportes/surf-senoritas.php", "surf-senoritas.jpg", "<p>Olas de izquierda para tablistas expertos.</p>")]
        [InlineData("deportes-clinica-tenis", "Clínica de saque", "deportes/tenis-saque.php", "tenis-saque.jpg", "<p>Con el entrenador del club Asia.</p>")]
        [InlineData("deportes-karts", "Copa de karts de verano", "deportes/karts-copa.php", "karts-copa.jpg", "<p>Doce pilotos en el circuito de Chilca.</p>")]
        public void SportsFeedsReadEachItemPage(string tag, string title, string page, string image, string description)
        {
            var items = Feed.Items(tag);
            // Each sports tag lists two item pages, and only the first is checked in detail here.
            Assert.Equal(2, items.Count);
            Assert.Equal(title, items[0].Value("title"));
            Assert.Equal("http://127.0.0.1:8081/pages/" + page, items[0].Value("link"));
            Assert.Equal("http://127.0.0.1:8081/pages/images/deportes/" + image, items[0].Element("image").Value("url"));
            // The description is the page's paragraphs, each wrapped in p and concatenated;
            // deportes gives two, and each other tag gives one.
            Assert.Equal(description, items[0].Value("description"));
        }

        [Fact]
        public void KartsLeavesOutTheImageOfAnItemPageWithoutImg()
        {
            var item = Feed.Items("deportes-karts")[1];
            Assert.Equal("Pista nueva de karts", item.Value("title"));
            // The second karts page has no img, so the item carries no image element, while its
            // text is still read.
            Assert.Null(item.Element("image"));
            Assert.Equal("<p>El trazado tiene 800 metros.</p>", item.Value("description"));
        }

        [Theory]
        [InlineData("sociales-cobertura-playa", "Tarde de voley en Asia", "galerias/dia-asia.php", "fotos/dia/dia-asia-2.jpg")]
        [InlineData("sociales-cobertura-noche", "Fogata en Punta Hermosa", "galerias/noche-fogata.php", "fotos/noche/noche-fogata-2.jpg")]
        public void CoberturaListsGalleriesWithTheirThumbnails(string tag, string title, string page, string thumb)
        {
            var items = Feed.Items(tag);
            Assert.Equal(2, items.Count);
            Assert.Equal(title, items[0].Value("title"));
            Assert.Equal("http://127.0.0.1:8081/pages/" + page, items[0].Value("link"));
            var images = items[0].Elements("image").ToList();
            // Each gallery item carries two image elements, each with its own url and link.
            Assert.Equal(2, images.Count);
            Assert.Equal("http://127.0.0.1:8081/pages/" + thumb, images[1].Value("url"));
            // Photos are numbered from 1, so the second image pairs thumbnail dia-asia-2.jpg with
            // galerias/dia-asia.php?foto=2.
            Assert.Equal("http://127.0.0.1:8081/pages/" + page + "?foto=2", images[1].Value("link"));
        }

        [Fact]
        public void TopSemanaSkipsAMissingPageAndTurnsChicaIntoGrande()
        {
            var items = Feed.Items("sociales-top-semana");
            // One listed page is missing and is skipped, which leaves two items.
            Assert.Equal(new[] { "La reina del verano", "El tablista del mes" }, items.Select(i => i.Value("title")));
            Assert.Equal("Ganó la fecha de Señoritas.", items[1].Value("info"));
            var image = items[1].Elements("image").Last();
            Assert.Equal("http://127.0.0.1:8081/pages/fotos/top/chica/tablista-2.jpg", image.Value("thumb"));
            // The full-size path is the thumbnail path with the chica folder replaced by grande.
            Assert.Equal("http://127.0.0.1:8081/pages/fotos/top/grande/tablista-2.jpg", image.Value("path"));
        }

        [Theory]
        [InlineData("social-dia-personalizado", "Tarde de voley en Asia", "Equipos mixtos en la playa Sur.", 3, "Picnic en León Dormido", "fotos/dia/grande/dia-leon-2.jpg")]
        [InlineData("social-noche-personalizado", "Fogata en Punta Hermosa", "Guitarras hasta la madrugada.", 2, "Fiesta en el club Naplo", "fotos/noche/grande/noche-club-2.jpg")]
        [InlineData("social-top-personalizado", "Las más votadas de la semana", "Elegidas por los lectores.", 2, "Tablistas de la semana", "fotos/top/grande/top-surf-2.jpg")]
        public void PersonalizadoGivesOneItemPerCarouselImage(string tag, string firstTitle, string firstInfo, int firstCount, string lastTitle, string lastPath)
        {
            var component = XDocument.Parse(Feed.Raw(tag)).Root;
            // The root element is component, and every item is marked with type="image".
            Assert.Equal("component", component.Name.LocalName);
            var items = component.Elements("item").ToList();
            Assert.All(items, i => Assert.Equal("image", (string)i.Attribute("type")));
            // The first carousel gives one item per image, all sharing its title, and two more
            // items follow. For social-dia-personalizado that is 3 + 2 = 5 items.
            Assert.Equal(firstCount + 2, items.Count);
            Assert.All(items.Take(firstCount), i => Assert.Equal(firstTitle, i.Value("title")));
            // The carousel's info text sits on its first item.
            Assert.Equal(firstInfo, items[0].Value("info"));
            Assert.Equal(lastTitle, items.Last().Value("title"));
            // path is the full-size image made absolute under the pages base.
            Assert.Equal("http://127.0.0.1:8081/pages/" + lastPath, items.Last().Value("path"));
        }
    }
}
