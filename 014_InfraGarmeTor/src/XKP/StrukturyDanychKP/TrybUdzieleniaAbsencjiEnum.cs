/*
 * Ten absence-granting modes, numbered 0 to 9 in order; Nieokreslony, 0, is the default value.
 */
namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Tryb udzielenia absencji.
    /// </summary>
    public enum TrybUdzieleniaAbsencjiEnum
    {
        Nieokreslony,
        Plan,
        Wniosek,
        Zadanie,
        Oddelegowanie,
        EZLA,
        Pusty,
        Grupowo,
        NaZadanie,
        Ilosc
    }
}
