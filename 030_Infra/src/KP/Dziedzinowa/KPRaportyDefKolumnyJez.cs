/*
 * Does the same load, check and write work as the report column definitions class, but for the
 * per-language table KPRaportyDefKolumnyJez, keyed by the pair SyJezyka and SyKolumny. SetBaza and
 * SetUprawnienia must be called first, because all queries use the static baza and the writes use
 * upr.Login. Every lookup, update and delete matches on both key parts. DajWszystkoDlaJezyka joins
 * the base definitions with one language's translations, so that untranslated columns still appear
 * alongside their base texts.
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
public class KPRaportyDefKolumnyJez : IKlasaDziedzinowa
{
    // Pola
    public string syJezyka;
    public string syKolumny;
    public string opisKolumny;
    public string opisNaglowek;
    /// <summary>
    /// Insert and update never read oper or dataCzas. Oper comes from upr.Login and DataCzas from
    /// GetDate().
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
    public KPRaportyDefKolumnyJez(string syJezyka, string syKolumny, string opisKolumny, string opisNaglowek, string oper, DateTime? dataCzas)
    {
        // Wypelnianie pol
        this.syJezyka=syJezyka;this.syKolumny=syKolumny;this.opisKolumny=opisKolumny;this.opisNaglowek=opisNaglowek;this.oper=oper;this.dataCzas=dataCzas;
    }

    // Konstruktor pusty
    public KPRaportyDefKolumnyJez() {}

    // DAJ WSZYSTKO
    public static DataSet DajWszystko(DataSet ds)
    {
        baza.PolDajDS_DA("select syJezyka, syKolumny, opisKolumny, opisNaglowek, oper, dataCzas from KPRaportyDefKolumnyJez",
                        "KPRaportyDefKolumnyJez", ds);

        // The composite key allows one translation row per language and column, and makes
        // Rows.Find take both values in this order.
        ds.Tables["KPRaportyDefKolumnyJez"].PrimaryKey = new DataColumn[] {ds.Tables["KPRaportyDefKolumnyJez"].Columns["SyJezyka"], ds.Tables["KPRaportyDefKolumnyJez"].Columns["SyKolumny"]};

        return ds;
    }

    // Daj obiekt
    public static KPRaportyDefKolumnyJez DajObiekt(string syJezyka, string syKolumny)
    {
        // Both parts are sent as DBNull when null. Under standard SQL null comparison, a null part
        // matches no row, so the result is null.
        DataTable dt=baza.PolDajDT_DA("select syJezyka, syKolumny, opisKolumny, opisNaglowek, oper, dataCzas from KPRaportyDefKolumnyJez where SyJezyka=@0 AND SyKolumny=@1",
                                                syJezyka==null ? DBNull.Value : (object) syJezyka, DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length,
syKolumny==null ? DBNull.Value : (object) syKolumny, DbType.AnsiString, syKolumny == null ? 1 : syKolumny.Length);

        KPRaportyDefKolumnyJez x=null;
        // With the two-part key at most one row should match, and only the first row is converted.
        if(dt.Rows.Count>0) x=DataRow2KPRaportyDefKolumnyJez(dt.Rows[0]);

        return x;
    }

    // Istnieje obiekt
    public static bool CzyIstnieje(string syJezyka, string syKolumny)
    {
        return baza.PolDajInt("select count(*) from KPRaportyDefKolumnyJez where SyJezyka=@0 AND SyKolumny=@1",
                            syJezyka==null ? DBNull.Value : (object) syJezyka, DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length,
syKolumny==null ? DBNull.Value : (object) syKolumny, DbType.AnsiString, syKolumny == null ? 1 : syKolumny.Length)>0;
    }

    // Dopisz obiekt
    public bool Dopisz()
    {
        // Five parameters fill six columns; DataCzas comes from the server's GetDate().
        baza.PolBezW("insert into KPRaportyDefKolumnyJez(SyJezyka, SyKolumny, OpisKolumny, OpisNaglowek, Oper, DataCzas) values (@0, @1, @2, @3, @4, GetDate())",
                            syJezyka==null ? DBNull.Value : (object) syJezyka, DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length,
syKolumny==null ? DBNull.Value : (object) syKolumny, DbType.AnsiString, syKolumny == null ? 1 : syKolumny.Length,
opisKolumny==null ? DBNull.Value : (object) opisKolumny, DbType.AnsiString, opisKolumny == null ? 1 : opisKolumny.Length,
opisNaglowek==null ? DBNull.Value : (object) opisNaglowek, DbType.AnsiString, opisNaglowek == null ? 1 : opisNaglowek.Length,
upr.Login, DbType.AnsiString, upr.Login.Length);
        return true;
    }

    // Modyfikuj obiekt
    public bool Modyfikuj()
    {
        // @5 and @6 repeat @0 and @1, so neither key part can be changed here; only the
        // descriptions, Oper and DataCzas change.
        baza.PolBezW("update KPRaportyDefKolumnyJez set SyJezyka=@0, SyKolumny=@1, OpisKolumny=@2, OpisNaglowek=@3, Oper=@4, DataCzas=GetDate() where SyJezyka=@5 and SyKolumny=@6",
                            syJezyka==null ? DBNull.Value : (object) syJezyka, DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length,
syKolumny==null ? DBNull.Value : (object) syKolumny, DbType.AnsiString, syKolumny == null ? 1 : syKolumny.Length,
opisKolumny==null ? DBNull.Value : (object) opisKolumny, DbType.AnsiString, opisKolumny == null ? 1 : opisKolumny.Length,
opisNaglowek==null ? DBNull.Value : (object) opisNaglowek, DbType.AnsiString, opisNaglowek == null ? 1 : opisNaglowek.Length,
upr.Login, DbType.AnsiString, upr.Login.Length, 
syJezyka==null ? DBNull.Value : (object) syJezyka, DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length,
syKolumny==null ? DBNull.Value : (object) syKolumny, DbType.AnsiString, syKolumny == null ? 1 : syKolumny.Length);
        return true;
    }

    // Usuń obiekt
    public bool Usun()
    {
        // Otworzenie połączenia i transakcji
        baza.OtworzPolaczenie();
        // Commit, rollback and closing the connection happen in this method only when this call
        // returns true.
        bool czyTransakcja=baza.OtworzTransakcje();

        // Uzupełnienie danych o obiekcie
        oper=upr.Login;
        // These assignments only change the object in memory. Modyfikuj writes the login and
        // GetDate() instead.
        dataCzas=DateTime.Now;

        // Wykonywanie zapytannia
        try
        {
            // Modyfikacja pol w tabeli
            Modyfikuj();

            // Usuwanie
            baza.PolBezW("delete from KPRaportyDefKolumnyJez where SyJezyka=@0 and SyKolumny=@1 ",
                            syJezyka==null ? DBNull.Value : (object) syJezyka, DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length,
syKolumny==null ? DBNull.Value : (object) syKolumny, DbType.AnsiString, syKolumny == null ? 1 : syKolumny.Length);

            // Koniec transakcji
            if(czyTransakcja)
            {
                // The update and the delete are committed together.
                baza.ZamknijTransakcje(true);
                baza.ZamknijPolaczenie();
            }


        }
        catch(Exception e)
        {
            if(czyTransakcja)
            {
                // A failure in either step rolls both back, and the exception is then rethrown.
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
            }

            throw e;
        }

        return true;
    }

    // DataRow to KPRaportyDefKolumnyJez
    public static KPRaportyDefKolumnyJez DataRow2KPRaportyDefKolumnyJez(DataRow dr)
    {
        // Tworzenie nowego obiektu
        KPRaportyDefKolumnyJez x;

        try { x=new KPRaportyDefKolumnyJez();} catch {return null;}

        // Each field has its own try, so one missing column or bad value leaves just that field
        // null.
        try { x.syJezyka=dr.IsNull("SyJezyka") ? null : dr["SyJezyka"].ToString();} catch {}
        try { x.syKolumny=dr.IsNull("SyKolumny") ? null : dr["SyKolumny"].ToString();} catch {}
        try { x.opisKolumny=dr.IsNull("OpisKolumny") ? null : dr["OpisKolumny"].ToString();} catch {}
        try { x.opisNaglowek=dr.IsNull("OpisNaglowek") ? null : dr["OpisNaglowek"].ToString();} catch {}
        try { x.oper=dr.IsNull("Oper") ? null : dr["Oper"].ToString();} catch {}
        // The text round trip drops fractions of a second. For example, 08:15:30.400 comes back as
        // 08:15:30.
        try { x.dataCzas=dr.IsNull("DataCzas") ? (DateTime?) null : DateTime.Parse(dr["DataCzas"].ToString());} catch {}

        return x;
    }

    // Szukaj w RT
    public static int SzukajPozWDT(KPRaportyDefKolumnyJez x, DataTable dt)
    {
        if(x!=null)
        {
            int i;
            // The loop continues while either key part differs and stops at the first row where
            // both match. Both key fields of x must be non-null.
            for(i=0;i<dt.Rows.Count && (dt.Rows[i]["SyJezyka"].ToString()!=x.syJezyka.ToString() || dt.Rows[i]["SyKolumny"].ToString()!=x.syKolumny.ToString());i++) ;
            if(i!=dt.Rows.Count) return i;
            return -1;
        }
        else
            return -1;
    }

    // Szukaj wiersz w WDT po kolumnie
    public static KPRaportyDefKolumnyJez SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
    {
        try
        {
            int i;

            // Values are compared in their ToString form. An unknown column name is caught and
            // returns null, the same as no match.
            for(i=0;i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString()!=wartKolumny;i++) ;
            if(i==dt.Rows.Count) return null;

            return DataRow2KPRaportyDefKolumnyJez(dt.Rows[i]);
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// The four IKlasaDziedzinowa members ignore klucz and return fixed values.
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
	/// Odczytuje dla wszystkich kolumn tłumaczenia opisu i nagłówka w danym języku, razem z ich opisami oryginalnymi.
	/// </summary>
	/// <param name="pSyJezyka">Symbol języka, dla którego mają być odczytane tłumaczenia</param>
	/// <param name="ds">Zbiór danych, do którego ma być dodana tabela z tłumaczeniami.</param>
	public static void DajWszystkoDlaJezyka(string pSyJezyka, DataSet ds)
	{
		// The left join returns every row of KPRaportyDefKolumny. Where no translation exists for
		// the language, OpisKolumny and OpisNaglowek are null, while PLOpisKolumny and
		// PLOpisNaglowek still carry the base texts. SyJezyka is the parameter itself, so it holds
		// the requested language even on untranslated rows.
		string sql =
			@"SELECT	@0 as SyJezyka, KPRaportyDefKolumny.SyKolumny,
            KPRaportyDefKolumnyJez.OpisKolumny, KPRaportyDefKolumnyJez.OpisNaglowek,
            KPRaportyDefKolumny.OpisKolumny as PLOpisKolumny,
            KPRaportyDefKolumny.OpisNaglowek as PLOpisNaglowek 
FROM	KPRaportyDefKolumny 
        left outer join KPRaportyDefKolumnyJez
            on  KPRaportyDefKolumnyJez.SyJezyka=@0 and 
                KPRaportyDefKolumny.SyKolumny=KPRaportyDefKolumnyJez.SyKolumny";
		// pSyJezyka must be non-null, because its Length sets the parameter size. The result goes
		// into a table with the same name that DajWszystko uses, but with two extra columns and no
		// primary key.
		baza.PolDajDS_DA(sql, "KPRaportyDefKolumnyJez", ds, pSyJezyka, System.Data.DbType.AnsiString, pSyJezyka.Length);
	}
}
}
