namespace Infra.FormatyWydruku.XLB
{
    /// <summary>
    /// Format wydruku XLB. Przestrzeń nazw, którą pliki wskazują w using.
    /// </summary>
    public static class FormatXLB
    {
    }
}
