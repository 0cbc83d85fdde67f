/*
 * Toolbar button whose constructor sets a two-line mnemonic caption above the image; Image always
 * returns one fixed resource, and no transparent color is set.
 */
namespace Infra.KP.Komponent.KPZATR
{
    using System.Drawing;

    public class OkresyUbToolStripButton : System.Windows.Forms.ToolStripButton
    {

        #region Konstruktor
        public OkresyUbToolStripButton()
            : base ()
        {
            this.Name = "OkresyUbToolStripButton";
            this.Text = "&Okresy\nubezpieczeń";
            this.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // The override has no setter, so this copies the getter's resource into the inherited
            // setter so the base stores it too.
            this.Image = this.Image;
        }

        #endregion

        #region Właściwości
        public override Image Image
        {
            get
            {
                return global::Infra.KP.Properties.Resources.Okresy_ubezpieczen_48;
            }
        }

        #endregion
    }
}
