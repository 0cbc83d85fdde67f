namespace Infra.GarmeTor.XKP
{
    using System.Collections.Generic;

    /// <summary>
    /// Kolekcja wywołań okien (pozycji menu otwierających okna edycji), wg identyfikatora pozycji.
    /// </summary>
    public interface IWywolaniaOkienKolekcja
    {
        void Add(IWywolaniaOkienElementKolekcji elementkolekcji);
        int Count { get; }
        IEnumerable<IWywolaniaOkienElementKolekcji> Values { get; }
        IWywolaniaOkienElementKolekcji this[string idelementkolekcji] { get; }
    }
}
