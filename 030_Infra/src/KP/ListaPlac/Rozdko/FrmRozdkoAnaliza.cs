/*
 * Declares an empty 800 by 450 Windows Forms window whose designer container is disposed together
 * with the form.
 */
using System.Windows.Forms;

namespace Infra.KP.ListaPlac.Rozdko
{
    public class FrmRozdkoAnaliza : Form
    {
        private System.ComponentModel.IContainer components;

        public FrmRozdkoAnaliza()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Text = "FrmRozdkoAnaliza";
        }
    }
}
