// Stand-in for Syncfusion.UI.Xaml.Grid.Helpers.GridHelper: the rows panel of a grid (null before it is laid out).
namespace Syncfusion.UI.Xaml.Grid.Helpers
{
    public static class GridHelper
    {
        public static VisualContainer GetVisualContainer(SfDataGrid dataGrid) => dataGrid.Kontener;
    }
}
