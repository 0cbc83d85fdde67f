// Stand-in for the ComponentOne C1FlexGrid: RowCol, the common base of a row and a column (FrmKPZATR_UC_UMOWA
// reads a column's AllowEditing through it).
namespace C1.Win.C1FlexGrid
{
    public abstract class RowCol
    {
        public bool AllowEditing { get; set; } = true;
    }
}
