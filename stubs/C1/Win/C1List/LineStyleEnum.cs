// Stand-in for the ComponentOne C1List: the kind of line between the rows of a list.
namespace C1.Win.C1List
{
    public enum LineStyleEnum
    {
        None, Single, Double, Raised, Inset
    }
}
