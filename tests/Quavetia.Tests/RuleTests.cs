/*
 * Checks the rules the jobs rest on: how saved progress is loaded, which topics questions are
 * drawn from, and how a RadioInputModel group checks a pick and colours its boxes. The test that
 * replaces StaticContainer.Topics puts the app's list back in finally, since the list is static
 * and the other tests rely on it.
 */
using System.Collections.Generic;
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
            // Topic 0 is saved with nothing after its dash; loading must mark none of it done and
            // still go on to topic 1, where question 2 is done.
            SaveBeforeStart("0-|1-2");
            Start();

            Assert.DoesNotContain(StaticContainer.Topics[0].Questions, q => q.IsComplete);
            Assert.True(StaticContainer.Topics[1].Questions.Single(q => q.Id == 2).IsComplete);
        }

        [Fact]
        public void QuestionsAreDrawnOnlyFromTopicsThatHoldAnother()
        {
            var topics = StaticContainer.Topics;
            // One topic with no questions and two with one question each, so after answering the
            // only question of one topic, Next must bring the other topic's question.
            StaticContainer.Topics = new List<TopicModel>
            {
                new TopicModel { ID = 0, TopicName = "Empty", Questions = new List<QuestionModel>() },
                new TopicModel { ID = 1, TopicName = "One", Questions = new List<QuestionModel> { new QuestionModel { Id = 1, Question = "A?", Context = "<e>RADIO:a|b</e>" } } },
                new TopicModel { ID = 2, TopicName = "Two", Questions = new List<QuestionModel> { new QuestionModel { Id = 2, Question = "B?", Context = "<e>RADIO:c|d</e>" } } },
            };
            try
            {
                Start();
                // Twenty rounds, each starting from the main page, repeat the draw, so that a draw
                // of the empty topic or of the same question would show.
                for (var i = 0; i < 20; i++)
                {
                    Tap(LabelWithText(Current, "Training Quiz Mode"));
                    var first = Shown(out _);
                    Answer(right: true);
                    Click(Current, "CheckButton");
                    Assert.NotSame(first, Shown(out _));
                    Tap(Current.FindByName<Image>("backImage"));
                }
            }
            finally
            {
                StaticContainer.Topics = topics;
            }
        }

        [Fact]
        public void ChoiceGroupWithNoPickIsWrong()
        {
            Start();
            // The group is built on its own from its answers; as in the quiz markup, the first
            // answer is the right one.
            var group = new RadioInputModel(new[] { "right", "wrong" });

            // With nothing picked, Check gives false and every BoxView keeps the default colour.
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

            // After a right check, a tap on another answer changes nothing: the right box keeps
            // GoodAnswerColor and the other keeps ButtonsColor.
            Tap(LabelWithText(grid, "wrong"));
            Assert.Equal(Settings.GoodAnswerColor, BoxOf(grid, "right").Color);
            Assert.Equal(Settings.ButtonsColor, BoxOf(grid, "wrong").Color);
        }

        /// <summary>
        /// An answer's box is the BoxView in the same grid row as that answer's label.
        /// </summary>
        static BoxView BoxOf(Grid grid, string answer) =>
            grid.Children.OfType<BoxView>().Single(b => Grid.GetRow(b) == Grid.GetRow(LabelWithText(grid, answer)));
    }
}
