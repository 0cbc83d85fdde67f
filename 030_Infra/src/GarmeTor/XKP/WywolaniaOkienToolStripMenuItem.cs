/*
 * A menu item with the default caption "Okno" that fills its drop-down from a collection of
 * entries. Each entry gets a child item named by its id and captioned with its menu text, and
 * clicking that child runs the entry's handler.
 */
namespace Infra.GarmeTor.XKP
{
    using System.Windows.Forms;
    

    #region WywolaniaOkienToolStripMenuItem
    public partial class WywolaniaOkienToolStripMenuItem : ToolStripMenuItem, IWywolaniaOkienToolStripItem
    {
        public WywolaniaOkienToolStripMenuItem()
        {
            InitializeComponent();
            this.Name = this.Text = "Okno";
        }

        #region IWywolaniaOkienToolStripItem Members
        public ToolStripItem ZestawToolStripItem
        {
            get
            {
                return this;
            }
        }
        /// <summary>
        /// Only appends, so calling it twice adds every entry again, and an empty collection leaves
        /// the drop-down unchanged.
        /// </summary>
        public void InicjowanieObiektu(IWywolaniaOkienKolekcja wywolanieokien)
        {
            ToolStripItem toolStripItem = null;
            foreach (IWywolaniaOkienElementKolekcji elementkolekcji in wywolanieokien.Values)
            {
                toolStripItem = new ToolStripMenuItem();
                toolStripItem.Name = elementkolekcji.IDElementKolekcji;
                toolStripItem.Text = elementkolekcji.OPISMENUElementKolekcji;
                // The handler receives this child as sender, takes its ToolStripMenuItem branch
                // and reaches this item through OwnerItem.
                toolStripItem.Click += elementkolekcji.ObslugaZdarzenia_Click;
                DropDownItems.Add(toolStripItem);
            }
        }
        #endregion IWywolaniaOkienToolStripItem Members
    }
    #endregion WywolaniaOkienToolStripMenuItem
}
