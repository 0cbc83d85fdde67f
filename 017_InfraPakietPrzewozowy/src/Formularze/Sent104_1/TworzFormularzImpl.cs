/*
 * Builds the SENT_104 cancellation by the sender. The body is just the SENT number, the sender key
 * and the cancellation comment, under a SENT_104 root.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Infra.Bezpieczenstwo;

namespace Infra.PakietPrzewozowy.Formularze.Sent104_1
{
    /// <summary>Tworzy formularz SENT_104 w wersji 1: anulowanie zgłoszenia przez nadawcę.</summary>
    public class TworzFormularzImpl : TworzFormularzSENT
    {
        private readonly PPTransporty transport;

        public TworzFormularzImpl(Uprawnienia upr, PPTransporty transport)
            : base(upr, "SENT_104")
        {
            this.transport = transport;
        }

        protected override IEnumerable<object> Tresc()
        {
            // Each value goes through Tekst, so a null or empty cancellation comment drops
            // Comments. An empty number would leave the number out as well.
            return new object[] { Tekst("SentNumber", transport.numerSENT), Tekst("SenderKey", transport.kluczSENTNadawcy), Tekst("Comments", transport.komentarzAnul) };
        }
    }
}
