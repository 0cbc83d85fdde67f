/*
 * Exercises the material index register and the assortment kind dictionary, through their
 * controllers and their forms. The constructor seeds two indexes, MAT001 with a ten-digit PKWiU
 * and TOW001 without one, and every test starts from them. Some tests first add dictionary rows or
 * stock-card rows with raw SQL. Form-driven tests register a handler for the expected form, start
 * the controller entry point with Uruchom, then check the handler's exception and the messages
 * collected in komunikaty.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Infra.Formy;
using Infra.NEM;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Infra.Tests.Melvonia
{
    /// <summary>Kartoteka indeksów materiałowych (CntrlEMKAIM) i słownik rodzajów asortymentów (CntrlEMRoAsort) za logowaniem; reguły: PKWiU, miary w kartotekach, rodzaj użyty w indeksach.</summary>
    public class EMKAIMTests : MelvoniaBaza
    {
        /// <summary>
        /// Controller handle taken in the constructor with upr; tests call its methods directly as
        /// well as through the forms it opens.
        /// </summary>
        private readonly CntrlEMKAIM cntrl;

        public EMKAIMTests() : base("EM-SLOW-KAIM", "EM-SLOW-KAIM-ZMIEN", "EM-SLOW-KAIM-DRUKUJ", "EM-KART-KAMA", "EM-SLOW-ROASORT")
        {
            cntrl = CntrlEMKAIM.DajUchwyt(upr);
            // Both indexes get kind R1, group G1, type T1 and VAT position "23" from Indeks, which
            // Slowniki and the kind dictionary test rely on.
            cntrl.DodajInt(Indeks("MAT001", "Pręt stalowy", "kg", "2410203040"));
            cntrl.DodajInt(Indeks("TOW001", "Śruba M8", "szt", ""));
        }

        /// <summary>
        /// Builds an index in period 1 from fixed positional arguments; only symbol, name, unit and
        /// PKWiU differ between the two seeded indexes.
        /// </summary>
        private static EMKAIM Indeks(string syMat, string naMat, string syJeMi, string pkwiu)
        {
            return new EMKAIM(1, syMat, naMat, "R1", "G1", "T1", syJeMi, null, null, 1, 0, 0, "23", 23, 0, pkwiu, "", "", "", "", "001", true,
                "JAN", DateTime.Now, "JAN", DateTime.Now);
        }

        [Fact]
        public void PokazSlownik_DopiszZmienUsun()
        {
            // The PkwiuOpis column shows the stored digits grouped in pairs with dots, while an
            // empty PKWiU stays empty.
            Assert.Equal(new[] { "MAT001|Pręt stalowy|kg|24.10.20.30.40", "TOW001|Śruba M8|szt|" },
                WierszeOkna<FrmEMKAIM>(typeof(CntrlEMKAIM), "SyMat", "NaMat", "SyJeMi", "PkwiuOpis"));

            EMKAIM zmieniony = EMKAIM.DajObiekt(1, "TOW001");
            zmieniony.naMat = "Śruba M10";
            cntrl.ModyfikujInt(zmieniony);
            // Reads the row back through a fresh dataset, so the check covers the stored table and
            // not only the changed object.
            Assert.Equal("Śruba M10", cntrl.DajWszystko(new DSEMKAIMMod(), 1).EMKAIM.FindByOkresOSyMat(1, "TOW001").NaMat);

            cntrl.Usun(EMKAIM.DajObiekt(1, "TOW001"));
            // After TOW001 is deleted, only MAT001 remains in period 1.
            Assert.Equal(1, cntrl.DajIloscWierszy(1));
            Assert.Empty(komunikaty);
        }

        /// <summary>Zakładka opisu dodatkowego, Drukuj: wydruk (FrmWydruk) z obu indeksów, z nagłówkami kolumn i okresem w warunkach.</summary>
        [Fact]
        public void OpisDodatkowy_Drukuj_WydrukZIndeksami()
        {
            Infra.Tests.WydrukiInfra.PodgladWydruku.Przygotuj(baza, upr);
            // The returned function is taken before printing so that it can later give the text
            // captured from the preview.
            Func<string> wydruk = Infra.Tests.WydrukiInfra.PodgladWydruku.Tekst();
            Func<Exception> blad = GdyOkno<FrmEMKAIM>(okno =>
            {
                TabControl zakladki = Kontrolka<TabControl>(okno, "tabControl1");
                // Index 1 selects the additional-description tab.
                zakladki.SelectedIndex = 1;
                // Zakładka pokazuje najpierw tylko opisane indeksy: wszystkie.
                TabPage opis = Kontrolka<TabPage>(okno, "tabOpisDodatkowy");
                FrmEMKAIMOpisDodatkowy forma = opis.Controls.OfType<FrmEMKAIMOpisDodatkowy>().Single();
                ((ToolStripComboBox)typeof(FrmEMKAIMOpisDodatkowy).GetField("cmbFiltr", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(forma)).SelectedItem = "Wszystkie";
                // BeginInvoke queues the click, so the print starts after this handler returns,
                // from the form's message loop, rather than inside the handler.
                okno.BeginInvoke(new Action(Kontrolka<Infra.Formy.InfraForm5Buttons>(opis, "infraForm5Buttons1").BtnDrukuj.PerformClick));
                // Okno kartoteki zamykane, gdy podgląd już przeczytany (i zamknięty).
                System.Windows.Forms.Timer zamknij = new System.Windows.Forms.Timer { Interval = 50 };
                // Polls every 50 ms. Once neither the preview nor the settings form is open, it
                // disposes itself so that it stops ticking, then closes the index window.
                zamknij.Tick += (s, e) => { if (!Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "FrmWydruk" || f.GetType().Name == "FrmWyborUstawien")) { zamknij.Dispose(); okno.Close(); } };
                zamknij.Start();
            });
            Uruchom(typeof(CntrlEMKAIM), "PokazSlownik");
            Assert.Null(blad());
            string tekst = wydruk();
            Assert.NotNull(tekst);
            // Covers the column headings, the values of both rows and the period condition line.
            // The expected date goes through ToShortDateString, so it uses the current culture's
            // short date format.
            foreach (string s in new[] { "Symbol", "Nazwa asortymentu", "PKWiU", "MAT001", "Pręt stalowy", "24.10.20.30.40", "kg", "TOW001", "Śruba M8", "szt", "Indeksy asortymentowe w okresie " + new DateTime(2024, 1, 1).ToShortDateString() })
                Assert.Contains(s, tekst);
            Assert.Empty(komunikaty);
        }

        [Fact]
        public void PKWiU_KropkaPoKazdejParzeZnakow()
        {
            // "123456" gets dots after "12" and "34" but none at the end. Odd-length "12345"
            // leaves the final "5" on its own, and empty input gives empty output.
            Assert.Equal("12.34.56", cntrl.DajSformatowanePKWiU("123456"));
            Assert.Equal("12.34.5", cntrl.DajSformatowanePKWiU("12345"));
            Assert.Equal("", cntrl.DajSformatowanePKWiU(""));
        }

        /// <summary>Słowniki pól obu indeksów (okno zmiany sprawdza je przy zapisie).</summary>
        private void Slowniki()
        {
            // Rows matching VAT position '23', units kg and szt, type T1, group G1 and kind R1 as
            // used by Indeks. This lets a save from the change form find each symbol the indexes
            // reference.
            baza.PolBezW("insert into XTabVat(OkresO, PozVat, NzPozVat, ProcVat) values (1, '23', 'VAT 23%', 23)");
            baza.PolBezW("insert into XJeMiary(SyJeMi, NaJeMi, Aktywna) values ('kg', 'kilogram', 1)");
            baza.PolBezW("insert into XJeMiary(SyJeMi, NaJeMi, Aktywna) values ('szt', 'sztuka', 1)");
            baza.PolBezW("insert into EMTypyAsort(OkresO, SyTypAs, NaTypAs, Aktywny) values (1, 'T1', 'Towary', 1)");
            baza.PolBezW("insert into EMGrAsort(OkresO, SyGrAsort, NaGrAsort) values (1, 'G1', 'Stal')");
            baza.PolBezW("insert into EMRoAsort(OkresO, SyRoAs, NaRoAs, Aktywny) values (1, 'R1', 'Pręty', 1)");
        }

        /// <summary>"Indeksy asortymentowe", Zmień: PKWiU krótszy od maski - zapisany '310910' wczytany i zapisany bez zmian,
        /// wpisany '3109120' zapisany tak.</summary>
        [Fact]
        public void ZmianaIndeksu_KrotszePKWiUWczytaneIWpisane()
        {
            Slowniki();
            // A six-digit PKWiU, shorter than the field's mask, is written directly so the form
            // loads it exactly as stored.
            baza.PolBezW("update EMKAIM set PKWiU = '310910' where SyMat = 'MAT001'");
            Func<Exception> blad = GdyOkno<FrmEMKAIM>(okno =>
            {
                InfraFlexGrid siatka = Kontrolka<InfraFlexGrid>(okno, "dgMain");
                // MAT001 is saved without typing anything (null), to check that the loaded value
                // survives a save. TOW001 gets a seven-digit value typed in.
                foreach (string[] indeks in new[] { new[] { "MAT001", null }, new[] { "TOW001", "3109120" } })
                {
                    Assert.True(siatka._UstawNaWierszu(new[] { "SyMat", indeks[0] }));
                    Func<Exception> bladZmiany = GdyOkno<FrmEMKAIMDM>(dm =>
                    {
                        if (indeks[1] != null)
                            Kontrolka<Control>(dm, "txtPKWiU").Text = indeks[1];
                        Kontrolka<Button>(dm, "btnOK").PerformClick();
                    });
                    // The FrmEMKAIMDM handler is registered before the Zmień click, so it acts on
                    // the form that the click opens.
                    siatka.Parent.Controls.OfType<Panel>().Single().Controls.OfType<InfraForm4Buttons>().Single().BtnZmien.PerformClick();
                    Assert.Null(bladZmiany());
                }
                okno.Close();
            });
            Uruchom(typeof(CntrlEMKAIM), "PokazSlownik");
            Assert.Null(blad());
            Assert.Empty(komunikaty);
            // Both shorter values are stored exactly as given, with no padding and no dots.
            Assert.Equal("310910", EMKAIM.DajObiekt(1, "MAT001").pKWiU);
            Assert.Equal("3109120", EMKAIM.DajObiekt(1, "TOW001").pKWiU);
        }

        [Fact]
        public void ZmianaIndeksu_PKWiUWpisaneUPolskiegoUzytkownika_ZapisaneCyframiNaLiscieZKropkami()
        {
            Slowniki();
            // Kultura użytkownika z przecinkiem dziesiętnym; pole PKWiU ma Culture 1033, więc kropki jego maski to kropki.
            CultureInfo kultura = Thread.CurrentThread.CurrentCulture;
            // pl-PL uses a comma as its decimal separator. The previous culture is restored in
            // finally, so later tests still run under it.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
            try
            {
                Func<Exception> blad = GdyOkno<FrmEMKAIMDM>(okno =>
                {
                    Kontrolka<Control>(okno, "txtPKWiU").Text = "3101100012";
                    Kontrolka<Button>(okno, "btnOK").PerformClick();
                    // A form still visible after OK means the save was refused. Throwing with the
                    // collected messages makes blad() report the reason.
                    if (okno.Visible)
                        throw new InvalidOperationException("Indeks nie zapisany: " + string.Join(" | ", komunikaty));
                });
                // Modyfikuj returns the changed index. It returns null when the form is closed
                // without saving, as the next test shows.
                EMKAIM zmieniony = cntrl.Modyfikuj(EMKAIM.DajObiekt(1, "MAT001"), null);
                Assert.Null(blad());
                Assert.NotNull(zmieniony);
                Assert.Equal("3101100012", EMKAIM.DajObiekt(1, "MAT001").pKWiU);
                // The field holds the ten bare digits, while the list shows them as
                // "31.01.10.00.12".
                Assert.Equal(new[] { "MAT001|31.01.10.00.12", "TOW001|" }, WierszeOkna<FrmEMKAIM>(typeof(CntrlEMKAIM), "SyMat", "PkwiuOpis"));
            }
            finally { Thread.CurrentThread.CurrentCulture = kultura; }
        }

        [Fact]
        public void MiaraWKartotece_ZablokowanaWZmianieIndeksu()
        {
            // A stock card for MAT001 only, so TOW001 stays absent from EMKaMa.
            baza.PolBezW("insert into EMKaMa(OkresO, SyMag, SyMat, WyrCen, CenaEw, IBORR, WBORR, IBORRKor, WBORRKor, IloRezerw, Blokada) values (1, 'M01', 'MAT001', 1, 10, 0, 0, 0, 0, 0, 0)");
            Assert.True(cntrl.CzyWystepujeWEMKAMA(EMKAIM.DajObiekt(1, "MAT001")));
            Assert.False(cntrl.CzyWystepujeWEMKAMA(EMKAIM.DajObiekt(1, "TOW001")));
            // Jednostka użyta w indeksach (słownik jednostek miary GarmeTor.dll pyta o nią przez refleksję).
            Assert.True(cntrl.CzySymbolJednostkiWystepuje(1, "kg"));
            // "kg" is MAT001's unit; no index uses "m".
            Assert.False(cntrl.CzySymbolJednostkiWystepuje(1, "m"));

            bool[] tylkoOdczyt = null;
            Func<Exception> blad = GdyOkno<FrmEMKAIMDM>(okno =>
            {
                // The three controls are of different types, so ReadOnly is read by reflection
                // instead of through a common type.
                tylkoOdczyt = new[] { "pskSyJeMi", "txtSyMat", "pskSyRoAs" }.Select(n => Kontrolka<Control>(okno, n))
                    .Select(k => (bool)k.GetType().GetProperty("ReadOnly").GetValue(k)).ToArray();
                okno.Close();
            });
            // Closing the form without OK makes Modyfikuj return null.
            Assert.Null(cntrl.Modyfikuj(EMKAIM.DajObiekt(1, "MAT001"), null));
            Assert.Null(blad());
            // Unit and symbol are locked because MAT001 is on a stock card; the kind stays
            // editable.
            Assert.Equal(new[] { true, true, false }, tylkoOdczyt);
        }

        /// <summary>Zmiana indeksu z drugą jednostką, użytego w kartotece: okno otwiera się bez pytania o zgodę na zmianę jednostki, O.K. zapisuje.</summary>
        [Fact]
        public void ZmianaIndeksuWKartotece_BezPytaniaPrzedEdycja()
        {
            Slowniki();
            // A second unit szt with conversion 10, together with a stock card, so both the
            // second-unit case and the card case apply to one edit.
            baza.PolBezW("update EMKAIM set JeMi2 = 'szt', Przel2 = 10 where SyMat = 'MAT001'");
            baza.PolBezW("insert into EMKaMa(OkresO, SyMag, SyMat, WyrCen, CenaEw, IBORR, WBORR, IBORRKor, WBORRKor, IloRezerw, Blokada) values (1, 'M01', 'MAT001', 1, 10, 0, 0, 0, 0, 0, 0)");
            // The handler only presses OK. An empty komunikaty afterwards shows that no question
            // was raised before or during the edit.
            Func<Exception> blad = GdyOkno<FrmEMKAIMDM>(okno => Kontrolka<Button>(okno, "btnOK").PerformClick());

            EMKAIM zmieniony = cntrl.Modyfikuj(EMKAIM.DajObiekt(1, "MAT001"), null);

            Assert.Null(blad());
            Assert.Empty(komunikaty);
            Assert.NotNull(zmieniony);
            // JeMi2 is still "szt" after the save.
            Assert.Equal("szt", EMKAIM.DajObiekt(1, "MAT001").jeMi2);
        }

        [Fact]
        public void Rodzaje_PokazSlownik_RodzajWIndeksach()
        {
            CntrlEMRoAsort rodzaje = CntrlEMRoAsort.DajUchwyt(upr);
            // R1 is active and has a description; R2 is inactive.
            rodzaje.DodajInt(new EMRoAsort(1, "P1", "R1", "XRA", "Pręty", "stalowe", "001", true, "JAN", DateTime.Now));
            rodzaje.DodajInt(new EMRoAsort(1, "P1", "R2", "XRA", "Blachy", "", "001", false, "JAN", DateTime.Now));

            Assert.Equal(new[] { "R1|Pręty|P1", "R2|Blachy|P1" }, WierszeOkna<FrmEMRoAsort>(typeof(CntrlEMRoAsort), "SyRoAs", "NaRoAs", "SyParRoAs"));
            // The dictionary name for language code "PL".
            Assert.Equal("Słownik rodzajów asortymentów", rodzaje.NzSlow("PL"));
            // Oba indeksy mają rodzaj R1: jego parametru nie można już zmienić (FrmEMRoAsortDM).
            Assert.True(rodzaje.CzyParametrWystepujeWKAIM(EMRoAsort.DajObiekt(1, "R1")));
            // R1 is referenced by both seeded indexes; R2 is referenced by none.
            Assert.False(rodzaje.CzyParametrWystepujeWKAIM(EMRoAsort.DajObiekt(1, "R2")));
            Assert.Empty(komunikaty);
        }
    }
}
