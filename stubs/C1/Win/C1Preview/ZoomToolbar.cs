// Stand-in for the ComponentOne preview: the zoom tool bar of the preview (zoom in and out, zoom factors).
using System.Windows.Forms;

namespace C1.Win.C1Preview
{
    public class ZoomToolbar : ToolStrip
    {
        /// <summary>
        /// No button or drop-down gets an image in this stub, so each one shows only its text. The
        /// ComponentOne zoom tool bar's items carry icons.
        /// </summary>
        public ZoomToolbar()
        {
            Name = "zoomStrip";
            GripStyle = ToolStripGripStyle.Hidden;
            ZoomOut = new ToolStripButton { Name = "ZoomOut", Text = "-", ToolTipText = "-", DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
            ZoomIn = new ToolStripButton { Name = "ZoomIn", Text = "+", ToolTipText = "+", DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
            ZoomTool = new ToolStripDropDownButton { Name = "ZoomTool", Text = "Powiększenie", ToolTipText = "Powiększenie", DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
            ZoomInTool = new ToolStripButton { Name = "ZoomInTool", Text = "Lupa +", ToolTipText = "Lupa +", DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
            ZoomOutTool = new ToolStripButton { Name = "ZoomOutTool", Text = "Lupa -", ToolTipText = "Lupa -", DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
            Items.AddRange(new ToolStripItem[] { ZoomOut, ZoomIn, ZoomTool, ZoomInTool, ZoomOutTool });
        }

        public ToolStripButton ZoomOut { get; private set; }
        public ToolStripButton ZoomIn { get; private set; }
        public ToolStripDropDownButton ZoomTool { get; private set; }
        public ToolStripButton ZoomInTool { get; private set; }
        public ToolStripButton ZoomOutTool { get; private set; }
    }
}
