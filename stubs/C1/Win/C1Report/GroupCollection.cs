// Stand-in for the ComponentOne C1Report: the groupings of a report, outermost first.
using System.Collections.ObjectModel;

namespace C1.Win.C1Report
{
    public class GroupCollection : Collection<Group>
    {
        private readonly C1Report report;

        public GroupCollection() { }

        internal GroupCollection(C1Report report)
        {
            this.report = report;
        }

        public Group this[string name]
        {
            get
            {
                foreach (Group g in this) if (string.Equals(g.Name, name, System.StringComparison.OrdinalIgnoreCase)) return g;
                return null;
            }
        }

        public Group Add(string name, string groupBy, int sort)
        {
            var g = new Group(report) { Name = name, GroupBy = groupBy, Sort = sort };
            Add(g);
            return g;
        }
    }
}
