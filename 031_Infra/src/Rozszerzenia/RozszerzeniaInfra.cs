namespace Infra.Rozszerzenia
{
    /// <summary>
    /// Metody rozszerzające Infra. Przestrzeń nazw, którą pliki wskazują w using.
    /// </summary>
    public static class RozszerzeniaInfra
    {
    }
}
