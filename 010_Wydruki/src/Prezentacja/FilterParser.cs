/*
 * Turns a DataView filter string into a sequence of calls on the analyzer. Parse reads the whole
 * text, and Leksemy splits it into tokens. Parse then walks the tokens: parentheses, AND/OR and
 * NOT go straight to the analyzer, and any other token starts a condition. Warunek reads each
 * condition's column, operator and value through Nastepny and reports it in one analyzer call. The
 * token list and the cursor poz are shared by Parse, Nastepny and Warunek, so each condition picks
 * up exactly where the previous token ended.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Wydruki.Prezentacja
{
    /// <summary>
    /// Rozbiór filtra DataView (np. "SYMBOLWYDRUKU LIKE 'AB*' AND (CZYTLUMACZ=TRUE OR NOT OPIS IS NULL)"):
    /// kolejne warunki kolumna-operator-wartość, spójniki AND i OR, NOT oraz nawiasy trafiają do
    /// analizatora w kolejności wystąpienia. CONVERT(kolumna, 'typ') liczy się jak sama kolumna.
    /// </summary>
    public class FilterParser
    {
        private readonly TextReader tekst;
        private readonly FilterAnalyzer analizator;
        /// <summary>
        /// Set by Parse; poz is the index of the next unread token, advanced by Parse and by every
        /// Nastepny call.
        /// </summary>
        private List<string> leksemy;
        private int poz;

        public FilterParser(TextReader tekst, FilterAnalyzer analizator)
        {
            this.tekst = tekst;
            this.analizator = analizator;
        }

        /// <summary>Przechodzi cały filtr; błąd składni zgłasza FormatException.</summary>
        public void Parse()
        {
            // ReadToEnd consumes the reader, so calling Parse a second time on the same instance
            // sees no more text.
            leksemy = Leksemy(tekst.ReadToEnd());
            poz = 0;
            while (poz < leksemy.Count)
            {
                string l = leksemy[poz];
                string u = l.ToUpperInvariant();
                if (l == "(") { analizator.OtworzNawias(); poz++; }
                else if (l == ")") { analizator.ZamknijNawias(); poz++; }
                else if (u == "AND" || u == "OR") { analizator.Spojnik(u); poz++; }
                else if (u == "NOT") { analizator.Negacja(); poz++; }
                else Warunek();
            }
        }

        private string Nastepny()
        {
            // Thrown when a condition is cut short, e.g. "A =" ends before any value.
            if (poz >= leksemy.Count) throw new FormatException("Niepełny warunek filtra.");
            return leksemy[poz++];
        }

        /// <summary>kolumna (lub CONVERT(kolumna, 'typ')) operator wartość; IS [NOT] NULL bez wartości.</summary>
        private void Warunek()
        {
            string kolumna = Nastepny();
            // CONVERT is unwrapped only when "(" follows it. The first token inside becomes the
            // column and the rest up to ")" is skipped, so CONVERT(KOL, 'System.String') = 'X' is
            // reported as column KOL.
            if (kolumna.ToUpperInvariant() == "CONVERT" && poz < leksemy.Count && leksemy[poz] == "(")
            {
                poz++;
                kolumna = Nastepny();
                while (Nastepny() != ")") { }
            }
            string op = Nastepny().ToUpperInvariant();
            if (op == "IS")
            {
                // The token after IS is consumed in both branches; after NOT one more token (the
                // NULL) is skipped. The condition has no value, so null is passed.
                if (Nastepny().ToUpperInvariant() == "NOT") { Nastepny(); op = "IS NOT NULL"; }
                else op = "IS NULL";
                analizator.Warunek(kolumna, op, null);
                return;
            }
            if (op == "NOT")
                op = "NOT " + Nastepny().ToUpperInvariant();
            // Both IN and NOT IN end with "IN". Commas are dropped and the values are unwrapped,
            // so IN ('A', 'B') gives "A, B".
            if (op.EndsWith("IN"))
            {
                List<string> wartosci = new List<string>();
                if (Nastepny() != "(") throw new FormatException("Oczekiwano listy wartości.");
                for (string w = Nastepny(); w != ")"; w = Nastepny())
                    if (w != ",") wartosci.Add(Wartosc(w));
                analizator.Warunek(kolumna, op, string.Join(", ", wartosci.ToArray()));
                return;
            }
            analizator.Warunek(kolumna, op, Wartosc(Nastepny()));
        }

        private static string Wartosc(string leksem)
        {
            // Strips the first and last character of quoted text or #-delimited tokens and turns
            // doubled apostrophes back into one: 'O''Brien' gives O'Brien. Numbers and words such
            // as TRUE come back unchanged.
            if (leksem.Length >= 2 && (leksem[0] == '\'' || leksem[0] == '#'))
                return leksem.Substring(1, leksem.Length - 2).Replace("''", "'");
            return leksem;
        }

        /// <summary>Leksemy: teksty w apostrofach, daty w #, nawiasy, przecinki, operatory i słowa.</summary>
        private static List<string> Leksemy(string s)
        {
            List<string> wynik = new List<string>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '\'' || c == '#')
                {
                    StringBuilder sb = new StringBuilder().Append(c);
                    i++;
                    while (i < s.Length)
                    {
                        // A doubled apostrophe inside a string is kept as two characters and does
                        // not end the token; Wartosc collapses it later.
                        if (s[i] == c && c == '\'' && i + 1 < s.Length && s[i + 1] == '\'') { sb.Append("''"); i += 2; continue; }
                        sb.Append(s[i]);
                        if (s[i++] == c) break;
                    }
                    wynik.Add(sb.ToString());
                    continue;
                }
                if (c == '(' || c == ')' || c == ',') { wynik.Add(c.ToString()); i++; continue; }
                // A second character '=' or '>' is joined to the operator, giving one token each
                // for "<=", ">=", "<>" and "!=".
                if (c == '<' || c == '>' || c == '=' || c == '!')
                {
                    int j = i + 1;
                    if (j < s.Length && (s[j] == '=' || s[j] == '>')) j++;
                    wynik.Add(s.Substring(i, j - i));
                    i = j;
                    continue;
                }
                int k = i;
                while (k < s.Length && !char.IsWhiteSpace(s[k]) && "()',<>=!#".IndexOf(s[k]) < 0) k++;
                wynik.Add(s.Substring(i, k - i));
                i = k;
            }
            return wynik;
        }
    }
}
