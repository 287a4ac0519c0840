/*
 * Expects a typed text answer. Generate builds a 50-unit, three-row grid with an Entry spanning
 * all rows and a thin BoxView underline in the middle row. Check compares the typed text with
 * Text, ignoring case, and colours the underline green or red. Entry and Box are set only by
 * Generate, so Check throws if Generate has not run.
 */
using System;
using System.Xml.Serialization;
using Xamarin.Forms;

namespace Quavetia.Models
{
    [Serializable]
    [XmlRoot(ElementName = "Entry")]
    public class EntryInputModel : InputModel
    {
        private Entry Entry { get; set; }
        private BoxView Box { get; set; }

        [XmlElement(ElementName = "Text")]
        public string Text { get; set; }

        public EntryInputModel()
        {
        }

        public EntryInputModel(string text)
        {
            Text = text;
            Generate();
        }

        public override bool Check()
        {
            // Entry.Text is null until the user types, and that counts as wrong. Text must be
            // non-null here or ToLower throws, and ToLower follows the current culture.
            if (Entry.Text != null && Entry.Text.ToLower() == Text.ToLower())
            {
                Box.Color = Settings.GoodAnswerColor;
                return true;
            }

            Box.Color = Settings.BadAnswerColor;
            return false;
        }

        public override void Generate()
        {
            // The star rows split the height 20:3:1 out of 24 parts, which is about 41.7, 6.25 and
            // 2.1 units of the 50.
            Control = new Grid()
            {
                HeightRequest = 50,
                RowDefinitions =
                {
                    new RowDefinition() { Height = new GridLength(20, GridUnitType.Star) },
                    new RowDefinition() { Height = new GridLength(3, GridUnitType.Star) },
                    new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) }
                }
            };

            Box = new BoxView()
            {
                Color = Settings.BackColor,
                CornerRadius = 1,
                HeightRequest = 1
            };

            (Control as Grid).Children.Add(Box, 0, 1);

            Entry = new Entry()
            {
                WidthRequest = 13 * Text.Length,
                FontSize = 20,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = Settings.TextColor,
                Margin = new Thickness(0, 0, 0, 0)
            };

            (Control as Grid).Children.Add(Entry, 0, 0);
            Grid.SetRowSpan(Entry, 3);
        }
    }
}
