/*
 * Lists the modes a dictionary window can work in. There are thirty-seven members with no explicit
 * values, so the compiler numbers them 0 to 36 in declaration order and no two share a value.
 */
namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Tryb pracy słownika: pełna obsługa z menu albo pomoc (wybór pozycji).
    /// </summary>
    public enum TrybPracySlownikaEnum
    {
        /// <summary>
        /// PelnaObsluga is 0, the default of an unset field of this type. Inserting or reordering
        /// members shifts the number of every later member.
        /// </summary>
        PelnaObsluga,
        Pomoc,
        PelnaObslugaBezWyboru,
        Odczyt,
        PrzegladRozszerzonyPobieranie,
        Przegladanie,
        WyborPozycji,
        DostepPelnyBezObslugi,
        DostepOgraniczeniePozycjiNieobslugiwanychWybrana,
        DostepOgraniczeniePozycjiNieobslugiwanych,
        Pelny,
        BezPelnejObslugi,
        PelnyWywolanyZPomocy,
        Pelna,
        PomocZPelnaObsluga,
        TrybPracySlownikaPSK_polna,
        TrybPracySlownikaPSK_pomoc,
        TrybPracySlownikaPSK_polna_pomoc,
        KP_MenuKadry,
        KP_MenuSlowniki,
        Praca,
        etpsSlownikKadry,
        etpsSlownikKadryPomoc,
        etpsSlwonikKadryPomocZPelnaObsluga,
        WybranieSlownika,
        EdycjaSlownikow,
        Modyfikacja,
        WyborZeSlownika,
        WybierzReturn,
        Wybor,
        WyborModalny,
        admin,
        pomocnik,
        ZwykłaPraca,
        WybranieOsobDlaInnychModułow,
        ZaznaczanieListy,
        WybieranieElementu
    }
}
