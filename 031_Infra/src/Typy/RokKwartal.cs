/*
 * Represents one calendar quarter of one year as a value that can be compared and tested for
 * equality, ordered first by year and then by quarter. The date constructor maps months 1–3 to
 * quarter 1, 4–6 to 2, and so on. ZawieraDate uses the same mapping. Start and end dates, shifting
 * and text form are all computed from the two stored fields.
 */
using System;
using System.Globalization;

namespace Infra.Typy
{
    /// <summary>Kwartał kalendarzowy danego roku (np. okres należności składnika kwartalnego).</summary>
    [Serializable]
    public struct RokKwartal : IComparable<RokKwartal>, IEquatable<RokKwartal>
    {
        private int rok;
        private int kwartal;

        public RokKwartal(int rok, int kwartal)
        {
            if (kwartal < 1 || kwartal > 4)
                throw new ArgumentOutOfRangeException("kwartal", kwartal, "Kwartał musi być z zakresu 1-4.");
            this.rok = rok;
            this.kwartal = kwartal;
        }

        /// <summary>Kwartał, w którym leży podana data.</summary>
        public RokKwartal(DateTime data)
            : this(data.Year, (data.Month - 1) / 3 + 1)
        {
        }

        public int Rok
        {
            get { return rok; }
        }

        public int Kwartal
        {
            get { return kwartal; }
        }

        /// <summary>Pierwszy dzień kwartału.</summary>
        public DateTime PoczatekKwartalu
        {
            // The first month is (kwartal - 1) * 3 + 1, so quarter 3 starts on 1 July.
            get { return new DateTime(rok, (kwartal - 1) * 3 + 1, 1); }
        }

        /// <summary>Ostatni dzień kwartału.</summary>
        public DateTime KoniecKwartalu
        {
            // Adds three months to the start and steps back one day. For quarter 1 of 2024 that is
            // 1 April minus one day, which is 31 March.
            get { return PoczatekKwartalu.AddMonths(3).AddDays(-1); }
        }

        /// <summary>Kwartał przesunięty o podaną liczbę kwartałów (ujemna - wstecz).</summary>
        public RokKwartal DodajKwartaly(int liczbaKwartalow)
        {
            // Counts quarters from year 0 quarter 1, so the shift becomes plain addition.
            int numer = rok * 4 + kwartal - 1 + liczbaKwartalow;
            // Uses floor division, because C# integer division truncates toward zero. For example,
            // number -1 gives r = -1 and quarter 4, which is year -1 quarter 4.
            int r = numer >= 0 ? numer / 4 : (numer - 3) / 4;
            return new RokKwartal(r, numer - r * 4 + 1);
        }

        public bool ZawieraDate(DateTime data)
        {
            return data.Year == rok && (data.Month - 1) / 3 + 1 == kwartal;
        }

        public int CompareTo(RokKwartal other)
        {
            int w = rok.CompareTo(other.rok);
            return w != 0 ? w : kwartal.CompareTo(other.kwartal);
        }

        public bool Equals(RokKwartal other)
        {
            return rok == other.rok && kwartal == other.kwartal;
        }

        public override bool Equals(object obj)
        {
            return obj is RokKwartal && Equals((RokKwartal)obj);
        }

        public override int GetHashCode()
        {
            return rok * 5 + kwartal;
        }

        public static bool operator ==(RokKwartal a, RokKwartal b) { return a.Equals(b); }
        public static bool operator !=(RokKwartal a, RokKwartal b) { return !a.Equals(b); }
        public static bool operator <(RokKwartal a, RokKwartal b) { return a.CompareTo(b) < 0; }
        public static bool operator >(RokKwartal a, RokKwartal b) { return a.CompareTo(b) > 0; }
        public static bool operator <=(RokKwartal a, RokKwartal b) { return a.CompareTo(b) <= 0; }
        public static bool operator >=(RokKwartal a, RokKwartal b) { return a.CompareTo(b) >= 0; }

        /// <summary>Postać "rrrr/k".</summary>
        public override string ToString()
        {
            // The year is padded to four digits, so year 2024 quarter 3 prints as "2024/3".
            return rok.ToString("0000", CultureInfo.InvariantCulture) + "/" + kwartal.ToString(CultureInfo.InvariantCulture);
        }
    }
}
