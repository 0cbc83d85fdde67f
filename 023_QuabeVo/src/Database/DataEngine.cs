using System;
using System.Data.Common;
using System.Data.Odbc;
using System.Configuration;
using System.Windows.Forms;
using System.Data;
using Infra.Data;
using QuabeVo.Lang;
using System.Collections.Generic;
using QuabeVo.Database.Cache;

namespace QuabeVo.Database
{
    /// <summary>
    /// This is the lowest level management system for database transactions. It executes raw
    /// SQL queries using a Data DataAdapter, and handles backend specific issues (easily extendable).
    /// </summary>
    public class DataEngine
    {
        /// <summary>
        /// Dictionary over the database connections.
        /// </summary>
        private static Dictionary<string,DbConnection> connections = new Dictionary<string,DbConnection>();
        /// <summary>
        /// Dictionary over the database backends.
        /// </summary>
        private static Dictionary<string,DbProviderFactory> providers = new Dictionary<string,DbProviderFactory>();
        /// <summary>
        /// Dictionary over the database connection strings.
        /// </summary>
        private static Dictionary<string,string> connectionStrings = new Dictionary<string,string>();
        /// <summary>
        /// Default database name.
        /// </summary>
        public static string DefaultDatabaseName = "default";
        /// <summary>
        /// Debug: disable database queries that uses INSERT/UPDATE/DELETE commands.
        /// </summary>
        public static bool DisableUpdates = false;
        /// <summary>
        /// Debug: Print all database queries to Console.
        /// </summary>
        public static bool PrintSQL = false;
        /// <summary>
        /// Debug: Silence database exceptions.
        /// </summary>
        public static bool QuietDatabase = false;

        /// <summary>
        /// Debug: Number of database queries since last session start.
        /// </summary>
        private static long GlobalQueryStats = 0;

        /// <summary>
        /// Add a database provider (using a regular connection string "dsn=.." for ODBC, "Data Source=..;" for Microsoft)
        /// </summary>
        /// <param name="database">Database name</param>
        /// <param name="connectionString">Connection string using normal format for the database system</param>
        public static void AddCustomProvider(string database, string connectionString)
        {
            // Replaces any provider and connection string already registered under that name.
            DbProviderFactory f = MakeProvider(connectionString);
            providers[database] = f;
            connectionStrings[database] = connectionString;
        }
        /// <summary>
        /// Add a database provider (using a regular connection string "dsn=.." for ODBC, "Data Source=..;" for Microsoft)
        /// </summary>
        /// <param name="database">Database name</param>
        /// <param name="provider">DbProviderFactory object</param>
        /// <param name="connectionString">Connection string using normal format for the database system</param>
        public static void AddCustomProvider(string database, DbProviderFactory provider, string connectionString)
        {
            providers[database] = provider;
            connectionStrings[database] = connectionString;
        }

        /// <summary>
        /// Implement a database provider specified by the connection string (given ookbc handled dsn=,provider)
        /// </summary>
        /// <param name="cs">Connection string for database provider</param>
        /// <returns>Database provider object</returns>
        private static DbProviderFactory MakeProvider(string cs)
        {
            // Lowercased only to pick the provider; "dsn..." selects ODBC, "provider..." OleDb,
            // anything else SqlClient.
            cs = cs.ToLower();
            DbProviderFactory factory;
            if (cs.StartsWith("dsn"))
            {
                factory = InfraODBCFactory.Instance;
            }
            else
            {
                string providerName = "System.Data.SqlClient";
                if (cs.StartsWith("provider"))
                {
                    providerName = "System.Data.OleDb";
                }
                factory = DbProviderFactories.GetFactory(providerName);
            }
            return factory;
        }

        /// <summary>
        /// Implement/Identify a provider from the global list of database names once
        /// </summary>
        /// <param name="database">Database name to retrieve provider for</param>
        /// <returns>Database provider object</returns>
        private static DbProviderFactory Factory(string database)
        {
            // Providers are resolved from configuration once per name and then served from the
            // dictionary.
            if (!providers.ContainsKey(database))
            {
                ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[database];
                if (settings == null)
                {
                    Console.WriteLine("Missing connection " + database + " - using '" + DefaultDatabaseName + "'");
                    // An unknown name falls back to the default connection, but it is stored under
                    // the requested name.
                    settings = ConfigurationManager.ConnectionStrings[DefaultDatabaseName];
                }
                if (settings == null)
                {
                    Console.WriteLine("Incorrect connection string definition: " + database);
                    return null;
                }
                DbProviderFactory f = MakeProvider(settings.ConnectionString);

                if (providers != null)
                {
                    providers.Add(database, f);
                    // A string registered by AddCustomProvider is kept and not replaced by the
                    // configuration value.
                    if (!connectionStrings.ContainsKey(database))
                    {
                        connectionStrings[database] = settings.ConnectionString;
                    }
                }
                else
                {
                    Console.WriteLine("Database connection error on: " + database);
                    return null;
                }
            }
            return providers[database];
        }

        /// <summary>
        /// Open a database connection (basically invoke at first SQL access).
        /// </summary>
        /// <param name="database">database to look up provider and connection string for</param>
        /// <returns>the open database</returns>
        private static DbConnection InitializeConnection(string database)
        {
            DbProviderFactory factory = Factory(database);
            if (factory == null)
            {
                return null;
            }
            // Returns null on open failure; the exception is only written to the console.
            DbConnection c = factory.CreateConnection();
            c.ConnectionString = connectionStrings[database];
            try
            {
                c.Open();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return null;
            }
            return c;
        }

        /// <summary>
        /// Retrieve an open connection if it exists, otherwise create a new connection, by registering with the temporary connections
        /// </summary>
        /// <param name="database">database name</param>
        /// <returns>Database connection object</returns>
        private static DbConnection Connection(string database)
        {
            // A connection that is no longer open is discarded so a fresh one is created below.
            if (connections.ContainsKey(database) && connections[database].State != ConnectionState.Open)
            {
                Console.WriteLine("Database connection is not open on: " + database);
                connections[database].Dispose();
                connections.Remove(database);
            }

            if (!connections.ContainsKey(database))
            {
                bool retry = true;

                // Keeps retrying while the user accepts the reconnect prompt; declining exits the
                // application and returns null.
                while (retry)
                {
                    DbConnection c = InitializeConnection(database);
                    if (c != null)
                    {
                        connections.Add(database, c);
                        retry = false;
                    }
                    else
                    {
                        Console.WriteLine("Database connection error on: " + database);
                        if (UserMessages.ReconnectMessage())
                        {
                            retry = true;
                        }
                        else
                        {
                            Application.Exit();
                            return null;
                        }
                    }
                }
            }
            return connections[database];
        }

        /// <summary>
        /// Database engine name
        /// </summary>
        private string database;

        /// <summary>
        /// Fields to retrieve in SQL query
        /// </summary>
        private string fields;

        /// <summary>
        /// Files in the query
        /// </summary>
        private string files;

        /// <summary>
        /// Where clause in the SQL query
        /// </summary>
        private string where;

        /// <summary>
        /// Order by clause in the SQL query
        /// </summary>
        private string order;

        /// <summary>
        /// Raw SQL query to be executed
        /// </summary>
        private string sql;

        /// <summary>
        /// The database query handler (used to initialize the execution row in)
        /// </summary>
        private DbDataAdapter adapter;

        /// <summary>
        /// The output result from the database query
        /// </summary>
        private DataTable table;

        /// <summary>
        /// Query Cache
        /// </summary>
        private IDataCacheStrategy cacheMemory = new MultipleRowsDataCache();

        /// <summary>
        /// Query arguments dictionary
        /// </summary>
        public IDictionary<string, object> pars = new Dictionary<string, object>();

        #region constructor DataEngine
        /// <summary>
        /// Constructor for a database engine in a raw SQL query mode
        /// </summary>
        public DataEngine(string database)
        {
            this.database = database;
            sql = null;
        }

        public DataEngine(string database, string sql)
        {
            this.database = database;
            this.sql = sql;
        }

        /// <summary>
        /// Constructor for a database engine in a structured query mode
        /// </summary>
        /// <param name="database">Database name to query</param>
        /// <param name="fields">comma separated list of field names (with alias names)</param>
        /// <param name="files">cmoma seperated list of file names and associated joins</param>
        /// <param name="where">where clause (without 'where')</param>
        /// <param name="order">complete order by clause</param>
        public DataEngine(string database, string fields, string files, string where, string order)
        {
            this.database = database;
            this.fields = fields;
            this.files = files;
            this.where = where;
            this.order = order;
            PrepareSQL();
        }

        /// <summary>
        /// Constructor for a database engine in a structured query mode.
        /// The where clase and orderby clauses are here supplied as lists of JQL/KML based column handlers.
        /// </summary>
        /// <param name="database">Database name to query</param>
        /// <param name="fields">comma separated list of field names (with alias names) directly in database backend format</param>
        /// <param name="files">cmoma seperated list of file names and associated joins directly in database backend format</param>
        /// <param name="where">direct SQL for the where clause (without 'where')</param>
        /// <param name="order">list of KML/JQL based column access definitions for the order by clause</param>
        public DataEngine(string database, string fields, string files, string where, List<SqlColumnView> order)
        {
            this.database = database;
            this.fields = fields;
            this.files = files;
            this.where = where;
            // The column list is turned into an order by clause before PrepareSQL uses it.
            this.order = SqlColumnView.ToSQLString(order);
            PrepareSQL();
        }
        #endregion

        /// <summary>
        /// Start a database transaction.
        /// </summary>
        /// <returns>the transaction to run in</returns>
        public DbTransaction BeginTransaction()
        {
            // Serializable isolation is used, on the shared connection for this database name.
            DbTransaction t = Connection(database).BeginTransaction(IsolationLevel.Serializable);
            return t;
        }

        /// <summary>
        /// Setting the raw SQL query
        /// </summary>
        /// <param name="sql">SQL to execute</param>
        public void SetSQL(string sql)
        {
            // Clears the structured parts so the raw statement is the only source of the query.
            this.sql = sql;
            this.fields = null;
            this.files = null;
            this.where = null;
            this.order = null;
        }

        /// <summary>
        /// Add parameter to raw query.
        /// </summary>
        /// <param name="name">Reference name in the raw SQL</param>
        /// <param name="value">Value to assign</param>
        public void Add(string name, object value)
        {
            if (value == null)
            {
                value = DBNull.Value;
            }
            // new DateTime(0) counts as an empty date and is stored as the storage null date.
            if (value is DateTime && (DateTime)value == new DateTime(0))
            {
                value = Storage.DbNullDate;
            }
            if (value is TimeSpan)
            {
                // TimeSpan values are sent as total seconds, e.g. 1.5 minutes becomes 90.
                value = ((TimeSpan)value).TotalSeconds;
            }
            if (value is string && value != null)
            {
                // Trailing spaces are removed from strings; leading spaces are kept.
                value = ((string)value).TrimEnd(' ');
            }

            // Dictionary.Add throws if the same name is added twice before the parameters are
            // consumed.
            pars.Add(name, value);
        }

        /// <summary>
        /// Add parameter with support for '*' handling
        /// </summary>
        /// <param name="name">Parameter name</param>
        /// <param name="paramValue">Parameter value</param>
        public void AddQuery(string name, object paramValue)
        {
            if (paramValue == null)
            {
                paramValue = DBNull.Value;
            }
            // "*" means no restriction and is sent as a database null.
            if ("*".Equals(paramValue))
            {
                paramValue = DBNull.Value;
            }
            pars.Add(name, paramValue);
        }

        /// <summary>
        /// Add database query parameter with support for 'star' selection
        /// </summary>
        /// <param name="name">Parameter name</param>
        /// <param name="paramValue">Parameter value</param>
        public void AddOption(string name, object paramValue)
        {
            // Adds a companion "<name>Option" flag: 1 when the value was null or "*", else 0, so
            // the query can skip the condition.
            string s = name + "Option";
            int option = 0;
            if (paramValue == null)
            {
                option = 1;
                paramValue = DBNull.Value;
            }
            if ("*".Equals(paramValue))
            {
                option = 1;
                paramValue = DBNull.Value;
            }
            pars.Add(s, option);
            pars.Add(name, paramValue);
        }

        /// <summary>
        /// Add a parameter raw with no checking on the parameter type
        /// </summary>
        /// <param name="name">Parameter name</param>
        /// <param name="paramValue">Parameter value</param>
        public void AddKnown(string name, object paramValue)
        {
            if (paramValue == null)
            {
                paramValue = DBNull.Value;
            }

            pars.Add(name, paramValue);
        }

        /// <summary>
        /// Helper to process the argument dictionary into sql statements
        /// </summary>
        /// <param name="command">command object</param>
        private void ProcessParameters(DbCommand command)
        {
            DbProviderFactory factory = Factory(database);
            if (factory == null)
            {
                return;
            }

            foreach (string s in pars.Keys)
            {
                object v = pars[s];
                DbParameter param = factory.CreateParameter();
                param.IsNullable = true;
                // Parameters are named "@" plus the key; for ODBC PreprocessSql has already
                // replaced these names with "?".
                param.ParameterName = "@" + s;
                param.Value = v;
                command.Parameters.Add(param);
            }
        }

        /// <summary>
        /// Create the full (proper) SQL statement for the raw vs high level database engine w.r.t to spec.
        /// </summary>
        private void PrepareSQL()
        {
            if (sql == null)
            {
                // A raw SQL statement supplied earlier is kept; the select is built only when none
                // is set.
                sql = "SELECT " + fields + " FROM " + files;
                if (!string.IsNullOrEmpty(where))
                {
                    sql = sql + " WHERE " + where;
                }
                if (!string.IsNullOrEmpty(order))
                {
                    sql = sql + " ORDER BY " + order;
                }
            }
        }

        /// <summary>
        /// Detect insert, update or delete statements
        /// </summary>
        /// <returns>true if insert, update or delete</returns>
        private bool detectUpdate() 
        {
        	string testsql = sql.ToLower();
            if (testsql.StartsWith("update"))
        		return true;
        	if (testsql.StartsWith("delete"))
        		return true;
        	if (testsql.StartsWith("insert"))
        		return true;
        	return false;
        }
        
        /// <summary>
        /// Build a safe table or column name. Names containing special characters, starting with a digit
        /// or matching a reserved word are enclosed in brackets.
        /// </summary>
        /// <param name="name"> name of the table or column you intend to apply to an SQL select clause</param>
        /// <returns> a transformed string to apply to the SQL query instead of the input name</returns>
        public static string MakeSafeName(string name)
        {
            // Names already in brackets are returned as given.
            if (name.StartsWith("[") && name.EndsWith("]"))
            {
                return name;
            }

            string test = name.ToLower();
            bool makeQuote = false;
            makeQuote |= name.Contains(" ") || name.Contains("-") || name.Contains(".") || name.Contains(",");
            makeQuote |= name.Contains("/") || name.Contains("|") || name.Contains("?") || name.Contains("%");
            makeQuote |= name.Contains("(") || name.Contains(")") || name.Contains(":") || name.Contains("]");
            makeQuote |= name.Contains("[") || test.Equals("tran") || test.Equals("index");

            if (name.Length > 0) {
                makeQuote |= Char.IsDigit(name[0]);
            }
            if (makeQuote)
            {
                // Closing brackets are doubled so the name stays one bracketed identifier, e.g.
                // "a]b" becomes "[a]]b]".
                name = name.Replace("]", "]]");
                name = "[" + name + "]";
            }
            return name;
        }

        /// <summary>
        /// Execute a database query - return false if it failed - true if it worked.
        /// </summary>
        /// <returns>the logical opposite of 'database failure'</returns>
        public bool Execute()
        {
            if (DisableUpdates && detectUpdate())
            {
                Console.WriteLine("Query disabled: " + sql);
                // Blocked updates report success so callers continue as if the statement ran.
                return true;
            }
                                
            DbProviderFactory factory = Factory(database);
            if (factory == null)
            {
                return false;
            }

            if (cacheMemory != null)
            {
                // Any executed statement invalidates cached query results for this database.
                cacheMemory.RegisterModificationQuery(database);
            }
            
            PreprocessSql(factory);

            DbCommand command = factory.CreateCommand();
            command.Connection = Connection(database);
            if (command.Connection == null)
            {
                return false;
            }
            command.CommandText = sql;
            command.Transaction = TransactionEngine.GetCurrentTransaction();
            ProcessParameters(command);
            // Parameters are consumed by each run and must be added again for the next one.
            pars.Clear();

            try
            {
                command.ExecuteNonQuery();
                if (PrintSQL)
                {
                    Console.WriteLine(sql);
                }
            }
            catch (Exception e)
            {
                ReportDBError(e, sql);
                return false;
            }
            return true;
        }

        private void PreprocessSql(DbProviderFactory factory)
        {
            if(factory is OdbcFactory)
            {
                foreach(string s in this.pars.Keys)
                {
                    // ODBC uses positional "?" markers, so the "Option" form is replaced first;
                    // otherwise "@xOption" would become "?Option".
                    sql = sql.Replace(String.Format("@{0}Option", s), "?");
                    sql = sql.Replace(String.Format("@{0}", s), "?");
                }
            }
        }
        
        /// <summary>
        /// Reload data and set the current row where it was, if possible.
        /// </summary>
        /// <returns>true if the data source was reloaded.</returns>
        public bool ReinitSource()
        {
            if (cacheMemory != null)
            {
                DataTable tbl = null;
                // A cache hit replaces the result table only when the cache returns one, and still
                // consumes the parameters.
                if (cacheMemory.ReadCache(database, sql, this.pars, out tbl))
                {
                    if (tbl != null)
                    {
                        table = tbl;
                    }
                    pars.Clear();
                    return true;
                }
            }
            return InitSource();
        }

        /// <summary>
        /// Initialize the data source by executing the query over the database backend.
        /// The result set will be stored in the DataTable table
        /// </summary>
        /// <returns>true if the resource is successfully initialized/loaded</returns>
        public bool InitSource()
        {

            // Do not register as query - since a 'new/insert' condition might easily trick another database query.
            bool testUpdate = detectUpdate();
            // Modification statements run through InitSource are not counted as queries and
            // invalidate the cache instead of being stored.
            if (DisableUpdates & testUpdate)
            {
                Console.WriteLine("Query disabled: " + sql);
                return true;
            }

            DbProviderFactory factory = Factory(database);
            if (factory == null)
            {
                return false;
            }
            PreprocessSql(factory);

            DbCommand command = factory.CreateCommand();
            command.Connection = Connection(database);
            if (command.Connection == null)
            {
                return false;
            }
            command.CommandText = sql;
            command.Transaction = TransactionEngine.GetCurrentTransaction();
            if (!testUpdate)
            {
                GlobalQueryStats++;
            }

            ProcessParameters(command);

            adapter = factory.CreateDataAdapter();
            adapter.SelectCommand = command;
            table = new DataTable();
                
            try
            {
                adapter.Fill(table);
                if (PrintSQL)
                {
                    Console.WriteLine(sql);
                }
                if (cacheMemory != null)
                {
                    if (!testUpdate)
                    {
                        cacheMemory.RegisterDataQuery(database, sql, pars, table);
                    }
                    else
                    {
                        cacheMemory.RegisterModificationQuery(database);
                    }
                }
            }
            catch (Exception e)
            {
                ReportDBError(e, sql);
                return false;
            }
            finally
            {
                // Parameters are cleared whether the fill worked or failed.
                pars.Clear();
            }
            return true;
        }

        /// <summary>
        /// Check index fro the active data source
        /// </summary>
        /// <param name="row">Index to check</param>
        /// <returns>true if within range, false if outside</returns>
        public bool HasRow(int row)
        {
            if (table == null)
            {
                return false;
            }
            return row >= 0 && row < table.DefaultView.Count;
        }

        /// <summary>
        /// Creates a new row to edit and then apply to the database.
        /// The new row is kept in position 0, anyhow!
        /// </summary>
        /// <returns>true if the attempt was successful.</returns>
        public bool CreateNewRow()
        {
            if (table == null)
            {
                return false;
            }
            DataRow row = table.NewRow();
            // The new row is inserted at position 0, so existing row indexes shift up by one.
            table.Rows.InsertAt(row, 0);
            return true;
        }

        /// <summary>
        /// Find the number of rows in the result set.
        /// </summary>
        /// <returns>the number of data rows</returns>
        public int RowCount()
        {
            if (table == null)
            {
                return 0;
            }
            return table.DefaultView.Count;
        }

        /// <summary>
        /// Read the data content of a row.
        /// </summary>
        /// <param name="row">row in table</param>
        /// <returns></returns>
        public DataRowView ReadRow(int row)
        {
            return table.DefaultView[row];
        }

        /// <summary>
        /// Read identity
        /// </summary>
        /// <returns></returns>
        public int ReadIdentity()
        {
            if (RowCount() != 1)
            {
                return -1;
            }
            // Expects exactly one row with a decimal in its first column; any other row count
            // gives -1.
            return (int)(decimal)table.DefaultView[0][0];
        }

        /// <summary>
        /// Invoke error reporting
        /// </summary>
        /// <param name="sqlEx"></param>
        /// <param name="query"></param>
        private void ReportDBError(Exception sqlEx, string query)
        {
            bool debug = false;
            try {
                string name = ConfigurationManager.AppSettings["DebugSQL"];
                // Only the exact value "true" turns on the error dialog; console output depends on
                // QuietDatabase.
                if (name != null && name.Equals("true")) {
                    debug = true;
                }
            } catch (Exception) {
            }
            if (debug)
            {
                UserMessages.DisplayDatabaseAccessError(sqlEx);
            }
            if (!QuietDatabase)
            {
                Console.WriteLine("Query: " + query);
                Console.WriteLine("Error: " + sqlEx);
            }
        }
    }
}
