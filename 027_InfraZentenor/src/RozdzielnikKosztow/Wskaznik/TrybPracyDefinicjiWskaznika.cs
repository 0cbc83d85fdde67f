namespace Infra.Zentenor.RozdzielnikKosztow.Wskaznik
{
    /// <summary>Dla czego okno wskaźników rozdzielnika kosztów je definiuje: amortyzacji albo polis.</summary>
    public enum TrybPracyDefinicjiWskaznika
    {
        Amortyzacja,
        Polisy
    }
}
