namespace Infra.Daty
{
    /// <summary>
    /// Operacje na datach. Przestrzeń nazw, którą pliki wskazują w using.
    /// </summary>
    public static class DatyInfra
    {
    }
}
