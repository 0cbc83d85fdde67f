using System;
using System.Data;
using System.Linq;
using CRM;
using Xunit;

namespace Infra.Tests.CRM
{
    /// <summary>Zlecenie z dwiema pozycjami zapisane (CRMZlecNag, CRMZlecPoz).</summary>
    public class ZleceniaPozycjeTests : CRMBaza
    {
        private static CRMZlecNag Zlecenie()
        {
            return new CRMZlecNag
            {
                nrZlec = "Z/7/2024", nrZlecNumer = 7, dataZlec = new DateTime(2024, 5, 6), statusRealizacji = "GOT", okresO = 1,
                platnikSySlow = "KTH", platnikSyKth = "K001", platnikIdMedia = "1"
            };
        }

        private static CRMZlecPoz Pozycja(int lp, string produkt, decimal ilosc, decimal cena)
        {
            return new CRMZlecPoz { nrZlec = "Z/7/2024", lp = lp, kodGrupyProduktow = "OKNA", kodProduktu = produkt, ilosc = ilosc, cena = cena, czyCenaBrutto = false, okresOVat = 1, pozVat = "23" };
        }

        [Fact]
        public void ZlecenieZDwiemaPozycjami_Zapisane()
        {
            Assert.True(Zlecenie().Dopisz());
            Pozycja(1, "O-100", 2, 450m).Dopisz();
            Pozycja(2, "O-200", 1, 899.99m).Dopisz();

            DataTable poz = CRMZlecPoz.DajWszystko(new DataSet(), "Z/7/2024").Tables["CRMZlecPoz"];
            Assert.Equal(new[] { "1|O-100|2|450", "2|O-200|1|899.99" },
                poz.AsEnumerable().Select(r => CRMZlecPoz.DataRow2CRMZlecPoz(r))
                    .Select(p => p.lp + "|" + p.kodProduktu + "|" + p.ilosc.Value.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) + "|" + p.cena.Value.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture)).ToArray());
            Assert.Equal("JAN", CRMZlecPoz.DajObiekt("Z/7/2024", 2).oper);
        }
    }
}
