using System;
using System.Collections;
using System.Linq;

namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Typ zapisu w Kadrychplace (historia pracy/symbole umów/aneksy etc
    /// </summary>
    public class TypZapisu:SymbolOpis
    {

        /// <summary>
        /// The constructor is private, so ModyfUzytk and Generowanie are the only record types.
        /// </summary>
        private TypZapisu(string symbol,string opis):base(symbol,opis){return;}
        /// <summary>
        /// Symbol i opis typu zapisu - modyfikacja
        /// </summary>
        static public readonly TypZapisu ModyfUzytk = new TypZapisu("0","modyfikacja użytkownika");

        /// <summary>
        /// Symbol i opis typu zapisu - generowanie
        /// </summary>
        static public readonly TypZapisu Generowanie = new TypZapisu("1","generowanie");
    }//TypZapisu_

    /// <summary>
    /// Lista typów zapisu
    /// </summary>
    public class TypZapisuList : ArrayList
    {
        /// <summary>
        /// Działo:dodawanie listy
        /// </summary>
        public TypZapisuList():base()
        {
            this.Add(TypZapisu.ModyfUzytk);
            this.Add(TypZapisu.Generowanie);
        }// TypZapisuList_
        /// <summary>
        /// Wyrażenie formuły columnexpression dla grida na liście typów zapisu
        /// </summary>
        /// <returns>Wyrażenie dla kolumny TypZapisu</returns>
        public string WyrazenieColumnExpression()
        {
            string iluzw = "";
            int i = 0;
            foreach (TypZapisu element in this)
            {
                // The column name TypZapisu is fixed in the expression text.
                iluzw += "iif ( TypZapisu='" + element.Symbol.ToString() + "','" +
                        element.Opis + "','')";
                if ((i + 1) < this.Count)
                    iluzw += "+";
                i++;
            };

            return iluzw;
        }
    }
}
