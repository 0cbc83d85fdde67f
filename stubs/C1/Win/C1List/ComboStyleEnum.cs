// Stand-in for the ComponentOne C1List: whether a combo's text is typed (DropdownCombo), picked only (DropdownList) or shown with a fixed list (SimpleCombo); numbered as the designers' casts show (2 is a pick list).
namespace C1.Win.C1List
{
    public enum ComboStyleEnum
    {
        DropdownCombo = 0, SimpleCombo = 1, DropdownList = 2
    }
}
