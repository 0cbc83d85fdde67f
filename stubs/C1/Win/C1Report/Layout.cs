// Stand-in for the ComponentOne C1Report: the page layout of a report (in twips: width, margins; orientation).
using System.ComponentModel;

namespace C1.Win.C1Report
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Layout
    {
        public double Width { get; set; } = 11520 - 2 * 1440;
        public double MarginLeft { get; set; } = 1440;
        public double MarginRight { get; set; } = 1440;
        public double MarginTop { get; set; } = 1440;
        public double MarginBottom { get; set; } = 1440;
        public OrientationEnum Orientation { get; set; } = OrientationEnum.Auto;
        /// <summary>Page size in twips (A4 unless set).</summary>
        public double PageWidth { get; set; } = 11906;
        public double PageHeight { get; set; } = 16838;

        public override string ToString() => "";
    }
}
