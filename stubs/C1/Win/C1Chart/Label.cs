// Stand-in for the ComponentOne C1Chart: a text label of the chart, attached to a data point.
namespace C1.Win.C1Chart
{
    public class Label
    {
        public string Text { get; set; } = "";
        public bool Visible { get; set; } = true;
        public Style Style { get; } = new Style();
        public AttachMethodEnum AttachMethod { get; set; } = AttachMethodEnum.DataIndex;
        public AttachMethodData AttachMethodData { get; } = new AttachMethodData();
        public LabelCompassEnum Compass { get; set; } = LabelCompassEnum.North;
        /// <summary>Whether a line joins the label to its point.</summary>
        public bool Connected { get; set; }
        /// <summary>Distance from the point, in pixels.</summary>
        public int Offset { get; set; }
    }
}
