/*
 * Calls the external-interface server object against a real main window after login, and checks
 * that the contractor it selects is returned. The test adds two contractors. It builds FrmInfra
 * and injects a logged-in Infra licence and the rights through private fields. It forces the
 * window handle and registers the form with ExternalInterfaceLocalObject.Init. Uruchom then
 * presses OK in the contractor search window while WybierzKontrahenta runs.
 */
using System.Collections;
using System.Linq;
using System.Reflection;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.Tests.Bazy;
using Infra.Tests.GarmeTor.Kontrahenci;
using Xunit;

namespace Infra.Tests.ExternalConnector
{
    /// <summary>
    /// Strona serwera interfejsu zewnętrznego za logowaniem: ExternalInterfaceLocalObject woła przez Run okna
    /// głównego (FrmInfra, licencja systemu Infra zalogowana, uprawnienia z logowania) funkcję GarmeTor.dll
    /// CntrlInterfejsyZewnetrzne.WybierzKontrahenta, która w oknie szukania ustawia kontrahenta z argumentu.
    /// </summary>
    public class InterfejsZewnetrznyTests : KontrahenciBaza
    {
        [Fact]
        public void WybierzKontrahenta_PrzezRunFrmInfra_DajeSymbolWybranego()
        {
            CntrlXSlKth c = CntrlXSlKth.DajUchwyt(upr);
            c.DopiszInt(Kontrahent("ABC", "ABC sp. z o.o.", "526-000-12-46"), null);
            c.DopiszInt(Kontrahent("XYZ", "XYZ SA", "123-456-32-18"), null);

            BazaTestowa.FolderProgramuJakInfraExe();
            using (FrmInfra frm = new FrmInfra(true, false, "JAN", "x", null, null, null, null, null, null))
            {
                Licencja infra = new Licencja("Infra%1%2099-12-31") { zalogowany = true };
                // licencje and upr are private fields set by reflection. Renaming them makes
                // GetField return null and SetValue throw.
                typeof(FrmInfra).GetField("licencje", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frm, new Hashtable { { "Infra", infra } });
                typeof(FrmInfra).GetField("upr", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frm, upr);
                // Reading Handle creates the window handle before the form is given to Init.
                System.IntPtr uchwyt = frm.Handle;
                ExternalInterfaceLocalObject.Init(18100, frm);
                ExternalInterfaceLocalObject serwer = new ExternalInterfaceLocalObject();
                Assert.True(serwer.isAlive());

                string wynik = null;
                // OK is pressed in the search window so the call below can return the contractor
                // it chose.
                Uruchom<FrmXSlKth>(okno => Kontrolki<InfraForm5Buttons>(okno).First().BtnOk.PerformClick(),
                    () => wynik = serwer.WybierzKontrahenta("K01", "XYZ"));

                Assert.Equal("XYZ", wynik);
                // The licence counter must stay 0 after the call.
                Assert.Equal(0, infra.licznik);
            }
            Assert.Empty(komunikaty);
        }
    }
}
