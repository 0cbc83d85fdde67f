// Stand-in for the ComponentOne C1Report: a section of a report (header, detail, footer...), its height (twips),
// visibility and page breaks; its fields are the report's fields of this section.
using System.Collections.Generic;
using System.Drawing;

namespace C1.Win.C1Report
{
    public class Section
    {
        private readonly C1Report report;

        internal Section(C1Report report, SectionTypeEnum type)
        {
            this.report = report;
            Type = type;
            Name = type.ToString();
        }

        public string Name { get; set; }
        public SectionTypeEnum Type { get; private set; }
        public bool Visible { get; set; } = true;
        public double Height { get; set; }
        public Color BackColor { get; set; } = Color.Transparent;
        public bool CanGrow { get; set; } = true;
        public bool CanShrink { get; set; }
        public bool KeepTogether { get; set; }
        public ForcePageBreakEnum ForcePageBreak { get; set; }
        /// <summary>Whether a group header is repeated at the top of each page.</summary>
        public bool Repeat { get; set; }
        public object Tag { get; set; }

        /// <summary>The report's fields that lie in this section.</summary>
        public FieldCollection Fields
        {
            get
            {
                var fc = new FieldCollection(report, Type);
                foreach (Field f in report.Fields) if (f.Section == Type) fc.Add(f);
                return fc;
            }
        }

        public override string ToString() => Name;
    }
}
