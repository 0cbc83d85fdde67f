/*
 * Pairs a WymiarEtatu value with the PrzedzialCzasu period given as Okres.
 */
using Infra.Typy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Wspolne.Model
{
    public class WymiarEtatuOkres
    {
        public WymiarEtatu WymiarEtatu { get; set; }

        public PrzedzialCzasu Okres { get; set; }
    }
}
