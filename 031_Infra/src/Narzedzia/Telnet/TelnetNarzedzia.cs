namespace Narzedzia.Telnet
{
    /// <summary>
    /// Drukowanie przez telnet. Przestrzeń nazw, którą pliki wskazują w using.
    /// </summary>
    public static class TelnetNarzedzia
    {
    }
}
