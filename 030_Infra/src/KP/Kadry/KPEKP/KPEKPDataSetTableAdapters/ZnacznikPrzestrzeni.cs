namespace Infra.KP.Kadry.KPEKP.KPEKPDataSetTableAdapters
{
    /// <summary>
    /// Przestrzeń nazw, którą pliki modułów wskazują dyrektywą using, nie biorąc z niej żadnego typu;
    /// ta klasa sprawia, że przestrzeń istnieje w bibliotece.
    /// </summary>
    internal static class ZnacznikPrzestrzeni
    {
    }
}
