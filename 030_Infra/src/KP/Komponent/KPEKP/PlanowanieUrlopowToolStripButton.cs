/*
 * Toolbar button with a two-line mnemonic caption split by the newline, its image above the text
 * and magenta drawn as transparent. Image always returns one fixed resource, and the constructor
 * copies it into the inherited setter.
 */
namespace Infra.KP.Komponent.KPEKP
{
    using System.Drawing;

    public class PlanowanieUrlopowToolStripButton : System.Windows.Forms.ToolStripButton
    {
        #region Zmienne globalne

        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Konstruktor

        public PlanowanieUrlopowToolStripButton()
            : base()
        {
            InitializeComponent();
            // The override has only a getter, so this reads the resource through it and passes it
            // to the inherited setter; without it the base would keep no stored image.
            this.Image = this.Image;
        }

        #endregion

        #region Właściwości

        public override Image Image
        {
            get
            {
                return global::Infra.KP.Properties.Resources.Planowanie_urlopu_48;
            }
        }

        #endregion

        #region Metody
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Name = "PlanowanieUrlopwToolStripButton";
            this.Text = "&Planowanie\nurlopu";
            this.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        }
        #endregion

    }
}
