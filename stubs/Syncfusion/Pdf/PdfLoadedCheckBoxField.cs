// Stand-in for Syncfusion.Pdf.Parsing.PdfLoadedCheckBoxField: a check box of a loaded form (PDFsharp's
// PdfCheckBoxField); its Items hold the one box PDFsharp ticks.
using System.Collections.Generic;
using PdfSharp.Pdf.AcroForms;
using Syncfusion.Pdf.Interactive;

namespace Syncfusion.Pdf.Parsing
{
    public class PdfLoadedCheckBoxField : PdfField
    {
        private readonly List<PdfLoadedCheckBoxItem> items;

        internal PdfLoadedCheckBoxField(PdfCheckBoxField pole) : base(pole)
        {
            items = new List<PdfLoadedCheckBoxItem> { new PdfLoadedCheckBoxItem(pole) };
        }

        public IList<PdfLoadedCheckBoxItem> Items
        {
            get { return items; }
        }
    }
}
