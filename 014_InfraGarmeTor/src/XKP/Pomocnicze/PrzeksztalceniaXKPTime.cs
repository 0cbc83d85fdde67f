using System;

namespace Infra.GarmeTor.XKP.Pomocnicze
{
    public static class PrzeksztalceniaXKPTime
    {
        /// <summary>
        /// Oblicza wartość z efektywnie przepracowanych godzin - różnica dwóch dat, minuty jako część setna
        /// </summary>
        /// <param name="czaspocz">czas rozpoczęcia wykonywania prac</param>
        /// <param name="czaskonc">czas zakończenia wykonywania prac / razem liczba faktycznie przepracowanych godzin</param>
        public static decimal RoznicaDateTime(DateTime czaspocz, DateTime czaskonc) 
        {
            TimeSpan ts = czaskonc - czaspocz;
            // Minutes become hundredths, not a fraction of an hour: 2h30m gives 2.30. ts.Days is
            // ignored, so spans of 24 hours or more lose whole days.
            return (decimal)ts.Hours + (decimal)ts.Minutes / 100;
            
        }

        /// <summary>
        /// Przeksztalca DateTime na wartość dziesiętną czasu (minuty jako część setna)
        /// </summary>
        public static decimal TimeValueInDecimalType(DateTime czas)
        {
            return czas.Hour + (decimal)czas.Minute / 100;
        }

        /// <summary>
        /// Przeksztalca ciąg znaków na wartość dziesiętną czasu (minuty jako część setna)
        /// </summary>
        public static decimal TimeStringInDecimalType(String czas_string) 
        { 
            DateTime czas = DateTime.Now;
            try
            {
                czas = DateTime.Parse(czas_string);
            }
            catch
            {
                // Unparsable text gives 0, the same result as midnight.
                return 0m;
            }
            return TimeValueInDecimalType(czas);
        }

        /// <summary>
        /// Convert from decimal number as time value to time string
        /// </summary>
        public static String DecimalTimeInTimeString(decimal czas_decimal)
        {
            // The inverse of the hundredths encoding: 2.30 gives "2:30". A fraction of .60 or more
            // gives 60 minutes or above.
            return Convert.ToInt32(Decimal.Truncate(czas_decimal)).ToString("0") + ":"
                + Convert.ToInt32(Math.Abs(Decimal.Remainder(czas_decimal, 1) * 100)).ToString("00");
        }

        /// <summary>
        /// Convert from decimal number as value (with two decimals place) to string limited to two string representation of decimals. 
        /// </summary>
        public static String DecimalValueInTimeString(decimal wartosc_decimal)
        {
            // Treats the fraction as part of an hour: 2.5 gives "2:30".
            return Convert.ToInt32(Decimal.Truncate(wartosc_decimal)).ToString("0") + ":"
                + Convert.ToInt32(Math.Abs(Decimal.Remainder(wartosc_decimal, 1) * 60)).ToString("00");
        }
    }
}
