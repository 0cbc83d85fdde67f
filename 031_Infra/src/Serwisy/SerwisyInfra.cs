namespace Infra.Serwisy
{
    /// <summary>
    /// Serwisy Infra. Przestrzeń nazw, którą pliki wskazują w using.
    /// </summary>
    public static class SerwisyInfra
    {
    }
}
