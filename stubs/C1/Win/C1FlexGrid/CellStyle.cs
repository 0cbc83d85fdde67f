// Stand-in for the ComponentOne C1FlexGrid: a named cell style (colours, font, alignment, format, editor settings);
// a style without a setting takes it from the style it is based on (Normal in the end).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public class CellStyle
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        internal CellStyle(CellStyleCollection owner, string name, CellStyle basedOn)
        {
            Owner = owner;
            Name = name;
            BasedOn = basedOn;
        }

        internal CellStyleCollection Owner { get; set; }

        public string Name { get; private set; }

        internal CellStyle BasedOn { get; set; }

        /// <summary>Whether this is one of the grid's built-in styles (the base of the layered styles).</summary>
        internal bool BuiltIn { get; set; }

        /// <summary>Looks a setting up in this style and its bases down to (not into) the built-in styles.</summary>
        internal bool TryGetOwn(string key, out object value)
        {
            for (CellStyle s = this; s != null && !s.BuiltIn; s = s.BasedOn)
                if (s.values.TryGetValue(key, out value)) return true;
            value = null;
            return false;
        }

        /// <summary>Whether this style itself gives the setting.</summary>
        internal bool HasOwnValue(string key) => values.ContainsKey(key);

        internal T GetValue<T>(string key, T def) => Get(key, def);

        private T Get<T>(string key, T def)
        {
            for (CellStyle s = this; s != null; s = s.BasedOn)
                if (s.values.TryGetValue(key, out object v)) return (T)v;
            return def;
        }

        private void Set(string key, object value)
        {
            values[key] = value;
            Owner?.Changed();
        }

        public Color BackColor { get { return Get("BackColor", SystemColors.Window); } set { Set("BackColor", value); } }
        public Color ForeColor { get { return Get("ForeColor", SystemColors.WindowText); } set { Set("ForeColor", value); } }
        public Font Font { get { return Get<Font>("Font", Owner?.GridFont); } set { Set("Font", value); } }
        public TextAlignEnum TextAlign { get { return Get("TextAlign", TextAlignEnum.GeneralCenter); } set { Set("TextAlign", value); } }
        public ImageAlignEnum ImageAlign { get { return Get("ImageAlign", ImageAlignEnum.LeftCenter); } set { Set("ImageAlign", value); } }
        public string Format { get { return Get("Format", ""); } set { Set("Format", value ?? ""); } }
        public bool WordWrap { get { return Get("WordWrap", false); } set { Set("WordWrap", value); } }
        /// <summary>The cell's inner margins; as in C1 an object of the style's own, so that `Margins.Left = n` changes it.</summary>
        public System.Drawing.Printing.Margins Margins
        {
            get
            {
                object own;
                if (values.TryGetValue("Margins", out own)) return (System.Drawing.Printing.Margins)own;
                var inherited = Get<System.Drawing.Printing.Margins>("Margins", null);
                var m = inherited == null ? new System.Drawing.Printing.Margins(1, 1, 1, 1) : (System.Drawing.Printing.Margins)inherited.Clone();
                values["Margins"] = m;
                return m;
            }
            set { Set("Margins", value); }
        }
        public string ComboList { get { return Get("ComboList", ""); } set { Set("ComboList", value ?? ""); } }
        public string EditMask { get { return Get("EditMask", ""); } set { Set("EditMask", value ?? ""); } }
        public Type DataType { get { return Get<Type>("DataType", null); } set { Set("DataType", value); } }
        public DisplayEnum Display { get { return Get("Display", DisplayEnum.TextAndImage); } set { Set("Display", value); } }
        public CellBorder Border { get { return Get<CellBorder>("Border", null) ?? (CellBorder)(values["Border"] = new CellBorder()); } }

        /// <summary>Takes the settings given in another style.</summary>
        public void MergeWith(CellStyle other)
        {
            foreach (var kv in other.values) values[kv.Key] = kv.Value;
            Owner?.Changed();
        }

        public void Clear()
        {
            values.Clear();
            Owner?.Changed();
        }

        /// <summary>Reads settings in the designer's form "Key:Value;Key:Value;".</summary>
        public void ParseString(string s)
        {
            foreach (string part in (s ?? "").Split(';'))
            {
                int i = part.IndexOf(':');
                if (i <= 0) continue;
                string k = part.Substring(0, i).Trim(), v = part.Substring(i + 1).Trim();
                try
                {
                    // Only seven keys are read here, and a Border entry or any other key is
                    // skipped without effect, unlike C1, whose style strings also carry and
                    // restore the border; a value that fails to parse is skipped in the same way.
                    switch (k)
                    {
                        case "BackColor": BackColor = ParseColor(v); break;
                        case "ForeColor": ForeColor = ParseColor(v); break;
                        case "TextAlign": TextAlign = (TextAlignEnum)Enum.Parse(typeof(TextAlignEnum), v); break;
                        case "ImageAlign": ImageAlign = (ImageAlignEnum)Enum.Parse(typeof(ImageAlignEnum), v); break;
                        case "Format": Format = v.Trim('"'); break;
                        case "WordWrap": WordWrap = bool.Parse(v); break;
                        case "Font":
                            Font = (Font)new FontConverter().ConvertFromInvariantString(v);
                            break;
                    }
                }
                catch (Exception ex) when (ex is FormatException || ex is ArgumentException || ex is NotSupportedException) { }
            }
        }

        private static Color ParseColor(string v)
        {
            string[] rgb = v.Split(',');
            if (rgb.Length >= 3)
                return Color.FromArgb(int.Parse(rgb[0], CultureInfo.InvariantCulture), int.Parse(rgb[1], CultureInfo.InvariantCulture), int.Parse(rgb[2], CultureInfo.InvariantCulture));
            return ColorTranslator.FromHtml(v);
        }

        /// <summary>The settings given in this style, in the designer's form.</summary>
        public string BuildString()
        {
            var sb = new StringBuilder();
            foreach (var kv in values) sb.Append(kv.Key).Append(':').Append(kv.Value).Append(';');
            return sb.ToString();
        }

        public override string ToString() => Name;
    }
}
