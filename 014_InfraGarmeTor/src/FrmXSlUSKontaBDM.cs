/*
 * Dialog for adding or editing one bank account of a tax office. The constructor pre-fills the
 * country, its currency and, when the controller has one, a bank number. Dodaj or ShowEditDialog
 * then sets the title and the fields and waits in ShowDialog. btnOk_Click validates the form,
 * builds a new XSlUSKontaB from the controls and passes it to the controller to insert or update.
 * The caller gets that entry back, or null after cancel or a failed save.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.GarmeTor
{
    public partial class FrmXSlUSKontaBDM : Form
    {
        private Uprawnienia upr;
        private CntrlXSlUSKontaB cntrl;
        /// <summary>
        /// Result returned to the caller; set only in btnOk_Click and put back to null when the
        /// controller call throws.
        /// </summary>
        private XSlUSKontaB xSlUSKontaB;
        /// <summary>
        /// Set by ShowEditDialog; picks the update path in btnOk_Click, which also reads the edited
        /// entry's old account and bank numbers from modyfikowany.
        /// </summary>
        private bool modyfikacja;
        private TaxOffice xSlUS;
        private XSlUSKontaB modyfikowany;

        internal FrmXSlUSKontaBDM(Uprawnienia upr, CntrlXSlUSKontaB cntrl, TaxOffice xSlUS)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
            ifeExtend.ExtendForm();
            this.xSlUS = xSlUS;
            pskKraj.Text = "PL";
            // Default currency comes from the country entry the dictionary control holds once its
            // text is "PL".
            pskWaluta.Text = ((XPanstwa)pskKraj.Wartosc).syWaluty;

            string trynr = cntrl.DajNumerKontaDlaUS(xSlUS.OfficeNumber);

            // An empty string from the controller leaves the bank field blank.
            if (trynr != "")
            {
                pskBank.Text = trynr;
            }
            
            pskKraj.Enabled = false;
        }

        internal XSlUSKontaB Dodaj(System.Windows.Forms.IWin32Window oknoRodzica)
        {
            this.Text = this.Text + "dodawanie";
            txtNazwaUS.Text = xSlUS.ShortName;
            pskKraj.Select();
            ShowDialog(oknoRodzica);
            return xSlUSKontaB;
        }

        internal XSlUSKontaB ShowEditDialog(Infra.GarmeTor.XSlUSKontaB ent, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            this.Text = this.Text + "modyfikacja";
            modyfikowany = ent;
            modyfikacja = true;
            txtNazwaUS.Text = xSlUS.ShortName;
            pskKraj.Text = ent.CountryCode;
            pskBank.Text = ent.nrBanku;
            // Puts back the spaces of the 2-4-4-4-4-4-4 mask, so nrKonta must hold at least 26
            // characters or Substring throws.
            txtNrKonta.Text = ent.nrKonta.Substring(0, 2) + " " + ent.nrKonta.Substring(2, 4) + " " + ent.nrKonta.Substring(6, 4) + " " + ent.nrKonta.Substring(10, 4) + " " + ent.nrKonta.Substring(14, 4) + " " + ent.nrKonta.Substring(18, 4) + " " + ent.nrKonta.Substring(22, 4);
            pskTytKonta.Text = ent.kodTytuluKonta;
            pskWaluta.Text = ent.syWaluty;
            chkIBAN.Checked = ent.kontoIBAN;
            chkGlowne.Checked = ent.czyGlowne;
            pskHB.Text = ent.hBProgram;
            pskKraj.Select();
            ShowDialog(oknoRodzica);
            return xSlUSKontaB;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Returns here, leaving the dialog open, when any validated control fails.
            if (!InfraFormExtender.Validate(this))
                return;

            // Spaces from the mask are stripped, so the number goes to the controller as bare
            // digits; the user's login and the current time are recorded with it.
            xSlUSKontaB = new XSlUSKontaB(xSlUS.OfficeNumber, pskKraj.Text, pskBank.Text, txtNrKonta.Text.Replace(" ", ""), pskTytKonta.Text, chkIBAN.Checked, pskWaluta.Text, chkGlowne.Checked, pskHB.Text, upr.Login, DateTime.Now);

            if (modyfikacja)
            {
                try
                {
                    // The new entry goes with the edited entry's previous account and bank
                    // numbers.
                    cntrl.IntModyfikuj(xSlUSKontaB, modyfikowany.nrKonta, modyfikowany.nrBanku);
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    // Returning without Close keeps the dialog open for correction; the result
                    // stays null unless a later attempt succeeds.
                    xSlUSKontaB = null;
                    return;
                }
            }
            else
            {
                try
                {
                    cntrl.IntDodaj(xSlUSKontaB);
                }
                catch (Exception ex)
                {
                    OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                    xSlUSKontaB = null;
                    return;
                }
            }

            Close();

        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void pskKraj_OnSzukajClick(object sender, EventArgs args)
        {
            XPanstwa ent = CntrlXPanstwa.DajUchwyt(upr).Szukaj(this);
            if (ent != null)
                pskKraj.Text = ent.CountryCode;
        }

        private void pskBank_OnSzukajClick(object sender, EventArgs args)
        {
            XSlBank ent = CntrlXSlBank.DajUchwyt(upr).Szukaj(this);
            if (ent != null)
                pskBank.Text = ent.nrBanku;
        }

        private void pskTytKonta_OnSzukajClick(object sender, EventArgs args)
        {
            XTytulKonta ent = CntrlXTytulKonta.DajUchwyt(upr).Szukaj(this);
            if (ent != null)
                pskTytKonta.Text = ent.kodTytuluKonta;
        }

        private void pskWaluta_OnSzukajClick(object sender, EventArgs args)
        {
            CurrencyList ent = CurrencyController.DajUchwyt(upr).Szukaj(this);
            if (ent != null)
                pskWaluta.Text = ent.syWaluty;

        }

        private void pskBank_OnTextChange(object sender, EventArgs args)
        {
            if (pskBank.Wartosc != null)
            {
                XSlBank cur = (XSlBank)pskBank.Wartosc;
                string mask = cur.wzorKonta;
                // wzorKonta is grouped like the account mask, so it needs at least 26 characters.
                mask = mask.Substring(0, 2) + " " + mask.Substring(2, 4) + " " + mask.Substring(6, 4) + " " + mask.Substring(10, 4) + " " + mask.Substring(14, 4) + " " + mask.Substring(18, 4) + " " + mask.Substring(22, 4);

                // Each pass swaps the first remaining B for a backslash and the next bank digit,
                // so nrBanku "1234" turns "99 BBBB 9999 ..." into "99 \1\2\3\4 9999 ...". The
                // pattern must hold a B for every digit, or IndexOf returns -1 and Substring
                // throws.
                for (int i = 0; i < cur.nrBanku.Length; i++)
                { 
                     mask= mask.Substring(0, mask.IndexOf("B")) + "\\" + cur.nrBanku.Substring(i, 1) + mask.Substring(mask.IndexOf("B") + 1, mask.Length - (mask.IndexOf("B") + 1));
                }

                txtNrKonta.EditMask = "";
                txtNrKonta.EditMask = mask;
            }
        }
    }
}
