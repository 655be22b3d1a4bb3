using System;
using System.Collections.ObjectModel;
using System.Linq;
using DraraTro.ConferenceTrivia.Services;
using System.ServiceModel;
using System.Windows;
using System.ServiceModel.Channels;

namespace DraraTro.ConferenceTrivia.Services
{
    public class TriviaClientService
    {
        // service fields
        private ObservableCollection<QuestionAndAnswer> _triviaItems = new ObservableCollection<QuestionAndAnswer>();
        
        /// <summary>
        /// Observable collection of QuestionAndAnswer returned by the service
        /// </summary>
        public ObservableCollection<QuestionAndAnswer> TriviaItems { get { return _triviaItems; } }
        
        /// <summary>
        /// Event that occurs when the trivia items have been loaded from the service
        /// </summary>
        public event EventHandler TriviaLoaded;

        /// <summary>
        /// Load the trivia items from the service
        /// </summary>
        public void LoadTrivia()
        {
            // init client and hookup completed event
            var client = new TriviaServiceClient("CustomBinding_TriviaService", GetProxyEndpointAddress());
            // A failed call adds nothing, as an empty result does, and TriviaLoaded still fires.
            client.GetTriviaCompleted += (s, e) =>
            {
                // the call is done: close the channel (a faulted one is aborted)
                client.CloseAsync();

                // Make sure the items are in a random order
                var rand = new Random();
                // Ordering by a fresh random key per item shuffles the list; an empty result
                // simply adds nothing.
                var randomized = from item in (e.Error == null ? e.Result : Enumerable.Empty<QuestionAndAnswer>())
                                 orderby rand.Next()
                                 select item;

                // Add the questions to the observable collection
                foreach (var item in randomized)
                {
                    // Items are appended, so calling LoadTrivia again adds to the existing
                    // collection rather than replacing it.
                    _triviaItems.Add(item);
                }

                // Fire trivia loaded event
                if (TriviaLoaded != null)
                    TriviaLoaded(this, EventArgs.Empty);
            };
                     
            // make async call to service
            client.GetTriviaAsync();
        }

        private string GetProxyEndpointAddress()
        {
            // locate the service
            Uri url = new Uri(Application.Current.Host.Source, "../Services/TriviaService.svc");
            // The address is resolved relative to the hosting package location, one folder up, so
            // the service must sit beside the site that serves the application.
            return url.ToString();
        }
    }
}
