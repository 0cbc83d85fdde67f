namespace Infra.KP.Kadry.KPEWOS
{
    using System.Drawing;

    /// <summary>
    /// Button of the person selection window (OknoWyborOsobXKOPEWOS); the window wires its Click and
    /// adds it when the operator holds the matching KP/EWOSOB right.
    /// </summary>
    public class JezykiToolStripButton : System.Windows.Forms.ToolStripButton
    {
        public JezykiToolStripButton()
            : base()
        {
            this.Name = "JezykiToolStripButton";
            this.Text = "&Języki\nobce";
            this.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Image = this.Image;
        }

        public override Image Image
        {
            get
            {
                return global::Infra.KP.Properties.Resources.Jezyki;
            }
        }
    }
}
