using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Windows.Threading;
using System.Xml.Linq;
using DraraTro.ConferenceTrivia.Model;

namespace DraraTro.ConferenceTrivia.Services
{
    /// <summary>
    /// Keeps the latest tweets on a topic, searching the Atom feed right away and then on every interval
    /// </summary>
    public class TwitterService
    {
        private static readonly XNamespace Atom = "http://www.w3.org/2005/Atom";

        /// <summary>
        /// Address of the Atom search, asked with q (the topic) and rpp (the count)
        /// </summary>
        public static string SearchUrl = "http://search.twitter.com/search.atom";

        private ObservableCollection<Tweet> _tweets = new ObservableCollection<Tweet>();
        private string _topic;
        private int _count;

        /// <summary>
        /// At most count tweets, oldest first, so the newest is the last item
        /// </summary>
        public ObservableCollection<Tweet> Tweets { get { return _tweets; } }

        public TwitterService(string topic, int count, TimeSpan interval)
        {
            _topic = topic;
            _count = count;

            var timer = new DispatcherTimer { Interval = interval };
            timer.Tick += (s, e) => Search();
            timer.Start();
            Search();
        }

        private void Search()
        {
            var client = new WebClient();
            client.DownloadStringCompleted += (s, e) =>
            {
                // a failed search leaves the tweets as they are
                if (e.Error != null)
                    return;

                // the feed is newest first: add the new tweets oldest first, then drop the oldest beyond the count
                foreach (var entry in XDocument.Parse(e.Result).Descendants(Atom + "entry").Reverse())
                {
                    string id = (string)entry.Element(Atom + "id");
                    if (_tweets.Any(t => t.Id == id))
                        continue;

                    _tweets.Add(new Tweet
                    {
                        Id = id,
                        Author = (string)entry.Element(Atom + "author").Element(Atom + "name"),
                        ImageUrl = new Uri((string)entry.Elements(Atom + "link").First(l => (string)l.Attribute("rel") == "image").Attribute("href")),
                        Message = (string)entry.Element(Atom + "title")
                    });
                }

                while (_tweets.Count > _count)
                    _tweets.RemoveAt(0);
            };
            client.DownloadStringAsync(new Uri(SearchUrl + "?q=" + Uri.EscapeDataString(_topic) + "&rpp=" + _count));
        }
    }
}
