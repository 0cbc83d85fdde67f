// Stand-in for SQL Server, which these machines lack: a DostepBd over a SQLite database file (Debian's
// libsqlite3 through Mono's Mono.Data.Sqlite), kept to the behaviour of SqlServSQL: the connection is opened
// on demand and closed after each call unless the caller opened it, one shared command, transactions that
// only the opener ends, parameters as (value, DbType, size) triples bound as @0..@n (Decimal, Double and
// Single as Paczka), readers that close the connection they opened, and the first column of the first row
// for PolDajInt/PolDajStr/PolDajDateTime. The overloads that SqlServSQL fills with an adapter of its own
// (PolDajDS_DA(sql), PolDajDT_DA(sql), ProcDajDS(name)...) read here, too, on a connection of their own,
// outside the transaction. A batch starting with IF runs as on SQL Server: the condition is evaluated, then the
// branch it picks (BEGIN..END or one statement, ELSE), then the rest. The SQL goes through DialektSqlServera; the SQL Server functions it calls are
// those of FunkcjeSqlServera. A connection string names the file ("Data Source=plik.db" or just a path) or, in
// SQL Server's form, the database by its name (BazySerwera.cs, with CREATE DATABASE); the DEFAULT and FOREIGN KEY
// constraints that ALTER TABLE adds are written into the table's definition (ZmianyTabel.cs), the functions and
// procedures that CREATE FUNCTION / CREATE PROCEDURE define into the database file (ModulyBazy.cs);
// "Data Source=:memory:" gets a temporary file, removed by Dispose or at the end of the process; an empty one fails
// when a call opens the connection, as SqlClient's does.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using Mono.Data.Sqlite;

namespace Infra.Bazy
{
    public sealed partial class SqliteDostepBd : DostepBd
    {
        internal SqliteCommand cmd;
        internal SqliteConnection cnn;
        internal SqliteTransaction tra;

        private readonly string plikBazy;
        private readonly bool plikTymczasowy;
        private ModulyBazy moduly;

        /// <summary>Bazy dołączone (ATTACH) do każdego połączenia pod nazwą bazy: SQL Servera "Baza.dbo.Tabela" czyta się tu jako "Baza.Tabela".</summary>
        private readonly List<SqliteDostepBd> dolaczone = new List<SqliteDostepBd>();

        /// <summary>Pliki tymczasowe baz jeszcze nie zamkniętych przez Dispose; znikają przy końcu procesu.</summary>
        private static readonly ConcurrentDictionary<string, bool> plikiTymczasowe = new ConcurrentDictionary<string, bool>();

        static SqliteDostepBd()
        {
            FunkcjeSqlServera.Zarejestruj();
            AppDomain.CurrentDomain.ProcessExit += (s, e) =>
            {
                foreach (string plik in plikiTymczasowe.Keys)
                    UsunPlik(plik);
            };
        }

        private static void UsunPlik(string plik)
        {
            foreach (string p in new[] { plik, plik + "-wal", plik + "-shm" })
                try { File.Delete(p); } catch { }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public SqliteDostepBd(string szConnectionString)
        {
            szConnectionString = PolaczenieSqlite(szConnectionString);
            SqliteConnectionStringBuilder sb = new SqliteConnectionStringBuilder(szConnectionString.Contains("=") ? szConnectionString : "Data Source=" + szConnectionString);
            if (sb.DataSource == ":memory:")
            {
                sb.DataSource = Path.Combine(Path.GetTempPath(), "SqliteDostepBd-" + Guid.NewGuid().ToString("N") + ".db");
                plikTymczasowy = true;
                plikiTymczasowe[sb.DataSource] = true;
            }
            plikBazy = sb.DataSource;
            this.szConnectionString = sb.ConnectionString;

            // Dziennik WAL: czytanie na osobnym połączeniu nie czeka na transakcję połączenia głównego.
            if (plikBazy != "" && (!sb.FailIfMissing || File.Exists(plikBazy)))
            using (SqliteConnection c = NowePolaczenie())
            using (SqliteCommand k = c.CreateCommand())
            {
                k.CommandText = "PRAGMA journal_mode=WAL";
                k.ExecuteNonQuery();
            }

            cnn = new SqliteConnection(this.szConnectionString);
            cmd = new SqliteCommand();
            cmd.Connection = cnn;
            cmd.CommandTimeout = nSekundNaWykonanie;
        }

        /// <summary>Nowa, pusta baza w pliku tymczasowym, z tabelami ze skryptów schematu (plików .sql).</summary>
        public static SqliteDostepBd NowaBaza(params string[] plikiSchematu)
        {
            SqliteDostepBd baza = new SqliteDostepBd("Data Source=:memory:");
            foreach (string plik in plikiSchematu)
                baza.WykonajSkrypt(plik);
            return baza;
        }

        /// <summary>
        /// Wykonuje skrypt SQL Servera z pliku (CREATE TABLE, INSERT...), wsad po wsadzie (wiersze GO),
        /// jak PolBezW; CREATE FUNCTION zapisuje w bazie funkcję do rozwijania w poleceniach (FunkcjeUzytkownika),
        /// CREATE PROCEDURE procedurę dla wywołań Proc... (ProceduryUzytkownika).
        /// </summary>
        public void WykonajSkrypt(string plik)
        {
            foreach (string wsad in DialektSqlServera.Wsady(File.ReadAllText(plik)))
                PolBezW(wsad);
        }

        public override string DajConnectionString()
        {
            return szConnectionString;
        }

        public override bool CzyOtwarta()
        {
            return (cnn.State == ConnectionState.Open);
        }

        /// <summary>
        /// Druga baza widziana z tej pod swoją nazwą (DajNazweBazy), jak druga baza tego samego SQL Servera w
        /// zapytaniach "Baza.dbo.Tabela"; dołączana do każdego połączenia otwieranego odtąd.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void DolaczBaze(SqliteDostepBd baza)
        {
            dolaczone.Add(baza);
            ZamknijPolaczenie();
        }

        public override string DajNazweBazy()
        {
            return Path.GetFileNameWithoutExtension(plikBazy);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void Dispose()
        {
            ZamknijPolaczenie();
            cnn.Dispose();
            cmd.Dispose();
            if (plikTymczasowy)
            {
                bool b;
                plikiTymczasowe.TryRemove(plikBazy, out b);
                UsunPlik(plikBazy);
                ModulyBazy.Zapomnij(plikBazy);
            }
        }

        #region polecenia

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void PolBezW(string szPolecenieSQL)
        {
            PolBezW(szPolecenieSQL, new object[0]);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void PolBezW(string szPolecenieSQL, params object[] parametry)
        {
            if (ZdefiniujModul(szPolecenieSQL) || ZalozBaze(szPolecenieSQL) || ZmienTabele(szPolecenieSQL))
                return;
            // IF warunek BEGIN..END [ELSE ..] wsadu T-SQL: warunek liczony tu, wykonana jedna z gałęzi, potem reszta wsadu
            if (DialektSqlServera.WykonajJesli(szPolecenieSQL, w => Convert.ToInt32(Skalar(w, parametry)) == 1, czesc => PolBezW(czesc, parametry)))
                return;
            Wykonaj(szPolecenieSQL, false, parametry, k => k.ExecuteNonQuery());
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override int PolDajInt(string szPolecenieSQL)
        {
            return PolDajInt(szPolecenieSQL, new object[0]);
        }

        /// <summary>Jak w SqlServSQL: wartość przez tekst; NULL lub brak wierszy kończy się wyjątkiem.</summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override int PolDajInt(string szPolecenieSQL, params object[] parametry)
        {
            return Int32.Parse(Skalar(szPolecenieSQL, parametry).ToString());
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DateTime PolDajDateTime(string szPolecenieSQL)
        {
            return PolDajDateTime(szPolecenieSQL, new object[0]);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DateTime PolDajDateTime(string szPolecenieSQL, params object[] parametry)
        {
            return DateTime.Parse(Skalar(szPolecenieSQL, parametry).ToString());
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override string PolDajStr(string szPolecenieSQL)
        {
            return PolDajStr(szPolecenieSQL, new object[0]);
        }

        /// <summary>Brak wierszy daje "", wartość nie tekstowa (także NULL) InvalidCastException.</summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override string PolDajStr(string szPolecenieSQL, params object[] parametry)
        {
            string strRetVal = "";
            strRetVal += (string)Skalar(szPolecenieSQL, parametry);
            return strRetVal;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataSet PolDajDS_DA(string szPolecenieSQL)
        {
            DataSet ds = new DataSet();
            lock (cmd)
                WypelnijOsobno(szPolecenieSQL, ds, "Table");
            return ds;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataSet PolDajDS_DA(string szPolecenieSQL, string szTabela)
        {
            DataSet ds = new DataSet();
            lock (cmd)
                WypelnijOsobno(szPolecenieSQL, ds, szTabela);
            return ds;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataSet PolDajDS_DA(string szPolecenieSQL, string szTabela, DataSet ds)
        {
            return PolDajDS_DA(szPolecenieSQL, szTabela, ds, new object[] { });
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataSet PolDajDS_DA(string szPolecenieSQL, params object[] parametry)
        {
            DataSet ds = new DataSet();
            Wykonaj(szPolecenieSQL, false, parametry, k => Wypelnij(k, ds, "Table"));
            return ds;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataSet PolDajDS_DA(string szPolecenieSQL, string szTabela, params object[] parametry)
        {
            DataSet ds = new DataSet();
            Wykonaj(szPolecenieSQL, false, parametry, k => Wypelnij(k, ds, szTabela));
            return ds;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataSet PolDajDS_DA(string szPolecenieSQL, string szTabela, DataSet ds, params object[] parametry)
        {
            return PolDajDS_DA(szPolecenieSQL, szTabela, ds, false, parametry);
        }

        /// <summary>Wypełnia DataSet wywołującego (wiersze łączone po kluczu głównym tabeli, jeśli go ma).</summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataSet PolDajDS_DA(string szPolecenieSQL, string szTabela, DataSet ds, bool optymalizujParametry, params object[] parametry)
        {
            Wykonaj(szPolecenieSQL, optymalizujParametry, parametry, k => Wypelnij(k, ds, szTabela));
            return ds;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataTable PolDajDT_DA(string szPolecenieSQL)
        {
            DataTable dt = new DataTable();
            lock (cmd)
            {
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                WypelnijOsobno(szPolecenieSQL, ds, dt.TableName);
                ds.Tables.Remove(dt.TableName);
            }
            return dt;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataTable PolDajDT_DA(string szPolecenieSQL, string szTabela)
        {
            DataTable dt = new DataTable(szTabela);
            lock (cmd)
            {
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                WypelnijOsobno(szPolecenieSQL, ds, dt.TableName);
                ds.Tables.Remove(dt.TableName);
            }
            return dt;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataTable PolDajDT_DA(string szPolecenieSQL, params object[] parametry)
        {
            DataTable dt = new DataTable();
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            Wykonaj(szPolecenieSQL, false, parametry, k => Wypelnij(k, ds, dt.TableName));
            ds.Tables.Remove(dt.TableName);
            return dt;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataTable PolDajDT_DA(string szPolecenieSQL, string szTabela, params object[] parametry)
        {
            return PolDajDT_DA(szPolecenieSQL, szTabela, false, parametry);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataTable PolDajDT_DA(string szPolecenieSQL, string szTabela, bool optymalizujParametry, params object[] parametry)
        {
            DataTable dt = new DataTable(szTabela);
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            Wykonaj(szPolecenieSQL, optymalizujParametry, parametry, k => Wypelnij(k, ds, dt.TableName));
            ds.Tables.Remove(dt.TableName);
            return dt;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override IDataReader PolDajDataReader(string szPolecenieSQL, params object[] parametry)
        {
            return PolDajDataReader(szPolecenieSQL, false, parametry);
        }

        /// <summary>Czytnik zamyka połączenie przy swoim zamknięciu, jeśli to wywołanie je otworzyło.</summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override IDataReader PolDajDataReader(string szPolecenieSQL, bool optymalizujParametry, params object[] parametry)
        {
            return Czytnik(szPolecenieSQL, optymalizujParametry, parametry);
        }

        /// <summary>
        /// Wiersze tabeli do tabeli bazy, kolumny według kolejności (jak SqlBulkCopy): kolumna IDENTITY
        /// dostaje nowe wartości, całość wchodzi albo nic. Jak SqlBulkCopy bez transakcji odmawia pracy
        /// na połączeniu z otwartą transakcją.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void PolBulkInsert(DataTable dt, string nazwaTabeliWBazie)
        {
            bool bOpen = true;
            ConnectionState csPrevCnxCmd = cnn.State;
            try
            {
                if (csPrevCnxCmd == ConnectionState.Open)
                    bOpen = false;
                else
                    OpenConnection(cnn);
                if (tra != null)
                    throw new InvalidOperationException("Unexpected existing transaction.");

                string tabela = "[" + nazwaTabeliWBazie.Replace("[", "").Replace("]", "") + "]";
                List<string> kolumny = new List<string>();
                int identity = -1, kluczy = 0;
                using (SqliteCommand k = cnn.CreateCommand())
                {
                    k.CommandText = "PRAGMA table_info(" + tabela + ")";
                    using (SqliteDataReader rd = k.ExecuteReader())
                        while (rd.Read())
                        {
                            kolumny.Add(rd["name"].ToString());
                            if (Convert.ToInt32(rd["pk"]) > 0)
                            {
                                kluczy++;
                                if (rd["type"].ToString().Equals("INTEGER", StringComparison.OrdinalIgnoreCase))
                                    identity = kolumny.Count - 1;
                            }
                        }
                }
                if (kolumny.Count == 0)
                    throw new InvalidOperationException("Nie ma tabeli " + nazwaTabeliWBazie);
                if (dt.Columns.Count > kolumny.Count)
                    throw new InvalidOperationException("The given ColumnMapping does not match up with any column in the source or destination.");
                if (kluczy != 1)
                    identity = -1;

                StringBuilder sql = new StringBuilder("insert into " + tabela + " (");
                for (int i = 0; i < dt.Columns.Count; i++)
                    sql.Append(i > 0 ? ", [" : "[").Append(kolumny[i]).Append("]");
                sql.Append(") values (");
                for (int i = 0; i < dt.Columns.Count; i++)
                    sql.Append(i > 0 ? ", @" : "@").Append(i);
                sql.Append(")");

                using (SqliteTransaction t = cnn.BeginTransaction())
                using (SqliteCommand k = cnn.CreateCommand())
                {
                    k.Transaction = t;
                    k.CommandText = sql.ToString();
                    foreach (DataRow w in dt.Rows)
                    {
                        if (w.RowState == DataRowState.Deleted)
                            continue;
                        k.Parameters.Clear();
                        for (int i = 0; i < dt.Columns.Count; i++)
                            k.Parameters.Add(new SqliteParameter("@" + i, i == identity ? DBNull.Value : WartosciSqlite.DoBazy(w[i])));
                        k.ExecuteNonQuery();
                    }
                    t.Commit();
                }
            }
            finally
            {
                if (bOpen)
                    ZamknijPolaczenie();
            }
        }

        #endregion

        #region procedury składowane

        /// <summary>Funkcje i procedury tej bazy (z jej pliku).</summary>
        private ModulyBazy Moduly
        {
            get { return moduly ?? (moduly = ModulyBazy.Dla(plikBazy)); }
        }

        /// <summary>CREATE FUNCTION / CREATE PROCEDURE: definicja zapamiętana i zapisana w pliku bazy (w transakcji, gdy trwa); false - inne polecenie.</summary>
        private bool ZdefiniujModul(string wsad)
        {
            string nazwa = Moduly == null ? null : Moduly.Zdefiniuj(wsad);
            if (nazwa == null)
                return false;
            lock (cmd)
            {
                bool bOpen = cnn.State != ConnectionState.Open;
                if (bOpen)
                    OpenConnection(cnn);
                try
                {
                    ModulyBazy.Zapisz(cmd, nazwa, wsad);
                    return true;
                }
                finally
                {
                    if (bOpen)
                        ZamknijPolaczenie();
                }
            }
        }

        /// <summary>
        /// SQLite nie ma procedur składowanych: wywołanie wykonuje ciało procedury ze skryptu schematu
        /// (CREATE PROCEDURE), a bez niego, gdy nie ma parametrów, czyta widok o nazwie procedury.
        /// </summary>
        private string Procedura(string szProceduraSkladowana, object[] parametry)
        {
            string nazwa = BezSchematu(szProceduraSkladowana);
            string sql = Moduly == null ? null : Moduly.Procedury.Cialo(nazwa);
            if (sql != null)
                return sql;
            if (parametry == null || parametry.Length == 0)
                using (SqliteConnection c = NowePolaczenie())
                using (SqliteCommand k = c.CreateCommand())
                {
                    k.CommandText = "select count(*) from sqlite_master where type = 'view' and name = @0 collate nocase";
                    k.Parameters.Add(new SqliteParameter("@0", nazwa));
                    if (Convert.ToInt32(k.ExecuteScalar()) > 0)
                        return "select * from [" + nazwa + "]";
                }
            throw new NotSupportedException("Procedura składowana " + szProceduraSkladowana + ": SQLite nie ma procedur składowanych, "
                + "a baza nie ma jej odpowiednika (CREATE PROCEDURE w skrypcie schematu albo widoku o tej nazwie dla wywołania bez parametrów)");
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void ProcBezW(string szProceduraSkladowana)
        {
            ProcBezW(szProceduraSkladowana, new object[0]);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void ProcBezW(string szProceduraSkladowana, params object[] parametry)
        {
            PolBezW(Procedura(szProceduraSkladowana, parametry), parametry);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override int ProcDajInt(string szProceduraSkladowana)
        {
            return ProcDajInt(szProceduraSkladowana, new object[0]);
        }

        /// <summary>Pierwsza kolumna pierwszego wiersza (nie wartość RETURN procedury).</summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override int ProcDajInt(string szProceduraSkladowana, params object[] parametry)
        {
            return int.Parse(Skalar(Procedura(szProceduraSkladowana, parametry), parametry).ToString());
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override string ProcDajStr(string szProceduraSkladowana)
        {
            return ProcDajStr(szProceduraSkladowana, new object[0]);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override string ProcDajStr(string szProceduraSkladowana, params object[] parametry)
        {
            string strRetVal = "";
            strRetVal += (string)Skalar(Procedura(szProceduraSkladowana, parametry), parametry);
            return strRetVal;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override double ProcDajDbl(string szProceduraSkladowana)
        {
            return ProcDajDbl(szProceduraSkladowana, new object[0]);
        }

        /// <summary>Wartość musi być typu float (Double); inny typ i NULL dają InvalidCastException.</summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override double ProcDajDbl(string szProceduraSkladowana, params object[] parametry)
        {
            return (double)Skalar(Procedura(szProceduraSkladowana, parametry), parametry);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DateTime ProcDajDateTime(string szProceduraSkladowana)
        {
            return ProcDajDateTime(szProceduraSkladowana, new object[0]);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DateTime ProcDajDateTime(string szProceduraSkladowana, params object[] parametry)
        {
            return (DateTime)Skalar(Procedura(szProceduraSkladowana, parametry), parametry);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataSet ProcDajDS(string szProceduraSkladowana)
        {
            DataSet ds = new DataSet();
            lock (cmd)
                WypelnijOsobno(Procedura(szProceduraSkladowana, null), ds, "Table");
            return ds;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataSet ProcDajDS(string szProceduraSkladowana, string szTabela)
        {
            DataSet ds = new DataSet();
            lock (cmd)
            {
                ds.Tables.Add(new DataTable(szTabela));
                WypelnijOsobno(Procedura(szProceduraSkladowana, null), ds, szTabela);
            }
            return ds;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataSet ProcDajDS(string szProceduraSkladowana, string szTabela, DataSet ds)
        {
            lock (cmd)
                WypelnijOsobno(Procedura(szProceduraSkladowana, null), ds, szTabela);
            return ds;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataSet ProcDajDS(string szProceduraSkladowana, params object[] parametry)
        {
            DataSet ds = new DataSet();
            Wykonaj(Procedura(szProceduraSkladowana, parametry), false, parametry, k => Wypelnij(k, ds, "Table"));
            return ds;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataSet ProcDajDS(string szProceduraSkladowana, string szTabela, params object[] parametry)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(new DataTable(szTabela));
            Wykonaj(Procedura(szProceduraSkladowana, parametry), false, parametry, k => Wypelnij(k, ds, szTabela));
            return ds;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataSet ProcDajDS(string szProceduraSkladowana, string szTabela, DataSet ds, params object[] parametry)
        {
            Wykonaj(Procedura(szProceduraSkladowana, parametry), false, parametry, k => Wypelnij(k, ds, szTabela));
            return ds;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataTable ProcDajDT(string szProceduraSkladowana)
        {
            DataTable dt = new DataTable();
            lock (cmd)
            {
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                WypelnijOsobno(Procedura(szProceduraSkladowana, null), ds, dt.TableName);
                ds.Tables.Remove(dt.TableName);
            }
            return dt;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataTable ProcDajDT(string szProceduraSkladowana, string szTabela)
        {
            DataTable dt = new DataTable(szTabela);
            lock (cmd)
            {
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                WypelnijOsobno(Procedura(szProceduraSkladowana, null), ds, dt.TableName);
                ds.Tables.Remove(dt.TableName);
            }
            return dt;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataTable ProcDajDT(string szProceduraSkladowana, params object[] parametry)
        {
            DataTable dt = new DataTable();
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            Wykonaj(Procedura(szProceduraSkladowana, parametry), false, parametry, k => Wypelnij(k, ds, dt.TableName));
            ds.Tables.Remove(dt.TableName);
            return dt;
        }

        /// <summary>Jak w SqlServSQL tabela zostaje w pomocniczym DataSecie (dt.DataSet nie jest null).</summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataTable ProcDajDT(string szProceduraSkladowana, string szTabela, params object[] parametry)
        {
            DataTable dt = new DataTable(szTabela);
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            Wykonaj(Procedura(szProceduraSkladowana, parametry), false, parametry, k => Wypelnij(k, ds, dt.TableName));
            return dt;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override IDataReader ProcDajDataReader(string szProceduraSkladowana, params object[] parametry)
        {
            return Czytnik(Procedura(szProceduraSkladowana, parametry), false, parametry);
        }

        #endregion

        #region połączenie i transakcje

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void OtworzPolaczenie()
        {
            OpenConnection(cnn);
        }

        /// <summary>Zamyka połączenie (otwarta na nim transakcja się wycofuje) i bierze nowe połączenie i polecenie.</summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void ZamknijPolaczenie()
        {
            CloseConnection(cnn);

            cnn = new SqliteConnection(szConnectionString);
            cmd = new SqliteCommand();
            cmd.Connection = cnn;
            cmd.CommandTimeout = nSekundNaWykonanie;
        }

        /// <summary>true, gdy to wywołanie otworzyło transakcję; false, gdy już trwała. Połączenie musi być otwarte.</summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override bool OtworzTransakcje()
        {
            lock (cmd)
            {
                if (cmd.Transaction == null)
                {
                    // Domyślny poziom SQL Servera (READ COMMITTED): BEGIN bez blokady zapisu, jak BEGIN TRAN,
                    // więc polecenie na osobnym połączeniu (PolDajDS_DA) przed pierwszym zapisem nie czeka.
                    tra = (SqliteTransaction)cnn.BeginTransaction(IsolationLevel.ReadCommitted);
                    cmd.Transaction = tra;
                    return true;
                }
            }
            return false;
        }

        /// <summary>SQLite zna dwa poziomy: Serializable (i wyższe) oraz ReadCommitted (pozostałe).</summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override bool OtworzTransakcje(IsolationLevel iso)
        {
            lock (cmd)
            {
                if (cmd.Transaction == null)
                {
                    bool serializable = iso == IsolationLevel.Serializable || iso == IsolationLevel.RepeatableRead || iso == IsolationLevel.Snapshot;
                    tra = (SqliteTransaction)cnn.BeginTransaction(serializable ? IsolationLevel.Serializable : IsolationLevel.ReadCommitted);
                    cmd.Transaction = tra;
                    return true;
                }
            }
            return false;
        }

        /// <summary>Bez otwartej transakcji: NullReferenceException, jak w SqlServSQL.</summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void ZamknijTransakcje(bool zatwierdz)
        {
            lock (cmd)
            {
                if (zatwierdz)
                    tra.Commit();
                else
                    tra.Rollback();
                tra = null;
                cmd.Transaction = null;

                cmd = new SqliteCommand();
                cmd.Connection = cnn;
                cmd.CommandTimeout = nSekundNaWykonanie;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void WstrzymajAutoryzacjeDostepu()
        {
            autoryzacja = false;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void WznowAutoryzacjeDostepu()
        {
            autoryzacja = true;
        }

        #endregion

        #region wykonanie

        private class Wypelniacz : DataAdapter
        {
            /// <summary>
            /// Jak SqlDataAdapter (OverwriteChanges): wiersz dodany, a niezatwierdzony, o kluczu wiersza wyniku jest
            /// nadpisany i niezmieniony. Fill Mono nie znajduje takiego wiersza po kluczu i pada na kluczu głównym,
            /// więc na czas wypełniania dodane wiersze są zatwierdzone, a te, których wynik nie nadpisał, znów dodane.
            /// </summary>
            public void Wypelnij(DataSet ds, string tabela, IDataReader rd)
            {
                DataTable t = ds.Tables[tabela];
                List<DataRow> dodane = new List<DataRow>();
                if (t != null && t.PrimaryKey.Length > 0)
                    foreach (DataRow r in t.Rows)
                        if (r.RowState == DataRowState.Added)
                            dodane.Add(r);
                HashSet<DataRow> nadpisane = new HashSet<DataRow>();
                DataRowChangeEventHandler zmiana = (s, e) => nadpisane.Add(e.Row);
                foreach (DataRow r in dodane)
                    r.AcceptChanges();
                if (t != null)
                    t.RowChanged += zmiana;
                try
                {
                    Fill(ds, tabela, rd, 0, 0);
                }
                finally
                {
                    if (t != null)
                        t.RowChanged -= zmiana;
                    foreach (DataRow r in dodane)
                        if (!nadpisane.Contains(r) && r.RowState == DataRowState.Unchanged)
                            r.SetAdded();
                }
            }
        }

        private static int Wypelnij(SqliteCommand k, DataSet ds, string tabela)
        {
            using (WynikSqlite wynik = new WynikSqlite(k))
                new Wypelniacz().Wypelnij(ds, tabela, wynik);
            return 0;
        }

        /// <summary>Jak adapter SqlServSQL zbudowany z connection stringa: własne połączenie, bez parametrów i transakcji.</summary>
        private void WypelnijOsobno(string szPolecenieSQL, DataSet ds, string tabela)
        {
            using (SqliteConnection c = NowePolaczenie())
            using (SqliteCommand k = c.CreateCommand())
            {
                DolaczWymienione(c, szPolecenieSQL);
                k.CommandText = DialektSqlServera.Przepisz(szPolecenieSQL, Moduly);
                k.CommandTimeout = 30;
                Wypelnij(k, ds, tabela);
            }
        }

        /// <summary>
        /// Wspólny przebieg wywołań na współdzielonym poleceniu: tekst, parametry, połączenie otwarte na
        /// czas wywołania i zamknięte potem, chyba że wywołujący miał je otwarte.
        /// </summary>
        private T Wykonaj<T>(string szPolecenieSQL, bool optymalizujParametry, object[] parametry, Func<SqliteCommand, T> dzialanie)
        {
            lock (cmd)
            {
                bool bOpen = true;
                ConnectionState csPrevCnxCmd = cnn.State;
                try
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = DialektSqlServera.Przepisz(szPolecenieSQL, Moduly);
                    cmd.CommandTimeout = nSekundNaPolaczenie;
                    MakeCommandParameters(cmd, optymalizujParametry, parametry);

                    if (csPrevCnxCmd == ConnectionState.Open)
                        bOpen = false;
                    else
                        OpenConnection(cnn);
                    DolaczWymienione(cnn, szPolecenieSQL);
                    return dzialanie(cmd);
                }
                finally
                {
                    if (bOpen)
                        ZamknijPolaczenie();
                }
            }
        }

        private object Skalar(string szPolecenieSQL, object[] parametry)
        {
            return Wykonaj(szPolecenieSQL, false, parametry, k =>
            {
                using (WynikSqlite wynik = new WynikSqlite(k))
                    return wynik.Skalar();
            });
        }

        private IDataReader Czytnik(string szPolecenieSQL, bool optymalizujParametry, object[] parametry)
        {
            lock (cmd)
            {
                bool bOpen = true;
                ConnectionState csPrevCnxCmd = cnn.State;
                try
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = DialektSqlServera.Przepisz(szPolecenieSQL, Moduly);
                    cmd.CommandTimeout = nSekundNaPolaczenie;
                    MakeCommandParameters(cmd, optymalizujParametry, parametry);

                    if (csPrevCnxCmd == ConnectionState.Open)
                        bOpen = false;
                    else
                        OpenConnection(cnn);
                    DolaczWymienione(cnn, szPolecenieSQL);
                    return new DostepBDDataReader(new WynikSqlite(cmd), this, bOpen);
                }
                catch
                {
                    if (bOpen)
                        ZamknijPolaczenie();
                    throw;
                }
            }
        }

        private SqliteConnection NowePolaczenie()
        {
            SqliteConnection c = new SqliteConnection(szConnectionString);
            OpenConnection(c);
            return c;
        }

        private void CloseConnection(SqliteConnection connection)
        {
            if (connection.State == ConnectionState.Open || connection.State == ConnectionState.Broken)
                connection.Close();
        }

        /// <summary>Otwiera połączenie, jeśli jest zamknięte; SQL Server pilnuje kluczy obcych, więc tu też są włączone.</summary>
        private void OpenConnection(SqliteConnection connection)
        {
            if (plikBazy == "")
                throw new InvalidOperationException("The ConnectionString property has not been initialized.");
            if (connection.State == ConnectionState.Broken)
                connection.Close();

            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
                using (SqliteCommand k = connection.CreateCommand())
                {
                    k.CommandText = "PRAGMA foreign_keys = ON";
                    k.ExecuteNonQuery();
                    foreach (SqliteDostepBd d in dolaczone)
                    {
                        k.CommandText = "ATTACH DATABASE '" + d.plikBazy.Replace("'", "''") + "' AS [" + d.DajNazweBazy() + "]";
                        k.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Trójki (wartość, DbType, rozmiar) jako parametry @0..@n, z zamianami SqlClient: napisy i bajty
        /// obcięte do rozmiaru (0 znaczy 1), Decimal obcięty do skali z Paczki, liczby całkowite sprawdzone
        /// co do zakresu typu. Wartość null (nie DBNull) nie jest podawana, więc polecenie, które jej używa,
        /// kończy się błędem jak w SQL Serverze. Przy optymalizujParametry SqlServSQL przepisuje daty do
        /// zmiennych lokalnych (DECLARE) dla planu zapytania; wynik jest ten sam, co przy wiązaniu wprost.
        /// </summary>
        private void MakeCommandParameters(SqliteCommand command, bool optymalizujParametry, params object[] parametry)
        {
            lock (cmd)
            {
                if (command.Parameters.Count != 0)
                    command.Parameters.Clear();

                for (int i = 0; i < parametry.Length / 3; i++)
                {
                    int size = (int)parametry[i * 3 + 2];
                    object v = parametry[i * 3];
                    object w;
                    switch ((DbType)parametry[i * 3 + 1])
                    {
                        case DbType.AnsiString:
                        case DbType.AnsiStringFixedLength:
                        case DbType.String:
                        case DbType.StringFixedLength:
                            w = v is DBNull || v == null ? v : Obetnij(Convert.ToString(v), size == 0 ? 1 : size);
                            break;
                        case DbType.Binary:
                        case DbType.VarNumeric:
                            w = v is byte[] && ((byte[])v).Length > (size == 0 ? 1 : size) ? Obetnij((byte[])v, size == 0 ? 1 : size) : v;
                            break;
                        case DbType.Boolean:
                            w = v is DBNull || v == null ? v : (Convert.ToBoolean(v) ? 1L : 0L);
                            break;
                        case DbType.Byte:
                            throw new NieprawidlowyTypDanychDlaSterownikaException("Typ DbType.Byte nie jest obslugiwany przez ten sterownik");
                        case DbType.Currency:
                            w = v is DBNull || v == null ? v : (object)Convert.ToDouble(Convert.ToDecimal(v));
                            break;
                        case DbType.Date:
                        case DbType.DateTime:
                        case DbType.Time:
                            w = v is DBNull || v == null ? v : WartosciSqlite.Zapisz(Convert.ToDateTime(v));
                            break;
                        case DbType.Decimal:
                            Paczka p = (Paczka)v;
                            v = p.value;
                            w = v is DBNull || v == null ? v : (object)(double)ObetnijDoSkali(Convert.ToDecimal(v), p.scale);
                            break;
                        case DbType.Double:
                            v = ((Paczka)v).value;
                            w = v is DBNull || v == null ? v : (object)Convert.ToDouble(v);
                            break;
                        case DbType.Single:
                            v = ((Paczka)v).value;
                            w = v is DBNull || v == null ? v : (object)(double)Convert.ToSingle(v);
                            break;
                        case DbType.Guid:
                            w = v is DBNull || v == null ? v : (v is Guid ? (Guid)v : Guid.Parse(v.ToString())).ToString("D").ToUpperInvariant();
                            break;
                        case DbType.Int16:
                            w = v is DBNull || v == null ? v : (object)(long)Convert.ToInt16(v);
                            break;
                        case DbType.Int32:
                            w = v is DBNull || v == null ? v : (object)(long)Convert.ToInt32(v);
                            break;
                        case DbType.Int64:
                            w = v is DBNull || v == null ? v : (object)Convert.ToInt64(v);
                            break;
                        case DbType.Object:
                            w = v == null ? null : WartosciSqlite.DoBazy(v);
                            break;
                        case DbType.SByte:
                            throw new NieprawidlowyTypDanychDlaSterownikaException("Typ SByte nie jest prawidłowy dla tego sterownika");
                        case DbType.UInt16:
                        case DbType.UInt32:
                        case DbType.UInt64:
                            throw new NieprawidlowyTypDanychDlaSterownikaException("Typ UIntxx jest nieprawidłowy dla tego sterownika");
                        default:
                            // SqlServSQL nie tworzy parametru dla innych typów, a kolekcja parametrów nie przyjmuje null
                            throw new ArgumentNullException("value", "Typ " + parametry[i * 3 + 1] + " nie ma parametru w tym sterowniku");
                    }

                    if (w != null)
                        command.Parameters.Add(new SqliteParameter("@" + i.ToString(), w));
                }
            }
        }

        private static string Obetnij(string s, int dl)
        {
            return s.Length > dl ? s.Substring(0, dl) : s;
        }

        private static byte[] Obetnij(byte[] b, int dl)
        {
            byte[] w = new byte[dl];
            Array.Copy(b, w, dl);
            return w;
        }

        private static decimal ObetnijDoSkali(decimal d, byte skala)
        {
            if (skala == 0)
                return d;
            decimal m = 1;
            for (int i = 0; i < skala; i++)
                m *= 10;
            return Math.Truncate(d * m) / m;
        }

        #endregion
    }
}
