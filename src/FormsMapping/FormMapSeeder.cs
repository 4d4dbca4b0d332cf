/*
 * Loads a JSON mapping into a FormMap by column position. "formsOrder" lists form codes, and each
 * entry in "rows" maps a tag path to one value per form, in that order. For example, formsOrder
 * ["A","B"] with row "x": ["R","O"] stores A/x=R and B/x=O. Existing entries in the map are kept
 * or overwritten, never cleared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace FormsMapping
{
    public static class FormMapSeeder
    {
        /// <summary>
        /// Shape of the JSON file, with properties bound by the names given in JsonProperty.
        /// </summary>
        private sealed class MappingRoot
        {
            [JsonProperty("formsOrder")]
            public List<string> FormsOrder { get; set; }

            [JsonProperty("rows")]
            public Dictionary<string, List<string>> Rows { get; set; }
        }

        public static void SeedFromJson(FormMap map, string jsonPath)
        {
            if (map == null)
            {
                throw new ArgumentNullException("map");
            }

            if (jsonPath == null)
            {
                throw new ArgumentNullException("jsonPath");
            }

            if (!File.Exists(jsonPath))
            {
                throw new FileNotFoundException("Mapping JSON not found.", jsonPath);
            }

            string jsonText = File.ReadAllText(jsonPath);
            MappingRoot root = JsonConvert.DeserializeObject<MappingRoot>(jsonText);
            // Either list missing, or a document that deserializes to null, rejects the whole file
            // before anything is written.
            if (root == null || root.FormsOrder == null || root.Rows == null)
            {
                throw new InvalidOperationException("Invalid mapping JSON.");
            }

            int formsCount = root.FormsOrder.Count;

            foreach (KeyValuePair<string, List<string>> item in root.Rows)
            {
                string tagXsdPath = item.Key;
                List<string> values = item.Value;

                // A row whose length differs from formsOrder is skipped without error, because its
                // values could not be matched to forms by position.
                if (values == null || values.Count != formsCount)
                {
                    continue;
                }

                // If formsOrder repeats a code, ignoring case, the later column's value wins for
                // that tag.
                for (int i = 0; i < formsCount; i++)
                {
                    string formCode = root.FormsOrder[i];
                    string requirementValue = values[i];
                    map.AddOrUpdateRequirement(formCode, tagXsdPath, requirementValue);
                }
            }
        }
    }
}
