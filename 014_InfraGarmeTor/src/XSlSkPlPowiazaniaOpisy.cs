 /*
  * Reads and writes rows of the XSlSkPlPowiazaniaOpisy table, which is keyed by TypPowiazania.
  * Every database method goes through the static baza and upr fields, so SetBaza and
  * SetUprawnienia must run before any of them. Writes ignore the oper and dataCzas fields on the
  * instance. Instead, the operator comes from upr.Login and the timestamp from the server's
  * GetDate(). Usun first stamps the row through Modyfikuj and then deletes it, both inside one
  * transaction.
  */
 using System;
using Infra.Standardy;
using System.Data;
using Infra.Bezpieczenstwo;
using Infra.Helpers;
using Infra.Formy;
using Infra.Bazy;


namespace Infra.GarmeTor
{
[InitDb][InitUpr] public class XSlSkPlPowiazaniaOpisy:IKlasaDziedzinowa {
public String typPowiazania;
public  string  opis;
public  string  oper;
public  DateTime? dataCzas;
/// <summary>
/// These are shared by every instance. If they are not set, any database call fails with a
/// NullReferenceException.
/// </summary>
static DostepBd baza;
static Uprawnienia upr;

public static void SetBaza(DostepBd baza1)
{ baza=baza1;}
public static void SetUprawnienia(Uprawnienia upr1)
{ upr=upr1;}
public XSlSkPlPowiazaniaOpisy(string typPowiazania, string opis, string oper, DateTime? dataCzas) {
		this.typPowiazania = typPowiazania;
		this.opis = opis;
		this.oper = oper;
		this.dataCzas = dataCzas;
}

public XSlSkPlPowiazaniaOpisy() {
}

public static DataSet DajWszystko(DataSet ds) {
   baza.PolDajDS_DA("select typPowiazania, opis, oper, dataCzas from XSlSkPlPowiazaniaOpisy",
					"XSlSkPlPowiazaniaOpisy", ds);
   // DataColumnCollection looks up names without regard to case, so "TypPowiazania" finds the
   // typPowiazania column that the select returns.
   ds.Tables["XSlSkPlPowiazaniaOpisy"].PrimaryKey = new DataColumn[] {ds.Tables["XSlSkPlPowiazaniaOpisy"].Columns["TypPowiazania"]};
return ds;
}

public static XSlSkPlPowiazaniaOpisy DajObiekt(String typPowiazania) {
// Each parameter is passed as a value, a DbType and a length. A null key is sent as DBNull with
// length 1. A key such as "abc" is sent with length 3.
DataTable dt= baza.PolDajDT_DA(
	"select typPowiazania, opis, oper, dataCzas from XSlSkPlPowiazaniaOpisy where TypPowiazania=@0",
		typPowiazania==null?(object)DBNull.Value:typPowiazania, DbType.AnsiString, typPowiazania==null?1:typPowiazania.Length);
 XSlSkPlPowiazaniaOpisy x=null;
 if(dt.Rows.Count>0)
 {
  x=DataRow2XSlSkPlPowiazaniaOpisy(dt.Rows[0]);
 }
 return x;
}

public static bool CzyIstnieje(string typPowiazania)
{
  return
     baza.PolDajInt("select count(*) from XSlSkPlPowiazaniaOpisy where TypPowiazania=@0", typPowiazania==null?(object)DBNull.Value:typPowiazania, DbType.AnsiString, typPowiazania==null?1:typPowiazania.Length)>0
  ;
}
public bool Dopisz() {
	// Only the key and description come from the object. Oper is always upr.Login and DataCzas is
	// set by the server.
	baza.PolBezW("insert into XSlSkPlPowiazaniaOpisy(TypPowiazania, Opis, Oper, DataCzas) values (@0, @1, @2, GetDate())"
,typPowiazania==null?(object)DBNull.Value:typPowiazania, DbType.AnsiString, typPowiazania==null?1:typPowiazania.Length
,opis==null?(object)DBNull.Value:opis, DbType.AnsiString, opis==null?1:opis.Length
,upr.Login, DbType.AnsiString, upr.Login.Length
		);
	return true;
}

public bool Modyfikuj() {
		baza.PolBezW(
"update XSlSkPlPowiazaniaOpisy set TypPowiazania=@0, Opis=@1, Oper=@2, DataCzas=GetDate() where TypPowiazania=@3",
typPowiazania==null?(object)DBNull.Value:typPowiazania, DbType.AnsiString, typPowiazania==null?1:typPowiazania.Length
,opis==null?(object)DBNull.Value:opis, DbType.AnsiString, opis==null?1:opis.Length
,upr.Login, DbType.AnsiString, upr.Login.Length
,typPowiazania==null?(object)DBNull.Value:typPowiazania, DbType.AnsiString, typPowiazania==null?1:typPowiazania.Length
);
	return true;
}

public bool Usun() {
	baza.OtworzPolaczenie();
	// OtworzTransakcje returns true only when this call opened the transaction. Only then does
	// this method commit, roll back or close the connection, and otherwise it leaves that to
	// whoever opened it.
	bool OtwarteTransakcje=baza.OtworzTransakcje();
	this.oper=upr.Login;
	this.dataCzas=DateTime.Now;
	try
	{
		// The update runs first so the current login and server time are written to the row right
		// before it is deleted.
		Modyfikuj();
		baza.PolBezW("delete from XSlSkPlPowiazaniaOpisy where TypPowiazania=@0 ",
					typPowiazania==null?(object)DBNull.Value:typPowiazania, DbType.AnsiString, typPowiazania==null?1:typPowiazania.Length
					);

		if(OtwarteTransakcje)
		{
			baza.ZamknijTransakcje(true);
			baza.ZamknijPolaczenie();
		}
	}
	catch(Exception wyj)
	{
		if(OtwarteTransakcje)
		{
			baza.ZamknijTransakcje(false);
			baza.ZamknijPolaczenie();
		}
		throw wyj;
	}
	return true;
}

public static XSlSkPlPowiazaniaOpisy DataRow2XSlSkPlPowiazaniaOpisy(DataRow dr)
{
   try
   { XSlSkPlPowiazaniaOpisy x=new XSlSkPlPowiazaniaOpisy();
      // Each column is read in its own try block. A missing or bad column leaves that field null,
      // while the other fields are still filled.
      try { x.typPowiazania=dr.IsNull("TypPowiazania") ? null : dr["TypPowiazania"].ToString(); } catch{}
      try { x.opis=dr.IsNull("Opis") ? null : dr["Opis"].ToString(); } catch{}
      try { x.oper=dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch{}
      try { x.dataCzas=    dr.IsNull("DataCzas")?(DateTime?)null:DateTime.Parse(dr["DataCzas"].ToString()); } catch{}
    return x;
   }
   catch
   { return null;
   }
}

public static int SzukajPozWDT(XSlSkPlPowiazaniaOpisy x, DataTable dt)
{
   if(x!=null)
   {  int ind=0;
       // This is a linear scan that compares the string form of each row's key. It returns the
       // index of the first match, or -1 when x is null or nothing matches.
       for(;ind<dt.Rows.Count
             &&dt.Rows[ind]["TypPowiazania"].ToString()!=x.typPowiazania.ToString(); ind++);
	   if(ind!=dt.Rows.Count) return ind;
	   else return -1;  
   }
  return -1;
}

public static XSlSkPlPowiazaniaOpisy SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
{
   // The method returns null when nothing matches and also on any exception, for example when the
   // column name does not exist.
   try
   {
       int ind=0;
       for(;ind<dt.Rows.Count
             && dt.Rows[ind][nazwaKolumny].ToString()!=wartKolumny; ind++);
	   if(ind==dt.Rows.Count) return null;
	   else return DataRow2XSlSkPlPowiazaniaOpisy(dt.Rows[ind]);  
   }
   catch
   { return null;
   }
}

#region IKlasaDziedzinowa Members

public Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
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

#endregion
}
}
