/*
 * Checks the PakietPrzewozowy module against a fresh SQLite database built from four schema
 * scripts, with "JAN" logged in under three permission codes and period 1 (year 2024) stored as
 * the company period. Message box texts are collected instead of shown, and Dispose restores that
 * hook, clears the static period and drops the database. Helpers build parameters, outgoing
 * transports with their parties and addresses, and transport documents. Window tests call the menu
 * method through reflection, while a WinForms timer fills or reads the opened form and closes it,
 * keeping any exception for an assertion after the call returns. Other tests call the control and
 * data classes directly: document numbering and flags, SENT status, interpretation of received
 * SENT documents, address updates and deletes, and reopening a period.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.PakietPrzewozowy;
using Infra.PakietPrzewozowy.Formularze;
using Infra.PakietPrzewozowy.Transporty;
using Infra.Standardy;
using Infra.Tests.Bazy;
using Xunit;
using System.Text;

namespace Infra.Tests.PakietPrzewozowy
{
    /// <summary>
    /// INFRA Pakiet Przewozowy (PakietPrzewozowy.dll) za logowaniem, na bazie zastępczej z tabelami
    /// okresów, GarmeTor.dll i modułu; okres firmy 1 (rok 2024).
    /// </summary>
    public class PakietPrzewozowyTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so each test gets its own database from these
        /// scripts.
        /// </summary>
        private readonly SqliteDostepBd baza = BazaTestowa.Nowa("012_Infra/schema.sql", "010_Wydruki/schema.sql", "014_InfraGarmeTor/schema.sql", "017_InfraPakietPrzewozowy/schema.sql");
        private readonly Uprawnienia upr;
        private readonly List<string> komunikaty = new List<string>();
        /// <summary>
        /// Taken before the constructor swaps the hook, so Dispose can restore it.
        /// </summary>
        private readonly Func<IWin32Window, string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> oryginal = OknaDialogowe.PokazOkno;

        public PakietPrzewozowyTests()
        {
            // Logs in "JAN" with the three permission codes listed here.
            upr = BazaTestowa.Zaloguj(baza, "JAN", "XX-PAR-WYKAZ", "PP-PAR-WYKAZ", "PP-TRANS-TRANS");
            BazaTestowa.Przygotuj(typeof(PPParGlob).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(CntrlXSlMiast).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(CntrlXOkresy).Assembly, upr);
            // Period 1 runs from 1 Jan to 31 Dec 2024. The field is static, so Dispose sets it
            // back to null.
            CntrlXOkresy.okresFirmy = new Infra.GarmeTor.XOkresy(1, new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), "Rok 2024", "JAN", DateTime.Now, "JAN", DateTime.Now);
            CntrlXOkresy.okresFirmy.Dodaj();
            // Records the text and answers OK, so no dialog waits for a click. Several tests check
            // the collected list.
            OknaDialogowe.PokazOkno = (o, tekst, tytul, p, i) => { komunikaty.Add(tekst); return DialogResult.OK; };
        }

        public void Dispose()
        {
            OknaDialogowe.PokazOkno = oryginal;
            CntrlXOkresy.okresFirmy = null;
            baza.Dispose();
        }

        private static PPParGlob Parametr(int okres, string sy, string tekst)
        {
            // Only the period, code and text vary. Every parameter gets the char 'T', the name
            // "Parametr " + code and "SENT" in the next two fields.
            return new PPParGlob(okres, sy, 'T', "Parametr " + sy, "SENT", "SENT", tekst, "", "", "", true, "JAN", DateTime.Now);
        }

        /// <summary>"Parametry modułu INFRA Pakiet Przewozowy": okno parametrów z parametrami modułu okresu firmy w swojej siatce
        /// (zwinięte w grupy, "Rozwiń" pokazuje parametry z wartościami).</summary>
        [Fact]
        public void PokazSlownik_OknoZParametramiOkresuFirmy()
        {
            Parametr(1, "SENT10Login", "jan.sent").Dopisz();
            Parametr(1, "AdZalMiasto", "Łódź").Dopisz();
            // The same code in period 2 must not appear in the period 1 window.
            Parametr(2, "SENT10Login", "inny okres").Dopisz();
            string[] zwiniete = null, wiersze = null;
            Exception blad = null;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                FrmXParGlob okno = Application.OpenForms.OfType<FrmXParGlob>().FirstOrDefault(f => f.Visible);
                if (okno == null)
                    return;
                zegar.Stop();
                try
                {
                    // Finds the grid anywhere in the form; Single throws if there is none or more
                    // than one. The assignment below shows that InfraFlexGrid is a DataGridView.
                    InfraFlexGrid siatka = (InfraFlexGrid)okno.Controls.Find("dgMain", true).Single();
                    DataGridView widok = siatka;
                    int sy = siatka.Cols["SyParam"].Index, wartosc = siatka.Cols["TekstParam"].Index;
                    // Lists the visible rows as "code=value" and drops rows where both cells are
                    // empty ("=").
                    Func<string[]> widoczne = () => widok.Rows.Cast<DataGridViewRow>().Where(w => w.Visible)
                        .Select(w => w.Cells[sy].FormattedValue + "=" + w.Cells[wartosc].FormattedValue).Where(t => t != "=").ToArray();
                    // Collapsed, only the group row "SENT=" is expected.
                    zwiniete = widoczne();
                    ((ToolStrip)okno.Controls.Find("tlsToolStrip", true).Single()).Items["tbtExpand"].PerformClick();
                    // After "Rozwiń", the group row is followed by both period 1 parameters,
                    // AdZalMiasto before SENT10Login. The period 2 value is absent.
                    wiersze = widoczne();
                }
                catch (Exception ex) { blad = ex; }
                okno.Close();
            };
            zegar.Start();

            object cntrl = typeof(CntrlPPParGlob).GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
            typeof(CntrlPPParGlob).GetMethod("PokazSlownik", new Type[0]).Invoke(cntrl, new object[0]);
            zegar.Dispose();

            Assert.Null(blad);
            Assert.Equal(new[] { "SENT=" }, zwiniete);
            Assert.Equal(new[] { "SENT=", "AdZalMiasto=Łódź", "SENT10Login=jan.sent" }, wiersze);
            Assert.Empty(komunikaty);
        }

        /// <summary>Zapis parametrów zmienia każdy wiersz zbioru w jego okresie.</summary>
        [Fact]
        public void Zapis_ZmieniaParametryOkresu()
        {
            Parametr(1, "SENT20Imie", "Jan").Dopisz();
            Parametr(1, "SENT21Nazwisko", "Nowak").Dopisz();
            CntrlPPParGlob cntrl = CntrlPPParGlob.DajUchwyt(upr);
            DSXParGlob ds = new DSXParGlob();
            cntrl.GetData(ds);
            // Rows are keyed by period and code. Only the row for SENT21Nazwisko in period 1 is
            // changed in the dataset.
            ds.XParGlob.FindByOkresOSyParam(1, "SENT21Nazwisko").TekstParam = "Kowalski";

            cntrl.Zapis(ds);

            // Reads both parameters back from storage: the edited one holds the new text and the
            // untouched one keeps "Jan".
            Assert.Equal("Kowalski", PPParGlob.DajObiekt(1, "SENT21Nazwisko").tekstParam);
            Assert.Equal("Jan", PPParGlob.DajObiekt(1, "SENT20Imie").tekstParam);
            Assert.Empty(komunikaty);
        }

        /// <summary>
        /// Dokumenty transportu: kolejny numer w transporcie, a bez treści dokumentu znaczniki wysyłki
        /// (niewysłany bez błędu) i odpowiedzi (wysłany, na który nie przyszedł dokument z jego numerem).
        /// </summary>
        [Fact]
        public void DokumentyTransportu_NumeracjaIZnacznikiWysylkiIOdpowiedzi()
        {
            // The id passed as null is filled in by Dopisz, because the next line reads it back.
            PPAdresy adres = new PPAdresy(null, "PL", "Polna", "1", "", "Łódź", "90-001", "JAN", DateTime.Now);
            adres.Dopisz();
            Assert.Equal("Łódź", PPAdresy.DajObiekt(adres.idAdresu).miejscowosc);
            // A transport with no documents gives 0 as its last document id.
            Assert.Equal(0, PPTransportDokumenty.DajOstatniIdDokumentuTransportu(5));
            byte[] xml = System.Text.Encoding.UTF8.GetBytes("<SENT_100/>");
            // Arguments in order: transport, document number, reference, correlated reference,
            // type, content, first date, second date. Document 2 correlates with R1, document 3's
            // R2 has no correlating document, and document 4 has neither references nor dates.
            new PPTransportDokumenty(5, 1, "R1", "", "SENT_100", xml, new DateTime(2024, 3, 1), null, false, "JAN", DateTime.Now).Dopisz();
            new PPTransportDokumenty(5, 2, "", "R1", "SENT_110", xml, null, new DateTime(2024, 3, 2), false, "JAN", DateTime.Now).Dopisz();
            new PPTransportDokumenty(5, 3, "R2", "", "SENT_102", xml, new DateTime(2024, 3, 3), null, false, "JAN", DateTime.Now).Dopisz();
            new PPTransportDokumenty(5, 4, "", "", "SENT_102", xml, null, null, false, "JAN", DateTime.Now).Dopisz();
            new PPTransportDokumenty(6, 1, "R9", "", "SENT_100", xml, new DateTime(2024, 3, 1), null, false, "JAN", DateTime.Now).Dopisz();

            // The largest number among transport 5's documents is 4. Transport 6's document is not
            // counted.
            Assert.Equal(4, PPTransportDokumenty.DajOstatniIdDokumentuTransportu(5));
            DSTransporty ds = new DSTransporty();
            PPTransportDokumenty.DajWszystkoBezDokumentow(5, ds);
            // Each entry reads id:missing-reply:missing-send, with "-" for null. Document 1 (R1,
            // first date) gets 0 because document 2 correlates with R1. Document 3 (R2, first
            // date) gets 1 because nothing correlates with R2. Document 4, with no reference or
            // date, gets missing-send 1, and document 2 has neither flag set.
            Assert.Equal(new[] { "1:0:0", "2:-:-", "3:1:0", "4:-:1" }, ds.PPTransportDokumenty.OrderBy(d => d.IdDokumentu)
                .Select(d => d.IdDokumentu + ":" + (d.IsCzyBrakOdpowiedziNull() ? "-" : d.CzyBrakOdpowiedzi.ToString()) + ":" + (d.IsCzyBrakWysylkiNull() ? "-" : d.CzyBrakWysylki.ToString())).ToArray());
            // The loading method leaves the document content null in every row.
            Assert.True(ds.PPTransportDokumenty.All(d => d.IsDokumentNull()));
            // True when at least one listed type exists: transport 5 has a SENT_110. Transport 6
            // holds only SENT_100, so the second call is false.
            Assert.True(PPTransportDokumenty.CzyIstniejaDokumenty(5, new[] { "SENT_110", "SENT_500" }));
            Assert.False(PPTransportDokumenty.CzyIstniejaDokumenty(6, new[] { "SENT_110", "SENT_500" }));
        }

        private static T Pole<T>(Control okno, string nazwa) where T : Control
        {
            // Finds a control by name at any depth. Single throws when it is missing or found more
            // than once.
            return (T)okno.Controls.Find(nazwa, true).Single();
        }

        /// <summary>Transport wychodzący z nadawcą, odbiorcą i ich adresami, dopisany jak z okna transportu.</summary>
        private PPTransporty Transport(CntrlTransporty cntrl, string odbiorca, string miejscowosc, string stan, string numerSent)
        {
            // An outgoing transport ('W') with the given state and SENT number and fixed goods:
            // 1000 ltr weighing 850.
            PPTransporty t = new PPTransporty { kierunek = 'W', stan = stan, numerSENT = numerSent, towarNazwa = "Olej napędowy", towarIlosc = 1000m, towarJednostka = "ltr", towarWaga = 850m };
            // Passes the sender (sySlow "XFC"), the recipient (sySlow "ODB", syKth "K1"), the
            // sender's address, the recipient's address in the given town and an address without a
            // postal code. Later tests find that last address as the loading address, Magazynowa
            // 5. Callers read t.idTransportu afterwards, so the call fills it in.
            cntrl.DopiszTransportWychodzacy(t, new PPPodmioty { nazwaPodmiotu = "Firma", rdIdPodatkowej = "NIP", nrIdPodatkowej = "7250000000", sySlow = "XFC" },
                new PPPodmioty { nazwaPodmiotu = odbiorca, rdIdPodatkowej = "NIP", nrIdPodatkowej = "1130000000", sySlow = "ODB", syKth = "K1" },
                new PPAdresy { syKraj = "PL", miejscowosc = "Łódź", kodPocztowy = "90-001", ulica = "Polna", nrDomu = "1" },
                new PPAdresy { syKraj = "PL", miejscowosc = miejscowosc, kodPocztowy = "00-001", ulica = "Długa", nrDomu = "2" },
                new PPAdresy { syKraj = "PL", miejscowosc = "Łódź", ulica = "Magazynowa", nrDomu = "5" });
            return t;
        }

        private static void Dokument(int idTransportu, int idDokumentu, string nrRef, string nrRefKorelacja, string typ)
        {
            // Stores a document whose content is the empty element named by its type, with 1 Mar
            // 2024 as the first date and null as the second.
            new PPTransportDokumenty(idTransportu, idDokumentu, nrRef, nrRefKorelacja, typ, Encoding.UTF8.GetBytes("<" + typ + "/>"), new DateTime(2024, 3, 1), null, false, "JAN", DateTime.Now).Dopisz();
        }

        /// <summary>
        /// "Transporty": okno z menu dopisuje dwa transporty wychodzące z okna transportu (nadawcą firma, załadunek
        /// pod adresem z parametrów); bez odbiorcy okno ostrzega i nie zamyka się.
        /// </summary>
        [Fact]
        public void PokazTransporty_DopisujeDwaTransportyZOknaTransportu()
        {
            // The company row for period 1 and "XFC". The expected sender text "Paliwa Sp. z o.o."
            // is built from its two name parts, and its NIP is expected later without dashes.
            baza.PolBezW("insert into XFirmaCechy(OkresO, SySlow, SyPodm, DataObowOd, NaFirmy1, NaFirmy2, SyFormyPraw, NIP, KodPoczt, IdMiejscowosc, IdPocztaMiejsc, Ulica, NrDomu, Aktywny) values (1, 'XFC', '1', '2024-01-01', 'Paliwa', 'Sp. z o.o.', 'S', '725-000-00-00', '90-001', 0, 0, 'Polna', '1', 1)");
            Parametr(1, "AdZalMiasto", "Łódź").Dopisz();
            // These two parameters supply the loading address that the new transports get:
            // Magazynowa in Łódź.
            Parametr(1, "AdZalUlica", "Magazynowa").Dopisz();
            // Three entries for three openings of the transport form. The first has no recipient
            // and is rejected, so two transports are saved.
            string[][] wpisy = { new[] { "", "Warszawa", "Olej opałowy" }, new[] { "Hurtownia Północ", "Gdańsk", "Olej opałowy" }, new[] { "Stacja Zachód", "Poznań", "Benzyna" } };
            int wpis = 0;
            List<string> wiersze = new List<string>();
            Exception blad = null;
            // Trace: the list window opens, so a tick posts "Dodaj". The form gets entry 0 and OK
            // raises the warning while the form stays open. The next tick fills entry 1 and saves
            // it. Another "Dodaj" leads to entry 2, which is saved. With wpis at 3, the grid is
            // read and the list window closed.
            Timer zegar = new Timer { Interval = 100 };
            zegar.Tick += (s, e) =>
            {
                try
                {
                    FrmTransport dane = Application.OpenForms.OfType<FrmTransport>().FirstOrDefault(f => f.Visible);
                    Transporty okno = Application.OpenForms.OfType<Transporty>().FirstOrDefault(f => f.Visible);
                    if (dane != null)
                    {
                        Pole<TextBox>(dane, "txtOdbiorca").Text = wpisy[wpis][0];
                        Pole<TextBox>(dane, "txtOdbMiejscowosc").Text = wpisy[wpis][1];
                        Pole<TextBox>(dane, "txtTowar").Text = wpisy[wpis][2];
                        // The pre-increment moves to the next entry even when the save is
                        // rejected, and sets the quantity to 500 times the entry's 1-based number:
                        // 500, 1000, 1500.
                        Pole<NumericUpDown>(dane, "numIlosc").Value = 500 * ++wpis;
                        Pole<Button>(dane, "btnOK").PerformClick();
                    }
                    else if (okno != null && wpis < wpisy.Length)
                        okno.BeginInvoke((Action)(() => Pole<Button>(okno, "btnDodaj").PerformClick()));
                    else if (okno != null)
                    {
                        zegar.Stop();
                        foreach (DataGridViewRow w in Pole<DataGridView>(okno, "dgTransporty").Rows)
                            wiersze.Add(w.Cells["CustNadawca"].Value + "|" + w.Cells["CustOdbiorca"].Value + "|" + w.Cells["CustAdresOdbiorcy"].Value + "|" + w.Cells["TowarNazwa"].Value + "|" + w.Cells["CustStatusSENTOpis"].Value);
                        okno.Close();
                    }
                }
                catch (Exception ex) { blad = ex; zegar.Stop(); Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close()); }
            };
            zegar.Start();

            object cntrl = typeof(CntrlTransporty).GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
            typeof(CntrlTransporty).GetMethod("PokazTransporty").Invoke(cntrl, new object[0]);
            zegar.Dispose();

            Assert.Null(blad);
            // Exactly one warning is expected, the one caused by the entry without a recipient.
            Assert.Equal(new[] { "Wypełnij pola oznaczone gwiazdką: odbiorcę, jego miejscowość i towar." }, komunikaty.ToArray());
            Assert.Equal(2, wiersze.Count);
            Assert.StartsWith("Paliwa Sp. z o.o.|Hurtownia Północ|", wiersze[0]);
            Assert.Contains("Gdańsk", wiersze[0]);
            // The second row is the third entry, and without a SENT_100 document it is described
            // as not reported.
            Assert.EndsWith("|Benzyna|Nie zgłoszono (brak SENT_100)", wiersze[1]);
            DaneTransportu drugi = CntrlTransporty.DajUchwyt(upr).DajDaneTransportu(PPTransporty.DajOstatniIdTransportu());
            // The last transport is the third entry. Expected: direction W, state WP, the loading
            // address from the parameters, the sender's street Polna, the company NIP without
            // dashes and 1500 (500 × 3), formatted without decimals.
            Assert.Equal(new[] { "W", "WP", "Magazynowa", "Łódź", "Polna", "7250000000", "1500" },
                new[] { drugi.Transport.kierunek.ToString(), drugi.Transport.stan, drugi.AdresZaladunku.ulica, drugi.AdresZaladunku.miejscowosc, drugi.NadawcaAdres.ulica,
                    drugi.Nadawca.nrIdPodatkowej, drugi.Transport.towarIlosc.Value.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) });
        }

        /// <summary>"Transporty2": okno z menu pokazuje pod transportem jego dokumenty SENT i opis towaru i załadunku.</summary>
        [Fact]
        public void PokazTransporty2_DokumentyIOpisBiezacegoTransportu()
        {
            CntrlTransporty cntrlT = CntrlTransporty.DajUchwyt(upr);
            PPTransporty t = Transport(cntrlT, "Hurtownia", "Gdańsk", "WP", null);
            Dokument(t.idTransportu.Value, 1, "R1", "", "SENT_100");
            Dokument(t.idTransportu.Value, 2, "", "R1", "SENT_110");
            // A document for the next transport id, which must not be listed under this transport.
            Dokument(t.idTransportu.Value + 1, 1, "R7", "", "SENT_100");
            List<string> dokumenty = new List<string>();
            string opis = null;
            Exception blad = null;
            Timer zegar = new Timer { Interval = 100 };
            zegar.Tick += (s, e) =>
            {
                FrmTransporty2 okno = Application.OpenForms.OfType<FrmTransporty2>().FirstOrDefault(f => f.Visible);
                if (okno == null)
                    return;
                zegar.Stop();
                try
                {
                    foreach (DataGridViewRow w in Pole<DataGridView>(okno, "dgDokumenty").Rows)
                        dokumenty.Add(w.Cells["TypDokumentu"].Value + ":" + w.Cells["NrRefKorelacja"].Value);
                    opis = Pole<TextBox>(okno, "txtOpis").Text;
                }
                catch (Exception ex) { blad = ex; }
                okno.Close();
            };
            zegar.Start();

            object cntrl = typeof(CntrlTransporty).GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
            typeof(CntrlTransporty).GetMethod("PokazTransporty2").Invoke(cntrl, new object[0]);
            zegar.Dispose();

            Assert.Null(blad);
            // Only this transport's two documents: the first has an empty correlation and the
            // second correlates with R1.
            Assert.Equal(new[] { "SENT_100:", "SENT_110:R1" }, dokumenty.ToArray());
            // The text box describes the goods and the loading address, Magazynowa 5, taken from
            // the address without a postal code.
            Assert.Contains("Towar: Olej napędowy", opis);
            Assert.Contains("Załadunek: ", opis);
            Assert.Contains("Magazynowa 5", opis);
            Assert.Empty(komunikaty);
        }

        /// <summary>
        /// Stan zgłoszenia SENT z dokumentów transportu: bez numeru wg SENT_100 i odpowiedzi na niego (brak, SENT_500),
        /// z numerem w stanie wprowadzonym potwierdzony, po wysłaniu wg SENT_102 i jego potwierdzenia SENT_112.
        /// </summary>
        [Fact]
        public void StatusSENT_ZDokumentowTransportu()
        {
            CntrlTransporty cntrl = CntrlTransporty.DajUchwyt(upr);
            // Six transports, one per expected status: no documents; SENT_100 only; SENT_100
            // answered by SENT_500; a SENT number in state WP; a SENT number in state WY without
            // documents; state WY with SENT_102 confirmed by SENT_112.
            int bezDokumentow = Transport(cntrl, "A", "Gdańsk", "WP", null).idTransportu.Value;
            int wyslany100 = Transport(cntrl, "B", "Gdańsk", "WP", null).idTransportu.Value;
            Dokument(wyslany100, 1, "R1", "", "SENT_100");
            int bledny100 = Transport(cntrl, "C", "Gdańsk", "WP", null).idTransportu.Value;
            Dokument(bledny100, 1, "R2", "", "SENT_100");
            Dokument(bledny100, 2, "", "R2", "SENT_500");
            int zarejestrowany = Transport(cntrl, "D", "Gdańsk", "WP", "SENT20240301").idTransportu.Value;
            int bez102 = Transport(cntrl, "E", "Gdańsk", "WY", "SENT20240302").idTransportu.Value;
            int potwierdzony102 = Transport(cntrl, "F", "Gdańsk", "WY", "SENT20240303").idTransportu.Value;
            Dokument(potwierdzony102, 1, "R3", "", "SENT_102");
            Dokument(potwierdzony102, 2, "", "R3", "SENT_112");

            DSTransporty ds = new DSTransporty();
            cntrl.DajDaneTransporty(ds);

            // Pairs each status code with whether its description starts with "Uwaga: ". Only the
            // transport answered by SENT_500 is expected to carry that warning prefix.
            Func<int, string> stan = id => ds.PPTransporty.FindByIdTransportu(id).CustStatusSENT + "|" + ds.PPTransporty.FindByIdTransportu(id).CustStatusSENTOpis.StartsWith("Uwaga: ");
            Assert.Equal(new[] { "NZ|False", "W100|False", "B|True", "P100|False", "NW102|False", "P102|False" },
                new[] { bezDokumentow, wyslany100, bledny100, zarejestrowany, bez102, potwierdzony102 }.Select(stan).ToArray());
            // The recipient is shown as name (sySlow - syKth), giving "A (ODB - K1)". The sender
            // has no syKth and shows just its name.
            Assert.Equal("A (ODB - K1)", ds.PPTransporty.FindByIdTransportu(bezDokumentow).CustOdbiorca);
            Assert.Equal("Firma", ds.PPTransporty.FindByIdTransportu(bezDokumentow).CustNadawca);
        }

        /// <summary>
        /// Otrzymany dokument SENT zapisuje się jako kolejny dokument transportu: SENT_110 wpisuje numer, klucze, stan
        /// i podmioty ze zgłoszenia (adres załadunku, którego zgłoszenie nie ma, znika), SENT_500 oznacza dokument jako błędny z kodem i treścią błędu, a SENT_110 z innym
        /// numerem SENT zostaje zapisany mimo błędu odczytu, transportu nie zmienia.
        /// </summary>
        [Fact]
        public void DokumentSENT_ZapisIOdczytDoTransportu()
        {
            CntrlTransporty cntrl = CntrlTransporty.DajUchwyt(upr);
            CntrlFormularze formularze = new CntrlFormularze(upr);
            int id = Transport(cntrl, "Hurtownia", "Gdańsk", "WP", null).idTransportu.Value;
            Dokument(id, 1, "R1", "", "SENT_100");
            // A received SENT_110 carrying the number, three keys, a status, the sender, and a
            // recipient whose town (Gdynia), street and amount (1200.5) differ from the stored
            // transport.
            string sent110 = "<?xml version=\"1.0\" encoding=\"utf-8\"?><SENT_110><SentNumber>SENT20240301</SentNumber>"
                + "<KeyNumber><SenderKey>KN</SenderKey><RecipientKey>KO</RecipientKey><CarrierKey>KP</CarrierKey></KeyNumber>"
                + "<GoodsSender><TraderInfo><TraderName>Firma</TraderName><TraderIdentityType>NIP</TraderIdentityType><TraderIdentityNumber>7250000000</TraderIdentityNumber></TraderInfo>"
                + "<TraderAddress><Country>PL</Country><City>Łódź</City></TraderAddress></GoodsSender>"
                + "<RegisteredSentInfo><SentStatus>0</SentStatus><CreationDate>2024-03-01T10:00:00</CreationDate><ModificationDate>2024-03-01T10:00:00</ModificationDate></RegisteredSentInfo>"
                + "<GoodsRecipient><TraderInfo><TraderName>Hurtownia Północ</TraderName><TraderIdentityType>NIP</TraderIdentityType><TraderIdentityNumber>1130000000</TraderIdentityNumber></TraderInfo>"
                + "<TraderAddress><Country>PL</Country><City>Gdynia</City><Street>Portowa</Street></TraderAddress></GoodsRecipient>"
                + "<GoodsInformation><GoodsName>Olej napędowy</GoodsName><AmountOfGoods>1200.5</AmountOfGoods><UnitOfMeasure>ltr</UnitOfMeasure></GoodsInformation></SENT_110>";

            // The form is chosen from the document bytes themselves.
            Formularz formularz = formularze.DajFormularzWgDokumentu(Encoding.UTF8.GetBytes(sent110));
            // Stored as the next document under reference "R1", the one used by the SENT_100.
            WynikDopisaniaDokumentuSENT wynik = cntrl.DopiszDokumentTransportuZInterpretacja(id, formularz, "R1", new DateTime(2024, 3, 1));

            Assert.False(wynik.CzyWystapilBladProgramu || wynik.CzyOtrzymanyDokumentInformujeOBledzie);
            DaneTransportu dane = cntrl.DajDaneTransportu(id);
            // The SENT number, keys, recipient name, town, street and amount now come from the
            // document. The state stays WP.
            Assert.Equal(new[] { "SENT20240301", "KN", "KO", "KP", "WP", "Hurtownia Północ", "Gdynia", "Portowa", "1200.5" },
                new[] { dane.Transport.numerSENT, dane.Transport.kluczSENTNadawcy, dane.Transport.kluczSENTOdbiorcy, dane.Transport.kluczSENTPrzewoznika, dane.Transport.stan,
                    dane.Odbiorca.nazwaPodmiotu, dane.OdbiorcaAdres.miejscowosc, dane.OdbiorcaAdres.ulica, dane.Transport.towarIlosc.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) });
            Assert.Equal("Łódź", dane.NadawcaAdres.miejscowosc);
            // The document has no loading address, so the transport loses its own.
            Assert.Null(dane.AdresZaladunku);

            string sent500 = "<SENT_500><ListOfMessages><CodeOfMessage>6</CodeOfMessage><Message>Nie znaleziono klucza</Message></ListOfMessages></SENT_500>";
            wynik = cntrl.DopiszDokumentTransportuZInterpretacja(id, formularze.DajFormularzWgDokumentu(Encoding.UTF8.GetBytes(sent500)), "R5", DateTime.Today);
            Assert.True(wynik.CzyOtrzymanyDokumentInformujeOBledzie);
            // The SENT_500 code and message are joined as "code - message".
            Assert.Equal("6 - Nie znaleziono klucza", wynik.BladWgDokumentu);

            // The same SENT_110 with a different SENT number is a program error. The transport
            // keeps the first number, but the document is still stored, as number 4.
            wynik = cntrl.DopiszDokumentTransportuZInterpretacja(id, formularze.DajFormularzWgDokumentu(Encoding.UTF8.GetBytes(sent110.Replace("SENT20240301", "SENT20249999"))), "R1", DateTime.Today);
            Assert.True(wynik.CzyWystapilBladProgramu);
            Assert.Equal("Formularz: SENT_110, bląd: Niezgodność numeru SENT", wynik.BladProgramu);
            Assert.Equal("SENT20240301", PPTransporty.DajObiekt(id).numerSENT);

            DSTransporty ds = new DSTransporty();
            PPTransportDokumenty.DajDokumentyTransportu(id, ds);
            // All four documents are present in order, and only the SENT_500 is marked as
            // erroneous.
            Assert.Equal(new[] { "1:SENT_100:False", "2:SENT_110:False", "3:SENT_500:True", "4:SENT_110:False" },
                ds.PPTransportDokumenty.OrderBy(d => d.IdDokumentu).Select(d => d.IdDokumentu + ":" + d.TypDokumentu + ":" + d.CzyBledny).ToArray());
            // A bare SENT_100 element must throw InvalidOperationException instead of returning a
            // form.
            Assert.Throws<InvalidOperationException>(() => formularze.DajFormularzWgDokumentu(Encoding.UTF8.GetBytes("<SENT_100/>")));
        }

        /// <summary>
        /// Dane transportu w zbiorze (CntrlTransporty.DajDaneTransportu z DSTransporty): podmioty i adresy transportu z jego
        /// kolumn (UNPIVOT), bez pustych ról (przewoźnik, adres dostawy) i bez danych innego transportu.
        /// </summary>
        [Fact]
        public void DaneTransportuWZbiorze_PodmiotyIAdresyZRolTransportu()
        {
            CntrlTransporty cntrl = CntrlTransporty.DajUchwyt(upr);
            int id = Transport(cntrl, "Hurtownia", "Gdańsk", "WP", null).idTransportu.Value;
            // A second transport whose parties and addresses must not leak into the first one's
            // dataset.
            Transport(cntrl, "Sklep", "Opole", "WP", null);
            DSTransporty ds = new DSTransporty();
            cntrl.DajDaneTransportu(id, ds);
            // Only the sender and the recipient are loaded; there is no carrier row.
            Assert.Equal(new[] { "Firma", "Hurtownia" }, ds.PPPodmioty.Select(p => p.NazwaPodmiotu).OrderBy(n => n).ToArray());
            // Three addresses are expected: the recipient's, the loading address and the sender's.
            // There is no delivery address.
            Assert.Equal(new[] { "Gdańsk Długa", "Łódź Magazynowa", "Łódź Polna" }, ds.PPAdresy.Select(a => a.Miejscowosc + " " + a.Ulica).OrderBy(n => n).ToArray());
        }

        /// <summary>
        /// Adresy transportu: zapis z nowym adresem odbiorcy usuwa stary, bez adresu dostawy usuwa go z transportu;
        /// usunięcie transportu usuwa nadawcę, odbiorcę i ich adresy z adresem załadunku oraz dokumenty, przewoźnika zostawia.
        /// </summary>
        [Fact]
        public void AdresyTransportu_ZapisIUsuniecie()
        {
            CntrlTransporty cntrl = CntrlTransporty.DajUchwyt(upr);
            int id = Transport(cntrl, "Hurtownia", "Gdańsk", "WP", null).idTransportu.Value;
            Dokument(id, 1, "R1", "", "SENT_100");
            PPTransporty t = PPTransporty.DajObiekt(id);
            // Adds a carrier with an address in Kutno, and the Sopot address, which the next lines
            // read back as the delivery address.
            cntrl.DopiszTransportWychodzacyWyslanie(t, new PPPodmioty { nazwaPodmiotu = "Przewoźnik" }, new PPAdresy { miejscowosc = "Kutno" }, new PPAdresy { miejscowosc = "Sopot" });
            DaneTransportu dane = cntrl.DajDaneTransportu(id);
            int staryAdresOdbiorcy = dane.OdbiorcaAdres.idAdresu.Value;
            int adresDostawy = dane.AdresDostawy.idAdresu.Value;

            // A new recipient address object without an id replaces the old one, and the delivery
            // address is removed.
            dane.OdbiorcaAdres = new PPAdresy { syKraj = "PL", miejscowosc = "Gdynia" };
            dane.AdresDostawy = null;
            cntrl.ZapiszTransport(dane);

            DaneTransportu po = cntrl.DajDaneTransportu(id);
            Assert.Equal("Gdynia", po.OdbiorcaAdres.miejscowosc);
            Assert.Null(po.AdresDostawy);
            // Both replaced addresses are deleted from storage, while the carrier's address in
            // Kutno is kept.
            Assert.False(PPAdresy.CzyIstnieje(staryAdresOdbiorcy));
            Assert.False(PPAdresy.CzyIstnieje(adresDostawy));
            Assert.Equal("Kutno", po.PrzewoznikAdres.miejscowosc);

            cntrl.UsunTransport(id);

            Assert.False(PPTransporty.CzyIstnieje(id));
            // Deleting the transport removes the sender, the recipient and their addresses
            // together with the loading address.
            Assert.False(PPAdresy.CzyIstnieje(po.OdbiorcaAdres.idAdresu) || PPAdresy.CzyIstnieje(po.NadawcaAdres.idAdresu) || PPAdresy.CzyIstnieje(po.AdresZaladunku.idAdresu));
            Assert.False(PPPodmioty.CzyIstnieje(po.Nadawca.idPodmiotu) || PPPodmioty.CzyIstnieje(po.Odbiorca.idPodmiotu));
            // The carrier and its address survive the delete.
            Assert.True(PPPodmioty.CzyIstnieje(po.Przewoznik.idPodmiotu) && PPAdresy.CzyIstnieje(po.PrzewoznikAdres.idAdresu));
            // No documents remain for the deleted transport, so the last document id is 0.
            Assert.Equal(0, PPTransportDokumenty.DajOstatniIdDokumentuTransportu(id));
        }

        /// <summary>Otwarcie modułu w okresie, w którym jest już otwarty: zapis się nie udaje, a użytkownik dostaje komunikat błędu.</summary>
        [Fact]
        public void OtworzOkres_PonownieWTymSamymOkresie_KomunikatBledu()
        {
            CntrlPakietPrzewozowy.DajUchwyt(upr).OtworzOkres(1);
            // The second open of the same period must fail, leaving the status stored by the
            // first.
            CntrlPakietPrzewozowy.DajUchwyt(upr).OtworzOkres(1);

            Assert.Equal("O", XOkresyModuly.DajOkres(1, "PP").status);
            // Two messages are expected: the first open's confirmation, then the failure text from
            // the second.
            Assert.Equal(2, komunikaty.Count);
            Assert.Equal("Moduł otwarty w okresie", komunikaty[0]);
            Assert.StartsWith("Nie udało się otworzyć modułu w okresie.", komunikaty[1]);
        }
    }
}
