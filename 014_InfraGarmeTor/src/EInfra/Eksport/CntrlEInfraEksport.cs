/*
 * Sends exported tables to the e-service. It reads the company name from the authorization key and
 * has the service check it. It then packs each table as a text entry, plus the key file, into a
 * temporary zip, uploads it as the company's zip and asks the service to unpack it. One
 * web-service proxy is created first and disposed in the outer finally. The inner finally deletes
 * the temporary zip whatever happens after it is created.
 */
using System;
using System.IO;
using System.Text;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.Typy.Wyjatki;
using Infra.GarmeTor.EInfra.Eksport.Widok;
using Infra.GarmeTor.EInfra.Uzytkowe;
using Infra.GarmeTor.InfraWWW;
using Infra.Bazy;
using Infra.Standardy.Tools;
using ICSharpCode.SharpZipLib.Zip;
using SyvaTia;

namespace Infra.GarmeTor.EInfra.Eksport
{
    [DbVersion(1, 62), InfraExecutable("Infra", "E-Usługi")]
    public class CntrlEInfraEksport
    {

        private Uprawnienia upr;

        public CntrlEInfraEksport(Uprawnienia upr)
        {
            this.upr = upr;
        }


        /// <summary>
        /// Returns a new controller on each call; nothing is kept between calls.
        /// </summary>
        public static CntrlEInfraEksport DajUchwyt(Uprawnienia upr)
        {
            return new CntrlEInfraEksport(upr);
        }

        [InfraExecutable("Infra", "Eksport danych do e-usługi")]
        public void PokazEkport()
        {
            using (var frm = new FrmEkportEInfra(upr))
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// With no tables passed, the zip still carries the key file, so an upload happens once the
        /// company check passes.
        /// </summary>
        public void EksportDanych(params TablicaEksport[] dane)
        {
            CntrlEInfraUzytkowe cui = new CntrlEInfraUzytkowe();

            WebService ws = cui.DajWebService();
            try
            {

            RSADecryptor rsa = cui.DajRSADecryptor();
            string firma = rsa.RSADajNazweFirmy();
            if (ws.Sprawdz(firma) == false)
            {
                throw new InvalidOperationException("Nazwa firmy z klucza autoryzacji jest nieprawidłowa.");
            }
            string sFile = rsa.Plik;

            // GetTempFileName already creates an empty file, and File.Create below overwrites it.
            string tempFile = Path.GetTempFileName();
            try
            {
                using (ZipOutputStream oZS = new ZipOutputStream(File.Create(tempFile)))
                {
                    byte[] buffer;
                    ZipEntry oZE;
                    foreach (var tablica in dane)
                    {
                        oZE = new ZipEntry(tablica.Nazwa + ".txt");
                        oZE.Comment = tablica.Nazwa;
                        oZE.DateTime = DateTime.Now;
                        oZS.PutNextEntry(oZE);
                        buffer = Encoding.Default.GetBytes(tablica.Dane);
                        oZS.Write(buffer, 0, buffer.Length);
                    }
                    oZE = new ZipEntry(Path.GetFileName(sFile));
                    oZE.Comment = "rsa";
                    oZE.DateTime = File.GetLastWriteTime(sFile);
                    oZS.PutNextEntry(oZE);
                    buffer = File.ReadAllBytes(sFile);
                    oZS.Write(buffer, 0, buffer.Length);
                    // Closing writes the end of the archive and releases the file, which has to
                    // happen before the bytes are read back below.
                    oZS.Close();
                }

                var zipData = File.ReadAllBytes(tempFile);
                string err = ws.PlikDoWS(firma + ".zip", zipData);
                // A non-empty reply is the service's error text, so unpacking is only requested
                // after an upload that returned no error.
                if (!string.IsNullOrEmpty(err))
                {
                    throw new WebServiceException(err);
                }

                ws.RozpakujZip();
            }
            finally
            {
                File.Delete(tempFile);
            }

            }
            finally
            {
                // The proxy is released on every path, including failures.
                ws.Dispose();
            }
        }
    }
}
