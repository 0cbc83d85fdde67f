/*
 * Collects the settings for generating one payroll list from a template and then runs the
 * generation. The constructor stores the register, year, month and list number; Load reads that
 * list's record to fill the title and template, then DajDane marks which template parts are
 * active. The search buttons fill the template, pay system and payment place from their
 * dictionaries. OK validates the form, copies the inputs into locals and runs KPLPEtap10_Ster once
 * or twice ('P' then 'D') in progress dialogs, depending on the range combo, then closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Infra.Standardy;
using Infra.KP.Slowniki;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.GarmeTor;
using Infra.Bezpieczenstwo;

namespace Infra.KP.ListaPlac.Generowanie
{
    public partial class FrmGenerowanieLP : Form
    {
        /// <summary>
        /// Register code. Only 'P' lets the user choose the range of contracts; any other value
        /// forces the additional stage.
        /// </summary>
        char rejestr;
        /// <summary>
        /// Period read once at construction and used for the list record lookups and generation;
        /// the dictionary searches read CntrlXOkresy.okresFirmy.okresO again instead of this field.
        /// </summary>
        int okres;
        int rok;
        int miesiac;
        /// <summary>
        /// Together with okres, rejestr, rok and miesiac this is the key of the KPWyplatyRejestr
        /// record, read both in Load and in the pay system validation.
        /// </summary>
        int nrListy;
        Uprawnienia upr;
        /// <summary>
        /// Replaced by a new handle whenever the template search runs; okButton_Click builds its
        /// own CntrlListaPlac and does not use this field.
        /// </summary>
        CntrlListaPlac cntrl;


        /// <summary>
        /// InitializeComponent must run first because it creates infraFormExtender1, which
        /// ExtendForm then uses. No data is read here; that happens in Load.
        /// </summary>
        public FrmGenerowanieLP(Uprawnienia pUpr, CntrlListaPlac pCntrl, char pRejestr, int pRok, int pMiesiac, int pNrListy)
        {
            InitializeComponent();
            infraFormExtender1.ExtendForm();
            rejestr = pRejestr;
            upr = pUpr;
            cntrl = pCntrl;
            okres = CntrlXOkresy.okresFirmy.okresO;
            miesiac = pMiesiac;
            rok = pRok;
            nrListy = pNrListy;
        }

        private void FrmGenerowanieLP_Load(object sender, EventArgs e)
        {
            try
            {
                // Month is padded to two digits and year to four, so month 3 shows as "03".
                miesRokTextBox.Text = miesiac.ToString("00") + "/" + rok.ToString("0000");
                numerLpTextBox.Text = nrListy.ToString();
                // The due month/year starts equal to the accounting one; the user may change it,
                // and its values go to generation separately from rok and miesiac.
                miesiacRok.Miesiac = miesiac;
                miesiacRok.Rok = rok;

                // For a non-'P' register the combo is fixed at index 1 ("Dodatkowe"), so only the
                // 'D' stage runs. Disabling the pay system field also makes its custom validation
                // skip it.
                if (rejestr != 'P')
                {
                    podstawowaDodatkowaComboBox.SelectedIndex = 1;
                    podstawowaDodatkowaComboBox.Enabled = false;
                    systemPlacyProstaKontrola.Text = "";
                    systemPlacyProstaKontrola.Enabled = false;
                    systemPlacyProstaKontrola.Wymagane = false;
                }
                else
                {
                    // Index 2 ("Wszystkie") makes okButton_Click run the 'P' stage and then the
                    // 'D' stage.
                    podstawowaDodatkowaComboBox.SelectedIndex = 2;
                }
                // The title set from the list record is overwritten by DajDane below with the
                // template's own title whenever the template code is not empty.
                KPWyplatyRejestr tRejestr = KPWyplatyRejestr.DajObiekt(okres, rejestr, rok, miesiac, nrListy);
                tytulLpTextBox.Text = tRejestr.tytulListy;
                wzorzecLpProstaKontralka.Text = tRejestr.wzorzec;
                // For a closed list the return skips DajDane and the focus call, so the template
                // description stays unmarked.
                if (tRejestr.dataZamkniecia != null)
                {
                    OknaDialogowe.ErrorSzablon("Lista zamknięta");
                    return;
                }

            }
            catch (Exception ex)
            {
                // After the error is shown, execution continues to DajDane below.
                OknaDialogowe.ErrorSzablon("OnLoad:" + ex.Message);
            }
            DajDane();
            tytulLpTextBox.Focus();
        }

        /// <summary>
        /// Refreshes the template description after the user leaves the template field, including
        /// after typing a code by hand.
        /// </summary>
        private void wzorzecLpProstaKontralka_Leave(object sender, EventArgs e)
        {
            DajDane();
        }

        /// <summary>
        /// Passes 2 and the register to the template search. A chosen template replaces the code
        /// and calls DajDane, which also replaces the title.
        /// </summary>
        private void wzorzecLpProstaKontralka_OnSzukajClick(object sender, EventArgs args)
        {
            cntrl = CntrlListaPlac.DajUchwyt(upr);
            KPWyplatyWzorce tWzorzec = cntrl.WyszukajKPSlWzorce(2, rejestr, this);
            if (tWzorzec != null)
            {
                wzorzecLpProstaKontralka.Text = tWzorzec.wzorzecLP;
                DajDane();
            }
        }

        /// <summary>
        /// Only the code is set here; the payment date check happens in the custom validation when
        /// the form is validated.
        /// </summary>
        private void systemPlacyProstaKontrola_OnSzukajClick(object sender, EventArgs args)
        {
            CtrlKPSlSysPl slSysPl = CtrlKPSlSysPl.DajUchwyt(upr);
            KPSlSysPl tSl = slSysPl.WywolanieSlSysPlPomoc(CntrlXOkresy.okresFirmy.okresO, this, null);
            if (tSl != null)
            {
                systemPlacyProstaKontrola.Text = tSl.kod;
            }
        }

        /// <summary>
        /// The payment place is optional (Wymagane is false), so leaving it empty passes an empty
        /// string to generation.
        /// </summary>
        private void miejsceWyplatyProstaKontrolka_OnSzukajClick(object sender, EventArgs args)
        {
            CtrlKPSlMWyp slMiejscaWyp = CtrlKPSlMWyp.DajUchwyt(upr);
            KPSlMWyp tSl = slMiejscaWyp.WywolanieSlMWypPomoc(CntrlXOkresy.okresFirmy.okresO, this);
            if (tSl != null)
            {
                miejsceWyplatyProstaKontrolka.Text = tSl.nrMWyp;
            }
        }

        /// <summary>
        /// Runs only when the field is enabled and not empty. It compares the pay system's
        /// terminWyp with the list's; a mismatch is a critical error, which makes
        /// InfraFormExtender.Validate fail and keeps the form open. "XSW" matches the CzlonPrzed
        /// prefix set on the control.
        /// </summary>
        private void systemPlacyProstaKontrola__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (systemPlacyProstaKontrola.Enabled && systemPlacyProstaKontrola.Text.Length > 0)
            {
                KPSlSysPl tSystemPlacy = KPSlSysPl.DajObiekt("XSW", systemPlacyProstaKontrola.Text);
                KPWyplatyRejestr zTerminWyplaty = KPWyplatyRejestr.DajObiekt(okres, rejestr, rok, miesiac, nrListy);
                if (tSystemPlacy.terminWyp != zTerminWyplaty.terminWyp)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Wybrany system wynagradzania ma inny termin wypłaty niż tworzona lista";
                }
            }
        }

        /// <summary>
        /// If validation fails nothing is generated and the form stays open.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (InfraFormExtender.Validate(this))
            {
                CntrlListaPlac listaPlac = new CntrlListaPlac(upr);

                // Inputs are copied into locals before the dialogs run; the lambdas use these
                // copies.
                string pSystemPlacy = systemPlacyProstaKontrola.Text;
                string pMiejsceWyplaty = miejsceWyplatyProstaKontrolka.Text;
                bool pNieDopisuj = nieDopisujCheckBox.Checked;
                bool pROR = rorCheckBox.Checked;
                bool pBrakROR = brakRORCheckBox.Checked;
                string pWzorzecLP = wzorzecLpProstaKontralka.Text;
                int pRokMiesiacRok = miesiacRok.Rok;
                int pRokMiesiacMiesiac = miesiacRok.Miesiac;


                //generowanie etapu podstawowego
                if (podstawowaDodatkowaComboBox.SelectedIndex == 0 || podstawowaDodatkowaComboBox.SelectedIndex == 2)
                {
                    // The format string uses placeholders {1} and {2} for steps done and total;
                    // cancelling is disabled. Logika returns null because only the side effect of
                    // generation is needed.
                    RaportPostepuDialog d = new RaportPostepuDialog();

                    d.InformacjaFormat = "Generowanie listy płac (wykonano kroków: {1} z {2})";
                    d.Text = "Generowanie listy płac";
                    d.InformacjaPoczatkowa = "Generowanie listy płac, proszę czekać...";
                    d.MoznaAnulowac = false;
                    d.Logika = (IRaportPostepu reporter) =>
                    {
                        listaPlac.KPLPEtap10_Ster(rejestr, okres, rok, miesiac, nrListy, 'P',
                                                pSystemPlacy, pMiejsceWyplaty, pNieDopisuj, pROR, pBrakROR,
                                                pRokMiesiacRok, pRokMiesiacMiesiac, pWzorzecLP,
                                                reporter);
                        return null;
                    };
                    d.ShowDialog(this);
                    // Abort marks a failed run, and d.Blad carries the error that is shown. A
                    // failed 'P' stage does not stop the 'D' stage from running.
                    if (d.DialogResult == DialogResult.Abort)
                    {
                        OknaDialogowe.ErrorSzablon("Wystąpił bład podczas generowania listy płac.",
                            "Generowanie listy płac", d.Blad);
                    }
                }
                //generowanie etapu dodatkowego
                if (podstawowaDodatkowaComboBox.SelectedIndex == 1 || podstawowaDodatkowaComboBox.SelectedIndex == 2)
                {
                    // For index 2 this second dialog opens only after the first one has closed, so
                    // the stages run one after another with the same inputs and only the stage
                    // letter differs.
                    RaportPostepuDialog d = new RaportPostepuDialog();

                    d.InformacjaFormat = "Generowanie listy płac (wykonano kroków: {1} z {2})";
                    d.Text = "Generowanie listy płac";
                    d.InformacjaPoczatkowa = "Generowanie listy płac, proszę czekać...";
                    d.MoznaAnulowac = false;
                    d.Logika = (IRaportPostepu reporter) =>
                    {
                        listaPlac.KPLPEtap10_Ster(rejestr, okres, rok, miesiac, nrListy, 'D',
                                                pSystemPlacy, pMiejsceWyplaty, pNieDopisuj, pROR, pBrakROR,
                                                pRokMiesiacRok, pRokMiesiacMiesiac, pWzorzecLP,
                                                reporter);
                        return null;
                    };
                    d.ShowDialog(this);
                    if (d.DialogResult == DialogResult.Abort)
                    {
                        OknaDialogowe.ErrorSzablon("Wystąpił bład podczas generowania listy płac.",
                            "Generowanie listy płac", d.Blad);
                    }
                }
                // Reached after the stages whether they succeeded or not.
                Close();
            }
        }

        #region Wyszukiwanie opisu
        /// <summary>
        /// Resets all seven labels to regular first, so an empty template code leaves no bold or
        /// struck-out text from an earlier choice.
        /// </summary>
        private void DajDane()
        {
            jakZSS_ULabel.Font = new Font(jakZSS_ULabel.Font, FontStyle.Regular);
            jakZSS_SLabel.Font = new Font(jakZSS_SLabel.Font, FontStyle.Regular);
            jakZSALabel.Font = new Font(jakZSALabel.Font, FontStyle.Regular);
            jakZSELabel.Font = new Font(jakZSELabel.Font, FontStyle.Regular);
            jakZSPLabel.Font = new Font(jakZSPLabel.Font, FontStyle.Regular);
            jakZSZLabel.Font = new Font(jakZSZLabel.Font, FontStyle.Regular);
            jakZSULabel.Font = new Font(jakZSULabel.Font, FontStyle.Regular);

            try
            {
                // An empty code does nothing beyond the reset above.
                if (wzorzecLpProstaKontralka.Text.Length > 0)
                {
                    KPWyplatyWzorce tWzorzec = KPWyplatyWzorce.DajObiekt(wzorzecLpProstaKontralka.Text);

                    // This overwrites the title loaded from the list record.
                    tytulLpTextBox.Text = tWzorzec.tytulLP;

                    // Each flag works the same way: '0' strikes the label out, and any other
                    // character makes it bold. For example, jakZSA equal to '0' shows "Absencje"
                    // struck out.
                    if (tWzorzec.jakZSS_typU != '0')
                        jakZSS_ULabel.Font = new Font(jakZSS_ULabel.Font, FontStyle.Bold);
                    else jakZSS_ULabel.Font = new Font(jakZSS_ULabel.Font, FontStyle.Strikeout);

                    if (tWzorzec.jakZSS_typS != '0')
                        jakZSS_SLabel.Font = new Font(jakZSS_SLabel.Font, FontStyle.Bold);
                    else jakZSS_SLabel.Font = new Font(jakZSS_SLabel.Font, FontStyle.Strikeout);

                    if (tWzorzec.jakZSA != '0')
                        jakZSALabel.Font = new Font(jakZSALabel.Font, FontStyle.Bold);
                    else jakZSALabel.Font = new Font(jakZSALabel.Font, FontStyle.Strikeout);

                    if (tWzorzec.jakZSE != '0')
                        jakZSELabel.Font = new Font(jakZSELabel.Font, FontStyle.Bold);
                    else jakZSELabel.Font = new Font(jakZSELabel.Font, FontStyle.Strikeout);

                    if (tWzorzec.jakZSP != '0')
                        jakZSPLabel.Font = new Font(jakZSPLabel.Font, FontStyle.Bold);
                    else jakZSPLabel.Font = new Font(jakZSPLabel.Font, FontStyle.Strikeout);

                    if (tWzorzec.jakZSZ != '0')
                        jakZSZLabel.Font = new Font(jakZSZLabel.Font, FontStyle.Bold);
                    else jakZSZLabel.Font = new Font(jakZSZLabel.Font, FontStyle.Strikeout);

                    if (tWzorzec.jakZSU != '0')
                        jakZSULabel.Font = new Font(jakZSULabel.Font, FontStyle.Bold);
                    else jakZSULabel.Font = new Font(jakZSULabel.Font, FontStyle.Strikeout);
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
