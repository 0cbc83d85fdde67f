/*
 * Collects the issue date, sale date, payment due date and payment method for an invoice and
 * writes them onto the CntrlGazety passed in. On Shown it reloads the payment methods and sets
 * default dates. OK runs Sprawdz, copies the values to the controller and sets wystawFakture true,
 * while Powrót sets it false, so the caller reads the outcome from the controller after the dialog
 * closes.
 */
using System;
using System.Windows.Forms;
using Infra.GarmeTor;

namespace Faktura.FendaRo
{
    public partial class FrmKartotekaGazetGenerujFakture : Form
    {
        private CntrlGazety cntrl;
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        public FrmKartotekaGazetGenerujFakture(Infra.Bezpieczenstwo.Uprawnienia pUpr, CntrlGazety pCntrl)
        {
            InitializeComponent();
            this.cntrl = pCntrl;
            this.upr = pUpr;
            // Runs after InitializeComponent, because the extender is created there.
            ifeExtender.ExtendForm();
        }

        private void FrmKartotekaGazetGenerujFakture_Shown(object sender, EventArgs e)
        {
            // Clearing first keeps rows from an earlier fill from piling up when DajWszystko
            // reloads the table.
            this.dsSposobyZaplaty.XSposobyZaplaty.Clear();
            XSposobyZaplaty.DajWszystko(dsSposobyZaplaty);
            try
            {
                // With an empty table this assignment can throw; the catch leaves nothing
                // selected, which Sprawdz then reports.
                this.cbSposobZaplaty.SelectedIndex=0;
            }
            catch
            {}

            // Example: today the 10th gives issue and sale dates of the 11th and a due date of the
            // 24th.
            datDataWystawienia.Value = DateTime.Today.Date.AddDays(1);
            datDataSprzedazy.Value = datDataWystawienia.Value;
            datTerminzaplaty.Value = DateTime.Today.Date.AddDays(14);
        }

        private void cbSposobZaplaty_BtnSzukajClick(object sender, EventArgs e)
        {
            CntrlXSposobyZaplaty c = new CntrlXSposobyZaplaty(upr);
            XSposobyZaplaty wyb = null;
            wyb = (XSposobyZaplaty)c.Szukaj(wyb, this);
            if (wyb != null)
            {
                // The snapshot lets a failed reload put the earlier rows back.
                System.Data.DataTable kopia = this.dsSposobyZaplaty.XSposobyZaplaty.Copy();
                try
                {
                    this.dsSposobyZaplaty.XSposobyZaplaty.Clear();
                    XSposobyZaplaty.DajWszystko(dsSposobyZaplaty);
                    cbSposobZaplaty.SelectedValue = wyb.symbolZaplaty;
                }
                catch (Exception ex)
                {
                    // On failure the old rows are restored, the chosen symbol is still selected,
                    // and then the error is shown.
                    this.dsSposobyZaplaty.XSposobyZaplaty.Clear();
                    this.dsSposobyZaplaty.XSposobyZaplaty.Merge(kopia);
                    cbSposobZaplaty.SelectedValue = wyb.symbolZaplaty;
                    MessageBox.Show(ex.Message,"Błąd",MessageBoxButtons.OK,MessageBoxIcon.Error);
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if(!Sprawdz())
                return;
            // .Date drops the time of day the pickers carry.
            cntrl.dataWystawienia = datDataWystawienia.Value.Date;
            cntrl.dataSprzedazy = datDataSprzedazy.Value.Date;
            cntrl.terminZaplaty = datTerminzaplaty.Value.Date;
            cntrl.sposobzaplaty = cbSposobZaplaty.SelectedValue.ToString();
            cntrl.wystawFakture = true;
            this.Close();
        }

        private bool Sprawdz()
        {
            // Only the year is checked; with current year Y, years Y-1 to Y+1 pass.
            if(datDataWystawienia.Value.Year<(DateTime.Today.Year-1)||datDataWystawienia.Value.Year>(DateTime.Today.Year+1))
            {
                MessageBox.Show("Błędna data wystawienia","Błąd",MessageBoxButtons.OK,MessageBoxIcon.Error);
                return false;
            }

            if(datDataSprzedazy.Value.Year<(DateTime.Today.Year-1)||datDataSprzedazy.Value.Year>(DateTime.Today.Year+1))
            {
                MessageBox.Show("Błędna data sprzedaży","Błąd",MessageBoxButtons.OK,MessageBoxIcon.Error);
                return false;
            }
            // A due date equal to the sale date passes; the issue date is not compared here.
            if(datDataSprzedazy.Value.Date > datTerminzaplaty.Value.Date)
            {
                MessageBox.Show("Błędny temin zapłaty","Błąd",MessageBoxButtons.OK,MessageBoxIcon.Error);
                return false;
            }
            // Without this check, SelectedValue.ToString() in btnOk_Click would throw.
            if(cbSposobZaplaty.SelectedValue == null)
            {
                MessageBox.Show("Nie wybrano sposobu zapłaty","Błąd",MessageBoxButtons.OK,MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            cntrl.wystawFakture = false;
            this.Close();
        }
       
    }
}
