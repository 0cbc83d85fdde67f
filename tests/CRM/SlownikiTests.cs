/*
 * Opens each CRM dictionary window and compares its rows, read by column name, with data added
 * through the entity classes' Dopisz. Most tests only seed data and call WierszeOkna. Tests that
 * need work inside the window set takzeWOknie first and answer nested dialogs through GdyOkno
 * handlers. The product tests seed a VAT entry for period 1, and the last test also sets and
 * stores the static company period.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CRM;
using Infra.Formy;
using Xunit;

namespace Infra.Tests.CRM
{
    /// <summary>Słowniki CRM z menu (kolory, grupy kolorów, parametry, wykaz słowników i słowniki pomocnicze, wzorce e-maili) za logowaniem.</summary>
    public class SlownikiTests : CRMBaza
    {
        [Fact]
        public void Kolory_PokazSlownik()
        {
            // No code is given. As the expected rows show, the first color added gets code 1 and
            // the second gets code 2.
            new CRMKolory { nazwa = "Czerwony", atrybut1 = 'T', atrybut2 = ' ', atrybut3 = ' ', atrybut4 = ' ', atrybut5 = ' ' }.Dopisz();
            new CRMKolory { nazwa = "Biały", atrybut1 = 'N', atrybut2 = ' ', atrybut3 = ' ', atrybut4 = ' ', atrybut5 = ' ' }.Dopisz();

            // Rows are code, name and attribute 1 as a flag: 'T' shows True and 'N' shows False.
            // Biały comes first even though it was added second.
            Assert.Equal(new[] { "2|Biały|False", "1|Czerwony|True" }, WierszeOkna("CntrlCRMKolory", "FrmCRMKolory", "Kod", "Nazwa", "Atrybut1Logiczny"));
        }

        [Fact]
        public void GrupyKolorow_PokazSlownik_KoloryWybranejGrupy()
        {
            new CRMKolory { nazwa = "Czerwony", atrybut1 = 'T', atrybut2 = ' ', atrybut3 = ' ', atrybut4 = ' ', atrybut5 = ' ' }.Dopisz();
            new CRMKolory { nazwa = "Niebieski", atrybut1 = 'N', atrybut2 = ' ', atrybut3 = ' ', atrybut4 = ' ', atrybut5 = ' ' }.Dopisz();
            new CRMGrupyKolorow { kod = "CIEPLE", nazwa = "Ciepłe" }.Dopisz();
            new CRMGrupyKolorow { kod = "ZIMNE", nazwa = "Zimne" }.Dopisz();
            // Links color 1 (Czerwony) to CIEPLE and color 2 (Niebieski) to ZIMNE.
            new CRMGrupyKolorow_Kolory("CIEPLE", 1, "JAN", DateTime.Now).Dopisz();
            new CRMGrupyKolorow_Kolory("ZIMNE", 2, "JAN", DateTime.Now).Dopisz();

            // Siatka kolorów (relacja grupy) pokazuje kolory grupy wybranej w siatce grup: nazwę i znacznik ze słownika kolorów.
            string[][] kolory = new string[2][];
            takzeWOknie = f =>
            {
                InfraFlexGrid grupy = (InfraFlexGrid)f.Controls.Find("dgMain", true)[0];
                for (int i = 0; i < 2; i++)
                {
                    // With i = 0 the row is Fixed + 1, the second group ZIMNE; with i = 1 it is
                    // Fixed, CIEPLE. So kolory[0] belongs to ZIMNE and kolory[1] to CIEPLE.
                    grupy.Row = grupy.Rows.Fixed + 1 - i;
                    // The detail grid is read straight after each selection, so it shows the
                    // colors of the group just selected.
                    kolory[i] = WierszeSiatki(f, "dgJezyki", "KodGrupy", "Nazwa", "Atrybut1Logiczny");
                }
            };
            Assert.Equal(new[] { "CIEPLE|Ciepłe", "ZIMNE|Zimne" }, WierszeOkna("CntrlCRMGrupyKolorow", "FrmCRMGrupyKolorow", "Kod", "Nazwa"));
            // ZIMNE holds only Niebieski, whose attribute 'N' shows False.
            Assert.Equal(new[] { "ZIMNE|Niebieski|False" }, kolory[0]);
            Assert.Equal(new[] { "CIEPLE|Czerwony|True" }, kolory[1]);
        }

        [Fact]
        public void GrupyKolorow_KoloryGrupy_WpisBezKoloruPominiety()
        {
            new CRMKolory { nazwa = "Czerwony", atrybut1 = 'T', atrybut2 = ' ', atrybut3 = ' ', atrybut4 = ' ', atrybut5 = ' ' }.Dopisz();
            new CRMGrupyKolorow { kod = "CIEPLE", nazwa = "Ciepłe" }.Dopisz();
            new CRMGrupyKolorow_Kolory("CIEPLE", 1, "JAN", DateTime.Now).Dopisz();
            // Wpis grupy z kodem koloru, którego nie ma w słowniku kolorów.
            new CRMGrupyKolorow_Kolory("CIEPLE", 9, "JAN", DateTime.Now).Dopisz();

            // Kolory grupy do okna edycji kolorów grupy (FrmEdytujKoloryGrupyKolorow).
            DSCRMKolory ds = new CntrlCRMGrupyKolorow(upr) { crmGrupaKolorow = CRMGrupyKolorow.DajObiekt("CIEPLE") }.GetDataKoloryGrupy(new DSCRMKolory());
            // The controller is built directly with group CIEPLE and asked for its colors, without
            // opening a window. Single holds because the entry with code 9 gives no row and only
            // Czerwony remains.
            Assert.Equal("Czerwony", Assert.Single(ds.CRMKolory).Nazwa);
        }

        [Fact]
        public void Parametry_PokazSlownik_ParametryZInstalacji()
        {
            // Parametry czytane przez zlecenia i zamówienia, których żadna funkcja nie dopisuje: dane instalacji (011_CRM/schema.sql).
            Assert.Equal(new[] { "FORMATZLECENIA|0", "STATUSSPRTERMWYS|", "FORMATZAMOWIENIA|0", "ZAMTERMIN|", "SLOWZRODLAZLECEN|ZZ" }, WierszeOkna("CntrlCRMParGlob", "FrmCRMParGlob", "SyParam", "WartoscParam"));
            // The same value read through the static accessor instead of the window.
            Assert.Equal("0", CRMParGlob.DajWartoscString("FORMATZLECENIA"));
        }

        [Fact]
        public void WykazSlownikow_IPozycjeSlownika()
        {
            new CRMWykazSlownikow { kodSlownika = "ZRODLA", nazwa = "Źródła zleceń", autoDopiszNowe = true }.Dopisz();
            new CRMSlowniki { kodSlownika = "ZRODLA", kod = "WWW", nazwa = "Strona internetowa" }.Dopisz();
            new CRMSlowniki { kodSlownika = "ZRODLA", kod = "TEL", nazwa = "Telefon" }.Dopisz();

            Assert.Equal(new[] { "ZRODLA|Źródła zleceń" }, WierszeOkna("CntrlCRMWykazSlownikow", "FrmCRMWykazSlownikow", "KodSlownika", "Nazwa"));
            // TEL is listed before WWW although WWW was added first.
            Assert.Equal(new[] { "TEL|Telefon", "WWW|Strona internetowa" }, WierszeOkna("CntrlCRMSlowniki", "FrmCRMSlowniki", "Kod", "Nazwa"));
        }

        [Fact]
        public void WzorceEMaili_PokazSlownik()
        {
            new CRMWzoryMaile { statusSymbol = "GOT", temat = "Zlecenie gotowe", tresc = "Zlecenie czeka na odbiór." }.Dopisz();

            // The first template gets IdWzoru 1.
            Assert.Equal(new[] { "1|Zlecenie gotowe" }, WierszeOkna("CntrlCRMWzoryMaile", "FrmCRMWzoryMaile", "IdWzoru", "Temat"));
        }
        [Fact]
        public void Produkty_PokazSlownik_StawkaVat()
        {
            // VAT entry for period 1 and position 23, matching the product's okresOVat and pozVat.
            baza.PolBezW("insert into XTabVat(OkresO, PozVat, NzPozVat, ProcVat, PozAktywnaSprzedaz, Blokada) values (1, '23', 'VAT 23%', 23, 1, 0)");
            new CRMGrupyProduktow { kod = "OKNA", kodNum = 1, nazwa = "Okna" }.Dopisz();
            new CRMProdukty { kodGrupy = "OKNA", kodProduktu = "O-100", nazwa = "Okno uchylne", jednMiary = "szt", okresOVat = 1, pozVat = "23", wyliczCene = false }.Dopisz();

            // Nazwa stawki VAT produktu pochodzi z tabeli VAT okresu.
            Assert.Equal(new[] { "O-100|Okno uchylne|VAT 23%" }, WierszeOkna("CntrlCRMProdukty", "FrmCRMProdukty", "KodProduktu", "Nazwa", "NzPozVat"));
        }

        [Fact]
        public void Produkty_DopisanieZTlumaczeniemPrzedKodem_TlumaczeniePodKodemProduktu()
        {
            // Static company period for the current year, also stored through Dodaj on the next
            // line.
            Infra.GarmeTor.CntrlXOkresy.okresFirmy = new Infra.GarmeTor.XOkresy(1, new DateTime(DateTime.Today.Year, 1, 1), new DateTime(DateTime.Today.Year, 12, 31), "Rok", "JAN", DateTime.Now, "JAN", DateTime.Now);
            Infra.GarmeTor.CntrlXOkresy.okresFirmy.Dodaj();
            baza.PolBezW("insert into XTabVat(OkresO, PozVat, NzPozVat, ProcVat, PozAktywnaSprzedaz, Blokada) values (1, '23', 'VAT 23%', 23, 1, 0)");
            // Price-calculation parameter set to "false", in line with wyliczCene false in the
            // other product test.
            new CRMParGlob { syParam = "WYLICZCENEPRODUKTU", lpPrezentacji = 6, naParam = "Wyliczanie ceny produktu", wartoscParam = "false" }.Dopisz();
            new CRMGrupyProduktow { kod = "OKNA", kodNum = 1, nazwa = "Okna" }.Dopisz();

            // Dopisz w słowniku: nazwa, tłumaczenie dopisane, zanim wpisano kod produktu, potem kod i OK.
            Func<Exception> bladDm = null, bladJez = null;
            takzeWOknie = f =>
            {
                bladDm = GdyOkno("FrmCRMProduktyDM", dm =>
                {
                    Pole<Control>(dm, "txtNazwa").Text = "Okno stałe";
                    Pole<Control>(dm, "txtJM").Text = "szt";
                    // Registered before the add click in the product dialog that opens the
                    // translation dialog.
                    bladJez = GdyOkno("FrmCRMProduktyJezDM", j =>
                    {
                        Pole<Control>(j, "txtNazwa").Text = "Okno stałe PL";
                        Wywolaj(j, "btnOk_Click");
                    });
                    // The translation is added while txtKodProduktu is still empty.
                    Wywolaj(dm, "infraForm4Buttons1_DopiszClick");
                    // The code typed only now must still end up on the translation row.
                    Pole<Control>(dm, "txtKodProduktu").Text = "O-200";
                    Wywolaj(dm, "btnOk_Click");
                });
                // The Dopisz button is found by its text among the window's direct controls.
                f.Controls.OfType<Button>().Single(b => b.Text == "Dopisz").PerformClick();
            };
            // The result is unused. The call only opens the window so that the handler set in
            // takzeWOknie runs in it.
            WierszeOkna("CntrlCRMProdukty", "FrmCRMProdukty", "KodProduktu");

            Assert.Null(bladDm());
            Assert.Null(bladJez());
            // The single translation row is stored under group OKNA, product O-200 and language
            // PL.
            Assert.Equal("OKNA|O-200|PL|Okno stałe PL", string.Join("|", baza.PolDajDT_DA("select KodGrupy, KodProduktu, Jezyk, Nazwa from CRMProduktyJez").AsEnumerable().Single().ItemArray));
        }
    }
}
