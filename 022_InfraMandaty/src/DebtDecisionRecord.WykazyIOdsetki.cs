/*
 * Builds the debt-decision tables that forms, reports and printouts read. Each DataSet loader
 * sends one SQL query through baza.PolDajDS_DA into table MDTDecyzjeW of the passed DataSet, then
 * keys that table on NrDec so rows can be looked up by decision number. Date arguments travel as
 * DateTime parameters of size 4. The period loaders first raise both bounds to the datetime floor,
 * then keep decisions whose issue date lies between them, both ends included. Each loader sorts by
 * issue year and then by NrPorz read as an integer, so NrPorz must convert to INT.
 * KlauzulaDluznicy supplies the optional debtor filter for the form loader, and
 * DajStawkeOdsetekDlaDecyzji looks up the interest rate for one decision.
 */
using System;
using System.Linq;
using Infra.Bazy;
using Infra.Formy;
using System.Linq.Expressions;
using Infra.Standardy;
using Infra.XStd;
using NFK;
using OKMDT;
using System.Data;
using Infra.Raporty;
using Infra.Obliczenia;
using System.Windows.Forms;
using Infra;
using ETwZarzadDrogowy;
using Infra.XFormatki.Edytacja;

namespace Infra.Mandaty
{
    public partial class DebtDecisionRecord : IKlasaDziedzinowa
    {
        /// <summary>
        /// Loads the interest-bearing decisions (WskOdsetki=1) that are overdue and not fully paid
        /// on naDzien. The split payment totals, bank commission and reminder costs count only rows
        /// dated on or before naDzien, but Zaplacono and SumaRat still cover all time. DoZaplaty is
        /// the on-date amount minus the on-date payments plus the reminder costs issued by naDzien.
        /// </summary>
        public static DataSet DajPrzeterminowaneRptOdsetki(DataSet ds, DateTime naDzien)
        {
            // A row qualifies through any of four branches. Each needs that branch's amount plus
            // reminder costs issued by naDzien to exceed MDTDecZaplaconoNaDzienW. The branches
            // are: TerminPlatnosci before naDzien with WskGITD=0 or DataWplGITD after it; DataGITD
            // before naDzien with KwotaGITD; DataSad before naDzien with KwotaSad; or an
            // instalment dated before naDzien, using the instalments due so far. The first two
            // also need WskSad=0 or DataRozstSad after naDzien. The first three need WskRaty=0, a
            // NULL KwotaRaty, a NULL DataRozstRaty, or an instalment after naDzien. E.g. 500 plus
            // a 20 reminder against 480 paid qualifies.
            baza.PolDajDS_DA("SELECT d.WskOdsetki,\r\n0 Wybrana, d.dluznik, l.nzSkr DluznikNazwa, d.nrDec, (select count(*) from MDTUpomnieniaW u1 where u1.nrdec=d.nrdec and u1.aktywne=1) Upomnienie, d.nrPorz, d.dataWystawienia, d.dataOtrzymania, d.terminPlatnosci, d.kwotaDecyzji, d.nrPary, d.nrKonta, d.wskGITD, d.dataWplGITD, d.dataRozstGITD, d.dataGITD, d.dataOtrzGITD, d.wynikGITD, d.nrDecGITD, d.kwotaGITD, d.wskSad, d.dataRozstSad, d.dataSad, d.wynikSad, d.kwotaSad, d.wskWstrzymaj, d.wskRaty, d.dataWplywuRaty, d.dataRozstRaty, d.wynikRaty, d.kwotaRaty, d.wskTytul, d.kwotaTytul, d.dataTytul, d.nrTyt, d.Uwagi, d.oper, d.dataCzas, (select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyW z where z.NrDec=d.NrDec) Zaplacono,\r\nCOALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws, MDTWplatyW wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and (ws.RodzWplaty='R' OR ws.RodzWplaty='G') and ws.NrDec=d.NrDec), 0) ZaplaconoDecyzji,\r\nCOALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyW ws, MDTWplatyW wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty in ('1', '2', '3') and ws.NrDec=d.NrDec), 0) ZaplaconoOplKom,\r\nCOALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyW ws, MDTWplatyW wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty = '1' and ws.NrDec=d.NrDec), 0) ZaplaconoOplKomDec,\r\nCOALESCE((select sum(z.prowizjaBankowa) from MDTWplatyW z where z.NrDec=d.NrDec and z.Data<=@0), 0) ZaplaconoPrBank,\r\nCOALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws, MDTWplaty wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='U' and ws.NrDec=d.NrDec), 0) ZaplaconoUpomnienia,\r\nCOALESCE((select sum(ws.Odsetki) from MDTWplatySzczegolyW ws, MDTWplaty wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='O' and ws.NrDec=d.NrDec), 0) ZaplaconoOdsetki,\r\nCOALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws, MDTWplaty wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='G' and ws.NrDec=d.NrDec), 0) ZaplaconoBezRat,\r\nCOALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws, MDTWplaty wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='R' and ws.NrDec=d.NrDec), 0) ZaplaconoWRatach,\r\nCOALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws, MDTWplaty wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='N' and ws.NrDec=d.NrDec), 0) ZaplaconoNadplaty,\r\nCOALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0) KosztUpomnien,\r\nCOALESCE((select sum(r.KwotaRaty) from MDTRatyW r where r.NrDec=d.NrDec), 0) SumaRat,\r\n(dbo.MDTDecAktualnaKwotaNaDzienW(d.NrDec, @0) - dbo.MDTDecZaplaconoNaDzienW(d.NrDec, @0) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)) DoZaplaty, \r\nDataUmorzenia, DataSkutCzyn\r\nFROM GetMDTDluznicyW l, MDTDecyzjeW d WHERE d.WskOdsetki=1 AND d.dluznik=l.symbol AND\r\n(\r\n((d.WskGITD=0 OR (d.WskGITD=1 AND d.DataWplGITD>@0)) AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL) OR (d.WskRaty=1 AND ((SELECT MAX(r.DataRaty) FROM MDTRatyW r WHERE d.NrDec=r.NrDec AND r.DataRaty>@0)>@0)) OR d.DataRozstRaty IS NULL) AND (d.WskSad=0 OR (d.WskSad=1 AND d.DataRozstSad IS NOT NULL AND d.DataRozstSad>@0)) AND (d.TerminPlatnosci IS NOT NULL AND d.TerminPlatnosci<@0) AND d.KwotaDecyzji + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)>dbo.MDTDecZaplaconoNaDzienW(d.NrDec, @0))\r\nOR \r\n(d.WskGITD=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL) OR (d.WskRaty=1 AND ((SELECT MAX(r.DataRaty) FROM MDTRatyW r WHERE d.NrDec=r.NrDec AND r.DataRaty>@0)>@0)) OR d.DataRozstRaty IS NULL) AND (d.WskSad=0 OR (d.WskSad=1 AND d.DataRozstSad IS NOT NULL AND d.DataRozstSad>@0)) AND d.DataGITD IS NOT NULL AND d.DataGITD<@0 AND d.KwotaGITD + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)>dbo.MDTDecZaplaconoNaDzienW(d.NrDec, @0))\r\nOR\r\n(d.WskSad=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL) OR (d.WskRaty=1 AND ((SELECT MAX(r.DataRaty) FROM MDTRatyW r WHERE d.NrDec=r.NrDec AND r.DataRaty>@0)>@0)) OR d.DataRozstRaty IS NULL) AND d.DataSad IS NOT NULL AND d.DataSad<@0 AND d.KwotaSad + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)>dbo.MDTDecZaplaconoNaDzienW(d.NrDec, @0))\r\nOR\r\n(d.WskRaty=1 AND (SELECT MAX(r.DataRaty) FROM MDTRatyW r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0)<@0) AND ISNULL((SELECT SUM(r.KwotaRaty) FROM MDTRatyW r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0), 0) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)>dbo.MDTDecZaplaconoNaDzienW(d.NrDec, @0)) ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzjeW", ds, naDzien, DbType.DateTime, 4);
            // The key lets callers use Rows.Find by decision number. It requires each NrDec to
            // appear once in the result, since a DataTable rejects a primary key over duplicate
            // values.
            ds.Tables["MDTDecyzjeW"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeW"].Columns["NrDec"] };
            return ds;
        }
        public static Decimal DajStawkeOdsetekDlaDecyzji(string nrDec)
        {
            // Any failure returns 0, so a missing decision, a missing rate row (Rows[0] throws), a
            // NULL rate or a parse error are all reported as a zero rate. The reference date is
            // dataRozstGITD when nrDecGITD is non-empty, otherwise DataWystawienia. The rate
            // chosen is the row of the configured rate kind ('100Odsetki' in MDTParGlob) whose
            // DataOd is the latest one before the reference date plus one day, and which is also
            // before the reference date plus one day. nrDec is passed twice because the query uses @0
            // and @1 separately. Decimal.Parse uses the current culture, so the decimal separator
            // in the stored text must match it.
            try { return Decimal.Parse(baza.PolDajDT_DA(@"select stawka from XSlOdsetek xOds
		WHERE DataOd<DATEADD(dd,1,(select case 
						when ec.nrDecGITD<>'' then dataRozstGITD
						else ec.DataWystawienia
						end NrDec 
					from MDTDecyzjeW ec where ec.NrDec=@0)) 
		and DataOd>=(select top(1) DataOd from XSlOdsetek 
						where DataOd<DATEADD(dd,1,(select case 
													when ec.nrDecGITD<>'' then dataRozstGITD
													else ec.DataWystawienia
													end NrDec 
												from MDTDecyzjeW ec where ec.NrDec=@1)) 
							and RodzajStawek=(SELECT TekstParam from MDTParGlob where SyParam='100Odsetki')
						order by DataOd desc)
		and RodzajStawek=(SELECT TekstParam from MDTParGlob where SyParam='100Odsetki')", nrDec, System.Data.DbType.String, nrDec.Length, nrDec, System.Data.DbType.String, nrDec.Length).Rows[0][0].ToString()); } catch { return 0; }
        }
        /// <summary>
        /// Returns a WHERE fragment on the debtor alias l. A value of 1 keeps debtors whose Poczta
        /// is not 'ZAGRANICA', 2 keeps only 'ZAGRANICA', and 0 adds nothing. Under SQL comparison
        /// rules a NULL Poczta passes neither 1 nor 2. The fragment starts with " AND", so it must
        /// follow an existing condition.
        /// </summary>
        private static string KlauzulaDluznicy(int dluzRodzaj)
        {
            switch (dluzRodzaj)
            {
                case 0:
                    return "";
                case 1:
                    return " AND l.Poczta<>'ZAGRANICA'";
                case 2:
                    return " AND l.Poczta='ZAGRANICA'";
            }
            // Any value other than 0, 1 or 2 lands here and, like 0, applies no filter.
            return "";
        }
        /// <summary>
        /// Loads every decision issued from odDnia to doDnia for the decisions form, narrowed by
        /// dluzRodzaj, with payment totals and reminder costs taken over all time rather than to a
        /// date. DoZaplaty is MDTDecAktualnaKwotaW minus MDTDecZaplaconoW plus every reminder cost.
        /// The LEFT JOIN keeps decisions with no matching MDTZarzDrog row, giving ZarzDrogiOpis ''.
        /// Inside the payment subqueries the alias z is rebound to MDTWplatyW, hiding the outer z.
        /// </summary>
        public static DataSet DajWszystkoFrmMDTDecyzje(DataSet ds, DateTime odDnia, DateTime doDnia, int dluzRodzaj)
        {
            // SQL Server's datetime type cannot hold dates before 1753, so an earlier bound such
            // as DateTime.MinValue is raised to that floor before being sent.
            odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
            doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));
            // terminPlatnosci is the effective deadline. A court case shows DataSad, else
            // DataGITD, else TerminPlatnosci; a GITD-only case shows DataGITD, else
            // TerminPlatnosci; any WskRaty=1 decision shows NULL. When WskOdsetki=1,
            // ZaplaconoBezRat and ZaplaconoWRatach come from detail rows 'G' and 'R'. When it is
            // 0, the whole payment total goes to one of them by WskRaty, e.g. 300 paid with
            // WskRaty=0 gives 300 and 0. The filter fragment is spliced in before ORDER BY.
            baza.PolDajDS_DA(@"select d.WskOdsetki, 0 Wybrana,
d.dluznik, 
l.nzSkr DluznikNazwa, 
d.nrDec, 
(select count(*) from MDTUpomnieniaW u where u.nrdec=d.nrdec and u.aktywne=1) Upomnienie, 
d.nrPorz, 
d.dataWystawienia, 
d.dataOtrzymania, 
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
COALESCE(z.PodmZarz, '') ZarzDrogiOpis,
d.oper, 
d.dataCzas, 
COALESCE((select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyW z where z.NrDec=d.NrDec), 0) Zaplacono,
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
from MDTDecyzjeW d LEFT OUTER JOIN MDTZarzDrog z ON d.ZarzDrogi=z.IdPodm, GetMDTDluznicyW l where d.dluznik=l.symbol AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1" + KlauzulaDluznicy(dluzRodzaj) + " ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzjeW", ds, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);
            ds.Tables["MDTDecyzjeW"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeW"].Columns["NrDec"] };
            return ds;
        }
        /// <summary>
        /// Loads the printable list of decisions issued in the period. It holds the debtor name
        /// from nz1, nz2 and nz3 joined with spaces, the address, the amount, and the issue and
        /// receipt dates renamed DataDec and DataOdb.
        /// </summary>
        public static DataSet DajWszystkoFrmMDTDecyzjeWydruk(DataSet ds, DateTime odDnia, DateTime doDnia)
        {
            odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
            doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));
            // Debtors whose Poczta is 'ZAGRANICA' get an empty city. The LEFT JOIN keeps debtors
            // with no XSlMiast match, whose city comes back NULL. Lp comes from ROW_NUMBER over
            // NrPorz converted to INT.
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
from MDTDecyzjeW d, GetMDTDluznicyW l LEFT OUTER JOIN XSlMiast m ON l.NrMiasta=m.NrMiasta
where d.Dluznik=l.Symbol AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1  ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzjeW", ds, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);
            ds.Tables["MDTDecyzjeW"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeW"].Columns["NrDec"] };
            return ds;
        }
        /// <summary>
        /// Loads the period register of all decisions issued from odDnia to doDnia. It holds the
        /// debtor address, the deadline that applies on doDnia, a status sentence and the active
        /// reminder cost. Here an empty Poczta prints 'ZAGRANICA' in place of the city name.
        /// </summary>
        public static DataSet DajWszystkoFrmMDTDecyzjeOkresWydruk(DataSet ds, DateTime odDnia, DateTime doDnia)
        {
            // Same datetime floor as in the form loader, for both bounds.
            odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
            doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));
            // TerminPlatnosci for the register is built from the first matching rule. For
            // instalments, if payments to date are below the instalments due before doDnia, it
            // shows the last missed instalment date; otherwise it shows the next instalment after
            // doDnia. A suspended decision or one with an enforcement title gets NULL. If the
            // decision has no payments, the sum of payments counts as 0.
            // Info joins one sentence per active flag, adding each result text followed by ". "
            // only when that text is non-empty. Upom is a scalar subquery, so it expects at most
            // one active reminder per decision. Odsetki is a constant 0 so this table has the same
            // columns as the unpaid-decisions register.
            baza.PolDajDS_DA(@"select ROW_NUMBER() OVER (ORDER BY CONVERT(INT, d.NrPorz) ASC) Lp,
l.nz1+' '+l.nz2+' '+l.nz3 NzSkr,
l.Ulica,
l.Kod,
CASE l.Poczta WHEN '' THEN 'ZAGRANICA' ELSE m.NMiasta END NMiasta,
l.Poczta,
d.NrDec,
d.KwotaDecyzji,
d.DataOtrzymania,
CASE WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskRaty=1 AND d.WynikRaty<>'' AND COALESCE((SELECT SUM(w.Kwota + w.OplataKomornicza + w.ProwizjaBankowa) FROM MDTWplatyW w WHERE w.NrDec=d.NrDec), 0)<(SELECT SUM(r.KwotaRaty) FROM MDTRatyW r WHERE r.DataRaty<@1 AND r.NrDec=d.NrDec) THEN (SELECT TOP(1) r.DataRaty FROM MDTRatyW r WHERE r.NrDec=d.NrDec AND r.DataRaty<@1 ORDER BY DataRaty DESC) 
	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskRaty=1 AND d.WynikRaty<>'' AND COALESCE((SELECT SUM(w.Kwota + w.OplataKomornicza + w.ProwizjaBankowa) FROM MDTWplatyW w WHERE w.NrDec=d.NrDec), 0)>=(SELECT SUM(r.KwotaRaty) FROM MDTRatyW r WHERE r.DataRaty<@1 AND r.NrDec=d.NrDec) THEN (SELECT TOP(1) r.DataRaty FROM MDTRatyW r WHERE r.NrDec=d.NrDec AND r.DataRaty>@1 ORDER BY DataRaty ASC)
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
(COALESCE((select u.Koszt from MDTUpomnieniaW u where u.NrDec=d.NrDec and u.Aktywne=1), 0)) Upom, 
0 Odsetki,
d.WskOdsetki
from MDTDecyzjeW d, GetMDTDluznicyW l LEFT OUTER JOIN XSlMiast m ON l.NrMiasta=m.NrMiasta
where d.Dluznik=l.Symbol AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1  ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzjeW", ds, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);
            ds.Tables["MDTDecyzjeW"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeW"].Columns["NrDec"] };
            return ds;
        }
        /// <summary>
        /// Loads the period register's columns but keeps only decisions with a positive balance on
        /// doDnia. Odsetki carries that balance: MDTDecAktualnaKwotaNaDzienW minus
        /// MDTDecZaplaconoNaDzienW, both taken at doDnia, with reminder costs left out. For
        /// example, an amount of 500 with 300 paid by doDnia leaves 200, so the row appears with
        /// Odsetki 200. With 500 paid the difference is 0 and the row is dropped.
        /// </summary>
        public static DataSet DajWszystkoFrmMDTDecyzjeNiezapOkresWydruk(DataSet ds, DateTime odDnia, DateTime doDnia)
        {
            odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
            doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));
            // TerminPlatnosci, Info and Upom repeat the period register's expressions word for
            // word, so keeping the two registers alike needs the same change in both queries. The
            // balance expression appears in both the select list and the WHERE clause, and the two
            // must stay identical for Odsetki to match the filter.
            baza.PolDajDS_DA(@"select ROW_NUMBER() OVER (ORDER BY CONVERT(INT, d.NrPorz) ASC) Lp,
l.nz1+' '+l.nz2+' '+l.nz3 NzSkr,
l.Ulica,
l.Kod,
CASE l.Poczta WHEN '' THEN 'ZAGRANICA' ELSE m.NMiasta END NMiasta,
l.Poczta,
d.NrDec,
d.KwotaDecyzji,
d.DataOtrzymania,
CASE WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskRaty=1 AND d.WynikRaty<>'' AND COALESCE((SELECT SUM(w.Kwota + w.OplataKomornicza + w.ProwizjaBankowa) FROM MDTWplatyW w WHERE w.NrDec=d.NrDec), 0)<(SELECT SUM(r.KwotaRaty) FROM MDTRatyW r WHERE r.DataRaty<@1 AND r.NrDec=d.NrDec) THEN (SELECT TOP(1) r.DataRaty FROM MDTRatyW r WHERE r.NrDec=d.NrDec AND r.DataRaty<@1 ORDER BY DataRaty DESC) 
	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskRaty=1 AND d.WynikRaty<>'' AND COALESCE((SELECT SUM(w.Kwota + w.OplataKomornicza + w.ProwizjaBankowa) FROM MDTWplatyW w WHERE w.NrDec=d.NrDec), 0)>=(SELECT SUM(r.KwotaRaty) FROM MDTRatyW r WHERE r.DataRaty<@1 AND r.NrDec=d.NrDec) THEN (SELECT TOP(1) r.DataRaty FROM MDTRatyW r WHERE r.NrDec=d.NrDec AND r.DataRaty>@1 ORDER BY DataRaty ASC)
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
(COALESCE((select u.Koszt from MDTUpomnieniaW u where u.NrDec=d.NrDec and u.Aktywne=1), 0)) Upom, 
(dbo.MDTDecAktualnaKwotaNaDzienW(d.NrDec, @1) - dbo.MDTDecZaplaconoNaDzienW(d.NrDec, @1)) Odsetki,
d.WskOdsetki
from MDTDecyzjeW d, GetMDTDluznicyW l LEFT OUTER JOIN XSlMiast m ON l.NrMiasta=m.NrMiasta
where d.Dluznik=l.Symbol AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1 and (dbo.MDTDecAktualnaKwotaNaDzienW(d.NrDec, @1) - dbo.MDTDecZaplaconoNaDzienW(d.NrDec, @1))>0 ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzjeW", ds, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);
            ds.Tables["MDTDecyzjeW"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeW"].Columns["NrDec"] };
            return ds;
        }
    }	
}
