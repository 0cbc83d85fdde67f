/*
 * Runs SQL text and stored procedures against SQL Server through one shared SqlConnection and one
 * reused SqlCommand. Each call returns nothing, a scalar converted to int, string, double or
 * DateTime, a filled DataSet or DataTable, or a live reader; PolBulkInsert bulk-copies a DataTable
 * instead. Parameterised calls pass their values as flat triples of value, DbType and size, which
 * MakeCommandParameters turns into SqlParameters named @0, @1 and so on, after clearing whatever
 * the previous call left on the shared command. A call that finds cnn closed opens it and closes
 * it again in finally, while a call that finds it open leaves it open. A caller therefore keeps
 * one connection and one transaction across several calls by calling OtworzPolaczenie,
 * OtworzTransakcje, the operations, ZamknijTransakcje and then ZamknijPolaczenie. Overloads that
 * hand SqlDataAdapter the raw text and the connection string run on the adapter's own connection
 * instead of cnn.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;

namespace Infra.Bazy
{
    /// <summary>
    /// Implementacja dostepu to SQL Servera w modelu sql-first. TO nie jest ORM, gdyz ORM jest nieefektywny w modelu wielktransakcjnym...
    /// </summary>
    public sealed class SqlServSQL : DostepBd
    {
        /// <summary>
        /// The single command object reused by every operation that runs on cnn. Each call
        /// overwrites its CommandType, CommandText, CommandTimeout and parameters, and most methods
        /// also lock on it. It is replaced by a new instance in ZamknijPolaczenie and
        /// ZamknijTransakcje, so code must not hold on to an old reference.
        /// </summary>
        internal SqlCommand         cmd;
        /// <summary>
        /// The connection shared by every call that runs through cmd. Its state at the start of a
        /// call decides whether that call closes it afterwards.
        /// </summary>
        internal SqlConnection      cnn;
        /// <summary>
        /// The open transaction, set by OtworzTransakcje and cleared by ZamknijTransakcje.
        /// PolBulkInsert hands it to SqlBulkCopy.
        /// </summary>
        internal SqlTransaction     tra;

        /// <summary>
        /// Synchronized locks on the instance, as it does on every method here that carries it, so
        /// calls on one object run one at a time. The constructor only builds the objects: the
        /// connection stays closed until an operation or OtworzPolaczenie opens it.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
		public SqlServSQL( string szConnectionString )
        {
            // The stored string is what ZamknijPolaczenie and the adapter-based overloads use
            // later to build their own new connections.
            this.szConnectionString = szConnectionString;
      
            cnn = new SqlConnection( szConnectionString );
            cmd = new SqlCommand();
            cmd.Connection = cnn;
            // The constructor and the rebuild paths give a new command nSekundNaWykonanie as its
            // timeout, but every operation below overwrites it with nSekundNaPolaczenie before
            // executing.
            cmd.CommandTimeout = nSekundNaWykonanie;
        }

        public override string DajConnectionString()
        {
            return szConnectionString;
        }

        public override bool CzyOtwarta()
        {
            // True only in the Open state; Broken, Connecting, Executing and Fetching all report
            // false.
            return ( cnn.State == ConnectionState.Open );
        }

        public override string DajNazweBazy()
        {
            // Before the connection opens this is the database named in the connection string;
            // afterwards it is the connection's current database.
            return cnn.Database;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void Dispose()
        {
            // ZamknijPolaczenie closes the current connection and then builds a new cnn and cmd,
            // so the two Dispose calls below act on that new, never-opened pair.
            ZamknijPolaczenie();
            
            cnn.Dispose();
            cmd.Dispose();
        }

        /// <summary>
        /// Metoda wykonujaca polecenie SQL Insert, Update, Delete
        /// </summary>
        /// <param name="szPolecenieInsUpDel">Polecenie Insert, Update, Delete</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void PolBezW( string szPolecenieSQL )
        {
            // Every cmd-based method repeats this sequence. It remembers the connection state,
            // configures the shared command, opens the connection only if it was not already open,
            // executes, and in finally closes the connection only if this call opened it. A
            // connection opened earlier by OtworzPolaczenie therefore survives the call, together
            // with any transaction set on cmd.
            lock(cmd)
            {
                bool        bOpen   = true;
                // The state is captured before anything else runs, because OpenConnection changes
                // cnn.State, and the decision to close must reflect how the caller left the
                // connection.
                ConnectionState     csPrevCnxCmd = cnn.State;
                        
                try
                {
                    cmd.CommandType      = CommandType.Text;
                    cmd.CommandText      = szPolecenieSQL;
                    cmd.CommandTimeout   = nSekundNaPolaczenie;
                    // With no parameters this only clears what the previous call left in
                    // cmd.Parameters, so stale @0, @1 values are not sent along with this
                    // statement.
                    MakeCommandParameters(cmd);

                    // Example: after OtworzPolaczenie the state is Open, so bOpen becomes false
                    // and finally leaves the connection and its transaction alone. From Closed,
                    // bOpen stays true and finally closes the connection again.
                    if (csPrevCnxCmd == ConnectionState.Open) 
                        bOpen = false;
                    else 
                        OpenConnection(cnn);
                    // The rows-affected count returned by ExecuteNonQuery is discarded.
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // Closing goes through ZamknijPolaczenie, which also swaps in a new cnn and
                    // cmd, so nothing set on cmd during this call survives it.
                    if (bOpen)
                            ZamknijPolaczenie();
                }
            }
        }

        /// <summary>
        /// Metoda wykonujaca polecenie SQL Insert, Update, Delete
        /// </summary>
        /// <param name="szPolecenieInsUpDel">Polecenie Insert, Update, Delete</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void PolBezW(string szPolecenieSQL, params object[] parametry)
        {
            lock (cmd)
            {
                // bOpen starts as "not already open" and is settled again by the state check
                // below; both give the same value.
                bool bOpen = cnn.State != ConnectionState.Open;
                ConnectionState csPrevCnxCmd = cnn.State;

                try
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = szPolecenieSQL;
                    cmd.CommandTimeout = nSekundNaPolaczenie;

                    // parametry is read as triples of value, DbType and size. A statement such as
                    // UPDATE T SET A=@0 WHERE B=@1 therefore needs six items.
                    MakeCommandParameters(cmd, parametry);

                    if (csPrevCnxCmd == ConnectionState.Open)
                        bOpen = false;
                    else
                        OpenConnection(cnn);
                    // A failure propagates unchanged to the caller, and finally still closes a
                    // connection that was opened here.
                    cmd.ExecuteNonQuery();

                }
                finally
                {
                    if (bOpen)
                        ZamknijPolaczenie();
                }
            }
        }

        /// <summary>
        /// metoda wykonuj¹ca polecenie SQL i zwracj¹ca pojedyncz¹ wartoœæ Int32
        /// </summary>
        /// <param name="szPolecenieSql">polecenie SQL, powinno zwracac jedna wartosc bo wszystkie inne zostana zignorowane</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override int PolDajInt( string szPolecenieSQL )
        {
            int nRezultat   = -1;

            lock(cmd)
            {
                bool        bOpen   = true;
                ConnectionState     csPrevCnxCmd = cnn.State;

                try
                {
                    cmd.CommandType      = CommandType.Text;
                    cmd.CommandText      = szPolecenieSQL;
                    cmd.CommandTimeout   = nSekundNaPolaczenie;
                    MakeCommandParameters(cmd);

                    if (csPrevCnxCmd == ConnectionState.Open) 
                        bOpen = false;
                    else 
                        OpenConnection(cnn);

                    // The scalar goes through ToString and Int32.Parse, so a boxed int 42 or a
                    // string "42" both yield 42. A query returning no rows gives null and a
                    // NullReferenceException. DBNull gives an empty string and a FormatException.
                    // A decimal such as 42.5 fails to parse.
                    nRezultat = Int32.Parse( cmd.ExecuteScalar().ToString() );
                }
                finally
                {
                    if (bOpen)
                            ZamknijPolaczenie();
                }
            }

            return nRezultat;
        }

        /// <summary>
        /// metoda wykonuj¹ca polecenie SQL i zwracj¹ca pojedyncz¹ wartoœæ Int32
        /// </summary>
        /// <param name="szPolecenieSql">polecenie SQL, powinno zwracac jedna wartosc bo wszystkie inne zostana zignorowane</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override int PolDajInt( string szPolecenieSQL, params object[] parametry )
        {
            int nRetVal = -1;

            lock(cmd)
            {
                bool bOpen = cnn.State != ConnectionState.Open;
                ConnectionState csPrevCnxCmd = cnn.State;

                try
                {
                    cmd.CommandType      = CommandType.Text;
                    cmd.CommandText      = szPolecenieSQL;
                    cmd.CommandTimeout   = nSekundNaPolaczenie;
                    // Building parameters does not touch the connection, so attaching them before
                    // or after OpenConnection makes no difference.
                    MakeCommandParameters( cmd, parametry );

                    if (csPrevCnxCmd == ConnectionState.Open) 
                        bOpen = false;
                    else 
                        OpenConnection( cnn );

                    // Same conversion as the overload without parameters: only a scalar whose text
                    // is a plain integer under the current culture parses.
                    nRetVal = Int32.Parse( cmd.ExecuteScalar().ToString() );
                }
                finally
                {
                    if (bOpen)
                        ZamknijPolaczenie();
                }
            }

            return nRetVal;
        }

        /// <summary>
        /// metoda wykonuj¹ca polecenie SQL i zwracj¹ca pojedyncz¹ wartoœæ DateTime
        /// </summary>
        /// <param name="szPolecenieSql">polecenie SQL, powinno zwracac jedna wartosc bo wszystkie inne zostana zignorowane</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DateTime PolDajDateTime( string szPolecenieSQL )
        {
            DateTime dtRezultat = new DateTime(1753, 1, 1);

            lock(cmd)
            {
                bool        bOpen   = true;
                ConnectionState     csPrevCnxCmd = cnn.State;

                try
                {
                    cmd.CommandType      = CommandType.Text;
                    cmd.CommandText      = szPolecenieSQL;
                    cmd.CommandTimeout   = nSekundNaPolaczenie;
                    MakeCommandParameters(cmd);

                    if (csPrevCnxCmd == ConnectionState.Open) 
                        bOpen = false;
                    else 
                        OpenConnection(cnn);

                    // The scalar is turned into text and parsed back with DateTime.Parse, so the
                    // round trip relies on the current culture's date format on both sides. A null
                    // scalar throws NullReferenceException, and DBNull yields an empty string and
                    // a FormatException.
                    dtRezultat = DateTime.Parse( cmd.ExecuteScalar().ToString() );
                }
                finally
                {
                    if (bOpen)
                            ZamknijPolaczenie();
                }
            }

            return dtRezultat;
        }

        /// <summary>
        /// metoda wykonuj¹ca polecenie SQL i zwracj¹ca pojedyncz¹ wartoœæ DateTime
        /// </summary>
        /// <param name="szPolecenieSql">polecenie SQL, powinno zwracac jedna wartosc bo wszystkie inne zostana zignorowane</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DateTime PolDajDateTime( string szPolecenieSQL, params object[] parametry )
        {
            DateTime dtRetVal = new DateTime(1753, 1, 1);

            lock(cmd)
            {
                // As in the other parameterised overloads, bOpen is seeded from the state here and
                // then set again by the explicit check.
                bool        bOpen   = cnn.State != ConnectionState.Open;
                ConnectionState     csPrevCnxCmd = cnn.State;

                try
                {
                    cmd.CommandType      = CommandType.Text;
                    cmd.CommandText      = szPolecenieSQL;
                    cmd.CommandTimeout   = nSekundNaPolaczenie;
                    MakeCommandParameters( cmd, parametry );

                    if (csPrevCnxCmd == ConnectionState.Open) 
                        bOpen = false;
                    else 
                        OpenConnection( cnn );

                    // Same text round trip as above. A date column arrives as a boxed DateTime,
                    // whose ToString output DateTime.Parse reads back under the same culture.
                    dtRetVal = DateTime.Parse( cmd.ExecuteScalar().ToString() );
                }
                finally
                {
                    if (bOpen)
                        ZamknijPolaczenie();
                }
            }

            return dtRetVal;
        }

        /// <summary>
        /// metoda wykonuj¹ca polecenie SQL i zwracj¹ca pojedyncz¹ wartoœæ string
        /// </summary>
        /// <param name="szPolecenieSql">polecenie SQL, powinno zwracac jedna wartosc bo wszystkie inne zostana zignorowane</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override string PolDajStr(string szPolecenieSQL)
        {
            string    strRetVal  = "";

            lock(cmd)
            {
                bool        bOpen   = true;
                ConnectionState     csPrevCnxCmd = cnn.State;

                try
                {
                    cmd.CommandType      = CommandType.Text;
                    cmd.CommandText      = szPolecenieSQL;
                    cmd.CommandTimeout   = nSekundNaPolaczenie;
                    MakeCommandParameters(cmd);

                    if (csPrevCnxCmd == ConnectionState.Open)
                        bOpen = false;
                    else
                        OpenConnection(cnn);

                    // The explicit string cast accepts a string or a null reference, and appending
                    // to the empty start value turns null (no rows) into "". DBNull or any
                    // non-string value throws InvalidCastException, so the query must return a
                    // character column.
                    strRetVal += (string) cmd.ExecuteScalar();
                }
                finally
                {
                    if (bOpen)
                        ZamknijPolaczenie();
                }
            }

            return strRetVal;
        }

        /// <summary>
        /// metoda wykonuj¹ca polecenie SQL i zwracj¹ca pojedyncz¹ wartoœæ string
        /// </summary>
        /// <param name="szPolecenieSql">polecenie SQL, powinno zwracac jedna wartosc bo wszystkie inne zostana zignorowane</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override string PolDajStr(string szPolecenieSQL, params object[] parametry)
        {
            string    strRetVal = "";

            lock(cmd)
            {
                bool        bOpen   = cnn.State != ConnectionState.Open;
                ConnectionState     csPrevCnxCmd = cnn.State;

                try
                {
                    cmd.CommandType      = CommandType.Text;
                    cmd.CommandText      = szPolecenieSQL;
                    cmd.CommandTimeout   = nSekundNaPolaczenie;
                    MakeCommandParameters( cmd, parametry );

                    if (csPrevCnxCmd == ConnectionState.Open) 
                        bOpen = false;
                    else 
                        OpenConnection(cnn);

                    // Same cast as the parameterless overload: no rows gives "", while DBNull or a
                    // non-string first column throws InvalidCastException.
                    strRetVal += (string) cmd.ExecuteScalar();
                }
                finally
                {
                    if (bOpen)
                            ZamknijPolaczenie();
                }
            }

            return strRetVal;
        }

        /// <summary>
        /// DataSet uzyskiwany za pomoca DataAdapterra - to ten szybszy i z mozliwoscia updatowania
        /// </summary>
        /// <param name="szPolecenieSql">polecenie SQL</param>
        /// <returns>Tabela z wynikowymi rekordami</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataSet PolDajDS_DA( string szPolecenieSQL )
        {
            DataSet  ds = null;

            lock(cmd)
            {
                cmd.CommandTimeout = nSekundNaPolaczenie;
                ds = new DataSet();
                // This adapter builds its own connection from szConnectionString and opens and
                // closes it during Fill. It never uses cnn, cmd or tra, so it neither joins the
                // current transaction nor sends parameters. Fill adds one table per result set,
                // named Table, Table1 and so on.
                new SqlDataAdapter( szPolecenieSQL, szConnectionString ).Fill( ds );
            }

            return ds;
        }

        /// <summary>
        /// DataSet uzyskiwany za pomoca DataAdapterra - to ten szybszy i z mozliwoscia updatowania
        /// </summary>
        /// <param name="szPolecenieSql">polecenie SQL</param>
        /// <returns>Tabela z wynikowymi rekordami</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataSet PolDajDS_DA(string szPolecenieSQL, string szTabela)
        {
            DataSet ds = null;

            lock (cmd)
            {
                cmd.CommandTimeout = nSekundNaPolaczenie;

                ds = new DataSet();
                SqlDataAdapter da = new SqlDataAdapter(szPolecenieSQL, szConnectionString);
                // Results go into a table named szTabela. If the query returns several result
                // sets, Fill names the further tables szTabela1, szTabela2 and so on. This still
                // runs on a separate connection, as in the overload above.
                da.Fill(ds, szTabela);
            }

            return ds;
        }

        /// <summary>
        /// DataSet uzyskiwany za pomoca DataAdapterra - to ten szybszy i z mozliwoscia updatowania
        /// </summary>
        /// <param name="szPolecenieSql">polecenie SQL</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataSet PolDajDS_DA(string szPolecenieSQL, string szTabela, DataSet ds)
        {
            // The empty array selects the DataSet overload with parameters, which then runs with
            // optymalizujParametry false. Unlike the other parameterless DataSet overloads, this
            // path goes through cmd and cnn, so it runs inside a transaction opened on cnn.
            return PolDajDS_DA(szPolecenieSQL, szTabela, ds,new object[]{});
        }

        /// <summary>
        /// DataSet uzyskiwany za pomoca DataAdapterra - to ten szybszy i z mozliwoscia updatowania
        /// </summary>
        /// <param name="szPolecenieSql">polecenie SQL</param>
        /// <returns>Tabela z wynikowymi rekordami</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataSet PolDajDS_DA( string szPolecenieSQL, params object[] parametry )
        {
            DataSet  ds = null;

            lock(cmd)
            {
                ConnectionState csPrevCnxCmd = cnn.State;
                bool bOpen = cnn.State != ConnectionState.Open;

                try
                {
                    ds = new DataSet();

                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = szPolecenieSQL;
                    cmd.CommandTimeout  = nSekundNaPolaczenie;

                    MakeCommandParameters( cmd, parametry );

                    if (csPrevCnxCmd == ConnectionState.Open) 
                        bOpen = false;
                    else 
                        OpenConnection( cnn );

                    // The adapter reuses cmd, so it runs on cnn with the command's parameters and
                    // any transaction set on cmd. Fill leaves the connection open afterwards
                    // because it found it open.
                    new SqlDataAdapter( cmd ).Fill( ds );

                }
                finally
                {
                    if (bOpen)
                            ZamknijPolaczenie();
                }
            }

            return ds;
        }

        /// <summary>
        /// DataSet uzyskiwany za pomoca DataAdapterra - to ten szybszy i z mozliwoscia updatowania
        /// </summary>
        /// <param name="szPolecenieSql">polecenie SQL</param>
        /// <returns>Tabela z wynikowymi rekordami</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataSet PolDajDS_DA(string szPolecenieSQL, string szTabela, params object[] parametry)
        {
            DataSet ds = null;

            lock (cmd)
            {
                ConnectionState csPrevCnxCmd = cnn.State;
                // bOpen starts true here and is cleared only when the connection was already open.
                bool bOpen = true;

                try
                {
                    ds = new DataSet();

                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = szPolecenieSQL;
                    cmd.CommandTimeout = nSekundNaPolaczenie;

                    if (csPrevCnxCmd == ConnectionState.Open)
                        bOpen = false;
                    else
                        OpenConnection(cnn);

                    // Here parameters are attached after the connection is opened. As elsewhere,
                    // the order does not matter, because parameter building never uses the
                    // connection.
                    MakeCommandParameters(cmd, parametry);

                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    // Fill creates table szTabela in the new DataSet and loads the first result
                    // set into it.
                    da.Fill(ds, szTabela);

                }
                finally
                {
                    if (bOpen)
                        ZamknijPolaczenie();
                }
            }

            return ds;
        }

        /// <summary>
        /// DataSet uzyskiwany za pomoca DataAdapterra - to ten szybszy i z mozliwoscia updatowania
        /// </summary>
        /// <param name="szPolecenieSql">polecenie SQL</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataSet PolDajDS_DA(string szPolecenieSQL, string szTabela, DataSet ds, params object[] parametry)
        {
            // Delegates with optymalizujParametry false, so date parameters are bound directly as
            // @0, @1 rather than through declared variables.
            return PolDajDS_DA(szPolecenieSQL, szTabela, ds, false, parametry);
        }       
        
        /// <summary>
        /// DataSet uzyskiwany za pomoca DataAdapterra - to ten szybszy i z mozliwoscia updatowania
        /// </summary>
        /// <param name="szPolecenieSql">polecenie SQL</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataSet PolDajDS_DA(string szPolecenieSQL, string szTabela, DataSet ds, bool optymalizujParametry, params object[] parametry)
        {
            lock (cmd)
            {
                ConnectionState csPrevCnxCmd = cnn.State;
                bool bOpen = true;

                try
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = szPolecenieSQL;
                    cmd.CommandTimeout = nSekundNaPolaczenie;

                    if (csPrevCnxCmd == ConnectionState.Open)
                        bOpen = false;
                    else
                        OpenConnection(cnn);

                    // CommandText must already be set at this point, because with
                    // optymalizujParametry true MakeCommandParameters puts DECLARE lines in front
                    // of it. Each call assigns CommandText afresh just before, so the prefix never
                    // builds up across calls.
                    MakeCommandParameters( cmd, optymalizujParametry, parametry );

                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    // Rows are added to the caller's DataSet, and that same object is returned. If
                    // a table named szTabela already exists there, Fill loads into it rather than
                    // creating a new one, merging rows on the primary key when the table has one.
                    da.Fill(ds, szTabela);
  
                }
                finally
                {
                    if (bOpen)
                        ZamknijPolaczenie();
                }
            }

            return ds;
        }

        /// <summary>
        /// DataTable uzyskiwany za pomoca DataAdapterra - to ten szybszy i z mozliwoœci¹ updatowania
        /// </summary>
        /// <param name="szPolecenieSql">polecenie SQL</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataTable PolDajDT_DA( string szPolecenieSQL )
        {
            DataTable  dt = new DataTable();

            lock(cmd)
            {
                DataSet ds = new DataSet();

                // The table is placed in a scratch DataSet so Fill can target it by name. It is
                // removed at the end, so the returned table belongs to no DataSet and can be added
                // to another.
                ds.Tables.Add( dt );
                cmd.CommandTimeout = nSekundNaPolaczenie;
                // Like the DataSet variant, this adapter has its own connection from
                // szConnectionString and ignores cnn, tra and parameters.
                SqlDataAdapter da = new SqlDataAdapter( szPolecenieSQL, szConnectionString );
                // Fill looks up dt by its TableName in ds and loads the first result set into it.
                // Any further result sets land in extra tables of the scratch DataSet and are not
                // returned.
                da.Fill( ds, dt.TableName );
                ds.Tables.Remove( dt.TableName );
            }

            return dt;
        }

        /// <summary>
        /// DataTable uzyskiwany za pomoca DataAdapterra - to ten szybszy i z mozliwoœci¹ updatowania
        /// </summary>
        /// <param name="szPolecenieSql">polecenie SQL</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataTable PolDajDT_DA(string szPolecenieSQL, string szTabela)
        {
            // Naming the table szTabela sets the name the caller sees on the returned table.
            DataTable dt = new DataTable( szTabela );

            lock (cmd)
            {
                DataSet ds = new DataSet();

                ds.Tables.Add(dt);
                cmd.CommandTimeout = nSekundNaPolaczenie;
                SqlDataAdapter da = new SqlDataAdapter(szPolecenieSQL, szConnectionString);
                // Loads into dt through its name in the scratch DataSet, on the adapter's own
                // connection.
                da.Fill(ds, dt.TableName);
                ds.Tables.Remove(dt.TableName);
            }

            return dt;
        }

        /// <summary>
        /// DataTable uzyskiwany za pomoca DataAdapterra - to ten szybszy i z mozliwoœci¹ updatowania
        /// </summary>
        /// <param name="szPolecenieSql">polecenie SQL</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataTable PolDajDT_DA( string szPolecenieSQL, params object[] parametry )
        {
            DataTable dt = null;

            lock(cmd)
            {
                ConnectionState csPrevCnxCmd    = cnn.State;
                DataSet         ds              = new DataSet();
                bool            bOpen           = true;

                try
                {
                    dt = new DataTable();
                    ds.Tables.Add( dt );

                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = szPolecenieSQL;
                    cmd.CommandTimeout  = nSekundNaPolaczenie;

                    if( csPrevCnxCmd == ConnectionState.Open ) 
                        bOpen = false;
                    else 
                        OpenConnection( cnn );

                    // Parameters are attached after the connection is opened; the shared command
                    // then carries them into the adapter below.
                    MakeCommandParameters( cmd, parametry );

                    SqlDataAdapter da = new SqlDataAdapter( cmd );
                    da.Fill( ds, dt.TableName );
                    // Removing the table is what lets the caller add it to its own DataSet, since
                    // a DataTable can belong to only one DataSet at a time.
                    ds.Tables.Remove( dt.TableName );
                }
                finally
                {
                    if( bOpen )
                        ZamknijPolaczenie();
                }
            }

            return dt;
        }

        /// <summary>
        /// DataTable uzyskiwany za pomoca DataAdapterra - to ten szybszy i z mozliwoœci¹ updatowania
        /// </summary>
        /// <param name="szPolecenieSql">polecenie SQL</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataTable PolDajDT_DA(string szPolecenieSQL, string szTabela, params object[] parametry)
        {
            // Delegates with optymalizujParametry false.
            return PolDajDT_DA(szPolecenieSQL, szTabela, false, parametry);
        }
        
        /// <summary>
        /// DataTable uzyskiwany za pomoca DataAdapterra - to ten szybszy i z mozliwoœci¹ updatowania
        /// </summary>
        /// <param name="szPolecenieSql">polecenie SQL</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataTable PolDajDT_DA(string szPolecenieSQL, string szTabela, bool optymalizujParametry, params object[] parametry)
        {
            DataTable dt = null;

            lock (cmd)
            {
                ConnectionState csPrevCnxCmd = cnn.State;
                DataSet ds = new DataSet();
                bool bOpen = true;

                try
                {
                    dt = new DataTable( szTabela );
                    ds.Tables.Add(dt);

                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = szPolecenieSQL;
                    cmd.CommandTimeout = nSekundNaPolaczenie;

                    if (csPrevCnxCmd == ConnectionState.Open)
                        bOpen = false;
                    else
                        OpenConnection(cnn);

                    // With optymalizujParametry true, any Date or DateTime triple is sent as @OPTi
                    // and copied into a declared @i variable by the prefix added to CommandText.
                    // The statement body can therefore still refer to @i.
                    MakeCommandParameters(cmd, optymalizujParametry, parametry);

                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    // Rows arrive in the named table of the scratch DataSet, which is then
                    // detached and returned.
                    da.Fill(ds, dt.TableName);
                    ds.Tables.Remove(dt.TableName);
                }
                finally
                {
                    if (bOpen)
                        ZamknijPolaczenie();
                }
            }

            return dt;
        }

        /// <summary>
        /// Kursor uzyskiwany za pomoca SqlCommand -> ExecuteReader - to ten najszybszy do czytania
        /// </summary>
        /// <param name="szPolecenieSql">polecenie SQL</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override IDataReader PolDajDataReader( string szPolecenieSQL, params object[] parametry )
        {
            // Delegates with optymalizujParametry false.
            return PolDajDataReader(szPolecenieSQL, false, parametry);
        }
        
        /// <summary>
        /// Kursor uzyskiwany za pomoca SqlCommand -> ExecuteReader - to ten najszybszy do czytania
        /// </summary>
        /// <param name="szPolecenieSql">polecenie SQL</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override IDataReader PolDajDataReader(string szPolecenieSQL, bool optymalizujParametry, params object[] parametry)
        {
            lock (cmd)
            {
                bool        bOpen   = cnn.State != ConnectionState.Open;
                ConnectionState     csPrevCnxCmd = cnn.State;

                try
                {
                    cmd.CommandType      = CommandType.Text;
                    cmd.CommandText      = szPolecenieSQL;
                    cmd.CommandTimeout   = nSekundNaPolaczenie;

                    // CommandText is assigned just before this call, so an optimising DECLARE
                    // prefix lands on this statement only.
                    MakeCommandParameters(cmd, optymalizujParametry, parametry);

                    if (csPrevCnxCmd == ConnectionState.Open) 
                        bOpen = false;
                    else 
                        OpenConnection(cnn);

                    // On success the connection is left open, because the SqlDataReader still
                    // reads from it. bOpen is passed to DostepBDDataReader together with this
                    // object; it is true only when this call opened cnn. Unless the connection
                    // string enables multiple active result sets, SqlClient allows one open reader
                    // per connection, so another command on cnn fails until this reader is closed.
                    return new DostepBDDataReader( cmd.ExecuteReader(), this, bOpen );
                }
                catch
                {
                    // Only the failure path closes the connection here, and only if this call
                    // opened it. throw; rethrows with the original stack trace.
                    if (bOpen)
                        ZamknijPolaczenie();
                    throw;
                }
            }            
        }

        /// <summary>
        /// Wykorzystuje SqlBulkCopy do szybkiego przenoszenia danych od DataTable do serwera.
        /// Do polaczenia powinien byc ustawiony user domenowy z prawami "Bulk Insert" 
        /// </summary>
        /// <param name="dt">Table objects</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void PolBulkInsert( DataTable dt, string nazwaTabeliWBazie )
        {
            bool bOpen = true;
            ConnectionState csPrevCnxCmd = cnn.State;

            try
            {
                // The bulk copy needs an open connection, so it is opened here if needed and
                // closed in finally only when it was opened here. No lock on cmd is taken; the
                // Synchronized attribute alone serialises this method with the others.
                if (csPrevCnxCmd == ConnectionState.Open)
                    bOpen = false;
                else
                    OpenConnection(cnn);

                // The bulk copy is given the transaction held in tra, which is null when no
                // transaction is open.
                using( SqlBulkCopy bulkCopy = new SqlBulkCopy(cnn, SqlBulkCopyOptions.Default, tra) )
                {
                    bulkCopy.DestinationTableName = nazwaTabeliWBazie;
                    // Without ColumnMappings, SqlBulkCopy maps source columns to destination
                    // columns by ordinal position, so dt's column order must match the destination
                    // table nazwaTabeliWBazie.
                    bulkCopy.WriteToServer( dt );
                }
                
            }
            finally
            {
                if (bOpen)
                        ZamknijPolaczenie();
            }
        }

        /*******************************************************************/
        /* metody do wykonywania procedur składowanych */
        /*******************************************************************/
        
        /// <summary>
        /// Metoda wykonujaca procedure skladowana
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void ProcBezW( string szProceduraSkladowana )
        {
            lock(cmd)
            {
                bool        bOpen   = true;
                ConnectionState     csPrevCnxCmd = cnn.State;

                try
                {
                    // With StoredProcedure, CommandText is the procedure name and parameters are
                    // sent by name. The procedure's parameters must therefore be called @0, @1 and
                    // so on to match the generated SqlParameters.
                    cmd.CommandType      = CommandType.StoredProcedure;
                    cmd.CommandText      = szProceduraSkladowana;
                    cmd.CommandTimeout   = nSekundNaPolaczenie;
                    // Clearing the parameters ensures a procedure that takes none receives none of
                    // the previous call's values.
                    MakeCommandParameters( cmd );

                    if (csPrevCnxCmd == ConnectionState.Open) 
                            bOpen = false;
                    else 
                            OpenConnection( cnn );
                    // Only the execution outcome matters here; any result set or rows-affected
                    // count is discarded.
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    if (bOpen) 
                            ZamknijPolaczenie();
                }
            }
        }

        /// <summary>
        /// Metoda wykonujaca procedure skladowana
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void ProcBezW( string szProceduraSkladowana, params object[] parametry )
        {
            lock( cmd )
            {
                bool        bOpen   = cnn.State != ConnectionState.Open;
                ConnectionState     csPrevCnxCmd = cnn.State;

                try
                {
                    cmd.CommandType      = CommandType.StoredProcedure;
                    cmd.CommandText      = szProceduraSkladowana;
                    cmd.CommandTimeout   = nSekundNaPolaczenie;
                    // The Proc overloads call the two-argument MakeCommandParameters, so
                    // optymalizujParametry is always false there and no DECLARE prefix is put in
                    // front of the procedure name.
                    MakeCommandParameters( cmd, parametry );

                    if (csPrevCnxCmd == ConnectionState.Open) 
                            bOpen = false;
                    else 
                            OpenConnection( cnn );

                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    if (bOpen) 
                            ZamknijPolaczenie();
                }
            }
        }

        /// <summary>
        /// m_metoda wykonujaca procedure skladowana i zwracajaca int32
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override int ProcDajInt( string szProceduraSkladowana )
        {
            int nRetVal = -1;

            lock( cmd )
            {
                bool        bOpen = true;
                ConnectionState csPrevCnxCmd = cnn.State;

                try
                {
                    cmd.CommandType      = CommandType.StoredProcedure;
                    cmd.CommandText      = szProceduraSkladowana;
                    cmd.CommandTimeout   = nSekundNaPolaczenie;
                    MakeCommandParameters( cmd );

                    if (csPrevCnxCmd == ConnectionState.Open) 
                        bOpen = false;
                    else 
                        OpenConnection( cnn );

                    // ExecuteScalar takes the first column of the first row of the procedure's
                    // first result set, not its RETURN value. That value goes through the same
                    // text-and-parse conversion as in PolDajInt, and a procedure that returns no
                    // rows gives null and a NullReferenceException.
                    nRetVal = int.Parse( cmd.ExecuteScalar().ToString() );
                }
                finally
                {
                    if (bOpen)
                            ZamknijPolaczenie();
                }
            }

            return nRetVal;
        }

        /// <summary>
        /// metoda wykonujaca procedure skladowana i zwracajaca int32
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override int ProcDajInt( string szProceduraSkladowana, params object[] parametry )
        {
            int nRetVal = -1;

            lock (cmd)
            {
                bool bOpen = cnn.State != ConnectionState.Open;
                ConnectionState csPrevCnxCmd = cnn.State;

                try
                {
                    cmd.CommandType      = CommandType.StoredProcedure;
                    cmd.CommandText      = szProceduraSkladowana;
                    cmd.CommandTimeout   = nSekundNaPolaczenie;
                    MakeCommandParameters( cmd, parametry );

                    if (csPrevCnxCmd == ConnectionState.Open) 
                        bOpen = false;
                    else 
                        OpenConnection( cnn );

                    // Same conversion as the parameterless overload: the first column must print
                    // as a plain integer.
                    nRetVal = int.Parse( cmd.ExecuteScalar().ToString() );
                }
                finally
                {
                    if (bOpen) 
                        ZamknijPolaczenie();
                }
            }

            return nRetVal;
        }

        /// <summary>
        /// m_metoda wykonujaca procedure skladowana i zwracajaca string
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override string ProcDajStr( string szProceduraSkladowana )
        {
            string    strRetVal = "";

            lock( cmd )
            {
                bool        bOpen   = true;
                ConnectionState     csPrevCnxCmd = cnn.State;

                try
                {
                    cmd.CommandType      = CommandType.StoredProcedure;
                    cmd.CommandText      = szProceduraSkladowana;
                    cmd.CommandTimeout   = nSekundNaPolaczenie;
                    MakeCommandParameters( cmd );

                    if (csPrevCnxCmd == ConnectionState.Open) 
                        bOpen = false;
                    else 
                        OpenConnection( cnn );

                    // Same string cast as in PolDajStr: null becomes "", while DBNull or a
                    // non-string value throws InvalidCastException.
                    strRetVal += (string) cmd.ExecuteScalar();
                }
                finally
                {
                    if (bOpen) 
                            ZamknijPolaczenie();
                }
            }

            return strRetVal;
        }

        /// <summary>
        /// m_metoda wykonujaca procedure skladowana i zwracajaca string
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override string ProcDajStr( string szProceduraSkladowana, params object[] parametry )
        {
            string  strRetVal = "";

            lock (cmd)
            {
                bool bOpen = cnn.State != ConnectionState.Open;
                ConnectionState csPrevCnxCmd = cnn.State;

                try
                {
                    cmd.CommandType      = CommandType.StoredProcedure;
                    cmd.CommandText      = szProceduraSkladowana;
                    cmd.CommandTimeout   = nSekundNaPolaczenie;
                    MakeCommandParameters( cmd, parametry );

                    if (csPrevCnxCmd == ConnectionState.Open) 
                        bOpen = false;
                    else 
                        OpenConnection( cnn );

                    // Same cast and empty-string handling as the parameterless overload.
                    strRetVal += (string) cmd.ExecuteScalar();
                }
                finally
                {
                    if (bOpen) 
                        ZamknijPolaczenie();
                }
            }

            return strRetVal;
        }

        /// <summary>
        /// m_metoda wykonujaca procedure skladowana i zwracajaca double
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override double ProcDajDbl( string szProceduraSkladowana )
        {
            double nRetVal = -1.0;

            lock( cmd )
            {
                bool        bOpen = true;
                ConnectionState     csPrevCnxCmd = cnn.State;

                try
                {
                    cmd.CommandType      = CommandType.StoredProcedure;
                    cmd.CommandText      = szProceduraSkladowana;
                    cmd.CommandTimeout   = nSekundNaPolaczenie;
                    MakeCommandParameters( cmd );

                    if (csPrevCnxCmd == ConnectionState.Open) 
                        bOpen = false;
                    else 
                        OpenConnection( cnn );

                    // The result is unboxed straight to double, so only a SQL float column, which
                    // arrives boxed as double, works. A real column (boxed as float), a decimal,
                    // an int or DBNull throws InvalidCastException, and no rows (null) throws
                    // NullReferenceException.
                    nRetVal = (double) cmd.ExecuteScalar();
                }
                finally
                {
                    if (bOpen)
                            ZamknijPolaczenie();
                }
            }

            return nRetVal;
        }

        /// <summary>
        /// m_metoda wykonujaca procedure skladowana i zwracajaca double
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override double ProcDajDbl( string szProceduraSkladowana, params object[] parametry )
        {
            double nRetVal = -1.0;

            lock (cmd)
            {
                bool        bOpen   = cnn.State != ConnectionState.Open;
                ConnectionState     csPrevCnxCmd = cnn.State;

                try
                {
                    cmd.CommandType      = CommandType.StoredProcedure;
                    cmd.CommandText      = szProceduraSkladowana;
                    cmd.CommandTimeout   = nSekundNaPolaczenie;
                    MakeCommandParameters( cmd, parametry );

                    if (csPrevCnxCmd == ConnectionState.Open) 
                        bOpen = false;
                    else 
                        OpenConnection( cnn );

                    // Same direct unboxing as the parameterless overload, so the first column must
                    // be SQL float.
                    nRetVal = (double) cmd.ExecuteScalar();
                }
                finally
                {
                    if (bOpen) 
                        ZamknijPolaczenie();
                }
            }

            return nRetVal;
        }

        /// <summary>
        /// m_metoda wykonujaca procedure skladowana i zwracajaca DateTime
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DateTime ProcDajDateTime( string szProceduraSkladowana )
        {
            DateTime dtRetVal = new DateTime(1L);

            lock( cmd )
            {
                bool        bOpen = true;
                ConnectionState     csPrevCnxCmd = cnn.State;

                try
                {
                    cmd.CommandType      = CommandType.StoredProcedure;
                    cmd.CommandText      = szProceduraSkladowana;
                    cmd.CommandTimeout   = nSekundNaPolaczenie;
                    MakeCommandParameters( cmd );

                    if (csPrevCnxCmd == ConnectionState.Open) 
                        bOpen = false;
                    else 
                        OpenConnection( cnn );

                    // The result is unboxed directly to DateTime, so datetime, smalldatetime, date
                    // and datetime2 columns work without the culture round trip used by
                    // PolDajDateTime. DBNull throws InvalidCastException, and no rows throws
                    // NullReferenceException.
                    dtRetVal = (DateTime) cmd.ExecuteScalar();
                }
                finally
                {
                    if (bOpen)
                            ZamknijPolaczenie();
                }
            }

            return dtRetVal;
        }

        /// <summary>
        /// m_metoda wykonujaca procedure skladowana i zwracajaca DateTime
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DateTime ProcDajDateTime( string szProceduraSkladowana, params object[] parametry )
        {
            DateTime dtRetVal = new DateTime(1L);

            lock (cmd)
            {
                bool        bOpen   = cnn.State != ConnectionState.Open;
                ConnectionState     csPrevCnxCmd = cnn.State;

                try
                {
                    cmd.CommandType      = CommandType.StoredProcedure;
                    cmd.CommandText      = szProceduraSkladowana;
                    cmd.CommandTimeout   = nSekundNaPolaczenie;
                    MakeCommandParameters( cmd, parametry );

                    if (csPrevCnxCmd == ConnectionState.Open) 
                        bOpen = false;
                    else 
                        OpenConnection( cnn );

                    // Same direct unboxing as the parameterless overload.
                    dtRetVal = (DateTime) cmd.ExecuteScalar();
                }
                finally
                {
                    if (bOpen)
                        ZamknijPolaczenie();
                }
            }

            return dtRetVal;
        }

        /// <summary>
        /// DataSet uzyskiwany za pomoca DataAdapterra & ProcedurySkladowanej - to ten szybszy i z mozliwoscia updatowania
        /// </summary>
        /// <param name="szProceduraSkladowana">polecenie SQL</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataSet ProcDajDS( string szProceduraSkladowana )
        {
            DataSet  ds = new DataSet();

            lock( cmd )
            {
                cmd.CommandTimeout   = nSekundNaPolaczenie;
                // An adapter built from a string and a connection string uses CommandType.Text, so
                // the procedure name is sent as a text batch on the adapter's own connection, with
                // no parameters and outside cnn and tra. SQL Server runs a bare procedure name as
                // EXEC when it is the first statement of a batch.
                SqlDataAdapter da = new SqlDataAdapter( szProceduraSkladowana, szConnectionString );
                da.Fill( ds );
            }

            return ds;
        }

        /// <summary>
        /// DataSet uzyskiwany za pomoca DataAdapterra & ProcedurySkladowanej - to ten szybszy i z mozliwoscia updatowania
        /// </summary>
        /// <param name="szProceduraSkladowana">polecenie SQL</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataSet ProcDajDS(string szProceduraSkladowana, string szTabela)
        {
            DataSet ds = new DataSet();

            lock (cmd)
            {
                DataTable dt = new DataTable( szTabela );
                // The empty table named szTabela is created first, and Fill then loads the first
                // result set into it by that name.
                ds.Tables.Add(dt);

                cmd.CommandTimeout = nSekundNaPolaczenie;
                SqlDataAdapter da = new SqlDataAdapter(szProceduraSkladowana, szConnectionString);
                da.Fill(ds, szTabela);
            }

            return ds;
        }

        /// <summary>
        /// DataSet uzyskiwany za pomoca DataAdapterra & ProcedurySkladowanej - to ten szybszy i z mozliwoscia updatowania
        /// </summary>
        /// <param name="szProceduraSkladowana">polecenie SQL</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataSet ProcDajDS(string szProceduraSkladowana, string szTabela, DataSet ds)
        {
            lock (cmd)
            {
                cmd.CommandTimeout = nSekundNaPolaczenie;
                SqlDataAdapter da = new SqlDataAdapter(szProceduraSkladowana, szConnectionString);
                // Loads into the caller's ds under szTabela and returns that same object, again on
                // the adapter's own connection.
                da.Fill(ds, szTabela);
            }

            return ds;
        }

        /// <summary>
        /// DataSet uzyskiwany za pomoca DataAdapterra & ProcedurySkladowanej - to ten szybszy i z mozliwoscia updatowania
        /// </summary>
        /// <param name="szProceduraSkladowana">polecenie SQL</param>
        /// <returns>Tabela z wynikowymi rekordami</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataSet ProcDajDS( string szProceduraSkladowana, params object[] parametry )
        {
            DataSet  ds = new DataSet();

            lock (cmd)
            {
                ConnectionState csPrevCnxCmd = cnn.State;
                bool bOpen = true;

                try
                {
                    cmd.CommandTimeout   = nSekundNaPolaczenie;
                    // This overload goes through cmd and cnn, so the procedure runs inside any
                    // transaction on cmd and receives the triples as parameters.
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = szProceduraSkladowana;

                    if (csPrevCnxCmd == ConnectionState.Open) 
                        bOpen = false;
                    else 
                        OpenConnection( cnn );

                    MakeCommandParameters( cmd, parametry );

                    // With no table name given, Fill names the tables for the procedure's result
                    // sets Table, Table1 and so on.
                    new SqlDataAdapter( cmd ).Fill( ds );
                }
                finally
                {
                    if (bOpen)
                            ZamknijPolaczenie();
                }
            }

            return ds;
        }

        /// <summary>
        /// DataSet uzyskiwany za pomoca DataAdapterra & ProcedurySkladowanej - to ten szybszy i z mozliwoscia updatowania
        /// </summary>
        /// <param name="szProceduraSkladowana">polecenie SQL</param>
        /// <returns>Tabela z wynikowymi rekordami</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataSet ProcDajDS(string szProceduraSkladowana, string szTabela, params object[] parametry)
        {
            DataSet ds = new DataSet();

            lock (cmd)
            {
                DataTable dt = new DataTable(szTabela);
                // The table is created in advance so the caller gets a table named szTabela even
                // if the procedure returns no result set.
                ds.Tables.Add(dt);

                
                ConnectionState csPrevCnxCmd = cnn.State;
                bool bOpen = true;

                try
                {
                    cmd.CommandTimeout = nSekundNaPolaczenie;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = szProceduraSkladowana;

                    if (csPrevCnxCmd == ConnectionState.Open)
                        bOpen = false;
                    else
                        OpenConnection(cnn);

                    // Each call clears and rebuilds the parameters, so a procedure run earlier on
                    // the shared command leaves none behind.
                    MakeCommandParameters(cmd, parametry);

                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(ds, szTabela);
                }
                finally
                {
                    if (bOpen)
                        ZamknijPolaczenie();
                }
            }

            return ds;
        }

        /// <summary>
        /// DataSet uzyskiwany za pomoca DataAdapterra & ProcedurySkladowanej - to ten szybszy i z mozliwoscia updatowania
        /// </summary>
        /// <param name="szProceduraSkladowana">polecenie SQL</param>
        /// <returns>Tabela z wynikowymi rekordami</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataSet ProcDajDS(string szProceduraSkladowana, string szTabela, DataSet ds, params object[] parametry)
        {
            lock (cmd)
            {
                ConnectionState csPrevCnxCmd = cnn.State;
                bool bOpen = true;

                try
                {
                    cmd.CommandTimeout = nSekundNaPolaczenie;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = szProceduraSkladowana;

                    if (csPrevCnxCmd == ConnectionState.Open)
                        bOpen = false;
                    else
                        OpenConnection(cnn);

                    MakeCommandParameters(cmd, parametry);

                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    // Loads into the caller's DataSet under szTabela, through cmd and therefore
                    // within any transaction set on it.
                    da.Fill(ds, szTabela);
                }
                finally
                {
                    if (bOpen)
                        ZamknijPolaczenie();
                }
            }

            return ds;
        }

        /// <summary>
        /// DataTable uzyskiwany za pomoca DataAdapterra - to ten szybszy i z mozliwosci¹ updatowania
        /// </summary>
        /// <param name="szProceduraSkladowana">polecenie SQL</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataTable ProcDajDT( string szProceduraSkladowana )
        {
            DataTable  dt = new DataTable();

            lock(cmd)
            {
                DataSet ds = new DataSet();

                // The same scratch-DataSet pattern as PolDajDT_DA: fill by table name, then detach
                // the table so it can be returned on its own.
                ds.Tables.Add( dt );
                cmd.CommandTimeout   = nSekundNaPolaczenie;
                // The name is run as a text batch on the adapter's own connection, as in
                // ProcDajDS.
                SqlDataAdapter da = new SqlDataAdapter( szProceduraSkladowana, szConnectionString );
                da.Fill( ds, dt.TableName );
                ds.Tables.Remove( dt.TableName );
            }

            return dt;
        }

        /// <summary>
        /// DataTable uzyskiwany za pomoca DataAdapterra & ProcedurySkladowanej - to ten szybszy i z mozliwosci¹ updatowania
        /// </summary>
        /// <param name="szProceduraSkladowana">polecenie SQL</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataTable ProcDajDT(string szProceduraSkladowana, string szTabela)
        {
            DataTable dt = new DataTable( szTabela );

            lock (cmd)
            {
                cmd.CommandTimeout = nSekundNaPolaczenie;
                DataSet ds = new DataSet();

                ds.Tables.Add(dt);
                SqlDataAdapter da = new SqlDataAdapter(szProceduraSkladowana, szConnectionString);
                da.Fill(ds, dt.TableName);
                ds.Tables.Remove(dt.TableName);
            }

            return dt;
        }

        /// <summary>
        /// DataTable uzyskiwany za pomoca DataAdapterra & ProcedurySkladowanej - to ten szybszy i z mozliwosci¹ updatowania
        /// </summary>
        /// <param name="szProceduraSkladowana">polecenie SQL</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataTable ProcDajDT( string szProceduraSkladowana, params object[] parametry )
        {
            DataTable   dt = new DataTable();

            lock (cmd)
            {
                cmd.CommandTimeout = nSekundNaPolaczenie;
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);

                // From here the flow is the shared open-if-needed and close-if-opened pattern on
                // cnn.
                ConnectionState csPrevCnxCmd = cnn.State;
                bool bOpen = true;

                try
                {
                    cmd.CommandType      = CommandType.StoredProcedure;
                    cmd.CommandText      = szProceduraSkladowana;

                    if (csPrevCnxCmd == ConnectionState.Open) 
                        bOpen = false;
                    else 
                        OpenConnection( cnn );

                    // Parameters go onto the shared command, which the adapter below executes as a
                    // stored procedure.
                    MakeCommandParameters( cmd, parametry );

                    SqlDataAdapter da = new SqlDataAdapter( cmd );

                    da.Fill( ds, dt.TableName );
                    ds.Tables.Remove( dt.TableName );
                }
                finally
                {
                    if (bOpen)
                            ZamknijPolaczenie();
                }
            }

            return dt;
        }

        /// <summary>
        /// DataTable uzyskiwany za pomoca DataAdapterra & ProcedurySkladowanej - to ten szybszy i z mozliwosci¹ updatowania
        /// </summary>
        /// <param name="szProceduraSkladowana">polecenie SQL</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DataTable ProcDajDT(string szProceduraSkladowana, string szTabela, params object[] parametry)
        {
            DataTable dt = new DataTable( szTabela );
            
            lock (cmd)
            {
                // The timeout is set before the state check; nothing between the two reads it, so
                // the order is free.
                cmd.CommandTimeout = nSekundNaPolaczenie;
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);

                ConnectionState csPrevCnxCmd = cnn.State;
                bool bOpen = true;

                try
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = szProceduraSkladowana;

                    if (csPrevCnxCmd == ConnectionState.Open)
                        bOpen = false;
                    else
                        OpenConnection(cnn);

                    // The Proc path builds parameters without optimisation, so no text is put in
                    // front of the procedure name.
                    MakeCommandParameters(cmd, parametry);

                    SqlDataAdapter da = new SqlDataAdapter(cmd);

                    // Detached afterwards, like the sibling overloads, so the caller gets a
                    // stand-alone table.
                    da.Fill(ds, dt.TableName);
                    ds.Tables.Remove(dt.TableName);
                }
                finally
                {
                    if (bOpen)
                        ZamknijPolaczenie();
                }
            }

            return dt;
        }

        /// <summary>
        /// Kursor uzyskiwany za pomoca SqlCommand & ProcedurySkladowanej -> ExecuteReader - to ten najszybszy do czytania
        /// </summary>
        /// <param name="szProceduraSkladowana">polecenie SQL</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override IDataReader ProcDajDataReader( string szProceduraSkladowana, params object[] parametry )
        {
            lock (cmd)
            {
                // The timeout is set before the state check; nothing between reads it, so the
                // order does not matter.
                cmd.CommandTimeout   = nSekundNaPolaczenie;
                bool        bOpen   = cnn.State != ConnectionState.Open;
                ConnectionState     csPrevCnxCmd = cnn.State;

                try
                {
                    cmd.CommandType      = CommandType.StoredProcedure;
                    cmd.CommandText      = szProceduraSkladowana;
                    MakeCommandParameters( cmd, parametry );

                    if (csPrevCnxCmd == ConnectionState.Open) 
                            bOpen = false;
                    else 
                            OpenConnection( cnn );
                    SqlDataReader rd = cmd.ExecuteReader();

                    // As in PolDajDataReader, success leaves the connection open for the reader,
                    // and bOpen tells the wrapper whether this call opened it.
                    return new DostepBDDataReader(rd, this, bOpen);
                }
                catch
                {
                    if (bOpen)
                            ZamknijPolaczenie();
                    throw;   //re throw anyway
                }
            }            
        }

        /*********************************************************************/
        /* BigBoys  */
        /*********************************************************************/

        /// <summary>
        /// Close a DbConnection
        /// </summary>
        /// <param name="connection"> The connection to close </param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void CloseConnection(SqlConnection connection)
        {
            // The state is checked on the passed connection but the close acts on the cnn field;
            // the only caller passes cnn, so both are the same object. A Broken connection is
            // closed as well as an Open one.
            if( connection.State == ConnectionState.Open || 
                connection.State == ConnectionState.Broken
                )
                cnn.Close();
        }

        /// <summary>
        /// Open a connection. Do nothing if the connection is already open
        /// </summary>
        /// <param name="connection"> The connection to Open </param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void OpenConnection(SqlConnection connection)
        {
            // A Broken connection cannot be opened directly, so it is closed first; that brings it
            // to Closed and lets the next check open it. A connection that is Connecting,
            // Executing or Fetching is left as it is.
            if( connection.State == ConnectionState.Broken )
                connection.Close();
            
            if( connection.State == ConnectionState.Closed )
                connection.Open();
        }

        /// <summary>
        /// Da SqlCommand-owi parametry zabezpieczajace przy uzyciu parametrow w DbCommand
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void MakeCommandParameters(
            SqlCommand	command, 
            params object[] parametry
            )
        {
            // Same as the full overload with optymalizujParametry false. Every Proc method and the
            // non-optimising Pol methods come through here.
            MakeCommandParameters(command, false, parametry);
        }

        /// <summary>
        /// Da SqlCommand-owi parametry zabezpieczajace przy uzyciu parametrow w DbCommand
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void MakeCommandParameters(
            SqlCommand	command,
            bool optymalizujParametry,
            params object[] parametry
            )
        {
            // Every caller passes the cmd field as command, so this lock re-enters a lock the
            // caller already holds.
            lock (cmd)
            {
                // The builder exists only when optimising. Every use of it below is guarded by
                // optymalizujParametry, so it is never touched while null.
                StringBuilder optymalCommandsSB = null;
                if( optymalizujParametry )
                    optymalCommandsSB = new StringBuilder();

                // wyczysc parametry z polecenia
                if (command.Parameters.Count != 0)
                    command.Parameters.Clear();

                // dodaj parametry ktore weszy
                for (int i = 0; i < parametry.Length / 3; i++)
                {
                    // Triple i occupies parametry[3i], [3i+1] and [3i+2]: value, DbType and size.
                    // The count is parametry.Length / 3 rounded down, so seven items give two
                    // parameters, @0 and @1, and the seventh item is ignored. The size and type
                    // slots must box an int and a DbType, or the casts throw InvalidCastException.
                    int size = (int)parametry[i * 3 + 2];
                    SqlParameter param = null;

                    //
                    // przy optymalizacji i tak trzeba stworzyc kolekcj parametrow
                    switch( (DbType) parametry[i * 3 + 1] )
                    {
                        // Each case passes the triple's size. For fixed-length types such as Int
                        // or Bit, SqlClient does not use it.
                        case DbType.AnsiString:
                            // For string types a size of 0 lets the value's own length decide it.
                            // The binary types below turn a size of 0 into 1.
                            param = new SqlParameter( "@" + i.ToString(), SqlDbType.VarChar, size );
                            param.Value = parametry[i * 3];
                            break;
                        case DbType.AnsiStringFixedLength:
                            param = new SqlParameter( "@" + i.ToString(), SqlDbType.Char, size );
                            param.Value = parametry[i * 3];
                            break;
                        case DbType.Binary:
                            param = new SqlParameter( "@" + i.ToString(), SqlDbType.Binary, size == 0 ? 1 : size);
                            param.Value = parametry[i * 3];
                            break;
                        case DbType.Boolean:
                            param = new SqlParameter("@" + i.ToString(), SqlDbType.Bit, size );
                            param.Value = parametry[i * 3];
                            break;
                        case DbType.Byte:
                            // Types with no mapping throw
                            // NieprawidlowyTypDanychDlaSterownikaException. Parameters for earlier
                            // triples have already been added to the command, and the caller's
                            // finally still closes a connection it opened.
                            throw new NieprawidlowyTypDanychDlaSterownikaException("Typ DbType.Byte nie jest obslugiwany przez ten sterownik");
                        case DbType.Currency:
                            param = new SqlParameter("@" + i.ToString(), SqlDbType.Money, size);
                            param.Value = parametry[i * 3];
                            break;
                        case DbType.Date:
                        case DbType.DateTime:
                            // Without optimising, a date is bound directly as @i.
                            if ( !optymalizujParametry )
                            {
                                param = new SqlParameter("@" + i.ToString(), SqlDbType.DateTime, size);
                                param.Value = parametry[i * 3];
                            }
                            else
                            {
                                // When optimising, the value is bound as @OPTi and the prefix
                                // declares a local @i copied from it. Example for triple 1: the
                                // parameter is @OPT1 and the prefix line is DECLARE @1 DATETIME
                                // SET @1=@OPT1; so a query that uses @1 reads the local variable.
                                param = new SqlParameter("@OPT" + i.ToString(), SqlDbType.DateTime, size);
                                param.Value = parametry[i * 3];
                                
                                optymalCommandsSB.Append("DECLARE @")
                                                .Append(i)
                                                .Append(" DATETIME SET @")
                                                .Append(i)
                                                .Append("=@OPT")
                                                .Append(i)
                                                .Append(";")
                                                .AppendLine(); 
                            }
                            break;
                        case DbType.Time:
                            // Time is mapped to SqlDbType.DateTime, the same as Date and DateTime
                            // without optimisation.
                            param = new SqlParameter("@" + i.ToString(), SqlDbType.DateTime, size );
                            param.Value = parametry[i * 3];
                            break;
                        case DbType.Decimal:
                            param = new SqlParameter();
                            param.ParameterName = "@" + i.ToString();
                            param.SqlDbType = SqlDbType.Decimal;
                            param.Size = size;
                            // Decimal, Double and Single expect the value slot to hold a Paczka,
                            // whose value, precision and scale are copied onto the parameter. Any
                            // other object type there throws InvalidCastException.
                            param.Value = ((Paczka)parametry[i * 3]).value;
                            param.Precision = ((Paczka)parametry[i * 3]).precision;
                            param.Scale = ((Paczka)parametry[i * 3]).scale;
                            break;
                        case DbType.Double:
                            param = new SqlParameter();
                            param.ParameterName = "@" + i.ToString();
                            // Double maps to SqlDbType.Float and Single to Real, SQL Server's
                            // 8-byte and 4-byte floating-point types.
                            param.SqlDbType = SqlDbType.Float;
                            param.Size = size;
                            param.Value = ((Paczka)parametry[i * 3]).value;
                            param.Precision = ((Paczka)parametry[i * 3]).precision;
                            param.Scale = ((Paczka)parametry[i * 3]).scale;
                            break;
                        case DbType.Guid:
                            param = new SqlParameter("@" + i.ToString(), SqlDbType.UniqueIdentifier, size);
                            param.Value = parametry[i * 3];
                            break;
                        case DbType.Int16:
                            param = new SqlParameter("@" + i.ToString(), SqlDbType.SmallInt, size);
                            param.Value = parametry[i * 3];
                            break;
                        case DbType.Int32:
                            param = new SqlParameter("@" + i.ToString(), SqlDbType.Int, size);
                            param.Value = parametry[i * 3];
                            break;
                        case DbType.Int64:
                            param = new SqlParameter("@" + i.ToString(), SqlDbType.BigInt, size);
                            param.Value = parametry[i * 3];
                            break;
                        case DbType.Object:
                            // Object is sent as sql_variant, so the server takes the value's own
                            // type.
                            param = new SqlParameter("@" + i.ToString(), SqlDbType.Variant, size);
                            param.Value = parametry[i * 3];
                            break;
                        case DbType.SByte:
                            throw new NieprawidlowyTypDanychDlaSterownikaException("Typ SByte nie jest prawidłowy dla tego sterownika");
                        case DbType.Single:
                            param = new SqlParameter();
                            param.ParameterName = "@" + i.ToString();
                            param.SqlDbType = SqlDbType.Real;
                            param.Size = size;
                            param.Value = ((Paczka)parametry[i * 3]).value;
                            param.Precision = ((Paczka)parametry[i * 3]).precision;
                            param.Scale = ((Paczka)parametry[i * 3]).scale;
                            break;
                        case DbType.String:
                            // String and StringFixedLength map to the Unicode types NVarChar and
                            // NChar; the Ansi variants above map to VarChar and Char.
                            param = new SqlParameter("@" + i.ToString(), SqlDbType.NVarChar, size);
                            param.Value = parametry[i * 3];
                            break;
                        case DbType.StringFixedLength:
                            param = new SqlParameter("@" + i.ToString(), SqlDbType.NChar, size);
                            param.Value = parametry[i * 3];
                            break;
                        case DbType.UInt16:
                        case DbType.UInt32:
                        case DbType.UInt64:
                            // Unsigned integer types are refused with the same exception as Byte
                            // and SByte.
                            throw new NieprawidlowyTypDanychDlaSterownikaException("Typ UIntxx jest nieprawidłowy dla tego sterownika");
                        case DbType.VarNumeric:
                            // VarNumeric is sent as VarBinary, with a size of 0 raised to 1 as for
                            // Binary.
                            param = new SqlParameter("@" + i.ToString(), SqlDbType.VarBinary, size == 0 ? 1 : size);
                            param.Value = parametry[i * 3];
                            break;
                    }

                    // dodaj go do kolekcji
                    command.Parameters.Add( param );

                }

                // jezeli byly zdefiniowane jakies parametry to znaczy ze stworzylismy specjalne take
                if( optymalizujParametry && optymalCommandsSB.Length > 0)
                    command.CommandText = optymalCommandsSB.ToString() + command.CommandText;
            }
        }

        /*********************************************************************/
        /* metody do zarzadzania polaczeniami */
        /*********************************************************************/

        /// <summary>
        /// metoda do otwarcia polaczenia
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void OtworzPolaczenie()
        {
            // Opening explicitly is what makes the following calls leave the connection open,
            // since each call closes only a connection it opened itself. OtworzTransakcje also
            // needs the connection open first.
            OpenConnection( cnn );
        }

        /// <summary>
        /// metoda do zamkniecia polaczenia
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void ZamknijPolaczenie()
        {
            // Closes cnn and then replaces both cnn and cmd, so the old command's Transaction and
            // parameters are dropped with it and the next call starts from a new, closed
            // connection.
            CloseConnection( cnn );

            cnn = new SqlConnection( szConnectionString );
            cmd = new SqlCommand();
            cmd.Connection = cnn;
            cmd.CommandTimeout = nSekundNaWykonanie;
        }

        /// <summary>
        /// metoda do otwarcia transakcji - pomija proby ponownego otwarcia tranzakcji
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override bool OtworzTransakcje()
        {
            lock (cmd)
            {
                // A transaction is begun only when cmd has none, so a second call returns false
                // and keeps the first transaction rather than nesting. BeginTransaction needs cnn
                // open, so OtworzPolaczenie must come first; later calls then find the connection
                // open and leave it and the transaction alone.
                if (cmd.Transaction == null)
                {
                    tra = cnn.BeginTransaction();
                    cmd.Transaction = tra;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// metoda do otwarcia transakcji - pomija proby ponownego otwarcia tranzakcji
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override bool OtworzTransakcje( IsolationLevel iso )
        {
            lock (cmd)
            {
                if (cmd.Transaction == null)
                {
                    // Same as the overload above, but the transaction uses the given isolation
                    // level, for example IsolationLevel.Serializable.
                    tra = cnn.BeginTransaction( iso );
                    cmd.Transaction = tra;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// metoda do zamkniecia transakcji
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void ZamknijTransakcje( bool zatwierdz )
        {
            lock (cmd)
            {
                // tra must already be set: without a prior OtworzTransakcje it is null, and Commit
                // or Rollback throws NullReferenceException. true commits and false rolls back,
                // and both branches then clear tra and the command's Transaction.
                if (zatwierdz)
                {
                    tra.Commit();
                    tra = null;
                    cmd.Transaction = null;
                }
                else
                {
                    tra.Rollback();
                    tra = null;
                    cmd.Transaction = null;
                }

                // A new command replaces the old one on the same, still open connection, so the
                // next call starts with no parameters and no transaction. The connection itself is
                // closed only by ZamknijPolaczenie.
                cmd = new SqlCommand();
                cmd.Connection = cnn;
                cmd.CommandTimeout = nSekundNaWykonanie;
            }
        }

        /// <summary>
        /// metoda do zatrzymania automatycznej kontroli aplikacyjnego reguluminu dostepu
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void WstrzymajAutoryzacjeDostepu()
        {
            // Only sets the inherited autoryzacja flag; nothing in this class reads it.
            autoryzacja = false;
        }

        /// <summary>
        /// metoda do wznowienia automatycznej kontroli reguluminu dostepu
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void WznowAutoryzacjeDostepu()
        {
            // Sets autoryzacja back to true, undoing WstrzymajAutoryzacjeDostepu.
            autoryzacja = true;
        }
    }
}
