/*
 * Represents one row of the XNagObEw table, keyed by the short symbol SySlow, and reads, filters,
 * inserts, updates and deletes such rows. Each of the six database methods first checks
 * Aplikacja.App.IsWebApp; when it is set, the call goes to the server through
 * WebAPICommonClient.GetResultPOST and no SQL runs locally. Locally, each method takes a command
 * from GetCommand and opens its connection only when it is closed, closing it afterwards if it
 * opened it. The write methods also close it when they created the transaction themselves. Rows
 * are mapped by ReaderToObject, whose default positional mode depends on the column order of the
 * SELECT lists used here. Usun first rewrites the row through Zmien in the same transaction and
 * then deletes it; the module name comes from a join with XModuly, or is fetched later through
 * XModuly.DajObiekt when it is missing.
 */
using Infra.Baza;
using Infra.Dodatki;
using Infra.Interfejsy;
using Infra.KlasyBazowe;
using Infra.WebAPI.Client;
using Infra.Wydruk;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace GarmeTor.Obszary.Dzielone
{
    /// <summary>
    /// Equals, GetHashCode and ModelKlucz all rest on SySlow alone, so two instances with the same
    /// symbol count as the same entry whatever their other fields hold. The display texts
    /// ModelOpisProsty and ModelOpisZlozony both come from NzSlow through DajOpis.
    /// </summary>
    public class XNagObEw : InfraModelBase, IDajOpis
    {
        //pola klasy
        private string _SySlow = string.Empty;
        /// <summary>
        /// Maximum length of SySlow, three characters. Like the other Length values it is only
        /// published: no setter in this class trims or checks a value against it.
        /// </summary>
        private static int _LengthSySlow = 3;
        public static int LengthSySlow
        { get { return _LengthSySlow; } }

        private char _Kategoria;
        /// <summary>
        /// Maps the one-letter category code, kept in Kategoria as a char, to its label.
        /// Kategoria_OPIS searches it by comparing Item1 with the char turned into a string, so
        /// every code must stay a single letter. The array is public and static, so any change to
        /// it is seen by every instance.
        /// </summary>
        public static Tuple<string, string>[] KategoriaWartosci = {
             new Tuple<string, string>("K", "Kontrahenci")
            ,new Tuple<string, string>("O", "Osoby")
            ,new Tuple<string, string>("S", "Struktura organizacyjna")
            ,new Tuple<string, string>("R", "Rodzaje kosztów")
            ,new Tuple<string, string>("I", "Inne")
            ,new Tuple<string, string>("X", "Tabele stałe INFRA")
        };

        private string _Kategoria_OPIS;
        private char _CechaKat;
        private short _LpPrezentacji;
        private string _NzSlow = string.Empty;
        private static int _LengthNzSlow = 35;
        public static int LengthNzSlow
        { get { return _LengthNzSlow; } }

        private string _KlasaDanych = string.Empty;
        private static int _LengthKlasaDanych = 3;
        public static int LengthKlasaDanych
        { get { return _LengthKlasaDanych; } }

        private string _NzKlasyDanych = string.Empty;
        private static int _LengthNzKlasyDanych = 35;
        public static int LengthNzKlasyDanych
        { get { return _LengthNzKlasyDanych; } }

        private char _TypSymb;
        private short _DlSymbInst;
        private short _DlSymbUzyt;
        private bool _CzySymbWgStrukt;
        private char _KonstrukcjaWykazu;
        private string _Opis = string.Empty;
        private static int _LengthOpis = 80;
        public static int LengthOpis
        { get { return _LengthOpis; } }

        private string _ZakresOd = string.Empty;
        private static int _LengthZakresOd = 30;
        public static int LengthZakresOd
        { get { return _LengthZakresOd; } }

        private string _ZakresDo = string.Empty;
        private static int _LengthZakresDo = 30;
        public static int LengthZakresDo
        { get { return _LengthZakresDo; } }

        private bool _NrAuto;
        private bool _PodzOkresy;
        private string _Tabela = string.Empty;
        private static int _LengthTabela = 60;
        public static int LengthTabela
        { get { return _LengthTabela; } }

        /// <summary>
        /// Unlike most text fields this starts as null, which tells the SymbolModulu_OPIS getter
        /// that there is no module to look up.
        /// </summary>
        private string _SymbolModulu;
        private static int _LengthSymbolModulu = 10;
        public static int LengthSymbolModulu
        { get { return _LengthSymbolModulu; } }

        /// <summary>
        /// Cache for the module name. Null means not yet known, and the getter then starts a
        /// lookup; it is filled either from the join column in ReaderToObject or by the
        /// asynchronous load.
        /// </summary>
        private string _SymbolModulu_OPIS;
        private bool _Akceptacja;
        private bool _UdostepnioneFK;
        private string _OperA = string.Empty;
        private static int _LengthOperA = 10;
        public static int LengthOperA
        { get { return _LengthOperA; } }

        /// <summary>
        /// ReaderToObject and DataRow2Entity leave this at DateTime.MinValue when the stored value
        /// is NULL.
        /// </summary>
        private DateTime _DataCzasA = DateTime.MinValue;
        private string _Obraz = string.Empty;
        private static int _LengthObraz = 30;
        public static int LengthObraz
        { get { return _LengthObraz; } }

        /// <summary>
        /// Operators allowed in filter conditions. They are written in upper case because
        /// CzyPoprawnyParametr trims and upper-cases the operator before looking it up here; any
        /// other text, such as IN, rejects the whole filter.
        /// </summary>
        private static readonly string[] DozwoloneOperatory = { "=", "<>", "!=", "<", ">", "<=", ">=", "LIKE", "NOT LIKE" };

        //właściwości klasy
        [Infra.Attributes.SearchMember()]
        [Infra.Attributes.ColumnMember(Infra.Enums.InfraModelSelectorColumnTypes.LongString, "Symbol", 2)]
        [Infra.Attributes.ValueMember()]
        public string SySlow
        {
            // Changing the symbol changes the object's identity for Equals, GetHashCode and
            // ModelKlucz. After a rename, Zmien needs the old symbol to find the row.
            get { return _SySlow; }
            set
            { SetProperty(ref _SySlow, value); }
        }//SySlow

        [Infra.Attributes.ColumnMember(Infra.Enums.InfraModelSelectorColumnTypes.LongString, "Kategoria", 1)]
        public char Kategoria
        {
            // '\0' is the unset value. Dodaj and Zmien send it as NULL, and Kategoria_OPIS maps it
            // to null.
            get { return _Kategoria; }
            set
            {
                SetProperty(ref _Kategoria, value);
                // The label is computed from Kategoria, so setting Kategoria is also reported as a
                // change of Kategoria_OPIS.
                OnPropertyChanged("Kategoria_OPIS");
            }
        }//Kategoria

        public string Kategoria_OPIS
        {
            get
            {
                // Linear search of the code table. For example, Kategoria 'S' gives "Struktura
                // organizacyjna", while '\0' or a code not in the table gives null.
                var element = KategoriaWartosci.Where(w => w.Item1 == Kategoria.ToString()).FirstOrDefault();
                if (element != null)
                    return element.Item2;
                return null;
            }
            set { SetProperty(ref _Kategoria_OPIS, value); }
        }//Kategoria_OPIS

        public char CechaKat
        {
            get { return _CechaKat; }
            set
            { SetProperty(ref _CechaKat, value); }
        }//CechaKat

        public short LpPrezentacji
        {
            get { return _LpPrezentacji; }
            set
            { SetProperty(ref _LpPrezentacji, value); }
        }//LpPrezentacji

        [Infra.Attributes.SearchMember()]
        [Infra.Attributes.ColumnMember(Infra.Enums.InfraModelSelectorColumnTypes.LongString, "Nazwa", 3)]
        [Infra.Attributes.DisplayMember()]
        public string NzSlow
        {
            get { return _NzSlow; }
            set
            {
                SetProperty(ref _NzSlow, value);
                // ModelOpisProsty returns DajOpis, which is NzSlow, so a new name is also reported
                // as a new simple description.
                OnPropertyChanged("ModelOpisProsty");
            }
        }//NzSlow

        public string KlasaDanych
        {
            get { return _KlasaDanych; }
            set
            { SetProperty(ref _KlasaDanych, value); }
        }//KlasaDanych

        public string NzKlasyDanych
        {
            get { return _NzKlasyDanych; }
            set
            { SetProperty(ref _NzKlasyDanych, value); }
        }//NzKlasyDanych

        public char TypSymb
        {
            get { return _TypSymb; }
            set
            { SetProperty(ref _TypSymb, value); }
        }//TypSymb

        public short DlSymbInst
        {
            get { return _DlSymbInst; }
            set
            { SetProperty(ref _DlSymbInst, value); }
        }//DlSymbInst

        public short DlSymbUzyt
        {
            get { return _DlSymbUzyt; }
            set
            { SetProperty(ref _DlSymbUzyt, value); }
        }//DlSymbUzyt

        public bool CzySymbWgStrukt
        {
            get { return _CzySymbWgStrukt; }
            set
            { SetProperty(ref _CzySymbWgStrukt, value); }
        }//CzySymbWgStrukt

        public char KonstrukcjaWykazu
        {
            get { return _KonstrukcjaWykazu; }
            set
            { SetProperty(ref _KonstrukcjaWykazu, value); }
        }//KonstrukcjaWykazu

        public string Opis
        {
            get { return _Opis; }
            set
            { SetProperty(ref _Opis, value); }
        }//Opis

        public string ZakresOd
        {
            get { return _ZakresOd; }
            set
            { SetProperty(ref _ZakresOd, value); }
        }//ZakresOd

        public string ZakresDo
        {
            get { return _ZakresDo; }
            set
            { SetProperty(ref _ZakresDo, value); }
        }//ZakresDo

        public bool NrAuto
        {
            get { return _NrAuto; }
            set
            { SetProperty(ref _NrAuto, value); }
        }//NrAuto

        public bool PodzOkresy
        {
            get { return _PodzOkresy; }
            set
            { SetProperty(ref _PodzOkresy, value); }
        }//PodzOkresy

        /// <summary>
        /// Nazwa tabeli fizycznej
        /// </summary>
        public string Tabela
        {
            get { return _Tabela; }
            set
            { SetProperty(ref _Tabela, value); }
        }//Tabela

        public string SymbolModulu
        {
            get { return _SymbolModulu; }
            set
            {
                // The comparison has to come before SetProperty, because once the field holds the
                // new value the change can no longer be detected. Assigning the same symbol again
                // keeps the cached name.
                if (_SymbolModulu != value)
                    _SymbolModulu_OPIS = null;
                SetProperty(ref _SymbolModulu, value);
                // The cached module name is cleared when the symbol changes, and raising the
                // change lets the description getter load the name of the new module.
                OnPropertyChanged("SymbolModulu_OPIS");
            }
        }//SymbolModulu

        public string SymbolModulu_OPIS
        {
            get
            {
                // The lookup starts only when a module symbol exists and no name is cached. This
                // read may still return null; the name arrives later, when GetSymbolModulu_Opis
                // assigns it through the setter.
                if ((_SymbolModulu_OPIS == null) && (SymbolModulu != null))
                    GetSymbolModulu_Opis();
                return _SymbolModulu_OPIS;
            }
            // Both the join result in ReaderToObject and the asynchronous lookup fill the cache
            // through this setter.
            set { SetProperty(ref _SymbolModulu_OPIS, value); }
        }//SymbolModulu_OPIS

        public async Task<Result<XModuly>> GetSymbolModulu_Object()
        {
            // Fetches the module record for the current symbol. With no symbol set, the call
            // receives null.
            return await XModuly.DajObiekt(_SymbolModulu);
        }//GetSymbolModulu_Object

        private async void GetSymbolModulu_Opis()
        {
            // Runs without being awaited, started from the SymbolModulu_OPIS getter. On an error
            // result the cache stays null, so the next read of the name starts another lookup.
            Result<XModuly> result = await GetSymbolModulu_Object();
            if (!result.HasErrors)
                SymbolModulu_OPIS = result.Value.DajOpis();
        }//GetSymbolModulu_Opis

        /// <summary>
        /// Słownik zatwierdzony do używania przez użytkowników
        /// </summary>
        public bool Akceptacja
        {
            get { return _Akceptacja; }
            set
            { SetProperty(ref _Akceptacja, value); }
        }//Akceptacja

        /// <summary>
        /// Czy słownik jest wg konwencji symbolu konta podstawowego w FK
        /// </summary>
        public bool UdostepnioneFK
        {
            get { return _UdostepnioneFK; }
            set
            { SetProperty(ref _UdostepnioneFK, value); }
        }//UdostepnioneFK
        public string OperA
        {
            get { return _OperA; }
            set
            { SetProperty(ref _OperA, value); }
        }//OperA

        public DateTime DataCzasA
        {
            get { return _DataCzasA; }
            set
            { SetProperty(ref _DataCzasA, value); }
        }//DataCzasA

        public string Obraz
        {
            get { return _Obraz; }
            set
            { SetProperty(ref _Obraz, value); }
        }//Obraz


        public override string ModelOpisProsty
        {
            get
            {
                // The entry's name doubles as its description, so the model-level texts follow
                // NzSlow.
                return DajOpis();
            }
        }//ModelOpisProsty

        public override string ModelOpisZlozony
        {
            get
            {
                // There is no separate composite form; it repeats the simple description.
                return ModelOpisProsty;
            }
        }//ModelOpisZlozony

        public override string ModelKlucz
        {
            get
            {
                // The record key is the symbol alone, the same value Equals compares.
                return SySlow.ToString();
            }
        }//ModelKlucz


        public override bool Equals(object obj)
        {
            // The exact runtime type must match, so an instance of a derived class never equals a
            // plain XNagObEw, even with the same symbol.
            if (obj == null || this.GetType() != obj.GetType())
                return false;

            XNagObEw p = (XNagObEw)obj;
            // Only the symbol is compared, with ordinal string equality. For example, two objects
            // with SySlow "ABC" are equal even when their NzSlow or Kategoria differ.
            if (p.SySlow == SySlow)
                return true;
            return false;
        }//Equals

        public override int GetHashCode()
        {
            // Hashes the symbol text, so objects that are equal under Equals get the same hash.
            // The concatenations with empty strings do not change the text.
            return (String.Concat("", SySlow.ToString()) + "").GetHashCode();
        }//GetHashCode

        public string DajOpis()
        {
            // Serves IDajOpis and is the source of ModelOpisProsty.
            return NzSlow;
        }//DajOpis

        /// <summary>
        /// JsonIgnore keeps Newtonsoft.Json from serializing this property, since reading it runs a
        /// query on every access.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public ObservableCollection<GarmeTor.Obszary.Kontrahenci.XSlKth> XSlKthDlaSySlowCollection
        {
            get
            {
                // Builds a single equality filter on this entry's symbol, so only XSlKth rows with
                // the same SySlow come back. The call waits on .Result until the query ends, each
                // read runs the query again and builds a new collection, and an error result gives
                // null rather than an empty collection.
                List<FilterParameter> parametry = new List<FilterParameter>() { new FilterParameter { Operator = "=", ParameterName = "SySlow", Value = this.SySlow } };
                Result<IEnumerable<GarmeTor.Obszary.Kontrahenci.XSlKth>> result = GarmeTor.Obszary.Kontrahenci.XSlKth.DajWszystkoFilterByParameterList(parametry).Result;
                if (result.HasErrors) return null;
                return new ObservableCollection<GarmeTor.Obszary.Kontrahenci.XSlKth>(result.Value);
            }
        }//XSlKthDlaSySlowCollection

        /// <summary>
        /// Zwraca wszystkie obiekty
        /// </summary>
        public static async Task<Result<IEnumerable<XNagObEw>>> DajWszystko(SqlTransaction trn = null)
        {
            // In the web application no SQL runs here: the arguments go to the server through
            // GetResultPOST, and its result is returned as it is.
            if (Aplikacja.App.IsWebApp)
                return await WebAPICommonClient.GetResultPOST<Result<IEnumerable<XNagObEw>>>(param: new[] { trn });
            try
            {
                List<XNagObEw> listaElementow = new List<XNagObEw>();

                // The command comes from GetCommand with the caller's transaction, if any. Whether
                // its connection is already open decides who closes it.
                SqlCommand cmd = GetCommand(trn);
                // This column order is the contract for ReaderToObject's positional mode: the 26
                // columns of t1 sit at positions 0 to 25, followed by the module name. The left
                // join keeps rows with no matching XModuly entry, and those rows get a NULL name.
                cmd.CommandText = "SELECT t1.SySlow, t1.Kategoria, t1.CechaKat, t1.LpPrezentacji, t1.NzSlow, t1.KlasaDanych, t1.NzKlasyDanych, t1.TypSymb, t1.DlSymbInst, t1.DlSymbUzyt, t1.CzySymbWgStrukt, t1.KonstrukcjaWykazu, t1.Opis, t1.ZakresOd, t1.ZakresDo, t1.NrAuto, t1.PodzOkresy, t1.Tabela, t1.SymbolModulu, t1.Akceptacja, t1.UdostepnioneFK, t1.OperA, t1.DataCzasA, t1.Obraz, t1.Oper, t1.DataCzas, t2.Nazwa as SymbolModulu_OPIS FROM XNagObEw t1 LEFT OUTER JOIN XModuly t2 ON t2.SymbolModulu = t1.SymbolModulu";

                // An already open connection belongs to the caller and is left open. Otherwise
                // this method opens it and closes it in the finally block.
                var zamknijConn = true;
                if (cmd.Connection.State == System.Data.ConnectionState.Open)
                    zamknijConn = false;
                else
                    cmd.Connection.Open();

                try
                {
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        // Each row becomes a new object. An empty table gives a successful empty
                        // list, not an error.
                        while (reader.Read())
                            listaElementow.Add(ReaderToObject(reader));
                        reader.Close();
                    }
                }
                finally
                {
                    // The close also runs when reading throws, and the error is then returned
                    // through the catch below.
                    if (zamknijConn && cmd.Connection.State == System.Data.ConnectionState.Open)
                        cmd.Connection.Close();
                }
                // The outer try also covers opening the connection and mapping rows, so any
                // exception there becomes an error result instead of propagating.
                return Result<IEnumerable<XNagObEw>>.Success(listaElementow);
            }
            catch (Exception exc)
            { return Result<IEnumerable<XNagObEw>>.Error("Błąd pobierania danych", exc.Message, exc); }
        }//DajWszystko

        /// <summary>
        /// Zwraca wszystkie obiekty o wg kryteriów da filtru
        /// </summary>
        public static async Task<Result<IEnumerable<XNagObEw>>> DajWszystkoFilterByParameterList(List<FilterParameter> parameters, SqlTransaction trn = null)
        {
            if (Aplikacja.App.IsWebApp)
                return await WebAPICommonClient.GetResultPOST<Result<IEnumerable<XNagObEw>>>(param: new object[] { parameters, trn });
            try
            {
                List<XNagObEw> listaElementow = new List<XNagObEw>();
                //utworzenie obiektu command
                SqlCommand cmd = GetCommand(trn);

                // Same column list as DajWszystko, so ReaderToObject can read it by position.
                string commandText = "SELECT t1.SySlow, t1.Kategoria, t1.CechaKat, t1.LpPrezentacji, t1.NzSlow, t1.KlasaDanych, t1.NzKlasyDanych, t1.TypSymb, t1.DlSymbInst, t1.DlSymbUzyt, t1.CzySymbWgStrukt, t1.KonstrukcjaWykazu, t1.Opis, t1.ZakresOd, t1.ZakresDo, t1.NrAuto, t1.PodzOkresy, t1.Tabela, t1.SymbolModulu, t1.Akceptacja, t1.UdostepnioneFK, t1.OperA, t1.DataCzasA, t1.Obraz, t1.Oper, t1.DataCzas, t2.Nazwa as SymbolModulu_OPIS FROM XNagObEw t1 LEFT OUTER JOIN XModuly t2 ON t2.SymbolModulu = t1.SymbolModulu";

                // A null or empty parameter list adds no WHERE clause, so all rows come back as in
                // DajWszystko.
                if ((parameters != null) && (parameters.Count() > 0))
                {
                    //tworzenie parametrów sql
                    bool first = false;
                    // first turns true after the first condition, so AND is placed only between
                    // conditions.
                    StringBuilder builder = new StringBuilder();
                    builder.Append(commandText);
                    builder.Append(" WHERE ");
                    for (int i = 0; i < parameters.Count; i++)
                    {
                        var parameter = parameters[i];
                        // Each parameter is checked before anything runs. A single bad parameter
                        // returns an error for the whole call, before any SQL executes or the
                        // connection is opened.
                        if (!CzyPoprawnyParametr(parameter))
                            return Result<IEnumerable<XNagObEw>>.Error("Błąd pobierania danych", "Nieprawidłowy parametr filtru");
                        if (first)
                            builder.Append(" AND ");
                        first = true;
                        // The column name and operator are written into the SQL text, which is why
                        // they are checked first; only the value travels as a parameter. For the
                        // filters SySlow = "ABC" and Kategoria <> "K", the text gets " WHERE
                        // t1.SySlow = @0SySlow AND t1.Kategoria <> @1Kategoria". The index prefix
                        // keeps parameter names distinct when one column appears twice, as in a
                        // range built from >= and <=.
                        builder.Append(String.Format("t1.{0} {1} @{2}{3}", parameter.ParameterName, parameter.Operator, i, parameter.ParameterName));
                        // A null value is sent as DBNull. Under standard SQL null rules, a
                        // comparison such as = or LIKE against NULL matches no row.
                        cmd.Parameters.AddWithValue($"@{i}{parameter.ParameterName}", parameter.Value ?? DBNull.Value);
                    }
                    commandText = builder.ToString();
                }
                cmd.CommandText = commandText;

                var zamknijConn = true;
                if (cmd.Connection.State == System.Data.ConnectionState.Open)
                    zamknijConn = false;
                else
                    cmd.Connection.Open();

                try
                {
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                            listaElementow.Add(ReaderToObject(reader));
                        reader.Close();
                    }
                }
                finally
                {
                    if (zamknijConn && cmd.Connection.State == System.Data.ConnectionState.Open)
                        cmd.Connection.Close();
                }
                return Result<IEnumerable<XNagObEw>>.Success(listaElementow);
            }
            catch (Exception exc)
            { return Result<IEnumerable<XNagObEw>>.Error("Błąd pobierania danych", exc.Message, exc); }
        }//DajWszystkoFilterByParameterList

        private static bool CzyPoprawnyParametr(FilterParameter parameter)
        {
            // A missing parameter, name or operator fails the check instead of throwing.
            if (parameter == null || parameter.ParameterName == null || parameter.Operator == null)
                return false;
            // The name must look like a plain identifier: "SySlow" and "Lp_2" pass, while "1x",
            // "t1.SySlow" and "SySlow;--" fail. A name that is not a real column passes here,
            // fails in SQL, and comes back as an error result through the catch in the caller. The
            // operator is compared after Trim and ToUpperInvariant, so " not like " passes, but
            // the untrimmed text is what goes into the SQL.
            return Regex.IsMatch(parameter.ParameterName, "^[A-Za-z_][A-Za-z0-9_]*$")
                && DozwoloneOperatory.Contains(parameter.Operator.Trim().ToUpperInvariant());
        }//CzyPoprawnyParametr

        public static async Task<Result<XNagObEw>> DajObiekt(string _SySlow, SqlTransaction trn = null)
        {
            if (Aplikacja.App.IsWebApp)
                return await WebAPICommonClient.GetResultPOST<Result<XNagObEw>>(param: new object[] { _SySlow, trn });
            // Unlike the list methods, this one has no catch, so a database error faults the
            // returned task instead of coming back as an error result.
            XNagObEw obiekt = null;
            SqlCommand cmd = GetCommand(trn);
            cmd.CommandText = "SELECT t1.SySlow, t1.Kategoria, t1.CechaKat, t1.LpPrezentacji, t1.NzSlow, t1.KlasaDanych, t1.NzKlasyDanych, t1.TypSymb, t1.DlSymbInst, t1.DlSymbUzyt, t1.CzySymbWgStrukt, t1.KonstrukcjaWykazu, t1.Opis, t1.ZakresOd, t1.ZakresDo, t1.NrAuto, t1.PodzOkresy, t1.Tabela, t1.SymbolModulu, t1.Akceptacja, t1.UdostepnioneFK, t1.OperA, t1.DataCzasA, t1.Obraz, t1.Oper, t1.DataCzas, t2.Nazwa as SymbolModulu_OPIS FROM XNagObEw t1 LEFT OUTER JOIN XModuly t2 ON t2.SymbolModulu = t1.SymbolModulu WHERE t1.SySlow=@SySlow";
            // A null symbol becomes NULL, and SySlow=NULL matches nothing, so that call ends in
            // OBJECTNOTFOUND.
            cmd.Parameters.AddWithValue("@SySlow", _SySlow ?? (object)DBNull.Value);

            var zamknijConn = true;
            if (cmd.Connection.State == System.Data.ConnectionState.Open)
                zamknijConn = false;
            else
                cmd.Connection.Open();

            try
            {
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    // Only the first row is mapped; any further rows are ignored.
                    if (reader.Read())
                        obiekt = ReaderToObject(reader);
                    reader.Close();
                }
            }
            finally
            {
                if (zamknijConn && cmd.Connection.State == System.Data.ConnectionState.Open)
                    cmd.Connection.Close();
            }

            // A missing row is reported as an error result with the code OBJECTNOTFOUND rather
            // than as a null value, so callers must test HasErrors.
            if (obiekt != null)
                return Result<XNagObEw>.Success(obiekt);
            else
                return Result<XNagObEw>.Error("OBJECTNOTFOUND");
        }//DajObiekt

        /// <summary>
        /// Dodaje do bazy nowe XNagObEw
        /// </summary>
        /// <param name="trn"></param>
        /// <returns></returns> 
        public async Task<Result<XNagObEw>> Dodaj(SqlTransaction trn = null)
        {
            // In the web application, the object itself goes to the server as the request body,
            // together with the transaction argument.
            if (Aplikacja.App.IsWebApp)
                return await WebAPICommonClient.GetResultPOST<Result<XNagObEw>>(this, new object[] { trn });

            bool internalTransaction = false;
            // With no transaction from the caller, this method makes its own and commits or rolls
            // it back itself. With one passed in, it does neither and leaves that to the caller.
            if (trn == null)
            {
                trn = GetTransaction();
                internalTransaction = true;
            }
            SqlCommand cmd = GetCommand(trn);
            cmd.CommandText = "INSERT INTO XNagObEw(SySlow, Kategoria, CechaKat, LpPrezentacji, NzSlow, KlasaDanych, NzKlasyDanych, TypSymb, DlSymbInst, DlSymbUzyt, CzySymbWgStrukt, KonstrukcjaWykazu, Opis, ZakresOd, ZakresDo, NrAuto, PodzOkresy, Tabela, SymbolModulu, Akceptacja, UdostepnioneFK, OperA, DataCzasA, Obraz, Oper, DataCzas) VALUES (@SySlow, @Kategoria, @CechaKat, @LpPrezentacji, @NzSlow, @KlasaDanych, @NzKlasyDanych, @TypSymb, @DlSymbInst, @DlSymbUzyt, @CzySymbWgStrukt, @KonstrukcjaWykazu, @Opis, @ZakresOd, @ZakresDo, @NrAuto, @PodzOkresy, @Tabela, @SymbolModulu, @Akceptacja, @UdostepnioneFK, @OperA, @DataCzasA, @Obraz, @Oper, @DataCzas)";
            cmd.Parameters.AddWithValue("@SySlow", SySlow ?? (object)DBNull.Value);
            // Value types boxed to object are never null, so this fallback never applies to them:
            // DataCzasA is written as DateTime.MinValue, not as NULL. A char goes as a one-letter
            // string (SqlClient takes no char), and a default char '\0' as NULL.
            cmd.Parameters.AddWithValue("@Kategoria", Kategoria == '\0' ? DBNull.Value : (object)Kategoria.ToString());
            cmd.Parameters.AddWithValue("@CechaKat", CechaKat == '\0' ? DBNull.Value : (object)CechaKat.ToString());
            cmd.Parameters.AddWithValue("@LpPrezentacji", (object)LpPrezentacji ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@NzSlow", NzSlow ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@KlasaDanych", KlasaDanych ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@NzKlasyDanych", NzKlasyDanych ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@TypSymb", TypSymb == '\0' ? DBNull.Value : (object)TypSymb.ToString());
            cmd.Parameters.AddWithValue("@DlSymbInst", (object)DlSymbInst ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@DlSymbUzyt", (object)DlSymbUzyt ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@CzySymbWgStrukt", (object)CzySymbWgStrukt ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@KonstrukcjaWykazu", KonstrukcjaWykazu == '\0' ? DBNull.Value : (object)KonstrukcjaWykazu.ToString());
            cmd.Parameters.AddWithValue("@Opis", Opis ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@ZakresOd", ZakresOd ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@ZakresDo", ZakresDo ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@NrAuto", (object)NrAuto ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@PodzOkresy", (object)PodzOkresy ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Tabela", Tabela ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@SymbolModulu", SymbolModulu ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@Akceptacja", (object)Akceptacja ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@UdostepnioneFK", (object)UdostepnioneFK ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@OperA", OperA ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@DataCzasA", (object)DataCzasA ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Obraz", Obraz ?? (object)DBNull.Value);
            // Oper and DataCzas are not declared in this class. Their current values are stored as
            // they are; this method does not set them.
            cmd.Parameters.AddWithValue("@Oper", Oper ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@DataCzas", (object)DataCzas ?? DBNull.Value);

            var zamknijConn = true;
            if (cmd.Connection.State == System.Data.ConnectionState.Open)
                zamknijConn = false;
            else
                cmd.Connection.Open();

            Result<XNagObEw> result = null;
            try
            {
                // The count is the number of rows affected. Zero means nothing was inserted and is
                // reported as RECORDNOTINSERTED.
                int i = cmd.ExecuteNonQuery();
                if (i > 0)
                    result = Result<XNagObEw>.Success(this);
                else
                    result = Result<XNagObEw>.Error("Nie dopisano pozycji", "RECORDNOTINSERTED");

                // The else belongs to the inner if, so the own transaction is committed when a row
                // was written and rolled back when none was.
                if (internalTransaction)
                    if (i > 0)
                        trn.Commit();
                    else
                        trn.Rollback();
            }
            catch (Exception exc)
            {
                // An exception, such as a constraint violation, rolls back the own transaction and
                // becomes an error result. An external transaction is left for the caller to roll
                // back.
                if (internalTransaction)
                    trn.Rollback();
                result = Result<XNagObEw>.Error(exc.Message, "RECORDNOTINSERTED", exc);
            }
            finally
            {
                // The connection is closed when this method opened it or created the transaction,
                // even if it was already open on entry.
                if ((zamknijConn || internalTransaction) && cmd != null && cmd.Connection.State == System.Data.ConnectionState.Open)
                    cmd.Connection.Close();
            }

            // On success the result holds this same instance, not a row read back from the
            // database.
            return result;
        }//Dodaj

        /// <summary>
        /// Zmienia w bazie wybrany XNagObEw
        /// </summary>
        /// <param name="_OldSySlow"></param>
        /// <param name="trn"></param>
        /// <returns></returns>
        public async Task<Result<XNagObEw>> Zmien(string _OldSySlow, SqlTransaction trn = null)
        {
            if (Aplikacja.App.IsWebApp)
                return await WebAPICommonClient.GetResultPOST<Result<XNagObEw>>(this, new object[] { _OldSySlow, trn }); ;

            bool internalTransaction = false;
            if (trn == null)
            {
                trn = GetTransaction();
                internalTransaction = true;
            }
            SqlCommand cmd = GetCommand(trn);
            // The row is found by the old symbol, and every column, SySlow included, is
            // overwritten, so the key can be renamed. With _OldSySlow "ABC" and SySlow "ABD", row
            // ABC becomes ABD; passing the current symbol updates the row in place.
            cmd.CommandText = "UPDATE XNagObEw SET SySlow=@SySlow, Kategoria=@Kategoria, CechaKat=@CechaKat, LpPrezentacji=@LpPrezentacji, NzSlow=@NzSlow, KlasaDanych=@KlasaDanych, NzKlasyDanych=@NzKlasyDanych, TypSymb=@TypSymb, DlSymbInst=@DlSymbInst, DlSymbUzyt=@DlSymbUzyt, CzySymbWgStrukt=@CzySymbWgStrukt, KonstrukcjaWykazu=@KonstrukcjaWykazu, Opis=@Opis, ZakresOd=@ZakresOd, ZakresDo=@ZakresDo, NrAuto=@NrAuto, PodzOkresy=@PodzOkresy, Tabela=@Tabela, SymbolModulu=@SymbolModulu, Akceptacja=@Akceptacja, UdostepnioneFK=@UdostepnioneFK, OperA=@OperA, DataCzasA=@DataCzasA, Obraz=@Obraz, Oper=@Oper, DataCzas=@DataCzas WHERE SySlow=@OldSySlow";
            cmd.Parameters.AddWithValue("@SySlow", SySlow ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@Kategoria", Kategoria == '\0' ? DBNull.Value : (object)Kategoria.ToString());
            cmd.Parameters.AddWithValue("@CechaKat", CechaKat == '\0' ? DBNull.Value : (object)CechaKat.ToString());
            cmd.Parameters.AddWithValue("@LpPrezentacji", (object)LpPrezentacji ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@NzSlow", NzSlow ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@KlasaDanych", KlasaDanych ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@NzKlasyDanych", NzKlasyDanych ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@TypSymb", TypSymb == '\0' ? DBNull.Value : (object)TypSymb.ToString());
            cmd.Parameters.AddWithValue("@DlSymbInst", (object)DlSymbInst ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@DlSymbUzyt", (object)DlSymbUzyt ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@CzySymbWgStrukt", (object)CzySymbWgStrukt ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@KonstrukcjaWykazu", KonstrukcjaWykazu == '\0' ? DBNull.Value : (object)KonstrukcjaWykazu.ToString());
            cmd.Parameters.AddWithValue("@Opis", Opis ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@ZakresOd", ZakresOd ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@ZakresDo", ZakresDo ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@NrAuto", (object)NrAuto ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@PodzOkresy", (object)PodzOkresy ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Tabela", Tabela ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@SymbolModulu", SymbolModulu ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@Akceptacja", (object)Akceptacja ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@UdostepnioneFK", (object)UdostepnioneFK ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@OperA", OperA ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@DataCzasA", (object)DataCzasA ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Obraz", Obraz ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@Oper", Oper ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("@DataCzas", (object)DataCzas ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@OldSySlow", _OldSySlow ?? (object)DBNull.Value);

            var zamknijConn = true;
            if (cmd.Connection.State == System.Data.ConnectionState.Open)
                zamknijConn = false;
            else
                cmd.Connection.Open();

            Result<XNagObEw> result = null;
            try
            {
                // Zero rows affected, for example when no row has the old symbol, gives
                // RECORDNOTMODIFIED and rolls back the own transaction.
                int i = cmd.ExecuteNonQuery();
                if (i > 0)
                    result = Result<XNagObEw>.Success(this);
                else
                    result = Result<XNagObEw>.Error("Nie zmieniono żadnej pozycji", "RECORDNOTMODIFIED");

                if (internalTransaction)
                    if (i > 0)
                        trn.Commit();
                    else
                        trn.Rollback();
            }
            catch (Exception exc)
            {
                if (internalTransaction)
                    trn.Rollback();
                result = Result<XNagObEw>.Error(exc.Message, "RECORDNOTMODIFIED", exc);
            }
            finally
            {
                if ((zamknijConn || internalTransaction) && cmd != null && cmd.Connection.State == System.Data.ConnectionState.Open)
                    cmd.Connection.Close();
            }

            return result;
        }//Zmien

        /// <summary>
        /// Usuwa z bazy XNagObEw.
        /// </summary>
        /// <param name="trn"></param>
        /// <returns></returns>
        public async Task<Result<bool>> Usun(SqlTransaction trn = null)
        {
            if (Aplikacja.App.IsWebApp)
                return await WebAPICommonClient.GetResultPOST<Result<bool>>(this, new object[] { trn }); ;

            bool internalTransaction = false;
            if (trn == null)
            {
                trn = GetTransaction();
                internalTransaction = true;
            }
            Result<bool> result = null;
            bool closeCnn = true;
            SqlCommand cmd = null;
            // The user and time are set on this object before the update below, so that update
            // writes them into the row just before it is deleted.
            Oper = Aplikacja.App.Login;
            DataCzas = DateTime.Now;
            try
            {
                //jako nieaktywne jest wykonywany zawsze jeszcze update (kopia archiwalnej wersji)
                Result<XNagObEw> zmiana = await Zmien(SySlow, trn);

                // Zmien received the transaction from this method, so for Zmien it is external and
                // Zmien neither commits nor rolls it back. Its result is checked only after the
                // delete command is built and the connection handled, so a failed update still
                // passes through the finally that closes the connection.
                cmd = GetCommand(trn);
                cmd.CommandText = "DELETE FROM XNagObEw WHERE SySlow=@SySlow";
                cmd.Parameters.AddWithValue("@SySlow", SySlow ?? (object)DBNull.Value);

                if (cmd.Connection.State == System.Data.ConnectionState.Open)
                    closeCnn = false;
                else
                    cmd.Connection.Open();

                // A failed update aborts the delete through the catch below, which rolls back the
                // own transaction and reports RECORDNOTDELETED with this message.
                if (zmiana.HasErrors)
                    throw new InvalidOperationException("Nie zapisano kopii archiwalnej pozycji");

                int i = cmd.ExecuteNonQuery();

                // Zero rows deleted rolls back the own transaction, which also undoes the update
                // made through Zmien.
                if (i > 0)
                    result = Result<bool>.Success(true);
                else
                    result = Result<bool>.Error("Nie usunięto żadnej pozycji", "RECORDNOTDELETED");

                if (internalTransaction)
                    if (i > 0)
                        trn.Commit();
                    else
                        trn.Rollback();
            }
            catch (Exception exc)
            {
                if (internalTransaction)
                    trn.Rollback();
                result = Result<bool>.Error(exc.Message, "RECORDNOTDELETED", exc);
            }
            finally
            {
                // cmd is still null if Zmien throws before the delete command exists; the null
                // check then skips the close.
                if ((closeCnn || internalTransaction) && cmd != null && cmd.Connection.State == System.Data.ConnectionState.Open)
                    cmd.Connection.Close();
            }
            return result;
        }//Usun

        /// <summary>
        /// Wypełnia obiekt na podstawie SqlDataReader
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="uzyjNazwKolumnZamiastIndexow">Jeżeli true to nazwy kolumn w reader.GetOrdinal musza zgadzac sie z nazwami w obiekcie SQL, jeżeli false to kolejność kolumn musi być zachowana dla reader</param>
        /// <returns></returns>
        public static XNagObEw ReaderToObject(SqlDataReader reader, bool uzyjNazwKolumnZamiastIndexow = false)
        {
            // -1 marks a column that is absent in named mode.
            int ord = -1;
            XNagObEw item = new XNagObEw();
            // Positional mode, the default, reads columns 0 to 25 in the order of the SELECT lists
            // in this class. A query with another order or extra leading columns would put values
            // into the wrong properties or fail on a type mismatch.
            if (!uzyjNazwKolumnZamiastIndexow)
            {
                //kolejność wg kolejności odczytu z bazy (to kolejność z tabeli) a nie z pozycji pojawiającej się w klasie modelu
                ord = 0;
                if (!reader.IsDBNull(ord))
                    item.SySlow = reader.GetString(ord);
                ord++;

                // Char columns take the first character of the string, so "K" gives 'K'. An empty
                // string in such a column throws IndexOutOfRangeException.
                if (!reader.IsDBNull(ord))
                    item.Kategoria = reader.GetString(ord)[0];
                ord++;

                if (!reader.IsDBNull(ord))
                    item.CechaKat = reader.GetString(ord)[0];
                ord++;

                // GetInt16 requires a smallint column; a column of another type makes the read
                // throw.
                if (!reader.IsDBNull(ord))
                    item.LpPrezentacji = reader.GetInt16(ord);
                ord++;

                if (!reader.IsDBNull(ord))
                    item.NzSlow = reader.GetString(ord);
                ord++;

                if (!reader.IsDBNull(ord))
                    item.KlasaDanych = reader.GetString(ord);
                ord++;

                if (!reader.IsDBNull(ord))
                    item.NzKlasyDanych = reader.GetString(ord);
                ord++;

                if (!reader.IsDBNull(ord))
                    item.TypSymb = reader.GetString(ord)[0];
                ord++;

                if (!reader.IsDBNull(ord))
                    item.DlSymbInst = reader.GetInt16(ord);
                ord++;

                if (!reader.IsDBNull(ord))
                    item.DlSymbUzyt = reader.GetInt16(ord);
                ord++;

                if (!reader.IsDBNull(ord))
                    item.CzySymbWgStrukt = reader.GetBoolean(ord);
                ord++;

                if (!reader.IsDBNull(ord))
                    item.KonstrukcjaWykazu = reader.GetString(ord)[0];
                ord++;

                if (!reader.IsDBNull(ord))
                    item.Opis = reader.GetString(ord);
                ord++;

                if (!reader.IsDBNull(ord))
                    item.ZakresOd = reader.GetString(ord);
                ord++;

                if (!reader.IsDBNull(ord))
                    item.ZakresDo = reader.GetString(ord);
                ord++;

                if (!reader.IsDBNull(ord))
                    item.NrAuto = reader.GetBoolean(ord);
                ord++;

                if (!reader.IsDBNull(ord))
                    item.PodzOkresy = reader.GetBoolean(ord);
                ord++;

                if (!reader.IsDBNull(ord))
                    item.Tabela = reader.GetString(ord);
                ord++;

                // Setting SymbolModulu clears the cached module name, so the name from the join
                // must be assigned after this, at the end of the method.
                if (!reader.IsDBNull(ord))
                    item.SymbolModulu = reader.GetString(ord);
                ord++;

                if (!reader.IsDBNull(ord))
                    item.Akceptacja = reader.GetBoolean(ord);
                ord++;

                if (!reader.IsDBNull(ord))
                    item.UdostepnioneFK = reader.GetBoolean(ord);
                ord++;

                if (!reader.IsDBNull(ord))
                    item.OperA = reader.GetString(ord);
                ord++;

                if (!reader.IsDBNull(ord))
                    item.DataCzasA = reader.GetDateTime(ord);
                ord++;

                if (!reader.IsDBNull(ord))
                    item.Obraz = reader.GetString(ord);
                ord++;

                if (!reader.IsDBNull(ord))
                    item.Oper = reader.GetString(ord);
                ord++;

                if (!reader.IsDBNull(ord))
                    item.DataCzas = reader.GetDateTime(ord);
                ord++;
            }
            else
            {
                // Named mode looks up each column by name. GetOrdinal throws for an unknown name,
                // which is caught and turned into -1, so missing columns keep their defaults.
                try { ord = reader.GetOrdinal("SySlow"); } catch { ord = -1; }
                if ((ord >= 0) && !reader.IsDBNull(ord))
                    item.SySlow = reader.GetString(ord++);

                try { ord = reader.GetOrdinal("Kategoria"); } catch { ord = -1; }
                if ((ord >= 0) && !reader.IsDBNull(ord))
                    item.Kategoria = reader.GetString(ord)[0];

                try { ord = reader.GetOrdinal("CechaKat"); } catch { ord = -1; }
                if ((ord >= 0) && !reader.IsDBNull(ord))
                    item.CechaKat = reader.GetString(ord)[0];

                try { ord = reader.GetOrdinal("LpPrezentacji"); } catch { ord = -1; }
                if ((ord >= 0) && !reader.IsDBNull(ord))
                    item.LpPrezentacji = reader.GetInt16(ord++);

                try { ord = reader.GetOrdinal("NzSlow"); } catch { ord = -1; }
                if ((ord >= 0) && !reader.IsDBNull(ord))
                    item.NzSlow = reader.GetString(ord++);

                try { ord = reader.GetOrdinal("KlasaDanych"); } catch { ord = -1; }
                if ((ord >= 0) && !reader.IsDBNull(ord))
                    item.KlasaDanych = reader.GetString(ord++);

                try { ord = reader.GetOrdinal("NzKlasyDanych"); } catch { ord = -1; }
                if ((ord >= 0) && !reader.IsDBNull(ord))
                    item.NzKlasyDanych = reader.GetString(ord++);

                try { ord = reader.GetOrdinal("TypSymb"); } catch { ord = -1; }
                if ((ord >= 0) && !reader.IsDBNull(ord))
                    item.TypSymb = reader.GetString(ord)[0];

                try { ord = reader.GetOrdinal("DlSymbInst"); } catch { ord = -1; }
                if ((ord >= 0) && !reader.IsDBNull(ord))
                    item.DlSymbInst = reader.GetInt16(ord++);

                try { ord = reader.GetOrdinal("DlSymbUzyt"); } catch { ord = -1; }
                if ((ord >= 0) && !reader.IsDBNull(ord))
                    item.DlSymbUzyt = reader.GetInt16(ord++);

                try { ord = reader.GetOrdinal("CzySymbWgStrukt"); } catch { ord = -1; }
                if ((ord >= 0) && !reader.IsDBNull(ord))
                    item.CzySymbWgStrukt = reader.GetBoolean(ord);

                try { ord = reader.GetOrdinal("KonstrukcjaWykazu"); } catch { ord = -1; }
                if ((ord >= 0) && !reader.IsDBNull(ord))
                    item.KonstrukcjaWykazu = reader.GetString(ord)[0];

                try { ord = reader.GetOrdinal("Opis"); } catch { ord = -1; }
                if ((ord >= 0) && !reader.IsDBNull(ord))
                    item.Opis = reader.GetString(ord++);

                try { ord = reader.GetOrdinal("ZakresOd"); } catch { ord = -1; }
                if ((ord >= 0) && !reader.IsDBNull(ord))
                    item.ZakresOd = reader.GetString(ord++);

                try { ord = reader.GetOrdinal("ZakresDo"); } catch { ord = -1; }
                if ((ord >= 0) && !reader.IsDBNull(ord))
                    item.ZakresDo = reader.GetString(ord++);

                try { ord = reader.GetOrdinal("NrAuto"); } catch { ord = -1; }
                if ((ord >= 0) && !reader.IsDBNull(ord))
                    item.NrAuto = reader.GetBoolean(ord);

                try { ord = reader.GetOrdinal("PodzOkresy"); } catch { ord = -1; }
                if ((ord >= 0) && !reader.IsDBNull(ord))
                    item.PodzOkresy = reader.GetBoolean(ord);

                try { ord = reader.GetOrdinal("Tabela"); } catch { ord = -1; }
                if ((ord >= 0) && !reader.IsDBNull(ord))
                    item.Tabela = reader.GetString(ord++);

                try { ord = reader.GetOrdinal("SymbolModulu"); } catch { ord = -1; }
                if ((ord >= 0) && !reader.IsDBNull(ord))
                    item.SymbolModulu = reader.GetString(ord++);

                try { ord = reader.GetOrdinal("Akceptacja"); } catch { ord = -1; }
                if ((ord >= 0) && !reader.IsDBNull(ord))
                    item.Akceptacja = reader.GetBoolean(ord);

                try { ord = reader.GetOrdinal("UdostepnioneFK"); } catch { ord = -1; }
                if ((ord >= 0) && !reader.IsDBNull(ord))
                    item.UdostepnioneFK = reader.GetBoolean(ord);

                try { ord = reader.GetOrdinal("OperA"); } catch { ord = -1; }
                if ((ord >= 0) && !reader.IsDBNull(ord))
                    item.OperA = reader.GetString(ord++);

                try { ord = reader.GetOrdinal("DataCzasA"); } catch { ord = -1; }
                if ((ord >= 0) && !reader.IsDBNull(ord))
                    item.DataCzasA = reader.GetDateTime(ord);

                try { ord = reader.GetOrdinal("Obraz"); } catch { ord = -1; }
                if ((ord >= 0) && !reader.IsDBNull(ord))
                    item.Obraz = reader.GetString(ord++);

                try { ord = reader.GetOrdinal("Oper"); } catch { ord = -1; }
                if ((ord >= 0) && !reader.IsDBNull(ord))
                    item.Oper = reader.GetString(ord++);

                try { ord = reader.GetOrdinal("DataCzas"); } catch { ord = -1; }
                if ((ord >= 0) && !reader.IsDBNull(ord))
                    item.DataCzas = reader.GetDateTime(ord);

            }

            // Both modes need a SymbolModulu_OPIS column, since this GetOrdinal call has no catch
            // and throws for a reader without it; all three queries in this class supply it
            // through the join. A NULL name leaves the cache empty, so a later read of
            // SymbolModulu_OPIS starts the lookup through XModuly.
            ord = reader.GetOrdinal("SymbolModulu_OPIS");
            if ((ord >= 0) && !reader.IsDBNull(ord))
                item.SymbolModulu_OPIS = reader.GetString(ord);

            return item;
        }//ReaderToObject

        /// <summary>
        /// Zwraca obiekt klasy XNagObEw z podanego obiektu typu DataRow
        /// </summary>
        /// <param name="row"></param>
        public static XNagObEw DataRow2Entity(DataRow row)
        {
            // Columns are cast directly, except the char columns, whose first character is taken
            // whether the DataTable holds a char or a string there. The DataTable must hold short,
            // bool and DateTime in the columns that need them. Each named column must exist or the
            // row access throws.
            XNagObEw item = new XNagObEw();
            if (!row.IsNull("SySlow"))
                item.SySlow = (string)row["SySlow"];
            if (!row.IsNull("Kategoria"))
                item.Kategoria = row["Kategoria"].ToString()[0];
            if (!row.IsNull("CechaKat"))
                item.CechaKat = row["CechaKat"].ToString()[0];
            if (!row.IsNull("LpPrezentacji"))
                item.LpPrezentacji = (short)row["LpPrezentacji"];
            if (!row.IsNull("NzSlow"))
                item.NzSlow = (string)row["NzSlow"];
            if (!row.IsNull("KlasaDanych"))
                item.KlasaDanych = (string)row["KlasaDanych"];
            if (!row.IsNull("NzKlasyDanych"))
                item.NzKlasyDanych = (string)row["NzKlasyDanych"];
            if (!row.IsNull("TypSymb"))
                item.TypSymb = row["TypSymb"].ToString()[0];
            if (!row.IsNull("DlSymbInst"))
                item.DlSymbInst = (short)row["DlSymbInst"];
            if (!row.IsNull("DlSymbUzyt"))
                item.DlSymbUzyt = (short)row["DlSymbUzyt"];
            if (!row.IsNull("CzySymbWgStrukt"))
                item.CzySymbWgStrukt = (bool)row["CzySymbWgStrukt"];
            if (!row.IsNull("KonstrukcjaWykazu"))
                item.KonstrukcjaWykazu = row["KonstrukcjaWykazu"].ToString()[0];
            if (!row.IsNull("Opis"))
                item.Opis = (string)row["Opis"];
            if (!row.IsNull("ZakresOd"))
                item.ZakresOd = (string)row["ZakresOd"];
            if (!row.IsNull("ZakresDo"))
                item.ZakresDo = (string)row["ZakresDo"];
            if (!row.IsNull("NrAuto"))
                item.NrAuto = (bool)row["NrAuto"];
            if (!row.IsNull("PodzOkresy"))
                item.PodzOkresy = (bool)row["PodzOkresy"];
            if (!row.IsNull("Tabela"))
                item.Tabela = (string)row["Tabela"];
            if (!row.IsNull("SymbolModulu"))
                item.SymbolModulu = (string)row["SymbolModulu"];
            else
                item.SymbolModulu = null; //aby nie wpadł tam symbol modułu na siłę (odziedziczone właściwości richmodel db)
            if (!row.IsNull("Akceptacja"))
                item.Akceptacja = (bool)row["Akceptacja"];
            if (!row.IsNull("UdostepnioneFK"))
                item.UdostepnioneFK = (bool)row["UdostepnioneFK"];
            if (!row.IsNull("OperA"))
                item.OperA = (string)row["OperA"];
            if (!row.IsNull("DataCzasA"))
                item.DataCzasA = (DateTime)row["DataCzasA"];
            if (!row.IsNull("Obraz"))
                item.Obraz = (string)row["Obraz"];
            if (!row.IsNull("Oper"))
                item.Oper = (string)row["Oper"];
            if (!row.IsNull("DataCzas"))
                item.DataCzas = (DateTime)row["DataCzas"];
            // SymbolModulu_OPIS is not read from the row, so when a module symbol is set, the
            // first read of the name on this object starts the module lookup.
            return item;
        }//DataRow2Entity
    }
}
