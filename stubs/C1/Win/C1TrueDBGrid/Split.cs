// Stand-in for the ComponentOne C1TrueDBGrid: a split (a view of the grid); the stand-in has one, holding the
// display columns and the rows shown.
namespace C1.Win.C1TrueDBGrid
{
    public class Split
    {
        internal Split(C1TrueDBGrid grid)
        {
            DisplayColumns = new C1DisplayColumnCollection(grid);
            Rows = new ViewRowCollection();
        }

        public C1DisplayColumnCollection DisplayColumns { get; private set; }

        /// <summary>The rows shown, group rows included.</summary>
        public ViewRowCollection Rows { get; private set; }
    }
}
