using System.Windows.Forms;

namespace Infra.GarmeTor.XKP
{
    /// <summary>
    /// Kontekst wyboru osób: symbol ewidencji, dane wyboru, ich źródło powiązania i kolekcja wywołań
    /// okien edycji.
    /// </summary>
    public interface IWyborOsobKontekst
    {
        string SymbolXNagObEw { get; }
        IWYBOROSOBDataSet WyborOsobDataSet { get; }
        BindingSource WyborOsobBindingSource { get; }
        IWywolaniaOkienKolekcja WywolaniaOkienWyborOsob { get; set; }
    }
}
