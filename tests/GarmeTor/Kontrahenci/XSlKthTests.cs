using System;
using System.Linq;
using Infra.Formy;
using Infra.GarmeTor;
using Xunit;

namespace Infra.Tests.GarmeTor.Kontrahenci
{
    /// <summary>Słownik kontrahentów: okno z menu z wierszami z bazy, dopisanie, zmiana, usunięcie jak w oknie.</summary>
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
            abc.ShortName = "ABC";
            c.ModyfikujInt(abc);
            Assert.Equal("ABC", Counterparty.GetObject("K01", "ABC").ShortName);
            c.Usun(Counterparty.GetObject("K01", "XYZ"));
            Assert.False(Counterparty.CzyIstnieje("K01", "XYZ"));
        }
    }
}
