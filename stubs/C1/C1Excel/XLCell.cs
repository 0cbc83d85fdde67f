// Stand-in for the ComponentOne C1Excel: a cell of a sheet, its value and style.
namespace C1.C1Excel
{
    public class XLCell
    {
        public object Value { get; set; }
        public XLStyle Style { get; set; }
    }
}
