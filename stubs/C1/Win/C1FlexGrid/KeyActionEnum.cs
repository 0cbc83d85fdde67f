// Stand-in for the ComponentOne C1FlexGrid: what the Enter and Tab keys do (move down, move across, move across and out of the grid, nothing).
namespace C1.Win.C1FlexGrid
{
    public enum KeyActionEnum
    {
        None, MoveDown, MoveAcross, MoveAcrossOut, Leave
    }
}
