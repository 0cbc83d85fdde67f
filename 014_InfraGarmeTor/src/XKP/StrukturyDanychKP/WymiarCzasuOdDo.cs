/*
 * Pairs two WymiarCzasuHMS values, OdGodziny and DoGodziny, without checking their order.
 */
namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    public struct WymiarCzasuOdDo
    {
        public WymiarCzasuHMS OdGodziny { get; set; }
        public WymiarCzasuHMS DoGodziny { get; set; }
    }
}
