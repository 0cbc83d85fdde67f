/*
 * Fills a caller-supplied DataSet with decision rows from MDTDecyzjeWITD for printouts and
 * spreadsheet exports. Each row is joined to its debtor in GetMDTDluznicyWITD, and the city name
 * comes from XSlMiast. Every method follows the same steps: raise both dates to the SQL Server
 * datetime minimum, then pass SQL whose @0 and @1 are bound to the two dates in order to
 * baza.PolDajDS_DA under a table name, then return the same DataSet. All methods except the last
 * write to table "MDTDecyzjeWITD" and key it on NrDec. The last writes to "Dane" and sets no key.
 */
namespace Infra.Mandaty {
	using Infra.Standardy;
	using Infra.Obliczenia;
	using System;
	using System.Data;

	public partial class MDTDecyzjeWITD : IKlasaDziedzinowa {

		/// <summary>
		/// Lists decisions issued between odDnia and doDnia that have no DataOtrzymania, meaning no
		/// receipt date is recorded. Lp numbers the rows in the same order as the final ORDER BY:
		/// issue year first, then NrPorz compared as an integer. Comparing NrPorz as an integer
		/// makes "10" come after "9".
		/// </summary>
		public static DataSet DajWszystkoFrmMDTDecyzjeNiedostarczoneWydruk(DataSet ds, DateTime odDnia, DateTime doDnia) 
		{
			// SQL Server datetime cannot hold dates before 1753-01-01, so an unset value such as
			// DateTime.MinValue is raised to that floor before it is bound as DbType.DateTime.
			odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
			doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));
			// TerminPlatnosci is the first date that applies, checked in order. For an instalment
			// plan with a result, payments (Kwota plus OplataKomornicza plus ProwizjaBankowa) are
			// compared with the instalments due before doDnia. Example: instalments of 100 due on
			// Jan 10 and 100 due on Feb 10, with doDnia on Feb 1. If 50 was paid, 50 < 100, so the
			// date is Jan 10. If 100 was paid, the date is Feb 10. Otherwise it is DataSad, then
			// DataGITD, then the plain TerminPlatnosci. A suspended decision or one with a title
			// gives NULL. Info joins one sentence for each flag that is set.
			baza.PolDajDS_DA(@"select ROW_NUMBER() OVER (ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz) ASC) Lp,
l.nz1+' '+l.nz2+' '+l.nz3 NzSkr,
l.Ulica,
l.Kod,
CASE l.Poczta WHEN '' THEN 'ZAGRANICA' ELSE m.NMiasta END NMiasta,
l.Poczta,
d.NrDec,
d.KwotaDecyzji,
d.DataWystawienia DataOtrzymania,
CASE WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskRaty=1 AND d.WynikRaty<>'' AND COALESCE((SELECT SUM(w.Kwota + w.OplataKomornicza + w.ProwizjaBankowa) FROM MDTWplatyWITD w WHERE w.NrDec=d.NrDec), 0)<COALESCE((SELECT SUM(r.KwotaRaty) FROM MDTRatyWITD r WHERE r.DataRaty<@1 AND r.NrDec=d.NrDec), 0) THEN (SELECT TOP(1) r.DataRaty FROM MDTRatyWITD r WHERE r.NrDec=d.NrDec AND r.DataRaty<@1 ORDER BY DataRaty DESC) 
	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskRaty=1 AND d.WynikRaty<>'' AND COALESCE((SELECT SUM(w.Kwota + w.OplataKomornicza + w.ProwizjaBankowa) FROM MDTWplatyWITD w WHERE w.NrDec=d.NrDec), 0)>=COALESCE((SELECT SUM(r.KwotaRaty) FROM MDTRatyWITD r WHERE r.DataRaty<@1 AND r.NrDec=d.NrDec), 0) THEN (SELECT TOP(1) r.DataRaty FROM MDTRatyWITD r WHERE r.NrDec=d.NrDec AND r.DataRaty>=@1 ORDER BY DataRaty ASC)
	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NOT NULL THEN d.DataSad
	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskGITD=1 AND d.WskSad=0 AND d.WskRaty=0 AND d.DataGITD IS NOT NULL THEN d.DataGITD
	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskGITD=0 AND d.WskSad=0 AND d.WskRaty=0 AND d.TerminPlatnosci IS NOT NULL THEN d.TerminPlatnosci
END TerminPlatnosci,
CASE WskWstrzymaj WHEN 1 THEN 'Decyzja wstrzymana. ' ELSE '' END
+
CASE WskGITD WHEN 1 THEN 'Odwołanie GITD. ' + ISNULL(WynikGITD, '') + CASE ISNULL(WynikGITD, '') WHEN '' THEN '' ELSE '. ' END ELSE '' END
+
CASE WskSad WHEN 1 THEN 'Postępowanie sądowe. ' + ISNULL(WynikSad, '') + CASE ISNULL(WynikSad, '') WHEN '' THEN '' ELSE '. ' END ELSE '' END
+
CASE WskRaty WHEN 1 THEN 'Wniosek o ulgę w spłacie. ' + ISNULL(WynikRaty, '') + CASE ISNULL(WynikRaty, '') WHEN '' THEN '' ELSE '. ' END ELSE '' END
AS Info,
Uwagi
from MDTDecyzjeWITD d, GetMDTDluznicyWITD l LEFT OUTER JOIN XSlMiast m ON l.NrMiasta=m.NrMiasta
where d.Dluznik=l.Symbol AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1 AND d.DataOtrzymania IS NULL 
ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)",
	"MDTDecyzjeWITD", ds, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);
			// A DataTable rejects a primary key on a column with duplicate values, so each NrDec
			// returned must be unique.
			ds.Tables["MDTDecyzjeWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeWITD"].Columns["NrDec"] };
			return ds;
		}

		/// <summary>
		/// Lists decisions with an appeal flag (WskGITD=1) that has no result yet, where the appeal
		/// was received no later than doDnia. DoZaplaty is KwotaDecyzji minus the paid amount from
		/// the database function dbo.MDTDecZaplaconoWITD.
		/// </summary>
		public static DataSet DajWszystkoFrmMDTDecyzjeOdwOkresWydruk(DataSet ds, DateTime odDnia, DateTime doDnia) 
		{
			odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
			doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));
			// Unlike the sibling queries, NMiasta here is 'ZAGRANICA' only when Poczta holds that
			// literal. COALESCE turns a missing city into an empty string instead of NULL.
			baza.PolDajDS_DA(@"select ROW_NUMBER() OVER (ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz) ASC) Lp,
l.nz1+' '+l.nz2+' '+l.nz3 NzSkr,
l.Ulica,
l.Kod,
COALESCE(CASE l.Poczta WHEN 'ZAGRANICA' THEN 'ZAGRANICA' ELSE m.NMiasta END,'') NMiasta,
l.Poczta,
d.NrDec,
d.KwotaDecyzji,
d.DataWplGITD,
(d.KwotaDecyzji)-(select dbo.MDTDecZaplaconoWITD(d.NrDec)) DoZaplaty
from MDTDecyzjeWITD d, GetMDTDluznicyWITD l LEFT OUTER JOIN XSlMiast m ON l.NrMiasta=m.NrMiasta
where d.Dluznik=l.Symbol AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1 and d.WskGITD=1 and (d.WynikGITD IS NULL OR d.WynikGITD='') and DataWplGITD<=@1 
ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)",
	"MDTDecyzjeWITD", ds, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);
			ds.Tables["MDTDecyzjeWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeWITD"].Columns["NrDec"] };
			return ds;
		}

		/// <summary>
		/// Lists decisions with court proceedings (WskSad=1) that have no result yet. When an
		/// appeal flag is set, the amount used is KwotaGITD instead of KwotaDecyzji.
		/// </summary>
		public static DataSet DajWszystkoFrmMDTDecyzjeSkargiOkresWydruk(DataSet ds, DateTime odDnia, DateTime doDnia) 
		{
			odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
			doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));
			// DataWystawienia is aliased as DataWplGITD, so the columns have the same names as in
			// the appeal listing.
			baza.PolDajDS_DA(@"select ROW_NUMBER() OVER (ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz) ASC) Lp,
l.nz1+' '+l.nz2+' '+l.nz3 NzSkr,
l.Ulica,
l.Kod,
CASE l.Poczta WHEN '' THEN 'ZAGRANICA' ELSE m.NMiasta END NMiasta,
l.Poczta,
d.NrDec,
case WskGITD WHEN 0 THEN d.KwotaDecyzji ELSE d.KwotaGITD END KwotaDecyzji,
d.DataWystawienia DataWplGITD,
(case WskGITD WHEN 0 THEN d.KwotaDecyzji ELSE d.KwotaGITD END)-(select dbo.MDTDecZaplaconoWITD(d.NrDec)) DoZaplaty
from MDTDecyzjeWITD d, GetMDTDluznicyWITD l LEFT OUTER JOIN XSlMiast m ON l.NrMiasta=m.NrMiasta
where d.Dluznik=l.Symbol AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1 and d.WskSad=1 and (d.WynikSad IS NULL OR d.WynikSad='') 
ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)",
	"MDTDecyzjeWITD", ds, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);
			ds.Tables["MDTDecyzjeWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeWITD"].Columns["NrDec"] };
			return ds;
		}

		/// <summary>
		/// Lists decisions with an instalment request (WskRaty=1) whose KwotaRaty is still NULL.
		/// DataWplywuRaty is aliased as DataWplGITD, matching the other period listings.
		/// </summary>
		public static DataSet DajWszystkoFrmMDTDecyzjeRatyOkresWydruk(DataSet ds, DateTime odDnia, DateTime doDnia) 
		{
			odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
			doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));
			baza.PolDajDS_DA(@"select ROW_NUMBER() OVER (ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz) ASC) Lp,
l.nz1+' '+l.nz2+' '+l.nz3 NzSkr,
l.Ulica,
l.Kod,
CASE l.Poczta WHEN '' THEN 'ZAGRANICA' ELSE m.NMiasta END NMiasta,
l.Poczta,
d.NrDec,
d.KwotaDecyzji,
d.DataWplywuRaty DataWplGITD
from MDTDecyzjeWITD d, GetMDTDluznicyWITD l LEFT OUTER JOIN XSlMiast m ON l.NrMiasta=m.NrMiasta
where d.Dluznik=l.Symbol AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1 and d.WskRaty=1 and d.KwotaRaty IS NULL 
ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)",
	"MDTDecyzjeWITD", ds, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);
			ds.Tables["MDTDecyzjeWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeWITD"].Columns["NrDec"] };
			return ds;
		}

		/// <summary>
		/// Full export of every decision issued in the range. It uses the same TerminPlatnosci rule
		/// as the undelivered-decision listing, with doDnia as the reference date. Upomnienie
		/// counts active reminders.
		/// </summary>
		public static DataSet DajWszystkoXlsSpecyfikacjaKarNalozonych(DateTime dataOd, DateTime dataDo, DataSet ds) 
		{
			dataOd = Math2.Max(dataOd, new DateTime(1753, 1, 1));
			dataDo = Math2.Max(dataDo, new DateTime(1753, 1, 1));
			// Zaplacono has no COALESCE, so a decision with no payments gets NULL here rather than
			// 0, because SUM over no rows is NULL.
			baza.PolDajDS_DA(@"select d.dluznik, l.nz1+' '+l.nz2+' '+l.nz3 DluznikNazwa, d.nrDec, (select count(*) from MDTUpomnieniaWITD u where u.nrdec=d.nrdec and u.aktywne=1) Upomnienie, d.nrPorz, d.dataWystawienia, d.dataOtrzymania, 
    CASE WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskRaty=1 AND d.WynikRaty<>'' AND COALESCE((SELECT SUM(w.Kwota + w.OplataKomornicza + w.ProwizjaBankowa) FROM MDTWplatyWITD w WHERE w.NrDec=d.NrDec), 0)<COALESCE((SELECT SUM(r.KwotaRaty) FROM MDTRatyWITD r WHERE r.DataRaty<@1 AND r.NrDec=d.NrDec), 0) THEN (SELECT TOP(1) r.DataRaty FROM MDTRatyWITD r WHERE r.NrDec=d.NrDec AND r.DataRaty<@1 ORDER BY DataRaty DESC) 
	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskRaty=1 AND d.WynikRaty<>'' AND COALESCE((SELECT SUM(w.Kwota + w.OplataKomornicza + w.ProwizjaBankowa) FROM MDTWplatyWITD w WHERE w.NrDec=d.NrDec), 0)>=COALESCE((SELECT SUM(r.KwotaRaty) FROM MDTRatyWITD r WHERE r.DataRaty<@1 AND r.NrDec=d.NrDec), 0) THEN (SELECT TOP(1) r.DataRaty FROM MDTRatyWITD r WHERE r.NrDec=d.NrDec AND r.DataRaty>=@1 ORDER BY DataRaty ASC)
	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NOT NULL THEN d.DataSad
	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskGITD=1 AND d.WskSad=0 AND d.WskRaty=0 AND d.DataGITD IS NOT NULL THEN d.DataGITD
	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskGITD=0 AND d.WskSad=0 AND d.WskRaty=0 AND d.TerminPlatnosci IS NOT NULL THEN d.TerminPlatnosci
END TerminPlatnosci, d.kwotaDecyzji, d.nrPary, d.nrKonta, d.wskGITD, d.dataWplGITD, d.dataRozstGITD, d.dataGITD, d.dataOtrzGITD, d.wynikGITD, d.nrDecGITD, d.kwotaGITD, d.wskSad, d.dataRozstSad, d.dataSad, d.wynikSad, d.kwotaSad, d.wskWstrzymaj, d.wskRaty, d.dataWplywuRaty, d.dataRozstRaty, d.wynikRaty, d.kwotaRaty, d.wskTytul, d.kwotaTytul, d.dataTytul, d.nrTyt, d.Uwagi, d.oper, d.dataCzas, (select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyWITD z where z.NrDec=d.NrDec) Zaplacono from MDTDecyzjeWITD d, GetMDTDluznicyWITD l where d.dluznik=l.symbol AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1 ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)",
	"MDTDecyzjeWITD", ds, dataOd, DbType.DateTime, 4, dataDo, DbType.DateTime, 4);
			ds.Tables["MDTDecyzjeWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeWITD"].Columns["NrDec"] };
			return ds;
		}

		/// <summary>
		/// Same columns as the issue-date export, but rows are chosen by dataWprowadzenia. The sort
		/// still uses issue year and NrPorz.
		/// </summary>
		public static DataSet DajWszystkoXlsSpecyfikacjaKarNalozonychDataWpr(DateTime dataOd, DateTime dataDo, DataSet ds) 
		{
			dataOd = Math2.Max(dataOd, new DateTime(1753, 1, 1));
			dataDo = Math2.Max(dataDo, new DateTime(1753, 1, 1));
			baza.PolDajDS_DA(@"select d.dluznik, l.nz1+' '+l.nz2+' '+l.nz3 DluznikNazwa, d.nrDec, (select count(*) from MDTUpomnieniaWITD u where u.nrdec=d.nrdec and u.aktywne=1) Upomnienie, d.nrPorz, d.dataWystawienia, d.dataOtrzymania, 
CASE WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskRaty=1 AND d.WynikRaty<>'' AND COALESCE((SELECT SUM(w.Kwota + w.OplataKomornicza + w.ProwizjaBankowa) FROM MDTWplatyWITD w WHERE w.NrDec=d.NrDec), 0)<COALESCE((SELECT SUM(r.KwotaRaty) FROM MDTRatyWITD r WHERE r.DataRaty<@1 AND r.NrDec=d.NrDec), 0) THEN (SELECT TOP(1) r.DataRaty FROM MDTRatyWITD r WHERE r.NrDec=d.NrDec AND r.DataRaty<@1 ORDER BY DataRaty DESC) 
	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskRaty=1 AND d.WynikRaty<>'' AND COALESCE((SELECT SUM(w.Kwota + w.OplataKomornicza + w.ProwizjaBankowa) FROM MDTWplatyWITD w WHERE w.NrDec=d.NrDec), 0)>=COALESCE((SELECT SUM(r.KwotaRaty) FROM MDTRatyWITD r WHERE r.DataRaty<@1 AND r.NrDec=d.NrDec), 0) THEN (SELECT TOP(1) r.DataRaty FROM MDTRatyWITD r WHERE r.NrDec=d.NrDec AND r.DataRaty>=@1 ORDER BY DataRaty ASC)
	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NOT NULL THEN d.DataSad
	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskGITD=1 AND d.WskSad=0 AND d.WskRaty=0 AND d.DataGITD IS NOT NULL THEN d.DataGITD
	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskGITD=0 AND d.WskSad=0 AND d.WskRaty=0 AND d.TerminPlatnosci IS NOT NULL THEN d.TerminPlatnosci
END TerminPlatnosci, d.kwotaDecyzji, d.nrPary, d.nrKonta, d.wskGITD, d.dataWplGITD, d.dataRozstGITD, d.dataGITD, d.dataOtrzGITD, d.wynikGITD, d.nrDecGITD, d.kwotaGITD, d.wskSad, d.dataRozstSad, d.dataSad, d.wynikSad, d.kwotaSad, d.wskWstrzymaj, d.wskRaty, d.dataWplywuRaty, d.dataRozstRaty, d.wynikRaty, d.kwotaRaty, d.wskTytul, d.kwotaTytul, d.dataTytul, d.nrTyt, d.Uwagi, d.oper, d.dataCzas, (select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyWITD z where z.NrDec=d.NrDec) Zaplacono from MDTDecyzjeWITD d, GetMDTDluznicyWITD l where d.dluznik=l.symbol AND d.dataWprowadzenia>=@0 AND d.dataWprowadzenia<=@1 ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)",
	"MDTDecyzjeWITD", ds, dataOd, DbType.DateTime, 4, dataDo, DbType.DateTime, 4);
			ds.Tables["MDTDecyzjeWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeWITD"].Columns["NrDec"] };
			return ds;
		}

		/// <summary>
		/// Builds the printable list of imposed penalties. Dluznik is a single text that holds the
		/// name and address, or the name followed by "- ZAGRANICA" when Poczta says so. The house
		/// and flat parts are added only when non-empty, for example "12/4". Odsetki is always 0.
		/// </summary>
		public static DataSet DajWszystkoSpecyfikacjaKarNalozonych(DateTime dataOd, DateTime dataDo, DataSet ds) 
		{			
			dataOd = Math2.Max(dataOd, new DateTime(1753, 1, 1));
			dataDo = Math2.Max(dataDo, new DateTime(1753, 1, 1));
			// The two LEFT JOINs on MDTParGlob match on constant keys, so they attach the same
			// parameter rows to every decision. When p1.TekstParam is 'True', NrDec gets a prefix
			// plus p.TekstParam, and a '0' is added when the fourth character of nrDec is '/'.
			// Example: '123/24' becomes '0123/24' after the prefix. Any other value, or a missing
			// parameter, leaves nrDec as it is. NrDecMDT always keeps the raw number. The Upom
			// subquery takes the Koszt of the active reminder, or 0 when there is none. As a
			// scalar subquery, it fails if a decision has more than one active reminder.
			baza.PolDajDS_DA(@"select ROW_NUMBER() OVER (ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz) ASC) Lp, CASE l.Poczta WHEN 'ZAGRANICA' THEN l.nz1+' '+l.nz2+' '+l.nz3+' - ZAGRANICA' ELSE l.nz1+' '+l.nz2+' '+l.nz3+', '+m.NMiasta+', '+l.Ulica+ CASE(l.NrDomu) WHEN '' THEN '' ELSE ' '+l.NrDomu + CASE (l.NrLokalu) WHEN '' THEN '' ELSE '/'+l.NrLokalu END END+', '+l.Kod+' '+l.Poczta END Dluznik, CASE(p1.TekstParam) WHEN 'True' THEN ('WITD.DI.0152.'+p.TekstParam+CASE WHEN SUBSTRING(d.nrDec, 4, 1)='/' THEN '0' ELSE '' END + d.nrDec) ELSE d.nrDec END NrDec, d.nrDec NrDecMDT, d.dataWystawienia, d.kwotaDecyzji Kwota, (COALESCE((select u.Koszt from MDTUpomnieniaWITD u where u.NrDec=d.NrDec and u.Aktywne=1), 0)) Upom, 0 Odsetki, d.WskOdsetki from MDTDecyzjeWITD d LEFT OUTER JOIN MDTParGlob p ON p.SyParam='10NumWITD_' LEFT OUTER JOIN MDTParGlob p1 ON p1.SyParam='05NumDec_', GetMDTDluznicyWITD l LEFT OUTER JOIN XSlMiast m ON l.NrMiasta=m.NrMiasta where d.dluznik=l.symbol AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1 
ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)",
	"MDTDecyzjeWITD", ds, dataOd, DbType.DateTime, 4, dataDo, DbType.DateTime, 4);
			ds.Tables["MDTDecyzjeWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeWITD"].Columns["NrDec"] };
			return ds;
		}

		/// <summary>
		/// Same output as the issue-date penalty list, but rows are chosen by dataWprowadzenia
		/// within the range.
		/// </summary>
		public static DataSet DajWszystkoSpecyfikacjaKarNalozonychDataWpr(DateTime dataOd, DateTime dataDo, DataSet ds) 
		{			
			dataOd = Math2.Max(dataOd, new DateTime(1753, 1, 1));
			dataDo = Math2.Max(dataDo, new DateTime(1753, 1, 1));
			baza.PolDajDS_DA(@"select ROW_NUMBER() OVER (ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz) ASC) Lp, CASE l.Poczta WHEN 'ZAGRANICA' THEN l.nz1+' '+l.nz2+' '+l.nz3+' - ZAGRANICA' ELSE l.nz1+' '+l.nz2+' '+l.nz3+', '+m.NMiasta+', '+l.Ulica+ CASE(l.NrDomu) WHEN '' THEN '' ELSE ' '+l.NrDomu + CASE (l.NrLokalu) WHEN '' THEN '' ELSE '/'+l.NrLokalu END END + ', '+l.Kod+' '+l.Poczta END Dluznik, CASE(p1.TekstParam) WHEN 'True' THEN ('WITD.DI.0152.'+p.TekstParam+CASE WHEN SUBSTRING(d.nrDec, 4, 1)='/' THEN '0' ELSE '' END + d.nrDec) ELSE d.nrDec END NrDec, d.nrDec NrDecMDT, d.dataWystawienia, d.kwotaDecyzji Kwota, (COALESCE((select u.Koszt from MDTUpomnieniaWITD u where u.NrDec=d.NrDec and u.Aktywne=1), 0)) Upom, 0 Odsetki, d.WskOdsetki from MDTDecyzjeWITD d LEFT OUTER JOIN MDTParGlob p ON p.SyParam='10NumWITD_' LEFT OUTER JOIN MDTParGlob p1 ON p1.SyParam='05NumDec_', GetMDTDluznicyWITD l LEFT OUTER JOIN XSlMiast m ON l.NrMiasta=m.NrMiasta where d.dluznik=l.symbol AND d.dataWprowadzenia>=@0 AND d.dataWprowadzenia<=@1 
ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)",
	"MDTDecyzjeWITD", ds, dataOd, DbType.DateTime, 4, dataDo, DbType.DateTime, 4);
			ds.Tables["MDTDecyzjeWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeWITD"].Columns["NrDec"] };
			return ds;
		}

		/// <summary>
		/// Lists decisions whose enforcement title (DataTytul) falls in the range. Only rows with
		/// WskTytul=1, a KwotaTytul value and WskWstrzymaj=0 are included. The result goes to table
		/// "Dane" instead of "MDTDecyzjeWITD".
		/// </summary>
		public static DataSet DajWszystkoSpecyfikacjaEgzekucji(DateTime dataOd, DateTime dataDo, DataSet ds) 
		{
			dataOd = Math2.Max(dataOd, new DateTime(1753, 1, 1));
			dataDo = Math2.Max(dataDo, new DateTime(1753, 1, 1));
			// Because the WHERE clause requires WskTytul=1, every earlier branch of
			// KwotaDecyzjiPoZmianach fails its WskTytul=0 test, so the column always equals
			// KwotaTytul. For the same reason, the suspension sentence never appears in Uwagi.
			// Raty is 1 only when more than one instalment row exists. In that case Uwagi also
			// gets " Ilość rat: " and the count, for example "Ilość rat: 3". Wplacono has no
			// COALESCE and is NULL when nothing was paid.
			baza.PolDajDS_DA(@"select ROW_NUMBER() OVER (ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz) ASC) LP,
l.nz1+' '+l.nz2+' '+l.nz3 Dluznik,
d.NrDec,
d.DataWystawienia,
d.DataOtrzymania DataOdebrania,
d.KwotaDecyzji,
CASE WHEN WskGITD = 0 AND WskSad = 0 AND WskRaty = 0 AND WskTytul = 0 THEN d.KwotaDecyzji
     WHEN WskGITD = 1 AND KwotaGITD IS NOT NULL AND WskSad = 0 AND WskRaty = 0 AND WskTytul = 0 THEN d.KwotaGITD

     WHEN WskSad = 1 AND KwotaSad IS NOT NULL AND WskRaty = 0 AND WskTytul = 0 THEN d.KwotaSad

     WHEN WskRaty = 1 AND d.KwotaRaty IS NOT NULL AND WskTytul = 0 THEN d.KwotaRaty

     WHEN WskTytul = 1 AND d.KwotaTytul IS NOT NULL THEN d.KwotaTytul END KwotaDecyzjiPoZmianach,
(SELECT SUM(w.Kwota)+sum(w.oplataKomornicza)+sum(w.prowizjaBankowa) FROM MDTWplatyWITD w WHERE w.NrDec = d.NrDec) Wplacono,
CASE(SELECT COUNT(*) FROM MDTRatyWITD r WHERE r.NrDec = d.NrDec) WHEN 0 THEN 0 WHEN 1 THEN 0 ELSE 1 END Raty,
 CASE WskWstrzymaj WHEN 1 THEN 'Decyzja wstrzymana. ' ELSE '' END
 +
 CASE WskGITD WHEN 1 THEN 'Odwołanie GITD. ' + ISNULL(WynikGITD, '') + CASE ISNULL(WynikGITD, '') WHEN '' THEN '' ELSE '. ' END ELSE '' END
 +
 CASE WskSad WHEN 1 THEN 'Postępowanie sądowe. ' + ISNULL(WynikSad, '') + CASE ISNULL(WynikSad, '') WHEN '' THEN '' ELSE '. ' END ELSE '' END
 +
 CASE WskRaty WHEN 1 THEN 'Wniosek o ulgę w spłacie. ' + ISNULL(WynikRaty, '') + CASE(SELECT COUNT(*) FROM MDTRatyWITD r WHERE r.NrDec = d.NrDec) WHEN 0 THEN '' WHEN 1 THEN '' ELSE ' Ilość rat: ' + CONVERT(VARCHAR, (SELECT COUNT(*) FROM MDTRatyWITD r WHERE r.NrDec = d.NrDec)) END ELSE '' END
      AS Uwagi
      from MDTDecyzjeWITD d, GetMDTDluznicyWITD l LEFT OUTER JOIN XSlMiast m ON l.NrMiasta = m.NrMiasta
where d.Dluznik = l.Symbol AND d.dataTytul>=@0 AND d.dataTytul<=@1
AND (WskTytul = 1 AND d.KwotaTytul IS NOT NULL)
AND WskWstrzymaj=0  ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)",
	"Dane", ds, dataOd, DbType.DateTime, 4, dataDo, DbType.DateTime, 4);
			// No primary key is set on "Dane", so duplicate NrDec rows are not rejected here.
			return ds;
		}
	}
}
