/*
 * Builds the SENT_400 query for the current state of a notification. Only the SENT number and one
 * key are sent, both taken from the constructor rather than from a transport entity.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Infra.Bezpieczenstwo;

namespace Infra.PakietPrzewozowy.Formularze.Sent400_1
{
    /// <summary>Tworzy formularz SENT_400 w wersji 1: zapytanie o aktualny stan zgłoszenia.</summary>
    public class TworzFormularzImpl : TworzFormularzSENT
    {
        private readonly string numerSent, kluczSent;

        public TworzFormularzImpl(Uprawnienia upr, string numerSent, string kluczSent)
            : base(upr, "SENT_400")
        {
            this.numerSent = numerSent;
            this.kluczSent = kluczSent;
        }

        protected override IEnumerable<object> Tresc()
        {
            // The key goes into a single Key element, unlike the per-party KeyNumber used
            // elsewhere. Tekst drops either element when its value is null or empty.
            return new object[] { Tekst("SentNumber", numerSent), Tekst("Key", kluczSent) };
        }
    }
}
