// Stand-in for the ComponentOne C1Input: which settings of a FormatInfo are taken from its control. The bits follow the designers' numeric values (FormatType 2, CustomFormat 4, NullText 8, EmptyAsNull 16, TrimStart 64, TrimEnd 128); the other names take no part in inheriting.
namespace C1.Win.C1Input
{
    [System.Flags]
    public enum FormatInfoInheritFlags
    {
        None = 0,
        FormatType = 2,
        CustomFormat = 4,
        NullText = 8,
        EmptyAsNull = 16,
        CalendarType = 32,
        TrimStart = 64,
        TrimEnd = 128,
        All = FormatType | CustomFormat | NullText | EmptyAsNull | CalendarType | TrimStart | TrimEnd,
        Alignment = 1 << 8,
        AllCultures = 1 << 9,
        AutoFormat = 1 << 10,
        CaseSensitive = 1 << 11,
        CurrencySymbol = 1 << 12,
        CustomEditMask = 1 << 13,
        DateAndTimeFormatInfoSettings = 1 << 14,
        DateFormat = 1 << 15,
        DecimalFormatUseCurrencySymbol = 1 << 16,
        DecimalSeparator = 1 << 17,
        DecimalZeroBlank = 1 << 18,
        DecimalZeroDisplay = 1 << 19,
        DecimalZeroMode = 1 << 20,
        EditMask = 1 << 21,
        Format = 1 << 22,
        GroupSeparator = 1 << 23,
        NegativeColor = 1 << 24,
        NegativeInRed = 1 << 25,
        NullValue = 1 << 26,
        PositiveColor = 1 << 27,
        Trimming = 1 << 28,
        Type = 1 << 29,
        UseIME = 1 << 30,
        ValueType = 1 << 31
    }
}
