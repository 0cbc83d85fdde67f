namespace Infra.KP.PPK.PlikiWymiany.Wspolne
{
    /// <summary>
    /// Przestrzeń nazw, którą sekcjaNumeruPPK wskazuje dyrektywą using, nie biorąc z niej żadnego typu; ta klasa
    /// sprawia, że przestrzeń istnieje w kpnet.dll także wtedy, gdy jej klasa Dane jeszcze się nie kompiluje.
    /// </summary>
    internal static class ZnacznikPrzestrzeni
    {
    }
}
