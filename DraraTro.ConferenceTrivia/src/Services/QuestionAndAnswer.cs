using System.Runtime.Serialization;

namespace DraraTro.ConferenceTrivia.Services
{
    [DataContract(Name = "QuestionAndAnswer", Namespace = "http://schemas.datacontract.org/2004/07/DraraTro.ConferenceTrivia.Web", IsReference = true)]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public class QuestionAndAnswer
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Question { get; set; }

        [DataMember]
        public string Answer { get; set; }

        [DataMember]
        public string QuestionImageUrl { get; set; }

        [DataMember]
        public string AnswerImageUrl { get; set; }

        [DataMember]
        public string Hint { get; set; }
    }
}
