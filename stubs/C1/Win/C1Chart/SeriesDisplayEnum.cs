// Stand-in for the ComponentOne C1Chart: whether a data series is shown.
namespace C1.Win.C1Chart
{
    public enum SeriesDisplayEnum
    {
        Show, Hide, Exclude, ExcludeHoles
    }
}
