/*
 * Maps rows of the MDTDecyzjeWITD table to objects with one public field per column, and back
 * again. SetBaza and SetUprawnienia store a database access object and a permissions object in
 * static fields. Every query and insert reads those fields, so both must be set before GetAll,
 * FindByDecisionNumber, CzyIstnieje or Dopisz runs. Reads return either a whole DataSet keyed on
 * the decision number or a single object built from the first matching row. Dopisz writes one new
 * row from the instance's fields and stamps the operator and the time itself.
 */
using System;
using System.Linq;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;
using System.Data;

namespace Infra.Mandaty
{
    [InitDb, InitUpr]
    public partial class MDTDecyzjeWITD : IKlasaDziedzinowa
    {
        /// <summary>
        /// Fields follow the table's column order, but several names differ from their columns:
        /// Debtor is dluznik, KthCode is syKth, OrderNumber is nrPorz and DecisionAmount is
        /// kwotaDecyzji. CourtIndicator, CourtResult and CourtAmount are wskSad, wynikSad and
        /// kwotaSad. SuspendIndicator is wskWstrzymaj, TitleNumber is nrTyt, Remarks is uwagi and
        /// InterestIndicator is wskOdsetki. Keep this mapping in step with the SQL in GetAll,
        /// FindByDecisionNumber and Dopisz.
        /// </summary>
        public int? Debtor;
        public string sySlow;
        public string KthCode;
        public string nrDec;
        public string OrderNumber;
        public DateTime? dataWystawienia;
        public DateTime? dataWprowadzenia;
        public DateTime? dataOtrzymania;
        public DateTime? terminPlatnosci;
        public decimal? DecisionAmount;
        public string nrPary;
        public string nrKonta;
        public bool? wskGITD;
        public DateTime? dataWplGITD;
        public DateTime? dataRozstGITD;
        public DateTime? dataGITD;
        public DateTime? dataOtrzGITD;
        public string wynikGITD;
        public string nrDecGITD;
        public decimal? kwotaGITD;
        public bool? CourtIndicator;
        public DateTime? dataRozstSad;
        public DateTime? dataSad;
        public string CourtResult;
        public decimal? CourtAmount;
        public bool? SuspendIndicator;
        public bool? wskRaty;
        public DateTime? dataWplywuRaty;
        public DateTime? dataRozstRaty;
        public string wynikRaty;
        public decimal? kwotaRaty;
        public bool? wskTytul;
        public decimal? kwotaTytul;
        public DateTime? dataTytul;
        public string TitleNumber;
        public string Remarks;
        public bool? InterestIndicator;
        public DateTime? dataUmorzenia;
        public DateTime? dataSkutCzyn;
        public string oper;
        public DateTime? dataCzas;

        /// <summary>
        /// One connection is shared by all instances and static methods. It stays null until
        /// SetBaza is called, and every database method uses it without a null check.
        /// </summary>
        static DostepBd baza;
        /// <summary>
        /// Only Dopisz reads this, to take the operator login written into the Oper column.
        /// </summary>
        static Uprawnienia permissions;

        public static void SetBaza(DostepBd baza1)
        {
            // The field is static, so the new access object takes effect for every later call from
            // any caller.
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            permissions = upr1;
        }

        /// <summary>
        /// Parameters follow the table's column order and carry the column names, not the field
        /// names (dluznik fills Debtor, wskSad fills CourtIndicator, nrTyt fills TitleNumber).
        /// </summary>
        public MDTDecyzjeWITD(int? dluznik, string sySlow, string syKth, string nrDec, string nrPorz, DateTime? dataWystawienia, DateTime? dataWprowadzenia, DateTime? dataOtrzymania,
                              DateTime? terminPlatnosci, decimal? kwotaDecyzji, string nrPary, string nrKonta, bool? wskGITD, DateTime? dataWplGITD, DateTime? dataRozstGITD,
                              DateTime? dataGITD, DateTime? dataOtrzGITD, string wynikGITD, string nrDecGITD, decimal? kwotaGITD, bool? wskSad,
                              DateTime? dataRozstSad, DateTime? dataSad, string wynikSad, decimal? kwotaSad, bool? wskWstrzymaj, bool? wskRaty, DateTime? dataWplywuRaty,
                              DateTime? dataRozstRaty, string wynikRaty, decimal? kwotaRaty, bool? wskTytul, decimal? kwotaTytul, DateTime? dataTytul, string nrTyt, string uwagi,
                              bool? wskOdsetki, DateTime? dataUmorzenia, DateTime? dataSkutCzyn, string oper, DateTime? dataCzas)
        {
            // Every assignment in this block is replaced by the argument assignments below. A null
            // argument therefore leaves its field null, not empty, false or DateTime.MinValue.
            this.nrDec = "";
            this.OrderNumber = "";
            this.dataWystawienia = new DateTime?(DateTime.MinValue);
            this.DecisionAmount = new decimal?((new Decimal()));
            this.nrPary = "";
            this.nrKonta = "";
            this.wskGITD = new bool?(false);
            this.wynikGITD = "";
            this.nrDecGITD = "";
            this.CourtIndicator = new bool?(false);
            this.CourtResult = "";
            this.SuspendIndicator = new bool?(false);
            this.wskRaty = new bool?(false);
            this.wynikRaty = "";
            this.wskTytul = new bool?(false);
            this.TitleNumber = "";
            this.InterestIndicator = new bool?(false);
            this.oper = "";
            this.dataCzas = new DateTime?(DateTime.MinValue);

            // The nullable arguments are stored as given, with no validation. Dopisz later turns
            // any null into DBNull.
            this.Debtor = dluznik;
            this.sySlow = sySlow;
            this.KthCode = syKth;
            this.nrDec = nrDec;
            this.OrderNumber = nrPorz;
            this.dataWystawienia = dataWystawienia;
            this.dataWprowadzenia = dataWprowadzenia;
            this.dataOtrzymania = dataOtrzymania;
            this.terminPlatnosci = terminPlatnosci;
            this.DecisionAmount = kwotaDecyzji;
            this.nrPary = nrPary;
            this.nrKonta = nrKonta;
            this.wskGITD = wskGITD;
            this.dataWplGITD = dataWplGITD;
            this.dataRozstGITD = dataRozstGITD;
            this.dataGITD = dataGITD;
            this.dataOtrzGITD = dataOtrzGITD;
            this.wynikGITD = wynikGITD;
            this.nrDecGITD = nrDecGITD;
            this.kwotaGITD = kwotaGITD;
            this.CourtIndicator = wskSad;
            this.dataRozstSad = dataRozstSad;
            this.dataSad = dataSad;
            this.CourtResult = wynikSad;
            this.CourtAmount = kwotaSad;
            this.SuspendIndicator = wskWstrzymaj;
            this.wskRaty = wskRaty;
            this.dataWplywuRaty = dataWplywuRaty;
            this.dataRozstRaty = dataRozstRaty;
            this.wynikRaty = wynikRaty;
            this.kwotaRaty = kwotaRaty;
            this.wskTytul = wskTytul;
            this.kwotaTytul = kwotaTytul;
            this.dataTytul = dataTytul;
            this.TitleNumber = nrTyt;
            this.Remarks = uwagi;
            this.InterestIndicator = wskOdsetki;
            this.dataUmorzenia = dataUmorzenia;
            this.dataSkutCzyn = dataSkutCzyn;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Strings start empty, flags false, DecisionAmount zero and dataCzas DateTime.MinValue; the
        /// remaining dates, dataWystawienia included, amounts and Debtor stay null and are written
        /// as DBNull by Dopisz.
        /// </summary>
        public MDTDecyzjeWITD()
        {
            nrDec = "";
            OrderNumber = "";
            dataWystawienia = null;
            DecisionAmount = new decimal?((new Decimal()));
            nrPary = "";
            nrKonta = "";
            wskGITD = new bool?(false);
            wynikGITD = "";
            nrDecGITD = "";
            CourtIndicator = new bool?(false);
            CourtResult = "";
            SuspendIndicator = new bool?(false);
            wskRaty = new bool?(false);
            wynikRaty = "";
            wskTytul = new bool?(false);
            TitleNumber = "";
            InterestIndicator = new bool?(false);
            oper = "";
            dataCzas = new DateTime?(DateTime.MinValue);
        }

        /// <summary>
        /// Fills and returns the caller's own DataSet rather than a new one. The table name passed
        /// to PolDajDS_DA must match the name the key line below reads back.
        /// </summary>
        public static DataSet GetAll(DataSet ds)
        {
            baza.PolDajDS_DA("select dluznik, sySlow, syKth, nrDec, nrPorz, dataWystawienia, dataWprowadzenia, dataOtrzymania," +
                                 " terminPlatnosci, kwotaDecyzji, nrPary, nrKonta, wskGITD, dataWplGITD, dataRozstGITD, dataGITD, dataOtrzGITD," +
                                 " wynikGITD, nrDecGITD, kwotaGITD, wskSad, dataRozstSad, dataSad, wynikSad, kwotaSad, wskWstrzymaj, wskRaty, dataWplywuRaty," +
                                 " dataRozstRaty, wynikRaty, kwotaRaty, wskTytul, kwotaTytul, dataTytul, nrTyt, uwagi, wskOdsetki, dataUmorzenia, dataSkutCzyn, oper, dataCzas" +
                                 " from MDTDecyzjeWITD", "MDTDecyzjeWITD", ds);
            // Looking up a column by name falls back to a case-insensitive match, so "NrDec" finds
            // the selected nrDec column. Setting the key throws if the filled table holds a
            // duplicate or null decision number. Once set, callers can use Rows.Find with a
            // decision number.
            ds.Tables["MDTDecyzjeWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeWITD"].Columns["NrDec"] };
            return ds;
        }

        /// <summary>
        /// Returns null when no row matches, so callers must check the result before using it.
        /// </summary>
        public static MDTDecyzjeWITD FindByDecisionNumber(string nrDec)
        {
            DataTable dt;
            // Each SQL parameter is passed as a triple of value, DbType and size. A null decision
            // number is sent as DBNull with size 1; otherwise the size is the string length, so
            // "AB123" is sent with size 5 and an empty string with size 0.
            dt = baza.PolDajDT_DA("select dluznik, sySlow, syKth, nrDec, nrPorz, dataWystawienia, dataWprowadzenia, dataOtrzymania," +
                                 " terminPlatnosci, kwotaDecyzji, nrPary, nrKonta, wskGITD, dataWplGITD, dataRozstGITD, dataGITD, dataOtrzGITD," +
                                 " wynikGITD, nrDecGITD, kwotaGITD, wskSad, dataRozstSad, dataSad, wynikSad, kwotaSad, wskWstrzymaj, wskRaty, dataWplywuRaty," +
                                 " dataRozstRaty, wynikRaty, kwotaRaty, wskTytul, kwotaTytul, dataTytul, nrTyt, uwagi, wskOdsetki, dataUmorzenia, dataSkutCzyn, oper, dataCzas" +
                                 " from MDTDecyzjeWITD where NrDec=@0", 
                                 (object)nrDec ?? DBNull.Value, DbType.AnsiString, nrDec==null?1:nrDec.Length);
            MDTDecyzjeWITD wynik = null;
            // Only the first returned row is converted. The query has no ORDER BY, so if several
            // rows share the number, which one wins is not fixed.
            if (dt.Rows.Count > 0) wynik = DataRow2MDTDecyzjeWITD(dt.Rows[0]);
            return wynik;
        }

        public static bool CzyIstnieje(string nrDec)
        {
            // Uses the same parameter triple as FindByDecisionNumber and returns true when the
            // count is one or more.
            return baza.PolDajInt("select count(*) from MDTDecyzjeWITD where NrDec=@0", 
                                                (object)nrDec ?? DBNull.Value, DbType.AnsiString, nrDec==null?1:nrDec.Length) > 0;
        }

        public Boolean Dopisz()
        {
            // Parameter sizes follow a fixed pattern. Strings send their length, or 1 when null.
            // Int32 and DateTime values send 4 and Booleans send 1. Each nullable decimal is
            // wrapped in DecimalParameter with 8 and 2 and sent with size 5. The last triple reads
            // permissions.Login.Length directly, so a null Login, or an unset permissions object,
            // throws before anything is inserted.
            baza.PolBezW("insert into MDTDecyzjeWITD(Dluznik, SySlow, SyKth, NrDec, NrPorz, DataWystawienia, DataWprowadzenia, DataOtrzymania, TerminPlatnosci, KwotaDecyzji, NrPary, NrKonta, WskGITD, DataWplGITD, DataRozstGITD, DataGITD, DataOtrzGITD, WynikGITD, NrDecGITD, KwotaGITD, WskSad, DataRozstSad, DataSad, WynikSad, KwotaSad, WskWstrzymaj, WskRaty, DataWplywuRaty, DataRozstRaty, WynikRaty, KwotaRaty, WskTytul, KwotaTytul, DataTytul, NrTyt, Uwagi, WskOdsetki, DataUmorzenia, DataSkutCzyn, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, @30, @31, @32, @33, @34, @35, @36, @37, @38, @39, GetDate())",
                                                    (object)Debtor ?? DBNull.Value, DbType.Int32, Debtor==null?1:4, (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow==null?1:sySlow.Length, (object)KthCode ?? DBNull.Value, DbType.AnsiString, KthCode==null?1:KthCode.Length, 
                                                    (object)nrDec ?? DBNull.Value, DbType.AnsiString, nrDec==null?1:nrDec.Length, (object)OrderNumber ?? DBNull.Value, DbType.AnsiString, OrderNumber==null?1:OrderNumber.Length, 
                                                    (object)dataWystawienia ?? DBNull.Value, DbType.DateTime, dataWystawienia==null?1:4, (object)dataWprowadzenia ?? DBNull.Value, DbType.DateTime, dataWprowadzenia==null?1:4, (object)dataOtrzymania ?? DBNull.Value, DbType.DateTime, dataOtrzymania==null?1:4, 
                                                    (object)terminPlatnosci ?? DBNull.Value, DbType.DateTime, terminPlatnosci==null?1:4, new DecimalParameter((object)DecisionAmount ?? DBNull.Value, 8, 2), DbType.Decimal, 5, (object)nrPary ?? DBNull.Value, DbType.AnsiString, nrPary==null?1:nrPary.Length, (object)nrKonta ?? DBNull.Value, DbType.AnsiString, nrKonta==null?1:nrKonta.Length, 
                                                    (object)wskGITD ?? DBNull.Value, DbType.Boolean, wskGITD==null?1:1, (object)dataWplGITD ?? DBNull.Value, DbType.DateTime, dataWplGITD==null?1:4, (object)dataRozstGITD ?? DBNull.Value, DbType.DateTime, dataRozstGITD==null?1:4, (object)dataGITD ?? DBNull.Value, DbType.DateTime, dataGITD==null?1:4, (object)dataOtrzGITD ?? DBNull.Value, DbType.DateTime, dataOtrzGITD==null?1:4, 
                                                    (object)wynikGITD ?? DBNull.Value, DbType.AnsiString, wynikGITD==null?1:wynikGITD.Length, (object)nrDecGITD ?? DBNull.Value, DbType.AnsiString, nrDecGITD==null?1:nrDecGITD.Length, new DecimalParameter((object)kwotaGITD ?? DBNull.Value, 8, 2), DbType.Decimal, 5, 
                                                    (object)CourtIndicator ?? DBNull.Value, DbType.Boolean, CourtIndicator==null?1:1, (object)dataRozstSad ?? DBNull.Value, DbType.DateTime, dataRozstSad==null?1:4, (object)dataSad ?? DBNull.Value, DbType.DateTime, dataSad==null?1:4, 
                                                    (object)CourtResult ?? DBNull.Value, DbType.AnsiString, CourtResult==null?1:CourtResult.Length, new DecimalParameter((object)CourtAmount ?? DBNull.Value, 8, 2), DbType.Decimal, 5, (object)SuspendIndicator ?? DBNull.Value, DbType.Boolean, SuspendIndicator==null?1:1, 
                                                    (object)wskRaty ?? DBNull.Value, DbType.Boolean, wskRaty==null?1:1, (object)dataWplywuRaty ?? DBNull.Value, DbType.DateTime, dataWplywuRaty==null?1:4, (object)dataRozstRaty ?? DBNull.Value, DbType.DateTime, dataRozstRaty==null?1:4, 
                                                    (object)wynikRaty ?? DBNull.Value, DbType.AnsiString, wynikRaty==null?1:wynikRaty.Length, new DecimalParameter((object)kwotaRaty ?? DBNull.Value, 8, 2), DbType.Decimal, 5, 
                                                    (object)wskTytul ?? DBNull.Value, DbType.Boolean, wskTytul==null?1:1, new DecimalParameter((object)kwotaTytul ?? DBNull.Value, 8, 2), DbType.Decimal, 5, (object)dataTytul ?? DBNull.Value, DbType.DateTime, dataTytul==null?1:4, (object)TitleNumber ?? DBNull.Value, DbType.AnsiString, TitleNumber==null?1:TitleNumber.Length, (object)Remarks ?? DBNull.Value, DbType.AnsiString, Remarks==null?1:Remarks.Length, 
                                                    (object)InterestIndicator ?? DBNull.Value, DbType.Boolean, InterestIndicator==null?1:1, (object)dataUmorzenia ?? DBNull.Value, DbType.DateTime, dataUmorzenia==null?1:4, (object)dataSkutCzyn ?? DBNull.Value, DbType.DateTime, dataSkutCzyn==null?1:4, 
                                                    permissions.Login, DbType.AnsiString, permissions.Login.Length);
            // True is returned once PolBezW comes back. No affected-row count is read, so the
            // return value alone does not confirm that a row was written.
            return true;
        }
    }
}
