// Stand-in for the ComponentOne C1Input: when the literals of an edit mask are shown.
namespace C1.Win.C1Input
{
    public enum ShowLiteralsEnum
    {
        Always = 0,
        AsTyped = 1,
        FreeFormat = 2
    }
}
