/*
 * Maps the XModuly table, one row per module keyed by SymbolModulu, to XModuly objects. Static
 * methods read through the static DostepBd that SetBaza stores, so SetBaza must run before any of
 * them. Dopisz, Modyfikuj and Usun write the object's current fields back. DataRow2XModuly turns a
 * row into an object. The two Szukaj methods scan a DataTable that is already filled, for example
 * by DajWszystko, without querying the database.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Reflection;
using Infra.Formy;

namespace Infra.GarmeTor
{
    [InitDb()]
    [InitUpr()]
    public class XModuly : IKlasaDziedzinowa
    {
        static DostepBd baza;
        static Uprawnienia upr;

        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

        public string symbolModulu = ""; 
	public int symbolModuluNum;
	public int nrPrezentacji; 
        public string nazwa = "";
	public int wersjaNumer1; 
	public int wersjaNumer2; 
	public char wersjaZnak; 
	/// <summary>
	/// Convert.ToDateTime parses with the current culture; day and month are both 1, so the
	/// culture's day/month order does not change the result.
	/// </summary>
	public DateTime dataAktual = Convert.ToDateTime("1-1-1753");

        public XModuly(string symbolModulu, int symbolModuluNum, int nrPrezentacji, string nazwa, int wersjaNumer1, int wersjaNumer2, char wersjaZnak, DateTime dataAktual)
        { 
            this.symbolModulu = symbolModulu; 
            this.symbolModuluNum = symbolModuluNum;
            this.nrPrezentacji = nrPrezentacji; 
            this.nazwa = nazwa;
            this.wersjaNumer1 = wersjaNumer1; 
            this.wersjaNumer2 = wersjaNumer2; 
            this.wersjaZnak = wersjaZnak; 
            this.dataAktual = dataAktual; 
        }

        public XModuly() { }

        public static DataSet DajWszystko(DataSet ds)
        { 
            baza.PolDajDS_DA("select symbolModulu, symbolModuluNum, nrPrezentacji, nazwa, wersjaNumer1, wersjaNumer2, wersjaZnak, dataAktual from XModuly", "XModuly", ds);
            // Keying the filled table on SymbolModulu lets callers use Rows.Find by symbol. Column
            // lookup by name ignores case when there is no exact match, so it finds the lower-case
            // column selected above. Setting the key throws if the table holds duplicate or null
            // symbols.
            ds.Tables["XModuly"].PrimaryKey = new DataColumn[] { ds.Tables["XModuly"].Columns["SymbolModulu"] };
            return ds;
        }

        //daje obiekt
        public static XModuly DajObiekt(string  symbolModulu)
        { 
            // The parameter size is read from symbolModulu.Length, so a null symbol throws before
            // the query runs.
            DataTable ret =  baza.PolDajDT_DA("select symbolModulu, symbolModuluNum, nrPrezentacji, nazwa, wersjaNumer1, wersjaNumer2, wersjaZnak, dataAktual from XModuly where SymbolModulu=@0",
                                              symbolModulu, System.Data.DbType.AnsiString, symbolModulu.Length);

            // Only the first returned row is used; no row leaves the result null.
            XModuly ret1 = null;
            if (ret.Rows.Count > 0)
                ret1 = DataRow2XModuly(ret.Rows[0]);
            return ret1;
        }

        //czy istnieje obiekt
        public static bool CzyIstnieje(string symbolModulu)
        { 
            if (baza.PolDajInt("select count(*) from XModuly where SymbolModulu=@0", symbolModulu, System.Data.DbType.AnsiString, symbolModulu.Length) > 0)
                return true;
            else
                return false;
        }

        //dopisuje obiekt 
	public bool Dopisz() 
    {
            // Parameters come in triples of value, DbType and size, bound to @0 through @7 in
            // order. Null nazwa or symbolModulu throws on Length. The method returns true without
            // checking any result.
            baza.PolBezW("insert into XModuly(SymbolModulu, SymbolModuluNum, NrPrezentacji, Nazwa, WersjaNumer1, WersjaNumer2, WersjaZnak, DataAktual) values (@0, @1, @2, @3, @4, @5, @6, @7)",
                          symbolModulu, System.Data.DbType.AnsiString, symbolModulu.Length, symbolModuluNum, System.Data.DbType.Int32, 4, nrPrezentacji, System.Data.DbType.Int32, 4, nazwa, System.Data.DbType.AnsiString, nazwa.Length, wersjaNumer1, System.Data.DbType.Int32, 4, wersjaNumer2, System.Data.DbType.Int32, 4, wersjaZnak, System.Data.DbType.StringFixedLength, 1, dataAktual, System.Data.DbType.DateTime, 4);
            return true;
    }

        //modyfikuje obiekt
        public bool Modyfikuj() 
    {
            // @8 comes from the same symbolModulu as @0, so the update finds the row by its
            // current symbol and cannot change the key. Changing a symbol takes Usun followed by
            // Dopisz.
            baza.PolBezW("update XModuly set SymbolModulu=@0, SymbolModuluNum=@1, NrPrezentacji=@2, Nazwa=@3, WersjaNumer1=@4, WersjaNumer2=@5, WersjaZnak=@6, DataAktual=@7 where SymbolModulu=@8",
                         symbolModulu, System.Data.DbType.AnsiString, symbolModulu.Length, symbolModuluNum, System.Data.DbType.Int32, 4, nrPrezentacji, System.Data.DbType.Int32, 4, nazwa, System.Data.DbType.AnsiString, nazwa.Length, wersjaNumer1, System.Data.DbType.Int32, 4, wersjaNumer2, System.Data.DbType.Int32, 4, wersjaZnak, System.Data.DbType.StringFixedLength, 1, dataAktual, System.Data.DbType.DateTime, 4, symbolModulu, System.Data.DbType.AnsiString, symbolModulu.Length);
            return true;
    }

        //usuwa obiekt
        public bool Usun() 
    {
            baza.PolBezW("delete from XModuly where SymbolModulu=@0 ", symbolModulu, System.Data.DbType.AnsiString, symbolModulu.Length);
            return true;
    }

        //tworzy obiekt z wiersza
        public static XModuly DataRow2XModuly(DataRow dr)
        {
            // Each column is read in its own try, so a missing column or unparsable value leaves
            // that field at its default and the rest still load. Example: NULL in WersjaNumer1
            // becomes "" through ToString, Int32.Parse throws, and wersjaNumer1 stays 0. An empty
            // WersjaZnak makes [0] throw, leaving '\0', and a bad DataAktual keeps the field
            // initializer.
            try
            {
                XModuly xmoduly = new XModuly();

                try { xmoduly.symbolModulu = dr["SymbolModulu"].ToString(); }
                                        catch { }

                try { xmoduly.symbolModuluNum = Int32.Parse(dr["SymbolModuluNum"].ToString()); }
                                        catch { }

                try { xmoduly.nrPrezentacji = Int32.Parse(dr["NrPrezentacji"].ToString()); }
                                        catch { }

                try { xmoduly.nazwa = dr["Nazwa"].ToString(); }
                                        catch { }

                try { xmoduly.wersjaNumer1 = Int32.Parse(dr["WersjaNumer1"].ToString()); }
                                        catch { }

                try { xmoduly.wersjaNumer2 = Int32.Parse(dr["WersjaNumer2"].ToString()); }
                                        catch { }

                try { xmoduly.wersjaZnak = dr["WersjaZnak"].ToString()[0]; }
                                        catch { }

                try { xmoduly.dataAktual = DateTime.Parse(dr["DataAktual"].ToString()); }
                                        catch { }

                return xmoduly;
            }
            catch { return null; }
        }

        //szuka po wierszu w DataTable
        public static int SzukajPozWDT(XModuly x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // A linear scan that compares with string !=, which is ordinal and case-sensitive.
                // Example: three rows with a match at index 2 return 2; with no match, i ends at
                // 3, the row count, so the result is -1.
                while (i < dt.Rows.Count && dt.Rows[i]["SymbolModulu"].ToString() != x.symbolModulu.ToString())
                    i++;

                if (i != dt.Rows.Count)
                    return i;
                else
                    return -1;
            }
            else
                return -1;
        }

        //szuka po kolumnie wiersza w DataTable
        public static XModuly SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                // The same scan on any named column. An unknown column name throws inside the try
                // and yields null, just as no match does.
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                    i++;

                if (i == dt.Rows.Count)
                    return null;
                else
                    return XModuly.DataRow2XModuly(dt.Rows[i]);
            }
            catch { return null; }
        }

        //pobiera obiekt
        public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz) { return null; }

        //sprawdza poprawność rekordu
        public bool I_SprawdzPoprawnosc(string klucz) { return false; }

        //daje opis do combo
        public string I_PobierzOpis(string klucz) { return ""; }

        //daje klucz
        public string I_DajKlucz() { return ""; }
    }
}
