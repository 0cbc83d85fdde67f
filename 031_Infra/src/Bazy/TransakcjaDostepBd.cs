using System;
using System.Data;

namespace Infra.Bazy
{
    /// <summary>
    /// Scope for a transaction; only the instance that actually opened the transaction commits or
    /// rolls back and closes the connection when disposed.
    /// </summary>
    public class TransakcjaDostepBd : IDisposable
    {
        private DostepBd baza;
        private bool zamykacTransakcje;
        private bool zatwierdzicTransakcje;

        /// <summary>
        /// Tworzy transakcję na bazie danych na rzecz dostępu
        /// </summary>
        /// <param name="baza">Dostęp do bazy danych, na którym ma zostać utworzona transakcja</param>
        public TransakcjaDostepBd(DostepBd baza)
        {
            this.baza = baza;
            baza.OtworzPolaczenie();
            // Whether this scope owns the transaction comes from OtworzTransakcje; nested scopes
            // over the same access leave closing to the outer one.
            zamykacTransakcje = baza.OtworzTransakcje();
        }

        public TransakcjaDostepBd(DostepBd baza, IsolationLevel iso)
        {
            this.baza = baza;
            baza.OtworzPolaczenie();
            zamykacTransakcje = baza.OtworzTransakcje(iso);
        }

        public bool CzyWlasnaTransakcja
        {
            get
            {
                return zamykacTransakcje;
            }
        }
        /// <summary>
        /// Ustawia, że po zamknięciu zakresu, zostanie wykonana komenda Commit
        /// </summary>
        public void ZatwierdzPrzyDispose()
        {
            // Without this call Dispose passes false to ZamknijTransakcje, so the default outcome
            // is not committing.
            zatwierdzicTransakcje = true;
        }

        public void Dispose()
        {
            // A scope that does not own the transaction does nothing on dispose, even if commit
            // was requested.
            if (zamykacTransakcje)
            {
                try
                {
                    baza.ZamknijTransakcje(zatwierdzicTransakcje);
                }
                finally
                {
                    baza.ZamknijPolaczenie();
                }
            }
        }
    }
}
