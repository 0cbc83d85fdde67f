/*
 * Loads decisions with their debtor data from SQL Server into the MDTDecyzje table of a DataSet
 * the caller passes in, for a decisions form and its printouts. Every method follows the same
 * steps: it clamps both dates, runs one SELECT through baza.PolDajDS_DA with the dates as @0 and
 * @1 on DataWystawienia, makes NrDec the table's primary key and returns the same DataSet. Two
 * methods feed the form with payment, reminder and installment totals per decision. Three feed
 * printouts with address lines, status text and a derived payment deadline. All of them order rows
 * by year of issue and then numerically by NrPorz.
 */
using System;
using System.Data;
using System.Linq;
using Infra.Obliczenia;
using System.Windows.Forms;
using C1.Win.C1List;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Sluzby;
using Infra.Formy;
using Infralib.Bazy;
using C1.Win.C1FlexGrid;

namespace Infra.Mandaty
{        
    /// <summary>
    /// Klasa encji dziedzinowej
    /// </summary>
    public partial class MDTDecyzje: Infra.Standardy.IKlasaDziedzinowa
    {
        /// <summary>		
        /// Pobierz wszystko dla formy MDTDecyzje
        /// </summary>
        public static DataSet DajWszystkoFrmMDTDecyzje(DataSet ds, DateTime odDnia, DateTime doDnia, int dluzRodzaj)
        {            
            // Math2.Max against 1 January 1753, the lowest value of SQL Server's datetime type,
            // keeps a DateTime.MinValue from an unset date within the range that a DbType.DateTime
            // parameter can carry.
            odDnia = Math2.Max(odDnia, new DateTime(1753, 01, 01));
            // doDnia feeds @1, which is tested with <=, so the range is inclusive at both ends. A
            // decision stamped later on the last day than doDnia's time of day is left out.
            doDnia = Math2.Max(doDnia, new DateTime(1753, 01, 01));

            // terminPlatnosci picks one deadline per decision. With no GITD, court or installment
            // flag it is TerminPlatnosci. A GITD appeal alone gives DataGITD or NULL. A court case
            // without installments gives DataSad or NULL, since the GITD branches need WskSad=0.
            // Installments without KwotaRaty fall back through DataSad, DataGITD and
            // TerminPlatnosci. Installments with KwotaRaty and exactly one MDTRaty row give that
            // row's DataRaty. Any other case gets NULL. The text from KlauzulaDluznicy is spliced
            // in before ORDER BY, so whatever it returns has to continue the WHERE condition.
            baza.PolDajDS_DA(@"select d.WskOdsetki, 0 Wybrana,
d.dluznik, 
l.nzSkr DluznikNazwa, 
d.nrDec, 
(select count(*) from MDTUpomnienia u where u.nrdec=d.nrdec and u.aktywne=1) Upomnienie, 
d.nrPorz, 
d.dataWystawienia, 
d.dataOtrzymania, 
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
d.dataSad, 
d.wynikSad, 
d.kwotaSad, 
d.wskWstrzymaj, 
d.wskRaty, 
d.kwotaRaty, 
d.wskTytul, 
d.kwotaTytul, 
d.dataTytul, 
d.nrTyt, 
d.Uwagi, 
d.oper, 
d.dataCzas, 
COALESCE((select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplaty z where z.NrDec=d.NrDec), 0) Zaplacono,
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
from MDTDecyzje d, MDTDluznicy l where d.dluznik=l.symbol AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1" + KlauzulaDluznicy(dluzRodzaj) + " ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)",
              "MDTDecyzje", ds,
              odDnia, DbType.DateTime, 4,
              doDnia, DbType.DateTime, 4);

            // With NrDec as the primary key, callers can find a decision with Rows.Find. If the
            // join to MDTDluznicy ever yields two rows for one decision, this assignment throws
            // because the key cannot be made unique.
            ds.Tables["MDTDecyzje"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzje"].Columns["NrDec"] };

            // The same DataSet instance comes back, and its data lives in ds.Tables["MDTDecyzje"],
            // the table name every method here fills.
            return ds;
        }





        /// <summary>
        /// Pobierz wszystko dla formy MDTDecyzje wydruki
        /// </summary>
        public static DataSet DajWszystkoFrmMDTDecyzjeWydruk(DataSet ds, DateTime odDnia, DateTime doDnia)
        {
            // Same clamping as in the form query: both bounds stay at or after 1 January 1753
            // before they become @0 and @1.
            odDnia = Math2.Max(odDnia, new DateTime(1753, 01, 01));
            doDnia = Math2.Max(doDnia, new DateTime(1753, 01, 01));

            // Lp numbers rows by NrPorz converted to INT, so '10' follows '9' rather than '1'; a
            // NrPorz that does not convert makes the query fail. The LEFT OUTER JOIN keeps debtors
            // whose NrMiasta has no XSlMiast entry, which leaves NMiasta NULL. A Poczta of
            // 'ZAGRANICA' blanks the city. Unlike the form queries, this one adds no debtor-kind
            // clause.
            baza.PolDajDS_DA(@"select ROW_NUMBER() OVER (ORDER BY CONVERT(INT, d.NrPorz) ASC) Lp,
l.nz1+' '+l.nz2+' '+l.nz3 NzSkr,
l.Ulica,
l.Kod,
CASE l.Poczta WHEN 'ZAGRANICA' THEN '' ELSE m.NMiasta END NMiasta,
l.Poczta,
d.NrDec,
d.KwotaDecyzji,
d.DataWystawienia DataDec,
d.DataOtrzymania DataOdb
from MDTDecyzje d, MDTDluznicy l LEFT OUTER JOIN XSlMiast m ON l.NrMiasta=m.NrMiasta
where d.Dluznik=l.Symbol AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1  ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)",
              "MDTDecyzje", ds,
              odDnia, DbType.DateTime, 4,
              doDnia, DbType.DateTime, 4);

            // Keyed on NrDec like the other loaders, so the printout table can be searched with
            // Rows.Find.
            ds.Tables["MDTDecyzje"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzje"].Columns["NrDec"] };

            return ds;
        }



        /// <summary>
        /// Pobierz wszystko dla formy MDTDecyzje wydruki
        /// </summary>
        public static DataSet DajWszystkoFrmMDTDecyzjeOkresWydruk(DataSet ds, DateTime odDnia, DateTime doDnia)
        {
            // The period printout clamps its bounds the same way. doDnia also serves as the
            // reference date @1 in the deadline CASE.
            odDnia = Math2.Max(odDnia, new DateTime(1753, 01, 01));
            doDnia = Math2.Max(doDnia, new DateTime(1753, 01, 01));

            // TerminPlatnosci applies only to decisions that are neither suspended nor under a
            // title. With installments and a recorded WynikRaty, the total paid is compared with
            // the installments due before @1. If the total is short, the latest installment before
            // @1 is shown; otherwise the first one after @1 is shown. Example: 100 due 10 Jan and
            // 100 due 10 Mar, @1 = 28 Feb; paid 50 gives 10 Jan, and paid 100 gives 10 Mar. If no
            // installment falls before @1, the sum is NULL and the later branches need WskRaty=0,
            // so the result is NULL. An installment dated exactly @1 is skipped by both lookups.
            baza.PolDajDS_DA(@"select ROW_NUMBER() OVER (ORDER BY CONVERT(INT, d.NrPorz) ASC) Lp,
l.nz1+' '+l.nz2+' '+l.nz3 NzSkr,
l.Ulica,
l.Kod,
CASE l.Poczta WHEN '' THEN 'ZAGRANICA' ELSE m.NMiasta END NMiasta,
l.Poczta,
d.NrDec,
d.KwotaDecyzji,
d.DataOtrzymania,
CASE WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskRaty=1 AND d.WynikRaty<>'' AND COALESCE((SELECT SUM(w.Kwota + w.OplataKomornicza + w.ProwizjaBankowa) FROM MDTWplaty w WHERE w.NrDec=d.NrDec), 0)<(SELECT SUM(r.KwotaRaty) FROM MDTRaty r WHERE r.DataRaty<@1 AND r.NrDec=d.NrDec) THEN (SELECT TOP(1) r.DataRaty FROM MDTRaty r WHERE r.NrDec=d.NrDec AND r.DataRaty<@1 ORDER BY DataRaty DESC) 
	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskRaty=1 AND d.WynikRaty<>'' AND COALESCE((SELECT SUM(w.Kwota + w.OplataKomornicza + w.ProwizjaBankowa) FROM MDTWplaty w WHERE w.NrDec=d.NrDec), 0)>=(SELECT SUM(r.KwotaRaty) FROM MDTRaty r WHERE r.DataRaty<@1 AND r.NrDec=d.NrDec) THEN (SELECT TOP(1) r.DataRaty FROM MDTRaty r WHERE r.NrDec=d.NrDec AND r.DataRaty>@1 ORDER BY DataRaty ASC)
	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NOT NULL THEN d.DataSad
	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskGITD=1 AND d.WskSad=0 AND d.WskRaty=0 AND d.DataGITD IS NOT NULL THEN d.DataGITD
	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskGITD=0 AND d.WskSad=0 AND d.WskRaty=0 AND d.TerminPlatnosci IS NOT NULL THEN d.TerminPlatnosci
END TerminPlatnosci,
CASE WskWstrzymaj WHEN 1 THEN 'Decyzja wstrzymana. ' ELSE '' END
+
CASE WskGITD WHEN 1 THEN 'Odwołanie GITD. ' + COALESCE(WynikGITD, '') + CASE COALESCE(WynikGITD, '') WHEN '' THEN '' ELSE '. ' END ELSE '' END
+
CASE WskSad WHEN 1 THEN 'Postępowanie sądowe. ' + COALESCE(WynikSad, '') + CASE COALESCE(WynikSad, '') WHEN '' THEN '' ELSE '. ' END ELSE '' END
+
CASE WskRaty WHEN 1 THEN 'Wniosek o ulgę w spłacie. ' + COALESCE(WynikRaty, '') + CASE COALESCE(WynikRaty, '') WHEN '' THEN '' ELSE '. ' END ELSE '' END
AS Info,
d.DataWystawienia,
(COALESCE((select u.Koszt from MDTUpomnienia u where u.NrDec=d.NrDec and u.Aktywne=1), 0)) Upom, 
0 Odsetki,
d.WskOdsetki
from MDTDecyzje d, MDTDluznicy l LEFT OUTER JOIN XSlMiast m ON l.NrMiasta=m.NrMiasta
where d.Dluznik=l.Symbol AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1  ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)",
              "MDTDecyzje", ds,
              odDnia, DbType.DateTime, 4,
              doDnia, DbType.DateTime, 4);

            // The rows are the same set as in the address printout, keyed on NrDec, with deadline,
            // status text and reminder columns added.
            ds.Tables["MDTDecyzje"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzje"].Columns["NrDec"] };

            return ds;
        }





        /// <summary>
        /// Pobierz wszystko dla formy MDTDecyzje wydruki
        /// </summary>
        public static DataSet DajWszystkoFrmMDTDecyzjeNiezapOkresWydruk(DataSet ds, DateTime odDnia, DateTime doDnia)
        {
            // Same clamping. Here doDnia is also the day for which MDTDecAktualnaKwotaNaDzien and
            // MDTDecZaplaconoNaDzien are evaluated.
            odDnia = Math2.Max(odDnia, new DateTime(1753, 01, 01));
            doDnia = Math2.Max(doDnia, new DateTime(1753, 01, 01));

            // The columns match the period printout except Odsetki, which holds
            // MDTDecAktualnaKwotaNaDzien minus MDTDecZaplaconoNaDzien on @1. The WHERE repeats
            // that difference and keeps only rows where it is above zero, so a decision at exactly
            // 0 is not printed. Upom reads Koszt of the active reminder through a scalar subquery.
            // A decision with two active MDTUpomnienia rows therefore makes SQL Server raise an
            // error, and a decision with none gets 0.
            baza.PolDajDS_DA(@"select ROW_NUMBER() OVER (ORDER BY CONVERT(INT, d.NrPorz) ASC) Lp,
l.nz1+' '+l.nz2+' '+l.nz3 NzSkr,
l.Ulica,
l.Kod,
CASE l.Poczta WHEN '' THEN 'ZAGRANICA' ELSE m.NMiasta END NMiasta,
l.Poczta,
d.NrDec,
d.KwotaDecyzji,
d.DataOtrzymania,
CASE WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskRaty=1 AND d.WynikRaty<>'' AND COALESCE((SELECT SUM(w.Kwota + w.OplataKomornicza + w.ProwizjaBankowa) FROM MDTWplaty w WHERE w.NrDec=d.NrDec), 0)<(SELECT SUM(r.KwotaRaty) FROM MDTRaty r WHERE r.DataRaty<@1 AND r.NrDec=d.NrDec) THEN (SELECT TOP(1) r.DataRaty FROM MDTRaty r WHERE r.NrDec=d.NrDec AND r.DataRaty<@1 ORDER BY DataRaty DESC) 
	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskRaty=1 AND d.WynikRaty<>'' AND COALESCE((SELECT SUM(w.Kwota + w.OplataKomornicza + w.ProwizjaBankowa) FROM MDTWplaty w WHERE w.NrDec=d.NrDec), 0)>=(SELECT SUM(r.KwotaRaty) FROM MDTRaty r WHERE r.DataRaty<@1 AND r.NrDec=d.NrDec) THEN (SELECT TOP(1) r.DataRaty FROM MDTRaty r WHERE r.NrDec=d.NrDec AND r.DataRaty>@1 ORDER BY DataRaty ASC)
	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NOT NULL THEN d.DataSad
	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskGITD=1 AND d.WskSad=0 AND d.WskRaty=0 AND d.DataGITD IS NOT NULL THEN d.DataGITD
	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskGITD=0 AND d.WskSad=0 AND d.WskRaty=0 AND d.TerminPlatnosci IS NOT NULL THEN d.TerminPlatnosci
END TerminPlatnosci,
CASE WskWstrzymaj WHEN 1 THEN 'Decyzja wstrzymana. ' ELSE '' END
+
CASE WskGITD WHEN 1 THEN 'Odwołanie GITD. ' + COALESCE(WynikGITD, '') + CASE COALESCE(WynikGITD, '') WHEN '' THEN '' ELSE '. ' END ELSE '' END
+
CASE WskSad WHEN 1 THEN 'Postępowanie sądowe. ' + COALESCE(WynikSad, '') + CASE COALESCE(WynikSad, '') WHEN '' THEN '' ELSE '. ' END ELSE '' END
+
CASE WskRaty WHEN 1 THEN 'Wniosek o ulgę w spłacie. ' + COALESCE(WynikRaty, '') + CASE COALESCE(WynikRaty, '') WHEN '' THEN '' ELSE '. ' END ELSE '' END
AS Info,
d.DataWystawienia,
(COALESCE((select u.Koszt from MDTUpomnienia u where u.NrDec=d.NrDec and u.Aktywne=1), 0)) Upom, 
(dbo.MDTDecAktualnaKwotaNaDzien(d.NrDec, @1) - dbo.MDTDecZaplaconoNaDzien(d.NrDec, @1)) Odsetki,
d.WskOdsetki
from MDTDecyzje d, MDTDluznicy l LEFT OUTER JOIN XSlMiast m ON l.NrMiasta=m.NrMiasta
where d.Dluznik=l.Symbol AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1 AND (dbo.MDTDecAktualnaKwotaNaDzien(d.NrDec, @1) - dbo.MDTDecZaplaconoNaDzien(d.NrDec, @1))>0 ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)",
              "MDTDecyzje", ds,
              odDnia, DbType.DateTime, 4,
              doDnia, DbType.DateTime, 4);

            // Keyed on NrDec. Every row here has a positive Odsetki because of the filter above.
            ds.Tables["MDTDecyzje"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzje"].Columns["NrDec"] };

            return ds;
        }

        /// <summary>
        /// Loads the same columns as DajWszystkoFrmMDTDecyzje, limited to decisions with WskTytul=0
        /// and no DataOtrzymania recorded, and applies the same debtor-kind clause.
        /// </summary>
        public static DataSet DajWszystkoFrmMDTDecyzjeNiedostarczone(DataSet ds, DateTime odDnia, DateTime doDnia, int dluzRodzaj)
        {
            // Same 1753 clamp as the other loaders, so both bounds fit SQL Server's datetime
            // range.
            odDnia = Math2.Max(odDnia, new DateTime(1753, 01, 01));
            doDnia = Math2.Max(doDnia, new DateTime(1753, 01, 01));

            // Zaplacono totals Kwota, OplataKomornicza and ProwizjaBankowa from MDTWplaty. Here it
            // has no COALESCE, so a decision with no payments gets DBNull instead of 0.
            // ZaplaconoBezRat and ZaplaconoWRatach split the payments. With WskOdsetki=1 they sum
            // MDTWplatySzczegoly rows of kind G and R. With WskOdsetki=0, WskRaty sends the whole
            // total to one column. Example: WskOdsetki=0, WskRaty=1 and one payment of 100+5+2
            // give WRatach 107 and BezRat 0. DoZaplaty adds the Koszt of every reminder, while
            // Upomnienie counts only active ones.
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
d.nrPary, d.nrKonta, d.wskGITD, d.dataWplGITD, d.dataRozstGITD, d.dataGITD, d.dataOtrzGITD, d.wynikGITD, d.nrDecGITD, d.kwotaGITD, d.wskSad, d.dataSad, d.wynikSad, d.kwotaSad, d.wskWstrzymaj, d.wskRaty, d.kwotaRaty, d.wskTytul, d.kwotaTytul, d.dataTytul, d.nrTyt, d.Uwagi, d.oper, d.dataCzas, (select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplaty z where z.NrDec=d.NrDec) Zaplacono,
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
from MDTDecyzje d, MDTDluznicy l where d.dluznik=l.symbol AND d.WskTytul=0 AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1 AND d.DataOtrzymania IS NULL" + KlauzulaDluznicy(dluzRodzaj) + "  ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)",
              "MDTDecyzje", ds,
              odDnia, DbType.DateTime, 4,
              doDnia, DbType.DateTime, 4);

            // As in the other loaders, the NrDec key lets Rows.Find locate a decision.
            ds.Tables["MDTDecyzje"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzje"].Columns["NrDec"] };

            return ds;
        }
    }
}
