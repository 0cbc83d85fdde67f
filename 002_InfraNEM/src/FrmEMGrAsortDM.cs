/*
 * Shows a modal dialog that adds or modifies one assortment group and returns the saved entity, or
 * null when the user cancels or saving fails. The caller passes an XNagObEw whose settings
 * (automatic numbering, symbol mask, symbol length, symbol type, allowed range) shape the symbol
 * field. Dodaj or Modyfikuj sets up the controls and opens the dialog; the OK handler validates
 * the form, builds a new EMGrAsort, hands it to the controller's DodajInt or ModyfikujInt and
 * stores it in ent, which those two methods return once the dialog closes.
 */
using System;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.Bezpieczenstwo;
using Infra.Konwersje;

namespace Infra.NEM
{
    public partial class FrmEMGrAsortDM : Form
    {
        private Uprawnienia upr;
        private CntrlEMGrAsort cntrl;
        /// <summary>
        /// Result handed back by Dodaj and Modyfikuj; it stays null unless OK saved successfully.
        /// </summary>
        private EMGrAsort ent;
        /// <summary>
        /// Entity being edited, source of the unchanged symbol and status in modify mode.
        /// </summary>
        private EMGrAsort modyfikowany;
        private XNagObEw nagObEw;
        /// <summary>
        /// Set only by Dodaj; it switches symbol validation and the OK handler into add mode.
        /// </summary>
        private Boolean dodawanie;

        #region konstruktory

        internal FrmEMGrAsortDM(Uprawnienia upr, CntrlEMGrAsort cntrl, XNagObEw nagObEw)
        {
            InitializeComponent();

            // Must follow InitializeComponent, which creates ifeExtend.
            ifeExtend.ExtendForm();

            this.upr = upr;
            this.cntrl = cntrl;
            this.nagObEw = nagObEw;
        }

        #endregion konstruktory

        #region obsługa zdarzeń

        private void FrmEMGrAsortDM_Load(object sender, EventArgs e)
        {
            txtSySlowNzSlow.Text = nagObEw.sySlow + " " + nagObEw.nzSlow;
        }

        #endregion obsługa zdarzeń

        #region metody prywatne

        /// <summary>
        /// Called only when adding, so modify mode keeps the designer's mask and length.
        /// </summary>
        private void PrzygotujTxtSyGrAsort()
        {
            txtSyGrAsort.MaskInfo.EditMask = nagObEw.obraz;
            txtSyGrAsort.MaxLength = nagObEw.dlSymbUzyt;

            // jeżeli jest włączony parametr to numerację należy blokować
            if (nagObEw.nrAuto)
            {
                // With automatic numbering the field only holds a placeholder; the real symbol is
                // assigned in the OK handler. Setting ReadOnly also turns off the field's tab stop
                // through infraTextBox_ReadOnlyChanged.
                txtSyGrAsort.EditMask = "9";
                txtSyGrAsort.Text = "0";
                txtSyGrAsort.ReadOnly = true;
                txtSyGrAsort._PoleWymagane = false;
                lblKomentarz.Visible = true;
            }
        }

        private void PrzepiszDaneDoKontrolek(EMGrAsort ent)
        {
            txtSyGrAsort.Text = ent.syGrAsort;
            txtNaGrAsort.Text = ent.naGrAsort;
            txtOpis.Text = ent.opis;
            txtDataEdycji.Text = ent.dataCzas.ToString();
            txtOper.Text = upr.DajOpisUzytkownika(ent.oper);
        }

        /// <summary>
        /// Only numeric symbol types (typSymb 'N') are passed through Strings.DopZerami with the
        /// configured symbol length; other types are returned unchanged.
        /// </summary>
        private string PoprawSyGrAsort(string syGrAsort)
        {
            string wynik = syGrAsort;

            if (nagObEw.typSymb == 'N')
            {
                wynik = Strings.DopZerami(syGrAsort, nagObEw.dlSymbUzyt);
            }

            return wynik;
        }

        #endregion metody prywatne

        #region metody wewnętrzne programu

        internal EMGrAsort Dodaj(IWin32Window oknoRodzica)
        {
            dodawanie = true;

            // A new record has no edit date or operator yet, so those fields are hidden.
            lblOpisData.Visible = false;
            txtDataEdycji.Visible = false;
            lblOpisOper.Visible = false;
            txtOper.Visible = false;

            PrzygotujTxtSyGrAsort();

            Text = Text + "dodawanie";
            if (nagObEw.nrAuto)
            {
                txtNaGrAsort.Select();
            }
            else
            {
                txtSyGrAsort.Select();
            }

            ShowDialog(oknoRodzica);
            return ent;
        }

        internal EMGrAsort Modyfikuj(EMGrAsort grAsort, IWin32Window oknoRodzica)
        {
            modyfikowany = grAsort;
            PrzepiszDaneDoKontrolek(grAsort);
            txtSyGrAsort.ReadOnly = true;
            txtNaGrAsort.Select();

            Text = Text + "modyfikacja";
            ShowDialog(oknoRodzica);
            return ent;
        }

        /// <summary>
        /// Runs only for manually entered symbols when adding; the range is checked before
        /// uniqueness in the current period, and either failure is marked critical.
        /// </summary>
        private void txtSyGrAsort__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (dodawanie && (!nagObEw.nrAuto))
            {
                string syGrAsort = PoprawSyGrAsort(txtSyGrAsort.Value.ToString());

                if (!nagObEw.CzySymbolWZakresie(syGrAsort))
                {
                    e.CriticalError = true;
                    e.ErrorMessage = String.Format("Symbol grupy asortymentowej spoza ustalonego zakresu (\"{0}\" do \"{1}\").",
                         nagObEw.ZakresOd, nagObEw.ZakresDo);
                }
                else if (EMGrAsort.CzyIstnieje(CntrlXOkresy.okresFirmy.okresO, syGrAsort))
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Symbol grupy asortymentowej już występuje.";
                }
            }
        }

        #endregion metody wewnętrzne programu

        private void infraTextBox_ReadOnlyChanged(object sender, EventArgs e)
        {
            InfraTextBox ctrl = sender as InfraTextBox;

            if (ctrl != null)
            {
                ctrl.TabStop = !ctrl.ReadOnly;
            }
        }

        /// <summary>
        /// Writes the normalised symbol back into the mask so the user sees the same value that
        /// validation and saving will use.
        /// </summary>
        private void txtSyGrAsort_Leave(object sender, EventArgs e)
        {
            string syGrAsort = PoprawSyGrAsort(txtSyGrAsort.Value.ToString());

            txtSyGrAsort.MaskInfo.Content = syGrAsort;
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            // Clearing ent makes the caller's Dodaj or Modyfikuj return null.
            ent = null;
            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (InfraFormExtender.Validate(this))
            {
                if (dodawanie)
                {
                    string sessyGrAsort = null;

                    if (nagObEw.nrAuto)
                    {
                        // The next sequence number is raised to the lower bound of the range when
                        // it falls below it, e.g. 3 with ZakresOd "100" gives 100. ZakresOd must
                        // parse as an integer, or Int32.Parse throws before any entity is built.
                        int nrKolejny = EMGrAsort.DajNumerKolejny(CntrlXOkresy.okresFirmy.okresO);

                        if (nrKolejny < ((Int32)Int32.Parse(nagObEw.ZakresOd)))
                        {
                            nrKolejny = (Int32)Int32.Parse(nagObEw.ZakresOd);
                        }
                        sessyGrAsort = Strings.DopZerami(nrKolejny.ToString(), nagObEw.dlSymbUzyt);
                    }
                    else
                    {
                        sessyGrAsort = PoprawSyGrAsort(txtSyGrAsort.Value.ToString());
                    }

                    ent = new EMGrAsort(
                        CntrlXOkresy.okresFirmy.okresO,
                        sessyGrAsort, "XGA",
                        txtNaGrAsort.Text,
                        txtOpis.Text,
                        "000",
                        upr.Login,
                        DateTime.Now);

                    try
                    {
                        cntrl.DodajInt(ent);
                        Close();
                    }
                    catch (Exception ex)
                    {
                        // On failure the dialog stays open and ent is reset so a failed save is
                        // never returned to the caller.
                        ent = null;
                        OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                    }
                }
                else
                {
                    // Modify keeps the original symbol and status and only replaces name,
                    // description, operator and time.
                    string status = modyfikowany.status;
                    ent = new EMGrAsort(
                        CntrlXOkresy.okresFirmy.okresO,
                        modyfikowany.syGrAsort,
                        "XGA",
                        txtNaGrAsort.Text,
                        txtOpis.Text,
                        status,
                        upr.Login,
                        DateTime.Now);

                    try
                    {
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
