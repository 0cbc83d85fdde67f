/*
 * Three WymiarCzasuHMS values that the constructor sets to WymiarCzasuHMS.Zero, so they start from
 * that explicit zero rather than from whatever the type's default would be.
 */
using Infra.Typy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Kadry.KPEKP.Model
{
    public class WskaznikiOdbioruWolnego
    {
        public WskaznikiOdbioruWolnego()
        {
            GodzNadlNierozliczone = WymiarCzasuHMS.Zero;
            GodzNadlNierozliczonePrzel15 = WymiarCzasuHMS.Zero;
            GodzWolneDoOdebrania = WymiarCzasuHMS.Zero;
        }

        public WymiarCzasuHMS GodzNadlNierozliczone { get; set; }
        public WymiarCzasuHMS GodzNadlNierozliczonePrzel15 { get; set; }
        public WymiarCzasuHMS GodzWolneDoOdebrania { get; set; }
    }
}
