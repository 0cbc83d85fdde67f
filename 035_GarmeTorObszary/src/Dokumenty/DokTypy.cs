/*
 * Maps rows of the DokTypy table to a bindable model and supplies read, insert, update and delete
 * operations for it. Each data method first checks App.IsWebApp and, when set, posts its arguments
 * through WebAPICommonClient.GetResultPOST instead of touching SQL; otherwise it builds a command
 * with InfraModelBase.GetCommand, opens the connection only if it was closed, and closes only a
 * connection it opened or whose transaction it created. All three SELECTs list the same seven
 * columns in the same order, which ReaderToObject relies on when reading by index. Write methods
 * join the caller's transaction when one is passed and otherwise create, commit and roll back
 * their own. Usun calls Zmien inside the same transaction before deleting, and
 * FK_DokKategorie_DokTypyCollection loads the DokKategorie rows whose TypID equals this ID.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Infra.Attributes;
using Infra.Enums;
using Infra.Interfejsy;
using Infra.KlasyBazowe;
using Infra.WebAPI.Client;
using System.Collections.ObjectModel;
using Newtonsoft.Json;
using System.Threading.Tasks;
using static Infra.KlasyBazowe.Aplikacja;
using Infra.MVVM;

namespace GarmeTor.Obszary.Dokumenty
{
    /// <summary>
    /// Model for one document type; IDajOpis is met by DajOpis, which returns Nazwa, and the Model*
    /// overrides build their text and key from Nazwa and ID.
    /// </summary>
    public class DokTypy : InfraModelBase, IDajOpis
    {
        private int _ID;
        /// <summary>
        /// Primary key. Dodaj fills it from the inserted row, and Equals, GetHashCode, ModelKlucz
        /// and the DokKategorie filter all read it, with values below 1 treated as a record not yet
        /// saved.
        /// </summary>
        [ValueMemberAttribute]
        public int ID
        {
            get { return _ID; }
            set
            {
                SetProperty(ref _ID, value, nameof(ID));
            }
            
        }

        private static int _LengthNazwa = 64;

        public static int LengthNazwa { get => _LengthNazwa; }

        private string _Nazwa = String.Empty;
        [SearchMemberAttribute]
        [ColumnMemberAttribute(InfraModelSelectorColumnTypes.String, "Nazwa", 1)]
        [DisplayMemberAttribute]
        public string Nazwa
        {
            get { return _Nazwa; }
            set
            {
                SetProperty(ref _Nazwa, value, nameof(Nazwa));
                // ModelOpisProsty is computed from Nazwa through DajOpis and has no backing field,
                // so bindings to it only refresh if this extra notice is raised whenever Nazwa
                // changes.
                OnPropertyChanged(nameof(ModelOpisProsty));
            }
        }

        private static int _LengthOpis = 256;

        public static int LengthOpis { get => _LengthOpis; }

        private string _Opis = String.Empty;
        [SearchMemberAttribute]
        [ColumnMemberAttribute(InfraModelSelectorColumnTypes.String, "Opis", 2)]
        public string Opis
        {
            get { return _Opis; }
            set
            {
                SetProperty(ref _Opis, value, nameof(Opis));
            }
        }

        private bool _BlokadaEdycji;
        public bool BlokadaEdycji
        {
            get { return _BlokadaEdycji; }
            set
            {
                SetProperty(ref _BlokadaEdycji, value, nameof(BlokadaEdycji));
            }
        }

        private bool _BlokadaUsuwania;
        public bool BlokadaUsuwania
        {
            get { return _BlokadaUsuwania; }
            set
            {
                SetProperty(ref _BlokadaUsuwania, value, nameof(BlokadaUsuwania));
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
            // The key is the decimal text of ID, so ID 15 gives "15" and an unsaved record gives
            // "0".
            get { return ID.ToString(); }
        }

        public override bool Equals(object obj)
        {
            if ((Object)obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }
            else
            {
                // A record with ID 0 or below has no database identity yet, so it falls back to
                // base.Equals instead of matching on ID; two new objects that both still hold ID 0
                // are therefore not equal by ID.
                if (this.ID < 1) return base.Equals(obj);

                if ((obj as DokTypy).ID == this.ID)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        public override int GetHashCode()
        {
            // Mirrors Equals: unsaved records use the base hash so the hash and equality rules
            // stay in step.
            if (this.ID < 1) return base.GetHashCode();

            // ID 15 hashes as the string "15"; equal IDs give equal strings and so equal hashes,
            // which keeps objects that Equals treats as the same in one bucket.
            return (String.Concat("", this.ID.ToString())).GetHashCode();
        }

        public string DajOpis()
        {
            return Nazwa;
        }

        /// <summary>
        /// Kept out of Newtonsoft serialization, so serializing a DokTypy does not run the
        /// DokKategorie query in this getter.
        /// </summary>
        [JsonIgnore]
        public ObservableCollection<DokKategorie> FK_DokKategorie_DokTypyCollection
        {
            get
            {
                // Builds a single TypID = ID filter and blocks on .Result, so every read of the
                // property runs a new query; a failed query gives null rather than an empty
                // collection.
                var result = DokKategorie.DajWszystkoFilterByParameterList(new List<FilterParameter>() { new FilterParameter() { Operator = "=", ParameterName = "TypID", Value = this.ID } }).Result;
                if (result.HasErrors)
                {
                    return null;
                }
                else
                {
                    return new ObservableCollection<DokKategorie>(result.Value);
                }
            }
        }
     public static async Task<Result<IEnumerable<DokTypy>>> DajWszystko(SqlTransaction trn = null)
        {
            // In web mode the call is posted with only the transaction as argument and none of the
            // SQL below runs.
            if (App.IsWebApp)
            {
                return await WebAPICommonClient.GetResultPOST<Result<IEnumerable<DokTypy>>>(null, new object[] { trn });
            }

            try
            {
                var result = new List<DokTypy>();

                var cmd = InfraModelBase.GetCommand(trn);
                // The column order here must match the index order in ReaderToObject: ID, Nazwa,
                // Opis, BlokadaEdycji, BlokadaUsuwania, Oper, DataCzas.
                cmd.CommandText = @"SELECT t1.ID, t1.Nazwa, t1.Opis, t1.BlokadaEdycji, t1.BlokadaUsuwania, t1.Oper, t1.DataCzas FROM DokTypy t1 ORDER BY t1.Nazwa";

                bool closeCnn = true;
                // An already open connection belongs to the caller, usually with a shared
                // transaction, so it is left open; only a connection opened here is closed in the
                // finally block.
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
                            result.Add(ReaderToObject(reader));
                        }

                        reader.Close();
                    }
                }
                finally
                {
                    if (closeCnn && cmd.Connection.State == ConnectionState.Open)
                    {
                        cmd.Connection.Close();
                    }
                }

                return Result<IEnumerable<DokTypy>>.Success(result);
            }
            catch (Exception ex)
            {
                // Any exception, including one from opening the connection, comes back as an Error
                // result instead of being thrown.
                return Result<IEnumerable<DokTypy>>.Error("Błąd pobierania danych", ex.Message, ex);
            }
        }

        /// <summary>
        /// Case-insensitive, so "like" and "not like" pass as well as the upper-case forms;
        /// anything else, such as IN or BETWEEN, is refused.
        /// </summary>
        private static readonly HashSet<string> _DozwoloneOperatory = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "=", "<>", "!=", "<", ">", "<=", ">=", "LIKE", "NOT LIKE" };

        /// <summary>
        /// A filter passes only when it is not null, its column name is non-empty and made solely
        /// of letters, digits and underscores, and its trimmed operator is in the allowed set;
        /// "Nazwa" passes, while "t1.Nazwa" or "Nazwa;" fails.
        /// </summary>
        private static bool CzyPoprawnyFiltr(FilterParameter parameter)
        {
            return parameter != null
                && !String.IsNullOrEmpty(parameter.ParameterName)
                && parameter.ParameterName.All(c => char.IsLetterOrDigit(c) || c == '_')
                && parameter.Operator != null
                && _DozwoloneOperatory.Contains(parameter.Operator.Trim());
        }

        #region WHERE
        /// <summary>
        /// A null or empty list skips the WHERE clause and returns every row ordered by Nazwa;
        /// otherwise each filter becomes one condition and all of them are joined with AND.
        /// </summary>
        public static async Task<Result<IEnumerable<DokTypy>>> DajWszystkoFilterByParameterList(List<FilterParameter> parameters, SqlTransaction trn = null)
        {
            if (App.IsWebApp)
            {
                return await WebAPICommonClient.GetResultPOST<Result<IEnumerable<DokTypy>>>(null, new object[] { parameters, trn });
            }

            try
            {
                var result = new List<DokTypy>();

                var cmd = InfraModelBase.GetCommand(trn);

                string sql = @"SELECT t1.ID, t1.Nazwa, t1.Opis, t1.BlokadaEdycji, t1.BlokadaUsuwania, t1.Oper, t1.DataCzas FROM DokTypy t1";
                if (parameters != null && parameters.Count() > 0)
                {
                    bool bAdded = false;
                    StringBuilder sb = new StringBuilder();
                    sb.Append(sql);
                    sb.Append(" WHERE ");
                    for (int i = 0; i < parameters.Count; i++)
                    {
                        var parameter = parameters[i];
                        // One bad filter anywhere in the list aborts the whole call before the
                        // command runs, returning an Error result rather than throwing.
                        if (!CzyPoprawnyFiltr(parameter))
                        {
                            return Result<IEnumerable<DokTypy>>.Error("Błąd pobierania danych", "Niepoprawny parametr filtra");
                        }
                        // For a list [Nazwa LIKE, ID >] this yields "WHERE t1.Nazwa LIKE @0Nazwa
                        // AND t1.ID > @1ID"; bAdded stops a leading AND before the first
                        // condition.
                        if (bAdded)
                        {
                            sb.Append(" AND ");
                        }
                        bAdded = true;
                        // Emits e.g. "t1.Nazwa = @0Nazwa" for index 0 and column Nazwa; the index
                        // prefix keeps placeholders unique when the same column is filtered twice,
                        // such as a range with >= and <. Only the column name and operator are
                        // spliced into the text, and both have passed CzyPoprawnyFiltr; the value
                        // always travels as a parameter.
                        sb.Append(String.Format("t1.{0} {1} @{2}{3}", parameter.ParameterName, parameter.Operator, i, parameter.ParameterName));
                        // A null Value is sent as DBNull so the parameter always carries a value.
                        cmd.Parameters.AddWithValue(string.Format("@{0}{1}", i, parameter.ParameterName), parameter.Value ?? DBNull.Value);
                    }

                    sql = sb.ToString();
                }

                // Appended after the optional WHERE so both the filtered and unfiltered paths sort
                // by Nazwa.
                sql += " ORDER BY t1.Nazwa";
                cmd.CommandText = sql;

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
                            result.Add(ReaderToObject(reader));
                        }

                        reader.Close();
                    }
                }
                finally
                {
                    if (closeCnn && cmd.Connection.State == ConnectionState.Open)
                    {
                        cmd.Connection.Close();
                    }
                }

                return Result<IEnumerable<DokTypy>>.Success(result);
            }
            catch (Exception ex)
            {
                return Result<IEnumerable<DokTypy>>.Error("Błąd pobierania danych", ex.Message, ex);
            }
        }
        #endregion WHERE
        /// <summary>
        /// Unlike the list methods, this one has no catch, so a connection or reader exception
        /// reaches the caller; a missing row is reported as an Error with code OBJECTNOTFOUND and
        /// an empty detail.
        /// </summary>
        public static async Task<Result<DokTypy>> DajObiekt(int _ID, SqlTransaction trn = null)
        {
            if (App.IsWebApp)
            {
                return await WebAPICommonClient.GetResultPOST<Result<DokTypy>>(null, new object[] { _ID, trn });
            }

            DokTypy result = null;

            var cmd = InfraModelBase.GetCommand(trn);
            cmd.CommandText = @"SELECT t1.ID, t1.Nazwa, t1.Opis, t1.BlokadaEdycji, t1.BlokadaUsuwania, t1.Oper, t1.DataCzas FROM DokTypy t1 WHERE t1.ID=@ID";

            cmd.Parameters.AddWithValue("@ID", (object)_ID ?? DBNull.Value);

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
                    // Only the first row is read, as the filter is on the single-row key ID.
                    if (reader.Read())
                    {
                        result = ReaderToObject(reader);
                    }

                    reader.Close();
                }
            }
            finally
            {
                if (closeCnn && cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
            if (result != null)
            {
                return Result<DokTypy>.Success(result);
            }
            else
            {
                return Result<DokTypy>.Error("OBJECTNOTFOUND", "");
            }
        }

        /// <summary>
        /// Inserts the current Nazwa, Opis, both lock flags, Oper and DataCzas as they stand; ID is
        /// left out of the column list and the database supplies it, which OUTPUT INSERTED.ID
        /// returns to ExecuteScalar.
        /// </summary>
        public async Task<Result<DokTypy>> Dodaj(SqlTransaction trn = null)
        {
            if (App.IsWebApp)
            {
                return await WebAPICommonClient.GetResultPOST<Result<DokTypy>>(this, new object[] { trn });
            }

            var message = "";
            if (!String.IsNullOrWhiteSpace(message))
            {
                return Result<DokTypy>.Error(message, "RECORDNOTINSERTED");
            }

            bool internalTransaction = false;
            // Without a caller's transaction the method makes and owns one, and only then does it
            // commit or roll back itself.
            if (trn == null)
            {
                trn = InfraModelBase.GetTransaction();
                internalTransaction = true;
            }

            var cmd = InfraModelBase.GetCommand(trn);
            cmd.CommandText = @"INSERT INTO DokTypy(Nazwa, Opis, BlokadaEdycji, BlokadaUsuwania, Oper, DataCzas) OUTPUT INSERTED.ID VALUES(@Nazwa, @Opis, @BlokadaEdycji, @BlokadaUsuwania, @Oper, @DataCzas)";

            cmd.Parameters.AddWithValue("@Nazwa", Nazwa ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@Opis", Opis ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@BlokadaEdycji", (object)BlokadaEdycji ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@BlokadaUsuwania", (object)BlokadaUsuwania ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Oper", Oper ?? (object)DBNull.Value);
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

            Result<DokTypy> result = null;

            try
            {
                // The returned key overwrites this.ID, so on success the same instance, now keyed,
                // is returned as the result value.
                ID = (int)cmd.ExecuteScalar();

                if (ID > 0)
                {
                    result = Result<DokTypy>.Success(this);
                }
                else
                {
                    result = Result<DokTypy>.Error("Nie dopisano pozycji", "RECORDNOTINSERTED");
                }

                // A caller's transaction is never committed or rolled back here; the caller
                // finishes it after any further steps, as Usun does after Zmien.
                if (internalTransaction)
                {
                    if (ID > 0)
                    {
                        trn.Commit();
                    }
                    else
                    {
                        trn.Rollback();
                    }
                }
            }
            catch (Exception e)
            {
                // Rolls back only a transaction made here; with a caller's transaction the failure
                // is reported through the Error result and the caller decides.
                if (internalTransaction)
                {
                    trn.Rollback();
                }
                result = Result<DokTypy>.Error(e.Message, "RECORDNOTINSERTED", e);
            }
            finally
            {
                // The connection is also closed when the transaction was made here, since that
                // transaction has just been committed or rolled back and the connection is no
                // longer needed.
                if ((closeCnn || internalTransaction) && cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }

            return result;
        }

     /// <summary>
     /// _OldID locates the row and ID is not in the SET list, so the key never changes; all other
     /// columns get this object's current values. Usun passes its own ID here to stamp Oper and
     /// DataCzas.
     /// </summary>
     public async Task<Result<DokTypy>> Zmien(int _OldID, SqlTransaction trn = null)
        {
            if (App.IsWebApp)
            {
                return await WebAPICommonClient.GetResultPOST<Result<DokTypy>>(this, new object[] { _OldID, trn });
            }

            var message = "";
            if (!String.IsNullOrWhiteSpace(message))
            {
                return Result<DokTypy>.Error(message, "RECORDNOTMODIFIED");
            }

            bool internalTransaction = false;
            if (trn == null)
            {
                trn = InfraModelBase.GetTransaction();
                internalTransaction = true;
            }

            var cmd = InfraModelBase.GetCommand(trn);
            cmd.CommandText = @"UPDATE DokTypy SET Nazwa=@Nazwa, Opis=@Opis, BlokadaEdycji=@BlokadaEdycji, BlokadaUsuwania=@BlokadaUsuwania, Oper=@Oper, DataCzas=@DataCzas WHERE ID=@OldID";

            cmd.Parameters.AddWithValue("@Nazwa", Nazwa ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@Opis", Opis ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@BlokadaEdycji", (object)BlokadaEdycji ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@BlokadaUsuwania", (object)BlokadaUsuwania ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Oper", Oper ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@DataCzas", (object)DataCzas ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@OldID", (object)_OldID ?? DBNull.Value);

            bool closeCnn = true;
            if (cmd.Connection.State == ConnectionState.Open)
            {
                closeCnn = false;
            }
            else
            {
                cmd.Connection.Open();
            }

            Result<DokTypy> result = null;

            try
            {
                int liczba_wierszy = cmd.ExecuteNonQuery();

                // Zero rows means no row with _OldID existed; with its own transaction the method
                // then rolls back and returns RECORDNOTMODIFIED.
                if (liczba_wierszy > 0)
                {
                    result = Result<DokTypy>.Success(this);
                }
                else
                {
                    result = Result<DokTypy>.Error("Nie zmieniono żadnej pozycji", "RECORDNOTMODIFIED");
                }

                if (internalTransaction)
                {
                    if (liczba_wierszy > 0)
                    {
                        trn.Commit();
                    }
                    else
                    {
                        trn.Rollback();
                    }
                }
            }
            catch (Exception ex)
            {
                if (internalTransaction)
                {
                    trn.Rollback();
                }

                result = Result<DokTypy>.Error(ex.Message, "RECORDNOTMODIFIED", ex);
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

     public async Task<Result<bool>> Usun(SqlTransaction trn = null)
        {
            if (App.IsWebApp)
            {
                return await WebAPICommonClient.GetResultPOST<Result<bool>>(this, new object[] { trn });
            }

            var message = "";
            if (!String.IsNullOrWhiteSpace(message))
            {
                return Result<bool>.Error(message, "RECORDNOTDELETED");
            }

            bool internalTransaction = false;
            if (trn == null)
            {
                trn = InfraModelBase.GetTransaction();
                internalTransaction = true;
            }

            Result<bool> result = null;

            bool closeCnn = true;
            // cmd stays null until the stamping update has finished, so the finally block must
            // check it before touching its connection.
            SqlCommand cmd = null;

            // These values are written by the Zmien call below and so end up on the row just
            // before it is removed.
            this.Oper = App.Login;
            this.DataCzas = DateTime.Now;

            try
            {
                // The record is first updated so that Oper and DataCzas record who deleted it and
                // when, inside the same transaction as the delete. A failed update stops the
                // delete.
                var stempel = await this.Zmien(this.ID, trn);
                if (stempel.HasErrors)
                {
                    // Thrown so that the catch block rolls back an owned transaction and returns
                    // RECORDNOTDELETED without running the DELETE.
                    throw new InvalidOperationException("Nie zapisano operatora przed usunięciem");
                }

                cmd = InfraModelBase.GetCommand(trn);
                cmd.CommandText = @"DELETE FROM DokTypy WHERE ID=@ID";

                cmd.Parameters.AddWithValue("@ID", (object)this._ID ?? DBNull.Value);

                if (cmd.Connection.State == ConnectionState.Open)
                {
                    closeCnn = false;
                }
                else
                {
                    cmd.Connection.Open();
                }

                // Zero rows deleted is reported as an error and, with an owned transaction, also
                // rolls back the stamping update made above.
                int liczba_wierszy = cmd.ExecuteNonQuery();

                if (liczba_wierszy > 0)
                {
                    result = Result<bool>.Success(true);
                }
                else
                {
                    result = Result<bool>.Error("Nie usunięto żadnej pozycji", "RECORDNOTDELETED");
                }

                if (internalTransaction)
                {
                    if (liczba_wierszy > 0)
                    {
                        trn.Commit();
                    }
                    else
                    {
                        trn.Rollback();
                    }
                }
            }
            catch (Exception ex)
            {
                if (internalTransaction)
                {
                    trn.Rollback();
                }

                result = Result<bool>.Error(ex.Message, "RECORDNOTDELETED", ex);
            }
            finally
            {
                if ((closeCnn || internalTransaction) && cmd != null && cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Builds one DokTypy from the current reader row either by fixed column positions or by
        /// column names; NULL columns are skipped, so the fields keep their defaults, such as empty
        /// Nazwa and Opis, false flags and ID 0.
        /// </summary>
        public static DokTypy ReaderToObject(SqlDataReader reader, bool uzyjNazwKolumnZamiastIndexow = false)
        {
            int i = -1;
            var result = new DokTypy();

            // Index mode assumes the exact SELECT order used in this class: 0 ID, 1 Nazwa, 2 Opis,
            // 3 BlokadaEdycji, 4 BlokadaUsuwania, 5 Oper, 6 DataCzas; a query with another order
            // would put values in the wrong fields or fail on a type mismatch.
            if (!uzyjNazwKolumnZamiastIndexow)
            {
                i = 0;
                if (!reader.IsDBNull(i))
                {
                    result.ID = reader.GetInt32(i);
                }
                i++;

                if (!reader.IsDBNull(i))
                {
                    result.Nazwa = reader.GetString(i);
                }
                i++;

                if (!reader.IsDBNull(i))
                {
                    result.Opis = reader.GetString(i);
                }
                i++;

                if (!reader.IsDBNull(i))
                {
                    result.BlokadaEdycji = reader.GetBoolean(i);
                }
                i++;

                if (!reader.IsDBNull(i))
                {
                    result.BlokadaUsuwania = reader.GetBoolean(i);
                }
                i++;

                if (!reader.IsDBNull(i))
                {
                    result.Oper = reader.GetString(i);
                }
                i++;

                if (!reader.IsDBNull(i))
                {
                    result.DataCzas = reader.GetDateTime(i);
                }
                i++;

            }
            else
            {
                // In name mode a column absent from the result makes GetOrdinal throw, which is
                // caught and turned into i = -1, so that field is skipped; this lets the method
                // read result sets holding only some of the columns.
                try
                {
                    i = reader.GetOrdinal(@"ID");
                }
                catch
                {
                    i = -1;
                }

                if (i >= 0 && !reader.IsDBNull(i))
                {
                    result.ID = reader.GetInt32(i);
                }

                try
                {
                    i = reader.GetOrdinal(@"Nazwa");
                }
                catch
                {
                    i = -1;
                }

                if (i >= 0 && !reader.IsDBNull(i))
                {
                    result.Nazwa = reader.GetString(i++);
                }

                try
                {
                    i = reader.GetOrdinal(@"Opis");
                }
                catch
                {
                    i = -1;
                }

                if (i >= 0 && !reader.IsDBNull(i))
                {
                    result.Opis = reader.GetString(i++);
                }

                try
                {
                    i = reader.GetOrdinal(@"BlokadaEdycji");
                }
                catch
                {
                    i = -1;
                }

                if (i >= 0 && !reader.IsDBNull(i))
                {
                    result.BlokadaEdycji = reader.GetBoolean(i);
                }

                try
                {
                    i = reader.GetOrdinal(@"BlokadaUsuwania");
                }
                catch
                {
                    i = -1;
                }

                if (i >= 0 && !reader.IsDBNull(i))
                {
                    result.BlokadaUsuwania = reader.GetBoolean(i);
                }

                try
                {
                    i = reader.GetOrdinal(@"Oper");
                }
                catch
                {
                    i = -1;
                }

                if (i >= 0 && !reader.IsDBNull(i))
                {
                    result.Oper = reader.GetString(i++);
                }

                try
                {
                    i = reader.GetOrdinal(@"DataCzas");
                }
                catch
                {
                    i = -1;
                }

                if (i >= 0 && !reader.IsDBNull(i))
                {
                    result.DataCzas = reader.GetDateTime(i);
                }

            }

            return result;
        }
     /// <summary>
     /// The argument must be a boxed int; a long, string or null makes the cast throw. No
     /// transaction is passed, so the lookup runs on its own connection.
     /// </summary>
     public static async Task<Result<DokTypy>> DajObiekt(object _Obiekt)
        {
            return await DajObiekt((int)_Obiekt); 
        }

     /// <summary>
     /// Reads by column name and casts to exact types, so the row's table must hold all seven
     /// columns; a missing column throws from IsNull, and a value of another type, such as a long
     /// ID, throws on the cast. NULL values leave the defaults in place, as in ReaderToObject.
     /// </summary>
     public static DokTypy DataRow2Entity(System.Data.DataRow row)
        {
             DokTypy result = new DokTypy();

            if (!row.IsNull("ID"))
                result.ID = (int)row["ID"];
            if (!row.IsNull("Nazwa"))
                result.Nazwa = (string)row["Nazwa"];
            if (!row.IsNull("Opis"))
                result.Opis = (string)row["Opis"];
            if (!row.IsNull("BlokadaEdycji"))
                result.BlokadaEdycji = (bool)row["BlokadaEdycji"];
            if (!row.IsNull("BlokadaUsuwania"))
                result.BlokadaUsuwania = (bool)row["BlokadaUsuwania"];
            if (!row.IsNull("Oper"))
                result.Oper = (string)row["Oper"];
            if (!row.IsNull("DataCzas"))
                result.DataCzas = (System.DateTime)row["DataCzas"];

            return result;
        }
    }
}
