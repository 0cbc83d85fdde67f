// Stand-in for the ComponentOne preview: the text tool bar of the preview (hand, select text, find).
using System.Windows.Forms;

namespace C1.Win.C1Preview
{
    public class TextToolbar : ToolStrip
    {
        /// <summary>
        /// No button gets an image in this stub, so each one shows only its text. The ComponentOne
        /// text tool bar's buttons carry icons.
        /// </summary>
        public TextToolbar()
        {
            Name = "textStrip";
            GripStyle = ToolStripGripStyle.Hidden;
            Hand = new ToolStripButton { Name = "Hand", Text = "Rączka", ToolTipText = "Rączka", DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
            SelectText = new ToolStripButton { Name = "SelectText", Text = "Zaznacz", ToolTipText = "Zaznacz", DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
            Find = new ToolStripButton { Name = "Find", Text = "Znajdź", ToolTipText = "Znajdź", DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
            Items.AddRange(new ToolStripItem[] { Hand, SelectText, Find });
        }

        public ToolStripButton Hand { get; private set; }
        public ToolStripButton SelectText { get; private set; }
        public ToolStripButton Find { get; private set; }
    }
}
