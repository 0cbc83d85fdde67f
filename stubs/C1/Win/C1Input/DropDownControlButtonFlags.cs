// Stand-in for the ComponentOne C1Input: the buttons a drop-down control shows (UpDown 1, DropDown 2, Modal 4, as in the designers' numeric values).
namespace C1.Win.C1Input
{
    [System.Flags]
    public enum DropDownControlButtonFlags
    {
        None = 0,
        UpDown = 1,
        DropDown = 2,
        Modal = 4,
        Down = DropDown,
        DropDownCalendar = DropDown
    }
}
