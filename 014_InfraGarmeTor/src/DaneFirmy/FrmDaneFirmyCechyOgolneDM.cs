/*
 * Shows a modal dialog for adding or editing a company's general attributes and returns the
 * resulting XFirmaCechy to the caller. Dopisz or Modyfikuj fills the controls, sets the mode flag
 * modyfikacja and calls ShowDialog. When the user confirms, Zapisz validates the form, builds a
 * new XFirmaCechy from every control and hands it to CntrlDaneFirmy through DopiszInt or
 * ModyfikujInt. After a successful insert the form switches itself into modification mode, so any
 * later save updates that same record. The address and logo tabs can only be opened once the
 * record exists; the form then embeds child forms in those tabs, filtered by the entity's symbol.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.GarmeTor.DaneFirmy
{
    /// <summary>
    /// Works in two modes chosen by the public entry method. The caller must invoke Dopisz or
    /// Modyfikuj rather than showing the form directly, because only those methods set sySlow,
    /// modyfikacja and the control defaults.
    /// </summary>
    public class FrmDaneFirmyCechyOgolneDM : Form
    {
        private Uprawnienia upr;
        private CntrlDaneFirmy cntrl;
        private DSDaneFirmy ds;
        /// <summary>
        /// False while adding and true while editing. Zapisz sets it to true after a successful
        /// insert, which changes both the save path and the tab-switch behaviour.
        /// </summary>
        private bool modyfikacja;
        /// <summary>
        /// The value handed back to the caller. It is set only by Zapisz and reset to null on
        /// cancel or on a failed save.
        /// </summary>
        private XFirmaCechy ent;
        /// <summary>
        /// The record as it was before editing. Zapisz copies its opening operator and opening date
        /// into the updated entity and passes it to ModyfikujInt as the previous state.
        /// </summary>
        private XFirmaCechy modyfikowany;
        /// <summary>
        /// Address and logo child forms. They are created lazily on the first tab change and then
        /// reused for the life of the dialog.
        /// </summary>
        private FrmDaneFirmyAdresyKoresp fAdresy;
        private FrmDaneFirmyLogo fLogo;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox1;
        private Infra.Formy.InfraDateEdit ideDataObowOd;
        private System.Windows.Forms.Label label4;
        private Infra.Formy.InfraTextBox txtStatus;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkAktywny;
        private Infra.Formy.InfraTextBox txtSyPodm;
        private Infra.Formy.InfraTextBox txtNaSkrFirmy;
        private System.Windows.Forms.Label label5;
        private Infra.Formy.InfraTextBox txtNaFirmy3;
        private Infra.Formy.InfraTextBox txtNaFirmy4;
        private Infra.Formy.InfraTextBox txtNaFirmy2;
        private Infra.Formy.InfraTextBox txtNaFirmy1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label9;
        private MiastaComboBox mcbIdMiejscowosc;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private Infra.Formy.ProstySlownikKontrolka pskKraj;
        private Infra.Formy.InfraTextBox txtKodPoczt;
        private System.Windows.Forms.Label label13;
        private MiastaComboBox mcbIdPocztaMiejsc;
        private System.Windows.Forms.Label label12;
        private Infra.Formy.InfraTextBox txtNrLokalu;
        private System.Windows.Forms.Label label11;
        private Infra.Formy.InfraTextBox txtNrDomu;
        private System.Windows.Forms.Label label10;
        private Infra.Formy.InfraTextBox txtUlica;
        private System.Windows.Forms.GroupBox groupBox3;
        private Infra.Formy.ProstySlownikKontrolka pskSyFormyPraw;
        private System.Windows.Forms.Label label14;
        private Infra.Formy.InfraTextBox txtRegon;
        private Infra.Formy.InfraTextBox txtRegon3;
        private Infra.Formy.InfraTextBox txtRegon2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.CheckBox chkPlaciVAT;
        private System.Windows.Forms.Label label25;
        private Infra.Formy.InfraDateEdit ideDataRejestr;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private Infra.Formy.InfraTextBox txtOrganRejestr;
        private Infra.Formy.InfraTextBox txtDokRejestr;
        private System.Windows.Forms.Label label22;
        private Infra.Formy.InfraTextBox txtNIPKlucz;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private Infra.Formy.InfraTextBox txtNIPUE;
        private Infra.Formy.InfraTextBox txtNIP;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private Infra.Formy.ProstySlownikKontrolka pskSyWaluty;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label27;
        private Infra.Formy.ProstySlownikKontrolka psktOpisFirmy2;
        private Infra.Formy.InfraTextBox txtOpisFirmy1;
        private System.Windows.Forms.Label label26;
        private Infra.Formy.InfraDateEdit ideDataRozpDzial;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private Infra.Formy.InfraTextBox txtDataOtw;
        private Infra.Formy.InfraTextBox txtDataCzas;
        private System.Windows.Forms.TabPage tabPage3;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.Label label30;
        private Infra.Formy.InfraTextBox txtPESEL;
        private System.Windows.Forms.Label labelNazwisko;
        private System.Windows.Forms.Label labelImie;
        private System.Windows.Forms.Label label31;

        /// <summary>
        /// Passed unchanged as the second argument of every XFirmaCechy that Zapisz builds. Dopisz
        /// takes it from its argument and Modyfikuj takes it from the edited entity.
        /// </summary>
        private string sySlow = "";

        /// <summary>
        /// The permissions object is handed to both city combo boxes here, after
        /// InitializeComponent has created them and before the dialog is shown. The data set is
        /// kept for the address child form and for the GetData refreshes.
        /// </summary>
        public FrmDaneFirmyCechyOgolneDM(Uprawnienia upr, CntrlDaneFirmy cntrl, DSDaneFirmy ds)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
            mcbIdMiejscowosc.Uprawnienia = upr;
            mcbIdPocztaMiejsc.Uprawnienia = upr;
            infraFormExtender1.ExtendForm();
            this.ds = ds;
        }

        /// <summary>
        /// Returns null if the dialog is closed without a successful save, because ent starts out
        /// null.
        /// </summary>
        public XFirmaCechy Dopisz(String sySlow, IWin32Window oknoRodzica)
        {
            this.sySlow = sySlow;
            modyfikacja = false;
            this.Text += "dodawanie";
            // When the controller reports true, the box is checked and disabled, so the user
            // cannot save this entity as inactive.
            chkAktywny.Checked = cntrl.CzyPierwszyPodmiotWKluczu();
            if (chkAktywny.Checked)
            {
                chkAktywny.Enabled = false;
            }

            ideDataObowOd.Value = DateTime.Today;
            pskKraj.Text = "PL";
            pskSyWaluty.Text = "PLN";
            chkPlaciVAT.Checked = true;
            // Both boxes are read-only and used only for display. Zapisz stamps its own
            // DateTime.Now and never reads them.
            txtDataOtw.Text = DateTime.Now.ToString();
            txtDataCzas.Text = DateTime.Now.ToString();
            ShowDialog(oknoRodzica);
            return ent;
        }

        /// <summary>
        /// Locks the symbol and clears its required flag. Because txtSyPodm__CustomValidation needs
        /// that flag (and !modyfikacja), the uniqueness check never fires while editing.
        /// </summary>
        public XFirmaCechy Modyfikuj(XFirmaCechy ent, IWin32Window oknoRodzica)
        {
            this.sySlow = ent.sySlow;
            modyfikacja = true;
            modyfikowany = ent;
            this.Text += "modyfikacja";
            txtSyPodm.ReadOnly = true;
            txtSyPodm._PoleWymagane = false;
            chkAktywny.Checked = ent.aktywny;

            ideDataObowOd.Value = ent.dataObowOd;
            txtNaSkrFirmy.Text = ent.naSkrFirmy;
            pskKraj.Text = ent.syKraj;
            txtNaFirmy1.Text = ent.naFirmy1;
            txtNaFirmy2.Text = ent.naFirmy2;
            txtNaFirmy3.Text = ent.naFirmy3;
            txtNaFirmy4.Text = ent.naFirmy4;
            mcbIdMiejscowosc.SelectedValue = ent.idMiejscowosc;
            txtUlica.Text = ent.ulica;
            txtNrDomu.Text = ent.nrDomu;
            txtNrLokalu.Text = ent.nrLokalu;
            txtKodPoczt.Text = ent.kodPoczt;
            mcbIdPocztaMiejsc.SelectedValue = ent.idPocztaMiejsc;
            txtPESEL.Text = ent.pESEL;
            txtRegon.Text = ent.regon;
            txtRegon2.Text = ent.regon2;
            txtRegon3.Text = ent.regon3;
            pskSyWaluty.Text = ent.syWaluty;
            pskSyFormyPraw.Text = ent.syFormyPraw;
            // The name labels are shown only for the legal-form code "F", matching the rule
            // applied in pskSyFormyPraw_OnTextChange.
            labelNazwisko.Visible = labelImie.Visible = pskSyFormyPraw.Text == "F";
            chkPlaciVAT.Checked = ent.placiVAT;
            txtNIP.Text = ent.nIP;
            txtNIPUE.Text = ent.nIPUE;
            txtNIPKlucz.Text = ent.nIPKlucz;
            // Dates with a year of 1900 or earlier are treated as unset, so the date control stays
            // empty instead of showing that value.
            if (ent.dataRozpDzial.Year > 1900) ideDataRozpDzial.Value = ent.dataRozpDzial;
            if (ent.dataRejestr.Year > 1900) ideDataRejestr.Value = ent.dataRejestr;
            txtOrganRejestr.Text = ent.organRejestr;
            txtDokRejestr.Text = ent.dokRejestr;
            txtOpisFirmy1.Text = ent.opisFirmy1;
            psktOpisFirmy2.Text = ent.opisFirmy2;
            // The creation time comes from the stored entity, while the modification field shows
            // the current time.
            txtDataOtw.Text = ent.dataOtw.ToString();
            txtDataCzas.Text = DateTime.Now.ToString();

            txtSyPodm.Text = ent.syPodm;
            txtStatus.Text = ent.status;

            ShowDialog(oknoRodzica);
            // Returns the field, not the parameter. It is null unless Zapisz succeeded.
            return this.ent;
        }

        /// <summary>
        /// Opens the country lookup. A null result, such as a cancelled lookup, leaves the current
        /// text unchanged.
        /// </summary>
        private void pskKraj_OnSzukajClick(object sender, EventArgs args)
        {
            CntrlXPanstwa cntrlParametry = new CntrlXPanstwa(upr);
            XPanstwa xPanstwa = cntrlParametry.Szukaj(this);
            {
                if (xPanstwa != null)
                    pskKraj.Text = xPanstwa.CountryCode;
            }
        }

        private void pskSyFormyPraw_OnSzukajClick(object sender, EventArgs args)
        {
            CntrlXFormyPrawne cntrlParametry = new CntrlXFormyPrawne(upr);
            XFormyPrawne ent = cntrlParametry.Szukaj(this);
            {
                if (ent != null)
                    pskSyFormyPraw.Text = ent.syFormyPraw;
            }
        }

        private void pskSyWaluty_OnSzukajClick(object sender, EventArgs args)
        {
            CurrencyController cntrlParametry = new CurrencyController(upr);
            CurrencyList ent = cntrlParametry.Szukaj(this);
            {
                if (ent != null)
                    pskSyWaluty.Text = ent.syWaluty;
            }
        }

        /// <summary>
        /// If Wartosc is not an XPanstwa, for example while the text matches no country, the cast
        /// gives null and the resulting exception is swallowed. In that case the city filters and
        /// the postal mask keep their previous values. For "PL" the mask accepts input shaped like
        /// "12-345"; any other country gets no mask.
        /// </summary>
        private void pskKraj_OnTextChange(object sender, EventArgs args)
        {
            try
            {
                XPanstwa xp = pskKraj.Wartosc as XPanstwa;
                mcbIdMiejscowosc._Kraj = xp.CountryCode;
                mcbIdPocztaMiejsc._Kraj = xp.CountryCode;
                if (xp.CountryCode == "PL")
                    txtKodPoczt.EditMask = "00-000";
                else
                    txtKodPoczt.EditMask = "";
            }
            catch
            {
            }
        }

        /// <summary>
        /// Searches tax offices by the number typed so far and writes back the chosen office's
        /// number.
        /// </summary>
        private void psktOpisFirmy2_OnSzukajClick(object sender, EventArgs args)
        {
            TaxOfficeController cntrlXSlUS = new TaxOfficeController(upr);
            TaxOffice xSlUS = cntrlXSlUS.FindByNumber(psktOpisFirmy2.Text, this);
            {
                if (xSlUS != null)
                    psktOpisFirmy2.Text = xSlUS.OfficeNumber;
            }
        }

        private void psktOpisFirmy2_OnTextChange(object sender, EventArgs args)
        {
        }

        /// <summary>
        /// Reports a critical error only when the symbol fails SprawdzSyPodm, the field is still
        /// required and the form is in adding mode. After an insert or in Modyfikuj at least one of
        /// the last two conditions is false.
        /// </summary>
        private void txtSyPodm__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (!cntrl.SprawdzSyPodm(txtSyPodm.Text) && txtSyPodm._PoleWymagane && !modyfikacja)
            {
                e.CriticalError = true;
                e.ErrorMessage = "Symbol podmiotu już występuje";
            }

        }

        /// <summary>
        /// Switches the identification rules by legal form. A legal person gets a cleared,
        /// read-only, optional PESEL and a required Regon; any other form gets the reverse. A null
        /// Wartosc throws inside the try, so nothing is changed, including the labels below.
        /// </summary>
        private void pskSyFormyPraw_OnTextChange(object sender, EventArgs args)
        {
            try
            {
                if ((pskSyFormyPraw.Wartosc as XFormyPrawne).osobaPrawna)
                {
                    txtPESEL._PoleWymagane = false;
                    txtPESEL.ReadOnly = true;
                    txtPESEL.TabStop = false;
                    txtPESEL.Text = "";
                    txtRegon._PoleWymagane = true;
                }
                else
                {
                    txtPESEL._PoleWymagane = true;
                    txtPESEL.ReadOnly = false;
                    txtPESEL.TabStop = true;
                    txtRegon._PoleWymagane = false;
                }
                // The chained assignment enables the date field (captioned "Data urodzenia") and
                // shows the surname label only for code "F".
                ideDataRozpDzial.Enabled = labelNazwisko.Visible = pskSyFormyPraw.Text == "F";
                labelImie.Visible = pskSyFormyPraw.Text == "F";
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the NIP into NIP-UE only when adding and only while NIP-UE is still empty. The
        /// key is recomputed in both modes; for example "123-456-78-90" becomes "1234567890".
        /// </summary>
        private void txtNIP_Leave(object sender, EventArgs e)
        {
            if (!modyfikacja && txtNIPUE.Text == "" && txtNIP.Text != "")
            {
                txtNIPUE.Text = txtNIP.Text;
            }
            txtNIPKlucz.Text = txtNIP.Text.Replace("-", "");
        }

        /// <summary>
        /// The button also has DialogResult Cancel and is the form's CancelButton, so Esc goes
        /// through this path as well and the caller receives null.
        /// </summary>
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            ent = null;
            Close();
        }

        /// <summary>
        /// On a failed save the dialog stays open with the entered data, so the user can correct
        /// it.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (Zapisz())
                Close();
        }

        /// <summary>
        /// Returns true only when the controller call completed. The field ent then holds the
        /// entity that was sent.
        /// </summary>
        private bool Zapisz()
        {
            // Stops here if InfraFormExtender.Validate returns false. That call is where required
            // flags and _CustomValidation handlers, such as the symbol check, take effect.
            if (!InfraFormExtender.Validate(this))
                return false;

            if (!modyfikacja)
            {
                // A new record gets the current login and time both as its opening stamp and as
                // its modification stamp.
                ent = new XFirmaCechy(CntrlXOkresy.okresFirmy.okresO, sySlow, txtSyPodm.Text, ideDataObowOd.Value, pskKraj.Text, txtNaSkrFirmy.Text, txtNaFirmy1.Text, txtNaFirmy2.Text, txtNaFirmy3.Text, txtNaFirmy4.Text, mcbIdPocztaMiejsc.SelectedValue, txtKodPoczt.Value.ToString(), mcbIdMiejscowosc.SelectedValue, txtUlica.Text, txtNrDomu.Text, txtNrLokalu.Text, pskSyFormyPraw.Text, chkPlaciVAT.Checked, txtNIP.Text, txtNIPKlucz.Text, txtNIPUE.Text, txtPESEL.Text, txtRegon.Text, txtRegon2.Text, txtRegon3.Text, pskSyWaluty.Text, ideDataRozpDzial.Value, txtOrganRejestr.Text, txtDokRejestr.Text, ideDataRejestr.Value, txtOpisFirmy1.Text, psktOpisFirmy2.Text, upr.Login, DateTime.Now, chkAktywny.Checked, txtStatus.Text, upr.Login, DateTime.Now);
                try
                {
                    cntrl.DopiszInt(ent);
                    // Puts the form into modification mode with the inserted entity as the
                    // baseline. A later save from the same dialog, for example OK after a tab
                    // switch, therefore updates the record instead of inserting it again.
                    modyfikowany = ent;
                    modyfikacja = true;
                    txtSyPodm.ReadOnly = true;
                    return true;
                }
                catch (Exception ex)
                {
                    OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                    ent = null;
                    return false;
                }
            }
            else
            {
                // Same field order as the insert, but the opening operator and opening date are
                // copied from the original record, so only the modification stamp changes.
                ent = new XFirmaCechy(CntrlXOkresy.okresFirmy.okresO, sySlow, txtSyPodm.Text, ideDataObowOd.Value, pskKraj.Text, txtNaSkrFirmy.Text, txtNaFirmy1.Text, txtNaFirmy2.Text, txtNaFirmy3.Text, txtNaFirmy4.Text, mcbIdPocztaMiejsc.SelectedValue, txtKodPoczt.Value.ToString(), mcbIdMiejscowosc.SelectedValue, txtUlica.Text, txtNrDomu.Text, txtNrLokalu.Text, pskSyFormyPraw.Text, chkPlaciVAT.Checked, txtNIP.Text, txtNIPKlucz.Text, txtNIPUE.Text, txtPESEL.Text, txtRegon.Text, txtRegon2.Text, txtRegon3.Text, pskSyWaluty.Text, ideDataRozpDzial.Value, txtOrganRejestr.Text, txtDokRejestr.Text, ideDataRejestr.Value, txtOpisFirmy1.Text, psktOpisFirmy2.Text, modyfikowany.operOtw, modyfikowany.dataOtw, chkAktywny.Checked, txtStatus.Text, upr.Login, DateTime.Now);

                try
                {
                    // Clearing the active flag of a currently active entity requires confirmation
                    // and the choice of a replacement through a separate CntrlDaneFirmy lookup.
                    // Declining, or cancelling the lookup, returns false without calling
                    // ModyfikujInt.
                    if (modyfikowany.aktywny && !ent.aktywny)
                    {
                        if (DialogResult.Yes == OknaDialogowe.QuestionSzablon("Podmiot jest aktywnym podmiotem. W razie kontynuacji należy wybrać inny aktywny podmiot. Czy kontynuować?", "Podmiot aktywny", this))
                        {
                            CntrlDaneFirmy cntrlDaneFirmy = new CntrlDaneFirmy(upr);
                            XFirmaCechy ent2 = cntrlDaneFirmy.Szukaj(this);
                            if (ent2 != null)
                            {
                                cntrl.ModyfikujInt(ent, modyfikowany, ent2);
                                return true;
                            }
                            return false;
                            
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // Any other edit passes null as the replacement entity.
                        cntrl.ModyfikujInt(ent, modyfikowany, null);
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    // The error is shown to the user and ent is cleared, so a failed update is not
                    // reported back as a result.
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    ent = null;
                    return false;
                }

            }
        }

        

        /// <summary>
        /// Fills the full name from the short name only when the full name is still empty, so text
        /// already entered is never overwritten.
        /// </summary>
        private void txtNaSkrFirmy_Leave(object sender, EventArgs e)
        {
            if (txtNaFirmy1.Text == "")
                txtNaFirmy1.Text = txtNaSkrFirmy.Text;
        }

        /// <summary>
        /// Runs when leaving any tab, including a return to the first one. While the form is in
        /// adding mode, the user must save first. Answering No, or a failed save, sets e.Cancel so
        /// the current tab stays selected. After a successful save Zapisz has already set
        /// modyfikacja, so later tab changes take the else branch without asking again.
        /// </summary>
        private void tabControl1_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            if (!modyfikacja)
            {
                bool czyZapisac = MessageBox.Show(this, "Aby edytować adresy korespondencyjne i logo należy najpierw zapisać dane o firmie. Czy zapisać teraz?",
                        "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                if (czyZapisac)
                {
                    if (Zapisz())
                    {
                        e.Cancel = false;
                        // Each child form is embedded as a borderless, non-top-level form docked
                        // to fill its tab page. It is filtered by the symbol that was just saved,
                        // and the null check keeps it from being created twice.
                        if (fAdresy == null)
                        {
                            fAdresy = new FrmDaneFirmyAdresyKoresp(ds, cntrl, upr);
                            fAdresy.SetFilter(txtSyPodm.Text);
                            fAdresy.FormBorderStyle = FormBorderStyle.None;
                            fAdresy.TopLevel = false;
                            fAdresy.Parent = tabPage2;
                            fAdresy.Dock = DockStyle.Fill;
                            fAdresy.Show();
                        }
                        if (fLogo == null)
                        {
                            fLogo = new FrmDaneFirmyLogo(upr, cntrl, txtSyPodm.Text);
                            fLogo.FormBorderStyle = FormBorderStyle.None;
                            fLogo.TopLevel = false;
                            fLogo.Parent = tabPage3;
                            fLogo.Dock = DockStyle.Fill;
                            fLogo.Show();
                        }
                        // Reloads the shared data set on every tab change, so the embedded address
                        // form sees current rows.
                        cntrl.GetData(ds);
                    }
                    else
                        e.Cancel = true;
                }
                else
                    e.Cancel = true;
            }
            else
            {
                // In modification mode the record already exists, so the child forms are created
                // without asking and the data set is refreshed.
                if (fAdresy == null)
                {
                    fAdresy = new FrmDaneFirmyAdresyKoresp(ds, cntrl, upr);
                    fAdresy.SetFilter(txtSyPodm.Text);
                    fAdresy.FormBorderStyle = FormBorderStyle.None;
                    fAdresy.TopLevel = false;
                    fAdresy.Parent = tabPage2;
                    fAdresy.Dock = DockStyle.Fill;
                    fAdresy.Show();
                }
                if (fLogo == null)
                {
                    fLogo = new FrmDaneFirmyLogo(upr, cntrl, txtSyPodm.Text);
                    fLogo.FormBorderStyle = FormBorderStyle.None;
                    fLogo.TopLevel = false;
                    fLogo.Parent = tabPage3;
                    fLogo.Dock = DockStyle.Fill;
                    fLogo.Show();
                }
                cntrl.GetData(ds);
            }
        }

        /// <summary>
        /// The components container owns infraFormExtender1, so disposing it here also releases
        /// that extender.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three-tab layout and connects every handler above: tab Deselecting, lookup
        /// OnSzukajClick and OnTextChange, the Leave handlers, symbol _CustomValidation and the
        /// button clicks. The _PoleWymagane flags set here are only starting values; Modyfikuj and
        /// pskSyFormyPraw_OnTextChange change them at runtime.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDaneFirmyCechyOgolneDM));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.txtDataOtw = new Infra.Formy.InfraTextBox();
            this.txtDataCzas = new Infra.Formy.InfraTextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.txtPESEL = new Infra.Formy.InfraTextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.psktOpisFirmy2 = new Infra.Formy.ProstySlownikKontrolka();
            this.txtOpisFirmy1 = new Infra.Formy.InfraTextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.ideDataRozpDzial = new Infra.Formy.InfraDateEdit();
            this.label25 = new System.Windows.Forms.Label();
            this.ideDataRejestr = new Infra.Formy.InfraDateEdit();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.txtOrganRejestr = new Infra.Formy.InfraTextBox();
            this.txtDokRejestr = new Infra.Formy.InfraTextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtNIPKlucz = new Infra.Formy.InfraTextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtNIPUE = new Infra.Formy.InfraTextBox();
            this.txtNIP = new Infra.Formy.InfraTextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.pskSyWaluty = new Infra.Formy.ProstySlownikKontrolka();
            this.txtRegon3 = new Infra.Formy.InfraTextBox();
            this.txtRegon2 = new Infra.Formy.InfraTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.chkPlaciVAT = new System.Windows.Forms.CheckBox();
            this.txtRegon = new Infra.Formy.InfraTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtKodPoczt = new Infra.Formy.InfraTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.mcbIdPocztaMiejsc = new MiastaComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtNrLokalu = new Infra.Formy.InfraTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtNrDomu = new Infra.Formy.InfraTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtUlica = new Infra.Formy.InfraTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.mcbIdMiejscowosc = new MiastaComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.pskKraj = new Infra.Formy.ProstySlownikKontrolka();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelNazwisko = new System.Windows.Forms.Label();
            this.labelImie = new System.Windows.Forms.Label();
            this.txtNaFirmy3 = new Infra.Formy.InfraTextBox();
            this.txtNaFirmy4 = new Infra.Formy.InfraTextBox();
            this.txtNaFirmy2 = new Infra.Formy.InfraTextBox();
            this.txtNaFirmy1 = new Infra.Formy.InfraTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtNaSkrFirmy = new Infra.Formy.InfraTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ideDataObowOd = new Infra.Formy.InfraDateEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.txtStatus = new Infra.Formy.InfraTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chkAktywny = new System.Windows.Forms.CheckBox();
            this.txtSyPodm = new Infra.Formy.InfraTextBox();
            this.pskSyFormyPraw = new Infra.Formy.ProstySlownikKontrolka();
            this.label14 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataOtw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataCzas)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPESEL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpisFirmy1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataRozpDzial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataRejestr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrganRejestr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDokRejestr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNIPKlucz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNIPUE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNIP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegon3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegon2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegon)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtKodPoczt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrLokalu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrDomu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUlica)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaFirmy3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaFirmy4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaFirmy2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaFirmy1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaSkrFirmy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataObowOd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSyPodm)).BeginInit();
            this.SuspendLayout();

            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(831, 546);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Deselecting);

            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(823, 520);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Cechy ogólne";
            this.tabPage1.UseVisualStyleBackColor = true;

            this.groupBox4.Controls.Add(this.label29);
            this.groupBox4.Controls.Add(this.label28);
            this.groupBox4.Controls.Add(this.txtDataOtw);
            this.groupBox4.Controls.Add(this.txtDataCzas);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Location = new System.Drawing.Point(0, 478);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(823, 72);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Założenie i modyfikacja danych";

            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(6, 19);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(89, 13);
            this.label29.TabIndex = 52;
            this.label29.Text = "Data zał. danych";

            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(300, 19);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(85, 13);
            this.label28.TabIndex = 51;
            this.label28.Text = "Data modyfikacji";

            this.txtDataOtw._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtDataOtw._NazwaPola = "";
            this.txtDataOtw._PoleWymagane = true;
            this.txtDataOtw._PowiekszajPierwszaLitere = false;
            this.txtDataOtw.EditMask = null;
            this.txtDataOtw.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtDataOtw.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtDataOtw.ErrorInfo.ShowErrorMessage = false;
            this.txtDataOtw.Location = new System.Drawing.Point(101, 16);
            this.txtDataOtw.Name = "txtDataOtw";
            this.txtDataOtw.NullText = null;
            this.txtDataOtw.ReadOnly = true;
            this.txtDataOtw.Size = new System.Drawing.Size(184, 20);
            this.txtDataOtw.TabIndex = 0;
            this.txtDataOtw.TabStop = false;
            this.txtDataOtw.Tag = null;
            this.txtDataOtw.Value = "";

            this.txtDataCzas._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtDataCzas._NazwaPola = "";
            this.txtDataCzas._PoleWymagane = true;
            this.txtDataCzas._PowiekszajPierwszaLitere = false;
            this.txtDataCzas.EditMask = null;
            this.txtDataCzas.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtDataCzas.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtDataCzas.ErrorInfo.ShowErrorMessage = false;
            this.txtDataCzas.Location = new System.Drawing.Point(395, 16);
            this.txtDataCzas.Name = "txtDataCzas";
            this.txtDataCzas.NullText = null;
            this.txtDataCzas.ReadOnly = true;
            this.txtDataCzas.Size = new System.Drawing.Size(184, 20);
            this.txtDataCzas.TabIndex = 1;
            this.txtDataCzas.TabStop = false;
            this.txtDataCzas.Tag = null;
            this.txtDataCzas.Value = "";

            this.groupBox3.Controls.Add(this.label31);
            this.groupBox3.Controls.Add(this.label30);
            this.groupBox3.Controls.Add(this.txtPESEL);
            this.groupBox3.Controls.Add(this.label27);
            this.groupBox3.Controls.Add(this.psktOpisFirmy2);
            this.groupBox3.Controls.Add(this.txtOpisFirmy1);
            this.groupBox3.Controls.Add(this.label26);
            this.groupBox3.Controls.Add(this.ideDataRozpDzial);
            this.groupBox3.Controls.Add(this.label25);
            this.groupBox3.Controls.Add(this.ideDataRejestr);
            this.groupBox3.Controls.Add(this.label24);
            this.groupBox3.Controls.Add(this.label23);
            this.groupBox3.Controls.Add(this.txtOrganRejestr);
            this.groupBox3.Controls.Add(this.txtDokRejestr);
            this.groupBox3.Controls.Add(this.label22);
            this.groupBox3.Controls.Add(this.txtNIPKlucz);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.txtNIPUE);
            this.groupBox3.Controls.Add(this.txtNIP);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.pskSyWaluty);
            this.groupBox3.Controls.Add(this.txtRegon3);
            this.groupBox3.Controls.Add(this.txtRegon2);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.chkPlaciVAT);
            this.groupBox3.Controls.Add(this.txtRegon);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(0, 280);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(823, 198);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Informacje o firmie";

            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(6, 149);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(80, 13);
            this.label31.TabIndex = 56;
            this.label31.Text = "Nazwa do ZUS";

            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(6, 71);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(41, 13);
            this.label30.TabIndex = 55;
            this.label30.Text = "PESEL";

            this.txtPESEL._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtPESEL._NazwaPola = "PESEL";
            this.txtPESEL._PoleWymagane = true;
            this.txtPESEL._PowiekszajPierwszaLitere = false;
            this.txtPESEL.EditMask = null;
            this.txtPESEL.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtPESEL.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtPESEL.ErrorInfo.ShowErrorMessage = false;
            this.txtPESEL.Location = new System.Drawing.Point(101, 68);
            this.txtPESEL.MaxLength = 20;
            this.txtPESEL.Name = "txtPESEL";
            this.txtPESEL.NullText = null;
            this.txtPESEL.Size = new System.Drawing.Size(184, 20);
            this.txtPESEL.TabIndex = 4;
            this.txtPESEL.Tag = null;
            this.txtPESEL.Value = "";

            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(6, 175);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(83, 13);
            this.label27.TabIndex = 53;
            this.label27.Text = "Urząd skarbowy";

            this.psktOpisFirmy2._MaskaInfra = false;
            this.psktOpisFirmy2._NazwaPola = "Urząd skarbowy";
            this.psktOpisFirmy2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.psktOpisFirmy2.CzlonPo = "";
            this.psktOpisFirmy2.CzlonPrzed = "";
            this.psktOpisFirmy2.EditMask = null;
            this.psktOpisFirmy2.EditorBackColor = System.Drawing.SystemColors.Window;
            this.psktOpisFirmy2.KlasaDziedzinowa = "Infra.GarmeTor.TaxOffice";
            this.psktOpisFirmy2.Location = new System.Drawing.Point(101, 172);
            this.psktOpisFirmy2.MaxLength = 3;
            this.psktOpisFirmy2.Name = "psktOpisFirmy2";
            this.psktOpisFirmy2.NullText = null;
            this.psktOpisFirmy2.PlikDLL = "GarmeTor.dll";
            this.psktOpisFirmy2.Size = new System.Drawing.Size(703, 20);
            this.psktOpisFirmy2.StosunekDlugosci = new decimal(new int[] { 2, 0, 0, 0 });
            this.psktOpisFirmy2.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psktOpisFirmy2.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psktOpisFirmy2.TabIndex = 17;
            this.psktOpisFirmy2.Wartosc = null;
            this.psktOpisFirmy2.Wymagane = false;
            this.psktOpisFirmy2.OnSzukajClick += new Infra.Formy.Szukaj(this.psktOpisFirmy2_OnSzukajClick);

            this.txtOpisFirmy1._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtOpisFirmy1._NazwaPola = "Opis";
            this.txtOpisFirmy1._PoleWymagane = false;
            this.txtOpisFirmy1._PowiekszajPierwszaLitere = true;
            this.txtOpisFirmy1.EditMask = null;
            this.txtOpisFirmy1.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtOpisFirmy1.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtOpisFirmy1.ErrorInfo.ShowErrorMessage = false;
            this.txtOpisFirmy1.Location = new System.Drawing.Point(101, 146);
            this.txtOpisFirmy1.MaxLength = 80;
            this.txtOpisFirmy1.Name = "txtOpisFirmy1";
            this.txtOpisFirmy1.NullText = null;
            this.txtOpisFirmy1.Size = new System.Drawing.Size(704, 20);
            this.txtOpisFirmy1.TabIndex = 16;
            this.txtOpisFirmy1.Tag = null;
            this.txtOpisFirmy1.Value = "";

            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(6, 123);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(79, 13);
            this.label26.TabIndex = 50;
            this.label26.Text = "Data urodzenia";

            this.ideDataRozpDzial._NazwaPola = "Data rozp. dział.";
            this.ideDataRozpDzial._Wymagane = false;
            this.ideDataRozpDzial.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.ideDataRozpDzial.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.ideDataRozpDzial.Calendar.ShowClearButton = false;
            this.ideDataRozpDzial.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
            this.ideDataRozpDzial.EmptyAsNull = true;
            this.ideDataRozpDzial.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.ideDataRozpDzial.Location = new System.Drawing.Point(101, 120);
            this.ideDataRozpDzial.Name = "ideDataRozpDzial";
            this.ideDataRozpDzial.Size = new System.Drawing.Size(184, 20);
            this.ideDataRozpDzial.TabIndex = 13;
            this.ideDataRozpDzial.Tag = null;

            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(304, 123);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(64, 13);
            this.label25.TabIndex = 48;
            this.label25.Text = "Data rejestr.";

            this.ideDataRejestr._NazwaPola = "Data rejestr.";
            this.ideDataRejestr._Wymagane = false;
            this.ideDataRejestr.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.ideDataRejestr.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            this.ideDataRejestr.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
            this.ideDataRejestr.EmptyAsNull = true;
            this.ideDataRejestr.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.ideDataRejestr.Location = new System.Drawing.Point(395, 120);
            this.ideDataRejestr.Name = "ideDataRejestr";
            this.ideDataRejestr.Size = new System.Drawing.Size(144, 20);
            this.ideDataRejestr.TabIndex = 14;
            this.ideDataRejestr.Tag = null;

            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(304, 97);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(70, 13);
            this.label24.TabIndex = 46;
            this.label24.Text = "Organ rejestr.";

            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 97);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(64, 13);
            this.label23.TabIndex = 45;
            this.label23.Text = "Dok. rejestr.";

            this.txtOrganRejestr._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtOrganRejestr._NazwaPola = "Organ rejestr.";
            this.txtOrganRejestr._PoleWymagane = false;
            this.txtOrganRejestr._PowiekszajPierwszaLitere = false;
            this.txtOrganRejestr.EditMask = null;
            this.txtOrganRejestr.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtOrganRejestr.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtOrganRejestr.ErrorInfo.ShowErrorMessage = false;
            this.txtOrganRejestr.Location = new System.Drawing.Point(395, 94);
            this.txtOrganRejestr.MaxLength = 50;
            this.txtOrganRejestr.Name = "txtOrganRejestr";
            this.txtOrganRejestr.NullText = null;
            this.txtOrganRejestr.Size = new System.Drawing.Size(144, 20);
            this.txtOrganRejestr.TabIndex = 11;
            this.txtOrganRejestr.Tag = null;
            this.txtOrganRejestr.Value = "";

            this.txtDokRejestr._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtDokRejestr._NazwaPola = "Dok. rejestr.";
            this.txtDokRejestr._PoleWymagane = false;
            this.txtDokRejestr._PowiekszajPierwszaLitere = false;
            this.txtDokRejestr.EditMask = null;
            this.txtDokRejestr.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtDokRejestr.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtDokRejestr.ErrorInfo.ShowErrorMessage = false;
            this.txtDokRejestr.Location = new System.Drawing.Point(101, 94);
            this.txtDokRejestr.MaxLength = 30;
            this.txtDokRejestr.Name = "txtDokRejestr";
            this.txtDokRejestr.NullText = null;
            this.txtDokRejestr.Size = new System.Drawing.Size(184, 20);
            this.txtDokRejestr.TabIndex = 10;
            this.txtDokRejestr.Tag = null;
            this.txtDokRejestr.Value = "";

            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(559, 97);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(54, 13);
            this.label22.TabIndex = 42;
            this.label22.Text = "NIP-Klucz";

            this.txtNIPKlucz._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNIPKlucz._NazwaPola = "NIP-Klucz";
            this.txtNIPKlucz._PoleWymagane = true;
            this.txtNIPKlucz._PowiekszajPierwszaLitere = false;
            this.txtNIPKlucz.EditMask = null;
            this.txtNIPKlucz.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNIPKlucz.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNIPKlucz.ErrorInfo.ShowErrorMessage = false;
            this.txtNIPKlucz.Location = new System.Drawing.Point(657, 94);
            this.txtNIPKlucz.MaxLength = 20;
            this.txtNIPKlucz.Name = "txtNIPKlucz";
            this.txtNIPKlucz.NullText = null;
            this.txtNIPKlucz.ReadOnly = true;
            this.txtNIPKlucz.Size = new System.Drawing.Size(148, 20);
            this.txtNIPKlucz.TabIndex = 12;
            this.txtNIPKlucz.TabStop = false;
            this.txtNIPKlucz.Tag = null;
            this.txtNIPKlucz.Value = "";

            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(304, 71);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(41, 13);
            this.label21.TabIndex = 40;
            this.label21.Text = "NIP-PL";

            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(559, 71);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(43, 13);
            this.label20.TabIndex = 39;
            this.label20.Text = "NIP-UE";

            this.txtNIPUE._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNIPUE._NazwaPola = "NIP-UE";
            this.txtNIPUE._PoleWymagane = false;
            this.txtNIPUE._PowiekszajPierwszaLitere = false;
            this.txtNIPUE.EditMask = null;
            this.txtNIPUE.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNIPUE.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNIPUE.ErrorInfo.ShowErrorMessage = false;
            this.txtNIPUE.Location = new System.Drawing.Point(657, 68);
            this.txtNIPUE.MaxLength = 20;
            this.txtNIPUE.Name = "txtNIPUE";
            this.txtNIPUE.NullText = null;
            this.txtNIPUE.Size = new System.Drawing.Size(148, 20);
            this.txtNIPUE.TabIndex = 9;
            this.txtNIPUE.Tag = null;
            this.txtNIPUE.Value = "";

            this.txtNIP._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNIP._NazwaPola = "NIP-PL";
            this.txtNIP._PoleWymagane = true;
            this.txtNIP._PowiekszajPierwszaLitere = false;
            this.txtNIP.EditMask = null;
            this.txtNIP.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNIP.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNIP.ErrorInfo.ShowErrorMessage = false;
            this.txtNIP.Location = new System.Drawing.Point(395, 68);
            this.txtNIP.MaxLength = 20;
            this.txtNIP.Name = "txtNIP";
            this.txtNIP.NullText = null;
            this.txtNIP.Size = new System.Drawing.Size(144, 20);
            this.txtNIP.TabIndex = 8;
            this.txtNIP.Tag = null;
            this.txtNIP.Value = "";
            this.txtNIP.Leave += new System.EventHandler(this.txtNIP_Leave);

            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 45);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(39, 13);
            this.label19.TabIndex = 36;
            this.label19.Text = "Regon";

            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(304, 45);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(45, 13);
            this.label18.TabIndex = 35;
            this.label18.Text = "Regon2";

            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(559, 45);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(45, 13);
            this.label17.TabIndex = 34;
            this.label17.Text = "Regon3";

            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(8, 19);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(41, 13);
            this.label16.TabIndex = 33;
            this.label16.Text = "Waluta";

            this.pskSyWaluty._MaskaInfra = false;
            this.pskSyWaluty._NazwaPola = "Waluta";
            this.pskSyWaluty.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskSyWaluty.CzlonPo = "";
            this.pskSyWaluty.CzlonPrzed = "";
            this.pskSyWaluty.EditMask = null;
            this.pskSyWaluty.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskSyWaluty.KlasaDziedzinowa = "Infra.GarmeTor.CurrencyList";
            this.pskSyWaluty.Location = new System.Drawing.Point(101, 19);
            this.pskSyWaluty.MaxLength = 3;
            this.pskSyWaluty.Name = "pskSyWaluty";
            this.pskSyWaluty.NullText = null;
            this.pskSyWaluty.PlikDLL = "GarmeTor.dll";
            this.pskSyWaluty.Size = new System.Drawing.Size(266, 20);
            this.pskSyWaluty.StosunekDlugosci = new decimal(new int[] { 2, 0, 0, 0 });
            this.pskSyWaluty.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskSyWaluty.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskSyWaluty.TabIndex = 0;
            this.pskSyWaluty.Wartosc = null;
            this.pskSyWaluty.OnSzukajClick += new Infra.Formy.Szukaj(this.pskSyWaluty_OnSzukajClick);

            this.txtRegon3._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtRegon3._NazwaPola = "Regon3";
            this.txtRegon3._PoleWymagane = false;
            this.txtRegon3._PowiekszajPierwszaLitere = false;
            this.txtRegon3.EditMask = null;
            this.txtRegon3.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtRegon3.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtRegon3.ErrorInfo.ShowErrorMessage = false;
            this.txtRegon3.Location = new System.Drawing.Point(657, 42);
            this.txtRegon3.MaxLength = 15;
            this.txtRegon3.Name = "txtRegon3";
            this.txtRegon3.NullText = null;
            this.txtRegon3.Size = new System.Drawing.Size(148, 20);
            this.txtRegon3.TabIndex = 3;
            this.txtRegon3.Tag = null;
            this.txtRegon3.Value = "";

            this.txtRegon2._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtRegon2._NazwaPola = "Regon2";
            this.txtRegon2._PoleWymagane = false;
            this.txtRegon2._PowiekszajPierwszaLitere = false;
            this.txtRegon2.EditMask = null;
            this.txtRegon2.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtRegon2.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtRegon2.ErrorInfo.ShowErrorMessage = false;
            this.txtRegon2.Location = new System.Drawing.Point(395, 42);
            this.txtRegon2.MaxLength = 15;
            this.txtRegon2.Name = "txtRegon2";
            this.txtRegon2.NullText = null;
            this.txtRegon2.Size = new System.Drawing.Size(144, 20);
            this.txtRegon2.TabIndex = 2;
            this.txtRegon2.Tag = null;
            this.txtRegon2.Value = "";

            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(559, 123);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(56, 13);
            this.label15.TabIndex = 29;
            this.label15.Text = "Płaci VAT";

            this.chkPlaciVAT.AutoSize = true;
            this.chkPlaciVAT.Location = new System.Drawing.Point(657, 123);
            this.chkPlaciVAT.Name = "chkPlaciVAT";
            this.chkPlaciVAT.Size = new System.Drawing.Size(15, 14);
            this.chkPlaciVAT.TabIndex = 15;
            this.chkPlaciVAT.UseVisualStyleBackColor = true;

            this.txtRegon._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtRegon._NazwaPola = "Regon";
            this.txtRegon._PoleWymagane = true;
            this.txtRegon._PowiekszajPierwszaLitere = false;
            this.txtRegon.EditMask = null;
            this.txtRegon.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtRegon.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtRegon.ErrorInfo.ShowErrorMessage = false;
            this.txtRegon.Location = new System.Drawing.Point(101, 42);
            this.txtRegon.MaxLength = 15;
            this.txtRegon.Name = "txtRegon";
            this.txtRegon.NullText = null;
            this.txtRegon.Size = new System.Drawing.Size(184, 20);
            this.txtRegon.TabIndex = 1;
            this.txtRegon.Tag = null;
            this.txtRegon.Value = "";

            this.groupBox2.Controls.Add(this.txtKodPoczt);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.mcbIdPocztaMiejsc);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.txtNrLokalu);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.txtNrDomu);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.txtUlica);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.mcbIdMiejscowosc);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.pskKraj);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 190);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(823, 90);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Adres";

            this.txtKodPoczt._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtKodPoczt._NazwaPola = "Kod pocztowy";
            this.txtKodPoczt._PoleWymagane = true;
            this.txtKodPoczt._PowiekszajPierwszaLitere = false;
            this.txtKodPoczt.EditMask = null;
            this.txtKodPoczt.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtKodPoczt.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtKodPoczt.ErrorInfo.ShowErrorMessage = false;
            this.txtKodPoczt.Location = new System.Drawing.Point(539, 62);
            this.txtKodPoczt.MaxLength = 15;
            this.txtKodPoczt.Name = "txtKodPoczt";
            this.txtKodPoczt.NullText = null;
            this.txtKodPoczt.Size = new System.Drawing.Size(266, 20);
            this.txtKodPoczt.TabIndex = 7;
            this.txtKodPoczt.Tag = null;
            this.txtKodPoczt.Value = "";

            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(452, 65);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(74, 13);
            this.label13.TabIndex = 8;
            this.label13.Text = "Kod pocztowy";

            this.mcbIdPocztaMiejsc._Kraj = "";
            this.mcbIdPocztaMiejsc._Nazwa = "Miejsc. poczty";
            this.mcbIdPocztaMiejsc._Wymagane = true;
            this.mcbIdPocztaMiejsc.Location = new System.Drawing.Point(101, 61);
            this.mcbIdPocztaMiejsc.Margin = new System.Windows.Forms.Padding(0);
            this.mcbIdPocztaMiejsc.Name = "mcbIdPocztaMiejsc";
            this.mcbIdPocztaMiejsc.Size = new System.Drawing.Size(295, 22);
            this.mcbIdPocztaMiejsc.TabIndex = 6;
            this.mcbIdPocztaMiejsc.Uprawnienia = null;

            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 65);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(74, 13);
            this.label12.TabIndex = 23;
            this.label12.Text = "Miejsc. poczty";

            this.txtNrLokalu._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNrLokalu._NazwaPola = "Nr lokalu";
            this.txtNrLokalu._PoleWymagane = false;
            this.txtNrLokalu._PowiekszajPierwszaLitere = false;
            this.txtNrLokalu.EditMask = null;
            this.txtNrLokalu.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNrLokalu.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNrLokalu.ErrorInfo.ShowErrorMessage = false;
            this.txtNrLokalu.Location = new System.Drawing.Point(657, 37);
            this.txtNrLokalu.MaxLength = 10;
            this.txtNrLokalu.Name = "txtNrLokalu";
            this.txtNrLokalu.NullText = null;
            this.txtNrLokalu.Size = new System.Drawing.Size(148, 20);
            this.txtNrLokalu.TabIndex = 5;
            this.txtNrLokalu.Tag = null;
            this.txtNrLokalu.Value = "";

            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(559, 40);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(49, 13);
            this.label11.TabIndex = 21;
            this.label11.Text = "Nr lokalu";

            this.txtNrDomu._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNrDomu._NazwaPola = "Nr domu";
            this.txtNrDomu._PoleWymagane = true;
            this.txtNrDomu._PowiekszajPierwszaLitere = false;
            this.txtNrDomu.EditMask = null;
            this.txtNrDomu.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNrDomu.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNrDomu.ErrorInfo.ShowErrorMessage = false;
            this.txtNrDomu.Location = new System.Drawing.Point(395, 37);
            this.txtNrDomu.MaxLength = 10;
            this.txtNrDomu.Name = "txtNrDomu";
            this.txtNrDomu.NullText = null;
            this.txtNrDomu.Size = new System.Drawing.Size(144, 20);
            this.txtNrDomu.TabIndex = 4;
            this.txtNrDomu.Tag = null;
            this.txtNrDomu.Value = "";

            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(304, 40);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(47, 13);
            this.label10.TabIndex = 19;
            this.label10.Text = "Nr domu";

            this.txtUlica._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtUlica._NazwaPola = "Ulica/plac";
            this.txtUlica._PoleWymagane = true;
            this.txtUlica._PowiekszajPierwszaLitere = true;
            this.txtUlica.EditMask = null;
            this.txtUlica.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtUlica.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtUlica.ErrorInfo.ShowErrorMessage = false;
            this.txtUlica.Location = new System.Drawing.Point(101, 37);
            this.txtUlica.MaxLength = 50;
            this.txtUlica.Name = "txtUlica";
            this.txtUlica.NullText = null;
            this.txtUlica.Size = new System.Drawing.Size(184, 20);
            this.txtUlica.TabIndex = 3;
            this.txtUlica.Tag = null;
            this.txtUlica.Value = "";

            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 40);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 13);
            this.label9.TabIndex = 18;
            this.label9.Text = "Ulica/plac";

            this.mcbIdMiejscowosc._Kraj = "";
            this.mcbIdMiejscowosc._Nazwa = "Miejscowość";
            this.mcbIdMiejscowosc._Wymagane = true;
            this.mcbIdMiejscowosc.Location = new System.Drawing.Point(539, 12);
            this.mcbIdMiejscowosc.Margin = new System.Windows.Forms.Padding(0);
            this.mcbIdMiejscowosc.Name = "mcbIdMiejscowosc";
            this.mcbIdMiejscowosc.Size = new System.Drawing.Size(266, 22);
            this.mcbIdMiejscowosc.TabIndex = 2;
            this.mcbIdMiejscowosc.Uprawnienia = null;

            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(452, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 13);
            this.label8.TabIndex = 16;
            this.label8.Text = "Miejscowość";

            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(25, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "Kraj";

            this.pskKraj._MaskaInfra = false;
            this.pskKraj._NazwaPola = "Kraj";
            this.pskKraj.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskKraj.CzlonPo = "";
            this.pskKraj.CzlonPrzed = "";
            this.pskKraj.EditMask = null;
            this.pskKraj.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskKraj.KlasaDziedzinowa = "Infra.GarmeTor.XPanstwa";
            this.pskKraj.Location = new System.Drawing.Point(101, 12);
            this.pskKraj.MaxLength = 2;
            this.pskKraj.Name = "pskKraj";
            this.pskKraj.NullText = null;
            this.pskKraj.PlikDLL = "GarmeTor.dll";
            this.pskKraj.Size = new System.Drawing.Size(295, 20);
            this.pskKraj.StosunekDlugosci = new decimal(new int[] { 2, 0, 0, 0 });
            this.pskKraj.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskKraj.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskKraj.TabIndex = 1;
            this.pskKraj.Wartosc = null;
            this.pskKraj.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKraj_OnSzukajClick);
            this.pskKraj.OnTextChange += new Infra.Formy.TextChange(this.pskKraj_OnTextChange);

            this.groupBox1.Controls.Add(this.labelNazwisko);
            this.groupBox1.Controls.Add(this.labelImie);
            this.groupBox1.Controls.Add(this.txtNaFirmy3);
            this.groupBox1.Controls.Add(this.txtNaFirmy4);
            this.groupBox1.Controls.Add(this.txtNaFirmy2);
            this.groupBox1.Controls.Add(this.txtNaFirmy1);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtNaSkrFirmy);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.ideDataObowOd);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtStatus);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.chkAktywny);
            this.groupBox1.Controls.Add(this.txtSyPodm);
            this.groupBox1.Controls.Add(this.pskSyFormyPraw);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(823, 190);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dane podstawowe";

            this.labelNazwisko.AutoSize = true;
            this.labelNazwisko.Location = new System.Drawing.Point(8, 161);
            this.labelNazwisko.Name = "labelNazwisko";
            this.labelNazwisko.Size = new System.Drawing.Size(53, 13);
            this.labelNazwisko.TabIndex = 29;
            this.labelNazwisko.Text = "Nazwisko";
            this.labelNazwisko.Visible = false;

            this.labelImie.AutoSize = true;
            this.labelImie.Location = new System.Drawing.Point(8, 136);
            this.labelImie.Name = "labelImie";
            this.labelImie.Size = new System.Drawing.Size(26, 13);
            this.labelImie.TabIndex = 28;
            this.labelImie.Text = "Imię";
            this.labelImie.Visible = false;

            this.txtNaFirmy3._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNaFirmy3._NazwaPola = "";
            this.txtNaFirmy3._PoleWymagane = false;
            this.txtNaFirmy3._PowiekszajPierwszaLitere = false;
            this.txtNaFirmy3.EditMask = null;
            this.txtNaFirmy3.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNaFirmy3.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNaFirmy3.ErrorInfo.ShowErrorMessage = false;
            this.txtNaFirmy3.Location = new System.Drawing.Point(140, 133);
            this.txtNaFirmy3.MaxLength = 35;
            this.txtNaFirmy3.Name = "txtNaFirmy3";
            this.txtNaFirmy3.NullText = null;
            this.txtNaFirmy3.Size = new System.Drawing.Size(665, 20);
            this.txtNaFirmy3.TabIndex = 8;
            this.txtNaFirmy3.Tag = null;
            this.txtNaFirmy3.Value = "";

            this.txtNaFirmy4._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNaFirmy4._NazwaPola = "";
            this.txtNaFirmy4._PoleWymagane = false;
            this.txtNaFirmy4._PowiekszajPierwszaLitere = false;
            this.txtNaFirmy4.EditMask = null;
            this.txtNaFirmy4.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNaFirmy4.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNaFirmy4.ErrorInfo.ShowErrorMessage = false;
            this.txtNaFirmy4.Location = new System.Drawing.Point(140, 158);
            this.txtNaFirmy4.MaxLength = 35;
            this.txtNaFirmy4.Name = "txtNaFirmy4";
            this.txtNaFirmy4.NullText = null;
            this.txtNaFirmy4.Size = new System.Drawing.Size(665, 20);
            this.txtNaFirmy4.TabIndex = 9;
            this.txtNaFirmy4.Tag = null;
            this.txtNaFirmy4.Value = "";

            this.txtNaFirmy2._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNaFirmy2._NazwaPola = "";
            this.txtNaFirmy2._PoleWymagane = false;
            this.txtNaFirmy2._PowiekszajPierwszaLitere = false;
            this.txtNaFirmy2.EditMask = null;
            this.txtNaFirmy2.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNaFirmy2.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNaFirmy2.ErrorInfo.ShowErrorMessage = false;
            this.txtNaFirmy2.Location = new System.Drawing.Point(140, 108);
            this.txtNaFirmy2.MaxLength = 35;
            this.txtNaFirmy2.Name = "txtNaFirmy2";
            this.txtNaFirmy2.NullText = null;
            this.txtNaFirmy2.Size = new System.Drawing.Size(665, 20);
            this.txtNaFirmy2.TabIndex = 7;
            this.txtNaFirmy2.Tag = null;
            this.txtNaFirmy2.Value = "";

            this.txtNaFirmy1._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNaFirmy1._NazwaPola = "Nazwa pełna podmiotu";
            this.txtNaFirmy1._PoleWymagane = true;
            this.txtNaFirmy1._PowiekszajPierwszaLitere = true;
            this.txtNaFirmy1.EditMask = null;
            this.txtNaFirmy1.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNaFirmy1.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNaFirmy1.ErrorInfo.ShowErrorMessage = false;
            this.txtNaFirmy1.Location = new System.Drawing.Point(140, 83);
            this.txtNaFirmy1.MaxLength = 35;
            this.txtNaFirmy1.Name = "txtNaFirmy1";
            this.txtNaFirmy1.NullText = null;
            this.txtNaFirmy1.Size = new System.Drawing.Size(665, 20);
            this.txtNaFirmy1.TabIndex = 6;
            this.txtNaFirmy1.Tag = null;
            this.txtNaFirmy1.Value = "";

            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 86);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(117, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Nazwa pełna podmiotu";

            this.txtNaSkrFirmy._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNaSkrFirmy._NazwaPola = "Nazwa skr. podm.";
            this.txtNaSkrFirmy._PoleWymagane = true;
            this.txtNaSkrFirmy._PowiekszajPierwszaLitere = true;
            this.txtNaSkrFirmy.EditMask = null;
            this.txtNaSkrFirmy.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNaSkrFirmy.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNaSkrFirmy.ErrorInfo.ShowErrorMessage = false;
            this.txtNaSkrFirmy.Location = new System.Drawing.Point(395, 36);
            this.txtNaSkrFirmy.MaxLength = 35;
            this.txtNaSkrFirmy.Name = "txtNaSkrFirmy";
            this.txtNaSkrFirmy.NullText = null;
            this.txtNaSkrFirmy.Size = new System.Drawing.Size(410, 20);
            this.txtNaSkrFirmy.TabIndex = 4;
            this.txtNaSkrFirmy.Tag = null;
            this.txtNaSkrFirmy.Value = "";
            this.txtNaSkrFirmy.Leave += new System.EventHandler(this.txtNaSkrFirmy_Leave);

            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(304, 39);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Nazwa skr. podm.";

            this.ideDataObowOd._NazwaPola = "";
            this.ideDataObowOd._Wymagane = true;
            this.ideDataObowOd.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
            this.ideDataObowOd.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage2")));
            this.ideDataObowOd.Calendar.ShowClearButton = false;
            this.ideDataObowOd.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
            this.ideDataObowOd.EmptyAsNull = true;
            this.ideDataObowOd.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.ideDataObowOd.Location = new System.Drawing.Point(140, 36);
            this.ideDataObowOd.Name = "ideDataObowOd";
            this.ideDataObowOd.Size = new System.Drawing.Size(145, 20);
            this.ideDataObowOd.TabIndex = 3;
            this.ideDataObowOd.Tag = null;

            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 39);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(127, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Dane obowiązują od dnia";

            this.txtStatus._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtStatus._NazwaPola = "";
            this.txtStatus._PoleWymagane = false;
            this.txtStatus._PowiekszajPierwszaLitere = false;
            this.txtStatus.EditMask = null;
            this.txtStatus.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtStatus.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtStatus.ErrorInfo.ShowErrorMessage = false;
            this.txtStatus.Location = new System.Drawing.Point(657, 12);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.NullText = null;
            this.txtStatus.Size = new System.Drawing.Size(148, 20);
            this.txtStatus.TabIndex = 2;
            this.txtStatus.TabStop = false;
            this.txtStatus.Tag = null;
            this.txtStatus.Value = "";

            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(559, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Status";

            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(304, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Symbol";

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Aktywny";

            this.chkAktywny.AutoSize = true;
            this.chkAktywny.Location = new System.Drawing.Point(140, 15);
            this.chkAktywny.Name = "chkAktywny";
            this.chkAktywny.Size = new System.Drawing.Size(15, 14);
            this.chkAktywny.TabIndex = 0;
            this.chkAktywny.UseVisualStyleBackColor = true;

            this.txtSyPodm._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtSyPodm._NazwaPola = "Symbol";
            this.txtSyPodm._PoleWymagane = true;
            this.txtSyPodm._PowiekszajPierwszaLitere = false;
            this.txtSyPodm.EditMask = null;
            this.txtSyPodm.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtSyPodm.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtSyPodm.ErrorInfo.ShowErrorMessage = false;
            this.txtSyPodm.Location = new System.Drawing.Point(395, 12);
            this.txtSyPodm.MaxLength = 15;
            this.txtSyPodm.Name = "txtSyPodm";
            this.txtSyPodm.NullText = null;
            this.txtSyPodm.Size = new System.Drawing.Size(144, 20);
            this.txtSyPodm.TabIndex = 1;
            this.txtSyPodm.Tag = null;
            this.txtSyPodm.Value = "";
            this.txtSyPodm._CustomValidation += new Infra.Formy.ValidateControl(this.txtSyPodm__CustomValidation);

            this.pskSyFormyPraw._MaskaInfra = false;
            this.pskSyFormyPraw._NazwaPola = "Forma prawna";
            this.pskSyFormyPraw.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskSyFormyPraw.CzlonPo = "";
            this.pskSyFormyPraw.CzlonPrzed = "";
            this.pskSyFormyPraw.EditMask = null;
            this.pskSyFormyPraw.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskSyFormyPraw.KlasaDziedzinowa = "Infra.GarmeTor.XFormyPrawne";
            this.pskSyFormyPraw.Location = new System.Drawing.Point(140, 59);
            this.pskSyFormyPraw.MaxLength = 10;
            this.pskSyFormyPraw.Name = "pskSyFormyPraw";
            this.pskSyFormyPraw.NullText = null;
            this.pskSyFormyPraw.PlikDLL = "GarmeTor.dll";
            this.pskSyFormyPraw.Size = new System.Drawing.Size(295, 20);
            this.pskSyFormyPraw.StosunekDlugosci = new decimal(new int[] { 2, 0, 0, 0 });
            this.pskSyFormyPraw.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskSyFormyPraw.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskSyFormyPraw.TabIndex = 5;
            this.pskSyFormyPraw.Wartosc = null;
            this.pskSyFormyPraw.OnSzukajClick += new Infra.Formy.Szukaj(this.pskSyFormyPraw_OnSzukajClick);
            this.pskSyFormyPraw.OnTextChange += new Infra.Formy.TextChange(this.pskSyFormyPraw_OnTextChange);

            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 59);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(74, 13);
            this.label14.TabIndex = 27;
            this.label14.Text = "Forma prawna";

            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(827, 520);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Dane do korespondencji";
            this.tabPage2.UseVisualStyleBackColor = true;

            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(827, 520);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Logo firmy";
            this.tabPage3.UseVisualStyleBackColor = true;

            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.GarmeTor.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(755, 549);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 2;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);

            this.btnOk.Image = global::Infra.GarmeTor.Properties.Resources.button_OK;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Location = new System.Drawing.Point(674, 549);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);

            this.infraFormExtender1.Location = new System.Drawing.Point(121, 556);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 3;
            this.infraFormExtender1.TabStop = false;

            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(831, 572);
            this.Controls.Add(this.infraFormExtender1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDaneFirmyCechyOgolneDM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Dane firmy - ";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataOtw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataCzas)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPESEL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpisFirmy1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataRozpDzial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataRejestr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrganRejestr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDokRejestr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNIPKlucz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNIPUE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNIP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegon3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegon2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegon)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtKodPoczt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrLokalu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrDomu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUlica)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaFirmy3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaFirmy4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaFirmy2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaFirmy1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaSkrFirmy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataObowOd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSyPodm)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
