/*
 * Maps rows of the XSlGmin table to a bindable model object, and reads, inserts, updates and
 * deletes those rows. Every data method first checks Aplikacja.App.IsWebApp; if it is set, the
 * call is posted to the web API under the method's own name, and otherwise it runs SQL through
 * GetCommand and GetTransaction from the base class. Reads left-join XSlPow so that each record
 * arrives with its LpPow_OPIS text already filled. When that text is missing, the LpPow_OPIS
 * getter loads it in the background through XSlPow.DajObiekt. The connection is opened only when
 * it is closed, and it is closed again only by the method that opened it or that owns the
 * transaction.
 */
using System.Linq;
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Newtonsoft.Json;
using Infra.Attributes;
using Infra.Interfejsy;
using Infra.KlasyBazowe;
using Infra.Enums;
using Infra.WebAPI.Client;


namespace GarmeTor.Obszary.Geografia
{
    public class XSlGmin: InfraModelBase, IDajOpis
    {
        public XSlGmin()
        {
        }
        
        private string _NGmina = string.Empty;

        /// <summary>
        /// Maximum length value published through LengthNGmina. Nothing in the NGmina setter checks
        /// it.
        /// </summary>
        private static int _LengthNGmina = 50;

        public static int LengthNGmina { get { return _LengthNGmina; } }

        [SearchMember, ColumnMember(InfraModelSelectorColumnTypes.Column, "Nazwa", 2), DisplayMember]
        public string NGmina
        {
            get
            {
                return _NGmina;
            }
            set
            {
                SetProperty(ref _NGmina, value);
                // ModelOpisProsty is built from NGmina through DajOpis, so a name change must also
                // refresh anything bound to the description.
                OnPropertyChanged("ModelOpisProsty");
            }
        }
        
        private string _Status = string.Empty;

        /// <summary>
        /// Published through LengthStatus. The Status setter does not check it.
        /// </summary>
        private static int _LengthStatus = 3;

        public static int LengthStatus { get { return _LengthStatus; } }

        public string Status
        {
            get
            {
                return _Status;
            }
            set
            {
                SetProperty(ref _Status, value);
            }
        }
        
        private short _LpGmina;
		
        /// <summary>
        /// LpGmina is the record's identity: Equals, GetHashCode, ModelKlucz, DajObiekt, Zmien and
        /// Usun all use it to pick out the row.
        /// </summary>
        [SearchMember, ColumnMember(InfraModelSelectorColumnTypes.Column, "Symbol", 1), ValueMember]
        public short LpGmina
        {
            get
            {
                return _LpGmina;
            }
            set
            {
                SetProperty(ref _LpGmina, value);
            }
        }
        
        private short _LpPow;
		
        [ColumnMember(InfraModelSelectorColumnTypes.Column, "Powiat", 3)]
        public short LpPow
        {
            get
            {
                return _LpPow;
            }
            set
            {
                // The cached description is cleared only when the key really changes, so setting
                // the same value keeps it. It must be cleared before SetProperty raises its
                // notification, so that a listener reading LpPow_OPIS gets a fresh load and not
                // the old text.
                if (_LpPow != value)
                    _LpPow_OPIS = null;
                SetProperty(ref _LpPow, value);
                // Bound views are told to re-read the description, which starts the lazy load in
                // the getter.
                OnPropertyChanged("LpPow_OPIS");
            }
        }

        private string _LpPow_OPIS;

        /// <summary>
        /// Acts as a cache. A null value means "not loaded yet".
        /// </summary>
        public string LpPow_OPIS
        {
            get
            {
                // On a cache miss the getter starts GetLpPow_Opis without waiting and returns null
                // at once. When the load finishes, the setter raises a change notification, so
                // bindings pick up the text on their next read.
                if (_LpPow_OPIS == null)
                {
                    var _ = LpPow;
                    GetLpPow_Opis();
                }
				return _LpPow_OPIS;
            }
            
			set
            {
                SetProperty(ref _LpPow_OPIS, value);
            }
        }

        public async System.Threading.Tasks.Task<Result<XSlPow>> GetLpPow_Object()
        {
            // Uses the current _LpPow value and no transaction. The description for the linked
            // XSlPow row comes from its DajOpis.
            return await XSlPow.DajObiekt(_LpPow, null);
        }

        /// <summary>
        /// async void, so the caller cannot await it or see its exceptions; the catch below has to
        /// absorb them itself.
        /// </summary>
        async void GetLpPow_Opis()
        {
            try
            {
                var result = await GetLpPow_Object();
                // On an error result nothing is assigned, so the cache stays null and the next
                // read of LpPow_OPIS tries again.
                if (!result.HasErrors)
                {
                    // Goes through the property setter rather than the field, so the change
                    // notification reaches bound views.
                    LpPow_OPIS = result.Value.DajOpis();
                }
            }
            catch (Exception)
            {
                // The description stays null, so the next read starts another load.
            }
        }

        private string _KodGus = string.Empty;

        /// <summary>
        /// Published through LengthKodGus. The KodGus setter does not check it.
        /// </summary>
        private static int _LengthKodGus = 10;

        public static int LengthKodGus { get { return _LengthKodGus; } }

        [SearchMember, ColumnMember(InfraModelSelectorColumnTypes.Column, "Kod GUS", 4)]
        public string KodGus
        {
            get
            {
                return _KodGus;
            }
            set
            {
                SetProperty(ref _KodGus, value);
            }
        }

        public override string ModelOpisProsty
        {
            get { return DajOpis(); }
        }

        public override string ModelOpisZlozony
        {
            get { return ModelOpisProsty; }
        }

        public override string ModelKlucz
        {
            get
            {
                // Example: LpGmina 7 gives the key "7".
                return this.LpGmina.ToString();
            }
        }

        /// <summary>
        /// Two records are equal when they have the same runtime type and the same LpGmina, even if
        /// their other fields differ.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
                return false;

            if ((obj as XSlGmin).LpGmina == this.LpGmina)
                return true;

            return false;
        }

        public override int GetHashCode()
        {
            // Hashes only the text of LpGmina, the same field Equals compares, so records that are
            // equal always land in the same hash bucket.
            return ("" + this.LpGmina.ToString()).GetHashCode();
        }

        public string DajOpis()
        {
            return this.NGmina;
        }

        /// <summary>
        /// JsonIgnore keeps serialization from reading this property, which would otherwise run a
        /// database query for every serialized record.
        /// </summary>
        [JsonIgnore]
        public ObservableCollection<XSlMiast> XSlGmin_XSlMiast_FK1Collection
        {
            get
            {
                // Each read runs a new query for the XSlMiast rows whose LpGmina matches this
                // record, and blocks on .Result until it finishes. Repeated reads query again and
                // return a new collection each time.
                var result = XSlMiast.DajWszystkoFilterByParameterList(new List<FilterParameter> { new FilterParameter { Operator = "=", ParameterName = "LpGmina", Value = this.LpGmina } }).Result;
                // A failed query gives null instead of an empty collection, so callers must check
                // for null.
                if (result.HasErrors)
                    return null;
                return new ObservableCollection<XSlMiast>(result.Value);
            }
        }

        public static async System.Threading.Tasks.Task<Result<IEnumerable<XSlGmin>>> DajWszystko(SqlTransaction trn = null)
        {
            if (Aplikacja.App.IsWebApp)
            {
                // In web mode the transaction object is forwarded as an argument together with the
                // method name. No SQL runs locally.
                return (await WebAPICommonClient.GetResultPOST<Result<IEnumerable<XSlGmin>>>(null, new object[] { trn }, "DajWszystko"));
            }

            try
            {
                var list = new List<XSlGmin>();
                SqlCommand cmd = GetCommand(trn);
                // The LEFT OUTER JOIN keeps rows that have no matching XSlPow row; for those,
                // LpPow_OPIS comes back NULL. Column order here must match the positional branch
                // of ReaderToObject.
                cmd.CommandText = "SELECT t1.NGmina, t1.Status, t1.LpGmina, t1.LpPow, t1.KodGus, t1.Oper, t1.DataCzas, t2.NPowiat as LpPow_OPIS FROM XSlGmin t1 LEFT OUTER JOIN XSlPow t2 ON t2.LpPow = t1.LpPow ORDER BY t1.NGmina";

                // A connection that is already open belongs to the caller (for example, it is
                // carrying the caller's transaction), so it is left open afterwards.
                bool closeCnn = true;
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    closeCnn = false;
                }
                else
                {
                    cmd.Connection.Open();
                }
                try
                {
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // The positional mapping is used because this SELECT lists the columns
                            // in exactly the order that ReaderToObject expects.
                            list.Add(ReaderToObject(reader, false));
                        }
                        reader.Close();
                    }
                }
                finally
                {
                    // Only a connection this method opened is closed, and the finally block makes
                    // sure that happens even when reading throws.
                    if ((closeCnn) && cmd.Connection.State == ConnectionState.Open)
                    {
                        cmd.Connection.Close();
                    }
                }

                return Result<IEnumerable<XSlGmin>>.Success(list, "");
            }
            catch (Exception ex)
            {
                // Any database exception becomes an Error result with the exception attached, so
                // callers check HasErrors instead of catching.
                return Result<IEnumerable<XSlGmin>>.Error("Błąd pobierania danych", ex.Message, ex);
            }
        }

        public static async System.Threading.Tasks.Task<Result<IEnumerable<XSlGmin>>> DajWszystkoFilterByLpPow(short _LpPow, System.Data.SqlClient.SqlTransaction trn = null)
        {
            if (Aplikacja.App.IsWebApp)
            {
                return (await WebAPICommonClient.GetResultPOST<Result<IEnumerable<XSlGmin>>>(null, new object[] { _LpPow, trn }, "DajWszystkoFilterByLpPow"));
            }

            try
            {
                var list = new List<XSlGmin>();
                SqlCommand cmd = GetCommand(trn);
                // Same column list and join as DajWszystko, limited to the rows of one LpPow
                // value.
                cmd.CommandText = "SELECT t1.NGmina, t1.Status, t1.LpGmina, t1.LpPow, t1.KodGus, t1.Oper, t1.DataCzas, t2.NPowiat as LpPow_OPIS FROM XSlGmin t1 LEFT OUTER JOIN XSlPow t2 ON t2.LpPow = t1.LpPow WHERE t1.LpPow=@LpPow ORDER BY t1.NGmina";
                // A short is never null once boxed, so the value is always sent as-is.
                cmd.Parameters.AddWithValue("@LpPow", (object)_LpPow ?? DBNull.Value);

                bool closeCnn = true;
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    closeCnn = false;
                }
                else
                {
                    cmd.Connection.Open();
                }
                try
                {
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            list.Add(ReaderToObject(reader, false));
                        }
                        reader.Close();
                    }
                }
                finally
                {
                    if ((closeCnn) && cmd.Connection.State == ConnectionState.Open)
                    {
                        cmd.Connection.Close();
                    }
                }

                return Result<IEnumerable<XSlGmin>>.Success(list, "");
            }
            catch (Exception ex)
            {
                return Result<IEnumerable<XSlGmin>>.Error("Błąd pobierania danych", ex.Message, ex);
            }
        }

        /// <summary>
        /// Column names that a filter may name. The check against this list is case-insensitive.
        /// </summary>
        private static readonly string[] _KolumnyFiltra = { "NGmina", "Status", "LpGmina", "LpPow", "KodGus", "Oper", "DataCzas" };

        /// <summary>
        /// Comparison operators a filter may use. They are compared after trimming and
        /// upper-casing, so " like " is accepted as LIKE.
        /// </summary>
        private static readonly string[] _OperatoryFiltra = { "=", "<>", "!=", "<", ">", "<=", ">=", "LIKE", "NOT LIKE" };

        /// <summary>
        /// A filter passes only when it is not null, its ParameterName is in _KolumnyFiltra, and
        /// its Operator is in _OperatoryFiltra. Example: { ParameterName = "lpgmina", Operator =
        /// "&gt;=" } passes, and { ParameterName = "Nazwa", Operator = "=" } fails because of the
        /// column name.
        /// </summary>
        private static bool CzyDozwolonyFiltr(FilterParameter param)
        {
            return param != null
                && param.ParameterName != null
                && _KolumnyFiltra.Any(k => string.Equals(k, param.ParameterName, StringComparison.OrdinalIgnoreCase))
                && param.Operator != null
                && _OperatoryFiltra.Contains(param.Operator.Trim().ToUpperInvariant());
        }

        public static async System.Threading.Tasks.Task<Result<IEnumerable<XSlGmin>>> DajWszystkoFilterByParameterList(List<FilterParameter> parameters, SqlTransaction trn = null)
        {
            if (Aplikacja.App.IsWebApp)
            {
                return (await WebAPICommonClient.GetResultPOST<Result<IEnumerable<XSlGmin>>>(null, new object[] { parameters, trn }, "DajWszystkoFilterByParameterList"));
            }

            try
            {
                var list = new List<XSlGmin>();
                SqlCommand cmd = GetCommand(trn);
                string commandText = "SELECT t1.NGmina, t1.Status, t1.LpGmina, t1.LpPow, t1.KodGus, t1.Oper, t1.DataCzas, t2.NPowiat as LpPow_OPIS FROM XSlGmin t1 LEFT OUTER JOIN XSlPow t2 ON t2.LpPow = t1.LpPow";

                // With a null or empty list no WHERE clause is added, and every row is returned,
                // ordered by NGmina.
                if (parameters != null)
                {
                    int paramCount = parameters.Count();
                    if (paramCount > 0)
                    {
                        //dopisuj parametry
                        bool HasAnyParameter = false;
                        StringBuilder builder = new StringBuilder();
                        builder.Append(commandText);
                        builder.Append(" WHERE ");
                        for (int i = 0; i < parameters.Count; i++)
                        {
                            FilterParameter param = parameters[i];
                            // One rejected filter fails the whole call: an Error result is
                            // returned before any query runs.
                            if (!CzyDozwolonyFiltr(param))
                            {
                                return Result<IEnumerable<XSlGmin>>.Error("Błąd pobierania danych", "Niedozwolony parametr filtra", null);
                            }
                            // Filters are always joined with AND. There is no way to express OR
                            // here.
                            if (HasAnyParameter)
                            {
                                builder.Append(" AND ");
                            }
                            HasAnyParameter = true;
                            // The text passes to SQL exactly as given by the caller, with the
                            // operator untrimmed and in its original case. The list index prefix
                            // keeps placeholder names unique when a column repeats. Example: LpPow
                            // "=" 5 and then NGmina "LIKE" "A%" produce "t1.LpPow = @0LpPow AND
                            // t1.NGmina LIKE @1NGmina".
                            builder.Append(string.Format("t1.{0} {1} @{2}{3}", param.ParameterName, param.Operator, i, param.ParameterName));
                            // A null Value is sent as DBNull.Value. With "=" that compares against
                            // NULL, which SQL never treats as true, so the filter matches no rows.
                            cmd.Parameters.AddWithValue(string.Format("@{0}{1}", i, param.ParameterName), param.Value ?? DBNull.Value);
                        }
                        commandText = builder.ToString();
                    }
                }
                // The sort order is appended after the WHERE clause, whether or not filters were
                // added.
                commandText += " ORDER BY t1.NGmina";
                cmd.CommandText = commandText;

                bool closeCnn = true;
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    closeCnn = false;
                }
                else
                {
                    cmd.Connection.Open();
                }
                try
                {
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            list.Add(ReaderToObject(reader, false));
                        }
                        reader.Close();
                    }
                }
                finally
                {
                    if ((closeCnn) && cmd.Connection.State == ConnectionState.Open)
                    {
                        cmd.Connection.Close();
                    }
                }

                return Result<IEnumerable<XSlGmin>>.Success(list, "");
            }
            catch (Exception ex)
            {
                return Result<IEnumerable<XSlGmin>>.Error("Błąd pobierania danych", ex.Message, ex);
            }
        }

        public static async System.Threading.Tasks.Task<Result<XSlGmin>> DajObiekt(short _LpGmina, SqlTransaction trn = null)
        {
            if (Aplikacja.App.IsWebApp)
            {
                // Web mode returns whatever Result the API sends back. The not-found case is
                // decided on the server.
                return (await WebAPICommonClient.GetResultPOST<Result<XSlGmin>>(null, new object[] { _LpGmina, trn }, "DajObiekt"));
            }

            // Stays null unless the query returns a row, and that null is what drives the
            // OBJECTNOTFOUND result below.
            XSlGmin result = null;
            SqlCommand cmd = GetCommand(trn);
            cmd.CommandText = "SELECT t1.NGmina, t1.Status, t1.LpGmina, t1.LpPow, t1.KodGus, t1.Oper, t1.DataCzas, t2.NPowiat as LpPow_OPIS FROM XSlGmin t1 LEFT OUTER JOIN XSlPow t2 ON t2.LpPow = t1.LpPow WHERE t1.LpGmina=@LpGmina";
            cmd.Parameters.AddWithValue("@LpGmina", (object)_LpGmina ?? DBNull.Value);

            bool closeCnn = true;
            if (cmd.Connection.State == ConnectionState.Open)
            {
                closeCnn = false;
            }
            else
            {
                cmd.Connection.Open();
            }
            try
            {
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    // Only the first row is read. LpGmina is looked up with "=", so any further
                    // rows with the same key are ignored.
                    if (reader.Read())
                    {
                        result = ReaderToObject(reader, false);
                    }
                    reader.Close();
                }
            }
            finally
            {
                if ((closeCnn) && cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }

            if (result != null)
                return Result<XSlGmin>.Success(result, "");
            // A missing row is reported with "OBJECTNOTFOUND" as the first argument of Error,
            // which callers can test for.
            return Result<XSlGmin>.Error("OBJECTNOTFOUND", "", null);
        }

        public async System.Threading.Tasks.Task<Result<XSlGmin>> Dodaj(SqlTransaction trn = null)
        {
            if (Aplikacja.App.IsWebApp)
            {
                // In web mode the record itself is posted as the body, along with the transaction
                // argument.
                return (await WebAPICommonClient.GetResultPOST<Result<XSlGmin>>(this, new object[] { trn }, "Dodaj"));
            }

            bool internalTransaction = false;
            // Without a caller transaction the method creates and owns one. It then decides the
            // commit or rollback itself and closes the connection at the end.
            if (trn == null)
            {
                trn = GetTransaction();
                internalTransaction = true;
            }
            SqlCommand cmd = GetCommand(trn);
            // LpGmina is supplied by the caller. This statement does not generate a key.
            cmd.CommandText = "INSERT INTO XSlGmin(NGmina, Status, LpGmina, LpPow, KodGus, Oper, DataCzas) VALUES (@NGmina, @Status, @LpGmina, @LpPow, @KodGus, @Oper, @DataCzas)";
            cmd.Parameters.AddWithValue("@NGmina", (object)NGmina ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Status", (object)Status ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@LpGmina", (object)LpGmina ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@LpPow", (object)LpPow ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@KodGus", (object)KodGus ?? DBNull.Value);
            // Oper and DataCzas are written with whatever values the record already holds. This
            // method does not stamp them.
            cmd.Parameters.AddWithValue("@Oper", (object)Oper ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@DataCzas", (object)DataCzas ?? DBNull.Value);

            bool closeCnn = true;
            if (cmd.Connection.State == ConnectionState.Open)
            {
                closeCnn = false;
            }
            else
            {
                cmd.Connection.Open();
            }
            Result<XSlGmin> result = null;
            try
            {
                int affectedRows = cmd.ExecuteNonQuery();
                if (affectedRows > 0)
                {
                        // On success the same instance is returned, so the caller keeps working
                        // with its own object.
                        result = Result<XSlGmin>.Success(this, "");
                    }
                else
                {
                    result = Result<XSlGmin>.Error("Nie dopisano pozycji", "RECORDNOTINSERTED", null);
                }
                // With a caller transaction, committing or rolling back is left to the caller,
                // even when no row was inserted.
                if (internalTransaction)
                {
                    if (affectedRows > 0)
                    {
                        trn.Commit();
                    }
                    else
                    {
                        trn.Rollback();
                    }
                }
            }
            catch (Exception exc)
            {
                if (internalTransaction)
                {
                    trn.Rollback();
                }
                result = Result<XSlGmin>.Error(exc.Message, "RECORDNOTINSERTED", exc);
            }
            finally
            {
                // The connection is also closed when this method owns the transaction, because
                // nothing else will end that connection.
                if ((closeCnn || internalTransaction) && cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// _OldLpGmina selects the row and LpGmina carries the new value, so the key itself can
        /// change. Example: a record read with LpGmina 12 and then set to 15 is saved with
        /// Zmien(12), which updates WHERE LpGmina=12 and sets LpGmina=15.
        /// </summary>
        public async System.Threading.Tasks.Task<Result<XSlGmin>> Zmien(short _OldLpGmina, SqlTransaction trn = null)
        {
            if (Aplikacja.App.IsWebApp)
            {
                return (await WebAPICommonClient.GetResultPOST<Result<XSlGmin>>(this, new object[] { _OldLpGmina, trn }, "Zmien"));
            }

            bool internalTransaction = false;
            if (trn == null)
            {
                trn = GetTransaction();
                internalTransaction = true;
            }
            SqlCommand cmd = GetCommand(trn);
            // Every column is overwritten with the record's current values. There is no partial
            // update.
            cmd.CommandText = "UPDATE XSlGmin SET NGmina=@NGmina, Status=@Status, LpGmina=@LpGmina, LpPow=@LpPow, KodGus=@KodGus, Oper=@Oper, DataCzas=@DataCzas WHERE LpGmina=@OldLpGmina";
            cmd.Parameters.AddWithValue("@NGmina", (object)NGmina ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Status", (object)Status ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@LpGmina", (object)LpGmina ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@LpPow", (object)LpPow ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@KodGus", (object)KodGus ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Oper", (object)Oper ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@DataCzas", (object)DataCzas ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@OldLpGmina", (object)_OldLpGmina ?? DBNull.Value);

            bool closeCnn = true;
            if (cmd.Connection.State == ConnectionState.Open)
            {
                closeCnn = false;
            }
            else
            {
                cmd.Connection.Open();
            }
            Result<XSlGmin> result = null;
            try
            {
                int affectedRows = cmd.ExecuteNonQuery();
                if (affectedRows > 0)
                {
                        result = Result<XSlGmin>.Success(this, "");

                }
                else
                {
                    // Zero affected rows, for example when no row has _OldLpGmina, gives an error
                    // result, and an owned transaction is rolled back.
                    result = Result<XSlGmin>.Error("Nie zmieniono żadnej pozycji", "RECORDNOTMODIFIED", null);
                }
                if (internalTransaction)
                {
                    if (affectedRows > 0)
                    {
                        trn.Commit();
                    }
                    else
                    {
                        trn.Rollback();
                    }
                }
            }
            catch (Exception exc)
            {
                if (internalTransaction)
                {
                    trn.Rollback();
                }
                result = Result<XSlGmin>.Error(exc.Message, "RECORDNOTMODIFIED", exc);
            }
            finally
            {
                if ((closeCnn || internalTransaction) && cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }

            return result;
        }

        public async System.Threading.Tasks.Task<Result<bool>> Usun(SqlTransaction trn = null)
        {
            if (Aplikacja.App.IsWebApp)
            {
                return (await WebAPICommonClient.GetResultPOST<Result<bool>>(this, new object[] { trn }, "Usun"));
            }

            bool internalTransaction = false;
            if (trn == null)
            {
                trn = GetTransaction();
                internalTransaction = true;
            }

            Result<bool> result = null;
            bool closeCnn = true;
            SqlCommand cmd = null;
            // The deleting user and time are stamped on the record before the row is removed.
            this.Oper = Aplikacja.App.Login;
            this.DataCzas = DateTime.Now;
            try
            {
                // The stamp is written by an UPDATE in the same transaction as the DELETE. Because
                // trn is now non-null, Zmien neither commits nor closes, so the single commit or
                // rollback below covers both statements. The Result returned by Zmien is not
                // examined.
                await this.Zmien(LpGmina, trn);

                cmd = GetCommand(trn);
                cmd.CommandText = "DELETE FROM XSlGmin WHERE LpGmina=@LpGmina";
                cmd.Parameters.AddWithValue("@LpGmina", (object)LpGmina ?? DBNull.Value);
                // When Zmien has run locally, the connection is already open at this point, so
                // closeCnn becomes false. The owned transaction still gets the connection closed
                // through internalTransaction in the finally block.
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    closeCnn = false;
                }
                else
                {
                    cmd.Connection.Open();
                }
                int affectedRows = cmd.ExecuteNonQuery();
                if (affectedRows > 0)
                {
                    result = Result<bool>.Success(true, "");
                }
                else
                {
                    // No deleted row gives an error result, and an owned transaction is rolled
                    // back, which also undoes the stamp written by Zmien.
                    result = Result<bool>.Error("Nie usunięto żadnej pozycji", "RECORDNOTDELETED", null);
                }
                if (internalTransaction)
                {
                    if (affectedRows > 0)
                    {
                        trn.Commit();
                    }
                    else
                    {
                        trn.Rollback();
                    }
                }
            }
            catch (Exception exc)
            {
                if (internalTransaction)
                {
                    trn.Rollback();
                }
                result = Result<bool>.Error(exc.Message, "RECORDNOTDELETED", exc);
            }
            finally
            {
                // cmd can still be null if Zmien threw before the DELETE command was created,
                // hence the null check.
                if ((closeCnn || internalTransaction) && cmd != null && cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Fills a new record from the reader's current row. With the flag false, columns are read
        /// by position, and the SELECT must list NGmina, Status, LpGmina, LpPow, KodGus, Oper and
        /// DataCzas in that order. With the flag true, columns are found by name, and any that are
        /// missing are skipped. A NULL column leaves the field's default: string.Empty for the
        /// strings set here, 0 for the shorts.
        /// </summary>
        public static XSlGmin ReaderToObject(SqlDataReader reader, bool uzyjNazwKolumnZamiastIndexow = false)
        {
            int idx = -1;
            XSlGmin record = new XSlGmin();

            if (uzyjNazwKolumnZamiastIndexow)
            {
                // GetOrdinal throws for an unknown column, so the catch turns that into -1, and
                // the field is left unset.
                try
                {
                    idx = reader.GetOrdinal("NGmina");
                }
                catch
                {
                    idx = -1;
                }
                if (idx >= 0 && !reader.IsDBNull(idx))
                {
                    record.NGmina = (string)reader.GetString(idx++);
                }
                try
                {
                    idx = reader.GetOrdinal("Status");
                }
                catch
                {
                    idx = -1;
                }
                if (idx >= 0 && !reader.IsDBNull(idx))
                {
                    record.Status = (string)reader.GetString(idx++);
                }
                try
                {
                    idx = reader.GetOrdinal("LpGmina");
                }
                catch
                {
                    idx = -1;
                }
                if (idx >= 0 && !reader.IsDBNull(idx))
                {
                    record.LpGmina = (short)reader.GetInt16(idx++);
                }
                try
                {
                    idx = reader.GetOrdinal("LpPow");
                }
                catch
                {
                    idx = -1;
                }
                if (idx >= 0 && !reader.IsDBNull(idx))
                {
                    record.LpPow = (short)reader.GetInt16(idx++);
                }
                try
                {
                    idx = reader.GetOrdinal("KodGus");
                }
                catch
                {
                    idx = -1;
                }
                if (idx >= 0 && !reader.IsDBNull(idx))
                {
                    record.KodGus = (string)reader.GetString(idx++);
                }
                try
                {
                    idx = reader.GetOrdinal("Oper");
                }
                catch
                {
                    idx = -1;
                }
                if (idx >= 0 && !reader.IsDBNull(idx))
                {
                    record.Oper = (string)reader.GetString(idx++);
                }
                try
                {
                    idx = reader.GetOrdinal("DataCzas");
                }
                catch
                {
                    idx = -1;
                }
                if (idx >= 0 && !reader.IsDBNull(idx))
                {
                    record.DataCzas = (DateTime)reader.GetDateTime(idx++);
                }
            }
            else
            {
                // Each field goes through its property setter, which raises change notifications
                // even on a freshly created record.
                idx = 0; if (!reader.IsDBNull(idx)) { record.NGmina = (string)reader.GetString(idx); } idx++;
                idx = 1; if (!reader.IsDBNull(idx)) { record.Status = (string)reader.GetString(idx); } idx++;
                idx = 2; if (!reader.IsDBNull(idx)) { record.LpGmina = (short)reader.GetInt16(idx); } idx++;
                // Setting LpPow to a non-zero value clears the cached description, which is why
                // LpPow_OPIS is assigned only after this line; the other way round, the joined
                // text would be wiped.
                idx = 3; if (!reader.IsDBNull(idx)) { record.LpPow = (short)reader.GetInt16(idx); } idx++;
                idx = 4; if (!reader.IsDBNull(idx)) { record.KodGus = (string)reader.GetString(idx); } idx++;
                idx = 5; if (!reader.IsDBNull(idx)) { record.Oper = (string)reader.GetString(idx); } idx++;
                idx = 6; if (!reader.IsDBNull(idx)) { record.DataCzas = (DateTime)reader.GetDateTime(idx); } idx++;
            }
            // Looked up by name in both modes. It is the aliased NPowiat column from the XSlPow
            // join, which every SELECT in this class includes.
            idx = reader.GetOrdinal("LpPow_OPIS");
            if (idx >= 0 && !reader.IsDBNull(idx))
            {
                // Filling the cache here saves the background XSlPow lookup the getter would
                // otherwise start.
                record.LpPow_OPIS = (string)reader.GetString(idx);
            }

            return record;
        }
        /// <summary>
        /// Maps a DataRow by column name and skips NULL columns. The casts need the exact stored
        /// types, such as a boxed short for LpGmina and LpPow. LpPow_OPIS is not read, so the
        /// description is fetched lazily on first access.
        /// </summary>
        public static XSlGmin DataRow2Entity(DataRow row)
        {
            var record = new XSlGmin();
            if (!row.IsNull("NGmina"))
            {
                record.NGmina = (string)row["NGmina"];
            }
            if (!row.IsNull("Status"))
            {
                record.Status = (string)row["Status"];
            }
            if (!row.IsNull("LpGmina"))
            {
                record.LpGmina = (short)row["LpGmina"];
            }
            if (!row.IsNull("LpPow"))
            {
                record.LpPow = (short)row["LpPow"];
            }
            if (!row.IsNull("KodGus"))
            {
                record.KodGus = (string)row["KodGus"];
            }
            if (!row.IsNull("Oper"))
            {
                record.Oper = (string)row["Oper"];
            }
            if (!row.IsNull("DataCzas"))
            {
                record.DataCzas = (DateTime)row["DataCzas"];
            }

            return record;
        }
    }
}
