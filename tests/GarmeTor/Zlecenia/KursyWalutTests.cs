/*
 * Tests the exchange-rate table on the order-module substitute base. The constructor seeds two
 * currencies and a bank table of kind '2', and each test adds rates and asks CntrlXTabKursowWalut
 * for a day's rate. The rate is taken from stored rows, from a table whose rows cover date ranges,
 * or from a rates service over HTTP. SrednieKursyWalut.AdresSerwisu is one static address shared
 * by all tests: some tests point it at a closed local port or at the local SerwisKursow, and
 * Dispose sets it back.
 */
using System;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Infra.GarmeTor;
using Infra.Internet;
using Xunit;

namespace Infra.Tests.GarmeTor.Zlecenia
{
    /// <summary>Tabela kursów walut: okno funkcji menu i kurs dnia (z bazy, z tabeli celnej, średni z Internetu).</summary>
    public class KursyWalutTests : ZleceniaBaza, IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so this seeding runs before each of them.
        /// </summary>
        public KursyWalutTests()
        {
            Waluta("USD", "Dolar amerykański");
            Waluta("EUR", "Euro");
            Bank("NBP", '2');
        }

        [Fact]
        public void PokazSlownik_OknoZKursamiOkresu()
        {
            Kurs("NBP", "USD", new DateTime(2024, 5, 24), null, 3.9321m);
            Kurs("NBP", "EUR", new DateTime(2024, 5, 24), null, 4.2607m);

            Tuple<int, string> wynik = Uruchom<FrmXTabKursowWalut>(typeof(CntrlXTabKursowWalut), "PokazSlownik", "TKursuBank", "KursSredni");

            Assert.Equal(2, wynik.Item1);
            Assert.StartsWith("NBP|", wynik.Item2);
        }

        [Fact]
        public void KursZBazy_NotowanieDnia()
        {
            // The address points at a closed port, so the rate can only come from the database;
            // any fetch from the service would fail.
            SrednieKursyWalut.AdresSerwisu = "http://127.0.0.1:1/nieosiagalny";
            Kurs("NBP", "USD", new DateTime(2024, 5, 24), null, 3.9321m);

            XTabKursowWalut kurs = new CntrlXTabKursowWalut(upr).DajKursZBazyLubInternetu(1, "USD", "NBP", new DateTime(2024, 5, 24));

            Assert.Equal(3.9321m, kurs.kursSredni);
        }

        [Fact]
        public void TabelaCelna_KursZawierajacyDate()
        {
            Bank("CLO", '3');
            // The range table has one row per month. A date inside the first range gets 4.30, and
            // a date after every range gets null.
            Kurs("CLO", "EUR", new DateTime(2024, 5, 1), new DateTime(2024, 5, 31), 4.30m);
            Kurs("CLO", "EUR", new DateTime(2024, 6, 1), new DateTime(2024, 6, 30), 4.35m);

            CntrlXTabKursowWalut cntrl = new CntrlXTabKursowWalut(upr);

            Assert.Equal(4.30m, cntrl.DajKursZBazyLubInternetu(1, "EUR", "CLO", new DateTime(2024, 5, 15)).kursSredni);
            Assert.Null(cntrl.DajKursZBazyLubInternetu(1, "EUR", "CLO", new DateTime(2024, 7, 2)));
        }

        [Fact]
        public void BankKupnaSprzedazy_BezKursu_Wyjatek()
        {
            Bank("PKO", '1');
            // For a table of kind '1' with no stored rate the controller throws
            // InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => new CntrlXTabKursowWalut(upr).DajKursZBazyLubInternetu(1, "USD", "PKO", new DateTime(2024, 5, 24)));
        }

        [Fact]
        public void KursSredniZInternetu_ZapisanyPodDataNotowania()
        {
            using (SerwisKursow serwis = new SerwisKursow())
            {
                // Niedziela 26 maja: ostatnie notowanie - piątek 24 maja.
                XTabKursowWalut kurs = new CntrlXTabKursowWalut(upr).DajKursZBazyLubInternetu(1, "USD", "NBP", new DateTime(2024, 5, 26));

                // The requested day has no quote, so the later of the two returned quotes is used,
                // and it is stored under its own quote date.
                Assert.Equal(new DateTime(2024, 5, 24), kurs.dataObOd);
                Assert.Equal(3.9321m, kurs.kursSredni);
                DataTable zapisane = Wiersze("select DataObOd, KursSredni from XTabKursowWalut where SyWaluty='USD'");
                Assert.Equal(1, zapisane.Rows.Count);
                Assert.Equal(new DateTime(2024, 5, 24), Convert.ToDateTime(zapisane.Rows[0]["DataObOd"]));
                // The requested range ends on the asked day and starts 14 days earlier (26 − 14 =
                // 12).
                Assert.Contains("/a/usd/2024-05-12/2024-05-26/", serwis.Zapytanie);
            }
        }

        [Fact]
        public void KursSredniNiedostepny_Wyjatek()
        {
            SrednieKursyWalut.AdresSerwisu = "http://127.0.0.1:1/nieosiagalny";
            // When the service cannot be reached and nothing is stored, the controller throws
            // ApplicationException.
            Assert.Throws<ApplicationException>(() => new CntrlXTabKursowWalut(upr).DajKursZBazyLubInternetu(1, "USD", "NBP", new DateTime(2024, 5, 26)));
        }

        [Fact]
        public void ZapiszKursy_ZeroweUsuwa_PozostaleDopisujeLubZmienia()
        {
            Kurs("NBP", "EUR", new DateTime(2024, 5, 24), null, 4.2607m);
            Kurs("NBP", "USD", new DateTime(2024, 5, 24), null, 3.90m);
            CntrlXTabKursowWalut cntrl = new CntrlXTabKursowWalut(upr);
            DSXTabKursowWalutDM ds = cntrl.GetDataDM(new DSXTabKursowWalutDM(), "NBP", new DateTime(2024, 5, 24));
            // A zero rate marks EUR for deletion, and USD changes from 3.90 to 3.95.
            ds.XTabKursowWalut.FindByOkresOTKursuBankSyWalutyDataObOd(1, "NBP", "EUR", new DateTime(2024, 5, 24)).KursSredni = 0;
            ds.XTabKursowWalut.FindByOkresOTKursuBankSyWalutyDataObOd(1, "NBP", "USD", new DateTime(2024, 5, 24)).KursSredni = 3.95m;

            cntrl.ZapiszKursy(ds, XTabKursowBanki.DajObiekt(1, "NBP"));

            DataTable zapisane = Wiersze("select SyWaluty, KursSredni from XTabKursowWalut");
            // After the save only USD is left, with its new rate.
            Assert.Equal(1, zapisane.Rows.Count);
            Assert.Equal("USD", zapisane.Rows[0]["SyWaluty"]);
            Assert.Equal(3.95m, Convert.ToDecimal(zapisane.Rows[0]["KursSredni"]));
        }

        /// <summary>
        /// Because the class lists IDisposable itself, the interface maps to this method even
        /// though it hides the base one with new; the address is restored before the base cleanup.
        /// </summary>
        public new void Dispose()
        {
            SrednieKursyWalut.AdresSerwisu = "https://api.nbp.pl/api/exchangerates/rates";
            base.Dispose();
        }

        /// <summary>Serwis kursów na tym komputerze: tabela A zna tylko USD (czwartek i piątek), reszta - 404.</summary>
        private sealed class SerwisKursow : IDisposable
        {
            private readonly HttpListener sluchacz = new HttpListener();
            private readonly Thread watek;
            /// <summary>
            /// Zapytanie is written by the listener thread and read by the test, and it holds the
            /// path of the last request.
            /// </summary>
            public string Zapytanie;

            public SerwisKursow()
            {
                // Port 0 makes the system pick a free port. The listener is stopped so that
                // HttpListener can use that port.
                TcpListener l = new TcpListener(IPAddress.Loopback, 0);
                l.Start();
                int port = ((IPEndPoint)l.LocalEndpoint).Port;
                l.Stop();
                sluchacz.Prefixes.Add("http://127.0.0.1:" + port + "/");
                sluchacz.Start();
                // From here on, the controller sends its requests to this local listener.
                SrednieKursyWalut.AdresSerwisu = "http://127.0.0.1:" + port + "/rates";
                watek = new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            HttpListenerContext k = sluchacz.GetContext();
                            Zapytanie = k.Request.Url.AbsolutePath;
                            // Only USD requests get an XML answer; every other path gets 404.
                            if (Zapytanie.Contains("/a/usd/"))
                            {
                                // The answer holds two days, and the later one has mid rate
                                // 3.9321.
                                byte[] b = Encoding.UTF8.GetBytes("<ExchangeRatesSeries><Table>A</Table><Code>USD</Code><Rates>"
                                    + "<Rate><No>099/A/NBP/2024</No><EffectiveDate>2024-05-23</EffectiveDate><Mid>3.9400</Mid></Rate>"
                                    + "<Rate><No>100/A/NBP/2024</No><EffectiveDate>2024-05-24</EffectiveDate><Mid>3.9321</Mid></Rate>"
                                    + "</Rates></ExchangeRatesSeries>");
                                k.Response.ContentType = "application/xml";
                                k.Response.OutputStream.Write(b, 0, b.Length);
                            }
                            else
                                k.Response.StatusCode = 404;
                            // Close sends the response and frees the request, so the next
                            // GetContext can accept the following one.
                            k.Response.Close();
                        }
                    }
                    catch (Exception) { }
                });
                // As a background thread it does not keep the test process alive.
                watek.IsBackground = true;
                watek.Start();
            }

            public void Dispose()
            {
                sluchacz.Close();
            }
        }
    }
}
