// Stand-in for the ComponentOne C1Report: the fields of a report (or of one section), by name or position.
using System;
using System.Collections.ObjectModel;

namespace C1.Win.C1Report
{
    public class FieldCollection : Collection<Field>
    {
        private readonly C1Report report;
        private readonly SectionTypeEnum? section;

        internal FieldCollection(C1Report report, SectionTypeEnum? section)
        {
            this.report = report;
            this.section = section;
        }

        /// <summary>The field of the given name; an unknown name throws, as the report does.</summary>
        public Field this[string name]
        {
            get
            {
                foreach (Field f in this) if (string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)) return f;
                throw new ArgumentException("Field '" + name + "' not found in the report.");
            }
        }

        public bool Contains(string name)
        {
            foreach (Field f in this) if (string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        }

        /// <summary>Adds a field to the report (and to this section).</summary>
        public Field Add(string name, string text, double left, double top, double width, double height)
        {
            var f = new Field(report) { Name = name, Text = text, Left = left, Top = top, Width = width, Height = height, Section = section ?? SectionTypeEnum.Detail };
            if (section.HasValue) report.Fields.Add(f);
            else Add(f);
            return f;
        }

        protected override void InsertItem(int index, Field item)
        {
            item.Report = report;
            base.InsertItem(index, item);
        }
    }
}
