/*
 * Holds the filter values for the internal monthly report and supplies Polish labels for its enum
 * choices. Every setter stores the value and calls OnPropertyChanged, which raises PropertyChanged
 * only when a handler is attached, so a bound form sees each change. The class overrides neither
 * Equals nor GetHashCode, so two instances with identical filters compare unequal by reference.
 * The static DajOpisSlowny overloads and DajKod label enum values without an instance.
 */
namespace Infra.KP.RaportyZatrudnienia.Model
{
    using Infra.GarmeTor.XKP.StrukturyDanychKP;
    using System.ComponentModel;


    public class WewRaportMiesiecznyWarunki : INotifyPropertyChanged
    {

        /// <summary>
        /// Rok and Miesiac accept any int without a range check.
        /// </summary>
        private int rok;
        private int miesiac;
        /// <summary>
        /// The contract group is typed with TypUmowyOPraceEnum, whose labels come from the
        /// DajOpisSlowny overload below.
        /// </summary>
        private TypUmowyOPraceEnum grupaUmow;
        private StatusUmowyEnum statusOsob;
        private PoziomSumEnum poziomySum;
        private WariantRaportuEnum wariantRaportu;

        public int Rok
        {
            get
            {
                return this.rok;
            }
            set
            {
                this.rok = value;
                this.OnPropertyChanged("Rok");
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
                this.OnPropertyChanged("Miesiac");
            }
        }
        public TypUmowyOPraceEnum GrupaUmow
        {
            get
            {
                return this.grupaUmow;
            }
            set
            {
                this.grupaUmow = value;
                this.OnPropertyChanged("GrupaUmow");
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
                this.OnPropertyChanged("StatusOsob");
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
                this.OnPropertyChanged("PoziomySum");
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
                this.OnPropertyChanged("WariantRaportu");
            }
        }


        #region INotifyPropertyChanged Members

        /// <summary>
        /// With no subscriber the event field is null, so a setter stores its value and raises
        /// nothing.
        /// </summary>
        private void OnPropertyChanged(string propName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region - Funkcje do zwracania kodów opisów słownych -

        /// <summary>
        /// Only the six listed statuses have labels. Any other StatusUmowyEnum member returns "",
        /// and DajKod then returns "" for it too.
        /// </summary>
        public static string DajOpisSlowny(StatusUmowyEnum statusUmowy)
        {
            switch (statusUmowy)
            {
                case StatusUmowyEnum.wszyscy:
                    return "Wszyscy zatrudnieni";
                case StatusUmowyEnum.pracownicy:
                    return "Pracownicy";
                case StatusUmowyEnum.uczniowie:
                    return "Uczniowie";
                case StatusUmowyEnum.tymczasowi:
                    return "Tymczasowi";
                case StatusUmowyEnum.stazysci:
                    return "Stażyści";
                case StatusUmowyEnum.obcy:
                    return "Obcy";
            }

            return "";
        }

        /// <summary>
        /// Takes the label's first character: obcy gives "Obcy" and so "O", and wszyscy gives
        /// "Wszyscy zatrudnieni" and so "W".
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
        /// Podstawowe and Dodatkowe are labelled; any other value returns string.Empty.
        /// </summary>
        public static string DajOpisSlowny(TypUmowyOPraceEnum grupaUmow)
        {
            switch (grupaUmow)
            {
                case TypUmowyOPraceEnum.Podstawowe:
                    return "Podstawowe";
                case TypUmowyOPraceEnum.Dodatkowe:
                    return "Dodatkowe";
            }

            return string.Empty;
        }

        /// <summary>
        /// Ogółem and per-unit totals are labelled; any other value returns string.Empty.
        /// </summary>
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
        /// Only Zbiorczy and Imienny have labels here. Statystyka and every other member reach the
        /// default branch and return "".
        /// </summary>
        public static string DajOpisSlowny(WariantRaportuEnum wariant)
        {
            switch (wariant)
            {
                case WariantRaportuEnum.Zbiorczy:
                    return "Zbiorczy";
                case WariantRaportuEnum.Imienny:
                    return "Imienny";
                default:
                    return "";
            }
        }

        #endregion
    }
}
