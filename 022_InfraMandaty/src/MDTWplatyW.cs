/*
 * Maps rows of the MDTWplatyW table, which holds payments numbered by NrKol within a decision
 * NrDec, to objects and back. SetBaza and SetUprawnienia must run first, because every query goes
 * through the shared baza and Dopisz and Modyfikuj read upr.Login to fill Oper. Reads return a
 * DataSet, a row converted by DataRow2MDTWplatyW, or a count, while writes pass parameter arrays
 * built from triples of value, DbType and size. The per-decision DajWszystko adds sums from
 * MDTWplatySzczegolyW for printing, and DodajDateKsiegowania adds the DataKsiegowa column to an
 * older table.
 */
using System;
using System.Data;

using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;


namespace Infra.Mandaty
{
[InitDb]
[InitUpr]
public class MDTWplatyW : IKlasaDziedzinowa
{
  public String nrDec;
  public Int32? nrKol;
  public Decimal? kwota;
  public DateTime? data;
  public Decimal? oplataKomornicza;
  public Decimal? prowizjaBankowa;
  public String rodzWplaty;
  public String oper;
  public DateTime? dataCzas;
  public DateTime? dataKsiegowa;
  
  /// <summary>
  /// Shared by all instances; it stays null until the setter runs, so any query made before SetBaza
  /// throws a NullReferenceException.
  /// </summary>
  private static DostepBd baza;
  private static Uprawnienia upr;
  public static void SetBaza(DostepBd baza1)
	{ baza = baza1; }
  public static void SetUprawnienia(Uprawnienia upr1)
	{ upr = upr1; }
  
  /// <summary>
  /// Arguments follow a different order from the fields: dataKsiegowa comes right after data.
  /// </summary>
  public MDTWplatyW(String nrDec,Int32? nrKol,Decimal? kwota,DateTime? data,DateTime? dataKsiegowa,Decimal? oplataKomornicza,
	Decimal? prowizjaBankowa,String rodzWplaty,String oper,DateTime? dataCzas)
  {
	this.nrDec=nrDec;
	this.nrKol=nrKol;
	this.kwota=kwota;
	this.data=data;
	this.oplataKomornicza=oplataKomornicza;
	this.prowizjaBankowa=prowizjaBankowa;
	this.rodzWplaty=rodzWplaty;
	this.oper=oper;
	this.dataCzas=dataCzas;
    this.dataKsiegowa=dataKsiegowa;
  }
  public MDTWplatyW()
  {
	nrDec="";
	nrKol=0;
	kwota=0;
	data=DateTime.MinValue;
	oplataKomornicza=0;
	prowizjaBankowa=0;
	rodzWplaty="";
	oper="";
	dataCzas=DateTime.MinValue;
    dataKsiegowa = DateTime.MinValue;
  }
  
  public static DataSet DajWszystko(DataSet ds) //zwraca zwartość tabeli w zestawie
  {
	baza.PolDajDS_DA(@"select nrDec, nrKol, kwota, data, oplataKomornicza, prowizjaBankowa, rodzWplaty, oper, dataCzas, dataKsiegowa from MDTWplatyW","MDTWplatyW",ds);
	ds.Tables["MDTWplatyW"].PrimaryKey=new DataColumn[] { ds.Tables["MDTWplatyW"].Columns["NrDec"],ds.Tables["MDTWplatyW"].Columns["NrKol"]};

	return ds;
  }

  public static MDTWplatyW DajObiekt(String nrDec,Int32? nrKol) //zwraca obiekt na podstawie klucza
  {
	// Each parameter is a triple: the value or DBNull, its DbType, and a size. The size is the
	// string length for text, 4 for Int32, and 1 when the value is null. Only the first matching
	// row is converted; no row yields null.
	DataTable dt=baza.PolDajDT_DA(@"select nrDec, nrKol, kwota, data, oplataKomornicza, prowizjaBankowa, rodzWplaty, oper, dataCzas, dataKsiegowa from MDTWplatyW where NrDec=@0 AND NrKol=@1",  new object[]{nrDec==null ? DBNull.Value : (object)nrDec, DbType.AnsiString, nrDec== null ? 1 : nrDec.Length,nrKol==null ? DBNull.Value : (object)nrKol,DbType.Int32,nrKol== null ? 1 : 4});
	MDTWplatyW obr=null;
	if(dt.Rows.Count>0)
	  obr=DataRow2MDTWplatyW(dt.Rows[0]);

	return obr; 
  }
  
  public static Boolean CzyIstnieje(String nrDec,Int32? nrKol)
  {
	return baza.PolDajInt(@"select count(*) from MDTWplatyW where NrDec=@0 AND NrKol=@1",  new object[]{nrDec==null ? DBNull.Value : (object)nrDec, DbType.AnsiString, nrDec== null ? 1 : nrDec.Length,nrKol==null ? DBNull.Value : (object)nrKol,DbType.Int32,nrKol== null ? 1 : 4})>0;
  }

  
  public Boolean Dopisz()
  {
	// DataCzas comes from the server clock through GetDate() and Oper from the current login, so
	// the object's oper and dataCzas fields are not written. Amounts go through DecimalParameter
	// with 10 and 2 and size 5. The result is true whenever no exception escapes.
	baza.PolBezW(@"insert into MDTWplatyW(NrDec, NrKol, Kwota, Data, OplataKomornicza, ProwizjaBankowa, RodzWplaty, Oper, DataCzas, DataKsiegowa) values (@0, @1, @2, @3, @4, @5, @6, @7, GetDate(), @8)" ,new object[]{nrDec==null ? DBNull.Value : (object)nrDec, DbType.AnsiString, nrDec== null ? 1 : nrDec.Length,nrKol==null ? DBNull.Value : (object)nrKol,DbType.Int32,nrKol== null ? 1 : 4,new DecimalParameter(kwota==null ? DBNull.Value : (object)kwota,10,2),DbType.Decimal,5,data==null ? DBNull.Value : (object)data,DbType.DateTime,data== null ? 1 : 4,new DecimalParameter(oplataKomornicza==null ? DBNull.Value : (object)oplataKomornicza,10,2),DbType.Decimal,5,new DecimalParameter(prowizjaBankowa==null ? DBNull.Value : (object)prowizjaBankowa,10,2),DbType.Decimal,5,rodzWplaty==null ? DBNull.Value : (object)rodzWplaty, DbType.AnsiString, rodzWplaty== null ? 1 : rodzWplaty.Length,upr.Login,DbType.AnsiString,upr.Login.Length,dataKsiegowa==null ? DBNull.Value : (object)dataKsiegowa,DbType.DateTime,dataKsiegowa== null ? 1 : 4});
	return true;
  }
  
  public Boolean Modyfikuj()
  {
    // Parameters @9 and @10 repeat nrDec and nrKol, so the row is found by the object's current
    // key and the key columns are written back unchanged; as in Dopisz, Oper and DataCzas come
    // from the login and the server clock.
    baza.PolBezW(@"update MDTWplatyW set NrDec=@0, NrKol=@1, Kwota=@2, Data=@3, OplataKomornicza=@4, ProwizjaBankowa=@5, RodzWplaty=@6, Oper=@7, DataCzas=GetDate(), DataKsiegowa=@8 where NrDec=@9 and NrKol=@10" ,new object[]{nrDec==null ? DBNull.Value : (object)nrDec, DbType.AnsiString, nrDec== null ? 1 : nrDec.Length,nrKol==null ? DBNull.Value : (object)nrKol,DbType.Int32,nrKol== null ? 1 : 4,new DecimalParameter(kwota==null ? DBNull.Value : (object)kwota,10,2),DbType.Decimal,5,data==null ? DBNull.Value : (object)data,DbType.DateTime,data== null ? 1 : 4,new DecimalParameter(oplataKomornicza==null ? DBNull.Value : (object)oplataKomornicza,10,2),DbType.Decimal,5,new DecimalParameter(prowizjaBankowa==null ? DBNull.Value : (object)prowizjaBankowa,10,2),DbType.Decimal,5,rodzWplaty==null ? DBNull.Value : (object)rodzWplaty, DbType.AnsiString, rodzWplaty== null ? 1 : rodzWplaty.Length,upr.Login,DbType.AnsiString,upr.Login.Length,dataKsiegowa==null ? DBNull.Value : (object)dataKsiegowa,DbType.DateTime,dataKsiegowa== null ? 1 : 4,nrDec==null ? DBNull.Value : (object)nrDec, DbType.AnsiString, nrDec== null ? 1 : nrDec.Length,nrKol==null ? DBNull.Value : (object)nrKol,DbType.Int32,nrKol== null ? 1 : 4});
	return true;
  }
  
  public Boolean Usun()
  {
	// The row is updated and then deleted, so it last carries the current login and server time;
	// if either statement throws, the transaction opened here is rolled back and the exception is
	// rethrown.
	baza.OtworzPolaczenie();
	Boolean czyTransakcja=baza.OtworzTransakcje();
    this.oper=upr.Login;
    this.dataCzas=DateTime.Now;
	try {
	  Modyfikuj();
	  baza.PolBezW(@"delete from MDTWplatyW where NrDec=@0 and NrKol=@1 " ,new object[]{nrDec==null ? DBNull.Value : (object)nrDec, DbType.AnsiString, nrDec== null ? 1 : nrDec.Length,nrKol==null ? DBNull.Value : (object)nrKol,DbType.Int32,nrKol== null ? 1 : 4});
	  // Commit and close happen only when czyTransakcja is true; otherwise both are left to the
	  // caller.
	  if(czyTransakcja) {
		baza.ZamknijTransakcje(true);
		baza.ZamknijPolaczenie();
	  }
	}
	catch(Exception e) {
	  if(czyTransakcja) {
		baza.ZamknijTransakcje(false);
		baza.ZamknijPolaczenie();
	  }
	  throw e;
	}
	return true;
  }
  
  public static MDTWplatyW DataRow2MDTWplatyW(DataRow dr)
  {
    // Each column is read in its own try, so a missing column or a value that fails to parse
    // leaves that field at the blank default from the parameterless constructor; a database null
    // becomes null. Values go through ToString and Parse, so dates and decimals follow the current
    // culture.
    try {
      MDTWplatyW obr=new MDTWplatyW();
      try{ obr.nrDec=dr.IsNull("NrDec") ? null : dr["NrDec"].ToString(); } catch{}
      try{ obr.nrKol=dr.IsNull("NrKol") ? (Nullable<Int32>)null : Int32.Parse(dr["NrKol"].ToString()); } catch{}
      try{ obr.kwota=dr.IsNull("Kwota") ? (Nullable<Decimal>)null : Decimal.Parse(dr["Kwota"].ToString()); } catch{}
      try{ obr.data=dr.IsNull("Data") ? (Nullable<DateTime>)null : DateTime.Parse(dr["Data"].ToString()); } catch{}
      try{ obr.oplataKomornicza=dr.IsNull("OplataKomornicza") ? (Nullable<Decimal>)null : Decimal.Parse(dr["OplataKomornicza"].ToString()); } catch{}
      try{ obr.prowizjaBankowa=dr.IsNull("ProwizjaBankowa") ? (Nullable<Decimal>)null : Decimal.Parse(dr["ProwizjaBankowa"].ToString()); } catch{}
      try{ obr.rodzWplaty=dr.IsNull("RodzWplaty") ? null : dr["RodzWplaty"].ToString(); } catch{}
      try{ obr.oper=dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch{}
      try{ obr.dataCzas=dr.IsNull("DataCzas") ? (Nullable<DateTime>)null : DateTime.Parse(dr["DataCzas"].ToString()); } catch{}
      try { obr.dataKsiegowa = dr.IsNull("DataKsiegowa") ? (Nullable<DateTime>)null : DateTime.Parse(dr["DataKsiegowa"].ToString()); }
      catch { }
      return obr;
    }
    catch {
	  return null;
    }
  }
  
public static Int32 SzukajPozWDT(MDTWplatyW x,DataTable dt)
  {
	if(x != null) {
	  Int32 i=0;
	  // Linear scan comparing the string forms of NrDec and NrKol, so nrKol 3 matches a cell
	  // holding 3; it returns the row index, or -1 for no match or a null x.
	  for( ; i<dt.Rows.Count && (dt.Rows[i]["NrDec"].ToString()!=x.nrDec.ToString() || dt.Rows[i]["NrKol"].ToString()!=x.nrKol.ToString()); i++);
	  if(i != dt.Rows.Count)
		return i;
	  else
		return -1;
	}
	else
	  return -1;
  }
  
  public static MDTWplatyW SzukajPozWDTPoKolumnie(String nazwaKolumny,String wartKolumny,DataTable dt)
  {
	try {
	  Int32 i=0;
	  // Compares the named column's string form with wartKolumny and converts the first match; no
	  // match, an unknown column or any error gives null.
	  for( ; i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString()!=wartKolumny; i++);
	  if(i == dt.Rows.Count)
		return null;
	  else
		return DataRow2MDTWplatyW(dt.Rows[i]);
	}
	catch {
	  return null;
	}
  }
  							
  #region Interfejs IKlasaDziedzinowa
  public IKlasaDziedzinowa I_PobierzObiekt(String klucz)
  { return null; }

  public bool I_SprawdzPoprawnosc(String klucz)
  { return false; }

  public String I_PobierzOpis(String klucz)
  { return ""; }

  public String I_DajKlucz()
  { return ""; }
  
  #endregion Interfejs IKlasaDziedzinowa
  
  public static DataSet DajWszystko(DebtDecisionRecord decyzja, DataSet ds) //zwraca zwartość tabeli w zestawie
  {
      // Reads only one decision and adds per-payment sums of MDTWplatySzczegolyW rows by
      // RodzWplaty: G or R into Decyzja, U into Upomnienia, Odsetki of O into Odsetki, N into
      // Nadplata. Naleznosc plus Odsetki of codes 1, 2 and 3 replace the stored OplataKomornicza.
      // Only that sum is COALESCEd to 0; the others are null when no detail row matches.
      // RodzWplaty and DataKsiegowa are not selected.
      baza.PolDajDS_DA(@"select 

    w.nrDec,
    w.nrKol,
    w.kwota,
    (select sum(s.Naleznosc) from MDTWplatySzczegolyW s where w.NrDec = s.NrDec and s.NrWplaty = w.NrKol and(s.RodzWplaty = 'G' or s.RodzWplaty = 'R')) Decyzja,
	(select sum(s.Naleznosc) from MDTWplatySzczegolyW s where w.NrDec = s.NrDec and s.NrWplaty = w.NrKol and s.RodzWplaty = 'U') Upomnienia,
	(select sum(s.Odsetki) from MDTWplatySzczegolyW s where w.NrDec = s.NrDec and s.NrWplaty = w.NrKol and s.RodzWplaty = 'O') Odsetki,
	(select sum(s.Naleznosc) from MDTWplatySzczegolyW s where w.NrDec = s.NrDec and s.NrWplaty = w.NrKol and s.RodzWplaty = 'N') Nadplata,
	w.Data, 
	COALESCE((select sum(s.Naleznosc) + sum(s.Odsetki) from MDTWplatySzczegolyW s where w.NrDec = s.NrDec and s.NrWplaty = w.NrKol and s.RodzWplaty in ('1', '2', '3')), 0) OplataKomornicza, 
	w.prowizjaBankowa, 
	w.oper, 
	w.dataCzas
from

    MDTWplatyW w where NrDec=@0", "MDTWplatyW", ds, decyzja.nrDec, DbType.String, decyzja.nrDec.Length);



        ds.Tables["MDTWplatyW"].PrimaryKey = new DataColumn[] { ds.Tables["MDTWplatyW"].Columns["NrDec"], ds.Tables["MDTWplatyW"].Columns["NrKol"] };

        return ds;
    }

    public static int DajNrKol(DebtDecisionRecord decyzja)
    {
        // max(NrKol) is NULL for a decision with no payments; COALESCE turns it into 0, so 1
        // is the first number. Example: existing 1, 2, 5 gives 6.
        return baza.PolDajInt(@"select COALESCE(max(NrKol), 0) from MDTWplatyW where NrDec=@0", decyzja.nrDec, DbType.String, decyzja.nrDec.Length) + 1;
    }

    public static void DodajDateKsiegowania()
    {
        // The probe query throws when DataKsiegowa does not exist. The catch then adds the column
        // as NOT NULL, defaulting to the server date, and copies Data into it, so each existing
        // payment gets its payment date as booking date. The other statements here name
        // DataKsiegowa, so on an older table this must run before them.
        try
        {
            baza.PolDajInt("select count(*) from MDTWplatyW where DataKsiegowa>GetDate()");
        }
        catch
        {
            baza.PolBezW("ALTER TABLE MDTWplatyW ADD DataKsiegowa Datetime NOT NULL DEFAULT (GetDate())");
            baza.PolBezW("Update MDTWplatyW SET DataKsiegowa = Data");
        }
    }

}

}
