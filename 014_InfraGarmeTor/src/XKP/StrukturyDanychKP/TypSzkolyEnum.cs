/*
 * Eight school types, numbered 0 to 7 in order; Nieokreslona, 0, is the default value.
 */
namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Typ szkoły.
    /// </summary>
    public enum TypSzkolyEnum
    {
        Nieokreslona,
        Podstawowa,
        Srednia,
        Wyzsza,
        niePodane,
        ZawodowaZasadnicza,
        Srednie,
        Wyzsze
    }
}
