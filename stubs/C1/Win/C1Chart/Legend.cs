// Stand-in for the ComponentOne C1Chart: the legend of the chart (its title and whether it is shown).
namespace C1.Win.C1Chart
{
    public class Legend : Title
    {
        internal Legend(C1Chart chart) : base(chart) { }
    }
}
