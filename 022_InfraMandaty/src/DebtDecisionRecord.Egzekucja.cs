/*
 * Fills a DataSet supplied by the caller with lists of decisions from MDTDecyzjeW: overdue
 * decisions for a printout, overdue decisions for a form, decisions with wskWstrzymaj set, and
 * decisions with wskGITD set. Each method raises its two date bounds to a floor and runs one SQL
 * query through baza.PolDajDS_DA into the table "MDTDecyzjeW". It then keys that table on NrDec
 * and returns the same DataSet. The three form queries share one column list built from payment,
 * reminder and installment subqueries and the server functions dbo.MDTDecAktualnaKwotaW and
 * dbo.MDTDecZaplaconoW. Both overdue queries use the same overdue test against the cutoff naDzien.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;

using Infra.Standardy;
using Infra.Obliczenia;
using Infra.Formy;
using Infra.Wydruki;

namespace Infra.Mandaty
{
    /// <summary>
    /// Sprawy w ramach egzekucji decyzji
    /// </summary>
    public partial class DebtDecisionRecord : IKlasaDziedzinowa
    {
        #region Metody
        /// <summary>
        /// Returns printout rows with these columns: Lp from nrPorz, a display NrDec, the debtor
        /// name joined from nz1, nz2 and nz3, the remaining amount as KwotaDecyzji, the highest
        /// active NrUpomnienia, and Uwagi. naDzien is the cutoff that deadlines and reminder
        /// DataPlat values must precede. odDnia and doDnia bound dataWystawienia, with both ends
        /// included.
        /// </summary>
        public static DataSet DajPrzeterminowaneTytWydruk(DataSet ds, DateTime odDnia, DateTime doDnia, DateTime naDzien)
        {

            // The floor is the lower bound of SQL Server's datetime type. The values go out as
            // DbType.DateTime, so a DateTime.MinValue passed as "no lower bound" is raised here
            // instead of reaching the server.
            odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
            // doDnia gets the same floor, because a caller may also pass a minimal value as the
            // upper bound.
            doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));
            // A row qualifies when WskWstrzymaj=0 and WskTytul=0, l.Poczta is not 'ZAGRANICA', and
            // at least one active reminder has DataPlat before @0. It must also pass one overdue
            // branch: plain decisions need TerminPlatnosci before @0, GITD ones DataGITD, and
            // court ones DataSad, each with its amount plus all reminder Koszt above
            // dbo.MDTDecZaplaconoW. Installment ones need an installment dated before @0. The
            // remaining amount is ISNULL(kwotaGITD, kwotaDecyzji) minus Kwota, oplataKomornicza
            // and prowizjaBankowa, and must be above zero. For example, 500 minus (200+0+5) gives
            // 295. NrDec shows nrDecGITD unless it is '', otherwise nrDec. The arguments are given
            // in the order of @0, @1 and @2.
            baza.PolDajDS_DA("SELECT d.nrPorz Lp, CASE d.nrDecGITD WHEN '' THEN d.nrDec ELSE d.nrDecGITD END NrDec, l.nz1+' '+l.nz2+' '+l.nz3 DluznikNazwa, ISNULL(d.kwotaGITD, d.kwotaDecyzji)-ISNULL((select SUM(wpl.Kwota)+sum(wpl.oplataKomornicza)+sum(wpl.prowizjaBankowa) from MDTWplatyW wpl where d.NrDec=wpl.NrDec), 0) KwotaDecyzji, (select MAX(u2.NrUpomnienia) from MDTUpomnieniaW u2 where u2.NrDec=d.NrDec AND u2.aktywne=1) NrUpomnienia, d.Uwagi FROM GetMDTDluznicyW l, MDTDecyzjeW d WHERE d.dluznik=l.symbol AND l.Poczta<>'ZAGRANICA' AND d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.dataWystawienia>=@1 AND d.dataWystawienia<=@2 AND (ISNULL(d.kwotaGITD, d.kwotaDecyzji)-ISNULL((select SUM(wpl.Kwota)+sum(wpl.oplataKomornicza)+sum(wpl.prowizjaBankowa) from MDTWplatyW wpl where d.NrDec=wpl.NrDec), 0))>0 AND\r\n(select count(*) from MDTUpomnieniaW u1 where u1.nrdec=d.nrdec and u1.aktywne=1 and u1.DataPlat IS NOT NULL AND u1.DataPlat<@0)>0 AND\r\n((d.WskGITD=0 AND d.WskRaty=0 AND d.WskSad=0 AND (d.TerminPlatnosci IS NOT NULL AND d.TerminPlatnosci<@0) AND d.KwotaDecyzji + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplaconoW(d.NrDec))\r\nOR \r\n(d.WskGITD=1 AND d.WskRaty=0 AND d.WskSad=0 AND d.DataGITD IS NOT NULL AND d.DataGITD<@0 AND d.KwotaGITD + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplaconoW(d.NrDec))\r\nOR\r\n(d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NOT NULL AND d.DataSad<@0 AND d.KwotaSad + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplaconoW(d.NrDec))\r\nOR\r\n(d.WskRaty=1 AND (SELECT MAX(r.DataRaty) FROM MDTRatyW r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0)<@0) AND ISNULL((SELECT SUM(r.KwotaRaty) FROM MDTRatyW r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0), 0) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplaconoW(d.NrDec)) ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzjeW", ds, naDzien, DbType.DateTime, 4, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);
            // The key is on the display NrDec computed above, so setting it fails if two rows show
            // the same number. With the key set, Rows.Find can locate a row by that value.
            ds.Tables["MDTDecyzjeW"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeW"].Columns["NrDec"] };
            // The caller's DataSet is returned, now holding the filled and keyed table.
            return ds;
        }

        /// <summary>
        /// Feeds the overdue form grid. It applies the same overdue test as
        /// DajPrzeterminowaneTytWydruk but with the full form column list and the clause from
        /// KlauzulaDluznicy(dluzRodzaj). An outer filter keeps only rows whose DoZaplaty is above
        /// zero. Unlike the printout, it does not exclude 'ZAGRANICA' debtors and has no ORDER BY,
        /// so rows come in whatever order the server returns.
        /// </summary>
        public static DataSet DajPrzeterminowaneTytFrmMDTDecyzje(DataSet ds, DateTime odDnia, DateTime doDnia, DateTime naDzien, int dluzRodzaj)
        {
            // These are the same datetime floors, keeping both bound parameters inside the range
            // SQL Server accepts.
            odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
            doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));
            // The inner select is wrapped as derived table t so the computed DoZaplaty can be
            // filtered by name. terminPlatnosci picks the effective deadline. Plain decisions use
            // TerminPlatnosci. GITD ones use DataGITD once it is set, otherwise TerminPlatnosci.
            // Court ones use DataSad, else DataGITD, else TerminPlatnosci. Installment ones get
            // NULL. For example, WskSad=1, WskRaty=0, DataSad NULL and DataGITD set yields
            // DataGITD. The text from KlauzulaDluznicy is concatenated straight after the last
            // inner WHERE condition and before ") t", so it must continue that clause.
            string sql = "SELECT * FROM (SELECT d.WskOdsetki,\r\n" +
"0 Wybrana, d.dluznik, l.nzSkr DluznikNazwa, d.nrDec, (select count(*) from MDTUpomnieniaW u1 where u1.nrdec=d.nrdec and u1.aktywne=1) Upomnienie, d.nrPorz, d.dataWystawienia, d.dataOtrzymania, \r\nCASE WHEN (d.WskGITD=0 AND d.WskRaty=0 AND d.WskSad=0) THEN d.TerminPlatnosci\r\nWHEN (d.WskGITD=1 AND d.WskRaty=0 AND d.WskSad=0 AND d.DataGITD IS NULL) THEN d.TerminPlatnosci\r\nWHEN (d.WskGITD=1 AND d.WskRaty=0 AND d.WskSad=0 AND d.DataGITD IS NOT NULL) THEN d.DataGITD\r\nWHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NULL AND d.DataGITD IS NULL) THEN d.TerminPlatnosci\r\nWHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NULL AND d.DataGITD IS NOT NULL) THEN d.DataGITD\r\nWHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NOT NULL) THEN d.DataSad\r\nWHEN (d.WskRaty=1) THEN NULL END terminPlatnosci, \r\nd.kwotaDecyzji, \r\ndbo.MDTDecAktualnaKwotaW(d.NrDec) KwotaDecyzjiAkt,\r\nd.nrPary, \r\nd.nrKonta, \r\nd.wskGITD, \r\nd.dataWplGITD, \r\nd.dataRozstGITD, \r\nd.dataGITD, \r\nd.dataOtrzGITD, \r\nd.wynikGITD, \r\nd.nrDecGITD, \r\nd.kwotaGITD, \r\nd.wskSad, \r\nd.dataRozstSad, \r\nd.dataSad, \r\nd.wynikSad, \r\nd.kwotaSad, \r\nd.wskWstrzymaj, \r\nd.wskRaty, \r\nd.dataWplywuRaty, \r\nd.dataRozstRaty, \r\nd.wynikRaty, \r\nd.kwotaRaty, \r\nd.wskTytul, \r\nd.kwotaTytul, \r\nd.dataTytul, \r\nd.nrTyt, \r\nd.Uwagi, \r\nCOALESCE(z.PodmZarz, '') ZarzDrogiOpis,\r\nd.oper, \r\nd.dataCzas, \r\n(select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyW z where z.NrDec=d.NrDec) Zaplacono,\r\nCOALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where (ws.RodzWplaty='R' OR ws.RodzWplaty='G') and ws.NrDec=d.NrDec), 0) ZaplaconoDecyzji,\r\nCOALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty in ('1', '2', '3') and ws.NrDec=d.NrDec), 0) ZaplaconoOplKom,\r\nCOALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty in ('1') and ws.NrDec=d.NrDec), 0) OpKomDec,\r\nCOALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty in ('2') and ws.NrDec=d.NrDec), 0) OpKomOds,\r\nCOALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty in ('3') and ws.NrDec=d.NrDec), 0) OpKomUpom,\r\nCOALESCE((select sum(z.prowizjaBankowa) from MDTWplatyW z where z.NrDec=d.NrDec), 0) ZaplaconoPrBank,\r\nCOALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where ws.RodzWplaty='U' and ws.NrDec=d.NrDec), 0) ZaplaconoUpomnienia,\r\nCOALESCE((select sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty='O' and ws.NrDec=d.NrDec), 0) ZaplaconoOdsetki,\r\nCASE d.WskOdsetki WHEN 1 THEN COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where ws.RodzWplaty='G' and ws.NrDec=d.NrDec), 0)\r\nWHEN 0 THEN CASE d.WskRaty WHEN 0 THEN COALESCE((select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyW z where z.NrDec=d.NrDec), 0) WHEN 1 THEN 0 END END ZaplaconoBezRat,\r\nCASE d.WskOdsetki WHEN 1 THEN COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where ws.RodzWplaty='R' and ws.NrDec=d.NrDec), 0) \r\nWHEN 0 THEN CASE d.WskRaty WHEN 1 THEN COALESCE((select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyW z where z.NrDec=d.NrDec), 0) WHEN 0 THEN 0 END END ZaplaconoWRatach,\r\nCOALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where ws.RodzWplaty='N' and ws.NrDec=d.NrDec), 0) ZaplaconoNadplaty,\r\nCOALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec), 0) KosztUpomnien,\r\nCOALESCE((select sum(r.KwotaRaty) from MDTRatyW r where r.NrDec=d.NrDec), 0) SumaRat,\r\n(dbo.MDTDecAktualnaKwotaW(d.NrDec) - dbo.MDTDecZaplaconoW(d.NrDec) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec), 0)) DoZaplaty, \r\nDataUmorzenia, DataSkutCzyn\r\nFROM GetMDTDluznicyW l, MDTDecyzjeW d LEFT OUTER JOIN MDTZarzDrog z ON d.ZarzDrogi=z.IdPodm WHERE d.dluznik=l.symbol AND d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.dataWystawienia>=@1 AND d.dataWystawienia<=@2 AND\r\n" +
"(select count(*) from MDTUpomnieniaW u1 where u1.nrdec=d.nrdec and u1.aktywne=1 and u1.DataPlat IS NOT NULL AND u1.DataPlat<@0)>0 AND\r\n" +
"((d.WskGITD=0 AND d.WskRaty=0 AND d.WskSad=0 AND (d.TerminPlatnosci IS NOT NULL AND d.TerminPlatnosci<@0) AND d.KwotaDecyzji + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplaconoW(d.NrDec))\r\nOR \r\n(d.WskGITD=1 AND d.WskRaty=0 AND d.WskSad=0 AND d.DataGITD IS NOT NULL AND d.DataGITD<@0 AND d.KwotaGITD + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplaconoW(d.NrDec))\r\nOR\r\n(d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NOT NULL AND d.DataSad<@0 AND d.KwotaSad + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec), 0)>dbo.MDTDecZaplaconoW(d.NrDec))\r\nOR\r\n(d.WskRaty=1 AND (SELECT MAX(r.DataRaty) FROM MDTRatyW r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0)<@0) AND ISNULL((SELECT SUM(r.KwotaRaty) FROM MDTRatyW r WHERE d.NrDec=r.NrDec AND r.DataRaty<@0), 0) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec AND u.Aktywne=1), 0)>dbo.MDTDecZaplaconoW(d.NrDec))" +
KlauzulaDluznicy(dluzRodzaj) + ") t WHERE t.DoZaplaty>0";

            // DoZaplaty is dbo.MDTDecAktualnaKwotaW minus dbo.MDTDecZaplaconoW plus every reminder
            // Koszt. For example, 400 - 350 + 11.60 = 61.60 keeps the row, while an exact
            // settlement giving 0 drops it. The arguments are naDzien, odDnia and doDnia, in the
            // order of @0, @1 and @2.
            baza.PolDajDS_DA(sql, "MDTDecyzjeW", ds, naDzien, DbType.DateTime, 4, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);

            // Here NrDec is the plain d.nrDec column, so the key holds one row per decision. The
            // form can then use Rows.Find with a decision number.
            ds.Tables["MDTDecyzjeW"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeW"].Columns["NrDec"] };
            // The same DataSet instance passed in is returned.
            return ds;
        }

        public static DataSet DajWstrzymaneFrmMDTDecyzje(DataSet ds, DateTime odDnia, DateTime doDnia, int dluzRodzaj)
        {
            // The floors apply as in the overdue methods; here the two bounds become @0 and @1.
            odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
            doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));
            // Inside the payment subqueries, alias z means MDTWplatyW and hides the outer
            // MDTZarzDrog z, which only feeds ZarzDrogiOpis. Zaplacono has no COALESCE, so it is
            // NULL for a decision without payments, while the other sums fall back to 0.
            // ZaplaconoOplKom covers RodzWplaty '1', '2' and '3', which OpKomDec, OpKomOds and
            // OpKomUpom show separately. Upomnienie counts only active reminders, while
            // KosztUpomnien sums all of them. Wybrana starts as 0 in every row.
            baza.PolDajDS_DA("select d.WskOdsetki, 0 Wybrana,\r\n" +
"d.dluznik, l.nzSkr DluznikNazwa, d.nrDec, (select count(*) from MDTUpomnieniaW u where u.nrdec=d.nrdec and u.aktywne=1) Upomnienie, d.nrPorz, d.dataWystawienia, d.dataOtrzymania, \r\nCASE WHEN (d.WskGITD=0 AND d.WskRaty=0 AND d.WskSad=0) THEN d.TerminPlatnosci\r\nWHEN (d.WskGITD=1 AND d.WskRaty=0 AND d.WskSad=0 AND d.DataGITD IS NULL) THEN d.TerminPlatnosci\r\nWHEN (d.WskGITD=1 AND d.WskRaty=0 AND d.WskSad=0 AND d.DataGITD IS NOT NULL) THEN d.DataGITD\r\nWHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NULL AND d.DataGITD IS NULL) THEN d.TerminPlatnosci\r\nWHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NULL AND d.DataGITD IS NOT NULL) THEN d.DataGITD\r\nWHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NOT NULL) THEN d.DataSad\r\nWHEN (d.WskRaty=1) THEN NULL END terminPlatnosci, \r\nd.kwotaDecyzji, \r\ndbo.MDTDecAktualnaKwotaW(d.NrDec) KwotaDecyzjiAkt,\r\nd.nrPary, \r\nd.nrKonta, \r\nd.wskGITD, \r\nd.dataWplGITD, \r\nd.dataRozstGITD, \r\nd.dataGITD, \r\nd.dataOtrzGITD, \r\nd.wynikGITD, \r\nd.nrDecGITD, \r\nd.kwotaGITD, \r\nd.wskSad, \r\nd.dataRozstSad, \r\nd.dataSad, \r\nd.wynikSad, \r\nd.kwotaSad, \r\nd.wskWstrzymaj, \r\nd.wskRaty, \r\nd.dataWplywuRaty, \r\nd.dataRozstRaty, \r\nd.wynikRaty, \r\nd.kwotaRaty, \r\nd.wskTytul, \r\nd.kwotaTytul, \r\nd.dataTytul, \r\nd.nrTyt, \r\nd.Uwagi, \r\nCOALESCE(z.PodmZarz, '') ZarzDrogiOpis,\r\nd.oper, \r\nd.dataCzas, \r\n(select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyW z where z.NrDec=d.NrDec) Zaplacono, \r\nCOALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where (ws.RodzWplaty='R' OR ws.RodzWplaty='G') and ws.NrDec=d.NrDec), 0) ZaplaconoDecyzji,\r\nCOALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty in ('1', '2', '3') and ws.NrDec=d.NrDec), 0) ZaplaconoOplKom,\r\nCOALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty in ('1') and ws.NrDec=d.NrDec), 0) OpKomDec,\r\nCOALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty in ('2') and ws.NrDec=d.NrDec), 0) OpKomOds,\r\nCOALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty in ('3') and ws.NrDec=d.NrDec), 0) OpKomUpom,\r\nCOALESCE((select sum(z.prowizjaBankowa) from MDTWplatyW z where z.NrDec=d.NrDec), 0) ZaplaconoPrBank,\r\nCOALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where ws.RodzWplaty='U' and ws.NrDec=d.NrDec), 0) ZaplaconoUpomnienia,\r\nCOALESCE((select sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty='O' and ws.NrDec=d.NrDec), 0) ZaplaconoOdsetki,\r\nCASE d.WskOdsetki WHEN 1 THEN COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where ws.RodzWplaty='G' and ws.NrDec=d.NrDec), 0)\r\nWHEN 0 THEN CASE d.WskRaty WHEN 0 THEN COALESCE((select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyW z where z.NrDec=d.NrDec), 0) WHEN 1 THEN 0 END END ZaplaconoBezRat,\r\nCASE d.WskOdsetki WHEN 1 THEN COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where ws.RodzWplaty='R' and ws.NrDec=d.NrDec), 0) \r\nWHEN 0 THEN CASE d.WskRaty WHEN 1 THEN COALESCE((select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyW z where z.NrDec=d.NrDec), 0) WHEN 0 THEN 0 END END ZaplaconoWRatach,\r\nCOALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where ws.RodzWplaty='N' and ws.NrDec=d.NrDec), 0) ZaplaconoNadplaty,\r\nCOALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec), 0) KosztUpomnien,\r\nCOALESCE((select sum(r.KwotaRaty) from MDTRatyW r where r.NrDec=d.NrDec), 0) SumaRat,\r\n(dbo.MDTDecAktualnaKwotaW(d.NrDec) - dbo.MDTDecZaplaconoW(d.NrDec) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec), 0)) DoZaplaty, \r\nDataUmorzenia, DataSkutCzyn\r\nfrom MDTDecyzjeW d LEFT OUTER JOIN MDTZarzDrog z ON d.ZarzDrogi=z.IdPodm, GetMDTDluznicyW l where d.dluznik=l.symbol AND d.wskWstrzymaj=1 AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1" + KlauzulaDluznicy(dluzRodzaj) + " order by DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzjeW", ds, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);
            // The key on d.nrDec lets callers find a row with Rows.Find.
            ds.Tables["MDTDecyzjeW"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeW"].Columns["NrDec"] };
            // The filled DataSet goes back to the caller.
            return ds;
        }

        public static DataSet DajGITDFrmMDTDecyzje(DataSet ds, DateTime odDnia, DateTime doDnia, int dluzRodzaj)
        {
            // The floors apply as in the other methods.
            odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
            doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));
            // When WskOdsetki=1, ZaplaconoBezRat and ZaplaconoWRatach come from detail rows with
            // RodzWplaty 'G' and 'R'. When WskOdsetki=0, the whole payment total goes to one of
            // them and the other is 0. For example, WskRaty=1 with payments totalling 120 gives
            // ZaplaconoWRatach 120 and ZaplaconoBezRat 0. The join to GetMDTDluznicyW on symbol
            // drops decisions without a matching debtor. The left join keeps decisions without
            // ZarzDrogi, with ZarzDrogiOpis ''. Sorting by issue year and then NrPorz converted to
            // int fails on a non-numeric NrPorz.
            baza.PolDajDS_DA("select d.WskOdsetki, 0 Wybrana,\r\n" +
"d.dluznik, l.nzSkr DluznikNazwa, d.nrDec, (select count(*) from MDTUpomnieniaW u where u.nrdec=d.nrdec and u.aktywne=1) Upomnienie, d.nrPorz, d.dataWystawienia, d.dataOtrzymania, \r\nCASE WHEN (d.WskGITD=0 AND d.WskRaty=0 AND d.WskSad=0) THEN d.TerminPlatnosci\r\nWHEN (d.WskGITD=1 AND d.WskRaty=0 AND d.WskSad=0 AND d.DataGITD IS NULL) THEN d.TerminPlatnosci\r\nWHEN (d.WskGITD=1 AND d.WskRaty=0 AND d.WskSad=0 AND d.DataGITD IS NOT NULL) THEN d.DataGITD\r\nWHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NULL AND d.DataGITD IS NULL) THEN d.TerminPlatnosci\r\nWHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NULL AND d.DataGITD IS NOT NULL) THEN d.DataGITD\r\nWHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NOT NULL) THEN d.DataSad\r\nWHEN (d.WskRaty=1) THEN NULL END terminPlatnosci, \r\nd.kwotaDecyzji, \r\ndbo.MDTDecAktualnaKwotaW(d.NrDec) KwotaDecyzjiAkt,\r\nd.nrPary, \r\nd.nrKonta, \r\nd.wskGITD, \r\nd.dataWplGITD, \r\nd.dataRozstGITD, \r\nd.dataGITD, \r\nd.dataOtrzGITD, \r\nd.wynikGITD, \r\nd.nrDecGITD, \r\nd.kwotaGITD, \r\nd.wskSad, \r\nd.dataRozstSad, \r\nd.dataSad, \r\nd.wynikSad, \r\nd.kwotaSad, \r\nd.wskWstrzymaj, \r\nd.wskRaty, \r\nd.dataWplywuRaty, \r\nd.dataRozstRaty, \r\nd.wynikRaty, \r\nd.kwotaRaty, \r\nd.wskTytul, \r\nd.kwotaTytul, \r\nd.dataTytul, \r\nd.nrTyt, \r\nd.Uwagi, \r\nCOALESCE(z.PodmZarz, '') ZarzDrogiOpis,\r\nd.oper, \r\nd.dataCzas, \r\n(select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyW z where z.NrDec=d.NrDec) Zaplacono,\r\nCOALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where (ws.RodzWplaty='R' OR ws.RodzWplaty='G') and ws.NrDec=d.NrDec), 0) ZaplaconoDecyzji,\r\nCOALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty in ('1', '2', '3') and ws.NrDec=d.NrDec), 0) ZaplaconoOplKom,\r\nCOALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty in ('1') and ws.NrDec=d.NrDec), 0) OpKomDec,\r\nCOALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty in ('2') and ws.NrDec=d.NrDec), 0) OpKomOds,\r\nCOALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty in ('3') and ws.NrDec=d.NrDec), 0) OpKomUpom,\r\nCOALESCE((select sum(z.prowizjaBankowa) from MDTWplatyW z where z.NrDec=d.NrDec), 0) ZaplaconoPrBank,\r\nCOALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where ws.RodzWplaty='U' and ws.NrDec=d.NrDec), 0) ZaplaconoUpomnienia,\r\nCOALESCE((select sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty='O' and ws.NrDec=d.NrDec), 0) ZaplaconoOdsetki,\r\nCASE d.WskOdsetki WHEN 1 THEN COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where ws.RodzWplaty='G' and ws.NrDec=d.NrDec), 0)\r\nWHEN 0 THEN CASE d.WskRaty WHEN 0 THEN COALESCE((select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyW z where z.NrDec=d.NrDec), 0) WHEN 1 THEN 0 END END ZaplaconoBezRat,\r\nCASE d.WskOdsetki WHEN 1 THEN COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where ws.RodzWplaty='R' and ws.NrDec=d.NrDec), 0) \r\nWHEN 0 THEN CASE d.WskRaty WHEN 1 THEN COALESCE((select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyW z where z.NrDec=d.NrDec), 0) WHEN 0 THEN 0 END END ZaplaconoWRatach,\r\nCOALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where ws.RodzWplaty='N' and ws.NrDec=d.NrDec), 0) ZaplaconoNadplaty,\r\nCOALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec), 0) KosztUpomnien,\r\nCOALESCE((select sum(r.KwotaRaty) from MDTRatyW r where r.NrDec=d.NrDec), 0) SumaRat,\r\n(dbo.MDTDecAktualnaKwotaW(d.NrDec) - dbo.MDTDecZaplaconoW(d.NrDec) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec), 0)) DoZaplaty, \r\nDataUmorzenia, DataSkutCzyn\r\nfrom MDTDecyzjeW d LEFT OUTER JOIN MDTZarzDrog z ON d.ZarzDrogi=z.IdPodm, GetMDTDluznicyW l where d.dluznik=l.symbol AND d.wskGITD=1 AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1" + KlauzulaDluznicy(dluzRodzaj) + " ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzjeW", ds, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);
            // The table is keyed on d.nrDec, as in the other form queries.
            ds.Tables["MDTDecyzjeW"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeW"].Columns["NrDec"] };
            // The caller's DataSet is returned.
            return ds;
        }


        #endregion
    }
}
