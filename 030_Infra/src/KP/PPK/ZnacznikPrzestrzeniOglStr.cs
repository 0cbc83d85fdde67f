namespace Infra.KP.OglStr
{
    /// <summary>
    /// Przestrzeń nazw, którą XFirmaCechyPPK wskazuje dyrektywą using, nie biorąc z niej żadnego typu;
    /// ta klasa sprawia, że przestrzeń istnieje w kpnet.dll.
    /// </summary>
    internal static class ZnacznikPrzestrzeni
    {
    }
}
