/*
 * Edits one occupant record for a flat at the address held by the controller, either adding a new
 * one or changing an existing one, in a modal dialog. The constructor fills the lookup lists
 * (ownership forms, flats, contractors for owner and for tenant) and the read-only address header
 * from the controller. The caller then uses Dodaj or Modyfikuj, each of which fills the controls,
 * blocks in ShowDialog and returns czLokatorzy. On O.K., control-level validation runs first, then
 * Sprawdz, then Zapisz, which writes inside one database transaction. Each dictionary combo
 * enables and filters the contractor combo below it, and each contractor combo fills the read-only
 * short-name box next to it.
 */
using Infra.Bazy;
using Infra.Standardy;
using Infra.Standardy.KatalogKth;
using Infra.GarmeTor;
using System;
using System.Data;
using System.Data.Sql;
using System.Windows.Forms;

namespace Infra.Czynsze
{
	/// <summary>
	/// The controller passed in must already hold kodMiasta, kodUlicy, kodBudynku, nrDomu and
	/// nrLokalu, because the constructor, UstawDaneLokalu and Zapisz read them directly.
	/// </summary>
	public class FrmCZLokatorzyDM : System.Windows.Forms.Form
	{
		/// <summary>
		/// Provides the database access used by Zapisz and is handed to the search controllers
		/// opened from the combo buttons.
		/// </summary>
		Infra.Bezpieczenstwo.Uprawnienia upr;
		/// <summary>
		/// Shared with the caller: Modyfikuj and the flat combo write nrLokalu (and Modyfikuj also
		/// writes kodBudynku and nrDomu) back into it, so the caller sees those values after the
		/// dialog closes.
		/// </summary>
		CntrlCZLokatorzy cntrl;
		/// <summary>
		/// In add mode this stays null until a save commits, so Dodaj returns null when the dialog
		/// is cancelled; in edit mode it holds the caller's record from the start.
		/// </summary>
		CZLokatorzy czLokatorzy;
		/// <summary>
		/// Selects the edit path in Sprawdz and Zapisz; it is set only by Modyfikuj.
		/// </summary>
		bool modyfikacja = false;
		/// <summary>
		/// Set by Zapisz when the write fails, which keeps the dialog open in btnOK_Click.
		/// </summary>
		bool bladZapisu = false;
		private System.ComponentModel.IContainer components;


		private System.Windows.Forms.Label label3;
		private Infra.Formy.InfraDateEdit dedDataZasiedlenia;
		private Infra.Formy.InfraFormExtender infraFormExtender1;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.TextBox tbxKodBudynku;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtUlica;
		private System.Windows.Forms.TextBox txtMiasto;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnAnuluj;
		private System.Windows.Forms.TextBox tbxNrDomu;
		private System.Windows.Forms.TextBox tbxNazwaFormyWlasnosci;
		private System.Windows.Forms.Label label2;
		private Infra.Formy.InfraC1Combo cbxFormyWlasnosci;
		private System.Windows.Forms.BindingSource bdsFormyWlasnosci;
		private DSCZFormyWlasnosci dsczFormyWlasnosci;
		private System.Windows.Forms.ComboBox cbxNrLokalu;
		private System.Windows.Forms.BindingSource bdsLokale;
		private DSCZLokale dsczLokale;
		private System.Windows.Forms.Label label6;
		private Infra.Formy.InfraTextBox tbxNaWlasciciel;
		private System.Windows.Forms.ComboBox cbxSySlowWlasciciel;
		private System.Windows.Forms.BindingSource bdsXNagWlasciciele;
		private DSLokatorzy dsWlasciciele;
		private System.Windows.Forms.BindingSource bdsWlasciciele;
		private Infra.Formy.InfraTextBox tbxNaNajemca;
		private System.Windows.Forms.ComboBox cbxSySlowNajemca;
		private System.Windows.Forms.BindingSource bdsXNagNajemcy;
		private DSLokatorzy dsNajemcy;
		private System.Windows.Forms.BindingSource bdsNajemcy;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private Infra.Formy.InfraDateEdit dedDataWykupu;
		private System.Windows.Forms.Label label8;
		private Infra.Formy.InfraDateEdit dedDataZwolnienia;
		private System.Windows.Forms.Label label18;
		private Infra.Formy.InfraDateEdit dedDataWplatyKaucji;
		private Infra.Formy.InfraNumericEdit tbnKwotaKaucji;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.TextBox tbxNrKsiegiWieczystej;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.TextBox tbxNrUmowy;
		private System.Windows.Forms.Label label29;
		private Infra.Formy.InfraNumericEdit tbnProcentWspolwlasnosci;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.TextBox tbxBranza;
		private System.Windows.Forms.RadioButton rbnPlatnikWlasciciel;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.RadioButton rbnPlatnikNajemca;
		private System.Windows.Forms.RadioButton rbnCenyBrutto;
		private System.Windows.Forms.RadioButton rbnCenyNetto;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Panel panel3;
        private Infra.Formy.InfraKthCombo cbxSyWlasciciel;
        private Infra.Formy.InfraKthCombo cbxSyNaj;
		private Infra.Formy.InfraNumericEdit nedIloscOsob;
		private System.Windows.Forms.Label labelDop1;
		private Infra.Formy.InfraNumericEdit nedNormaCO;
		private Infra.Formy.InfraNumericEdit nedNormaCW;
		private Infra.Formy.InfraNumericEdit nedNormaZW;
		private System.Windows.Forms.Label labelDop2;
		private System.Windows.Forms.Label label1Dop3;
		private System.Windows.Forms.Label label1Dop4;
		private System.Windows.Forms.Label label1;
		private Infra.Formy.InfraDateEdit dedDataUmowy;

		DataTable dtRW = new DataTable();

		/// <summary>
		/// Controls must exist before ExtendForm and before DajDaneStartowe fills their data
		/// sources, so InitializeComponent runs first.
		/// </summary>
		internal FrmCZLokatorzyDM(Infra.Bezpieczenstwo.Uprawnienia pUpr, CntrlCZLokatorzy pCntrl)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			upr = pUpr;
			cntrl = pCntrl;
			infraFormExtender1.ExtendForm();
			DajDaneStartowe();
		}

		private void DajDaneStartowe()
		{
			cntrl.DajFormyWlasnosci(dsczFormyWlasnosci);

			cntrl.DajLokale(dsczLokale);

			// Owner and tenant lists go into separate datasets so that the two combo pairs keep
			// independent positions; the index reset clears the first row that binding selects on
			// its own.
			cntrl.DajKontrahentow(dsWlasciciele);
            cbxSySlowWlasciciel.SelectedIndex = -1;

			cntrl.DajKontrahentow(dsNajemcy);
			cbxSySlowNajemca.SelectedIndex = -1;

            DataSet dsSlowniki = new DataSet();
            CZSlowniki.DajWszystkoTyp("LOKATORZYRODZAJWPISU", dsSlowniki);

			// The header boxes are read-only, and their text comes only from the controller, not
			// from the record.
			txtMiasto.Text  = XSlMiast.DajObiekt(cntrl.kodMiasta).nMiasta;
			txtUlica.Text = CZSlUlic.DajObiekt(cntrl.kodMiasta, cntrl.kodUlicy).ulica;
			tbxKodBudynku.Text = cntrl.kodBudynku;
			tbxNrDomu.Text = cntrl.nrDomu;

			// The result is ignored here; a missing flat is reported by the Shown handler and by
			// the flat combo.
			UstawDaneLokalu();
		}



		/// <summary>
		/// Returns null unless a save succeeded, because only Zapisz assigns czLokatorzy.
		/// </summary>
		internal CZLokatorzy Dodaj(System.Windows.Forms.IWin32Window oknoRodzica)
		{
			this.Text = this.Text + " - Dopisywanie";
			// Mono binds the lists when the window is shown and each combo takes its list's current row
			// then: the window opens on the controller's flat.
			bdsLokale.Position = bdsLokale.Find("NrLokalu", cntrl.nrLokalu);
			ShowDialog(oknoRodzica);
			return czLokatorzy;
		}


		/// <summary>
		/// Copies the record into the controls before ShowDialog; fields that are null in the
		/// record leave the control at its designer default.
		/// </summary>
		internal CZLokatorzy Modyfikuj(CZLokatorzy pEnt, System.Windows.Forms.IWin32Window oknoRodzica)
		{
			czLokatorzy = pEnt;
			
			this.Text = this.Text + " - Modyfikacja";
			modyfikacja = true;

			// The controller is pointed at the record's own flat, so UstawDaneLokalu and the flat
			// combo work on that flat rather than on the one the caller had selected.
			cntrl.kodBudynku = czLokatorzy.kodBudynku;
			cntrl.nrDomu = czLokatorzy.nrDomu;

			cntrl.nrLokalu = czLokatorzy.nrLokalu;
			bdsLokale.Position = bdsLokale.Find("NrLokalu", cntrl.nrLokalu);

			cbxFormyWlasnosci.SelectedValue = czLokatorzy.kodFormyWlasnosci;

			if (czLokatorzy.wlascicielSyKth == null)
			{
				cbxSySlowWlasciciel.SelectedIndex = -1;
			}
			else
			{
				// The dictionary must be selected before WybierzKth, because its
				// SelectedIndexChanged handler enables the contractor combo and sets its
				// _FiltrSySlow. The null test is on the SyKth field, not on SySlow.
				cbxSySlowWlasciciel.SelectedValue = czLokatorzy.wlascicielSySlow;
				bdsXNagWlasciciele.Position = bdsXNagWlasciciele.Find("SySlow", czLokatorzy.wlascicielSySlow);
				cbxSyWlasciciel.WybierzKth(czLokatorzy.wlascicielSySlow, czLokatorzy.wlascicielSyKth);
			}

			if (czLokatorzy.najemcaSyKth == null)
			{
				cbxSySlowNajemca.SelectedIndex = -1;
			}
			else
			{
				cbxSySlowNajemca.SelectedValue = czLokatorzy.najemcaSySlow;
				bdsXNagNajemcy.Position = bdsXNagNajemcy.Find("SySlow", czLokatorzy.najemcaSySlow);
				cbxSyNaj.WybierzKth(czLokatorzy.najemcaSySlow, czLokatorzy.najemcaSyKth);
			}

			if (czLokatorzy.dataZasiedlenia.HasValue)
			{
				dedDataZasiedlenia.Value = czLokatorzy.dataZasiedlenia.Value;
			}

			if (czLokatorzy.dataWykupu.HasValue)
			{
				dedDataWykupu.Value = czLokatorzy.dataWykupu.Value;
			}

			if (czLokatorzy.dataZwolnienia.HasValue)
			{
				dedDataZwolnienia.Value = czLokatorzy.dataZwolnienia.Value;
            }

            if (czLokatorzy.dataUmowy.HasValue)
            {
                dedDataUmowy.Value = czLokatorzy.dataUmowy.Value;

            }


			// kwotaKaucji and procentWspolwlasnosci are shown only when set; a null leaves the
			// control's default value.
			if (czLokatorzy.kwotaKaucji.HasValue)
			{
				tbnKwotaKaucji.Value = czLokatorzy.kwotaKaucji.Value;
			}

			if (czLokatorzy.dataWplatyKaucji.HasValue)
			{
				dedDataWplatyKaucji.Value = czLokatorzy.dataWplatyKaucji.Value;
			}

			tbxBranza.Text = czLokatorzy.branza;
			if (czLokatorzy.procentWspolwlasnosci.HasValue)
			{
				tbnProcentWspolwlasnosci.Value = czLokatorzy.procentWspolwlasnosci.Value;
			}
			tbxNrUmowy.Text = czLokatorzy.nrUmowy;
			tbxNrKsiegiWieczystej.Text = czLokatorzy.nrKsiegiWieczystej;

			// Any value other than "W", null included, selects the tenant; Zapisz writes back only
			// "W" or "N".
			if (czLokatorzy.platnikWlascicielNajemca == "W")
			{
				rbnPlatnikWlasciciel.Checked = true;
			}
			else
			{
				rbnPlatnikNajemca.Checked = true;
			}

			// Any value other than "N" selects gross prices; Zapisz writes back "B" or "N".
			if (czLokatorzy.cenyNettoBrutto == "N")
			{
				rbnCenyNetto.Checked = true;
			}
			else
			{
				rbnCenyBrutto.Checked = true;
			}


			// Person count and the three norms feed only the change entry that Zapisz creates when
			// adding, so they are hidden while editing.
			labelDop1.Visible = false;
			labelDop2.Visible = false;
			label1Dop3.Visible = false;
			label1Dop4.Visible = false;
			nedIloscOsob.Visible = false;
			nedNormaCO.Visible = false;
			nedNormaCW.Visible = false;
			nedNormaZW.Visible = false;

			UstawDaneLokalu();

			// The flat cannot be changed while editing, because Zapisz reuses the record's key.
			cbxNrLokalu.Enabled = false;

			ShowDialog(oknoRodzica);
			return czLokatorzy;
		}

		/// <summary>
		/// If the address has no flats, the dialog shows the message and closes at once, and the
		/// caller gets back czLokatorzy unchanged (null when adding).
		/// </summary>
		private void FrmCZLokatorzyDM_Shown(object sender, System.EventArgs e)
		{
			// Mono's ComboBox takes its list's first row when the window is shown; a party with no
			// dictionary stays without one, as on .NET.
			if (czLokatorzy == null || czLokatorzy.wlascicielSyKth == null) cbxSySlowWlasciciel.SelectedIndex = -1;
			if (czLokatorzy == null || czLokatorzy.najemcaSyKth == null) cbxSySlowNajemca.SelectedIndex = -1;
			if (dsczLokale.CZLokale.Rows.Count <= 0)
			{
				System.Windows.Forms.MessageBox.Show("Pod tym adresem nie zdefiniowano jeszcze lokali", "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				Close();
				return;
			}
		}

		private void btnAnuluj_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// bladZapisu is reset before each attempt, so a failure on an earlier click does not keep
		/// the dialog open after a later successful save.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// walidacja danych w formatkach
			if (!Infra.Formy.InfraFormExtender.Validate(this))
			{
				return;
			}

			// walidacja danych w rekordzie danych
			if (!Sprawdz())
			{
				return;
			}
			bladZapisu = false;
			Zapisz();
			if (bladZapisu)
			{
				return;
			}
			Close();
		}


		/// <summary>
		/// The flat and move-in date are checked only when adding: the flat is locked while
		/// editing, and the move-in date becomes the change entry's dataObowOd. A tenant is
		/// required in both modes; an owner is optional.
		/// </summary>
		bool Sprawdz()
		{
			if (!modyfikacja)
			{
				if (cbxNrLokalu.SelectedIndex == -1)
				{
					System.Windows.Forms.MessageBox.Show("Wybierz lokal", "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					return false;
				}

				if (dedDataZasiedlenia.ValueIsDbNull == true)
				{
					System.Windows.Forms.MessageBox.Show("Podaj datę zasiedlenia.", "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					return false;
				}
			}

			if (string.IsNullOrWhiteSpace(cbxFormyWlasnosci.Text))
			{
				System.Windows.Forms.MessageBox.Show("Wybierz formę własności", "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				return false;
			}
			if (string.IsNullOrWhiteSpace(cbxSyNaj.Text) || string.IsNullOrWhiteSpace(cbxSySlowNajemca.Text))
			{
				System.Windows.Forms.MessageBox.Show("Podaj najemcę.", "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				return false;
			}

			return true;
		}


		/// <summary>
		/// In edit mode czLok is the caller's own object, so the assignments below change that
		/// object before the database write runs.
		/// </summary>
		void Zapisz ()
		{
			CZLokatorzy czLok = new CZLokatorzy();
			if (modyfikacja)
			{
				czLok = czLokatorzy;
			}
			else
			{
				czLok.kodBudynku = cntrl.kodBudynku;
				czLok.nrDomu = cntrl.nrDomu;
				czLok.nrLokalu = cntrl.nrLokalu;

				// The new sequence number is the flat's last one plus one; for example, a last
				// value of 3 gives 4.
				czLok.lpLokatora = CZLokatorzy.DajOstatniLPLokatora(cntrl.kodBudynku, cntrl.nrDomu, cntrl.nrLokalu) + 1;
			}

			czLok.kodFormyWlasnosci = cbxFormyWlasnosci.Text;

			// Owner is stored only when both the dictionary and the contractor combo show text;
			// otherwise SySlow and SyKth are both cleared together.
			if (string.IsNullOrWhiteSpace(cbxSyWlasciciel.Text) || string.IsNullOrWhiteSpace(cbxSySlowWlasciciel.Text))
			{
				czLok.wlascicielSySlow = null;
				czLok.wlascicielSyKth = null;
			}
			else
			{
			czLok.wlascicielSySlow = cbxSySlowWlasciciel.SelectedValue.ToString();
			Kontrahent tmpwl = cbxSyWlasciciel.Value as Kontrahent;
			czLok.wlascicielSyKth = tmpwl.SyKth;
			}

			if (string.IsNullOrWhiteSpace(cbxSyNaj.Text) || string.IsNullOrWhiteSpace(cbxSySlowNajemca.Text))
			{
				czLok.najemcaSySlow = null;
				czLok.najemcaSyKth = null;
			}
			else
			{
			czLok.najemcaSySlow = cbxSySlowNajemca.SelectedValue.ToString();
			Kontrahent tmpnj = cbxSyNaj.Value as Kontrahent;
			czLok.najemcaSyKth = tmpnj.SyKth;
			}

			czLok.dataZasiedlenia = dedDataZasiedlenia.ValueIsDbNull ? (DateTime?)null : dedDataZasiedlenia.Value;
			czLok.dataWykupu = dedDataWykupu.ValueIsDbNull ? (DateTime?) null : dedDataWykupu.Value;
			czLok.dataZwolnienia = dedDataZwolnienia.ValueIsDbNull ? (DateTime?) null : dedDataZwolnienia.Value;
            czLok.dataUmowy = dedDataUmowy.ValueIsDbNull ? (DateTime?) null : dedDataUmowy.Value;

			// Deposit and co-ownership percent are always written as numbers; a record loaded with
			// null comes back with the control's default of 0 unless the user changes it.
			czLok.kwotaKaucji = (decimal)tbnKwotaKaucji.Value;
			czLok.dataWplatyKaucji = dedDataWplatyKaucji.ValueIsDbNull ? (DateTime?) null : dedDataWplatyKaucji.Value;
			czLok.branza = tbxBranza.Text;
			czLok.procentWspolwlasnosci = (decimal)tbnProcentWspolwlasnosci.Value; 
			czLok.nrUmowy = tbxNrUmowy.Text;
			czLok.nrKsiegiWieczystej = tbxNrKsiegiWieczystej.Text;
			czLok.platnikWlascicielNajemca = rbnPlatnikWlasciciel.Checked ? "W" : "N";
			czLok.cenyNettoBrutto = rbnCenyBrutto.Checked ? "B" : "N";

			// Both writes share one transaction: any exception rolls everything back and the
			// dialog stays open, because btnOK_Click closes it only after a successful save.
			Infra.Bazy.DostepBd dostepBd = upr.DajDostepBd();
			dostepBd.OtworzPolaczenie();
			dostepBd.OtworzTransakcje();
			try
			{
				if (modyfikacja)
				{
					czLok.Modyfikuj();
				}
				else
				{
					czLok.Dopisz();
					// The control's DataType is short, so its boxed value must be unboxed as short
					// before widening to int; a direct cast from object to int would throw
					// InvalidCastException.
					CZLokatorzyZmiany czLokZm = new CZLokatorzyZmiany
					{
						dataCzas = DateTime.Now,
						dataObowOd = dedDataZasiedlenia.Value.Date,
						iloscOsob = (int)(short)nedIloscOsob.Value,
						kodBudynku = czLok.kodBudynku,
						lpLokatora = czLok.lpLokatora,
						normaCO = (decimal)nedNormaCO.Value,
						normaCW = (decimal)nedNormaCW.Value,
						normaZW = (decimal)nedNormaZW.Value,
						nrDomu = czLok.nrDomu,
						nrLokalu = czLok.nrLokalu,
						oper = "",
						rodzajWpisu = "11"
					};
					// The change entry is written only if CZLokaleZmiany.CzyIstnieje finds no
					// entry for this flat on the move-in date.
					if (!CZLokaleZmiany.CzyIstnieje(czLokZm.kodBudynku, czLokZm.nrDomu, czLokZm.nrLokalu, czLokZm.dataObowOd.Value.Date))
					{
						czLokZm.Dopisz();
					}
				}
				dostepBd.ZamknijTransakcje(true);
				// The result is published only after commit, which is what lets Dodaj return a
				// non-null record.
				czLokatorzy = czLok;
				dostepBd.ZamknijPolaczenie();
			}
			catch (Exception ex)
			{
				// On failure the transaction is rolled back and the connection closed before the
				// message box is shown.
				dostepBd.ZamknijTransakcje(false);
				dostepBd.ZamknijPolaczenie();
				System.Windows.Forms.MessageBox.Show("Aktualizacja nie powiodła się." + Environment.NewLine + ex.Message, "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				bladZapisu = true;
			}
		}

		/// <summary>
		/// The forms list is reloaded after the search dialog whether or not it returned a result;
		/// a null result leaves the current text in place.
		/// </summary>
		private void cbxFormyWlasnosci_BtnSzukajClick(object sender, System.EventArgs e)
		{
			CntrlCZFormyWlasnosci cntrlFW = new CntrlCZFormyWlasnosci(upr);
			CZFormyWlasnosci czFW = cntrlFW.Szukaj(this);

			cntrl.DajFormyWlasnosci(dsczFormyWlasnosci);


			if (czFW != null)
			{
				cbxFormyWlasnosci.Text = czFW.kodFormyWlasnosci;
			}
		}

		/// <summary>
		/// The handler can also run while the list is being bound; a null SelectedValue is ignored.
		/// </summary>
		private void cbxNrLokalu_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if (cbxNrLokalu.SelectedValue != null)
			{
				cntrl.nrLokalu = cbxNrLokalu.SelectedValue.ToString();

				if (!UstawDaneLokalu())
				{
					System.Windows.Forms.MessageBox.Show("W podanym budynku (numerze domu) nie zdefiniowano jeszcze lokali", "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					cbxNrLokalu.SelectedIndex = -1;
				}
			}
		}
		/// <summary>
		/// Returns false only when no flat exists for the controller's building, house and flat
		/// number; an exception inside the lookup is caught, and the method then returns true.
		/// </summary>
		bool UstawDaneLokalu()
		{
			try
			{
				
				CZLokale czLok = CZLokale.GetObject(cntrl.kodBudynku, cntrl.nrDomu, cntrl.nrLokalu);
				if (czLok == null)
				{
					return false;
				}
				CZTypyLokali czTypL = CZTypyLokali.DajObiekt(czLok.typZasobu);
			}
			catch
			{
			}
			return true; 
		}

		/// <summary>
		/// With a dictionary chosen, the contractor combo is enabled and filtered by its SySlow;
		/// with none, the filter is set to a single space, the value is cleared and the combo is
		/// disabled, which also empties the short-name box through ValueChanged.
		/// </summary>
		private void cbxSySlowWlasciciel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            if (cbxSySlowWlasciciel.SelectedValue != null
                && !String.IsNullOrWhiteSpace(cbxSySlowWlasciciel.SelectedValue.ToString()))
			{
                cbxSyWlasciciel.Enabled = true;
				cbxSyWlasciciel._FiltrSySlow = cbxSySlowWlasciciel.SelectedValue.ToString();
			}
			else
			{
				cbxSyWlasciciel._FiltrSySlow = " ";
				cbxSyWlasciciel.Value = null;
				cbxSyWlasciciel.Enabled = false;
			}

		}

		private void cbxSySlowNajemca_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            if (cbxSySlowNajemca.SelectedValue != null
                && !String.IsNullOrWhiteSpace(cbxSySlowNajemca.SelectedValue.ToString()))
			{
                cbxSyNaj.Enabled = true;
				cbxSyNaj._FiltrSySlow = cbxSySlowNajemca.SelectedValue.ToString();
			}
			else
			{
				cbxSyNaj._FiltrSySlow = " ";
				cbxSyNaj.Value = null;
                cbxSyNaj.Enabled = false;
			}
		}

		/// <summary>
		/// Relies on the owner dictionary having a selection, since its SelectedValue is read in
		/// both branches. With no contractor chosen, the search covers that dictionary; otherwise
		/// it starts from the current contractor. The combo is refreshed before the found entry is
		/// selected.
		/// </summary>
		private void cbxSyKth_BtnSzukajClick(object sender, System.EventArgs e)
		{
			CntrlXSlKth kthCntrl = new CntrlXSlKth(upr);
			XSlKth slKth = null;

			Kontrahent slKntr = cbxSyWlasciciel.Value as Kontrahent;

			if (slKntr == null)
			{
				slKth = kthCntrl.Szukaj(new string[] { cbxSySlowWlasciciel.SelectedValue.ToString() }, this);
			}
			else
			{
				slKth = kthCntrl.Szukaj(cbxSySlowWlasciciel.SelectedValue.ToString(), slKntr.SyKth, this);
			}


			cbxSyWlasciciel.PobierzDane();

			if (slKth != null)
			{
				cbxSyWlasciciel.WybierzKth(slKth.sySlow, slKth.syKth);
			}
		}

		/// <summary>
		/// Keeps the read-only owner short-name box in step with the contractor combo, and blanks
		/// it when the value is not a Kontrahent.
		/// </summary>
		private void cbxSyKth_ValueChanged(object sender, System.EventArgs e)
		{
			Kontrahent slKntr = cbxSyWlasciciel.Value as Kontrahent;

			if (slKntr == null)
			{
				tbxNaWlasciciel.Text = "";
			}
			else
			{
				tbxNaWlasciciel.Text = slKntr.NazwaSkr;
			}

		}

		/// <summary>
		/// Same as the owner search, for the tenant combo pair.
		/// </summary>
		private void cbxSyNaj_BtnSzukajClick(object sender, System.EventArgs e)
		{
			CntrlXSlKth kthCntrl = new CntrlXSlKth(upr);
			XSlKth slKth = null;

			Kontrahent slKntr = cbxSyNaj.Value as Kontrahent;

			if (slKntr == null)
			{
				slKth = kthCntrl.Szukaj(new string[] { cbxSySlowNajemca.SelectedValue.ToString() }, this);
			}
			else
			{
				slKth = kthCntrl.Szukaj(cbxSySlowNajemca.SelectedValue.ToString(), slKntr.SyKth, this);
			}


			cbxSyNaj.PobierzDane();

			if (slKth != null)
			{
				cbxSyNaj.WybierzKth(slKth.sySlow, slKth.syKth);
			}
		}

		/// <summary>
		/// Same as the owner handler, for the tenant short-name box.
		/// </summary>
		private void cbxSyNaj_ValueChanged(object sender, System.EventArgs e)
		{
			Kontrahent slKntr = cbxSyNaj.Value as Kontrahent;

			if (slKntr == null)
			{
				tbxNaNajemca.Text = "";
			}
			else
			{
				tbxNaNajemca.Text = slKntr.NazwaSkr;
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Sets the add-mode defaults: the payer is the owner, prices are net, the move-in date is
		/// required, and deposit, percent, person count and norms start at 0. Each contractor
		/// detail BindingSource follows its dictionary BindingSource through the XNagObEw_XSlKth
		/// relation.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCZLokatorzyDM));
            C1.Win.C1List.Style style1 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
            this.label3 = new System.Windows.Forms.Label();
            this.dedDataZasiedlenia = new Infra.Formy.InfraDateEdit();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.rbnPlatnikWlasciciel = new System.Windows.Forms.RadioButton();
            this.label35 = new System.Windows.Forms.Label();
            this.tbxNrKsiegiWieczystej = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.tbxNrUmowy = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.tbnProcentWspolwlasnosci = new Infra.Formy.InfraNumericEdit();
            this.label28 = new System.Windows.Forms.Label();
            this.tbxBranza = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.dedDataWplatyKaucji = new Infra.Formy.InfraDateEdit();
            this.tbnKwotaKaucji = new Infra.Formy.InfraNumericEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.dedDataWykupu = new Infra.Formy.InfraDateEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.dedDataZwolnienia = new Infra.Formy.InfraDateEdit();
            this.tbxNaNajemca = new Infra.Formy.InfraTextBox();
            this.cbxSySlowNajemca = new System.Windows.Forms.ComboBox();
            this.bdsXNagNajemcy = new System.Windows.Forms.BindingSource(this.components);
            this.dsNajemcy = new Infra.Czynsze.DSLokatorzy();
            this.bdsNajemcy = new System.Windows.Forms.BindingSource(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this.tbxNaWlasciciel = new Infra.Formy.InfraTextBox();
            this.cbxSySlowWlasciciel = new System.Windows.Forms.ComboBox();
            this.bdsXNagWlasciciele = new System.Windows.Forms.BindingSource(this.components);
            this.dsWlasciciele = new Infra.Czynsze.DSLokatorzy();
            this.bdsWlasciciele = new System.Windows.Forms.BindingSource(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.tbxNazwaFormyWlasnosci = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxFormyWlasnosci = new Infra.Formy.InfraC1Combo();
            this.bdsFormyWlasnosci = new System.Windows.Forms.BindingSource(this.components);
            this.dsczFormyWlasnosci = new Infra.Czynsze.DSCZFormyWlasnosci();
            this.btnOK = new System.Windows.Forms.Button();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbxNrLokalu = new System.Windows.Forms.ComboBox();
            this.bdsLokale = new System.Windows.Forms.BindingSource(this.components);
            this.dsczLokale = new Infra.Czynsze.DSCZLokale();
            this.tbxNrDomu = new System.Windows.Forms.TextBox();
            this.tbxKodBudynku = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtUlica = new System.Windows.Forms.TextBox();
            this.txtMiasto = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.rbnPlatnikNajemca = new System.Windows.Forms.RadioButton();
            this.rbnCenyBrutto = new System.Windows.Forms.RadioButton();
            this.rbnCenyNetto = new System.Windows.Forms.RadioButton();
            this.label36 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cbxSyWlasciciel = new Infra.Formy.InfraKthCombo();
            this.cbxSyNaj = new Infra.Formy.InfraKthCombo();
            this.nedIloscOsob = new Infra.Formy.InfraNumericEdit();
            this.labelDop1 = new System.Windows.Forms.Label();
            this.nedNormaCO = new Infra.Formy.InfraNumericEdit();
            this.nedNormaCW = new Infra.Formy.InfraNumericEdit();
            this.nedNormaZW = new Infra.Formy.InfraNumericEdit();
            this.labelDop2 = new System.Windows.Forms.Label();
            this.label1Dop3 = new System.Windows.Forms.Label();
            this.label1Dop4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dedDataUmowy = new Infra.Formy.InfraDateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dedDataZasiedlenia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnProcentWspolwlasnosci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dedDataWplatyKaucji)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnKwotaKaucji)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dedDataWykupu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dedDataZwolnienia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNaNajemca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXNagNajemcy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsNajemcy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsNajemcy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNaWlasciciel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXNagWlasciciele)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWlasciciele)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWlasciciele)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxFormyWlasnosci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsFormyWlasnosci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsczFormyWlasnosci)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsLokale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsczLokale)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSyWlasciciel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSyNaj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nedIloscOsob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nedNormaCO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nedNormaCW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nedNormaZW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dedDataUmowy)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 306);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 13);
            this.label3.TabIndex = 57;
            this.label3.Text = "Data zasiedlenia";
            // 
            // dedDataZasiedlenia
            // 
            this.dedDataZasiedlenia._NazwaPola = "";
            this.dedDataZasiedlenia._Wymagane = true;
            this.dedDataZasiedlenia.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.dedDataZasiedlenia.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.dedDataZasiedlenia.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dedDataZasiedlenia.CustomFormat = "dd-MM-yyyy";
            this.dedDataZasiedlenia.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dedDataZasiedlenia.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NullText) 
            | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.dedDataZasiedlenia.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dedDataZasiedlenia.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NullText) 
            | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.dedDataZasiedlenia.EmptyAsNull = true;
            this.dedDataZasiedlenia.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dedDataZasiedlenia.Location = new System.Drawing.Point(144, 303);
            this.dedDataZasiedlenia.Name = "dedDataZasiedlenia";
            this.dedDataZasiedlenia.Size = new System.Drawing.Size(146, 20);
            this.dedDataZasiedlenia.TabIndex = 49;
            this.dedDataZasiedlenia.Tag = null;
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.infraFormExtender1.Location = new System.Drawing.Point(3, 15);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 2;
            this.infraFormExtender1.TabStop = false;
            // 
            // rbnPlatnikWlasciciel
            // 
            this.rbnPlatnikWlasciciel.AutoSize = true;
            this.rbnPlatnikWlasciciel.Checked = true;
            this.rbnPlatnikWlasciciel.Location = new System.Drawing.Point(19, 3);
            this.rbnPlatnikWlasciciel.Name = "rbnPlatnikWlasciciel";
            this.rbnPlatnikWlasciciel.Size = new System.Drawing.Size(72, 17);
            this.rbnPlatnikWlasciciel.TabIndex = 42;
            this.rbnPlatnikWlasciciel.TabStop = true;
            this.rbnPlatnikWlasciciel.Text = "właściciel";
            this.rbnPlatnikWlasciciel.UseVisualStyleBackColor = true;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(24, 239);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(76, 13);
            this.label35.TabIndex = 110;
            this.label35.Text = "Płatnikiem jest";
            // 
            // tbxNrKsiegiWieczystej
            // 
            this.tbxNrKsiegiWieczystej.Location = new System.Drawing.Point(143, 471);
            this.tbxNrKsiegiWieczystej.MaxLength = 15;
            this.tbxNrKsiegiWieczystej.Name = "tbxNrKsiegiWieczystej";
            this.tbxNrKsiegiWieczystej.Size = new System.Drawing.Size(146, 20);
            this.tbxNrKsiegiWieczystej.TabIndex = 55;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(20, 474);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(99, 13);
            this.label30.TabIndex = 100;
            this.label30.Text = "Nr księgi wieczystej";
            // 
            // tbxNrUmowy
            // 
            this.tbxNrUmowy.Location = new System.Drawing.Point(443, 303);
            this.tbxNrUmowy.MaxLength = 30;
            this.tbxNrUmowy.Name = "tbxNrUmowy";
            this.tbxNrUmowy.Size = new System.Drawing.Size(159, 20);
            this.tbxNrUmowy.TabIndex = 60;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(371, 306);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(54, 13);
            this.label29.TabIndex = 98;
            this.label29.Text = "Nr umowy";
            // 
            // tbnProcentWspolwlasnosci
            // 
            this.tbnProcentWspolwlasnosci._CyfrPrzedPrzecinkiem = 3;
            this.tbnProcentWspolwlasnosci._KontrolujDlugosc = true;
            this.tbnProcentWspolwlasnosci._Wymagane = false;
            this.tbnProcentWspolwlasnosci.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.tbnProcentWspolwlasnosci.FormatType = C1.Win.C1Input.FormatTypeEnum.FixedPoint;
            this.tbnProcentWspolwlasnosci.Location = new System.Drawing.Point(143, 443);
            this.tbnProcentWspolwlasnosci.Name = "tbnProcentWspolwlasnosci";
            this.tbnProcentWspolwlasnosci.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(64));
            this.tbnProcentWspolwlasnosci.Size = new System.Drawing.Size(147, 20);
            this.tbnProcentWspolwlasnosci.TabIndex = 54;
            this.tbnProcentWspolwlasnosci.Tag = null;
            this.tbnProcentWspolwlasnosci.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbnProcentWspolwlasnosci.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(21, 446);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(95, 13);
            this.label28.TabIndex = 96;
            this.label28.Text = "% współwłasności";
            // 
            // tbxBranza
            // 
            this.tbxBranza.Location = new System.Drawing.Point(144, 273);
            this.tbxBranza.MaxLength = 2;
            this.tbxBranza.Name = "tbxBranza";
            this.tbxBranza.Size = new System.Drawing.Size(146, 20);
            this.tbxBranza.TabIndex = 48;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(24, 276);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(40, 13);
            this.label27.TabIndex = 94;
            this.label27.Text = "Branza";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(20, 420);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(96, 13);
            this.label18.TabIndex = 92;
            this.label18.Text = "Data wpłaty kaucji";
            // 
            // dedDataWplatyKaucji
            // 
            this.dedDataWplatyKaucji._NazwaPola = "";
            this.dedDataWplatyKaucji._Wymagane = false;
            this.dedDataWplatyKaucji._WyswietlajBledy = false;
            this.dedDataWplatyKaucji.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
            this.dedDataWplatyKaucji.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            this.dedDataWplatyKaucji.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dedDataWplatyKaucji.CustomFormat = "dd-MM-yyyy";
            this.dedDataWplatyKaucji.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dedDataWplatyKaucji.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NullText) 
            | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.dedDataWplatyKaucji.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dedDataWplatyKaucji.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NullText) 
            | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.dedDataWplatyKaucji.EmptyAsNull = true;
            this.dedDataWplatyKaucji.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dedDataWplatyKaucji.Location = new System.Drawing.Point(143, 417);
            this.dedDataWplatyKaucji.Name = "dedDataWplatyKaucji";
            this.dedDataWplatyKaucji.Size = new System.Drawing.Size(146, 20);
            this.dedDataWplatyKaucji.TabIndex = 53;
            this.dedDataWplatyKaucji.Tag = null;
            // 
            // tbnKwotaKaucji
            // 
            this.tbnKwotaKaucji._CyfrPrzedPrzecinkiem = 7;
            this.tbnKwotaKaucji._KontrolujDlugosc = true;
            this.tbnKwotaKaucji._Wymagane = false;
            this.tbnKwotaKaucji.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage3")));
            this.tbnKwotaKaucji.FormatType = C1.Win.C1Input.FormatTypeEnum.FixedPoint;
            this.tbnKwotaKaucji.Location = new System.Drawing.Point(143, 389);
            this.tbnKwotaKaucji.Name = "tbnKwotaKaucji";
            this.tbnKwotaKaucji.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(64));
            this.tbnKwotaKaucji.Size = new System.Drawing.Size(146, 20);
            this.tbnKwotaKaucji.TabIndex = 52;
            this.tbnKwotaKaucji.Tag = null;
            this.tbnKwotaKaucji.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbnKwotaKaucji.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 392);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 13);
            this.label7.TabIndex = 90;
            this.label7.Text = "Kwota kaucji";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(21, 334);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 13);
            this.label10.TabIndex = 86;
            this.label10.Text = "Data wykupu";
            // 
            // dedDataWykupu
            // 
            this.dedDataWykupu._NazwaPola = "Data obowiązywania od";
            this.dedDataWykupu._Wymagane = false;
            this.dedDataWykupu._WyswietlajBledy = false;
            this.dedDataWykupu.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage4")));
            this.dedDataWykupu.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage2")));
            this.dedDataWykupu.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dedDataWykupu.CustomFormat = "dd-MM-yyyy";
            this.dedDataWykupu.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dedDataWykupu.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NullText) 
            | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.dedDataWykupu.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dedDataWykupu.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NullText) 
            | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.dedDataWykupu.EmptyAsNull = true;
            this.dedDataWykupu.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dedDataWykupu.Location = new System.Drawing.Point(144, 331);
            this.dedDataWykupu.Name = "dedDataWykupu";
            this.dedDataWykupu.Size = new System.Drawing.Size(146, 20);
            this.dedDataWykupu.TabIndex = 50;
            this.dedDataWykupu.Tag = null;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(21, 362);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(82, 13);
            this.label8.TabIndex = 84;
            this.label8.Text = "Data zwolnienia";
            // 
            // dedDataZwolnienia
            // 
            this.dedDataZwolnienia._NazwaPola = "";
            this.dedDataZwolnienia._Wymagane = false;
            this.dedDataZwolnienia.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage5")));
            this.dedDataZwolnienia.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage3")));
            this.dedDataZwolnienia.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dedDataZwolnienia.CustomFormat = "dd-MM-yyyy";
            this.dedDataZwolnienia.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dedDataZwolnienia.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NullText) 
            | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.dedDataZwolnienia.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dedDataZwolnienia.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NullText) 
            | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.dedDataZwolnienia.EmptyAsNull = true;
            this.dedDataZwolnienia.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dedDataZwolnienia.Location = new System.Drawing.Point(144, 359);
            this.dedDataZwolnienia.Name = "dedDataZwolnienia";
            this.dedDataZwolnienia.Size = new System.Drawing.Size(146, 20);
            this.dedDataZwolnienia.TabIndex = 51;
            this.dedDataZwolnienia.Tag = null;
            // 
            // tbxNaNajemca
            // 
            this.tbxNaNajemca._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.tbxNaNajemca._NazwaPola = "Właściciel Nazwa skrócona";
            this.tbxNaNajemca._PoleWymagane = false;
            this.tbxNaNajemca._PowiekszajPierwszaLitere = false;
            this.tbxNaNajemca.EditMask = null;
            this.tbxNaNajemca.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.tbxNaNajemca.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.tbxNaNajemca.ErrorInfo.ShowErrorMessage = false;
            this.tbxNaNajemca.Location = new System.Drawing.Point(296, 201);
            this.tbxNaNajemca.MaxLength = 35;
            this.tbxNaNajemca.Name = "tbxNaNajemca";
            this.tbxNaNajemca.NullText = null;
            this.tbxNaNajemca.ReadOnly = true;
            this.tbxNaNajemca.Size = new System.Drawing.Size(301, 20);
            this.tbxNaNajemca.TabIndex = 39;
            this.tbxNaNajemca.Tag = null;
            this.tbxNaNajemca.Value = "";
            // 
            // cbxSySlowNajemca
            // 
            this.cbxSySlowNajemca.DataSource = this.bdsXNagNajemcy;
            this.cbxSySlowNajemca.DisplayMember = "NzSlow";
            this.cbxSySlowNajemca.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSySlowNajemca.FormattingEnabled = true;
            this.cbxSySlowNajemca.Location = new System.Drawing.Point(147, 170);
            this.cbxSySlowNajemca.Name = "cbxSySlowNajemca";
            this.cbxSySlowNajemca.Size = new System.Drawing.Size(450, 21);
            this.cbxSySlowNajemca.TabIndex = 36;
            this.cbxSySlowNajemca.ValueMember = "SySlow";
            this.cbxSySlowNajemca.SelectedIndexChanged += new System.EventHandler(this.cbxSySlowNajemca_SelectedIndexChanged);
            // 
            // bdsXNagNajemcy
            // 
            this.bdsXNagNajemcy.DataMember = "XNagObEw";
            this.bdsXNagNajemcy.DataSource = this.dsNajemcy;
            // 
            // dsNajemcy
            // 
            this.dsNajemcy.DataSetName = "DSLokatorzy";
            this.dsNajemcy.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bdsNajemcy
            // 
            this.bdsNajemcy.DataMember = "XNagObEw_XSlKth";
            this.bdsNajemcy.DataSource = this.bdsXNagNajemcy;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(24, 173);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(49, 13);
            this.label9.TabIndex = 78;
            this.label9.Text = "Najemca";
            // 
            // tbxNaWlasciciel
            // 
            this.tbxNaWlasciciel._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.tbxNaWlasciciel._NazwaPola = "Właściciel Nazwa skrócona";
            this.tbxNaWlasciciel._PoleWymagane = false;
            this.tbxNaWlasciciel._PowiekszajPierwszaLitere = false;
            this.tbxNaWlasciciel.EditMask = null;
            this.tbxNaWlasciciel.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.tbxNaWlasciciel.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.tbxNaWlasciciel.ErrorInfo.ShowErrorMessage = false;
            this.tbxNaWlasciciel.Location = new System.Drawing.Point(296, 140);
            this.tbxNaWlasciciel.MaxLength = 35;
            this.tbxNaWlasciciel.Name = "tbxNaWlasciciel";
            this.tbxNaWlasciciel.NullText = null;
            this.tbxNaWlasciciel.ReadOnly = true;
            this.tbxNaWlasciciel.Size = new System.Drawing.Size(301, 20);
            this.tbxNaWlasciciel.TabIndex = 34;
            this.tbxNaWlasciciel.Tag = null;
            this.tbxNaWlasciciel.Value = "";
            // 
            // cbxSySlowWlasciciel
            // 
            this.cbxSySlowWlasciciel.DataSource = this.bdsXNagWlasciciele;
            this.cbxSySlowWlasciciel.DisplayMember = "NzSlow";
            this.cbxSySlowWlasciciel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSySlowWlasciciel.FormattingEnabled = true;
            this.cbxSySlowWlasciciel.Location = new System.Drawing.Point(147, 109);
            this.cbxSySlowWlasciciel.Name = "cbxSySlowWlasciciel";
            this.cbxSySlowWlasciciel.Size = new System.Drawing.Size(450, 21);
            this.cbxSySlowWlasciciel.TabIndex = 31;
            this.cbxSySlowWlasciciel.ValueMember = "SySlow";
            this.cbxSySlowWlasciciel.SelectedIndexChanged += new System.EventHandler(this.cbxSySlowWlasciciel_SelectedIndexChanged);
            // 
            // bdsXNagWlasciciele
            // 
            this.bdsXNagWlasciciele.DataMember = "XNagObEw";
            this.bdsXNagWlasciciele.DataSource = this.dsWlasciciele;
            // 
            // dsWlasciciele
            // 
            this.dsWlasciciele.DataSetName = "DSLokatorzy";
            this.dsWlasciciele.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bdsWlasciciele
            // 
            this.bdsWlasciciele.DataMember = "XNagObEw_XSlKth";
            this.bdsWlasciciele.DataSource = this.bdsXNagWlasciciele;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(24, 112);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 13);
            this.label6.TabIndex = 74;
            this.label6.Text = "Właściciel";
            // 
            // tbxNazwaFormyWlasnosci
            // 
            this.tbxNazwaFormyWlasnosci.Location = new System.Drawing.Point(296, 82);
            this.tbxNazwaFormyWlasnosci.Name = "tbxNazwaFormyWlasnosci";
            this.tbxNazwaFormyWlasnosci.ReadOnly = true;
            this.tbxNazwaFormyWlasnosci.Size = new System.Drawing.Size(301, 20);
            this.tbxNazwaFormyWlasnosci.TabIndex = 29;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 85);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 13);
            this.label2.TabIndex = 72;
            this.label2.Text = "Forma własności";
            // 
            // cbxFormyWlasnosci
            // 
            this.cbxFormyWlasnosci._NazwaPola = "Forma własności";
            this.cbxFormyWlasnosci._PierwszaWartosc = -1;
            this.cbxFormyWlasnosci._Wymagane = true;
            this.cbxFormyWlasnosci.AddItemSeparator = ';';
            this.cbxFormyWlasnosci.AutoCompletion = true;
            this.cbxFormyWlasnosci.AutoDropDown = true;
            this.cbxFormyWlasnosci.BtnSzukajVisible = true;
            this.cbxFormyWlasnosci.Caption = "";
            this.cbxFormyWlasnosci.CaptionHeight = 17;
            this.cbxFormyWlasnosci.CaptionStyle = style1;
            this.cbxFormyWlasnosci.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cbxFormyWlasnosci.ColumnCaptionHeight = 17;
            this.cbxFormyWlasnosci.ColumnFooterHeight = 17;
            this.cbxFormyWlasnosci.ContentHeight = 15;
            this.cbxFormyWlasnosci.DataSource = this.bdsFormyWlasnosci;
            this.cbxFormyWlasnosci.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cbxFormyWlasnosci.DisplayMember = "KodFormyWlasnosci";
            this.cbxFormyWlasnosci.DropdownPosition = ((C1.Win.C1List.DropdownPositionEnum)(3));
            this.cbxFormyWlasnosci.DropDownWidth = 200;
            this.cbxFormyWlasnosci.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cbxFormyWlasnosci.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbxFormyWlasnosci.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cbxFormyWlasnosci.EditorHeight = 15;
            this.cbxFormyWlasnosci.EvenRowStyle = style2;
            this.cbxFormyWlasnosci.ExtendRightColumn = true;
            this.cbxFormyWlasnosci.FooterStyle = style3;
            this.cbxFormyWlasnosci.HeadingStyle = style4;
            this.cbxFormyWlasnosci.HighLightRowStyle = style5;
            this.cbxFormyWlasnosci.Images.Add(((System.Drawing.Image)(resources.GetObject("cbxFormyWlasnosci.Images"))));
            this.cbxFormyWlasnosci.ItemHeight = 15;
            this.cbxFormyWlasnosci.KolumnaOpisu = "NazwaFormyWlasnosci";
            this.cbxFormyWlasnosci.KontrolkaOpisu = this.tbxNazwaFormyWlasnosci;
            this.cbxFormyWlasnosci.LimitToList = true;
            this.cbxFormyWlasnosci.Location = new System.Drawing.Point(147, 80);
            this.cbxFormyWlasnosci.MatchEntryTimeout = ((long)(2000));
            this.cbxFormyWlasnosci.MaxDropDownItems = ((short)(20));
            this.cbxFormyWlasnosci.MaxLength = 32767;
            this.cbxFormyWlasnosci.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cbxFormyWlasnosci.Name = "cbxFormyWlasnosci";
            this.cbxFormyWlasnosci.NullText = null;
            this.cbxFormyWlasnosci.OddRowStyle = style6;
            this.cbxFormyWlasnosci.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbxFormyWlasnosci.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbxFormyWlasnosci.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cbxFormyWlasnosci.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cbxFormyWlasnosci.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cbxFormyWlasnosci.SelectedStyle = style7;
            this.cbxFormyWlasnosci.Size = new System.Drawing.Size(143, 21);
            this.cbxFormyWlasnosci.Style = style8;
            this.cbxFormyWlasnosci.SuperBack = true;
            this.cbxFormyWlasnosci.TabIndex = 29;
            this.cbxFormyWlasnosci.ValueMember = "KodFormyWlasnosci";
            this.cbxFormyWlasnosci.BtnSzukajClick += new System.EventHandler(this.cbxFormyWlasnosci_BtnSzukajClick);
            this.cbxFormyWlasnosci.PropBag = resources.GetString("cbxFormyWlasnosci.PropBag");
            // 
            // bdsFormyWlasnosci
            // 
            this.bdsFormyWlasnosci.DataMember = "CZFormyWlasnosci";
            this.bdsFormyWlasnosci.DataSource = this.dsczFormyWlasnosci;
            // 
            // dsczFormyWlasnosci
            // 
            this.dsczFormyWlasnosci.DataSetName = "DSCZFormyWlasnosci";
            this.dsczFormyWlasnosci.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(476, 15);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 92;
            this.btnOK.Text = "&O.K.";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label26.Location = new System.Drawing.Point(434, 43);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(74, 16);
            this.label26.TabIndex = 22;
            this.label26.Text = "Nr lokalu:";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label25.Location = new System.Drawing.Point(232, 43);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(70, 16);
            this.label25.TabIndex = 21;
            this.label25.Text = "Nr domu:";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(234)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.cbxNrLokalu);
            this.panel2.Controls.Add(this.tbxNrDomu);
            this.panel2.Controls.Add(this.label26);
            this.panel2.Controls.Add(this.label25);
            this.panel2.Controls.Add(this.tbxKodBudynku);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.txtUlica);
            this.panel2.Controls.Add(this.txtMiasto);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(643, 72);
            this.panel2.TabIndex = 99;
            // 
            // cbxNrLokalu
            // 
            this.cbxNrLokalu.DataSource = this.bdsLokale;
            this.cbxNrLokalu.DisplayMember = "NrLokalu";
            this.cbxNrLokalu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxNrLokalu.FormattingEnabled = true;
            this.cbxNrLokalu.Location = new System.Drawing.Point(514, 42);
            this.cbxNrLokalu.Name = "cbxNrLokalu";
            this.cbxNrLokalu.Size = new System.Drawing.Size(82, 21);
            this.cbxNrLokalu.TabIndex = 26;
            this.cbxNrLokalu.ValueMember = "NrLokalu";
            this.cbxNrLokalu.SelectedValueChanged += new System.EventHandler(this.cbxNrLokalu_SelectedValueChanged);
            // 
            // bdsLokale
            // 
            this.bdsLokale.DataMember = "CZLokale";
            this.bdsLokale.DataSource = this.dsczLokale;
            // 
            // dsczLokale
            // 
            this.dsczLokale.DataSetName = "DSCZLokale";
            this.dsczLokale.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tbxNrDomu
            // 
            this.tbxNrDomu.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbxNrDomu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbxNrDomu.Location = new System.Drawing.Point(308, 40);
            this.tbxNrDomu.Name = "tbxNrDomu";
            this.tbxNrDomu.ReadOnly = true;
            this.tbxNrDomu.Size = new System.Drawing.Size(94, 22);
            this.tbxNrDomu.TabIndex = 25;
            this.tbxNrDomu.TabStop = false;
            // 
            // tbxKodBudynku
            // 
            this.tbxKodBudynku.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbxKodBudynku.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbxKodBudynku.Location = new System.Drawing.Point(119, 40);
            this.tbxKodBudynku.Name = "tbxKodBudynku";
            this.tbxKodBudynku.ReadOnly = true;
            this.tbxKodBudynku.Size = new System.Drawing.Size(94, 22);
            this.tbxKodBudynku.TabIndex = 20;
            this.tbxKodBudynku.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(12, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 16);
            this.label4.TabIndex = 19;
            this.label4.Text = "Kod budynku:";
            // 
            // txtUlica
            // 
            this.txtUlica.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtUlica.Location = new System.Drawing.Point(234, 12);
            this.txtUlica.Name = "txtUlica";
            this.txtUlica.ReadOnly = true;
            this.txtUlica.Size = new System.Drawing.Size(362, 22);
            this.txtUlica.TabIndex = 18;
            this.txtUlica.TabStop = false;
            // 
            // txtMiasto
            // 
            this.txtMiasto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtMiasto.Location = new System.Drawing.Point(15, 12);
            this.txtMiasto.Name = "txtMiasto";
            this.txtMiasto.ReadOnly = true;
            this.txtMiasto.Size = new System.Drawing.Size(198, 22);
            this.txtMiasto.TabIndex = 10;
            this.txtMiasto.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.infraFormExtender1);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 497);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(643, 50);
            this.panel1.TabIndex = 90;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(557, 15);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 96;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // rbnPlatnikNajemca
            // 
            this.rbnPlatnikNajemca.AutoSize = true;
            this.rbnPlatnikNajemca.Location = new System.Drawing.Point(111, 3);
            this.rbnPlatnikNajemca.Name = "rbnPlatnikNajemca";
            this.rbnPlatnikNajemca.Size = new System.Drawing.Size(65, 17);
            this.rbnPlatnikNajemca.TabIndex = 43;
            this.rbnPlatnikNajemca.Text = "najemca";
            this.rbnPlatnikNajemca.UseVisualStyleBackColor = true;
            // 
            // rbnCenyBrutto
            // 
            this.rbnCenyBrutto.AutoSize = true;
            this.rbnCenyBrutto.Location = new System.Drawing.Point(494, 237);
            this.rbnCenyBrutto.Name = "rbnCenyBrutto";
            this.rbnCenyBrutto.Size = new System.Drawing.Size(52, 17);
            this.rbnCenyBrutto.TabIndex = 46;
            this.rbnCenyBrutto.Text = "brutto";
            this.rbnCenyBrutto.UseVisualStyleBackColor = true;
            // 
            // rbnCenyNetto
            // 
            this.rbnCenyNetto.AutoSize = true;
            this.rbnCenyNetto.Checked = true;
            this.rbnCenyNetto.Location = new System.Drawing.Point(439, 237);
            this.rbnCenyNetto.Name = "rbnCenyNetto";
            this.rbnCenyNetto.Size = new System.Drawing.Size(49, 17);
            this.rbnCenyNetto.TabIndex = 45;
            this.rbnCenyNetto.TabStop = true;
            this.rbnCenyNetto.Text = "netto";
            this.rbnCenyNetto.UseVisualStyleBackColor = true;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(378, 239);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(31, 13);
            this.label36.TabIndex = 113;
            this.label36.Text = "Ceny";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rbnPlatnikWlasciciel);
            this.panel3.Controls.Add(this.rbnPlatnikNajemca);
            this.panel3.Location = new System.Drawing.Point(145, 234);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(200, 23);
            this.panel3.TabIndex = 41;
            // 
            // cbxSyWlasciciel
            // 
            this.cbxSyWlasciciel._DropDownWidth = 700;
            this.cbxSyWlasciciel._NazwaPola = "Dane kontrahenta: Symbol";
            this.cbxSyWlasciciel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cbxSyWlasciciel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.cbxSyWlasciciel.CzyPokazacZnakWodnyPustyTekst = true;
            this.cbxSyWlasciciel.DataType = typeof(Infra.Standardy.KatalogKth.Kontrahent);
            this.cbxSyWlasciciel.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.cbxSyWlasciciel.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NullText) 
            | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.cbxSyWlasciciel.DropDownFormClassName = "Infra.Formy.InfraKthComboForm";
            this.cbxSyWlasciciel.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.cbxSyWlasciciel.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NullText) 
            | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.cbxSyWlasciciel.InitialSelection = ((C1.Win.C1Input.InitialSelectionEnum)(1));
            this.cbxSyWlasciciel.Location = new System.Drawing.Point(145, 139);
            this.cbxSyWlasciciel.Name = "cbxSyWlasciciel";
            this.cbxSyWlasciciel.ParseInfo.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.cbxSyWlasciciel.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)(((((((C1.Win.C1Input.ParseInfoInheritFlags.CaseSensitive | C1.Win.C1Input.ParseInfoInheritFlags.CustomFormat) 
            | C1.Win.C1Input.ParseInfoInheritFlags.NullText) 
            | C1.Win.C1Input.ParseInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.ParseInfoInheritFlags.ErrorMessage) 
            | C1.Win.C1Input.ParseInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.ParseInfoInheritFlags.TrimEnd)));
            this.cbxSyWlasciciel.Size = new System.Drawing.Size(145, 21);
            this.cbxSyWlasciciel.TabIndex = 33;
            this.cbxSyWlasciciel.Tag = null;
            this.cbxSyWlasciciel.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.cbxSyWlasciciel.BtnSzukajClick += new System.EventHandler(this.cbxSyKth_BtnSzukajClick);
            this.cbxSyWlasciciel.ValueChanged += new System.EventHandler(this.cbxSyKth_ValueChanged);
            // 
            // cbxSyNaj
            // 
            this.cbxSyNaj._DropDownWidth = 700;
            this.cbxSyNaj._Wymagane = false;
            this.cbxSyNaj.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cbxSyNaj.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.cbxSyNaj.CzyPokazacZnakWodnyPustyTekst = true;
            this.cbxSyNaj.DataType = typeof(Infra.Standardy.KatalogKth.Kontrahent);
            this.cbxSyNaj.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.cbxSyNaj.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NullText) 
            | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.cbxSyNaj.DropDownFormClassName = "Infra.Formy.InfraKthComboForm";
            this.cbxSyNaj.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.cbxSyNaj.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NullText) 
            | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.cbxSyNaj.InitialSelection = ((C1.Win.C1Input.InitialSelectionEnum)(1));
            this.cbxSyNaj.Location = new System.Drawing.Point(145, 200);
            this.cbxSyNaj.Name = "cbxSyNaj";
            this.cbxSyNaj.ParseInfo.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.cbxSyNaj.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)(((((((C1.Win.C1Input.ParseInfoInheritFlags.CaseSensitive | C1.Win.C1Input.ParseInfoInheritFlags.CustomFormat) 
            | C1.Win.C1Input.ParseInfoInheritFlags.NullText) 
            | C1.Win.C1Input.ParseInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.ParseInfoInheritFlags.ErrorMessage) 
            | C1.Win.C1Input.ParseInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.ParseInfoInheritFlags.TrimEnd)));
            this.cbxSyNaj.Size = new System.Drawing.Size(145, 21);
            this.cbxSyNaj.TabIndex = 38;
            this.cbxSyNaj.Tag = null;
            this.cbxSyNaj.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.cbxSyNaj.BtnSzukajClick += new System.EventHandler(this.cbxSyNaj_BtnSzukajClick);
            this.cbxSyNaj.ValueChanged += new System.EventHandler(this.cbxSyNaj_ValueChanged);
            // 
            // nedIloscOsob
            // 
            this.nedIloscOsob._CyfrPoPrzecinku = 0;
            this.nedIloscOsob._CyfrPrzedPrzecinkiem = 3;
            this.nedIloscOsob._KontrolujDlugosc = true;
            this.nedIloscOsob._Wymagane = false;
            this.nedIloscOsob.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage6")));
            this.nedIloscOsob.DataType = typeof(short);
            this.nedIloscOsob.Location = new System.Drawing.Point(443, 359);
            this.nedIloscOsob.Name = "nedIloscOsob";
            this.nedIloscOsob.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(168));
            this.nedIloscOsob.Size = new System.Drawing.Size(159, 20);
            this.nedIloscOsob.TabIndex = 62;
            this.nedIloscOsob.Tag = null;
            this.nedIloscOsob.Value = ((short)(0));
            this.nedIloscOsob.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // labelDop1
            // 
            this.labelDop1.AutoSize = true;
            this.labelDop1.Location = new System.Drawing.Point(371, 362);
            this.labelDop1.Name = "labelDop1";
            this.labelDop1.Size = new System.Drawing.Size(55, 13);
            this.labelDop1.TabIndex = 115;
            this.labelDop1.Text = "Ilość osób";
            // 
            // nedNormaCO
            // 
            this.nedNormaCO._CyfrPrzedPrzecinkiem = 7;
            this.nedNormaCO._KontrolujDlugosc = true;
            this.nedNormaCO._Wymagane = false;
            this.nedNormaCO.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage7")));
            this.nedNormaCO.FormatType = C1.Win.C1Input.FormatTypeEnum.FixedPoint;
            this.nedNormaCO.Location = new System.Drawing.Point(443, 445);
            this.nedNormaCO.Name = "nedNormaCO";
            this.nedNormaCO.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(64));
            this.nedNormaCO.Size = new System.Drawing.Size(159, 20);
            this.nedNormaCO.TabIndex = 65;
            this.nedNormaCO.Tag = null;
            this.nedNormaCO.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nedNormaCO.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // nedNormaCW
            // 
            this.nedNormaCW._CyfrPrzedPrzecinkiem = 7;
            this.nedNormaCW._KontrolujDlugosc = true;
            this.nedNormaCW._Wymagane = false;
            this.nedNormaCW.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage8")));
            this.nedNormaCW.FormatType = C1.Win.C1Input.FormatTypeEnum.FixedPoint;
            this.nedNormaCW.Location = new System.Drawing.Point(443, 417);
            this.nedNormaCW.Name = "nedNormaCW";
            this.nedNormaCW.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(64));
            this.nedNormaCW.Size = new System.Drawing.Size(159, 20);
            this.nedNormaCW.TabIndex = 64;
            this.nedNormaCW.Tag = null;
            this.nedNormaCW.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nedNormaCW.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // nedNormaZW
            // 
            this.nedNormaZW._CyfrPrzedPrzecinkiem = 7;
            this.nedNormaZW._KontrolujDlugosc = true;
            this.nedNormaZW._Wymagane = false;
            this.nedNormaZW.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage9")));
            this.nedNormaZW.FormatType = C1.Win.C1Input.FormatTypeEnum.FixedPoint;
            this.nedNormaZW.Location = new System.Drawing.Point(443, 387);
            this.nedNormaZW.Name = "nedNormaZW";
            this.nedNormaZW.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(64));
            this.nedNormaZW.Size = new System.Drawing.Size(159, 20);
            this.nedNormaZW.TabIndex = 63;
            this.nedNormaZW.Tag = null;
            this.nedNormaZW.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nedNormaZW.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // labelDop2
            // 
            this.labelDop2.AutoSize = true;
            this.labelDop2.Location = new System.Drawing.Point(371, 390);
            this.labelDop2.Name = "labelDop2";
            this.labelDop2.Size = new System.Drawing.Size(59, 13);
            this.labelDop2.TabIndex = 119;
            this.labelDop2.Text = "Norma ZW";
            // 
            // label1Dop3
            // 
            this.label1Dop3.AutoSize = true;
            this.label1Dop3.Location = new System.Drawing.Point(371, 420);
            this.label1Dop3.Name = "label1Dop3";
            this.label1Dop3.Size = new System.Drawing.Size(59, 13);
            this.label1Dop3.TabIndex = 120;
            this.label1Dop3.Text = "Norma CW";
            // 
            // label1Dop4
            // 
            this.label1Dop4.AutoSize = true;
            this.label1Dop4.Location = new System.Drawing.Point(371, 448);
            this.label1Dop4.Name = "label1Dop4";
            this.label1Dop4.Size = new System.Drawing.Size(56, 13);
            this.label1Dop4.TabIndex = 121;
            this.label1Dop4.Text = "Norma CO";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(371, 334);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 123;
            this.label1.Text = "Data umowy";
            // 
            // dedDataUmowy
            // 
            this.dedDataUmowy._NazwaPola = "";
            this.dedDataUmowy._Wymagane = false;
            this.dedDataUmowy.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage10")));
            this.dedDataUmowy.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage4")));
            this.dedDataUmowy.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dedDataUmowy.CustomFormat = "dd-MM-yyyy";
            this.dedDataUmowy.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dedDataUmowy.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NullText) 
            | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.dedDataUmowy.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dedDataUmowy.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NullText) 
            | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.dedDataUmowy.EmptyAsNull = true;
            this.dedDataUmowy.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dedDataUmowy.Location = new System.Drawing.Point(443, 331);
            this.dedDataUmowy.Name = "dedDataUmowy";
            this.dedDataUmowy.Size = new System.Drawing.Size(159, 20);
            this.dedDataUmowy.TabIndex = 61;
            this.dedDataUmowy.Tag = null;
            // 
            // FrmCZLokatorzyDM
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(643, 547);
            this.Controls.Add(this.dedDataUmowy);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label1Dop4);
            this.Controls.Add(this.label1Dop3);
            this.Controls.Add(this.labelDop2);
            this.Controls.Add(this.nedNormaZW);
            this.Controls.Add(this.nedNormaCW);
            this.Controls.Add(this.nedNormaCO);
            this.Controls.Add(this.labelDop1);
            this.Controls.Add(this.nedIloscOsob);
            this.Controls.Add(this.cbxSyNaj);
            this.Controls.Add(this.cbxSyWlasciciel);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.rbnCenyBrutto);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.rbnCenyNetto);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.dedDataZasiedlenia);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbxFormyWlasnosci);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbxNazwaFormyWlasnosci);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cbxSySlowWlasciciel);
            this.Controls.Add(this.tbxNaWlasciciel);
            this.Controls.Add(this.tbxNrKsiegiWieczystej);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.tbxNrUmowy);
            this.Controls.Add(this.cbxSySlowNajemca);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.tbxNaNajemca);
            this.Controls.Add(this.tbnProcentWspolwlasnosci);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.tbxBranza);
            this.Controls.Add(this.dedDataZwolnienia);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.dedDataWykupu);
            this.Controls.Add(this.dedDataWplatyKaucji);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tbnKwotaKaucji);
            this.Controls.Add(this.label7);
            this.Name = "FrmCZLokatorzyDM";
            this.Text = "Lokatorzy";
            this.Shown += new System.EventHandler(this.FrmCZLokatorzyDM_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dedDataZasiedlenia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnProcentWspolwlasnosci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dedDataWplatyKaucji)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnKwotaKaucji)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dedDataWykupu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dedDataZwolnienia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNaNajemca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXNagNajemcy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsNajemcy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsNajemcy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNaWlasciciel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXNagWlasciciele)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWlasciciele)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWlasciciele)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxFormyWlasnosci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsFormyWlasnosci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsczFormyWlasnosci)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsLokale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsczLokale)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSyWlasciciel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSyNaj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nedIloscOsob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nedNormaCO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nedNormaCW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nedNormaZW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dedDataUmowy)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion


	}
}
