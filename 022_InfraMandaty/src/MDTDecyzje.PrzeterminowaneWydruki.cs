/*
 * Finds overdue decisions by running one SQL Server query per method against MDTDecyzje joined to
 * MDTDluznicy, with @0 always bound to the reference date naDzien. A decision counts as overdue
 * when the due date of its current stage (payment term, GITD date, court date or instalment dates)
 * lies before @0 and the amount owed at that stage plus reminder costs exceeds what has been paid.
 * Each method fills the table MDTDecyzje of the caller's DataSet through the shared baza object,
 * keys it on NrDec and returns the same DataSet. The variants differ in which decisions they admit
 * and which columns they compute.
 */
using C1.Win.C1FlexGrid;
using Infra.Bazy;
using Infra.Formy;
using Infra.Obliczenia;
using Infra.Standardy;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Parsing;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Interactive;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Security;

namespace Infra.Mandaty
{
    public partial class MDTDecyzje : IKlasaDziedzinowa
    {
        /// <summary>
        /// Looks up the decision nrDec and returns it only when WskOdsetki is 1 and it was overdue
        /// on naDzien; WskWstrzymaj and WskTytul are not checked. Amounts are taken as they stood
        /// on naDzien: only payments dated up to it and reminders issued by then count, and the
        /// NaDzien SQL functions give the amount and paid total. Zaplacono is the exception,
        /// summing every payment with no cutoff, and it is NULL when there are none.
        /// ZaplaconoDecyzji sums the 'R' and 'G' details, which ZaplaconoWRatach and
        /// ZaplaconoBezRat show separately. nrDec must not be null, as its Length sets the
        /// parameter size.
        /// </summary>
        public static DataSet DajPrzeterminowaneRptOdsetkiDecyzja(DataSet ds, DateTime naDzien, string nrDec)
        {
            // The first branch treats the decision as still in its plain stage on naDzien: GITD is
            // overlooked when DataWplGITD is after @0, court when DataRozstSad is after @0, and
            // instalments when KwotaRaty or DataRozstRaty is NULL or an instalment still falls
            // after @0. The last branch needs MAX(DataRaty) over dates before @0 to be below @0,
            // true exactly when an instalment was already due; it compares those instalments plus
            // reminder costs with the paid total. Example: 100 due on each of 1 March, 1 April and
            // 1 May, naDzien 15 April, 150 paid: 200 > 150, so the row is returned.
            baza.PolDajDS_DA("SELECT d.WskOdsetki,\r\n0 Wybrana, d.dluznik, l.nzSkr DluznikNazwa, d.nrDec, (select count(*) from MDTUpomnienia u1 where u1.nrdec=d.nrdec and u1.aktywne=1) Upomnienie, d.nrPorz, d.dataWystawienia, d.dataOtrzymania, d.terminPlatnosci, d.kwotaDecyzji, d.nrPary, d.nrKonta, d.wskGITD, d.dataWplGITD, d.dataRozstGITD, d.dataGITD, d.dataOtrzGITD, d.wynikGITD, d.nrDecGITD, d.kwotaGITD, d.wskSad, d.dataRozstSad, d.dataSad, d.wynikSad, d.kwotaSad, d.wskWstrzymaj, d.wskRaty, d.dataWplywuRaty, d.dataRozstRaty, d.wynikRaty, d.kwotaRaty, d.wskTytul, d.kwotaTytul, d.dataTytul, d.nrTyt, d.Uwagi, d.oper, d.dataCzas, (select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplaty z where z.NrDec=d.NrDec) Zaplacono,\r\nCOALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegoly ws, MDTWplaty wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and (ws.RodzWplaty='R' OR ws.RodzWplaty='G') and ws.NrDec=d.NrDec), 0) ZaplaconoDecyzji,\r\nCOALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegoly ws, MDTWplaty wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty in ('1', '2', '3') and ws.NrDec=d.NrDec), 0) ZaplaconoOplKom,\r\nCOALESCE((select sum(z.prowizjaBankowa) from MDTWplaty z where z.NrDec=d.NrDec and z.Data<=@0), 0) ZaplaconoPrBank,\r\nCOALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegoly ws, MDTWplaty wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='U' and ws.NrDec=d.NrDec), 0) ZaplaconoUpomnienia,\r\nCOALESCE((select sum(ws.Odsetki) from MDTWplatySzczegoly ws, MDTWplaty wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='O' and ws.NrDec=d.NrDec), 0) ZaplaconoOdsetki,\r\nCOALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegoly ws, MDTWplaty wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='G' and ws.NrDec=d.NrDec), 0) ZaplaconoBezRat,\r\nCOALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegoly ws, MDTWplaty wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='R' and ws.NrDec=d.NrDec), 0) ZaplaconoWRatach,\r\nCOALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegoly ws, MDTWplaty wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='N' and ws.NrDec=d.NrDec), 0) ZaplaconoNadplaty,\r\nCOALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0) KosztUpomnien,\r\nCOALESCE((select sum(r.KwotaRaty) from MDTRaty r where r.NrDec=d.NrDec), 0) SumaRat,\r\n(dbo.MDTDecAktualnaKwotaNaDzien(d.NrDec, @0) - dbo.MDTDecZaplaconoNaDzien(d.NrDec, @0) + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)) DoZaplaty\r\nFROM MDTDluznicy l, MDTDecyzje d WHERE d.NrDec=@1 AND d.WskOdsetki=1 AND d.dluznik=l.symbol AND\r\n(\r\n((d.WskGITD=0 OR (d.WskGITD=1 AND d.DataWplGITD>@0)) AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL) OR (d.WskRaty=1 AND ((SELECT MAX(r.DataRaty) FROM MDTRaty r WHERE d.NrDec=r.NrDec AND r.DataRaty>@0)>@0)) OR d.DataRozstRaty IS NULL) AND (d.WskSad=0 OR (d.WskSad=1 AND d.DataRozstSad IS NOT NULL AND d.DataRozstSad>@0)) AND (d.TerminPlatnosci IS NOT NULL AND d.TerminPlatnosci<@0) AND d.KwotaDecyzji + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)>dbo.MDTDecZaplaconoNaDzien(d.NrDec, @0))\r\nOR \r\n(d.WskGITD=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL) OR (d.WskRaty=1 AND ((SELECT MAX(r.DataRaty) FROM MDTRaty r WHERE d.NrDec=r.NrDec AND r.DataRaty>@0)>@0)) OR d.DataRozstRaty IS NULL) AND (d.WskSad=0 OR (d.WskSad=1 AND d.DataRozstSad IS NOT NULL AND d.DataRozstSad>@0)) AND d.DataGITD IS NOT NULL AND d.DataGITD<@0 AND d.KwotaGITD + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)>dbo.MDTDecZaplaconoNaDzien(d.NrDec, @0))\r\nOR\r\n(d.WskSad=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL) OR (d.WskRaty=1 AND ((SELECT MAX(r.DataRaty) FROM MDTRaty r WHERE d.NrDec=r.NrDec AND r.DataRaty>@0)>@0)) OR d.DataRozstRaty IS NULL) AND d.DataSad IS NOT NULL AND d.DataSad<@0 AND d.KwotaSad + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)>dbo.MDTDecZaplaconoNaDzien(d.NrDec, @0))\r\nOR\r\n(d.WskRaty=1 AND (SELECT MAX(r.DataRaty) FROM MDTRaty r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0)<@0) AND ISNULL((SELECT SUM(r.KwotaRaty) FROM MDTRaty r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0), 0) + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)>dbo.MDTDecZaplaconoNaDzien(d.NrDec, @0)) ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)",
                "MDTDecyzje", ds, naDzien, DbType.DateTime, 4, nrDec, DbType.String, nrDec.Length);

            // Keying on NrDec lets callers use Rows.Find; the lookup matches the column named
            // nrDec because DataColumnCollection name lookup is case-insensitive.
            ds.Tables["MDTDecyzje"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzje"].Columns["NrDec"] };

            return ds;
        }

        /// <summary>
        /// Lists decisions issued between odDnia and doDnia, both ends included, for debtors whose
        /// Poczta is 'ZAGRANICA', skipping those with WskWstrzymaj or WskTytul set, and returns
        /// only Lp (nrPorz), nrDec and the original kwotaDecyzji. Totals have no date cutoff:
        /// MDTDecZaplacono counts all payments and every reminder cost is added; naDzien only
        /// bounds the due dates.
        /// </summary>
        public static DataSet DajPrzeterminowaneZagrWydruk(DataSet ds, DateTime odDnia, DateTime doDnia, DateTime naDzien)
        {
            // 1753-01-01 is the earliest value of the SQL Server datetime type, so an odDnia of
            // 0001-01-01 becomes 1753-01-01 and still admits every issue date while fitting the
            // DbType.DateTime parameter.
            odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
            // naDzien gets no such floor, so callers must pass it within the datetime range.
            doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));
            // The first three branches pick one stage by flags: plain needs WskGITD=0 and
            // WskSad=0, GITD needs WskSad=0, and court takes WskSad=1 whatever WskGITD is. They
            // admit WskRaty=1 only with KwotaRaty NULL, so a decision with agreed instalments
            // qualifies only through the fourth branch, once the instalments due before @0 plus
            // reminder costs exceed what was paid.
            baza.PolDajDS_DA("SELECT d.nrPorz Lp, d.nrDec, d.kwotaDecyzji FROM MDTDluznicy l, MDTDecyzje d WHERE d.dluznik=l.symbol AND l.Poczta='ZAGRANICA' AND d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.dataWystawienia>=@1 AND d.dataWystawienia<=@2 AND\r\n(\r\n(d.WskGITD=0 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL)) AND d.WskSad=0 AND (d.TerminPlatnosci IS NOT NULL AND d.TerminPlatnosci<@0) AND d.KwotaDecyzji + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplacono(d.NrDec))\r\nOR \r\n(d.WskGITD=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL)) AND d.WskSad=0 AND d.DataGITD IS NOT NULL AND d.DataGITD<@0 AND d.KwotaGITD + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplacono(d.NrDec))\r\nOR\r\n(d.WskSad=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL)) AND d.DataSad IS NOT NULL AND d.DataSad<@0 AND d.KwotaSad + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplacono(d.NrDec))\r\nOR\r\n(d.WskRaty=1 AND (SELECT MAX(r.DataRaty) FROM MDTRaty r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0)<@0) AND ISNULL((SELECT SUM(r.KwotaRaty) FROM MDTRaty r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0), 0) + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplacono(d.NrDec)) ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)",
                "MDTDecyzje", ds, naDzien, DbType.DateTime, 4, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);

            // Rows sharing a nrDec would make this assignment fail.
            ds.Tables["MDTDecyzje"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzje"].Columns["NrDec"] };

            return ds;
        }

        /// <summary>
        /// Lists overdue decisions in the issue-date range that have no active reminder yet, for
        /// debtors whose Poczta is not 'ZAGRANICA', with WskWstrzymaj and WskTytul both 0. A NULL
        /// Poczta fails both this test and the one in the foreign list, so such debtors appear in
        /// neither.
        /// </summary>
        public static DataSet DajPrzeterminowaneUpomWydruk(DataSet ds, DateTime odDnia, DateTime doDnia, DateTime naDzien)
        {
            odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
            doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));
            // KwotaDecyzji here is the outstanding balance, not the original amount: current
            // amount plus all reminder costs minus all payments, e.g. 500 + 20 - 100 = 420.
            // DluznikNazwa joins nz1, nz2 and nz3 with spaces; under SQL Server's default
            // concatenation setting a NULL part makes the whole name NULL.
            baza.PolDajDS_DA("SELECT d.nrPorz Lp, CASE d.nrDecGITD WHEN '' THEN d.nrDec ELSE d.nrDecGITD END NrDec, l.nz1+' '+l.nz2+' '+l.nz3 DluznikNazwa, dbo.MDTDecAktualnaKwota(d.NrDec)+ COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec), 0)-dbo.MDTDecZaplacono(d.NrDec) KwotaDecyzji FROM MDTDluznicy l, MDTDecyzje d\r\nWHERE\r\nd.dluznik=l.symbol AND l.Poczta<>'ZAGRANICA' AND d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.dataWystawienia>=@1 AND d.dataWystawienia<=@2 AND\r\n(select count(*) from MDTUpomnienia u1 where u1.nrdec=d.nrdec and u1.aktywne=1)=0 AND\r\n(\r\n(d.WskGITD=0 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL)) AND d.WskSad=0 AND (d.TerminPlatnosci IS NOT NULL AND d.TerminPlatnosci<@0) AND d.KwotaDecyzji + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec), 0) > dbo.MDTDecZaplacono(d.NrDec))\r\nOR \r\n(d.WskGITD=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL)) AND d.WskSad=0 AND d.DataGITD IS NOT NULL AND d.DataGITD<@0 AND d.KwotaGITD + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec), 0) > dbo.MDTDecZaplacono(d.NrDec))\r\nOR\r\n(d.WskSad=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL)) AND d.DataSad IS NOT NULL AND d.DataSad<@0 AND d.KwotaSad + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplacono(d.NrDec))\r\nOR\r\n(d.WskRaty=1 AND (SELECT MAX(r.DataRaty) FROM MDTRaty r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0)<@0) AND ISNULL((SELECT SUM(r.KwotaRaty) FROM MDTRaty r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0), 0) + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplacono(d.NrDec)) ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)",
                "MDTDecyzje", ds, naDzien, DbType.DateTime, 4, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);

            // Because the printed NrDec may be the GITD number, the key is on that value rather
            // than necessarily on the decision's own number.
            ds.Tables["MDTDecyzje"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzje"].Columns["NrDec"] };

            return ds;
        }

        /// <summary>
        /// Lists decisions in the issue-date range, for debtors whose Poczta is not 'ZAGRANICA',
        /// that have an active reminder whose DataPlat is before naDzien, still match one of the
        /// four overdue branches and have a balance above zero. Rows carry the printed number,
        /// debtor name, balance, reminder number and Uwagi.
        /// </summary>
        public static DataSet DajPrzeterminowaneTytWydruk(DataSet ds, DateTime odDnia, DateTime doDnia, DateTime naDzien)
        {
            odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
            doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));
            // NrUpomnienia is read from the active reminders by a subquery, so a decision with more
            // than one active reminder still gives one row. The balance here is kwotaGITD, or
            // kwotaDecyzji when that is NULL, minus all payments including bailiff fees and bank
            // charges. Reminder costs are not part of this balance, although they do count in the
            // overdue branches.
            baza.PolDajDS_DA("SELECT d.nrPorz Lp, CASE d.nrDecGITD WHEN '' THEN d.nrDec ELSE d.nrDecGITD END NrDec, l.nz1+' '+l.nz2+' '+l.nz3 DluznikNazwa, ISNULL(d.kwotaGITD, d.kwotaDecyzji)-ISNULL((select SUM(wpl.Kwota)+sum(wpl.oplataKomornicza)+sum(wpl.prowizjaBankowa) from MDTWplaty wpl where d.NrDec=wpl.NrDec), 0) KwotaDecyzji, (select MAX(u2.NrUpomnienia) from MDTUpomnienia u2 where u2.NrDec=d.NrDec AND u2.aktywne=1) NrUpomnienia, d.Uwagi FROM MDTDluznicy l, MDTDecyzje d WHERE d.dluznik=l.symbol AND l.Poczta<>'ZAGRANICA' AND d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.dataWystawienia>=@1 AND d.dataWystawienia<=@2 AND (ISNULL(d.kwotaGITD, d.kwotaDecyzji)-ISNULL((select SUM(wpl.Kwota)+sum(wpl.oplataKomornicza)+sum(wpl.prowizjaBankowa) from MDTWplaty wpl where d.NrDec=wpl.NrDec), 0))>0 AND\r\n(select count(*) from MDTUpomnienia u1 where u1.nrdec=d.nrdec and u1.aktywne=1 and u1.DataPlat IS NOT NULL AND u1.DataPlat<@0)>0 AND\r\n((d.WskGITD=0 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL)) AND d.WskSad=0 AND (d.TerminPlatnosci IS NOT NULL AND d.TerminPlatnosci<@0) AND d.KwotaDecyzji + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplacono(d.NrDec))\r\nOR \r\n(d.WskGITD=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL)) AND d.WskSad=0 AND d.DataGITD IS NOT NULL AND d.DataGITD<@0 AND d.KwotaGITD + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplacono(d.NrDec))\r\nOR\r\n(d.WskSad=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL)) AND d.DataSad IS NOT NULL AND d.DataSad<@0 AND d.KwotaSad + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplacono(d.NrDec))\r\nOR\r\n(d.WskRaty=1 AND (SELECT MAX(r.DataRaty) FROM MDTRaty r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0)<@0) AND ISNULL((SELECT SUM(r.KwotaRaty) FROM MDTRaty r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0), 0) + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplacono(d.NrDec)) ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)",
                "MDTDecyzje", ds, naDzien, DbType.DateTime, 4, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);

            // This throws if two rows share the printed NrDec.
            ds.Tables["MDTDecyzje"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzje"].Columns["NrDec"] };

            return ds;
        }

        /// <summary>
        /// Fills the grid for the same reminder-expired selection as the title printout, but for
        /// every Poczta value, without its balance test, and narrowed by the SQL text from
        /// KlauzulaDluznicy(dluzRodzaj), which is inserted after the overdue conditions and before
        /// ORDER BY and must be valid there. Amounts and payment sums ignore naDzien. With
        /// WskOdsetki 1, ZaplaconoBezRat and ZaplaconoWRatach come from 'G' and 'R' details; with 0
        /// the whole payment total goes to one of them by WskRaty, e.g. 300 paid with WskRaty=1
        /// gives 0 and 300.
        /// </summary>
        public static DataSet DajPrzeterminowaneTytFrmMDTDecyzje(DataSet ds, DateTime odDnia, DateTime doDnia, DateTime naDzien, int dluzRodzaj)
        {
            // Both range ends get the same datetime floor as in the printouts.
            odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
            doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));
            // terminPlatnosci is the due date of the current stage, from the first WHEN that
            // matches: the plain term, DataGITD for a GITD stage, DataSad for a court stage (NULL
            // until set), and for instalments without KwotaRaty the court date, else the GITD
            // date, else the plain term. With KwotaRaty set it is the date of the only instalment
            // when there is exactly one, otherwise NULL. Example: WskGITD=1, WskSad=1, WskRaty=0
            // fails the first three WHENs, which need WskGITD=0 or WskSad=0, and yields DataSad.
            baza.PolDajDS_DA("SELECT d.WskOdsetki,\r\n0 Wybrana, d.dluznik, l.nzSkr DluznikNazwa, d.nrDec, (select count(*) from MDTUpomnienia u1 where u1.nrdec=d.nrdec and u1.aktywne=1) Upomnienie, d.nrPorz, d.dataWystawienia, d.dataOtrzymania, \r\nCASE WHEN (d.WskGITD=0 AND d.WskRaty=0 AND d.WskSad=0) THEN d.TerminPlatnosci\r\nWHEN (d.WskGITD=1 AND d.WskRaty=0 AND d.WskSad=0 AND d.DataGITD IS NULL) THEN NULL\r\nWHEN (d.WskGITD=1 AND d.WskRaty=0 AND d.WskSad=0 AND d.DataGITD IS NOT NULL) THEN d.DataGITD\r\nWHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NULL AND d.DataGITD IS NULL) THEN NULL\r\nWHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NULL AND d.DataGITD IS NOT NULL) THEN NULL\r\nWHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NOT NULL) THEN d.DataSad\r\nWHEN (d.WskRaty=1 AND d.KwotaRaty IS NULL AND d.DataSad IS NOT NULL) THEN d.DataSad\r\nWHEN (d.WskRaty=1 AND d.KwotaRaty IS NULL AND d.DataGITD IS NOT NULL) THEN d.DataGITD\r\nWHEN (d.WskRaty=1 AND d.KwotaRaty IS NULL) THEN d.TerminPlatnosci\r\nWHEN (d.WskRaty=1 AND d.KwotaRaty IS NOT NULL AND (select count(*) from MDTRaty r Where r.NrDec=d.NrDec)=1) THEN (select DataRaty from MDTRaty r Where r.NrDec=d.NrDec) \r\nWHEN (d.WskRaty=1 AND d.KwotaRaty IS NOT NULL AND (select count(*) from MDTRaty r Where r.NrDec=d.NrDec)=1) THEN NULL END terminPlatnosci, \r\nd.kwotaDecyzji, \r\ndbo.MDTDecAktualnaKwota(d.NrDec) KwotaDecyzjiAkt,\r\nd.nrPary, d.nrKonta, d.wskGITD, d.dataWplGITD, d.dataRozstGITD, d.dataGITD, d.dataOtrzGITD, d.wynikGITD, d.nrDecGITD, d.kwotaGITD, d.wskSad, d.dataRozstSad, d.dataSad, d.wynikSad, d.kwotaSad, d.wskWstrzymaj, d.wskRaty, d.dataWplywuRaty, d.dataRozstRaty, d.wynikRaty, d.kwotaRaty, d.wskTytul, d.kwotaTytul, d.dataTytul, d.nrTyt, d.Uwagi, d.oper, d.dataCzas, (select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplaty z where z.NrDec=d.NrDec) Zaplacono,\r\nCOALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegoly ws where (ws.RodzWplaty='R' OR ws.RodzWplaty='G') and ws.NrDec=d.NrDec), 0) ZaplaconoDecyzji,\r\nCOALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegoly ws where ws.RodzWplaty in ('1', '2', '3') and ws.NrDec=d.NrDec), 0) ZaplaconoOplKom,\r\nCOALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegoly ws where ws.RodzWplaty in ('1') and ws.NrDec=d.NrDec), 0) OpKomDec,\r\nCOALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegoly ws where ws.RodzWplaty in ('2') and ws.NrDec=d.NrDec), 0) OpKomOds,\r\nCOALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegoly ws where ws.RodzWplaty in ('3') and ws.NrDec=d.NrDec), 0) OpKomUpom,\r\nCOALESCE((select sum(z.prowizjaBankowa) from MDTWplaty z where z.NrDec=d.NrDec), 0) ZaplaconoPrBank,\r\nCOALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegoly ws where ws.RodzWplaty='U' and ws.NrDec=d.NrDec), 0) ZaplaconoUpomnienia,\r\nCOALESCE((select sum(ws.Odsetki) from MDTWplatySzczegoly ws where ws.RodzWplaty='O' and ws.NrDec=d.NrDec), 0) ZaplaconoOdsetki,\r\nCASE d.WskOdsetki WHEN 1 THEN COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegoly ws where ws.RodzWplaty='G' and ws.NrDec=d.NrDec), 0)\r\nWHEN 0 THEN CASE d.WskRaty WHEN 0 THEN COALESCE((select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplaty z where z.NrDec=d.NrDec), 0) WHEN 1 THEN 0 END END ZaplaconoBezRat,\r\nCASE d.WskOdsetki WHEN 1 THEN COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegoly ws where ws.RodzWplaty='R' and ws.NrDec=d.NrDec), 0) \r\nWHEN 0 THEN CASE d.WskRaty WHEN 1 THEN COALESCE((select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplaty z where z.NrDec=d.NrDec), 0) WHEN 0 THEN 0 END END ZaplaconoWRatach,\r\nCOALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegoly ws where ws.RodzWplaty='N' and ws.NrDec=d.NrDec), 0) ZaplaconoNadplaty,\r\nCOALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec), 0) KosztUpomnien,\r\nCOALESCE((select sum(r.KwotaRaty) from MDTRaty r where r.NrDec=d.NrDec), 0) SumaRat,\r\n(dbo.MDTDecAktualnaKwota(d.NrDec) - dbo.MDTDecZaplacono(d.NrDec) + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec), 0)) DoZaplaty, \r\nDataUmorzenia, DataSkutCzyn\r\nFROM MDTDluznicy l, MDTDecyzje d WHERE d.dluznik=l.symbol AND d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.dataWystawienia>=@1 AND d.dataWystawienia<=@2 AND\r\n(select count(*) from MDTUpomnienia u1 where u1.nrdec=d.nrdec and u1.aktywne=1 and u1.DataPlat IS NOT NULL AND u1.DataPlat<@0)>0 AND\r\n((d.WskGITD=0 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL)) AND d.WskSad=0 AND (d.TerminPlatnosci IS NOT NULL AND d.TerminPlatnosci<@0) AND d.KwotaDecyzji + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplacono(d.NrDec))\r\nOR \r\n(d.WskGITD=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL)) AND d.WskSad=0 AND d.DataGITD IS NOT NULL AND d.DataGITD<@0 AND d.KwotaGITD + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplacono(d.NrDec))\r\nOR\r\n(d.WskSad=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL)) AND d.DataSad IS NOT NULL AND d.DataSad<@0 AND d.KwotaSad + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplacono(d.NrDec))\r\nOR\r\n(d.WskRaty=1 AND (SELECT MAX(r.DataRaty) FROM MDTRaty r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0)<@0) AND ISNULL((SELECT SUM(r.KwotaRaty) FROM MDTRaty r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0), 0) + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplacono(d.NrDec))" + KlauzulaDluznicy(dluzRodzaj) +
                " ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)",
                "MDTDecyzje", ds, naDzien, DbType.DateTime, 4, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);

            // Here the key is the decision's own nrDec, since this query does not swap in
            // nrDecGITD as the printouts do.
            ds.Tables["MDTDecyzje"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzje"].Columns["NrDec"] };

            return ds;
        }
    }
}
