/*
 * Turns the parser's callbacks into a Polish sentence and, alongside it, a list of values per
 * column. Each Warunek appends one phrase built from the translated column name and a worded
 * operator. Spojnik, OtworzNawias and ZamknijNawias append connectives and brackets. Negacja sets
 * a flag that the next Warunek uses and then clears. Values are recorded per column, except for
 * the IS NULL forms, which carry none.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Wydruki.Prezentacja
{
    /// <summary>
    /// Opis filtra do wydruku: nazwy kolumn z tablicy translacji (symbol kolumny wielkimi literami -
    /// nazwa lokalna; nazwa "{n}" to tekst numer n wydruku z dajTekst), operatory słowami, wartości
    /// logiczne jako TAK i NIE. Result - cały opis, GetFilter(kolumna) - wartości warunków kolumny.
    /// </summary>
    public class FilterAnalyzerImplemented : FilterAnalyzer
    {
        private readonly Dictionary<string, string> tablicaTranslacji;
        private readonly Func<int, string> dajTekst;
        private readonly StringBuilder wynik = new StringBuilder();
        /// <summary>
        /// Keys ignore case, so values recorded under NAZWA are found by GetFilter("nazwa").
        /// </summary>
        private readonly Dictionary<string, List<string>> wartosciKolumn = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
        private bool negacja;

        public FilterAnalyzerImplemented(Dictionary<string, string> tablicaTranslacji, Func<int, string> dajTekst)
        {
            this.tablicaTranslacji = tablicaTranslacji ?? new Dictionary<string, string>();
            this.dajTekst = dajTekst;
        }

        /// <summary>Opis całego filtra.</summary>
        public string Result
        {
            get { return wynik.ToString().Trim(); }
        }

        /// <summary>Wartości warunków na kolumnie, w kolejności w filtrze (pusta lista - brak warunków).</summary>
        public List<string> GetFilter(string kolumna)
        {
            List<string> lista;
            // A copy is returned, so the caller cannot change the stored values.
            return wartosciKolumn.TryGetValue(kolumna, out lista) ? new List<string>(lista) : new List<string>();
        }

        private string Nazwa(string kolumna)
        {
            string nazwa;
            // The table is looked up with the column in capitals, and an unknown column is shown
            // under its own name.
            if (!tablicaTranslacji.TryGetValue(kolumna.ToUpperInvariant(), out nazwa))
                return kolumna;
            Match m = Regex.Match(nazwa, @"^\{(\d+)\}$");
            // A name "{3}" becomes dajTekst(3); without dajTekst the braces are shown as they are.
            return m.Success && dajTekst != null ? dajTekst(int.Parse(m.Groups[1].Value)) : nazwa;
        }

        private static string Logiczna(string wartosc)
        {
            if (string.Equals(wartosc, "TRUE", StringComparison.OrdinalIgnoreCase)) return "TAK";
            if (string.Equals(wartosc, "FALSE", StringComparison.OrdinalIgnoreCase)) return "NIE";
            return wartosc;
        }

        private void Dopisz(string tekst)
        {
            // There is no space after "(" or at the start, so "(" followed by a condition gives
            // "(Nazwa = 5", not "( Nazwa = 5".
            if (wynik.Length > 0 && wynik[wynik.Length - 1] != '(') wynik.Append(' ');
            wynik.Append(tekst);
        }

        public override void Warunek(string kolumna, string operatorPorownania, string wartosc)
        {
            string opis;
            string pokazana = Logiczna(wartosc);
            switch (operatorPorownania)
            {
                case "LIKE":
                case "NOT LIKE":
                    // A leading * or % decides the wording, and wildcards are then trimmed from
                    // both ends. For example, "*abc*" gives zawiera "abc", and "abc*" gives
                    // zaczyna się od "abc".
                    bool poczatek = pokazana.StartsWith("*") || pokazana.StartsWith("%");
                    pokazana = pokazana.Trim('*', '%');
                    string rodzaj = poczatek ? "zawiera" : "zaczyna się od";
                    opis = (operatorPorownania == "LIKE" ? rodzaj : "nie " + rodzaj) + " \"" + pokazana + "\"";
                    break;
                case "IS NULL": opis = "jest puste"; pokazana = null; break;
                case "IS NOT NULL": opis = "nie jest puste"; pokazana = null; break;
                case "=": opis = "= " + pokazana; break;
                case "<>":
                case "!=": opis = "różne od " + pokazana; break;
                case "IN": opis = "jedno z: " + pokazana; break;
                case "NOT IN": opis = "żadne z: " + pokazana; break;
                default: opis = operatorPorownania + " " + pokazana; break;
            }
            // The flag is cleared here, so a negation applies only to this one condition.
            Dopisz((negacja ? "nie (" + Nazwa(kolumna) + " " + opis + ")" : Nazwa(kolumna) + " " + opis));
            negacja = false;
            if (pokazana == null) return;
            List<string> lista;
            if (!wartosciKolumn.TryGetValue(kolumna, out lista))
                wartosciKolumn[kolumna] = lista = new List<string>();
            lista.Add(pokazana);
        }

        public override void Spojnik(string spojnik)
        {
            // Any connective other than OR is shown as oraz.
            Dopisz(spojnik == "OR" ? "lub" : "oraz");
        }

        public override void Negacja()
        {
            // The flag is toggled, so two negations in a row cancel out.
            negacja = !negacja;
        }

        public override void OtworzNawias()
        {
            Dopisz("(");
        }

        public override void ZamknijNawias()
        {
            // Appended with no space, so it closes right after the last word, as in "(a = 1 lub b
            // = 2)".
            wynik.Append(')');
        }
    }
}
