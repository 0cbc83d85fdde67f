/*
 * Values run in declaration order, from 0 (brak) to 4 (orzeczenieDo16RZ).
 */
namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Stopień niepełnosprawności.
    /// </summary>
    public enum NiepelnosprawnoscEnum
    {
        brak,
        lekki,
        umiarkowany,
        znaczny,
        orzeczenieDo16RZ
    }
}
