/*
 * Maps rows of the AMKatUbezp table, keyed by year and code, to and from objects, and runs reads,
 * inserts, updates and deletes for them through one static database handle. SetBaza and
 * SetUprawnienia must be called before the static queries and the writes, since those use baza and
 * stamp upr.Login as the operator. Reads fill a DataSet or DataTable, and DataRow2AMKatUbezp turns
 * a row into an object. Writes pass each field as a value, DbType and size triple, using DBNull
 * and size 1 for null fields. Deletes run an update and then the delete inside a transaction they
 * try to open.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Infra;
using Infra.Analizy;
using Infra.Zentenor;
using Infra.Bazy;
using Infra.Formularze;
using Infra.Formy;
using Infra.Lojaly;
using Infra.Komunikaty;
using Infra.Narzedzia;
using Infra.Operacje;
using Infra.Opisy;
using Infra.Standardy;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;

namespace Infra.Zentenor
{
 [InitDb]
 [InitUpr]
 public class AMKatUbezp:IKlasaDziedzinowa
 {
  /// <summary>
  /// Shared by every instance; set through SetBaza.
  /// </summary>
  private static DostepBd baza;
  private static Infra.Bezpieczenstwo.Uprawnienia upr;
  public static void SetBaza(DostepBd baza1)
  {
   baza=baza1;
  }

  public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1)
  {
   upr=upr1;
  }   
  #region DaneUzytkownika

    /// <summary>
    /// rok and kod together form the key, matching the primary key set in DajWszystko.
    /// </summary>
    public int? rok=0;
    public string kod="";
    public int? poziom;
    public string nazwa="";
    public string ojciec;
    public string opis="";
    public string oper="";
    /// <summary>
    /// Never sent on writes: inserts and updates store the server's GetDate() instead.
    /// </summary>
    public DateTime? dataCzas=DateTime.MinValue;
 #endregion
 #region Konstruktory

  public AMKatUbezp(int? rok,string kod,int? poziom,string nazwa,string ojciec,string opis,string oper,DateTime? dataCzas)
  {
   this.rok=rok;
   this.kod=kod;
   this.poziom=poziom;
   this.nazwa=nazwa;
   this.ojciec=ojciec;
   this.opis=opis;
   this.oper=oper;
   this.dataCzas=dataCzas;
  }

  public AMKatUbezp()
  {
  }
 #endregion
 #region Typowe metody


  public static DataSet DajWszystko(DataSet ds)
  {
   // Loads the whole table, unfiltered, into the table named AMKatUbezp inside ds.
   baza.PolDajDS_DA("select rok, kod, poziom, nazwa, ojciec, opis, oper, dataCzas from "+
     "AMKatUbezp",
     "AMKatUbezp",ds);

   // Columns are selected as rok and kod but looked up as Rok and Kod; DataColumnCollection falls
   // back to a case-insensitive name match. The key lets callers find rows by year and code.
   ds.Tables["AMKatUbezp"].PrimaryKey=new DataColumn[]{
     ds.Tables["AMKatUbezp"].Columns["Rok"],
     ds.Tables["AMKatUbezp"].Columns["Kod"]
    };

   return ds;
  }   

  public static AMKatUbezp DajObiekt(int? rok,string kod)
  {
   DataTable dt;
   // Size is 4 for an Int32 and the string length for AnsiString, so kod "A12" is sent with size
   // 3.
   dt=baza.PolDajDT_DA(@"select rok, kod, poziom, nazwa, ojciec, opis, oper, dataCzas from "+
	    @"AMKatUbezp where "+
	    "Rok=@0 AND Kod=@1"
	    ,rok==null?DBNull.Value:(object)rok,DbType.Int32,rok==null?1:4
	    ,kod==null?DBNull.Value:(object)kod,DbType.AnsiString,kod==null?1:kod.Length);

   AMKatUbezp x=null;
   // Only the first row is used; null is returned when nothing matches.
   if ( dt.Rows.Count > 0) x=DataRow2AMKatUbezp(dt.Rows[0]);
   
   return x;
  } 

  public static bool CzyIstnieje(int? rok,string kod)
  {
   if (baza.PolDajInt("select count(*) from "+
	    @"AMKatUbezp where "+
	    "Rok=@0 AND Kod=@1"
	    ,rok==null?DBNull.Value:(object)rok,DbType.Int32,rok==null?1:4
	    ,kod==null?DBNull.Value:(object)kod,DbType.AnsiString,kod==null?1:kod.Length)>0 ) 
    return true;
   else
    return false;
  }

  public bool Dopisz()
  {
   // Oper comes from upr.Login and DataCzas from the server clock, so the object's oper and
   // dataCzas fields are not written. The result is true whenever PolBezW returns.
   baza.PolBezW(@"insert into AMKatUbezp(Rok, Kod, Poziom, Nazwa, Ojciec, Opis, Oper, DataCzas)"+
    " values (@0, @1, @2, @3, @4, @5, @6, GetDate())",
    rok==null?DBNull.Value:(object)rok,DbType.Int32,rok==null?1:4
,kod==null?DBNull.Value:(object)kod,DbType.AnsiString,kod==null?1:kod.Length
,poziom==null?DBNull.Value:(object)poziom,DbType.Int32,poziom==null?1:4
,nazwa==null?DBNull.Value:(object)nazwa,DbType.AnsiString,nazwa==null?1:nazwa.Length
,ojciec==null?DBNull.Value:(object)ojciec,DbType.AnsiString,ojciec==null?1:ojciec.Length
,opis==null?DBNull.Value:(object)opis,DbType.AnsiString,opis==null?1:opis.Length
,upr.Login,DbType.AnsiString,upr.Login.Length);

   return true;
  }

  public bool Modyfikuj()
  {
   // The WHERE clause uses the current rok and kod, so this can't change the key; use
   // Modyfikuj(staryKod) to rename a code.
   baza.PolBezW(
    @"update AMKatUbezp set Rok=@0, Kod=@1, Poziom=@2, Nazwa=@3, Ojciec=@4, Opis=@5, Oper=@6, DataCzas=GetDate() "+
    @" where Rok=@7 and Kod=@8",
rok==null?DBNull.Value:(object)rok,DbType.Int32,rok==null?1:4
,kod==null?DBNull.Value:(object)kod,DbType.AnsiString,kod==null?1:kod.Length
,poziom==null?DBNull.Value:(object)poziom,DbType.Int32,poziom==null?1:4
,nazwa==null?DBNull.Value:(object)nazwa,DbType.AnsiString,nazwa==null?1:nazwa.Length
,ojciec==null?DBNull.Value:(object)ojciec,DbType.AnsiString,ojciec==null?1:ojciec.Length
,opis==null?DBNull.Value:(object)opis,DbType.AnsiString,opis==null?1:opis.Length
,upr.Login,DbType.AnsiString,upr.Login.Length
,rok==null?DBNull.Value:(object)rok,DbType.Int32,rok==null?1:4
,kod==null?DBNull.Value:(object)kod,DbType.AnsiString,kod==null?1:kod.Length
);

   return true;
  }

  public bool Usun()
  {
   baza.OtworzPolaczenie();
   bool tt=baza.OtworzTransakcje();
   
   // These only change the in-memory object, because Modyfikuj sends upr.Login and GetDate()
   // instead.
   oper=upr.Login;
   dataCzas=DateTime.Now;
   try
   {
    // The update runs first, so the operator and time are written to the row before it is deleted,
    // both in the same transaction.
    Modyfikuj();
    baza.PolBezW(
	 @"delete from AMKatUbezp "+
	 "where Rok=@0 and Kod=@1 "
	     ,rok==null?DBNull.Value:(object)rok,DbType.Int32,rok==null?1:4
	     ,kod==null?DBNull.Value:(object)kod,DbType.AnsiString,kod==null?1:kod.Length
      );

    // Commit and close only when OtworzTransakcje returned true; otherwise the transaction and
    // connection are not closed here.
    if (tt)
    {
     baza.ZamknijTransakcje(true);
     baza.ZamknijPolaczenie();
    }     
   }
   catch (Exception e)
   {
    if (tt)
    {
     baza.ZamknijTransakcje(false);
     baza.ZamknijPolaczenie();
    }     

    throw e;
   }     
   return true;
  }



  /// <summary>
  /// Each field has its own try, so a missing column or unparsable value leaves just that field at
  /// its default (for example Rok "abc" leaves rok at 0) while the rest are filled.
  /// </summary>
  public static AMKatUbezp DataRow2AMKatUbezp(DataRow dr)
  {
   try
   {
    AMKatUbezp x=new AMKatUbezp();
    try
    {x.rok=dr.IsNull("Rok")?null:(int?)int.Parse(dr["Rok"].ToString());}
    catch{}

    try
    {x.kod=dr.IsNull("Kod")?null:dr["Kod"].ToString();}
    catch{}

    try
    {x.poziom=dr.IsNull("Poziom")?null:(int?)int.Parse(dr["Poziom"].ToString());}
    catch{}

    try
    {x.nazwa=dr.IsNull("Nazwa")?null:dr["Nazwa"].ToString();}
    catch{}

    try
    {x.ojciec=dr.IsNull("Ojciec")?null:dr["Ojciec"].ToString();}
    catch{}

    try
    {x.opis=dr.IsNull("Opis")?null:dr["Opis"].ToString();}
    catch{}

    try
    {x.oper=dr.IsNull("Oper")?null:dr["Oper"].ToString();}
    catch{}

    // The value goes through ToString and DateTime.Parse, so it is read with the current culture's
    // date format.
    try
    {x.dataCzas=dr.IsNull("DataCzas")?null:(DateTime?)DateTime.Parse(dr["DataCzas"].ToString());}
    catch{}

   return x;
   }
   catch
   {
    return null;
   }

  }
  /// <summary>
  /// Compares as strings: rok 2020 matches a cell whose text is "2020". Returns the row index, or
  /// -1 when x is null or no row matches.
  /// </summary>
  public static int SzukajPozWDT(AMKatUbezp x,DataTable dt)
  {
   if (x!=null)
   {
   int i;
   for (i=0;i<dt.Rows.Count;i++)
    {
     if (dt.Rows[i]["Rok"].ToString()==x.rok.ToString() && dt.Rows[i]["Kod"].ToString()==x.kod.ToString())
     break;
    }
    if (i!=dt.Rows.Count)
     return i;
    else
     return -1;
   }
   else
    return -1;
  }

  /// <summary>
  /// Returns the first row whose text equals wartKolumny; any exception, such as an unknown column
  /// name, gives null, the same as no match.
  /// </summary>
  public static AMKatUbezp SzukajPozWDTPoKolumnie(string nazwaKolumny,string wartKolumny,DataTable dt)
  {
   try
   {
   int i;
   for (i=0;i<dt.Rows.Count;i++)
    {
     if (dt.Rows[i][nazwaKolumny].ToString()==wartKolumny)
     break;
    }
    if (i!=dt.Rows.Count)
     return DataRow2AMKatUbezp(dt.Rows[i]);
    else
     return null;
   }
   catch
   {
    return null;
   }
  }

#endregion

#region Implementacja interfejsu
  /// <summary>
  /// The interface members ignore klucz and return fixed values.
  /// </summary>
  public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
  {
   return null;
  }

  public bool I_SprawdzPoprawnosc(string klucz)
  {
   return false;
  }

  public string I_PobierzOpis (string klucz)
  {
   return "";
  }

  public string I_DajKlucz()
  {
   return "";
  }
#endregion

  /// <summary>
  /// Filters by year and orders by poziom, then kod, so lower poziom values come first.
  /// </summary>
  public static DataSet DajWszystko(int rok,DataSet ds)
  {
   baza.PolDajDS_DA("select rok, kod, poziom, nazwa, ojciec, opis, oper, dataCzas from "+
     "AMKatUbezp where rok=@0 order by poziom asc, kod asc",
     "AMKatUbezp",ds,new object[]{rok,DbType.Int32,4});

   ds.Tables["AMKatUbezp"].PrimaryKey=new DataColumn[]{
     ds.Tables["AMKatUbezp"].Columns["Rok"],
     ds.Tables["AMKatUbezp"].Columns["Kod"]
    };

   return ds;
  }

  /// <summary>
  /// The WHERE clause uses staryKod, so the code can change: for row (2020, "A1") with kod "A2",
  /// Kod is set to "A2" where Kod is "A1". Rok stays the same because both sides use rok.
  /// </summary>
  public bool Modyfikuj(string staryKod)
  {
   baza.PolBezW(
    @"update AMKatUbezp set Rok=@0, Kod=@1, Poziom=@2, Nazwa=@3, Ojciec=@4, Opis=@5, Oper=@6, DataCzas=GetDate() "+
    @" where Rok=@7 and Kod=@8",
rok==null?DBNull.Value:(object)rok,DbType.Int32,rok==null?1:4
,kod==null?DBNull.Value:(object)kod,DbType.AnsiString,kod==null?1:kod.Length
,poziom==null?DBNull.Value:(object)poziom,DbType.Int32,poziom==null?1:4
,nazwa==null?DBNull.Value:(object)nazwa,DbType.AnsiString,nazwa==null?1:nazwa.Length
,ojciec==null?DBNull.Value:(object)ojciec,DbType.AnsiString,ojciec==null?1:ojciec.Length
,opis==null?DBNull.Value:(object)opis,DbType.AnsiString,opis==null?1:opis.Length
,upr.Login,DbType.AnsiString,upr.Login.Length
,rok==null?DBNull.Value:(object)rok,DbType.Int32,rok==null?1:4
,staryKod==null?DBNull.Value:(object)staryKod,DbType.AnsiString,staryKod==null?1:staryKod.Length
);

   return true;
  }

  public bool Usun(string staryKod)
  {
   baza.OtworzPolaczenie();
   bool tt=baza.OtworzTransakcje();
   
   oper=upr.Login;
   dataCzas=DateTime.Now;
   try
   {
    // The audit update is keyed on staryKod and keeps it, so it lands on the row deleted by
    // staryKod.
    string biezacyKod=kod;
    kod=staryKod;
    // The finally block restores kod even if the update throws, so the object keeps its current
    // code.
    try { Modyfikuj(); } finally { kod=biezacyKod; }
    // The delete is keyed on staryKod, the same row the update just changed.
    baza.PolBezW(
	 @"delete from AMKatUbezp "+
	 "where Rok=@0 and Kod=@1 "
	     ,rok==null?DBNull.Value:(object)rok,DbType.Int32,rok==null?1:4
	     ,staryKod==null?DBNull.Value:(object)staryKod,DbType.AnsiString,staryKod==null?1:staryKod.Length
      );

    if (tt)
    {
     baza.ZamknijTransakcje(true);
     baza.ZamknijPolaczenie();
    }     
   }
   catch (Exception e)
   {
    if (tt)
    {
     baza.ZamknijTransakcje(false);
     baza.ZamknijPolaczenie();
    }     

    throw e;
   }     
   return true;
  }
 }
}
