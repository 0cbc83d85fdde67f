// Stand-in for the ComponentOne C1TrueDBGrid: a group header row of a grid grouped by columns.
using System.Collections.Generic;

namespace C1.Win.C1TrueDBGrid
{
    public class GroupRow : ViewRow
    {
        internal GroupRow(int level, C1DataColumn column, object value, string groupedText) : base(-1)
        {
            Level = level;
            Column = column;
            Value = value;
            GroupedText = groupedText;
        }

        /// <summary>Nesting level (0 for the first grouped column).</summary>
        public int Level { get; private set; }
        public C1DataColumn Column { get; private set; }
        public object Value { get; private set; }
        /// <summary>The group's value, as text.</summary>
        public string GroupedText { get; private set; }
        /// <summary>The text shown in the row.</summary>
        public string Text { get; internal set; }
        public bool Expanded { get; internal set; }
        internal List<ViewRow> Children { get; } = new List<ViewRow>();
    }
}
