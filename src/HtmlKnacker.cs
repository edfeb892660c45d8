/*
 * Turns pages of one web site, and one outside widget page, into XML feed text. DoWork takes a
 * section tag, calls the matching private builder and passes the text it returns through
 * ReplaceCharacters. Each builder downloads one or more pages with WebClient, parses them with
 * HtmlAgilityPack as ISO-8859-1, picks nodes by XPath and appends RSS 2.0 markup to a
 * StringBuilder; the three personalized social tags and SocialesTopSemana write a component
 * document instead. The url field is the only shared state: it is the site base read once from
 * application settings, and most page, image and link paths are appended to it. Several builders
 * follow links from a list page and download each detail page in turn, so one call can make many
 * requests. A missing node makes the indexing throw unless the code checks for null first, and a
 * failed download ends the call except inside SocialesTopSemana's loop.
 */
using System;
using System.Linq;
using System.Web;

using System.Configuration;
using System.IO;
using System.Net;
using System.Text;

using HtmlAgilityPack;

namespace RssFeed_WebApp
{
    public class HtmlKnacker
    {
        /// <summary>
        /// Base address shared by every builder that reads the site, read once when the type is
        /// first used; nothing in this class assigns it again. Paths are joined by plain string
        /// concatenation, so it needs a trailing slash: with base path "/site/", "index.php"
        /// becomes "/site/index.php", while without the slash it would become "/siteindex.php".
        /// </summary>
        private static string url= ConfigurationManager.AppSettings["ServerUrl"];

        /// <summary>
        /// Maps a section tag to one builder and returns that builder's text after entity
        /// replacement. Each tag yields one complete document, so a call never mixes sections.
        /// Builders run synchronously and download their pages during the call, so the time taken
        /// grows with the number of detail pages a section follows.
        /// </summary>
        public static string DoWork(string tag)
        {
            StringBuilder strFinal = new StringBuilder();

            // Matching is exact and case-sensitive. A tag that fits no case, null included, leaves
            // strFinal empty, and the method then returns an empty string rather than an empty
            // feed.
            switch (tag)
            {
                case "home-social":                                          
                    strFinal.Append(HomeSocial());
                    break;
                case "home-central":       
                    strFinal.Append(HomeCentral());
                    break;
                case "home-noticias-bottom":
                    strFinal.Append(HomeNewsBottom());
                    break;
                case "home-clima":
                    strFinal.Append(HomeClima());
                    break;
                case "home-mar":
                    strFinal.Append(HomeMar());
                    break;
                case "agenda":
                    strFinal.Append(Agenda());
                    break;
                case "agenda-eventos":
                    strFinal.Append(AgendaEventos());
                    break;
                case "agenda-mensual":
                    strFinal.Append(AgendaMensual());
                    break;
                case "gastronomia-recomendado-semana":                     
                    strFinal.Append(GastronomiaRecomendado());
                    break;
                case "gastronomia-en-el-camino":                     
                    strFinal.Append(GastronomiaEnElCamino());
                    break;
                case "gastronomia-guia-de-restaurantes":                     
                    strFinal.Append(GastronomiaGuiaRestaurantes());
                    break;
                case "gastronomia-enelcamino-detalle":
                    // The detail page name comes from the "url" query-string value of the current
                    // request, so this case needs an HTTP request context. GastronomiaDetalle
                    // passes the value through PageUrl, which rejects any address outside the base
                    // before anything is downloaded.
                    strFinal.Append(GastronomiaDetalle(HttpContext.Current.Request.QueryString["url"]));
                    break;
                case "noticias":
                    strFinal.Append(Noticias());
                    break;
                case "noticia-detalle":
                    // Same request-driven lookup as the gastronomy detail case, reading the news
                    // block of the page instead; the value goes through PageUrl first here as
                    // well.
                    strFinal.Append(NoticiaDetalle(HttpContext.Current.Request.QueryString["url"]));
                    break;
                case "noticias-recomendado":
                    strFinal.Append(NoticiasRecomendados());
                    break;
                case "deportes":
                    strFinal.Append(Deportes());
                    break;
                case "deportes-asialiga":
                    strFinal.Append(DeportesAsiaLiga());
                    break;
                case "deportes-karts":
                    strFinal.Append(DeportesKarts());
                    break;
                case "deportes-surf":
                    strFinal.Append(DeportesSurf());
                    break;
                case "deportes-clinica-tenis":
                    strFinal.Append(DeportesClinicaTenis());
                    break;
                case "sociales-cobertura-playa":                     
                    strFinal.Append(SocialesCoberturaPlaya());
                    break;
                case "sociales-cobertura-noche":                     
                    strFinal.Append(SocialesCoberturaNoche());
                    break;
                case "sociales-top-semana":   
                    strFinal.Append(SocialesTopSemana());
                    break;
                case "social-dia-personalizado":
                    // The three personalized social tags share one builder; the string argument
                    // only picks which listing page it reads. These cases return a component
                    // document with item elements rather than an RSS channel.
                    strFinal.Append(SocialCustomXML("dia"));
                    break;
                case "social-noche-personalizado":
                    strFinal.Append(SocialCustomXML("noche"));
                    break;
                case "social-top-personalizado":
                    strFinal.Append(SocialCustomXML("top"));
                    break;

            }


            // Entity replacement runs over the whole output, markup included, so each literal
            // ampersand a builder wrote also becomes &#38;. A link text "a.php?x=1&y=2" is written
            // as "a.php?x=1&#38;y=2", which an XML reader turns back into the same link text.
            return ReplaceCharacters(strFinal);

        } //DoWork

        /// <summary>
        /// Builds a feed from the agendafeed.html page: one item per div with class "dia", with
        /// that div's inner markup as description and an empty title. It follows no links, so it
        /// makes a single request.
        /// </summary>
        private static string AgendaMensual()
        {
            string strFile = url + @"agendafeed.html";
            WebClient wc = new WebClient();
            HtmlDocument doc = new HtmlDocument();

            // The page bytes are downloaded in full and decoded as ISO-8859-1, so single-byte
            // accented letters on the page become the right characters. Every builder reads pages
            // this way; an HTTP or network error surfaces as a WebException from DownloadData and
            // ends the call.
            doc.Load(new MemoryStream(wc.DownloadData(strFile)), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder result = new StringBuilder();
            // The declaration names UTF-8 while the result is a .NET string; it only matches the
            // bytes if the caller writes the result out as UTF-8.
            result.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>");
            result.Append("<rss version=\"2.0\">");
            result.Append("<channel>");
            result.Append("<title>Verano Cybeno - Agenda Mensual</title> ");
            result.AppendFormat("<link>{0}</link>", strFile);
            result.Append("<description>xxx</description>");
            result.Append("<image>");
            result.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            result.AppendFormat("<link>{0}</link>", url);
            result.Append("</image>");


            // HtmlAgilityPack's SelectNodes returns null, not an empty collection, when nothing
            // matches, and the null checks elsewhere in this class rely on that. A page with no
            // such div therefore makes nodes.Count throw a NullReferenceException.
            HtmlNodeCollection nodes = doc.DocumentNode.SelectNodes("//div[@class='dia']");
            for (int i = 0; i < nodes.Count; i++)
            {
                result.Append("<item>");
                result.AppendFormat("<title>{0}</title>",string.Empty);
                // CDATA keeps the div's markup as text, so the tags inside it need no escaping and
                // reach the reader as the page has them.
                result.AppendFormat("<description><![CDATA[{0}]]></description>", nodes[i].InnerHtml);
                result.Append("</item>");
            }
            result.Append("</channel>");
            result.Append("</rss>");
            return result.ToString();
        }

        /// <summary>
        /// Joins a requested page name onto the base address and accepts the result only if it
        /// keeps the same scheme, user info, host and port, and stays under the base path. Uri
        /// resolves dot segments first, so with base path "/site/": "nota.php" gives
        /// "/site/nota.php" and passes, while "../nota.php" resolves to "/nota.php", which does not
        /// start with "/site/", and throws ArgumentException. A null name concatenates to the base
        /// itself and passes.
        /// </summary>
        private static string PageUrl(string pageName)
        {
            Uri baseUri = new Uri(url);
            Uri pageUri = new Uri(url + pageName);
            // The path test is an ordinal prefix comparison, so the resolved path must begin with
            // the full base path, trailing slash included. Authority covers both host and any
            // non-default port, so a different port also fails.
            if (pageUri.Scheme != baseUri.Scheme
                || pageUri.UserInfo != baseUri.UserInfo
                || pageUri.Authority != baseUri.Authority
                || !pageUri.AbsolutePath.StartsWith(baseUri.AbsolutePath, StringComparison.Ordinal))
            {
                throw new ArgumentException("pageName");
            }
            // The absolute form returned here is both the address downloaded and the channel link
            // in the detail builders, so each uses exactly the address that passed the check.
            return pageUri.AbsoluteUri;
        }

        /// <summary>
        /// Builds a one-item feed for a single page named by the caller: the name is checked by
        /// PageUrl, the page downloaded, and its first div with id "recomendado" supplies the
        /// title, the joined paragraphs and one image element per img. Other divs with that id are
        /// not read.
        /// </summary>
        private static string GastronomiaDetalle(string pageName)
        {
            WebClient wc = new WebClient();
            HtmlDocument doc = new HtmlDocument();

            // PageUrl runs before the download, so a rejected name throws ArgumentException and no
            // request is made.
            string pageUrl = PageUrl(pageName);
            doc.Load(new MemoryStream(wc.DownloadData(pageUrl)), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder result = new StringBuilder();
            result.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>");
            result.Append("<rss version=\"2.0\">");
            result.Append("<channel>");
            result.Append("<title>Verano Cybeno - Noticias - Detalle</title> ");
            // The link is the URL that PageUrl checked; its escaping keeps markup characters of the
            // page name out of the XML.
            result.AppendFormat("<link>{0}</link>", pageUrl);
            result.Append("<description>xxx</description>");
            result.Append("<image>");
            result.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            result.AppendFormat("<link>{0}</link>", url);
            result.Append("</image>");

            result.Append("<item>");

            //GET TITLE AND DESCRIPTION
            HtmlNodeCollection nodes = doc.DocumentNode.SelectNodes("//div[@id='recomendado']");

            // The item title is the text of the first h1 with class recomendado_subtitle inside
            // that div; tags inside it are dropped, and any entity left in the text is handled
            // later by ReplaceCharacters.
            HtmlNodeCollection title = nodes[0].SelectNodes(".//h1[@class='recomendado_subtitle']");
            result.AppendFormat("<title>{0}</title>", title[0].InnerText);

            // Every p at any depth inside the div is taken in page order and its inner markup
            // wrapped in a new p element; with three paragraphs the description holds three p
            // blocks, joined with nothing between them.
            HtmlNodeCollection paragraphs = nodes[0].SelectNodes(".//p");
            StringBuilder parags = new StringBuilder();

            for (int i = 0; i < paragraphs.Count; i++)
            {
                parags.AppendFormat("<p>{0}</p>", paragraphs[i].InnerHtml);
            }
            result.AppendFormat("<description><![CDATA[{0}]]></description>", parags.ToString());

            HtmlNodeCollection imgs = nodes[0].SelectNodes(".//img");
            // If the block has no img, imgs is null and this loop throws. It has no null guard
            // like the one in GastronomiaGuiaRestaurantes.
            for (int i = 0; i < imgs.Count; i++)
            {
                result.Append("<image>");
                // The src value is appended to the base address as it stands, so a page-relative
                // path is expected. An img with no src attribute makes Attributes["src"] null, and
                // reading .Value then throws.
                result.AppendFormat("<url>{0}{1}</url>", url, imgs[i].Attributes["src"].Value);
                result.Append("</image>");
            }
            //GET TITLE AND DESCRIPTION
            result.Append("</item>");
            result.Append("</channel>");
            result.Append("</rss>");
            return result.ToString();
        }

        /// <summary>
        /// Builds the component document for one social listing: it reads the listing page, follows
        /// the first link of each ul with class social_fotos to its detail page, and writes one
        /// item per carousel thumbnail with its thumbnail address, its link, and a title and text
        /// from the matching section of the listing. It makes one request for the listing plus one
        /// per photo list.
        /// </summary>
        private static string SocialCustomXML(string tag){
            char q = '"';
            // Any tag other than the three handled below keeps this default, so an unexpected
            // value reads the day listing instead of failing.
            string pageName = "social_dia.php";
            switch (tag)
            {
                case "dia":
                    pageName = "social_dia.php";
                    break;
                case "noche":
                    pageName = "social_noche.php";
                    break;
                case "top":
                    pageName = "social_top_all.php";
                    break;
            }
            
            StringBuilder sbXML = new StringBuilder();
            // q holds a double quote so the format strings can emit quoted attribute values; this
            // line produces <?xml version="1.0" encoding="utf-8" ?>.
            sbXML.AppendFormat("<?xml version={0}1.0{0} encoding={0}utf-8{0} ?>",q);
            sbXML.Append("<component>");
            // The same fixed 140 by 140 thumbnail size is written into every document, whatever
            // size the images found have.
            sbXML.Append("<thumb_width>140</thumb_width>");
            sbXML.Append("<thumb_height>140</thumb_height>");
                //GET LINK
                WebClient wcFull = new WebClient();
                HtmlDocument docFull = new HtmlDocument();
                docFull.Load(new MemoryStream(wcFull.DownloadData(url + pageName)), Encoding.GetEncoding("ISO-8859-1"));
                //GET LINK

                //GET thumbnails and path
                string typeImage = "image";
                // Sections and photo lists are matched by position: the n-th ul.social_fotos takes
                // its title and text from the n-th div#secc_social. The listing needs at least as
                // many such divs as photo lists, in the same order, or nodesFull[totalNodes]
                // throws.
                HtmlNodeCollection nodesFull = docFull.DocumentNode.SelectNodes("//div[@id='secc_social']");
                HtmlNodeCollection thumbs = docFull.DocumentNode.SelectNodes("//ul[@class='social_fotos']");
                for (int totalNodes = 0; totalNodes < thumbs.Count; totalNodes++)
                {
                    HtmlNodeCollection nodes = thumbs[totalNodes].SelectNodes(".//li");
                    // Only the first li's first link is followed; its href names the detail page
                    // for the whole list, and the list's other entries are not read.
                    HtmlNodeCollection aDetail = nodes[0].SelectNodes(".//a");
                    string nameFile = aDetail[0].Attributes["href"].Value;    //nombre archivo detalle -> thumbnails & path

                    //GET images detail
                    WebClient wcDet = new WebClient();
                    HtmlDocument docDet = new HtmlDocument();
                    // One detail page is downloaded per photo list, inside the loop; no try block
                    // surrounds it, so one failed download ends the whole call.
                    docDet.Load(new MemoryStream(wcDet.DownloadData(url + nameFile)), Encoding.GetEncoding("ISO-8859-1"));

                    // Only the first ul under the div with class carousel-clip-region is read; its
                    // images become thumbnails and its links become paths.
                    HtmlNodeCollection nodesDetail = docDet.DocumentNode.SelectNodes("//div[@class='carousel-clip-region']/ul");
                    HtmlNodeCollection titles = nodesFull[totalNodes].SelectNodes(".//h1[@class='social_title']/a");
                    // Thumbnails and paths are paired by index, which holds only while every li/a
                    // in that ul wraps an img. If the first link held no image, thumbnail 0 would
                    // come from the second link while path 0 came from the first.
                    HtmlNodeCollection nodesThumb = nodesDetail[0].SelectNodes(".//li/a/img");
                    HtmlNodeCollection nodesPath = nodesDetail[0].SelectNodes(".//li/a");
                    HtmlNodeCollection info = nodesFull[totalNodes].SelectNodes(".//p[@class='social_texto']");
                    
                    // Each thumbnail gets its own item, and all items of one list repeat that
                    // section's title and text; four thumbnails give four items with the same
                    // title and info.
                    for (int i = 0; i < nodesThumb.Count; i++)
                    {
                        // Items here carry type "image"; SocialesTopSemana writes "galeria" for
                        // its items, so a reader can tell the two kinds apart.
                        sbXML.AppendFormat("<item type={0}{1}{0}>",q,typeImage);
                            sbXML.AppendFormat("<thumb>{0}{1}</thumb>", url, nodesThumb[i].Attributes["src"].Value);
                            sbXML.AppendFormat("<path>{0}{1}</path>", url, nodesPath[i].Attributes["href"].Value);
                            sbXML.AppendFormat("<title>{0}</title>", titles[0].InnerText);
                            sbXML.AppendFormat("<info><![CDATA[{0}]]></info>", info[0].InnerHtml);
                        sbXML.Append("</item>");
                    }
                    //GET images detail

                }
                //GET  thumbnails and path
            sbXML.Append("</component>");
            return sbXML.ToString();
        }

        /// <summary>
        /// Builds a one-item feed for one page named by the caller, in the same way as
        /// GastronomiaDetalle but reading the first div with id "noticias" and its h1 with class
        /// noticias_subtitle. The name goes through PageUrl before the download, and that address
        /// becomes the channel link.
        /// </summary>
        private static string NoticiaDetalle(string pageName)
        {
            WebClient wc = new WebClient();
            HtmlDocument doc = new HtmlDocument();

            string pageUrl = PageUrl(pageName);
            doc.Load(new MemoryStream(wc.DownloadData(pageUrl)), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder result = new StringBuilder();
            result.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>");
            result.Append("<rss version=\"2.0\">");
            result.Append("<channel>");
            result.Append("<title>Verano Cybeno - Noticias - Detalle</title> ");
            // pageUrl is the resolved absolute address from PageUrl, so the link names exactly
            // what was downloaded.
            result.AppendFormat("<link>{0}</link>", pageUrl);
            result.Append("<description>xxx</description>");
            result.Append("<image>");
            result.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            result.AppendFormat("<link>{0}</link>", url);
            result.Append("</image>");

            result.Append("<item>");

            //GET TITLE AND DESCRIPTION
            HtmlNodeCollection nodes = doc.DocumentNode.SelectNodes("//div[@id='noticias']");

            HtmlNodeCollection title = nodes[0].SelectNodes(".//h1[@class='noticias_subtitle']");
            // Only the text of the first matching h1 is used; a page without one leaves title null
            // and the indexing throws.
            result.AppendFormat("<title>{0}</title>", title[0].InnerText);

            HtmlNodeCollection paragraphs = nodes[0].SelectNodes(".//p");
            StringBuilder parags = new StringBuilder();

            for (int i = 0; i < paragraphs.Count; i++)
            {
                parags.AppendFormat("<p>{0}</p>", paragraphs[i].InnerHtml);
            }
            result.AppendFormat("<description><![CDATA[{0}]]></description>", parags.ToString());

            // Each img found in the block adds an image element inside the single item, so two
            // pictures yield two image elements in one item.
            HtmlNodeCollection imgs = nodes[0].SelectNodes(".//img");
            for (int i = 0; i < imgs.Count; i++)
            {
                result.Append("<image>");
                result.AppendFormat("<url>{0}{1}</url>", url, imgs[i].Attributes["src"].Value);
                result.Append("</image>");
            }
            //GET TITLE AND DESCRIPTION
            result.Append("</item>");
            result.Append("</channel>");
            result.Append("</rss>");
            return result.ToString();
        }

        /// <summary>
        /// Builds an event feed from a static page in the agenda_doc folder, picked by the "mes"
        /// query-string value. Each dl inside a ul/li becomes an item, titled by its dt with class
        /// title and described by its dd with class texto.
        /// </summary>
        private static string AgendaEventos()
        {
            WebClient wc = new WebClient();
            HtmlDocument doc = new HtmlDocument();
            string fileName = "enero.htm";
            string month = HttpContext.Current.Request.QueryString["mes"];

            // Convert.ToInt16 returns 0 for a null string, so a request without "mes" skips the
            // switch and keeps enero.htm. Text that is not a number throws FormatException, and a
            // number beyond the Int16 range throws OverflowException, both before any download.
            if (Convert.ToInt16(month) > 0 && Convert.ToInt16(month) < 13)
            {
                // The switch compares the raw string, not the parsed number, and has cases only
                // for 1 to 6. "3" picks marzo.htm, but "03" passes the range check, matches no
                // case and keeps enero.htm, as do 7 to 12.
                switch (month)
                {
                    case "1":
                        fileName = "enero.htm";
                        break;
                    case "2":
                        fileName = "febrero.htm";
                        break;
                    case "3":
                        fileName = "marzo.htm";
                        break;
                    case "4":
                        fileName = "abril.htm";
                        break;
                    case "5":
                        fileName = "mayo.htm";
                        break;
                    case "6":
                        fileName = "junio.htm";
                        break;                        
                }
            }
            

            // The chosen file is fetched from agenda_doc/ under the base address, and the same
            // path is written as the channel link.
            doc.Load(new MemoryStream(wc.DownloadData(url + @"agenda_doc/" + fileName)), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder result = new StringBuilder();
            result.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>");
            result.Append("<rss version=\"2.0\">");
            result.Append("<channel>");
            result.AppendFormat("<title>Agenda - Eventos</title>");
            result.AppendFormat("<link>{0}{1}</link>", url, @"agenda_doc/" + fileName);
            result.Append("<description>xxx</description>");
            result.Append("<image>");
            result.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            result.AppendFormat("<link>{0}</link>", url);
            result.Append("</image>");

            // Every dl directly inside an li of any ul becomes one item; the dt and dd lookups
            // below take the first match in that dl and throw if it has none.
            HtmlNodeCollection dayInfo = doc.DocumentNode.SelectNodes("//ul/li/dl");

            for (int dtNode = 0; dtNode < dayInfo.Count; dtNode++)
            {
                result.Append("<item>");

                HtmlNodeCollection dtNodesTitle = dayInfo[dtNode].SelectNodes(".//dt[@class='title']");
                result.AppendFormat("<title>{0}</title>", dtNodesTitle[0].InnerText);

                HtmlNodeCollection ddNodes = dayInfo[dtNode].SelectNodes(".//dd[@class='texto']");
                result.AppendFormat("<description><![CDATA[{0}]]></description>", ddNodes[0].InnerHtml);
                result.Append("</item>");
            }
            result.Append("</channel>");
            result.Append("</rss>");
            return result.ToString();
        }

        /// <summary>
        /// Builds a feed from the block of the all-news page marked by ul.nota-inf_ul: one item per
        /// dl in its li entries, with a link, an image, a title and a text. It reads the same page
        /// as Noticias but a different block, and follows no links.
        /// </summary>
        private static string NoticiasRecomendados()
        {
            WebClient wc = new WebClient();
            HtmlDocument doc = new HtmlDocument();
            
            doc.Load(new MemoryStream(wc.DownloadData(url + @"noticias_all.php")), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder result = new StringBuilder();
            result.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>");
            result.Append("<rss version=\"2.0\">");
            result.Append("<channel>");
            result.Append("<title>Verano Cybeno - Noticias - Recomendados</title> ");
            result.AppendFormat("<link>{0}{1}</link>", url, @"noticias_all.php");
            result.Append("<description>xxx</description>");
            result.Append("<image>");
            result.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            result.AppendFormat("<link>{0}</link>", url);
            result.Append("</image>");


            // The path requires each dl to sit directly in an li that sits directly in that ul;
            // deeper or differently nested entries are not collected.
            HtmlNodeCollection dlNodoRelevantes = doc.DocumentNode.SelectNodes("//ul[@class='nota-inf_ul']/li/dl");

            for (int dlNodo = 0; dlNodo < dlNodoRelevantes.Count; dlNodo++)
            {
                result.Append("<item>");

                HtmlNodeCollection dtNodos = dlNodoRelevantes[dlNodo].SelectNodes(".//dt/a");
                // The first a inside a dt gives both the item link and, through its img, the
                // picture.
                result.AppendFormat("<link>{0}{1}</link>", url, dtNodos[0].Attributes["href"].Value);

                // The image is searched inside that link, so the thumbnail must be wrapped by the
                // a; a link without an img leaves ddNodoImage null and the indexing throws.
                HtmlNodeCollection ddNodoImage = dtNodos[0].SelectNodes(".//img");
                result.Append("<image>");
                result.AppendFormat("<url>{0}{1}</url>", url, ddNodoImage[0].Attributes["src"].Value);
                result.Append("</image>");

                // The title is the text of the link inside dd.nota-inf_subtitle, while the
                // description below keeps the full markup of dd.nota-inf_texto in CDATA.
                HtmlNodeCollection ddNodosTitulo = dlNodoRelevantes[dlNodo].SelectNodes(".//dd[@class='nota-inf_subtitle']/a");
                result.AppendFormat("<title>{0}</title>", ddNodosTitulo[0].InnerText);

                HtmlNodeCollection ddNodos = dlNodoRelevantes[dlNodo].SelectNodes(".//dd[@class='nota-inf_texto']");
                result.AppendFormat("<description><![CDATA[{0}]]></description>", ddNodos[0].InnerHtml);
                result.Append("</item>");
            }

            result.Append("</channel>");
            result.Append("</rss>");
            return result.ToString();
        }

        /// <summary>
        /// Builds a feed of day cells for the page chosen by "mes": the channel title comes from
        /// the page heading, and each day cell becomes one item. A cell holding a link triggers a
        /// download of the linked page, whose titled entries become the item description; a cell
        /// without a link becomes a placeholder item.
        /// </summary>
        private static string Agenda()
        {
            WebClient wc = new WebClient();
            HtmlDocument doc = new HtmlDocument();
            string fileName = "agenda.php";
            string month = HttpContext.Current.Request.QueryString["mes"];

            // Same range rule as AgendaEventos: a missing "mes" gives 0 and keeps agenda.php,
            // non-numeric text throws, and 7 to 12 or padded forms such as "02" match no case and
            // keep agenda.php too.
            if (Convert.ToInt16(month) > 0 && Convert.ToInt16(month) < 13)
            {
                switch (month)
                {
                    case "1":
                        fileName = "agenda.php";
                        break;
                    case "2":
                        fileName = "agenda-febrero.php";
                        break;
                    case "3":
                        fileName = "agenda-marzo.php";
                        break;
                    case "4":
                        fileName = "agenda-abril.php";
                        break;
                    case "5":
                        fileName = "agenda-mayo.php";
                        break;
                    case "6":
                        fileName = "agenda-junio.php";
                        break;                        
                }
            }
            

            doc.Load(new MemoryStream(wc.DownloadData(url + fileName)), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder result = new StringBuilder();
            result.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>");
            result.Append("<rss version=\"2.0\">");
            result.Append("<channel>");

            // The channel title is the text of the first h2 directly in div#a-contenido rather
            // than a fixed string, so the page must have that heading or the indexing throws.
            HtmlNodeCollection title = doc.DocumentNode.SelectNodes("//div[@id='a-contenido']/h2");
            result.AppendFormat("<title>{0}</title>", title[0].InnerText);

            result.AppendFormat("<link>{0}{1}</link>", url, fileName);
            result.Append("<description>Agenda</description>");
            result.Append("<image>");
            result.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            result.AppendFormat("<link>{0}</link>", url);
            result.Append("</image>");

            // Cells are taken only where td.days is a direct child of a tr that is a direct child
            // of a table; rows placed inside a tbody do not match this path.
            HtmlNodeCollection Days = doc.DocumentNode.SelectNodes("//table/tr/td[@class='days']");

            for (int i = 0; i < Days.Count; i++)
            {
                // An item is opened for every cell, linked or not, so the item count equals the
                // cell count and blank cells keep their place in the sequence.
                result.Append("<item>");

                // Only the first link in a cell is used: its title attribute, its href and any img
                // inside it describe the whole day.
                HtmlNodeCollection dayLinks = Days[i].SelectNodes(".//a");
                if (dayLinks != null)
                {

                    result.AppendFormat("<title>{0}</title>", dayLinks[0].Attributes["title"].Value);

                    result.AppendFormat("<link>{0}{1}</link>", url, dayLinks[0].Attributes["href"].Value);

                    HtmlDocument docL = new HtmlDocument();
                    // Each linked cell costs one more request on the same WebClient; 20 linked
                    // cells make 21 downloads in all, and one failure ends the call.
                    docL.Load(new MemoryStream(wc.DownloadData(url + dayLinks[0].Attributes["href"].Value)), Encoding.GetEncoding("ISO-8859-1"));
                    HtmlNodeCollection divs = docL.DocumentNode.SelectNodes("//div[@id='box-a']");
                    HtmlNodeCollection date = divs[0].SelectNodes(".//h2");
                    // fecha is an element outside RSS, holding the text of the first h2 in
                    // div#box-a of the linked page.
                    result.AppendFormat("<fecha>{0}</fecha>", date[0].InnerText);
                    HtmlNodeCollection dds = divs[0].SelectNodes(".//dd[@class='texto']");
                    HtmlNodeCollection dts = divs[0].SelectNodes(".//dt[@class='title']");
                    StringBuilder parags = new StringBuilder();

                    // The k-th text dd is paired with the k-th title dt. The detail page must have
                    // as many dt titles as dd texts, or dts[k] throws.
                    for (int k = 0; k < dds.Count; k++)
                    {
                        parags.AppendFormat("<p><strong>{0}</strong><br />", dts[k].InnerText);
                        parags.AppendFormat("{0}</p>", dds[k].InnerHtml);
                    }
                    // All pairs go into one CDATA description, each as a paragraph with the dt
                    // text in bold, a line break and the dd markup.
                    result.AppendFormat("<description><![CDATA[{0}]]></description>", parags.ToString());

                    // The picture is searched inside the cell's link, not on the linked page; the
                    // image element, with the linked page as its link, is written only when one
                    // exists.
                    HtmlNodeCollection imgs = dayLinks[0].SelectNodes(".//img");

                    if (imgs != null)
                    {
                        result.Append("<image>");
                        result.AppendFormat("<url>{0}{1}</url>", url, imgs[0].Attributes["src"].Value);
                        result.AppendFormat("<link>{0}{1}</link>", url, dayLinks[0].Attributes["href"].Value);
                        result.Append("</image>");
                    }
                }
                else
                {
                    // Blank cells, and cells whose trimmed text is exactly "&nbsp;", become the
                    // title "Empty". Any other text, such as a bare day number, is kept untrimmed
                    // as the title.
                    string vacio = ((Days[i].InnerText.Trim() == string.Empty || Days[i].InnerText.Trim() == "&nbsp;") ? "Empty" : Days[i].InnerText);
                    result.AppendFormat("<title>{0}</title>", vacio);
                    result.Append("<description>Empty</description>");
                }
                result.Append("</item>");
            }
            result.Append("</channel>");
            result.Append("</rss>");
            return result.ToString();
        }

        /// <summary>
        /// Builds the component document for social_top_all.php: each iframe inside
        /// div#imagen_grande points to a page that supplies one item with a title, a text and a
        /// thumbnail and path pair per picture. It is the one builder that skips a page it fails to
        /// download instead of ending the call.
        /// </summary>
        private static string SocialesTopSemana()
        {
            char q = '"';
            string pageName = "social_top_all.php";

            StringBuilder sbXML = new StringBuilder();
            sbXML.AppendFormat("<?xml version={0}1.0{0} encoding={0}utf-8{0} ?>", q);
            sbXML.Append("<component>");
            sbXML.Append("<thumb_width>140</thumb_width>");
            sbXML.Append("<thumb_height>140</thumb_height>");
            //GET LINK
            WebClient wcFull = new WebClient();
            HtmlDocument docFull = new HtmlDocument();
            // The listing download is outside any try block, so a failure here still throws; only
            // the per-iframe downloads below are guarded.
            docFull.Load(new MemoryStream(wcFull.DownloadData(url + pageName)), Encoding.GetEncoding("ISO-8859-1"));
            //GET LINK

            //GET thumbnails and path
            string typeImage = "galeria";

            //  GET img grande info
            HtmlNodeCollection nodesFull = docFull.DocumentNode.SelectNodes("//div[@id='imagen_grande']/iframe");
            //  GET img grande info

            for (int totalNodes = 0; totalNodes < nodesFull.Count; totalNodes++)
            {

            //  GET code to iframe html
                string toIframeHtml = nodesFull[totalNodes].Attributes["src"].Value;    //iframe horientacion vertical u horizontal
                // The iframe src is appended to the base address as it stands, so it is expected
                // to be page-relative; an iframe without src throws when .Value is read.
                WebClient wcDet = new WebClient();
                HtmlDocument docDet = new HtmlDocument();
                // error records a failed download or parse so the loop can move on. The catch
                // takes any exception, and nothing has been written for this iframe yet, because
                // the item element is opened only after this check.
                bool error = false;
                try
                {
                    docDet.Load(new MemoryStream(wcDet.DownloadData(url + toIframeHtml)), Encoding.GetEncoding("ISO-8859-1"));
                }
                catch
                {
                    error = true;
                }
                // A skipped iframe leaves no trace in the output; with three iframes and one
                // failure the document holds two items.
                if (error) continue;
            //  GET code to iframe html

                sbXML.AppendFormat("<item type={0}{1}{0}>", q, typeImage);
                //TITLE
                    HtmlNodeCollection titles = docDet.DocumentNode.SelectNodes(".//h1[@class='social_title_top']/a");
                    // Title and text are searched across the whole iframe page and the first match
                    // of each is used; the try block has ended before these lookups, so a page
                    // missing either still throws.
                    sbXML.AppendFormat("<title>{0}</title>", titles[0].InnerText);

                //INFO
                    HtmlNodeCollection info = docDet.DocumentNode.SelectNodes(".//p[@class='social_texto_top']");
                    sbXML.AppendFormat("<info><![CDATA[{0}]]></info>", info[0].InnerHtml);

                //  GET images detail
                    HtmlNodeCollection nodesDetail = docDet.DocumentNode.SelectNodes(".//li/a/img");

                    // Every img under an li/a on that page yields one image element holding a
                    // thumb and a path.
                    for (int i = 0; i < nodesDetail.Count; i++)
                    {
                            sbXML.Append("<image>");
                            sbXML.AppendFormat("<thumb>{0}{1}</thumb>",url, nodesDetail[i].Attributes["src"].Value);
                            // The path is the thumbnail src with every "chica" replaced by
                            // "grande": "fotos/chica/01.jpg" gives "fotos/grande/01.jpg". The
                            // replacement is case-sensitive and hits each occurrence, including
                            // any inside a file name.
                            sbXML.AppendFormat("<path>{0}{1}</path>", url, nodesDetail[i].Attributes["src"].Value.Replace("chica","grande"));
                            sbXML.Append("</image>");
                    }
                //  GET images detail
                sbXML.Append("</item>");

            }
            //GET  thumbnails and path
            sbXML.Append("</component>");
            return sbXML.ToString();
        }

        /// <summary>
        /// Builds a feed from social_noche.php: one item per div with id secc_social, with the
        /// title and link of its first h1/a, the first social_texto paragraph as description, and
        /// one image element for every photo link in its lists. It follows no links, so it makes a
        /// single request.
        /// </summary>
        private static string SocialesCoberturaNoche()
        {
            WebClient wc = new WebClient();
            HtmlDocument doc = new HtmlDocument();

            doc.Load(new MemoryStream(wc.DownloadData(url + @"social_noche.php")), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder result = new StringBuilder();
            result.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>");
            result.Append("<rss version=\"2.0\">");
            result.Append("<channel>");
            result.Append("<title>Verano Cybeno - Sociales - Cobertura Noche</title> ");
            result.AppendFormat("<link>{0}{1}</link>", url, "social_noche.php");
            result.Append("<description>xxx</description>");
            result.Append("<image>");
            result.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            result.AppendFormat("<link>{0}</link>", url);
            result.Append("</image>");


            HtmlNodeCollection sccSocial = doc.DocumentNode.SelectNodes("//div[@id='secc_social']");
            for (int i = 0; i < sccSocial.Count; i++)
            {
                result.Append("<item>");

                // The first h1/a supplies both title text and link; a section without one throws.
                HtmlNodeCollection titles = sccSocial[i].SelectNodes(".//h1/a");
                result.AppendFormat("<title>{0}</title>", titles[0].InnerText);

                result.AppendFormat("<link>{0}{1}</link>", url, titles[0].Attributes["href"].Value);

                HtmlNodeCollection paragraphs = sccSocial[i].SelectNodes(".//p[@class='social_texto']");
                result.AppendFormat("<description><![CDATA[{0}]]></description>", paragraphs[0].InnerHtml);

                // Every a directly in an li of a ul in the section adds an image element; each
                // such link must wrap an img, or indexing ImageNodos throws.
                HtmlNodeCollection hrefs = sccSocial[i].SelectNodes(".//ul/li/a");
                for (int j = 0; j < hrefs.Count; j++)
                {

                    HtmlNodeCollection ImageNodos = hrefs[j].SelectNodes(".//img");
                    result.Append("<image>");
                    result.AppendFormat("<url>{0}{1}</url>", url, ImageNodos[0].Attributes["src"].Value);
                    // The image's own link is the photo link's href on the base address, separate
                    // from the item link taken from the heading.
                    result.AppendFormat("<link>{0}{1}</link>", url, hrefs[j].Attributes["href"].Value);
                    result.Append("</image>");
                }
                result.Append("</item>");
            }
            result.Append("</channel>");
            result.Append("</rss>");
            return result.ToString();
        }

        /// <summary>
        /// Same structure and selectors as SocialesCoberturaNoche, reading social_dia.php instead;
        /// the two differ only in page name and channel title.
        /// </summary>
        private static string SocialesCoberturaPlaya()
        {
            WebClient wc = new WebClient();
            HtmlDocument doc = new HtmlDocument();

            doc.Load(new MemoryStream(wc.DownloadData(url + @"social_dia.php")), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder result = new StringBuilder();
            result.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>");
            result.Append("<rss version=\"2.0\">");
            result.Append("<channel>");
            result.Append("<title>Verano Cybeno - Sociales - Cobertura playa</title> ");
            result.AppendFormat("<link>{0}{1}</link>", url, "social_dia.php");
            result.Append("<description>xxx</description>");
            result.Append("<image>");
            result.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            result.AppendFormat("<link>{0}</link>", url);
            result.Append("</image>");


            HtmlNodeCollection sccSocial = doc.DocumentNode.SelectNodes("//div[@id='secc_social']");
            for (int i = 0; i < sccSocial.Count; i++)
            {
                result.Append("<item>");

                HtmlNodeCollection titles = sccSocial[i].SelectNodes(".//h1/a");
                result.AppendFormat("<title>{0}</title>", titles[0].InnerText);

                result.AppendFormat("<link>{0}{1}</link>", url, titles[0].Attributes["href"].Value);

                HtmlNodeCollection paragraphs = sccSocial[i].SelectNodes(".//p[@class='social_texto']");
                result.AppendFormat("<description><![CDATA[{0}]]></description>", paragraphs[0].InnerHtml);

                HtmlNodeCollection hrefs = sccSocial[i].SelectNodes(".//ul/li/a");
                for (int j = 0; j < hrefs.Count; j++)
                {

                    HtmlNodeCollection ImageNodos = hrefs[j].SelectNodes(".//img");
                    result.Append("<image>");
                    result.AppendFormat("<url>{0}{1}</url>", url, ImageNodos[0].Attributes["src"].Value);
                    result.AppendFormat("<link>{0}{1}</link>", url, hrefs[j].Attributes["href"].Value);
                    result.Append("</image>");
                }
                result.Append("</item>");
            }
            result.Append("</channel>");
            result.Append("</rss>");
            return result.ToString();
        }

        /// <summary>
        /// Builds a feed from clinicas_tenis.php: for each div with id deportes_all it takes the
        /// first h2/a as title and link, downloads the linked page, and fills the item with the
        /// first img and all deportes_texto paragraphs from that page's div#deportes. It makes one
        /// request for the list and one per entry.
        /// </summary>
        private static string DeportesClinicaTenis()
        {
            WebClient wc = new WebClient();
            HtmlDocument doc = new HtmlDocument();

            doc.Load(new MemoryStream(wc.DownloadData(url + @"clinicas_tenis.php")), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder result = new StringBuilder();
            result.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>");
            result.Append("<rss version=\"2.0\">");
            result.Append("<channel>");
            result.Append("<title>Verano Cybeno - Deportes - Clínica de Tenis</title> ");
            result.AppendFormat("<link>{0}{1}</link>", url, "clinicas_tenis.php");
            result.Append("<description>xxx</description>");
            result.Append("<image>");
            result.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            result.AppendFormat("<link>{0}</link>", url);
            result.Append("</image>");


            // SelectNodes collects every div carrying this id, so an id repeated on the page gives
            // one item per occurrence.
            HtmlNodeCollection deportesAll = doc.DocumentNode.SelectNodes("//div[@id='deportes_all']");

            for (int i = 0; i < deportesAll.Count; i++)
            {
                result.Append("<item>");

                HtmlNodeCollection titles = deportesAll[i].SelectNodes(".//h2/a");
                result.AppendFormat("<title>{0}</title>", titles[0].InnerText);

                result.AppendFormat("<link>{0}{1}</link>", url, titles[0].Attributes["href"].Value);

                HtmlDocument docDet = new HtmlDocument();


                // Each linked page is fetched through the same WebClient, one entry at a time; a
                // failure stops the whole feed, not just this entry.
                docDet.Load(new MemoryStream(wc.DownloadData(url + titles[0].Attributes["href"].Value)), Encoding.GetEncoding("ISO-8859-1"));

                HtmlNodeCollection divDeportes = docDet.DocumentNode.SelectNodes("//div[@id='deportes']");

                // The picture is required here: a linked page with no img in div#deportes leaves
                // imgs null and the indexing throws. DeportesKarts is the one sports builder that
                // checks for this.
                HtmlNodeCollection imgs = divDeportes[0].SelectNodes(".//img");
                result.Append("<image>");
                result.AppendFormat("<url>{0}{1}</url>", url, imgs[0].Attributes["src"].Value);
                result.Append("</image>");

                HtmlNodeCollection paragraphs = divDeportes[0].SelectNodes(".//p[@class='deportes_texto']");
                StringBuilder paragsDescription = new StringBuilder();

                // All deportes_texto paragraphs are wrapped and joined in page order; a page with
                // none leaves paragraphs null and this loop throws.
                for (int j = 0; j < paragraphs.Count; j++)
                {
                    paragsDescription.AppendFormat("<p>{0}</p>", paragraphs[j].InnerHtml);
                }

                result.AppendFormat("<description><![CDATA[{0}]]></description>", paragsDescription.ToString());

                result.Append("</item>");
            }
            result.Append("</channel>");
            result.Append("</rss>");
            return result.ToString();
        }

        /// <summary>
        /// Same flow as DeportesClinicaTenis on karts.php, with one difference: the image element
        /// is written only when the linked page has an img, so entries without a picture still
        /// produce an item.
        /// </summary>
        private static string DeportesKarts()
        {
            WebClient wc = new WebClient();
            HtmlDocument doc = new HtmlDocument();

            doc.Load(new MemoryStream(wc.DownloadData(url + @"karts.php")), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder result = new StringBuilder();
            result.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>");
            result.Append("<rss version=\"2.0\">");
            result.Append("<channel>");
            result.Append("<title>Verano Cybeno - Deportes Karts</title> ");
            result.AppendFormat("<link>{0}{1}</link>", url, "karts.php");
            result.Append("<description>xxx</description>");
            result.Append("<image>");
            result.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            result.AppendFormat("<link>{0}</link>", url);
            result.Append("</image>");


            HtmlNodeCollection deportesAll = doc.DocumentNode.SelectNodes("//div[@id='deportes_all']");

            for (int i = 0; i < deportesAll.Count; i++)
            {
                result.Append("<item>");

                HtmlNodeCollection titles = deportesAll[i].SelectNodes(".//h2/a");
                result.AppendFormat("<title>{0}</title>", titles[0].InnerText);

                result.AppendFormat("<link>{0}{1}</link>", url, titles[0].Attributes["href"].Value);

                HtmlDocument docDet = new HtmlDocument();


                docDet.Load(new MemoryStream(wc.DownloadData(url + titles[0].Attributes["href"].Value)), Encoding.GetEncoding("ISO-8859-1"));

                HtmlNodeCollection divDeportes = docDet.DocumentNode.SelectNodes("//div[@id='deportes']");

                HtmlNodeCollection imgs = divDeportes[0].SelectNodes(".//img");

                if (imgs != null)
                {
                    result.Append("<image>");
                    result.AppendFormat("<url>{0}{1}</url>", url, imgs[0].Attributes["src"].Value);
                    result.Append("</image>");
                }

                HtmlNodeCollection paragraphs = divDeportes[0].SelectNodes(".//p[@class='deportes_texto']");
                StringBuilder paragsDescription = new StringBuilder();

                for (int j = 0; j < paragraphs.Count; j++)
                {
                    paragsDescription.AppendFormat("<p>{0}</p>", paragraphs[j].InnerHtml);
                    
                }

                result.AppendFormat("<description><![CDATA[{0}]]></description>", paragsDescription.ToString());

                result.Append("</item>");
            }
            result.Append("</channel>");
            result.Append("</rss>");
            return result.ToString();
        }

        /// <summary>
        /// Same flow as DeportesClinicaTenis on surf.php, with the picture on each linked page
        /// required.
        /// </summary>
        private static string DeportesSurf()
        {
            WebClient wc = new WebClient();
            HtmlDocument doc = new HtmlDocument();

            doc.Load(new MemoryStream(wc.DownloadData(url+ @"surf.php")), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder result = new StringBuilder();
            result.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>");
            result.Append("<rss version=\"2.0\">");
            result.Append("<channel>");
            result.Append("<title>Verano Cybeno - Deportes Surf</title> ");
            result.AppendFormat("<link>{0}{1}</link>", url, "surf.php");
            result.Append("<description>xxx</description>");
            result.Append("<image>");
            result.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            result.AppendFormat("<link>{0}</link>", url);
            result.Append("</image>");


            HtmlNodeCollection deportesAll = doc.DocumentNode.SelectNodes("//div[@id='deportes_all']");

            for (int i = 0; i < deportesAll.Count; i++)
            {
                result.Append("<item>");

                HtmlNodeCollection titles = deportesAll[i].SelectNodes(".//h2/a");
                result.AppendFormat("<title>{0}</title>", titles[0].InnerText);

                result.AppendFormat("<link>{0}{1}</link>", url, titles[0].Attributes["href"].Value);

                HtmlDocument docDet = new HtmlDocument();


                docDet.Load(new MemoryStream(wc.DownloadData(url + titles[0].Attributes["href"].Value)), Encoding.GetEncoding("ISO-8859-1"));

                HtmlNodeCollection divDeportes = docDet.DocumentNode.SelectNodes("//div[@id='deportes']");

                HtmlNodeCollection imgs = divDeportes[0].SelectNodes(".//img");
                result.Append("<image>");
                result.AppendFormat("<url>{0}{1}</url>", url, imgs[0].Attributes["src"].Value);
                result.Append("</image>");

                HtmlNodeCollection paragraphs = divDeportes[0].SelectNodes(".//p[@class='deportes_texto']");
                StringBuilder paragsDescription = new StringBuilder();

                for (int j = 0; j < paragraphs.Count; j++)
                {
                    paragsDescription.AppendFormat("<p>{0}</p>", paragraphs[j].InnerHtml);
                }

                result.AppendFormat("<description><![CDATA[{0}]]></description>", paragsDescription.ToString());

                result.Append("</item>");
            }
            result.Append("</channel>");
            result.Append("</rss>");
            return result.ToString();
        }

        /// <summary>
        /// Same flow as DeportesClinicaTenis on asialiga.php, with the picture on each linked page
        /// required.
        /// </summary>
        private static string DeportesAsiaLiga()
        {
            WebClient wc = new WebClient();
            HtmlDocument doc = new HtmlDocument();

            doc.Load(new MemoryStream(wc.DownloadData(url + @"asialiga.php")), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder result = new StringBuilder();
            result.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>");
            result.Append("<rss version=\"2.0\">");
            result.Append("<channel>");
            result.Append("<title>Verano Cybeno - Deportes Asialiga</title> ");
            result.AppendFormat("<link>{0}{1}</link>", url, "asialiga.php");
            result.Append("<description>xxx</description>");
            result.Append("<image>");
            result.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            result.AppendFormat("<link>{0}</link>", url);
            result.Append("</image>");


            HtmlNodeCollection deportesAll = doc.DocumentNode.SelectNodes("//div[@id='deportes_all']");

            for (int i = 0; i < deportesAll.Count; i++)
            {
                result.Append("<item>");

                HtmlNodeCollection titles = deportesAll[i].SelectNodes(".//h2/a");
                result.AppendFormat("<title>{0}</title>", titles[0].InnerText);

                result.AppendFormat("<link>{0}{1}</link>", url, titles[0].Attributes["href"].Value);
                
                HtmlDocument docDet = new HtmlDocument();


                docDet.Load(new MemoryStream(wc.DownloadData(url + titles[0].Attributes["href"].Value)), Encoding.GetEncoding("ISO-8859-1"));

                HtmlNodeCollection divDeportes = docDet.DocumentNode.SelectNodes("//div[@id='deportes']");

                HtmlNodeCollection imgs = divDeportes[0].SelectNodes(".//img");
                result.Append("<image>");
                result.AppendFormat("<url>{0}{1}</url>", url, imgs[0].Attributes["src"].Value);
                result.Append("</image>");

                HtmlNodeCollection paragraphs = divDeportes[0].SelectNodes(".//p[@class='deportes_texto']");
                StringBuilder paragsDescription = new StringBuilder();

                for (int j = 0; j < paragraphs.Count; j++)
                {
                    paragsDescription.AppendFormat("<p>{0}</p>", paragraphs[j].InnerHtml);
                }

                result.AppendFormat("<description><![CDATA[{0}]]></description>", paragsDescription.ToString());

                result.Append("</item>");
            }
            result.Append("</channel>");
            result.Append("</rss>");
            return result.ToString();
        }

        /// <summary>
        /// Same flow as DeportesClinicaTenis on deportes_all.php; because every entry is
        /// downloaded, the request count grows with the length of that list.
        /// </summary>
        private static string Deportes()
        {
            WebClient wc = new WebClient();
            HtmlDocument doc = new HtmlDocument();

            doc.Load(new MemoryStream(wc.DownloadData(url + @"deportes_all.php")), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder result = new StringBuilder();
            result.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>");
            result.Append("<rss version=\"2.0\">");
            result.Append("<channel>");
            result.Append("<title>Verano Cybeno - Deportes</title> ");
            result.AppendFormat("<link>{0}{1}</link>", url, "deportes_all.php");
            result.Append("<description>xxx</description>");
            result.Append("<image>");
            result.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            result.AppendFormat("<link>{0}</link>", url);
            result.Append("</image>");


            HtmlNodeCollection deportesAll = doc.DocumentNode.SelectNodes("//div[@id='deportes_all']");

            for (int i = 0; i < deportesAll.Count; i++)
            {
                result.Append("<item>");

                HtmlNodeCollection titles = deportesAll[i].SelectNodes(".//h2/a");
                result.AppendFormat("<title>{0}</title>", titles[0].InnerText);

                result.AppendFormat("<link>{0}{1}</link>", url, titles[0].Attributes["href"].Value);

                HtmlDocument docDet = new HtmlDocument();


                docDet.Load(new MemoryStream(wc.DownloadData(url + titles[0].Attributes["href"].Value)), Encoding.GetEncoding("ISO-8859-1"));

                HtmlNodeCollection divDeportes = docDet.DocumentNode.SelectNodes("//div[@id='deportes']");

                HtmlNodeCollection imgs = divDeportes[0].SelectNodes(".//img");
                result.Append("<image>");
                result.AppendFormat("<url>{0}{1}</url>", url, imgs[0].Attributes["src"].Value);
                result.Append("</image>");

                
                HtmlNodeCollection paragraphs = divDeportes[0].SelectNodes(".//p[@class='deportes_texto']");
                StringBuilder paragsDescription = new StringBuilder();

                for (int j = 0; j < paragraphs.Count; j++)
                {
                    paragsDescription.AppendFormat("<p>{0}</p>", paragraphs[j].InnerHtml);
                }

                result.AppendFormat("<description><![CDATA[{0}]]></description>", paragsDescription.ToString());

                result.Append("</item>");
            }
            result.Append("</channel>");
            result.Append("</rss>");
            return result.ToString();
        }

        /// <summary>
        /// Builds a feed from noticias_all.php: one item per div with id noticias_all, with the
        /// first h2/a as title and link and the first noticias_all_texto paragraph as description.
        /// It stays on the list page, so each item carries the summary shown there rather than the
        /// linked page's text.
        /// </summary>
        private static string Noticias()
        {
            WebClient wc = new WebClient();
            HtmlDocument doc = new HtmlDocument();

            doc.Load(new MemoryStream(wc.DownloadData(url + @"noticias_all.php")), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder result = new StringBuilder();
            result.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>");
            result.Append("<rss version=\"2.0\">");
            result.Append("<channel>");
            result.Append("<title>Verano Cybeno - Noticias</title> ");
            result.AppendFormat("<link>{0}{1}</link>", url, "noticias_all.php");
            result.Append("<description>xxx</description>");
            result.Append("<image>");
            result.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            result.AppendFormat("<link>{0}</link>", url);
            result.Append("</image>");


            HtmlNodeCollection noticiasAll = doc.DocumentNode.SelectNodes("//div[@id='noticias_all']");

            for (int i = 0; i < noticiasAll.Count; i++)
            {
                result.Append("<item>");

                HtmlNodeCollection titles = noticiasAll[i].SelectNodes(".//h2/a");
                result.AppendFormat("<title>{0}</title>", titles[0].InnerText);

                result.AppendFormat("<link>{0}{1}</link>", url, titles[0].Attributes["href"].Value);

                // Only the first matching paragraph is used, even when the block has several.
                HtmlNodeCollection paragraphs = noticiasAll[i].SelectNodes(".//p[@class='noticias_all_texto']");
                result.AppendFormat("<description><![CDATA[{0}]]></description>", paragraphs[0].InnerHtml);

                result.Append("</item>");
            }
            result.Append("</channel>");
            result.Append("</rss>");
            return result.ToString();
        }
        
        /// <summary>
        /// Builds a feed from guia_restaurantes.php: one item per div with class camino, with its
        /// titulo text as title, a tipo element, every texto paragraph joined into the description,
        /// and an image only when the block has one. It follows no links.
        /// </summary>
        private static string GastronomiaGuiaRestaurantes()
        {
            WebClient wc = new WebClient();
            HtmlDocument doc = new HtmlDocument();

            doc.Load(new MemoryStream(wc.DownloadData(url + @"guia_restaurantes.php")), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder result = new StringBuilder();
            result.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>");
            result.Append("<rss version=\"2.0\">");
            result.Append("<channel>");
            result.Append("<title>Verano Cybeno - Gastronomía - Guía de restaurantes</title> ");
            result.AppendFormat("<link>{0}{1}</link>", url, "guia_restaurantes.php");
            result.Append("<description>xxx</description>");
            result.Append("<image>");
            result.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            result.AppendFormat("<link>{0}</link>", url);
            result.Append("</image>");


            HtmlNodeCollection camino = doc.DocumentNode.SelectNodes("//div[@class='camino']");

            for (int i = 0; i < camino.Count; i++)
            {
                result.Append("<item>");

                HtmlNodeCollection divpTitulo = camino[i].SelectNodes(".//p[@class='titulo']");
                // Title and tipo use InnerText, so tags inside those paragraphs are dropped and
                // only their text is written.
                result.AppendFormat("<title>{0}</title>", divpTitulo[0].InnerText);

                HtmlNodeCollection divpTipo = camino[i].SelectNodes(".//p[@class='tipo']");
                result.AppendFormat("<tipo>{0}</tipo>", divpTipo[0].InnerText);

                HtmlNodeCollection divpTexto = camino[i].SelectNodes(".//p[@class='texto']");
                StringBuilder paragsDescription = new StringBuilder();
                // All texto paragraphs are joined; a block without any leaves divpTexto null and
                // this loop throws.
                for (int j = 0; j < divpTexto.Count; j++)
                {
                    paragsDescription.AppendFormat("<p>{0}</p>", divpTexto[j].InnerHtml);
                }

                result.AppendFormat("<description><![CDATA[{0}]]></description>", paragsDescription.ToString());

                HtmlNodeCollection imgs = camino[i].SelectNodes(".//img");
                // The image is optional here: a block without an img still yields an item, just
                // without an image element.
                if (imgs != null)
                {
                    result.Append("<image>");
                    result.AppendFormat("<url>{0}{1}</url>", url, imgs[0].Attributes["src"].Value);
                    result.Append("</image>");
                }
                result.Append("</item>");
            }

            result.Append("</channel>");
            result.Append("</rss>");
            return result.ToString();
        }
        
        /// <summary>
        /// Builds a feed from en_el_camino.php out of the same kind of camino blocks as
        /// GastronomiaGuiaRestaurantes, under different rules: title and tipo keep their inner
        /// markup in CDATA, each item gets a link from the leer_mas paragraph, only the first texto
        /// paragraph is used, and the image is required.
        /// </summary>
        private static string GastronomiaEnElCamino()
        {
            
            WebClient wc = new WebClient();
            HtmlDocument doc = new HtmlDocument();

            doc.Load(new MemoryStream(wc.DownloadData(url + @"en_el_camino.php")), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder result = new StringBuilder();
            result.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>");
            result.Append("<rss version=\"2.0\">");
            result.Append("<channel>");
            result.Append("<title>Verano Cybeno - Gastronomía - En el camino</title> ");
            result.AppendFormat("<link>{0}{1}</link>", url, "en_el_camino.php");
            result.Append("<description>xxx</description>");
            result.Append("<image>");
            result.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            result.AppendFormat("<link>{0}</link>", url);
            result.Append("</image>");


            HtmlNodeCollection camino = doc.DocumentNode.SelectNodes("//div[@class='camino']");

            for (int i = 0; i < camino.Count; i++)
            {
                result.Append("<item>");

                HtmlNodeCollection titulo = camino[i].SelectNodes(".//p[@class='titulo']");
                // InnerHtml inside CDATA keeps any markup in the title, where the guide builder
                // writes only its text.
                result.AppendFormat("<title><![CDATA[{0}]]></title>", titulo[0].InnerHtml);

                // The link is the href of the a inside p.leer_mas; a block without one throws.
                HtmlNodeCollection href = camino[i].SelectNodes(".//p[@class='leer_mas']/a");
                result.AppendFormat("<link>{0}{1}</link>", url, href[0].Attributes["href"].Value);

                HtmlNodeCollection tipo = camino[i].SelectNodes(".//p[@class='tipo']");
                result.AppendFormat("<tipo><![CDATA[{0}]]></tipo>", tipo[0].InnerHtml);

                HtmlNodeCollection texto = camino[i].SelectNodes(".//p[@class='texto']");
                // Only the first texto paragraph becomes the description, unlike the guide
                // builder, which joins them all.
                result.AppendFormat("<description><![CDATA[{0}]]></description>", texto[0].InnerHtml);

                // The .//a/img path needs the picture to be wrapped in a link; a block with a bare
                // img leaves img null and the indexing throws.
                HtmlNodeCollection img = camino[i].SelectNodes(".//a/img");
                result.Append("<image>");
                result.AppendFormat("<url>{0}{1}</url>", url, img[0].Attributes["src"].Value);
                result.Append("</image>");

                result.Append("</item>");
            }


            result.Append("</channel>");
            result.Append("</rss>");
            return result.ToString();
        }
        
        /// <summary>
        /// Builds its feed in two stages. It reads index.php, follows the first link in
        /// ul.central_ul and writes that page as the first item; then, for each li of
        /// ul.nota-inf_ul on that page whose dl holds a dd, it downloads the linked page and writes
        /// one more item. A page with five such entries costs seven requests.
        /// </summary>
        private static string GastronomiaRecomendado()
        {
            string strFile = url + @"index.php";
            WebClient wc = new WebClient();
            HtmlDocument doc = new HtmlDocument();

            doc.Load(new MemoryStream(wc.DownloadData(strFile)), Encoding.GetEncoding("ISO-8859-1"));

            // The start page is whatever the first dt link in the first central_ul points to, so
            // reordering that list changes which page this feed is built from.
            HtmlNodeCollection ulSemanaGastro = doc.DocumentNode.SelectNodes("//ul[@class='central_ul']");

            HtmlNodeCollection hrefSemanaGastro = ulSemanaGastro[0].SelectNodes(".//li/dl/dt/a");
            string href = hrefSemanaGastro[0].Attributes["href"].Value;

            WebClient wcFull = new WebClient();
            HtmlDocument docFull = new HtmlDocument();

            // This second download uses its own WebClient; the per-entry downloads below go back
            // to wc.
            docFull.Load(new MemoryStream(wcFull.DownloadData(url + href)), Encoding.GetEncoding("ISO-8859-1"));


            StringBuilder result = new StringBuilder();
            result.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>");
            result.Append("<rss version=\"2.0\">");
            result.Append("<channel>");
            result.Append("<title>Verano Cybeno - Gastronomía - Recomendado de la semana</title> ");
            // The channel link and the first item's link are both the followed href on the base
            // address.
            result.AppendFormat("<link>{0}{1}</link>", url, href);
            result.Append("<description>xxx</description>");
            result.Append("<image>");
            result.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            result.AppendFormat("<link>{0}</link>", url);
            result.Append("</image>");


            HtmlNodeCollection recomendado = docFull.DocumentNode.SelectNodes("//div[@id='recomendado']");

            // Title and text come from the first div#recomendado: the first h1 gives the title and
            // the p elements give the text.
            HtmlNodeCollection tit = recomendado[0].SelectNodes(".//h1");
            HtmlNodeCollection subTit = recomendado[0].SelectNodes(".//p");

            result.Append("<item>");
            result.AppendFormat("<title><![CDATA[{0}]]></title>", tit[0].InnerHtml);
            result.AppendFormat("<link>{0}{1}</link>", url, href);
                StringBuilder subTitDes= new StringBuilder();
                // The loop starts at 1, so the first paragraph of the block is left out of the
                // description: with four p elements, paragraphs 2 to 4 are written.
                for (int j = 1; j < subTit.Count; j++)
                {
                    subTitDes.AppendFormat("<p>{0}</p>", subTit[j].InnerHtml);
                }
            result.AppendFormat("<description><![CDATA[{0}]]></description>", subTitDes.ToString());

                HtmlNodeCollection imgSemanaGastro = recomendado[0].SelectNodes(".//img");
                result.Append("<image>");
                result.AppendFormat("<url>{0}{1}</url>", url, imgSemanaGastro[0].Attributes["src"].Value);
                result.Append("</image>");
            result.Append("</item>");


            // The further entries are read from the followed page, not from index.php, so they
            // depend on the markup of whichever page the first link led to.
            HtmlNodeCollection nodosPreRecomendados = docFull.DocumentNode.SelectNodes("//ul[@class='nota-inf_ul']/li");

            for (int i = 0; i < nodosPreRecomendados.Count; i++)
            {
                HtmlNodeCollection ddDesc = nodosPreRecomendados[i].SelectNodes(".//dl[@class='nota-inf_dl']/dd");
                // An li without a dd under dl.nota-inf_dl is skipped and adds no item; any other
                // node missing below still throws.
                if (ddDesc != null)
                {


                    // The first a in the dd is both the page downloaded and the item link.
                    HtmlNodeCollection detailLinks = ddDesc[0].SelectNodes(".//a");

                    //ADD
                    HtmlDocument docDet = new HtmlDocument();
                    // This download reuses wc, which fetched index.php; calls run one after
                    // another, one per listed entry.
                    docDet.Load(new MemoryStream(wc.DownloadData(url + detailLinks[0].Attributes["href"].Value)), Encoding.GetEncoding("ISO-8859-1"));

                    HtmlNodeCollection recomedados = docDet.DocumentNode.SelectNodes("//div[@id='recomendado']");

                    HtmlNodeCollection titDet = recomedados[0].SelectNodes(".//h1");
                    HtmlNodeCollection subTitDet = recomedados[0].SelectNodes(".//p");

                    result.Append("<item>");
                    result.AppendFormat("<title><![CDATA[{0}]]></title>", titDet[0].InnerHtml);
                    result.AppendFormat("<link>{0}{1}</link>", url, detailLinks[0].Attributes["href"].Value);

                    HtmlNodeCollection imgs = nodosPreRecomendados[i].SelectNodes(".//dl[@class='nota-inf_dl']/dt/a/img");
                    // The thumb value is written as the src stands, without the base address,
                    // while the image element below is prefixed with it, so a relative src stays
                    // relative in thumb.
                    result.AppendFormat("<thumb>{0}</thumb>", imgs[0].Attributes["src"].Value);
                    StringBuilder subTitDetDes= new StringBuilder();
                    // Same offset as for the first item: the first paragraph of each linked page
                    // is left out.
                    for (int j = 1; j < subTitDet.Count; j++)
                    {
                        subTitDetDes.AppendFormat("<p>{0}</p>", subTitDet[j].InnerHtml);
                    }

                    result.AppendFormat("<description><![CDATA[{0}]]></description>", subTitDetDes.ToString());

                    HtmlNodeCollection imgSemanaGastroDet = recomedados[0].SelectNodes(".//img");
                    result.Append("<image>");
                    // The image comes from the linked page's first img, not from the list
                    // thumbnail used for thumb.
                    result.AppendFormat("<url>{0}{1}</url>", url, imgSemanaGastroDet[0].Attributes["src"].Value);
                    result.Append("</image>");

                    result.Append("</item>");
                    //END ADD
                }

            }


            result.Append("</channel>");
            result.Append("</rss>");
            return result.ToString();
        }
        
        /// <summary>
        /// Builds a two-item feed from div#secc_rep_mar on index.php: the first font inside a p
        /// becomes the item titled Fecha, and the second the item titled Estado del mar. The block
        /// needs at least two such font elements, in that order.
        /// </summary>
        private static string HomeMar()
        {
            string strFile = url + @"index.php";
            WebClient wc = new WebClient();
            HtmlDocument doc = new HtmlDocument();

            doc.Load(new MemoryStream(wc.DownloadData(strFile)), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder result = new StringBuilder();
            result.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>");
            result.Append("<rss version=\"2.0\">");
            result.Append("<channel>");
            result.Append("<title>Verano Cybeno - Home - Mar</title> ");
            result.AppendFormat("<link>{0}</link>", strFile);
            result.Append("<description>xxx</description>");

            HtmlNodeCollection secTiempo = doc.DocumentNode.SelectNodes("//div[@id='secc_rep_mar']");
            // Font elements are taken by position only, so swapping them on the page swaps the two
            // descriptions.
            HtmlNodeCollection fonts = secTiempo[0].SelectNodes(".//p/font");

            result.Append("<item>");
            // Both descriptions keep the font's inner markup in CDATA, and each item ends with a
            // fixed title rather than one read from the page.
            result.AppendFormat("<description><![CDATA[{0}]]></description>", fonts[0].InnerHtml);
            result.Append("<title>Fecha</title>");
            result.Append("</item>");

            result.Append("<item>");
            result.AppendFormat("<description><![CDATA[{0}]]></description>", fonts[1].InnerHtml);
            result.Append("<title>Estado del mar</title>");
            result.Append("</item>");

            result.Append("</channel>");
            result.Append("</rss>");
            return result.ToString();
        }

        /// <summary>
        /// Builds a three-item feed from a widget page outside the site. It reads the first nested
        /// table in table#tablawid for the item titled Hoy and the second nested table for two more
        /// items, each with a title, a description and an image. Image addresses are written as the
        /// widget gives them, without the base address.
        /// </summary>
        private static string HomeClima()
        {
            string strFile = @"http://www.meteored.pe/getwid/WIDGET_ID";
            WebClient wc = new WebClient();
            HtmlDocument doc = new HtmlDocument();

            // This page comes from its fixed address rather than from url, and is decoded as
            // ISO-8859-1 like the site pages.
            doc.Load(new MemoryStream(wc.DownloadData(strFile)), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder result = new StringBuilder();
            result.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>");
            result.Append("<rss version=\"2.0\">");
            result.Append("<channel>");
            result.Append("<title>Verano Cybeno - Home - Clima</title> ");
            result.AppendFormat("<link>{0}</link>", strFile);
            result.Append("<description>xxx</description>");

            HtmlNodeCollection secTiempo = doc.DocumentNode.SelectNodes("//table[@id='tablawid']");


            // Tables are taken by position among all table elements inside a td inside a tr, so at
            // least two are needed; with only one, tables[1] throws.
            HtmlNodeCollection tables = secTiempo[0].SelectNodes(".//tr/td/table");

            HtmlNodeCollection boldFonts = tables[0].SelectNodes(".//tr/td/b/font");
            HtmlNodeCollection normalFonts = tables[0].SelectNodes(".//tr/td/font");

            result.Append("<item>");
            result.Append("<title>Hoy</title>");
            // The description joins the first bold text and the first plain text with a slash:
            // texts A and B give "A/B". It holds text only and is written outside CDATA.
            result.AppendFormat("<description>{0}/{1}</description>", boldFonts[0].InnerText, normalFonts[0].InnerText);

            HtmlNodeCollection imgs = tables[0].SelectNodes(".//tr/td/img");
            result.Append("<image>");
            // The src is written as it stands, so it is expected to be a complete address.
            result.AppendFormat("<url>{0}</url>", imgs[0].Attributes["src"].Value);
            result.Append("</image>");
            result.Append("</item>");

            HtmlNodeCollection cells = tables[1].SelectNodes(".//tr/td");
            result.Append("<item>");
            result.AppendFormat("<title>{0}</title>", cells[0].InnerText);
            result.AppendFormat("<description><![CDATA[{0}]]></description>", cells[1].InnerHtml);

            // imgs is reassigned to the second table's images and kept for the third item, which
            // reads imgs[1]; the second table therefore needs at least two images.
            imgs = tables[1].SelectNodes(".//tr/td/img");
            result.Append("<image>");
            result.AppendFormat("<url>{0}</url>", imgs[0].Attributes["src"].Value);
            result.Append("</image>");
            result.Append("</item>");

            // This path looks for a table directly inside a tr of the second table; its first two
            // cells give the third item's title and description.
            cells = tables[1].SelectNodes(".//tr/table/tr/td");
            result.Append("<item>");
            result.AppendFormat("<title>{0}</title>", cells[0].InnerText);
            result.AppendFormat("<description><![CDATA[{0}]]></description>", cells[1].InnerHtml);

            result.Append("<image>");
            result.AppendFormat("<url>{0}</url>", imgs[1].Attributes["src"].Value);
            result.Append("</image>");
            result.Append("</item>");



            result.Append("</channel>");
            result.Append("</rss>");
            return result.ToString();
        }

        /// <summary>
        /// Builds a preview feed of the short notes on index.php: titles and texts are collected as
        /// two separate lists and paired by position into items, and the first ver_mas paragraph
        /// adds one last item.
        /// </summary>
        private static string HomeNewsBottom()
        {
            string fileName = url + @"index.php";
            WebClient wc = new WebClient();
            HtmlDocument doc = new HtmlDocument();

            doc.Load(new MemoryStream(wc.DownloadData( url + @"index.php")), Encoding.GetEncoding("ISO-8859-1"));

            // Titles and texts are matched by index, so the page needs at least as many
            // varios_text paragraphs as varios_title ones; the i-th title always takes the i-th
            // text.
            HtmlNodeCollection titleNodes = doc.DocumentNode.SelectNodes("//p[@class='varios_title']");
            HtmlNodeCollection textNodes = doc.DocumentNode.SelectNodes("//p[@class='varios_text']");


            StringBuilder result = new StringBuilder();
            result.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>");
            result.Append("<rss version=\"2.0\">");
            result.Append("<channel>");
            result.Append("<title>Verano Cybeno - Home - Noticias - Bottom</title> ");
            result.AppendFormat("<link>{0}</link>", fileName);
            result.Append("<description>Esto es sólo la previsualización de las noticias al pie del home</description>");



            for (int i = 0; i < titleNodes.Count; i++)
            {
                // SelectNodes("a") with no slash finds only direct child a elements of the title
                // paragraph; a link wrapped in another tag is not found, and al is then null.
                HtmlNodeCollection al = titleNodes[i].SelectNodes("a");
                result.Append("<item>");
                // The title is the paragraph's whole text, so any text beside the link is
                // included.
                result.AppendFormat("<title>{0}</title>", titleNodes[i].InnerText);
                result.AppendFormat("<link>{0}{1}</link>",url, al[0].Attributes["href"].Value);
                result.AppendFormat("<description><![CDATA[{0}]]></description>", textNodes[i].InnerHtml);
                result.Append("</item>");
            }

            // The last item uses the first ver_mas paragraph three ways: its text as title, its
            // direct child link as link, and its whole markup, link included, as description.
            HtmlNodeCollection verMas = doc.DocumentNode.SelectNodes("//p[@class='ver_mas']");
            HtmlNodeCollection verMasA = verMas[0].SelectNodes("a");

            result.Append("<item>");
            result.AppendFormat("<title>{0}</title>", verMas[0].InnerText);
            result.AppendFormat("<link>{0}{1}</link>",url, verMasA[0].Attributes["href"].Value);
            result.AppendFormat("<description><![CDATA[{0}]]></description>", verMas[0].InnerHtml);
            result.Append("</item>");

            result.Append("</channel>");
            result.Append("</rss>");
            return result.ToString();
        }

        /// <summary>
        /// Builds the main feed of index.php from the first ul.central_ul: one item per li/dl/dt/a,
        /// with title, text and image read from the li at the same position.
        /// </summary>
        private static string HomeCentral()
        {
            string strFile = url + @"index.php";
            WebClient wc = new WebClient();
            HtmlDocument doc = new HtmlDocument();


            doc.Load(new MemoryStream(wc.DownloadData(strFile)), Encoding.GetEncoding("ISO-8859-1"));

            StringBuilder result = new StringBuilder();
            result.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>");
            result.Append("<rss version=\"2.0\">");
            result.Append("<channel>");
            result.Append("<title>Verano Cybeno - Home Central</title> ");
            result.AppendFormat("<link>{0}</link>", strFile);
            result.Append("<description>xxx</description>");
            result.Append("<image>");
            result.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            result.AppendFormat("<link>{0}</link>", url);
            result.Append("</image>");

            HtmlNodeCollection ulFotos = doc.DocumentNode.SelectNodes("//ul[@class='central_ul']");
            // Links and list entries are gathered separately and paired by index, which holds only
            // while every li has exactly one li/dl/dt/a in the same order; an li without one moves
            // each later item onto the next entry's title and text.
            HtmlNodeCollection hrefs = ulFotos[0].SelectNodes(".//li/dl/dt/a");

            HtmlNodeCollection nodosPre = ulFotos[0].SelectNodes(".//li");

            for (int i = 0; i < hrefs.Count; i++)
            {
                result.Append("<item>");

                HtmlNodeCollection centreTitDD = nodosPre[i].SelectNodes(".//dl/dd[@class='central_sub-tit']");

                HtmlNodeCollection centreTit = centreTitDD[0].SelectNodes(".//h3");


                HtmlNodeCollection miniTit = centreTitDD[0].SelectNodes(".//h4");

                // The h4 subtitle is optional, and an empty string stands in when it is absent.
                // The title format still adds the space, so "Main" with no h4 becomes "Main ",
                // while "Main" and "Sub" become "Main Sub".
                string miniTitV = (miniTit == null) ? "" : miniTit[0].InnerText;

                result.AppendFormat("<title>{0} {1}</title>", centreTit[0].InnerText, miniTitV);

                result.AppendFormat("<link>{0}{1}</link>", url, hrefs[i].Attributes["href"].Value);

                HtmlNodeCollection centreText = nodosPre[i].SelectNodes(".//dl/dd[@class='central_text']");

                result.AppendFormat("<description><![CDATA[{0}]]></description>", centreText[0].InnerHtml);

                // The picture is searched inside the dt link itself; its image element repeats
                // that link.
                HtmlNodeCollection imgs = hrefs[i].SelectNodes(".//img");

                result.Append("<image>");
                result.AppendFormat("<url>{0}{1}</url>", url, imgs[0].Attributes["src"].Value);
                result.AppendFormat("<link>{0}{1}</link>", url, hrefs[i].Attributes["href"].Value);
                result.Append("</image>");
                result.Append("</item>");
            }

            result.Append("</channel>");
            result.Append("</rss>");
            return result.ToString();
        }

        /// <summary>
        /// Builds the preview feed of photos on index.php from the first ul.social_fotos: one item
        /// per li/a, whose title attribute serves as both title and description and whose img gives
        /// the picture.
        /// </summary>
        private static string HomeSocial()
        {
            string strFile = url + @"index.php";
            WebClient wc = new WebClient();
            HtmlDocument doc = new HtmlDocument();


            doc.Load(new MemoryStream(wc.DownloadData(url + @"index.php")), Encoding.GetEncoding("ISO-8859-1"));

            HtmlNodeCollection ulFotos = doc.DocumentNode.SelectNodes("//ul[@class='social_fotos']");
            // Every link inside an li of that list becomes an item; each needs title and href
            // attributes and an img, or the attribute or image lookup throws.
            HtmlNodeCollection hrefs = ulFotos[0].SelectNodes(".//li/a");

            StringBuilder result = new StringBuilder();
            result.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>");
            result.Append("<rss version=\"2.0\">");
            result.Append("<channel>");
            result.Append("<title>Verano Cybeno - Sociales</title> ");
            result.AppendFormat("<link>{0}</link>", strFile);
            result.Append("<description>Esto es sólo la previsualización de las fotitos del home</description>");
            result.Append("<image>");
            result.AppendFormat("<url>{0}images/logo-cybeno.png</url>", url);
            result.AppendFormat("<link>{0}</link>", url);
            result.Append("</image>");
            for (int i = 0; i < hrefs.Count; i++)
            {
                result.Append("<item>");
                result.AppendFormat("<title>{0}</title>", hrefs[i].Attributes["title"].Value);
                result.AppendFormat("<link>{0}{1}</link>", url, hrefs[i].Attributes["href"].Value);
                // The description repeats the title attribute, in CDATA, since the link carries no
                // other text to use.
                result.AppendFormat("<description><![CDATA[{0}]]></description>", hrefs[i].Attributes["title"].Value);
                
                HtmlNodeCollection imgs = hrefs[i].SelectNodes(".//img");
                result.Append("<image>");
                result.AppendFormat("<url>{0}{1}</url>", url, imgs[0].Attributes["src"].Value);
                result.AppendFormat("<link>{0}{1}</link>", url, hrefs[i].Attributes["href"].Value);
                result.Append("</image>");

                result.Append("</item>");
            }

            result.Append("</channel>");
            result.Append("</rss>");
            return result.ToString();
        }

        /// <summary>
        /// Turns the named HTML entities found in scraped text into their characters, maps a few to
        /// plain substitutes, and finally escapes every remaining ampersand as &amp;#38;. For
        /// example "Caf&amp;eacute;&amp;nbsp;&amp;amp; bar" becomes "Café &amp;#38;amp; bar": the
        /// two listed entities are replaced, and the unlisted one keeps its name but loses its bare
        /// ampersand. Replacements run in order over the whole text, markup included.
        /// </summary>
        public static string ReplaceCharacters(StringBuilder sb)
        {
            StringBuilder result = new StringBuilder();
            // The text is copied into a new builder, so the caller's StringBuilder is left as it
            // was.
            result.Append(sb);
            //  Vocales con tilde
            result.Replace("&Aacute;", "Á");
            // Each Replace acts on every occurrence and is case-sensitive, so upper- and
            // lower-case forms each need their own line; "&AACUTE;" would be left alone and then
            // escaped at the end.
            result.Replace("&aacute;", "á");
            result.Replace("&Eacute;", "É");
            result.Replace("&eacute;", "é");
            result.Replace("&Iacute;", "Í");
            result.Replace("&iacute;", "í");
            result.Replace("&Oacute;", "Ó");
            result.Replace("&oacute;", "ó");
            result.Replace("&Uacute;", "Ú");
            result.Replace("&uacute;", "ú");

            //  Ñ
            result.Replace("&Ntilde;", "Ñ");
            result.Replace("&ntilde;", "ñ");

            //  Puntuaciones abiertas y cerradas
            result.Replace("&ldquo;", "“");
            result.Replace("&rdquo;", "”");

            // &ndash; becomes a plain hyphen rather than an en dash, and &acute; below likewise
            // becomes an apostrophe.
            result.Replace("&ndash;", "-");

            //  Cambia los espacios
            result.Replace("&nbsp;", " ");

            //  Signo de grado
            result.Replace("&deg;", "°");

            //  signo de exlamación y de interrogación
            result.Replace("&iexcl;", "¡");
            result.Replace("&iquest;", "¿");
            result.Replace("&acute;", "'");
            // Both &#160; and &nbsp; become an ordinary space, so non-breaking spaces are not
            // kept; the numeric form is handled here because the final step would otherwise turn
            // it into &#38;#160;.
            result.Replace("&#160;", " ");

            // Every ampersand still left becomes the numeric reference &#38;, so any entity meant
            // to become a real character must be replaced above this line. Once it runs, such an
            // entity no longer starts with a bare ampersand.
            result.Replace("&", "&#38;");
            
            
            return result.ToString();
        }
    }
}
