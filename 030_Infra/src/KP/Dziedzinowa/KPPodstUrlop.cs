/*
 * Maps rows of the KPPodstUrlop table to objects of this class and back, using a five-part key
 * made of NrEwid, KodUrlopu, PodstDodat, RokPodstawy and MiesPodstawy. Static methods read rows
 * into a DataSet, a single object or a count, and instance methods insert, update or delete the
 * row named by the object's own key fields. All database work goes through the static baza field,
 * and writes stamp Oper from the static upr field, so SetBaza and SetUprawnienia must run before
 * any of them. DataRow2KPPodstUrlop turns a DataRow into an object and the search helpers scan a
 * DataTable already in memory.
 */
using System;
using System.Data;

namespace Infra.KP.Dziedzinowa {
 [Infra.Formy.InitDb]
 [Infra.Formy.InitUpr]
 public class KPPodstUrlop : Infra.Standardy.IKlasaDziedzinowa {
  
//==============================================================================
//	Pola
//==============================================================================
 public Int32? nrEwid;
 /// <summary>
 /// With nrEwid above and the next three fields, this forms the key that every lookup, update and
 /// delete matches on.
 /// </summary>
 public String kodUrlopu;
 public Char? podstDodat;
 public Int32? rokPodstawy;
 public Int32? miesPodstawy;
 public Char? typUmowy;
 public decimal? placaZasadnicza;
 public String etat;
 public decimal? podsZmiennaWypl;
 public decimal? podsZmiennaObr;
 public decimal? podsZasadnWypl;
 public decimal? podsZasadnObr;
 public decimal? czasPracy;
 public String sysWynagr;
 public String oper;
 /// <summary>
 /// Read back from the table only; Dopisz and Modyfikuj ignore this field and write the server's
 /// GetDate() instead.
 /// </summary>
 public DateTime? dataCzas;
 
//==============================================================================
//	Metody biznesowe
//==============================================================================

 private static Infra.Bazy.DostepBd baza;
 /// <summary>
 /// Supplies Login for the Oper column in every write; it must be set through SetUprawnienia before
 /// Dopisz, Modyfikuj or Usun run.
 /// </summary>
 private static Infra.Bezpieczenstwo.Uprawnienia upr;
 /// <summary>
 /// Fills the "KPPodstUrlop" table of ds with the rows for one year, month and code, then puts the
 /// five key columns on it as the primary key so callers can use Rows.Find.
 /// </summary>
 public static DataSet DajWszystkoDlaRokMiesiacKod(int pRok,int pMc,string pKodUrlopu,DataSet ds)
  {
   // Each parameter is passed as a triple of value, DbType and size; pKodUrlopu is not checked, so
   // a null code throws on .Length before the query runs.
   baza.PolDajDS_DA("select * from KPPodstUrlop where rokPodstawy=@0 and miesPodstawy=@1 and KodUrlopu=@2","KPPodstUrlop",ds,pRok,DbType.Int16,16,pMc,DbType.Int16,16,
        pKodUrlopu,DbType.AnsiString,pKodUrlopu.Length);
   // Setting PrimaryKey throws if the filled rows hold duplicate or null values in these five
   // columns, and the column lookup by name falls back to a case-insensitive match.
   ds.Tables["KPPodstUrlop"].PrimaryKey=new DataColumn[] {ds.Tables["KPPodstUrlop"].Columns["NrEwid"],ds.Tables["KPPodstUrlop"].Columns["KodUrlopu"],ds.Tables["KPPodstUrlop"].Columns["PodstDodat"],ds.Tables["KPPodstUrlop"].Columns["RokPodstawy"],ds.Tables["KPPodstUrlop"].Columns["MiesPodstawy"]};
   return ds;
  }
 public static void SetBaza(Infra.Bazy.DostepBd baza1) {
  baza=baza1;
 }
 public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1) {
  upr=upr1;
 }

 /// <summary>
 /// Copies all sixteen values as given, with no checks; the key is not validated until a database
 /// call uses it.
 /// </summary>
 public KPPodstUrlop(
  Int32? nrEwid,
  String kodUrlopu,
  Char? podstDodat,
  Int32? rokPodstawy,
  Int32? miesPodstawy,
  Char? typUmowy,
  decimal? placaZasadnicza,
  String etat,
  decimal? podsZmiennaWypl,
  decimal? podsZmiennaObr,
  decimal? podsZasadnWypl,
  decimal? podsZasadnObr,
  decimal? czasPracy,
  String sysWynagr,
  String oper,
  DateTime? dataCzas
){
  this.nrEwid=nrEwid;
  this.kodUrlopu=kodUrlopu;
  this.podstDodat=podstDodat;
  this.rokPodstawy=rokPodstawy;
  this.miesPodstawy=miesPodstawy;
  this.typUmowy=typUmowy;
  this.placaZasadnicza=placaZasadnicza;
  this.etat=etat;
  this.podsZmiennaWypl=podsZmiennaWypl;
  this.podsZmiennaObr=podsZmiennaObr;
  this.podsZasadnWypl=podsZasadnWypl;
  this.podsZasadnObr=podsZasadnObr;
  this.czasPracy=czasPracy;
  this.sysWynagr=sysWynagr;
  this.oper=oper;
  this.dataCzas=dataCzas;
 }
 /// <summary>
 /// Leaves every field null; DataRow2KPPodstUrlop builds on this and then fills the columns one at
 /// a time.
 /// </summary>
 public KPPodstUrlop() {
 }
 /// <summary>
 /// Loads the whole table, listing its sixteen columns by name, and sets the same five-column
 /// primary key as DajWszystkoDlaRokMiesiacKod.
 /// </summary>
 public static DataSet DajWszystko(DataSet ds) {
  baza.PolDajDS_DA("select nrEwid, kodUrlopu, podstDodat, rokPodstawy, miesPodstawy, typUmowy, placaZasadnicza, etat, podsZmiennaWypl, podsZmiennaObr, podsZasadnWypl, podsZasadnObr, czasPracy, sysWynagr, oper, dataCzas from KPPodstUrlop","KPPodstUrlop",ds);
  ds.Tables["KPPodstUrlop"].PrimaryKey=new DataColumn[] {ds.Tables["KPPodstUrlop"].Columns["NrEwid"],ds.Tables["KPPodstUrlop"].Columns["KodUrlopu"],ds.Tables["KPPodstUrlop"].Columns["PodstDodat"],ds.Tables["KPPodstUrlop"].Columns["RokPodstawy"],ds.Tables["KPPodstUrlop"].Columns["MiesPodstawy"]};
  return ds;
 }

 /// <summary>
 /// Returns the row matching the full key, or null when none is found.
 /// </summary>
 public static KPPodstUrlop DajObiekt(
  Int32? nrEwid,
  String kodUrlopu,
  Char? podstDodat,
  Int32? rokPodstawy,
  Int32? miesPodstawy
) {
  // A null key part is sent as DBNull with size 1; under standard SQL null rules an = comparison
  // does not match it, so such a key finds no row.
  DataTable dt=baza.PolDajDT_DA("select nrEwid, kodUrlopu, podstDodat, rokPodstawy, miesPodstawy, typUmowy, placaZasadnicza, etat, podsZmiennaWypl, podsZmiennaObr, podsZasadnWypl, podsZasadnObr, czasPracy, sysWynagr, oper, dataCzas from KPPodstUrlop where NrEwid=@0 AND KodUrlopu=@1 AND PodstDodat=@2 AND RokPodstawy=@3 AND MiesPodstawy=@4",nrEwid==null?(Object)DBNull.Value:nrEwid,DbType.Int32,nrEwid==null?1:4,kodUrlopu==null?(Object)DBNull.Value:kodUrlopu,DbType.AnsiString,kodUrlopu==null?1:kodUrlopu.Length,podstDodat==null?(Object)DBNull.Value:podstDodat,DbType.StringFixedLength,podstDodat==null?1:1,rokPodstawy==null?(Object)DBNull.Value:rokPodstawy,DbType.Int16,rokPodstawy==null?1:2,miesPodstawy==null?(Object)DBNull.Value:miesPodstawy,DbType.Int16,miesPodstawy==null?1:2);
  KPPodstUrlop obj=null;
  // Only the first row is used; with the full key given, at most one row is expected.
  if (dt.Rows.Count>0) {
   obj=DataRow2KPPodstUrlop(dt.Rows[0]);
  }
  return obj;

 }

 /// <summary>
 /// Counts the rows with this key and reports true when the count is above zero, using the same
 /// parameter encoding as DajObiekt.
 /// </summary>
 public static bool CzyIstnieje(
  Int32? nrEwid,
  String kodUrlopu,
  Char? podstDodat,
  Int32? rokPodstawy,
  Int32? miesPodstawy
) {
  return baza.PolDajInt("select count(*) from KPPodstUrlop where NrEwid=@0 AND KodUrlopu=@1 AND PodstDodat=@2 AND RokPodstawy=@3 AND MiesPodstawy=@4",nrEwid==null?(Object)DBNull.Value:nrEwid,DbType.Int32,nrEwid==null?1:4,kodUrlopu==null?(Object)DBNull.Value:kodUrlopu,DbType.AnsiString,kodUrlopu==null?1:kodUrlopu.Length,podstDodat==null?(Object)DBNull.Value:podstDodat,DbType.StringFixedLength,podstDodat==null?1:1,rokPodstawy==null?(Object)DBNull.Value:rokPodstawy,DbType.Int16,rokPodstawy==null?1:2,miesPodstawy==null?(Object)DBNull.Value:miesPodstawy,DbType.Int16,miesPodstawy==null?1:2)>0;
 }
 /// <summary>
 /// Inserts the object as a new row; Oper comes from upr.Login rather than the oper field, and
 /// DataCzas from the server clock.
 /// </summary>
 public bool Dopisz() {
  // The decimal columns are wrapped in Infra.Bazy.Paczka together with 10 and 2, or 6 and 2 for
  // czasPracy, and declared with size 5.
  baza.PolBezW("insert into KPPodstUrlop(NrEwid, KodUrlopu, PodstDodat, RokPodstawy, MiesPodstawy, TypUmowy, PlacaZasadnicza, Etat, PodsZmiennaWypl, PodsZmiennaObr, PodsZasadnWypl, PodsZasadnObr, CzasPracy, SysWynagr, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, GetDate())",nrEwid==null?(Object)DBNull.Value:nrEwid,DbType.Int32,nrEwid==null?1:4,kodUrlopu==null?(Object)DBNull.Value:kodUrlopu,DbType.AnsiString,kodUrlopu==null?1:kodUrlopu.Length,podstDodat==null?(Object)DBNull.Value:podstDodat,DbType.StringFixedLength,podstDodat==null?1:1,rokPodstawy==null?(Object)DBNull.Value:rokPodstawy,DbType.Int16,rokPodstawy==null?1:2,miesPodstawy==null?(Object)DBNull.Value:miesPodstawy,DbType.Int16,miesPodstawy==null?1:2,typUmowy==null?(Object)DBNull.Value:typUmowy,DbType.StringFixedLength,typUmowy==null?1:1,new Infra.Bazy.Paczka(placaZasadnicza==null?(Object)DBNull.Value:placaZasadnicza,10,2),DbType.Decimal,5,etat==null?(Object)DBNull.Value:etat,DbType.AnsiString,etat==null?1:etat.Length,new Infra.Bazy.Paczka(podsZmiennaWypl==null?(Object)DBNull.Value:podsZmiennaWypl,10,2),DbType.Decimal,5,new Infra.Bazy.Paczka(podsZmiennaObr==null?(Object)DBNull.Value:podsZmiennaObr,10,2),DbType.Decimal,5,new Infra.Bazy.Paczka(podsZasadnWypl==null?(Object)DBNull.Value:podsZasadnWypl,10,2),DbType.Decimal,5,new Infra.Bazy.Paczka(podsZasadnObr==null?(Object)DBNull.Value:podsZasadnObr,10,2),DbType.Decimal,5,new Infra.Bazy.Paczka(czasPracy==null?(Object)DBNull.Value:czasPracy,6,2),DbType.Decimal,5,sysWynagr==null?(Object)DBNull.Value:sysWynagr,DbType.AnsiString,sysWynagr==null?1:sysWynagr.Length,upr.Login,DbType.AnsiString,upr.Login.Length);
  return true;
 }
 /// <summary>
 /// Rewrites every column of the row found by the object's current key; the key columns are set to
 /// those same values, so this method cannot move a row to a new key.
 /// </summary>
 public bool Modyfikuj() {
  // Parameters @0 to @14 carry the new values and @15 to @19 repeat the key for the WHERE clause,
  // so the order of the triples must follow the SQL text.
  baza.PolBezW("update KPPodstUrlop set NrEwid=@0, KodUrlopu=@1, PodstDodat=@2, RokPodstawy=@3, MiesPodstawy=@4, TypUmowy=@5, PlacaZasadnicza=@6, Etat=@7, PodsZmiennaWypl=@8, PodsZmiennaObr=@9, PodsZasadnWypl=@10, PodsZasadnObr=@11, CzasPracy=@12, SysWynagr=@13, Oper=@14, DataCzas=GetDate() where NrEwid=@15 and KodUrlopu=@16 and PodstDodat=@17 and RokPodstawy=@18 and MiesPodstawy=@19",nrEwid==null?(Object)DBNull.Value:nrEwid,DbType.Int32,nrEwid==null?1:4,kodUrlopu==null?(Object)DBNull.Value:kodUrlopu,DbType.AnsiString,kodUrlopu==null?1:kodUrlopu.Length,podstDodat==null?(Object)DBNull.Value:podstDodat,DbType.StringFixedLength,podstDodat==null?1:1,rokPodstawy==null?(Object)DBNull.Value:rokPodstawy,DbType.Int16,rokPodstawy==null?1:2,miesPodstawy==null?(Object)DBNull.Value:miesPodstawy,DbType.Int16,miesPodstawy==null?1:2,typUmowy==null?(Object)DBNull.Value:typUmowy,DbType.StringFixedLength,typUmowy==null?1:1,new Infra.Bazy.Paczka(placaZasadnicza==null?(Object)DBNull.Value:placaZasadnicza,10,2),DbType.Decimal,5,etat==null?(Object)DBNull.Value:etat,DbType.AnsiString,etat==null?1:etat.Length,new Infra.Bazy.Paczka(podsZmiennaWypl==null?(Object)DBNull.Value:podsZmiennaWypl,10,2),DbType.Decimal,5,new Infra.Bazy.Paczka(podsZmiennaObr==null?(Object)DBNull.Value:podsZmiennaObr,10,2),DbType.Decimal,5,new Infra.Bazy.Paczka(podsZasadnWypl==null?(Object)DBNull.Value:podsZasadnWypl,10,2),DbType.Decimal,5,new Infra.Bazy.Paczka(podsZasadnObr==null?(Object)DBNull.Value:podsZasadnObr,10,2),DbType.Decimal,5,new Infra.Bazy.Paczka(czasPracy==null?(Object)DBNull.Value:czasPracy,6,2),DbType.Decimal,5,sysWynagr==null?(Object)DBNull.Value:sysWynagr,DbType.AnsiString,sysWynagr==null?1:sysWynagr.Length,upr.Login,DbType.AnsiString,upr.Login.Length,nrEwid==null?(Object)DBNull.Value:nrEwid,DbType.Int32,nrEwid==null?1:4,kodUrlopu==null?(Object)DBNull.Value:kodUrlopu,DbType.AnsiString,kodUrlopu==null?1:kodUrlopu.Length,podstDodat==null?(Object)DBNull.Value:podstDodat,DbType.StringFixedLength,podstDodat==null?1:1,rokPodstawy==null?(Object)DBNull.Value:rokPodstawy,DbType.Int16,rokPodstawy==null?1:2,miesPodstawy==null?(Object)DBNull.Value:miesPodstawy,DbType.Int16,miesPodstawy==null?1:2);
  return true;
 }

 /// <summary>
 /// Runs an update and then a delete for this key inside one transaction.
 /// </summary>
 public bool Usun() {
  baza.OtworzPolaczenie();
  // tr decides who finishes the work: only when OtworzTransakcje returns true does this method
  // commit or roll back and close the connection; otherwise that is left to the caller.
  bool tr=baza.OtworzTransakcje();
  oper=upr.Login;dataCzas=DateTime.Now;
  try {
   // The update runs first inside the same transaction and writes the current login into Oper just
   // before the row is removed.
   Modyfikuj();
   baza.PolBezW("delete from KPPodstUrlop where NrEwid=@0 and KodUrlopu=@1 and PodstDodat=@2 and RokPodstawy=@3 and MiesPodstawy=@4 ",nrEwid==null?(Object)DBNull.Value:nrEwid,DbType.Int32,nrEwid==null?1:4,kodUrlopu==null?(Object)DBNull.Value:kodUrlopu,DbType.AnsiString,kodUrlopu==null?1:kodUrlopu.Length,podstDodat==null?(Object)DBNull.Value:podstDodat,DbType.StringFixedLength,podstDodat==null?1:1,rokPodstawy==null?(Object)DBNull.Value:rokPodstawy,DbType.Int16,rokPodstawy==null?1:2,miesPodstawy==null?(Object)DBNull.Value:miesPodstawy,DbType.Int16,miesPodstawy==null?1:2);
   if (tr) {
    baza.ZamknijTransakcje(true);
    baza.ZamknijPolaczenie();
   }

  } catch (Exception e) {
   if (tr) {
    baza.ZamknijTransakcje(false);
    baza.ZamknijPolaczenie();
   }
   throw e;	}

  return true;
 }

 /// <summary>
 /// Each column is read in its own try block, so a missing column or a value that fails to parse
 /// leaves only that field null and the others still fill.
 /// </summary>
 public static KPPodstUrlop DataRow2KPPodstUrlop(DataRow dr) {

  try {
   KPPodstUrlop x=new KPPodstUrlop();
   try {x.nrEwid=dr.IsNull("NrEwid")?(Int32?)null:Int32.Parse(dr["NrEwid"].ToString());} catch{}
   try {x.kodUrlopu=dr.IsNull("KodUrlopu")?(String)null:dr["KodUrlopu"].ToString();} catch{}
   // Only the first character is kept: "AB" gives 'A', and an empty string throws, which is
   // caught, so the field stays null.
   try {x.podstDodat=dr.IsNull("PodstDodat")?(Char?)null:dr["PodstDodat"].ToString()[0];} catch{}
   try {x.rokPodstawy=dr.IsNull("RokPodstawy")?(Int32?)null:Int32.Parse(dr["RokPodstawy"].ToString());} catch{}
   try {x.miesPodstawy=dr.IsNull("MiesPodstawy")?(Int32?)null:Int32.Parse(dr["MiesPodstawy"].ToString());} catch{}
   try {x.typUmowy=dr.IsNull("TypUmowy")?(Char?)null:dr["TypUmowy"].ToString()[0];} catch{}
   // Numbers and dates go through ToString and back through Parse, which uses the current
   // culture's format.
   try {x.placaZasadnicza=dr.IsNull("PlacaZasadnicza")?(decimal?)null:Decimal.Parse(dr["PlacaZasadnicza"].ToString());} catch{}
   try {x.etat=dr.IsNull("Etat")?(String)null:dr["Etat"].ToString();} catch{}
   try {x.podsZmiennaWypl=dr.IsNull("PodsZmiennaWypl")?(decimal?)null:Decimal.Parse(dr["PodsZmiennaWypl"].ToString());} catch{}
   try {x.podsZmiennaObr=dr.IsNull("PodsZmiennaObr")?(decimal?)null:Decimal.Parse(dr["PodsZmiennaObr"].ToString());} catch{}
   try {x.podsZasadnWypl=dr.IsNull("PodsZasadnWypl")?(decimal?)null:Decimal.Parse(dr["PodsZasadnWypl"].ToString());} catch{}
   try {x.podsZasadnObr=dr.IsNull("PodsZasadnObr")?(decimal?)null:Decimal.Parse(dr["PodsZasadnObr"].ToString());} catch{}
   try {x.czasPracy=dr.IsNull("CzasPracy")?(decimal?)null:Decimal.Parse(dr["CzasPracy"].ToString());} catch{}
   try {x.sysWynagr=dr.IsNull("SysWynagr")?(String)null:dr["SysWynagr"].ToString();} catch{}
   try {x.oper=dr.IsNull("Oper")?(String)null:dr["Oper"].ToString();} catch{}
   try {x.dataCzas=dr.IsNull("DataCzas")?(DateTime?)null:DateTime.Parse(dr["DataCzas"].ToString());} catch{}
   return x;
  } catch {
   return null;
  }
 }
 /// <summary>
 /// Returns the index of the first row whose five key columns, compared as strings, equal the
 /// object's key, or -1 when x is null or no row matches.
 /// </summary>
 public static int SzukajPozWDT(KPPodstUrlop x,DataTable dt) {
  if (x==null) return -1;
  int i;
  for (i=0;i<dt.Rows.Count;i++) {
   // A null field gives "" from ToString, and so does a DBNull cell, so null key parts match null
   // cells; 42 and a cell of 42 both give "42".
   if (dt.Rows[i]["NrEwid"].ToString()!=x.nrEwid.ToString()) continue;
   if (dt.Rows[i]["KodUrlopu"].ToString()!=x.kodUrlopu.ToString()) continue;
   if (dt.Rows[i]["PodstDodat"].ToString()!=x.podstDodat.ToString()) continue;
   if (dt.Rows[i]["RokPodstawy"].ToString()!=x.rokPodstawy.ToString()) continue;
   if (dt.Rows[i]["MiesPodstawy"].ToString()!=x.miesPodstawy.ToString()) continue;
   break;
  }
  // The loop only ends early through break, so i equal to Rows.Count means no row matched.
  if (i!=dt.Rows.Count) return i;
  return -1;
 }
 /// <summary>
 /// Finds the first row whose named column, as a string, equals wartKolumny and maps it to an
 /// object; no match, an unknown column or any other exception gives null.
 /// </summary>
 public static KPPodstUrlop SzukajPozWDTPoKolumnie(string nazwaKolumny,string wartKolumny,DataTable dt) {
  try {
   int i;
   for (i=0;i<dt.Rows.Count;i++) {
	if (dt.Rows[i][nazwaKolumny].ToString()!=wartKolumny) continue;
	break;
   }
   if (i==dt.Rows.Count) return null;
   return DataRow2KPPodstUrlop(dt.Rows[i]);
  } catch {
   return null;
  }
 }

 //---- Metody interfejsu IKlasaDziedzinowa  ---- 
 public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz) { return null;  }
 /// <summary>
 /// These interface members return fixed values; none reads the fields or the database.
 /// </summary>
 public bool I_SprawdzPoprawnosc(string klucz) { return false;  }
 public string I_PobierzOpis(string klucz) { return "";  }
 public string I_DajKlucz() { return "";  }

 }
}
