/*
 * Builds a single-choice question control: one grid row per answer string, each a colored box
 * under a tappable label, with the rows placed in random order. Tapping an answer selects it and
 * resets the others. Check grades the selection, treating the first string in Answers as the
 * correct one. After a correct check, further taps are ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using System.Xml.Serialization;

namespace Quavetia.Models
{
    [Serializable]
    [XmlRoot("Radio")]
    public class RadioInputModel : InputModel
    {
        /// <summary>
        /// Check sets this once the selection is graded correct. The tap handler then returns
        /// early, which freezes the choice.
        /// </summary>
        bool IsChecked;
        /// <summary>
        /// Serialized answer texts; index 0 is the correct answer and every other entry is a wrong
        /// one.
        /// </summary>
        [XmlElement("Answers")]
        public List<string> Answers { get; set; }
        /// <summary>
        /// Holds every answer's switch in Answers order. The tap handler uses it to clear the other
        /// selections, and Check uses it to find the chosen one.
        /// </summary>
        List<SwitchModel> ListOfAnswers = new List<SwitchModel>();

        private class SwitchModel
        {
            public Label Label { get; set; }
            public bool GoodAnswer { get; set; }
            public BoxView Box { get; set; }
            public bool IsChecked { get; set; }
        }
        /// <summary>
        /// Used when deserializing from XML. Generate must be called after Answers is filled,
        /// because Control is only built there.
        /// </summary>
        public RadioInputModel() { }
        public RadioInputModel(string[] answers)
        {
            Answers = answers.ToList();
            Generate();
        }

        public override void Generate()
        {
            var grid = new Grid
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Margin = new Thickness(5, 5, 5, 5)
            };

            Control = grid;

            var ListOfRandomAnswers = new List<SwitchModel>();

            for (var i = 0; i < Answers.Count; i++)
            {
                grid.RowDefinitions.Add(new RowDefinition()
                {
                    Height = new GridLength(1, GridUnitType.Auto)
                });

                var box = new BoxView
                {
                    BackgroundColor = Settings.ButtonsColor,
                    Margin = new Thickness(2, 2, 2, 2)
                };

                var label = new Label
                {
                    Margin = new Thickness(5, 5, 5, 5),
                    Text = Answers[i],
                    FontSize = 20,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    TextColor = Settings.TextColor,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontFamily = Settings.Font
                };

                var @switch = new SwitchModel
                {
                    Box = box,
                    Label = label,
                    GoodAnswer = i == 0
                };

                var gesture = new TapGestureRecognizer();

                gesture.Tapped += (s, e) =>
                {
                    if (IsChecked == true)
                        return;

                    // Clearing every switch first keeps at most one answer selected at a time.
                    foreach (var obj in ListOfAnswers)
                    {
                        obj.IsChecked = false;
                        obj.Box.Color = Settings.ButtonsColor;
                    }

                    @switch.IsChecked = true;
                    @switch.Box.Color = Settings.CheckedAnswer;
                };

                // The same recognizer goes on both views because the label sits over the box in
                // the same cell, so either view may receive the tap.
                label.GestureRecognizers.Add(gesture);
                box.GestureRecognizers.Add(gesture);

                ListOfRandomAnswers.Add(@switch);
                ListOfAnswers.Add(@switch);
            }

            var rndResult = new Random();

            // Shuffles by picking a random remaining switch for row i and removing it. With 3
            // answers, ran comes from 0..2, then 0..1, then is always 0.
            for (var i = 0; i < Answers.Count; i++)
            {
                int ran = rndResult.Next(0, Answers.Count - i);
                var obj = ListOfRandomAnswers[ran];

                grid.Children.Add(obj.Box, 0, i);
                grid.Children.Add(obj.Label, 0, i);
                ListOfRandomAnswers.Remove(obj);
            }
        }

        public override bool Check()
        {
            // With no selection, including when there are no answers at all, the check fails
            // without coloring anything.
            if (!ListOfAnswers.Any(w => w.IsChecked))
                return false;

            foreach (var obj in ListOfAnswers.Where(w => w.IsChecked))
            {
                // A wrong choice is painted in the bad-answer color and the check stops at once.
                if (!obj.GoodAnswer)
                {
                    obj.Box.Color = Settings.BadAnswerColor;
                    return false;
                }

                obj.Box.Color = Settings.GoodAnswerColor;
            }

            // Locks the control so later taps cannot change a correctly answered question.
            IsChecked = true;
            return true;
        }
    }
}
