namespace Wydruki.Funkcje
{
    /// <summary>
    /// Funkcje wydruków. Przestrzeń nazw, którą pliki wskazują w using.
    /// </summary>
    public static class FunkcjeWydrukow
    {
    }
}
