/*
 * Exposes a tweet stream and a wrapping cursor over loaded trivia items for data binding. The
 * constructor subscribes to the trivia service's load event and then starts loading. When loading
 * completes, the view model sets its loaded flag, moves to the first item and raises its own
 * TriviaLoaded event. The navigation methods do nothing while the item list is empty. Tweets are
 * read straight from the TwitterService instance on each get.
 */
using System;
using System.Collections.ObjectModel;
using DraraTro.ConferenceTrivia.Services;
using DraraTro.ConferenceTrivia.Model;

namespace DraraTro.ConferenceTrivia.ViewModels
{
    public class MainViewModel : Observable
    {
        public ObservableCollection<Tweet> Tweets
        {
            get
            {
                return _twitterService.Tweets;
            }
        }

        private QuestionAndAnswer _currentTriviaItem;
        public QuestionAndAnswer CurrentTriviaItem
        {
            get 
            {
                return _currentTriviaItem;
            }
            set 
            {
                _currentTriviaItem = value;
                // The setter does not compare values, so assigning the same item again still
                // raises the notification.
                NotifyPropertyChanged("CurrentTriviaItem");
            }
        }

        private TwitterService _twitterService = new TwitterService("silverlight", 7, TimeSpan.FromSeconds(30));
        private TriviaClientService _triviaService = new TriviaClientService();
        private bool _triviaLoaded = false;
        private int _currentIndex = 0;

        public event EventHandler TriviaLoaded;

        public MainViewModel()
        {
            // Subscribing before LoadTrivia means a completion raised during that call is still
            // handled.
            _triviaService.TriviaLoaded += new EventHandler(OnTriviaLoaded);
            _triviaService.LoadTrivia();
        }

        private void OnTriviaLoaded(object sender, EventArgs e)
        {
            _triviaLoaded = true;

            // On an empty list this leaves CurrentTriviaItem unchanged, which is null on first
            // load.
            MoveFirst();

            if (TriviaLoaded != null)
                TriviaLoaded(this, EventArgs.Empty);
        }

        public bool IsTriviaLoaded
        {
            get { return _triviaLoaded; }
        }

        public void MoveFirst()
        {
            if (_triviaService.TriviaItems.Count > 0)
            {
                _currentIndex = 0;
                CurrentTriviaItem = _triviaService.TriviaItems[_currentIndex];
            }
        }

        public void MoveNext()
        {
            if (_triviaService.TriviaItems.Count > 0)
            {
                _currentIndex++;

                // With 3 items at index 2, the increment gives 3, which exceeds 2 and wraps to 0.
                if (_currentIndex > _triviaService.TriviaItems.Count - 1)
                    _currentIndex = 0;

                CurrentTriviaItem = _triviaService.TriviaItems[_currentIndex];
            }
        }

        public void MovePrevious()
        {
            if (_triviaService.TriviaItems.Count > 0)
            {
                _currentIndex--;

                // With 3 items at index 0, the decrement gives -1, which wraps to the last index,
                // 2.
                if (_currentIndex < 0)
                    _currentIndex = _triviaService.TriviaItems.Count - 1;

                CurrentTriviaItem = _triviaService.TriviaItems[_currentIndex];
            }
        }
    }
}
