/*
 * Builds DataSets of debt decisions for an enforcement listing and for overdue-payment screens and
 * printouts, by running fixed SQL through baza.PolDajDS_DA into the DataSet the caller passes in.
 * Each method first raises its issue-date or title-date bounds to 1753-01-01, then fills one named
 * table whose @0, @1, @2 placeholders are bound in order from the value, DbType, 4 triples. The
 * four overdue methods share one pattern of alternative conditions (plain deadline, GITD, Sad,
 * Raty) tested against naDzien, and then key the MDTDecyzjeW table on NrDec.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Infra;
using Infra.Bazy;
using Infra.Formatowanie;
using Infra.Formy;
using Infra.Kontrolki;
using Infra.Obliczenia;
using Standardy = Infra.Standardy;

namespace Infra.Mandaty 
{
	public partial class DebtDecisionRecord : Standardy.IKlasaDziedzinowa
	{
		/// <summary>
		/// Lists decisions that reached the title stage (WskTytul=1 with a KwotaTytul) and are not
		/// withheld, with dataTytul in the inclusive range dataOd..dataDo, into the Dane table.
		/// </summary>
		public static DataSet DajWszystkoSpecyfikacjaEgzekucji (DateTime dataOd, DateTime dataDo, DataSet ds) 
		{
			// 1753-01-01 is the lowest value SQL Server's datetime type stores, so raising the
			// bound to it keeps a DateTime.MinValue passed as "no lower limit" from failing as a
			// parameter.
			dataOd = Math2.Max (dataOd,  new DateTime (1753, 1, 1));
			// Only the range bounds are raised this way; any upper bound earlier than 1753 also
			// becomes 1753-01-01.
			dataDo = Math2.Max (dataDo,  new DateTime (1753, 1, 1));

			// The WHERE clause demands WskTytul=1 and a non-null KwotaTytul, and every other CASE
			// branch needs WskTytul=0, so KwotaDecyzjiPoZmianach always equals KwotaTytul here.
			// Wplacono adds three SUMs, so a decision with no payment rows gives NULL rather than
			// 0. Raty is 1 only for two or more installment rows: for example, 3 rows give 1 and
			// add ' Ilość rat: 3' to Uwagi. The WskWstrzymaj part of Uwagi is always empty because
			// withheld decisions are filtered out.
			baza.PolDajDS_DA (
			@"select ROW_NUMBER() OVER (ORDER BY CONVERT(INT, d.NrPorz) ASC) LP,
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
(SELECT SUM(w.Kwota)+sum(w.oplataKomornicza)+sum(w.prowizjaBankowa) FROM MDTWplatyW w WHERE w.NrDec = d.NrDec) Wplacono,
CASE(SELECT COUNT(*) FROM MDTRatyW r WHERE r.NrDec = d.NrDec) WHEN 0 THEN 0 WHEN 1 THEN 0 ELSE 1 END Raty,
 CASE WskWstrzymaj WHEN 1 THEN 'Decyzja wstrzymana. ' ELSE '' END
 +
 CASE WskGITD WHEN 1 THEN 'Odwołanie GITD. ' + COALESCE(WynikGITD, '') + CASE COALESCE(WynikGITD, '') WHEN '' THEN '' ELSE '. ' END ELSE '' END
 +
 CASE WskSad WHEN 1 THEN 'Postępowanie sądowe. ' + COALESCE(WynikSad, '') + CASE COALESCE(WynikSad, '') WHEN '' THEN '' ELSE '. ' END ELSE '' END
 +
 CASE WskRaty WHEN 1 THEN 'Wniosek o ulgę w spłacie. ' + COALESCE(WynikRaty, '') + CASE(SELECT COUNT(*) FROM MDTRatyW r WHERE r.NrDec = d.NrDec) WHEN 0 THEN '' WHEN 1 THEN '' ELSE ' Ilość rat: ' + CONVERT(VARCHAR, (SELECT COUNT(*) FROM MDTRatyW r WHERE r.NrDec = d.NrDec)) END ELSE '' END
      AS Uwagi
      from MDTDecyzjeW d, GetMDTDluznicyW l LEFT OUTER JOIN XSlMiast m ON l.NrMiasta = m.NrMiasta
where d.Dluznik = l.Symbol AND d.dataTytul>=@0 AND d.dataTytul<=@1
AND (WskTytul = 1 AND d.KwotaTytul IS NOT NULL)
AND WskWstrzymaj=0  ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)"
			, "Dane", ds, dataOd, DbType.DateTime, 4, dataDo, DbType.DateTime, 4);
			// Returns the same DataSet with the Dane table filled; unlike the overdue methods, no
			// primary key is set.
			return ds;
		}


		#region PrzterminowaneFrmDecyzje
		/// <summary>
		/// Fills MDTDecyzjeW with overdue decisions for the reminder form: not withheld, no title
		/// yet, issued between odDnia and doDnia, no active reminder, and unpaid past a deadline
		/// before naDzien; dluzRodzaj narrows debtors further.
		/// </summary>
		public static DataSet DajPrzeterminowaneUpomFrmMDTDecyzje (DataSet ds, DateTime odDnia, DateTime doDnia, DateTime naDzien, int dluzRodzaj)
		{
			// naDzien is not raised like the two range bounds, so it has to be a date the database
			// accepts.
			odDnia = Math2.Max (odDnia,  new DateTime (1753, 1, 1));
			doDnia = Math2.Max (doDnia,  new DateTime (1753, 1, 1));

            // Parameters bind by position: naDzien becomes @0, odDnia @1 and doDnia @2. The
            // displayed terminPlatnosci follows the latest stage in force: DataSad if set, else
            // DataGITD, else TerminPlatnosci, and NULL for any decision with WskRaty=1.
            // ZaplaconoBezRat and ZaplaconoWRatach come from detail rows G and R when
            // WskOdsetki=1, and otherwise put the whole payment total in one of the two by
            // WskRaty. Any other WskOdsetki value gives NULL in both. DoZaplaty is current amount
            // minus paid plus reminder costs. Each deadline test is strict, so a deadline equal to
            // naDzien is not yet overdue. In the Raty branch, the MAX of installment dates before
            // @0 is below @0 whenever at least one such installment exists; that installment sum
            // plus reminder costs must then exceed payments. For example, installments of 100 due
            // before naDzien and 50 paid gives 100 > 50, so the row is listed. The string returned
            // by KlauzulaDluznicy is pasted between the overdue condition and ORDER BY, so it must
            // be valid SQL in that spot.
            baza.PolDajDS_DA(@"SELECT d.WskOdsetki,
0 Wybrana, d.dluznik, l.nzSkr DluznikNazwa, d.nrDec, (select count(*) from MDTUpomnieniaW u1 where u1.nrdec=d.nrdec and u1.aktywne=1) Upomnienie, d.nrPorz, d.dataWystawienia, d.dataOtrzymania, 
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
FROM GetMDTDluznicyW l, MDTDecyzjeW d LEFT OUTER JOIN MDTZarzDrog z ON d.ZarzDrogi=z.IdPodm WHERE d.dluznik=l.symbol AND d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.dataWystawienia>=@1 AND d.dataWystawienia<=@2 AND
(select count(*) from MDTUpomnieniaW u1 where u1.nrdec=d.nrdec and u1.aktywne=1)=0 AND
(
(d.WskGITD=0 AND d.WskRaty=0 AND d.WskSad=0 AND (d.TerminPlatnosci IS NOT NULL AND d.TerminPlatnosci<@0) AND d.KwotaDecyzji + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec), 0) > dbo.MDTDecZaplaconoW(d.NrDec))
OR 
(d.WskGITD=1 AND d.WskRaty=0 AND d.WskSad=0 AND d.DataGITD IS NOT NULL AND d.DataGITD<@0 AND d.KwotaGITD + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec), 0) > dbo.MDTDecZaplaconoW(d.NrDec))
OR
(d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NOT NULL AND d.DataSad<@0 AND d.KwotaSad + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplaconoW(d.NrDec))
OR
(d.WskRaty=1 AND (SELECT MAX(r.DataRaty) FROM MDTRatyW r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0)<@0) AND ISNULL((SELECT SUM(r.KwotaRaty) FROM MDTRatyW r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0), 0) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplaconoW(d.NrDec))"
                + KlauzulaDluznicy(dluzRodzaj) +
                " ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzjeW", ds, naDzien, DbType.DateTime, 4, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);

			// Keying the table on NrDec lets callers use Rows.Find by decision number; ADO.NET
			// throws here if the filled rows hold a duplicate or null NrDec.
			ds.Tables["MDTDecyzjeW"].PrimaryKey = new DataColumn[] {ds.Tables["MDTDecyzjeW"].Columns["NrDec"]};
			return ds;
		}
		#endregion

		#region PrzterminowaneFrmOdsetki
		public static DataSet DajPrzeterminowaneUpomFrmOdsetki (DataSet ds, DateTime odDnia, DateTime doDnia, DateTime naDzien)
		{
			// Same 1753-01-01 floor as the other methods; naDzien is again left as given.
			odDnia = Math2.Max (odDnia,  new DateTime (1753, 1, 1));
			doDnia = Math2.Max (doDnia,  new DateTime (1753, 1, 1));
			// Each branch uses a stage only if no later stage was already in force on @0. The
			// first branch needs GITD absent or dated after @0, Sad likewise, and Raty absent or
			// with an installment after @0; it then compares against KwotaDecyzji. For example,
			// with TerminPlatnosci in January, DataGITD in March and naDzien in February, the
			// first branch applies. With naDzien in April, the GITD branch applies and KwotaGITD
			// is used. Zaplacono and SumaRat are not limited by date. The columns differ from the
			// form query: there is no KwotaDecyzjiAkt or OpKom* column, ZaplaconoOplKomDec is
			// added, and terminPlatnosci is the stored value.
			baza.PolDajDS_DA (@"SELECT d.WskOdsetki,
0 Wybrana, 
d.dluznik, 
l.nzSkr DluznikNazwa, 
d.nrDec, 
(select count(*) from MDTUpomnieniaW u1 where u1.nrdec=d.nrdec and u1.aktywne=1) Upomnienie, 
d.nrPorz, 
d.dataWystawienia, 
d.dataOtrzymania, 
d.terminPlatnosci, 
d.kwotaDecyzji, 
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
COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws, MDTWplatyW wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and (ws.RodzWplaty='R' OR ws.RodzWplaty='G') and ws.NrDec=d.NrDec), 0) ZaplaconoDecyzji,
COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyW ws, MDTWplatyW wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty in ('1', '2', '3') and ws.NrDec=d.NrDec), 0) ZaplaconoOplKom,
COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyW ws, MDTWplatyW wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty = '1' and ws.NrDec=d.NrDec), 0) ZaplaconoOplKomDec,
COALESCE((select sum(z.prowizjaBankowa) from MDTWplatyW z where z.NrDec=d.NrDec and z.Data<=@0), 0) ZaplaconoPrBank,
COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws, MDTWplatyW wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='U' and ws.NrDec=d.NrDec), 0) ZaplaconoUpomnienia,
COALESCE((select sum(ws.Odsetki) from MDTWplatySzczegolyW ws, MDTWplatyW wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='O' and ws.NrDec=d.NrDec), 0) ZaplaconoOdsetki,
COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws, MDTWplatyW wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='G' and ws.NrDec=d.NrDec), 0) ZaplaconoBezRat,
COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws, MDTWplatyW wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='R' and ws.NrDec=d.NrDec), 0) ZaplaconoWRatach,
COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws, MDTWplatyW wp where wp.NrDec=ws.NrDec and wp.NrKol=ws.NrWplaty and wp.Data<=@0 and ws.RodzWplaty='N' and ws.NrDec=d.NrDec), 0) ZaplaconoNadplaty,
COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0) KosztUpomnien,
COALESCE((select sum(r.KwotaRaty) from MDTRatyW r where r.NrDec=d.NrDec), 0) SumaRat,
(dbo.MDTDecAktualnaKwotaNaDzienW(d.NrDec, @0) - dbo.MDTDecZaplaconoNaDzienW(d.NrDec, @0) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)) DoZaplaty, 
DataUmorzenia, DataSkutCzyn
FROM GetMDTDluznicyW l, MDTDecyzjeW d LEFT OUTER JOIN MDTZarzDrog z ON d.ZarzDrogi=z.IdPodm WHERE d.WskOdsetki=1 AND d.dluznik=l.symbol AND d.dataWystawienia>=@1 AND d.dataWystawienia<=@2 AND
(
((d.WskGITD=0 OR (d.WskGITD=1 AND d.DataGITD IS NOT NULL AND d.DataGITD>@0)) AND (d.WskRaty=0 OR (d.WskRaty=1 AND (SELECT MAX(r.DataRaty) FROM MDTRatyW r WHERE d.NrDec=r.NrDec AND r.DataRaty>@0)>@0)) AND (d.WskSad=0 OR (d.WskSad=1 AND d.DataSad IS NOT NULL AND d.DataSad>@0)) AND (d.TerminPlatnosci IS NOT NULL AND d.TerminPlatnosci<@0) AND d.KwotaDecyzji + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)>dbo.MDTDecZaplaconoNaDzienW(d.NrDec, @0))
OR 
(d.WskGITD=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND (SELECT MAX(r.DataRaty) FROM MDTRatyW r WHERE d.NrDec=r.NrDec AND r.DataRaty>@0)>@0)) AND (d.WskSad=0 OR (d.WskSad=1 AND d.DataSad IS NOT NULL AND d.DataSad>@0)) AND d.DataGITD IS NOT NULL AND d.DataGITD<@0 AND d.KwotaGITD + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)>dbo.MDTDecZaplaconoNaDzienW(d.NrDec, @0))
OR
(d.WskSad=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND (SELECT MAX(r.DataRaty) FROM MDTRatyW r WHERE d.NrDec=r.NrDec AND r.DataRaty>@0)>@0)) AND d.DataSad IS NOT NULL AND d.DataSad<@0 AND d.KwotaSad + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)>dbo.MDTDecZaplaconoNaDzienW(d.NrDec, @0))
OR
(d.WskRaty=1 AND (SELECT MAX(r.DataRaty) FROM MDTRatyW r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0)<@0) AND ISNULL((SELECT SUM(r.KwotaRaty) FROM MDTRatyW r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0), 0) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec and u.DataWyst<=@0), 0)>dbo.MDTDecZaplaconoNaDzienW(d.NrDec, @0)) ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)"

, "MDTDecyzjeW", ds, naDzien, DbType.DateTime, 4, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);
			// Same NrDec key as the other overdue methods, so a duplicate decision number in the
			// result makes this line throw.
			ds.Tables["MDTDecyzjeW"].PrimaryKey = new DataColumn[] {ds.Tables["MDTDecyzjeW"].Columns["NrDec"]};
			return ds;
		}
		#endregion

		#region PrzterminowaneUpomWydruk
		/// <summary>
		/// Printout list of overdue decisions for debtors whose Poczta is 'ZAGRANICA', giving only
		/// Lp (nrPorz), nrDec and the original kwotaDecyzji. It uses the same four overdue branches
		/// as the reminder form but does not exclude decisions that already have an active
		/// reminder.
		/// </summary>
		public static DataSet DajPrzeterminowaneZagrWydruk (DataSet ds, DateTime odDnia, DateTime doDnia, DateTime naDzien)
		{
			odDnia = Math2.Max (odDnia,  new DateTime (1753, 1, 1));
			doDnia = Math2.Max (doDnia,  new DateTime (1753, 1, 1));
			// @0 is naDzien and @1, @2 the issue-date range, matching the order of the triples
			// below.
			baza.PolDajDS_DA (@"SELECT d.nrPorz Lp, d.nrDec, d.kwotaDecyzji FROM GetMDTDluznicyW l, MDTDecyzjeW d WHERE d.dluznik=l.symbol AND l.Poczta='ZAGRANICA' AND d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.dataWystawienia>=@1 AND d.dataWystawienia<=@2 AND
(
(d.WskGITD=0 AND d.WskRaty=0 AND d.WskSad=0 AND (d.TerminPlatnosci IS NOT NULL AND d.TerminPlatnosci<@0) AND d.KwotaDecyzji + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplaconoW(d.NrDec))
OR 
(d.WskGITD=1 AND d.WskRaty=0 AND d.WskSad=0 AND d.DataGITD IS NOT NULL AND d.DataGITD<@0 AND d.KwotaGITD + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplaconoW(d.NrDec))
OR
(d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NOT NULL AND d.DataSad<@0 AND d.KwotaSad + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplaconoW(d.NrDec))
OR
(d.WskRaty=1 AND (SELECT MAX(r.DataRaty) FROM MDTRatyW r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0)<@0) AND ISNULL((SELECT SUM(r.KwotaRaty) FROM MDTRatyW r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0), 0) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplaconoW(d.NrDec)) ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)"

, "MDTDecyzjeW", ds, naDzien, DbType.DateTime, 4, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);
			// Keyed on NrDec like the other result tables.
			ds.Tables["MDTDecyzjeW"].PrimaryKey = new DataColumn[] {ds.Tables["MDTDecyzjeW"].Columns["NrDec"]};
			return ds;
		}

		/// <summary>
		/// Printout list of overdue decisions without an active reminder for debtors whose Poczta
		/// is not 'ZAGRANICA'. Because a NULL Poczta fails both = and &lt;&gt;, such debtors appear
		/// in neither this list nor the foreign one.
		/// </summary>
		public static DataSet DajPrzeterminowaneUpomWydruk (DataSet ds, DateTime odDnia, DateTime doDnia, DateTime naDzien)
		{
			odDnia = Math2.Max (odDnia,  new DateTime (1753, 1, 1));
			doDnia = Math2.Max (doDnia,  new DateTime (1753, 1, 1));
			// NrDec shows nrDecGITD unless that is ''; a NULL nrDecGITD matches no WHEN and falls
			// to the ELSE branch, giving NULL. KwotaDecyzji here is the outstanding balance,
			// current amount plus reminder costs minus payments: for example, 500 + 20 - 300 gives
			// 220. The first three branches also accept WskRaty=1 when KwotaRaty is NULL, so an
			// installment request with no amount set is still judged by its normal deadline.
			baza.PolDajDS_DA (@"SELECT d.nrPorz Lp, CASE d.nrDecGITD WHEN '' THEN d.nrDec ELSE d.nrDecGITD END NrDec, l.nz1+' '+l.nz2+' '+l.nz3 DluznikNazwa, dbo.MDTDecAktualnaKwotaW(d.NrDec)+ COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec), 0)-dbo.MDTDecZaplaconoW(d.NrDec) KwotaDecyzji FROM GetMDTDluznicyW l, MDTDecyzjeW d
WHERE
d.dluznik=l.symbol AND l.Poczta<>'ZAGRANICA' AND d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.dataWystawienia>=@1 AND d.dataWystawienia<=@2 AND
(select count(*) from MDTUpomnieniaW u1 where u1.nrdec=d.nrdec and u1.aktywne=1)=0 AND
(
(d.WskGITD=0 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL)) AND d.WskSad=0 AND (d.TerminPlatnosci IS NOT NULL AND d.TerminPlatnosci<@0) AND d.KwotaDecyzji + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec), 0) > dbo.MDTDecZaplaconoW(d.NrDec))
OR 
(d.WskGITD=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL)) AND d.WskSad=0 AND d.DataGITD IS NOT NULL AND d.DataGITD<@0 AND d.KwotaGITD + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec), 0) > dbo.MDTDecZaplaconoW(d.NrDec))
OR
(d.WskSad=1 AND (d.WskRaty=0 OR (d.WskRaty=1 AND d.KwotaRaty IS NULL)) AND d.DataSad IS NOT NULL AND d.DataSad<@0 AND d.KwotaSad + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplaconoW(d.NrDec))
OR
(d.WskRaty=1 AND (SELECT MAX(r.DataRaty) FROM MDTRatyW r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0)<@0) AND ISNULL((SELECT SUM(r.KwotaRaty) FROM MDTRatyW r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0), 0) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplaconoW(d.NrDec)) ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)"

, "MDTDecyzjeW", ds, naDzien, DbType.DateTime, 4, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);
			// The key is set on the output NrDec column, which may hold the GITD number, so two
			// rows with the same shown number make this line throw.
			ds.Tables["MDTDecyzjeW"].PrimaryKey = new DataColumn[] {ds.Tables["MDTDecyzjeW"].Columns["NrDec"]};
			// Returns the caller's DataSet, now holding the keyed MDTDecyzjeW table.
			return ds;
		}

		#endregion

	}
}
