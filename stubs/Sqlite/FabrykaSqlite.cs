// Stand-in for SQL Server's ADO.NET provider (System.Data.SqlClient) where code asks DbProviderFactories for it by its
// invariant name (QuabeVo's DataEngine): registered under "System.Data.SqlClient" in the program's configuration
// (system.data/DbProviderFactories, type "Infra.Bazy.FabrykaSqlite, SqliteDostepBd"). Its connections open the
// stand-in's database files (connection strings as SqliteDostepBd takes them, SQL Server's form included), its
// commands run through DialektSqlServera with the SQL Server functions of FunkcjeSqlServera, and values are kept and
// read back as SqliteDostepBd keeps them (dates as text, results with SqlClient's .NET types).
// Mono, as .NET Framework, lists its own SqlClient first and drops a configuration entry of the same invariant name
// (DbProviderFactories.IncludeFrameworkFactoryClasses ignores the ConstraintException), so the configuration's entries
// naming this factory are put into the table DbProviderFactories reads when SqliteDostepBd is first used.
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Reflection;
using Mono.Data.Sqlite;

namespace Infra.Bazy
{
    public sealed class FabrykaSqlite : DbProviderFactory
    {
        public static readonly FabrykaSqlite Instance = new FabrykaSqlite();

        static FabrykaSqlite()
        {
            FunkcjeSqlServera.Zarejestruj();
        }

        /// <summary>Wpisy konfiguracji (system.data/DbProviderFactories) z tą fabryką zastępują w tabeli dostawców wpisy o tej samej nazwie.</summary>
        internal static bool Zarejestruj()
        {
            DataSet konfiguracja = ConfigurationManager.GetSection("system.data") as DataSet;
            FieldInfo pole = typeof(DbProviderFactories).GetField("_providerTable", BindingFlags.Static | BindingFlags.NonPublic);
            if (konfiguracja == null || !konfiguracja.Tables.Contains("DbProviderFactories") || pole == null)
                return false;
            DbProviderFactories.GetFactoryClasses();
            DataTable dostawcy = (DataTable)pole.GetValue(null);
            foreach (DataRow r in konfiguracja.Tables["DbProviderFactories"].Rows)
                if (Type.GetType(r["AssemblyQualifiedName"].ToString(), false) == typeof(FabrykaSqlite))
                {
                    DataRow w = dostawcy.Rows.Find(r["InvariantName"]);
                    if (w != null)
                        dostawcy.Rows.Remove(w);
                    dostawcy.Rows.Add(r.ItemArray);
                }
            return true;
        }

        public override DbConnection CreateConnection() { return new Polaczenie(); }
        public override DbCommand CreateCommand() { return new Polecenie(); }
        public override DbParameter CreateParameter() { return new SqliteParameter(); }
        public override DbDataAdapter CreateDataAdapter() { return new Adapter(); }

        private sealed class Adapter : DbDataAdapter
        {
        }

        /// <summary>Czyta wynik (WynikSqlite) do tabeli.</summary>
        private sealed class Czytacz : DataAdapter
        {
            public DataTable Czytaj(IDataReader rd)
            {
                DataSet ds = new DataSet();
                Fill(ds, "Table", rd, 0, 0);
                return ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable("Table");
            }
        }

        /// <summary>Połączenie z plikiem bazy; klucze obce pilnowane jak w SqliteDostepBd.</summary>
        private sealed class Polaczenie : DbConnection
        {
            internal readonly SqliteConnection wewn = new SqliteConnection();
            private string polaczenie = "";
            internal string plik = "";

            public override string ConnectionString
            {
                get { return polaczenie; }
                set
                {
                    polaczenie = value ?? "";
                    wewn.ConnectionString = SqliteDostepBd.PolaczenieSqlite(polaczenie);
                    plik = new SqliteConnectionStringBuilder(wewn.ConnectionString).DataSource;
                }
            }
            public override string Database { get { return wewn.Database; } }
            public override string DataSource { get { return wewn.DataSource; } }
            public override string ServerVersion { get { return wewn.ServerVersion; } }

            /// <summary>Usunięty plik bazy (baza tymczasowa po Dispose) kończy jej połączenia, jak usunięcie bazy na SQL Serverze.</summary>
            public override ConnectionState State
            {
                get
                {
                    if (wewn.State == ConnectionState.Open && !File.Exists(plik))
                        wewn.Close();
                    return wewn.State;
                }
            }
            public override void ChangeDatabase(string databaseName) { wewn.ChangeDatabase(databaseName); }
            public override void Close() { wewn.Close(); }

            public override void Open()
            {
                wewn.Open();
                using (SqliteCommand k = wewn.CreateCommand())
                {
                    k.CommandText = "PRAGMA foreign_keys = ON";
                    k.ExecuteNonQuery();
                }
            }

            /// <summary>SQLite zna dwa poziomy, jak w SqliteDostepBd.OtworzTransakcje: Serializable (i wyższe) oraz ReadCommitted.</summary>
            protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
            {
                bool serializable = isolationLevel == IsolationLevel.Serializable || isolationLevel == IsolationLevel.RepeatableRead || isolationLevel == IsolationLevel.Snapshot;
                return wewn.BeginTransaction(serializable ? IsolationLevel.Serializable : IsolationLevel.ReadCommitted);
            }

            protected override DbCommand CreateDbCommand()
            {
                Polecenie p = new Polecenie();
                p.Connection = this;
                return p;
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                    wewn.Dispose();
                base.Dispose(disposing);
            }
        }

        /// <summary>Polecenie T-SQL: tekst przez DialektSqlServera, wartości parametrów w postaci bazy.</summary>
        private sealed class Polecenie : DbCommand
        {
            private readonly SqliteCommand wewn = new SqliteCommand();
            private Polaczenie polaczenie;

            public override string CommandText { get; set; }
            public override int CommandTimeout { get { return wewn.CommandTimeout; } set { wewn.CommandTimeout = value; } }
            public override CommandType CommandType { get { return wewn.CommandType; } set { wewn.CommandType = value; } }
            public override bool DesignTimeVisible { get; set; }
            public override UpdateRowSource UpdatedRowSource { get; set; }
            protected override DbParameterCollection DbParameterCollection { get { return wewn.Parameters; } }

            protected override DbConnection DbConnection
            {
                get { return polaczenie; }
                set { polaczenie = (Polaczenie)value; wewn.Connection = polaczenie == null ? null : polaczenie.wewn; }
            }

            protected override DbTransaction DbTransaction
            {
                get { return wewn.Transaction; }
                set { wewn.Transaction = (SqliteTransaction)value; }
            }

            public override void Cancel() { wewn.Cancel(); }
            public override void Prepare() { }
            protected override DbParameter CreateDbParameter() { return new SqliteParameter(); }

            private SqliteCommand Przygotuj(string tekst)
            {
                SqliteDostepBd.DolaczWymienione(polaczenie.wewn, tekst);
                wewn.CommandText = DialektSqlServera.Przepisz(tekst, ModulyBazy.Dla(polaczenie.plik));
                foreach (SqliteParameter p in wewn.Parameters)
                    p.Value = WartosciSqlite.DoBazy(p.Value);
                return wewn;
            }

            private SqliteCommand Przygotuj()
            {
                return Przygotuj(CommandText);
            }

            public override int ExecuteNonQuery()
            {
                return Wykonaj(CommandText);
            }

            /// <summary>Wsad zaczęty od IF jak w SqliteDostepBd.PolBezW: warunek liczony tu, wykonana jedna z gałęzi, potem reszta.</summary>
            private int Wykonaj(string tekst)
            {
                int wynik = 0;
                if (!DialektSqlServera.WykonajJesli(tekst, Prawda, czesc => wynik = Wykonaj(czesc)))
                    wynik = Przygotuj(tekst).ExecuteNonQuery();
                return wynik;
            }

            private bool Prawda(string warunek)
            {
                using (WynikSqlite w = new WynikSqlite(Przygotuj(warunek)))
                    return Convert.ToInt32(w.Skalar()) == 1;
            }

            public override object ExecuteScalar()
            {
                using (WynikSqlite wynik = new WynikSqlite(Przygotuj()))
                    return wynik.Skalar();
            }

            /// <summary>Wynik czytany w całości (WynikSqlite: typy SqlClient) i podany jako czytnik tabeli.</summary>
            protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
            {
                DataTable t;
                using (WynikSqlite wynik = new WynikSqlite(Przygotuj()))
                    t = new Czytacz().Czytaj(wynik);
                if ((behavior & CommandBehavior.CloseConnection) != 0)
                    polaczenie.Close();
                return new DataTableReader(t);
            }
        }
    }

    public sealed partial class SqliteDostepBd
    {
        /// <summary>Dostawca SqlClient z konfiguracji programu (FabrykaSqlite) wpisany, zanim ktoś o niego zapyta.</summary>
        private static readonly bool fabrykaZarejestrowana = FabrykaSqlite.Zarejestruj();
    }
}
