/*
 * Drives the fixed-asset register window and the cost-distributor asset checks against the test
 * database from ZentenorBaza. Each UI test first registers handlers with GdyOkno for the windows
 * it expects. It then calls Uruchom to open the entry point, and only afterwards checks the
 * captured exception, the collected komunikaty and the database rows. One Dopisz call adds one
 * asset by chaining a handler for the mode dialog and one for the detail dialog. The remaining
 * tests call controller methods directly on rows inserted with Srodek.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Typy;
using Infra.Zentenor;
using Infra.Zentenor.KartotekaSrodkowTrwalych;
using Infra.Zentenor.RozdzielnikKosztow;
using Infra.Zentenor.Ubezpieczenia;
using Xunit;

namespace Infra.Tests.Zentenor
{
    /// <summary>Kartoteka środków trwałych (CntrlKartotekaSrTr) i klasyfikacja środka w rozdzielniku kosztów.</summary>
    public class KartotekaTests : ZentenorBaza
    {
        /// <summary>Dopisz w oknie kartoteki: tryb "bez obsługi ZENTENOR", pola środka, OK.</summary>
        private void Dopisz(FrmKartotekaSrTr okno, params string[] pola)
        {
            // Both handlers must be registered before BtnDopisz is clicked, because that click
            // opens the mode dialog and then the detail dialog, and the handlers act on them as
            // they appear.
            GdyOkno<FrmWyborTrybuDM>(w => Kontrolki<Button>(w).First(b => b.Text == "&OK").PerformClick());
            GdyOkno<FrmKartotekaSrTrDM>(dm =>
            {
                // pola holds name/value pairs: an even index is a control name and the next entry
                // is its text. An odd count would fail on pola[i + 1], and Single() fails when a
                // name matches no control or several.
                for (int i = 0; i < pola.Length; i += 2)
                    dm.Controls.Find(pola[i], true).Single().Text = pola[i + 1];
                ((Button)dm.Controls.Find("btnOK", true).Single()).PerformClick();
            });
            Kontrolki<InfraForm5Buttons>(okno).Single().BtnDopisz.PerformClick();
        }

        [Fact]
        public void PokazSlownik_DwaSrodkiDopisaneIZnalezionePonownie()
        {
            baza.PolBezW("insert into AMSKRST(Rok, KRST, Nazwa1) values (2024, 1, 'Budynki')");
            baza.PolBezW("insert into AMSKRST(Rok, KRST, Nazwa1) values (2024, 4, 'Maszyny')");
            // The grid is read inside the handler while the window is open; after Uruchom returns,
            // only this captured array is left.
            string[] wOknie = null;
            Func<Exception> blad = GdyOkno<FrmKartotekaSrTr>(okno =>
            {
                Dopisz(okno, "txtKRST", "1", "txtDSP", "A", "txtNrInw", "B/1", "txtNazwa", "Hala", "txtSyZak", "1", "txtWPBrutto", "100000", "txtPuste111", "150000");
                Dopisz(okno, "txtKRST", "4", "txtNrInw", "M/1", "txtNazwa", "Tokarka", "txtSyZak", "2", "txtWPBrutto", "20000");
                // Bez nazwy: komunikat, nic nie zapisane.
                Dopisz(okno, "txtKRST", "4", "txtNrInw", "M/2");
                wOknie = Wiersze(okno, "NrInw", "Nazwa");
            });
            Uruchom(typeof(CntrlKartotekaSrTr), "PokazSlownik");
            Assert.Null(blad());
            Assert.Equal(new[] { "Podaj nazwę środka trwałego" }, komunikaty);
            // Dopisane środki widać w oknie od razu po dopisaniu.
            Assert.Equal(new[] { "B/1|Hala", "M/1|Tokarka" }, wOknie);

            string[] wiersze = null;
            // A second opening reloads from the database, so these rows show what was stored.
            // Puste111 is empty for M/1 because its Dopisz never set txtPuste111.
            blad = GdyOkno<FrmKartotekaSrTr>(okno => wiersze = Wiersze(okno, "KRST", "NrInw", "Nazwa", "SyZak", "WPBrutto", "Puste111", "ZENTENOR"));
            Uruchom(typeof(CntrlKartotekaSrTr), "PokazSlownik");
            Assert.Null(blad());
            Assert.Equal(new[] { "1|B/1|Hala|1|100000|150000|False", "4|M/1|Tokarka|2|20000||False" }, wiersze);
            // The stored record is looked up by year 2024, month 3, KRST 1 and inventory number,
            // confirming the entered fields reached the table.
            AMNKaSTraBA hala = AMNKaSTraBA.DajObiekt(2024, 3, 1, "B/1");
            Assert.Equal("JAN", hala.oper);
            Assert.Equal(150000m, hala.puste111);

            // Oba dopisane środki (bez obsługi ZENTENOR) na polisę: przypisania w ich tabeli AMNKaSTraBAPolisy, bez wartości i składek.
            baza.PolBezW("insert into AMPolisy(Numer, DataOd, DataDo, Nazwa, Skladka, WskWartUbepieczenia, WskStawki, WartoscStawki) values ('P/1', '2024-03-01', '2024-03-31', 'Mienie', 1200, 'K', 'P', 1)");
            blad = GdyOkno<FrmUbezpieczenia>(okno =>
            {
                // The grid not named dgPrzypisane is taken as the asset list. Each data row from
                // Rows.Fixed onward is selected and assigned in turn, so both assets are on P/1
                // before the single save.
                InfraFlexGrid srodki = Kontrolki<InfraFlexGrid>(okno).First(g => g.Name != "dgPrzypisane");
                for (int r = srodki.Rows.Fixed; r < srodki.Rows.Count; r++)
                {
                    srodki.Row = r;
                    Kontrolki<Button>(okno).First(b => b.Text == "Przypisz do polisy").PerformClick();
                }
                Kontrolki<Button>(okno).First(b => b.Text == "&Zapisz").PerformClick();
            });
            Uruchom(typeof(CntrlUbezpieczenia), "Pokaz");
            Assert.Null(blad());
            Assert.Equal(new[] { "3|B/1|P/1", "3|M/1|P/1" }, baza.PolDajDT_DA("select Miesiac, NrInw, NumerPolisy from AMNKaSTraBAPolisy order by NrInw").Rows.Cast<System.Data.DataRow>()
                .Select(r => string.Join("|", r.ItemArray)).ToArray());
            Assert.Equal(0, baza.PolDajInt("select count(*) from AMNKaSTraPolisy"));
        }

        // Zapis, którego baza nie przyjmuje (ten numer inwentarzowy już jest): komunikat o błędzie, zapisany zostaje pierwszy środek.
        [Fact]
        public void PokazSlownik_DopisanieIstniejacegoNumeru_KomunikatOBledzie()
        {
            baza.PolBezW("insert into AMSKRST(Rok, KRST, Nazwa1) values (2024, 4, 'Maszyny')");
            Func<Exception> blad = GdyOkno<FrmKartotekaSrTr>(okno =>
            {
                Dopisz(okno, "txtKRST", "4", "txtNrInw", "M/1", "txtNazwa", "Tokarka");
                Dopisz(okno, "txtKRST", "4", "txtNrInw", "M/1", "txtNazwa", "Frezarka");
            });
            Uruchom(typeof(CntrlKartotekaSrTr), "PokazSlownik");
            Assert.Null(blad());
            Assert.Single(komunikaty);
            Assert.StartsWith("Wystąpił błąd.", komunikaty[0]);
            // Reading M/1 back still gives Tokarka, so the rejected Frezarka left the first record
            // as it was.
            Assert.Equal("Tokarka", AMNKaSTraBA.DajObiekt(2024, 3, 4, "M/1").nazwa);
        }

        [Fact]
        public void Klasyfikacja_AmortyzowanyGdyUmorzenieNizszeIBezBlokady_ZPolisaWMiesiacu()
        {
            CntrlRozdzielnikKosztow c = CntrlRozdzielnikKosztow.DajUchwyt(upr);
            // The asset values differ as follows: B/1 has 10000 against 100000, M/1 has 20000
            // against 20000, and M/2 has 1000 against 30000 but with the final flag set. Only B/1
            // is expected to count as amortised.
            Srodek("AMNKaSTra", 1, "B/1", "Hala", 1, 100000m, 0m, 10000m, false);
            Srodek("AMNKaSTra", 4, "M/1", "Tokarka", 1, 20000m, 0m, 20000m, false);
            Srodek("AMNKaSTra", 4, "M/2", "Frezarka", 1, 30000m, 0m, 1000m, true);
            // The policy link exists only for month 3, so the same asset reports a policy for
            // 2024-03 and none for 2024-04.
            baza.PolBezW("insert into AMNKaSTraPolisy(Rok, Miesiac, KRST, NrInw, NumerPolisy) values (2024, 3, 4, 'M/1', 'P/1')");

            Assert.True(c.CzySrodekTrwalyJestAmortyzowany(AMNKaSTra.DajObiekt(2024, 3, 1, "B/1")));
            // Umorzony w całości (bilansowo i podatkowo) albo zablokowany w obu: poza amortyzacją.
            Assert.False(c.CzySrodekTrwalyJestAmortyzowany(AMNKaSTra.DajObiekt(2024, 3, 4, "M/1")));
            Assert.False(c.CzySrodekTrwalyJestAmortyzowany(AMNKaSTra.DajObiekt(2024, 3, 4, "M/2")));
            Assert.True(c.CzySrodekTrwalyMaPolise(AMNKaSTra.DajObiekt(2024, 3, 4, "M/1"), new RokMiesiac(2024, 3)));
            Assert.False(c.CzySrodekTrwalyMaPolise(AMNKaSTra.DajObiekt(2024, 3, 4, "M/1"), new RokMiesiac(2024, 4)));
        }

        [Fact]
        public void WyborRoku_OstatniRokIMiesiacKartoteki_MiesiacKartotekiDlaWskaznika()
        {
            // There are two period rows; Rok and Mies must come from 2024-07, not from 2023-12.
            baza.PolBezW("insert into AMParZentenor([Okres_obrot.], ROK, MIES) values ('2024-07', 2024, 7)");
            baza.PolBezW("insert into AMParZentenor([Okres_obrot.], ROK, MIES) values ('2023-12', 2023, 12)");
            Assert.Equal(2024, Infra.Zentenor.WyborRoku.CntrlWyborRoku.Rok);
            Assert.Equal(7, Infra.Zentenor.WyborRoku.CntrlWyborRoku.Mies);

            // After the update, B/1 is in month 7 while B/2 stays in month 3, so the register has
            // months 3 and 7. A query for 5 falls back to 3, 7 matches exactly, and 1 precedes
            // both, so it is returned unchanged.
            Srodek("AMNKaSTra", 1, "B/1", "Hala", 1, 1m, 0m, 0m, false);
            baza.PolBezW("update AMNKaSTra set Miesiac = 7 where NrInw = 'B/1'");
            Srodek("AMNKaSTra", 1, "B/2", "Hala 2", 1, 1m, 0m, 0m, false);
            CntrlKartotekaSrTr k = CntrlKartotekaSrTr.DajUchwyt(upr);
            // Miesiąc, którego kartoteka nie ma: ostatni wcześniejszy; przed pierwszym: ten sam.
            Assert.Equal(new RokMiesiac(2024, 3), k.WyznaczRokMiesiacDlaKaSTra(new RokMiesiac(2024, 5)));
            Assert.Equal(new RokMiesiac(2024, 7), k.WyznaczRokMiesiacDlaKaSTra(new RokMiesiac(2024, 7)));
            Assert.Equal(new RokMiesiac(2024, 1), k.WyznaczRokMiesiacDlaKaSTra(new RokMiesiac(2024, 1)));
        }
    }
}
