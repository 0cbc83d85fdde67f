// Stand-in for the ComponentOne C1Report: whether a field is drawn as a line across its box, and which way.
namespace C1.Win.C1Report
{
    public enum LineSlantEnum
    {
        NoSlant = 0, Backslash = 1, Slash = 2
    }
}
