/*
 * Builds the SENT_100 shipment notification by the sender. The base TworzFormularz wraps whatever
 * Tresc returns in a SENT_100 root. Tresc passes all stored entities to the shared Zgloszenie
 * builder, so this body matches what SENT_101 sends after its two leading keys.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Infra.Bezpieczenstwo;

namespace Infra.PakietPrzewozowy.Formularze.Sent100_1
{
    /// <summary>Tworzy formularz SENT_100 w wersji 1: zgłoszenie przewozu przez nadawcę.</summary>
    public class TworzFormularzImpl : TworzFormularzSENT
    {
        private readonly PPTransporty transport;
        private readonly PPPodmioty nadawca, odbiorca;
        private readonly PPAdresy nadawcaAdres, odbiorcaAdres, adresZaladunku;

        public TworzFormularzImpl(Uprawnienia upr, PPTransporty transport, PPPodmioty nadawca, PPPodmioty odbiorca, PPAdresy nadawcaAdres, PPAdresy odbiorcaAdres, PPAdresy adresZaladunku)
            : base(upr, "SENT_100")
        {
            this.transport = transport;
            this.nadawca = nadawca;
            this.odbiorca = odbiorca;
            this.nadawcaAdres = nadawcaAdres;
            this.odbiorcaAdres = odbiorcaAdres;
            this.adresZaladunku = adresZaladunku;
        }

        /// <summary>
        /// A null party or address is allowed, because Podmiot and Adres return null and XElement
        /// skips it. A null transport is not allowed, since Zgloszenie reads its properties.
        /// </summary>
        protected override IEnumerable<object> Tresc()
        {
            return Zgloszenie(transport, nadawca, odbiorca, nadawcaAdres, odbiorcaAdres, adresZaladunku);
        }
    }
}
