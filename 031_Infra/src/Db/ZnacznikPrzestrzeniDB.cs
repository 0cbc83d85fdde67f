namespace Infra.DB
{
    /// <summary>
    /// Przestrzeń nazw, którą pliki modułów wskazują dyrektywą using, nie biorąc z niej żadnego typu;
    /// ta klasa sprawia, że przestrzeń istnieje w bibliotece. Leży w folderze Db, bo Infra.DB i Infra.Db
    /// różnią się tylko wielkością liter (dwa foldery DB i Db zlałyby się w jeden na Windows).
    /// </summary>
    internal static class ZnacznikPrzestrzeniDB
    {
    }
}
