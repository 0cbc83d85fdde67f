namespace Narzedzia.Slowniki
{
    /// <summary>
    /// Słowniki narzędziowe. Przestrzeń nazw, którą pliki wskazują w using.
    /// </summary>
    public static class SlownikiNarzedzia
    {
    }
}
