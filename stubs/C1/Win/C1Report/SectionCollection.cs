// Stand-in for the ComponentOne C1Report: the sections of a report, by kind, position or name.
using System;
using System.Collections;
using System.Collections.Generic;

namespace C1.Win.C1Report
{
    public class SectionCollection : IEnumerable<Section>
    {
        private readonly C1Report report;
        private readonly Dictionary<SectionTypeEnum, Section> sections = new Dictionary<SectionTypeEnum, Section>();

        internal SectionCollection(C1Report report)
        {
            this.report = report;
            foreach (SectionTypeEnum t in new[] { SectionTypeEnum.Detail, SectionTypeEnum.Header, SectionTypeEnum.Footer, SectionTypeEnum.PageHeader,
                SectionTypeEnum.PageFooter, SectionTypeEnum.GroupHeader1, SectionTypeEnum.GroupFooter1, SectionTypeEnum.GroupHeader2,
                SectionTypeEnum.GroupFooter2, SectionTypeEnum.GroupHeader3, SectionTypeEnum.GroupFooter3, SectionTypeEnum.GroupHeader4, SectionTypeEnum.GroupFooter4 })
            {
                var s = new Section(report, t);
                if (t != SectionTypeEnum.Detail) s.Visible = false;
                sections[t] = s;
            }
        }

        public Section this[SectionTypeEnum type] => sections[type];

        public Section this[int index] => sections[(SectionTypeEnum)index];

        public Section this[string name]
        {
            get
            {
                foreach (Section s in sections.Values) if (string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase)) return s;
                return null;
            }
        }

        public int Count => sections.Count;

        public Section Detail => sections[SectionTypeEnum.Detail];
        public Section Header => sections[SectionTypeEnum.Header];
        public Section Footer => sections[SectionTypeEnum.Footer];
        public Section PageHeader => sections[SectionTypeEnum.PageHeader];
        public Section PageFooter => sections[SectionTypeEnum.PageFooter];

        public IEnumerator<Section> GetEnumerator() => sections.Values.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
