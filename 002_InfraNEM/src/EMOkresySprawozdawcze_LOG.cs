/*
 * Maps rows of the EMOkresySprawozdawcze_LOG table to objects of this class and back, through a
 * DostepBd kept in a static field set by SetBaza and an Uprawnienia set by SetUprawnienia whose
 * Login is written into the Oper column. The readers load the whole table, or one okresO, into a
 * DataSet keyed on six columns, fetch or count one row by that key, and turn DataRows into objects
 * field by field. Dopisz and Modyfikuj take Oper from the login and DataCzas from the server clock
 * rather than from the object. Usun stamps the object, runs Modyfikuj and then deletes the row,
 * all inside one transaction. Every query passes each parameter as a triple of value, DbType and
 * size, and sends null as DBNull.
 */
using Infra.Bazy;
using System;
using System.Data;
using System.Text;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.NEM 
{
    [InitDb]
    [InitUpr]
    public  class EMOkresySprawozdawcze_LOG: IKlasaDziedzinowa
    {
        
/// <summary>
/// Shared by every instance and every static method. SetBaza must be called before any query
/// method, or the first call on it throws NullReferenceException.
/// </summary>
private static DostepBd baza;
/// <summary>
/// Read by Dopisz, Modyfikuj and Usun for Login. Login must be non-null, because its Length is
/// passed as a parameter size.
/// </summary>
private static Uprawnienia upr;
public static void SetBaza ( DostepBd baza1) { baza = baza1; }
public static void SetUprawnienia(  Uprawnienia upr1 ) { upr = upr1; }
/// <summary>
/// Public fields, one per column. okresO, rok, mies, oper, dataCzas and akcja together form the row
/// key that DajObiekt, CzyIstnieje, Modyfikuj, Usun and SzukajPozWDT match on.
/// </summary>
public  int? okresO;
public  int? rok;
public  int? mies;
public  string  symbolModulu;
public  string  status;
public  Boolean? czyPonowneOtwarcie;
public  Boolean? blokada;
public  string  operOtw;
public  DateTime? dataOtw;
public  DateTime? dataOstOper;
public  string  operZamkn;
public  DateTime? dataZamkn;
public  string  operPonowneOtw;
public  DateTime? dataPonowneOtw;
public  string  operBlokada;
public  DateTime? dataBlokada;
public  string  oper;
public  DateTime? dataCzas;
public  string  akcja;
        
/// <summary>
/// Copies every argument as given. The oper and dataCzas passed here act as the key in Modyfikuj's
/// WHERE clause, but Dopisz ignores them when inserting.
/// </summary>
public  EMOkresySprawozdawcze_LOG( int?  okresO,  
int?  rok,  
int?  mies,  
 string  symbolModulu,  
 string  status,  
Boolean?  czyPonowneOtwarcie,  
Boolean?  blokada,  
 string  operOtw,  
DateTime?  dataOtw,  
DateTime?  dataOstOper,  
 string  operZamkn,  
DateTime?  dataZamkn,  
 string  operPonowneOtw,  
DateTime?  dataPonowneOtw,  
 string  operBlokada,  
DateTime?  dataBlokada,  
 string  oper,  
DateTime?  dataCzas,  
 string  akcja )
{
this.okresO=okresO;
this.rok=rok;
this.mies=mies;
this.symbolModulu=symbolModulu;
this.status=status;
this.czyPonowneOtwarcie=czyPonowneOtwarcie;
this.blokada=blokada;
this.operOtw=operOtw;
this.dataOtw=dataOtw;
this.dataOstOper=dataOstOper;
this.operZamkn=operZamkn;
this.dataZamkn=dataZamkn;
this.operPonowneOtw=operPonowneOtw;
this.dataPonowneOtw=dataPonowneOtw;
this.operBlokada=operBlokada;
this.dataBlokada=dataBlokada;
this.oper=oper;
this.dataCzas=dataCzas;
this.akcja=akcja;
}

        
/// <summary>
/// Leaves every field null. DataRow2EMOkresySprawozdawcze_LOG relies on this so that a column it
/// cannot read stays null.
/// </summary>
public  EMOkresySprawozdawcze_LOG() { }

        
public static DataSet DajWszystko( DataSet ds ) {
baza.PolDajDS_DA( "select okresO, rok, mies, symbolModulu, status, czyPonowneOtwarcie, blokada, operOtw, dataOtw, dataOstOper, operZamkn, dataZamkn, operPonowneOtw, dataPonowneOtw, operBlokada, dataBlokada, oper, dataCzas, akcja from EMOkresySprawozdawcze_LOG", "EMOkresySprawozdawcze_LOG", ds);
// Assigning PrimaryKey makes the six columns unique and non-null, so it throws if the loaded rows
// hold a duplicate key or a null in any key column. The Columns indexer falls back to a
// case-insensitive match, which is why "OkresO" finds the column selected as okresO.
ds.Tables[ "EMOkresySprawozdawcze_LOG" ].PrimaryKey = new DataColumn[] { (DataColumn) ds.Tables[ "EMOkresySprawozdawcze_LOG" ].Columns[ "OkresO" ], (DataColumn) ds.Tables[ "EMOkresySprawozdawcze_LOG" ].Columns[ "Rok" ], (DataColumn) ds.Tables[ "EMOkresySprawozdawcze_LOG" ].Columns[ "Mies" ], (DataColumn) ds.Tables[ "EMOkresySprawozdawcze_LOG" ].Columns[ "Oper" ], (DataColumn) ds.Tables[ "EMOkresySprawozdawcze_LOG" ].Columns[ "DataCzas" ], (DataColumn) ds.Tables[ "EMOkresySprawozdawcze_LOG" ].Columns[ "Akcja" ] };
return ds;
}

        
public static EMOkresySprawozdawcze_LOG DajObiekt( int?  okresO, 
int?  rok, 
int?  mies, 
string  oper, 
DateTime?  dataCzas, 
string  akcja )
{
// Each parameter triple ends with a size: 2 for the short integer columns, 4 for dates, the string
// length for text, and 1 whenever the value is null and DBNull is sent. For example, oper "ab" is
// passed as ("ab", AnsiString, 2).
DataTable dta= baza.PolDajDT_DA( "select okresO, rok, mies, symbolModulu, status, czyPonowneOtwarcie, blokada, operOtw, dataOtw, dataOstOper, operZamkn, dataZamkn, operPonowneOtw, dataPonowneOtw, operBlokada, dataBlokada, oper, dataCzas, akcja from EMOkresySprawozdawcze_LOG where OkresO=@0 AND Rok=@1 AND Mies=@2 AND Oper=@3 AND DataCzas=@4 AND Akcja=@5", okresO==null?(System.Object)System.DBNull.Value:(System.Object)okresO, System.Data.DbType.Int16, okresO==null?1:2, rok==null?(System.Object)System.DBNull.Value:(System.Object)rok, System.Data.DbType.Int16, rok==null?1:2, mies==null?(System.Object)System.DBNull.Value:(System.Object)mies, System.Data.DbType.Int16, mies==null?1:2, oper==null?(System.Object)System.DBNull.Value:(System.Object)oper, System.Data.DbType.AnsiString, oper==null?1:oper.Length, dataCzas==null?(System.Object)System.DBNull.Value:(System.Object)dataCzas, System.Data.DbType.DateTime, dataCzas==null?1:4, akcja==null?(System.Object)System.DBNull.Value:(System.Object)akcja, System.Data.DbType.AnsiString, akcja==null?1:akcja.Length);
EMOkresySprawozdawcze_LOG x= null;
// Takes only the first row. An empty result returns null rather than throwing.
if (dta.Rows.Count > 0) x = DataRow2EMOkresySprawozdawcze_LOG( dta.Rows[0] );
return x;
}

        
public static  bool CzyIstnieje( int?  okresO, 
int?  rok, 
int?  mies, 
string  oper, 
DateTime?  dataCzas, 
string  akcja )
{
// Runs the same WHERE clause as DajObiekt but counts the matching rows instead of loading them, so
// it returns true for one or more matches.
return 0<baza.PolDajInt( "select count(*) from EMOkresySprawozdawcze_LOG where OkresO=@0 AND Rok=@1 AND Mies=@2 AND Oper=@3 AND DataCzas=@4 AND Akcja=@5", okresO==null?(System.Object)System.DBNull.Value:(System.Object)okresO, System.Data.DbType.Int16, okresO==null?1:2, rok==null?(System.Object)System.DBNull.Value:(System.Object)rok, System.Data.DbType.Int16, rok==null?1:2, mies==null?(System.Object)System.DBNull.Value:(System.Object)mies, System.Data.DbType.Int16, mies==null?1:2, oper==null?(System.Object)System.DBNull.Value:(System.Object)oper, System.Data.DbType.AnsiString, oper==null?1:oper.Length, dataCzas==null?(System.Object)System.DBNull.Value:(System.Object)dataCzas, System.Data.DbType.DateTime, dataCzas==null?1:4, akcja==null?(System.Object)System.DBNull.Value:(System.Object)akcja, System.Data.DbType.AnsiString, akcja==null?1:akcja.Length);
}

        
public  bool  Dopisz() {
// Parameter @16 is upr.Login, not the oper field, and DataCzas is filled by the server's
// GetDate(). The inserted row's key therefore differs from the object's oper and dataCzas, and the
// object is not updated to match.
baza.PolBezW( "insert into EMOkresySprawozdawcze_LOG(OkresO, Rok, Mies, SymbolModulu, Status, CzyPonowneOtwarcie, Blokada, OperOtw, DataOtw, DataOstOper, OperZamkn, DataZamkn, OperPonowneOtw, DataPonowneOtw, OperBlokada, DataBlokada, Oper, DataCzas, Akcja) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, GetDate(), @17)", okresO==null?(System.Object)System.DBNull.Value:(System.Object)okresO, System.Data.DbType.Int16, okresO==null?1:2, rok==null?(System.Object)System.DBNull.Value:(System.Object)rok, System.Data.DbType.Int16, rok==null?1:2, mies==null?(System.Object)System.DBNull.Value:(System.Object)mies, System.Data.DbType.Int16, mies==null?1:2, symbolModulu==null?(System.Object)System.DBNull.Value:(System.Object)symbolModulu, System.Data.DbType.AnsiString, symbolModulu==null?1:symbolModulu.Length, status==null?(System.Object)System.DBNull.Value:(System.Object)status, System.Data.DbType.AnsiString, status==null?1:status.Length, czyPonowneOtwarcie==null?(System.Object)System.DBNull.Value:(System.Object)czyPonowneOtwarcie, System.Data.DbType.Boolean, czyPonowneOtwarcie==null?1:1, blokada==null?(System.Object)System.DBNull.Value:(System.Object)blokada, System.Data.DbType.Boolean, blokada==null?1:1, operOtw==null?(System.Object)System.DBNull.Value:(System.Object)operOtw, System.Data.DbType.AnsiString, operOtw==null?1:operOtw.Length, dataOtw==null?(System.Object)System.DBNull.Value:(System.Object)dataOtw, System.Data.DbType.DateTime, dataOtw==null?1:4, dataOstOper==null?(System.Object)System.DBNull.Value:(System.Object)dataOstOper, System.Data.DbType.DateTime, dataOstOper==null?1:4, operZamkn==null?(System.Object)System.DBNull.Value:(System.Object)operZamkn, System.Data.DbType.AnsiString, operZamkn==null?1:operZamkn.Length, dataZamkn==null?(System.Object)System.DBNull.Value:(System.Object)dataZamkn, System.Data.DbType.DateTime, dataZamkn==null?1:4, operPonowneOtw==null?(System.Object)System.DBNull.Value:(System.Object)operPonowneOtw, System.Data.DbType.AnsiString, operPonowneOtw==null?1:operPonowneOtw.Length, dataPonowneOtw==null?(System.Object)System.DBNull.Value:(System.Object)dataPonowneOtw, System.Data.DbType.DateTime, dataPonowneOtw==null?1:4, operBlokada==null?(System.Object)System.DBNull.Value:(System.Object)operBlokada, System.Data.DbType.AnsiString, operBlokada==null?1:operBlokada.Length, dataBlokada==null?(System.Object)System.DBNull.Value:(System.Object)dataBlokada, System.Data.DbType.DateTime, dataBlokada==null?1:4, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, akcja==null?(System.Object)System.DBNull.Value:(System.Object)akcja, System.Data.DbType.AnsiString, akcja==null?1:akcja.Length);
// Returns true whenever PolBezW returns. Any exception it raises propagates, because nothing here
// catches it.
return true;
}

        
public  bool  Modyfikuj() {
// The SET part writes upr.Login into Oper (@16) and GetDate() into DataCzas, while the WHERE part
// (@18–@23) uses the object's current key fields. After a successful update the row's key no
// longer equals those fields, so a second call on the same object matches nothing unless oper and
// dataCzas are reset first.
baza.PolBezW( "update EMOkresySprawozdawcze_LOG set OkresO=@0, Rok=@1, Mies=@2, SymbolModulu=@3, Status=@4, CzyPonowneOtwarcie=@5, Blokada=@6, OperOtw=@7, DataOtw=@8, DataOstOper=@9, OperZamkn=@10, DataZamkn=@11, OperPonowneOtw=@12, DataPonowneOtw=@13, OperBlokada=@14, DataBlokada=@15, Oper=@16, DataCzas=GetDate(), Akcja=@17 where OkresO=@18 and Rok=@19 and Mies=@20 and Oper=@21 and DataCzas=@22 and Akcja=@23", okresO==null?(System.Object)System.DBNull.Value:(System.Object)okresO, System.Data.DbType.Int16, okresO==null?1:2, rok==null?(System.Object)System.DBNull.Value:(System.Object)rok, System.Data.DbType.Int16, rok==null?1:2, mies==null?(System.Object)System.DBNull.Value:(System.Object)mies, System.Data.DbType.Int16, mies==null?1:2, symbolModulu==null?(System.Object)System.DBNull.Value:(System.Object)symbolModulu, System.Data.DbType.AnsiString, symbolModulu==null?1:symbolModulu.Length, status==null?(System.Object)System.DBNull.Value:(System.Object)status, System.Data.DbType.AnsiString, status==null?1:status.Length, czyPonowneOtwarcie==null?(System.Object)System.DBNull.Value:(System.Object)czyPonowneOtwarcie, System.Data.DbType.Boolean, czyPonowneOtwarcie==null?1:1, blokada==null?(System.Object)System.DBNull.Value:(System.Object)blokada, System.Data.DbType.Boolean, blokada==null?1:1, operOtw==null?(System.Object)System.DBNull.Value:(System.Object)operOtw, System.Data.DbType.AnsiString, operOtw==null?1:operOtw.Length, dataOtw==null?(System.Object)System.DBNull.Value:(System.Object)dataOtw, System.Data.DbType.DateTime, dataOtw==null?1:4, dataOstOper==null?(System.Object)System.DBNull.Value:(System.Object)dataOstOper, System.Data.DbType.DateTime, dataOstOper==null?1:4, operZamkn==null?(System.Object)System.DBNull.Value:(System.Object)operZamkn, System.Data.DbType.AnsiString, operZamkn==null?1:operZamkn.Length, dataZamkn==null?(System.Object)System.DBNull.Value:(System.Object)dataZamkn, System.Data.DbType.DateTime, dataZamkn==null?1:4, operPonowneOtw==null?(System.Object)System.DBNull.Value:(System.Object)operPonowneOtw, System.Data.DbType.AnsiString, operPonowneOtw==null?1:operPonowneOtw.Length, dataPonowneOtw==null?(System.Object)System.DBNull.Value:(System.Object)dataPonowneOtw, System.Data.DbType.DateTime, dataPonowneOtw==null?1:4, operBlokada==null?(System.Object)System.DBNull.Value:(System.Object)operBlokada, System.Data.DbType.AnsiString, operBlokada==null?1:operBlokada.Length, dataBlokada==null?(System.Object)System.DBNull.Value:(System.Object)dataBlokada, System.Data.DbType.DateTime, dataBlokada==null?1:4, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, akcja==null?(System.Object)System.DBNull.Value:(System.Object)akcja, System.Data.DbType.AnsiString, akcja==null?1:akcja.Length,okresO==null?(System.Object)System.DBNull.Value:(System.Object)okresO, System.Data.DbType.Int16, okresO==null?1:2, rok==null?(System.Object)System.DBNull.Value:(System.Object)rok, System.Data.DbType.Int16, rok==null?1:2, mies==null?(System.Object)System.DBNull.Value:(System.Object)mies, System.Data.DbType.Int16, mies==null?1:2, oper==null?(System.Object)System.DBNull.Value:(System.Object)oper, System.Data.DbType.AnsiString, oper==null?1:oper.Length, dataCzas==null?(System.Object)System.DBNull.Value:(System.Object)dataCzas, System.Data.DbType.DateTime, dataCzas==null?1:4, akcja==null?(System.Object)System.DBNull.Value:(System.Object)akcja, System.Data.DbType.AnsiString, akcja==null?1:akcja.Length);
return true;
}
        
public  bool  Usun( )
{
// The connection and transaction are opened here so that the update and the delete below either
// both commit or both roll back.
baza.OtworzPolaczenie();
bool p=baza.OtworzTransakcje();
// Oper and DataCzas are part of this table's key. Modyfikuj builds its WHERE clause from the
// stamped fields below, so it matches only a row carrying the current login and this exact local
// time; the delete keeps the values the object was loaded with, so it removes the loaded row.
string operKlucz=oper; DateTime? dataCzasKlucz=dataCzas;
oper=upr.Login;
dataCzas=DateTime.Now;
try {
  // Modyfikuj sets DataCzas to the server's GetDate() regardless of the stamped local time, and it
  // runs before the delete inside the same transaction.
  Modyfikuj();
// okresO, rok, mies and akcja keep their loaded values, while Oper and DataCzas come from the
// saved copies. The object's own oper and dataCzas stay stamped after this method returns.
baza.PolBezW( "delete from EMOkresySprawozdawcze_LOG where OkresO=@0 and Rok=@1 and Mies=@2 and Oper=@3 and DataCzas=@4 and Akcja=@5 ", okresO==null?(System.Object)System.DBNull.Value:(System.Object)okresO, System.Data.DbType.Int16, okresO==null?1:2, rok==null?(System.Object)System.DBNull.Value:(System.Object)rok, System.Data.DbType.Int16, rok==null?1:2, mies==null?(System.Object)System.DBNull.Value:(System.Object)mies, System.Data.DbType.Int16, mies==null?1:2, operKlucz==null?(System.Object)System.DBNull.Value:(System.Object)operKlucz, System.Data.DbType.AnsiString, operKlucz==null?1:operKlucz.Length, dataCzasKlucz==null?(System.Object)System.DBNull.Value:(System.Object)dataCzasKlucz, System.Data.DbType.DateTime, dataCzasKlucz==null?1:4, akcja==null?(System.Object)System.DBNull.Value:(System.Object)akcja, System.Data.DbType.AnsiString, akcja==null?1:akcja.Length);
// The commit and the closing of the connection happen only when OtworzTransakcje returned true.
// Otherwise both are left open for the caller to finish.
if (p) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
}
catch(System.Exception e) { if (p) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); } throw(e); }
// Reached only when no exception occurred, because the catch block rethrows.
return true;
}
        
/// <summary>
/// Builds an object column by column, each inside its own try. A missing column, a DBNull value or
/// an unparsable value leaves only that field null instead of failing the whole row. The outer
/// catch returns null for anything that escapes.
/// </summary>
public static EMOkresySprawozdawcze_LOG DataRow2EMOkresySprawozdawcze_LOG(DataRow dr ) {
try { 
EMOkresySprawozdawcze_LOG z= new EMOkresySprawozdawcze_LOG();
// A DBNull value converts to an empty string, which int.Parse rejects, so okresO stays null. The
// same happens for rok and mies.
try { z.okresO=int.Parse( dr[ "OkresO"].ToString() ); } catch {}
try { z.rok=int.Parse( dr[ "Rok"].ToString() ); } catch {}
try { z.mies=int.Parse( dr[ "Mies"].ToString() ); } catch {}
// Text columns check IsNull first, so a database null becomes null rather than an empty string.
try { z.symbolModulu=  dr.IsNull("SymbolModulu")?  null: dr[ "SymbolModulu"].ToString() ; } catch {}
try { z.status=  dr.IsNull("Status")?  null: dr[ "Status"].ToString() ; } catch {}
// A bool value's ToString gives "True" or "False", which Boolean.Parse accepts. A null gives an
// empty string, which throws, so the field stays null.
try { z.czyPonowneOtwarcie=Boolean.Parse( dr[ "CzyPonowneOtwarcie"].ToString() ); } catch {}
try { z.blokada=Boolean.Parse( dr[ "Blokada"].ToString() ); } catch {}
try { z.operOtw=  dr.IsNull("OperOtw")?  null: dr[ "OperOtw"].ToString() ; } catch {}
// The date is parsed back from its string form in the current culture, so any precision that the
// default format drops is lost.
try { z.dataOtw=DateTime.Parse( dr[ "DataOtw"].ToString() ); } catch {}
try { z.dataOstOper=DateTime.Parse( dr[ "DataOstOper"].ToString() ); } catch {}
try { z.operZamkn=  dr.IsNull("OperZamkn")?  null: dr[ "OperZamkn"].ToString() ; } catch {}
try { z.dataZamkn=DateTime.Parse( dr[ "DataZamkn"].ToString() ); } catch {}
try { z.operPonowneOtw=  dr.IsNull("OperPonowneOtw")?  null: dr[ "OperPonowneOtw"].ToString() ; } catch {}
try { z.dataPonowneOtw=DateTime.Parse( dr[ "DataPonowneOtw"].ToString() ); } catch {}
try { z.operBlokada=  dr.IsNull("OperBlokada")?  null: dr[ "OperBlokada"].ToString() ; } catch {}
try { z.dataBlokada=DateTime.Parse( dr[ "DataBlokada"].ToString() ); } catch {}
try { z.oper=  dr.IsNull("Oper")?  null: dr[ "Oper"].ToString() ; } catch {}
try { z.dataCzas=DateTime.Parse( dr[ "DataCzas"].ToString() ); } catch {}
try { z.akcja=  dr.IsNull("Akcja")?  null: dr[ "Akcja"].ToString() ; } catch {}
// Returns z even when every inner assignment failed, in which case all of its fields are null.
return z; 
}
catch { return null; }
}
        
/// <summary>
/// Linear scan that returns the index of the first row whose six key columns match x, or -1 if x is
/// null or no row matches.
/// </summary>
public static int SzukajPozWDT(EMOkresySprawozdawcze_LOG x, DataTable dt ) {
if (x!=null) {
  int i= 0;
  // Both sides are compared as strings. A null int? and a DBNull both become "", and null oper or
  // akcja is turned into "" by ??, so nulls match nulls. Dates match at the precision of the
  // default ToString format, which leaves out fractions of a second.
  while(i < dt.Rows.Count && 
    (dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString() || dt.Rows[i]["Rok"].ToString() != x.rok.ToString() || dt.Rows[i]["Mies"].ToString() != x.mies.ToString() || dt.Rows[i]["Oper"].ToString() != (x.oper ?? "") || dt.Rows[i]["DataCzas"].ToString() != x.dataCzas.ToString() || dt.Rows[i]["Akcja"].ToString() != (x.akcja ?? "") )) i++;
  if (i != dt.Rows.Count) return i;
  else return -1;
  }
  else return -1;
}
/// <summary>
/// Returns the first row whose named column, converted to a string, equals wartKolumny, as a new
/// object. It returns null if no row matches, or if the column name is unknown, since the indexer's
/// exception is caught.
/// </summary>
public static EMOkresySprawozdawcze_LOG SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt) {
try {
 int lp=0; 
 while (lp < dt.Rows.Count && dt.Rows[lp][nazwaKolumny].ToString() != wartKolumny ) 
   lp++;
 if (lp==dt.Rows.Count) return null; 
 return DataRow2EMOkresySprawozdawcze_LOG(dt.Rows[lp]);
 } 
catch { return null; }
}

/// <summary>
/// Ignores klucz and always returns null.
/// </summary>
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

        


        
/// <summary>
/// Loads only the rows of one okresO, ordered by okresO, rok, mies and dataCzas, into the same
/// table name that DajWszystko uses.
/// </summary>
public static DataSet DajWszystkoOkresOMod(DataSet ds, int okresO) {
StringBuilder sb = new StringBuilder();
  sb.Append( "select okresO, rok, mies, symbolModulu, status, czyPonowneOtwarcie, blokada, operOtw, dataOtw, dataOstOper, operZamkn, dataZamkn, operPonowneOtw, dataPonowneOtw, operBlokada, dataBlokada, oper, dataCzas, akcja")
    .Append(" FROM EMOkresySprawozdawcze_LOG")
    .Append(" WHERE okresO = @0")
    .Append(" ORDER BY okresO, rok, mies, dataCzas");
  // okresO is sent as Int16 with size 2, the same as the key parameters in the other queries.
  baza.PolDajDS_DA( sb.ToString(), "EMOkresySprawozdawcze_LOG", ds, okresO, DbType.Int16, 2);
// The same six-column primary key as in DajWszystko, with the same rule: a duplicate or null key
// value among the loaded rows makes this assignment throw.
ds.Tables[ "EMOkresySprawozdawcze_LOG" ].PrimaryKey = new DataColumn[] { (DataColumn) ds.Tables[ "EMOkresySprawozdawcze_LOG" ].Columns[ "OkresO" ], (DataColumn) ds.Tables[ "EMOkresySprawozdawcze_LOG" ].Columns[ "Rok" ], (DataColumn) ds.Tables[ "EMOkresySprawozdawcze_LOG" ].Columns[ "Mies" ], (DataColumn) ds.Tables[ "EMOkresySprawozdawcze_LOG" ].Columns[ "Oper" ], (DataColumn) ds.Tables[ "EMOkresySprawozdawcze_LOG" ].Columns[ "DataCzas" ], (DataColumn) ds.Tables[ "EMOkresySprawozdawcze_LOG" ].Columns[ "Akcja" ] };
return ds;
}
}
}
