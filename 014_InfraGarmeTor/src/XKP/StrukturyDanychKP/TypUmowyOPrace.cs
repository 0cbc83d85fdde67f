using System;
using System.Collections;

namespace Infra.GarmeTor.XKP.StrukturyDanychKP {
    /// <summary>
    /// Typ umowy o pracę Podstawowa lub Dodatkowa
    /// </summary>
    public class TypUmowyOPrace
    {
        private TypUmowyOPraceEnum typumowy;

        // Umowa podstawowa
        /// <summary>
        /// Typ umowy podstawowa
        /// </summary>
        public static readonly TypUmowyOPrace Podstawowa = new TypUmowyOPrace(TypUmowyOPraceEnum.Podstawowa);
        // Umowa dodatkowa
        /// <summary>
        /// Typ umowy dodatkowa
        /// </summary>
        public static readonly TypUmowyOPrace Dodatkowa = new TypUmowyOPrace(TypUmowyOPraceEnum.Dodatkowa);

        /// <summary>
        /// Symbol typu umowy o pracę - znak wartości prywatnego pola typu enum
        /// </summary>
        public char Symbol
        {
            get
            {
                // Podstawowa gives P and Dodatkowa gives D, under any of the enum's names for them.
                return (char)typumowy;
            }
        }// Symbol_

        /// <summary>
        /// Opis typu umowy o pracę
        /// </summary>
        public string Opis
        {
            get
            {
                string iluzw = "";
                // An enum value not listed here gives an empty description.
                switch (typumowy)
                {
                    case TypUmowyOPraceEnum.Podstawowa: iluzw = "podstawowa"; break;
                    case TypUmowyOPraceEnum.Dodatkowa: iluzw = "dodatkowa"; break;
                }
                return iluzw;
            }
        }// Opis_

        /// <summary>
        /// Inicjuje składową typu umowy o pracę (wewnętrznie enumerator)
        /// </summary>
        /// <param name="typumowyoprace">Typ wyliczeniowy stworzony dla bezpieczeństwa</param>
        public TypUmowyOPrace(TypUmowyOPraceEnum typumowyoprace)
        {
            typumowy = typumowyoprace;
        }//TypUmowyOPrace_

        /// <summary>
        /// Umowa podstawowa: tak nową umowę o pracę i zaznaczenie grupy umów w oknie umowy bierze okno nowej umowy
        /// (KPZATR_UP_NOWA).
        /// </summary>
        public TypUmowyOPrace() : this(TypUmowyOPraceEnum.Podstawowa)
        {
        }

        /// <summary>
        /// Podstawiamy symbol i otrzymujemy opis
        /// </summary>
        /// <param name="symbol">Symbol typu umowy</param>
        /// <returns>Opis na podstawie Symbolu</returns>
        public static string OpisSymbolu(char symbol)
        {
            // Symbols are compared case-sensitively, so p does not match Podstawowa.
            if (symbol == Podstawowa.Symbol) return Podstawowa.Opis;
            if (symbol == Dodatkowa.Symbol) return Dodatkowa.Opis ;
            return "";
        }//OpisSymbolu_
    }

    /// <summary>
    /// Lista typów umowy o pracę
    /// </summary>
    public class TypUmowyOPraceList : ArrayList
    {
        /// <summary>
        /// ArrayList Lista typów umowy o pracę
        /// </summary>
        public TypUmowyOPraceList():base()
        {
            Add(TypUmowyOPrace.Podstawowa);
            Add(TypUmowyOPrace.Dodatkowa);
        }// TypUmowyOPraceList_

        /// <summary>
        /// Wyrażenie columnexpression dla C1FlexGrid dla kolumny,
        /// w której przechowywany jest symbol typu umowy o pracę
        /// </summary>
        /// <param name="columnname">Nazwa kolumny z symbolem typu umowy o pracę</param>
        /// <returns>Wyrażenie dla przypisania do formuły C1FlexGrid.Column.ColumnExpression</returns>
        public string WyrazenieColumnExpression(string columnname)
        {
            string iluzw = "";
            int i = 0;
            foreach (TypUmowyOPrace element in this)
            {
                // The column name is supplied by the caller.
                iluzw += "iif(" + columnname + "='" + element.Symbol.ToString() + "','" +
                        element.Opis + "','')";
                if ((i + 1) < this.Count)
                    iluzw += "+";
                i++;
            };

            return iluzw;
        }// WyrazenieColumnExpression_
    }// TypUmowyOPraceList_
}
