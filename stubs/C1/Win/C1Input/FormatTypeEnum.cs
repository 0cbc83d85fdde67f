// Stand-in for the ComponentOne C1Input: how a value is turned into text (the .NET standard formats, a custom format, or the Formatting event). The numbers follow the designers' numeric casts (1 event, 2 custom, 4 standard number, 18 short date).
namespace C1.Win.C1Input
{
    public enum FormatTypeEnum
    {
        DefaultFormat = 0,
        UseEvent = 1,
        CustomFormat = 2,
        GeneralNumber = 3,
        StandardNumber = 4,
        Currency = 5,
        FixedPoint = 6,
        Percent = 7,
        Scientific = 8,
        Integer = 9,
        Decimal = 10,
        FloatingPoint = 11,
        Hexadecimal = 12,
        YesNo = 13,
        TrueFalse = 14,
        OnOff = 15,
        GeneralDate = 16,
        LongDate = 17,
        ShortDate = 18,
        MediumDate = 19,
        LongTime = 20,
        MediumTime = 21,
        ShortTime = 22,
        LongDateShortTime = 23,
        LongDateLongTime = 24,
        ShortDateShortTime = 25,
        ShortDateLongTime = 26,
        GeneralString = 27,
        UseValueType = 28,
        Standard = 29,
        LongDatePattern = 30,
        ShortDateMonthFirst = 31,
        ShortDateNumericYear = 32,
        DateTime = 33,
        UsuallyDateTime = 34,
        YearMonth = 35,
        YearAndMonth = 36
    }
}
