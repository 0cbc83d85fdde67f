namespace Infra.Konfiguracja
{
    /// <summary>
    /// Konfiguracja programu. Przestrzeń nazw, którą pliki wskazują w using.
    /// </summary>
    public static class KonfiguracjaInfra
    {
    }
}
