// Stand-in for the ComponentOne common library: the named number and date formats of the grids ("Currency",
// "Short Date", ...) as .NET format strings; any other text is taken as a .NET format already.
namespace C1.Common
{
    public static class NamedFormats
    {
        public static string ToNetFormat(string format)
        {
            switch (format ?? "")
            {
                case "General Number": return "G";
                case "Currency": return "C";
                case "Fixed": return "F2";
                case "Standard": return "N2";
                case "Percent": return "P";
                case "Scientific": return "E";
                case "Short Date": return "d";
                case "Long Date": return "D";
                case "Medium Date": return "dd MMM yy";
                case "Short Time": return "t";
                case "Long Time": return "T";
                case "Medium Time": return "hh:mm tt";
                case "General Date": return "G";
                case "Edit Mask": return "";
                default: return format ?? "";
            }
        }
    }
}
