/*
 * Loads lists of decisions from MDTDecyzjeW for a date range into the caller's DataSet. The lists
 * are a form list and a print of decisions with no DataOtrzymania, period prints of decisions with
 * WskGITD, WskSad or WskRaty set and no result or amount yet, and specifications of all decisions
 * issued or entered in the range. Each method floors both dates, hands one SQL text to
 * baza.PolDajDS_DA with the dates bound to @0 and @1, keys the resulting MDTDecyzjeW table on
 * NrDec and returns the same ds. Filtering, due dates and amounts are all worked out in SQL,
 * through per-decision subqueries on the payment, reminder and instalment tables and the functions
 * MDTDecAktualnaKwotaW and MDTDecZaplaconoW.
 */
using System;
using System.Data;

using Infra.Standardy;
using Infra.Bazy;
using Infra.Obliczenia;
using Infra.Cnsts;
using Infra.Wyjatki;
using Infra.InfUt;

using Infra.Formy;

namespace Infra.Mandaty
{
	public partial class DebtDecisionRecord:IKlasaDziedzinowa
	{
        /// <summary>
        /// Loads decisions issued between odDnia and doDnia that have no DataOtrzymania and
        /// WskTytul 0, each joined to its debtor. The due date takes the first matching WHEN. With
        /// WskRaty 1 it is NULL. A court case uses DataSad, else DataGITD, else TerminPlatnosci,
        /// and an appeal uses DataGITD, else TerminPlatnosci. Example: WskSad 1, DataSad NULL and
        /// DataGITD set gives DataGITD. dluzRodzaj reaches the query only through KlauzulaDluznicy,
        /// whose text is spliced in straight after the DataOtrzymania test with no separator added,
        /// so that text must bring its own.
        /// </summary>
        public static DataSet DajWszystkoFrmMDTDecyzjeNiedostarczone(DataSet ds, DateTime odDnia, DateTime doDnia, int dluzRodzaj)
        {
            // SQL Server's datetime type holds no day before 1 January 1753, so both ends are
            // raised to at least that day. An odDnia of DateTime.MinValue thus acts as no lower
            // bound instead of a parameter the server rejects.
            odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
            // Both bounds are inclusive: odDnia binds to @0 and doDnia to @1 by their order among
            // the trailing arguments.
            doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));
            // Zaplacono sums kwota, oplataKomornicza and prowizjaBankowa and is NULL for a
            // decision with no payment rows, while the COALESCE columns give 0. OpKomDec, OpKomOds
            // and OpKomUpom split ZaplaconoOplKom by RodzWplaty '1', '2' and '3'. With WskOdsetki
            // 0 the whole payment total goes to ZaplaconoWRatach when WskRaty is 1 and to
            // ZaplaconoBezRat otherwise: 300 paid with WskRaty 1 gives 0 and 300. With WskOdsetki
            // 1, both come from detail rows 'G' and 'R'. DoZaplaty adds every reminder's cost,
            // active or not: 500 - 200 + 20 = 320.
            baza.PolDajDS_DA(
                            "select d.WskOdsetki, 0 Wybrana,\r\n" +
                            "d.dluznik, l.nzSkr DluznikNazwa, d.nrDec, (select count(*) from MDTUpomnieniaW u where u.nrdec=d.nrdec and u.aktywne=1) Upomnienie, d.nrPorz, d.dataWystawienia, d.dataOtrzymania, \r\n" +
                            "CASE WHEN (d.WskGITD=0 AND d.WskRaty=0 AND d.WskSad=0) THEN d.TerminPlatnosci\r\n" +
                            "WHEN (d.WskGITD=1 AND d.WskRaty=0 AND d.WskSad=0 AND d.DataGITD IS NULL) THEN d.TerminPlatnosci\r\n" +
                            "WHEN (d.WskGITD=1 AND d.WskRaty=0 AND d.WskSad=0 AND d.DataGITD IS NOT NULL) THEN d.DataGITD\r\n" +
                            "WHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NULL AND d.DataGITD IS NULL) THEN d.TerminPlatnosci\r\n" +
                            "WHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NULL AND d.DataGITD IS NOT NULL) THEN d.DataGITD\r\n" +
                            "WHEN (d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NOT NULL) THEN d.DataSad\r\n" +
                            "WHEN (d.WskRaty=1) THEN NULL END terminPlatnosci, \r\n" +
                            "d.kwotaDecyzji, \r\n" +
                            "dbo.MDTDecAktualnaKwotaW(d.NrDec) KwotaDecyzjiAkt,\r\n" +
                            "d.nrPary, \r\n" +
                            "d.nrKonta, \r\n" +
                            "d.wskGITD, \r\n" +
                            "d.dataWplGITD, \r\n" +
                            "d.dataRozstGITD, \r\n" +
                            "d.dataGITD, \r\n" +
                            "d.dataOtrzGITD, \r\n" +
                            "d.wynikGITD, \r\n" +
                            "d.nrDecGITD, \r\n" +
                            "d.kwotaGITD, \r\n" +
                            "d.wskSad, \r\n" +
                            "d.dataSad, \r\n" +
                            "d.wynikSad, \r\n" +
                            "d.kwotaSad, \r\n" +
                            "d.wskWstrzymaj, \r\n" +
                            "d.wskRaty, \r\n" +
                            "d.kwotaRaty, \r\n" +
                            "d.wskTytul, \r\n" +
                            "d.kwotaTytul, \r\n" +
                            "d.dataTytul, \r\n" +
                            "d.nrTyt, \r\n" +
                            "d.Uwagi, \r\n" +
                            "COALESCE(z.PodmZarz, '') ZarzDrogiOpis,\r\n" +
                            "d.oper, \r\n" +
                            "d.dataCzas, \r\n" +
                            "(select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyW z where z.NrDec=d.NrDec) Zaplacono,\r\n" +
                            "COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where (ws.RodzWplaty='R' OR ws.RodzWplaty='G') and ws.NrDec=d.NrDec), 0) ZaplaconoDecyzji,\r\n" +
                            "COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty in ('1', '2', '3') and ws.NrDec=d.NrDec), 0) ZaplaconoOplKom,\r\n" +
                            "COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty in ('1') and ws.NrDec=d.NrDec), 0) OpKomDec,\r\n" +
                            "COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty in ('2') and ws.NrDec=d.NrDec), 0) OpKomOds,\r\n" +
                            "COALESCE((select sum(ws.Naleznosc) + sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty in ('3') and ws.NrDec=d.NrDec), 0) OpKomUpom,\r\n" +
                            "COALESCE((select sum(z.prowizjaBankowa) from MDTWplatyW z where z.NrDec=d.NrDec), 0) ZaplaconoPrBank,\r\n" +
                            "COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where ws.RodzWplaty='U' and ws.NrDec=d.NrDec), 0) ZaplaconoUpomnienia,\r\n" +
                            "COALESCE((select sum(ws.Odsetki) from MDTWplatySzczegolyW ws where ws.RodzWplaty='O' and ws.NrDec=d.NrDec), 0) ZaplaconoOdsetki,\r\n" +
                            "CASE d.WskOdsetki WHEN 1 THEN COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where ws.RodzWplaty='G' and ws.NrDec=d.NrDec), 0)\r\n" +
                            "WHEN 0 THEN CASE d.WskRaty WHEN 0 THEN COALESCE((select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyW z where z.NrDec=d.NrDec), 0) WHEN 1 THEN 0 END END ZaplaconoBezRat,\r\n" +
                            "CASE d.WskOdsetki WHEN 1 THEN COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where ws.RodzWplaty='R' and ws.NrDec=d.NrDec), 0) \r\n" +
                            "WHEN 0 THEN CASE d.WskRaty WHEN 1 THEN COALESCE((select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyW z where z.NrDec=d.NrDec), 0) WHEN 0 THEN 0 END END ZaplaconoWRatach,\r\n" +
                            "COALESCE((select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws where ws.RodzWplaty='N' and ws.NrDec=d.NrDec), 0) ZaplaconoNadplaty,\r\n" +
                            "COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec), 0) KosztUpomnien,\r\n" +
                            "COALESCE((select sum(r.KwotaRaty) from MDTRatyW r where r.NrDec=d.NrDec), 0) SumaRat,\r\n" +
                            "(dbo.MDTDecAktualnaKwotaW(d.NrDec) - dbo.MDTDecZaplaconoW(d.NrDec) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=d.NrDec), 0)) DoZaplaty, \r\n" +
                            "DataUmorzenia, DataSkutCzyn\r\n" +
                            "from MDTDecyzjeW d LEFT OUTER JOIN MDTZarzDrog z ON d.ZarzDrogi=z.IdPodm, GetMDTDluznicyW l where d.dluznik=l.symbol AND d.WskTytul=0 AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1 AND d.DataOtrzymania IS NULL" +
                            KlauzulaDluznicy(dluzRodzaj) +
                            "  ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzjeW", ds, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);

			// Keying on NrDec lets callers find rows with Rows.Find. The column is found even
			// though the query names it nrDec, because DataColumnCollection falls back to a
			// case-insensitive match when only one column fits. The assignment throws if two rows
			// share a NrDec, as happens when a debtor symbol matches several GetMDTDluznicyW rows.
			ds.Tables["MDTDecyzjeW"].PrimaryKey = new DataColumn[] {ds.Tables["MDTDecyzjeW"].Columns["NrDec"]};

            // Returns the caller's own ds, now holding the filled and keyed MDTDecyzjeW table.
            return ds;
        }

        /// <summary>
        /// Loads the print of decisions issued in the range with no DataOtrzymania, keeping
        /// WskTytul 1 decisions and applying no debtor filter. Info joins one sentence per set flag
        /// in the order WskWstrzymaj, WskGITD, WskSad, WskRaty. Each sentence is followed by its
        /// result and '. ' when that result is non-empty, and a NULL flag adds nothing. Example:
        /// WskGITD 1 with WynikGITD 'X' plus WskRaty 1 with no WynikRaty gives 'Odwołanie GITD. X.
        /// Wniosek o ulgę w spłacie. '.
        /// </summary>
        public static DataSet DajWszystkoFrmMDTDecyzjeNiedostarczoneWydruk(DataSet ds, DateTime odDnia, DateTime doDnia)
        {
            // Lp numbers rows by NrPorz alone, which matches the output order within one issue
            // year. The DataOtrzymania column carries DataWystawienia, because the real receipt
            // date is NULL in every row kept here.
            odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
            // doDnia, as @1, bounds both the issue date and the instalment dates behind the due
            // date, so moving the end of the range also changes which instalment is shown.
            doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));
            // With instalments, the due date is the latest instalment before doDnia while payments
            // are short of the instalments due before then. Otherwise it is the first instalment
            // after doDnia. An instalment falling exactly on doDnia is never picked, and with no
            // payments the sum of payments counts as 0. Suspended or titled decisions
            // get no due date. An empty Poczta prints as ZAGRANICA in place of the city name.
            baza.PolDajDS_DA(
                            "select ROW_NUMBER() OVER (ORDER BY CONVERT(INT, d.NrPorz) ASC) Lp,\r\n" +
                            "l.nz1+' '+l.nz2+' '+l.nz3 NzSkr,\r\n" +
                            "l.Ulica,\r\n" +
                            "l.Kod,\r\n" +
                            "CASE l.Poczta WHEN '' THEN 'ZAGRANICA' ELSE m.NMiasta END NMiasta,\r\n" +
                            "l.Poczta,\r\n" +
                            "d.NrDec,\r\n" +
                            "d.KwotaDecyzji,\r\n" +
                            "d.DataWystawienia DataOtrzymania,\r\n" +
                            "CASE WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskRaty=1 AND d.WynikRaty<>'' AND COALESCE((SELECT SUM(w.Kwota + w.OplataKomornicza + w.ProwizjaBankowa) FROM MDTWplatyW w WHERE w.NrDec=d.NrDec), 0)<(SELECT SUM(r.KwotaRaty) FROM MDTRatyW r WHERE r.DataRaty<@1 AND r.NrDec=d.NrDec) THEN (SELECT TOP(1) r.DataRaty FROM MDTRatyW r WHERE r.NrDec=d.NrDec AND r.DataRaty<@1 ORDER BY DataRaty DESC) \r\n" +
                            "	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskRaty=1 AND d.WynikRaty<>'' AND COALESCE((SELECT SUM(w.Kwota + w.OplataKomornicza + w.ProwizjaBankowa) FROM MDTWplatyW w WHERE w.NrDec=d.NrDec), 0)>=(SELECT SUM(r.KwotaRaty) FROM MDTRatyW r WHERE r.DataRaty<@1 AND r.NrDec=d.NrDec) THEN (SELECT TOP(1) r.DataRaty FROM MDTRatyW r WHERE r.NrDec=d.NrDec AND r.DataRaty>@1 ORDER BY DataRaty ASC)\r\n" +
                            "	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NOT NULL THEN d.DataSad\r\n" +
                            "	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskGITD=1 AND d.WskSad=0 AND d.WskRaty=0 AND d.DataGITD IS NOT NULL THEN d.DataGITD\r\n" +
                            "	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskGITD=0 AND d.WskSad=0 AND d.WskRaty=0 AND d.TerminPlatnosci IS NOT NULL THEN d.TerminPlatnosci\r\n" +
                            "END TerminPlatnosci,\r\n" +
                            "CASE WskWstrzymaj WHEN 1 THEN 'Decyzja wstrzymana. ' ELSE '' END\r\n" +
                            "+\r\n" +
                            "CASE WskGITD WHEN 1 THEN 'Odwołanie GITD. ' + COALESCE(WynikGITD, '') + CASE COALESCE(WynikGITD, '') WHEN '' THEN '' ELSE '. ' END ELSE '' END\r\n" +
                            "+\r\n" +
                            "CASE WskSad WHEN 1 THEN 'Postępowanie sądowe. ' + COALESCE(WynikSad, '') + CASE COALESCE(WynikSad, '') WHEN '' THEN '' ELSE '. ' END ELSE '' END\r\n" +
                            "+\r\n" +
                            "CASE WskRaty WHEN 1 THEN 'Wniosek o ulgę w spłacie. ' + COALESCE(WynikRaty, '') + CASE COALESCE(WynikRaty, '') WHEN '' THEN '' ELSE '. ' END ELSE '' END\r\n" +
                            "AS Info,\r\n" +
                            "Uwagi\r\n" +
                            "from MDTDecyzjeW d, GetMDTDluznicyW l LEFT OUTER JOIN XSlMiast m ON l.NrMiasta=m.NrMiasta\r\n" +
                            "where d.Dluznik=l.Symbol AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1 AND d.DataOtrzymania IS NULL " +
                            " ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzjeW", ds, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);

            // A decision whose debtor has no GetMDTDluznicyW row is left out. A debtor without a
            // XSlMiast match stays in, with NMiasta NULL unless Poczta is ''.
            ds.Tables["MDTDecyzjeW"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeW"].Columns["NrDec"] };

            return ds;
        }

        /// <summary>
        /// Lists decisions issued in the range with WskGITD 1, WynikGITD NULL or empty, and
        /// DataWplGITD no later than doDnia. A NULL DataWplGITD fails that test, so such decisions
        /// drop out. DataOtrzymania is not checked here. DoZaplaty is KwotaDecyzji minus
        /// MDTDecZaplaconoW, with no reminder costs, for example 500 - 120 = 380.
        /// </summary>
        public static DataSet DajWszystkoFrmMDTDecyzjeOdwOkresWydruk(DataSet ds, DateTime odDnia, DateTime doDnia)
        {
            odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
            doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));
            // The row shape (Lp, address columns, NrDec, KwotaDecyzji, DataWplGITD) matches the
            // court and instalment period prints.
            baza.PolDajDS_DA(
                            "select ROW_NUMBER() OVER (ORDER BY CONVERT(INT, d.NrPorz) ASC) Lp,\r\n" +
                            "l.nz1+' '+l.nz2+' '+l.nz3 NzSkr,\r\n" +
                            "l.Ulica,\r\n" +
                            "l.Kod,\r\n" +
                            "CASE l.Poczta WHEN '' THEN 'ZAGRANICA' ELSE m.NMiasta END NMiasta,\r\n" +
                            "l.Poczta,\r\n" +
                            "d.NrDec,\r\n" +
                            "d.KwotaDecyzji,\r\n" +
                            "d.DataWplGITD,\r\n" +
                            "(d.KwotaDecyzji)-(select dbo.MDTDecZaplaconoW(d.NrDec)) DoZaplaty\r\n" +
                            "from MDTDecyzjeW d, GetMDTDluznicyW l LEFT OUTER JOIN XSlMiast m ON l.NrMiasta=m.NrMiasta\r\n" +
                            "where d.Dluznik=l.Symbol AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1 and d.WskGITD=1 and (d.WynikGITD IS NULL OR d.WynikGITD='') and DataWplGITD<=@1 " +
                            "ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzjeW", ds, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);

            ds.Tables["MDTDecyzjeW"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeW"].Columns["NrDec"] };

            return ds;
        }

        /// <summary>
        /// Lists decisions issued in the range with WskSad 1 and no WynikSad. The amount is
        /// KwotaDecyzji only when WskGITD is 0. Any other WskGITD, NULL included, takes KwotaGITD,
        /// and DoZaplaty subtracts MDTDecZaplaconoW from that same amount. Example: WskGITD 1,
        /// KwotaDecyzji 500, KwotaGITD 300 and 100 paid gives 300 and 200. A NULL KwotaGITD makes
        /// both columns NULL.
        /// </summary>
        public static DataSet DajWszystkoFrmMDTDecyzjeSkargiOkresWydruk(DataSet ds, DateTime odDnia, DateTime doDnia)
        {
            odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
            doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));
            // DataWplGITD here holds DataWystawienia under the column name the appeal and
            // instalment prints use.
            baza.PolDajDS_DA(
                            "select ROW_NUMBER() OVER (ORDER BY CONVERT(INT, d.NrPorz) ASC) Lp,\r\n" +
                            "l.nz1+' '+l.nz2+' '+l.nz3 NzSkr,\r\n" +
                            "l.Ulica,\r\n" +
                            "l.Kod,\r\n" +
                            "CASE l.Poczta WHEN '' THEN 'ZAGRANICA' ELSE m.NMiasta END NMiasta,\r\n" +
                            "l.Poczta,\r\n" +
                            "d.NrDec,\r\n" +
                            "case WskGITD WHEN 0 THEN d.KwotaDecyzji ELSE d.KwotaGITD END KwotaDecyzji,\r\n" +
                            "d.DataWystawienia DataWplGITD,\r\n" +
                            "(case WskGITD WHEN 0 THEN d.KwotaDecyzji ELSE d.KwotaGITD END)-(select dbo.MDTDecZaplaconoW(d.NrDec)) DoZaplaty\r\n" +
                            "from MDTDecyzjeW d, GetMDTDluznicyW l LEFT OUTER JOIN XSlMiast m ON l.NrMiasta=m.NrMiasta\r\n" +
                            "where d.Dluznik=l.Symbol AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1 and d.WskSad=1 and (d.WynikSad IS NULL OR d.WynikSad='') " +
                            "ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzjeW", ds, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);

            ds.Tables["MDTDecyzjeW"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeW"].Columns["NrDec"] };

            return ds;
        }

        /// <summary>
        /// Lists decisions issued in the range with WskRaty 1 and no KwotaRaty yet. Their
        /// DataWplywuRaty is shown under the DataWplGITD name, and no DoZaplaty column is produced.
        /// </summary>
        public static DataSet DajWszystkoFrmMDTDecyzjeRatyOkresWydruk(DataSet ds, DateTime odDnia, DateTime doDnia)
        {
            odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
            doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));
            baza.PolDajDS_DA(
                            "select ROW_NUMBER() OVER (ORDER BY CONVERT(INT, d.NrPorz) ASC) Lp,\r\n" +
                            "l.nz1+' '+l.nz2+' '+l.nz3 NzSkr,\r\n" +
                            "l.Ulica,\r\n" +
                            "l.Kod,\r\n" +
                            "CASE l.Poczta WHEN '' THEN 'ZAGRANICA' ELSE m.NMiasta END NMiasta,\r\n" +
                            "l.Poczta,\r\n" +
                            "d.NrDec,\r\n" +
                            "d.KwotaDecyzji,\r\n" +
                            "d.DataWplywuRaty DataWplGITD\r\n" +
                            "from MDTDecyzjeW d, GetMDTDluznicyW l LEFT OUTER JOIN XSlMiast m ON l.NrMiasta=m.NrMiasta\r\n" +
                            "where d.Dluznik=l.Symbol AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1 and d.WskRaty=1 and d.KwotaRaty IS NULL " +
                            "ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzjeW", ds, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);

            ds.Tables["MDTDecyzjeW"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeW"].Columns["NrDec"] };

            return ds;
        }

        /// <summary>
        /// Loads every decision issued in the range that joins to a debtor, with no filter on flags
        /// or DataOtrzymania. The due date uses the same CASE as the print of decisions with no
        /// DataOtrzymania, with dataDo as the instalment cut-off. DluznikNazwa is built from nz1,
        /// nz2 and nz3 rather than nzSkr. Zaplacono has no COALESCE, so it is NULL for a decision
        /// without payments.
        /// </summary>
        public static DataSet DajWszystkoXlsSpecyfikacjaKarNalozonych(DateTime dataOd, DateTime dataDo, DataSet ds)
        {
            dataOd = Math2.Max(dataOd, new DateTime(1753, 1, 1));
            dataDo = Math2.Max(dataDo, new DateTime(1753, 1, 1));
            // Compared with the form list, this adds dataRozstSad, dataWplywuRaty, dataRozstRaty
            // and wynikRaty, and leaves out the current amount, the payment breakdown and
            // DoZaplaty.
            baza.PolDajDS_DA("select d.dluznik, l.nz1+' '+l.nz2+' '+l.nz3 DluznikNazwa, d.nrDec, (select count(*) from MDTUpomnieniaW u where u.nrdec=d.nrdec and u.aktywne=1) Upomnienie, d.nrPorz, d.dataWystawienia, d.dataOtrzymania, \r\n" +
"    CASE WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskRaty=1 AND d.WynikRaty<>'' AND COALESCE((SELECT SUM(w.Kwota + w.OplataKomornicza + w.ProwizjaBankowa) FROM MDTWplatyW w WHERE w.NrDec=d.NrDec), 0)<(SELECT SUM(r.KwotaRaty) FROM MDTRatyW r WHERE r.DataRaty<@1 AND r.NrDec=d.NrDec) THEN (SELECT TOP(1) r.DataRaty FROM MDTRatyW r WHERE r.NrDec=d.NrDec AND r.DataRaty<@1 ORDER BY DataRaty DESC) \r\n" +
"	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskRaty=1 AND d.WynikRaty<>'' AND COALESCE((SELECT SUM(w.Kwota + w.OplataKomornicza + w.ProwizjaBankowa) FROM MDTWplatyW w WHERE w.NrDec=d.NrDec), 0)>=(SELECT SUM(r.KwotaRaty) FROM MDTRatyW r WHERE r.DataRaty<@1 AND r.NrDec=d.NrDec) THEN (SELECT TOP(1) r.DataRaty FROM MDTRatyW r WHERE r.NrDec=d.NrDec AND r.DataRaty>@1 ORDER BY DataRaty ASC)\r\n" +
"	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NOT NULL THEN d.DataSad\r\n" +
"	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskGITD=1 AND d.WskSad=0 AND d.WskRaty=0 AND d.DataGITD IS NOT NULL THEN d.DataGITD\r\n" +
"	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskGITD=0 AND d.WskSad=0 AND d.WskRaty=0 AND d.TerminPlatnosci IS NOT NULL THEN d.TerminPlatnosci\r\n" +
"END TerminPlatnosci, d.kwotaDecyzji, d.nrPary, d.nrKonta, d.wskGITD, d.dataWplGITD, d.dataRozstGITD, d.dataGITD, d.dataOtrzGITD, d.wynikGITD, d.nrDecGITD, d.kwotaGITD, d.wskSad, d.dataRozstSad, d.dataSad, d.wynikSad, d.kwotaSad, d.wskWstrzymaj, d.wskRaty, d.dataWplywuRaty, d.dataRozstRaty, d.wynikRaty, d.kwotaRaty, d.wskTytul, d.kwotaTytul, d.dataTytul, d.nrTyt, d.Uwagi, d.oper, d.dataCzas, (select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyW z where z.NrDec=d.NrDec) Zaplacono from MDTDecyzjeW d, GetMDTDluznicyW l where d.dluznik=l.symbol AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1 ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzjeW", ds, dataOd, DbType.DateTime, 4, dataDo, DbType.DateTime, 4);

            ds.Tables["MDTDecyzjeW"].PrimaryKey = new DataColumn[] {ds.Tables["MDTDecyzjeW"].Columns["NrDec"]};

            return ds;
        }

        /// <summary>
        /// Same columns and due date as DajWszystkoXlsSpecyfikacjaKarNalozonych, but the range is
        /// tested against dataWprowadzenia instead of dataWystawienia. Rows are still ordered by
        /// issue year and NrPorz.
        /// </summary>
        public static DataSet DajWszystkoXlsSpecyfikacjaKarNalozonychDataWpr(DateTime dataOd, DateTime dataDo, DataSet ds)
        {
            dataOd = Math2.Max(dataOd, new DateTime(1753, 1, 1));
            dataDo = Math2.Max(dataDo, new DateTime(1753, 1, 1));
            // dataDo is still @1 for the instalment cut-off, so here the due date is judged
            // against the end of the entry range.
            baza.PolDajDS_DA("select d.dluznik, l.nz1+' '+l.nz2+' '+l.nz3 DluznikNazwa, d.nrDec, (select count(*) from MDTUpomnieniaW u where u.nrdec=d.nrdec and u.aktywne=1) Upomnienie, d.nrPorz, d.dataWystawienia, d.dataOtrzymania, \r\n" +
"CASE WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskRaty=1 AND d.WynikRaty<>'' AND COALESCE((SELECT SUM(w.Kwota + w.OplataKomornicza + w.ProwizjaBankowa) FROM MDTWplatyW w WHERE w.NrDec=d.NrDec), 0)<(SELECT SUM(r.KwotaRaty) FROM MDTRatyW r WHERE r.DataRaty<@1 AND r.NrDec=d.NrDec) THEN (SELECT TOP(1) r.DataRaty FROM MDTRatyW r WHERE r.NrDec=d.NrDec AND r.DataRaty<@1 ORDER BY DataRaty DESC) \r\n" +
"	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskRaty=1 AND d.WynikRaty<>'' AND COALESCE((SELECT SUM(w.Kwota + w.OplataKomornicza + w.ProwizjaBankowa) FROM MDTWplatyW w WHERE w.NrDec=d.NrDec), 0)>=(SELECT SUM(r.KwotaRaty) FROM MDTRatyW r WHERE r.DataRaty<@1 AND r.NrDec=d.NrDec) THEN (SELECT TOP(1) r.DataRaty FROM MDTRatyW r WHERE r.NrDec=d.NrDec AND r.DataRaty>@1 ORDER BY DataRaty ASC)\r\n" +
"	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NOT NULL THEN d.DataSad\r\n" +
"	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskGITD=1 AND d.WskSad=0 AND d.WskRaty=0 AND d.DataGITD IS NOT NULL THEN d.DataGITD\r\n" +
"	WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskGITD=0 AND d.WskSad=0 AND d.WskRaty=0 AND d.TerminPlatnosci IS NOT NULL THEN d.TerminPlatnosci\r\n" +
"END TerminPlatnosci, d.kwotaDecyzji, d.nrPary, d.nrKonta, d.wskGITD, d.dataWplGITD, d.dataRozstGITD, d.dataGITD, d.dataOtrzGITD, d.wynikGITD, d.nrDecGITD, d.kwotaGITD, d.wskSad, d.dataRozstSad, d.dataSad, d.wynikSad, d.kwotaSad, d.wskWstrzymaj, d.wskRaty, d.dataWplywuRaty, d.dataRozstRaty, d.wynikRaty, d.kwotaRaty, d.wskTytul, d.kwotaTytul, d.dataTytul, d.nrTyt, d.Uwagi, d.oper, d.dataCzas, (select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplatyW z where z.NrDec=d.NrDec) Zaplacono from MDTDecyzjeW d, GetMDTDluznicyW l where d.dluznik=l.symbol AND d.dataWprowadzenia>=@0 AND d.dataWprowadzenia<=@1 ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzjeW", ds, dataOd, DbType.DateTime, 4, dataDo, DbType.DateTime, 4);

            ds.Tables["MDTDecyzjeW"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeW"].Columns["NrDec"] };

            return ds;
        }

        /// <summary>
        /// Builds one specification line per decision issued in the range, with a single Dluznik
        /// text. When Poczta is 'ZAGRANICA' that text is the name plus ' - ZAGRANICA'. Otherwise it
        /// is name, city, street and NrDomu, then '/' and NrLokalu only when both are non-empty,
        /// then Kod and Poczta. Example: NrDomu '5' and NrLokalu '2' give ' 5/2', while an empty
        /// NrDomu drops NrLokalu too. Odsetki is a constant 0, and Upom is the active reminder's
        /// cost or 0.
        /// </summary>
        public static DataSet DajWszystkoSpecyfikacjaKarNalozonych(DateTime dataOd, DateTime dataDo, DataSet ds)
        {
            dataOd = Math2.Max(dataOd, new DateTime(1753, 1, 1));
            dataDo = Math2.Max(dataDo, new DateTime(1753, 1, 1));
            // When parameter '05NumDec' holds 'True', NrDec becomes the fixed prefix, then the
            // '10NumWITD' text, then the raw number, with '0' put first if its fourth character is
            // '/'. For example, raw '123/5' ends in '0123/5'. Otherwise, or when '05NumDec' is
            // missing, NrDec is the raw number, which NrDecMDT always keeps. Upom's subquery must
            // find at most one active reminder per decision, or SQL Server rejects it.
            baza.PolDajDS_DA("select ROW_NUMBER() OVER (ORDER BY CONVERT(INT, d.NrPorz) ASC) Lp, CASE l.Poczta WHEN 'ZAGRANICA' THEN l.nz1+' '+l.nz2+' '+l.nz3+' - ZAGRANICA' ELSE l.nz1+' '+l.nz2+' '+l.nz3+', '+m.NMiasta+', '+l.Ulica+ CASE(l.NrDomu) WHEN '' THEN '' ELSE ' '+l.NrDomu + CASE (l.NrLokalu) WHEN '' THEN '' ELSE '/'+l.NrLokalu END END+', '+l.Kod+' '+l.Poczta END Dluznik, CASE(p1.TekstParam) WHEN 'True' THEN ('WITD.DI.0152.'+p.TekstParam+CASE WHEN SUBSTRING(d.nrDec, 4, 1)='/' THEN '0' ELSE '' END + d.nrDec) ELSE d.nrDec END NrDec, d.nrDec NrDecMDT, d.dataWystawienia, d.kwotaDecyzji Kwota, (COALESCE((select u.Koszt from MDTUpomnieniaW u where u.NrDec=d.NrDec and u.Aktywne=1), 0)) Upom, 0 Odsetki, d.WskOdsetki from MDTDecyzjeW d LEFT OUTER JOIN MDTParGlob p ON p.SyParam='10NumWITD' LEFT OUTER JOIN MDTParGlob p1 ON p1.SyParam='05NumDec', GetMDTDluznicyW l LEFT OUTER JOIN XSlMiast m ON l.NrMiasta=m.NrMiasta where d.dluznik=l.symbol AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1 ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzjeW", ds, dataOd, DbType.DateTime, 4, dataDo, DbType.DateTime, 4);

            // Here the key is the formatted NrDec, not NrDecMDT, because the exact name picks it
            // out.
            ds.Tables["MDTDecyzjeW"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeW"].Columns["NrDec"] };

            return ds;
        }
        /// <summary>
        /// Same specification as DajWszystkoSpecyfikacjaKarNalozonych, selected by dataWprowadzenia
        /// instead of dataWystawienia while still ordered by issue year and NrPorz.
        /// </summary>
        public static DataSet DajWszystkoSpecyfikacjaKarNalozonychDataWpr(DateTime dataOd, DateTime dataDo, DataSet ds)
        {
            dataOd = Math2.Max(dataOd, new DateTime(1753, 1, 1));
            dataDo = Math2.Max(dataDo, new DateTime(1753, 1, 1));
            // Every selected NrPorz must convert to INT, since both Lp and ORDER BY cast it. A
            // non-numeric value makes the query fail rather than sort as text.
            baza.PolDajDS_DA("select ROW_NUMBER() OVER (ORDER BY CONVERT(INT, d.NrPorz) ASC) Lp, CASE l.Poczta WHEN 'ZAGRANICA' THEN l.nz1+' '+l.nz2+' '+l.nz3+' - ZAGRANICA' ELSE l.nz1+' '+l.nz2+' '+l.nz3+', '+m.NMiasta+', '+l.Ulica+ CASE(l.NrDomu) WHEN '' THEN '' ELSE ' '+l.NrDomu + CASE (l.NrLokalu) WHEN '' THEN '' ELSE '/'+l.NrLokalu END END + ', '+l.Kod+' '+l.Poczta END Dluznik, CASE(p1.TekstParam) WHEN 'True' THEN ('WITD.DI.0152.'+p.TekstParam+CASE WHEN SUBSTRING(d.nrDec, 4, 1)='/' THEN '0' ELSE '' END + d.nrDec) ELSE d.nrDec END NrDec, d.nrDec NrDecMDT, d.dataWystawienia, d.kwotaDecyzji Kwota, (COALESCE((select u.Koszt from MDTUpomnieniaW u where u.NrDec=d.NrDec and u.Aktywne=1), 0)) Upom, 0 Odsetki, d.WskOdsetki from MDTDecyzjeW d LEFT OUTER JOIN MDTParGlob p ON p.SyParam='10NumWITD' LEFT OUTER JOIN MDTParGlob p1 ON p1.SyParam='05NumDec', GetMDTDluznicyW l LEFT OUTER JOIN XSlMiast m ON l.NrMiasta=m.NrMiasta where d.dluznik=l.symbol AND d.dataWprowadzenia>=@0 AND d.dataWprowadzenia<=@1 ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzjeW", ds, dataOd, DbType.DateTime, 4, dataDo, DbType.DateTime, 4);

            ds.Tables["MDTDecyzjeW"].PrimaryKey = new DataColumn[] { ds.Tables["MDTDecyzjeW"].Columns["NrDec"] };

            return ds;
        }
    }
}
