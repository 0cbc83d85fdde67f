/*
 * Exercises the company data controller and its windows against a fresh test database.
 * DaneFirmyBaza logs in with the needed rights, prepares the module assemblies, opens period 1,
 * seeds two towns and one legal form, and collects message box texts instead of showing them.
 * Tests add subjects and addresses, then check activity, default-address and rollback rules in the
 * tables. They also open the dictionary window and its print preview, steered by a WinForms Timer.
 * Dispose restores the dialog hook, clears the static period and disposes the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.GarmeTor.DaneFirmy;
using Infra.Standardy;
using Infra.Tests.Bazy;
using Xunit;

namespace Infra.Tests.GarmeTor.DaneFirmy
{
    /// <summary>
    /// Baza zastępcza z tabelami okresów i GarmeTor.dll, logowanie z prawem do danych firmy, klasy
    /// GarmeTor.dll przygotowane jak w SystemPrepare, okres firmy 1 (rok 2024), dwie miejscowości i
    /// forma prawna "SP".
    /// </summary>
    public abstract class DaneFirmyBaza : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets a new database built from
        /// these schema scripts.
        /// </summary>
        protected readonly SqliteDostepBd baza = BazaTestowa.Nowa("012_Infra/schema.sql", "010_Wydruki/schema.sql", "014_InfraGarmeTor/schema.sql");
        protected readonly Uprawnienia upr;
        protected readonly List<string> komunikaty = new List<string>();
        private readonly Func<IWin32Window, string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> oryginal = OknaDialogowe.PokazOkno;

        protected DaneFirmyBaza()
        {
            upr = BazaTestowa.Zaloguj(baza, "JAN", "XX-SLOW-FIRMACECHY", "XX-SLOW-FIRMACECHY-DRUKUJ");
            BazaTestowa.Przygotuj(typeof(CntrlDaneFirmy).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(CntrlXOkresy).Assembly, upr);
            // The period id 1 matches the first argument of Firma and Adres and the OkresO=1
            // filter in Aktywnych. The static field is reset to null in Dispose.
            CntrlXOkresy.okresFirmy = new Infra.GarmeTor.XOkresy(1, new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), "Rok 2024", "JAN", DateTime.Now, "JAN", DateTime.Now);
            CntrlXOkresy.okresFirmy.Dodaj();
            // Town ids 1 and 2 are what Firma and Adres pass, and GetData and the window are
            // expected to show them as names.
            baza.PolBezW("insert into XSlMiast (NrMiasta, NMiasta, SyKraj) values (1, 'Warszawa', 'PL')");
            baza.PolBezW("insert into XSlMiast (NrMiasta, NMiasta, SyKraj) values (2, 'Kraków', 'PL')");
            baza.PolBezW("insert into XFormyPrawne (SyFormyPraw, NrKol, Nazwa, OsobaPrawna) values ('SP', 1, 'Spółka z o.o.', 1)");
            // Every text is collected so that a test can assert no dialog appeared.
            OknaDialogowe.PokazOkno = (o, tekst, tytul, p, i) => { komunikaty.Add(tekst); return DialogResult.OK; };
        }

        public void Dispose()
        {
            OknaDialogowe.PokazOkno = oryginal;
            CntrlXOkresy.okresFirmy = null;
            baza.Dispose();
        }

        /// <summary>
        /// Builds a subject in period 1 under key XFC, with the given town used for both town
        /// arguments and the rest of the arguments fixed.
        /// </summary>
        protected static XFirmaCechy Firma(string syPodm, string nazwa, int miasto, bool aktywny)
        {
            return new XFirmaCechy(1, "XFC", syPodm, new DateTime(2024, 1, 1), "PL", nazwa, nazwa + " sp. z o.o.", "", "", "", miasto, "00-001", miasto, "Polna", "1", "", "SP", true,
                "525-000-00-00", "5250000000", "PL5250000000", "", "010000000", "", "", "PLN", new DateTime(1753, 1, 1), "", "", new DateTime(1753, 1, 1), "", "", "JAN", DateTime.Now, aktywny, "", "JAN", DateTime.Now);
        }

        /// <summary>
        /// The address starts with nrKol 0 and town 2. The test for DopiszAdresInt expects it to
        /// assign nrKol 1, 2, and so on.
        /// </summary>
        protected static XFirmaCechyKoresp Adres(string syPodm, string ulica, bool domyslny)
        {
            return new XFirmaCechyKoresp(1, "XFC", syPodm, 0, new DateTime(2024, 1, 1), "PL", "Adres", "Adres", "", "", "", "00-002", 2, 2, ulica, "5", "", domyslny, "JAN", DateTime.Now);
        }

        /// <summary>
        /// Counts active subjects of period 1 straight from the table, bypassing the controller.
        /// </summary>
        protected int Aktywnych()
        {
            return baza.PolDajInt("select count(*) from XFirmaCechy where OkresO=1 and SySlow='XFC' and Aktywny=1");
        }
    }

    public class DaneFirmyTests : DaneFirmyBaza
    {
        /// <summary>Funkcja menu "Dane firmy" (DajUchwyt, PokazSlownik): okno z podmiotami okresu, aktywny pierwszy, z nazwą miejscowości.</summary>
        [Fact]
        public void PokazSlownik_OknoZPodmiotamiOkresu()
        {
            CntrlDaneFirmy cntrl = CntrlDaneFirmy.DajUchwyt(upr);
            cntrl.DopiszInt(Firma("F1", "Alfa", 1, false));
            cntrl.DopiszInt(Firma("F2", "Beta", 2, true));

            // The sentinel values -1 and null show that the timer never reached the window.
            int wierszy = -1;
            string pierwszy = null;
            Exception blad = null;
            // The reflective call below returns only after the window closes. So the inspection
            // runs in a Timer tick on the message loop, which finds the window, reads the grid and
            // closes it.
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                // Ticks return until the window is visible. The timer stops before the work so
                // that the check cannot run twice.
                FrmDaneFirmyCechyOgolne okno = Application.OpenForms.OfType<FrmDaneFirmyCechyOgolne>().FirstOrDefault(f => f.Visible);
                if (okno == null)
                    return;
                zegar.Stop();
                try
                {
                    // Rows below Rows.Fixed hold data. The first data row should be the active
                    // subject, with its town shown by name.
                    InfraFlexGrid siatka = (InfraFlexGrid)okno.Controls.Find("dgMain", true).Single();
                    wierszy = siatka.Rows.Count - siatka.Rows.Fixed;
                    pierwszy = siatka[siatka.Rows.Fixed, "SyPodm"] + "|" + siatka[siatka.Rows.Fixed, "IdMiejscowosc"];
                }
                catch (Exception ex) { blad = ex; }
                okno.Close();
            };
            zegar.Start();
            typeof(CntrlDaneFirmy).GetMethod("PokazSlownik", new Type[0]).Invoke(cntrl, new object[0]);
            zegar.Dispose();

            Assert.Null(blad);
            Assert.Equal(2, wierszy);
            // F2 is active, so it comes first even though it was added after F1.
            Assert.Equal("F2|Kraków", pierwszy);
        }

        /// <summary>
        /// "Dane firmy" -> Drukuj: wydruk ze schematu (język polski, opcja linii, tekst numeru domu) z podmiotami okresu;
        /// na stronie (96 dpi) adres ma trzy linie (miejscowość, ulica, numer domu), a NIP dwie ("NIP:" i cały numer).
        /// </summary>
        [Fact]
        public void Drukuj_WydrukPodmiotowOkresu()
        {
            CntrlDaneFirmy cntrl = CntrlDaneFirmy.DajUchwyt(upr);
            cntrl.DopiszInt(Firma("F1", "Alfa", 1, false));
            cntrl.DopiszInt(Firma("F2", "Beta", 2, true));
            // The callback renders page 0 at 96 dpi and counts the text lines of each item holding
            // the street text or the NIP label.
            Infra.Tests.WydrukiInfra.PodgladWydruku.Przygotuj(baza, upr);
            int[] linie = null;
            Func<string> wydruk = Infra.Tests.WydrukiInfra.PodgladWydruku.Tekst(d =>
            {
                using (Bitmap strona = d.RenderPage(0, 96))
                    linie = d.Pages[0].Where(i => i.Text.Contains("ul.: Polna")).Concat(d.Pages[0].Where(i => i.Text.StartsWith("NIP: ")))
                        .Select(i => LinieTekstu(strona, i.Bounds)).ToArray();
            });
            Exception blad = null;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                FrmDaneFirmyCechyOgolne okno = Application.OpenForms.OfType<FrmDaneFirmyCechyOgolne>().FirstOrDefault(f => f.Visible);
                if (okno == null)
                    return;
                zegar.Stop();
                // Clicking Drukuj inside the tick produces the document that wydruk() reads once
                // the window has closed.
                try { ((InfraForm5Buttons)okno.Controls.Find("infraForm5Buttons1", true).Single()).BtnDrukuj.PerformClick(); }
                catch (Exception ex) { blad = ex; }
                okno.Close();
            };
            zegar.Start();
            typeof(CntrlDaneFirmy).GetMethod("PokazSlownik", new Type[0]).Invoke(cntrl, new object[0]);
            zegar.Dispose();

            Assert.Null(blad);
            string tekst = wydruk();
            foreach (string s in new[] { "Dane firmy", "Alfa sp. z o.o.", "Beta sp. z o.o.", "nr 1" })
                Assert.Contains(s, tekst);
            // The two street items come first and the two NIP items after: 3 lines per address and
            // 2 per NIP.
            Assert.Equal(new[] { 3, 3, 2, 2 }, linie);
            // The list stays empty only if printing raised no message box.
            Assert.Empty(komunikaty);
        }

        /// <summary>Linie tekstu narysowane w polu strony (twipy): ciągi wierszy pikseli z ciemnym punktem, między nimi wiersz pusty.</summary>
        private static int LinieTekstu(Bitmap strona, RectangleF pole)
        {
            int linie = 0;
            bool poprzedni = false;
            // Item bounds are in twips and the page is rendered at 96 dpi, so dividing by 15 gives
            // pixels (1440 / 96 = 15). Both loops are clipped to the bitmap.
            for (int y = (int)(pole.Top / 15); y < Math.Min(strona.Height, (int)(pole.Bottom / 15)); y++)
            {
                bool tusz = false;
                for (int x = (int)(pole.Left / 15); x < Math.Min(strona.Width, (int)(pole.Right / 15)) && !tusz; x++)
                    tusz = strona.GetPixel(x, y).GetBrightness() < 0.5f;
                // Only blank-to-inked switches are counted, so rows blank, ink, ink, blank, ink
                // give 2 lines.
                if (tusz && !poprzedni) linie++;
                poprzedni = tusz;
            }
            return linie;
        }

        [Fact]
        public void GetData_PodmiotyZNazwamiMiejscowosciIAdresami()
        {
            CntrlDaneFirmy cntrl = new CntrlDaneFirmy(upr);
            cntrl.DopiszInt(Firma("F1", "Alfa", 1, true));
            cntrl.DopiszAdresInt(Adres("F1", "Leśna", true));

            // GetData fills the given dataset. IdMiejscowosc holds the town name resolved from the
            // id, and OsobaPrawna comes from legal form SP.
            DSDaneFirmy ds = cntrl.GetData(new DSDaneFirmy());

            DSDaneFirmy.XFirmaCechyRow f = ds.XFirmaCechy.Single();
            Assert.Equal("Warszawa", f.IdMiejscowosc);
            Assert.True(f.OsobaPrawna);
            Assert.Equal("Kraków", ds.XFirmaCechyKoresp.Single().IdMiejscowosc);
        }

        [Fact]
        public void DopiszInt_PierwszyPodmiotAktywny_NowyAktywnyZdejmujeAktywnoscInnym()
        {
            CntrlDaneFirmy cntrl = new CntrlDaneFirmy(upr);
            // The key is free before any subject exists. After F1 is added, SprawdzSyPodm rejects
            // the used symbol and accepts a new one.
            Assert.True(cntrl.CzyPierwszyPodmiotWKluczu());
            cntrl.DopiszInt(Firma("F1", "Alfa", 1, true));
            Assert.False(cntrl.CzyPierwszyPodmiotWKluczu());
            Assert.False(cntrl.SprawdzSyPodm("F1"));
            Assert.True(cntrl.SprawdzSyPodm("F2"));

            // Adding an active F2 takes activity away from F1, while the inactive F3 changes
            // nothing, so one subject stays active and the default is F2.
            cntrl.DopiszInt(Firma("F2", "Beta", 2, true));
            cntrl.DopiszInt(Firma("F3", "Gamma", 2, false));

            Assert.Equal(1, Aktywnych());
            Assert.Equal("F2", CntrlDaneFirmy.DajDomyslneXFirmaCechy().syPodm);
            Assert.Equal(3, cntrl.IlePodmiotow());
        }

        [Fact]
        public void DopiszAdresInt_KolejnyNrKol_JedenDomyslny()
        {
            CntrlDaneFirmy cntrl = new CntrlDaneFirmy(upr);
            cntrl.DopiszInt(Firma("F1", "Alfa", 1, true));
            XFirmaCechyKoresp a1 = Adres("F1", "Leśna", true);
            XFirmaCechyKoresp a2 = Adres("F1", "Polna", true);
            // Both addresses ask to be the default. They get nrKol 1 and 2 in order, and the later
            // one becomes the default.
            cntrl.DopiszAdresInt(a1);
            cntrl.DopiszAdresInt(a2);

            Assert.Equal(1, a1.nrKol);
            Assert.Equal(2, a2.nrKol);
            Assert.Equal(2, XFirmaCechyKoresp.DajDomyslny(1, "XFC", "F1").nrKol);

            // "Zmień domyślny" na adresie 1; na adresie już domyślnym nic nie zmienia.
            cntrl.UstawDomyslny(XFirmaCechyKoresp.DajObiekt(1, "XFC", "F1", 1));
            cntrl.UstawDomyslny(XFirmaCechyKoresp.DajObiekt(1, "XFC", "F1", 1));
            Assert.Equal(1, XFirmaCechyKoresp.DajDomyslny(1, "XFC", "F1").nrKol);
            // A count over the whole table confirms that switching cleared the previous default.
            Assert.Equal(1, baza.PolDajInt("select count(*) from XFirmaCechyKoresp where Domyslny=1"));
        }

        /// <summary>
        /// Zmiana podmiotu aktualizuje też nazwę analityki, gdy włączono parametr NFK "05AktTPK";
        /// gdy odczyt parametru się nie udaje (baza bez tabeli FKParGlob), cała zmiana (z przeniesieniem aktywności) jest wycofana.
        /// </summary>
        [Fact]
        public void ModyfikujInt_BladZapisu_WycofujeCalaZmiane()
        {
            CntrlDaneFirmy cntrl = new CntrlDaneFirmy(upr);
            XFirmaCechy f1 = Firma("F1", "Alfa", 1, true);
            XFirmaCechy f2 = Firma("F2", "Beta", 2, false);
            cntrl.DopiszInt(f1);
            cntrl.DopiszInt(f2);
            XFirmaCechy zmieniony = Firma("F1", "Alfa nowa", 1, false);

            // ThrowsAny also accepts derived exception types, because the failing read is not tied
            // to one type.
            Assert.ThrowsAny<Exception>(() => cntrl.ModyfikujInt(zmieniony, f1, f2));

            // Both the name and the activity of F1 are read back, so a partial rollback would
            // show.
            Assert.Equal("Alfa", cntrl.DajObiekt("F1").naSkrFirmy);
            Assert.True(cntrl.DajObiekt("F1").aktywny);
            Assert.Equal(1, Aktywnych());
        }

        [Fact]
        public void Logo_ZapisDopisujeAPotemZastepuje()
        {
            CntrlDaneFirmy cntrl = new CntrlDaneFirmy(upr);
            cntrl.DopiszInt(Firma("F1", "Alfa", 1, true));
            using (FrmDaneFirmyLogo frm = new FrmDaneFirmyLogo(upr, cntrl, "F1"))
            {
                // Saving twice for the same subject replaces the first image, leaving one row that
                // holds the second bytes.
                frm.ZapiszLogo(new byte[] { 1, 2, 3 });
                frm.ZapiszLogo(new byte[] { 4, 5 });
            }
            XFirmaCechyLogo logo = XFirmaCechyLogo.GetObject(1, "XFC", "F1");
            Assert.Equal(new byte[] { 4, 5 }, logo.logo);
            Assert.Equal(1, baza.PolDajInt("select count(*) from XFirmaCechyLogo"));
        }
    }
}
