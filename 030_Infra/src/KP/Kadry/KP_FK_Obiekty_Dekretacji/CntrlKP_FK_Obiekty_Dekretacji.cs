/*
 * Keeps the per-period dictionary of payroll decree objects and uses it to transfer a closed
 * payroll list to FK. KPFK_ListaPlac_Przekaz checks the list, clears earlier interface and
 * cost-distribution records, and rebuilds headers (XIDokDoD) and per-person positions (XIPozDoD)
 * in three passes. It then writes text files, calls an external export, or decrees directly
 * through KPFK_Dekretuj_Place. Distribution records come from KPFK_RozdzielnikKosztow_SumaWgLP
 * after account checks and can be printed or saved to Excel. The upr object supplies the login,
 * the permissions and the shared database connection, and RejestrLP and OkresO are instance state
 * read by the forms this controller opens.
 */
using Infra;
using Infra.Formy;
using Infra.Standardy;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.GarmeTor.XKPSlowniki;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki;
using Infra.GarmeTor.Refleksja;
using Infra.Konwersje;
using Infra.GarmeTor.KontrolkaKonto;
using Infra.KP.ListaPlac;
using Infra.NFK.WprowadzanieDokumentow.ObslugaDowodow;
using Infra.NFK.WprowadzanieDokumentow.Funkcje;
using Infra.NFK;

using System.Linq;

using Infra.NFK.SchematyDekretacji;
using Infra.KP.Eksport.SAP.Logika;
using Infra.KP.Eksport.Navision.Logika;
using Infra.NFK.WprowadzanieDokumentow;
using Infra.NFK.SchematyDekretacji.WykonanieSchematow;
using Infra.KP.Eksport.Excel;
using Infra.Formy.RaportPostepuBGW;

namespace Infra.KP.Kadry.KP_FK_Obiekty_Dekretacji
{
	/// <summary>
	/// One instance holds a register and period selection. The forms created here receive this
	/// instance and call back into its loaders, so RejestrLP and OkresO must be set before a form
	/// is built.
	/// </summary>
	[InfraExecutable("Infra", "Obiekty dekretacji z listy płac")]
	public class CntrlKP_FK_Obiekty_Dekretacji
	{
		/// <summary>
		/// Register letter used by the loaders and forms. It starts as 'P' until Szukaj,
		/// SzukajGrupy or the property changes it. The transfer code treats 'P' and 'C'
		/// differently: system numbers 8/9 against 6/7.
		/// </summary>
		private char rejestrLP='P';
		private Uprawnienia upr;
		/// <summary>
		/// Written into the text exports instead of a missing date, and returned by GetDateString
		/// when formatting throws.
		/// </summary>
		private String nullDateString = "00/00/0000";
		/// <summary>
		/// All three separators are read once in the constructor. If a read throws, the ones not
		/// yet assigned keep the char default '\0', and account splitting and stripping then work
		/// with that value.
		/// </summary>
		private char c10ZnakR; 	// znak rozdzielający człony konta 
		private char c20ZnakOtw; 	// znak rozdzielający człony konta wielokrotne i symbol zdarzenia otwierający enumerację 
		private char c30ZnakZam; 	// znak rozdzielajacy człony konta wielokrotne i symbol zdarzenia zamykający enumerację 

		public char RejestrLP
		{
			get { return rejestrLP; }
			set { rejestrLP = value; }
		}
		/// <summary>
		/// Period that rows are seeded, loaded and copied into. The constructor takes it from the
		/// company period, and copying reads from OkresO - 1.
		/// </summary>
		private int okresO;

		public int OkresO
		{
			get { return okresO; }
			set { okresO = value; }
		}

		/// <summary>
		/// Runs before every form is shown so the dictionary is not empty. When the company period
		/// has no rows for the register, period 1 gets three default keys and any later period gets
		/// a copy of the previous period.
		/// </summary>
		private void SprawdzIUzupelnijWpisy()
		{
			// The check reads the company period directly, while the rows below are written for
			// OkresO. Both hold the same value unless OkresO was changed after construction.
			if (!GarmeTor.XSlObiektyDekretacjiKP.CzySaWierszeDlaOkresORejestrLP(CntrlXOkresy.okresFirmy.okresO,RejestrLP))
			{
				if (OkresO == 1)
				{
					// Numbers continue from DajNrkolejny, so the three defaults take n, n+1 and
					// n+2. For n = 1 they are 1, 2 and 3.
					int nrkolejny = GarmeTor.XSlObiektyDekretacjiKP.DajNrkolejny(OkresO, RejestrLP);
					// The three defaults differ only in number, key code and the first boolean
					// argument, which is false for key 0000003. All carry empty accounts and
					// today's date.
					XSlObiektyDekretacjiKP o1 = new XSlObiektyDekretacjiKP(OkresO, RejestrLP, nrkolejny, "0000002",
						true, true, "", "", "", false, "", "", 
						upr.Login, DateTime.Today);
					XSlObiektyDekretacjiKP o3 = new XSlObiektyDekretacjiKP(OkresO, RejestrLP, nrkolejny + 1, "0000003",
						false, true, "", "", "", false, "", "",
						upr.Login, DateTime.Today);
					XSlObiektyDekretacjiKP o5 = new XSlObiektyDekretacjiKP(OkresO, RejestrLP, nrkolejny + 2, "0000004",
						true, true, "", "", "", false, "", "",
						upr.Login, DateTime.Today);

					// The three inserts share one transaction, so either all defaults exist or
					// none do. The catch rolls back and reports instead of rethrowing, so Szukaj
					// and PokazSlownik still go on to open the form.
					upr.DajDostepBd().OtworzPolaczenie();
					upr.DajDostepBd().OtworzTransakcje();

					try
					{
						
						o1.Dopisz();
						o3.Dopisz();
						o5.Dopisz();

						upr.DajDostepBd().ZamknijTransakcje(true);
						upr.DajDostepBd().ZamknijPolaczenie();
						OknaDialogowe.AsteriskSzablon("Wygenerowano domyślny sposób dekretacji. Możesz wprowadzić zmiany zgodnie z przyjętymi w firmie zasadami księgowania listy płac");
					}
					catch (Exception e)
					{
						upr.DajDostepBd().ZamknijTransakcje(false);
						upr.DajDostepBd().ZamknijPolaczenie();
						OknaDialogowe.DodawanieNiePowiodloSie(null, e);
					}
				}
				else
				{
					// Any period after 1 copies. If the previous period is empty as well, the copy
					// loops write nothing and the success message is still shown.
					KopiujZPoprzedniego();
				}
			}

		}

		/// <summary>
		/// Loads the decree rows of OkresO - 1 for the current register into a scratch dataset and
		/// reports whether any exist.
		/// </summary>
		internal bool CzySaWpisyWPoprzednimOkresie(int okres)
		{
			DSKP_FK_Obiekty_Dekretacji ds = new DSKP_FK_Obiekty_Dekretacji();
			GarmeTor.XSlObiektyDekretacjiKP.DajWszystkoOkresORejestrLP(
				ds, OkresO - 1, RejestrLP,false,false, "XSlObiektyDekretacjiKP", null);
			return ds.XSlObiektyDekretacjiKP.Rows.Count > 0;
		}

		/// <summary>
		/// Copies both decree tables, key rows and component rows, from OkresO - 1 into OkresO
		/// under one transaction. Every copy is stamped with the current login and today's date.
		/// </summary>
		internal void KopiujZPoprzedniego()
		{
			upr.DajDostepBd().OtworzPolaczenie();
			upr.DajDostepBd().OtworzTransakcje();

			try
			{
				DSKP_FK_Obiekty_Dekretacji ds = new DSKP_FK_Obiekty_Dekretacji();

				// Both loads go into one dataset under distinct table names, so the two loops
				// below can read them in turn.
				GarmeTor.XSlObiektyDekretacjiKP.DajWszystkoOkresORejestrLP(
					ds, OkresO - 1, RejestrLP, false, false, "XSlObiektyDekretacjiKP", null);

				XSlObiektyDekretacjiKP2.DajWszystkoOkresORejestrLP(
					ds, OkresO - 1, RejestrLP, false, "XSlObiektyDekretacjiKP2");

				foreach (DSKP_FK_Obiekty_Dekretacji.XSlObiektyDekretacjiKPRow row
					in ds.XSlObiektyDekretacjiKP.Rows)
				{
					// Each copy keeps its number and settings and changes only period, register,
					// operator and date.
					XSlObiektyDekretacjiKP o = new XSlObiektyDekretacjiKP(
						okresO: OkresO,
						rejestrLP: RejestrLP,
						nrKolejny: (int)row.NrKolejny,
						kodKlucza: row.KodKlucza,
						sumujSkladniki: row.SumujSkladniki,
						sumujOsoby: row.SumujOsoby,
						syZak: row.SyZak,
						kontoFKWn: row.KontoFKWn,
						kontoFKMa: row.KontoFKMa,
						rozdzielnikKosztow: row.RozdzielnikKosztow,
						kontoKosztowWNWzor: row.KontoKosztowWNWzor,
						syRejestru: row.SyRejestru,
						oper: upr.Login,
						dataCzas: DateTime.Today
						);
					// An insert that throws is retried as an update of the same row, so a row
					// already present in the new period is overwritten. If the update throws too,
					// the outer catch rolls back the whole copy and shows the error.
					try
					{
						o.Dopisz();
					}
					catch
					{
						o.Modyfikuj();
					}
				}

				foreach (DSKP_FK_Obiekty_Dekretacji.XSlObiektyDekretacjiKP2Row row
					in ds.XSlObiektyDekretacjiKP2.Rows)
				{
					XSlObiektyDekretacjiKP2 o = new XSlObiektyDekretacjiKP2(
						okresO: OkresO,
						rejestrLP: RejestrLP,
						rodzajWykazu: row.RodzajWykazu [0],
						nrKolejny: (int)row.NrKolejny,
						kodSkPl: row.KodSkPl,
						sumujOsoby: row.SumujOsoby,
						syZak: row.SyZak,
						kontoFKWn: row.KontoFKWn,
						kontoFKMa: row.KontoFKMa,
						rozdzielnikKosztow: row.RozdzielnikKosztow,
						kontoKosztowWnWzor: row.KontoKosztowWnWzor,
						syRejestru: row.SyRejestru,
						oper: upr.Login,
						dataCzas: DateTime.Today
						);
					try
					{
						o.Dopisz();
					}
					catch
					{
						o.Modyfikuj();
					}
				}

				// Commit and close come before the message, so no transaction is open while the
				// dialog waits for the user.
				upr.DajDostepBd().ZamknijTransakcje(true);
				upr.DajDostepBd().ZamknijPolaczenie();
				OknaDialogowe.AsteriskSzablon("Skopiowano sposób dekretacji z okresu poprzedniego. Możesz wprowadzić zmiany zgodnie z przyjętymi w firmie zasadami księgowania listy płac dla nowego okresu");

			}
			catch (Exception e)
			{
				upr.DajDostepBd().ZamknijTransakcje(false);
				upr.DajDostepBd().ZamknijPolaczenie();
				OknaDialogowe.DodawanieNiePowiodloSie(null, e);
			}
		}

		/// <summary>
		/// Binds the permissions object, takes the company period as OkresO, and reads the three
		/// account separator characters from the FK global parameters for that period.
		/// </summary>
		public CntrlKP_FK_Obiekty_Dekretacji(Uprawnienia upr)
		{
			this.upr = upr;

			okresO = CntrlXOkresy.okresFirmy.okresO;

			CntrlRefleksja cRefl = new CntrlRefleksja(upr);
			try
			{
				// Only the first character of each parameter value is kept. An exception from any
				// lookup skips the remaining ones, because all three share one try.
				c10ZnakR = cRefl.DajParametr("NFK.dll", "Infra.NFK.FKParGlob", "10ZnakR", CntrlXOkresy.okresFirmy.okresO).DajWartosc()[0];
				c20ZnakOtw = cRefl.DajParametr("NFK.dll", "Infra.NFK.FKParGlob", "20ZnakSOtw", CntrlXOkresy.okresFirmy.okresO).DajWartosc()[0];
				c30ZnakZam = cRefl.DajParametr("NFK.dll", "Infra.NFK.FKParGlob", "30ZnakSZam", CntrlXOkresy.okresFirmy.okresO).DajWartosc()[0];
			}
			catch { }
		}

		/// <summary>
		/// Factory that returns a new controller on every call. No instance is cached or shared
		/// between callers.
		/// </summary>
		public static CntrlKP_FK_Obiekty_Dekretacji
			DajUchwyt(Uprawnienia upr)
		{
			return new CntrlKP_FK_Obiekty_Dekretacji(upr);
		}

		/// <summary>
		/// Seeds the dictionary if needed, then opens the picker form. It returns the chosen object
		/// on OK and null on any other dialog result.
		/// </summary>
		public XSlObiektyDekretacjiKP Szukaj(IWin32Window oknoRodzica)
		{
			SprawdzIUzupelnijWpisy();

			FrmKP_FK_Obiekty_Dekretacji f =
				new FrmKP_FK_Obiekty_Dekretacji(upr, this);

			if (f.Szukaj(oknoRodzica) == DialogResult.OK)
			{
				return f.value;
			}
			return null;
		}

		/// <summary>
		/// Overload that switches the register first, which also changes what
		/// SprawdzIUzupelnijWpisy checks and what the form loads.
		/// </summary>
		public XSlObiektyDekretacjiKP Szukaj(IWin32Window oknoRodzica, char rejestrLP)
		{
			RejestrLP = rejestrLP;
			return Szukaj(oknoRodzica);
		}

		/// <summary>
		/// Same seeding and form as Szukaj, but runs the group picker. KPFK_ListaPlac_Przekaz calls
		/// it when GFRKOblicz is true. A null return means no group filter reaches the key-row
		/// loader.
		/// </summary>
		public XKPRozdKoGrupyObliczNazwy SzukajGrupy(IWin32Window oknoRodzica, char rejestrLP)
		{
			RejestrLP = rejestrLP;

			SprawdzIUzupelnijWpisy();

			FrmKP_FK_Obiekty_Dekretacji f =
				new FrmKP_FK_Obiekty_Dekretacji(upr, this);

			if (f.SzukajGrupy(oknoRodzica) == DialogResult.OK)
			{
				return f.DaneWprowadzoneGrupaKosztow;
			}
			return null;
		}

		/// <summary>
		/// Menu entry point. It always opens the dictionary modally with no owner window.
		/// </summary>
		[InfraExecutable("FENLANIX", "Obiekty dekretacji z listy płac")]
		[InfraPerm("KP", "FK", "SLOWNIKI")]
		public void PokazSlownik()
		{
			PokazSlownik(true, null);
		}

		/// <summary>
		/// The permission check runs before seeding, so a user without KP/FK/SLOWNIKI cannot
		/// trigger the default or copy writes.
		/// </summary>
		public void PokazSlownik(bool modal, IWin32Window oknoRodzica)
		{
			if (!upr.CzyUprawniony("KP", "FK", "SLOWNIKI"))
			{
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
				return;
			}

			SprawdzIUzupelnijWpisy();

			FrmKP_FK_Obiekty_Dekretacji f =
				new FrmKP_FK_Obiekty_Dekretacji(upr, this);

			// The modal form blocks until it is closed. The modeless form returns at once while it
			// keeps using this controller.
			if (modal)
			{
				f.ShowDialog(oknoRodzica);
			}
			else
			{
				f.Show(oknoRodzica);
			}
		}

		/// <summary>
		/// Fills the transfer-parameter dataset with payroll list register entries for one period,
		/// register and month. All filters are passed through unchanged.
		/// </summary>
		internal void GetDataParametryPrzekaz(DSKP_FK_ParametryPrzekaz ds, 
			int okresO,char rejestr, int rok, int mies, bool dataZamkniecia_not_null)
		{
			KPWyplatyRejestr.DajWszystkoOkresORejestrRokMies(ds, okresO, rejestr, rok, mies, dataZamkniecia_not_null);
		}

		/// <summary>
		/// Reloads the key-based decree rows for OkresO and RejestrLP. Clearing first keeps
		/// repeated calls from the form from duplicating rows.
		/// </summary>
		internal void KPFK_Obiekty_Dekretacji_MCO(DSKP_FK_Obiekty_Dekretacji ds)
		{
			ds.XSlObiektyDekretacjiKP.Clear();
			GarmeTor.XSlObiektyDekretacjiKP.DajWszystkoOkresORejestrLP(
				ds, OkresO, RejestrLP, true, true, "XSlObiektyDekretacjiKP", null);
		}

		/// <summary>
		/// '1' selects table _1 and every other value selects _2. The target table name is built
		/// from the character, so '2' loads into XSlObiektyDekretacjiKP2_2.
		/// </summary>
		internal void KPFK_Obiekty_Dekretacji_SKL(DSKP_FK_Obiekty_Dekretacji ds, char rodzajWykazu)
		{
			if (rodzajWykazu == '1')
			{
				ds.XSlObiektyDekretacjiKP2_1.Clear();
			}
			else
			{
				ds.XSlObiektyDekretacjiKP2_2.Clear();
			}
			GarmeTor.XSlObiektyDekretacjiKP2.DajWszystkoOkresORejestrLPRodzajWykazu(
				ds, OkresO, RejestrLP, rodzajWykazu, true, "XSlObiektyDekretacjiKP2_" + rodzajWykazu);
		}

		/// <summary>
		/// Both transfer entry points open the same parameters form and differ only in the status
		/// letter: 'Z' here and 'K' in PrzekazStatusInny.
		/// </summary>
		[InfraExecutable("FENLANIX", "KPFK_ListaPlac_Przekaz_status_Z")]
		[InfraPerm("KP", "PRZEKAZ", "FKZ")]
		public void PrzekazStatusZ()
		{
			FrmParametryPrzekaz f = new FrmParametryPrzekaz(upr, this, 'Z');
			f.ShowDialog();
		}

		[InfraExecutable("FENLANIX", "KPFK_ListaPlac_Przekaz_status_inny")]
		[InfraPerm("KP", "PRZEKAZ", "FKI")]
		public void PrzekazStatusInny()
		{
			FrmParametryPrzekaz f = new FrmParametryPrzekaz(upr, this, 'K');
			f.ShowDialog();
		}

		/// <summary>
		/// Transfers one payroll list. It returns false when the list is not closed, when a repeat
		/// is declined, when the list is already posted in FK, when the export folder is missing,
		/// when the distribution is declined, or on any exception. It returns true otherwise. The
		/// connection is opened here and closed on every return path. No transaction is opened, so
		/// records written before a false return stay in the tables.
		/// </summary>
		public Boolean KPFK_ListaPlac_Przekaz(int okresO, char rejestrLP,
			int rok, int mies, int nrListy, IWin32Window oknoRodzica, SplashDialog sd = null)
		{
			upr.DajDostepBd().OtworzPolaczenie();

			// Document number is year/month/list, with the month padded to 2 digits and the list
			// to 4. Month 3 and list 7 give a number ending in /03/0007.
			string nrDokumentu = rok.ToString() + "/" + 
				mies.ToString().PadLeft(2, '0') + "/" + 
				nrListy.ToString().PadLeft(4, '0');
			char rodzajDokumentow = 'B';
			// Register 'P' uses system number 8 and any other letter uses 6. Cost-distributor
			// documents use 9 or 7, which are chosen further down.
			int nrSystemu = rejestrLP == 'P' ? 8 : 6;
			// 'I' is the document kind on every interface record that this method creates, looks
			// up or deletes.
			char sNrSystemu = 'I';
			string info1 = "";
			string info2 = "";
			string info3 = "";
			string info4 = "";
			string info5 = "";
			Decimal kwota;
			kwota = default(Decimal);
			String tresc = "";

			// Set when a summed-component key row is a cost distributor. Only then does the
			// distribution section after the exports run.
			Boolean czyPrzyjMapowane = false;

			KPWyplatyRejestr lp = KPWyplatyRejestr.DajObiekt(okresO, rejestrLP,
				rok, mies, nrListy);

			// A list without a closing date is refused outright. The splash is hidden around each
			// dialog so the message is not covered.
			if (lp.dataZamkniecia == null)
			{
				if (sd != null) sd.Hide();
				OknaDialogowe.AsteriskSzablon("Lista płac " + nrListy + " nie jest zamknięta. Dekretacja przedwczesna.","Uwaga");
				if (sd != null) sd.UnHide();

				upr.DajDostepBd().ZamknijPolaczenie();

				return false;
			}


			// A previous transfer date only triggers a question. Answering Yes continues, and the
			// deletes below replace the earlier records.
			if (lp.dataPrzekazFK != null)
			{
				if (sd != null) sd.Hide();
				DialogResult odpowiedz = OknaDialogowe.QuestionSzablon("Lista płac " + nrListy +
					" była już przekazana. Powtórzyć?", "Uwaga");
				if (sd != null) sd.UnHide();
				if (odpowiedz == System.Windows.Forms.DialogResult.No)
				{
					upr.DajDostepBd().ZamknijPolaczenie();
					return false;
				}
			}

			// Looked up by document number alone. If that header is already posted in FK, the
			// transfer stops before anything is deleted.
			XIDokDoD idd = XIDokDoD.DajObiekt(nrDokumentu);

			if (idd != null && idd.czyZaksFK == true)
			{
				if (sd != null) sd.Hide();
				OknaDialogowe.AsteriskSzablon("Lista płac " + nrListy + " jest już zaksięgowana.","Uwaga");
				if (sd != null) sd.UnHide();

				upr.DajDostepBd().ZamknijPolaczenie();

				return false;
			}

			try
			{
				// ProgFK selects the output mode throughout. Only 0 or empty keeps the register
				// and accounts on the interface records and decrees directly. Modes 1 and 3 write
				// text files, and 2 and 4 call external distribution exports.
				GarmeTor.XKP.Dziedzinowa.KPParGlob param_pokaz_pozyc = GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "ProgFK");
				DSKP_FK_Obiekty_Dekretacji_przekaz dsd
					= new DSKP_FK_Obiekty_Dekretacji_przekaz();

				// Throws if the list has no payment date. The outer catch then reports the failure
				// and returns false.
				DateTime FKDataWyplaty = lp.dataWyplaty.Value;

				Boolean czyKorekta;
				// A payment date after the last day of the list month marks a correction. For a
				// month-3 list, a payday on day 10 of month 4 is a correction and a payday inside
				// month 3 is not.
				DateTime dataLast = new DateTime(rok, mies, 1).AddMonths(1);
				if (dataLast.AddDays(-1) < FKDataWyplaty) czyKorekta = true;
				else czyKorekta = false;

				// Number for components booked by payment date: payday year and month, then the
				// list padded to 4 digits, or K plus 3 digits for a correction (list 7 gives
				// K007). When the payday falls inside the list month this equals nrDokumentu, and
				// every block guarded by nrDokumentu != nrSystemuSK is skipped.
				String nrSystemuSK = FKDataWyplaty.Year +
					"/" +
					FKDataWyplaty.Month.ToString().PadLeft(2, '0') +
					"/" +
					(czyKorekta ? ("K" + nrListy.ToString().PadLeft(3, '0')) : (nrListy.ToString().PadLeft(4, '0')));

				// Earlier positions and headers are removed under both numbers, so a repeated
				// transfer starts empty. Positions are deleted before their headers.
				XIPozDoD.Usun(sNrSystemu, nrSystemu, nrDokumentu);
				XIDokDoD.Usun(sNrSystemu, nrSystemu, nrDokumentu);
				XIPozDoD.Usun(sNrSystemu, nrSystemu, nrSystemuSK);
				XIDokDoD.Usun(sNrSystemu, nrSystemu, nrSystemuSK);

				// The distributor system number for the register is cleared as well: 9 for 'P' and
				// 7 for 'C'.
				if (rejestrLP == 'P')
				{
					XIPozDoD.Usun(sNrSystemu, 9, nrDokumentu);
					XIDokDoD.Usun(sNrSystemu, 9, nrDokumentu);

					XIPozDoD.Usun(sNrSystemu, 9, nrSystemuSK);
					XIDokDoD.Usun(sNrSystemu, 9, nrSystemuSK);
				}

				if (rejestrLP == 'C')
				{
					XIPozDoD.Usun(sNrSystemu, 7, nrDokumentu);
					XIDokDoD.Usun(sNrSystemu, 7, nrDokumentu);

					XIPozDoD.Usun(sNrSystemu, 7, nrSystemuSK);
					XIDokDoD.Usun(sNrSystemu, 7, nrSystemuSK);
				}

				// Distribution records of this list are deleted too. ZapiszXKPRozdKo adds onto
				// existing records, so leftovers would double the amounts on a repeated transfer.
				XKPRozdKo.UsunDlaListy(okresO, rejestrLP, rok, mies, nrListy);

				// GFRKOblicz equal to True in any letter case lets the user pick a cost group,
				// which filters the key rows loaded next. The splash is hidden while the picker is
				// open.
				GarmeTor.XKP.Dziedzinowa.KPParGlob paramRozdkoOblicz = GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "GFRKOblicz");
				XKPRozdKoGrupyObliczNazwy rozdkoGrupy = null;
				if (paramRozdkoOblicz != null && paramRozdkoOblicz.tekstParam.ToUpper() == Boolean.TrueString.ToUpper())
				{
					if (sd != null) sd.Hide();
					rozdkoGrupy = SzukajGrupy(oknoRodzica, rejestrLP);
					if (sd != null) sd.UnHide();
				}

				// Key-based decree rows for the register, optionally narrowed by the chosen group.
				// They drive the first of three passes; the other two handle list-1 and list-2
				// components.
				GarmeTor.XSlObiektyDekretacjiKP.DajWszystkoOkresORejestrLP(
					dsd, okresO, rejestrLP, false, false, "XSlObiektyDekretacjiKP", rozdkoGrupy);

				foreach (DSKP_FK_Obiekty_Dekretacji_przekaz.XSlObiektyDekretacjiKPRow
					row in dsd.XSlObiektyDekretacjiKP.Rows)
				{
					info4 = "";
					info5 = "";
					if (!row.RozdzielnikKosztow)
					{
						// WN and MA tags are filled only for non-distributor rows. The tag is the
						// prefix plus the account padded with spaces and cut to 15 characters, so
						// account 201-1 gives "WN: 201-1" plus 6 spaces, and accounts over 11
						// characters are truncated.
						info4 = string.IsNullOrEmpty(row.KontoFKWn) ? "" : ("WN: " + row.KontoFKWn + "                              ").Substring(0, 15);
						info5 = string.IsNullOrEmpty(row.KontoFKMa) ? "" : ("MA: " + row.KontoFKMa + "                              ").Substring(0, 15);
					}

					// The table is cleared and reloaded for every key row, so all persons of the
					// list are visited once per key row.
					dsd.KPWyplatyOsoby.Clear();
					
					KPWyplatyOsoby.DajWszystkoDlaRejestru(
						okresO,
						rejestrLP,
						new RokMiesiac(rok, mies),
						nrListy,
						false,
						dsd
					);

					foreach (DSKP_FK_Obiekty_Dekretacji_przekaz.KPWyplatyOsobyRow
						rowo in dsd.KPWyplatyOsoby.Rows)
					{
						// Payment place and plant become info2 and info3, which are part of the
						// header lookup key. Amounts of persons who share both values are
						// therefore summed into one header record.
						info2 = rowo.MiejsceWypl;
						info3 = rowo.Zaklad;

						// A summed key gets one amount per person for the whole key from SK_LP in
						// currency 'B'. An unsummed key has each of its components booked
						// separately under its own S: record in the else branch.
						if (row.SumujSkladniki)
						{
							tresc = GarmeTor.XKPSlowniki.KPSlKlZal.DajObiekt(row.KodKlucza).nazwaSkr;

							CntrlListaPlac cSK = new CntrlListaPlac(upr);

							kwota = cSK.SK_LP(
								rowo.NrEwid,
								rejestrLP,
								new RokMiesiac(rok, mies),
								nrListy,
								row.KodKlucza,
								walutaSumowania: 'B',
								pnrumowyWyplaty: rowo.NrUmowyWyplaty
							);

							// Components of this key that are listed in component list '1' are
							// subtracted from a non-distributor amount, because pass two books
							// them on their own. A key total of 1000 with a list-1 component worth
							// 200 leaves 800.
							var kodySK = GarmeTor.XKPSlowniki.KPOpisKlZal.DajKodySkladnikowDlaKlZal(row.KodKlucza).ToList();

							Boolean czyTylkoPodatkiSkls = true;
							foreach (var kodSK in kodySK) 
							{
								// The flag stays true only if every component code of the key is
								// also listed under key 0000003, and in that case the amount is
								// negated. A key with no component codes also keeps the flag true.
								czyTylkoPodatkiSkls = czyTylkoPodatkiSkls && GarmeTor.XKPSlowniki.KPOpisKlZal.CzyIstnieje("0000003", kodSK);

								if (!row.RozdzielnikKosztow && XSlObiektyDekretacjiKP2.CzyIstniejeKodSkl((int)row.OkresO, rejestrLP, '1', kodSK))
								{
									kwota -= cSK.SS_LP(
										rowo.NrEwid,
										rejestrLP,
										new RokMiesiac(rok, mies),
										nrListy,
										kodSK,
										walutaSumowania: 'B',
										podstDodat: rowo.PodsDodat[0]
									);
								}
							}

							if (czyTylkoPodatkiSkls) 
							{
								kwota *= -1;
							}

							// Distributor rows go to system 9 when the register number starts with
							// 8, otherwise to 7, with info1 R:key. Other rows keep the register
							// system number, with info1 K:key.
							char nr;
							if (row.RozdzielnikKosztow)
							{
								info1 = "R:" + row.KodKlucza;
								czyPrzyjMapowane = true;
								if (nrSystemu.ToString()[0] == '8') nr = '9';
								else nr = '7';
							}
							else
							{
								info1 = "K:" + row.KodKlucza;
								nr = nrSystemu.ToString()[0];
							}

							Boolean czyInsert = false;
							
							// Header lookup key: year, kind 'I', system digit, not posted, info1
							// to info3, and document number. A match accumulates the amount; a
							// miss creates a defaulted record that starts at zero.
							idd = GarmeTor.XIDokDoD.DajObiekt(rok: rok, rodzajDokumentow: sNrSystemu, nrSystemu: nr,
								czyZaksFK: false, info1: info1, info2: info2, info3: info3, nrDokumentu: nrDokumentu, info4: "", info5: "");

							if (idd == null)
							{
								idd = new GarmeTor.XIDokDoD();
								idd = GarmeTor.XIDokDoD.WypełnijXIDokDoDDomyslnie(idd);
								idd.kwotaBrutto = 0;
								czyInsert = true;
							}

							// With ProgFK 0 or empty, the row's register and accounts are copied
							// when present, and a found record otherwise keeps its own. Every
							// other mode blanks all three.
							if (param_pokaz_pozyc.tekstParam == "0" || param_pokaz_pozyc.tekstParam == "" || param_pokaz_pozyc.tekstParam == null)
							{
								if (row.SyRejestru != null) idd.syRejestru = row.SyRejestru;
								if (row.KontoFKMa != null && row.KontoFKMa != "") idd.kontoMA = row.KontoFKMa;
								if (row.KontoFKWn != null && row.KontoFKWn != "") idd.kontoWN = row.KontoFKWn;
							}
							else
							{
								idd.syRejestru = "";
								idd.kontoMA = "";
								idd.kontoWN = "";
							}
							idd.nrSystemu = nr;
							idd.rodzajDokumentow = sNrSystemu;
							idd.nrDokumentu = nrDokumentu;
							idd.info1 = info1;
							idd.info2 = info2;
							idd.info3 = info3;
							// The WN/MA tags are stored in info5 and info6.
							idd.info5 = info4;
							idd.info6 = info5;
							// Amounts accumulate across persons. Two persons with 300 and 450
							// under the same info keys give kwotaBrutto 750.
							idd.kwotaBrutto += kwota;
							// Issue date is the last day of the accounting month: first day, plus
							// one month, minus one day. In a leap year, month 2 gives day 29.
							idd.dataWystawienia = new DateTime(lp.rokObrach.Value, lp.mcObrach.Value, 1).AddMonths(1).AddDays(-1);
							idd.terminZaplaty = lp.dataWyplaty;
							// Pairing number is the register letter, a slash and the document
							// number.
							idd.nrPary = String.Format("{0}/{1}",rejestrLP,nrDokumentu);
							idd.tresc = tresc;
							idd.trescDod = "";
							idd.oper = upr.Login;
							idd.dataCzas = DateTime.Now;
							idd.rok = rok;

							// Zero amounts are never written: a new record with kwota 0 is
							// dropped, and a found record is not saved.
							if (czyInsert)
							{
								if (kwota!=0)
									idd.Dopisz();
							}
							else
							{
								if (kwota!=0)
									idd.Modyfikuj();
							}

							// A per-person position is written only when the row does not sum
							// persons. Its indeks is the person's NrEwid, so each person keeps a
							// separate position under the same header key.
							if (!row.SumujOsoby)
							{
								czyInsert = false;

								XIPozDoD pdd = null;

								pdd = GarmeTor.XIPozDoD.DajObiekt(
									rok,
									sNrSystemu,
									nrSystemu.ToString()[0],
									false,
									info1,
									info2,
									info3,
									nrDokumentu,
									indeks: rowo.NrEwid.ToString(),
									lpPozDok: 0,
									kluczGlowny: "",
									analityka: "");
								if (pdd == null)
								{
									pdd = new XIPozDoD();
									pdd = GarmeTor.XIPozDoD.WypełnijXIPozDoDDomyslnie(pdd);
									pdd.kwota1 = 0;
									czyInsert = true;
								}

								if (param_pokaz_pozyc.tekstParam == "0" || param_pokaz_pozyc.tekstParam == "" || param_pokaz_pozyc.tekstParam == null)
								{
									if (row.SyRejestru != null) pdd.syRejestru = row.SyRejestru;
									if (row.KontoFKMa != null && row.KontoFKMa != "") pdd.kontoMA = row.KontoFKMa;
									if (row.KontoFKWn != null && row.KontoFKWn != "") pdd.kontoWN = row.KontoFKWn;
								}
								else
								{
									pdd.syRejestru = "";
									pdd.kontoMA = "";
									pdd.kontoWN = "";
								}
								pdd.rodzajDokumentow = sNrSystemu;
								pdd.nrSystemu = nrSystemu.ToString()[0];
								pdd.nrDokumentu = nrDokumentu;
								pdd.indeks = rowo.NrEwid.ToString();
								pdd.info1 = info1;
								pdd.info2 = info2;
								pdd.info3 = info3;
								pdd.kwota1+= kwota;
								pdd.oper = upr.Login;
								pdd.dataCzas = DateTime.Now;
								pdd.rok = rok;
								// Positions copy the header's main key and analytics, which links
								// them to the header that was found or created just above.
								pdd.kluczGlowny = idd.kluczGlowny;
								pdd.analityka = idd.analityka;

								if (czyInsert)
								{
									if (kwota != 0)
										pdd.Dopisz();
								}
								else
								{
									if (kwota!=0)
										pdd.Modyfikuj();
								}
							}
							

						}
						else
						{
							// Unsummed key: the components come from the key description. Each
							// component without a list-1 entry in the company period is booked as
							// its own S:component record, and list-1 components are left to pass
							// two.
							dsd.KPOpisKlZal.Clear();
							GarmeTor.XKPSlowniki.KPOpisKlZal.DajWszystkoKodKlucza(dsd, row.KodKlucza);

							foreach (DSKP_FK_Obiekty_Dekretacji_przekaz.KPOpisKlZalRow rowskl
								in dsd.KPOpisKlZal.Rows)
							{
								if (XSlObiektyDekretacjiKP2.DajObiekt(GarmeTor.CntrlXOkresy.okresFirmy.okresO, rejestrLP, '1', rowskl.KodSkl) == null)
								{
									CntrlListaPlac cSS = new CntrlListaPlac(upr);

									// Per-person component value in currency 'B'. podstDodat is
									// the first character of the person's PodsDodat.
									kwota = cSS.SS_LP(
										rowo.NrEwid,
										rejestrLP,
										new RokMiesiac(rok, mies),
										nrListy,
										rowskl.KodSkl,
										walutaSumowania: 'B',
										podstDodat: rowo.PodsDodat[0]
									);

									// info1 is S: plus the component code, and the text is the
									// component's short name. These records always use the
									// register system number, never the distributor one.
									info1 = "S:" + rowskl.KodSkl;
									tresc = XSlSkPl.DajObiekt(rowskl.KodSkl).nazwaSkr;

									Boolean czyInsert = false;
									idd = GarmeTor.XIDokDoD.DajObiekt(rok: rok, 
										rodzajDokumentow: sNrSystemu, nrSystemu: nrSystemu.ToString()[0],
										czyZaksFK: false, 
										info1: info1, 
										info2: info2, 
										info3: info3, 
										nrDokumentu: nrDokumentu, 
										info4: "", 
										info5: "");

									if (idd == null)
									{
										idd = new GarmeTor.XIDokDoD();
										idd = GarmeTor.XIDokDoD.WypełnijXIDokDoDDomyslnie(idd);
										idd.kwotaBrutto = 0;
										czyInsert = true;
									}

									if (param_pokaz_pozyc.tekstParam == "0" || param_pokaz_pozyc.tekstParam == "" || param_pokaz_pozyc.tekstParam == null)
									{
										if (row.SyRejestru != null) idd.syRejestru = row.SyRejestru;
										if (row.KontoFKMa != null && row.KontoFKMa != "") idd.kontoMA = row.KontoFKMa;
										if (row.KontoFKWn != null && row.KontoFKWn != "") idd.kontoWN = row.KontoFKWn;
									}
									else
									{
										idd.syRejestru = "";
										idd.kontoMA = "";
										idd.kontoWN = "";
									}
									idd.rodzajDokumentow = sNrSystemu;
									idd.nrSystemu = nrSystemu.ToString()[0];
									idd.nrDokumentu = nrDokumentu;
									idd.info1 = info1;
									idd.info2 = info2;
									idd.info3 = info3;
									idd.kwotaBrutto += kwota;
									idd.dataWystawienia = new DateTime(lp.rokObrach.Value, lp.mcObrach.Value, 1).AddMonths(1).AddDays(-1);
									idd.tresc = tresc;
									idd.trescDod = "";
									idd.rok = rok;
									idd.nrPary = String.Format("{0}/{1}", rejestrLP, nrDokumentu);
									idd.terminZaplaty = lp.dataWyplaty;
									idd.oper = upr.Login;
									idd.dataCzas = DateTime.Now;
									if (czyInsert)
									{
										if (kwota != 0)
										{
											idd.Dopisz();
										}
									}
									else
									{
										if (kwota!=0)
											idd.Modyfikuj();
									}

									if (!row.SumujOsoby)
									{
										czyInsert = false;

										XIPozDoD pdd = null;

										pdd = GarmeTor.XIPozDoD.DajObiekt(
											rok,
											sNrSystemu,
											nrSystemu.ToString()[0],
											false,
											info1,
											info2,
											info3,
											nrDokumentu,
											indeks: rowo.NrEwid.ToString(),
											lpPozDok: 0,
											kluczGlowny: "",
											analityka: "");
										if (pdd == null)
										{
											pdd = new XIPozDoD();
											pdd = GarmeTor.XIPozDoD.WypełnijXIPozDoDDomyslnie(pdd);
											pdd.kwota1 = 0;
											czyInsert = true;
										}

										if (param_pokaz_pozyc.tekstParam == "0" || param_pokaz_pozyc.tekstParam == "" || param_pokaz_pozyc.tekstParam == null)
										{
											if (row.SyRejestru != null) pdd.syRejestru = row.SyRejestru;
											if (row.KontoFKMa != null && row.KontoFKMa != "") pdd.kontoMA = row.KontoFKMa;
											if (row.KontoFKWn != null && row.KontoFKWn != "") pdd.kontoWN = row.KontoFKWn;
										}
										else
										{
											pdd.syRejestru = "";
											pdd.kontoMA = "";
											pdd.kontoWN = "";
										}
										pdd.rodzajDokumentow = sNrSystemu;
										pdd.nrSystemu = nrSystemu.ToString()[0];
										pdd.nrDokumentu = nrDokumentu;
										pdd.indeks = rowo.NrEwid.ToString();
										pdd.info1 = info1;
										pdd.info2 = info2;
										pdd.info3 = info3;
										pdd.kwota1 += kwota;
										pdd.oper = upr.Login;
										pdd.dataCzas = DateTime.Now;
										pdd.rok = rok;
										pdd.kluczGlowny = idd.kluczGlowny;
										pdd.analityka = idd.analityka;

										if (czyInsert)
										{
											if (kwota!=0)
												pdd.Dopisz();
										}
										else
										{
											if (kwota != 0)
												pdd.Modyfikuj();
										}
									}
								}
							}
						}
					}
				}

				//składniki no sk
				dsd.XSlObiektyDekretacjiKP2.Clear();
				// Pass two books each list-1 component per person under info1 S:component. Pass
				// one skipped these components or subtracted them from key totals, so each amount
				// is booked once.
				GarmeTor.XSlObiektyDekretacjiKP2.DajWszystkoOkresORejestrLPRodzajWykazu(
					dsd, okresO, rejestrLP,'1', false, "XSlObiektyDekretacjiKP2");
				foreach (DSKP_FK_Obiekty_Dekretacji_przekaz.XSlObiektyDekretacjiKP2Row row
					in dsd.XSlObiektyDekretacjiKP2.Rows)
				{
					info4 = "";
					info5 = "";
					if (!row.RozdzielnikKosztow)
					{
						info4 = string.IsNullOrEmpty(row.KontoFKWn) ? "" : ("WN: " + row.KontoFKWn + "                              ").Substring(0, 15);
						info5 = string.IsNullOrEmpty(row.KontoFKMa) ? "" : ("MA: " + row.KontoFKMa + "                              ").Substring(0, 15);
					}

					dsd.KPWyplatyOsoby.Clear();

					KPWyplatyOsoby.DajWszystkoDlaRejestru(
						okresO,
						rejestrLP,
						new RokMiesiac(rok, mies),
						nrListy,
						false,
						dsd
					);

					foreach (DSKP_FK_Obiekty_Dekretacji_przekaz.KPWyplatyOsobyRow rowo
						in dsd.KPWyplatyOsoby.Rows)
					{
						info2 = rowo.MiejsceWypl;
						info3 = rowo.Zaklad;

						// A new calculator is created for each person, and each call asks for the
						// component value in currency 'B'.
						CntrlListaPlac cSS = new CntrlListaPlac(upr);

						kwota = cSS.SS_LP(
							rowo.NrEwid,
							rejestrLP,
							new RokMiesiac(rok, mies),
							nrListy,
							row.KodSkPl,
							walutaSumowania: 'B',
							podstDodat: rowo.PodsDodat[0]
						);

						info1 = "S:" + row.KodSkPl;
						tresc = XSlSkPl.DajObiekt(row.KodSkPl).nazwaSkr;

						Boolean czyInsert = false;
						idd = GarmeTor.XIDokDoD.DajObiekt(rok: rok,
							rodzajDokumentow: sNrSystemu, nrSystemu: nrSystemu.ToString()[0],
							czyZaksFK: false,
							info1: info1,
							info2: info2,
							info3: info3,
							nrDokumentu: nrDokumentu,
							info4: "",
							info5: "");

						if (idd == null)
						{
							idd = new GarmeTor.XIDokDoD();
							idd = GarmeTor.XIDokDoD.WypełnijXIDokDoDDomyslnie(idd);
							idd.kwotaBrutto = 0;
							czyInsert = true;
						}

						if (param_pokaz_pozyc.tekstParam == "0" || param_pokaz_pozyc.tekstParam == "" || param_pokaz_pozyc.tekstParam == null)
						{
							if (row.SyRejestru != null) idd.syRejestru = row.SyRejestru;
							if (row.KontoFKMa != null && row.KontoFKMa != "") idd.kontoMA = row.KontoFKMa;
							if (row.KontoFKWn != null && row.KontoFKWn != "") idd.kontoWN = row.KontoFKWn;
						}
						else
						{
							idd.syRejestru = "";
							idd.kontoMA = "";
							idd.kontoWN = "";
						}
						idd.rodzajDokumentow = sNrSystemu;
						idd.nrSystemu = nrSystemu.ToString()[0];
						idd.nrDokumentu = nrDokumentu;
						idd.info1 = info1;
						idd.info2 = info2;
						idd.info3 = info3;
						idd.kwotaBrutto += kwota;
						idd.dataWystawienia = new DateTime(lp.rokObrach.Value, lp.mcObrach.Value, 1).AddMonths(1).AddDays(-1);
						idd.tresc = tresc;
						idd.trescDod = "";
						idd.rok = rok;
						idd.nrPary = String.Format("{0}/{1}", rejestrLP, nrDokumentu);
						idd.terminZaplaty = lp.dataWyplaty;
						idd.oper = upr.Login;
						idd.dataCzas = DateTime.Now;
						// As in pass one, only non-zero amounts are inserted or updated.
						if (czyInsert)
						{
							if (kwota != 0)
								idd.Dopisz();
						}
						else
						{
							if (kwota!=0)
								idd.Modyfikuj();
						}

						if (!row.SumujOsoby)
						{
							czyInsert = false;

							XIPozDoD pdd = null;

							pdd = GarmeTor.XIPozDoD.DajObiekt(
								rok,
								sNrSystemu,
								nrSystemu.ToString()[0],
								false,
								info1,
								info2,
								info3,
								nrDokumentu,
								indeks: rowo.NrEwid.ToString(),
								lpPozDok: 0,
								kluczGlowny: "",
								analityka: "");
							if (pdd == null)
							{
								pdd = new XIPozDoD();
								pdd = GarmeTor.XIPozDoD.WypełnijXIPozDoDDomyslnie(pdd);
								pdd.kwota1 = 0;
								czyInsert = true;
							}

							if (param_pokaz_pozyc.tekstParam == "0" || param_pokaz_pozyc.tekstParam == "" || param_pokaz_pozyc.tekstParam == null)
							{
								if (row.SyRejestru != null) pdd.syRejestru = row.SyRejestru;
								if (row.KontoFKMa != null && row.KontoFKMa != "") pdd.kontoMA = row.KontoFKMa;
								if (row.KontoFKWn != null && row.KontoFKWn != "") pdd.kontoWN = row.KontoFKWn;
							}
							else
							{
								pdd.syRejestru = "";
								pdd.kontoMA = "";
								pdd.kontoWN = "";
							}
							pdd.rodzajDokumentow = sNrSystemu;
							pdd.nrSystemu = nrSystemu.ToString()[0];
							pdd.nrDokumentu = nrDokumentu;
							pdd.indeks = rowo.NrEwid.ToString();
							pdd.info1 = info1;
							pdd.info2 = info2;
							pdd.info3 = info3;
							pdd.kwota1 += kwota;
							pdd.oper = upr.Login;
							pdd.dataCzas = DateTime.Now;
							pdd.rok = rok;
							pdd.kluczGlowny = idd.kluczGlowny;
							pdd.analityka = idd.analityka;

							if (czyInsert)
							{
								if (kwota!=0)
									pdd.Dopisz();
							}
							else
							{
								if (kwota!=0)
									pdd.Modyfikuj();
							}
						}
					}
				}

				//składniki sk
				dsd.XSlObiektyDekretacjiKP2.Clear();
				// Pass three loads list-2 components. They are booked only when the list number
				// differs from the payment-date number, and this load also feeds the distributor
				// re-keying in the distribution section.
				GarmeTor.XSlObiektyDekretacjiKP2.DajWszystkoOkresORejestrLPRodzajWykazu(
					dsd, okresO, rejestrLP, '2', false, "XSlObiektyDekretacjiKP2");

				if (nrDokumentu != nrSystemuSK)
				{
					int nrSystemu9 = 9;
					foreach (DSKP_FK_Obiekty_Dekretacji_przekaz.XSlObiektyDekretacjiKP2Row row
						in dsd.XSlObiektyDekretacjiKP2.Rows)
					{
						// info1 is RP: for distributor rows and SP: for others, followed by the
						// component code. A correction adds K, for example SPK:code.
						if (row.RozdzielnikKosztow)
						{
							info1 = (czyKorekta ? "RPK:" : "RP:") + row.KodSkPl;
						}
						else
						{
							info1 = (czyKorekta ? "SPK:" : "SP:") + row.KodSkPl;
						}

						// Distributor rows use 9 for 'P' and 7 otherwise. Other rows use 8 for 'P'
						// and 6 otherwise.
						if (row.RozdzielnikKosztow)
						{
							if (rejestrLP == 'P')
								nrSystemu9 = 9;
							else
								nrSystemu9 = 7;
						}
						else
						{
							if (rejestrLP == 'P')
								nrSystemu9 = 8;
							else
								nrSystemu9 = 6;
						}
						// For a distributor component, the R:component header stored under the
						// list number is moved to the payment-date number and renamed to RP:/RPK:.
						// Modyfikuj receives the original number, info1 and analytics so it can
						// find the stored row under its old key.
						if (row.RozdzielnikKosztow)
						{
							idd = GarmeTor.XIDokDoD.DajObiekt(
										rok, sNrSystemu, nrSystemu9.ToString()[0], false,
										"R:" + row.KodSkPl, info2, info3, nrDokumentu, "", "");
							string info1_old = idd.info1;
							string nrDokumentu_org = idd.nrDokumentu;
							idd.nrDokumentu = nrSystemuSK;
							idd.info1 = info1;
							idd.Modyfikuj(nrDokumentu_org, info1_old, idd.analityka);
						}

						dsd.KpWyplatySkladniki.Clear();

						// Payroll component rows of this list and component. Each row gives one
						// amount, its book value, which is used as is.
						KPWyplatySkladniki.DajWszystkoOkresORokMiesRejestrLPNrListyKodSkl(
							dsd, okresO, rok, mies, rejestrLP, nrListy, row.KodSkPl);

						foreach (DSKP_FK_Obiekty_Dekretacji_przekaz.KpWyplatySkladnikiRow rowk
							in dsd.KpWyplatySkladniki.Rows)
						{
							kwota = rowk.WartoscBilansowa;

							// Payment place and plant are read from the person's payout record for
							// the component's contract, so they key the records the same way as in
							// the other passes.
							KPWyplatyOsoby kpWyplatyOsoby = KPWyplatyOsoby.DajObiekt(rowk.OkresO, 
								rowk.RejestrLP[0], rowk.RokObrach, rowk.McObrach, rowk.NrListy, 
								rowk.NrEwid, rowk.NrUmowyWyplaty, rowk.TypUmowy[0]);

							info2 = kpWyplatyOsoby.miejsceWypl;
							info3 = kpWyplatyOsoby.zaklad;

							XSlSkPl skl = XSlSkPl.DajObiekt(rowk.KodSkPl);

							// Text is the short name, -Mc, the month, a slash and the year; month
							// 3 gives name-Mc3/ followed by the year.
							tresc = skl.nazwaSkr.Trim() + "-Mc" + mies.ToString() + "/" + rok.ToString();

							Boolean czyInsert = false;
							
							// Per-person positions are written only for rows that do not sum
							// persons, as in the other passes.
							if (!row.SumujOsoby)
							{
								czyInsert = false;

								XIPozDoD pdd = null;

								// Positions here use the payday year and the payment-date number,
								// and they are written even when the amount is zero. nrPary keeps
								// the component's source document number.
								pdd = GarmeTor.XIPozDoD.DajObiekt(
									FKDataWyplaty.Year,
									sNrSystemu,
									(nrSystemu9.ToString())[0],
									false,
									info1,
									info2,
									info3,
									nrSystemuSK,
									indeks: rowk.NrEwid.ToString(),
									lpPozDok: 0,
									kluczGlowny: "",
									analityka: "");
								if (pdd == null)
								{
									pdd = new XIPozDoD();
									pdd = GarmeTor.XIPozDoD.WypełnijXIPozDoDDomyslnie(pdd);
									pdd.kwota1 = 0;
									czyInsert = true;
								}

								if (param_pokaz_pozyc.tekstParam == "0" || param_pokaz_pozyc.tekstParam == "" || param_pokaz_pozyc.tekstParam == null)
								{
									if (row.SyRejestru != null) pdd.syRejestru = row.SyRejestru;
									if (row.KontoFKMa != null && row.KontoFKMa != "") pdd.kontoMA = row.KontoFKMa;
									if (row.KontoFKWn != null && row.KontoFKWn != "") pdd.kontoWN = row.KontoFKWn;
								}
								else
								{
									pdd.syRejestru = "";
									pdd.kontoMA = "";
									pdd.kontoWN = "";
								}
								pdd.rodzajDokumentow = sNrSystemu;
								pdd.nrSystemu = (nrSystemu9.ToString())[0];
								pdd.nrDokumentu = nrSystemuSK;
								pdd.indeks = rowk.NrEwid.ToString();
								pdd.info1 = info1;
								pdd.info2 = info2;
								pdd.info3 = info3;
								pdd.kwota1 += kwota;
								pdd.rok = FKDataWyplaty.Year;
								pdd.nrPary = rowk.NrDokumZrodlo;
								pdd.oper = upr.Login;
								pdd.dataCzas = DateTime.Now;
								pdd.analityka = idd.analityka;
								pdd.kluczGlowny = idd.kluczGlowny;
								if (czyInsert)
								{
									pdd.Dopisz();
								}
								else
								{
									pdd.Modyfikuj();
								}
							}

							// The header goes under the payment-date number and payday year and
							// accumulates the same amount. It is written even for zero amounts and
							// is dated on the payday instead of the month end.
							czyInsert = false;
							idd = GarmeTor.XIDokDoD.DajObiekt(rok: FKDataWyplaty.Year,
								rodzajDokumentow: sNrSystemu, nrSystemu: nrSystemu9.ToString()[0],
								czyZaksFK: false,
								info1: info1,
								info2: info2,
								info3: info3,
								nrDokumentu: nrSystemuSK,
								info4: "",
								info5: "");

							if (idd == null)
							{
								idd = new GarmeTor.XIDokDoD();
								idd = GarmeTor.XIDokDoD.WypełnijXIDokDoDDomyslnie(idd);
								idd.kwotaBrutto = 0;
								czyInsert = true;
							}

							if (param_pokaz_pozyc.tekstParam == "0" || param_pokaz_pozyc.tekstParam == "" || param_pokaz_pozyc.tekstParam == null)
							{
								if (row.SyRejestru != null) idd.syRejestru = row.SyRejestru;
								if (row.KontoFKMa != null && row.KontoFKMa != "") idd.kontoMA = row.KontoFKMa;
								if (row.KontoFKWn != null && row.KontoFKWn != "") idd.kontoWN = row.KontoFKWn;
							}
							else
							{
								idd.syRejestru = "";
								idd.kontoMA = "";
								idd.kontoWN = "";
							}
							idd.rodzajDokumentow = sNrSystemu;
							idd.nrSystemu = nrSystemu9.ToString()[0];
							idd.nrDokumentu = nrSystemuSK;
							idd.info1 = info1;
							idd.info2 = info2;
							idd.info3 = info3;
							idd.kwotaBrutto += kwota;
							idd.dataWystawienia = FKDataWyplaty;
							idd.tresc = tresc;
							idd.trescDod = "";
							idd.rok = FKDataWyplaty.Year;
							idd.nrPary = String.Format("{0}/{1}", rejestrLP, nrDokumentu);
							idd.terminZaplaty = lp.dataWyplaty;
							idd.oper = upr.Login;
							idd.dataCzas = DateTime.Now;
							if (czyInsert)
							{
								idd.Dopisz();
							}
							else
							{
								idd.Modyfikuj();
							}							
						}
					}
				}

				// Text files are written only when GFCzyFKSQL does not start with T, Y or 1 in any
				// case, and ProgFK is 1 or 3. With ProgFK 1 the converter receives false as its
				// second argument; with 3 it receives true.
				GarmeTor.XKP.Dziedzinowa.KPParGlob gfczyfksql = GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "GFCzyFKSQL");
				if (!gfczyfksql.tekstParam.ToUpper().StartsWith("T") &&
					!gfczyfksql.tekstParam.ToUpper().StartsWith("Y") &&
					!gfczyfksql.tekstParam.ToUpper().StartsWith("1"))
				{
					Boolean znakiWg852 = false;
					if (param_pokaz_pozyc.tekstParam == "1")
						znakiWg852 = true;
					if (param_pokaz_pozyc.tekstParam == "1" ||
						param_pokaz_pozyc.tekstParam == "3")
					{
						DirectoryInfo di = new DirectoryInfo(
							GarmeTor.XKP.Dziedzinowa.KPParGlob
									.DajObiekt(0, "Dir_FK_TXT").tekstParam);
						// A missing export folder returns false. Headers and positions already
						// written stay in the tables.
						if (!di.Exists)
						{
							if (sd != null) sd.Hide();
							OknaDialogowe.ErrorSzablon("Katalog eksportu " +
								"nie istnieje lub nie jest ustawiony. Proszę ustawić w parametrach systemu KP");
							if (sd != null) sd.UnHide();

							upr.DajDostepBd().ZamknijPolaczenie();

							return false;
						}
						// impdok and imppoz are appended to when they exist; impkth is recreated
						// on every run.
						string plikDok = "impdok.txt";
						string plikPoz = "imppoz.txt";
						string plikKth = "impkth.txt";

						FileInfo file = new FileInfo(
							di.FullName + ((di.FullName.EndsWith("\\") ? "" : "\\")) +
							plikDok);
						FileInfo file2 = new FileInfo(
							di.FullName + ((di.FullName.EndsWith("\\") ? "" : "\\")) +
							plikPoz);
						FileInfo file3 = new FileInfo(
							di.FullName + ((di.FullName.EndsWith("\\") ? "" : "\\")) +
							plikKth);

						// The export dataset takes the headers and positions of the list number
						// and, when different, of the payment-date number, plus the person numbers
						// for the month. Only the register system number is read, so 9 and 7
						// records leave through ROZDKMC.TXT instead.
						DSExport dsd2 = new DSExport();
						GarmeTor.XIDokDoD.ExportIDokDod(dsd2, rok, nrDokumentu, nrSystemu.ToString()[0]);
						GarmeTor.XIPozDoD.ExportIPozDod(dsd2, rok, nrDokumentu, nrSystemu.ToString()[0]);
						if (nrDokumentu != nrSystemuSK)
						{
							GarmeTor.XIDokDoD.ExportIDokDod(dsd2, rok, nrSystemuSK, nrSystemu.ToString()[0]);
							GarmeTor.XIPozDoD.ExportIPozDod(dsd2, rok, nrSystemuSK, nrSystemu.ToString()[0]);
						}
						KPWyplatyOsoby.DajNrEwidsDlaMiesiaca(
							mies, okresO, dsd2);

						Stream s;
						if (file.Exists)
						{
							s = file.Open(FileMode.Append, FileAccess.Write);
						}
						else
						{
							s = file.Open(FileMode.Create, FileAccess.Write);
						}
						// All export files are written in Windows code page 1250.
						StreamWriter sList = new StreamWriter(s, Encoding.GetEncoding(1250));

						// One pipe-separated line per header: one-character kind and system, text
						// fields padded to 15 or 30 characters, dd/mm/yyyy dates, then the
						// amounts.
						foreach (DSExport.XIDokDoDRow row in dsd2.XIDokDoD.Rows)
						{
							string dt = "";
							dt += Konwersje.Mazowia.WinToMaz(
								row.RodzajDokumentow.Length > 0 ? row.RodzajDokumentow.ToUpper()[0].ToString() :
								" ", !znakiWg852);
							dt += "|";
							dt += Konwersje.Mazowia.WinToMaz(
								row.NrSystemu.Length > 0 ? row.NrSystemu.ToUpper()[0].ToString() :
								" ", !znakiWg852);
							dt += "|";
							dt += Konwersje.Mazowia.WinToMaz(row.Info1.PadRight(15, ' '),
								!znakiWg852);
							dt += "|";
							dt += Konwersje.Mazowia.WinToMaz(row.Info2.PadRight(15, ' '),
								!znakiWg852);
							dt += "|";
							dt += Konwersje.Mazowia.WinToMaz(row.Info3.PadRight(15, ' '),
								!znakiWg852);
							dt += "|";
							dt += Konwersje.Mazowia.WinToMaz(row.Info4.PadRight(15, ' '),
								!znakiWg852);
							dt += "|";
							dt += Konwersje.Mazowia.WinToMaz(row.Info5.PadRight(15, ' '),
								!znakiWg852);
							dt += "|";
							dt += Konwersje.Mazowia.WinToMaz(row.Info6.PadRight(15, ' '),
								!znakiWg852);
							dt += "|";
							dt += Konwersje.Mazowia.WinToMaz(row.NrDokumentu.PadRight(15, ' '),
								!znakiWg852);
							dt += "|";
							dt += Konwersje.Mazowia.WinToMaz
								(GetDateString(row.DataWystawienia), !znakiWg852);
							dt += "|";
							// Null dates print nullDateString instead of a formatted date.
							dt += Konwersje.Mazowia.WinToMaz
								(row.IsDataSprzedazyWplywuNull() ? nullDateString : GetDateString(row.DataSprzedazyWplywu), !znakiWg852);
							dt += "|";
							dt += Konwersje.Mazowia.WinToMaz
								(row.IsTerminZaplatyNull() ? nullDateString : GetDateString(row.TerminZaplaty), !znakiWg852);
							dt += "|";
							// Analytics is cut or padded to exactly 7 characters, the pair number
							// to 15 and the text to 30. The info fields and the main key are only
							// padded, so longer values widen the line.
							dt += Konwersje.Mazowia
										.WinToMaz((row.Analityka.Length > 7 ?
											row.Analityka.Substring(0, 7) :
											row.Analityka.PadRight(7, ' ')), !znakiWg852);
							dt += "|";
							dt += Konwersje.Mazowia.WinToMaz(row.KluczGlowny.
								PadRight(30, ' '), !znakiWg852);
							dt += "|";
							dt += Konwersje.Mazowia
										.WinToMaz((row.NrPary.Length > 15 ?
											row.NrPary.Substring(0, 15) :
											row.NrPary.PadRight(15, ' ')), !znakiWg852);
							dt += "|";
							dt += Konwersje.Mazowia
										.WinToMaz((row.Tresc.Length > 30 ?
											row.Tresc.Substring(0, 30) :
											row.Tresc.PadRight(30, ' ')), !znakiWg852);
							dt += "|";
							// Amounts are written in hundredths without decimals, right-aligned in
							// 16 characters. 123.45 becomes 12345 and -12.5 becomes -1250.
							dt += (row.KwotaBrutto * 100).ToString("f0").PadLeft(16, ' ');
							dt += "|";
							dt += "   ";
							dt += "|";
							dt += (row.Netto1 * 100).ToString("f0").PadLeft(16, ' ');
							dt += "|";
							// The zero columns between the net amounts are literal values. VAT
							// rates are written as whole numbers in 3 characters.
							dt += "0".PadLeft(16, ' ');
							dt += "|";
							dt += row.ProcVAT1.ToString("f0").PadLeft(3, ' ');
							dt += "|";
							dt += (row.Netto2 * 100).ToString("f0").PadLeft(16, ' ');
							dt += "|";
							dt += "0".PadLeft(16, ' ');
							dt += "|";
							dt += row.ProcVAT2.ToString("f0").PadLeft(3, ' ');
							dt += "|";
							dt += (row.Netto3 * 100).ToString("f0").PadLeft(16, ' ');
							dt += "|";
							dt += "0".PadLeft(16, ' ');
							dt += "|";
							dt += row.ProcVAT3.ToString("f0").PadLeft(3, ' ');
							dt += "|";
							dt += (row.Netto4 * 100).ToString("f0").PadLeft(16, ' ');
							dt += "|";
							dt += "0".PadLeft(16, ' ');
							dt += "|";
							dt += row.ProcVAT4.ToString("f0").PadLeft(3, ' ');
							dt += "|";
							dt += (row.Netto5 * 100).ToString("f0").PadLeft(16, ' ');
							dt += "|";
							dt += "0".PadLeft(16, ' ');
							dt += "|";
							dt += row.ProcVAT5.ToString("f0").PadLeft(3, ' ');
							dt += "|";
							dt += (row.Netto6 * 100).ToString("f0").PadLeft(16, ' ');
							dt += "|";
							dt += "0".PadLeft(16, ' ');
							dt += "|";
							dt += row.ProcVAT6.ToString("f0").PadLeft(3, ' ');
							dt += "|";
							dt += (row.Netto7 * 100).ToString("f0").PadLeft(16, ' ');
							dt += "|";
							dt += "0".PadLeft(16, ' ');
							dt += "|";
							dt += row.ProcVAT7.ToString("f0").PadLeft(3, ' ');
							dt += "|";
							dt += (row.Netto8 * 100).ToString("f0").PadLeft(16, ' ');
							dt += "|";
							dt += "0".PadLeft(16, ' ');
							dt += "|";
							dt += row.ProcVAT8.ToString("f0").PadLeft(3, ' ');
							dt += "|";
							dt += (row.Netto9 * 100).ToString("f0").PadLeft(16, ' ');
							dt += "|";
							dt += "0".PadLeft(16, ' ');
							dt += "|";
							dt += row.ProcVAT9.ToString("f0").PadLeft(3, ' ');
							dt += "|";
							dt += (row.Kwota1 * 100).ToString("f0").PadLeft(16, ' ');
							dt += "|";
							dt += (row.Kwota2 * 100).ToString("f0").PadLeft(16, ' ');
							dt += "|";
							dt += (row.Kwota3 * 100).ToString("f0").PadLeft(16, ' ');
							dt += "|";
							dt += (row.Kwota4 * 100).ToString("f0").PadLeft(16, ' ');
							dt += "|";
							dt += (row.Kwota5 * 100).ToString("f0").PadLeft(16, ' ');
							dt += "|";
							dt += (row.Kwota6 * 100).ToString("f0").PadLeft(16, ' ');
							dt += "|";
							dt += (row.Kwota7 * 100).ToString("f0").PadLeft(16, ' ');
							dt += "|";
							dt += (row.Kwota8 * 100).ToString("f0").PadLeft(16, ' ');
							dt += "|";
							dt += (row.Kwota9 * 100).ToString("f0").PadLeft(16, ' ');
							dt += "|";
							// Every line ends with the list year padded to 4 digits and a trailing
							// separator.
							dt += rok.ToString().PadLeft(4, '0');
							dt += "|";

							sList.WriteLine(dt);
						}
						sList.Close();

						if (file2.Exists)
						{
							s = file2.Open(FileMode.Append, FileAccess.Write);
						}
						else
						{
							s = file2.Open(FileMode.Create, FileAccess.Write);
						}
						sList = new StreamWriter(s, Encoding.GetEncoding(1250));

						foreach (DSExport.XIPozDoDRow row in dsd2.XIPozDoD.Rows)
						{
							string dt = "";
							dt += "I";
							dt += "|";
							dt += Konwersje.Mazowia
								.WinToMaz(
										(row.NrSystemu.Length > 0 ? row.NrSystemu.ToUpper()[0].ToString() :
											" "), !znakiWg852);
							dt += "|";
							dt += "F";
							dt += "|";
							dt += Konwersje.Mazowia.WinToMaz(row.NrDokumentu.PadRight(15, ' '),
								!znakiWg852);
							dt += "|";
							dt += Konwersje.Mazowia.WinToMaz(row.Info1.PadRight(15, ' '),
								!znakiWg852);
							dt += "|";
							dt += Konwersje.Mazowia.WinToMaz(row.Info2.PadRight(15, ' '),
								!znakiWg852);
							dt += "|";
							dt += Konwersje.Mazowia.WinToMaz(row.Info3.PadRight(15, ' '),
								!znakiWg852);
							dt += "|";
							dt += Konwersje.Mazowia.WinToMaz(row.Indeks.ToString().PadRight(30, ' '),
								!znakiWg852);
							dt += "|";
							dt += (row.Kwota1 * 100).ToString("f0").PadLeft(16, ' ');
							dt += "|";
							dt += (row.Kwota2 * 100).ToString("f0").PadLeft(16, ' ');
							dt += "|";
							dt += (row.Kwota3 * 100).ToString("f0").PadLeft(16, ' ');
							dt += "|";
							dt += (row.Kwota4 * 100).ToString("f0").PadLeft(16, ' ');
							dt += "|";
							dt += (row.Kwota5 * 100).ToString("f0").PadLeft(16, ' ');
							dt += "|";
							dt += (row.Kwota6 * 100).ToString("f0").PadLeft(16, ' ');
							dt += "|";
							dt += (row.Kwota7 * 100).ToString("f0").PadLeft(16, ' ');
							dt += "|";
							dt += (row.Kwota8 * 100).ToString("f0").PadLeft(16, ' ');
							dt += "|";
							dt += (row.Kwota9 * 100).ToString("f0").PadLeft(16, ' ');
							dt += "|";
							dt += (row.Kwota10 * 100).ToString("f0").PadLeft(16, ' ');
							dt += "|";
							dt += (row.Kwota11 * 100).ToString("f0").PadLeft(16, ' ');
							dt += "|";
							dt += rok.ToString().PadLeft(4, '0');
							dt += "|";

							
							sList.WriteLine(dt);
						}
						sList.Close();

						// impkth is recreated, so it holds only the persons of the latest export.
						s = file3.Open(FileMode.Create, FileAccess.Write);
						sList = new StreamWriter(s, Encoding.GetEncoding(1250));
						
						// The record prefix defaults to P and is replaced by the value of
						// FK_Magic_GRKTH when that lookup succeeds; a failed lookup keeps P.
						string param = "P";
						try
						{
							param = GarmeTor.XKP.Dziedzinowa.KPParGlob.DajWartosc(0, "FK_Magic_GRKTH");
						}
						catch { }					

						foreach (DSExport.NrEwidsRow NrEwidsrow in dsd2.NrEwids.Rows)
						{
							// For each person of the month, the personal record, city of residence
							// and the bank record from XKOPBank's lookup are read.
							GarmeTor.XKP.XKOP o = GarmeTor.XKP.XKOP.DajObiekt("XKP", NrEwidsrow.NrEwid);

							GarmeTor.XSlMiast sMiasto = GarmeTor.XSlMiast.DajObiekt(o.adStNrMiasta);

							GarmeTor.XKP.XKOPBank b = GarmeTor.XKP.XKOPBank
								.DajObiekt_NrEwid_KodSklNull_PriorytetMin_DoDniaNull_OdDniaMax
								(NrEwidsrow.NrEwid);

							GarmeTor.XSlBank sBank = null;
							GarmeTor.XSlMiast sMiastoBank = null;
							// When no bank record, bank or bank city is found, new empty objects
							// are used so the field reads below have an instance.
							if (b == null)
							{
								sBank = new GarmeTor.XSlBank();
								b = new GarmeTor.XKP.XKOPBank();
								sMiastoBank = new GarmeTor.XSlMiast();
							}
							else
							{
								sBank = GarmeTor.XSlBank.DajObiekt(b.nrBanku);
								if (sBank != null)
								{
									sMiastoBank = GarmeTor.XSlMiast.DajObiekt(sBank.nrMiasta);
									if (sMiastoBank == null)
									{
										sMiastoBank = new GarmeTor.XSlMiast();
									}
								}
								else
								{
									sBank = new GarmeTor.XSlBank();
									sMiastoBank = new GarmeTor.XSlMiast();
								}
							}

							string dt = param;
							dt += "|";
							dt += NrEwidsrow.NrEwid.ToString().PadRight(30, ' ');
							dt += "|";
							dt += Konwersje.Mazowia.WinToMaz(o.nazwaSkr.PadRight(30, ' '),
								!znakiWg852);
							dt += "|";
							dt += Konwersje.Mazowia.WinToMaz(o.nazwisko.PadRight(30, ' '), 
								!znakiWg852);
							dt += "|";
							// First and second name are joined by a space when a second name
							// exists, then padded and cut to exactly 30 characters.
							dt += Konwersje.Mazowia.WinToMaz((o.imie1 + (o.imie2 == "" ? "" : " " + o.imie2)).PadRight(30, ' ').Substring(0, 30),
								!znakiWg852);
							dt += "|";
							dt += "".PadRight(30, ' ');
							dt += "|";
							// A failure while reading or converting the city name writes 20 spaces
							// instead of aborting the transfer.
							try
							{
								if (sMiasto != null)
									dt += Konwersje.Mazowia
										.WinToMaz(sMiasto.nMiasta.PadRight(20, ' '), 
											!znakiWg852);
								else
									dt += "".PadRight(20);
							}
							catch
							{
								dt += "".PadRight(20);
							}
							dt += "|";
							dt += o.adStKod.PadRight(6, ' ');
							dt += "|";
							dt += Konwersje.Mazowia.WinToMaz(o.adStUlica.PadRight(30, ' '),
								!znakiWg852);
							dt += "|";
							dt += Konwersje.Mazowia.WinToMaz(sBank.nazwaSkr.PadRight(30, ' '),
								!znakiWg852);
							dt += "|";
							dt += Konwersje.Mazowia.WinToMaz(sMiastoBank.nMiasta.PadRight(30, ' '),
								!znakiWg852);
							dt += "|";
							dt += Konwersje.Mazowia.WinToMaz(b.rachunek.PadRight(50, ' '),
								!znakiWg852);
							dt += "|";
							dt += Konwersje.Mazowia.WinToMaz(o.nIP.PadRight(13, ' '),
								!znakiWg852);
							dt += "|";
							dt += "".PadRight(10, ' ');
							dt += "|";
							dt += "".PadRight(10, ' ');
							dt += "|";
							dt += "".PadRight(60, ' ');
							dt += "|";


							
							sList.WriteLine(dt);
						}
						sList.Close();
					}
				}


				//sekcja rozdzielników kosztów
				if (czyPrzyjMapowane)
				{
					Boolean czyPoprawaOk = false;
					Boolean czyKontaOk = true;
					// czyPoprawaOk changes only when invalid accounts are found: it becomes false
					// on No, and on Yes the negation of the correction form's result. The loop
					// repeats while it is true, and czyKontaOk from the last check decides whether
					// sums are built.
					do
					{
						czyKontaOk = true;
						foreach (DSKP_FK_Obiekty_Dekretacji_przekaz.XSlObiektyDekretacjiKPRow row
							in dsd.XSlObiektyDekretacjiKP.Rows)
						{
							if (row.RozdzielnikKosztow)
							{
								Boolean czyKontaPoprawne = KPFK_RozdzielnikKosztow_SprawdzenieKont_LP(
									okresO, rejestrLP, rok, mies, nrListy, row.KodKlucza, row.KontoKosztowWNWzor, dsd);

								if (czyKontaPoprawne == false)
								{
									czyKontaOk = false;
								}
							}
						}

						if (czyKontaOk == false)
						{
							if (sd != null) sd.Hide();
							if (OknaDialogowe.QuestionSzablon("Występują niepoprawne lub puste konta w listach płac. Chcesz poprawić teraz?") ==
								DialogResult.Yes)
							{
								czyPoprawaOk = !KPFK_PoprawaKont_LP(okresO, rejestrLP, rok, mies, nrListy, dsd, oknoRodzica);
							}
							else
								czyPoprawaOk = false;
							if (sd != null) sd.UnHide();
						}
					}
					while (czyPoprawaOk == true);

					// With invalid accounts left, no distribution records are written, but the
					// print, export and decree steps below still run.
					if (czyKontaOk == true)
					{
						foreach (DSKP_FK_Obiekty_Dekretacji_przekaz.XSlObiektyDekretacjiKPRow row
							in dsd.XSlObiektyDekretacjiKP.Rows)
						{
							if (row.RozdzielnikKosztow)
							{
								KPFK_RozdzielnikKosztow_SumaWgLP(okresO, rejestrLP, rok, mies, nrListy, row.KodKlucza, dsd);
							}
						}

						// List-2 distributor records are moved to the payment-date number by
						// deleting and re-adding them, since the document number is part of the
						// record key. dsd.XSlObiektyDekretacjiKP2 still holds the list-2 rows
						// loaded for pass three.
						if (nrDokumentu != nrSystemuSK)
						{
							foreach (DSKP_FK_Obiekty_Dekretacji_przekaz.XSlObiektyDekretacjiKP2Row row
								in dsd.XSlObiektyDekretacjiKP2.Rows)
							{
								if (row.RozdzielnikKosztow)
								{
									dsd.XKPRozdKo.Clear();

									GarmeTor.XKPRozdKo.DajRozdKoDlaRozdzielnika(dsd, row.OkresO, 
										row.RejestrLP[0], rok, mies, nrListy, row.KodSkPl);

									foreach (DSKP_FK_Obiekty_Dekretacji_przekaz.XKPRozdKoRow rowk in dsd.XKPRozdKo.Rows)
									{
										// The stored record is deleted under its old number before
										// the row is changed. It is then re-created with the new
										// number, the current login and the current time.
										XKPRozdKo k = XKPRozdKo.DataRow2XKPRozdKo(rowk);
										k.Usun();

										rowk.NrDokumentu = nrSystemuSK;
										k = XKPRozdKo.DataRow2XKPRozdKo(rowk);

										k.oper = upr.Login;
										k.dataCzas = DateTime.Now;
										k.Dopisz();
									}
								}
							}
						}
					}

					// GFRKOblicz is read again. When it is true, the per-list distribution is
					// shown for review, and the user must confirm before the transfer continues.
					paramRozdkoOblicz = GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "GFRKOblicz");
					if (paramRozdkoOblicz != null && paramRozdkoOblicz.tekstParam.ToUpper() == Boolean.TrueString.ToUpper())
					{
						if (sd != null) sd.Hide();

						// Uses the per-list print without Excel. A user without the print
						// permission sees only the refusal dialog before the question.
						KPFK_Rozdko_DRUKUJ_PK(okresO, rok, mies, nrListy, rejestrLP, oknoRodzica, false);

						if (OknaDialogowe.QuestionSzablon("Czy przekazać obliczony rozdzielnik kosztów do FK wraz z listą płac?") != DialogResult.Yes)
						{
							// Declining closes the splash and the connection, and returns
							// without decreeing.
							if (sd != null) sd.Close();
							upr.DajDostepBd().ZamknijPolaczenie();
							return false;
						}

						if (sd != null) sd.UnHide();
					}

					// ProgFK 2 and 4 pass this list's distribution to two different external
					// exports.
					if (param_pokaz_pozyc.tekstParam == "2")
					{
						CntrlNavision cfkNav = new CntrlNavision(upr);
						cfkNav.EksportXKPRozdKo(rok, mies, nrListy, null);
					}

					if (param_pokaz_pozyc.tekstParam == "4")
					{
						// Mode 4 creates its two parameters with default descriptions when they
						// are missing, then passes both to the export.
						var paramSAPKodFirmy = GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "SAPKodFirmy");
						if (paramSAPKodFirmy == null)
						{
							paramSAPKodFirmy = new GarmeTor.XKP.Dziedzinowa.KPParGlob(0, "SAPKodFirmy",
								'C', "Kod jednostki (firmy) w systemie SAP (4 znaki)",
								 "CF2FK", "Połączenie z programem FK", "", 
								 "wypełnij jeśli połączenie z programem SAP", "", "", true, "", DateTime.Now);

							paramSAPKodFirmy.Dopisz();
						}

						var paramSAPWersjaPliku = GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "SAPWersjaPliku");
						if (paramSAPWersjaPliku == null)
						{
							paramSAPWersjaPliku = new GarmeTor.XKP.Dziedzinowa.KPParGlob(0, "SAPWersjaPliku",
								'W', "Wersja pliku dla SAP", 
								 "CF2FK", "Połączenie z programem FK", "0",
								 "wypełnij jeśli połączenie z programem SAP", 
								 "0|plik txt,  dekrety skrócone w kolejności: mpk + konto księgowe|1|plik xls, dekrety rozszerzone w kolejności: konto księgowe + mpk", "", true, "", DateTime.Now);

							paramSAPWersjaPliku.Dopisz();
						}

						//eksport do SAP
						CntrlSAP cfkn = new CntrlSAP(upr);
						cfkn.EksportXKPRozdKo(rok, mies, nrListy, rejestrLP, oknoRodzica,sd, paramSAPKodFirmy, paramSAPWersjaPliku);
					}

					// ROZDKMC.TXT gets one line per distribution record in modes 1 and 3. It is
					// appended to when it exists, after the same folder check as the other text
					// files.
					Boolean znakiWg852 = false;
					if (param_pokaz_pozyc.tekstParam == "1")
						znakiWg852 = true;
					if (param_pokaz_pozyc.tekstParam == "1" ||
						param_pokaz_pozyc.tekstParam == "3")
					{
						DirectoryInfo di = new DirectoryInfo(
							GarmeTor.XKP.Dziedzinowa.KPParGlob
									.DajObiekt(0, "Dir_FK_TXT").tekstParam);

						if (!di.Exists)
						{
							if (sd != null) sd.Hide();
							OknaDialogowe.ErrorSzablon("Katalog eksportu " +
								"nie istnieje lub nie jest ustawiony. Proszę ustawić w parametrach systemu KP");
							if (sd != null) sd.UnHide();

							upr.DajDostepBd().ZamknijPolaczenie();

							return false;
						}
						string plikKoszty = "ROZDKMC.TXT";

						FileInfo file4 = new FileInfo(
							di.FullName + ((di.FullName.EndsWith("\\") ? "" : "\\")) +
							plikKoszty);
						Stream s;
						if (file4.Exists)
						{
							s = file4.Open(FileMode.Append, FileAccess.Write);
						}
						else
						{
							s = file4.Open(FileMode.Create, FileAccess.Write);
						}
						StreamWriter sList = new StreamWriter(s, Encoding.GetEncoding(1250));

						DSExport dsd2 = new DSExport();
						dsd2.XKPRozdKoMagic.Clear();

						GarmeTor.XKPRozdKo.DajExportRozdKoMagic(dsd2,
							okresO, rejestrLP, rok, mies, nrListy);

						foreach (DSExport.XKPRozdKoMagicRow row in dsd2.XKPRozdKoMagic.Rows)
						{
							string dt = "";
							dt += "I";
							dt += "|";
							// The system field is 9 for register 'P' and 7 otherwise, matching the
							// distributor header numbers.
							dt += rejestrLP == 'P' ? "9" : "7";
							dt += "|";
							// The document number uses the single-argument converter and is padded
							// after conversion.
							dt += Konwersje.Mazowia.WinToMaz(row.nrDokumentu).PadRight(15, ' ');
							dt += "|";
							dt += Konwersje.Mazowia.WinToMaz(row.rodzajKosztow, !znakiWg852).PadRight(7, ' ');
							dt += "|";
							// The account is written with every separator removed. With '-' as
							// separator, 401-12-05 becomes 4011205.
							dt += Konwersje.Mazowia.WinToMaz(row.kontoKosztow.Replace(c10ZnakR.ToString(), ""), !znakiWg852).PadRight(14, ' ');
							dt += "|";

							// The event group is replaced by its mapped output symbol when the
							// conversion table has a non-empty one; otherwise it is written as is.
							XTabKonwXNagObEw sTabKonwXNagObEw = XTabKonwXNagObEw.DajObiekt_SySlowWe(row.grupaZdarz);

							if (sTabKonwXNagObEw != null && sTabKonwXNagObEw.sySlowWy != "")
							{
								dt += Konwersje.Mazowia.WinToMaz(sTabKonwXNagObEw.sySlowWy, !znakiWg852).PadRight(3, ' ');
							}
							else
							{
								dt += Konwersje.Mazowia.WinToMaz(row.grupaZdarz, !znakiWg852).PadRight(3, ' ');
							}
							
							dt += "|";

							// One enumeration open character is removed from the start and one
							// close character from the end of the event symbol, each only if
							// present. With ( and ) as separators, (ABC) becomes ABC.
							var symbZdarz = row.symbolZdarz;
							if (symbZdarz.StartsWith(c20ZnakOtw.ToString()))
							{
								symbZdarz = symbZdarz.Substring(1, symbZdarz.Length - 1);
							}
							if (symbZdarz.EndsWith(c30ZnakZam.ToString()))
							{
								symbZdarz = symbZdarz.Substring(0, symbZdarz.Length-1);
							}

							dt += Konwersje.Mazowia.WinToMaz(symbZdarz, !znakiWg852).PadRight(15, ' ');
							dt += "|";
							// The value is written in hundredths, right-aligned in 26 characters.
							dt += Konwersje.Mazowia.WinToMaz((row.Wartosc * 100).ToString("f0"), !znakiWg852).PadLeft(26, ' ');
							dt += "|";
							dt += Konwersje.Mazowia.WinToMaz(row.kluczInfo, !znakiWg852).PadRight(70, ' ');
							dt += "|";
							dt += row.Info2.PadRight(15, ' ');
							dt += "|";
							dt += row.Info3.PadRight(15, ' ');
							dt += "|";
							dt += " ".PadLeft(15, ' ');
							dt += "|";
							dt += " ".PadLeft(15, ' ');

							sList.WriteLine(dt);
						}

						sList.Close();
					}
				}

				// Only modes 0 and empty decree directly into FK. The splash text changes while
				// KPFK_Dekretuj_Place runs.
				if (param_pokaz_pozyc == null ||
					param_pokaz_pozyc.tekstParam == "0" || param_pokaz_pozyc.tekstParam == "")
				{
					if (sd != null)
						sd.ChangeText("Proszę czekać, dekretacja listy "+
							nrListy.ToString() + "...");
					KPFK_Dekretuj_Place(rejestrLP, rok, mies, nrListy.ToString());
				}
			}
			catch (Exception e)
			{
				// Any exception from the passes, exports or decreeing is reported with the list
				// number, the connection is closed and false is returned. Nothing written before
				// the failure is undone here.
				if (sd != null) sd.Hide();
				OknaDialogowe.ErrorSzablon("Przekazanie listy " + nrListy +
					" nie powiodło się", e);
				if (sd != null) sd.UnHide();

				upr.DajDostepBd().ZamknijPolaczenie();

				return false;
			}

			upr.DajDostepBd().ZamknijPolaczenie();
			return true;
		}

		/// <summary>
		/// Builds cost-distribution records for one distributor key. Each payroll component of the
		/// list tied to the key is mapped through its cost index to an account and saved with
		/// ZapiszXKPRozdKo. It always returns true; failures of single records are reported there
		/// and the loop continues.
		/// </summary>
		public bool KPFK_RozdzielnikKosztow_SumaWgLP(int okresO, char rejestrLP,
			int rok, int mies, int nrListy, string kluczKosztow, 
			DSKP_FK_Obiekty_Dekretacji_przekaz ds)
		{
			// Fixed factors stored on every record: 1 as the split coefficient and 100 as the
			// percentage. The cost value is therefore the split amount times 1.
			int iloscAnalitykSK = 1;
			int iloscAnalitykSS = 100;

			// When the key has rows in KPSlTytUZUSDef, the book value goes to the split and cost
			// fields and the base field gets 0. Otherwise the base gets the value and the other
			// two get 0. A book value of 1000 gives 0/1000/1000 in the first case and 1000/0/0 in
			// the second.
			Boolean czyKluczBezKosztu = KPSlTytUZUSDef.CzyIstniejaWierszeDlaKluczaKosztow(kluczKosztow);

			ds.KpWyplatySkladniki.Clear();
			KPWyplatySkladniki.DajWszystkoOkresORokMiesRejestrLPKodSklNrlistyKluczKosztow(
				ds, okresO, rok, mies, rejestrLP, nrListy, kluczKosztow);

			GarmeTor.XKP.Dziedzinowa.KPParGlob ProgFK = GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "ProgFK");

			foreach (DSKP_FK_Obiekty_Dekretacji_przekaz.KpWyplatySkladnikiRow skl in ds.KpWyplatySkladniki.Rows)
			{
				KPWyplatyOsoby o = KPWyplatyOsoby.DajObiekt(
					skl.OkresO,
					skl.RejestrLP[0],
					skl.RokObrach,
					skl.McObrach,
					skl.NrListy,
					skl.NrEwid,
					skl.NrUmowyWyplaty,
					skl.TypUmowy[0]);

				// Three branches by ProgFK: 1 resolves the account level by level, 0 or empty
				// books the index account as is, and any other value does the same as 0 with small
				// differences. Register 'P' always gets system 9; other registers get 7 in mode 0
				// and 6 in the other modes.
				if (ProgFK.tekstParam == "1")
				{
					XIndeksKosztow i = XIndeksKosztow.DajObiekt(skl.IndeksK);

					using (KontrolkaKonto k = new KontrolkaKonto())
					{
						k.Uprawnienia = upr;
						k.Konto = i.kontoKosztow;
						// Errors from ZapiszKonta are ignored in mode 1.
						try
						{
							k.ZapiszKonta();
						}
						catch { }

						XTPKOpis tpk = XTPKOpis.DajObiekt(skl.OkresO, i.kontoKosztow);

						// For an account described at level 3 or deeper, one record is saved per
						// level from 3 to the account's level. The account field stays the first
						// three segments, while the event group comes from the description of the
						// growing account. Level 4 gives two records.
						if (tpk != null && tpk.poziom >= 3)
						{
							string[] arKonto = GarmeTor.XTPKOpis.Split(i.kontoKosztow,
								c10ZnakR, c20ZnakOtw, c30ZnakZam);
							string eKonto = arKonto[0] + c10ZnakR + arKonto[1] + c10ZnakR + arKonto[2];
							String tKonto = arKonto[0] + c10ZnakR + arKonto[1] + c10ZnakR + arKonto[2];

							for (int by = 3; by <= tpk.poziom; by++)
							{
								eKonto += c10ZnakR + arKonto[by];
								k.Konto = eKonto;
								XTPKOpis tB = XTPKOpis.DajObiekt(skl.OkresO, eKonto);
								ZapiszXKPRozdKo(
									
									skl.OkresO,
									skl.RejestrLP[0],
									rok.ToString().PadLeft(4, '0') + "/" + mies.ToString().PadLeft(2, '0') + "/" + nrListy.ToString().PadLeft(4, '0'),

									kluczKosztow,
									rok,
									mies, 
									nrListy,
									skl.NrEwid,
									skl.NrUmowyWyplaty,
									tKonto,
									tB.sySlow == null ? "" : tB.sySlow,
									tB.sySlow == null || tB.sySlow == "" ? "" : k.AnalitykaKoncowaSymbol,
									'I',
									rejestrLP == 'P' ? '9' : '6',
									(czyKluczBezKosztu ? 0 : skl.WartoscBilansowa) * 100 / 100,
									0,
									(czyKluczBezKosztu ? skl.WartoscBilansowa : 0) * 100 / 100,
									iloscAnalitykSK,
									iloscAnalitykSS,
									((czyKluczBezKosztu ? skl.WartoscBilansowa : 0) * iloscAnalitykSK * 100) / 100,
									skl.IndeksK.ToString().PadRight(7, ' ') + kluczKosztow + o.miejsceWypl.PadLeft(2, ' ') +
									" ".PadRight(13, ' ') + o.zaklad.PadLeft(3, ' '),
									o.miejsceWypl, o.zaklad, "", ""
								);
							}
						}
						else if (tpk != null)
						{
							// An account described above level 3 is booked once with the full
							// index account.
							ZapiszXKPRozdKo(

								skl.OkresO,
								skl.RejestrLP[0],
								rok.ToString().PadLeft(4, '0') + "/" + mies.ToString().PadLeft(2, '0') + "/" + nrListy.ToString().PadLeft(4, '0'),

								kluczKosztow,
								rok,
								mies, 
								nrListy,
								skl.NrEwid,
								skl.NrUmowyWyplaty,
								i.kontoKosztow,
								tpk.sySlow == null ? "" : tpk.sySlow,
								tpk.sySlow == null || tpk.sySlow == "" ? "" : k.AnalitykaKoncowaSymbol,
								'I',
								rejestrLP == 'P' ? '9' : '6',
								(czyKluczBezKosztu ? 0 :skl.WartoscBilansowa) * 100 / 100,
								0,
								(czyKluczBezKosztu ? skl.WartoscBilansowa : 0) * 100 / 100,
								iloscAnalitykSK,
								iloscAnalitykSS,
								((czyKluczBezKosztu ? skl.WartoscBilansowa : 0) * iloscAnalitykSK * 100) / 100,
								skl.IndeksK.ToString().PadRight(7, ' ') + kluczKosztow + o.miejsceWypl.PadLeft(2, ' ') +
								" ".PadRight(13, ' ') + o.zaklad.PadLeft(3, ' '),
								o.miejsceWypl, o.zaklad, "", ""
							);
						}
						else
						{
							// An account without a description in mode 1 is booked with its first
							// three segments. The final analytics symbol of the full account is
							// stripped of one leading ( and one trailing ), so (ABC) becomes ABC.
							if (ProgFK.tekstParam == "1")
							{
								string[] arKonto = GarmeTor.XTPKOpis.Split(i.kontoKosztow,
									c10ZnakR, c20ZnakOtw, c30ZnakZam);
								string eKonto = arKonto[0] + c10ZnakR + arKonto[1] + c10ZnakR + arKonto[2];

								string kontoAnalityka;
								string kontoAnalitykaSy;

								using (KontrolkaKonto kX = new KontrolkaKonto(okresO))
								{
									kX.Konto = i.kontoKosztow;

									kontoAnalityka = kX.AnalitykaKoncowaSymbol;
									if (kontoAnalityka.Substring(0, 1) == "(")
									{
										kontoAnalityka = kontoAnalityka.Substring(1);
									}
									if (kontoAnalityka.Substring(kontoAnalityka.Length - 1) == ")")
									{
										kontoAnalityka = kontoAnalityka.Substring(0, kontoAnalityka.Length - 1);
									}

									kontoAnalitykaSy = kX.AnalitykaKoncowaSySlow;
								}

								ZapiszXKPRozdKo(

									skl.OkresO,
									skl.RejestrLP[0],
									rok.ToString().PadLeft(4, '0') + "/" + mies.ToString().PadLeft(2, '0') + "/" + nrListy.ToString().PadLeft(4, '0'),

									kluczKosztow,
									rok,
									mies,
									nrListy,
									skl.NrEwid,
									skl.NrUmowyWyplaty,
									eKonto,
									kontoAnalitykaSy,
									kontoAnalityka,
									'I',
									rejestrLP == 'P' ? '9' : '6',
									(czyKluczBezKosztu ? 0 : skl.WartoscBilansowa) * 100 / 100,
									0,
									(czyKluczBezKosztu ? skl.WartoscBilansowa : 0) * 100 / 100,
									iloscAnalitykSK,
									iloscAnalitykSS,
									((czyKluczBezKosztu ? skl.WartoscBilansowa : 0) * iloscAnalitykSK * 100) / 100,
									skl.IndeksK.ToString().PadRight(7, ' ') + kluczKosztow + o.miejsceWypl.PadLeft(2, ' ') +
									" ".PadRight(13, ' ') + o.zaklad.PadLeft(3, ' '),
									o.miejsceWypl, o.zaklad, "", ""
								);
							}
						}
					}
				}
				else if (ProgFK.tekstParam == "0" || ProgFK.tekstParam == "" || ProgFK.tekstParam == null)
				{
					XIndeksKosztow i = XIndeksKosztow.DajObiekt(skl.IndeksK);

					using (KontrolkaKonto k = new KontrolkaKonto())
					{
						k.Uprawnienia = upr;
						k.Konto = i.kontoKosztow;
						k.ZapiszKonta();

						// Mode 0: an account with no description shows an error, which mentions
						// missing separators when the account has no c10ZnakR. The component is
						// then skipped without a record.
						XTPKOpis tB = XTPKOpis.DajObiekt(skl.OkresO, i.kontoKosztow);
						if (tB == null)
						{
							if (i.kontoKosztow.IndexOf(c10ZnakR) < 0)
							{
								OknaDialogowe.ErrorSzablon("Błędne konta (brakujące znaki rozdzielające)");
							}
							else
							{
								OknaDialogowe.ErrorSzablon("Błędne konta");
							}
							continue;
						}
						ZapiszXKPRozdKo(


							okresO: skl.OkresO,
							rejestrLP: skl.RejestrLP[0],
							nrDokumentu: rok.ToString().PadLeft(4, '0') + "/" + mies.ToString().PadLeft(2, '0') + "/" + nrListy.ToString().PadLeft(4, '0'),

							rodzajKosztow: kluczKosztow,
							rok: rok,
							miesiac: mies,
							listaPlac: nrListy,
							nrEwid: skl.NrEwid,
							nrUmowy: skl.NrUmowyWyplaty,
							kontoKosztow: i.kontoKosztow,
							grupaZdarz: tB.sySlow == null ? "" : tB.sySlow,
							symbolZdarz: tB.sySlow == null || tB.sySlow == "" ? "" : k.AnalitykaKoncowaSymbol,
							rodzajDokumentow: 'I',
							nrSystemu: rejestrLP == 'P' ? '9' : '7',
							wartoscLPPodst: (czyKluczBezKosztu ? 0 : skl.WartoscBilansowa) * 100 / 100,
							wartoscLPWylac: 0,
							wartoscDoPodzialu: (czyKluczBezKosztu ? skl.WartoscBilansowa : 0) * 100 / 100,
							wspolczPodzialu: iloscAnalitykSK,
							procentOdpisu: iloscAnalitykSS,
							wartoscKosztu: ((czyKluczBezKosztu ? skl.WartoscBilansowa : 0) * iloscAnalitykSK * 100) / 100,
							kluczInfo: skl.IndeksK.ToString().PadRight(7, ' ') + kluczKosztow + o.miejsceWypl.PadLeft(2, ' ') +
								" ".PadRight(13, ' ') + o.zaklad.PadLeft(3, ' '),
							info2: o.miejsceWypl, info3: o.zaklad, info4: "", info5: ""
						);
					}
				}
				else
				{
					// Remaining modes: same checks as mode 0, but the event symbol is always the
					// final analytics symbol and register 'C' gets system 6.
					XIndeksKosztow i = XIndeksKosztow.DajObiekt(skl.IndeksK);
					using (KontrolkaKonto k = new KontrolkaKonto())
					{
						k.Uprawnienia = upr;
						k.Konto = i.kontoKosztow;
						k.ZapiszKonta();
						XTPKOpis tB = XTPKOpis.DajObiekt(skl.OkresO, i.kontoKosztow);
						if (tB == null)
						{
							if (i.kontoKosztow.IndexOf(c10ZnakR) < 0)
							{
								OknaDialogowe.ErrorSzablon("Błędne konta (brakujące znaki rozdzielające)");
							}
							else
							{
								OknaDialogowe.ErrorSzablon("Błędne konta");
							}
							continue;
						}

						ZapiszXKPRozdKo(
						okresO: skl.OkresO,
							rejestrLP: skl.RejestrLP[0],
							nrDokumentu: rok.ToString().PadLeft(4, '0') + "/" + mies.ToString().PadLeft(2, '0') + "/" + nrListy.ToString().PadLeft(4, '0'),
							rodzajKosztow: kluczKosztow,

							rok: rok,
							miesiac: mies,
							listaPlac: nrListy,
							nrEwid: skl.NrEwid,
							nrUmowy: skl.NrUmowyWyplaty,
							kontoKosztow: i.kontoKosztow,
							grupaZdarz: tB.sySlow == null ? "" : tB.sySlow,
							symbolZdarz: k.AnalitykaKoncowaSymbol,
							rodzajDokumentow: 'I',
							nrSystemu: rejestrLP == 'P' ? '9' : '6',
							wartoscLPPodst: (czyKluczBezKosztu ? 0 :skl.WartoscBilansowa) * 100 / 100,
							wartoscLPWylac: 0,
							wartoscDoPodzialu: (czyKluczBezKosztu ? skl.WartoscBilansowa : 0) * 100 / 100,
							wspolczPodzialu: iloscAnalitykSK,
							procentOdpisu: iloscAnalitykSS,
							wartoscKosztu: ((czyKluczBezKosztu ? skl.WartoscBilansowa : 0) * iloscAnalitykSK * 100) / 100,
							kluczInfo: skl.IndeksK.ToString().PadRight(7, ' ') + kluczKosztow + o.miejsceWypl.PadLeft(2, ' ') +
								" ".PadRight(13, ' ') + o.zaklad.PadLeft(3, ' '),
							info2: o.miejsceWypl,
							info3: o.zaklad, info4: "", info5: ""
						);
					}
				}


			}
			return true;
		}


		/// <summary>
		/// Upserts one distribution record keyed by the first twelve arguments. An existing record
		/// gets the four amounts added; a new one is created from every argument plus the current
		/// login and time. Any exception is shown in an error dialog and swallowed, so the caller
		/// continues with the next component.
		/// </summary>
		private void ZapiszXKPRozdKo(int? okresO,
			char? rejestrLP,
			string nrDokumentu,
			string rodzajKosztow,
			int? rok,
			int? miesiac,
			int? listaPlac,
			int? nrEwid,
			string nrUmowy,
			string kontoKosztow,
			string grupaZdarz,
			string symbolZdarz,
			char? rodzajDokumentow,
			char? nrSystemu,
			decimal? wartoscLPPodst,
			decimal? wartoscLPWylac,
			decimal? wartoscDoPodzialu,
			decimal? wspolczPodzialu,
			decimal? procentOdpisu,
			decimal? wartoscKosztu,
			string kluczInfo,
			string info2,
			string info3,
			string info4,
			string info5
		)
		{
			try
			{
				if (XKPRozdKo.CzyIstnieje(okresO,
					rejestrLP,
					nrDokumentu,
					rodzajKosztow,
					rok,
					miesiac,
					listaPlac,
					nrEwid,
					nrUmowy,
					kontoKosztow,
					grupaZdarz,
					symbolZdarz))
				{
					XKPRozdKo rd = XKPRozdKo.DajObiekt(okresO,
					rejestrLP,
					nrDokumentu,
					rodzajKosztow,
					rok,
					miesiac,
					listaPlac,
					nrEwid,
					nrUmowy,
					kontoKosztow,
					grupaZdarz,
					symbolZdarz);

					// Adding instead of replacing merges components with the same key: 300 and 200
					// on one account for one person end as a single record of 500.
					rd.wartoscDoPodzialu += wartoscDoPodzialu;
					rd.wartoscKosztu += wartoscKosztu;
					rd.wartoscLPPodst += wartoscLPPodst;
					rd.wartoscLPWylac += wartoscLPWylac;
					rd.Modyfikuj();
				}
				else
				{
					XKPRozdKo rd = new XKPRozdKo(okresO,
						rejestrLP,
						nrDokumentu,
						rodzajKosztow,
						rok,
						miesiac,
						listaPlac,
						nrEwid,
						nrUmowy,
						kontoKosztow,
						grupaZdarz,
						symbolZdarz,
						rodzajDokumentow,
						nrSystemu,
						wartoscLPPodst,
						wartoscLPWylac,
						wartoscDoPodzialu,
						wspolczPodzialu,
						procentOdpisu,
						wartoscKosztu,
						kluczInfo,
						info2,
						info3,
						info4,
						info5,
						upr.Login,
						DateTime.Now);
					rd.Dopisz();
				}
			}
			catch (Exception ex)
			{
				OknaDialogowe.ErrorSzablon("Błąd dodawania rozdzielnika kosztów","Błąd",ex);
			}
		}

		/// <summary>
		/// Opens the account-correction form over the rows collected in ds.RobSkladniki and returns
		/// its result. The form is disposed after it closes.
		/// </summary>
		public bool KPFK_PoprawaKont_LP(int okresO, char rejestrLP,
			int rok, int mies, int nrListy, 
			DSKP_FK_Obiekty_Dekretacji_przekaz ds,IWin32Window oknoRodzica)
		{
			using (FrmKPFK_PoprawaKont_LP f = new FrmKPFK_PoprawaKont_LP(this,upr,ds))
			{
				return f.PoprawKonta(oknoRodzica);
			}
		}

		/// <summary>
		/// Checks the cost account of every component booked under one distributor key. A missing
		/// or invalid account is appended to ds.RobSkladniki for the correction form; a valid
		/// masked account replaces the component's cost index. Returns true when ds.RobSkladniki is
		/// empty, and that count includes rows left by earlier calls on the same dataset.
		/// </summary>
		public bool KPFK_RozdzielnikKosztow_SprawdzenieKont_LP(int okresO, char rejestrLP,
			int rok, int mies, int nrListy, string kluczKosztow,
			string wzorKontaKosztow, DSKP_FK_Obiekty_Dekretacji_przekaz ds)
		{
			DSKP_FK_Obiekty_Dekretacji_przekaz dskp = new DSKP_FK_Obiekty_Dekretacji_przekaz();

			KPWyplatySkladniki.DajWszystkoOkresORokMiesRejestrLPKodSklNrlistyKluczKosztow(
						dskp,okresO, rok, mies, rejestrLP, nrListy, kluczKosztow);
			
			foreach (DSKP_FK_Obiekty_Dekretacji_przekaz.KpWyplatySkladnikiRow skl
				in dskp.KpWyplatySkladniki.Rows)
			{
				GarmeTor.XKP.XKOP o = GarmeTor.XKP.XKOP.DajObiekt("XKP", skl.NrEwid);
				XIndeksKosztow rk = XIndeksKosztow.DajObiekt(skl.IndeksK);
				string kontoKosztow = "";

				int nrewid = skl.NrEwid;
				char typum = skl.TypUmowy[0];
				String nrum = skl.NrUmowy;
				// The first day of the next month minus one day gives the list month's last day,
				// so a month-3 list is looked up up to the end of month 3.
				DateTime dataLast = new DateTime(rok, mies, 1).AddMonths(1);

				KPKUPiCStKosz sk = KPKUPiCStKosz.DajObiektNajstarszyDoDaty(
					nrewid, typum, nrum, dataLast.AddDays(-1));


				// Account source: the cost index's account when it is non-empty, otherwise the
				// record from KPKUPiCStKosz.DajObiektNajstarszyDoDaty for the contract and month
				// end, otherwise empty.
				if (rk != null && rk.kontoKosztow != "")
				{
					kontoKosztow = rk.kontoKosztow;
				}
				else
				{
					if (sk != null && sk.kontoKosztow != null && sk.kontoKosztow != "")
					{
						kontoKosztow = sk.kontoKosztow;
					}
				}

				// A missing index is replaced by a new empty one so the row below can read its
				// fields.
				bool czyBrakIndeksu = rk == null;
				if (rk == null) rk = new XIndeksKosztow();

				// The component is listed for correction without masking when the index is
				// missing, has no account, or no account was found.
				if (czyBrakIndeksu || rk.kontoKosztow == null || kontoKosztow == "")
				{

					XSlSkPl slSkl = XSlSkPl.DajObiekt(skl.KodSkPl);
					
					ds.RobSkladniki.AddRobSkladnikiRow(
						skl.NrEwid,
						skl.IdPozycjiLP,
						skl.KodSkPl,
						slSkl.nazwaSkr, 
						skl.IndeksK,
						rk.kontoKosztow,
						rk.syZak,
						rk.syStan,
						rk.syZlec,							
						o.imie1 + " " + o.nazwisko, false,
						skl.OkresO, skl.RejestrLP, skl.RokObrach, skl.McObrach,
						skl.NrListy);
				}
				else
				{
					// Otherwise the account is rewritten with the distributor's WN pattern and
					// then checked. An invalid result is listed together with the masked account.
					String konto1 = KPFK_ZamianaKontaWgMaski(kontoKosztow, wzorKontaKosztow);
					if (FK_CzyPoprawneKonto(konto1) == false)
					{
						XSlSkPl slSkl = XSlSkPl.DajObiekt(skl.KodSkPl);

						ds.RobSkladniki.AddRobSkladnikiRow(
							skl.NrEwid,
							skl.IdPozycjiLP,
							skl.KodSkPl,
							slSkl.nazwaSkr, 
							skl.IndeksK,
							konto1,
							rk.syZak,
							rk.syStan,
							rk.syZlec,
							o.imie1 + " " + o.nazwisko, false,
							skl.OkresO, skl.RejestrLP, skl.RokObrach, skl.McObrach,
							skl.NrListy);
					}
					else
					{
						// A valid masked account is looked up as a cost index with the same syZak,
						// syStan and syZlec. That index is written onto the payroll component with
						// the current login and time.
						XIndeksKosztow xik = XIndeksKosztow
							.DajObiekt(rk.syZak, rk.syStan, konto1, rk.syZlec);

						KPWyplatySkladniki kplsk = KPWyplatySkladniki.DajObiekt(
							skl.OkresO, skl.RejestrLP[0], skl.RokObrach, skl.McObrach, 
							skl.NrListy, skl.IdPozycjiLP);

						kplsk.indeksK = xik.indeksK;
						kplsk.oper = upr.Login;
						kplsk.dataCzas = DateTime.Now;
						kplsk.Modyfikuj();
					}
				}
			}
			return ds.RobSkladniki.Rows.Count == 0;
		}

		/// <summary>
		/// Validates an account with the account control and returns true when it is valid. Outside
		/// ProgFK mode 1, a valid account whose text the control left unchanged is also saved
		/// through ZapiszKonta.
		/// </summary>
		public Boolean FK_CzyPoprawneKonto(string konto)
		{
			using (KontrolkaKonto kk = new KontrolkaKonto())
			{
				kk.Uprawnienia = upr;
				kk.Konto = konto;
				if (kk._IsOk())
				{
					GarmeTor.XKP.Dziedzinowa.KPParGlob param_ProgFK = GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "ProgFK");
					if (param_ProgFK.tekstParam == "1")
					{
						return true;
					}

					if (kk.Konto == konto) { kk.ZapiszKonta(); }
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Applies a pattern in three steps. First, segments equal to GFSlowRK, bare or wrapped in
		/// the enumeration characters, take the pattern segment at the same position. Second, the
		/// account is cut to the pattern's segment count unless the pattern's last segment is *.
		/// Third, each pattern character other than ? overwrites the account character at that
		/// position, until a * or the end of either string.
		/// </summary>
		public string KPFK_ZamianaKontaWgMaski(string kontoPrzed, string maska)
		{
			String konto = kontoPrzed;

			GarmeTor.XKP.Dziedzinowa.KPParGlob param_GFSlowRK = GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "GFSlowRK");

			String[] kontoPrzedCzlony = GarmeTor.XTPKOpis.Split(kontoPrzed,
				c10ZnakR, c20ZnakOtw, c30ZnakZam);

			String[] maskaCzlony = GarmeTor.XTPKOpis.Split(maska,
				c10ZnakR, c20ZnakOtw, c30ZnakZam);

			// With separator '-', GFSlowRK value XX and pattern 5??-12-*: if Split returns 401, XX
			// and 05, step one gives 401-12-05 and step three gives 501-12-05.
			for (int muu = 0; muu < kontoPrzedCzlony.Length; muu++)
			{
				if (muu >= maskaCzlony.Length || muu >= kontoPrzedCzlony.Length)
					break;
				if (kontoPrzedCzlony[muu] == param_GFSlowRK.tekstParam ||
					kontoPrzedCzlony[muu] == c20ZnakOtw + param_GFSlowRK.tekstParam + c30ZnakZam)
				{
					kontoPrzedCzlony[muu] = maskaCzlony[muu];
				}
			}

			konto = "";
			for (int muu = 0; muu < kontoPrzedCzlony.Length; muu++)
			{
				if (muu >= maskaCzlony.Length && maskaCzlony[maskaCzlony.Length - 1] != "*")
					break;
				if (muu > 0)
				{
					konto += c10ZnakR;
				}
				konto += kontoPrzedCzlony[muu];
			}

			// The overwrite aligns the pattern to the joined account character by character, so a
			// literal lands in the intended segment only when the segments have matching widths.
			for (int muu = 0; muu < maska.Length; muu++)
			{
				if (muu >= konto.Length || maska[muu] == '*') break;
				if (maska[muu] != '?')
				{
					konto = konto.Substring(0, muu) + maska[muu] + konto.Substring(muu + 1, konto.Length - (muu + 1));
				}
			}
			return konto;
		}

		/// <summary>
		/// Formats as dd/mm/yyyy with zero padding; day 5 of month 3 gives 05/03/ followed by the
		/// four-digit year. Any exception returns nullDateString.
		/// </summary>
		private string GetDateString(DateTime data)
		{
			try
			{
				return data.Day.ToString().PadLeft(2, '0') +
					"/" + data.Month.ToString().PadLeft(2, '0') +
					"/" + data.Year.ToString().PadLeft(4, '0');
			}
			catch
			{
				return nullDateString;
			}
		}

		internal void KPFK_ListaPlac_DRUKUJ()
		{
			
		}

		/// <summary>
		/// Reloads all periods into the form's dataset. Clearing first avoids duplicate rows on
		/// repeated calls.
		/// </summary>
		internal void DajOkresy(DSKP_FK_Obiekty_Dekretacji ds)
		{
			ds.XOkresy.Clear();
			GarmeTor.XOkresy.DajWszystko(ds);
		}

		/// <summary>
		/// Prints the cost distribution of one list or saves it to Excel. It requires permission
		/// KP/FK/PRZEKAZU plus the register letter, with DRUK. Data is loaded inside a progress
		/// dialog; an Abort result means the load failed, and the dialog's error is shown.
		/// </summary>
		public void KPFK_Rozdko_DRUKUJ_PK(int pOkresO, int pRokO, int pMcO, int pNrListy, char pRejestrLP, IWin32Window oknoRodzica, bool czyExcel = false)
		{
			if (!upr.CzyUprawniony("KP", "FK", "PRZEKAZU" + pRejestrLP.ToString(), "DRUK"))
			{
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
				return;
			}

			KPWyplatyRejestr kpWyplatyRejestr =
				KPWyplatyRejestr.DajObiekt(pOkresO,
				pRejestrLP,
				pRokO,
				pMcO,
				pNrListy);

			// The printed document number starts with the register: P/ then year/month/list, for
			// example ending in /03/0007.
			string nrDokumentu = pRejestrLP.ToString() + "/" + pRokO.ToString() + "/" + pMcO.ToString().PadLeft(2, '0') + "/" + pNrListy.ToString().PadLeft(4, '0');

			// KP-FK-003 is used for 'P' and KP-FK-004 for 'C'. The label is printed and also names
			// the Excel sheet.
			string sySchematu = "KP-FK-003";
			if (pRejestrLP == 'C')
				sySchematu = "KP-FK-004";

			RaportPostepuDialog dlg = new RaportPostepuDialog();
			dlg.Text = "Przetwarzanie danych";
			dlg.StylPaskaPostepu = System.Windows.Forms.ProgressBarStyle.Marquee;
			dlg.InformacjaPoczatkowa = "Trwa przetwarzanie, proszę czekać...";
			dlg.MoznaAnulowac = false;

			DSExport dsExport = new DSExport();

			// The loader runs inside the dialog, fills dsExport captured from this method, and
			// returns no result.
			dlg.Logika = new PracaZRaportem(reporter =>
			{
				dsExport.XKPRozdKosztDruk.Clear();

				XKPRozdKo.DajExportRozdKoDruk(dsExport,
					pOkresO, pRejestrLP, pRokO, pMcO, pNrListy);
				
				return null;
			});

			if (dlg.ShowDialog(oknoRodzica) == System.Windows.Forms.DialogResult.Abort)
			{
				OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas wykonywania operacji", "Błąd", dlg.Blad);
				return;
			}
			if (dsExport.XKPRozdKosztDruk.Rows.Count > 0)
			{
				// In ProgFK mode 1, a non-empty event symbol other than 0000000 is appended to the
				// displayed account after a slash. Otherwise only the account is shown.
				Boolean czyPraceDRUKUJ = false;
				GarmeTor.XKP.Dziedzinowa.KPParGlob param_pokaz_pozyc = GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "ProgFK");
				if (param_pokaz_pozyc != null)
				{
					if (param_pokaz_pozyc.tekstParam.Trim() == "1") czyPraceDRUKUJ = true;
				}

				foreach (DSExport.XKPRozdKosztDrukRow row in dsExport.XKPRozdKosztDruk)
				{
					if (czyPraceDRUKUJ && row.symbolZdarz.Trim() != "0000000"
							&& row.symbolZdarz.Trim() != "")
					{
						row.Konto_SLZdarz = row.kontoKosztow.Trim() + "/" + row.symbolZdarz.Trim();
					}
					else
					{
						row.Konto_SLZdarz = row.kontoKosztow.Trim();
					}
					// The sort key is account, event group and symbol concatenated without
					// separators.
					row.Konto_GrZd_SLZdarz_sort = row.kontoKosztow.Trim() + row.grupaZdarz.Trim()
						+ row.symbolZdarz.Trim();

					// The text and MA account lookups swallow exceptions, so a missing key or
					// distributor row leaves those fields as loaded.
					try
					{
						row.Tresc = GarmeTor.XKPSlowniki.KPSlKlZal.DajObiekt(row.rodzajKosztow).nazwaSkr;
					}
					catch { ;};

					try
					{
						row.KontoMa = XSlObiektyDekretacjiKP.DajObiektKluczRozdzielnik(pOkresO, 
							pRejestrLP, row.rodzajKosztow).kontoFKMa;
					}
					catch { ;};
				}
				dsExport.XKPRozdKosztDruk.AcceptChanges();

				// Printing sorts by place, plant, cost kind, account, group and symbol. The issue
				// date is the transfer date or, when there is none, the last day of the month.
				if (!czyExcel)
				{
					BindingSource bs = new BindingSource(dsExport, dsExport.XKPRozdKosztDruk.TableName);
					bs.Sort = "Info2, Info3, rodzajKosztow, kontoKosztow, grupaZdarz, symbolZdarz";

					RptKPFK0034 r = new RptKPFK0034(this.upr);
					r.DrukujZPodgladem(bs, "Numer dokumentu: " + nrDokumentu + "  Data wystawienia: " +
						(kpWyplatyRejestr.dataPrzekazFK == null ?
							new DateTime(pRokO, pMcO, System.DateTime.DaysInMonth(pRokO, pMcO)) :
							kpWyplatyRejestr.dataPrzekazFK.Value).ToShortDateString(),
						sySchematu, oknoRodzica, false );
					
					return;
				}

				// Excel lists each record and inserts a subtotal whenever the cost kind changes,
				// followed by a Suma dokumentu row. Grouping follows consecutive rows in load
				// order: kind A with 10 and 20, then B with 5, gives A 10, A 20, subtotal A 30, B
				// 5, subtotal B 5, total 35.
				PlikExcel2 plikExcel = new PlikExcel2();
				plikExcel.Columns.Add("RodzajKosztu", typeof(string));
				plikExcel.Columns.Add("KontoWn", typeof(string));
				plikExcel.Columns.Add("Kwota", typeof(decimal));
				plikExcel.Columns.Add("KontoMa", typeof(string));
				plikExcel.Columns.Add("Tresc", typeof(string));

				// Reading the first row is safe because this branch runs only when rows exist.
				string rodzajKosztow = dsExport.XKPRozdKosztDruk[0].rodzajKosztow;
				decimal sumaRodzaju = 0;
				decimal sumaDokumentu = 0;
				string tresc = dsExport.XKPRozdKosztDruk[0].Tresc;
				DataRow wiersz;

				foreach (DSExport.XKPRozdKosztDrukRow row in dsExport.XKPRozdKosztDruk)
				{
					if (rodzajKosztow != row.rodzajKosztow)
					{
						wiersz = plikExcel.NewRow();
						wiersz[0] = rodzajKosztow;
						wiersz[1] = "";
						wiersz[2] = sumaRodzaju;
						wiersz[3] = "";
						wiersz[4] = tresc;
						plikExcel.Rows.Add(wiersz);
						sumaDokumentu += sumaRodzaju;
						sumaRodzaju = 0;
						rodzajKosztow = row.rodzajKosztow;
						tresc = row.Tresc;
					}
					sumaRodzaju += row.Wartosc;

					wiersz = plikExcel.NewRow();
					wiersz[0] = row.rodzajKosztow;
					wiersz[1] = row.kontoKosztow;
					wiersz[2] = row.Wartosc;
					wiersz[3] = row.KontoMa;
					wiersz[4] = row.Tresc;
					plikExcel.Rows.Add(wiersz);
				}

				wiersz = plikExcel.NewRow();
				wiersz[0] = rodzajKosztow;
				wiersz[1] = "";
				wiersz[2] = sumaRodzaju;
				wiersz[3] = "";
				wiersz[4] = tresc;
				plikExcel.Rows.Add(wiersz);
				sumaDokumentu += sumaRodzaju;

				wiersz = plikExcel.NewRow();
				wiersz[0] = "Suma dokumentu";
				wiersz[1] = "";
				wiersz[2] = sumaDokumentu;
				wiersz[3] = "";
				wiersz[4] = "";
				plikExcel.Rows.Add(wiersz);
				plikExcel.AcceptChanges();

				// The folder is the text export folder when configured, and the file is named
				// after the document number. The completion message shows even when saving throws,
				// and the exception still propagates.
				GarmeTor.XKP.Dziedzinowa.KPParGlob paramKatalog = GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "Dir_FK_TXT");
				if (paramKatalog != null)
				{
					plikExcel.NazwaFolderu = paramKatalog.tekstParam.Trim();
				}
				plikExcel.NazwaPliku = nrDokumentu;
				plikExcel.Arkusz = sySchematu;
				try
				{
					plikExcel.ZapiszTabele(null);
				}
				finally
				{
					MessageBox.Show("Zakończono zapisywanie plików excel.",
						" Operacja zakończyła się", System.Windows.Forms.MessageBoxButtons.OK);
				}
			}
			else
			{
				MessageBox.Show("Brak danych spełniających warunki dla wydruku.",
					" Operacja nie powiodła się", System.Windows.Forms.MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// The menu entries for 'P' and 'C' check their own permission, then open the month
		/// selection shared by all four distributor print entries.
		/// </summary>
		[InfraExecutable("FENLANIX", "Rozdzielnik kosztów do listy płac")]
		[InfraPerm("KP", "FK", "PRZEKAZUP")]
		public void KPFK_Rozdko_DRUKUJ_PK()
		{
			if (!upr.CzyUprawniony("KP", "FK", "PRZEKAZUP"))
			{
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
				return;
			}
			KPFK_Rozdko_DRUKUJ_PK('P', null);
		}

		[InfraExecutable("FENLANIX", "Rozdzielnik kosztów do listy płac - umowy cywilnoprawne")]
		[InfraPerm("KP", "FK", "PRZEKAZUC")]
		public void KPFK_Rozdko_DRUKUJ_PK_C()
		{
			if (!upr.CzyUprawniony("KP", "FK", "PRZEKAZUC"))
			{
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
				return;
			}
			KPFK_Rozdko_DRUKUJ_PK('C', null);
		}

		/// <summary>
		/// Asks whether open or closed months are wanted, then opens the transfer parameters form
		/// in distributor print mode. A choice above 0 passes status 'Z' and closed months only;
		/// otherwise it passes 'O' and all months.
		/// </summary>
		private void KPFK_Rozdko_DRUKUJ_PK(char rej, IWin32Window oknoRodzica)
		{
			FrmRadioButtonChooseForm Wybor = new FrmRadioButtonChooseForm(
				"Wybór miesięcy obrachunkowych",
				"Wybór miesięcy obrachunkowych do wydruku",
				0,
				false,
				"dla otwartych miesięcy obrachunkowych",
				"dla zamkniętych miesięcy obrachunkowych");
			int wybor = Wybor.ShowDialog2(oknoRodzica);

			FrmParametryPrzekaz f = new FrmParametryPrzekaz(upr, this, wybor > 0 ? 'Z' : 'O');
			f.Rejestr = rej;
			f.Text = "Drukowanie rozdzielnika kosztów";
			f.DrukRozdzielnika = true;
			f.stMiesiecy = GarmeTor.XKP.StrukturyDanychKP.StatusMiesiacaEnum.Wszystkie;
			if (wybor > 0)
			{
				f.stMiesiecy = GarmeTor.XKP.StrukturyDanychKP.StatusMiesiacaEnum.Zamkniete;
				f.lblWyborMiesiecy.Text = "Tylko miesiące zamknięte";
			}
			f.ShowDialog(oknoRodzica);
		}

		/// <summary>
		/// The monthly menu entries call the same private method as the per-list entries, so both
		/// menu items open the same form.
		/// </summary>
		[InfraExecutable("FENLANIX", "Rozdzielnik kosztów za miesiąc")]
		[InfraPerm("KP", "FK", "PRZEKAZUP")]
		public void KPFK_RozdkoMC_DRUKUJ_PK()
		{
			if (!upr.CzyUprawniony("KP", "FK", "PRZEKAZUP"))
			{
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
				return;
			}
			KPFK_Rozdko_DRUKUJ_PK('P', null);
		}

		[InfraExecutable("FENLANIX", "Rozdzielnik kosztów za miesiąc - umowy cywilnoprawne")]
		[InfraPerm("KP", "FK", "PRZEKAZUC")]
		public void KPFK_RozdkoMC_DRUKUJ_PK_C()
		{
			if (!upr.CzyUprawniony("KP", "FK", "PRZEKAZUC"))
			{
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
				return;
			}
			KPFK_Rozdko_DRUKUJ_PK('C', null);
		}

		/// <summary>
		/// Monthly variant: loads the distribution for all lists of one month and uses a document
		/// number without the list part, for example P/, the year and /03. It uses schema KP-FK-005
		/// or KP-FK-006 and always dates the print on the last day of the month.
		/// </summary>
		public void KPFK_RozdkoMC_DRUKUJ_PK(int pOkresO, int pRokO, int pMcO, char pRejestrLP, IWin32Window oknoRodzica, bool czyExcel = false)
		{
			if (!upr.CzyUprawniony("KP", "FK", "PRZEKAZU" + pRejestrLP.ToString(), "DRUK"))
			{
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
				return;
			}

			string nrDokumentu = pRejestrLP.ToString() + "/" + pRokO.ToString() + "/" + pMcO.ToString().PadLeft(2, '0');

			string sySchematu = "KP-FK-005";
			if (pRejestrLP == 'C')
				sySchematu = "KP-FK-006";

			RaportPostepuDialog dlg = new RaportPostepuDialog();
			dlg.Text = "Przetwarzanie danych";
			dlg.StylPaskaPostepu = System.Windows.Forms.ProgressBarStyle.Marquee;
			dlg.InformacjaPoczatkowa = "Trwa przetwarzanie, proszę czekać...";
			dlg.MoznaAnulowac = false;

			DSExport dsExport = new DSExport();

			// The loader fills the monthly table through DajExportRozdKoDrukZbiorczoMc for the
			// whole month.
			dlg.Logika = new PracaZRaportem(reporter =>
			{
				dsExport.XKPRozdKosztDrukMc.Clear();

				XKPRozdKo.DajExportRozdKoDrukZbiorczoMc(dsExport,
					pOkresO, pRejestrLP, pRokO, pMcO);
				return null;
			});

			if (dlg.ShowDialog(oknoRodzica) == System.Windows.Forms.DialogResult.Abort)
			{
				OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas wykonywania operacji", "Błąd", dlg.Blad);
				return;
			}
			if (dsExport.XKPRozdKosztDrukMc.Rows.Count > 0)
			{
				Boolean czyPraceDRUKUJ = false;
				GarmeTor.XKP.Dziedzinowa.KPParGlob param_pokaz_pozyc = GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "ProgFK");
				if (param_pokaz_pozyc != null)
				{
					if (param_pokaz_pozyc.tekstParam.Trim() == "1") czyPraceDRUKUJ = true;
				}
				foreach (DSExport.XKPRozdKosztDrukMcRow row in dsExport.XKPRozdKosztDrukMc)
				{
					if (czyPraceDRUKUJ && row.symbolZdarz.Trim() != "0000000"
							&& row.symbolZdarz.Trim() != "")
					{
						row.Konto_SLZdarz = row.kontoKosztow.Trim() + "/" + row.symbolZdarz.Trim();
					}
					else
					{
						row.Konto_SLZdarz = row.kontoKosztow.Trim();
					}
					row.Konto_GrZd_SLZdarz_sort = row.kontoKosztow.Trim() + row.grupaZdarz.Trim()
						+ row.symbolZdarz.Trim();

					try
					{
						row.Tresc = GarmeTor.XKPSlowniki.KPSlKlZal.DajObiekt(row.rodzajKosztow).nazwaSkr;
					}
					catch { ;};
					try
					{
						row.KontoMa = XSlObiektyDekretacjiKP.DajObiektKluczRozdzielnik(pOkresO, 
							pRejestrLP, row.rodzajKosztow).kontoFKMa;
					}
					catch { ;};
				}
				dsExport.XKPRozdKosztDrukMc.AcceptChanges();

				if (!czyExcel)
				{
					BindingSource bs = new BindingSource(dsExport, dsExport.XKPRozdKosztDrukMc.TableName);
					bs.Sort = "Info2, Info3, rodzajKosztow, kontoKosztow, grupaZdarz, symbolZdarz";

					RptKPFK0034 r = new RptKPFK0034(this.upr);
					r.DrukujZPodgladem(bs, "Numer dokumentu: " + nrDokumentu + "  Data wystawienia: " + new DateTime(pRokO, pMcO, System.DateTime.DaysInMonth(pRokO, pMcO)).ToShortDateString(),
						sySchematu, oknoRodzica,true);
					
					return;
				}

				// Excel output follows the per-list method: consecutive grouping by cost kind,
				// subtotals and a document total.
				PlikExcel2 plikExcel = new PlikExcel2();
				plikExcel.Columns.Add("RodzajKosztu", typeof(string));
				plikExcel.Columns.Add("KontoWn", typeof(string));
				plikExcel.Columns.Add("Kwota", typeof(decimal));
				plikExcel.Columns.Add("KontoMa", typeof(string));
				plikExcel.Columns.Add("Tresc", typeof(string));

				string rodzajKosztow = dsExport.XKPRozdKosztDrukMc[0].rodzajKosztow;
				decimal sumaRodzaju = 0;
				decimal sumaDokumentu = 0;
				string tresc = dsExport.XKPRozdKosztDrukMc[0].Tresc;
				DataRow wiersz;

				foreach (DSExport.XKPRozdKosztDrukMcRow row in dsExport.XKPRozdKosztDrukMc)
				{
					if (rodzajKosztow != row.rodzajKosztow)
					{
						wiersz = plikExcel.NewRow();
						wiersz[0] = rodzajKosztow;
						wiersz[1] = "";
						wiersz[2] = sumaRodzaju;
						wiersz[3] = "";
						wiersz[4] = tresc;
						plikExcel.Rows.Add(wiersz);
						sumaDokumentu += sumaRodzaju;
						sumaRodzaju = 0;
						rodzajKosztow = row.rodzajKosztow;
						tresc = row.Tresc;
					}
					sumaRodzaju += row.Wartosc;

					wiersz = plikExcel.NewRow();
					wiersz[0] = row.rodzajKosztow;
					wiersz[1] = row.kontoKosztow;
					wiersz[2] = row.Wartosc;
					wiersz[3] = row.KontoMa;
					wiersz[4] = row.Tresc;
					plikExcel.Rows.Add(wiersz);
				}

				wiersz = plikExcel.NewRow();
				wiersz[0] = rodzajKosztow;
				wiersz[1] = "";
				wiersz[2] = sumaRodzaju;
				wiersz[3] = "";
				wiersz[4] = tresc;
				plikExcel.Rows.Add(wiersz);
				sumaDokumentu += sumaRodzaju;

				wiersz = plikExcel.NewRow();
				wiersz[0] = "Suma dokumentu";
				wiersz[1] = "";
				wiersz[2] = sumaDokumentu;
				wiersz[3] = "";
				wiersz[4] = "";
				plikExcel.Rows.Add(wiersz);
				plikExcel.AcceptChanges();

				GarmeTor.XKP.Dziedzinowa.KPParGlob paramKatalog = GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "Dir_FK_TXT");
				if (paramKatalog != null)
				{
					plikExcel.NazwaFolderu = paramKatalog.tekstParam.Trim();
				}
				plikExcel.NazwaPliku = nrDokumentu;
				plikExcel.Arkusz = sySchematu;
				try
				{
					plikExcel.ZapiszTabele(null);
				}
				finally
				{
					MessageBox.Show("Zakończono zapisywanie plików excel.",
						" Operacja zakończyła się", System.Windows.Forms.MessageBoxButtons.OK);
				}
			}
			else
			{
				MessageBox.Show("Brak danych spełniających warunki dla wydruku.",
					" Operacja nie powiodła się", System.Windows.Forms.MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Same as the monthly variant but limited to the given list numbers. It uses schema
		/// KP-FK-007 for both registers and report RptKPFK0007.
		/// </summary>
		public void KPFK_RozdkoMC_DRUKUJ_PK2(int[] nrList, int pOkresO, int pRokO, int pMcO, char pRejestrLP, IWin32Window oknoRodzica, bool czyExcel = false)
		{
			if (!upr.CzyUprawniony("KP", "FK", "PRZEKAZU" + pRejestrLP.ToString(), "DRUK"))
			{
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
				return;
			}

			string nrDokumentu = pRejestrLP.ToString() + "/" + pRokO.ToString() + "/" + pMcO.ToString().PadLeft(2, '0');

			string sySchematu = "KP-FK-007";

			RaportPostepuDialog dlg = new RaportPostepuDialog();
			dlg.Text = "Przetwarzanie danych";
			dlg.StylPaskaPostepu = System.Windows.Forms.ProgressBarStyle.Marquee;
			dlg.InformacjaPoczatkowa = "Trwa przetwarzanie, proszę czekać...";
			dlg.MoznaAnulowac = false;

			DSExport dsExport = new DSExport();

			dlg.Logika = new PracaZRaportem(reporter =>
			{
				dsExport.XKPRozdKosztDrukMc.Clear();

				// The list numbers restrict the monthly load to those lists.
				XKPRozdKo.DajExportRozdKoDrukZbiorczoMc(dsExport, nrList,
					pOkresO, pRejestrLP, pRokO, pMcO);
				return null;
			});

			if (dlg.ShowDialog(oknoRodzica) == System.Windows.Forms.DialogResult.Abort)
			{
				OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas wykonywania operacji", "Błąd", dlg.Blad);
				return;
			}

			if (dsExport.XKPRozdKosztDrukMc.Rows.Count > 0)
			{
				Boolean czyPraceDRUKUJ = false;
				GarmeTor.XKP.Dziedzinowa.KPParGlob param_pokaz_pozyc = GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "ProgFK");
				if (param_pokaz_pozyc != null)
				{
					if (param_pokaz_pozyc.tekstParam.Trim() == "1") czyPraceDRUKUJ = true;
				}
				foreach (DSExport.XKPRozdKosztDrukMcRow row in dsExport.XKPRozdKosztDrukMc)
				{
					if (czyPraceDRUKUJ && row.symbolZdarz.Trim() != "0000000"
							&& row.symbolZdarz.Trim() != "")
					{
						row.Konto_SLZdarz = row.kontoKosztow.Trim() + "/" + row.symbolZdarz.Trim();
					}
					else
					{
						row.Konto_SLZdarz = row.kontoKosztow.Trim();
					}
					row.Konto_GrZd_SLZdarz_sort = row.kontoKosztow.Trim() + row.grupaZdarz.Trim()
						+ row.symbolZdarz.Trim();

					try
					{
						row.Tresc = GarmeTor.XKPSlowniki.KPSlKlZal.DajObiekt(row.rodzajKosztow).nazwaSkr;
					}
					catch { ;};
					try
					{
						row.KontoMa = XSlObiektyDekretacjiKP.DajObiektKluczRozdzielnik(pOkresO, 
							pRejestrLP, row.rodzajKosztow).kontoFKMa;
					}
					catch { ;};
				}
				dsExport.XKPRozdKosztDrukMc.AcceptChanges();

				if (!czyExcel)
				{
					BindingSource bs = new BindingSource(dsExport, dsExport.XKPRozdKosztDrukMc.TableName);
					bs.Sort = "Info2, Info3, rodzajKosztow, kontoKosztow, grupaZdarz, symbolZdarz";

					RptKPFK0007 r = new RptKPFK0007(this.upr);
					r.DrukujZPodgladem(bs, "Numer dokumentu: " + nrDokumentu + "  Data wystawienia: " + new DateTime(pRokO, pMcO,
						System.DateTime.DaysInMonth(pRokO, pMcO)).ToShortDateString(),
						sySchematu, oknoRodzica, true);
					
					return;
				}

				PlikExcel2 plikExcel = new PlikExcel2();
				plikExcel.Columns.Add("RodzajKosztu", typeof(string));
				plikExcel.Columns.Add("KontoWn", typeof(string));
				plikExcel.Columns.Add("Kwota", typeof(decimal));
				plikExcel.Columns.Add("KontoMa", typeof(string));
				plikExcel.Columns.Add("Tresc", typeof(string));

				string rodzajKosztow = dsExport.XKPRozdKosztDrukMc[0].rodzajKosztow;
				decimal sumaRodzaju = 0;
				decimal sumaDokumentu = 0;
				string tresc = dsExport.XKPRozdKosztDrukMc[0].Tresc;
				DataRow wiersz;

				foreach (DSExport.XKPRozdKosztDrukMcRow row in dsExport.XKPRozdKosztDrukMc)
				{
					if (rodzajKosztow != row.rodzajKosztow)
					{
						wiersz = plikExcel.NewRow();
						wiersz[0] = rodzajKosztow;
						wiersz[1] = "";
						wiersz[2] = sumaRodzaju;
						wiersz[3] = "";
						wiersz[4] = tresc;
						plikExcel.Rows.Add(wiersz);
						sumaDokumentu += sumaRodzaju;
						sumaRodzaju = 0;
						rodzajKosztow = row.rodzajKosztow;
						tresc = row.Tresc;
					}
					sumaRodzaju += row.Wartosc;

					wiersz = plikExcel.NewRow();
					wiersz[0] = row.rodzajKosztow;
					wiersz[1] = row.kontoKosztow;
					wiersz[2] = row.Wartosc;
					wiersz[3] = row.KontoMa;
					wiersz[4] = row.Tresc;
					plikExcel.Rows.Add(wiersz);
				}

				wiersz = plikExcel.NewRow();
				wiersz[0] = rodzajKosztow;
				wiersz[1] = "";
				wiersz[2] = sumaRodzaju;
				wiersz[3] = "";
				wiersz[4] = tresc;
				plikExcel.Rows.Add(wiersz);
				sumaDokumentu += sumaRodzaju;

				wiersz = plikExcel.NewRow();
				wiersz[0] = "Suma dokumentu";
				wiersz[1] = "";
				wiersz[2] = sumaDokumentu;
				wiersz[3] = "";
				wiersz[4] = "";
				plikExcel.Rows.Add(wiersz);
				plikExcel.AcceptChanges();

				GarmeTor.XKP.Dziedzinowa.KPParGlob paramKatalog = GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "Dir_FK_TXT");
				if (paramKatalog != null)
				{
					plikExcel.NazwaFolderu = paramKatalog.tekstParam.Trim();
				}
				plikExcel.NazwaPliku = nrDokumentu;
				plikExcel.Arkusz = sySchematu;
				try
				{
					plikExcel.ZapiszTabele(null);
				}
				finally
				{
					MessageBox.Show("Zakończono zapisywanie plików excel.",
						" Operacja zakończyła się", System.Windows.Forms.MessageBoxButtons.OK);
				}
			}
			else
			{
				MessageBox.Show("Brak danych spełniających warunki dla wydruku.",
					" Operacja nie powiodła się", System.Windows.Forms.MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Creates missing FK schema headers for the decree objects of the company period. A symbol
		/// is the register letter, 0 for summed persons or 1 for per person, then the info1 the
		/// transfer writes: summed distributor key 123 of register P gives P0R:123.
		/// KPFK_Dekretuj_Place looks up P0/C0 plus info1 for headers without positions and P1/C1
		/// for positions.
		/// </summary>
		[InfraExecutable("FENLANIX", "Generowanie nowych schematów dekretacji - test")]
		[InfraPerm("KP", "FK", "SLOWNIKI")]
		public void KPFK_Schematy_Dopisz()
		{
			// Runs only when GFCzyFKSQL starts with T, Y or 1, the reverse of the condition that
			// enables the text files.
			GarmeTor.XKP.Dziedzinowa.KPParGlob param_czy_fk = GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "GFCzyFKSQL");
			if (!param_czy_fk.tekstParam.ToUpper().StartsWith("T") &&
				!param_czy_fk.tekstParam.ToUpper().StartsWith("Y") &&
				!param_czy_fk.tekstParam.ToUpper().StartsWith("1"))
			{
				return;
			}

			DSSchematy ds = new DSSchematy();
			bool czyDopisanoSchematy = false;

			// An FK register of kind PP must exist for the company period; otherwise the user is
			// told and nothing is created.
			if (!FKRejestryRodzaje.CzyIstnieje(CntrlXOkresy.okresFirmy.okresO, "PP"))
			{
				OknaDialogowe.AsteriskSzablon("Nie przygotowano w module FK żadnego rejestru o rodzaju PK (Polecenie ksiegowania)", "Uwaga");
				return;
			}

			SplashDialog splshDlg = new SplashDialog("Generowanie schematów...","Proszę czekać...");
			splshDlg.ShowInTaskbar = false;
			splshDlg.Show();

			XSlObiektyDekretacjiKP.DajWszystkoOkresO(ds, CntrlXOkresy.okresFirmy.okresO);

			foreach (DSSchematy.XSlObiektyDekretacjiKPRow row in ds.XSlObiektyDekretacjiKP.Rows)
			{
				GarmeTor.XKPSlowniki.KPSlKlZal KlucZal = GarmeTor.XKPSlowniki.KPSlKlZal.DajObiekt(row.KodKlucza);
				// The name is the key's short name, or a text with the key code when the key is
				// missing, plus a register suffix. It is cut to 80 characters for the name and 40
				// for the short name.
				string nazwaSchematu = (KlucZal != null ? KlucZal.nazwaSkr : "Brak klucza zaliczania " + row.KodKlucza) +
					(row.RejestrLP == "P" ? "-Um.opracę" : "-Um.cywilnoprawne");

				
				FKSchematyWykaz sUWP = new FKSchematyWykaz(CntrlXOkresy.okresFirmy.okresO, 
					row.RejestrLP + (row.SumujOsoby ? "0" : "1") + (row.RozdzielnikKosztow ? "R:" : "K:") + row.KodKlucza,
					"PP", nazwaSchematu.Substring(0, Math.Min(nazwaSchematu.Length, 80)),
					false, '\0', null, null, null, true, "TR-S(NAG)", 
					nazwaSchematu.Substring(0, Math.Min(nazwaSchematu.Length, 40)),
					(row.RozdzielnikKosztow ? "Rozdzielnik płac " : "Lista płac ") + (row.RejestrLP == "P" ? "- Um. o pracę" : "- Um. cywilnoprawne") +
					" wg miesiąca obrachunkowego" + (row.SumujOsoby ? " zbiorczo" : " wg osób"),
					upr.Login, DateTime.Now, upr.Login, DateTime.Now);

				// Existing symbols are never overwritten. A failed insert is reported, and the
				// loop continues with the next row.
				if (FKSchematyWykaz.DajObiekt(sUWP.okresO, sUWP.sySchematu) == null)
				{
					try
					{
						sUWP.Dopisz();
						czyDopisanoSchematy = true;
					}
					catch (Exception e)
					{
						splshDlg.Hide();
						OknaDialogowe.ErrorSzablon("Błąd dopisywania schematu: " + nazwaSchematu, e);
						splshDlg.UnHide();
					}
				}


				// Keys that do not sum components also get one S:component schema for each
				// component of the key.
				if (!row.SumujSkladniki)
				{
					ds.KPOpisKlZal.Clear();
					GarmeTor.XKPSlowniki.KPOpisKlZal.DajWszystkoKodKlucza(ds, row.KodKlucza);
					foreach (DSSchematy.KPOpisKlZalRow rowskl
						in ds.KPOpisKlZal.Rows)
					{
						string nazwaSchematu2 = XSlSkPl.DajObiekt(rowskl.KodSkl).nazwaSkr +
						(row.RejestrLP == "P" ? "-Um.opracę" : "-Um.cywilnoprawne");
					
						// Component schema symbol: register, summing digit, S: and the component
						// code, for example P1S:456 for per-person components of register P.
						FKSchematyWykaz sUWS = new FKSchematyWykaz(CntrlXOkresy.okresFirmy.okresO,
							row.RejestrLP + (row.SumujOsoby ? "0" : "1") + "S:" + rowskl.KodSkl,
							"PP", nazwaSchematu2.Substring(0, Math.Min(nazwaSchematu2.Length, 80)),
							false, '\0', null, null, null, true, "TR-S(NAG)",
							nazwaSchematu2.Substring(0, Math.Min(nazwaSchematu2.Length, 40)),
							(row.RozdzielnikKosztow ? "Rozdzielnik płac " : "Lista płac ") + (row.RejestrLP == "P" ? "- Um. o pracę" : "- Um. cywilnoprawne") +
							" wg miesiąca obrachunkowego" + (row.SumujOsoby ? " zbiorczo" : " wg osób"),
							upr.Login, DateTime.Now, upr.Login, DateTime.Now);

						if (FKSchematyWykaz.DajObiekt(sUWS.okresO, sUWS.sySchematu) == null)
						{
							try
							{
								sUWS.Dopisz();
								czyDopisanoSchematy = true;
							}
							catch (Exception e)
							{
								splshDlg.Hide();
								OknaDialogowe.ErrorSzablon("Błąd dopisywania schematu 2: " + nazwaSchematu2, e);
								splshDlg.UnHide();
							}
						}
					}
				}
				
			}

			// List-1 components get S: schemas. List-2 components get two each below, RP:/SP: and
			// the correction form RPK:/SPK:, matching the info1 values of pass three.
			ds.XSlObiektyDekretacjiKP2.Clear();
			GarmeTor.XSlObiektyDekretacjiKP2.DajWszystkoOkresORodzajWykazu(
				ds, CntrlXOkresy.okresFirmy.okresO, '1');

			foreach (DSSchematy.XSlObiektyDekretacjiKP2Row row2 
				in ds.XSlObiektyDekretacjiKP2.Rows)
			{
				GarmeTor.XKPSlowniki.KPSlKlZal KlucZal = GarmeTor.XKPSlowniki.KPSlKlZal.DajObiekt(row2.KodSkPl);
				string nazwaSchematu = XSlSkPl.DajObiekt(row2.KodSkPl).nazwaSkr + 
					(row2.RejestrLP == "P" ? "-Um.opracę" : "-Um.cywilnoprawne");

				FKSchematyWykaz sUWS = new FKSchematyWykaz(CntrlXOkresy.okresFirmy.okresO,
					row2.RejestrLP + (row2.SumujOsoby ? "0" : "1") + "S:" + row2.KodSkPl,
					"PP", nazwaSchematu.Substring(0, Math.Min(nazwaSchematu.Length, 80)),
					false, '\0', null, null, null, true, "TR-S(NAG)",
					nazwaSchematu.Substring(0, Math.Min(nazwaSchematu.Length, 40)),
					"Lista płac " + (row2.RejestrLP == "P" ? "- Um. o pracę" : "- Um. cywilnoprawne") +
					" wg miesiąca obrachunkowego" + (row2.SumujOsoby ? " zbiorczo" : " wg osób"),
					upr.Login, DateTime.Now, upr.Login, DateTime.Now);

				if (FKSchematyWykaz.DajObiekt(sUWS.okresO, sUWS.sySchematu) == null)
				{
					try
					{
						sUWS.Dopisz();
						czyDopisanoSchematy = true;
					}
					catch (Exception e)
					{
						splshDlg.Hide();
						OknaDialogowe.ErrorSzablon("Błąd dopisywania schematu: " + nazwaSchematu, e);
						splshDlg.UnHide();
					}
				}
			}

			ds.XSlObiektyDekretacjiKP2.Clear();
			GarmeTor.XSlObiektyDekretacjiKP2.DajWszystkoOkresORodzajWykazu(
				ds, CntrlXOkresy.okresFirmy.okresO, '2');

			foreach (DSSchematy.XSlObiektyDekretacjiKP2Row row2 
				in ds.XSlObiektyDekretacjiKP2.Rows)
			{
				GarmeTor.XKPSlowniki.KPSlKlZal KlucZal = GarmeTor.XKPSlowniki.KPSlKlZal.DajObiekt(row2.KodSkPl);
				XSlSkPl slSk = XSlSkPl.DajObiekt(row2.KodSkPl);
				// Distributor list-2 rows are named after the key dictionary entry found by the
				// component code; other rows after the component's short name.
				string nazwaSchematu = 
					(row2.RozdzielnikKosztow ? KlucZal.nazwaSkr : slSk.nazwaSkr) + 
					(row2.RejestrLP == "P" ? "-Um.opracę" : "-Um.cywilnoprawne");

				FKSchematyWykaz sUWS = new FKSchematyWykaz(CntrlXOkresy.okresFirmy.okresO,
					row2.RejestrLP + (row2.SumujOsoby ? "0" : "1")
					+ (row2.RozdzielnikKosztow ? "RP:" : "SP:") + row2.KodSkPl,
					"PP", nazwaSchematu.Substring(0, Math.Min(nazwaSchematu.Length, 80)),
					false, '\0', null, null, null, true, "TR-S(NAG)",
					nazwaSchematu.Substring(0, Math.Min(nazwaSchematu.Length, 40)),
					(row2.RozdzielnikKosztow ? "Rozdzielnik płac " : "Lista płac ") + (row2.RejestrLP == "P" ? "- Um. o pracę" : "- Um. cywilnoprawne") +
					" wg miesiąca obrachunkowego" + (row2.SumujOsoby ? " zbiorczo" : " wg osób"),
					upr.Login, DateTime.Now, upr.Login, DateTime.Now);

				if (FKSchematyWykaz.DajObiekt(sUWS.okresO, sUWS.sySchematu) == null)
				{
					try
					{
						sUWS.Dopisz();
						czyDopisanoSchematy = true;
					}
					catch (Exception e)
					{
						splshDlg.Hide();
						OknaDialogowe.ErrorSzablon("Błąd dopisywania schematu: " + nazwaSchematu, e);
						splshDlg.UnHide();
					}
				}

				// Correction variant with RPK:/SPK:, the info1 the transfer writes when the payday
				// falls after the list month.
				FKSchematyWykaz sUWS2 = new FKSchematyWykaz(CntrlXOkresy.okresFirmy.okresO,
					row2.RejestrLP + (row2.SumujOsoby ? "0" : "1")
					+ (row2.RozdzielnikKosztow ? "RPK:" : "SPK:") + row2.KodSkPl,
					"PP", nazwaSchematu.Substring(0, Math.Min(nazwaSchematu.Length, 80)),
					false, '\0', null, null, null, true, "TR-S(NAG)",
					nazwaSchematu.Substring(0, Math.Min(nazwaSchematu.Length, 40)),
					(row2.RozdzielnikKosztow ? "Rozdzielnik płac " : "Lista płac ") + (row2.RejestrLP == "P" ? "- Um. o pracę" : "- Um. cywilnoprawne") +
					" wg miesiąca obrachunkowego" + (row2.SumujOsoby ? " zbiorczo" : " wg osób"),
					upr.Login, DateTime.Now, upr.Login, DateTime.Now);

				if (FKSchematyWykaz.DajObiekt(sUWS2.okresO, sUWS2.sySchematu) == null)
				{
					try
					{
						sUWS2.Dopisz();
						czyDopisanoSchematy = true;
					}
					catch (Exception e)
					{
						splshDlg.Hide();
						OknaDialogowe.ErrorSzablon("Błąd dopisywania schematu: " + nazwaSchematu, e);
						splshDlg.UnHide();
					}
				}

				
				
			}
			splshDlg.Close();

			// When anything was added, the user may open the schema dictionary at once to define
			// the new schemas.
			if (czyDopisanoSchematy == true)
			{
				if (OknaDialogowe.QuestionSzablon("Dopisano nowe symbole schematów do FK, które wymagają zdefiniowania. Czy chcesz uzupełnić je teraz?","Nowe schematy dekretacji")==DialogResult.Yes)
				{
					CntrlSchematyDekretacji sD = new CntrlSchematyDekretacji(upr);
					sD.PokazSlownik(true, true, null); 
				}
			}
		}

		/// <summary>
		/// Passes an account through the account control with a conversion table. Each pair becomes
		/// a line KEY|value with the key upper-cased, and lines are joined by newline, so XMW with
		/// 01 and XSZ with 002 give XMW|01 and XSZ|002. Returns the control's account text after
		/// ZapiszKonta.
		/// </summary>
		public string KPFK_UzupCzlonKonta(Dictionary<string, string> tab_Symbole,string kontoIN)
		{
			String tabKonwersji = "";
			for (int ix = 0; ix < tab_Symbole.Keys.Count; ix++)
			{
				if (tabKonwersji != "") tabKonwersji += "\n";
				tabKonwersji += tab_Symbole.Keys.ElementAt(ix).ToUpper() + 
					"|" + tab_Symbole[tab_Symbole.Keys.ElementAt(ix)];
			}

			using (KontrolkaKonto kk = new KontrolkaKonto())
			{
				kk.Uprawnienia = upr;
				kk.TablicaKonwersji = tabKonwersji;
				kk.Konto = kontoIN;
				kk.ZapiszKonta();
				return kk.Konto;				
			}
		}

		/// <summary>
		/// Opens the decree test form modally with this controller and no owner window.
		/// </summary>
		[InfraExecutable("FENLANIX", "Generowanie nowych schematów dekretacji - test")]
		public void KPFK_Schematy_Dekretuj()
		{
			FrmTestDekretacji FrmT = new FrmTestDekretacji(this);
			FrmT.ShowDialog(null);
		}

		/// <summary>
		/// Turns the interface headers of one list into FK vouchers. Headers are read for the
		/// register's two system numbers, 8 and 9 for P or 6 and 7 for C, and grouped by register
		/// symbol and system number. Each group builds one voucher from direct, distribution and
		/// schema-generated decrees. The voucher is balanced and saved, and its account turnovers
		/// updated, when the next group starts or the loop ends.
		/// </summary>
		public void KPFK_Dekretuj_Place(char rejestrLP, int rok, int mies, string nrListy)
		{
			DSKP_FK_Dekretacja ds = new DSKP_FK_Dekretacja();
			

			// List identifier is year/month/list, padded as in the transfer; month 3 and list 7
			// give a value ending in /03/0007.
			string listaplac = rok.ToString() + "/" + mies.ToString().PadLeft(2, '0') + "/" + nrListy.PadLeft(4, '0');

			if (rejestrLP == 'C')
			{
				GarmeTor.XIDokDoD.DajWszystkoRokNrSystemu(rok, mies, '6', '7', listaplac, ds);
			}
			if (rejestrLP == 'P')
			{
				GarmeTor.XIDokDoD.DajWszystkoRokNrSystemu(rok, mies, '8', '9', listaplac, ds);
			}
			string rejLP = "";
			string nrSyst = "";

			// 20KiedyZatw decides which voucher status counts as approved: Z when the parameter is
			// Z, BK otherwise. Approved vouchers are not rebuilt.
			FKParGlob param_FKZatwStatus = FKParGlob.DajObiekt(CntrlXOkresy.okresFirmy.okresO, "20KiedyZatw");
			DSFKObslugaDowodu dsFKObslugaDowodu = null;
			Dictionary<String, String> tab_Symbole = null;
			string dowNr="";
			CntrlObslugaDowodow cOD = new CntrlObslugaDowodow(this.upr);

			List<string> Bledy = new List<string>();
			List<string> Uwagi = new List<string>();

			for (int i = 0; i < ds.XIDokDoD.Rows.Count; i++)
			{
				// A change of register symbol or system number closes the current voucher and
				// opens the next, so headers must arrive grouped by these two fields.
				if (rejLP != ds.XIDokDoD[i].SyRejestru ||
					nrSyst != ds.XIDokDoD[i].NrSystemu)
				{
					if (dsFKObslugaDowodu != null && dsFKObslugaDowodu.FKDekrety.Rows.Count > 0)
					{
						// Sums both sides and adds each decree to the current turnover of its
						// accounts. The FKDekretKlucz tag used for merging is cleared before
						// saving.
						Decimal WNS = 0;
						Decimal MAS = 0;
						foreach (DSFKObslugaDowodu.FKDekretyRow FKDekretyrow in dsFKObslugaDowodu.FKDekrety.Rows)
						{
							FKDekretyrow.FKDekretKlucz = "";
							WNS += FKDekretyrow.DekretKwotaWN;
							MAS += FKDekretyrow.DekretKwotaMA;

							FKOkresySprawozdawcze os = FKOkresySprawozdawcze
								.DajObiekt(
								FKDekretyrow.OkresO, FKDekretyrow.Rok,
								FKDekretyrow.Mies);

							if (!FKDekretyrow.IsKontoWNNull())
							{
								XTPKOpis tpkWN = XTPKOpis.DajObiekt(FKDekretyrow.OkresO,
									FKDekretyrow.KontoWN);

								ObsDokFunkcje.FUNAktualizacjaTPKObrotyBiezace(
									os, tpkWN, FKDekretyrow.DekretKwotaWN,
									"WN");
							}

							if (!FKDekretyrow.IsKontoMANull())
							{
								XTPKOpis tpkMA = XTPKOpis.DajObiekt(FKDekretyrow.OkresO,
									FKDekretyrow.KontoMA);

								ObsDokFunkcje.FUNAktualizacjaTPKObrotyBiezace(
									os, tpkMA, FKDekretyrow.DekretKwotaMA,
									"MA");

							}

						}
						// Equal sides give the balanced status chosen by parameters; unequal sides
						// give N. WN 750 against MA 700 is saved as N.
						if (WNS == MAS)
						{
							dsFKObslugaDowodu.FKDowNag[0].DowodStatus =
								CntrlObslugaDowodow.DajStatusZbilansowanyWgParametrow(upr);
						}
						else
							dsFKObslugaDowodu.FKDowNag[0].DowodStatus = "N";

						dsFKObslugaDowodu.FKDowNag[0].DowodObWN = WNS;
						dsFKObslugaDowodu.FKDowNag[0].DowodObMA = MAS;

						// If saving throws, every turnover update made above is reversed with the
						// negated amounts before the exception is rethrown, so a failed voucher
						// leaves turnovers as they were.
						try
						{
							cOD.ZapiszDowod(dsFKObslugaDowodu, true);
						}
						catch (Exception e)
						{
							foreach (DSFKObslugaDowodu.FKDekretyRow FKDekretyrow in dsFKObslugaDowodu.FKDekrety.Rows)
							{
								FKOkresySprawozdawcze os = FKOkresySprawozdawcze
									.DajObiekt(
									FKDekretyrow.OkresO, FKDekretyrow.Rok,
									FKDekretyrow.Mies);

								if (!FKDekretyrow.IsKontoWNNull())
								{
									XTPKOpis tpkWN = XTPKOpis.DajObiekt(FKDekretyrow.OkresO,
										FKDekretyrow.KontoWN);

									ObsDokFunkcje.FUNAktualizacjaTPKObrotyBiezace(
										os, tpkWN, -FKDekretyrow.DekretKwotaWN,
										"WN");
								}

								if (!FKDekretyrow.IsKontoMANull())
								{
									XTPKOpis tpkMA = XTPKOpis.DajObiekt(FKDekretyrow.OkresO,
										FKDekretyrow.KontoMA);

									ObsDokFunkcje.FUNAktualizacjaTPKObrotyBiezace(
										os, tpkMA, -FKDekretyrow.DekretKwotaMA,
										"MA");

								}
							}
							throw e;
						}
					}
					rejLP = ds.XIDokDoD[i].SyRejestru;
					// Headers without a register symbol are skipped.
					if (rejLP == "") continue;
					nrSyst = ds.XIDokDoD[i].NrSystemu;

					dsFKObslugaDowodu = new DSFKObslugaDowodu();
					// Voucher number: R for distributor headers (info1 starting with R) or L
					// otherwise, then the register letter, a slash, and the document number from
					// its sixth character, at most 15 characters. A document number ending in
					// /03/0007 gives LP/03/0007.
					dowNr = 
						(ds.XIDokDoD[i].Info1.Substring(0, 1) == "R" ? "R" : "L") +
						rejestrLP +
						"/" +
						ds.XIDokDoD[i].NrDokumentu.Substring(5, 
							Math.Min(15, ds.XIDokDoD[i].NrDokumentu.Length - 5)).Trim();

					FKDowNag dn = FKDowNag.DajObiekt(CntrlXOkresy.okresFirmy.okresO,(short)rok,(short)mies, dowNr);

					// An existing approved voucher is left as is. Clearing the group key makes
					// every further header of the group repeat this check, so those headers are
					// skipped as well.
					if ((param_FKZatwStatus.tekstParam == "Z" &&
						dn!=null && dn.dowodStatus == "Z") || 
						(param_FKZatwStatus.tekstParam != "Z" &&
						dn!=null && dn.dowodStatus == "BK"))
					{
						rejLP = "";
						nrSyst = "";
						continue;
					}

					// New voucher header in status B, with today as preparation and operation
					// date. It is the only header row, and all later code reads FKDowNag[0].
					DSFKObslugaDowodu.FKDowNagRow fkDowNag = dsFKObslugaDowodu.FKDowNag.NewFKDowNagRow();

					fkDowNag.OkresO = (short)CntrlXOkresy.okresFirmy.okresO;
					fkDowNag.Rok = (short)rok;
					fkDowNag.Mies = (short)mies;	//ustawiam 
					fkDowNag.DowodNr = dowNr;	//ustawiam 
					fkDowNag.SyDanych = "FENLANIX";
					fkDowNag.OkresStatusRej = 1;	// ustawiam 
					fkDowNag.SyRejestru = ds.XIDokDoD[i].SyRejestru;
					fkDowNag.SyDokumentu = (ds.XIDokDoD[i].Info1.Substring(0, 1) == "R" ? "R" : "L") +
						rejestrLP;	//ustawiam 
					fkDowNag.DowodLpDz = 0;
					fkDowNag.DowodLpDzKolWpr = 0;
					fkDowNag.DowodStatus = "B";
					fkDowNag.DowodDtSporzadzenia = DateTime.Today;
					fkDowNag.DowodDtOperacji = DateTime.Today;
					fkDowNag.SetDowodDtWpisuWKsiegachNull();
					fkDowNag.DowodTresc = "Lista płac nr " + rejestrLP + "/" + ds.XIDokDoD[i].NrDokumentu;
					fkDowNag.DowodOpis = fkDowNag.DowodTresc;
					fkDowNag.DowodObWN = 0;
					fkDowNag.DowodObMA = 0;
					fkDowNag.OperRejestrujacy = upr.Login;
					fkDowNag.DowodDtrejestracji = ObsDokFunkcje.FUNDataSystemowa();
					fkDowNag.OperZatwierdzajacy = "";
					fkDowNag.SetDowodDtZatwierdzeniaNull();
					fkDowNag.OperKsiegujacy = "";
					fkDowNag.SetDowodDtKsiegowaniaNull();
					fkDowNag.TrybEdycji = false;	// usunięta blokada edycji po zapisie 
					fkDowNag.OperEdycji = "";
					fkDowNag.SetDowodDtEdycjiNull();
					fkDowNag.Korekta = false;
					fkDowNag.SetDowKorOkresONull();
					fkDowNag.SetDowKorRokNull();
					fkDowNag.SetDowKorMiesNull();
					fkDowNag.SetDowKorDowodNrNull();
					fkDowNag.DowodNrStos = 0;
					fkDowNag.Oper = upr.Login;
					fkDowNag.DataCzas = DateTime.Now;

					dsFKObslugaDowodu.FKDowNag.AddFKDowNagRow(fkDowNag);
				}

				// XMW and XSZ take the header's info2 and info3, which are the values that
				// symbolic account segments are converted with.
				tab_Symbole = new Dictionary<string, string>();
				tab_Symbole.Add("XMW", ds.XIDokDoD[i].Info2.Trim());
				tab_Symbole.Add("XSZ", ds.XIDokDoD[i].Info3.Trim());
				
				string konto = ds.XIDokDoD[i].KontoWN;
				string kontoMA = ds.XIDokDoD[i].KontoMA;

				if (konto != "")
				{
					konto = KPFK_UzupCzlonKonta(tab_Symbole, konto);
				}
				if (kontoMA != "")
				{
					kontoMA = KPFK_UzupCzlonKonta(tab_Symbole, kontoMA);
				}

				// Direct decree from the header accounts: the gross amount goes on each side that
				// has an account. A header with both accounts gives a balanced decree, while one
				// with only WN leaves the voucher short on MA unless schemas add it.
				DSFKObslugaDowodu.FKDekretyRow dekret = dsFKObslugaDowodu.FKDekrety.NewFKDekretyRow();

				dekret.DataCzas = DateTime.Now;
				dekret.DataCzasZaloz = DateTime.Now;
				dekret.SetDataZobPodWNNull();
				dekret.SetDataZobPodMANull();
				dekret.DekretDokDtWys = DateTime.Today;
				dekret.DekretDokNr =  ds.XIDokDoD[i].NrDokumentu;
				if (konto != "")
				{
					dekret.DekretKwotaWN = ds.XIDokDoD[i].KwotaBrutto;
				}
				else
				{
					dekret.DekretKwotaWN = 0;
				}
				if (kontoMA != "")
				{
					dekret.DekretKwotaMA = ds.XIDokDoD[i].KwotaBrutto;
				}
				else
				{
					dekret.DekretKwotaMA = 0;
				}
				dekret.DekretLpDz = 0;
				dekret.DekretOpis = ds.XIDokDoD[i].Tresc;
				dekret.DekretTresc = ds.XIDokDoD[i].Tresc;
				dekret.SetDekretySySchematuNull();
				dekret.SetDokLpNull();
				dekret.DoUzupDUMA = false;	// ponieważ na etapie dekretacji nie ma opcji uzupełnienia danych tak
				dekret.DoUzupDUWN = false;	// ponieważ na etapie dekretacji nie ma opcji uzupełnienia danych tak
				dekret.DoUzupKontoMA = false;// ponieważ na etapie dekretacji nie ma opcji uzupełnienia danych tak
				dekret.DoUzupKontoWN = false;// ponieważ na etapie dekretacji nie ma opcji uzupełnienia danych tak
				dekret.DoUzupKwotaMA = false;	// ponieważ na etapie dekretacji nie ma opcji uzupełnienia danych tak
				dekret.DoUzupKwotaWN = false;// ponieważ na etapie dekretacji nie ma opcji uzupełnienia danych tak
				dekret.DoUzupParaMA = false;	// ponieważ na etapie dekretacji nie ma opcji uzupełnienia danych tak
				dekret.DoUzupParaWN = false;	// ponieważ na etapie dekretacji nie ma opcji uzupełnienia danych tak
				dekret.DowodNr = dowNr;
				dekret.FKDekretKlucz = "";
				if (kontoMA != "")
				{
					dekret.KontoMA = kontoMA;
				}
				else
				{
					dekret.SetKontoMANull();
				}
				if (konto != "")
				{
					dekret.KontoWN = konto;
				}
				else
				{
					dekret.SetKontoWNNull();
				}
				dekret.Mies = (short)mies;
				// Decree numbers continue from the highest existing one; see DajNastNrDek.
				dekret.NrDekretu = (short)DajNastNrDek(dsFKObslugaDowodu);
				dekret.NrPozycjiKs = 1;
				dekret.OkresO = (short)CntrlXOkresy.okresFirmy.okresO;
				dekret.Oper = upr.Login;
				dekret.OperZaloz = upr.Login;
				dekret.PodatekMA = '\0';
				dekret.PodatekWN = '\0';
				dekret.RKursowaMA = '\0';
				dekret.RKursowaWN = '\0';
				dekret.Rok = (short)rok;

				// The decree is added only with an account and a non-zero amount. The first added
				// decree writes the voucher number onto the interface header, in memory and in the
				// database, and update errors are ignored.
				if (konto != "" || kontoMA != "")
				{
					if (dekret.DekretKwotaMA != 0 || dekret.DekretKwotaWN != 0)
					{
						dsFKObslugaDowodu.FKDekrety.AddFKDekretyRow(dekret);

						if (ds.XIDokDoD[i].NrDowodu == "")
						{
							GarmeTor.XIDokDoD dd = GarmeTor.XIDokDoD.DataRow2XIDokDoD(ds.XIDokDoD[i]);
							ds.XIDokDoD[i].NrDowodu = dowNr;
							dd.nrDowodu = dowNr;
							dd.oper = upr.Login;
							dd.dataCzas = DateTime.Now;
							try
							{
								dd.Modyfikuj();
							}
							catch { }
						}
					}
				}

				// Distributor headers (system 7 or 9) add one WN decree per distribution record
				// with the same document, cost kind (info1 after the colon), place and plant. The
				// value is the cost plus the base amount.
				if (ds.XIDokDoD[i].NrSystemu == "7" ||
					ds.XIDokDoD[i].NrSystemu == "9")
				{
					ds.XKPRozdKo.Clear();
					GarmeTor.XKPRozdKo.DajWszystkoRokRodzajDokumentowNrSystemuNrDokumentuRodzajKosztowInfo2Info3(rok, ds.XIDokDoD[i].RodzajDokumentow[0], ds.XIDokDoD[i].NrSystemu, ds.XIDokDoD[i].NrDokumentu, ds.XIDokDoD[i].Info1.Substring(ds.XIDokDoD[i].Info1.IndexOf(":") + 1), ds.XIDokDoD[i].Info2, ds.XIDokDoD[i].Info3, ds);

					foreach (DSKP_FK_Dekretacja.XKPRozdKoRow rk in ds.XKPRozdKo.Rows)
					{
						string konto2 = rk.KontoKosztow;

						dekret = dsFKObslugaDowodu.FKDekrety.NewFKDekretyRow();

						dekret.DataCzas = DateTime.Now;
						dekret.DataCzasZaloz = DateTime.Now;
						dekret.SetDataZobPodWNNull();
						dekret.SetDataZobPodMANull();
						dekret.DekretDokDtWys = DateTime.Today;
						dekret.DekretDokNr = ds.XIDokDoD[i].NrDokumentu;
						if (konto2 != "")
						{
							bool czyInsert = false;

							// Records with the same account merge into the tagged decree already
							// created for that account in this voucher, so 300 then 200 give one
							// decree of 500. Records without an account are skipped.
							foreach(DSFKObslugaDowodu.FKDekretyRow row9 in dsFKObslugaDowodu.FKDekrety.Rows)
							{
								if (!row9.IsFKDekretKluczNull() &&
										row9.FKDekretKlucz == "%rozdko%" && row9.KontoWN == konto2) 
								{
									row9.DekretKwotaWN += rk.WartoscKosztu + rk.WartoscLPPodst;
									czyInsert = true;
									break;
								}
							}
							if (czyInsert) 
							{
								continue;
							}

							dekret.DekretKwotaWN = rk.WartoscKosztu + rk.WartoscLPPodst;
						}
						else
						{
							dekret.DekretKwotaWN = 0;
							continue;
						}
						dekret.DekretKwotaMA = 0;
						dekret.DekretLpDz = 0;
						dekret.DekretOpis = ds.XIDokDoD[i].Tresc;
						dekret.DekretTresc = ds.XIDokDoD[i].Tresc;
						dekret.SetDekretySySchematuNull();
						dekret.SetDokLpNull();
						dekret.DoUzupDUMA = false;	// ponieważ na etapie dekretacji nie ma opcji uzupełnienia danych tak
						dekret.DoUzupDUWN = false;	// ponieważ na etapie dekretacji nie ma opcji uzupełnienia danych tak
						dekret.DoUzupKontoMA = false;
						dekret.DoUzupKontoWN = false;
						dekret.DoUzupKwotaMA = false;	// ponieważ na etapie dekretacji nie ma opcji uzupełnienia danych tak
						dekret.DoUzupKwotaWN = false;	// ponieważ na etapie dekretacji nie ma opcji uzupełnienia danych tak
						dekret.DoUzupParaMA = false;
						dekret.DoUzupParaWN = false;
						dekret.DowodNr = dowNr;
						dekret.FKDekretKlucz = "%rozdko%";
						dekret.SetKontoMANull();
						if (konto2 != "")
						{
							dekret.KontoWN = konto2;
						}
						else
						{
							dekret.SetKontoWNNull();
						}
						dekret.Mies = (short)mies;
						dekret.NrDekretu = (short)DajNastNrDek(dsFKObslugaDowodu);
						dekret.NrPozycjiKs = 1;
						dekret.OkresO = (short)CntrlXOkresy.okresFirmy.okresO;
						dekret.Oper = upr.Login;
						dekret.OperZaloz = upr.Login;
						dekret.PodatekMA = '\0';
						dekret.PodatekWN = '\0';
						dekret.RKursowaMA = '\0';
						dekret.RKursowaWN = '\0';
						dekret.Rok = (short)rok;
						// A distribution decree is added only with an account and a non-zero
						// value. The voucher number is then written onto the header, as for direct
						// decrees.
						if (konto2 != "" && dekret.DekretKwotaWN != 0)
						{
							dsFKObslugaDowodu.FKDekrety.AddFKDekretyRow(dekret);

							if (ds.XIDokDoD[i].NrDowodu == "")
							{
								GarmeTor.XIDokDoD dd = GarmeTor.XIDokDoD.DataRow2XIDokDoD(ds.XIDokDoD[i]);
								ds.XIDokDoD[i].NrDowodu = dowNr;
								dd.nrDowodu = dowNr;
								dd.oper = upr.Login;
								dd.dataCzas = DateTime.Now;
								try
								{
									dd.Modyfikuj();
								}
								catch { }
							}
						}
					}
				}
				
				// Positions are loaded by the header's info keys and posting flag. Without
				// positions, the header schema runs once for the gross amount; otherwise the
				// position schema runs for each position with its kwota1.
				ds.XIPozDoD.Clear();
				GarmeTor.XIPozDoD.DajWszystkoRokRodzajDokumentowNrSystemuNrDokumentuInfo1Info2Info3CzyZaks(
					rok, 
					ds.XIDokDoD[i].RodzajDokumentow[0], 
					ds.XIDokDoD[i].NrSystemu, 
					ds.XIDokDoD[i].NrDokumentu,
					ds.XIDokDoD[i].Info1,
					ds.XIDokDoD[i].Info2,
					ds.XIDokDoD[i].Info3,
					ds.XIDokDoD[i].CzyZaksFK, ds);

				if (ds.XIPozDoD.Rows.Count <= 0)
				{
					// Schema prefix is C for systems 6 and 7 and P otherwise, then 0 for a header
					// or 1 for a position, followed by info1. A summed key K:123 of register P
					// gives P0K:123.
					string schematNaglowka = "";
					if (ds.XIDokDoD[i].NrSystemu == "6" || 
						ds.XIDokDoD[i].NrSystemu == "7")
					{
						schematNaglowka = "C0" + ds.XIDokDoD[i].Info1;
					}
					else
					{
						schematNaglowka = "P0" + ds.XIDokDoD[i].Info1;
					}
					FKSchematyWykaz s = FKSchematyWykaz.DajObiekt(
						CntrlXOkresy.okresFirmy.okresO, schematNaglowka);
					if (s != null)
					{
						// The generator adds decrees to the current voucher with PLN currency data
						// and XMW and XSZ analytics. A change in the decree count means the schema
						// produced something, and the header then gets the voucher number as
						// above.
						Generator generator = new Generator(schematNaglowka, upr);

						VDaneWalutowe dw = new VDaneWalutowe("PLN", DateTime.Today, 1, 1, "PLN",
							1, 1);
						DSWykonanieSchematow ds1 = new DSWykonanieSchematow();
						ds1.Analityki.AddAnalitykiRow("XMW", "", ds.XIDokDoD[i].Info2.Trim(), "");
						ds1.Analityki.AddAnalitykiRow("XSZ", "", ds.XIDokDoD[i].Info3.Trim(), "");

						int ileDekretow = ((DataTable)dsFKObslugaDowodu.FKDekrety).Rows.Count;
						generator.GeneratorBezOkna(dsFKObslugaDowodu, ds1, s,
							true, false, ds.XIDokDoD[i].Tresc, 0, "",
							new DateTime(1, 1, 1), dw, ds.XIDokDoD[i].NrDokumentu,
							 dsFKObslugaDowodu.FKDowNag[0].DowodDtSporzadzenia,
							new DateTime(1, 1, 1), false, '\0', ds.XIDokDoD[i].KwotaBrutto, ds.XIDokDoD[i].KwotaBrutto,
							ds.XIDokDoD[i].KwotaBrutto);

						Bledy.AddRange(generator.BledyWykonaniaSchematu);
						Uwagi.AddRange(generator.UwagiWykonaniaSchematu);

						if (ileDekretow != ((DataTable)dsFKObslugaDowodu.FKDekrety).Rows.Count)
						{
							if (ds.XIDokDoD[i].NrDowodu == "")
							{
								GarmeTor.XIDokDoD dd = GarmeTor.XIDokDoD.DataRow2XIDokDoD(ds.XIDokDoD[i]);
								ds.XIDokDoD[i].NrDowodu = dowNr;
								dd.nrDowodu = dowNr;
								dd.oper = upr.Login;
								dd.dataCzas = DateTime.Now;
								try
								{
									dd.Modyfikuj();
								}
								catch { }
							}
						}
					}
				}

				foreach (DSKP_FK_Dekretacja.XIPozDoDRow row in
					ds.XIPozDoD.Rows)
				{
					string schematPozycji = "";
					if (row.NrSystemu == "6" ||
						row.NrSystemu == "7")
					{
						schematPozycji = "C1" + row.Info1;
					}
					else
					{
						schematPozycji = "P1" + row.Info1;
					}
					FKSchematyWykaz s = FKSchematyWykaz.DajObiekt(
							CntrlXOkresy.okresFirmy.okresO, schematPozycji);
					if (s != null)
					{
						Generator generator = new Generator(schematPozycji, upr);

						VDaneWalutowe dw = new VDaneWalutowe("PLN", DateTime.Today, 1, 1, "PLN",
							1, 1);

						DSWykonanieSchematow ds1 = new DSWykonanieSchematow();
						// Positions add the XKP analytic with the person index, on top of XMW and
						// XSZ.
						ds1.Analityki.AddAnalitykiRow("XMW", "", row.Info2.Trim(), "");
						ds1.Analityki.AddAnalitykiRow("XSZ", "", row.Info3.Trim(), "");
						ds1.Analityki.AddAnalitykiRow("XKP", "", row.Indeks.Trim(), "");

						int ileDekretow = ((DataTable)dsFKObslugaDowodu.FKDekrety).Rows.Count;
						// The due date comes from the header when present, otherwise year 1. The
						// settlement character is the schema's first syRozrachTran character, or
						// '\0'.
						generator.GeneratorBezOkna(dsFKObslugaDowodu, ds1, s,
							true, false, ds.XIDokDoD[i].Tresc, 0, "",
							 ds.XIDokDoD[i].IsTerminZaplatyNull() ? 
							 new DateTime(1, 1, 1) : ds.XIDokDoD[i].TerminZaplaty,
							 dw, ds.XIDokDoD[i].NrDokumentu,
							 dsFKObslugaDowodu.FKDowNag[0].DowodDtSporzadzenia,
							new DateTime(1, 1, 1), false,
							s.syRozrachTran == null ? '\0' : s.syRozrachTran[0],
							row.Kwota1,
							row.Kwota1,
							row.Kwota1
							);

						Bledy.AddRange(generator.BledyWykonaniaSchematu);
						Uwagi.AddRange(generator.UwagiWykonaniaSchematu);

						if (ileDekretow != ((DataTable)dsFKObslugaDowodu.FKDekrety).Rows.Count)
						{
							if (ds.XIDokDoD[i].NrDowodu == "")
							{
								GarmeTor.XIDokDoD dd = GarmeTor.XIDokDoD.DataRow2XIDokDoD(ds.XIDokDoD[i]);
								ds.XIDokDoD[i].NrDowodu = dowNr;
								dd.nrDowodu = dowNr;
								dd.oper = upr.Login;
								dd.dataCzas = DateTime.Now;
								try
								{
									dd.Modyfikuj();
								}
								catch { }
							}
						}
					}
				}
			}

			// The last group is closed after the loop in the same way, since no key change follows
			// it.
			if (dsFKObslugaDowodu != null && dsFKObslugaDowodu.FKDekrety.Rows.Count > 0)
			{
				Decimal WNS = 0;
				Decimal MAS = 0;
				foreach (DSFKObslugaDowodu.FKDekretyRow FKDekretyrow in dsFKObslugaDowodu.FKDekrety.Rows)
				{
					WNS += FKDekretyrow.DekretKwotaWN;
					MAS += FKDekretyrow.DekretKwotaMA;
					FKDekretyrow.FKDekretKlucz = "";

					FKOkresySprawozdawcze os = FKOkresySprawozdawcze
						.DajObiekt(
						FKDekretyrow.OkresO, FKDekretyrow.Rok,
						FKDekretyrow.Mies);

					if (!FKDekretyrow.IsKontoWNNull())
					{
						XTPKOpis tpkWN = XTPKOpis.DajObiekt(FKDekretyrow.OkresO,
							FKDekretyrow.KontoWN);

						ObsDokFunkcje.FUNAktualizacjaTPKObrotyBiezace(
							os, tpkWN, FKDekretyrow.DekretKwotaWN,
							"WN");
					}

					if (!FKDekretyrow.IsKontoMANull())
					{
						XTPKOpis tpkMA = XTPKOpis.DajObiekt(FKDekretyrow.OkresO,
							FKDekretyrow.KontoMA);

						ObsDokFunkcje.FUNAktualizacjaTPKObrotyBiezace(
							os, tpkMA, FKDekretyrow.DekretKwotaMA,
							"MA");

					}


				}

				if (WNS == MAS)
				{
					dsFKObslugaDowodu.FKDowNag[0].DowodStatus =
						CntrlObslugaDowodow.DajStatusZbilansowanyWgParametrow(upr);
				}
				else
					dsFKObslugaDowodu.FKDowNag[0].DowodStatus = "N";

				dsFKObslugaDowodu.FKDowNag[0].DowodObWN = WNS;
				dsFKObslugaDowodu.FKDowNag[0].DowodObMA = MAS;
				try
				{
					cOD.ZapiszDowod(dsFKObslugaDowodu, true);
				}
				catch
				{
					foreach (DSFKObslugaDowodu.FKDekretyRow FKDekretyrow in dsFKObslugaDowodu.FKDekrety.Rows)
					{
						FKOkresySprawozdawcze os = FKOkresySprawozdawcze
							.DajObiekt(
							FKDekretyrow.OkresO, FKDekretyrow.Rok,
							FKDekretyrow.Mies);

						if (!FKDekretyrow.IsKontoWNNull())
						{
							XTPKOpis tpkWN = XTPKOpis.DajObiekt(FKDekretyrow.OkresO,
								FKDekretyrow.KontoWN);

							ObsDokFunkcje.FUNAktualizacjaTPKObrotyBiezace(
								os, tpkWN, -FKDekretyrow.DekretKwotaWN,
								"WN");
						}

						if (!FKDekretyrow.IsKontoMANull())
						{
							XTPKOpis tpkMA = XTPKOpis.DajObiekt(FKDekretyrow.OkresO,
								FKDekretyrow.KontoMA);

							ObsDokFunkcje.FUNAktualizacjaTPKObrotyBiezace(
								os, tpkMA, -FKDekretyrow.DekretKwotaMA,
								"MA");

						}


					}
					// The rethrow keeps the original exception after the turnover updates have
					// been reversed.
					throw;
				}
			}

			// Duplicate messages are removed before display, and errors and notes appear in
			// separate dialogs.
			if (Bledy.Count > 0)
			{

				MessageBox.Show("Wystąpiły błędy przy dekretacji: " + Environment.NewLine +
					String.Join(Environment.NewLine, Bledy.Distinct()),
					"Błędy dekretacji", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			if (Uwagi.Count > 0)
			{

				MessageBox.Show("Wystąpiły uwagi przy dekretacji: " + Environment.NewLine +
					String.Join(Environment.NewLine, Uwagi.Distinct()),
					"Uwagi przy dekretacji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Next decree number is one more than the highest NrDekretu among decrees with NrPozycjiKs
		/// 1, or 1 when there are none. Numbers 1, 2 and 5 give 6.
		/// </summary>
		private int DajNastNrDek(DSFKObslugaDowodu ds)
		{
			int nrDekretu = 1;
			foreach (DSFKObslugaDowodu.FKDekretyRow rowd in ds.FKDekrety.Rows)
			{
				if (rowd.NrPozycjiKs == 1 && rowd.NrDekretu >= nrDekretu)
					nrDekretu = rowd.NrDekretu + 1;
			}
			return nrDekretu;
		}
	}

}
