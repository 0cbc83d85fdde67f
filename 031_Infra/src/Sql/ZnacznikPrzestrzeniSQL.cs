namespace Infra.SQL
{
    /// <summary>
    /// Przestrzeń nazw, którą pliki modułów wskazują dyrektywą using, nie biorąc z niej żadnego typu;
    /// ta klasa sprawia, że przestrzeń istnieje w bibliotece. Leży w folderze Sql, bo Infra.SQL i Infra.Sql
    /// różnią się tylko wielkością liter (dwa foldery SQL i Sql zlałyby się w jeden na Windows).
    /// </summary>
    internal static class ZnacznikPrzestrzeniSQL
    {
    }
}
