// Stand-in for the ComponentOne C1Report: how a field follows the size of its section (kept by the report columns of
// the INFRA framework; the stand-in's rendering does not stretch fields).
namespace C1.Win.C1Report
{
    public enum AnchorEnum
    {
        None = 0, Right = 1, Bottom = 2, Both = 3
    }
}
