using System;
using System.Configuration;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Klient.WSInfraLicencje
{
    /// <summary>
    /// Klient SOAP usługi WWW licencji producenta (strona WWW z systemami i klientami). Adres usługi
    /// z ustawienia Klient_WSInfraLicencje_WSInfraLicencje w pliku konfiguracyjnym programu. Każda
    /// metoda zwraca pusty napis, gdy usługa przyjęła dane, a w przeciwnym razie opis błędu.
    /// </summary>
    [WebServiceBinding(Name = "WSInfraLicencjeSoap", Namespace = WSInfraLicencje.Przestrzen)]
    public class WSInfraLicencje : SoapHttpClientProtocol
    {
        public const string Przestrzen = "http://tempuri.org/";

        /// <summary>
        /// Czytany w konstruktorze statycznym, czyli przed konstruktorem klasy bazowej: na Mono klasa
        /// bazowa przełącza konfigurację na konfigurację aplikacji WWW, bez ustawień programu.
        /// </summary>
        private static readonly string adres;

        static WSInfraLicencje()
        {
            adres = ConfigurationManager.AppSettings["Klient_WSInfraLicencje_WSInfraLicencje"];
        }

        public WSInfraLicencje()
        {
            Url = adres;
        }

        [SoapDocumentMethod(Przestrzen + "SprawdzStruktury", RequestNamespace = Przestrzen, ResponseNamespace = Przestrzen)]
        public string SprawdzStruktury(string haslo)
        {
            return (string)Invoke("SprawdzStruktury", new object[] { haslo })[0];
        }

        [SoapDocumentMethod(Przestrzen + "WyczyscBazeWS", RequestNamespace = Przestrzen, ResponseNamespace = Przestrzen)]
        public string WyczyscBazeWS(string haslo)
        {
            return (string)Invoke("WyczyscBazeWS", new object[] { haslo })[0];
        }

        [SoapDocumentMethod(Przestrzen + "SlSystemyDoWS", RequestNamespace = Przestrzen, ResponseNamespace = Przestrzen)]
        public string SlSystemyDoWS(string haslo, WSSystem[] systemy)
        {
            return (string)Invoke("SlSystemyDoWS", new object[] { haslo, systemy })[0];
        }

        [SoapDocumentMethod(Przestrzen + "KontrahentDoWS", RequestNamespace = Przestrzen, ResponseNamespace = Przestrzen)]
        public string KontrahentDoWS(string haslo, WSKontrahent kontrahent)
        {
            return (string)Invoke("KontrahentDoWS", new object[] { haslo, kontrahent })[0];
        }

        [SoapDocumentMethod(Przestrzen + "KthSystemyDoWS", RequestNamespace = Przestrzen, ResponseNamespace = Przestrzen)]
        public string KthSystemyDoWS(string haslo, WSKthSystem[] systemy)
        {
            return (string)Invoke("KthSystemyDoWS", new object[] { haslo, systemy })[0];
        }
    }
}
