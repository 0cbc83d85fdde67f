namespace Infra.KP.PrzetwarzanieSeryjne.Model
{
    /// <summary>
    /// Klasa zawiera rozszerzenie funkcja do pobrania opisu dla opcji wydruku umow.
    /// </summary>
    public static class OpcjaDrukuUmowyExtension
    {
        /// <summary>
        /// Zwraca opis dla wskazanej opcji wydruku umow.
        /// </summary>
        /// <param name="opcja">Opcja wydruku.</param>
        /// <returns>Opis opcji wydruku umow.</returns>
        public static string DajOpis(this OpcjaDrukuUmowyEnum opcja)
        {
            // Every enum value shown here has a text; a value added to OpcjaDrukuUmowyEnum without
            // a case here makes this throw rather than return an empty description.
            switch (opcja)
            {
                case OpcjaDrukuUmowyEnum.TylkoNowe:
                    return "Twórz tylko nowe dokumenty z wybranego okresu";
                case OpcjaDrukuUmowyEnum.Zaakceptowane:
                    return "Drukuj wszystkie dokumenty zaakceptowane z wybranego okresu";
                case OpcjaDrukuUmowyEnum.Niezaakceptowane:
                    return "Drukuj wszystkie dokumenty niezaakceptowane z wybranego okresu";
                default:
                    // The message carries the enum name so an unmapped option can be identified
                    // from the exception alone.
                    throw new System.ArgumentException(string.Concat("Niezdefiniowany opis dla opcji wydruku: ", opcja.ToString()));
            }
        }
    }
}
