/*
 * Tests the accounting-period module against a fresh test database with an operator holding the
 * period administration keys. The constructor resets static state of CntrlXOkresy (current period,
 * licences) and redirects the static dialog hook so messages are recorded and answered OK; Dispose
 * puts the hook back and clears the period. Menu functions are invoked by reflection the way the
 * host starts them, and their modal forms are driven by the timer-based GdyOkno<T>; other tests
 * call the static period and module-period methods directly and check dates, numbers and statuses.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.Standardy;
using Infra.Tests.Bazy;
using Xunit;

namespace Infra.Tests.Okresy
{
    // Inside the namespace: Faktura.dll has a namespace Okres, which an alias at file level would clash with.
    using Okres = Infra.GarmeTor.XOkresy;

    /// <summary>
    /// Okresy obrachunkowe (XOkresy.dll) za logowaniem, na bazie zastępczej: funkcje menu wołane tak,
    /// jak woła je Infra.exe (DajUchwyt, potem metoda), i reguły okresów.
    /// </summary>
    public class CntrlXOkresyTests : IDisposable
    {
        /// <summary>
        /// A new database for every test, since xUnit creates a new instance per test.
        /// </summary>
        private readonly SqliteDostepBd baza = BazaTestowa.Nowa("012_Infra/schema.sql");
        private readonly Uprawnienia upr;
        private readonly List<string> komunikaty = new List<string>();
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the hook before it
        /// is replaced and Dispose can restore it.
        /// </summary>
        private readonly Func<IWin32Window, string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> oryginal = OknaDialogowe.PokazOkno;

        public CntrlXOkresyTests()
        {
            upr = BazaTestowa.Zaloguj(baza, "JAN", "XX-ADMIN-XOKRESO-*");
            BazaTestowa.Przygotuj(typeof(CntrlXOkresy).Assembly, upr);
            // Static fields outlive a test instance, so they are reset here for each test.
            CntrlXOkresy.okresFirmy = null;
            CntrlXOkresy.licencje = new string[0];
            OknaDialogowe.PokazOkno = (o, tekst, tytul, p, i) => { komunikaty.Add(tekst); return DialogResult.OK; };
            // Application.Exit wołane wcześniej na tym wątku (np. przy odmowie licencji) zostawia w kolejce
            // polecenie końca pętli, które zamknęłoby od razu następne okno modalne.
            Application.DoEvents();
        }

        /// <summary>
        /// Restores the shared static hook and period so later tests start from the same state.
        /// </summary>
        public void Dispose()
        {
            OknaDialogowe.PokazOkno = oryginal;
            CntrlXOkresy.okresFirmy = null;
            baza.Dispose();
        }

        /// <summary>
        /// Saves a period whose description is "Rok " plus the start year, recorded as the
        /// logged-in operator.
        /// </summary>
        private static Okres Dodaj(int numer, DateTime od, DateTime @do)
        {
            Okres o = new Okres(numer, od, @do, "Rok " + od.Year, "JAN", DateTime.Now, "JAN", DateTime.Now);
            o.Dodaj();
            return o;
        }

        /// <summary>
        /// A whole calendar year, 1 January to 31 December.
        /// </summary>
        private static void Rok(int numer, int rok) { Dodaj(numer, new DateTime(rok, 1, 1), new DateTime(rok, 12, 31)); }

        /// <summary>
        /// Adds a module row for the period with the given status and opens it as the logged-in
        /// operator; the year field is fixed at 2024 whatever the period, and NullData marks unset
        /// dates.
        /// </summary>
        private void Modul(string symbol, int okresO, string status)
        {
            new XOkresyModuly(symbol, okresO, 2024, 1, status, "JAN", DateTime.Now, XOkresyModuly.NullData, null,
                XOkresyModuly.NullData, null, XOkresyModuly.NullData, "JAN", DateTime.Now).DopiszOtworz(upr);
        }

        /// <summary>Funkcja menu tak, jak uruchamia ją Infra.exe (MethodInvoker): DajUchwyt(upr), potem metoda.</summary>
        private void Uruchom(string metoda)
        {
            // Same call path as the host program: static DajUchwyt with the login, then the
            // parameterless menu method on the handle.
            Type klasa = typeof(CntrlXOkresy);
            object uchwyt = klasa.GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
            klasa.GetMethod(metoda, new Type[0]).Invoke(uchwyt, new object[0]);
        }

        /// <summary>
        /// Gdy otworzy się okno typu T (modalne), wykonuje na nim akcję; błąd akcji zamyka okno. Zwrócona
        /// funkcja, wołana po zamknięciu okna, wyłącza oczekiwanie i daje ten błąd.
        /// </summary>
        private static Func<Exception> GdyOkno<T>(Action<T> akcja, string typOkna = null) where T : Form
        {
            // Unlike the watcher in the print tests, the returned function also stops and disposes
            // the timer, so calling it ends polling even when the window never appeared.
            Exception blad = null;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                // typOkna narrows the match by runtime type name when T is only the Form base
                // class.
                T okno = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (typOkna == null || f.GetType().Name == typOkna));
                if (okno == null)
                    return;
                // Stopped before the action so a modal dialog opened by the action cannot make
                // later ticks run it twice.
                zegar.Stop();
                zegar.Dispose();
                try { akcja(okno); }
                catch (Exception ex) { blad = ex; okno.Close(); }
            };
            zegar.Start();
            // Call after the modal call has returned; it yields the action's error or null.
            return () => { zegar.Stop(); zegar.Dispose(); return blad; };
        }

        private static TC Kontrolka<TC>(Form okno, string nazwa) where TC : Control
        {
            // Searches nested controls; Single fails when the name is missing or used twice.
            return (TC)okno.Controls.Find(nazwa, true).Single();
        }

        [Fact]
        public void PokazSlownik_PokazujeOkresyIUsuwaZaznaczony()
        {
            Rok(1, 2023);
            Rok(2, 2024);
            int wierszy = -1;
            string zaznaczony = null;
            Func<Exception> blad = GdyOkno<FrmXOkresy>(okno =>
            {
                // Read before Delete, so they reflect the list as opened.
                wierszy = Kontrolka<InfraTrueDbGrid>(okno, "dgMain").RowCount;
                zaznaczony = Kontrolka<TextBox>(okno, "txtOkres").Text;
                Kontrolka<Button>(okno, "btnDel").PerformClick();
                okno.Close();
            });

            Uruchom("PokazSlownik");

            Assert.Null(blad());
            Assert.Equal(2, wierszy);
            // The text box shows the period selected on opening, here number 2, and Delete removes
            // that one.
            Assert.Equal("2", zaznaczony);
            // No dialog went through the hook during the deletion.
            Assert.Empty(komunikaty);
            Assert.Null(Okres.DajXOkres(2));
            Assert.NotNull(Okres.DajXOkres(1));
        }

        [Fact]
        public void ZmienOkres_UstawiaWybranyOkresIModulyTegoOkresu()
        {
            Rok(1, 2023);
            Rok(2, 2024);
            Modul("GT", 1, "O");
            Func<Exception> blad = GdyOkno<FrmXOkresy>(okno =>
            {
                // Row 0 holds period 1, as the assertions after OK show.
                Kontrolka<InfraTrueDbGrid>(okno, "dgMain").Row = 0;
                Kontrolka<Button>(okno, "btnOk").PerformClick();
            });

            Uruchom("ZmienOkres");

            Assert.Null(blad());
            Assert.Equal(1, CntrlXOkresy.okresFirmy.okresO);
            Assert.Equal(new DateTime(2023, 12, 31), CntrlXOkresy.okresFirmy.dataDo);
            // Module lookup ignores case: "gt" matches the GT row; NFK has no row in period 1.
            Assert.True(CntrlXOkresy.CzyModulDostepnyWOkresie("gt"));
            Assert.False(CntrlXOkresy.CzyModulDostepnyWOkresie("NFK"));
        }

        [Fact]
        public void Dopisz_ProponujeKolejnyNumerIOkresPoOstatnim()
        {
            // With one period from April to March, the next proposal is number 2 starting the day
            // after its end and lasting a year.
            Dodaj(1, new DateTime(2024, 4, 1), new DateTime(2025, 3, 31));
            // Nowy okres otwiera się też w GarmeTor.dll z folderu programu: okno kopiowania tabel zamykane po końcu kopiowania.
            BazaTestowa.FolderProgramuJakInfraExe();
            Timer kopiowanie = new Timer { Interval = 100 };
            kopiowanie.Tick += (s, e) =>
            {
                Form k = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "FrmGarmeTorOkresyModulyKopiowanieTabel");
                if (k != null && k.Controls.Find("btnAnuluj", true).Single().Text == "&Zamknij")
                    k.Close();
            };
            kopiowanie.Start();
            Func<Exception> blad = GdyOkno<FrmXOkresy>(okno =>
            {
                // Registered inside the outer action, before Add opens the data window modally; it
                // fills the only editable text box and clicks OK.
                Func<Exception> bladDm = GdyOkno<Form>(dm =>
                {
                    dm.Controls.OfType<TextBox>().Single(t => !t.ReadOnly).Text = "Rok 2025/26";
                    dm.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                }, "FrmXOkresyDM");
                Kontrolka<Button>(okno, "btnAdd").PerformClick();
                okno.Close();
                // The nested error is rethrown so the outer watcher records it and the test's
                // assertion reports it.
                if (bladDm() != null)
                    throw bladDm();
            });

            Uruchom("PokazSlownik");
            kopiowanie.Dispose();

            Assert.Null(blad());
            Okres nowy = Okres.DajXOkres(2);
            Assert.Equal(new DateTime(2025, 4, 1), nowy.dataOd);
            Assert.Equal(new DateTime(2026, 3, 31), nowy.dataDo);
            Assert.Equal("Rok 2025/26", nowy.opis);
            // The period is recorded as opened by the logged-in operator.
            Assert.Equal("JAN", nowy.operOtw);
        }

        [Fact]
        public void OtworzOkresDlaModulu_ZakladaModulIJegoOtwartyOkres()
        {
            Rok(1, 2024);
            // Licensing HB makes it one of the modules the Open button offers.
            CntrlXOkresy.licencje = new[] { "HB" };
            Func<Exception> blad = GdyOkno<FrmXOkresy>(okno =>
            {
                DropDownButton otworz = Kontrolka<DropDownButton>(okno, "btnOtworz");
                Assert.Equal(new[] { "HB", "NFK" }, otworz.Commands);
                // With the menu not forced open and default command 0, PerformClick runs the first
                // command, HB, directly.
                otworz.ZawszeRozwijajMenu = false;
                otworz.AkcjaDomyslna = 0;
                otworz.PerformClick();
                okno.Close();
            });

            Uruchom("PokazSlownik");

            Assert.Null(blad());
            XOkresyModuly hb = XOkresyModuly.DajOkres(1, "HB");
            Assert.Equal("O", hb.status);
            Assert.Equal("JAN", hb.operOtw);
            Assert.Equal(2024, hb.rok);
            // Opening also registers the module itself in the module dictionary with its name.
            Assert.Equal("INFRA - Homebank", XModuly.DajObiekt("HB").nazwa);
            Assert.Empty(komunikaty);
        }

        [Fact]
        public void UstawOkresStartowy_BierzeOkresZDzisiejszaDataIJegoModuly()
        {
            // Periods around the current year, so period 2 contains today.
            int rok = DateTime.Today.Year;
            Rok(1, rok - 1);
            Rok(2, rok);
            Rok(3, rok + 1);
            Modul("GT", 2, "O");
            Modul("KP", 2, "Z");
            // Statuses "O", "Z", "A" and "" all count as available in the period; a null status
            // and a row in another period do not.
            Modul("FK", 2, "A");
            Modul("KA", 2, "");
            Modul("PP", 2, null);
            Modul("CR", 1, "O");

            CntrlXOkresy.UstawOkresStartowy();

            Assert.Equal(2, CntrlXOkresy.okresFirmy.okresO);
            Assert.Equal(rok, CntrlXOkresy.RokWgOkresFirmyDataBiez);
            foreach (string m in new[] { "GT", "KP", "FK", "KA" })
                Assert.True(CntrlXOkresy.CzyModulDostepnyWOkresie(m), m);
            Assert.False(CntrlXOkresy.CzyModulDostepnyWOkresie("PP"));
            Assert.False(CntrlXOkresy.CzyModulDostepnyWOkresie("CR"));

            // okres już ustalony zostaje
            baza.PolBezW("delete from XOkresyModuly");
            baza.PolBezW("delete from XOkresy");
            CntrlXOkresy.UstawOkresStartowy();
            Assert.Equal(2, CntrlXOkresy.okresFirmy.okresO);
        }

        [Fact]
        public void UstawOkresStartowy_DzisPozaOkresami_BierzeOstatniOkres()
        {
            Rok(1, 2001);
            Rok(2, 2003);
            // Period 3 is added last but ends earlier; the fallback picks period 2, whose dates
            // are latest.
            Rok(3, 2002);

            CntrlXOkresy.UstawOkresStartowy();

            Assert.Equal(2, CntrlXOkresy.okresFirmy.okresO);
            Assert.Equal(2003, CntrlXOkresy.RokWgOkresFirmyDataBiez);
            Assert.Empty(komunikaty);
        }

        [Fact]
        public void UstawOkresStartowy_BezOkresow_OstrzegaIZostawiaBrakOkresu()
        {
            CntrlXOkresy.UstawOkresStartowy();

            Assert.Null(CntrlXOkresy.okresFirmy);
            Assert.Single(komunikaty);
            // The single warning is recorded through the hook and no period is set.
            Assert.StartsWith("Nie zdefiniowany pierwszy okres obrachunkowy firmy", komunikaty[0]);
        }

        [Fact]
        public void Kolizje_DatyWInnymOkresieIOkresWewnatrz()
        {
            Rok(1, 2023);
            Dodaj(2, new DateTime(2024, 1, 1), new DateTime(2024, 3, 31));

            // A date inside period 1 collides when period 3 is the one being checked, but not when
            // the checked period is 1 itself.
            Assert.True(Okres.CzyDataKolidujeZInnymOkresem(new DateTime(2023, 12, 31), 3));
            Assert.False(Okres.CzyDataKolidujeZInnymOkresem(new DateTime(2023, 12, 31), 1));
            Assert.False(Okres.CzyDataKolidujeZInnymOkresem(new DateTime(2024, 4, 1), 3));
            // The colliding range is both short dates joined by " - "; no collision gives an empty
            // string.
            Assert.Equal(new DateTime(2023, 1, 1).ToShortDateString() + " - " + new DateTime(2023, 12, 31).ToShortDateString(),
                Okres.DajZakresKolidujacegoOkresu(new DateTime(2023, 6, 1), 3));
            Assert.Equal("", Okres.DajZakresKolidujacegoOkresu(new DateTime(2025, 6, 1), 3));

            Okres rok2024 = new Okres(3, new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), "", "", DateTime.Now, "", DateTime.Now);
            // A full-year period collides with period 2 lying inside it, and the reported range is
            // period 2's.
            Assert.True(Okres.CzyDataKolidujeZInnymOkresem(rok2024));
            Assert.Equal(new DateTime(2024, 1, 1).ToShortDateString() + " - " + new DateTime(2024, 3, 31).ToShortDateString(),
                Okres.DajZakresKolidujacegoOkresu(rok2024));
        }

        [Fact]
        public void NumerIDataKolejnegoOkresu_IOkresyGraniczne()
        {
            // Empty tables: number 1, first of January of the current year, and no first and last
            // date.
            Assert.Equal(1, Okres.DajNastepnyNumer());
            Assert.Equal(new DateTime(DateTime.Now.Year, 1, 1), Okres.DajOstatniaDate());
            DateTime pierwsza, ostatnia;
            Assert.False(Okres.DajPierwszaIOstatniaDate(out pierwsza, out ostatnia));

            Rok(7, 2023);
            Dodaj(3, new DateTime(2024, 1, 1), new DateTime(2024, 6, 30));

            // Next number is the highest plus one, 8, not the count plus one.
            Assert.Equal(8, Okres.DajNastepnyNumer());
            // The day after the latest period end.
            Assert.Equal(new DateTime(2024, 7, 1), Okres.DajOstatniaDate());
            Assert.True(Okres.DajPierwszaIOstatniaDate(out pierwsza, out ostatnia));
            Assert.Equal(new DateTime(2023, 1, 1), pierwsza);
            Assert.Equal(new DateTime(2024, 6, 30), ostatnia);
            Assert.True(Okres.CzyOstatniOkres(new DateTime(2024, 6, 30)));
            Assert.False(Okres.CzyOstatniOkres(new DateTime(2023, 12, 31)));
            // Previous is taken by dates: period 7 ends before period 3 begins, and period 7 has
            // none before it.
            Assert.Equal(7, Okres.DajPoprzedniOkresO(3));
            Assert.Null(Okres.DajPoprzedniOkresO(7));
        }

        [Fact]
        public void ZamkniecieIPonowneOtwarcieOkresuModulu()
        {
            Rok(1, 2024);
            Modul("GT", 1, "O");
            XOkresyModuly gt = XOkresyModuly.DajOkres(1, "GT");

            gt.status = "Z";
            // Closing is recorded under a second logged-in operator, with today's closing date and
            // no archive date.
            gt.ModyfikujZamknij(BazaTestowa.Zaloguj(baza, "EWA"));

            gt = XOkresyModuly.DajOkres(1, "GT");
            Assert.Equal("Z", gt.status);
            Assert.Equal("EWA", gt.operZamkn);
            Assert.Equal(DateTime.Today, gt.dataZamkn.Date);
            Assert.Equal(XOkresyModuly.NullData, gt.dataArch);
            // A closed module is still listed for its period.
            Assert.Equal(new[] { "GT" }, XOkresyModuly.DajModulyDlaOkresu(1));

            gt.status = "O";
            // Reopening keeps the closing operator and records the reopening one as the last
            // modifier.
            gt.ModyfikujOtworzPonownie(upr);
            gt = XOkresyModuly.DajOkres(1, "GT");
            Assert.Equal("O", gt.status);
            Assert.Equal("EWA", gt.operZamkn);
            Assert.Equal("JAN", gt.oper);
            Assert.Equal(1, XOkresyModuly.DajOstatniOkres("GT").okresO);
        }

        [Fact]
        public void UsunWTransakcjiWywolujacego_CzekaNaJejKoniec()
        {
            Rok(1, 2023);
            Rok(2, 2024);

            using (new TransakcjaDostepBd(baza))
            {
                // The delete runs inside the caller's transaction, so its effect is visible only
                // until that transaction ends.
                Okres.DajXOkres(2).Usun();
                Assert.Null(Okres.DajXOkres(2));
            }

            // The transaction was disposed without a commit, so the deletion is undone.
            Assert.NotNull(Okres.DajXOkres(2));
            Okres.DajXOkres(2).Usun();
            // Outside a transaction the method closes the connection it opened.
            Assert.False(baza.CzyOtwarta());
            Assert.Null(Okres.DajXOkres(2));
        }
    }
}
