/*
 * Builds the SENT_101 update of an existing notification. Tresc puts the SENT number and sender
 * key in front of the same party, loading and goods elements that SENT_100 uses. TworzFormularz
 * then wraps the list in a SENT_101 root.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Infra.Bezpieczenstwo;

namespace Infra.PakietPrzewozowy.Formularze.Sent101_1
{
    /// <summary>Tworzy formularz SENT_101 w wersji 1: aktualizacja zgłoszenia przez nadawcę (numer SENT i klucz nadawcy).</summary>
    public class TworzFormularzImpl : TworzFormularzSENT
    {
        private readonly PPTransporty transport;
        private readonly PPPodmioty nadawca, odbiorca;
        private readonly PPAdresy nadawcaAdres, odbiorcaAdres, adresZaladunku;

        public TworzFormularzImpl(Uprawnienia upr, PPTransporty transport, PPPodmioty nadawca, PPPodmioty odbiorca, PPAdresy nadawcaAdres, PPAdresy odbiorcaAdres, PPAdresy adresZaladunku)
            : base(upr, "SENT_101")
        {
            this.transport = transport;
            this.nadawca = nadawca;
            this.odbiorca = odbiorca;
            this.nadawcaAdres = nadawcaAdres;
            this.odbiorcaAdres = odbiorcaAdres;
            this.adresZaladunku = adresZaladunku;
        }

        protected override IEnumerable<object> Tresc()
        {
            // SentNumber and SenderKey come first because the root's children are written in list
            // order. If either value is null or empty, Tekst returns null and that element is left
            // out.
            List<object> tresc = new List<object> { Tekst("SentNumber", transport.numerSENT), Tekst("SenderKey", transport.kluczSENTNadawcy) };
            // Zgloszenie's array may hold null entries for missing parties. XElement ignores them
            // when the list becomes root content.
            tresc.AddRange(Zgloszenie(transport, nadawca, odbiorca, nadawcaAdres, odbiorcaAdres, adresZaladunku));
            return tresc;
        }
    }
}
