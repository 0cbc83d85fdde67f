// Stand-in for the ComponentOne C1TrueDBGrid: how the current cell or row is marked (HighlightRow selects the whole row).
namespace C1.Win.C1TrueDBGrid
{
    public enum MarqueeEnum
    {
        DottedCellBorder, SolidCellBorder, HighlightCell, HighlightRow, HighlightRowRaiseCell, NoMarquee, FloatingEditor, DottedRowBorder
    }
}
