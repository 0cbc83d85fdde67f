/*
 * Toolbar button whose constructor sets a two-line mnemonic caption, the image above the text,
 * magenta transparency and a fixed image.
 */
namespace Infra.KP.Komponent.KPEKP
{
    public class EwidencjaCzasuPracyToolStripButton : System.Windows.Forms.ToolStripButton
    {
        public EwidencjaCzasuPracyToolStripButton()
            : base()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "EwidencjaCzasuPracyToolStripButton";
            this.Text = "&Ewidencja\nczasu pracy";
            this.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Image = global::Infra.KP.Properties.Resources.Ewidencja_czasu_pracy_48;
        }
    }
}
