/*
 * Loads lists of fine decisions into the table "MDTDecyzjeWITD" of a caller-supplied DataSet, with
 * one method per status flag: wskWstrzymaj, wskGITD or wskSad set to 1. Each method lifts both
 * dates to at least 1753-01-01 and runs one SQL query through baza.PolDajDS_DA. That query joins
 * decisions to debtors and computes a due date and payment totals for each decision. The method
 * then keys the table by NrDec and returns the same DataSet. The three queries differ only in the
 * status condition, so a column change must be made in all three to keep the tables alike.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;  // DataSet
using System.Data.SqlClient;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Formy;
using Infra.Wydruki;

using Infra.Obliczenia;
using NFK.Mandaty.Formy;

namespace Infra.Mandaty
{
    public partial class MDTDecyzjeWITD : IKlasaDziedzinowa
    {

        /// <summary>
        /// Fills the table with decisions whose wskWstrzymaj is 1 and whose issue date lies between
        /// odDnia and doDnia, both ends inclusive; dluzRodzaj is used only to build the
        /// KlauzulaDluznicy text. Every row gets Wybrana set to 0. FormaPrawna turns rodzPlat '1'
        /// and '0' into text and passes any other value through unchanged.
        /// </summary>
        public static DataSet DajWstrzymaneFrmMDTDecyzje(DataSet ds, DateTime odDnia, DateTime doDnia, int dluzRodzaj)
        {
            // 1753-01-01 is the earliest value SQL Server's datetime type holds, so
            // DateTime.MinValue or any earlier date is raised to it before being bound to @0.
            odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
            // doDnia gets the same floor and is bound to @1. No order check is made, so a doDnia
            // before odDnia simply yields no rows.
            doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));

            // The comma join keeps only decisions whose dluznik matches a symbol in
            // GetMDTDluznicyWITD. In terminPlatnosci the first matching WHEN wins and there is no
            // ELSE. With no GITD, court or instalment flag it gives TerminPlatnosci, and with GITD
            // alone it gives DataGITD or NULL. With a court flag and no instalments it gives
            // DataSad, or NULL while DataSad is empty, even if DataGITD is set. With instalments
            // and no KwotaRaty it falls back from DataSad to DataGITD to TerminPlatnosci. With
            // KwotaRaty it gives DataRaty only when exactly one MDTRatyWITD row exists, otherwise
            // NULL. Example: WskGITD=1, WskSad=1, WskRaty=0, DataSad NULL gives NULL.
            baza.PolDajDS_DA(
                @"select d.WskOdsetki, 0 Wybrana,
d.dluznik, l.nzSkr DluznikNazwa, 
l.SyAnal, 
CASE (l.rodzPlat) WHEN '1' THEN 'Podmiot niebędący osobą fizyczną' WHEN '0' THEN 'Osoba fizyczna' ELSE l.RodzPlat END FormaPrawna,
d.nrDec, (select count(*) from MDTUpomnieniaWITD u where u.nrdec=d.nrdec and u.aktywne=1) Upomnienie, d.nrPorz, d.dataWystawienia, d.dataOtrzymania, 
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
from MDTDecyzjeWITD d, GetMDTDluznicyWITD l where d.dluznik=l.symbol AND d.wskWstrzymaj=1 AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1" + KlauzulaDluznicy(dluzRodzaj)
                + " order by DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)"
                , "MDTDecyzjeWITD", ds, new object[] { odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4 });
            // Keying by NrDec lets callers find rows by decision number. If the join yields two
            // rows with the same NrDec, for example when a debtor symbol appears twice in
            // GetMDTDluznicyWITD, setting the key throws.
            ds.Tables["MDTDecyzjeWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeWITD"].Columns["NrDec"] };

            // The caller's own DataSet is returned, not a new one.
            return ds;
        }

        /// <summary>
        /// Same columns, date range and debtor filter as DajWstrzymaneFrmMDTDecyzje, but selects
        /// decisions with wskGITD set to 1.
        /// </summary>
        public static DataSet DajGITDFrmMDTDecyzje(DataSet ds, DateTime odDnia, DateTime doDnia, int dluzRodzaj)
        {
            // Same 1753-01-01 floor as in the other loaders, applied to the start of the range.
            odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
            // And to its end; doDnia is compared with <=, so the end date itself is included.
            doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));

            // Zaplacono has no COALESCE, so a decision with no rows in MDTWplatyWITD gets NULL
            // there while the other sums read 0. ZaplaconoBezRat and ZaplaconoWRatach split what
            // was paid. With WskOdsetki=1 they sum the detail rows of kind 'G' and 'R'. With
            // WskOdsetki=0 the whole payment total goes to one of them according to WskRaty.
            // Example: WskOdsetki=0, WskRaty=1 and one payment of kwota 100, oplataKomornicza 5
            // and prowizjaBankowa 2 give ZaplaconoBezRat 0 and ZaplaconoWRatach 107. A WskOdsetki
            // other than 0 or 1 leaves both NULL.
            baza.PolDajDS_DA(
                @"select d.WskOdsetki, 0 Wybrana,
d.dluznik, l.nzSkr DluznikNazwa, 
l.SyAnal, 
CASE (l.rodzPlat) WHEN '1' THEN 'Podmiot niebędący osobą fizyczną' WHEN '0' THEN 'Osoba fizyczna' ELSE l.RodzPlat END FormaPrawna,
d.nrDec, (select count(*) from MDTUpomnieniaWITD u where u.nrdec=d.nrdec and u.aktywne=1) Upomnienie, d.nrPorz, d.dataWystawienia, d.dataOtrzymania, 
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
from MDTDecyzjeWITD d, GetMDTDluznicyWITD l where d.dluznik=l.symbol AND d.wskGITD=1 AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1" + KlauzulaDluznicy(dluzRodzaj)
                + " ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)"
                , "MDTDecyzjeWITD", ds, new object[] { odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4 });
            // Same NrDec key as in DajWstrzymaneFrmMDTDecyzje, with the same rule that duplicate
            // decision numbers make this assignment throw.
            ds.Tables["MDTDecyzjeWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeWITD"].Columns["NrDec"] };

            // The GITD list is returned inside the DataSet the caller passed in.
            return ds;
        }

        /// <summary>
        /// Selects decisions with wskSad set to 1; the date range, debtor filter and column set
        /// match the other two loaders.
        /// </summary>
        public static DataSet DajSadFrmMDTDecyzje(DataSet ds, DateTime odDnia, DateTime doDnia, int dluzRodzaj)
        {
            // Dates before 1753-01-01 are raised to it, as in the other loaders.
            odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
            doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));

            // DoZaplaty is the current amount from MDTDecAktualnaKwotaWITD, minus the paid amount
            // from MDTDecZaplaconoWITD, plus the reminder costs. Example: 500 − 200 + 20 = 320.
            // KosztUpomnien sums the cost of every reminder of the decision, while Upomnienie
            // counts only rows with aktywne=1. Whatever KlauzulaDluznicy returns is pasted between
            // the last WHERE condition and ORDER BY, so it must continue the WHERE clause. Rows
            // sort by issue year, then by NrPorz converted to INT so that 10 follows 9. A NrPorz
            // that cannot be converted makes the query raise an error.
            baza.PolDajDS_DA(
                @"select d.WskOdsetki, 0 Wybrana,
d.dluznik, l.nzSkr DluznikNazwa, 
l.SyAnal, 
CASE (l.rodzPlat) WHEN '1' THEN 'Podmiot niebędący osobą fizyczną' WHEN '0' THEN 'Osoba fizyczna' ELSE l.RodzPlat END FormaPrawna,
d.nrDec, (select count(*) from MDTUpomnieniaWITD u where u.nrdec=d.nrdec and u.aktywne=1) Upomnienie, d.nrPorz, d.dataWystawienia, d.dataOtrzymania, 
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
from MDTDecyzjeWITD d, GetMDTDluznicyWITD l where d.dluznik=l.symbol AND d.wskSad=1 AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1" + KlauzulaDluznicy(dluzRodzaj)
                + " order by DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)"
                , "MDTDecyzjeWITD", ds, new object[] { odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4 });
            // Sets the NrDec key on the table just filled, as the other two loaders do.
            ds.Tables["MDTDecyzjeWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeWITD"].Columns["NrDec"] };

            // Returns the caller's DataSet holding the court list.
            return ds;
        }
    }
}
