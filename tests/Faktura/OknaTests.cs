using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Infra.Tests.Faktura
{
    /// <summary>Funkcje menu Faktura.xml otwierające okna (słowniki, listy, gazety, import), wołane jak w Infra.exe za logowaniem.</summary>
    public class OknaTests : FakturaBaza
    {
        [Theory]
        [InlineData("Faktura.CntrlFAParGlob", "PokazSlownik")]
        [InlineData("Faktura.CntrlFARejFakt", "PokazSlownik")]
        [InlineData("Faktura.CntrlFAOper_Rejestr", "PokazSlownik", "CZYOPERDOREJESTRU")]
        [InlineData("Faktura.CntrlListaKontrahentow", "PokazSlownik")]
        [InlineData("Faktura.CntrlListaKontrahentow", "PokazSlownikVIP")]
        [InlineData("Faktura.CntrlWystawianieFaktur", "WgWzorca")]
        [InlineData("Faktura.CntrlWystawianieFaktur", "GenerujPrzedzialWgPoprzednich")]
        [InlineData("Faktura.CntrlImportZMagica", "ImportujZMagica")]
        [InlineData("Faktura.FendaRo.CntrlGazety", "PokazRejestrNumerow")]
        [InlineData("Faktura.FendaRo.CntrlGazety", "DystrybucjaGazet")]
        [InlineData("Faktura.FendaRo.CntrlGazety", "UzgodnijStanGazet")]
        [InlineData("Faktura.FendaRo.CntrlGazety", "StartFGazet")]
        public void FunkcjaMenu_OtwieraOkno(string klasa, string metoda, string parametrT = null)
        {
            if (parametrT != null)
                baza.PolBezW("update FAParGlob set WartoscParam='T' where SyParam=@0", parametrT, System.Data.DbType.AnsiString, parametrT.Length);
            string okno = null;
            Func<Exception> blad = GdyOkno<Form>(f => okno = f.GetType().Name);
            Uruchom(typeof(global::Faktura.CntrlWystawianieFaktur).Assembly.GetType(klasa, true), metoda);
            Assert.Null(blad());
            Assert.NotNull(okno);
            Assert.Empty(komunikaty);
        }

        [Fact]
        public void PrzegladanieKontrahentow_KontrahenciGrupyZeStatusemVIP()
        {
            baza.PolBezW("insert into XSlKth(SySlow, SyKth, TypKth, NaSkrKth, NaKth1) values ('K', '200', 'F', 'Sklep Kowalski', 'Sklep Kowalski')");
            baza.PolBezW("insert into XSlKthInfo(SySlow, SyKth, SyInfo, Info1War) values ('K', '200', '220VIP', 'True')");
            List<string> kontrahenci = new List<string>();
            Func<Exception> blad = GdyOkno<global::Faktura.FrmListaKontrahentow>(f =>
            {
                Infra.Formy.InfraFlexGrid grid = f.Controls.Find("grid", true).OfType<Infra.Formy.InfraFlexGrid>().Single();
                // Rysowanie wierszy (OwnerDrawCell czyta VIP każdego wiersza).
                using (Bitmap b = new Bitmap(grid.Width, grid.Height))
                    grid.DrawToBitmap(b, new Rectangle(0, 0, grid.Width, grid.Height));
                for (int i = grid.Rows.Fixed; i < grid.Rows.Count; i++)
                    kontrahenci.Add(grid[i, "SyKth"] + ((bool)grid[i, "VIP"] ? " VIP" : ""));
            });
            Uruchom(typeof(global::Faktura.CntrlFakturaPrzegladarki), "PrzegladanieKontrahentowBezUprawnien");
            Assert.Null(blad());
            Assert.Equal(new[] { "100", "200 VIP" }, kontrahenci);
        }
    }
}
