namespace Infra.GarmeTor.Infrastruktura
{
    /// <summary>
    /// Przestrzeń nazw, którą pliki kpnet.dll (WierszListaKasowa) nazywają aliasem using, nie biorąc z niej
    /// żadnego typu; ta klasa sprawia, że przestrzeń istnieje w GarmeTor.dll.
    /// </summary>
    internal static class ZnacznikPrzestrzeni
    {
    }
}
