/*
 * Brings the database up to the program's structure version. It reads the recorded version,
 * refuses a newer one, and otherwise runs the CREATE TABLE and CREATE FUNCTION batches of the
 * module scripts before adding a version row. The script helpers are shared with DaneInstalacyjne,
 * which runs the INSERT batches skipped here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using Infra.Bazy;
using Infra.Standardy;

namespace Infra.Narzedzia
{
    /// <summary>
    /// Zmiana struktur bazy danych do wersji programu: ze skryptów struktur modułów (Struktury\*.sql obok
    /// programu, wsady rozdzielone wierszami GO) tworzy tabele, których baza nie ma (z funkcjami modułu, gdy
    /// jego tabele powstają), i zapisuje wersję w XWersjaDb. Bazy nowszej niż program nie zmienia.
    /// </summary>
    public class ZmianaStruktur
    {
        public static bool pokazujKomunikaty = true;
        public static string ostatniKomunikat = "";

        /// <summary>
        /// Skips leading whitespace and -- comment lines, then captures the command (group 1) and
        /// the name without dbo. or an opening bracket (group 2). For example, '-- x\nCREATE TABLE
        /// dbo.[Klienci] (' gives 'CREATE TABLE' and 'Klienci'.
        /// </summary>
        private static readonly Regex polecenie = new Regex(@"^\s*(?:--[^\n]*\n\s*)*(CREATE\s+TABLE|CREATE\s+FUNCTION|INSERT\s+INTO)\s+(?:dbo\.)?\[?(\w+)", RegexOptions.IgnoreCase);

        public static bool ZmianaStruktury(int wersjaL1, int wersjaL2, int wersjaL3, DostepBd bd)
        {
            // Cleared so a message from an earlier call is not reported again.
            ostatniKomunikat = "";
            try
            {
                int n1 = 0, n2 = 0;
                if (CzyJestTabela(bd, "XWersjaDb"))
                    new AnalizaBazySql(bd).DajWersjeDb(ref n1, ref n2);
                // Only the first two parts are compared, so a database at 4.62 against a program
                // at 4.61 stops here.
                if (n1 > wersjaL1 || (n1 == wersjaL1 && n2 > wersjaL2))
                    throw new ApplicationException(string.Format("Baza danych jest w wersji {0}.{1}, nowszej niż wersja programu {2}.{3}.{4}", n1, n2, wersjaL1, wersjaL2, wersjaL3));
                // With the same version, nothing runs and no row is added.
                if (n1 == wersjaL1 && n2 == wersjaL2)
                    return true;

                foreach (string plik in SkryptyStruktur())
                {
                    bool nowyModul = false;
                    foreach (string wsad in Wsady(plik))
                    {
                        Match m = polecenie.Match(wsad);
                        if (!m.Success || m.Groups[1].Value.ToUpper().StartsWith("INSERT"))
                            continue;
                        // A table is created only when it is missing. A function runs only after a
                        // table of the same file was created earlier in that file, so functions
                        // must follow the tables in the script.
                        if (m.Groups[1].Value.ToUpper().Contains("FUNCTION") ? nowyModul : !CzyJestTabela(bd, m.Groups[2].Value))
                        {
                            bd.PolBezW(wsad);
                            nowyModul = true;
                        }
                    }
                }
                // A new row is added rather than updated; DajWersjeDb takes the highest, so older
                // rows do not affect the result.
                bd.PolBezW("insert into XWersjaDb (numer1, numer2) values (@0, @1)", wersjaL1, DbType.Int32, 4, wersjaL2, DbType.Int32, 4);
                return true;
            }
            catch (Exception ex)
            {
                ostatniKomunikat = ex.Message;
                if (pokazujKomunikaty)
                    OknaDialogowe.ErrorSzablon("Zmiana struktur bazy danych nie powiodła się", "Błąd", ex);
                return false;
            }
        }

        /// <summary>Skrypty struktur modułów obok programu (folder Struktury), w kolejności nazw.</summary>
        internal static string[] SkryptyStruktur()
        {
            string folder = Path.Combine(Path.GetDirectoryName(typeof(ZmianaStruktur).Assembly.Location), "Struktury");
            // Without the folder no script runs, yet the version row is still written.
            string[] pliki = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.sql") : new string[0];
            // Names are compared as text, so '10_x.sql' sorts before '2_x.sql'.
            Array.Sort(pliki, StringComparer.OrdinalIgnoreCase);
            return pliki;
        }

        /// <summary>Wsady skryptu (rozdzielone wierszami GO).</summary>
        internal static IEnumerable<string> Wsady(string plik)
        {
            // Multiline makes ^ and $ match per line, so only a line holding GO alone, optionally
            // with ;, splits the text, and empty batches are dropped.
            foreach (string wsad in Regex.Split(File.ReadAllText(plik), @"^\s*GO\s*;?\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                if (wsad.Trim().Length > 0)
                    yield return wsad;
        }

        /// <summary>Tabela, do której wsad dopisuje wiersze (INSERT INTO), albo null.</summary>
        internal static string TabelaDopisywana(string wsad)
        {
            Match m = polecenie.Match(wsad);
            return m.Success && m.Groups[1].Value.ToUpper().StartsWith("INSERT") ? m.Groups[2].Value : null;
        }

        internal static bool CzyJestTabela(DostepBd bd, string tabela)
        {
            // INFORMATION_SCHEMA.TABLES lists views too, so a view of that name counts as an
            // existing table.
            return bd.PolDajInt("select count(*) from INFORMATION_SCHEMA.TABLES where TABLE_NAME = @0", tabela, DbType.String, tabela.Length) > 0;
        }
    }
}
