/*
 * Persists quiz progress in Application.Current.Properties. Save encodes each topic as its ID, a
 * '-' and its completed question Ids joined by commas, and joins the topics with '|'. LoadData
 * parses that string back and marks the matching questions complete in StaticContainer.Topics. The
 * IsRated flag is stored beside it. LoadData should run after Topics is built and before anything
 * reads IsComplete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace Quavetia.SmallActions
{
    public static class DataManager
    {
        public static void Save()
        {
            var properties = Application.Current.Properties;
            // For example, topic 0 with questions 1 and 3 done and topic 1 with none gives
            // "0-1,3|1-".
            properties["savedData"] = string.Join("|", StaticContainer.Topics.Select(s => $"{s.ID}-{string.Join(",", s.Questions.Where(w => w.IsComplete).Select(se => se.Id))}"));
            properties["IsRated"] = StaticContainer.IsAppRated;
            // The save task is not awaited, so Save returns before the write finishes.
            Application.Current.SavePropertiesAsync();
        }

        public static void LoadData()
        {
            var properties = Application.Current.Properties;
            if (properties.ContainsKey("IsRated"))
                StaticContainer.IsAppRated = (bool) properties["IsRated"];

            if (!properties.ContainsKey("savedData"))
                return;

            var text = properties["savedData"].ToString();
            foreach (var item in text.Split('|'))
            {
                var splitItem = item.Split('-');
                var topicId = Convert.ToInt32(splitItem[0]);
                // An empty part after '-' means the topic had no completed questions, as in "1-".
                if(string.IsNullOrEmpty(splitItem[1]))
                    continue;

                IEnumerable<int> questionsId = splitItem[1].Split(',').Select(s => Convert.ToInt32(s));
                // Every saved topic ID must still exist in Topics, or FirstOrDefault returns null
                // and reading Questions throws.
                var questionsToUpdate = StaticContainer.Topics.FirstOrDefault(f => f.ID == topicId).Questions.Where(w => questionsId.Contains(w.Id));

                foreach(var itemToUpdate in questionsToUpdate)
                    itemToUpdate.IsComplete = true;
            }
        }
    }
}
