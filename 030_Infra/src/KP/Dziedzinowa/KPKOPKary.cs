/*
 * Maps rows of the KPKOPKary table to this class and back, through the shared static baza
 * connection and the user login held in upr, both of which must be set through SetBaza and
 * SetUprawnienia before any other member runs. Rows are identified by four columns: NrEwid,
 * TypUmowy, NrUmowy and DataKary. Reads either build objects with DataRow2KPKOPKary or fill
 * DataSets, and the KPZATRDataSet variants add the name and description of each code from
 * KPSlRozne. Writes stamp Oper with upr.Login and DataCzas with the server clock, and Usun runs
 * its update and delete inside one transaction.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Formy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.KP.Kadry.KPZATR;
using Infra.GarmeTor.XKP;

namespace Infra.KP.Dziedzinowa
{
[InitDb()] [InitUpr()] public class KPKOPKary: IKlasaDziedzinowa
{
/// <summary>
/// Shared by all instances and static methods; until SetBaza is called, every query throws
/// NullReferenceException.
/// </summary>
private static DostepBd baza;
/// <summary>
/// Only upr.Login is read: it becomes the Oper value on insert and update, and its Length is the
/// parameter size.
/// </summary>
private static Uprawnienia upr;
public static void SetBaza(DostepBd baza1){baza=baza1;}
public static void SetUprawnienia(Uprawnienia upr1){upr=upr1;}

// baza
public int? nrEwid;
/// <summary>
/// typUmowy, nrUmowy and dataKary, with nrEwid, are the four key fields that every lookup, update
/// and delete matches on.
/// </summary>
public char? typUmowy;
public string nrUmowy;
public DateTime? dataKary;
public char? rodzajKary;
public string kodKary;
public decimal? kwota;
public string uzasadnienie;
public DateTime? dataPrzedawnienia;
public string oper;
public DateTime? dataCzas;
// konstruktor
public KPKOPKary(int? nrEwid, char? typUmowy, string nrUmowy, DateTime? dataKary, char? rodzajKary, string kodKary, decimal? kwota, string uzasadnienie, DateTime? dataPrzedawnienia, string oper, DateTime? dataCzas)
{
this.nrEwid=nrEwid;
this.typUmowy=typUmowy;
this.nrUmowy=nrUmowy;
this.dataKary=dataKary;
this.rodzajKary=rodzajKary;
this.kodKary=kodKary;
this.kwota=kwota;
this.uzasadnienie=uzasadnienie;
this.dataPrzedawnienia=dataPrzedawnienia;
this.oper=oper;
this.dataCzas=dataCzas;
}

public KPKOPKary()
{
}

public static DataSet DajWszystko(DataSet ds)
{
// Loads the whole table, with no filter, into the DataSet table named KPKOPKary.
baza.PolDajDS_DA("select nrEwid, typUmowy, nrUmowy, dataKary, rodzajKary, kodKary, kwota, uzasadnienie, dataPrzedawnienia, oper, dataCzas from KPKOPKary",
"KPKOPKary",ds);
// The composite key lets callers use Rows.Find with the four key values. The column names are
// looked up case-insensitively, so NrEwid finds the selected nrEwid column.
ds.Tables["KPKOPKary"].PrimaryKey=new DataColumn[]{
ds.Tables["KPKOPKary"].Columns["NrEwid"],ds.Tables["KPKOPKary"].Columns["TypUmowy"],ds.Tables["KPKOPKary"].Columns["NrUmowy"],ds.Tables["KPKOPKary"].Columns["DataKary"]};
return ds;
}

public static KPKOPKary DajObiekt(int? nrEwid, char? typUmowy, string nrUmowy, DateTime? dataKary)
{

// Arguments come in triples of value, DbType and size, bound in order to @0, @1 and so on. A null
// key part is sent as DBNull, and with standard SQL comparison it matches no row, so the result is
// then null.
DataTable dt=baza.PolDajDT_DA("select nrEwid, typUmowy, nrUmowy, dataKary, rodzajKary, kodKary, kwota, uzasadnienie, dataPrzedawnienia, oper, dataCzas from KPKOPKary where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND DataKary=@3",
nrEwid==null?(object)DBNull.Value:nrEwid,DbType.Int32,nrEwid==null?1:4,typUmowy==null?(object)DBNull.Value:typUmowy,DbType.StringFixedLength,typUmowy==null?1:1,nrUmowy==null?(object)DBNull.Value:nrUmowy,DbType.AnsiString,nrUmowy==null?1:nrUmowy.Length,dataKary==null?(object)DBNull.Value:dataKary,DbType.DateTime,dataKary==null?1:4);
KPKOPKary x=null;
// Only the first row is used, though the four-column key should give at most one.
if(dt.Rows.Count>0)x=DataRow2KPKOPKary(dt.Rows[0]);
return x;
}

public static bool CzyIstnieje(int? nrEwid, char? typUmowy, string nrUmowy, DateTime? dataKary)
{
// Binds the same triples as DajObiekt, but counts rows instead of loading them.
return baza.PolDajInt("select count(*) from KPKOPKary where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND DataKary=@3",
nrEwid==null?(object)DBNull.Value:nrEwid,DbType.Int32,nrEwid==null?1:4,typUmowy==null?(object)DBNull.Value:typUmowy,DbType.StringFixedLength,typUmowy==null?1:1,nrUmowy==null?(object)DBNull.Value:nrUmowy,DbType.AnsiString,nrUmowy==null?1:nrUmowy.Length,dataKary==null?(object)DBNull.Value:dataKary,DbType.DateTime,dataKary==null?1:4)>0;
}

public  bool Dopisz()
{
// Oper is taken from upr.Login rather than the oper field, and DataCzas comes from the server's
// GetDate(), so both instance values are ignored. The method returns true whenever PolBezW returns
// without throwing.
baza.PolBezW("insert into KPKOPKary(NrEwid, TypUmowy, NrUmowy, DataKary, RodzajKary, KodKary, Kwota, Uzasadnienie, DataPrzedawnienia, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, GetDate())",
nrEwid==null?(object)DBNull.Value:nrEwid,DbType.Int32,nrEwid==null?1:4,typUmowy==null?(object)DBNull.Value:typUmowy,DbType.StringFixedLength,typUmowy==null?1:1,nrUmowy==null?(object)DBNull.Value:nrUmowy,DbType.AnsiString,nrUmowy==null?1:nrUmowy.Length,dataKary==null?(object)DBNull.Value:dataKary,DbType.DateTime,dataKary==null?1:4,rodzajKary==null?(object)DBNull.Value:rodzajKary,DbType.StringFixedLength,rodzajKary==null?1:1,kodKary==null?(object)DBNull.Value:kodKary,DbType.AnsiString,kodKary==null?1:kodKary.Length,new Paczka(kwota==null?(object)DBNull.Value:kwota,10,2),DbType.Decimal,5,uzasadnienie==null?(object)DBNull.Value:uzasadnienie,DbType.AnsiString,uzasadnienie==null?1:uzasadnienie.Length,dataPrzedawnienia==null?(object)DBNull.Value:dataPrzedawnienia,DbType.DateTime,dataPrzedawnienia==null?1:4,upr.Login,DbType.AnsiString,upr.Login.Length);
return true;
}

public  bool Modyfikuj()
{
// The key columns are both set and matched with the same current values, so this overload cannot
// move a row to a new key. Use Modyfikuj(poprzedniaDataKary) to change DataKary.
baza.PolBezW("update KPKOPKary set NrEwid=@0, TypUmowy=@1, NrUmowy=@2, DataKary=@3, RodzajKary=@4, KodKary=@5, Kwota=@6, Uzasadnienie=@7, DataPrzedawnienia=@8, Oper=@9, DataCzas=GetDate() where NrEwid=@10 and TypUmowy=@11 and NrUmowy=@12 and DataKary=@13",
nrEwid==null?(object)DBNull.Value:nrEwid,DbType.Int32,nrEwid==null?1:4,typUmowy==null?(object)DBNull.Value:typUmowy,DbType.StringFixedLength,typUmowy==null?1:1,nrUmowy==null?(object)DBNull.Value:nrUmowy,DbType.AnsiString,nrUmowy==null?1:nrUmowy.Length,dataKary==null?(object)DBNull.Value:dataKary,DbType.DateTime,dataKary==null?1:4,rodzajKary==null?(object)DBNull.Value:rodzajKary,DbType.StringFixedLength,rodzajKary==null?1:1,kodKary==null?(object)DBNull.Value:kodKary,DbType.AnsiString,kodKary==null?1:kodKary.Length,new Paczka(kwota==null?(object)DBNull.Value:kwota,10,2),DbType.Decimal,5,uzasadnienie==null?(object)DBNull.Value:uzasadnienie,DbType.AnsiString,uzasadnienie==null?1:uzasadnienie.Length,dataPrzedawnienia==null?(object)DBNull.Value:dataPrzedawnienia,DbType.DateTime,dataPrzedawnienia==null?1:4,upr.Login,DbType.AnsiString,upr.Login.Length,nrEwid==null?(object)DBNull.Value:nrEwid,DbType.Int32,nrEwid==null?1:4,typUmowy==null?(object)DBNull.Value:typUmowy,DbType.StringFixedLength,typUmowy==null?1:1,nrUmowy==null?(object)DBNull.Value:nrUmowy,DbType.AnsiString,nrUmowy==null?1:nrUmowy.Length,dataKary==null?(object)DBNull.Value:dataKary,DbType.DateTime,dataKary==null?1:4);
return true;
}

public  bool Usun()
{
baza.OtworzPolaczenie();
// The flag is true only when this call opened the transaction. Only then does this method end it
// and close the connection, and otherwise the outer caller does that.
bool nie_zagniezdzona_transakcja = baza.OtworzTransakcje();
oper=upr.Login;
dataCzas=DateTime.Now;
try
{
// The row is first rewritten so that Oper and DataCzas record who deleted it and when, then
// deleted in the same transaction.
Modyfikuj();
baza.PolBezW("delete from KPKOPKary where NrEwid=@0 and TypUmowy=@1 and NrUmowy=@2 and DataKary=@3 ",
nrEwid==null?(object)DBNull.Value:nrEwid,DbType.Int32,nrEwid==null?1:4,typUmowy==null?(object)DBNull.Value:typUmowy,DbType.StringFixedLength,typUmowy==null?1:1,nrUmowy==null?(object)DBNull.Value:nrUmowy,DbType.AnsiString,nrUmowy==null?1:nrUmowy.Length,dataKary==null?(object)DBNull.Value:dataKary,DbType.DateTime,dataKary==null?1:4);
if (nie_zagniezdzona_transakcja)
{
baza.ZamknijTransakcje(true);
baza.ZamknijPolaczenie();
};

} catch (Exception a) { if (nie_zagniezdzona_transakcja)
{
baza.ZamknijTransakcje(false);
baza.ZamknijPolaczenie();
};
throw a; };return true;
}

/// <summary>
/// Each column is parsed in its own try, so a value that fails to parse leaves only that field null
/// and the others filled. Values go through ToString and Parse, so dates and decimals use the
/// current culture. An empty TypUmowy string throws on [0] and leaves typUmowy null.
/// </summary>
public static KPKOPKary DataRow2KPKOPKary(DataRow dr)
{
try{
KPKOPKary x=new KPKOPKary();
try{
x.nrEwid=dr.IsNull("NrEwid")?null:new int?(int.Parse(dr["NrEwid"].ToString()));
}catch{}
try{
x.typUmowy=dr.IsNull("TypUmowy")?null:new char?(dr["TypUmowy"].ToString()[0]);
}catch{}
try{
x.nrUmowy=dr.IsNull("NrUmowy")?null:dr["NrUmowy"].ToString();
}catch{}
try{
x.dataKary=dr.IsNull("DataKary")?null:new DateTime?(DateTime.Parse(dr["DataKary"].ToString()));
}catch{}
try{
x.rodzajKary=dr.IsNull("RodzajKary")?null:new char?(dr["RodzajKary"].ToString()[0]);
}catch{}
try{
x.kodKary=dr.IsNull("KodKary")?null:dr["KodKary"].ToString();
}catch{}
try{
x.kwota=dr.IsNull("Kwota")?null:new decimal?(decimal.Parse(dr["Kwota"].ToString()));
}catch{}
try{
x.uzasadnienie=dr.IsNull("Uzasadnienie")?null:dr["Uzasadnienie"].ToString();
}catch{}
try{
x.dataPrzedawnienia=dr.IsNull("DataPrzedawnienia")?null:new DateTime?(DateTime.Parse(dr["DataPrzedawnienia"].ToString()));
}catch{}
try{
x.oper=dr.IsNull("Oper")?null:dr["Oper"].ToString();
}catch{}
try{
x.dataCzas=dr.IsNull("DataCzas")?null:new DateTime?(DateTime.Parse(dr["DataCzas"].ToString()));
}catch{}
return x;
}catch{return null;}
}

public static int SzukajPozWDT(KPKOPKary x,DataTable dt)
{
if (x!=null)
{
int i=0;
while(i<dt.Rows.Count&&(dt.Rows[i]["NrEwid"].ToString()!=x.nrEwid.ToString()||dt.Rows[i]["TypUmowy"].ToString()!=x.typUmowy.ToString()||dt.Rows[i]["NrUmowy"].ToString()!=x.nrUmowy.ToString()||dt.Rows[i]["DataKary"].ToString()!=x.dataKary.ToString()))i++;
// If the loop ran past the last row, no match was found and -1 is returned. A null x also gives
// -1.
if (i!=dt.Rows.Count)
{
return i;
}

}

return -1;
}

/// <summary>
/// Returns the first row whose column text equals wartKolumny. An unknown column name throws inside
/// the try, so the method returns null, just as it does when no row matches.
/// </summary>
public static KPKOPKary SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
{
try
{
int i = 0;
while (i < dt.Rows.Count && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny))
 i++;
if (i == dt.Rows.Count)
{
return null;
}
else return DataRow2KPKOPKary(dt.Rows[i]);
}
catch
{
return null;
}
}


 public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
{
return null;
}
 public bool I_SprawdzPoprawnosc(string klucz)
{
return false;
}
 public string I_PobierzOpis(string klucz)
{
return "";
}
 public string I_DajKlucz()
{
return "";
}


public static bool CzyIstniejeKodKary(string kodKary)
{
const string zapytanie = "SELECT COUNT(*)\r\nFROM KPKOPKary\r\nWHERE KodKary = @0";
// A null kodKary throws on .Length before the query runs.
return baza.PolDajInt(zapytanie, kodKary, DbType.AnsiString,
	kodKary.Length) > 0;
}

public static KPZATRDataSet DajWszystkoKPZATRDataSet(KPZATRDataSet ds
, int nrEwid, char typUmowy, string nrUmowy)
{
// The left outer join keeps penalties whose code has no dictionary entry, with null name and
// description. Rows whose DataPrzedawnienia is earlier than the server time are left out, and rows
// with no such date are kept.
const string zapytanie = "SELECT Kary.NrEwid, Kary.TypUmowy, Kary.NrUmowy, Kary.DataKary, Kary.RodzajKary, Kary.KodKary, Kary.Kwota, Kary.Uzasadnienie, Kary.DataPrzedawnienia, Kary.Oper, Kary.DataCzas, SlKodKary.Nazwa KPSlRozneNazwaKodKary, SlKodKary.Opis KPSlRozneOpisKodKary\r\n"
+ "FROM KPKOPKary Kary\r\n"
+ "\tLEFT OUTER JOIN KPSlRozne SlKodKary\r\n"
+ "\t\tON SlKodKary.Kod = Kary.KodKary\r\n"
+ "\t\tAND SlKodKary.SymbSlow = @3\r\n"
+ "WHERE Kary.NrEwid = @0\r\n"
+ "\tAND Kary.TypUmowy = @1\r\n"
+ "\tAND Kary.NrUmowy = @2\r\n"
+ "\tAND (Kary.DataPrzedawnienia IS NULL \r\n"
+ "\t\t OR Kary.DataPrzedawnienia >= GETDATE())";
String symbSlow = XKPConst.KPSlRozneSymbSlowKodKary;	
// symbSlow is bound last, so it fills @3, the placeholder used in the join condition.
baza.PolDajDS_DA(zapytanie, ds.KPKOPKary.TableName, ds,
	nrEwid, DbType.Int32, 4,
	typUmowy, DbType.AnsiStringFixedLength, 1,
	nrUmowy, DbType.AnsiString, nrUmowy.Length,
	symbSlow, DbType.AnsiString, symbSlow.Length);
return ds;
}

public static KPZATRDataSet DajWszystkoKPZATRDataSet(KPZATRDataSet ds, int nrEwid)
{
const string zapytanie = "SELECT Kary.NrEwid, Kary.TypUmowy, Kary.NrUmowy, Kary.DataKary, Kary.RodzajKary, Kary.KodKary, Kary.Kwota, Kary.Uzasadnienie, Kary.DataPrzedawnienia, Kary.Oper, Kary.DataCzas, SlKodKary.Nazwa KPSlRozneNazwaKodKary, SlKodKary.Opis KPSlRozneOpisKodKary\r\n"
+ "FROM KPKOPKary Kary\r\n"
+ "\tLEFT OUTER JOIN KPSlRozne SlKodKary\r\n"
+ "\t\tON SlKodKary.Kod = Kary.KodKary\r\n"
+ "\t\tAND SlKodKary.SymbSlow = @1\r\n"
+ "WHERE Kary.NrEwid = @0\r\n"
+ "\tAND (Kary.DataPrzedawnienia IS NULL \r\n"
+ "\t\t OR Kary.DataPrzedawnienia >= GETDATE())";
String symbSlow = XKPConst.KPSlRozneSymbSlowKodKary;	
baza.PolDajDS_DA(zapytanie, ds.KPKOPKary.TableName, ds,
	nrEwid, DbType.Int32, 4,
	symbSlow, DbType.AnsiString, symbSlow.Length);
return ds;
}

public static DataTable DajKPKKARY(int nrewid)
{
// Unlike the KPZATRDataSet readers, this one has no DataPrzedawnienia filter, and it sorts by
// DataKary and then KodKary.
return baza.PolDajDT_DA("SELECT t.KodKary, t1.Nazwa as KodKaryNazwa, t.DataKary, t.RodzajKary, t.Kwota, t.Uzasadnienie from KPKOPKary as t LEFT OUTER JOIN KPSlRozne AS t1 ON t1.SymbSlow = '10G' AND t.KodKary = t1.Kod WHERE (t.NrEwid = @0) ORDER BY DataKary, KodKary",nrewid,DbType.Int32,4);
}

public  bool Modyfikuj(DateTime poprzedniaDataKary)
{
// The last key parameter is poprzedniaDataKary rather than dataKary, so the row found at the old
// date has its DataKary set to the new value. For example, an old date of poprzedniaDataKary and a
// new dataKary a day later moves the row by one day.
baza.PolBezW(@"update KPKOPKary set NrEwid=@0, TypUmowy=@1, NrUmowy=@2, DataKary=@3, RodzajKary=@4, KodKary=@5, Kwota=@6, Uzasadnienie=@7, DataPrzedawnienia=@8, Oper=@9, DataCzas=GetDate() where NrEwid=@10 and TypUmowy=@11 and NrUmowy=@12 and DataKary=@13",
nrEwid==null?(object)DBNull.Value:nrEwid,DbType.Int32,nrEwid==null?1:4,typUmowy==null?(object)DBNull.Value:typUmowy,DbType.StringFixedLength,typUmowy==null?1:1,nrUmowy==null?(object)DBNull.Value:nrUmowy,DbType.AnsiString,nrUmowy==null?1:nrUmowy.Length,dataKary==null?(object)DBNull.Value:dataKary,DbType.DateTime,dataKary==null?1:4,rodzajKary==null?(object)DBNull.Value:rodzajKary,DbType.StringFixedLength,rodzajKary==null?1:1,kodKary==null?(object)DBNull.Value:kodKary,DbType.AnsiString,kodKary==null?1:kodKary.Length,new Paczka(kwota==null?(object)DBNull.Value:kwota,10,2),DbType.Decimal,5,uzasadnienie==null?(object)DBNull.Value:uzasadnienie,DbType.AnsiString,uzasadnienie==null?1:uzasadnienie.Length,dataPrzedawnienia==null?(object)DBNull.Value:dataPrzedawnienia,DbType.DateTime,dataPrzedawnienia==null?1:4,upr.Login,DbType.AnsiString,upr.Login.Length,nrEwid==null?(object)DBNull.Value:nrEwid,DbType.Int32,nrEwid==null?1:4,typUmowy==null?(object)DBNull.Value:typUmowy,DbType.StringFixedLength,typUmowy==null?1:1,nrUmowy==null?(object)DBNull.Value:nrUmowy,DbType.AnsiString,nrUmowy==null?1:nrUmowy.Length,poprzedniaDataKary,DbType.DateTime,4);
return true;
}

public static void UsunWpisyNieWOkresie(int nrEwid, char typUmowy
, string nrUmowy, DateTime okresOd, DateTime okresDo)
{
// BETWEEN includes both ends, so a penalty dated exactly okresOd or okresDo is kept. A row with a
// null DataKary makes the NOT BETWEEN test unknown, so it is not deleted.
const string zapytanie = "DELETE FROM KPKOPKary\r\nWHERE\tNrEwid = @0\r\n\tAND\tTypUmowy = @1\r\n\tAND NrUmowy = @2\r\n\tAND NOT DataKary BETWEEN @3 AND @4";
baza.PolBezW(zapytanie, nrEwid, DbType.Int32, 4,
	typUmowy, DbType.AnsiStringFixedLength, 1,
	nrUmowy, DbType.AnsiString, nrUmowy.Length,
	okresOd, DbType.DateTime, 4,
	okresDo, DbType.DateTime, 4);
}

}

}
