/*
 * Sends feed requests to the app on port 8090 and turns the XML answers into elements. Get accepts
 * any status, Raw demands success before reading the body, and Items collects every item element
 * at any depth.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Xml.Linq;

namespace RssFeed_WebApp.Tests
{
    /// <summary>
    /// Asks the running app (started by run.sh) for a feed, as a client does.
    /// </summary>
    static class Feed
    {
        static readonly HttpClient Client = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:8090/") };

        public static HttpResponseMessage Get(string query)
        {
            // The query is appended raw, so "agenda&mes=1" also sends mes as its own parameter.
            // Result blocks until the response arrives, and a failing status does not throw here.
            return Client.GetAsync("Feed.ashx?tag=" + query).Result;
        }

        public static string Raw(string query)
        {
            HttpResponseMessage response = Get(query);
            response.EnsureSuccessStatusCode();
            return Text(response);
        }

        public static string Text(HttpResponseMessage response)
        {
            return response.Content.ReadAsStringAsync().Result;
        }

        public static List<XElement> Items(string query)
        {
            return XDocument.Parse(Raw(query)).Descendants("item").ToList();
        }

        public static string Value(this XElement item, string name)
        {
            // Casting a missing element to string yields null, which the tests use to check absent
            // values.
            return (string)item.Element(name);
        }
    }
}
