using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Quavetia.Host;
using Quavetia.Models;
using Quavetia.SmallActions;
using Xamarin.Forms;
using Xunit;

namespace Quavetia.Tests
{
    /// <summary>
    /// One test for each job of the app.
    /// </summary>
    public class JobTests : AppTest
    {
        [Fact]
        public void StartShowsMainPageAndRestoresSavedProgress()
        {
            // In the saved text, as the assertion below reads it, topics are split by a bar and
            // each gives its ID, a dash and the IDs of its done questions: here topic 0 with
            // questions 1 and 2, and topic 1 with none.
            SaveBeforeStart("0-1,2|1-");
            Start();

            var navigation = Assert.IsType<NavigationPage>(App.MainPage);
            var main = Assert.IsType<MainPage>(navigation.CurrentPage);
            LabelWithText(main, "Training Quiz Mode");
            LabelWithText(main, "Make No Mistake Quiz Mode");
            // Only questions 1 and 2 are done, because the base constructor cleared every flag
            // before Start loaded the file.
            Assert.Equal(new[] { 1, 2 }, StaticContainer.Topics[0].Questions.Where(q => q.IsComplete).Select(q => q.Id));
        }

        [Fact]
        public void TrainingQuizChecksAnswersAndGoesOn()
        {
            Start();
            Tap(LabelWithText(Current, "Training Quiz Mode"));

            var page = Assert.IsType<QuestionPage>(Current);
            var question = Shown(out var topic);
            Assert.Equal(topic.TopicName, page.FindByName<Label>("TitleLabel").Text);
            var check = page.FindByName<Button>("CheckButton");

            // A wrong answer leaves the button at Check and the question not done, so in training
            // mode the same question can be answered again.
            Answer(right: false);
            Assert.Equal("Check", check.Text);
            Assert.False(question.IsComplete);

            Answer(right: true);
            Assert.Equal("Next", check.Text);
            Assert.Equal(Settings.GoodAnswerColor, check.BackgroundColor);
            Assert.True(question.IsComplete);
            // A right answer is saved at once: savedData holds the topic ID, a dash and the
            // question ID, in the format of the start test.
            Assert.Contains($"{topic.ID}-{question.Id}", (string)App.Properties["savedData"]);

            // The same button, now reading Next, brings another question and turns back to Check.
            Click(page, "CheckButton");
            Assert.NotSame(question, Shown(out _));
            Assert.Equal("Check", check.Text);
        }

        [Fact]
        public void MakeNoMistakeQuizEndsAtTheFirstWrongAnswer()
        {
            Start();
            Tap(LabelWithText(Current, "Make No Mistake Quiz Mode"));
            // One right answer, then Next, then a wrong one: the alert counts the single right
            // answer as 1 point, and the app is back at the main page.
            Answer(right: true);
            Click(Current, "CheckButton");
            Answer(right: false);

            // NextAlert waits up to 15 seconds for an alert sent through MessagingCenter.
            var alert = NextAlert();
            Assert.Equal("Well done!", alert.Title);
            Assert.Equal("You reached 1 points!", alert.Message);
            Assert.IsType<MainPage>(Current);
        }

        [Fact]
        public void BackArrowReturnsToMainPage()
        {
            Start();
            Tap(LabelWithText(Current, "Training Quiz Mode"));
            Tap(Current.FindByName<Image>("backImage"));

            Assert.IsType<MainPage>(Current);
        }

        [Fact]
        public void QuestionMarkupBuildsFieldsCheckBoxesAndLabels()
        {
            Start();
            // One newline in the markup gives two rows, and the tagged parts become an entry, a
            // check box and a label coloured Red, while the plain text between them becomes its
            // own label.
            var question = new QuestionModel { Id = 1, Question = "Capital?", Context = "<e>ENTRY:Paris</e> is big <e>CHECK:true</e>\n<e>LABEL:Red|in France</e>" };
            // The page is built here and never pushed, so it is checked only through its named
            // views.
            var page = new QuestionPage(question, new TopicModel { TopicName = "Test", Questions = new List<QuestionModel> { question } }, TypeOfGameEnum.Training);
            var rows = page.FindByName<StackLayout>("stack").Children.Cast<StackLayout>().ToList();

            Assert.Equal(2, rows.Count);
            Assert.Equal(Color.Red, LabelWithText(rows[1], "in France").TextColor);
            LabelWithText(rows[0], " is big ");
            var entry = Views<Entry>(rows[0]).Single();
            var box = Views<CheckBox>(rows[0]).Single();
            box.IsChecked = true;

            // With the box ticked but the field empty, the check fails and the button stays at
            // Check; the field then passes with PARIS against Paris, so case does not matter.
            Click(page, "CheckButton");
            Assert.Equal("Check", page.FindByName<Button>("CheckButton").Text);

            entry.Text = "PARIS";
            Click(page, "CheckButton");
            Assert.Equal("Next", page.FindByName<Button>("CheckButton").Text);
        }

        [Fact]
        public void HelpListsTheFieldsAnswersOnlyForQuestionsWithFields()
        {
            Start();
            var question = new QuestionModel { Id = 1, Question = "Q", Context = "<e>ENTRY:one</e> and <e>ENTRY:two</e>" };
            var page = new QuestionPage(question, new TopicModel { TopicName = "Test", Questions = new List<QuestionModel> { question } }, TypeOfGameEnum.Training);
            var help = page.FindByName<FlexLayout>("hiddenHelp");
            // A question with fields gives the help column a width other than 0.
            Assert.NotEqual(0, page.FindByName<ColumnDefinition>("HiddenColumn").Width.Value);

            // The first click fills hiddenHelp with one label per field answer, and the second
            // empties it; the order is not asserted, hence OrderBy.
            Click(page, "HelpButton");
            Assert.Equal(new[] { "one", "two" }, Views<Label>(help).Select(l => l.Text).OrderBy(t => t));

            Click(page, "HelpButton");
            Assert.Empty(help.Children);

            // Current is still the main page, because the page above was never pushed; a choice
            // question from the app's own topics gets a help column of width 0.
            Tap(LabelWithText(Current, "Training Quiz Mode"));
            Assert.Equal(0, Current.FindByName<ColumnDefinition>("HiddenColumn").Width.Value);
        }

        [Fact]
        public void SavedProgressOutlivesARestart()
        {
            Start();
            Tap(LabelWithText(Current, "Training Quiz Mode"));
            Answer(right: true);
            var question = Shown(out var topic);

            // The flag is cleared by hand, so that only the load at the second Start can set it
            // again from the saved file.
            question.IsComplete = false;
            Start();
            Assert.True(question.IsComplete);
            var page = new QuestionPage(question, topic, TypeOfGameEnum.Training);
            // The bar shows done questions over all questions in the topic: one done out of N
            // gives 1/N.
            Assert.Equal(1.0 / topic.Questions.Count, page.FindByName<ProgressBar>("progressBar").Progress);
        }

        [Fact]
        public async Task RatePromptAsksAgainUntilRated()
        {
            var printed = new StringWriter();
            var console = Console.Out;
            Console.SetOut(printed);
            try
            {
                // With four questions of topic 0 saved as done, the start brings the rate alert.
                SaveBeforeStart("0-1,2,3,4");
                Start();
                var alert = NextAlert();
                Assert.Equal("Rate this app", alert.Title);
                // Declining leaves the app unrated, so the next Start asks again.
                AnswerAlert(alert, false);
                Assert.False(StaticContainer.IsAppRated);

                Start();
                // Accepting opens the store address and saves IsRated as true, which is read back
                // here through a fresh store over the same file.
                AnswerAlert(NextAlert(), true);
                Assert.Contains(Settings.UrlToGooglePlay, printed.ToString());
                Assert.Equal(true, (await new PropertyStore(PropertiesFile).DeserializePropertiesAsync())["IsRated"]);
            }
            finally
            {
                Console.SetOut(console);
            }
        }

        [Fact]
        public void UsageEventsReachTheTracker()
        {
            var printed = new StringWriter();
            var console = Console.Error;
            Console.SetError(printed);
            try
            {
                Start();
                Tap(LabelWithText(Current, "Training Quiz Mode"));
                Answer(right: true);
            }
            finally
            {
                Console.SetError(console);
            }

            // Three events in order: the main page at start, the training mode, and the right
            // answer with its counts as name=value pairs.
            Assert.Equal(new[] { "event: MainPage", "event: Training", "event: Training AllAnswers=1 ThisTourAnswers=1" },
                printed.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
        }
    }
}
