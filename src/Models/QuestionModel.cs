/*
 * Plain question record: Id identifies it only within its topic, and IsComplete is the flag
 * DataManager persists.
 */
using System.Xml.Serialization;
using Quavetia.Models.XML;

namespace Quavetia.Models
{
    public class QuestionModel
    {
        public int Id { get; set; }
        public string Question { get; set; }
        public string Context { get; set; }
        public bool IsComplete { get; set; }
        public string InfoLink { get; set; }
    }
}
