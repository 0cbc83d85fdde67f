/*
 * Reads the SENT_110 acceptance confirmation through XmlSerializer. The root must be named
 * SENT_110, and each public field takes the child element of the same name. An element that is
 * absent leaves its field null.
 */
using System.Xml.Serialization;

namespace Infra.PakietPrzewozowy.Formularze.Sent110_1
{
    /// <summary>Dokument SENT_110 (wersja 1): Potwierdzenie przyjęcia zgłoszenia: numer SENT i klucze.</summary>
    [XmlRoot("SENT_110")]
    public class SENT_110
    {
        public string SentNumber;
        public KeyNumberType KeyNumber;
        public RegisteredSentInfoType RegisteredSentInfo;
        public TraderType GoodsSender;
        public TraderType GoodsRecipient;
        public TransportType Transport;
        public GoodsInformationType GoodsInformation;
        public string Comments;
    }
}
