// Stand-in for the ComponentOne C1BarCode: the symbologies of the bar code (the stand-in draws Code 128).
namespace C1.Win.C1BarCode
{
    public enum CodeTypeEnum
    {
        Code128, None
    }
}
