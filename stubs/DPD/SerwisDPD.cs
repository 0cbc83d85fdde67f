// Stand-in for the DPD courier web service DPDPackageObjServices (SOAP 1.1 over HTTP), which cannot be had here.
// It answers the six calls the program makes (DPD.cs, DPD_DEMO.cs): findPostalCodeV1, generatePackagesNumbersV4,
// generateSpedLabelsV4, generateProtocolV1, getCourierOrderAvailabilityV1 and packagesPickupCallV4, working from what
// it is sent: postal codes are checked by their country's format, numbers are handed out per session and parcel and
// kept in memory, labels and protocols are PDF documents listing the waybills of the session or of the packages sent.
// Start: mono DPDService.exe [port]; the setting DPDPackageObjServices (appSettings) points the program at
// http://localhost:<port>/DPDPackageObjServicesService/DPDPackageObjServices.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;

namespace DPDService
{
    public class SerwisDPD : IDisposable
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Dpd = "http://dpdservices.dpd.com.pl/";

        readonly HttpListener listener = new HttpListener();
        readonly object blokada = new object();
        /// <summary>
        /// These counters hand out session, package, parcel, document and order numbers from fixed
        /// starting values, and the sessions dictionary lives only in memory, so, unlike the real
        /// service, the numbers are not issued by DPD and everything starts over when the process
        /// restarts.
        /// </summary>
        long nastepnaSesja = 1000, nastepnaPaczka = 500000, nastepnaPrzesylka = 900000, nastepnyDokument = 1, nastepneZlecenie = 1;
        // Sesja -> paczki (id paczki, lista (id przesyłki, numer listu)).
        readonly Dictionary<long, List<Tuple<long, List<Tuple<long, string>>>>> sesje = new Dictionary<long, List<Tuple<long, List<Tuple<long, string>>>>>();

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8086;
            using (var s = new SerwisDPD(port))
            {
                Console.WriteLine("DPD stand-in: " + s.Adres);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public string Adres { get; }

        public SerwisDPD(int port)
        {
            Adres = "http://localhost:" + port + "/DPDPackageObjServicesService/DPDPackageObjServices";
            listener.Prefixes.Add("http://localhost:" + port + "/DPDPackageObjServicesService/");
            listener.Start();
            new Thread(Petla) { IsBackground = true }.Start();
        }

        void Petla()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); } catch { return; }
                try { Obsluz(ctx); } catch (Exception ex) { Odpowiedz(ctx, 500, Blad(ex.Message)); }
            }
        }

        void Obsluz(HttpListenerContext ctx)
        {
            XDocument zadanie;
            using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                zadanie = XDocument.Parse(r.ReadToEnd());
            XElement op = zadanie.Root.Element(Soap + "Body").Elements().First();
            XElement auth = El(op, "authDataV1");
            // Only the presence of a non-empty login and password is checked here, so any values
            // pass, whereas the real DPD service rejects credentials that do not match a customer
            // account.
            if (auth == null || string.IsNullOrEmpty(Txt(auth, "login")) || string.IsNullOrEmpty(Txt(auth, "password")))
            {
                Odpowiedz(ctx, 500, Blad("DisabledAccessException: brak danych uwierzytelniających"));
                return;
            }
            XElement wynik;
            lock (blokada)
            {
                switch (op.Name.LocalName)
                {
                    case "findPostalCodeV1": wynik = KodPocztowy(El(op, "postalCodeV1")); break;
                    case "generatePackagesNumbersV4": wynik = Numery(op.Elements("openUMLFeV3")); break;
                    case "generateSpedLabelsV4": wynik = Etykiety(El(op, "dpdServicesParamsV1")); break;
                    case "generateProtocolV1": wynik = Protokol(El(op, "dpdServicesParamsV1")); break;
                    case "getCourierOrderAvailabilityV1": wynik = Dostepnosc(El(op, "senderPlaceV1")); break;
                    case "packagesPickupCallV4": wynik = WezwanieKuriera(El(op, "dpdPickupParamsV3")); break;
                    default: Odpowiedz(ctx, 500, Blad("Nieobsługiwana operacja " + op.Name.LocalName)); return;
                }
            }
            var odp = new XElement(Dpd + (op.Name.LocalName + "Response"), new XAttribute(XNamespace.Xmlns + "ns2", Dpd.NamespaceName), wynik);
            Odpowiedz(ctx, 200, new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "S", Soap.NamespaceName), new XElement(Soap + "Body", odp))));
        }

        static XElement El(XElement e, string nazwa) { return e?.Element(nazwa); }
        static string Txt(XElement e, string nazwa) { return e?.Element(nazwa)?.Value; }

        /// <summary>
        /// Postal codes are judged by pattern alone (five digits for PL, 3 to 10 letters, digits or
        /// spaces elsewhere), whereas the real findPostalCodeV1 checks that the code actually
        /// exists.
        /// </summary>
        static bool KodPoprawny(string kraj, string kod)
        {
            if (string.IsNullOrEmpty(kod)) return false;
            if (kraj == "PL") return Regex.IsMatch(kod, "^[0-9]{5}$");
            return Regex.IsMatch(kod, "^[A-Za-z0-9 ]{3,10}$");
        }

        XElement KodPocztowy(XElement pc)
        {
            string status = pc == null ? "NO_DATA" : KodPoprawny(Txt(pc, "countryCode"), Txt(pc, "zipCode")) ? "OK" : "WRONG_POSTAL_CODE";
            return new XElement("return", new XElement("status", status));
        }

        XElement Numery(IEnumerable<XElement> paczki)
        {
            var ret = new XElement("return");
            var lista = paczki.ToList();
            // ALL_OR_NOTHING: jedna błędna paczka odrzuca całe wywołanie.
            foreach (var p in lista)
            {
                var nad = p.Element("sender"); var odb = p.Element("receiver");
                if (!KodPoprawny(Txt(nad, "countryCode"), Txt(nad, "postalCode")) || !KodPoprawny(Txt(odb, "countryCode"), Txt(odb, "postalCode")))
                    return new XElement("return", new XElement("Status", "INCORRECT_DATA"));
                if (!p.Elements("parcels").Any())
                    return new XElement("return", new XElement("Status", "EMPTY_PACKAGE"));
            }
            long sesja = nastepnaSesja++;
            var wpisy = new List<Tuple<long, List<Tuple<long, string>>>>();
            foreach (var p in lista)
            {
                long idPaczki = nastepnaPaczka++;
                var przesylki = new List<Tuple<long, string>>();
                var ep = new XElement("Packages", new XElement("PackageId", idPaczki));
                foreach (var parcel in p.Elements("parcels"))
                {
                    long idPrzesylki = nastepnaPrzesylka++;
                    string list = NumerListu(idPrzesylki);
                    przesylki.Add(Tuple.Create(idPrzesylki, list));
                    ep.Add(new XElement("Parcels", new XElement("ParcelId", idPrzesylki), new XElement("Status", "OK"), new XElement("Waybill", list)));
                }
                ep.Add(new XElement("Status", "OK"));
                wpisy.Add(Tuple.Create(idPaczki, przesylki));
                ret.Add(ep);
            }
            sesje[sesja] = wpisy;
            ret.Add(new XElement("SessionId", sesja), new XElement("Status", "OK"));
            return ret;
        }

        /// <summary>
        /// Numer listu: 13 cyfr z id przesyłki i litera U, jak listy krajowe.
        /// </summary>
        static string NumerListu(long id)
        {
            return "0000" + id.ToString().PadLeft(9, '0') + "U";
        }

        XElement Etykiety(XElement par)
        {
            var ses = El(par, "session");
            long id;
            if (!long.TryParse(Txt(ses, "sessionId"), out id) || !sesje.ContainsKey(id))
                return new XElement("return", new XElement("documentId", ""), new XElement("session", new XElement("statusInfo", new XElement("status", "SESSION_NOT_FOUND"))));
            var linie = new List<string> { "DPD - etykiety listow przewozowych", "Sesja " + id + " (" + Txt(ses, "sessionType") + ")" };
            foreach (var p in sesje[id])
                foreach (var prz in p.Item2)
                    linie.Add("Paczka " + p.Item1 + "  list " + prz.Item2);
            // The label document is a plain text page listing package ids and waybill numbers,
            // without the barcodes and addresses that the labels returned by the real service
            // carry.
            return Dokument("LBL", linie);
        }

        XElement Protokol(XElement par)
        {
            var ses = El(par, "session");
            var pa = El(par, "pickupAddress");
            var linie = new List<string> { "DPD - protokol przekazania przesylek (" + Txt(ses, "sessionType") + ")",
                "Nadawca: " + Txt(pa, "company") + ", " + Txt(pa, "address") + ", " + Txt(pa, "postalCode") + " " + Txt(pa, "city") };
            foreach (var p in ses?.Elements("packages") ?? Enumerable.Empty<XElement>())
                foreach (var prz in p.Elements("parcels"))
                    linie.Add("Paczka " + Txt(p, "packageId") + "  list " + Txt(prz, "waybill"));
            if (linie.Count == 2)
                return new XElement("return", new XElement("documentId", ""), new XElement("session", new XElement("statusInfo", new XElement("status", "EMPTY_SESSION"))));
            return Dokument("PROT", linie);
        }

        XElement Dokument(string przedrostek, List<string> linie)
        {
            string id = przedrostek + DateTime.Today.ToString("yyyyMMdd") + (nastepnyDokument++).ToString().PadLeft(5, '0');
            linie.Insert(0, id);
            return new XElement("return", new XElement("documentData", Convert.ToBase64String(Pdf(linie))), new XElement("documentId", id),
                new XElement("session", new XElement("statusInfo", new XElement("status", "OK"))));
        }

        XElement Dostepnosc(XElement miejsce)
        {
            if (Txt(miejsce, "countryCode") != "PL" || !KodPoprawny("PL", Txt(miejsce, "zipCode")))
                return new XElement("return", new XElement("status", "NOT_AVAILABLE"));
            var ret = new XElement("return");
            // The same three pickup windows are offered for any well-formed Polish postal code and
            // any day, whereas the real service answers from the courier availability at that
            // place.
            foreach (var r in new[] { "08:00-12:00", "10:00-14:00", "12:00-16:00" })
                ret.Add(new XElement("ranges", new XElement("range", r)));
            ret.Add(new XElement("status", "OK"));
            return ret;
        }

        XElement WezwanieKuriera(XElement par)
        {
            DateTime data;
            string status = "OK";
            if (!DateTime.TryParseExact(Txt(par, "pickupDate"), "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out data) || data < DateTime.Today)
                status = "INCORRECT_PICKUP_DATE";
            else if (string.Compare(Txt(par, "pickupTimeFrom"), Txt(par, "pickupTimeTo"), StringComparison.Ordinal) >= 0)
                status = "INCORRECT_PICKUP_TIME";
            else if (string.IsNullOrEmpty(Txt(El(El(par, "pickupCallSimplifiedDetails"), "pickupSender"), "senderPostalCode")))
                status = "NO_SENDER";
            var ret = new XElement("return");
            if (status == "OK") ret.Add(new XElement("orderNumber", "ZL" + data.ToString("yyyyMMdd") + (nastepneZlecenie++).ToString().PadLeft(4, '0')));
            ret.Add(new XElement("statusInfo", new XElement("status", status)));
            return ret;
        }

        static XDocument Blad(string tekst)
        {
            return new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "S", Soap.NamespaceName), new XElement(Soap + "Body",
                new XElement(Soap + "Fault", new XElement("faultcode", "S:Server"), new XElement("faultstring", tekst)))));
        }

        static void Odpowiedz(HttpListenerContext ctx, int kod, XDocument doc)
        {
            byte[] b = Encoding.UTF8.GetBytes(doc.Declaration == null ? doc.ToString(SaveOptions.DisableFormatting) : doc.ToString());
            ctx.Response.StatusCode = kod;
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = b.Length;
            ctx.Response.OutputStream.Write(b, 0, b.Length);
            ctx.Response.Close();
        }

        /// <summary>
        /// Jednostronicowy PDF z liniami tekstu (Helvetica).
        /// </summary>
        static byte[] Pdf(List<string> linie)
        {
            var tresc = new StringBuilder("BT /F1 11 Tf 50 800 Td 14 TL\n");
            foreach (var l in linie)
                tresc.Append("(" + l.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") '\n");
            tresc.Append("ET");
            var obiekty = new[] {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
                "<< /Length " + Encoding.ASCII.GetByteCount(tresc.ToString()) + " >>\nstream\n" + tresc + "\nendstream" };
            var sb = new StringBuilder("%PDF-1.4\n");
            var pozycje = new List<int>();
            for (int i = 0; i < obiekty.Length; i++)
            {
                pozycje.Add(Encoding.ASCII.GetByteCount(sb.ToString()));
                sb.Append((i + 1) + " 0 obj\n" + obiekty[i] + "\nendobj\n");
            }
            int xref = Encoding.ASCII.GetByteCount(sb.ToString());
            sb.Append("xref\n0 " + (obiekty.Length + 1) + "\n0000000000 65535 f \n");
            foreach (var p in pozycje) sb.Append(p.ToString().PadLeft(10, '0') + " 00000 n \n");
            sb.Append("trailer\n<< /Size " + (obiekty.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return Encoding.ASCII.GetBytes(sb.ToString());
        }

        public void Dispose()
        {
            listener.Stop();
            listener.Close();
        }
    }
}
