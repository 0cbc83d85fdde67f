/*
 * A dialog for adding or editing a single AMSKRST record. On Shown, edit mode copies the record
 * into the controls and locks the year and KRST fields, while add mode takes the year from
 * CntrlWyborRoku.Rok and locks it. OK validates the form, writes the control values into the
 * record and calls Dopisz or Modyfikuj. On success it exposes the record through
 * DaneWprowadzoneObiekt and closes with DialogResult.OK; Cancel clears that property.
 */
using System;
using System.Windows.Forms;

using Infra;
using Infra.Formy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Drukowanie;
using Infra.Zentenor.WyborRoku;

namespace Infra.Zentenor
{
    public partial class FrmAMSKRSTDM : Form
    {
        private Uprawnienia upr;
        AMSKRST Obiekt { get; set; }                     // rekord wyświetlany (wstępne dane)
        public AMSKRST DaneWprowadzoneObiekt { get; set; } // wypełniane danymi wpisanymi w oknach

        CntrlAMSKRST cntrl;
        public FrmAMSKRSTDM(Uprawnienia upr, CntrlAMSKRST cntrl, AMSKRST modyfikowany = null)
        {
            InitializeComponent();
            this.cntrl = cntrl;
            this.upr = upr;
            Obiekt = modyfikowany;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {

            if (InfraFormExtender.Validate(this))
            {
                // In edit mode tmp is the object passed in, so its fields are overwritten before
                // the save runs and restored if the save then fails.
                AMSKRST tmp = Obiekt;
                if (tmp == null)
                    tmp = new AMSKRST();
                // A snapshot taken before any field is overwritten, so a failed Modyfikuj can
                // restore the caller's object.
                var poprz = KopiaPol.Kopia(tmp);
                tmp.rok = (int)ineRok.Value;
                tmp.kRST = (int)nudKRST.Value;
                tmp.nazwa1 = txtNazwa1.Text;
                tmp.nazwa2 = txtNazwa2.Text;

                tmp.oper = upr.Login;
                tmp.dataCzas = DateTime.Now;

                if (Obiekt == null)
                {
                    // On a failed insert, the error dialog is shown and the form stays open with
                    // the entered values; the new object is simply discarded.
                    try { tmp.Dopisz(); }
                    catch (Exception ex) { OknaDialogowe.DodawanieNiePowiodloSie(this, ex); return; }
                }
                else
                {
                    try { tmp.Modyfikuj(); }
                    catch (Exception ex)
                    {
                        KopiaPol.Przepisz(poprz, tmp);
                        OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex); return;
                    }
                }
                // Set only after a successful save, so the caller can read it once the dialog
                // result is OK.
                DaneWprowadzoneObiekt = tmp;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            DaneWprowadzoneObiekt = null;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

 
        private void FrmAMSKRSTDM_Shown(object sender, EventArgs e)
        {
            if (this.Obiekt != null)
            {
                ineRok.Value = Obiekt.rok;                
                nudKRST.Value = Obiekt.kRST;
                txtNazwa1.Text = Obiekt.nazwa1;
                txtNazwa2.Text = Obiekt.nazwa2;

                // In edit mode only the two name fields can be changed; focus starts on the first
                // of them.
                this.ineRok.TabStop = false;
                this.ineRok.ReadOnly = true;
                this.nudKRST.ReadOnly = true;
                this.nudKRST.TabStop = false;
                this.txtNazwa1.Select();

                this.Text = this.Text + "modyfikacja"; 
            }
            else
            {
                // A new record always uses the year currently selected in CntrlWyborRoku, and the
                // year cannot be edited here.
                ineRok.Value = CntrlWyborRoku.Rok;
                this.ineRok.TabStop = false;
                this.ineRok.ReadOnly = true;
                this.nudKRST.Select();
                this.Text = this.Text + "dopisywanie"; 
            }
        }
    }
}
