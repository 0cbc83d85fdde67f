/*
 * Reads and writes debt decision records in the MDTDecyzjeWITD table through the shared baza
 * helper. Two static queries load decisions with instalments or with enforcement titles into a
 * DataSet table keyed on NrDec. Each row is joined to its debtor from GetMDTDluznicyWITD and
 * carries payment totals computed in SQL. A third query builds a numbered print list of titles.
 * Instance methods read payment sums for the current nrDec, and Dopisz inserts the current field
 * values, first taking the next sequence number for the issue year from DajMaxNumerPorz when
 * asked. Queries pass their values as positional @n parameters, each given as a value, DbType and
 * size triplet.
 */
using System;
using System.Linq;
using System.Data;

using C1.Win.C1FlexGrid;

using Infra.Standardy;
using Infra.Formy;
using Infra.Kontrolki;
using Infra.Bazy;
using Infra.Konwersje;
using Infra.Bezpieczenstwo;
using Infra.Formatki;
using Infra.OknaWiadomosci;
using Infra.Obliczenia;

namespace Infra.Mandaty
{
	public partial class MDTDecyzjeWITD : IKlasaDziedzinowa
	{
		/// <summary>
		/// Fills table "MDTDecyzjeWITD" in ds with decisions flagged wskRaty=1 whose issue date
		/// lies in odDnia..doDnia inclusive, and returns the same ds. Zaplacono is a plain SUM and
		/// is NULL for a decision with no payments, while the other totals are wrapped in COALESCE
		/// to 0. With WskOdsetki=1, ZaplaconoBezRat and ZaplaconoWRatach take the principal of
		/// detail rows 'G' and 'R'. With WskOdsetki=0, the whole payment total goes to one of them,
		/// chosen by WskRaty. DoZaplaty is the current amount minus paid plus reminder costs, e.g.
		/// 500 − 200 + 30 = 330.
		/// </summary>
		public static DataSet DajRatyFrmMDTDecyzje(DataSet ds, DateTime odDnia, DateTime doDnia, int dluzRodzaj)
		{
			// Dates before 1 January 1753, the lowest value the SQL Server datetime type accepts,
			// are raised to it, so DateTime.MinValue becomes a usable lower bound instead of an
			// out-of-range parameter.
			odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
			doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));

			// terminPlatnosci picks an effective due date. With no GITD, instalment or court flag
			// it is TerminPlatnosci. With GITD alone it is DataGITD. With the court flag it is
			// DataSad. With instalments but no KwotaRaty it falls back to DataSad, then DataGITD,
			// then TerminPlatnosci. With KwotaRaty and exactly one MDTRatyWITD row it is that
			// row's DataRaty. A row matching no branch gets NULL, e.g. WskRaty=1, KwotaRaty set
			// and three instalment rows. The text from KlauzulaDluznicy is spliced in right after
			// the date condition and before ORDER BY, so it must be empty or extend the WHERE
			// condition.
			baza.PolDajDS_DA("select d.WskOdsetki, 0 Wybrana,\r\nd.dluznik, l.nzSkr DluznikNazwa, \r\nl.SyAnal, \r\nCASE (l.rodzPlat) WHEN '1' THEN 'Podmiot niebędący osobą fizyczną' WHEN '0' THEN 'Osoba fizyczna' ELSE l.RodzPlat END FormaPrawna,\r\nd.nrDec, (select count(*) from MDTUpomnieniaWITD u where u.nrdec=d.nrdec and u.aktywne=1) Upomnienie, d.nrPorz, d.dataWystawienia, d.dataOtrzymania, \r\nCASE WHEN (d.WskGITD=0 AND d.WskRaty=0 AND d.WskSad=0) THEN d.TerminPlatnosci\r\nWHEN (d.WskGITD=1 AND d.WskRaty=0 AND d.WskSad=0 AND d.DataGITD IS NULL) THEN NULL\r\nWHEN (d.WskGITD=1 AND d.WskRaty=0 AND d.WskSad=0 AND d.DataGITD IS NOT NULL) THEN d.DataGITD\r\nWHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NULL AND d.DataGITD IS NULL) THEN NULL\r\nWHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NULL AND d.DataGITD IS NOT NULL) THEN NULL\r\nWHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NOT NULL) THEN d.DataSad\r\nWHEN (d.WskRaty=1 AND d.KwotaRaty IS NULL AND d.DataSad IS NOT NULL) THEN d.DataSad\r\nWHEN (d.WskRaty=1 AND d.KwotaRaty IS NULL AND d.DataGITD IS NOT NULL) THEN d.DataGITD\r\nWHEN (d.WskRaty=1 AND d.KwotaRaty IS NULL) THEN d.TerminPlatnosci\r\nWHEN (d.WskRaty=1 AND d.KwotaRaty IS NOT NULL AND (select count(*) from MDTRatyWITD r Where r.NrDec=d.NrDec)=1) THEN (select DataRaty from MDTRatyWITD r Where r.NrDec=d.NrDec) \r\nWHEN (d.WskRaty=1 AND d.KwotaRaty IS NOT NULL AND (select count(*) from MDTRatyWITD r Where r.NrDec=d.NrDec)=1) THEN NULL END terminPlatnosci, \r\nd.kwotaDecyzji, \r\ndbo.MDTDecAktualnaKwotaWITD(d.NrDec) KwotaDecyzjiAkt,\r\nd.nrPary, d.nrKonta, d.wskGITD, d.dataWplGITD, d.dataRozstGITD, d.dataGITD, d.dataOtrzGITD, d.wynikGITD, d.nrDecGITD, d.kwotaGITD, d.wskSad, d.dataRozstSad, d.dataSad, d.wynikSad, d.kwotaSad, d.wskWstrzymaj, d.wskRaty, d.dataWplywuRaty, d.dataRozstRaty, d.wynikRaty, d.kwotaRaty, d.wskTytul, d.kwotaTytul, d.dataTytul, d.nrTyt, d.Uwagi, d.oper, d.dataCzas, (select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyWITD z where z.NrDec=d.NrDec) Zaplacono,\r\nCOALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws where (ws.RodzWplaty='R' OR ws.RodzWplaty='G') and ws.NrDec=d.NrDec), 0) ZaplaconoDecyzji,\r\nCOALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty in ('1', '2', '3') and ws.NrDec=d.NrDec), 0) ZaplaconoOplKom,\r\nCOALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty in ('1') and ws.NrDec=d.NrDec), 0) OpKomDec,\r\nCOALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty in ('2') and ws.NrDec=d.NrDec), 0) OpKomOds,\r\nCOALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty in ('3') and ws.NrDec=d.NrDec), 0) OpKomUpom,\r\nCOALESCE((select sum(z.prowizjaBankowa) from MDTWplatyWITD z where z.NrDec=d.NrDec), 0) ZaplaconoPrBank,\r\nCOALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty='U' and ws.NrDec=d.NrDec), 0) ZaplaconoUpomnienia,\r\nCOALESCE((select sum(ws.Odsetki) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty='O' and ws.NrDec=d.NrDec), 0) ZaplaconoOdsetki,\r\nCASE d.WskOdsetki WHEN 1 THEN COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty='G' and ws.NrDec=d.NrDec), 0)\r\nWHEN 0 THEN CASE d.WskRaty WHEN 0 THEN COALESCE((select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyWITD z where z.NrDec=d.NrDec), 0) WHEN 1 THEN 0 END END ZaplaconoBezRat,\r\nCASE d.WskOdsetki WHEN 1 THEN COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty='R' and ws.NrDec=d.NrDec), 0) \r\nWHEN 0 THEN CASE d.WskRaty WHEN 1 THEN COALESCE((select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyWITD z where z.NrDec=d.NrDec), 0) WHEN 0 THEN 0 END END ZaplaconoWRatach,\r\nCOALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty='N' and ws.NrDec=d.NrDec), 0) ZaplaconoNadplaty,\r\nCOALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec), 0) KosztUpomnien,\r\nCOALESCE((select sum(r.KwotaRaty) from MDTRatyWITD r where r.NrDec=d.NrDec), 0) SumaRat,\r\n(dbo.MDTDecAktualnaKwotaWITD(d.NrDec) - dbo.MDTDecZaplaconoWITD(d.NrDec) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec), 0)) DoZaplaty, \r\nDataUmorzenia, DataSkutCzyn\r\nfrom MDTDecyzjeWITD d, GetMDTDluznicyWITD l where d.dluznik=l.symbol AND d.wskRaty=1 AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1" + KlauzulaDluznicy(dluzRodzaj) + " ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzjeWITD", ds, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);
			// Keying on NrDec lets callers locate rows with Rows.Find. Setting the key throws if
			// the join returned the same NrDec twice, for instance when one debtor symbol matches
			// more than one GetMDTDluznicyWITD row.
			ds.Tables["MDTDecyzjeWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeWITD"].Columns["NrDec"] };
			
			return ds;
		}

		/// <summary>
		/// Runs the same column list and computed values as DajRatyFrmMDTDecyzje, with the same
		/// date clamp, debtor clause, ordering and NrDec key, but filtered on wskTytul=1. A change
		/// to the select list needs making in both queries so that both fill the table with the
		/// same columns.
		/// </summary>
		public static DataSet DajTytulFrmMDTDecyzje(DataSet ds, DateTime odDnia, DateTime doDnia, int dluzRodzaj)
		{
			odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
			doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));

			baza.PolDajDS_DA("select d.WskOdsetki, 0 Wybrana,\r\nd.dluznik, l.nzSkr DluznikNazwa, \r\nl.SyAnal, \r\nCASE (l.rodzPlat) WHEN '1' THEN 'Podmiot niebędący osobą fizyczną' WHEN '0' THEN 'Osoba fizyczna' ELSE l.RodzPlat END FormaPrawna,\r\nd.nrDec, (select count(*) from MDTUpomnieniaWITD u where u.nrdec=d.nrdec and u.aktywne=1) Upomnienie, d.nrPorz, d.dataWystawienia, d.dataOtrzymania, \r\nCASE WHEN (d.WskGITD=0 AND d.WskRaty=0 AND d.WskSad=0) THEN d.TerminPlatnosci\r\nWHEN (d.WskGITD=1 AND d.WskRaty=0 AND d.WskSad=0 AND d.DataGITD IS NULL) THEN NULL\r\nWHEN (d.WskGITD=1 AND d.WskRaty=0 AND d.WskSad=0 AND d.DataGITD IS NOT NULL) THEN d.DataGITD\r\nWHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NULL AND d.DataGITD IS NULL) THEN NULL\r\nWHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NULL AND d.DataGITD IS NOT NULL) THEN NULL\r\nWHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NOT NULL) THEN d.DataSad\r\nWHEN (d.WskRaty=1 AND d.KwotaRaty IS NULL AND d.DataSad IS NOT NULL) THEN d.DataSad\r\nWHEN (d.WskRaty=1 AND d.KwotaRaty IS NULL AND d.DataGITD IS NOT NULL) THEN d.DataGITD\r\nWHEN (d.WskRaty=1 AND d.KwotaRaty IS NULL) THEN d.TerminPlatnosci\r\nWHEN (d.WskRaty=1 AND d.KwotaRaty IS NOT NULL AND (select count(*) from MDTRatyWITD r Where r.NrDec=d.NrDec)=1) THEN (select DataRaty from MDTRatyWITD r Where r.NrDec=d.NrDec) \r\nWHEN (d.WskRaty=1 AND d.KwotaRaty IS NOT NULL AND (select count(*) from MDTRatyWITD r Where r.NrDec=d.NrDec)=1) THEN NULL END terminPlatnosci, \r\nd.kwotaDecyzji, \r\ndbo.MDTDecAktualnaKwotaWITD(d.NrDec) KwotaDecyzjiAkt,\r\nd.nrPary, d.nrKonta, d.wskGITD, d.dataWplGITD, d.dataRozstGITD, d.dataGITD, d.dataOtrzGITD, d.wynikGITD, d.nrDecGITD, d.kwotaGITD, d.wskSad, d.dataRozstSad, d.dataSad, d.wynikSad, d.kwotaSad, d.wskWstrzymaj, d.wskRaty, d.dataWplywuRaty, d.dataRozstRaty, d.wynikRaty, d.kwotaRaty, d.wskTytul, d.kwotaTytul, d.dataTytul, d.nrTyt, d.Uwagi, d.oper, d.dataCzas, (select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyWITD z where z.NrDec=d.NrDec) Zaplacono,\r\nCOALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws where (ws.RodzWplaty='R' OR ws.RodzWplaty='G') and ws.NrDec=d.NrDec), 0) ZaplaconoDecyzji,\r\nCOALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty in ('1', '2', '3') and ws.NrDec=d.NrDec), 0) ZaplaconoOplKom,\r\nCOALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty in ('1') and ws.NrDec=d.NrDec), 0) OpKomDec,\r\nCOALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty in ('2') and ws.NrDec=d.NrDec), 0) OpKomOds,\r\nCOALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty in ('3') and ws.NrDec=d.NrDec), 0) OpKomUpom,\r\nCOALESCE((select sum(z.prowizjaBankowa) from MDTWplatyWITD z where z.NrDec=d.NrDec), 0) ZaplaconoPrBank,\r\nCOALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty='U' and ws.NrDec=d.NrDec), 0) ZaplaconoUpomnienia,\r\nCOALESCE((select sum(ws.Odsetki) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty='O' and ws.NrDec=d.NrDec), 0) ZaplaconoOdsetki,\r\nCASE d.WskOdsetki WHEN 1 THEN COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty='G' and ws.NrDec=d.NrDec), 0)\r\nWHEN 0 THEN CASE d.WskRaty WHEN 0 THEN COALESCE((select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyWITD z where z.NrDec=d.NrDec), 0) WHEN 1 THEN 0 END END ZaplaconoBezRat,\r\nCASE d.WskOdsetki WHEN 1 THEN COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty='R' and ws.NrDec=d.NrDec), 0) \r\nWHEN 0 THEN CASE d.WskRaty WHEN 1 THEN COALESCE((select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyWITD z where z.NrDec=d.NrDec), 0) WHEN 0 THEN 0 END END ZaplaconoWRatach,\r\nCOALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty='N' and ws.NrDec=d.NrDec), 0) ZaplaconoNadplaty,\r\nCOALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec), 0) KosztUpomnien,\r\nCOALESCE((select sum(r.KwotaRaty) from MDTRatyWITD r where r.NrDec=d.NrDec), 0) SumaRat,\r\n(dbo.MDTDecAktualnaKwotaWITD(d.NrDec) - dbo.MDTDecZaplaconoWITD(d.NrDec) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=d.NrDec), 0)) DoZaplaty, \r\nDataUmorzenia, DataSkutCzyn\r\nfrom MDTDecyzjeWITD d, GetMDTDluznicyWITD l where d.dluznik=l.symbol AND d.wskTytul=1 AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1" + KlauzulaDluznicy(dluzRodzaj) + " ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzjeWITD", ds, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);
			ds.Tables["MDTDecyzjeWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeWITD"].Columns["NrDec"] };
			
			return ds;
		}

		/// <summary>
		/// Builds the printable list of titles. Lp numbers the rows by year of issue and then
		/// NrPorz, the order the output is sorted in.
		/// </summary>
		public static DataSet DajTytulyWydruk(DataSet ds, DateTime odDnia, DateTime doDnia)
		{
			// Same clamp to the datetime minimum as the form queries.
			odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
			doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));
			
			// Lp comes from ROW_NUMBER over the same ordering as the final ORDER BY, so the
			// numbers follow the printed row order. Dluznik joins nz1, nz2 and nz3 with '+', and
			// under SQL Server's default null handling a NULL in any part makes the whole name
			// NULL. Unlike the form queries, no debtor-type clause is added and no primary key is
			// set on the table.
			baza.PolDajDS_DA("select ROW_NUMBER() OVER (ORDER BY DATEPART(YEAR, d.DataWystawienia) ASC, CONVERT(INT, d.NrPorz) ASC) Lp, l.nz1+' '+l.nz2+' '+l.nz3 Dluznik, d.nrTyt Tytul, d.DataWystawienia DataDec, d.TerminPlatnosci TermPlat, d.kwotaTytul Kwota, d.NrDec from MDTDecyzjeWITD d, GetMDTDluznicyWITD l where d.dluznik=l.symbol AND d.wskTytul=1 AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1 ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzjeWITD", ds, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);
			return ds;
		}

		/// <summary>
		/// Returns the total paid on the current decision as computed by the database function
		/// dbo.MDTDecZaplaconoWITD, read from the first cell of a one-row DataTable.
		/// </summary>
		public decimal Zaplacono()
		{
			try {
				// Any exception gives 0. This covers a missing row for nrDec, where Rows[0]
				// throws, a NULL result, where ToString gives "" and Parse throws, or an error
				// raised by the query itself. A returned 0 therefore cannot be told apart from a
				// failure.
				return decimal.Parse(baza.PolDajDT_DA("select dbo.MDTDecZaplaconoWITD(d.NrDec) Zaplacono FROM MDTDecyzjeWITD d WHERE d.NrDec=@0", nrDec??(object)DBNull.Value, DbType.AnsiString, nrDec==null?1:nrDec.Length).Rows[0][0].ToString());
			} catch { return 0; }
		}

		/// <summary>
		/// Sums the principal (Naleznosc) booked as instalment payments 'R'.
		/// Interest is not included. When nothing is booked, SUM returns NULL, ToString gives "",
		/// Parse fails and the method returns 0.
		/// </summary>
		public decimal ZaplaconoWRatach()
		{
			try {
				return decimal.Parse(baza.PolDajDT_DA("select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty='R' and ws.NrDec=@0", nrDec??(object)DBNull.Value, DbType.AnsiString, nrDec==null?1:nrDec.Length).Rows[0][0].ToString());
			} catch { return 0; }
		}

		/// <summary>
		/// Highest sequence number issued in the given year, compared as an integer. For example,
		/// stored values "9" and "10" give 10. A year with no decisions gives 0, so numbering starts
		/// at 1; a failed query goes to the caller.
		/// </summary>
		public static int DajMaxNumerPorz(int rok)
		{
			return baza.PolDajInt("select COALESCE(max(CONVERT(INT, NrPorz)), 0) from MDTDecyzjeWITD where DATEPART(YEAR, DataWystawienia)=@0", rok, DbType.Int32, 4);
		}

		/// <summary>
		/// Inserts the current object's fields as a new row. When pobierzNrKol is true, OrderNumber
		/// is overwritten with the next free number for the issue year; otherwise the existing
		/// OrderNumber is stored as it is. Nothing is read back from the insert, so the method
		/// returns true whenever PolBezW returns.
		/// </summary>
		public bool Dopisz(bool pobierzNrKol)
		{
			// If the highest stored NrPorz in the issue year is 41, OrderNumber becomes "42", and
			// in a year with none it becomes "1". dataWystawienia.Value throws
			// InvalidOperationException when the issue date is null, so the date must be set
			// before a number is requested.
			if (pobierzNrKol) OrderNumber = (DajMaxNumerPorz(dataWystawienia.Value.Year)+1).ToString();

			// The 40 triplets bind to @0..@39 by position and must stay in the exact order of the
			// column list. DataCzas is filled by the server with GetDate(). A null value goes as
			// DBNull with size 1. Strings use their own length, dates 4 and flags 1. Amounts are
			// wrapped in DecimalParameter with the same arguments and size 5. Oper is taken from
			// permissions.Login, whose Length is read directly, so Login must not be null.
			baza.PolBezW("insert into MDTDecyzjeWITD(Dluznik, SySlow, SyKth, NrDec, NrPorz, DataWystawienia, DataWprowadzenia, DataOtrzymania, TerminPlatnosci, KwotaDecyzji, NrPary, NrKonta, WskGITD, DataWplGITD, DataRozstGITD, DataGITD, DataOtrzGITD, WynikGITD, NrDecGITD, KwotaGITD, WskSad, DataRozstSad, DataSad, WynikSad, KwotaSad, WskWstrzymaj, WskRaty, DataWplywuRaty, DataRozstRaty, WynikRaty, KwotaRaty, WskTytul, KwotaTytul, DataTytul, NrTyt, Uwagi, WskOdsetki, DataUmorzenia, DataSkutCzyn, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, @30, @31, @32, @33, @34, @35, @36, @37, @38, @39, GetDate())",
																				Debtor??(object)DBNull.Value, DbType.Int32, Debtor==null?1:4,
																				sySlow??(object)DBNull.Value, DbType.AnsiString, sySlow==null?1:sySlow.Length,
																				KthCode??(object)DBNull.Value, DbType.AnsiString, KthCode==null?1:KthCode.Length,
																				nrDec??(object)DBNull.Value, DbType.AnsiString, nrDec==null?1:nrDec.Length,
																				OrderNumber??(object)DBNull.Value, DbType.AnsiString, OrderNumber==null?1:OrderNumber.Length,
																				dataWystawienia??(object)DBNull.Value, DbType.DateTime, dataWystawienia==null?1:4,
																				dataWprowadzenia??(object)DBNull.Value, DbType.DateTime, dataWprowadzenia==null?1:4,
																				dataOtrzymania??(object)DBNull.Value, DbType.DateTime, dataOtrzymania==null?1:4,
																				terminPlatnosci??(object)DBNull.Value, DbType.DateTime, terminPlatnosci==null?1:4,
																				new DecimalParameter(DecisionAmount??(object)DBNull.Value, 8, 2), DbType.Decimal, 5,
																				nrPary??(object)DBNull.Value, DbType.AnsiString, nrPary==null?1:nrPary.Length,
																				nrKonta??(object)DBNull.Value, DbType.AnsiString, nrKonta==null?1:nrKonta.Length,
																				wskGITD??(object)DBNull.Value, DbType.Boolean, wskGITD==null?1:1,
																				dataWplGITD??(object)DBNull.Value, DbType.DateTime, dataWplGITD==null?1:4,
																				dataRozstGITD??(object)DBNull.Value, DbType.DateTime, dataRozstGITD==null?1:4,
																				dataGITD??(object)DBNull.Value, DbType.DateTime, dataGITD==null?1:4,
																				dataOtrzGITD??(object)DBNull.Value, DbType.DateTime, dataOtrzGITD==null?1:4,
																				wynikGITD??(object)DBNull.Value, DbType.AnsiString, wynikGITD==null?1:wynikGITD.Length,
																				nrDecGITD??(object)DBNull.Value, DbType.AnsiString, nrDecGITD==null?1:nrDecGITD.Length,
																				new DecimalParameter(kwotaGITD??(object)DBNull.Value, 8, 2), DbType.Decimal, 5,
																				CourtIndicator??(object)DBNull.Value, DbType.Boolean, CourtIndicator==null?1:1,
																				dataRozstSad??(object)DBNull.Value, DbType.DateTime, dataRozstSad==null?1:4,
																				dataSad??(object)DBNull.Value, DbType.DateTime, dataSad==null?1:4,
																				CourtResult??(object)DBNull.Value, DbType.AnsiString, CourtResult==null?1:CourtResult.Length,
																				new DecimalParameter(CourtAmount??(object)DBNull.Value, 8, 2), DbType.Decimal, 5,
																				SuspendIndicator??(object)DBNull.Value, DbType.Boolean, SuspendIndicator==null?1:1,
																				wskRaty??(object)DBNull.Value, DbType.Boolean, wskRaty==null?1:1,
																				dataWplywuRaty??(object)DBNull.Value, DbType.DateTime, dataWplywuRaty==null?1:4,
																				dataRozstRaty??(object)DBNull.Value, DbType.DateTime, dataRozstRaty==null?1:4,
																				wynikRaty??(object)DBNull.Value, DbType.AnsiString, wynikRaty==null?1:wynikRaty.Length,
																				new DecimalParameter(kwotaRaty??(object)DBNull.Value, 8, 2), DbType.Decimal, 5,
																				wskTytul??(object)DBNull.Value, DbType.Boolean, wskTytul==null?1:1,
																				new DecimalParameter(kwotaTytul??(object)DBNull.Value, 8, 2), DbType.Decimal, 5,
																				dataTytul??(object)DBNull.Value, DbType.DateTime, dataTytul==null?1:4,
																				TitleNumber??(object)DBNull.Value, DbType.AnsiString, TitleNumber==null?1:TitleNumber.Length,
																				Remarks??(object)DBNull.Value, DbType.AnsiString, Remarks==null?1:Remarks.Length,
																				InterestIndicator??(object)DBNull.Value, DbType.Boolean, InterestIndicator==null?1:1,
																				dataUmorzenia??(object)DBNull.Value, DbType.DateTime, dataUmorzenia==null?1:4,
																				dataSkutCzyn??(object)DBNull.Value, DbType.DateTime, dataSkutCzyn==null?1:4,
																				permissions.Login, DbType.AnsiString, permissions.Login.Length);
			// Success here only means PolBezW returned; any error it raises is not caught in this
			// method.
			return true;
		}
	}
}
