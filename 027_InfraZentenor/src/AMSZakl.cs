/*
 * Reads and writes rows of the AMSZakl table, keyed by year and symbol, through a static database
 * access object, and maps each row to an instance whose public fields mirror the columns. Listing,
 * lookup and existence checks are static; inserting, updating and deleting work on an instance,
 * take the operator name from the static permissions object and let the database set DataCzas with
 * GetDate(). SetBaza and SetUprawnienia must run before any of these calls, since every query goes
 * through the fields they fill.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.Zentenor
{
 /// <summary>
 /// Zakład (tabela AMSZakl) w danym roku: symbol, nazwa, grupa, adres i numer wspólny (IlMag);
 /// klucz Rok i SyZak. Napisana jak pozostałe słowniki roczne (AMSTyp), z tym co wołają okna zakładów,
 /// stanowisk kosztów i materialnie odpowiedzialnych.
 /// </summary>
 [InitDb]
 [InitUpr]
 public class AMSZakl : IKlasaDziedzinowa
 {
  /// <summary>
  /// Shared by all instances and static methods; it is null until SetBaza runs, so a query before
  /// that throws.
  /// </summary>
  static DostepBd baza;
  /// <summary>
  /// Its Login is written to Oper on insert and update, so it must be set before Dopisz, Modyfikuj
  /// or Usun.
  /// </summary>
  static Uprawnienia upr;

  public static void SetBaza(DostepBd baza1) { baza = baza1; }
  public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

  public int rok;
  public int syZak;
  public string naZak = "";
  public string grZak = "";
  public string adZakUlica = "";
  public string kodPoczt = "";
  public string miasto = "";
  public string poczta = "";
  public int ilMag;
  public string oper = "";
  /// <summary>
  /// Defaults to DateTime.MinValue, but writes ignore this field and take the time from GetDate().
  /// </summary>
  public DateTime? dataCzas = DateTime.MinValue;

  /// <summary>
  /// Used by both selects, so rows from DajWszystko and DajObiekt carry the same columns for
  /// DataRow2AMSZakl.
  /// </summary>
  const string kolumny = "rok, syZak, naZak, grZak, adZakUlica, kodPoczt, miasto, poczta, ilMag, oper, dataCzas";

  public static DataSet DajWszystko(int rok, DataSet ds)
  {
   // Parameters go as value, type and length triples numbered from @0; here the year fills @0 as a
   // 4-byte Int32.
   baza.PolDajDS_DA("select " + kolumny + " from AMSZakl where rok=@0", "AMSZakl", ds, rok, DbType.Int32, 4);
   // Making Rok and SyZak the primary key lets rows be found with Rows.Find by year and symbol; a
   // duplicate pair in the result would make this assignment throw.
   ds.Tables["AMSZakl"].PrimaryKey = new DataColumn[] { ds.Tables["AMSZakl"].Columns["Rok"], ds.Tables["AMSZakl"].Columns["SyZak"] };
   return ds;
  }

  public static AMSZakl DajObiekt(int rok, int syZak)
  {
   DataTable dt = baza.PolDajDT_DA("select " + kolumny + " from AMSZakl where Rok=@0 AND SyZak=@1", rok, DbType.Int32, 4, syZak, DbType.Int32, 4);
   return dt.Rows.Count > 0 ? DataRow2AMSZakl(dt.Rows[0]) : null;
  }

  public static bool CzyIstnieje(int rok, int syZak)
  {
   // True when at least one row has this year and symbol.
   return baza.PolDajInt("select count(*) from AMSZakl where Rok=@0 AND SyZak=@1", rok, DbType.Int32, 4, syZak, DbType.Int32, 4) > 0;
  }

  object[] Parametry()
  {
   return new object[] {
    rok, DbType.Int32, 4, syZak, DbType.Int32, 4,
    (object)naZak ?? DBNull.Value, DbType.AnsiString, naZak == null ? 1 : naZak.Length,
    (object)grZak ?? DBNull.Value, DbType.AnsiString, grZak == null ? 1 : grZak.Length,
    (object)adZakUlica ?? DBNull.Value, DbType.AnsiString, adZakUlica == null ? 1 : adZakUlica.Length,
    (object)kodPoczt ?? DBNull.Value, DbType.AnsiString, kodPoczt == null ? 1 : kodPoczt.Length,
    (object)miasto ?? DBNull.Value, DbType.AnsiString, miasto == null ? 1 : miasto.Length,
    (object)poczta ?? DBNull.Value, DbType.AnsiString, poczta == null ? 1 : poczta.Length,
    ilMag, DbType.Int32, 4, upr.Login, DbType.AnsiString, upr.Login.Length };
  }

  public bool Dopisz()
  {
   baza.PolBezW("insert into AMSZakl(Rok, SyZak, NaZak, GrZak, AdZakUlica, KodPoczt, Miasto, Poczta, IlMag, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, GetDate())", Parametry());
   // Returns true whenever PolBezW comes back without throwing.
   return true;
  }

  public bool Modyfikuj()
  {
   object[] p = Parametry();
   // Parametry gives 10 triples, 30 items, so w holds 36 and its last 6 carry the year and symbol
   // again as @10 and @11 for the where clause; since @0 and @1 hold the same values, the key is
   // rewritten with itself.
   object[] w = new object[p.Length + 6];
   p.CopyTo(w, 0);
   new object[] { rok, DbType.Int32, 4, syZak, DbType.Int32, 4 }.CopyTo(w, p.Length);
   baza.PolBezW("update AMSZakl set Rok=@0, SyZak=@1, NaZak=@2, GrZak=@3, AdZakUlica=@4, KodPoczt=@5, Miasto=@6, Poczta=@7, IlMag=@8, Oper=@9, DataCzas=GetDate() where Rok=@10 and SyZak=@11", w);
   return true;
  }

  public bool Usun()
  {
   // Like the other dictionaries: the row is stamped with the deleting user, then deleted, in one transaction.
   baza.OtworzPolaczenie();
   // Only when this returns true does the method later end the transaction and close the
   // connection; when false it does neither.
   bool tmpb = baza.OtworzTransakcje();
   try
   {
    // If this update throws, the delete never runs and the catch block rolls back.
    Modyfikuj();
    baza.PolBezW("delete from AMSZakl where Rok=@0 and SyZak=@1", rok, DbType.Int32, 4, syZak, DbType.Int32, 4);
    if (tmpb) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
   }
   catch
   {
    if (tmpb) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
    // Rethrows after the rollback, so the caller still sees the original exception.
    throw;
   }
   return true;
  }

  public static AMSZakl DataRow2AMSZakl(DataRow dr)
  {
   AMSZakl x = new AMSZakl();
   // Rok and SyZak are converted without a null check, so a null in either column throws here.
   x.rok = Convert.ToInt32(dr["Rok"]);
   x.syZak = Convert.ToInt32(dr["SyZak"]);
   // Null text columns load as null, unlike the empty-string defaults of a new object.
   x.naZak = dr.IsNull("NaZak") ? null : dr["NaZak"].ToString();
   x.grZak = dr.IsNull("GrZak") ? null : dr["GrZak"].ToString();
   x.adZakUlica = dr.IsNull("AdZakUlica") ? null : dr["AdZakUlica"].ToString();
   x.kodPoczt = dr.IsNull("KodPoczt") ? null : dr["KodPoczt"].ToString();
   x.miasto = dr.IsNull("Miasto") ? null : dr["Miasto"].ToString();
   x.poczta = dr.IsNull("Poczta") ? null : dr["Poczta"].ToString();
   // A null IlMag becomes 0.
   x.ilMag = dr.IsNull("IlMag") ? 0 : Convert.ToInt32(dr["IlMag"]);
   x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
   // A null DataCzas stays null rather than taking the MinValue default.
   x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : Convert.ToDateTime(dr["DataCzas"]);
   return x;
  }

  public IKlasaDziedzinowa I_PobierzObiekt(string klucz) { return null; }
  public bool I_SprawdzPoprawnosc(string klucz) { return false; }
  public string I_PobierzOpis(string klucz) { return ""; }
  public string I_DajKlucz() { return ""; }
 }
}
