/*
 * Fills in the TW-1 PDF form stored in the module assembly and checks that the values survive
 * saving. The resource is copied to a temporary file, and fields are set through the SetField
 * extension, which returns false for an unknown name. The saved copy is then reopened with
 * Syncfusion to read back the text and checkbox states.
 */
using System.IO;
using Infra.Mandaty;
using Syncfusion.Pdf.Parsing;
using Xunit;

namespace Infra.Tests.Mandaty
{
    /// <summary>
    /// Formularz TW-1 z zasobu modułu (Infra.Mandaty.Resources.tw1(4).pdf) wypełniany przez PdfExtensions.SetField:
    /// pole tekstowe dostaje wartość, pole wyboru jest zaznaczane dla "Yes"/"On", nieznane pole nic nie zmienia.
    /// </summary>
    public class TW1Tests
    {
        [Fact]
        public void TW1_PolaWypelnioneIZapisane()
        {
            string szablon = Path.GetTempFileName(), wynik = Path.GetTempFileName();
            using (Stream s = typeof(PdfExtensions).Assembly.GetManifestResourceStream("Infra.Mandaty.Resources.tw1(4).pdf"))
            using (FileStream f = File.Create(szablon))
                s.CopyTo(f);

            PdfLoadedDocument pdf = new PdfLoadedDocument(szablon);
            PdfLoadedFormFieldCollection pola = pdf.Form.Fields;
            Assert.True(pola.SetField("1", "MDT/1/2024"));
            Assert.True(pola.SetField("A1_4", "JAN KOWALSKI"));
            Assert.True(pola.SetField("3_1", "Yes"));
            // Setting "Off" on a checkbox still returns true, and the box is read back below as
            // unchecked.
            Assert.True(pola.SetField("A1_1_1", "Off"));
            Assert.False(pola.SetField("NIEMA", "x"));
            pdf.Save(wynik);
            pdf.Close();

            // Reading from the saved file rather than the open document shows that the values were
            // written to disk.
            PdfLoadedDocument odczyt = new PdfLoadedDocument(wynik);
            Assert.Equal("MDT/1/2024", ((PdfLoadedTextBoxField)odczyt.Form.Fields["1"]).Text);
            Assert.Equal("JAN KOWALSKI", ((PdfLoadedTextBoxField)odczyt.Form.Fields["A1_4"]).Text);
            Assert.True(((PdfLoadedCheckBoxField)odczyt.Form.Fields["3_1"]).Items[0].Checked);
            Assert.False(((PdfLoadedCheckBoxField)odczyt.Form.Fields["A1_1_1"]).Items[0].Checked);
            odczyt.Close();
        }
    }
}
