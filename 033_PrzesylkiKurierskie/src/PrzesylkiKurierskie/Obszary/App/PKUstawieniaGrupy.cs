/*
 * Maps one row of the PKUstawieniaGrupy table to a bindable object and gives it static read
 * methods and instance insert, update and delete methods. Every data method first checks
 * App.IsWebApp: if it is set, the call is sent as a POST through WebAPICommonClient with the
 * method name and arguments, and nothing runs locally; otherwise it runs SQL through GetCommand on
 * the given transaction. Results come back wrapped in Result objects, not as thrown exceptions,
 * apart from DajObiekt. Rows are turned into objects only by ReaderToObject, so every SELECT here
 * lists the same six columns in the same order. The lazy PKUstawieniaCollection property links a
 * group to its PKUstawienia rows by matching their GrupaSymbol to this Symbol.
 */
namespace PrzesylkiKurierskie.Obszary.App{
    /// <summary>
    /// Identity is the Symbol value: Equals and GetHashCode both use it, so two separately loaded
    /// instances with the same Symbol count as equal in collections and lookups.
    /// </summary>
    public class PKUstawieniaGrupy : Infra.KlasyBazowe.InfraModelBase, Infra.Interfejsy.IDajOpis{
        public PKUstawieniaGrupy(){

        }
        private int _NrKol;
        /// <summary>
        /// Cache behind PKUstawieniaCollection; it stays null until the first successful load and
        /// is never reloaded after that, even if Symbol changes.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<PrzesylkiKurierskie.Obszary.App.PKUstawienia> _PKUstawieniaCollection;

        /// <summary>
        /// Maximum Symbol length, exposed through LengthSymbol; the Symbol setter does not check
        /// it, so any limit must be applied by callers.
        /// </summary>
        private static int _LengthSymbol = 5;
        public static int LengthSymbol => _LengthSymbol; 
        private string _Symbol = string.Empty;
        public string Symbol{
            get{
                return _Symbol;
            }
            set{
                SetProperty<string>(ref _Symbol , value, "Symbol", null);
            }
        }

        private static int _LengthNazwa = 128;
        public static int LengthNazwa => _LengthNazwa; 
        private string _Nazwa = string.Empty;
        public string Nazwa{
            get{
                return _Nazwa;
            }
            set{
            
    // SetProperty raises the change notice for Nazwa itself; the extra notice for ModelOpisProsty
    // is needed because that description is computed from Nazwa through DajOpis and has no setter
    // of its own to announce the change.
    SetProperty<string>(ref _Nazwa , value, "Nazwa", null);
    OnPropertyChanged("ModelOpisProsty");

            }
        }

        private static int _LengthIkona = 128;
        public static int LengthIkona => _LengthIkona; 
        private string _Ikona = string.Empty;
        public string Ikona{
            get{
                return _Ikona;
            }
            set{
                SetProperty<string>(ref _Ikona , value, "Ikona", null);
            }
        }
        public int NrKol{
            get{
                return _NrKol;
            }
            set{
                SetProperty<int>(ref _NrKol , value, "NrKol", null);
            }
        }
        
        /// <summary>
        /// Both descriptions resolve to Nazwa, so a group with an empty name shows an empty
        /// description.
        /// </summary>
        public override string ModelOpisProsty => DajOpis();
        
        public override string ModelOpisZlozony => ModelOpisProsty;
        
        /// <summary>
        /// Instances match only when their runtime types are identical and their Symbol strings are
        /// equal by ordinal comparison; Nazwa, Ikona and NrKol are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj == null) || this.GetType() != obj.GetType())
            {
                return false;
            }
            else
            {    if ((obj as PKUstawieniaGrupy).Symbol == this.Symbol){
                    return true;
                }
                else{
                    return false;
                }
            }
        }

        /// <summary>
        /// The hash comes from the Symbol text alone, which keeps it consistent with Equals:
        /// instances that compare equal always produce the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            return unchecked("".ToString() + Symbol.ToString()).GetHashCode();
        }

        public string DajOpis(){
            return Nazwa;
        }
        
        /// <summary>
        /// Left out of JSON so that serializing a group for the web API does not start this lazy
        /// database query or carry the child rows along.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public System.Collections.ObjectModel.ObservableCollection<PKUstawienia> PKUstawieniaCollection{
            get{
                // The first read loads every PKUstawienia whose GrupaSymbol equals this Symbol and
                // blocks on the task with .Result. If the load reports !OK, the field stays null,
                // the getter returns null, and the next read tries the query again.
                if (_PKUstawieniaCollection == null)
                {
                    var p = PKUstawienia.DajWszystkoFilterByParameterList
                        (
                            new System.Collections.Generic.List<Infra.KlasyBazowe.FilterParameter>() {
                        new Infra.KlasyBazowe.FilterParameter(){
                            Operator = "=",
                            ParameterName = "GrupaSymbol",
                            Value = this.Symbol,

                        }
                            }
                        ).Result;
                    if (p.OK)
                    {
                        _PKUstawieniaCollection = new System.Collections.ObjectModel.ObservableCollection<PrzesylkiKurierskie.Obszary.App.PKUstawienia>(p.Value);
                    }
                }
                return _PKUstawieniaCollection;
            }
        }
        
        
        /// <summary>
        /// Returns every row of the table in whatever order the database gives, since the query has
        /// no ORDER BY. An empty table gives Success with an empty list, not an error.
        /// </summary>
        public static async System.Threading.Tasks.Task<Infra.KlasyBazowe.Result<System.Collections.Generic.IEnumerable<PrzesylkiKurierskie.Obszary.App.PKUstawieniaGrupy>>> DajWszystko(System.Data.SqlClient.SqlTransaction trn = null)
        {
            if (Infra.KlasyBazowe.Aplikacja.App.IsWebApp)
            {
                return await Infra.WebAPI.Client.WebAPICommonClient.GetResultPOST<Infra.KlasyBazowe.Result<System.Collections.Generic.IEnumerable<PKUstawieniaGrupy>>>(null, new object[] { trn }, "DajWszystko");
            }
            try
            {
                var list = new System.Collections.Generic.List<PrzesylkiKurierskie.Obszary.App.PKUstawieniaGrupy>();
                // GetCommand binds the command to trn when one is given, so the read can see
                // uncommitted changes made earlier in the same transaction.
                var cmd = GetCommand(trn);
                cmd.CommandText = "SELECT t1.Symbol, t1.Nazwa, t1.Ikona, t1.NrKol, t1.Oper, t1.DataCzas FROM PKUstawieniaGrupy t1";
                var initial = true;
                // The connection is opened only if it is closed, and initial records that, so the
                // finally block closes only a connection this method opened itself and leaves a
                // caller's open connection open.
                if (cmd.Connection.State == System.Data.ConnectionState.Open)
                {
                    initial = false;
                }
                else
                {
                    cmd.Connection.Open();
                }
                try
                {
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            list.Add(ReaderToObject(reader));
                        }
                        reader.Close();
                    }
                }
                finally
                {
                    if (initial)
                    {
                        if (cmd.Connection.State == System.Data.ConnectionState.Open)
                        {
                            cmd.Connection.Close();
                        }
                    }
                }
                // Any exception from opening, executing or reading is caught below and turned into
                // an Error result that holds the message and the exception; nothing is thrown to
                // the caller.
                return Infra.KlasyBazowe.Result<System.Collections.Generic.IEnumerable<PKUstawieniaGrupy>>.Success(list);
            }
            catch (System.Exception e)
            {
                return Infra.KlasyBazowe.Result<System.Collections.Generic.IEnumerable<PKUstawieniaGrupy>>.Error("Błąd pobierania danych", e.Message, e);
            }
        }
        /// <summary>
        /// Checks one filter before its name and operator are written into SQL text. The name must
        /// begin with a letter or underscore and hold only letters, digits and underscores, so
        /// "NrKol" passes while "t1.NrKol" or "Nr Kol" fails.
        /// </summary>
        private static bool CzyFiltrPoprawny(Infra.KlasyBazowe.FilterParameter p)
        {
            if (string.IsNullOrEmpty(p.ParameterName) || !System.Text.RegularExpressions.Regex.IsMatch(p.ParameterName, "^[A-Za-z_][A-Za-z0-9_]*$"))
            {
                return false;
            }
            // The operator is trimmed and uppercased only for this check, so " like " is accepted,
            // and a null operator becomes "" and is rejected. Nine operators are allowed.
            var op = (p.Operator ?? "").Trim().ToUpperInvariant();
            return op == "=" || op == "<>" || op == "!=" || op == "<" || op == ">" || op == "<=" || op == ">=" || op == "LIKE" || op == "NOT LIKE";
        }
        /// <summary>
        /// Builds a WHERE clause from the filter list and joins all conditions with AND. There is
        /// no OR or grouping. Values are always sent as SQL parameters, never placed in the text.
        /// </summary>
        public static async System.Threading.Tasks.Task<Infra.KlasyBazowe.Result<System.Collections.Generic.IEnumerable<PrzesylkiKurierskie.Obszary.App.PKUstawieniaGrupy>>> DajWszystkoFilterByParameterList(System.Collections.Generic.List<Infra.KlasyBazowe.FilterParameter> parameters, System.Data.SqlClient.SqlTransaction trn = null)
        {
            if (Infra.KlasyBazowe.Aplikacja.App.IsWebApp)
            {
                return await Infra.WebAPI.Client.WebAPICommonClient.GetResultPOST<Infra.KlasyBazowe.Result<System.Collections.Generic.IEnumerable<PKUstawieniaGrupy>>>(null, new object[] { parameters, trn }, "DajWszystkoFilterByParameterList");
            }
            try
            {
                var list = new System.Collections.Generic.List<PrzesylkiKurierskie.Obszary.App.PKUstawieniaGrupy>();
                var cmd = GetCommand(trn);
                var sql = "SELECT t1.Symbol, t1.Nazwa, t1.Ikona, t1.NrKol, t1.Oper, t1.DataCzas FROM PKUstawieniaGrupy t1";
                // A null or empty list skips the WHERE part entirely and returns the whole table,
                // the same as DajWszystko.
                if (parameters != null && parameters.Count > 0)
                {
                    // first starts false, so no AND comes before the first condition; after that
                    // it is true and AND goes before each later one. With two filters you get
                    // "WHERE c0 AND c1".
                    bool first = false;
                    var s = new System.Text.StringBuilder();
                    s.Append(sql);
                    s.Append(" WHERE ");
                    for (int i = 0; i < parameters.Count; i++)
                    {
                        var p = parameters[i];
                        // A single bad filter stops the whole call and returns an Error before
                        // anything runs. Conditions do not get partly applied.
                        if (!CzyFiltrPoprawny(p))
                        {
                            return Infra.KlasyBazowe.Result<System.Collections.Generic.IEnumerable<PKUstawieniaGrupy>>.Error("Błąd pobierania danych", "Nieprawidłowy parametr filtru", null);
                        }
                        if (first)
                        {
                            s.Append(" AND ");
                        }
                        first = true;
                        // Each condition becomes "t1.<name> <op> @<index><name>", for example the
                        // first filter GrupaSymbol = "A" gives t1.GrupaSymbol = @0GrupaSymbol. The
                        // index prefix keeps parameter names distinct when the same column is
                        // filtered twice.
                        s.Append(string.Format("t1.{0} {1} @{2}{3}", p.ParameterName, p.Operator, i, p.ParameterName));
                        // A null filter value is sent as DBNull. With "=", a condition against
                        // NULL matches no rows, so to find NULLs the caller needs a different
                        // filter.
                        cmd.Parameters.AddWithValue(string.Format("@{0}{1}", i, p.ParameterName), p.Value == null ? System.DBNull.Value : p.Value);
                    }
                    sql = s.ToString();
                }
                cmd.CommandText = sql;
                var initial = true;
                if (cmd.Connection.State == System.Data.ConnectionState.Open)
                {
                    initial = false;
                }
                else
                {
                    cmd.Connection.Open();
                }
                try
                {
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            list.Add(ReaderToObject(reader));
                        }
                        reader.Close();
                    }
                }
                finally
                {
                    if (initial)
                    {
                        if (cmd.Connection.State == System.Data.ConnectionState.Open)
                        {
                            cmd.Connection.Close();
                        }
                    }
                }
                return Infra.KlasyBazowe.Result<System.Collections.Generic.IEnumerable<PKUstawieniaGrupy>>.Success(list);
            }
            catch (System.Exception e)
            {
                return Infra.KlasyBazowe.Result<System.Collections.Generic.IEnumerable<PKUstawieniaGrupy>>.Error("Błąd pobierania danych", e.Message, e);
            }
        }
        
        /// <summary>
        /// Looks up one group by its Symbol. If the query returns several rows, only the first is
        /// used. If it returns none, the result is an Error with code OBJECTNOTFOUND. This method
        /// has no catch, so a database exception surfaces through the returned task instead of as
        /// an Error result.
        /// </summary>
        public static async System.Threading.Tasks.Task<Infra.KlasyBazowe.Result<PrzesylkiKurierskie.Obszary.App.PKUstawieniaGrupy>> DajObiekt(string _Symbol,  System.Data.SqlClient.SqlTransaction trn = null)
        {
            if (Infra.KlasyBazowe.Aplikacja.App.IsWebApp)
            {
                return await Infra.WebAPI.Client.WebAPICommonClient.GetResultPOST<Infra.KlasyBazowe.Result<PKUstawieniaGrupy>>(null, new object[] { _Symbol, trn }, "DajObiekt");
            }
            PrzesylkiKurierskie.Obszary.App.PKUstawieniaGrupy ret = null;
            var cmd = GetCommand(trn);
            cmd.CommandText = "SELECT t1.Symbol, t1.Nazwa, t1.Ikona, t1.NrKol, t1.Oper, t1.DataCzas FROM PKUstawieniaGrupy t1 WHERE t1.Symbol=@Symbol";
            // A null symbol is sent as DBNull, and "Symbol = NULL" matches no row, so the method
            // then ends with OBJECTNOTFOUND.
            cmd.Parameters.AddWithValue("@Symbol", _Symbol == null ? System.DBNull.Value : (object)_Symbol);
            var initial = true;
            if (cmd.Connection.State == System.Data.ConnectionState.Open)
            {
                initial = false;
            }
            else
            {
                cmd.Connection.Open();
            }
            try
            {
                using (var reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        ret = ReaderToObject(reader);
                    }
                    reader.Close();
                }
            }
            finally
            {
                if (initial)
                {
                    if (cmd.Connection.State == System.Data.ConnectionState.Open)
                    {
                        cmd.Connection.Close();
                    }
                }
            }
            // ret is set only when the reader produced a row, so null here means the Symbol was
            // not found.
            if (ret != null)
            {
                return Infra.KlasyBazowe.Result<PKUstawieniaGrupy>.Success(ret);
            }
            else
            {
                return Infra.KlasyBazowe.Result<PKUstawieniaGrupy>.Error("OBJECTNOTFOUND", "", null);
            }
        }
        /// <summary>
        /// Inserts this object as a new row, with Oper and DataCzas taken from their current
        /// values. On success the Success result wraps this same instance, not a reloaded copy.
        /// </summary>
        public async System.Threading.Tasks.Task<Infra.KlasyBazowe.Result<PrzesylkiKurierskie.Obszary.App.PKUstawieniaGrupy>> Dodaj(System.Data.SqlClient.SqlTransaction trn = null)
        {
            if (Infra.KlasyBazowe.Aplikacja.App.IsWebApp)
            {
                return await Infra.WebAPI.Client.WebAPICommonClient.GetResultPOST<Infra.KlasyBazowe.Result<PKUstawieniaGrupy>>(this, new object[] { trn }, "Dodaj");
            }
            // errorMsg is never filled in, so the early return below is never taken and the insert
            // always goes ahead.
            var errorMsg = "";

            if (errorMsg != "")
            {
                return Infra.KlasyBazowe.Result<PrzesylkiKurierskie.Obszary.App.PKUstawieniaGrupy>.Error(errorMsg, "RECORDNOTINSERTED", null);
            }
            // Without a caller transaction the method opens its own and then owns it: it commits
            // after one or more rows are inserted, and rolls back when no row is inserted or an
            // exception occurs. A transaction passed in by the caller is never committed or rolled
            // back here.
            var internalTransaction = false;
            if (trn == null)
            {
                trn = GetTransaction();
                internalTransaction = true;
            }
            var cmd = GetCommand(trn);
            cmd.CommandText = "INSERT INTO PKUstawieniaGrupy(Symbol, Nazwa, Ikona, NrKol, Oper, DataCzas) VALUES (@Symbol, @Nazwa, @Ikona, @NrKol, @Oper, @DataCzas)";
            cmd.Parameters.AddWithValue("@Symbol", Symbol == null ? System.DBNull.Value : (object)Symbol);
            cmd.Parameters.AddWithValue("@Nazwa", Nazwa == null ? System.DBNull.Value : (object)Nazwa);
            cmd.Parameters.AddWithValue("@Ikona", Ikona == null ? System.DBNull.Value : (object)Ikona);
            cmd.Parameters.AddWithValue("@NrKol", NrKol == null ? System.DBNull.Value : (object)NrKol);
            // Oper and DataCzas are inherited members. Insert writes them as they are, so callers
            // that want them stamped have to set them first, as Usun does.
            cmd.Parameters.AddWithValue("@Oper", Oper == null ? System.DBNull.Value : (object)Oper);
            cmd.Parameters.AddWithValue("@DataCzas", DataCzas == null ? System.DBNull.Value : (object)DataCzas);
            var closeCnn = true;
            if (cmd.Connection.State == System.Data.ConnectionState.Open)
            {
                closeCnn = false;
            }
            else
            {
                cmd.Connection.Open();
            }
            Infra.KlasyBazowe.Result<PrzesylkiKurierskie.Obszary.App.PKUstawieniaGrupy> ret = null;
            try
            {
                // ExecuteNonQuery returns the number of affected rows, and for a single-row INSERT
                // that is 1. A violated key, for example a duplicate Symbol, throws and is handled
                // in the catch block.
                var a = cmd.ExecuteNonQuery();
                if (a > 0)
                {
                    ret = Infra.KlasyBazowe.Result<PKUstawieniaGrupy>.Success(this);
                }
                else
                {
                    ret = Infra.KlasyBazowe.Result<PKUstawieniaGrupy>.Error("Nie dopisano pozycji", "RECORDNOTINSERTED", null);
                }
                if (internalTransaction)
                {
                    if (a > 0)
                    {
                        trn.Commit();
                    }
                    else
                    {
                        trn.Rollback();
                    }
                }
            }
            catch (System.Exception e)
            {
                // The exception text becomes the Error message and RECORDNOTINSERTED its code, so
                // the caller never sees the raw exception thrown.
                if (internalTransaction)
                {
                    trn.Rollback();
                }

                ret = Infra.KlasyBazowe.Result<PKUstawieniaGrupy>.Error(e.Message, "RECORDNOTINSERTED", e);
            }
            finally
            {
                // The connection is also closed when the method made its own transaction, because
                // that transaction has already been committed or rolled back and the connection is
                // not needed any more.
                if ((closeCnn) || (internalTransaction))
                {
                    if (cmd.Connection.State == System.Data.ConnectionState.Open)
                    {
                        cmd.Connection.Close();
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Updates the row whose key is _OldSymbol, and can change Symbol too. For example,
        /// renaming "A" to "B" means setting Symbol to "B" and passing "A". When the key stays the
        /// same, pass the current Symbol.
        /// </summary>
        public async System.Threading.Tasks.Task<Infra.KlasyBazowe.Result<PrzesylkiKurierskie.Obszary.App.PKUstawieniaGrupy>> Zmien(string _OldSymbol, System.Data.SqlClient.SqlTransaction trn = null)
        {
            if (Infra.KlasyBazowe.Aplikacja.App.IsWebApp)
            {
                return await Infra.WebAPI.Client.WebAPICommonClient.GetResultPOST<Infra.KlasyBazowe.Result<PKUstawieniaGrupy>>(this, new object[] { _OldSymbol, trn }, "Zmien");
            }
            var errorMsg = "";

            if (errorMsg != "")
            {
                return Infra.KlasyBazowe.Result<PrzesylkiKurierskie.Obszary.App.PKUstawieniaGrupy>.Error(errorMsg, "RECORDNOTMODIFIED", null);
            }
            var internalTransaction = false;
            if (trn == null)
            {
                trn = GetTransaction();
                internalTransaction = true;
            }
            var cmd = GetCommand(trn);
            // Every column, the key included, is overwritten from this instance, so fields the
            // caller never loaded, still holding defaults such as "" or 0, replace the stored
            // values.
            cmd.CommandText = "UPDATE PKUstawieniaGrupy SET Symbol=@Symbol, Nazwa=@Nazwa, Ikona=@Ikona, NrKol=@NrKol, Oper=@Oper, DataCzas=@DataCzas WHERE Symbol=@OldSymbol";
            cmd.Parameters.AddWithValue("@Symbol", Symbol == null ? System.DBNull.Value : (object)Symbol);
            cmd.Parameters.AddWithValue("@Nazwa", Nazwa == null ? System.DBNull.Value : (object)Nazwa);
            cmd.Parameters.AddWithValue("@Ikona", Ikona == null ? System.DBNull.Value : (object)Ikona);
            cmd.Parameters.AddWithValue("@NrKol", NrKol == null ? System.DBNull.Value : (object)NrKol);
            cmd.Parameters.AddWithValue("@Oper", Oper == null ? System.DBNull.Value : (object)Oper);
            cmd.Parameters.AddWithValue("@DataCzas", DataCzas == null ? System.DBNull.Value : (object)DataCzas);
            // If no row has the old symbol, zero rows are affected and the result is
            // RECORDNOTMODIFIED, with any transaction the method made itself rolled back.
            cmd.Parameters.AddWithValue("@OldSymbol", _OldSymbol == null ? System.DBNull.Value : (object)_OldSymbol);
            var closeCnn = true;
            if (cmd.Connection.State == System.Data.ConnectionState.Open)
            {
                closeCnn = false;
            }
            else
            {
                cmd.Connection.Open();
            }
            Infra.KlasyBazowe.Result<PrzesylkiKurierskie.Obszary.App.PKUstawieniaGrupy> ret = null;
            try
            {
                var a = cmd.ExecuteNonQuery();
                // Success is reported for any positive count of rows. That count can be more than
                // one only if several rows share the old symbol.
                if (a > 0)
                {
                    ret = Infra.KlasyBazowe.Result<PKUstawieniaGrupy>.Success(this);
                }
                else
                {
                    ret = Infra.KlasyBazowe.Result<PrzesylkiKurierskie.Obszary.App.PKUstawieniaGrupy>.Error("Nie zmieniono żadnej pozycji", "RECORDNOTMODIFIED", null);
                }
                if (internalTransaction)
                {
                    if (a > 0)
                    {
                        trn.Commit();
                    }
                    else
                    {
                        trn.Rollback();
                    }
                }
            }
            catch (System.Exception e)
            {
                if (internalTransaction)
                {
                    trn.Rollback();
                }

                ret = Infra.KlasyBazowe.Result<PKUstawieniaGrupy>.Error(e.Message, "RECORDNOTMODIFIED", e);
            }
            finally
            {
                if ((closeCnn) || (internalTransaction))
                {
                    if (cmd.Connection.State == System.Data.ConnectionState.Open)
                    {
                        cmd.Connection.Close();
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Deletes the row with this Symbol. It first writes the current login and time into the
        /// row through Zmien, using the same transaction, so both the stamp and the delete commit
        /// or roll back together when the method owns the transaction.
        /// </summary>
        public async System.Threading.Tasks.Task<Infra.KlasyBazowe.Result<bool>> Usun(System.Data.SqlClient.SqlTransaction trn = null)
        {
            if (Infra.KlasyBazowe.Aplikacja.App.IsWebApp)
            {
                return await Infra.WebAPI.Client.WebAPICommonClient.GetResultPOST<Infra.KlasyBazowe.Result<bool>>(this, new object[] { trn }, "Usun");
            }
            var errorMsg = "";

            if (errorMsg != "")
            {
                return Infra.KlasyBazowe.Result<bool>.Error(errorMsg, "RECORDNOTDELETED", null);
            }
            var internalTransaction = false;
            if (trn == null)
            {
                trn = GetTransaction();
                internalTransaction = true;
            }
            Infra.KlasyBazowe.Result<bool> ret = null;
            bool closeCnn = true;
            System.Data.SqlClient.SqlCommand cmd = null;
            // These values are set on the instance before any SQL runs, so they stay on the object
            // even if the delete later fails.
            this.Oper = Infra.KlasyBazowe.Aplikacja.App.Login;
            this.DataCzas = System.DateTime.Now;
            try
            {
                // Zmien gets Symbol as both the new and the old key, so the key stays the same.
                // Its Result is not inspected: Zmien catches its own exceptions, so the DELETE
                // runs whatever the stamp update returned.
                await Zmien(Symbol, trn);
                // cmd starts as null and is assigned only here, which is why the finally block
                // checks it for null before touching the connection.
                cmd = GetCommand(trn);
                cmd.CommandText = "DELETE FROM PKUstawieniaGrupy WHERE Symbol=@Symbol";
                cmd.Parameters.AddWithValue("@Symbol", Symbol == null ? System.DBNull.Value : (object)Symbol);
                if (cmd.Connection.State == System.Data.ConnectionState.Open)
                {
                    closeCnn = false;
                }
                else
                {
                    cmd.Connection.Open();
                }
                // Zero deleted rows, for instance when the Symbol no longer exists, give
                // RECORDNOTDELETED and a rollback of the method's own transaction, and that
                // rollback also undoes the stamp written by Zmien.
                var a = cmd.ExecuteNonQuery();
                if (a > 0)
                {
                    ret = Infra.KlasyBazowe.Result<bool>.Success(true);
                }
                else
                {
                    ret = Infra.KlasyBazowe.Result<bool>.Error("Nie usunięto żadnej pozycji", "RECORDNOTDELETED", null);
                }
                if (internalTransaction)
                {
                    if (a > 0)
                    {
                        trn.Commit();
                    }
                    else
                    {
                        trn.Rollback();
                    }
                }
            }
            catch (System.Exception e)
            {
                if (internalTransaction)
                {
                    trn.Rollback();
                }

                ret = Infra.KlasyBazowe.Result<bool>.Error(e.Message, "RECORDNOTDELETED", e);
            }
            finally
            {
                // As in Dodaj, the connection is closed when this method opened it or when it made
                // and finished its own transaction.
                if ((closeCnn) || (internalTransaction))
                {
                    if (cmd != null && cmd.Connection.State == System.Data.ConnectionState.Open)
                    {
                        cmd.Connection.Close();
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Builds one object from the reader's current row. A NULL column leaves that property at
        /// its default: "" for the strings, 0 for NrKol, and the inherited default for Oper and
        /// DataCzas.
        /// </summary>
        public static PrzesylkiKurierskie.Obszary.App.PKUstawieniaGrupy ReaderToObject(System.Data.SqlClient.SqlDataReader reader, bool uzyjNazwKolumnZamiastIndexow = false)
        {
            int cIndex = -1;
            var ret = new PrzesylkiKurierskie.Obszary.App.PKUstawieniaGrupy();
            // Positional mode expects exactly this column order: Symbol, Nazwa, Ikona, NrKol,
            // Oper, DataCzas. Every SELECT in this class uses that order, so adding or moving a
            // column in one query means changing all of them.
            if (uzyjNazwKolumnZamiastIndexow == false)
            {
                cIndex = 0;
                if (!reader.IsDBNull(cIndex)) ret.Symbol = reader.GetString(cIndex);
                cIndex++;
                if (!reader.IsDBNull(cIndex)) ret.Nazwa = reader.GetString(cIndex);
                cIndex++;
                if (!reader.IsDBNull(cIndex)) ret.Ikona = reader.GetString(cIndex);
                cIndex++;
                if (!reader.IsDBNull(cIndex)) ret.NrKol = reader.GetInt32(cIndex);
                cIndex++;
                if (!reader.IsDBNull(cIndex)) ret.Oper = reader.GetString(cIndex);
                cIndex++;
                if (!reader.IsDBNull(cIndex)) ret.DataCzas = reader.GetDateTime(cIndex);
                cIndex++;
            }
            else
            {
                // Named mode finds each column with GetOrdinal. For an absent name GetOrdinal
                // throws, the catch turns that into -1, and the property is skipped. This allows
                // queries that return only some of the columns, in any order.
                try
                {
                    cIndex = reader.GetOrdinal("Symbol");
                }
                catch
                {
                    cIndex = -1;
                }
                // The post-increment of cIndex has no effect, because cIndex is set again by the
                // next GetOrdinal call before anyone reads it.
                if ((cIndex >= 0 && !reader.IsDBNull(cIndex)))
                {
                    ret.Symbol = reader.GetString(cIndex++);
                }
                try
                {
                    cIndex = reader.GetOrdinal("Nazwa");
                }
                catch
                {
                    cIndex = -1;
                }
                if ((cIndex >= 0 && !reader.IsDBNull(cIndex)))
                {
                    ret.Nazwa = reader.GetString(cIndex++);
                }
                try
                {
                    cIndex = reader.GetOrdinal("Ikona");
                }
                catch
                {
                    cIndex = -1;
                }
                if ((cIndex >= 0 && !reader.IsDBNull(cIndex)))
                {
                    ret.Ikona = reader.GetString(cIndex++);
                }
                try
                {
                    cIndex = reader.GetOrdinal("NrKol");
                }
                catch
                {
                    cIndex = -1;
                }
                if ((cIndex >= 0 && !reader.IsDBNull(cIndex)))
                {
                    ret.NrKol = reader.GetInt32(cIndex);
                }
                try
                {
                    cIndex = reader.GetOrdinal("Oper");
                }
                catch
                {
                    cIndex = -1;
                }
                if ((cIndex >= 0 && !reader.IsDBNull(cIndex)))
                {
                    ret.Oper = reader.GetString(cIndex++);
                }
                try
                {
                    cIndex = reader.GetOrdinal("DataCzas");
                }
                catch
                {
                    cIndex = -1;
                }
                if ((cIndex >= 0 && !reader.IsDBNull(cIndex)))
                {
                    ret.DataCzas = reader.GetDateTime(cIndex);
                }
            }
            return ret;
        }
        /// <summary>
        /// Copies the six named columns of a DataRow into a new object and skips NULL values.
        /// Unlike named reader mode, all six columns must exist in the row's table, because
        /// DataRow.IsNull throws for an unknown column name.
        /// </summary>
        public static PrzesylkiKurierskie.Obszary.App.PKUstawieniaGrupy DataRow2Entity(System.Data.DataRow row)
        {
            PrzesylkiKurierskie.Obszary.App.PKUstawieniaGrupy ret = new PrzesylkiKurierskie.Obszary.App.PKUstawieniaGrupy();

            // The direct casts need the column types to match exactly: string for the text
            // columns, int for NrKol, DateTime for DataCzas. Any other type throws
            // InvalidCastException.
            if (row.IsNull("Symbol") == false)
            {
                ret.Symbol = (string)row["Symbol"];
            }
            if (row.IsNull("Nazwa") == false)
            {
                ret.Nazwa = (string)row["Nazwa"];
            }
            if (row.IsNull("Ikona") == false)
            {
                ret.Ikona = (string)row["Ikona"];
            }
            if (row.IsNull("NrKol") == false)
            {
                ret.NrKol = (int)row["NrKol"];
            }
            if (row.IsNull("Oper") == false)
            {
                ret.Oper = (string)row["Oper"];
            }
            if (row.IsNull("DataCzas") == false)
            {
                ret.DataCzas = (System.DateTime)row["DataCzas"];
            }
            return ret;
        }
    } }
