using System.Windows.Controls;
using DraraTro.ConferenceTrivia.ViewModels;

namespace DraraTro.ConferenceTrivia
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();

            // the trivia item starts flipping once the trivia is loaded, and asks for the next one after each answer
            var viewModel = (MainViewModel)DataContext;
            viewModel.TriviaLoaded += (s, e) => TheTriviaItem.StartQuestions();
            TheTriviaItem.NextQuestion += (s, e) => viewModel.MoveNext();
        }
    }
}
