// Stand-in for Silverlight's Application, which does not run here: only Application.Current.Host.Source, the address
// of the .xap that the plug-in loaded, which TriviaClientService resolves the service against. The host sets it.
namespace System.Windows
{
    public class Application
    {
        private static readonly Application _current = new Application();

        public static Application Current { get { return _current; } }

        public Interop.SilverlightHost Host { get; } = new Interop.SilverlightHost();
    }
}

namespace System.Windows.Interop
{
    public class SilverlightHost
    {
        public Uri Source { get; set; }
    }
}
