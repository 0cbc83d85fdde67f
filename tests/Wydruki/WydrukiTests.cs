/*
 * Exercises the print module against a fresh test database built from two schema scripts, with an
 * operator logged in under a fixed set of permission keys. The constructor seeds print definitions
 * in two languages; tests open the module's forms through reflection and drive their modal windows
 * with a WinForms timer (GdyOkno) that polls Application.OpenForms, acts once on the matching
 * window and hands back any error its action threw. Parameter and option tests insert
 * installation-set and operator rows straight into the tables and then check how the module
 * copies, merges and picks them. One helper (DrukujWykaz) chains three window watchers to get the
 * preview text of the list print.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Tests.Bazy;
using Wydruki.Podstawy;
using Wydruki.Prezentacja;
using Xunit;

namespace Infra.Tests.WydrukiInfra
{
    /// <summary>
    /// Wydruki (Wydruki.dll) za logowaniem, na bazie zastępczej: wykaz wydruków tak, jak uruchamia go
    /// Infra.exe, wydruk wykazu przez FrmWydruk, reguły parametrów i opcji wydruków, teksty wydruków.
    /// </summary>
    public class WydrukiTests : IDisposable
    {
        /// <summary>
        /// A ready SQL literal, quotes included, spliced into Wpis inserts as both the creation and
        /// the modification timestamp, so seeded rows never depend on the clock.
        /// </summary>
        private const string Teraz = "'2026-01-05 10:00:00'";
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own database from these
        /// two scripts; Dispose releases it.
        /// </summary>
        private readonly SqliteDostepBd baza = BazaTestowa.Nowa("012_Infra/schema.sql", "010_Wydruki/schema.sql");
        private readonly Uprawnienia upr;
        /// <summary>
        /// Print-module assembly; forms and controller classes that are not referenced directly are
        /// looked up in it by full name.
        /// </summary>
        private readonly Assembly modul = typeof(XWydrukiWykJez).Assembly;

        public WydrukiTests()
        {
            // The granted keys decide what the list shows: the FK keys are covered by the asterisk
            // pattern and KP-RAP-LISTA-DRUK is listed, but KP-RAP-TAJNE is not, so the KP-TAJNE
            // definition must stay hidden.
            upr = BazaTestowa.Zaloguj(baza, "JAN", "XX-SLOW-WYDRUKI", "XX-SLOW-WYDRUKIWYK-DRUKUJ", "FK-RAP-*", "KP-RAP-LISTA-DRUK");
            BazaTestowa.Przygotuj(modul, upr);
            Wydruk("PL", "FK", "FK-OBROTY", "Zestawienie obrotów", true, "FK-RAP-OBROTY");
            Wydruk("PL", "FK", "FK-DZIENNIK", "Dziennik", false, "FK-RAP-DZIENNIK");
            Wydruk("PL", "KP", "KP-LISTA", "Lista płac", true, "KP-RAP-LISTA-DRUK");
            Wydruk("PL", "KP", "KP-TAJNE", "Bez uprawnienia", true, "KP-RAP-TAJNE");
            // English twin of FK-OBROTY: the list shows only Polish definitions, and this row
            // supplies the English title asserted in the texts test.
            Wydruk("EN", "FK", "FK-OBROTY", "Trial balance", true, "FK-RAP-OBROTY");
            baza.PolBezW("insert into XJezyki (SyJezyka, Nazwa) values ('EN', 'angielski')");
        }

        public void Dispose() { baza.Dispose(); }

        /// <summary>
        /// Appends one definition row; the title fills both title slots, the description is "Opis "
        /// plus the symbol (searched for in the printed list) and klucz is the permission key the
        /// list checks.
        /// </summary>
        private void Wydruk(string jezyk, string modulWydruku, string symbol, string tytul, bool tlumacz, string klucz)
        {
            new XWydrukiWykJez(jezyk, modulWydruku, symbol, "1.0", tytul, "", "", "", tytul, tlumacz, true, "Opis " + symbol, klucz,
                "FK.dll", "Drukuj", "Infra.FK.CntrlRaporty", "ADAM", DateTime.Now, "JAN", DateTime.Now).Dopisz();
        }

        /// <summary>
        /// Inserts positional values by SQL text, so arguments must not contain an apostrophe;
        /// parameter rows are always for PL, FK, FK-OBROTY and group NAG, option rows for FK,
        /// FK-OBROTY and group OPC; wartosc goes into two columns and typ "D" marks a date.
        /// </summary>
        private void Wpis(string tabela, string operatorWpisu, string syParam, string wartosc, bool aktywna = true, string typ = "L")
        {
            if (tabela == "XWydrukiPar")
                baza.PolBezW("insert into XWydrukiPar values ('" + operatorWpisu + "','PL','FK','FK-OBROTY','NAG','Nagłówek','" + syParam + "','" + typ + "','Parametr','"
                    + wartosc + "','" + wartosc + "',''," + (aktywna ? 1 : 0) + ",'','JAN'," + Teraz + ",'JAN'," + Teraz + ")");
            else
                baza.PolBezW("insert into XWydrukiParOpcje values ('" + operatorWpisu + "','FK','FK-OBROTY','" + syParam + "','PL','OPC','Opcje','" + typ + "','Opcja','"
                    + wartosc + "','" + wartosc + "',''," + (aktywna ? 1 : 0) + ",'','JAN'," + Teraz + ",'JAN'," + Teraz + ")");
        }

        /// <summary>Gdy otworzy się okno o tej nazwie typu, wykonuje na nim akcję (błąd akcji zamyka okno).</summary>
        private static Func<Exception> GdyOkno(string typOkna, Action<Form> akcja, Func<Form, bool> gotowe = null)
        {
            // The WinForms timer ticks only while a message loop runs on this thread, which here
            // is the modal loop of the window the tested call opens; it polls every 50 ms until
            // that window shows.
            Exception blad = null;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                // The optional predicate lets the watcher wait until the window has loaded, e.g. a
                // combo that has chosen a value or a preview that holds a document.
                Form okno = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == typOkna && (gotowe == null || gotowe(f)));
                if (okno == null)
                    return;
                // Stopped before the action because the action may open another modal loop (the
                // Print handler does), in which further ticks would run the action again on the
                // same window.
                zegar.Stop();
                zegar.Dispose();
                // A failing action closes the window so the blocked modal call returns instead of
                // hanging the test.
                try { akcja(okno); }
                catch (Exception ex) { blad = ex; okno.Close(); }
            };
            zegar.Start();
            // Call only after the modal call has returned; it yields null when the action ran
            // cleanly or never ran.
            return () => blad;
        }

        /// <summary>
        /// Reads a private instance field by name; a wrong name makes GetField return null and the
        /// call fail with NullReferenceException.
        /// </summary>
        private static T Pole<T>(object obiekt, string nazwa)
        {
            return (T)obiekt.GetType().GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obiekt);
        }

        /// <summary>Funkcja menu "Wykaz wydruków": okno pokazuje polskie wydruki (z wykazem wydruków ze schematu), do których użytkownik ma uprawnienie.</summary>
        [Fact]
        public void WykazWydrukow_PokazujeWydrukiZUprawnieniem()
        {
            List<string> symbole = new List<string>();
            // Registered before opening, because PokazSlownik blocks until its window closes.
            Func<Exception> blad = GdyOkno("FrmWykazWydrukow", okno =>
            {
                InfraFlexGrid siatka = (InfraFlexGrid)okno.Controls.Find("dgMain", true).Single();
                // Starts after the fixed header rows so only data rows are collected.
                for (int r = siatka.Rows.Fixed; r < siatka.Rows.Count; r++)
                    symbole.Add(siatka[r, "SymbolWydruku"].ToString());
                okno.Close();
            });

            Type klasa = modul.GetType("Wydruki.Wykaz.CntrlWykazWydrukow");
            // Same path as the host program: static DajUchwyt with the login, then the menu method
            // on the returned handle.
            object uchwyt = klasa.GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
            klasa.GetMethod("PokazSlownik", new Type[0]).Invoke(uchwyt, new object[0]);

            Assert.Null(blad());
            // Sorted because the grid order is not part of the check; XX-SL-WYDRUKI comes from the
            // schema, KP-TAJNE is absent for lack of its key and the EN row is not listed.
            Assert.Equal(new[] { "FK-DZIENNIK", "FK-OBROTY", "KP-LISTA", "XX-SL-WYDRUKI" }, symbole.OrderBy(s => s).ToArray());
        }

        /// <summary>Wykaz wydruków jednego modułu (PokazSlownik(modul)): okno pokazuje tylko wydruki tego modułu.</summary>
        [Fact]
        public void WykazWydrukowModulu_TylkoWydrukiModulu()
        {
            List<string> symbole = new List<string>();
            Func<Exception> blad = GdyOkno("FrmWykazWydrukow", okno =>
            {
                InfraFlexGrid siatka = (InfraFlexGrid)okno.Controls.Find("dgMain", true).Single();
                for (int r = siatka.Rows.Fixed; r < siatka.Rows.Count; r++)
                    symbole.Add(siatka[r, "SymbolWydruku"].ToString());
                okno.Close();
            });

            Type klasa = modul.GetType("Wydruki.Wykaz.CntrlWykazWydrukow");
            object uchwyt = klasa.GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
            // With module "KP" only KP-LISTA remains: KP-TAJNE is filtered out by permission, the
            // FK rows by module.
            klasa.GetMethod("PokazSlownik", new[] { typeof(string) }).Invoke(uchwyt, new object[] { "KP" });

            Assert.Null(blad());
            Assert.Equal(new[] { "KP-LISTA" }, symbole.ToArray());
        }

        /// <summary>Dokument podglądu ostatniego wydruku wykazu.</summary>
        private C1.C1Preview.C1PrintDocument dokument;

        /// <summary>Funkcja menu "Wykaz wydruków", Drukuj: ustawienia (język) zatwierdzone, tekst podglądu (jego dokument w polu dokument).</summary>
        private string DrukujWykaz()
        {
            // Tabela firmy należy do schematu GarmeTor (014); tu tylko kolumny, które czyta wydruk.
            baza.PolBezW("CREATE TABLE XFirmaCechy (OkresO smallint, SySlow varchar(10), SyPodm varchar(10), SyKraj varchar(3), NaSkrFirmy varchar(100), NaFirmy1 varchar(100), NaFirmy2 varchar(100), NaFirmy3 varchar(100), NaFirmy4 varchar(100), IdPocztaMiejsc smallint, KodPoczt varchar(10), IdMiejscowosc smallint, Ulica varchar(100), NrDomu varchar(10), NrLokalu varchar(10), NIP varchar(15), Aktywny bit)");
            // Left empty: the print reads the logo table but needs no row in it.
            baza.PolBezW("CREATE TABLE XFirmaCechyLogo (OkresO smallint, SySlow varchar(10), SyPodm varchar(10), Logo image)");
            // One active company row for period 1; its short name and tax number make up the
            // header text asserted by the list print test.
            baza.PolBezW("insert into XFirmaCechy values (1, 'XFC', 'F1', 'PL', 'ALFA', 'Alfa sp. z o.o.', '', '', '', 0, '00-950', 0, 'Polna', '7', '', '5250000000', 1)");
            // Static current period set to 1 so the company row above matches; being static it
            // stays set for later tests in the same process.
            Infra.GarmeTor.CntrlXOkresy.okresFirmy = new Infra.GarmeTor.XOkresy(1, new DateTime(2026, 1, 1), new DateTime(2026, 12, 31), "2026", "JAN", DateTime.Now, "JAN", DateTime.Now);
            string tekst = null;
            // OK, gdy lista języków już się połączyła i wybrała polski.
            Func<Exception> ustawienia = GdyOkno("FrmWyborUstawien", okno => Pole<Button>(okno, "btnOK").PerformClick(),
                okno => "PL".Equals(Pole<InfraCombo>(okno, "cmbJezyk").SelectedValue));
            // Podgląd pokazuje raport wygenerowany przy otwarciu okna; jego strony trafiają do pliku tekstowego.
            Func<Exception> podglad = GdyOkno("FrmWydruk", okno =>
            {
                // The preview is exported to a temporary text file and read back, which turns all
                // its pages into one searchable string.
                string plik = Path.GetTempFileName();
                // Kept in a field so the long-symbol test can inspect the page items afterwards.
                dokument = (C1.C1Preview.C1PrintDocument)Pole<C1.Win.C1Preview.C1PrintPreviewControl>(okno, "pprPreview").Document;
                dokument.ExportText(plik);
                tekst = File.ReadAllText(plik);
                File.Delete(plik);
                okno.Close();
            }, okno => Pole<C1.Win.C1Preview.C1PrintPreviewControl>(okno, "pprPreview").Document != null);
            // Handled first: the three watchers are registered up front and fire in the order the
            // windows appear, list, then settings, then preview.
            Func<Exception> wykaz = GdyOkno("FrmWykazWydrukow", okno =>
            {
                // Calls the private handler with command index 1, as a drop-down command click
                // would; it blocks until the settings and preview windows close, then the list is
                // closed.
                okno.GetType().GetMethod("btnDrukuj_CommandClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(okno, new object[] { null, new DropDownClickEventArgs(1) });
                okno.Close();
            });

            Type klasa = modul.GetType("Wydruki.Wykaz.CntrlWykazWydrukow");
            klasa.GetMethod("PokazSlownik", new Type[0]).Invoke(klasa.GetMethod("DajUchwyt").Invoke(null, new object[] { upr }), new object[0]);

            // Each watcher's error is checked in the order the windows opened, so the first
            // failing step is reported.
            Assert.Null(wykaz());
            Assert.Null(ustawienia());
            Assert.Null(podglad());
            return tekst;
        }

        /// <summary>Wydruk wykazu: ustawienia (język), potem podgląd z wierszami wykazu i danymi firmy.</summary>
        [Fact]
        public void WydrukWykazu_GenerujeRaportZWierszamiWykazu()
        {
            string tekst = DrukujWykaz();
            // Exact text, including two spaces between the short name and the tax-number label.
            Assert.Contains("ALFA  NIP: 5250000000", tekst);
            Assert.Contains("Wykaz wydruków systemu", tekst);
            Assert.Contains("FK-OBROTY", tekst);
            Assert.Contains("Opis FK-DZIENNIK", tekst);
            // The whole seeded list fits on a single page.
            Assert.Contains("Strona 1 z 1", tekst);
            Assert.DoesNotContain("BŁĄD", tekst);
        }

        /// <summary>
        /// Wydruk wykazu z najdłuższym symbolem wydruków modułów (23 znaki, MDT-DEC-SKARGIOKRESWITD): komórka symbolu nie rośnie,
        /// więc na stronie (96 dpi, jak rysuje podgląd) są tylko mieszczące się w niej linie; mają cały symbol, nie "MDT-DEC-".
        /// </summary>
        [Fact]
        public void WydrukWykazu_DlugiSymbol_CalyWKomorce()
        {
            // A 23-character symbol, longer than any other seeded, to test that the symbol cell
            // shows it whole.
            Wydruk("PL", "FK", "MDT-DEC-SKARGIOKRESWITD", "Skargi za okres", false, "FK-RAP-SKARGI");
            DrukujWykaz();
            // Single over every item of every page fails if the symbol is split across items or
            // missing.
            C1.C1Preview.PageItem pole = dokument.Pages.SelectMany(p => p).Single(i => i.Text == "MDT-DEC-SKARGIOKRESWITD");
            // A 1x1 bitmap serves only to get a Graphics object for measuring.
            using (var strona = new System.Drawing.Bitmap(1, 1))
            using (var g = System.Drawing.Graphics.FromImage(strona))
            using (var czcionka = new System.Drawing.Font(pole.Font.FontFamily, pole.Font.SizeInPoints * 96 / 72f, pole.Font.Style, System.Drawing.GraphicsUnit.Pixel))
            using (var format = new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.LineLimit))
            {
                // Measurement depends on the rendering hint, so it is set before measuring.
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                // The item bounds are treated as twips, 1440 per inch: a 1440-wide cell becomes 96
                // px; with LineLimit only whole lines that fit the height count, and znaki is how
                // many characters fit.
                g.MeasureString(pole.Text, czcionka, new System.Drawing.SizeF(pole.Bounds.Width * 96 / 1440f, pole.Bounds.Height * 96 / 1440f), format, out int znaki, out int linie);
                // On failure the message shows the part of the symbol that fits.
                Assert.True(znaki == pole.Text.Length, "na stronie: " + pole.Text.Substring(0, znaki));
            }
        }

        /// <summary>Operator bez własnych parametrów wydruku dostaje kopię zestawu instalacyjnego, potem zmienia swoje.</summary>
        [Fact]
        public void ParametryWydruku_OperatorDostajeKopieZestawuInstalacyjnego()
        {
            Wpis("XWydrukiPar", "Instalacja", "10CzyLogo", "TRUE");
            Wpis("XWydrukiPar", "Instalacja", "20NPStr1", "FALSE");
            // Only installation rows exist, so the operator has no own set yet.
            Assert.False(XWydrukiPar.CzySaParametryOperatora("JAN", "PL", "FK", "FK-OBROTY"));

            DSParametry ds = new DSParametry();
            // Loading for an operator without own rows copies the two installation rows under that
            // operator.
            XWydrukiPar.DajWszystko(ds, "PL", "FK", "FK-OBROTY", "JAN");
            Assert.Equal(2, ds.XWydrukiPar.Count);
            Assert.True(ds.XWydrukiPar.All(r => r.Operator == "JAN"));

            XWydrukiPar logo = XWydrukiPar.DajObiekt("JAN", "PL", "FK", "FK-OBROTY", "10CzyLogo");
            logo.tekstParam = "FALSE";
            // Modifies only the operator's copy; the installation row keeps its value, as the last
            // assertion checks.
            logo.Modyfikuj();
            Assert.Equal("FALSE", XWydrukiPar.DajObiekt("JAN", "PL", "FK", "FK-OBROTY", "10CzyLogo").tekstParam);
            Assert.Equal("TRUE", XWydrukiPar.DajObiekt("Instalacja", "PL", "FK", "FK-OBROTY", "10CzyLogo").tekstParam);
        }

        /// <summary>Operator z częścią parametrów wydruku dostaje brakujące z zestawu instalacyjnego, swoje zachowuje.</summary>
        [Fact]
        public void ParametryWydruku_OperatorDostajeBrakujaceZZestawuInstalacyjnego()
        {
            Wpis("XWydrukiPar", "Instalacja", "10CzyLogo", "TRUE");
            Wpis("XWydrukiPar", "Instalacja", "20NPStr1", "FALSE");
            Wpis("XWydrukiPar", "JAN", "10CzyLogo", "FALSE");

            DSParametry ds = new DSParametry();
            XWydrukiPar.DajWszystko(ds, "PL", "FK", "FK-OBROTY", "JAN");
            // The operator's own row counts as present, so only the missing parameter is copied in
            // from the installation set.
            Assert.Equal(new[] { "10CzyLogo", "20NPStr1" }, ds.XWydrukiPar.Select(r => r.SyParam).OrderBy(p => p).ToArray());
            Assert.Equal("FALSE", XWydrukiPar.DajObiekt("JAN", "PL", "FK", "FK-OBROTY", "10CzyLogo").tekstParam);
        }

        /// <summary>W oknie parametrów lub opcji wydruku wpisuje w siatce wartość parametru syParam i zatwierdza OK.</summary>
        private Func<Exception> WpiszWartoscIOk(string typOkna, string syParam, string wartosc)
        {
            return GdyOkno(typOkna, okno =>
            {
                InfraFlexGrid siatka = (InfraFlexGrid)okno.Controls.Find("dgMain", true).Single();
                // Group node rows are skipped; Single fails if the parameter is absent or appears
                // twice.
                int w = Enumerable.Range(siatka.Rows.Fixed, siatka.Rows.Count - siatka.Rows.Fixed).Single(r => !siatka.Rows[r].IsNode && Convert.ToString(siatka[r, "SyParam"]) == syParam);
                // Wyjątek z obsługi edycji siatka zgłasza jako błąd danych.
                Exception bladSiatki = null;
                // An exception thrown while committing the edit surfaces only through this event,
                // so it is caught here and asserted null.
                siatka.DataError += (s, a) => bladSiatki = a.Exception;
                // StartEditing returns false if the cell cannot enter edit mode.
                Assert.True(siatka.StartEditing(w, siatka.Cols["TekstParam"].Index));
                siatka.Editor.Text = wartosc;
                siatka.FinishEditing();
                Assert.Null(bladSiatki);
                // OK saves the grid and closes the window, which ends the modal call the test is
                // blocked in.
                Pole<Button>(okno, "btnOK").PerformClick();
            });
        }

        /// <summary>Parametry wydruku (przycisk Parametry wykazu wydruków): wyczyszczona wartość parametru daty zapisana jako pusta.</summary>
        [Fact]
        public void ParametryWydruku_WyczyszczonaData_ZapisanaPusta()
        {
            Wpis("XWydrukiPar", "Instalacja", "10DataOd", "2026-01-05", typ: "D");
            Func<Exception> blad = WpiszWartoscIOk("FrmXWydrukiPar", "10DataOd", "");

            // Blocks until the watcher clicks OK; the return value is asserted true afterwards.
            bool ok = new CntrlXWydrukiPar(upr, "FK", "FK-OBROTY", "PL").PokazSlownik(null);
            Assert.Null(blad());
            Assert.True(ok);
            // Read back from the operator's row, which the module created from the installation
            // set when loading the window.
            Assert.Equal("", XWydrukiPar.DajObiekt("JAN", "PL", "FK", "FK-OBROTY", "10DataOd").tekstParam);
        }

        /// <summary>Opcje wydruku (przycisk Opcje ustawień wydruku): data wpisana w siatce zapisana w krótkim formacie daty.</summary>
        [Fact]
        public void OpcjeWydruku_DataWpisana_ZapisanaWKrotkimFormacie()
        {
            Wpis("XWydrukiParOpcje", "Instalacja", "10DataOd", "2026-01-05", typ: "D");
            Func<Exception> blad = WpiszWartoscIOk("FrmXWydrukiParOpcje", "10DataOd", "2026-03-01");

            bool ok = new CntrlXWydrukiParOpcje(upr, "FK", "FK-OBROTY", "PL").PokazSlownik(null);
            Assert.Null(blad());
            Assert.True(ok);
            // Expected text follows the short date format of the current culture, so the check
            // holds under any culture.
            Assert.Equal(new DateTime(2026, 3, 1).ToShortDateString(), XWydrukiParOpcje.DajObiekt("JAN", "FK", "FK-OBROTY", "10DataOd").tekstParam);
        }

        /// <summary>Opcja wydruku: najpierw operatora, potem instalacyjna; nieaktywna i brak opcji dają wartość domyślną.</summary>
        [Fact]
        public void OpcjaWydruku_OperatoraPrzedInstalacyjnaINieaktywnaDomyslna()
        {
            // No option rows yet, so the default passed in is returned.
            Assert.Equal("dom", FrmWydruk.DajWartoscOpcji("10Wersje", "dom", "FK", "FK-OBROTY", "JAN"));

            Wpis("XWydrukiParOpcje", "Instalacja", "10Wersje", "TRUE");
            Wpis("XWydrukiParOpcje", "Instalacja", "20Opis", "TRUE", aktywna: false);
            Wpis("XWydrukiParOpcje", "JAN", "10Wersje", "FALSE");
            // The operator's own FALSE wins over the installation TRUE; another operator without
            // an own row falls back to the installation value.
            Assert.Equal("FALSE", FrmWydruk.DajWartoscOpcji("10Wersje", "dom", "FK", "FK-OBROTY", "JAN"));
            Assert.Equal("TRUE", FrmWydruk.DajWartoscOpcji("10Wersje", "dom", "FK", "FK-OBROTY", "ADAM"));
            // An inactive installation option counts as absent and gives the default, like an
            // option with no row at all.
            Assert.Equal("dom", FrmWydruk.DajWartoscOpcji("20Opis", "dom", "FK", "FK-OBROTY", "ADAM"));
            Assert.Equal("dom", FrmWydruk.DajWartoscOpcji("30Brak", "dom", "FK", "FK-OBROTY", "ADAM"));
        }

        /// <summary>Tytuły i teksty wydruku w języku, z polskimi w miejsce pustych i brakujących.</summary>
        [Fact]
        public void TekstyWydruku_PolskieWMiejscePustychTlumaczen()
        {
            // Each entry is language, text number, text; "EN,2," splits into an empty third field,
            // giving an empty English text 2.
            foreach (var t in new[] { "PL,1,Okres", "PL,2,Strona", "EN,1,Period", "EN,2," })
            {
                string[] p = t.Split(',');
                new XJezykiTeksty(p[0], "FK", int.Parse(p[1]), 50, p[2], 'T', DateTime.Now, "JAN", "JAN", DateTime.Now).Dopisz();
                // Only Polish texts are attached to FK-OBROTY, which is enough for the English
                // texts to be found.
                if (p[0] == "PL")
                    new XWydrukiJezykiTeksty("PL", "FK", "FK-OBROTY", int.Parse(p[1]), "JAN", DateTime.Now).Dopisz();
            }
            TekstyWydruku teksty = new TekstyWydruku("EN", "FK", "FK-OBROTY");
            // Title from the English definition seeded in the constructor.
            Assert.Equal("Trial balance", teksty.Tytul1);
            Assert.Equal("Period", teksty.DajTekst(1));
            // Empty English text 2 falls back to the Polish one.
            Assert.Equal("Strona", teksty.DajTekst(2));
            // Text 3 is not attached to the print; Assert.Throws needs exactly Exception, not a
            // subtype.
            Assert.Throws<Exception>(() => teksty.DajTekst(3));
        }

        /// <summary>
        /// Tłumaczenie wydruku bez polskiego wpisu (jak przycisk Tłumacz ustawień wydruku po angielsku): okno tłumaczenia się nie
        /// otwiera, błąd trafia do wołającego (jego komunikat o braku tekstów wydruku).
        /// </summary>
        [Fact]
        public void TlumaczenieWydruku_BezPolskiegoWpisu_BladDlaWolajacego()
        {
            Wydruk("EN", "FK", "FK-SALDA", "Balances", true, "FK-RAP-OBROTY");
            List<string> komunikaty = new List<string>();
            // The static dialog hook is replaced so messages are recorded and answered OK instead
            // of blocking.
            var oryginal = Infra.Standardy.OknaDialogowe.PokazOkno;
            Infra.Standardy.OknaDialogowe.PokazOkno = (o, tekst, tytul, p, i) => { komunikaty.Add(tekst); return DialogResult.OK; };
            List<string> okna = new List<string>();
            // Closes any visible window and records its type, so a window opened by mistake cannot
            // block the test.
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                foreach (Form okno in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    okna.Add(okno.GetType().Name);
                    okno.Close();
                }
            };
            zegar.Start();
            try
            {
                // ThrowsAny accepts any exception type.
                Assert.ThrowsAny<Exception>(() => new CntrlXWydrukiWykJez(upr, "FK", "FK-SALDA", "EN").PokazSlownik(null));
            }
            finally
            {
                // Restored in finally because the hook is static and later tests rely on it.
                zegar.Dispose();
                Infra.Standardy.OknaDialogowe.PokazOkno = oryginal;
            }
            // No window opened and no message shown: the error reaches the caller instead.
            Assert.Empty(okna);
            Assert.Empty(komunikaty);
        }

        /// <summary>Opis filtra wydruku: nazwy kolumn z tablicy translacji i wartości warunków kolumn.</summary>
        [Fact]
        public void OpisFiltra_NazwyKolumnIWartosciWarunkow()
        {
            FilterAnalyzerImplemented fa = new FilterAnalyzerImplemented(
                new Dictionary<string, string> { { "SYMBOLWYDRUKU", "Symbol" }, { "CZYTLUMACZ", "{7}" } }, n => "Do tłumaczenia");
            new FilterParser(new StringReader("(SYMBOLWYDRUKU LIKE 'FK*') AND (CZYTLUMACZ=TRUE)"), fa).Parse();

            // LIKE with a trailing asterisk is described as "starts with", and TRUE is written as
            // TAK.
            Assert.Equal("(Symbol zaczyna się od \"FK\") oraz (Do tłumaczenia = TAK)", fa.Result);
            Assert.Equal(new[] { "FK" }, fa.GetFilter("SYMBOLWYDRUKU"));
            // A column the filter does not mention gives an empty list.
            Assert.Empty(fa.GetFilter("TYTULSKROT"));
        }
    }
}
