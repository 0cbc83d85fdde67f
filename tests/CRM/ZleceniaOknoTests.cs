/*
 * Tests the order dialog FrmZleceniaDM and the contractor order dialog FrmZamowDM, both reached
 * from their list windows. The constructor sets a current-year company period, currency PLN,
 * payment type GOT, dictionary KTH, source dictionary ZZ, statuses NOW and PRD, group OKNA with
 * KodNum 1 and product O-100. Most tests set takzeWOknie and open the list through WierszeOkna.
 * The handler clicks add or change, and each nested dialog is answered by a GdyOkno handler
 * registered before the click that opens it. Every handler's error function is asserted null
 * afterwards, and results are read from the CRMZlec and CRMZamow tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CRM;
using Xunit;

namespace Infra.Tests.CRM
{
    /// <summary>Nowe zlecenie wpisane w oknie FrmZleceniaDM (CntrlZlecenia.Dodaj), także z okna zamówienia kontrahenta (FrmZamowDM).</summary>
    public class ZleceniaOknoTests : CRMBaza
    {
        public ZleceniaOknoTests()
        {
            CntrlXOkresyUstaw();
            baza.PolBezW("insert into XWykazWalut(SyWaluty, NaWaluty, JePrzelicz, Aktywny) values ('PLN', 'Złoty', 1, 1)");
            baza.PolBezW("insert into XSposobyZaplaty(SymbolZaplaty, Nazwa, CzyTermin, CzyKarta) values ('GOT', 'Gotówka', 0, 0)");
            baza.PolBezW("insert into XNagObEw (SySlow, Kategoria, CechaKat, LpPrezentacji, NzSlow, KlasaDanych, NzKlasyDanych, TypSymb, DlSymbInst, DlSymbUzyt, CzySymbWgStrukt, Opis, ZakresOd, ZakresDo, NrAuto, PodzOkresy, Tabela, SymbolModulu, Akceptacja, OperA, DataCzasA, Obraz, Oper, DataCzas, KonstrukcjaWykazu, UdostepnioneFK) " +
                "values ('KTH', 'K', 'O', 1, 'Odbiorcy', 'XSlKth', 'Kontrahenci', 'A', 20, 20, 0, '', '', '', 0, 0, 'XSlKth', 'XX', 0, 'JAN', '2024-01-01', '', 'JAN', '2024-01-01', 'N', 0)");
            new CRMWykazSlownikow { kodSlownika = "ZZ", nazwa = "Źródła zleceń", autoDopiszNowe = true }.Dopisz();
            foreach (string s in new[] { "NOW|Nowe", "PRD|W produkcji" })
                baza.PolBezW("insert into CRMStatusyRealizacji(StatusSymbol, Nazwa, CzyMailPrzyStarcie, Oper, DataCzas) values (@0, @1, @2, 'JAN', GetDate())",
                    s.Split('|')[0], DbType.AnsiString, 3, s.Split('|')[1], DbType.AnsiString, s.Length, false, DbType.Boolean, 1);
            new CRMGrupyProduktow { kod = "OKNA", kodNum = 1, nazwa = "Okna" }.Dopisz();
            new CRMProdukty { kodGrupy = "OKNA", kodProduktu = "O-100", nazwa = "Okno uchylne", jednMiary = "szt", okresOVat = 1, pozVat = "23", wyliczCene = false }.Dopisz();
        }

        /// <summary>
        /// Sets the static company period for the current year and stores it with Dodaj.
        /// </summary>
        private static void CntrlXOkresyUstaw()
        {
            Infra.GarmeTor.CntrlXOkresy.okresFirmy = new Infra.GarmeTor.XOkresy(1, new DateTime(DateTime.Today.Year, 1, 1), new DateTime(DateTime.Today.Year, 12, 31), "Rok", "JAN", DateTime.Now, "JAN", DateTime.Now);
            Infra.GarmeTor.CntrlXOkresy.okresFirmy.Dodaj();
        }

        [Fact]
        public void NoweZlecenie_BezNumeru_Odmowa()
        {
            // Numer zlecenia wpisywany przez użytkownika: format numeru inny niż 0 (nadawany), jak w oknie "CRM: Parametry".
            baza.PolBezW("update CRMParGlob set WartoscParam = '1' where SyParam = 'FORMATZLECENIA'");
            string jezyk = null, waluta = null;
            bool otwarte = false;
            Func<Exception> blad = GdyOkno("FrmZleceniaDM", f =>
            {
                jezyk = Pole<ComboBox>(f, "cbJezyki").SelectedValue as string;
                waluta = Pole<ComboBox>(f, "cbWaluta").SelectedValue as string;
                // Numer zlecenia (pole wymagane) pusty: zapis odrzucony, okno zostaje.
                Pole<Control>(f, "txtNrZlec").Text = "";
                // OK with an empty number is refused and the dialog stays open, which otwarte
                // records.
                Wywolaj(f, "btnOk_Click");
                otwarte = f.Visible;
                System.Diagnostics.Process.Start("import", "-window root /tmp/crm_dm.png");
                // Because the dialog stays open after the refused OK, a timer closes it 2000 ms
                // later.
                Timer z = new Timer { Interval = 2000 };
                z.Tick += (s, e) => { z.Stop(); f.Close(); };
                z.Start();
            });

            // Opens the dialog directly with language PL and no contractor. A null result means no
            // order was created.
            Assert.Null(new CntrlZlecenia(upr).Dodaj("PL", null));

            Assert.Null(blad());
            // The defaults are language PL, as passed in, and currency PLN.
            Assert.Equal("PL|PLN", jezyk + "|" + waluta);
            Assert.True(otwarte);
            // Exactly one message was shown: the refusal.
            Assert.Single(komunikaty);
            // No order header was saved.
            Assert.Equal(0, baza.PolDajDT_DA("select NrZlec from CRMZlecNag").Rows.Count);
        }

        [Fact]
        public void NoweZlecenie_ZMenu_KontrahentIDwiePozycje()
        {
            baza.PolBezW("insert into XSlKth(SySlow, SyKth, NaSkrKth, NaKth1, Ulica) values ('KTH', 'K001', 'Okmet', 'Okmet Sp. z o.o.', 'Polna 1')");
            // CENAZEROPOZZLEC parameter with value "0".
            new CRMParGlob { syParam = "CENAZEROPOZZLEC", lpPrezentacji = 2, naParam = "Cena zero", wartoscParam = "0" }.Dopisz();
            Func<Exception> bladPoz = null;
            // Adds one position. It registers the position-dialog handler, clicks add in the order
            // dialog, and checks that dialog's error at once instead of at the end of the test.
            Action<Form, decimal, decimal> pozycja = (dm, ilosc, cena) =>
            {
                bladPoz = GdyOkno("FrmZleceniaPozDM", p =>
                {
                    Pole<ComboBox>(p, "cbProdukt").SelectedValue = "O-100";
                    Pole<Infra.Formy.InfraNumericEdit>(p, "txtIlosc").Value = ilosc;
                    Pole<Infra.Formy.InfraNumericEdit>(p, "txtCena").Value = cena;
                    Wywolaj(p, "btnOk_Click");
                });
                Wywolaj(dm, "infraForm4Buttons1_DopiszClick");
                Assert.Null(bladPoz());
            };
            Func<Exception> bladDm = null;
            int pozycjeWOknie = -1;
            string zlecenieWOknie = null;
            takzeWOknie = (f =>
            {
                bladDm = GdyOkno("FrmZleceniaDM", dm =>
                {
                    // Płatnik z listy kontrahentów pola (katalog kontrahentów GarmeTor).
                    Infra.Tests.Formy.WyborKontrahenta.ZListy(Pole<Infra.Formy.InfraKthCombo>(dm, "cbxSyKth"), "K001");
                    pozycja(dm, 2m, 450m);
                    pozycja(dm, 1m, 899.99m);
                    Wywolaj(dm, "btnOk_Click");
                });
                Wywolaj(f, "infraForm5Buttons1_DopiszClick");
                // Position count read after the order dialog has closed.
                pozycjeWOknie = Pole<BindingSource>(f, "bdsPozycje").Count;
                // Nowe zlecenie: bieżący wiersz siatki zleceń po powrocie do okna.
                DataRowView w = (DataRowView)Pole<BindingSource>(f, "bdsZamowienia").Current;
                zlecenieWOknie = w["PlatnikSyKth"] + "|" + Pole<BindingSource>(f, "bdsZamowienia").Count;
            });
            // The list is empty when it opens; the order is added later by the takzeWOknie
            // handler.
            Assert.Empty(WierszeOkna("CntrlZlecenia", "FrmZlecenia", "NrZlec"));

            Assert.Null(bladDm());
            Assert.Empty(komunikaty);
            // Payer K001 is on the current row, and the list holds only this one order.
            Assert.Equal("K001|1", zlecenieWOknie);
            // Numer nadany w formacie 0: RRMM, grupa OKNA (KodNum 1), pierwszy w miesiącu.
            string numer = DateTime.Today.ToString("yyMM") + "010001";
            // The expected number is yyMM of today, then 01, then 0001. For example, in a May the
            // string is the two-digit year, 05, 01 and 0001. NrZlec and NrZlecNumer must both hold
            // it.
            Assert.Equal(numer + "|" + numer, baza.PolDajDT_DA("select NrZlec, NrZlecNumer from CRMZlecNag").AsEnumerable().Select(r => r[0] + "|" + r[1]).Single());
            Assert.Equal(2, pozycjeWOknie);
            // Quantities and prices are printed with "0.##" in the invariant culture, so 2 becomes
            // "2" and 899.99 keeps its cents. Lp follows the order of entry, 1 then 2.
            Assert.Equal(new[] { "1|2|450", "2|1|899.99" }, baza.PolDajDT_DA("select Lp, Ilosc, Cena from CRMZlecPoz order by Lp").AsEnumerable()
                .Select(r => r[0] + "|" + Convert.ToDecimal(r[1]).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) + "|" + Convert.ToDecimal(r[2]).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture)).ToArray());
        }

        [Fact]
        public void NoweZlecenie_DwaSlownikiOdbiorcow_SymbolKontrahentaWpisanyWPolu()
        {
            // Okno zlecenia zaczyna od pierwszego słownika z listy.
            SlownikDostawcow();
            // Two contractors in KTH. Typing C02 must pick the second one, not the first.
            baza.PolBezW("insert into XSlKth(SySlow, SyKth, NaSkrKth, NaKth1, Ulica) values ('KTH', 'C01', 'Okmet', 'Okmet Sp. z o.o.', 'Polna 1'), ('KTH', 'C02', 'Budrex', 'Budrex S.A.', 'Długa 5')");
            Func<Exception> bladDm = null;
            string kontrahent = null;
            takzeWOknie = (f =>
            {
                bladDm = GdyOkno("FrmZleceniaDM", dm =>
                {
                    // Symbol wpisany w pole kontrahenta, potem Tab (następne pole formy).
                    Infra.Formy.InfraKthCombo pole = Pole<Infra.Formy.InfraKthCombo>(dm, "cbxSyKth");
                    // Focus is asserted so that leaving the field through SelectNextControl really
                    // starts from it.
                    Assert.True(pole.Focus());
                    pole.Text = "C02";
                    // Moves focus to the next control as Tab would, so the typed symbol is matched
                    // to its contractor.
                    dm.SelectNextControl(pole, true, true, true, true);
                    kontrahent = pole.Text + "|" + Pole<Control>(dm, "txtNaKth").Text;
                    Wywolaj(dm, "btnOk_Click");
                });
                Wywolaj(f, "infraForm5Buttons1_DopiszClick");
            });
            Assert.Empty(WierszeOkna("CntrlZlecenia", "FrmZlecenia", "NrZlec"));

            Assert.Null(bladDm());
            // The name field shows C02's full name once focus has moved on.
            Assert.Equal("C02|Budrex S.A.", kontrahent);
            // The saved payer is dictionary KTH with contractor C02.
            Assert.Equal("KTH|C02", baza.PolDajDT_DA("select PlatnikSySlow, PlatnikSyKth from CRMZlecNag").AsEnumerable().Select(r => r[0] + "|" + r[1]).Single());
        }

        [Fact]
        public void Pozycja_ParametryWpisaneWSiatce()
        {
            baza.PolBezW("insert into XSlKth(SySlow, SyKth, NaSkrKth, NaKth1, Ulica) values ('KTH', 'K001', 'Okmet', 'Okmet Sp. z o.o.', 'Polna 1')");
            // Two parameters, SZER and WYS, for O-100 with presentation order 1 and 2.
            baza.PolBezW("insert into CRMProduktyPar(KodGrupy, KodProduktu, Kod, LpPrezentacji, Nazwa, Typ, TypWartosci, Precyzja) " +
                "values ('OKNA', 'O-100', 'SZER', 1, 'Szerokość', 'W', 'T', 0), ('OKNA', 'O-100', 'WYS', 2, 'Wysokość', 'W', 'T', 0)");
            Func<Exception> bladPoz = null, bladDm = null;
            string[] siatka = null;
            takzeWOknie = (f =>
            {
                bladDm = GdyOkno("FrmZleceniaDM", dm =>
                {
                    Infra.Tests.Formy.WyborKontrahenta.ZListy(Pole<Infra.Formy.InfraKthCombo>(dm, "cbxSyKth"), "K001");
                    bladPoz = GdyOkno("FrmZleceniaPozDM", p =>
                    {
                        Pole<ComboBox>(p, "cbProdukt").SelectedValue = "O-100";
                        Pole<Infra.Formy.InfraNumericEdit>(p, "txtIlosc").Value = 1m;
                        Pole<Infra.Formy.InfraNumericEdit>(p, "txtCena").Value = 700m;
                        // Wartości wpisane w komórki parametrów; potem kliknięta komórka nazwy i przycisk OK.
                        Infra.Formy.InfraFlexGrid g = Pole<Infra.Formy.InfraFlexGrid>(p, "infraFlexGrid1");
                        // Grid rows 2 and 3 hold the two parameters in presentation order.
                        g.StartEditing(2, g.Cols["Wartosc"].Index);
                        g.Editor.Text = "140";
                        g.StartEditing(3, g.Cols["Wartosc"].Index);
                        g.Editor.Text = "90";
                        // An edit is started on a name cell and OK is focused, leaving the Wartosc
                        // cell before the grid is read. The read must show both typed values.
                        g.StartEditing(2, g.Cols["NazwaPar"].Index);
                        Pole<Button>(p, "btnOk").Focus();
                        siatka = WierszeSiatki(p, "infraFlexGrid1", "NazwaPar", "Wartosc");
                        Wywolaj(p, "btnOk_Click");
                    });
                    Wywolaj(dm, "infraForm4Buttons1_DopiszClick");
                    Wywolaj(dm, "btnOk_Click");
                });
                Wywolaj(f, "infraForm5Buttons1_DopiszClick");
            });
            WierszeOkna("CntrlZlecenia", "FrmZlecenia", "NrZlec");

            Assert.Null(bladDm());
            Assert.Null(bladPoz());
            Assert.Equal(new[] { "Szerokość|140", "Wysokość|90" }, siatka);
            // Values stored per parameter code.
            Assert.Equal(new[] { "SZER|140", "WYS|90" }, baza.PolDajDT_DA("select KodPar, Wartosc from CRMZlecPozWart order by KodPar").AsEnumerable().Select(r => r[0] + "|" + r[1]).ToArray());
        }

        /// <summary>Państwo PL (z walutą) w słowniku państw i kontrahent K001 z Polski; termin zamówień 14 dni (okno "CRM: Parametry").</summary>
        private void PolskaIKontrahent()
        {
            // Country PL with currency PLN. K001 gets SyKraj PL.
            baza.PolBezW("insert into XPanstwa(SyKraj, NaPL, Aktywne, SyWaluty) values ('PL', 'Polska', 1, 'PLN')");
            baza.PolBezW("insert into XSlKth(SySlow, SyKth, NaSkrKth, NaKth1, Ulica, SyKraj) values ('KTH', 'K001', 'Okmet', 'Okmet Sp. z o.o.', 'Polna 1', 'PL')");
            // With ZAMTERMIN at 14, an order's default term is today plus 14 days.
            baza.PolBezW("update CRMParGlob set WartoscParam = '14' where SyParam = 'ZAMTERMIN'");
        }

        [Fact]
        public void ZamowienieKontrahenta_ZMenu_DwaZleceniaPotemZmiana()
        {
            PolskaIKontrahent();
            // Drugi słownik kontrahentów (DOS, kontrahent D01): okno zamówienia zaczyna od pierwszego z listy.
            SlownikDostawcow();
            baza.PolBezW("insert into XSlKth(SySlow, SyKth, NaSkrKth, NaKth1, Ulica) values ('DOS', 'D01', 'Drewpol', 'Drewpol S.C.', 'Leśna 2')");
            // Collects the error function of every handler, nested ones included, and checks them
            // together at the end.
            List<Func<Exception>> bledy = new List<Func<Exception>>();
            string nowe = null, katalogDrugiego = null, zmieniane = null, opis = null;
            string[] lista = null, zleceniaPoZmianie = null;
            int zleceniaWLiscie = -1;
            takzeWOknie = (f =>
            {
                bledy.Add(GdyOkno("FrmZamowDM", dm =>
                {
                    // Starting values: order date, term, country code and name, payer and receiver
                    // dictionaries, and language.
                    nowe = Pole<Infra.Formy.InfraDateEdit>(dm, "txtDataZamow").Value.ToString("d") + "|" + Pole<Infra.Formy.InfraDateEdit>(dm, "txtTerminZamow").Value.ToString("d") +
                        "|" + Pole<ComboBox>(dm, "cmbKraj").SelectedValue + "|" + Pole<ComboBox>(dm, "cmbKraj").Text +
                        "|" + Pole<ComboBox>(dm, "cbSySlow").SelectedValue + "|" + Pole<ComboBox>(dm, "cbSySlowOdb").SelectedValue + "|" + Pole<ComboBox>(dm, "cbJezyki").SelectedValue;
                    // Drugi słownik wybrany w liście: pole kontrahenta pokazuje jego kontrahentów; potem znów pierwszy.
                    Pole<ComboBox>(dm, "cbSySlow").SelectedValue = "DOS";
                    // Symbols offered by the contractor field after switching to DOS.
                    katalogDrugiego = string.Join(",", Pole<Infra.Formy.InfraKthCombo>(dm, "cbxSyKth").Katalog.Select(k => k.SyKth));
                    Pole<ComboBox>(dm, "cbSySlow").SelectedValue = "KTH";
                    Infra.Tests.Formy.WyborKontrahenta.ZListy(Pole<Infra.Formy.InfraKthCombo>(dm, "cbxSyKth"), "K001");
                    Pole<TextBox>(dm, "txtNrZamowKth").Text = "ZK/1";
                    Pole<TextBox>(dm, "tbOpis").Text = "Okna do biura";
                    // "Dopisz zlecenie" dwa razy, drugi raz z wyczyszczonym terminem: zapisuje zamówienie, okno zlecenia
                    // (płatnik i termin z zamówienia) OK.
                    for (int i = 0; i < 2; i++)
                    {
                        if (i == 1) Pole<Infra.Formy.InfraDateEdit>(dm, "txtTerminZamow").ValueIsDbNull = true;
                        // The order dialog opened by "add order" is accepted unchanged. It takes
                        // payer and term from the contractor order.
                        bledy.Add(GdyOkno("FrmZleceniaDM", z => Wywolaj(z, "btnOk_Click")));
                        Wywolaj(dm, "infraForm4Buttons1_DopiszClick");
                    }
                    Wywolaj(dm, "btnOk_Click");
                }));
                Wywolaj(f, "infraForm5Buttons1_DopiszClick");
                // Two orders are linked to the new contractor order in the list.
                zleceniaWLiscie = Pole<BindingSource>(f, "bdsSprawyZlecenia").Count;
                bledy.Add(GdyOkno("FrmZamowDM", dm =>
                {
                    // Each grid row is payer and realization date. Split(' ')[0] drops everything
                    // after the first space, leaving only the date part.
                    zmieniane = Pole<TextBox>(dm, "txtNrZamowKth").Text + "|" + Pole<ComboBox>(dm, "cmbKraj").SelectedValue + "|" +
                        string.Join(",", WierszeSiatki(dm, "dgMain", "PlatnikSyKth", "DataRealizacji").Select(w => w.Split(' ')[0]));
                    Pole<TextBox>(dm, "txtNrZamowKth").Text = "ZK/1/A";
                    // "Usuń zlecenie" na pierwszym zleceniu (pytanie odpowiadane Tak): samo zlecenie jest usuwane.
                    Infra.Formy.InfraFlexGrid zlecenia = Pole<Infra.Formy.InfraFlexGrid>(dm, "dgMain");
                    // The first data row is the order that has the term.
                    zlecenia.Row = zlecenia.Rows.Fixed;
                    Wywolaj(dm, "infraForm4Buttons1_UsunClick");
                    Wywolaj(dm, "btnOk_Click");
                }));
                // From here on, every Yes/No question is answered Yes and its text is recorded.
                // The delete question is asked during the change.
                Infra.Standardy.OknaDialogowe.PokazOkno = (o, tekst, tytul, p, i) => { komunikaty.Add(tekst); return p == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK; };
                Wywolaj(f, "infraForm5Buttons1_ZmienClick");
                lista = WierszeSiatki(f, "dgMain", "NrZamowKth", "Opis");
                zleceniaPoZmianie = WierszeSiatki(f, "dgZlecenia", "NrZlec");
                opis = Pole<TextBox>(f, "tbOpis").Text;
            });
            Assert.Empty(WierszeOkna("CntrlZamow", "FrmZamow", "NrZamowKth"));

            // Every nested dialog ran without error.
            Assert.All(bledy, b => Assert.Null(b()));
            Assert.Equal(new[] { "Czy usunąć zaznaczoną pozycję?" }, komunikaty);
            DateTime termin = DateTime.Today.AddDays(14);
            // The term is today plus 14 days from ZAMTERMIN. The country, both dictionaries and
            // the language have their expected defaults.
            Assert.Equal(DateTime.Today.ToString("d") + "|" + termin.ToString("d") + "|PL|Polska|KTH|KTH|PL", nowe);
            Assert.Equal("D01", katalogDrugiego);
            Assert.Equal(2, zleceniaWLiscie);
            // The first order shows K001 with the term as an invariant short date. The second
            // shows K001 with an empty date, because its term was cleared.
            Assert.Equal("ZK/1|PL|K001|" + termin.ToString("d", System.Globalization.CultureInfo.InvariantCulture) + ",K001|", zmieniane);
            // The list shows the changed number ZK/1/A together with the description.
            Assert.Equal(new[] { "ZK/1/A|Okna do biura" }, lista);
            // Pole "Opis" pod listą: opis bieżącego zamówienia.
            Assert.Equal("Okna do biura", opis);
            // Nasz numer (parametr FORMATZAMOWIENIA 0): RRMM, pierwszy w miesiącu.
            Assert.Equal(DateTime.Today.ToString("yyMM") + "0001|KTH|K001", baza.PolDajDT_DA("select NrZamowNumer, SySlow, SyKth from CRMZamow").AsEnumerable()
                .Select(r => r[0] + "|" + r[1] + "|" + r[2]).Single());
            // Dolna siatka listy po zmianie: tylko zlecenie, które zostało.
            Assert.Equal(new[] { baza.PolDajDT_DA("select z.NrZlec from CRMZamow_Zlec z join CRMZlecNag n on n.NrZlec = z.NrZlec where n.PlatnikSyKth = 'K001'").AsEnumerable()
                .Single()[0].ToString() }, zleceniaPoZmianie);
        }

        [Fact]
        public void ZamowienieKontrahenta_SlownikOdbiorcy_SlownikKontrahentaZostaje()
        {
            PolskaIKontrahent();
            SlownikDostawcow();
            baza.PolBezW("insert into XSlKth(SySlow, SyKth, NaSkrKth, NaKth1, Ulica) values ('DOS', 'D01', 'Drewpol', 'Drewpol S.C.', 'Leśna 2')");
            string slowniki = null;
            Func<Exception> blad = null;
            takzeWOknie = (f =>
            {
                blad = GdyOkno("FrmZamowDM", dm =>
                {
                    // Słownik odbiorcy DOS: pole kontrahenta zostaje przy swoim słowniku i jego kontrahentach.
                    Pole<ComboBox>(dm, "cbSySlowOdb").SelectedValue = "DOS";
                    // The payer dictionary stays KTH with K001, while the receiver field lists
                    // DOS's D01.
                    slowniki = Pole<ComboBox>(dm, "cbSySlow").SelectedValue + "|" + string.Join(",", Pole<Infra.Formy.InfraKthCombo>(dm, "cbxSyKth").Katalog.Select(k => k.SyKth)) +
                        "|" + Pole<ComboBox>(dm, "cbSySlowOdb").SelectedValue + "|" + string.Join(",", Pole<Infra.Formy.InfraKthCombo>(dm, "cbxSyKthOdb").Katalog.Select(k => k.SyKth));
                    dm.Close();
                });
                Wywolaj(f, "infraForm5Buttons1_DopiszClick");
            });
            Assert.Empty(WierszeOkna("CntrlZamow", "FrmZamow", "NrZamowKth"));

            Assert.Null(blad());
            Assert.Equal("KTH|K001|DOS|D01", slowniki);
        }

        [Fact]
        public void ZamowienieKontrahenta_OkBezKontrahenta_OdmowaOkna()
        {
            PolskaIKontrahent();
            string odpowiedz = null;
            bool otwarte = false;
            Func<Exception> blad = null;
            takzeWOknie = (f =>
            {
                blad = GdyOkno("FrmZamowDM", dm =>
                {
                    // The country defaults to PL, the country of the seeded data.
                    Assert.Equal("PL", Pole<ComboBox>(dm, "cmbKraj").SelectedValue);
                    GdyOkno("MessageBoxForm", m => { odpowiedz = Pole<string>(m, "msgbox_text"); m.Close(); });
                    // OK with no contractor brings up the message caught by the handler above.
                    Wywolaj(dm, "btnOk_Click");
                    // The dialog is still visible after the refused OK.
                    otwarte = dm.Visible;
                    dm.Close();
                });
                Wywolaj(f, "infraForm5Buttons1_DopiszClick");
            });
            Assert.Empty(WierszeOkna("CntrlZamow", "FrmZamow", "NrZamowKth"));

            Assert.Null(blad());
            Assert.Equal("Brak kontrahenta", odpowiedz);
            Assert.True(otwarte);
            // Nothing was saved.
            Assert.Equal(0, baza.PolDajDT_DA("select IdZamow from CRMZamow").Rows.Count);
        }

        /// <summary>Parametr KOLOR produktu O-100 (wpisywany) i płatnik K001; pytania Tak / Nie okna odpowiadane Tak.</summary>
        private void KolorIKontrahent()
        {
            baza.PolBezW("insert into XSlKth(SySlow, SyKth, NaSkrKth, NaKth1, Ulica) values ('KTH', 'K001', 'Okmet', 'Okmet Sp. z o.o.', 'Polna 1')");
            baza.PolBezW("insert into CRMProduktyPar(KodGrupy, KodProduktu, Kod, LpPrezentacji, Nazwa, Typ, TypWartosci, Precyzja) values ('OKNA', 'O-100', 'KOLOR', 1, 'Kolor', 'W', 'T', 0)");
            // Replaces the dialog function: the text is recorded, Yes/No questions get Yes and
            // other button sets get OK.
            Infra.Standardy.OknaDialogowe.PokazOkno = (o, tekst, tytul, p, i) => { komunikaty.Add(tekst); return p == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK; };
        }

        /// <summary>Okno pozycji otwarte przyciskiem okna zlecenia: O-100, ilość, cena 120 i KOLOR wpisany w siatce, OK.</summary>
        private static Func<Exception> PozycjaZKolorem(Form dm, string przycisk, decimal ilosc, string kolor)
        {
            // Registered before the click, so the dialog opened by przycisk is answered.
            Func<Exception> blad = GdyOkno("FrmZleceniaPozDM", p =>
            {
                Pole<ComboBox>(p, "cbProdukt").SelectedValue = "O-100";
                Pole<Infra.Formy.InfraNumericEdit>(p, "txtIlosc").Value = ilosc;
                Pole<Infra.Formy.InfraNumericEdit>(p, "txtCena").Value = 120m;
                Infra.Formy.InfraFlexGrid g = Pole<Infra.Formy.InfraFlexGrid>(p, "infraFlexGrid1");
                // Row 2 is the KOLOR parameter, the only parameter of O-100 here.
                g.StartEditing(2, g.Cols["Wartosc"].Index);
                g.Editor.Text = kolor;
                // The editor is moved to the name cell and OK is focused before the click, as in
                // the two-parameter test.
                g.StartEditing(2, g.Cols["NazwaPar"].Index);
                Pole<Button>(p, "btnOk").Focus();
                Wywolaj(p, "btnOk_Click");
            });
            // przycisk names the order dialog's handler: either add or change.
            Wywolaj(dm, przycisk);
            return blad;
        }

        /// <summary>Dopisz w oknie zleceń: płatnik K001, pozycje BIAŁY (ilość 1) i CZARNY (ilość 2), pozycja o danym indeksie usunięta, OK.</summary>
        private static void DwiePozycjeJednaUsunieta(Form f, List<Func<Exception>> bledy, int usuwana)
        {
            bledy.Add(GdyOkno("FrmZleceniaDM", dm =>
            {
                Infra.Tests.Formy.WyborKontrahenta.ZListy(Pole<Infra.Formy.InfraKthCombo>(dm, "cbxSyKth"), "K001");
                bledy.Add(PozycjaZKolorem(dm, "infraForm4Buttons1_DopiszClick", 1m, "BIAŁY"));
                bledy.Add(PozycjaZKolorem(dm, "infraForm4Buttons1_DopiszClick", 2m, "CZARNY"));
                // Position 0 removes BIAŁY (Lp 1) and position 1 removes CZARNY (Lp 2).
                Pole<BindingSource>(dm, "bdsPozycje").Position = usuwana;
                // The delete question is answered Yes by the handler set in KolorIKontrahent.
                Wywolaj(dm, "infraForm4Buttons1_UsunClick");
                Wywolaj(dm, "btnOk_Click");
            }));
            Wywolaj(f, "infraForm5Buttons1_DopiszClick");
        }

        private string[] PozycjeIKolory()
        {
            // Starts from the value rows and left-joins positions, so a value left without its
            // position shows "-" as its quantity, for example 2|-|CZARNY.
            return baza.PolDajDT_DA("select w.Lp, p.Ilosc, w.Wartosc from CRMZlecPozWart w left join CRMZlecPoz p on p.NrZlec = w.NrZlec and p.Lp = w.Lp order by w.Lp").AsEnumerable()
                .Select(r => r[0] + "|" + (r.IsNull(1) ? "-" : Convert.ToDecimal(r[1]).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture)) + "|" + r[2]).ToArray();
        }

        [Fact]
        public void UsunietaPozycja_PozniejZmianaZleceniaINowaPozycja_ZapisanaZParametrem()
        {
            KolorIKontrahent();
            List<Func<Exception>> bledy = new List<Func<Exception>>();
            takzeWOknie = (f =>
            {
                // Usuń pozycję: Lp 2.
                DwiePozycjeJednaUsunieta(f, bledy, 1);
                bledy.Add(GdyOkno("FrmZleceniaDM", dm =>
                {
                    bledy.Add(PozycjaZKolorem(dm, "infraForm4Buttons1_DopiszClick", 3m, "ZIELONY"));
                    Wywolaj(dm, "btnOk_Click");
                }));
                // Change reopens the saved order so a third position can be added to it.
                Wywolaj(f, "infraForm5Buttons1_ZmienClick");
            });
            WierszeOkna("CntrlZlecenia", "FrmZlecenia", "NrZlec");

            Assert.All(bledy, b => Assert.Null(b()));
            // The only question asked was the delete question.
            Assert.Equal(new[] { "Czy usunąć zaznaczoną pozycję?" }, komunikaty);
            // Nowa pozycja dostała Lp 2 i swój KOLOR; wartość usuniętej pozycji poszła z nią.
            Assert.Equal(new[] { "1|1|BIAŁY", "2|3|ZIELONY" }, PozycjeIKolory());
        }

        [Fact]
        public void ZmianaPozycjiZParametremIDodatkiem_NoweWartosciDodatekZostaje()
        {
            KolorIKontrahent();
            List<Func<Exception>> bledy = new List<Func<Exception>>();
            takzeWOknie = (f =>
            {
                bledy.Add(GdyOkno("FrmZleceniaDM", dm =>
                {
                    Infra.Tests.Formy.WyborKontrahenta.ZListy(Pole<Infra.Formy.InfraKthCombo>(dm, "cbxSyKth"), "K001");
                    bledy.Add(PozycjaZKolorem(dm, "infraForm4Buttons1_DopiszClick", 1m, "BIAŁY"));
                    // Dodatkowe koszty pozycji: dodatek "Montaż" (kwota 50).
                    bledy.Add(GdyOkno("FrmZleceniaPozDodDM", d =>
                    {
                        // Addon named Montaż with amount 50, confirmed with the dialog's OK
                        // button.
                        Pole<TextBox>(d, "txtPozycja").Text = "Montaż";
                        Pole<NumericUpDown>(d, "txtCena").Value = 50m;
                        d.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                    }));
                    // Opens the additional-costs dialog answered by the handler above.
                    Wywolaj(dm, "btnDodatkoweKoszty_Click");
                    // Zmień na wierszu pozycji (nie dodatku): ilość 2, KOLOR CZARNY.
                    BindingSource pozycje = Pole<BindingSource>(dm, "bdsPozycje");
                    // The addon also appears in bdsPozycje. The position itself is the row with
                    // NrKol 0.
                    pozycje.Position = pozycje.List.Cast<DataRowView>().ToList().FindIndex(r => Convert.ToInt32(r["NrKol"]) == 0);
                    bledy.Add(PozycjaZKolorem(dm, "infraForm4Buttons1_ZmienClick", 2m, "CZARNY"));
                    Wywolaj(dm, "btnOk_Click");
                }));
                Wywolaj(f, "infraForm5Buttons1_DopiszClick");
            });
            WierszeOkna("CntrlZlecenia", "FrmZlecenia", "NrZlec");

            Assert.All(bledy, b => Assert.Null(b()));
            // No question was asked.
            Assert.Empty(komunikaty);
            // The position now has quantity 2 and CZARNY, with a single value row.
            Assert.Equal(new[] { "1|2|CZARNY" }, PozycjeIKolory());
            // The addon stays on Lp 1 with NrKol 1, name Montaż and amount 50.
            Assert.Equal("1|1|Montaż|50", baza.PolDajDT_DA("select Lp, NrKol, Pozycja, CenaProcent from CRMZlecPozDodatki").AsEnumerable()
                .Select(r => r[0] + "|" + r[1] + "|" + r[2] + "|" + Convert.ToDecimal(r[3]).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture)).Single());
        }

        [Fact]
        public void UsunietaPierwszaPozycja_DrugaPrzenumerowanaZeSwoimParametrem()
        {
            KolorIKontrahent();
            List<Func<Exception>> bledy = new List<Func<Exception>>();
            takzeWOknie = (f =>
            {
                // Usuń pozycję 1; OK okna zlecenia numeruje pozycje od nowa (CntrlZlecenia.UstawLpPozycji).
                DwiePozycjeJednaUsunieta(f, bledy, 0);
            });
            WierszeOkna("CntrlZlecenia", "FrmZlecenia", "NrZlec");

            Assert.All(bledy, b => Assert.Null(b()));
            // CZARNY is now at Lp 1 with quantity 2.
            Assert.Equal(new[] { "1|2|CZARNY" }, PozycjeIKolory());
        }
    }
}
