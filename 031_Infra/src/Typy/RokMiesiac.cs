using System;
using System.Globalization;

namespace Infra.Typy
{
    /// <summary>
    /// Miesiąc kalendarzowy danego roku (okres obrachunkowy, miesiąc listy płac, miesiąc należny).
    /// Wartość domyślna (rok 0, miesiąc 0) to RokMiesiac.Pusty.
    /// </summary>
    [Serializable]
    public struct RokMiesiac : IComparable<RokMiesiac>, IComparable, IEquatable<RokMiesiac>
    {
        private int rok;
        private int miesiac;

        /// <summary>Brak wskazania miesiąca.</summary>
        public static readonly RokMiesiac Pusty = default(RokMiesiac);

        public RokMiesiac(int rok, int miesiac)
        {
            if (miesiac < 1 || miesiac > 12)
                throw new ArgumentOutOfRangeException("miesiac", miesiac, "Miesiąc musi być z zakresu 1-12.");
            this.rok = rok;
            this.miesiac = miesiac;
        }

        /// <summary>Miesiąc, w którym leży podana data.</summary>
        public RokMiesiac(DateTime data)
            : this(data.Year, data.Month)
        {
        }

        public int Rok
        {
            get { return rok; }
            set { rok = value; }
        }

        public int Miesiac
        {
            get { return miesiac; }
            set { miesiac = value; }
        }

        /// <summary>Pierwszy dzień miesiąca.</summary>
        public DateTime PoczatekMiesiaca
        {
            get { return new DateTime(rok, miesiac, 1); }
        }

        /// <summary>Ostatni dzień miesiąca (bez części godzinowej).</summary>
        public DateTime KoniecMiesiaca
        {
            get { return new DateTime(rok, miesiac, DateTime.DaysInMonth(rok, miesiac)); }
        }

        /// <summary>Numer kolejny miesiąca licząc od początku ery (rok * 12 + miesiąc - 1).</summary>
        private int NumerMiesiaca
        {
            get { return rok * 12 + miesiac - 1; }
        }

        private static RokMiesiac ZNumeru(int numer)
        {
            int r = numer >= 0 ? numer / 12 : (numer - 11) / 12;
            return new RokMiesiac(r, numer - r * 12 + 1);
        }

        /// <summary>Miesiąc przesunięty o podaną liczbę miesięcy (ujemna - wstecz).</summary>
        public RokMiesiac DodajMiesiace(int liczbaMiesiecy)
        {
            return ZNumeru(NumerMiesiaca + liczbaMiesiecy);
        }

        /// <summary>Liczba miesięcy od podanego miesiąca do tego (ujemna, gdy podany jest późniejszy).</summary>
        public int RoznicaMiesiecy(RokMiesiac od)
        {
            return NumerMiesiaca - od.NumerMiesiaca;
        }

        /// <summary>Liczba dni kalendarzowych miesiąca.</summary>
        public int LiczbaDni
        {
            get { return DateTime.DaysInMonth(rok, miesiac); }
        }

        /// <summary>Cały miesiąc jako przedział od pierwszego do ostatniego dnia.</summary>
        public PrzedzialCzasu JakoPrzedzialCzasu()
        {
            return new PrzedzialCzasu(PoczatekMiesiaca, KoniecMiesiaca);
        }

        /// <summary>true, jeżeli data leży w tym miesiącu.</summary>
        public bool ZawieraDate(DateTime data)
        {
            return data.Year == rok && data.Month == miesiac;
        }

        #region Porównania

        public int CompareTo(RokMiesiac other)
        {
            int w = rok.CompareTo(other.rok);
            return w != 0 ? w : miesiac.CompareTo(other.miesiac);
        }

        int IComparable.CompareTo(object obj)
        {
            if (obj == null)
                return 1;
            if (!(obj is RokMiesiac))
                throw new ArgumentException("Oczekiwano wartości typu RokMiesiac.", "obj");
            return CompareTo((RokMiesiac)obj);
        }

        public bool Equals(RokMiesiac other)
        {
            return rok == other.rok && miesiac == other.miesiac;
        }

        public override bool Equals(object obj)
        {
            return obj is RokMiesiac && Equals((RokMiesiac)obj);
        }

        public override int GetHashCode()
        {
            return rok * 13 + miesiac;
        }

        public static bool operator ==(RokMiesiac a, RokMiesiac b) { return a.Equals(b); }
        public static bool operator !=(RokMiesiac a, RokMiesiac b) { return !a.Equals(b); }
        public static bool operator <(RokMiesiac a, RokMiesiac b) { return a.CompareTo(b) < 0; }
        public static bool operator >(RokMiesiac a, RokMiesiac b) { return a.CompareTo(b) > 0; }
        public static bool operator <=(RokMiesiac a, RokMiesiac b) { return a.CompareTo(b) <= 0; }
        public static bool operator >=(RokMiesiac a, RokMiesiac b) { return a.CompareTo(b) >= 0; }

        #endregion

        /// <summary>Postać "rrrr-mm".</summary>
        public override string ToString()
        {
            return rok.ToString("0000", CultureInfo.InvariantCulture) + "-" + miesiac.ToString("00", CultureInfo.InvariantCulture);
        }
    }
}
