/*
 * Toolbar button that always shows one fixed resource image above a two-line caption with a
 * keyboard mnemonic, all set up in its constructor.
 */
using System.Windows.Forms;
using Infra.KP.Properties;

namespace Infra.KP.Komponent.KPZATR
{
    public class UmowyOPraceToolStripButton : ToolStripButton
    {
        private System.ComponentModel.IContainer components = null;

        public UmowyOPraceToolStripButton()
        {
            InitializeComponent();
            // Reads the overridden getter and passes that resource image to the inherited setter,
            // so the base button stores it too.
            Image = Image;
        }        
        public override System.Drawing.Image Image { get { return Resources.Umowy_o_prace_48; } }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Name = "UmowyOPraceToolStripButton";
            this.Text = "&Umowy\no pracę";
            this.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TextImageRelation = TextImageRelation.ImageAboveText;
        }
    }
}
