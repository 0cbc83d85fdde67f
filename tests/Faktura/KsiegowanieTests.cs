/*
 * Posts one month's invoices to the pre-posting tables through CtrlKsiegowanie and checks the
 * documents and amounts. It then checks that a second run over the same range posts nothing.
 */
using System;
using System.Data;
using System.Linq;
using Faktura;
using Xunit;

namespace Infra.Tests.Faktura
{
    public class KsiegowanieTests : FakturaBaza
    {
        [Fact]
        public void KsiegowanieFaktur_DwieFakturyMiesiaca_DokumentyDoDekretacjiZKwotami()
        {
            Wystaw();
            // Second invoice: 4 x 2.50 = 10.00 net, 23% VAT of 2.30, 12.30 gross.
            Wystaw(pozycje: ds => Pozycja(ds, "Teczka", 4, 2.50m, 23));
            CtrlKsiegowanie c = CtrlKsiegowanie.DajUchwyt(upr);

            // Jak OK okna FrmKsiegowanie: marzec, rejestry FV..FV, numery 1..999999.
            Assert.Equal(2, c.KsiegowanieFaktur(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), "FV", "FV", 1, 999999, null));

            // Each invoice yields three lines in this order: gross, net, VAT.
            DataTable poz = baza.PolDajDT_DA("select NrDokumentu, LpPozDok, Kwota1 from XIPozDoD where CzyZaksFK=0 order by NrDokumentu, LpPozDok", new object[0]);
            // FV 1: brutto 80,63 = netto 70,43 + VAT 10,20; FV 2: 10,00 + VAT 2,30.
            Assert.Equal(new[] { "FV/1/03/2024", "FV/1/03/2024", "FV/1/03/2024", "FV/2/03/2024", "FV/2/03/2024", "FV/2/03/2024" }, poz.Rows.Cast<DataRow>().Select(r => r["NrDokumentu"].ToString()));
            Assert.Equal(new[] { 80.63m, 70.43m, 10.20m, 12.30m, 10.00m, 2.30m }, poz.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["Kwota1"])));
            Assert.Equal(2, baza.PolDajDT_DA("select DokNr from XIDokNagDoD where SyDokumentu='FAKT' and Rok=2024 and Mies=3", new object[0]).Rows.Count);
            // Zaksięgowane faktury nie wracają do następnego przekazania.
            Assert.True(FAFaktNag.CzyFakturaZaksiegowana("FV", 2024, 3, 1));
            // The result is zero because both invoices are now marked as posted.
            Assert.Equal(0, c.KsiegowanieFaktur(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), "FV", "FV", 1, 999999, null));
        }
    }
}
