/*
 * Reads the data for the export from the database, one query per method, each filling the typed
 * DataTable passed in through DostepBd.PolDajDS_DA using that table's name and DataSet.
 * Parameterised queries pass a flat array of triples (value, DbType and length), bound in order to
 * @0, @1 and so on. Left outer joins pull names from dictionary tables without dropping rows that
 * lack a dictionary entry, and COALESCE turns such missing names into empty strings.
 */
using System.Data;
using Infra.KP.Eksport.EInfra.Model;
using Infra.GarmeTor.XKP;
using Infra.Bazy;

namespace Infra.KP.Eksport.EInfra.DostepDoDanych
{
    public class EInfraDane: IEInfraDane
    {
        /// <summary>
        /// Keeps the database access object for all queries; nothing is opened here.
        /// </summary>
        public EInfraDane(Infra.Bazy.DostepBd baza)
        {
            this.baza = baza;
        }

        #region IEInfraDane Members

        public void DajKPPersonalne(DSEksport.KPPersonalneDataTable dt)
        {
            // KPKOP is joined on both NrEwid and SySlow, so details come only from the same
            // register; each KPSlRozne join is keyed by a dictionary symbol plus the code, since
            // that one table holds several dictionaries.
            string zapytanie = "SELECT XKOP.NrEwid, XKOP.Nazwisko, XKOP.Imie1, XKOP.Imie2, XKOP.NazwaSkr, XKOP.DataUrodz, XKOP.Plec, XKOP.NrAkt, " +
	                             "COALESCE(KPKOP.ImieOjca, '') ImieOjca, COALESCE(KPKOP.ImieMatki, '') ImieMatki, COALESCE(KPKOP.NazRodMatki, '') NazRodMatki, COALESCE(KPKOP.NazRodowe, '') NazRod, COALESCE(KPKOP.MiejsceUrodz, '') MiejsceUrodz, COALESCE(XPanstwaObywKraj.NaPL, '') ObywKraj, COALESCE(SlRozneNarodowosc.Nazwa, '') Narodowosc, COALESCE(KPKOP.StanCyw, '') StanCyw, COALESCE(SlRozneWykszt.Nazwa, '') PoziomWykszt, COALESCE(KPKOP.TytulNauk, '') TytulNauk, COALESCE(SlRozneZawodWyucz.Nazwa, '') ZawodWyucz, COALESCE(SlRozneZawodWykon.Nazwa, '') ZawodWykon, " +
	                             "XKOP.PESEL, XKOP.NIP, XKOP.NrUs, COALESCE(XUS.NazwaSkr, '') NZUS, " +
	                             "XKOP.AdStKraj, COALESCE(XPanstwaAdSt.NaPl, '') AdStKrajNaPL, XKOP.AdStNrMiasta, COALESCE(XSlMiastAdSt.NMiasta, '') AdStNMiasta, XKOP.AdStNrPoczta, COALESCE(XSlMiastAdStPoczta.NMiasta, '') AdStNPoczta, XKOP.AdStKod, XKOP.AdStUlica, XKOP.AdStNrDomu, XKOP.AdStNrMiesz, " +
	                             "XKOP.AdTKraj, COALESCE(XPanstwaAdT.NaPL, '') AdTKrajNaPL, XKOP.AdTNrMiasta, COALESCE(XSlMiastAdT.NMiasta, '') AdTNMiasta, XKOP.AdTNrPoczta, COALESCE(XSlMiastAdTPoczta.NMiasta, '') AdTNPoczta, XKOP.AdTKod, XKOP.AdTUlica, XKOP.AdTNrDomu, XKOP.AdTNrMiesz, " +
	                             "XKOP.AdKKraj, COALESCE(XPanstwaAdK.NaPL, '') AdKKrajNaPL, XKOP.AdKNrMiasta, COALESCE(XSlMiastAdK.NMiasta, '') AdKNMiasta, XKOP.AdNrKPoczta, COALESCE(XSlMiastAdKPoczta.NMiasta, '') AdKNPoczta, XKOP.AdKKod, XKOP.AdKUlica, XKOP.AdKNrDomu, XKOP.AdKNrMiesz\r\n" +
                             "FROM	XKOP\r\n" +
                             "LEFT OUTER JOIN XSlUS XUS\r\n" +
	                             "ON	XKOP.NrUS = XUS.NrUS\r\n" +
                             "LEFT OUTER JOIN XPanstwa XPanstwaAdSt\r\n" +
	                             "ON	XPanstwaAdSt.SyKraj = XKOP.AdStKraj\r\n" +
                             "LEFT OUTER JOIN XSlMiast XSlMiastAdSt\r\n" +
	                             "ON	XSlMiastAdSt.NrMiasta = XKOP.AdStNrMiasta\r\n" +
                             "LEFT OUTER JOIN XSlMiast XSlMiastAdStPoczta\r\n" +
	                             "ON	XSlMiastAdStPoczta.NrMiasta = XKOP.AdStNrPoczta\r\n" +
                             "LEFT OUTER JOIN XPanstwa XPanstwaAdT\r\n" +
	                             "ON	XPanstwaAdT.SyKraj = XKOP.AdTKraj\r\n" +
                             "LEFT OUTER JOIN XSlMiast XSlMiastAdT\r\n" +
	                             "ON	XSlMiastAdT.NrMiasta = XKOP.AdTNrMiasta\r\n" +
                             "LEFT OUTER JOIN XSlMiast XSlMiastAdTPoczta\r\n" +
	                             "ON	XSlMiastAdTPoczta.NrMiasta = XKOP.AdTNrPoczta\r\n" +
                             "LEFT OUTER JOIN XPanstwa XPanstwaAdK\r\n" +
	                             "ON	XPanstwaAdK.SyKraj = XKOP.AdKKraj\r\n" +
                             "LEFT OUTER JOIN XSlMiast XSlMiastAdK\r\n" +
	                             "ON	XSlMiastAdK.NrMiasta = XKOP.AdKNrMiasta\r\n" +
                             "LEFT OUTER JOIN XSlMiast XSlMiastAdKPoczta\r\n" +
	                             "ON	XSlMiastAdKPoczta.NrMiasta = XKOP.AdNrKPoczta\r\n" +
                             "LEFT OUTER JOIN KPKOP\r\n" +
                             "    ON  XKOP.NrEwid = KPKOP.NrEwid\r\n" +
                             "    AND XKOP.SySlow = KPKOP.SySlow\r\n" +
                             "LEFT OUTER JOIN XPanstwa XPanstwaObywKraj\r\n" +
	                             "ON	XPanstwaObywKraj.SyKraj = KPKOP.ObywKraj\r\n" +
                             "LEFT OUTER JOIN KPSlRozne SlRozneWykszt\r\n" +
	                             "ON	SlRozneWykszt.SymbSlow = @1\r\n" +
	                             "AND	SlRozneWykszt.Kod = KPKOP.KodWykszt\r\n" +
                             "LEFT OUTER JOIN KPSlRozne SlRozneZawodWyucz\r\n" +
	                             "ON	SlRozneZawodWyucz.SymbSlow = @2\r\n" +
	                             "AND	SlRozneZawodWyucz.Kod = KPKOP.KodZawoduWyucz\r\n" +
                             "LEFT OUTER JOIN KPSlRozne SlRozneZawodWykon\r\n" +
	                             "ON	SlRozneZawodWykon.SymbSlow = @2\r\n" +
	                             "AND	SlRozneZawodWykon.Kod = KPKOP.KodZawoduWykon\r\n" +
                             "LEFT OUTER JOIN KPSlRozne SlRozneNarodowosc\r\n" +
	                             "ON	SlRozneNarodowosc.SymbSlow = @3\r\n" +
	                             "AND	SlRozneNarodowosc.Kod = KPKOP.Narodowosc\r\n" +
                             "WHERE	XKOP.SySlow = @0\r\n" +
                             "    AND XKOP.Status = 'P'";

            // The four triples bind @0 to the register symbol and @1, @2 and @3 to the KPSlRozne
            // symbols for KodWykszt, KodZawodu and Narodowosc; @2 serves both the learned and the
            // practised profession joins, so one dictionary covers both.
            baza.PolDajDS_DA(zapytanie, dt.TableName, dt.DataSet, new object[] {XKPConst.SymbolXNagObEw, DbType.AnsiString, XKPConst.SymbolXNagObEw.Length, 
                                                                                XKPConst.KPSlRozneSymbSlowKodWykszt, DbType.AnsiString, XKPConst.KPSlRozneSymbSlowKodWykszt.Length,
                                                                                XKPConst.KPSlRozneSymbSlowKodZawodu, DbType.AnsiString, XKPConst.KPSlRozneSymbSlowKodZawodu.Length,
                                                                                XKPConst.KPSlRozneSymbSlowNarodowosc, DbType.AnsiString, XKPConst.KPSlRozneSymbSlowNarodowosc.Length
            });
        }

        public void DajKPKontaB(DSEksport.KPKontaBDataTable dt)
        {
            string zapytanie = "SELECT XKOPBank.NrEwid, XKOPBank.Rachunek, XKOPBank.NrBanku, XSlBank.NazwaSkr NzBanku, XKOPBank.OdDnia, XKOPBank.DoDnia, COALESCE(XKOPBank.SyWaluty, '') SyWaluty, COALESCE(XKOPBank.SyKraj, '') SyKraj, COALESCE(XPanstwa.NaPL, '') NaPL, XKOPBank.Priorytet\r\n" +
                             "FROM	XKOPBank\r\n" +
                             "LEFT OUTER JOIN XSlBank\r\n" +
	                             "ON	XSlBank.NrBanku = XKOPBank.NrBanku\r\n" +
                             "LEFT OUTER JOIN XPanstwa\r\n" +
	                             "ON	XPanstwa.SyKraj = XKOPBank.SyKraj\r\n" +
                             "WHERE	XKOPBank.SySlow = @0";
            // A single triple binds @0 to the register symbol, as in DajKPPersonalne.
            baza.PolDajDS_DA(zapytanie, dt.TableName, dt.DataSet, new object[] { XKPConst.SymbolXNagObEw, DbType.AnsiString, XKPConst.SymbolXNagObEw.Length });
        }

        /// <summary>
        /// Loads contracts of type '1' still in force today, with the contract kind name from
        /// KPSlUmowy.
        /// </summary>
        public void DajKPKUPiC(DSEksport.KPKUPiCDataTable dt)
        {
            // DATEADD(DAY, DATEDIFF(DAY, 0, GETDATE()), 0) cuts the current time to midnight, so a
            // contract ending today still counts. A row passes when it has no DataZakoncz and its
            // DataUmowyDo is null or not before today, or when DataZakoncz is not before today.
            // For example, a null DataZakoncz with a DataUmowyDo of yesterday drops the row.
            // CzyZawieszona is 1 if any absence of the same person and contract covers today,
            // otherwise 0.
            string zapytanie = "SELECT KP.NrEwid, KP.PodstDodat, KP.TypUmowy, KP.NrUmowy, KP.KodUmowy, COALESCE(Umowy.Nazwa, '') NazwaUmowy, KP.DataUmowyOd, KP.DataUmowyDo, KP.DataZakoncz,\r\n" +
                            "	(SELECT CASE WHEN COUNT (*) > 0 THEN 1 ELSE 0 END\r\n" +
	                            "FROM	KPAbsenc \r\n" +
	                            "WHERE	KPAbsenc.NrEwid = KP.NrEwid \r\n" +
		                            "AND KPAbsenc.TypUmowy = KP.TypUmowy\r\n" +
		                            "AND KPAbsenc.NrUmowy = KP.NrUmowy\r\n" +
		                            "AND DATEADD(DAY, DATEDIFF(DAY, 0, GETDATE()), 0) BETWEEN KPAbsenc.DataOd AND KPAbsenc.DataDo) CzyZawieszona\r\n" +
                            "FROM	KPKUPiC KP\r\n" +
                            "LEFT OUTER JOIN KPSlUmowy Umowy\r\n" +
	                            "ON	KP.KodUmowy = Umowy.Kod\r\n" +
	                            "AND	KP.TypUmowy = Umowy.TypUmowy\r\n" +
                            "WHERE	KP.TypUmowy = '1'\r\n" + 
		                            "AND	((KP.DataZakoncz IS NULL \r\n" +
				                            "AND (DataUmowyDo IS NULL\r\n" +
					                            "OR DataUmowyDo >= DATEADD(DAY, DATEDIFF(DAY, 0, GETDATE()), 0)))\r\n" +
			                            "OR	(KP.DataZakoncz IS NOT NULL \r\n" +
				                            "AND KP.DataZakoncz >= DATEADD(DAY, DATEDIFF(DAY, 0, GETDATE()), 0)))";
            // No parameters are bound, as the query holds only literals and the server clock.
            baza.PolDajDS_DA(zapytanie, dt.TableName, dt.DataSet);
        }

        /// <summary>
        /// Loads absences for contract type '1' whose start date falls in the current calendar
        /// year; an absence that starts last year and runs into this one is left out.
        /// </summary>
        public void DajKPAbsenc(DSEksport.KPKAbsencDataTable dt)
        {
            // Zawiesza becomes a bit: 'F' gives 0, and any other value, NULL included, gives 1,
            // since a NULL comparison fails the WHEN. KodAbsencji and TrybUdzielenia come back
            // under the aliases KodSkl and TrybUdzielenie.
            string zapytanie = "SELECT	KPA.TypUmowy, KPA.NrEwid, KPA.NrAbsencji, KPA.NrUmowy, KPA.PodstDodat, KPA.KodAbsencji KodSkl, KPA.DataOd, KPA.DataDo, KPA.DniKalend, KPA.DniRobocze, KPA.TrybUdzielenia TrybUdzielenie, KPA.Opis10, CONVERT(BIT, CASE WHEN KPA.Zawiesza = 'F' THEN 0 ELSE 1 END) Zawiesza, KPA.LLMMDD, KPA.Anulowanie, KPA.DataAnul, KPA.NrAbsAnul, KPA.NrDokumentu, KPA.SyDokumentu, KPA.WniosekAkceptacja, KPA.WniosekDataAkcept, KPA.WniosekData, KPA.WniosekOperAkcept\r\n" +
                            "FROM	KPAbsenc KPA\r\n" +
                            "WHERE	KPA.TypUmowy = '1'\r\n" + 
	                            "AND	DATEPART(YEAR, KPA.DataOd) = DATEPART(YEAR, GETDATE())";
            baza.PolDajDS_DA(zapytanie, dt.TableName, dt.DataSet);
        }

        /// <summary>
        /// Loads every XSlSkPl entry with dictionary symbol 'A', renaming the columns to
        /// KodAbsencji, NazwaAbsencji and TypAbsencji.
        /// </summary>
        public void DajXSlSkPl(DSEksport.XSlSkPlDataTable dt)
        {
            string zapytanie = "SELECT XSlSkPl.KodSkl KodAbsencji, XSlSkPl.NazwaSkr NazwaAbsencji, XSlSkPl.TypSkPl TypAbsencji\r\n" +
                                "FROM	XSlSkPl\r\n" +
                                "WHERE	SySlowSkPl = 'A'";
            baza.PolDajDS_DA(zapytanie, dt.TableName, dt.DataSet);
        }

        /// <summary>
        /// A narrower form of DajXSlSkPl that returns only 'A' entries of type 'W', under their
        /// original column names; CntrlEInfra uses these codes to compute absence limits.
        /// </summary>
        public void DajKodyAbsencjiEksport(DSKodyAbsencji.XSlSkPlDataTable dt)
        {
            string zapytanie = "SELECT	KodSkl, NazwaSkr\r\n" +
                                "FROM	XSlSkPl\r\n" +
                                "WHERE	SySlowSkPl = 'A'\r\n" +
                                    "AND	TypSkPl = 'W'";
            baza.PolDajDS_DA(zapytanie, dt.TableName, dt.DataSet);
        }

        #endregion

        /// <summary>
        /// Set once by the constructor and used by every query method.
        /// </summary>
        private DostepBd baza;
    }
}
