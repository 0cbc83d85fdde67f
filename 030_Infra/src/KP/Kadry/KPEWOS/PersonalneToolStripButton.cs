namespace Infra.KP.Kadry.KPEWOS
{
    using System.Drawing;

    /// <summary>
    /// Button of the person selection window (OknoWyborOsobXKOPEWOS); the window wires its Click and
    /// adds it when the operator holds the matching KP/EWOSOB right.
    /// </summary>
    public class PersonalneToolStripButton : System.Windows.Forms.ToolStripButton
    {
        public PersonalneToolStripButton()
            : base()
        {
            this.Name = "PersonalneToolStripButton";
            this.Text = "&Dane\npersonalne";
            this.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Image = this.Image;
        }

        public override Image Image
        {
            get
            {
                return global::Infra.KP.Properties.Resources.Personalne_48;
            }
        }
    }
}
