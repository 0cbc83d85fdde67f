/*
 * Holds one document record with change-notifying properties, reads and writes it in the SQL
 * Server table DokDokumenty, and stores the document's bytes on disk under a folder and file name
 * built from templates. Each data method first checks App.IsWebApp and, when it is set, forwards
 * its arguments under its own name to WebAPICommonClient.GetResultPOST. Otherwise it runs ADO.NET
 * commands on a command from GetCommand, opening the connection only if it is closed and closing
 * only what it opened. Reads join DokTypy and DokKategorie, so ReaderToObject can fill the
 * TypID_OPIS and KategoriaID_OPIS texts at once; other objects load those texts lazily through
 * their getters. ZapiszDokument builds the folder and file name, writes the file, and then inserts
 * the row through Dodaj, which sets the new ID on the object.
 */
using Infra.Interfejsy;
using Infra.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Data;
using System.Data.SqlClient;

using Infra.Enums;
using Infra.KlasyBazowe;
using static Infra.KlasyBazowe.Aplikacja;
using Infra.WebAPI.Client;

namespace GarmeTor.Obszary.Dokumenty
{
    /// <summary>
    /// Two instances compare equal by ID once the ID is at least 1. Nazwa serves as the display
    /// text, the simple description and the complex description, while ModelKlucz is the ID as a
    /// string.
    /// </summary>
    public class DokDokumenty : Infra.KlasyBazowe.InfraModelBase, IDajOpis
    {
        #region "MODEL_PROPERTIES"

        /// <summary>
        /// Stays 0 on a new object until Dodaj stores the value returned by OUTPUT INSERTED.ID.
        /// Values below 1 make Equals and GetHashCode defer to the base class.
        /// </summary>
        private int _ID;
        [ValueMember()]
        public int ID
        {
            get { return  _ID; }
            set
            {
                SetProperty(ref _ID, value);
            }
        }

        private Int32? _TypID;
        /// <summary>
        /// Nullable key into DokTypy. Dodaj and Zmien write null as DBNull.
        /// </summary>
        public Int32? TypID
        {
            get { return _TypID; }
            set
            {
                SetProperty(ref _TypID, value);
                // Changing TypID clears the cached text and raises a notification for the
                // description.
                _TypID_OPIS = null;
                OnPropertyChanged("TypID_OPIS");
            }
        }

        /// <summary>
        /// Cached text for TypID. Null means not loaded yet, so the getter starts a lookup on the
        /// next read.
        /// </summary>
        private string _TypID_OPIS;
        public string TypID_OPIS
        {
            get
            {
                // On the first read with TypID set, this starts GetTypID_Opis and returns null at
                // once. When the lookup ends, it assigns through the setter, whose SetProperty
                // notification lets bound views show the text.
                if(_TypID_OPIS == null)
                {
                    // Without a TypID there is nothing to look up, so the text stays null and no
                    // query runs.
                    if (!TypID.HasValue) return _TypID_OPIS;
                    GetTypID_Opis();
                }
                return _TypID_OPIS;
            }
            set
            {
                SetProperty(ref _TypID_OPIS, value);
            }
        }
        /// <summary>
        /// The caller must ensure TypID has a value, because .Value on a null Int32? throws
        /// InvalidOperationException.
        /// </summary>
        public async Task<Result<DokTypy>> GetTypID_Object()
        {
            return await DokTypy.DajObiekt(_TypID.Value);
        }
        /// <summary>
        /// Runs as async void, so nothing awaits it; its only effect is the assignment to
        /// TypID_OPIS. If the result has errors the cache stays null, and the next getter read
        /// tries again.
        /// </summary>
        private async void GetTypID_Opis()
        {
            var rslt = await GetTypID_Object();
            // The text comes from DokTypy's own DajOpis on the fetched object.
            if (!rslt.HasErrors) TypID_OPIS = rslt.Value.DajOpis();
        }
        private Int32? _KategoriaID;
        /// <summary>
        /// Setting it clears the cached KategoriaID_OPIS and raises its notification, as TypID does
        /// for its text, so a stale category name is never shown for a new ID.
        /// </summary>
        public Int32? KategoriaID
        {
            get { return _KategoriaID; }
            set
            {
                SetProperty(ref _KategoriaID, value);
                _KategoriaID_OPIS = null;
                OnPropertyChanged("KategoriaID_OPIS");
            }
        }

        private string _KategoriaID_OPIS;
        /// <summary>
        /// Lazy like TypID_OPIS: the first read with KategoriaID set starts GetKategoriaID_Opis and
        /// returns null until that lookup assigns the text.
        /// </summary>
        public string KategoriaID_OPIS
        {
            get
            {
                if(_KategoriaID_OPIS == null)
                {
                    if (!KategoriaID.HasValue) return _KategoriaID_OPIS;
                    GetKategoriaID_Opis();
                }
                return _KategoriaID_OPIS;
            }
            set
            {
                SetProperty(ref _KategoriaID_OPIS, value);
            }
        }
        /// <summary>
        /// Needs KategoriaID to have a value, because _KategoriaID.Value throws on null.
        /// </summary>
        public async Task<Result<DokKategorie>> GetKategoriaID_Object()
        {
            return await DokKategorie.DajObiekt(_KategoriaID.Value);
        }
        /// <summary>
        /// A lookup error leaves the cache null, so a later read of KategoriaID_OPIS queries
        /// DokKategorie again.
        /// </summary>
        private async void GetKategoriaID_Opis()
        {
            var rslt = await GetKategoriaID_Object();
            if (!rslt.HasErrors) KategoriaID_OPIS = rslt.Value.DajOpis();
        }

        #endregion

        /// <summary>
        /// Field initialisers already set the strings to string.Empty, DataDokumentu to
        /// DateTime.MinValue and the numbers to 0 or null.
        /// </summary>
        public DokDokumenty()
        {
        }

        #region "MODEL_PROPERTIES_METAINFO"

        /// <summary>
        /// Length limits are exposed read-only: 64 for Nazwa, 1024 for NazwaPliku and 2048 for
        /// Folder.
        /// </summary>
        private static int _LengthNazwa = 64;
        public static int LengthNazwa { get { return _LengthNazwa; } }

        private string _Nazwa = string.Empty;

        /// <summary>
        /// Nazwa is marked as a search field and as the first text column, headed "Nazwa", of the
        /// model selector, and it is the display member.
        /// </summary>
        [SearchMember()]
        [ColumnMember(InfraModelSelectorColumnTypes.Text, "Nazwa", 1, "", "")]
        [DisplayMember()]
        public string Nazwa
        {
            get { return _Nazwa; }
            set
            {
                SetProperty(ref _Nazwa, value);
                // ModelOpisProsty returns DajOpis, which returns Nazwa, so a change to Nazwa also
                // changes that description and must notify it.
                OnPropertyChanged("ModelOpisProsty");
            }
        }

        private static int _LengthNazwaPliku = 1024;
        public static int LengthNazwaPliku { get { return _LengthNazwaPliku; } }

        private string _NazwaPliku = string.Empty;

        /// <summary>
        /// Searchable, and shown as the second text column, headed "Plik". It holds only a file
        /// name; the directory is in Folder.
        /// </summary>
        [SearchMember()]
        [ColumnMember(InfraModelSelectorColumnTypes.Text, "Plik", 2, "", "")]
        public string NazwaPliku
        {
            get { return _NazwaPliku; }
            set
            {
                SetProperty(ref _NazwaPliku, value);
            }
        }

        private static int _LengthFolder = 2048;
        public static int LengthFolder { get { return _LengthFolder; } }

        private string _Folder = string.Empty;

        /// <summary>
        /// Directory built by CreateFolderName in ZapiszDokument; Path.Combine(Folder, NazwaPliku)
        /// gives the stored file's location.
        /// </summary>
        public string Folder
        {
            get { return _Folder; }
            set
            {
                SetProperty(ref _Folder, value);
            }
        }

        /// <summary>
        /// Starts at DateTime.MinValue and, being non-nullable, is always sent to the database as a
        /// date value.
        /// </summary>
        private DateTime _DataDokumentu = DateTime.MinValue;

        public DateTime DataDokumentu
        {
            get { return _DataDokumentu; }
            set
            {
                SetProperty(ref _DataDokumentu, value);
            }
        }

        private bool _BlokadaUsuniecia;

        /// <summary>
        /// ZapiszDokument sets this to true for every document it creates.
        /// </summary>
        public bool BlokadaUsuniecia
        {
            get { return _BlokadaUsuniecia; }
            set
            {
                SetProperty(ref _BlokadaUsuniecia, value);
            }
        }
        /// <summary>
        /// Both descriptions resolve to Nazwa, so the Nazwa setter's notification covers
        /// ModelOpisProsty.
        /// </summary>
        public override string ModelOpisProsty => DajOpis();

        public override string ModelOpisZlozony => ModelOpisProsty;

        /// <summary>
        /// The key is the ID as a string, for example "42" for ID 42, and "0" for an object not yet
        /// inserted.
        /// </summary>
        public override string ModelKlucz => ID.ToString();
        #endregion

        /// <summary>
        /// Requires the exact same runtime type, so a subclass instance never equals a
        /// DokDokumenty. Only this object's ID is checked against 1; for example, two objects with
        /// ID 5 are equal even when their Nazwa differs.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || this.GetType() != obj.GetType()) return false;
            if (ID < 1) return base.Equals(obj);
            if ((obj as DokDokumenty).ID == this.ID) return true; else return false;
        }
        /// <summary>
        /// Equal positive IDs give equal hashes, as Equals needs: ID 42 hashes as the string "42".
        /// Unsaved objects use the base hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID < 1) return base.GetHashCode();
            return ("" + ID).GetHashCode();
        }

        #region "MODEL_METHODS_DESCRIPTION"

        /// <summary>
        /// Implements IDajOpis. Other models call this, as this class calls DokTypy.DajOpis, to get
        /// a readable label.
        /// </summary>
        public string DajOpis()
        {
            return Nazwa;
        }

        #endregion

        #region "MODEL_METHODS_DATA"

        /// <summary>
        /// Accepts a plain identifier only, starting with a letter or underscore: "TypID" matches,
        /// but "t1.ID" and "Nazwa;" do not. This matters because the name is spliced into the SQL
        /// text.
        /// </summary>
        private static readonly Regex _FiltrKolumnaRegex = new Regex(@"^[A-Za-z_][A-Za-z0-9_]*$");
        /// <summary>
        /// Whitelist of comparison operators, case-insensitive, with surrounding whitespace
        /// allowed: " like " and "NOT LIKE" match, but "IN" and "=;" do not.
        /// </summary>
        private static readonly Regex _FiltrOperatorRegex = new Regex(@"^\s*(=|<>|!=|<|>|<=|>=|LIKE|NOT LIKE)\s*$", RegexOptions.IgnoreCase);

        /// <summary>
        /// Zwraca wszystkie obiekty modelu danych
        /// </summary>
        /// <param name="trn"></param>
        public static async Task<Result<IEnumerable<DokDokumenty>>> DajWszystko(SqlTransaction trn = null)
        {
            // In web mode the transaction object is placed in the argument array too, and no local
            // SQL runs.
            if (App.IsWebApp)
                return await WebAPICommonClient.GetResultPOST<Result<IEnumerable<DokDokumenty>>>(null, new object[] { trn }, "DajWszystko");
            
            try
            {
                var objects = new List<DokDokumenty>();

                // GetCommand supplies a command bound to trn when one is given; its connection may
                // already be open.
                var cmd = GetCommand(trn);
                // The column order here is the one ReaderToObject reads by position: ID through
                // DataCzas at ordinals 0–9, then the two description columns from the LEFT JOINs,
                // which are NULL when no type or category matches.
                cmd.CommandText = "SELECT t1.ID, t1.TypID, t1.KategoriaID, t1.Nazwa, t1.NazwaPliku, t1.Folder, t1.DataDokumentu, t1.BlokadaUsuniecia, t1.Oper, t1.DataCzas, t2.Nazwa as TypID_OPIS, t3.Nazwa as KategoriaID_OPIS FROM DokDokumenty t1 LEFT OUTER JOIN DokTypy t2 ON t2.ID = t1.TypID LEFT OUTER JOIN DokKategorie t3 ON t3.ID = t1.KategoriaID ORDER BY t1.Nazwa";
                // flag remembers whether this method opened the connection, so the finally block
                // closes only a connection it opened and leaves a caller's open connection, for
                // example one holding a transaction, open.
                var flag = true;
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    flag = false;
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
                            objects.Add(ReaderToObject(reader));
                        }
                        // Close is called before the using block disposes the reader, so the
                        // connection is free before the finally block may close it.
                        reader.Close();
                    }
                }
                finally
                {
                    if (flag && cmd.Connection.State == ConnectionState.Open)
                    {
                        cmd.Connection.Close();
                    }
                }
                // An empty table gives Success with an empty list, not an error.
                return Result<IEnumerable<DokDokumenty>>.Success(objects);
            }
            catch (Exception ex)
            {
                // Any failure, including one opening the connection, becomes an error Result
                // carrying the message and the exception instead of being thrown.
                return Result<IEnumerable<DokDokumenty>>.Error("Błąd pobierania danych", ex.Message, ex);
            }
        }

        /// <summary>
        /// Same query as DajWszystko, restricted to one TypID. A null argument is sent as DBNull,
        /// and under SQL Server's default ANSI_NULLS setting "TypID = NULL" is never true, so it
        /// matches no rows.
        /// </summary>
        public static async Task<Result<IEnumerable<DokDokumenty>>> DajWszystkoFilterByTypID(int? _TypID, SqlTransaction trn = null)
        {
            if (App.IsWebApp)
                return await WebAPICommonClient.GetResultPOST<Result<IEnumerable<DokDokumenty>>>(null, new object[] { _TypID, trn }, "DajWszystkoFilterByTypID");
            
            try
            {
                var objects = new List<DokDokumenty>();

                var cmd = GetCommand(trn);
                cmd.CommandText = "SELECT t1.ID, t1.TypID, t1.KategoriaID, t1.Nazwa, t1.NazwaPliku, t1.Folder, t1.DataDokumentu, t1.BlokadaUsuniecia, t1.Oper, t1.DataCzas, t2.Nazwa as TypID_OPIS, t3.Nazwa as KategoriaID_OPIS FROM DokDokumenty t1 LEFT OUTER JOIN DokTypy t2 ON t2.ID = t1.TypID LEFT OUTER JOIN DokKategorie t3 ON t3.ID = t1.KategoriaID WHERE t1.TypID=@TypID ORDER BY t1.Nazwa";
// The value is bound as a parameter rather than concatenated, so it never changes the SQL text.
cmd.Parameters.AddWithValue("@TypID", _TypID == null ? (object)DBNull.Value : _TypID);
                var flag = true;
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    flag = false;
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
                            objects.Add(ReaderToObject(reader));
                        }
                        reader.Close();
                    }
                }
                finally
                {
                    if (flag && cmd.Connection.State == ConnectionState.Open)
                    {
                        cmd.Connection.Close();
                    }
                }
                return Result<IEnumerable<DokDokumenty>>.Success(objects);
            }
            catch (Exception ex)
            {
                return Result<IEnumerable<DokDokumenty>>.Error("Błąd pobierania danych", ex.Message, ex);
            }
        }

        /// <summary>
        /// Same as the TypID filter but on KategoriaID. Null is bound as DBNull and, with default
        /// ANSI_NULLS, finds no rows.
        /// </summary>
        public static async Task<Result<IEnumerable<DokDokumenty>>> DajWszystkoFilterByKategoriaID(int? _KategoriaID, SqlTransaction trn = null)
        {
            if (App.IsWebApp)
                return await WebAPICommonClient.GetResultPOST<Result<IEnumerable<DokDokumenty>>>(null, new object[] { _KategoriaID, trn }, "DajWszystkoFilterByKategoriaID");
            
            try
            {
                var objects = new List<DokDokumenty>();

                var cmd = GetCommand(trn);
                cmd.CommandText = "SELECT t1.ID, t1.TypID, t1.KategoriaID, t1.Nazwa, t1.NazwaPliku, t1.Folder, t1.DataDokumentu, t1.BlokadaUsuniecia, t1.Oper, t1.DataCzas, t2.Nazwa as TypID_OPIS, t3.Nazwa as KategoriaID_OPIS FROM DokDokumenty t1 LEFT OUTER JOIN DokTypy t2 ON t2.ID = t1.TypID LEFT OUTER JOIN DokKategorie t3 ON t3.ID = t1.KategoriaID WHERE t1.KategoriaID=@KategoriaID ORDER BY t1.Nazwa";
cmd.Parameters.AddWithValue("@KategoriaID", _KategoriaID == null ? (object)DBNull.Value : _KategoriaID);
                var flag = true;
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    flag = false;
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
                            objects.Add(ReaderToObject(reader));
                        }
                        reader.Close();
                    }
                }
                finally
                {
                    if (flag && cmd.Connection.State == ConnectionState.Open)
                    {
                        cmd.Connection.Close();
                    }
                }
                return Result<IEnumerable<DokDokumenty>>.Success(objects);
            }
            catch (Exception ex)
            {
                return Result<IEnumerable<DokDokumenty>>.Error("Błąd pobierania danych", ex.Message, ex);
            }
        }

        public static async Task<Result<IEnumerable<DokDokumenty>>> DajWszystkoFilterByParameterList(List<FilterParameter> parameters, SqlTransaction trn = null)
        {
            if (App.IsWebApp)
                return await WebAPICommonClient.GetResultPOST<Result<IEnumerable<DokDokumenty>>>(null, new object[] { parameters, trn }, "DajWszystkoFilterByParameterList");
            
            try
            {
                var objects = new List<DokDokumenty>();

                var cmd = GetCommand(trn);
                var sql = "SELECT t1.ID, t1.TypID, t1.KategoriaID, t1.Nazwa, t1.NazwaPliku, t1.Folder, t1.DataDokumentu, t1.BlokadaUsuniecia, t1.Oper, t1.DataCzas, t2.Nazwa as TypID_OPIS, t3.Nazwa as KategoriaID_OPIS FROM DokDokumenty t1 LEFT OUTER JOIN DokTypy t2 ON t2.ID = t1.TypID LEFT OUTER JOIN DokKategorie t3 ON t3.ID = t1.KategoriaID";
                // With no parameters the WHERE keyword is left out entirely; appending it with no
                // conditions would give invalid SQL.
                if (parameters != null && parameters.Count() > 0)
                {
                    bool isAnd = false;
                    var sb = new StringBuilder();
                    sb.Append(sql);
                    sb.Append(" WHERE ");
                    for (int i = 0; i < parameters.Count; i++)
                    {
                        var par = parameters[i];
                        // Name and operator are inserted into the SQL text, so both must pass the
                        // regexes first. A null Operator formats to "" and fails, and one bad
                        // entry rejects the whole call before anything runs.
                        if (par.ParameterName == null || !_FiltrKolumnaRegex.IsMatch(par.ParameterName) || !_FiltrOperatorRegex.IsMatch(string.Format("{0}", par.Operator)))
                        {
                            // This error carries no exception object, which sets it apart from
                            // database failures caught below.
                            return Result<IEnumerable<DokDokumenty>>.Error("Błąd pobierania danych", "Nieprawidłowy parametr filtra", null);
                        }
                        // "AND" goes before every condition except the first.
                        if (isAnd) sb.Append(" AND ");
                        isAnd = true;
                        // The index prefix in the parameter name keeps names unique when one
                        // column is filtered twice; for example, two Nazwa filters bind @0Nazwa
                        // and @1Nazwa.
                        sb.Append(string.Format("t1.{0} {1} @{2}{3}", par.ParameterName, par.Operator, i, par.ParameterName));
                        cmd.Parameters.AddWithValue(string.Format("@{0}{1}", i, par.ParameterName), par.Value == null ? (object)DBNull.Value : par.Value);
                    }
                    sql = sb.ToString();
                }
                // Sorting by Nazwa is added whether or not a filter was built.
                sql += " ORDER BY t1.Nazwa";
                cmd.CommandText = sql;
                var flag = true;
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    flag = false;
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
                            objects.Add(ReaderToObject(reader));
                        }
                        reader.Close();
                    }
                }
                finally
                {
                    if (flag && cmd.Connection.State == ConnectionState.Open)
                    {
                        cmd.Connection.Close();
                    }
                }
                return Result<IEnumerable<DokDokumenty>>.Success(objects);
            }
            catch (Exception ex)
            {
                return Result<IEnumerable<DokDokumenty>>.Error("Błąd pobierania danych", ex.Message, ex);
            }
        }

        /// <summary>
        /// Loads one row by its key. This method has no catch, so connection and query exceptions
        /// reach the caller instead of becoming an error Result.
        /// </summary>
        public static async Task<Result<DokDokumenty>> DajObiekt(int _ID, SqlTransaction trn = null)
        {
            if (App.IsWebApp)
                return await WebAPICommonClient.GetResultPOST<Result<DokDokumenty>>(null, new object[] { _ID, trn }, "DajObiekt");
            
            DokDokumenty retObject = null;

            var cmd = GetCommand(trn);
            cmd.CommandText = "SELECT t1.ID, t1.TypID, t1.KategoriaID, t1.Nazwa, t1.NazwaPliku, t1.Folder, t1.DataDokumentu, t1.BlokadaUsuniecia, t1.Oper, t1.DataCzas, t2.Nazwa as TypID_OPIS, t3.Nazwa as KategoriaID_OPIS FROM DokDokumenty t1 LEFT OUTER JOIN DokTypy t2 ON t2.ID = t1.TypID LEFT OUTER JOIN DokKategorie t3 ON t3.ID = t1.KategoriaID WHERE t1.ID=@ID";
            cmd.Parameters.AddWithValue("@ID", _ID == null ? (object)DBNull.Value : _ID);
            var flag = true;
            if (cmd.Connection.State == ConnectionState.Open)
            {
                flag = false;
            }
            else
            {
                cmd.Connection.Open();
            }
            try
            {
                using (var reader = cmd.ExecuteReader())
                {
                    // Only the first row is read; no rows leaves retObject null.
                    if (reader.Read())
                    {
                        retObject = ReaderToObject(reader);
                    }
                    reader.Close();
                }
            }
            finally
            {
                if (flag && cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
            if (retObject != null)
            {
                return Result<DokDokumenty>.Success(retObject);
            }
            else
            {
                // A missing row is reported with the code text "OBJECTNOTFOUND" and an empty
                // message, which callers can test for.
                return Result<DokDokumenty>.Error("OBJECTNOTFOUND", "", null);
            }
        }

        /// <summary>
        /// Dodanie obiektu danych do bazy danych
        /// </summary>
        public async Task<Result<DokDokumenty>> Dodaj(SqlTransaction trn = null)
        {
            // In web mode the object itself is sent as the first argument, so the server inserts
            // this object's values.
            if (App.IsWebApp)
                return await WebAPICommonClient.GetResultPOST<Result<DokDokumenty>>(this, new object[] { trn }, "Dodaj");
            
            // Sprawdzanie poprawności danych
            string msgWalidacji = "";
            if (msgWalidacji != "")
            {
                return Result<DokDokumenty>.Error(msgWalidacji, "RECORDNOTINSERTED");
            }

            // With no caller transaction, this method gets its own from GetTransaction and commits
            // or rolls it back itself. With a caller transaction, commit and rollback are left to
            // the caller.
            bool internalTransaction = false;
            if (trn == null)
            {
                trn = GetTransaction();
                internalTransaction = true;
            }

            var cmd = GetCommand(trn);
            // ID is not in the column list; the database supplies it, and OUTPUT INSERTED.ID
            // returns it as the single value that ExecuteScalar reads.
            cmd.CommandText = "INSERT INTO DokDokumenty(TypID, KategoriaID, Nazwa, NazwaPliku, Folder, DataDokumentu, BlokadaUsuniecia, Oper, DataCzas) OUTPUT INSERTED.ID VALUES(@TypID, @KategoriaID, @Nazwa, @NazwaPliku, @Folder, @DataDokumentu, @BlokadaUsuniecia, @Oper, @DataCzas)";
            // Each null property is sent as DBNull, because AddWithValue cannot bind a plain null;
            // AddWithValue infers the SQL type from the value.
            cmd.Parameters.AddWithValue("@TypID", TypID == null ? (object)DBNull.Value : TypID);
            cmd.Parameters.AddWithValue("@KategoriaID", KategoriaID == null ? (object)DBNull.Value : KategoriaID);
            cmd.Parameters.AddWithValue("@Nazwa", Nazwa == null ? (object)DBNull.Value : Nazwa);
            cmd.Parameters.AddWithValue("@NazwaPliku", NazwaPliku == null ? (object)DBNull.Value : NazwaPliku);
            cmd.Parameters.AddWithValue("@Folder", Folder == null ? (object)DBNull.Value : Folder);
            cmd.Parameters.AddWithValue("@DataDokumentu", DataDokumentu == null ? (object)DBNull.Value : DataDokumentu);
            cmd.Parameters.AddWithValue("@BlokadaUsuniecia", BlokadaUsuniecia == null ? (object)DBNull.Value : BlokadaUsuniecia);
            // Oper and DataCzas are taken from the object as they are; ZapiszDokument fills them
            // with App.Login and DateTime.Now before calling this.
            cmd.Parameters.AddWithValue("@Oper", Oper == null ? (object)DBNull.Value : Oper);
            cmd.Parameters.AddWithValue("@DataCzas", DataCzas == null ? (object)DBNull.Value : DataCzas);
            
            var flag = true;
            if (cmd.Connection.State == ConnectionState.Open)
            {
                flag = false;
            }
            else
            {
                cmd.Connection.Open();
            }

            Result<DokDokumenty> result = null;
            try
            {
                // Wykonanie polecenia i sprawdzenie czy jest sensowny numer pk obiektu
                ID = (int)cmd.ExecuteScalar();
                if (ID > 0)
                {
                    result = Result<DokDokumenty>.Success(this);
                }
                else
                {
                    result = Result<DokDokumenty>.Error("Nie dopisano pozycji", "RECORDNOTINSERTED");
                }
                // An internal transaction commits only when a positive ID came back; otherwise it
                // is rolled back, so no half-finished insert stays.
                if(internalTransaction)
                {
                    if (ID > 0)
                        trn.Commit();
                    else trn.Rollback();
                }
            }
            catch (Exception ex)
            {
                // Only an internal transaction is rolled back here; a caller's transaction is left
                // for the caller to decide.
                if(internalTransaction)
                {
                    trn.Rollback();
                }
                result = Result<DokDokumenty>.Error(ex.Message, "RECORDNOTINSERTED", ex);
            }
            finally
            {
                // The connection is also closed when an internal transaction was used, because
                // that transaction has ended by now and the connection has no further use here.
                if ((flag || internalTransaction) && cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }

            return result;
        }
        /// <summary>
        /// Zmiana obiektu relacyjnej bazy danych w bazie danych
        /// </summary>
        public async Task<Result<DokDokumenty>> Zmien(int _OldID, SqlTransaction trn = null)
        {
            // Updates the row whose key is _OldID with all current property values. The SET list
            // leaves out ID, so the row keeps its key.
            if (App.IsWebApp)
                return await WebAPICommonClient.GetResultPOST<Result<DokDokumenty>>(this, new object[] { _OldID, trn }, "Zmien");
            

            // Sprawdzanie poprawności danych
            string msgWalidacji = "";
            if (msgWalidacji != "")
            {
                return Result<DokDokumenty>.Error(msgWalidacji, "RECORDNOTMODIFIED");
            }

            bool internalTransaction = false;
            if (trn == null)
            {
                trn = GetTransaction();
                internalTransaction = true;
            }

            var cmd = GetCommand(trn);
            cmd.CommandText = "UPDATE DokDokumenty SET TypID=@TypID, KategoriaID=@KategoriaID, Nazwa=@Nazwa, NazwaPliku=@NazwaPliku, Folder=@Folder, DataDokumentu=@DataDokumentu, BlokadaUsuniecia=@BlokadaUsuniecia, Oper=@Oper, DataCzas=@DataCzas WHERE ID=@OldID";
            cmd.Parameters.AddWithValue("@TypID", TypID == null ? (object)DBNull.Value : TypID);
            cmd.Parameters.AddWithValue("@KategoriaID", KategoriaID == null ? (object)DBNull.Value : KategoriaID);
            cmd.Parameters.AddWithValue("@Nazwa", Nazwa == null ? (object)DBNull.Value : Nazwa);
            cmd.Parameters.AddWithValue("@NazwaPliku", NazwaPliku == null ? (object)DBNull.Value : NazwaPliku);
            cmd.Parameters.AddWithValue("@Folder", Folder == null ? (object)DBNull.Value : Folder);
            cmd.Parameters.AddWithValue("@DataDokumentu", DataDokumentu == null ? (object)DBNull.Value : DataDokumentu);
            cmd.Parameters.AddWithValue("@BlokadaUsuniecia", BlokadaUsuniecia == null ? (object)DBNull.Value : BlokadaUsuniecia);
            cmd.Parameters.AddWithValue("@Oper", Oper == null ? (object)DBNull.Value : Oper);
            cmd.Parameters.AddWithValue("@DataCzas", DataCzas == null ? (object)DBNull.Value : DataCzas);
            
            // _OldID, not the ID property, chooses the row, so the WHERE clause always uses the
            // key given by the caller.
            cmd.Parameters.AddWithValue("@OldID", _OldID == null ? (object)DBNull.Value : _OldID);
            var flag = true;
            if (cmd.Connection.State == ConnectionState.Open)
            {
                flag = false;
            }
            else
            {
                cmd.Connection.Open();
            }

            Result<DokDokumenty> result = null;
            try
            {
                // Wykonanie polecenia i sprawdzenie ile wierszy obsłużono
                var res = cmd.ExecuteNonQuery();
                if (res > 0)
                {
                    result = Result<DokDokumenty>.Success(this);
                }
                else
                {
                    result = Result<DokDokumenty>.Error("Nie zmieniono żadnej pozycji", "RECORDNOTMODIFIED");
                }
                if(internalTransaction)
                {
                    if (res > 0)
                        trn.Commit();
                    else trn.Rollback();
                }
            }
            catch (Exception ex)
            {
                if(internalTransaction)
                {
                    trn.Rollback();
                }
                result = Result<DokDokumenty>.Error(ex.Message, "RECORDNOTMODIFIED", ex);
            }
            finally
            {
                // Closes the connection when it was opened here or when the internal transaction
                // has ended, as Dodaj does.
                if ((flag || internalTransaction) && cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Usunięcie obiektu relacyjnej bazy danych z bazy danych
        /// </summary>
        public async Task<Result<bool>> Usun(SqlTransaction trn = null)
        {
            // In web mode the object is sent whole, so the server sees its ID.
            if (App.IsWebApp)
                return await WebAPICommonClient.GetResultPOST<Result<bool>>(this, new object[] { trn }, "Usun");
            
            // Sprawdzanie poprawności danych
            string msgWalidacji = "";

            if (msgWalidacji != "")
            {
                return Result<bool>.Error(msgWalidacji, "RECORDNOTDELETED");
            }

            // Both the stamping update and the delete run in one transaction. With an internal
            // transaction, a failed delete also rolls back the stamp.
            bool internalTransaction = false;
            if (trn == null)
            {
                trn = GetTransaction();
                internalTransaction = true;
            }

            Result<bool> result = null;
            // closeCnn works like flag in the other methods: it stays true only when this method
            // opened the connection itself.
            bool closeCnn = true;
            // cmd stays null if Zmien fails or throws before the delete command is built, and the
            // finally block checks for that.
            SqlCommand cmd = null;
            // These values are set on the object before the update and remain on it even when the
            // delete fails.
            Oper = App.Login;
            DataCzas = DateTime.Now;
            try
            {
                // A failed stamp stops the delete, as an exception does.
                var stempel = await Zmien(ID, trn);
                // Zmien gets trn, which is never null at this point, so it neither commits nor
                // rolls back; the outcome is decided here.
                if (stempel.HasErrors)
                    throw new InvalidOperationException("Nie zapisano operatora przed usunięciem");
                
                cmd = GetCommand(trn);
                cmd.CommandText = "DELETE FROM DokDokumenty WHERE ID=@ID";
                cmd.Parameters.AddWithValue("@ID", ID == null ? (object)DBNull.Value : ID);
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    closeCnn = false;
                }
                else
                {
                    cmd.Connection.Open();
                }
                // Zero rows deleted gives a RECORDNOTDELETED error and rolls back an internal
                // transaction, including the stamp.
                var res = cmd.ExecuteNonQuery();
                if (res > 0)
                {
                    result = Result<bool>.Success(true);
                }
                else
                {
                    result = Result<bool>.Error("Nie usunięto żadnej pozycji", "RECORDNOTDELETED");
                }
                if (internalTransaction)
                {
                    if (res > 0)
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
        /// Reads the current row in one of two modes. By default it reads by position, expecting
        /// the column order of the SELECTs in this class. With uzyjNazwKolumnZamiastIndexow it
        /// looks columns up by name and skips any that are absent. A NULL column leaves the
        /// property at its default.
        /// </summary>
        public static DokDokumenty ReaderToObject(SqlDataReader reader, bool uzyjNazwKolumnZamiastIndexow = false)
        {
            int ord = -1;
            DokDokumenty pobObject = new DokDokumenty();
            if (!uzyjNazwKolumnZamiastIndexow)
            {
                // Ordinals 0 to 9 follow the SELECT column order exactly; reordering the SELECT
                // columns without changing this would map values to the wrong properties.
                ord = 0;
                if (!reader.IsDBNull(ord))
                {
                    pobObject.ID = reader.GetInt32(ord);
                }
                ord++;
                if (!reader.IsDBNull(ord))
                {
                    // Setting TypID through the property clears the cached description. This is
                    // why the description columns are assigned after all IDs, near the end.
                    pobObject.TypID = reader.GetInt32(ord);
                }
                ord++;
                if (!reader.IsDBNull(ord))
                {
                    pobObject.KategoriaID = reader.GetInt32(ord);
                }
                ord++;
                if (!reader.IsDBNull(ord))
                {
                    pobObject.Nazwa = reader.GetString(ord);
                }
                ord++;
                if (!reader.IsDBNull(ord))
                {
                    pobObject.NazwaPliku = reader.GetString(ord);
                }
                ord++;
                if (!reader.IsDBNull(ord))
                {
                    pobObject.Folder = reader.GetString(ord);
                }
                ord++;
                if (!reader.IsDBNull(ord))
                {
                    pobObject.DataDokumentu = reader.GetDateTime(ord);
                }
                ord++;
                if (!reader.IsDBNull(ord))
                {
                    pobObject.BlokadaUsuniecia = reader.GetBoolean(ord);
                }
                ord++;
                if (!reader.IsDBNull(ord))
                {
                    pobObject.Oper = reader.GetString(ord);
                }
                ord++;
                if (!reader.IsDBNull(ord))
                {
                    pobObject.DataCzas = reader.GetDateTime(ord);
                }
                ord++;
            }
            else
            {
                // GetOrdinal throws IndexOutOfRangeException for an unknown column name, and the
                // catch turns that into -1 so the column is skipped.
                try
                {
                    ord = reader.GetOrdinal("ID");
                }
                catch
                {
                    ord = -1;
                }
                if (ord >= 0 && !reader.IsDBNull(ord))
                {
                    pobObject.ID = reader.GetInt32(ord);
                }
                try
                {
                    ord = reader.GetOrdinal("TypID");
                }
                catch
                {
                    ord = -1;
                }
                if (ord >= 0 && !reader.IsDBNull(ord))
                {
                    pobObject.TypID = reader.GetInt32(ord);
                }
                try
                {
                    ord = reader.GetOrdinal("KategoriaID");
                }
                catch
                {
                    ord = -1;
                }
                if (ord >= 0 && !reader.IsDBNull(ord))
                {
                    pobObject.KategoriaID = reader.GetInt32(ord);
                }
                try
                {
                    ord = reader.GetOrdinal("Nazwa");
                }
                catch
                {
                    ord = -1;
                }
                if (ord >= 0 && !reader.IsDBNull(ord))
                {
                    pobObject.Nazwa = reader.GetString(ord);
                    ord++;
                }
                try
                {
                    ord = reader.GetOrdinal("NazwaPliku");
                }
                catch
                {
                    ord = -1;
                }
                if (ord >= 0 && !reader.IsDBNull(ord))
                {
                    pobObject.NazwaPliku = reader.GetString(ord);
                    ord++;
                }
                try
                {
                    ord = reader.GetOrdinal("Folder");
                }
                catch
                {
                    ord = -1;
                }
                if (ord >= 0 && !reader.IsDBNull(ord))
                {
                    pobObject.Folder = reader.GetString(ord);
                    ord++;
                }
                try
                {
                    ord = reader.GetOrdinal("DataDokumentu");
                }
                catch
                {
                    ord = -1;
                }
                if (ord >= 0 && !reader.IsDBNull(ord))
                {
                    pobObject.DataDokumentu = reader.GetDateTime(ord);
                    
                }
                try
                {
                    ord = reader.GetOrdinal("BlokadaUsuniecia");
                }
                catch
                {
                    ord = -1;
                }
                if (ord >= 0 && !reader.IsDBNull(ord))
                {
                    pobObject.BlokadaUsuniecia = reader.GetBoolean(ord);
                    
                }
                try
                {
                    ord = reader.GetOrdinal("Oper");
                }
                catch
                {
                    ord = -1;
                }
                if (ord >= 0 && !reader.IsDBNull(ord))
                {
                    pobObject.Oper = reader.GetString(ord);
                    ord++;
                }
                try
                {
                    ord = reader.GetOrdinal("DataCzas");
                }
                catch
                {
                    ord = -1;
                }
                if (ord >= 0 && !reader.IsDBNull(ord))
                {
                    pobObject.DataCzas = reader.GetDateTime(ord);
                    
                }
            }
            // These lookups run in both modes and are not wrapped in try. The reader must
            // therefore contain TypID_OPIS and KategoriaID_OPIS, or GetOrdinal throws.
            ord = reader.GetOrdinal("TypID_OPIS");
            if (ord >= 0 && !reader.IsDBNull(ord))
            {
                // Filling the cache from the join means the getter has text ready and starts no
                // lookup. A NULL from an unmatched LEFT JOIN leaves it null, so a later read with
                // TypID set queries DokTypy.
                pobObject.TypID_OPIS = reader.GetString(ord);
            }
            ord = reader.GetOrdinal("KategoriaID_OPIS");
            if (ord >= 0 && !reader.IsDBNull(ord))
            {
                pobObject.KategoriaID_OPIS = reader.GetString(ord);
            }
            return pobObject;
        }
        #endregion

        /// <summary>
        /// Ładuje dane z obiektu wiersza danych do obiektu modelu danych
        /// </summary>
        public static DokDokumenty DataRow2Entity(DataRow row)
        {
            DokDokumenty pobObject = new DokDokumenty();
            
            if(!row.IsNull("ID"))
            {
                pobObject.ID = (int)row["ID"];
            }
            if(!row.IsNull("TypID"))
            {
                // Unboxing a boxed int as int? works, so the cast matches what the provider stores
                // for an int column.
                pobObject.TypID = (int?)row["TypID"];
            }
            else pobObject.TypID = null;
            if(!row.IsNull("KategoriaID"))
            {
                pobObject.KategoriaID = (int?)row["KategoriaID"];
            }
            else pobObject.KategoriaID = null;
            if(!row.IsNull("Nazwa"))
            {
                pobObject.Nazwa = (string)row["Nazwa"];
            }
            if(!row.IsNull("NazwaPliku"))
            {
                pobObject.NazwaPliku = (string)row["NazwaPliku"];
            }
            if(!row.IsNull("Folder"))
            {
                pobObject.Folder = (string)row["Folder"];
            }
            if(!row.IsNull("DataDokumentu"))
            {
                pobObject.DataDokumentu = (DateTime)row["DataDokumentu"];
            }
            if(!row.IsNull("BlokadaUsuniecia"))
            {
                pobObject.BlokadaUsuniecia = (bool)row["BlokadaUsuniecia"];
            }
            if(!row.IsNull("Oper"))
            {
                pobObject.Oper = (string)row["Oper"];
            }
            if(!row.IsNull("DataCzas"))
            {
                pobObject.DataCzas = (DateTime)row["DataCzas"];
            }
            return pobObject;
        }

        #region " DOKUMENTY "

        /// <summary>
        /// Markers of the form &lt;%Name%&gt; that CreateFolderName and CreateFileName replace.
        /// ZnacznikNazwaPliku and ZnacznikWczytaj are handled only in file names.
        /// </summary>
        public static readonly string ZnacznikSySlow = "<%SySlow%>";
        public static readonly string ZnacznikSymbol = "<%Symbol%>";
        public static readonly string ZnacznikDataDok = "<%DataDok%>";
        public static readonly string ZnacznikData = "<%Data%>";
        public static readonly string ZnacznikRokData = "<%RokData%>";
        public static readonly string ZnacznikMiesDok = "<%MiesDok%>";
        public static readonly string ZnacznikDzienDok = "<%DzienDok%>";
        public static readonly string ZnacznikRokDok = "<%RokDok%>";
        public static readonly string ZnacznikMiesData = "<%MiesData%>";
        public static readonly string ZnacznikDzienData = "<%DzienData%>";
        public static readonly string ZnacznikOper = "<%Oper%>";
        public static readonly string ZnacznikWczytaj = "<%Wczytaj%>";
        public static readonly string ZnacznikNazwaPliku = "<%NazwaPliku%>";

        /// <summary>
        /// Saves a file and its record in order: the category's KatalogSchemat gives the folder,
        /// its NazwaPlikuSchemat gives the file name, the folder is created if missing, the bytes
        /// are written, and a row is inserted. _Kategoria and _Typ must not be null, because their
        /// properties are read unconditionally.
        /// </summary>
        public static async Task<Result<DokDokumenty>> ZapiszDokument(DokKategorie _Kategoria, DokTypy _Typ, byte[] plik, string _Nazwa, string _NazwaPliku, string _SySlow, string _Symbol, DateTime _DataDokumentu, string _WczytanyTekst, string _rozszerzenie)
        {
            // 3. Utworzenie katalogu
            var _Folder = CreateFolderName(_Kategoria.KatalogSchemat, _SySlow, _Symbol, _DataDokumentu);
            // 4. Konstrukcja nazwy pliku
            var fileName = CreateFileName(_Kategoria.NazwaPlikuSchemat, _NazwaPliku, _SySlow, _Symbol, _DataDokumentu, _WczytanyTekst, _rozszerzenie);
            // The full path is used only for writing; Folder and the final file name are stored
            // separately in the row.
            var fullPath = System.IO.Path.Combine(_Folder, fileName);
            // 5. Założenie katalogu
            if (!CheckCreateFolder(_Folder))
            {
                // If the folder cannot be created, the file goes to the current user's Desktop
                // under the built name. The error returned carries the folder path, and no row is
                // inserted.
                var path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                SaveFile(plik, System.IO.Path.Combine(path, fileName));
                return Result<DokDokumenty>.Error("Nie można utworzyć katalogu. Sprawdź uprawnienia do ścieżki. Plik zapisano na pulpicie", _Folder);
            }
            // 6. Zapisanie plik dokumentu
            var _NazwaPliku2 = SaveFile(plik, fullPath);
            // An empty or whitespace name means SaveFile did not store the file under fullPath or
            // a numbered variant, so the method returns an error and inserts no row.
            if (string.IsNullOrWhiteSpace(_NazwaPliku2))
            {
                return Result<DokDokumenty>.Error("Nie można zapisać pliku. Sprawdź uprawnienia do ścieżki. Plik zapisano na pulpicie", fullPath);
            }
            // 7. Zapis wartości w tabeli
            var dokument = new DokDokumenty()
            {
                BlokadaUsuniecia = true, // idi przypięcia jest blokowane
                DataCzas = DateTime.Now,
                DataDokumentu = _DataDokumentu,
                Folder = _Folder,
                KategoriaID = _Kategoria.ID,
                Nazwa = _Nazwa,
                NazwaPliku = _NazwaPliku2,
                Oper = App.Login,
                TypID = _Typ.ID,
            };
            // Dodaj gets no transaction, so it creates and commits its own. NazwaPliku holds the
            // name actually written, which may carry a numeric suffix added by SaveFile.
            return await dokument.Dodaj();
        }

        /// <summary>
        /// Writes the bytes under a free name and returns just that file name. If the path exists,
        /// _1, _2 and so on are inserted before the last dot of the original path until a name is
        /// free; for example "a.pdf" becomes "a_1.pdf", then "a_2.pdf". On any exception, a copy
        /// goes to the Desktop and "" is returned.
        /// </summary>
        private static string SaveFile(byte[] contents, string path)
        {
            try
            {
                var newPath = path;
                int i = 1;
                // When the first path is free, the body changes nothing and the loop ends at once,
                // so the original name is used.
                do
                {
                    if (System.IO.File.Exists(newPath))
                    {
                        int index = path.LastIndexOf('.');
                        if (index >= 0)
                        {
                            // Each try inserts into the original path, not the last candidate, so
                            // suffixes never pile up as "a_1_2.pdf".
                            newPath = path.Insert(index, string.Format("_{0}", i));
                            i++;
                        }
                        else
                        {
                            // Without a dot there is no place for a suffix, so an existing file
                            // makes the method return "" without writing anything.
                            return "";
                        }
                    }
                } while (System.IO.File.Exists(newPath));
                // The name was checked as free just before this call, so WriteAllBytes creates a
                // new file here.
                System.IO.File.WriteAllBytes(newPath, contents);
                return new System.IO.FileInfo(newPath).Name;
            }
            catch
            {
                // If this Desktop write also throws, the exception leaves SaveFile, because it is
                // raised inside the catch block.
                System.IO.File.WriteAllBytes(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop), System.IO.Path.GetFileName(path)), contents);
                return "";
            }
        }

        /// <summary>
        /// Replaces each marker in the folder template with its value. Dates use yyyy-MM-dd, years
        /// are unpadded, and months and days are padded to two digits, so month 3 gives "03" and
        /// day 7 gives "07". "Dok" markers use the document date; the others use today.
        /// </summary>
        private static string CreateFolderName(string folderTemplate, string _SySlow, string _Symbol, DateTime _DataDokumentu)
        {
            if (folderTemplate.Contains(ZnacznikSySlow))
                folderTemplate = folderTemplate.Replace(ZnacznikSySlow, _SySlow);
            if (folderTemplate.Contains(ZnacznikSymbol))
                folderTemplate = folderTemplate.Replace(ZnacznikSymbol, _Symbol);
            if (folderTemplate.Contains(ZnacznikDataDok))
                folderTemplate = folderTemplate.Replace(ZnacznikDataDok, _DataDokumentu.ToString("yyyy-MM-dd"));
            if (folderTemplate.Contains(ZnacznikData))
                folderTemplate = folderTemplate.Replace(ZnacznikData, DateTime.Today.ToString("yyyy-MM-dd"));
            if (folderTemplate.Contains(ZnacznikRokDok))
                folderTemplate = folderTemplate.Replace(ZnacznikRokDok, _DataDokumentu.Year.ToString());
            if (folderTemplate.Contains(ZnacznikMiesDok))
                folderTemplate = folderTemplate.Replace(ZnacznikMiesDok, _DataDokumentu.Month.ToString().PadLeft(2, '0'));
            if (folderTemplate.Contains(ZnacznikDzienDok))
                folderTemplate = folderTemplate.Replace(ZnacznikDzienDok, _DataDokumentu.Day.ToString().PadLeft(2, '0'));
            if (folderTemplate.Contains(ZnacznikRokData))
                folderTemplate = folderTemplate.Replace(ZnacznikRokData, DateTime.Today.Year.ToString());
            if (folderTemplate.Contains(ZnacznikMiesData))
                folderTemplate = folderTemplate.Replace(ZnacznikMiesData, DateTime.Today.Month.ToString().PadLeft(2, '0'));
            if (folderTemplate.Contains(ZnacznikDzienData))
                folderTemplate = folderTemplate.Replace(ZnacznikDzienData, DateTime.Today.Day.ToString().PadLeft(2, '0'));
            // The current App.Login can place documents in a folder per operator.
            if (folderTemplate.Contains(ZnacznikOper))
                folderTemplate = folderTemplate.Replace(ZnacznikOper, App.Login);
            return folderTemplate;
        }

        /// <summary>
        /// Returns true when the folder already exists or was just created. A failure from
        /// CreateDirectory is returned as false.
        /// </summary>
        private static bool CheckCreateFolder(string folder)
        {
            try
            {
                if (!System.IO.Directory.Exists(folder))
                    if (System.IO.Directory.CreateDirectory(folder) != null)
                        return true;
                    else
                        return false;
                else
                    return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the same date, symbol and Oper markers as CreateFolderName, plus
        /// &lt;%NazwaPliku%&gt; and &lt;%Wczytaj%&gt;. It then turns slashes into underscores and
        /// appends the extension. _rozszerzenie should have no leading dot, since one is added
        /// here.
        /// </summary>
        private static string CreateFileName(string fileTemplate, string _NazwaPliku, string _SySlow, string _Symbol, DateTime _DataDokumentu, string _WczytanyTekst, string _rozszerzenie)
        {
            if (fileTemplate.Contains(ZnacznikSySlow))
                fileTemplate = fileTemplate.Replace(ZnacznikSySlow, _SySlow);
            if (fileTemplate.Contains(ZnacznikSymbol))
                fileTemplate = fileTemplate.Replace(ZnacznikSymbol, _Symbol);
            if (fileTemplate.Contains(ZnacznikDataDok))
                fileTemplate = fileTemplate.Replace(ZnacznikDataDok, _DataDokumentu.ToString("yyyy-MM-dd"));
            if (fileTemplate.Contains(ZnacznikData))
                fileTemplate = fileTemplate.Replace(ZnacznikData, DateTime.Today.ToString("yyyy-MM-dd"));
            if (fileTemplate.Contains(ZnacznikRokDok))
                fileTemplate = fileTemplate.Replace(ZnacznikRokDok, _DataDokumentu.Year.ToString());
            if (fileTemplate.Contains(ZnacznikMiesDok))
                fileTemplate = fileTemplate.Replace(ZnacznikMiesDok, _DataDokumentu.Month.ToString().PadLeft(2, '0'));
            if (fileTemplate.Contains(ZnacznikDzienDok))
                fileTemplate = fileTemplate.Replace(ZnacznikDzienDok, _DataDokumentu.Day.ToString().PadLeft(2, '0'));
            if (fileTemplate.Contains(ZnacznikRokData))
                fileTemplate = fileTemplate.Replace(ZnacznikRokData, DateTime.Today.Year.ToString());
            if (fileTemplate.Contains(ZnacznikMiesData))
                fileTemplate = fileTemplate.Replace(ZnacznikMiesData, DateTime.Today.Month.ToString().PadLeft(2, '0'));
            if (fileTemplate.Contains(ZnacznikDzienData))
                fileTemplate = fileTemplate.Replace(ZnacznikDzienData, DateTime.Today.Day.ToString().PadLeft(2, '0'));
            if (fileTemplate.Contains(ZnacznikOper))
                fileTemplate = fileTemplate.Replace(ZnacznikOper, App.Login);
            // These two markers are replaced last, after all date and symbol markers.
            if (fileTemplate.Contains(ZnacznikNazwaPliku))
                fileTemplate = fileTemplate.Replace(ZnacznikNazwaPliku, _NazwaPliku);
            if (fileTemplate.Contains(ZnacznikWczytaj))
                fileTemplate = fileTemplate.Replace(ZnacznikWczytaj, _WczytanyTekst);
            // The slash replacement covers the substituted values too, so a value such as "FV/12"
            // cannot create a subfolder. For example, the template "<%Symbol%>_<%DzienDok%>" with
            // symbol "FV/12", day 7 and extension "pdf" gives "FV_12_07.pdf".
            return fileTemplate.Replace('/', '_').Replace('\\', '_') + "." + _rozszerzenie;
        }
        #endregion
    }
}
