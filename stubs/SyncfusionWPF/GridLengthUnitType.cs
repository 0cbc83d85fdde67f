// Stand-in for Syncfusion.UI.Xaml.Grid's GridLengthUnitType (SfDataGrid.ColumnSizer) and AddNewRowPosition.
namespace Syncfusion.UI.Xaml.Grid
{
    public enum GridLengthUnitType { None, Auto, Star }

    public enum AddNewRowPosition { None, Top, Bottom }
}
