/*
 * Builds a question screen from markup in the question's Context text and checks the player's
 * answers. Each newline-separated line becomes a horizontal row, split on <e> and </e> tags into
 * entry fields, checkboxes, radio groups, coloured labels or plain text. Every input piece goes
 * into ValuesToCheck. The check button calls Check on each of them, and when all pass it marks the
 * question complete and saves. It then relabels itself "Next", so the next tap draws another
 * question and runs Generate again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavetia.Models;
using Quavetia.SmallActions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quavetia {
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class QuestionPage : ContentPage {
		QuestionModel Question;
		TopicModel Topic;
		TypeOfGameEnum Mode;
		/// <summary>
		/// Counts correct answers since the page opened; Generate does not reset it.
		/// </summary>
		int QuestionNumber;
		/// <summary>
		/// Rebuilt by every Generate call, so it only holds inputs of the current question.
		/// </summary>
		public List<InputModel> ValuesToCheck;
		public QuestionPage (QuestionModel question, TopicModel topic, TypeOfGameEnum mode) {
			InitializeComponent ();
			Mode = mode;
			NavigationPage.SetHasNavigationBar (this, false);
			Generate (question, topic);
            TapGestureRecognizer back_tap = new TapGestureRecognizer();
            back_tap.Tapped += (s, e) => Navigation.PopAsync();
            backImage.GestureRecognizers.Add(back_tap);
            Settings.eventTracker.SendEvent(Mode.ToString());
		}

		public void Generate (QuestionModel question, TopicModel topic) {
			// Clears hint chips left from the previous question before the new layout is built.
			HideHelp ();
			Question = question;
			Topic = topic;
			CheckButton.Text = "Check";
			CheckButton.BackgroundColor = Settings.ButtonsColor;
			QuestionLabel.Text = Question.Question;
			TitleLabel.Text = Topic.TopicName;

			// Fraction of the topic already solved, for example 3 complete of 12 gives 0.25.
			progressBar.Progress = Convert.ToDouble (Topic.Questions.Where (w => w.IsComplete).Count ()) / Convert.ToDouble (Topic.Questions.Count);
			ValuesToCheck = new List<InputModel> ();

			// Removes the previous question's rows so a regenerated page does not stack layouts.
			while (stack.Children.Any ()) {
				stack.Children.RemoveAt (0);
			}

			// Blank lines are dropped, so they produce no empty rows.
			string[] lines = question.Context.Split (new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
			foreach (string line in lines) {
				StackLayout lineStack = new StackLayout () { Orientation = StackOrientation.Horizontal };
				stack.Children.Add (lineStack);
				// For example "2 + <e>ENTRY:3</e> = 5" yields "2 + ", "ENTRY:3" and " = 5"; the
				// checks below use Contains, so a prefix anywhere in a piece selects its kind.
				string[] entries = line.Split (new string[] { "<e>", "</e>" }, StringSplitOptions.RemoveEmptyEntries);
				foreach (string singlemark in entries) {
					if (singlemark.Contains ("ENTRY:")) {
						var entry = new EntryInputModel (singlemark.Replace ("ENTRY:", ""));
						lineStack.Children.Add (entry.Control);
						ValuesToCheck.Add (entry);
					}
					else if (singlemark.Contains ("CHECK:")) {
						// The checkbox expects true only when the remaining text equals "true" in
						// any letter case.
						var entry = new CheckBoxInputModel (singlemark.Replace ("CHECK:", "").ToLower () == "true");
						lineStack.Children.Add (entry.Control);
						ValuesToCheck.Add (entry);
					}
					else if (singlemark.Contains ("RADIO:")) {
						var entry = new RadioInputModel (singlemark.Replace ("RADIO:", "").Split ('|'));
						// Radio groups go into the outer stack, below the current row, not inside
						// it.
						stack.Children.Add (entry.Control);
						ValuesToCheck.Add (entry);
					}
					else if (singlemark.Contains ("LABEL:")) {
						ColorTypeConverter converter = new ColorTypeConverter ();

						// Label markup is "color|text"; the first part is parsed as a colour, the
						// second is shown.
						string[] markups = singlemark.Replace ("LABEL:", "").Split ('|');
						Color color = (Color)converter.ConvertFromInvariantString (markups[0]);
						var label = new Label () { Text = markups[1], FontSize = 20, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center, TextColor = color, LineBreakMode = LineBreakMode.NoWrap, FontFamily = Settings.Font};
						lineStack.Children.Add (label);
					}
					else {
						var label = new Label () { Text = singlemark, FontSize = 20, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center, TextColor = Settings.TextColor, LineBreakMode = LineBreakMode.NoWrap, FontFamily = Settings.Font };
						lineStack.Children.Add (label);
					}
				}

			}
			// The help column is only shown when typed entries exist; otherwise the help row and
			// column collapse.
			if (ValuesToCheck.Where (a => a is EntryInputModel).Any ()) {
				HiddenColumn.Width = new GridLength (1, GridUnitType.Star);
			}
			else {
				HiddenColumn.Width = new GridLength (0, GridUnitType.Star);
				HiddenRow.Height = new GridLength (0, GridUnitType.Star);
				HelpButton.Text = "HELP";
			}
		}

		void checkClicked (object sender, EventArgs e) {
			// The button caption doubles as the page state between checking and moving on.
			if (CheckButton.Text == "Next") {
				var rand = new Random ();
				// Only topics holding a question with another Id are eligible, shuffled by random
				// keys.
				var topic = StaticContainer.Topics.Where (t => t.Questions.Any (f => f.Id != Question.Id)).OrderBy (o => rand.Next (0, 100)).FirstOrDefault ();
				// Incomplete questions sort first (false before true), shuffled within each group;
				// the current question is excluded by Id, so only topics holding another are drawn.
				var question = topic.Questions.OrderBy (o => o.IsComplete).ThenBy (o => rand.Next (0, 100)).Where(f=>f.Id!=Question.Id).FirstOrDefault ();
				Generate (question, topic);
			}
			else if (ValuesToCheck.Select (a => a.Check ()).ToList ().All (a => a == true)) {
				CheckButton.BackgroundColor = Settings.GoodAnswerColor;
				Question.IsComplete = true;
				DataManager.Save();
				CheckButton.Text = "Next";
				QuestionNumber++;
                Dictionary<string, string> dic = new Dictionary<string, string>{
                    {"AllAnswers", StaticContainer.Topics.Sum(s=>s.Questions.Where(w=>w.IsComplete).Count()).ToString()},
                    {"ThisTourAnswers", QuestionNumber.ToString()}
                };
                Settings.eventTracker.SendEvent(Mode.ToString(), dic);
			}
			else {
				// In MakeNoMistake a wrong answer ends the round and shows the score; in other
				// modes the button stays on "Check".
				if (Mode == TypeOfGameEnum.MakeNoMistake) {
					DisplayAlert ("Well done!", $"You reached {QuestionNumber} points!", "OK");
					Navigation.PopAsync ();
				}

			}
		}

		void HelpButton_Clicked (object sender, EventArgs e) {
			if (HelpButton.Text == "HELP") {
				HelpButton.Text = "HIDE";
				HiddenRow.Height = new GridLength (20, GridUnitType.Star);
				var rand = new Random ();
				// Shuffled so the hint order does not reveal which blank each text belongs to.
				foreach (var val in ValuesToCheck.Where (a => a is EntryInputModel).Select (s => s as EntryInputModel)
					.OrderBy (o => rand.Next (0, 50))) {
					var grid = new Grid ();
					grid.Children.Add (new BoxView () { CornerRadius = 20, Margin = new Thickness (1, 7, 1, 7), Color = Settings.GoodAnswerColor });
					grid.Children.Add (new Label () { Margin = new Thickness (5, 0, 5, 0), Text = val.Text, TextColor = Settings.TextColor, HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center, FontSize = 20});
					hiddenHelp.Children.Add (grid);
					hiddenHelp.BackgroundColor = Settings.ButtonsColor;
				}
			}
			else {
				HideHelp ();
			}
		}

		/// <summary>
		/// Collapses the help row and removes every hint chip.
		/// </summary>
		void HideHelp () {
			HelpButton.Text = "HELP";
			HiddenRow.Height = new GridLength (0, GridUnitType.Star);
			while (hiddenHelp.Children.Any ()) {
				hiddenHelp.Children.RemoveAt (0);
			}
		}
	}
}
