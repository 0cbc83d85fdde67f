// Stand-in for the ComponentOne C1Report: a grouping of the records: the expression they are grouped (and sorted) by.
namespace C1.Win.C1Report
{
    public class Group
    {
        public string Name { get; set; } = "";
        /// <summary>The expression the records are grouped by (usually a field name).</summary>
        public string GroupBy { get; set; } = "";
        /// <summary>0 none, 1 ascending, 2 descending.</summary>
        public int Sort { get; set; } = 1;
        public bool KeepTogether { get; set; }
    }
}
