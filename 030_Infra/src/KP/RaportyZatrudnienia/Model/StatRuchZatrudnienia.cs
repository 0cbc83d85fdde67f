/*
 * Holds one row of the monthly employment-movement statistics: a change code, unit, status,
 * description and four counts. KodZmiany drives the derived properties. Its first character gives
 * RodzajZmiany, its second gives NrKryterium, and RodzajNrKryteriumOpis combines the two into a
 * caption. Equals compares all eight stored fields, while GetHashCode hashes only the three string
 * keys.
 */
namespace Infra.KP.RaportyZatrudnienia.Model
{
    public class StatRuchZatrudnienia
    {
        private string kodZmiany;
        private string komorka;
        private string status;
        private string opisZmiany;
        /// <summary>
        /// PZM, PZK, NPZM and NPZK are stored as given; nothing in this class sums or checks them.
        /// </summary>
        private int pzm;
        private int pzk;
        private int npzm;
        private int npzk;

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
        public string OpisZmiany
        {
            get
            {
                return this.opisZmiany;
            }
            set
            {
                this.opisZmiany = value;
            }
        }
        public int PZM
        {
            get
            {
                return this.pzm;
            }
            set
            {
                this.pzm = value;
            }
        }
        public int PZK
        {
            get
            {
                return this.pzk;
            }
            set
            {
                this.pzk = value;
            }
        }
        public int NPZM
        {
            get
            {
                return this.npzm;
            }
            set
            {
                this.npzm = value;
            }
        }
        public int NPZK
        {
            get
            {
                return this.npzk;
            }
            set
            {
                this.npzk = value;
            }
        }
        /// <summary>
        /// Returns the first character of KodZmiany as a string, for example "A" for "A0". A null
        /// or empty code gives string.Empty.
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
        /// Reads the second character of KodZmiany. A non-empty code must therefore be at least two
        /// characters long, because a one-character code makes the index throw
        /// IndexOutOfRangeException. A null or empty code gives string.Empty.
        /// </summary>
        public string NrKryterium
        {
            get
            {
                if (!string.IsNullOrEmpty(this.KodZmiany))
                    return this.KodZmiany[1].ToString();
                else
                    return string.Empty;
            }
        }
        /// <summary>
        /// The caption is picked from the criterion digit first, and only digit "0" also looks at
        /// the letter. "A0" gives "Przyjęci ogółem" and "D0" gives "Zakończono umowę", while "B3"
        /// gives "wg stanowisk pracy" whatever the letter. Digits 4 and 5 pass OpisZmiany through
        /// unchanged. An empty code, an unlisted digit, or "0" with a letter outside A–D leaves
        /// opis null rather than empty.
        /// </summary>
        public string RodzajNrKryteriumOpis
        {
            get
            {
                string opis = null;

                switch (this.NrKryterium)
                {
                    case "0":
                        switch (this.RodzajZmiany)
                        {
                            case "A":
                                opis = "Przyjęci ogółem";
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
                        }
                        break;
                    case "1":
                        opis = "wg rodzajów stanowisk pracy";
                        break;
                    case "2":
                        opis = "wg systemów płacy";
                        break;
                    case "3":
                        opis = "wg stanowisk pracy";
                        break;
                    case "4":
                        opis = this.OpisZmiany;
                        break;
                    case "5":
                        opis = this.OpisZmiany;
                        break;
                    case "6":
                        opis = "wg stopnia niepełnosprawności";
                        break;
                    case "7":
                        opis = "wg kodów wykształcenia";
                        break;
                    case "8":
                        opis = "wg kodów zawodu";
                        break;
                }

                return opis;
            }
        }
        public override bool Equals(object obj)
        {
            var x = obj as StatRuchZatrudnienia;

            if (x == null)
                return false;
            else
            {

                // Strings compare by value with ==, so two separate instances with equal text and
                // counts are equal.
                return x.kodZmiany == this.kodZmiany &&
                    x.komorka == this.komorka &&
                    x.status == this.status &&
                    x.npzk == this.npzk &&
                    x.npzm == this.npzm &&
                    x.opisZmiany == this.opisZmiany &&
                    x.pzk == this.pzk &&
                    x.pzm == this.pzm;
            }
        }
        /// <summary>
        /// The hash is built from the three strings that Equals also compares, so equal rows always
        /// hash alike. A null field adds 0, and the sum wraps on overflow in the default unchecked
        /// context.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;
            if (this.kodZmiany != null) hash += kodZmiany.GetHashCode();
            if (this.komorka != null) hash += komorka.GetHashCode();
            if (this.status != null) hash += status.GetHashCode();

            return hash;
        }
    }
}
