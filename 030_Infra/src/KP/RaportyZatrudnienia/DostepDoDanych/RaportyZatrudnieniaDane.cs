/*
 * Reads the data for a monthly employment-movement report from personnel tables through one
 * DostepBd, each method building a single SQL statement and filling a new typed DataSet with its
 * result. DajDSRuchZatrMies and DajDSWewRuchZatrMies select the contracts and history entries that
 * touch a calendar month. The other methods take one contract key (type, registry number, contract
 * number), most of them with a change date as well, and fetch one detail for that contract. Every
 * query goes through PolDajDS_DA, which gets each parameter as a value, DbType and size, listed in
 * the order of its @ index. Apart from the injected database object no state is kept, so the
 * methods can be called in any order.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.OleDb;
using Infra.Bazy;
using System.Windows.Forms;
using System.Data;
using Infra.KP.RaportyZatrudnienia.Model;
using Infra.GarmeTor.XKP;

namespace Infra.KP.RaportyZatrudnienia.DostepDoDanych
{
  using StrukturyDanychKP = Infra.GarmeTor.XKP.StrukturyDanychKP;
  /// <summary>
  /// Each method creates a fresh DataSet, so no result is shared between calls.
  /// </summary>
  public class RaportyZatrudnieniaDane : IRaportyZatrudnieniaDane
  {
    /// <summary>
    /// Every query in the class runs through this object; it is set once in the constructor and
    /// never replaced.
    /// </summary>
    private DostepBd baza;

    /// <summary>
    /// No null check is made here; a null baza only surfaces at the first query, as a
    /// NullReferenceException.
    /// </summary>
    public RaportyZatrudnieniaDane(DostepBd baza)
    {
      this.baza = baza;
    }


    /// <summary>
    /// Returns one row per history entry of each contract active in the month, with 0/1 flags
    /// telling whether an adjoining contract comes before or after it. Because KPKHP is
    /// inner-joined, a contract without history rows is missing, and a contract with several
    /// history rows appears several times.
    /// </summary>
    public DSRuchZatrMies DajDSRuchZatrMies(int rok, int miesiac, StrukturyDanychKP.TypUmowyEnum typUmowy, string sySlow)
    {
      DSRuchZatrMies ds = new DSRuchZatrMies();
      // An invalid month such as 0 or 13 throws ArgumentOutOfRangeException here. For month 2 of a
      // leap year, dataOd is the 1st and dataDo (one month on, minus a day) is the 29th.
      DateTime dataOd = new DateTime(rok, miesiac, 1);
      DateTime dataDo = dataOd.AddMonths(1).AddDays(-1);

      StringBuilder sql = new StringBuilder();
      // KupicP and KupicN look for another contract of the same person and type that ends just
      // before this one starts, or starts just after it ends. The CASE turns their presence into 0
      // or 1, and several such contracts would multiply the rows.
      sql.Append("SELECT Kupic.TypUmowy , Kupic.NrEwid, Kupic.NrUmowy, Kupic.DataUmowyOd, Kupic.DataUmowyDo, Kupic.NrUmSwiadPr, Kupic.DataZakoncz, Kupic.StatusZatrudn StatusZatrudnienia,")
        .Append(" CASE WHEN KupicP.NrUmowy IS NULL THEN 0 ELSE 1 END IstniejePoprzedniaZakonczona,")
        .Append(" CASE WHEN KupicN.NrUmowy IS NULL THEN 0 ELSE 1 END IstniejeNastepnaPrzedluzona,")
        .Append(" KHP.DataZmiany KHPDataZmiany, KHP.TypZmiany KHPTypZmiany, KHP.DZawieszDo KHPDZawieszDo, XKOP.Nazwisko XKOPNazwisko, XKOP.Imie1 XKOPImie1, XKOP.Imie2 XKOPImie2, XKOP.Plec XKOPPlec")
        .Append(" FROM KPKUPiC Kupic")
        .Append("   INNER JOIN KPKHP KHP ON Kupic.TypUmowy = KHP.TypUmowy")
        .Append("     AND Kupic.NrEwid = KHP.NrEwid")
        .Append("     AND Kupic.NrUmowy = KHP.NrUmowy")
        .Append("   LEFT OUTER JOIN KPKUPIC KupicP ON Kupic.TypUmowy = KupicP.TypUmowy")
        .Append("     AND Kupic.NrEwid = KupicP.NrEwid")
        .Append("     AND KupicP.DataZakoncz + 1 = Kupic.DataUmowyOd")
        .Append("   LEFT OUTER JOIN KPKUPIC KupicN ON Kupic.TypUmowy = KupicN.TypUmowy")
        .Append("     AND Kupic.NrEwid = KupicN.NrEwid")
        .Append("     AND KupicN.DataUmowyOd = Kupic.DataZakoncz + 1")
        .Append("   INNER JOIN XKOP ON XKOP.NrEwid = Kupic.NrEwid")
        .Append("     AND XKOP.SySlow = @0")
        .Append(" WHERE");
      // Podstawowa narrows the rows to type '1' with PodstDodat 'P'; every other enum value
      // selects all types other than '1'.
      if (typUmowy == StrukturyDanychKP.TypUmowyEnum.Podstawowa)
        sql.Append(" Kupic.TypUmowy = '1' AND Kupic.PodstDodat = 'P'");
      else
        sql.Append(" Kupic.TypUmowy <> '1'");
      // The overlap test keeps contracts started by the month's last day that are either
      // open-ended or have DataZakoncz + 1 on or after the 1st. A contract ending on the last day
      // of the previous month gives DataZakoncz + 1 equal to dataOd, so it passes.
      sql.Append(" AND Kupic.DataUmowyOd <= @1 AND (Kupic.DataZakoncz IS NULL OR Kupic.DataZakoncz + 1 >= @2)");
      
      // Arguments come in triples (value, DbType, size) in @ index order: sySlow is @0, dataDo @1
      // and dataOd @2, so the later date is passed first. A null sySlow throws on .Length before
      // any query runs.
      baza.PolDajDS_DA(sql.ToString(), ds.KPKUPiC.TableName, ds, sySlow, DbType.AnsiString, sySlow.Length,
                                                                 dataDo, DbType.DateTime, 4,
                                                                 dataOd, DbType.DateTime, 4);
      return ds;
    }


    /// <summary>
    /// Looks up the contract's code and the code's name from KPSlUmowy; the inner join returns no
    /// row when the code is missing from that dictionary.
    /// </summary>
    public DSRuchZatrMiesDaneKodAE DajDaneKodUmowyAlubE(string typUmowy, int nrEwid, string nrUmowy)
    {
      DSRuchZatrMiesDaneKodAE ds = new DSRuchZatrMiesDaneKodAE();
      StringBuilder sql = new StringBuilder();

      sql.Append("SELECT Kupic.KodUmowy KupicKodUmowy, KpSlUm.Nazwa KpSlUmNazwa")
        .Append(" FROM KPKUPiC Kupic")
        .Append("   INNER JOIN KPSlUmowy KpSlUm ON Kupic.TypUmowy = KpSlUm.TypUmowy")
        .Append("     AND Kupic.KodUmowy = KpSlUm.Kod")
        .Append(" WHERE Kupic.TypUmowy = @0 AND Kupic.nrEwid = @1 AND Kupic.NrUmowy = @2");

      // typUmowy is sent as a fixed-length ANSI string sized to the given text, and nrUmowy as a
      // variable-length one; @0 to @2 follow the argument order.
      baza.PolDajDS_DA(sql.ToString(), ds.DaneKodAE.TableName, ds, typUmowy, DbType.AnsiStringFixedLength, typUmowy.Length,
                                                                   nrEwid, DbType.Int32, 4,
                                                                   nrUmowy, DbType.AnsiString, nrUmowy.Length);
      return ds;
    }


    /// <summary>
    /// Fetches the suspension code of the history entry dated exactly dataZmiany, with its short
    /// name. The left join keeps the row, with null name columns, when KodZawiesz has no match in
    /// XSlSkPl. No row comes back if no entry has that date.
    /// </summary>
    public DSRuchZatrMiesDaneKodBC DajDaneKodUmowyBlubC(string typUmowy, int nrEwid, string nrUmowy, DateTime dataZmiany)
    {
      DSRuchZatrMiesDaneKodBC ds = new DSRuchZatrMiesDaneKodBC();
      StringBuilder sql = new StringBuilder();

      sql.Append("SELECT KHP.KodZawiesz KPKHPKodZawiesz, XSkPl.KodSkl XSlSkPlKodSkl, XSkPl.NazwaSkr XSlSkPlNazwaSkr")
         .Append(" FROM KPKHP KHP")
         .Append("   LEFT OUTER JOIN XSlSkPl XSkPl ON KHP.KodZawiesz = XSkPl.KodSkl")
         .Append(" WHERE KHP.nrEwid = @0 AND KHP.TypUmowy = @1 AND KHP.NrUmowy = @2 AND KHP.DataZmiany = @3");

      // Unlike the neighbouring lookups, nrEwid is @0 and typUmowy is @1 here, matching this WHERE
      // clause; reordering the arguments would bind the values to the wrong columns.
      baza.PolDajDS_DA(sql.ToString(), ds.DaneKodBC.TableName, ds, nrEwid, DbType.Int32, 4,
                                                                   typUmowy, DbType.AnsiStringFixedLength, typUmowy.Length,
                                                                   nrUmowy, DbType.AnsiString, nrUmowy.Length,
                                                                   dataZmiany, DbType.DateTime, 4);
      return ds;
    }


    /// <summary>
    /// Returns the contract's termination code together with its name from KpSlZUmowy.
    /// </summary>
    public DSRuchZatrMiesDaneKodDF DajDaneKodUmowyDlubF(string typUmowy, int nrEwid, string nrUmowy)
    {
      DSRuchZatrMiesDaneKodDF ds = new DSRuchZatrMiesDaneKodDF();
      StringBuilder sql = new StringBuilder();

      sql.Append("SELECT Kupic.KodZakoncz KupicKodZakoncz, SlZUmowy.Nazwa KpSlZUmowyNazwa");
      sql.Append(" FROM KPKUPiC Kupic")
        .Append("   LEFT OUTER JOIN KpSlZUmowy SlZUmowy ON Kupic.TypUmowy = SlZUmowy.TypUmowy")
        .Append("   \tAND Kupic.KodZakoncz = SlZUmowy.Kod")
        .Append("   \tAND SlZUmowy.DataZmUstawy = ")
        .Append("   \t\t(SELECT MAX(wewZUmowy.DataZmUstawy)")
        .Append("   \t\t FROM KPSlZUmowy WewZUmowy")
        .Append("   \t\t WHERE WewZUmowy.TypUmowy = SlZUmowy.TypUmowy")
        .Append("   \t\t\t\tAND WewZUmowy.Kod = SlZUmowy.Kod")
        .Append("   \t\t\t\tAND WewZUmowy.DataZmUstawy <= Kupic.DataZakoncz)")
        .Append(" WHERE Kupic.TypUmowy = @0 AND Kupic.nrEwid = @1 AND Kupic.NrUmowy = @2");

      baza.PolDajDS_DA(sql.ToString(), ds.DaneKodDF.TableName, ds, typUmowy, DbType.AnsiStringFixedLength, typUmowy.Length,
                                                                   nrEwid, DbType.Int32, 4,
                                                                   nrUmowy, DbType.AnsiString, nrUmowy.Length);
      return ds;
    }


    /// <summary>
    /// Reads the unit and post (etat) from the history entry dated exactly dataZmiany; nothing is
    /// returned if no entry has that date.
    /// </summary>
    public DSRuchZatrMiesKomorkaEtat DajKomorkeEtatDlaAlubE(string typUmowy, int nrEwid, string nrUmowy, DateTime dataZmiany)
    {
      DSRuchZatrMiesKomorkaEtat ds = new DSRuchZatrMiesKomorkaEtat();
      StringBuilder sql = new StringBuilder();

      sql.Append("SELECT KHP.Komorka KPKHPKomorka, KHP.Etat KPKHPEtat")
         .Append(" FROM KPKHP KHP")
         .Append(" WHERE KHP.nrEwid = @0 AND KHP.TypUmowy = @1 AND KHP.NrUmowy = @2 AND KHP.DataZmiany = @3");

      baza.PolDajDS_DA(sql.ToString(), ds.KomorkaEtat.TableName, ds, nrEwid, DbType.Int32, 4,
                                                                     typUmowy, DbType.AnsiStringFixedLength, typUmowy.Length,
                                                                     nrUmowy, DbType.AnsiString, nrUmowy.Length,
                                                                     dataZmiany, DbType.DateTime, 4);
      return ds;
    }


    /// <summary>
    /// Rather than an exact date, this takes the latest history entry of type 'U' or 'A' dated on
    /// or before dataZmiany, so it still answers when dataZmiany belongs to another kind of change.
    /// The outer row is matched on that date alone, so a change of another type with the same date
    /// would also be returned.
    /// </summary>
    public DSRuchZatrMiesKomorkaEtat DajKomorkeEtatDlaBCDlubF(string typUmowy, int nrEwid, string nrUmowy, DateTime dataZmiany)
    {
      DSRuchZatrMiesKomorkaEtat ds = new DSRuchZatrMiesKomorkaEtat();
      StringBuilder sql = new StringBuilder();

      sql.Append("SELECT KHP.Komorka KPKHPKomorka, KHP.Etat KPKHPEtat")
         .Append(" FROM KPKHP KHP")
         .Append(" WHERE KHP.nrEwid = @0 AND KHP.TypUmowy = @1 AND KHP.NrUmowy = @2")
         .Append("    AND KHP.DataZmiany = ")
         .Append("        (SELECT MAX(WewKHP.DataZmiany)")
         .Append("         FROM KPKHP WewKHP")
         .Append("         WHERE WewKHP.NrEwid = KHP.NrEwid AND WewKHP.TypUmowy = KHP.TypUmowy AND WewKHP.NrUmowy = KHP.NrUmowy")
         .Append("               AND WewKHP.DataZmiany <= @3")
         .Append("               AND (WewKHP.TypZmiany = 'U' OR WewKHP.TypZmiany = 'A'))");

      baza.PolDajDS_DA(sql.ToString(), ds.KomorkaEtat.TableName, ds, nrEwid, DbType.Int32, 4,
                                                                     typUmowy, DbType.AnsiStringFixedLength, typUmowy.Length,
                                                                     nrUmowy, DbType.AnsiString, nrUmowy.Length,
                                                                     dataZmiany, DbType.DateTime, 4);
      return ds;
    }

    /// <summary>
    /// Lists the 'U' and 'A' history entries of type-1 contracts that overlap the month, for the
    /// chosen basic or additional kind, with the person's data, the contract dictionary name and
    /// the organisational unit name.
    /// </summary>
    public DSWewRuchZatrMies DajDSWewRuchZatrMies(int rok, int miesiac, StrukturyDanychKP.TypUmowyOPraceEnum typUmowy, string sySlow, string sySlowSlKOrg)
    {
      DSWewRuchZatrMies ds = new DSWewRuchZatrMies();
      DateTime dataOd = new DateTime(rok, miesiac, 1);
      DateTime dataDo = dataOd.AddMonths(1).AddDays(-1);

      string symbolTypUmowyDod = String.Empty;

      // Turns the enum into the PodstDodat symbol that the query compares with @2.
      switch (typUmowy)
      {
        case StrukturyDanychKP.TypUmowyOPraceEnum.Podstawowa:
          symbolTypUmowyDod = GarmeTor.XKP.StrukturyDanychKP.TypUmowyOPrace.Podstawowa.Symbol.ToString();
          break;

        case StrukturyDanychKP.TypUmowyOPraceEnum.Dodatkowa:
          symbolTypUmowyDod = GarmeTor.XKP.StrukturyDanychKP.TypUmowyOPrace.Dodatkowa.Symbol.ToString();
          break;
      }


      StringBuilder sql = new StringBuilder();

      // Every qualifying change up to the month's end is returned, not just the latest. Sorting by
      // NrEwid and then by DataZmiany descending puts each person's newest change first within a
      // type. DataZakoncz is compared with dataOd directly here, without the + 1 used in
      // DajDSRuchZatrMies. KPSlKOrg is filtered by its own dictionary symbol @1, and the left
      // joins leave names null when a code is missing.
      sql.Append(@"SELECT KHP.NrEwid, KHP.TypUmowy, KHP.NrUmowy, KHP.DataZmiany, KHP.Komorka, KHP.Etat, KUP.KodUmowy KPKUPiCKodUmowy, XKOP.Imie1 XKOPImie1, XKOP.Imie2 XKOPImie2, XKOP.Nazwisko XKOPNazwisko, XKOP.Plec XKOPPlec, KPSlUmowy.Nazwa KPSlUmowyNazwa, KPSlUmowy.StatusZatrud KPSlUmowyStatusZatrud, KPSlKOrg.Nazwa KPSlKOrgNazwa
                    FROM KPKHP KHP
	                    INNER JOIN KPKUPiC KUP ON 
		                    KHP.NrEwid = KUP.NrEwid AND
		                    KHP.NrUmowy = KUP.NrUmowy AND
		                    KHP.TypUmowy = KUP.TypUmowy
	                    INNER JOIN XKOP ON
		                    XKOP.SySlow = @0 AND
		                    XKOP.NrEwid = KHP.NrEwid
	                    LEFT OUTER JOIN KPSlUmowy ON
		                    KPSlUmowy.TypUmowy = KHP.TypUmowy AND
		                    KPSlUmowy.Kod = KUP.KodUmowy
	                    LEFT OUTER JOIN KPSlKOrg ON
		                    KPSlKOrg.SySlow = @1 AND
		                    KPSlKOrg.Kod = KHP.Komorka
                    WHERE KHP.TypUmowy = '1' AND
	                      KUP.PodstDodat = @2 AND
	                      KHP.TypZmiany IN ('U', 'A') AND
	                      KHP.DataZmiany <= @4 AND
	                      KUP.DataUmowyOd <= @4 AND
	                      (KUP.DataZakoncz IS NULL OR KUP.DataZakoncz >= @3)
                    ORDER BY KHP.typUmowy ASC, KHP.NrEwid ASC, KHP.dataZmiany DESC");

      // @3 is dataOd and @4 is dataDo; @4 appears twice in the SQL but is passed only once. Any
      // null string argument throws on .Length.
      baza.PolDajDS_DA(sql.ToString(), ds.KPKHP.TableName, ds, sySlow, DbType.AnsiString, sySlow.Length,
                                                               sySlowSlKOrg, DbType.AnsiString, sySlowSlKOrg.Length,
                                                               symbolTypUmowyDod, DbType.AnsiString, symbolTypUmowyDod.Length,
                                                               dataOd, DbType.DateTime, 4,
                                                               dataDo, DbType.DateTime, 4);
      return ds;
    }

    /// <summary>
    /// Returns the history entry dated exactly dataZmiany, with the RodzajStPr of its StanowPr from
    /// KPSlStPr; the left join keeps the row, with a null value, when the post code is unknown.
    /// </summary>
    public DSStatRuchZatrMiesKryt1 DajDSStatRuchZatrMiesKryt1(string typUmowy, int nrEwid, string nrUmowy, DateTime dataZmiany)
    {
      DSStatRuchZatrMiesKryt1 ds = new DSStatRuchZatrMiesKryt1();

      string sql = @"SELECT KHP.TypUmowy, KHP.NrEwid, KHP.NrUmowy, KHP.DataZmiany, KPSlStPr.RodzajStPr ""KpSlStPrRodzajStPr""
FROM KPKHP KHP
	LEFT OUTER JOIN KPSlStPr ON KHP.StanowPr = KPSlStPr.Kod
WHERE TypUmowy = @0 AND NrEwid = @1 AND NrUmowy = @2 AND DataZmiany = @3";

      // Like every Kryt method, this gives the target table as the literal "KPKHP" instead of
      // reading it from the DataSet.
      baza.PolDajDS_DA(sql, "KPKHP", ds, typUmowy, DbType.AnsiStringFixedLength, typUmowy.Length,
                                          nrEwid, DbType.Int32, 4,
                                          nrUmowy, DbType.AnsiString, nrUmowy.Length,
                                          dataZmiany, DbType.DateTime, 4);

      return ds;
    }

    /// <summary>
    /// Reads SysWynagr and NzSysWynagr of the exact history entry; with no join, the table stays
    /// empty when no entry has that date.
    /// </summary>
    public DSStatRuchZatrMiesKryt2 DajDSStatRuchZatrMiesKryt2(string typUmowy, int nrEwid, string nrUmowy, DateTime dataZmiany)
    {
      DSStatRuchZatrMiesKryt2 ds = new DSStatRuchZatrMiesKryt2();

      string sql = @"SELECT KHP.TypUmowy, KHP.NrEwid, KHP.NrUmowy, KHP.DataZmiany, KHP.SysWynagr, KHP.NzSysWynagr
FROM KPKHP KHP
WHERE TypUmowy = @0 AND NrEwid = @1 AND NrUmowy = @2 AND DataZmiany = @3";

      baza.PolDajDS_DA(sql, "KPKHP", ds, typUmowy, DbType.AnsiStringFixedLength, typUmowy.Length,
                                          nrEwid, DbType.Int32, 4,
                                          nrUmowy, DbType.AnsiString, nrUmowy.Length,
                                          dataZmiany, DbType.DateTime, 4);

      return ds;
    }

    /// <summary>
    /// The same exact-entry lookup as Kryt2, returning StanowPr and NzStanowPr instead.
    /// </summary>
    public DSStatRuchZatrMiesKryt3 DajDSStatRuchZatrMiesKryt3(string typUmowy, int nrEwid, string nrUmowy, DateTime dataZmiany)
    {
      DSStatRuchZatrMiesKryt3 ds = new DSStatRuchZatrMiesKryt3();

      string sql = @"SELECT KHP.TypUmowy, KHP.NrEwid, KHP.NrUmowy, KHP.DataZmiany, KHP.StanowPr, KHP.NzStanowPr
FROM KPKHP KHP
WHERE TypUmowy = @0 AND NrEwid = @1 AND NrUmowy = @2 AND DataZmiany = @3";

      baza.PolDajDS_DA(sql, "KPKHP", ds, typUmowy, DbType.AnsiStringFixedLength, typUmowy.Length,
                                          nrEwid, DbType.Int32, 4,
                                          nrUmowy, DbType.AnsiString, nrUmowy.Length,
                                          dataZmiany, DbType.DateTime, 4);

      return ds;
    }

    /// <summary>
    /// Adds KPKOP.EmRen for the person. KPKOP is joined on NrEwid alone, so each KPKOP row of that
    /// person yields one result row, and having none leaves EmRen null.
    /// </summary>
    public DSStatRuchZatrMiesKryt4 DajDSStatRuchZatrMiesKryt4(string typUmowy, int nrEwid, string nrUmowy, DateTime dataZmiany)
    {
      DSStatRuchZatrMiesKryt4 ds = new DSStatRuchZatrMiesKryt4();

      string sql = @"SELECT KHP.TypUmowy, KHP.NrEwid, KHP.NrUmowy, KHP.DataZmiany, KPKOP.EmRen ""KPKOPEmRen""
FROM KPKHP KHP 
	LEFT OUTER JOIN KPKOP ON KHP.NrEwid = KPKOP.NrEwid
WHERE KHP.TypUmowy = @0 AND KHP.NrEwid = @1 AND KHP.NrUmowy = @2 AND KHP.DataZmiany = @3";

      baza.PolDajDS_DA(sql, "KPKHP", ds, typUmowy, DbType.AnsiStringFixedLength, typUmowy.Length,
                                          nrEwid, DbType.Int32, 4,
                                          nrUmowy, DbType.AnsiString, nrUmowy.Length,
                                          dataZmiany, DbType.DateTime, 4);

      return ds;
    }

    public DSStatRuchZatrMiesKryt5 DajDSStatRuchZatrMiesKryt5(string typUmowy, int nrEwid, string nrUmowy, DateTime dataZmiany)
    {
      DSStatRuchZatrMiesKryt5 ds = new DSStatRuchZatrMiesKryt5();

      string sql = @"SELECT KHP.TypUmowy, KHP.NrEwid, KHP.NrUmowy, KHP.DataZmiany, XKOP.DataUrodz ""XKOPDataUrodzenia""
FROM KPKHP KHP 
	LEFT OUTER JOIN XKOP ON KHP.NrEwid = XKOP.NrEwid AND XKOP.SySlow = @4
WHERE KHP.TypUmowy = @0 AND KHP.NrEwid = @1 AND KHP.NrUmowy = @2 AND KHP.DataZmiany = @3";

      // XKOP is limited to the SySlow taken from XKPConst.SymbolXNagObEw as @4, which is passed
      // last even though its join comes before the WHERE.
      baza.PolDajDS_DA(sql, "KPKHP", ds, typUmowy, DbType.AnsiStringFixedLength, typUmowy.Length,
                                          nrEwid, DbType.Int32, 4,
                                          nrUmowy, DbType.AnsiString, nrUmowy.Length,
                                          dataZmiany, DbType.DateTime, 4,
                                          XKPConst.SymbolXNagObEw, DbType.AnsiString, XKPConst.SymbolXNagObEw.Length);

      return ds;
    }

    public DSStatRuchZatrMiesKryt6 DajDSStatRuchZatrMiesKryt6(string typUmowy, int nrEwid, string nrUmowy, DateTime dataZmiany)
    {
      DSStatRuchZatrMiesKryt6 ds = new DSStatRuchZatrMiesKryt6();

      string sql = @"SELECT KHP.TypUmowy, KHP.NrEwid, KHP.NrUmowy, KHP.DataZmiany, KPKOPInwal.StopNiepelnospr ""KPKOPInwalStopNiepelnospr""
FROM KPKHP KHP 
	LEFT OUTER JOIN KPKOPInwal ON KHP.NrEwid = KPKOPInwal.NrEwid
			AND KPKOPInwal.DataPrzyznania = (SELECT MAX(Wew.DataPrzyznania)
											 FROM	KPKOPInwal Wew
											 WHERE  Wew.NrEwid = @1 
													AND Wew.DataPrzyznania <= @3
													AND (Wew.DataWaznosci IS NULL OR Wew.DataWaznosci >= @3))
WHERE KHP.TypUmowy = @0 AND KHP.NrEwid = @1 AND KHP.NrUmowy = @2 AND KHP.DataZmiany = @3";

      baza.PolDajDS_DA(sql, "KPKHP", ds, typUmowy, DbType.AnsiStringFixedLength, typUmowy.Length,
                                         nrEwid, DbType.Int32, 4,
                                         nrUmowy, DbType.AnsiString, nrUmowy.Length,
                                         dataZmiany, DbType.DateTime, 4);

      return ds;
    }

    /// <summary>
    /// Returns KodWykszt from KPKOP, joined on NrEwid only, as in Kryt4, so several KPKOP rows give
    /// several result rows.
    /// </summary>
    public DSStatRuchZatrMiesKryt7 DajDSStatRuchZatrMiesKryt7(string typUmowy, int nrEwid, string nrUmowy, DateTime dataZmiany)
    {
      DSStatRuchZatrMiesKryt7 ds = new DSStatRuchZatrMiesKryt7();

      string sql = @"SELECT KHP.TypUmowy, KHP.NrEwid, KHP.NrUmowy, KHP.DataZmiany, KPKOP.KodWykszt ""KPKOPKodWykszt""
FROM KPKHP KHP 
	LEFT OUTER JOIN KPKOP ON KHP.NrEwid = KPKOP.NrEwid
WHERE KHP.TypUmowy = @0 AND KHP.NrEwid = @1 AND KHP.NrUmowy = @2 AND KHP.DataZmiany = @3";

      baza.PolDajDS_DA(sql, "KPKHP", ds, typUmowy, DbType.AnsiStringFixedLength, typUmowy.Length,
                                          nrEwid, DbType.Int32, 4,
                                          nrUmowy, DbType.AnsiString, nrUmowy.Length,
                                          dataZmiany, DbType.DateTime, 4);

      return ds;
    }

    /// <summary>
    /// Returns KodZawoduWykon from KPKOP with the same NrEwid-only join as Kryt4 and Kryt7.
    /// </summary>
    public DSStatRuchZatrMiesKryt8 DajDSStatRuchZatrMiesKryt8(string typUmowy, int nrEwid, string nrUmowy, DateTime dataZmiany)
    {
      DSStatRuchZatrMiesKryt8 ds = new DSStatRuchZatrMiesKryt8();

      string sql = @"SELECT KHP.TypUmowy, KHP.NrEwid, KHP.NrUmowy, KHP.DataZmiany, KPKOP.KodZawoduWykon ""KPKOPKodZawoduWykon""
FROM KPKHP KHP 
	LEFT OUTER JOIN KPKOP ON KHP.NrEwid = KPKOP.NrEwid
WHERE KHP.TypUmowy = @0 AND KHP.NrEwid = @1 AND KHP.NrUmowy = @2 AND KHP.DataZmiany = @3";

      baza.PolDajDS_DA(sql, "KPKHP", ds, typUmowy, DbType.AnsiStringFixedLength, typUmowy.Length,
                                          nrEwid, DbType.Int32, 4,
                                          nrUmowy, DbType.AnsiString, nrUmowy.Length,
                                          dataZmiany, DbType.DateTime, 4);

      return ds;
    }
  }
}
