/*
 * Toolbar button whose constructor sets a two-line mnemonic caption above the image; Image always
 * returns one fixed resource, and no transparent color is set.
 */
namespace Infra.KP.Komponent.KPZATR
{
    using System.Drawing;

    public class BadaniaToolStripButton : System.Windows.Forms.ToolStripButton
    {
        #region Konstruktor

        public BadaniaToolStripButton()
            : base ()
        {
            this.Name = "BadaniaToolStripButton";
            this.Text = "&Badania\nlekarskie";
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
                return global::Infra.KP.Properties.Resources.Badania_lekarskie_48;
            }
        }
    }
}
