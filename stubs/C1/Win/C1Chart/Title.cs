// Stand-in for the ComponentOne C1Chart: a text of the chart (header, footer, legend title, axis title).
namespace C1.Win.C1Chart
{
    public class Title
    {
        private readonly C1Chart chart;
        private string text = "";
        private bool visible = true;

        internal Title(C1Chart chart)
        {
            this.chart = chart;
        }

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; chart?.Invalidate(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; chart?.Invalidate(); }
        }
    }
}
