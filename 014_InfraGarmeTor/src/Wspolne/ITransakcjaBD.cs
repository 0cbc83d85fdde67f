using System;

namespace Infra.GarmeTor.Wspolne
{
    /// <summary>
    /// Zakres transakcji na bazie danych, pobierany z IoC (TransakcjaBDDostepBd): po wyjściu z using
    /// transakcja jest zatwierdzana, jeżeli wcześniej wywołano ZatwierdzPrzyDispose, inaczej wycofywana.
    /// </summary>
    public interface ITransakcjaBD : IDisposable
    {
        /// <summary>Ustawia, że po zamknięciu zakresu zostanie wykonany Commit.</summary>
        void ZatwierdzPrzyDispose();

        /// <summary>true, gdy ten zakres otworzył transakcję (a nie zagnieżdżony w innym).</summary>
        bool CzyWlasnaTransakcja { get; }
    }
}
