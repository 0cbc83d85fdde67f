// Stand-in for the ComponentOne C1List: where a combo's list drops down.
namespace C1.Win.C1List
{
    public enum DropdownPositionEnum
    {
        Default, DefaultPosition, LeftDown, RightDown, Left, Bottom, Best, Automatic, Auto, CenterScreen, Expand, Basic,
        FromAboveLeft, FromAboveRight, FromBelowLeft, FromBelowRight
    }
}
