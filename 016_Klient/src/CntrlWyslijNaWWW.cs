/*
 * Uploads the local systems dictionary and every contractor, with that contractor's licensed
 * systems, to a licensing web service. WyslijNaWWW checks the permission and calls
 * CntrlKlient.UstawCSKlienta, then runs SlSystemowNaWWW and KontrahenciNaWWW in that order.
 * SlSystemowNaWWW checks structures, clears the remote data and sends all systems in one batch.
 * KontrahenciNaWWW sends contractors one call at a time, and after each one SystemyKthNaWWW sends
 * its systems through the same service proxy. Every service call returns an error string, and a
 * non-empty string shows a message and stops all later steps.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra;
using Infra.Konwersje;
using Klient.WSInfraLicencje;

namespace Klient {
	[InfraExecutable("Infra", "Klient")]
	[DbVersion(3, 10)]
	public class CntrlWyslijNaWWW {

		/// <summary>
		/// Permissions given at construction and checked before anything is read or sent.
		/// </summary>
		private Uprawnienia upr;

		public CntrlWyslijNaWWW(Uprawnienia pUpr)
		{
			upr=pUpr;
		}

		/// <summary>
		/// Factory that builds a new controller on each call and keeps no shared instance.
		/// </summary>
		public static CntrlWyslijNaWWW DajUchwyt(Uprawnienia pUpr) {
			return new CntrlWyslijNaWWW(pUpr);
		}

		[InfraExecutable("Infra", "Klient: Wysyłka wszystkich danych na stronę WWW")]
		[InfraPerm("INFRA", "KLIENT", "WIDOK")]
		public void WyslijNaWWW() {

			// If the permission is refused, a dialog is shown and no database or service call is
			// made.
			if (!upr.CzyUprawniony("INFRA", "KLIENT", "WIDOK"))
			{
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
				return;
			}

			CntrlKlient.UstawCSKlienta();

			// The systems step runs first because it clears the remote data, so contractors are
			// sent only into a cleared service; the success message appears only when both steps
			// return true.
			if(!SlSystemowNaWWW())
				return;
			if (!KontrahenciNaWWW())
				return;
			MessageBox.Show("Funkcja przebiegła poprawnie", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		
		private Boolean SlSystemowNaWWW() {
			DataSet ds = new DataSet();
			SlSystemow.DajWszystko(ds);
			WSInfraLicencje.WSInfraLicencje il = new WSInfraLicencje.WSInfraLicencje();

			String blad="";

			blad = il.SprawdzStruktury(CntrlKlient.Haslo());

			if (blad.Length > 0)
			{
				MessageBox.Show("Sprawdż struktury:"+blad, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			// The remote data is cleared before the upload, and an error from this call stops
			// the run; a failure later leaves the service partly filled.
			blad = il.WyczyscBazeWS(CntrlKlient.Haslo());

			if (blad.Length > 0)
			{
				MessageBox.Show("WyczyscBazeWS:"+blad, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			Int32 iloscRekordow = 0;

			// A first counting pass sizes the array exactly, and both passes skip the same
			// blank-symbol rows, so the indexes match; for example, 5 rows with 2 blank symbols
			// give an array of 3.
			foreach(DataRow dr in ds.Tables[0].Rows)			
				if (SlSystemow.DataRow2SlSystemow(dr).symbolSystemu.Trim().Length > 0)
					iloscRekordow++;

			WSSystem[] systemy = new WSSystem[iloscRekordow];

			// The counter is reset and reused as the write index for the second pass.
			iloscRekordow = 0;
			for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
			{
				SlSystemow system = SlSystemow.DataRow2SlSystemow(ds.Tables[0].Rows[i]);
				if (system.symbolSystemu.Trim().Length > 0)
				{
					systemy[iloscRekordow] = new WSSystem();
					systemy[iloscRekordow].Nazwa = Mazowia.MazToWin(system.nazwaSystemu.Trim());
					systemy[iloscRekordow].Symbol = system.symbolSystemu.Trim();
					systemy[iloscRekordow].Oper = "Klient";
					iloscRekordow++;
				}
			}

			// All systems go in one call, so the array may be empty when every symbol is blank.
			blad = il.SlSystemyDoWS(CntrlKlient.Haslo(), systemy);

			if (blad.Length > 0)
			{
				MessageBox.Show("SlSystemyDoWS:"+blad, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			return true;
		}

		private Boolean KontrahenciNaWWW() {
			DataSet ds = new DataSet();
			Kontrahenci.DajWszystko(ds);
			WSInfraLicencje.WSInfraLicencje il = new WSInfraLicencje.WSInfraLicencje();

			String blad="";

			foreach(DataRow dr in ds.Tables[0].Rows)
			{
				Kontrahenci kontrahent = Kontrahenci.DataRow2Kontrahenci(dr);
				// A contractor whose short name is null or whitespace is skipped, and its systems
				// are not sent either.
				if (!String.IsNullOrWhiteSpace(kontrahent.nazwaSkr))
				{
					WSKontrahent kontrahentdowysw = new WSKontrahent();

					kontrahentdowysw.Email = kontrahent.eMail;
					kontrahentdowysw.Error = "";
					// Expects miejscowosc to start with a five-digit postal code, for example
					// "00950..." becomes "00-950"; a shorter or empty value is sent as it is.
					kontrahentdowysw.Kod_Miejscowosc = kontrahent.miejscowosc != null && kontrahent.miejscowosc.Length >= 5
						? Mazowia.MazToWin(kontrahent.miejscowosc.Substring(0, 2) + "-" + kontrahent.miejscowosc.Substring(2, 3))
						: Mazowia.MazToWin(kontrahent.miejscowosc);
					kontrahentdowysw.NazwaPelna = Mazowia.MazToWin(kontrahent.nazwa);
					kontrahentdowysw.NazwaSkr = Mazowia.MazToWin(kontrahent.nazwaSkr);
					kontrahentdowysw.Oper = "Klient";
					kontrahentdowysw.RdKth = kontrahent.rdKth;
					kontrahentdowysw.SlKth = kontrahent.slKth;
					kontrahentdowysw.Ulica_NrDomu = Mazowia.MazToWin(kontrahent.ulica);

					// One service call is made per contractor, and slKth is put in the error text
					// to show which one failed; contractors sent before a failure stay on the
					// service.
					blad = il.KontrahentDoWS(CntrlKlient.Haslo(), kontrahentdowysw);

					if (blad.Length > 0)
					{
						MessageBox.Show("KontrahentDoWS (" + kontrahent.slKth + "):" + blad, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}

					// The contractor's systems are sent right after the contractor, before the
					// next one is read.
					if (!SystemyKthNaWWW(kontrahent.rdKth, kontrahent.slKth, il))
						return false;
				}
			}

			return true;
		}

		private Boolean SystemyKthNaWWW(String pRdKth, String pSlKth, WSInfraLicencje.WSInfraLicencje pWsIl)
		{
			DataSet ds = new DataSet();
			KthSystemy.DajWszystkoDlaKth(ds, pRdKth, pSlKth);
			Int32 iloscRekordow = 0;

			foreach(DataRow dr in ds.Tables[0].Rows)
				if (KthSystemy.DataRow2KthSystemy(dr).symbolSystemu.Trim().Length > 0)
					iloscRekordow++;

			// A contractor with no systems that have a symbol sends nothing and counts as success,
			// so the run goes on.
			if (iloscRekordow <= 0)
				return true;

			WSKthSystem[] systemkth = new WSKthSystem[iloscRekordow];

			String blad = "";

			iloscRekordow = 0;
			foreach(DataRow dr in ds.Tables[0].Rows)
			{
				KthSystemy kths = KthSystemy.DataRow2KthSystemy(dr);
				if (kths.symbolSystemu.Trim().Length > 0)
				{
					systemkth[iloscRekordow] = new WSKthSystem();
					systemkth[iloscRekordow].CzyOLwUKO = (Boolean)kths.czyOLwUKO;
					systemkth[iloscRekordow].CzyOplataLicencyjna = (Boolean)kths.czyOplataLicencyjna;
					systemkth[iloscRekordow].CzyUKO = (Boolean)kths.czyUKO;
					systemkth[iloscRekordow].DataZakupu = (DateTime)kths.dataZakupu;
					systemkth[iloscRekordow].Error = "";
					systemkth[iloscRekordow].IloscStanowisk = (Int32)kths.iloscStanowisk;
					systemkth[iloscRekordow].Licencja = kths.licencja;
					systemkth[iloscRekordow].Oper = "Klient";
					systemkth[iloscRekordow].OplataLicencyjnaOd = (DateTime)kths.oplataLicencyjnaOd;
					systemkth[iloscRekordow].RdKth = kths.rdKth;
					systemkth[iloscRekordow].SlKth = kths.slKth;
					systemkth[iloscRekordow].SymbolSystemu = kths.symbolSystemu;
					iloscRekordow++;
				}
			}

			// All systems for this contractor go in one batch call.
			blad = pWsIl.KthSystemyDoWS(CntrlKlient.Haslo(), systemkth);

			if (blad.Length > 0)
			{
				MessageBox.Show("Systemy kontrahenta do WS (" + pSlKth + "):" + blad, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			return true;
		}

	}
}
