/*
 * Reads overdue decisions from the database into a DataSet table named MDTDecyzjeWITD for two
 * follow-ups. The Upom methods select decisions with no active reminder yet. The Tyt methods
 * select decisions whose active reminder's DataPlat has passed. Each follow-up has a form variant,
 * which returns the full decision row with payment breakdowns and takes a debtor-type filter. It
 * also has a print variant, which returns a short list and leaves out debtors whose Poczta is
 * ZAGRANICA. Every method clamps the issue-date range, runs one parameterised SQL query with
 * naDzien as the reference date, keys the table on NrDec and returns the DataSet it received.
 */
using System;
using System.Linq;

using Infra.Formy;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Slowniki;
using Infra.Obliczenia;
using System.Data;

namespace Infra.Mandaty
{
  public partial class MDTDecyzjeWITD : IKlasaDziedzinowa
  {
    /// <summary>
    /// Fills the form grid with decisions issued between odDnia and doDnia that are overdue on
    /// naDzien and have no active reminder. Besides the stored decision columns, each row carries a
    /// derived due date, the current amount from dbo.MDTDecAktualnaKwotaWITD, payment totals split
    /// by detail type, reminder costs, the installment total and DoZaplaty. DoZaplaty is current
    /// amount minus paid plus reminder costs, for example 500 − 200 + 20 = 320. Zaplacono has no
    /// COALESCE, so it is NULL for a decision without payments, while the other totals fall back to
    /// 0.
    /// </summary>
    public static DataSet DajPrzeterminowaneUpomFrmMDTDecyzje(DataSet ds, DateTime odDnia, DateTime doDnia, DateTime naDzien, Int32 dluzRodzaj)
    {
      // Math2.Max with 1 January 1753 keeps the bound no earlier than the smallest value the SQL
      // Server datetime type holds, so a very early date from the caller stays in range when
      // bound.
      odDnia = Infra.Obliczenia.Math2.Max(odDnia, new DateTime(1753, 1, 1));
      // doDnia is compared with <=, so if dataWystawienia carries a time of day, a decision issued
      // later than doDnia's time on that same day falls outside the range.
      doDnia = Infra.Obliczenia.Math2.Max(doDnia, new DateTime(1753, 1, 1));

      // A decision qualifies only with WskWstrzymaj and WskTytul at 0, no active reminder, and one
      // of four overdue branches. Each branch compares a due amount plus the cost of all
      // reminders, active or not, with dbo.MDTDecZaplaconoWITD. Plain decisions use
      // TerminPlatnosci and KwotaDecyzji, GITD cases use DataGITD and KwotaGITD, and court cases
      // use DataSad and KwotaSad, with every date strictly before naDzien. For installments, the
      // installments dated before naDzien are summed: 200 + 200 due plus 20 costs gives 420, which
      // exceeds 350 paid, so the row is listed. KlauzulaDluznicy's text lands after these
      // conditions, before ORDER BY.
      MDTDecyzjeWITD.baza.PolDajDS_DA(@"SELECT d.WskOdsetki,
0 Wybrana, d.dluznik, l.nzSkr DluznikNazwa, 
l.SyAnal, 
CASE (l.rodzPlat) WHEN '1' THEN 'Podmiot niebędący osobą fizyczną' WHEN '0' THEN 'Osoba fizyczna' ELSE l.RodzPlat END FormaPrawna,
d.nrDec, (select count(*) from MDTUpomnieniaWITD u1 where u1.nrdec=d.nrdec and u1.aktywne=1) Upomnienie, d.nrPorz, d.dataWystawienia, d.dataOtrzymania, 
CASE WHEN (d.WskGITD=0 AND d.WskRaty=0 AND d.WskSad=0) THEN d.TerminPlatnosci
WHEN (d.WskGITD=1 AND d.WskRaty=0 AND d.WskSad=0 AND d.DataGITD IS NULL) THEN NULL
WHEN (d.WskGITD=1 AND d.WskRaty=0 AND d.WskSad=0 AND d.DataGITD IS NOT NULL) THEN d.DataGITD
WHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NULL AND d.DataGITD IS NULL) THEN NULL
WHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NULL AND d.DataGITD IS NOT NULL) THEN NULL
WHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NOT NULL) THEN d.DataSad
WHEN (d.WskRaty=1 AND d.KwotaRaty IS NULL AND d.DataSad IS NOT NULL) THEN d.DataSad
WHEN (d.WskRaty=1 AND d.KwotaRaty IS NULL AND d.DataGITD IS NOT NULL) THEN d.DataGITD
WHEN (d.WskRaty=1 AND d.KwotaRaty IS NULL) THEN d.TerminPlatnosci
WHEN (d.WskRaty=1 AND d.KwotaRaty IS NOT NULL AND (select count(*) from MDTRatyWITD r Where r.NrDec=d.NrDec)=1) THEN (select DataRaty from MDTRatyWITD r Where r.NrDec=d.NrDec) 
WHEN (d.WskRaty=1 AND d.KwotaRaty IS NOT NULL AND (select count(*) from MDTRatyWITD r Where r.NrDec=d.NrDec)=1) THEN NULL END terminPlatnosci, 
d.kwotaDecyzji, 
dbo.MDTDecAktualnaKwotaWITD(d.NrDec) KwotaDecyzjiAkt,
d.nrPary, d.nrKonta, d.wskGITD, d.dataWplGITD, d.dataRozstGITD, d.dataGITD, d.dataOtrzGITD, d.wynikGITD, d.nrDecGITD, d.kwotaGITD, d.wskSad, d.dataRozstSad, d.dataSad, d.wynikSad, d.kwotaSad, d.wskWstrzymaj, d.wskRaty, d.dataWplywuRaty, d.dataRozstRaty, d.wynikRaty, d.kwotaRaty, d.wskTytul, d.kwotaTytul, d.dataTytul, d.nrTyt, d.Uwagi, d.oper, d.dataCzas, (select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyWITD z where z.NrDec=d.NrDec) Zaplacono,
COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws where (ws.RodzWplaty='R' OR ws.RodzWplaty='G') and ws.NrDec=d.NrDec), 0) ZaplaconoDecyzji,
COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty in ('1', '2', '3') and ws.NrDec=d.NrDec), 0) ZaplaconoOplKom,
COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty in ('1') and ws.NrDec=d.NrDec), 0) OpKomDec,
COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty in ('2') and ws.NrDec=d.NrDec), 0) OpKomOds,
COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty in ('3') and ws.NrDec=d.NrDec), 0) OpKomUpom,
COALESCE((select sum(z.prowizjaBankowa) from MDTWplatyWITD z where z.NrDec=d.NrDec), 0) ZaplaconoPrBank,
COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty='U' and ws.NrDec=d.NrDec), 0) ZaplaconoUpomnienia,
COALESCE((select sum(ws.Odsetki) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty='O' and ws.NrDec=d.NrDec), 0) ZaplaconoOdsetki,
CASE d.WskOdsetki WHEN 1 THEN COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty='G' and ws.NrDec=d.NrDec), 0)
WHEN 0 THEN CASE d.WskRaty WHEN 0 THEN COALESCE((select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyWITD z where z.NrDec=d.NrDec), 0) WHEN 1 THEN 0 END END ZaplaconoBezRat,
CASE d.WskOdsetki WHEN 1 THEN COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty='R' and ws.NrDec=d.NrDec), 0) 
WHEN 0 THEN CASE d.WskRaty WHEN 1 THEN COALESCE((select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyWITD z where z.NrDec=d.NrDec), 0) WHEN 0 THEN 0 END END ZaplaconoWRatach,
COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty='N' and ws.NrDec=d.NrDec), 0) ZaplaconoNadplaty,
COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec), 0) KosztUpomnien,
COALESCE((select sum(r.KwotaRaty) from MDTRatyWITD r where r.NrDec=d.NrDec), 0) SumaRat,
(dbo.MDTDecAktualnaKwotaWITD(d.NrDec) - dbo.MDTDecZaplaconoWITD(d.NrDec) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec), 0)) DoZaplaty, 
DataUmorzenia, DataSkutCzyn FROM GetMDTDluznicyWITD l, MDTDecyzjeWITD d 
WHERE d.dluznik=l.symbol AND d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.dataWystawienia>=@1 AND d.dataWystawienia<=@2 AND
(select count(*) from MDTUpomnieniaWITD u1 where u1.nrdec=d.nrdec and u1.aktywne=1)=0 AND
(
(d.WskGITD=0 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL)) AND d.WskSad=0 AND (d.TerminPlatnosci IS NOT NULL AND d.TerminPlatnosci<@0) AND d.KwotaDecyzji + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec), 0) > dbo.MDTDecZaplaconoWITD(d.NrDec))
OR 
(d.WskGITD=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL)) AND d.WskSad=0 AND d.DataGITD IS NOT NULL AND d.DataGITD<@0 AND d.KwotaGITD + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec), 0) > dbo.MDTDecZaplaconoWITD(d.NrDec))
OR
(d.WskSad=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL)) AND d.DataSad IS NOT NULL AND d.DataSad<@0 AND d.KwotaSad + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplaconoWITD(d.NrDec))
OR
(d.WskRaty=1 AND (SELECT MAX(r.DataRaty) FROM MDTRatyWITD r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0)<@0) AND ISNULL((SELECT SUM(r.KwotaRaty) FROM MDTRatyWITD r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0), 0) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplaconoWITD(d.NrDec))" + KlauzulaDluznicy(dluzRodzaj) + " ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzjeWITD", ds, naDzien, DbType.DateTime, 4, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);
      // Setting PrimaryKey throws if NrDec repeats or is null, so the join must yield one debtor
      // row per symbol. The SELECT names the column nrDec, and the column lookup falls back to a
      // case-insensitive match, so NrDec finds it.
      ds.Tables["MDTDecyzjeWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeWITD"].Columns["NrDec"] };
      // The returned object is the same DataSet the caller passed in.
      return ds;
    }

    /// <summary>
    /// Builds the reminder print list with the same overdue, no-active-reminder filter as
    /// DajPrzeterminowaneUpomFrmMDTDecyzje, but without the debtor-type clause and without debtors
    /// whose Poczta is ZAGRANICA. Each row holds Lp, the printed decision number, the debtor name
    /// joined from nz1, nz2 and nz3, and the outstanding amount.
    /// </summary>
    public static DataSet DajPrzeterminowaneUpomWydruk(DataSet ds, DateTime odDnia, DateTime doDnia, DateTime naDzien)
    {
      // The same datetime floor as in the form query applies to both range bounds.
      odDnia = Infra.Obliczenia.Math2.Max(odDnia, new DateTime(1753, 1, 1));
      doDnia = Infra.Obliczenia.Math2.Max(doDnia, new DateTime(1753, 1, 1));

      // KwotaDecyzji here is the outstanding amount, not the stored column: current amount plus
      // all reminder costs minus paid, so 500 + 20 − 120 = 400. NrDec shows nrDecGITD, or nrDec
      // when nrDecGITD is an empty string. Rows come ordered by year of issue, then by NrPorz
      // converted to INT, so number 9 precedes 10 within a year. A NrPorz that is not numeric
      // makes the conversion, and with it the query, fail.
      MDTDecyzjeWITD.baza.PolDajDS_DA(@"SELECT d.nrPorz Lp, CASE d.nrDecGITD WHEN '' THEN d.nrDec ELSE d.nrDecGITD END NrDec, l.nz1+' '+l.nz2+' '+l.nz3 DluznikNazwa, 
dbo.MDTDecAktualnaKwotaWITD(d.NrDec)+ COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec), 0)-dbo.MDTDecZaplaconoWITD(d.NrDec) KwotaDecyzji 
FROM GetMDTDluznicyWITD l, MDTDecyzjeWITD d
WHERE d.dluznik=l.symbol AND l.Poczta<>'ZAGRANICA' AND d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.dataWystawienia>=@1 AND d.dataWystawienia<=@2 AND
(select count(*) from MDTUpomnieniaWITD u1 where u1.nrdec=d.nrdec and u1.aktywne=1)=0 AND
(
(d.WskGITD=0 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL)) AND d.WskSad=0 AND (d.TerminPlatnosci IS NOT NULL AND d.TerminPlatnosci<@0) AND d.KwotaDecyzji + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec), 0) > dbo.MDTDecZaplaconoWITD(d.NrDec))
OR 
(d.WskGITD=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL)) AND d.WskSad=0 AND d.DataGITD IS NOT NULL AND d.DataGITD<@0 AND d.KwotaGITD + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec), 0) > dbo.MDTDecZaplaconoWITD(d.NrDec))
OR
(d.WskSad=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL)) AND d.DataSad IS NOT NULL AND d.DataSad<@0 AND d.KwotaSad + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplaconoWITD(d.NrDec))
OR
(d.WskRaty=1 AND (SELECT MAX(r.DataRaty) FROM MDTRatyWITD r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0)<@0) AND ISNULL((SELECT SUM(r.KwotaRaty) FROM MDTRatyWITD r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0), 0) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplaconoWITD(d.NrDec)) ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzjeWITD", ds, naDzien, DbType.DateTime, 4, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);
      // The key here is the printed number, not the stored nrDec, so a key lookup must use
      // nrDecGITD for any decision that has a non-empty one.
      ds.Tables["MDTDecyzjeWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeWITD"].Columns["NrDec"] };
      return ds;
    }

    /// <summary>
    /// Builds the writ print list. It takes decisions with at least one active reminder whose
    /// DataPlat is before naDzien and a positive remaining balance, that are overdue by the same
    /// four branches. Debtors whose Poczta is ZAGRANICA are left out.
    /// </summary>
    public static DataSet DajPrzeterminowaneTytWydruk(DataSet ds, DateTime odDnia, DateTime doDnia, DateTime naDzien)
    {
      odDnia = Infra.Obliczenia.Math2.Max(odDnia, new DateTime(1753, 1, 1));
      doDnia = Infra.Obliczenia.Math2.Max(doDnia, new DateTime(1753, 1, 1));

      // NrUpomnienia is read from the active reminders by a subquery, so each decision yields a
      // single row. KwotaDecyzji here is kwotaGITD when set, otherwise kwotaDecyzji, minus all
      // payments including bailiff fees and bank commission. For example, 500 - (180 + 15 + 5) =
      // 300. The same difference must also be above zero for the row to appear. Parameters bind as
      // @0 = naDzien, @1 = odDnia, @2 = doDnia.
      MDTDecyzjeWITD.baza.PolDajDS_DA(@"SELECT d.nrPorz Lp, CASE d.nrDecGITD WHEN '' THEN d.nrDec ELSE d.nrDecGITD END NrDec, l.nz1+' '+l.nz2+' '+l.nz3 DluznikNazwa, ISNULL(d.kwotaGITD, d.kwotaDecyzji)-ISNULL((select SUM(wpl.Kwota)+sum(wpl.oplataKomornicza)+sum(wpl.prowizjaBankowa) from MDTWplatyWITD wpl where d.NrDec=wpl.NrDec), 0) KwotaDecyzji, (select MAX(u2.NrUpomnienia) from MDTUpomnieniaWITD u2 where u2.NrDec=d.NrDec AND u2.aktywne=1) NrUpomnienia, d.Uwagi FROM GetMDTDluznicyWITD l, MDTDecyzjeWITD d WHERE d.dluznik=l.symbol AND l.Poczta<>'ZAGRANICA' AND d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.dataWystawienia>=@1 AND d.dataWystawienia<=@2 AND (ISNULL(d.kwotaGITD, d.kwotaDecyzji)-ISNULL((select SUM(wpl.Kwota)+sum(wpl.oplataKomornicza)+sum(wpl.prowizjaBankowa) from MDTWplatyWITD wpl where d.NrDec=wpl.NrDec), 0))>0 AND
(select count(*) from MDTUpomnieniaWITD u1 where u1.nrdec=d.nrdec and u1.aktywne=1 and u1.DataPlat IS NOT NULL AND u1.DataPlat<@0)>0 AND
((d.WskGITD=0 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL)) AND d.WskSad=0 AND (d.TerminPlatnosci IS NOT NULL AND d.TerminPlatnosci<@0) AND d.KwotaDecyzji + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplaconoWITD(d.NrDec))
OR 
(d.WskGITD=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL)) AND d.WskSad=0 AND d.DataGITD IS NOT NULL AND d.DataGITD<@0 AND d.KwotaGITD + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplaconoWITD(d.NrDec))
OR
(d.WskSad=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL)) AND d.DataSad IS NOT NULL AND d.DataSad<@0 AND d.KwotaSad + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplaconoWITD(d.NrDec))
OR
(d.WskRaty=1 AND (SELECT MAX(r.DataRaty) FROM MDTRatyWITD r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0)<@0) AND ISNULL((SELECT SUM(r.KwotaRaty) FROM MDTRatyWITD r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0), 0) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplaconoWITD(d.NrDec)) ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzjeWITD", ds, naDzien, DbType.DateTime, 4, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);
      // The key needs a single row per printed NrDec. A decision with two active reminders still
      // produces one row, since the reminder number is read by a subquery.
      ds.Tables["MDTDecyzjeWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeWITD"].Columns["NrDec"] };
      return ds;
    }

    /// <summary>
    /// Form counterpart of DajPrzeterminowaneTytWydruk. It returns the full decision row with
    /// payment breakdowns, limited to decisions with an active reminder whose DataPlat lies before
    /// naDzien, and KlauzulaDluznicy(dluzRodzaj) narrows the debtors. Unlike the print list, it has
    /// no positive-balance check of its own and keeps debtors whose Poczta is ZAGRANICA. Upomnienie
    /// is therefore at least 1 on every row.
    /// </summary>
    public static DataSet DajPrzeterminowaneTytFrmMDTDecyzje(DataSet ds, DateTime odDnia, DateTime doDnia, DateTime naDzien, Int32 dluzRodzaj)
    {
      // naDzien binds as @0, odDnia as @1 and doDnia as @2, following the order of the value, type
      // and size triples passed to PolDajDS_DA.
      odDnia = Infra.Obliczenia.Math2.Max(odDnia, new DateTime(1753, 1, 1));
      doDnia = Infra.Obliczenia.Math2.Max(doDnia, new DateTime(1753, 1, 1));

      // terminPlatnosci is the derived due date. It is TerminPlatnosci when no GITD, court or
      // installment flag is set, DataGITD for GITD cases, and DataSad for court cases even when
      // WskGITD is also 1, because the GITD WHENs need WskSad=0. With WskRaty 1 and no KwotaRaty,
      // it takes DataSad, then DataGITD, then TerminPlatnosci. With KwotaRaty set and exactly one
      // installment row, it takes that row's DataRaty, and with several rows it is NULL.
      // ZaplaconoBezRat and ZaplaconoWRatach read types G and R when WskOdsetki is 1. When it is
      // 0, WskRaty puts the whole total in one column, so 300 paid with WskRaty 1 gives 0 and 300.
      MDTDecyzjeWITD.baza.PolDajDS_DA(@"SELECT d.WskOdsetki,
0 Wybrana, d.dluznik, l.nzSkr DluznikNazwa, 
l.SyAnal, 
CASE (l.rodzPlat) WHEN '1' THEN 'Podmiot niebędący osobą fizyczną' WHEN '0' THEN 'Osoba fizyczna' ELSE l.RodzPlat END FormaPrawna,
d.nrDec, (select count(*) from MDTUpomnieniaWITD u1 where u1.nrdec=d.nrdec and u1.aktywne=1) Upomnienie, d.nrPorz, d.dataWystawienia, d.dataOtrzymania, 
CASE WHEN (d.WskGITD=0 AND d.WskRaty=0 AND d.WskSad=0) THEN d.TerminPlatnosci
WHEN (d.WskGITD=1 AND d.WskRaty=0 AND d.WskSad=0 AND d.DataGITD IS NULL) THEN NULL
WHEN (d.WskGITD=1 AND d.WskRaty=0 AND d.WskSad=0 AND d.DataGITD IS NOT NULL) THEN d.DataGITD
WHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NULL AND d.DataGITD IS NULL) THEN NULL
WHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NULL AND d.DataGITD IS NOT NULL) THEN NULL
WHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NOT NULL) THEN d.DataSad
WHEN (d.WskRaty=1 AND d.KwotaRaty IS NULL AND d.DataSad IS NOT NULL) THEN d.DataSad
WHEN (d.WskRaty=1 AND d.KwotaRaty IS NULL AND d.DataGITD IS NOT NULL) THEN d.DataGITD
WHEN (d.WskRaty=1 AND d.KwotaRaty IS NULL) THEN d.TerminPlatnosci
WHEN (d.WskRaty=1 AND d.KwotaRaty IS NOT NULL AND (select count(*) from MDTRatyWITD r Where r.NrDec=d.NrDec)=1) THEN (select DataRaty from MDTRatyWITD r Where r.NrDec=d.NrDec) 
WHEN (d.WskRaty=1 AND d.KwotaRaty IS NOT NULL AND (select count(*) from MDTRatyWITD r Where r.NrDec=d.NrDec)=1) THEN NULL END terminPlatnosci, 
d.kwotaDecyzji, 
dbo.MDTDecAktualnaKwotaWITD(d.NrDec) KwotaDecyzjiAkt,
d.nrPary, d.nrKonta, d.wskGITD, d.dataWplGITD, d.dataRozstGITD, d.dataGITD, d.dataOtrzGITD, d.wynikGITD, d.nrDecGITD, d.kwotaGITD, d.wskSad, d.dataRozstSad, d.dataSad, d.wynikSad, d.kwotaSad, d.wskWstrzymaj, d.wskRaty, d.dataWplywuRaty, d.dataRozstRaty, d.wynikRaty, d.kwotaRaty, d.wskTytul, d.kwotaTytul, d.dataTytul, d.nrTyt, d.Uwagi, d.oper, d.dataCzas, (select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyWITD z where z.NrDec=d.NrDec) Zaplacono,
COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws where (ws.RodzWplaty='R' OR ws.RodzWplaty='G') and ws.NrDec=d.NrDec), 0) ZaplaconoDecyzji,
COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty in ('1', '2', '3') and ws.NrDec=d.NrDec), 0) ZaplaconoOplKom,
COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty in ('1') and ws.NrDec=d.NrDec), 0) OpKomDec,
COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty in ('2') and ws.NrDec=d.NrDec), 0) OpKomOds,
COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty in ('3') and ws.NrDec=d.NrDec), 0) OpKomUpom,
COALESCE((select sum(z.prowizjaBankowa) from MDTWplatyWITD z where z.NrDec=d.NrDec), 0) ZaplaconoPrBank,
COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty='U' and ws.NrDec=d.NrDec), 0) ZaplaconoUpomnienia,
COALESCE((select sum(ws.Odsetki) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty='O' and ws.NrDec=d.NrDec), 0) ZaplaconoOdsetki,
CASE d.WskOdsetki WHEN 1 THEN COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty='G' and ws.NrDec=d.NrDec), 0)
WHEN 0 THEN CASE d.WskRaty WHEN 0 THEN COALESCE((select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyWITD z where z.NrDec=d.NrDec), 0) WHEN 1 THEN 0 END END ZaplaconoBezRat,
CASE d.WskOdsetki WHEN 1 THEN COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty='R' and ws.NrDec=d.NrDec), 0) 
WHEN 0 THEN CASE d.WskRaty WHEN 1 THEN COALESCE((select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyWITD z where z.NrDec=d.NrDec), 0) WHEN 0 THEN 0 END END ZaplaconoWRatach,
COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty='N' and ws.NrDec=d.NrDec), 0) ZaplaconoNadplaty,
COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec), 0) KosztUpomnien,
COALESCE((select sum(r.KwotaRaty) from MDTRatyWITD r where r.NrDec=d.NrDec), 0) SumaRat,
(dbo.MDTDecAktualnaKwotaWITD(d.NrDec) - dbo.MDTDecZaplaconoWITD(d.NrDec) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec), 0)) DoZaplaty, 
DataUmorzenia, DataSkutCzyn
FROM GetMDTDluznicyWITD l, MDTDecyzjeWITD d WHERE d.dluznik=l.symbol AND d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.dataWystawienia>=@1 AND d.dataWystawienia<=@2 AND
(select count(*) from MDTUpomnieniaWITD u1 where u1.nrdec=d.nrdec and u1.aktywne=1 and u1.DataPlat IS NOT NULL AND u1.DataPlat<@0)>0 AND
((d.WskGITD=0 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL)) AND d.WskSad=0 AND (d.TerminPlatnosci IS NOT NULL AND d.TerminPlatnosci<@0) AND d.KwotaDecyzji + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplaconoWITD(d.NrDec))
OR 
(d.WskGITD=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL)) AND d.WskSad=0 AND d.DataGITD IS NOT NULL AND d.DataGITD<@0 AND d.KwotaGITD + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplaconoWITD(d.NrDec))
OR
(d.WskSad=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL)) AND d.DataSad IS NOT NULL AND d.DataSad<@0 AND d.KwotaSad + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplaconoWITD(d.NrDec))
OR
(d.WskRaty=1 AND (SELECT MAX(r.DataRaty) FROM MDTRatyWITD r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0)<@0) AND ISNULL((SELECT SUM(r.KwotaRaty) FROM MDTRatyWITD r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0), 0) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplaconoWITD(d.NrDec))" + KlauzulaDluznicy(dluzRodzaj) + " ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzjeWITD", ds, naDzien, DbType.DateTime, 4, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);
      // With the key set, the grid can locate a row by decision number through Rows.Find.
      ds.Tables["MDTDecyzjeWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeWITD"].Columns["NrDec"] };
      return ds;
    }
  }
}
