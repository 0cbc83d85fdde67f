// Stand-in for the ComponentOne C1List: how a data column shows in the combo's list (width, visibility).
namespace C1.Win.C1List
{
    public class C1DisplayColumn
    {
        private readonly C1Combo owner;
        private bool visible = true;
        private int width;

        internal C1DisplayColumn(C1Combo owner, C1DataColumn column)
        {
            this.owner = owner;
            DataColumn = column;
        }

        public C1DataColumn DataColumn { get; private set; }

        public string Name => DataColumn.Caption;

        public bool Visible
        {
            get { return visible; }
            set { visible = value; owner.Invalidate(); }
        }

        /// <summary>Width in pixels (0: the combo's ColumnWidth).</summary>
        public int Width
        {
            get { return width; }
            set { width = value; owner.Invalidate(); }
        }
    }
}
