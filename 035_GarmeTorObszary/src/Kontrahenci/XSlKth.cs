/*
 * Maps rows of the XSlKth table, keyed by the pair SySlow and SyKth, to a bindable model and reads
 * and writes those rows. Four lookup keys (SySlow, SyKraj, the two XSlMiast ids and SyFormyPraw)
 * each pair with an _OPIS description that is either filled from joined columns when a row is
 * loaded, or fetched lazily and asynchronously from the related model when first read. The static
 * readers share one SELECT with five left joins and turn each row into an object through
 * ReaderToObject, while Dodaj, Zmien and Usun write a single row. Every data method first checks
 * Aplikacja.App.IsWebApp and, when it is set, forwards its arguments to
 * WebAPICommonClient.GetResultPOST instead of using SqlClient. A write method called without a
 * transaction opens its own and commits it only when a row was affected.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Infra.Enums;
using Infra.Interfejsy;
using Infra.KlasyBazowe;
using Infra.WebAPI.Client;

using GarmeTor.Obszary.Geografia;
using GarmeTor.Obszary.Dzielone;

namespace GarmeTor.Obszary.Kontrahenci
{
    /// <summary>
    /// Identity is the composite key alone: Equals, GetHashCode and ModelKlucz all use SySlow and
    /// SyKth, so two instances that differ only in names or address compare equal. IDajOpis is met
    /// by DajOpis, which returns the short name.
    /// </summary>
    public class XSlKth : InfraModelBase, IDajOpis
    {
        /// <summary>
        /// String backing fields start as empty strings, so unset text columns are written as empty
        /// values rather than NULL; _SyKraj, _SyFormyPraw and the two short? ids start null, and
        /// the description getters skip their lookup while the key is null.
        /// </summary>
        private string _SySlow = string.Empty;
        private string _SyKth = string.Empty;
        /// <summary>
        /// Unless a row sets it, the type defaults to the character '1'; ReaderToObject and
        /// DataRow2Entity replace it only when the column is not NULL.
        /// </summary>
        private char _TypKth = '1';
        private string _SyKraj;
        private string _NaSkrKth = string.Empty;
        private string _NaKth1 = string.Empty;
        private string _NaKth2 = string.Empty;
        private string _NaKth3 = string.Empty;
        private string _NaKth4 = string.Empty;
        private string _NaKth5 = string.Empty;
        private string _NaKth6 = string.Empty;
        private string _KodPoczt = string.Empty;
        private short? _IdPocztaMiejsc;
        private short? _IdMiejscowosc;
        private string _Ulica = string.Empty;
        private string _NrDomu = string.Empty;
        private string _NrLokalu = string.Empty;
        private string _SyFormyPraw;
        private bool _PlaciVAT;
        private string _NIP = string.Empty;
        private string _NIPKlucz = string.Empty;
        private string _NIPUE = string.Empty;
        private string _Pesel = string.Empty;
        private string _Regon = string.Empty;
        private string _OperOtw = string.Empty;
        /// <summary>
        /// DateTime is a value type, so this starting value of DateTime.MinValue is what Dodaj and
        /// Zmien send when no row or caller has set DataOtw.
        /// </summary>
        private DateTime _DataOtw = DateTime.MinValue;

        /// <summary>
        /// Whitelist for DajWszystkoFilterByParameterList; an operator is compared after Trim and
        /// ToUpperInvariant, so " like " passes, while "NOT  LIKE" with two spaces matches no entry
        /// and is rejected.
        /// </summary>
        private static readonly string[] _FilterOperators = { "=", "<>", "!=", "<", ">", "<=", ">=", "LIKE", "NOT LIKE" };

        /// <summary>
        /// Each Length constant is exposed read-only through a static property; no setter in this
        /// class checks a value against its limit, so limits only apply where callers read them.
        /// </summary>
        private static int _LengthSySlow = 3;
        public static int LengthSySlow { get => _LengthSySlow; }

        /// <summary>
        /// Cached description for SySlow; null means "not known yet" and makes the getter start a
        /// lookup.
        /// </summary>
        private string _SySlow_OPIS = null;
        public string SySlow
        {
            get => _SySlow;
            // The cache is cleared before the new key is stored and a change is raised for
            // SySlow_OPIS afterwards, so a bound reader re-reads the description and finds it
            // null, which starts a fresh lookup for the new key.
            set
            {
                // Clearing happens only when the key really changes; assigning the same value
                // keeps the cached description, which ReaderToObject relies on as it sets
                // descriptions after keys.
                if (_SySlow != value) _SySlow_OPIS = null;
                base.SetProperty(ref _SySlow, value);
                OnPropertyChanged("SySlow_OPIS");
            }
        }
        public string SySlow_OPIS
        {
            // When the cache is empty the getter returns null straight away and starts
            // GetSySlow_Opis without waiting; the description arrives later through the setter,
            // which raises its own change notification. If the lookup fails the cache stays null,
            // so the next read starts another lookup.
            get
            {
                if (_SySlow_OPIS == null && SySlow != null)
                {
                    GetSySlow_Opis();
                }
                return _SySlow_OPIS;
            }
            set
            {
                base.SetProperty(ref _SySlow_OPIS, value);
            }
        }
        /// <summary>
        /// Loads the whole XNagObEw entry for the current SySlow through its DajObiekt; the field
        /// is read at call time, so a key changed while awaiting does not affect this call.
        /// </summary>
        public async Task<Result<XNagObEw>> GetSySlow_Object()
        {
            return await XNagObEw.DajObiekt(_SySlow);
        }
        /// <summary>
        /// async void: callers cannot await it or see its exceptions; on success it stores the
        /// related object's DajOpis text via the public setter, otherwise it leaves the cache
        /// untouched.
        /// </summary>
        private async void GetSySlow_Opis()
        {
            Result<XNagObEw> opisResult = await GetSySlow_Object();
            if (!opisResult.HasErrors)
            {
                SySlow_OPIS = opisResult.Value.DajOpis();
            }
        }

        private static int _LengthSyKth = 15;
        public static int LengthSyKth { get => _LengthSyKth; }

        /// <summary>
        /// Marks the symbol as a search member, the value member and the first String selector
        /// column headed "Symbol"; NaSkrKth and NIP carry the second and third columns.
        /// </summary>
        [Infra.Attributes.SearchMember]
        [Infra.Attributes.ColumnMember(Infra.Enums.InfraModelSelectorColumnTypes.String, "Symbol", 1)]
        [Infra.Attributes.ValueMember]
        public string SyKth
        {
            get => _SyKth;
            set => SetProperty(ref _SyKth, value);
        }

        /// <summary>
        /// Stored as one character; readers take the first character of the column's string, and
        /// the save methods pass the char itself as the parameter value.
        /// </summary>
        public char TypKth
        {
            get => _TypKth;
            set => SetProperty(ref _TypKth, value);
        }

        private static int _LengthSyKraj = 2;
        public static int LengthSyKraj { get => _LengthSyKraj; }

        private string _SyKraj_OPIS = null;
        /// <summary>
        /// Same lazy pattern as SySlow: changing the country key clears SyKraj_OPIS and raises a
        /// change for it.
        /// </summary>
        public string SyKraj
        {
            get => _SyKraj;
            set
            {
                if (_SyKraj != value) _SyKraj_OPIS = null;
                base.SetProperty(ref _SyKraj, value);
                OnPropertyChanged("SyKraj_OPIS");
            }
        }
        public string SyKraj_OPIS
        {
            get
            {
                // A null SyKraj, the field's starting value, means no lookup is started and the
                // description stays null.
                if (_SyKraj_OPIS == null && SyKraj != null)
                {
                    GetSyKraj_Opis();
                }
                return _SyKraj_OPIS;
            }
            set
            {
                base.SetProperty(ref _SyKraj_OPIS, value);
            }
        }
        /// <summary>
        /// Delegates to XPanstwa.DajObiekt with the current country symbol; the result carries the
        /// lookup errors if no entry exists.
        /// </summary>
        public async Task<Result<XPanstwa>> GetSyKraj_Object()
        {
            return await XPanstwa.DajObiekt(_SyKraj);
        }
        private async void GetSyKraj_Opis()
        {
            Result<XPanstwa> opisResult = await GetSyKraj_Object();
            if (!opisResult.HasErrors)
            {
                SyKraj_OPIS = opisResult.Value.DajOpis();
            }
        }

        private static int _LengthNaSkrKth = 35;
        public static int LengthNaSkrKth { get => _LengthNaSkrKth; }

        /// <summary>
        /// The short name is the display member, so DajOpis, ModelOpisProsty and ModelOpisZlozony
        /// all show this value.
        /// </summary>
        [Infra.Attributes.SearchMember]
        [Infra.Attributes.DisplayMember]
        [Infra.Attributes.ColumnMember(Infra.Enums.InfraModelSelectorColumnTypes.String, "Nazwa skrócona", 2)]
        public string NaSkrKth
        {
            get => _NaSkrKth;
            set
            {
                // ModelOpisProsty is computed from NaSkrKth through DajOpis, so a change is raised
                // for it here; without this, bindings to the simple description would keep showing
                // the old name.
                SetProperty(ref _NaSkrKth, value);
                OnPropertyChanged(nameof(ModelOpisProsty));
            }
        }

        private static int _LengthNaKth1 = 35;
        public static int LengthNaKth1 { get => _LengthNaKth1; }

        /// <summary>
        /// NaKth1 to NaKth6 are six plain name lines with the same 35-character limit; they are
        /// stored and loaded column by column with no combining logic in this class.
        /// </summary>
        public string NaKth1
        {
            get => _NaKth1;
            set => SetProperty(ref _NaKth1, value);
        }

        private static int _LengthNaKth2 = 35;
        public static int LengthNaKth2 { get => _LengthNaKth2; }

        public string NaKth2
        {
            get => _NaKth2;
            set => SetProperty(ref _NaKth2, value);
        }

        private static int _LengthNaKth3 = 35;
        public static int LengthNaKth3 { get => _LengthNaKth3; }

        public string NaKth3
        {
            get => _NaKth3;
            set => SetProperty(ref _NaKth3, value);
        }

        private static int _LengthNaKth4 = 35;
        public static int LengthNaKth4 { get => _LengthNaKth4; }

        public string NaKth4
        {
            get => _NaKth4;
            set => SetProperty(ref _NaKth4, value);
        }

        private static int _LengthNaKth5 = 35;
        public static int LengthNaKth5 { get => _LengthNaKth5; }

        public string NaKth5
        {
            get => _NaKth5;
            set => SetProperty(ref _NaKth5, value);
        }

        private static int _LengthNaKth6 = 35;
        public static int LengthNaKth6 { get => _LengthNaKth6; }

        public string NaKth6
        {
            get => _NaKth6;
            set => SetProperty(ref _NaKth6, value);
        }

        private static int _LengthKodPoczt = 15;
        public static int LengthKodPoczt { get => _LengthKodPoczt; }

        /// <summary>
        /// Postal code text; it is independent of IdPocztaMiejsc, and nothing here keeps the two
        /// consistent.
        /// </summary>
        public string KodPoczt
        {
            get => _KodPoczt;
            set => SetProperty(ref _KodPoczt, value);
        }

        private string _IdPocztaMiejsc_OPIS = null;
        /// <summary>
        /// The setter compares the nullable values with !=, so going from null to a number, or from
        /// a number to null, counts as a change and clears the cached description.
        /// </summary>
        public short? IdPocztaMiejsc
        {
            get => _IdPocztaMiejsc;
            set
            {
                if (_IdPocztaMiejsc != value) _IdPocztaMiejsc_OPIS = null;
                base.SetProperty(ref _IdPocztaMiejsc, value);
                OnPropertyChanged("IdPocztaMiejsc_OPIS");
            }
        }
        public string IdPocztaMiejsc_OPIS
        {
            get
            {
                if (_IdPocztaMiejsc_OPIS == null)
                {
                    // The HasValue test must stay before the lookup, because
                    // GetIdPocztaMiejsc_Object reads .Value and would throw
                    // InvalidOperationException for a null id.
                    if (IdPocztaMiejsc.HasValue)
                    {
                        GetIdPocztaMiejsc_Opis();
                    }
                }
                return _IdPocztaMiejsc_OPIS;
            }
            set
            {
                base.SetProperty(ref _IdPocztaMiejsc_OPIS, value);
            }
        }
        /// <summary>
        /// Precondition: IdPocztaMiejsc must have a value; callers outside the description getter
        /// must check HasValue first. The id is looked up in XSlMiast.
        /// </summary>
        public async Task<Result<XSlMiast>> GetIdPocztaMiejsc_Object()
        {
            return await XSlMiast.DajObiekt(_IdPocztaMiejsc.Value);
        }
        /// <summary>
        /// Fire-and-forget like the other _Opis loaders; a failed lookup leaves IdPocztaMiejsc_OPIS
        /// null so a later read retries.
        /// </summary>
        private async void GetIdPocztaMiejsc_Opis()
        {
            Result<XSlMiast> opisResult = await GetIdPocztaMiejsc_Object();
            if (!opisResult.HasErrors)
            {
                IdPocztaMiejsc_OPIS = opisResult.Value.DajOpis();
            }
        }

        private string _IdMiejscowosc_OPIS = null;
        /// <summary>
        /// Uses the same XSlMiast dictionary as IdPocztaMiejsc; the SELECT joins XSlMiast twice
        /// under aliases t4 and t5 so each id gets its own NMiasta description.
        /// </summary>
        public short? IdMiejscowosc
        {
            get => _IdMiejscowosc;
            set
            {
                if (_IdMiejscowosc != value) _IdMiejscowosc_OPIS = null;
                base.SetProperty(ref _IdMiejscowosc, value);
                OnPropertyChanged("IdMiejscowosc_OPIS");
            }
        }
        public string IdMiejscowosc_OPIS
        {
            get
            {
                if (_IdMiejscowosc_OPIS == null)
                {
                    // Same null guard as IdPocztaMiejsc_OPIS: no lookup while the id is null,
                    // because the loader reads .Value.
                    if (IdMiejscowosc.HasValue)
                    {
                        GetIdMiejscowosc_Opis();
                    }
                }
                return _IdMiejscowosc_OPIS;
            }
            set
            {
                base.SetProperty(ref _IdMiejscowosc_OPIS, value);
            }
        }
        public async Task<Result<XSlMiast>> GetIdMiejscowosc_Object()
        {
            // Throws InvalidOperationException when IdMiejscowosc is null; the getter above
            // prevents that case.
            return await XSlMiast.DajObiekt(_IdMiejscowosc.Value);
        }
        private async void GetIdMiejscowosc_Opis()
        {
            Result<XSlMiast> opisResult = await GetIdMiejscowosc_Object();
            if (!opisResult.HasErrors)
            {
                IdMiejscowosc_OPIS = opisResult.Value.DajOpis();
            }
        }

        private static int _LengthUlica = 50;
        public static int LengthUlica { get => _LengthUlica; }

        public string Ulica
        {
            get => _Ulica;
            set => SetProperty(ref _Ulica, value);
        }

        private static int _LengthNrDomu = 10;
        public static int LengthNrDomu { get => _LengthNrDomu; }

        public string NrDomu
        {
            get => _NrDomu;
            set => SetProperty(ref _NrDomu, value);
        }

        private static int _LengthNrLokalu = 10;
        public static int LengthNrLokalu { get => _LengthNrLokalu; }

        public string NrLokalu
        {
            get => _NrLokalu;
            set => SetProperty(ref _NrLokalu, value);
        }

        private static int _LengthSyFormyPraw = 10;
        public static int LengthSyFormyPraw { get => _LengthSyFormyPraw; }

        private string _SyFormyPraw_OPIS = null;
        /// <summary>
        /// Legal-form key with the same lazy description pattern, resolved through XFormyPrawne.
        /// </summary>
        public string SyFormyPraw
        {
            get => _SyFormyPraw;
            set
            {
                if (_SyFormyPraw != value) _SyFormyPraw_OPIS = null;
                base.SetProperty(ref _SyFormyPraw, value);
                OnPropertyChanged("SyFormyPraw_OPIS");
            }
        }
        public string SyFormyPraw_OPIS
        {
            get
            {
                // Starts a lookup only for a non-null key; the field begins null, so new objects
                // show no legal-form description until a symbol is set.
                if (_SyFormyPraw_OPIS == null && SyFormyPraw != null)
                {
                    GetSyFormyPraw_Opis();
                }
                return _SyFormyPraw_OPIS;
            }
            set
            {
                base.SetProperty(ref _SyFormyPraw_OPIS, value);
            }
        }
        /// <summary>
        /// Delegates to XFormyPrawne.DajObiekt; whose errors, if any, keep SyFormyPraw_OPIS unset.
        /// </summary>
        public async Task<Result<XFormyPrawne>> GetSyFormyPraw_Object()
        {
            return await XFormyPrawne.DajObiekt(_SyFormyPraw);
        }
        private async void GetSyFormyPraw_Opis()
        {
            Result<XFormyPrawne> opisResult = await GetSyFormyPraw_Object();
            if (!opisResult.HasErrors)
            {
                SyFormyPraw_OPIS = opisResult.Value.DajOpis();
            }
        }

        /// <summary>
        /// Stored and loaded as a bit; a NULL column leaves the default false.
        /// </summary>
        public bool PlaciVAT
        {
            get => _PlaciVAT;
            set => SetProperty(ref _PlaciVAT, value);
        }

        private static int _LengthNIP = 20;
        public static int LengthNIP { get => _LengthNIP; }

        /// <summary>
        /// NIP is both a search member and the third selector column; NIPKlucz, NIPUE, Pesel and
        /// Regon below are plain text columns with no formatting or checks here.
        /// </summary>
        [Infra.Attributes.SearchMember]
        [Infra.Attributes.ColumnMember(Infra.Enums.InfraModelSelectorColumnTypes.String, "NIP", 3)]
        public string NIP
        {
            get => _NIP;
            set => SetProperty(ref _NIP, value);
        }

        private static int _LengthNIPKlucz = 20;
        public static int LengthNIPKlucz { get => _LengthNIPKlucz; }

        public string NIPKlucz
        {
            get => _NIPKlucz;
            set => SetProperty(ref _NIPKlucz, value);
        }

        private static int _LengthNIPUE = 20;
        public static int LengthNIPUE { get => _LengthNIPUE; }

        public string NIPUE
        {
            get => _NIPUE;
            set => SetProperty(ref _NIPUE, value);
        }

        private static int _LengthPesel = 20;
        public static int LengthPesel { get => _LengthPesel; }

        public string Pesel
        {
            get => _Pesel;
            set => SetProperty(ref _Pesel, value);
        }

        private static int _LengthRegon = 15;
        public static int LengthRegon { get => _LengthRegon; }

        public string Regon
        {
            get => _Regon;
            set => SetProperty(ref _Regon, value);
        }

        private static int _LengthOperOtw = 10;
        public static int LengthOperOtw { get => _LengthOperOtw; }

        /// <summary>
        /// OperOtw and DataOtw are written by Dodaj and Zmien from whatever the object holds;
        /// unlike Oper and DataCzas, Usun does not restamp them.
        /// </summary>
        public string OperOtw
        {
            get => _OperOtw;
            set => SetProperty(ref _OperOtw, value);
        }

        public DateTime DataOtw
        {
            get => _DataOtw;
            set => SetProperty(ref _DataOtw, value);
        }


        // methods

        public override string ModelOpisProsty => DajOpis();
        /// <summary>
        /// The composite description is the same text as the simple one, the short name.
        /// </summary>
        public override string ModelOpisZlozony => ModelOpisProsty;
        /// <summary>
        /// Joins both key parts with Environment.NewLine; for SySlow "ABC" and SyKth "K1" it yields
        /// "ABC", a line break and "K1".
        /// </summary>
        public override string ModelKlucz => SySlow.ToString() + Environment.NewLine +
                         SyKth.ToString();
        /// <summary>
        /// Requires the exact same runtime type, so a subclass instance never equals an XSlKth even
        /// with matching keys; the key strings are compared with ordinal ==.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            XSlKth objPar = obj as XSlKth;
            if (objPar.SySlow == SySlow && objPar.SyKth == SyKth)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Hashes the two keys concatenated, which keeps it consistent with Equals because equal
        /// key pairs give equal strings; different pairs like "AB"+"C" and "A"+"BC" share a hash,
        /// which only costs a collision.
        /// </summary>
        public override int GetHashCode()
        {
            return 
         ("" + SySlow.ToString() +
                         SyKth.ToString()).GetHashCode();
        }
        /// <summary>
        /// Returns NaSkrKth unchanged, so an empty short name gives an empty description.
        /// </summary>
        public string DajOpis()
        {
            return NaSkrKth;
        }
        /// <summary>
        /// Returns every row ordered by SySlow then SyKth; in web-app mode only the transaction
        /// argument is forwarded, and the server's answer is returned as is.
        /// </summary>
        public static async Task<Result<IEnumerable<XSlKth>>> DajWszystko(SqlTransaction trn = null)
        {
            if (Aplikacja.App.IsWebApp)
            {
                return await WebAPICommonClient.GetResultPOST<Result<IEnumerable<XSlKth>>>(parameters: new object[] { trn });
            }

            try
            {
                List<XSlKth> lista = new List<XSlKth>();

                // GetCommand binds the command to the given transaction, or to a connection of its
                // own when trn is null; the code below only opens that connection if it is not
                // already open.
                SqlCommand cmd = GetCommand(trn);
                // Left outer joins keep rows whose keys have no dictionary entry; those rows get
                // NULL descriptions, which ReaderToObject skips, so their _OPIS values are later
                // fetched lazily.
                cmd.CommandText = $"SELECT t1.SySlow, t1.SyKth, t1.TypKth, t1.SyKraj, t1.NaSkrKth, t1.NaKth1, t1.NaKth2, t1.NaKth3, t1.NaKth4, t1.NaKth5, t1.NaKth6, t1.KodPoczt, t1.IdPocztaMiejsc, t1.IdMiejscowosc, t1.Ulica, t1.NrDomu, t1.NrLokalu, t1.SyFormyPraw, t1.PlaciVAT, t1.NIP, t1.NIPKlucz, t1.NIPUE, t1.Pesel, t1.Regon, t1.OperOtw, t1.DataOtw, t1.Oper, t1.DataCzas, t2.NzSlow as SySlow_OPIS, t3.NaPL as SyKraj_OPIS, t4.NMiasta as IdPocztaMiejsc_OPIS, t5.NMiasta as IdMiejscowosc_OPIS, t6.Nazwa as SyFormyPraw_OPIS " +
                                  "FROM XSlKth t1 LEFT OUTER JOIN " +
                                  "XNagObEw t2 ON t2.SySlow = t1.SySlow LEFT OUTER JOIN " +
                                  "XPanstwa t3 ON t3.SyKraj = t1.SyKraj LEFT OUTER JOIN " +
                                  "XSlMiast t4 ON t4.NrMiasta = t1.IdPocztaMiejsc LEFT OUTER JOIN " +
                                  "XSlMiast t5 ON t5.NrMiasta = t1.IdMiejscowosc LEFT OUTER JOIN " +
                                  "XFormyPrawne t6 ON t6.SyFormyPraw = t1.SyFormyPraw " +
                                  "ORDER BY t1.SySlow, t1.SyKth";

                // closeCnn records whether this method opened the connection; a connection that
                // was already open, such as one carrying the caller's transaction, is left open
                // afterwards.
                bool closeCnn = true;
                if (cmd.Connection.State == ConnectionState.Open)
                    closeCnn = false;
                else
                    cmd.Connection.Open();
                try
                {
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Index mode is used, so the SELECT column order must stay exactly as
                            // ReaderToObject expects: the 28 table columns first, then the five
                            // _OPIS aliases.
                            lista.Add(ReaderToObject(reader, false));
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

                // An empty table gives Success with an empty list, not an error.
                return Result<IEnumerable<XSlKth>>.Success(lista, "");
            }
            catch (Exception ex)
            {
                // Any failure, including a failed Open, is turned into an Error result carrying a
                // fixed message, the exception text and the exception itself; nothing is rethrown.
                return Result<IEnumerable<XSlKth>>.Error("Błąd pobierania danych", ex.Message, ex);
            }
        }
        
        /// <summary>
        /// Same query as DajWszystko narrowed to one SySlow; the parameter name _SySlow shadows the
        /// instance field only inside this static method.
        /// </summary>
        public static async Task<Result<IEnumerable<XSlKth>>> DajWszystkoFilterBySySlow(string _SySlow, SqlTransaction trn = null)
        {
            if (Aplikacja.App.IsWebApp)
            {
                return await WebAPICommonClient.GetResultPOST<Result<IEnumerable<XSlKth>>>(parameters: new object[] { _SySlow, trn });
            }

            try
            {
                List<XSlKth> lista = new List<XSlKth>();

                SqlCommand cmd = GetCommand(trn);
                cmd.CommandText = $"SELECT t1.SySlow, t1.SyKth, t1.TypKth, t1.SyKraj, t1.NaSkrKth, t1.NaKth1, t1.NaKth2, t1.NaKth3, t1.NaKth4, t1.NaKth5, t1.NaKth6, t1.KodPoczt, t1.IdPocztaMiejsc, t1.IdMiejscowosc, t1.Ulica, t1.NrDomu, t1.NrLokalu, t1.SyFormyPraw, t1.PlaciVAT, t1.NIP, t1.NIPKlucz, t1.NIPUE, t1.Pesel, t1.Regon, t1.OperOtw, t1.DataOtw, t1.Oper, t1.DataCzas, t2.NzSlow as SySlow_OPIS, t3.NaPL as SyKraj_OPIS, t4.NMiasta as IdPocztaMiejsc_OPIS, t5.NMiasta as IdMiejscowosc_OPIS, t6.Nazwa as SyFormyPraw_OPIS " +
                                  "FROM XSlKth t1 LEFT OUTER JOIN " +
                                  "XNagObEw t2 ON t2.SySlow = t1.SySlow LEFT OUTER JOIN " +
                                  "XPanstwa t3 ON t3.SyKraj = t1.SyKraj LEFT OUTER JOIN " +
                                  "XSlMiast t4 ON t4.NrMiasta = t1.IdPocztaMiejsc LEFT OUTER JOIN " +
                                  "XSlMiast t5 ON t5.NrMiasta = t1.IdMiejscowosc LEFT OUTER JOIN " +
                                  "XFormyPrawne t6 ON t6.SyFormyPraw = t1.SyFormyPraw " +
                                  "WHERE t1.SySlow=@SySlow " +
                                  "ORDER BY t1.SySlow, t1.SyKth";
                // A null symbol is sent as DBNull, so the comparison t1.SySlow=NULL is evaluated
                // by the server under its own NULL rules.
                cmd.Parameters.AddWithValue("@SySlow", (Object)_SySlow ?? DBNull.Value);

                bool closeCnn = true;
                if (cmd.Connection.State == ConnectionState.Open)
                    closeCnn = false;
                else
                    cmd.Connection.Open();
                try
                {
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            lista.Add(ReaderToObject(reader, false));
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

                return Result<IEnumerable<XSlKth>>.Success(lista, "");
            }
            catch (Exception ex)
            {
                return Result<IEnumerable<XSlKth>>.Error("Błąd pobierania danych", ex.Message, ex);
            }
        }
        
        /// <summary>
        /// Builds a WHERE clause from caller-supplied filters; column names and operators go into
        /// the SQL text only after validation, while each value goes in as a parameter.
        /// </summary>
        public static async Task<Result<IEnumerable<XSlKth>>> DajWszystkoFilterByParameterList(List<FilterParameter> parameters, SqlTransaction trn = null)
        {
            if (Aplikacja.App.IsWebApp)
            {
                return await WebAPICommonClient.GetResultPOST<Result<IEnumerable<XSlKth>>>(parameters: new object[] { parameters, trn });
            }

            try
            {
                List<XSlKth> lista = new List<XSlKth>();

                SqlCommand cmd = GetCommand(trn);
                string sql = $"SELECT t1.SySlow, t1.SyKth, t1.TypKth, t1.SyKraj, t1.NaSkrKth, t1.NaKth1, t1.NaKth2, t1.NaKth3, t1.NaKth4, t1.NaKth5, t1.NaKth6, t1.KodPoczt, t1.IdPocztaMiejsc, t1.IdMiejscowosc, t1.Ulica, t1.NrDomu, t1.NrLokalu, t1.SyFormyPraw, t1.PlaciVAT, t1.NIP, t1.NIPKlucz, t1.NIPUE, t1.Pesel, t1.Regon, t1.OperOtw, t1.DataOtw, t1.Oper, t1.DataCzas, t2.NzSlow as SySlow_OPIS, t3.NaPL as SyKraj_OPIS, t4.NMiasta as IdPocztaMiejsc_OPIS, t5.NMiasta as IdMiejscowosc_OPIS, t6.Nazwa as SyFormyPraw_OPIS " +
                                  "FROM XSlKth t1 LEFT OUTER JOIN " +
                                  "XNagObEw t2 ON t2.SySlow = t1.SySlow LEFT OUTER JOIN " +
                                  "XPanstwa t3 ON t3.SyKraj = t1.SyKraj LEFT OUTER JOIN " +
                                  "XSlMiast t4 ON t4.NrMiasta = t1.IdPocztaMiejsc LEFT OUTER JOIN " +
                                  "XSlMiast t5 ON t5.NrMiasta = t1.IdMiejscowosc LEFT OUTER JOIN " +
                                  "XFormyPrawne t6 ON t6.SyFormyPraw = t1.SyFormyPraw";

                // With a null or empty list no WHERE is added and the result equals DajWszystko.
                if (parameters != null && parameters.Count() > 0)
                {
                    // first starts false so no " AND " precedes the first condition; it is set
                    // true after each one, so every later condition is joined with AND.
                    bool first = false;
                    StringBuilder sb = new StringBuilder();
                    sb.Append(sql);
                    sb.Append(" WHERE ");
                    for (int i = 0; i < parameters.Count; i++)
                    {
                        var item = parameters[i];
                        string op = Convert.ToString(item.Operator).Trim();
                        // A name must look like an identifier (letter or underscore, then letters,
                        // digits, underscores) and the operator must be in _FilterOperators; a
                        // name that is no column of t1 still passes and fails only when the server
                        // runs the query.
                        if (!System.Text.RegularExpressions.Regex.IsMatch(item.ParameterName ?? "", "^[A-Za-z_][A-Za-z0-9_]*$") || !_FilterOperators.Contains(op.ToUpperInvariant()))
                        {
                            // This exception is caught by the outer catch and returned as an Error
                            // result, so callers see a failed Result rather than an exception.
                            throw new ArgumentException("Niedozwolony parametr filtra");
                        }
                        if (first)
                        {
                            sb.Append(" AND ");
                        }
                        first = true;

                        // The loop index prefixes the parameter name so two filters on one column
                        // stay distinct; filters (SySlow, "=", "ABC") then (NIP, "LIKE", "12%")
                        // give "t1.SySlow = @0SySlow AND t1.NIP LIKE @1NIP". The trimmed operator
                        // is written in its original case.
                        sb.Append($"t1.{item.ParameterName} {op} @{i}{item.ParameterName}");
                        // The parameter name must match the placeholder built on the line above; a
                        // null value is sent as DBNull.
                        cmd.Parameters.AddWithValue($"@{i}{item.ParameterName}", item.Value ?? DBNull.Value);
                    }
                    sql = sb.ToString();
                }
                // Ordering is appended after any WHERE so every variant returns rows sorted by the
                // full key.
                sql += $" ORDER BY t1.SySlow, t1.SyKth";
                cmd.CommandText = sql;

                bool closeCnn = true;
                if (cmd.Connection.State == ConnectionState.Open)
                    closeCnn = false;
                else
                    cmd.Connection.Open();
                try
                {
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            lista.Add(ReaderToObject(reader, false));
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

                return Result<IEnumerable<XSlKth>>.Success(lista, "");
            }
            catch (Exception ex)
            {
                return Result<IEnumerable<XSlKth>>.Error("Błąd pobierania danych", ex.Message, ex);
            }
        }
        
        /// <summary>
        /// Loads one row by its full key. Unlike the list readers this method has no catch, so a
        /// connection or SQL exception reaches the caller instead of becoming an Error result.
        /// </summary>
        public static async Task<Result<XSlKth>> DajObiekt(string _SySlow, string _SyKth, SqlTransaction trn = null)
        {
            if (Aplikacja.App.IsWebApp)
            {
                return await WebAPICommonClient.GetResultPOST<Result<XSlKth>>(parameters: new object[] { _SySlow, _SyKth, trn });
            }

            // obj stays null when no row matches, which selects the OBJECTNOTFOUND branch below.
            XSlKth obj = null;
            SqlCommand cmd = GetCommand(trn);
            cmd.CommandText = $"SELECT t1.SySlow, t1.SyKth, t1.TypKth, t1.SyKraj, t1.NaSkrKth, t1.NaKth1, t1.NaKth2, t1.NaKth3, t1.NaKth4, t1.NaKth5, t1.NaKth6, t1.KodPoczt, t1.IdPocztaMiejsc, t1.IdMiejscowosc, t1.Ulica, t1.NrDomu, t1.NrLokalu, t1.SyFormyPraw, t1.PlaciVAT, t1.NIP, t1.NIPKlucz, t1.NIPUE, t1.Pesel, t1.Regon, t1.OperOtw, t1.DataOtw, t1.Oper, t1.DataCzas, t2.NzSlow as SySlow_OPIS, t3.NaPL as SyKraj_OPIS, t4.NMiasta as IdPocztaMiejsc_OPIS, t5.NMiasta as IdMiejscowosc_OPIS, t6.Nazwa as SyFormyPraw_OPIS " +
                              "FROM XSlKth t1 LEFT OUTER JOIN " +
                              "XNagObEw t2 ON t2.SySlow = t1.SySlow LEFT OUTER JOIN " +
                              "XPanstwa t3 ON t3.SyKraj = t1.SyKraj LEFT OUTER JOIN " +
                              "XSlMiast t4 ON t4.NrMiasta = t1.IdPocztaMiejsc LEFT OUTER JOIN " +
                              "XSlMiast t5 ON t5.NrMiasta = t1.IdMiejscowosc LEFT OUTER JOIN " +
                              "XFormyPrawne t6 ON t6.SyFormyPraw = t1.SyFormyPraw " +
                              "WHERE t1.SySlow=@SySlow AND t1.SyKth=@SyKth";
            cmd.Parameters.AddWithValue("@SySlow", (Object)_SySlow ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@SyKth", (Object)_SyKth ?? DBNull.Value);

            bool closeCnn = true;
            if (cmd.Connection.State == ConnectionState.Open)
                closeCnn = false;
            else
                cmd.Connection.Open();
            try
            {
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    // Only the first row is read; the key pair is expected to identify at most one
                    // row.
                    if (reader.Read())
                    {
                        obj = ReaderToObject(reader, false);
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

            if (obj != null)
            {
                return Result<XSlKth>.Success(obj);
            }
            else
            {
                // A missing row is reported as an Error whose message is the code OBJECTNOTFOUND,
                // not as a null value.
                return Result<XSlKth>.Error("OBJECTNOTFOUND");
            }
        }

        /// <summary>
        /// Inserts this object as a new row; the Success result carries this same instance, not a
        /// reloaded copy. In web-app mode the object itself is posted together with the transaction
        /// argument.
        /// </summary>
        public async Task<Result<XSlKth>> Dodaj(SqlTransaction trn = null)
        {
            if (Aplikacja.App.IsWebApp)
            {
                return await WebAPICommonClient.GetResultPOST<Result<XSlKth>>(this, parameters: new object[] { trn });
            }

            // internalTransaction marks a transaction this method owns; only then does it commit
            // or roll back, otherwise the caller decides the outcome.
            bool internalTransaction = false;
            if (trn == null)
            {
                trn = GetTransaction();
                internalTransaction = true;
            }
            SqlCommand cmd = GetCommand(trn);
            // Writes 28 columns, the key, all data fields and Oper and DataCzas; the _OPIS
            // descriptions come from joins and are never stored.
            cmd.CommandText = "INSERT INTO XSlKth(" +
                         "SySlow, SyKth, TypKth, SyKraj, NaSkrKth, NaKth1, NaKth2, NaKth3, NaKth4, NaKth5, NaKth6, KodPoczt, IdPocztaMiejsc, IdMiejscowosc, Ulica, NrDomu, NrLokalu, SyFormyPraw, PlaciVAT, NIP, NIPKlucz, NIPUE, Pesel, Regon, OperOtw, DataOtw, Oper, DataCzas" +
                         ") VALUES (" +
                         "@SySlow, @SyKth, @TypKth, @SyKraj, @NaSkrKth, @NaKth1, @NaKth2, @NaKth3, @NaKth4, @NaKth5, @NaKth6, @KodPoczt, @IdPocztaMiejsc, @IdMiejscowosc, @Ulica, @NrDomu, @NrLokalu, @SyFormyPraw, @PlaciVAT, @NIP, @NIPKlucz, @NIPUE, @Pesel, @Regon, @OperOtw, @DataOtw, @Oper, @DataCzas" +
                         ")";
            cmd.Parameters.AddWithValue("@SySlow", (Object)SySlow ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@SyKth", (Object)SyKth ?? DBNull.Value);
            // TypKth, PlaciVAT and DataOtw are value types, so their boxed value is never null and
            // the DBNull branch never applies to them.
            cmd.Parameters.AddWithValue("@TypKth", (Object)TypKth ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@SyKraj", (Object)SyKraj ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@NaSkrKth", (Object)NaSkrKth ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@NaKth1", (Object)NaKth1 ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@NaKth2", (Object)NaKth2 ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@NaKth3", (Object)NaKth3 ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@NaKth4", (Object)NaKth4 ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@NaKth5", (Object)NaKth5 ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@NaKth6", (Object)NaKth6 ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@KodPoczt", (Object)KodPoczt ?? DBNull.Value);
            // Boxing a short? without a value produces null, so a missing id is stored as DBNull
            // rather than zero.
            cmd.Parameters.AddWithValue("@IdPocztaMiejsc", (Object)IdPocztaMiejsc ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@IdMiejscowosc", (Object)IdMiejscowosc ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Ulica", (Object)Ulica ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@NrDomu", (Object)NrDomu ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@NrLokalu", (Object)NrLokalu ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@SyFormyPraw", (Object)SyFormyPraw ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@PlaciVAT", (Object)PlaciVAT ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@NIP", (Object)NIP ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@NIPKlucz", (Object)NIPKlucz ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@NIPUE", (Object)NIPUE ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Pesel", (Object)Pesel ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Regon", (Object)Regon ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@OperOtw", (Object)OperOtw ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@DataOtw", (Object)DataOtw ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Oper", (Object)Oper ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@DataCzas", (Object)DataCzas ?? DBNull.Value);
            bool closeCnn = true;
            if (cmd.Connection.State == ConnectionState.Open)
                closeCnn = false;
            else
                cmd.Connection.Open();
            Result<XSlKth> result = null;
            try
            {
                // ExecuteNonQuery returns the number of rows inserted; zero is treated as a failed
                // insert, not an exception.
                int ileZmian = cmd.ExecuteNonQuery();

                if (ileZmian > 0)
                {
                    result = Result<XSlKth>.Success(this, "");
                }
                else
                {
                    result = Result<XSlKth>.Error("Nie dopisano pozycji", "RECORDNOTINSERTED");
                }

                if (internalTransaction)
                {
                    // With an owned transaction, commit only when a row was written, otherwise
                    // roll back so no partial work remains.
                    if (ileZmian > 0)
                        trn.Commit();
                    else
                        trn.Rollback();
                }
            }
            catch (Exception ex)
            {
                // Rollback happens only for an owned transaction; a caller's transaction is left
                // for the caller to roll back, and the exception becomes an Error result with code
                // RECORDNOTINSERTED.
                if (internalTransaction)
                    trn.Rollback();

                result = Result<XSlKth>.Error(ex.Message, "RECORDNOTINSERTED", ex);
            }
            finally
            {
                // The connection is closed if this method opened it or owns the transaction, so an
                // owned transaction never leaves its connection open after commit or rollback.
                if ((closeCnn || internalTransaction) && cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }

            return result;
        }
        /// <summary>
        /// Updates the row found by the old key pair, so the key itself can change: loading with
        /// SyKth "A", setting SyKth to "B" and calling Zmien(SySlow, "A") moves the row to "B".
        /// </summary>
        public async Task<Result<XSlKth>> Zmien(string _OldSySlow, string _OldSyKth, SqlTransaction trn = null)
        {
            if (Aplikacja.App.IsWebApp)
            {
                return await WebAPICommonClient.GetResultPOST<Result<XSlKth>>(this, parameters: new object[] { _OldSySlow, _OldSyKth, trn });
            }

            bool internalTransaction = false;
            if (trn == null)
            {
                trn = GetTransaction();
                internalTransaction = true;
            }
            SqlCommand cmd = GetCommand(trn);
            // Every column is overwritten from the object's current values, including both key
            // columns, OperOtw and DataOtw; fields not set on the object are written with their
            // defaults.
            cmd.CommandText = "UPDATE XSlKth SET " +
                         "SySlow=@SySlow, SyKth=@SyKth, TypKth=@TypKth, SyKraj=@SyKraj, NaSkrKth=@NaSkrKth, NaKth1=@NaKth1, NaKth2=@NaKth2, NaKth3=@NaKth3, NaKth4=@NaKth4, NaKth5=@NaKth5, NaKth6=@NaKth6, KodPoczt=@KodPoczt, IdPocztaMiejsc=@IdPocztaMiejsc, IdMiejscowosc=@IdMiejscowosc, Ulica=@Ulica, NrDomu=@NrDomu, NrLokalu=@NrLokalu, SyFormyPraw=@SyFormyPraw, PlaciVAT=@PlaciVAT, NIP=@NIP, NIPKlucz=@NIPKlucz, NIPUE=@NIPUE, Pesel=@Pesel, Regon=@Regon, OperOtw=@OperOtw, DataOtw=@DataOtw, Oper=@Oper, DataCzas=@DataCzas " +
                         "WHERE SySlow=@OldSySlow AND SyKth=@OldSyKth";
            cmd.Parameters.AddWithValue("@SySlow", (Object)SySlow ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@SyKth", (Object)SyKth ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@TypKth", (Object)TypKth ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@SyKraj", (Object)SyKraj ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@NaSkrKth", (Object)NaSkrKth ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@NaKth1", (Object)NaKth1 ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@NaKth2", (Object)NaKth2 ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@NaKth3", (Object)NaKth3 ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@NaKth4", (Object)NaKth4 ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@NaKth5", (Object)NaKth5 ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@NaKth6", (Object)NaKth6 ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@KodPoczt", (Object)KodPoczt ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@IdPocztaMiejsc", (Object)IdPocztaMiejsc ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@IdMiejscowosc", (Object)IdMiejscowosc ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Ulica", (Object)Ulica ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@NrDomu", (Object)NrDomu ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@NrLokalu", (Object)NrLokalu ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@SyFormyPraw", (Object)SyFormyPraw ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@PlaciVAT", (Object)PlaciVAT ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@NIP", (Object)NIP ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@NIPKlucz", (Object)NIPKlucz ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@NIPUE", (Object)NIPUE ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Pesel", (Object)Pesel ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Regon", (Object)Regon ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@OperOtw", (Object)OperOtw ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@DataOtw", (Object)DataOtw ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Oper", (Object)Oper ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@DataCzas", (Object)DataCzas ?? DBNull.Value);
            // The old key parameters are bound separately from the new @SySlow and @SyKth, so both
            // values can be present in one statement.
            cmd.Parameters.AddWithValue("@OldSySlow", (Object)_OldSySlow ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@OldSyKth", (Object)_OldSyKth ?? DBNull.Value);
            bool closeCnn = true;
            if (cmd.Connection.State == ConnectionState.Open)
                closeCnn = false;
            else
                cmd.Connection.Open();
            Result<XSlKth> result = null;
            try
            {
                int ileZmian = cmd.ExecuteNonQuery();

                if (ileZmian > 0)
                {
                    result = Result<XSlKth>.Success(this, "");
                }
                else
                {
                    // Zero affected rows, for example when no row has the old key, yields
                    // RECORDNOTMODIFIED and, with an owned transaction, a rollback.
                    result = Result<XSlKth>.Error("Nie zmieniono żadnej pozycji", "RECORDNOTMODIFIED");
                }

                if (internalTransaction)
                {
                    if (ileZmian > 0)
                        trn.Commit();
                    else
                        trn.Rollback();
                }
            }
            catch (Exception ex)
            {
                if (internalTransaction)
                    trn.Rollback();

                result = Result<XSlKth>.Error(ex.Message, "RECORDNOTMODIFIED", ex);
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
        /// <summary>
        /// Deletes the row for this object's current key and returns Success(true) when at least
        /// one row was removed.
        /// </summary>
        public async Task<Result<bool>> Usun(SqlTransaction trn = null)
        {
            if (Aplikacja.App.IsWebApp)
            {
                return await WebAPICommonClient.GetResultPOST<Result<bool>>(this, parameters: new object[] { trn });
            }

            bool internalTransaction = false;
            if (trn == null)
            {
                trn = GetTransaction();
                internalTransaction = true;
            }
            Result<bool> result = null;
            bool closeCnn = true;

            SqlCommand cmd = null;

            // Oper gets the current login and DataCzas the local time before anything is sent, so
            // the row is restamped first.
            Oper = Aplikacja.App.Login;
            DataCzas = DateTime.Now;
            try
            {
                // Zmien gets the same transaction, so it does not commit or roll back by itself,
                // and its update and the delete below succeed or fail together when this method
                // owns the transaction. The current key is passed as the old key, so the update
                // targets the row about to be deleted.
                await this.Zmien(this.SySlow, this.SyKth, trn);

                cmd = GetCommand(trn);
                // The key parameters are read after Zmien, which keeps the key unchanged, so they
                // match the row just updated.
                cmd.CommandText = "DELETE FROM XSlKth WHERE SySlow=@SySlow AND SyKth=@SyKth";       
                cmd.Parameters.AddWithValue("@SySlow", (Object)SySlow ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@SyKth", (Object)SyKth ?? DBNull.Value);

                // closeCnn is decided only here, after Zmien ran on the same transaction, so the
                // connection state reflects that earlier call.
                if (cmd.Connection.State == ConnectionState.Open)
                    closeCnn = false;
                else
                    cmd.Connection.Open();

                int ileZmian = cmd.ExecuteNonQuery();

                if (ileZmian > 0)
                {
                    result = Result<bool>.Success(true, "");
                }
                else
                {
                    result = Result<bool>.Error("Nie usunięto żadnej pozycji", "RECORDNOTDELETED");
                }

                // With an owned transaction, commit only when a row was deleted; otherwise the
                // rollback also undoes the restamp made by Zmien.
                if (internalTransaction)
                {
                    if (ileZmian > 0)
                        trn.Commit();
                    else
                        trn.Rollback();
                }
            }
            catch (Exception ex)
            {
                if (internalTransaction)
                    trn.Rollback();

                result = Result<bool>.Error(ex.Message, "RECORDNOTDELETED", ex);
            }
            finally
            {
                // cmd can still be null if an exception was raised before it was created, for
                // example inside Zmien, so it is checked before its connection is touched.
                if ((closeCnn || internalTransaction) && cmd != null && cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }

            return result;
        }


        /// <summary>
        /// Builds one object from the current reader row. By default columns are read by position;
        /// with uzyjNazwKolumnZamiastIndexow true they are found by name and missing table columns
        /// are skipped. Either way the five _OPIS aliases must be present.
        /// </summary>
        public static XSlKth ReaderToObject(SqlDataReader reader, bool uzyjNazwKolumnZamiastIndexow = false)
        {
            int i = -1;
            XSlKth item = new XSlKth();

            if (uzyjNazwKolumnZamiastIndexow == false)
            {
                // Positions 0 to 27 follow the SELECT list; adding, removing or reordering a
                // column there shifts every later read here. i advances after each field whether
                // or not the value was NULL.
                i = 0;
                if (!reader.IsDBNull(i)) item.SySlow = reader.GetString(i); i++;
                if (!reader.IsDBNull(i)) item.SyKth = reader.GetString(i); i++;
                // The column is read as a string and its first character taken, so a non-empty
                // value is expected.
                if (!reader.IsDBNull(i)) item.TypKth = reader.GetString(i)[0]; i++;
                if (!reader.IsDBNull(i)) item.SyKraj = reader.GetString(i); i++;
                if (!reader.IsDBNull(i)) item.NaSkrKth = reader.GetString(i); i++;
                if (!reader.IsDBNull(i)) item.NaKth1 = reader.GetString(i); i++;
                if (!reader.IsDBNull(i)) item.NaKth2 = reader.GetString(i); i++;
                if (!reader.IsDBNull(i)) item.NaKth3 = reader.GetString(i); i++;
                if (!reader.IsDBNull(i)) item.NaKth4 = reader.GetString(i); i++;
                if (!reader.IsDBNull(i)) item.NaKth5 = reader.GetString(i); i++;
                if (!reader.IsDBNull(i)) item.NaKth6 = reader.GetString(i); i++;
                if (!reader.IsDBNull(i)) item.KodPoczt = reader.GetString(i); i++;
                // The ids are read with GetInt16, so the columns must be smallint; a wider integer
                // type raises InvalidCastException.
                if (!reader.IsDBNull(i)) item.IdPocztaMiejsc = reader.GetInt16(i); i++;
                if (!reader.IsDBNull(i)) item.IdMiejscowosc = reader.GetInt16(i); i++;
                if (!reader.IsDBNull(i)) item.Ulica = reader.GetString(i); i++;
                if (!reader.IsDBNull(i)) item.NrDomu = reader.GetString(i); i++;
                if (!reader.IsDBNull(i)) item.NrLokalu = reader.GetString(i); i++;
                if (!reader.IsDBNull(i)) item.SyFormyPraw = reader.GetString(i); i++;
                if (!reader.IsDBNull(i)) item.PlaciVAT = reader.GetBoolean(i); i++;
                if (!reader.IsDBNull(i)) item.NIP = reader.GetString(i); i++;
                if (!reader.IsDBNull(i)) item.NIPKlucz = reader.GetString(i); i++;
                if (!reader.IsDBNull(i)) item.NIPUE = reader.GetString(i); i++;
                if (!reader.IsDBNull(i)) item.Pesel = reader.GetString(i); i++;
                if (!reader.IsDBNull(i)) item.Regon = reader.GetString(i); i++;
                if (!reader.IsDBNull(i)) item.OperOtw = reader.GetString(i); i++;
                if (!reader.IsDBNull(i)) item.DataOtw = reader.GetDateTime(i); i++;
                if (!reader.IsDBNull(i)) item.Oper = reader.GetString(i); i++;
                // Oper and DataCzas, at positions 26 and 27, are the last table columns; the
                // descriptions that follow in the SELECT are read by name below.
                if (!reader.IsDBNull(i)) item.DataCzas = reader.GetDateTime(i); i++;
            }
            else
            {
                // In name mode GetOrdinal throws for an unknown column; the catch turns that into
                // -1 so the field keeps its default, letting this mode accept readers with only
                // some columns.
                try { i = reader.GetOrdinal("SySlow"); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) item.SySlow = reader.GetString(i++);
                try { i = reader.GetOrdinal("SyKth"); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) item.SyKth = reader.GetString(i++);
                try { i = reader.GetOrdinal("TypKth"); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) item.TypKth = reader.GetString(i)[0];
                try { i = reader.GetOrdinal("SyKraj"); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) item.SyKraj = reader.GetString(i++);
                try { i = reader.GetOrdinal("NaSkrKth"); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) item.NaSkrKth = reader.GetString(i++);
                try { i = reader.GetOrdinal("NaKth1"); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) item.NaKth1 = reader.GetString(i++);
                try { i = reader.GetOrdinal("NaKth2"); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) item.NaKth2 = reader.GetString(i++);
                try { i = reader.GetOrdinal("NaKth3"); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) item.NaKth3 = reader.GetString(i++);
                try { i = reader.GetOrdinal("NaKth4"); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) item.NaKth4 = reader.GetString(i++);
                try { i = reader.GetOrdinal("NaKth5"); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) item.NaKth5 = reader.GetString(i++);
                try { i = reader.GetOrdinal("NaKth6"); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) item.NaKth6 = reader.GetString(i++);
                try { i = reader.GetOrdinal("KodPoczt"); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) item.KodPoczt = reader.GetString(i++);
                try { i = reader.GetOrdinal("IdPocztaMiejsc"); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) item.IdPocztaMiejsc = reader.GetInt16(i++);
                try { i = reader.GetOrdinal("IdMiejscowosc"); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) item.IdMiejscowosc = reader.GetInt16(i++);
                try { i = reader.GetOrdinal("Ulica"); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) item.Ulica = reader.GetString(i++);
                try { i = reader.GetOrdinal("NrDomu"); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) item.NrDomu = reader.GetString(i++);
                try { i = reader.GetOrdinal("NrLokalu"); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) item.NrLokalu = reader.GetString(i++);
                try { i = reader.GetOrdinal("SyFormyPraw"); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) item.SyFormyPraw = reader.GetString(i++);
                try { i = reader.GetOrdinal("PlaciVAT"); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) item.PlaciVAT = reader.GetBoolean(i++);
                try { i = reader.GetOrdinal("NIP"); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) item.NIP = reader.GetString(i++);
                try { i = reader.GetOrdinal("NIPKlucz"); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) item.NIPKlucz = reader.GetString(i++);
                try { i = reader.GetOrdinal("NIPUE"); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) item.NIPUE = reader.GetString(i++);
                try { i = reader.GetOrdinal("Pesel"); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) item.Pesel = reader.GetString(i++);
                try { i = reader.GetOrdinal("Regon"); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) item.Regon = reader.GetString(i++);
                try { i = reader.GetOrdinal("OperOtw"); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) item.OperOtw = reader.GetString(i++);
                try { i = reader.GetOrdinal("DataOtw"); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) item.DataOtw = reader.GetDateTime(i++);
                try { i = reader.GetOrdinal("Oper"); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) item.Oper = reader.GetString(i++);
                try { i = reader.GetOrdinal("DataCzas"); } catch { i = -1; }
                if (i >= 0 && !reader.IsDBNull(i)) item.DataCzas = reader.GetDateTime(i++);
            }

            // GetOrdinal throws IndexOutOfRangeException instead of returning a negative number,
            // so these columns are required in both modes. They are set after the keys because a
            // key setter that changes a value clears its description.
            i = reader.GetOrdinal("SySlow_OPIS");
            // A NULL description from an unmatched left join is skipped, leaving the cache null so
            // the getter will start a lazy lookup later.
            if (i >= 0 && !reader.IsDBNull(i)) item.SySlow_OPIS = reader.GetString(i++);
            i = reader.GetOrdinal("SyKraj_OPIS");
            if (i >= 0 && !reader.IsDBNull(i)) item.SyKraj_OPIS = reader.GetString(i++);
            i = reader.GetOrdinal("IdPocztaMiejsc_OPIS");
            if (i >= 0 && !reader.IsDBNull(i)) item.IdPocztaMiejsc_OPIS = reader.GetString(i++);
            i = reader.GetOrdinal("IdMiejscowosc_OPIS");
            if (i >= 0 && !reader.IsDBNull(i)) item.IdMiejscowosc_OPIS = reader.GetString(i++);
            i = reader.GetOrdinal("SyFormyPraw_OPIS");
            if (i >= 0 && !reader.IsDBNull(i)) item.SyFormyPraw_OPIS = reader.GetString(i++);
            return item;
        }
        /// <summary>
        /// Accepts any object but casts it to XSlKth, so another type throws InvalidCastException;
        /// it re-reads the row by the object's key without a transaction.
        /// </summary>
        public async static Task<Result<XSlKth>> DajObiekt(object _Obiekt)
        {
            XSlKth item = (XSlKth)_Obiekt;
            return await DajObiekt(item.SySlow, item.SyKth);
        }

        /// <summary>
        /// Builds an object from a DataRow by column name; every listed column must exist in the
        /// row's table, and values are cast directly, so column types must match the field types
        /// exactly. Descriptions are not read, so they load lazily.
        /// </summary>
        public static XSlKth DataRow2Entity(DataRow row)
        {
            XSlKth item = new XSlKth();

            if (!row.IsNull("SySlow")) item.SySlow = (string)row["SySlow"];
            if (!row.IsNull("SyKth")) item.SyKth = (string)row["SyKth"];
            // The first character is taken, so the column may hold a char or a string, like
            // ReaderToObject, which takes the first character of a string.
            if (!row.IsNull("TypKth")) item.TypKth = row["TypKth"].ToString()[0];
            // The nullable lookup keys are reset to null explicitly on DBNull; other fields simply
            // keep their defaults when the column is NULL.
            if (!row.IsNull("SyKraj")) item.SyKraj = (string)row["SyKraj"]; else item.SyKraj = null;
            if (!row.IsNull("NaSkrKth")) item.NaSkrKth = (string)row["NaSkrKth"];
            if (!row.IsNull("NaKth1")) item.NaKth1 = (string)row["NaKth1"];
            if (!row.IsNull("NaKth2")) item.NaKth2 = (string)row["NaKth2"];
            if (!row.IsNull("NaKth3")) item.NaKth3 = (string)row["NaKth3"];
            if (!row.IsNull("NaKth4")) item.NaKth4 = (string)row["NaKth4"];
            if (!row.IsNull("NaKth5")) item.NaKth5 = (string)row["NaKth5"];
            if (!row.IsNull("NaKth6")) item.NaKth6 = (string)row["NaKth6"];
            if (!row.IsNull("KodPoczt")) item.KodPoczt = (string)row["KodPoczt"];
            // Unboxing with (short) requires the column to hold Int16; an Int32 column value would
            // throw InvalidCastException.
            if (!row.IsNull("IdPocztaMiejsc")) item.IdPocztaMiejsc = (short)row["IdPocztaMiejsc"]; else item.IdPocztaMiejsc = null;
            if (!row.IsNull("IdMiejscowosc")) item.IdMiejscowosc = (short)row["IdMiejscowosc"]; else item.IdMiejscowosc = null;
            if (!row.IsNull("Ulica")) item.Ulica = (string)row["Ulica"];
            if (!row.IsNull("NrDomu")) item.NrDomu = (string)row["NrDomu"];
            if (!row.IsNull("NrLokalu")) item.NrLokalu = (string)row["NrLokalu"];
            if (!row.IsNull("SyFormyPraw")) item.SyFormyPraw = (string)row["SyFormyPraw"]; else item.SyFormyPraw = null;
            if (!row.IsNull("PlaciVAT")) item.PlaciVAT = (bool)row["PlaciVAT"];
            if (!row.IsNull("NIP")) item.NIP = (string)row["NIP"];
            if (!row.IsNull("NIPKlucz")) item.NIPKlucz = (string)row["NIPKlucz"];
            if (!row.IsNull("NIPUE")) item.NIPUE = (string)row["NIPUE"];
            if (!row.IsNull("Pesel")) item.Pesel = (string)row["Pesel"];
            if (!row.IsNull("Regon")) item.Regon = (string)row["Regon"];
            if (!row.IsNull("OperOtw")) item.OperOtw = (string)row["OperOtw"];
            if (!row.IsNull("DataOtw")) item.DataOtw = (DateTime)row["DataOtw"];
            if (!row.IsNull("Oper")) item.Oper = (string)row["Oper"];
            // Oper and DataCzas are filled here as well, so an object built from a row keeps its
            // last stamp until Usun or a caller replaces it.
            if (!row.IsNull("DataCzas")) item.DataCzas = (DateTime)row["DataCzas"];
            return item;
        }

    }
}
