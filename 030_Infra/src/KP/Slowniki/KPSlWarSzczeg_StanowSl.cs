/*
 * Maps rows of table KPSlWarSzczeg_StanowSl, keyed by the four text columns SymbSlow, Kod, SySlow
 * and KodStPr, to objects with public fields and back. Static readers query through the shared
 * static baza and turn rows into objects with DataRow2KPSlWarSzczeg_StanowSl. Dopisz, Modyfikuj
 * and Usun write the current object's fields and stamp Oper from upr.Login, so SetBaza and
 * SetUprawnienia must both have run first. Usun chains Modyfikuj and a delete inside a
 * transaction, and commits or rolls back only when its own OtworzTransakcje call returned true.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.Helpery;
using System.Windows.Forms;
using Infra.Narzedzia;
using Infra.GarmeTor.XKP;
using Infra.Komunikaty;

namespace Infra.KP.Slowniki
{
    [InitDb]
    [InitUpr]
    public class KPSlWarSzczeg_StanowSl : IKlasaDziedzinowa
    {
        // tworzona na poziomie aplikacji i ustawiana przez Formatka.Inicjalizuj
        private static DostepBd baza;
        /// <summary>
        /// Every static and instance database method dereferences baza, so calling any of them
        /// before this setter throws NullReferenceException.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }
        // tworzona na poziomie aplikacji i ustawiana przez Formatka.Inicjalizuj
        private static Uprawnienia upr;
        /// <summary>
        /// Dopisz, Modyfikuj and Usun read upr.Login and its Length, so upr and its Login must be
        /// non-null before any write.
        /// </summary>
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        /// <summary>
        /// symbSlow, kod, sySlow and kodStPr together form the row key used in every WHERE clause
        /// and in the DataSet primary keys.
        /// </summary>
        public string symbSlow;
        public string kod;
        public string sySlow;
        public string kodStPr;
        public DateTime? odDnia;
        public DateTime? doDnia;
        public char? metodaObliczDni;
        /// <summary>
        /// Writes never send oper or dataCzas; the SQL stores upr.Login in Oper and server
        /// GetDate() in DataCzas instead.
        /// </summary>
        public string oper;
        public DateTime? dataCzas;

        public KPSlWarSzczeg_StanowSl(string symbSlow, string kod, string sySlow, string kodStPr, DateTime? odDnia, DateTime? doDnia, char? metodaObliczDni, string oper, DateTime? dataCzas)
        {
            this.symbSlow = symbSlow;
            this.kod = kod;
            this.sySlow = sySlow;
            this.kodStPr = kodStPr;
            this.odDnia = odDnia;
            this.doDnia = doDnia;
            this.metodaObliczDni = metodaObliczDni;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Used by DataRow2KPSlWarSzczeg_StanowSl, which fills the fields one by one and leaves any
        /// unreadable field null.
        /// </summary>
        public KPSlWarSzczeg_StanowSl() { }

/// <summary>
/// Sets the primary key on the filled table so callers can look rows up by the four key columns,
/// for example with Rows.Find.
/// </summary>
public static DataSet DajWszystko(DataSet ds)
{
    baza.PolDajDS_DA("select symbSlow, kod, sySlow, kodStPr, odDnia, doDnia, metodaObliczDni, oper, dataCzas from KPSlWarSzczeg_StanowSl",
                  "KPSlWarSzczeg_StanowSl", ds);
    ds.Tables["KPSlWarSzczeg_StanowSl"].PrimaryKey =
       new DataColumn[] { ds.Tables["KPSlWarSzczeg_StanowSl"].Columns["SymbSlow"], ds.Tables["KPSlWarSzczeg_StanowSl"].Columns["Kod"], ds.Tables["KPSlWarSzczeg_StanowSl"].Columns["SySlow"], ds.Tables["KPSlWarSzczeg_StanowSl"].Columns["KodStPr"] };
    return ds;
}
/// <summary>
/// Each argument goes as a triple of value, DbType and size; a null key becomes DBNull with size 1,
/// and "AB" becomes ("AB", AnsiString, 2). With standard NULL comparison a null key matches no row,
/// so the result is null.
/// </summary>
public static KPSlWarSzczeg_StanowSl DajObiekt(string symbSlow, string kod, string sySlow, string kodStPr)
{
    DataTable dt = baza.PolDajDT_DA("select symbSlow, kod, sySlow, kodStPr, odDnia, doDnia, metodaObliczDni, oper, dataCzas from KPSlWarSzczeg_StanowSl where SymbSlow=@0 AND Kod=@1 AND SySlow=@2 AND KodStPr=@3",
                symbSlow == null ? DBNull.Value : (object)symbSlow, DbType.AnsiString, symbSlow == null ? 1 : symbSlow.Length,
kod == null ? DBNull.Value : (object)kod, DbType.AnsiString, kod == null ? 1 : kod.Length,
sySlow == null ? DBNull.Value : (object)sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length,
kodStPr == null ? DBNull.Value : (object)kodStPr, DbType.AnsiString, kodStPr == null ? 1 : kodStPr.Length);
    KPSlWarSzczeg_StanowSl x = null;
    if (dt.Rows.Count > 0) { x = DataRow2KPSlWarSzczeg_StanowSl(dt.Rows[0]); }
    return x;
}
/// <summary>
/// Counts rows with the same four-key match as DajObiekt and reports whether there is at least one.
/// </summary>
public static bool CzyIstnieje(string symbSlow, string kod, string sySlow, string kodStPr)
{
    int n = baza.PolDajInt("select count(*) from KPSlWarSzczeg_StanowSl where SymbSlow=@0 AND Kod=@1 AND SySlow=@2 AND KodStPr=@3",
                symbSlow == null ? DBNull.Value : (object)symbSlow, DbType.AnsiString, symbSlow == null ? 1 : symbSlow.Length,
kod == null ? DBNull.Value : (object)kod, DbType.AnsiString, kod == null ? 1 : kod.Length,
sySlow == null ? DBNull.Value : (object)sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length,
kodStPr == null ? DBNull.Value : (object)kodStPr, DbType.AnsiString, kodStPr == null ? 1 : kodStPr.Length);
    return n > 0;
}
public bool Dopisz()
{
    baza.PolBezW("insert into KPSlWarSzczeg_StanowSl(SymbSlow, Kod, SySlow, KodStPr, OdDnia, DoDnia, MetodaObliczDni, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, GetDate())",
    symbSlow == null ? DBNull.Value : (object)symbSlow, DbType.AnsiString, symbSlow == null ? 1 : symbSlow.Length,
kod == null ? DBNull.Value : (object)kod, DbType.AnsiString, kod == null ? 1 : kod.Length,
sySlow == null ? DBNull.Value : (object)sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length,
kodStPr == null ? DBNull.Value : (object)kodStPr, DbType.AnsiString, kodStPr == null ? 1 : kodStPr.Length,
odDnia == null ? DBNull.Value : (object)odDnia, DbType.DateTime, odDnia == null ? 1 : 4,
doDnia == null ? DBNull.Value : (object)doDnia, DbType.DateTime, doDnia == null ? 1 : 4,
metodaObliczDni == null ? DBNull.Value : (object)metodaObliczDni, DbType.StringFixedLength, metodaObliczDni == null ? 1 : 1,
                upr.Login,
                DbType.AnsiString, upr.Login.Length
            );
    return true;
}
public bool Modyfikuj()
{
    baza.PolBezW("update KPSlWarSzczeg_StanowSl set SymbSlow=@0, Kod=@1, SySlow=@2, KodStPr=@3, OdDnia=@4, DoDnia=@5, MetodaObliczDni=@6, Oper=@7, DataCzas=GetDate() where SymbSlow=@8 and Kod=@9 and SySlow=@10 and KodStPr=@11",
    symbSlow == null ? DBNull.Value : (object)symbSlow, DbType.AnsiString, symbSlow == null ? 1 : symbSlow.Length,
kod == null ? DBNull.Value : (object)kod, DbType.AnsiString, kod == null ? 1 : kod.Length,
sySlow == null ? DBNull.Value : (object)sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length,
kodStPr == null ? DBNull.Value : (object)kodStPr, DbType.AnsiString, kodStPr == null ? 1 : kodStPr.Length,
odDnia == null ? DBNull.Value : (object)odDnia, DbType.DateTime, odDnia == null ? 1 : 4,
doDnia == null ? DBNull.Value : (object)doDnia, DbType.DateTime, doDnia == null ? 1 : 4,
metodaObliczDni == null ? DBNull.Value : (object)metodaObliczDni, DbType.StringFixedLength, metodaObliczDni == null ? 1 : 1,
                upr.Login,
                DbType.AnsiString, upr.Login.Length,
symbSlow == null ? DBNull.Value : (object)symbSlow, DbType.AnsiString, symbSlow == null ? 1 : symbSlow.Length,
kod == null ? DBNull.Value : (object)kod, DbType.AnsiString, kod == null ? 1 : kod.Length,
sySlow == null ? DBNull.Value : (object)sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length,
kodStPr == null ? DBNull.Value : (object)kodStPr, DbType.AnsiString, kodStPr == null ? 1 : kodStPr.Length
            );
    return true;
}
public bool Usun()
{
    //Okreslenie kolumn oper i dataCzas musi byc na samym poczatcu, bo Modyfikuj(zaklada, filtrowanie dziedzinowe)
    //a sprawdzanie po polu Modyfikacja zeby sprawdzic poprawnosc filtra dziedzinowego nie moze wystapic jesli 
    //kolumny nie beda metka (ze zostaly zmodyfikowane)
    baza.OtworzPolaczenie();
    // The transaction is committed or rolled back here only when this flag is true; otherwise the
    // surrounding caller still owns the transaction.
    bool jaJuzOtworzyllemTransakcje = baza.OtworzTransakcje();
    oper = upr.Login;
    dataCzas = DateTime.Now;
    try
    {
        // The update stamps Oper with upr.Login and DataCzas with server time, so the row records
        // who deleted it just before it is removed.
        Modyfikuj();//w celu odpowiedniego wypelnienia uzytkownika i daty ostatniej modyfikacji
    
    baza.PolBezW("delete from KPSlWarSzczeg_StanowSl where SymbSlow=@0 and Kod=@1 and SySlow=@2 and KodStPr=@3 ",
    symbSlow == null ? DBNull.Value : (object)symbSlow, DbType.AnsiString, symbSlow == null ? 1 : symbSlow.Length,
kod == null ? DBNull.Value : (object)kod, DbType.AnsiString, kod == null ? 1 : kod.Length,
sySlow == null ? DBNull.Value : (object)sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length,
kodStPr == null ? DBNull.Value : (object)kodStPr, DbType.AnsiString, kodStPr == null ? 1 : kodStPr.Length);

    // Commit and close happen only on the success path of a transaction this call opened.
    if (jaJuzOtworzyllemTransakcje) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
    }
    catch (Exception exc)
    {
    if (jaJuzOtworzyllemTransakcje) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
        throw exc;
    }
    return true;

}
/// <summary>
/// Each column is read in its own try, so a missing column or a failed parse leaves that field null
/// and reading goes on. Dates go through ToString and DateTime.Parse, which uses the current
/// culture. An empty MetodaObliczDni string fails on [0] and leaves the field null.
/// </summary>
public static KPSlWarSzczeg_StanowSl DataRow2KPSlWarSzczeg_StanowSl(DataRow dr)
{
    try
    {
KPSlWarSzczeg_StanowSl x = new KPSlWarSzczeg_StanowSl();
try { x.symbSlow = dr.IsNull("SymbSlow") ? null : dr["SymbSlow"].ToString(); }
catch { }
try { x.kod = dr.IsNull("Kod") ? null : dr["Kod"].ToString(); }
catch { }
try { x.sySlow = dr.IsNull("SySlow") ? null : dr["SySlow"].ToString(); }
catch { }
try { x.kodStPr = dr.IsNull("KodStPr") ? null : dr["KodStPr"].ToString(); }
catch { }
try { x.odDnia = dr.IsNull("OdDnia") ? null : (DateTime?)DateTime.Parse(dr["OdDnia"].ToString()); }
catch { }
try { x.doDnia = dr.IsNull("DoDnia") ? null : (DateTime?)DateTime.Parse(dr["DoDnia"].ToString()); }
catch { }
try { x.metodaObliczDni = dr.IsNull("MetodaObliczDni") ? null : (char?)dr["MetodaObliczDni"].ToString()[0]; }
catch { }
try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
catch { }
try { x.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?)DateTime.Parse(dr["DataCzas"].ToString()); }
catch { }
return x;
    }
    catch
    {
        return null;
    }
}
/// <summary>
/// Runs a linear scan that compares all four key columns as strings and returns the first matching
/// index, or -1. Each key field of x is dereferenced, so a null key field throws. For a 3-row table
/// whose match is row 1, the result is 1; with no match poz reaches 3 and the result is -1.
/// </summary>
public static int SzukajPozWDT(KPSlWarSzczeg_StanowSl x, DataTable dt)
{
    if (x != null)
    {
        //szukaj pozycji wiersza ktory zawiera takie wartosci jak obiekt x w swoich polach 
        int poz = 0;
        while (poz < dt.Rows.Count &&
        (dt.Rows[poz]["SymbSlow"].ToString() != x.symbSlow.ToString() || dt.Rows[poz]["Kod"].ToString() != x.kod.ToString() || dt.Rows[poz]["SySlow"].ToString() != x.sySlow.ToString() || dt.Rows[poz]["KodStPr"].ToString() != x.kodStPr.ToString()))
        { poz++; }
        if (poz != dt.Rows.Count) { return poz; }
        else { return -1; }
    }
    else
    {
        return -1;
    }
}
/// <summary>
/// An unknown column name throws inside the loop and is caught, so the method returns null. A null
/// wartKolumny never equals a cell's ToString result, so it also yields null.
/// </summary>
public static KPSlWarSzczeg_StanowSl SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
{
    try
    {
        int poz = 0;
        while (poz < dt.Rows.Count && dt.Rows[poz][nazwaKolumny].ToString() != wartKolumny)
        { poz++; }//nie wartKolumny.ToString() bo rzuca wyjatkiem!
        if (poz == dt.Rows.Count) { return null; }
        return DataRow2KPSlWarSzczeg_StanowSl(dt.Rows[poz]);
    }
    catch
    {
        return null;
    }
}

/// <summary>
/// All four IKlasaDziedzinowa members ignore klucz and return fixed values: null, false and two
/// empty strings.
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
/// Only SymbSlow, SySlow 'XSS' and KodStPr are matched, and Kod is free, so several rows can
/// qualify and the first one returned is used. A null kodStPr throws at .Length before any query
/// runs.
/// </summary>
public static KPSlWarSzczeg_StanowSl DajObiektDlaStanowiskaPr(string kodStPr)
    {
        string dzialanie =
@"SELECT	*
FROM	KPSlWarSzczeg_StanowSl
WHERE	SymbSlow = @0
	AND	SySlow = 'XSS'
	AND KodStPr = @1";
        DataTable dt = baza.PolDajDT_DA(dzialanie,
            XKPConst.KPSlRozneSymbSlowWarunkiSzczegolnePracy, DbType.AnsiString, XKPConst.KPSlRozneSymbSlowWarunkiSzczegolnePracy.Length,
            kodStPr, DbType.AnsiString, kodStPr.Length);
        KPSlWarSzczeg_StanowSl x = null;
        if (dt.Rows.Count > 0) { x = DataRow2KPSlWarSzczeg_StanowSl(dt.Rows[0]); }
        return x;
    }
    public static DataSet DajWszystkoStanowiskaPr(DataSet ds, char? filtrMetodaOblicz)
    {
        string dzialanie =
@"SELECT	*
FROM	KPSlWarSzczeg_StanowSl
WHERE	SymbSlow = @0
	AND	SySlow = 'XSS'
    AND (@1 IS NULL
        OR MetodaObliczDni = @1)";
        baza.PolDajDS_DA(dzialanie, "KPSlWarSzczeg_StanowSl", ds,
            XKPConst.KPSlRozneSymbSlowWarunkiSzczegolnePracy, DbType.AnsiString, XKPConst.KPSlRozneSymbSlowWarunkiSzczegolnePracy.Length,
            filtrMetodaOblicz.HasValue ? (object)filtrMetodaOblicz.Value : DBNull.Value, DbType.AnsiStringFixedLength, 1);
        // Sets the same four-column primary key as DajWszystko, so both loaders give tables keyed
        // alike.
        ds.Tables["KPSlWarSzczeg_StanowSl"].PrimaryKey =
           new DataColumn[] { ds.Tables["KPSlWarSzczeg_StanowSl"].Columns["SymbSlow"], ds.Tables["KPSlWarSzczeg_StanowSl"].Columns["Kod"], ds.Tables["KPSlWarSzczeg_StanowSl"].Columns["SySlow"], ds.Tables["KPSlWarSzczeg_StanowSl"].Columns["KodStPr"] };
        return ds;
    }
    }//koniec klasy
}
