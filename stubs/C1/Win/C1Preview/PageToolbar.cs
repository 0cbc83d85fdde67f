// Stand-in for the ComponentOne preview: the page layout tool bar of the preview (single page, continuous, facing).
using System.Windows.Forms;

namespace C1.Win.C1Preview
{
    public class PageToolbar : ToolStrip
    {
        /// <summary>
        /// No button gets an image in this stub, so each one shows only its text. The ComponentOne
        /// page tool bar's buttons carry icons.
        /// </summary>
        public PageToolbar()
        {
            Name = "pageStrip";
            GripStyle = ToolStripGripStyle.Hidden;
            Single = new ToolStripButton { Name = "Single", Text = "Strona", ToolTipText = "Strona", DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
            Continuous = new ToolStripButton { Name = "Continuous", Text = "Ciągły", ToolTipText = "Ciągły", DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
            Facing = new ToolStripButton { Name = "Facing", Text = "Dwie strony", ToolTipText = "Dwie strony", DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
            FacingContinuous = new ToolStripButton { Name = "FacingContinuous", Text = "Dwie ciągłe", ToolTipText = "Dwie ciągłe", DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
            Items.AddRange(new ToolStripItem[] { Single, Continuous, Facing, FacingContinuous });
        }

        public ToolStripButton Single { get; private set; }
        public ToolStripButton Continuous { get; private set; }
        public ToolStripButton Facing { get; private set; }
        public ToolStripButton FacingContinuous { get; private set; }
    }
}
