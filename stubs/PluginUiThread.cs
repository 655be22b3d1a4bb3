// Stand-in for the Silverlight plug-in's UI thread, which does not run here: a Dispatcher loop whose
// SynchronizationContext posts to that Dispatcher, so that DispatcherTimer ticks and WebClient completions all run on
// the one thread, as in Silverlight (Mono's DispatcherSynchronizationContext is not implemented).
using System;
using System.Threading;
using System.Windows.Threading;

namespace DraraTro.ConferenceTrivia.Stubs
{
    public static class PluginUiThread
    {
        /// <summary>
        /// Makes the calling thread the UI thread: runs start on it, then its Dispatcher loop for good
        /// </summary>
        public static void Run(Action start)
        {
            SynchronizationContext.SetSynchronizationContext(new DispatcherContext(Dispatcher.CurrentDispatcher));
            start();
            Dispatcher.PushFrame(new DispatcherFrame());
        }

        private class DispatcherContext : SynchronizationContext
        {
            private readonly Dispatcher _dispatcher;

            public DispatcherContext(Dispatcher dispatcher) { _dispatcher = dispatcher; }

            public override void Post(SendOrPostCallback callback, object state)
            {
                _dispatcher.BeginInvoke(DispatcherPriority.Normal, callback, state);
            }
        }
    }
}
