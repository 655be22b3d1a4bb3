/*
 * These tests check the trivia path from the SQLite table to MainViewModel. Each test rewrites the
 * QuestionAndAnswers table with Store, builds a view model and waits for TriviaLoaded, then checks
 * CurrentTriviaItem while stepping. All tests share one database, so each test's Store must come
 * before its Load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DraraTro.ConferenceTrivia.Services;
using DraraTro.ConferenceTrivia.ViewModels;
using Xunit;

namespace DraraTro.ConferenceTrivia.Tests
{
    public class TriviaTests
    {
        private static void Store(params object[][] rows)
        {
            Host.Execute("DELETE FROM QuestionAndAnswers");
            foreach (var row in rows)
                Host.Execute("INSERT INTO QuestionAndAnswers (Id, Question, Answer, QuestionImageUrl, AnswerImageUrl, Hint) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", row);
        }

        /// <summary>
        /// Creates the view model as MainPage does and waits for TriviaLoaded; returns the item current at that moment
        /// </summary>
        private static MainViewModel Load(out QuestionAndAnswer currentWhenLoaded)
        {
            QuestionAndAnswer current = null;
            bool loaded = false;
            var viewModel = new MainViewModel();
            // The handler records the item at the moment the event fires, so a later MoveNext
            // can't change what the caller gets back.
            viewModel.TriviaLoaded += (s, e) => { current = viewModel.CurrentTriviaItem; loaded = true; };
            // This polls at most 300 times with 100 ms between checks, about 30 seconds, and then
            // asserts, so a load that never finishes fails the test rather than hanging it.
            Host.WaitUntil(() => loaded);
            currentWhenLoaded = current;
            return viewModel;
        }

        [Fact]
        public void EveryStoredQuestionComesBackThroughTheSite()
        {
            // The second row leaves all three optional fields null, to check that they come back
            // null and not as empty strings.
            Store(new object[] { 1, "Which plug-in?", "Silverlight", "q1.png", "a1.png", "It starts with S" },
                  new object[] { 2, "Which year?", "2010", null, null, null });

            QuestionAndAnswer first;
            var viewModel = Load(out first);

            Assert.NotNull(first);
            Assert.Same(first, viewModel.CurrentTriviaItem);
            var items = new List<QuestionAndAnswer> { first };
            viewModel.MoveNext();
            items.Add(viewModel.CurrentTriviaItem);
            // The items are matched by Id, not by position, so no load order is assumed. Single
            // also fails if MoveNext returned the first item again.
            var one = items.Single(i => i.Id == 1);
            var two = items.Single(i => i.Id == 2);
            Assert.Equal(new[] { "Which plug-in?", "Silverlight", "q1.png", "a1.png", "It starts with S" },
                new[] { one.Question, one.Answer, one.QuestionImageUrl, one.AnswerImageUrl, one.Hint });
            Assert.Equal(new[] { "Which year?", "2010", null, null, null },
                new[] { two.Question, two.Answer, two.QuestionImageUrl, two.AnswerImageUrl, two.Hint });
        }

        [Fact]
        public void SteppingWrapsAtBothEnds()
        {
            // With three items, two MoveNext calls reach the third item. A third call must wrap to
            // the first, and MovePrevious from the first must wrap back to the third.
            Store(new object[] { 1, "Q1", "A1", null, null, null },
                  new object[] { 2, "Q2", "A2", null, null, null },
                  new object[] { 3, "Q3", "A3", null, null, null });

            QuestionAndAnswer first;
            var viewModel = Load(out first);
            viewModel.MoveNext();
            viewModel.MoveNext();
            var last = viewModel.CurrentTriviaItem;
            // This checks that the two steps really moved, so the wrap asserts below can't pass
            // with a view model that stays put.
            Assert.NotSame(first, last);

            viewModel.MoveNext();
            Assert.Same(first, viewModel.CurrentTriviaItem);
            viewModel.MovePrevious();
            Assert.Same(last, viewModel.CurrentTriviaItem);
        }

        [Fact]
        public void NoStoredQuestionsOrNoServiceLoadsWithNoCurrentItem()
        {
            Store();

            QuestionAndAnswer first;
            var viewModel = Load(out first);

            Assert.True(viewModel.IsTriviaLoaded);
            Assert.Null(viewModel.CurrentTriviaItem);

            // a failed call: nothing answers where the service should be. The refusal can come back before Load
            // listens, as Mono's WCF client completes on a pool thread, not the UI thread; IsTriviaLoaded is only set
            // once the service has raised TriviaLoaded.
            Store(new object[] { 1, "Q1", "A1", null, null, null });
            var site = Application.Current.Host.Source;
            Application.Current.Host.Source = new Uri("http://127.0.0.1:1/ClientBin/DraraTro.ConferenceTrivia.xap");
            try
            {
                viewModel = new MainViewModel();
                Host.WaitUntil(() => viewModel.IsTriviaLoaded);
            }
            finally
            {
                // Restoring in finally keeps a failed wait from leaving later tests pointed at the
                // dead port.
                Application.Current.Host.Source = site;
            }

            Assert.True(viewModel.IsTriviaLoaded);
            // One row was stored before this load, so the null here comes from the failed call and
            // not from an empty table.
            Assert.Null(viewModel.CurrentTriviaItem);
        }
    }
}
