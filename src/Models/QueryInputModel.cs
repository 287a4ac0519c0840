/*
 * Stores a Query string and builds a two-row grid with an Editor on top and an empty AnswerGrid
 * below. Unlike its siblings, it carries no XmlRoot name.
 */
using Xamarin.Forms;

namespace Quavetia.Models
{
    public class QueryInputModel : InputModel
    {
        public string Query { get; set; }

        public override void Generate()
        {
            Control = new Grid()
            {
                HeightRequest = 50,
                RowDefinitions =
                {
                    new RowDefinition(),
                    new RowDefinition()
                }
            };

            // Generate is the only place Editor and AnswerGrid are assigned, so after the
            // parameterless constructor both stay null until Generate is called.
            this.Editor = new Editor();
            (Control as Grid).Children.Add(Editor, 0, 0);
            AnswerGrid = new Grid();
            (Control as Grid).Children.Add(AnswerGrid, 0, 1);
        }

        private Editor Editor;
        private Grid AnswerGrid;

        public override bool Check()
        {
            return false;
        }

        public QueryInputModel(string query)
        {
            Query = query;
            Generate();
        }

        public QueryInputModel()
        {

        }
    }
}
