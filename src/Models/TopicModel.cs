/*
 * Groups the questions of one topic with its ID, display name and icon value.
 */
using System.Collections.Generic;

namespace Quavetia.Models
{
    public class TopicModel
    {
        public int ID { get; set; }
        public string TopicName { get; set; }
        public string Icon { get; set; }
        public List<QuestionModel> Questions { get; set; }
    }
}
