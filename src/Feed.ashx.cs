using System.Web;

namespace RssFeed_WebApp
{
    /// <summary>
    /// Answers Feed.ashx?tag=TAG with the XML that HtmlKnacker builds for that tag.
    /// </summary>
    public class Feed : IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/xml";
            context.Response.Write(HtmlKnacker.DoWork(context.Request.QueryString["tag"]));
        }

        public bool IsReusable
        {
            get { return false; }
        }
    }
}
