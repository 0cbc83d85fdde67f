/*
 * Opens cash-report handling from the FK side. A controller built with the caller's permissions,
 * directly or through DajUchwyt, passes them to a new CntrlObslugaKas in PokazRaporty and opens
 * its FK dictionary view.
 */
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;



namespace Infra.Kasa
{
    [Formy.DbVersion(2, 82)]
    [InfraExecutable("NFK", "NFK - obsługa kasy")]
    public class CntrlObslugaKasDlaFK
    {
        Uprawnienia upr;

        public CntrlObslugaKasDlaFK(Uprawnienia pUpr)
        {
            this.upr = pUpr;
        }

        public static CntrlObslugaKasDlaFK DajUchwyt(Uprawnienia pUpr)
        {
            return new CntrlObslugaKasDlaFK(pUpr);
        }

        
        [InfraExecutable("NFK", "FK: Obsługa i dekretacja raportów kasowych")]
        [InfraPerm("FK", "OBS", "OBSLUGADOWODOW")]
        public void PokazRaporty()
        {   
            CntrlObslugaKas obs = new CntrlObslugaKas(upr);
            obs.PokazSlownikDlaFK();
        }
        

    }
}
