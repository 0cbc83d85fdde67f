// Stand-in for the ComponentOne C1TrueDBGrid: whether several rows can be selected at once.
namespace C1.Win.C1TrueDBGrid
{
    public enum MultiSelectEnum
    {
        None, Simple, Extended
    }
}
