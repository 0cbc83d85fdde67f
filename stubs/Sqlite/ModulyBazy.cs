// Stand-in for SQL Server (part of SqliteDostepBd): the functions (FunkcjeUzytkownika) and procedures
// (ProceduryUzytkownika) of one database, kept in the database as SQL Server keeps them: the text of each CREATE
// FUNCTION / CREATE PROCEDURE is written into the database file (table sqlserver_moduly: nazwa, definicja) and read
// back when a process first uses the file, so that a later start of the program finds them as it finds the tables.
// The same first reading also gives DialektSqlServera the bit and decimal columns of the file's tables.
using System;
using System.Collections.Concurrent;
using System.IO;
using Mono.Data.Sqlite;

namespace Infra.Bazy
{
    internal sealed class ModulyBazy
    {
        /// <summary>Tabela definicji w pliku bazy (poza katalogami sysobjects i INFORMATION_SCHEMA.TABLES).</summary>
        internal const string Tabela = "sqlserver_moduly";

        /// <summary>Bazy użyte w procesie, po pełnej ścieżce pliku.</summary>
        private static readonly ConcurrentDictionary<string, ModulyBazy> bazy = new ConcurrentDictionary<string, ModulyBazy>();

        public readonly FunkcjeUzytkownika Funkcje = new FunkcjeUzytkownika();
        public readonly ProceduryUzytkownika Procedury = new ProceduryUzytkownika();

        /// <summary>Funkcje i procedury bazy w tym pliku, wczytane z niego przy pierwszym użyciu w procesie; null, gdy pliku nie ma.</summary>
        public static ModulyBazy Dla(string plik)
        {
            if (string.IsNullOrEmpty(plik) || !File.Exists(plik))
                return null;
            return bazy.GetOrAdd(Path.GetFullPath(plik), Wczytaj);
        }

        /// <summary>Plik usunięty albo założony od nowa: przy następnym użyciu czytany z pliku.</summary>
        public static void Zapomnij(string plik)
        {
            ModulyBazy m;
            bazy.TryRemove(Path.GetFullPath(plik), out m);
        }

        private static ModulyBazy Wczytaj(string plik)
        {
            ModulyBazy m = new ModulyBazy();
            SqliteConnectionStringBuilder sb = new SqliteConnectionStringBuilder();
            sb.DataSource = plik;
            sb.FailIfMissing = true;
            using (SqliteConnection c = new SqliteConnection(sb.ConnectionString))
            using (SqliteCommand k = c.CreateCommand())
            {
                c.Open();
                k.CommandText = "select p.name, p.type from sqlite_master t join pragma_table_info(t.name) p where t.type = 'table'";
                using (SqliteDataReader rd = k.ExecuteReader())
                    while (rd.Read())
                        DialektSqlServera.Kolumna(rd.GetString(0), rd.GetString(1));
                k.CommandText = "select count(*) from sqlite_master where type = 'table' and name = '" + Tabela + "'";
                if (Convert.ToInt32(k.ExecuteScalar()) == 0)
                    return m;
                k.CommandText = "select definicja from " + Tabela + " order by rowid";
                using (SqliteDataReader rd = k.ExecuteReader())
                    while (rd.Read())
                        m.Zdefiniuj(rd.GetString(0));
            }
            return m;
        }

        /// <summary>Nazwa funkcji lub procedury, gdy wsad jest jej definicją (zapamiętaną); null - inne polecenie.</summary>
        public string Zdefiniuj(string wsad)
        {
            return Funkcje.Zdefiniuj(wsad) ?? Procedury.Zdefiniuj(wsad);
        }

        /// <summary>Definicja zapisana w pliku bazy poleceniem na jej połączeniu (w jego transakcji, gdy jest); zastępuje dawną o tej nazwie.</summary>
        public static void Zapisz(SqliteCommand k, string nazwa, string wsad)
        {
            k.CommandText = "create table if not exists " + Tabela + " (nazwa text primary key collate nocase, definicja text not null); "
                + "insert or replace into " + Tabela + " (nazwa, definicja) values (@0, @1)";
            k.Parameters.Clear();
            k.Parameters.Add(new SqliteParameter("@0", nazwa));
            k.Parameters.Add(new SqliteParameter("@1", wsad));
            k.ExecuteNonQuery();
        }
    }
}
