namespace Infra.Konwersje
{
    /// <summary>
    /// Zamiana polskich liter ze strony Windows-1250 na ISO 8859-2 (Latin-2). Wynik zapisany w stronie
    /// Windows-1250 daje bajty ISO 8859-2; różnią się tylko ą, ś, ź i ich wielkie litery.
    /// </summary>
    public static class Latin
    {
        private const string Polskie = "ąśźĄŚŹ";
        private static readonly byte[] KodyLatin2 = { 0xB1, 0xB6, 0xBC, 0xA1, 0xA6, 0xAC };

        public static string WinToLat(string tekst)
        {
            return StronaKodowa.Zamien(tekst, Polskie, KodyLatin2);
        }
    }
}
