/*
 * Maps rows of the XSlGmin table to objects and back, using the static DostepBd set by SetBaza for
 * every query and statement. SetUprawnienia supplies the login that Usun stamps on a row. Query
 * methods either fill a DataSet table keyed on LpGmina or load one row, which DataRow2XSlGmin
 * turns into an object. Dopisz and Modyfikuj write the instance's current fields as parameters,
 * and Usun runs Modyfikuj before the delete. SetBaza must be called before any data method, and
 * SetUprawnienia before Usun.
 */
using System;
using Infra.Bazy;
using System.Data;
using Infra.Bezpieczenstwo;
using System.Windows.Forms;
using Infra.Standardy;
using System.Xml.Serialization;

namespace Infra.GarmeTor
{
[Infra.Formy.InitDb()]
[Infra.Formy.InitUpr()]

public class XSlGmin : Infra.Standardy.IKlasaDziedzinowa
{
public int lpGmina; public int lpPow;
/// <summary>
/// Shared by every instance and static method, and null until SetBaza is called.
/// </summary>
private static Infra.Bazy.DostepBd baza; 
private static Infra.Bezpieczenstwo.Uprawnienia upr; 

public static void SetBaza(Infra.Bazy.DostepBd baza1) 
{ baza = baza1;}
 public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1)
 { upr = upr1;}
public string nGmina = ""; 
public string status = ""; 
public string kodGus = ""; 
public string oper = ""; 
public DateTime dataCzas = Convert.ToDateTime("1-1-1753"); 
#region Konstruktory

public XSlGmin(string nGmina, string status, int lpGmina, int lpPow, string kodGus, string oper, DateTime dataCzas)
{
this.nGmina = nGmina;
this.status = status;
this.lpGmina = lpGmina;
this.lpPow = lpPow;
this.kodGus = kodGus;
this.oper = oper;
this.dataCzas = dataCzas;
}
public XSlGmin()
{}
#endregion Konstruktory
#region Dostep

public static DataSet DajWszystko(DataSet ds) 
{ 
    baza.PolDajDS_DA("select nGmina, status, lpGmina, lpPow, kodGus, oper, dataCzas from XSlGmin" , "XSlGmin", ds);
    // The select names the column lpGmina, and DataColumnCollection falls back to a
    // case-insensitive match, so this key lets callers use Rows.Find by number.
    ds.Tables["XSlGmin"].PrimaryKey = new DataColumn[] { ds.Tables["XSlGmin"].Columns["LpGmina"] };
    return ds; 
}
public static DataSet DajWszystkoWoj(DataSet ds) 
{ 
    // The inner join adds SyWoj from XSlPow and drops any gmina whose LpPow has no matching powiat
    // row.
    baza.PolDajDS_DA("select g.nGmina, g.status, g.lpGmina, g.lpPow, g.kodGus, g.oper, g.dataCzas, p.SyWoj from XSlGmin g, XSlPow p where p.LpPow=g.LpPow" , "XSlGmin", ds);
    ds.Tables["XSlGmin"].PrimaryKey = new DataColumn[] { ds.Tables["XSlGmin"].Columns["LpGmina"] };
    return ds; 
}
public static DataSet DajWszystkoPowiat(DataSet ds) 
{ 
    baza.PolDajDS_DA("select g.nGmina, g.status, g.lpGmina, g.lpPow, g.kodGus, g.oper, g.dataCzas, p.NPowiat from XSlGmin g, XSlPow p where g.LpPow=p.LpPow" , "XSlGmin", ds);
    ds.Tables["XSlGmin"].PrimaryKey = new DataColumn[] { ds.Tables["XSlGmin"].Columns["LpGmina"] };
    return ds; 
}
public static DataSet DajWszystkoPowiatWojewodztwo(DataSet ds) 
{ 
    // Fills a separate table, GminyGrid, with only four columns sorted by name, so it can sit in
    // the same DataSet as the full XSlGmin table.
    baza.PolDajDS_DA("select g.LpGmina, g.nGmina, g.lpPow, p.SyWoj from XSlGmin g, XSlPow p where g.LpPow=p.LpPow order by g.nGmina" , "GminyGrid", ds);
    ds.Tables["GminyGrid"].PrimaryKey = new DataColumn[] { ds.Tables["GminyGrid"].Columns["LpGmina"] };
    return ds; 
}
public static XSlGmin DajObiekt(int lpGmina) 
{ 
    DataTable dt;
    dt = baza.PolDajDT_DA("select nGmina, status, lpGmina, lpPow, kodGus, oper, dataCzas from XSlGmin where LpGmina=@0" ,
		lpGmina, DbType.Int16, 2);
    // Returns null when no row matches. When more than one row matches, only the first is used.
    XSlGmin x = null; if (dt.Rows.Count > 0) {x = XSlGmin.DataRow2XSlGmin(dt.Rows[0]); } 
    return x;
}
public static XSlGmin DajObiekt(int lpPow, string nazwa) 
{ 
    DataTable dt;
    // A null nazwa throws at nazwa.Length before any query runs.
    dt = baza.PolDajDT_DA("select nGmina, status, lpGmina, lpPow, kodGus, oper, dataCzas from XSlGmin where lpPow=@0 AND nGmina=@1" ,
		lpPow, DbType.Int16, 2, nazwa, DbType.String, nazwa.Length);
    XSlGmin x = null; if (dt.Rows.Count > 0) {x = XSlGmin.DataRow2XSlGmin(dt.Rows[0]); } 
    return x;
}
public static bool CzyIstnieje(int lpGmina)
{
    return ( baza.PolDajInt("select count(*) from XSlGmin where LpGmina=@0" ,
		lpGmina, DbType.Int16, 2) > 0);
}
public static bool CzyIstniejeWPowiecie(string pNazwa, string pKodGUS, int pLpGmina, string pDlaOstCyfryGUS)
{
    int ret = 0;
    DataTable dtGminy = new DataTable();
    // Finds other gminy (LpGmina differs) with the same upper-cased name whose KodGus shares its
    // first four characters with pKodGUS. A pKodGUS shorter than four characters throws.
    dtGminy = baza.PolDajDT_DA("select * from XSlGmin where substring(KodGus,1,4)=@1 and upper(NGmina)=@0 and LpGmina<>@2 "
        , pNazwa.ToUpper(), DbType.AnsiString, pNazwa.Length
        , pKodGUS.Substring(0, 4), DbType.AnsiString, 4
        ,pLpGmina,DbType.Int16,2
        );
    foreach (DataRow dr in dtGminy.Rows)
    {
        // Counts only rows whose seventh KodGus character appears in pDlaOstCyfryGUS. For example,
        // with filter "23", a row coded "1234562" counts and one coded "1234561" does not. A
        // stored code shorter than seven characters throws here.
        if (pDlaOstCyfryGUS.Contains(dr["KodGus"].ToString().Substring(6, 1))) ret++;
    }
    return ( ret > 0);
}
#endregion Dostep
#region Modyfikacja
public bool Dopisz()
{
    // Returns true whatever happens, so the result carries no status from the insert.
    baza.PolBezW("insert into XSlGmin(NGmina, Status, LpGmina, LpPow, KodGus, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6)", 
		nGmina, DbType.AnsiString, nGmina.Length, 
        status, DbType.AnsiString, status.Length, 
        lpGmina, DbType.Int16, 2, 
        lpPow, DbType.Int16, 2, 
        kodGus, DbType.AnsiString, kodGus.Length, 
        oper, DbType.AnsiString, oper.Length, 
        dataCzas, DbType.DateTime, 4 
);
    return true;
}
public bool Modyfikuj()
{
    // LpGmina is both set and used as the key with the same value, so this cannot renumber a row.
    baza.PolBezW("update XSlGmin set NGmina=@0, Status=@1, LpGmina=@2, LpPow=@3, KodGus=@4, Oper=@5, DataCzas=@6 where LpGmina=@7", 
		nGmina, DbType.AnsiString, nGmina.Length, 
        status, DbType.AnsiString, status.Length, 
        lpGmina, DbType.Int16, 2, 
        lpPow, DbType.Int16, 2, 
        kodGus, DbType.AnsiString, kodGus.Length, 
        oper, DbType.AnsiString, oper.Length, 
        dataCzas, DbType.DateTime, 4, 
        lpGmina, DbType.Int16, 2
);
return true;
}
public static bool ModyfikujGUSWoj(string staryGusFiltr, string nowyGusFiltr)
{
    // SQL substring is 1-based, so characters 3 to 7 are kept and the first two are replaced. For
    // example, old "12" and new "14" turn "1204011" into "1404011".
    baza.PolBezW("update XSlGmin set KodGUS=@0+substring(KodGUS, 3, 5) where substring(KodGUS, 1, 2)=@1",
        nowyGusFiltr, DbType.String, nowyGusFiltr.Length, staryGusFiltr, DbType.String, staryGusFiltr.Length
        );
    return true;
}
public static bool ModyfikujGUSPow(string staryGusFiltr, string nowyGusFiltr)
{
    // Keeps characters 5 to 7 and replaces the first four. For example, old "1204" and new "1210"
    // turn "1204011" into "1210011".
    baza.PolBezW("update XSlGmin set KodGUS=@0+substring(KodGUS, 5, 3) where substring(KodGUS, 1, 4)=@1",
        nowyGusFiltr, DbType.String, nowyGusFiltr.Length, staryGusFiltr, DbType.String, staryGusFiltr.Length
        );
    return true;
}

public bool Usun()
{
    baza.OtworzPolaczenie();
    // The method commits or rolls back and closes the connection only when this returns true.
    // Otherwise it does neither.
    bool czyWTransakcji = baza.OtworzTransakcje();
    oper = upr.Login;
    dataCzas = System.DateTime.Now;

    try
    {
        // The update runs first, so the row records the deleting operator and time right before it
        // is removed.
        Modyfikuj();
        
        baza.PolBezW("delete from XSlGmin where LpGmina=@0 ", lpGmina, DbType.Int16, 2);
        
        if (czyWTransakcji)
        {
            baza.ZamknijTransakcje(true);
            baza.ZamknijPolaczenie();
        }
    }
    catch (Exception ex)
    {
        if (czyWTransakcji)
        {
            baza.ZamknijTransakcje(false);
            baza.ZamknijPolaczenie();
        }
        throw ex;
    }
    return true;
}
#endregion Modyfikacja
#region Metody

public int DajNumerKolejny()
{
    // Max over an empty table gives zero, so the first number handed out is 1; other failures
    // are passed on to the caller.
    return baza.PolDajInt("Select coalesce(max(LpGmina), 0) from XSlGmin")+1;
} 
/// <summary>
/// Each field is read in its own try, so a missing column or an unparsable value leaves that field
/// at its default instead of losing the whole object.
/// </summary>
public static XSlGmin DataRow2XSlGmin(DataRow dr)
{
    try
    {
        XSlGmin x = new XSlGmin();
        try { x.nGmina = dr["NGmina"].ToString(); }
        catch { }
        try { x.status = dr["Status"].ToString(); }
        catch { }
        try { x.lpGmina = System.Int32.Parse(dr["LpGmina"].ToString()); }
        catch { }
        try { x.lpPow = System.Int32.Parse(dr["LpPow"].ToString()); }
        catch { }
        try { x.kodGus = dr["KodGus"].ToString(); }
        catch { }
        try { x.oper = dr["Oper"].ToString(); }
        catch { }
        try { x.dataCzas = System.DateTime.Parse(dr["DataCzas"].ToString()); }
        catch { }
        return x;
    }
    catch 
    {
        return null;
    }
    
}
public static int SzukajPozWDT(XSlGmin x, DataTable dt)
{
    if (x == null)
    return -1;
    int poz = 0;
    // Compares values as strings in a linear scan and returns the row index, or -1 when there is
    // no match or x is null.
    while (poz < dt.Rows.Count && dt.Rows[poz]["LpGmina"].ToString() != x.lpGmina.ToString())
    { poz++;}; 
    if (poz != dt.Rows.Count) return poz;
    return -1;
}

public static XSlGmin SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
{
    // Any exception, such as an unknown column name, yields null, just as no match does.
    try
    {
    int poz = 0;
    while (poz < dt.Rows.Count && dt.Rows[poz][nazwaKolumny].ToString() != wartKolumny)
    { poz++; };
    if (poz == dt.Rows.Count)
        return null;
    return XSlGmin.DataRow2XSlGmin(dt.Rows[poz]);
    }
    catch
    {
        return null;
    }
}
#endregion Metody
#region Interfejsy
public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
{
        // int.Parse throws on a non-numeric key. An unknown number returns null.
        return XSlGmin.DajObiekt(int.Parse(klucz));
}

public bool I_SprawdzPoprawnosc(string klucz)
{
        return XSlGmin.CzyIstnieje(int.Parse(klucz));
}
public string I_PobierzOpis(string klucz)
{
        // For an unknown key DajObiekt returns null, so reading nGmina throws a
        // NullReferenceException here.
        return XSlGmin.DajObiekt(int.Parse(klucz)).nGmina;
}
public string I_DajKlucz()
{
        return lpGmina.ToString();
}
#endregion Interfejsy

}
}
