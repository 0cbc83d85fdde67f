namespace Infra.Frameworki
{
    /// <summary>
    /// Frameworki pomocnicze. Przestrzeń nazw, którą pliki wskazują w using.
    /// </summary>
    public static class FrameworkiInfra
    {
    }
}
