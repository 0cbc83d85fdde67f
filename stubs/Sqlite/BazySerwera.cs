// Stand-in for SQL Server (part of SqliteDostepBd): the databases of this machine's one server, by name. A connection
// string in SQL Server's form ("Data Source=serwer;Initial Catalog=BAZA;User ID=..;Password=..", or Database=BAZA)
// names the file BAZA.db in the stand-in's data folder (appSettings "KatalogBazSqlite"; the program's folder when
// unset); the server, user and password are not used. As on SQL Server, a database the server does not have (no file)
// fails to open; CREATE DATABASE BAZA makes its file (the file names after ON / LOG ON are not used: every database of
// the stand-in lies in its data folder). A second database of the same server named in a command (T-SQL
// "BAZA.dbo.Tabela") is found the same way and attached to the connection under its name.
using System;
using System.Configuration;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Infra.Bazy
{
    public sealed partial class SqliteDostepBd
    {
        /// <summary>"BAZA.dbo." lub "[BAZA].[dbo]." w tekście polecenia: nazwa drugiej bazy serwera.</summary>
        private static readonly Regex bazaWPoleceniu = new Regex(@"(?:\[(?<n>[^\]]+)\]|(?<![\w.\]@#$])(?<n>[A-Za-z_][\w$#@]*))\s*\.\s*(?:\[dbo\]|dbo)\s*\.",
            RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>Katalog plików baz: ustawienie KatalogBazSqlite, bez niego katalog programu.</summary>
        public static string KatalogBaz
        {
            get
            {
                string katalog = ConfigurationManager.AppSettings["KatalogBazSqlite"];
                return string.IsNullOrEmpty(katalog) ? AppDomain.CurrentDomain.BaseDirectory : katalog;
            }
        }

        /// <summary>Plik bazy serwera o tej nazwie.</summary>
        public static string PlikBazy(string nazwa)
        {
            return Path.Combine(KatalogBaz, nazwa + ".db");
        }

        /// <summary>Ciąg połączenia SQL Servera z Initial Catalog (Database) jako "Data Source=" pliku tej bazy; inny bez zmian.</summary>
        internal static string PolaczenieSqlite(string polaczenie)
        {
            if (!polaczenie.Contains("="))
                return polaczenie;
            DbConnectionStringBuilder sb = new DbConnectionStringBuilder();
            sb.ConnectionString = polaczenie;
            object baza;
            if (!sb.TryGetValue("Initial Catalog", out baza) && !sb.TryGetValue("Database", out baza))
                return polaczenie;
            SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder();
            sqlite.DataSource = PlikBazy(baza.ToString());
            sqlite.FailIfMissing = true;
            return sqlite.ConnectionString;
        }

        private static readonly Regex zalozenieBazy = new Regex(@"^\s*CREATE\s+DATABASE\s+(?:\[(?<n>[^\]]+)\]|(?<n>[A-Za-z_][\w$#@]*))", RegexOptions.IgnoreCase);

        /// <summary>CREATE DATABASE BAZA: plik nowej bazy w katalogu baz (błąd, gdy serwer już ją ma); false, gdy to inne polecenie.</summary>
        internal static bool ZalozBaze(string szPolecenieSQL)
        {
            Match m = zalozenieBazy.Match(szPolecenieSQL);
            if (!m.Success)
                return false;
            string nazwa = m.Groups["n"].Value;
            if (File.Exists(PlikBazy(nazwa)))
                throw new InvalidOperationException("Database '" + nazwa + "' already exists. Choose a different database name.");
            ModulyBazy.Zapomnij(PlikBazy(nazwa));
            new SqliteDostepBd("Data Source=" + PlikBazy(nazwa)).Dispose();
            return true;
        }

        /// <summary>Dołącza do połączenia (pod ich nazwami) istniejące bazy serwera, które polecenie wymienia, a których jeszcze nie ma.</summary>
        internal static void DolaczWymienione(SqliteConnection c, string szPolecenieSQL)
        {
            foreach (Match m in bazaWPoleceniu.Matches(szPolecenieSQL))
            {
                string nazwa = m.Groups["n"].Value, plik = PlikBazy(nazwa);
                if (nazwa.Equals("dbo", StringComparison.OrdinalIgnoreCase) || !File.Exists(plik))
                    continue;
                using (SqliteCommand k = c.CreateCommand())
                {
                    k.CommandText = "select count(*) from pragma_database_list where name = @0 collate nocase";
                    k.Parameters.Add(new SqliteParameter("@0", nazwa));
                    if (Convert.ToInt32(k.ExecuteScalar()) > 0)
                        continue;
                    k.CommandText = "ATTACH DATABASE @0 AS [" + nazwa + "]";
                    k.Parameters[0].Value = plik;
                    k.ExecuteNonQuery();
                }
            }
        }
    }
}
