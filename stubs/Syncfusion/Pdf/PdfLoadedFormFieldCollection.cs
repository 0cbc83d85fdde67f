// Stand-in for Syncfusion.Pdf.Parsing.PdfLoadedFormFieldCollection: the form's fields by name, over
// PDFsharp's AcroForm fields (text fields and check boxes; other kinds as plain PdfField).
using PdfSharp.Pdf.AcroForms;
using Syncfusion.Pdf.Interactive;

namespace Syncfusion.Pdf.Parsing
{
    public class PdfLoadedFormFieldCollection
    {
        private readonly PdfAcroForm acroForm;

        internal PdfLoadedFormFieldCollection(PdfAcroForm acroForm)
        {
            this.acroForm = acroForm;
        }

        /// <summary>The field of that name, or null when the form has none.</summary>
        public PdfField this[string name]
        {
            get
            {
                PdfAcroField f = acroForm.Fields[name];
                if (f == null)
                    return null;
                if (f is PdfTextField)
                    return new PdfLoadedTextBoxField((PdfTextField)f);
                if (f is PdfCheckBoxField)
                    return new PdfLoadedCheckBoxField((PdfCheckBoxField)f);
                return new PdfField(f);
            }
        }
    }
}
