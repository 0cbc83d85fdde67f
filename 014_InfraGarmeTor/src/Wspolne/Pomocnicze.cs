using Infra.Standardy;
using Infra.Typy;
using Infra.Narzedzia;

namespace Infra.GarmeTor.Wspolne
{
    /// <summary>
    /// Every helper does nothing when the reporter is null.
    /// </summary>
    public class Pomocnicze
    {
        /// <summary>
        /// Przekazuje informację do reportera o możliwości raportowanie i anulowaniu pracy.
        /// Jeżeli operacja anulowana jest zgłaszana odpowiedni wyjątek. Jeżeli reporter jest
        /// nullem nie jest wykonywana żadna operacja.
        /// </summary>
        public static void RaportujPostepu(IRaportPostepu reporter)
        {
			RaportujPostepu(reporter, 1);
        }

        /// <summary>
        /// Przekazuje informację do reportera o możliwości raportowanie i anulowaniu pracy.
        /// Jeżeli operacja anulowana jest zgłaszana odpowiedni wyjątek. Jeżeli reporter jest
        /// nullem nie jest wykonywana żadna operacja.
        /// </summary>
        public static void RaportujPostepu(IRaportPostepu reporter, int kroki)
        {
            if (reporter != null)
            {
                // Cancellation is checked before reporting, so a cancelled job throws
                // AnulujException without the step being counted.
                SprawdzAnuluj(reporter);
                reporter.RaportPostep(kroki);
            }
        }
		
        public static void RaportujWiadomosc(IRaportPostepu reporter, string wiadomosc)
        {
            if (reporter != null)
            {
                SprawdzAnuluj(reporter);
                reporter.RaportWiadomosc(wiadomosc);
            }
        }

		/// <summary>
		/// The start and end reports do not check cancellation.
		/// </summary>
		public static void RaportPoczatekPracy(IRaportPostepu reporter, int liczbaKrokow)
		{
			if (reporter != null)
			{
				reporter.RaportPoczatekPracy(liczbaKrokow);
			}
		}

        public static void RaportKoniecPracy(IRaportPostepu reporter)
        {
            if (reporter != null)
                reporter.RaportKoniecPracy();
        }

        /// <summary>
        /// Sprawdza czy operacja została anulowana przez reportera. Jeżeli tak zgłaszania jest odpowiedni wyjątek. Jeżeli reporter jest nullem nie jest wykonywana żadna operacja.
        /// </summary>
        public static void SprawdzAnuluj(IRaportPostepu reporter)
        {
            if ((reporter != null) && (reporter.CzyAnulowano()))
                throw new AnulujException();
        }
    }
}
