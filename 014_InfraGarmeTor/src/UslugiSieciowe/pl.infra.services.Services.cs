/*
 * SOAP client that looks up places by name prefix or by postal code, with the endpoint read from
 * application settings. Both synchronous calls check the address first and throw
 * InvalidOperationException when it is empty. The asynchronous call reports that same error
 * through DajMiejscowosciCompleted instead, so its callers see failures only in the event. Async
 * results pass from InvokeAsync to a cached callback, which wraps them in
 * DajMiejscowosciCompletedEventArgs.
 */
using System;
using System.Configuration;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace Infra.GarmeTor.pl.infra.services
{
    /// <summary>
    /// Klient usługi sieciowej podziału administracyjnego (SOAP): miejscowości z gminą, powiatem
    /// i województwem po nazwie albo kodzie pocztowym. Adres usługi podaje ustawienie aplikacji
    /// "pl.infra.services.Services"; bez niego wywołanie zgłasza błąd.
    /// </summary>
    [WebServiceBinding(Name = "ServicesSoap", Namespace = PrzestrzenUslugi)]
    public class Services : SoapHttpClientProtocol
    {
        internal const string PrzestrzenUslugi = "http://tempuri.org/";
        private const string Ustawienie = "pl.infra.services.Services";
        /// <summary>
        /// Created on the first async call and reused after that; it relays InvokeAsync completion
        /// to the event.
        /// </summary>
        private SendOrPostCallback dajMiejscowosciGotowe;

        public Services()
        {
            // A missing setting leaves Url null, and nothing fails until a call is made.
            Url = ConfigurationManager.AppSettings[Ustawienie];
        }

        public event DajMiejscowosciCompletedEventHandler DajMiejscowosciCompleted;

        private void SprawdzAdres()
        {
            if (string.IsNullOrEmpty(Url))
                throw new InvalidOperationException("Nie ustawiono adresu usługi podziału administracyjnego (ustawienie " + Ustawienie + ").");
        }

        /// <summary>Miejscowości, których nazwa zaczyna się od podanego tekstu.</summary>
        [SoapDocumentMethod(PrzestrzenUslugi + "DajMiejscowosci", RequestNamespace = PrzestrzenUslugi, ResponseNamespace = PrzestrzenUslugi,
            Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public PodzialAdministracyjny[] DajMiejscowosci(string nazwa)
        {
            SprawdzAdres();
            // Invoke returns the response parts, and element 0 is the method's return value.
            return (PodzialAdministracyjny[])Invoke("DajMiejscowosci", new object[] { nazwa })[0];
        }

        /// <summary>DajMiejscowosci w tle; wynik przychodzi zdarzeniem DajMiejscowosciCompleted w wątku wywołującego.</summary>
        public void DajMiejscowosciAsync(string nazwa)
        {
            if (dajMiejscowosciGotowe == null)
                dajMiejscowosciGotowe = delegate(object arg)
                {
                    InvokeCompletedEventArgs e = (InvokeCompletedEventArgs)arg;
                    // The event is raised only when a handler is attached; with none, the results
                    // are dropped.
                    if (DajMiejscowosciCompleted != null)
                        DajMiejscowosciCompleted(this, new DajMiejscowosciCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
                };
            if (string.IsNullOrEmpty(Url))
            {
                // There may be no current context outside a UI thread. The base
                // SynchronizationContext then posts to the thread pool, so the event still arrives
                // asynchronously, as it does for a real call.
                SynchronizationContext kontekst = SynchronizationContext.Current ?? new SynchronizationContext();
                Exception blad = new InvalidOperationException("Nie ustawiono adresu usługi podziału administracyjnego (ustawienie " + Ustawienie + ").");
                // Posting instead of raising directly keeps the handler from running inside
                // DajMiejscowosciAsync. The null results pass to the event args, whose Result
                // throws the stored error.
                kontekst.Post(delegate
                {
                    if (DajMiejscowosciCompleted != null)
                        DajMiejscowosciCompleted(this, new DajMiejscowosciCompletedEventArgs(null, blad, false, null));
                }, null);
                return;
            }
            // Completion comes back through dajMiejscowosciGotowe with a null user state.
            InvokeAsync("DajMiejscowosci", new object[] { nazwa }, dajMiejscowosciGotowe, null);
        }

        /// <summary>Miejscowości o podanym kodzie pocztowym.</summary>
        [SoapDocumentMethod(PrzestrzenUslugi + "DajPodzialAdministracyjnyDlaKoduPocztowego", RequestNamespace = PrzestrzenUslugi,
            ResponseNamespace = PrzestrzenUslugi, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public PodzialAdministracyjny[] DajPodzialAdministracyjnyDlaKoduPocztowego(string kodPocztowy)
        {
            SprawdzAdres();
            return (PodzialAdministracyjny[])Invoke("DajPodzialAdministracyjnyDlaKoduPocztowego", new object[] { kodPocztowy })[0];
        }
    }
}
