// Stand-in for the vendor's licence web service (WSInfraLicencje), which Klient.dll's upload
// (CntrlWyslijNaWWW) calls over SOAP 1.1 at the address of the setting Klient_WSInfraLicencje_WSInfraLicencje.
// It answers the five calls the client makes on http://localhost:<port>/ and keeps what it was sent in
// memory: the systems dictionary, the customers and the customers' systems. Every call checks the password
// the stand-in was started with; a customer's system is taken only for a known customer and system.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace WSInfraLicencje
{
    public class UslugaLicencji
    {
        public const string Przestrzen = "http://tempuri.org/";

        private readonly HttpListener sluchacz = new HttpListener();
        private readonly string haslo;
        private readonly object blokada = new object();

        /// <summary>Słownik systemów wg symbolu (pola WSSystem).</summary>
        public readonly Dictionary<string, Dictionary<string, string>> Systemy = new Dictionary<string, Dictionary<string, string>>();
        /// <summary>Klienci wg "RdKth/SlKth" (pola WSKontrahent).</summary>
        public readonly Dictionary<string, Dictionary<string, string>> Kontrahenci = new Dictionary<string, Dictionary<string, string>>();
        /// <summary>Systemy klientów w kolejności przyjęcia (pola WSKthSystem).</summary>
        public readonly List<Dictionary<string, string>> SystemyKontrahentow = new List<Dictionary<string, string>>();
        /// <summary>Nazwy wywołanych metod w kolejności.</summary>
        public readonly List<string> Wywolania = new List<string>();

        public UslugaLicencji(int port, string haslo)
        {
            this.haslo = haslo;
            sluchacz.Prefixes.Add("http://localhost:" + port + "/");
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8086;
            UslugaLicencji usluga = new UslugaLicencji(port, args.Length > 1 ? args[1] : "<password>");
            usluga.Uruchom();
            Console.WriteLine("WSInfraLicencje (stand-in) na http://localhost:{0}/", port);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Uruchom()
        {
            sluchacz.Start();
            new Thread(Petla) { IsBackground = true }.Start();
        }

        public void Zatrzymaj()
        {
            sluchacz.Close();
        }

        private void Petla()
        {
            while (sluchacz.IsListening)
            {
                HttpListenerContext kontekst;
                try { kontekst = sluchacz.GetContext(); }
                catch (Exception) { return; }
                try { Obsluz(kontekst); }
                catch (Exception ex) { Console.Error.WriteLine(ex); }
            }
        }

        private void Obsluz(HttpListenerContext kontekst)
        {
            XmlDocument zadanie = new XmlDocument();
            using (StreamReader sr = new StreamReader(kontekst.Request.InputStream, Encoding.UTF8))
                zadanie.LoadXml(sr.ReadToEnd());
            XmlNamespaceManager ns = new XmlNamespaceManager(zadanie.NameTable);
            ns.AddNamespace("soap", "http://schemas.xmlsoap.org/soap/envelope/");
            XmlElement wywolanie = (XmlElement)zadanie.SelectSingleNode("/soap:Envelope/soap:Body/*", ns);
            string metoda = wywolanie.LocalName;
            string wynik;
            lock (blokada)
            {
                Wywolania.Add(metoda);
                wynik = Wykonaj(metoda, wywolanie);
            }
            Console.WriteLine("{0}: {1}", metoda, wynik.Length == 0 ? "OK" : wynik);

            string odpowiedz = "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                + "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<" + metoda + "Response xmlns=\"" + Przestrzen + "\"><" + metoda + "Result>" + SecurityElement.Escape(wynik)
                + "</" + metoda + "Result></" + metoda + "Response></soap:Body></soap:Envelope>";
            byte[] bajty = Encoding.UTF8.GetBytes(odpowiedz);
            kontekst.Response.ContentType = "text/xml; charset=utf-8";
            kontekst.Response.ContentLength64 = bajty.Length;
            kontekst.Response.OutputStream.Write(bajty, 0, bajty.Length);
            kontekst.Response.Close();
        }

        /// <summary>Pusty napis, gdy usługa przyjęła wywołanie, w przeciwnym razie opis błędu.</summary>
        private string Wykonaj(string metoda, XmlElement wywolanie)
        {
            if (Tekst(wywolanie, "haslo") != haslo)
                return "Nieprawidłowe hasło";

            switch (metoda)
            {
                case "SprawdzStruktury":
                    return "";
                case "WyczyscBazeWS":
                    Systemy.Clear();
                    Kontrahenci.Clear();
                    SystemyKontrahentow.Clear();
                    return "";
                case "SlSystemyDoWS":
                    List<Dictionary<string, string>> systemy = Elementy(wywolanie, "systemy");
                    if (systemy.Any(s => string.IsNullOrEmpty(Pole(s, "Symbol"))))
                        return "Pusty symbol systemu";
                    foreach (Dictionary<string, string> s in systemy)
                        Systemy[s["Symbol"]] = s;
                    return "";
                case "KontrahentDoWS":
                    Dictionary<string, string> k = Pola((XmlElement)Wezel(wywolanie, "kontrahent"));
                    if (string.IsNullOrEmpty(Pole(k, "SlKth")))
                        return "Pusty symbol kontrahenta";
                    Kontrahenci[Pole(k, "RdKth") + "/" + k["SlKth"]] = k;
                    return "";
                case "KthSystemyDoWS":
                    List<Dictionary<string, string>> kthSystemy = Elementy(wywolanie, "systemy");
                    foreach (Dictionary<string, string> s in kthSystemy)
                    {
                        if (!Kontrahenci.ContainsKey(Pole(s, "RdKth") + "/" + Pole(s, "SlKth")))
                            return "Nieznany kontrahent " + Pole(s, "RdKth") + "/" + Pole(s, "SlKth");
                        if (!Systemy.ContainsKey(Pole(s, "SymbolSystemu").Trim()))
                            return "Nieznany system " + Pole(s, "SymbolSystemu");
                    }
                    SystemyKontrahentow.AddRange(kthSystemy);
                    return "";
                default:
                    return "Nieznana metoda " + metoda;
            }
        }

        private static XmlNode Wezel(XmlElement rodzic, string nazwa)
        {
            return rodzic.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == nazwa);
        }

        private static string Tekst(XmlElement rodzic, string nazwa)
        {
            XmlNode w = Wezel(rodzic, nazwa);
            return w == null ? null : w.InnerText;
        }

        private static Dictionary<string, string> Pola(XmlElement obiekt)
        {
            return obiekt.ChildNodes.OfType<XmlElement>().ToDictionary(e => e.LocalName, e => e.InnerText);
        }

        private static List<Dictionary<string, string>> Elementy(XmlElement wywolanie, string nazwa)
        {
            XmlNode tablica = Wezel(wywolanie, nazwa);
            return tablica == null ? new List<Dictionary<string, string>>()
                : tablica.ChildNodes.OfType<XmlElement>().Select(Pola).ToList();
        }

        private static string Pole(Dictionary<string, string> obiekt, string nazwa)
        {
            string w;
            return obiekt.TryGetValue(nazwa, out w) ? w : "";
        }
    }
}
