// Stand-in for the ComponentOne C1Report: event data of the section events (StartSection, PrintSection, EndSection).
using System;

namespace C1.Win.C1Report
{
    public class ReportEventArgs : EventArgs
    {
        public ReportEventArgs(SectionTypeEnum section)
        {
            Section = section;
        }

        /// <summary>The section being rendered.</summary>
        public SectionTypeEnum Section { get; private set; }
    }
}
