/*
 * Loads decisions from MDTDecyzjeW into a DataSet table named MDTDecyzjeW, and reads payment
 * figures for a single decision. There are three list loaders: one for decisions flagged for
 * court, one for instalments and one for an enforcement title. All three send the same SQL, differ
 * only in the flag they filter on, and then key the table on NrDec, so a decision with several
 * flags shows up in each matching list. The four date-range loaders raise their bounds to SQL
 * Server's datetime minimum before querying. The instance methods query by the current record's
 * nrDec and turn any failure into 0, while DajMaxNumerPorz passes its errors on.
 */
using System;
using System.Linq;
using Infra.Bazy;
using System.Data;
using Infra.Standardy;
using Infra.Obliczenia;

namespace Infra.Mandaty
{
    public partial class DebtDecisionRecord : IKlasaDziedzinowa
    {
        /// <summary>
        /// Lists decisions with WskSad=1 whose DataWystawienia falls between odDnia and doDnia,
        /// both ends included, sorted by year of issue and then by NrPorz as a number. If doDnia is
        /// at midnight, decisions stamped later on that same day are left out.
        /// </summary>
        public static DataSet DajSadFrmMDTDecyzje(DataSet ds, DateTime odDnia, DateTime doDnia, int dluzRodzaj)
        {
            // The SQL Server datetime type holds nothing earlier than 1753-01-01, so an earlier
            // value such as DateTime.MinValue would be rejected as a parameter. Taking the later
            // of the two values keeps the bound sendable.
            odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
            // Both bounds are clamped, so a range lying wholly before 1753 narrows to that single
            // instant and returns only rows stamped exactly then.
            doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));

            // terminPlatnosci takes the first CASE branch that matches. Because this query keeps
            // only WskSad=1 rows, the three branches that need WskSad=0 never fire here. For
            // example, WskRaty=0 with DataSad NULL and DataGITD set gives DataGITD, and WskRaty=1
            // gives NULL. The text from KlauzulaDluznicy sits between the date filter and ORDER
            // BY, so it must be empty or a condition starting with AND. ORDER BY converts NrPorz
            // to INT, so "9" sorts before "10", and a non-numeric NrPorz makes the query fail.
            baza.PolDajDS_DA(
@"select d.WskOdsetki, 0 Wybrana,
d.dluznik, l.nzSkr DluznikNazwa, d.nrDec, (select count(*) from MDTUpomnieniaW u where u.nrdec=d.nrdec and u.aktywne=1) Upomnienie, d.nrPorz, d.dataWystawienia, d.dataOtrzymania, 
CASE WHEN (d.WskGITD=0 AND d.WskRaty=0 AND d.WskSad=0) THEN d.TerminPlatnosci
WHEN (d.WskGITD=1 AND d.WskRaty=0 AND d.WskSad=0 AND d.DataGITD IS NULL) THEN d.TerminPlatnosci
WHEN (d.WskGITD=1 AND d.WskRaty=0 AND d.WskSad=0 AND d.DataGITD IS NOT NULL) THEN d.DataGITD
WHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NULL AND d.DataGITD IS NULL) THEN d.TerminPlatnosci
WHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NULL AND d.DataGITD IS NOT NULL) THEN d.DataGITD
WHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NOT NULL) THEN d.DataSad
WHEN (d.WskRaty=1) THEN NULL END terminPlatnosci, 
d.kwotaDecyzji, 
dbo.MDTDecAktualnaKwotaW(d.NrDec) KwotaDecyzjiAkt,
d.nrPary, 
d.nrKonta, 
d.wskGITD, 
d.dataWplGITD, 
d.dataRozstGITD, 
d.dataGITD, 
d.dataOtrzGITD, 
d.wynikGITD, 
d.nrDecGITD, 
d.kwotaGITD, 
d.wskSad, 
d.dataRozstSad, 
d.dataSad, 
d.wynikSad, 
d.kwotaSad, 
d.wskWstrzymaj, 
d.wskRaty, 
d.dataWplywuRaty, 
d.dataRozstRaty, 
d.wynikRaty, 
d.kwotaRaty, 
d.wskTytul, 
d.kwotaTytul, 
d.dataTytul, 
d.nrTyt, 
d.Uwagi, 
COALESCE(z.PodmZarz, '') ZarzDrogiOpis,
 d.oper, 
d.dataCzas, 
(select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyW z where z.NrDec=d.NrDec) Zaplacono,
COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where (ws.RodzWplaty='R' OR ws.RodzWplaty='G') and ws.NrDec=d.NrDec), 0) ZaplaconoDecyzji,
COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty in ('1', '2', '3') and ws.NrDec=d.NrDec), 0) ZaplaconoOplKom,
COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty in ('1') and ws.NrDec=d.NrDec), 0) OpKomDec,
COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty in ('2') and ws.NrDec=d.NrDec), 0) OpKomOds,
COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty in ('3') and ws.NrDec=d.NrDec), 0) OpKomUpom,
COALESCE((select sum(z.prowizjaBankowa) from MDTWplatyW z where z.NrDec=d.NrDec), 0) ZaplaconoPrBank,
COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where ws.RodzWplaty='U' and ws.NrDec=d.NrDec), 0) ZaplaconoUpomnienia,
COALESCE((select sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty='O' and ws.NrDec=d.NrDec), 0) ZaplaconoOdsetki,
CASE d.WskOdsetki WHEN 1 THEN COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where ws.RodzWplaty='G' and ws.NrDec=d.NrDec), 0)
WHEN 0 THEN CASE d.WskRaty WHEN 0 THEN COALESCE((select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyW z where z.NrDec=d.NrDec), 0) WHEN 1 THEN 0 END END ZaplaconoBezRat,
CASE d.WskOdsetki WHEN 1 THEN COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where ws.RodzWplaty='R' and ws.NrDec=d.NrDec), 0) 
WHEN 0 THEN CASE d.WskRaty WHEN 1 THEN COALESCE((select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyW z where z.NrDec=d.NrDec), 0) WHEN 0 THEN 0 END END ZaplaconoWRatach,
COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where ws.RodzWplaty='N' and ws.NrDec=d.NrDec), 0) ZaplaconoNadplaty,
COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec), 0) KosztUpomnien,
COALESCE((select sum(r.KwotaRaty) from MDTRatyW r where r.NrDec=d.NrDec), 0) SumaRat,
(dbo.MDTDecAktualnaKwotaW(d.NrDec) - dbo.MDTDecZaplaconoW(d.NrDec) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec), 0)) DoZaplaty, 
DataUmorzenia, DataSkutCzyn
from MDTDecyzjeW d LEFT OUTER JOIN MDTZarzDrog z ON d.ZarzDrogi=z.IdPodm, GetMDTDluznicyW l where d.dluznik=l.symbol AND d.wskSad=1 AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1" + KlauzulaDluznicy(dluzRodzaj) + @" order by DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzjeW", ds, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);

            // The primary key lets callers use Rows.Find with a decision number. The query returns
            // the column as nrDec, and DataColumnCollection still finds it as "NrDec" because its
            // name lookup falls back to a case-insensitive match. Setting the key throws if two
            // rows share a NrDec, which happens if one decision matches more than one debtor row.
            ds.Tables["MDTDecyzjeW"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeW"].Columns["NrDec"] };
            // The DataSet passed in is the one filled and returned.
            return ds;
        }

        /// <summary>
        /// Lists decisions with WskRaty=1 in the same date range and order as the court list. For
        /// these rows the last CASE branch applies, so terminPlatnosci is always NULL.
        /// </summary>
        public static DataSet DajRatyFrmMDTDecyzje(DataSet ds, DateTime odDnia, DateTime doDnia, int dluzRodzaj)
        {
            odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
            doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));

            // ZaplaconoBezRat and ZaplaconoWRatach split the payments in two ways. When
            // WskOdsetki=1 they use the detail rows: code G feeds ZaplaconoBezRat and code R feeds
            // ZaplaconoWRatach. When WskOdsetki=0 the whole payment total goes to one side, chosen
            // by WskRaty. For example, with WskOdsetki=0 and WskRaty=1, payments of kwota 100 and
            // prowizjaBankowa 2 give ZaplaconoWRatach 102 and ZaplaconoBezRat 0. Any other
            // WskOdsetki value matches no branch and yields NULL in both columns.
            baza.PolDajDS_DA(
@"select d.WskOdsetki, 0 Wybrana,
d.dluznik, l.nzSkr DluznikNazwa, d.nrDec, (select count(*) from MDTUpomnieniaW u where u.nrdec=d.nrdec and u.aktywne=1) Upomnienie, d.nrPorz, d.dataWystawienia, d.dataOtrzymania, 
CASE WHEN (d.WskGITD=0 AND d.WskRaty=0 AND d.WskSad=0) THEN d.TerminPlatnosci
WHEN (d.WskGITD=1 AND d.WskRaty=0 AND d.WskSad=0 AND d.DataGITD IS NULL) THEN d.TerminPlatnosci
WHEN (d.WskGITD=1 AND d.WskRaty=0 AND d.WskSad=0 AND d.DataGITD IS NOT NULL) THEN d.DataGITD
WHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NULL AND d.DataGITD IS NULL) THEN d.TerminPlatnosci
WHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NULL AND d.DataGITD IS NOT NULL) THEN d.DataGITD
WHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NOT NULL) THEN d.DataSad
WHEN (d.WskRaty=1) THEN NULL END terminPlatnosci, 
d.kwotaDecyzji, 
dbo.MDTDecAktualnaKwotaW(d.NrDec) KwotaDecyzjiAkt,
d.nrPary, 
d.nrKonta, 
d.wskGITD, 
d.dataWplGITD, 
d.dataRozstGITD, 
d.dataGITD, 
d.dataOtrzGITD, 
d.wynikGITD, 
d.nrDecGITD, 
d.kwotaGITD, 
d.wskSad, 
d.dataRozstSad, 
d.dataSad, 
d.wynikSad, 
d.kwotaSad, 
d.wskWstrzymaj, 
d.wskRaty, 
d.dataWplywuRaty, 
d.dataRozstRaty, 
d.wynikRaty, 
d.kwotaRaty, 
d.wskTytul, 
d.kwotaTytul, 
d.dataTytul, 
d.nrTyt, 
d.Uwagi, 
COALESCE(z.PodmZarz, '') ZarzDrogiOpis,
 d.oper, 
d.dataCzas, 
(select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyW z where z.NrDec=d.NrDec) Zaplacono,
COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where (ws.RodzWplaty='R' OR ws.RodzWplaty='G') and ws.NrDec=d.NrDec), 0) ZaplaconoDecyzji,
COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty in ('1', '2', '3') and ws.NrDec=d.NrDec), 0) ZaplaconoOplKom,
COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty in ('1') and ws.NrDec=d.NrDec), 0) OpKomDec,
COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty in ('2') and ws.NrDec=d.NrDec), 0) OpKomOds,
COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty in ('3') and ws.NrDec=d.NrDec), 0) OpKomUpom,
COALESCE((select sum(z.prowizjaBankowa) from MDTWplatyW z where z.NrDec=d.NrDec), 0) ZaplaconoPrBank,
COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where ws.RodzWplaty='U' and ws.NrDec=d.NrDec), 0) ZaplaconoUpomnienia,
COALESCE((select sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty='O' and ws.NrDec=d.NrDec), 0) ZaplaconoOdsetki,
CASE d.WskOdsetki WHEN 1 THEN COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where ws.RodzWplaty='G' and ws.NrDec=d.NrDec), 0)
WHEN 0 THEN CASE d.WskRaty WHEN 0 THEN COALESCE((select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyW z where z.NrDec=d.NrDec), 0) WHEN 1 THEN 0 END END ZaplaconoBezRat,
CASE d.WskOdsetki WHEN 1 THEN COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where ws.RodzWplaty='R' and ws.NrDec=d.NrDec), 0) 
WHEN 0 THEN CASE d.WskRaty WHEN 1 THEN COALESCE((select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyW z where z.NrDec=d.NrDec), 0) WHEN 0 THEN 0 END END ZaplaconoWRatach,
COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where ws.RodzWplaty='N' and ws.NrDec=d.NrDec), 0) ZaplaconoNadplaty,
COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec), 0) KosztUpomnien,
COALESCE((select sum(r.KwotaRaty) from MDTRatyW r where r.NrDec=d.NrDec), 0) SumaRat,
(dbo.MDTDecAktualnaKwotaW(d.NrDec) - dbo.MDTDecZaplaconoW(d.NrDec) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec), 0)) DoZaplaty, 
DataUmorzenia, DataSkutCzyn
from MDTDecyzjeW d LEFT OUTER JOIN MDTZarzDrog z ON d.ZarzDrogi=z.IdPodm, GetMDTDluznicyW l where d.dluznik=l.symbol AND d.wskRaty=1 AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1" + KlauzulaDluznicy(dluzRodzaj) + @" ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzjeW", ds, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);

            ds.Tables["MDTDecyzjeW"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeW"].Columns["NrDec"] };
            return ds;
        }

        /// <summary>
        /// Lists decisions with WskTytul=1. That flag plays no part in the terminPlatnosci CASE, so
        /// the due date still follows WskGITD, WskSad and WskRaty. For example, a title row with
        /// all three flags at 0 shows TerminPlatnosci.
        /// </summary>
        public static DataSet DajTytulFrmMDTDecyzje(DataSet ds, DateTime odDnia, DateTime doDnia, int dluzRodzaj)
        {
            odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
            doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));

            // DoZaplaty is the current amount minus the paid amount, both from database functions,
            // plus the summed reminder costs. For example, 500 - 200 + 30 gives 330. Zaplacono is
            // the only payment sum here not wrapped in COALESCE, so a decision with no rows in
            // MDTWplatyW gets NULL there rather than 0. ZaplaconoOplKom counts codes 1, 2 and 3
            // together, and OpKomDec, OpKomOds and OpKomUpom break that total out by single code.
            baza.PolDajDS_DA(
@"select d.WskOdsetki, 0 Wybrana,
d.dluznik, l.nzSkr DluznikNazwa, d.nrDec, (select count(*) from MDTUpomnieniaW u where u.nrdec=d.nrdec and u.aktywne=1) Upomnienie, d.nrPorz, d.dataWystawienia, d.dataOtrzymania, 
CASE WHEN (d.WskGITD=0 AND d.WskRaty=0 AND d.WskSad=0) THEN d.TerminPlatnosci
WHEN (d.WskGITD=1 AND d.WskRaty=0 AND d.WskSad=0 AND d.DataGITD IS NULL) THEN d.TerminPlatnosci
WHEN (d.WskGITD=1 AND d.WskRaty=0 AND d.WskSad=0 AND d.DataGITD IS NOT NULL) THEN d.DataGITD
WHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NULL AND d.DataGITD IS NULL) THEN d.TerminPlatnosci
WHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NULL AND d.DataGITD IS NOT NULL) THEN d.DataGITD
WHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NOT NULL) THEN d.DataSad
WHEN (d.WskRaty=1) THEN NULL END terminPlatnosci, 
d.kwotaDecyzji, 
dbo.MDTDecAktualnaKwotaW(d.NrDec) KwotaDecyzjiAkt,
d.nrPary, 
d.nrKonta, 
d.wskGITD, 
d.dataWplGITD, 
d.dataRozstGITD, 
d.dataGITD, 
d.dataOtrzGITD, 
d.wynikGITD, 
d.nrDecGITD, 
d.kwotaGITD, 
d.wskSad, 
d.dataRozstSad, 
d.dataSad, 
d.wynikSad, 
d.kwotaSad, 
d.wskWstrzymaj, 
d.wskRaty, 
d.dataWplywuRaty, 
d.dataRozstRaty, 
d.wynikRaty, 
d.kwotaRaty, 
d.wskTytul, 
d.kwotaTytul, 
d.dataTytul, 
d.nrTyt, 
d.Uwagi, 
COALESCE(z.PodmZarz, '') ZarzDrogiOpis,
 d.oper, 
d.dataCzas, 
(select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyW z where z.NrDec=d.NrDec) Zaplacono,
COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where (ws.RodzWplaty='R' OR ws.RodzWplaty='G') and ws.NrDec=d.NrDec), 0) ZaplaconoDecyzji,
COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty in ('1', '2', '3') and ws.NrDec=d.NrDec), 0) ZaplaconoOplKom,
COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty in ('1') and ws.NrDec=d.NrDec), 0) OpKomDec,
COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty in ('2') and ws.NrDec=d.NrDec), 0) OpKomOds,
COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty in ('3') and ws.NrDec=d.NrDec), 0) OpKomUpom,
COALESCE((select sum(z.prowizjaBankowa) from MDTWplatyW z where z.NrDec=d.NrDec), 0) ZaplaconoPrBank,
COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where ws.RodzWplaty='U' and ws.NrDec=d.NrDec), 0) ZaplaconoUpomnienia,
COALESCE((select sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty='O' and ws.NrDec=d.NrDec), 0) ZaplaconoOdsetki,
CASE d.WskOdsetki WHEN 1 THEN COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where ws.RodzWplaty='G' and ws.NrDec=d.NrDec), 0)
WHEN 0 THEN CASE d.WskRaty WHEN 0 THEN COALESCE((select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyW z where z.NrDec=d.NrDec), 0) WHEN 1 THEN 0 END END ZaplaconoBezRat,
CASE d.WskOdsetki WHEN 1 THEN COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where ws.RodzWplaty='R' and ws.NrDec=d.NrDec), 0) 
WHEN 0 THEN CASE d.WskRaty WHEN 1 THEN COALESCE((select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyW z where z.NrDec=d.NrDec), 0) WHEN 0 THEN 0 END END ZaplaconoWRatach,
COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where ws.RodzWplaty='N' and ws.NrDec=d.NrDec), 0) ZaplaconoNadplaty,
COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec), 0) KosztUpomnien,
COALESCE((select sum(r.KwotaRaty) from MDTRatyW r where r.NrDec=d.NrDec), 0) SumaRat,
(dbo.MDTDecAktualnaKwotaW(d.NrDec) - dbo.MDTDecZaplaconoW(d.NrDec) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec), 0)) DoZaplaty, 
DataUmorzenia, DataSkutCzyn
from MDTDecyzjeW d LEFT OUTER JOIN MDTZarzDrog z ON d.ZarzDrogi=z.IdPodm, GetMDTDluznicyW l where d.dluznik=l.symbol AND d.wskTytul=1 AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1" + KlauzulaDluznicy(dluzRodzaj) + @" ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzjeW", ds, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);

            ds.Tables["MDTDecyzjeW"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeW"].Columns["NrDec"] };
            return ds;
        }

        /// <summary>
        /// Builds rows for a printout of enforcement titles in the given date range. It returns
        /// only Lp, debtor name, title number, issue date, payment term, title amount and NrDec,
        /// and applies no debtor-type filter.
        /// </summary>
        public static DataSet DajTytulyWydruk(DataSet ds, DateTime odDnia, DateTime doDnia)
        {
            odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
            doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));

            // Lp numbers the rows by year of issue and then NrPorz, as they come back. The debtor
            // name joins nz1, nz2 and nz3 with spaces; if any part is NULL, the whole name comes
            // back NULL under default SQL Server settings.
            baza.PolDajDS_DA(
@"select ROW_NUMBER() OVER (ORDER BY DATEPART(YEAR, d.DataWystawienia) ASC, CONVERT(INT, d.NrPorz) ASC) Lp, l.nz1+' '+l.nz2+' '+l.nz3 Dluznik, d.nrTyt Tytul, d.DataWystawienia DataDec, d.TerminPlatnosci TermPlat, d.kwotaTytul Kwota, d.NrDec from MDTDecyzjeW d, GetMDTDluznicyW l where d.dluznik=l.symbol AND d.wskTytul=1 AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1 ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzjeW", ds, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);

            // Unlike the three list loaders, this one sets no primary key, so duplicate NrDec rows
            // are kept and Rows.Find cannot be used on this table.
            return ds;
        }

        /// <summary>
        /// Suma wartości wpłaconych dla bieżącej decyzji.
        /// </summary>
        public decimal Zaplacono()
        {
            // Any exception in the block, from the database call, an empty result or the parse,
            // makes the method return 0 instead of propagating.
            try
            {
                // A null nrDec is sent as DBNull with size 1. The comparison NrDec = NULL matches
                // no row, so Rows[0] throws and the method yields 0. A NULL cell turns into an
                // empty string through ToString, which decimal.Parse rejects, also giving 0. Both
                // ToString and Parse use the current culture, so a stored decimal reads back with
                // the same separator.
                return decimal.Parse(baza.PolDajDT_DA("select dbo.MDTDecZaplaconoW(d.NrDec) Zaplacono FROM MDTDecyzjeW d WHERE d.NrDec=@0", (object)nrDec ?? DBNull.Value, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length).Rows[0][0].ToString());
            }
            catch
            {
                // Returning 0 means a failed lookup looks the same to callers as a decision with
                // no payments.
                return 0;
            }
        }

        /// <summary>
        /// Suma wartości wpłaconych w ratach dla bieżącej decyzji.
        /// </summary>
        public decimal ZaplaconoWRatach()
        {
            // This reads the detail table MDTWplatySzczegolyWITD, not MDTWplatySzczegolyW as the
            // list queries do. It counts codes R and 1 together and sums only Naleznosc.
            try
            {
                // With no matching rows, SUM returns NULL. The NULL becomes an empty string, which
                // fails to parse and falls through to the catch.
                return decimal.Parse(baza.PolDajDT_DA("select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty IN ('R', '1') and ws.NrDec=@0", (object)nrDec ?? DBNull.Value, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length).Rows[0][0].ToString());
            }
            catch
            {
                // As in Zaplacono, having no instalment payments and having a failed query both
                // come back as 0.
                return 0;
            }
        }

        /// <summary>
        /// Pobiera aktualną maksymalną wartość NrPorz w podanym roku
        /// </summary>
        public static int DajMaxNumerPorz(int rok)
        {
            // The highest order number in the year is found by converting NrPorz to INT, so
            // "10" outranks "9"; a year with no decisions gives 0. A non-numeric NrPorz fails the
            // query, and the error is passed on to the caller so that no order number is reused.
            return baza.PolDajInt("select COALESCE(max(CONVERT(INT, NrPorz)), 0) from MDTDecyzjeW where DATEPART(YEAR, DataWystawienia)=@0", rok, DbType.Int32, 4);
        }
    }
}
