// Stand-in for Syncfusion.Pdf.Parsing.PdfLoadedForm: a loaded document's AcroForm (PDFsharp's PdfAcroForm).
using PdfSharp.Pdf.AcroForms;

namespace Syncfusion.Pdf.Parsing
{
    /// <summary>
    /// Only Fields is offered here; Syncfusion's PdfLoadedForm has further members.
    /// </summary>
    public class PdfLoadedForm
    {
        private readonly PdfLoadedFormFieldCollection fields;

        internal PdfLoadedForm(PdfAcroForm acroForm)
        {
            fields = new PdfLoadedFormFieldCollection(acroForm);
        }

        public PdfLoadedFormFieldCollection Fields
        {
            get { return fields; }
        }
    }
}
