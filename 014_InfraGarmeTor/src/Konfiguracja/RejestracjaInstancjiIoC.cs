/*
 * Maps this module's interfaces to concrete classes in a factory source and adds that source to
 * the ServiceLocator under one key, so other code can request the interfaces without naming the
 * classes.
 */
using Infra.GarmeTor.Kalendarze.Logika;
using Infra.Bezpieczenstwo;
using Infra.Standardy.Pola;
using Infra.Standardy.Slowniki;
using Infra.Bazy;
using Infra.Testy;
using Infra.Testy.ZrodlaObiektow;
using Infra.Testy.Komponenty;
using Infra.Formy;
using Infra.Formy.Testy;
using Infra.Typy.Testy;
using Infra.GarmeTor.EInfra.Uzytkowe;
using Infra.GarmeTor.Kalendarze.DostepDoDanych;
using Infra.GarmeTor.XKP.Kalendarze.DostepDoDanych;
using Infra.GarmeTor.XKP.Kalendarze.Logika;
using Infra.GarmeTor.XKP.Wspolne.DostepDoDanych;
using Infra.GarmeTor.Wspolne;
using Infra.GarmeTor.XKP.Wspolne;

namespace Infra.GarmeTor.Konfiguracja
{
    [InitUpr]
    public class RejestracjaInstancjiIoC
    {
        /// <summary>
        /// Registers the factories this module serves under the "GarmeTor" key. Each lambda runs
        /// later, when an object is requested, so they capture the connection and permissions
        /// passed in here.
        /// </summary>
        public static void SetUprawnienia(Uprawnienia upr1)
        {

            // The connection is taken once, here; every data object the factories build later
            // shares this same DostepBd instance.
            DostepBd baza = upr1.DajDostepBd();
            var tzo = new TworzaceZrodloObiektow();

            tzo.RejestrujTyp<IDaneWspolne>(() => new DaneWspolne(baza));
            tzo.RejestrujTyp<IDaneKalendarze>(() => new Infra.GarmeTor.XKP.Kalendarze.DostepDoDanych.DaneKalendarze(baza));
            // Controllers receive the permissions object itself rather than the connection.
            tzo.RejestrujTyp<ICntrlXSlowOperator>(() => new CntrlXSlowOperator(upr1));
            tzo.RejestrujTyp<ICntrlKalendarze>(() => new CntrlKalendarze(upr1));
            // Needs no arguments because it reads the authorization key itself each time it is
            // used.
            tzo.RejestrujTyp<ICntrlEInfraUzytkowe>(() => new CntrlEInfraUzytkowe());
            tzo.RejestrujTyp<ITransakcjaBD>(() => new TransakcjaBDDostepBd(baza));
            ServiceLocator.DodajZrodloObiektow("GarmeTor", tzo);
        }
    }
}
