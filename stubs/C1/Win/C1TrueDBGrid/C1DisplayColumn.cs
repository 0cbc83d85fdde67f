// Stand-in for the ComponentOne C1TrueDBGrid: how one data column is shown in a split (width, visibility, locking).
namespace C1.Win.C1TrueDBGrid
{
    public class C1DisplayColumn
    {
        private int width = 100;
        private bool visible = true;
        private bool locked;

        internal C1DisplayColumn(C1TrueDBGrid grid, C1DataColumn dataColumn)
        {
            Grid = grid;
            DataColumn = dataColumn;
        }

        internal C1TrueDBGrid Grid { get; set; }

        public C1DataColumn DataColumn { get; private set; }

        public string Name => DataColumn.Caption;

        public int Width
        {
            get { return width; }
            set { width = value; Grid?.RefreshLayout(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Grid?.RefreshLayout(); }
        }

        /// <summary>Whether the cursor may stop in the column.</summary>
        public bool AllowFocus { get; set; } = true;

        internal void SetWidth(int value) => width = value;

        /// <summary>A locked column cannot be edited.</summary>
        public bool Locked
        {
            get { return locked; }
            set { locked = value; Grid?.RefreshLayout(); }
        }

        public override string ToString() => Name;
    }
}
