/*
 * Lists 15 separate members, numbered 0 to 14 in declaration order.
 */
namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Tryb pracy okna edycji: dopisanie, modyfikacja, przeglądanie.
    /// </summary>
    public enum TrybPracyDopiszModyfikujEnum
    {
        Dopisz,
        Modyfikuj,
        Przegladanie,
        Dopisuj,
        Dopisywanie,
        /// <summary>
        /// dopisz (5) and modyfikuj (6) are not aliases of Dopisz (0) and Modyfikuj (1).
        /// </summary>
        dopisz,
        modyfikuj,
        TrybDopisz,
        TrybModyfikacja,
        MODYFIKUJ,
        Modyfikacja,
        OdczytZapis,
        Dodaj,
        DopiszNowy,
        NaDataDodawanePowyzej
    }
}
