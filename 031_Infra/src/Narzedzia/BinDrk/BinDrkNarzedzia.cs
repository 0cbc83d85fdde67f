namespace Narzedzia.BinDrk
{
    /// <summary>
    /// Wydruki binarne na drukarki znakowe. Przestrzeń nazw, którą pliki wskazują w using.
    /// </summary>
    public static class BinDrkNarzedzia
    {
    }
}
