/*
 * A WCF service with one operation that loads every question-and-answer row through a fresh
 * TriviaEntities context and returns them as a list.
 */
namespace DraraTro.ConferenceTrivia.Web.Services
{
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Activation;
    using DraraTro.ConferenceTrivia.Web;

    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceContract(Namespace = "urn:services.conferencetrivia.draratro")]
    public class TriviaService
    {
        [OperationContract]
        public IList<QuestionAndAnswer> GetTrivia()
        {
            using (var context = new TriviaEntities())
            {
                // ToList runs the query before the using block disposes the context, so callers
                // get loaded entities instead of a deferred query on a closed context.
                return context.QuestionAndAnswers.ToList();
            }
        }
    }
}
