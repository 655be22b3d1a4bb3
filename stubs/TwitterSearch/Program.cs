// Stand-in for the Twitter search, which can't be had here. Usage: TwitterSearch.exe TWEETS_FILE [PORT]
// Serves http://127.0.0.1:PORT/ (8090 by default): any path, with q and rpp, is answered with an Atom feed of the
// tweets in TWEETS_FILE whose text contains q (ignoring case), newest first, at most rpp. The file is read anew on
// each request: one tweet a line, tab-separated id, author, image URL and text, each line newer than the one before.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

class Program
{
    static readonly XNamespace Atom = "http://www.w3.org/2005/Atom";

    static void Main(string[] args)
    {
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + (args.Length > 1 ? args[1] : "8090") + "/");
        listener.Start();
        Console.WriteLine("search: " + listener.Prefixes.First() + " on " + args[0]);
        while (true)
        {
            var context = listener.GetContext();
            string q = context.Request.QueryString["q"] ?? "";
            int rpp = int.Parse(context.Request.QueryString["rpp"] ?? "15");
            var lines = File.Exists(args[0]) ? File.ReadAllLines(args[0]) : new string[0];
            var feed = new XElement(Atom + "feed",
                lines.Select(line => line.Split('\t'))
                    .Where(tweet => tweet.Length == 4 && tweet[3].IndexOf(q, StringComparison.OrdinalIgnoreCase) >= 0)
                    .Reverse()
                    .Take(rpp)
                    .Select(tweet => new XElement(Atom + "entry",
                        new XElement(Atom + "id", tweet[0]),
                        new XElement(Atom + "title", tweet[3]),
                        new XElement(Atom + "link", new XAttribute("rel", "image"), new XAttribute("href", tweet[2])),
                        new XElement(Atom + "author", new XElement(Atom + "name", tweet[1])))));
            byte[] body = Encoding.UTF8.GetBytes(feed.ToString());
            context.Response.ContentType = "application/atom+xml";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
