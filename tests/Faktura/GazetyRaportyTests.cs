using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Faktura.FendaRo;
using Xunit;

namespace Infra.Tests.Faktura
{
    /// <summary>
    /// Raporty gazet przez QuabeVo (baza INFRA jako dostawca SqlClient, na tej maszynie FabrykaSqlite bazy zastępczej):
    /// "Raport sprzedazy gazet" i "Wydruk kartoteki kontrahenta" za bieżący rok, numery 1-9999 (Run() bez okna parametrów).
    /// </summary>
    public class GazetyRaportyTests : FakturaBaza
    {
        private static readonly int rok = DateTime.Today.Year;

        public GazetyRaportyTests()
        {
            DaneGazet();
            baza.PolBezW("update FAGNumer set Rok=@0", rok, System.Data.DbType.Int32, 4);
            baza.PolBezW("update FAGOperac set Rok=@0", rok, System.Data.DbType.Int32, 4);
            // Faktury FV 1 i FV 2 za dostawy WZ 1 (numer 1) i WZ 2 (numer 2): pozycja z kluczem dostawy w SyMat, jak je
            // zapisuje fakturowanie gazet (rok, numer, symbol i numer dokumentu w stałych polach).
            Wystaw(1, 3, ds => { Pozycja(ds, "Gazeta Opolska", 38, 2.50m, 8); ds.FAFaktPoz[0].SyMat = rok + "1   WZ   1     "; });
            Wystaw(2, 3, ds => { Pozycja(ds, "Gazeta Opolska", 3, 1.15m, 8); ds.FAFaktPoz[0].SyMat = rok + "2   WZ   2     "; });
        }

        [Theory]
        [InlineData("RaportSprzedazy")]
        [InlineData("WydrukKartotekiKontrahenta")]
        public void RaportGazet_ZMenu_WierszeDostawZafakturowanych(string metoda)
        {
            string tekst = null;
            Func<Exception> blad = GdyOkno<global::QuabeVo.Report.GUIReportPreview>(f => tekst = f.Controls.OfType<Microsoft.Reporting.WinForms.ReportViewer>().Single().RenderedText);

            Uruchom(typeof(CntrlGazety), metoda);

            Assert.Null(blad());
            string[] wiersze = tekst.Split(new[] { Environment.NewLine }, StringSplitOptions.None).Select(w => Regex.Replace(w, @"\s+", " ").Trim()).ToArray();
            if (metoda == "RaportSprzedazy")
                // Kontrahent, faktura, cena, wydane, wartość, zwroty, wartość zwrotów.
                Assert.Equal(new[] { "K 100 Hurtownia Nowak FV/1 2" + Sep + "50 50 125" + Sep + "00 12 30" + Sep + "00", "K 100 Hurtownia Nowak FV/2 1" + Sep + "15 3 3" + Sep + "45" },
                    wiersze.Where(w => w.StartsWith("K 100")).ToArray());
            else
                // Numer, data dostawy, cena, wydane, zwroty, sprzedane, %, wartość.
                Assert.Equal(new[] { "1/" + rok + " 01/03/2024 2" + Sep + "50 50 12 38 76" + Sep + "00 95" + Sep + "00", "2/" + rok + " 08/03/2024 1" + Sep + "15 3 3 100" + Sep + "00 3" + Sep + "45" },
                    wiersze.Where(w => w.StartsWith("1/") || w.StartsWith("2/")).ToArray());
            Assert.Empty(komunikaty);
        }

        private static string Sep => System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
    }
}
