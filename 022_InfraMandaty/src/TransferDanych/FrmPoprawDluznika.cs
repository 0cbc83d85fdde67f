/*
 * Dialog for editing a debtor's names: public text boxes hold the short and numbered names for
 * Mandaty (up to 50 characters) and FK (up to 35), and the buttons close it as OK or Cancel.
 */
using System;
using System.Windows.Forms;
using Infra.Mandaty.TransferDanych;

namespace Infra.Mandaty.TransferDanych
{
    public partial class FrmPoprawDluznika : Form
    {
        public FrmPoprawDluznika()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before Close makes ShowDialog return OK, so a caller can tell
            // this apart from Cancel.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

    }
}
