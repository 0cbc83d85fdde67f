/*
 * Loads decisions overdue as of a cutoff date naDzien into the "MDTDecyzje" table of a caller's
 * DataSet. Each of three static variants runs one SQL statement through baza.PolDajDS_DA, then
 * keys the table on NrDec. All join MDTDecyzje to MDTDluznicy on debtor symbol, add payment
 * breakdowns, reminder costs and an amount due, and order rows by issue year, then numeric NrPorz.
 * The first filters by an issue-date range and KlauzulaDluznicy, drops decisions with an aktywne=1
 * reminder or with WskWstrzymaj or WskTytul set, and counts all payments. The other two keep
 * WskOdsetki=1 rows and limit most payment sums and the reminder costs to naDzien; only the second
 * also takes an issue-date range.
 */
using System;
using System.Linq;
using System.Data;
using System.Linq.Expressions;

using Infralib;
using Infra.Standardy;
using Infra.Typy;
using Infra.Obliczenia;
using Infra.Bazy;
using Infra.Tablice;
using Infra.Formy;
using Infra.Wydruki;
using Synchro;

namespace Infra.Mandaty {
    public partial class MDTDecyzje : IKlasaDziedzinowa {

        /// <summary>
        /// Selects decisions issued from odDnia to doDnia that have no aktywne=1 reminder,
        /// WskWstrzymaj=0 and WskTytul=0, and that meet one overdue branch as of naDzien. The
        /// branches are: no GITD and no court, with TerminPlatnosci earlier; GITD without court,
        /// with DataGITD earlier; or court, with DataSad earlier. In each of these, WskRaty must be
        /// 0 or KwotaRaty null, and KwotaDecyzji, KwotaGITD or KwotaSad plus reminder costs must
        /// exceed dbo.MDTDecZaplacono. The fourth branch is installments, where installments dated
        /// before naDzien plus reminder costs exceed that paid figure; e.g. 100 due before, 100
        /// after and 50 paid gives 100 &gt; 50, so the row is selected. The
        /// KlauzulaDluznicy(dluzRodzaj) text is appended after all branches.
        /// </summary>
        public static DataSet DajPrzeterminowaneUpomFrmMDTDecyzje(DataSet ds, DateTime odDnia, DateTime doDnia, DateTime naDzien, int dluzRodzaj) {
            // SQL Server's datetime type starts at 1753-01-01, so both bounds are raised to at
            // least that date before they are sent as DbType.DateTime parameters. A
            // DateTime.MinValue lower bound then acts as an open lower end instead of an
            // out-of-range value.
            odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
            // If both bounds are earlier than 1753, both become 1753-01-01, and only decisions
            // issued on that single day can match.
            doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));
            // Values follow the placeholders: naDzien is @0, odDnia is @1 and doDnia is @2.
            // terminPlatnosci is derived, not read. For example, WskGITD=1, WskSad=1, WskRaty=0
            // with DataSad set skips the GITD cases, which need WskSad=0, and yields DataSad; when
            // no WHEN matches, the result is NULL. ZaplaconoBezRat and ZaplaconoWRatach split
            // payments: with WskOdsetki=0, WskRaty=1 and 300 paid, they are 0 and 300; with
            // WskOdsetki=1, they sum detail types G and R. Zaplacono lacks COALESCE, so it is NULL
            // when a decision has no payments. Upomnienie is always 0 here, because the filter
            // demands it.
            baza.PolDajDS_DA(@"SELECT d.WskOdsetki,
0 Wybrana, d.dluznik, l.nzSkr DluznikNazwa, d.nrDec, (select count(*) from MDTUpomnienia u1 where u1.nrdec=d.nrdec and u1.aktywne=1) Upomnienie, d.nrPorz, d.dataWystawienia, d.dataOtrzymania, 
CASE WHEN (d.WskGITD=0 AND d.WskRaty=0 AND d.WskSad=0) THEN d.TerminPlatnosci
WHEN (d.WskGITD=1 AND d.WskRaty=0 AND d.WskSad=0 AND d.DataGITD IS NULL) THEN NULL
WHEN (d.WskGITD=1 AND d.WskRaty=0 AND d.WskSad=0 AND d.DataGITD IS NOT NULL) THEN d.DataGITD
WHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NULL AND d.DataGITD IS NULL) THEN NULL
WHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NULL AND d.DataGITD IS NOT NULL) THEN NULL
WHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NOT NULL) THEN d.DataSad
WHEN (d.WskRaty=1 AND d.KwotaRaty IS NULL AND d.DataSad IS NOT NULL) THEN d.DataSad
WHEN (d.WskRaty=1 AND d.KwotaRaty IS NULL AND d.DataGITD IS NOT NULL) THEN d.DataGITD
WHEN (d.WskRaty=1 AND d.KwotaRaty IS NULL) THEN d.TerminPlatnosci
WHEN (d.WskRaty=1 AND d.KwotaRaty IS NOT NULL AND (select count(*) from MDTRaty r Where r.NrDec=d.NrDec)=1) THEN (select DataRaty from MDTRaty r Where r.NrDec=d.NrDec) 
WHEN (d.WskRaty=1 AND d.KwotaRaty IS NOT NULL AND (select count(*) from MDTRaty r Where r.NrDec=d.NrDec)=1) THEN NULL END terminPlatnosci, 
d.kwotaDecyzji, 
dbo.MDTDecAktualnaKwota(d.NrDec) KwotaDecyzjiAkt,
d.nrPary, d.nrKonta, d.wskGITD, d.dataWplGITD, d.dataRozstGITD, d.dataGITD, d.dataOtrzGITD, d.wynikGITD, d.nrDecGITD, d.kwotaGITD, d.wskSad, d.dataRozstSad, d.dataSad, d.wynikSad, d.kwotaSad, d.wskWstrzymaj, d.wskRaty, d.dataWplywuRaty, d.dataRozstRaty, d.wynikRaty, d.kwotaRaty, d.wskTytul, d.kwotaTytul, d.dataTytul, d.nrTyt, d.Uwagi, d.oper, d.dataCzas, (select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplaty z where z.NrDec=d.NrDec) Zaplacono,
COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegoly ws where (ws.RodzWplaty='R' OR ws.RodzWplaty='G') and ws.NrDec=d.NrDec), 0) ZaplaconoDecyzji,
COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegoly ws where ws.RodzWplaty in ('1', '2', '3') and ws.NrDec=d.NrDec), 0) ZaplaconoOplKom,
COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegoly ws where ws.RodzWplaty in ('1') and ws.NrDec=d.NrDec), 0) OpKomDec,
COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegoly ws where ws.RodzWplaty in ('2') and ws.NrDec=d.NrDec), 0) OpKomOds,
COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegoly ws where ws.RodzWplaty in ('3') and ws.NrDec=d.NrDec), 0) OpKomUpom,
COALESCE((select sum(z.prowizjaBankowa) from MDTWplaty z where z.NrDec=d.NrDec), 0) ZaplaconoPrBank,
COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegoly ws where ws.RodzWplaty='U' and ws.NrDec=d.NrDec), 0) ZaplaconoUpomnienia,
COALESCE((select sum(ws.Odsetki) from MDTWplatySzczegoly ws where ws.RodzWplaty='O' and ws.NrDec=d.NrDec), 0) ZaplaconoOdsetki,
CASE d.WskOdsetki WHEN 1 THEN COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegoly ws where ws.RodzWplaty='G' and ws.NrDec=d.NrDec), 0)
WHEN 0 THEN CASE d.WskRaty WHEN 0 THEN COALESCE((select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplaty z where z.NrDec=d.NrDec), 0) WHEN 1 THEN 0 END END ZaplaconoBezRat,
CASE d.WskOdsetki WHEN 1 THEN COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegoly ws where ws.RodzWplaty='R' and ws.NrDec=d.NrDec), 0) 
WHEN 0 THEN CASE d.WskRaty WHEN 1 THEN COALESCE((select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplaty z where z.NrDec=d.NrDec), 0) WHEN 0 THEN 0 END END ZaplaconoWRatach,
COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegoly ws where ws.RodzWplaty='N' and ws.NrDec=d.NrDec), 0) ZaplaconoNadplaty,
COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec), 0) KosztUpomnien,
COALESCE((select sum(r.KwotaRaty) from MDTRaty r where r.NrDec=d.NrDec), 0) SumaRat,
(dbo.MDTDecAktualnaKwota(d.NrDec) - dbo.MDTDecZaplacono(d.NrDec) + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec), 0)) DoZaplaty, 
DataUmorzenia, DataSkutCzyn
FROM MDTDluznicy l, MDTDecyzje d WHERE d.dluznik=l.symbol AND d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.dataWystawienia>=@1 AND d.dataWystawienia<=@2 AND
(select count(*) from MDTUpomnienia u1 where u1.nrdec=d.nrdec and u1.aktywne=1)=0 AND
(
(d.WskGITD=0 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL)) AND d.WskSad=0 AND (d.TerminPlatnosci IS NOT NULL AND d.TerminPlatnosci<@0) AND d.KwotaDecyzji + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec), 0) > dbo.MDTDecZaplacono(d.NrDec))
OR 
(d.WskGITD=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL)) AND d.WskSad=0 AND d.DataGITD IS NOT NULL AND d.DataGITD<@0 AND d.KwotaGITD + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec), 0) > dbo.MDTDecZaplacono(d.NrDec))
OR
(d.WskSad=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL)) AND d.DataSad IS NOT NULL AND d.DataSad<@0 AND d.KwotaSad + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplacono(d.NrDec))
OR
(d.WskRaty=1 AND (SELECT MAX(r.DataRaty) FROM MDTRaty r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0)<@0) AND ISNULL((SELECT SUM(r.KwotaRaty) FROM MDTRaty r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0), 0) + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplacono(d.NrDec))" + KlauzulaDluznicy(dluzRodzaj) + " ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)",
                      "MDTDecyzje", ds, naDzien, DbType.DateTime, 4, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);
            // Keys the filled table on NrDec so that callers can find rows with Rows.Find. "NrDec"
            // resolves to the query's nrDec column because DataColumnCollection matches names
            // case-insensitively when no exact match exists. The key requires NrDec values in the
            // table to be unique and non-null.
            ds.Tables["MDTDecyzje"].PrimaryKey = new DataColumn[1] { ds.Tables["MDTDecyzje"].Columns["NrDec"] };
            // Returns the same DataSet instance that was passed in, now holding the keyed table.
            return ds;
        }

        /// <summary>
        /// Variant for WskOdsetki=1 decisions, read as of naDzien. Detail sums join
        /// MDTWplatySzczegoly to MDTWplaty on NrDec and NrKol=NrWplaty, and keep only payments
        /// dated on or before naDzien. Reminder costs count only rows with DataWyst on or before
        /// naDzien, and DoZaplaty uses the NaDzien database functions. Unlike the first variant, it
        /// reads TerminPlatnosci as stored, keeps decisions with active reminders or with
        /// WskWstrzymaj or WskTytul set, applies no KlauzulaDluznicy, and returns
        /// ZaplaconoOplKomDec instead of OpKomDec, OpKomOds and OpKomUpom. Zaplacono and SumaRat
        /// remain unlimited by date.
        /// </summary>
        public static DataSet DajPrzeterminowaneUpomFrmOdsetki(DataSet ds, DateTime odDnia, DateTime doDnia, DateTime naDzien) {
            // Applies the same 1753-01-01 floor as the first variant, for the same datetime range
            // reason.
            odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
            doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));
            // The first branch allows GITD or court only when their dates fall after naDzien. For
            // example, WskGITD=1 with DataGITD after naDzien is still judged by TerminPlatnosci
            // and KwotaDecyzji, while a DataGITD before naDzien moves the row to the GITD branch
            // with KwotaGITD. A WskGITD=1 row with null DataGITD fails both of these branches. In
            // the first three branches, the installment test passes on WskRaty=0, a null
            // KwotaRaty, a DataRaty after naDzien, or a null DataRozstRaty. The last branch needs
            // at least one installment before naDzien, because MAX over no rows is NULL and the
            // comparison then fails.
            baza.PolDajDS_DA(@"SELECT d.WskOdsetki,
0 Wybrana, d.dluznik, l.nzSkr DluznikNazwa, d.nrDec, (select count(*) from MDTUpomnienia u1 where u1.nrdec=d.nrdec and u1.aktywne=1) Upomnienie, d.nrPorz, d.dataWystawienia, d.dataOtrzymania, d.terminPlatnosci, d.kwotaDecyzji, d.nrPary, d.nrKonta, d.wskGITD, d.dataWplGITD, d.dataRozstGITD, d.dataGITD, d.dataOtrzGITD, d.wynikGITD, d.nrDecGITD, d.kwotaGITD, d.wskSad, d.dataRozstSad, d.dataSad, d.wynikSad, d.kwotaSad, d.wskWstrzymaj, d.wskRaty, d.dataWplywuRaty, d.dataRozstRaty, d.wynikRaty, d.kwotaRaty, d.wskTytul, d.kwotaTytul, d.dataTytul, d.nrTyt, d.Uwagi, d.oper, d.dataCzas, (select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplaty z where z.NrDec=d.NrDec) Zaplacono,
COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegoly ws, MDTWplaty wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and (ws.RodzWplaty='R' OR ws.RodzWplaty='G') and ws.NrDec=d.NrDec), 0) ZaplaconoDecyzji,
COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegoly ws, MDTWplaty wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty in ('1', '2', '3') and ws.NrDec=d.NrDec), 0) ZaplaconoOplKom,
COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegoly ws, MDTWplaty wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty = '1' and ws.NrDec=d.NrDec), 0) ZaplaconoOplKomDec,
COALESCE((select sum(z.prowizjaBankowa) from MDTWplaty z where z.NrDec=d.NrDec and z.Data<=@0), 0) ZaplaconoPrBank,
COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegoly ws, MDTWplaty wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='U' and ws.NrDec=d.NrDec), 0) ZaplaconoUpomnienia,
COALESCE((select sum(ws.Odsetki) from MDTWplatySzczegoly ws, MDTWplaty wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='O' and ws.NrDec=d.NrDec), 0) ZaplaconoOdsetki,
COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegoly ws, MDTWplaty wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='G' and ws.NrDec=d.NrDec), 0) ZaplaconoBezRat,
COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegoly ws, MDTWplaty wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='R' and ws.NrDec=d.NrDec), 0) ZaplaconoWRatach,
COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegoly ws, MDTWplaty wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='N' and ws.NrDec=d.NrDec), 0) ZaplaconoNadplaty,
COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0) KosztUpomnien,
COALESCE((select sum(r.KwotaRaty) from MDTRaty r where r.NrDec=d.NrDec), 0) SumaRat,
(dbo.MDTDecAktualnaKwotaNaDzien(d.NrDec, @0) - dbo.MDTDecZaplaconoNaDzien(d.NrDec, @0) + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)) DoZaplaty, 
DataUmorzenia, DataSkutCzyn
FROM MDTDluznicy l, MDTDecyzje d WHERE d.WskOdsetki=1 AND d.dluznik=l.symbol AND d.dataWystawienia>=@1 AND d.dataWystawienia<=@2 AND
(
((d.WskGITD=0 OR (d.WskGITD=1 AND d.DataGITD IS NOT NULL AND d.DataGITD>@0)) AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL) OR (d.WskRaty=1 AND ((SELECT MAX(r.DataRaty) FROM MDTRaty r WHERE d.NrDec=r.NrDec AND r.DataRaty>@0)>@0)) OR d.DataRozstRaty IS NULL) AND (d.WskSad=0 OR (d.WskSad=1 AND d.DataSad IS NOT NULL AND d.DataSad>@0)) AND (d.TerminPlatnosci IS NOT NULL AND d.TerminPlatnosci<@0) AND d.KwotaDecyzji + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)>dbo.MDTDecZaplaconoNaDzien(d.NrDec, @0))
OR 
(d.WskGITD=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL) OR (d.WskRaty=1 AND ((SELECT MAX(r.DataRaty) FROM MDTRaty r WHERE d.NrDec=r.NrDec AND r.DataRaty>@0)>@0)) OR d.DataRozstRaty IS NULL) AND (d.WskSad=0 OR (d.WskSad=1 AND d.DataSad IS NOT NULL AND d.DataSad>@0)) AND d.DataGITD IS NOT NULL AND d.DataGITD<@0 AND d.KwotaGITD + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)>dbo.MDTDecZaplaconoNaDzien(d.NrDec, @0))
OR
(d.WskSad=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL) OR (d.WskRaty=1 AND ((SELECT MAX(r.DataRaty) FROM MDTRaty r WHERE d.NrDec=r.NrDec AND r.DataRaty>@0)>@0)) OR d.DataRozstRaty IS NULL) AND d.DataSad IS NOT NULL AND d.DataSad<@0 AND d.KwotaSad + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)>dbo.MDTDecZaplaconoNaDzien(d.NrDec, @0))
OR
(d.WskRaty=1 AND (SELECT MAX(r.DataRaty) FROM MDTRaty r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0)<@0) AND ISNULL((SELECT SUM(r.KwotaRaty) FROM MDTRaty r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0), 0) + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)>dbo.MDTDecZaplaconoNaDzien(d.NrDec, @0)) ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzje", ds, naDzien, DbType.DateTime, 4, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);
            // Keys the table on NrDec, as the first variant does.
            ds.Tables["MDTDecyzje"].PrimaryKey = new DataColumn[1] { ds.Tables["MDTDecyzje"].Columns["NrDec"] };
            return ds;
        }

        /// <summary>
        /// Report variant with the same WskOdsetki=1 rule and cutoff-dated payment and reminder
        /// sums as DajPrzeterminowaneUpomFrmOdsetki. It has no issue-date range, so only naDzien is
        /// passed and no 1753 floor is applied; naDzien goes to the query unchanged. Its columns
        /// stop at DoZaplaty, without DataUmorzenia and DataSkutCzyn.
        /// </summary>
        public static DataSet DajPrzeterminowaneRptOdsetki(DataSet ds, DateTime naDzien)
        {
            // In the first branch, GITD is allowed when DataWplGITD is after naDzien, with no null
            // check, so a WskGITD=1 row with a null DataWplGITD fails this branch. In the first
            // two branches, court is allowed when DataRozstSad, rather than DataSad, is non-null
            // and after naDzien. The court and installment branches match the form variant.
            // Ordering converts NrPorz to INT, so 2 sorts before 10 within an issue year, and
            // every returned NrPorz has to be convertible.
            baza.PolDajDS_DA(@"SELECT d.WskOdsetki,
0 Wybrana, d.dluznik, l.nzSkr DluznikNazwa, d.nrDec, (select count(*) from MDTUpomnienia u1 where u1.nrdec=d.nrdec and u1.aktywne=1) Upomnienie, d.nrPorz, d.dataWystawienia, d.dataOtrzymania, d.terminPlatnosci, d.kwotaDecyzji, d.nrPary, d.nrKonta, d.wskGITD, d.dataWplGITD, d.dataRozstGITD, d.dataGITD, d.dataOtrzGITD, d.wynikGITD, d.nrDecGITD, d.kwotaGITD, d.wskSad, d.dataRozstSad, d.dataSad, d.wynikSad, d.kwotaSad, d.wskWstrzymaj, d.wskRaty, d.dataWplywuRaty, d.dataRozstRaty, d.wynikRaty, d.kwotaRaty, d.wskTytul, d.kwotaTytul, d.dataTytul, d.nrTyt, d.Uwagi, d.oper, d.dataCzas, (select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplaty z where z.NrDec=d.NrDec) Zaplacono,
COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegoly ws, MDTWplaty wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and (ws.RodzWplaty='R' OR ws.RodzWplaty='G') and ws.NrDec=d.NrDec), 0) ZaplaconoDecyzji,
COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegoly ws, MDTWplaty wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty in ('1', '2', '3') and ws.NrDec=d.NrDec), 0) ZaplaconoOplKom,
COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegoly ws, MDTWplaty wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty = '1' and ws.NrDec=d.NrDec), 0) ZaplaconoOplKomDec,
COALESCE((select sum(z.prowizjaBankowa) from MDTWplaty z where z.NrDec=d.NrDec and z.Data<=@0), 0) ZaplaconoPrBank,
COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegoly ws, MDTWplaty wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='U' and ws.NrDec=d.NrDec), 0) ZaplaconoUpomnienia,
COALESCE((select sum(ws.Odsetki) from MDTWplatySzczegoly ws, MDTWplaty wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='O' and ws.NrDec=d.NrDec), 0) ZaplaconoOdsetki,
COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegoly ws, MDTWplaty wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='G' and ws.NrDec=d.NrDec), 0) ZaplaconoBezRat,
COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegoly ws, MDTWplaty wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='R' and ws.NrDec=d.NrDec), 0) ZaplaconoWRatach,
COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegoly ws, MDTWplaty wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='N' and ws.NrDec=d.NrDec), 0) ZaplaconoNadplaty,
COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0) KosztUpomnien,
COALESCE((select sum(r.KwotaRaty) from MDTRaty r where r.NrDec=d.NrDec), 0) SumaRat,
(dbo.MDTDecAktualnaKwotaNaDzien(d.NrDec, @0) - dbo.MDTDecZaplaconoNaDzien(d.NrDec, @0) + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)) DoZaplaty
FROM MDTDluznicy l, MDTDecyzje d WHERE d.WskOdsetki=1 AND d.dluznik=l.symbol AND
(
((d.WskGITD=0 OR (d.WskGITD=1 AND d.DataWplGITD>@0)) AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL) OR (d.WskRaty=1 AND ((SELECT MAX(r.DataRaty) FROM MDTRaty r WHERE d.NrDec=r.NrDec AND r.DataRaty>@0)>@0)) OR d.DataRozstRaty IS NULL) AND (d.WskSad=0 OR (d.WskSad=1 AND d.DataRozstSad IS NOT NULL AND d.DataRozstSad>@0)) AND (d.TerminPlatnosci IS NOT NULL AND d.TerminPlatnosci<@0) AND d.KwotaDecyzji + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)>dbo.MDTDecZaplaconoNaDzien(d.NrDec, @0))
OR 
(d.WskGITD=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL) OR (d.WskRaty=1 AND ((SELECT MAX(r.DataRaty) FROM MDTRaty r WHERE d.NrDec=r.NrDec AND r.DataRaty>@0)>@0)) OR d.DataRozstRaty IS NULL) AND (d.WskSad=0 OR (d.WskSad=1 AND d.DataRozstSad IS NOT NULL AND d.DataRozstSad>@0)) AND d.DataGITD IS NOT NULL AND d.DataGITD<@0 AND d.KwotaGITD + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)>dbo.MDTDecZaplaconoNaDzien(d.NrDec, @0))
OR
(d.WskSad=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL) OR (d.WskRaty=1 AND ((SELECT MAX(r.DataRaty) FROM MDTRaty r WHERE d.NrDec=r.NrDec AND r.DataRaty>@0)>@0)) OR d.DataRozstRaty IS NULL) AND d.DataSad IS NOT NULL AND d.DataSad<@0 AND d.KwotaSad + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)>dbo.MDTDecZaplaconoNaDzien(d.NrDec, @0))
OR
(d.WskRaty=1 AND (SELECT MAX(r.DataRaty) FROM MDTRaty r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0)<@0) AND ISNULL((SELECT SUM(r.KwotaRaty) FROM MDTRaty r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0), 0) + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)>dbo.MDTDecZaplaconoNaDzien(d.NrDec, @0)) ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzje", ds, naDzien, DbType.DateTime, 4);
            // Keys on NrDec like the other variants, so report code can find a decision's row by
            // its number.
            ds.Tables["MDTDecyzje"].PrimaryKey = new DataColumn[1] { ds.Tables["MDTDecyzje"].Columns["NrDec"] };
            return ds;
        }
    }
}
