// Stand-in for the ComponentOne C1List: the view of a combo's list (the stand-in has one) with its display columns.
namespace C1.Win.C1List
{
    public class Split
    {
        public C1DisplayColumnCollection DisplayColumns { get; } = new C1DisplayColumnCollection();
    }
}
