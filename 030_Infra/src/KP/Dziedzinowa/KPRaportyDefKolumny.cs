/*
 * Loads, checks, inserts, updates and deletes rows of the KPRaportyDefKolumny table (report column
 * definitions keyed by SyKolumny) through the static DostepBd and Uprawnienia set by SetBaza and
 * SetUprawnienia. Both must be set before any query method: every query goes through baza, and the
 * write methods read upr.Login. Reads fill a DataSet or DataTable, and DataRow2KPRaportyDefKolumny
 * turns a row into an object. Writes pass parameters @0, @1… as consecutive value, DbType, size
 * triples. Usun runs Modyfikuj and then a delete, inside a transaction when it can open one.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.KP.Dziedzinowa
{
[InitDb]
[InitUpr]
public class KPRaportyDefKolumny : IKlasaDziedzinowa
{
    // Pola
    public string syKolumny;
    public string syGrupyRap;
    public string opisKolumny;
    public string opisNaglowek;
    public bool? sumowac;
    /// <summary>
    /// Insert and update never read oper or dataCzas. Oper is written from upr.Login and DataCzas
    /// from the server's GetDate(), so these two fields matter only when read back from a row.
    /// </summary>
    public string oper;
    public DateTime? dataCzas;

    // Baza
    static DostepBd baza;
    /// <summary>
    /// The connection is static and shared by every instance and every static method of this class.
    /// </summary>
    public static void SetBaza(DostepBd baza1) { baza = baza1; }

    // Uprawnienia
    static Uprawnienia upr;
    public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }


    // Konstruktor wypelniajacy wszystko
    public KPRaportyDefKolumny(string syKolumny, string syGrupyRap, string opisKolumny, string opisNaglowek, bool? sumowac, string oper, DateTime? dataCzas)
    {
        // Wypelnianie pol
        this.syKolumny=syKolumny;this.syGrupyRap=syGrupyRap;this.opisKolumny=opisKolumny;this.opisNaglowek=opisNaglowek;this.sumowac=sumowac;this.oper=oper;this.dataCzas=dataCzas;
    }

    // Konstruktor pusty
    public KPRaportyDefKolumny() {}

    // DAJ WSZYSTKO
    public static DataSet DajWszystko(DataSet ds)
    {
        baza.PolDajDS_DA("select syKolumny, syGrupyRap, opisKolumny, opisNaglowek, sumowac, oper, dataCzas from KPRaportyDefKolumny",
                        "KPRaportyDefKolumny", ds);

        // The lookup by "SyKolumny" still finds the selected column "syKolumny", because
        // DataColumnCollection falls back to a case-insensitive match. With the key set, the table
        // supports Rows.Find and rejects duplicate SyKolumny values.
        ds.Tables["KPRaportyDefKolumny"].PrimaryKey = new DataColumn[] {ds.Tables["KPRaportyDefKolumny"].Columns["SyKolumny"]};

        return ds;
    }

    // Daj obiekt
    public static KPRaportyDefKolumny DajObiekt(string syKolumny)
    {
        // A null key is sent as DBNull with size 1. Under standard SQL null comparison,
        // "SyKolumny=NULL" matches nothing, so the method then returns null.
        DataTable dt=baza.PolDajDT_DA("select syKolumny, syGrupyRap, opisKolumny, opisNaglowek, sumowac, oper, dataCzas from KPRaportyDefKolumny where SyKolumny=@0",
                                                syKolumny==null ? DBNull.Value : (object) syKolumny, DbType.AnsiString, syKolumny == null ? 1 : syKolumny.Length);

        KPRaportyDefKolumny x=null;
        // Only the first row is converted; the method returns null when nothing is found.
        if(dt.Rows.Count>0) x=DataRow2KPRaportyDefKolumny(dt.Rows[0]);

        return x;
    }

    // Istnieje obiekt
    public static bool CzyIstnieje(string syKolumny)
    {
        return baza.PolDajInt("select count(*) from KPRaportyDefKolumny where SyKolumny=@0",
                            syKolumny==null ? DBNull.Value : (object) syKolumny, DbType.AnsiString, syKolumny == null ? 1 : syKolumny.Length)>0;
    }

    // Dopisz obiekt
    public bool Dopisz()
    {
        // Seven columns take six parameters. @4 is Sumowac (size 1 whether or not it has a value)
        // and @5 is the login, and DataCzas comes from GetDate().
        baza.PolBezW("insert into KPRaportyDefKolumny(SyKolumny, SyGrupyRap, OpisKolumny, OpisNaglowek, Sumowac, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, GetDate())",
                            syKolumny==null ? DBNull.Value : (object) syKolumny, DbType.AnsiString, syKolumny == null ? 1 : syKolumny.Length,
syGrupyRap==null ? DBNull.Value : (object) syGrupyRap, DbType.AnsiString, syGrupyRap == null ? 1 : syGrupyRap.Length,
opisKolumny==null ? DBNull.Value : (object) opisKolumny, DbType.AnsiString, opisKolumny == null ? 1 : opisKolumny.Length,
opisNaglowek==null ? DBNull.Value : (object) opisNaglowek, DbType.AnsiString, opisNaglowek == null ? 1 : opisNaglowek.Length,
!sumowac.HasValue ? DBNull.Value : (object) sumowac, System.Data.DbType.Boolean, !sumowac.HasValue ? 1 : 1, 
upr.Login, DbType.AnsiString, upr.Login.Length);
        // Returns true whenever PolBezW returns. The method does not check how many rows were
        // inserted.
        return true;
    }

    // Modyfikuj obiekt
    public bool Modyfikuj()
    {
        // @0 and @6 are both the current syKolumny, so the key is rewritten to its own value. For
        // example, "A" gives SET SyKolumny='A' WHERE SyKolumny='A'. The key cannot be renamed
        // through this method.
        baza.PolBezW("update KPRaportyDefKolumny set SyKolumny=@0, SyGrupyRap=@1, OpisKolumny=@2, OpisNaglowek=@3, Sumowac=@4, Oper=@5, DataCzas=GetDate() where SyKolumny=@6",
                            syKolumny==null ? DBNull.Value : (object) syKolumny, DbType.AnsiString, syKolumny == null ? 1 : syKolumny.Length,
syGrupyRap==null ? DBNull.Value : (object) syGrupyRap, DbType.AnsiString, syGrupyRap == null ? 1 : syGrupyRap.Length,
opisKolumny==null ? DBNull.Value : (object) opisKolumny, DbType.AnsiString, opisKolumny == null ? 1 : opisKolumny.Length,
opisNaglowek==null ? DBNull.Value : (object) opisNaglowek, DbType.AnsiString, opisNaglowek == null ? 1 : opisNaglowek.Length,
!sumowac.HasValue ? DBNull.Value : (object) sumowac, System.Data.DbType.Boolean, !sumowac.HasValue ? 1 : 1, 
upr.Login, DbType.AnsiString, upr.Login.Length, 
syKolumny==null ? DBNull.Value : (object) syKolumny, DbType.AnsiString, syKolumny == null ? 1 : syKolumny.Length);
        return true;
    }

    // Usuń obiekt
    public bool Usun()
    {
        // Otworzenie połączenia i transakcji
        baza.OtworzPolaczenie();
        // Commit or rollback and the closing of the connection happen in this method only when
        // this call returns true.
        bool czyTransakcja=baza.OtworzTransakcje();

        // Uzupełnienie danych o obiekcie
        oper=upr.Login;
        // These assignments only update the object in memory. Modyfikuj writes the login and
        // GetDate() instead.
        dataCzas=DateTime.Now;

        // Wykonywanie zapytannia
        try
        {
            // Modyfikacja pol w tabeli
            Modyfikuj();

            // Usuwanie
            baza.PolBezW("delete from KPRaportyDefKolumny where SyKolumny=@0 ",
                            syKolumny==null ? DBNull.Value : (object) syKolumny, DbType.AnsiString, syKolumny == null ? 1 : syKolumny.Length);

            // Koniec transakcji
            if(czyTransakcja)
            {
                // Commits both the update and the delete together, then closes the connection.
                baza.ZamknijTransakcje(true);
                baza.ZamknijPolaczenie();
            }


        }
        catch(Exception e)
        {
            if(czyTransakcja)
            {
                // A failure in either the update or the delete rolls both back before the
                // exception goes on to the caller.
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
            }

            throw e;
        }

        return true;
    }

    // DataRow to KPRaportyDefKolumny
    public static KPRaportyDefKolumny DataRow2KPRaportyDefKolumny(DataRow dr)
    {
        // Tworzenie nowego obiektu
        KPRaportyDefKolumny x;

        try { x=new KPRaportyDefKolumny();} catch {return null;}

        // Each field has its own try, so a missing column or a bad value leaves only that field
        // null and the other fields still load.
        try { x.syKolumny=dr.IsNull("SyKolumny") ? null : dr["SyKolumny"].ToString();} catch {}
        try { x.syGrupyRap=dr.IsNull("SyGrupyRap") ? null : dr["SyGrupyRap"].ToString();} catch {}
        try { x.opisKolumny=dr.IsNull("OpisKolumny") ? null : dr["OpisKolumny"].ToString();} catch {}
        try { x.opisNaglowek=dr.IsNull("OpisNaglowek") ? null : dr["OpisNaglowek"].ToString();} catch {}
        // A bit column gives "True" or "False", which bool.Parse accepts. Any other text fails,
        // and the field stays null.
        try { x.sumowac=dr.IsNull("Sumowac") ? (bool?) null : bool.Parse(dr["Sumowac"].ToString());} catch {}
        try { x.oper=dr.IsNull("Oper") ? null : dr["Oper"].ToString();} catch {}
        // The round trip through ToString drops fractions of a second. For example, 12:00:00.750
        // is read back as 12:00:00.
        try { x.dataCzas=dr.IsNull("DataCzas") ? (DateTime?) null : DateTime.Parse(dr["DataCzas"].ToString());} catch {}

        return x;
    }

    // Szukaj w RT
    public static int SzukajPozWDT(KPRaportyDefKolumny x, DataTable dt)
    {
        if(x!=null)
        {
            int i;
            // The scan compares values as strings and returns the index of the first matching row.
            // x.syKolumny must be non-null, because ToString is called on it.
            for(i=0;i<dt.Rows.Count && dt.Rows[i]["SyKolumny"].ToString()!=x.syKolumny.ToString();i++) ;
            if(i!=dt.Rows.Count) return i;
            return -1;
        }
        else
            return -1;
    }

    // Szukaj wiersz w WDT po kolumnie
    public static KPRaportyDefKolumny SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
    {
        try
        {
            int i;

            // Values are compared as text, so wartKolumny must match the cell's ToString form, for
            // example "True" for a bool cell. An unknown column name is caught and returns null,
            // the same as no match.
            for(i=0;i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString()!=wartKolumny;i++) ;
            if(i==dt.Rows.Count) return null;

            return DataRow2KPRaportyDefKolumny(dt.Rows[i]);
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// The four IKlasaDziedzinowa members ignore klucz and return fixed values: null, false or an
    /// empty string.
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
	/// Odczytuje z bazy i dołącza do podanego DataSetu wszystkie definicje kolumn skojarzone z raportem o danym symbolu.
	/// </summary>
	/// <param name="syRapotru">Symbol raportu, dla którego należy odczytać kolumny.</param>
	/// <param name="ds">Zbiór danych do którego mają być zapisane definicje kolumn</param>
	public static void DajWszystkoSyRaportu(string syRapotru, DataSet ds)
	{
		// SELECT * brings every column, and unlike DajWszystko no primary key is set on the table.
		string sql =
			@"SELECT    *
FROM    KPRaportyDefKolumny
WHERE   SyGrupyRap = @0";
		// syRapotru must be non-null, because its Length is read for the parameter size. Rows are
		// added to ds under the table name KPRaportyDefKolumny.
		baza.PolDajDS_DA(sql, "KPRaportyDefKolumny", ds, syRapotru, System.Data.DbType.AnsiString, syRapotru.Length);
	}

	/// <summary>
	/// Odczytuje kody i opisy wszystkich kolumn zdefiniowanych dla podanego raportu.
	/// </summary>
	/// <param name="syRaportu">Symbol raportu, dla których mają być odczytane kolumny</param>
	public static Infra.Typy.KodOpis[] DajSyKolumnyOpisKolumnyDlaSyRaportu(string syRaportu)
	{
		string sql = @"SELECT    SyKolumny, OpisKolumny
FROM    KPRaportyDefKolumny
WHERE   SyGrupyRap = @0";

		// The query has no ORDER BY, so the list keeps the order the database returns. An unknown
		// report gives an empty array.
		var lst = new System.Collections.Generic.List<Infra.Typy.KodOpis>();

		// A column with no description (NULL) is returned with a null description.
		using (IDataReader dr = baza.PolDajDataReader(sql, syRaportu, System.Data.DbType.AnsiString, syRaportu.Length))
		{
			// GetString(0) requires SyKolumny to be non-null in every matching row.
			while (dr.Read())
				lst.Add(new Infra.Typy.KodOpis(dr.GetString(0), dr.IsDBNull(1) ? null : dr.GetString(1)));
		}

		return lst.ToArray();
	}
}
}
