/*
 * Builds the SENT_102 completion by the carrier. Tresc returns one fixed array of elements that
 * TworzFormularz places under a SENT_102 root: SENT number, carrier key, carrier, vehicle,
 * delivery and dates, transport document, exit route and carrier comments.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Infra.Bezpieczenstwo;

namespace Infra.PakietPrzewozowy.Formularze.Sent102_1
{
    /// <summary>Tworzy formularz SENT_102 w wersji 1: uzupełnienie zgłoszenia przez przewoźnika.</summary>
    public class TworzFormularzImpl : TworzFormularzSENT
    {
        private readonly PPTransporty transport;
        private readonly PPPodmioty przewoznik;
        private readonly PPAdresy przewoznikAdres, adresDostawy;

        public TworzFormularzImpl(Uprawnienia upr, PPTransporty transport, PPPodmioty przewoznik, PPAdresy przewoznikAdres, PPAdresy adresDostawy)
            : base(upr, "SENT_102")
        {
            this.transport = transport;
            this.przewoznik = przewoznik;
            this.przewoznikAdres = przewoznikAdres;
            this.adresDostawy = adresDostawy;
        }

        protected override IEnumerable<object> Tresc()
        {
            // Wrapper elements built here with new XElement are always emitted. If every child is
            // null they become empty tags, so a missing exit date, place and road number still
            // gives an empty Route with an empty ExitFromPoland. Only Tekst, Data, Adres and
            // Podmiot drop their element on null, so a null carrier leaves out Carrier entirely.
            return new object[]
            {
                Tekst("SentNumber", transport.numerSENT),
                new XElement("KeyNumber", Tekst("CarrierKey", transport.kluczSENTPrzewoznika)),
                Podmiot("Carrier", przewoznik, przewoznikAdres),
                new XElement("MeansOfTransport", Tekst("TruckNumber", transport.trNrRej), Tekst("TrailerNumber", transport.trNrRejPrzyczepy),
                    Tekst("PermitRoad", transport.trNrZezwoleniaDr)),
                new XElement("Transport", Adres("PlaceOfDelivery", adresDostawy), Data("StartTransportDate", transport.trDataRozp),
                    Data("EndTransportDate", transport.trDataZak)),
                new XElement("GoodsInformation", Tekst("TypeOfTransportDocument", transport.trDokRodzaj), Tekst("NumberOfTransportDocument", transport.trDokNr)),
                new XElement("Route", new XElement("ExitFromPoland", Data("ExitDate", transport.trWyjPKData), Tekst("RoutePlace", transport.trWyjPLMiejsce),
                    Tekst("RouteNumber", transport.trWyjPLNrDrogi))),
                Tekst("Comments", transport.komentarzPrz)
            };
        }
    }
}
