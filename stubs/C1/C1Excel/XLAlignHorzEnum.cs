// Stand-in for the ComponentOne C1Excel: the horizontal alignment of a cell style.
namespace C1.C1Excel
{
    public enum XLAlignHorzEnum
    {
        General, Left, Center, Right, Fill, Justify, Undefined
    }
}
