/*
 * Maps rows of the XModuly table to observable model objects and reads and writes them in SQL
 * Server, keyed by SymbolModulu. Each data method first checks Aplikacja.App.IsWebApp; when it is
 * set, the call goes to WebAPICommonClient.GetResultPOST under the method's own name and no local
 * SQL runs. Otherwise the method builds a SqlCommand through GetCommand, opens the connection only
 * if it is closed, and closes it again only if it opened it. Reads map rows through
 * ReaderToObject, which depends on the fixed column order of the shared SELECT list. Writes run in
 * the caller's transaction or in a local one that is committed only when a row was affected, and
 * every outcome is returned as a Result.
 */
using Infra.Attributes;
using Infra.Enums;
using Infra.KlasyBazowe;
using Infra.WebAPI.Client;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace GarmeTor.Obszary.Dzielone
{
    /// <summary>
    /// Moduły w tabeli: XModuly
    /// </summary>
    public class XModuly : InfraModelBase, Infra.Interfejsy.IDajOpis
    {
        /// <summary>
        /// Primary key value; Equals, GetHashCode, ModelKlucz, Usun and the related-record lookup
        /// all go through it.
        /// </summary>
        private string _SymbolModulu = string.Empty;
        private int _SymbolModuluNum = 0;
        private int _NrPrezentacji = 0;
        private string _Nazwa = string.Empty;
        private int _WersjaNumer1 = 0;
        private int _WersjaNumer2 = 0;
        /// <summary>
        /// Defaults to '\0', which the write methods treat as unset and store as NULL;
        /// ReaderToObject leaves it at '\0' when the column is NULL.
        /// </summary>
        private char _WersjaZnak;
        /// <summary>
        /// DateTime.MinValue marks an unset date, and Dodaj and Zmien send it to the database as
        /// NULL.
        /// </summary>
        private DateTime _DataAktual = DateTime.MinValue;
        /// <summary>
        /// Exposed read-only through LengthSymbolModulu; nothing in this class checks a value's
        /// length against it.
        /// </summary>
        private static int _LengthSymbolModulu = 10;
        public static int LengthSymbolModulu => _LengthSymbolModulu;

        /// <summary>
        /// Whitelist for DajWszystkoFilterByParameterList: a FilterParameter whose ParameterName
        /// matches none of these, ignoring case, fails the whole query. These are the same eight
        /// columns as the SELECT list.
        /// </summary>
        private static readonly string[] _KolumnyFiltra = { "SymbolModulu", "SymbolModuluNum", "NrPrezentacji", "Nazwa", "WersjaNumer1", "WersjaNumer2", "WersjaZnak", "DataAktual" };
        /// <summary>
        /// Allowed comparison operators for the filter method, compared after trimming and ignoring
        /// case, so " like " passes as LIKE.
        /// </summary>
        private static readonly string[] _OperatoryFiltra = { "=", "<>", "!=", "<", ">", "<=", ">=", "LIKE", "NOT LIKE" };

        /// <summary>
        /// PK - Symbol modułu
        /// </summary>
        [SearchMember]
        [ValueMember]
        [ColumnMember(InfraModelSelectorColumnTypes.Mandatory, "Symbol", 1, "", "")]
        public string SymbolModulu
        {
            get { return _SymbolModulu; }
            // Goes through the base class's SetProperty, like every other setter here.
            set { SetProperty(ref _SymbolModulu, value); }
        }

        /// <summary>
        /// FK - Link do modułu rozszerzonego
        /// </summary>
        public int SymbolModuluNum
        {
            get { return _SymbolModuluNum; }
            set { SetProperty(ref _SymbolModuluNum, value); }
        }

        /// <summary>
        /// FK - Link do menu modułu w prezentacji
        /// </summary>
        public int NrPrezentacji
        {
            get { return _NrPrezentacji; }
            set { SetProperty(ref _NrPrezentacji, value); }
        }

        /// <summary>
        /// Exposed read-only through LengthNazwa; the Nazwa setter does not check length against
        /// it.
        /// </summary>
        private static int _LengthNazwa = 50;
        public static int LengthNazwa => _LengthNazwa;
        /// <summary>
        /// Nazwa modułu
        /// </summary>
        [SearchMember]
        [DisplayMember]
        [ColumnMember(InfraModelSelectorColumnTypes.Mandatory, "Nazwa", 2, "", "")]
        public string Nazwa
        {
            get { return _Nazwa; }
            set
            {
                SetProperty(ref _Nazwa, value);
                // ModelOpisProsty is computed from Nazwa through DajOpis, so a change to Nazwa
                // also changes the description, and this raises a second notification for that
                // derived property.
                OnPropertyChanged(nameof(ModelOpisProsty));
            }
        }

        public int WersjaNumer1
        {
            get { return _WersjaNumer1; }
            set { SetProperty(ref _WersjaNumer1, value); }
        }

        public int WersjaNumer2
        {
            get { return _WersjaNumer2; }
            set { SetProperty(ref _WersjaNumer2, value); }
        }

        public char WersjaZnak
        {
            get { return _WersjaZnak; }
            set { SetProperty(ref _WersjaZnak, value); }
        }

        /// <summary>
        /// Data aktualizacji. Np. auto update
        /// </summary>
        public DateTime DataAktual
        {
            get { return _DataAktual; }
            set { SetProperty(ref _DataAktual, value); }
        }

        /// <summary>
        /// The simple description is the module name, the complex one repeats it, and the key below
        /// is the symbol.
        /// </summary>
        public override string ModelOpisProsty => DajOpis();

        public override string ModelOpisZlozony => ModelOpisProsty;

        /// <summary>
        /// ToString on a string returns the same value, so the key is SymbolModulu itself.
        /// </summary>
        public override string ModelKlucz => SymbolModulu.ToString();

        /// <summary>
        /// Two instances are equal when they have the same runtime type and the same SymbolModulu;
        /// every other field is ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            // The cast cannot fail, because the type check above has already matched GetType with
            // obj.GetType.
            if ((obj as Dzielone.XModuly).SymbolModulu == SymbolModulu)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Hashes only SymbolModulu, so objects that Equals treats as equal always give the same
        /// hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return ("" + SymbolModulu.ToString()).GetHashCode();
        }

        public string DajOpis()
        {
            return Nazwa;
        }

        #region  Powiązania PK

        /// <summary>
        /// Kept out of JSON so that serializing an XModuly does not run the database query in the
        /// getter below.
        /// </summary>
        [JsonIgnore]
        public ObservableCollection<GarmeTor.Obszary.Dzielone.XNagObEw> XModuly_XNagObEw_FK1Collection
        {
            get
            {
                // A single equality filter on SymbolModulu selects the XNagObEw records that point
                // at this module.
                var resultParams = new List<Infra.KlasyBazowe.FilterParameter>();
                resultParams.Add(new Infra.KlasyBazowe.FilterParameter() { ParameterName = "SymbolModulu", Value = SymbolModulu, Operator = "=" });
                // The async call is blocked on with .Result, so every read of this property runs a
                // query at once and returns a new collection.
                var result = GarmeTor.Obszary.Dzielone.XNagObEw.DajWszystkoFilterByParameterList(resultParams).Result;
                // On a failed query the property yields null instead of an empty collection, so
                // callers must check for null.
                if (result.HasErrors)
                {
                    return null;
                }

                return new ObservableCollection<GarmeTor.Obszary.Dzielone.XNagObEw>(result.Value);
            }
        }

        #endregion
        /// <summary>
        /// Pobiera wszystkie dane
        /// </summary>
        /// <param name="trn">Transakcja jeżeli jest wymagana</param>
        /// <returns>Lista wszystkich rekordów</returns>
        public static async Task<Result<IEnumerable<XModuly>>> DajWszystko(SqlTransaction trn = null)
        {
            // In the web-app mode only the transaction is passed to the remote method; a null trn
            // is sent as null.
            if (Aplikacja.App.IsWebApp)
            {
                return await WebAPICommonClient.GetResultPOST<Result<IEnumerable<XModuly>>>(null, new object[] { trn }, "DajWszystko");
            }
            try
            {
                var list = new List<XModuly>();
                // GetCommand receives trn, which may be null when the caller has no transaction.
                var command = GetCommand(trn);
                command.CommandText = "SELECT t1.SymbolModulu, t1.SymbolModuluNum, t1.NrPrezentacji, t1.Nazwa, t1.WersjaNumer1, t1.WersjaNumer2, t1.WersjaZnak, t1.DataAktual FROM XModuly t1";
                // IsClose records whether this method opened the connection; if it was already
                // open, for example under a caller's transaction, it is left open for the caller.
                bool IsClose = true;
                if (command.Connection.State == ConnectionState.Open) { IsClose = false; } else { command.Connection.Open(); }
                try
                {
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            list.Add(ReaderToObject(reader));
                        }

                        // Closing the reader explicitly before the using block disposes it.
                        reader.Close();
                    }
                }
                finally
                {
                    // This close runs in finally, so a connection opened here is also closed
                    // when the read throws.
                    if (IsClose && command.Connection.State == ConnectionState.Open) { command.Connection.Close(); }
                }
                // An empty table gives a successful Result with an empty list, not an error.
                return Result<IEnumerable<XModuly>>.Success(list);
            }
            catch (Exception ex)
            {
                // Any exception, including from opening the connection, is returned as an error
                // Result carrying the exception, so this method does not throw.
                return Result<IEnumerable<XModuly>>.Error("Błąd pobierania danych", ex.Message, ex);
            }
        }

        /// <summary>
        /// Pobiera dane po kluczu głównym
        /// </summary>
        /// <param name="_SymbolModulu"></param>
        /// <param name="trn">Transakcja jeżeli jest wymagana</param>
        /// <returns>Lista danych dla wybranego klucza</returns>
        public static async Task<Result<IEnumerable<XModuly>>> DajWszystkoFilterBySymbolModulu(string _SymbolModulu, SqlTransaction trn = null)
        {
            // Returns a list even though SymbolModulu is the key, so the usual outcome is zero or
            // one element.
            if (Aplikacja.App.IsWebApp)
            {
                return await WebAPICommonClient.GetResultPOST<Result<IEnumerable<XModuly>>>(null, new object[] { _SymbolModulu, trn }, "DajWszystkoFilterBySymbolModulu");
            }
            try
            {
                var list = new List<XModuly>();
                var command = GetCommand(trn);
                command.CommandText = "SELECT t1.SymbolModulu, t1.SymbolModuluNum, t1.NrPrezentacji, t1.Nazwa, t1.WersjaNumer1, t1.WersjaNumer2, t1.WersjaZnak, t1.DataAktual FROM XModuly t1 WHERE t1.SymbolModulu=@SymbolModulu";
                // A null symbol is sent as DBNull; under standard SQL a comparison with NULL
                // matches no row, so the list comes back empty.
                command.Parameters.AddWithValue("@SymbolModulu", _SymbolModulu ?? (object)DBNull.Value);
                bool IsClose = true;
                if (command.Connection.State == ConnectionState.Open) { IsClose = false; } else { command.Connection.Open(); }
                try
                {
                    using (var reader = command.ExecuteReader())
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
                    if (IsClose && command.Connection.State == ConnectionState.Open) { command.Connection.Close(); }
                }
                return Result<IEnumerable<XModuly>>.Success(list);
            }
            catch (Exception ex)
            {
                return Result<IEnumerable<XModuly>>.Error("Błąd pobierania danych", ex.Message, ex);
            }
        }
        /// <summary>
        /// Pobiera dane wg przekazanej listy parametrów
        /// </summary>
        /// <param name="parameters">Lista parametrów do filtrowania danych</param>
        /// <param name="trn">Transakcja jeżeli jest wymagana</param>
        /// <returns>Lista danych po filtrowaniu parametrami</returns>
        public static async Task<Result<IEnumerable<XModuly>>> DajWszystkoFilterByParameterList(List<FilterParameter> parameters, SqlTransaction trn = null)
        {
            // Builds a WHERE clause from the given filters, each joined with AND, and runs it
            // against the same column list as DajWszystko.
            if (Aplikacja.App.IsWebApp)
            {
                return await WebAPICommonClient.GetResultPOST<Result<IEnumerable<XModuly>>>(null, new object[] { parameters, trn }, "DajWszystkoFilterByParameterList");
            }
            try
            {
                var list = new List<XModuly>();
                var command = GetCommand(trn);
                var sql = "SELECT t1.SymbolModulu, t1.SymbolModuluNum, t1.NrPrezentacji, t1.Nazwa, t1.WersjaNumer1, t1.WersjaNumer2, t1.WersjaZnak, t1.DataAktual FROM XModuly t1";
                // A null or empty list leaves the WHERE clause off, so every row in the table is
                // returned.
                if (parameters != null && parameters.Count() > 0)
                {
                    // Despite its name, IsFirst turns true once the first condition is written, so
                    // each later condition is preceded by AND.
                    bool IsFirst = false;
                    StringBuilder sb = new StringBuilder();
                    sb.Append(sql);
                    sb.Append(" WHERE ");
                    for (int i = 0; i < parameters.Count; i++)
                    {
                        var par = parameters[i];
                        // A single bad entry (unknown column, null operator or operator outside
                        // the list) returns an error Result before any SQL runs. The column and
                        // operator checks ignore case, and the operator is trimmed only for this
                        // check.
                        if (!_KolumnyFiltra.Any(k => string.Equals(k, par.ParameterName, StringComparison.OrdinalIgnoreCase))
                            || par.Operator == null
                            || !_OperatoryFiltra.Any(o => string.Equals(o, par.Operator.Trim(), StringComparison.OrdinalIgnoreCase)))
                        {
                            return Result<IEnumerable<XModuly>>.Error("Błąd pobierania danych", "Niedozwolony parametr filtra", null);
                        }

                        // For [{Nazwa, LIKE, "A%"}, {WersjaNumer1, ">=", 2}] the clause becomes
                        // WHERE t1.Nazwa LIKE @0Nazwa AND t1.WersjaNumer1 >= @1WersjaNumer1.
                        if (IsFirst) { sb.Append(" AND "); }

                        IsFirst = true;
                        // The column name is only accepted after the whitelist check above, and
                        // the operator is copied as the caller passed it, with a space on each
                        // side so that a word operator such as LIKE stays apart from the column
                        // and the parameter. The parameter name is prefixed with the loop index,
                        // so two filters on the same column get distinct names, e.g. @0Nazwa and
                        // @1Nazwa.
                        sb.Append(string.Format("t1.{0} {1} @{2}{3}", par.ParameterName, par.Operator, i, par.ParameterName)); command.Parameters.AddWithValue(string.Format("@{0}{1}", i, par.ParameterName), par.Value ?? DBNull.Value);
                    }

                    sql = sb.ToString();
                }

                // sql is still the plain SELECT when no filters were given, and the built
                // statement otherwise.
                command.CommandText = sql;
                bool IsClose = true;
                if (command.Connection.State == ConnectionState.Open) { IsClose = false; } else { command.Connection.Open(); }
                try
                {
                    using (var reader = command.ExecuteReader())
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
                    if (IsClose && command.Connection.State == ConnectionState.Open) { command.Connection.Close(); }
                }
                return Result<IEnumerable<XModuly>>.Success(list);
            }
            catch (Exception ex)
            {
                return Result<IEnumerable<XModuly>>.Error("Błąd pobierania danych", ex.Message, ex);
            }
        }
        /// <summary>
        /// Pobiera obiekt po kluczu głównym
        /// </summary>
        /// <param name="_SymbolModulu"></param>
        /// <param name="trn">Transakcja jeżeli jest wymagana</param>
        /// <returns>Obiekt po kluczu głównym</returns>
        public static async Task<Result<XModuly>> DajObiekt(string _SymbolModulu, SqlTransaction trn = null)
        {
            // Unlike the list readers, this method has no catch, so a database exception reaches
            // the caller through the awaited task rather than as an error Result.
            if (Aplikacja.App.IsWebApp)
            {
                return await WebAPICommonClient.GetResultPOST<Result<XModuly>>(null, new object[] { _SymbolModulu, trn }, "DajObiekt");
            }
            // Stays null unless a row is read; that null is what selects the OBJECTNOTFOUND branch
            // below.
            XModuly result = null;
            var command = GetCommand(trn);
            command.CommandText = "SELECT t1.SymbolModulu, t1.SymbolModuluNum, t1.NrPrezentacji, t1.Nazwa, t1.WersjaNumer1, t1.WersjaNumer2, t1.WersjaZnak, t1.DataAktual FROM XModuly t1 WHERE t1.SymbolModulu=@SymbolModulu";
            command.Parameters.AddWithValue("@SymbolModulu", _SymbolModulu ?? (object)DBNull.Value);
            bool IsClose = true;
            if (command.Connection.State == ConnectionState.Open) { IsClose = false; } else { command.Connection.Open(); }
            try
            {
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    // Only the first row is mapped; the query filters on the primary key, so at
                    // most one row is expected.
                    if (reader.Read())
                    {
                        result = ReaderToObject(reader);
                    }

                    reader.Close();
                }
            }
            finally
            {
                if (IsClose && command.Connection.State == ConnectionState.Open) { command.Connection.Close(); }
            }
            if (result != null)
            {
                return Result<XModuly>.Success(result);
            }
            else
            {
                // A missing record, including a null key that matches nothing, is reported with
                // the code OBJECTNOTFOUND and no exception.
                return Result<XModuly>.Error("OBJECTNOTFOUND", "", null);
            }
        }
        /// <summary>
        /// Dodaje nowy rekord
        /// </summary>
        /// <param name="trn">Transakcja jeżeli jest wymagana</param>
        /// <returns>Dodany obiekt z pokluczem głównym</returns>
        public async Task<Result<XModuly>> Dodaj(SqlTransaction trn = null)
        {
            // In the web-app mode the whole object is sent as the first argument, together with
            // the transaction.
            if (Aplikacja.App.IsWebApp)
            {
                return await WebAPICommonClient.GetResultPOST<Result<XModuly>>(this, new object[] { trn }, "Dodaj");
            }
            var errmsg = "";
            if (errmsg != "")
            {
                return Result<XModuly>.Error(errmsg, "RECORDNOTINSERTED", null);
            }

            // With no caller transaction, a local one is started here, and this method alone
            // commits or rolls it back.
            bool IsLocalTransaction = false;
            if (trn == null)
            {
                trn = GetTransaction();
                IsLocalTransaction = true;
            }

            var command = GetCommand(trn);
            // Writes all eight columns, and the key SymbolModulu comes from this object, so it has
            // to be set before the call.
            command.CommandText = "INSERT INTO XModuly(SymbolModulu, SymbolModuluNum, NrPrezentacji, Nazwa, WersjaNumer1, WersjaNumer2, WersjaZnak, DataAktual) VALUES (@SymbolModulu, @SymbolModuluNum, @NrPrezentacji, @Nazwa, @WersjaNumer1, @WersjaNumer2, @WersjaZnak, @DataAktual)";
            command.Parameters.AddWithValue("@SymbolModulu", SymbolModulu ?? (object)DBNull.Value);
            // A boxed int is never null, so the DBNull branch never applies. The value type's
            // default, such as 0, is written instead.
            command.Parameters.AddWithValue("@SymbolModuluNum", (object)SymbolModuluNum ?? DBNull.Value);
            command.Parameters.AddWithValue("@NrPrezentacji", (object)NrPrezentacji ?? DBNull.Value);
            command.Parameters.AddWithValue("@Nazwa", Nazwa ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@WersjaNumer1", (object)WersjaNumer1 ?? DBNull.Value);
            command.Parameters.AddWithValue("@WersjaNumer2", (object)WersjaNumer2 ?? DBNull.Value);
            // WersjaZnak is stored as a one-character string; '\0' means unset and becomes NULL.
            command.Parameters.AddWithValue("@WersjaZnak", WersjaZnak == '\0' ? DBNull.Value : (object)WersjaZnak.ToString());
            // DateTime.MinValue, the default for DataAktual, is outside the range of SQL datetime,
            // so an unset date is written as NULL, as it reads back.
            command.Parameters.AddWithValue("@DataAktual", DataAktual == DateTime.MinValue ? DBNull.Value : (object)DataAktual);
            bool IsClose = true;
            if (command.Connection.State == ConnectionState.Open) { IsClose = false; } else { command.Connection.Open(); }
            Result<XModuly> result = null;
            try
            {
                int affectedRows = command.ExecuteNonQuery();
                // On success the Result holds this same instance, not a copy read back from the
                // database.
                if (affectedRows > 0)
                {
                    result = Result<XModuly>.Success(this);
                }
                else
                {
                    result = Result<XModuly>.Error("Nie dopisano pozycji", "RECORDNOTINSERTED", null);
                }

                // A caller-supplied transaction is neither committed nor rolled back here, so the
                // caller keeps control of it.
                if (IsLocalTransaction)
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
            catch (Exception ex)
            {
                // The rollback covers only the local transaction; a caller's transaction is left
                // for the caller to handle.
                if (IsLocalTransaction) { trn.Rollback(); }
                result = Result<XModuly>.Error(ex.Message, "RECORDNOTINSERTED", ex);
            }
            finally
            {
                // The connection is also closed when a local transaction was used, even if it was
                // open before, so a local transaction ends with a closed connection.
                if (IsClose || IsLocalTransaction) { if (command.Connection.State == ConnectionState.Open) { command.Connection.Close(); } }
            }

            return result;
        }
        /// <summary>
        /// Zmienia dane w rekordzie na bazie klucza głównego
        /// </summary>
        /// <param name="_OldSymbolModulu"></param>
        /// <param name="trn">Transakcja jeżeli jest wymagana</param>
        /// <returns>Zmieniony obiekt po pomyślnym wykonaniu akcji</returns>
        public async Task<Result<XModuly>> Zmien(string _OldSymbolModulu, SqlTransaction trn = null)
        {
            // Takes the old key separately because the UPDATE can change SymbolModulu itself.
            if (Aplikacja.App.IsWebApp)
            {
                return await WebAPICommonClient.GetResultPOST<Result<XModuly>>(this, new object[] { _OldSymbolModulu, trn }, "Zmien");
            }
            var errmsg = "";
            if (errmsg != "")
            {
                return Result<XModuly>.Error(errmsg, "RECORDNOTMODIFIED", null);
            }

            bool IsLocalTransaction = false;
            if (trn == null)
            {
                trn = GetTransaction();
                IsLocalTransaction = true;
            }

            var command = GetCommand(trn);
            // The row is found by @OldSymbolModulu and every column, the key included, is
            // overwritten from this object. Renaming the symbol from "A" to "B" needs SymbolModulu
            // = "B" and _OldSymbolModulu = "A".
            command.CommandText = "UPDATE XModuly SET SymbolModulu=@SymbolModulu, SymbolModuluNum=@SymbolModuluNum, NrPrezentacji=@NrPrezentacji, Nazwa=@Nazwa, WersjaNumer1=@WersjaNumer1, WersjaNumer2=@WersjaNumer2, WersjaZnak=@WersjaZnak, DataAktual=@DataAktual WHERE SymbolModulu=@OldSymbolModulu";
            command.Parameters.AddWithValue("@SymbolModulu", SymbolModulu ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@SymbolModuluNum", (object)SymbolModuluNum ?? DBNull.Value);
            command.Parameters.AddWithValue("@NrPrezentacji", (object)NrPrezentacji ?? DBNull.Value);
            command.Parameters.AddWithValue("@Nazwa", Nazwa ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@WersjaNumer1", (object)WersjaNumer1 ?? DBNull.Value);
            command.Parameters.AddWithValue("@WersjaNumer2", (object)WersjaNumer2 ?? DBNull.Value);
            command.Parameters.AddWithValue("@WersjaZnak", WersjaZnak == '\0' ? DBNull.Value : (object)WersjaZnak.ToString());
            command.Parameters.AddWithValue("@DataAktual", DataAktual == DateTime.MinValue ? DBNull.Value : (object)DataAktual);
            // A null old key is sent as DBNull; under standard SQL it matches no row, so
            // affectedRows is 0 and the result is RECORDNOTMODIFIED.
            command.Parameters.AddWithValue("@OldSymbolModulu", _OldSymbolModulu ?? (object)DBNull.Value);
            bool IsClose = true;
            if (command.Connection.State == ConnectionState.Open) { IsClose = false; } else { command.Connection.Open(); }
            Result<XModuly> result = null;
            try
            {
                // Zero affected rows means no record had the old key; the Result is an error, and
                // a local transaction is rolled back.
                int affectedRows = command.ExecuteNonQuery();
                if (affectedRows > 0)
                {
                    result = Result<XModuly>.Success(this);
                }
                else
                {
                    result = Result<XModuly>.Error("Nie zmieniono żadnej pozycji", "RECORDNOTMODIFIED", null);
                }

                if (IsLocalTransaction)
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
            catch (Exception ex)
            {
                if (IsLocalTransaction) { trn.Rollback(); }
                result = Result<XModuly>.Error(ex.Message, "RECORDNOTMODIFIED", ex);
            }
            finally
            {
                if (IsClose || IsLocalTransaction) { if (command.Connection.State == ConnectionState.Open) { command.Connection.Close(); } }
            }

            return result;
        }
        /// <summary>
        /// Usuwa dane w rekordzie na bazie klucza głównego
        /// </summary>
        /// <param name="trn">Transakcja jeżeli jest wymagana</param>
        /// <returns>Potwierdzenie usunięcia rekordu</returns>
        public async Task<Result<bool>> Usun(SqlTransaction trn = null)
        {
            // Deletes the row whose key equals this object's current SymbolModulu; no other field
            // is used.
            if (Aplikacja.App.IsWebApp)
            {
                return await WebAPICommonClient.GetResultPOST<Result<bool>>(this, new object[] { trn }, "Usun");
            }
            var errmsg = "";
            if (errmsg != "")
            {
                return Result<bool>.Error(errmsg, "RECORDNOTDELETED", null);
            }

            bool IsLocalTransaction = false;
            if (trn == null)
            {
                trn = GetTransaction();
                IsLocalTransaction = true;
            }

            Result<bool> result = null;
            bool IsClose = true;
            // The command is created inside the try, so a failure in GetCommand also becomes an
            // error Result; it stays null in that case.
            SqlCommand command = null;
            try
            {
                command = GetCommand(trn);
                command.CommandText = "DELETE FROM XModuly WHERE SymbolModulu=@SymbolModulu";
                command.Parameters.AddWithValue("@SymbolModulu", SymbolModulu ?? (object)DBNull.Value);
                // The open-state check and the open itself are inside the try here, so a failed
                // Open is also reported through the Result.
                if (command.Connection.State == ConnectionState.Open) { IsClose = false; } else { command.Connection.Open(); }
                int affectedRows = command.ExecuteNonQuery();
                if (affectedRows > 0)
                {
                    result = Result<bool>.Success(true);
                }
                else
                {
                    result = Result<bool>.Error("Nie usunięto żadnej pozycji", "RECORDNOTDELETED", null);
                }

                if (IsLocalTransaction)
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
            catch (Exception ex)
            {
                if (IsLocalTransaction) { trn.Rollback(); }
                result = Result<bool>.Error(ex.Message, "RECORDNOTDELETED", ex);
            }
            finally
            {
                // The null check covers the case where GetCommand threw before the command was
                // assigned.
                if (IsClose || IsLocalTransaction) { if (command != null && command.Connection.State == ConnectionState.Open) { command.Connection.Close(); } }
            }

            return result;
        }

        /// <summary>
        /// Funkcja mapująca :SqlDataReader -> XModuly
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="uzyjNazwKolumnZamiastIndexow">Użycie w mapowaniu nazwy pola zamiast indexu</param>
        /// <returns></returns>
        public static XModuly ReaderToObject(SqlDataReader reader, bool uzyjNazwKolumnZamiastIndexow = false)
        {
            // Maps one row to a new XModuly. Any NULL column leaves that property at its default:
            // empty string, 0, '\0' or DateTime.MinValue.
            int ordinal = -1;
            XModuly obj = new XModuly();
            // The default positional mode assumes the reader's columns follow the order of the
            // SELECT lists in this class: SymbolModulu, SymbolModuluNum, NrPrezentacji, Nazwa,
            // WersjaNumer1, WersjaNumer2, WersjaZnak, DataAktual.
            if (!uzyjNazwKolumnZamiastIndexow)
            {
                // Ordinal 0 is SymbolModulu, and each later step moves one column to the right to
                // DataAktual at 7.
                ordinal = 0;
                if (!reader.IsDBNull(ordinal))
                {
                    obj.SymbolModulu = reader.GetString(ordinal);
                }

                ordinal = ordinal + 1;
                if (!reader.IsDBNull(ordinal))
                {
                    obj.SymbolModuluNum = reader.GetInt32(ordinal);
                }

                ordinal = ordinal + 1;
                if (!reader.IsDBNull(ordinal))
                {
                    obj.NrPrezentacji = reader.GetInt32(ordinal);
                }

                ordinal = ordinal + 1;
                if (!reader.IsDBNull(ordinal))
                {
                    obj.Nazwa = reader.GetString(ordinal);
                }

                ordinal = ordinal + 1;
                if (!reader.IsDBNull(ordinal))
                {
                    obj.WersjaNumer1 = reader.GetInt32(ordinal);
                }

                ordinal = ordinal + 1;
                if (!reader.IsDBNull(ordinal))
                {
                    obj.WersjaNumer2 = reader.GetInt32(ordinal);
                }

                ordinal = ordinal + 1;
                if (!reader.IsDBNull(ordinal))
                {
                    // Only the first character of the stored string is kept for WersjaZnak.
                    obj.WersjaZnak = reader.GetString(ordinal)[0];
                }

                ordinal = ordinal + 1;
                if (!reader.IsDBNull(ordinal))
                {
                    obj.DataAktual = reader.GetDateTime(ordinal);
                }

                ordinal = ordinal + 1;
            }
            else
            {
                // In named mode GetOrdinal throws for a column the reader does not have; the catch
                // turns that into -1, so the property is skipped and result sets with only some of
                // the columns can still be mapped.
                try { ordinal = reader.GetOrdinal("SymbolModulu"); } catch { ordinal = -1; }
                if (ordinal >= 0)
                {
                    if (!reader.IsDBNull(ordinal))
                    {
                        obj.SymbolModulu = reader.GetString(ordinal++);
                    }
                }

                try { ordinal = reader.GetOrdinal("SymbolModuluNum"); } catch { ordinal = -1; }
                if (ordinal >= 0)
                {
                    if (!reader.IsDBNull(ordinal))
                    {
                        obj.SymbolModuluNum = reader.GetInt32(ordinal);
                    }
                }

                try { ordinal = reader.GetOrdinal("NrPrezentacji"); } catch { ordinal = -1; }
                if (ordinal >= 0)
                {
                    if (!reader.IsDBNull(ordinal))
                    {
                        obj.NrPrezentacji = reader.GetInt32(ordinal);
                    }
                }

                try { ordinal = reader.GetOrdinal("Nazwa"); } catch { ordinal = -1; }
                if (ordinal >= 0)
                {
                    if (!reader.IsDBNull(ordinal))
                    {
                        obj.Nazwa = reader.GetString(ordinal++);
                    }
                }

                try { ordinal = reader.GetOrdinal("WersjaNumer1"); } catch { ordinal = -1; }
                if (ordinal >= 0)
                {
                    if (!reader.IsDBNull(ordinal))
                    {
                        obj.WersjaNumer1 = reader.GetInt32(ordinal);
                    }
                }

                try { ordinal = reader.GetOrdinal("WersjaNumer2"); } catch { ordinal = -1; }
                if (ordinal >= 0)
                {
                    if (!reader.IsDBNull(ordinal))
                    {
                        obj.WersjaNumer2 = reader.GetInt32(ordinal);
                    }
                }

                try { ordinal = reader.GetOrdinal("WersjaZnak"); } catch { ordinal = -1; }
                if (ordinal >= 0)
                {
                    if (!reader.IsDBNull(ordinal))
                    {
                        obj.WersjaZnak = reader.GetString(ordinal)[0];
                    }
                }

                try { ordinal = reader.GetOrdinal("DataAktual"); } catch { ordinal = -1; }
                if (ordinal >= 0)
                {
                    if (!reader.IsDBNull(ordinal))
                    {
                        obj.DataAktual = reader.GetDateTime(ordinal);
                    }
                }
            }

            return obj;
        }

        /// <summary>
        /// Pobiera obiekt po kluczu głównym do zmiennej irmodel pobranej z klienta WPF, Xamarin, UWP...
        /// </summary>
        /// <param name="_Obiekt"></param>
        /// <returns>Obiekt po kluczu głównym</returns>
        public static async Task<Result<XModuly>> DajObiekt(object _Obiekt)
        {
            // Reads the key from the view model attached through ModelView, not from the object's
            // own SymbolModulu, and then runs the key lookup without a transaction.
            VmXModuly irmodel = (_Obiekt as XModuly).ModelView as VmXModuly;
            return await DajObiekt(irmodel.SymbolModulu);
        }
        /// <summary>
        /// Funkcja mapująca : DataRow -> XModuly
        /// </summary>
        /// <param name="row">DataRow</param>
        /// <returns>Obiekt klasy XModuly</returns>
        public static XModuly DataRow2Entity(DataRow row)
        {
            // Maps by column name. DataRow.IsNull with a name throws when the column is missing,
            // so the row must contain all eight columns, whereas named-mode ReaderToObject accepts
            // a subset.
            XModuly result = new Dzielone.XModuly();
            if (!row.IsNull("SymbolModulu"))
            {
                // These direct casts need the column types to be string and int; other types throw
                // InvalidCastException.
                result.SymbolModulu = (string)row["SymbolModulu"];
            }

            if (!row.IsNull("SymbolModuluNum"))
            {
                result.SymbolModuluNum = (int)row["SymbolModuluNum"];
            }

            if (!row.IsNull("NrPrezentacji"))
            {
                result.NrPrezentacji = (int)row["NrPrezentacji"];
            }

            if (!row.IsNull("Nazwa"))
            {
                result.Nazwa = (string)row["Nazwa"];
            }

            if (!row.IsNull("WersjaNumer1"))
            {
                result.WersjaNumer1 = (int)row["WersjaNumer1"];
            }

            if (!row.IsNull("WersjaNumer2"))
            {
                result.WersjaNumer2 = (int)row["WersjaNumer2"];
            }

            if (!row.IsNull("WersjaZnak"))
            {
                // The first character of the column value is taken, whether it holds a char or a
                // string.
                result.WersjaZnak = row["WersjaZnak"].ToString()[0];
            }

            if (!row.IsNull("DataAktual"))
            {
                // A NULL date is skipped, so DataAktual keeps DateTime.MinValue, which the write
                // methods again store as NULL.
                result.DataAktual = (DateTime)row["DataAktual"];
            }

            return result;
        }
    }
}
