/*
 * Renumbers an employee by moving every row keyed by NrEwid from an old number to a new one across
 * a fixed list of tables, all in one database transaction. The Wykonaj click checks that both
 * numbers are positive, that the old number exists and the new one is free, and asks for
 * confirmation. Wykonaj then copies each table's rows to the new number and afterwards deletes the
 * old rows. Any exception rolls the whole transaction back. The ok field carries the outcome back
 * to the click handler, and lblTabela shows progress via Refresh because the work runs on the UI
 * thread.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Infra.Narzedzia;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Bazy;
using Infra.KP.Kadry.KPEWOS;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
	public partial class FrmXKOPEWOS_ZNE : Form
	{
		Uprawnienia upr;

		CtrlKPEWOS cntrl;
		DostepBd baza;
		AnalizaBazySql analBazy;

		/// <summary>
		/// Set to true by btnWykonaj_Click just before Wykonaj and to false by Wykonaj on failure;
		/// it decides whether the form reports success and closes.
		/// </summary>
		bool ok;

		public FrmXKOPEWOS_ZNE(Uprawnienia upr, CtrlKPEWOS cntrl)
		{
			InitializeComponent();

			this.upr = upr;
			this.cntrl = cntrl;

			this.infraFormExtender1.ExtendForm();

			// analBazy is built on the same DostepBd that later runs every copy and delete
			// command.
			baza = this.upr.DajDostepBd();
			analBazy = new AnalizaBazySql(baza);
		}

		private void FrmXKOPEWOS_ZNE_Shown(object sender, EventArgs e)
		{
			lblImieNazwisko.Text = "";
			lblTabela.Text = "";

			// Renumbering deletes the old rows, so the Wykonaj button is hidden unless the user
			// holds the PERSONAL USUN right.
			if (!upr.CzyUprawniony("KP", "EWOSOB", "PERSONAL", "USUN"))
				btnWykonaj.Visible = false;
		}

		/// <summary>
		/// Shows a name preview for the old number. Text that does not parse leaves stary at 0 and
		/// is skipped, and an unknown number leaves the label's previous text unchanged.
		/// </summary>
		private void tbxStary_Leave(object sender, EventArgs e)
		{
			int stary = 0;

			int.TryParse(tbxStary.Text, out stary);

			if (stary > 0)
				if (XKOP.CzyIstnieje("XKP", stary))
				{
					XKOP pracownik = XKOP.DajObiekt("XKP", stary);

					if (pracownik != null)
					{
						lblImieNazwisko.Text = pracownik.imie1 + " " + pracownik.imie2 + " " + pracownik.nazwisko;
						lblImieNazwisko.Refresh();
					}
				}
		}

		private void btnWykonaj_Click(object sender, EventArgs e)
		{
			int stary = 0;
			int nowy = 0;

			int.TryParse(tbxStary.Text, out stary);
			int.TryParse(tbxNowy.Text, out nowy);

			// A failed TryParse leaves 0, so input such as "abc" is rejected here together with
			// zero and negative numbers.
			if (stary <= 0 || nowy <= 0)
			{
				MessageBox.Show("Numer stary lub numer nowy nie jest liczbą większą od zera", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);

				return;
			}

			if (!XKOP.CzyIstnieje("XKP", stary))
			{
				MessageBox.Show("Brak pracownika o podanym numerze!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);

				return;
			}

			if (XKOP.CzyIstnieje("XKP", nowy))
			{
				MessageBox.Show("Pod nowym numerem już jest inny pracownik!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);

				return;
			}

			// Button2 makes No the default, so pressing Enter does not start the change.
			if (MessageBox.Show("Na pewno wykonać zmianę numeru?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
				return;

			ok = true;

			Wykonaj(stary, nowy);

			// After a failure Wykonaj has already shown its own message, and the form stays open.
			if (ok)
			{
				MessageBox.Show("Zmiana numeru wykonała się prawidłowo");

				Close();
			}
		}

		void Wykonaj(int stary, int nowy)
		{
			btnWykonaj.Enabled = false;
			button1.Enabled = false;

			lblTabela.Text = "";
			lblTabela.Refresh();

			// The connection and transaction are opened before the try, so every statement issued
			// by KopiujDoNowego and UsunStary belongs to this one transaction.
			baza.OtworzPolaczenie();
			baza.OtworzTransakcje();

			try
			{
				// XKOP is copied first and deleted only near the end, so the employee row exists
				// under both numbers while the dependent tables are moved.
				KopiujDoNowego(stary, nowy, "XKOP");

				KopiujDoNowego(stary, nowy, "FKRozrachunkiCechy");
				KopiujDoNowego(stary, nowy, "XSlOdsetek");
				KopiujDoNowego(stary, nowy, "XMedia");
				KopiujDoNowego(stary, nowy, "XNotatnik");
				KopiujDoNowego(stary, nowy, "FKDokPismaWyk");

				KopiujDoNowego(stary, nowy, "XKOPDokId");
				KopiujDoNowego(stary, nowy, "KPKOP");
				KopiujDoNowego(stary, nowy, "KPObcyPrac");
				KopiujDoNowego(stary, nowy, "KPObcyPracStaz");
				KopiujDoNowego(stary, nowy, "KPKOPWarunkiSzczegolne");
				KopiujDoNowego(stary, nowy, "KPKOP_PPK");
				KopiujDoNowego(stary, nowy, "KPKOPKursy");
				KopiujDoNowego(stary, nowy, "KPKOPJezyki");
				KopiujDoNowego(stary, nowy, "KPKOPUprZawod");
				KopiujDoNowego(stary, nowy, "KPPodstUrlop");
				KopiujDoNowego(stary, nowy, "KPArkuszOcenyPracownik");
				KopiujDoNowego(stary, nowy, "KPKUPiC");

				KopiujDoNowego(stary, nowy, "KPAbsenc");
				KopiujDoNowego(stary, nowy, "KPCzPEwid");
				KopiujDoNowego(stary, nowy, "KPPlanUrlopu");
				KopiujDoNowego(stary, nowy, "KPDelegacje");
				KopiujDoNowego(stary, nowy, "KPHarmCzP");
				KopiujDoNowego(stary, nowy, "KPCzPOdbiorWolnego");
				KopiujDoNowego(stary, nowy, "KPZasChor");
				KopiujDoNowego(stary, nowy, "KPKOPKary");
				KopiujDoNowego(stary, nowy, "KPKOPBadania");
				KopiujDoNowego(stary, nowy, "KPDokPrac");
				KopiujDoNowego(stary, nowy, "KPKHP");
				KopiujDoNowego(stary, nowy, "KPKUPiCDaneUmowy");
				KopiujDoNowego(stary, nowy, "KPKOPNagrody");
				KopiujDoNowego(stary, nowy, "KPUCPlaceWzor");
				KopiujDoNowego(stary, nowy, "KPKUPiCKontrola");
				KopiujDoNowego(stary, nowy, "KPKUPlace");
				KopiujDoNowego(stary, nowy, "KPStZatrD");
				KopiujDoNowego(stary, nowy, "KPStZatrSoD");
				KopiujDoNowego(stary, nowy, "KPUpStaz");
				KopiujDoNowego(stary, nowy, "KPKUPiCUZUS");
				KopiujDoNowego(stary, nowy, "KPUCRachunki");
				KopiujDoNowego(stary, nowy, "KPUCRachSkl");
				KopiujDoNowego(stary, nowy, "KPWyplatyOsoby");
				KopiujDoNowego(stary, nowy, "KPWyplatyPrzelewy");
				KopiujDoNowego(stary, nowy, "KPStZatrS");
				KopiujDoNowego(stary, nowy, "KPStZatrSoS");
				KopiujDoNowego(stary, nowy, "KPStaleSkladniki");
				KopiujDoNowego(stary, nowy, "KPKOPKursBHP");
				KopiujDoNowego(stary, nowy, "KPKUPiCStKosz");
				KopiujDoNowego(stary, nowy, "KPLimityAbsPrac");
				KopiujDoNowego(stary, nowy, "KPKUPiCSklZUS");
				KopiujDoNowego(stary, nowy, "KPKOPInwal");
				KopiujDoNowego(stary, nowy, "KPPodatki");
				KopiujDoNowego(stary, nowy, "KPKOPWykszt");
				KopiujDoNowego(stary, nowy, "KPImportZLA");
				KopiujDoNowego(stary, nowy, "KPPodatkiOswiadczRok");
				KopiujDoNowego(stary, nowy, "KPPodatkiOdliczRR");
				KopiujDoNowego(stary, nowy, "XKOPBank");
				KopiujDoNowego(stary, nowy, "XKOPRodzina");
				KopiujDoNowego(stary, nowy, "KPAbsencStaz");

				KopiujDoNowego(stary, nowy, "KPCzpBilans");
				KopiujDoNowego(stary, nowy, "KPEUslugiRaport");
				KopiujDoNowego(stary, nowy, "KPKOPOswiadczRok");
				KopiujDoNowego(stary, nowy, "KPKUPiCSlowSO");
				KopiujDoNowego(stary, nowy, "KPNFZPrac");
				KopiujDoNowego(stary, nowy, "KPOkresySprawRaporty");
				KopiujDoNowego(stary, nowy, "KPPodstChorKwart");
				KopiujDoNowego(stary, nowy, "KPPodstChorMc");
				KopiujDoNowego(stary, nowy, "KPPodstChorRok");
				KopiujDoNowego(stary, nowy, "KPWyplatyRaport");
				KopiujDoNowego(stary, nowy, "KPZUSDokZglosz");
				KopiujDoNowego(stary, nowy, "KPZUSRaportSkladek");
				KopiujDoNowego(stary, nowy, "XKPRozdKo");
				KopiujDoNowego(stary, nowy, "KPWyplatySkladniki");

				// Old rows are deleted only after every table has been copied, in an order that
				// differs from the copy order.
				UsunStary(stary, "KPCzPEwid");
				UsunStary(stary, "KPPlanUrlopu");
				UsunStary(stary, "KPDelegacje");
				UsunStary(stary, "KPHarmCzP");
				UsunStary(stary, "KPCzPOdbiorWolnego");
				UsunStary(stary, "KPWyplatySkladniki");
				UsunStary(stary, "KPZasChor");
				UsunStary(stary, "KPStZatrSoD");
				UsunStary(stary, "KPUCRachSkl");
				UsunStary(stary, "KPWyplatyPrzelewy");
				UsunStary(stary, "KPStZatrSoS");
				UsunStary(stary, "KPObcyPracStaz");
				UsunStary(stary, "KPAbsenc");
				UsunStary(stary, "KPKOPKary");
				UsunStary(stary, "KPKOPBadania");
				UsunStary(stary, "KPDokPrac");
				UsunStary(stary, "KPKHP");
				UsunStary(stary, "KPKUPiCDaneUmowy");
				UsunStary(stary, "KPKOPNagrody");
				UsunStary(stary, "KPUCPlaceWzor");
				UsunStary(stary, "KPDokPrac");
				UsunStary(stary, "KPKUPiCKontrola");
				UsunStary(stary, "KPKUPlace");
				UsunStary(stary, "KPStZatrD");
				UsunStary(stary, "KPUpStaz");
				UsunStary(stary, "KPKUPiCUZUS");
				UsunStary(stary, "KPUCRachunki");
				UsunStary(stary, "KPWyplatyOsoby");
				UsunStary(stary, "KPStZatrS");
				UsunStary(stary, "KPStaleSkladniki");
				UsunStary(stary, "KPKOPKursBHP");
				UsunStary(stary, "KPKUPiCStKosz");
				UsunStary(stary, "KPLimityAbsPrac");
				UsunStary(stary, "KPKUPiCSklZUS");
				UsunStary(stary, "KPObcyPrac");
				UsunStary(stary, "KPKOPWarunkiSzczegolne");
				UsunStary(stary, "KPKOP_PPK");
				UsunStary(stary, "KPKOPKursy");
				UsunStary(stary, "KPKOPJezyki");
				UsunStary(stary, "KPKOPUprZawod");
				UsunStary(stary, "KPPodstUrlop");
				UsunStary(stary, "KPArkuszOcenyPracownik");
				UsunStary(stary, "KPKUPiC");
				UsunStary(stary, "KPKOPInwal");
				UsunStary(stary, "KPPodatki");
				UsunStary(stary, "KPKOPWykszt");
				UsunStary(stary, "KPImportZLA");
				UsunStary(stary, "KPPodatkiOswiadczRok");
				UsunStary(stary, "KPPodatkiOdliczRR");
				UsunStary(stary, "FKRozrachunkiCechy");
				UsunStary(stary, "XSlOdsetek");
				UsunStary(stary, "XMedia"); 
				UsunStary(stary, "XNotatnik");
				UsunStary(stary, "FKDokPismaWyk");
				UsunStary(stary, "XKOPDokId");
				UsunStary(stary, "KPKOP");
				UsunStary(stary, "XKOPBank");
				UsunStary(stary, "XKOPRodzina");
				UsunStary(stary, "XKOP");

				UsunStary(stary, "KPAbsencStaz");
				UsunStary(stary, "KPCzpBilans");
				UsunStary(stary, "KPEUslugiRaport");
				UsunStary(stary, "KPKOPOswiadczRok");
				UsunStary(stary, "KPKUPiCSlowSO");
				UsunStary(stary, "KPNFZPrac");
				UsunStary(stary, "KPOkresySprawRaporty");
				UsunStary(stary, "KPPodstChorKwart");
				UsunStary(stary, "KPPodstChorMc");
				UsunStary(stary, "KPPodstChorRok");
				UsunStary(stary, "KPWyplatyRaport");
				UsunStary(stary, "KPZUSDokZglosz");
				UsunStary(stary, "KPZUSRaportSkladek");
				UsunStary(stary, "XKPRozdKo");			

				// Commit happens only when every copy and delete has completed without an
				// exception.
				baza.ZamknijTransakcje(true);
				baza.ZamknijPolaczenie();
			}
			catch (Exception a)
			{
				// Rolling back undoes every copy and delete in this run, which is why the message
				// says the data is unchanged; the exception text is appended to it.
				baza.ZamknijTransakcje(false);
				baza.ZamknijPolaczenie();

				ok = false;

				MessageBox.Show("Zmiana numeru nie powiodła się! Dane są bez zmiany." + Environment.NewLine + a.Message);
			}

			lblTabela.Text = "";
			lblTabela.Refresh();
		}

		/// <summary>
		/// Takes one of two paths depending on whether NrEwid is part of the table's primary key.
		/// If it is not, the rows are updated in place to the new number, so the later UsunStary
		/// for that table finds nothing left. If it is, the rows are duplicated by insert-select.
		/// Example with stary 17, nowy 1234 and non-identity columns NrEwid, Rok, Kwota: insert
		/// into T (NrEwid,Rok,Kwota) select 1234,Rok,Kwota from T where nrewid=17.
		/// </summary>
		void KopiujDoNowego(int stary, int nowy, string tabela)
		{
			lblTabela.Text = stary.ToString() + " Kopiuję - tworzę nowy " + tabela;
			lblTabela.Refresh();

			ArrayList pk = null;

			pk = analBazy.DajPKTabeli(tabela);

			bool jestNrEwid = false;

			// The key column match ignores case because both sides are compared in upper case.
			for (int i = 0; i < pk.Count; ++i)
				if (pk[i].ToString().ToUpper() == "NREWID")
					jestNrEwid = true;

			if (!jestNrEwid)
			{
				baza.PolBezW(
					"update " +
					tabela +
					" set NrEwid=" + nowy.ToString() +
					" where NrEwid=" + stary.ToString()
					);

				return;
			}

			string lista = "";
			string listap = "";

			// dobp becomes true after the first column is appended, so commas go only between
			// items and never before the first.
			bool dobp = false;

			DefPolTabeli def;

			pk = analBazy.DajDefPolTabeli(tabela);

			for (int i = 0; i < pk.Count; ++i)
			{
				def = (DefPolTabeli) pk[i];

				// Identity columns are left out of both lists, so the database generates new
				// values for the inserted rows.
				if (def.isIdentity != 0)
					continue;

				if (dobp)
				{
					lista += ",";
					listap += ",";
				}

				// NrEwid gets the literal new number in the select list, while every other column
				// selects itself and so keeps its old value.
				if (def.nazwa.ToUpper() == "NREWID")
				{
					lista += nowy.ToString();
					listap += "NrEwid";
				}
				else
				{
					lista += def.nazwa;
					listap += def.nazwa;
				}

				dobp = true;
			}

			string polecenie =
				"insert into " + tabela +
				" (" + listap + ") " +
				"select " + lista + " from " + tabela + " where nrewid=" + stary.ToString();

			baza.PolBezW(polecenie);
		}

		/// <summary>
		/// Deletes every row that still carries the old number in the given table; for tables
		/// already updated in place by KopiujDoNowego it matches no rows.
		/// </summary>
		void UsunStary(int stary, string tabela)
		{
			lblTabela.Text = "Usuwam stary (" + stary.ToString() + ") - " + tabela;
			lblTabela.Refresh();

			baza.PolBezW(
				"delete from " + tabela +
				" where NrEwid=" + stary.ToString()
				);
		}

		private void button1_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
