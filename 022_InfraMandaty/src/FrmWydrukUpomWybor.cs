/*
 * Small modal dialog asking which reminder printout to run. The caller reads Wynik after the
 * dialog returns DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using Infra.Formy;

namespace Infra.Mandaty
{
    public partial class FrmWydrukUpomWybor : Form
    {
        /// <summary>
        /// Set to 0 for the period report (rdb1) or 1 for the reminders option (rdb2). It stays at
        /// its default of 0 if neither is checked, and rdb1 starts checked.
        /// </summary>
        public int Wynik { get; set; }

        public FrmWydrukUpomWybor()
        {
            InitializeComponent();
        }

        private void FrmWydrukWybor_Load(object sender, EventArgs e)
        {
            // Applies the InfraFormExtender behaviour once the form has loaded.
            this.infraFormExtender1.ExtendForm();
        }



        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.rdb1.Checked)
            {
                this.Wynik = 0;
            }
            else if (this.rdb2.Checked)
            {
                this.Wynik = 1;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

       
    }
}
