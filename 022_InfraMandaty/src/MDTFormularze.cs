/*
 * Maps rows of the MDTFormularze table to objects and back, where each Kod has dated versions
 * keyed by Kod plus ObowOd. SetBaza and SetUprawnienia must run first, because every query method
 * dereferences the static baza and the writing ones also read upr.Login. Reads go through
 * DajWszystko into a DataSet or through DajObiekt for one version. Either way, rows become objects
 * through DataRow2MDTFormularze. Writes stamp Oper with the login and DataCzas with the server
 * clock instead of using the object's own oper and dataCzas.
 */
using System;
using Infra.Standardy;
using Infra.Formy;
using System.Data;
namespace Infra.Mandaty {
[InitDb]
[InitUpr]
public class MDTFormularze : IKlasaDziedzinowa
{
public String kod;    
public DateTime? obowOd;    
public String nazwa;    
public String plik;    
public byte[] dokument;    
public String oper;    
public DateTime? dataCzas;
static Infra.Bazy.DostepBd baza = null;
static Infra.Bezpieczenstwo.Uprawnienia upr = null;
public static void SetBaza(Infra.Bazy.DostepBd baza1)
{
  baza = baza1;
}
public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1)
{
  upr = upr1;
}
public MDTFormularze(String kod, DateTime? obowOd, String nazwa, String plik, byte[] dokument, String oper, DateTime? dataCzas)
{
this.kod = kod;    
this.obowOd = obowOd;    
this.nazwa = nazwa;    
this.plik = plik;    
this.dokument = dokument;    
this.oper = oper;    
this.dataCzas = dataCzas;    
}

public MDTFormularze ()
{
}


public static DataSet DajWszystko(DataSet ds)
{
            // The select names columns in lower case while the key is set on "Kod" and "ObowOd";
            // DataColumnCollection falls back to a case-insensitive match, so both resolve, and
            // Rows.Find then needs both values.
            baza.PolDajDS_DA("select kod, obowOd, nazwa, plik, dokument, oper, dataCzas " +
              "from MDTFormularze", "MDTFormularze", ds);
      // ustawienie pole unikalne, żeby dało się tworzyć relacje

            ds.Tables["MDTFormularze"].PrimaryKey = new DataColumn[] { ds.Tables["MDTFormularze"].Columns["Kod"],ds.Tables["MDTFormularze"].Columns["ObowOd"] };
            return ds;
}


//sprawdza czy obiekt istnieje w bazie
	    public static bool CzyIstnieje(String kod, DateTime? obowOd)
	    {
	      // Matches the exact key pair, unlike DajObiekt, which also accepts earlier ObowOd
	      // values. Parameters go as value, DbType and size triples, with null sent as DBNull and
	      // size 1, as in every query here.
	      return (baza.PolDajInt("select count(*) from MDTFormularze " +
	                     "where Kod=@0 AND ObowOd=@1", (kod == null) ? System.DBNull.Value : (object)kod, DbType.AnsiString, (kod == null) ? 1 : kod.Length, (obowOd == null) ? System.DBNull.Value : (object)obowOd, DbType.DateTime, (obowOd == null) ? 1 : 4)>0);
	    }

// dodaje obiekt do bazy danych
public bool Dopisz()
{
    // The object's oper and dataCzas are neither written nor refreshed afterwards. Returns true
    // whenever PolBezW comes back without throwing.
    baza.PolBezW("insert into MDTFormularze(Kod, ObowOd, Nazwa, Plik, Dokument, Oper, DataCzas) " +
        "values (@0, @1, @2, @3, @4, @5, GetDate())", (kod == null) ? System.DBNull.Value : (object)kod, DbType.AnsiString, (kod == null) ? 1 : kod.Length, (obowOd == null) ? System.DBNull.Value : (object)obowOd, DbType.DateTime, (obowOd == null) ? 1 : 4, (nazwa == null) ? System.DBNull.Value : (object)nazwa, DbType.AnsiString, (nazwa == null) ? 1 : nazwa.Length, (plik == null) ? System.DBNull.Value : (object)plik, DbType.AnsiString, (plik == null) ? 1 : plik.Length, (dokument == null) ? System.DBNull.Value : (object)dokument, DbType.Binary, (dokument == null) ? 1 : dokument.Length, upr.Login, DbType.AnsiString, upr.Login.Length);
   return true;
}


//zapisuje zmiany w obiekcie do bazy danych
    public bool Modyfikuj()
    {
    // The WHERE uses the current kod and obowOd, so this can change Nazwa, Plik and Dokument but
    // cannot move a row to a new key; Modyfikuj(DateTime) covers that.
    baza.PolBezW(
     "update MDTFormularze " +
     "set Kod=@0, ObowOd=@1, Nazwa=@2, Plik=@3, Dokument=@4, Oper=@5, DataCzas=GetDate() " +
     "where Kod=@6 and ObowOd=@7", (kod == null) ? System.DBNull.Value : (object)kod, DbType.AnsiString, (kod == null) ? 1 : kod.Length, (obowOd == null) ? System.DBNull.Value : (object)obowOd, DbType.DateTime, (obowOd == null) ? 1 : 4, (nazwa == null) ? System.DBNull.Value : (object)nazwa, DbType.AnsiString, (nazwa == null) ? 1 : nazwa.Length, (plik == null) ? System.DBNull.Value : (object)plik, DbType.AnsiString, (plik == null) ? 1 : plik.Length, (dokument == null) ? System.DBNull.Value : (object)dokument, DbType.Binary, (dokument == null) ? 1 : dokument.Length, upr.Login, DbType.AnsiString, upr.Login.Length, (kod == null) ? System.DBNull.Value : (object)kod, DbType.AnsiString, (kod == null) ? 1 : kod.Length, (obowOd == null) ? System.DBNull.Value : (object)obowOd, DbType.DateTime, (obowOd == null) ? 1 : 4);
        return true;
    }

// usuwa obiekt z bazy danych, ale bez aktualizacji obiektu
    public bool Usun()
    {
        baza.OtworzPolaczenie();
    bool czyTransakcja=baza.OtworzTransakcje();
    // These assignments change only the in-memory object; Modyfikuj writes upr.Login and GetDate()
    // regardless.
    oper = upr.Login;
    dataCzas = DateTime.Now;
        try
        {
            // The update runs first so the row carries the current login and server time just
            // before it is deleted. Commit, rollback and closing the connection happen only when
            // OtworzTransakcje returned true.
            Modyfikuj();
        baza.PolBezW(
            "delete from MDTFormularze " +
            "where Kod=@0 and ObowOd=@1 ", (kod == null) ? System.DBNull.Value : (object)kod, DbType.AnsiString, (kod == null) ? 1 : kod.Length, (obowOd == null) ? System.DBNull.Value : (object)obowOd, DbType.DateTime, (obowOd == null) ? 1 : 4);
        if (czyTransakcja) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
        }
        catch (Exception e)
        {
            // On failure a transaction opened here is rolled back before the exception goes to the
            // caller.
            if (czyTransakcja) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
            throw e;
        }
        return true;
    }

//tworzy obiekt z pieszego wiersza tablicy
	    public static MDTFormularze DataRow2MDTFormularze(DataRow dr)
	    {
		try
		{
		     MDTFormularze mdtFormularze=new MDTFormularze();
		    // Each field has its own try, so a missing column or failed cast leaves only that
		    // field null while the others still fill.
		    try{mdtFormularze.kod = dr.IsNull("Kod") ? null : (dr["Kod"]).ToString();} catch{};    
		    // Dates are rebuilt by formatting with ToString and parsing back with DateTime.Parse
		    // under the current culture.
		    try{mdtFormularze.obowOd = dr.IsNull("ObowOd") ? (DateTime?)null : (DateTime.Parse(dr["ObowOd"].ToString()));} catch{};    
		    try{mdtFormularze.nazwa = dr.IsNull("Nazwa") ? null : (dr["Nazwa"]).ToString();} catch{};    
		    try{mdtFormularze.plik = dr.IsNull("Plik") ? null : (dr["Plik"]).ToString();} catch{};    
		    try{mdtFormularze.dokument = dr.IsNull("Dokument") ? null : (byte[])(dr["Dokument"]);} catch{};    
		    try{mdtFormularze.oper = dr.IsNull("Oper") ? null : (dr["Oper"]).ToString();} catch{};    
		    try{mdtFormularze.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : (DateTime.Parse(dr["DataCzas"].ToString()));} catch{};    

		    return mdtFormularze;
		}
		catch
		{return null;}
	    }

//szuka n-tego obiektu w źródle danych (tabela lub widok) i pobiera jego pozycję - do nawigacji
//wymagane jest wcześniejsze załadowanie danych do tabeli/widoku
 public static int SzukajPozWDT(MDTFormularze x, DataTable dt)
        {
            
            if (x != null)
            {
                int i = 0;
                // Compares both key columns as text. A null obowOd and a DBNull cell both format
                // as an empty string, so they match. Example: a match at the third row stops with
                // i = 2, which is returned; no match leaves i equal to Rows.Count and gives -1.
                while ((i < dt.Rows.Count) &&
                 ((((dt.Rows[i])["Kod"]).ToString() != x.kod.ToString())    
  ||(((dt.Rows[i])["ObowOd"]).ToString() != x.obowOd.ToString())    
))i++;
                if (i != dt.Rows.Count) return i;
            else return -1;
            }
            else return -1;
        }

public static MDTFormularze SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
	    int i=0;
            // Returns the first row whose column text equals wartKolumny; an unknown column name
            // throws inside the try and gives null, the same as no match.
            try
		{
  		 while ((i < dt.Rows.Count) &&  ((((dt.Rows[i])[nazwaKolumny]).ToString() != wartKolumny))) i++;
                if (i != dt.Rows.Count) 
                              return
                              DataRow2MDTFormularze(dt.Rows[i]);
            else return null;
            }
            catch
            {
            return null;
            }
        }

// metody interfejsu Infra.Standardy.IKlasaDziedzinowa
        public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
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

	    public static MDTFormularze DajObiekt(String kod, DateTime? obowOd)
	    {
		  // Picks the version in force at obowOd: rows with this Kod and ObowOd not later than it,
		  // newest first, taking row 0. Example: with versions from day 10 and day 20, asking for
		  // day 15 gives the day 10 version; asking for day 5 finds no row and returns null.
		  DataTable dt = baza.PolDajDT_DA("select kod, obowOd, nazwa, plik, dokument, oper, dataCzas " +
		              "from MDTFormularze " +
		              "where Kod=@0 AND ObowOd<=@1 ORDER BY ObowOd desc", (kod == null) ? System.DBNull.Value : (object)kod, DbType.AnsiString, (kod == null) ? 1 : kod.Length, (obowOd == null) ? System.DBNull.Value : (object)obowOd, DbType.DateTime, (obowOd == null) ? 1 : 4);
		  MDTFormularze x=null;
                if (dt.Rows.Count > 0) x=DataRow2MDTFormularze(dt.Rows[0]);
		  return x;
	    }

public bool Modyfikuj(DateTime staraWartoscObowOd)
    {
    // SET writes the current obowOd while WHERE finds the row by staraWartoscObowOd, so a
    // version's effective date can move while kod stays on both sides.
    baza.PolBezW(
     "update MDTFormularze " +
     "set Kod=@0, ObowOd=@1, Nazwa=@2, Plik=@3, Dokument=@4, Oper=@5, DataCzas=GetDate() " +
     "where Kod=@6 and ObowOd=@7", (kod == null) ? System.DBNull.Value : (object)kod, DbType.AnsiString, (kod == null) ? 1 : kod.Length, (obowOd == null) ? System.DBNull.Value : (object)obowOd, DbType.DateTime, (obowOd == null) ? 1 : 4, (nazwa == null) ? System.DBNull.Value : (object)nazwa, DbType.AnsiString, (nazwa == null) ? 1 : nazwa.Length, (plik == null) ? System.DBNull.Value : (object)plik, DbType.AnsiString, (plik == null) ? 1 : plik.Length, (dokument == null) ? System.DBNull.Value : (object)dokument, DbType.Binary, (dokument == null) ? 1 : dokument.Length, upr.Login, DbType.AnsiString, upr.Login.Length, (kod == null) ? System.DBNull.Value : (object)kod, DbType.AnsiString, (kod == null) ? 1 : kod.Length, staraWartoscObowOd, DbType.DateTime, 4);
        return true;
    }


}
}
