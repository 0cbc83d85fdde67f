/*
 * A modal dialog for adding or editing an AMSDSP record. The constructor stores the record to
 * edit, where null means adding. The Shown handler either fills and locks the key fields for
 * editing or presets the year for adding. OK validates the form, copies the inputs onto the
 * record, saves it with Dopisz or Modyfikuj and exposes it through DaneWprowadzoneObiekt. The year
 * and KRŚT editors share handlers that look up the matching AMSKRST record to show its name, and
 * F5 or the search button open a lookup through CntrlAMSKRST.
 */
using System;
using Infra.Bezpieczenstwo;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Formy;

using Infra.Zentenor;
using Infra.Zentenor.Properties;

namespace Infra.Zentenor
{
    public partial class FrmAMSDSPDM : Form
    {
        private Uprawnienia upr;
        /// <summary>
        /// Record being edited; null puts the dialog in add mode, which both the Shown and OK
        /// handlers check.
        /// </summary>
        private AMSDSP Obiekt { get; set; }
        /// <summary>
        /// Set only after a successful save and cleared on cancel, so callers read it only when
        /// DialogResult is OK.
        /// </summary>
        public AMSDSP DaneWprowadzoneObiekt { get; set; }

        private CntrlAMSDSP cntrl;

        public FrmAMSDSPDM(Uprawnienia upr, CntrlAMSDSP cntrl, AMSDSP modyfikowany = null)
        {
            InitializeComponent();
            this.cntrl = cntrl;
            this.upr = upr;

            this.Obiekt = modyfikowany;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (InfraFormExtender.Validate(this))
            {
                AMSDSP o = this.Obiekt;
                if (o == null) o = new AMSDSP();
                // Snapshot of the fields before they are overwritten. Because o is the caller's
                // own instance in edit mode, a failed Modyfikuj restores it from this copy.
                var poprz = KopiaPol.Kopia(o);

                o.dataCzas = System.DateTime.Now;
                o.dSP = this.txtDSP.Text;
                o.kRST = (int)this.ineKRST.Value;
                o.naDSP = this.txtNazwa.Text;
                o.oper = upr.Login;
                o.rok = (int)this.ineRok.Value;

                // Tests Obiekt rather than o, because o is never null by this point.
                if (this.Obiekt == null)
                {
                    try
                    {
                        o.Dopisz();
                    }
                    catch (Exception ex)
                    {
                        // On a failed insert the new object is simply dropped and the dialog stays
                        // open for another try.
                        OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                        return;
                    }
                }
                else
                {
                    try
                    {
                        o.Modyfikuj();
                    }
                    catch (Exception ex)
                    {
                        KopiaPol.Przepisz(poprz, o);
                        OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                        return;
                    }
                }

                this.DaneWprowadzoneObiekt = o;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.DaneWprowadzoneObiekt = null;
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void FrmAMSDSPDM_Shown(object sender, EventArgs e)
        {
            if (this.Obiekt != null)
            {
                this.ineRok.Value = this.Obiekt.rok;
                this.ineKRST.Value = this.Obiekt.kRST;
                this.txtNazwa.Text = this.Obiekt.naDSP;
                this.txtDSP.Text = this.Obiekt.dSP;

                // In edit mode year, KRŚT and DŚP are locked and search is disabled, leaving only
                // the name editable.
                this.ineRok.ReadOnly = true;
                this.ineRok.TabStop = false;
                this.ineKRST.ReadOnly = true;
                this.ineKRST.TabStop = false;
                this.txtKRST.TabStop = false;
                this.txtKRST.ReadOnly = true;
                this.txtDSP.TabStop = false;
                this.txtDSP.ReadOnly = true;
                this.btnSzukaj.Enabled = false;
                this.txtNazwa.Select();
                this.Text = this.Text + "modyfikacja";
            }
            else
            {
                // In add mode the year comes from WyborRoku and is locked, so the user chooses
                // only the KRŚT.
                this.ineRok.Value = WyborRoku.CntrlWyborRoku.Rok;
                this.ineRok.ReadOnly = true;
                this.ineRok.TabStop = false;
                this.txtKRST.Select();
                this.Text = this.Text + "dopisywanie";
            }
        }

        private void ineKRST_KeyDown(object sender, KeyEventArgs e)
        {
            // Shared by the year and KRŚT editors; F5 does nothing while search is disabled, which
            // is the case in edit mode.
            if (e.KeyCode == Keys.F5 && this.btnSzukaj.Enabled)
            {
                this.btnSzukaj_Click(this, EventArgs.Empty);
            }
        }

        private void btnSzukaj_Click(object sender, EventArgs e)
        {
            CntrlAMSKRST cntrl = new CntrlAMSKRST(this.upr);
            AMSKRST obiekt = null;
            // The current record is offered as the search's starting point only when both year and
            // KRŚT hold text.
            if (this.ineRok.Text != null && this.ineRok.Text != "" && this.ineKRST.Text != null && this.ineKRST.Text != "")
            {
                obiekt = AMSKRST.DajObiekt((int)this.ineRok.Value, (int)this.ineKRST.Value);
            }
            
            obiekt = cntrl.Szukaj(this, obiekt);
            // A null result leaves the current year and KRŚT unchanged.
            if (obiekt != null)
            {
                this.ineRok.Value = obiekt.rok;
                this.ineKRST.Value = obiekt.kRST;
            }
        }

        private void ineKRST_TextChanged(object sender, EventArgs e)
        {
            AMSKRST obiekt = null;

            // Fires for edits to either field and looks up the name only once both hold text.
            if (this.ineRok.Text != null && this.ineRok.Text != "" && this.ineKRST.Text != null && this.ineKRST.Text != "")
            {
                obiekt = AMSKRST.DajObiekt((int)this.ineRok.Value, (int)this.ineKRST.Value);
                this.txtKRST.Text = obiekt.nazwa1;
            }
        }
    }
}
