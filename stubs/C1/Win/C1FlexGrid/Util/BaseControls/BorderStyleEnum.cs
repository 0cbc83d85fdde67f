// Stand-in for the ComponentOne C1FlexGrid: the border of the grid control (mapped onto the WinForms border).
namespace C1.Win.C1FlexGrid.Util.BaseControls
{
    public enum BorderStyleEnum
    {
        None, FixedSingle, Fixed3D, Light3D, XpThemes, Dot
    }
}
