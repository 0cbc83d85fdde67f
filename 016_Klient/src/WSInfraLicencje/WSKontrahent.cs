/*
 * Carries one customer record to the licence web service. XmlSerializer writes each public field
 * as an element of the same name in the service namespace, so renaming a field changes the SOAP
 * message.
 */
namespace Klient.WSInfraLicencje
{
    /// <summary>Klient (kontrahent) wysyłany do usługi WWW licencji.</summary>
    [System.Xml.Serialization.XmlType(Namespace = WSInfraLicencje.Przestrzen)]
    public class WSKontrahent
    {
        public string RdKth;
        public string SlKth;
        public string NazwaSkr;
        public string NazwaPelna;
        public string Kod_Miejscowosc;
        public string Ulica_NrDomu;
        public string Email;
        public string Oper;
        public string Error;
    }
}
