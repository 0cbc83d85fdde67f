// Stand-in for the ComponentOne C1Excel: a column of a sheet (width in twips, style of its cells).
namespace C1.C1Excel
{
    public class XLColumn
    {
        /// <summary>Width in twips (-1: default).</summary>
        public int Width { get; set; } = -1;
        public XLStyle Style { get; set; }
        public bool Visible { get; set; } = true;
    }
}
