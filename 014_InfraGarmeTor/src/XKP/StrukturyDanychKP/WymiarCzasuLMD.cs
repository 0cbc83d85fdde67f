/*
 * Holds a span of years, months and days. It is built from three numbers, from a date's year,
 * month and day parts, or as the inclusive length between two dates. It converts to two decimals:
 * DecimalLM, where months are twelfths of a year, and WymiarLM, where months sit in the two
 * decimal places. Adding two values sums DecimalLM and the days separately.
 */
using System;

using System.Propel.ObiektyDomenowe;
using System.Propel.ObiektyDomenowe.DP;
using Infra.Typy;

namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    public struct WymiarCzasuLMD
    {
        int lata;
        int miesiace;
        int dni;

        public int Lata { get { return this.lata; } }
        public int Miesiace { get { return this.miesiace; } }

        public int MiesiaceZRoku
        {
            get
            {
                // A whole-year span reports 12 here: 2y0m gives 12, while 0y0m gives 0.
                if (this.miesiace == 0 && this.lata > 0)
                    return 12;
                return this.miesiace;
            }
        }

        public int Dni { get { return this.dni; } }

        public WymiarCzasuLMD(int lata, int miesiace, int dni)
        {
            this.lata = lata;
            this.miesiace = miesiace;
            this.dni = dni;
        }

        public WymiarCzasuLMD(DateTime data)
        {
            this.lata = data.Year;
            this.miesiace = data.Month;
            this.dni = data.Day;
        }

        public WymiarCzasuLMD(DateTime dataOd, DateTime dataDo)
        {
            // Last day of dataOd's month; its day number is what gets borrowed when the day
            // difference goes negative.
            DateTime modulo = new DateTime(dataOd.Year, dataOd.Month, 1).AddMonths(1).AddDays(-1);
            // Adding a day makes both ends count. For example, from day 20 of a 30-day month to
            // day 9 of the next, dataDo becomes day 10, the day difference is -10 and borrowing 30
            // gives 20, the month difference becomes 0, and the result is 0y0m20d.
            dataDo = dataDo.AddDays(1);
            this.lata = dataDo.Year - dataOd.Year;
            this.miesiace = dataDo.Month - dataOd.Month;
            this.dni = dataDo.Day - dataOd.Day;

            if (this.dni < 0)
            {
                this.dni += modulo.Day;
                this.miesiace--;
            }
            if (this.miesiace < 0)
            {
                this.miesiace += 12;
                this.lata--;
            }
        }

        /// <summary>
        /// DataOd and DataDo must both have values, since reading Value on an empty nullable
        /// throws.
        /// </summary>
        public WymiarCzasuLMD(Infra.Typy.PrzedzialCzasu okres)
            : this(okres.DataOd.Value, okres.DataDo.Value)
        {
        }

        public override string ToString()
        {
            return String.Format("{0}:{1}:{2}", this.lata.ToString("00"), this.miesiace.ToString("00"), this.dni.ToString("00"));
        }

        public decimal DecimalLM
        {
            get { return this.lata + (miesiace / 12m); }
            set
            {
                int cale = Convert.ToInt32(Decimal.Truncate(value));
                // Convert.ToInt32 on a decimal rounds to nearest with ties to even, so 1.5 gives
                // 1y6m.
                int cz_ulam = Convert.ToInt32 (12m * (value - cale));

                this.lata = cale;
                this.miesiace = cz_ulam;
                this.dni = 0;
            }
        }

        public decimal WymiarLM
        {
            get { return this.lata + (miesiace / 100m); }
            set 
            { 
                this.lata = Convert.ToInt32(Decimal.Truncate(value));
                this.miesiace = Convert.ToInt32(100m * (value - this.lata));
                this.dni = 0;
            }
        }

        public static WymiarCzasuLMD operator +(WymiarCzasuLMD w1, WymiarCzasuLMD w2)
        {
            // DecimalLM is assigned first and zeroes dni, and only then is dni set, so reordering
            // would lose the days. Days are never carried into months, while months do carry into
            // years: 0y8m + 0y6m gives 1y2m.
            WymiarCzasuLMD wynik = new WymiarCzasuLMD
            {
                DecimalLM = w1.DecimalLM + w2.DecimalLM,
                dni = w1.dni + w2.dni
            };
            return wynik;
        }
    }
}
