// Stand-in for the ComponentOne C1PrintPreviewDialog: a form holding a C1PrintPreviewControl that shows a document.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Preview
{
    public class C1PrintPreviewDialog : Form
    {
        public C1PrintPreviewDialog()
        {
            PrintPreviewControl = new C1PrintPreviewControl { Dock = DockStyle.Fill, Name = "PrintPreviewControl" };
            Controls.Add(PrintPreviewControl);
            Size = new Size(800, 600);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Podgląd wydruku";
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public C1PrintPreviewControl PrintPreviewControl { get; private set; }

        [DefaultValue(null)]
        public object Document
        {
            get { return PrintPreviewControl.Document; }
            set { PrintPreviewControl.Document = value; }
        }
    }
}
