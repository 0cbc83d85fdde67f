/*
 * Holds one named row of the internal movement report: a person's change event with its date,
 * record number, change code, contract data, unit and Etat. RodzajZmiany and KodZmianyBezRodzaju
 * split KodZmiany into its first character and the rest, RodzajZmianyOpis captions that first
 * character, and PlecSlownie captions Plec. Equals compares all fourteen stored fields, while
 * GetHashCode uses only the change date and code.
 */
namespace Infra.KP.RaportyZatrudnienia.Model
{
    using Infra.GarmeTor.XKP.StrukturyDanychKP;
    using System;

    public class WewRuchZatrudnienia
    {
        private string status;
        /// <summary>
        /// Fields without an access modifier are private by default, like status above.
        /// </summary>
        DateTime dataZmiany;
        int nrEwid;
        string kodZmiany; 
        string kierunekZmiany;
        int licznik;
        string nazwiskoImiona;
        string opisZmiany1;
        string opisZmiany2;
        string typUmowy;
        string nrUmowy;
        PlecEnum plec;
        string komorka;
        decimal etat;
        
        public string Status
        {
            get
            {
                return this.status;
            }
            set
            {
                this.status = value;
            }
        }
        public DateTime DataZmiany
        {
            get
            {
                return this.dataZmiany;
            }
            set
            {
                this.dataZmiany = value;
            }
        }
        public int NrEwid
        {
            get
            {
                return this.nrEwid;
            }
            set
            {
                this.nrEwid = value;
            }
        }
        public string KodZmiany
        {
            get
            {
                return this.kodZmiany;
            }
            set
            {
                this.kodZmiany = value;
            }
        }
        /// <summary>
        /// A null or empty KodZmiany gives string.Empty; otherwise "G12" gives "G".
        /// </summary>
        public string RodzajZmiany
        {
            get
            {
                if (!string.IsNullOrEmpty(this.KodZmiany))
                    return this.KodZmiany[0].ToString();
                else
                    return string.Empty;
            }
        }
        /// <summary>
        /// Returns everything after the first character, so "G12" gives "12". A one-character code
        /// such as "G" gives an empty string without throwing, because Substring(1) at the very end
        /// of a string is allowed. A null or empty code also gives string.Empty.
        /// </summary>
        public string KodZmianyBezRodzaju
        {
            get
            {
                if (!string.IsNullOrEmpty(this.KodZmiany))
                    return this.KodZmiany.Substring(1);
                else
                    return string.Empty;
            }
        }
        /// <summary>
        /// Only "G" and "H" have captions. Any other first letter, or an empty code, returns
        /// string.Empty.
        /// </summary>
        public string RodzajZmianyOpis
        {
            get
            {
                switch (this.RodzajZmiany)
                {
                    case "G":
                        return "Przyjście do komórki";
                    case "H":
                        return "Wyjście z komórki";
                    default:
                        return string.Empty;
                }
            }
        }
        public string KierunekZmiany
        {
            get
            {
                return this.kierunekZmiany;
            }
            set
            {
                this.kierunekZmiany = value;
            }
        }
        public int Licznik
        {
            get
            {
                return this.licznik;
            }
            set
            {
                this.licznik = value;
            }
        }
        public string NazwiskoImiona
        {
            get
            {
                return this.nazwiskoImiona;
            }
            set
            {
                this.nazwiskoImiona = value;
            }
        }
        public string OpisZmiany1
        {
            get
            {
                return this.opisZmiany1;
            }
            set
            {
                this.opisZmiany1 = value;
            }
        }
        public string OpisZmiany2
        {
            get
            {
                return this.opisZmiany2;
            }
            set
            {
                this.opisZmiany2 = value;
            }
        }
        public string TypUmowy
        {
            get
            {
                return this.typUmowy;
            }
            set
            {
                this.typUmowy = value;
            }
        }
        public string NrUmowy
        {
            get
            {
                return this.nrUmowy;
            }
            set
            {
                this.nrUmowy = value;
            }
        }
        public PlecEnum Plec
        {
            get
            {
                return this.plec;
            }
            set
            {
                this.plec = value;
            }
        }
        /// <summary>
        /// Only kobieta and mezczyzna have labels; any other PlecEnum value leaves s as
        /// string.Empty.
        /// </summary>
        public string PlecSlownie
        {
            get
            {
                string s = string.Empty;
                switch (Plec)
                {
                    case PlecEnum.kobieta:
                        s = "Kobieta";
                        break;
                    case PlecEnum.mezczyzna:
                        s = "Mężczyzna";
                        break;

                }
                return s;

            }
        }
        public string Komorka
        {
            get
            {
                return this.komorka;
            }
            set
            {
                this.komorka = value;
            }
        }
        public Decimal Etat
        {
            get
            {
                return this.etat;
            }
            set
            {
                this.etat = value;
            }
        }

        /// <summary>
        /// Etat compares as decimal values, so 1.0m and 1.00m are equal. DataZmiany compares with
        /// DateTime ==, which looks only at ticks and ignores Kind. The strings compare by value,
        /// and null matches null.
        /// </summary>
        public override bool Equals(object obj)
        {
            var x = obj as WewRuchZatrudnienia;

            if (x == null)
                return false;
            else
                return x.dataZmiany == this.dataZmiany &&
                    x.etat == this.etat &&
                    x.kierunekZmiany == this.kierunekZmiany &&
                    x.kodZmiany == this.kodZmiany &&
                    x.komorka == this.komorka &&
                    x.licznik == this.licznik &&
                    x.nazwiskoImiona == this.nazwiskoImiona &&
                    x.nrEwid == this.nrEwid &&
                    x.nrUmowy == this.nrUmowy &&
                    x.opisZmiany1 == this.opisZmiany1 &&
                    x.opisZmiany2 == this.opisZmiany2 &&
                    x.plec == this.plec &&
                    x.status == this.status &&
                    x.typUmowy == this.typUmowy;

        }
        /// <summary>
        /// DataZmiany and KodZmiany are both compared by Equals, so equal rows always hash alike. A
        /// null code contributes 0, and the int sum wraps on overflow in the default unchecked
        /// context.
        /// </summary>
        public override int GetHashCode()
        {
            return dataZmiany.GetHashCode() + (kodZmiany != null ? kodZmiany.GetHashCode() : 0);
        }
    }
}
