using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;

namespace DraraTro.ConferenceTrivia.Services
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class TriviaServiceClient : ClientBase<TriviaService>, TriviaService
    {
        private BeginOperationDelegate onBeginGetTriviaDelegate;
        private EndOperationDelegate onEndGetTriviaDelegate;
        private SendOrPostCallback onGetTriviaCompletedDelegate;
        private BeginOperationDelegate onBeginOpenDelegate;
        private EndOperationDelegate onEndOpenDelegate;
        private SendOrPostCallback onOpenCompletedDelegate;
        private BeginOperationDelegate onBeginCloseDelegate;
        private EndOperationDelegate onEndCloseDelegate;
        private SendOrPostCallback onCloseCompletedDelegate;

        public TriviaServiceClient()
        {
        }

        public TriviaServiceClient(string endpointConfigurationName)
            : base(endpointConfigurationName)
        {
        }

        public TriviaServiceClient(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public TriviaServiceClient(string endpointConfigurationName, EndpointAddress remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public TriviaServiceClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public System.Net.CookieContainer CookieContainer
        {
            get
            {
                IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<IHttpCookieContainerManager>();
                if (httpCookieContainerManager != null)
                {
                    return httpCookieContainerManager.CookieContainer;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<IHttpCookieContainerManager>();
                if (httpCookieContainerManager != null)
                {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else
                {
                    throw new InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpCookieContainerBindingElement.");
                }
            }
        }

        public event EventHandler<GetTriviaCompletedEventArgs> GetTriviaCompleted;

        public event EventHandler<AsyncCompletedEventArgs> OpenCompleted;

        public event EventHandler<AsyncCompletedEventArgs> CloseCompleted;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult TriviaService.BeginGetTrivia(AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetTrivia(callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ObservableCollection<QuestionAndAnswer> TriviaService.EndGetTrivia(IAsyncResult result)
        {
            return base.Channel.EndGetTrivia(result);
        }

        private IAsyncResult OnBeginGetTrivia(object[] inValues, AsyncCallback callback, object asyncState)
        {
            return ((TriviaService)(this)).BeginGetTrivia(callback, asyncState);
        }

        private object[] OnEndGetTrivia(IAsyncResult result)
        {
            ObservableCollection<QuestionAndAnswer> retVal = ((TriviaService)(this)).EndGetTrivia(result);
            return new object[] { retVal };
        }

        private void OnGetTriviaCompleted(object state)
        {
            if (this.GetTriviaCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                this.GetTriviaCompleted(this, new GetTriviaCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetTriviaAsync()
        {
            this.GetTriviaAsync(null);
        }

        public void GetTriviaAsync(object userState)
        {
            if (this.onBeginGetTriviaDelegate == null)
            {
                this.onBeginGetTriviaDelegate = new BeginOperationDelegate(this.OnBeginGetTrivia);
            }
            if (this.onEndGetTriviaDelegate == null)
            {
                this.onEndGetTriviaDelegate = new EndOperationDelegate(this.OnEndGetTrivia);
            }
            if (this.onGetTriviaCompletedDelegate == null)
            {
                this.onGetTriviaCompletedDelegate = new SendOrPostCallback(this.OnGetTriviaCompleted);
            }
            base.InvokeAsync(this.onBeginGetTriviaDelegate, null, this.onEndGetTriviaDelegate, this.onGetTriviaCompletedDelegate, userState);
        }

        private IAsyncResult OnBeginOpen(object[] inValues, AsyncCallback callback, object asyncState)
        {
            return ((ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }

        private object[] OnEndOpen(IAsyncResult result)
        {
            ((ICommunicationObject)(this)).EndOpen(result);
            return null;
        }

        private void OnOpenCompleted(object state)
        {
            if (this.OpenCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                this.OpenCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void OpenAsync()
        {
            this.OpenAsync(null);
        }

        public void OpenAsync(object userState)
        {
            if (this.onBeginOpenDelegate == null)
            {
                this.onBeginOpenDelegate = new BeginOperationDelegate(this.OnBeginOpen);
            }
            if (this.onEndOpenDelegate == null)
            {
                this.onEndOpenDelegate = new EndOperationDelegate(this.OnEndOpen);
            }
            if (this.onOpenCompletedDelegate == null)
            {
                this.onOpenCompletedDelegate = new SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }

        private IAsyncResult OnBeginClose(object[] inValues, AsyncCallback callback, object asyncState)
        {
            return ((ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }

        private object[] OnEndClose(IAsyncResult result)
        {
            ((ICommunicationObject)(this)).EndClose(result);
            return null;
        }

        private void OnCloseCompleted(object state)
        {
            if (this.CloseCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                this.CloseCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void CloseAsync()
        {
            this.CloseAsync(null);
        }

        public void CloseAsync(object userState)
        {
            if (this.onBeginCloseDelegate == null)
            {
                this.onBeginCloseDelegate = new BeginOperationDelegate(this.OnBeginClose);
            }
            if (this.onEndCloseDelegate == null)
            {
                this.onEndCloseDelegate = new EndOperationDelegate(this.OnEndClose);
            }
            if (this.onCloseCompletedDelegate == null)
            {
                this.onCloseCompletedDelegate = new SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }

        protected override TriviaService CreateChannel()
        {
            return new TriviaServiceClientChannel(this);
        }

        private class TriviaServiceClientChannel : ChannelBase<TriviaService>, TriviaService
        {
            public TriviaServiceClientChannel(ClientBase<TriviaService> client)
                : base(client)
            {
            }

            public IAsyncResult BeginGetTrivia(AsyncCallback callback, object asyncState)
            {
                object[] args = new object[0];
                IAsyncResult result = base.BeginInvoke("GetTrivia", args, callback, asyncState);
                return result;
            }

            public ObservableCollection<QuestionAndAnswer> EndGetTrivia(IAsyncResult result)
            {
                object[] args = new object[0];
                ObservableCollection<QuestionAndAnswer> retVal = (ObservableCollection<QuestionAndAnswer>)base.EndInvoke("GetTrivia", args, result);
                return retVal;
            }
        }
    }
}
