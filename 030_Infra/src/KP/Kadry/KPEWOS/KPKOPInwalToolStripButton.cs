namespace Infra.KP.Kadry.KPEWOS
{
    using System.Drawing;

    /// <summary>
    /// Button of the person selection window (OknoWyborOsobXKOPEWOS); the window wires its Click and
    /// adds it when the operator holds the matching KP/EWOSOB right.
    /// </summary>
    public class KPKOPInwalToolStripButton : System.Windows.Forms.ToolStripButton
    {
        public KPKOPInwalToolStripButton()
            : base()
        {
            this.Name = "KPKOPInwalToolStripButton";
            this.Text = "Okresy\n&niepełnospr.";
            this.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Image = this.Image;
        }

        public override Image Image
        {
            get
            {
                return global::Infra.KP.Properties.Resources.Okresy_niepelnosprawnosci_48;
            }
        }
    }
}
