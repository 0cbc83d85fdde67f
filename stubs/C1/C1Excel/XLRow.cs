// Stand-in for the ComponentOne C1Excel: a row of a sheet (height in twips, style).
namespace C1.C1Excel
{
    public class XLRow
    {
        /// <summary>Height in twips (-1: default).</summary>
        public int Height { get; set; } = -1;
        public XLStyle Style { get; set; }
        public bool Visible { get; set; } = true;
    }
}
