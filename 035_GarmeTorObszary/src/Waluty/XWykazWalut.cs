/*
 * Maps rows of the XWykazWalut table to observable objects and back, in both directions. Each
 * static query and each instance change method runs one of two ways. When App.IsWebApp is set, it
 * forwards the call by name through WebAPICommonClient. Otherwise it builds a SqlCommand from
 * GetCommand and runs it against the database. Read methods turn each row into an object through
 * ReaderToObject, which depends on the shared eight-column SELECT order. Dodaj, Zmien and Usun
 * commit or roll back only a transaction they created themselves; a transaction passed in by the
 * caller is left for the caller to finish.
 */
using Infra.Attributes;
using Infra.Enums;
using Infra.Interfejsy;
using Infra.KlasyBazowe;
using static Infra.KlasyBazowe.Aplikacja;
using Infra.Validators;
using Infra.WebAPI.Client;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using System.Text;
using System.Linq;
using System.Threading.Tasks;

using System.Data.SqlClient;
using System.Collections;
using System.Data;
using Newtonsoft.Json;

namespace GarmeTor.Obszary.Waluty
{
		/// <summary>
		/// Model of one currency row. Identity, equality and the model key all rest on SyWaluty
		/// alone, and the description shown to users is NaWaluty.
		/// </summary>
		public class XWykazWalut : InfraModelBase, IDajOpis 
		{
        /// <summary>
        /// Whitelist of column names a caller may filter on in DajWszystkoFilterByParameterList.
        /// The check is the default string equality, so it is case-sensitive: "aktywny" is rejected
        /// where "Aktywny" passes.
        /// </summary>
        private static readonly string[] _DozwoloneKolumny = { "SyWaluty", "NaWaluty", "JePrzelicz", "ISO", "Aktywny", "Status", "Oper", "DataCzas" };
        /// <summary>
        /// Whitelist of comparison operators for the same filter. Incoming operators are trimmed
        /// and upper-cased before the lookup, so " like " matches "LIKE".
        /// </summary>
        private static readonly string[] _DozwoloneOperatory = { "=", "<>", "!=", "<", ">", "<=", ">=", "LIKE", "NOT LIKE" };

        /// <summary>
        /// Column width for SyWaluty, exposed through a read-only static getter. Nothing in this
        /// class checks SyWaluty against it.
        /// </summary>
        private static int _LengthSyWaluty = 3;
        public static int LengthSyWaluty
        {
            get { return _LengthSyWaluty; }
        }

				private string _SyWaluty = string.Empty;
        /// <summary>
				/// Symbol
        /// </summary>
				[SearchMember()]
				[ValueMember()]
				[ColumnMember(InfraModelSelectorColumnTypes.Position, "Symbol", 0, "", "")]
        public string SyWaluty 
				{
            get 
						{
                return _SyWaluty;
            }
            set 
						{
                SetProperty(ref _SyWaluty, value, "SyWaluty", null);
            }
        }

        /// <summary>
        /// Column width for NaWaluty, exposed in the same way and likewise not enforced here.
        /// </summary>
        private static int _LengthNaWaluty = 30;
        public static int LengthNaWaluty
        {
            get { return _LengthNaWaluty; }
        }

				private string _NaWaluty = string.Empty;
        /// <summary>
				/// Nazwa
        /// </summary>
				[SearchMember()]
				[DisplayMember()]
				[ColumnMember(InfraModelSelectorColumnTypes.Position, "Nazwa", 1, "", "")]
        public string NaWaluty 
				{
            get 
						{
                return _NaWaluty;
            }
            set 
						{
                SetProperty(ref _NaWaluty, value, "NaWaluty", null);
                // ModelOpisProsty is computed from NaWaluty through DajOpis, so bindings to the
                // description are told to refresh whenever the name changes.
                OnPropertyChanged("ModelOpisProsty");
            }
        }

				/// <summary>
				/// Defaults to 1 for a new object. A row read with a NULL in this column keeps the
				/// 1 instead of 0.
				/// </summary>
				private short _JePrzelicz = 1;
        public short JePrzelicz 
				{
            get 
						{
                return _JePrzelicz;
            }
            set 
						{
                SetProperty(ref _JePrzelicz, value, "JePrzelicz", null);
            }
        }

				private short _ISO = 0;
        /// <summary>
				/// ISO
        /// </summary>
        public short ISO 
				{
            get 
						{
                return _ISO;
            }
            set 
						{
                SetProperty(ref _ISO, value, "ISO", null);
            }
        }

				private bool _Aktywny;
        /// <summary>
				/// Czy waluta ma być widoczna
        /// </summary>
        public bool Aktywny 
				{
            get 
						{
                return _Aktywny;
            }
            set 
						{
                SetProperty(ref _Aktywny, value, "Aktywny", null);
            }
        }

        /// <summary>
        /// Column width for Status, exposed in the same way and not enforced here.
        /// </summary>
        private static int _LengthStatus = 3;
        public static int LengthStatus
        {
            get { return _LengthStatus; }
        }

				private string _Status = string.Empty;
        /// <summary>
				/// Status rekordu
        /// </summary>
        public string Status 
				{
            get 
						{
                return _Status;
            }
            set 
						{
                SetProperty(ref _Status, value, "Status", null);
            }
        }



        /// <summary>
        /// Both description properties come down to NaWaluty, so they read the same.
        /// </summary>
        public override string ModelOpisProsty 
				{
						get
						{
								return DajOpis();
						}
        }

        public override string ModelOpisZlozony 
				{
						get
						{
                return ModelOpisProsty;
						}
        }

        /// <summary>
        /// The key is the symbol alone. For example, a currency with SyWaluty "ABC" has the key
        /// "ABC".
        /// </summary>
        public override string ModelKlucz 
				{
            get
            {
                string t = "";

                t += SyWaluty.ToString();
                return t;
            }
        }



        /// <summary>
        /// Two objects are equal only when their runtime types are exactly the same and their
        /// SyWaluty values match. Name, status and every other field are ignored, and an instance
        /// of a derived type never equals a base instance.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || this.GetType() != obj.GetType()) 
                return false; 
						else
						{
							if ((obj as XWykazWalut).SyWaluty == this.SyWaluty )
									return true;
							else
									return false;
						}
        }

        /// <summary>
        /// Hashes the same single field Equals compares, so equal objects land in the same hash
        /// bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return ("" + SyWaluty.ToString()).GetHashCode();
        }

        public string DajOpis()
        {
            return NaWaluty;
        }





        /// <summary>
				/// istniejące referencje do XPanstwa
        /// </summary>
				[Newtonsoft.Json.JsonIgnore]
        public ObservableCollection<GarmeTor.Obszary.Geografia.XPanstwa> XWykazWalut_XPanstwa_FK1Collection
        {
            // Runs a query on every get and blocks on .Result for the asynchronous filter call. It
            // returns a fresh collection each time, or null if the query reports errors.
            get
            {
                // Looks up XPanstwa rows whose SyWaluty column equals this currency's symbol,
                // using that class's parameter-list filter with no transaction.
                Result<IEnumerable<GarmeTor.Obszary.Geografia.XPanstwa>> res = Geografia.XPanstwa.DajWszystkoFilterByParameterList(new List<FilterParameter>()
                {
                    new FilterParameter()
                    {
                        Operator = "=",
                        ParameterName = "SyWaluty",
                        Value = this.SyWaluty
                    }
                }, null).Result;

                if (res.HasErrors)
                    return null;

                ObservableCollection<GarmeTor.Obszary.Geografia.XPanstwa> r = new ObservableCollection<GarmeTor.Obszary.Geografia.XPanstwa>(res.Value);

                return r;
            }
        }

        public static async Task<Result<IEnumerable<XWykazWalut>>> DajWszystko(SqlTransaction trn = null)
        {
            // In web mode the call goes to the server by the method name "DajWszystko", with the
            // arguments packed into an object array. None of the database code below runs.
            if (App.IsWebApp)
            {
                Result<IEnumerable<XWykazWalut>> result = await WebAPICommonClient.GetResultPOST<Result<IEnumerable<XWykazWalut>>>(null, new object[] { trn }, "DajWszystko");
                return result;
            }

            try
            {
                List<XWykazWalut> lista = new List<XWykazWalut>();

                // GetCommand ties the command to the given transaction, or to a fresh connection
                // when trn is null. Whether the connection is already open is checked next.
                SqlCommand cmd = GetCommand(trn);

                cmd.CommandText = "SELECT t1.SyWaluty, t1.NaWaluty, t1.JePrzelicz, t1.ISO, t1.Aktywny, t1.Status, t1.Oper, t1.DataCzas FROM XWykazWalut t1 ORDER BY t1.SyWaluty";

                // If the connection is already open, for example because it belongs to a caller's
                // transaction, it is left open afterwards. Only a connection opened here is closed
                // in the finally block.
                bool closeCnn = true;
                if (cmd.Connection.State == System.Data.ConnectionState.Open)
                    closeCnn = false;
                else
                    cmd.Connection.Open();

                try
                {
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            lista.Add(ReaderToObject(reader));
                        }
                        reader.Close();
                    }
                }
                finally
                {
                    // Closing happens in finally so the connection is released even when the
                    // reader throws.
                    if (closeCnn && (cmd.Connection.State == System.Data.ConnectionState.Open))
                    {
                        cmd.Connection.Close();
                    }
                }

                return Result<IEnumerable<XWykazWalut>>.Success(lista);
            }
            catch (Exception ex)
            {
                // Any exception, including a failure to open the connection, becomes an error
                // Result instead of being thrown. An empty table gives Success with an empty list.
                return Result<IEnumerable<XWykazWalut>>.Error("Błąd pobierania danych", ex.Message, ex);
            }
        }

        public static async Task<Result<IEnumerable<XWykazWalut>>> DajWszystkoFilterByAktywny(bool _Aktywny, SqlTransaction trn = null)
        {
            if (App.IsWebApp)
            {
                Result<IEnumerable<XWykazWalut>> result = await WebAPICommonClient.GetResultPOST<Result<IEnumerable<XWykazWalut>>>(null, new object[] { _Aktywny, trn }, "DajWszystkoFilterByAktywny");
                return result;
            }

            try
            {
                List<XWykazWalut> lista = new List<XWykazWalut>();

                SqlCommand cmd = GetCommand(trn);

                cmd.CommandText = "SELECT t1.SyWaluty, t1.NaWaluty, t1.JePrzelicz, t1.ISO, t1.Aktywny, t1.Status, t1.Oper, t1.DataCzas FROM XWykazWalut t1 WHERE t1.Aktywny=@Aktywny ORDER BY t1.SyWaluty";
                // The flag is bound as a parameter, so true or false goes through as a bit value
                // rather than being spliced into the SQL text.
                cmd.Parameters.AddWithValue("@Aktywny", (object)_Aktywny ?? DBNull.Value);

                bool closeCnn = true;
                if (cmd.Connection.State == System.Data.ConnectionState.Open)
                    closeCnn = false;
                else
                    cmd.Connection.Open();

                try
                {
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            lista.Add(ReaderToObject(reader));
                        }
                        reader.Close();
                    }
                }
                finally
                {
                    if (closeCnn && (cmd.Connection.State == System.Data.ConnectionState.Open))
                    {
                        cmd.Connection.Close();
                    }
                }

                return Result<IEnumerable<XWykazWalut>>.Success(lista);
            }
            catch (Exception ex)
            {
                return Result<IEnumerable<XWykazWalut>>.Error("Błąd pobierania danych", ex.Message, ex);
            }
        }

        public static async Task<Result<IEnumerable<XWykazWalut>>> DajWszystkoFilterByParameterList(List<FilterParameter> parameters, SqlTransaction trn = null)
        {
            if (App.IsWebApp)
            {
                Result<IEnumerable<XWykazWalut>> result = await WebAPICommonClient.GetResultPOST<Result<IEnumerable<XWykazWalut>>>(null, new object[] { parameters, trn }, "DajWszystkoFilterByParameterList");
                return result;
            }

            try
            {
                List<XWykazWalut> lista = new List<XWykazWalut>();

                SqlCommand cmd = GetCommand(trn);

                string SQL = "SELECT t1.SyWaluty, t1.NaWaluty, t1.JePrzelicz, t1.ISO, t1.Aktywny, t1.Status, t1.Oper, t1.DataCzas FROM XWykazWalut t1";

                // With a null or empty list, no WHERE clause is added and the query returns every
                // row, ordered by symbol.
                if (parameters != null && parameters.Count() > 0)
                {
                    // Marks whether a condition has already been written, so " AND " goes only
                    // between conditions and never before the first one.
                    bool pierwszy = false;

                    StringBuilder sb = new StringBuilder();
                    sb.Append(SQL);
                    sb.Append(@" WHERE ");
                    for (int index = 0; index < parameters.Count; index++)
                    {
                        FilterParameter item = parameters[index];

                        // A null operator becomes an empty string. That is not in the whitelist,
                        // so the whole call fails instead of producing broken SQL.
                        string operatorSql = (item.Operator ?? "").Trim().ToUpperInvariant();
                        // The first item with a column or operator outside the whitelists stops
                        // the method at once with an error Result. No query runs and no partial
                        // filter is applied.
                        if (!_DozwoloneKolumny.Contains(item.ParameterName) || !_DozwoloneOperatory.Contains(operatorSql))
                            return Result<IEnumerable<XWykazWalut>>.Error("Błąd pobierania danych", "Niedozwolony parametr filtru", null);

                        if (pierwszy)
                            sb.Append(" AND ");
                        pierwszy = true;

                        // Only whitelisted names and operators reach the SQL text; values always
                        // travel as parameters. Example: items (Aktywny, "=", true) and (NaWaluty,
                        // "like", "E%") produce " WHERE t1.Aktywny = @0Aktywny AND t1.NaWaluty
                        // LIKE @1NaWaluty".
                        sb.Append(string.Format("t1.{0} {1} @{2}{3}", item.ParameterName, operatorSql, index, item.ParameterName));

                        // The index prefix keeps parameter names unique when the same column
                        // appears twice, for example @0DataCzas and @1DataCzas in a range filter.
                        // A null value is bound as DBNull.
                        cmd.Parameters.AddWithValue(string.Format("@{0}{1}", index, item.ParameterName), item.Value ?? (object)DBNull.Value);
                    }

                    SQL = sb.ToString();
                }

                // The ordering is appended after the optional WHERE, so every result, filtered or
                // not, comes back sorted by symbol.
                SQL += " ORDER BY t1.SyWaluty";

                cmd.CommandText = SQL;

                bool closeCnn = true;
                if (cmd.Connection.State == System.Data.ConnectionState.Open)
                    closeCnn = false;
                else
                    cmd.Connection.Open();

                try
                {
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            lista.Add(ReaderToObject(reader));
                        }
                        reader.Close();
                    }
                }
                finally
                {
                    if (closeCnn && (cmd.Connection.State == System.Data.ConnectionState.Open))
                    {
                        cmd.Connection.Close();
                    }
                }

                return Result<IEnumerable<XWykazWalut>>.Success(lista);
            }
            catch (Exception ex)
            {
                return Result<IEnumerable<XWykazWalut>>.Error("Błąd pobierania danych", ex.Message, ex);
            }
        }

        /// <summary>
        /// Unlike the list queries, this method has no catch block, so exceptions from opening the
        /// connection or running the query reach the caller.
        /// </summary>
        public static async Task<Result<XWykazWalut>> DajObiekt(string _SyWaluty, SqlTransaction trn = null)
        {
            if (App.IsWebApp)
            {
                Result<XWykazWalut> result = await WebAPICommonClient.GetResultPOST<Result<XWykazWalut>>(null, new object[] { _SyWaluty, trn }, "DajObiekt");
                return result;
            }

            XWykazWalut obj = null;

            SqlCommand cmd = GetCommand(trn);

            cmd.CommandText = "SELECT t1.SyWaluty, t1.NaWaluty, t1.JePrzelicz, t1.ISO, t1.Aktywny, t1.Status, t1.Oper, t1.DataCzas FROM XWykazWalut t1 WHERE t1.SyWaluty=@SyWaluty";
            // A null symbol is bound as DBNull. The comparison "= NULL" matches no row, so the
            // result is OBJECTNOTFOUND.
            cmd.Parameters.AddWithValue("@SyWaluty", _SyWaluty ?? (object)DBNull.Value);


            bool closeCnn = true;
            if (cmd.Connection.State == System.Data.ConnectionState.Open)
                closeCnn = false;
            else
                cmd.Connection.Open();

            try
            {
                using (var reader = cmd.ExecuteReader())
                {
                    // Only the first row is read. The WHERE on the symbol column is expected to
                    // give at most one row.
                    if (reader.Read())
                    {
                        obj = ReaderToObject(reader);
                    }
                    reader.Close();
                }
            }
            finally
            {
                if (closeCnn && (cmd.Connection.State == System.Data.ConnectionState.Open))
                {
                    cmd.Connection.Close();
                }
            }

            // A missing row is reported as an error Result with the code "OBJECTNOTFOUND" rather
            // than as Success(null).
            if (obj == null)
                return Result<XWykazWalut>.Error("OBJECTNOTFOUND");
            else
                return Result<XWykazWalut>.Success(obj);
        }

        /// <summary>
        /// Inserts this object's current field values. In web mode the instance itself is sent as
        /// the first argument to GetResultPOST.
        /// </summary>
        public async Task<Result<XWykazWalut>> Dodaj(SqlTransaction trn = null)
        {
            if (App.IsWebApp)
            {
                Result<XWykazWalut> result = await WebAPICommonClient.GetResultPOST<Result<XWykazWalut>>(this, new object[] { trn }, "Dodaj");
                return result;
            }

            string validationResult = "";
            if (validationResult != "")
                return Result<XWykazWalut>.Error(validationResult, "RECORDNOTINSERTED");

            // With no transaction from the caller, one is opened here and this method owns it. It
            // then commits or rolls back on its own.
            bool internalTransaction = false;
            if (trn == null)
            {
                trn = GetTransaction();
                internalTransaction = true;
            }

            SqlCommand cmd = GetCommand(trn);

            cmd.CommandText = "INSERT INTO XWykazWalut(SyWaluty, NaWaluty, JePrzelicz, ISO, Aktywny, Status, Oper, DataCzas) VALUES (@SyWaluty, @NaWaluty, @JePrzelicz, @ISO, @Aktywny, @Status, @Oper, @DataCzas)";
            cmd.Parameters.AddWithValue("@SyWaluty", SyWaluty ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@NaWaluty", NaWaluty ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@JePrzelicz", (object)JePrzelicz ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@ISO", (object)ISO ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Aktywny", (object)Aktywny ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Status", Status ?? (object)DBNull.Value);
            // Oper and DataCzas come from the base class and are written as they stand. This
            // method does not stamp them.
            cmd.Parameters.AddWithValue("@Oper", base.Oper ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@DataCzas", (object)base.DataCzas ?? DBNull.Value);

            bool closeCnn = true;
            if (cmd.Connection.State == System.Data.ConnectionState.Open)
                closeCnn = false;
            else
                cmd.Connection.Open();

            Result<XWykazWalut> ret = null;
            try
            {
                // The row count decides the outcome: above zero gives Success wrapping this same
                // instance, and zero gives a RECORDNOTINSERTED error.
                int cnt = cmd.ExecuteNonQuery();
                if (cnt > 0)
                    ret = Result<XWykazWalut>.Success(this);
                else
                    ret = Result<XWykazWalut>.Error("Nie dopisano pozycji", "RECORDNOTINSERTED");

                // An owned transaction is committed only when a row was written. A transaction
                // from the caller is never committed or rolled back here.
                if (internalTransaction)
                {
                    if (cnt > 0)
                        trn.Commit();
                    else
                        trn.Rollback();
                }
            }
            catch (Exception ex)
            {
                // On an exception, only an owned transaction is rolled back. The error Result
                // carries the exception message and the exception itself.
                if (internalTransaction)
                {
                    trn.Rollback();
                }

                ret = Result<XWykazWalut>.Error(ex.Message, "RECORDNOTINSERTED", ex);
            }
            finally
            {
                // The connection is closed if this method opened it, or if it owned the
                // transaction, since no later caller will use an internal transaction.
                if (closeCnn || internalTransaction)
                {
                    if (cmd.Connection.State == System.Data.ConnectionState.Open)
                        cmd.Connection.Close();
                }
            }

            return ret;
        }

        /// <summary>
        /// Updates the row found by _OldSyWaluty, so the symbol itself can change. For example,
        /// setting SyWaluty to "ABD" and calling Zmien("ABC") rewrites the key. If no row has
        /// "ABC", the count is 0 and the result is RECORDNOTMODIFIED.
        /// </summary>
        public async Task<Result<XWykazWalut>> Zmien(string _OldSyWaluty, SqlTransaction trn = null)
        {
            if (App.IsWebApp)
            {
                Result<XWykazWalut> result = await WebAPICommonClient.GetResultPOST<Result<XWykazWalut>>(this, new object[] { _OldSyWaluty, trn }, "Zmien");
                return result;
            }

            string validationResult = "";
            if (validationResult != "")
                return Result<XWykazWalut>.Error(validationResult, "RECORDNOTMODIFIED");

            bool internalTransaction = false;
            if (trn == null)
            {
                trn = GetTransaction();
                internalTransaction = true;
            }

            SqlCommand cmd = GetCommand(trn);

            // Every column is overwritten from the object, so fields the caller never loaded are
            // written back with their defaults.
            cmd.CommandText = "UPDATE XWykazWalut SET SyWaluty=@SyWaluty, NaWaluty=@NaWaluty, JePrzelicz=@JePrzelicz, ISO=@ISO, Aktywny=@Aktywny, Status=@Status, Oper=@Oper, DataCzas=@DataCzas WHERE SyWaluty=@OldSyWaluty";
            cmd.Parameters.AddWithValue("@SyWaluty", SyWaluty ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@NaWaluty", NaWaluty ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@JePrzelicz", (object)JePrzelicz ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@ISO", (object)ISO ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Aktywny", (object)Aktywny ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Status", Status ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@Oper", base.Oper ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@DataCzas", (object)base.DataCzas ?? DBNull.Value);
            // The old key is a separate parameter from the new SyWaluty, so the WHERE matches the
            // row as it was stored.
            cmd.Parameters.AddWithValue("@OldSyWaluty", _OldSyWaluty ?? (object)DBNull.Value);

            bool closeCnn = true;
            if (cmd.Connection.State == System.Data.ConnectionState.Open)
                closeCnn = false;
            else
                cmd.Connection.Open();

            Result<XWykazWalut> ret = null;
            try
            {
                int cnt = cmd.ExecuteNonQuery();
                if (cnt > 0)
                    ret = Result<XWykazWalut>.Success(this);
                else
                    ret = Result<XWykazWalut>.Error("Nie zmieniono żadnej pozycji", "RECORDNOTMODIFIED");

                if (internalTransaction)
                {
                    if (cnt > 0)
                        trn.Commit();
                    else
                        trn.Rollback();
                }
            }
            catch (Exception ex)
            {
                if (internalTransaction)
                {
                    trn.Rollback();
                }

                ret = Result<XWykazWalut>.Error(ex.Message, "RECORDNOTMODIFIED", ex);
            }
            finally
            {
                if (closeCnn || internalTransaction)
                {
                    if (cmd.Connection.State == System.Data.ConnectionState.Open)
                        cmd.Connection.Close();
                }
            }

            return ret;
        }

        /// <summary>
        /// Deletes the row with this object's symbol. It first writes an update in the same
        /// transaction, so the row carries the current login and time just before removal.
        /// </summary>
        public async Task<Result<bool>> Usun(SqlTransaction trn = null)
        {
            if (App.IsWebApp)
            {
                Result<bool> result = await WebAPICommonClient.GetResultPOST<Result<bool>>(this, new object[] { trn }, "Usun");
                return result;
            }

            string validationResult = "";
            if (validationResult != "")
                return Result<bool>.Error(validationResult, "RECORDNOTDELETED");

            bool internalTransaction = false;
            if (trn == null)
            {
                trn = GetTransaction();
                internalTransaction = true;
            }

            Result<bool> ret = null;

            bool closeCnn = true;
            SqlCommand cmd = null;
            // Stamps the operator and time on the object so the Zmien call below writes them to
            // the row.
            this.Oper = App.Login;
            this.DataCzas = DateTime.Now;

            try
            {
                // The transaction is passed along, so Zmien does not commit on its own. Its Result
                // is not read, and the delete runs next either way.
                await this.Zmien(this.SyWaluty, trn);

                // The command is created only after Zmien returns. If Zmien throws, cmd stays
                // null, which the finally block checks for.
                cmd = GetCommand(trn);

                cmd.CommandText = "DELETE FROM XWykazWalut WHERE SyWaluty=@SyWaluty";
                cmd.Parameters.AddWithValue("@SyWaluty", SyWaluty ?? (object)DBNull.Value);



                if (cmd.Connection.State == System.Data.ConnectionState.Open)
                    closeCnn = false;
                else
                    cmd.Connection.Open();

                int cnt = cmd.ExecuteNonQuery();
                if (cnt > 0)
                    ret = Result<bool>.Success(true);
                else
                    ret = Result<bool>.Error("Nie usunięto żadnej pozycji", "RECORDNOTDELETED");

                if (internalTransaction)
                {
                    if (cnt > 0)
                        trn.Commit();
                    else
                        trn.Rollback();
                }
            }
            catch (Exception ex)
            {
                if (internalTransaction)
                {
                    trn.Rollback();
                }

                ret = Result<bool>.Error(ex.Message, "RECORDNOTDELETED", ex);
            }
            finally
            {
                // The null check covers a failure inside Zmien, before any delete command exists.
                if ((closeCnn || internalTransaction) && (cmd != null))
                {
                    if (cmd.Connection.State == System.Data.ConnectionState.Open)
                        cmd.Connection.Close();
                }
            }

            return ret;
        }

        /// <summary>
        /// Builds an object from the reader's current row. A NULL or absent column leaves the field
        /// default: an empty string, 1 for JePrzelicz, 0 for ISO or false.
        /// </summary>
        public static XWykazWalut ReaderToObject(SqlDataReader reader, bool uzyjNazwKolumnZamiastIndexow = false)
        {
            int id = -1;
            XWykazWalut obj = new XWykazWalut();

            // Positional mode assumes the column order used by every SELECT in this class:
            // SyWaluty, NaWaluty, JePrzelicz, ISO, Aktywny, Status, Oper, DataCzas. Reordering a
            // SELECT without changing this block puts values into the wrong fields.
            if (!uzyjNazwKolumnZamiastIndexow)
            {
                id = 0;
                if (!reader.IsDBNull(id)) obj.SyWaluty = reader.GetString(id);
                id++;
                if (!reader.IsDBNull(id)) obj.NaWaluty = reader.GetString(id);
                id++;
                if (!reader.IsDBNull(id)) obj.JePrzelicz = reader.GetInt16(id);
                id++;
                if (!reader.IsDBNull(id)) obj.ISO = reader.GetInt16(id);
                id++;
                if (!reader.IsDBNull(id)) obj.Aktywny = reader.GetBoolean(id);
                id++;
                if (!reader.IsDBNull(id)) obj.Status = reader.GetString(id);
                id++;
                if (!reader.IsDBNull(id)) obj.Oper = reader.GetString(id);
                id++;
                if (!reader.IsDBNull(id)) obj.DataCzas = reader.GetDateTime(id);
                id++;
            }
            else
            {
                // Name mode looks up each column with GetOrdinal. A missing column throws, and the
                // exception is caught and turned into -1, so that field is skipped. This lets a
                // query that returns only some columns still map.
                try { id = reader.GetOrdinal("SyWaluty"); } catch { id = -1; }
                if (id >= 0 && !reader.IsDBNull(id))
                    obj.SyWaluty = reader.GetString(id++);
                try { id = reader.GetOrdinal("NaWaluty"); } catch { id = -1; }
                if (id >= 0 && !reader.IsDBNull(id))
                    obj.NaWaluty = reader.GetString(id++);
                try { id = reader.GetOrdinal("JePrzelicz"); } catch { id = -1; }
                if (id >= 0 && !reader.IsDBNull(id))
                    obj.JePrzelicz = reader.GetInt16(id++);
                try { id = reader.GetOrdinal("ISO"); } catch { id = -1; }
                if (id >= 0 && !reader.IsDBNull(id))
                    obj.ISO = reader.GetInt16(id++);
                try { id = reader.GetOrdinal("Aktywny"); } catch { id = -1; }
                if (id >= 0 && !reader.IsDBNull(id))
                    obj.Aktywny = reader.GetBoolean(id);
                try { id = reader.GetOrdinal("Status"); } catch { id = -1; }
                if (id >= 0 && !reader.IsDBNull(id))
                    obj.Status = reader.GetString(id++);
                try { id = reader.GetOrdinal("Oper"); } catch { id = -1; }
                if (id >= 0 && !reader.IsDBNull(id))
                    obj.Oper = reader.GetString(id++);
                try { id = reader.GetOrdinal("DataCzas"); } catch { id = -1; }
                if (id >= 0 && !reader.IsDBNull(id))
                    obj.DataCzas = reader.GetDateTime(id);
            }

            return obj;
        }


        /// <summary>
        /// Maps a DataRow by column name. DataRow.IsNull throws if a column is absent, so the table
        /// must hold all eight columns.
        /// </summary>
        public static XWykazWalut DataRow2Entity(DataRow row)
        {
            XWykazWalut r = new XWykazWalut();

            // The casts below need the exact stored types: string, Int16 for a smallint, Boolean
            // and DateTime. Any other type in the DataTable fails the cast.
            if (!row.IsNull("SyWaluty"))
            {
                r.SyWaluty = (string)row["SyWaluty"];
            }
            if (!row.IsNull("NaWaluty"))
            {
                r.NaWaluty = (string)row["NaWaluty"];
            }
            if (!row.IsNull("JePrzelicz"))
            {
                r.JePrzelicz = (Int16)row["JePrzelicz"];
            }
            if (!row.IsNull("ISO"))
            {
                r.ISO = (Int16)row["ISO"];
            }
            if (!row.IsNull("Aktywny"))
            {
                r.Aktywny = (Boolean)row["Aktywny"];
            }
            if (!row.IsNull("Status"))
            {
                r.Status = (string)row["Status"];
            }
            if (!row.IsNull("Oper"))
            {
                r.Oper = (string)row["Oper"];
            }
            if (!row.IsNull("DataCzas"))
            {
                r.DataCzas = (DateTime)row["DataCzas"];
            }
            return r;
        }


  }
}
