/*
 * Tests the module's dictionary controllers and entity classes, plus the unit-of-measure
 * dictionary from GarmeTor, on the base class's test database. Most tests fill a dictionary
 * through the controller or an entity's Dopisz, then open its window through the menu function and
 * read back the grid rows. Others drive an entry window by setting controls and clicking OK.
 * Nested windows are handled by registering a GdyOkno action for each window before the click that
 * opens it, and all returned errors are checked after the run. The remaining tests check symbol
 * rules: one symbol per period, the next free number and fragment search.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Infra.NEM;
using Xunit;

namespace Infra.Tests.Melvonia
{
    /// <summary>
    /// Słowniki modułu za logowaniem: magazyny, typy i parametry rodzajów asortymentów (okno z wierszami
    /// okresu, dopisanie, wyszukanie) i reguły ich symboli. Zmiana i usunięcie czytają parametr 05AktTPK z NFK.dll
    /// (tu go nie ma: nazw analityk się nie zmienia).
    /// </summary>
    public class EMSlownikiTests : MelvoniaBaza
    {
        /// <summary>
        /// Rights passed to the base class login, one for each dictionary used below.
        /// </summary>
        public EMSlownikiTests() : base("EM-SLOW-MAGAZ", "EM-SLOW-TYPYASORT", "EM-SLOW-PARROASORT", "EM-SLOW-JEMI")
        {
        }

        private static EMMagazyny Magazyn(string syMag, string naMag, char metoda)
        {
            // Magazine in period 1 with fixed company data; only symbol, name and valuation method
            // vary between tests.
            return new EMMagazyny(1, "XSM", "Z1", syMag, naMag, "Poznań", metoda, false, null, null, "", "001", "JAN", DateTime.Now);
        }

        [Fact]
        public void Magazyny_PokazSlownik_DopiszZnajdzZmienUsun()
        {
            CntrlEMMagazyny cntrl = CntrlEMMagazyny.DajUchwyt(upr);
            // Methods '1' and '4' are shown in the window as 'Wybrane ceny' and 'FIFO', as the
            // next assertion expects.
            cntrl.DodajInt(Magazyn("M01", "Magazyn główny", '1'));
            cntrl.DodajInt(Magazyn("M02", "Magazyn surowców", '4'));

            // Rows are read in grid order, M01 before M02.
            Assert.Equal(new[] { "M01|Magazyn główny|Wybrane ceny", "M02|Magazyn surowców|FIFO" },
                WierszeOkna<FrmEMMagazyny>(typeof(CntrlEMMagazyny), "SyMag", "NaMag", "MetodaWyceny"));
            Assert.Equal("Magazyn surowców", cntrl.DajObiekt(1, "M02").naMag);
            Assert.Equal("Słownik magazynów", cntrl.NzSlow("PL"));

            EMMagazyny zmieniony = Magazyn("M02", "Magazyn wyrobów", '4');
            // A new object with the same period and symbol replaces the stored name.
            cntrl.ModyfikujInt(zmieniony);
            Assert.Equal("Magazyn wyrobów", cntrl.DajObiekt(1, "M02").naMag);
            // After deletion the lookup by period and symbol returns null.
            cntrl.Usun(zmieniony);
            Assert.Null(cntrl.DajObiekt(1, "M02"));
            Assert.Empty(komunikaty);
        }

        /// <summary>Dopisanie w oknie magazynu z zakładem wskazanym symbolem: zakład jest szukany w okresie firmy.</summary>
        [Fact]
        public void Magazyny_OknoDopisujeMagazynZZakladem()
        {
            // Plant Z01 must exist in period 1 before the window looks up the typed symbol.
            new Infra.GarmeTor.XZaklady(1, "XSZ", "Z01", "G1", "Zakład 1", "Poznań", "", "JAN", DateTime.Now).Dopisz();
            Func<Exception> blad = GdyOkno<FrmEMMagazynyDM>(okno =>
            {
                Kontrolka<Infra.Formy.ProstySlownikKontrolka>(okno, "sloSyZak").Text = "Z01";
                Kontrolka<Infra.Formy.InfraTextBox>(okno, "txtSyMag").Text = "M01";
                Kontrolka<Infra.Formy.InfraTextBox>(okno, "txtNaMag").Text = "Magazyn główny";
                Kontrolka<Infra.Formy.InfraTextBox>(okno, "txtLokalizacja").Text = "Poznań";
                // The valuation method is chosen by list position, not by value.
                Kontrolka<Infra.Formy.InfraCombo>(okno, "cmbMetodaWyceny").SelectedIndex = 4;
                // A still-visible window means the save was rejected; the thrown text carries the
                // collected messages, and GdyOkno then closes the window.
                Kontrolka<System.Windows.Forms.Button>(okno, "btnOk").PerformClick();
                if (okno.Visible)
                    throw new InvalidOperationException("Zapis nie zamknął okna: " + string.Join("; ", komunikaty));
            });

            // Dodaj with null opens the entry window awaited above.
            CntrlEMMagazyny.DajUchwyt(upr).Dodaj(null);

            Assert.Null(blad());
            // The stored magazine keeps the plant symbol typed into the window.
            Assert.Equal("Z01", EMMagazyny.DajObiekt(1, "M01").syZak);
        }

        /// <summary>
        /// "Słownik jednostek miary" (Melvonia.xml) -> Dopisz dwa razy: symbol wpisany od początku pola z maską "CCCCCCCCCC"
        /// (kliknięcie w nie, klawisze), wymagany symbol GUS wybrany z jednostek GUS ze schematu GarmeTor; jednostka zapisana
        /// z nim, symbol bez pustych miejsc maski.
        /// </summary>
        [Fact]
        public void JednostkiMiary_Dopisz_ZSymbolemGUSZeSchematu()
        {
            // Filled during the run: the list action adds one error accessor per entry window, and
            // all of them are checked after Uruchom returns.
            List<Func<Exception>> okna = new List<Func<Exception>>();
            okna.Add(GdyOkno<Infra.GarmeTor.FrmXJeMiary>(lista =>
            {
                foreach (string jm in new[] { "szt|sztuka", "kg|kilogram" })
                {
                    // Registered before the Dopisz click below, which opens this window.
                    okna.Add(GdyOkno<Infra.GarmeTor.FrmXJeMiaryDM>(okno =>
                    {
                        Infra.Formy.InfraTextBox symbol = Kontrolka<Infra.Formy.InfraTextBox>(okno, "txtSyJeMi");
                        // Focus and caret at position 0, so the typed characters fill the mask
                        // from its start.
                        symbol.Focus();
                        symbol.Select(0, 0);
                        // OnKeyPress is protected, so reflection raises it for each character;
                        // typing goes through the control's key handling instead of setting Text.
                        foreach (char c in jm.Split('|')[0])
                            typeof(System.Windows.Forms.Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                                .Invoke(symbol, new object[] { new System.Windows.Forms.KeyPressEventArgs(c) });
                        Kontrolka<Infra.Formy.InfraTextBox>(okno, "txtNaJeMi").Text = jm.Split('|')[1];
                        // The GUS symbol is selected by the value equal to the unit symbol, giving
                        // rows such as kg|kilogram|kg.
                        Kontrolka<Infra.Formy.InfraCombo>(okno, "cmbSyJmGUS").SelectedValue = jm.Split('|')[0];
                        Kontrolka<System.Windows.Forms.Button>(okno, "btnOK").PerformClick();
                        if (okno.Visible)
                            throw new InvalidOperationException("Zapis nie zamknął okna: " + string.Join("; ", komunikaty));
                    }));
                    // Dopisz on the one button bar inside the one panel of the list window.
                    lista.Controls.OfType<System.Windows.Forms.Panel>().Single().Controls.OfType<Infra.Formy.InfraForm4Buttons>().Single().BtnDopisz.PerformClick();
                }
                lista.Close();
            }));

            Uruchom(typeof(Infra.GarmeTor.CntrlXJeMiary), "PokazSlownik");

            Assert.All(okna, o => Assert.Null(o()));
            Assert.Empty(komunikaty);
            // Sorted by symbol, so kg comes before szt.
            Assert.Equal(new[] { "kg|kilogram|kg", "szt|sztuka|szt" }, baza.PolDajDT_DA("select SyJeMi, NaJeMi, SyJmGUS from XJeMiary order by SyJeMi")
                .Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray)));
        }

        /// <summary>
        /// "Słownik jednostek miary" -> Zmień na jednostce kg (GUS kg) bez dotykania pól: okno pokazuje jej symbol GUS, OK go
        /// zostawia; Dopisz otwiera się bez symbolu GUS (nie na pierwszym z listy, g), a OK bez jego wyboru jest odrzucone.
        /// </summary>
        [Fact]
        public void JednostkiMiary_ZmienZostawiaSymbolGUS_DopiszBezWyboruOdrzucone()
        {
            // Zmień pyta Melvonia.dll z folderu programu (BaseDirectory + "Melvonia.dll"), czy jednostka jest w kartotece.
            Infra.Tests.Bazy.BazaTestowa.FolderProgramuJakInfraExe();
            // Two units inserted directly, each with a GUS symbol equal to its own symbol.
            baza.PolBezW("insert into XJeMiary(SyJeMi, SyJmGUS, SyJmUCel, NaJeMi, Status, Aktywna, MasaNetto, JeUzup, Oper, DataCzas)"
                + " values ('kg', 'kg', 'kg', 'kilogram', '001', 1, 0, 0, 'JAN', '2024-01-01'), ('szt', 'szt', 'szt', 'sztuka', '001', 1, 0, 0, 'JAN', '2024-01-01')");
            string gusZmien = null, gusDopisz = null;
            List<Func<Exception>> okna = new List<Func<Exception>>();
            okna.Add(GdyOkno<Infra.GarmeTor.FrmXJeMiary>(lista =>
            {
                Infra.Formy.InfraFlexGrid siatka = lista.Controls.OfType<Infra.Formy.InfraFlexGrid>().Single();
                Infra.Formy.InfraForm4Buttons przyciski = lista.Controls.OfType<System.Windows.Forms.Panel>().Single().Controls.OfType<Infra.Formy.InfraForm4Buttons>().Single();
                // Searches data rows only, from Rows.Fixed on; First throws if kg is not in the
                // grid.
                siatka.Row = Enumerable.Range(siatka.Rows.Fixed, siatka.Rows.Count - siatka.Rows.Fixed).First(r => (string)siatka[r, "SyJeMi"] == "kg");
                // The first entry window is the change window; the second is registered only after
                // the Zmień click returns, so the two actions cannot take the same window.
                okna.Add(GdyOkno<Infra.GarmeTor.FrmXJeMiaryDM>(okno =>
                {
                    // Read before any change; OK then saves the fields untouched.
                    gusZmien = Kontrolka<Infra.Formy.InfraCombo>(okno, "cmbSyJmGUS").Text;
                    Kontrolka<System.Windows.Forms.Button>(okno, "btnOK").PerformClick();
                    if (okno.Visible)
                        throw new InvalidOperationException("Zapis nie zamknął okna: " + string.Join("; ", komunikaty));
                }));
                przyciski.BtnZmien.PerformClick();
                okna.Add(GdyOkno<Infra.GarmeTor.FrmXJeMiaryDM>(okno =>
                {
                    // The add window starts with an empty GUS text, and OK is clicked without
                    // choosing one.
                    gusDopisz = Kontrolka<Infra.Formy.InfraCombo>(okno, "cmbSyJmGUS").Text;
                    Kontrolka<Infra.Formy.InfraTextBox>(okno, "txtSyJeMi").Text = "m";
                    Kontrolka<Infra.Formy.InfraTextBox>(okno, "txtNaJeMi").Text = "metr";
                    Kontrolka<System.Windows.Forms.Button>(okno, "btnOK").PerformClick();
                    // OK was rejected, so Anuluj closes the window and the list can be closed.
                    if (okno.Visible)
                        Kontrolka<System.Windows.Forms.Button>(okno, "btnAnuluj").PerformClick();
                }));
                przyciski.BtnDopisz.PerformClick();
                lista.Close();
            }));

            Uruchom(typeof(Infra.GarmeTor.CntrlXJeMiary), "PokazSlownik");

            Assert.All(okna, o => Assert.Null(o()));
            Assert.Equal("kg - kilogram", gusZmien);
            Assert.Equal("kg", Infra.GarmeTor.XJeMiary.GetByKey("kg").GusSymbol);
            Assert.Equal("", gusDopisz);
            // The required-field message is the only text shown during the run.
            Assert.Equal(new[] { "Symbol jednostek wg GUS : Pole Symbol jednostek wg GUS jest wymagane!" }, komunikaty.Select(k => k.Trim()));
            // The rejected unit m is not stored.
            Assert.False(Infra.GarmeTor.XJeMiary.CzyIstnieje("m"));
        }

        [Fact]
        public void TypyAsort_PokazSlownik_DopiszZnajdz()
        {
            CntrlEMTypyAsort cntrl = CntrlEMTypyAsort.DajUchwyt(upr);
            cntrl.DodajInt(new EMTypyAsort(1, "T1", "XTA", "Towary", "handlowe", "001", true, "JAN", DateTime.Now));
            // T2 is in period 2, so the window for company period 1 shows only T1.
            cntrl.DodajInt(new EMTypyAsort(2, "T2", "XTA", "Materiały", "", "001", true, "JAN", DateTime.Now));

            Assert.Equal(new[] { "T1|Towary|True" }, WierszeOkna<FrmEMTypyAsort>(typeof(CntrlEMTypyAsort), "SyTypAs", "NaTypAs", "Aktywny"));
            // The full name is the name and the second text joined by a space.
            Assert.Equal("Towary handlowe", EMTypyAsort.DajObiekt(1, "T1").DajNazwePelna());
            cntrl.Usun(EMTypyAsort.DajObiekt(1, "T1"));
            Assert.False(EMTypyAsort.CzyIstnieje(1, "T1"));
        }

        [Fact]
        public void ParametryRodzajow_PokazSlownik_DopiszZnajdz()
        {
            CntrlEMParRoAsrot cntrl = CntrlEMParRoAsrot.DajUchwyt(upr);
            cntrl.DodajInt(new EMParRoAsort(1, "P1", "XPA", "Metale", "stal", "001", true, "JAN", DateTime.Now));
            // The inactive parameter is still listed, shown as False.
            cntrl.DodajInt(new EMParRoAsort(1, "P2", "XPA", "Tworzywa", "", "001", false, "JAN", DateTime.Now));

            Assert.Equal(new[] { "P1|Metale|True", "P2|Tworzywa|False" }, WierszeOkna<FrmEMParRoAsort>(typeof(CntrlEMParRoAsrot), "SyParRoAs", "NaParRoAs", "Aktywny"));
            Assert.Equal("Słownik parametrów rodzajów asortymentów", cntrl.NzSlow("PL"));
            Assert.True(EMParRoAsort.CzyIstnieje(1, "P2"));
            Assert.Empty(komunikaty);
        }

        /// <summary>
        /// Zmiana grupy asortymentów okresu 2 przy 05AktTPK "True" w tym okresie: nazwa analityki zmienia się w planie kont
        /// okresu 2, plan kont okresu firmy (1) zostaje.
        /// </summary>
        [Fact]
        public void GrupaAsort_ZmianaWInnymOkresie_NazwaAnalitykiWJejOkresie()
        {
            // 05AktTPK is True only in period 2.
            baza.PolBezW("insert into FKParGlob(OkresO, SyParam, TekstParam) values (2, '05AktTPK', 'True')");
            // The same analytic account 310-G1 in periods 1 and 2, both with the old name.
            baza.PolBezW("insert into XTPKOpis(OkresO, Poziom, SySlow, Konto, NzKonta, KontoParent, Analityka) values (1, 2, 'XGA', '310-G1', 'Stal', '310', 'G1'), (2, 2, 'XGA', '310-G1', 'Stal', '310', 'G1')");
            // Group G1 belongs to period 2, not to company period 1.
            EMGrAsort grupa = new EMGrAsort(2, "G1", "XGA", "Stal", "", "000", "JAN", DateTime.Now);
            grupa.Dopisz();

            grupa.naGrAsort = "Stal nierdzewna";
            Assert.True(grupa.Modyfikuj());

            // Only the period-2 account name follows the group rename.
            Assert.Equal(new[] { "1|Stal", "2|Stal nierdzewna" }, baza.PolDajDT_DA("select OkresO, NzKonta from XTPKOpis order by OkresO")
                .Rows.Cast<System.Data.DataRow>().Select(r => r[0] + "|" + r[1]));
        }

        [Fact]
        public void Symbol_JedenWOkresie_KolejnyNumerIFragmentOdZnaku()
        {
            CntrlEMMagazyny cntrl = CntrlEMMagazyny.DajUchwyt(upr);
            cntrl.DodajInt(Magazyn("007", "Magazyn 7", '2'));
            cntrl.DodajInt(Magazyn("A12", "Magazyn A", '2'));

            // Symbols are per period: 007 exists in period 1 only, and a second 007 there throws.
            Assert.True(EMMagazyny.CzyIstnieje(1, "007"));
            Assert.False(EMMagazyny.CzyIstnieje(2, "007"));
            Assert.ThrowsAny<Exception>(() => cntrl.DodajInt(Magazyn("007", "drugi raz", '2')));
            // Numer kolejny to największy symbol okresu (najpierw najdłuższy, potem tekstowo) plus jeden; symbol nieliczbowy daje 1.
            Assert.Equal(1, EMMagazyny.DajNumerKolejny(1));
            // Period 1 gives 1 above because A12 and 007 tie on length and A12 is larger as text
            // but not a number; period 2 has no magazines and also gives 1.
            Assert.Equal(1, EMMagazyny.DajNumerKolejny(2));
            // Fragment 12 is found from character 2 of A12 but not from character 1; A from
            // character 1 matches A12.
            Assert.True(cntrl.CzyIstniejeFragmentEMMagazyny("12", 1, 2));
            Assert.False(cntrl.CzyIstniejeFragmentEMMagazyny("12", 1, 1));
            Assert.True(cntrl.CzyIstniejeFragmentEMMagazyny("A", 1, 1));

            new EMTypyAsort(1, "7", "XTA", "Siódmy", "", "001", true, "JAN", DateTime.Now).Dopisz();
            // Type symbol 7 is the largest numeric symbol in period 1, so the next number is 8.
            Assert.Equal(8, EMTypyAsort.DajNumerKolejny(1));
        }

        /// <summary>Symbole 9 i 10 w okresie: numer kolejny to 11 (tekstowo "9" byłoby największe, a 10 już jest).</summary>
        [Fact]
        public void Symbol_KolejnyNumerPoDziesiatym()
        {
            // Symbols 9 and then 10 in period 1 for each of the five dictionaries.
            foreach (string sy in new[] { "9", "10" })
            {
                new EMParRoAsort(1, sy, "XPA", "Parametr " + sy, "", "001", true, "JAN", DateTime.Now).Dopisz();
                new EMGrAsort(1, sy, "XGA", "Grupa " + sy, "", "000", "JAN", DateTime.Now).Dopisz();
                Magazyn(sy, "Magazyn " + sy, '2').Dopisz();
                // Kinds are stored under parameter P1 and numbered by their own symbol.
                new EMRoAsort(1, "P1", sy, "XRA", "Rodzaj " + sy, "", "001", true, "JAN", DateTime.Now).Dopisz();
                new EMTypyAsort(1, sy, "XTA", "Typ " + sy, "", "001", true, "JAN", DateTime.Now).Dopisz();
            }

            Assert.Equal(11, EMParRoAsort.DajNumerKolejny(1));
            Assert.Equal(11, EMGrAsort.DajNumerKolejny(1));
            Assert.Equal(11, EMMagazyny.DajNumerKolejny(1));
            // Kinds use their own next-number method.
            Assert.Equal(11, EMRoAsort.DajNumerKolejnySyRoAs(1));
            Assert.Equal(11, EMTypyAsort.DajNumerKolejny(1));
        }
    }
}
