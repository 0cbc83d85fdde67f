// Stand-in for SQL Server (part of SqliteDostepBd): a light rewrite of the SQL Server dialect of the
// project's SQL into SQLite's, done on tokens so that text inside string literals is never touched.
// What it rewrites, and nothing more:
//   SELECT list: alias = expression (at an item's start) -> expression AS alias;  an item t.column (no alias) -> t.column
//   AS column, as SQL Server names it (ORDER BY column then takes the select list's column, as SQL Server does, where
//   SQLite would look in the tables and find a name two of them have ambiguous)
//   GROUP BY .., ROLLUP(a, b) -> UNION ALL of the grouping levels (.., a, b), (.., a), (..), GROUPING(x) -> 0/1 and the
//   columns a level drops -> NULL in its select list (outside aggregates), as SQL Server gives them
//   N'..' -> '..';  'True'/'False' compared with or set to a bit column (as CREATE TABLE declared it) -> 1/0;  a date literal 'MM-dd-yyyy' -> 'yyyy-MM-dd 00:00:00.000' (the stored form);  'yyyy-MM-dd' after a
//   comparison (=, <, <=, >, >=, <>) -> 'yyyy-MM-dd 00:00:00.000' (SQL Server reads it as that day's midnight; a datetime
//   is held here as text with its time);  dbo. / [dbo]. dropped;  a table hint WITH (UPDLOCK, ..) after a table dropped;  @@IDENTITY, SCOPE_IDENTITY() -> last_insert_rowid();  @@ROWCOUNT -> changes()
//   ISNULL( -> ifnull(;  LEFT( / RIGHT( -> sqlserver_left( / sqlserver_right(
//   DATEPART/DATEADD/DATEDIFF(part, ..) -> part as text (DATEPART of a weekday or week also gets DATEFIRST)
//   CONVERT(type, ..) -> CONVERT('type', ..);  CAST(x AS type) -> CONVERT('type', x)
//   sysobjects -> subquery over sqlite_master (id = name, as OBJECT_ID gives it); OBJECTPROPERTY(id, 'IsUserTable'|'IsView') -> 1/0 from sqlite_master
//   sys.databases, sys.sysaltfiles -> subqueries over pragma_database_list: the connection's databases (its own and those
//   attached), each with its file (fileid 1) and its log, the WAL file (fileid 2);  DB_NAME() -> the connection's own database's name
//   ALTER TABLE t ADD CONSTRAINT n PRIMARY KEY|UNIQUE (..) -> CREATE UNIQUE INDEX n ON t (..); ADD PRIMARY KEY (..) -> .. INDEX PK_t ..
//   #t (a session temp table) -> [#t], created as a TEMP table;  COLLATE DATABASE_DEFAULT -> COLLATE Polish_CI_AS
//   DELETE a FROM t [AS] a [JOIN ..] [WHERE ..] -> DELETE FROM t WHERE rowid IN (SELECT a.rowid FROM t AS a ..)
//   SET DATEFIRST n / SET NOCOUNT ... at a statement's start -> dropped (DATEFIRST kept for DATEPART)
//   EXEC('sql') / EXECUTE('sql') with a constant text -> ; sql
//   INSERT t -> INSERT INTO t;  INSERT t (..) (SELECT ..) -> INSERT INTO t (..) SELECT ..;  DELETE t -> DELETE FROM t (not ON DELETE of a foreign key)
//   INFORMATION_SCHEMA.TABLES/COLUMNS/TABLE_CONSTRAINTS/KEY_COLUMN_USAGE/REFERENTIAL_CONSTRAINTS -> subqueries over
//   sqlite_master and the table_info/foreign_key_list pragmas (constraint names made up as PK_table, FK_table_n)
//   SELECT TOP n / TOP (n) -> LIMIT n at the end of that SELECT; an arm of a UNION/EXCEPT/INTERSECT with TOP -> SELECT * FROM (arm LIMIT n)
//   OUTER APPLY (subquery) alias -> dropped from FROM, each alias.column -> (select alias.column from (subquery) alias);
//   right for subqueries of at most one row (aggregates, TOP 1, select without FROM), which is how the code uses it
//   UPDATE alias SET alias.column = .. FROM table alias WHERE .. (FROM holding only the target, once OUTER APPLY is
//   gone) -> UPDATE table AS alias SET column = .. WHERE ..
//   x / y where x or y reads a decimal/numeric/money column (as CREATE TABLE declared it) -> CAST(x AS REAL) / y
//   (x: the whole chain of * / % before the '/'):
//   SQLite keeps a whole decimal value as an integer and would divide it as integers, SQL Server divides decimals
//   '+' -> '||' where an operand of a chain of '+' is text (a literal, a text function, CONVERT to a text type)
//   UPDATE .. DELETE .. (a batch of DML statements with no ';' between them) -> UPDATE ..; DELETE ..
//   (source) a PIVOT (AGG(v) FOR k IN ([x], ..)) p -> (SELECT rest, AGG(CASE WHEN k = x THEN v END) AS [x], .. FROM (source) a
//   GROUP BY rest) p;  (source) a UNPIVOT (v FOR k IN (c1, ..)) p -> (SELECT rest, 'c1' AS k, c1 AS v FROM (source) a
//   WHERE c1 IS NOT NULL UNION ALL ..) p;  rest: the source's columns but k and v (PIVOT) or c1.. (UNPIVOT), as SQL
//   Server groups them; the source is a subquery whose select list names its columns, as the code writes it
//   SELECT [DISTINCT] expression FROM .. FOR XML PATH('') (string aggregation; also as a subquery) ->
//   SELECT group_concat(w, '') FROM (SELECT [DISTINCT] expression AS w FROM ..) HAVING COUNT(*) > 0 (no rows: no row, as
//   SQL Server gives), with &, <, > as XML entities
//   CREATE TABLE/INDEX: IDENTITY -> INTEGER PRIMARY KEY AUTOINCREMENT, (max) and CLUSTERED dropped, text columns
//   get the collation Polish_CI_AS, DEFAULT f() -> DEFAULT (f()), ON [PRIMARY] and WITH (...) dropped (after the
//   column list and after a PRIMARY KEY's or UNIQUE's columns).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Infra.Bazy
{
    internal static class DialektSqlServera
    {
        private enum R { Bialy, Napis, Nazwa, Liczba, Parametr, Znak }

        private class Tok
        {
            public R R;
            public string T;
            public Tok(R r, string t) { R = r; T = t; }
        }

        private static readonly ConcurrentDictionary<string, string> przepisane = new ConcurrentDictionary<string, string>();

        private static readonly HashSet<string> typy = Zbior("char varchar nchar nvarchar text ntext sysname int integer bigint smallint tinyint bit decimal numeric money smallmoney float real datetime datetime2 smalldatetime date time uniqueidentifier");
        private static readonly Regex dataBezGodziny = new Regex(@"^'\d{4}-\d{2}-\d{2}'$");
        private static readonly HashSet<string> porownania = new HashSet<string> { "=", "<", "<=", ">", ">=", "<>", "!=" };
        private static readonly HashSet<string> typyTekstowe = Zbior("char varchar nchar nvarchar text ntext sysname");
        private static readonly HashSet<string> funkcjeTekstowe = Zbior("ltrim rtrim trim upper lower sqlserver_left sqlserver_right substring substr replace str space char nchar stuff reverse format concat");
        private static readonly HashSet<string> wskazowkiTabeli = Zbior("nolock updlock holdlock rowlock paglock tablock tablockx xlock readpast nowait serializable readcommitted readuncommitted repeatableread");
        private static readonly HashSet<string> funkcjeZastepcze = Zbior("ifnull coalesce iif nullif");
        private static readonly HashSet<string> granice = Zbior("select from where and or not as on when then else end in like between is order group by having set values union all join inner left right outer cross distinct top into limit asc desc exists update insert delete with escape over partition");
        private static readonly HashSet<string> opcjeSesji = Zbior("datefirst nocount dateformat ansi_nulls ansi_warnings ansi_padding arithabort quoted_identifier xact_abort language concat_null_yields_null transaction lock_timeout deadlock_priority numeric_roundabort");
        private static readonly HashSet<string> ograniczenia = Zbior("constraint primary unique foreign check index");
        /// <summary>Kolumny zadeklarowane (CREATE TABLE) jako decimal, numeric, money lub smallmoney, po nazwie.</summary>
        private static readonly ConcurrentDictionary<string, bool> kolumnyDziesietne = new ConcurrentDictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
        private static readonly HashSet<string> typyDziesietne = Zbior("decimal numeric money smallmoney");
        /// <summary>Kolumny zadeklarowane (CREATE TABLE) jako bit, po nazwie.</summary>
        private static readonly ConcurrentDictionary<string, bool> kolumnyBitowe = new ConcurrentDictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
        private static readonly HashSet<string> poczatkiPolecen = Zbior("select insert update delete with create drop alter begin if declare exec execute set");

        /// <summary>Widoki INFORMATION_SCHEMA SQL Servera odtworzone z katalogu SQLite.</summary>
        private static readonly Dictionary<string, string> informationSchema = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "TABLES", "select 'dbo' as TABLE_SCHEMA, m.name collate Polish_CI_AS as TABLE_NAME, case m.type when 'view' then 'VIEW' else 'BASE TABLE' end as TABLE_TYPE "
                + "from sqlite_master m where m.type in ('table', 'view') and m.name not like 'sqlite%' and m.name <> '" + ModulyBazy.Tabela + "'" },
            { "COLUMNS", "select 'dbo' as TABLE_SCHEMA, m.name collate Polish_CI_AS as TABLE_NAME, p.name collate Polish_CI_AS as COLUMN_NAME, p.cid + 1 as ORDINAL_POSITION, "
                + "p.dflt_value as COLUMN_DEFAULT, case when p.\"notnull\" = 1 or p.pk > 0 then 'NO' else 'YES' end as IS_NULLABLE, "
                + "case when lower(p.type) like 'integer%' then 'int' when instr(p.type, '(') > 0 then lower(trim(substr(p.type, 1, instr(p.type, '(') - 1))) else lower(trim(p.type)) end as DATA_TYPE, "
                + "case when p.type like '%char%(max)' or p.type like '%binary%(max)' then -1 when (p.type like '%char%(%' or p.type like '%binary%(%') then cast(substr(p.type, instr(p.type, '(') + 1) as integer) end as CHARACTER_MAXIMUM_LENGTH, "
                + "case when p.type like 'decimal%(%' or p.type like 'numeric%(%' then cast(substr(p.type, instr(p.type, '(') + 1) as integer) when p.type like 'bigint%' then 19 "
                + "when p.type like 'smallint%' then 5 when p.type like 'tinyint%' then 3 when p.type like 'int%' then 10 when p.type like 'money%' then 19 when p.type like 'float%' then 53 end as NUMERIC_PRECISION, "
                + "case when p.type like '%,%' then cast(substr(p.type, instr(p.type, ',') + 1) as integer) when p.type like '%int%' then 0 when p.type like 'money%' then 4 end as NUMERIC_SCALE "
                + "from sqlite_master m join pragma_table_info(m.name) p where m.type in ('table', 'view')" },
            { "TABLE_CONSTRAINTS", "select ('PK_' || m.name) collate Polish_CI_AS as CONSTRAINT_NAME, m.name collate Polish_CI_AS as TABLE_NAME, 'PRIMARY KEY' as CONSTRAINT_TYPE "
                + "from sqlite_master m where m.type = 'table' and exists (select 1 from pragma_table_info(m.name) where pk > 0) union all "
                + "select 'FK_' || m.name || '_' || f.id, m.name, 'FOREIGN KEY' from sqlite_master m join pragma_foreign_key_list(m.name) f where m.type = 'table' and f.seq = 0" },
            { "REFERENTIAL_CONSTRAINTS", "select ('FK_' || m.name || '_' || f.id) collate Polish_CI_AS as CONSTRAINT_NAME, "
                + "('PK_' || ifnull((select t.name from sqlite_master t where t.type = 'table' and t.name = f.\"table\" collate nocase), f.\"table\")) collate Polish_CI_AS as UNIQUE_CONSTRAINT_NAME, "
                + "f.on_update as UPDATE_RULE, f.on_delete as DELETE_RULE from sqlite_master m join pragma_foreign_key_list(m.name) f where m.type = 'table' and f.seq = 0" },
            { "KEY_COLUMN_USAGE", "select ('FK_' || m.name || '_' || f.id) collate Polish_CI_AS as CONSTRAINT_NAME, m.name collate Polish_CI_AS as TABLE_NAME, f.\"from\" collate Polish_CI_AS as COLUMN_NAME, f.seq + 1 as ORDINAL_POSITION "
                + "from sqlite_master m join pragma_foreign_key_list(m.name) f where m.type = 'table' union all "
                + "select 'PK_' || m.name, m.name, p.name, p.pk from sqlite_master m join pragma_table_info(m.name) p where m.type = 'table' and p.pk > 0" },
        };

        /// <summary>sysobjects SQL Servera z katalogu SQLite: tabele (xtype 'U') i widoki ('V'); id to nazwa, jak ją daje OBJECT_ID.</summary>
        private const string sysobjects = "select m.name collate nocase as id, m.name collate Polish_CI_AS as name, case m.type when 'view' then 'V' else 'U' end as xtype, "
            + "case m.type when 'view' then 'V' else 'U' end as type from sqlite_master m where m.type in ('table', 'view') and m.name not like 'sqlite%' and m.name <> '" + ModulyBazy.Tabela + "'";

        /// <summary>Widoki sys. SQL Servera o bazach: bazy połączenia (nazwa bazy to nazwa jej pliku, dołączonej jej nazwa), plik danych i dziennik.</summary>
        private static readonly Dictionary<string, string> katalogSys = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "databases", "select d.seq + 1 as database_id, sqlserver_nazwa_bazy(d.name, d.file) as name from pragma_database_list d where d.name <> 'temp'" },
            { "sysaltfiles", "select d.seq + 1 as dbid, f.fileid, sqlserver_nazwa_bazy(d.name, d.file) || f.sufiks as name, d.file || f.plik as filename "
                + "from pragma_database_list d join (select 1 as fileid, '' as sufiks, '' as plik union all select 2, '_log', '-wal') f where d.name <> 'temp'" },
        };

        private static HashSet<string> Zbior(string s) { return new HashSet<string>(s.Split(' '), StringComparer.OrdinalIgnoreCase); }

        /// <summary>Polecenie SQL Servera w postaci dla SQLite (wynik zapamiętany dla kolejnych wywołań).</summary>
        private static readonly Regex dataMdr = new Regex(@"^'(\d\d)-(\d\d)-(\d{4})'$");

        /// <summary>
        /// A date literal 'MM-dd-yyyy' (month first, as SQL Server reads it under us_english) becomes the date in
        /// the form this database keeps dates in, so that comparing it with a date column compares dates.
        /// </summary>
        private static string DataMiesiacDzienRok(string napis)
        {
            Match m = dataMdr.Match(napis);
            if (!m.Success)
                return napis;
            return "'" + m.Groups[3].Value + "-" + m.Groups[1].Value + "-" + m.Groups[2].Value + " 00:00:00.000'";
        }

        public static string Przepisz(string sql, ModulyBazy moduly)
        {
            if (sql == null)
                return null;
            // Wywołania funkcji użytkownika bazy (FunkcjeUzytkownika) rozwinięte przed przepisaniem.
            return przepisane.GetOrAdd(moduly == null ? sql : moduly.Funkcje.Rozwin(sql), s =>
            {
                List<Tok> t = Tokeny(s);
                Rozdziel(t);
                Aliasy(t);
                Rollup(t);
                Pivot(t);
                Lokalne(t);
                Apply(t);
                UpdateFrom(t);
                ForXmlPath(t);
                Dzielenie(t);
                Top(t);
                Konkatenacje(t, 0, t.Count);
                Ddl(t);
                StringBuilder sb = new StringBuilder();
                foreach (Tok k in t)
                    sb.Append(k.T);
                return sb.ToString();
            });
        }

        private static readonly HashSet<string> polecenieDml = Zbior("select insert update delete");
        private static readonly HashSet<string> nastepneDml = Zbior("insert update delete");

        /// <summary>
        /// Wsad kilku poleceń bez ';' między nimi (SQL Server je przyjmuje, SQLite nie): ';' przed INSERT/UPDATE/DELETE
        /// poza nawiasami w poleceniu zaczętym od SELECT/INSERT/UPDATE/DELETE, gdzie to słowo może tylko zacząć nowe polecenie.
        /// </summary>
        private static void Rozdziel(List<Tok> t)
        {
            bool dml = false;
            for (int i = Nast(t, -1); i < t.Count; i = Nast(t, i))
            {
                if (Znak(t, i, "(")) { i = Zamkniecie(t, i); continue; }
                if (Znak(t, i, ";")) { dml = false; continue; }
                bool slowo = t[i].R == R.Nazwa && t[i].T[0] != '[' && t[i].T[0] != '"';
                if (slowo && dml && nastepneDml.Contains(t[i].T))
                    t.Insert(i++, new Tok(R.Znak, ";"));
                else if (!dml && Poprz(t, i) < 0 || Znak(t, Poprz(t, i), ";"))
                    dml = slowo && polecenieDml.Contains(t[i].T);
            }
        }

        /// <summary>Skrypt podzielony na wsady wierszami GO, jak w narzędziach SQL Servera.</summary>
        public static IEnumerable<string> Wsady(string skrypt)
        {
            foreach (string wsad in Regex.Split(skrypt, @"^\s*GO\s*;?\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                if (wsad.Trim().Length > 0)
                    yield return wsad;
        }

        private static readonly HashSet<string> koniecWarunku = Zbior("begin select insert update delete create drop alter declare exec execute set if print return");

        /// <summary>
        /// Wykonuje wsad zaczęty od IF, jak SQL Server: warunek liczy zapytanie "select case when .. then 1 else 0 end"
        /// przez <paramref name="prawda"/>, potem <paramref name="wykonaj"/> dostaje wybraną gałąź i resztę wsadu
        /// (niepuste); false, gdy wsad nie zaczyna się od IF.
        /// </summary>
        public static bool WykonajJesli(string sql, Func<string, bool> prawda, Action<string> wykonaj)
        {
            string warunek, gdyTak, gdyNie, reszta;
            if (!Jesli(sql, out warunek, out gdyTak, out gdyNie, out reszta))
                return false;
            string galaz = prawda("select case when " + warunek + " then 1 else 0 end") ? gdyTak : gdyNie;
            foreach (string czesc in new[] { galaz, reszta })
                if (czesc != null && czesc.Trim().Trim(';').Length > 0)
                    wykonaj(czesc);
            return true;
        }

        /// <summary>
        /// Wsad zaczęty od IF, jak go wykonuje SQL Server: warunek, polecenia gdy prawdziwy i po ELSE (BEGIN..END albo
        /// jedno polecenie do ';'/ELSE) i reszta wsadu po nich (null, gdy brak); false, gdy wsad nie zaczyna się od IF.
        /// </summary>
        public static bool Jesli(string sql, out string warunek, out string gdyTak, out string gdyNie, out string reszta)
        {
            warunek = gdyTak = gdyNie = reszta = null;
            List<Tok> t = Tokeny(sql);
            int i = Nast(t, -1);
            if (!Slowo(t, i, "if"))
                return false;
            int w = Nast(t, i);
            while (w < t.Count && !(t[w].R == R.Nazwa && t[w].T[0] != '[' && koniecWarunku.Contains(t[w].T)))
                w = Znak(t, w, "(") ? Nast(t, Zamkniecie(t, w)) : Nast(t, w);
            warunek = Tekst(t, i + 1, w);
            int koniec = Blok(t, w, out gdyTak);
            int e = Nast(t, koniec);
            if (Slowo(t, e, "else"))
                koniec = Blok(t, Nast(t, e), out gdyNie);
            if (Nast(t, koniec) < t.Count)
                reszta = Tekst(t, koniec + 1, t.Count);
            return true;
        }

        /// <summary>BEGIN..END (wnętrze) albo jedno polecenie od indeksu od; zwraca indeks ostatniego tokenu bloku.</summary>
        private static int Blok(List<Tok> t, int od, out string tekst)
        {
            int j = od, g = 0;
            bool begin = Slowo(t, od, "begin") && !Slowo(t, Nast(t, od), "tran") && !Slowo(t, Nast(t, od), "transaction");
            for (; j < t.Count; j++)
            {
                if (Znak(t, j, "(")) j = Zamkniecie(t, j);
                else if (begin && (Slowo(t, j, "begin") || Slowo(t, j, "case"))) g++;
                else if (begin && Slowo(t, j, "end") && --g == 0) break;
                else if (!begin && (Znak(t, j, ";") || Slowo(t, j, "else"))) break;
            }
            tekst = begin ? Tekst(t, od + 1, j) : Tekst(t, od, j);
            return begin || Znak(t, j, ";") ? Math.Min(j, t.Count - 1) : j - 1;
        }

        #region tokeny

        private static List<Tok> Tokeny(string s)
        {
            List<Tok> t = new List<Tok>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                int p = i;
                if (char.IsWhiteSpace(c))
                {
                    while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
                    t.Add(new Tok(R.Bialy, s.Substring(p, i - p)));
                }
                else if (c == '-' && i + 1 < s.Length && s[i + 1] == '-')
                {
                    while (i < s.Length && s[i] != '\n') i++;
                    t.Add(new Tok(R.Bialy, s.Substring(p, i - p)));
                }
                else if (c == '/' && i + 1 < s.Length && s[i + 1] == '*')
                {
                    int k = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = k < 0 ? s.Length : k + 2;
                    t.Add(new Tok(R.Bialy, s.Substring(p, i - p)));
                }
                else if (c == '\'')
                {
                    i++;
                    while (i < s.Length && !(s[i] == '\'' && (i + 1 >= s.Length || s[i + 1] != '\''))) i += s[i] == '\'' ? 2 : 1;
                    i = Math.Min(i + 1, s.Length);
                    t.Add(new Tok(R.Napis, DataMiesiacDzienRok(s.Substring(p, i - p))));
                }
                else if (c == '[' || c == '"')
                {
                    int k = s.IndexOf(c == '[' ? ']' : '"', i + 1);
                    i = k < 0 ? s.Length : k + 1;
                    t.Add(new Tok(R.Nazwa, s.Substring(p, i - p)));
                }
                else if (char.IsLetter(c) || c == '_' || c == '#')
                {
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$')) i++;
                    t.Add(new Tok(R.Nazwa, s.Substring(p, i - p)));
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1])))
                {
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '.')) i++;
                    t.Add(new Tok(R.Liczba, s.Substring(p, i - p)));
                }
                else if (c == '@')
                {
                    i++;
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@')) i++;
                    t.Add(new Tok(R.Parametr, s.Substring(p, i - p)));
                }
                else
                {
                    string dwa = i + 1 < s.Length ? s.Substring(i, 2) : "";
                    i += (dwa == "<=" || dwa == ">=" || dwa == "<>" || dwa == "!=" || dwa == "||" || dwa == "!<" || dwa == "!>") ? 2 : 1;
                    t.Add(new Tok(R.Znak, s.Substring(p, i - p)));
                }
            }
            return t;
        }

        private static bool Slowo(List<Tok> t, int i, string s)
        {
            return i >= 0 && i < t.Count && t[i].R == R.Nazwa && string.Equals(Bez(t[i].T), s, StringComparison.OrdinalIgnoreCase)
                && (s == "dbo" || t[i].T[0] != '[');
        }

        private static bool Znak(List<Tok> t, int i, string s) { return i >= 0 && i < t.Count && t[i].R == R.Znak && t[i].T == s; }

        /// <summary>Nazwa bez nawiasów kwadratowych i cudzysłowów.</summary>
        private static string Bez(string s) { return s.Length > 1 && (s[0] == '[' || s[0] == '"') ? s.Substring(1, s.Length - 2) : s; }

        private static int Nast(List<Tok> t, int i)
        {
            for (i++; i < t.Count; i++)
                if (t[i].R != R.Bialy)
                    return i;
            return t.Count;
        }

        private static int Poprz(List<Tok> t, int i)
        {
            for (i--; i >= 0; i--)
                if (t[i].R != R.Bialy)
                    return i;
            return -1;
        }

        /// <summary>Indeks ')' do '(' pod indeksem otw (t.Count, gdy brak).</summary>
        private static int Zamkniecie(List<Tok> t, int otw)
        {
            int g = 0;
            for (int i = otw; i < t.Count; i++)
            {
                if (Znak(t, i, "(")) g++;
                else if (Znak(t, i, ")") && --g == 0) return i;
            }
            return t.Count;
        }

        private static string Tekst(List<Tok> t, int od, int doo)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = od; i < doo && i < t.Count; i++)
                sb.Append(t[i].T);
            return sb.ToString();
        }

        private static bool PoczatekPolecenia(List<Tok> t, int i)
        {
            int p = Poprz(t, i);
            return p < 0 || Znak(t, p, ";");
        }

        #endregion

        /// <summary>Zamiany w miejscu: nazwy, funkcje, typy jako pierwszy argument, SET, INSERT/DELETE bez INTO/FROM.</summary>
        private static void Lokalne(List<Tok> t)
        {
            int dateFirst = 7;
            for (int i = 0; i < t.Count; i++)
            {
                Tok k = t[i];
                int n = Nast(t, i);
                if (k.R == R.Nazwa && (k.T == "N" || k.T == "n") && i + 1 < t.Count && t[i + 1].R == R.Napis)
                {
                    t.RemoveAt(i--);
                }
                else if (k.R == R.Napis && dataBezGodziny.IsMatch(k.T) && Poprz(t, i) >= 0 && t[Poprz(t, i)].R == R.Znak
                    && porownania.Contains(t[Poprz(t, i)].T))
                {
                    t[i] = new Tok(R.Napis, k.T.Insert(11, " 00:00:00.000"));
                }
                else if (k.R == R.Napis && Regex.IsMatch(k.T, "^'(true|false)'$", RegexOptions.IgnoreCase) && Poprz(t, i) >= 0 && t[Poprz(t, i)].R == R.Znak
                    && porownania.Contains(t[Poprz(t, i)].T) && Poprz(t, Poprz(t, i)) >= 0 && kolumnyBitowe.ContainsKey(Bez(t[Poprz(t, Poprz(t, i))].T)))
                {
                    t[i] = new Tok(R.Liczba, k.T.Length == 6 ? "1" : "0");
                }
                else if (Slowo(t, i, "information_schema") && Znak(t, n, ".") && Nast(t, n) < t.Count && informationSchema.ContainsKey(Bez(t[Nast(t, n)].T)))
                {
                    string widok = informationSchema[Bez(t[Nast(t, n)].T)];
                    t.RemoveRange(i, Nast(t, n) - i + 1);
                    t.Insert(i, new Tok(R.Nazwa, "(" + widok + ")"));
                }
                else if (Slowo(t, i, "dbo") && Znak(t, n, "."))
                {
                    t.RemoveRange(i, n - i + 1);
                    i--;
                }
                else if (Slowo(t, i, "with") && Znak(t, n, "(") && Poprz(t, i) >= 0 && t[Poprz(t, i)].R == R.Nazwa
                    && Slowa(t, n + 1, Zamkniecie(t, n)).TrueForAll(w => w == "," || wskazowkiTabeli.Contains(w)))
                {
                    // Wskazówki tabeli (WITH (UPDLOCK, HOLDLOCK) po nazwie tabeli): SQLite ma jednego piszącego naraz
                    t.RemoveRange(i, Zamkniecie(t, n) - i + 1);
                    i--;
                }
                else if (k.R == R.Parametr && (k.T.Equals("@@identity", StringComparison.OrdinalIgnoreCase) || k.T.Equals("@@rowcount", StringComparison.OrdinalIgnoreCase)))
                {
                    t[i] = new Tok(R.Nazwa, k.T.Equals("@@identity", StringComparison.OrdinalIgnoreCase) ? "last_insert_rowid" : "changes");
                    t.InsertRange(i + 1, new[] { new Tok(R.Znak, "("), new Tok(R.Znak, ")") });
                }
                else if ((Slowo(t, i, "exec") || Slowo(t, i, "execute")) && Znak(t, n, "(") && Nast(t, n) < t.Count
                    && t[Nast(t, n)].R == R.Napis && Znak(t, Nast(t, Nast(t, n)), ")"))
                {
                    // EXEC('polecenie') ze stałym tekstem: to polecenie jako następne w wsadzie
                    string tekst = t[Nast(t, n)].T;
                    List<Tok> wew = Tokeny(tekst.Substring(1, tekst.Length - 2).Replace("''", "'"));
                    t.RemoveRange(i, Nast(t, Nast(t, n)) - i + 1);
                    if (Poprz(t, i) >= 0 && !Znak(t, Poprz(t, i), ";"))
                        wew.Insert(0, new Tok(R.Znak, ";"));
                    t.InsertRange(i, wew);
                    i--;
                }
                else if (Slowo(t, i, "sysobjects"))
                    t[i] = new Tok(R.Nazwa, "(" + sysobjects + ")");
                else if (Slowo(t, i, "sys") && Znak(t, n, ".") && Nast(t, n) < t.Count && katalogSys.ContainsKey(Bez(t[Nast(t, n)].T)))
                {
                    string widok = katalogSys[Bez(t[Nast(t, n)].T)];
                    t.RemoveRange(i, Nast(t, n) - i + 1);
                    t.Insert(i, new Tok(R.Nazwa, "(" + widok + ")"));
                }
                else if (Slowo(t, i, "db_name") && Znak(t, n, "(") && Znak(t, Nast(t, n), ")"))
                {
                    t.RemoveRange(i, Nast(t, n) - i + 1);
                    t.Insert(i, new Tok(R.Nazwa, "(select sqlserver_nazwa_bazy(d.name, d.file) from pragma_database_list d where d.name = 'main')"));
                }
                else if (Slowo(t, i, "objectproperty") && Znak(t, n, "("))
                {
                    // OBJECTPROPERTY(id, 'IsUserTable' | 'IsView') -> 1/0 z katalogu SQLite
                    int zam = Zamkniecie(t, n), przecinek = n;
                    for (int j = n + 1; j < zam; j++)
                        if (Znak(t, j, "(")) j = Zamkniecie(t, j);
                        else if (Znak(t, j, ",")) { przecinek = j; break; }
                    if (przecinek > n)
                    {
                        t[zam] = new Tok(R.Znak, " when 'IsUserTable' then 'table' when 'IsView' then 'view' end)");
                        t[przecinek] = new Tok(R.Znak, ") collate nocase and o.type = case ");
                        t[i] = new Tok(R.Nazwa, "(select count(*) from sqlite_master o where o.name = ");
                        t[n] = new Tok(R.Znak, "(");
                    }
                }
                else if (Slowo(t, i, "alter") && Slowo(t, n, "table") && Slowo(t, Nast(t, Nast(t, n)), "add"))
                {
                    // ALTER TABLE t ADD CONSTRAINT n PRIMARY KEY | UNIQUE (kolumny) -> CREATE UNIQUE INDEX n ON t (kolumny),
                    // ALTER TABLE t ADD PRIMARY KEY (kolumny) -> CREATE UNIQUE INDEX PK_t ON t (kolumny):
                    // SQLite nie dodaje ograniczeń do istniejącej tabeli; indeks unikalny pilnuje klucza tak samo
                    int tabela = Nast(t, n), po = Nast(t, Nast(t, tabela));
                    bool nazwane = Slowo(t, po, "constraint");
                    int rodzaj = nazwane ? Nast(t, Nast(t, po)) : po;
                    int otw = rodzaj;
                    while (otw < t.Count && !Znak(t, otw, "(")) otw++;
                    if ((Slowo(t, rodzaj, "primary") || nazwane && Slowo(t, rodzaj, "unique")) && otw < t.Count)
                    {
                        Tok tab = t[tabela], nzw = nazwane ? t[Nast(t, po)] : new Tok(R.Nazwa, "[PK_" + Bez(tab.T).TrimStart('#') + "]");
                        t.RemoveRange(i, otw - i);
                        t.InsertRange(i, new[] { new Tok(R.Nazwa, "CREATE"), new Tok(R.Bialy, " "), new Tok(R.Nazwa, "UNIQUE"), new Tok(R.Bialy, " "), new Tok(R.Nazwa, "INDEX"),
                            new Tok(R.Bialy, " "), nzw, new Tok(R.Bialy, " "), new Tok(R.Nazwa, "ON"), new Tok(R.Bialy, " "), tab, new Tok(R.Bialy, " ") });
                    }
                }
                else if (Slowo(t, i, "scope_identity") && Znak(t, n, "("))
                    k.T = "last_insert_rowid";
                else if (Slowo(t, i, "isnull") && Znak(t, n, "("))
                    k.T = "ifnull";
                else if ((Slowo(t, i, "left") || Slowo(t, i, "right")) && Znak(t, n, "("))
                    k.T = "sqlserver_" + k.T.ToLowerInvariant();
                else if ((Slowo(t, i, "datepart") || Slowo(t, i, "dateadd") || Slowo(t, i, "datediff")) && Znak(t, n, "("))
                {
                    int c = Nast(t, n);
                    if (c < t.Count && t[c].R == R.Nazwa && Znak(t, Nast(t, c), ","))
                    {
                        string czesc = Bez(t[c].T).ToLowerInvariant();
                        t[c] = new Tok(R.Napis, "'" + czesc + "'");
                        if (Slowo(t, i, "datepart") && (czesc == "dw" || czesc == "weekday" || czesc == "w" || czesc == "week" || czesc == "wk" || czesc == "ww"))
                            t.Insert(Zamkniecie(t, n), new Tok(R.Bialy, ", " + dateFirst));
                    }
                }
                else if (Slowo(t, i, "convert") && Znak(t, n, "("))
                {
                    int c = Nast(t, n);
                    if (c < t.Count && t[c].R == R.Nazwa && typy.Contains(Bez(t[c].T)))
                    {
                        int koniec = Znak(t, Nast(t, c), "(") ? Zamkniecie(t, Nast(t, c)) : c;
                        if (Znak(t, Nast(t, koniec), ","))
                        {
                            string typ = Bez(t[c].T) + Tekst(t, c + 1, koniec + 1).Trim();
                            t.RemoveRange(c, koniec - c + 1);
                            t.Insert(c, new Tok(R.Napis, "'" + typ + "'"));
                        }
                    }
                }
                else if (Slowo(t, i, "cast") && Znak(t, n, "("))
                {
                    int z = Zamkniecie(t, n), @as = -1;
                    for (int j = Nast(t, n); j < z; j = Nast(t, j))
                    {
                        if (Znak(t, j, "(")) j = Zamkniecie(t, j);
                        else if (Slowo(t, j, "as")) @as = j;
                    }
                    if (@as > 0 && z < t.Count)
                    {
                        int c = Nast(t, @as);
                        string typ = Bez(t[c].T) + Tekst(t, c + 1, z).Trim();
                        t.RemoveRange(@as, z - @as);
                        t.InsertRange(n + 1, new[] { new Tok(R.Napis, "'" + typ + "'"), new Tok(R.Znak, ","), new Tok(R.Bialy, " ") });
                        k.T = "convert";
                    }
                }
                else if (Slowo(t, i, "set") && PoczatekPolecenia(t, i) && n < t.Count && t[n].R == R.Nazwa && opcjeSesji.Contains(t[n].T))
                {
                    int df;
                    if (Slowo(t, n, "datefirst") && Nast(t, n) < t.Count && int.TryParse(t[Nast(t, n)].T, out df))
                        dateFirst = df;
                    int j = Nast(t, n);
                    while (j < t.Count && !Znak(t, j, ";") && !(t[j].R == R.Nazwa && poczatkiPolecen.Contains(t[j].T) && j > Nast(t, n)))
                        j = Nast(t, j);
                    t.RemoveRange(i, (Znak(t, j, ";") ? j + 1 : j) - i);
                    i--;
                }
                else if (Slowo(t, i, "insert") && n < t.Count && t[n].R == R.Nazwa)
                {
                    if (!Slowo(t, n, "into")) k.T += " into";
                    else n = Nast(t, n);
                    // INSERT t (kolumny) (SELECT ...): SQLite nie przyjmuje SELECT-a w nawiasach
                    int c = Nast(t, n), s = Znak(t, c, "(") ? Nast(t, Zamkniecie(t, c)) : -1, z = Zamkniecie(t, s);
                    if (Znak(t, s, "(") && Slowo(t, Nast(t, s), "select") && z < t.Count)
                    {
                        t.RemoveAt(z);
                        t.RemoveAt(s);
                    }
                }
                else if (k.R == R.Nazwa && k.T[0] == '#')
                {
                    // #tabela: tabela tymczasowa sesji SQL Servera -> tabela TEMP SQLite (znika, jak tam, z połączeniem)
                    if (Slowo(t, Poprz(t, i), "table") && Slowo(t, Poprz(t, Poprz(t, i)), "create"))
                        t.InsertRange(Poprz(t, i), new[] { new Tok(R.Nazwa, "TEMP"), new Tok(R.Bialy, " ") });
                    k.T = "[" + k.T + "]";
                }
                else if (Slowo(t, i, "database_default") && Slowo(t, Poprz(t, i), "collate"))
                    k.T = "Polish_CI_AS";
                else if (Slowo(t, i, "delete") && Slowo(t, Poprz(t, i), "on"))
                {
                    // ON DELETE klucza obcego (ON DELETE CASCADE): bez zmian
                }
                else if (Slowo(t, i, "delete") && n < t.Count && t[n].R == R.Nazwa && !Slowo(t, n, "from") && !Slowo(t, n, "top") && Slowo(t, Nast(t, n), "from"))
                {
                    // DELETE alias FROM tabela [AS] alias [JOIN ..] [WHERE ..] -> DELETE FROM tabela WHERE rowid IN (SELECT alias.rowid FROM ..)
                    int from = Nast(t, n), koniec = from;
                    while (koniec < t.Count && !Znak(t, koniec, ";"))
                        koniec = Znak(t, koniec, "(") ? Zamkniecie(t, koniec) + 1 : koniec + 1;
                    t.Insert(Math.Min(koniec, t.Count), new Tok(R.Znak, ")"));
                    Tok tabela = new Tok(R.Nazwa, t[Nast(t, from)].T);
                    string alias = t[n].T;
                    t.RemoveRange(i, from - i);
                    t.InsertRange(i, new[] { new Tok(R.Nazwa, "DELETE FROM "), tabela, new Tok(R.Bialy, " WHERE rowid IN (SELECT " + alias + ".rowid ") });
                }
                else if (Slowo(t, i, "delete") && n < t.Count && t[n].R == R.Nazwa && !Slowo(t, n, "from") && !Slowo(t, n, "top"))
                    k.T += " from";
            }
        }

        /// <summary>
        /// PIVOT i UNPIVOT (SQLite ich nie zna) po podzapytaniu (źródło) z aliasem, jak je wykonuje SQL Server:
        /// PIVOT (AGG(w) FOR k IN ([x], ..)) -> (SELECT reszta, AGG(CASE WHEN k = x THEN w END) AS [x], .. FROM źródło GROUP BY reszta),
        /// UNPIVOT (w FOR k IN (c1, ..)) -> (SELECT reszta, 'c1' AS k, c1 AS w FROM źródło WHERE c1 IS NOT NULL UNION ALL ..);
        /// reszta to kolumny listy SELECT źródła poza k i w (PIVOT) albo c1.. (UNPIVOT). Alias wyniku zostaje za nawiasem.
        /// </summary>
        private static void Pivot(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                bool pivot = Slowo(t, i, "pivot");
                int otw = Nast(t, i), a = Poprz(t, i), zamZr = Slowo(t, Poprz(t, a), "as") ? Poprz(t, Poprz(t, a)) : Poprz(t, a);
                if (!pivot && !Slowo(t, i, "unpivot") || !Znak(t, otw, "(") || a < 0 || t[a].R != R.Nazwa || !Znak(t, zamZr, ")"))
                    continue;
                int otwZr = zamZr, g = 0;
                for (; otwZr >= 0; otwZr--)
                    if (Znak(t, otwZr, ")")) g++;
                    else if (Znak(t, otwZr, "(") && --g == 0) break;
                int zam = Zamkniecie(t, otw), za = otw + 1;
                while (za < zam && !Slowo(t, za, "for"))
                    za = Znak(t, za, "(") ? Zamkniecie(t, za) + 1 : za + 1;
                int k = Nast(t, za), lista = Nast(t, Nast(t, k));
                List<string> kolumny = KolumnySelecta(t, otwZr + 1, zamZr);
                if (kolumny == null || zam >= t.Count || !Slowo(t, Nast(t, k), "in") || !Znak(t, lista, "("))
                    continue;
                List<string> wartosci = new List<string>();
                for (int j = Nast(t, lista); j < Zamkniecie(t, lista); j = Nast(t, j))
                    if (!Znak(t, j, ",")) wartosci.Add(t[j].T);
                string zrodlo = Tekst(t, otwZr, a + 1), kol = t[k].T;
                // PIVOT: AGG(w) przed FOR; UNPIVOT: w przed FOR
                int agg = Nast(t, otw);
                string w = pivot ? Tekst(t, Nast(t, agg) + 1, Zamkniecie(t, Nast(t, agg))).Trim() : Tekst(t, agg, za).Trim();
                List<string> reszta = kolumny.FindAll(c => !string.Equals(Bez(c), Bez(kol), StringComparison.OrdinalIgnoreCase)
                    && (pivot ? !string.Equals(Bez(c), Bez(w), StringComparison.OrdinalIgnoreCase) : !wartosci.Exists(x => string.Equals(Bez(x), Bez(c), StringComparison.OrdinalIgnoreCase))));
                string poczatek = reszta.Count > 0 ? string.Join(", ", reszta) + ", " : "";
                StringBuilder sb = new StringBuilder("(");
                if (pivot)
                {
                    sb.Append("SELECT ").Append(poczatek);
                    for (int j = 0; j < wartosci.Count; j++)
                    {
                        decimal liczba;
                        string x = Bez(wartosci[j]);
                        string stala = decimal.TryParse(x, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out liczba) ? x : "'" + x.Replace("'", "''") + "'";
                        sb.Append(j > 0 ? ", " : "").Append(t[agg].T).Append("(CASE WHEN ").Append(kol).Append(" = ").Append(stala)
                            .Append(" THEN ").Append(w).Append(" END) AS ").Append(wartosci[j]);
                    }
                    sb.Append(" FROM ").Append(zrodlo);
                    if (reszta.Count > 0)
                        sb.Append(" GROUP BY ").Append(string.Join(", ", reszta));
                }
                else
                    for (int j = 0; j < wartosci.Count; j++)
                        sb.Append(j > 0 ? " UNION ALL " : "").Append("SELECT ").Append(poczatek).Append("'").Append(Bez(wartosci[j])).Append("' AS ").Append(kol)
                            .Append(", ").Append(wartosci[j]).Append(" AS ").Append(w).Append(" FROM ").Append(zrodlo).Append(" WHERE ").Append(wartosci[j]).Append(" IS NOT NULL");
                sb.Append(")");
                t.RemoveRange(otwZr, zam - otwZr + 1);
                t.InsertRange(otwZr, Tokeny(sb.ToString()));
                i = otwZr;
            }
        }

        /// <summary>Nazwy kolumn listy SELECT podzapytania (tokeny od..doo): alias albo kolumna; null, gdy jest w niej *.</summary>
        private static List<string> KolumnySelecta(List<Tok> t, int od, int doo)
        {
            int s = Nast(t, od - 1);
            if (!Slowo(t, s, "select"))
                return null;
            List<string> kolumny = new List<string>();
            for (int j = Nast(t, s); j <= doo; j++)
            {
                if (Znak(t, j, "(")) { j = Zamkniecie(t, j); continue; }
                if (j < doo && !Znak(t, j, ",") && !Slowo(t, j, "from"))
                    continue;
                int ost = Poprz(t, j);
                if (Znak(t, ost, "*"))
                    return null;
                if (t[ost].R == R.Nazwa)
                    kolumny.Add(t[ost].T);
                if (!Znak(t, j, ","))
                    break;
            }
            return kolumny;
        }

        private static readonly HashSet<string> koniecListy = Zbior("from into where group order having union except intersect for");

        /// <summary>
        /// alias = wyrażenie na początku pozycji listy SELECT (zapis T-SQL) -> wyrażenie AS alias; pozycja a.kolumna (bez
        /// aliasu) -> a.kolumna AS kolumna, jak nazywa ją SQL Server: ORDER BY kolumna bierze ją wtedy z listy SELECT, jak
        /// w SQL Serverze (SQLite szukałby jej w tabelach i nazwę obecną w dwóch uznałby za dwuznaczną).
        /// </summary>
        private static void Aliasy(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!Slowo(t, i, "select"))
                    continue;
                int poz = Nast(t, i);
                if (Slowo(t, poz, "distinct") || Slowo(t, poz, "all"))
                    poz = Nast(t, poz);
                if (Slowo(t, poz, "top"))
                    poz = Nast(t, Znak(t, Nast(t, poz), "(") ? Zamkniecie(t, Nast(t, poz)) : Nast(t, poz));
                for (int j = poz; j <= t.Count; j = Nast(t, j))
                {
                    bool koniec = j >= t.Count || Znak(t, j, ")") || Znak(t, j, ";") || t[j].R == R.Nazwa && t[j].T[0] != '[' && koniecListy.Contains(t[j].T);
                    if (Znak(t, j, "("))
                        j = Zamkniecie(t, j);
                    else if (koniec || Znak(t, j, ","))
                    {
                        int rw = Nast(t, poz);
                        if (poz < j && t[poz].R == R.Nazwa && Znak(t, rw, "=") && Nast(t, rw) < j)
                        {
                            List<Tok> jako = Tokeny(" AS " + t[poz].T);
                            t.InsertRange(Poprz(t, j) + 1, jako);
                            int usuniete = Nast(t, rw) - poz;
                            t.RemoveRange(poz, usuniete);
                            j += jako.Count - usuniete;
                        }
                        else if (poz < j && t[poz].R == R.Nazwa && Znak(t, rw, ".") && Nast(t, rw) < j && t[Nast(t, rw)].R == R.Nazwa && Nast(t, Nast(t, rw)) == j)
                        {
                            List<Tok> jako = Tokeny(" AS " + t[Nast(t, rw)].T);
                            t.InsertRange(Nast(t, rw) + 1, jako);
                            j += jako.Count;
                        }
                        if (koniec)
                            break;
                        poz = Nast(t, j);
                    }
                }
            }
        }

        private static readonly HashSet<string> agregaty = Zbior("sum min max count avg");

        /// <summary>
        /// SELECT .. GROUP BY .., ROLLUP(a, b, ..) -> UNION ALL poziomów grupowania, jak w SQL Serverze: (.., a, b), (.., a), (..);
        /// w liście SELECT poziomu GROUPING(x) -> 0/1, a pominięte w nim kolumny ROLLUP (poza agregatami) -> NULL.
        /// Zapytanie sięga od SELECT do ')' / ';' / ORDER BY swojego poziomu.
        /// </summary>
        private static void Rollup(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                int otw = Nast(t, i), s = i - 1, g = 0;
                if (!Slowo(t, i, "rollup") || !Znak(t, otw, "("))
                    continue;
                for (; s >= 0; s--)
                    if (Znak(t, s, ")")) g++;
                    else if (Znak(t, s, "(") && g-- == 0 || Znak(t, s, ";") && g == 0) break;
                s = Nast(t, s);
                int f = -1, gr = -1, hav = -1, e = s;
                for (; e < t.Count && !Znak(t, e, ")") && !Znak(t, e, ";") && !Slowo(t, e, "order"); e = Nast(t, e))
                    if (Znak(t, e, "(")) e = Zamkniecie(t, e);
                    else if (f < 0 && Slowo(t, e, "from")) f = e;
                    else if (Slowo(t, e, "group")) gr = e;
                    else if (Slowo(t, e, "having")) hav = e;
                if (!Slowo(t, s, "select") || f < 0 || gr < 0)
                    continue;
                List<List<string>> kolumny = new List<List<string>>();
                List<string> teksty = new List<string>();
                foreach (int[] c in Pozycje(t, otw + 1, Zamkniecie(t, otw)))
                {
                    kolumny.Add(Slowa(t, c[0], c[1]));
                    teksty.Add(Tekst(t, c[0], c[1]).Trim());
                }
                List<int[]> grupy = Pozycje(t, Nast(t, Nast(t, gr)), hav < 0 ? e : hav);
                StringBuilder sb = new StringBuilder();
                for (int n = kolumny.Count; n >= 0; n--)
                {
                    sb.Append(n < kolumny.Count ? " UNION ALL SELECT" : "SELECT");
                    for (int j = s + 1; j < f; j++)
                    {
                        int z = Znak(t, Nast(t, j), "(") ? Zamkniecie(t, Nast(t, j)) : -1;
                        if (z > 0 && Slowo(t, j, "grouping"))
                        {
                            List<string> x = Slowa(t, Nast(t, j) + 1, z);
                            sb.Append(kolumny.FindIndex(k => string.Join(".", k) == string.Join(".", x)) < n ? "0" : "1");
                            j = z;
                        }
                        else if (z > 0 && t[j].R == R.Nazwa && agregaty.Contains(t[j].T))
                        {
                            sb.Append(Tekst(t, j, z + 1));
                            j = z;
                        }
                        else
                        {
                            int k = Znak(t, Poprz(t, j), ".") || Slowo(t, Poprz(t, j), "as") ? -1 : kolumny.FindIndex(n, c => Pasuje(t, j, c) >= 0);
                            sb.Append(k < 0 ? t[j].T : "NULL");
                            j = k < 0 ? j : Pasuje(t, j, kolumny[k]);
                        }
                    }
                    sb.Append(" ").Append(Tekst(t, f, gr));
                    List<string> wg = new List<string>();
                    foreach (int[] c in grupy)
                        if (!Slowo(t, c[0], "rollup"))
                            wg.Add(Tekst(t, c[0], c[1]).Trim());
                        else
                            for (int k = 0; k < n; k++)
                                wg.Add(teksty[k]);
                    if (wg.Count > 0)
                        sb.Append("GROUP BY ").Append(string.Join(", ", wg)).Append(" ");
                    sb.Append(Tekst(t, hav < 0 ? e : hav, e));
                }
                t.RemoveRange(s, e - s);
                t.InsertRange(s, Tokeny(sb.ToString()));
                i = s;
            }
        }

        /// <summary>Pozycje listy (tokeny od..doo) rozdzielone przecinkami poza nawiasami: [pierwszy, za ostatnim].</summary>
        private static List<int[]> Pozycje(List<Tok> t, int od, int doo)
        {
            List<int[]> p = new List<int[]>();
            for (int j = od, poz = od; j <= doo; j++)
                if (Znak(t, j, "(")) j = Zamkniecie(t, j);
                else if (j == doo || Znak(t, j, ","))
                {
                    p.Add(new[] { Nast(t, poz - 1), j });
                    poz = j + 1;
                }
            return p;
        }

        /// <summary>Tokeny od..doo bez białych znaków i kropek (a.b -> a, b).</summary>
        private static List<string> Slowa(List<Tok> t, int od, int doo)
        {
            List<string> s = new List<string>();
            for (int j = od; j < doo; j++)
                if (t[j].R != R.Bialy && !Znak(t, j, "."))
                    s.Add(Bez(t[j].T).ToLowerInvariant());
            return s;
        }

        /// <summary>Indeks ostatniego tokenu kolumny k (a.b) stojącej od tokenu j; -1, gdy jej tam nie ma.</summary>
        private static int Pasuje(List<Tok> t, int j, List<string> k)
        {
            for (int m = 0; m < k.Count; m++, j = Nast(t, Nast(t, j)))
                if (j >= t.Count || t[j].R != R.Nazwa || Bez(t[j].T).ToLowerInvariant() != k[m] || m < k.Count - 1 && !Znak(t, Nast(t, j), "."))
                    return -1;
                else if (m == k.Count - 1)
                    return j;
            return -1;
        }

        /// <summary>
        /// OUTER APPLY (podzapytanie) alias: SQLite nie ma złączeń bocznych, więc klauzula znika z FROM,
        /// a każde alias.kolumna w poleceniu (także w dalszych APPLY) staje się podzapytaniem skalarnym
        /// (select alias.kolumna from (podzapytanie) alias), skorelowanym jak w SQL Serverze. Wiersz bez
        /// wyniku podzapytania daje NULL, jak OUTER APPLY; podzapytanie ma dawać najwyżej jeden wiersz.
        /// </summary>
        private static void Apply(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                int j = Nast(t, i), otw = Nast(t, j);
                if (!Slowo(t, i, "outer") || !Slowo(t, j, "apply") || !Znak(t, otw, "("))
                    continue;
                int zam = Zamkniecie(t, otw), a = Nast(t, zam);
                if (Slowo(t, a, "as"))
                    a = Nast(t, a);
                if (a >= t.Count || t[a].R != R.Nazwa)
                    continue;
                string alias = Bez(t[a].T);
                List<Tok> podzapytanie = t.GetRange(otw, zam - otw + 1);
                t.RemoveRange(i, a - i + 1);
                t.Insert(i, new Tok(R.Bialy, " "));
                for (int k = 0; k + 2 < t.Count; k++)
                {
                    if (t[k].R != R.Nazwa || !string.Equals(Bez(t[k].T), alias, StringComparison.OrdinalIgnoreCase)
                        || !Znak(t, k + 1, ".") || t[k + 2].R != R.Nazwa || Znak(t, k - 1, "."))
                        continue;
                    List<Tok> z = new List<Tok> { new Tok(R.Znak, "("), new Tok(R.Nazwa, "select"), new Tok(R.Bialy, " "),
                        new Tok(R.Nazwa, alias), new Tok(R.Znak, "."), t[k + 2], new Tok(R.Bialy, " "), new Tok(R.Nazwa, "from"), new Tok(R.Bialy, " ") };
                    foreach (Tok p in podzapytanie)
                        z.Add(new Tok(p.R, p.T));
                    z.Add(new Tok(R.Bialy, " "));
                    z.Add(new Tok(R.Nazwa, alias));
                    z.Add(new Tok(R.Znak, ")"));
                    t.RemoveRange(k, 3);
                    t.InsertRange(k, z);
                    k += z.Count - 1;
                }
                i--;
            }
        }

        /// <summary>
        /// UPDATE alias SET alias.kolumna = ... FROM tabela alias WHERE ...: SQLite nie zna celu UPDATE podanego aliasem
        /// z FROM, więc gdy FROM (po przepisaniu OUTER APPLY) ma sam cel, polecenie staje się
        /// UPDATE tabela AS alias SET kolumna = ... WHERE ... (kolumny SET bez aliasu, jak chce SQLite).
        /// </summary>
        private static void UpdateFrom(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                int a = Nast(t, i), s = Nast(t, a);
                if (!Slowo(t, i, "update") || a >= t.Count || t[a].R != R.Nazwa || !Slowo(t, s, "set"))
                    continue;
                int from = -1, koniec = t.Count;
                for (int j = s; j < t.Count; j++)
                {
                    if (Znak(t, j, "(")) j = Zamkniecie(t, j);
                    else if (Znak(t, j, ";") || Znak(t, j, ")") || (from >= 0 && Slowo(t, j, "where"))) { koniec = j; break; }
                    else if (from < 0 && Slowo(t, j, "from")) from = j;
                }
                if (from < 0)
                    continue;
                string alias = Bez(t[a].T);
                int tab = Nast(t, from), al = Nast(t, tab);
                if (Slowo(t, al, "as"))
                    al = Nast(t, al);
                bool samCel = tab < koniec && t[tab].R == R.Nazwa
                    && (al < koniec ? t[al].R == R.Nazwa && string.Equals(Bez(t[al].T), alias, StringComparison.OrdinalIgnoreCase) && Nast(t, al) >= koniec
                                    : string.Equals(Bez(t[tab].T), alias, StringComparison.OrdinalIgnoreCase));
                if (!samCel)
                    continue;
                string tabela = t[tab].T;
                t.RemoveRange(from, koniec - from);
                t.Insert(from, new Tok(R.Bialy, "\n"));
                for (int j = Nast(t, s); j < from; j = Nast(t, j))
                {
                    if (Znak(t, j, "("))
                        j = Zamkniecie(t, j);
                    else if (t[j].R == R.Nazwa && string.Equals(Bez(t[j].T), alias, StringComparison.OrdinalIgnoreCase) && Znak(t, j + 1, ".")
                        && (Poprz(t, j) == s || Znak(t, Poprz(t, j), ",")))
                    {
                        t.RemoveRange(j, 2);
                        from -= 2;
                        j--;
                    }
                }
                t[a] = new Tok(R.Nazwa, tabela + " AS " + t[a].T);
            }
        }

        /// <summary>
        /// SELECT [DISTINCT] wyrażenie FROM .. [ORDER BY ..] FOR XML PATH(''), także jako podzapytanie: wartości wierszy
        /// sklejone w jeden napis, jak robi to SQL Server (NULL pominięte, znaki &amp; &lt; &gt; jako encje XML, kolumna
        /// nazwana aliasem lub kolumną tabeli w znacznikach swojej nazwy) -> SELECT group_concat(w, '') FROM
        /// (SELECT [DISTINCT] wyrażenie AS w FROM .. [ORDER BY ..]) HAVING COUNT(*) &gt; 0: bez wierszy wynik nie ma wiersza
        /// (jak FOR XML w SQL Serverze; podzapytanie daje wtedy NULL).
        /// </summary>
        private static void ForXmlPath(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                int xml = Nast(t, i), path = Nast(t, xml), otw = Nast(t, path), zam = Zamkniecie(t, otw);
                if (!Slowo(t, i, "for") || !Slowo(t, xml, "xml") || !Slowo(t, path, "path") || !Znak(t, otw, "(") || zam >= t.Count
                    || Tekst(t, otw + 1, zam).Trim() != "''")
                    continue;
                // SELECT tego FOR: wstecz na tym samym poziomie nawiasów do '(' lub ';' albo początku
                int p = Poprz(t, i);
                for (int g = 0; p >= 0; p = Poprz(t, p))
                    if (Znak(t, p, ")")) g++;
                    else if (Znak(t, p, "(") && g-- == 0) break;
                    else if (Znak(t, p, ";") && g == 0) break;
                int select = Nast(t, p), lista = Nast(t, select);
                if (!Slowo(t, select, "select"))
                    continue;
                string distinct = "";
                if (Slowo(t, lista, "distinct"))
                {
                    distinct = "DISTINCT ";
                    lista = Nast(t, lista);
                }
                int from = lista;
                while (from < i && !Slowo(t, from, "from"))
                    from = Znak(t, from, "(") ? Nast(t, Zamkniecie(t, from)) : Nast(t, from);
                int ostatni = Poprz(t, from), przed = Poprz(t, ostatni);
                string nazwa = null, wyrazenie = Tekst(t, lista, ostatni + 1);
                if (Slowo(t, przed, "as") || przed >= lista && t[ostatni].R == R.Nazwa && !Slowo(t, ostatni, "end") && (t[przed].R != R.Znak || Znak(t, przed, ")")))
                {
                    nazwa = Bez(t[ostatni].T);
                    wyrazenie = Tekst(t, lista, Slowo(t, przed, "as") ? przed : ostatni);
                }
                else if (Regex.IsMatch(wyrazenie.Trim(), @"^[\w\[\]]+(\.[\w\[\]]+)*$"))
                    nazwa = Bez(t[ostatni].T);
                string w = "replace(replace(replace(" + wyrazenie + ", '&', '&amp;'), '<', '&lt;'), '>', '&gt;')";
                if (nazwa != null && nazwa != "text()")
                    w = "'<" + nazwa + ">' + " + w + " + '</" + nazwa + ">'";
                string reszta = Tekst(t, from, i);
                t.RemoveRange(select, zam - select + 1);
                t.InsertRange(select, Tokeny("SELECT group_concat(xml_path_wartosc, '') FROM (SELECT " + distinct + w + " AS xml_path_wartosc " + reszta + ") HAVING COUNT(*) > 0"));
            }
        }

        /// <summary>
        /// '/' jak w SQL Serverze, gdzie dzieli bez reszty tylko liczby całkowite: SQLite trzyma liczbę z kolumny
        /// decimal bez części ułamkowej jako całkowitą i dzieliłby ją bez reszty, więc gdy któryś argument czyta
        /// kolumnę dziesiętną (kolumnyDziesietne), lewy argument (łańcuch * / % przed '/') staje się CAST(argument AS REAL).
        /// </summary>
        private static void Dzielenie(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!Znak(t, i, "/"))
                    continue;
                int lk = Poprz(t, i), lp = PoczatekArgumentu(t, lk);
                // lewy argument to cały łańcuch mnożeń i dzieleń przed '/' (działania od lewej)
                while (lp > 0 && (Znak(t, Poprz(t, lp), "*") || Znak(t, Poprz(t, lp), "/") || Znak(t, Poprz(t, lp), "%")) && PoczatekArgumentu(t, Poprz(t, Poprz(t, lp))) >= 0)
                    lp = PoczatekArgumentu(t, Poprz(t, Poprz(t, lp)));
                int rp = Nast(t, i), rk = KoniecArgumentu(t, rp);
                if (lp < 0 || rk >= t.Count || (!CzytaDziesietna(t, lp, lk) && !CzytaDziesietna(t, rp, rk)))
                    continue;
                t.InsertRange(lk + 1, new[] { new Tok(R.Bialy, " "), new Tok(R.Nazwa, "AS"), new Tok(R.Bialy, " "), new Tok(R.Nazwa, "REAL"), new Tok(R.Znak, ")") });
                t.InsertRange(lp, new[] { new Tok(R.Nazwa, "CAST"), new Tok(R.Znak, "(") });
                i += 7;
            }
        }

        /// <summary>Początek argumentu kończącego się tokenem k: kolumna (z aliasem), liczba, parametr, (...) lub funkcja(...).</summary>
        private static int PoczatekArgumentu(List<Tok> t, int k)
        {
            if (k < 0)
                return -1;
            if (Znak(t, k, ")"))
            {
                int g = 0, o = k;
                for (; o >= 0; o--)
                    if (Znak(t, o, ")")) g++;
                    else if (Znak(t, o, "(") && --g == 0) break;
                int f = Poprz(t, o);
                return f >= 0 && t[f].R == R.Nazwa && t[f].T[0] != '[' && !granice.Contains(t[f].T) && !poczatkiPolecen.Contains(t[f].T) ? f : o;
            }
            if (t[k].R != R.Nazwa && t[k].R != R.Liczba && t[k].R != R.Parametr)
                return -1;
            while (Znak(t, k - 1, ".") && k >= 2 && t[k - 2].R == R.Nazwa)
                k -= 2;
            return k;
        }

        /// <summary>Ostatni token argumentu od tokenu p: jak w PoczatekArgumentu, także CASE ... END i znak przed nim.</summary>
        private static int KoniecArgumentu(List<Tok> t, int p)
        {
            if (p >= t.Count)
                return t.Count;
            if (Znak(t, p, "-") || Znak(t, p, "+"))
                return KoniecArgumentu(t, Nast(t, p));
            if (Znak(t, p, "("))
                return Zamkniecie(t, p);
            if (Slowo(t, p, "case"))
                return KoniecCase(t, p, t.Count);
            if (t[p].R == R.Liczba || t[p].R == R.Parametr)
                return p;
            if (t[p].R != R.Nazwa)
                return t.Count;
            if (Znak(t, Nast(t, p), "("))
                return Zamkniecie(t, Nast(t, p));
            while (Znak(t, p + 1, ".") && p + 2 < t.Count && t[p + 2].R == R.Nazwa)
                p += 2;
            return p;
        }

        /// <summary>Czy tokeny od..doo czytają kolumnę dziesiętną (nazwa kolumny, nie funkcji).</summary>
        private static bool CzytaDziesietna(List<Tok> t, int od, int doo)
        {
            for (int j = od; j <= doo && j < t.Count; j++)
                if (t[j].R == R.Nazwa && !Znak(t, Nast(t, j), "(") && kolumnyDziesietne.ContainsKey(Bez(t[j].T)))
                    return true;
            return false;
        }

        /// <summary>Funkcje, których wynik ma typ argumentu; CAST to tu tylko CAST(x AS REAL) z Dzielenie (lewy argument '/').</summary>
        private static readonly HashSet<string> funkcjeTypuArgumentu = Zbior("sum min max avg ifnull coalesce nullif abs round floor ceiling cast");
        private static readonly ConcurrentDictionary<string, HashSet<string>> wynikiDziesietne = new ConcurrentDictionary<string, HashSet<string>>();

        /// <summary>
        /// Nazwy kolumn wyniku polecenia (w postaci SQLite; alias albo tekst wyrażenia, jak je nazywa SQLite), które SQL Server
        /// daje jako decimal: wyrażenia list SELECT z wartością z kolumny dziesiętnej (Dziesietne), np. SUM(kwota). SQLite nie
        /// daje im typu, a liczbę dziesiętną bez ułamka trzyma jako całkowitą, więc typ z wartości byłby Int32.
        /// </summary>
        public static HashSet<string> KolumnyDziesietne(string sql)
        {
            return wynikiDziesietne.GetOrAdd(sql ?? "", s =>
            {
                List<Tok> t = Tokeny(s);
                HashSet<string> nazwy = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                for (int i = 0; i < t.Count; i++)
                    if (Slowo(t, i, "select"))
                        foreach (int[] p in PozycjeSelecta(t, i))
                            if (Dziesietne(t, p[0], p[1]))
                                nazwy.Add(p[1] <= p[2] ? Bez(t[p[2]].T) : Tekst(t, p[0], p[2] + 1).Trim());
                return nazwy;
            });
        }

        /// <summary>Pozycje listy SELECT spod indeksu select: [pierwszy token, koniec wyrażenia (alias albo za nim), ostatni token].</summary>
        private static List<int[]> PozycjeSelecta(List<Tok> t, int select)
        {
            int poz = Nast(t, select), k;
            if (Slowo(t, poz, "distinct") || Slowo(t, poz, "all"))
                poz = Nast(t, poz);
            for (k = poz; k < t.Count && !Znak(t, k, ")") && !Znak(t, k, ";") && !(t[k].R == R.Nazwa && t[k].T[0] != '[' && koniecListy.Contains(t[k].T)); k = Nast(t, k))
                if (Znak(t, k, "(")) k = Zamkniecie(t, k);
            List<int[]> pozycje = new List<int[]>();
            foreach (int[] p in Pozycje(t, poz, k))
            {
                int l = Poprz(t, p[1]), przed = Poprz(t, l);
                bool alias = l > p[0] && t[l].R == R.Nazwa && !(t[l].T[0] != '[' && granice.Contains(t[l].T)) && (t[przed].R != R.Znak || Znak(t, przed, ")"));
                pozycje.Add(new[] { p[0], !alias ? l + 1 : Slowo(t, przed, "as") ? przed : l, l });
            }
            return pozycje;
        }

        /// <summary>
        /// Czy wyrażenie (tokeny od..doo, bez doo) jest w SQL Serverze typu decimal: czyta kolumnę dziesiętną wprost, w działaniu,
        /// w gałęzi THEN/ELSE CASE, w nawiasie, w pierwszej pozycji podzapytania lub w funkcji typu argumentu, albo jest CONVERT
        /// na typ dziesiętny. Warunki CASE, OVER (..) i argumenty innych funkcji (COUNT, LEN, CONVERT na inny typ..) typu nie dają.
        /// </summary>
        private static bool Dziesietne(List<Tok> t, int od, int doo)
        {
            for (int j = od; j < doo && j < t.Count; j++)
            {
                if (Slowo(t, j, "case"))
                {
                    int e = KoniecCase(t, j, doo), galaz = -1;
                    for (int k = Nast(t, j); k <= e && k < t.Count; k = Nast(t, k))
                        if (Slowo(t, k, "case")) k = KoniecCase(t, k, e);
                        else if (Znak(t, k, "(")) k = Zamkniecie(t, k);
                        else if (k == e || Slowo(t, k, "when") || Slowo(t, k, "then") || Slowo(t, k, "else"))
                        {
                            if (galaz >= 0 && Dziesietne(t, galaz, k))
                                return true;
                            galaz = Slowo(t, k, "then") || Slowo(t, k, "else") ? k + 1 : -1;
                        }
                    j = e;
                }
                else if (Slowo(t, j, "over"))
                    j = Zamkniecie(t, Nast(t, j));
                else if (Znak(t, j, "("))
                {
                    int z = Zamkniecie(t, j);
                    int[] p = Slowo(t, Nast(t, j), "select") ? PozycjeSelecta(t, Nast(t, j))[0] : new[] { j + 1, z };
                    if (Dziesietne(t, p[0], p[1]))
                        return true;
                    j = z;
                }
                else if (t[j].R == R.Nazwa && Znak(t, Nast(t, j), "("))
                {
                    int otw = Nast(t, j), z = Zamkniecie(t, otw), a = Nast(t, otw);
                    if (Slowo(t, j, "convert") ? t[a].R == R.Napis && typyDziesietne.Contains(Regex.Match(t[a].T, @"[a-z]+", RegexOptions.IgnoreCase).Value)
                        : funkcjeTypuArgumentu.Contains(Bez(t[j].T)) && Dziesietne(t, otw + 1, z))
                        return true;
                    j = z;
                }
                else if (t[j].R == R.Nazwa && !Znak(t, Nast(t, j), ".") && kolumnyDziesietne.ContainsKey(Bez(t[j].T)))
                    return true;
            }
            return false;
        }

        /// <summary>SELECT [DISTINCT] TOP n / TOP (n): LIMIT n na końcu tego SELECT-a (przed jego ')' lub ';').</summary>
        private static void Top(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!Slowo(t, i, "select"))
                    continue;
                int j = Nast(t, i);
                if (Slowo(t, j, "distinct") || Slowo(t, j, "all"))
                    j = Nast(t, j);
                if (!Slowo(t, j, "top"))
                    continue;
                int w = Nast(t, j), koniecWyr = Znak(t, w, "(") ? Zamkniecie(t, w) : w;
                string ile = Znak(t, w, "(") ? Tekst(t, w + 1, koniecWyr) : t[w].T;
                if (Slowo(t, Nast(t, koniecWyr), "percent") || Slowo(t, Nast(t, koniecWyr), "with"))
                    throw new NotSupportedException("TOP ... PERCENT / WITH TIES nie ma odpowiednika w SQLite");
                t.RemoveRange(j, koniecWyr - j + 1);
                int g = 0, k = i + 1;
                for (; k < t.Count; k++)
                {
                    if (Znak(t, k, "(")) g++;
                    else if (Znak(t, k, ")") && g-- == 0) break;
                    else if (Znak(t, k, ";") && g == 0) break;
                    else if (g == 0 && (Slowo(t, k, "union") || Slowo(t, k, "except") || Slowo(t, k, "intersect"))) break;
                }
                int p = Poprz(t, i);
                if (k < t.Count && t[k].R == R.Nazwa || Slowo(t, p, "union") || Slowo(t, p, "all") || Slowo(t, p, "except") || Slowo(t, p, "intersect"))
                {
                    // Arm of a UNION (SQL Server allows TOP with ORDER BY there inside a derived table): SQLite takes
                    // ORDER BY/LIMIT on an arm only as a subquery of its own.
                    t.Insert(k, new Tok(R.Bialy, " LIMIT " + ile.Trim() + ") "));
                    t.Insert(i, new Tok(R.Bialy, "SELECT * FROM ("));
                    i++;
                }
                else
                    t.Insert(k, new Tok(R.Bialy, " LIMIT " + ile.Trim() + " "));
            }
        }

        #region '+' na napisach

        /// <summary>
        /// Na jednym poziomie nawiasów: odcinki między granicami (przecinki, porównania, słowa kluczowe)
        /// dzielone '+' na argumenty; jeśli któryś z nich jest tekstem, '+' tego odcinka staje się '||'.
        /// </summary>
        private static void Konkatenacje(List<Tok> t, int od, int doo)
        {
            List<int> argumenty = new List<int> { od };
            List<int> plusy = new List<int>();
            for (int i = od; i <= doo; i++)
            {
                bool granica = i == doo || i >= t.Count;
                if (!granica && t[i].R == R.Bialy)
                    continue;
                if (!granica && Znak(t, i, "("))
                {
                    int z = Math.Min(Zamkniecie(t, i), doo);
                    Konkatenacje(t, i + 1, z);
                    i = Math.Min(z, doo - 1);
                    continue;
                }
                if (!granica && Slowo(t, i, "case"))
                {
                    int e = KoniecCase(t, i, doo);
                    Konkatenacje(t, i + 1, e);
                    i = Math.Min(e, doo - 1);
                    continue;
                }
                if (!granica && Znak(t, i, "+"))
                {
                    plusy.Add(i);
                    argumenty.Add(i + 1);
                    continue;
                }
                if (!granica && t[i].R == R.Znak && (t[i].T == "," || t[i].T == ";" || t[i].T == "=" || t[i].T == "<" || t[i].T == ">"
                    || t[i].T == "<=" || t[i].T == ">=" || t[i].T == "<>" || t[i].T == "!=" || t[i].T == "!<" || t[i].T == "!>"))
                    granica = true;
                if (!granica && t[i].R == R.Nazwa && t[i].T[0] != '[' && granice.Contains(t[i].T))
                    granica = true;
                if (!granica)
                    continue;
                if (plusy.Count > 0)
                {
                    bool tekst = false;
                    for (int a = 0; a < argumenty.Count && !tekst; a++)
                        tekst = Tekstowy(t, argumenty[a], a + 1 < argumenty.Count ? plusy[a] : i);
                    if (tekst)
                        foreach (int p in plusy)
                            t[p].T = "||";
                }
                plusy.Clear();
                argumenty.Clear();
                argumenty.Add(i + 1);
            }
        }

        private static int KoniecCase(List<Tok> t, int i, int doo)
        {
            int g = 0;
            for (int j = i; j < doo && j < t.Count; j++)
            {
                if (Znak(t, j, "(")) j = Zamkniecie(t, j);
                else if (Slowo(t, j, "case")) g++;
                else if (Slowo(t, j, "end") && --g == 0) return j;
            }
            return Math.Min(doo, t.Count);
        }

        /// <summary>Czy argument '+' (tokeny od..doo) daje tekst: literał, funkcja tekstowa, CONVERT na typ tekstowy, CASE z tekstem.</summary>
        private static bool Tekstowy(List<Tok> t, int od, int doo)
        {
            int p = Nast(t, od - 1);
            if (p >= doo)
                return false;
            if (t[p].R == R.Napis)
                return true;
            if (Znak(t, p, "("))
            {
                int z = Zamkniecie(t, p);
                for (int j = p + 1; j < z; j++)
                    if (Znak(t, j, "||")) return true;
                    else if (Znak(t, j, "(")) j = Zamkniecie(t, j);
                return Tekstowy(t, p + 1, z);
            }
            if (Slowo(t, p, "case"))
            {
                int e = KoniecCase(t, p, doo);
                for (int j = p + 1; j < e; j++)
                    if (Znak(t, j, "(")) j = Zamkniecie(t, j);
                    else if ((Slowo(t, j, "then") || Slowo(t, j, "else")) && Nast(t, j) < t.Count && t[Nast(t, j)].R == R.Napis) return true;
                return false;
            }
            int n = Nast(t, p);
            if (t[p].R != R.Nazwa || !Znak(t, n, "("))
                return false;
            string f = t[p].T.ToLowerInvariant();
            if (funkcjeTekstowe.Contains(f))
                return true;
            int zam = Zamkniecie(t, n);
            if (f == "convert")
            {
                int a = Nast(t, n);
                return t[a].R == R.Napis && typyTekstowe.Contains(Regex.Match(t[a].T, @"[a-z]+", RegexOptions.IgnoreCase).Value);
            }
            if (funkcjeZastepcze.Contains(f))
            {
                int arg = n + 1;
                for (int j = n + 1; j <= zam; j++)
                {
                    if (Znak(t, j, "(") && j < zam) { j = Zamkniecie(t, j); continue; }
                    if (Znak(t, j, ",") || j == zam)
                    {
                        if (Tekstowy(t, arg, j)) return true;
                        arg = j + 1;
                    }
                }
            }
            return false;
        }

        #endregion

        #region DDL

        /// <summary>CREATE TABLE i CREATE INDEX w postaci SQL Servera przerobione tak, by SQLite je przyjął.</summary>
        private static void Ddl(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!Slowo(t, i, "create"))
                    continue;
                int p = Poprz(t, i);
                if (p >= 0 && !Znak(t, p, ";"))
                    t.Insert(i++, new Tok(R.Znak, ";"));
                for (int j = i; j < t.Count && !Znak(t, j, ";"); j++)
                    if (Slowo(t, j, "clustered") || Slowo(t, j, "nonclustered"))
                        t[j] = new Tok(R.Bialy, "");
                int co = Nast(t, i);
                while (Slowo(t, co, "unique") || Slowo(t, co, "temp"))
                    co = Nast(t, co);
                if (!Slowo(t, co, "table") && !Slowo(t, co, "index"))
                    continue;
                int otw = co;
                while (otw < t.Count && !Znak(t, otw, "(")) otw++;
                int zam = Zamkniecie(t, otw);
                if (zam >= t.Count)
                    continue;
                // ON [PRIMARY], TEXTIMAGE_ON, WITH (...) po liście kolumn: do końca polecenia
                int k = zam + 1;
                while (k < t.Count && !Znak(t, k, ";") && !Slowo(t, k, "create") && !Slowo(t, k, "go"))
                    t[k++] = new Tok(R.Bialy, " ");
                if (Slowo(t, co, "table"))
                    Kolumny(t, otw, zam);
            }
        }

        private static void Kolumny(List<Tok> t, int otw, int zam)
        {
            List<int[]> defs = new List<int[]>();
            int od = otw + 1;
            for (int j = otw + 1; j <= zam; j++)
            {
                if (Znak(t, j, "(") && j < zam) { j = Zamkniecie(t, j); continue; }
                if (Znak(t, j, ",") || j == zam) { defs.Add(new[] { od, j }); od = j + 1; }
            }
            string pkTabeli = null;
            int[] defPk = null;
            foreach (int[] d in defs)
            {
                int a = Nast(t, d[0] - 1);
                if (Slowo(t, a, "constraint")) a = Nast(t, Nast(t, a));
                if (Slowo(t, a, "primary") || Slowo(t, a, "unique"))
                {
                    // WITH (...) i ON [grupa plików] po kolumnach klucza
                    int k = a;
                    while (k < d[1] && !Znak(t, k, "(")) k = Nast(t, k);
                    for (int j = Zamkniecie(t, k) + 1; j < d[1]; j++)
                        t[j] = new Tok(R.Bialy, " ");
                }
                if (Slowo(t, a, "primary"))
                {
                    int o = Nast(t, Nast(t, a));
                    while (o < d[1] && !Znak(t, o, "(")) o = Nast(t, o);
                    int pierwsza = Nast(t, o);
                    int poPierwszej = Slowo(t, Nast(t, pierwsza), "asc") || Slowo(t, Nast(t, pierwsza), "desc") ? Nast(t, Nast(t, pierwsza)) : Nast(t, pierwsza);
                    pkTabeli = Znak(t, poPierwszej, ")") ? Bez(t[pierwsza].T) : "";
                    defPk = d;
                }
            }
            // od końca, by indeksy wcześniejszych definicji zostały ważne
            for (int x = defs.Count - 1; x >= 0; x--)
            {
                int[] d = defs[x];
                int nazwa = Nast(t, d[0] - 1);
                if (nazwa >= d[1] || (t[nazwa].R == R.Nazwa && t[nazwa].T[0] != '[' && ograniczenia.Contains(t[nazwa].T)))
                    continue;
                int typ = Nast(t, nazwa), koniecTypu = typ;
                if (Znak(t, Nast(t, typ), "("))
                {
                    koniecTypu = Zamkniecie(t, Nast(t, typ));
                    if (Tekst(t, Nast(t, typ) + 1, koniecTypu).Trim().Equals("max", StringComparison.OrdinalIgnoreCase))
                        for (int j = typ + 1; j <= koniecTypu; j++) t[j] = new Tok(R.Bialy, "");
                }
                int identity = -1;
                bool collate = false, pkKolumny = false;
                for (int j = koniecTypu + 1; j < d[1]; j++)
                {
                    if (Slowo(t, j, "identity")) identity = j;
                    if (Slowo(t, j, "collate")) collate = true;
                    if (Slowo(t, j, "primary")) pkKolumny = true;
                    if (Slowo(t, j, "default") && t[Nast(t, j)].R == R.Nazwa && Znak(t, Nast(t, Nast(t, j)), "("))
                    {
                        int f = Nast(t, j);
                        t[f].T = "(" + t[f].T;
                        t[Zamkniecie(t, Nast(t, f))].T = "))";
                    }
                }
                if (identity > 0)
                {
                    int koniecId = Znak(t, Nast(t, identity), "(") ? Zamkniecie(t, Nast(t, identity)) : identity;
                    for (int j = identity; j <= koniecId; j++) t[j] = new Tok(R.Bialy, "");
                    bool rowid = pkKolumny || pkTabeli == null || string.Equals(pkTabeli, Bez(t[nazwa].T), StringComparison.OrdinalIgnoreCase);
                    if (rowid)
                    {
                        for (int j = koniecTypu + 1; j < d[1]; j++)
                            if (Slowo(t, j, "primary") && Slowo(t, Nast(t, j), "key"))
                            {
                                t[Nast(t, j)] = new Tok(R.Bialy, "");
                                t[j] = new Tok(R.Bialy, "");
                            }
                        for (int j = typ; j <= koniecTypu; j++) t[j] = new Tok(R.Bialy, "");
                        t[typ] = new Tok(R.Nazwa, "INTEGER PRIMARY KEY AUTOINCREMENT");
                        if (defPk != null && !pkKolumny)
                        {
                            for (int j = defPk[0]; j < defPk[1]; j++) t[j] = new Tok(R.Bialy, "");
                            int przecinek = Znak(t, defPk[1], ",") ? defPk[1] : defPk[0] - 1;
                            t[przecinek] = new Tok(R.Bialy, "");
                        }
                    }
                }
                else if (!collate && typyTekstowe.Contains(Bez(t[typ].T)))
                    t[koniecTypu].T += " COLLATE Polish_CI_AS";
                Kolumna(Bez(t[nazwa].T), Bez(t[typ].T));
            }
        }

        /// <summary>Kolumna tabeli bazy o tym typie (z CREATE TABLE albo z pliku bazy): zapamiętana, gdy dziesiętna lub bitowa.</summary>
        internal static void Kolumna(string nazwa, string typ)
        {
            int nawias = typ.IndexOf('(');
            typ = (nawias < 0 ? typ : typ.Substring(0, nawias)).Trim();
            if (typyDziesietne.Contains(typ))
                kolumnyDziesietne[nazwa] = true;
            if (typ.Equals("bit", StringComparison.OrdinalIgnoreCase))
                kolumnyBitowe[nazwa] = true;
        }

        #endregion
    }
}
