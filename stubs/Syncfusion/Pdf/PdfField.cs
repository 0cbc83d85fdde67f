// Stand-in for Syncfusion.Pdf.Interactive.PdfField: one form field (wraps PDFsharp's PdfAcroField).
using PdfSharp.Pdf.AcroForms;

namespace Syncfusion.Pdf.Interactive
{
    public class PdfField
    {
        internal readonly PdfAcroField Pole;

        internal PdfField(PdfAcroField pole)
        {
            Pole = pole;
        }
    }
}
