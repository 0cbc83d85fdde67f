namespace Infra.BD
{
    /// <summary>
    /// Dostęp do bazy (dawna przestrzeń). Przestrzeń nazw, którą pliki wskazują w using.
    /// </summary>
    public static class BDInfra
    {
    }
}
