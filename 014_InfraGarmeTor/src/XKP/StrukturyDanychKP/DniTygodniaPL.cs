/*
 * Defines the seven week days plus a "no fixed day" value as ready-made SymbolOpis objects that
 * carry an index, and builds three collections from them. DniTygodniaPLList holds Monday to
 * Sunday. DzienWolnyOdPracyList holds Monday to Saturday plus BrakStalegoDnia. Both can turn their
 * contents into one expression string that maps a DniTygodniaPL column symbol to its description.
 * DniTygodniaPLSlownikSymboli maps each day's index, written as text, to its short symbol.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Dni tygodnia 1-Pn, 2-Wt,...   0- brak dnia(puste)
    /// </summary>
    public class DniTygodniaPL : SymbolOpis
    {
        /// <summary>
        /// Position of the day: 1 for Poniedzialek through 7 for Niedziela, and 0 for
        /// BrakStalegoDnia. It is set once in the constructor and becomes the dictionary key in
        /// DniTygodniaPLSlownikSymboli.
        /// </summary>
        private readonly int symbolindex;
        /// <summary>
        /// index dla symbol, jako index=index
        /// </summary>
        public int SymbolIndex
        {
            get
            {
                return symbolindex;
            }
        }

        /// <summary>
        /// The constructor is private, so the only instances are the seven static fields and the
        /// objects that BrakStalegoDnia creates.
        /// </summary>
        private DniTygodniaPL(int symbolindex, string symbol, string opis)
            :base (symbol,opis)
        {
            this.symbolindex=symbolindex;
        }

        /// <summary>
        /// Brak dnia tygodnia.
        /// </summary>
        public static DniTygodniaPL BrakStalegoDnia
        {
            // This is a property, not a field, so every read builds a new object. Two reads are
            // different references that only share content: index 0, an empty Symbol and the
            // description. Through SymbolOpis.ToString it prints just the description, because the
            // symbol is empty.
            get { return new DniTygodniaPL(0, "", "brak stałego dnia"); }
        }

        /// <summary>
        /// Pn - Poniedziałek
        /// </summary>
        public static readonly DniTygodniaPL Poniedzialek = new DniTygodniaPL(1, "Pn", "Poniedziałek");

        /// <summary>
        /// Wt - Wtorek
        /// </summary>
        public static readonly DniTygodniaPL Wtorek = new DniTygodniaPL(2, "Wt", "Wtorek");

        /// <summary>
        /// Śr - Środa
        /// </summary>
        public static readonly DniTygodniaPL Sroda = new DniTygodniaPL(3, "Śr", "Środa");

        /// <summary>
        /// Cz - Czwartek
        /// </summary>
        public static readonly DniTygodniaPL Czwartek = new DniTygodniaPL(4, "Cz", "Czwartek");

        /// <summary>
        /// Pt - Piątek
        /// </summary>
        public static readonly DniTygodniaPL Piatek = new DniTygodniaPL(5, "Pt", "Piątek");

        /// <summary>
        /// So - Sobota
        /// </summary>
        public static readonly DniTygodniaPL Sobota = new DniTygodniaPL(6, "So", "Sobota");

        /// <summary>
        /// N - Niedziela
        /// </summary>
        public static readonly DniTygodniaPL Niedziela = new DniTygodniaPL(7, "N", "Niedziela");
    }

    /// <summary>
    /// Dni tygodnia - lista
    /// </summary>
    public class DniTygodniaPLList : ArrayList
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DniTygodniaPLList()
        {
            // Days are added in week order, and the expression below keeps that order. Being an
            // ArrayList, the list can still be changed by callers, and WyrazenieColumnExpression
            // reads whatever it holds at call time.
            Add(DniTygodniaPL.Poniedzialek);
            Add(DniTygodniaPL.Wtorek);
            Add(DniTygodniaPL.Sroda);
            Add(DniTygodniaPL.Czwartek);
            Add(DniTygodniaPL.Piatek);
            Add(DniTygodniaPL.Sobota);
            Add(DniTygodniaPL.Niedziela);            
        }

        /// <summary>
        /// Wyrażenie funkcji WyrazenieColumnExpression
        /// </summary>
        /// <returns></returns>
        public string WyrazenieColumnExpression()
        {
            // Builds one iif term per item and joins the terms with "+". The first item gives "iif
            // ( DniTygodniaPL='Pn','Poniedziałek','')". Seven items give seven terms and six plus
            // signs. Symbols differ, so at most one term yields text for a given column value and
            // the others add ''. An empty list returns "".
            string result = "";
            int i = 0;
            foreach (DniTygodniaPL d in this)
            {
                result = result + "iif ( DniTygodniaPL='" + d.Symbol.ToString() + "','" + d.Opis + "','')";
                // A separator goes only between terms. After the last item i + 1 equals Count, so
                // the string does not end with "+".
                if (i + 1 < this.Count) result = result + "+";
                i = i + 1;
            }
            return result;
        }
    }

    /// <summary>
    /// Dni tygodnia - lista
    /// </summary>
    public class DzienWolnyOdPracyList : ArrayList
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DzienWolnyOdPracyList()
        {
            Add(DniTygodniaPL.Poniedzialek);
            Add(DniTygodniaPL.Wtorek);
            Add(DniTygodniaPL.Sroda);
            Add(DniTygodniaPL.Czwartek);
            Add(DniTygodniaPL.Piatek);
            Add(DniTygodniaPL.Sobota);
            // Niedziela is left out here, and the last slot is the "no fixed day" value with an
            // empty symbol.
            Add(DniTygodniaPL.BrakStalegoDnia);
        }

        /// <summary>
        /// Wyrażenie funkcji WyrazenieColumnExpression
        /// </summary>
        /// <returns></returns>
        public string WyrazenieColumnExpression()
        {
            string result = "";
            int i = 0;
            foreach (DniTygodniaPL d in this)
            {
                // For the BrakStalegoDnia item the term is "iif ( DniTygodniaPL='','brak stałego
                // dnia','')", so an empty column value maps to that text.
                result = result + "iif ( DniTygodniaPL='" + d.Symbol.ToString() + "','" + d.Opis + "','')";
                if (i + 1 < this.Count) result = result + "+";
                i = i + 1;
            }
            return result;
        }
    }

    /// <summary>
    /// Słownik wartości SortedDictionary dla wyglądu ekranowego w przypadku dni z godzników
    /// Keys: int DniTygodnia.SymbolIndex.ToString
    /// Value: string DniTygodnia.Symbol
    /// </summary>
    public class DniTygodniaPLSlownikSymboli : SortedDictionary<string, string>
    {
        public DniTygodniaPLSlownikSymboli()
        {
            // Keys are the indexes as strings, "1" to "7", with values such as "Pn".
            // BrakStalegoDnia is not included, so key "0" is absent. Add throws on a repeated key,
            // and all seven indexes differ.
            Add(DniTygodniaPL.Poniedzialek.SymbolIndex.ToString(), DniTygodniaPL.Poniedzialek.Symbol);
            Add(DniTygodniaPL.Wtorek.SymbolIndex.ToString(), DniTygodniaPL.Wtorek.Symbol);
            Add(DniTygodniaPL.Sroda.SymbolIndex.ToString(), DniTygodniaPL.Sroda.Symbol);
            Add(DniTygodniaPL.Czwartek.SymbolIndex.ToString(), DniTygodniaPL.Czwartek.Symbol);
            Add(DniTygodniaPL.Piatek.SymbolIndex.ToString(), DniTygodniaPL.Piatek.Symbol);
            Add(DniTygodniaPL.Sobota.SymbolIndex.ToString(), DniTygodniaPL.Sobota.Symbol);
            Add(DniTygodniaPL.Niedziela.SymbolIndex.ToString(), DniTygodniaPL.Niedziela.Symbol);

        }
    }
}
