// Stand-in for the ComponentOne C1Input: what is selected when the editor gets the focus.
namespace C1.Win.C1Input
{
    public enum InitialSelectionEnum
    {
        SelectAll = 1,
        CaretAtStart = 2,
        CaretAtEnd = 3,
        All = SelectAll,
        EditText = SelectAll,
        Select = SelectAll,
        StartToEnd = SelectAll
    }
}
