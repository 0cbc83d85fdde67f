namespace Infra.KP.RaportyZatrudnienia.Model
{
    /// <summary>
    /// Kryterium statystyki raportu przyjęć i zwolnień (PrzyjZwolRaportMiesiecznyWarunki.KryteriumStatystyczne): według
    /// czego raport rozbija ruchy ("w tym") obok wiersza ogólnego; Wszystkie - według każdego z kryteriów, Brak - bez rozbicia.
    /// </summary>
    public enum KryteriaStatystyczneEnum
    {
        Brak,
        RodzajStanowiskaPracy,
        SystemPlacy,
        StanowiskoPracy,
        EmeryciRencisci,
        Mlodociani,
        StopienNiepelnosprawnosci,
        KodWyksztalcenia,
        KodZawodu,
        Wszystkie
    }
}
