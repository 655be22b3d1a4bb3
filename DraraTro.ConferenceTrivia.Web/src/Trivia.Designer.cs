using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DraraTro.ConferenceTrivia.Web
{
    #region Contexts
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public class TriviaEntities : ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Initializes a new TriviaEntities object using the connection string found in the 'TriviaEntities' section of the application configuration file.
        /// </summary>
        public TriviaEntities() : base("name=TriviaEntities", "TriviaEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new TriviaEntities object.
        /// </summary>
        public TriviaEntities(string connectionString) : base(connectionString, "TriviaEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new TriviaEntities object.
        /// </summary>
        public TriviaEntities(EntityConnection connection) : base(connection, "TriviaEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        #endregion

        #region ObjectSet Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<QuestionAndAnswer> QuestionAndAnswers
        {
            get
            {
                if ((_QuestionAndAnswers == null))
                {
                    _QuestionAndAnswers = base.CreateObjectSet<QuestionAndAnswer>("QuestionAndAnswers");
                }
                return _QuestionAndAnswers;
            }
        }
        private ObjectSet<QuestionAndAnswer> _QuestionAndAnswers;

        #endregion

        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the QuestionAndAnswers EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToQuestionAndAnswers(QuestionAndAnswer questionAndAnswer)
        {
            base.AddObject("QuestionAndAnswers", questionAndAnswer);
        }

        #endregion

    }

    #endregion

    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TriviaModel", Name="QuestionAndAnswer")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class QuestionAndAnswer : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new QuestionAndAnswer object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="question">Initial value of the Question property.</param>
        /// <param name="answer">Initial value of the Answer property.</param>
        public static QuestionAndAnswer CreateQuestionAndAnswer(global::System.Int32 id, global::System.String question, global::System.String answer)
        {
            QuestionAndAnswer questionAndAnswer = new QuestionAndAnswer();
            questionAndAnswer.Id = id;
            questionAndAnswer.Question = question;
            questionAndAnswer.Answer = answer;
            return questionAndAnswer;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private global::System.Int32 _Id;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Question
        {
            get
            {
                return _Question;
            }
            set
            {
                ReportPropertyChanging("Question");
                _Question = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Question");
            }
        }
        private global::System.String _Question;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Answer
        {
            get
            {
                return _Answer;
            }
            set
            {
                ReportPropertyChanging("Answer");
                _Answer = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Answer");
            }
        }
        private global::System.String _Answer;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String QuestionImageUrl
        {
            get
            {
                return _QuestionImageUrl;
            }
            set
            {
                ReportPropertyChanging("QuestionImageUrl");
                _QuestionImageUrl = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("QuestionImageUrl");
            }
        }
        private global::System.String _QuestionImageUrl;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AnswerImageUrl
        {
            get
            {
                return _AnswerImageUrl;
            }
            set
            {
                ReportPropertyChanging("AnswerImageUrl");
                _AnswerImageUrl = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AnswerImageUrl");
            }
        }
        private global::System.String _AnswerImageUrl;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Hint
        {
            get
            {
                return _Hint;
            }
            set
            {
                ReportPropertyChanging("Hint");
                _Hint = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Hint");
            }
        }
        private global::System.String _Hint;

        #endregion

    
    }

    #endregion

    
}
