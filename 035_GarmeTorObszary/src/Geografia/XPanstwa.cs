/*
 * Maps rows of the XPanstwa table, left-joined to XWykazWalut for the currency name, to an
 * observable model object, and writes that object back. Property setters go through SetProperty
 * and raise extra change notifications for the description properties that depend on them.
 * SyWaluty_OPIS is either filled from the join when a row is read, or looked up on first read
 * through XWykazWalut. The static queries and the instance methods Dodaj, Zmien and Usun each
 * build a SqlCommand, open the connection only if it is closed, and turn rows into objects through
 * ReaderToObject, which relies on the column order of their SELECT lists. When App.IsWebApp is
 * set, these methods skip SQL and forward their arguments to WebAPICommonClient under the method's
 * name.
 */
using Infra.Attributes;
using Infra.Enums;
using Infra.Interfejsy;
using Infra.KlasyBazowe;
using static Infra.KlasyBazowe.Aplikacja;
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
using GarmeTor.Obszary.Kontrahenci;
using GarmeTor.Obszary.Waluty;

namespace GarmeTor.Obszary.Geografia
{
    //SQS|TABLENAME:XPanstwa
    public class XPanstwa : InfraModelBase, IDajOpis
    {
        #region Pola

        /// <gen_type>InfraAutoProperty</gen_type>
        private string _SyKraj = string.Empty;
        /// <summary>
        /// Column width in the database, exposed read-only through LengthSyKraj; the SyKraj setter
        /// does not check it, so any length limit has to be applied by the caller.
        /// </summary>
        private static int _LengthSyKraj = 2;         // dlugość w .bazie

        /// <gen_type>InfraAutoProperty</gen_type>
        private string _NaPL = string.Empty;
        private static int _LengthNaPL = 30;         // dlugość w .bazie

        /// <gen_type>InfraAutoProperty</gen_type>
        private string _NaAng = string.Empty;
        private static int _LengthNaAng = 30;         // dlugość w .bazie

        /// <gen_type>InfraAutoProperty</gen_type>
        private string _Kontynent = string.Empty;
        /// <summary>
        /// Written only by the Kontynent_OPIS setter; the getter of that property computes its text
        /// from KontynentWartosci and does not read this field.
        /// </summary>
        private string _Kontynent_OPIS;
        /// <summary>
        /// Code-to-text table used by Kontynent_OPIS: Item1 is the value stored in Kontynent (three
        /// characters, matching _LengthKontynent) and Item2 is the text returned for it.
        /// </summary>
        public static Tuple<string, string>[] KontynentWartosci = new Tuple<string, string>[]
        {
            new Tuple<string, string>("EUR","Europa"),
            new Tuple<string, string>("AFR","Afryka"),
            new Tuple<string, string>("APD","Ameryka Południowa"),
            new Tuple<string, string>("APN","Ameryka Północna"),
            new Tuple<string, string>("AUS","Australia"),
            new Tuple<string, string>("AZJ","Azja")
        };
        private bool _CzyUE;
        private static int _LengthKontynent = 3;         // dlugość w .bazie

        /// <gen_type>InfraAutoProperty</gen_type>
        private string _Status = string.Empty;
        private static int _LengthStatus = 3;         // dlugość w .bazie

        /// <gen_type>InfraAutoProperty</gen_type>
        private bool _Aktywne = true;

        /// <gen_type>InfraAutoProperty</gen_type>
        private string _SyWaluty = string.Empty;
        /// <summary>
        /// Cached currency description; null means not loaded yet, and that is what makes the
        /// SyWaluty_OPIS getter start a lookup.
        /// </summary>
        private string _SyWaluty_OPIS;
        private bool _WTO;
        private bool _EFTA;
        private bool _LDC;
        private bool _DEV;
        /// <summary>
        /// ReaderToObject reads this with GetInt16 and DataRow2Entity unboxes it as short, so the
        /// column has to come back as a 16-bit integer.
        /// </summary>
        private short _ISO;

        /// <gen_type>InfraAutoProperty</gen_type>
        private static int _LengthSyWaluty = 3;         // dlugość w .bazie

        /// <summary>
        /// Allow-list used by DajWszystkoFilterByParameterList: the operator goes into the SQL text
        /// and is not a parameter, so only these tokens are accepted, compared after trimming and
        /// upper-casing; for example " like " passes and "IN" is rejected.
        /// </summary>
        private static readonly string[] DozwoloneOperatoryFiltra = new string[] { "=", "<>", "!=", "<", ">", "<=", ">=", "LIKE", "NOT LIKE" };

        /// <gen_type>InfraAutoProperty</gen_type>
        public static int LengthSyKraj { get { return _LengthSyKraj; } }

        /// <gen_type>InfraAutoProperty</gen_type>
        [SearchMember]
        [ColumnMember(InfraModelSelectorColumnTypes.Text, "Symbol", 1)]
        [ValueMember]
        public string SyKraj
        {
            get
            {
                return _SyKraj;
            }
            set
            {
                SetProperty(ref _SyKraj, value, nameof(SyKraj));
            }
        }

        /// <gen_type>InfraAutoProperty</gen_type>
        public static int LengthNaPL { get { return _LengthNaPL; } }

        /// <gen_type>InfraAutoProperty</gen_type>
        [SearchMember]
        [ColumnMember(InfraModelSelectorColumnTypes.Text, "Nazwa", 2)]
        [DisplayMember]
        public string NaPL
        {
            get
            {
                return _NaPL;
            }
            set
            {
                SetProperty(ref _NaPL, value, nameof(NaPL));
                // DajOpis returns NaPL and ModelOpisProsty is built from DajOpis, so a name change
                // must also tell bindings of ModelOpisProsty to refresh.
                OnPropertyChanged("ModelOpisProsty");
            }
        }

        /// <gen_type>InfraAutoProperty</gen_type>
        public static int LengthNaAng { get { return _LengthNaAng; } }

        /// <gen_type>InfraAutoProperty</gen_type>
        [SearchMember]
        [ColumnMember(InfraModelSelectorColumnTypes.Text, "Nazwa ang.", 3)]
        public string NaAng
        {
            get
            {
                return _NaAng;
            }
            set
            {
                SetProperty(ref _NaAng, value, nameof(NaAng));
            }
        }

        /// <gen_type>InfraAutoProperty</gen_type>
        public static int LengthKontynent { get { return _LengthKontynent; } }

        /// <gen_type>InfraAutoProperty</gen_type>
        public string Kontynent
        {
            get
            {
                return _Kontynent;
            }
            set
            {
                SetProperty(ref _Kontynent, value, nameof(Kontynent));
                // Kontynent_OPIS is computed from Kontynent, so listeners on it must be told when
                // the code changes.
                OnPropertyChanged("Kontynent_OPIS");
            }
        }

        /// <gen_type>InfraOpisCalyDeklRetGetSet</gen_type>
        public string Kontynent_OPIS
        {
            get
            {
                // Linear search over KontynentWartosci: "AZJ" gives "Azja", while an empty or
                // unknown code such as "XX" gives null.
                return KontynentWartosci.Where(w=>w.Item1==Kontynent)?.FirstOrDefault()?.Item2;
            }
            set
            {
                SetProperty(ref _Kontynent_OPIS, value, nameof(Kontynent_OPIS));
            }
        }

        /// <gen_type>InfraAutoProperty</gen_type>
        public bool CzyUE
        {
            get
            {
                return _CzyUE;
            }
            set
            {
                SetProperty(ref _CzyUE, value, nameof(CzyUE));
            }
        }

        /// <gen_type>InfraAutoProperty</gen_type>
        public static int LengthStatus { get { return _LengthStatus; } }

        /// <gen_type>InfraAutoProperty</gen_type>
        public string Status
        {
            get
            {
                return _Status;
            }
            set
            {
                SetProperty(ref _Status, value, nameof(Status));
            }
        }

        /// <gen_type>InfraAutoProperty</gen_type>
        public bool Aktywne
        {
            get
            {
                return _Aktywne;
            }
            set
            {
                SetProperty(ref _Aktywne, value, nameof(Aktywne));
            }
        }

        /// <gen_type>InfraAutoProperty</gen_type>
        public static int LengthSyWaluty { get { return _LengthSyWaluty; } }

        /// <gen_type>InfraAutoProperty</gen_type>
        public string SyWaluty
        {
            get
            {
                return _SyWaluty;
            }
            set
            {
                // The comparison has to run before SetProperty, while _SyWaluty still holds the
                // old symbol; after SetProperty the two would always be equal and the cache would
                // never be cleared.
                if (_SyWaluty != value) _SyWaluty_OPIS = null;
                SetProperty(ref _SyWaluty, value, nameof(SyWaluty));
                // The cached currency description is cleared when the symbol changes, so it is
                // loaded again for the new symbol.
                OnPropertyChanged("SyWaluty_OPIS");
            }
        }

        /// <gen_type>InfraOpisCalyDeklRetGetSet</gen_type>
        public string SyWaluty_OPIS
        {
            get
            {
                //uzupełnij, jesli jest różny od NULL i jest wczytany SyWaluty
                if (_SyWaluty_OPIS == null && SyWaluty != null) GetSyWaluty_Opis();
                // Can still be null here if the lookup has not finished; when it does finish, the
                // setter's change notification lets bindings read again. While the value is null,
                // for example when no currency matches, every read starts another lookup.
                return _SyWaluty_OPIS;
            }
            set
            {
                SetProperty(ref _SyWaluty_OPIS, value, nameof(SyWaluty_OPIS));
            }
        }
        /// <gen_type>InfraGettFKDeklAsync</gen_type>
        public async Task<Result<XWykazWalut>> GetSyWaluty_Object()
        {
            // Uses the backing field, so the lookup is for the current symbol; an error in the
            // result is handed to the caller unchanged.
            return await XWykazWalut.DajObiekt(_SyWaluty);
        }
        /// <gen_type>InfraGetOpisFK</gen_type>
        async void GetSyWaluty_Opis()
        {
            // Declared async void, so callers cannot await it or catch its exceptions, which is
            // why the body catches everything. A result with errors also leaves the description
            // null.
            try
            {
            var r = await GetSyWaluty_Object();

            if (!r.HasErrors)
            {
                // Assigned through the property rather than the field, so the change notification
                // reaches bindings that read the null value earlier.
                SyWaluty_OPIS = r.Value.DajOpis();
            }
            }
            catch (Exception)
            {
                // A database error leaves the description null too, so the next read tries again.
            }
        }

        /// <gen_type>InfraAutoProperty</gen_type>
        public bool WTO
        {
            get
            {
                return _WTO;
            }
            set
            {
                SetProperty(ref _WTO, value, nameof(WTO));
            }
        }

        /// <gen_type>InfraAutoProperty</gen_type>
        public bool EFTA
        {
            get
            {
                return _EFTA;
            }
            set
            {
                SetProperty(ref _EFTA, value, nameof(EFTA));
            }
        }

        /// <gen_type>InfraAutoProperty</gen_type>
        public bool LDC
        {
            get
            {
                return _LDC;
            }
            set
            {
                SetProperty(ref _LDC, value, nameof(LDC));
            }
        }

        /// <gen_type>InfraAutoProperty</gen_type>
        public bool DEV
        {
            get
            {
                return _DEV;
            }
            set
            {
                SetProperty(ref _DEV, value, nameof(DEV));
            }
        }

        /// <gen_type>InfraAutoProperty</gen_type>
        [SearchMember]
        [ColumnMember(InfraModelSelectorColumnTypes.Text, "Kod ISO", 5)]
        public short ISO
        {
            get
            {
                return _ISO;
            }
            set
            {
                SetProperty(ref _ISO, value, nameof(ISO));
            }
        }
        #endregion
        #region Metody

        /// <gen_type>InfraModelFactoryCtor1</gen_type>
        public XPanstwa()
        {
        }

        /// <summary>
        /// Both descriptions resolve to NaPL through DajOpis, so ModelOpisZlozony adds nothing
        /// beyond ModelOpisProsty.
        /// </summary>
        public override string ModelOpisProsty { get { return DajOpis(); } }
        public override string ModelOpisZlozony { get { return ModelOpisProsty; } }

        /// <summary>
        /// The key is the symbol, the same value that DajObiekt, Zmien and Usun use in their WHERE
        /// clauses.
        /// </summary>
        public override string ModelKlucz { get { return SyKraj.ToString(); } }

        /// <gen_type>InfraEquals</gen_type>
        public override bool Equals(object obj)
        {
            // Requires an exact type match, so an instance of a subclass never equals an XPanstwa,
            // even when SyKraj is the same.
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }
            // Identity is SyKraj alone: objects with different names but the same symbol are
            // equal. String == is ordinal and case-sensitive, so "pl" and "PL" differ here.
            if ((obj as XPanstwa).SyKraj == this.SyKraj)
            {
                return true;
            }
            return false;
        }

        /// <gen_type>InfraGetHashCode</gen_type>
        public override int GetHashCode()
        {
            // Built only from SyKraj, which keeps it consistent with Equals; changing SyKraj while
            // the object sits in a hash set or serves as a dictionary key leaves it in the wrong
            // bucket.
            var hash = ("" + SyKraj.ToString()).GetHashCode();

            return hash;
        }


        /// <gen_type>InfraSimpleDesc</gen_type>
        public string DajOpis()
        {
            // Returns NaPL unchanged, so an empty name gives an empty description.
            return NaPL;
        }

        /// <gen_type>InfraFKChildrenCollection</gen_type>
        [JsonIgnore]
        public ObservableCollection<XSlMiast> XPanstwa_XSlMiast_FK1Collection
        {
            get
            {
                // Loads the XSlMiast rows whose SyKraj equals this object's symbol. Task.Result
                // blocks the calling thread until the query ends, and the query runs again on
                // every read of the property.
                var result = XSlMiast.DajWszystkoFilterByParameterList(
                    new List<FilterParameter>() {
                        new FilterParameter(){ Operator="=", ParameterName=@"SyKraj", Value=SyKraj }
                    });
                // An error gives null rather than an empty collection, so callers must check for
                // null before enumerating.
                if (result.Result.HasErrors) return null;
                var tl = new ObservableCollection<XSlMiast>(result.Result.Value);
                return tl;
            }
          
        }

        /// <gen_type>InfraFKChildrenCollection</gen_type>
        [JsonIgnore]
        public ObservableCollection<XSlKth> XPanstwa_XSlKth_FK1Collection
        {
            get
            {
                // Same pattern for XSlKth. JsonIgnore keeps Newtonsoft serialization of this
                // object, for example as the payload of the web API calls, from reading these
                // properties and running their queries.
                var result = XSlKth.DajWszystkoFilterByParameterList(
                    new List<FilterParameter>() {
                        new FilterParameter(){ Operator="=", ParameterName=@"SyKraj", Value=SyKraj }
                    });
                if (result.Result.HasErrors) return null;
                var tl = new ObservableCollection<XSlKth>(result.Result.Value);
                return tl;
            }
          
        }

        /// <gen_type>InfraQueryAllAsync</gen_type>
        public static async Task<Result<IEnumerable<XPanstwa>>> DajWszystko(SqlTransaction trn = null)
        {
            // In web mode no SQL runs locally; the method name goes as a literal string and does
            // not follow a rename, and the transaction argument travels in the payload array.
            if (App.IsWebApp) return await WebAPICommonClient.GetResultPOST<Result<IEnumerable<XPanstwa>>>(null,
                                new object[] { trn }, "DajWszystko");

            try
            {
                List<XPanstwa> lista = new List<XPanstwa>();

                SqlCommand cmd = GetCommand(trn);

                // Column order here is what ReaderToObject's positional path expects: 15 XPanstwa
                // columns, then SyWaluty_OPIS, which it reads by name. The LEFT OUTER JOIN keeps
                // rows whose currency symbol has no XWykazWalut match, with a NULL description.
                cmd.CommandText = @"SELECT 
                                        t1.SyKraj, t1.NaPL, t1.NaAng, t1.Kontynent, t1.CzyUE, t1.Status, t1.Aktywne, t1.SyWaluty, t1.WTO, t1.EFTA, t1.LDC, t1.DEV, t1.ISO, t1.Oper, t1.DataCzas, t2.NaWaluty as SyWaluty_OPIS
                                        FROM XPanstwa t1 LEFT OUTER JOIN XWykazWalut t2 ON t2.SyWaluty =  t1.SyWaluty
                                        ORDER BY t1.SyKraj";

                // The connection is closed afterwards only if this method opened it; a connection
                // that was already open, such as one carrying the caller's transaction, is left
                // open.
                bool closeConnection = true;
                if (cmd.Connection.State == ConnectionState.Open)
                    closeConnection = false;
                else
                    cmd.Connection.Open();

                try
                {
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Uses the default positional mapping, which matches the SELECT list
                        // above.
                        XPanstwa pozycja = ReaderToObject(reader);
                        lista.Add(pozycja);
                    }

                    reader.Close();
                }
                }
                finally
                {
                    if (closeConnection && cmd.Connection.State == ConnectionState.Open)
                        cmd.Connection.Close();
                }

                // An empty table gives Success with an empty list, not an error.
                return Result<IEnumerable<XPanstwa>>.Success(lista, "");
            }
            catch (Exception ex)
            {
                // Any failure, including in GetCommand or while opening the connection, comes back
                // as an Error result and is not thrown.
                return Result<IEnumerable<XPanstwa>>.Error("Błąd pobierania danych", ex.Message, ex);
            }
        }


        /// <gen_type>InfraQueryAllByComplexPropertyAsyc</gen_type>
        public static async Task<Result<IEnumerable<XPanstwa>>> DajWszystkoFilterByAktywne(bool _Aktywne, SqlTransaction trn = null)
        {
            if (App.IsWebApp) return await WebAPICommonClient.GetResultPOST<Result<IEnumerable<XPanstwa>>>(null,
                                new object[] { _Aktywne, trn }, "DajWszystkoFilterByAktywne");

            try
            {
                List<XPanstwa> lista = new List<XPanstwa>();
                SqlCommand cmd = GetCommand(trn);
                cmd.CommandText = @"SELECT 
                                    t1.SyKraj, t1.NaPL, t1.NaAng, t1.Kontynent, t1.CzyUE, t1.Status, t1.Aktywne, t1.SyWaluty, t1.WTO, t1.EFTA, t1.LDC, t1.DEV, t1.ISO, t1.Oper, t1.DataCzas, t2.NaWaluty as SyWaluty_OPIS
                                    FROM XPanstwa t1 LEFT OUTER JOIN XWykazWalut t2 ON t2.SyWaluty =  t1.SyWaluty
                                    WHERE t1.Aktywne=@Aktywne ORDER BY t1.SyKraj";
                // Sent as a parameter, so the filter value never becomes part of the SQL text.
                cmd.Parameters.AddWithValue(@"Aktywne", (object)_Aktywne ?? DBNull.Value);

                // Despite its name, this flag only records whether this method opened the
                // connection; no transaction is created here.
                bool internalTransaction = true;
                if (cmd.Connection.State == ConnectionState.Open)
                    internalTransaction = false;
                else
                    cmd.Connection.Open();

                try
                {
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        XPanstwa pozycja = ReaderToObject(reader);
                        lista.Add(pozycja);
                    }

                    reader.Close();
                }
                }
                finally
                {
                    if (internalTransaction && cmd.Connection.State == ConnectionState.Open)
                        cmd.Connection.Close();
                }

                return Result<IEnumerable<XPanstwa>>.Success(lista, "");
            }
            catch (Exception ex)
            {
                return Result<IEnumerable<XPanstwa>>.Error("Błąd pobierania danych", ex.Message, ex);
            }
        }
        /// <gen_type>InfraQueryAllFilterByParametersListAsyc</gen_type>
        public static async Task<Result<IEnumerable<XPanstwa>>> DajWszystkoFilterByParameterList(List<FilterParameter> parameters, SqlTransaction trn = null)
        {
            if (App.IsWebApp) return await WebAPICommonClient.GetResultPOST<Result<IEnumerable<XPanstwa>>>(null,
                                new object[] { parameters, trn }, "DajWszystkoFilterByParameterList");

            try
            {
                List<XPanstwa> lista = new List<XPanstwa>();

                SqlCommand cmd = GetCommand(trn);
                string sCommandText = @"SELECT 
                                        t1.SyKraj, t1.NaPL, t1.NaAng, t1.Kontynent, t1.CzyUE, t1.Status, t1.Aktywne, t1.SyWaluty, t1.WTO, t1.EFTA, t1.LDC, t1.DEV, t1.ISO, t1.Oper, t1.DataCzas, t2.NaWaluty as SyWaluty_OPIS
                                        FROM XPanstwa t1 LEFT OUTER JOIN XWykazWalut t2 ON t2.SyWaluty =  t1.SyWaluty";

                // A null or empty list skips the WHERE clause, so all rows are returned in SyKraj
                // order.
                if (parameters != null && parameters.Count() > 0)
                {
                    bool setWhereAnd = false;
                    StringBuilder sb = new StringBuilder();
                    sb.Append(sCommandText);
                    sb.Append(" WHERE ");
                    // Conditions are joined only with AND, in list order; the list cannot express
                    // OR.
                    for (int a = 0; a < parameters.Count; a++)
                    {
                        var item = parameters[a];

                        // Column names and operators cannot be SQL parameters, so both are checked
                        // before they go into the text: the name may hold only letters, digits and
                        // underscores, and the operator must be in DozwoloneOperatoryFiltra. One
                        // bad entry rejects the whole call before any query runs.
                        if (string.IsNullOrEmpty(item.ParameterName) || !item.ParameterName.All(c => char.IsLetterOrDigit(c) || c == '_')
                            || item.Operator == null || !DozwoloneOperatoryFiltra.Contains(item.Operator.Trim().ToUpperInvariant()))
                            return Result<IEnumerable<XPanstwa>>.Error("Błąd pobierania danych", "Niedozwolony parametr filtra", null);

                        if (setWhereAnd) sb.Append(" AND ");
                        setWhereAnd = true;

                        // Names are prefixed with t1, so filters refer to XPanstwa columns. The
                        // loop index in the parameter name lets one column appear twice:
                        // {SyKraj,">=","A"} and {SyKraj,"<","M"} give "t1.SyKraj >= @0SyKraj AND
                        // t1.SyKraj < @1SyKraj".
                        sb.Append($"t1.{item.ParameterName} {item.Operator} @{a}{item.ParameterName}");

                        // A null Value is sent as DBNull; IS NULL is not among the allowed
                        // operators.
                        cmd.Parameters.AddWithValue($"@{a}{item.ParameterName}", item.Value ?? (object)DBNull.Value);
                    }
                    sCommandText = sb.ToString();
                }
                // Appended in both branches, after the optional WHERE, so the results are always
                // ordered by symbol.
                sCommandText += @" ORDER BY t1.SyKraj";

                cmd.CommandText = sCommandText;

                bool internalTransaction = true;
                if (cmd.Connection.State == ConnectionState.Open)
                    internalTransaction = false;
                else
                    cmd.Connection.Open();

                try
                {
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        XPanstwa pozycja = ReaderToObject(reader);
                        lista.Add(pozycja);
                    }

                    reader.Close();
                }
                }
                finally
                {
                    if (internalTransaction && cmd.Connection.State == ConnectionState.Open)
                        cmd.Connection.Close();
                }

                return Result<IEnumerable<XPanstwa>>.Success(lista, "");
            }
            catch (Exception ex)
            {
                return Result<IEnumerable<XPanstwa>>.Error("Błąd pobierania danych", ex.Message, ex);
            }

        }


        /// <gen_type>InfraQueryObjectAsync</gen_type>
        public static async Task<Result<XPanstwa>> DajObiekt(string _SyKraj, SqlTransaction trn = null)
        {
            if (App.IsWebApp) return await WebAPICommonClient.GetResultPOST<Result<XPanstwa>>(null,
                                new object[] { _SyKraj, trn }, "DajObiekt");

            // Stays null when no row matches, which selects the OBJECTNOTFOUND result below.
            XPanstwa obiekt = null;

            // Unlike the list queries, this method has no catch, so errors from the connection or
            // the SQL reach the caller as exceptions.
            SqlCommand cmd = GetCommand(trn);
            cmd.CommandText = @"SELECT t1.SyKraj,t1.NaPL,t1.NaAng,t1.Kontynent,t1.CzyUE,t1.Status,t1.Aktywne,t1.SyWaluty,t1.WTO,t1.EFTA,t1.LDC,t1.DEV,t1.ISO,t1.Oper,t1.DataCzas, t2.NaWaluty as SyWaluty_OPIS
                                FROM XPanstwa t1 LEFT OUTER JOIN XWykazWalut t2 ON t2.SyWaluty =  t1.SyWaluty
                                WHERE t1.SyKraj=@SyKraj";
            cmd.Parameters.AddWithValue(@"SyKraj", _SyKraj ?? (object)DBNull.Value);


            bool closeConnection = true;
            if (cmd.Connection.State == ConnectionState.Open)
                closeConnection = false;
            else
                cmd.Connection.Open();

            try
            {
            using (SqlDataReader reader = cmd.ExecuteReader())
            {
                // Only the first row is read; the lookup is by key, so at most one row is
                // expected.
                if (reader.Read())
                {
                    obiekt = ReaderToObject(reader);
                }

                reader.Close();
            }
            }
            finally
            {
                if (closeConnection && cmd.Connection.State == ConnectionState.Open)
                    cmd.Connection.Close();
            }

            if (obiekt != null)
                return Result<XPanstwa>.Success(obiekt, "");
            // "Not found" comes back as an Error result with this code, while database failures
            // are thrown, so callers have to handle both paths.
            return Result<XPanstwa>.Error("OBJECTNOTFOUND", "", null);
        }

        /// <gen_type>InfraInsertAsync</gen_type>
        public async Task<Result<XPanstwa>> Dodaj(SqlTransaction trn = null)
        {
            // Sends this object itself as the payload, so the server receives all of its current
            // property values.
            if (App.IsWebApp) return await WebAPICommonClient.GetResultPOST<Result<XPanstwa>>(this,
                                new object[] { trn }, "Dodaj");

            // When the caller passes a transaction, this method neither commits nor rolls it back
            // and the caller keeps ownership; otherwise it gets its own from GetTransaction and
            // finishes it here.
            bool internalTransaction = false;
            if (trn == null)
            {
                trn = GetTransaction();
                internalTransaction = true;
            }

            SqlCommand cmd = GetCommand(trn);

            // Oper and DataCzas are written as they stand on the object; Dodaj does not fill them,
            // while Usun does.
            cmd.CommandText = @"INSERT INTO XPanstwa(SyKraj, NaPL, NaAng, Kontynent, CzyUE, Status, Aktywne, SyWaluty, WTO, EFTA, LDC, DEV, ISO, Oper, DataCzas) VALUES (@SyKraj, @NaPL, @NaAng, @Kontynent, @CzyUE, @Status, @Aktywne, @SyWaluty, @WTO, @EFTA, @LDC, @DEV, @ISO, @Oper, @DataCzas)";

            cmd.Parameters.AddWithValue(@"SyKraj", SyKraj ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue(@"NaPL", NaPL ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue(@"NaAng", NaAng ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue(@"Kontynent", Kontynent ?? (object)DBNull.Value);
            // CzyUE and the other bool and short properties are value types, so they are always
            // sent as their actual value; only reference-type properties such as the strings can
            // become DBNull.
            cmd.Parameters.AddWithValue(@"CzyUE", (object)CzyUE ?? DBNull.Value);
            cmd.Parameters.AddWithValue(@"Status", Status ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue(@"Aktywne", (object)Aktywne ?? DBNull.Value);
            cmd.Parameters.AddWithValue(@"SyWaluty", SyWaluty ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue(@"WTO", (object)WTO ?? DBNull.Value);
            cmd.Parameters.AddWithValue(@"EFTA", (object)EFTA ?? DBNull.Value);
            cmd.Parameters.AddWithValue(@"LDC", (object)LDC ?? DBNull.Value);
            cmd.Parameters.AddWithValue(@"DEV", (object)DEV ?? DBNull.Value);
            cmd.Parameters.AddWithValue(@"ISO", (object)ISO ?? DBNull.Value);
            cmd.Parameters.AddWithValue(@"Oper", Oper ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue(@"DataCzas", (object)DataCzas ?? DBNull.Value);

            bool closeCnn = true;
            if (cmd.Connection.State == ConnectionState.Open)
                closeCnn = false;
            else
                cmd.Connection.Open();

            Result<XPanstwa> res = null;

            try
            {
                // Zero affected rows gives an Error and, for an internal transaction, a rollback;
                // exceptions from the database go to the catch below.
                int changes = cmd.ExecuteNonQuery();

                if (changes > 0)
                    res = Result<XPanstwa>.Success((XPanstwa)this, "");
                else
                    res = Result<XPanstwa>.Error("Nie dopisano pozycji", "RECORDNOTINSERTED", null);

                if (internalTransaction)
                {
                    if (changes > 0)
                        trn.Commit();
                    else
                        trn.Rollback();
                }
            }
            catch (Exception ex)
            {
                if (internalTransaction)
                    trn.Rollback();

                res = Result<XPanstwa>.Error(ex.Message, "RECORDNOTINSERTED", ex);
            }
            finally
            {
                // With an internal transaction the connection is closed even if it was already
                // open, because the transaction started here has been committed or rolled back by
                // this point.
                if ((closeCnn || internalTransaction) && cmd.Connection.State == ConnectionState.Open)
                    cmd.Connection.Close();
            }

            return res;
        }

        /// <gen_type>InfraUpdateAsync</gen_type>
        public async Task<Result<XPanstwa>> Zmien(string _OldSyKraj, SqlTransaction trn = null)
        {
            if (App.IsWebApp) return await WebAPICommonClient.GetResultPOST<Result<XPanstwa>>(this,
                                new object[] { _OldSyKraj, trn }, "Zmien");

            bool internalTransaction = false;
            if (trn == null)
            {
                trn = GetTransaction();
                internalTransaction = true;
            }

            SqlCommand cmd = GetCommand(trn);

            // The key can be changed: the WHERE clause matches _OldSyKraj while SET writes the
            // current SyKraj, so Zmien("PL") on an object whose SyKraj is now "PX" renames the
            // row. To keep the key, pass the current SyKraj.
            cmd.CommandText = @"UPDATE XPanstwa SET SyKraj=@SyKraj, NaPL=@NaPL, NaAng=@NaAng, Kontynent=@Kontynent, CzyUE=@CzyUE, Status=@Status, Aktywne=@Aktywne, SyWaluty=@SyWaluty, WTO=@WTO, EFTA=@EFTA, LDC=@LDC, DEV=@DEV, ISO=@ISO, Oper=@Oper, DataCzas=@DataCzas WHERE SyKraj=@OldSyKraj";

            cmd.Parameters.AddWithValue(@"SyKraj", SyKraj ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue(@"NaPL", NaPL ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue(@"NaAng", NaAng ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue(@"Kontynent", Kontynent ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue(@"CzyUE", (object)CzyUE ?? DBNull.Value);
            cmd.Parameters.AddWithValue(@"Status", Status ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue(@"Aktywne", (object)Aktywne ?? DBNull.Value);
            cmd.Parameters.AddWithValue(@"SyWaluty", SyWaluty ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue(@"WTO", (object)WTO ?? DBNull.Value);
            cmd.Parameters.AddWithValue(@"EFTA", (object)EFTA ?? DBNull.Value);
            cmd.Parameters.AddWithValue(@"LDC", (object)LDC ?? DBNull.Value);
            cmd.Parameters.AddWithValue(@"DEV", (object)DEV ?? DBNull.Value);
            cmd.Parameters.AddWithValue(@"ISO", (object)ISO ?? DBNull.Value);
            cmd.Parameters.AddWithValue(@"Oper", Oper ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue(@"DataCzas", (object)DataCzas ?? DBNull.Value);

            cmd.Parameters.AddWithValue(@"OldSyKraj", _OldSyKraj ?? (object)DBNull.Value);

            bool closeCnn = true;
            if (cmd.Connection.State == ConnectionState.Open)
                closeCnn = false;
            else
                cmd.Connection.Open();

            Result<XPanstwa> res = null;

            try
            {
                int changes = cmd.ExecuteNonQuery();

                // No row with _OldSyKraj means zero changes, which gives RECORDNOTMODIFIED and a
                // rollback of an internal transaction.
                if (changes > 0)
                    res = Result<XPanstwa>.Success((XPanstwa)this, "");
                else
                    res = Result<XPanstwa>.Error("Nie zmieniono żadnej pozycji", "RECORDNOTMODIFIED", null);

                if (internalTransaction)
                {
                    if (changes > 0)
                        trn.Commit();
                    else
                        trn.Rollback();
                }
            }
            catch (Exception ex)
            {
                // Only a transaction created here is rolled back; a caller's transaction is left
                // for the caller to finish.
                if (internalTransaction) trn.Rollback();
                res = Result<XPanstwa>.Error(ex.Message, "RECORDNOTMODIFIED", ex);
            }
            finally
            {
                if ((closeCnn || internalTransaction) && cmd.Connection.State == ConnectionState.Open)
                    cmd.Connection.Close();
            }

            return res;
        }

        /// <gen_type>InfraDeleteAsync</gen_type>
        public async Task<Result<bool>> Usun(SqlTransaction trn = null)
        {
            if (App.IsWebApp) return await WebAPICommonClient.GetResultPOST<Result<bool>>(this,
                                new object[] { trn }, "Usun");

            bool internalTransaction = false;
            if (trn == null)
            {
                trn = GetTransaction();
                internalTransaction = true;
            }

            Result<bool> res = null;
            bool closeCnn = true;
            // Stays null if anything before GetCommand throws, which is why the finally checks it
            // before touching the connection.
            SqlCommand cmd = null;
            //Update struktury dla logu
            Oper = App.Login;
            // Oper and DataCzas are set before the delete so that the update below writes the
            // login and the time; the in-memory object keeps these values even if the delete
            // fails.
            DataCzas = DateTime.Now;

            try
            {
                // Runs in the same transaction as the DELETE, so rolling back an internal
                // transaction also undoes this update.
                await Zmien(SyKraj, trn);

                cmd = GetCommand(trn);

                cmd.CommandText = @"DELETE FROM XPanstwa WHERE SyKraj=@SyKraj";

                cmd.Parameters.AddWithValue(@"SyKraj", SyKraj ?? (object)DBNull.Value);

                if (cmd.Connection.State == ConnectionState.Open)
                    closeCnn = false;
                else
                    cmd.Connection.Open();

                int changes = cmd.ExecuteNonQuery();

                // Zero deleted rows gives RECORDNOTDELETED and, for an internal transaction, a
                // rollback that also undoes the update above.
                if (changes > 0)
                    res = Result<bool>.Success(true, "");
                else
                    res = Result<bool>.Error("Nie usunięto żadnej pozycji", "RECORDNOTDELETED", null);

                if (internalTransaction)
                {
                    if (changes > 0)
                        trn.Commit();
                    else
                        trn.Rollback();
                }
            }
            catch (Exception ex)
            {
                if (internalTransaction)
                    trn.Rollback();
                res = Result<bool>.Error(ex.Message, "RECORDNOTDELETED", ex);
            }
            finally
            {
                // Same closing rule as in Dodaj and Zmien, with the extra null check for a command
                // that was never created.
                if ((closeCnn || internalTransaction) && cmd != null && cmd.Connection.State == ConnectionState.Open)
                    cmd.Connection.Close();
            }

            return res;
        }



        /// <gen_type>InfraReaderToObject</gen_type>
        public static XPanstwa ReaderToObject(SqlDataReader reader, bool uzyjNazwKolumnZamiastIndexow = false)
        {
            int index = -1;

            XPanstwa obj = new XPanstwa();
            // The positional path needs the 15 columns in exactly the order of this class's SELECT
            // lists; a query with any other order would put values into the wrong properties or
            // make a typed Get call throw.
            if (!uzyjNazwKolumnZamiastIndexow)
            {
                index = 0;
                // NULL columns are skipped, so properties keep their defaults: empty strings,
                // false, 0, and true for Aktywne.
                if (!reader.IsDBNull(index)) obj.SyKraj = reader.GetString(index);
                index++;
                if (!reader.IsDBNull(index)) obj.NaPL = reader.GetString(index);
                index++;
                if (!reader.IsDBNull(index)) obj.NaAng = reader.GetString(index);
                index++;
                if (!reader.IsDBNull(index)) obj.Kontynent = reader.GetString(index);
                index++;
                if (!reader.IsDBNull(index)) obj.CzyUE = reader.GetBoolean(index);
                index++;
                if (!reader.IsDBNull(index)) obj.Status = reader.GetString(index);
                index++;
                // A NULL Aktywne column leaves the object active, because _Aktywne starts as true.
                if (!reader.IsDBNull(index)) obj.Aktywne = reader.GetBoolean(index);
                index++;
                // SyWaluty is set before SyWaluty_OPIS is read further down; in the other order
                // the SyWaluty setter would clear the description that was just loaded.
                if (!reader.IsDBNull(index)) obj.SyWaluty = reader.GetString(index);
                index++;
                if (!reader.IsDBNull(index)) obj.WTO = reader.GetBoolean(index);
                index++;
                if (!reader.IsDBNull(index)) obj.EFTA = reader.GetBoolean(index);
                index++;
                if (!reader.IsDBNull(index)) obj.LDC = reader.GetBoolean(index);
                index++;
                if (!reader.IsDBNull(index)) obj.DEV = reader.GetBoolean(index);
                index++;
                if (!reader.IsDBNull(index)) obj.ISO = reader.GetInt16(index);
                index++;
                if (!reader.IsDBNull(index)) obj.Oper = reader.GetString(index);
                index++;
                if (!reader.IsDBNull(index)) obj.DataCzas = reader.GetDateTime(index);
                index++;
            }
            else
            {
                // The named path accepts readers that lack some columns: GetOrdinal throws for an
                // unknown name, and the catch turns that into -1 so the column is skipped.
                try { index = reader.GetOrdinal("SyKraj"); } catch { index = -1; }
                if (index >= 0 && !reader.IsDBNull(index)) obj.SyKraj = reader.GetString(index++);
                try { index = reader.GetOrdinal("NaPL"); } catch { index = -1; }
                if (index >= 0 && !reader.IsDBNull(index)) obj.NaPL = reader.GetString(index++);
                try { index = reader.GetOrdinal("NaAng"); } catch { index = -1; }
                if (index >= 0 && !reader.IsDBNull(index)) obj.NaAng = reader.GetString(index++);
                try { index = reader.GetOrdinal("Kontynent"); } catch { index = -1; }
                if (index >= 0 && !reader.IsDBNull(index)) obj.Kontynent = reader.GetString(index++);
                try { index = reader.GetOrdinal("CzyUE"); } catch { index = -1; }
                if (index >= 0 && !reader.IsDBNull(index)) obj.CzyUE = reader.GetBoolean(index++);
                try { index = reader.GetOrdinal("Status"); } catch { index = -1; }
                if (index >= 0 && !reader.IsDBNull(index)) obj.Status = reader.GetString(index++);
                try { index = reader.GetOrdinal("Aktywne"); } catch { index = -1; }
                if (index >= 0 && !reader.IsDBNull(index)) obj.Aktywne = reader.GetBoolean(index++);
                try { index = reader.GetOrdinal("SyWaluty"); } catch { index = -1; }
                if (index >= 0 && !reader.IsDBNull(index)) obj.SyWaluty = reader.GetString(index++);
                try { index = reader.GetOrdinal("WTO"); } catch { index = -1; }
                if (index >= 0 && !reader.IsDBNull(index)) obj.WTO = reader.GetBoolean(index++);
                try { index = reader.GetOrdinal("EFTA"); } catch { index = -1; }
                if (index >= 0 && !reader.IsDBNull(index)) obj.EFTA = reader.GetBoolean(index++);
                try { index = reader.GetOrdinal("LDC"); } catch { index = -1; }
                if (index >= 0 && !reader.IsDBNull(index)) obj.LDC = reader.GetBoolean(index++);
                try { index = reader.GetOrdinal("DEV"); } catch { index = -1; }
                if (index >= 0 && !reader.IsDBNull(index)) obj.DEV = reader.GetBoolean(index++);
                try { index = reader.GetOrdinal("ISO"); } catch { index = -1; }
                if (index >= 0 && !reader.IsDBNull(index)) obj.ISO = reader.GetInt16(index++);
                try { index = reader.GetOrdinal("Oper"); } catch { index = -1; }
                if (index >= 0 && !reader.IsDBNull(index)) obj.Oper = reader.GetString(index++);
                try { index = reader.GetOrdinal("DataCzas"); } catch { index = -1; }
                if (index >= 0 && !reader.IsDBNull(index)) obj.DataCzas = reader.GetDateTime(index++);

            }

            // This lookup is by name in both modes and has no try/catch, so the reader must
            // contain a SyWaluty_OPIS column, which all four SELECTs here supply through the join.
            // Storing it here means later reads need no extra currency lookup unless the join
            // found no match.
            index = reader.GetOrdinal("SyWaluty_OPIS"); if (index >= 0 && !reader.IsDBNull(index)) obj.SyWaluty_OPIS = reader.GetString(index);

            return obj;
        }


        #region GetObject Vide
        /// <gen_type>InfraQueryViewObjectAsync</gen_type>
        public static async Task<Result<XPanstwa>> DajObiekt(object _Obiekt)
        {
            // The cast accepts only a string or null; any other type throws InvalidCastException
            // before the query runs.
            var t = await DajObiekt((string)_Obiekt);

            return t;
        }
        #endregion

        /// <gen_type>InfraDataRowToEntity</gen_type>
        public static XPanstwa DataRow2Entity(DataRow row)
        {
            // Reads by column name, and every listed column must exist in the row's table. Unlike
            // ReaderToObject, it does not set SyWaluty_OPIS, so the description is looked up on
            // first read.
            var ent = new XPanstwa();
            if (!row.IsNull(@"SyKraj")) ent.SyKraj = (string)row[@"SyKraj"];
            if (!row.IsNull(@"NaPL")) ent.NaPL = (string)row[@"NaPL"];
            if (!row.IsNull(@"NaAng")) ent.NaAng = (string)row[@"NaAng"];
            if (!row.IsNull(@"Kontynent")) ent.Kontynent = (string)row[@"Kontynent"];
            if (!row.IsNull(@"CzyUE")) ent.CzyUE = (bool)row[@"CzyUE"];
            if (!row.IsNull(@"Status")) ent.Status = (string)row[@"Status"];
            if (!row.IsNull(@"Aktywne")) ent.Aktywne = (bool)row[@"Aktywne"];
            if (!row.IsNull(@"SyWaluty")) ent.SyWaluty = (string)row[@"SyWaluty"];
            if (!row.IsNull(@"WTO")) ent.WTO = (bool)row[@"WTO"];
            if (!row.IsNull(@"EFTA")) ent.EFTA = (bool)row[@"EFTA"];
            if (!row.IsNull(@"LDC")) ent.LDC = (bool)row[@"LDC"];
            if (!row.IsNull(@"DEV")) ent.DEV = (bool)row[@"DEV"];
            // Unboxing needs the stored value to be exactly a short; an int in this column would
            // throw InvalidCastException.
            if (!row.IsNull(@"ISO")) ent.ISO = (short)row[@"ISO"];
            if (!row.IsNull(@"Oper")) ent.Oper = (string)row[@"Oper"];
            if (!row.IsNull(@"DataCzas")) ent.DataCzas = (DateTime)row[@"DataCzas"];
            return ent;
        }
        #endregion
    }
}
