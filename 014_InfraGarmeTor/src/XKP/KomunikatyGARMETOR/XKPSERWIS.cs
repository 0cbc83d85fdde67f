/*
 * Returns service messages for internal window and event errors, joining a fixed Polish text with
 * the argument. Fixed texts are properties; texts that need a value are methods.
 */
namespace Infra.GarmeTor.XKP.KomunikatyGARMETOR
{
    /// <summary>
    /// Komunikaty serwisowe obszaru XKP: błędy wewnętrzne okien i zdarzeń.
    /// </summary>
    public static class XKPSERWIS
    {
        public static string XKPSERWIS001(string obiekt) { return "Brak obiektu: " + obiekt + "."; }
        public static string XKPSERWIS002(string zdarzenie) { return "Błąd obsługi zdarzenia " + zdarzenie + "."; }
        /// <summary>
        /// uwagi follows after a space only when it is non-empty; otherwise the text ends at the
        /// field's period.
        /// </summary>
        public static string XKPSERWIS003(string pole, string uwagi) { return "Niepoprawna wartość: " + pole + "." + (string.IsNullOrEmpty(uwagi) ? "" : " " + uwagi); }
        public static string XKPSERWIS004(string obiekt) { return "Błąd ogólny okna " + obiekt + "."; }
        public static string XKPSERWIS005 { get { return "Nie udało się ponownie wczytać danych z bazy."; } }
    }
}
