namespace Narzedzia.Drukowanie
{
    /// <summary>
    /// Obsługa drukarek. Przestrzeń nazw, którą pliki wskazują w using.
    /// </summary>
    public static class DrukowanieNarzedzia
    {
    }
}
