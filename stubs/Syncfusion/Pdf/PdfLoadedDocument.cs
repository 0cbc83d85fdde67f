// Stand-in for Syncfusion.Pdf.Parsing.PdfLoadedDocument: an existing PDF opened to fill its form and save it;
// the work is handed to PDFsharp, which reads and writes the AcroForm.
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace Syncfusion.Pdf.Parsing
{
    public class PdfLoadedDocument
    {
        private PdfDocument doc;
        private PdfLoadedForm form;

        public PdfLoadedDocument(string file)
        {
            CzcionkiSystemowe.Zapewnij();
            doc = PdfReader.Open(file, PdfDocumentOpenMode.Modify);
        }

        /// <summary>The document's interactive form (null when it has none).</summary>
        public PdfLoadedForm Form
        {
            get
            {
                if (form == null && doc.AcroForm != null)
                    form = new PdfLoadedForm(doc.AcroForm);
                return form;
            }
        }

        public void Save(string file)
        {
            // Viewers draw the filled values anew from the fields.
            if (doc.AcroForm != null)
                doc.AcroForm.Elements["/NeedAppearances"] = new PdfBoolean(true);
            doc.Save(file);
        }

        public void Close()
        {
            doc.Close();
        }
    }
}
