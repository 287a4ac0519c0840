using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Quavetia.Host;
using Quavetia.Models;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Quavetia.Tests
{
    /// <summary>
    /// Starts the app as the host does, over a fresh property store file, and plays the user.
    /// </summary>
    public abstract class AppTest : IDisposable
    {
        protected readonly string PropertiesFile = Path.Combine(Path.GetTempPath(), $"quavetia-{Guid.NewGuid()}.xml");
        protected readonly BlockingCollection<AlertArguments> Alerts = new BlockingCollection<AlertArguments>();
        protected App App;

        protected AppTest()
        {
            StaticContainer.IsAppRated = false;
            foreach (var question in StaticContainer.Topics.SelectMany(t => t.Questions))
                question.IsComplete = false;
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, alert) => Alerts.Add(alert));
        }

        public void Dispose()
        {
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            File.Delete(PropertiesFile);
        }

        protected App Start() => App = Phone.Start(PropertiesFile);

        /// <summary>
        /// Saves progress as the app would have saved it at an earlier start.
        /// </summary>
        protected void SaveBeforeStart(string savedData) =>
            new PropertyStore(PropertiesFile).SerializePropertiesAsync(new Dictionary<string, object> { { "savedData", savedData } }).Wait();

        protected Page Current => App.MainPage.Navigation.NavigationStack.Last();

        protected AlertArguments NextAlert()
        {
            Assert.True(Alerts.TryTake(out var alert, TimeSpan.FromSeconds(15)), "no alert came");
            return alert;
        }

        /// <summary>
        /// Answers an alert on the stand-in UI thread, as a user does once the app has shown it.
        /// </summary>
        protected static void AnswerAlert(AlertArguments alert, bool accept) => PlatformServices.RunOnUiThread(() => alert.SetResult(accept));

        protected static IEnumerable<T> Views<T>(Element root) => Descendants(root).OfType<T>();

        static IEnumerable<Element> Descendants(Element root) =>
            ((IElementController)root).LogicalChildren.SelectMany(child => new[] { child }.Concat(Descendants(child)));

        protected static Label LabelWithText(Element root, string text) => Views<Label>(root).Single(l => l.Text == text);

        protected static void Tap(View view) => view.GestureRecognizers.OfType<TapGestureRecognizer>().First().SendTapped(view);

        protected static void Click(Page page, string name) => ((IButtonController)page.FindByName<Button>(name)).SendClicked();

        /// <summary>
        /// The question that the page shows, found among the app's topics by its text.
        /// </summary>
        protected QuestionModel Shown(out TopicModel topic)
        {
            var text = Current.FindByName<Label>("QuestionLabel").Text;
            topic = StaticContainer.Topics.Single(t => t.Questions.Any(q => q.Question == text));
            return topic.Questions.Single(q => q.Question == text);
        }

        /// <summary>
        /// Answers the shown choice question: the right answer is the first in its Context.
        /// </summary>
        protected void Answer(bool right)
        {
            var answers = Shown(out _).Context.Replace("<e>RADIO:", "").Replace("</e>", "").Split('|');
            Tap(LabelWithText(Current, right ? answers[0] : answers[1]));
            Click(Current, "CheckButton");
        }
    }
}
