using System;
using System.Collections.Generic;
using System.Data;

using Infra;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Zmienne;
using Infra.XMLe;
using Infra.Logi;
using Infra.Narzedzia;
using Infra.Standardy;
using Infra.Wyjatki;
using Infra.Formy;

namespace Infra.KP.Dziedzinowa {
/// <summary>  Klasa reprezentujaca rekord tabeli KPTPrzychPIT  </summary>

[InitDb(), InitUpr()]
public class KPTPrzychPIT : IKlasaDziedzinowa {
   /// <summary>
   /// The object holds one link between an income code and an income field of a form, identified by
   /// year, income code, form symbol and form version.
   /// </summary>
   public  Nullable<int>    rok;
   public  string           kodPrzych;
   public  string           symbPit;
   public  Nullable<int>    numerWzoru;
   public  Nullable<int>    nrPolaPrzych;
   public  string           oper;
   public  Nullable<DateTime>    dataCzas;

 /// <summary>  Obiekt do obslugi bazy danych </summary>
 private static DostepBd baza;

 /// <summary>  Obiekt do obslugi uprawnien </summary>
 private static Uprawnienia upr;

/// <summary>  Pobiera rekordy z tabeli </summary>
///  <returns>  Zwraca DataSet  </returns>
///  <param name='ds'>  DataSet  </param>
///  <param name='kodPrzych'>  kodPrzych okresla wartosc pola KPTPrzychPIT.KodPrzych  </param>
public static DataSet DajRekordyByKodPrzych(DataSet ds, string kodPrzych) {
  // kodPrzych must not be null, because its Length sets the parameter size.
  baza.PolDajDS_DA("\r\n            SELECT        Rok, KodPrzych, SymbPit, NumerWzoru, NrPolaPrzych, Oper, DataCzas\r\n            FROM            KPTPrzychPIT" +
   "\r\n            WHERE        (KodPrzych = @0)\r\n            ", "KPTPrzychPIT", ds, kodPrzych, DbType.AnsiString, kodPrzych.Length);

  // This query selects NumerWzoru, so the in-memory key uses Rok, KodPrzych, SymbPit and
  // NumerWzoru, and two form versions of the same link fit in the result.
  ds.Tables["KPTPrzychPIT"].PrimaryKey = new DataColumn[] { ds.Tables["KPTPrzychPIT"].Columns["Rok"],
                                                            ds.Tables["KPTPrzychPIT"].Columns["KodPrzych"],
                                                            ds.Tables["KPTPrzychPIT"].Columns["SymbPit"],
                                                            ds.Tables["KPTPrzychPIT"].Columns["NumerWzoru"]};
  return ds;
}

/// <summary>  Sprawdza czy istnieje rekord in tabeli </summary>
///  <returns>  Zwraca bool okreslajaca czy obiekt istnieje juz w bazie danych  </returns>
///  <param name='rok'>  rok okresla wartosc pola KPTPrzychPIT.Rok  </param>
///  <param name='symbPit'>  symbPit okresla wartosc pola KPTPrzychPIT.SymbPit  </param>
///  <param name='numerWzoru'>  numerWzoru okresla wartosc pola KPTPrzychPIT.NumerWzoru  </param>
public static bool CzyIstniejeRokSymbolNumerw(Nullable<int> rok, string symbPit, Nullable<int> numerWzoru) {
  // Each nullable argument is sent as DBNull with size 1, and otherwise as Int16 with size 2 or as
  // an AnsiString sized to its length. Rok and NumerWzoru must therefore fit in a 16-bit integer.
  return baza.PolDajInt("select count(*) from KPTPrzychPIT where Rok=@0 AND SymbPit=@1 AND NumerWzoru=@2",
                        rok == null ? (object)DBNull.Value : (object)rok, DbType.Int16, (rok == null ? 1 : 2),
                        symbPit == null ? (object)DBNull.Value : (object)symbPit, DbType.AnsiString, symbPit==null?1:symbPit.Length,
                        numerWzoru == null ? (object)DBNull.Value : (object)numerWzoru, DbType.Int16, (numerWzoru == null ? 1 : 2)) > 0;
}


/// <summary>  Pobiera rekordy z tabeli </summary>
///  <returns>  Zwraca tablae obiektow lub wartosc NULL  </returns>
///  <param name='rok'>  rok okresla wartosc pola KPTPrzychPIT.Rok  </param>
///  <param name='symbPit'>  symbPit okresla wartosc pola KPTPrzychPIT.SymbPit  </param>
public static KPTPrzychPIT[] DajObiektyRokSymbol(Nullable<int> rok, string symbPit) {
    DataTable dt = baza.PolDajDT_DA("select rok, kodPrzych, symbPit, numerWzoru, nrPolaPrzych, oper, dataCzas from KPTPrzychPIT where Rok=@0 AND SymbPit=@1",
                                           rok == null ? (object)DBNull.Value : (object)rok, DbType.Int16, (rok == null ? 1 : 2),
                                           symbPit == null ? (object)DBNull.Value : (object)symbPit, DbType.AnsiString, symbPit==null?1:symbPit.Length);
    // An empty result gives null rather than an empty array, so callers must check for null before
    // iterating.
    if (dt.Rows.Count > 0) {
      List<KPTPrzychPIT> dziedz = new List<KPTPrzychPIT>();
      foreach(DataRow dr in dt.Rows)
        dziedz.Add(KPTPrzychPIT.DataRow2KPTPrzychPIT(dr));
      return dziedz.ToArray();
    }
    return null;
}

/// <summary>  Pobiera rekordy z tabeli </summary>
///  <returns>  Zwraca tablae obiektow lub wartosc NULL  </returns>
///  <param name='rok'>  rok okresla wartosc pola KPTPrzychPIT.Rok  </param>
///  <param name='symbPit'>  symbPit okresla wartosc pola KPTPrzychPIT.SymbPit  </param>
///  <param name='nrwzoru'>  nrwzoru okresla wartosc pola KPTPrzychPIT.NumerWzoru  </param>
public static KPTPrzychPIT[] DajObiektyRokSymbolWersjaWypelnionyPrzychod(Nullable<int> rok, string symbPit, Nullable<int> nrwzoru) {
    // The condition nrPolaPrzych > 0 leaves out links whose field number is NULL or zero, so only
    // income codes mapped to an actual form field are returned.
    DataTable dt = baza.PolDajDT_DA("select rok, kodPrzych, symbPit, numerWzoru, nrPolaPrzych, oper, dataCzas from KPTPrzychPIT where Rok=@0 AND SymbPit=@1 AND numerWzoru=@2 AND nrPolaPrzych >0",
                                           rok == null ? (object)DBNull.Value : (object)rok, DbType.Int16, (rok == null ? 1 : 2),
                                           symbPit == null ? (object)DBNull.Value : (object)symbPit, DbType.AnsiString, symbPit==null?1:symbPit.Length,
                                           nrwzoru == null ? (object)DBNull.Value : (object)nrwzoru, DbType.Int16, (nrwzoru == null ? 1 : 2));
    // As above, no matching rows gives null, not an empty array.
    if (dt.Rows.Count > 0) {
      List<KPTPrzychPIT> dziedz = new List<KPTPrzychPIT>();
      foreach(DataRow dr in dt.Rows)
        dziedz.Add(KPTPrzychPIT.DataRow2KPTPrzychPIT(dr));
      return dziedz.ToArray();
    }
    return null;
}



      /// <summary>  Pobiera wartość przychodu w momencie generowania obliczenia PITa </summary>
       public static KPTPrzychPIT DajObiektBezKoduPrzych(Nullable<int> rok, string symbPit, Nullable<int> numerWzoru) {
         DataTable dt = baza.PolDajDT_DA("select rok, kodPrzych, symbPit, numerWzoru, nrPolaPrzych, oper, dataCzas from KPTPrzychPIT where Rok=@0 AND SymbPit=@1 AND NumerWzoru=@2",
                                           rok == null ? (object)DBNull.Value : (object)rok, DbType.Int16, (rok == null ? 1 : 2),
                                           symbPit == null ? (object)DBNull.Value : (object)symbPit, DbType.AnsiString, symbPit==null?1:symbPit.Length,
                                           numerWzoru == null ? (object)DBNull.Value : (object)numerWzoru, DbType.Int16, (numerWzoru == null ? 1 : 2));

         KPTPrzychPIT k = null;
         if (dt.Rows.Count > 0) {
             // Only the first row is taken. Because the query ignores KodPrzych, several income
             // codes can match, and which one comes back depends on the row order the database
             // returns.
             k = DataRow2KPTPrzychPIT(dt.Rows[0]);
         }
         return k;
     }



/// <summary>  Pobiera maksymalny rok wydruku </summary>
/// <returns>  Zwraca numer maksymalnego roku wydruku  </returns>
public static int DajMaxRok() {
 // MAX(Rok) covers every form symbol and form version in the table.
 string SqlZap = "SELECT        MAX(Rok) AS rokMax\r\n                           FROM            KPTPrzychPIT";
 int nr;
 try {
  nr = baza.PolDajInt(SqlZap);
 } catch { nr = 0; }
 return nr;
}


/// <summary>  Ustawia obiekt obslugujacy baze danych </summary>
///  <param name='baza1'>  baza1 - obiekt obslugi bazy  </param>
public static void SetBaza(DostepBd baza1) {
  // Must be called before any static query, because every method uses this shared object.
  baza = baza1;
}

/// <summary>  Ustawia obiekt obslugujacy uprawnienia </summary>
///  <param name='upr1'>  upr1 - obiekt obslugi uprawnien  </param>
public static void SetUprawnienia(Uprawnienia upr1) {
  // Must be set before Dopisz, Modyfikuj or Usun, because they read upr.Login.
  upr = upr1;
}


/// <summary>  Konstruktor klasy. Inicjalizuje wszystkie wartosci pol w klasie </summary>
///  <param name='rok'>  rok okresla wartosc pola KPTPrzychPIT.Rok  </param>
///  <param name='kodPrzych'>  kodPrzych okresla wartosc pola KPTPrzychPIT.KodPrzych  </param>
///  <param name='symbPit'>  symbPit okresla wartosc pola KPTPrzychPIT.SymbPit  </param>
///  <param name='numerWzoru'>  numerWzoru okresla wartosc pola KPTPrzychPIT.NumerWzoru  </param>
///  <param name='nrPolaPrzych'>  nrPolaPrzych okresla wartosc pola KPTPrzychPIT.NrPolaPrzych  </param>
///  <param name='oper'>  oper okresla wartosc pola KPTPrzychPIT.Oper  </param>
///  <param name='dataCzas'>  dataCzas okresla wartosc pola KPTPrzychPIT.DataCzas  </param>
public KPTPrzychPIT(Nullable<int> rok, string kodPrzych, string symbPit, Nullable<int> numerWzoru, Nullable<int> nrPolaPrzych, string oper, Nullable<DateTime> dataCzas){
   this.rok = rok;
   this.kodPrzych = kodPrzych;
   this.symbPit = symbPit;
   this.numerWzoru = numerWzoru;
   this.nrPolaPrzych = nrPolaPrzych;
   this.oper = oper;
   this.dataCzas = dataCzas;
}

/// <summary>  Konstruktor klasy. Inicjalizuje wszystkie wartosci pol w klasie </summary>
public KPTPrzychPIT() {
}


/// <summary>  Pobiera wszystkie rekordy </summary>
///  <returns>  Zwraca DataSet z danymi  </returns>
///  <param name='ds'>  Dataset uzupelniany danymi  </param>
public static DataSet DajWszystko(DataSet ds) {
  baza.PolDajDS_DA("select rok, kodPrzych, symbPit, numerWzoru, nrPolaPrzych, oper, dataCzas from KPTPrzychPIT", "KPTPrzychPIT", ds);

  // Here NumerWzoru is loaded, so the in-memory key has the same four fields that DajObiekt and
  // CzyIstnieje use.
  ds.Tables["KPTPrzychPIT"].PrimaryKey = new DataColumn[] { ds.Tables["KPTPrzychPIT"].Columns["Rok"], ds.Tables["KPTPrzychPIT"].Columns["KodPrzych"], ds.Tables["KPTPrzychPIT"].Columns["SymbPit"], ds.Tables["KPTPrzychPIT"].Columns["NumerWzoru"]};
  return ds;
}


// klucz z 4 pol
/// <summary>  Pobiera obiekt z bazy o zadanym kluczu </summary>
///  <returns>  Zwraca obiekt lub wartosc NULL  </returns>
///  <param name='rok'>  rok okresla wartosc pola KPTPrzychPIT.Rok  </param>
///  <param name='kodPrzych'>  kodPrzych okresla wartosc pola KPTPrzychPIT.KodPrzych  </param>
///  <param name='symbPit'>  symbPit okresla wartosc pola KPTPrzychPIT.SymbPit  </param>
///  <param name='numerWzoru'>  numerWzoru okresla wartosc pola KPTPrzychPIT.NumerWzoru  </param>
public static KPTPrzychPIT DajObiekt(Nullable<int> rok, string kodPrzych, string symbPit, Nullable<int> numerWzoru) {
  DataTable dt = baza.PolDajDT_DA("select rok, kodPrzych, symbPit, numerWzoru, nrPolaPrzych, oper, dataCzas from KPTPrzychPIT where Rok=@0 AND KodPrzych=@1 AND SymbPit=@2 AND NumerWzoru=@3",
                                            rok == null ? (object)DBNull.Value : (object)rok, DbType.Int16, (rok == null ? 1 : 2),
                                            kodPrzych == null ? (object)DBNull.Value : (object)kodPrzych, DbType.AnsiString, kodPrzych==null?1:kodPrzych.Length,
                                            symbPit == null ? (object)DBNull.Value : (object)symbPit, DbType.AnsiString, symbPit==null?1:symbPit.Length,
                                            numerWzoru == null ? (object)DBNull.Value : (object)numerWzoru, DbType.Int16, (numerWzoru == null ? 1 : 2));

  KPTPrzychPIT dziedz = null;
  if (dt.Rows.Count > 0) {
    // The full four-field key normally matches at most one row, and only the first one is used.
    dziedz = DataRow2KPTPrzychPIT(dt.Rows[0]);
  }
  return dziedz;
}

/// <summary>  Sprawdza czy istnieje rekord w bazie </summary>
///  <returns>  Zwraca true jesli obiekt istnieje  </returns>
///  <param name='rok'>  rok okresla wartosc pola KPTPrzychPIT.Rok  </param>
///  <param name='kodPrzych'>  kodPrzych okresla wartosc pola KPTPrzychPIT.KodPrzych  </param>
///  <param name='symbPit'>  symbPit okresla wartosc pola KPTPrzychPIT.SymbPit  </param>
///  <param name='numerWzoru'>  numerWzoru okresla wartosc pola KPTPrzychPIT.NumerWzoru  </param>
public static bool CzyIstnieje(Nullable<int> rok, string kodPrzych, string symbPit, Nullable<int> numerWzoru) {
    return baza.PolDajInt("select count(*) from KPTPrzychPIT where Rok=@0 AND KodPrzych=@1 AND SymbPit=@2 AND NumerWzoru=@3",
                          rok == null ? (object)DBNull.Value : (object)rok, DbType.Int16, (rok == null ? 1 : 2),
                          kodPrzych == null ? (object)DBNull.Value : (object)kodPrzych, DbType.AnsiString, kodPrzych==null?1:kodPrzych.Length,
                          symbPit == null ? (object)DBNull.Value : (object)symbPit, DbType.AnsiString, symbPit==null?1:symbPit.Length,
                          numerWzoru == null ? (object)DBNull.Value : (object)numerWzoru, DbType.Int16, (numerWzoru == null ? 1 : 2)) > 0;
}

 /// <summary> Dopisuje rekord do bazy danych.
/// Zwraca true jesli operacja powiodla sie. </summary>
///  <returns>  Zwraca true jesli operacja powiodla sie. </returns>
  public bool Dopisz() {
    // DataCzas comes from the database server's GetDate(), and Oper is the current login, so the
    // dataCzas and oper fields of this object are not stored. The method returns true
    // unconditionally, so the result says nothing about how many rows were written.
    baza.PolBezW("insert into KPTPrzychPIT(Rok, KodPrzych, SymbPit, NumerWzoru, NrPolaPrzych, Oper, DataCzas) values " +
                  "(@0, @1, @2, @3, @4, @5, GetDate())",
                  rok == null ? (object)DBNull.Value : (object)rok, DbType.Int16, (rok == null ? 1 : 2),
                  kodPrzych == null ? (object)DBNull.Value : (object)kodPrzych, DbType.AnsiString, kodPrzych==null?1:kodPrzych.Length,
                  symbPit == null ? (object)DBNull.Value : (object)symbPit, DbType.AnsiString, symbPit==null?1:symbPit.Length,
                  numerWzoru == null ? (object)DBNull.Value : (object)numerWzoru, DbType.Int16, (numerWzoru == null ? 1 : 2),
                  nrPolaPrzych == null ? (object)DBNull.Value : (object)nrPolaPrzych, DbType.Int16, (nrPolaPrzych == null ? 1 : 2),
                  upr.Login, DbType.AnsiString, upr.Login.Length);
  return true;
}

 /// <summary>  Modyfikuje dane rekordu</summary>
///  <returns>  Zwraca true jesli operacja powiodla sie.  </returns>
  public bool Modyfikuj(){
    // The WHERE clause is built from the same field values as the SET list, so Rok, KodPrzych,
    // SymbPit and NumerWzoru keep their values and only NrPolaPrzych, Oper and DataCzas actually
    // change. To move a link to another key, delete it and insert it again.
    baza.PolBezW("update KPTPrzychPIT set Rok=@0, KodPrzych=@1, SymbPit=@2, NumerWzoru=@3, NrPolaPrzych=@4, Oper=@5, DataCzas=GetDate() where Rok=@6 and KodPrzych=@7 and SymbPit=@8 and NumerWzoru=@9",
                  rok == null ? (object)DBNull.Value : (object)rok, DbType.Int16, (rok == null ? 1 : 2),
                  kodPrzych == null ? (object)DBNull.Value : (object)kodPrzych, DbType.AnsiString, kodPrzych==null?1:kodPrzych.Length,
                  symbPit == null ? (object)DBNull.Value : (object)symbPit, DbType.AnsiString, symbPit==null?1:symbPit.Length,
                  numerWzoru == null ? (object)DBNull.Value : (object)numerWzoru, DbType.Int16, (numerWzoru == null ? 1 : 2),
                  nrPolaPrzych == null ? (object)DBNull.Value : (object)nrPolaPrzych, DbType.Int16, (nrPolaPrzych == null ? 1 : 2),
                  upr.Login, DbType.AnsiString, upr.Login.Length,
                  rok == null ? (object)DBNull.Value : (object)rok, DbType.Int16, (rok == null ? 1 : 2),
                  kodPrzych == null ? (object)DBNull.Value : (object)kodPrzych, DbType.AnsiString, kodPrzych==null?1:kodPrzych.Length,
                  symbPit == null ? (object)DBNull.Value : (object)symbPit, DbType.AnsiString, symbPit==null?1:symbPit.Length,
                  numerWzoru == null ? (object)DBNull.Value : (object)numerWzoru, DbType.Int16, (numerWzoru == null ? 1 : 2));
   return true;
  }

/// <summary>  Usuwa rekord z bazy </summary>
/// <returns>  Zwraca true gdy operacja powiodlas sie  </returns>
  public bool Usun() {
   baza.OtworzPolaczenie();
   bool transakcja;
   // The result is true only when this call opened the transaction itself, and only then does this
   // method commit or roll back and close the connection; a transaction opened by an outer caller
   // is left for that caller to finish.
   transakcja = baza.OtworzTransakcje();
    // Modyfikuj stores the current login anyway, and it writes the server's GetDate() rather than
    // this local time, so this field only matters to code that reads the object afterwards.
    oper = upr.Login;
    dataCzas = DateTime.Now;
    try {
     // Stamps the current login and server time onto the row before deleting it, inside the same
     // transaction, so the last operator and time are written just before removal and both steps
     // commit or roll back together.
     Modyfikuj();
     baza.PolBezW("delete from KPTPrzychPIT where Rok=@0 and KodPrzych=@1 and SymbPit=@2 and NumerWzoru=@3 ",
                  rok == null ? (object)DBNull.Value : (object)rok, DbType.Int16, (rok == null ? 1 : 2),
                  kodPrzych == null ? (object)DBNull.Value : (object)kodPrzych, DbType.AnsiString, kodPrzych==null?1:kodPrzych.Length,
                  symbPit == null ? (object)DBNull.Value : (object)symbPit, DbType.AnsiString, symbPit==null?1:symbPit.Length,
                  numerWzoru == null ? (object)DBNull.Value : (object)numerWzoru, DbType.Int16, (numerWzoru == null ? 1 : 2));
     if (transakcja) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
    } catch (Exception ex) {
     if (transakcja) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
     throw ex;
    }
    return true;
  }

 /// <summary>  Ustawia pola w klasie na podstawie wiersza wczytanego z bazy danych  </summary>
 ///  <returns>  Zwraca klase Dziedzinowa z ustawionymi polami  </returns>
 ///  <param name='dr'>  Wiersz tabeli  </param>
public static KPTPrzychPIT DataRow2KPTPrzychPIT(DataRow dr) {
  try {
    KPTPrzychPIT dziedz = new KPTPrzychPIT();
   // Each field is read in its own try block, so a value that fails to parse leaves only that
   // field at null and the rest of the row is still filled in.
   try { dziedz.rok = dr.IsNull("Rok") ? default(Nullable<int>) : int.Parse(dr["Rok"].ToString()); } catch { }
   try { dziedz.kodPrzych = dr.IsNull("KodPrzych") ? null : dr["KodPrzych"].ToString(); } catch { }
   try { dziedz.symbPit = dr.IsNull("SymbPit") ? null : dr["SymbPit"].ToString(); } catch { }
   try { dziedz.numerWzoru = dr.IsNull("NumerWzoru") ? default(Nullable<int>) : int.Parse(dr["NumerWzoru"].ToString()); } catch { }
   try { dziedz.nrPolaPrzych = dr.IsNull("NrPolaPrzych") ? default(Nullable<int>) : int.Parse(dr["NrPolaPrzych"].ToString()); } catch { }
   try { dziedz.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
   // The date goes through ToString and DateTime.Parse, so it is read back using the current
   // culture's format and may lose precision below one second.
   try { dziedz.dataCzas = dr.IsNull("DataCzas") ? default(Nullable<DateTime>) : DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
    return dziedz;
   }
   catch {
    return null;
   }
  }

 /// <summary>  Pokazuje na którym miejscu znajduje się wskazany obiekt  </summary>
 ///  <returns>  Zwraca numer pozycji obiektu w tabeli  </returns>
 ///  <param name='x'>  obiekt  </param>
 ///  <param name='dt'>  talboa w której jest szukany obiekt  </param>
 public static int SzukajPozWDT(KPTPrzychPIT x, DataTable dt) {
  if (x != null) {
   int poz = 0;
   // Rows are compared by the text form of each key field. A null Nullable<int> and a DBNull cell
   // both give an empty string, so a null rok on the object matches a NULL Rok in the table. The
   // object's kodPrzych and symbPit must not be null, because ToString is called on them.
   while((poz < dt.Rows.Count)&&
         (dt.Rows[poz]["Rok"].ToString() != x.rok.ToString()||
          dt.Rows[poz]["KodPrzych"].ToString() != x.kodPrzych.ToString()||
          dt.Rows[poz]["SymbPit"].ToString() != x.symbPit.ToString()||
          dt.Rows[poz]["NumerWzoru"].ToString() != x.numerWzoru.ToString())
        ) poz++;
   // Returns the index of the first matching row, or -1 when no row matches or x is null.
   if (poz != dt.Rows.Count){ return poz; }
   else { return -1; }
  } else {
   return -1;
  }
 }

/// <summary>  Pokazuje dane o obiekcie  </summary>
 ///  <returns>  Zwraca obiekt KPTPrzychPIT  </returns>
 ///  <param name='nazwaKolumny'>  String zawierajacy nazwe kolumny z bazy danych  </param>
 ///  <param name='wartKolumny'>  String zawierajacy wartosc w odpowiedniej kolumnie  </param>
 ///  <param name='dt'>  tabela w której jest szukany obiekt  </param>
 public static KPTPrzychPIT SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt) {
  try {
   int poz = 0;
   while((poz < dt.Rows.Count)&&
         (dt.Rows[poz][nazwaKolumny].ToString() != wartKolumny)
        ) poz++;
   // Returns the first row whose column text equals wartKolumny. An unknown column name throws
   // inside the try block and gives null.
   if (poz != dt.Rows.Count){ return DataRow2KPTPrzychPIT(dt.Rows[poz]); }
   else { return null; }
  } catch {
   return null;
  }
 }

     #region EDytor_styl

/// <summary> Zwaraca obiekt odowiedni do klucza  </summary>
///  <returns>  Zwraca obiekt do klucza </returns>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz) {  return null; }

/// <summary> Sprawdza poprawność obiektu  </summary>
///  <returns>  Zwraca true- sukces </returns>
        public bool I_SprawdzPoprawnosc(string klucz) {  return false; }

/// <summary> Zwraca opis obiektu </summary>
///  <returns>  Zwraca opis obiektu </returns>
        public string I_PobierzOpis(string klucz) {  return ""; }

/// <summary> Zwraca kluycz główny obiektu </summary>
///  <returns>  Zwraca kluycz główny obiektu </returns>
        public string I_DajKlucz() {  return ""; }

     #endregion

 } // KPTPrzychPIT
} // Infra.KP.Dziedzinowa
