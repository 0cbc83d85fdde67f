/*
 * Maps rows of the XFormyPrawne table to a change-notifying model keyed by SyFormyPraw, with
 * static reads and instance insert, update and delete. Each data method first checks
 * Aplikacja.App.IsWebApp. If it is set, the call and its arguments go to
 * WebAPICommonClient.GetResultPOST and that result is returned as is; otherwise the method runs
 * SQL through GetCommand, optionally inside a caller's SqlTransaction. Reads build instances with
 * ReaderToObject, whose index mode relies on the column order shared by every SELECT here, while
 * DataRow2Entity does the same from a DataRow by column name. Writes open their own transaction
 * when none is passed and commit only when a row was affected; Usun stamps Oper and DataCzas
 * through Zmien before deleting.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using Newtonsoft.Json;
using Infra.KlasyBazowe;
using System.Data.SqlClient;
using System.Data;
using Infra.WebAPI.Client;

namespace GarmeTor.Obszary.Kontrahenci
{
    /// <summary>
    /// Tablica XFormyPrawne (motyw:DANE POMOCNICZE) 
    /// </summary>
    public class XFormyPrawne : InfraModelBase, Infra.Interfejsy.IDajOpis
    {
        #region constructors
        /// <summary>
        /// Leaves every field at its initializer: both strings empty, NrKol 0 and OsobaPrawna
        /// false, so an unfilled instance never holds null strings.
        /// </summary>
        public XFormyPrawne()
        {
        }

        #endregion

        #region variables
        
        // <<lista zmiennych>>
        private string _SyFormyPraw= string.Empty;
        private short _NrKol;
        private string _Nazwa= string.Empty;
        private bool _OsobaPrawna;

        /// <summary>
        /// Whitelist of column names a FilterParameter may name in
        /// DajWszystkoFilterByParameterList. It is matched case-insensitively, and because the name
        /// is then written straight into the SQL text, only these names can reach the query.
        /// </summary>
        private static readonly string[] _KolumnyFiltru = { "SyFormyPraw", "NrKol", "Nazwa", "OsobaPrawna", "Oper", "DataCzas" };
        /// <summary>
        /// Allowed comparison operators. A filter's operator is trimmed and upper-cased only for
        /// this check, so " like " passes, while its original spelling, spaces included, is what
        /// goes into the SQL.
        /// </summary>
        private static readonly string[] _OperatoryFiltru = { "=", "<>", "!=", "<", ">", "<=", ">=", "LIKE", "NOT LIKE" };

        #endregion

        #region properties

        /// <summary>
        /// Length published through LengthSyFormyPraw; the SyFormyPraw setter itself does not check
        /// it.
        /// </summary>
        private static int _LengthSyFormyPraw = 10;

        /// <summary>
        /// Dlugość właściwości SyFormyPraw
        /// </summary>
        public static int LengthSyFormyPraw
        {
            get
            {
                return _LengthSyFormyPraw;
            }
        }

        /// <summary>
        /// ColumnMember gives the selector column kind, header and position; with OsobaPrawna at 2
        /// and Nazwa at 3, this key column comes first.
        /// </summary>
        [Infra.Attributes.ValueMember]
        [Infra.Attributes.SearchMember]
        [Infra.Attributes.ColumnMember(Infra.Enums.InfraModelSelectorColumnTypes.RO, "Symbol", 1)]
        public string SyFormyPraw
        {
            get {
                return _SyFormyPraw;
            }
            set {
                // SyFormyPraw also feeds ModelKlucz, Equals and GetHashCode, so it must not change
                // while the instance sits in a hash-based collection, or it will be looked up
                // under a different hash.
                SetProperty(ref _SyFormyPraw, value,"SyFormyPraw");
                
            }
        }

        /// <summary>
        /// Sort key of every list query here, which all end in ORDER BY t1.NrKol.
        /// </summary>
        public short NrKol
        {
            get {
                return _NrKol;
            }
            set {
                SetProperty(ref _NrKol, value,"NrKol");
                
            }
        }

        /// <summary>
        /// Length published through LengthNazwa; the Nazwa setter does not check it.
        /// </summary>
        private static int _LengthNazwa = 50;

        /// <summary>
        /// Dlugość właściwości Nazwa
        /// </summary>
        public static int LengthNazwa
        {
            get
            {
                return _LengthNazwa;
            }
        }

        /// <summary>
        /// Nazwa is the display text: DajOpis returns it, and both descriptions are built from it.
        /// </summary>
        [Infra.Attributes.DisplayMember]
        [Infra.Attributes.SearchMember]
        [Infra.Attributes.ColumnMember(Infra.Enums.InfraModelSelectorColumnTypes.RO, "Nazwa", 3)]
        public string Nazwa
        {
            get {
                return _Nazwa;
            }
            set {
                SetProperty(ref _Nazwa, value,"Nazwa");
                
                // ModelOpisProsty is computed from Nazwa and has no setter of its own, so this
                // extra notification is what makes bound views refresh the description when the
                // name changes.
                OnPropertyChanged("ModelOpisProsty");
            }
        }

        /// <summary>
        /// CHK column kind for the flag, placed second in the selector.
        /// </summary>
        [Infra.Attributes.ColumnMember(Infra.Enums.InfraModelSelectorColumnTypes.CHK, "Osoba Prawna", 2)]
        public bool OsobaPrawna
        {
            get {
                return _OsobaPrawna;
            }
            set {
                SetProperty(ref _OsobaPrawna, value,"OsobaPrawna");
                
            }
        }


        #endregion

        #region models

        /// <summary>
        /// Opis prosty obiektu - typu string, do wyswietlania pojedynczego
        /// </summary>
        public override string ModelOpisProsty
        {
            get
            {
                // Goes through DajOpis, so the simple description is always the current Nazwa.
                return DajOpis();
            }
        }

        /// <summary>
        /// Opis złożony obiektu - typu string, do wyswietlania pojedynczego
        /// </summary>
        public override string ModelOpisZlozony
        {
            get
            {
                // The composite description has no extra parts; it is the same text as
                // ModelOpisProsty.
                return ModelOpisProsty;
            }
        }

        /// <summary>
        /// Klucz obiektu - typu string, wymagany np. w diagramach
        /// </summary>
        public override string ModelKlucz
        {
            get
            {
                // The key is the symbol itself, e.g. an instance with SyFormyPraw "SA" has
                // ModelKlucz "SA".
                return SyFormyPraw.ToString();
            }
        }

        #endregion

                
        #region equals / get hash
        /// <summary>
        /// Two objects are equal only if they have the same runtime type and the same SyFormyPraw
        /// under string ==, which is ordinal and case-sensitive. Two instances with "SA" but
        /// different Nazwa are equal, while "SA" and "sa" are not, and a subclass instance never
        /// equals a base instance.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }
            if ((obj as XFormyPrawne).SyFormyPraw == this.SyFormyPraw)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public override int GetHashCode()
        {

            // The hash comes from SyFormyPraw alone, matching Equals, so equal objects get equal
            // hashes.
            return (""+this.SyFormyPraw.ToString()).GetHashCode();

        }

        #endregion

        //Implementacja interfejsu
        #region IDajOpis Members

        public string DajOpis()
        {

            // Returns Nazwa unchanged, including an empty string when no name was loaded.
            return this.Nazwa;
        }

        #endregion

        #region Powiazania
        /// <summary>
        /// JsonIgnore keeps this out of JSON, so serializing an instance runs no query. Each read
        /// runs a fresh query for XSlKth rows whose SyFormyPraw equals this key, and Wait blocks
        /// the calling thread until it finishes.
        /// </summary>
        [JsonIgnore]
        public ObservableCollection<GarmeTor.Obszary.Kontrahenci.XSlKth> XFormyPrawne_XSlKth_FK1Collection
        {
            get
            {
                var result = XSlKth.DajWszystkoFilterByParameterList(new List<FilterParameter>() { new FilterParameter() { Operator = "=", ParameterName = "SyFormyPraw", Value = SyFormyPraw } });
                result.Wait();
                // A query error yields null rather than an empty collection, so callers must test
                // for null before iterating.
                if (result.Result.HasErrors)
                {
                     return null;
                }
                else
                {
                    // A new collection is built on every access, so changes to one returned
                    // collection are not seen by the next read.
                    return new ObservableCollection<GarmeTor.Obszary.Kontrahenci.XSlKth>(result.Result.Value);
                }
            }

        }
        [JsonIgnore]
        public ObservableCollection<GarmeTor.Obszary.Dzielone.XFirmaCechy> XFormyPrawne_XFirmaCechy_FK1Collection
        {
            get
            {
                // Same pattern for XFirmaCechy from the Dzielone area: a blocking query filtered
                // by this key, null on error and a new collection each time.
                var result = GarmeTor.Obszary.Dzielone.XFirmaCechy.DajWszystkoFilterByParameterList(new List<FilterParameter>() { new FilterParameter() { Operator = "=", ParameterName = "SyFormyPraw", Value = SyFormyPraw } });
                result.Wait();
                if (result.Result.HasErrors)
                {
                     return null;
                }
                else
                {
                    return new ObservableCollection<GarmeTor.Obszary.Dzielone.XFirmaCechy>(result.Result.Value);
                }
            }

        }

        #endregion

        #region selecting methods
        /// <summary>
        ///  Wybór obiektów (wszystkie pola)
        /// </summary>
        /// <returns></returns>
        public static async Task<Result<IEnumerable<XFormyPrawne>>> DajWszystko(SqlTransaction trn = null)
        {
            //dzialanie dla WebApp
            if (Aplikacja.App.IsWebApp)
            {
                // Web mode sends no body (null) and passes the transaction in the argument array;
                // nothing is opened locally.
                Result<IEnumerable<XFormyPrawne>> resultWeb = await WebAPICommonClient.GetResultPOST<Result<IEnumerable<XFormyPrawne>>>(null, new object[] { trn });

                return resultWeb;
            }
            //else jest po prawej - dzialanie dla WinApp - db

            try
            {
                List<XFormyPrawne> r = new List<XFormyPrawne>();

                SqlCommand cmd = GetCommand(trn);

                // The column order here must match the index mode of ReaderToObject: SyFormyPraw,
                // NrKol, Nazwa, OsobaPrawna, Oper, DataCzas.
                cmd.CommandText = "SELECT t1.SyFormyPraw, t1.NrKol, t1.Nazwa, t1.OsobaPrawna, t1.Oper, t1.DataCzas FROM XFormyPrawne t1 ORDER BY t1.NrKol";

                // The connection is opened only if it is closed, and that is remembered, so the
                // finally block closes only a connection this method opened and leaves a caller's
                // open connection as it was.
                bool closeCnn = true; //czy zamknac polaczenie
                if (cmd.Connection.State == ConnectionState.Open)
                    closeCnn = false; //polaczenie bylo juz otwarte
                else
                    cmd.Connection.Open();

                try
                {
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            r.Add(ReaderToObject(reader));
                        }
                        reader.Close();
                    }
                }
                finally
                {
                    if (closeCnn)
                        if (cmd.Connection.State == ConnectionState.Open)
                            cmd.Connection.Close();
                }

                return Result<IEnumerable<XFormyPrawne>>.Success(r);
            }
            catch (Exception ex)
            {
                // Any exception, whether from opening, executing or reading, becomes an Error
                // result with the message "Błąd pobierania danych" and the exception attached;
                // nothing is thrown to the caller.
                return Result<IEnumerable<XFormyPrawne>>.Error("Błąd pobierania danych", ex.Message, ex);
            }
        }

        

        /// <summary>
        /// Wybór obiektow wg parametrow SyFormyPraw
        /// </summary>
        /// <returns></returns>
        public static async Task<Result<IEnumerable<XFormyPrawne>>> DajWszystkoFilterBySyFormyPraw(string _SyFormyPraw, SqlTransaction trn = null)
        {
            //dzialanie dla WebApp
            if (Aplikacja.App.IsWebApp)
            {
                // Web mode forwards the key and the transaction in that order.
                Result<IEnumerable<XFormyPrawne>> resultWeb = await WebAPICommonClient.GetResultPOST<Result<IEnumerable<XFormyPrawne>>>(null, new object[] { _SyFormyPraw, trn });

                return resultWeb;
            }
            //else jest po prawej - dzialanie dla WinApp - db

            try
            {
                List<XFormyPrawne> lista = new List<XFormyPrawne>();

                SqlCommand cmd = GetCommand(trn);

                cmd.CommandText = "SELECT t1.SyFormyPraw, t1.NrKol, t1.Nazwa, t1.OsobaPrawna, t1.Oper, t1.DataCzas FROM XFormyPrawne t1 WHERE t1.SyFormyPraw=@SyFormyPraw ORDER BY t1.NrKol";

                // A null key is sent as DBNull. Under SQL Server's default ANSI_NULLS, = NULL
                // matches no row, so a null key gives an empty list.
                cmd.Parameters.AddWithValue("@SyFormyPraw", _SyFormyPraw ?? (object)DBNull.Value);

                bool closeCnn = true; //czy zamknac polaczenie
                if (cmd.Connection.State == ConnectionState.Open)
                    closeCnn = false; //polaczenie bylo juz otwarte
                else
                    cmd.Connection.Open();

                try
                {
                    using (SqlDataReader reader = cmd.ExecuteReader())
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
                    if (closeCnn)
                        if (cmd.Connection.State == ConnectionState.Open)
                            cmd.Connection.Close();
                }

                return Result<IEnumerable<XFormyPrawne>>.Success(lista);
            }
            catch (Exception ex)
            {
                return Result<IEnumerable<XFormyPrawne>>.Error("Błąd pobierania danych", ex.Message, ex);
            }
        }

        /// <summary>
        ///  Wybór obiektów wg listy przekazanych parametrów
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>


        public static async Task<Result<IEnumerable<XFormyPrawne>>> DajWszystkoFilterByParameterList(List<FilterParameter> parameters, SqlTransaction trn = null)
        {
            //dzialanie dla WebApp
            if (Aplikacja.App.IsWebApp)
            {
                Result<IEnumerable<XFormyPrawne>> resultWeb = await WebAPICommonClient.GetResultPOST<Result<IEnumerable<XFormyPrawne>>>(null, new object[] { parameters, trn });

                return resultWeb;
            }
            //else jest po prawej - dzialanie dla WinApp - db

            try
            {
                List<XFormyPrawne> lista = new List<XFormyPrawne>();

                SqlCommand cmd = GetCommand(trn);

                // Despite its name, this first holds the bare SELECT and later the whole command
                // text.
                string orderBy = "SELECT t1.SyFormyPraw, t1.NrKol, t1.Nazwa, t1.OsobaPrawna, t1.Oper, t1.DataCzas FROM XFormyPrawne t1";

                // A null or empty list adds no WHERE clause, so every row is returned, sorted by
                // NrKol.
                if (parameters != null && parameters.Count() > 0)
                {
                    bool add = false;
                    StringBuilder commandText = new StringBuilder();
                    commandText.Append(orderBy);
                    commandText.Append(" WHERE ");
                    for (int i = 0; i < parameters.Count; i++)
                    {
                        FilterParameter par = parameters[i];

                        // A column name not on the whitelist, a null operator or an operator not
                        // on its list throws here. The outer catch turns this into an Error
                        // result, so a rejected filter never runs any SQL.
                        if (!_KolumnyFiltru.Contains(par.ParameterName, StringComparer.OrdinalIgnoreCase)
                            || par.Operator == null
                            || !_OperatoryFiltru.Contains(par.Operator.Trim().ToUpperInvariant()))
                            throw new ArgumentException("Niedozwolony parametr filtru");

                        // Filters are joined with AND only; no OR grouping can be expressed.
                        if (add == true)
                        {
                            commandText.Append(" AND ");
                        }
                        add = true;
                        // Each parameter name carries the loop index so the same column can appear
                        // twice without a clash. For example, two filters on NrKol at positions 0
                        // and 1 give @0NrKol and @1NrKol, and the first yields "t1.NrKol = @0NrKol".
                        commandText.Append(string.Format("t1.{0} {1} @{2}{3}", par.ParameterName, par.Operator, i, par.ParameterName));
                        // The parameter name matches the placeholder built above. A null value is
                        // sent as DBNull, which makes an = or <> comparison match no row under
                        // default ANSI_NULLS.
                        cmd.Parameters.AddWithValue(string.Format("@{0}{1}", i, par.ParameterName), par.Value ?? (object)DBNull.Value);

                    }
                    orderBy = commandText.ToString();
                }

                // ORDER BY is added in both branches. For example, filters {SyFormyPraw = "SA"}
                // and {OsobaPrawna = true} give "... FROM XFormyPrawne t1 WHERE t1.SyFormyPraw =
                // @0SyFormyPraw AND t1.OsobaPrawna = @1OsobaPrawna ORDER BY t1.NrKol".
                orderBy += " ORDER BY t1.NrKol";

                cmd.CommandText = orderBy;
                bool closeCnn = true; //czy zamknac polaczenie
                if (cmd.Connection.State == ConnectionState.Open)
                    closeCnn = false; //polaczenie bylo juz otwarte
                else
                    cmd.Connection.Open();

                try
                {
                    using (SqlDataReader reader = cmd.ExecuteReader())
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
                    if (closeCnn)
                        if (cmd.Connection.State == ConnectionState.Open)
                            cmd.Connection.Close();
                }

                return Result<IEnumerable<XFormyPrawne>>.Success(lista);
            }
            catch (Exception ex)
            {
                return Result<IEnumerable<XFormyPrawne>>.Error("Błąd pobierania danych", ex.Message, ex);
            }
        }


        /// <summary>
        /// Wybór obiektu XFormyPrawne
        /// </summary>
        /// <returns></returns>
        public static async Task<Result<XFormyPrawne>> DajObiekt(string _SyFormyPraw, SqlTransaction trn = null)
        {
            //dzialanie dla WebApp
            if (Aplikacja.App.IsWebApp)
            {
                // Web mode forwards the key and the transaction.
                Result<XFormyPrawne> resultWeb = await WebAPICommonClient.GetResultPOST<Result<XFormyPrawne>>(null, new object[] { _SyFormyPraw, trn});

                return resultWeb;
            }
            //else jest po prawej - dzialanie dla WinApp - db

            XFormyPrawne item = null;

            // Unlike the list queries, this method has no catch around the database work, so SQL
            // or connection exceptions reach the caller; only the connection cleanup in finally
            // runs.
            SqlCommand cmd = GetCommand(trn);

            cmd.CommandText = "SELECT t1.SyFormyPraw, t1.NrKol, t1.Nazwa, t1.OsobaPrawna, t1.Oper, t1.DataCzas FROM XFormyPrawne t1 WHERE t1.SyFormyPraw=@SyFormyPraw";

            cmd.Parameters.AddWithValue("@SyFormyPraw", _SyFormyPraw ?? (object)DBNull.Value);

            bool closeCnn = true; //czy zamknac polaczenie
            if (cmd.Connection.State == ConnectionState.Open)
                closeCnn = false; //polaczenie bylo juz otwarte
            else
                cmd.Connection.Open();

            try
            {
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    // Only the first row is read; any further rows with the same key are ignored.
                    if (reader.Read())
                    {
                        item = ReaderToObject(reader);
                    }
                    reader.Close();
                }
            }
            finally
            {
                if (closeCnn)
                    if (cmd.Connection.State == ConnectionState.Open)
                        cmd.Connection.Close();
            }

            //rezultat
            if (item != null)
            {
                return Result<XFormyPrawne>.Success(item);
            }
            else
            {
                // A missing row is reported as an Error result with code text "OBJECTNOTFOUND",
                // not as null, so callers tell it apart by checking the result.
                return Result<XFormyPrawne>.Error("OBJECTNOTFOUND", ""); //nie znaleziono
            }
        }


        #endregion

        #region entity save/update/delete methods
        /// <summary>
        /// Dodanie obiektu
        /// </summary>
        /// <returns></returns>
        public async Task<Result<XFormyPrawne>> Dodaj(SqlTransaction trn = null)
        {
            //dzialanie dla WebApp
            if (Aplikacja.App.IsWebApp)
            {
                // Web mode sends this instance as the body, with the transaction in the argument
                // array.
                Result < XFormyPrawne > resultWeb = await WebAPICommonClient.GetResultPOST<Result<XFormyPrawne>>(this, new object[] { trn });

                return resultWeb;
            }
            //else jest po prawej - dzialanie dla WinApp - db

            string validationError = "";
            if (validationError != "")
            {
                return Result<XFormyPrawne>.Error(validationError, "RECORDNOTINSERTED");
            }

            // With no caller transaction, GetTransaction supplies one and this method owns its
            // commit or rollback. With a caller's transaction, the caller decides the outcome.
            bool internalTransaction = false;
            if (trn == null)
            {
                trn = GetTransaction();
                internalTransaction = true;
            }

            SqlCommand cmd = GetCommand(trn);

            // All six columns are written. Oper and DataCzas are taken as they are on the
            // instance, since Dodaj does not stamp them itself.
            cmd.CommandText = "INSERT INTO XFormyPrawne(SyFormyPraw, NrKol, Nazwa, OsobaPrawna, Oper, DataCzas) VALUES (@SyFormyPraw, @NrKol, @Nazwa, @OsobaPrawna, @Oper, @DataCzas)";

            cmd.Parameters.AddWithValue("@SyFormyPraw", SyFormyPraw ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@NrKol", (object)NrKol ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Nazwa", Nazwa ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@OsobaPrawna", (object)OsobaPrawna ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Oper", Oper ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@DataCzas", (object)DataCzas ?? DBNull.Value);


            //baza danych
            bool closeCnn = true; //czy zamknac polaczenie
            if (cmd.Connection.State == ConnectionState.Open)
                closeCnn = false; //polaczenie bylo juz otwarte
            else
                cmd.Connection.Open();

            Result<XFormyPrawne> result = null; 
            try
            {
                int r = cmd.ExecuteNonQuery();
                // Success returns this same instance, not a reloaded copy.
                if (r > 0)
                {
                    result = Result<XFormyPrawne>.Success(this);//dodano 1 rekord - true
                }
                else
                {
                    
                   result = Result<XFormyPrawne>.Error("Nie dopisano pozycji", "RECORDNOTINSERTED");//nie dodano rekordu - false
                }

                // Commit or rollback happens only on a transaction opened here; if no row was
                // inserted, it is rolled back.
                if (internalTransaction)
                {
                    if (r > 0)
                        trn.Commit();
                    else
                        trn.Rollback();
                }
            }
            catch (Exception ex)
            {
                // On an exception, a transaction opened here is rolled back and the error is
                // returned with code RECORDNOTINSERTED; a caller's transaction is left for the
                // caller to handle.
                if (internalTransaction)
                    trn.Rollback();
                result = Result<XFormyPrawne>.Error(ex.Message, "RECORDNOTINSERTED", ex);
            }
            finally
            {
                // The connection is closed when this method opened it, and also whenever the
                // transaction was opened here, even if the connection was already open.
                if (closeCnn || internalTransaction)
                    if (cmd.Connection.State == ConnectionState.Open)
                        cmd.Connection.Close();
            }
            return result;
        }

        /// <summary>
        /// Zmiana obiektu
        /// </summary>
        /// <returns></returns>
        public async Task<Result<XFormyPrawne>> Zmien(string _OldSyFormyPraw, SqlTransaction trn = null)
        {
            //dzialanie dla WebApp
            if (Aplikacja.App.IsWebApp)
            {
                // Web mode sends this instance plus the old key and the transaction.
                Result<XFormyPrawne> resultWeb = await WebAPICommonClient.GetResultPOST<Result<XFormyPrawne>>(this, new object[] { _OldSyFormyPraw, trn });

                return resultWeb;
            }
            //else jest poniżej - dla WinApp - db

            string validationError = "";
            if (validationError != "")
            {
                return Result<XFormyPrawne>.Error(validationError, "RECORDNOTMODIFIED");
            }


            bool internalTransaction = false;
            if (trn == null)
            {
                trn = GetTransaction();
                internalTransaction = true;
            }

            SqlCommand cmd = GetCommand(trn);

            // The row is located by the old key, so the key itself can change: old key "X" with
            // SyFormyPraw "Y" rewrites row X as Y. To update without renaming, pass the current
            // SyFormyPraw, as Usun does.
            cmd.CommandText = "UPDATE XFormyPrawne SET SyFormyPraw=@SyFormyPraw, NrKol=@NrKol, Nazwa=@Nazwa, OsobaPrawna=@OsobaPrawna, Oper=@Oper, DataCzas=@DataCzas WHERE SyFormyPraw=@OldSyFormyPraw";

            cmd.Parameters.AddWithValue("@SyFormyPraw", SyFormyPraw ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@NrKol", (object)NrKol ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Nazwa", Nazwa ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@OsobaPrawna", (object)OsobaPrawna ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Oper", Oper ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@DataCzas", (object)DataCzas ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@OldSyFormyPraw", _OldSyFormyPraw ?? (object)DBNull.Value);

            //baza danych
            bool closeCnn = true; //czy zamknac polaczenie
            if (cmd.Connection.State == ConnectionState.Open)
                closeCnn = false; //polaczenie bylo juz otwarte
            else
                cmd.Connection.Open();

            Result<XFormyPrawne> result = null; ;
            try
            {
                int r = cmd.ExecuteNonQuery();
                // Zero affected rows, for example an old key that no longer exists, gives an Error
                // with code RECORDNOTMODIFIED, and a transaction opened here is rolled back.
                if (r > 0)
                {
                    result  = Result<XFormyPrawne>.Success(this);//zmieniono 1 rekord - true
                }
                else
                {
                    result = Result<XFormyPrawne>.Error("Nie zmieniono żadnej pozycji", "RECORDNOTMODIFIED");//nic nie zmieniono
                }
                if (internalTransaction)
                {
                    if (r > 0)
                        trn.Commit();
                    else
                        trn.Rollback();
                }
            }
            catch (Exception ex)
            {
                if (internalTransaction)
                    trn.Rollback();
                // On an exception, a transaction opened here is rolled back first, and the error
                // is returned rather than thrown.
                result = Result<XFormyPrawne>.Error(ex.Message, "RECORDNOTMODIFIED", ex);
            }
            finally
            {
                // Same closing rule as Dodaj: a connection opened here or a transaction opened
                // here leads to closing the connection.
                if (closeCnn || internalTransaction)
                    if (cmd.Connection.State == ConnectionState.Open)
                        cmd.Connection.Close();
            }
            return result;

        }

        /// <summary>
        /// Usuwanie obiektu
        /// </summary>
        /// <returns></returns>
        public async Task<Result<bool>> Usun(SqlTransaction trn = null)
        {
            //dzialanie dla WebApp
            if (Aplikacja.App.IsWebApp)
            {
                // Web mode sends this instance and the transaction; no stamping of Oper or
                // DataCzas happens on this side.
                Result<bool> resultWeb = await WebAPICommonClient.GetResultPOST<Result<bool>>(this, new object[] { trn });

                return resultWeb;
            }
            //else jest po prawej - dzialanie dla WinApp - db

            string validationError = "";
            if (validationError != "")
            {
                 return Result<bool>.Error(validationError, "RECORDNOTDELETED");
            }

            // The transaction is created before Zmien is called, so Zmien receives a non-null trn,
            // treats it as the caller's, and leaves commit and rollback to this method.
            bool internalTransaction = false;
            if (trn == null)
            {
                trn = GetTransaction();
                internalTransaction = true;
            }

            Result<bool> result = null;
            bool closeCnn = true;
            SqlCommand cmd = null;
            // The current login and local time are stamped on the instance before anything is
            // written.
            this.Oper = Aplikacja.App.Login;
            this.DataCzas = DateTime.Now;
            try
            {
                // Calling Zmien with the current key rewrites the row with the new Oper and
                // DataCzas inside the same transaction, just before the DELETE. The overall
                // outcome is decided only by the DELETE row count below.
                var tmp = await this.Zmien(this.SyFormyPraw, trn);

                cmd = GetCommand(trn);

                cmd.CommandText = "DELETE FROM XFormyPrawne WHERE SyFormyPraw=@SyFormyPraw";

                cmd.Parameters.AddWithValue("@SyFormyPraw", SyFormyPraw ?? (object)DBNull.Value);

                //baza danych
                if (cmd.Connection.State == ConnectionState.Open)
                    closeCnn = false; //polaczenie bylo juz otwarte
                else
                    cmd.Connection.Open();

                // A positive count means the row is gone; zero means no row had this key.
                int r = cmd.ExecuteNonQuery();
                if (r > 0)
                {
                    result = Result<bool>.Success(true);//usunieto 1 rekord - true
                }
                else
                {
                    result = Result<bool>.Error("Nie usunięto żadnej pozycji", "RECORDNOTDELETED");//nie usunieto rekordu - false
                }


                // On a transaction opened here, a zero count rolls back, which also undoes the
                // Oper and DataCzas update made through Zmien.
                if (internalTransaction)
                {
                    if (r > 0)
                        trn.Commit();
                    else
                        trn.Rollback();
                }
            }
            catch (Exception ex)
            {
                // An exception, including one thrown inside Zmien, rolls back a transaction opened
                // here, undoing both the stamp and any delete.
                if (internalTransaction)
                    trn.Rollback();

                result = Result<bool>.Error(ex.Message, "RECORDNOTDELETED", ex);

            }
            finally
            {
                // cmd can still be null when Zmien threw before GetCommand ran, hence the null
                // check before closing.
                if (closeCnn || internalTransaction)
                    if (cmd != null && cmd.Connection.State == ConnectionState.Open)
                        cmd.Connection.Close();
            }
            return result;
        }

        /// <summary>
        ///  Patametr uzyjNazwKolumnZamiastIndexow ma za zadanie spowodować ze funkcja będzie szukac w readerze kolumn po nazwie, a nie po indeksach. Jest to wolniejsza
        ///  metoda, ale dzięki temu kwerenda może zwracać tylko nieznaczną ilość danych ( to nie działa dla klient serwer)
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="uzyjNazwKolumnZamiastIndexow"></param>
        /// <returns></returns>
        public static XFormyPrawne ReaderToObject(SqlDataReader reader, bool uzyjNazwKolumnZamiastIndexow = false)
        {
            // i is the current column index; in name mode -1 marks a column the reader does not
            // have.
            int i = -1; //index 
            XFormyPrawne item = new XFormyPrawne();

            if (uzyjNazwKolumnZamiastIndexow == false)
            {
                // Index mode reads positions 0 to 5 in the SELECT order used above. A NULL column
                // leaves the field at its default: empty string, 0 or false.
                i = 0; //od 0 indexu
                

                if (!reader.IsDBNull(i))
                    item.SyFormyPraw = reader.GetString(i);
                i++;
                

                if (!reader.IsDBNull(i))
                    item.NrKol = reader.GetInt16(i);
                i++;
                

                if (!reader.IsDBNull(i))
                    item.Nazwa = reader.GetString(i);
                i++;
                

                if (!reader.IsDBNull(i))
                    item.OsobaPrawna = reader.GetBoolean(i);
                i++;
                

                // Oper and DataCzas are filled here too, so read instances carry the values last
                // written by Dodaj, Zmien or Usun.
                if (!reader.IsDBNull(i))
                    item.Oper = reader.GetString(i);
                i++;
                

                if (!reader.IsDBNull(i))
                    item.DataCzas = reader.GetDateTime(i);
                i++;
                

            }
            else
            {
                // Name mode looks up each column by name. GetOrdinal throws for an unknown name;
                // the throw is caught and sets -1, so that field is skipped and a query may return
                // only some of the columns.
                try 
                
	            {	        
		            i = reader.GetOrdinal("SyFormyPraw");
	            }
	            catch 
	            {

                    i = -1;
	            }
                if (i >= 0)
                    if (!reader.IsDBNull(i))
                        item.SyFormyPraw = reader.GetString(i++);
                

                try 
                
	            {	        
		            i = reader.GetOrdinal("NrKol");
	            }
	            catch 
	            {

                    i = -1;
	            }
                if (i >= 0)
                    if (!reader.IsDBNull(i))
                        item.NrKol = reader.GetInt16(i++);
                

                try 
                
	            {	        
		            i = reader.GetOrdinal("Nazwa");
	            }
	            catch 
	            {

                    i = -1;
	            }
                if (i >= 0)
                    if (!reader.IsDBNull(i))
                        item.Nazwa = reader.GetString(i++);
                

                try 
                
	            {	        
		            i = reader.GetOrdinal("OsobaPrawna");
	            }
	            catch 
	            {

                    i = -1;
	            }
                // OsobaPrawna stays false both when the column is missing and when it is NULL, so
                // the two cases cannot be told apart afterwards.
                if (i >= 0)
                    if (!reader.IsDBNull(i))
                        item.OsobaPrawna = reader.GetBoolean(i);
                

                try 
                
	            {	        
		            i = reader.GetOrdinal("Oper");
	            }
	            catch 
	            {

                    i = -1;
	            }
                if (i >= 0)
                    if (!reader.IsDBNull(i))
                        item.Oper = reader.GetString(i++);
                

                try 
                
	            {	        
		            i = reader.GetOrdinal("DataCzas");
	            }
	            catch 
	            {

                    i = -1;
	            }
                if (i >= 0)
                    if (!reader.IsDBNull(i))
                        item.DataCzas = reader.GetDateTime(i);
                
            }
            // The instance is built fresh and is not attached to the reader, so it stays usable
            // after the reader closes.
            return item;
        }


        #endregion

        /// <summary>
        /// Wybór obiektu XFormyPrawne
        /// </summary>
        /// <param name="_Obiekt"></param>
        /// <returns></returns>
        public static async Task<Result<XFormyPrawne>> DajObiekt(object _Obiekt)
        {
            // A null argument gives an Error result whose message names the class, instead of
            // throwing.
            if (_Obiekt == null)
                return Result<XFormyPrawne>.Error("EntityModi.DajObiekt która klasa: " + nameof(XFormyPrawne) + " obiekt Null");

            // A non-null argument of another type throws InvalidCastException. A fresh copy is
            // then loaded by key with no transaction, and DajObiekt picks web or database mode.
            Result<XFormyPrawne> item = await XFormyPrawne.DajObiekt(((XFormyPrawne)_Obiekt).SyFormyPraw);

            return
                item;
        }

        /// <summary>
        /// Zaladowanie obiektu z wiersza - DataRow
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public static XFormyPrawne DataRow2Entity(DataRow row)
        {
            // Fields are read by column name and a NULL value is skipped. The casts unbox exact
            // types, so NrKol must be an Int16 in the DataTable; an Int32 value throws
            // InvalidCastException.
            var item = new XFormyPrawne();
                              
                
            if (!row.IsNull("SyFormyPraw"))
                item.SyFormyPraw = (string)row["SyFormyPraw"];
            if (!row.IsNull("NrKol"))
                item.NrKol = (short)row["NrKol"];
            if (!row.IsNull("Nazwa"))
                item.Nazwa = (string)row["Nazwa"];
            if (!row.IsNull("OsobaPrawna"))
                item.OsobaPrawna = (bool)row["OsobaPrawna"];
            if (!row.IsNull("Oper"))
                item.Oper = (string)row["Oper"];
            if (!row.IsNull("DataCzas"))
                item.DataCzas = (DateTime)row["DataCzas"];
                
                

            // Fields whose columns were NULL keep their defaults from the constructor, as in
            // ReaderToObject.
            return item;

        }
    }
}
