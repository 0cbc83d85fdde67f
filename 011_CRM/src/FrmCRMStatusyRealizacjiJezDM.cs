/*
 * Adds or edits one translation of a status name into one language. The constructor fills the
 * language combo from XJezyki data. Dodaj or Modyfikuj reads the parent status from
 * cntrl.crmStatusRealizacji, so the controller must have it set first, then shows the form modally
 * and returns the field. btnOk_Click validates the input, writes it to the database and replaces
 * that field.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.Bezpieczenstwo;

namespace CRM
{
    public partial class FrmCRMStatusyRealizacjiJezDM : Form
    {
        private Uprawnienia upr;
        /// <summary>
        /// Dodaj returns this empty instance if the dialog closes without OK.
        /// </summary>
        private CRMStatusyRealizacjiJez crmStatusyRealizacjiJez = new CRMStatusyRealizacjiJez();
        private CntrlCRMStatusyRealizacji cntrl;
        /// <summary>
        /// Only Modyfikuj sets this to true. While it is false, btnOk_Click inserts a new row.
        /// </summary>
        private bool modyfikacja;
        public FrmCRMStatusyRealizacjiJezDM(Uprawnienia pUpr, CntrlCRMStatusyRealizacji pCntrl)
        {
            InitializeComponent();
            upr = pUpr;
            cntrl = pCntrl;

            ifeExtender.ExtendForm();

            // cbJezyk has ValueMember SyJezyka, so its SelectedValue is the language symbol stored
            // in jezyk.
            this.dsXTabVat = (DSXTabVat)XJezyki.DajWszystko(dsXTabVat);

            this.bdsXTabVat.DataSource = dsXTabVat;
            this.cbJezyk.DataSource = bdsXTabVat;
        }

        internal CRMStatusyRealizacjiJez Dodaj(IWin32Window oknoRodzica)
        {
            this.Text = this.Text + " - Dopisywanie";
            lblStatus.Text = cntrl.crmStatusRealizacji.statusSymbol + " " + cntrl.crmStatusRealizacji.nazwa;      
            txtNazwa.Select();

            this.ShowDialog(oknoRodzica);
            return crmStatusyRealizacjiJez;
        }

        internal CRMStatusyRealizacjiJez Modyfikuj(CRMStatusyRealizacjiJez pEnt, IWin32Window oknoRodzica)
        {
            crmStatusyRealizacjiJez = pEnt;
            this.Text = this.Text + " - Modyfikacja";
            modyfikacja = true;
            lblStatus.Text = cntrl.crmStatusRealizacji.statusSymbol + " " + cntrl.crmStatusRealizacji.nazwa;

            cbJezyk.SelectedValue = crmStatusyRealizacjiJez.jezyk;
            // The language stays locked because the edit path keeps pEnt's jezyk and changes only
            // nazwa.
            cbJezyk.Enabled = false;

            txtNazwa.Text = crmStatusyRealizacjiJez.nazwa;
            txtNazwa.Select();

            this.ShowDialog(oknoRodzica);
            return crmStatusyRealizacjiJez;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            
            // If a required field such as txtNazwa is invalid, the form stays open.
            if (!InfraFormExtender.Validate(this))
                return;

            CRMStatusyRealizacjiJez tmp = new CRMStatusyRealizacjiJez();

            if (modyfikacja == false)
                {
                tmp.jezyk = cbJezyk.SelectedValue.ToString();
                tmp.nazwa = txtNazwa.Text;
                tmp.statusSymbol = cntrl.crmStatusRealizacji.statusSymbol;
         
                tmp.Dopisz();
                }
            else
                {
                // The edit changes the object the caller passed in, so the caller's pEnt also gets
                // the new nazwa.
                tmp = crmStatusyRealizacjiJez;
                tmp.nazwa = txtNazwa.Text;
                tmp.Modyfikuj();
                }
            this.crmStatusyRealizacjiJez = tmp;
            this.Close();

        }
    }
}
