/*
 * Runs a modal dialog that adds or edits one EMKAIM assortment record. The caller builds it with a
 * permissions object and a controller, then calls Dodaj or Modyfikuj; each shows the dialog and
 * returns the saved entity, or null. Modyfikuj fills the controls and asks the controller where
 * the record is already used. Those flags lock some fields and make consent prompts guard changes
 * to group, type, VAT position and the second and third units; each yes counts for the rest of the
 * dialog. The unit fields form a cascade from the evidential unit to the second unit to the third,
 * each unlocking its own factor. OK validates the form, builds a new EMKAIM from the control
 * values and hands it to the controller's add or modify call.
 */
#region Using z wnętrza

using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;
using Infra.GarmeTor;

#endregion

namespace Infra.NEM
{
    public partial class FrmEMKAIMDM : Form
    {
        /// <summary>
        /// Permissions object, used for the operator description and login stamps, and passed to
        /// every lookup controller the search buttons create.
        /// </summary>
        Uprawnienia upr;
        /// <summary>
        /// Controller that supplies VAT positions, symbols, PKWiU formatting and the usage checks,
        /// and saves the record.
        /// </summary>
        CntrlEMKAIM cntrl;

        /// <summary>
        /// Dialog result: null until OK saves successfully, and set back to null on cancel or on a
        /// failed save.
        /// </summary>
        EMKAIM ent;
        /// <summary>
        /// The record as it was when Modyfikuj opened, the source of restored values when consent
        /// is refused and of the kept period, symbol and status. It stays null in add mode, which
        /// is harmless because every consent check returns true at its first test on dodawanie and
        /// never reads it.
        /// </summary>
        EMKAIM modyfikowany;

        /// <summary>
        /// Set only by Dodaj, and it makes every consent check pass without asking.
        /// </summary>
        bool dodawanie;
        /// <summary>
        /// Set in Modyfikuj from the controller's document check; it locks the assortment kind and
        /// guards group, type and VAT changes.
        /// </summary>
        bool wystepujeWEmDokOper;
        /// <summary>
        /// This flag and the next one come from the two card-file checks; either one locks the
        /// evidential unit and guards changes to the second and third units.
        /// </summary>
        bool wystepujeWEmKAMA;
        bool wystepujeWWYKAWYP;

        /// <summary>
        /// One flag per prompt. A Yes stays recorded for the life of the form, so that check stops
        /// asking; a No leaves it false, so the next edit asks again.
        /// </summary>
        bool zgodnaZmianySyGrAsort;
        bool zgodnaZmianySyTypAsort;
        bool zgodnaZmianyJeMi2;
        bool zgodnaZmianyJeMi3;
        bool zgodnaZmianyPozVAT;

        //*********************************************************************************************
        public FrmEMKAIMDM(Uprawnienia upr, CntrlEMKAIM cntrl)
        {
            // The designer also wires every change, leave and read-only handler below, so they can
            // fire from this point on.
            InitializeComponent();
            ifeExtend.ExtendForm();

            this.upr = upr;
            this.cntrl = cntrl;

            // The controller receives dsxTabVat, the dataset that bds binds to and that cmbPozVAT
            // displays, before the combo is used.
            cntrl.DajPozycjeVAT(dsxTabVat);
            // Starts with no VAT position selected; the designer marks the combo required. The
            // change handler this fires sees every flag false and consents without a prompt.
            cmbPozVAT.SelectedIndex = -1;
        }

        //*********************************************************************************************
        private void PrzepiszDaneDoKontrolek(EMKAIM ent)
        {
            // Assigning the texts fires the controls' change handlers, so the unit cascade and
            // consent checks run during the fill. Nullable numbers show as 0, null unit codes as
            // empty text, and a null active flag as unchecked.
            txtSyMat.Text = ent.syMat;
            txtNaMat.Text = ent.naMat;
            pskSyRoAs.Text = ent.syRoAs;
            pskSyGrAsort.Text = ent.syGrAsort;
            pskSyTypAsort.Text = ent.syTypAs;
            pskSyJeMi.Text = ent.syJeMi;
            txtJeMiW.Wartosc = ent.jeMiW.HasValue ? ent.jeMiW.Value : 0;
            pskJeMi2.Text = ent.jeMi2 == null ? "" : ent.jeMi2;
            txtPrzel2.Wartosc = ent.przel2.HasValue ? ent.przel2.Value : 0;
            pskJeMi3.Text = ent.jeMi3 == null ? "" : ent.jeMi3;
            txtPrzel3.Wartosc = ent.przel3.HasValue ? ent.przel3.Value : 0;
            cmbPozVAT.SelectedValue = ent.pozVat;
            txtProcAkcyzy.Text = ent.procAkcyzy.HasValue ? ent.procAkcyzy.ToString() : "0";
            // The stored code goes through the controller so that it fits the masked PKWiU box; on
            // OK, underscores and dots are stripped again.
            txtPKWiU.Text = cntrl.DajSformatowanePKWiU(ent.pKWiU);
            txtOpisAs.Text = ent.opisAs;
            txtNrKatal.Text = ent.nrKatal;
            txtNorma.Text = ent.norma;
            txtGatunek.Text = ent.gatunek;
            chkAktywny.Checked = ent.aktywny.HasValue ? ent.aktywny.Value : false;

            txtDataCzas.Text = ent.dataCzas.ToString();
            // The stored operator login is displayed as the description that the permissions
            // object returns.
            txtOper.Text = upr.DajOpisUzytkownika(ent.oper);
        }

        //*********************************************************************************************
        private bool CzyMoznaZmienicSyGrAsort()
        {
            // Passes at once when adding, when the record is on no document, or after an earlier
            // yes. Otherwise it asks, and a refusal makes the caller restore the original group.
            if (dodawanie || !wystepujeWEmDokOper || zgodnaZmianySyGrAsort)
                return true;
            if (OknaDialogowe.TakNie("Asortyment zadysponowany w dokumentach źródłowych. Czy przypisać go do innej grupy?") ==
                DialogResult.Yes)
                zgodnaZmianySyGrAsort = true;
            return zgodnaZmianySyGrAsort;
        }

        //*********************************************************************************************
        private bool CzyMoznaZmienicSyTypAsort()
        {
            // Same rule as the group check, with its own flag, for the assortment type.
            if (dodawanie || !wystepujeWEmDokOper || zgodnaZmianySyTypAsort)
                return true;
            if (OknaDialogowe.TakNie("Asortyment zadysponowany w dokumentach źródłowych. Czy przypisać go do innego typu?") ==
                DialogResult.Yes)
                zgodnaZmianySyTypAsort = true;
            return zgodnaZmianySyTypAsort;
        }

        //*********************************************************************************************
        private bool CzyMoznaZmienicJeMi2()
        {
            // Passes at once when adding, when the record appears in neither card file, after an
            // earlier yes, or when the original second unit was empty. So adding a second unit to
            // a used item needs no prompt; only replacing an existing one does.
            if (dodawanie ||
                ((!wystepujeWEmKAMA && !wystepujeWWYKAWYP) || zgodnaZmianyJeMi2 || String.IsNullOrEmpty(modyfikowany.jeMi2)))
                return true;
            if (OknaDialogowe.TakNie("Asortyment występuje w kartotekach. Czy zmienić j. miary drugą?") ==
                DialogResult.Yes)
                zgodnaZmianyJeMi2 = true;
            return zgodnaZmianyJeMi2;
        }

        //*********************************************************************************************
        private bool CzyMoznaZmienicJeMi3()
        {
            // Mirrors the second-unit check, using the original third unit and its own flag.
            if (dodawanie ||
                ((!wystepujeWEmKAMA && !wystepujeWWYKAWYP) || zgodnaZmianyJeMi3 || String.IsNullOrEmpty(modyfikowany.jeMi3)))
                return true;
            if (OknaDialogowe.TakNie("Asortyment występuje w kartotekach. Czy zmienić j. miary trzecią?") ==
                DialogResult.Yes)
                zgodnaZmianyJeMi3 = true;
            return zgodnaZmianyJeMi3;
        }

        //*********************************************************************************************
        private bool CzyMoznaZmienicPozVAT()
        {
            // Guards the VAT position with the document flag; on refusal the combo handler
            // reselects the original pozVat.
            if (dodawanie || !wystepujeWEmDokOper || zgodnaZmianyPozVAT)
                return true;
            if (OknaDialogowe.TakNie("Asortyment występuje na dokumentach. Czy zmienić pozycję VAT?") ==
                DialogResult.Yes)
                zgodnaZmianyPozVAT = true;
            return zgodnaZmianyPozVAT;
        }

        //*********************************************************************************************
        /// <summary>
        /// Otwiera kontrolkę w celu dodawania do bazy nowego obiektu.
        /// </summary>
        /// <param name="oknoRodzica">Okno rodzica kontrolki dialogowej</param>
        /// <returns>Dodany obiekt</returns>
        internal EMKAIM Dodaj(IWin32Window oknoRodzica)
        {
            // Must be set before ShowDialog so that every consent check passes and no handler
            // reads the null modyfikowany.
            dodawanie = true;

            // A new record has no last-edit time or operator, so those fields are hidden.
            lblOpisDataCzas.Visible = false;
            txtDataCzas.Visible = false;
            lblOpisOper.Visible = false;
            txtOper.Visible = false;

            // Appended to the designer title, which ends in a dash.
            this.Text += "dodawanie";
            ShowDialog(oknoRodzica);
            // Stays null unless OK saved successfully before the dialog closed.
            return ent;
        }

        //*********************************************************************************************
        /// <summary>
        /// Otwiera kontrolkę w celu modyfikacji do bazy obiektu.
        /// </summary>
        /// <param name="oknoRodzica">Okno rodzica kontrolki dialogowej</param>
        /// <returns>Zmodyfiokowany obiekt</returns>
        internal EMKAIM Modyfikuj(EMKAIM kaim, IWin32Window oknoRodzica)
        {
            modyfikowany = kaim;
            // The controls are filled before the usage flags are set: filling fires the change
            // handlers, and with the flags still false their consent checks ask nothing. The flags
            // must be set before the controls are locked, because the read-only states below and
            // the consent checks on the user's later edits read them.
            PrzepiszDaneDoKontrolek(kaim);

            // These three usage flags feed the locks below and the consent checks for the rest of
            // the dialog.
            wystepujeWEmDokOper = cntrl.CzyWystepujeWEMDokOper(kaim);
            wystepujeWEmKAMA = cntrl.CzyWystepujeWEMKAMA(kaim);
            wystepujeWWYKAWYP = cntrl.CzyWystepujeWWYKAWYP(kaim);

            // The symbol of an existing record cannot change; the OK path also reuses
            // modyfikowany.syMat rather than the text box.
            btnSyMat.Enabled = false;
            txtSyMat.ReadOnly = true;
            // Setting ReadOnly fires prostySlownikKontrolka_ReadOnlyChanged, which only drops the
            // control from the tab order. The dependent unit fields keep whatever states the
            // earlier fill left them in.
            pskSyRoAs.ReadOnly = wystepujeWEmDokOper;
            // Same locking for the evidential unit, driven by either card-file flag.
            pskSyJeMi.ReadOnly = wystepujeWEmKAMA || wystepujeWWYKAWYP;

            this.Text += "modyfikacja";
            ShowDialog(oknoRodzica);
            return ent;
        }

        //*********************************************************************************************
        private void btnSyMat_Click(object sender, EventArgs e)
        {
            // The controller proposes a symbol from the current text, with this form as owner.
            // txtSyMat is read-only, so this button is the only way to set the symbol when adding.
            String tmpKod = cntrl.PobierzSymbol(txtSyMat.Text, this);
            txtSyMat.Text = tmpKod;
        }

        //*********************************************************************************************
        private void infraCombo_ReadOnlyChanged(object sender, EventArgs e)
        {
            InfraCombo combo = sender as InfraCombo;
            if (combo != null)
            {
                // Keeps read-only controls out of the tab order; the next three handlers do the
                // same for the other control types.
                combo.TabStop = !combo.ReadOnly;
            }
        }

        //*********************************************************************************************
        private void infraTextBox_ReadOnlyChanged(object sender, EventArgs e)
        {
            InfraTextBox combo = sender as InfraTextBox;
            if (combo != null)
            {
                combo.TabStop = !combo.ReadOnly;
            }
        }

        //*********************************************************************************************
        private void prostySlownikKontrolka_ReadOnlyChanged(object sender, EventArgs e)
        {
            ProstySlownikKontrolka combo = sender as ProstySlownikKontrolka;
            if (combo != null)
            {
                combo.TabStop = !combo.ReadOnly;
            }
        }

        //*********************************************************************************************
        private void numBox_ReadOnlyChanged(object sender, EventArgs e)
        {
            NumBox combo = sender as NumBox;
            if (combo != null)
            {
                combo.TabStop = !combo.ReadOnly;
            }
        }
		
        //*********************************************************************************************
        private void txtNaMat_KeyPress(object sender, KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            // Lets through only letters, digits, backspace, space, LF and CR. The designer
            // upper-cases the name, so typing "ab-1" yields "AB1".
            if (!Char.IsLetterOrDigit(c) && c != '\b' && c != ' ' && c != '\n' && c != '\r' && c != '\r')
			{
                e.Handled=true;
			}
        }

        //*********************************************************************************************
        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            // cmbPozVAT is bound to bds, so choosing a position moves Current here; a row with
            // ProcVat 23 shows "Procent VAT: 23".
            if (cmbPozVAT.SelectedIndex >= 0)
            {
                DSXTabVat.XTabVatRow row = (DSXTabVat.XTabVatRow)((DataRowView)bds.Current).Row;
                txtProcVAT.Text = "Procent VAT: " + row.ProcVat.ToString();
            }
            else
            {
                txtProcVAT.Text = "";
            }
        }

        //*********************************************************************************************
        private void txtPKWiU_TextChanged(object sender, EventArgs e)
        {
            // The loop ends at the first digit found. Any digit makes the field required, so the
            // extender validates it against its mask and "empty or complete" error text. The
            // untouched mask placeholder holds no digits, so the field stays optional.
            bool cyfr = true;
            for (int i = 0; i < txtPKWiU.Text.Length && cyfr; i++)
            {
                if (Char.IsDigit(txtPKWiU.Text[i]))
                    cyfr = false;
            }
            txtPKWiU._PoleWymagane =  !cyfr;
        }

        private void txtProcAkcyzy_KeyPress(object sender, KeyPressEventArgs e)
        {
            string znakDziesietny = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            bool zankDziesietnyWpisany = txtProcAkcyzy.Text.Contains(znakDziesietny);

	        char znak = e.KeyChar;

            // Rejects anything but digits, the separator and editing keys: in a culture whose
            // separator is a comma, "12,5" can be typed but "12.5" cannot.
            if (!Char.IsDigit(znak) && znak.ToString() != znakDziesietny && znak != '\b' && znak != '\n' && znak != '\r' && znak != '\r')
            {
                e.Handled = true;
                return;
            }
                
            
            // Allows only one separator; a second comma in "12,5" is swallowed.
            if (znak.ToString() == znakDziesietny && zankDziesietnyWpisany)
            {
                e.Handled = true;
                return;
            } 
        }

        private void txtProcAkcyzy_TextChanged(object sender, EventArgs e)
        {
            string znakDziesietny = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

            // A text that starts with the separator gets a leading zero, so ",5" becomes "0,5"
            // with the caret at the end. The reassignment fires this handler again, but the text
            // no longer starts with the separator, so it does nothing more.
            if (txtProcAkcyzy.Text.StartsWith(znakDziesietny))
            {
                txtProcAkcyzy.Text = "0" + txtProcAkcyzy.Text;
                txtProcAkcyzy.Select(txtProcAkcyzy.Text.Length, 0);
            }
        }

        //*********************************************************************************************
        private void numBox_Leave(object sender, EventArgs e)
        {
            NumBox combo = (NumBox)sender;
            // An editable, enabled factor or valuation box left at zero or below becomes 1.
            // Read-only boxes keep the 0 the cascade put there.
            if (combo.Wartosc <= 0 && !combo.ReadOnly && combo.Enabled)
            {
                combo.Wartosc = 1;
            }
        }

        //*********************************************************************************************
        private void cmbPozVAT_SelectedIndexChanged(object sender, EventArgs e)
        {
            // On refusal the original position is reselected, which fires this handler again.
            if (!CzyMoznaZmienicPozVAT())
                cmbPozVAT.SelectedValue = modyfikowany.pozVat;
        }

        //*********************************************************************************************
        private void pskSyRoAs_OnSzukajClick(object sender, EventArgs args)
        {
            // No consent check: the assortment kind is guarded only by the ReadOnly lock from
            // Modyfikuj. A null search result, such as a cancelled lookup, leaves the value as it
            // was.
            CntrlEMRoAsort cntrlEMRoAsort = new CntrlEMRoAsort(upr);
            EMRoAsort roAs = cntrlEMRoAsort.Szukaj(this);
            if (roAs != null)
                pskSyRoAs.Wartosc = roAs;
        }

        //*********************************************************************************************
        private void pskSyGrAsort_OnSzukajClick(object sender, EventArgs args)
        {
            // Asks for consent before the lookup opens, so a refused change never shows the search
            // window.
            if (CzyMoznaZmienicSyGrAsort())
            {
                CntrlEMGrAsort cntrlEMGrAsort = new CntrlEMGrAsort(upr);
                EMGrAsort gr = cntrlEMGrAsort.Szukaj(this);
                if (gr != null)
                    pskSyGrAsort.Wartosc = gr;
            }
        }

        //*********************************************************************************************
        private void pskSyGrAsort_OnTextChange(object sender, EventArgs args)
        {
            // Covers typed edits; on refusal the original group symbol is written back.
            if (!CzyMoznaZmienicSyGrAsort())
                pskSyGrAsort.Text = modyfikowany.syGrAsort;
        }

        //*********************************************************************************************
        private void pskSyTypAsort_OnSzukajClick(object sender, EventArgs args)
        {
            if (CzyMoznaZmienicSyTypAsort())
            {
                CntrlEMTypyAsort cntrlEMTypyAsort = new CntrlEMTypyAsort(upr);
                EMTypyAsort ta = cntrlEMTypyAsort.Szukaj(this);
                if (ta != null)
                    pskSyTypAsort.Wartosc = ta;
            }
        }

        //*********************************************************************************************
        private void pskSyTypAsort_OnTextChange(object sender, EventArgs args)
        {
            if (!CzyMoznaZmienicSyTypAsort())
                pskSyTypAsort.Text = modyfikowany.syTypAs;
        }

        //*********************************************************************************************
        private void pskSyJeMi_OnSzukajClick(object sender, EventArgs args)
        {
            // No consent check here either; the evidential unit is guarded only by its ReadOnly
            // lock.
            ProstySlownikKontrolka psk = (ProstySlownikKontrolka)sender;
            XJeMiary jm = new CntrlXJeMiary(upr).Szukaj(this);
            if (jm != null)
            {
                psk.Wartosc = jm;
            }
        }

        //*********************************************************************************************
        private void pskSyJeMi_OnTextChange(object sender, EventArgs args)
        {
            // First link of the unit cascade. A chosen, editable evidential unit unlocks the
            // valuation box and the second unit; otherwise both lock. The second unit's handler
            // then re-runs so the third unit and the factors follow. This path only locks and
            // unlocks; values are cleared in the leave handlers.
            if (pskSyJeMi.Wartosc != null && !pskSyJeMi.ReadOnly)
            {
                txtJeMiW.ReadOnly = false;
                pskJeMi2.ReadOnly = false;
                pskJeMi2_OnTextChange(pskJeMi2, args);
            }
            else
            {
                txtJeMiW.ReadOnly = true;
                pskJeMi2.ReadOnly = true;
                pskJeMi2_OnTextChange(pskJeMi2, args);
            }
        }

        //*********************************************************************************************
        private void pskSyJeMi_Leave(object sender, EventArgs e)
        {
            // Checks only the value, not ReadOnly. With a unit chosen, it unlocks its dependants
            // and applies the default of 1 to the valuation box at once.
            if (pskSyJeMi.Wartosc != null)
            {
                txtJeMiW.ReadOnly = false;
                pskJeMi2.ReadOnly = false;
                numBox_Leave(txtJeMiW, e);
            }
            else
            {
                // Without a unit, the valuation box is zeroed and the second unit is emptied, with
                // any error shown on it dropped. Its leave handler then runs so the third unit is
                // cleared the same way.
                txtJeMiW.ReadOnly = true;
                txtJeMiW.Wartosc = 0;
                pskJeMi2.ReadOnly = true;
                pskJeMi2.Text = "";
                pskJeMi2._ClearErrors();
                pskJeMi2_Leave(pskJeMi2, e);
            }
        }

        //*********************************************************************************************
        private void pskJeMi2_OnSzukajClick(object sender, EventArgs args)
        {
            // Opens the unit lookup only after the second-unit consent check passes.
            if (CzyMoznaZmienicJeMi2())
            {
                ProstySlownikKontrolka psk = (ProstySlownikKontrolka)sender;
                XJeMiary jm = new CntrlXJeMiary(upr).Szukaj(this);
                if (jm != null)
                {
                    psk.Wartosc = jm;
                }
            }
        }

        //*********************************************************************************************
        private void pskJeMi2_OnTextChange(object sender, EventArgs args)
        {
            // Second link of the cascade: an editable second unit with a value unlocks factor 2
            // and the third unit, and then re-runs the third unit's handler.
            if (CzyMoznaZmienicJeMi2())
            {
                if (pskJeMi2.Wartosc != null && !pskJeMi2.ReadOnly)
                {
                    txtPrzel2.ReadOnly = false;
                    pskJeMi3.ReadOnly = false;
                    pskJeMi3_OnTextChange(pskJeMi3, args);
                }
                else
                {
                    txtPrzel2.ReadOnly = true;
                    pskJeMi3.ReadOnly = true;
                    pskJeMi3_OnTextChange(pskJeMi3, args);
                }
            }
            else
            {
                // On refusal the original second unit is written back, or empty text if it had
                // none.
                pskJeMi2.Text = modyfikowany.jeMi2 != null ? modyfikowany.jeMi2 : "";
            }
        }

        //*********************************************************************************************
        private void pskJeMi2_Leave(object sender, EventArgs e)
        {
            // Same pattern as the evidential unit's leave: the value defaults factor 2 to 1, and
            // emptiness zeroes it and clears the third unit.
            if (pskJeMi2.Wartosc != null)
            {
                txtPrzel2.ReadOnly = false;
                pskJeMi3.ReadOnly = false;
                numBox_Leave(txtPrzel2, e);
            }
            else
            {
                txtPrzel2.ReadOnly = true;
                txtPrzel2.Wartosc = 0;
                pskJeMi3.ReadOnly = true;
                pskJeMi3.Text = "";
                pskJeMi3._ClearErrors();
                pskJeMi3_Leave(pskJeMi3, e);
            }
        }

        //*********************************************************************************************
        private void pskJeMi3_OnSzukajClick(object sender, EventArgs args)
        {
            if (CzyMoznaZmienicJeMi3())
            {
                ProstySlownikKontrolka psk = (ProstySlownikKontrolka)sender;
                XJeMiary jm = new CntrlXJeMiary(upr).Szukaj(this);
                if (jm != null)
                {
                    psk.Wartosc = jm;
                }
            }
        }

        //*********************************************************************************************
        private void pskJeMi3_OnTextChange(object sender, EventArgs args)
        {
            // Last link of the cascade: only factor 3 depends on the third unit.
            if (CzyMoznaZmienicJeMi3())
            {
                if (pskJeMi3.Wartosc != null && !pskJeMi3.ReadOnly)
                {
                    txtPrzel3.ReadOnly = false;
                }
                else
                {
                    txtPrzel3.ReadOnly = true;
                }
            }
            else
            {
                // On refusal the original third unit is written back, or empty text if it had
                // none.
                pskJeMi3.Text = modyfikowany.jeMi3 != null ? modyfikowany.jeMi3 : "";
            }
        }

        //*********************************************************************************************
        private void pskJeMi3_Leave(object sender, EventArgs e)
        {
            // A chosen third unit unlocks factor 3 and defaults it to 1 if it is not positive; no
            // unit zeroes and locks it.
            if (pskJeMi3.Wartosc != null)
            {
                txtPrzel3.ReadOnly = false;
                numBox_Leave(txtPrzel3, e);
            }
            else
            {
                txtPrzel3.ReadOnly = true;
                txtPrzel3.Wartosc = 0;
            }
        }

        //*********************************************************************************************
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            // Makes Dodaj or Modyfikuj return null.
            ent = null;
            Close();
        }

        //*********************************************************************************************
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Nothing happens until the extender's validation of the whole form passes; the form
            // then stays open.
            if (InfraFormExtender.Validate(this))
            {
                XJeMiary jmEWid = pskSyJeMi.Wartosc as XJeMiary;
                XJeMiary jm2 = pskJeMi2.Wartosc as XJeMiary;
                XJeMiary jm3 = pskJeMi3.Wartosc as XJeMiary;
                // Takes the VAT row from the binding source's current item; the designer marks the
                // combo required.
                DSXTabVat.XTabVatRow vatRow = (DSXTabVat.XTabVatRow)((DataRowView)bds.Current).Row;
                Double procAkc = 0.0d;
                try
                {
                    if (!String.IsNullOrEmpty(txtProcAkcyzy.Text))
                        procAkc = Convert.ToDouble(txtProcAkcyzy.Text);
                }
                catch
                {
                    OknaDialogowe.AsteriskSzablon("Nipoprawna liczna w polu procent akcyzy", "Błąd", this);
                    return;
                }
                // Strips mask placeholders and dots, so a code shown as 01.23.45.67.89 is stored
                // as 0123456789.
                String pKWiU = txtPKWiU.Text.Replace("_", "").Replace(".", "");

                if (dodawanie)
                {
                    // A new record takes the company's current period and the fixed initial
                    // status; creator and modifier are both the current login at the current time.
                    // Factors 2 and 3 are saved as 0 when their unit is absent, whatever the boxes
                    // hold.
                    Int32 okres = CntrlXOkresy.okresFirmy.okresO;
                    String status = "001";

                    ent = new EMKAIM(okres, txtSyMat.Text, txtNaMat.Text, ((EMRoAsort)pskSyRoAs.Wartosc).syRoAs, ((EMGrAsort)pskSyGrAsort.Wartosc).syGrAsort,
                        ((EMTypyAsort)pskSyTypAsort.Wartosc).syTypAs, jmEWid.syJeMi, jm2 == null ? null : jm2.syJeMi, jm3 == null ? null : jm3.syJeMi, txtJeMiW.Wartosc,
                        jm2 == null ? 0 : txtPrzel2.Wartosc, jm3 == null ? 0 : txtPrzel3.Wartosc, 
                        vatRow.PozVat, (double)vatRow.ProcVat, procAkc, pKWiU, txtNrKatal.Text, txtNorma.Text, txtGatunek.Text, txtOpisAs.Text, status, chkAktywny.Checked,
                        upr.Login, DateTime.Now, upr.Login, DateTime.Now);
                    try
                    {
                        // Close runs only after a successful add. On an exception ent goes back to
                        // null and the dialog stays open for correction.
                        cntrl.DodajInt(ent);
                        Close();
                    }
                    catch (Exception ex)
                    {
                        ent = null;
                        OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                    }
                }
                else
                {
                    // Period, symbol and status come from the original record; every other field
                    // comes from the controls.
                    String status = modyfikowany.status;

                    ent = new EMKAIM(modyfikowany.okresO, modyfikowany.syMat, txtNaMat.Text, ((EMRoAsort)pskSyRoAs.Wartosc).syRoAs, ((EMGrAsort)pskSyGrAsort.Wartosc).syGrAsort,
                        ((EMTypyAsort)pskSyTypAsort.Wartosc).syTypAs, jmEWid.syJeMi, jm2 == null ? null : jm2.syJeMi, jm3 == null ? null : jm3.syJeMi, txtJeMiW.Wartosc,
                        jm2 == null ? 0 : txtPrzel2.Wartosc, jm3 == null ? 0 : txtPrzel3.Wartosc,
                        vatRow.PozVat, (double)vatRow.ProcVat, procAkc, pKWiU, txtNrKatal.Text, txtNorma.Text, txtGatunek.Text, txtOpisAs.Text, status, chkAktywny.Checked,
                        upr.Login, DateTime.Now, upr.Login, DateTime.Now);
                    try
                    {
                        // Same success and failure handling as the add branch.
                        cntrl.ModyfikujInt(ent);
                        Close();
                    }
                    catch (Exception ex)
                    {
                        ent = null;
                        OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    }
                }
            }
        }
    }
}
