// Stand-in for the ComponentOne C1FlexGrid: which node GetNode looks for.
namespace C1.Win.C1FlexGrid
{
    public enum NodeTypeEnum
    {
        Root, Parent, FirstChild, FirstSibling, LastChild, LastSibling, NextSibling, PreviousSibling
    }
}
