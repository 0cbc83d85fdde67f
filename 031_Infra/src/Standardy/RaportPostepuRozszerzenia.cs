/*
 * Extension methods that forward progress calls to an IRaportPostepu only when the receiver is not
 * null, so callers can pass a null reporter and call them without checks. SprawdzAnulujEx turns a
 * cancellation request into an AnulujException.
 */
using Infra.Typy;

namespace Infra.Standardy
{
    /// <summary>
    /// Wywołania IRaportPostepu bezpieczne dla braku odbiorcy: przy reporter == null nic nie robią.
    /// </summary>
    public static class RaportPostepuRozszerzenia
    {
        public static void RaportPoczatekPracyEx(this IRaportPostepu reporter, int liczbaKrokow)
        {
            if (reporter != null)
                reporter.RaportPoczatekPracy(liczbaKrokow);
        }

        public static void RaportPostepEx(this IRaportPostepu reporter, int kroki)
        {
            if (reporter != null)
                reporter.RaportPostep(kroki);
        }

        public static void RaportWiadomoscEx(this IRaportPostepu reporter, string wiadomosc)
        {
            if (reporter != null)
                reporter.RaportWiadomosc(wiadomosc);
        }

        /// <summary>Zgłasza AnulujException, jeżeli użytkownik zażądał przerwania pracy.</summary>
        public static void SprawdzAnulujEx(this IRaportPostepu reporter)
        {
            // A null reporter never cancels. Otherwise the exception unwinds the caller's work, so
            // code after this call runs only when no cancellation was requested.
            if (reporter != null && reporter.CzyAnulowano())
                throw new AnulujException();
        }

        public static void RaportKoniecPracyEx(this IRaportPostepu reporter)
        {
            if (reporter != null)
                reporter.RaportKoniecPracy();
        }
    }
}
