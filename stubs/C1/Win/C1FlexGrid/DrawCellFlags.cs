// Stand-in for the ComponentOne C1FlexGrid: the parts of a cell DrawCell draws.
namespace C1.Win.C1FlexGrid
{
    [System.Flags]
    public enum DrawCellFlags
    {
        Background = 1, Border = 2, Content = 4, All = Background | Border | Content
    }
}
