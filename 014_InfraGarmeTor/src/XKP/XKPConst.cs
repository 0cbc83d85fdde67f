/*
 * Holds the XKP area's fixed dates, module and dictionary codes and key separator in XKPConst, and
 * maps the XKOPBank table of personal bank accounts onto the XKOPBank class. Every XKOPBank query
 * runs through the static baza connection inherited from KlasaDziedzinowa, which SetBaza can
 * replace, so it must hold a connection before any method here runs. Reads return either raw
 * DataTable/DataSet rows or objects built by DataRow2XKOPBank. Writes go through Dopisz, Modyfikuj
 * and Usun, which pass parameters as value, DbType and size triples. A row is identified by
 * NrEwid, SySlow and Rachunek; I_DajKlucz joins them with "\n" and the I_ methods split them back
 * apart.
 */
using System;
using Infra.Standardy;
using Infra.FrameworkExtensions.StringExtensions;

using System.Data;
using Infra.Bazy;
using Infra.Formy;

namespace Infra.GarmeTor.XKP
{
    /// <summary>
    /// Groups read-only values behind static getters. Each date getter parses its text again on
    /// every call, so every read yields a new DateTime built from the same fixed text.
    /// </summary>
    public class XKPConst
    {
        #region linie DnD

        /// <summary>
        /// Parts of a composite key are joined with element 0 of this array in I_DajKlucz. The
        /// XKOPBank I_ methods split keys on a literal '\n' character instead, so changing this
        /// value alone would break the round trip between building and reading a key.
        /// </summary>
        public static readonly string[] KeyPartSeparators = { "\n" };

        /// <summary>The same separator under the name the HR dictionaries (kpnet) split their keys with.</summary>
        public static readonly string[] ZnakiCzlonyKluczaPSK = KeyPartSeparators;

        #endregion linie DnD
        #region Daty

        /// <summary>
        /// Data '9999-12-31'
        /// </summary>
        public static DateTime DataMaksymalna
        {
            // This is the last day DateTime itself can hold. PustyOkres uses the same text as the
            // end of its span.
            get { return DateTime.Parse("9999-12-31"); }
        }
        /// <summary>
        /// Data '1753-01-01'
        /// </summary>
        public static DateTime DataMinimalna
        {
            // XKOPBank writes compare doDnia against this value, and anything at or before it is
            // stored as NULL. It equals the lower bound of the SQL Server datetime type that the
            // T-SQL queries below work with.
            get { return DateTime.Parse("1753-01-01"); }
        }
        /// <summary>
        /// Data '0001-01-01'
        /// </summary>
        public static DateTime DataZerowa
        {
            // DataRow2XKOPBank puts this value into doDnia when the column is NULL. Because it
            // lies before DataMinimalna, saving the object again writes NULL back, so an
            // open-ended account stays open-ended through a read and a write.
            get { return DateTime.Parse("0001-01-01"); }
        }
        /// <summary>
        /// Data '3000-01-01'
        /// </summary>
        public static DateTime DataSpecjalnaKP
        {
            get { return DateTime.Parse("3000-01-01"); }
        }
        /// <summary>
        /// Data Boy w formie <roku>-01-01
        /// </summary>
        public static DateTime DataBOY(int year)
        {
            // Joins the year's text with "-01-01" before parsing, so a four-digit year gives the
            // first of January of that year. A year whose text DateTime.Parse cannot read as a
            // date, such as a negative number, makes Parse throw FormatException.
            return DateTime.Parse(year.ToString() + "-01-01");
        }
        #endregion Daty

        #region Stałe/Symbole
        /// <summary>
        /// Symbol Modułu 'FENLANIX' -  Kadry/Praca
        /// </summary>
        public static string SymbolModulu
        {
            // Each symbol getter returns a fixed code and holds no state, so every call returns
            // equal text.
            get { return "FENLANIX"; }
        }
        public static string SymbolModuluNHR
        {
            get { return "NHR"; }
        }
        /// <summary>
        /// Symbol Faktu XOkresy 'XKP' - Praca-Kadry
        /// </summary>
        public static string SymbolXNagObEw
        {
            get { return "XKP"; }
        }
        public static string SymbolXPanstwa
        {
            get { return "PL"; }
        }
        public static string SymbolXZaklad
        {
            get { return "XSZ"; }
        }
        public static string SymbolSlKOrg
        {
            get { return "XSK"; }
        }
        public static string SymbolSlStPr
        {
            get { return "XSS"; }
        }
        public static string SymbolSlSysPl
        {
            get { return "XSW"; }
        }
        public static string SymbolXFirmaCechy
        {
            get { return "XFC"; }
        }
        /// <summary>
        /// Pusty okres
        /// </summary>
        public static XOkresy PustyOkres
        {
            // Builds a new XOkresy on every read, with number 0 and a span from 0001-01-01 to
            // 9999-12-31, the same texts as DataZerowa and DataMaksymalna. Each read is a separate
            // object, so two reads are never the same reference.
            get { return new XOkresy(0, Convert.ToDateTime("0001-01-01"), Convert.ToDateTime("9999-12-31"), "pusty okres obrachunkowy", "", Convert.ToDateTime("0001-01-01"), "", Convert.ToDateTime("0001-01-01")); }
        }
        /// <summary>
        /// Dlugość pola XNagObEw.Symbol 
        /// </summary>
        public static int DlugoscSymboluXNagObEw
        {
            get { return 3; }
        }
        /// <summary>
        /// Dlugość pola XKOPNrEwid.Symbol 
        /// </summary>
        public static int DlugoscSymboluXKOPNrEwid
        {
            get { return 10; }
        }
        /// <summary>
        /// Dlugość pola XSlSkPl.Symbol 
        /// </summary>
        public static int DlugoscSymboluSkladnikaXSlSkPl
        {
            get { return 8; }
        }
        public static string KPDokPracKategoriaNKPDOK
        {
            get { return "NKPDOK"; }
        }
        public static string KPDokPracKategoriaNKCDOK
        {
            get { return "NKCDOK"; }
        }
        public static string XParGlobSyParamConnStrInfraDOK
        {
            get { return "10ConStr"; }
        }

        public static string KPParGlobSyParamSymbolDziennika
        {
            get { return "GFDZIENNIK"; }
        }
        
        public static string KPParGlobSyGrupyDokumenty
        {
            get { return "GFDOKK"; }
         }

        public static int KPParGlobOkresO
        {
            get { return 0; }   
        }

        #endregion Stałe/Symbole
        #region Słowniki

        /// <summary>
        /// Dictionary codes are text, not numbers: a leading digit or a letter, as in "10A", is
        /// part of the code, so codes must be compared as strings.
        /// </summary>
        public static string KPSlRozneSymbSlowStanCywilny
        {
            get { return "101"; }
        }
        public static string KPSlRozneSymbSlowNarodowosc
        {
            get { return "102"; }
        }
        public static string KPSlRozneSymbSlowKodZawodu
        {
            get { return "103"; }
        }
        public static string KPSlRozneSymbSlowKodWykszt
        {
            get { return "104"; }
        }
        public static string KPSlRozneSymbSlowKodNFZ
        {
            get { return "105"; }
        }
        public static string KPSlRozneSymbSlowJezyki
        {
            get { return "106"; }
        }
        public static string KPSlRozneSymbSlowDokTozsam
        {
            get { return "112"; }
        }
        public static string KPSlRozneSymbSlowKodNagrody
        {
            get { return "10A"; }
        }
        public static string KPSlRozneSymbSlowKodKary
        {
            get { return "10G"; }
        }
        public static string KPSlRozneSymbSlowKodBadania
        {
            get { return "20C"; }
        }
        public static string KPSlRozneSymbSlowKodSchorzenia
        {
            get { return "20D"; }
        }
        public static string KPSlRozneSymbSlowKodKursuBHP
        {
            get { return "20E"; }
        }
        public static string KPSlRozneSymbSlowStopNiepelnospr
        {
            get { return "210"; }
        }
        public static string KPSlRozneSymbSlowWarunkiSzczegolnePracy
        {
            get { return "211"; }
        }
        public static string KPSlRozneSymbSlowKodUprZawod
        {
            get { return "307"; }
        }
        public static string KPSlRozneSymbSlowKodKursu
        {
            get { return "308"; }
        }
        public static string KPSlRozneSymbSlowKodSpecjalizacji
        {
            get { return "309"; }
        }
        public static string KPSlRozneSymbSlowTekstyUzytkownika
        {
            get { return "500"; }
        }
        #endregion Słowniki
        #region Symbole Kategorii Opisów Pracowników

        public static string KPKOPWyksztGlowneRownolKodGlowne
        {
            get { return "G"; }
        }
        public static string KPKOPWyksztGlowneRownolKodRownolegle
        {
            get { return "R"; }
        }
        #endregion Symbole Kategorii Opisów Pracowników          
        #region Limity absencji

        /// <summary>
        /// Nested static holder of two integer values for absence limits; like the outer class, it
        /// exposes getters only.
        /// </summary>
        public static class LimityAbsencji
        {
            public static int RodzStazuDoWymiaru
            {
                get { return 5; }
            }
            public static int LimitNaZadanie
            {
                get { return 4; }
            }
        }
        #endregion Limity absencji
    }

    /// <summary>
    /// Maps one row of the XKOPBank table, keyed by NrEwid, SySlow and Rachunek. The public fields
    /// mirror the fifteen columns one to one, and every database call uses the static baza reached
    /// through KlasaDziedzinowa.
    /// </summary>
    [InitDb()]
    public class XKOPBank : KlasaDziedzinowa
    {
        #region Zmienne prywatne i publiczne
        public int nrEwid = 0;
        public string sySlow = "";
        public string rachunek = "";
        public string nrBanku = "";
        /// <summary>
        /// 1753-01-01 sits on DataMinimalna, so an unset doDnia is saved as NULL, an open-ended
        /// account.
        /// </summary>
        public DateTime odDnia = Convert.ToDateTime("1-1-1753");
        /// <summary>
        /// Day and month in "1-1-1753" are both 1, so the text parses to the same value in
        /// day-first and month-first cultures.
        /// </summary>
        public DateTime doDnia = Convert.ToDateTime("1-1-1753");
        public string syWaluty = "";
        public string syKraj = "";
        public int priorytet = 0;
        public decimal zLStKwota = 0;
        public decimal zlStProc = 0;
        public string kodSklad = "";
        public string nazwaRach = "";
        public string oper = "";
        /// <summary>
        /// dataCzas starts at the same 1753-01-01 default, but unlike doDnia it is written exactly
        /// as given, with no NULL mapping.
        /// </summary>
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");
        #endregion Zmienne prywatne i publiczne


        #region Konstruktory
        /// <summary>
        /// Leaves the string key fields empty but sets syWaluty and syKraj to null. Dopisz or
        /// Modyfikuj therefore store NULL in those two columns unless a caller sets them first.
        /// </summary>
        public XKOPBank()
        {
            this.syWaluty = null;
            this.syKraj = null;
        }


        /// <summary>
        /// Fills only the three key fields. The rest keep their defaults, so nrBanku, nazwaRach and
        /// oper stay empty strings, which Dopisz writes as empty text.
        /// </summary>
        public XKOPBank(int nrewid, string symbolxnagobew, string nrkonta)
        {
            this.nrEwid = nrewid;
            this.sySlow = symbolxnagobew;
            this.rachunek = nrkonta;
            this.syWaluty = null;
            this.syKraj = null;
        }
        #endregion

        /// <summary>
        /// Picks one open account for a person number, whatever its SySlow: the row must have no
        /// component code (NULL or empty KodSklad) and no end date. Among those rows the lowest
        /// Priorytet wins, and on a tie the latest OdDnia wins; for example, priorities 2 and 1
        /// give the 1. Returns null when nothing matches.
        /// </summary>
        public static XKOPBank DajObiekt_NrEwid_KodSklNull_PriorytetMin_DoDniaNull_OdDniaMax(int nrEwid)
        {
            DataTable dt = baza.PolDajDT_DA(@"select top(1) * from XKOPBank x1 where
(x1.KodSklad is null OR x1.KodSklad='')
AND x1.DoDnia is null
AND x1.NrEwid=@0
order by x1.Priorytet asc, x1.OdDnia desc", nrEwid, DbType.Int32, 4);
            XKOPBank xkb = null;
            if (dt.Rows.Count > 0)
            {
                xkb = DataRow2XKOPBank(dt.Rows[0]);
            }
            return xkb;

        }

        /// <summary>Rachunek osoby o podanym numerze (klucz NrEwid, SySlow, Rachunek) albo null.</summary>
        public static XKOPBank DajObiekt(int nrEwid, string sySlow, string rachunek)
        {
            // sySlow.Length is read before the query runs, so a null sySlow throws
            // NullReferenceException, while a null rachunek gets size 1 instead. When several rows
            // match, the first one returned is used.
            DataTable dt = baza.PolDajDT_DA("select * from XKOPBank where NrEwid=@0 AND SySlow=@1 AND Rachunek=@2",
                nrEwid, DbType.Int32, 4, sySlow, DbType.AnsiString, sySlow.Length,
                rachunek, DbType.AnsiString, rachunek == null ? 1 : rachunek.Length);
            return dt.Rows.Count > 0 ? DataRow2XKOPBank(dt.Rows[0]) : null;
        }

        /// <summary>Wszystkie rachunki osoby (wiersze XKOPBank).</summary>
        public static DataTable DajObiekty(int nrEwid, string sySlow)
        {
            // Returns raw rows rather than objects. GetAccounts and DajZapisyOsoby(symbol, number)
            // run the same filter.
            return baza.PolDajDT_DA("select * from XKOPBank where NrEwid=@0 AND SySlow=@1",
                nrEwid, DbType.Int32, 4, sySlow, DbType.AnsiString, sySlow.Length);
        }

        /// <summary>
        /// Inserts this object as a new row, taking all fifteen column values straight from the
        /// fields. It returns true once PolBezW returns and catches nothing, so any exception from
        /// the database layer reaches the caller.
        /// </summary>
        public bool Dopisz()
        {
            DostepBd baza = KlasaDziedzinowa.baza;
            string query = "insert into XKOPBank(NrEwid, SySlow, Rachunek, NrBanku, OdDnia, DoDnia, SyWaluty, SyKraj, Priorytet, ZLStKwota, ZlStProc, KodSklad, NazwaRach, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14)";
            // Fifteen placeholders, each backed by three entries (value, DbType, size), so entry
            // 3k holds the value for @k; for example, @5 uses entries 15 to 17.
            object[] paramsy = new object[45];

            // Przypisanie wszystkich atrybutów obiektu jako parametrów wywołania SQL
            paramsy[0] = nrEwid;
            paramsy[1] = DbType.Int32;
            paramsy[2] = 4;

            // sySlow, rachunek, nrBanku, nazwaRach and oper are read through .Length with no null
            // check. Each must be non-null before calling, or the method throws before any SQL
            // runs.
            paramsy[3] = sySlow;
            paramsy[4] = DbType.AnsiString;
            paramsy[5] = sySlow.Length;

            paramsy[6] = rachunek;
            paramsy[7] = DbType.AnsiString;
            paramsy[8] = rachunek.Length;

            paramsy[9] = nrBanku;
            paramsy[10] = DbType.AnsiString;
            paramsy[11] = nrBanku.Length;

            paramsy[12] = odDnia;
            paramsy[13] = DbType.DateTime;
            paramsy[14] = 4;


            // A doDnia at or before 1753-01-01 (including the field default and 0001-01-01) is
            // written as NULL, which the queries read as an open-ended account; the size 1 is only
            // a placeholder for the null value.
            paramsy[15] = this.doDnia <= XKPConst.DataMinimalna ? (object)DBNull.Value : this.doDnia;
            paramsy[16] = DbType.DateTime;
            paramsy[17] = this.doDnia <= XKPConst.DataMinimalna ? 1 : 4;


            // syWaluty and syKraj are set to null by the parameterless and three-argument
            // constructors; as with KodSklad, a null is stored as NULL.
            paramsy[18] = syWaluty == null ? (object)DBNull.Value : syWaluty;
            paramsy[19] = DbType.AnsiString;
            paramsy[20] = syWaluty == null ? 1 : syWaluty.Length;

            paramsy[21] = syKraj == null ? (object)DBNull.Value : syKraj;
            paramsy[22] = DbType.AnsiString;
            paramsy[23] = syKraj == null ? 1 : syKraj.Length;

            paramsy[24] = priorytet;
            paramsy[25] = DbType.Int32;
            paramsy[26] = 4;

            paramsy[27] = new DbParameterPacket(this.zLStKwota, 10, 2);
            paramsy[28] = DbType.Decimal;
            paramsy[29] = 5;

            paramsy[30] = new DbParameterPacket(this.zlStProc, 6, 2);
            paramsy[31] = DbType.Decimal;
            paramsy[32] = 5;

            paramsy[33] = kodSklad == null ? (object)DBNull.Value : kodSklad;
            paramsy[34] = DbType.AnsiString;
            paramsy[35] = kodSklad == null ? 1 : kodSklad.Length;

            paramsy[36] = nazwaRach;
            paramsy[37] = DbType.AnsiString;
            paramsy[38] = nazwaRach.Length;

            paramsy[39] = oper;
            paramsy[40] = DbType.AnsiString;
            paramsy[41] = oper.Length;

            paramsy[42] = dataCzas;
            paramsy[43] = DbType.DateTime;
            paramsy[44] = 4;

            baza.PolBezW(query, paramsy);
            return true;
        }

        /// <summary>
        /// Updates the row found by the current nrEwid and sySlow plus the old account number
        /// rachunek_wart_pocz, so the account number itself can change. nrEwid and sySlow serve
        /// both as new values and as the search key, so they must still hold the stored values.
        /// When no row matches, nothing is updated and the method still returns true.
        /// </summary>
        public bool Modyfikuj(string rachunek_wart_pocz)
        {
            DostepBd baza = KlasaDziedzinowa.baza;
            string query = "update XKOPBank set NrEwid=@0, SySlow=@1, Rachunek=@2, NrBanku=@3, OdDnia=@4, DoDnia=@5, SyWaluty=@6, SyKraj=@7, Priorytet=@8, ZLStKwota=@9, ZlStProc=@10, KodSklad=@11, NazwaRach=@12, Oper=@13, DataCzas=@14 where NrEwid=@15 and SySlow=@16 and Rachunek=@17";
            // Eighteen triples: the first fifteen set the columns exactly as Dopisz does, and
            // triples 15 to 17 (entries 45 to 53) fill the WHERE clause.
            object[] paramsy = new object[54];

            // Przypisanie wszystkich atrybutów obiektu jako parametrów wywołania SQL
            paramsy[0] = nrEwid;
            paramsy[1] = DbType.Int32;
            paramsy[2] = 4;

            paramsy[3] = sySlow;
            paramsy[4] = DbType.AnsiString;
            paramsy[5] = sySlow.Length;

            paramsy[6] = rachunek;
            paramsy[7] = DbType.AnsiString;
            paramsy[8] = rachunek.Length;

            paramsy[9] = nrBanku;
            paramsy[10] = DbType.AnsiString;
            paramsy[11] = nrBanku.Length;

            paramsy[12] = odDnia;
            paramsy[13] = DbType.DateTime;
            paramsy[14] = 4;


            paramsy[15] = this.doDnia <= XKPConst.DataMinimalna ? (object)DBNull.Value : this.doDnia;
            paramsy[16] = DbType.DateTime;
            paramsy[17] = this.doDnia <= XKPConst.DataMinimalna ? 1 : 4;


            paramsy[18] = syWaluty == null ? (object)DBNull.Value : syWaluty;
            paramsy[19] = DbType.AnsiString;
            paramsy[20] = syWaluty == null ? 1 : syWaluty.Length;

            paramsy[21] = syKraj == null ? (object)DBNull.Value : syKraj;
            paramsy[22] = DbType.AnsiString;
            paramsy[23] = syKraj == null ? 1 : syKraj.Length;

            paramsy[24] = priorytet;
            paramsy[25] = DbType.Int32;
            paramsy[26] = 4;

            paramsy[27] = new DbParameterPacket(this.zLStKwota, 10, 2);
            paramsy[28] = DbType.Decimal;
            paramsy[29] = 5;

            paramsy[30] = new DbParameterPacket(this.zlStProc, 6, 2);
            paramsy[31] = DbType.Decimal;
            paramsy[32] = 5;

            paramsy[33] = kodSklad == null ? (object)DBNull.Value : kodSklad;
            paramsy[34] = DbType.AnsiString;
            paramsy[35] = kodSklad == null ? 1 : kodSklad.Length;



            paramsy[36] = nazwaRach;
            paramsy[37] = DbType.AnsiString;
            paramsy[38] = nazwaRach.Length;

            paramsy[39] = oper;
            paramsy[40] = DbType.AnsiString;
            paramsy[41] = oper.Length;

            paramsy[42] = dataCzas;
            paramsy[43] = DbType.DateTime;
            paramsy[44] = 4;

            // klucz podstawowy
            paramsy[45] = nrEwid;
            paramsy[46] = DbType.Int32;
            paramsy[47] = 4;

            paramsy[48] = sySlow;
            paramsy[49] = DbType.AnsiString;
            paramsy[50] = sySlow.Length;

            // rachunek_wart_pocz must be non-null. It holds the account number as stored before
            // editing, which may differ from the rachunek field written above.
            paramsy[51] = rachunek_wart_pocz;
            paramsy[52] = DbType.AnsiString;
            paramsy[53] = rachunek_wart_pocz.Length;

            baza.PolBezW(query, paramsy);        
            return true;    
        }

        /// <summary>
        /// Builds an object from a row column by column, each in its own try. A missing column or
        /// an unparsable value leaves that field at the parameterless constructor's default, and
        /// the remaining fields are still filled.
        /// </summary>
        public static XKOPBank DataRow2XKOPBank(DataRow dr)
        {
            XKOPBank xkb = new XKOPBank();
            try
            {
                try
                {
                    // Numbers and dates go through ToString and Parse. A NULL cell becomes an
                    // empty string, Parse throws, and the field keeps its default; for example, a
                    // NULL Priorytet leaves priorytet at 0.
                    xkb.nrEwid = int.Parse(dr["NrEwid"].ToString());
                }
                catch { }
                try
                {
                    xkb.sySlow = dr["SySlow"].ToString();
                }
                catch { }
                try
                {
                    xkb.rachunek = dr["Rachunek"].ToString();
                }
                catch { }
                try
                {
                    xkb.nrBanku = dr["NrBanku"].ToString();
                }
                catch { }
                try
                {
                    xkb.odDnia = DateTime.Parse(dr["OdDnia"].ToString());
                }
                catch { }
                try
                {
                    // DBNull is checked before parsing because a NULL end date means open-ended.
                    // It maps to DataZerowa instead of failing the parse and keeping the
                    // 1753-01-01 default.
                    if (dr["DoDnia"] == System.DBNull.Value)
                    {
                        xkb.doDnia = XKPConst.DataZerowa;
                    }
                    else
                    {
                        xkb.doDnia = DateTime.Parse(dr["DoDnia"].ToString());
                    }
                }
                catch { }
                try
                {
                    // String columns use ToString, so a NULL SyWaluty, SyKraj or KodSklad comes
                    // back as an empty string, not null. Saving the object then writes empty text
                    // where NULL had been, because Dopisz and Modyfikuj turn only null into NULL.
                    xkb.syWaluty = dr["SyWaluty"].ToString();
                }
                catch { }
                try
                {
                    xkb.syKraj = dr["SyKraj"].ToString();
                }
                catch { }
                try
                {
                    xkb.priorytet = int.Parse(dr["Priorytet"].ToString());
                }
                catch { }
                try
                {
                    xkb.zLStKwota = decimal.Parse(dr["ZLStKwota"].ToString());
                }
                catch { }
                try
                {
                    xkb.zlStProc = decimal.Parse(dr["ZlStProc"].ToString());
                }
                catch { }
                try
                {
                    xkb.kodSklad = dr["KodSklad"].ToString();
                }
                catch { }
                try
                {
                    xkb.nazwaRach = dr["NazwaRach"].ToString();
                }
                catch { }
                try
                {
                    xkb.oper = dr["Oper"].ToString();
                }
                catch { }
                try
                {
                    xkb.dataCzas = DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch { }

                return xkb;
            }
            catch
            {
                return null;
            }
        } //DataRow2XKOPBank


        /// <summary>
        /// Finds a person's account while ignoring spaces: the input goes through RemoveWhiteSpace,
        /// and the stored Rachunek has its spaces removed in SQL with REPLACE, so a stored "12 34"
        /// and an input "1234" compare equal. On the stored side only the space character is
        /// removed. Returns the first matching row or null.
        /// </summary>
        public static XKOPBank FindByAccountIgnoringSpaces(int nrEwid, string sySlow, string rachunek)
        {
            string rachBezSpacji = rachunek.RemoveWhiteSpace();

            DataTable dt = baza.PolDajDT_DA(@"select nrEwid, sySlow, rachunek, nrBanku, odDnia, doDnia, syWaluty, syKraj, priorytet, zLStKwota, zlStProc, kodSklad, nazwaRach, oper, dataCzas from XKOPBank where NrEwid=@0 AND SySlow=@1 AND REPLACE(rachunek, ' ', '')=@2", nrEwid, DbType.Int32, 4, sySlow, DbType.AnsiString, sySlow.Length, rachBezSpacji, DbType.AnsiString, rachunek.Length);
            XKOPBank xkb = null;
            if (dt.Rows.Count > 0)
            {
                xkb = DataRow2XKOPBank(dt.Rows[0]);
            }
            return xkb;
        }

        /// <summary>
        /// Uses the same space-insensitive match as FindByAccountIgnoringSpaces, but across all
        /// person numbers for the symbol. With no ORDER BY, the database decides which of several
        /// matching rows comes first.
        /// </summary>
        public static XKOPBank DajObiektWgRachunku(string sySlow, string rachunek)
        {
            string rachBezSpacji = rachunek.RemoveWhiteSpace();

            DataTable dt = baza.PolDajDT_DA(@"select nrEwid, sySlow, rachunek, nrBanku, odDnia, doDnia, syWaluty, syKraj, priorytet, zLStKwota, zlStProc, kodSklad, nazwaRach, oper, dataCzas from XKOPBank where SySlow=@0 AND REPLACE(rachunek, ' ', '')=@1", sySlow, DbType.AnsiString, sySlow.Length, rachBezSpacji, DbType.AnsiString, rachunek.Length);
            XKOPBank xkb = null;
            if (dt.Rows.Count > 0)
            {
                xkb = DataRow2XKOPBank(dt.Rows[0]);
            }
            return xkb;
        }

        /// <summary>
        /// Expects a key from I_DajKlucz; for example, "12\nABC\n0011" splits into 12, "ABC" and
        /// "0011". Fewer than three parts throw IndexOutOfRangeException, a non-numeric first part
        /// makes int.Parse throw, and any parts after the third are ignored.
        /// </summary>
        public override IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // wydziel nrewid, symbol, nrkonta z klucza
            string[] pomoc = klucz.Split(new char[] { '\n' });


            // Looks up through FindAccount, which matches Rachunek exactly rather than ignoring
            // spaces.
            return XKOPBank.FindAccount(int.Parse(pomoc[0]), pomoc[1], pomoc[2]);
        }

        /// <summary>
        /// Parses the key as I_PobierzObiekt does and reports whether a row with those three values
        /// exists, using the three-argument CzyIstnieje.
        /// </summary>
        public override bool I_SprawdzPoprawnosc(string klucz)
        {
            // wydziel nrewid, symbol, nrkonta z klucza
            string[] pomoc = klucz.Split(new char[] { '\n' });
            return XKOPBank.CzyIstnieje(int.Parse(pomoc[0]), pomoc[1], pomoc[2]);
        }

        public override string I_PobierzOpis(string klucz)
        {
            // wydziel nrewid, symbol, nrkonta z klucza
            string[] pomoc = klucz.Split(new char[] { '\n' });
            XKOPBank xkb = XKOPBank.FindAccount(int.Parse(pomoc[0]), pomoc[1], pomoc[2]);
            if (xkb != null)
            {
                return xkb.nazwaRach;
            }
            // An empty string stands for a key with no matching row; otherwise the account's
            // nazwaRach serves as its description.
            return "";
        }

        /// <summary>
        /// Returns the three-part key NrEwid, SySlow and Rachunek joined by "\n", as I_PobierzObiekt
        /// and I_PobierzOpis expect.
        /// </summary>
        public override string I_DajKlucz()
        {
            return this.nrEwid.ToString() + XKPConst.KeyPartSeparators[0] + this.sySlow + XKPConst.KeyPartSeparators[0] + this.rachunek;
        }


        #region Metody statyczne

        /// <summary>
        /// Sprawdza czy rachunek należe do podanej firmy i ma podany symbol, krótsza wersja
        /// </summary>
        /// <param name="nrEwid">nrEwid firmy</param>
        /// <param name="sySlow">symbol osoby fizycznej</param>
        /// <returns>True-Rachunek jest przypisany do podanej firmy i osoby</returns>
        public static bool CzyIstnieje(int nrEwid, string sySlow, string rachunek, string sykraj)
        {
            // Works like the three-argument overload but also requires SyKraj to match. All four
            // strings must be non-null because their lengths are read. The count is held as a
            // double and compared with zero.
            double d = baza.PolDajInt("select count(*) from XKOPBank where NrEwid=@0 AND SySlow=@1 AND Rachunek=@2 AND SyKraj=@3", nrEwid, DbType.Int32, 4, sySlow, DbType.AnsiString, sySlow.Length, rachunek, DbType.AnsiString, rachunek.Length, sykraj, DbType.AnsiString, sykraj.Length);
            return d > 0;
        }

        /// <summary>
        /// Appends the person's rows to the named table of ds and returns the same ds. The
        /// AcceptChanges calls first commit pending edits in the table and the whole set, so those
        /// edits are no longer tracked as changes. The named table must already exist, or
        /// ds.Tables[nazwatabeli] is null and the call throws.
        /// </summary>
        public static DataSet DajZapisyOsoby(DataSet ds, string nazwatabeli, string symbolxnagobew, int nrewid)
        {
            ds.Tables[nazwatabeli].AcceptChanges();
            ds.AcceptChanges();
            DataTable dt = DajZapisyOsoby(symbolxnagobew, nrewid);
            foreach (DataRow r in dt.Rows)
            {
                // ImportRow copies each row together with its row state. Existing rows are not
                // cleared first, so a second call adds the rows again.
                ds.Tables[nazwatabeli].ImportRow(r);
            }
            // The closing AcceptChanges marks the imported rows unchanged, so they no longer
            // appear as pending changes in ds.
            ds.Tables[nazwatabeli].AcceptChanges();
            ds.AcceptChanges();
            return ds;
        }

        /// <summary>
        /// Returns the same rows as DajObiekty, with the arguments taken in the order symbol,
        /// number.
        /// </summary>
        public static DataTable DajZapisyOsoby(string symbolxnagobew, int nrewid)
        {
            DataTable dt = baza.PolDajDT_DA(@"SELECT * FROM XKOPBank WHERE (SySlow=@0 AND NrEwid=@1)", symbolxnagobew, DbType.AnsiString, symbolxnagobew.Length, nrewid, DbType.Int32, 4);
            return dt;
        }

        /// <summary>
        /// Performs the same lookup as DajObiekt, except that a null rachunek throws here because
        /// its length is read directly.
        /// </summary>
        public static XKOPBank DajObiektXKOPEWOS_XKOPBank(int nrEwid, string sySlow, string rachunek)
        {
            DataTable dt = baza.PolDajDT_DA(@"SELECT * FROM XKOPBank WHERE NrEwid=@0 AND SySlow=@1 AND Rachunek=@2", nrEwid, DbType.Int32, 4, sySlow, DbType.AnsiString, sySlow.Length, rachunek, DbType.AnsiString, rachunek.Length);
            XKOPBank x = null;
            if (dt.Rows.Count > 0)
            {
                x = DataRow2XKOPBank(dt.Rows[0]);
            }
            return x;
        }
        /// <summary>
        /// Counts the person's accounts, giving zero when there are none.
        /// </summary>
        public static int DajIleRachunkow(int nrEwid, string sySlow)
        {
            return baza.PolDajInt("select count(*) from XKOPBank where NrEwid=@0 AND SySlow=@1", nrEwid, DbType.Int32, 4, sySlow, DbType.AnsiString, sySlow.Length);
        }

        public static DataTable XKOPBankPriorytetNumer(string syslow, int nrewid, string rachunek, int priorytet, DataSet ds)
        {
            return baza.ProcDajDT("XKOPBankPriorytetNumer", syslow, DbType.AnsiString, syslow.Length, nrewid, DbType.Int32, 4, rachunek, DbType.AnsiString, rachunek.Length, priorytet, DbType.Int32, 4);
        }

        /// <summary>
        /// Fills table XKOPBANK of ds with the accounts usable for a transfer on dtPrzel: matching
        /// currency, started on or before dtPrzel, no end date, and a nonzero fixed amount or
        /// percentage. An open account with both ZLStKwota and ZLStProc at 0 is left out. Rows are
        /// ordered by kodsklad, then priorytet. syWaluty must be non-null, and the result goes only
        /// into ds.
        /// </summary>
        public static void DajZapisyOsobyDoPrzelewu(string syslow, int nrewid, string syWaluty, DateTime dtPrzel, DataSet ds)
        {
            string query = @"SELECT * 
                           FROM XKOPBank 
                           WHERE (SySlow=@0 AND NrEwid=@1 AND syWaluty = @2 AND OdDnia<= @3 AND DoDnia IS NULL AND(ZLStKwota <> 0 OR ZLStProc <> 0) )
                           ORDER BY kodsklad, priorytet";
            baza.PolDajDS_DA(query, "XKOPBANK", ds, syslow, DbType.AnsiString, syslow.Length, nrewid, DbType.Int32, 4, syWaluty, DbType.AnsiString, syWaluty.Length, dtPrzel, DbType.DateTime, 4);
        }

        /// <summary>
        /// Replaces the connection held in the static KlasaDziedzinowa.baza. The field belongs to
        /// the base class, so the change reaches every class that reads it, not just XKOPBank.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            KlasaDziedzinowa.baza = baza1;
        }

        #endregion Metody statyczne

        #region constructors
        /// <summary>
        /// Copies every argument as given, including syWaluty and syKraj. A doDnia at or before
        /// DataMinimalna will still be saved as NULL by Dopisz and Modyfikuj.
        /// </summary>
        public XKOPBank(int nrEwid, string sySlow, string rachunek, string nrBanku, DateTime odDnia, DateTime doDnia, string syWaluty, string syKraj, int priorytet, decimal zLStKwota, decimal zlStProc, string kodSklad, string nazwaRach, string oper, DateTime dataCzas)
        {
            this.nrEwid = nrEwid;
            this.sySlow = sySlow;
            this.rachunek = rachunek;
            this.nrBanku = nrBanku;
            this.odDnia = odDnia;
            this.doDnia = doDnia;
            this.syWaluty = syWaluty;
            this.syKraj = syKraj;
            this.priorytet = priorytet;
            this.zLStKwota = zLStKwota;
            this.zlStProc = zlStProc;
            this.kodSklad = kodSklad;
            this.nazwaRach = nazwaRach;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }



        #endregion constructors


        /// <summary>
        /// Pobiera obiekty XKOPBank z bazy i przechowuje w zbiorze danych.
        /// </summary>
        /// <param name="ds">Zbiór danych</param>
        /// <returns>Zbiór danych uzupełniony o obiekty.</returns>
        public static DataSet GetAll(DataSet ds)
        {
            // Tworzy zbiór wszystkich obiektów XKOPBank
            baza.PolDajDS_DA("select nrEwid, sySlow, rachunek, nrBanku, odDnia, doDnia, syWaluty, syKraj, priorytet, zLStKwota, zlStProc, kodSklad, nazwaRach, oper, dataCzas from XKOPBank", "XKOPBank", ds);
            // The select returns camel-cased column names while the key looks up NrEwid, SySlow
            // and Rachunek; the DataColumnCollection name lookup falls back to a case-insensitive
            // match, so the columns are found. With this key, adding a second row with the same
            // three values throws, and Rows.Find can locate rows by key.
            ds.Tables["XKOPBank"].PrimaryKey = new DataColumn[] { ds.Tables["XKOPBank"].Columns["NrEwid"], ds.Tables["XKOPBank"].Columns["SySlow"], ds.Tables["XKOPBank"].Columns["Rachunek"] };
            return ds;
        }

        /// <summary>
        /// Works like GetAll, limited to rows whose SySlow equals syslow, and then sets the same
        /// three-column primary key.
        /// </summary>
        public static DataSet GetAllBySymbol(DataSet ds, string syslow)
        {
            // Tworzy zbiór wszystkich obiektów XKOPBank
            baza.PolDajDS_DA("select nrEwid, sySlow, rachunek, nrBanku, odDnia, doDnia, syWaluty, syKraj, priorytet, zLStKwota, zlStProc, kodSklad, nazwaRach, oper, dataCzas from XKOPBank where syslow=@0", "XKOPBank", ds, syslow, DbType.String, syslow.Length);
            ds.Tables["XKOPBank"].PrimaryKey = new DataColumn[] { ds.Tables["XKOPBank"].Columns["NrEwid"], ds.Tables["XKOPBank"].Columns["SySlow"], ds.Tables["XKOPBank"].Columns["Rachunek"] };
            return ds;
        }


        /// <summary>
        /// Pobiera obiekt XKOPBank z bazy.
        /// </summary>
        /// <param name="nrEwid">Wartość klucza podstawowego</param>
        /// <param name="sySlow">Wartość klucza podstawowego</param>
        /// <param name="rachunek">Wartość klucza podstawowego</param>
        /// <returns>Obiekt zadanej klasy.</returns>
        public static XKOPBank FindAccount(int nrEwid, string sySlow, string rachunek)
        {
            string rachBezSpacji = rachunek.RemoveWhiteSpace();

            // Matches Rachunek exactly as stored, so the spacing must agree;
            // FindByAccountIgnoringSpaces is the space-insensitive variant. Returns the first
            // matching row or null.
            DataTable dt = baza.PolDajDT_DA(@"select nrEwid, sySlow, rachunek, nrBanku, odDnia, doDnia, syWaluty, syKraj, priorytet, zLStKwota, zlStProc, kodSklad, nazwaRach, oper, dataCzas from XKOPBank where NrEwid=@0 AND SySlow=@1 AND Rachunek=@2", nrEwid, DbType.Int32, 4, sySlow, DbType.AnsiString, sySlow.Length, rachunek, DbType.AnsiString, rachunek.Length);
            XKOPBank xkb = null;
            if (dt.Rows.Count > 0)
            {
                xkb = DataRow2XKOPBank(dt.Rows[0]);
            }
            return xkb;
        }

        /// <summary>
        /// Runs the same query as DajObiekty.
        /// </summary>
        public static DataTable GetAccounts(int nrEwid, string sySlow)
        {
            DataTable dt = baza.PolDajDT_DA(@"select * from XKOPBank where NrEwid=@0 AND SySlow=@1", nrEwid, DbType.Int32, 4, sySlow, DbType.AnsiString, sySlow.Length);
            return dt;
        }

        /// <summary>
        /// Sprawdza, czy istnieje podany obiekt XKOPBank
        /// </summary>
        /// <returns>True - jeżeli obiekt istnieje</returns>
        public static bool CzyIstnieje(int nrEwid, string sySlow, string rachunek)
        {

            // True when at least one row holds all three values. A null string argument throws
            // because its length is read.
            return baza.PolDajInt("select count(*) from XKOPBank where NrEwid=@0 AND SySlow=@1 AND Rachunek=@2", nrEwid, DbType.Int32, 4, sySlow, DbType.AnsiString, sySlow.Length, rachunek, DbType.AnsiString, rachunek.Length) > 0;
        }

        /// <summary>
        /// Usuwa obiekt XKOPBank z bazy.
        /// </summary>
        public bool Usun()
        {
            // Deletes by the three key fields as they currently stand in the object. It returns
            // true once PolBezW returns, without checking how many rows were removed.
            baza.PolBezW("delete from XKOPBank where NrEwid=@0 and SySlow=@1 and Rachunek=@2 ", nrEwid, DbType.Int32, 4, sySlow, DbType.AnsiString, sySlow.Length, rachunek, DbType.AnsiString, rachunek.Length);
            return true;
        }



        /// <summary>
        /// Scans dt from the top for the first row whose NrEwid, SySlow and Rachunek text equals
        /// that of x, using ordinal, case-sensitive comparison. Returns that index, or -1 when x is
        /// null or no row matches; if rows 1 and 3 both match, the result is 1.
        /// </summary>
        public static int FindPositionInTable(XKOPBank x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                while (i < dt.Rows.Count
                    && !(dt.Rows[i]["NrEwid"].ToString() == x.nrEwid.ToString()
                        && dt.Rows[i]["SySlow"].ToString() == x.sySlow.ToString()
                        && dt.Rows[i]["Rachunek"].ToString() == x.rachunek.ToString())) i++;
                if (i != dt.Rows.Count)
                {
                    return i;
                }
                else
                {
                    return -1;
                }
            }
            return -1;
        }

        /// <summary>
        /// Converts the first row of dt whose nazwaKolumny cell, as text, equals wartKolumny, using
        /// DataRow2XKOPBank, and returns null when none matches. Any exception, such as a column
        /// name dt lacks, is caught and also yields null, so null cannot distinguish a missing
        /// column from no match. A NULL cell reads as an empty string, so a wartKolumny of ""
        /// matches it.
        /// </summary>
        public static XKOPBank FindInTableByColumn(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && !(dt.Rows[i][nazwaKolumny].ToString() == wartKolumny)) i++;
                if (i == dt.Rows.Count)
                {
                    return null;
                }
                else
                {
                    return DataRow2XKOPBank(dt.Rows[i]);
                }
            }
            catch { return null; }
        }


    } //XKOPBank
}
