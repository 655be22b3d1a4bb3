using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace DraraTro.ConferenceTrivia.Services
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class GetTriviaCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public GetTriviaCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public ObservableCollection<QuestionAndAnswer> Result
        {
            get
            {
                base.RaiseExceptionIfNecessary();
                return ((ObservableCollection<QuestionAndAnswer>)(this.results[0]));
            }
        }
    }
}
