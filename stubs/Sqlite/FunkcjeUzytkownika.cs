// Stand-in for SQL Server (part of SqliteDostepBd): the user functions of one database (CREATE FUNCTION in a module's
// schema script), which SQLite cannot hold (kept in the database's file by ModulyBazy). A scalar function whose body
// is BEGIN RETURN (expression) END, or an inline table-valued one (RETURNS TABLE AS RETURN (SELECT ..)), is kept by
// name, and a call of it in later SQL - dbo.Name(a, b, ...), FROM Name(a, ..) alias - is replaced by the expression
// (the query) in parentheses with each @parameter replaced by its argument in parentheses, an argument DEFAULT by the
// parameter's declared default (NULL without one); a call inside a body is expanded in turn.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Infra.Bazy
{
    internal sealed class FunkcjeUzytkownika
    {
        private class Funkcja
        {
            public string[] Parametry;
            public string[] Domyslne;
            public string Cialo;
        }

        private readonly ConcurrentDictionary<string, Funkcja> funkcje = new ConcurrentDictionary<string, Funkcja>(StringComparer.OrdinalIgnoreCase);

        private static readonly Regex naglowek = new Regex(@"^CREATE\s+FUNCTION\s+(?:\[?dbo\]?\.)?\[?(\w+)\]?\s*\(", RegexOptions.IgnoreCase);
        private static readonly Regex poczatekCiala = new Regex(@"\bBEGIN\s+RETURN\b|\bRETURNS\s+TABLE\s+AS\s+RETURN\b", RegexOptions.IgnoreCase);
        private static readonly Regex wywolanie = new Regex(@"\G(?:\[?dbo\]?\s*\.\s*)?\[?(\w+)\]?\s*\(", RegexOptions.IgnoreCase);
        private static readonly Regex slowo = new Regex(@"\G[\w\[\]]+");

        /// <summary>Nazwa funkcji, gdy wsad jest jej definicją (zapamiętaną); null - zwykłe polecenie.</summary>
        public string Zdefiniuj(string wsad)
        {
            // Wiersze komentarza przed definicją pominięte.
            string t = wsad.TrimStart();
            while (t.StartsWith("--", StringComparison.Ordinal))
            {
                int n = t.IndexOf('\n');
                t = n < 0 ? "" : t.Substring(n + 1).TrimStart();
            }
            Match m = naglowek.Match(t);
            if (!m.Success)
                return null;
            int koniecParametrow;
            List<string> parametry = new List<string>(), domyslne = new List<string>();
            foreach (string p in Argumenty(t, m.Length, out koniecParametrow))
            {
                Match n = Regex.Match(p, @"(@\w+)[^=]*(?:=\s*(.+))?$", RegexOptions.Singleline);
                if (n.Success)
                {
                    parametry.Add(n.Groups[1].Value);
                    domyslne.Add(n.Groups[2].Success ? n.Groups[2].Value.Trim() : "NULL");
                }
            }
            Match b = poczatekCiala.Match(t, koniecParametrow);
            // Ciało BEGIN RETURN .. END do ostatniego END, funkcji tabelarycznej do końca wsadu.
            int koniec = !b.Success || b.Value.StartsWith("BEGIN", StringComparison.OrdinalIgnoreCase) ? t.LastIndexOf("END", StringComparison.OrdinalIgnoreCase) : t.TrimEnd().TrimEnd(';').Length;
            if (!b.Success || koniec < b.Index + b.Length)
                return null;
            funkcje[m.Groups[1].Value] = new Funkcja { Parametry = parametry.ToArray(), Domyslne = domyslne.ToArray(), Cialo = t.Substring(b.Index + b.Length, koniec - b.Index - b.Length).Trim() };
            return m.Groups[1].Value;
        }

        /// <summary>Czy jest jakaś funkcja do rozwijania.</summary>
        public bool Sa
        {
            get { return !funkcje.IsEmpty; }
        }

        /// <summary>Polecenie z rozwiniętymi wywołaniami funkcji (do 10 poziomów zagnieżdżenia).</summary>
        public string Rozwin(string sql)
        {
            if (funkcje.IsEmpty)
                return sql;
            for (int poziom = 0; poziom < 10; poziom++)
            {
                string wynik = RozwinRaz(sql);
                if (wynik == sql)
                    return wynik;
                sql = wynik;
            }
            return sql;
        }

        private string RozwinRaz(string sql)
        {
            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (c == '\'')
                {
                    int k = KoniecNapisu(sql, i);
                    sb.Append(sql, i, k - i);
                    i = k;
                    continue;
                }
                if (!(char.IsLetter(c) || c == '_' || c == '[') || (i > 0 && (char.IsLetterOrDigit(sql[i - 1]) || sql[i - 1] == '_' || sql[i - 1] == '@')))
                {
                    sb.Append(c);
                    i++;
                    continue;
                }
                Match m = wywolanie.Match(sql, i);
                Funkcja f;
                if (!m.Success || !funkcje.TryGetValue(m.Groups[1].Value, out f))
                {
                    Match w = slowo.Match(sql, i);
                    sb.Append(w.Success ? w.Value : sql[i].ToString());
                    i += w.Success ? Math.Max(1, w.Length) : 1;
                    continue;
                }
                int start = i + m.Length;
                // m.Length liczy się od i (dopasowanie \G zaczyna się na i).
                List<string> argumenty = Argumenty(sql, start, out int koniec);
                string cialo = f.Cialo;
                for (int a = 0; a < f.Parametry.Length; a++)
                {
                    string arg = a >= argumenty.Count ? "NULL" : argumenty[a].Equals("default", StringComparison.OrdinalIgnoreCase) ? f.Domyslne[a] : argumenty[a];
                    cialo = Regex.Replace(cialo, Regex.Escape(f.Parametry[a]) + @"\b", "(" + arg + ")", RegexOptions.IgnoreCase);
                }
                sb.Append('(').Append(cialo).Append(')');
                i = koniec + 1;
            }
            return sb.ToString();
        }

        /// <summary>Argumenty wywołania od pozycji po nawiasie otwierającym; koniec - pozycja nawiasu zamykającego.</summary>
        private static List<string> Argumenty(string sql, int start, out int koniec)
        {
            List<string> wynik = new List<string>();
            int glebokosc = 0, poczatek = start, i = start;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (c == '\'')
                {
                    i = KoniecNapisu(sql, i);
                    continue;
                }
                if (c == '(')
                    glebokosc++;
                else if (c == ')')
                {
                    if (glebokosc == 0)
                        break;
                    glebokosc--;
                }
                else if (c == ',' && glebokosc == 0)
                {
                    wynik.Add(sql.Substring(poczatek, i - poczatek).Trim());
                    poczatek = i + 1;
                }
                i++;
            }
            string ostatni = sql.Substring(poczatek, Math.Min(i, sql.Length) - poczatek).Trim();
            if (ostatni.Length > 0 || wynik.Count > 0)
                wynik.Add(ostatni);
            koniec = i;
            return wynik;
        }

        private static int KoniecNapisu(string sql, int i)
        {
            i++;
            while (i < sql.Length)
            {
                if (sql[i] == '\'')
                {
                    if (i + 1 < sql.Length && sql[i + 1] == '\'')
                    {
                        i += 2;
                        continue;
                    }
                    return i + 1;
                }
                i++;
            }
            return i;
        }
    }
}
