/*
 * Reads the SENT_112 confirmation of the carrier's completion through XmlSerializer, under a root
 * named SENT_112. Its fields match SENT_111 name for name, so both documents share the element
 * classes from ElementySENT.
 */
using System.Xml.Serialization;

namespace Infra.PakietPrzewozowy.Formularze.Sent112_1
{
    /// <summary>Dokument SENT_112 (wersja 1): Potwierdzenie uzupełnienia zgłoszenia przez przewoźnika.</summary>
    [XmlRoot("SENT_112")]
    public class SENT_112
    {
        public string SentNumber;
        public KeyNumberType KeyNumber;
        public RegisteredSentInfoType RegisteredSentInfo;
        public TraderType GoodsSender;
        public TraderType GoodsRecipient;
        public TraderType Carrier;
        public MeansOfTransportType MeansOfTransport;
        public TransportType Transport;
        public GoodsInformationType GoodsInformation;
        public RouteType Route;
        public TransportCloseType TransportClose;
        public string Comments;
    }
}
