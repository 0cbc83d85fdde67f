/*
 * Acts as the SOAP client for the e-service. Each public method sends one operation of the same
 * name through the inherited Invoke, passing its arguments in declaration order. Methods that
 * return a value cast element 0 of the result array; the void methods ignore the result. The
 * endpoint is the inherited Url property, which this class never sets, so the caller must assign
 * it before the first call.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace Infra.GarmeTor.InfraWWW
{
    /// <summary>
    /// Klient usługi sieciowej e-usługi (SOAP). Adres ustawia wołający (CntrlEInfraUzytkowe.DajURL);
    /// każda metoda to jedno wywołanie operacji o tej samej nazwie.
    /// </summary>
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "WebServiceSoap", Namespace = WebService.PrzestrzenUslugi)]
    public class WebService : SoapHttpClientProtocol
    {
        /// <summary>
        /// The same namespace is used by the binding and by every request and response element. It
        /// has to match the service's namespace, or the service will not recognise the operations.
        /// </summary>
        public const string PrzestrzenUslugi = "http://tempuri.org/";

        /// <summary>
        /// Each method's SOAP action is this prefix plus the operation name; for example, Sprawdz
        /// is sent with Akcja + "Sprawdz".
        /// </summary>
        private const string Akcja = PrzestrzenUslugi;

        [SoapDocumentMethod(Akcja + "Sprawdz", RequestNamespace = PrzestrzenUslugi, ResponseNamespace = PrzestrzenUslugi)]
        public bool Sprawdz(string firma)
        {
            // Invoke returns the return value followed by any out values, so index 0 is the
            // operation's result.
            return (bool)this.Invoke("Sprawdz", new object[] { firma })[0];
        }

        [SoapDocumentMethod(Akcja + "PlikDoWS", RequestNamespace = PrzestrzenUslugi, ResponseNamespace = PrzestrzenUslugi)]
        public string PlikDoWS(string nazwaPliku, byte[] dane)
        {
            // The argument order must match the operation's parameters. The byte array travels as
            // base64 text in the SOAP body.
            return (string)this.Invoke("PlikDoWS", new object[] { nazwaPliku, dane })[0];
        }

        [SoapDocumentMethod(Akcja + "RozpakujZip", RequestNamespace = PrzestrzenUslugi, ResponseNamespace = PrzestrzenUslugi)]
        public void RozpakujZip()
        {
            // Operations without parameters pass an empty argument array.
            this.Invoke("RozpakujZip", new object[0]);
        }

        [SoapDocumentMethod(Akcja + "KPUsunWniosek", RequestNamespace = PrzestrzenUslugi, ResponseNamespace = PrzestrzenUslugi)]
        public void KPUsunWniosek(int nrEwid, string podstDodat, DateTime dataOd)
        {
            this.Invoke("KPUsunWniosek", new object[] { nrEwid, podstDodat, dataOd });
        }

        [SoapDocumentMethod(Akcja + "KPWyslijEMailNrEwid", RequestNamespace = PrzestrzenUslugi, ResponseNamespace = PrzestrzenUslugi)]
        public void KPWyslijEMailNrEwid(int nrEwid, string temat, string tresc)
        {
            this.Invoke("KPWyslijEMailNrEwid", new object[] { nrEwid, temat, tresc });
        }

        [SoapDocumentMethod(Akcja + "KPWyslijEMail", RequestNamespace = PrzestrzenUslugi, ResponseNamespace = PrzestrzenUslugi)]
        public void KPWyslijEMail(string email, string temat, string tresc)
        {
            this.Invoke("KPWyslijEMail", new object[] { email, temat, tresc });
        }

        [SoapDocumentMethod(Akcja + "KPDajUsers", RequestNamespace = PrzestrzenUslugi, ResponseNamespace = PrzestrzenUslugi)]
        public DataTable KPDajUsers()
        {
            // The DataTable is rebuilt from the schema and rows sent in the response.
            return (DataTable)this.Invoke("KPDajUsers", new object[0])[0];
        }

        [SoapDocumentMethod(Akcja + "KPPodajHaslo", RequestNamespace = PrzestrzenUslugi, ResponseNamespace = PrzestrzenUslugi)]
        public string KPPodajHaslo(int nrEwid, string eMail)
        {
            return (string)this.Invoke("KPPodajHaslo", new object[] { nrEwid, eMail })[0];
        }

        [SoapDocumentMethod(Akcja + "KPUsunKontoPrac", RequestNamespace = PrzestrzenUslugi, ResponseNamespace = PrzestrzenUslugi)]
        public string KPUsunKontoPrac(int nrEwid)
        {
            return (string)this.Invoke("KPUsunKontoPrac", new object[] { nrEwid })[0];
        }

        [SoapDocumentMethod(Akcja + "KPDajWnioski", RequestNamespace = PrzestrzenUslugi, ResponseNamespace = PrzestrzenUslugi)]
        public DataTable KPDajWnioski()
        {
            return (DataTable)this.Invoke("KPDajWnioski", new object[0])[0];
        }

        [SoapDocumentMethod(Akcja + "DajNowychEdytowanychKontrah", RequestNamespace = PrzestrzenUslugi, ResponseNamespace = PrzestrzenUslugi)]
        public DataTable DajNowychEdytowanychKontrah()
        {
            return (DataTable)this.Invoke("DajNowychEdytowanychKontrah", new object[0])[0];
        }

        [SoapDocumentMethod(Akcja + "DajFaktury", RequestNamespace = PrzestrzenUslugi, ResponseNamespace = PrzestrzenUslugi)]
        public DataSet DajFaktury()
        {
            // This is the only operation whose result is a whole DataSet rather than a single
            // table.
            return (DataSet)this.Invoke("DajFaktury", new object[0])[0];
        }
    }
}
