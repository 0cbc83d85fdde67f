// Stand-in for the ComponentOne C1Chart: whether the user may move and zoom the chart with the mouse.
namespace C1.Win.C1Chart
{
    public class Interaction
    {
        public bool Enabled { get; set; }
    }
}
