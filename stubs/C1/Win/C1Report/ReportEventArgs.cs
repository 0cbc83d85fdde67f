// Stand-in for the ComponentOne C1Report: event data of the section events (StartSection, PrintSection, EndSection).
using System;

namespace C1.Win.C1Report
{
    public class ReportEventArgs : EventArgs
    {
        public ReportEventArgs(SectionTypeEnum section) : this(section, 0) { }

        public ReportEventArgs(SectionTypeEnum section, int page)
        {
            Section = section;
            Page = page;
        }

        /// <summary>The page being rendered (from 1).</summary>
        public int Page { get; private set; }

        /// <summary>The section being rendered.</summary>
        public SectionTypeEnum Section { get; private set; }
    }
}
