/*
 * Derives the e-service connection from the authorization key: the key's company name becomes the
 * host in the service URL, and every proxy is built from that URL. Each KP method opens its own
 * proxy, makes one call and disposes it, so no connection is held between calls. Building a proxy
 * reads the key again, so every call re-checks it.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using Infra.GarmeTor.InfraWWW;
using SyvaTia;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor.EInfra.Uzytkowe
{
    public class CntrlEInfraUzytkowe : ICntrlEInfraUzytkowe
    {
        public String DajURL()
        {
            string Firma = DajRSADecryptor().RSADajNazweFirmy();
            String strURL = "https://" + Firma + ".eservice.example/webservices/webservice.asmx";

            return strURL;
        }
        public String DajNazweFirmyWWW()
        {
            return DajRSADecryptor().RSADajNazweFirmy().ToUpper();
        }
        public RSADecryptor DajRSADecryptor()
        {

            // The key location is set to the directory of this assembly before the decryptor is
            // created.
            SyvaTia.RSADecryptor.RSADefPath(new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName);
            RSADecryptor rsa = new RSADecryptor();
            // If the key data fail the test, every caller is stopped here with
            // BrakUprawnienException.
            if (!rsa.RSATestData())
            {
                throw new BrakUprawnienException("Brak prawidłowego klucza autoryzacji.");
            }

            return rsa;
        }

        public WebService DajWebService()
        {
            return new WebService() { Url = DajURL() };
        }

        public void KPUsunWniosek(int nrEwid, string podstDodat, DateTime dataOd)
        {
            using (var ws = DajWebService())
            {
                ws.KPUsunWniosek(nrEwid, podstDodat, dataOd);
            }
        }

        public void KPWyslijEMail(int nrEwid, string temat, string tresc)
        {
            using (var ws = DajWebService())
            {
                ws.KPWyslijEMailNrEwid(nrEwid, temat, tresc);
            }
        }

        public void KPWyslijEMail(string email, string temat, string tresc)
        {
            using (var ws = DajWebService())
            {
                ws.KPWyslijEMail(email, temat, tresc);
            }
        }
        public DataTable KPDajUsers()
        {
            using (var ws = DajWebService())
            {
                return ws.KPDajUsers();
            }
        }
        public string KPPodajHaslo(int nrEwid, string eMail)
        {
            using (var ws = DajWebService())
            {
                return ws.KPPodajHaslo(nrEwid, eMail);
            }
        }

        public string KPUsunKontoPrac(int nrEwid)
        {
            using (var ws = DajWebService())
            {
                return ws.KPUsunKontoPrac(nrEwid);
            }
        }

    }
}
