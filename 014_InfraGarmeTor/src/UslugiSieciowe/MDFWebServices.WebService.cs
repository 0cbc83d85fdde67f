using System;
using System.Configuration;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace Infra.GarmeTor.MDFWebServices
{
    /// <summary>
    /// Klient usługi sieciowej MDF (SOAP): dane podmiotu z rejestru REGON (BIR). Adres usługi
    /// podaje ustawienie aplikacji "MDFWebServices.WebService"; bez niego wywołanie zgłasza błąd,
    /// który okna pokazują jak każdy błąd pobierania danych.
    /// </summary>
    [WebServiceBinding(Name = "WebServiceSoap", Namespace = PrzestrzenUslugi)]
    public class WebService : SoapHttpClientProtocol
    {
        internal const string PrzestrzenUslugi = "http://tempuri.org/";
        private const string Ustawienie = "MDFWebServices.WebService";

        public WebService()
        {
            Url = ConfigurationManager.AppSettings[Ustawienie];
        }

        /// <summary>Podmiot z rejestru REGON po numerze REGON, NIP albo KRS (null, gdy nie znaleziono).</summary>
        [SoapDocumentMethod(PrzestrzenUslugi + "KontrahentBIR", RequestNamespace = PrzestrzenUslugi, ResponseNamespace = PrzestrzenUslugi,
            Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public BIRKontrahent KontrahentBIR(string regon, string nip, string krs)
        {
            if (string.IsNullOrEmpty(Url))
                throw new InvalidOperationException("Nie ustawiono adresu usługi MDF (ustawienie " + Ustawienie + ").");
            return (BIRKontrahent)Invoke("KontrahentBIR", new object[] { regon, nip, krs })[0];
        }
    }
}
