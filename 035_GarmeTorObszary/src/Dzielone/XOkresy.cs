/*
 * Maps rows of the XOkresy table to an observable model object keyed by the short OkresO, and
 * loads, filters, inserts, updates and deletes those rows. Every data method first checks
 * App.IsWebApp; when it is set, the method posts its arguments, plus the instance for instance
 * methods, to WebAPICommonClient under its own method name and does no SQL. Otherwise it builds a
 * command from GetCommand, opens the connection only if it is closed, and closes it afterwards
 * only in that case. Rows become objects through ReaderToObject, whose column order must match the
 * SELECT lists. Writes run in the caller's transaction or in one they obtain, commit and roll back
 * themselves; Usun stamps the operator through Zmien before deleting in the same transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Infra.Attributes;
using Infra.Enums;
using Infra.Interfejsy;
using Infra.KlasyBazowe;
using static Infra.KlasyBazowe.Aplikacja;
using Infra.WebAPI.Client;
using Newtonsoft.Json;

namespace GarmeTor.Obszary.Dzielone
{
    public class XOkresy : InfraModelBase, IDajOpis
    {
        private short _OkresO = 0;
		/// <summary>
		/// OkresO is the key: ModelKlucz, Equals, GetHashCode and every WHERE clause in this class
		/// use it, and it is tagged as both searchable and the value member.
		/// </summary>
		[ColumnMember(InfraModelSelectorColumnTypes.Edit, "Okres", 1, "", "")]
        [SearchMember()]
		[ValueMember()]
        public short OkresO
        {
            get => _OkresO;
            set => SetProperty(ref _OkresO, value);
        }

        /// <summary>
        /// Stays at DateTime.MinValue when the column is NULL, because ReaderToObject and
        /// DataRow2Entity skip NULL columns and leave the default.
        /// </summary>
        private DateTime _DataOd = DateTime.MinValue;
		[ColumnMember(InfraModelSelectorColumnTypes.Read, "Data Od", 2, "", "")]
        public DateTime DataOd
        {
            get => _DataOd;
            set => SetProperty(ref _DataOd, value);
        }

        private DateTime _DataDo = DateTime.MinValue;
		[ColumnMember(InfraModelSelectorColumnTypes.Read, "Data Do", 3, "", "")]
        public DateTime DataDo
        {
            get => _DataDo;
            set => SetProperty(ref _DataDo, value);
        }

        /// <summary>
        /// Upper length for Opis, exposed to callers; nothing in this class checks Opis against it.
        /// </summary>
        private static int _LengthOpis = 80;
        public static int LengthOpis => _LengthOpis;

        private string _Opis = string.Empty;
		[ColumnMember(InfraModelSelectorColumnTypes.Edit, "Opis", 4, "", "")]
        [SearchMember()]
		[DisplayMember()]
        public string Opis
        {
            get => _Opis;
            set
            {
                // ModelOpisProsty is computed from Opis through DajOpis, so its change is raised
                // here as well; without that, anything bound to ModelOpisProsty would keep showing
                // the old text.
                SetProperty(ref _Opis, value);
                OnPropertyChanged("ModelOpisProsty");
            }
        }
        /// <summary>
        /// Upper length for OperOtw, exposed to callers; nothing in this class checks OperOtw
        /// against it.
        /// </summary>
        private static int _LengthOperOtw = 10;
        public static int LengthOperOtw => _LengthOperOtw;

        private string _OperOtw = string.Empty;
        public string OperOtw
        {
            get => _OperOtw;
            set => SetProperty(ref _OperOtw, value);
        }

        private DateTime _DataOtw = DateTime.MinValue;
        public DateTime DataOtw
        {
            get => _DataOtw;
            set => SetProperty(ref _DataOtw, value);
        }

        /// <summary>
        /// DajWszystkoFilterByParameterList writes the trimmed operator straight into the SQL text,
        /// so only these operators are accepted. The comparison ignores case, so "like" or "not
        /// like" pass as well.
        /// </summary>
        private static readonly HashSet<string> DozwoloneOperatory = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "=", "<>", "!=", "<", ">", "<=", ">=", "LIKE", "NOT LIKE" };

        
        /// <summary>
        /// Both descriptions come down to Opis, so a model with an empty Opis shows an empty
        /// description.
        /// </summary>
        public override string ModelOpisProsty => DajOpis();
 

        public override string ModelOpisZlozony => ModelOpisProsty;

        
        /// <summary>
        /// Key as text, e.g. OkresO 12 gives "12".
        /// </summary>
        public override string ModelKlucz => OkresO.ToString();

        /// <summary>
        /// Only the type and OkresO are compared, so two objects with the same key but different
        /// dates or Opis count as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || this.GetType() != obj.GetType()) return false;
            if ((obj as XOkresy).OkresO.Equals(OkresO)) return true;
            else return false;
        }

        /// <summary>
        /// Built from the string form of OkresO, so objects that Equals treats as equal always get
        /// the same hash.
        /// </summary>
        public override int GetHashCode() => ("" + OkresO.ToString()).GetHashCode();
        
        public string DajOpis()
        {
            return Opis;
        }

        /// <summary>
        /// Kept out of JSON because reading it runs a query. Each get fetches the XFirmaCechy rows
        /// whose OkresO equals this one, blocking on .Result, and returns null if that result has
        /// errors. Otherwise it returns a fresh collection that later reads do not share.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public System.Collections.ObjectModel.ObservableCollection<GarmeTor.Obszary.Dzielone.XFirmaCechy> XOkresy_XFirmaCechy_FK1Collection
        {
            get
            {
                var result = GarmeTor.Obszary.Dzielone.XFirmaCechy.DajWszystkoFilterByParameterList(new List<Infra.KlasyBazowe.FilterParameter>() { new Infra.KlasyBazowe.FilterParameter() { Operator = "=", ParameterName = "OkresO", Value = OkresO } }).Result;
                if (result.HasErrors) return null;
                return new System.Collections.ObjectModel.ObservableCollection<GarmeTor.Obszary.Dzielone.XFirmaCechy>(result.Value);
            }
        }

		/// <summary>
		/// Loads every row without a filter; an empty table gives Success with an empty list.
		/// </summary>
		public static async Task<Result<IEnumerable<XOkresy>>> DajWszystko(SqlTransaction trn = null)
        {
		    if (App.IsWebApp)
			    return await WebAPICommonClient
						.GetResultPOST<Result<IEnumerable<XOkresy>>>(null, new object[] { trn }, "DajWszystko");

            try
            {
                List<XOkresy> list = new List<XOkresy>();
                var cmd = GetCommand(trn);
                cmd.CommandText = @"SELECT t1.OkresO, t1.DataOd, t1.DataDo, t1.Opis, t1.OperOtw, t1.DataOtw, t1.Oper, t1.DataCzas FROM XOkresy t1";

                // Closing only a connection opened here leaves a caller's already open connection,
                // for example one carrying a transaction, usable after the call.
                bool closeConn = true;
                if (cmd.Connection.State == System.Data.ConnectionState.Open)
                {
                    closeConn = false;
                }
                else
                    cmd.Connection.Open();

                try
                {
                    using (SqlDataReader reader = cmd.ExecuteReader())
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
                    if (closeConn && cmd.Connection.State == System.Data.ConnectionState.Open)
                        cmd.Connection.Close();
                }
                return Result<IEnumerable<XOkresy>>.Success(list, "");
            }
            catch (Exception ex)
            {
                // Any exception, including a failed open or read, is turned into an Error result
                // carrying the exception message instead of being thrown.
                return Result<IEnumerable<XOkresy>>.Error("Błąd pobierania danych", ex.Message, ex);
            }
        }


		/// <summary>
		/// Adds one condition per FilterParameter, joined with AND; a null or empty list gives the
		/// same query as DajWszystko.
		/// </summary>
		public static async Task<Result<IEnumerable<XOkresy>>> DajWszystkoFilterByParameterList(List<FilterParameter> parameters, SqlTransaction trn = null)
        {
		    if (App.IsWebApp)
			    return await WebAPICommonClient
						.GetResultPOST<Result<IEnumerable<XOkresy>>>(null, new object[] { parameters, trn }, "DajWszystkoFilterByParameterList");

            try 
            {
                List<XOkresy> list = new List<XOkresy>();
                var cmd = GetCommand(trn);

                string txtCmd = @"SELECT t1.OkresO, t1.DataOd, t1.DataDo, t1.Opis, t1.OperOtw, t1.DataOtw, t1.Oper, t1.DataCzas FROM XOkresy t1";

                if (parameters != null && parameters.Count() > 0)
                {
                    // Despite its name, first is false before the first condition and true after
                    // it, so " AND " goes before every condition except the first.
                    bool first = false;
                    StringBuilder sb = new StringBuilder();
                    sb.Append(txtCmd);
                    sb.Append(" WHERE ");
                    for(int i = 0; i < parameters.Count; i++)
                    {
                        var par = parameters[i];
                        if (first)
                            sb.Append(" AND ");
                        first = true;

                        // The column name and operator become part of the SQL text, so the name
                        // must be a plain identifier and the operator must be in
                        // DozwoloneOperatory; only Value travels as a parameter. The
                        // ArgumentException is caught below and returned as an Error result.
                        if (par.ParameterName == null || !Regex.IsMatch(par.ParameterName, "^[A-Za-z_][A-Za-z0-9_]*$")
                            || par.Operator == null || !DozwoloneOperatory.Contains(par.Operator.Trim()))
                            throw new ArgumentException("Niedozwolony parametr filtra");

                        // Example: OkresO "=" 5 and Opis "LIKE" "A%" give "... WHERE t1.OkresO =
                        // @0OkresO AND t1.Opis LIKE @1Opis".
                        sb.Append($"t1.{par.ParameterName} {par.Operator.Trim()} @{i.ToString()}{par.ParameterName}");
                        // The index prefix keeps parameter names unique when one column is
                        // filtered twice, e.g. DataOd ">=" and DataOd "<=" give @0DataOd and
                        // @1DataOd. A null Value is sent as DBNull.
                        cmd.Parameters.AddWithValue($"@{i.ToString()}{par.ParameterName}", par.Value ?? DBNull.Value);
                    }
                    txtCmd = sb.ToString();
                }
                cmd.CommandText = txtCmd;

                bool closeConn = true;
                if (cmd.Connection.State == System.Data.ConnectionState.Open)
                {
                    closeConn = false;
                }
                else
                    cmd.Connection.Open();

                try
                {
                    using (SqlDataReader reader = cmd.ExecuteReader())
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
                    if (closeConn && cmd.Connection.State == System.Data.ConnectionState.Open)
                        cmd.Connection.Close();
                }
                return Result<IEnumerable<XOkresy>>.Success(list, "");
            }
            catch (Exception ex)
            {
                return Result<IEnumerable<XOkresy>>.Error("Błąd pobierania danych", ex.Message, ex);
            }
        }

        /// <summary>
        /// Loads one row by key; when no row matches, it returns an Error result with
        /// "OBJECTNOTFOUND". There is no catch here, so SQL exceptions surface as a faulted task
        /// rather than an Error result.
        /// </summary>
        public static async Task<Result<XOkresy>> DajObiekt(short _OkresO, SqlTransaction trn = null)
        {
		    if (App.IsWebApp)
			    return await WebAPICommonClient
						.GetResultPOST<Result<XOkresy>>(null, new object[] { _OkresO, trn }, "DajObiekt");

            XOkresy obiekt = null;
            var cmd = GetCommand(trn);
            cmd.CommandText = @"SELECT t1.OkresO, t1.DataOd, t1.DataDo, t1.Opis, t1.OperOtw, t1.DataOtw, t1.Oper, t1.DataCzas FROM XOkresy t1 WHERE t1.OkresO=@OkresO";

            cmd.Parameters.AddWithValue("@OkresO", _OkresO);

            bool closeConn = true;
            if (cmd.Connection.State == System.Data.ConnectionState.Open)
            {
                closeConn = false;
            }
            else
                cmd.Connection.Open();

            try
            {
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    // Only the first returned row is read.
                    if (reader.Read())
                    {
                        obiekt = ReaderToObject(reader);
                    }
                    reader.Close();
                }
            }
            finally
            {
                if (closeConn && cmd.Connection.State == System.Data.ConnectionState.Open)
                    cmd.Connection.Close();
            }

            if (obiekt != null)
                return Result<XOkresy>.Success(obiekt, "");

            return Result<XOkresy>.Error("OBJECTNOTFOUND", "", null);
        }

        /// <summary>
        /// Inserts the current field values and, on success, returns this same instance in the
        /// Result.
        /// </summary>
        public async Task<Result<XOkresy>> Dodaj(SqlTransaction trn = null)
        {
		    if (App.IsWebApp)
			    return await WebAPICommonClient
						.GetResultPOST<Result<XOkresy>>(this, new object[] { trn }, "Dodaj");

            var result = "";
            if (result != "") return Result<XOkresy>.Error(result, "RECORDNOTINSERTED", null);
            bool internalTransaction = false;
            // With no transaction passed in, the method takes its own from GetTransaction and must
            // then commit or roll it back and close the connection itself.
            if (trn == null)
            {
                trn = (SqlTransaction)GetTransaction();
                internalTransaction = true;
            }

            var cmd = GetCommand(trn);
            cmd.CommandText = @"INSERT INTO XOkresy(OkresO, DataOd, DataDo, Opis, OperOtw, DataOtw, Oper, DataCzas) VALUES (@OkresO, @DataOd, @DataDo, @Opis, @OperOtw, @DataOtw, @Oper, @DataCzas)";
			cmd.Parameters.AddWithValue("@OkresO", OkresO);
			// The ?? DBNull.Value guard only has an effect on the string fields. A boxed DateTime
			// is never null, so an unset DataOd, for example, is sent as DateTime.MinValue.
			cmd.Parameters.AddWithValue("@DataOd", (object)DataOd ?? DBNull.Value);
			cmd.Parameters.AddWithValue("@DataDo", (object)DataDo ?? DBNull.Value);
			cmd.Parameters.AddWithValue("@Opis", (object)Opis ?? DBNull.Value);
			cmd.Parameters.AddWithValue("@OperOtw", (object)OperOtw ?? DBNull.Value);
			cmd.Parameters.AddWithValue("@DataOtw", (object)DataOtw ?? DBNull.Value);
			cmd.Parameters.AddWithValue("@Oper", Oper == null ? DBNull.Value : (object)Oper);
			cmd.Parameters.AddWithValue("@DataCzas", (object)DataCzas ?? DBNull.Value);
            

            bool closeConn = true;
            if (cmd.Connection.State == System.Data.ConnectionState.Open)
            {
                closeConn = false;
            }
            else
                cmd.Connection.Open();

            Result<XOkresy> msg = null;
            try
            {
                int rows = cmd.ExecuteNonQuery();
                // An insert that affects no rows is reported as an error, and an internal
                // transaction is rolled back.
                if (rows > 0)
                {
                    msg = Result<XOkresy>.Success(this, "");
                }
                else
                    msg = Result<XOkresy>.Error("Nie dopisano pozycji", "RECORDNOTINSERTED", null);
                if (internalTransaction)
                {
                    if (rows > 0)
                        trn.Commit();
                    else
                        trn.Rollback();
                }
            }
            catch (Exception ex)
            {
                // A transaction supplied by the caller is left for the caller to roll back; only
                // an internal one is rolled back here.
                if (internalTransaction)
                    trn.Rollback();
                msg = Result<XOkresy>.Error(ex.Message, "RECORDNOTINSERTED", ex);
            }
            finally
            {
                // The connection is also closed when the transaction was taken here, because
                // nothing uses that connection after the commit or rollback.
                if ((closeConn || internalTransaction) && cmd.Connection.State == System.Data.ConnectionState.Open)
                    cmd.Connection.Close();
            }
            return msg;
        }

        /// <summary>
        /// Matches the row by _OldOkresO and writes OkresO, so the key can change. Example: an
        /// object loaded with key 3, then given OkresO 4 and saved with Zmien(3), moves row 3 to
        /// key 4. Pass the current OkresO when the key is unchanged, as Usun does.
        /// </summary>
        public async Task<Result<XOkresy>> Zmien(short _OldOkresO, SqlTransaction trn = null)
        {
		    if (App.IsWebApp)
			    return await WebAPICommonClient
						.GetResultPOST<Result<XOkresy>>(this, new object[] { _OldOkresO, trn }, "Zmien");

            var result = "";
            if (result != "") return Result<XOkresy>.Error(result, "RECORDNOTMODIFIED", null);
            bool internalTransaction = false;
            if (trn == null)
            {
                trn = (SqlTransaction)GetTransaction();
                internalTransaction = true;
            }

            var cmd = GetCommand(trn);
            cmd.CommandText = @"UPDATE XOkresy SET OkresO=@OkresO, DataOd=@DataOd, DataDo=@DataDo, Opis=@Opis, OperOtw=@OperOtw, DataOtw=@DataOtw, Oper=@Oper, DataCzas=@DataCzas WHERE OkresO=@OldOkresO";
			cmd.Parameters.AddWithValue("@OkresO", OkresO);
			cmd.Parameters.AddWithValue("@DataOd", (object)DataOd ?? DBNull.Value);
			cmd.Parameters.AddWithValue("@DataDo", (object)DataDo ?? DBNull.Value);
			cmd.Parameters.AddWithValue("@Opis", (object)Opis ?? DBNull.Value);
			cmd.Parameters.AddWithValue("@OperOtw", (object)OperOtw ?? DBNull.Value);
			cmd.Parameters.AddWithValue("@DataOtw", (object)DataOtw ?? DBNull.Value);
			cmd.Parameters.AddWithValue("@Oper", Oper == null ? DBNull.Value : (object)Oper);
			cmd.Parameters.AddWithValue("@DataCzas", (object)DataCzas ?? DBNull.Value);
			 cmd.Parameters.AddWithValue("@OldOkresO", _OldOkresO);
            

            bool closeConn = true;
            if (cmd.Connection.State == System.Data.ConnectionState.Open)
            {
                closeConn = false;
            }
            else
                cmd.Connection.Open();

            Result<XOkresy> msg = null;
            try
            {
                int rows = cmd.ExecuteNonQuery();
                if (rows > 0)
                {
                    msg = Result<XOkresy>.Success(this, "");
                }
                else
                    msg = Result<XOkresy>.Error("Nie zmieniono żadnej pozycji", "RECORDNOTMODIFIED", null);
                if (internalTransaction)
                {
                    if (rows > 0)
                        trn.Commit();
                    else
                        trn.Rollback();
                }
            }
            catch (Exception ex)
            {
                if (internalTransaction)
                    trn.Rollback();
                msg = Result<XOkresy>.Error(ex.Message, "RECORDNOTMODIFIED", ex);
            }
            finally
            {
                if ((closeConn || internalTransaction) && cmd.Connection.State == System.Data.ConnectionState.Open)
                    cmd.Connection.Close();
            }
            return msg;
        }

        /// <summary>
        /// Writes the operator and time onto the row, then deletes it; Result true means at least
        /// one row was deleted.
        /// </summary>
        public async Task<Result<bool>> Usun(SqlTransaction trn = null)
        {
		    if (App.IsWebApp)
			    return await WebAPICommonClient
						.GetResultPOST<Result<bool>>(this, new object[] { trn }, "Usun");

            var result = "";
            if (result != "") return Result<bool>.Error(result, "RECORDNOTDELETED", null);
            bool internalTransaction = false;
            if (trn == null)
            {
                trn = (SqlTransaction)GetTransaction();
                internalTransaction = true;
            }
            Result<bool> msg = null;
            bool closeCnn = true;
            SqlCommand cmd = null;

            // These fields are overwritten on the instance even if the delete later fails.
            Oper = App.Login;
            DataCzas = DateTime.Now;

            try
            {
                // trn is never null here, so Zmien neither commits nor rolls back. The stamp and
                // the delete therefore commit together, or an internal transaction rolls back
                // both.
                var zmiana = await Zmien(OkresO, trn);
                cmd = GetCommand(trn);
                cmd.CommandText = @"DELETE FROM XOkresy WHERE OkresO=@OkresO";

				cmd.Parameters.AddWithValue("@OkresO", OkresO);
                

                if (cmd.Connection.State == System.Data.ConnectionState.Open)
                {
                    closeCnn = false;
                }
                else
                    cmd.Connection.Open();


                // Checked after the connection is opened; throwing sends control to the catch,
                // which rolls back an internal transaction and returns RECORDNOTDELETED.
                if (zmiana.HasErrors)
                    throw new Exception("Nie zapisano operatora przed usunięciem pozycji");

                int rows = cmd.ExecuteNonQuery();
                if (rows > 0)
                {
                    msg = Result<bool>.Success(true, "");
                }
                else
                    msg = Result<bool>.Error("Nie usunięto żadnej pozycji", "RECORDNOTDELETED", null);
                if (internalTransaction)
                {
                    if (rows > 0)
                        trn.Commit();
                    else
                        trn.Rollback();
                }
            }
            catch (Exception ex)
            {
                if (internalTransaction)
                    trn.Rollback();
                msg = Result<bool>.Error(ex.Message, "RECORDNOTDELETED", ex);

            }
            finally
            {
                // cmd can still be null if Zmien threw before the command was built, hence the
                // extra check.
                if ((closeCnn || internalTransaction) && cmd != null && cmd.Connection.State == System.Data.ConnectionState.Open)
                    cmd.Connection.Close();
            }
            return msg;
        }

        /// <summary>
        /// By default it reads columns 0 to 7 by position, in the order OkresO, DataOd, DataDo,
        /// Opis, OperOtw, DataOtw, Oper, DataCzas, so any query passed in must keep that order. The
        /// by-name mode looks each column up and skips those that are absent. In both modes, NULL
        /// columns leave the field defaults.
        /// </summary>
        public static XOkresy ReaderToObject(SqlDataReader reader, bool uzyjNazwKolumnZamiastIndexow = false)
        {
            int i = -1;
            var obiekt = new XOkresy();

            if (!uzyjNazwKolumnZamiastIndexow)     //dla dużych ilości danych - szybciej używać indexów
            {
                i = 0;
                // OkresO OkresO Int16 
                if (!reader.IsDBNull(i)) obiekt.OkresO = reader.GetInt16(i);
                i++;

                // OkresO DataOd DateTime 
                if (!reader.IsDBNull(i)) obiekt.DataOd = reader.GetDateTime(i);
                i++;

                // OkresO DataDo DateTime 
                if (!reader.IsDBNull(i)) obiekt.DataDo = reader.GetDateTime(i);
                i++;

                // OkresO Opis String 
                if (!reader.IsDBNull(i)) obiekt.Opis = reader.GetString(i);
                i++;

                // OkresO OperOtw String 
                if (!reader.IsDBNull(i)) obiekt.OperOtw = reader.GetString(i);
                i++;

                // OkresO DataOtw DateTime 
                if (!reader.IsDBNull(i)) obiekt.DataOtw = reader.GetDateTime(i);
                i++;

                // OkresO Oper String 
                if (!reader.IsDBNull(i)) obiekt.Oper = reader.GetString(i);
                i++;

                // OkresO DataCzas DateTime 
                if (!reader.IsDBNull(i)) obiekt.DataCzas = reader.GetDateTime(i);
                i++;

            }
            else         //alternatywnie po nazwach kolumn
            {
                // OkresO OkresO Int16 
                try
                {
                    // SqlDataReader.GetOrdinal throws IndexOutOfRangeException when the column is
                    // absent. Setting -1 here makes the field be skipped, so a partial SELECT
                    // still produces an object.
                    i = reader.GetOrdinal("OkresO");
                }
                catch
                {
                    i = -1;
                }
                if (i >= 0)
                    if (!reader.IsDBNull(i)) obiekt.OkresO = reader.GetInt16(i++);

                // OkresO DataOd DateTime 
                try
                {
                    i = reader.GetOrdinal("DataOd");
                }
                catch
                {
                    i = -1;
                }
                if (i >= 0)
                    if (!reader.IsDBNull(i)) obiekt.DataOd = reader.GetDateTime(i);

                // OkresO DataDo DateTime 
                try
                {
                    i = reader.GetOrdinal("DataDo");
                }
                catch
                {
                    i = -1;
                }
                if (i >= 0)
                    if (!reader.IsDBNull(i)) obiekt.DataDo = reader.GetDateTime(i);

                // OkresO Opis String 
                try
                {
                    i = reader.GetOrdinal("Opis");
                }
                catch
                {
                    i = -1;
                }
                if (i >= 0)
                    if (!reader.IsDBNull(i)) obiekt.Opis = reader.GetString(i++);

                // OkresO OperOtw String 
                try
                {
                    i = reader.GetOrdinal("OperOtw");
                }
                catch
                {
                    i = -1;
                }
                if (i >= 0)
                    if (!reader.IsDBNull(i)) obiekt.OperOtw = reader.GetString(i++);

                // OkresO DataOtw DateTime 
                try
                {
                    i = reader.GetOrdinal("DataOtw");
                }
                catch
                {
                    i = -1;
                }
                if (i >= 0)
                    if (!reader.IsDBNull(i)) obiekt.DataOtw = reader.GetDateTime(i);

                // OkresO Oper String 
                try
                {
                    i = reader.GetOrdinal("Oper");
                }
                catch
                {
                    i = -1;
                }
                if (i >= 0)
                    if (!reader.IsDBNull(i)) obiekt.Oper = reader.GetString(i++);

                // OkresO DataCzas DateTime 
                try
                {
                    i = reader.GetOrdinal("DataCzas");
                }
                catch
                {
                    i = -1;
                }
                if (i >= 0)
                    if (!reader.IsDBNull(i)) obiekt.DataCzas = reader.GetDateTime(i);

            }


            return obiekt;
        }
        /// <summary>
        /// Reloads a fresh copy by the key of the given object, outside any transaction. A null
        /// argument, or one that is not an XOkresy, faults the returned task.
        /// </summary>
        public static async Task<Result<XOkresy>> DajObiekt(object _Obiekt)
        {
                XOkresy Item = (XOkresy)_Obiekt;
               return await XOkresy.DajObiekt((short)Item.OkresO, null);
        }
        /// <summary>
        /// Uses direct casts, so each column must hold exactly the expected CLR type. For example,
        /// OkresO must be a boxed short; an int value there throws InvalidCastException. NULL
        /// values leave defaults, while a column missing from the table makes DataRow.IsNull throw
        /// instead of being skipped.
        /// </summary>
        public static XOkresy DataRow2Entity(DataRow row)
        {
            var result = new XOkresy();
           
            if (!row.IsNull("OkresO")) result.OkresO = (short)row["OkresO"];
            if (!row.IsNull("DataOd")) result.DataOd = (DateTime)row["DataOd"];
            if (!row.IsNull("DataDo")) result.DataDo = (DateTime)row["DataDo"];
            if (!row.IsNull("Opis")) result.Opis = (string)row["Opis"];
            if (!row.IsNull("OperOtw")) result.OperOtw = (string)row["OperOtw"];
            if (!row.IsNull("DataOtw")) result.DataOtw = (DateTime)row["DataOtw"];
            if (!row.IsNull("Oper")) result.Oper = (string)row["Oper"];
            if (!row.IsNull("DataCzas")) result.DataCzas = (DateTime)row["DataCzas"];

            return result;
        }
    }
}
