namespace Infra.Standardy.KatalogKth
{
    /// <summary>
    /// Pozycja katalogu kontrahentów (kontrahent, osoba lub analityka jako kontrahent) do wyboru
    /// i wyszukiwania. Pola *Upper to kopie wielkimi literami do porównań bez rozróżniania wielkości.
    /// </summary>
    public class Kontrahent
    {
        public string SySlow { get; set; }
        public string SySlowUpper { get; set; }
        public string SyKth { get; set; }
        public string SyKthUpper { get; set; }
        public string NIP { get; set; }
        public string NazwaSkr { get; set; }
        public string NazwaSkrUpper { get; set; }
        public string NazwaPelna { get; set; }
        public string NazwaPelnaUpper { get; set; }
        public string Adres { get; set; }
        public string AdresUpper { get; set; }
        public string AdresyEMail { get; set; }
        public string AdresyEMailUpper { get; set; }

        /// <summary>"symbol - nazwa skrócona".</summary>
        public override string ToString()
        {
            return string.IsNullOrEmpty(NazwaSkr) ? SyKth : SyKth + " - " + NazwaSkr;
        }
    }
}
