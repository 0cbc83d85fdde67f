/*
 * Loads decision rows whose issue date falls in a given range into a table named "MDTDecyzjeWITD"
 * in the caller's DataSet, each method sending one SQL query through baza.PolDajDS_DA with the two
 * dates bound as @0 and @1. Every query joins the decisions with GetMDTDluznicyWITD on debtor
 * symbol and sorts by year of issue, then by NrPorz converted to an integer. Two methods return
 * the wide per-decision payment breakdown, with an optional debtor filter from KlauzulaDluznicy.
 * Three return print-oriented rows with a running number and address fields. Each method sets
 * NrDec as the primary key and returns the same DataSet it was given.
 */
namespace Infra.Mandaty
{
    using Infra.Bazy;
    using Infra.Formy;
    using Infra.Standardy;
    using Infra.Obliczenia;
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    public partial class MDTDecyzjeWITD : IKlasaDziedzinowa
    {
        /// <summary>
        /// Builds the full decision list with payment totals. dluzRodzaj goes only to
        /// KlauzulaDluznicy, and its text is pasted into the SQL after the issue-date condition and
        /// before ORDER BY, so it must begin with its own connective for the query to stay valid.
        /// "0 Wybrana" starts every row with the value 0.
        /// </summary>
        public static DataSet DajWszystkoFrmMDTDecyzje(DataSet ds, DateTime odDnia, DateTime doDnia, int dluzRodzaj)
        {
            // Passes the start date through Math2.Max with 1 January 1753, the earliest value SQL
            // Server's datetime type can hold, so an earlier DateTime such as DateTime.MinValue
            // does not overflow when bound as a DbType.DateTime parameter.
            odDnia = Math2.Max(odDnia, new DateTime(1753, 01, 01));
            // The end date gets the same floor. The query compares with <=, so if dataWystawienia
            // carries a time of day, an end date at midnight leaves out decisions issued later on
            // that day.
            doDnia = Math2.Max(doDnia, new DateTime(1753, 01, 01));

            // In terminPlatnosci the first matching WHEN wins and there is no ELSE. With no
            // appeal, court or instalment flag, the stored TerminPlatnosci is used. An appeal
            // alone gives DataGITD or NULL, and a court case gives DataSad or NULL. For
            // instalments with no KwotaRaty the value falls back to DataSad, then DataGITD, then
            // TerminPlatnosci. With exactly one instalment row its DataRaty is used; with several
            // rows no branch matches and the value is NULL. The payment sums are wrapped in
            // COALESCE, so a decision with no payments shows 0. DoZaplaty is the current amount
            // minus the amount paid plus every reminder's cost.
            baza.PolDajDS_DA(@"select d.WskOdsetki, 0 Wybrana,
d.dluznik, 
l.nzSkr DluznikNazwa, 
d.nrDec, 
l.SyAnal,
CASE (l.rodzPlat) WHEN '1' THEN 'Podmiot niebędący osobą fizyczną' WHEN '0' THEN 'Osoba fizyczna' ELSE l.RodzPlat END FormaPrawna,
(select count(*) from MDTUpomnieniaWITD u where u.nrdec=d.nrdec and u.aktywne=1) Upomnienie, 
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
WHEN (d.WskRaty=1 AND d.KwotaRaty IS NOT NULL AND (select count(*) from MDTRatyWITD r Where r.NrDec=d.NrDec)=1) THEN (select DataRaty from MDTRatyWITD r Where r.NrDec=d.NrDec) 
WHEN (d.WskRaty=1 AND d.KwotaRaty IS NOT NULL AND (select count(*) from MDTRatyWITD r Where r.NrDec=d.NrDec)=1) THEN NULL END terminPlatnosci, 
d.kwotaDecyzji, 
dbo.MDTDecAktualnaKwotaWITD(d.NrDec) KwotaDecyzjiAkt,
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
COALESCE((select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyWITD z where z.NrDec=d.NrDec), 0) Zaplacono,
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
from MDTDecyzjeWITD d, GetMDTDluznicyWITD l where d.dluznik=l.symbol AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1" + KlauzulaDluznicy(dluzRodzaj) + " ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)",
            "MDTDecyzjeWITD", ds, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);

            // Setting NrDec as the key lets callers find rows with Rows.Find. It also requires
            // NrDec to be unique in the result: if a decision joins to two debtor rows, setting
            // the key throws.
            ds.Tables["MDTDecyzjeWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeWITD"].Columns["NrDec"] };

            // This is the same DataSet instance that was passed in, now filled, so the caller may
            // ignore the return value.
            return ds;
        }



        /// <summary>
        /// Print list of decisions in the range, with no debtor filter. NzSkr joins nz1, nz2 and
        /// nz3 with spaces. Under SQL Server's default NULL concatenation, a NULL part makes the
        /// whole name NULL. The LEFT OUTER JOIN keeps debtors whose NrMiasta has no town, giving a
        /// NULL NMiasta. NMiasta is blanked when Poczta is 'ZAGRANICA'. Lp is numbered by NrPorz
        /// alone, while rows are sorted by year first. Across two years, NrPorz 5 from one year and
        /// 3 from the next get Lp 2 and 1 but are listed in the order 2, 1.
        /// </summary>
        public static DataSet DajWszystkoFrmMDTDecyzjeWydruk(DataSet ds, DateTime odDnia, DateTime doDnia)
        {
            // Same 1753 floor as in the other methods.
            odDnia = Math2.Max(odDnia, new DateTime(1753, 01, 01));
            // Same floor for the end date, which the query compares with <=.
            doDnia = Math2.Max(doDnia, new DateTime(1753, 01, 01));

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
from MDTDecyzjeWITD d, GetMDTDluznicyWITD l LEFT OUTER JOIN XSlMiast m ON l.NrMiasta=m.NrMiasta
where d.Dluznik=l.Symbol AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1  ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)",
            "MDTDecyzjeWITD", ds, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);

            // The key on NrDec needs one row per decision, as in the other methods.
            ds.Tables["MDTDecyzjeWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeWITD"].Columns["NrDec"] };

            return ds;
        }

        /// <summary>
        /// Print list of decisions issued in the period, with a due date worked out as of doDnia.
        /// Here NMiasta takes the value 'ZAGRANICA' when Poczta is empty, which is the reverse
        /// mapping of the plain print list. Info joins one phrase per set flag, each followed by
        /// its result text when present. For example, WskGITD=1 with WynikGITD 'X' adds "Odwołanie
        /// GITD. X. ", and without a result only "Odwołanie GITD. " is added. Upom reads Koszt from
        /// the active reminder as a scalar subquery, so more than one active reminder for a
        /// decision makes the query fail. Odsetki is always the value 0 here.
        /// </summary>
        public static DataSet DajWszystkoFrmMDTDecyzjeOkresWydruk(DataSet ds, DateTime odDnia, DateTime doDnia)
        {
            // Same 1753 floor as in the other methods.
            odDnia = Math2.Max(odDnia, new DateTime(1753, 01, 01));
            // doDnia is @1. Besides the upper issue-date bound, it is also the cutoff the
            // instalment branches use to split past instalments from future ones.
            doDnia = Math2.Max(doDnia, new DateTime(1753, 01, 01));

            // In the instalment branches the total paid is compared with the instalments due
            // before doDnia. If less has been paid, the latest past instalment date is shown;
            // otherwise the next instalment on or after doDnia is shown. When either SUM finds no
            // rows it counts as 0. A suspended decision or one with a title gets a NULL due date.
            baza.PolDajDS_DA(@"select ROW_NUMBER() OVER (ORDER BY CONVERT(INT, d.NrPorz) ASC) Lp,
l.nz1+' '+l.nz2+' '+l.nz3 NzSkr,
l.Ulica,
l.Kod,
CASE l.Poczta WHEN '' THEN 'ZAGRANICA' ELSE m.NMiasta END NMiasta,
l.Poczta,
d.NrDec,
d.KwotaDecyzji,
d.DataOtrzymania,
CASE WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskRaty=1 AND d.WynikRaty<>'' AND COALESCE((SELECT SUM(w.Kwota + w.OplataKomornicza + w.ProwizjaBankowa) FROM MDTWplatyWITD w WHERE w.NrDec=d.NrDec), 0)<COALESCE((SELECT SUM(r.KwotaRaty) FROM MDTRatyWITD r WHERE r.DataRaty<@1 AND r.NrDec=d.NrDec), 0) THEN (SELECT TOP(1) r.DataRaty FROM MDTRatyWITD r WHERE r.NrDec=d.NrDec AND r.DataRaty<@1 ORDER BY DataRaty DESC) 
	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskRaty=1 AND d.WynikRaty<>'' AND COALESCE((SELECT SUM(w.Kwota + w.OplataKomornicza + w.ProwizjaBankowa) FROM MDTWplatyWITD w WHERE w.NrDec=d.NrDec), 0)>=COALESCE((SELECT SUM(r.KwotaRaty) FROM MDTRatyWITD r WHERE r.DataRaty<@1 AND r.NrDec=d.NrDec), 0) THEN (SELECT TOP(1) r.DataRaty FROM MDTRatyWITD r WHERE r.NrDec=d.NrDec AND r.DataRaty>=@1 ORDER BY DataRaty ASC)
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
(COALESCE((select u.Koszt from MDTUpomnieniaWITD u where u.NrDec=d.NrDec and u.Aktywne=1), 0)) Upom, 
0 Odsetki,
d.WskOdsetki
from MDTDecyzjeWITD d, GetMDTDluznicyWITD l LEFT OUTER JOIN XSlMiast m ON l.NrMiasta=m.NrMiasta
where d.Dluznik=l.Symbol AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1  ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)",
            "MDTDecyzjeWITD", ds, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);

            // The key on NrDec needs one row per decision.
            ds.Tables["MDTDecyzjeWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeWITD"].Columns["NrDec"] };

            return ds;
        }

        /// <summary>
        /// The same columns as the period print list, except that Odsetki is the decision amount as
        /// of doDnia minus the amount paid as of doDnia. The WHERE clause repeats that difference
        /// and keeps only rows where it is above zero. With an amount of 500, a payment of 500
        /// gives 0 and the row is dropped, while a payment of 450 keeps the row with Odsetki 50.
        /// Both database functions run twice per candidate row, once for the column and once for
        /// the filter.
        /// </summary>
        public static DataSet DajWszystkoFrmMDTDecyzjeNiezapOkresWydruk(DataSet ds, DateTime odDnia, DateTime doDnia)
        {
            // Same 1753 floor as in the other methods.
            odDnia = Math2.Max(odDnia, new DateTime(1753, 01, 01));
            // doDnia is also the "as of" date passed to both balance functions.
            doDnia = Math2.Max(doDnia, new DateTime(1753, 01, 01));

            baza.PolDajDS_DA(@"select ROW_NUMBER() OVER (ORDER BY CONVERT(INT, d.NrPorz) ASC) Lp,
l.nz1+' '+l.nz2+' '+l.nz3 NzSkr,
l.Ulica,
l.Kod,
CASE l.Poczta WHEN '' THEN 'ZAGRANICA' ELSE m.NMiasta END NMiasta,
l.Poczta,
d.NrDec,
d.KwotaDecyzji,
d.DataOtrzymania,
CASE WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskRaty=1 AND d.WynikRaty<>'' AND COALESCE((SELECT SUM(w.Kwota + w.OplataKomornicza + w.ProwizjaBankowa) FROM MDTWplatyWITD w WHERE w.NrDec=d.NrDec), 0)<COALESCE((SELECT SUM(r.KwotaRaty) FROM MDTRatyWITD r WHERE r.DataRaty<@1 AND r.NrDec=d.NrDec), 0) THEN (SELECT TOP(1) r.DataRaty FROM MDTRatyWITD r WHERE r.NrDec=d.NrDec AND r.DataRaty<@1 ORDER BY DataRaty DESC) 
	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskRaty=1 AND d.WynikRaty<>'' AND COALESCE((SELECT SUM(w.Kwota + w.OplataKomornicza + w.ProwizjaBankowa) FROM MDTWplatyWITD w WHERE w.NrDec=d.NrDec), 0)>=COALESCE((SELECT SUM(r.KwotaRaty) FROM MDTRatyWITD r WHERE r.DataRaty<@1 AND r.NrDec=d.NrDec), 0) THEN (SELECT TOP(1) r.DataRaty FROM MDTRatyWITD r WHERE r.NrDec=d.NrDec AND r.DataRaty>=@1 ORDER BY DataRaty ASC)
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
(COALESCE((select u.Koszt from MDTUpomnieniaWITD u where u.NrDec=d.NrDec and u.Aktywne=1), 0)) Upom, 
(dbo.MDTDecAktualnaKwotaNaDzienWITD(d.NrDec, @1) - dbo.MDTDecZaplaconoNaDzienWITD(d.NrDec, @1)) Odsetki,
d.WskOdsetki
from MDTDecyzjeWITD d, GetMDTDluznicyWITD l LEFT OUTER JOIN XSlMiast m ON l.NrMiasta=m.NrMiasta
where d.Dluznik=l.Symbol AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1 and (dbo.MDTDecAktualnaKwotaNaDzienWITD(d.NrDec, @1) - dbo.MDTDecZaplaconoNaDzienWITD(d.NrDec, @1))>0 ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)",
            "MDTDecyzjeWITD", ds, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);

            // The key on NrDec needs one row per decision.
            ds.Tables["MDTDecyzjeWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeWITD"].Columns["NrDec"] };

            return ds;
        }

        /// <summary>
        /// Same wide column set as the full list. It is limited to decisions with WskTytul=0 and no
        /// DataOtrzymania, and it also takes the KlauzulaDluznicy text. Unlike the full list,
        /// Zaplacono here is not wrapped in COALESCE, so a decision with no payments gets DBNull in
        /// that column instead of 0. Code that reads it as a number must handle that case.
        /// </summary>
        public static DataSet DajWszystkoFrmMDTDecyzjeNiedostarczone(DataSet ds, DateTime odDnia, DateTime doDnia, int dluzRodzaj)
        {
            // Same 1753 floor as in the other methods.
            odDnia = Math2.Max(odDnia, new DateTime(1753, 01, 01));
            // Same floor for the end date.
            doDnia = Math2.Max(doDnia, new DateTime(1753, 01, 01));

            baza.PolDajDS_DA(@"select d.WskOdsetki, 0 Wybrana,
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
d.nrPary, d.nrKonta, d.wskGITD, d.dataWplGITD, d.dataRozstGITD, d.dataGITD, d.dataOtrzGITD, d.wynikGITD, d.nrDecGITD, d.kwotaGITD, d.wskSad, d.dataSad, d.wynikSad, d.kwotaSad, d.wskWstrzymaj, d.wskRaty, d.kwotaRaty, d.wskTytul, d.kwotaTytul, d.dataTytul, d.nrTyt, d.Uwagi, d.oper, d.dataCzas, (select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyWITD z where z.NrDec=d.NrDec) Zaplacono,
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
from MDTDecyzjeWITD d, GetMDTDluznicyWITD l where d.dluznik=l.symbol AND d.WskTytul=0 AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1 AND d.DataOtrzymania IS NULL" + KlauzulaDluznicy(dluzRodzaj) + "  ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)",
            "MDTDecyzjeWITD", ds, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);

            // The key on NrDec needs one row per decision.
            ds.Tables["MDTDecyzjeWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeWITD"].Columns["NrDec"] };

            // Returns the caller's DataSet, filled.
            return ds;
        }
    }
}
