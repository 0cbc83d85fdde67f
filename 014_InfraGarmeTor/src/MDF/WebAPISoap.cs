/*
 * Declares the SOAP contract that a WCF client channel for the MDF service is built on. Each
 * operation maps to its own SOAP action and uses XmlSerializer formatting with faults supported,
 * so message elements follow the XmlElement Order of types such as MDFKontrahent. Every call
 * starts with the same four strings: a service user and password, then an API user and password.
 * Reads return MDF objects or arrays, while writes and deletes return a single string.
 */
namespace Infra.GarmeTor.MDF
{
    /// <summary>
    /// Kontrakt usługi WebAPI serwisu MDF (SOAP), po której idzie klient WebAPISoapClient:
    /// kontrahenci, rejestry i faktury, korekty, rodzaje zdarzeń VAT i wiersze PKPiR.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.mojadobrafirma.pl/WebAPI/", ConfigurationName="Infra.GarmeTor.MDF.WebAPISoap")]
    public interface WebAPISoap
    {
        /// <summary>
        /// Fetches one contractor by its identifier. Besides the data fields, MDFKontrahent carries
        /// an Error element as its last serialized member.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mojadobrafirma.pl/WebAPI/MDFDajKontrahenta", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        MDFKontrahent MDFDajKontrahenta(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, string KontrahentIdentyfikator);

        /// <summary>
        /// Returns every contractor as an array. It needs only the four credential strings.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mojadobrafirma.pl/WebAPI/MDFDajKontrahentow", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        MDFKontrahent[] MDFDajKontrahentow(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI);

        /// <summary>
        /// Adds or changes a contractor, sent as a whole MDFKontrahent object. Only a string comes
        /// back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mojadobrafirma.pl/WebAPI/MDFDopiszModyfikujKontrahenta", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string MDFDopiszModyfikujKontrahenta(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, MDFKontrahent kontrahent);

        /// <summary>
        /// Removes a contractor by identifier, the same key that MDFDajKontrahenta reads by.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mojadobrafirma.pl/WebAPI/MDFUsunKontrahenta", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string MDFUsunKontrahenta(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, string KontrahentIdentyfikator);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.mojadobrafirma.pl/WebAPI/MDFDajRejestryFaktur", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        MDFRejestr[] MDFDajRejestryFaktur(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI);

        /// <summary>
        /// Invoices are selected by month, year and register string. The same three values, plus
        /// the invoice number, identify the invoice that MDFUsunFakture removes.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mojadobrafirma.pl/WebAPI/MDFDajFakturyWystawioneWMiesiacu", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        MDFFaktura[] MDFDajFakturyWystawioneWMiesiacu(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, int miesiac, int rok, string rejestr);

        /// <summary>
        /// Stores a whole MDFFaktura. Corrections go through the separate MDFZapamietajKorekte call
        /// with their own type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mojadobrafirma.pl/WebAPI/MDFZapamietajFakture", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string MDFZapamietajFakture(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, MDFFaktura faktura);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.mojadobrafirma.pl/WebAPI/MDFZapamietajKorekte", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string MDFZapamietajKorekte(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, MDFKorekta korekta);

        /// <summary>
        /// Deletion sends no invoice object, only month, year, register and nrFaktury.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mojadobrafirma.pl/WebAPI/MDFUsunFakture", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string MDFUsunFakture(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, int miesiac, int rok, string rejestr, int nrFaktury);

        /// <summary>
        /// Lists VAT event kinds. Like the other list calls, it takes no arguments beyond the
        /// credentials.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mojadobrafirma.pl/WebAPI/MDFRodzajeZdarzenVAT", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        MDFRodzajZdarzVAT[] MDFRodzajeZdarzenVAT(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI);

        /// <summary>
        /// Writes one PKPiR row given as MDFWierszPKPiR and returns a string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mojadobrafirma.pl/WebAPI/MDFZapiszWierszPkPiR", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string MDFZapiszWierszPkPiR(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, MDFWierszPKPiR w);
    }
}
