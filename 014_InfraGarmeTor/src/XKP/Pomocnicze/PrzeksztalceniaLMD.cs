using System;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.GarmeTor.XKP.Pomocnicze
{
    public class PrzeksztalceniaLMD
    {
        /// <summary>
        /// Przekształca różnicę między datami na lata, miesiące i dni przeważnie przeznaczone na XKPW_L_Okres
        /// </summary>
        /// <param name="datapocz">Data początkowa</param>
        /// <param name="datakonc">Data końcowa</param>
        public static WymiarCzasuLMD ObliczenieLMD(DateTime datapocz, DateTime datakonc) 
        {
            // The end date is moved forward one day so that both the first and the last day count;
            // e.g. 2020-01-01 to 2020-12-31 gives 1 year, 0 months, 0 days.
            Int32 year = datakonc.AddDays(1).Year - datapocz.Year;
            int months = datakonc.AddDays(1).Month - datapocz.Month;
            if (months < 0)
            {
                months += 12;
                year--;
            }
            int days = datakonc.AddDays(1).Day - datapocz.Day;
            // Borrows the length of the month before the month of datakonc+1, where January borrows
            // December. It uses the year of datakonc+1.
            int daysInBeforeMonth = DateTime.DaysInMonth(datakonc.AddDays(1).Year, (datakonc.AddDays(1).Month > 1 ? (datakonc.AddDays(1).Month - 1) : (12)));
            if (days < 0)
            {
                days += daysInBeforeMonth;
                months--;
            }
            // A second wrap, because borrowing a month can turn months negative again.
            if (months < 0)
            {
                months += 12;
                year--;
            }
            return new WymiarCzasuLMD(year, months, days);
        }

        /// <summary>
        /// Przekształca różnicę między datami na lata, miesiące i dni przeważnie przeznaczone na XKPW_L_Okres
        /// </summary>
        /// <param name="datapocz">Data początkowa</param>
        public static WymiarCzasuLMD ObliczenieLMD(int lata, int miesiace, int dni, DateTime datapocz)
        {
            DateTime datakonc;
            // Years first, then months, then days; the order matters around month ends, e.g. Jan
            // 31 plus 1 month gives Feb 28 or 29.
            DateTime data = datapocz.AddYears(lata);
            data = data.AddMonths(miesiace);
            datakonc = data.AddDays(dni);

            return ObliczenieLMD(datapocz, datakonc);
        }
    }
}
