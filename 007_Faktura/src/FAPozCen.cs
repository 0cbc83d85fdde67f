/*
 * Maps rows of table FAPozCen, keyed by the pair KodCennika and KodPozycjiCennikowej, to objects
 * with public fields, and reads and writes them through the static DostepBd. SetBaza and
 * SetUprawnienia must be called first: every query goes through baza, and the insert, update and
 * delete paths read upr.Login. Reads come from DajWszystko, DajObiekt and CzyIstnieje, while
 * DajObiekt and the DataTable search helpers turn rows into objects with DataRow2FAPozCen. Dopisz
 * and Modyfikuj write every column, stamping Oper with the login and DataCzas with the server's
 * GetDate(). Usun first runs Modyfikuj on the row and then deletes it, both inside one
 * transaction.
 */
using System;
using System.Data;
using System.Linq;
using Wydruki;
using Infra.Bazy;
using Infra.Wyglad;
using NFK.Okresy;
using Kalendarz;
using System.Windows.Forms;
using Infra.Formy;
using C1.Win.C1List;
using Infra.Bezpieczenstwo;


namespace Faktura
{
	[InitDb]
	[InitUpr]
	public class FAPozCen : 
	Infra.Standardy.IKlasaDziedzinowa
	{

	/// <summary>
	/// The two key fields identify the row in every where clause; the remaining fields are plain
	/// column values, and nulls become DBNull when written.
	/// </summary>
	public  string kodCennika;
	public  string kodPozycjiCennikowej;
	public  string nazwaPozycji1;
	public  string nazwaPozycji2;
	public  string nazwaPozycji3;
	public  string nazwaPozycji4;
	public  string nazwaPozycji5;
	public  string jednostkaMiary;
	public  decimal? vATProcent;
	public  string sWW;
	public  decimal? maxUpust;
	public  decimal? cena1;
	public  decimal? cena2;
	public  decimal? cena3;
	public  decimal? cena4;
	public  decimal? cena5;
	public  string oper;
	public  DateTime? dataCzas;
	/// <summary>
	/// Shared by all instances, so one database connection object serves the whole class; it stays
	/// null until SetBaza is called.
	/// </summary>
	private static DostepBd baza;
	/// <summary>
	/// Its Login is written to Oper on insert and update, whatever the instance's own oper field
	/// holds.
	/// </summary>
	private static Uprawnienia upr;

		/// <summary>
		/// Ustawia wskazany obiekt jako bazê danych
		/// </summary>
		/// <param name="baza1">Dostêp do bazy danych</param>
		public static void SetBaza(DostepBd baza1)

		{
			baza = baza1;
		}

		/// <summary>
		/// Must run before Dopisz, Modyfikuj or Usun, since they dereference upr.Login.
		/// </summary>
		public static void SetUprawnienia(Uprawnienia upr1)
{
upr=upr1;
}

/// <summary>
/// Copies every argument as given; oper and dataCzas are only stored, because writes take the login
/// from upr and the time from GetDate().
/// </summary>
public FAPozCen(string kodCennika, string kodPozycjiCennikowej, string nazwaPozycji1, string nazwaPozycji2, string nazwaPozycji3, string nazwaPozycji4, string nazwaPozycji5, string jednostkaMiary, decimal? vATProcent, string sWW, decimal? maxUpust, decimal? cena1, decimal? cena2, decimal? cena3, decimal? cena4, decimal? cena5, string oper, DateTime? dataCzas)
{
	this.kodCennika=kodCennika;
	this.kodPozycjiCennikowej=kodPozycjiCennikowej;
	this.nazwaPozycji1=nazwaPozycji1;
	this.nazwaPozycji2=nazwaPozycji2;
	this.nazwaPozycji3=nazwaPozycji3;
	this.nazwaPozycji4=nazwaPozycji4;
	this.nazwaPozycji5=nazwaPozycji5;
	this.jednostkaMiary=jednostkaMiary;
	this.vATProcent=vATProcent;
	this.sWW=sWW;
	this.maxUpust=maxUpust;
	this.cena1=cena1;
	this.cena2=cena2;
	this.cena3=cena3;
	this.cena4=cena4;
	this.cena5=cena5;
	this.oper=oper;
	this.dataCzas=dataCzas;
}








/// <summary>
/// Leaves every field null; DataRow2FAPozCen starts from this and fills only the columns it can
/// read.
/// </summary>
public FAPozCen()
{
}	
	/// <summary>
	/// Fills, or adds to, the table named FAPozCen in the caller's DataSet and returns that same
	/// DataSet.
	/// </summary>
	public static System.Data.DataSet DajWszystko(System.Data.DataSet ds)
{
	baza.PolDajDS_DA(
@"select kodCennika, kodPozycjiCennikowej, nazwaPozycji1, nazwaPozycji2, nazwaPozycji3, nazwaPozycji4, nazwaPozycji5, jednostkaMiary, vATProcent, sWW, maxUpust, cena1, cena2, cena3, cena4, cena5, oper, dataCzas from FAPozCen", "FAPozCen", ds);
	// The composite primary key lets Rows.Find locate a row by both codes; the column names differ
	// in case from the select list, which DataColumnCollection lookup tolerates.
	ds.Tables["FAPozCen"].PrimaryKey=new DataColumn[] { ds.Tables["FAPozCen"].Columns["KodCennika"], ds.Tables["FAPozCen"].Columns["KodPozycjiCennikowej"] };
	return ds;
}
public static FAPozCen DajObiekt(string kodCennika, string kodPozycjiCennikowej)
{
	// Each parameter takes three array entries: the value (DBNull for null), its DbType and a
	// size. A null string is given size 1, and "AB" gets size 2.
	DataTable dt=baza.PolDajDT_DA(
@"select kodCennika, kodPozycjiCennikowej, nazwaPozycji1, nazwaPozycji2, nazwaPozycji3, nazwaPozycji4, nazwaPozycji5, jednostkaMiary, vATProcent, sWW, maxUpust, cena1, cena2, cena3, cena4, cena5, oper, dataCzas from FAPozCen where KodCennika=@0 AND KodPozycjiCennikowej=@1"
	,new object[] { (object)kodCennika ?? DBNull.Value
, System.Data.DbType.AnsiString, (kodCennika==null?1:kodCennika.Length)
, (object)kodPozycjiCennikowej ?? DBNull.Value
, System.Data.DbType.AnsiString, (kodPozycjiCennikowej==null?1:kodPozycjiCennikowej.Length)
 });
	FAPozCen x=null;
	// Only the first row is used; with no match the method returns null rather than throwing.
	if (dt.Rows.Count>0) x=DataRow2FAPozCen(dt.Rows[0]);
	return x;
}
	/// <summary>
	/// True when at least one row has both codes; a null code is sent as DBNull, and an equality
	/// test against NULL matches nothing in SQL.
	/// </summary>
	public static bool CzyIstnieje(string kodCennika, string kodPozycjiCennikowej)
{
	return (baza.PolDajInt(
@"select count(*) from FAPozCen where KodCennika=@0 AND KodPozycjiCennikowej=@1"
	,new object[] { (object)kodCennika ?? DBNull.Value
, System.Data.DbType.AnsiString, (kodCennika==null?1:kodCennika.Length)
, (object)kodPozycjiCennikowej ?? DBNull.Value
, System.Data.DbType.AnsiString, (kodPozycjiCennikowej==null?1:kodPozycjiCennikowej.Length)
	})>0);
}



	/// <summary>
	/// Returns true in every case, so a caller learns of a failure only if PolBezW throws.
	/// </summary>
	public bool Dopisz()
{
// Decimal fields are wrapped in Infra.Bazy.Paczka with 4 and 1 (14 and 5 for the prices) and
// passed as DbType.Decimal with size 5; DataCzas is not a parameter but GetDate() on the server.
baza.PolBezW(
@"insert into FAPozCen(KodCennika, KodPozycjiCennikowej, NazwaPozycji1, NazwaPozycji2, NazwaPozycji3, NazwaPozycji4, NazwaPozycji5, JednostkaMiary, VATProcent, SWW, MaxUpust, Cena1, Cena2, Cena3, Cena4, Cena5, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, GetDate())"
,new object[] {(object)kodCennika ?? DBNull.Value
,System.Data.DbType.AnsiString, (kodCennika==null?1:kodCennika.Length),(object)kodPozycjiCennikowej ?? DBNull.Value
,System.Data.DbType.AnsiString, (kodPozycjiCennikowej==null?1:kodPozycjiCennikowej.Length),(object)nazwaPozycji1 ?? DBNull.Value
,System.Data.DbType.AnsiString, (nazwaPozycji1==null?1:nazwaPozycji1.Length),(object)nazwaPozycji2 ?? DBNull.Value
,System.Data.DbType.AnsiString, (nazwaPozycji2==null?1:nazwaPozycji2.Length),(object)nazwaPozycji3 ?? DBNull.Value
,System.Data.DbType.AnsiString, (nazwaPozycji3==null?1:nazwaPozycji3.Length),(object)nazwaPozycji4 ?? DBNull.Value
,System.Data.DbType.AnsiString, (nazwaPozycji4==null?1:nazwaPozycji4.Length),(object)nazwaPozycji5 ?? DBNull.Value
,System.Data.DbType.AnsiString, (nazwaPozycji5==null?1:nazwaPozycji5.Length),(object)jednostkaMiary ?? DBNull.Value
,System.Data.DbType.AnsiString, (jednostkaMiary==null?1:jednostkaMiary.Length),new Infra.Bazy.Paczka(vATProcent==null?(object)DBNull.Value:(object)vATProcent, 4, 1)
,System.Data.DbType.Decimal, 5,(object)sWW ?? DBNull.Value
,System.Data.DbType.AnsiString, (sWW==null?1:sWW.Length),new Infra.Bazy.Paczka(maxUpust==null?(object)DBNull.Value:(object)maxUpust, 4, 1)
,System.Data.DbType.Decimal, 5,new Infra.Bazy.Paczka(cena1==null?(object)DBNull.Value:(object)cena1, 14, 5)
,System.Data.DbType.Decimal, 5,new Infra.Bazy.Paczka(cena2==null?(object)DBNull.Value:(object)cena2, 14, 5)
,System.Data.DbType.Decimal, 5,new Infra.Bazy.Paczka(cena3==null?(object)DBNull.Value:(object)cena3, 14, 5)
,System.Data.DbType.Decimal, 5,new Infra.Bazy.Paczka(cena4==null?(object)DBNull.Value:(object)cena4, 14, 5)
,System.Data.DbType.Decimal, 5,new Infra.Bazy.Paczka(cena5==null?(object)DBNull.Value:(object)cena5, 14, 5)
,System.Data.DbType.Decimal, 5,upr.Login
,System.Data.DbType.AnsiString, upr.Login.Length
});
return true;
}


	public bool Modyfikuj()
{
	baza.PolBezW(
@"update FAPozCen set KodCennika=@0, KodPozycjiCennikowej=@1, NazwaPozycji1=@2, NazwaPozycji2=@3, NazwaPozycji3=@4, NazwaPozycji4=@5, NazwaPozycji5=@6, JednostkaMiary=@7, VATProcent=@8, SWW=@9, MaxUpust=@10, Cena1=@11, Cena2=@12, Cena3=@13, Cena4=@14, Cena5=@15, Oper=@16, DataCzas=GetDate() where KodCennika=@17 and KodPozycjiCennikowej=@18"
	,new object[] { (object)kodCennika ?? DBNull.Value
, System.Data.DbType.AnsiString, (kodCennika==null?1:kodCennika.Length)
, (object)kodPozycjiCennikowej ?? DBNull.Value
, System.Data.DbType.AnsiString, (kodPozycjiCennikowej==null?1:kodPozycjiCennikowej.Length)
, (object)nazwaPozycji1 ?? DBNull.Value
, System.Data.DbType.AnsiString, (nazwaPozycji1==null?1:nazwaPozycji1.Length)
, (object)nazwaPozycji2 ?? DBNull.Value
, System.Data.DbType.AnsiString, (nazwaPozycji2==null?1:nazwaPozycji2.Length)
, (object)nazwaPozycji3 ?? DBNull.Value
, System.Data.DbType.AnsiString, (nazwaPozycji3==null?1:nazwaPozycji3.Length)
, (object)nazwaPozycji4 ?? DBNull.Value
, System.Data.DbType.AnsiString, (nazwaPozycji4==null?1:nazwaPozycji4.Length)
, (object)nazwaPozycji5 ?? DBNull.Value
, System.Data.DbType.AnsiString, (nazwaPozycji5==null?1:nazwaPozycji5.Length)
, (object)jednostkaMiary ?? DBNull.Value
, System.Data.DbType.AnsiString, (jednostkaMiary==null?1:jednostkaMiary.Length)
,new Infra.Bazy.Paczka(vATProcent==null?(object)DBNull.Value:(object)vATProcent, 4, 1)
 , System.Data.DbType.Decimal, 5
, (object)sWW ?? DBNull.Value
, System.Data.DbType.AnsiString, (sWW==null?1:sWW.Length)
,new Infra.Bazy.Paczka(maxUpust==null?(object)DBNull.Value:(object)maxUpust, 4, 1)
 , System.Data.DbType.Decimal, 5
,new Infra.Bazy.Paczka(cena1==null?(object)DBNull.Value:(object)cena1, 14, 5)
 , System.Data.DbType.Decimal, 5
,new Infra.Bazy.Paczka(cena2==null?(object)DBNull.Value:(object)cena2, 14, 5)
 , System.Data.DbType.Decimal, 5
,new Infra.Bazy.Paczka(cena3==null?(object)DBNull.Value:(object)cena3, 14, 5)
 , System.Data.DbType.Decimal, 5
,new Infra.Bazy.Paczka(cena4==null?(object)DBNull.Value:(object)cena4, 14, 5)
 , System.Data.DbType.Decimal, 5
,new Infra.Bazy.Paczka(cena5==null?(object)DBNull.Value:(object)cena5, 14, 5)
 , System.Data.DbType.Decimal, 5
,upr.Login
, System.Data.DbType.AnsiString, upr.Login.Length
, (object)kodCennika ?? DBNull.Value
, System.Data.DbType.AnsiString, (kodCennika==null?1:kodCennika.Length)
, (object)kodPozycjiCennikowej ?? DBNull.Value
, System.Data.DbType.AnsiString, (kodPozycjiCennikowej==null?1:kodPozycjiCennikowej.Length)
});
	return true;
}
/// <summary>
/// Runs the stamping update and the delete in one transaction, so if the delete fails the update is
/// rolled back with it.
/// </summary>
public bool Usun()
{
	baza.OtworzPolaczenie();
	// Commit or rollback and closing the connection happen here only when OtworzTransakcje
	// returned true; otherwise they are left to whoever holds the transaction.
	bool decyzja =  baza.OtworzTransakcje();
	// These assignments only mirror in memory what Modyfikuj writes, since Modyfikuj sends
	// upr.Login and GetDate() itself.
	oper = upr.Login;
	dataCzas = DateTime.Now;
try
{
	// Stamps the row with the current login and server time just before it is deleted.
	Modyfikuj();
	baza.PolBezW(
@"delete from FAPozCen where KodCennika=@0 and KodPozycjiCennikowej=@1 "
	,new object[] { (object)kodCennika ?? DBNull.Value
, System.Data.DbType.AnsiString, (kodCennika==null?1:kodCennika.Length)
, (object)kodPozycjiCennikowej ?? DBNull.Value
, System.Data.DbType.AnsiString, (kodPozycjiCennikowej==null?1:kodPozycjiCennikowej.Length)
 });
     if (decyzja)
     {
         baza.ZamknijTransakcje(true);
        baza.ZamknijPolaczenie();
     }
}
catch (Exception ex)
{
    // Rolls back both the stamping update and the delete before rethrowing.
    if (decyzja)
    {
         baza.ZamknijTransakcje(false);
         baza.ZamknijPolaczenie();
     }
	throw ex;
}
	return true;
}
/// <summary>
/// Each column is read inside its own try with an empty catch, so a missing column or an unparsable
/// value leaves just that field null and the rest are still filled. A row without column SWW, for
/// example, yields an object whose sWW is null.
/// </summary>
public static FAPozCen DataRow2FAPozCen(DataRow dr)
{
	try
	{
	
	FAPozCen x = new FAPozCen();

	try { x.kodCennika = dr.IsNull("KodCennika")? null : dr["KodCennika"].ToString();
		 } catch {}
	try { x.kodPozycjiCennikowej = dr.IsNull("KodPozycjiCennikowej")? null : dr["KodPozycjiCennikowej"].ToString();
		 } catch {}
	try { x.nazwaPozycji1 = dr.IsNull("NazwaPozycji1")? null : dr["NazwaPozycji1"].ToString();
		 } catch {}
	try { x.nazwaPozycji2 = dr.IsNull("NazwaPozycji2")? null : dr["NazwaPozycji2"].ToString();
		 } catch {}
	try { x.nazwaPozycji3 = dr.IsNull("NazwaPozycji3")? null : dr["NazwaPozycji3"].ToString();
		 } catch {}
	try { x.nazwaPozycji4 = dr.IsNull("NazwaPozycji4")? null : dr["NazwaPozycji4"].ToString();
		 } catch {}
	try { x.nazwaPozycji5 = dr.IsNull("NazwaPozycji5")? null : dr["NazwaPozycji5"].ToString();
		 } catch {}
	try { x.jednostkaMiary = dr.IsNull("JednostkaMiary")? null : dr["JednostkaMiary"].ToString();
		 } catch {}
	// Numeric columns go through ToString and decimal.Parse, both using the current culture, so
	// the text round-trips under one culture setting.
	try { x.vATProcent = dr.IsNull("VATProcent")? (decimal?)null : decimal.Parse(dr["VATProcent"].ToString());
		 } catch {}
	try { x.sWW = dr.IsNull("SWW")? null : dr["SWW"].ToString();
		 } catch {}
	try { x.maxUpust = dr.IsNull("MaxUpust")? (decimal?)null : decimal.Parse(dr["MaxUpust"].ToString());
		 } catch {}
	try { x.cena1 = dr.IsNull("Cena1")? (decimal?)null : decimal.Parse(dr["Cena1"].ToString());
		 } catch {}
	try { x.cena2 = dr.IsNull("Cena2")? (decimal?)null : decimal.Parse(dr["Cena2"].ToString());
		 } catch {}
	try { x.cena3 = dr.IsNull("Cena3")? (decimal?)null : decimal.Parse(dr["Cena3"].ToString());
		 } catch {}
	try { x.cena4 = dr.IsNull("Cena4")? (decimal?)null : decimal.Parse(dr["Cena4"].ToString());
		 } catch {}
	try { x.cena5 = dr.IsNull("Cena5")? (decimal?)null : decimal.Parse(dr["Cena5"].ToString());
		 } catch {}
	try { x.oper = dr.IsNull("Oper")? null : dr["Oper"].ToString();
		 } catch {}
	// DateTime.Parse reads the value back from its string form, so it also depends on the current
	// culture.
	try { x.dataCzas = dr.IsNull("DataCzas")? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString());
		 } catch {}

		 return x;
	}
	catch
	{
		return null;
	}
}


/// <summary>
/// Scans dt in order and returns the index of the first row whose two key columns, as strings,
/// equal x's keys; returns -1 when x is null or nothing matches.
/// </summary>
public static int SzukajPozWDT(FAPozCen x, DataTable dt)
{
	if (x != null)
	{
	int i = 0;
	for (; i < dt.Rows.Count; i++)
		if ((dt.Rows[i]["KodCennika"].ToString() == x.kodCennika.ToString())
			&&(dt.Rows[i]["KodPozycjiCennikowej"].ToString() == x.kodPozycjiCennikowej.ToString())
			)
			break;
	// i reaches Rows.Count only when the loop ran to the end without a break, which means there
	// was no match.
	if (i != dt.Rows.Count)
		return i;
	else
		return -1;
	}
	else return -1;
}


/// <summary>
/// Compares the string form of the named column with wartKolumny, so for a decimal column the value
/// must be written as ToString renders it. Returns the first match converted to an object, or null
/// when nothing matches or any exception occurs, such as an unknown column name.
/// </summary>
public static FAPozCen SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
{
	try
	{
	int i = 0;
	for (; i < dt.Rows.Count; i++)
		if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny)
			break;
	if (i == dt.Rows.Count)
		return null;
	else
		return DataRow2FAPozCen(dt.Rows[i]);
	}
	catch
	{
		return null;
	}
}











	
	/// <summary>
	/// The four interface members return constant values (null, false and two empty strings)
	/// whatever key they receive, so callers relying on them get no real data from this class.
	/// </summary>
	public  Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
	{
                 return(null);
	}
	public  bool I_SprawdzPoprawnosc(string klucz)
	{
                 return(false);
	}
	public  string I_PobierzOpis(string klucz)
	{
                 return("");
	}
	public  string I_DajKlucz()
	{
                 return("");
	}
	}
 } 
