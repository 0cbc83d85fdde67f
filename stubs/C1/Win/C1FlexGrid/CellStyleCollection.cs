// Stand-in for the ComponentOne C1FlexGrid: the styles of a grid, the built-in ones (Normal, Fixed, Highlight,
// Subtotal0...) and the ones the code adds by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    public class CellStyleCollection : IEnumerable<CellStyle>
    {
        private readonly C1FlexGrid grid;
        private readonly Dictionary<string, CellStyle> styles = new Dictionary<string, CellStyle>(StringComparer.OrdinalIgnoreCase);
        private readonly List<CellStyle> order = new List<CellStyle>();

        /// <summary>The grid's font: the font of a style that sets none, as in C1.</summary>
        internal Font GridFont => grid?.Font;

        internal CellStyleCollection(C1FlexGrid grid)
        {
            this.grid = grid;
            CellStyle normal = AddCore("Normal", null);
            foreach (string n in Enum.GetNames(typeof(CellStyleEnum)))
                if (n != "Normal") AddCore(n, normal);
            this[CellStyleEnum.Fixed].BackColor = SystemColors.Control;
            this[CellStyleEnum.Fixed].ForeColor = SystemColors.ControlText;
            this[CellStyleEnum.Highlight].BackColor = SystemColors.Highlight;
            this[CellStyleEnum.Highlight].ForeColor = SystemColors.HighlightText;
            this[CellStyleEnum.Focus].BackColor = SystemColors.Highlight;
            this[CellStyleEnum.Focus].ForeColor = SystemColors.HighlightText;
            this[CellStyleEnum.EmptyArea].BackColor = SystemColors.AppWorkspace;
            this[CellStyleEnum.Frozen].BackColor = Color.Beige;
            this[CellStyleEnum.GrandTotal].BackColor = Color.Black;
            this[CellStyleEnum.GrandTotal].ForeColor = Color.White;
            this[CellStyleEnum.Subtotal0].BackColor = Color.DarkGray;
            this[CellStyleEnum.Subtotal0].ForeColor = Color.White;
            this[CellStyleEnum.Subtotal1].BackColor = Color.Silver;
            for (int i = 2; i <= 5; i++) this["Subtotal" + i].BackColor = Color.Gainsboro;
            foreach (CellStyle s in order) s.BuiltIn = true;
        }

        private CellStyle AddCore(string name, CellStyle basedOn)
        {
            var s = new CellStyle(this, name, basedOn);
            styles[name] = s;
            order.Add(s);
            return s;
        }

        internal void Changed() => grid?.Invalidate();

        public CellStyle this[string name] => name != null && styles.TryGetValue(name, out CellStyle s) ? s : null;

        public CellStyle this[CellStyleEnum e] => this[e.ToString()];

        public CellStyle this[int index] => order[index];

        public int Count => order.Count;

        public CellStyle Normal => this[CellStyleEnum.Normal];
        public CellStyle Alternate => this[CellStyleEnum.Alternate];
        public CellStyle Fixed => this[CellStyleEnum.Fixed];
        public CellStyle Highlight => this[CellStyleEnum.Highlight];
        public CellStyle Focus => this[CellStyleEnum.Focus];
        public CellStyle Editor => this[CellStyleEnum.Editor];
        public CellStyle Search => this[CellStyleEnum.Search];
        public CellStyle Frozen => this[CellStyleEnum.Frozen];
        public CellStyle NewRow => this[CellStyleEnum.NewRow];
        public CellStyle EmptyArea => this[CellStyleEnum.EmptyArea];

        /// <summary>Adds a style based on Normal (or returns the one of that name).</summary>
        public CellStyle Add(string name) => Add(name, Normal);

        public CellStyle Add(string name, CellStyle basedOn)
        {
            CellStyle s = this[name];
            if (s != null) return s;
            return AddCore(name, basedOn ?? Normal);
        }

        public CellStyle Add(string name, string basedOn) => Add(name, this[basedOn]);

        public bool Contains(string name) => styles.ContainsKey(name ?? "");

        public void Remove(string name)
        {
            CellStyle s = this[name];
            if (s == null) return;
            styles.Remove(name);
            order.Remove(s);
            Changed();
        }

        /// <summary>Reads styles in the designer's form "Name{Key:Value;...}\tName{...}".</summary>
        public void ParseString(string s)
        {
            foreach (string part in (s ?? "").Split('\t'))
            {
                int a = part.IndexOf('{'), b = part.LastIndexOf('}');
                if (a <= 0 || b < a) continue;
                string name = part.Substring(0, a).Trim();
                string body = part.Substring(a + 1, b - a - 1);
                (this[name] ?? Add(name)).ParseString(body);
            }
        }

        public string BuildString()
        {
            var parts = new List<string>();
            foreach (CellStyle s in order) parts.Add(s.Name + "{" + s.BuildString() + "}");
            return string.Join("\t", parts);
        }

        public IEnumerator<CellStyle> GetEnumerator() => order.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
