// Stand-in for the ComponentOne C1Input: the texts of a drop-down's buttons, given as "key:text" pairs.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace C1.Win.C1Input
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UIStrings
    {
        private readonly Dictionary<string, string> texts = new Dictionary<string, string>();

        /// <summary>Pairs "key:text", e.g. "&amp;Today:&amp;Dziś".</summary>
        public string[] Content
        {
            get
            {
                var list = new List<string>();
                foreach (var kv in texts) list.Add(kv.Key + ":" + kv.Value);
                return list.ToArray();
            }
            set
            {
                texts.Clear();
                if (value == null) return;
                foreach (string s in value)
                {
                    int i = s.IndexOf(':');
                    if (i > 0) texts[s.Substring(0, i)] = s.Substring(i + 1);
                }
            }
        }

        /// <summary>The text of a key ("&amp;Today"), or the key itself.</summary>
        public string this[string key] => texts.TryGetValue(key, out string t) ? t : key;

        public override string ToString() => "";
    }
}
