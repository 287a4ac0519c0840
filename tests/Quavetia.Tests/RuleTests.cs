using System.Linq;
using Quavetia.Models;
using Xamarin.Forms;
using Xunit;

namespace Quavetia.Tests
{
    /// <summary>
    /// The rules that the jobs rest on.
    /// </summary>
    public class RuleTests : AppTest
    {
        [Fact]
        public void LoadingSkipsATopicSavedWithNoQuestions()
        {
            SaveBeforeStart("0-|1-2");
            Start();

            Assert.DoesNotContain(StaticContainer.Topics[0].Questions, q => q.IsComplete);
            Assert.True(StaticContainer.Topics[1].Questions.Single(q => q.Id == 2).IsComplete);
        }

        [Fact]
        public void ChoiceGroupWithNoPickIsWrong()
        {
            Start();
            var group = new RadioInputModel(new[] { "right", "wrong" });

            Assert.False(group.Check());
            Assert.All(((Grid)group.Control).Children.OfType<BoxView>(), b => Assert.True(b.Color.IsDefault));
        }

        [Fact]
        public void ChoiceGroupIgnoresTapsAfterARightCheck()
        {
            Start();
            var group = new RadioInputModel(new[] { "right", "wrong" });
            var grid = (Grid)group.Control;
            Tap(LabelWithText(grid, "right"));
            Assert.True(group.Check());

            Tap(LabelWithText(grid, "wrong"));
            Assert.Equal(Settings.GoodAnswerColor, BoxOf(grid, "right").Color);
            Assert.Equal(Settings.ButtonsColor, BoxOf(grid, "wrong").Color);
        }

        static BoxView BoxOf(Grid grid, string answer) =>
            grid.Children.OfType<BoxView>().Single(b => Grid.GetRow(b) == Grid.GetRow(LabelWithText(grid, answer)));
    }
}
