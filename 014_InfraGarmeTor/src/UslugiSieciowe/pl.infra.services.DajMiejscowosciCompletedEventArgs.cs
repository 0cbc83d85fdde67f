/*
 * Carries the outcome of Services.DajMiejscowosciAsync to DajMiejscowosciCompleted handlers: the
 * results array, the error, the cancel flag and the user state.
 */
using System;
using System.ComponentModel;

namespace Infra.GarmeTor.pl.infra.services
{
    /// <summary>Wynik asynchronicznego Services.DajMiejscowosciAsync.</summary>
    public class DajMiejscowosciCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] wyniki;

        internal DajMiejscowosciCompletedEventArgs(object[] wyniki, Exception blad, bool anulowano, object stan)
            : base(blad, anulowano, stan)
        {
            this.wyniki = wyniki;
        }

        /// <summary>Znalezione miejscowości; zgłasza błąd wywołania, jeżeli się nie powiodło.</summary>
        public PodzialAdministracyjny[] Result
        {
            get
            {
                // Throws if the call failed or was cancelled, before the cast runs. This lets
                // wyniki be null on error, as it is when Services reports a missing address.
                RaiseExceptionIfNecessary();
                return (PodzialAdministracyjny[])wyniki[0];
            }
        }
    }
}
