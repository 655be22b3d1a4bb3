using System;
using System.IO;
using System.Linq;
using System.Threading;
using DraraTro.ConferenceTrivia.Services;
using Xunit;

namespace DraraTro.ConferenceTrivia.Tests
{
    public class TweetTests
    {
        private static readonly TimeSpan Interval = TimeSpan.FromSeconds(1);

        private static string Tweet(int id, string text)
        {
            return id + "\tauthor" + id + "\thttp://127.0.0.1/" + id + ".png\t" + text + "\n";
        }

        private static TwitterService Start()
        {
            return Host.OnUiThread(() => new TwitterService("silverlight", 3, Interval));
        }

        private static string[] Ids(TwitterService service)
        {
            // copied first: the UI thread may be changing the collection
            return service.Tweets.ToArray().Select(t => t.Id).ToArray();
        }

        [Fact]
        public void KeepsTheTopicsNewestTweetsOldestFirstAndFollowsTheFeed()
        {
            File.WriteAllText(Host.TweetsFile,
                Tweet(1, "Silverlight 4 is out") + Tweet(2, "silverlight rocks") + Tweet(3, "nothing here") +
                Tweet(4, "more SILVERLIGHT") + Tweet(5, "about silverlight"));

            var service = Start();
            Host.WaitUntil(() => service.Tweets.Count == 3);
            // Tweets 1, 2, 4 and 5 match, but 3 does not. The feed gives 5, 4, 2 at rpp 3, which
            // the service adds reversed as 2, 4, 5.
            Assert.Equal(new[] { "2", "4", "5" }, Ids(service));
            var newest = service.Tweets.Last();
            Assert.Equal(new object[] { "author5", new Uri("http://127.0.0.1/5.png"), "about silverlight" },
                new object[] { newest.Author, newest.ImageUrl, newest.Message });

            File.AppendAllText(Host.TweetsFile, Tweet(6, "silverlight again"));
            Host.WaitUntil(() => Ids(service).Last() == "6");
            // The next search gives 6, 5, 4. Tweets 4 and 5 are skipped as present and 6 is added,
            // which makes four tweets, so the oldest, 2, is dropped.
            Assert.Equal(new[] { "4", "5", "6" }, Ids(service));
        }

        [Fact]
        public void FailedSearchLeavesTheTweets()
        {
            File.WriteAllText(Host.TweetsFile, Tweet(1, "silverlight"));
            var service = Start();
            Host.WaitUntil(() => service.Tweets.Count == 1);

            TwitterService.SearchUrl = "http://127.0.0.1:1/search.atom";
            try
            {
                // Three intervals span at least two searches to the dead port. Each one fails and
                // returns before touching Tweets.
                Thread.Sleep(Interval + Interval + Interval);
                Assert.Equal(new[] { "1" }, Ids(service));
            }
            finally
            {
                // The address is static and shared, so it must be restored for later tests.
                TwitterService.SearchUrl = Host.SearchUrl;
            }
        }
    }
}
