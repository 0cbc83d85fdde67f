/*
 * Runs a window for working with the reports of one cash register at a time. The register combo is
 * filled from the register list when the window is shown, and choosing a register reloads the grid
 * of its reports. Buttons open a new report, edit, close or reopen, post or print the selected
 * one, and most of them hand the real work to the controller in cntrl. The controller's okresO,
 * SyRejestru and kasaRaportyObroty are shared state: handlers set kasaRaportyObroty before calling
 * Dekretuj or Zamknij. After each change DajDane reloads the grid, and the handler then tries to
 * put the cursor back on the same row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
namespace Infra.Kasa
{
	// Infra.Wydruki is also a namespace, which would hide the printing DLL's Wydruki namespace from here.
	using Wydruki = global::Wydruki;

	/// <summary>
	/// Buttons and menu items are shown or hidden once, in the constructor, from permissions; which
	/// buttons are enabled is set again for each row in bdsObslugaKas_CurrentChanged.
	/// </summary>
	public class FrmObslugaKas : Form
	{
		// Fields
		private Infra.Bezpieczenstwo.Uprawnienia upr;
		/// <summary>
		/// Holds the accounting period (okresO), the active register (SyRejestru) and the report
		/// being worked on (kasaRaportyObroty), which every handler reads or sets.
		/// </summary>
		private CntrlObslugaKas cntrl;
		/// <summary>
		/// When false, every menu item and the OK, open and close buttons stay hidden; only the
		/// post button shows, whatever the permission.
		/// </summary>
		private bool operatorKasa = true;
		private IContainer components;
		private Panel panel2;
		private TextBox tbWaluta;
		private TextBox tbNazwaRejestru;
		private Infra.Formy.InfraC1Combo cbRejestry;
		private Label label2;
		/// <summary>
		/// Lists the registers from ds.FKRejestry for cbRejestry; AllowNew is false, so the combo
		/// cannot add rows.
		/// </summary>
		private BindingSource bds;
		private DSParamZakresuEwidencji ds;
		private Panel panel1;
		private Infra.Formy.InfraFormExtender ifeExtender;
		private MenuStrip menu;
		private ToolStripMenuItem parametryMenuItem;
		private ToolStripMenuItem bilansOtwarciaMenuItem;
		private ToolStripMenuItem rodzajeDokumKasyMenuItem;
		private ToolStripMenuItem operacjeDlaWszystkichkasMenuItem;
		private CheckBox cbFiltr;
		private Infra.Formy.InfraFlexGrid dgMain;
		private Panel panel3;
		/// <summary>
		/// Feeds dgMain; its CurrentChanged event drives the labels and button states under the
		/// grid.
		/// </summary>
		private BindingSource bdsObslugaKas;
		private DSObslugaKas dsObslugaKas;
		private Button btnOk;
		private Button btnOtworz;
		private Button btnAnuluj;
		private Label lblOtworzyl;
		private Label lblZadekretowal;
		private Label lblZamknal;
		private Button btnDekretuj;
		private Button btnDrukuj;
		private C1.Win.C1Report.C1Report repTabelaNazw;
		private C1.Win.C1Report.C1Report repTabelaNumerow;
		/// <summary>
		/// Is cleared and filled again on each print, so rows from an earlier printout never carry
		/// over.
		/// </summary>
		private DSRaportKasowy dsRK;
		private C1.Win.C1Report.C1Report repDetale;
		private BindingSource bdsRK;
		private Button btnZamknijRaport;
		private ToolStripMenuItem polecenieWplatyToolStripMenuItem;

		// Methods
		internal FrmObslugaKas(bool pKasa, Infra.Bezpieczenstwo.Uprawnienia pUpr, CntrlObslugaKas pCntrl)
		{
			// ExtendForm runs after InitializeComponent because it works on controls that method
			// creates.
			this.InitializeComponent();
			this.ifeExtender.ExtendForm();
			this.upr = pUpr;
			this.cntrl = pCntrl;
			this.operatorKasa = pKasa;
			// Each menu item needs both its permission and operatorKasa; items are looked up by
			// the names set in InitializeComponent.
			this.menu.Items["parametryMenuItem"].Visible = (this.upr.CzyUprawniony("KA", "KONFIG", "PARAM") && this.operatorKasa);
			this.menu.Items["bilansOtwarciaMenuItem"].Visible = (this.upr.CzyUprawniony("KA", "KONFIG", "BO") && this.operatorKasa);
			this.menu.Items["rodzajeDokumKasyMenuItem"].Visible = (this.upr.CzyUprawniony("KA", "KONFIG", "DOKUM") && this.operatorKasa);
			this.menu.Items["operacjeDlaWszystkichkasMenuItem"].Visible = (this.upr.CzyUprawniony("KA", "ZBIOROWE", "RAPORT") && this.operatorKasa);
			// Uses OR, unlike the other lines, so a user who is not a cash operator always sees
			// this button.
			this.btnDekretuj.Visible = (this.upr.CzyUprawniony("KA", "KASA", "RAPORT", "DEKRETUJ") || !this.operatorKasa);
			this.btnOk.Visible = (this.upr.CzyUprawniony("KA", "KASA", "RAPORT", "EDYCJA") && this.operatorKasa);
			this.btnOtworz.Visible = (this.upr.CzyUprawniony("KA", "KASA", "RAPORT", "NOWY") && this.operatorKasa);
			this.btnZamknijRaport.Visible = (this.upr.CzyUprawniony("KA", "KASA", "RAPORT", "ZAMKNIJ") && this.operatorKasa);
		}

		/// <summary>
		/// Recomputes the labels and the close and post buttons for the selected report; selecting
		/// a row can also write to the stored report (see below).
		/// </summary>
		private void bdsObslugaKas_CurrentChanged(object sender, EventArgs e)
		{
			// Resets the colour first so a red mark left by the previous row does not stay.
			this.btnDekretuj.ForeColor = SystemColors.ControlText;
			try
			{
				if (this.bdsObslugaKas.Current != null)
				{
					DSObslugaKas.KASARaportyObrotyRow current = (DSObslugaKas.KASARaportyObrotyRow)((DataRowView)this.bdsObslugaKas.Current).Row;
					this.lblOtworzyl.Text = "Otworzył: " + this.upr.DajOpisUzytkownika(current.KasjerOtwiera);
					this.lblZadekretowal.Text = "";
					this.btnZamknijRaport.Text = "Zamknij raport";
					// Closing is allowed only for an open report whose opening date is not in the
					// future; a report opened for tomorrow shows a disabled button.
					this.btnZamknijRaport.Enabled = !current.WskaznikZamkniecia && (DateTime.Today >= current.DataOtwarcia);
					if (!current.IsDataDekretacjiNull())
					{
						// The quoted slashes keep "/" as the separator whatever the culture's date
						// separator is.
						this.lblZadekretowal.Text = ("Zadekretował: " + this.upr.DajOpisUzytkownika(current.OperDekretuje) + " w dniu " + current.DataDekretacji.ToString("dd'/'MM'/'yyyy"));
					}
					else if (current.WskaznikZamkniecia && KASARaportyObroty.CzyOtwartePozniejszeRaporty(current.OkresO, current.SyRejestru, current.NrKolejnyRK))
					{
						// Reached for a closed report with no posting date when
						// CzyOtwartePozniejszeRaporty returns true for its period, register and
						// number; the same button then reopens it.
						this.btnZamknijRaport.Text = "Otwórz zamknięty raport";
						this.btnZamknijRaport.Enabled = true;
					}
					else
					{
						// Same rule as above, repeated for the branch that did not turn the button
						// into a reopen button.
						this.btnZamknijRaport.Enabled = !current.WskaznikZamkniecia && (DateTime.Today >= current.DataOtwarcia);
					}
					this.lblZamknal.Text = "";
					if (!current.IsDataZamknieciaNull())
					{
						this.lblZamknal.Text = ("Zamknął: " + this.upr.DajOpisUzytkownika(current.KasjerZamyka));
					}
					if (current.WskaznikZamkniecia)
					{
						// The button is enabled only when no FK document exists in the
						// controller's period for NrDowoduFK.
						this.btnDekretuj.Enabled = !Infra.NFK.FKDowNag.CzyIstnieje(new int?(this.cntrl.okresO.okresO), current.NrDowoduFK);
						if (!this.btnDekretuj.Enabled)
						{
							// An existing FK document shows as red text, but the button stays
							// enabled so posting can still be started.
							this.btnDekretuj.ForeColor = Color.Red;
							this.btnDekretuj.Enabled = true;
						}
						else if (!string.IsNullOrEmpty(current.NrDowoduFK))
						{
							// With no FK document behind a non-empty NrDowoduFK, the number and
							// flag are cleared in the grid row and also written back through
							// DajObiekt and Modyfikuj.
							current.NrDowoduFK = "";
							current.WskaznikDekretacji = false;
							KASARaportyObroty obiekt = KASARaportyObroty.DajObiekt(new int?((int)current.OkresO), current.SyRejestru, new int?(current.NrKolejnyRK), current.SySlowObEw, current.SyAnalObEw);
							obiekt.wskaznikDekretacji = new bool?(false);
							obiekt.nrDowoduFK = "";
							obiekt.Modyfikuj();
						}
					}
				}
				else
				{
					this.lblOtworzyl.Text = "";
				}
			}
			catch
			{
				// Any exception here only blanks lblOtworzyl; other labels and buttons keep what
				// was already set.
				this.lblOtworzyl.Text = "";
			}
		}

		private void bilansOtwarciaMenuItem_Click(object sender, EventArgs e)
		{
			// Runs the opening-balance action for the selected register, then reloads so new
			// balances show in the grid.
			this.cntrl.BO(this.cbRejestry.SelectedValue.ToString());
			this.DajDane();
		}

		private void btnAnuluj_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void btnDekretuj_Click(object sender, EventArgs e)
		{
			// An index of -1 means no record is selected.
			if (this.dgMain._BiezacyRekordIndeks == -1)
			{
				Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
			}
			else
			{
				// Loads the report by period, active register, row number and SySlowObEw, and
				// stores it on the controller, where Dekretuj reads it.
				KASARaportyObroty obiekt = KASARaportyObroty.DajObiekt(new int?(this.cntrl.okresO.okresO), this.cntrl.SyRejestru, new int?(int.Parse(this.dgMain._BiezacyRekord["NrKolejnyRK"].ToString())), this.dgMain._BiezacyRekord["SySlowObEw"].ToString(), "");
				this.cntrl.kasaRaportyObroty = obiekt;
				// Both the closed flag and a closing date are required; .Value throws if the flag
				// is null.
				if (!obiekt.wskaznikZamkniecia.Value || !obiekt.dataZamkniecia.HasValue)
				{
					MessageBox.Show("Raport nie jest zamknięty - dekretacja niemożliwa", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else if ((obiekt.iloscPozWn.GetValueOrDefault(0) + obiekt.iloscPozMa.GetValueOrDefault(0)) == 0)
				{
					// Null counts are treated as 0, so a report with no entries on either side
					// cannot be posted.
					MessageBox.Show(this, "Raport kasowy nie ma żadnej pozycji - nie ma co dekretować", "Brak pozycji", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					// A register with no account offers the account dictionary; Cancel aborts, OK
					// opens it, and posting then goes ahead whether or not an account was entered.
					if (Infra.NFK.FKRejestry.DajObiekt(new int?(this.cntrl.okresO.okresO), this.cntrl.SyRejestru).konto == null)
					{
						DialogResult result = MessageBox.Show(this, "Brak wypełnionego konta w rejestrze " + this.cntrl.SyRejestru + Environment.NewLine + "Czy chcesz uzupełnić konto?", "Brak konta w rejestrze", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
						if (result == DialogResult.Cancel)
						{
							return;
						}
						if (result == DialogResult.OK)
						{
							new Infra.NFK.Rejestry.CntrlRejestry(this.upr).PokazSlownikRejestryKontaKasa(this);
						}
					}
					this.cntrl.Dekretuj(this);
					// Moving to row 0 and then back makes the position change even when the index
					// is the same; an index past the end falls back to the last row.
					int row = this.dgMain.Row;
					this.DajDane();
					try
					{
						this.dgMain.Row = 0;
						this.dgMain.Row = row;
					}
					catch
					{
						this.dgMain.Row = this.dgMain.Rows.Count - 1;
					}
				}
			}
		}

		private void btnDrukuj_Click(object sender, EventArgs e)
		{
			if (this.dgMain._BiezacyRekordIndeks == -1)
			{
				Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
			}
			else
			{
				KASARaportyObroty obiekt = KASARaportyObroty.DajObiekt(new int?(this.cntrl.okresO.okresO), this.cntrl.SyRejestru, new int?(int.Parse(this.dgMain._BiezacyRekord["NrKolejnyRK"].ToString())), this.dgMain._BiezacyRekord["SySlowObEw"].ToString(), "");
				this.cntrl.kasaRaportyObroty = obiekt;
				// Fills dsRK in three steps: the report's header row, its documents and all their
				// line items.
				this.dsRK.Clear();
				KASARaportyObroty.DajWierszRaportuBezPodrejestrow(new int?(this.cntrl.okresO.okresO), this.cntrl.SyRejestru, new int?(this.cntrl.kasaRaportyObroty.nrKolejnyRK.Value), this.dsRK);
				KASADokumentyNaglowki.DajDokumentyRaportu(this.cntrl.okresO.okresO, this.cntrl.SyRejestru, (int)this.cntrl.kasaRaportyObroty.nrKolejnyRK.Value, this.dsRK);
				KASADokumentyPozycje.DajWszystkoOkresoSyRejestruNrKolejnyRaportu(this.cntrl.okresO.okresO, this.cntrl.SyRejestru, (int)this.cntrl.kasaRaportyObroty.nrKolejnyRK.Value, this.dsRK);
				// The dialog's result is not checked; only its wszystko flag is read, and the
				// print goes on either way.
				FrmRaportWydrukOpcje options = new FrmRaportWydrukOpcje();
				options.ShowDialog();
				// Any currency other than PLN, and not empty, counts as foreign and gets a
				// conversion text per document.
				bool flag = (this.cntrl.kasaRaportyObroty.syWaluty != "PLN") && !string.IsNullOrEmpty(this.cntrl.kasaRaportyObroty.syWaluty);
				int count = this.dsRK.KASADokumentyNaglowki.Rows.Count;
				int num2 = 0;
				int num3 = 0;
				// Documents whose Dzialanie is "P" are counted in num2, all others in num3; they
				// print as fldIloscKP and fldIloscKW next to the total count.
				for (int i = 0; i < this.dsRK.KASADokumentyNaglowki.Rows.Count; i++)
				{
					if (this.dsRK.KASADokumentyNaglowki.Rows[i]["Dzialanie"].ToString() == "P")
					{
						num2++;
					}
					else
					{
						num3++;
					}
					if (flag)
					{
						DSRaportKasowy.KASADokumentyNaglowkiRow row = (DSRaportKasowy.KASADokumentyNaglowkiRow)this.dsRK.KASADokumentyNaglowki.Rows[i];
						if (options.wszystko)
						{
							// SyAnalObEw is overwritten in the print dataset only, as text.
							// Example: KwotaWn 12.50 at rate 1.01 gives 12.625, which rounds away
							// from zero to 12.63 PLN (rounding to even would give 12.62).
							row.SyAnalObEw = row.DataKursuWaluty.ToString("dd-MM-yy") + " Kurs " + row.KursWaluty.ToString("n4") + "=" + Math.Round((row.KwotaMa + row.KwotaWn) * row.KursWaluty, 2, MidpointRounding.AwayFromZero).ToString("n2") + " PLN";
						}
						else
						{
							// Widens the field so the longer conversion text fits on one line.
							this.repDetale.Fields["fldSyAnalObEw"].Width = 10000.0;
							row.SyAnalObEw = "Kurs z dnia " + row.DataKursuWaluty.ToString("dd-MM-yyyy") + " " + this.cntrl.kasaRaportyObroty.syWaluty + "/PLN = " + row.KursWaluty.ToString("n4") + ";      " + (row.KwotaMa + row.KwotaWn).ToString("n2") + " " + this.cntrl.kasaRaportyObroty.syWaluty + " = " + Math.Round((row.KwotaMa + row.KwotaWn) * row.KursWaluty, 2, MidpointRounding.AwayFromZero).ToString("n2") + " PLN";
						}
					}
				}
				// The line-item subreport prints only when the full option was picked.
				this.repDetale.Fields["srPozycje"].Visible = options.wszystko;
				options.Dispose();
				// The print window is built with the three report definitions and bdsRK; report
				// fields are filled only if the user did not cancel it.
				Wydruki.Prezentacja.FrmWydruk wydruk = new Wydruki.Prezentacja.FrmWydruk(this, this.upr, "KA", "KA-RK-001", null, null, this.repTabelaNazw, this.repTabelaNumerow, this.repDetale, null, this.bdsRK, null, null);
				if (!wydruk.Anuluj)
				{
					// Report header fields are filled from the report object; the .Value reads
					// throw if a balance or turnover is null.
					this.repTabelaNazw.Fields["fldRaportNumer"].Text = this.cntrl.kasaRaportyObroty.nrKolejnyRK.ToString();
					this.repTabelaNazw.Fields["fldOdDnia"].Text = "od dnia: " + ((DateTime)this.cntrl.kasaRaportyObroty.dataOtwarcia).ToString("dd.MM.yyyy");
					this.repTabelaNazw.Fields["fldDoDnia"].Text = "do dnia: " + (!this.cntrl.kasaRaportyObroty.dataZamkniecia.HasValue ? "" : ((DateTime)this.cntrl.kasaRaportyObroty.dataZamkniecia).ToString("dd.MM.yyyy"));
					this.repTabelaNazw.Fields["fldOtwarty"].Text = this.cntrl.kasaRaportyObroty.dataZamkniecia.HasValue ? "Zamknięty" : "Otwarty";
					// Opening balance is StanPoczWn minus StanPoczMa; 500.00 Wn and 200.00 Ma
					// print as 300.00 followed by the currency code.
					this.repTabelaNazw.Fields["fldStanPoczatkowy"].Text = ((this.cntrl.kasaRaportyObroty.stanPoczWn.Value - this.cntrl.kasaRaportyObroty.stanPoczMa.Value)).ToString("n2") + " " + this.cntrl.kasaRaportyObroty.syWaluty;
					this.repTabelaNazw.Fields["fldRejestrKasy"].Text = this.cntrl.kasaRaportyObroty.syRejestru + "-" + Infra.NFK.FKRejestry.DajObiekt(new int?(this.cntrl.okresO.okresO), this.cntrl.SyRejestru).nzRejestru;
					this.repTabelaNazw.Fields["fldNrDowKsieg"].Text = "Nr dowodu księgowego:" + this.cntrl.kasaRaportyObroty.nrDowoduFK;
					this.repTabelaNazw.Fields["fldZdnia"].Text = "z dnia: " + (!this.cntrl.kasaRaportyObroty.dataDekretacji.HasValue ? "" : ((DateTime)this.cntrl.kasaRaportyObroty.dataDekretacji).ToString("dd.MM.yyyy"));
					this.repDetale.Fields["fldIloscPoz"].Text = count.ToString();
					this.repDetale.Fields["fldIloscKP"].Text = num2.ToString();
					this.repDetale.Fields["fldIloscKW"].Text = num3.ToString();
					// These lines print the raw stored user values, while the labels under the
					// grid go through DajOpisUzytkownika.
					this.repDetale.Fields["fldOtworzyl"].Text = "Otworzył: " + this.cntrl.kasaRaportyObroty.kasjerOtwiera;
					this.repDetale.Fields["fldZamknal"].Text = "Zamknął: " + this.cntrl.kasaRaportyObroty.kasjerZamyka;
					this.repDetale.Fields["fldZadekretowal"].Text = "Zadekretował: " + this.cntrl.kasaRaportyObroty.operDekretuje;
					// Closing balance is opening balance plus Wn turnover minus Ma turnover:
					// 300.00 + 150.00 - 50.00 gives 400.00.
					this.repDetale.Fields["fldStanKoncowy"].Text = ((((this.cntrl.kasaRaportyObroty.stanPoczWn.Value - this.cntrl.kasaRaportyObroty.stanPoczMa.Value) + this.cntrl.kasaRaportyObroty.obrotyWn.Value) - this.cntrl.kasaRaportyObroty.obrotyMa.Value)).ToString("n2") + " " + this.cntrl.kasaRaportyObroty.syWaluty;
					// Recordsets are set directly on the C1 reports, with line items bound to the
					// srPozycje subreport.
					this.repDetale.DataSource.Recordset = this.dsRK.KASADokumentyNaglowki;
					this.repDetale.Fields["srPozycje"].Subreport.DataSource.Recordset = this.dsRK.KASADokumentyPozycje;
					// Widths of the three parts are fitted to the main report before the page fit
					// and margins are applied.
					Infra.Formy.SkalowanieRaportow _sr = new Infra.Formy.SkalowanieRaportow();
					_sr.DostusujSzerokoscDoRaportu(this.repDetale, wydruk.RaportGlowny);
					_sr.DostusujSzerokoscDoRaportu(this.repTabelaNazw, wydruk.RaportGlowny);
					_sr.DostusujSzerokoscDoRaportu(this.repTabelaNumerow, wydruk.RaportGlowny);
					_sr.DostusujSzerokoscDoStrony(wydruk.RaportGlowny);
					_sr.MinimalizujMarginesy(wydruk.RaportGlowny, 700.0);
					wydruk.PokazSlownik();
				}
			}
		}

		/// <summary>
		/// Opens document entry for the selected report; unlike the other handlers, it passes the
		/// row's SyAnalObEw instead of an empty string.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			if (this.dgMain._BiezacyRekordIndeks == -1)
			{
				Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
			}
			else
			{
				KASARaportyObroty obiekt = KASARaportyObroty.DajObiekt(new int?(this.cntrl.okresO.okresO), this.cntrl.SyRejestru, new int?(int.Parse(this.dgMain._BiezacyRekord["NrKolejnyRK"].ToString())), this.dgMain._BiezacyRekord["SySlowObEw"].ToString(), this.dgMain._BiezacyRekord["SyAnalObEw"].ToString());
				int row = this.dgMain.Row;
				this.cntrl.kasaRaportyObroty = obiekt;
				this.Wprowadzanie(obiekt);
				this.DajDane();
				try
				{
					// If the old row index no longer exists after the reload, the cursor goes to
					// the last row.
					this.dgMain.Row = row;
				}
				catch
				{
					this.dgMain.Row = this.dgMain.Rows.Count - 1;
				}
			}
		}

		/// <summary>
		/// Creates and stores the next report for the active register, taking its number, balances
		/// and date from the parameters (first report) or from the last report.
		/// </summary>
		private void btnOtworz_Click(object sender, EventArgs e)
		{
			int nrKolejnyRK = 0;
			decimal stanPoczWn = 0M;
			decimal stanPoczMa = 0M;
			DateTime dataOtwarcia = DateTime.Today;
			Infra.NFK.FKRejestry _fr = Infra.NFK.FKRejestry.DajObiekt(new int?(this.cntrl.okresO.okresO), this.cntrl.SyRejestru);
			// With no reports yet, the opening-balance parameter dialog for this register is
			// shown; if no parameters exist afterwards, nothing is created.
			if (this.dsObslugaKas.KASARaportyObroty.Rows.Count == 0)
			{
				new CntrlParamBO(this.upr) { wybranyRejestr = this.cbRejestry.SelectedValue.ToString(), tylkoWybranyRejestr = true }.PokazSlownik();
				KASAParametry _par = KASAParametry.DajObiekt(new int?(this.cntrl.okresO.okresO), this.cbRejestry.SelectedValue.ToString());
				if (_par == null)
				{
					return;
				}
				// The first-report branch takes the number, balances and date from the parameters
				// and does not run the period date check below.
				nrKolejnyRK = _par.nr1Raportu.Value;
				stanPoczWn = _par.bOWn.Value;
				stanPoczMa = _par.bOMa.Value;
				dataOtwarcia = _par.dataBO.Value;
			}
			else
			{
				// The last report must be closed; .Value throws if its closed flag is null.
				KASARaportyObroty _kaspoprz = KASARaportyObroty.DajMaxRaport(this.cntrl.okresO.okresO, this.cntrl.SyRejestru);
				if (!_kaspoprz.wskaznikZamkniecia.Value)
				{
					MessageBox.Show("Poprzedni raport nie został zamknięty. Otwarcie nowego raportu jest niemożliwe", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				// Balances carry forward: Wn 1000 + turnover 250 gives 1250, Ma 400 + 100 gives
				// 500, so the new report starts at a net 750.
				nrKolejnyRK = _kaspoprz.nrKolejnyRK.Value + 1;
				stanPoczWn = _kaspoprz.stanPoczWn.Value + _kaspoprz.obrotyWn.Value;
				stanPoczMa = _kaspoprz.stanPoczMa.Value + _kaspoprz.obrotyMa.Value;
				DateTime? dataZamkniecia = _kaspoprz.dataZamkniecia;
				DateTime d = dataZamkniecia.Value.Date;
				// By default the new report opens the day after the previous one closed; the time
				// of day is dropped.
				dataOtwarcia = d.AddDays(1.0);
				dataZamkniecia = _kaspoprz.dataZamkniecia;
				d = dataZamkniecia.Value.Date;
				// The previous closing date is passed to FrmOtworzRaport.
				DateTime dataOtwarciaPoprz = d;
				Infra.NFK.FKParGlob _par = Infra.NFK.FKParGlob.DajObiekt(this.cntrl.okresO.okresO, "100OtwZamk");
				// When parameter 100OtwZamk parses as true, the user picks the opening date in a
				// dialog and cancelling aborts; bool.Parse throws on text other than True or
				// False.
				if ((_par != null) && bool.Parse(_par.tekstParam))
				{
					using (FrmOtworzRaport _fo = new FrmOtworzRaport(this.upr, nrKolejnyRK, dataOtwarciaPoprz, _fr.syRejestru, _fr.nzRejestru))
					{
						_fo.ShowDialog(this);
						if (_fo.frmOK)
						{
							dataOtwarcia = _fo.frmDataOtwarcia;
						}
						else
						{
							return;
						}
					}
				}
				// The date must lie within the period's dataOd to dataDo range, both ends
				// included.
				if ((dataOtwarcia < this.cntrl.okresO.dataOd) || (dataOtwarcia > this.cntrl.okresO.dataDo))
				{
					MessageBox.Show("Data otwieranego raportu nie należy do bieżącego okresu obrachunkowego.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
			}
			// A new report starts with zero counts and turnover, open and not posted, opened by
			// the current login, and in PLN when the register has no currency.
			KASARaportyObroty _kasnowy = new KASARaportyObroty
			{
				dataOtwarcia = new DateTime?(dataOtwarcia),
				iloscPozMa = 0,
				iloscPozWn = 0,
				kasjerOtwiera = this.upr.Login,
				kasjerZamyka = "",
				nrDowoduFK = "",
				nrKolejnyRK = new int?(nrKolejnyRK),
				obrotyMa = 0M,
				obrotyWn = 0M,
				okresO = new int?(this.cntrl.okresO.okresO),
				operDekretuje = "",
				stanPoczMa = new decimal?(stanPoczMa),
				stanPoczWn = new decimal?(stanPoczWn),
				syAnalObEw = "",
				syRejestru = this.cntrl.SyRejestru,
				sySlowObEw = (_fr.sySlow == null) ? "" : _fr.sySlow,
				syWaluty = (_fr.syWaluty == null) ? "PLN" : _fr.syWaluty,
				wskaznikDekretacji = false,
				wskaznikZamkniecia = false
			};
			_kasnowy.Dopisz();
			// Either answer reloads the grid; Yes first opens document entry and then selects row
			// 0.
			if (MessageBox.Show("Raport kasowy został otwarty." + Environment.NewLine + " Czy przejść do wprowadzania dokumentów?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				this.DajDane();
			}
			else
			{
				this.Wprowadzanie(_kasnowy);
				this.DajDane();
				this.dgMain.Row = 0;
			}
		}

		private void btnZamknijRaport_Click(object sender, EventArgs e)
		{
			if (this.dgMain._BiezacyRekordIndeks == -1)
			{
				Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
			}
			else
			{
				KASARaportyObroty obiekt = KASARaportyObroty.DajObiekt(new int?(this.cntrl.okresO.okresO), this.cntrl.SyRejestru, new int?(int.Parse(this.dgMain._BiezacyRekord["NrKolejnyRK"].ToString())), this.dgMain._BiezacyRekord["SySlowObEw"].ToString(), "");
				// A closed report that is not posted is reopened; any other report, including a
				// closed and posted one, goes to Zamknij.
				if (obiekt.wskaznikZamkniecia.Value && !obiekt.wskaznikDekretacji.Value)
				{
					this.cntrl.OtworzZamkniety(obiekt);
				}
				else
				{
					this.cntrl.kasaRaportyObroty = obiekt;
					this.cntrl.Zamknij(this);
				}
				int row = this.dgMain.Row;
				this.DajDane();
				try
				{
					this.dgMain.Row = row;
				}
				catch
				{
					this.dgMain.Row = this.dgMain.Rows.Count - 1;
				}
			}
		}

		private void cbFiltr_CheckedChanged(object sender, EventArgs e)
		{
			// Only shows or hides the grid's filter row; the data stays as it is.
			this.dgMain._WidocznyWierszFiltra = this.cbFiltr.Checked;
		}

		private void cbRejestry_SelectedValueChanged(object sender, EventArgs e)
		{
			Infra.NFK.FKRejestry _fr = Infra.NFK.FKRejestry.DajObiekt(new int?(this.cntrl.okresO.okresO), this.cbRejestry.SelectedValue.ToString());
			this.tbNazwaRejestru.Text = _fr.nzRejestru;
			this.tbWaluta.Text = _fr.syWaluty;
			// SyRejestru must be set before any report action, since every handler reads the
			// register from the controller, not from the combo.
			this.cntrl.SyRejestru = this.cbRejestry.SelectedValue.ToString();
			this.DajDane();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Reloads the selected register's reports and fills the computed columns. Example:
		/// StanPoczWn 1000, StanPoczMa 200, ObrotyWn 300, ObrotyMa 100 gives BO 800 and WKasie 200
		/// + 800 = 1000.
		/// </summary>
		private void DajDane()
		{
			this.dsObslugaKas.KASARaportyObroty.Clear();
			this.cntrl.DajDane(this.cbRejestry.SelectedValue.ToString(), this.dsObslugaKas);
			foreach (DSObslugaKas.KASARaportyObrotyRow _kasra in this.dsObslugaKas.KASARaportyObroty.Rows)
			{
				_kasra.IloscPoz = _kasra.IloscPozMa + _kasra.IloscPozWn;
				_kasra.WKasie = _kasra.ObrotyWn - _kasra.ObrotyMa;
				// Rows with a non-empty SyAnalObEw get only net turnover in WKasie, and their BO
				// is left as loaded.
				if (string.IsNullOrEmpty(_kasra.SyAnalObEw))
				{
					_kasra.BO = _kasra.StanPoczWn - _kasra.StanPoczMa;
					_kasra.WKasie += _kasra.StanPoczWn - _kasra.StanPoczMa;
				}
			}
		}

		private void FrmObslugaKas_Shown(object sender, EventArgs e)
		{
			// If loading the registers fails, the window closes; otherwise selecting index 0
			// raises SelectedValueChanged, which loads that register's reports.
			if (!new CntrlParamZakEwid(this.upr).DajRejestry(this.ds))
			{
				this.Close();
			}
			else
			{
				this.cbRejestry.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Builds the layout and wires the events: the combo bound to FKRejestry, the grid bound to
		/// bdsObslugaKas, the print datasets, and OK and Anuluj as the Enter and Escape buttons.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			C1.Win.C1List.Style style = new C1.Win.C1List.Style();
			C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
			C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
			C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
			C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
			ComponentResourceManager manager = new ComponentResourceManager(typeof(FrmObslugaKas));
			C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
			C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
			C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
			this.panel2 = new Panel();
			this.tbWaluta = new TextBox();
			this.tbNazwaRejestru = new TextBox();
			this.cbRejestry = new Infra.Formy.InfraC1Combo();
			this.bds = new BindingSource(this.components);
			this.ds = new DSParamZakresuEwidencji();
			this.label2 = new Label();
			this.panel1 = new Panel();
			this.btnZamknijRaport = new Button();
			this.btnDrukuj = new Button();
			this.btnDekretuj = new Button();
			this.btnOtworz = new Button();
			this.btnAnuluj = new Button();
			this.btnOk = new Button();
			this.cbFiltr = new CheckBox();
			this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
			this.menu = new MenuStrip();
			this.parametryMenuItem = new ToolStripMenuItem();
			this.bilansOtwarciaMenuItem = new ToolStripMenuItem();
			this.rodzajeDokumKasyMenuItem = new ToolStripMenuItem();
			this.operacjeDlaWszystkichkasMenuItem = new ToolStripMenuItem();
			this.polecenieWplatyToolStripMenuItem = new ToolStripMenuItem();
			this.bdsObslugaKas = new BindingSource(this.components);
			this.dsObslugaKas = new DSObslugaKas();
			this.panel3 = new Panel();
			this.lblZamknal = new Label();
			this.lblZadekretowal = new Label();
			this.lblOtworzyl = new Label();
			this.repTabelaNazw = new C1.Win.C1Report.C1Report();
			this.repTabelaNumerow = new C1.Win.C1Report.C1Report();
			this.dsRK = new DSRaportKasowy();
			this.repDetale = new C1.Win.C1Report.C1Report();
			this.bdsRK = new BindingSource(this.components);
			this.dgMain = new Infra.Formy.InfraFlexGrid();
			this.panel2.SuspendLayout();
			((ISupportInitialize)this.cbRejestry).BeginInit();
			((ISupportInitialize)this.bds).BeginInit();
			((ISupportInitialize)this.ds).BeginInit();
			this.panel1.SuspendLayout();
			this.menu.SuspendLayout();
			((ISupportInitialize)this.bdsObslugaKas).BeginInit();
			((ISupportInitialize)this.dsObslugaKas).BeginInit();
			this.panel3.SuspendLayout();
			((ISupportInitialize)this.repTabelaNazw).BeginInit();
			((ISupportInitialize)this.repTabelaNumerow).BeginInit();
			((ISupportInitialize)this.dsRK).BeginInit();
			((ISupportInitialize)this.repDetale).BeginInit();
			((ISupportInitialize)this.bdsRK).BeginInit();
			((ISupportInitialize)this.dgMain).BeginInit();
			base.SuspendLayout();
			this.panel2.BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
			this.panel2.BorderStyle = BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.tbWaluta);
			this.panel2.Controls.Add(this.tbNazwaRejestru);
			this.panel2.Controls.Add(this.cbRejestry);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Dock = DockStyle.Top;
			this.panel2.Location = new Point(0, 0x18);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(0x3d2, 0x2f);
			this.panel2.TabIndex = 0x19;
			this.tbWaluta.Location = new Point(0xfc, 11);
			this.tbWaluta.Name = "tbWaluta";
			this.tbWaluta.ReadOnly = true;
			this.tbWaluta.Size = new Size(0x2c, 20);
			this.tbWaluta.TabIndex = 0x201;
			this.tbWaluta.TabStop = false;
			this.tbNazwaRejestru.Location = new Point(0x12e, 11);
			this.tbNazwaRejestru.Name = "tbNazwaRejestru";
			this.tbNazwaRejestru.ReadOnly = true;
			this.tbNazwaRejestru.Size = new Size(0x197, 20);
			this.tbNazwaRejestru.TabIndex = 0x200;
			this.tbNazwaRejestru.TabStop = false;
			this.cbRejestry._NazwaPola = "";
			this.cbRejestry._PierwszaWartosc = -1;
			this.cbRejestry._Wymagane = true;
			this.cbRejestry._WyswietlajBledy = false;
			this.cbRejestry.AddItemSeparator = ';';
			this.cbRejestry.Caption = "";
			this.cbRejestry.CaptionHeight = 0x11;
			this.cbRejestry.CaptionStyle = style;
			this.cbRejestry.CharacterCasing = CharacterCasing.Normal;
			this.cbRejestry.ColumnCaptionHeight = 0x11;
			this.cbRejestry.ColumnFooterHeight = 0x11;
			this.cbRejestry.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
			this.cbRejestry.ContentHeight = 15;
			this.cbRejestry.DataSource = this.bds;
			this.cbRejestry.DeadAreaBackColor = Color.Empty;
			this.cbRejestry.DisplayMember = "SyRejestru";
			this.cbRejestry.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.LeftDown;
			this.cbRejestry.DropDownWidth = 350;
			this.cbRejestry.EditorBackColor = SystemColors.Window;
			this.cbRejestry.EditorFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
			this.cbRejestry.EditorForeColor = SystemColors.WindowText;
			this.cbRejestry.EditorHeight = 15;
			this.cbRejestry.EvenRowStyle = style2;
			this.cbRejestry.ExtendRightColumn = true;
			this.cbRejestry.FooterStyle = style3;
			this.cbRejestry.HeadingStyle = style4;
			this.cbRejestry.HighLightRowStyle = style5;
			this.cbRejestry.Images.Add((Image) manager.GetObject("cbRejestry.Images"));
			this.cbRejestry.ItemHeight = 15;
			this.cbRejestry.KolumnaOpisu = null;
			this.cbRejestry.KontrolkaOpisu = null;
			this.cbRejestry.Location = new Point(0x83, 9);
			this.cbRejestry.MatchEntryTimeout = 0x7d0L;
			this.cbRejestry.MaxDropDownItems = 10;
			this.cbRejestry.MaxLength = 0x7fff;
			this.cbRejestry.MouseCursor = Cursors.Default;
			this.cbRejestry.Name = "cbRejestry";
			this.cbRejestry.NullText = null;
			this.cbRejestry.OddRowStyle = style6;
			this.cbRejestry.ReadOnlyBackColor = SystemColors.Control;
			this.cbRejestry.ReadOnlyForeColor = SystemColors.WindowText;
			this.cbRejestry.RowDivider.Color = Color.DarkGray;
			this.cbRejestry.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
			this.cbRejestry.RowSubDividerColor = Color.WhiteSmoke;
			this.cbRejestry.SelectedStyle = style7;
			this.cbRejestry.Size = new Size(0x73, 0x15);
			this.cbRejestry.Style = style8;
			this.cbRejestry.TabIndex = 0x1fe;
			this.cbRejestry.Text = "cbRejestry";
			this.cbRejestry.ValueMember = "SyRejestru";
			this.cbRejestry.SelectedValueChanged += new EventHandler(this.cbRejestry_SelectedValueChanged);
			this.cbRejestry.PropBag = manager.GetString("cbRejestry.PropBag");
			this.bds.AllowNew = false;
			this.bds.DataMember = "FKRejestry";
			this.bds.DataSource = this.ds;
			this.ds.DataSetName = "DSParamZakresuEwidencji";
			this.ds.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
			this.label2.AutoSize = true;
			this.label2.Location = new Point(0x55, 14);
			this.label2.Name = "label2";
			this.label2.Size = new Size(0x1f, 13);
			this.label2.TabIndex = 0x1ff;
			this.label2.Text = "Kasa";
			this.panel1.BackColor = Color.FromArgb(180, 240, 180);
			this.panel1.BorderStyle = BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.btnZamknijRaport);
			this.panel1.Controls.Add(this.btnDrukuj);
			this.panel1.Controls.Add(this.btnDekretuj);
			this.panel1.Controls.Add(this.btnOtworz);
			this.panel1.Controls.Add(this.btnAnuluj);
			this.panel1.Controls.Add(this.btnOk);
			this.panel1.Controls.Add(this.cbFiltr);
			this.panel1.Controls.Add(this.ifeExtender);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Location = new Point(0, 0x26e);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(0x3d2, 0x30);
			this.panel1.TabIndex = 0x203;
			this.btnZamknijRaport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnZamknijRaport.Location = new Point(0x27b, 11);
			this.btnZamknijRaport.Name = "btnZamknijRaport";
			this.btnZamknijRaport.Size = new Size(0x91, 0x17);
			this.btnZamknijRaport.TabIndex = 0x17;
			this.btnZamknijRaport.Text = "Zamknij raport";
			this.btnZamknijRaport.UseVisualStyleBackColor = true;
			this.btnZamknijRaport.Click += new EventHandler(this.btnZamknijRaport_Click);
			this.btnDrukuj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnDrukuj.Location = new Point(0x1a7, 11);
			this.btnDrukuj.Name = "btnDrukuj";
			this.btnDrukuj.Size = new Size(100, 0x17);
			this.btnDrukuj.TabIndex = 0x16;
			this.btnDrukuj.Text = "Drukuj raport";
			this.btnDrukuj.UseVisualStyleBackColor = true;
			this.btnDrukuj.Click += new EventHandler(this.btnDrukuj_Click);
			this.btnDekretuj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnDekretuj.Location = new Point(0x211, 11);
			this.btnDekretuj.Name = "btnDekretuj";
			this.btnDekretuj.Size = new Size(100, 0x17);
			this.btnDekretuj.TabIndex = 0x15;
			this.btnDekretuj.Text = "Dekretuj raport";
			this.btnDekretuj.UseVisualStyleBackColor = true;
			this.btnDekretuj.Click += new EventHandler(this.btnDekretuj_Click);
			this.btnOtworz.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOtworz.Location = new Point(0x13d, 11);
			this.btnOtworz.Name = "btnOtworz";
			this.btnOtworz.Size = new Size(100, 0x17);
			this.btnOtworz.TabIndex = 20;
			this.btnOtworz.Text = "Otwórz raport";
			this.btnOtworz.UseVisualStyleBackColor = true;
			this.btnOtworz.Click += new EventHandler(this.btnOtworz_Click);
			this.btnAnuluj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnAnuluj.DialogResult = DialogResult.Cancel;
			this.btnAnuluj.Location = new Point(0x380, 11);
			this.btnAnuluj.Name = "btnAnuluj";
			this.btnAnuluj.Size = new Size(0x4b, 0x17);
			this.btnAnuluj.TabIndex = 0x12;
			this.btnAnuluj.Text = "&Anuluj";
			this.btnAnuluj.UseVisualStyleBackColor = true;
			this.btnAnuluj.Click += new EventHandler(this.btnAnuluj_Click);
			this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOk.Location = new Point(0x32f, 11);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(0x4b, 0x17);
			this.btnOk.TabIndex = 0x11;
			this.btnOk.Text = "&OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new EventHandler(this.btnOk_Click);
			this.cbFiltr.AutoSize = true;
			this.cbFiltr.Location = new Point(20, 15);
			this.cbFiltr.Name = "cbFiltr";
			this.cbFiltr.Size = new Size(0x48, 0x11);
			this.cbFiltr.TabIndex = 0x10;
			this.cbFiltr.Text = "Pokaż filtr";
			this.cbFiltr.UseVisualStyleBackColor = true;
			this.cbFiltr.CheckedChanged += new EventHandler(this.cbFiltr_CheckedChanged);
			this.ifeExtender.Location = new Point(12, 0x1a);
			this.ifeExtender.Name = "ifeExtender";
			this.ifeExtender.Size = new Size(0x1be, 0x12);
			this.ifeExtender.SupressKeyEvents = false;
			this.ifeExtender.TabIndex = 15;
			this.ifeExtender.TabStop = false;
			this.menu.Items.AddRange(new ToolStripItem[] { this.parametryMenuItem, this.bilansOtwarciaMenuItem, this.rodzajeDokumKasyMenuItem, this.operacjeDlaWszystkichkasMenuItem });
			this.menu.Location = new Point(0, 0);
			this.menu.Name = "menu";
			this.menu.Size = new Size(0x3d2, 0x18);
			this.menu.TabIndex = 0x204;
			this.menu.Text = "menuStrip1";
			this.parametryMenuItem.Name = "parametryMenuItem";
			this.parametryMenuItem.Size = new Size(0x49, 20);
			this.parametryMenuItem.Text = "Parametry";
			this.parametryMenuItem.Click += new EventHandler(this.parametryMenuItem_Click);
			this.bilansOtwarciaMenuItem.Name = "bilansOtwarciaMenuItem";
			this.bilansOtwarciaMenuItem.Size = new Size(0x62, 20);
			this.bilansOtwarciaMenuItem.Text = "Bilans otwarcia";
			this.bilansOtwarciaMenuItem.Click += new EventHandler(this.bilansOtwarciaMenuItem_Click);
			this.rodzajeDokumKasyMenuItem.Name = "rodzajeDokumKasyMenuItem";
			this.rodzajeDokumKasyMenuItem.Size = new Size(160, 20);
			this.rodzajeDokumKasyMenuItem.Text = "Rodzaje dokumentów kasy";
			this.rodzajeDokumKasyMenuItem.Click += new EventHandler(this.rodzajeDokumKasyMenuItem_Click);
			this.operacjeDlaWszystkichkasMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.polecenieWplatyToolStripMenuItem });
			this.operacjeDlaWszystkichkasMenuItem.Name = "operacjeDlaWszystkichkasMenuItem";
			this.operacjeDlaWszystkichkasMenuItem.Size = new Size(0xa4, 20);
			this.operacjeDlaWszystkichkasMenuItem.Text = "Operacje dla wszystkich kas";
			this.polecenieWplatyToolStripMenuItem.Name = "polecenieWplatyToolStripMenuItem";
			this.polecenieWplatyToolStripMenuItem.Size = new Size(0xa3, 0x16);
			this.polecenieWplatyToolStripMenuItem.Text = "Polecenie wpłaty";
			this.polecenieWplatyToolStripMenuItem.Click += new EventHandler(this.polecenieWplatyToolStripMenuItem_Click);
			this.bdsObslugaKas.DataMember = "KASARaportyObroty";
			this.bdsObslugaKas.DataSource = this.dsObslugaKas;
			this.bdsObslugaKas.CurrentChanged += new EventHandler(this.bdsObslugaKas_CurrentChanged);
			this.dsObslugaKas.DataSetName = "DSObslugaKas";
			this.dsObslugaKas.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
			this.panel3.BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
			this.panel3.BorderStyle = BorderStyle.FixedSingle;
			this.panel3.Controls.Add(this.lblZamknal);
			this.panel3.Controls.Add(this.lblZadekretowal);
			this.panel3.Controls.Add(this.lblOtworzyl);
			this.panel3.Dock = DockStyle.Bottom;
			this.panel3.Location = new Point(0, 0x23d);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(0x3d2, 0x31);
			this.panel3.TabIndex = 0x206;
			this.lblZamknal.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.lblZamknal.AutoSize = true;
			this.lblZamknal.Location = new Point(0x38b, 2);
			this.lblZamknal.Name = "lblZamknal";
			this.lblZamknal.Size = new Size(0x3a, 13);
			this.lblZamknal.TabIndex = 2;
			this.lblZamknal.Text = "lblZamknal";
			this.lblZamknal.TextAlign = ContentAlignment.TopRight;
			this.lblZadekretowal.AutoSize = true;
			this.lblZadekretowal.Location = new Point(3, 0x19);
			this.lblZadekretowal.Name = "lblZadekretowal";
			this.lblZadekretowal.Size = new Size(0x52, 13);
			this.lblZadekretowal.TabIndex = 1;
			this.lblZadekretowal.Text = "lblZadekretowal";
			this.lblOtworzyl.AutoSize = true;
			this.lblOtworzyl.Location = new Point(3, 2);
			this.lblOtworzyl.Name = "lblOtworzyl";
			this.lblOtworzyl.Size = new Size(0x39, 13);
			this.lblOtworzyl.TabIndex = 0;
			this.lblOtworzyl.Text = "lblOtworzyl";
			this.repTabelaNazw.ReportDefinition = manager.GetString("repTabelaNazw.ReportDefinition");
			this.repTabelaNazw.ReportName = "New Report";
			this.repTabelaNumerow.ReportDefinition = manager.GetString("repTabelaNumerow.ReportDefinition");
			this.repTabelaNumerow.ReportName = "New Report";
			this.dsRK.DataSetName = "DSRaportKasowy";
			this.dsRK.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
			this.repDetale.ReportDefinition = manager.GetString("repDetale.ReportDefinition");
			this.repDetale.ReportName = "KASADokumentyNaglowkiReport";
			this.bdsRK.DataMember = "KASADokumentyNaglowki";
			this.bdsRK.DataSource = this.dsRK;
			this.dgMain.AutoSearchDelay = 5.0;
			this.dgMain.ColumnInfo = manager.GetString("dgMain.ColumnInfo");
			this.dgMain.DataSource = this.bdsObslugaKas;
			this.dgMain.Dock = DockStyle.Fill;
			this.dgMain.FiltrIgnorujKolumne = null;
			this.dgMain.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
			this.dgMain.Location = new Point(0, 0x47);
			this.dgMain.Name = "dgMain";
			this.dgMain.OriginalFilter = "";
			this.dgMain.Rows.Count = 2;
			this.dgMain.Rows.DefaultSize = 0x11;
			this.dgMain.Rows.Fixed = 2;
			this.dgMain.Size = new Size(0x3d2, 0x1f6);
			this.dgMain.StyleInfo = manager.GetString("dgMain.StyleInfo");
			this.dgMain.TabIndex = 0x205;
			base.AcceptButton = this.btnOk;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.CancelButton = this.btnAnuluj;
			base.ClientSize = new Size(0x3d2, 670);
			base.Controls.Add(this.dgMain);
			base.Controls.Add(this.panel3);
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.panel2);
			base.Controls.Add(this.menu);
			base.Name = "FrmObslugaKas";
			this.Text = "Obsługa kas";
			base.Shown += new EventHandler(this.FrmObslugaKas_Shown);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((ISupportInitialize)this.cbRejestry).EndInit();
			((ISupportInitialize)this.bds).EndInit();
			((ISupportInitialize)this.ds).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.menu.ResumeLayout(false);
			this.menu.PerformLayout();
			((ISupportInitialize)this.bdsObslugaKas).EndInit();
			((ISupportInitialize)this.dsObslugaKas).EndInit();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			((ISupportInitialize)this.repTabelaNazw).EndInit();
			((ISupportInitialize)this.repTabelaNumerow).EndInit();
			((ISupportInitialize)this.dsRK).EndInit();
			((ISupportInitialize)this.repDetale).EndInit();
			((ISupportInitialize)this.bdsRK).EndInit();
			((ISupportInitialize)this.dgMain).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Passes the register shown in the combo to the controller; the grid is not reloaded
		/// afterwards.
		/// </summary>
		private void parametryMenuItem_Click(object sender, EventArgs e)
		{
			this.cntrl.ParametryKas(this.cbRejestry.SelectedValue.ToString());
		}

		private void polecenieWplatyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Runs for all registers through the controller; nothing here depends on the selected
			// register or row.
			this.cntrl.PolecenieWplaty(this);
		}

		private void rodzajeDokumKasyMenuItem_Click(object sender, EventArgs e)
		{
			this.cntrl.RodzajeDokumKas(this.cbRejestry.SelectedValue.ToString());
		}

		private void Wprowadzanie(KASARaportyObroty raport)
		{
			// The caller reloads the grid afterwards, since entry can change counts and turnover.
			this.cntrl.Wprowadzanie(raport, this);
		}

	}
}
