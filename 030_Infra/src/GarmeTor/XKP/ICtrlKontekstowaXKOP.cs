namespace Infra.GarmeTor.XKP
{
    /// <summary>
    /// Kontroler kontekstowy wyboru osób XKOP: kontekst wyboru (dane i kolekcja okien), wybrana osoba,
    /// cechy firmy i wczytanie listy osób do wyboru.
    /// </summary>
    public interface ICtrlKontekstowaXKOP : ICtrlKontekstowa
    {
        IWyborOsobKontekst WyborOsobKontekst { get; }
        string SymbolXNagObEw { get; }
        WybranaOsobaXKOP WybranaOsoba { get; }
        Infra.GarmeTor.XFirmaCechy XKPFirmaCechy { get; }
        void WczytanieDanychWYBOROSOBDataSet();
        void WczytanieNrEwidWYBOROSOBDataSet(int nrewid);
    }
}
