/*
 * Builds the main menu: it sets up the shared event tracker, loads data, builds the XAML view and
 * hides the navigation bar. It then shows the rating prompt, logs a page event, and wires two tap
 * handlers. Each handler picks a random topic that has questions, then a random question in it,
 * and opens it in Training or MakeNoMistake mode.
 */
using System;
using System.Linq;
using Quavetia.Models;
using Quavetia.SmallActions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quavetia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPage : ContentPage
    {
        public MainPage()
        {
            // Assigned before the SendEvent call below, which uses it.
            Settings.eventTracker = DependencyService.Get<IEventTracker>();
            DataManager.LoadData();
            // Creates the named XAML elements used below.
            InitializeComponent();            
            
            NavigationPage.SetHasNavigationBar(this, false);
            RateApp.RateMyApp(this);

            Settings.eventTracker.SendEvent("MainPage");
            // One Random serves both handlers; keys fall in 0..99, so ties keep source order.
            var rand = new Random();
            var tapGestureRecognizerTrainingMode = new TapGestureRecognizer();
            tapGestureRecognizerTrainingMode.Tapped +=  (s,e) => {
                // Shuffles by sorting on a fresh random key per element; FirstOrDefault yields
                // null when no topic holds a question, and the next line then dereferences it.
                var randomtopic = StaticContainer.Topics.Where(t=>t.Questions.Any()).OrderBy(o=>rand.Next(0,100)).FirstOrDefault();
                // The topic was filtered to have questions, so this is not null when a topic
                // exists.
                var question = randomtopic.Questions.OrderBy(o=>rand.Next(0,100)).FirstOrDefault();
                Navigation.PushAsync(new QuestionPage(question,randomtopic,TypeOfGameEnum.Training));
            };           
            // The box and label share one recognizer, so tapping either starts training.
            trainingBox.GestureRecognizers.Add(tapGestureRecognizerTrainingMode);
            trainingLabel.GestureRecognizers.Add(tapGestureRecognizerTrainingMode);

            var tapGestureRecognizerMakeNoMistakeMode = new TapGestureRecognizer();
            tapGestureRecognizerMakeNoMistakeMode.Tapped +=  (s,e) => {
                var randomtopic = StaticContainer.Topics.Where(t=>t.Questions.Any()).OrderBy(o=>rand.Next(0,100)).FirstOrDefault();
                var question = randomtopic.Questions.OrderBy(o=>rand.Next(0,100)).FirstOrDefault();
                Navigation.PushAsync(new QuestionPage(question,randomtopic,TypeOfGameEnum.MakeNoMistake));
            };           
            noMistakeBox.GestureRecognizers.Add(tapGestureRecognizerMakeNoMistakeMode);
            noMistakeLabel.GestureRecognizers.Add(tapGestureRecognizerMakeNoMistakeMode);        
        }
    }
}
