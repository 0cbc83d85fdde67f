/*
 * Checks the counterparty dictionary: its menu window and how records are stored, the window for
 * an address without a town, NIP search with and without dashes, and the next sequential symbol.
 * It also checks a REGON registry lookup against a local HTTP listener returning a fixed SOAP
 * reply. The post town from that reply is matched to a town already in the dictionary, in a gmina
 * other than the seat's.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using Infra.Formy;
using Infra.GarmeTor;
using Xunit;

namespace Infra.Tests.GarmeTor.Kontrahenci
{
    /// <summary>Słownik kontrahentów: okno z menu z wierszami z bazy, dopisanie jak w oknie; szukanie po NIP, numeracja symboli.</summary>
    public class XSlKthTests : KontrahenciBaza
    {
        [Fact]
        public void SlownikKontrahentow_OknoPokazujeKontrahentowSlownikow()
        {
            CntrlXSlKth c = CntrlXSlKth.DajUchwyt(upr);
            // Writes each counterparty the way the window does.
            c.DopiszInt(Kontrahent("ABC", "ABC sp. z o.o.", "526-000-12-46"), null);
            c.DopiszInt(Kontrahent("XYZ", "XYZ SA", "123-456-32-18"), null);

            Uruchom<FrmXSlKth>(typeof(CntrlXSlKth), "PokazSlownik", okno =>
            {
                InfraFlexGrid siatka = Kontrolki<InfraFlexGrid>(okno).First();
                // Both counterparties of dictionary K01 appear in the grid.
                Assert.Equal(2, siatka._LiczbaRekordow);
            });

            Counterparty abc = Counterparty.GetObject("K01", "ABC");
            Assert.Equal("ABC sp. z o.o.", abc.ShortName);
            Assert.Equal("JAN", abc.operOtw);
            // The stored NIP key is the NIP without dashes.
            Assert.Equal("5260001246", abc.NipKey);
        }

        /// <summary>Adres do korespondencji bez miejscowości i poczty otwiera się do zmiany.</summary>
        [Fact]
        public void AdresBezMiejscowosci_OknoZmianySiePokazuje()
        {
            Counterparty abc = Kontrahent("ABC", "ABC sp. z o.o.", "526-000-12-46");
            // The two null arguments leave the address without a town and post town.
            XSlKthKoresp adres = new XSlKthKoresp("K01", "ABC", 1, "PL", "Biuro", "Biuro", "", "", "", "", "", "00-001", null, null, "Leśna", "2", "", false, "", "JAN", DateTime.Now);

            // The change window opens with the street from the address already filled in.
            Uruchom<FrmAdresDM>(okno => Assert.Equal("Leśna", okno.Controls.Find("txtAdrUlica", true).Single().Text),
                () => CntrlXSlKth.DajUchwyt(upr).ModyfikujAdr(abc, adres, null));
        }

        [Fact]
        public void SzukaniePoNip_ZKreskamiIBezWDanymSlowniku()
        {
            Kontrahent("ABC", "ABC sp. z o.o.", "526-000-12-46").Dopisz();

            // GetByAnyNip finds the party from the dashless form and from the dashed form, and the
            // K01 filter keeps it.
            Assert.Single(Counterparty.GetByAnyNip("5260001246").Rows.Cast<DataRow>());
            Assert.Single(Counterparty.GetByAnyNip("526-000-12-46", "K01").Rows.Cast<DataRow>());
            // In dictionary K02 the same NIP finds nothing.
            Assert.Empty(Counterparty.GetByAnyNip("5260001246", "K02").Rows.Cast<DataRow>());
            // GetByNip with the dashless form finds nothing, because the NIP was entered with
            // dashes.
            Assert.Empty(Counterparty.GetByNip("5260001246").Rows.Cast<DataRow>());
        }

        [Fact]
        public void KolejnySymbol_NajwiekszyPlusJedenNieMniejszyNizZakresOd()
        {
            // Symbols become six characters long and the numbering range starts at 100.
            baza.PolBezW("update XNagObEw set DlSymbUzyt=6, ZakresOd='100' where SySlow='K01'");
            // With no counterparties, the range start padded to six digits is returned: "000100".
            Assert.Equal("000100", Counterparty.DajSymbolDlaSySlow("", "K01", Counterparty.TrybAuto.Sequential));
            Kontrahent("000150", "Sto pięćdziesiąt", "111-111-11-11").Dopisz();
            // The largest symbol, 000150, plus one gives "000151".
            Assert.Equal("000151", Counterparty.DajSymbolDlaSySlow("", "K01", Counterparty.TrybAuto.Sequential));
            // Passing "000150" as the last argument gives the range start 000100 again.
            Assert.Equal("000100", Counterparty.DajSymbolDlaSySlow("", "K01", Counterparty.TrybAuto.Sequential, "000150"));
        }

        /// <summary>
        /// Dane z rejestru REGON (usługa MDF na tym komputerze, adres z tests/App.config): poczta w innej
        /// gminie niż siedziba to jej miejscowość ze słownika, bez drugiej o tej nazwie w gminie siedziby.
        /// </summary>
        [Fact]
        public void DaneZRejestru_PocztaWInnejGminieZeSlownika()
        {
            // The hierarchy runs from voivodeship 14 through a county to two gminas. Town 1,
            // Ożarów Mazowiecki, belongs to the second gmina and not to Stare Babice, where the
            // seat is.
            baza.PolBezW("insert into XSlWoj(SyWoj, NWojew, KodGus) values ('14', 'MAZOWIECKIE', '14')");
            baza.PolBezW("insert into XSlPow(LpPow, NPowiat, SyWoj, KodGus) values (1, 'warszawski zachodni', '14', '1432')");
            baza.PolBezW("insert into XSlGmin(LpGmina, NGmina, LpPow, KodGus) values (1, 'Stare Babice', 1, '1432072')");
            baza.PolBezW("insert into XSlGmin(LpGmina, NGmina, LpPow, KodGus) values (2, 'Ożarów Mazowiecki', 1, '1432054')");
            baza.PolBezW("insert into XSlMiast(NrMiasta, NMiasta, LpGmina, NazwaKlucz, SyKraj, MiastoWies) values (1, 'Ożarów Mazowiecki', 2, 'OZAROWMAZOWIECKI', 'PL', 'M')");
            // The fixed reply places the seat in Koczargi Stare in gmina Stare Babice, with post
            // town Ożarów Mazowiecki.
            byte[] odpowiedz = Encoding.UTF8.GetBytes("<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<KontrahentBIRResponse xmlns=\"http://tempuri.org/\"><KontrahentBIRResult><adSiedzGmina_Nazwa>Stare Babice</adSiedzGmina_Nazwa>"
                + "<adSiedzMiejscowoscPoczty_Nazwa>Ożarów Mazowiecki</adSiedzMiejscowoscPoczty_Nazwa><adSiedzMiejscowosc_Nazwa>Koczargi Stare</adSiedzMiejscowosc_Nazwa>"
                + "<adSiedzPowiat_Nazwa>warszawski zachodni</adSiedzPowiat_Nazwa><adSiedzWojewodztwo_Symbol>14</adSiedzWojewodztwo_Symbol>"
                + "<nip>5260001246</nip></KontrahentBIRResult></KontrahentBIRResponse></soap:Body></soap:Envelope>");
            // Pierwszy klient SOAP na Mono przełącza konfigurację procesu na konfigurację aplikacji WWW (bez
            // appSettings): po nim wraca konfiguracja testów, z której klient usługi MDF czyta adres.
            FieldInfo konfiguracja = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            // Reading AppSettings loads the test configuration, so the private configSystem field
            // holds it before it is saved.
            ConfigurationManager.AppSettings.Get(0);
            object konfiguracjaTestow = konfiguracja.GetValue(null);
            // Creating the web service client switches the configuration. Its
            // ArgumentNullException is ignored, and the saved test configuration is put back.
            try { new Infra.GarmeTor.MDFWebServices.WebService(); } catch (ArgumentNullException) { }
            konfiguracja.SetValue(null, konfiguracjaTestow);
            using (HttpListener usluga = new HttpListener())
            {
                // The listener takes the local prefix that the client reads from the test
                // configuration.
                usluga.Prefixes.Add("http://127.0.0.1:18088/");
                usluga.Start();
                // Only one request is answered, with the fixed reply.
                usluga.BeginGetContext(w =>
                {
                    HttpListenerContext k = usluga.EndGetContext(w);
                    k.Response.ContentType = "text/xml; charset=utf-8";
                    k.Response.OutputStream.Write(odpowiedz, 0, odpowiedz.Length);
                    k.Response.Close();
                }, null);

                BIRKontrahent b = CntrlXSlKth.DajUchwyt(upr).DajBIRKontrahenta("5260001246", "", "");
                // Closes the toast notification left after the lookup.
                Infra.Automaty.InfraToastNotifier.Zamknij();
                // The post town is matched to existing town number 1.
                Assert.Equal(1, b.adSiedzMiejscowoscPoczty_Nr);
                // No second town with that name is added.
                Assert.Equal(1L, Convert.ToInt64(baza.PolDajDT_DA("select count(*) from XSlMiast where NMiasta = 'Ożarów Mazowiecki'").Rows[0][0]));
            }
        }
    }
}
