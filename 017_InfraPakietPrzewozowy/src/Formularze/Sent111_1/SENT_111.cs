/*
 * Reads the SENT_111 current-state document for the sender through XmlSerializer, under a root
 * named SENT_111. Compared with SENT_110, it also takes carrier, means of transport, route and
 * transport-close data.
 */
using System.Xml.Serialization;

namespace Infra.PakietPrzewozowy.Formularze.Sent111_1
{
    /// <summary>Dokument SENT_111 (wersja 1): Aktualny stan zgłoszenia dla nadawcy.</summary>
    [XmlRoot("SENT_111")]
    public class SENT_111
    {
        public string SentNumber;
        public KeyNumberType KeyNumber;
        public RegisteredSentInfoType RegisteredSentInfo;
        public TraderType GoodsSender;
        public TraderType GoodsRecipient;
        /// <summary>
        /// Carrier, MeansOfTransport, Route and TransportClose stay null when the document does not
        /// contain them.
        /// </summary>
        public TraderType Carrier;
        public MeansOfTransportType MeansOfTransport;
        public TransportType Transport;
        public GoodsInformationType GoodsInformation;
        public RouteType Route;
        public TransportCloseType TransportClose;
        public string Comments;
    }
}
