using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace SyvaTia
{
    /// <summary>
    /// Klucz autoryzacji firmy: plik klucz.rsa (XML: Firma i Podpis, podpis RSA SHA-256 nazwy firmy w
    /// Base64) w katalogu ustawionym przez RSADefPath. Podpis sprawdza klucz publiczny wydawcy,
    /// zasób SyvaTia.KluczPubliczny.xml (RSAKeyValue) dołączany do biblioteki przez wydawcę; bez
    /// niego, bez pliku klucza albo przy złym podpisie RSATestData daje fałsz i nazwa firmy jest
    /// pusta.
    /// </summary>
    public class RSADecryptor
    {
        private const string NazwaPliku = "klucz.rsa";
        private const string ZasobKluczaPublicznego = "SyvaTia.KluczPubliczny.xml";
        private static string katalog;

        private readonly string firma = "";
        private readonly byte[] podpis;

        /// <summary>Katalog, w którym leży plik klucza.</summary>
        public static void RSADefPath(string pKatalog)
        {
            katalog = pKatalog;
        }

        /// <summary>Czyta plik klucza z katalogu RSADefPath (domyślnie katalogu programu).</summary>
        public RSADecryptor()
        {
            Plik = Path.Combine(katalog ?? AppDomain.CurrentDomain.BaseDirectory, NazwaPliku);
            if (!File.Exists(Plik))
                return;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(Plik);
                XmlNode f = doc.SelectSingleNode("/Klucz/Firma");
                XmlNode p = doc.SelectSingleNode("/Klucz/Podpis");
                if (f == null || p == null)
                    return;
                firma = f.InnerText.Trim();
                podpis = Convert.FromBase64String(p.InnerText.Trim());
            }
            catch (Exception)
            {
                firma = "";
                podpis = null;
            }
        }

        /// <summary>Pełna ścieżka pliku klucza.</summary>
        public string Plik { get; private set; }

        private static string KluczPubliczny()
        {
            using (Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream(ZasobKluczaPublicznego))
            {
                if (s == null)
                    return null;
                using (StreamReader r = new StreamReader(s))
                    return r.ReadToEnd();
            }
        }

        /// <summary>Czy klucz jest podpisany przez wydawcę.</summary>
        public bool RSATestData()
        {
            if (string.IsNullOrEmpty(firma) || podpis == null)
                return false;
            string kluczPubliczny = KluczPubliczny();
            if (kluczPubliczny == null)
                return false;
            try
            {
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    rsa.FromXmlString(kluczPubliczny);
                    return rsa.VerifyData(Encoding.UTF8.GetBytes(firma), CryptoConfig.MapNameToOID("SHA256"), podpis);
                }
            }
            catch (CryptographicException)
            {
                return false;
            }
        }

        /// <summary>Nazwa firmy z klucza, pusta, gdy klucz nie przechodzi sprawdzenia.</summary>
        public string RSADajNazweFirmy()
        {
            return RSATestData() ? firma : "";
        }
    }
}
