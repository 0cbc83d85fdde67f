// Stand-in for the ComponentOne C1Chart: the labels of the chart.
using System.Collections.ObjectModel;

namespace C1.Win.C1Chart
{
    public class ChartLabelsCollection : Collection<Label>
    {
        public Label AddNewLabel()
        {
            var l = new Label();
            Add(l);
            return l;
        }
    }
}
