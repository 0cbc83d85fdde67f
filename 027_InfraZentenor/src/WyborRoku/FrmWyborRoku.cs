/*
 * Lists the years from the controller in a drop-down and preselects the current Rok. The picked
 * year is exposed in DaneWprowadzoneRok for the caller to read after the form closes.
 */
using Infra.Formy;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
namespace Infra.Zentenor.WyborRoku
{
    public partial class FrmWyborRoku : Form
    {
        /// <summary>
        /// Stays 0 unless OK is pressed with a parsable year. Callers treat 0 as "no change".
        /// </summary>
        public int DaneWprowadzoneRok = 0;
        CntrlWyborRoku cntrl;

        public FrmWyborRoku(CntrlWyborRoku cntrl)
        {
            InitializeComponent();
            this.cntrl = cntrl;
        }

        private void FrmWyborRoku_Load(object sender, EventArgs e)
        {
            int[] lata = cntrl.GetData();
            cmbLata.Items.Clear();
            cmbLata.Items.AddRange(lata.Select(r => r.ToString()).ToArray());
            for (int i = 0; i < cmbLata.Items.Count; i++)
            {
                // Items are compared as strings. If the current year is missing from the list,
                // nothing is selected, so the text stays empty and OK yields 0.
                if (cmbLata.Items[i].ToString() == CntrlWyborRoku.Rok.ToString())
                {
                    cmbLata.SelectedIndex = i;
                    break;
                }
            }
            this.infraFormExtender1.ExtendForm();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int rok;
            // When parsing fails, the result is 0, the same value Cancel sets.
            DaneWprowadzoneRok = int.TryParse(cmbLata.Text, out rok) ? rok : 0;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            DaneWprowadzoneRok = 0;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

    }
}
