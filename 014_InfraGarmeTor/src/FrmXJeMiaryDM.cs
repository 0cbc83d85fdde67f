/*
 * A modal dialog for adding or editing one unit-of-measure record (XJeMiary). Callers use Dodaj or
 * Modyfikuj, which set the mode, prepare the controls, show the dialog and return the field ent.
 * btnOk_Click fills ent with a new record once the controller saves it, and resets it to null on a
 * failed save; Cancel also nulls it. The GUS code list is loaded in the constructor and feeds the
 * combo. The net-mass and supplementary-unit checkboxes are kept consistent by PrzygotujCheckBoxy,
 * rerun on every symbol edit, and by chkMasaNetto_CheckedChanged.
 */
using System;
using Infra.Bazy.Daos;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using System.Windows.Forms;

namespace Infra.GarmeTor
{
	public partial class FrmXJeMiaryDM : Form
	{
		Uprawnienia upr;
		CntrlXJeMiary cntrl;
		/// <summary>
		/// Result handed back by Dodaj and Modyfikuj; null until a save succeeds.
		/// </summary>
		XJeMiary ent = null;
		/// <summary>
		/// Record being edited; stays null in add mode, which PrzygotujCheckBoxy relies on to treat
		/// every symbol as new.
		/// </summary>
		XJeMiary modyfikowany;
		/// <summary>
		/// True only after Dodaj; it gates the duplicate-symbol check, the GUS-to-customs copy and
		/// the insert path in btnOk_Click.
		/// </summary>
		bool dodawanie;

		public FrmXJeMiaryDM(Uprawnienia upr, CntrlXJeMiary cntrl)
		{
			InitializeComponent();

			// Rozszerzenie okna
			this.ifeExtend.ExtendForm();

			this.upr = upr;
			this.cntrl = cntrl;

			// Mono binds the GUS list only when the window is shown, and the combo then takes the list's first code (g):
			// bound here, so the empty choice below and the unit's code in Modyfikuj stay.
			cmbSyJmGUS.BindingContext = BindingContext;
			PobierzJednostkiGUS();
			// Leaves the combo with no selection, so a new unit starts without a GUS code.
			cmbSyJmGUS.SelectedIndex = -1;
		}

		private void PobierzJednostkiGUS() {
			cntrl.PobierzJednostkiGUS(dSXJeMiaryGUS);
		}

		/// <summary>
		/// Nullable flags map to unchecked when null. Setting txtSyJeMi.Text fires TextChanged,
		/// which reruns PrzygotujCheckBoxy.
		/// </summary>
		private void PrzepiszDaneDoKontrolek(XJeMiary ent)
		{
			txtSyJeMi.Text = ent.Symbol;
			txtNaJeMi.Text = ent.Name;
			cmbSyJmGUS.SelectedValue = ent.GusSymbol;
			txtSyJmUCel.Text = ent.TargetSymbol;
            chkMasaNetto.Checked = ent.masaNetto ?? false;
            chkJeUzup.Checked = ent.IsSupplement ?? false;
            chkAktywna.Checked = ent.IsActive ?? false;
			txtDataCzas.Text = ent.dataCzas.ToString();
			txtOper.Text = upr.DajOpisUzytkownika(ent.oper);
		}

        /// <summary>
        /// Przygotowuje check boxy do wypełnienia danych
        /// </summary>
        private void PrzygotujCheckBoxy()
        {
            // If another unit already holds net mass, this one is locked out: with net mass on
            // "KG" and "M" being edited, the box is disabled, unchecked and the label ends "= KG".
            // Editing that same unit, or having none, falls through to the kg check.
            XJeMiary masaNetto = cntrl.DajJednostkeZMasaNetto();

            // Sprawdź czy masa netto w ogóle istnieje
            if (masaNetto != null)
            {
                // Sprawdź czy modyfikowana jednostka to masa netto

                if (modyfikowany == null || modyfikowany.Symbol != masaNetto.Symbol)
                {
                    chkMasaNetto.Enabled = false;
                    chkMasaNetto.Checked = false;
                    lblKomentarzMasaNetto.Visible = true;
                    lblKomentarzMasaNetto.Text = "Masa netto jest juz zdefiniowana dla jednostki miary = " + masaNetto.Symbol;
                    return;
                }
            }

            SprawdzMozliwoscEdycjiMasyNetto();
        }

        /// <summary>
        /// Sprawdza czy mozliwa jest edycja masy netto
        /// </summary>
        private void SprawdzMozliwoscEdycjiMasyNetto()
        {
            // Only the exact symbols "KG" and "kg" qualify; "Kg" does not. Unchecking here fires
            // CheckedChanged, which re-enables chkJeUzup.
            if (txtSyJeMi.Text == "KG" || txtSyJeMi.Text == "kg")
            {
                chkMasaNetto.Enabled = true;
                lblKomentarzMasaNetto.Visible = false;
            }
            else
            {
                chkMasaNetto.Enabled = false;
                chkMasaNetto.Checked = false;
                lblKomentarzMasaNetto.Visible = true;
                lblKomentarzMasaNetto.Text = lblKomentarzMasaNetto.Text = "Masa netto może być zdefiniowana wyłączenie dla jednostki kg";
            }
        }

        /// <summary>
        /// Dodawanie jednostki miary
        /// </summary>
        /// <param name="oknoRodzica"></param>
        /// <returns></returns>
        internal XJeMiary Dodaj(IWin32Window oknoRodzica)
        {
            dodawanie = true;

            lblOpisDataCzas.Visible = false;
            txtDataCzas.Visible = false;
            lblOpisOper.Visible = false;
            txtOper.Visible = false;

            this.Text += "dodawanie";

            PrzygotujCheckBoxy();

            // Blocks until OK or Cancel calls Close, then returns whatever ent holds.
            this.ShowDialog(oknoRodzica);

            return ent;
        }

        /// <summary>
        /// Modyfikuj jednostke miary
        /// </summary>
        /// <param name="jeMiary"></param>
        /// <param name="oknoRodzica"></param>
        /// <returns></returns>
        internal XJeMiary Modyfikuj(XJeMiary jeMiary, IWin32Window oknoRodzica)
        {
            // Must be set before copying data, because the symbol's TextChanged runs
            // PrzygotujCheckBoxy, which compares against modyfikowany.Symbol.
            modyfikowany = jeMiary;
            PrzepiszDaneDoKontrolek(modyfikowany);

            // The symbol is the key; the save reuses modyfikowany.Symbol rather than this field.
            txtSyJeMi.ReadOnly = true;
            txtNaJeMi.Select();

            // When the controller reports the symbol in KAIM, the GUS code and activity flag are
            // frozen.
            if (cntrl.CzySymbolJednostkiWystepujeWKAIM(modyfikowany.Symbol))
            {

                cmbSyJmGUS.ReadOnly = true;
                chkAktywna.Enabled = false;
                lblKomentarzAktywnosc.Visible = true;
            }

            this.Text += "modyfikacja";

            PrzygotujCheckBoxy();

            this.ShowDialog(oknoRodzica);
   
            return ent;
        }

        private void chkMasaNetto_CheckedChanged(object sender, EventArgs e)
        {
            // Net mass and supplementary unit are mutually exclusive.
            if (chkMasaNetto.Checked)
            {
                chkJeUzup.Checked = false;
                chkJeUzup.Enabled = false;
                lblKomentarzJednUzup.Visible = true;
            }
            else
            {
                chkJeUzup.Enabled = true;
                lblKomentarzJednUzup.Visible = false;
            }
        }

        private void txtSyJeMi_TextChanged(object sender, EventArgs e)
        {
            PrzygotujCheckBoxy();
        }

        private void cmbSyJmGUS_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only while adding, picking a GUS code overwrites the customs symbol with that code;
            // editing keeps the stored value.
            if (dodawanie && cmbSyJmGUS.SelectedIndex >= 0)
            {
                txtSyJmUCel.Text = cmbSyJmGUS.SelectedValue.ToString();
            }
        }

		private void txtSyJeMi__CustomValidation(object sender, CustomValidationEventArgs e)
		{
			// A critical error here makes InfraFormExtender.Validate fail, so OK saves nothing.
			if (dodawanie && XJeMiary.CzyIstnieje(txtSyJeMi.Text))
			{
				e.CriticalError = true;
				e.ErrorMessage = "Symbol jednostki miary już występuje.";
			}
		}

		private void btnAnuluj_Click(object sender, EventArgs e)
		{
			ent = null;
			Close();
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			if (InfraFormExtender.Validate(this))
			{
				if (dodawanie)
				{
					string status = "001"; 
					// Disabled checkboxes count as false whatever their checked state.
					ent = new XJeMiary(txtSyJeMi.Value.ToString(), 
										cmbSyJmGUS.SelectedIndex < 0 ? null : cmbSyJmGUS.SelectedValue.ToString(),
										txtSyJmUCel.Text,
										txtNaJeMi.Text,
										status,
                                        chkAktywna.Enabled && chkAktywna.Checked,
                                        chkMasaNetto.Enabled && chkMasaNetto.Checked,
                                        chkJeUzup.Enabled && chkJeUzup.Checked,
										upr.Login,
										DateTime.Now);
					try
					{
						cntrl.DodajInt(ent);
						Close();
					}
					catch (Exception exc)
					{
						// Cleared so the caller never receives an unsaved record; the dialog stays
						// open for another attempt.
						ent = null;
						OknaDialogowe.DodawanieNiePowiodloSie(this, exc);
					}
				}
				else
				{
                    // Status and symbol come from the stored record. chkAktywna.Checked is used
                    // even when disabled, so a locked unit keeps its loaded activity.
                    string status = modyfikowany.status;
					ent = new XJeMiary(modyfikowany.Symbol,
                                        cmbSyJmGUS.SelectedIndex < 0 ? null : cmbSyJmGUS.SelectedValue.ToString(),
										txtSyJmUCel.Text,
										txtNaJeMi.Text,
										status,
                                        chkAktywna.Checked,
                                        chkMasaNetto.Enabled && chkMasaNetto.Checked,
                                        chkJeUzup.Enabled && chkJeUzup.Checked,
										upr.Login,
										DateTime.Now);

					try
					{
						cntrl.ModyfikujInt(ent);
						Close();
					}
					catch (Exception exc)
					{
						ent = null;
						OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, exc);
					}
				}
			}
		}
	}
}
