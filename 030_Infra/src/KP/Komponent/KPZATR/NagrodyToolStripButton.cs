/*
 * Toolbar button whose constructor sets a two-line mnemonic caption above the image; Image always
 * returns one fixed resource, and no transparent color is set.
 */
namespace Infra.KP.Komponent.KPZATR
{
    using System.Drawing;

    public class NagrodyToolStripButton : System.Windows.Forms.ToolStripButton
    {
        #region Konstruktor

        public NagrodyToolStripButton()
            : base()
        {
            this.Name = "NagrodyToolStripButton";
            this.Text = "&Nagrody,\nwyróżnienia";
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
                return global::Infra.KP.Properties.Resources.Nagrody_48;
            }
        }
    }
}
