/*
 * Dialog for adding or editing one MDTZarzDrog record, where the user edits only the name. Passing
 * a record to the constructor makes it an edit. On OK the form checks the fields, builds a new
 * record, saves it through Modyfikuj or Dopisz, and then exposes it in DaneWprowadzoneMDTZarzDrog
 * with DialogResult.OK. If saving fails, an error dialog is shown and the form stays open.
 */
using System;
using System.Windows.Forms;
using System.Data;

// Logika
using Infra.Bezpieczenstwo;
using Infra.Okresy;

namespace Infra.Mandaty
{
    public partial class FrmMDTZarzDrogDM : Form
    {
        Uprawnienia upr;
        CntrlMDTZarzDrog cntrl;
        MDTZarzDrog ent = null;

        public MDTZarzDrog DaneWprowadzoneMDTZarzDrog { get; set; } // Właściwość w formularzu przechowująca wynik wprowadzania

        public FrmMDTZarzDrogDM(Uprawnienia upr, CntrlMDTZarzDrog cntrl, MDTZarzDrog modyfikowany = null)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
            // A null value here means add mode, and both the id choice and the save method depend
            // on it.
            this.ent = modyfikowany;
            if (ent != null)
            {
                this.Text += "modyfikacja";
            }
            else
            {
                this.Text += "dodawanie";
            }
        }

        private void btnOK_Click(object sender, EventArgs e) // Przycisk OK jest naciśnięty
        {
            // If validation fails, the method returns before any record is built or any database
            // call is made.
            if (!Formy.InfraFormExtender.Validate(this))
                return;

            // In add mode the id is one more than the current maximum; for example, with a maximum
            // of 7 the new id is 8. If the maximum query fails, DajMaxSymbol returns 0, so the id
            // becomes 1. In edit mode the existing id is kept.
            MDTZarzDrog ent1 = new MDTZarzDrog(ent == null ? MDTZarzDrog.DajMaxSymbol()+1 : ent.iDPodm,
                txtNazwa.Text, upr.Login, DateTime.Now); // Stworzony został nowy wpis

            if (ent != null)
            {
                try
                {
                    ent1.Modyfikuj();
                }
                catch (Exception ex)
                {
                    Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    // Returning here leaves DialogResult unset and the result property unchanged,
                    // so the user can correct the entry and try again.
                    return;
                }
            }
            else
            {
                try
                {
                    ent1.Dopisz();
                }
                catch (Exception ex)
                {
                    Standardy.OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                    return;
                }
            }
            // The caller gets the newly built object, whose dataCzas is the local time and not the
            // timestamp the database stored.
            this.DaneWprowadzoneMDTZarzDrog = ent1;
            this.DialogResult = DialogResult.OK;

            this.Close();
        }

        private void btnAnuluj_Click(object sender, EventArgs e) // Przycisk Anuluj jest naciśnięty
        {
            this.DialogResult = DialogResult.Cancel;
            this.DaneWprowadzoneMDTZarzDrog = null;
            this.Close();
        }

        private void FrmMDTKaucjeDM_Load(object sender, EventArgs e) // Formularz wczytany
        {
            txtNazwa.Select();
        }

        private void FrmMDTKaucjeDM_Shown(object sender, EventArgs e) // Wyświetlanie formularza
        {
            if (ent != null)
            {
                // Fills the name in edit mode only, so in add mode the field starts empty.
                txtNazwa.Text = ent.podmZarz;
            }
        }
    }
}
