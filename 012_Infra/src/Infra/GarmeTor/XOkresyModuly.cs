/*
 * Reads and writes XOkresyModuly rows, each holding one module's state for one accounting period,
 * keyed by SymbolModulu plus OkresO. All methods go through the static DostepBd stored by SetBaza,
 * which must be called first. Writers take the acting user from Uprawnienia.Login and the time
 * from the server's GetDate(), not from the object's own operator and time fields. NullData stands
 * for a database NULL date in both directions: readers turn NULL dates into NullData, and writers
 * send DBNull when a date equals NullData.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.Formy;

namespace Infra.GarmeTor
{
    [InitDb()]
    public class XOkresyModuly : IKlasaDziedzinowa
    {
        static DostepBd baza = null;

        /// <summary>
        /// default(DateTime) equals DateTime.MinValue, so a date field that was never set also
        /// counts as NullData when written.
        /// </summary>
        public static readonly DateTime NullData = DateTime.MinValue;

        public string symbolModulu; 
	public int okresO; 
	public int rok; 
	public int mies; 
	public string status; 
	public string operOtw; 
	public DateTime dataOtw; 
	public DateTime dataOstOper; 
	public string operZamkn; 
        public DateTime dataZamkn;
        public string operArch;
	public DateTime dataArch; 
	public string oper;
	public DateTime dataCzas; 
    
    
    public XOkresyModuly(string symbolModulu, int okresO, int rok, int mies, string status, string operOtw, DateTime dataOtw, DateTime dataOstOper, string operZamkn, DateTime dataZamkn, string operArch, DateTime dataArch, string oper, DateTime dataCzas)
	{ 
		 this.symbolModulu = symbolModulu; 
		 this.okresO = okresO; 
		 this.rok = rok; 
		 this.mies = mies; 
		 this.status = status; 
		 this.operOtw = operOtw; 
		 this.dataOtw = dataOtw; 
		 this.dataOstOper = dataOstOper; 
		 this.operZamkn = operZamkn; 
		 this.dataZamkn = dataZamkn; 
		 this.operArch = operArch; 
		 this.dataArch = dataArch; 
		 this.oper = oper; 
		 this.dataCzas = dataCzas; 
	}

        public static void SetBaza(DostepBd baza) { XOkresyModuly.baza = baza; }

        //pobiera wszystkie obiekty
        public static DataSet DajWszystko(DataSet ret)
        {
            return baza.PolDajDS_DA("select * from XOkresyModuly", "XOkresyModuly", ret); 
        }

        //daje moduły z okresem otwartym, zamkniętym lub zarchiwizowanym
        public static string[] DajModulyDlaOkresu(int okres)
        {
            // The period number is bound as Int16 with size 2. Only rows whose Status is O, Z, A
            // or empty qualify. The symbols are returned in row order, and no match gives an empty
            // array.
            DataTable dt = baza.PolDajDT_DA("select SymbolModulu from XOkresyModuly where OkresO=@0 AND (Status='O' OR Status='' OR Status='Z' OR Status='A')", okres, System.Data.DbType.Int16, 2);

            string[] ret = new string[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
                ret[i] = dt.Rows[i][0].ToString();

            return ret;
        }

        /// INTERFEJS ///

        public IKlasaDziedzinowa I_PobierzObiekt(string klucz) { return null; }

        //sprawdza poprawność rekordu
        public bool I_SprawdzPoprawnosc(string klucz) { return false; }

        //daje opis do combo
        public string I_PobierzOpis(string klucz) { return null; }

        //daje klucz
        public string I_DajKlucz() { return ""; }

        //czy istnieje obiekt
        public static bool CzyIstnieje(string symbolModulu, int okresO)
        {
            // A null symbol is sent as DBNull with size 1. Under standard SQL null comparison,
            // SymbolModulu=NULL matches nothing, so the result is false.
            return baza.PolDajInt("select count(*) from XOkresyModuly where SymbolModulu=@0 AND OkresO=@1",
                (object)symbolModulu ?? System.DBNull.Value, System.Data.DbType.AnsiString, symbolModulu == null ? 1 : symbolModulu.Length,
                okresO, System.Data.DbType.Int16, 2) > 0;
        }

        //dopisuje obiekt 
        public bool DopiszOtworz(Bezpieczenstwo.Uprawnienia upr)
        {
            // OperOtw (@5) and Oper (@11) both take upr.Login, and DataOtw and DataCzas come from
            // GetDate(), so the fields operOtw, dataOtw, oper and dataCzas are not written. status
            // and the close and archive fields may be null or NullData and then go as DBNull;
            // symbolModulu must not be null. Returns true without checking any result.
            baza.PolBezW("insert into XOkresyModuly(SymbolModulu, OkresO, Rok, Mies, Status, OperOtw, DataOtw, DataOstOper, OperZamkn, DataZamkn, OperArch, DataArch, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, GetDate(), @6, @7, @8, @9, @10, @11, GetDate())",
                 symbolModulu, System.Data.DbType.AnsiString, symbolModulu.Length, okresO, System.Data.DbType.Int16, 2, rok, System.Data.DbType.Int16, 2, mies, System.Data.DbType.Int16, 2,
                 (object)status ?? System.DBNull.Value, System.Data.DbType.AnsiString, status == null ? 1 : status.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length,
                 dataOstOper == NullData ? System.DBNull.Value : (object)dataOstOper, System.Data.DbType.DateTime, dataOstOper == NullData ? 1 : 4,
                 (object)operZamkn ?? System.DBNull.Value, System.Data.DbType.AnsiString, operZamkn == null ? 1 : operZamkn.Length, 
                 dataZamkn == NullData ? System.DBNull.Value : (object)dataZamkn, System.Data.DbType.DateTime, dataZamkn == NullData ? 1 : 4,
                 (object)operArch ?? System.DBNull.Value, System.Data.DbType.AnsiString, operArch == null ? 1 : operArch.Length,
                 dataArch == NullData ? System.DBNull.Value : (object)dataArch, System.Data.DbType.DateTime, dataArch == NullData ? 1 : 4,
                 upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);

            return true;
        }

        //zmiana stanu 
        public void ModyfikujZamknij(Bezpieczenstwo.Uprawnienia upr)
        {
            // Sets Status from the field, OperZamkn and Oper from upr.Login, and DataZamkn and
            // DataCzas from the server clock, on the row matching symbolModulu and okresO. Set
            // status first, because a null status throws on Length.
            baza.PolBezW("update XOkresyModuly set Status=@0, OperZamkn=@1, DataZamkn=GETDATE(), Oper=@2, DataCzas=GetDate() where SymbolModulu=@3 and OkresO=@4",
                status, System.Data.DbType.AnsiString, status.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length,
                symbolModulu, System.Data.DbType.AnsiString, symbolModulu.Length, okresO, System.Data.DbType.Int16, 2);
        }

        //zmiana stanu -> otw ponownie
        public void ModyfikujOtworzPonownie(Bezpieczenstwo.Uprawnienia upr)
        {
            // Changes only Status, Oper and DataCzas; OperZamkn and DataZamkn keep the values
            // written by an earlier close.
            baza.PolBezW("update XOkresyModuly set Status=@0,  Oper=@1, DataCzas=GetDate() where SymbolModulu=@2 and OkresO=@3",
                status, System.Data.DbType.AnsiString, status.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length,
                symbolModulu, System.Data.DbType.AnsiString, symbolModulu.Length, okresO, System.Data.DbType.Int16, 2);
        }

        //modyfikuje obiekt
        public bool Modyfikuj(Bezpieczenstwo.Uprawnienia upr)
        {
            // Unlike DopiszOtworz, this reads Length directly on status, operOtw, operZamkn and
            // operArch, so each must be non-null. dataOtw is sent as it stands, even when it
            // equals NullData. @13 and @14 come from the same fields as @0 and @1, so the key
            // itself is never changed.
            baza.PolBezW("update XOkresyModuly set SymbolModulu=@0, OkresO=@1, Rok=@2, Mies=@3, Status=@4, OperOtw=@5, DataOtw=@6, DataOstOper=@7, OperZamkn=@8, DataZamkn=@9, OperArch=@10, DataArch=@11, Oper=@12, DataCzas=GetDate() where SymbolModulu=@13 and OkresO=@14",
                 symbolModulu, System.Data.DbType.AnsiString, symbolModulu.Length, okresO, System.Data.DbType.Int16, 2, rok, System.Data.DbType.Int16, 2, mies, System.Data.DbType.Int16, 2,
                 status, System.Data.DbType.AnsiString, status.Length, operOtw, System.Data.DbType.AnsiString, operOtw.Length, dataOtw, System.Data.DbType.DateTime, 4,
                 dataOstOper == NullData ? System.DBNull.Value : (object)dataOstOper, System.Data.DbType.DateTime, dataOstOper == NullData ? 1 : 4, operZamkn,
                 System.Data.DbType.AnsiString, operZamkn.Length, dataZamkn == NullData ? System.DBNull.Value : (object)dataZamkn, System.Data.DbType.DateTime, dataZamkn == NullData ? 1 : 4,
                 operArch, System.Data.DbType.AnsiString, operArch.Length, dataArch == NullData ? System.DBNull.Value : (object)dataArch, System.Data.DbType.DateTime, dataArch == NullData ? 1 : 4,
                 upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, symbolModulu, System.Data.DbType.AnsiString, symbolModulu.Length, okresO, System.Data.DbType.Int16, 2);

            return true;
        }

        //daje okres
        public static XOkresyModuly DajOkres(int okresO, string symbolModulu)
        {
            try
            {
                // Columns are read by position 0 to 13, so select * must return them in the
                // constructor's parameter order. No matching row makes Rows[0] throw, as does a
                // NULL or unparsable DataOtw or DataCzas; the catch turns each such failure into
                // null. Only columns 7, 9 and 11 map NULL to NullData, and NULL text columns come
                // back through DBNull.ToString.
                DataRow dr = baza.PolDajDT_DA("select * from XOkresyModuly where OkresO=@0 and symbolModulu=@1",
                    okresO, System.Data.DbType.Int16, 2, symbolModulu, System.Data.DbType.AnsiString, symbolModulu.Length).Rows[0];
                return new XOkresyModuly(dr[0].ToString(), int.Parse(dr[1].ToString()), int.Parse(dr[2].ToString()), int.Parse(dr[3].ToString()), dr[4].ToString(),
                        dr[5].ToString(), DateTime.Parse(dr[6].ToString()), dr[7] ==  DBNull.Value ? NullData : DateTime.Parse(dr[7].ToString()), dr[8].ToString(), dr[9] == DBNull.Value ? NullData : DateTime.Parse(dr[9].ToString()),
                        dr[10].ToString(), dr[11] == DBNull.Value ? NullData : DateTime.Parse(dr[11].ToString()), dr[12].ToString(), DateTime.Parse(dr[13].ToString()));

            }
            catch { return null; }
        }

        //daje okres
        public static XOkresyModuly DajOstatniOkres(string symbolModulu)
        {
            try
            {
                // top(1) with descending OkresO picks the highest period number: for periods 5, 6
                // and 7 it returns 7. Row mapping and null-on-failure work as in DajOkres.
                DataRow dr = baza.PolDajDT_DA("select top(1) * from XOkresyModuly where symbolModulu=@0 order by okreso desc",
                    symbolModulu, System.Data.DbType.AnsiString, symbolModulu.Length).Rows[0];
                return new XOkresyModuly(dr[0].ToString(), int.Parse(dr[1].ToString()), int.Parse(dr[2].ToString()), int.Parse(dr[3].ToString()), dr[4].ToString(),
                        dr[5].ToString(), DateTime.Parse(dr[6].ToString()), dr[7] == DBNull.Value ? NullData : DateTime.Parse(dr[7].ToString()), dr[8].ToString(), dr[9] == DBNull.Value ? NullData : DateTime.Parse(dr[9].ToString()),
                        dr[10].ToString(), dr[11] == DBNull.Value ? NullData : DateTime.Parse(dr[11].ToString()), dr[12].ToString(), DateTime.Parse(dr[13].ToString()));

            }
            catch { return null; }
        }

        //pobiera cały moduł FENLANIX z okresami
        public static DataSet DajWszystkoFENLANIXMod(DataSet ds, string symbolModuluFENLANIX)
        {
            System.Text.StringBuilder zapytanie = new System.Text.StringBuilder();

            // Starts from XOkresy, so each period appears once, left-joined to this module's row
            // for that period. Periods with no module row have NULL in every OM column. The XO
            // columns get XO-prefixed aliases to keep them apart from OM columns of the same name.
            zapytanie.Append("SELECT OM.SymbolModulu, OM.OkresO, OM.Rok, OM.Mies, OM.Status, OM.OperOtw, OM.DataOtw, OM.DataOstOper, OM.OperZamkn, OM.DataZamkn, OM.OperArch, OM.DataArch, OM.Oper, OM.DataCzas, XO.okresO XOOkresO, XO.DataOd XODataOd, XO.DataDo XODataDo, XO.Opis XOOpis, XO.DataOtw XODataOtw")
                    .Append(" FROM XOkresy XO")
                    .Append(" LEFT OUTER JOIN (SELECT * FROM XOkresyModuly WHERE SymbolModulu = '").Append(symbolModuluFENLANIX == null ? null : symbolModuluFENLANIX.Replace("'", "''")).Append("') OM ON OM.OkresO = XO.OkresO")
                    .Append(" ORDER BY XO.DataOd");

            baza.PolDajDS_DA(zapytanie.ToString(), "XOkresyModuly", ds);
            // Keyed on XOOkresO, the period number from XOkresy, which is filled even for periods
            // without a module row. Setting the key requires those values to be unique in the
            // result.
            ds.Tables["XOkresyModuly"].PrimaryKey = new DataColumn[] { ds.Tables["XOkresyModuly"].Columns["XOOkresO"] };
            return ds;
        }
    }
}
