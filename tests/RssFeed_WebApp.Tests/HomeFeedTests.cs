/*
 * Checks the home page feeds through the running app, comparing item titles, links, images and
 * descriptions with fixed strings. It also pins how entities and bare ampersands come out, and
 * that an unknown tag answers with an empty body.
 */
using System.Linq;
using Xunit;

namespace RssFeed_WebApp.Tests
{
    public class HomeFeedTests
    {
        [Fact]
        public void HomeSocialListsTheHomePhotos()
        {
            var items = Feed.Items("home-social");
            Assert.Equal(new[] { "Fogata en Punta Hermosa", "Luna llena en Cañete" }, items.Select(i => i.Value("title")));
            Assert.Equal("http://127.0.0.1:8081/pages/social_dia.php", items[0].Value("link"));
            // The photo link points to a page, while the image URL is the photo file made absolute
            // under the pages base.
            Assert.Equal("http://127.0.0.1:8081/pages/fotos/home/fogata.jpg", items[0].Element("image").Value("url"));
        }

        [Fact]
        public void HomeCentralJoinsHeadingsAndKeepsTheTrailingSpaceWithoutH4()
        {
            var items = Feed.Items("home-central");
            // Each title is two heading texts joined by a space. The second block has no h4, so
            // its title keeps the trailing space after Señoritas.
            Assert.Equal(new[] { "Recomendado de la semana El cebiche de doña Rosa", "Campeonato de tabla en Señoritas " },
                items.Select(i => i.Value("title")));
            Assert.Equal("Olas de dos metros para el sábado.", items[1].Value("description"));
        }

        [Fact]
        public void HomeNewsBottomPairsTitlesWithTextsAndEndsWithVerMas()
        {
            var items = Feed.Items("home-noticias-bottom");
            // Two news items plus a closing link item make three.
            Assert.Equal(3, items.Count);
            Assert.Equal("Reabren el muelle de Pucusana & San Bartolo", items[0].Value("title"));
            Assert.Equal("http://127.0.0.1:8081/pages/noticia_muelle.php", items[0].Value("link"));
            Assert.Equal("Ver más noticias", items[2].Value("title"));
            Assert.Equal("http://127.0.0.1:8081/pages/noticias_all.php", items[2].Value("link"));
        }

        [Fact]
        public void HomeClimaReadsTheWidget()
        {
            var items = Feed.Items("home-clima");
            Assert.Equal(new[] { "Hoy", "Miércoles", "Jueves" }, items.Select(i => i.Value("title")));
            Assert.Equal("29°/21°", items[0].Value("description"));
            Assert.Equal("Llovizna ligera", items[2].Value("description"));
            // The weather image keeps its own absolute host rather than the pages base.
            Assert.Equal("http://www.meteored.pe/img/llovizna.png", items[2].Element("image").Value("url"));
        }

        [Fact]
        public void HomeMarGivesDateAndSeaState()
        {
            var items = Feed.Items("home-mar");
            Assert.Equal("Martes 13 de enero", items[0].Value("description"));
            Assert.Equal("Mar picado, oleaje de 1.5 m", items[1].Value("description"));
        }

        [Fact]
        public void EntitiesBecomeCharactersAndOtherAmpersandsAreEscaped()
        {
            var items = Feed.Items("home-noticias-bottom");
            // Named entities in the source come out as plain characters, such as ¡ and á.
            Assert.Equal("¡Ojo con el tránsito!", items[1].Value("title"));
            Assert.Equal("Desvío en el kilómetro 42 - Panamericana Sur.", items[1].Value("description"));
            Assert.Equal("El muelle de l'Ancla recibe botes desde el lunes temprano a las 6.", items[0].Value("description"));
            // A bare ampersand is written as the numeric reference &#38; in the raw XML, which
            // parses back to & as the first title shows.
            Assert.Contains("Pucusana &#38; San Bartolo", Feed.Raw("home-noticias-bottom"));
        }

        [Fact]
        public void UnknownTagGivesAnEmptyAnswer()
        {
            // Raw returns only on a success status, so an unknown tag must give a success with an
            // empty body rather than an error.
            Assert.Equal("", Feed.Raw("no-such-feed"));
        }
    }
}
