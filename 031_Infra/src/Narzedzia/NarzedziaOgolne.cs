namespace Narzedzia
{
    /// <summary>
    /// Narzędzia ogólne. Przestrzeń nazw, którą pliki wskazują w using.
    /// </summary>
    public static class NarzedziaOgolne
    {
    }
}
