// Stand-in for the ComponentOne C1Input: which settings of a ParseInfo are taken from its control (FormatType 2, CustomFormat 4, NullText 8, EmptyAsNull 16, ErrorMessage 32, TrimStart 64, TrimEnd 128, as the designers' numeric values show).
namespace C1.Win.C1Input
{
    [System.Flags]
    public enum ParseInfoInheritFlags
    {
        None = 0,
        CaseSensitive = 1,
        FormatType = 2,
        CustomFormat = 4,
        NullText = 8,
        EmptyAsNull = 16,
        ErrorMessage = 32,
        TrimStart = 64,
        TrimEnd = 128,
        All = CaseSensitive | FormatType | CustomFormat | NullText | EmptyAsNull | ErrorMessage | TrimStart | TrimEnd,
        AllCultures = 1 << 8,
        AutoConvertDateString = 1 << 9,
        DateTimeFormat = 1 << 10,
        DateTimeSeparator = 1 << 11,
        DefaultDateFields = 1 << 12,
        Format = 1 << 13,
        InputMask = 1 << 14,
        NegativeSign = 1 << 15,
        NumberFormat = 1 << 16,
        NumberSeparator = 1 << 17,
        StrictDigitParse = 1 << 18,
        Use = 1 << 19,
        ValueType = 1 << 20,
        Use2DigitYearConverter = 1 << 21
    }
}
