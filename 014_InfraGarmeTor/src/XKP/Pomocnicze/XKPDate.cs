using System;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.GarmeTor.XKP.Pomocnicze
{
    public class XKPDate
    {
        /// <summary>
        /// Pierwszy dzień roku - taki sam rok
        /// </summary>
        public static DateTime PoczatekRoku(int rok)
        {
            return new DateTime(rok, 1, 1);
        }

        /// <summary>
        /// Pierwszy dzień roku - taki sam rok jak podany w dacie
        /// </summary>
        public static DateTime PoczatekRoku(DateTime data)
        {
            return new DateTime(data.Year, 1, 1);
        }

        /// <summary>
        /// Ostatni dzień roku - taki sam rok
        /// </summary>
        public static DateTime KoniecRoku(int rok)
        {
            return new DateTime(rok, 12, 31);
        }

        /// <summary>
        /// Ostatni dzień roku - taki sam rok jak podany w dacie
        /// </summary>
        public static DateTime KoniecRoku(DateTime data)
        {
            return new DateTime(data.Year, 12, 31);
        }


        /// <summary>
        /// Zwraca numer dnia tygodnia
        /// </summary>
        /// <param name="data">Data</param>
        public static DniTygodniaEnum DzienTygodnia(DateTime data)
        {
            // Sunday is the fallback, but every DayOfWeek value has its own case.
            DniTygodniaEnum ret = DniTygodniaEnum.Niedziela;
            switch (data.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    {
                        ret = DniTygodniaEnum.Niedziela;
                        break;
                    }
                case DayOfWeek.Monday:
                    {
                        ret = DniTygodniaEnum.Poniedzialek;
                        break;
                    }
                case DayOfWeek.Tuesday:
                    {
                        ret = DniTygodniaEnum.Wtorek;
                        break;
                    }
                case DayOfWeek.Wednesday:
                    {
                        ret = DniTygodniaEnum.Sroda;
                        break;
                    }
                case DayOfWeek.Thursday:
                    {
                        ret = DniTygodniaEnum.Czwartek;
                        break;
                    }
                case DayOfWeek.Friday:
                    {
                        ret = DniTygodniaEnum.Piatek;
                        break;
                    }
                case DayOfWeek.Saturday:
                    {
                        ret = DniTygodniaEnum.Sobota;
                        break;
                    }
                default: break;
            }
            return ret;
        }

        /// <summary>
        /// Zwraca DateTime.ToShortDateString jeżeli data nie jest null w bazie (równa od DataMinimalna) - w przeciwnym przypadku zwraca string null - "".
        /// </summary>
        /// <param name="data">Data do konwersji na date String w wersji short.</param>
        public static String ToShortDateString(DateTime data)
        {
            // Dates before DataMinimalna count as empty database values and are shown as "".
            if (data < XKPConst.DataMinimalna)
            {
                return "";
            }

            return data.ToShortDateString();
        }

        /// <summary>Zwraca długość ShortDateString właściwą przy wybranych ustawieniach daty w regional settings control panel</summary>
        public static int ShortDateStringLength
        {
            // Measured from today's date in the current culture; dates with one-digit days or
            // months can be shorter, depending on the format.
            get { return DateTime.Now.ToShortDateString().Length;  }
        }

        /// <summary>Łączy date i czas w jeden DateTime</summary>
        public static DateTime SetTime(DateTime data, DateTime czas)
        {
            // Seconds and milliseconds of czas are dropped.
            DateTime ret = data.Date;
            ret = ret.AddHours(czas.Hour);
            return ret.AddMinutes(czas.Minute);
        }

    }
}
