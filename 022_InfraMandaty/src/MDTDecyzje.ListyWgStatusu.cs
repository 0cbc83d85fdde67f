/*
 * Loads lists of fine decisions from MDTDecyzje into a DataSet the caller supplies, one list per
 * status flag: suspended (wskWstrzymaj), GITD (wskGITD), court (wskSad) and instalments (wskRaty).
 * Every method follows the same path: raise the date bounds to the SQL Server datetime floor, run
 * one SELECT that joins each decision to its debtor in MDTDluznicy and filters by its flag, the
 * issue-date range and the text from KlauzulaDluznicy, then key the table on NrDec and return the
 * same DataSet. The four queries share one column list, so the payment, reminder and instalment
 * totals and the derived due date are computed identically in every list. All four fill a table
 * named MDTDecyzje, so calling two of them on one DataSet targets the same table.
 */
using System;
using System.Data;

using Infra.Formy;
using Infra.Standardy;
using Infra.Bazy;


namespace Infra.Mandaty
{
    public partial class MDTDecyzje : IKlasaDziedzinowa
    {
        /// <summary>
        /// Returns decisions whose wskWstrzymaj flag is 1 and whose issue date lies between odDnia
        /// and doDnia, both ends inclusive, narrowed further by the clause built from dluzRodzaj.
        /// The rows land in table MDTDecyzje of ds, and ds itself is the return value.
        /// </summary>
        public static DataSet DajWstrzymaneFrmMDTDecyzje(DataSet ds, DateTime odDnia, DateTime doDnia, int dluzRodzaj)
        {

            // Raises both bounds to at least 1 January 1753, the lowest value SQL Server's
            // datetime type holds, so a value such as DateTime.MinValue becomes 1753-01-01 and
            // stays in range. Later dates pass through unchanged, and if odDnia ends up after
            // doDnia the date filter matches nothing and the list is empty.
            odDnia = Obliczenia.Math2.Max(odDnia, new DateTime(1753, 1, 1)); doDnia = Obliczenia.Math2.Max(doDnia, new DateTime(1753, 1, 1));

            // The comma join with d.dluznik = l.symbol drops any decision that has no matching
            // MDTDluznicy row. @0 and @1 receive odDnia and doDnia in that order. The text from
            // KlauzulaDluznicy is appended directly after the date filter, so it must begin with a
            // connecting keyword such as AND, or be empty. Sorting by issue year and then by
            // NrPorz converted to INT orders numbers numerically, so 9 comes before 10 within a
            // year, and a NrPorz that is not numeric makes CONVERT fail the whole query.
            baza.PolDajDS_DA(@"select d.WskOdsetki, 0 Wybrana,
d.dluznik, l.nzSkr DluznikNazwa, d.nrDec, (select count(*) from MDTUpomnienia u where u.nrdec=d.nrdec and u.aktywne=1) Upomnienie, d.nrPorz, d.dataWystawienia, d.dataOtrzymania, 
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
from MDTDecyzje d, MDTDluznicy l where d.dluznik=l.symbol AND d.wskWstrzymaj=1 AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1" + KlauzulaDluznicy(dluzRodzaj) + " order by DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzje", ds,
odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);

            // Makes NrDec the table key so rows can be looked up with Rows.Find. The query returns
            // the column as nrDec, and this lookup still finds it because DataColumnCollection
            // matches names case-insensitively when only one column fits. Setting the key throws
            // if the table holds two rows with the same NrDec, for example when two MDTDluznicy
            // rows share one symbol and the join doubles a decision.
            ds.Tables["MDTDecyzje"].PrimaryKey = new System.Data.DataColumn[1] { ds.Tables["MDTDecyzje"].Columns["NrDec"] };

            // The same instance passed in comes back, now holding the filled and keyed MDTDecyzje
            // table.
            return ds;
        }

        /// <summary>
        /// Works exactly like the suspended list, but keeps decisions with wskGITD = 1 regardless
        /// of the other flags.
        /// </summary>
        public static DataSet DajGITDFrmMDTDecyzje(DataSet ds, DateTime odDnia, DateTime doDnia, int dluzRodzaj)
        {

            // The same 1753 floor, applied to both bounds before they become query parameters.
            odDnia = Obliczenia.Math2.Max(odDnia, new DateTime(1753, 1, 1)); doDnia = Obliczenia.Math2.Max(doDnia, new DateTime(1753, 1, 1));

            // terminPlatnosci takes the first WHEN that matches. With no GITD, instalment or court
            // flag it is TerminPlatnosci. GITD alone gives DataGITD, which is NULL when unset.
            // Court without instalments gives DataSad. Instalments without KwotaRaty fall back
            // through DataSad, then DataGITD, then TerminPlatnosci. Instalments with KwotaRaty
            // give DataRaty only when MDTRaty holds exactly one row for the decision. Every other
            // case, such as three instalment rows, yields NULL because the CASE has no ELSE.
            // Example: WskGITD=1, WskSad=1, WskRaty=0 with DataSad set skips both GITD branches
            // and returns DataSad.
            baza.PolDajDS_DA(@"select d.WskOdsetki, 0 Wybrana,
d.dluznik, l.nzSkr DluznikNazwa, d.nrDec, (select count(*) from MDTUpomnienia u where u.nrdec=d.nrdec and u.aktywne=1) Upomnienie, d.nrPorz, d.dataWystawienia, d.dataOtrzymania, 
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
from MDTDecyzje d, MDTDluznicy l where d.dluznik=l.symbol AND d.wskGITD=1 AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1" + KlauzulaDluznicy(dluzRodzaj) + " ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzje", ds,
odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);

            // Keyed on NrDec as in the other lists, so a decision can be found by its number, and
            // a duplicated NrDec makes this assignment throw.
            ds.Tables["MDTDecyzje"].PrimaryKey = new System.Data.DataColumn[1] { ds.Tables["MDTDecyzje"].Columns["NrDec"] };

            return ds;
        }


        /// <summary>
        /// Lists decisions with wskSad = 1. Only the court flag decides membership, so a decision
        /// that also has the GITD or instalment flag set appears here and in those lists too.
        /// </summary>
        public static DataSet DajSadFrmMDTDecyzje(DataSet ds, DateTime odDnia, DateTime doDnia, int dluzRodzaj)
        {

            odDnia = Obliczenia.Math2.Max(odDnia, new DateTime(1753, 1, 1)); doDnia = Obliczenia.Math2.Max(doDnia, new DateTime(1753, 1, 1));

            // Zaplacono adds the three MDTWplaty sums without COALESCE. A decision with no
            // payments therefore gets NULL rather than 0, and so does one where any of the three
            // columns is NULL in every payment row. Every other total is wrapped in COALESCE and
            // reads 0 when nothing matches. The detail totals split MDTWplatySzczegoly by
            // RodzWplaty: R and G together form ZaplaconoDecyzji; 1, 2 and 3 together form
            // ZaplaconoOplKom; and each of those three alone gives OpKomDec, OpKomOds and
            // OpKomUpom. Upomnienie counts only reminders with aktywne = 1, while KosztUpomnien
            // sums the cost of all of them.
            baza.PolDajDS_DA(@"select d.WskOdsetki, 0 Wybrana,
d.dluznik, l.nzSkr DluznikNazwa, d.nrDec, (select count(*) from MDTUpomnienia u where u.nrdec=d.nrdec and u.aktywne=1) Upomnienie, d.nrPorz, d.dataWystawienia, d.dataOtrzymania, 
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
from MDTDecyzje d, MDTDluznicy l where d.dluznik=l.symbol AND d.wskSad=1 AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1" + KlauzulaDluznicy(dluzRodzaj) + " order by DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzje", ds,
odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);

            ds.Tables["MDTDecyzje"].PrimaryKey = new System.Data.DataColumn[1] { ds.Tables["MDTDecyzje"].Columns["NrDec"] };

            return ds;
        }


        /// <summary>
        /// Lists decisions with wskRaty = 1. For these rows terminPlatnosci depends on the rows in
        /// MDTRaty, and SumaRat adds up their KwotaRaty, giving 0 when there are none.
        /// </summary>
        public static DataSet DajRatyFrmMDTDecyzje(DataSet ds, DateTime odDnia, DateTime doDnia, int dluzRodzaj)
        {

            odDnia = Obliczenia.Math2.Max(odDnia, new DateTime(1753, 1, 1)); doDnia = Obliczenia.Math2.Max(doDnia, new DateTime(1753, 1, 1));

            // With WskOdsetki = 1, ZaplaconoBezRat and ZaplaconoWRatach come from detail rows of
            // kind G and R. With WskOdsetki = 0, the whole MDTWplaty total goes to one of the two
            // according to WskRaty, and the other is 0. Example: WskOdsetki=0, WskRaty=1 and a
            // payment of 100 with 2 bank commission give ZaplaconoWRatach 102 and ZaplaconoBezRat
            // 0. A flag value other than 0 or 1 leaves the column NULL. DoZaplaty is
            // MDTDecAktualnaKwota minus MDTDecZaplacono plus all reminder costs, so 500 − 200 + 10
            // gives 310.
            baza.PolDajDS_DA(@"select d.WskOdsetki, 0 Wybrana,
d.dluznik, l.nzSkr DluznikNazwa, d.nrDec, (select count(*) from MDTUpomnienia u where u.nrdec=d.nrdec and u.aktywne=1) Upomnienie, d.nrPorz, d.dataWystawienia, d.dataOtrzymania, 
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
from MDTDecyzje d, MDTDluznicy l where d.dluznik=l.symbol AND d.wskRaty=1 AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1" + KlauzulaDluznicy(dluzRodzaj) + " ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzje", ds,
odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);

            // The key is set after the fill, so it applies to every row the table holds at this
            // point, including any rows that were already in ds.
            ds.Tables["MDTDecyzje"].PrimaryKey = new System.Data.DataColumn[1] { ds.Tables["MDTDecyzje"].Columns["NrDec"] };

            return ds;
        }

    }
}
