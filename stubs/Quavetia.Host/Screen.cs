// Stand-in for the phone's screen: prints the page on top of the app's navigation stack as
// numbered lines and takes typed lines as taps, typed text and answers to alerts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Quavetia.Host
{
    public class Screen
    {
        readonly Application app;
        readonly Queue<AlertArguments> alerts = new Queue<AlertArguments>();
        List<View> shown = new List<View>();
        bool handlingLine;

        public Screen(Application app)
        {
            this.app = app;
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, alert) =>
            {
                alerts.Enqueue(alert);
                // An alert that comes on its own, not as the answer to a typed line, is shown now.
                if (!handlingLine && alerts.Count == 1)
                    PrintAlert();
            });
        }

        public void Run(TextReader input)
        {
            PlatformServices.RunOnUiThread(Print);

            string line;
            while ((line = input.ReadLine()) != null)
            {
                PlatformServices.RunOnUiThread(() =>
                {
                    handlingLine = true;
                    Handle(line.Trim());
                    handlingLine = false;
                    Print();
                });
            }
        }

        void Handle(string line)
        {
            if (alerts.Any())
            {
                var alert = alerts.Dequeue();
                // Any typed line answers a waiting alert, and it gives true only for "1" when the
                // alert has an Accept button; on a phone, a tap on one of the alert's buttons
                // answers it.
                alert.SetResult(alert.Accept != null && line == "1");
                return;
            }

            var parts = line.Split(new[] { ' ' }, 2);
            if (!int.TryParse(parts[0], out var number) || number < 1 || number > shown.Count)
            {
                Console.WriteLine("Type the number of a line, or a number and text for a field.");
                return;
            }

            var view = shown[number - 1];
            if (view is Entry entry)
                entry.Text = parts.Length > 1 ? parts[1] : "";
            else if (view is Button button)
                ((IButtonController)button).SendClicked();
            else if (view is CheckBox box)
                box.IsChecked = !box.IsChecked;
            else
                foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
                    tap.SendTapped(view);
        }

        void Print()
        {
            var page = app.MainPage.Navigation.NavigationStack.Last();
            shown = Visible(page).OfType<View>().Where(v => Describe(v) != null).ToList();
            Console.WriteLine();
            Console.WriteLine($"== {page.GetType().Name}");
            for (var i = 0; i < shown.Count; i++)
                Console.WriteLine($"{i + 1,3}. {Describe(shown[i])}");
            if (alerts.Any())
                PrintAlert();
            else
                Console.Write("> ");
        }

        void PrintAlert()
        {
            var alert = alerts.Peek();
            Console.WriteLine();
            Console.WriteLine($"!! {alert.Title}: {alert.Message}");
            Console.WriteLine(alert.Accept != null ? $"   1. {alert.Accept}   2. {alert.Cancel}" : $"   {alert.Cancel} (any line)");
            Console.Write("> ");
        }

        /// <summary>
        /// The element and all it holds that shows: views that are not visible or that sit in a
        /// grid row or column of size 0 (all those they span) are left out, with their children.
        /// </summary>
        static IEnumerable<Element> Visible(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                yield break;
            // A view whose spanned rows or columns all have size 0 is left out here, whatever
            // their unit, while Xamarin.Forms keeps such a view visible at zero size.
            if (element is View view && element.Parent is Grid grid && (Hidden(grid.RowDefinitions.Select(r => r.Height), Grid.GetRow(view), Grid.GetRowSpan(view)) || Hidden(grid.ColumnDefinitions.Select(c => c.Width), Grid.GetColumn(view), Grid.GetColumnSpan(view))))
                yield break;

            yield return element;
            foreach (var child in ((IElementController)element).LogicalChildren)
                foreach (var descendant in Visible(child))
                    yield return descendant;
        }

        static bool Hidden(IEnumerable<GridLength> sizes, int index, int span)
        {
            var spanned = sizes.Skip(index).Take(span).ToList();
            return spanned.Any() && spanned.All(size => size.Value == 0);
        }

        static string Describe(View view)
        {
            switch (view)
            {
                case Label label: return $"Label \"{label.Text}\"";
                case Button button: return $"Button \"{button.Text}\" {ColorName(button.BackgroundColor)}";
                case Entry entry: return $"Entry \"{entry.Text}\"";
                case CheckBox box: return $"CheckBox [{(box.IsChecked ? "x" : " ")}] {ColorName(box.Color)}";
                // Only a FileImageSource names its file here; other sources print as a bare Image.
                case Image image: return $"Image {(image.Source as FileImageSource)?.File}";
                case BoxView box: return $"BoxView {ColorName(box.Color.IsDefault ? box.BackgroundColor : box.Color)}";
                case ProgressBar bar: return $"ProgressBar {bar.Progress:P0}";
                default: return null;
            }
        }

        /// <summary>
        /// Names a colour by the Settings field that holds it, such as GoodAnswerColor.
        /// </summary>
        static string ColorName(Color color) =>
            typeof(Settings).GetFields().FirstOrDefault(f => f.FieldType == typeof(Color) && (Color)f.GetValue(null) == color)?.Name ?? color.ToHex();
    }
}
