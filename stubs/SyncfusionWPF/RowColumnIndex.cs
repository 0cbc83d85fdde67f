// Stand-in for Syncfusion.UI.Xaml.ScrollAxis.RowColumnIndex: a grid cell's row and column index.
namespace Syncfusion.UI.Xaml.ScrollAxis
{
    public struct RowColumnIndex
    {
        public RowColumnIndex(int rowIndex, int columnIndex) { RowIndex = rowIndex; ColumnIndex = columnIndex; pusty = false; }
        readonly bool pusty;
        public static readonly RowColumnIndex Empty = new RowColumnIndex(-1, -1, true);
        RowColumnIndex(int r, int c, bool p) { RowIndex = r; ColumnIndex = c; pusty = p; }
        public int RowIndex { get; }
        public int ColumnIndex { get; }
        public bool IsEmpty => pusty;
    }
}
