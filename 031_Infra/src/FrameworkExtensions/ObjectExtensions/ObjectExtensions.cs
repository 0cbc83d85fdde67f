namespace Infra.FrameworkExtensions.ObjectExtensions
{
    /// <summary>
    /// Rozszerzenia obiektów. Przestrzeń nazw, którą pliki wskazują w using.
    /// </summary>
    public static class ObjectExtensions
    {
    }
}
