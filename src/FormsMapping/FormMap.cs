/*
 * Stores requirement values under a form code and then a tag, with both keys matched by ordinal
 * comparison that ignores case. Writes create a form's inner map on first use and overwrite an
 * existing value, while reads return null when either key is missing.
 */
using System;
using System.Collections.Generic;

namespace FormsMapping
{
    public sealed class FormMap
    {
        private readonly Dictionary<string, Dictionary<string, string>> _data;

        public FormMap()
        {
            _data = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
        }

        public void AddOrUpdateRequirement(string formCode, string tagXsd, string requirementValue)
        {
            Dictionary<string, string> formMap;
            if (!_data.TryGetValue(formCode, out formMap))
            {
                formMap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                _data[formCode] = formMap;
            }

            // A later call with the same form and tag, in any letter case, replaces the earlier
            // value.
            formMap[tagXsd] = requirementValue;
        }

        public Dictionary<string, string> GetFormSpec(string formCode)
        {
            Dictionary<string, string> map;
            if (!_data.TryGetValue(formCode, out map))
            {
                return null;
            }

            // The stored inner dictionary itself is returned, so edits made through it change this
            // map.
            return map;
        }

        public string GetRequirement(string formCode, string tagXsd)
        {
            Dictionary<string, string> map = GetFormSpec(formCode);
            if (map == null)
            {
                return null;
            }

            string value;
            if (!map.TryGetValue(tagXsd, out value))
            {
                // A missing tag and a tag stored with a null value both yield null, so callers
                // cannot tell them apart.
                return null;
            }

            return value;
        }
    }
}
