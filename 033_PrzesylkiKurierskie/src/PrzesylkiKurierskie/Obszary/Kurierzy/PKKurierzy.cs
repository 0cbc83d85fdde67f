/*
 * Reads and writes rows of the PKKurierzy table, with one instance per row. Static methods load
 * rows into new instances, and instance methods insert, update or delete the row, or make it the
 * default firm. Every SQL method takes an optional transaction that is handed to GetCommand. The
 * private helpers Czytaj and Wykonaj open the command's connection only when it is closed and
 * close it only in that case, so a caller's already open connection stays open. All methods except
 * DajObiekt catch exceptions and return them as error Results.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Infra.Interfejsy;
using Infra.KlasyBazowe;

namespace PrzesylkiKurierskie.Obszary.Kurierzy
{
    /// <summary>
    /// Firma kurierska (spedycyjna) w tabeli PKKurierzy: dane logowania do usług integracji (DPD)
    /// i znacznik firmy domyślnej. Napisana z wywołań (okno firm, DPD.cs, PKPrzesylki).
    /// </summary>
    public class PKKurierzy : InfraModelBase, IDajOpis
    {
        /// <summary>
        /// Length limits for the text columns, exposed as static values to callers; nothing in this
        /// class checks or truncates against them.
        /// </summary>
        public static int LengthFirma { get { return 128; } }
        public static int LengthIntegracja { get { return 16; } }
        public static int LengthLogin { get { return 64; } }
        public static int LengthHaslo { get { return 64; } }
        public static int LengthParDodat { get { return 256; } }

        /// <summary>
        /// Integracje, które program obsługuje (wartość, opis).
        /// </summary>
        public static Tuple<string, string>[] IntegracjaWartosci { get; } = new[]
        {
            Tuple.Create("", "Brak integracji"),
            Tuple.Create("DPD", "DPD")
        };

        /// <summary>
        /// Shared column list with the FROM clause and alias t1; Czytaj reads the columns by
        /// ordinal (0 ID through 8 DataCzas), so this list and Czytaj must change together.
        /// </summary>
        private const string Kolumny = "t1.ID, t1.Firma, t1.Domyslna, t1.Integracja, t1.Login, t1.Haslo, t1.ParDodat, t1.Oper, t1.DataCzas FROM PKKurierzy t1";

        private int _ID;
        public int ID { get { return _ID; } set { SetProperty(ref _ID, value); } }
        private string _Firma = string.Empty;
        public string Firma { get { return _Firma; } set { SetProperty(ref _Firma, value); } }
        private bool _Domyslna;
        public bool Domyslna { get { return _Domyslna; } set { SetProperty(ref _Domyslna, value); } }
        private string _Integracja = string.Empty;
        public string Integracja { get { return _Integracja; } set { SetProperty(ref _Integracja, value); } }
        private string _Login = string.Empty;
        public string Login { get { return _Login; } set { SetProperty(ref _Login, value); } }
        private string _Haslo = string.Empty;
        public string Haslo { get { return _Haslo; } set { SetProperty(ref _Haslo, value); } }
        /// <summary>
        /// Parametr dodatkowy integracji; dla DPD numer klienta (masterFid).
        /// </summary>
        private string _ParDodat = string.Empty;
        public string ParDodat { get { return _ParDodat; } set { SetProperty(ref _ParDodat, value); } }

        public override string ModelOpisProsty { get { return DajOpis(); } }
        public override string ModelOpisZlozony { get { return ModelOpisProsty; } }
        /// <summary>
        /// The row key, used as the model's key, is the ID rendered as text.
        /// </summary>
        public override string ModelKlucz { get { return ID.ToString(); } }

        public override bool Equals(object obj)
        {
            // Two objects are equal when they have the same runtime type and the same ID, so two
            // unsaved objects, both with ID 0, compare equal.
            return obj != null && GetType() == obj.GetType() && (obj as PKKurierzy).ID == ID;
        }

        public override int GetHashCode()
        {
            // Hashes on ID alone, which is consistent with Equals.
            return ID.GetHashCode();
        }

        public string DajOpis()
        {
            return Firma;
        }

        public static Task<Result<IEnumerable<PKKurierzy>>> DajWszystko(SqlTransaction trn = null)
        {
            // A null filter list means no WHERE clause: every row is returned, ordered by Firma.
            return DajWszystkoFilterByParameterList(null, trn);
        }

        public static async Task<Result<IEnumerable<PKKurierzy>>> DajWszystkoFilterByParameterList(List<FilterParameter> parameters, SqlTransaction trn = null)
        {
            try
            {
                SqlCommand cmd = GetCommand(trn);
                StringBuilder sb = new StringBuilder("SELECT " + Kolumny);
                if (parameters != null)
                {
                    // Each filter adds "t1.Name Op @iName". For example, {Firma, =, "X"} followed
                    // by {ID, >, 5} yields " WHERE t1.Firma = @0Firma AND t1.ID > @1ID"; the index
                    // prefix keeps parameter names distinct when the same column is filtered
                    // twice.
                    for (int i = 0; i < parameters.Count; i++)
                    {
                        FilterParameter item = parameters[i];
                        // The column name and the operator are pasted into the SQL text, so the
                        // name must look like an identifier and the operator must be a comparison
                        // or (NOT) LIKE; any mismatch returns an error Result before the query
                        // runs. Values travel only as parameters.
                        if (!Regex.IsMatch(item.ParameterName ?? "", "^[A-Za-z_][A-Za-z0-9_]*$")
                            || !Regex.IsMatch(Convert.ToString(item.Operator) ?? "", @"^\s*(=|<>|!=|<=|>=|<|>|(NOT\s+)?LIKE)\s*$", RegexOptions.IgnoreCase))
                            return Result<IEnumerable<PKKurierzy>>.Error("Błąd pobierania danych", "Niedozwolony parametr filtra", null);
                        sb.Append(i == 0 ? " WHERE " : " AND ");
                        sb.Append(string.Format("t1.{0} {1} @{2}{0}", item.ParameterName, item.Operator, i));
                        // A null filter value is sent as DBNull.
                        cmd.Parameters.AddWithValue(string.Format("@{0}{1}", i, item.ParameterName), item.Value ?? DBNull.Value);
                    }
                }
                // The ordering is fixed on Firma whatever filters are given.
                sb.Append(" ORDER BY t1.Firma");
                cmd.CommandText = sb.ToString();
                // No matching rows gives a success holding an empty sequence.
                return Result<IEnumerable<PKKurierzy>>.Success(await Czytaj(cmd), "");
            }
            catch (Exception e)
            {
                return Result<IEnumerable<PKKurierzy>>.Error("Błąd pobierania danych", e.Message, e);
            }
        }

        public static async Task<Result<PKKurierzy>> DajObiekt(int _ID, SqlTransaction trn = null)
        {
            SqlCommand cmd = GetCommand(trn);
            // This method has no try/catch, so connection and reader exceptions propagate to the
            // caller.
            cmd.CommandText = "SELECT " + Kolumny + " WHERE t1.ID=@ID";
            cmd.Parameters.AddWithValue("@ID", _ID);
            PKKurierzy obj = (await Czytaj(cmd)).FirstOrDefault();
            if (obj != null) return Result<PKKurierzy>.Success(obj, "");
            // A missing row is reported as an OBJECTNOTFOUND error Result, not as a null value.
            return Result<PKKurierzy>.Error("OBJECTNOTFOUND", "", null);
        }

        public async Task<Result<PKKurierzy>> Dodaj(SqlTransaction trn = null)
        {
            try
            {
                SqlCommand cmd = GetCommand(trn);
                // The INSERT and SCOPE_IDENTITY run in one batch, so ExecuteScalar returns the
                // identity created by this same statement, cast to int.
                cmd.CommandText = "INSERT INTO PKKurierzy(Firma, Domyslna, Integracja, Login, Haslo, ParDodat, Oper, DataCzas) VALUES (@Firma, @Domyslna, @Integracja, @Login, @Haslo, @ParDodat, @Oper, @DataCzas); SELECT CAST(SCOPE_IDENTITY() AS int)";
                Parametry(cmd);
                object id = await Wykonaj(cmd, true);
                // A null or DBNull identity means no row was inserted.
                if (id == null || id == DBNull.Value) return Result<PKKurierzy>.Error("Nie dopisano pozycji", "RECORDNOTINSERTED", null);
                // The new identity is written back into this instance, and the instance itself is
                // returned as the Result value.
                ID = Convert.ToInt32(id);
                return Result<PKKurierzy>.Success(this, "");
            }
            catch (Exception e)
            {
                return Result<PKKurierzy>.Error(e.Message, "RECORDNOTINSERTED", e);
            }
        }

        public async Task<Result<PKKurierzy>> Zmien(int _OldID, SqlTransaction trn = null)
        {
            try
            {
                SqlCommand cmd = GetCommand(trn);
                // The row is found by the passed _OldID rather than by the ID property, and the ID
                // column itself is never updated.
                cmd.CommandText = "UPDATE PKKurierzy SET Firma=@Firma, Domyslna=@Domyslna, Integracja=@Integracja, Login=@Login, Haslo=@Haslo, ParDodat=@ParDodat, Oper=@Oper, DataCzas=@DataCzas WHERE ID=@OldID";
                Parametry(cmd);
                cmd.Parameters.AddWithValue("@OldID", _OldID);
                // ExecuteNonQuery returns the affected row count boxed as an int; zero means no
                // row had _OldID.
                if ((int)await Wykonaj(cmd, false) == 0) return Result<PKKurierzy>.Error("Nie zmieniono żadnej pozycji", "RECORDNOTMODIFIED", null);
                return Result<PKKurierzy>.Success(this, "");
            }
            catch (Exception e)
            {
                return Result<PKKurierzy>.Error(e.Message, "RECORDNOTMODIFIED", e);
            }
        }

        public async Task<Result<bool>> Usun(SqlTransaction trn = null)
        {
            try
            {
                SqlCommand cmd = GetCommand(trn);
                cmd.CommandText = "DELETE FROM PKKurierzy WHERE ID=@ID";
                // The row is deleted by this instance's current ID.
                cmd.Parameters.AddWithValue("@ID", ID);
                if ((int)await Wykonaj(cmd, false) == 0) return Result<bool>.Error("Nie usunięto żadnej pozycji", "RECORDNOTDELETED", null);
                return Result<bool>.Success(true, "");
            }
            catch (Exception e)
            {
                return Result<bool>.Error(e.Message, "RECORDNOTDELETED", e);
            }
        }

        /// <summary>
        /// Czyni tę firmę domyślną, zdejmując znacznik z pozostałych.
        /// </summary>
        public async Task<Result<bool>> SetDefault(SqlTransaction trn = null)
        {
            try
            {
                SqlCommand cmd = GetCommand(trn);
                // A single UPDATE covers the whole table, writing 1 for the matching ID and 0 for
                // every other row; with rows 1, 2, 3 and ID 2 the flags become 0, 1, 0. The
                // affected count is every row, so it is zero only when the table is empty, and an
                // ID that matches no row leaves all flags at 0.
                cmd.CommandText = "UPDATE PKKurierzy SET Domyslna = CASE WHEN ID=@ID THEN 1 ELSE 0 END";
                cmd.Parameters.AddWithValue("@ID", ID);
                if ((int)await Wykonaj(cmd, false) == 0) return Result<bool>.Error("Nie zmieniono żadnej pozycji", "RECORDNOTMODIFIED", null);
                // The in-memory flag is set to match the database without reloading the row.
                Domyslna = true;
                return Result<bool>.Success(true, "");
            }
            catch (Exception e)
            {
                return Result<bool>.Error(e.Message, "RECORDNOTMODIFIED", e);
            }
        }

        /// <summary>
        /// Shared by Dodaj and Zmien; null strings are stored as DBNull.
        /// </summary>
        private void Parametry(SqlCommand cmd)
        {
            cmd.Parameters.AddWithValue("@Firma", (object)Firma ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Domyslna", Domyslna);
            cmd.Parameters.AddWithValue("@Integracja", (object)Integracja ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Login", (object)Login ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Haslo", (object)Haslo ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@ParDodat", (object)ParDodat ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Oper", (object)Oper ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@DataCzas", DataCzas);
        }

        private static async Task<List<PKKurierzy>> Czytaj(SqlCommand cmd)
        {
            List<PKKurierzy> l = new List<PKKurierzy>();
            // Remembers whether this call opened the connection, so that only such a connection is
            // closed afterwards.
            bool closeCnn = cmd.Connection.State != System.Data.ConnectionState.Open;
            if (closeCnn) await cmd.Connection.OpenAsync();
            using (SqlDataReader r = await cmd.ExecuteReaderAsync())
            {
                // DBNull columns leave the defaults in place (empty string, false); ID is read
                // without a null check.
                while (r.Read())
                {
                    PKKurierzy o = new PKKurierzy();
                    o.ID = r.GetInt32(0);
                    if (!r.IsDBNull(1)) o.Firma = r.GetString(1);
                    if (!r.IsDBNull(2)) o.Domyslna = r.GetBoolean(2);
                    if (!r.IsDBNull(3)) o.Integracja = r.GetString(3);
                    if (!r.IsDBNull(4)) o.Login = r.GetString(4);
                    if (!r.IsDBNull(5)) o.Haslo = r.GetString(5);
                    if (!r.IsDBNull(6)) o.ParDodat = r.GetString(6);
                    if (!r.IsDBNull(7)) o.Oper = r.GetString(7);
                    if (!r.IsDBNull(8)) o.DataCzas = r.GetDateTime(8);
                    l.Add(o);
                }
            }
            if (closeCnn) cmd.Connection.Close();
            return l;
        }

        private static async Task<object> Wykonaj(SqlCommand cmd, bool skalar)
        {
            bool closeCnn = cmd.Connection.State != System.Data.ConnectionState.Open;
            if (closeCnn) await cmd.Connection.OpenAsync();
            try
            {
                // skalar chooses ExecuteScalar, which gives the first column of the first row,
                // over ExecuteNonQuery, which gives the affected count as a boxed int; callers
                // cast the result to match.
                return skalar ? await cmd.ExecuteScalarAsync() : await cmd.ExecuteNonQueryAsync();
            }
            finally
            {
                // The finally block closes a connection opened here even when execution throws.
                if (closeCnn) cmd.Connection.Close();
            }
        }
    }
}
