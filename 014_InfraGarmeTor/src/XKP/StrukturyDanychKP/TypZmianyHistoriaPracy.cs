using System;
using System.Collections;
using System.Linq;

namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Typ zmiany w historii pracy
    /// </summary>
    public class TypZmianyHistoriaPracy:SymbolOpis
    {
        /// <summary>
        /// MaskaAU and MaskaAPU are made by joining the symbols of Aneks, Place and Umowa, so
        /// changing one of those symbols also requires changing these strings.
        /// </summary>
        static public string MaskaAU { get { return "AU";}}
        static public string MaskaAPU { get { return "APU";}}

        private TypZmianyHistoriaPracy(string symbol,string opis):base(symbol,opis){return;}

        /// <summary>
        /// Typ zmiany historii pracy: Aneks
        /// </summary>
        static public readonly TypZmianyHistoriaPracy Aneks = new TypZmianyHistoriaPracy("A", "aneks");

        /// <summary>
        /// Typ zmiany historii pracy: Zawieszona
        /// </summary>
        static public readonly TypZmianyHistoriaPracy Zawieszona = new TypZmianyHistoriaPracy("C", "zawieszona");

        /// <summary>
        /// Typ zmiany historii pracy: Kalendarz
        /// </summary>
        static public readonly TypZmianyHistoriaPracy Kalendarz = new TypZmianyHistoriaPracy("K", "kalendarz");

        /// <summary>
        /// Typ zmiany historii pracy: Płace
        /// </summary>
        static public readonly TypZmianyHistoriaPracy Place = new TypZmianyHistoriaPracy("P", "płace");

        /// <summary>
        /// Typ zmiany historii pracy: Nowa umowa
        /// </summary>
        static public readonly TypZmianyHistoriaPracy Umowa = new TypZmianyHistoriaPracy("U", "nowa umowa");

        /// <summary>
        /// Typ zmiany historii pracy: Zakończenie umowy
        /// </summary>
        static public readonly TypZmianyHistoriaPracy ZakonczenieUmowy = new TypZmianyHistoriaPracy("Z", "zakończenie umowy");

    }//TypZmianyHistoriaPracy_
    /// <summary>
    /// Lista typów zmian w historii pracy
    /// </summary>
    public class TypZmianyHistoriaPracyList:ArrayList
    {
        /// <summary>
        /// Lista typów zmian w historii pracy
        /// </summary>
        public TypZmianyHistoriaPracyList():base()
        {
            // List order A, K, P, U, Z, C is the order of the terms in the expression; it is not
            // alphabetical.
            Add(TypZmianyHistoriaPracy.Aneks);
            Add(TypZmianyHistoriaPracy.Kalendarz);
            Add(TypZmianyHistoriaPracy.Place);
            Add(TypZmianyHistoriaPracy.Umowa);
            Add(TypZmianyHistoriaPracy.ZakonczenieUmowy);
            Add(TypZmianyHistoriaPracy.Zawieszona);
        }//TypZmianyHistoriaPracyList_
        /// <summary>
        /// Wyrażenie z typem grida na liście typu zmiany w historii pracy
        /// </summary>
        /// <param name="nazwapola">Nazwa kolumny symbolu typu zmiany</param>
        /// <returns>Wyrażenie gridu</returns>
        public string WyrazenieColumnExpression(string nazwapola)
        {
            string iluzw = "";
            int i = 0;
            foreach (TypZmianyHistoriaPracy element in this)
            {
                // The caller supplies the name of the column that holds the symbol.
                iluzw += "iif ( " + nazwapola + "='" + element.Symbol.ToString() + "','" +
                        element.Opis + "','')";
                if ((i + 1) < this.Count)
                    iluzw += "+";
                i++;
            };

            return iluzw;
        }//  WyrazenieColumnExpression_
    }//TypZmianyHistoriaPracyList_

}
