namespace Kasa
{
    /// <summary>
    /// Przestrzeń nazw kasy, którą pliki modułu Faktura wskazują dyrektywą using, nie biorąc z niej żadnego
    /// typu (klasy kasy są w Infra.Kasa); ta klasa sprawia, że przestrzeń istnieje w Kasa.dll.
    /// </summary>
    internal static class ZnacznikPrzestrzeni
    {
    }
}

namespace Kasa.Model
{
    /// <summary>
    /// Przestrzeń modelu kasy, którą raport sprzedaży gazet (UtworzROBa714) wskazuje dyrektywą using, nie
    /// biorąc z niej żadnego typu; ta klasa sprawia, że przestrzeń istnieje w Kasa.dll.
    /// </summary>
    internal static class ZnacznikPrzestrzeni
    {
    }
}
