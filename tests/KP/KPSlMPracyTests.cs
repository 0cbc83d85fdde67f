/*
 * Runs the workplace dictionary controller against the database. One test saves a place with one
 * marker under it, reloads the window data set, and checks that deleting the only marker also
 * removes the place. The other checks the numbers handed out to new places in an empty dictionary.
 */
using System;
using System.Linq;
using Infra.KP.Slowniki;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Miejsca pracy ze znacznikami: zapis przez kontroler i dane, z których okno SlMPracy buduje drzewo
    /// (samo okno czeka na zasoby kpnet.dll, Properties/Resources).
    /// </summary>
    public class KPSlMPracyTests : KPBaza
    {
        public KPSlMPracyTests() : base("KP-SLKADRY-ORGANIZ") { }

        [Fact]
        public void MiejscaPracy_ZnacznikPodMiejscem_UsuniecieOstatniegoZnacznika()
        {
            CtrlKPSlMPracy cntrl = CtrlKPSlMPracy.DajUchwyt(upr);
            Assert.NotNull(cntrl);
            // Both records use first number 1. The assertions below show the one with second
            // number 1 lands in MiejscaPracy and the other becomes its child row in Znaczniki.
            Assert.True(cntrl.ZapisanieDanychDoBazy(new KPSlMPracy(1, 1, "Biuro", true, "", DateTime.Now)));
            Assert.True(cntrl.ZapisanieDanychDoBazy(new KPSlMPracy(1, 2, "<Nazwa zakładu>", false, "", DateTime.Now)));
            cntrl.WczytanieDanychKPSLMPRACYDataSet();

            KPSLMPRACYDataSet ds = cntrl.KPSlMPracyDataSet;
            Assert.Equal("Biuro", ds.MiejscaPracy.Single().Znacznik);
            Assert.Equal("<Nazwa zakładu>", ds.MiejscaPracy.Single().GetZnacznikiRows().Single().Znacznik);

            // usunięcie ostatniego znacznika zdejmuje z danych okna także jego miejsce pracy
            Assert.True(cntrl.UsuniecieZapisu(new KPSlMPracy(1, 2, "<Nazwa zakładu>", false, "", DateTime.Now), null));
            Assert.Empty(ds.Znaczniki);
            Assert.Empty(ds.MiejscaPracy);
        }

        [Fact]
        public void MiejscaPracy_PierwszeMiejsceNaPustymSlowniku_DostajeNumer1()
        {
            CtrlKPSlMPracy cntrl = CtrlKPSlMPracy.DajUchwyt(upr);
            KPSlMPracy pierwsze = cntrl.NowyZapisDoBazy("\"Biuro\"");
            Assert.NotNull(pierwsze);
            Assert.Equal(1, pierwsze.idRodzica);
            Assert.Equal(1, pierwsze.idMPracy);
            Assert.Equal("\"Biuro\"", pierwsze.znacznik);
            // The next new entry gets idRodzica 2, one past the first.
            Assert.Equal(2, cntrl.NowyZapisDoBazy("\"Hala\"").idRodzica);
        }
    }
}
