/*
 * Maps rows of table XTPKOpisJez, keyed by period, language code and account, to
 * AccountDescription objects and back. The static readers query through the shared DostepBd held
 * in baza, and DajObiekt and SzukajPozWDTPoKolumnie turn a row into an object with
 * DataRow2XTPKOpisJez. Dopisz, Modyfikuj and Usun write the object's own fields back. SetBaza must
 * run before any database call, and SetUprawnienia before Usun, because both fields are static and
 * otherwise null. Usun runs an audit update and then the delete inside one transaction.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Narzedzia;

namespace Infra.GarmeTor
{
/// <summary>
/// Klasa AccountDescription odpowiada tabeli XTPKOpisJez
/// </summary>
[InitDb]
[InitUpr]
public class AccountDescription : IKlasaDziedzinowa
{
	public int okresO;
	public string syJezyka ="";
	public string konto ="";
	public string operZaloz ="";
	/// <summary>
	/// The default is 1 January 1753. DataRow2XTPKOpisJez keeps it whenever the column value cannot
	/// be parsed.
	/// </summary>
	public DateTime dataCzasZaloz = Convert.ToDateTime("1-1-1753");
	public string nzKontaJez ="";
	public string oper ="";
	public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

	/// <summary>
	/// These are static, so every instance and every static method share one connection object and
	/// one permission object.
	/// </summary>
	private static DostepBd baza;
	private static Uprawnienia upr;
	public static void SetBaza(DostepBd baza1) {baza = baza1;}
	public static void SetUprawnienia(Uprawnienia upr1) {upr = upr1;}


	/// <summary>
    /// Konstruktor
    /// </summary>
    public AccountDescription () 
    {
  	}

	/// <summary>
	/// Konstruktor
	/// </summary>		
    public AccountDescription (int okresO, string syJezyka, string konto, string operZaloz, DateTime dataCzasZaloz, string nzKontaJez, string oper, DateTime dataCzas)
	{
		this.okresO=okresO;
		this.syJezyka=syJezyka;
		this.konto=konto;
		this.operZaloz=operZaloz;
		this.dataCzasZaloz=dataCzasZaloz;
		this.nzKontaJez=nzKontaJez;
		this.oper=oper;
		this.dataCzas=dataCzas;
	}

	/// <summary>
    /// Tworzy i zwraca DataSet znajdujący wszystkie obiekty danego okresu
    /// </summary>
    public static System.Data.DataSet DajWszystko(System.Data.DataSet ds,  int okresO){
        // The arguments after the SQL come in groups of value, DbType and size, matched in order
        // to @0, @1 and so on. Column lookups by name ignore case, so "OkresO" finds the returned
        // "okresO". Setting the three-column key lets callers use Rows.Find(period, language,
        // account). It fails if the loaded rows repeat a key triple.
        baza.PolDajDS_DA("select okresO, syJezyka, konto, operZaloz, dataCzasZaloz, nzKontaJez, oper, dataCzas from XTPKOpisJez where OkresO=@0", "XTPKOpisJez", ds, okresO, DbType.Int16,2);
        ds.Tables["XTPKOpisJez"].PrimaryKey = new DataColumn[] { 
        ds.Tables["XTPKOpisJez"].Columns["OkresO"],
        ds.Tables["XTPKOpisJez"].Columns["SyJezyka"],
        ds.Tables["XTPKOpisJez"].Columns["Konto"]                } ;
        return ds;
    }
	
	/// <summary>
	/// Zwraca obiekt AccountDescription na podstawie klucza
	/// </summary>
	public static AccountDescription DajObiekt(int okresO, string syJezyka, string konto) {
		// Parameter sizes come from the strings' current lengths, so syJezyka and konto must not
		// be null. When several rows match, only the first one is used.
		System.Data.DataTable dt = 
			baza.PolDajDT_DA("select okresO, syJezyka, konto, operZaloz, dataCzasZaloz, nzKontaJez, oper, dataCzas from XTPKOpisJez where OkresO=@0 AND SyJezyka=@1 AND Konto=@2",okresO, DbType.Int16,2, syJezyka, DbType.AnsiString, syJezyka.Length, konto, DbType.AnsiString, konto.Length);
		
		AccountDescription obXTPKOpisJez=null;			
		if (dt.Rows.Count > 0){
			obXTPKOpisJez = DataRow2XTPKOpisJez(dt.Rows[0]);
		}
		return obXTPKOpisJez;
	}

	/// <summary>
	/// Sprawdza istnienie obiektu AccountDescription o podanym kluczu
	/// </summary>
	public static bool CzyIstnieje(int okresO, string syJezyka, string konto) {
		// This is true when count(*) is at least 1. It reads no row data.
		return (baza.PolDajInt("select count(*) from XTPKOpisJez where OkresO=@0 AND SyJezyka=@1 AND Konto=@2", okresO, DbType.Int16,2, syJezyka, DbType.AnsiString, syJezyka.Length, konto, DbType.AnsiString, konto.Length) > 0);
	}

	/// <summary>
	/// Dopisuje obiekt AccountDescription do bazy
	/// </summary>
	public bool Dopisz() {
		// This always returns true once PolBezW returns, because there is no false path. The
		// DbType.DateTime values are sent with size 4.
		baza.PolBezW("insert into XTPKOpisJez(OkresO, SyJezyka, Konto, OperZaloz, DataCzasZaloz, NzKontaJez, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7)", okresO, DbType.Int16,2, syJezyka, DbType.AnsiString, syJezyka.Length, konto, DbType.AnsiString, konto.Length, operZaloz, DbType.AnsiString, operZaloz.Length, dataCzasZaloz, DbType.DateTime,4, nzKontaJez, DbType.AnsiString, nzKontaJez.Length, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime,4);
		return true;
	}
	
	/// <summary>
	/// Modyfikuje obiekt AccountDescription
	/// </summary>
	public bool Modyfikuj() {
		// @8 to @10 repeat the in-memory key, so the row updated is the one with the current key
		// values. If konto is changed from "A" to "B" before the call, the row for "B" is targeted
		// and row "A" is left untouched.
		baza.PolBezW("update XTPKOpisJez set OkresO=@0, SyJezyka=@1, Konto=@2, OperZaloz=@3, DataCzasZaloz=@4, NzKontaJez=@5, Oper=@6, DataCzas=@7 where OkresO=@8 and SyJezyka=@9 and Konto=@10",okresO, DbType.Int16,2, syJezyka, DbType.AnsiString, syJezyka.Length, konto, DbType.AnsiString, konto.Length, operZaloz, DbType.AnsiString, operZaloz.Length, dataCzasZaloz, DbType.DateTime,4, nzKontaJez, DbType.AnsiString, nzKontaJez.Length, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime,4, okresO, DbType.Int16,2, syJezyka, DbType.AnsiString, syJezyka.Length, konto, DbType.AnsiString, konto.Length);
		return true;
	}

	/// <summary>
	/// Usuwa obiekt AccountDescription
	/// </summary>
	public bool Usun() {
		// The login and current time are stored in oper and dataCzas. They are written to the row
		// by Modyfikuj before the delete, in the same transaction.
		baza.OtworzPolaczenie();
		bool zatw = baza.OtworzTransakcje();		
		oper = upr.Login;
		dataCzas = DateTime.Now;		
		try{	
			this.Modyfikuj();
			baza.PolBezW("delete from XTPKOpisJez where OkresO=@0 and SyJezyka=@1 and Konto=@2 ",okresO, DbType.Int16,2, syJezyka, DbType.AnsiString, syJezyka.Length, konto, DbType.AnsiString, konto.Length);
			// Commit and closing happen only when OtworzTransakcje returned true. Otherwise the
			// transaction is left for whoever opened it.
			if (zatw){
				baza.ZamknijTransakcje(true);
				baza.ZamknijPolaczenie();
			}
		}catch(Exception w){
			// On any failure the transaction is rolled back, but only if zatw is true, and the
			// exception is then rethrown to the caller.
			if (zatw){
				baza.ZamknijTransakcje(false);
				baza.ZamknijPolaczenie();
			}
			throw w;
		}
		return true;
	}
	
	/// <summary>
	/// Zwraca obiekt AccountDescription spod wskazanego wiersza wskazanej tablicy
	/// </summary>       
	public static AccountDescription DataRow2XTPKOpisJez(DataRow dr){
		try{
			AccountDescription obXTPKOpisJez = new AccountDescription();
			// Each field has its own try, so a single bad column does not stop the rest. A DBNull
			// gives "" from ToString, and Int32.Parse("") throws, so okresO stays 0 and the date
			// fields stay at 1753.
			try{obXTPKOpisJez.okresO = Int32.Parse(dr["OkresO"].ToString());}
			catch{}
			try{obXTPKOpisJez.syJezyka = dr["SyJezyka"].ToString();}
			catch{}
			try{obXTPKOpisJez.konto = dr["Konto"].ToString();}
			catch{}
			try{obXTPKOpisJez.operZaloz = dr["OperZaloz"].ToString();}
			catch{}
			try{obXTPKOpisJez.dataCzasZaloz = DateTime.Parse(dr["DataCzasZaloz"].ToString());}
			catch{}
			try{obXTPKOpisJez.nzKontaJez = dr["NzKontaJez"].ToString();}
			catch{}
			try{obXTPKOpisJez.oper = dr["Oper"].ToString();}
			catch{}
			try{obXTPKOpisJez.dataCzas = DateTime.Parse(dr["DataCzas"].ToString());}
			catch{}
			return obXTPKOpisJez;						
		}
		catch{
			return null;
		}            
	}
	
	/// <summary>
	/// Zwraca indeks obiektu AccountDescription w DataTable
	/// </summary>
	public static int SzukajPozWDT(AccountDescription x, System.Data.DataTable dt)
	{
		if (x!=null) {
			int i = 0;
			// Rows are matched on the string forms of the three key columns. For example, period 5
			// compares as "5". The scan is linear and returns the first matching index.
			while ((i<dt.Rows.Count) && ((dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString())
					|| (dt.Rows[i]["SyJezyka"].ToString() != x.syJezyka.ToString())
					|| (dt.Rows[i]["Konto"].ToString() != x.konto.ToString()))) i++;
			// If the loop ran off the end, i equals Rows.Count, so the result is -1. A null x also
			// gives -1.
			if (i != dt.Rows.Count)
				return i;
			else return -1;
		}
		else
			return -1;
	}
	
	/// <summary>
	/// Zwraca obiekt AccountDescription w DataTable na podstawie nazwy i wartości pola 
	/// </summary>
	public static AccountDescription SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, System.Data.DataTable dt)
	{
	  // The catch also covers an unknown column name and a null table, and both of these return
	  // null.
	  try{
		int i = 0;
		while ((i<dt.Rows.Count) && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)) i++;
		if (i != dt.Rows.Count)
			return DataRow2XTPKOpisJez(dt.Rows[i]);
		else return null;
	  }
	  catch{
	  	return null;
	  }
	}

	#region IKlasaDziedzinowa Members

	/// <summary>
	/// All four interface members return fixed values, so generic callers get no object, a false
	/// check, and empty description and key.
	/// </summary>
	public IKlasaDziedzinowa I_PobierzObiekt(System.String klucz)
	{
		return null;
	}

	public System.Boolean I_SprawdzPoprawnosc(System.String klucz)
	{
		return false;
	}

	public System.String I_PobierzOpis(System.String klucz)
	{
		return "";
	}

	public System.String I_DajKlucz()
	{
		return "";
	}

	#endregion
}
}
