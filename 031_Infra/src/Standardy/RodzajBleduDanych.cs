namespace Infra.Standardy
{
    /// <summary>
    /// Rodzaj błędu bazy danych rozpoznany przez TlumaczWyjatkow; Nieznany, gdy wyjątek nie jest żadnym z nich.
    /// </summary>
    public enum RodzajBleduDanych
    {
        Nieznany,
        PowtorzonyKlucz,
        NaruszenieKluczaObcego,
        NaruszenieOgraniczenia
    }
}
