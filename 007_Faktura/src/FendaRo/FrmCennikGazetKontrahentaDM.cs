/*
 * Edits one issue price in a dialog, keyed by year, issue number and the controller's xSySlow and
 * xSyKth. On Shown, the year's issues are loaded into ds, and a passed-in FAGCeny, if any,
 * prefills the fields. Changing the year reloads the issue list and selects the first issue.
 * Selecting an issue shows its stored price, or 0 if there is none. OK checks that the issue
 * exists and that the price is positive, then inserts a new record or updates the existing one.
 */
using System;
using System.Windows.Forms;
using Infra;
using Infra.Bezpieczenstwo;

namespace Faktura.FendaRo
{
    public partial class FrmCennikGazetKontrahentaDM : Form
    {
        private CntrlGazety cntrl;
        private Uprawnienia upr;
        private FAGCeny vCena;

        /// <summary>
        /// A null pCena opens the dialog empty. Otherwise its year, number and price are shown once
        /// the form appears.
        /// </summary>
        public FrmCennikGazetKontrahentaDM(FAGCeny pCena, Uprawnienia pUpr, CntrlGazety pCntrl)
        {
            InitializeComponent();
            cntrl = pCntrl;
            upr = pUpr;
            vCena = pCena;
            infraFormExtender1.ExtendForm();
        }

        void FrmCennikGazetKontrahentaDM_Shown(object sender, System.EventArgs e)
        {
            // Loading ds explicitly makes sure the current year's issues are there before the
            // first one is selected.
            nedRok.Value = System.DateTime.Today.Year;
            cntrl.GetDataGNumerRok((int)nedRok.Value, ds);
            if (cbxNumer.Items.Count > 0)
                cbxNumer.SelectedIndex = 0;

            if (vCena != null)
            {
                // Order matters here. Setting the year reloads the issue list, and selecting the
                // number then overwrites the price with the looked-up one. So the stored price
                // must be assigned last.
                nedRok.Value = vCena.rokWydaniaNumeru;
                cbxNumer.SelectedValue = vCena.numer;
                nedCena.Value = vCena.cena;
            }
        }

        private void cbxNumer_BtnSzukajClick(object sender, System.EventArgs e)
        {
            FAGNumer vNumer = cntrl.SzukajNumeru(this);
            if (vNumer != null)
            {
                nedRok.Value = vNumer.rok.Value;
                cbxNumer.SelectedValue = vNumer.numer.Value;
            }
            if (vNumer == null)
                return;
            // Runs only after a search returned an issue. A missing price record is shown as 0.
            FAGCeny vCena = FAGCeny.DajObiektDoNumeru(cntrl.xSySlow, cntrl.xSyKth, vNumer.rok.Value, vNumer.numer.Value);
            if (vCena == null)
                this.nedCena.Value = 0;
            else
                this.nedCena.Value = vCena.cena.Value;
        }

        private void nedRok_ValueChanged(object sender, System.EventArgs e)
        {
            // Selecting the first issue after each reload refreshes the price through
            // cbxNumer_SelectedValueChanged.
            cntrl.GetDataGNumerRok((int)this.nedRok.Value, ds);
            if (cbxNumer.Items.Count > 0)
                cbxNumer.SelectedIndex = 0;
        }

        private void cbxNumer_SelectedValueChanged(object sender, System.EventArgs e)
        {
            FAGCeny vCena = null;
            try
            {
                // With no selection, the cast fails and the exception is swallowed. vCena stays
                // null, so the price shows 0.
                vCena = FAGCeny.DajObiektDoNumeru(cntrl.xSySlow, cntrl.xSyKth, (int)this.nedRok.Value, (int)this.cbxNumer.SelectedValue);
            }
            catch { }
            if (vCena == null)
                this.nedCena.Value = 0;
            else
                this.nedCena.Value = vCena.cena.Value;
        }

        private void btnAnuluj_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            FAGNumer vNumer = null;
            try
            {
                // A failed cast or lookup leaves vNumer null, which leads to the "choose an issue"
                // warning.
                vNumer = FAGNumer.DajObiekt((int)this.nedRok.Value, (int)this.cbxNumer.SelectedValue);
            }
            catch { }

            if (vNumer == null)
            {
                MessageBox.Show("Wybierz numer gazety", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if ((decimal)this.nedCena.Value <= 0)
            {
                MessageBox.Show("Cena musi być większa od zera.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            FAGCeny vC = null;
            // Null means no price exists yet for this key. Then a record is inserted with the
            // current time and the user's login. Otherwise only the price is changed.
            vC = FAGCeny.DajObiekt(cntrl.xSySlow, cntrl.xSyKth, (int)this.nedRok.Value, (int)this.cbxNumer.SelectedValue);
            if (vC == null)
            {
                vC = new FAGCeny() { 
                    
                    cena = (decimal)nedCena.Value,
                    dataCzas = DateTime.Now,
                    numer = (int)this.cbxNumer.SelectedValue,
                    oper = upr.Login,
                    rokWydaniaNumeru = (int)this.nedRok.Value,
                    syKth = cntrl.xSyKth,
                    sySlow = cntrl.xSySlow

                };

                vC.Dopisz();

            }
            else
            {
                vC.cena = (decimal)nedCena.Value;
                vC.Modyfikuj();
            }
            this.Close();
        }
    }
}
