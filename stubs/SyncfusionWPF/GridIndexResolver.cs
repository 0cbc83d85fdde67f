// Stand-in for Syncfusion.UI.Xaml.Grid.GridIndexResolver: turns the visual row/column indexes of VisualContainer into
// record and column indexes (the grid has no row header column; row 0 is the header row).
namespace Syncfusion.UI.Xaml.Grid
{
    public static class GridIndexResolver
    {
        internal const int PierwszyWiersz = 1;

        public static int ResolveToStartColumnIndex(this SfDataGrid dataGrid) => 0;

        public static int ResolveToGridVisibleColumnIndex(this SfDataGrid dataGrid, int columnIndex) => columnIndex - ResolveToStartColumnIndex(dataGrid);

        public static int ResolveToRecordIndex(this SfDataGrid dataGrid, int rowIndex) => rowIndex - PierwszyWiersz;
    }
}
