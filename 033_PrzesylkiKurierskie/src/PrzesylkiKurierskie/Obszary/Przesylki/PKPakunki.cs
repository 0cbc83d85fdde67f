/*
 * Maps rows of the PKPakunki SQL table to objects that raise change notifications, and reads,
 * inserts, updates and deletes those rows. Each data method first checks App.IsWebApp. If it is
 * set, the method forwards its arguments, and the instance for instance methods, to
 * WebAPICommonClient.GetResultPOST and returns that result without touching the database.
 * Otherwise it builds an ADO.NET command through GetCommand, opens the connection only when it is
 * closed, and in a finally block closes only what it opened. Reads turn rows into objects through
 * ReaderToObject, whose positional mode relies on the fixed column order of the SELECT statements
 * here. Writes join the caller's transaction or create their own and commit only when a row was
 * affected, and Usun calls Zmien inside the same transaction before its DELETE.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Infra;
using Infra.Attributes;
using Infra.CommandLineInterface;
using Infra.Enums;
using Infra.Interfejsy;
using Infra.KlasyBazowe;
using static Infra.KlasyBazowe.Aplikacja;
using Infra.Messages;
using Infra.MVVM;
using Infra.Utilities;
using Infra.Utilities.Extensions;
using Infra.ViewModels;
using Infralib.MVVM.ViewModels;
using Infra.WebAPI.Client;

namespace PrzesylkiKurierskie.Obszary.Przesylki
{
    /// <summary>
    /// Klasa pakunków
    /// </summary>
    public class PKPakunki : InfraModelBase, IDajOpis
    {
        #region fields

        private int _ID;
        /// <summary>
        /// Długość pola {nameof(Nazwa)}
        /// </summary>
        public static int LengthNazwa => _LengthNazwa; 
        private static int _LengthNazwa = 256;
        private string _Nazwa = string.Empty;
        private int _Wysokosc;
        private int _Szerokosc;
        private int _Glebokosc;
        private decimal _Waga;
        /// <summary>
        /// Whitelist of column names that DajWszystkoFilterByParameterList accepts from a
        /// FilterParameter, compared case-insensitively, because the name is written straight into
        /// the SQL text.
        /// </summary>
        private static readonly string[] DozwoloneKolumny = { "ID", "Nazwa", "Wysokosc", "Szerokosc", "Glebokosc", "Waga", "Oper", "DataCzas" };
        /// <summary>
        /// Whitelist of comparison operators for the same filter builder; the operator is trimmed
        /// before it is compared case-insensitively, so " &gt;= " passes as "&gt;=".
        /// </summary>
        private static readonly string[] DozwoloneOperatory = { "=", "<>", "!=", "<", ">", "<=", ">=", "LIKE", "NOT LIKE" };
        #endregion fields

        #region properties
        [ValueMember()]
        public int ID
        {
            get => _ID;
            set => base.SetProperty(ref _ID, value);
        }

        [SearchMember()]
        [ColumnMember(InfraModelSelectorColumnTypes.iText, general: true)]
        [DisplayMember]
        public string Nazwa { get => _Nazwa; set { base.SetProperty(ref _Nazwa, value); OnPropertyChanged(nameof(ModelOpisProsty));}}
        public int Wysokosc { get => _Wysokosc; set => base.SetProperty(ref _Wysokosc, value); }
        public int Szerokosc { get => _Szerokosc; set => base.SetProperty(ref _Szerokosc, value); }
        public int Glebokosc { get => _Glebokosc; set => base.SetProperty(ref _Glebokosc, value); }
        public decimal Waga { get => _Waga; set => base.SetProperty(ref _Waga, value); }
        /// <summary>
        /// Both descriptions resolve to Nazwa: ModelOpisZlozony returns ModelOpisProsty, which
        /// returns DajOpis.
        /// </summary>
        public override string ModelOpisProsty => DajOpis(); 

        public override string ModelOpisZlozony => ModelOpisProsty;
        
        public override string ModelKlucz => ID.ToString();

        /// <summary>
        /// Two saved packages (ID of 1 or more) are equal when their IDs match, even if other
        /// fields differ; unsaved ones (ID below 1) fall back to the base class equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            // The exact runtime type must match, so an instance of a derived class never equals a
            // PKPakunki with the same ID.
            if (obj == null || GetType() != obj.GetType()) return false;
            if (ID < 1) return base.Equals(obj);
            if ((obj as PKPakunki).ID == ID) return (true); else return (false);
        }

        /// <summary>
        /// Mirrors Equals: saved objects hash by the string form of ID, so equal IDs give equal
        /// hashes, and unsaved objects use the base hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID < 1) return base.GetHashCode();
            return ("" + ID.ToString()).GetHashCode();
        }

        #endregion properties
        #region constructors

        public PKPakunki()
        {
        }

        #endregion constructors   

        #region IDajOpis

        /// <summary>
        /// Implements IDajOpis by returning only the name; an empty Nazwa gives an empty
        /// description.
        /// </summary>
        public string DajOpis()
        {
            return Nazwa;
        }

        #endregion IDajOpis

        #region static methods

        /// <summary>
        /// Pobiera wszystkie pakunki posortowane po nazwie
        /// </summary>
        /// <param name="trn">transakcja, w której wykonywane jest zapytanie</param>
        /// <returns>lista pakunków</returns>       
        public static async Task<Result<IEnumerable<PKPakunki>>> DajWszystko(SqlTransaction trn = null)
        {
            // In web mode the static call posts a null instance plus the transaction argument to
            // the web API and returns its deserialized result.
            if (Aplikacja.App.IsWebApp) return await WebAPICommonClient.GetResultPOST<Result<IEnumerable<PKPakunki>>>(null, new object[] { trn });
            try
            {
                var lst = new List<PKPakunki>();

                // GetCommand receives trn, which may be null; the code below only assumes the
                // returned command has a Connection.
                var cmd = GetCommand(trn);
                cmd.CommandText = $"SELECT t1.ID, t1.Nazwa, t1.Wysokosc, t1.Szerokosc, t1.Glebokosc, t1.Waga, " +
                $"t1.Oper, t1.DataCzas FROM PKPakunki t1 ORDER BY t1.Nazwa";

                // closeCnn records whether this method opened the connection, so a connection that
                // was already open, for example one under a caller's transaction, is left open for
                // the caller.
                bool closeCnn = true;
                if (cmd.Connection.State == System.Data.ConnectionState.Open)
                {
                    closeCnn = false;
                }
                else
                {
                    cmd.Connection.Open();
                }

                try
                {
                    // Each row passes through ReaderToObject in positional mode, which expects
                    // exactly the eight columns in the order listed in the SELECT above.
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            lst.Add(ReaderToObject(reader));
                        }
                        reader.Close();
                    }
                }
                finally
                {
                    if (closeCnn && cmd.Connection.State == System.Data.ConnectionState.Open)
                    {
                        cmd.Connection.Close();
                    }
                }

                // An empty table yields Success with an empty list, not an error.
                return Result<IEnumerable<PKPakunki>>.Success(lst, "");
            }
            catch (Exception ex)
            {
                // Any exception while building, opening or reading is turned into an Error result
                // carrying the message, so callers must check the Result instead of catching.
                return Result<IEnumerable<PKPakunki>>.Error("Błąd pobierania danych", ex.Message, ex);
            }
        }

        /// <summary>
        /// Builds a WHERE clause from the parameter list, joining conditions with AND, and returns
        /// matching packages ordered by name; a null or empty list returns every row, as
        /// DajWszystko does.
        /// </summary>
        public static async Task<Result<IEnumerable<PKPakunki>>> DajWszystkoFilterByParameterList(List<FilterParameter> parameters, SqlTransaction trn = null)
        {
            if (Aplikacja.App.IsWebApp) return await WebAPICommonClient.GetResultPOST<Result<IEnumerable<PKPakunki>>>(null, new object[] { parameters, trn});
            try
            {
                var lst = new List<PKPakunki>();

                var cmd = GetCommand(trn);

                var sb = $"SELECT t1.ID, t1.Nazwa, t1.Wysokosc, t1.Szerokosc, t1.Glebokosc, t1.Waga, " +
                    $"t1.Oper, t1.DataCzas FROM PKPakunki t1";

                if (parameters != null && parameters.Count() > 0)
                {
                    // Despite its name, isFirst becomes true after the first condition is written,
                    // so " AND " goes before every condition except the first. Example: two
                    // parameters give "WHERE t1.Nazwa LIKE @0Nazwa AND t1.Waga > @1Waga".
                    bool isFirst = false;
                    StringBuilder sbb = new StringBuilder();
                    sbb.Append(sb);
                    sbb.Append(" WHERE ");
                    for (int i = 0; i < parameters.Count; i++)
                    {
                        var parameter = parameters[i];
                        var operatorFiltra = Convert.ToString(parameter.Operator);
                        // A column or operator outside the whitelists throws here; the outer catch
                        // turns it into an Error result and no query runs.
                        if (!DozwoloneKolumny.Contains(Convert.ToString(parameter.ParameterName), StringComparer.OrdinalIgnoreCase)
                            || !DozwoloneOperatory.Contains(operatorFiltra.Trim(), StringComparer.OrdinalIgnoreCase))
                        {
                            throw new ArgumentException("Niedozwolony parametr filtra");
                        }
                        if (isFirst) sbb.Append(" AND ");
                        isFirst = true;
                        // Column name and operator go into the SQL text as they come, so only
                        // names in DozwoloneKolumny and operators in DozwoloneOperatory pass the
                        // check above; the value goes in as a parameter. Example: index 2 and
                        // column Waga give "t1.Waga >= @2Waga".
                        sbb.Append($"t1.{parameter.ParameterName} {parameter.Operator} @{i}{parameter.ParameterName}");
                        // Prefixing the loop index keeps parameter names unique when the same
                        // column appears twice, for example @0Waga and @1Waga for a weight range;
                        // a null Value is sent as DBNull.
                        cmd.Parameters.AddWithValue($"@{i }{parameter.ParameterName}", (object)parameter.Value ?? DBNull.Value);
                    }
                    sb = sbb.ToString();
                }

                // ORDER BY is appended after the optional WHERE, so the clause order stays valid
                // in both branches.
                sb += $" ORDER BY t1.Nazwa";

                cmd.CommandText = sb;

                bool closeCnn = true;
                if (cmd.Connection.State == System.Data.ConnectionState.Open)
                {
                    closeCnn = false;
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
                            lst.Add(ReaderToObject(reader));
                        }
                        reader.Close();
                    }
                }
                finally
                {
                    if (closeCnn && cmd.Connection.State == System.Data.ConnectionState.Open)
                    {
                        cmd.Connection.Close();
                    }
                }

                return Result<IEnumerable<PKPakunki>>.Success(lst, "");
            }
            catch (Exception ex)
            {
                return Result<IEnumerable<PKPakunki>>.Error("Błąd pobierania danych", ex.Message, ex);
            }
        }

        /// <summary>
        /// Reads one package by primary key. Unlike the list methods it has no catch, so connection
        /// or SQL exceptions reach the caller, while a missing row is reported as an Error result
        /// with the code OBJECTNOTFOUND.
        /// </summary>
        public static async Task<Result<PKPakunki>> DajObiekt(int _ID, SqlTransaction trn = null)
        {
            if (Aplikacja.App.IsWebApp) return await WebAPICommonClient.GetResultPOST<Result<PKPakunki>>(null, new object[] { _ID, trn});
            PKPakunki obj = null;

            var cmd = GetCommand(trn);
            cmd.CommandText = $"SELECT t1.ID, t1.Nazwa, t1.Wysokosc, t1.Szerokosc, t1.Glebokosc, t1.Waga, " +
            $"t1.Oper, t1.DataCzas FROM PKPakunki t1 WHERE t1.ID=@ID";

            cmd.Parameters.AddWithValue("@ID", (object)_ID ?? DBNull.Value);
            bool closeCnn = true;
            if (cmd.Connection.State == System.Data.ConnectionState.Open)
            {
                closeCnn = false;
            }
            else
            {
                cmd.Connection.Open();
            }

            try
            {
                using (var reader = cmd.ExecuteReader())
                {
                    // Only the first row is read; ID is the key, so at most one row is expected.
                    if (reader.Read())
                    {
                        obj = ReaderToObject(reader);
                    }
                    reader.Close();
                }
            }
            finally
            {
                if (closeCnn && cmd.Connection.State == System.Data.ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }

            if (obj != null) return Result<PKPakunki>.Success(obj, "");
            else return Result<PKPakunki>.Error("OBJECTNOTFOUND", "", null);
        }

        /// <summary>
        /// Inserts this object and writes the generated ID back into ID, returning this same
        /// instance on success. Without a caller transaction it creates one with GetTransaction,
        /// then commits or rolls it back itself.
        /// </summary>
        public async Task<Result<PKPakunki>> Dodaj(SqlTransaction trn = null)
        {
            if (Aplikacja.App.IsWebApp) return await WebAPICommonClient.GetResultPOST<Result<PKPakunki>>(this, new object[] { trn });
            var retData = "";
            if (retData != "")
            {
                return Result<PKPakunki>.Error(retData, "RECORDNOTINSERTED", null);
            }

            // internalTransaction marks that this method owns trn, so only then may it commit,
            // roll back and close the connection; a caller-supplied transaction is left for the
            // caller to finish.
            bool internalTransaction = false; // transakcja wewnętrzna
            if (trn == null)
            {
                trn = GetTransaction();
                internalTransaction = true;
            }

            var cmd = GetCommand(trn);
            // OUTPUT INSERTED.ID returns the new identity value as the single scalar result, read
            // below by ExecuteScalar.
            cmd.CommandText = $"INSERT INTO PKPakunki(Nazwa, Wysokosc, Szerokosc, Glebokosc, Waga, Oper, DataCzas) " +
            $"OUTPUT INSERTED.ID " +
            $"VALUES(@Nazwa, @Wysokosc, @Szerokosc, @Glebokosc, @Waga, @Oper, @DataCzas)";

            cmd.Parameters.AddWithValue("@Nazwa", Nazwa ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@Wysokosc", (object)Wysokosc ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Szerokosc", (object)Szerokosc ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Glebokosc", (object)Glebokosc ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Waga", (object)Waga ?? DBNull.Value);
            // Oper and DataCzas are written exactly as the object holds them; Dodaj does not set
            // them itself.
            cmd.Parameters.AddWithValue("@Oper", Oper ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@DataCzas", (object)DataCzas ?? DBNull.Value);
            bool closeCnn = true;
            if (cmd.Connection.State == System.Data.ConnectionState.Open)
            {
                closeCnn = false;
            }
            else
            {
                cmd.Connection.Open();
            }
            Result<PKPakunki> result = null;
            try
            {
                // The scalar is cast straight to int and assigned to ID before it is checked, so a
                // returned 0 or less is reported as RECORDNOTINSERTED and leaves ID at that value.
                ID = (int)cmd.ExecuteScalar();
                if (ID > 0)
                {
                    result = Result<PKPakunki>.Success(this, "");
                }
                else
                {
                    result = Result<PKPakunki>.Error("Nie dopisano pozycji", "RECORDNOTINSERTED");
                }
                if (internalTransaction)
                {
                    if (ID > 0) trn.Commit();
                    else trn.Rollback();
                }
            }
            catch (Exception ex)
            {
                if (internalTransaction)
                {
                    trn.Rollback();
                }
                result = Result<PKPakunki>.Error(ex.Message, "RECORDNOTINSERTED", ex);
            }
            finally
            {
                // The connection is also closed when the transaction was internal, because after
                // the commit or rollback nothing else in this method uses it.
                if ((closeCnn || internalTransaction) && cmd.Connection.State == System.Data.ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Updates the row whose key is _OldID with this object's field values; ID itself is not in
        /// the SET list, so the key does not change. It returns this instance on success, or
        /// RECORDNOTMODIFIED when no row matched.
        /// </summary>
        public async Task<Result<PKPakunki>> Zmien(int _OldID, SqlTransaction trn = null)
        {                       
            if (Aplikacja.App.IsWebApp) return await WebAPICommonClient.GetResultPOST<Result<PKPakunki>>(this, new object[] {_OldID, trn});
            var retData = "";
            if (retData != "")
            {
                return Result<PKPakunki>.Error(retData, "RECORDNOTMODIFIED", null);
            }

            bool internalTransaction = false; // transakcja wewnętrzna
            if (trn == null)
            {
                trn = GetTransaction();
                internalTransaction = true;
            }

            var cmd = GetCommand(trn);
            cmd.CommandText = $"UPDATE PKPakunki SET Nazwa=@Nazwa, Wysokosc=@Wysokosc, Szerokosc=@Szerokosc, " +
            $"Glebokosc=@Glebokosc, Waga=@Waga, Oper=@Oper, DataCzas=@DataCzas " +
            $"WHERE ID=@OldID";

            cmd.Parameters.AddWithValue("@Nazwa", Nazwa ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@Wysokosc", (object)Wysokosc ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Szerokosc", (object)Szerokosc ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Glebokosc", (object)Glebokosc ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Waga", (object)Waga ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Oper", Oper ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@DataCzas", (object)DataCzas ?? DBNull.Value);
            // The WHERE uses _OldID rather than ID, so the object may carry a different ID in
            // memory while the row is matched by the key passed in.
            cmd.Parameters.AddWithValue("@OldID", (object)_OldID ?? DBNull.Value);
            bool closeCnn = true;
            if (cmd.Connection.State == System.Data.ConnectionState.Open)
            {
                closeCnn = false;
            }
            else
            {
                cmd.Connection.Open();
            }
            Result<PKPakunki> result = null;
            try
            {
                // ExecuteNonQuery returns the affected row count; 0 means no row had that key, and
                // an internal transaction is then rolled back even though nothing changed.
                var iResult = cmd.ExecuteNonQuery();
                if (iResult > 0)
                {
                    result = Result<PKPakunki>.Success(this, "");
                }
                else
                {
                    result = Result<PKPakunki>.Error("Nie zmieniono żadnej pozycji", "RECORDNOTMODIFIED");
                }
                if (internalTransaction)
                {
                    if (iResult > 0) trn.Commit();
                    else trn.Rollback();
                }
            }
            catch (Exception ex)
            {
                if (internalTransaction)
                {
                    trn.Rollback();
                }
                result = Result<PKPakunki>.Error(ex.Message, "RECORDNOTMODIFIED", ex);
            }
            finally
            {
                if ((closeCnn || internalTransaction) && cmd.Connection.State == System.Data.ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
            return result;
        }
       
        /// <summary>
        /// Deletes the row with this object's ID and returns Result&lt;bool&gt;. It first stamps
        /// Oper with the current login and DataCzas with the local time, then updates the row with
        /// them through Zmien before deleting.
        /// </summary>
        public async Task<Result<bool>> Usun(SqlTransaction trn = null)
        {
            if (Aplikacja.App.IsWebApp) return await WebAPICommonClient.GetResultPOST<Result<bool>>(this, new object[] { trn });
            var retData = "";
            if (retData != "")
            {
                return Result<bool>.Error(retData, "RECORDNOTDELETED", null);
            }

            bool internalTransaction = false; // transakcja wewnętrzna
            if (trn == null)
            {
                trn = GetTransaction();
                internalTransaction = true;
            }

            Result<bool> result = null;


            bool closeCnn = true;
            SqlCommand cmd = null; 
            // These assignments change the in-memory object even if the update or delete later
            // fails.
            Oper = Infra.KlasyBazowe.Aplikacja.App.Login;
            DataCzas = DateTime.Now;
            try
            {

                // Before the delete, the row is rewritten with the current login and time in Oper
                // and DataCzas, in the same transaction. A failed update stops the delete.
                var resultm = await Zmien(ID, trn);

                // Zmien receives the same non-null trn, so it treats the transaction as external
                // and neither commits nor closes it; this method alone finishes the transaction.
                cmd = GetCommand(trn); cmd.CommandText = $"DELETE FROM PKPakunki WHERE ID=@ID";

                cmd.Parameters.AddWithValue("@ID", (object)ID ?? DBNull.Value);
                if (cmd.Connection.State == System.Data.ConnectionState.Open)
                {
                    closeCnn = false;
                }
                else
                {
                    cmd.Connection.Open();
                }
                // The check comes after the connection is opened, so an internal transaction is
                // still rolled back in the catch and the connection is closed in finally.
                if (resultm.HasErrors) throw new InvalidOperationException("Nie zmieniono pozycji przed usunięciem");

                // As in Zmien, 0 affected rows gives RECORDNOTDELETED and rolls back an internal
                // transaction, which also undoes the Oper and DataCzas stamp.
                var iResult = cmd.ExecuteNonQuery();
                if (iResult > 0)
                {
                    result = Result<bool>.Success(true, "");
                }
                else
                {
                    result = Result<bool>.Error("Nie usunięto żadnej pozycji", "RECORDNOTDELETED");
                }
                if (internalTransaction)
                {
                    if (iResult > 0) trn.Commit();
                    else trn.Rollback();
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
                // cmd stays null if Zmien throws before GetCommand runs, so the null check keeps
                // the finally block from failing in that case.
                if ((closeCnn || internalTransaction) && cmd != null && cmd.Connection.State == System.Data.ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
            return result;
        }
     
        /// <summary>
        /// Builds one package from the reader's current row. The default positional mode reads
        /// columns 0 to 7 as ID, Nazwa, Wysokosc, Szerokosc, Glebokosc, Waga, Oper, DataCzas, so
        /// any SELECT passed in must keep that order and those types. A NULL column leaves the
        /// property at its default: 0, 0m, or an empty string for Nazwa.
        /// </summary>
        public static PKPakunki ReaderToObject(SqlDataReader reader, bool uzyjNazwKolumnZamiastIndexow = false)
        {

            int currIdx = -1;
            PKPakunki obj = new PKPakunki();
            if (!uzyjNazwKolumnZamiastIndexow)
            {
                // Example: index 5 is read with GetDecimal into Waga, so changing Waga's SQL type
                // or moving the column breaks this mapping.
                currIdx = 0;
                if (!reader.IsDBNull(currIdx)) obj.ID = reader.GetInt32(currIdx);
                currIdx += 1;
                if (!reader.IsDBNull(currIdx)) obj.Nazwa = reader.GetString(currIdx);
                currIdx += 1;
                if (!reader.IsDBNull(currIdx)) obj.Wysokosc = reader.GetInt32(currIdx);
                currIdx += 1;
                if (!reader.IsDBNull(currIdx)) obj.Szerokosc = reader.GetInt32(currIdx);
                currIdx += 1;
                if (!reader.IsDBNull(currIdx)) obj.Glebokosc = reader.GetInt32(currIdx);
                currIdx += 1;
                if (!reader.IsDBNull(currIdx)) obj.Waga = reader.GetDecimal(currIdx);
                currIdx += 1;
                if (!reader.IsDBNull(currIdx)) obj.Oper = reader.GetString(currIdx);
                currIdx += 1;
                if (!reader.IsDBNull(currIdx)) obj.DataCzas = reader.GetDateTime(currIdx);
                currIdx += 1;
            }
            else
            {
                /* metoda używana w sytuacji gdy, korzystamy z ProcedurImp (gdzie dane pobierane są 1:1 z procedury) i
                   chcemy zmapować dostarczone dane na obiekt korzystając z pierwszej linii nagłówka (dane z obiektu
                   muszą być nazwane dokładnie takie same jak w w/w proceudrze) */

                currIdx = -1;
                // GetOrdinal throws when the reader has no such column; the catch sets -1 and the
                // field is skipped, so a partial result set still maps.
                try { currIdx = reader.GetOrdinal("ID"); } catch { currIdx = -1; }; if (currIdx >= 0 && !reader.IsDBNull(currIdx)) obj.ID = reader.GetInt32(currIdx);
                currIdx = -1;
                try { currIdx = reader.GetOrdinal("Nazwa"); } catch { currIdx = -1; }; if (currIdx >= 0 && !reader.IsDBNull(currIdx)) obj.Nazwa = reader.GetString(currIdx++);
                currIdx = -1;
                try { currIdx = reader.GetOrdinal("Wysokosc"); } catch { currIdx = -1; }; if (currIdx >= 0 && !reader.IsDBNull(currIdx)) obj.Wysokosc = reader.GetInt32(currIdx);
                currIdx = -1;
                try { currIdx = reader.GetOrdinal("Szerokosc"); } catch { currIdx = -1; }; if (currIdx >= 0 && !reader.IsDBNull(currIdx)) obj.Szerokosc = reader.GetInt32(currIdx);
                currIdx = -1;
                try { currIdx = reader.GetOrdinal("Glebokosc"); } catch { currIdx = -1; }; if (currIdx >= 0 && !reader.IsDBNull(currIdx)) obj.Glebokosc = reader.GetInt32(currIdx);
                currIdx = -1;
                try { currIdx = reader.GetOrdinal("Waga"); } catch { currIdx = -1; }; if (currIdx >= 0 && !reader.IsDBNull(currIdx)) obj.Waga = reader.GetDecimal(currIdx);
                currIdx = -1;
                try { currIdx = reader.GetOrdinal("Oper"); } catch { currIdx = -1; }; if (currIdx >= 0 && !reader.IsDBNull(currIdx)) obj.Oper = reader.GetString(currIdx++);
                currIdx = -1;
                try { currIdx = reader.GetOrdinal("DataCzas"); } catch { currIdx = -1; }; if (currIdx >= 0 && !reader.IsDBNull(currIdx)) obj.DataCzas = reader.GetDateTime(currIdx++);
            }
            return obj;
        }

        /// <summary>
        /// Pobiera obiekt na podstawie klasy przekazawanej do webservisu
        /// </summary>
        /// <param name="_Obiekt"></param>
        /// <returns>zwraca obiekt klasy PKPakunki</returns>
        public static async Task<Result<PKPakunki>> DajObiekt(object _Obiekt)
        {
            // The argument is unboxed directly to int, so anything other than a boxed int throws
            // InvalidCastException. The call runs without a transaction.
            return await DajObiekt((int)_Obiekt);
        }

        /// <summary>
        /// Maps a DataRow by column name. All eight columns must exist in the table, since IsNull
        /// with a missing column name throws. Each value is cast directly, so the stored types must
        /// match exactly: int, string, decimal and DateTime. NULL cells leave the defaults.
        /// </summary>
        public static PKPakunki DataRow2Entity(System.Data.DataRow row)
        {
            PKPakunki obj = new PKPakunki();
            if (!row.IsNull("ID")) obj.ID = (int)row["ID"];
            if (!row.IsNull("Nazwa")) obj.Nazwa = (string)row["Nazwa"];
            if (!row.IsNull("Wysokosc")) obj.Wysokosc = (int)row["Wysokosc"];
            if (!row.IsNull("Szerokosc")) obj.Szerokosc = (int)row["Szerokosc"];
            if (!row.IsNull("Glebokosc")) obj.Glebokosc = (int)row["Glebokosc"];
            if (!row.IsNull("Waga")) obj.Waga = (decimal)row["Waga"];
            if (!row.IsNull("Oper")) obj.Oper = (string)row["Oper"];
            if (!row.IsNull("DataCzas")) obj.DataCzas = (DateTime)row["DataCzas"];
            return obj;
        }

        #endregion static methods
    }
}
