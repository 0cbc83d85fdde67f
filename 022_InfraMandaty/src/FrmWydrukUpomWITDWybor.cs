/*
 * Modal chooser that records the user's choice in Wynik: 0 for the period report (rdb1), 1 for the
 * reminders (rdb2). OK closes the dialog with DialogResult.OK and Anuluj closes it with Cancel, so
 * callers should read Wynik only after OK.
 */
using System;
using System.Windows.Forms;
using Infra.Formy;

namespace Infra.Mandaty 
{
    public partial class FrmWydrukUpomWITDWybor : Form
    {
        /// <summary>
        /// Keeps 0 if neither radio button is checked; rdb1 starts checked.
        /// </summary>
        public int Wynik { get; set; }

        public FrmWydrukUpomWITDWybor()
        {
            InitializeComponent();
        }
        
        private void FrmWydrukWybor_Load(object sender, EventArgs e)
        {
            infraFormExtender1.ExtendForm();
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            // Set explicitly even though the button's own DialogResult is already Cancel.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (rdb1.Checked)
            {
                Wynik = 0;
            }
            else if (rdb2.Checked)
            {
                Wynik = 1;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
