// Stand-in for the ComponentOne C1TrueDBGrid: a row shown by the grid; a data row points at an item of the data source.
namespace C1.Win.C1TrueDBGrid
{
    public class ViewRow
    {
        internal ViewRow(int dataRowIndex)
        {
            DataRowIndex = dataRowIndex;
        }

        /// <summary>Position of the row's item in the data source's list; negative for a group row.</summary>
        public int DataRowIndex { get; internal set; }
    }
}
