using System.Xml.Serialization;

namespace Infra.PakietPrzewozowy.Formularze.Sent500_1
{
    /// <summary>Dokument SENT_500 (wersja 1): Komunikat o błędzie albo wyniku przetworzenia dokumentu.</summary>
    [XmlRoot("SENT_500")]
    public class SENT_500
    {
        public MessagesType ListOfMessages;
    }
}
