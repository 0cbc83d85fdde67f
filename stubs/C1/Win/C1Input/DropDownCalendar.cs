// Stand-in for the ComponentOne C1Input: the calendar a date editor drops down (limits, Today and Clear buttons).
using System;
using System.ComponentModel;
using System.Globalization;

namespace C1.Win.C1Input
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DropDownCalendar
    {
        public DateTime MinDate { get; set; } = new DateTime(1753, 1, 1);
        public DateTime MaxDate { get; set; } = new DateTime(9998, 12, 31);
        public bool ShowToday { get; set; } = true;
        public bool ShowClearButton { get; set; } = true;
        public UIStrings UIStrings { get; } = new UIStrings();

        public int GetDaysInMonth(int year, int month) => CultureInfo.CurrentCulture.Calendar.GetDaysInMonth(year, month);

        public override string ToString() => "";
    }
}
