<%@ WebHandler Language="C#" Class="RssFeed_WebApp.Feed" %>
