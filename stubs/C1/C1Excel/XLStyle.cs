// Stand-in for the ComponentOne C1Excel: a cell style of a workbook (number format, wrapping, alignment, borders,
// font and colours), written to the file by the workbook.
using System.Drawing;
using System.Globalization;

namespace C1.C1Excel
{
    public class XLStyle
    {
        public XLStyle(C1XLBook book)
        {
            Book = book;
        }

        public C1XLBook Book { get; private set; }

        /// <summary>The Excel number format.</summary>
        public string Format { get; set; } = "";
        public bool WordWrap { get; set; }
        public XLAlignHorzEnum AlignHorz { get; set; } = XLAlignHorzEnum.General;
        public XLLineStyleEnum BorderLeft { get; set; }
        public XLLineStyleEnum BorderRight { get; set; }
        public XLLineStyleEnum BorderTop { get; set; }
        public XLLineStyleEnum BorderBottom { get; set; }
        public Font Font { get; set; }
        /// <summary>
        /// ForeColor and BackColor are kept here, but Save never writes them to the file in this
        /// stub, unlike C1Excel, which saves the colours of a style.
        /// </summary>
        public Color ForeColor { get; set; } = Color.Empty;
        public Color BackColor { get; set; } = Color.Empty;

        /// <summary>The Excel form of a .NET format ("N2" gives "#,##0.00", "d" the culture's short date).</summary>
        public static string FormatDotNetToXL(string format)
        {
            if (string.IsNullOrEmpty(format)) return "";
            char k = char.ToUpperInvariant(format[0]);
            int digits = format.Length > 1 && int.TryParse(format.Substring(1), out int d) ? d : 2;
            string dec = digits > 0 ? "." + new string('0', digits) : "";
            if (format.Length <= 3)
            {
                switch (format[0])
                {
                    case 'd': return ToXLDate(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
                    case 'D': return ToXLDate(CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern);
                    case 'g': case 'G': if (format.Length == 1) return ToXLDate(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern) + " hh:mm"; break;
                    case 't': return "hh:mm";
                    case 'T': return "hh:mm:ss";
                }
                switch (k)
                {
                    case 'N': return "#,##0" + dec;
                    case 'F': return "0" + dec;
                    case 'C': return "#,##0" + dec + " \"" + CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol + "\"";
                    case 'P': return "0" + dec + "%";
                    case 'E': return "0" + dec + "E+00";
                }
            }
            return ToXLDate(format);
        }

        private static string ToXLDate(string netPattern) => netPattern.Replace("HH", "hh").Replace("tt", "AM/PM").Replace("MM", "\u0001").Replace("mm", "\u0002")
            .Replace("\u0001", "mm").Replace("\u0002", "mm").Replace("M", "m");
    }
}
