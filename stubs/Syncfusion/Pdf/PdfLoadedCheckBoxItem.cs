// Stand-in for Syncfusion.Pdf.Parsing.PdfLoadedCheckBoxItem: a check box's widget, ticked or cleared.
using PdfSharp.Pdf.AcroForms;

namespace Syncfusion.Pdf.Parsing
{
    public class PdfLoadedCheckBoxItem
    {
        private readonly PdfCheckBoxField pole;

        internal PdfLoadedCheckBoxItem(PdfCheckBoxField pole)
        {
            this.pole = pole;
        }

        public bool Checked
        {
            get { return pole.Checked; }
            set { pole.Checked = value; }
        }
    }
}
