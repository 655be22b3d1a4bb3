using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace DraraTro.ConferenceTrivia.Controls
{
	/// <summary>
	/// Control to animate display of the QuestionAndAnswer objects from the Trivia Service.  Will flip between the
    /// question and the answer
	/// </summary>
	public partial class TriviaItem : UserControl
	{
        /// <summary>
        /// Default Constructor
        /// </summary>
		public TriviaItem()
		{
			this.InitializeComponent();
		}

        /// <summary>
        /// Event that occurs to notify the parent control to provide a new QuestionAndAnswer object
        /// </summary>
        public event EventHandler NextQuestion;

        /// <summary>
        /// This method is used to start the control to continually flip between questions and answers
        /// </summary>
        public void StartQuestions()
        {
            // get the storyboard and handle the complete event
            Storyboard sb = this.Resources["DisplayQuestionAndAnswer"] as Storyboard;
            // If the resource is missing or is not a Storyboard, nothing starts and NextQuestion
            // is never raised.
            if (sb != null)
            {
                // On each completion the parent is asked for the next item before the storyboard
                // restarts, so the display loops indefinitely.
                sb.Completed += (s, e) =>
                {
                    if (NextQuestion != null)
                        NextQuestion(this, EventArgs.Empty);

                    sb.Begin();
                };
                sb.Begin();
            }
        }
    }
}
