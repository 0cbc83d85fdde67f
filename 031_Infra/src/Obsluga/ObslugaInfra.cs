namespace Infra.Obsluga
{
    /// <summary>
    /// Obsługa (dawna przestrzeń). Przestrzeń nazw, którą pliki wskazują w using.
    /// </summary>
    public static class ObslugaInfra
    {
    }
}
