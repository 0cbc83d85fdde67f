// Stand-in for the ComponentOne C1FlexGrid: how the outline tree of the grid is drawn (lines, expand/collapse symbols).
namespace C1.Win.C1FlexGrid
{
    [System.Flags]
    public enum TreeStyleFlags
    {
        None = 0, Lines = 1, Symbols = 2, ButtonBar = 4, Leaf = 8, Simple = Lines | Symbols, Complete = Lines | Symbols | ButtonBar, SimpleLeaf = Simple | Leaf, CompleteLeaf = Complete | Leaf
    }
}
