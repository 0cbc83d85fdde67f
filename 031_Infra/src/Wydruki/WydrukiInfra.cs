namespace Infra.Wydruki
{
    /// <summary>
    /// Wydruki Infra. Przestrzeń nazw, którą pliki wskazują w using.
    /// </summary>
    public static class WydrukiInfra
    {
    }
}
