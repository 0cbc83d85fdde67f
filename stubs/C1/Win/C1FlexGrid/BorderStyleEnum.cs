// Stand-in for the ComponentOne C1FlexGrid: the kind of line around a cell.
namespace C1.Win.C1FlexGrid
{
    public enum BorderStyleEnum
    {
        None, Flat, Double, Raised, Inset, Groove, Fillet, Dotted
    }
}
