/*
 * Builds one object source holding factories for the shared, schedule, absence, employment and
 * EInfra data-access classes, and for their controllers and the KPTPowEKPLp controller, then hands
 * it to IoC.
 */
using Infra.Testy.ZrodlaObiektow;
using Infra.KP.Wspolne.DostepDoDanych;
using Infra.KP.Wspolne.Logika;
using Infra.KP.Slowniki.KPTPowEKPLp.Logika;
using Infra.KP.Kadry.KPZATR.Logika;
using Infra.KP.Kadry.KPZATR.DostepDoDanych;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Kadry.KPEKP.DostepDoDanych;
using Infra.KP.Import.EInfra.DostepDoDanych;
using Infra.KP.Import.EInfra.Logika;
using Infra.Testy;

namespace Infra.KP.Konfiguracja
{
    /// <summary>
    /// All services for the "FENLANIX" source are registered here once the user's permissions are known.
    /// </summary>
    [InitUpr]
    public class RejestracjaInstancjiIoC
    {
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            // Taken once, so every data-access factory below captures this same connection object
            // rather than asking the permissions again.
            DostepBd baza = upr1.DajDostepBd();

            var zo = new TworzaceZrodloObiektow();

            // Data-access classes are built from the connection alone; each lambda runs only when
            // the source invokes it, not at registration.
            zo.RejestrujTyp<IKPWspolneDane>(() => new KPWspolneDane(baza));
            zo.RejestrujTyp<IDaneHarmonogramy>(() => new DaneHarmonogramy(baza));
            zo.RejestrujTyp<IDaneAbsencje>(() => new DaneAbsencje(baza));
            zo.RejestrujTyp<IDaneZatrudnienie>(() => new DaneZatrudnienie(baza));

            zo.RejestrujTyp<IEInfraDane>(() => new EInfraDane(baza));

            // Controllers receive the whole permissions object instead, so they can derive their
            // own connection and user details from it.
            zo.RejestrujTyp<ICntrlKPWspolne>(() => new CntrlKPWspolne(upr1));
            zo.RejestrujTyp<ICntrlHarmonogramy>(() => new CntrlHarmonogramy(upr1));
            zo.RejestrujTyp<ICntrlAbsencje>(() => new CntrlAbsencje(upr1));
            zo.RejestrujTyp<ICntrlZatrudnienie>(() => new CntrlZatrudnienie(upr1));
            zo.RejestrujTyp<ICntrlEInfra>(() => new CntrlEInfra(upr1));

            zo.RejestrujTyp<ICntrlKPTPowEKPLp>(() => new CntrlKPTPowEKPLp(upr1));

            // Registering under "FENLANIX" makes these types resolvable through IoC by that source
            // name.
            IoC.DodajZrodloObiektow("FENLANIX", zo);
        }
    }
}
