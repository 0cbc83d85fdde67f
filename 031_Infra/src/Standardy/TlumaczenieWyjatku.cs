namespace Infra.Standardy
{
    /// <summary>
    /// Wynik TlumaczWyjatkow.DajTlumaczenie: rodzaj błędu, komunikat dla użytkownika i tabele, których dotyczy.
    /// </summary>
    public class TlumaczenieWyjatku
    {
        public RodzajBleduDanych RodzajBledu { get; set; }
        public string Wiadomosc { get; set; }
        public string TabelaGlowna { get; set; }
        public string TabelaPowiazana { get; set; }
    }
}
