/*
 * Edit dialog for one payment method, opened through Dodaj for a new record or Modyfikuj for an
 * existing one; the modyfikacja flag set by Modyfikuj decides which branch the OK handler takes.
 * OK validates the form, rejects a duplicate symbol when adding, then writes the record inside a
 * database transaction and closes. The record left in the field after the dialog closes is what
 * both entry methods return.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.GarmeTor
{
    public partial class FrmXSposobyZaplatyDM : Form
    {
        Uprawnienia upr;
        CntrlXSposobyZaplaty cntrl;
        XSposobyZaplaty xSposobyZaplaty;
        bool modyfikacja = false;


        public FrmXSposobyZaplatyDM(Uprawnienia pUpr, CntrlXSposobyZaplaty pCntrl)
        {
            InitializeComponent();
            upr = pUpr;
            cntrl = pCntrl;
            ifeExtender.ExtendForm();
        }

        private void FrmXSposobyZaplatyDM_Load(object sender, EventArgs e)
        {

        }
        internal XSposobyZaplaty Dodaj(IWin32Window oknoRodzica)
        {
            this.Text = this.Text + " - Dopisywanie";
            txtKod.Select();
            ShowDialog(oknoRodzica);
            return xSposobyZaplaty;
        }
        internal XSposobyZaplaty Modyfikuj(XSposobyZaplaty pEnt, IWin32Window oknoRodzica)
        {
            // The symbol is the key: it is handed to the controller and its box is disabled, so an
            // edit can't change it.
            cntrl.kod = pEnt.symbolZaplaty;
            xSposobyZaplaty = pEnt;
            this.Text = this.Text + " - Modyfikacja";
            modyfikacja = true;
            txtKod.Text = pEnt.symbolZaplaty;
            txtKod.Enabled = false;
            txtNazwa.Text = pEnt.nazwa;
            // Both flags must have values here; Value on an empty nullable throws
            // InvalidOperationException.
            cbCzyTerminowa.Checked = pEnt.czyTermin.Value;
            cbxKarta.Checked = pEnt.czyKarta.Value;
            txtNazwa.Select();
            // The field already holds pEnt, so the caller gets it back even if the dialog is
            // cancelled.
            ShowDialog(oknoRodzica);
            return xSposobyZaplaty;
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!InfraFormExtender.Validate(this))
                return;
            // The duplicate check runs only when adding, since an edit keeps its symbol.
            if (!modyfikacja)
                if (XSposobyZaplaty.CzyIstnieje(txtKod.Text))
                {
                    OknaDialogowe.AsteriskSzablon("Taka pozycja już jest w słowniku", "Błąd");
                    return;
                }
            XSposobyZaplaty dana = new XSposobyZaplaty();
            DostepBd dostepBd = upr.DajDostepBd();
            if (modyfikacja)
            {
                // Editing writes the new values onto the object passed to Modyfikuj, not onto a
                // copy.
                dana = xSposobyZaplaty;
                try
                {
                    dostepBd.OtworzPolaczenie();
                    dostepBd.OtworzTransakcje();

                    dana.nazwa = txtNazwa.Text;
                    dana.czyTermin = cbCzyTerminowa.Checked;
                    dana.czyKarta = cbxKarta.Checked;
                    dana.dataCzas = DateTime.Now;
                    dana.oper = upr.Login;

                    cntrl.IntModyfikuj(dana);
                    dostepBd.ZamknijTransakcje(true);
                    dostepBd.ZamknijPolaczenie();
                }
                catch (Exception ex)
                {
                    // On any error the transaction is closed with false and the connection closed
                    // before the message; return keeps the dialog open so the user can retry or
                    // cancel.
                    dostepBd.ZamknijTransakcje(false);
                    dostepBd.ZamknijPolaczenie();
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    return;
                }
            }
            else
            {
                try
                {
                    dostepBd.OtworzPolaczenie();
                    dostepBd.OtworzTransakcje();

                    dana.symbolZaplaty = txtKod.Text;
                    dana.nazwa = txtNazwa.Text;
                    dana.czyTermin = cbCzyTerminowa.Checked;
                    dana.czyKarta = cbxKarta.Checked;
                    dana.dataCzas = DateTime.Now;
                    dana.oper = upr.Login;

                    cntrl.IntDodaj(dana);
                    dostepBd.ZamknijTransakcje(true);
                    dostepBd.ZamknijPolaczenie();
                    // Set only after commit, so a failed add leaves Dodaj returning null.
                    xSposobyZaplaty = dana;
                }
                catch (Exception ex)
                {
                    dostepBd.ZamknijTransakcje(false);
                    dostepBd.ZamknijPolaczenie();
                    OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                    return;
                }
            }
            Close();
        }
    }
}
