using System;
using System.Xml.Serialization;

// Elementy dokumentów SENT (formularze wersji 1), wspólne dla formularzy, które je zawierają; odczytywane przez
// XmlSerializer (CntrlFormularzSENT.TworzObiekt) i zapisywane pod tymi samymi nazwami przez twórców formularzy.
namespace Infra.PakietPrzewozowy.Formularze
{
    /// <summary>Dane podmiotu: nazwa, rodzaj i numer identyfikatora podatkowego, numer SISC.</summary>
    public class TraderInfoType
    {
        public string IdSisc;
        public string TraderName;
        public string TraderIdentityType;
        public string TraderIdentityNumber;
    }

    /// <summary>Adres: kraj, ulica, numer domu i lokalu, miejscowość, kod pocztowy.</summary>
    public class AddressType
    {
        public string Country;
        public string Street;
        public string HouseNumber;
        public string FlatNumber;
        public string City;
        public string PostalCode;
    }

    /// <summary>Podmiot zgłoszenia (nadawca, odbiorca, przewoźnik) z adresem.</summary>
    public class TraderType
    {
        public TraderInfoType TraderInfo;
        public AddressType TraderAddress;
    }

    /// <summary>Klucze zgłoszenia dla nadawcy, odbiorcy i przewoźnika.</summary>
    public class KeyNumberType
    {
        public string SenderKey;
        public string RecipientKey;
        public string CarrierKey;
    }

    /// <summary>Stan zgłoszenia w systemie SENT (0, 2, 3, 4, 5) i daty jego utworzenia i zmiany.</summary>
    public class RegisteredSentInfoType
    {
        public string SentStatus;
        public DateTime CreationDate;
        public DateTime ModificationDate;
    }

    /// <summary>Przewóz: miejsca załadunku i dostawy, daty planowana, rozpoczęcia i zakończenia.</summary>
    public class TransportType
    {
        public AddressType PlaceOfLoading;
        public AddressType PlaceOfDelivery;
        public DateTime PlannedStartCarriageDate;
        [XmlIgnore]
        public bool PlannedStartCarriageDateSpecified;
        public DateTime StartTransportDate;
        public DateTime EndTransportDate;
    }

    /// <summary>Towar: kody CN i PKWiU, nazwa, ilość i jednostka, masa brutto, dokument przewozowy.</summary>
    public class GoodsInformationType
    {
        public string CodeCnClassification;
        public string CodePkwiuClassification;
        public string GoodsName;
        public decimal AmountOfGoods;
        public string UnitOfMeasure;
        public decimal GrossWeightOfGoods;
        [XmlIgnore]
        public bool GrossWeightOfGoodsSpecified;
        public string TypeOfTransportDocument;
        public string NumberOfTransportDocument;
    }

    /// <summary>Środek transportu: numery rejestracyjne pojazdu i przyczepy, zezwolenie drogowe.</summary>
    public class MeansOfTransportType
    {
        public string TruckNumber;
        public string TrailerNumber;
        public string PermitRoad;
    }

    /// <summary>Wyjazd z Polski: data, miejsce i numer drogi.</summary>
    public class ExitFromPolandType
    {
        public DateTime ExitDate;
        public string RoutePlace;
        public string RouteNumber;
    }

    /// <summary>Trasa przewozu.</summary>
    public class RouteType
    {
        public ExitFromPolandType ExitFromPoland;
    }

    /// <summary>Zgodność dostawy przy zamknięciu: czy zgodna, rodzaj niezgodności, uwagi.</summary>
    public class ComplianceType
    {
        public bool IsCompliance;
        public string TypeOfNonCompliance;
        public string ComplianceComments;
    }

    /// <summary>Zamknięcie przewozu.</summary>
    public class TransportCloseType
    {
        public ComplianceType Compliance;
        public DateTime CloseTransportDate;
    }

    /// <summary>Komunikat odpowiedzi (SENT_500): kod i treść.</summary>
    public class MessagesType
    {
        public string CodeOfMessage;
        public string Message;
    }
}
