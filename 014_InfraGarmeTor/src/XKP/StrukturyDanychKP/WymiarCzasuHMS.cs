/*
 * Represents a span of hours, minutes and seconds that converts to and from two decimal encodings.
 * DecimalHM is fractional hours, where 7h30 is 7.5; InfraSqlHM keeps minutes in the two decimal
 * places, where 7h30 is 7.30. All comparisons, equality, hashing and arithmetic go through
 * DecimalHM, so seconds are ignored and each arithmetic result comes back with minutes carried
 * into hours and seconds set to zero. FromHMString parses text that uses the current culture's
 * decimal separator, and JakoTimeSpan with the implicit conversion hands the value to
 * TimeSpan-based code.
 */
using System;
using System.Globalization;
using System.Propel.ObiektyDomenowe;
using System.Propel.ObiektyDomenowe.DP;
using Infra.Typy;

namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    public struct WymiarCzasuHMS
    {
        public static readonly WymiarCzasuHMS Zero = new WymiarCzasuHMS(0, 0, 0);

        int godziny;
        public int minuty;
        public int sekundy;

        public int Godziny { get { return this.godziny; } set { this.godziny = value; } }
        public int Minuty { get { return this.minuty; } set { this.minuty = value; } }
        public int Sekundy { get { return this.sekundy; } set { this.sekundy = value; } }

        public WymiarCzasuHMS(int godziny, int minuty, int sekundy)
        {
            this.godziny = godziny;
            this.minuty = minuty;
            this.sekundy = sekundy;
        }

        public WymiarCzasuHMS(DateTime dataCzas)
        {
            this.godziny = dataCzas.Hour;
            this.minuty = dataCzas.Minute;
            this.sekundy = dataCzas.Second;
        }

        public WymiarCzasuHMS(TimeSpan okres)
        {
            this.godziny = okres.Hours;
            this.minuty = okres.Minutes;
            this.sekundy = okres.Seconds;

            // Only a positive day count is folded into hours, so 1 day 2 hours becomes 26h;
            // milliseconds are dropped.
            if (okres.Days > 0)
                this.godziny += 24 * okres.Days;
        }

        public decimal DecimalHM
        { 
            // Minutes above 59 still count: 1h90m reads as 2.5, the same as 2h30m.
            get { return this.Godziny + (Minuty / 60m); }
            set
            {
                // The whole part gives the hours and the rest is rounded away from zero to
                // minutes; 7.999 gives 7 and round(59.94) = 60, which the check below carries over
                // to 8h00.
                int godz = Convert.ToInt32(Decimal.Truncate(value));
                int minut = Convert.ToInt32(Math.Round(60m * (value - godz), MidpointRounding.AwayFromZero));
                if (minut == 60)
                {
                    godz += 1;
                    minut = 0;
                }
                this.godziny = godz;
                this.minuty = minut;
                this.sekundy = 0;
            }
        }

        public decimal InfraSqlHM
        {
            // Minutes are not carried in either direction, so 7h75m reads as 7.75, and setting
            // 7.75 gives 7h75m again, not 8h15m; the setter rounds away from zero, so 7.305 gives
            // 31 minutes.
            get { return Math.Round(this.godziny + (this.minuty / 100m), 2); }
            set
            {
                this.godziny = Convert.ToInt32(Math.Truncate(value));
                this.minuty = Convert.ToInt32(Math.Round(100m * (value - this.godziny), MidpointRounding.AwayFromZero));
                this.sekundy = 0;
            }
        }

        public static WymiarCzasuHMS FromInfraSqlHM(decimal infraSqlHM)
        {
            return new WymiarCzasuHMS{ InfraSqlHM = infraSqlHM };
        }

        public static WymiarCzasuHMS FromDecimalHM(decimal decimalHM)
        {
            return new WymiarCzasuHMS { DecimalHM = decimalHM };
        }

        public WymiarCzasuHMS NormalizujCzas()
        {
            // Integer division moves whole hours out of the minutes, so 1h135m becomes 3h15m; this
            // changes the variable it is called on and returns a copy.
            this.Godziny += this.Minuty / 60;
            this.Minuty %= 60;
            return this;
        }

        public static WymiarCzasuHMS FromHMString(string tekst, bool skalowacMinuty)
        {
            String separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            String[] split = tekst.Split(new String[] { separator },
                      StringSplitOptions.RemoveEmptyEntries);

            int godz = 0;
            int minut = 0;

            // An empty string gives 0h0m, and text with more than two separated parts keeps only
            // the hours.
            if (split != null)
                if (split.Length >= 1)
                {
                    if (string.IsNullOrEmpty(split[0]))
                        throw new FormatException("Brak części gdzin");
                    godz = int.Parse(split[0]);
                    if (split.Length == 2)
                    {
                        if (!String.IsNullOrEmpty(split[1]))
                            minut = int.Parse(split[1].PadRight(2, '0'));
                    }
                }

            WymiarCzasuHMS result;
            // Without scaling, three-digit minutes stay as written, so "7,125" gives 7h125m; with
            // scaling the digits are reread through InfraSqlHM, so 7.125 becomes round(12.5) = 13
            // minutes.
            if (!skalowacMinuty)
                result = new WymiarCzasuHMS { Godziny = godz, Minuty = minut };
            else
                result = WymiarCzasuHMS.FromInfraSqlHM(decimal.Parse(godz.ToString() + separator + minut.ToString("00")));

            return result;
        }





        public TimeSpan JakoTimeSpan()
        {
            return new TimeSpan(this.Godziny, this.Minuty, this.Sekundy);
        }

        public WymiarCzasuHMS Dodaj(WymiarCzasuHMS wymiar)
        {
            return WymiarCzasuHMS.FromDecimalHM(this.DecimalHM + wymiar.DecimalHM);
        }

        public WymiarCzasuHMS DodajModulo24(WymiarCzasuHMS wymiar)
        {
            // Example: 22h30 plus 3h00 gives 25h30, which is normalized and reduced to 1h30.
            WymiarCzasuHMS wynik = this.Dodaj(wymiar).NormalizujCzas();
            wynik.godziny %= 24;
            return wynik;
        }

        public static implicit operator TimeSpan(WymiarCzasuHMS wymiar)
        {
            return wymiar.JakoTimeSpan();
        }

        public static bool operator <(WymiarCzasuHMS w1, WymiarCzasuHMS w2)
        {
            return w1.DecimalHM < w2.DecimalHM;
        }

        public static bool operator <=(WymiarCzasuHMS w1, WymiarCzasuHMS w2)
        {
            return w1.DecimalHM <= w2.DecimalHM;
        }

        public static bool operator >(WymiarCzasuHMS w1, WymiarCzasuHMS w2)
        {
            return w1.DecimalHM > w2.DecimalHM;
        }

        public static bool operator >=(WymiarCzasuHMS w1, WymiarCzasuHMS w2)
        {
            return w1.DecimalHM >= w2.DecimalHM;
        }

        public static WymiarCzasuHMS operator +(WymiarCzasuHMS w1, WymiarCzasuHMS w2)
        {
            return WymiarCzasuHMS.FromDecimalHM(w1.DecimalHM + w2.DecimalHM);
        }

        public static WymiarCzasuHMS operator -(WymiarCzasuHMS w1, WymiarCzasuHMS w2)
        {
            return WymiarCzasuHMS.FromDecimalHM(w1.DecimalHM - w2.DecimalHM);
        }

        public static WymiarCzasuHMS operator *(WymiarCzasuHMS w1, WymiarCzasuHMS w2)
        {
            // Multiplies the two fractional-hour values, so 2h00 times 1h30 gives 3h00.
            return WymiarCzasuHMS.FromDecimalHM(w1.DecimalHM * w2.DecimalHM);
        }

        public static WymiarCzasuHMS operator *(WymiarCzasuHMS w1, decimal liczba)
        {
            return WymiarCzasuHMS.FromDecimalHM(w1.DecimalHM * liczba);
        }

        public static WymiarCzasuHMS operator /(WymiarCzasuHMS w1, decimal liczba)
        {
            return WymiarCzasuHMS.FromDecimalHM(w1.DecimalHM / liczba);
        }

        public static bool operator ==(WymiarCzasuHMS w1, WymiarCzasuHMS w2)
        {
            // Compares through DecimalHM, so 1h00m30s == 1h00m00s is true, and so is 1h60m ==
            // 2h00m.
            return (w1.Equals(w2));
        }

        public static bool operator !=(WymiarCzasuHMS w1, WymiarCzasuHMS w2)
        {
            return !(w1.Equals(w2));
        }

        public override bool Equals(object obj)
        {
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }

            WymiarCzasuHMS other = (WymiarCzasuHMS)obj;
            return this.DecimalHM == other.DecimalHM;
        }

        public override int GetHashCode()
        {
            return DecimalHM.GetHashCode();
        }

        public override string ToString()
        {
            // Fields are unpadded and separated by dots, so 7h05m00s prints as 7.5.0.
            return string.Format("{0}.{1}.{2}", godziny, minuty, sekundy);
        }
    }
}
