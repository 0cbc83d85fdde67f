// Stand-in for the ComponentOne C1Report: a grouping of the records: the expression they are grouped (and sorted) by.
namespace C1.Win.C1Report
{
    public class Group
    {
        private readonly C1Report report;

        public Group() { }

        internal Group(C1Report report)
        {
            this.report = report;
        }

        private int Level => report == null ? -1 : report.Groups.IndexOf(this);

        /// <summary>The header section of the group.</summary>
        public Section SectionHeader => Level < 0 || Level > 3 ? null : report.Sections[(SectionTypeEnum)(5 + 2 * Level)];

        /// <summary>The footer section of the group.</summary>
        public Section SectionFooter => Level < 0 || Level > 3 ? null : report.Sections[(SectionTypeEnum)(6 + 2 * Level)];

        public string Name { get; set; } = "";
        /// <summary>The expression the records are grouped by (usually a field name).</summary>
        public string GroupBy { get; set; } = "";
        /// <summary>0 none, 1 ascending, 2 descending.</summary>
        public int Sort { get; set; } = 1;
        public bool KeepTogether { get; set; }
    }
}
