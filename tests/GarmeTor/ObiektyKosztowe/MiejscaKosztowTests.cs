/*
 * Tests the cost-centre dictionary. A cost centre linked to workstation ST01 is listed with that
 * workstation's name joined in, and it is found by the existence check. Adding a second entry with
 * the same symbol M01 in the same period is expected to throw.
 */
using System;
using Infra.GarmeTor;
using Xunit;

namespace Infra.Tests.GarmeTor.ObiektyKosztowe
{
    /// <summary>Miejsca powstawania kosztów: wykaz ze stanowiskiem kosztów, symbol jedyny w okresie.</summary>
    public class MiejscaKosztowTests : ObiektyKosztoweBaza
    {
        [Fact]
        public void Wykaz_ZeStanowiskiem_SymbolJedynyWOkresie()
        {
            CostCentreDictionaryController c = CostCentreDictionaryController.GetHandle(uprSO);
            new XStanKosz(1, "XST", "Z1", "ST01", "Tokarnia", "", false, "", true, "A", "JAN", DateTime.Now).Dopisz();
            // The "ST01" argument links the entry to the workstation added just above, and the
            // listing takes NaStan from that row.
            c.DodajInt(new CostCentreDictionaryEntry(1, CostCentreDictionaryController.SySlow, "M01", "Narzędziownia", "", "", false, true, "", "ST01", "JAN", DateTime.Now));

            DictionaryDataSet ds = c.GetAll(new DictionaryDataSet(), 1);
            Assert.Equal(1, ds.XMPK.Count);
            Assert.Equal("Tokarnia", ds.XMPK[0].NaStan);
            Assert.True(CostCentreDictionaryEntry.CzyIstnieje(1, CostCentreDictionaryController.SySlow, "M01"));
            Assert.ThrowsAny<Exception>(() => c.DodajInt(new CostCentreDictionaryEntry(1, CostCentreDictionaryController.SySlow, "M01", "Inna", "", "", false, true, "", "", "JAN", DateTime.Now)));
        }
    }
}
