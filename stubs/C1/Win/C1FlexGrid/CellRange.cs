// Stand-in for the ComponentOne C1FlexGrid: a block of cells (rows r1..r2, columns c1..c2) whose data, style and
// picture can be read and set at once.
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    public struct CellRange
    {
        internal C1FlexGrid grid;
        public int r1, c1, r2, c2;

        internal CellRange(C1FlexGrid grid, int r1, int c1, int r2, int c2)
        {
            this.grid = grid;
            this.r1 = r1; this.c1 = c1; this.r2 = r2; this.c2 = c2;
        }

        public int TopRow => r1 < r2 ? r1 : r2;
        public int BottomRow => r1 > r2 ? r1 : r2;
        public int LeftCol => c1 < c2 ? c1 : c2;
        public int RightCol => c1 > c2 ? c1 : c2;

        public bool IsValid => grid != null && r1 >= 0 && c1 >= 0 && r2 >= 0 && c2 >= 0
            && BottomRow < grid.Rows.Count && RightCol < grid.Cols.Count;

        public bool IsSingleCell => r1 == r2 && c1 == c2;

        public void Normalize()
        {
            int t = TopRow, b = BottomRow, l = LeftCol, r = RightCol;
            r1 = t; r2 = b; c1 = l; c2 = r;
        }

        public bool Contains(int row, int col) => ContainsRow(row) && ContainsCol(col);
        public bool ContainsRow(int row) => row >= TopRow && row <= BottomRow;
        public bool ContainsCol(int col) => col >= LeftCol && col <= RightCol;

        /// <summary>The value of the first cell; setting it sets every cell of the range.</summary>
        public object Data
        {
            get { return IsValid ? grid.GetData(TopRow, LeftCol) : null; }
            set
            {
                if (!IsValid) return;
                for (int r = TopRow; r <= BottomRow; r++)
                    for (int c = LeftCol; c <= RightCol; c++) grid.SetData(r, c, value);
            }
        }

        /// <summary>The text of the cells, tab between columns and new line between rows.</summary>
        public string Clip
        {
            get
            {
                if (!IsValid) return "";
                var sb = new System.Text.StringBuilder();
                for (int r = TopRow; r <= BottomRow; r++)
                {
                    for (int c = LeftCol; c <= RightCol; c++)
                    {
                        if (c > LeftCol) sb.Append('\t');
                        sb.Append(grid.GetDataDisplay(r, c));
                    }
                    if (r < BottomRow) sb.Append("\r\n");
                }
                return sb.ToString();
            }
            set
            {
                if (!IsValid) return;
                string[] lines = (value ?? "").Replace("\r\n", "\n").Split('\n');
                for (int i = 0; i < lines.Length && TopRow + i <= BottomRow; i++)
                {
                    string[] cells = lines[i].Split('\t');
                    for (int j = 0; j < cells.Length && LeftCol + j <= RightCol; j++) grid.SetData(TopRow + i, LeftCol + j, cells[j]);
                }
            }
        }

        /// <summary>The style of the first cell; setting it gives it to every cell of the range.</summary>
        public CellStyle Style
        {
            get { return IsValid ? grid.GetCellStyle(TopRow, LeftCol) : null; }
            set
            {
                if (!IsValid) return;
                for (int r = TopRow; r <= BottomRow; r++)
                    for (int c = LeftCol; c <= RightCol; c++) grid.SetCellStyle(r, c, value);
            }
        }

        /// <summary>The cells' own style, made when they have none.</summary>
        public CellStyle StyleNew
        {
            get
            {
                if (!IsValid) return null;
                CellStyle s = Style;
                if (s == null || s.BuiltIn)
                {
                    s = grid.Styles.Add("cr" + System.Guid.NewGuid().ToString("N"));
                    Style = s;
                }
                return s;
            }
        }

        public Image Image
        {
            get { return IsValid ? grid.GetCellImage(TopRow, LeftCol) : null; }
            set
            {
                if (!IsValid) return;
                for (int r = TopRow; r <= BottomRow; r++)
                    for (int c = LeftCol; c <= RightCol; c++) grid.SetCellImage(r, c, value);
            }
        }

        public object UserData
        {
            get { return IsValid ? grid.GetUserData(TopRow, LeftCol) : null; }
            set
            {
                if (!IsValid) return;
                for (int r = TopRow; r <= BottomRow; r++)
                    for (int c = LeftCol; c <= RightCol; c++) grid.SetUserData(r, c, value);
            }
        }
    }
}
