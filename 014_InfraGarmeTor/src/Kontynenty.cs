/*
 * Maps seven continent symbols to their Polish names and back. The static constructor fills two
 * SortedLists from the parallel arrays, pairing entries by index. Both arrays must therefore keep
 * seven entries, matching the loop count, and hold no duplicates, or Add throws. Nazwa and Symbol
 * return "" for an unknown key.
 */
using System;
using System.Collections.Generic;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Typy;
using Infra.Bezpieczenstwo;
using System.Collections;


namespace Infra.GarmeTor
{
    public class Kontynenty
    {
        static SortedList kontynenty_sort_symbol;
        static SortedList kontynenty_sort_nazwa;
        static String[] symbol_kontynentu = { "AFR", "APD", "APN", "ANT", "AUS", "ASI", "EUR" };
        static String[] nazwa_polska_kontynentu = { "Afryka", "Ameryka Południowa", "Ameryka Północna", "Antarktyda", "Australia z Oceanią", "Azja", "Europa" };

        static Kontynenty()
        {
            kontynenty_sort_symbol = new SortedList();
            kontynenty_sort_nazwa = new SortedList();
            for (int i = 0; i < 7; i++)
            {
                kontynenty_sort_symbol.Add(symbol_kontynentu[i], nazwa_polska_kontynentu[i]);
                kontynenty_sort_nazwa.Add(nazwa_polska_kontynentu[i], symbol_kontynentu[i]);
            }
        }

        /// <summary>
        /// Returns the name array itself, in declaration order rather than sorted.
        /// </summary>
        public static String[] Kolekcja()
        {
            return nazwa_polska_kontynentu;
        }

        public static String Nazwa(String symbol)
        {
            String nazwa = "";
            if (kontynenty_sort_symbol.ContainsKey(symbol))
            {
                nazwa = kontynenty_sort_symbol[symbol.Clone()].ToString();
            }
            return (nazwa);
        }

        public static String Symbol(String nazwa)
        {
            String symbol = "";
            if (kontynenty_sort_nazwa.ContainsKey(nazwa))
            {
                symbol = kontynenty_sort_nazwa[nazwa.Clone()].ToString();
            }
            return (symbol);
        }
    }
}
