// Part of the Syncfusion.Windows.Forms.Barcode stand-in: Code 128 encoding (ISO/IEC 15417), written for SfBarcode.
using System;
using System.Collections.Generic;

namespace Syncfusion.Windows.Forms.Barcode
{
    /// <summary>
    /// Turns text into Code 128 module widths: code set C for an even run of digits only, else code set B
    /// (ASCII 32..127), then the check symbol and the stop pattern.
    /// </summary>
    internal static class Code128
    {
        private static readonly string[] Patterns =
        {
            "212222", "222122", "222221", "121223", "121322", "131222", "122213", "122312", "132212", "221213",
            "221312", "231212", "112232", "122132", "122231", "113222", "123122", "123221", "223211", "221132",
            "221231", "213212", "223112", "312131", "311222", "321122", "321221", "312212", "322112", "322211",
            "212123", "212321", "232121", "111323", "131123", "131321", "112313", "132113", "132311", "211313",
            "231113", "231311", "112133", "112331", "132131", "113123", "113321", "133121", "313121", "211331",
            "231131", "213113", "213311", "213131", "311123", "311321", "331121", "312113", "312311", "332111",
            "314111", "221411", "431111", "111224", "111422", "121124", "121421", "141122", "141221", "112214",
            "112412", "122114", "122411", "142112", "142211", "241211", "221114", "413111", "241112", "134111",
            "111242", "121142", "121241", "114212", "124112", "124211", "411212", "421112", "421211", "212141",
            "214121", "412121", "111143", "111341", "131141", "114113", "114311", "411113", "411311", "113141",
            "114131", "311141", "411131", "211412", "211214", "211232", "2331112"
        };

        private const int StartB = 104;
        private const int StartC = 105;
        private const int Stop = 106;

        /// <summary>Symbol values of the text, start and check symbols included, stop excluded.</summary>
        public static List<int> Values(string text)
        {
            text = text ?? "";
            List<int> values = new List<int>();
            bool digits = text.Length > 0 && text.Length % 2 == 0;
            foreach (char c in text)
                digits &= c >= '0' && c <= '9';
            if (digits)
            {
                values.Add(StartC);
                for (int i = 0; i < text.Length; i += 2)
                    values.Add((text[i] - '0') * 10 + (text[i + 1] - '0'));
            }
            else
            {
                values.Add(StartB);
                foreach (char c in text)
                {
                    if (c < 32 || c > 127)
                        throw new ArgumentException("Code 128 B cannot encode the character '" + c + "'.");
                    values.Add(c - 32);
                }
            }
            int sum = values[0];
            for (int i = 1; i < values.Count; i++)
                sum += values[i] * i;
            values.Add(sum % 103);
            return values;
        }

        /// <summary>Widths in modules, bar first and alternating bar/space, of the whole symbol.</summary>
        public static List<int> Modules(string text)
        {
            List<int> widths = new List<int>();
            List<int> values = Values(text);
            values.Add(Stop);
            foreach (int v in values)
                foreach (char w in Patterns[v])
                    widths.Add(w - '0');
            return widths;
        }
    }
}
