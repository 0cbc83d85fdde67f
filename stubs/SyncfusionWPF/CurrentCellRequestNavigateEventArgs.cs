// Stand-in for Syncfusion.UI.Xaml.Grid.CurrentCellRequestNavigateEventArgs: the cell a hyperlink column's link was clicked in.
using System;
using Syncfusion.UI.Xaml.ScrollAxis;

namespace Syncfusion.UI.Xaml.Grid
{
    public class CurrentCellRequestNavigateEventArgs : EventArgs
    {
        public CurrentCellRequestNavigateEventArgs(RowColumnIndex rowColumnIndex, object rowData)
        {
            RowColumnIndex = rowColumnIndex;
            RowData = rowData;
        }

        public RowColumnIndex RowColumnIndex { get; }
        public object RowData { get; }
    }
}
