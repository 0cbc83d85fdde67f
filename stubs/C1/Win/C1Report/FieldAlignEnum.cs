// Stand-in for the ComponentOne C1Report: how a field's text sits in its box.
namespace C1.Win.C1Report
{
    public enum FieldAlignEnum
    {
        LeftTop = 0, LeftMiddle = 1, LeftBottom = 2, CenterTop = 3, CenterMiddle = 4, CenterBottom = 5, RightTop = 6, RightMiddle = 7, RightBottom = 8, General = 9, JustTop = 10, JustMiddle = 11, JustBottom = 12, LeftWithWordWrap = 13, CenterWithWordWrap = 14, RightWithWordWrap = 15, GeneralTop = 16, GeneralCenter = 17, GeneralBottom = 18
    }
}
