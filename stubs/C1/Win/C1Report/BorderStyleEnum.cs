// Stand-in for the ComponentOne C1Report: the frame drawn around a field.
namespace C1.Win.C1Report
{
    public enum BorderStyleEnum
    {
        Transparent = 0, Solid = 1, Dash = 2, Dot = 3, DashDot = 4, DashDotDot = 5
    }
}
