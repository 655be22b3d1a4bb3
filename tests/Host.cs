using System;
using System.Threading;
using System.Windows;
using DraraTro.ConferenceTrivia.Services;
using DraraTro.ConferenceTrivia.Stubs;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DraraTro.ConferenceTrivia.Tests
{
    /// <summary>
    /// Does the Silverlight plug-in's part for the client's code, against the site and search that test.sh started
    /// </summary>
    public static class Host
    {
        public static readonly string TweetsFile = Environment.GetEnvironmentVariable("TWEETS_FILE");
        public static readonly string SearchUrl = Environment.GetEnvironmentVariable("SEARCH_URL");

        static Host()
        {
            Application.Current.Host.Source = new Uri(new Uri(Environment.GetEnvironmentVariable("SITE_URL")), "ClientBin/DraraTro.ConferenceTrivia.xap");
            TwitterService.SearchUrl = SearchUrl;
        }

        public static void Execute(string sql, params object[] values)
        {
            using (var connection = new SqliteConnection("Data Source=" + Environment.GetEnvironmentVariable("TRIVIA_DB")))
            using (var command = new SqliteCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        public static void WaitUntil(Func<bool> condition)
        {
            for (int i = 0; i < 300 && !condition(); i++)
                Thread.Sleep(100);
            Assert.True(condition());
        }

        /// <summary>
        /// Creates an object on a UI thread of its own, as the plug-in does, so that its DispatcherTimers tick
        /// </summary>
        public static T OnUiThread<T>(Func<T> create)
        {
            T created = default(T);
            var ready = new ManualResetEvent(false);
            new Thread(() => PluginUiThread.Run(() => { created = create(); ready.Set(); })) { IsBackground = true }.Start();
            ready.WaitOne();
            return created;
        }
    }
}
