namespace Infra.BazaDanych
{
    /// <summary>
    /// Dostęp do bazy danych (dawna przestrzeń). Przestrzeń nazw, którą pliki wskazują w using.
    /// </summary>
    public static class BazaDanychInfra
    {
    }
}
