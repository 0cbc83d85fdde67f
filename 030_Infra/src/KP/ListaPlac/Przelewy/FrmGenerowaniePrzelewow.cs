/*
 * Dialog that collects the settings for generating bank transfers from payroll lists: the payer's
 * bank account, transfer title, transfer date and, when enabled, a budget classification code. The
 * caller assigns XKontab (and optionally TytulPrzel) before showing the form, because Load reads
 * those fields into the controls. OK runs form validation, including the currency check on the
 * account, copies the control values back into the fields and closes with DialogResult.OK. The
 * caller then reads XKontab, TytulPrzel, DataPrzel and KodKB.
 */
#region

using System;
using System.Windows.Forms;
using C1.Win.C1Input;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.GarmeTor.Refleksja;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.KP.Properties;

#endregion

namespace Infra.KP.ListaPlac.Przelewy
{
    public partial class FrmGenerowaniePrzelewow : Form
    {
        private readonly Uprawnienia upr;
        private readonly CntrlListaPlac cntrl;

        private XKontaBankowe xkontab;
        private string syWaluty = "";

        private string tytulPrzel = "";
        /// <summary>
        /// Defaults to today's date with no time part.
        /// </summary>
        private DateTime dtPrzelewu = DateTime.Now.Date;

        private string kodKB = "";
        private bool czyKodKlasyfikacjiBudżetowej;
        /// <summary>
        /// Dictionary name for the budget code lookup, read from the GF_KKBSlow parameter in Load.
        /// </summary>
        private string syslowKBud;

        public XKontaBankowe XKontab
        {
            get { return xkontab; }
            set
            {
                xkontab = value;
                // An account with no number is replaced by the main account of the active firm
                // period's subject under the "XFC" dictionary.
                if (string.IsNullOrEmpty(xkontab.nrKonta))
                {
                    string syPodm = XFirmaCechy.DajObiektAktywny(CntrlXOkresy.okresFirmy.okresO, "XFC").syPodm;
                    xkontab = XKontaBankowe.DajGlowne("XFC", syPodm);
                }
            }
        }

        public string TytulPrzel
        {
            get { return tytulPrzel; }
            set { tytulPrzel = value; }
        }

        public DateTime DataPrzel
        {
            get { return dtPrzelewu; }
        }

        public string KodKB
        {
            get { return kodKB; }
        }

        /// <summary>
        /// pSyWaluty is the payroll list currency; the account validation compares the chosen
        /// account's currency against it.
        /// </summary>
        public FrmGenerowaniePrzelewow(Uprawnienia pUpr, CntrlListaPlac pCntrl, string pSyWaluty)
        {
            InitializeComponent();
            infraFormExtender1.ExtendForm();
            upr = pUpr;
            cntrl = pCntrl;
            syWaluty = pSyWaluty;
        }

        private void FrmGenerowaniePrzelewow_Load(object sender, EventArgs e)
        {
            // The control's prefix shows four lines: dictionary, key, country and bank number of
            // the account.
            pskKontoPlatnika.CzlonPrzed = xkontab.sySlow + "\n" + xkontab.syKlucz + "\n" + xkontab.syKraj + "\n" +
                                          xkontab.nrBanku;
            pskKontoPlatnika.Text = xkontab.nrKonta;
            tytulPrzelewuTextBox.Text = tytulPrzel;
            dtDataPrzelewu.Value = dtPrzelewu;

            string slGF_KKB = "";
            string slGFZapKsHapKKB = "";
            // If either parameter lookup throws, both stay empty and the budget code field stays
            // hidden.
            try
            {
                slGF_KKB = KPParGlob.DajObiekt(0, "GF_KKB").tekstParam;
                slGFZapKsHapKKB = KPParGlob.DajObiekt(0, "GF_KKBSlow").tekstParam;
            }
            catch
            {
            }

            bool widoczneKodKB = false;
            if (!string.IsNullOrEmpty(slGF_KKB))
            {
                // Only "T" in any case, ignoring surrounding spaces, turns the field on: " t "
                // shows it, "N" or empty hides it.
                widoczneKodKB = slGF_KKB.ToUpper().Trim() == "T";
            }
            lblKlasBudzet.Visible = widoczneKodKB;
            czyKodKlasyfikacjiBudżetowej = widoczneKodKB;
            pskKodKlasBudz.Visible = widoczneKodKB;
            if (widoczneKodKB)
            {
                syslowKBud = slGFZapKsHapKKB;
                // With the budget code enabled, an NFK module period must exist for the current
                // firm period; otherwise the form shows an error and closes.
                if (!XOkresyModuly.CzyIstnieje("NFK", CntrlXOkresy.okresFirmy.okresO))
                {
                    MessageBox.Show(
                        "Generowanie przelewów wymaga otwartego okresu dla modułu NFK. Uruchom: Okresy obrachunkowe->Słownik okresów-> Wskaż ostatni okres i wybierz Otwórz okres dla modułu NFK",
                        "Popraw błędy", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                }
            }
        }

        private void pskKontoPlatnika_OnSzukajClick(object sender, EventArgs args)
        {
            // A null or empty subject falls back to "01".
            string syPodm = (xkontab.syPodm == null) ? "" : xkontab.syPodm;
            if (syPodm == "")
            {
                syPodm = "01";
            }
            
            CntrlXKontaBankowe cntta = new CntrlXKontaBankowe(CntrlXKontaBankowe.Slownik.XFirmaCechy, upr, "XFC", syPodm);
            // A null result, such as a cancelled search, leaves the current account in the
            // control.
            XKontaBankowe kontoDoDialogu = cntta.Szukaj(true, this);
            if (kontoDoDialogu != null)
            {
                // Przypisz wybrane konto bankowe
                pskKontoPlatnika.Text = kontoDoDialogu.nrKonta;
                pskKontoPlatnika.CzlonPrzed = kontoDoDialogu.sySlow + "\n" +
                                                      kontoDoDialogu.syKlucz + "\n" + kontoDoDialogu.syKraj + "\n" +
                                                      kontoDoDialogu.nrBanku;
            }
        }

        private void pskKodKlasBudz_OnSzukajClick(object sender, EventArgs args)
        {
            XSlAnal slownikK;
            CntrlRefleksja cntrlr = new CntrlRefleksja(upr);
            // The lookup dictionary is resolved by name from syslowKBud, and the selected object
            // is cast to XSlAnal.
            slownikK =
                (XSlAnal)cntrlr.DajObiektSzukanie(syslowKBud, this);
            if (slownikK != null)
            {
                pskKodKlasBudz.CzlonPo = syslowKBud;
                pskKodKlasBudz.Text = slownikK.syAnal;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (InfraFormExtender.Validate(this))
            {
                // Zwróc wartości
                xkontab = (XKontaBankowe) pskKontoPlatnika.Wartosc;
                
                tytulPrzel = tytulPrzelewuTextBox.Text;
                dtPrzelewu = dtDataPrzelewu.Value.Date;
                // Dashes are stripped from the code, so "75-1-01" becomes "75101".
                kodKB = pskKodKlasBudz.Text.Replace("-", "");

                // Only this path returns OK; the cancel button carries DialogResult.Cancel from
                // the designer.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Eksportowane konto musi być w tej samej walucie co konta w liście płac.
        /// </summary>
        private void pskKontoPlatnika__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            var konto = (XKontaBankowe) pskKontoPlatnika.Wartosc;
            // An empty selection is not flagged here. For a PLN list, picking a EUR account gives
            // a critical error "Wymagane jest konto w walucie PLN", so validation fails and OK
            // does not close the form.
            if (konto != null && konto.syWaluty != syWaluty)
            {
                e.CriticalError = true;
                e.ErrorMessage = "Wymagane jest konto w walucie " + syWaluty;
            }
        }
    }
}
