// Stand-in for the ComponentOne preview: the navigation tool bar of the preview (first, previous, next, last page; history).
using System.Windows.Forms;

namespace C1.Win.C1Preview
{
    public class NavigationToolbar : ToolStrip
    {
        /// <summary>
        /// No button gets an image in this stub, so each one shows only its text. The ComponentOne
        /// navigation tool bar's buttons carry icons.
        /// </summary>
        public NavigationToolbar()
        {
            Name = "navigationStrip";
            GripStyle = ToolStripGripStyle.Hidden;
            GoFirst = new ToolStripButton { Name = "GoFirst", Text = "|<", ToolTipText = "|<", DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
            GoPrev = new ToolStripButton { Name = "GoPrev", Text = "<", ToolTipText = "<", DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
            GoNext = new ToolStripButton { Name = "GoNext", Text = ">", ToolTipText = ">", DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
            GoLast = new ToolStripButton { Name = "GoLast", Text = ">|", ToolTipText = ">|", DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
            HistoryPrev = new ToolStripButton { Name = "HistoryPrev", Text = "Wstecz", ToolTipText = "Wstecz", DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
            HistoryNext = new ToolStripButton { Name = "HistoryNext", Text = "Dalej", ToolTipText = "Dalej", DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
            Items.AddRange(new ToolStripItem[] { GoFirst, GoPrev, GoNext, GoLast, HistoryPrev, HistoryNext });
        }

        public ToolStripButton GoFirst { get; private set; }
        public ToolStripButton GoPrev { get; private set; }
        public ToolStripButton GoNext { get; private set; }
        public ToolStripButton GoLast { get; private set; }
        public ToolStripButton HistoryPrev { get; private set; }
        public ToolStripButton HistoryNext { get; private set; }
    }
}
