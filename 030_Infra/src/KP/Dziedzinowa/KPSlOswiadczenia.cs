using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

using Infra.Formy;

namespace Infra.KP.Dziedzinowa
{
	/// <summary>
	/// Struktura obejmuje składowe rekordu i procedury dostępu do pojedynczego obiektu
	/// </summary>
	[InitDb]
	[InitUpr]
	public class KPSlOswiadczenia : IKlasaDziedzinowa
	{
		// *****************  Jawnie deklarowane składowe
/*
*   Description of table KPSlOswiadczenia
*   Created on 22.05.11
*
*   Columns:
*   Dotyczy : char(1): NOT NULL
*   NrOswiadczenia : smallint: NOT NULL
*   Opis : varchar(50)
*   FormatInf : char(1)
*   ListaWartosci : varchar(500)
*   Oper : varchar(12)
*   DataCzas : smalldatetime
*/
  public char? dotyczy;
  public int? nrOswiadczenia;
  public string opis;
  public char? formatInf;
  public string listaWartosci;
  public string oper;
  public DateTime? dataCzas;

 /// <summary>
 /// Both static fields are shared by every instance and must be set through SetBaza and
 /// SetUprawnienia before any database method is called.
 /// </summary>
 private static Infra.Bazy.DostepBd baza;

 /// <summary>
 /// Ustala klasę dostępu do bazy
 /// </summary>
 /// <param name="baza1">Poprawny obiekt bazy</param>
 public static void SetBaza(Infra.Bazy.DostepBd baza1)
 {
	baza = baza1;
 }

 private static Uprawnienia upr;

 /// <summary>
 /// Ustala obyiekt uprawnień
 /// </summary>
 /// <param name="upr1">Poprawny obiekt uprawnień</param>
 public static void SetUprawnienia(Uprawnienia upr1)
 {
	upr = upr1;
 }

 /// <summary>
 /// Konstruktor klasy KPSlOswiadczenia.
 /// </summary>
 /// <param name="dotyczy">Dotyczy</param>
 /// <param name="nrOswiadczenia">Nr oświadczenia</param>
 /// <param name="opis">Opis</param>
 /// <param name="formatInf">Format informacji</param>
 /// <param name="listaWartosci">Lista wartości</param>
 /// <param name="oper">Operator, ktory zmienil dane</param>
 /// <param name="dataCzas">Data i czas modyfikacji danych</param>
public KPSlOswiadczenia(char? dotyczy, int? nrOswiadczenia, string opis, char? formatInf, string listaWartosci, string oper, DateTime? dataCzas)
	{
		this.dotyczy = dotyczy;
		this.nrOswiadczenia = nrOswiadczenia;
		this.opis = opis;
		this.formatInf = formatInf;
		this.listaWartosci = listaWartosci;
		this.oper = oper;
		this.dataCzas = dataCzas;
	}

/// <summary>
/// Konstruktor bezparametryczny klasy KPSlOswiadczenia.
/// </summary>
public KPSlOswiadczenia()
	{
	}

// *************************************  Metody dostępowe do bazy danych ************************************
/// <summary>
/// Wyszukuje w bazie wszystkie rekordy tablicy KPSlOswiadczenia.
/// Dodaje do DataSetu tabele z kluczem glownym o nazwie KPSlOswiadczenia i wszystkimi rekordami. Jeśli tabela już istnieje, zostaje zastąpiona wynikiem działania 
/// funkcji. Rekordy można znaleźć w danych DataSetu 
/// </summary>
/// <param name="ds">Zbiór danych (DataSet), do którego zostanie dodana tabela</param>
/// <returns>Zmodyfikowany zbiór danych, z ustawionym kluczem głównym na kolumny PrimaryKey</returns>
public static DataSet DajWszystko(DataSet ds)
{
	baza.PolDajDS_DA("select dotyczy, nrOswiadczenia, opis, formatInf, listaWartosci, oper, dataCzas from KPSlOswiadczenia" 
	,"KPSlOswiadczenia", ds);
	// The key is set by column name after the fill, so the names Dotyczy and NrOswiadczenia must
	// match the selected columns; DataTable column lookup ignores case when the match is unique,
	// so the lowercase select list still resolves.
	ds.Tables["KPSlOswiadczenia"].PrimaryKey = new DataColumn[] {ds.Tables["KPSlOswiadczenia"].Columns["Dotyczy"]
		, ds.Tables["KPSlOswiadczenia"].Columns["NrOswiadczenia"]};
	return ds;
}

/// <summary>
/// Tworzy (kreuje) pojedynczy obiekt klasy KPSlOswiadczenia. Dane obiektu są pobierane z bazy danych.
/// </summary>
/// <param name="dotyczy">Dotyczy</param>
/// <param name="nrOswiadczenia">Nr oświadczenia</param>
/// <returns>Stworzony obiekt klasy  KPSlOswiadczenia lub null, jeżeli rekord nie istnieje </returns>
public static KPSlOswiadczenia DajObiekt(char? dotyczy, int? nrOswiadczenia)
{
	DataTable tabinfo = baza.PolDajDT_DA("select dotyczy, nrOswiadczenia, opis, formatInf, listaWartosci, oper, dataCzas from KPSlOswiadczenia" +" where Dotyczy=@0 AND NrOswiadczenia=@1"
		,dotyczy != null? dotyczy : (object)DBNull.Value, DbType.StringFixedLength, 1
		,nrOswiadczenia != null?nrOswiadczenia : (object)DBNull.Value, DbType.Int16, nrOswiadczenia != null? 2 : 1		);
	KPSlOswiadczenia obiekt = null;

	if(tabinfo.Rows.Count > 0)
		obiekt = DataRow2KPSlOswiadczenia(tabinfo.Rows[0]);

	return obiekt;
}

/// <summary>
/// Sprawdza, czy baza danych zawiera rekord zadany wartościami klucza głównego.
/// </summary>
/// <param name="dotyczy">Dotyczy</param>
/// <param name="nrOswiadczenia">Nr oświadczenia</param>
/// <returns>Czy istnieje podany rekord</returns>
public static bool CzyIstnieje(char? dotyczy, int? nrOswiadczenia)
{
	int ile = baza.PolDajInt("select count(*) from KPSlOswiadczenia" +" where Dotyczy=@0 AND NrOswiadczenia=@1"
		,dotyczy != null? dotyczy : (object)DBNull.Value, DbType.StringFixedLength, 1
		,nrOswiadczenia != null?nrOswiadczenia : (object)DBNull.Value, DbType.Int16, nrOswiadczenia != null? 2 : 1);
	return ile> 0 ? true : false;
}

/// Dopisuje obiekt do bazy danych.
/// <returns>Czy operacja się powiodła</returns>
public bool Dopisz()
{
	// DataCzas comes from the server's GetDate(), not from the object's dataCzas field, so the
	// stored time is the database clock at insert.
	baza.PolBezW("insert into KPSlOswiadczenia(Dotyczy, NrOswiadczenia, Opis, FormatInf, ListaWartosci, Oper, DataCzas) values"
         +" (@0, @1, @2, @3, @4, @5, GetDate())",dotyczy != null? dotyczy : (object)DBNull.Value, DbType.StringFixedLength, 1
		,nrOswiadczenia != null?nrOswiadczenia : (object)DBNull.Value, DbType.Int16, nrOswiadczenia != null? 2 : 1
		,opis != null? (object)opis: (object)DBNull.Value, DbType.AnsiString, opis != null?opis.Length:1
		,formatInf != null? formatInf : (object)DBNull.Value, DbType.StringFixedLength, 1
		,listaWartosci != null? (object)listaWartosci: (object)DBNull.Value, DbType.AnsiString, listaWartosci != null?listaWartosci.Length:1
		,upr.Login, DbType.AnsiString, upr.Login.Length);
	// The result is always true; a failed insert shows up as an exception from PolBezW, not as
	// false.
	return true;
}

 /// <summary>
 /// Uaktualnia dane w tabeli bazy danych, zgodne z wartościami atrybutów bieżacego obiektu.
 /// </summary>
 /// <returns>True</returns> 
public bool Modyfikuj()
	{
	 // The key is both set and matched, with @0/@1 and @6/@7 taking the same current values, so
	 // this update cannot move a record to a new key; changing dotyczy or nrOswiadczenia on the
	 // object makes the statement look for the new key instead of the old one.
	 baza.PolBezW("update KPSlOswiadczenia set Dotyczy=@0, NrOswiadczenia=@1, Opis=@2, FormatInf=@3, ListaWartosci=@4, Oper=@5, DataCzas=GetDate()" 
+" where Dotyczy=@6 and NrOswiadczenia=@7"
		,dotyczy != null? dotyczy : (object)DBNull.Value, DbType.StringFixedLength, 1
		,nrOswiadczenia != null?nrOswiadczenia : (object)DBNull.Value, DbType.Int16, nrOswiadczenia != null? 2 : 1
		,opis != null? (object)opis: (object)DBNull.Value, DbType.AnsiString, opis != null?opis.Length:1
		,formatInf != null? formatInf : (object)DBNull.Value, DbType.StringFixedLength, 1
		,listaWartosci != null? (object)listaWartosci: (object)DBNull.Value, DbType.AnsiString, listaWartosci != null?listaWartosci.Length:1
		,upr.Login, DbType.AnsiString, upr.Login.Length
		,dotyczy != null? dotyczy : (object)DBNull.Value, DbType.StringFixedLength, 1
		,nrOswiadczenia != null?nrOswiadczenia : (object)DBNull.Value, DbType.Int16, nrOswiadczenia != null? 2 : 1);
	return true;
	}

/// Usuwa obiekt z bazy danych.
/// Przed usunięciem obiekt zostanie zmodyfikowany w celu zapisu daty i operatora modyfikującego. 
/// Obiekt po usunięciu nadal istnieje, jeżeli nie został w inny sposób zniszczony.

public bool Usun()
	{
	 baza.OtworzPolaczenie();
	 // The commit and close happen only when this call opened the transaction itself (cos is
	 // true); a caller that already holds a transaction keeps control of committing it.
	 bool cos = baza.OtworzTransakcje();
	 this.oper = upr.Login;
	 this.dataCzas = DateTime.Now;
	 try
	 {
	   // Usun runs Modyfikuj inside the same transaction before deleting, so the operator login
	   // and GetDate() are written to the row just before it is removed; if the delete fails, the
	   // rollback also undoes that update.
	   Modyfikuj();
       baza.PolBezW("delete from KPSlOswiadczenia" +" where Dotyczy=@0 and NrOswiadczenia=@1 "
		,dotyczy != null? dotyczy : (object)DBNull.Value, DbType.StringFixedLength, 1
		,nrOswiadczenia != null?nrOswiadczenia : (object)DBNull.Value, DbType.Int16, nrOswiadczenia != null? 2 : 1);
		if (cos)
		{
			 baza.ZamknijTransakcje(/*robic_commit=*/true); 
			 baza.ZamknijPolaczenie();
		}
	}
	 catch(Exception ex)
	 {
		 if (cos)
		 {
			baza.ZamknijTransakcje(/*robic_commit=*/false); 
			baza.ZamknijPolaczenie();
		}
		 throw ex;
	}
	return true;
	}

/// <summary>
/// Tworzy (kreuje) pojedynczy obiekt klasy KPSlOswiadczenia. Dane obiektu są
/// pobierane z wiersza zbioru danych predefiniowanej struktury danych. <seealso cref="DajWszystko"/>.
/// </summary>
/// <param name="dr">Obiekt klasy System.Data.DataRow. Powinien zawierać wiersz z tabeli DataSetu</param>
/// <returns>Stworzony obiekt klasy KPSlOswiadczenia lub null, w przypadku wystapienia wyjatku</returns>		
public static KPSlOswiadczenia DataRow2KPSlOswiadczenia(DataRow dr)
{
	try
	{
		KPSlOswiadczenia y1 = new KPSlOswiadczenia();
		// Each field is read in its own try, so a column that is missing or cannot be parsed
		// leaves that field null while the other fields still load; for example, a row without
		// DataCzas still gives a complete entry with dataCzas null.
		try { y1.dotyczy = dr.IsNull("Dotyczy") ? (char?)null : dr["Dotyczy"].ToString()[0]; } catch {}
		// The value is parsed from its text form, so a smallint such as 7 is read through the
		// string "7".
		try { y1.nrOswiadczenia = dr.IsNull("NrOswiadczenia") ? (int?)null :   int.Parse( dr["NrOswiadczenia"].ToString() ); } catch {}
		try { y1.opis = dr.IsNull("Opis") ? null : dr["Opis"].ToString(); } catch {}
		try { y1.formatInf = dr.IsNull("FormatInf") ? (char?)null : dr["FormatInf"].ToString()[0]; } catch {}
		try { y1.listaWartosci = dr.IsNull("ListaWartosci") ? null : dr["ListaWartosci"].ToString(); } catch {}
		try { y1.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch {}
		try { y1.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null :   DateTime.Parse( dr["DataCzas"].ToString() ); } catch {}
		return y1;
	}
	catch
	{
		return null;
	}
}

/// <summary>
/// Szuka w tablicy wierszy pozycji wiersza tworzącego dany obiekt.
/// </summary>
/// <param name="x">Element, który jest tworzony przez szukany wiersz</param>
/// <param name="dt">Tablica, w ktorej jest szukany wiersz</param>
/// <returns>Indeks szukanego wiersza lub -1, gdy wiersz nieionieje w tablicy</returns>
 public static int SzukajPozWDT(KPSlOswiadczenia x, DataTable dt) 
 {
	if (x!= null)
	{
		int i=0;
		// Rows are compared through their ToString() text; a null key field on x gives an empty
		// string, which matches a row whose value is DBNull.
		while (i<dt.Rows.Count && (dt.Rows[i]["Dotyczy"].ToString() != x.dotyczy.ToString()
		 || dt.Rows[i]["NrOswiadczenia"].ToString() != x.nrOswiadczenia.ToString()
 )) i++;
		// When no row matches, the loop ends with i equal to Rows.Count, and that is what gives
		// -1.
		if (i!=dt.Rows.Count) return i;
		else return -1;
	}
	else return -1;
}

/// <summary>
/// Szuka wiersza w tablicy, czyli standardowo w Datasecie wypełnionym przez ZbiorczaTabelaSł.
/// </summary>
/// <param name="wartKolumny">Wartość szukana w wyszukiwanej kolumnie</param>
/// <param name="nazwaKolumny">Nazwa przeszukiwanej kolumny (w programie np. KPSlOswiadczenia.Dotyczy)</param>
/// <param name="dt">Tablica, w ktorej jest szukany wiersz</param>
/// <returns>Szukany wiersz zamieniony na obiekt klasy KPSlOswiadczenia</returns>
public static KPSlOswiadczenia SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny,DataTable dt) 
{
	try 
	{
		int i=0;	
		while (i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)  i++;
		if (i==dt.Rows.Count)
			return null;
		return DataRow2KPSlOswiadczenia(dt.Rows[i]);
	}
	catch 
	{
		// An unknown column name throws inside the loop and ends up here as null, the same result
		// as no match.
		return null;
	}
}

// **************************  IKlasaD - Interfejs klasy dziedzinowej  **************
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
public static System.Data.DataTable DajTabele(char? dotyczy)
 {
  // Returns only the entries of one category; passing null compares Dotyczy with NULL, which
  // returns no rows.
  return baza.PolDajDT_DA("select dotyczy, nrOswiadczenia, opis, formatInf, listaWartosci, oper, dataCzas from KPSlOswiadczenia where Dotyczy=@0", 
		dotyczy != null? dotyczy : (object)DBNull.Value, DbType.StringFixedLength, 1
  );
 }
}
}
