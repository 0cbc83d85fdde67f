/*
 * Header naming a company subject, looked up in the current company period; when no record is
 * found, the description stays empty.
 */
namespace Infra.GarmeTor
{
    /// <summary>Nagłówek okien danych właściciela: Podmiot firmy.</summary>
    public class CtrXFirmaCechy : CtrNaglowekWlasciciela
    {
        public CtrXFirmaCechy(string sySlow, string syPodm)
            : base("Podmiot firmy:")
        {
            XFirmaCechy f = XFirmaCechy.DajObiekt(CntrlXOkresy.okresFirmy.okresO, sySlow, syPodm);
            if (f != null)
                Pokaz(syPodm, f.naSkrFirmy, f.idMiejscowosc);
        }
    }
}
