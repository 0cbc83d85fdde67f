// Stand-in for the ComponentOne C1Report: a field of a report section: a box (in twips) showing a text, an
// expression of the record (Calculated), a check box, a picture or a subreport.
using System.Drawing;

namespace C1.Win.C1Report
{
    public class Field
    {
        internal Field(C1Report report)
        {
            Report = report;
        }

        internal C1Report Report { get; set; }

        public string Name { get; set; } = "";
        /// <summary>The text; an expression when Calculated.</summary>
        public string Text { get; set; } = "";
        public bool Calculated { get; set; }
        /// <summary>The value of a calculated field for the report's current record; else the value set or shown last.</summary>
        public object Value
        {
            get { return Calculated && Report != null ? Report.ValueOf(this) : Shown; }
            set { Shown = value; }
        }

        /// <summary>The value the field showed last (or was given).</summary>
        internal object Shown { get; set; }
        public bool Visible { get; set; } = true;
        /// <summary>The section the field belongs to.</summary>
        public SectionTypeEnum Section { get; set; }
        public double Left { get; set; }
        public double Top { get; set; }
        public double Width { get; set; } = 1440;
        public double Height { get; set; } = 300;
        public double MarginLeft { get; set; }
        public double MarginRight { get; set; }
        public FieldAlignEnum Align { get; set; } = FieldAlignEnum.LeftTop;
        private FontHolder font;

        /// <summary>The field's font; unset, a copy of the report's font that the field then keeps.</summary>
        public FontHolder Font
        {
            get { return font ?? (Report?.Font == null ? null : font = new FontHolder(Report.Font)); }
            set { font = value; }
        }
        public Color ForeColor { get; set; } = Color.Black;
        public Color BackColor { get; set; } = Color.Transparent;
        public bool BackStyleOpaque { get; set; }
        public BorderStyleEnum BorderStyle { get; set; }
        /// <summary>Whether the field is a line (across its box) instead of a text.</summary>
        public LineSlantEnum LineSlant { get; set; }
        /// <summary>Width of the line of a line field (pixels at 96 per inch).</summary>
        public double LineWidth { get; set; } = 1;
        /// <summary>Whether the field's section starts or ends a page.</summary>
        public ForcePageBreakEnum ForcePageBreak { get; set; }
        /// <summary>The report the field belongs to.</summary>
        public C1Report ParentReport => Report;
        /// <summary>The section the field lies in.</summary>
        public Section ParentSection => Report?.Sections[Section];
        public Color BorderColor { get; set; } = Color.Black;
        /// <summary>.NET format of the value.</summary>
        public string Format { get; set; } = "";
        public bool CanGrow { get; set; }
        public bool CanShrink { get; set; }
        public bool WordWrap { get; set; } = true;
        public CheckBoxEnum CheckBox { get; set; }
        public Image Picture { get; set; }
        public bool HideDuplicates { get; set; }
        /// <summary>A report rendered inside the field's box.</summary>
        public C1Report Subreport { get; set; }
        /// <summary>Expression over the subreport's records; only those equal to LinkValue (over this report's record) show.</summary>
        public string LinkTarget { get; set; } = "";
        public string LinkValue { get; set; } = "";
        public object Tag { get; set; }

        public override string ToString() => Name;
    }
}
