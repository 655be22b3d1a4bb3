using System;
using System.ServiceModel;
using System.Collections.ObjectModel;

namespace DraraTro.ConferenceTrivia.Services
{
    [ServiceContract(Namespace = "urn:services.conferencetrivia.draratro", ConfigurationName = "Services.TriviaService")]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface TriviaService
    {
        [OperationContract(AsyncPattern=true, Action = "urn:services.conferencetrivia.draratro/TriviaService/GetTrivia", ReplyAction = "urn:services.conferencetrivia.draratro/TriviaService/GetTriviaResponse")]
        IAsyncResult BeginGetTrivia(AsyncCallback callback, object asyncState);

        ObservableCollection<QuestionAndAnswer> EndGetTrivia(IAsyncResult result);
    }
}
