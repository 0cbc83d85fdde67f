/*
 * Drives CRM windows opened from the menu through the CRMBaza test base: the orders window with
 * its positions grid, the summary printout with a euro order converted by an NBP rate, the
 * status-change window with its history entry, customer orders, product parameters and Pismak
 * document templates. Other tests call CRMZlecNag directly to check the order-number format and
 * the date-range query. Each test instance adds a period for the current year, statuses NOW and
 * PRD, product group OKNA (KodNum 1) and product O-100, so that orders can reference them. Window
 * tests set takzeWOknie or register GdyOkno handlers before the call that opens the window, and
 * check the returned error accessor only afterwards.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CRM;
using Infra.GarmeTor;
using Infra.Tests.SyvaTia;
using Xunit;

namespace Infra.Tests.CRM
{
    /// <summary>
    /// Zlecenia (CntrlZlecenia), zamówienia kontrahentów (CntrlZamow), parametry produktów i wzorce Pismaka z menu
    /// za logowaniem; zmiana statusu zlecenia w jego oknie z wpisem historii.
    /// </summary>
    public class ZleceniaTests : CRMBaza
    {
        public ZleceniaTests()
        {
            // Period 1 spans the whole current year, which covers the orders dated DateTime.Today
            // below and DajOkresDlaDaty in the summary test.
            new Infra.GarmeTor.XOkresy(1, new DateTime(DateTime.Today.Year, 1, 1), new DateTime(DateTime.Today.Year, 12, 31), "Rok", "JAN", DateTime.Now, "JAN", DateTime.Now).Dodaj();
            foreach (string s in new[] { "NOW|Nowe", "PRD|W produkcji" })
                baza.PolBezW("insert into CRMStatusyRealizacji(StatusSymbol, Nazwa, CzyMailPrzyStarcie, Oper, DataCzas) values (@0, @1, @2, 'JAN', GetDate())",
                    s.Split('|')[0], DbType.AnsiString, 3, s.Split('|')[1], DbType.AnsiString, s.Length, false, DbType.Boolean, 1);
            // The KodNum 1 of OKNA is the two-digit 01 group part of the order numbers checked in
            // the numbering tests.
            new CRMGrupyProduktow { kod = "OKNA", kodNum = 1, nazwa = "Okna" }.Dopisz();
            new CRMProdukty { kodGrupy = "OKNA", kodProduktu = "O-100", nazwa = "Okno uchylne", jednMiary = "szt", okresOVat = 1, pozVat = "23", wyliczCene = false }.Dopisz();
        }

        /// <summary>
        /// Saves order Z/7/2024 in PLN dated today with two net-price positions of O-100: 2 × 450 =
        /// 900 and 1 × 899.99, 1799.99 in total, the value the summary test expects.
        /// </summary>
        private static CRMZlecNag ZlecenieZDwiemaPozycjami()
        {
            CRMZlecNag zlec = new CRMZlecNag { nrZlec = "Z/7/2024", nrZlecNumer = 7, kodGrupyProduktow = "OKNA", dataZlec = DateTime.Today, statusRealizacji = "NOW", okresO = 1, syWaluty = "PLN" };
            Assert.True(zlec.Dopisz());
            new CRMZlecPoz { nrZlec = "Z/7/2024", lp = 1, kodGrupyProduktow = "OKNA", kodProduktu = "O-100", ilosc = 2, cena = 450m, czyCenaBrutto = false, okresOVat = 1, pozVat = "23" }.Dopisz();
            new CRMZlecPoz { nrZlec = "Z/7/2024", lp = 2, kodGrupyProduktow = "OKNA", kodProduktu = "O-100", ilosc = 1, cena = 899.99m, czyCenaBrutto = false, okresOVat = 1, pozVat = "23" }.Dopisz();
            return zlec;
        }

        [Fact]
        public void Zlecenia_PokazSlownik_ZlecenieZPozycjami()
        {
            ZlecenieZDwiemaPozycjami();

            // Pozycje zlecenia (siatka pod zleceniami: relacja CRMZlecNag_CRMZlecPoz) z nazwą produktu.
            string[] pozycjeWOknie = null;
            // The callback runs on the opened FrmZlecenia and reads the positions grid for the
            // current order by Lp, product name and quantity.
            takzeWOknie = (f => pozycjeWOknie = WierszeSiatki(f, "infraFlexGrid1", "Lp", "NazwaProduktu", "Ilosc"));
            Assert.Equal(new[] { "Z/7/2024|Nowe|Okna|PLN" }, WierszeOkna("CntrlZlecenia", "FrmZlecenia", "NrZlec", "StatusNazwa", "NazwaGrupyProduktow", "SyWaluty"));
            Assert.Equal(new[] { "1|Okno uchylne|2", "2|Okno uchylne|1" }, pozycjeWOknie);
        }

        /// <summary>
        /// "Zestawienie" w oknie zleceń z tabelą kursów NBP: wydruk (FrmWydruk) obu zleceń z pozycjami, z wartością w złotych
        /// (zlecenie w euro po kursie średnim tabeli) i sumą.
        /// </summary>
        [Fact]
        public void Zestawienie_ZOknaZlecen_ZleceniaZPozycjamiIWartosciaPLN()
        {
            ZlecenieZDwiemaPozycjami();
            // A second order in EUR with one position of 1 × 100, which at the 4.3 rate below is
            // worth 430 PLN.
            Assert.True(new CRMZlecNag { nrZlec = "Z/8/2024", nrZlecNumer = 8, kodGrupyProduktow = "OKNA", dataZlec = DateTime.Today, statusRealizacji = "NOW", okresO = 1, syWaluty = "EUR" }.Dopisz());
            new CRMZlecPoz { nrZlec = "Z/8/2024", lp = 1, kodGrupyProduktow = "OKNA", kodProduktu = "O-100", ilosc = 1, cena = 100m, czyCenaBrutto = false, okresOVat = 1, pozVat = "23" }.Dopisz();
            baza.PolBezW("insert into XWykazWalut(SyWaluty, NaWaluty, JePrzelicz, Aktywny) values ('EUR', 'Euro', 1, 1)");
            // The NBP bank and its EUR mid rate of 4.3 give the summary its conversion, and the
            // rate window that appears is confirmed with btnOK_Click.
            new XTabKursowBanki(1, "NBP", '2', "", "Narodowy Bank Polski", null, "", ' ', "", "JAN", DateTime.Now, "JAN", DateTime.Now).Dopisz();
            new XTabKursowWalut(1, "NBP", "EUR", new DateTime(2024, 1, 2), null, "1", 0, 0, 4.3m, 'U', "JAN", DateTime.Now, "JAN", DateTime.Now).Dopisz();
            // The summary needs a company period, and the static is set back to null in finally so
            // that other tests don't inherit it.
            CntrlXOkresy.okresFirmy = Infra.GarmeTor.XOkresy.DajOkresDlaDaty(DateTime.Today, true);
            try
            {
                // Printing is prepared before the window opens, and wydruk returns the text of the
                // printout once it has run.
                Infra.Tests.WydrukiInfra.PodgladWydruku.Przygotuj(baza, upr);
                Func<string> wydruk = Infra.Tests.WydrukiInfra.PodgladWydruku.Tekst();
                Func<Exception> bladKursow = null;
                takzeWOknie = f =>
                {
                    // The handler for the rate window is registered before the menu item that
                    // opens it is invoked.
                    bladKursow = GdyOkno("FrmXTabKursowWalut", k => Wywolaj(k, "btnOK_Click"));
                    Wywolaj(f, "zestawienieToolStripMenuItem_Click");
                };
                WierszeOkna("CntrlZlecenia", "FrmZlecenia", "NrZlec");
                Assert.Null(bladKursow());
                string tekst = wydruk();
                Assert.NotNull(tekst);
                // The expected numbers are formatted with the current culture: 1799.99 for
                // Z/7/2024, rate 4.3, 430 for Z/8/2024, and 2229.99 = 1799.99 + 430 as the total.
                foreach (string s in new[] { "Nr zlecenia", "Płatnik", "Wartość PLN", "Z/7/2024", "Z/8/2024", "Nowe", "EUR", "Okno uchylne", 899.99m.ToString("#,##0.00"),
                    1799.99m.ToString("n2"), 4.3m.ToString("n4"), 430m.ToString("n2"), 2229.99m.ToString("n2") })
                    Assert.Contains(s, tekst);
                Assert.Empty(komunikaty);
            }
            finally
            {
                CntrlXOkresy.okresFirmy = null;
            }
        }

        [Fact]
        public void NumerZlecenia_Format0_RokMiesiacGrupaKolejny()
        {
            // The existing number 2612010004 reads as 26 (year), 12 (month), 01 (KodNum of OKNA)
            // and 0004 (sequence in the month).
            Assert.True(new CRMZlecNag { nrZlec = "2612010004", nrZlecNumer = 2612010004, kodGrupyProduktow = "OKNA", dataZlec = new DateTime(2026, 12, 3), statusRealizacji = "NOW", okresO = 1 }.Dopisz());

            // RRMM, grupa produktów (KodNum) na dwóch cyfrach, kolejny numer w miesiącu na czterech.
            Assert.Equal(2612010005, CRMZlecNag.DajNrZlecNumer(new DateTime(2026, 12, 14), 1, "OKNA"));
            // In January 2027 the prefix changes to 2701 and the sequence restarts at 0001, with
            // December's order not counted.
            Assert.Equal(2701010001, CRMZlecNag.DajNrZlecNumer(new DateTime(2027, 1, 2), 1, "OKNA"));
            // Dopisz keeps the number it was given.
            Assert.Equal(2612010004, CRMZlecNag.DajObiekt("2612010004").nrZlecNumer);
        }

        [Fact]
        public void NumerZlecenia_Format0_ZlecenieZNumerem0WMiesiacu_NumeracjaDalej()
        {
            // Zlecenie zapisane przy innym formacie numeru (FrmZleceniaDM zapisuje wtedy NrZlecNumer 0), potem zlecenie z numerem.
            Assert.True(new CRMZlecNag { nrZlec = "Z/1/2026", nrZlecNumer = 0, kodGrupyProduktow = "OKNA", dataZlec = new DateTime(2026, 12, 1), statusRealizacji = "NOW", okresO = 1 }.Dopisz());
            Assert.True(new CRMZlecNag { nrZlec = "2612010004", nrZlecNumer = 2612010004, kodGrupyProduktow = "OKNA", dataZlec = new DateTime(2026, 12, 3), statusRealizacji = "NOW", okresO = 1 }.Dopisz());

            // The order with NrZlecNumer 0 in the same month does not reset the sequence, so the
            // next number still follows 0004.
            Assert.Equal(2612010005, CRMZlecNag.DajNrZlecNumer(new DateTime(2026, 12, 14), 1, "OKNA"));
        }

        [Fact]
        public void ZleceniaZPrzedzialuDat_TylkoZleceniaZPrzedzialu()
        {
            // Orders dated 3, 10 and 20 May 2024, of which only the 10th falls within 5–15 May.
            foreach (int dzien in new[] { 3, 10, 20 })
                Assert.True(new CRMZlecNag { nrZlec = "Z/" + dzien + "/2024", nrZlecNumer = dzien, kodGrupyProduktow = "OKNA", dataZlec = new DateTime(2024, 5, dzien), statusRealizacji = "NOW", okresO = 1 }.Dopisz());

            // Zlecenia do statystyki ilości (CntrlZlecenia.DajSumyZaOkres) z okresu 5-15 maja.
            Assert.Equal(new[] { "Z/10/2024" }, CRMZlecNag.DajZPrzedzialuDat(new DateTime(2024, 5, 5), new DateTime(2024, 5, 15)).AsEnumerable().Select(r => r["NrZlec"].ToString()).ToArray());
        }

        [Fact]
        public void ZmianaStatusu_ZMenu_WOknieStatusu_ZapisIHistoria()
        {
            ZlecenieZDwiemaPozycjami();
            Func<Exception> blad = null;
            // Okno zleceń z menu, przycisk statusu dla bieżącego zlecenia, nowy status w oknie statusu.
            takzeWOknie = (f =>
            {
                // The handler is registered before btnStatus_Click, so that the status window,
                // once shown, gets PRD selected and is confirmed with OK.
                blad = GdyOkno("FrmZleceniaStatus", s =>
                {
                    Pole<ComboBox>(s, "cbStatusy").SelectedValue = "PRD";
                    Wywolaj(s, "btnOk_Click");
                });
                Wywolaj(f, "btnStatus_Click");
            });
            Assert.Equal(new[] { "Z/7/2024|Nowe" }, WierszeOkna("CntrlZlecenia", "FrmZlecenia", "NrZlec", "StatusNazwa"));

            // blad is read only after WierszeOkna has returned, when the status window has already
            // been handled.
            Assert.Null(blad());
            // Po zapisie sprawdzenie terminu wysyłki (parametr STATUSSPRTERMWYS) bez komunikatu błędu.
            Assert.Empty(komunikaty);
            Assert.Equal("PRD", CRMZlecNag.DajObiekt("Z/7/2024").statusRealizacji);
            DSZleceniaHistoria hist = new DSZleceniaHistoria();
            new CntrlZlecenia(upr).DajHistorie("Z/7/2024", hist);
            // History is read through CntrlZlecenia, and the description is compared exactly,
            // including the two spaces after "Zmiana statusu.".
            Assert.Equal("Zmiana statusu.  Status: W produkcji", Assert.Single(hist.CRMZlecHistoria).Opis);
        }

        [Fact]
        public void ZamowieniaKontrahentow_PokazSlownik()
        {
            // A customer order with no orders linked to it, so the lower grid has nothing to show.
            Assert.True(new CRMZamow { nrZamowNumer = 1, nrZamowKth = "ZK/1", sySlow = "KTH", syKth = "K001", opis = "Okna do biura", dataZamow = DateTime.Today, terminZamow = DateTime.Today.AddDays(14), okresO = 1 }.Dopisz());

            int zleceniaWOknie = -1;
            // bdsSprawyZlecenia feeds the lower grid, and its Count is taken while the window is
            // open.
            takzeWOknie = (f => zleceniaWOknie = Pole<BindingSource>(f, "bdsSprawyZlecenia").Count);
            Assert.Equal(new[] { "ZK/1|Okna do biura" }, WierszeOkna("CntrlZamow", "FrmZamow", "NrZamowKth", "Opis"));
            // Dolna siatka: zlecenia tego zamówienia (relacja CRMZamow_SprawyZlecNag), nie wiersze zamówień.
            Assert.Equal(0, zleceniaWOknie);
        }

        [Fact]
        public void ParametryProduktow_PokazSlownik_ParametryProduktuICenaWyliczana()
        {
            // O-200 has wyliczCene set, for which the window shows the generated ZZZ_CENA and
            // ZZZ_WALUTA parameters.
            new CRMProdukty { kodGrupy = "OKNA", kodProduktu = "O-200", nazwa = "Okno stałe", jednMiary = "szt", okresOVat = 1, pozVat = "23", wyliczCene = true }.Dopisz();
            // Type 'W' and value type 'N' are shown in the grid as Wprowadzana and Numeryczna.
            new CRMProduktyPar { kodGrupy = "OKNA", kodProduktu = "O-100", kod = "SZER", lpPrezentacji = 1, nazwa = "Szerokość", typ = 'W', typWartosci = 'N', precyzja = 0 }.Dopisz();
            new CRMProduktyParJez { kodGrupy = "OKNA", kodProduktu = "O-100", kod = "SZER", jezyk = "EN", nazwa = "Width" }.Dopisz();

            // Okno z menu: parametry pierwszego produktu grupy z ich nazwami w językach; produkt z ceną wyliczaną
            // (wybrany w oknie) dostaje parametry ceny i waluty.
            string[] jezyki = null, drugiProdukt = null;
            takzeWOknie = f =>
            {
                jezyki = WierszeSiatki(f, "dgJezyki", "Jezyk", "Nazwa");
                // Selecting O-200 in the product list reloads dgMain for that product before its
                // rows are read.
                Pole<ComboBox>(f, "cbProdukty").SelectedValue = "O-200";
                drugiProdukt = WierszeSiatki(f, "dgMain", "Kod", "TypStr", "TypWartosciStr");
            };
            Assert.Equal(new[] { "O-100|SZER|Wprowadzana|Numeryczna" }, WierszeOkna("CntrlCRMProduktyPar", "FrmCRMProduktyPar", "KodProduktu", "Kod", "TypStr", "TypWartosciStr"));
            Assert.Equal(new[] { "EN|Width" }, jezyki);
            // The rows are sorted, so the comparison does not depend on grid order.
            Assert.Equal(new[] { "ZZZ_CENA|Obliczana|Numeryczna", "ZZZ_WALUTA|Wprowadzana|Alfabetyczna" }, drugiProdukt.OrderBy(x => x).ToArray());
        }

        [Fact]
        public void ParametryProduktow_ZmianaGrupy_ParametrDopisanyDlaProduktuTejGrupy()
        {
            new CRMGrupyProduktow { kod = "DRZWI", kodNum = 2, nazwa = "Drzwi" }.Dopisz();
            foreach (string p in new[] { "D-100|Drzwi wewnętrzne", "D-200|Drzwi wejściowe" })
                new CRMProdukty { kodGrupy = "DRZWI", kodProduktu = p.Split('|')[0], nazwa = p.Split('|')[1], jednMiary = "szt", okresOVat = 1, pozVat = "23", wyliczCene = false }.Dopisz();

            // Grupa zmieniona w oknie z menu: lista produktów pokazuje pierwszy produkt nowej grupy, dla niego Dopisz.
            string produkt = null;
            Func<Exception> bladDm = null;
            takzeWOknie = f =>
            {
                // Switching the group to DRZWI refills cbProdukty, whose first item D-100 becomes
                // the shown product.
                Pole<ComboBox>(f, "cbGrupaProduktow").SelectedValue = "DRZWI";
                produkt = Pole<ComboBox>(f, "cbProdukty").Text;
                // The edit window handler fills code WYS, name Wysokość, status W and value type N
                // before confirming with OK.
                bladDm = GdyOkno("FrmCRMProduktyParDM", dm =>
                {
                    Pole<Control>(dm, "txtKod").Text = "WYS";
                    Pole<Control>(dm, "txtNazwa").Text = "Wysokość";
                    Pole<ComboBox>(dm, "cbStatus").SelectedItem = "W";
                    Pole<ComboBox>(dm, "cbTypWartości").SelectedItem = "N";
                    Wywolaj(dm, "btnOk_Click");
                });
                Wywolaj(f, "infraForm4Buttons_DopiszClick");
            };
            WierszeOkna("CntrlCRMProduktyPar", "FrmCRMProduktyPar", "Kod");

            Assert.Null(bladDm());
            Assert.Equal("Drzwi wewnętrzne", produkt);
            // Exactly one parameter row exists, and it belongs to DRZWI/D-100, the product shown
            // after the group switch, not to OKNA.
            Assert.Equal("DRZWI|D-100|WYS|Wysokość", baza.PolDajDT_DA("select KodGrupy, KodProduktu, Kod, Nazwa from CRMProduktyPar").AsEnumerable().Select(r => string.Join("|", r.ItemArray)).Single());
        }

        /// <summary>"Pismak: Definicje wzorców dokumentów": wzorce pism z bazy dokumentów (10ConStr), dopisanie i zmiana opisu w oknie.</summary>
        [Fact]
        public void Pismak_WzorcePism_ListaDopisanieIZmiana()
        {
            // Pismak nie ustawia flagi SyvaTia (zostaje, jak ją zostawiła poprzednia funkcja): tu jak po starcie programu.
            global::SyvaTia.Wzorce.BezPrawaDoEdycji = false;
            // BazaDokumentow holds the template database used here, and the using block disposes
            // it after the asserts.
            using (BazaDokumentow dokumenty = new BazaDokumentow(baza, 1))
            {
                dokumenty.Baza.PolBezW("insert into Wzorce(kategoria, typ, symbol, opis, blokadaEdycji, lp) values ('INFRA', 'PISMAK', 'PON', 'Ponaglenie', 0, 1)");
                // The FAKTURA template is also inserted, and the list before adding shows only the
                // PON row.
                dokumenty.Baza.PolBezW("insert into Wzorce(kategoria, typ, symbol, opis, blokadaEdycji, lp) values ('FAKTURA', 'FAKTURA', 'FV1', 'Faktura VAT', 0, 1)");
                Func<Form, string[]> wiersze = f => f.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => r.Cells["symbol"].Value + "|" + r.Cells["opis"].Value).ToArray();
                string[] przed = null, po = null;
                Func<Exception> bladDodania = null, bladZmiany = null;
                Func<Exception> blad = GdyOkno("WzorceFrm", f =>
                {
                    przed = wiersze(f);
                    bladDodania = GdyOkno("WzorceFrmDM", dm =>
                    {
                        BazaDokumentow.Pola(dm)[0].Text = "ZAW";
                        BazaDokumentow.Pola(dm)[1].Text = "Zawiadomienie";
                        BazaDokumentow.Kliknij(dm, "OK");
                    });
                    // The add handler is registered first, then Dodaj opens WzorceFrmDM.
                    BazaDokumentow.Kliknij(f, "Dodaj");
                    // Dopisany wzorzec jest bieżący: "Modyfikuj" zmienia jego opis.
                    bladZmiany = GdyOkno("WzorceFrmDM", dm =>
                    {
                        BazaDokumentow.Pola(dm)[1].Text = "Zawiadomienie o odbiorze";
                        BazaDokumentow.Kliknij(dm, "OK");
                    });
                    BazaDokumentow.Kliknij(f, "Modyfikuj");
                    // po is read after both edits and before the window is closed.
                    po = wiersze(f);
                    f.Close();
                });

                // Uruchom invokes DefiniujWzorce on CntrlPismakDok, which opens WzorceFrm and so
                // triggers the handler above.
                Uruchom("CntrlPismakDok", "DefiniujWzorce");

                Assert.Null(blad());
                Assert.Null(bladDodania());
                Assert.Null(bladZmiany());
                Assert.Equal(new[] { "PON|Ponaglenie" }, przed);
                // Sorted, because the grid order after adding is not what is checked.
                Assert.Equal(new[] { "PON|Ponaglenie", "ZAW|Zawiadomienie o odbiorze" }, po.OrderBy(w => w).ToArray());
                Assert.Empty(komunikaty);
            }
        }

        [Fact]
        public void Pismak_DefiniujWzorce_BezParametrowInfra()
        {
            // No BazaDokumentow is opened here, and the single message expected is the request to
            // install the INFRA default parameters.
            Uruchom("CntrlPismakDok", "DefiniujWzorce");

            Assert.Equal("Proszę zainstalować parametry domyślne systemu INFRA", Assert.Single(komunikaty));
        }
    }
}
