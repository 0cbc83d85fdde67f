/*
 * Tests for the monthly employment-movement reports. The constructor seeds a 'UP' contract code
 * and two people with contracts and KPKHP history rows. Each test then does one of three things:
 * opens a report's conditions window from its menu function and reads the initial control values,
 * drives that window to print and checks the preview text, or calls the controller's data methods
 * directly. Window-driven tests find and close the window from a WinForms timer tick, because code
 * after the menu call only runs once that call returns. Printing tests also require komunikaty to
 * stay empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.RaportyZatrudnienia.Logika;
using Infra.KP.RaportyZatrudnienia.Model;
using Infra.KP.RaportyZatrudnienia.Widok;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Raporty miesięczne zatrudnienia (ruch w miesiącu, przyjęcia i zwolnienia): Jan Kowalski (7) zawarł umowę o pracę
    /// UP 5 marca 2024 w K01, Anna Nowak (8) pracuje od 2020 r., zawieszona od 10 do 20 marca 2024 (kod ZAW).
    /// </summary>
    public class KPRaportyZatrudnieniaMiesieczneTests : KPBaza
    {
        /// <summary>
        /// Every test starts from the same data. Kowalski's contract starts on 5 March and Nowak's
        /// in 2020, so only Kowalski's hire falls in March.
        /// </summary>
        public KPRaportyZatrudnieniaMiesieczneTests() : base("HR-PULPITM-STATYS")
        {
            baza.PolBezW("insert into KPSlUmowy(TypUmowy, Kod, Nazwa, StatusZatrud) values ('1', 'UP', 'Umowa o pracę', 'P')");
            Osoba(7, "Kowalski", "Jan", "M", "2024-03-05");
            Osoba(8, "Nowak", "Anna", "K", "2020-01-01");
            // Both DataZmiany and DZawieszOd use the same 10 March value (@0), which is the date
            // the CZAW movement gets. The end date of 20 March yields the BZAW return dated the
            // 21st.
            baza.PolBezW("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, Komorka, Etat, KodZawiesz, DZawieszOd, DZawieszDo) values (8, '1', 'U1', @0, 'C', 'K01', '001/001', 'ZAW', @0, @1)",
                new DateTime(2024, 3, 10), System.Data.DbType.DateTime, 4, new DateTime(2024, 3, 20), System.Data.DbType.DateTime, 4);
        }

        /// <summary>
        /// Adds one person in three steps: an XKOP record under the SymbolXNagObEw symbol, a type
        /// '1' contract 'U1' with code 'UP' and status 'W', and an initial 'U' history row in K01
        /// with etat '001/001'. The contract and the history row share the start date dataOd.
        /// </summary>
        private void Osoba(int nrEwid, string nazwisko, string imie, string plec, string dataOd)
        {
            // Parameters come as value, DbType, size triples. Each name's size is its own length,
            // so 'Kowalski' is sent with size 8.
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Nazwisko, Imie1, Imie2, Plec) values (@0, @1, @2, @3, '', @4)",
                XKPConst.SymbolXNagObEw, System.Data.DbType.AnsiString, 3, nrEwid, System.Data.DbType.Int32, 4,
                nazwisko, System.Data.DbType.AnsiString, nazwisko.Length, imie, System.Data.DbType.AnsiString, imie.Length, plec, System.Data.DbType.AnsiString, 1);
            // DataUmowyOd is the date the A movement is reported on, so Kowalski's 2024-03-05
            // becomes the AUP line on the 5th.
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, KodUmowy, DataUmowyOd, StatusZatrudn) values ('1', @0, 'U1', 'P', 'UP', @1, 'W')",
                nrEwid, System.Data.DbType.Int32, 4, DateTime.Parse(dataOd), System.Data.DbType.DateTime, 4);
            baza.PolBezW("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, Komorka, Etat) values (@0, '1', 'U1', @1, 'U', 'K01', '001/001')",
                nrEwid, System.Data.DbType.Int32, 4, DateTime.Parse(dataOd), System.Data.DbType.DateTime, 4);
        }

        /// <summary>Funkcja menu jak w Infra.exe; okno warunków T daje tytuł i wartości kontrolek, potem jest zamykane.</summary>
        private string OknoZMenu<T>(Type klasa, string metoda, params string[] kontrolki) where T : Form
        {
            string wynik = null;
            // A 50 ms timer polls for the window. Its ticks come through the UI message loop, so
            // they fire while the menu method invoked below is showing its window.
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                // Only a visible instance of T is accepted. Returning when there is none lets the
                // next tick try again.
                T okno = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (okno == null)
                    return;
                // Stopping first keeps a later tick from reading and closing the window a second
                // time.
                zegar.Stop();
                // The result is the window title followed by one value per requested control,
                // joined by '|'. With no control names it is just the title and a trailing '|'.
                wynik = okno.Text + "|" + string.Join("|", kontrolki.Select(k =>
                {
                    // Find also searches nested children. Single fails if the name is absent or
                    // appears more than once.
                    Control c = okno.Controls.Find(k, true).Single();
                    // Date editors are reported as MM/yyyy in the invariant culture, so
                    // expectations such as 01/2024 do not depend on the machine's date format.
                    if (c is Infra.Formy.InfraDateEdit d)
                        return d.Value.ToString("MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    // Combo boxes yield item count and current text, e.g. "5:Wszyscy zatrudnieni",
                    // so one check covers both list size and default choice. Other controls yield
                    // their Text.
                    return c is ComboBox cb ? cb.Items.Count + ":" + cb.Text : c.Text;
                }));
                okno.Close();
            };
            zegar.Start();
            // The controller comes from its static DajUchwyt with the base class's upr. The menu
            // method is then called by name, so one helper serves any controller type passed as a
            // Type.
            object uchwyt = klasa.GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
            klasa.GetMethod(metoda).Invoke(uchwyt, new object[0]);
            // If no visible T ever appeared, wynik is still null here.
            zegar.Dispose();
            return wynik;
        }

        [Fact]
        public void RaportMiesieczny_OknoZMenu_WarunkiPoczatkowe()
        {
            // The $ anchor makes the status combo the last value in the result. The expected
            // 01/2024 is the month proposed when opening outside the company's 2024 period.
            string okno = OknoZMenu<FrmKPRaportMiesiecznyWarunki>(typeof(CntrlRaportyZatrudnienia), "PokazRuchZatrudnieniaWMiesiacu",
                "ideMiesiacRok", "cmbRodzajZatrudnienia", "cmbStatusOsob");
            // Poza okresem firmy (2024) raport proponuje jego pierwszy miesiąc; umowy o pracę z pięcioma grupami osób.
            Assert.Matches(@"\|01/2024\|2:Umowy o pracę\|5:Wszyscy zatrudnieni$", okno);
        }

        [Fact]
        public void RaportPrzyjecIZwolnien_OknaZMenu()
        {
            // With no control names the result is only the title, so this checks the title text
            // alone.
            Assert.Contains("przyjęcia", OknoZMenu<FrmKPPrzyjZwolRaportMiesiecznyWarunki>(typeof(CntrlRaportyZatrudnieniaPrzyjZwol), "PokazRuchZatrudnieniaPrzyjecia"));
            // The status combo on the dismissals window defaults to "Pracownicy" and lists five
            // entries.
            Assert.Matches("zwolnienia.*\\|5:Pracownicy$", OknoZMenu<FrmKPPrzyjZwolRaportMiesiecznyWarunki>(typeof(CntrlRaportyZatrudnieniaPrzyjZwol), "PokazRuchZatrudnieniaZwolnienia", "cmbStatusOsob"));
        }

        /// <summary>
        /// Wydruk z funkcji menu (firma do nagłówka), w oknie warunków T marzec 2024
        /// i wariant imienny, "Drukuj"; zwraca tekst podglądu.
        /// </summary>
        private string Wydruk<T>(Action funkcja, string wariant = "rbWartiantIndywidualny") where T : Form
        {
            Wydruki();
            string tekst = null;
            // The preview capture is created inside the window callback. It is declared out here
            // so the finally block can dispose it even when Obsluz throws.
            Timer podglad = null;
            try
            {
                KPKadryMenuOkna.Obsluz<T>(okno =>
                {
                    ((Infra.Formy.InfraDateEdit)okno.Controls.Find("ideMiesiacRok", true).Single()).Value = new DateTime(2024, 3, 1);
                    ((RadioButton)okno.Controls.Find(wariant, true).Single()).Checked = true;
                    // Capture is set up before the "Drukuj" click so the preview text produced by
                    // that click lands in tekst.
                    podglad = KPKadryMenuWydrukiTests.TekstPodgladu(t => tekst = t);
                    ((Button)okno.Controls.Find("btnDrukuj", true).Single()).PerformClick();
                }, funkcja);
            }
            finally { podglad?.Dispose(); }
            // Any collected message fails the test, with all messages joined by " / " as the
            // reason.
            Assert.True(komunikaty.Count == 0, string.Join(" / ", komunikaty));
            return tekst;
        }

        /// <summary>
        /// Builds the start of an expected report line: a March 2024 day in the current culture's
        /// short-date form, then two spaces. The "Stan na" lines below use the same format.
        /// </summary>
        private static string Ruch(int dzien, string opis)
        {
            return new DateTime(2024, 3, dzien).ToShortDateString() + "  " + opis;
        }

        [Fact]
        public void RaportMiesieczny_ZMenu_DrukujeRuchyMarcaIStanKoncaLutego()
        {
            // Stan z końca lutego, jak zapisuje go naliczenie dzienne statystyk (procedura KPGenStanZatrData): Anna Nowak.
            DateTime luty = new DateTime(2024, 2, 29);
            // Only Nowak has a state row for 29 February, which is why both "Stan na" counts below
            // are 1. Kowalski was hired after that date.
            baza.PolBezW("insert into KPStZatrD(SySlow, DataStanu, TypUmowy, NrEwid, NrUmowy, StatusZatrudn, KodZawiesz, Wiek, Plec, Etat, EtatDec, PodstDodat, Oper, DataCzas)"
                + " values ('XKP', @0, '1', 8, 'U1', 'P', '', 40, 'K', '001/001', 1, 'P', 'JAN', '2024-01-01')", luty, System.Data.DbType.DateTime, 4);
            // A KPStArchD row with the same DataStanu goes with the state row.
            baza.PolBezW("insert into KPStArchD(SySlow, DataStanu, Oper, DataCzas) values ('XKP', @0, 'JAN', @1)", luty, System.Data.DbType.DateTime, 4, DateTime.Now, System.Data.DbType.DateTime, 4);
            string tekst = Wydruk<FrmKPRaportMiesiecznyWarunki>(() => CntrlRaportyZatrudnienia.DajUchwyt(upr).PokazRuchZatrudnieniaWMiesiacu());
            Assert.Contains("Raport zatrudnienia za miesiąc 03/2024", tekst);
            Assert.Contains("Stan na " + luty.ToShortDateString() + " Wszyscy zatrudnieni: 1\n", tekst);
            Assert.Contains("Stan na " + luty.ToShortDateString() + " Pracownicy: 1\n", tekst);
            // Ruchy marca wg daty: zawarcie umowy Kowalskiego, zawieszenie i powrót Nowak.
            Assert.Contains(Ruch(5, "7  Kowalski Jan  AUP  UP Umowa o pracę  K01  Pełny\n") + Ruch(10, "8  Nowak Anna  CZAW  K01  Pełny\n")
                + Ruch(21, "8  Nowak Anna  BZAW  K01  Pełny\n"), tekst);
        }

        [Fact]
        public void RaportPrzyjec_ZMenu_DrukujePrzyjetegoWMarcu()
        {
            string tekst = Wydruk<FrmKPPrzyjZwolRaportMiesiecznyWarunki>(() => CntrlRaportyZatrudnieniaPrzyjZwol.DajUchwyt(upr).PokazRuchZatrudnieniaPrzyjecia());
            Assert.Contains("Przyjęcia w miesiącu 03/2024\n", tekst);
            // Przyjęcia marca: zawarcie umowy Kowalskiego i powrót Nowak z zawieszenia; samo zawieszenie (C) nim nie jest.
            Assert.Contains(Ruch(5, "7  Kowalski Jan  AUP  UP Umowa o pracę  K01  Mężczyzna  Pełny\n"), tekst);
            Assert.Contains(Ruch(21, "8  Nowak Anna  BZAW  K01  Kobieta  Pełny\n"), tekst);
            // Absence of CZAW shows that the suspension itself is left out of hires.
            Assert.DoesNotContain("CZAW", tekst);
        }

        [Fact]
        public void RaportWewnetrzny_ZMenu_DrukujePrzeniesieniaMarcaDwochOsob()
        {
            // Unit codes and names come from the person number, so 7 gives K01 "Komórka 1" and 8
            // gives K02 "Komórka 2". Size 9 is the name's length. Each person then gets an 'A' row
            // to K02 on the 15th or the 25th.
            foreach (var (nrEwid, dzien) in new[] { (7, 15), (8, 25) })
            {
                baza.PolBezW("insert into KPSlKOrg(SySlow, Kod, Nazwa) values (@0, @1, @2)", XKPConst.SymbolSlKOrg, System.Data.DbType.AnsiString, 3,
                    "K0" + (nrEwid - 6), System.Data.DbType.AnsiString, 3, "Komórka " + (nrEwid - 6), System.Data.DbType.AnsiString, 9);
                baza.PolBezW("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, Komorka, Etat) values (@0, '1', 'U1', @1, 'A', 'K02', '001/001')",
                    nrEwid, System.Data.DbType.Int32, 4, new DateTime(2024, 3, dzien), System.Data.DbType.DateTime, 4);
            }
            // The internal-report window is given its own variant button name instead of the
            // default one.
            string tekst = Wydruk<FrmKPWewRaportMiesiecznyWarunki>(() => CntrlRaportyZatrudnieniaWewnetrzne.DajUchwyt(upr).PokazRuchZatrudnieniaWewnetrzny(), "rbWariantImienny");
            Assert.Contains("Raport wewnętrznego ruchu zatrudnienia za miesiąc 03/2024\nWszyscy zatrudnieni\nPodstawowe\nWariant imienny, sumy ogółem\n", tekst);
            // Kowalski 15 marca i Nowak 25 marca przeszli z K01 do K02: wyjście z dawnej i przyjście do nowej komórki.
            Assert.Contains(Ruch(15, "7  Kowalski Jan  Wyjście z komórki  K01  K01 Komórka 1  1.00  K02\n") + Ruch(15, "7  Kowalski Jan  Przyjście do komórki  K02  K02 Komórka 2  1.00  K01\n")
                + Ruch(25, "8  Nowak Anna  Wyjście z komórki  K01  K01 Komórka 1  1.00  K02\n") + Ruch(25, "8  Nowak Anna  Przyjście do komórki  K02  K02 Komórka 2  1.00  K01\n"), tekst);
        }

        [Fact]
        public void RaportMiesieczny_ZawarcieUmowyIZawieszenieWMiesiacu()
        {
            CntrlRaportyZatrudnienia cntrl = CntrlRaportyZatrudnienia.DajUchwyt(upr);
            RaportMiesiecznyWarunki warunki = new RaportMiesiecznyWarunki { Rok = 2024, Miesiac = 3, RodzajZatrudnienia = TypUmowyEnum.UmowaOPrace,
                ZakresZamian = ZakresZmianEnum.TylkoZmianyOsobWEwidencjiZatrudnionych };
            // Rows are sorted as strings, so the expectation does not depend on the order
            // GenerujDaneWydruku returns them in.
            string[] ruch = cntrl.GenerujDaneWydruku(warunki).Select(r => string.Join("|", r.KodZmiany, r.NrEwid, r.Licznik,
                r.DataZmiany.ToString("yyyy-MM-dd"), r.OpisZmianyImienny)).OrderBy(s => s).ToArray();
            // Zawarcie (A + kod umowy), zawieszenie (C) i powrót dzień po końcu zawieszenia (B); umowa z 2020 r. sama nie daje ruchu.
            Assert.Equal(new[] { "AUP|7|1|2024-03-05|UP Umowa o pracę", "BZAW|8|1|2024-03-21|", "CZAW|8|-1|2024-03-10|" }, ruch);
            // W kwietniu nic się nie zmieniło; stan zatrudnienia liczy się na koniec poprzedniego miesiąca.
            Assert.Empty(cntrl.GenerujDaneWydruku(new RaportMiesiecznyWarunki { Rok = 2024, Miesiac = 4, RodzajZatrudnienia = TypUmowyEnum.UmowaOPrace }));
            // The state date is the last day of the previous month: for March 2024 that is 29
            // February, a leap-year date.
            Assert.Equal(new DateTime(2024, 2, 29), cntrl.DajDateNaliczeniaStanuZatrudnienia(warunki));
            // Asking for the allowed statuses of UmowaODzielo throws ArgumentException.
            Assert.Throws<ArgumentException>(() => cntrl.DajDopuszczalneStatusy(TypUmowyEnum.UmowaODzielo));
        }

        /// <summary>
        /// W jednym oknie przyjęć: statystyka marca, wydruk imienny lutego (Ewa Wiśniewska, 9, przyjęta 12 lutego), potem znów
        /// statystyka: liczona dla lutego, nie zostaje z marca.
        /// </summary>
        [Fact]
        public void RaportPrzyjec_StatystykaPoImiennymInnegoMiesiaca_ZNowegoMiesiaca()
        {
            // A third person hired on 12 February supplies the single February hire.
            Osoba(9, "Wiśniewska", "Ewa", "K", "2024-02-12");
            Wydruki();
            List<string> teksty = new List<string>();
            KPKadryMenuOkna.Obsluz<FrmKPPrzyjZwolRaportMiesiecznyWarunki>(okno =>
            {
                // Three prints run in one window: March statistics, February by name, then
                // February statistics. teksty holds them in that order, so teksty[2] must reflect
                // February, not the earlier March statistics.
                foreach (var (miesiac, wariant) in new[] { (3, "rbWariantStatystyka"), (2, "rbWartiantIndywidualny"), (2, "rbWariantStatystyka") })
                {
                    ((Infra.Formy.InfraDateEdit)okno.Controls.Find("ideMiesiacRok", true).Single()).Value = new DateTime(2024, miesiac, 1);
                    ((RadioButton)okno.Controls.Find(wariant, true).Single()).Checked = true;
                    string tekst = null;
                    // The capture is disposed after each click, so each print gets its own tekst.
                    using (KPKadryMenuWydrukiTests.TekstPodgladu(t => tekst = t))
                        ((Button)okno.Controls.Find("btnDrukuj", true).Single()).PerformClick();
                    teksty.Add(tekst);
                }
            }, () => CntrlRaportyZatrudnieniaPrzyjZwol.DajUchwyt(upr).PokazRuchZatrudnieniaPrzyjecia());
            Assert.True(komunikaty.Count == 0, string.Join(" / ", komunikaty));
            Assert.Contains("Przyjęcia w miesiącu 03/2024\n", teksty[0]);
            Assert.Contains("Powrócili z absencji", teksty[0]);
            // Luty: przyjęta jedna kobieta na pełny etat, nikt nie wrócił z absencji.
            Assert.Contains("Przyjęcia w miesiącu 02/2024\n", teksty[2]);
            // The four numbers follow the order PZM, PZK, NPZM, NPZK used in the last test: one
            // full-time woman gives 0 1 0 0.
            Assert.Contains("K01  Przyjęci ogółem  A0UP   w tym UP Umowa o pracę  0  1  0  0\n", teksty[2]);
            Assert.DoesNotContain("Powrócili z absencji", teksty[2]);
        }

        [Fact]
        public void RaportPrzyjecIZwolnien_StatystykaWgPlciIWymiaru()
        {
            CntrlRaportyZatrudnieniaPrzyjZwol cntrl = CntrlRaportyZatrudnieniaPrzyjZwol.DajUchwyt(upr);
            RuchZatrudnienia[] ruch =
            {
                new RuchZatrudnienia { KodZmiany = "AUP", Komorka = "K01", Plec = PlecEnum.Mezczyzna, Etat = 1m, OpisZmianyZbiorczy = "UP Umowa o pracę" },
                new RuchZatrudnienia { KodZmiany = "AUP", Komorka = "K01", Plec = PlecEnum.Kobieta, Etat = 0.5m, OpisZmianyZbiorczy = "UP Umowa o pracę" },
                new RuchZatrudnienia { KodZmiany = "AUP", Komorka = "K01", Plec = PlecEnum.Kobieta, Etat = 1m, OpisZmianyZbiorczy = "UP Umowa o pracę" },
            };
            // With KryteriaStatystyczneEnum.Brak the three AUP movements fold into a single row.
            StatRuchZatrudnienia[] stat = cntrl.GenerujDaneWydrukStatystyka(KryteriaStatystyczneEnum.Brak, ruch);
            // Bez kryterium jeden wiersz ogólny zmiany: pełnozatrudnieni mężczyzna i kobieta, niepełnozatrudniona kobieta.
            Assert.Equal("1|1|0|1", string.Join("|", stat.Single().PZM, stat.Single().PZK, stat.Single().NPZM, stat.Single().NPZK));
        }
    }
}
