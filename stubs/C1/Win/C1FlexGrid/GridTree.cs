// Stand-in for the ComponentOne C1FlexGrid: the outline tree of the grid: the column that shows it, how it is
// drawn, and showing the nodes down to a level.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace C1.Win.C1FlexGrid
{
    public class GridTree
    {
        private readonly C1FlexGrid grid;
        private int column = -1;
        private TreeStyleFlags style = TreeStyleFlags.Complete;

        internal GridTree(C1FlexGrid grid)
        {
            this.grid = grid;
        }

        /// <summary>The column showing the outline (-1: none).</summary>
        public int Column
        {
            get { return column; }
            set { column = value; grid.Invalidate(); }
        }

        public TreeStyleFlags Style
        {
            get { return style; }
            set { style = value; grid.Invalidate(); }
        }

        public DashStyle LineStyle { get; set; } = DashStyle.Dot;
        public Color LineColor { get; set; } = Color.DarkGray;
        public int Indent { get; set; } = 15;

        /// <summary>Expands the nodes above the given level and collapses the others.</summary>
        public void Show(int level) => grid.ShowOutlineLevel(level);
    }
}
