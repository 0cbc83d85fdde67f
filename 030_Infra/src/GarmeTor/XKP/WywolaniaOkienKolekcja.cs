/*
 * Abstract base for a collection of menu entries keyed by entry id; derived classes supply adding,
 * counting, enumeration and lookup, and InicjowanieObiektu enumerates Values to build menu items.
 */
namespace Infra.GarmeTor.XKP
{
    using System.Collections.Generic;

    #region WywolaniaOkienKolekcja
    public abstract class WywolaniaOkienKolekcja : IWywolaniaOkienKolekcja
    {
        public abstract void Add(IWywolaniaOkienElementKolekcji elementkolekcji);

        public abstract int Count { get;}

        public abstract IEnumerable<IWywolaniaOkienElementKolekcji> Values { get;}
        
        public abstract IWywolaniaOkienElementKolekcji this[string idelementkolekcji] { get;}
    }
    #endregion WywolaniaOkienKolekcja
}
