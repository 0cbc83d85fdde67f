/*
 * Modal choice between the rbnPełny and rbnSkrocony report options, returned to the caller through
 * the wszystko flag.
 */
using System;
using System.Windows.Forms;


namespace Infra.Kasa
{
    public partial class FrmRaportWydrukOpcje : Form
    {
        public bool wszystko = true;

        public FrmRaportWydrukOpcje()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Powrót skips this, so wszystko stays true unless set earlier.
            wszystko = rbnPełny.Checked;
            Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
