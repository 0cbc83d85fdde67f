/*
 * Reads and writes rows of MDTDecyzje, the decision table, through the shared `baza` object that
 * every method here uses. Two static queries load decisions that have `wskTytul=1` into a caller's
 * DataSet: a wide one with computed due dates and paid amounts, and a narrow numbered one for
 * printing. Both use the same inclusive issue-date range and the same year-then-number order. The
 * instance methods read this decision's paid totals by `nrDec`. `Dopisz` inserts the current field
 * values, first taking the next yearly sequence number from `DajMaxNumerPorz` when asked.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using Infra.Standardy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Obliczenia;
using Infra.Tekstowe;
using Infra.Widoki;
using Infra.Formy;

namespace Infra.Mandaty
{
	public partial class MDTDecyzje: IKlasaDziedzinowa
	{
		#region użycie statyczne
		/// <summary>
		/// Fills table "MDTDecyzje" in `ds` with decisions issued between `odDnia` and `doDnia`,
		/// both ends included. Each row is joined to its debtor through `dluznik=l.symbol`.
		/// `KlauzulaDluznicy(dluzRodzaj)` is appended as SQL text after the date conditions. The
		/// `terminPlatnosci` column is chosen by the first matching WHEN. For example, `WskGITD=1`,
		/// `WskRaty=0`, `WskSad=0` and a set `DataGITD` gives `DataGITD`. With `WskRaty=1`, a set
		/// `KwotaRaty` and exactly one MDTRaty row, it gives that row's `DataRaty`.
		/// </summary>
		public static DataSet DajTytulFrmMDTDecyzje(DataSet ds, DateTime odDnia, DateTime doDnia, int dluzRodzaj)
		{
			// Each bound is passed through `Math2.Max` against the lower limit of SQL Server's
			// `datetime` type, so a `DateTime.MinValue` bound is not sent to the server.
			odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
			doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));
			// Each parameter follows the SQL text, table name and DataSet as a triple of value,
			// DbType and size. `DoZaplaty` is the current amount minus `MDTDecZaplacono` plus all
			// reminder costs, for example 500 - 200 + 20 = 320. The sums wrapped in COALESCE give
			// 0 when there are no payment rows, but plain `Zaplacono` stays NULL. With
			// `WskOdsetki=0`, the whole MDTWplaty total lands in `ZaplaconoBezRat` or
			// `ZaplaconoWRatach`, depending on `WskRaty`, and the other column gets 0.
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
from MDTDecyzje d, MDTDluznicy l where d.dluznik=l.symbol AND d.wskTytul=1 AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1" + KlauzulaDluznicy(dluzRodzaj) + " ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzje", ds, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);

			// Keying the table on NrDec lets callers find a decision with `Rows.Find`. ADO.NET
			// throws here if the loaded rows hold a duplicate or null NrDec.
			ds.Tables["MDTDecyzje"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzje"].Columns["NrDec"] };

			// The DataSet returned is the same instance the caller passed in, now holding the
			// filled table.
			return ds;
		}

		/// <summary>
		/// Loads the printout rows into table "MDTDecyzje" of `ds`, using the same title flag,
		/// inclusive date range and order as `DajTytulFrmMDTDecyzje`. `Dluznik` is built from
		/// `nz1`, `nz2` and `nz3` joined by single spaces.
		/// </summary>
		public static DataSet DajTytulyWydruk(DataSet ds, DateTime odDnia, DateTime doDnia)
		{
			// Raises both bounds the same way as the form query does, so the two lists cover the
			// same rows.
			odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
			doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));
			// Lp numbers rows by year of issue and then NrPorz, following the printed order.
			baza.PolDajDS_DA(@"select ROW_NUMBER() OVER (ORDER BY DATEPART(YEAR, d.DataWystawienia) ASC, CONVERT(INT, d.NrPorz) ASC) Lp, l.nz1+' '+l.nz2+' '+l.nz3 Dluznik, d.nrTyt Tytul, d.DataWystawienia DataDec, d.TerminPlatnosci TermPlat, d.kwotaTytul Kwota, d.NrDec from MDTDecyzje d, MDTDluznicy l where d.dluznik=l.symbol AND d.wskTytul=1 AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1 ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzje", ds, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);

			// Unlike the form query, this one sets no primary key on the filled table.
			return ds;
		}

		/// <summary>
		/// Returns the total paid on this decision as computed by the database function
		/// `MDTDecZaplacono` for the current `nrDec`.
		/// </summary>
		public decimal Zaplacono()
		{
			// Any failure returns 0. This covers a database error, no matching row
			// (IndexOutOfRange on `Rows[0]`) and a NULL result, whose `ToString()` is an empty
			// string that `decimal.Parse` rejects.
			try
			{
				// A null `nrDec` is sent as DBNull with size 1. The comparison then matches no
				// row, so the method returns 0.
				return decimal.Parse(baza.PolDajDT_DA("select dbo.MDTDecZaplacono(d.NrDec) Zaplacono FROM MDTDecyzje d WHERE d.NrDec=@0", nrDec == null ? DBNull.Value : (object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length).Rows[0][0].ToString());
			}
			catch
			{
				return 0;
			}
		}

		/// <summary>
		/// Sums `Naleznosc` of this decision's payment details of kinds 'R' and '1' from
		/// `MDTWplatySzczegolyWITD`. The `ZaplaconoWRatach` column of `DajTytulFrmMDTDecyzje` uses
		/// a different table and kind set, so the two values need not agree.
		/// </summary>
		public decimal ZaplaconoWRatach()
		{
			// SUM over no rows yields NULL, which fails to parse and falls into the catch. A
			// decision with no such payments therefore reads as 0, the same as a query error.
			try
			{
				return decimal.Parse(baza.PolDajDT_DA("select sum(ws.Naleznosc) from MDTWplatySzczegolyWITD ws where ws.RodzWplaty IN ('R', '1') and ws.NrDec=@0", nrDec == null ? DBNull.Value : (object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length).Rows[0][0].ToString());
			}
			catch
			{
				return 0;
			}
		}

		/// <summary>
		/// Returns the highest sequence number used in the given year of issue, or 0 when the year
		/// has none, so the first decision of a year gets number 1. A failed query throws.
		/// </summary>
		public static int DajMaxNumerPorz(int rok)
		{
			// CONVERT to INT makes the max numeric rather than textual, and throws if any
			// NrPorz in that year is not a whole number; the error goes to the caller.
			return baza.PolDajInt("select COALESCE(max(CONVERT(INT, NrPorz)), 0) from MDTDecyzje where DATEPART(YEAR, DataWystawienia)=@0", rok, DbType.Int32, 4);
		}
		#endregion

		#region użycie obiektowe
		//dodane przez generatora: Dopisz - polecenia insert ... values
		public bool Dopisz(Boolean pobierzNrKol)
		{
			// When asked, the new number is one more than the highest used in the issue year, for
			// example 41 when 40 is the highest, or 1 in a year with none. It is read from
			// `dataWystawienia.Value`, so the issue date must be set before calling with `true`.
			if (pobierzNrKol)
				this.nrPorz = (DajMaxNumerPorz(this.dataWystawienia.Value.Year) + 1).ToString();

			// Parameter positions @0 to @37 must stay in the same order as the column list, 38
			// values in all. `Oper` takes `upr.Login` and `DataCzas` is set by the server's
			// GetDate(). Every nullable field is sent as DBNull with size 1 when empty. Otherwise
			// integers and dates use size 4, flags size 1, strings their length, and decimals go
			// through `DecimalParameter` with size 5.
			baza.PolBezW(@"insert into MDTDecyzje(Dluznik, NrDec, NrPorz, DataWystawienia, DataWprowadzenia, DataOtrzymania, TerminPlatnosci, KwotaDecyzji, NrPary, NrKonta, WskGITD, DataWplGITD, DataRozstGITD, DataGITD, DataOtrzGITD, WynikGITD, NrDecGITD, KwotaGITD, WskSad, DataRozstSad, DataSad, WynikSad, KwotaSad, WskWstrzymaj, WskRaty, DataWplywuRaty, DataRozstRaty, WynikRaty, KwotaRaty, WskTytul, KwotaTytul, DataTytul, NrTyt, Uwagi, WskOdsetki, DataUmorzenia, DataSkutCzyn, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, @30, @31, @32, @33, @34, @35, @36, @37, GetDate())",
this.dluznik == null ? DBNull.Value : (object)this.dluznik, System.Data.DbType.Int32, this.dluznik == null ? 1 : 4, this.nrDec==null ? DBNull.Value : (object)this.nrDec, System.Data.DbType.AnsiString, this.nrDec == null ? 1 : this.nrDec.Length, this.nrPorz==null ? DBNull.Value : (object)this.nrPorz, System.Data.DbType.AnsiString, this.nrPorz == null ? 1 : this.nrPorz.Length, this.dataWystawienia == null ? DBNull.Value : (object)this.dataWystawienia, System.Data.DbType.DateTime, this.dataWystawienia == null ? 1 : 4, this.dataWprowadzenia == null ? DBNull.Value : (object)this.dataWprowadzenia, System.Data.DbType.DateTime, this.dataWprowadzenia == null ? 1 : 4, this.dataOtrzymania == null ? DBNull.Value : (object)this.dataOtrzymania, System.Data.DbType.DateTime, this.dataOtrzymania == null ? 1 : 4, this.terminPlatnosci == null ? DBNull.Value : (object)this.terminPlatnosci, System.Data.DbType.DateTime, this.terminPlatnosci == null ? 1 : 4, new DecimalParameter(this.kwotaDecyzji == null ? DBNull.Value : (object)this.kwotaDecyzji, 8, 2), System.Data.DbType.Decimal, 5, this.nrPary==null ? DBNull.Value : (object)this.nrPary, System.Data.DbType.AnsiString, this.nrPary == null ? 1 : this.nrPary.Length, this.nrKonta==null ? DBNull.Value : (object)this.nrKonta, System.Data.DbType.AnsiString, this.nrKonta == null ? 1 : this.nrKonta.Length, this.wskGITD == null ? DBNull.Value : (object)this.wskGITD, System.Data.DbType.Boolean, this.wskGITD == null ? 1 : 1, this.dataWplGITD == null ? DBNull.Value : (object)this.dataWplGITD, System.Data.DbType.DateTime, this.dataWplGITD == null ? 1 : 4, this.dataRozstGITD == null ? DBNull.Value : (object)this.dataRozstGITD, System.Data.DbType.DateTime, this.dataRozstGITD == null ? 1 : 4, this.dataGITD == null ? DBNull.Value : (object)this.dataGITD, System.Data.DbType.DateTime, this.dataGITD == null ? 1 : 4, this.dataOtrzGITD == null ? DBNull.Value : (object)this.dataOtrzGITD, System.Data.DbType.DateTime, this.dataOtrzGITD == null ? 1 : 4, this.wynikGITD==null ? DBNull.Value : (object)this.wynikGITD, System.Data.DbType.AnsiString, this.wynikGITD == null ? 1 : this.wynikGITD.Length, this.nrDecGITD==null ? DBNull.Value : (object)this.nrDecGITD, System.Data.DbType.AnsiString, this.nrDecGITD == null ? 1 : this.nrDecGITD.Length, new DecimalParameter(this.kwotaGITD == null ? DBNull.Value : (object)this.kwotaGITD, 8, 2), System.Data.DbType.Decimal, 5, this.wskSad == null ? DBNull.Value : (object)this.wskSad, System.Data.DbType.Boolean, this.wskSad == null ? 1 : 1, this.dataRozstSad == null ? DBNull.Value : (object)this.dataRozstSad, System.Data.DbType.DateTime, this.dataRozstSad == null ? 1 : 4, this.dataSad == null ? DBNull.Value : (object)this.dataSad, System.Data.DbType.DateTime, this.dataSad == null ? 1 : 4, this.wynikSad==null ? DBNull.Value : (object)this.wynikSad, System.Data.DbType.AnsiString, this.wynikSad == null ? 1 : this.wynikSad.Length, new DecimalParameter(this.kwotaSad == null ? DBNull.Value : (object)this.kwotaSad, 8, 2), System.Data.DbType.Decimal, 5, this.wskWstrzymaj == null ? DBNull.Value : (object)this.wskWstrzymaj, System.Data.DbType.Boolean, this.wskWstrzymaj == null ? 1 : 1, this.wskRaty == null ? DBNull.Value : (object)this.wskRaty, System.Data.DbType.Boolean, this.wskRaty == null ? 1 : 1, this.dataWplywuRaty == null ? DBNull.Value : (object)this.dataWplywuRaty, System.Data.DbType.DateTime, this.dataWplywuRaty == null ? 1 : 4, this.dataRozstRaty == null ? DBNull.Value : (object)this.dataRozstRaty, System.Data.DbType.DateTime, this.dataRozstRaty == null ? 1 : 4, this.wynikRaty==null ? DBNull.Value : (object)this.wynikRaty, System.Data.DbType.AnsiString, this.wynikRaty == null ? 1 : this.wynikRaty.Length, new DecimalParameter(this.kwotaRaty == null ? DBNull.Value : (object)this.kwotaRaty, 8, 2), System.Data.DbType.Decimal, 5, this.wskTytul == null ? DBNull.Value : (object)this.wskTytul, System.Data.DbType.Boolean, this.wskTytul == null ? 1 : 1, new DecimalParameter(this.kwotaTytul == null ? DBNull.Value : (object)this.kwotaTytul, 8, 2), System.Data.DbType.Decimal, 5, this.dataTytul == null ? DBNull.Value : (object)this.dataTytul, System.Data.DbType.DateTime, this.dataTytul == null ? 1 : 4, this.nrTyt==null ? DBNull.Value : (object)this.nrTyt, System.Data.DbType.AnsiString, this.nrTyt == null ? 1 : this.nrTyt.Length, this.uwagi == null ? DBNull.Value : (object)this.uwagi, System.Data.DbType.AnsiString, this.uwagi == null ? 1 : this.uwagi.Length, this.wskOdsetki == null ? DBNull.Value : (object)this.wskOdsetki, System.Data.DbType.Boolean, this.wskOdsetki == null ? 1 : 1, this.dataUmorzenia == null ? DBNull.Value : (object)this.dataUmorzenia, System.Data.DbType.DateTime, this.dataUmorzenia == null ? 1 : 4, this.dataSkutCzyn == null ? DBNull.Value : (object)this.dataSkutCzyn, System.Data.DbType.DateTime, this.dataSkutCzyn == null ? 1 : 4, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
			// The method has no path that returns false. It returns true whenever `PolBezW`
			// returns normally.
			return true;
		}
		#endregion
	}
}
