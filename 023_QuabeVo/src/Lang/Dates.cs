using System;
using System.Text;

namespace QuabeVo.Lang
{
    /// <summary>
    /// Daty i czasy w postaci tekstu wg obrazka (picture) w starym stylu: litery D, M, Y (dzień,
    /// miesiąc, rok) albo H, M, S (godzina, minuta, sekunda), lub same znaki '#' na cyfry.
    /// </summary>
    public static class Dates
    {
        /// <summary>
        /// Data, od której zaczynają nowe rekordy. Dzisiejsza, chyba że ustawienie DefaultDate
        /// podało inną (GlobalInit.ConfigureParameters).
        /// </summary>
        public static DateTime InitialDate = DateTime.Today;

        /// <summary>
        /// Bieżący czas dnia, z dokładnością do sekundy.
        /// </summary>
        public static TimeSpan Time()
        {
            TimeSpan now = DateTime.Now.TimeOfDay;
            return new TimeSpan(now.Hours, now.Minutes, now.Seconds);
        }

        /// <summary>
        /// Data wg obrazka. Litery: "DD/MM/YYYY" daje np. "05/03/2021", "YY" rok dwucyfrowo, "Z" na
        /// końcu jest pomijane. Znaki '#' dostają kolejne cyfry daty w porządku dzień, miesiąc, rok
        /// (albo rok, miesiąc, dzień, gdy obrazek zaczyna się od "####"), czyli "##/##/####" daje
        /// "05/03/2021". Pusta data (DateTime.MinValue) daje obrazek ze spacjami w miejscu cyfr.
        /// </summary>
        public static string DateToString(DateTime date, string picture)
        {
            if (string.IsNullOrEmpty(picture))
                picture = Language.DefaultDateFormat.ToUpper();
            picture = picture.Replace("Z", "");
            bool empty = date == DateTime.MinValue;

            if (picture.IndexOf('#') >= 0)
            {
                string digits = date.ToString(picture.StartsWith("####") ? "yyyyMMdd" : "ddMMyyyy");
                StringBuilder sb = new StringBuilder(picture.Length);
                int d = 0;
                foreach (char c in picture)
                {
                    if (c == '#')
                        sb.Append(empty || d >= digits.Length ? ' ' : digits[d++]);
                    else
                        sb.Append(c);
                }
                return sb.ToString();
            }

            StringBuilder result = new StringBuilder(picture.Length);
            int i = 0;
            while (i < picture.Length)
            {
                char c = picture[i];
                int run = 1;
                while (i + run < picture.Length && picture[i + run] == c)
                    run++;
                string part;
                switch (c)
                {
                    case 'D': part = date.Day.ToString().PadLeft(run, '0'); break;
                    case 'M': part = date.Month.ToString().PadLeft(run, '0'); break;
                    case 'Y': part = (run <= 2 ? date.Year % 100 : date.Year).ToString().PadLeft(run, '0'); break;
                    default: part = new string(c, run); break;
                }
                if (empty && (c == 'D' || c == 'M' || c == 'Y'))
                    part = new string(' ', run);
                result.Append(part);
                i += run;
            }
            return result.ToString();
        }

        /// <summary>
        /// Brak daty daje pusty tekst.
        /// </summary>
        public static string DateToString(DateTime? date, string picture)
        {
            if (!date.HasValue)
                return "";
            return DateToString(date.Value, picture);
        }

        /// <summary>
        /// Czas wg obrazka: H godziny, M minuty, S sekundy, każde dwucyfrowo (np. "HH:MM:SS" daje
        /// "14:30:05", "HHMMSS" daje "143005"); znaki '#' dostają kolejne cyfry godzin, minut i
        /// sekund. Inne znaki obrazka są przepisywane.
        /// </summary>
        public static string TimeToString(TimeSpan time, string picture)
        {
            if (string.IsNullOrEmpty(picture))
                picture = "HH:MM:SS";
            string digits = ((int)time.TotalHours).ToString("00") + time.Minutes.ToString("00") + time.Seconds.ToString("00");
            StringBuilder sb = new StringBuilder(picture.Length);
            int h = 0, m = 0, s = 0, d = 0;
            foreach (char c in picture)
            {
                switch (c)
                {
                    case 'H': sb.Append(h < 2 ? digits[h++] : '0'); break;
                    case 'M': sb.Append(m < 2 ? digits[2 + m++] : '0'); break;
                    case 'S': sb.Append(s < 2 ? digits[4 + s++] : '0'); break;
                    case '#': sb.Append(d < digits.Length ? digits[d++] : '0'); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Brak czasu daje pusty tekst.
        /// </summary>
        public static string TimeToString(TimeSpan? time, string picture)
        {
            if (!time.HasValue)
                return "";
            return TimeToString(time.Value, picture);
        }
    }
}
