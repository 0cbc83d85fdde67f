// Stand-in for the ComponentOne preview: the file tool bar of the preview (open, print, page setup, reflow, save).
using System.Windows.Forms;

namespace C1.Win.C1Preview
{
    public class FileToolbar : ToolStrip
    {
        /// <summary>
        /// No button gets an image in this stub, so each one shows only its text. The ComponentOne
        /// file tool bar's buttons carry icons.
        /// </summary>
        public FileToolbar()
        {
            Name = "fileStrip";
            GripStyle = ToolStripGripStyle.Hidden;
            Open = new ToolStripButton { Name = "Open", Text = "Otwórz", ToolTipText = "Otwórz", DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
            Print = new ToolStripButton { Name = "Print", Text = "Drukuj", ToolTipText = "Drukuj", DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
            PageSetup = new ToolStripButton { Name = "PageSetup", Text = "Ustawienia strony", ToolTipText = "Ustawienia strony", DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
            Reflow = new ToolStripButton { Name = "Reflow", Text = "Odśwież", ToolTipText = "Odśwież", DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
            Save = new ToolStripButton { Name = "Save", Text = "Zapisz", ToolTipText = "Zapisz", DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
            Items.AddRange(new ToolStripItem[] { Open, Print, PageSetup, Reflow, Save });
        }

        public ToolStripButton Open { get; private set; }
        public ToolStripButton Print { get; private set; }
        public ToolStripButton PageSetup { get; private set; }
        public ToolStripButton Reflow { get; private set; }
        public ToolStripButton Save { get; private set; }
    }
}
