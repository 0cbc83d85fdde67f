/*
 * Maps rows of the XTabKursowBanki table to objects and back. Every query runs through the shared
 * static DostepBd, and writes take the operator login from the shared Uprawnienia, so SetBaza and
 * SetUprawnienia must run before any other member. Reads either fill a caller-supplied DataSet
 * table keyed on OkresO plus TKursuBank, or build single objects through DataRow2XTabKursowBanki.
 * Statement parameters are passed as flat triples of value, DbType and size. The form-oriented
 * queries limit results to the current firm period in CntrlXOkresy.okresFirmy.
 */
using System;
using System.Data;
using Infra.Bazy;

namespace Infra.GarmeTor
{

[Formy.InitDb]
[Formy.InitUpr]
public class XTabKursowBanki: Standardy.IKlasaDziedzinowa
{
/// <summary>
/// First half of the two-column key used in every WHERE clause and primary key; it is always bound
/// as DbType.Int16 with size 2.
/// </summary>
public int? okresO;
/// <summary>
/// Second half of the key; a null here is bound as DBNull, and SzukajPozWDT throws on it.
/// </summary>
public string tKursuBank;
/// <summary>
/// Table kind; the form queries map the codes '1', '2' and '3' to display names and show an error
/// label for any other value.
/// </summary>
public char? rodzTab;
public string kodDostepu;
public string bankNazwa;
public DateTime? dataCzasTran;
public string operTran;
public char? statusTran;
public string http;
/// <summary>
/// Dopisz ignores this and the creation date below, writing the login and server time instead;
/// Modyfikuj writes both back from the fields.
/// </summary>
public string operZaloz;
public DateTime? dataCzasZaloz;
/// <summary>
/// On insert and update this and dataCzas come from upr.Login and GetDate(), not from the fields.
/// </summary>
public string oper;
public DateTime? dataCzas;

/// <summary>
/// Shared by all instances and all static methods; it stays null until SetBaza is called.
/// </summary>
static DostepBd baza;
static Infra.Bezpieczenstwo.Uprawnienia upr;
/// <summary>
/// Both setters only store the reference; later calls replace it for every user of the class.
/// </summary>
public static void SetBaza(DostepBd baza1) { baza = baza1; }
public static void SetUprawnienia(Bezpieczenstwo.Uprawnienia upr1)
    { upr = upr1; }

////////////////////////////////////////////////////////////////////////
// Konstruktor: konieczny przy przepisywaniu XOkresyFirmy na obiekt klasy dziedzinowej //
////////////////////////////////////////////////////////////////////////
public XTabKursowBanki(int? okresO, string tKursuBank, char? rodzTab, string kodDostepu, string bankNazwa, DateTime? dataCzasTran, string operTran, char? statusTran, string http, string operZaloz, DateTime? dataCzasZaloz, string oper, DateTime? dataCzas)
{
	// Copies each argument as given, with no checks or defaults.
	this.okresO = okresO;
	 this.tKursuBank = tKursuBank;
	 this.rodzTab = rodzTab;
	 this.kodDostepu = kodDostepu;
	 this.bankNazwa = bankNazwa;
	 this.dataCzasTran = dataCzasTran;
	 this.operTran = operTran;
	 this.statusTran = statusTran;
	 this.http = http;
	 this.operZaloz = operZaloz;
	 this.dataCzasZaloz = dataCzasZaloz;
	 this.oper = oper;
	 this.dataCzas = dataCzas;
}

////////////////////////////////////////////////////
// Konstruktor: nie robi nic. Wymagany przy deserializacji //
////////////////////////////////////////////////////
public XTabKursowBanki() {}

/////////////////////////////////////////////////
// Funkcja do pobierania wszystkich rekordów XTabKursowBanki //
/////////////////////////////////////////////////
public static System.Data.DataSet DajWszystko(DataSet ds)
{
    // Fills or adds the "XTabKursowBanki" table inside the caller's DataSet rather than creating a
    // new one.
    baza.PolDajDS_DA(@"select okresO, tKursuBank, rodzTab, kodDostepu, bankNazwa, dataCzasTran, operTran, statusTran, http, operZaloz, dataCzasZaloz, oper, dataCzas from XTabKursowBanki", "XTabKursowBanki", ds);
    // DataTable column lookup by name ignores case, so "OkresO" finds the selected okresO column;
    // the key enables Rows.Find on the pair and rejects duplicate pairs in the table.
    ds.Tables["XTabKursowBanki"].PrimaryKey = new DataColumn[] { ds.Tables["XTabKursowBanki"].Columns["OkresO"], ds.Tables["XTabKursowBanki"].Columns["TKursuBank"]};
    return ds;
}
/////////////////////////////////////////////////////////////////////
// Funkcja do pobierania wybranego obiektu XTabKursowBanki //
/////////////////////////////////////////////////////////////////////
public static XTabKursowBanki DajObiekt(int?okresO, string tKursuBank)
{
    // A null argument is sent as DBNull with size 1; otherwise the sizes are 2 for the period and
    // the string length for the symbol.
    System.Data.DataTable dt = baza.PolDajDT_DA(@"select okresO, tKursuBank, rodzTab, kodDostepu, bankNazwa, dataCzasTran, operTran, statusTran, http, operZaloz, dataCzasZaloz, oper, dataCzas from XTabKursowBanki where OkresO=@0 AND TKursuBank=@1", new object[] {okresO == null?(object)DBNull.Value:(object)(okresO),DbType.Int16,(okresO == null ? 1 : 2), tKursuBank == null ? (object)DBNull.Value: tKursuBank,DbType.AnsiString, (tKursuBank == null ? 1 : tKursuBank.Length)});
    XTabKursowBanki ret = null;
    // Only the first row is converted; with no match the method returns null.
    if (dt.Rows.Count > 0)
         ret = DataRow2XTabKursowBanki(dt.Rows[0]);
    return ret;
}
//////////////////////////////
// Funkcja sprawdzająca, czy dany rekord istnieje w XTabKursowBanki //
//////////////////////////////
public static bool CzyIstnieje(int?okresO, string tKursuBank)
{
    // Counts rows with the given key and reports true for any count above zero.
    return (int)baza.PolDajInt(@"select count(*) from XTabKursowBanki where OkresO=@0 AND TKursuBank=@1", new object[] {okresO == null?(object)DBNull.Value:(object)(okresO),DbType.Int16,(okresO == null ? 1 : 2), tKursuBank == null ? (object)DBNull.Value: tKursuBank,DbType.AnsiString, (tKursuBank == null ? 1 : tKursuBank.Length)}) > 0; 
}

///////////////////////////////////////////////////
// Funkcja do dodawania nowego rekordu do XTabKursowBanki //
///////////////////////////////////////////////////
public bool Dopisz()
{
     // The insert has eleven parameters, @0 to @10, in 33 array entries: OperZaloz (@9) and Oper
     // (@10) both receive upr.Login, and both date columns use the server's GetDate(). The method
     // returns true whenever PolBezW returns.
     baza.PolBezW(@"insert into XTabKursowBanki(OkresO, TKursuBank, RodzTab, KodDostepu, BankNazwa, DataCzasTran, OperTran, StatusTran, Http, OperZaloz, DataCzasZaloz, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, GetDate(), @10, GetDate())", new object[] {okresO == null?(object)DBNull.Value:(object)(okresO),DbType.Int16,(okresO == null ? 1 : 2), tKursuBank == null ? (object)DBNull.Value: tKursuBank,DbType.AnsiString, (tKursuBank == null ? 1 : tKursuBank.Length), rodzTab == null?(object)DBNull.Value:(object)(rodzTab),DbType.StringFixedLength,(rodzTab == null ? 1 : 1), kodDostepu == null ? (object)DBNull.Value: kodDostepu,DbType.AnsiString, (kodDostepu == null ? 1 : kodDostepu.Length), bankNazwa == null ? (object)DBNull.Value: bankNazwa,DbType.AnsiString, (bankNazwa == null ? 1 : bankNazwa.Length), dataCzasTran == null?(object)DBNull.Value:(object)(dataCzasTran),DbType.DateTime,(dataCzasTran == null ? 1 : 4), operTran == null ? (object)DBNull.Value: operTran,DbType.AnsiString, (operTran == null ? 1 : operTran.Length), statusTran == null?(object)DBNull.Value:(object)(statusTran),DbType.StringFixedLength,(statusTran == null ? 1 : 1), http == null ? (object)DBNull.Value: http,DbType.AnsiString, (http == null ? 1 : http.Length), upr.Login,DbType.AnsiString, (upr.Login.Length), upr.Login,DbType.AnsiString, (upr.Login.Length) });
    return true;
}

///////////////////////////////////////////////////
// Funkcja do modyfikowania rekordu w XTabKursowBanki //
///////////////////////////////////////////////////
public bool Modyfikuj()
{
     // The key fields appear twice, in SET (@0, @1) and in WHERE (@12, @13), with the same values,
     // so this rewrites the row matching the current key and cannot change the key itself. An
     // object built with the empty constructor writes nulls into the creation columns, while one
     // loaded by DajObiekt keeps them.
     baza.PolBezW(@"update XTabKursowBanki set OkresO=@0, TKursuBank=@1, RodzTab=@2, KodDostepu=@3, BankNazwa=@4, DataCzasTran=@5, OperTran=@6, StatusTran=@7, Http=@8, OperZaloz=@9, DataCzasZaloz=@10, Oper=@11, DataCzas=GetDate() where OkresO=@12 and TKursuBank=@13", new object[] {okresO == null?(object)DBNull.Value:(object)(okresO),DbType.Int16,(okresO == null ? 1 : 2), tKursuBank == null ? (object)DBNull.Value: tKursuBank,DbType.AnsiString, (tKursuBank == null ? 1 : tKursuBank.Length), rodzTab == null?(object)DBNull.Value:(object)(rodzTab),DbType.StringFixedLength,(rodzTab == null ? 1 : 1), kodDostepu == null ? (object)DBNull.Value: kodDostepu,DbType.AnsiString, (kodDostepu == null ? 1 : kodDostepu.Length), bankNazwa == null ? (object)DBNull.Value: bankNazwa,DbType.AnsiString, (bankNazwa == null ? 1 : bankNazwa.Length), dataCzasTran == null?(object)DBNull.Value:(object)(dataCzasTran),DbType.DateTime,(dataCzasTran == null ? 1 : 4), operTran == null ? (object)DBNull.Value: operTran,DbType.AnsiString, (operTran == null ? 1 : operTran.Length), statusTran == null?(object)DBNull.Value:(object)(statusTran),DbType.StringFixedLength,(statusTran == null ? 1 : 1), http == null ? (object)DBNull.Value: http,DbType.AnsiString, (http == null ? 1 : http.Length), operZaloz == null ? (object)DBNull.Value: operZaloz,DbType.AnsiString, (operZaloz == null ? 1 : operZaloz.Length), dataCzasZaloz == null?(object)DBNull.Value:(object)(dataCzasZaloz),DbType.DateTime,(dataCzasZaloz == null ? 1 : 4), upr.Login,DbType.AnsiString, (upr.Login.Length), okresO == null?(object)DBNull.Value:(object)(okresO),DbType.Int16,(okresO == null ? 1 : 2), tKursuBank == null ? (object)DBNull.Value: tKursuBank,DbType.AnsiString, (tKursuBank == null ? 1 : tKursuBank.Length) });
    return true;
}

///////////////////////////////////////////////////
// Funkcja do usuwania rekordu w XTabKursowBanki //
///////////////////////////////////////////////////
public bool Usun()
{
    // The connection is opened before the transaction so that the update and the delete share it.
    baza.OtworzPolaczenie();
    // Only when this returns true does Usun commit or roll back and close; otherwise it leaves
    // both open.
    bool trans = baza.OtworzTransakcje();
    // These assignments update the in-memory object; the row itself gets Oper from upr.Login and
    // DataCzas from GetDate() inside Modyfikuj.
    oper = upr.Login;
    dataCzas = DateTime.Now;
    try
    {
	    // Stamps the deleting operator and time on the row before it is removed, within the same
	    // transaction.
	    Modyfikuj();
        baza.PolBezW(@"delete from XTabKursowBanki where OkresO=@0 and TKursuBank=@1 ", 
		new object[] {okresO == null?(object)DBNull.Value:(object)(okresO),DbType.Int16,(okresO == null ? 1 : 2), tKursuBank == null ? (object)DBNull.Value: tKursuBank,DbType.AnsiString, (tKursuBank == null ? 1 : tKursuBank.Length)});
        // Commit happens only after both statements succeeded.
        if (trans)
        {
            baza.ZamknijTransakcje(true);
            baza.ZamknijPolaczenie();
        }
    }
    catch (Exception ex)
    {
        // Any failure of the update or delete rolls both back when this call owns the transaction.
        if (trans)
        {
            baza.ZamknijTransakcje(false);
            baza.ZamknijPolaczenie();
        }
        // Rethrows after cleanup so the caller still sees the failure.
        throw ex;
    }
    return true;
}

//////////////////////////////////////////////////////////
// funkcja do przekopiowania DataRow do XTabKursowBanki //
//////////////////////////////////////////////////////////
public static XTabKursowBanki DataRow2XTabKursowBanki(DataRow dr)
{
    try
    {
        // Each column is read in its own try, so a missing column, an unparsable value or DBNull
        // leaves just that field at its default. DBNull.ToString() gives an empty string, so
        // Int32.Parse fails and [0] throws. For example, a null RodzTab cell yields rodzTab ==
        // null, while a cell holding "2" yields '2'.
        XTabKursowBanki ret = new XTabKursowBanki();
        try {ret.okresO = Int32.Parse(dr["OkresO"].ToString());} catch{} // Konwersja XOkresyFirmy TabEF
        try {ret.tKursuBank = dr["TKursuBank"].ToString();} catch{} // Konwersja Text TabEF
        try {ret.rodzTab = dr["RodzTab"].ToString()[0];} catch{} // Konwersja Text TabEF
        try {ret.kodDostepu = dr["KodDostepu"].ToString();} catch{} // Konwersja Text TabEF
        try {ret.bankNazwa = dr["BankNazwa"].ToString();} catch{} // Konwersja Text TabEF
        // DateTime values go through ToString and DateTime.Parse, both using the current culture,
        // so the round trip depends on that culture matching on both sides.
        try {ret.dataCzasTran = DateTime.Parse(dr["DataCzasTran"].ToString());} catch{} // Konwersja DateTime TabEF
        try {ret.operTran = dr["OperTran"].ToString();} catch{} // Konwersja Text TabEF
        try {ret.statusTran = dr["StatusTran"].ToString()[0];} catch{} // Konwersja Text TabEF
        try {ret.http = dr["Http"].ToString();} catch{} // Konwersja Text TabEF
        try {ret.operZaloz = dr["OperZaloz"].ToString();} catch{} // Konwersja Text TabEF
        try {ret.dataCzasZaloz = DateTime.Parse(dr["DataCzasZaloz"].ToString());} catch{} // Konwersja DateTime TabEF
        try {ret.oper = dr["Oper"].ToString();} catch{} // Konwersja UserName TabEF
        try {ret.dataCzas = DateTime.Parse(dr["DataCzas"].ToString());} catch{} // Konwersja DateTime TabEF
        return ret;
    }
    catch
    {
        return null; 
    }
}
////////////////////////////////////////////////////////////
// Funkcja do przeszukiwania pozycji obiektu w DataTable. //
// Zwraca pozycję danego obiektu, a jeśli w nie istnieje zwraca -1 //
////////////////////////////////////////////////////////////
public static int SzukajPozWDT(XTabKursowBanki x, System.Data.DataTable dt)
{
    if (x != null)
    {
        int i;
        // Scans linearly, comparing string forms of both key columns. Example: okresO 5 matches a
        // cell whose text is "5". A null okresO becomes "" and so matches a DBNull cell, while a
        // null tKursuBank throws.
        for (i = 0; i < dt.Rows.Count && (dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString() || dt.Rows[i]["TKursuBank"].ToString() != x.tKursuBank.ToString()); i++) {}
        // i equals Rows.Count only when the loop ran past the end without a match; the result is
        // the index of the first match.
        if (i != dt.Rows.Count) 
            return i;
        return -1;
    }
    // A null object is reported the same way as an absent one.
    return -1;
}
////////////////////////////////////////////////////////////
// Funkcja do przeszukiwania DataTable po wartości któregoś pola. //
// Zwraca obóekt, a w przypadku niepowodzenia zwraca null //
////////////////////////////////////////////////////////////
public static XTabKursowBanki SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
{
    try
    {
        int i;
        // Compares the cell's ToString against the given text, so dates and numbers must be given
        // in their current-culture string form. An unknown column name throws inside the try and
        // ends as null.
        for (i = 0; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) {}
        if (i == dt.Rows.Count) 
           return null;
        // Returns the first matching row converted to an object.
        return DataRow2XTabKursowBanki(dt.Rows[i]);
    }
    catch
    {
        return null;
    }
}
////////////////////////////////////////////////////////
// Listing Standardów - nie zawiera funkcji ProPobierzObiekt, //
// ProSprawdzPoprawność - właściwe dla klas zawierających dane //
////////////////////////////////////////////////////////
public Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz) {return null;}
/// <summary>
/// These interface members return fixed values: no object, false for validity, and empty strings
/// for description and key.
/// </summary>
public bool I_SprawdzPoprawnosc(string klucz) {return false;}

public string I_PobierzOpis(string klucz) { return ""; }
public string I_DajKlucz()
{
    string ret = "";
    return ret;
}

////////////////////////////////////////////////////////////////////////////
// Zmodyfikowane funkcje dla formularzy z GarmeTor.XTabKursowBanki - używające //
//okresu firmy i nazw pól odpowiednich dla planistów //
////////////////////////////////////////////////////////////////////////////

/////////////////////////////////////////////////
// Funkcja do pobierania wszystkich rekordów XTabKursowBanki dla formularzy//
/////////////////////////////////////////////////
public static System.Data.DataSet DajWszystkoFrmXTabKursowBanki(DataSet ds)
{
    // Limited to the current firm period and sorted by symbol. The RodzTab column here holds the
    // display label instead of the one-character code.
    baza.PolDajDS_DA(@"
select 
okresO, 
tKursuBank, 
CASE(rodzTab) WHEN '1' THEN 'Tabela kursów kupna, sprzedaży' WHEN '2' THEN 'Tabela kursów średnich NBP' WHEN '3' THEN 'Tabela kursów celnych' ELSE 'Błąd - rodzaj tabeli' END as RodzTab, 
kodDostepu, 
bankNazwa, 
dataCzasTran, 
operTran, 
statusTran, 
http, 
operZaloz, 
dataCzasZaloz, 
oper, 
dataCzas 
from XTabKursowBanki WHERE OkresO=@0 ORDER BY TKursuBank", "XTabKursowBanki", ds, new object[] {CntrlXOkresy.okresFirmy.okresO,DbType.Int16,2});
    ds.Tables["XTabKursowBanki"].PrimaryKey = new DataColumn[] { ds.Tables["XTabKursowBanki"].Columns["OkresO"], ds.Tables["XTabKursowBanki"].Columns["TKursuBank"]};
    return ds;
}

/// <summary>
/// The WHERE clause filters on the stored code, which is passed as a one-character DbType.String,
/// while the output column shows the label.
/// </summary>
public static System.Data.DataSet DajWszystkoFrmXTabKursowBankiRodzTab(DataSet ds, char rodzTab)
{
    baza.PolDajDS_DA(@"
select 
okresO, 
tKursuBank, 
CASE(rodzTab) WHEN '1' THEN 'Tabela kursów kupna, sprzedaży' WHEN '2' THEN 'Tabela kursów średnich NBP' WHEN '3' THEN 'Tabela kursów celnych' ELSE 'Błąd - rodzaj tabeli' END as RodzTab, 
kodDostepu, 
bankNazwa, 
dataCzasTran, 
operTran, 
statusTran, 
http, 
operZaloz, 
dataCzasZaloz, 
oper, 
dataCzas 
from XTabKursowBanki WHERE OkresO=@0 and RodzTab=@1 ORDER BY TKursuBank", "XTabKursowBanki", ds, new object[] {CntrlXOkresy.okresFirmy.okresO,DbType.Int16,2,rodzTab,DbType.String,1});
    ds.Tables["XTabKursowBanki"].PrimaryKey = new DataColumn[] { ds.Tables["XTabKursowBanki"].Columns["OkresO"], ds.Tables["XTabKursowBanki"].Columns["TKursuBank"]};
    return ds;
}

/////////////////////////////////////////////////
// Funkcja do pobierania wszystkich rekordów XTabKursowBanki dla formularzy//
/////////////////////////////////////////////////
public static System.Data.DataSet DajWszystkoFrmXTabKursowWalut(DataSet ds)
{
    // Same period filter and order as the form query above, but RodzTab keeps the raw code.
    baza.PolDajDS_DA(@"
select 
okresO, 
tKursuBank, 
RodzTab, 
kodDostepu, 
bankNazwa, 
dataCzasTran, 
operTran, 
statusTran, 
http, 
operZaloz, 
dataCzasZaloz, 
oper, 
dataCzas 
from XTabKursowBanki WHERE OkresO=@0 ORDER BY TKursuBank", "XTabKursowBanki", ds, new object[] {CntrlXOkresy.okresFirmy.okresO,DbType.Int16,2});
    ds.Tables["XTabKursowBanki"].PrimaryKey = new DataColumn[] { ds.Tables["XTabKursowBanki"].Columns["OkresO"], ds.Tables["XTabKursowBanki"].Columns["TKursuBank"]};
    return ds;
}

/////////////////////////////////////////////////
// Funkcja do pobierania tabeli kursów o podanym symbolu dla formularza //
/////////////////////////////////////////////////
public static System.Data.DataSet DajWszystkoFrmXTabKursowWalut(DataSet ds, string tKursuBank)
{
    // Adds a filter on the symbol; a null tKursuBank throws on .Length before any query runs.
    baza.PolDajDS_DA(@"
select 
okresO, 
tKursuBank, 
RodzTab, 
kodDostepu, 
bankNazwa, 
dataCzasTran, 
operTran, 
statusTran, 
http, 
operZaloz, 
dataCzasZaloz, 
oper, 
dataCzas 
from XTabKursowBanki WHERE OkresO=@0 AND TKursuBank=@1 ORDER BY TKursuBank", "XTabKursowBanki", ds, new object[] {CntrlXOkresy.okresFirmy.okresO,DbType.Int16,2,tKursuBank,DbType.String,tKursuBank.Length});
    ds.Tables["XTabKursowBanki"].PrimaryKey = new DataColumn[] { ds.Tables["XTabKursowBanki"].Columns["OkresO"], ds.Tables["XTabKursowBanki"].Columns["TKursuBank"]};
    return ds;
}


/////////////////////////////////////////////////
// Funkcja sprawdzająca, czy istnieje banK który jest ustawiony do RodzTab 2 //
/////////////////////////////////////////////////
public static bool CzyJestRodzTab2()
{
    // Reports whether the current period has any row with RodzTab 2.
    return (int)baza.PolDajInt(@"select count(*) from XTabKursowBanki where RodzTab=2 and OkresO=@0", new object[] { CntrlXOkresy.okresFirmy.okresO, DbType.Int16, 2 }) > 0;
}
/////////////////////////////////////////////////
// Funkcja sprawdzająca, czy istnieje banK który jest ustawiony do RodzTab 3 //
/////////////////////////////////////////////////
public static bool CzyJestRodzTab3()
{
    // Same check for RodzTab 3.
    return (int)baza.PolDajInt(@"select count(*) from XTabKursowBanki where RodzTab=3 and OkresO=@0", new object[] { CntrlXOkresy.okresFirmy.okresO, DbType.Int16, 2 }) > 0;
}

/////////////////////////////////////////////////
// Funkcja pobierająca bank ustawiony w rodzTab 2 //
/////////////////////////////////////////////////
public static XTabKursowBanki DajBankRodzTab2()
{
    // There is no ORDER BY, so if several rows match, which one becomes the result is not fixed;
    // with none the method returns null.
    DataTable dt = baza.PolDajDT_DA(@"select * from XTabKursowBanki where RodzTab=2 and OkresO=@0", new object[] { CntrlXOkresy.okresFirmy.okresO, DbType.Int16, 2 });
    if (dt.Rows.Count > 0)
        return DataRow2XTabKursowBanki(dt.Rows[0]);
    return null;
}

/////////////////////////////////////////////////
// Funkcja pobierająca bank ustawiony w rodzTab 3 //
/////////////////////////////////////////////////
public static XTabKursowBanki DajBankRodzTab3()
{
    // Same lookup as above for RodzTab 3, again taking the first row returned.
    DataTable dt = baza.PolDajDT_DA(@"select * from XTabKursowBanki where RodzTab=3 and OkresO=@0", new object[] { CntrlXOkresy.okresFirmy.okresO, DbType.Int16, 2 });
    if (dt.Rows.Count > 0)
        return DataRow2XTabKursowBanki(dt.Rows[0]);
    return null;
}

/////////////////////////////////////////////////
// Funkcja do pobierania wszystkich rekordów XTabKursowBanki zgodnie z rodzTab //
/////////////////////////////////////////////////
public static System.Data.DataSet DajWszystkoRodzTab(DataSet ds, char rodzTab)
{
    // Parameter order differs from the form queries: the code is @0 and the period @1, matching
    // the array order. Rows keep the raw RodzTab code.
    baza.PolDajDS_DA(@"select okresO, tKursuBank, rodzTab, kodDostepu, bankNazwa, dataCzasTran, operTran, statusTran, http, operZaloz, dataCzasZaloz, oper, dataCzas from XTabKursowBanki where RodzTab=@0 and OkresO=@1", "XTabKursowBanki", ds, new object[] { rodzTab,DbType.String,1,CntrlXOkresy.okresFirmy.okresO,DbType.Int16,2 });
    ds.Tables["XTabKursowBanki"].PrimaryKey = new DataColumn[] { ds.Tables["XTabKursowBanki"].Columns["OkresO"], ds.Tables["XTabKursowBanki"].Columns["TKursuBank"]};
    return ds;
}

 
}//Koniec klasy XTabKursowBanki


}//Koniec namespace Infra.GarmeTor
