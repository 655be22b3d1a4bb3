// Does the Silverlight plug-in's part for the client's code, and prints what MainPage would show.
// Usage: DraraTro.ConferenceTrivia.Example.exe [SITE_URL] [SEARCH_URL]
// (defaults: http://127.0.0.1:8080/ and http://127.0.0.1:8090/search.atom)
using System;
using System.Windows;
using System.Windows.Threading;
using DraraTro.ConferenceTrivia.Services;
using DraraTro.ConferenceTrivia.Stubs;
using DraraTro.ConferenceTrivia.ViewModels;

class Program
{
    static void Main(string[] args)
    {
        Application.Current.Host.Source = new Uri(new Uri(args.Length > 0 ? args[0] : "http://127.0.0.1:8080/"), "ClientBin/DraraTro.ConferenceTrivia.xap");
        TwitterService.SearchUrl = args.Length > 1 ? args[1] : "http://127.0.0.1:8090/search.atom";

        PluginUiThread.Run(() =>
        {
            var viewModel = new MainViewModel();
            viewModel.PropertyChanged += (s, e) => PrintTrivia(viewModel.CurrentTriviaItem);
            viewModel.TriviaLoaded += (s, e) => { if (viewModel.CurrentTriviaItem == null) Console.WriteLine("No trivia loaded."); };

            // the feed is printed once after each search that changed it
            bool printPending = false;
            viewModel.Tweets.CollectionChanged += (s, e) =>
            {
                if (printPending)
                    return;
                printPending = true;
                Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => { printPending = false; PrintTweets(viewModel); }));
            };

            // MainPage steps on each time TriviaItem has shown a question and its answer
            var timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(5) };
            timer.Tick += (s, e) => viewModel.MoveNext();
            timer.Start();
        });
    }

    static void PrintTrivia(QuestionAndAnswer item)
    {
        Console.WriteLine();
        Console.WriteLine("Question: " + item.Question + (item.QuestionImageUrl != null ? " [" + item.QuestionImageUrl + "]" : ""));
        if (item.Hint != null)
            Console.WriteLine("Hint:     " + item.Hint);
        Console.WriteLine("Answer:   " + item.Answer + (item.AnswerImageUrl != null ? " [" + item.AnswerImageUrl + "]" : ""));
    }

    static void PrintTweets(MainViewModel viewModel)
    {
        Console.WriteLine();
        Console.WriteLine("Tweets, oldest first (the last stands in the foreground):");
        foreach (var tweet in viewModel.Tweets)
            Console.WriteLine("  " + tweet.Author + ": " + tweet.Message + " [" + tweet.ImageUrl + "]");
    }
}
