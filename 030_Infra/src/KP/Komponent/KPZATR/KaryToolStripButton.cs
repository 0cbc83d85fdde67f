/*
 * Toolbar button whose constructor sets a one-line mnemonic caption above the image; Image always
 * returns one fixed resource, and no transparent color is set.
 */
namespace Infra.KP.Komponent.KPZATR
{
    using System.Drawing;

    public class KaryToolStripButton : System.Windows.Forms.ToolStripButton
    {

        #region Konstruktor
        public KaryToolStripButton()
            :base()
        {
            this.Name = "KaryToolStripButton";
            this.Text = "&Kary";
            this.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // The override has no setter, so this copies the getter's resource into the inherited
            // setter.
            this.Image = this.Image;
        }


        #endregion
        public override Image Image
        {
            get
            {
                return global::Infra.KP.Properties.Resources.Kary_48;
            }
        }
    }
}
