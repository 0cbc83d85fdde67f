using System;
using Infra.Bezpieczenstwo;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Infra.Formy;
using Infra.Bazy;
using Infra.Standardy;
using faktura;

namespace Faktura
{
/// <summary>
/// Klasa modelu danych
/// </summary>
[InitDb, InitUpr]
public class FAParGlob: IKlasaDziedzinowa
{
	#region Zmienne/parametry
	public string syParam;
	public Int32? lpPrezentacji;
	public string naParam;
	public string wartoscParam;
	public string oper;
	public DateTime? dataCzas;
	#endregion Zmienne
	#region Dostęp do bazy danych
	/// <summary>
	/// Wskaźnik na bazę danych
	/// </summary>
	private static DostepBd baza;
	private static Uprawnienia upr;
	#endregion Dostęp do bazy
	#region Pobranie danych z bazy
	/// <summary>
	/// Ustawia bazę danych
	/// </summary>
	/// <param name="baza1">Baza danych reprezentowana przez obiekt klas wywodzących
	/// się z DostepBd</param>
	public static void SetBaza(DostepBd baza1)
	{
		baza = baza1;
	}
	public static void SetUprawnienia(Uprawnienia upr1)
	{
		upr = upr1;
	}
	/// <summary>
	/// Konstruktor wypełniający wszystkie pola klasy
	/// </summary>
	public FAParGlob(string syParam, Int32? lpPrezentacji, string naParam, string wartoscParam, string oper, DateTime? dataCzas)
	{
		this.syParam = syParam;
		this.lpPrezentacji = lpPrezentacji;
		this.naParam = naParam;
		this.wartoscParam = wartoscParam;
		this.oper = oper;
		this.dataCzas = dataCzas;
	} // konstruktor z wszystkimi polami
	/// <summary>
	/// Konstruktor wstawiający wartości domyślne:
	/// </summary>
	public FAParGlob()
	{
	} // konstruktor bezparametrowy
	public static DataSet DajWszystko(DataSet ds)
	{
		baza.PolDajDS_DA("select LpPrezentacji, SyParam, naParam, wartoscParam, oper, dataCzas from FAParGlob order by LpPrezentacji", "FAParGlob", ds);
		// SyParam is made the primary key so that rows can be found by key and a duplicate SyParam
		// in the loaded data fails here rather than later in the grid.
		ds.Tables["FAParGlob"].PrimaryKey = new DataColumn[] {ds.Tables["FAParGlob"].Columns["SyParam"]};
		return ds;
	}
	/// <summary>
	/// Pobranie pojedynczego wiersza z bazy danych.
	/// W przypadku nieodnalezienia zwracana jest wartość null.
	/// </summary>
	public static FAParGlob DajObiekt(string syParam)
	{
		// A null key is sent as DBNull with size 1; the size of a non-null key is its own length,
		// so an empty string gets size 0.
		DataTable tabela = baza.PolDajDT_DA(@"select syParam, lpPrezentacji, naParam, wartoscParam, oper, dataCzas from FAParGlob where SyParam=@0", 
			(object)syParam ?? DBNull.Value, DbType.AnsiString, (syParam == null) ? 1 : syParam.Length);

		FAParGlob wynik = null;
		// Only the first row is used; when nothing matches, the result stays null.
		if (tabela.Rows.Count > 0) wynik = DataRow2FAParGlob(tabela.Rows[0]);

		return wynik;
	} // public static FAParGlob DajObiekt(string syParam)
	#endregion Pobranie danych z bazy
	#region Sprawdzenie czy istnieje
	public static bool CzyIstnieje(string syParam)
	{
		// Returns true for one or more rows with this SyParam, so it also holds if the key is
		// duplicated in the table.
		return baza.PolDajInt(@"select count(*) from FAParGlob where SyParam=@0",
			(object)syParam ?? DBNull.Value, DbType.AnsiString, (syParam == null) ? 1 : syParam.Length) > 0;
	} // public static bool CzyIstnieje(string syParam)
	#endregion Sprawdzenie czy istnieje
	#region Dodawanie nowego wiersza do bazy danych
	public bool Dopisz()
	{
		// DataCzas is always set by the database clock through GetDate(), and Oper is always the
		// current login, whatever the object's own oper and dataCzas hold.
		baza.PolBezW(@"insert into FAParGlob(SyParam, LpPrezentacji, NaParam, WartoscParam, Oper, DataCzas) values (@0, @1, @2, @3, @4, GetDate())",
			(object)syParam ?? DBNull.Value, DbType.AnsiString, (syParam == null) ? 1 : syParam.Length,
			(lpPrezentacji == null) ? DBNull.Value : (object)lpPrezentacji, DbType.Int16, (lpPrezentacji == null) ? 1 : 2,
			(object)naParam ?? DBNull.Value, DbType.AnsiString, (naParam == null) ? 1 : naParam.Length,
			(object)wartoscParam ?? DBNull.Value, DbType.AnsiString, (wartoscParam == null) ? 1 : wartoscParam.Length,
			upr.Login, DbType.AnsiString, upr.Login.Length);
		return true;
	}
	#endregion Dodawanie nowego wiersza do bazy danych
	#region Modyfikacja wiersza w bazie danych
	public bool Modyfikuj()
	{
		// SyParam is both set and matched from the same field, so the key itself never changes
		// here; a row with a different key is not found and nothing is updated.
		return Modyfikuj(syParam);
	}

	/// <summary>
	/// The new key goes in @0 and the row is found by the old one in @5, so this overload can
	/// move a parameter to another SyParam.
	/// </summary>
	public bool Modyfikuj(string staryKlucz)
	{
		baza.PolBezW(@"update FAParGlob set SyParam=@0, LpPrezentacji=@1, NaParam=@2, WartoscParam=@3, Oper=@4, DataCzas=GetDate() where SyParam=@5",
			(object)syParam ?? DBNull.Value, DbType.AnsiString, (syParam == null) ? 1 : syParam.Length,
			(lpPrezentacji == null) ? DBNull.Value : (object)lpPrezentacji, DbType.Int16, (lpPrezentacji == null) ? 1 : 2,
			(object)naParam ?? DBNull.Value, DbType.AnsiString, (naParam == null) ? 1 : naParam.Length,
			(object)wartoscParam ?? DBNull.Value, DbType.AnsiString, (wartoscParam == null) ? 1 : wartoscParam.Length,
			upr.Login, DbType.AnsiString, upr.Login.Length, (object)staryKlucz ?? DBNull.Value, DbType.AnsiString, (staryKlucz == null) ? 1 : staryKlucz.Length);
		return true;
	}
	#endregion Modyfikacja wiersza w bazie danych
	#region Usuwanie wiersza z bazy danych
	public bool Usun()
	{
	    // The update and the delete must run as one unit so that no audit update is left without
	    // its delete, or the reverse.
	    baza.OtworzPolaczenie();
	    // Commit and close happen only when this call opened the transaction; otherwise the
	    // caller's transaction decides the outcome.
	    bool jestTransakcja = baza.OtworzTransakcje();
		oper = upr.Login;
		dataCzas = DateTime.Now;
		try
		{
			// The row is updated first so the login and time of the deleting user are written just
			// before the row is removed.
			Modyfikuj(); // informacja o usunięciu wiersza
            baza.PolBezW(@"delete from FAParGlob where SyParam=@0 ",
				(object)syParam ?? DBNull.Value, DbType.AnsiString, (syParam == null) ? 1 : syParam.Length);
	        if (jestTransakcja)
	        {
	            baza.ZamknijTransakcje(true);
	            baza.ZamknijPolaczenie();
	        }
        }
        catch (Exception e)
	    {
            if (jestTransakcja)
	        {
	            baza.ZamknijTransakcje(false);
	            baza.ZamknijPolaczenie();
	        }
            throw e;
	    }
		return true;
	} // Usun()
	#endregion Usuwanie wiersza z bazy danych
	#region Inne metody statyczne
	public static FAParGlob DataRow2FAParGlob(DataRow dr)
	{
		try
		{
			FAParGlob e = new FAParGlob();
			// Each field is read in its own try, so a missing or unreadable column leaves only
			// that field null instead of failing the whole row.
			try { e.syParam =  dr.IsNull("SyParam") ? null : dr["SyParam"].ToString(); }
			catch {}
			// The number is read through its text form, so any column type whose text parses as an
			// int is accepted.
			try { e.lpPrezentacji =  (dr.IsNull("LpPrezentacji")) ? (int?) null : int.Parse(dr["LpPrezentacji"].ToString()); }
			catch {}
			try { e.naParam =  dr.IsNull("NaParam") ? null : dr["NaParam"].ToString(); }
			catch {}
			try { e.wartoscParam =  dr.IsNull("WartoscParam") ? null : dr["WartoscParam"].ToString(); }
			catch {}
			try { e.oper =  dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
			catch {}
			try { e.dataCzas =  (dr.IsNull("DataCzas")) ? (DateTime?) null : DateTime.Parse(dr["DataCzas"].ToString()); }
			catch {}
			return e;
		}
		catch
		{
			return null;
		}
	} // DataRow2FAParGlob()

	/// <summary>
	/// Poszukiwanie pozycji wg id w zbiorze datatable. 
	/// </summary>
	/// <returns>Indeks pozycji w datatable lub -1 jeżeli brak pozycji w datatable.</returns>
	public static int SzukajPozWDT(FAParGlob x, DataTable dt)
	{
		if (x != null)
		{
			
			int i;
			// Rows are compared by the text of SyParam; x must have a non-null syParam or this
			// loop throws.
			for (i = 0; i < dt.Rows.Count && dt.Rows[i]["SyParam"].ToString() != x.syParam.ToString(); i++);
			if (i != dt.Rows.Count) return i;
		}
		return -1;
	}
	/// <summary>
	/// Poszukiwanie pozycji wg nazwy innej niż id w zbiorze datatable. 
	/// </summary>
	/// <returns>dataRow lub null jeżeli brak pozycji w datatable.</returns>
	public static FAParGlob SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
	{
		try
		{
			int i;
			// Matching is by exact text, and the first matching row wins; a missing column is
			// caught below and gives null.
			for (i = 0; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++);
			if (i == dt.Rows.Count) return null;
			return DataRow2FAParGlob(dt.Rows[i]); 
		}
		catch
		{
			return null;
		}
	}
	#endregion Inne metody statyczne
	//---------------------------------------------
    #region IKlasaDziedzinowa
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
    #endregion 
}
}
