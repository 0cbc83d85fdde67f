// Stand-in for the ComponentOne C1Report: the page orientation of a report.
namespace C1.Win.C1Report
{
    public enum OrientationEnum
    {
        Auto = 0, Portrait = 1, Landscape = 2
    }
}
