/*
 * Tests the menu function that opens and closes monthly work schedules. The fixture gives one
 * employee two open schedule days in March 2024, and each test adds a reporting-period row with
 * its own status. OtwarcieZamkniecie fills the conditions window (month and calendar) and arms a
 * timer for the people window before accepting. It always disposes that timer and removes the IoC
 * source afterwards. Zamkniete reads the Zamkniety flags in date order as text such as "0,0" or
 * "1,1".
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infra.KP.Kadry.KPEKP_RENREDOR.Widok;
using Infra.KP.Konfiguracja;
using Infra.Testy;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Otwarcie / zamknięcie harmonogramów czasu pracy za miesiąc z menu (CntrlMenu.KPEKP_RENREDOR_OtwZamk_Mc): Jan
    /// Kowalski (7) z umową o pracę U1 w komórce K01 na kalendarzu 1 ma otwarty harmonogram marca 2024 (dwa dni).
    /// </summary>
    public class KPKadryMenuHarmonogramyTests : KPBaza
    {
        public KPKadryMenuHarmonogramyTests() : base("KP-EKP-RENREDOR-NOWY")
        {
            Naglowek("XSK", "Komórki organizacyjne", 10);
            foreach (string sql in new[] {
                "insert into KPSlKOrg(SySlow, Kod, Nazwa, NazwaSkr) values ('XSK', 'K01', 'Księgowość', 'Księg')",
                "insert into KPSlKalen(NrKal, NazwaSkr) values (1, 'Podstawowy')",
                "insert into XKOP(SySlow, NrEwid, Nazwisko, Imie1, Imie2) values ('XKP', 7, 'Kowalski', 'Jan', '')",
                "insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, DataUmowyOd) values ('1', 7, 'U1', 'P', '2024-01-01')",
                "insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, Komorka, NzKomorka, Kalendarz, Etat) values (7, '1', 'U1', '2024-01-01', 'U', 'K01', 'Księgowość', 1, '001/001')",
                "insert into KPHarmCzP(TypUmowy, NrEwid, NrUmowy, DataDD, NrKal, GodzNomin, RodzajDnia, Zamkniety) values ('1', 7, 'U1', '2024-03-01', 1, 8, 'R', 0)",
                "insert into KPHarmCzP(TypUmowy, NrEwid, NrUmowy, DataDD, NrKal, GodzNomin, RodzajDnia, Zamkniety) values ('1', 7, 'U1', '2024-03-04', 1, 8, 'R', 0)" })
                baza.PolBezW(sql);
            RejestracjaInstancjiIoC.SetUprawnienia(upr);
        }

        private void OkresSprawozdawczy(string status)
        {
            // Status 'O' or 'Z' for module KP, March 2024, bound as AnsiString sized to the status
            // text.
            baza.PolBezW("insert into KPOkresySprawozdawcze(OkresO, Rok, Mies, SymbolModulu, Status) values (1, 2024, 3, 'KP', @0)", status, System.Data.DbType.AnsiString, status.Length);
        }

        /// <summary>Funkcja menu: warunki marzec 2024, kalendarz 1, potem na oknie osób działanie naOsobach.</summary>
        private void OtwarcieZamkniecie(Action<FrmRenreDorOtwZamkMc> naOsobach)
        {
            // Declared outside try so that finally can dispose it even when the people window
            // never opens, for example for a closed period. Otherwise the timer would keep
            // polling.
            Timer oknoOsob = null;
            try
            {
                KPKadryMenuOkna.Obsluz<FrmWarunkiAkcjiGrupowej>(warunki =>
                {
                    // The conditions window is expected to hold exactly one date picker and one
                    // numeric field among its direct controls.
                    warunki.Controls.OfType<DateTimePicker>().Single().Value = new DateTime(2024, 3, 1);
                    warunki.Controls.OfType<NumericUpDown>().Single().Value = 1;
                    // Armed before accepting, because the people window opens from the accept
                    // path. It is closed after naOsobach, since zamknij defaults to true.
                    oknoOsob = KPKadryMenuOkna.Obsluz(naOsobach, null);
                    ((Button)warunki.AcceptButton).PerformClick();
                }, () => CntrlMenu.DajUchwyt(upr).KPEKP_RENREDOR_OtwZamk_Mc(), false);
            }
            finally
            {
                if (oknoOsob != null)
                    oknoOsob.Dispose();
                IoC.UsunZrodloObiektow("FENLANIX");
            }
        }

        private string Zamkniete()
        {
            // Convert.ToInt32 turns the stored flag into 0 or 1, so both rows join to "0,0" or
            // "1,1".
            return string.Join(",", baza.PolDajDT_DA("select Zamkniety from KPHarmCzP order by DataDD").Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToInt32(r[0]).ToString()));
        }

        [Fact]
        public void OtwarcieZamkniecie_ZMenu_PokazujeOsobyIZamykaHarmonogramMiesiaca()
        {
            OkresSprawozdawczy("O");
            string[] osoby = null;
            OtwarcieZamkniecie(okno =>
            {
                // The last column is the closed flag, which is False for the open March schedule.
                osoby = KPKadryMenuOkna.Wiersze(okno, "dgOsoby", "NrEwid", "XKOPNazwisko", "Komorka", "KPSlKalenNazwaSkr", "KPHarmCzPZamkniety");
                // Calls the private select-all link handler by reflection, with null sender and
                // arguments.
                typeof(FrmRenreDorOtwZamkMc).GetMethod("btnZaznaczWszystko_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(okno, new object[] { null, null });
                // Answers the confirmation box, matched by type name, with Yes. Setting
                // DialogResult on a modal form closes it, hence zamknij is false.
                KPKadryMenuOkna.Obsluz<Form>(pytanie => pytanie.DialogResult = DialogResult.Yes, null, false, f => f.GetType().Name == "MessageBoxForm");
                ((Button)typeof(FrmRenreDorOtwZamkMc).GetField("btnZamknijHarmonogram", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(okno)).PerformClick();
            });
            Assert.Equal(new[] { "7|Kowalski|K01|Podstawowy|False" }, osoby);
            // Both March days are now closed.
            Assert.Equal("1,1", Zamkniete());
        }

        [Fact]
        public void OtwarcieZamkniecie_OkresSprawozdawczyZamkniety_BezOknaOsob()
        {
            OkresSprawozdawczy("Z");
            bool oknoOsob = false;
            // The flag is set only if the people window appears.
            OtwarcieZamkniecie(okno => oknoOsob = true);
            Assert.False(oknoOsob);
            Assert.Contains("Nie można otworzyć / zamknąć harmonogramów dla zamkniętego okresu sprawozdawczego", komunikaty);
            // The closed period leaves both schedule days open.
            Assert.Equal("0,0", Zamkniete());
        }
    }
}
