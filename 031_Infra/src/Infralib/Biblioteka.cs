namespace Infralib
{
    /// <summary>
    /// Biblioteka Infralib. Przestrzeń nazw, którą pliki wskazują w using.
    /// </summary>
    public static class Biblioteka
    {
    }
}
