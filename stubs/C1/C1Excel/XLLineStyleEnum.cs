// Stand-in for the ComponentOne C1Excel: the line of a cell border.
namespace C1.C1Excel
{
    public enum XLLineStyleEnum
    {
        None, Thin, Medium, Dashed, Dotted, Thick, Double, Hair
    }
}
