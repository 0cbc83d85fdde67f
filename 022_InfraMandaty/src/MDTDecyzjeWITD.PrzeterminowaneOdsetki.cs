/*
 * Loads overdue, underpaid decisions from the database into the caller's DataSet under the table
 * name MDTDecyzjeWITD. Each method sends one SQL query through baza.PolDajDS_DA, passing the SQL,
 * the target table name, the data set and then value, DbType and size triples that line up with
 * @0, @1 and @2 in the text. It then makes NrDec the table's primary key and returns the DataSet
 * it received. The first three methods read WskOdsetki=1 decisions with nearly the same columns,
 * including payment totals by category and the amount still owed as of naDzien; they filter by
 * issue-date range, take all decisions, or take one decision. The last method returns a
 * three-column listing for debtors whose Poczta is 'ZAGRANICA' and counts payments with no cutoff
 * date.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Obliczenia;

namespace Infra.Mandaty
{
    public partial class MDTDecyzjeWITD : IKlasaDziedzinowa
    {
        /// <summary>
        /// Fills ds with WskOdsetki=1 decisions issued between odDnia and doDnia inclusive that are
        /// overdue and underpaid as of naDzien, and adds the debtor's SyAnal to the columns. Unlike
        /// the report methods below, its first branch tests DataGITD rather than DataWplGITD, and
        /// DataSad rather than DataRozstSad, to decide whether a GITD or court stage is still in
        /// the future at naDzien.
        /// </summary>
        public static DataSet DajPrzeterminowaneUpomFrmOdsetki(DataSet ds, DateTime odDnia, DateTime doDnia, DateTime naDzien)
        {
            // SQL Server's datetime type starts at 1753-01-01, so an earlier bound such as
            // DateTime.MinValue would fail when sent as a DbType.DateTime parameter; Math2.Max
            // with that date acts as the floor.
            odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
            // doDnia gets the same floor, so an upper bound before 1753 selects little or nothing
            // instead of raising an error.
            doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));

            // A decision passes if any of four branches holds, and each branch needs its governing
            // amount plus the cost of reminders issued by naDzien to exceed
            // dbo.MDTDecZaplaconoNaDzienWITD for that date. The base branch uses KwotaDecyzji, a
            // TerminPlatnosci before naDzien, and no GITD or court stage in force. The GITD branch
            // uses KwotaGITD with DataGITD before naDzien, the court branch uses KwotaSad with
            // DataSad before naDzien, and the last branch uses installments. Example: KwotaDecyzji
            // 500 with 11.60 of reminders and 200 paid gives 511.60 > 200, so the row stays.
            baza.PolDajDS_DA("SELECT d.WskOdsetki,\r\n" +
"0 Wybrana, d.dluznik, l.nzSkr DluznikNazwa, l.SyAnal, d.nrDec, (select count(*) from MDTUpomnieniaWITD u1 where u1.nrdec=d.nrdec and u1.aktywne=1) Upomnienie, d.nrPorz, d.dataWystawienia, d.dataOtrzymania, d.terminPlatnosci, d.kwotaDecyzji, d.nrPary, d.nrKonta, d.wskGITD, d.dataWplGITD, d.dataRozstGITD, d.dataGITD, d.dataOtrzGITD, d.wynikGITD, d.nrDecGITD, d.kwotaGITD, d.wskSad, d.dataRozstSad, d.dataSad, d.wynikSad, d.kwotaSad, d.wskWstrzymaj, d.wskRaty, d.dataWplywuRaty, d.dataRozstRaty, d.wynikRaty, d.kwotaRaty, d.wskTytul, d.kwotaTytul, d.dataTytul, d.nrTyt, d.Uwagi, d.oper, d.dataCzas, (select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyWITD z where z.NrDec=d.NrDec) Zaplacono,\r\n" +
"COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws, MDTWplatyWITD wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and (ws.RodzWplaty='R' OR ws.RodzWplaty='G') and ws.NrDec=d.NrDec), 0) ZaplaconoDecyzji,\r\n" +
"COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyWITD ws, MDTWplatyWITD wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty in ('1', '2', '3') and ws.NrDec=d.NrDec), 0) ZaplaconoOplKom,\r\n" +
"COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyWITD ws, MDTWplatyWITD wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty = '1' and ws.NrDec=d.NrDec), 0) ZaplaconoOplKomDec,\r\n" +
"COALESCE((select sum(z.prowizjaBankowa) from MDTWplatyWITD z where z.NrDec=d.NrDec and z.Data<=@0), 0) ZaplaconoPrBank,\r\n" +
"COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws, MDTWplatyWITD wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='U' and ws.NrDec=d.NrDec), 0) ZaplaconoUpomnienia,\r\n" +
"COALESCE((select sum(ws.Odsetki) from MDTWplatySzczegolyWITD ws, MDTWplatyWITD wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='O' and ws.NrDec=d.NrDec), 0) ZaplaconoOdsetki,\r\n" +
"COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws, MDTWplatyWITD wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='G' and ws.NrDec=d.NrDec), 0) ZaplaconoBezRat,\r\n" +
"COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws, MDTWplatyWITD wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='R' and ws.NrDec=d.NrDec), 0) ZaplaconoWRatach,\r\n" +
"COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws, MDTWplatyWITD wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='N' and ws.NrDec=d.NrDec), 0) ZaplaconoNadplaty,\r\n" +
"COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0) KosztUpomnien,\r\n" +
"COALESCE((select sum(r.KwotaRaty) from MDTRatyWITD r where r.NrDec=d.NrDec), 0) SumaRat,\r\n" +
"(dbo.MDTDecAktualnaKwotaNaDzienWITD(d.NrDec, @0) - dbo.MDTDecZaplaconoNaDzienWITD(d.NrDec, @0) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)) DoZaplaty, \r\n" +
"DataUmorzenia, DataSkutCzyn\r\n" +
"FROM GetMDTDluznicyWITD l, MDTDecyzjeWITD d WHERE d.WskOdsetki=1 AND d.dluznik=l.symbol AND d.dataWystawienia>=@1 AND d.dataWystawienia<=@2 AND\r\n" +
"(\r\n" +
"((d.WskGITD=0 OR (d.WskGITD=1 AND d.DataGITD IS NOT NULL AND d.DataGITD>@0)) AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL) OR (d.WskRaty=1 AND ((SELECT MAX(r.DataRaty) FROM MDTRatyWITD r WHERE d.NrDec=r.NrDec AND r.DataRaty>@0)>@0)) OR d.DataRozstRaty IS NULL) AND (d.WskSad=0 OR (d.WskSad=1 AND d.DataSad IS NOT NULL AND d.DataSad>@0)) AND (d.TerminPlatnosci IS NOT NULL AND d.TerminPlatnosci<@0) AND d.KwotaDecyzji + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)>dbo.MDTDecZaplaconoNaDzienWITD(d.NrDec, @0))\r\n" +
"OR \r\n" +
"(d.WskGITD=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL) OR (d.WskRaty=1 AND ((SELECT MAX(r.DataRaty) FROM MDTRatyWITD r WHERE d.NrDec=r.NrDec AND r.DataRaty>@0)>@0)) OR d.DataRozstRaty IS NULL) AND (d.WskSad=0 OR (d.WskSad=1 AND d.DataSad IS NOT NULL AND d.DataSad>@0)) AND d.DataGITD IS NOT NULL AND d.DataGITD<@0 AND d.KwotaGITD + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)>dbo.MDTDecZaplaconoNaDzienWITD(d.NrDec, @0))\r\n" +
"OR\r\n" +
"(d.WskSad=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL) OR (d.WskRaty=1 AND ((SELECT MAX(r.DataRaty) FROM MDTRatyWITD r WHERE d.NrDec=r.NrDec AND r.DataRaty>@0)>@0)) OR d.DataRozstRaty IS NULL) AND d.DataSad IS NOT NULL AND d.DataSad<@0 AND d.KwotaSad + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)>dbo.MDTDecZaplaconoNaDzienWITD(d.NrDec, @0))\r\n" +
"OR\r\n" +
"(d.WskRaty=1 AND (SELECT MAX(r.DataRaty) FROM MDTRatyWITD r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0)<@0) AND ISNULL((SELECT SUM(r.KwotaRaty) FROM MDTRatyWITD r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0), 0) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)>dbo.MDTDecZaplaconoNaDzienWITD(d.NrDec, @0)) ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)",
"MDTDecyzjeWITD", ds, naDzien, DbType.DateTime, 4, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);
            // NrDec as primary key lets callers use Rows.Find by decision number, and it throws if
            // the rows hold duplicate or null NrDec values. The lookup finds the selected nrDec
            // column because DataColumnCollection falls back to a case-insensitive name match.
            ds.Tables["MDTDecyzjeWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeWITD"].Columns["NrDec"] };

            // The same DataSet instance comes back, so the return value can be ignored or chained.
            return ds;
        }

        /// <summary>
        /// Report variant with no issue-date filter: every WskOdsetki=1 decision that is overdue
        /// and underpaid as of naDzien. Its base branch treats a GITD stage as not yet in force
        /// when DataWplGITD is after naDzien, and a court stage when DataRozstSad is after naDzien.
        /// A NULL in either date makes that test fail, so the base branch cannot pass.
        /// </summary>
        public static DataSet DajPrzeterminowaneRptOdsetki(DataSet ds, DateTime naDzien)
        {
            // The installment clause in the first three branches passes when WskRaty=0, when
            // KwotaRaty is NULL, when DataRozstRaty is NULL, or when any installment falls after
            // naDzien. The fourth branch instead sums the installments dated before naDzien.
            // Example: installments of 100 on 1 March, 1 April and 1 May with naDzien 15 April
            // make 200 due, so a payment of 150 lets the fourth branch pass. The 1 May installment
            // also lets the first branch pass if its own conditions hold.
            baza.PolDajDS_DA("SELECT d.WskOdsetki,\r\n" +
"0 Wybrana, d.dluznik, l.nzSkr DluznikNazwa, d.nrDec, (select count(*) from MDTUpomnieniaWITD u1 where u1.nrdec=d.nrdec and u1.aktywne=1) Upomnienie, d.nrPorz, d.dataWystawienia, d.dataOtrzymania, d.terminPlatnosci, d.kwotaDecyzji, d.nrPary, d.nrKonta, d.wskGITD, d.dataWplGITD, d.dataRozstGITD, d.dataGITD, d.dataOtrzGITD, d.wynikGITD, d.nrDecGITD, d.kwotaGITD, d.wskSad, d.dataRozstSad, d.dataSad, d.wynikSad, d.kwotaSad, d.wskWstrzymaj, d.wskRaty, d.dataWplywuRaty, d.dataRozstRaty, d.wynikRaty, d.kwotaRaty, d.wskTytul, d.kwotaTytul, d.dataTytul, d.nrTyt, d.Uwagi, d.oper, d.dataCzas, (select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyWITD z where z.NrDec=d.NrDec) Zaplacono,\r\n" +
"COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws, MDTWplatyWITD wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and (ws.RodzWplaty='R' OR ws.RodzWplaty='G') and ws.NrDec=d.NrDec), 0) ZaplaconoDecyzji,\r\n" +
"COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyWITD ws, MDTWplatyWITD wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty in ('1', '2', '3') and ws.NrDec=d.NrDec), 0) ZaplaconoOplKom,\r\n" +
"COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyWITD ws, MDTWplatyWITD wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty = '1' and ws.NrDec=d.NrDec), 0) ZaplaconoOplKomDec,\r\n" +
"COALESCE((select sum(z.prowizjaBankowa) from MDTWplatyWITD z where z.NrDec=d.NrDec and z.Data<=@0), 0) ZaplaconoPrBank,\r\n" +
"COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws, MDTWplatyWITD wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='U' and ws.NrDec=d.NrDec), 0) ZaplaconoUpomnienia,\r\n" +
"COALESCE((select sum(ws.Odsetki) from MDTWplatySzczegolyWITD ws, MDTWplatyWITD wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='O' and ws.NrDec=d.NrDec), 0) ZaplaconoOdsetki,\r\n" +
"COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws, MDTWplatyWITD wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='G' and ws.NrDec=d.NrDec), 0) ZaplaconoBezRat,\r\n" +
"COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws, MDTWplatyWITD wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='R' and ws.NrDec=d.NrDec), 0) ZaplaconoWRatach,\r\n" +
"COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws, MDTWplatyWITD wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='N' and ws.NrDec=d.NrDec), 0) ZaplaconoNadplaty,\r\n" +
"COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0) KosztUpomnien,\r\n" +
"COALESCE((select sum(r.KwotaRaty) from MDTRatyWITD r where r.NrDec=d.NrDec), 0) SumaRat,\r\n" +
"(dbo.MDTDecAktualnaKwotaNaDzienWITD(d.NrDec, @0) - dbo.MDTDecZaplaconoNaDzienWITD(d.NrDec, @0) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)) DoZaplaty, \r\n" +
"DataUmorzenia, DataSkutCzyn\r\n" +
"FROM GetMDTDluznicyWITD l, MDTDecyzjeWITD d WHERE d.WskOdsetki=1 AND d.dluznik=l.symbol AND\r\n" +
"(\r\n" +
"((d.WskGITD=0 OR (d.WskGITD=1 AND d.DataWplGITD>@0)) AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL) OR (d.WskRaty=1 AND ((SELECT MAX(r.DataRaty) FROM MDTRatyWITD r WHERE d.NrDec=r.NrDec AND r.DataRaty>@0)>@0)) OR d.DataRozstRaty IS NULL) AND (d.WskSad=0 OR (d.WskSad=1 AND d.DataRozstSad IS NOT NULL AND d.DataRozstSad>@0)) AND (d.TerminPlatnosci IS NOT NULL AND d.TerminPlatnosci<@0) AND d.KwotaDecyzji + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)>dbo.MDTDecZaplaconoNaDzienWITD(d.NrDec, @0))\r\n" +
"OR \r\n" +
"(d.WskGITD=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL) OR (d.WskRaty=1 AND ((SELECT MAX(r.DataRaty) FROM MDTRatyWITD r WHERE d.NrDec=r.NrDec AND r.DataRaty>@0)>@0)) OR d.DataRozstRaty IS NULL) AND (d.WskSad=0 OR (d.WskSad=1 AND d.DataRozstSad IS NOT NULL AND d.DataRozstSad>@0)) AND d.DataGITD IS NOT NULL AND d.DataGITD<@0 AND d.KwotaGITD + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)>dbo.MDTDecZaplaconoNaDzienWITD(d.NrDec, @0))\r\n" +
"OR\r\n" +
"(d.WskSad=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL) OR (d.WskRaty=1 AND ((SELECT MAX(r.DataRaty) FROM MDTRatyWITD r WHERE d.NrDec=r.NrDec AND r.DataRaty>@0)>@0)) OR d.DataRozstRaty IS NULL) AND d.DataSad IS NOT NULL AND d.DataSad<@0 AND d.KwotaSad + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)>dbo.MDTDecZaplaconoNaDzienWITD(d.NrDec, @0))\r\n" +
"OR\r\n" +
"(d.WskRaty=1 AND (SELECT MAX(r.DataRaty) FROM MDTRatyWITD r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0)<@0) AND ISNULL((SELECT SUM(r.KwotaRaty) FROM MDTRatyWITD r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0), 0) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)>dbo.MDTDecZaplaconoNaDzienWITD(d.NrDec, @0)) ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)",
"MDTDecyzjeWITD", ds, naDzien, DbType.DateTime, 4);
            // The key holds only while GetMDTDluznicyWITD matches each dluznik to a single symbol,
            // since the join yields one row per matching debtor.
            ds.Tables["MDTDecyzjeWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeWITD"].Columns["NrDec"] };

            return ds;
        }

        /// <summary>
        /// Runs the report query for one decision and returns one row per matching debtor symbol.
        /// It returns no row when nrDec is unknown, is not flagged WskOdsetki, or is not overdue
        /// and underpaid as of naDzien. nrDec must not be null, because its Length sizes the string
        /// parameter.
        /// </summary>
        public static DataSet DajPrzeterminowaneRptOdsetkiDecyzja(DataSet ds, DateTime naDzien, string nrDec)
        {
            // Totals per RodzWplaty code count only payments dated on or before naDzien, and
            // COALESCE makes an absent category read 0. Zaplacono sums every payment regardless of
            // date and has no COALESCE, so it comes back DBNull when the decision has no payments.
            // DoZaplaty is dbo.MDTDecAktualnaKwotaNaDzienWITD minus payments to naDzien plus
            // reminder costs to naDzien: 500 - 200 + 11.60 gives 311.60. Upomnienie counts only
            // reminders with aktywne=1. This query lacks the ZaplaconoOplKomDec column that the
            // other two report.
            baza.PolDajDS_DA("SELECT d.WskOdsetki,\r\n" +
"0 Wybrana, d.dluznik, l.nzSkr DluznikNazwa, d.nrDec, (select count(*) from MDTUpomnieniaWITD u1 where u1.nrdec=d.nrdec and u1.aktywne=1) Upomnienie, d.nrPorz, d.dataWystawienia, d.dataOtrzymania, d.terminPlatnosci, d.kwotaDecyzji, d.nrPary, d.nrKonta, d.wskGITD, d.dataWplGITD, d.dataRozstGITD, d.dataGITD, d.dataOtrzGITD, d.wynikGITD, d.nrDecGITD, d.kwotaGITD, d.wskSad, d.dataRozstSad, d.dataSad, d.wynikSad, d.kwotaSad, d.wskWstrzymaj, d.wskRaty, d.dataWplywuRaty, d.dataRozstRaty, d.wynikRaty, d.kwotaRaty, d.wskTytul, d.kwotaTytul, d.dataTytul, d.nrTyt, d.Uwagi, d.oper, d.dataCzas, (select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyWITD z where z.NrDec=d.NrDec) Zaplacono,\r\n" +
"COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws, MDTWplatyWITD wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and (ws.RodzWplaty='R' OR ws.RodzWplaty='G') and ws.NrDec=d.NrDec), 0) ZaplaconoDecyzji,\r\n" +
"COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyWITD ws, MDTWplatyWITD wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty in ('1', '2', '3') and ws.NrDec=d.NrDec), 0) ZaplaconoOplKom,\r\n" +
"COALESCE((select sum(z.prowizjaBankowa) from MDTWplatyWITD z where z.NrDec=d.NrDec and z.Data<=@0), 0) ZaplaconoPrBank,\r\n" +
"COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws, MDTWplatyWITD wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='U' and ws.NrDec=d.NrDec), 0) ZaplaconoUpomnienia,\r\n" +
"COALESCE((select sum(ws.Odsetki) from MDTWplatySzczegolyWITD ws, MDTWplatyWITD wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='O' and ws.NrDec=d.NrDec), 0) ZaplaconoOdsetki,\r\n" +
"COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws, MDTWplatyWITD wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='G' and ws.NrDec=d.NrDec), 0) ZaplaconoBezRat,\r\n" +
"COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws, MDTWplatyWITD wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='R' and ws.NrDec=d.NrDec), 0) ZaplaconoWRatach,\r\n" +
"COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws, MDTWplatyWITD wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='N' and ws.NrDec=d.NrDec), 0) ZaplaconoNadplaty,\r\n" +
"COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0) KosztUpomnien,\r\n" +
"COALESCE((select sum(r.KwotaRaty) from MDTRatyWITD r where r.NrDec=d.NrDec), 0) SumaRat,\r\n" +
"(dbo.MDTDecAktualnaKwotaNaDzienWITD(d.NrDec, @0) - dbo.MDTDecZaplaconoNaDzienWITD(d.NrDec, @0) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)) DoZaplaty, \r\n" +
"DataUmorzenia, DataSkutCzyn\r\n" +
"FROM GetMDTDluznicyWITD l, MDTDecyzjeWITD d WHERE d.NrDec=@1 AND d.WskOdsetki=1 AND d.dluznik=l.symbol AND\r\n" +
"(\r\n" +
"((d.WskGITD=0 OR (d.WskGITD=1 AND d.DataWplGITD>@0)) AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL) OR (d.WskRaty=1 AND ((SELECT MAX(r.DataRaty) FROM MDTRatyWITD r WHERE d.NrDec=r.NrDec AND r.DataRaty>@0)>@0)) OR d.DataRozstRaty IS NULL) AND (d.WskSad=0 OR (d.WskSad=1 AND d.DataRozstSad IS NOT NULL AND d.DataRozstSad>@0)) AND (d.TerminPlatnosci IS NOT NULL AND d.TerminPlatnosci<@0) AND d.KwotaDecyzji + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)>dbo.MDTDecZaplaconoNaDzienWITD(d.NrDec, @0))\r\n" +
"OR \r\n" +
"(d.WskGITD=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL) OR (d.WskRaty=1 AND ((SELECT MAX(r.DataRaty) FROM MDTRatyWITD r WHERE d.NrDec=r.NrDec AND r.DataRaty>@0)>@0)) OR d.DataRozstRaty IS NULL) AND (d.WskSad=0 OR (d.WskSad=1 AND d.DataRozstSad IS NOT NULL AND d.DataRozstSad>@0)) AND d.DataGITD IS NOT NULL AND d.DataGITD<@0 AND d.KwotaGITD + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)>dbo.MDTDecZaplaconoNaDzienWITD(d.NrDec, @0))\r\n" +
"OR\r\n" +
"(d.WskSad=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL) OR (d.WskRaty=1 AND ((SELECT MAX(r.DataRaty) FROM MDTRatyWITD r WHERE d.NrDec=r.NrDec AND r.DataRaty>@0)>@0)) OR d.DataRozstRaty IS NULL) AND d.DataSad IS NOT NULL AND d.DataSad<@0 AND d.KwotaSad + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)>dbo.MDTDecZaplaconoNaDzienWITD(d.NrDec, @0))\r\n" +
"OR\r\n" +
"(d.WskRaty=1 AND (SELECT MAX(r.DataRaty) FROM MDTRatyWITD r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0)<@0) AND ISNULL((SELECT SUM(r.KwotaRaty) FROM MDTRatyWITD r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0), 0) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)>dbo.MDTDecZaplaconoNaDzienWITD(d.NrDec, @0)) ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)",
"MDTDecyzjeWITD", ds, naDzien, DbType.DateTime, 4, nrDec, DbType.String, nrDec.Length);
            ds.Tables["MDTDecyzjeWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeWITD"].Columns["NrDec"] };

            return ds;
        }

        /// <summary>
        /// Builds a listing of decisions issued in the date range whose debtor's Poczta is
        /// 'ZAGRANICA', with WskWstrzymaj=0 and WskTytul=0, that are overdue as of naDzien and not
        /// fully paid. It does not require WskOdsetki=1.
        /// </summary>
        public static DataSet DajPrzeterminowaneZagrWydruk(DataSet ds, DateTime odDnia, DateTime doDnia, DateTime naDzien)
        {
            // Same 1753-01-01 floor as in the first method, for the same SQL Server datetime
            // range.
            odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
            doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));

            // The branches are stricter than in the methods above. The base branch needs both
            // WskGITD=0 and WskSad=0, the GITD branch needs WskSad=0, and a future installment no
            // longer satisfies the installment clause. Payments come from dbo.MDTDecZaplaconoWITD,
            // called without a date, and reminder costs include every reminder, so naDzien only
            // sets the due-date cutoffs. In all four queries rows sort by issue year and then by
            // NrPorz as an INT, so 10 follows 9 rather than 1. A non-numeric NrPorz makes SQL
            // Server raise a conversion error.
            baza.PolDajDS_DA("SELECT d.nrPorz Lp, d.nrDec, d.kwotaDecyzji FROM GetMDTDluznicyWITD l, MDTDecyzjeWITD d WHERE d.dluznik=l.symbol AND l.Poczta='ZAGRANICA' AND d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.dataWystawienia>=@1 AND d.dataWystawienia<=@2 AND\r\n" +
"(\r\n" +
"(d.WskGITD=0 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL)) AND d.WskSad=0 AND (d.TerminPlatnosci IS NOT NULL AND d.TerminPlatnosci<@0) AND d.KwotaDecyzji + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplaconoWITD(d.NrDec))\r\n" +
"OR \r\n" +
"(d.WskGITD=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL)) AND d.WskSad=0 AND d.DataGITD IS NOT NULL AND d.DataGITD<@0 AND d.KwotaGITD + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplaconoWITD(d.NrDec))\r\n" +
"OR\r\n" +
"(d.WskSad=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL)) AND d.DataSad IS NOT NULL AND d.DataSad<@0 AND d.KwotaSad + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplaconoWITD(d.NrDec))\r\n" +
"OR\r\n" +
"(d.WskRaty=1 AND (SELECT MAX(r.DataRaty) FROM MDTRatyWITD r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0)<@0) AND ISNULL((SELECT SUM(r.KwotaRaty) FROM MDTRatyWITD r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0), 0) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplaconoWITD(d.NrDec)) ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)",
"MDTDecyzjeWITD", ds, naDzien, DbType.DateTime, 4, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);
            // Lp, nrDec and kwotaDecyzji are the only columns, and NrDec becomes the key as in the
            // other methods, so duplicate rows from the debtor join make this assignment throw.
            ds.Tables["MDTDecyzjeWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeWITD"].Columns["NrDec"] };

            return ds;
        }
    }
}
