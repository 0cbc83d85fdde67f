using System;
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
        [InlineData("Faktura.CntrlListaKontrahentow", "PokazSlownikVIP")]
        [InlineData("Faktura.CntrlWystawianieFaktur", "WgWzorca")]
        [InlineData("Faktura.CntrlWystawianieFaktur", "GenerujPrzedzialWgPoprzednich")]
        [InlineData("Faktura.CntrlFakturaPrzegladarki", "PrzegladanieKontrahentowBezUprawnien")]
        [InlineData("Faktura.CntrlImportZMagica", "ImportujZMagica")]
        [InlineData("Faktura.FendaRo.CntrlGazety", "PokazRejestrNumerow")]
        [InlineData("Faktura.FendaRo.CntrlGazety", "DystrybucjaGazet")]
        [InlineData("Faktura.FendaRo.CntrlGazety", "UzgodnijStanGazet")]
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
    }
}
