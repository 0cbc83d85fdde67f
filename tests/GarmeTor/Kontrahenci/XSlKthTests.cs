using System;
using System.Data;
using System.Linq;
using Infra.Formy;
using Infra.GarmeTor;
using Xunit;

namespace Infra.Tests.GarmeTor.Kontrahenci
{
    /// <summary>Słownik kontrahentów: okno z menu z wierszami z bazy, dopisanie jak w oknie; szukanie po NIP, numeracja symboli.</summary>
    public class XSlKthTests : KontrahenciBaza
    {
        [Fact]
        public void SlownikKontrahentow_OknoPokazujeKontrahentowSlownikow()
        {
            CntrlXSlKth c = CntrlXSlKth.DajUchwyt(upr);
            c.DopiszInt(Kontrahent("ABC", "ABC sp. z o.o.", "526-000-12-46"), null);
            c.DopiszInt(Kontrahent("XYZ", "XYZ SA", "123-456-32-18"), null);

            Uruchom<FrmXSlKth>(typeof(CntrlXSlKth), "PokazSlownik", okno =>
            {
                InfraFlexGrid siatka = Kontrolki<InfraFlexGrid>(okno).First();
                Assert.Equal(2, siatka._LiczbaRekordow);
            });

            Counterparty abc = Counterparty.GetObject("K01", "ABC");
            Assert.Equal("ABC sp. z o.o.", abc.ShortName);
            Assert.Equal("JAN", abc.operOtw);
            Assert.Equal("5260001246", abc.NipKey);
        }

        /// <summary>Adres do korespondencji bez miejscowości i poczty otwiera się do zmiany.</summary>
        [Fact]
        public void AdresBezMiejscowosci_OknoZmianySiePokazuje()
        {
            Counterparty abc = Kontrahent("ABC", "ABC sp. z o.o.", "526-000-12-46");
            XSlKthKoresp adres = new XSlKthKoresp("K01", "ABC", 1, "PL", "Biuro", "Biuro", "", "", "", "", "", "00-001", null, null, "Leśna", "2", "", false, "", "JAN", DateTime.Now);

            Uruchom<FrmAdresDM>(okno => Assert.Equal("Leśna", okno.Controls.Find("txtAdrUlica", true).Single().Text),
                () => CntrlXSlKth.DajUchwyt(upr).ModyfikujAdr(abc, adres, null));
        }

        [Fact]
        public void SzukaniePoNip_ZKreskamiIBezWDanymSlowniku()
        {
            Kontrahent("ABC", "ABC sp. z o.o.", "526-000-12-46").Dopisz();

            Assert.Single(Counterparty.GetByAnyNip("5260001246").Rows.Cast<DataRow>());
            Assert.Single(Counterparty.GetByAnyNip("526-000-12-46", "K01").Rows.Cast<DataRow>());
            Assert.Empty(Counterparty.GetByAnyNip("5260001246", "K02").Rows.Cast<DataRow>());
            Assert.Empty(Counterparty.GetByNip("5260001246").Rows.Cast<DataRow>());
        }

        [Fact]
        public void KolejnySymbol_NajwiekszyPlusJedenNieMniejszyNizZakresOd()
        {
            baza.PolBezW("update XNagObEw set DlSymbUzyt=6, ZakresOd='100' where SySlow='K01'");
            Assert.Equal("000100", Counterparty.DajSymbolDlaSySlow("", "K01", Counterparty.TrybAuto.Sequential));
            Kontrahent("000150", "Sto pięćdziesiąt", "111-111-11-11").Dopisz();
            Assert.Equal("000151", Counterparty.DajSymbolDlaSySlow("", "K01", Counterparty.TrybAuto.Sequential));
            Assert.Equal("000100", Counterparty.DajSymbolDlaSySlow("", "K01", Counterparty.TrybAuto.Sequential, "000150"));
        }
    }
}
