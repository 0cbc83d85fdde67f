// Stand-in for the ComponentOne C1Chart: the labels part of the chart.
namespace C1.Win.C1Chart
{
    public class ChartLabels
    {
        public ChartLabelsCollection LabelsCollection { get; } = new ChartLabelsCollection();
    }
}
