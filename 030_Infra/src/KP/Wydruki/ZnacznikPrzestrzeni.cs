namespace Infra.KP.Wydruki
{
    /// <summary>
    /// Przestrzeń nazw, którą pliki modułu wskazują dyrektywą using, nie biorąc z niej żadnego typu;
    /// ta klasa sprawia, że przestrzeń istnieje w bibliotece.
    /// </summary>
    internal static class ZnacznikPrzestrzeni
    {
    }
}
