/*
 * Two data classes for a monthly employment report. RaportMiesiecznyWarunki holds the report's
 * filter settings (year, month, contract type, status, change range and variant), and each setter
 * raises PropertyChanged so a bound form refreshes. Its static DajOpisSlowny overloads turn those
 * enum values into Polish labels, and DajKod derives a one-letter code from the status label.
 * RuchZatrudnienia is one row of employment movement. Its read-only properties derive the change
 * kind, its description and the gender and working-time labels from the stored fields, and it
 * defines value equality over all of its fields.
 */
using System;
using System.ComponentModel;
using C1.Win.C1TrueDBGrid;
using System.Windows.Forms;

using C1.C1Preview;

using Infra.GarmeTor;
using Struktury = Infra.GarmeTor.XKP.StrukturyDanychKP;
using S = Infra.GarmeTor.XKP.StrukturyDanychKP;
using Kp = Infra.GarmeTor.XKP.StrukturyDanychKP;


namespace Infra.KP.RaportyZatrudnienia.Model
{
    using Struktury = Infra.GarmeTor.XKP.StrukturyDanychKP;
    #region public class RaportMiesiecznyWarunki : INotifyPropertyChanged

    public class RaportMiesiecznyWarunki : INotifyPropertyChanged
    {

        #region private fields

        /// <summary>
        /// Year and month of the report period; the setters store any int with no range check.
        /// </summary>
        private int rok;
        private int miesiac;

        /// <summary>
        /// Filter values kept as plain enums; the matching DajOpisSlowny overloads give their
        /// display labels.
        /// </summary>
        private Kp.TypUmowyEnum rodzajZatrudnienia;
        private Kp.StatusUmowyEnum statusOsob;

        /// <summary>
        /// The field spelling differs from its property ZakresZamian, and notifications use the
        /// property name.
        /// </summary>
        private ZakresZmianEnum zakresZmian;

        private Kp.WariantRaportuEnum wariantRaportu;

        #endregion


        #region public properties

        /// <summary>
        /// Every setter raises PropertyChanged, even when the new value equals the old one.
        /// </summary>
        public int Rok
        {
            get { return rok; }
            set
            {
                rok = value;
                OnPropertyChanged("Rok");
            }
        }

        public int Miesiac
        {
            get { return miesiac; }
            set
            {
                miesiac = value;
                OnPropertyChanged("Miesiac");
            }
        }

        public Kp.TypUmowyEnum RodzajZatrudnienia
        {
            get { return rodzajZatrudnienia; }
            set
            {
                rodzajZatrudnienia = value;
                OnPropertyChanged("RodzajZatrudnienia");
            }
        }

        public Kp.StatusUmowyEnum StatusOsob
        {
            get { return statusOsob; }
            set
            {
                statusOsob = value;
                OnPropertyChanged("StatusOsob");
            }
        }

        /// <summary>
        /// The notification text must match this property's spelling, ZakresZamian, or bindings to
        /// it will not refresh.
        /// </summary>
        public ZakresZmianEnum ZakresZamian
        {
            get { return zakresZmian; }
            set
            {
                zakresZmian = value;
                OnPropertyChanged("ZakresZamian");
            }
        }
        
        public Kp.WariantRaportuEnum WariantRaportu
        {
            get { return wariantRaportu; }
            set
            {
                wariantRaportu = value;
                OnPropertyChanged("WariantRaportu");
            }
        }

        #endregion


        #region Methods


        /// <summary>
        /// Raises PropertyChanged with the given property name; the null check skips the call when
        /// nothing has subscribed.
        /// </summary>
        private void OnPropertyChanged(string propName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }

        }

        public event PropertyChangedEventHandler PropertyChanged;


        #region public methods

        /// <summary>
        /// Maps a status to its label; pairs of enum values share one label, and a value with no
        /// case returns an empty string.
        /// </summary>
        public static string DajOpisSlowny(Struktury.StatusUmowyEnum statusUmowy)
        {
            var nazwa = string.Empty;

            switch (statusUmowy)
            {

                case Struktury.StatusUmowyEnum.Wszyscy:
                case Struktury.StatusUmowyEnum.Aktywny:
                    nazwa = "Wszyscy zatrudnieni";
                    break;
                case Struktury.StatusUmowyEnum.SAreg:
                case Struktury.StatusUmowyEnum.Obowiazuje:
                    nazwa = "Pracownicy";
                    break;
                case Struktury.StatusUmowyEnum.Uczniowie:
                case Struktury.StatusUmowyEnum.Zawieszona:
                    nazwa = "Uczniowie";
                    break;
                case Struktury.StatusUmowyEnum.Tymcz:
                case Struktury.StatusUmowyEnum.StanSpoczynku:
                    nazwa = "Tymczasowi";
                    break;
                case Struktury.StatusUmowyEnum.Staz:
                case Struktury.StatusUmowyEnum.NaDelegacji:
                    nazwa = "Stażyści";
                    break;
                case Struktury.StatusUmowyEnum.Obcy:
                case Struktury.StatusUmowyEnum.Cywilnoprawna:
                    nazwa = "Obcy";
                    break;
            }

            return nazwa;
        }

        /// <summary>
        /// Takes the first character of the status label, so Staz gives "Stażyści" and then "S",
        /// and Wszyscy gives "W". An unmapped status gives an empty label and so an empty code.
        /// </summary>
        public static string DajKod(Struktury.StatusUmowyEnum statusUmowy)
        {
            var opisSlowny = DajOpisSlowny(statusUmowy);

            return string.IsNullOrEmpty(opisSlowny) ? "" : opisSlowny[0].ToString();
        }

        /// <summary>
        /// Only Etat and Cywilne have labels; any other contract type returns an empty string.
        /// </summary>
        public static string DajOpisSlowny(Struktury.TypUmowyEnum typUmowy)
        {
            var nazwa = string.Empty;

            switch (typUmowy)
            {

                case Struktury.TypUmowyEnum.Etat:
                    nazwa = "Umowy o pracę";
                    break;
                case Struktury.TypUmowyEnum.Cywilne:
                    nazwa = "Umowy cywilnoprawne";
                    break;
            }

            return nazwa;
        }

        /// <summary>
        /// Label for the change range; any value outside the two cases gives an empty string.
        /// </summary>
        public static string DajOpisSlowny(ZakresZmianEnum zakresZmian)
        {
            var nazwa = string.Empty;

            switch (zakresZmian)
            {

                case ZakresZmianEnum.WszystkieZmianyUmow:
                    nazwa = "Wszystkie zmiany umów";
                    break;
                case ZakresZmianEnum.TylkoZmianyOsobWEwidencjiZatrudnionych:
                    nazwa = "Tylko zmiany osób w ewidencji zatrudnionych";
                    break;
            }

            return nazwa;
        }

        /// <summary>
        /// Label for the report variant; anything but Zbiorczy or Imienny gives an empty string.
        /// </summary>
        public static string DajOpisSlowny(Struktury.WariantRaportuEnum wariant)
        {
            var nazwa = string.Empty;

            switch (wariant)
            {

                case Struktury.WariantRaportuEnum.Zbiorczy:
                    nazwa = "Zbiorczy";
                    break;
                case Struktury.WariantRaportuEnum.Imienny:
                    nazwa = "Imienny";
                    break;
            };

            return nazwa;
        }

        #endregion

        #endregion

    }

    #endregion


    #region public class RuchZatrudnienia

    /// <summary>
    /// One movement row. Plain fields are set by whoever fills the report, and the derived
    /// properties read them on each get.
    /// </summary>
    public class RuchZatrudnienia
    {

        #region private fields

        private string status;
        private DateTime dataZmiany;
        private int nrEwid;
        private string kodZmiany;
        private int licznik;
        private string nazwiskoImiona;
        private string opisZmianyImienny;
        private string opisZmianyZbiorczy;
        private string typUmowy;
        private string nrUmowy;

        private Kp.PlecEnum plec;
        private decimal etat;
        private string komorka;

        private DateTime? dataWaznosci;

        #endregion


        #region public properties

        public string Status
        {
            get { return status; }
            set { status = value; }
        }

        public DateTime DataZmiany
        {
            get { return dataZmiany; }
            set { dataZmiany = value; }
        }

        public int NrEwid
        {
            get { return nrEwid; }
            set { nrEwid = value; }
        }

        public string KodZmiany
        {
            get { return kodZmiany; }
            set { kodZmiany = value; }
        }

        /// <summary>
        /// The first character of KodZmiany is the change kind; for "A12" this gives "A". A null or
        /// empty code gives an empty string.
        /// </summary>
        public string RodzajZmiany
        {
            get
            {
                if (!string.IsNullOrEmpty(KodZmiany))
                {
                    return KodZmiany[0].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// The rest of KodZmiany after the kind letter; "A12" gives "12", and a one-letter code
        /// such as "A" gives an empty string.
        /// </summary>
        public string KodZmianyBezRodzaju
        {
            get
            {
                if (!string.IsNullOrEmpty(KodZmiany))
                {
                    return KodZmiany.Substring(1);
                }
                else
                {
                    return string.Empty;
                }

            }
        }

        /// <summary>
        /// Turns the change-kind letter into its description. Only the upper-case letters A to F
        /// match; any other letter, or an empty code, gives an empty string.
        /// </summary>
        public string RodzajZmianyOpis
        {
            get
            {
                string opis;

                switch (RodzajZmiany)
                {
                    case "A":
                        opis = "Przyjęcie";
                        break;
                    case "B":
                        opis = "Powrócili z absencji";
                        break;
                    case "C":
                        opis = "Zawieszono umowę";
                        break;
                    case "D":
                        opis = "Zakończono umowę";
                        break;
                    case "E":
                        opis = "Zawarto kolejną umowę";
                        break;
                    case "F":
                        opis = "Zakończono umowę z zawarciem kolejnej";
                        break;
                    default:
                        opis = string.Empty;
                        break;
                }

                return opis;
            }
        }

        public int Licznik
        {
            get { return licznik; }
            set { licznik = value; }
        }

        public string NazwiskoImiona
        {
            get { return nazwiskoImiona; }
            set { nazwiskoImiona = value; }
        }

        public string OpisZmianyImienny
        {
            get { return opisZmianyImienny; }
            set { opisZmianyImienny = value; }
        }

        public string OpisZmianyZbiorczy
        {
            get { return opisZmianyZbiorczy; }
            set { opisZmianyZbiorczy = value; }
        }

        public string TypUmowy
        {
            get { return typUmowy; }
            set { typUmowy = value; }
        }

        public string NrUmowy
        {
            get { return nrUmowy; }
            set { nrUmowy = value; }
        }

        public Kp.PlecEnum Plec
        {
            get { return plec; }
            set { plec = value; }
        }

        /// <summary>
        /// Gender label; a value other than Kobieta or Mezczyzna gives an empty string.
        /// </summary>
        public string PlecSlownie
        {
            get
            {
                var slownie = string.Empty;

                switch (Plec)
                {
                    case Kp.PlecEnum.Kobieta:
                        slownie = "Kobieta";
                        break;
                    case Kp.PlecEnum.Mezczyzna:
                        slownie = "Mężczyzna";
                        break;
                }

                return slownie;
            }
        }

        public decimal Etat
        {
            get { return etat; }
            set { etat = value; }
        }

        /// <summary>
        /// Only an Etat exactly equal to 1 counts as full time. Decimal equality ignores trailing
        /// zeros, so 1.00 also gives "Pełny", while 0.5, 1.25 and 0 all give "Niepełny".
        /// </summary>
        public string EtatSlownie
        {
            get
            {
                var slownie = string.Empty;

                if (Etat == 1.0M)
                {
                    slownie = "Pełny";
                }
                else
                {
                    slownie = "Niepełny";
                }

                return slownie;
            }
        }

        public string Komorka
        {
            get { return komorka; }
            set { komorka = value; }
        }

        public DateTime? DataWaznosci
        {
            get { return dataWaznosci; }
            set { dataWaznosci = value; }
        }

        #endregion

        /// <summary>
        /// Two rows are equal when all fourteen fields match. Strings compare by value, and
        /// DataWaznosci compares as a nullable, so two nulls are equal. A non-RuchZatrudnienia or
        /// null argument returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            var drugi = obj as RuchZatrudnienia;

            if (drugi == null) { return false; }

            bool wynik = drugi.dataZmiany == this.dataZmiany && drugi.etat == this.etat && drugi.kodZmiany == this.kodZmiany
                && drugi.komorka == this.komorka && drugi.licznik == this.licznik && drugi.nazwiskoImiona == this.nazwiskoImiona 
                && drugi.nrEwid == this.nrEwid && drugi.nrUmowy == this.nrUmowy && drugi.opisZmianyImienny == this.opisZmianyImienny
                && drugi.opisZmianyZbiorczy == this.opisZmianyZbiorczy && drugi.plec == this.plec && drugi.status == this.status
                && drugi.typUmowy == this.typUmowy && drugi.dataWaznosci == this.dataWaznosci;

            return wynik;
        }

        /// <summary>
        /// Hashes only dataZmiany and kodZmiany, treating a null code as 0. This agrees with
        /// Equals, because equal rows always share these two fields.
        /// </summary>
        public override int GetHashCode()
        {
            return this.dataZmiany.GetHashCode() + (this.kodZmiany == null ? 0 : this.kodZmiany.GetHashCode());
        }

    }

    #endregion

}
