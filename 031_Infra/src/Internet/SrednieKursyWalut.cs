using System;
using System.Globalization;
using System.Net;
using System.Text;
using System.Xml;

namespace Infra.Internet
{
    /// <summary>
    /// Pobieranie średnich kursów walut z serwisu internetowego NBP (tabele kursów średnich A i B).
    /// </summary>
    public static class SrednieKursyWalut
    {
        /// <summary>Adres serwisu z kursami (bez końcowego ukośnika).</summary>
        public static string AdresSerwisu = "https://api.nbp.pl/api/exchangerates/rates";

        /// <summary>Ile dni wstecz szukać ostatniego notowania, gdy w danym dniu tabeli nie ogłoszono.</summary>
        private const int DniWstecz = 14;

        /// <summary>
        /// Średni kurs <paramref name="syWaluty"/> z dnia <paramref name="data"/>, a gdy tego dnia kursu
        /// nie ogłoszono (święto, weekend) - z ostatniego wcześniejszego notowania. null, gdy serwis
        /// jest niedostępny albo nie zna waluty.
        /// </summary>
        public static SredniKursWaluty DajKursWaluty(DateTime data, string syWaluty)
        {
            if (String.IsNullOrEmpty(syWaluty))
                return null;
            foreach (string tabela in new[] { "a", "b" })
            {
                string adres = String.Format("{0}/{1}/{2}/{3:yyyy-MM-dd}/{4:yyyy-MM-dd}/?format=xml",
                    AdresSerwisu, tabela, syWaluty.Trim().ToLowerInvariant(), data.Date.AddDays(-DniWstecz), data.Date);
                string xml;
                try
                {
                    using (WebClient klient = new WebClient())
                    {
                        klient.Encoding = Encoding.UTF8;
                        klient.Headers[HttpRequestHeader.Accept] = "application/xml";
                        xml = klient.DownloadString(adres);
                    }
                }
                catch (WebException)
                {
                    // 404 - waluty nie ma w tej tabeli (albo brak notowań w okresie); brak sieci - też null.
                    continue;
                }
                SredniKursWaluty kurs = OstatnieNotowanie(xml, data.Date);
                if (kurs != null)
                    return kurs;
            }
            return null;
        }

        /// <summary>Najpóźniejsze notowanie nie późniejsze niż <paramref name="data"/> z odpowiedzi serwisu.</summary>
        private static SredniKursWaluty OstatnieNotowanie(string xml, DateTime data)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            SredniKursWaluty wynik = null;
            foreach (XmlNode rate in doc.SelectNodes("//Rates/Rate"))
            {
                XmlNode dzien = rate.SelectSingleNode("EffectiveDate");
                XmlNode mid = rate.SelectSingleNode("Mid");
                if (dzien == null || mid == null)
                    continue;
                DateTime d = DateTime.ParseExact(dzien.InnerText.Trim(), "yyyy-MM-dd", CultureInfo.InvariantCulture);
                if (d > data || (wynik != null && d <= wynik.Data))
                    continue;
                wynik = new SredniKursWaluty(d, Decimal.Parse(mid.InnerText.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture));
            }
            return wynik;
        }
    }
}
