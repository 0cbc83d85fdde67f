using System;
using System.Globalization;

namespace Infra.GarmeTor.XKP.Pomocnicze
{
    /// <summary>
    /// Zwraca stałe parametry formatowania na potrzeby kontroli zunifikowanej z formatowaniem wg standardów XKWB
    /// </summary>
    public static class XKPCustomFormat
    {
        /// <summary>
        /// Format Currency bez oznaczenia waluty do użytku w kontrolach INFRA
        /// </summary>
        public static String CurrencyBezWaluty(int liczbaznakow)
        {
            // (?,9999.99) na ile znaków uzupełnić zer z lewej strony, 

            if (liczbaznakow < 4) { liczbaznakow = 4; }
            // e.g. 7 gives "###0.00", a whole-number part of up to 4 digits with at least one
            // zero; values below 4 are raised to 4.
            return "0".PadLeft(liczbaznakow - 4, '#') + ".00";
        }

        public static String Wspolczynnik(int calkowite, int dokladnosc)
        {
            if (calkowite < 0) { calkowite = 0; }
            if (dokladnosc < 0) { dokladnosc = 0; }
            // e.g. (3, 2) gives "##0.#0". A precision of 0 still leaves a trailing ".0".
            return "0".PadLeft(calkowite, '#') + "." + "0".PadLeft(dokladnosc, '#');
        }

        public static String Decimal4Expression(decimal wartosc)
        {
            // InvariantInfo always gives a '.' decimal separator, as DataColumn expressions
            // require.
            return wartosc.ToString("G", NumberFormatInfo.InvariantInfo);
        }

        public static String ShortDate4Expression(DateTime data)
        {
            return data.ToString("yyyy-MM-dd");
        }

        public static String ShortTime4Expression(DateTime czas)
        {
            // "HH" is a 24-hour clock, so 14:05 gives "14:05".
            return czas.ToString("HH:mm");
        }
    }
}
