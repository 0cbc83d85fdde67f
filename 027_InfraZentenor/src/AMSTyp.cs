/*
 * Maps rows of the AMSTyp table, keyed by the pair Rok and SyTyp, to AMSTyp objects and back. The
 * static baza and upr are shared by every instance and must be set through SetBaza and
 * SetUprawnienia before any query or write. Each SQL parameter is passed as a triple of value,
 * DbType and size, with null sent as DBNull of size 1. Reads fill a DataSet table and give it the
 * composite key Rok plus SyTyp, and DataRow2AMSTyp turns a row into an object. Writes stamp Oper
 * with upr.Login and DataCzas with the server clock.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Konfiguracja;
using Infra.Standardy;
using Infra.Administracja;

namespace Infra.Zentenor
{
 [InitDb]
 [InitUpr]
 public class AMSTyp : IKlasaDziedzinowa
 {
  static DostepBd baza;
  static Uprawnienia upr;

  public static void SetBaza(DostepBd baza1)
  {
   baza = baza1;
  }

  public static void SetUprawnienia(Uprawnienia upr1)
  {
   upr = upr1;
  }

  /// <summary>
  /// Rok and SyTyp together form the key that every lookup, update and delete filters on.
  /// </summary>
  public int? rok = 0;
  public string syTyp = "";
  public string naTyp = "";
  public string opis = "";
  public string oper = "";
  public DateTime? dataCzas = DateTime.MinValue;

  public AMSTyp(int? rok, string syTyp, string naTyp, string opis, string oper, DateTime? dataCzas)
  {
   this.rok = rok;
   this.syTyp = syTyp;
   this.naTyp = naTyp;
   this.opis = opis;
   this.oper = oper;
   this.dataCzas = dataCzas;
  }

  public AMSTyp()
  {
  }

  public static DataSet DajWszystko(DataSet ds)
  {
   baza.PolDajDS_DA("select rok, syTyp, naTyp, opis, oper, dataCzas from AMSTyp", "AMSTyp", ds);
   // The key is set after the fill so rows can be found with Rows.Find(rok, syTyp); the column
   // indexer falls back to a case-insensitive match, so "Rok" finds the selected "rok".
   ds.Tables["AMSTyp"].PrimaryKey = new DataColumn[]
   {ds.Tables["AMSTyp"].Columns["Rok"], ds.Tables["AMSTyp"].Columns["SyTyp"]};
   return ds;
  }

  public static AMSTyp DajObiekt(int? rok, string syTyp)
  {
   // Sizes follow the value: 4 for an int, the string length for text, 1 for null, so syTyp "AB"
   // goes as AnsiString of size 2.
   DataTable tmpt = baza.PolDajDT_DA("select rok, syTyp, naTyp, opis, oper, dataCzas from AMSTyp where Rok=@0 AND SyTyp=@1", rok == null ? DBNull.Value : (object) rok, DbType.Int32,
    rok == null ? 1 : 4, syTyp == null ? DBNull.Value : (object) syTyp, DbType.AnsiString, syTyp == null ? 1 : syTyp.Length);
   AMSTyp t = null;
   // Only the first row is used, and null is returned when no row matches.
   if (tmpt.Rows.Count > 0)
    t = DataRow2AMSTyp(tmpt.Rows[0]);
   return t;
  }

  public static bool CzyIstnieje(int? rok, string syTyp)
  {
   return baza.PolDajInt("select count(*) from AMSTyp where Rok=@0 AND SyTyp=@1", rok == null ? DBNull.Value : (object) rok,
                         DbType.Int32, rok == null ? 1 : 4, syTyp == null ? DBNull.Value : (object) syTyp, DbType.AnsiString,
                         syTyp == null ? 1 : syTyp.Length) > 0;
  }

  public bool Dopisz()
  {
   // Oper comes from upr.Login rather than the oper field, and DataCzas from GetDate(), so the
   // dataCzas field is not written.
   baza.PolBezW("insert into AMSTyp(Rok, SyTyp, NaTyp, Opis, Oper, DataCzas) values (@0, @1, @2, @3, @4, GetDate())", 
    rok == null ? DBNull.Value : (object) rok, DbType.Int32, rok == null ? 1 : 4, syTyp == null ? DBNull.Value : (object) syTyp,
    DbType.AnsiString, syTyp == null ? 1 : syTyp.Length, naTyp == null ? DBNull.Value : (object) naTyp, DbType.AnsiString,
    naTyp == null ? 1 : naTyp.Length, opis == null ? DBNull.Value : (object) opis, DbType.AnsiString, opis == null ? 1 : opis.Length,
    upr.Login, DbType.AnsiString, upr.Login.Length);
   return true;
  }

  public bool Modyfikuj()
  {
   // The WHERE clause uses the same rok and syTyp as the SET clause, so this update rewrites the
   // key to itself and cannot move a row to a new key.
   baza.PolBezW("update AMSTyp set Rok=@0, SyTyp=@1, NaTyp=@2, Opis=@3, Oper=@4, DataCzas=GetDate() where Rok=@5 and SyTyp=@6",
    rok == null ? DBNull.Value : (object) rok, DbType.Int32, rok == null ? 1 : 4, syTyp == null ? DBNull.Value : (object) syTyp,
    DbType.AnsiString, syTyp == null ? 1 : syTyp.Length, naTyp == null ? DBNull.Value : (object) naTyp, DbType.AnsiString,
    naTyp == null ? 1 : naTyp.Length, opis == null ? DBNull.Value : (object) opis, DbType.AnsiString, opis == null ? 1 : opis.Length,
    upr.Login, DbType.AnsiString, upr.Login.Length, rok == null ? DBNull.Value : (object) rok, DbType.Int32, rok == null ? 1 : 4,
    syTyp == null ? DBNull.Value : (object) syTyp, DbType.AnsiString, syTyp == null ? 1 : syTyp.Length);
   return true;
  }

  public bool Usun()
  {
   baza.OtworzPolaczenie();
   // Commit or rollback and closing happen here only when OtworzTransakcje returned true;
   // otherwise they are left to whoever holds the transaction.
   Boolean tmpb = baza.OtworzTransakcje();
   oper = upr.Login;
   dataCzas = DateTime.Now;
   try
   {
    // Runs inside the same transaction, so the row carries the deleting login and time when the
    // delete runs.
    Modyfikuj();
    baza.PolBezW("delete from AMSTyp where Rok=@0 and SyTyp=@1 ", 
     rok == null ? DBNull.Value : (object) rok, DbType.Int32, rok == null ? 1 : 4, syTyp == null ? DBNull.Value : (object) syTyp,
     DbType.AnsiString, syTyp == null ? 1 : syTyp.Length);
    if (tmpb)
    {
     baza.ZamknijTransakcje(true);
     baza.ZamknijPolaczenie();
    }
   }
   catch (Exception exc)
   {
    if (tmpb)
    {
     baza.ZamknijTransakcje(false);
     baza.ZamknijPolaczenie();
    }
    // Rethrown after the rollback so the caller still sees the failure.
    throw exc;
   }
   return true;
  }

  public static AMSTyp DataRow2AMSTyp(DataRow dr)
  {
   try
   {
    AMSTyp x = new AMSTyp();
    try
    {
     // Each field has its own try, so a missing or malformed column leaves only that field at its
     // default (for example opis stays "") instead of dropping the row.
     x.rok = dr.IsNull("Rok") ? null : (int?) int.Parse(dr["Rok"].ToString());
    }
    catch
    {
    }
    try
    {
     x.syTyp = dr.IsNull("SyTyp") ? null : dr["SyTyp"].ToString();
    }
    catch
    {
    }
    try
    {
     x.naTyp = dr.IsNull("NaTyp") ? null : dr["NaTyp"].ToString();
    }
    catch
    {
    }
    try
    {
     x.opis = dr.IsNull("Opis") ? null : dr["Opis"].ToString();
    }
    catch
    {
    }
    try
    {
     x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
    }
    catch
    {
    }
    try
    {
     x.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?) DateTime.Parse(dr["DataCzas"].ToString());
    }
    catch
    {
    }
    return x;
   }
   catch
   {
    return null;
   }
  }

  public static int SzukajPozWDT(AMSTyp x, DataTable dt)
  {
   if (x == null) return -1;
   int i = 0;
   // Matches by comparing text, so rok 2024 matches a cell whose text is "2024", and a null rok
   // matches a DBNull cell because both give "".
   while (i < dt.Rows.Count &&
          (dt.Rows[i]["Rok"].ToString() != x.rok.ToString() || dt.Rows[i]["SyTyp"].ToString() != x.syTyp.ToString()))
    i++;
   if (i == dt.Rows.Count)
    return -1;
   return i;
  }

  public static AMSTyp SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
  {
   try
   {
    int i = 0;
    // Returns the first row whose column text equals wartKolumny; a bad column name ends in the
    // catch and gives null.
    while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
     i++;
    if (i == dt.Rows.Count)
     return null;
    return DataRow2AMSTyp(dt.Rows[i]);
   }
   catch
   {
    return null;
   }
  }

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

  public static DataSet DajWszystko(int rok, DataSet ds)
  {
   // Same as DajWszystko(ds) but limited to one year.
   baza.PolDajDS_DA("select rok, syTyp, naTyp, opis, oper, dataCzas from AMSTyp where rok=@0", "AMSTyp", ds, rok, DbType.Int32, 4);
   ds.Tables["AMSTyp"].PrimaryKey = new DataColumn[]
   {ds.Tables["AMSTyp"].Columns["Rok"], ds.Tables["AMSTyp"].Columns["SyTyp"]};
   return ds;
  }

  public static DataSet DajWszystkoCOpis(int rok, DataSet ds)
  {
   // COpis joins key and name for display, so syTyp "A1" with naTyp "Dom" gives "A1 - Dom".
   baza.PolDajDS_DA("select rok, syTyp, syTyp+' - '+naTyp as COpis, naTyp, opis, oper, dataCzas from AMSTyp where rok=@0", "AMSTyp", ds, rok, DbType.Int32, 4);
   ds.Tables["AMSTyp"].PrimaryKey = new DataColumn[]
   {ds.Tables["AMSTyp"].Columns["Rok"], ds.Tables["AMSTyp"].Columns["SyTyp"]};
   return ds;
  }
 }
}
