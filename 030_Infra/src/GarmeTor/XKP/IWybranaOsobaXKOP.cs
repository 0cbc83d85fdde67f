using System.Data;

namespace Infra.GarmeTor.XKP
{
    /// <summary>
    /// Osoba aktualnie wybrana przez operatora spośród osób wybranych do edycji.
    /// </summary>
    public interface IWybranaOsobaXKOP
    {
        int LiczbaWybranychOsob { get; }
        void InicjowanieKolekcjiWybranychOsob(DataTable wybraneosobyDataTable);
        int NrEwid { get; set; }
        string SymbolXNagObEw { get; }
        string Sort { get; }
        WybranaOsobaAbstractXKOP WyborOsobyIndeks(int indeks, bool x);
        event System.EventHandler ZmianaOsoby;
    }
}
