/*
 * Maps rows of the XWydrukiWersje table, keyed by language symbol, module symbol, print symbol and
 * version, to objects and back. All static and instance methods share the static database access
 * and permissions, which SetBaza and SetUprawnienia must supply before any query runs. The readers
 * either fill a caller's DataSet or build one object through DataRow2XWydrukiWersje. Dopisz,
 * Modyfikuj and Usun write the object's own fields back to the table. Usun first stamps the row
 * with the current login and time, then deletes it.
 */
using System;
using Infra;
using Infra.Bazy;
using Infra.Obsluga;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using System.Data;
using System.Windows.Forms;

namespace Wydruki.Podstawy {

[InitDb]
[InitUpr]
public class XWydrukiWersje : Infra.Standardy.IKlasaDziedzinowa {
/// <summary>
/// Stays null until SetBaza is called, so any query made before that throws a
/// NullReferenceException.
/// </summary>
private static DostepBd baza;
/// <summary>
/// Read only by Usun, which takes the login from it for the final stamp.
/// </summary>
private static Uprawnienia upr;

public static void SetBaza(DostepBd baza1) {
  baza = baza1;
  }

public static void SetUprawnienia(Uprawnienia upr1) {
  upr = upr1;
  }

// Pola
public string syJezyka = "";
public string symbolModulu = "";
public string symbolWydruku = "";
public string wersjaWydruku = "";
public string tytulWersji = "";
public string operZal = "";
/// <summary>
/// The text is parsed with the current culture. This value stays in place when a row gives no
/// usable date.
/// </summary>
public DateTime dataCzasZal = Convert.ToDateTime("1-1-1753");
public string oper = "";
public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

// Konstruktor

public XWydrukiWersje(string syJezyka, string symbolModulu, string symbolWydruku, string wersjaWydruku, string tytulWersji, string operZal, DateTime dataCzasZal, string oper, DateTime dataCzas) {
  this.syJezyka = syJezyka;
  this.symbolModulu = symbolModulu;
  this.symbolWydruku = symbolWydruku;
  this.wersjaWydruku = wersjaWydruku;
  this.tytulWersji = tytulWersji;
  this.operZal = operZal;
  this.dataCzasZal = dataCzasZal;
  this.oper = oper;
  this.dataCzas = dataCzas;
  }

// Konstruktor bezparametrowy (przy uzyciu pol publicznych)
public XWydrukiWersje() {
  }

// Pobiera wszystkie istniejace obiekty
public static DataSet DajWszystko(DataSet ds) {
  baza.PolDajDS_DA("select syJezyka, symbolModulu, symbolWydruku, wersjaWydruku, tytulWersji, operZal, dataCzasZal, oper, dataCzas from " +
    "XWydrukiWersje", "XWydrukiWersje", ds);
  // The key is set after the fill so that Rows.Find can search on all four key fields and
  // duplicate keys are rejected. Column lookup by name ignores case when there is no exact match,
  // so "SyJezyka" finds "syJezyka".
  ds.Tables["XWydrukiWersje"].PrimaryKey = new DataColumn[] { ds.Tables["XWydrukiWersje"].Columns["SyJezyka"], ds.Tables["XWydrukiWersje"].Columns["SymbolModulu"], ds.Tables["XWydrukiWersje"].Columns["SymbolWydruku"], ds.Tables["XWydrukiWersje"].Columns["WersjaWydruku"], };
  return ds;
  }

// Pobiera wszystkie istniejace obiekty dla tego symbolu drukuj¹cego
public static DataSet DajWersjeWydruku(DataSet ds, string symbolModulu, string symbolWydruku) {
  // Returns only the Polish rows, and only the version and title columns, so the result has no key
  // columns for other languages.
  return baza.PolDajDS_DA("select wersjaWydruku, tytulWersji from XWydrukiWersje " + "where SymbolModulu=@0 AND SymbolWydruku=@1 " +
    "AND SyJezyka='PL'", "XWydrukiWersje", ds, symbolModulu, DbType.AnsiString, symbolModulu.Length, symbolWydruku, DbType.AnsiString, symbolWydruku.Length);
  }

// Pobiera konkretny obiekt
public static XWydrukiWersje DajObiekt(string syJezyka, string symbolModulu, string symbolWydruku, string wersjaWydruku) {
  // Each parameter's length is taken from its string, so a null argument throws before any query
  // runs.
  DataTable dr = baza.PolDajDT_DA("select syJezyka, symbolModulu, symbolWydruku, wersjaWydruku, tytulWersji, operZal, " + "dataCzasZal, oper, dataCzas from XWydrukiWersje where SyJezyka=@0 " + "AND SymbolModulu=@1 AND SymbolWydruku=@2 AND WersjaWydruku=@3", syJezyka, DbType.AnsiString, syJezyka.Length, symbolModulu, DbType.AnsiString, symbolModulu.Length, symbolWydruku, DbType.AnsiString, symbolWydruku.Length, wersjaWydruku, DbType.AnsiString, wersjaWydruku.Length);
  XWydrukiWersje x = null;
  // With no rows the result is null. When several rows come back, only the first is used.
  if (dr.Rows.Count > 0) 
    x = DataRow2XWydrukiWersje(dr.Rows[0]);
  return x;
  }

//**** Inne metody

public static bool CzyIstnieje(string syJezyka, string symbolModulu, string symbolWydruku, string wersjaWydruku) {
  return baza.PolDajInt("select count(*) from XWydrukiWersje where SyJezyka=@0 " + "AND SymbolModulu=@1 AND SymbolWydruku=@2 AND WersjaWydruku=@3", syJezyka, DbType.AnsiString, syJezyka.Length, symbolModulu, DbType.AnsiString, symbolModulu.Length, symbolWydruku, DbType.AnsiString, symbolWydruku.Length, wersjaWydruku, DbType.AnsiString, wersjaWydruku.Length) > 0;
  }

public static bool CzySaWersje(string symbolModulu, string symbolWydruku) {
  // Counts Polish rows only, so versions that exist only in other languages are not seen.
  return baza.PolDajInt("select count(*) from XWydrukiWersje " + "where SymbolModulu=@0 AND SymbolWydruku=@1 AND SyJezyka='PL'", symbolModulu, DbType.AnsiString, symbolModulu.Length, symbolWydruku, DbType.AnsiString, symbolWydruku.Length) > 0;
  }

// Dopisuje nowy obiekt do bazy danych
public bool Dopisz() {
  // The method always returns true, so the caller learns of a failure only if an exception is
  // thrown.
  baza.PolBezW("insert into XWydrukiWersje(SyJezyka, SymbolModulu, SymbolWydruku, " + "WersjaWydruku, TytulWersji, OperZal, DataCzasZal, Oper, DataCzas) values " + "(@0, @1, @2, @3, @4, @5, @6, @7, @8)", syJezyka, DbType.AnsiString, syJezyka.Length, symbolModulu, DbType.AnsiString, symbolModulu.Length, symbolWydruku, DbType.AnsiString, symbolWydruku.Length, wersjaWydruku, DbType.AnsiString, wersjaWydruku.Length, tytulWersji, DbType.AnsiString, tytulWersji.Length, operZal, DbType.AnsiString, operZal.Length, dataCzasZal, DbType.DateTime, 4, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4);
  return true;
  }

// Modyfikuje obiekt w bazie danych
public bool Modyfikuj() {
  // The WHERE clause uses the object's current key fields, so a key cannot be renamed this way.
  // For example, changing wersjaWydruku from "1" to "2" and then calling this updates the row for
  // version "2", not the one for "1".
  baza.PolBezW("update XWydrukiWersje set SyJezyka=@0, SymbolModulu=@1, " + "SymbolWydruku=@2, WersjaWydruku=@3, TytulWersji=@4, OperZal=@5, " + "DataCzasZal=@6, Oper=@7, DataCzas=@8 where SyJezyka=@9 and " + "SymbolModulu=@10 and SymbolWydruku=@11 and WersjaWydruku=@12", syJezyka, DbType.AnsiString, syJezyka.Length, symbolModulu, DbType.AnsiString, symbolModulu.Length, symbolWydruku, DbType.AnsiString, symbolWydruku.Length, wersjaWydruku, DbType.AnsiString, wersjaWydruku.Length, tytulWersji, DbType.AnsiString, tytulWersji.Length, operZal, DbType.AnsiString, operZal.Length, dataCzasZal, DbType.DateTime, 4, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4, syJezyka, DbType.AnsiString, syJezyka.Length, symbolModulu, DbType.AnsiString, symbolModulu.Length, symbolWydruku, DbType.AnsiString, symbolWydruku.Length, wersjaWydruku, DbType.AnsiString, wersjaWydruku.Length);
  return true;
  }

// Usuwa obiekt z bazy danych
public bool Usun() {

  baza.OtworzPolaczenie();
  // When this returns false, the method neither commits, rolls back nor closes the connection, and
  // leaves that to the code that opened the transaction.
  bool trans = baza.OtworzTransakcje();
  // The login and time are set first so that the update just below writes them to the row before
  // it is deleted.
  oper = upr.Login;
  dataCzas = DateTime.Now;
  
  try {
    // The boolean result is ignored. Only an exception stops the delete that follows.
    Modyfikuj();
    baza.PolBezW("delete from XWydrukiWersje where SyJezyka=@0 and " + "SymbolModulu=@1 and SymbolWydruku=@2 and WersjaWydruku=@3 ", syJezyka, DbType.AnsiString, syJezyka.Length, symbolModulu, DbType.AnsiString, symbolModulu.Length, symbolWydruku, DbType.AnsiString, symbolWydruku.Length, wersjaWydruku, DbType.AnsiString, wersjaWydruku.Length);
    if (trans) {
      baza.ZamknijTransakcje(true);
      baza.ZamknijPolaczenie();
      }
    }
  catch (Exception e) {
    if (trans) {
      baza.ZamknijTransakcje(false);
      baza.ZamknijPolaczenie();
      }
    // The exception is raised again after the rollback, so the caller always sees the failure and
    // never a false result.
    throw e;
    }
  return true;
  }

// Konwertuje wiersz typu DataRow na obiekt
public static XWydrukiWersje DataRow2XWydrukiWersje(DataRow dr) {
  // Each field is read in its own try block, so a missing column or a bad value leaves only that
  // field at its default. The outer catch returns null only if the object itself cannot be
  // created.
  try {
    XWydrukiWersje x = new XWydrukiWersje();
    try { x.syJezyka = dr["SyJezyka"].ToString(); }
    catch {}
    try { x.symbolModulu = dr["SymbolModulu"].ToString(); }
    catch {}
    try { x.symbolWydruku = dr["SymbolWydruku"].ToString(); }
    catch {}
    try { x.wersjaWydruku = dr["WersjaWydruku"].ToString(); }
    catch {}
    try { x.tytulWersji = dr["TytulWersji"].ToString(); }
    catch {}
    try { x.operZal = dr["OperZal"].ToString(); }
    catch {}
    // Taken from the cell value itself. A DBNull makes the conversion throw, and the 1753
    // default stays.
    try { x.dataCzasZal = Convert.ToDateTime(dr["DataCzasZal"]); }
    catch {}
    try { x.oper = dr["Oper"].ToString(); }
    catch {}
    // The cell is turned into text and parsed back, so the value has to survive a round trip
    // through the current culture. DBNull gives "", which fails to parse and leaves the 1753
    // default.
    try { x.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }
    catch {}
    return x;
    }
  catch {
    return null;
    }
  }

// Metoda przeszukuje DataTable szukając wszystkich pól klucza. Zwracane jest -1, gdy obiekt jest pusty lub tablica nie zawiera kluczy podanego obiektu.
public static int SzukajPozWDT(XWydrukiWersje x, DataTable dt) {
  if (x != null)
    {
    // A linear scan that compares all four key fields as text. If the key (PL, M, W, 1) sits at
    // index 2, the loop stops there and returns 2. A null key field in x throws.
    int i = 0;
    while ((i < dt.Rows.Count) && ((dt.Rows[i]["SyJezyka"].ToString() != x.syJezyka.ToString()) || (dt.Rows[i]["SymbolModulu"].ToString() != x.symbolModulu.ToString()) || (dt.Rows[i]["SymbolWydruku"].ToString() != x.symbolWydruku.ToString()) || (dt.Rows[i]["WersjaWydruku"].ToString() != x.wersjaWydruku.ToString()))) i++;
    if (i != dt.Rows.Count) return i;
    else return -1;
    }
  else return -1;
  }

// Szuka w tablicy pozycji obiektu, który mia³ wartoœæ w kolumnie [nazwaKolumny] równ¹ [wartKolumny]. Metoda jest wolna (przeszukuje ca³¹ tablicê) i u¿ywajac jej nie do koñca pewne jest czy wskazany zostanie w³asciwy wiersz.
public static XWydrukiWersje SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt) {
  try {
    int i = 0;
    while ((i < dt.Rows.Count) && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)) i++;
    if (i == dt.Rows.Count) return null;
    return DataRow2XWydrukiWersje(dt.Rows[i]);
    }
  catch {
    return null;
    }
  }

//**** Implementacja metody interfejsu Infra.Standardy.IKlasaDziedzinowa 

public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz) {
  // Returns null for any key.
  return null;
  }

public bool I_SprawdzPoprawnosc(string klucz) {
  // Returns false for any key.
  return false;
  }

public string I_PobierzOpis(string klucz) {
  // Returns an empty description for any key.
  return "";
  }

public string I_DajKlucz() {
  // Returns an empty key for every object.
  return "";
  }
}
}
