using System.Collections;

namespace Infra.GarmeTor.XKP.StrukturyDanychKP {
    /// <summary>
    /// Typ umowy - wykrywa się umowy o pracę, płatne, cywilnoprawne włączając w to NP - Sposób konstruowania wewnętrzny - symboli nie używać.
    /// </summary>
    public class TypUmowy
    {
        // Typ umowy
        /// <summary>
        /// Wewnętrzny typ umowy - inny od standardowejumowy o pracę (NP)
        /// </summary>
        public readonly TypUmowyEnum Typ = TypUmowyEnum.UmowaOPrace;
        // Umowa o pracę
        /// <summary>
        /// Umowa o pracę
        /// </summary>
        public static readonly TypUmowy UmowaOPrace = new TypUmowy(TypUmowyEnum.UmowaOPrace);
        // Umowa zlecenie
        /// <summary>
        /// Umowa zlecenie
        /// </summary>
        public static readonly TypUmowy UmowaZlecenie = new TypUmowy(TypUmowyEnum.UmowaZlecenie);
        // Umowa o dzieło
        /// <summary>
        /// Umowa o dzieło
        /// </summary>
        public static readonly TypUmowy UmowaODzielo = new TypUmowy(TypUmowyEnum.UmowaODzielo);
        // Umowa cywilnoprawna
        /// <summary>
        /// Umowa cywilnoprawna - stosować wewnętrzne typy wyliczeniowe
        /// </summary>
        public static readonly TypUmowy UmowaCywilnoprawna = new TypUmowy(TypUmowyEnum.Inne);

        /// <summary>
        /// Symbol dla umowy - bazujący na typie umowy 
        /// </summary>
        public char Symbol
        {
            get
            {
                // Symbol is the first digit of the enum's integer value. Values of 10 or more
                // would collide with the single-digit ones, and a negative value would give the
                // minus sign.
                return ((int)Typ).ToString()[0];
            }
        }// Symbol_

        /// <summary>
        /// Opis typu umowy
        /// </summary>
        public string Opis
        {
            get
            {
                string iluzw = "";
                switch (Typ)
                {
                    // Any enum value other than these three, including Inne, is described as inne.
                    case TypUmowyEnum.UmowaOPrace: iluzw = "umowa o pracę"; break;
                    case TypUmowyEnum.UmowaZlecenie: iluzw = "umowa zlecenie"; break;
                    case TypUmowyEnum.UmowaODzielo: iluzw = "umowa o dzieło"; break;
                    default: iluzw = "inne"; break;
                }
                return iluzw;
            }
        }// Opis_

        /// <summary>
        /// Konstruktor typu umowy - wszystkie obiekty typu umowy zostają zadeklarowane statycznie
        /// </summary>
        /// <param name="typumowy">Wewnętrzny typ umowy</param>
        public TypUmowy(TypUmowyEnum typumowy)
        {
            // Only the four static fields are used for comparison in OpisSymbolu. An instance
            // created elsewhere with the same enum has the same Symbol.
            Typ = typumowy;
        }// TypUmowy_ konstruktor

        /// <summary>
        /// Wydobywa ze statycznego obiektu typu umowy - opis typu umowy
        /// </summary>
        /// <param name="symbol">Znak symbolu typu umowy</param>
        /// <returns>Wartość opisu typu umowy</returns>
        public static string OpisSymbolu(char symbol)
        {
            // Checks run in this order. If two types shared a symbol digit, the first one checked
            // here would win.
            if(symbol == UmowaOPrace.Symbol) return UmowaOPrace.Opis;
            if(symbol == UmowaCywilnoprawna.Symbol) return UmowaCywilnoprawna.Opis ;
            if (symbol == UmowaODzielo.Symbol) return UmowaODzielo.Opis;
            if (symbol == UmowaZlecenie.Symbol) return UmowaZlecenie.Opis;
            return "";
        }// OpisSymbolu_ 
    }

    /// <summary>
    /// Lista typów umowy zatrudnienia
    /// </summary>
    public class TypUmowyList : ArrayList
    {
        /// <summary>
        /// Lista zatrudnieniowych typów umowy
        /// </summary>
        public TypUmowyList():base()
        {
            this.Add(TypUmowy.UmowaOPrace);
            this.Add(TypUmowy.UmowaZlecenie);
            this.Add(TypUmowy.UmowaODzielo);
            this.Add(TypUmowy.UmowaCywilnoprawna); 
        }// TypUmowyList_
        /// <summary>
        /// Wyrażenie dla przypisania FlexGrid Column Expression
        /// </summary>
        /// <returns>Wyrażenie typów umowy dla kolumny TypUmowy</returns>
        public string WyrazenieColumnExpression()
        {
            string iluzw = "";
            int i = 0;
            foreach (TypUmowy element in this)
            {
                // The column name TypUmowy is fixed in the expression text.
                iluzw += "iif ( TypUmowy='" + element.Symbol.ToString() + "','" +
                        element.Opis + "','')";
                if ((i + 1) < this.Count)
                    iluzw += "+";
                i++;
            };
                
            return iluzw;
        }// WyrażenieColumnExpression_
    }// TypUmowyList_
}
