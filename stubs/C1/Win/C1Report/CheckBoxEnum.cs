// Stand-in for the ComponentOne C1Report: whether a field shows its value as a check box.
namespace C1.Win.C1Report
{
    public enum CheckBoxEnum
    {
        None = 0, CheckBox = 1, RadioButton = 2, True = CheckBox
    }
}
