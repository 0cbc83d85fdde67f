/*
 * Maps the KPEUslugiRaport table to objects and back through a database handle and a permissions
 * object, both static and shared by every instance, so SetBaza and SetUprawnienia must run before
 * any query or write. Reads either fill a DataSet or turn rows into objects through
 * DataRow2KPEUslugiRaport. Inserts and updates take Oper from the current login and DataCzas from
 * the server clock. Usun updates the row and then deletes it, inside a transaction it commits or
 * rolls back only if it opened it.
 */
using System;
using System.Data;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKP;


namespace Infra.KP.Dziedzinowa
{
[InitDb][InitUpr]public class KPEUslugiRaport : IKlasaDziedzinowa
{

/// <summary>
/// Stays null until SetBaza runs, so any query method called before then throws
/// NullReferenceException.
/// </summary>
private static DostepBd baza;
/// <summary>
/// Supplies the login written to Oper and the user descriptions read by OperOpis.
/// </summary>
private static Uprawnienia upr;

public static void SetBaza(DostepBd baza1)
{
  baza = baza1;
}
public static void SetUprawnienia(Uprawnienia upr1)
{
  upr = upr1;
}

public Nullable<int> nrKol;
public Nullable<int> nrEwid;
public string hasloStartowe;
public Nullable<System.Char> akcja1;
public Nullable<System.DateTime> dataAkcji;
public string oper;
public Nullable<System.DateTime> dataCzas;
public string url;

public KPEUslugiRaport(Nullable<int> nrKol, Nullable<int> nrEwid, string hasloStartowe, Nullable<System.Char> akcja1, Nullable<System.DateTime> dataAkcji, string oper, Nullable<System.DateTime> dataCzas, string URL)
{
  this.nrKol = nrKol;
  this.nrEwid = nrEwid;
  this.hasloStartowe = hasloStartowe;
  this.akcja1 = akcja1;
  this.dataAkcji = dataAkcji;
  this.oper = oper;
  this.dataCzas = dataCzas;
  this.url = URL;
}


public KPEUslugiRaport()
{
}


public static DataSet DajWszystko (DataSet ds)
{
  baza.PolDajDS_DA("select nrKol, nrEwid, hasloStartowe, akcja1, dataAkcji, oper, dataCzas from KPEUslugiRaport", "KPEUslugiRaport", ds);
  // Keying the table on NrKol lets callers find a row by number with Rows.Find.
  ds.Tables["KPEUslugiRaport"].PrimaryKey = new DataColumn[] { ds.Tables["KPEUslugiRaport"].Columns["NrKol"] };
  return ds;
}


public static KPEUslugiRaport DajObiekt (Nullable<int> nrKol)
{
  // Parameters go as value, DbType and size triples, and a null value becomes DBNull with size 1.
  // Returns null when no row matches.
  DataTable tab = baza.PolDajDT_DA("select nrKol, nrEwid, hasloStartowe, akcja1, dataAkcji, oper, dataCzas from KPEUslugiRaport where NrKol=@0", nrKol == null?DBNull.Value:(object) nrKol, DbType.Int16, nrKol == null?1:2);
  KPEUslugiRaport x = null;
  if (tab.Rows.Count > 0)
    x = DataRow2KPEUslugiRaport(tab.Rows[0]);
  return x;
}


public static bool CzyIstnieje(Nullable<int> nrKol)
{
  return baza.PolDajInt("select count(*) from KPEUslugiRaport where NrKol=@0", nrKol == null ? DBNull.Value : (object)nrKol, DbType.Int16, nrKol == null ? 1 : 2) > 0;
}


public Boolean Dopisz()
{
  // The oper and dataCzas fields are not sent: Oper comes from upr.Login and DataCzas from the
  // database's GetDate().
  baza.PolBezW("insert into KPEUslugiRaport(NrKol, NrEwid, HasloStartowe, Akcja1, DataAkcji, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, GetDate())", nrKol == null?DBNull.Value:(object) nrKol, DbType.Int16, nrKol == null?1:2, nrEwid == null?DBNull.Value:(object) nrEwid, DbType.Int32, nrEwid == null?1:4, hasloStartowe == null?DBNull.Value:(object) hasloStartowe, DbType.AnsiString, hasloStartowe == null?1:hasloStartowe.Length, akcja1 == null?DBNull.Value:(object) akcja1, DbType.StringFixedLength, akcja1 == null?1:1, dataAkcji == null?DBNull.Value:(object) dataAkcji, DbType.DateTime, dataAkcji == null?1:4, upr.Login, DbType.AnsiString, upr.Login.Length);
  return true;
}


public Boolean Modyfikuj()
{
  // The WHERE clause uses the same nrKol as the SET clause, so the key itself never changes. The
  // method returns true even when no row matched.
  baza.PolBezW("update KPEUslugiRaport set NrKol=@0, NrEwid=@1, HasloStartowe=@2, Akcja1=@3, DataAkcji=@4, Oper=@5, DataCzas=GetDate() where NrKol=@6", nrKol == null?DBNull.Value:(object) nrKol, DbType.Int16, nrKol == null?1:2, nrEwid == null?DBNull.Value:(object) nrEwid, DbType.Int32, nrEwid == null?1:4, hasloStartowe == null?DBNull.Value:(object) hasloStartowe, DbType.AnsiString, hasloStartowe == null?1:hasloStartowe.Length, akcja1 == null?DBNull.Value:(object) akcja1, DbType.StringFixedLength, akcja1 == null?1:1, dataAkcji == null?DBNull.Value:(object) dataAkcji, DbType.DateTime, dataAkcji == null?1:4, upr.Login, DbType.AnsiString, upr.Login.Length, nrKol == null?DBNull.Value:(object) nrKol, DbType.Int16, nrKol == null?1:2);
  return true;
}


public Boolean Usun()
{
  baza.OtworzPolaczenie();
  // True only when this call opened the transaction; otherwise an outer caller owns the commit and
  // the connection.
  Boolean transakcjaLokalna = baza.OtworzTransakcje();
  oper = upr.Login;
  dataCzas = DateTime.Now;
  try
  {
    // The update stamps the row with the deleting user's login and the server time just before the
    // delete removes it.
    Modyfikuj();
    baza.PolBezW("delete from KPEUslugiRaport where NrKol=@0 ", nrKol == null?DBNull.Value:(object) nrKol, DbType.Int16, nrKol == null?1:2);
    if (transakcjaLokalna)
    {
      baza.ZamknijTransakcje(true);
      baza.ZamknijPolaczenie();
    }
  }

  catch (Exception e)
  {
    // Rolls back only a transaction this call owns; the exception is rethrown in both cases.
    if (transakcjaLokalna)
    {
      baza.ZamknijTransakcje(false);
      baza.ZamknijPolaczenie();
    }

    throw e;
  }

  return true;
}

/// <summary>
/// Each column is read in its own try, so a missing or unparsable column leaves only that field
/// null. For example, an empty Akcja1 string makes [0] throw, and akcja1 stays null while the other
/// fields still fill.
/// </summary>
public static KPEUslugiRaport DataRow2KPEUslugiRaport (DataRow dr)
{
  try
  {
    KPEUslugiRaport x = new KPEUslugiRaport();
    try
    {
      x.nrKol = dr.IsNull("NrKol")?(Nullable<int>)null:int.Parse(dr["NrKol"].ToString());
    }

    catch {}
    try
    {
      x.nrEwid = dr.IsNull("NrEwid")?(Nullable<int>)null:int.Parse(dr["NrEwid"].ToString());
    }

    catch {}
    try
    {
      x.hasloStartowe = dr.IsNull("HasloStartowe")?null:dr["HasloStartowe"].ToString();
    }

    catch {}
    try
    {
      x.akcja1 = dr.IsNull("Akcja1")?(Nullable<char>)null:dr["Akcja1"].ToString()[0];
    }

    catch {}
    try
    {
      x.dataAkcji = dr.IsNull("DataAkcji")?(Nullable<DateTime>)null:DateTime.Parse(dr["DataAkcji"].ToString());
    }

    catch {}
    try
    {
      x.oper = dr.IsNull("Oper")?null:dr["Oper"].ToString();
    }

    catch {}
    try
    {
      x.dataCzas = dr.IsNull("DataCzas")?(Nullable<DateTime>)null:DateTime.Parse(dr["DataCzas"].ToString());
    }

    catch {}
    return x;
  }

  catch
  {
    return null;
  }

}


public static int SzukajPozWDT(KPEUslugiRaport x, DataTable dt)
{
  if (x != null)
  {
    int poz = 0;
    while (poz < dt.Rows.Count && dt.Rows[poz]["NrKol"].ToString() != x.nrKol.ToString()) poz++;
    if (poz != dt.Rows.Count) return poz;
    else return -1;
  }

  else return -1;
}


public static KPEUslugiRaport SzukajPozWDTPoKolumnie (string nazwaKolumny, string wartKolumny, DataTable dt)
{
  try
  {
    int poz = 0;
    while (poz < dt.Rows.Count && dt.Rows[poz][nazwaKolumny].ToString() != wartKolumny) poz++;
    if (poz == dt.Rows.Count) return null;
    return DataRow2KPEUslugiRaport(dt.Rows[poz]);
  }

  catch
  {
    return null;
  }

}


/// <summary>
/// These interface members return fixed empty results whatever key is passed.
/// </summary>
public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
{
  return null;
}




public Boolean I_SprawdzPoprawnosc(string klucz)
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

public Nullable<int> NrEwid
{
  get
  {
    return this.nrEwid;
  }
  set
  {
    this.nrEwid = value;
  }
}

public string HasloStartowe
{
  get
  {
    return this.hasloStartowe;
  }
  set
  {
    this.hasloStartowe = value;
  }
}

public Nullable<System.Char> Akcja1
{
  get
  {
    return this.akcja1;
  }
  set
  {
    this.akcja1 = value;
  }
}

public Nullable<System.DateTime> DataAkcji
{
  get
  {
    return this.dataAkcji;
  }
  set
  {
    this.dataAkcji = value;
  }
}

public string Oper
{
  get
  {
    return this.oper;
  }
  set
  {
    this.oper = value;
  }
}

public Nullable<System.DateTime> DataCzas
{
  get
  {
    return this.dataCzas;
  }
  set
  {
    this.dataCzas = value;
  }
}

public string OperOpis
{
  get
  {
    // Returns an empty string when no operator is set; otherwise the user description comes from
    // upr.
    if (! string.IsNullOrEmpty(oper))
      return upr.DajOpisUzytkownika(oper);
    return string.Empty;
  }
}

public string AkcjaOpis
{
  get
  {
    if (akcja1.HasValue)
      return Infra.GarmeTor.XKP.StrukturyDanychKP.KPEnumRozszerzenia.DajOpis(KPEnumParser.DajEUslugiRaportAkcjaEnum(akcja1.ToString()));

    return string.Empty;
  }
}

public static int DajNrKolejnyRaportu()
{
  // COALESCE makes an empty table yield 1; with a highest NrKol of 41 the result is 42. The number
  // is read separately from any later insert.
  string sql = "SELECT\tCOALESCE( MAX(NrKol), 0 ) + 1\r\nFROM\tKPEUslugiRaport";
  return baza.PolDajInt(sql);
}
}
}
