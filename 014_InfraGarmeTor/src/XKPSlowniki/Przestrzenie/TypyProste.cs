namespace TypyProste
{
    /// <summary>
    /// Przestrzeń nazw, którą plik KPLimityViewDopiszL wskazuje dyrektywą using, nie biorąc z niej żadnego typu;
    /// ta klasa sprawia, że przestrzeń istnieje w bibliotece.
    /// </summary>
    internal static class ZnacznikPrzestrzeni
    {
    }
}
