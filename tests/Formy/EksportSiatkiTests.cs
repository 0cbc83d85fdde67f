/*
 * Tests exporting an InfraFlexGrid to Excel through InfraWordExcelToolStrip. The static
 * EksportSiatki.OtworzPlik hook is replaced for each test so the written path is only recorded,
 * and Dispose restores the saved delegate. The file is then read back to check the sheet name, XML
 * escaping, numeric typing and that the hidden column is absent.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Infra.Formy;
using Xunit;

namespace Infra.Tests.Formy
{
    /// <summary>Eksport siatki do Excela i Worda (plik XML Spreadsheet / tabela HTML).</summary>
    public class EksportSiatkiTests : IDisposable
    {
        /// <summary>
        /// The hook is static and shared, so the original delegate is kept and put back after the
        /// test.
        /// </summary>
        private readonly Action<string> oryginal = EksportSiatki.OtworzPlik;
        private string otwarty;

        public EksportSiatkiTests() { EksportSiatki.OtworzPlik = p => otwarty = p; }

        public void Dispose() { EksportSiatki.OtworzPlik = oryginal; }

        [Fact]
        public void Excel_ZapisujeWidoczneKolumnyZNaglowkiem()
        {
            using (var f = new Form { Text = "Kontrahenci" })
            using (var g = new InfraFlexGrid())
            {
                var t = new DataTable();
                t.Columns.Add("Symbol", typeof(string));
                t.Columns.Add("Ukryta", typeof(string));
                t.Columns.Add("Kwota", typeof(decimal));
                t.Rows.Add("A&B", "x", 12.5m);
                f.Controls.Add(g);
                var pasek = new InfraWordExcelToolStrip { _Grid = g };
                f.Controls.Add(pasek);
                g.DataSource = t;
                g.Cols["Ukryta"].Visible = false;
                f.Show();

                // Returns the path it wrote, and that same path must have reached OtworzPlik.
                string sciezka = pasek.EksportExcel();
                Assert.Equal(sciezka, otwarty);
                string xml = File.ReadAllText(sciezka);
                Assert.Contains("ss:Name=\"Kontrahenci\"", xml);
                Assert.Contains("<Data ss:Type=\"String\">A&amp;B</Data>", xml);
                // The decimal is written with a dot, 12.5, and typed as Number.
                Assert.Contains("<Data ss:Type=\"Number\">12.5</Data>", xml);
                Assert.DoesNotContain(">x<", xml);
                File.Delete(sciezka);

                // The grid's own Excel call with FileFlags.VisibleOnly and title Raport must
                // produce a file without the header text Symbol.
                string raport = g.Excel(FileFlags.VisibleOnly, "Raport");
                Assert.DoesNotContain("Symbol", File.ReadAllText(raport));
                File.Delete(raport);

                bool wlasny = false;
                // Once a handler is attached to ExcelClick, EksportExcel must call it and return
                // null.
                pasek.ExcelClick += (a, s) => wlasny = true;
                Assert.Null(pasek.EksportExcel());
                Assert.True(wlasny);
                f.Close();
            }
        }
    }
}
