namespace OKRESOklKlient
{
    /// <summary>
    /// Przestrzeń nazw, którą KASARodzajeDok wskazuje dyrektywą using, nie biorąc z niej żadnego typu;
    /// ta klasa sprawia, że przestrzeń istnieje w module.
    /// </summary>
    internal static class ZnacznikPrzestrzeni
    {
    }
}
