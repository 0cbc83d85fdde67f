// Stand-in for Syncfusion.Pdf.Parsing.PdfLoadedTextBoxField: a text field of a loaded form (PDFsharp's PdfTextField).
using PdfSharp.Pdf.AcroForms;
using Syncfusion.Pdf.Interactive;

namespace Syncfusion.Pdf.Parsing
{
    public class PdfLoadedTextBoxField : PdfField
    {
        internal PdfLoadedTextBoxField(PdfTextField pole) : base(pole)
        {
        }

        public string Text
        {
            get { return ((PdfTextField)Pole).Text; }
            set { ((PdfTextField)Pole).Text = value ?? ""; }
        }
    }
}
