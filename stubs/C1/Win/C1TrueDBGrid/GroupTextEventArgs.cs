// Stand-in for the ComponentOne C1TrueDBGrid: event data of GroupText, the header text of one group row.
using System;

namespace C1.Win.C1TrueDBGrid
{
    public class GroupTextEventArgs : EventArgs
    {
        public GroupTextEventArgs(C1DataColumn col, string groupText, string text)
        {
            Col = col;
            GroupText = groupText;
            Text = text;
        }

        /// <summary>The grouped column.</summary>
        public C1DataColumn Col { get; private set; }
        /// <summary>The value of the group, as text.</summary>
        public string GroupText { get; private set; }
        /// <summary>The text the group row shows; the handler may change it.</summary>
        public string Text { get; set; }
    }
}
