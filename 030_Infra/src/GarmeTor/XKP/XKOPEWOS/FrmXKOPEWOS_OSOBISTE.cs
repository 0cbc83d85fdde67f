/*
 * Shows and edits the personal data of the person chosen in the base window: parents' names,
 * maiden names, place of birth, citizenship, nationality, marital status and occupation code, plus
 * read-only education fields. The data lives in the dataset held by cntrlOsobiste.CntrlXKOPEWOS.
 * WczytanieDanychWybranejOsoby reloads that dataset, moves bdsKPKOP to the row of WybranaOsoba,
 * and copies the row into the editable controls. The window switches between viewing and editing
 * through TrybPracyOkna, and TrybReadOnlyZmiana applies the TrybReadOnly state to fields and
 * buttons. Saving validates the form, writes the controls into a KPKOP and passes it to
 * cntrlOsobiste.Modyfikuj.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki.KPSlRozne.Logika;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using System.Reflection;
using Infra.Tekstowe;
using System.Linq;
using Infra.Formy;
using Infra.KP.Slowniki.KPSlRozne.Model;
using Infra.KP.Properties;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
	/// <summary>
	/// Formularz kontrolki danych personalnych oraz identyfikacyjnych.
	/// </summary>
	public class FrmXKOPEWOS_OSOBISTE : OknoWybranaOsobaXKOP
	{
		/// <summary>
		/// Controller passed to the second constructor; it supplies the dataset, the operator's
		/// permissions and the code lookups. It stays null when the parameterless constructor is
		/// used, so most methods here need an instance built with the second constructor.
		/// </summary>
		private CtrlXKOPEWOS_OSOBISTE cntrlOsobiste;

		#region Konstruktory
		public FrmXKOPEWOS_OSOBISTE()
		{
			InitializeComponent();
			infraFormExtender.ExtendForm();
		}

		public FrmXKOPEWOS_OSOBISTE(CtrlXKOPEWOS_OSOBISTE cntrlOsobiste)
			: base(cntrlOsobiste)
		{
			InitializeComponent();
			infraFormExtender.ExtendForm();
			// Sets the occupation control's CzlonPrzed to the same dictionary symbol that
			// pskKodZawoduWykon_OnSzukajClick later searches.
			pskKodZawoduWykon.CzlonPrzed = XKPConst.KPSlRozneSymbSlowKodZawodu;
			this.cntrlOsobiste = cntrlOsobiste;
			XKOPEWOSDataSet ewosdataset = cntrlOsobiste.CntrlXKOPEWOS.EWOSDataSet;
			// Moves bdsKPKOP from the designer's local dataset to the controller's dataset.
			// bdsWykszt uses bdsKPKOP as its source through the KPKOP_KPKOPWykszt relation, so it
			// follows this switch.
			bdsKPKOP.DataSource = ewosdataset;
			// Keeps only education rows with a non-empty learned-occupation code and
			// CzyZawodWykonywany = 1. A row with code '' is dropped, and so is a row with a code
			// but flag 0.
			bdsWykszt.Filter = ewosdataset.KPKOPWykszt.KodZawoduWyuczColumn.ColumnName + " <> '' AND " +
				ewosdataset.KPKOPWykszt.CzyZawodWykonywanyColumn.ColumnName + " = 1";
			bdsPanstwa.DataSource = ewosdataset;
			// Must run after cntrlOsobiste is assigned, because OdswiezNarodowosci reads it.
			OdswiezNarodowosci();
		}
		#endregion

		#region Właściwości (Props)

		/// <summary>
		/// Opens the window in ModifyOrAdd mode.
		/// </summary>
		public override void OtworzOknoDoEdycji(Form oknowywolujace)
		{
			OtworzOknoDoEdycji(oknowywolujace, TrybPracyOknaEnum.ModifyOrAdd);
		}

		/// <summary>
		/// Converts the current bdsKPKOP row into a KPKOP, or returns null when there is no current
		/// row. WypelnijKontrolkiDanymiOsoby and btnZapisz_Click use the result without a null
		/// check, so they need a current row.
		/// </summary>
		public KPKOP WybranyKPKOP
		{
			get
			{
				KPKOP wybranyKPKOP = null;
				if (bdsKPKOP.Current != null)
					wybranyKPKOP = KPKOP.DataRow2KPKOP((XKOPEWOSDataSet.KPKOPRow)
						((DataRowView)bdsKPKOP.Current).Row);
				return wybranyKPKOP;
			}
		}
		#endregion

		#region Metody prywatne
		/// <summary>
		/// Sets the mode, reloads the person's data, and merges the menu into the caller's menu.
		/// Setting AllowMerge to false afterwards means later calls skip the merge. A hidden window
		/// is shown owned by the caller; a visible one is only activated.
		/// </summary>
		private void OtworzOknoDoEdycji(Form oknowywolujace,
				TrybPracyOknaEnum trybpracyokna)
		{
			TrybPracyOkna = trybpracyokna;
			WczytanieDanychWybranejOsoby();
			if (MainMenuStrip != null)
			{
				if (MainMenuStrip.AllowMerge != false)
					ToolStripManager.Merge((ToolStrip)oknowywolujace.MainMenuStrip, MainMenuStrip);
				MainMenuStrip.AllowMerge = false;
			}
			if (Visible)
				Activate();
			else
				Show(oknowywolujace);
		}

		/// <summary>
		/// Wypełnia podpowiedziami używane w kontrolce pole 'Stan cywilny'.
		/// </summary>
		private void OdswiezListePodpowiedzi()
		{
			//Wypełnienie podpowiedziami 'Stan cywilny'.
			try
			{
				// Loads the marital-status dictionary into a fresh dataset and collects each row's
				// Nazwa for autocomplete. Clear before AddRange stops repeated refreshes from
				// duplicating the entries. Any failure is swallowed, which leaves the previous
				// suggestions in place.
				DSKPSlRozne dskpslrozneStanCywilny = new DSKPSlRozne();
				new CntrlKPSlRozne(cntrlOsobiste.CntrlXKOPEWOS.UprawnieniaOperatora).
					DajKPSlRozne(XKPConst.KPSlRozneSymbSlowStanCywilny, dskpslrozneStanCywilny);
				string[] nazwyStanowCywilnych = dskpslrozneStanCywilny.KPSlRozne.Cast<
					DSKPSlRozne.KPSlRozneRow>().Select(row => row.Nazwa).ToArray();
				txtStanCywilny.PoleTekstowe.AutoCompleteCustomSource.Clear();
				txtStanCywilny.PoleTekstowe.AutoCompleteCustomSource.AddRange(nazwyStanowCywilnych);
			}
			catch
			{
				/*Nieudane. Zapewne to brak uprawnień jest przyczyną nieudanej próby.*/
			}
		}

		/// <summary>
		/// Returns true when the dictionary gives a code for the typed name, and false when the
		/// lookup returns null.
		/// </summary>
		private bool CzyPodanyStanCywilnyIstnieje()
		{
			CntrlKPSlRozne cntrlKPSlRozne = new CntrlKPSlRozne
				(cntrlOsobiste.CntrlXKOPEWOS.UprawnieniaOperatora);
			if (cntrlKPSlRozne.DajKodDlaNazwyKPSlRozne(
					XKPConst.KPSlRozneSymbSlowStanCywilny, txtStanCywilny.Text) != null)
				return true;
			return false;
		}

		/// <summary>
		/// Adds the typed text to the marital-status dictionary. Exceptions reach
		/// txtStanCywilny_DodajClick, which reports them.
		/// </summary>
		private void DopiszStanCywilny()
		{
			CntrlKPSlRozne cntrlKPSlRozne = new CntrlKPSlRozne
				(cntrlOsobiste.CntrlXKOPEWOS.UprawnieniaOperatora);

			cntrlKPSlRozne.DopiszKPSlRozneSzybko
				(XKPConst.KPSlRozneSymbSlowStanCywilny, txtStanCywilny.Text);
		}

		/// <summary>
		/// Remembers the selected code, reloads dsNarodowosc (the source behind bdsNarodowosc and
		/// cmbNarodowosc), then restores that code. With no previous code, SelectedIndex -1 keeps
		/// the reloaded list from preselecting a row.
		/// </summary>
		private void OdswiezNarodowosci()
		{
			string wybranaNarodowosc = cmbNarodowosc.SelectedValue as string;
			cntrlOsobiste.OdswiezNarodowosci(dsNarodowosc);
			if (!string.IsNullOrEmpty(wybranaNarodowosc))
				cmbNarodowosc.SelectedValue = wybranaNarodowosc;
			else
				cmbNarodowosc.SelectedIndex = -1;
		}
		#endregion

		#region Metody publiczne
		public override void WczytanieDanychWybranejOsoby()
		{
			// Binding of the filtered education list stays suspended while the dataset is reloaded
			// and bdsKPKOP is repositioned; it is resumed and refreshed below.
			bdsWykszt.SuspendBinding();
			cntrlOsobiste.WczytanieDanychWybranejOsobyDataSet();
			XKOP wybXKOP = cntrlOsobiste.WybranyXKOP;
			if (wybXKOP != null)
			{
				nrewidTextBox.Text = wybXKOP.nrEwid.ToString();
				imie1TextBox.Text = wybXKOP.imie1;
				imie2TextBox.Text = wybXKOP.imie2;
				nazwiskoTextBox.Text = wybXKOP.nazwisko;
			}

			XKOPEWOSDataSet.KPKOPDataTable kpkopDataTable = ((XKOPEWOSDataSet)bdsKPKOP.DataSource).KPKOP;
			// Linear search that stops at the first row whose NrEwid matches. If nothing matches,
			// Position keeps its previous value.
			for (int i = 0; i < kpkopDataTable.Count; i++)
			{
				if (kpkopDataTable[i].NrEwid == WybranaOsoba.NrEwid)
				{
					bdsKPKOP.Position = i;
					break;
				}
			}
			bdsWykszt.ResumeBinding();
			bdsWykszt.ResetBindings(false);
			WypelnijKontrolkiDanymiOsoby();
		}

		private void WypelnijKontrolkiDanymiOsoby()
		{
			// These fields are copied by hand, not data-bound, so edits stay in the controls until
			// Zapisz writes them back and Anuluj can restore them from the row.
			KPKOP DaneOsobowe = WybranyKPKOP;

			txtImieOjca.Text = DaneOsobowe.imieOjca;
			txtImieMatki.Text = DaneOsobowe.imieMatki;
			txtNazwiskoRodoweMatki.Text = DaneOsobowe.nazRodMatki;
			txtNazwiskoRodowe.Text = DaneOsobowe.nazRodowe;
			txtMiejsceUrodzenia.Text = DaneOsobowe.miejsceUrodz;
			// An empty code clears the selection rather than assigning a value that no list item
			// matches.
			if (string.IsNullOrEmpty(DaneOsobowe.obywKraj))
				cmbKrajObywatelstwa.SelectedIndex = -1;
			else
				cmbKrajObywatelstwa.SelectedValue = DaneOsobowe.obywKraj;
			if (string.IsNullOrEmpty(DaneOsobowe.narodowosc))
				cmbNarodowosc.SelectedIndex = -1;
			else
				cmbNarodowosc.SelectedValue = DaneOsobowe.narodowosc;
			txtStanCywilny.Text = DaneOsobowe.stanCyw;
			pskKodZawoduWykon.Text = DaneOsobowe.kodZawoduWykon;

			// Clears error marks that assigning the values may have raised.
			UkryjBledyKontrolek();
		}

		private void UkryjBledyKontrolek()
		{
			txtImieOjca._ClearErrors();
			txtImieMatki._ClearErrors();
			cmbNarodowosc._ClearErrors();
			txtStanCywilny._ClearErrors();
			cmbKrajObywatelstwa._ClearErrors();
			pskKodZawoduWykon._ClearErrors();
		}

		public override void TrybReadOnlyZmiana()
		{
			bool czytylko = TrybReadOnly;

			txtImieOjca.ReadOnly = czytylko;
			txtImieMatki.ReadOnly = czytylko;
			txtNazwiskoRodoweMatki.ReadOnly = czytylko;
			txtNazwiskoRodowe.ReadOnly = czytylko;
			txtMiejsceUrodzenia.ReadOnly = czytylko;
			cmbKrajObywatelstwa.ReadOnly = czytylko;
			cmbNarodowosc.ReadOnly = czytylko;
			txtStanCywilny.ReadOnly = czytylko;
			pskKodZawoduWykon.ReadOnly = czytylko;

			// Zmień is enabled only when viewing; Zapisz and Anuluj are enabled only when editing.
			btnZmien.Enabled = czytylko;
			btnAnuluj.Enabled = !czytylko;
			btnZapisz.Enabled = !czytylko;

			// Required checks apply only while editing.
			cmbKrajObywatelstwa._Wymagane = !czytylko;
			pskKodZawoduWykon.Wymagane = !czytylko;

			// Must follow the button settings above, so that missing permission can turn all three
			// buttons off again.
			WylaczPrzyciskiBezUprawnien();
			if (!czytylko)
			{
				txtImieOjca.Select();
				// On entering edit mode with no citizenship chosen, tries to preselect "PL"; if
				// that value cannot be set, the exception is ignored.
				if (cmbKrajObywatelstwa.SelectedIndex < 0)
				{
					try{ cmbKrajObywatelstwa.SelectedValue = "PL"; }
					catch { }
				}
			}
			else
				btnZmien.Select();
			UkryjBledyKontrolek();
		}

		private void WylaczPrzyciskiBezUprawnien()
		{
			// Tests the operator's permission for the KP / EWOSOB / PERSONAL / ZMIANA function.
			if (!cntrlOsobiste.CntrlXKOPEWOS.UprawnieniaOperatora.CzyUprawniony
					(
						"KP",
						"EWOSOB",
						"PERSONAL",
						"ZMIANA"
					)
				)
			{
				btnZmien.Enabled = false;
				btnZapisz.Enabled = false;
				btnAnuluj.Enabled = false;
			}
		}
		#endregion

		#region EventHandlery
		private void FrmXKOPEWOS_OSOBISTE_Load(object sender, EventArgs e)
		{
			OdswiezListePodpowiedzi();
		}

		/// <summary>
		/// Shown fires after the first display, so the first opening ends in read-only mode even
		/// when OtworzOknoDoEdycji set ModifyOrAdd.
		/// </summary>
		private void FrmXKOPEWOS_OSOBISTE_Shown(object sender, EventArgs e)
		{
			TrybPracyOkna = TrybPracyOknaEnum.ReadOnly;
			UkryjBledyKontrolek();
		}

		/// <summary>
		/// Replaces the bound education code with its description for display only; the row still
		/// holds the code.
		/// </summary>
		private void txtPoziomWykszt_BindingFormatting(object sender, ConvertEventArgs e)
		{
			string opis = cntrlOsobiste.DajOpisKodWykszt(e.Value as string);
			e.Value = opis;
		}

		private void txtZawodWyucz_BindingFormatting(object sender, ConvertEventArgs e)
		{
			string opis = cntrlOsobiste.DajOpisKodZawodu(e.Value as string);
			e.Value = opis;
		}

		/// <summary>
		/// Refreshes the nationalities after the picker closes, in case entries were added there.
		/// When something was chosen its code is selected; otherwise the selection restored by
		/// OdswiezNarodowosci stays.
		/// </summary>
		private void cmbNarodowosc_BtnSzukajClick(object sender, EventArgs e)
		{
			Uprawnienia uprawnieniaOperatora = cntrlOsobiste.CntrlXKOPEWOS.UprawnieniaOperatora;
			CntrlKPSlRozne cntrlKPSlRozne = new CntrlKPSlRozne(uprawnieniaOperatora);
			CntrlFrmKPSlRozne cntrlFrmKPSlRozne = new CntrlFrmKPSlRozne(uprawnieniaOperatora, cntrlKPSlRozne);
			Infra.KP.Dziedzinowa.KPSlRozne kpslrozneWybrany = cntrlFrmKPSlRozne.PokazSlownikZWyborem
				(
					XKPConst.KPSlRozneSymbSlowNarodowosc,
					this
				);
			OdswiezNarodowosci();
			if (kpslrozneWybrany != null)
				cmbNarodowosc.SelectedValue = kpslrozneWybrany.kod;
		}

		/// <summary>
		/// Skips empty text and text whose first character is (char)0. Suggestions are refreshed
		/// only when adding succeeded; on failure a dialog shows the exception.
		/// </summary>
		private void txtStanCywilny_DodajClick(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(txtStanCywilny.Text)
				&& txtStanCywilny.Text[0] != (Char)0)
			{
				bool powodzenieDopisania = false;
				try
				{
					DopiszStanCywilny();
					powodzenieDopisania = true;
				}
				catch (Exception ex)
				{
					OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
				}
				if (powodzenieDopisania)
					OdswiezListePodpowiedzi();
			}
		}

		/// <summary>
		/// Opens the tree picker with the current text. Suggestions are refreshed whether or not a
		/// value was chosen.
		/// </summary>
		private void txtStanCywilny_SzukajClick(object sender, EventArgs e)
		{
			Uprawnienia uprawnieniaOperatora = cntrlOsobiste.CntrlXKOPEWOS.UprawnieniaOperatora;
			CntrlKPSlRozne cntrlKPSlRozne = new CntrlKPSlRozne(uprawnieniaOperatora);
			CntrlFrmKPSlRozneTree cntrlFrmKPSlRozneTree = new CntrlFrmKPSlRozneTree(uprawnieniaOperatora, cntrlKPSlRozne);
			string wybranyStan = cntrlFrmKPSlRozneTree.PokazDrzewo
				(
					XKPConst.KPSlRozneSymbSlowStanCywilny,
					txtStanCywilny.Text,
					this
				);
			if (wybranyStan != null)
				txtStanCywilny.Text = wybranyStan;
			OdswiezListePodpowiedzi();
		}

		/// <summary>
		/// A name that is missing from the dictionary gives only a non-critical message.
		/// </summary>
		private void txtStanCywilny__CustomValidation(object sender, CustomValidationEventArgs e)
		{
			if (!string.IsNullOrEmpty(txtStanCywilny.Text)
				&& txtStanCywilny.Text[0] != (Char)0 && !CzyPodanyStanCywilnyIstnieje())
			{
				e.ErrorMessage = "Podany stan cywilny nie istnieje w słowniku. Może warto go dodać (nie jest to wymagane).";
				e.CriticalError = false;
			}
		}

		private void cmbKrajObywatelstwa_BtnSzukajClick(object sender, EventArgs e)
		{
			Uprawnienia uprawnieniaOperatora = cntrlOsobiste.CntrlXKOPEWOS.UprawnieniaOperatora;
			XPanstwa xpanstwo = CntrlXPanstwa.DajUchwyt(uprawnieniaOperatora).Szukaj(this);
			// The current selection is read before OdswiezPanstwa reloads the country list, so it
			// can be restored when the search returns nothing.
			string KrajZPoprzedniegoWyboru = cmbKrajObywatelstwa.SelectedValue as string;
			cntrlOsobiste.OdswiezPanstwa();
			if (xpanstwo != null)
			{
				cmbKrajObywatelstwa.SelectedValue = xpanstwo.syKraj;
				cmbKrajObywatelstwa._ClearErrors();
			}
			else
				cmbKrajObywatelstwa.SelectedValue = KrajZPoprzedniegoWyboru;
		}

		/// <summary>
		/// Finds the sender's ReadOnly property by reflection and sets TabStop to its inverse, so
		/// read-only fields drop out of the tab order. A sender without that property is left
		/// unchanged.
		/// </summary>
		private void control_ReadOnlyChanged(object sender, EventArgs e)
		{
			Control control = sender as Control;
			PropertyInfo readOnlyProp = control.GetType().GetProperty("ReadOnly");
			if (readOnlyProp != null)
			{
				bool readOnlyValue = (bool)readOnlyProp.GetValue(control, null);
				control.TabStop = !readOnlyValue;
			}
		}

		private void pskKodZawoduWykon_OnSzukajClick(object sender, EventArgs args)
		{
			// An empty text is passed to the picker as null, not as an empty pattern.
			string wzorzec = null;
			if (!string.IsNullOrEmpty(pskKodZawoduWykon.Text))
				wzorzec = pskKodZawoduWykon.Text;

			Uprawnienia uprawnieniaOperatora = cntrlOsobiste.CntrlXKOPEWOS.UprawnieniaOperatora;
			string symbol = XKPConst.KPSlRozneSymbSlowKodZawodu;
			CntrlKPSlRozne cntrlKPSlRozne = new CntrlKPSlRozne(uprawnieniaOperatora);
			CntrlFrmKPSlRozne cntrlFrmKPSlRozne = new CntrlFrmKPSlRozne(uprawnieniaOperatora, cntrlKPSlRozne);
			Infra.KP.Dziedzinowa.KPSlRozne kpslrozne = cntrlFrmKPSlRozne.PokazSlownikZWyborem
				(
					symbol,
					wzorzec,
					this
				);
			if (kpslrozne != null)
				pskKodZawoduWykon.Text = kpslrozne.kod;
		}

		/// <summary>
		/// Blocks only user-initiated closing while editing; other close reasons are not cancelled.
		/// </summary>
		private void FrmXKOPEWOS_OSOBISTE_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing && !TrybReadOnly)
			{
				OknaDialogowe.WarningSzablon("Okno danych osobistych znajduje się w trybie wprowadzania " +
					"zmian. Proszę dokńczyć rozpoczęte czynności.", "Uwaga", this);
				e.Cancel = true;
			}
		}

		private void btnZmien_Click(object sender, EventArgs e)
		{
			TrybPracyOkna = TrybPracyOknaEnum.ModifyOrAdd;
		}

		/// <summary>
		/// Saves only when the whole form validates. A missing nationality is stored as an empty
		/// string. After a successful save the window returns to read-only; on failure it stays in
		/// edit mode with the user's values.
		/// </summary>
		private void btnZapisz_Click(object sender, EventArgs e)
		{
			if (InfraFormExtender.Validate(this))
			{
				string wybranaNarodowosc = cmbNarodowosc.SelectedValue as string;

				KPKOP zmienioneDaneOsobowe = WybranyKPKOP;
				zmienioneDaneOsobowe.imieOjca	= txtImieOjca.Text;
				zmienioneDaneOsobowe.imieMatki	= txtImieMatki.Text;
				zmienioneDaneOsobowe.nazRodMatki	= txtNazwiskoRodoweMatki.Text;
				zmienioneDaneOsobowe.nazRodowe	= txtNazwiskoRodowe.Text;
				zmienioneDaneOsobowe.miejsceUrodz	= txtMiejsceUrodzenia.Text;
				zmienioneDaneOsobowe.obywKraj	= (string)cmbKrajObywatelstwa.SelectedValue;
				zmienioneDaneOsobowe.narodowosc = wybranaNarodowosc == null ? string.Empty : wybranaNarodowosc;
				zmienioneDaneOsobowe.stanCyw	= txtStanCywilny.Text;
				zmienioneDaneOsobowe.kodZawoduWykon = pskKodZawoduWykon.Text;

				try
				{
					cntrlOsobiste.Modyfikuj(zmienioneDaneOsobowe);
					TrybPracyOkna = TrybPracyOknaEnum.ReadOnly;
				}
				catch (BrakUprawnienException)
				{
					OknaDialogowe.BrakUprawnieniaDoFunkcji();
				}
				catch (Exception ex)
				{
					OknaDialogowe.ModyfikacjaNiePowiodlaSie(FindForm(), ex);
				}
			}
		}

		/// <summary>
		/// Leaves edit mode and reloads the controls from the current row, discarding edits.
		/// </summary>
		private void btnAnuluj_Click(object sender, EventArgs e)
		{
			TrybPracyOkna = TrybPracyOknaEnum.ReadOnly;
			WypelnijKontrolkiDanymiOsoby();
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The local xkopewosDataSet backs bdsKPKOP and bdsPanstwa until the
		/// second constructor rebinds them to the controller's dataset.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			groupBox1 = new System.Windows.Forms.GroupBox();
			txtNazwiskoRodoweMatki = new Infra.Formy.InfraTextBox();
			txtImieMatki = new Infra.Formy.InfraTextBox();
			txtImieOjca = new Infra.Formy.InfraTextBox();
			label3 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			groupBox2 = new System.Windows.Forms.GroupBox();
			pskKodZawoduWykon = new Infra.Formy.ProstySlownikKontrolka();
			cmbNarodowosc = new Infra.Formy.InfraCombo();
			bdsNarodowosc = new System.Windows.Forms.BindingSource(components);
			dsNarodowosc = new Infra.KP.Slowniki.KPSlRozne.Model.DSKPSlRozne();
			cmbKrajObywatelstwa = new Infra.Formy.InfraCombo();
			bdsPanstwa = new System.Windows.Forms.BindingSource(components);
			txtStanCywilny = new Infra.Formy.InfraDopisywanieTextBox();
			txtZawodWyucz = new Infra.Formy.InfraTextBox();
			bdsKPKOP = new System.Windows.Forms.BindingSource(components);
			txtTytulNaukowy = new Infra.Formy.InfraTextBox();
			txtPoziomWykszt = new Infra.Formy.InfraTextBox();
			txtMiejsceUrodzenia = new Infra.Formy.InfraTextBox();
			txtNazwiskoRodowe = new Infra.Formy.InfraTextBox();
			label12 = new System.Windows.Forms.Label();
			label11 = new System.Windows.Forms.Label();
			label10 = new System.Windows.Forms.Label();
			label9 = new System.Windows.Forms.Label();
			label8 = new System.Windows.Forms.Label();
			label7 = new System.Windows.Forms.Label();
			label6 = new System.Windows.Forms.Label();
			label5 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			bdsKPSlRozneZawody = new System.Windows.Forms.BindingSource(components);
			dsKPSlRozneZawody = new Infra.KP.Slowniki.KPSlRozne.Model.DSKPSlRozne();
			panel1 = new System.Windows.Forms.Panel();
			panel2 = new System.Windows.Forms.Panel();
			label13 = new System.Windows.Forms.Label();
			btnAnuluj = new System.Windows.Forms.Button();
			btnZapisz = new System.Windows.Forms.Button();
			btnZmien = new System.Windows.Forms.Button();
			bdsWykszt = new System.Windows.Forms.BindingSource(components);
			XKOPEWOSDataSet xkopewosDataSet = new XKOPEWOSDataSet();
			groupNazwiskoImiona.SuspendLayout();
			toolStripContainer.ContentPanel.SuspendLayout();
			toolStripContainer.SuspendLayout();
			panelNazwiskoImiona.SuspendLayout();
			panelFormularz.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(bindingsourceWybraneOsoby)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xkopewosDataSet)).BeginInit();
			groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(txtNazwiskoRodoweMatki)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(txtImieMatki)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(txtImieOjca)).BeginInit();
			groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(bdsNarodowosc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dsNarodowosc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(bdsPanstwa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(txtZawodWyucz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(bdsKPKOP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(txtTytulNaukowy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(txtPoziomWykszt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(txtMiejsceUrodzenia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(txtNazwiskoRodowe)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(bdsKPSlRozneZawody)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dsKPSlRozneZawody)).BeginInit();
			panel1.SuspendLayout();
			panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(bdsWykszt)).BeginInit();
			SuspendLayout();
			// 
			// groupNazwiskoImiona
			// 
			groupNazwiskoImiona.Size = new System.Drawing.Size(533, 100);
			// 
			// toolStripContainer.ContentPanel
			// 
			toolStripContainer.ContentPanel.Size = new System.Drawing.Size(533, 569);
			toolStripContainer.Size = new System.Drawing.Size(533, 569);
			// 
			// panelNazwiskoImiona
			// 
			panelNazwiskoImiona.Size = new System.Drawing.Size(533, 100);
			// 
			// panelFormularz
			// 
			panelFormularz.Controls.Add(panel1);
			panelFormularz.Controls.Add(panel2);
			panelFormularz.Size = new System.Drawing.Size(533, 469);
			panelFormularz.Controls.SetChildIndex(panel2, 0);
			panelFormularz.Controls.SetChildIndex(infraFormExtender, 0);
			panelFormularz.Controls.SetChildIndex(panel1, 0);
			// 
			// xkopewosDataSet
			// 
			xkopewosDataSet.DataSetName = "XKOPEWOSDataSet";
			xkopewosDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(txtNazwiskoRodoweMatki);
			groupBox1.Controls.Add(txtImieMatki);
			groupBox1.Controls.Add(txtImieOjca);
			groupBox1.Controls.Add(label3);
			groupBox1.Controls.Add(label2);
			groupBox1.Controls.Add(label1);
			groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			groupBox1.Location = new System.Drawing.Point(8, 8);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(517, 103);
			groupBox1.TabIndex = 1;
			groupBox1.TabStop = false;
			groupBox1.Text = "Dane dotyczące rodziców";
			// 
			// txtNazwiskoRodoweMatki
			// 
			txtNazwiskoRodoweMatki._ErrorText = "Proszę wypełnić poprawną wartością.";
			txtNazwiskoRodoweMatki._NazwaPola = "Nazwisko rodowe matki";
			txtNazwiskoRodoweMatki._PoleWymagane = false;
			txtNazwiskoRodoweMatki._PowiekszajPierwszaLitere = true;
			txtNazwiskoRodoweMatki.EditMask = null;
			txtNazwiskoRodoweMatki.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			txtNazwiskoRodoweMatki.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			txtNazwiskoRodoweMatki.ErrorInfo.ShowErrorMessage = false;
			txtNazwiskoRodoweMatki.Location = new System.Drawing.Point(146, 71);
			txtNazwiskoRodoweMatki.MaxLength = 50;
			txtNazwiskoRodoweMatki.Name = "txtNazwiskoRodoweMatki";
			txtNazwiskoRodoweMatki.NullText = null;
			txtNazwiskoRodoweMatki.Size = new System.Drawing.Size(347, 20);
			txtNazwiskoRodoweMatki.TabIndex = 5;
			txtNazwiskoRodoweMatki.Tag = null;
			txtNazwiskoRodoweMatki.Value = "";
			txtNazwiskoRodoweMatki.ReadOnlyChanged += new System.EventHandler(control_ReadOnlyChanged);
			// 
			// txtImieMatki
			// 
			txtImieMatki._ErrorText = "Proszę wypełnić poprawną wartością.";
			txtImieMatki._NazwaPola = "Imię matki";
			txtImieMatki._PoleWymagane = false;
			txtImieMatki._PowiekszajPierwszaLitere = true;
			txtImieMatki.EditMask = null;
			txtImieMatki.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			txtImieMatki.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			txtImieMatki.ErrorInfo.ShowErrorMessage = false;
			txtImieMatki.Location = new System.Drawing.Point(146, 45);
			txtImieMatki.MaxLength = 15;
			txtImieMatki.Name = "txtImieMatki";
			txtImieMatki.NullText = null;
			txtImieMatki.Size = new System.Drawing.Size(347, 20);
			txtImieMatki.TabIndex = 3;
			txtImieMatki.Tag = null;
			txtImieMatki.Value = "";
			txtImieMatki.ReadOnlyChanged += new System.EventHandler(control_ReadOnlyChanged);
			// 
			// txtImieOjca
			// 
			txtImieOjca._ErrorText = "Proszę wypełnić poprawną wartością.";
			txtImieOjca._NazwaPola = "Imię ojca";
			txtImieOjca._PoleWymagane = false;
			txtImieOjca._PowiekszajPierwszaLitere = true;
			txtImieOjca.EditMask = null;
			txtImieOjca.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			txtImieOjca.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			txtImieOjca.ErrorInfo.ShowErrorMessage = false;
			txtImieOjca.Location = new System.Drawing.Point(146, 19);
			txtImieOjca.MaxLength = 15;
			txtImieOjca.Name = "txtImieOjca";
			txtImieOjca.NullText = null;
			txtImieOjca.Size = new System.Drawing.Size(347, 20);
			txtImieOjca.TabIndex = 1;
			txtImieOjca.Tag = null;
			txtImieOjca.Value = "";
			txtImieOjca.ReadOnlyChanged += new System.EventHandler(control_ReadOnlyChanged);
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(11, 74);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(126, 13);
			label3.TabIndex = 4;
			label3.Text = "Nazwisko rodowe matki*:";
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(11, 48);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(57, 13);
			label2.TabIndex = 2;
			label2.Text = "Imię matki:";
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(11, 22);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(52, 13);
			label1.TabIndex = 0;
			label1.Text = "Imię ojca:";
			// 
			// groupBox2
			// 
			groupBox2.Controls.Add(pskKodZawoduWykon);
			groupBox2.Controls.Add(cmbNarodowosc);
			groupBox2.Controls.Add(cmbKrajObywatelstwa);
			groupBox2.Controls.Add(txtStanCywilny);
			groupBox2.Controls.Add(txtZawodWyucz);
			groupBox2.Controls.Add(txtTytulNaukowy);
			groupBox2.Controls.Add(txtPoziomWykszt);
			groupBox2.Controls.Add(txtMiejsceUrodzenia);
			groupBox2.Controls.Add(txtNazwiskoRodowe);
			groupBox2.Controls.Add(label12);
			groupBox2.Controls.Add(label11);
			groupBox2.Controls.Add(label10);
			groupBox2.Controls.Add(label9);
			groupBox2.Controls.Add(label8);
			groupBox2.Controls.Add(label7);
			groupBox2.Controls.Add(label6);
			groupBox2.Controls.Add(label5);
			groupBox2.Controls.Add(label4);
			groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			groupBox2.Location = new System.Drawing.Point(8, 111);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new System.Drawing.Size(517, 315);
			groupBox2.TabIndex = 2;
			groupBox2.TabStop = false;
			groupBox2.Text = "Dane dotyczące osoby";
			// 
			// pskKodZawoduWykon
			// 
			pskKodZawoduWykon._MaskaInfra = false;
			pskKodZawoduWykon._NazwaPola = "Zawód wykonywany";
			pskKodZawoduWykon.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			pskKodZawoduWykon.CzlonPo = "";
			pskKodZawoduWykon.CzlonPrzed = "";
			pskKodZawoduWykon.EditMask = null;
			pskKodZawoduWykon.EditorBackColor = System.Drawing.SystemColors.Window;
			pskKodZawoduWykon.KlasaDziedzinowa = "Infra.KP.Dziedzinowa.KPSlRozne";
			pskKodZawoduWykon.Location = new System.Drawing.Point(146, 230);
			pskKodZawoduWykon.MaxLength = 7;
			pskKodZawoduWykon.Name = "pskKodZawoduWykon";
			pskKodZawoduWykon.NullText = null;
			pskKodZawoduWykon.PlikDLL = "kpnet.dll";
			pskKodZawoduWykon.Size = new System.Drawing.Size(344, 20);
			pskKodZawoduWykon.StosunekDlugosci = 2.000000000000000000000000000M;
			pskKodZawoduWykon.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
			pskKodZawoduWykon.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
			pskKodZawoduWykon.TabIndex = 17;
			pskKodZawoduWykon.Wartosc = null;
			pskKodZawoduWykon.OnSzukajClick += new Infra.Formy.Szukaj(pskKodZawoduWykon_OnSzukajClick);
			// 
			// cmbNarodowosc
			// 
			cmbNarodowosc._NazwaPola = "Narodowość";
			cmbNarodowosc._PierwszaWartosc = -1;
			cmbNarodowosc._Wymagane = false;
			cmbNarodowosc.BtnSzukajVisible = true;
			cmbNarodowosc.DataSource = bdsNarodowosc;
			cmbNarodowosc.DisplayMember = "Nazwa";
			cmbNarodowosc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbNarodowosc.FormattingEnabled = true;
			cmbNarodowosc.Location = new System.Drawing.Point(146, 99);
			cmbNarodowosc.Name = "cmbNarodowosc";
			cmbNarodowosc.NullText = null;
			cmbNarodowosc.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			cmbNarodowosc.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
			cmbNarodowosc.Size = new System.Drawing.Size(347, 21);
			cmbNarodowosc.TabIndex = 7;
			cmbNarodowosc.ValueMember = "Kod";
			cmbNarodowosc.BtnSzukajClick += new System.EventHandler(cmbNarodowosc_BtnSzukajClick);
			cmbNarodowosc.ReadOnlyChanged += new System.EventHandler(control_ReadOnlyChanged);
			// 
			// bdsNarodowosc
			// 
			bdsNarodowosc.DataMember = "KPSlRozne";
			bdsNarodowosc.DataSource = dsNarodowosc;
			// 
			// dsNarodowosc
			// 
			dsNarodowosc.DataSetName = "DSKPSlRozne";
			dsNarodowosc.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// cmbKrajObywatelstwa
			// 
			cmbKrajObywatelstwa._NazwaPola = "Kraj obywatelstwa";
			cmbKrajObywatelstwa._PierwszaWartosc = -1;
			cmbKrajObywatelstwa._Wymagane = true;
			cmbKrajObywatelstwa.BtnSzukajVisible = true;
			cmbKrajObywatelstwa.DataSource = bdsPanstwa;
			cmbKrajObywatelstwa.DisplayMember = "NaPL";
			cmbKrajObywatelstwa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbKrajObywatelstwa.FormattingEnabled = true;
			cmbKrajObywatelstwa.Location = new System.Drawing.Point(146, 73);
			cmbKrajObywatelstwa.Name = "cmbKrajObywatelstwa";
			cmbKrajObywatelstwa.NullText = null;
			cmbKrajObywatelstwa.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			cmbKrajObywatelstwa.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
			cmbKrajObywatelstwa.Size = new System.Drawing.Size(347, 21);
			cmbKrajObywatelstwa.TabIndex = 5;
			cmbKrajObywatelstwa.ValueMember = "SyKraj";
			cmbKrajObywatelstwa.BtnSzukajClick += new System.EventHandler(cmbKrajObywatelstwa_BtnSzukajClick);
			cmbKrajObywatelstwa.ReadOnlyChanged += new System.EventHandler(control_ReadOnlyChanged);
			// 
			// bdsPanstwa
			// 
			bdsPanstwa.DataMember = "XPanstwa";
			bdsPanstwa.DataSource = xkopewosDataSet;
			// 
			// txtStanCywilny
			// 
			txtStanCywilny._NazwaPola = "Stan cywilny";
			txtStanCywilny._Wymagane = false;
			txtStanCywilny.Location = new System.Drawing.Point(146, 123);
			txtStanCywilny.Name = "txtStanCywilny";
			txtStanCywilny.PoleTekstowe.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			txtStanCywilny.PoleTekstowe.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			txtStanCywilny.PoleTekstowe.Dock = System.Windows.Forms.DockStyle.Fill;
			txtStanCywilny.PoleTekstowe.Location = new System.Drawing.Point(0, 0);
			txtStanCywilny.PoleTekstowe.MaxLength = 50;
			txtStanCywilny.PoleTekstowe.Name = "txtTekst";
			txtStanCywilny.PoleTekstowe.Size = new System.Drawing.Size(287, 20);
			txtStanCywilny.PoleTekstowe.TabIndex = 0;
			txtStanCywilny.Size = new System.Drawing.Size(347, 20);
			txtStanCywilny.TabIndex = 9;
			txtStanCywilny.ReadOnlyChanged += new System.EventHandler(control_ReadOnlyChanged);
			txtStanCywilny.SzukajClick += new System.EventHandler(txtStanCywilny_SzukajClick);
			txtStanCywilny.DodajClick += new System.EventHandler(txtStanCywilny_DodajClick);
			txtStanCywilny._CustomValidation += new Infra.Formy.ValidateControl(txtStanCywilny__CustomValidation);
			// 
			// txtZawodWyucz
			// 
			txtZawodWyucz._AktualizujWartosc = false;
			txtZawodWyucz._ErrorText = "Proszę wypełnić poprawną wartością.";
			txtZawodWyucz._NazwaPola = "";
			txtZawodWyucz._PoleWymagane = false;
			txtZawodWyucz._PowiekszajPierwszaLitere = false;
			txtZawodWyucz.DataBindings.Add(new System.Windows.Forms.Binding("Value", bdsKPKOP, "KodZawoduWyucz", true));
			txtZawodWyucz.EditMask = null;
			txtZawodWyucz.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			txtZawodWyucz.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			txtZawodWyucz.ErrorInfo.ShowErrorMessage = false;
			txtZawodWyucz.Location = new System.Drawing.Point(146, 203);
			txtZawodWyucz.Name = "txtZawodWyucz";
			txtZawodWyucz.NullText = null;
			txtZawodWyucz.ReadOnly = true;
			txtZawodWyucz.Size = new System.Drawing.Size(344, 20);
			txtZawodWyucz.TabIndex = 15;
			txtZawodWyucz.TabStop = false;
			txtZawodWyucz.Tag = null;
			txtZawodWyucz.TextDetached = false;
			txtZawodWyucz.BindingFormatting += new System.Windows.Forms.ConvertEventHandler(txtZawodWyucz_BindingFormatting);
			// 
			// bdsKPKOP
			// 
			bdsKPKOP.DataMember = "KPKOP";
			bdsKPKOP.DataSource = xkopewosDataSet;
			// 
			// txtTytulNaukowy
			// 
			txtTytulNaukowy._ErrorText = "Proszę wypełnić poprawną wartością.";
			txtTytulNaukowy._NazwaPola = "";
			txtTytulNaukowy._PoleWymagane = false;
			txtTytulNaukowy._PowiekszajPierwszaLitere = false;
			txtTytulNaukowy.DataBindings.Add(new System.Windows.Forms.Binding("Text", bdsKPKOP, "TytulNauk", true));
			txtTytulNaukowy.EditMask = null;
			txtTytulNaukowy.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			txtTytulNaukowy.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			txtTytulNaukowy.ErrorInfo.ShowErrorMessage = false;
			txtTytulNaukowy.Location = new System.Drawing.Point(146, 177);
			txtTytulNaukowy.Name = "txtTytulNaukowy";
			txtTytulNaukowy.NullText = null;
			txtTytulNaukowy.ReadOnly = true;
			txtTytulNaukowy.Size = new System.Drawing.Size(344, 20);
			txtTytulNaukowy.TabIndex = 13;
			txtTytulNaukowy.TabStop = false;
			txtTytulNaukowy.Tag = null;
			txtTytulNaukowy.Value = "";
			// 
			// txtPoziomWykszt
			// 
			txtPoziomWykszt._AktualizujWartosc = false;
			txtPoziomWykszt._ErrorText = "Proszę wypełnić poprawną wartością.";
			txtPoziomWykszt._NazwaPola = "";
			txtPoziomWykszt._PoleWymagane = false;
			txtPoziomWykszt._PowiekszajPierwszaLitere = false;
			txtPoziomWykszt.DataBindings.Add(new System.Windows.Forms.Binding("Value", bdsKPKOP, "KodWykszt", true));
			txtPoziomWykszt.EditMask = null;
			txtPoziomWykszt.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			txtPoziomWykszt.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			txtPoziomWykszt.ErrorInfo.ShowErrorMessage = false;
			txtPoziomWykszt.Location = new System.Drawing.Point(146, 151);
			txtPoziomWykszt.Name = "txtPoziomWykszt";
			txtPoziomWykszt.NullText = null;
			txtPoziomWykszt.ReadOnly = true;
			txtPoziomWykszt.Size = new System.Drawing.Size(344, 20);
			txtPoziomWykszt.TabIndex = 11;
			txtPoziomWykszt.TabStop = false;
			txtPoziomWykszt.Tag = null;
			txtPoziomWykszt.TextDetached = false;
			txtPoziomWykszt.BindingFormatting += new System.Windows.Forms.ConvertEventHandler(txtPoziomWykszt_BindingFormatting);
			// 
			// txtMiejsceUrodzenia
			// 
			txtMiejsceUrodzenia._ErrorText = "Proszę wypełnić poprawną wartością.";
			txtMiejsceUrodzenia._NazwaPola = "Miejsce urodzenia";
			txtMiejsceUrodzenia._PoleWymagane = false;
			txtMiejsceUrodzenia._PowiekszajPierwszaLitere = true;
			txtMiejsceUrodzenia.EditMask = null;
			txtMiejsceUrodzenia.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			txtMiejsceUrodzenia.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			txtMiejsceUrodzenia.ErrorInfo.ShowErrorMessage = false;
			txtMiejsceUrodzenia.Location = new System.Drawing.Point(146, 47);
			txtMiejsceUrodzenia.MaxLength = 30;
			txtMiejsceUrodzenia.Name = "txtMiejsceUrodzenia";
			txtMiejsceUrodzenia.NullText = null;
			txtMiejsceUrodzenia.Size = new System.Drawing.Size(347, 20);
			txtMiejsceUrodzenia.TabIndex = 3;
			txtMiejsceUrodzenia.Tag = null;
			txtMiejsceUrodzenia.Value = "";
			txtMiejsceUrodzenia.ReadOnlyChanged += new System.EventHandler(control_ReadOnlyChanged);
			// 
			// txtNazwiskoRodowe
			// 
			txtNazwiskoRodowe._ErrorText = "Proszę wypełnić poprawną wartością.";
			txtNazwiskoRodowe._NazwaPola = "Nazwisko rodowe";
			txtNazwiskoRodowe._PoleWymagane = false;
			txtNazwiskoRodowe._PowiekszajPierwszaLitere = true;
			txtNazwiskoRodowe.EditMask = null;
			txtNazwiskoRodowe.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			txtNazwiskoRodowe.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			txtNazwiskoRodowe.ErrorInfo.ShowErrorMessage = false;
			txtNazwiskoRodowe.Location = new System.Drawing.Point(146, 21);
			txtNazwiskoRodowe.MaxLength = 50;
			txtNazwiskoRodowe.Name = "txtNazwiskoRodowe";
			txtNazwiskoRodowe.NullText = null;
			txtNazwiskoRodowe.Size = new System.Drawing.Size(347, 20);
			txtNazwiskoRodowe.TabIndex = 1;
			txtNazwiskoRodowe.Tag = null;
			txtNazwiskoRodowe.Value = "";
			txtNazwiskoRodowe.ReadOnlyChanged += new System.EventHandler(control_ReadOnlyChanged);
			// 
			// label12
			// 
			label12.AutoSize = true;
			label12.Location = new System.Drawing.Point(11, 232);
			label12.Name = "label12";
			label12.Size = new System.Drawing.Size(107, 13);
			label12.TabIndex = 16;
			label12.Text = "Zawód wykonywany:";
			// 
			// label11
			// 
			label11.AutoSize = true;
			label11.Location = new System.Drawing.Point(11, 206);
			label11.Name = "label11";
			label11.Size = new System.Drawing.Size(93, 13);
			label11.TabIndex = 14;
			label11.Text = "Zawód wyuczony:";
			// 
			// label10
			// 
			label10.AutoSize = true;
			label10.Location = new System.Drawing.Point(11, 180);
			label10.Name = "label10";
			label10.Size = new System.Drawing.Size(81, 13);
			label10.TabIndex = 12;
			label10.Text = "Tytuł naukowy:";
			// 
			// label9
			// 
			label9.AutoSize = true;
			label9.Location = new System.Drawing.Point(11, 154);
			label9.Name = "label9";
			label9.Size = new System.Drawing.Size(115, 13);
			label9.TabIndex = 10;
			label9.Text = "Poziom wykształcenia:";
			// 
			// label8
			// 
			label8.AutoSize = true;
			label8.Location = new System.Drawing.Point(11, 128);
			label8.Name = "label8";
			label8.Size = new System.Drawing.Size(73, 13);
			label8.TabIndex = 8;
			label8.Text = "Stan cywilny*:";
			// 
			// label7
			// 
			label7.AutoSize = true;
			label7.Location = new System.Drawing.Point(11, 76);
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size(95, 13);
			label7.TabIndex = 4;
			label7.Text = "Kraj obywatelstwa:";
			// 
			// label6
			// 
			label6.AutoSize = true;
			label6.Location = new System.Drawing.Point(11, 102);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(74, 13);
			label6.TabIndex = 6;
			label6.Text = "Narodowość*:";
			// 
			// label5
			// 
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(11, 50);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(99, 13);
			label5.TabIndex = 2;
			label5.Text = "Miejsce urodzenia*:";
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(11, 24);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(98, 13);
			label4.TabIndex = 0;
			label4.Text = "Nazwisko rodowe*:";
			// 
			// bdsKPSlRozneZawody
			// 
			bdsKPSlRozneZawody.DataMember = "KPSlRozne";
			bdsKPSlRozneZawody.DataSource = dsKPSlRozneZawody;
			// 
			// dsKPSlRozneZawody
			// 
			dsKPSlRozneZawody.DataSetName = "DSKPSlRozne";
			dsKPSlRozneZawody.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// panel1
			// 
			panel1.Controls.Add(groupBox2);
			panel1.Controls.Add(groupBox1);
			panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			panel1.Location = new System.Drawing.Point(0, 0);
			panel1.Name = "panel1";
			panel1.Padding = new System.Windows.Forms.Padding(8);
			panel1.Size = new System.Drawing.Size(533, 434);
			panel1.TabIndex = 3;
			// 
			// panel2
			// 
			panel2.Controls.Add(label13);
			panel2.Controls.Add(btnAnuluj);
			panel2.Controls.Add(btnZapisz);
			panel2.Controls.Add(btnZmien);
			panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			panel2.Location = new System.Drawing.Point(0, 434);
			panel2.Name = "panel2";
			panel2.Size = new System.Drawing.Size(533, 35);
			panel2.TabIndex = 4;
			// 
			// label13
			// 
			label13.AutoSize = true;
			label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			label13.Location = new System.Drawing.Point(13, 11);
			label13.Name = "label13";
			label13.Size = new System.Drawing.Size(184, 15);
			label13.TabIndex = 3;
			label13.Text = "* - dane które podaje się dobrowolnie";
			// 
			// btnAnuluj
			// 
			btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			btnAnuluj.Image = Infra.KP.Properties.Resources.button_Anuluj;
			btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			btnAnuluj.Location = new System.Drawing.Point(450, 6);
			btnAnuluj.Name = "btnAnuluj";
			btnAnuluj.Size = new System.Drawing.Size(75, 23);
			btnAnuluj.TabIndex = 2;
			btnAnuluj.Text = "&Anuluj";
			btnAnuluj.UseVisualStyleBackColor = true;
			btnAnuluj.Click += new System.EventHandler(btnAnuluj_Click);
			// 
			// btnZapisz
			// 
			btnZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			btnZapisz.Image = Infra.KP.Properties.Resources.Zapisz;
			btnZapisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			btnZapisz.Location = new System.Drawing.Point(369, 6);
			btnZapisz.Name = "btnZapisz";
			btnZapisz.Size = new System.Drawing.Size(75, 23);
			btnZapisz.TabIndex = 1;
			btnZapisz.Text = "&Zapisz";
			btnZapisz.UseVisualStyleBackColor = true;
			btnZapisz.Click += new System.EventHandler(btnZapisz_Click);
			// 
			// btnZmien
			// 
			btnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			btnZmien.Image = Infra.KP.Properties.Resources.Modyfikacja;
			btnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			btnZmien.Location = new System.Drawing.Point(288, 6);
			btnZmien.Name = "btnZmien";
			btnZmien.Size = new System.Drawing.Size(75, 23);
			btnZmien.TabIndex = 0;
			btnZmien.Text = "Z&mień";
			btnZmien.UseVisualStyleBackColor = true;
			btnZmien.Click += new System.EventHandler(btnZmien_Click);
			// 
			// bdsWykszt
			// 
			bdsWykszt.DataMember = "KPKOP_KPKOPWykszt";
			bdsWykszt.DataSource = bdsKPKOP;
			bdsWykszt.Filter = "";
			// 
			// FrmXKOPEWOS_OSOBISTE
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(533, 593);
			Name = "FrmXKOPEWOS_OSOBISTE";
			Text = "Osobiste";
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(FrmXKOPEWOS_OSOBISTE_FormClosing);
			Load += new System.EventHandler(FrmXKOPEWOS_OSOBISTE_Load);
			Shown += new System.EventHandler(FrmXKOPEWOS_OSOBISTE_Shown);
			groupNazwiskoImiona.ResumeLayout(false);
			groupNazwiskoImiona.PerformLayout();
			toolStripContainer.ContentPanel.ResumeLayout(false);
			toolStripContainer.ResumeLayout(false);
			toolStripContainer.PerformLayout();
			panelNazwiskoImiona.ResumeLayout(false);
			panelFormularz.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(bindingsourceWybraneOsoby)).EndInit();
			((System.ComponentModel.ISupportInitialize)(xkopewosDataSet)).EndInit();
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(txtNazwiskoRodoweMatki)).EndInit();
			((System.ComponentModel.ISupportInitialize)(txtImieMatki)).EndInit();
			((System.ComponentModel.ISupportInitialize)(txtImieOjca)).EndInit();
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(bdsNarodowosc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dsNarodowosc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(bdsPanstwa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(txtZawodWyucz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(bdsKPKOP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(txtTytulNaukowy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(txtPoziomWykszt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(txtMiejsceUrodzenia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(txtNazwiskoRodowe)).EndInit();
			((System.ComponentModel.ISupportInitialize)(bdsKPSlRozneZawody)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dsKPSlRozneZawody)).EndInit();
			panel1.ResumeLayout(false);
			panel2.ResumeLayout(false);
			panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(bdsWykszt)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox1;
		private Infra.Formy.InfraTextBox txtNazwiskoRodoweMatki;
		private Infra.Formy.InfraTextBox txtImieMatki;
		private Infra.Formy.InfraTextBox txtImieOjca;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private Infra.Formy.InfraTextBox txtMiejsceUrodzenia;
		private Infra.Formy.InfraTextBox txtNazwiskoRodowe;
		private Infra.Formy.InfraTextBox txtZawodWyucz;
		private Infra.Formy.InfraTextBox txtTytulNaukowy;
		private Infra.Formy.InfraTextBox txtPoziomWykszt;
		private Infra.Formy.InfraDopisywanieTextBox txtStanCywilny;
		private System.Windows.Forms.Button btnAnuluj;
		private System.Windows.Forms.Button btnZapisz;
		private System.Windows.Forms.Button btnZmien;
		private System.Windows.Forms.Label label13;
		/// <summary>
		/// Current position marks the edited person; WybranyKPKOP and both bound read-only
		/// education fields read from it.
		/// </summary>
		private System.Windows.Forms.BindingSource bdsKPKOP;
		private System.Windows.Forms.BindingSource bdsPanstwa;
		private Infra.Formy.InfraCombo cmbKrajObywatelstwa;
		private Infra.KP.Slowniki.KPSlRozne.Model.DSKPSlRozne dsKPSlRozneZawody;
		private System.Windows.Forms.BindingSource bdsKPSlRozneZawody;
		private System.Windows.Forms.BindingSource bdsWykszt;
		private Infra.Formy.InfraCombo cmbNarodowosc;
		private System.Windows.Forms.BindingSource bdsNarodowosc;
		/// <summary>
		/// Refilled by OdswiezNarodowosci through cntrlOsobiste, and the source behind
		/// cmbNarodowosc.
		/// </summary>
		private Infra.KP.Slowniki.KPSlRozne.Model.DSKPSlRozne dsNarodowosc;
		private Infra.Formy.ProstySlownikKontrolka pskKodZawoduWykon;
	}
}
