/*
 * Tests payroll files in CntrlKPPla for the March 2024 period. The constructor adds two persons to
 * XKOP and KPKOP and opens the period. Tests open windows through KPKadryMenuOkna.Obsluz, press
 * their buttons and capture preview text with KPKadryMenuWydrukiTests.TekstPodgladu, then check
 * the printed layout, figures and who is omitted.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infra.GarmeTor.XKP;
using Infra.KP.Kadry.KPPLA;
using Infra.KP.Kadry.KPPLA_STALE;
using Infra.KP.Kadry.KPPLA_ZASILKI;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Kartoteki płacowe (CntrlKPPla.PokazPlacoweKartoteki): okno wyboru osób z ewidencji XKP; wykaz składników stałych
    /// (KPPLA_STALE_DRUK) umów o pracę podstawowych, trwających w dniu wykazu, i okresy zasiłkowe osoby z jej karty
    /// zasiłkowej, w oknie wydruku; miesiąc kadrowy marzec 2024.
    /// </summary>
    public class KPPlaKartotekiTests : KPBaza
    {
        public KPPlaKartotekiTests() : base("KP-PLA-OKNO", "KP-PLA-ZASILKI", "KP-PLA-ZASILKI-DRUK")
        {
            Wydruki();
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Status, Nazwisko, Imie1, Imie2) values ('XKP', 1, 'P', 'Nowak', 'Anna', '')");
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Status, Nazwisko, Imie1, Imie2) values ('XKP', 2, 'P', 'Kowalski', 'Jan', '')");
            baza.PolBezW("insert into KPKOP(SySlow, NrEwid) values ('XKP', 1)");
            baza.PolBezW("insert into KPKOP(SySlow, NrEwid) values ('XKP', 2)");
            // Parameters are passed as value, DbType and size, here the module symbol as an
            // AnsiString of its own length.
            baza.PolBezW("insert into XOkresyModuly(SymbolModulu, OkresO, Rok, Mies, Status, OperOtw, DataOtw, Oper, DataCzas) values (@0, 1, 2024, 3, 'O', 'JAN', '2024-01-01', 'JAN', '2024-01-01')", XKPConst.SymbolModulu, System.Data.DbType.AnsiString, XKPConst.SymbolModulu.Length);
            baza.PolBezW("insert into KPOkresySprawozdawcze(OkresO, Rok, Mies, Status) values (1, 2024, 3, 'O')");
        }

        [Fact]
        public void WykazSkladnikowStalych_ZMenu_DrukujeWarunkiISkladnikiUmowTrwajacych()
        {
            baza.PolBezW("insert into XZaklady(OkresO, SySlow, SyZak, NaZak) values (1, 'XSZ', 'Z1', 'Zakład 1')");
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, TypSkPl) values ('DS', 'XSP', 'Dodatek stażowy', 'DOD')");
            // Both persons get a basic contract with fixed component DS of 250 from 2020; person
            // 2's contract ends 31 December 2023 and person 1's stays open (DBNull).
            foreach (int nrEwid in new[] { 1, 2 })
            {
                baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, DataUmowyOd, DataZakoncz) values ('1', @0, 'U1', 'P', '2020-01-01', @1)",
                    nrEwid, System.Data.DbType.Int32, 4, nrEwid == 2 ? (object)new DateTime(2023, 12, 31) : DBNull.Value, System.Data.DbType.DateTime, 8);
                baza.PolBezW("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, Zaklad) values (@0, '1', 'U1', '2020-01-01', 'U', 'Z1')", nrEwid, System.Data.DbType.Int32, 4);
                baza.PolBezW("insert into KPStaleSkladniki(TypUmowy, NrEwid, NrUmowy, KodSkladnika, OdDnia, Wartosc, SyWaluty, IndeksK, Kategor, CzyWartoscWgTabeli) values ('1', @0, 'U1', 'DS', '2020-01-01', 250, 'PLN', 0, '', 0)",
                    nrEwid, System.Data.DbType.Int32, 4);
            }
            string tekst = null;
            // The preview timer is disposed in finally, even if a window handler throws.
            Timer podglad = null;
            try
            {
                KPKadryMenuOkna.Obsluz<FrmPlaStaleDruk>(okno =>
                {
                    // Capture starts before OK so it is already watching when the preview appears.
                    podglad = KPKadryMenuWydrukiTests.TekstPodgladu(t => tekst = t);
                    ((Button)okno.Controls.Find("btnOK", true).Single()).PerformClick();
                }, () => CntrlKPPla.DajUchwyt(upr).KPPLA_STALE_DRUK(), false);
            }
            finally { podglad?.Dispose(); }
            Assert.Empty(komunikaty);
            // Warunki z tekstami modułu, nagłówki kolumn; umowa Kowalskiego (2) zakończona w 2023 r. nie wchodzi do wykazu.
            Assert.Contains("Grupa umów : Podstawowe Składnik : Wszystkie Data ustalenia wartości : ", tekst);
            Assert.Contains("Lp  Nr ewid.  Nazwisko i imię  Składnik  Kategoria  Wartość  Waluta  Ważny do  Konto kosztów", tekst);
            // Amounts are formatted with the current culture's "0.00", so the expectation follows
            // the local decimal separator.
            Assert.Contains("1  1  Nowak Anna  DS       Dodatek stażowy  " + 250m.ToString("0.00") + "\n", tekst);
            Assert.DoesNotContain("Kowalski", tekst);
            // One person and a total of 250, because only Nowak's contract lasts into March 2024.
            Assert.Contains("Liczba osób: 1  Razem:  " + 250m.ToString("0.00"), tekst);
        }

        [Fact]
        public void KartaZasilkowa_Drukuj_OkresyZasilkowOsobyZSumami()
        {
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, KodUmowy, DataUmowyOd) values ('1', 1, 'U1', 'P', 'UP', '2020-01-01')");
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, TypSkPl) values ('ZC', 'XSP', 'Zasiłek chorobowy', 'ZAS')");
            baza.PolBezW("insert into KPWyplatyRejestr(OkresO, RejestrLP, RokObrach, McObrach, NrListy, TytulListy, DataWyplaty, Etap, SyWaluty) values (1, 'P', 2024, 3, 1, 'Płace marzec', '2024-03-29', '20', 'PLN')");
            // Zasiłki Nowak: lutowy wypłacony z listy 2024/03/1, kwietniowy bez listy (jak korekta: pusty miesiąc listy); Kowalskiego.
            foreach (string wartosci in new[] { "1, 1, '2024-02-05', '2024-02-09', 5, 400, '202403', 1", "1, 2, '2024-04-08', '2024-04-17', 10, 800, '', 0", "2, 1, '2024-06-03', '2024-06-05', 3, 160, '', 0" })
                baza.PolBezW("insert into KPZasChor(TypUmowy, NrEwid, NrZasilku, OkrZasOd, OkrZasDo, DniKalend, KwotaZasilku, RokMcLPZas, NrListyZas, PodstDodat, KodZasilku, PodstawaNetto, LMcyZaliczonych, ProcZasilku, StawkaDz, StawkaDzZwalor)"
                    + " values ('1', " + wartosci + ", 'P', 'ZC', 36000, 12, 80, 80, 80)");
            string tekst = null;
            Timer podglad = null;
            try
            {
                KPKadryMenuOkna.Obsluz<FrmWyborOsobKPPLA>(wybor =>
                {
                    Infra.Formy.InfraFlexGrid osoby = (Infra.Formy.InfraFlexGrid)wybor.Controls.Find("gridOknoWyboruKP", true).Single();
                    // Selects only the row of person 1, so Kowalski's benefit is not printed.
                    for (int r = osoby.Rows.Fixed; r < osoby.Rows.Count; r++)
                        osoby.Rows[r].Selected = Convert.ToInt32(osoby[r, "NrEwid"]) == 1;
                    // The handlers for the start-conditions, card and print-options windows are
                    // set up before the toolbar click that opens them.
                    KPKadryMenuOkna.Obsluz<FrmPlaZasilkiWarPocz>(w => ((Button)w.AcceptButton).PerformClick(), null, false);
                    KPKadryMenuOkna.Obsluz<FrmPlaZasilki>(karta =>
                    {
                        KPKadryMenuOkna.Obsluz<FrmPlaZasilkiWydrukOpcje>(o => ((Button)o.AcceptButton).PerformClick(), null, false);
                        podglad = KPKadryMenuWydrukiTests.TekstPodgladu(t => tekst = t);
                        ((Button)karta.Controls.Find("btnDrukuj", true).Single()).PerformClick();
                        // Closing the selection window ends PokazPlacoweKartoteki.
                        wybor.Close();
                    }, null);
                    Wszystkie(wybor).OfType<ToolStrip>().SelectMany(p => p.Items.OfType<ToolStripButton>()).Single(b => b.Text == "Karta\nzasiłkowa").PerformClick();
                }, () => CntrlKPPla.DajUchwyt(upr).PokazPlacoweKartoteki(), false);
            }
            finally { podglad?.Dispose(); }
            Assert.Empty(komunikaty);
            // Zasiłki roku 2024 wybranej osoby pod nagłówkami, z wypłatą z listy płac, suma dni i kwot osoby i ogółem.
            Assert.Contains("Rok: 2024 Zasiłki, których okres zaczyna się w roku", tekst);
            Assert.Contains("Okres zasiłku  Rodzaj zasiłku  Dni  Podstawa netto  Mies.  Podstawa na miesiąc  %  Stawka dzienna  Stawka zwaloryz.  Kwota zasiłku  Wypłata, lista płac", tekst);
            Func<decimal, string> kw = k => k.ToString("0.00");
            // 36000 / 12 = 3000 monthly base; 5 days at 80 give 400, paid on 29 March from list
            // 2024/03/1 of the KPWyplatyRejestr row.
            Assert.Contains("1  Nowak Anna\nUmowy o pracę - podstawowe\n" + new DateTime(2024, 2, 5).ToShortDateString() + " - " + new DateTime(2024, 2, 9).ToShortDateString()
                + "  ZC Zasiłek chorobowy  5  " + kw(36000) + "  12  " + kw(3000) + "  80  " + kw(80) + "  " + kw(80) + "  " + kw(400) + "  " + new DateTime(2024, 3, 29).ToShortDateString() + " 2024/03/1\n", tekst);
            // Totals cover both of Nowak's benefits: 5 + 10 = 15 days and 400 + 800 = 1200.
            Assert.Contains("Razem Nowak Anna:  15  " + kw(1200) + "\nOgółem:  15  " + kw(1200), tekst);
            Assert.DoesNotContain("Kowalski", tekst);
        }

        [Fact]
        public void KartotekiPlacowe_OknoZMenu_PokazujeOsoby()
        {
            // Rows are sorted before comparing, so the grid's own order does not matter.
            string[] wiersze = WierszeOkna<FrmWyborOsobKPPLA>(typeof(CntrlKPPla), "PokazPlacoweKartoteki", "gridOknoWyboruKP", "NrEwid", "Nazwisko");
            Assert.Equal(new[] { "1|Nowak", "2|Kowalski" }, wiersze.OrderBy(w => w).ToArray());
        }
    }
}
