/*
 * Holds the filter values a user picks for the monthly hires-and-departures report and turns enum
 * choices into Polish display labels. Each property setter stores its value and then calls
 * OnPropertyChanged, which raises PropertyChanged only when a handler is attached. Equals compares
 * all eight filter fields, so two filter sets with the same choices count as equal, and
 * GetHashCode draws on three of those fields. The static DajOpisSlowny overloads and DajKod need
 * no instance and return an empty string for a value with no case.
 */
namespace Infra.KP.RaportyZatrudnienia.Model
{
    using Infra.GarmeTor.XKP.StrukturyDanychKP;

    /// <summary>
    /// Filter set for the monthly hires-and-departures report. Every setter raises PropertyChanged
    /// with the property's own name, so a bound form refreshes on each change. The class lists
    /// INotifyPropertyChanged among its interfaces, so code that casts to that interface will
    /// find the event.
    /// </summary>
    public class PrzyjZwolRaportMiesiecznyWarunki : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Rok and Miesiac are plain ints with no range check, so any value, including 0 or a month
        /// above 12, is stored and announced as given.
        /// </summary>
        private int rok;
        private int miesiac;
        private TypUmowyEnum rodzajZatrudnienia;
        private StatusUmowyEnum statusOsob;
        private PoziomSumEnum poziomySum;
        private WariantRaportuEnum wariantRaportu;
        /// <summary>
        /// This is the only reference-typed filter field. It starts as null, and Equals treats two
        /// null values as equal.
        /// </summary>
        private string komorkaOrganizacyjna;
        private KryteriaStatystyczneEnum kryteriumStatystyczne;

        public int Rok
        {
            get
            {
                return this.rok;
            }
            set
            {
                this.rok = value;
                OnPropertyChanged("Rok");
            }
        }
        public int Miesiac
        {
            get
            {
                return this.miesiac;
            }
            set
            {
                this.miesiac = value;
                OnPropertyChanged("Miesiac");
            }
        }
        public TypUmowyEnum RodzajZatrudnienia
        {
            get
            {
                return this.rodzajZatrudnienia;
            }
            set
            {
                this.rodzajZatrudnienia = value;
                OnPropertyChanged("RodzajZatrudnienia");
            }
        }
        public StatusUmowyEnum StatusOsob
        {
            get
            {
                return this.statusOsob;
            }
            set
            {   
                this.statusOsob = value;
                OnPropertyChanged("StatusOsob");
            }
        }
        public PoziomSumEnum PoziomySum
        {
            get
            {
                return this.poziomySum;
            }
            set
            {
                this.poziomySum = value;
                OnPropertyChanged("PoziomySum");
            }
        }
        public WariantRaportuEnum WariantRaportu
        {
            get
            {
                return this.wariantRaportu;
            }
            set
            {
                this.wariantRaportu = value;
                OnPropertyChanged("WariantRaportu");
            }
        }
        public string KomorkaOrganizacyjna
        {
            get
            {
                return this.komorkaOrganizacyjna;
            }
            set
            {
                this.komorkaOrganizacyjna = value;
                OnPropertyChanged("KomorkaOrganizacyjna");
            }
        }
        public KryteriaStatystyczneEnum KryteriumStatystyczne
        {
            get
            {
                return this.kryteriumStatystyczne;
            }
            set
            {
                this.kryteriumStatystyczne = value;
                OnPropertyChanged("KryteriumStatystyczne");
            }
        }

        /// <summary>
        /// The as cast makes null or an object of an unrelated type give false rather than throw.
        /// The string field compares by value and is case-sensitive, so "Ab" and "ab" differ, while
        /// every other field compares as an int or enum value.
        /// </summary>
        public override bool Equals(object obj)
        {
            var x = obj as PrzyjZwolRaportMiesiecznyWarunki;

            if (x == null)
                return false;
            else
                return x.komorkaOrganizacyjna == this.komorkaOrganizacyjna && x.kryteriumStatystyczne == this.kryteriumStatystyczne && x.miesiac == this.miesiac &&
                     x.poziomySum == this.poziomySum && x.rodzajZatrudnienia == this.rodzajZatrudnienia && x.rok == this.rok && x.statusOsob == this.statusOsob && x.wariantRaportu == this.wariantRaportu;
        }


        public override int GetHashCode()
        {
            // The hash uses only Rok, Miesiac and StatusOsob. Equals also compares these three, so
            // equal objects always hash alike. Changing any of them after the object is placed in
            // a hash-based collection changes its hash, and the int sum wraps on overflow in the
            // default unchecked context.
            return rok.GetHashCode() + miesiac.GetHashCode() + statusOsob.GetHashCode();
        }

        #region INotifyPropertyChanged Members

        private void OnPropertyChanged(string propName)
        {
            // With no subscriber the event field is null, so setting a property on an unbound
            // instance stores the value and raises nothing.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propName));
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region - Funkcje do zwracania kodów opisów słownych -

        /// <summary>
        /// Each label is shared by two members: Rozwiazane returns the same text as wszyscy, and
        /// Wakat the same as tymczasowi. Members with no case fall through to the empty string.
        /// </summary>
        public static string DajOpisSlowny(StatusUmowyEnum statusUmowy)
        {
            switch (statusUmowy)
            {
                case StatusUmowyEnum.wszyscy:
                case StatusUmowyEnum.Rozwiazane:
                    return "Wszyscy zatrudnieni";
                case StatusUmowyEnum.pracownicy:
                    return "Pracownicy";
                case StatusUmowyEnum.uczniowie:
                case StatusUmowyEnum.Rozwiazanie:
                    return "Uczniowie";
                case StatusUmowyEnum.tymczasowi:
                case StatusUmowyEnum.Wakat:
                    return "Tymczasowi";
                case StatusUmowyEnum.stazysci:
                case StatusUmowyEnum.Zawieszone:
                    return "Stażyści";
                case StatusUmowyEnum.obcy:
                case StatusUmowyEnum.UmowaCywilnoprawna:
                    return "Obcy";
            }

            return "";
        }

        /// <summary>
        /// Derives a one-letter code from the label rather than from the enum: pracownicy gives
        /// "Pracownicy" and so "P", and stazysci gives "Stażyści" and so "S". Paired members share
        /// a label, so they share a code as well: both uczniowie and Rozwiazanie give "U". A member
        /// with no label gives "".
        /// </summary>
        public static string DajKod(StatusUmowyEnum statusUmowy)
        {
            var _opisSlowny = DajOpisSlowny(statusUmowy);
            if (!string.IsNullOrEmpty(_opisSlowny))
                return _opisSlowny[0].ToString();
            else
                return "";
        }

        /// <summary>
        /// Only UmowaOPrace and UmowaCywilnoPrawna have labels; any other value yields
        /// string.Empty.
        /// </summary>
        public static string DajOpisSlowny(TypUmowyEnum rodzajZatrudnienia)
        {
            switch (rodzajZatrudnienia)
            {
                case TypUmowyEnum.UmowaOPrace:
                    return "Umowy o pracę";
                case TypUmowyEnum.UmowaCywilnoPrawna:
                    return "Umowy cywilnoprawne";
            }

            return string.Empty;
        }

        public static string DajOpisSlowny(PoziomSumEnum poziomSum)
        {
            switch (poziomSum)
            {
                case PoziomSumEnum.ogolem:
                    return "Ogółem";
                case PoziomSumEnum.wgKomorek:
                    return "Wg komórek organizacyjnych";
            }
            return string.Empty;
        }

        /// <summary>
        /// Only Imienny and Statystyka have labels here, and the default branch returns "" for
        /// every other member.
        /// </summary>
        public static string DajOpisSlowny(WariantRaportuEnum wariant)
        {
            switch (wariant)
            {
                case WariantRaportuEnum.Imienny:
                    return "Imienny";
                case WariantRaportuEnum.Statystyka:
                    return "Statystyka";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Brak shows as "(brak)" rather than as an empty string, so an empty result means a value
        /// outside the ten listed cases.
        /// </summary>
        public static string DajOpisSlowny(KryteriaStatystyczneEnum kryterium)
        {
            switch (kryterium)
            {
                
                case KryteriaStatystyczneEnum.RodzajStanowiskaPracy:
                    return "Rodzaju stanowiska pracy";
                case KryteriaStatystyczneEnum.SystemPlacy:
                    return "Systemu płacy";
                case KryteriaStatystyczneEnum.StanowiskoPracy:
                    return "Stanowiska pracy";
                case KryteriaStatystyczneEnum.EmeryciRencisci:
                    return "Emeryci / renciści";
                case KryteriaStatystyczneEnum.Mlodociani:
                    return "Młodociani";
                case KryteriaStatystyczneEnum.StopienNiepelnosprawnosci:
                    return "Stopnia niepełnosprawności";
                case KryteriaStatystyczneEnum.KodWyksztalcenia:
                    return "Kodu wykształcenia";
                case KryteriaStatystyczneEnum.KodZawodu:
                    return "Kodu zawodu";
                case KryteriaStatystyczneEnum.Wszystkie:
                    return "Wszystkie";
                case KryteriaStatystyczneEnum.Brak:
                    return "(brak)";
            }

            return string.Empty;
        }


        #endregion
    }
}
