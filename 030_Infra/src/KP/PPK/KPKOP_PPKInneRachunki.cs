/*
 * Maps rows of the KPKOP_PPKInneRachunki table to objects and back through the shared DostepBd
 * connection, with fields that mirror its columns. A row is identified by the composite key
 * NrEwid, DataOswiadczenia and NrRachunkuPPK. Static methods read rows into a DataSet or an
 * object, and instance methods insert, update or delete the row with the current field values.
 * SetBaza, and SetUprawnienia for writes, must run before any query because every method uses
 * these static fields.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Standardy;
using Narzedzia;
using Infra.Formy;
namespace Infra.KP.PPK
{
 [InitDb]
 [InitUpr]
 /// <summary>
 /// Standardowa klasa do obsługi tabeli w bazie danych. Nie zmienia się manualnie.
 /// </summary>
 public class KPKOP_PPKInneRachunki: IKlasaDziedzinowa
 {
  /// <summary>
  /// Shared by all instances and set only through SetBaza; every query goes through it.
  /// </summary>
  private static DostepBd baza;
  /// <summary>
  /// Only its Login is used, as the operator written to Oper on insert and update.
  /// </summary>
  private static Infra.Bezpieczenstwo.Uprawnienia upr;
  public static void SetBaza(DostepBd baza1)
  {
   baza=baza1;
  }

  public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1)
  {
   upr=upr1;
  }

  /// <summary>
  /// nrEwid, dataOswiadczenia and nrRachunkuPPK together are the row key used in every WHERE
  /// clause.
  /// </summary>
  public int? nrEwid=0;
  public DateTime? dataOswiadczenia=DateTime.MinValue;
  public string nrRachunkuPPK="";
  public string nIPPodmiotuPPK="";
  public string nazwaPodmiotuPPK="";
  public string oper="";
  public DateTime? dataCzas=DateTime.MinValue;

  public KPKOP_PPKInneRachunki(int? nrEwid, DateTime? dataOswiadczenia, string nrRachunkuPPK, string nIPPodmiotuPPK, string nazwaPodmiotuPPK, string oper, DateTime? dataCzas)
  {
   this.nrEwid=nrEwid;
   this.dataOswiadczenia=dataOswiadczenia;
   this.nrRachunkuPPK=nrRachunkuPPK;
   this.nIPPodmiotuPPK=nIPPodmiotuPPK;
   this.nazwaPodmiotuPPK=nazwaPodmiotuPPK;
   this.oper=oper;
   this.dataCzas=dataCzas;
  }

  public KPKOP_PPKInneRachunki()
  {
  }

  public static DataSet DajWszystko(DataSet ds)
  {
   // Fills or refreshes the table named KPKOP_PPKInneRachunki inside the caller's DataSet, then
   // sets the three key columns as its primary key so that Rows.Find can be used.
   baza.PolDajDS_DA("select nrEwid, dataOswiadczenia, nrRachunkuPPK, nIPPodmiotuPPK, nazwaPodmiotuPPK, oper, dataCzas from KPKOP_PPKInneRachunki","KPKOP_PPKInneRachunki",ds);
   ds.Tables["KPKOP_PPKInneRachunki"].PrimaryKey = new DataColumn[]{ds.Tables["KPKOP_PPKInneRachunki"].Columns["NrEwid"],ds.Tables["KPKOP_PPKInneRachunki"].Columns["DataOswiadczenia"],ds.Tables["KPKOP_PPKInneRachunki"].Columns["NrRachunkuPPK"]};
   return ds;
  }

  public static KPKOP_PPKInneRachunki DajObiekt(int? nrEwid, DateTime? dataOswiadczenia, string nrRachunkuPPK)
  {
   // Each parameter is passed as a value, DbType and size triple. A null becomes DBNull with size
   // 1, ints and dates use size 4, and strings use their length, so an account number "12345" is
   // sent with size 5.
   DataTable dt=baza.PolDajDT_DA("select nrEwid, dataOswiadczenia, nrRachunkuPPK, nIPPodmiotuPPK, nazwaPodmiotuPPK, oper, dataCzas from KPKOP_PPKInneRachunki where NrEwid=@0 AND DataOswiadczenia=@1 AND NrRachunkuPPK=@2",
    nrEwid==null?(object)DBNull.Value:(object)nrEwid, DbType.Int32, nrEwid==null?1:4,
    dataOswiadczenia==null?(object)DBNull.Value:(object)dataOswiadczenia, DbType.DateTime, dataOswiadczenia==null?1:4,
    nrRachunkuPPK==null?(object)DBNull.Value:(object)nrRachunkuPPK, DbType.AnsiString,nrRachunkuPPK==null?1:nrRachunkuPPK.Length);
   // Stays null when no row matches; otherwise only the first row is converted.
   KPKOP_PPKInneRachunki x=null;
   if(dt.Rows.Count>0)
    x=DataRow2KPKOP_PPKInneRachunki(dt.Rows[0]);
   return x;
  }

  public static bool CzyIstnieje(int? nrEwid, DateTime? dataOswiadczenia, string nrRachunkuPPK)
  {
   return (int)baza.PolDajInt("select count(*) from KPKOP_PPKInneRachunki where NrEwid=@0 AND DataOswiadczenia=@1 AND NrRachunkuPPK=@2",
    nrEwid==null?(object)DBNull.Value:(object)nrEwid, DbType.Int32, nrEwid==null?1:4,
    dataOswiadczenia==null?(object)DBNull.Value:(object)dataOswiadczenia, DbType.DateTime, dataOswiadczenia==null?1:4,
    nrRachunkuPPK==null?(object)DBNull.Value:(object)nrRachunkuPPK, DbType.AnsiString,nrRachunkuPPK==null?1:nrRachunkuPPK.Length)>0;
  }

  public bool Dopisz()
  {
   // Oper comes from upr.Login rather than the oper field, and DataCzas from the server's
   // GetDate(), so those two fields are ignored here. Database errors propagate; true is returned
   // whenever no exception occurs.
   baza.PolBezW("insert into KPKOP_PPKInneRachunki(NrEwid, DataOswiadczenia, NrRachunkuPPK, NIPPodmiotuPPK, NazwaPodmiotuPPK, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, GetDate())",
    nrEwid==null?(object)DBNull.Value:(object)nrEwid, DbType.Int32, nrEwid==null?1:4,
    dataOswiadczenia==null?(object)DBNull.Value:(object)dataOswiadczenia, DbType.DateTime, dataOswiadczenia==null?1:4,
    nrRachunkuPPK==null?(object)DBNull.Value:(object)nrRachunkuPPK, DbType.AnsiString,nrRachunkuPPK==null?1:nrRachunkuPPK.Length,
    nIPPodmiotuPPK==null?(object)DBNull.Value:(object)nIPPodmiotuPPK, DbType.AnsiString,nIPPodmiotuPPK==null?1:nIPPodmiotuPPK.Length,
    nazwaPodmiotuPPK==null?(object)DBNull.Value:(object)nazwaPodmiotuPPK, DbType.AnsiString,nazwaPodmiotuPPK==null?1:nazwaPodmiotuPPK.Length,
    upr.Login,DbType.AnsiString,upr.Login.Length);
   return true;
  }

  public bool Modyfikuj()
  {
   // The SET and WHERE parts take the key from the same fields, so the row updated is the one
   // matching the current key and its key columns are rewritten unchanged.
   baza.PolBezW("update KPKOP_PPKInneRachunki set NrEwid=@0, DataOswiadczenia=@1, NrRachunkuPPK=@2, NIPPodmiotuPPK=@3, NazwaPodmiotuPPK=@4, Oper=@5, DataCzas=GetDate() where NrEwid=@6 and DataOswiadczenia=@7 and NrRachunkuPPK=@8",
    nrEwid==null?(object)DBNull.Value:(object)nrEwid, DbType.Int32, nrEwid==null?1:4,
    dataOswiadczenia==null?(object)DBNull.Value:(object)dataOswiadczenia, DbType.DateTime, dataOswiadczenia==null?1:4,
    nrRachunkuPPK==null?(object)DBNull.Value:(object)nrRachunkuPPK, DbType.AnsiString,nrRachunkuPPK==null?1:nrRachunkuPPK.Length,
    nIPPodmiotuPPK==null?(object)DBNull.Value:(object)nIPPodmiotuPPK, DbType.AnsiString,nIPPodmiotuPPK==null?1:nIPPodmiotuPPK.Length,
    nazwaPodmiotuPPK==null?(object)DBNull.Value:(object)nazwaPodmiotuPPK, DbType.AnsiString,nazwaPodmiotuPPK==null?1:nazwaPodmiotuPPK.Length,
    upr.Login,DbType.AnsiString,upr.Login.Length,
    nrEwid==null?(object)DBNull.Value:(object)nrEwid, DbType.Int32, nrEwid==null?1:4,
    dataOswiadczenia==null?(object)DBNull.Value:(object)dataOswiadczenia, DbType.DateTime, dataOswiadczenia==null?1:4,
    nrRachunkuPPK==null?(object)DBNull.Value:(object)nrRachunkuPPK, DbType.AnsiString,nrRachunkuPPK==null?1:nrRachunkuPPK.Length);
   return true;
  }

  public bool Usun()
  {
   baza.OtworzPolaczenie();
   // When tr is false, the commit or rollback and the closing of the connection are left to the
   // code that opened them.
   bool tr=baza.OtworzTransakcje();
   oper=upr.Login;
   dataCzas=DateTime.Now;
   try
   {
    // Stamps Oper and DataCzas on the row just before it is deleted, inside the same transaction.
    Modyfikuj();
    baza.PolBezW("delete from KPKOP_PPKInneRachunki where NrEwid=@0 and DataOswiadczenia=@1 and NrRachunkuPPK=@2 ",
    nrEwid==null?(object)DBNull.Value:(object)nrEwid, DbType.Int32, nrEwid==null?1:4,
    dataOswiadczenia==null?(object)DBNull.Value:(object)dataOswiadczenia, DbType.DateTime, dataOswiadczenia==null?1:4,
    nrRachunkuPPK==null?(object)DBNull.Value:(object)nrRachunkuPPK, DbType.AnsiString,nrRachunkuPPK==null?1:nrRachunkuPPK.Length);
    if(tr)
    {
     baza.ZamknijTransakcje(true);
     baza.ZamknijPolaczenie();
    }
   }
   catch(Exception e)
   {
    // Rolls back both the update and the delete before rethrowing.
    if(tr)
    {
     baza.ZamknijTransakcje(false);
     baza.ZamknijPolaczenie();
    }
    throw(e);
   }
   return true;
  }

  public static KPKOP_PPKInneRachunki DataRow2KPKOP_PPKInneRachunki(DataRow dr)
  {
   try
   {
    KPKOP_PPKInneRachunki x=new KPKOP_PPKInneRachunki();
    // Each column is read in its own try, so a failed parse leaves that field at its default (0,
    // DateTime.MinValue or "") without stopping the others. A database NULL gives a null field.
    try {x.nrEwid=dr.IsNull("NrEwid")?null:(int?)int.Parse(dr["NrEwid"].ToString());} catch {}
    // Dates go through ToString and DateTime.Parse, so both use the current culture.
    try {x.dataOswiadczenia=dr.IsNull("DataOswiadczenia")?null:(DateTime?)DateTime.Parse(dr["DataOswiadczenia"].ToString());} catch {}
    try {x.nrRachunkuPPK=dr.IsNull("NrRachunkuPPK")?null:dr["NrRachunkuPPK"].ToString();} catch {}
    try {x.nIPPodmiotuPPK=dr.IsNull("NIPPodmiotuPPK")?null:dr["NIPPodmiotuPPK"].ToString();} catch {}
    try {x.nazwaPodmiotuPPK=dr.IsNull("NazwaPodmiotuPPK")?null:dr["NazwaPodmiotuPPK"].ToString();} catch {}
    try {x.oper=dr.IsNull("Oper")?null:dr["Oper"].ToString();} catch {}
    try {x.dataCzas=dr.IsNull("DataCzas")?null:(DateTime?)DateTime.Parse(dr["DataCzas"].ToString());} catch {}
    return x;
   }
   catch
   {
    return null;
   }
  }

  /// <summary>
  /// Matches on the string form of the three key columns and returns the row index, or -1 when x is
  /// null or nothing matches. For example, nrEwid 7 compares "7" against the cell's text.
  /// </summary>
  public static int SzukajPozWDT(KPKOP_PPKInneRachunki x,DataTable dt)
  {
   if(x!=null)
   {
    int i=0;
    for(;i<dt.Rows.Count;i++)
    {
     if(dt.Rows[i]["NrEwid"].ToString()==x.nrEwid.ToString() &&dt.Rows[i]["DataOswiadczenia"].ToString()==x.dataOswiadczenia.ToString() &&dt.Rows[i]["NrRachunkuPPK"].ToString()==x.nrRachunkuPPK.ToString()) break;
    }
    if(i!=dt.Rows.Count) return i;
    else return -1;
   }
   else return -1;
  }

  public static KPKOP_PPKInneRachunki SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny,DataTable dt)
  {
   try
   {
    int i=0;
    // Linear scan that stops at the first row whose column text equals wartKolumny.
    for(;i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString()!=wartKolumny;i++);
    if(i==dt.Rows.Count) return null;
    else return DataRow2KPKOP_PPKInneRachunki(dt.Rows[i]);
   }
   catch
   {
    // Also covers a column name not found in the table.
    return null;
   }
  }

  /// <summary>
  /// The interface lookup is not backed by data here and always returns null.
  /// </summary>
  public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
  {
   return null;
  }

  /// <summary>
  /// Always reports the key as invalid.
  /// </summary>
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
   // Always returns an empty key.
   string klucz="";
   return klucz;
  }
 }
}
