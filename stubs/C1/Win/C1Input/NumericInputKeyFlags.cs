// Stand-in for the ComponentOne C1Input: the keys a numeric editor takes besides the digits (F9 8, Minus 16, Plus 32, Decimal 64, X 128: the designers give integer counts no Decimal bit and amounts the Decimal bit).
namespace C1.Win.C1Input
{
    [System.Flags]
    public enum NumericInputKeyFlags
    {
        None = 0,
        Char = 1,
        F = 2,
        Digits = 4,
        F9 = 8,
        Minus = 16,
        Plus = 32,
        Decimal = 64,
        X = 128,
        PercentSign = 256,
        MinusSign = Minus,
        DecimalPoint = Decimal,
        Standard = F9 | Minus | Plus | Decimal | X
    }
}
