namespace Wydruki.Okienka
{
    /// <summary>
    /// Okienka wydruków. Przestrzeń nazw, którą pliki wskazują w using.
    /// </summary>
    public static class OkienkaWydrukow
    {
    }
}
