/*
 * Tests the windows that assign employment contracts to cost accounts and positions, and the
 * windows that assign them to org-structure segments, each opened through its controller method.
 * The fixture has three employees with contracts U7, U8 and U9 from 2024-01-01. Only 7 has a cost
 * assignment and segment group G1, and 9's contract ends on 30 June 2024. KPKadryMenuOkna, also
 * used by the other test classes, polls Application.OpenForms every 50 ms with a WinForms Timer
 * and runs a handler once on the first matching visible form. It collects handler exceptions and
 * rethrows the first one after the menu function returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.KP.Kadry.KPZATR_Stkosz;
using Infra.KP.Kadry.KPZATR_XSlowSO;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Przydział umów o pracę do kont i stanowisk kosztów (CntrlKPZATR_StKosz) i do segmentu struktury organizacyjnej
    /// (CntrlKPZATR_XSlowSO) z menu: Jan Kowalski (7) ma konto kosztów od 1 lutego 2024 i grupę G1 segmentu SO1,
    /// Anna Nowak (8) nie ma przydziałów, umowa Piotra Wiśniewskiego (9) skończyła się 30 czerwca 2024.
    /// </summary>
    public class KPKadryMenuPrzydzialyTests : KPBaza
    {
        public KPKadryMenuPrzydzialyTests() : base("KP-ZATR-KOSZTY", "KP-ZATR-KOSZTY-DRUKUJ", "KP-ZATR-SLOWSO")
        {
            Naglowek("XSK", "Komórki organizacyjne", 10);
            Naglowek("SO1", "Grupy zatrudnienia", 10);
            baza.PolBezW("insert into XSlowSO(SySlow, OkresO, Kod, NazwaSkr) values ('SO1', 1, 'G1', 'Administracja')");
            // 'U7' matches the contract number Osoba builds for employee 7.
            baza.PolBezW("insert into KPKUPiCSlowSO(OkresO, NrEwid, TypUmowy, NrUmowy, SySlow, DataZmiany, Kod, PodstDodat) values (1, 7, '1', 'U7', 'SO1', '2024-02-01', 'G1', 'P')");
            Osoba(7, "Kowalski", "Jan", null);
            Osoba(8, "Nowak", "Anna", null);
            Osoba(9, "Wiśniewski", "Piotr", "2024-06-30");
            baza.PolBezW("insert into XStanKosz(OkresO, SyStan, NaStan) values (1, 'S1', 'Administracja')");
            // SyZak, SyStan and the position name combine in the grid as "Z1/S1 - Administracja".
            baza.PolBezW("insert into KPKUPiCStKosz(NrEwid, TypUmowy, NrUmowy, OkresO, DataZmiany, KontoKosztow, SyZak, SyStan) values (7, '1', 'U7', 1, '2024-02-01', '501-01', 'Z1', 'S1')");
        }

        private void Osoba(int nrEwid, string nazwisko, string imie, string koniec)
        {
            // DbType.String is Unicode, which covers the 'ś' in Wiśniewski.
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Nazwisko, Imie1, Imie2) values ('XKP', @0, @1, @2, '')",
                nrEwid, System.Data.DbType.Int32, 4, nazwisko, System.Data.DbType.String, nazwisko.Length, imie, System.Data.DbType.String, imie.Length);
            // The contract number is built in SQL from the id, so 9 gives 'U9'. A null end date is
            // sent as DBNull.Value.
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, KodUmowy, DataUmowyOd, DataZakoncz) values ('1', @0, 'U' || @0, 'P', 'UP1', '2024-01-01', @1)",
                nrEwid, System.Data.DbType.Int32, 4, (object)koniec ?? DBNull.Value, System.Data.DbType.AnsiString, 10);
            // Every contract is placed in unit K01 on position S01.
            baza.PolBezW("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, Komorka, StanowPr) values (@0, '1', 'U' || @0, '2024-01-01', 'U', 'K01', 'S01')",
                nrEwid, System.Data.DbType.Int32, 4);
        }

        private string[] Przydzialy(string metoda)
        {
            return WierszeOkna<FrmKPZATR_StKosz>(typeof(CntrlKPZATR_StKosz), metoda, "dg", "NrEwid", "ImieNazwisko", "KontoKosztow", "KodNazwaStan", "Komorka");
        }

        [Fact]
        public void StanowiskaKosztow_Wszystkie_PokazujeUmowyZPrzydzialemIBez()
        {
            // Employees 8 and 9 have no assignment, so their account and position fields are
            // empty.
            Assert.Equal(new[] { "7|Kowalski Jan|501-01|Z1/S1 - Administracja|K01", "8|Nowak Anna|||K01", "9|Wiśniewski Piotr|||K01" },
                Przydzialy("PokazSlownikWszystkie"));
        }

        [Fact]
        public void StanowiskaKosztow_KomuBrak_TylkoUmowyBezPrzydzialu()
        {
            Assert.Equal(new[] { "8|Nowak Anna|||K01", "9|Wiśniewski Piotr|||K01" }, Przydzialy("PokazSlownikBrakujace"));
        }

        [Fact]
        public void StanowiskaKosztow_Wydruk_StanNaDzisBezUmowZakonczonych()
        {
            // Wydruk zaczyna od dziś, więc okres firmy musi sięgać dnia dzisiejszego (inaczej data skacze między granicami).
            Infra.GarmeTor.CntrlXOkresy.okresFirmy.dataDo = DateTime.Today.AddYears(1);
            // Piotr's contract ended on 30 June 2024, so it drops out of the list as of today.
            Assert.Equal(new[] { "7|Kowalski Jan|501-01|Z1/S1 - Administracja|K01", "8|Nowak Anna|||K01" },
                Przydzialy("PokazSlownikWszystkiwWydruk"));
        }

        [Fact]
        public void StanowiskaKosztow_Drukuj_WydrukListyOsobZKolumnami()
        {
            Wydruki();
            string tekst = null;
            // Declared outside try so that finally can dispose the preview timer whether or not
            // printing succeeded.
            Timer podglad = null;
            try
            {
                KPKadryMenuOkna.Obsluz<FrmKPZATR_StKosz>(okno =>
                {
                    // Armed before Drukuj so it is waiting when the preview opens, and it captures
                    // the preview text into tekst.
                    podglad = KPKadryMenuWydrukiTests.TekstPodgladu(t => tekst = t);
                    KPKadryMenuWydrukiTests.Pole<InfraForm5Buttons>(okno, "infraForm5Buttons1").BtnDrukuj.PerformClick();
                }, () => CntrlKPZATR_StKosz.DajUchwyt(upr).PokazSlownikWszystkie());
            }
            finally { podglad?.Dispose(); }
            // Printing must not raise any message.
            Assert.Empty(komunikaty);
            Assert.Contains("Nr ewid.  Kod umowy  Data umowy  Nazwisko i imię  Konto kosztów  Kod i nazwa stanowiska kosztów", tekst);
            // The printed row also shows fields not present in the grid: the assignment date
            // 2024-02-01 and position S01.
            Assert.Contains("7  UP1  2024-01-01  Kowalski Jan  501-01  Z1/S1 - Administracja  2024-02-01  K01  S01", tekst);
            Assert.Contains("8  UP1  2024-01-01  Nowak Anna", tekst);
        }

        /// <summary>Okno przydziału z menu: najpierw wybór segmentu struktury (SO1, kategoria 'S'), potem lista umów.</summary>
        private string[] Segmenty(Action<CntrlKPZATR_XSlowSO> funkcja)
        {
            // Category 'S' puts SO1 among the segments offered by the selection window.
            baza.PolBezW("update XNagObEw set Kategoria = 'S' where SySlow = 'SO1'");
            string[] wiersze = null;
            // Accepts the selection window without changes, relying on SO1 being the chosen
            // segment. Passing false leaves closing to the accept click.
            KPKadryMenuOkna.Obsluz<Infra.GarmeTor.FrmXNagObEwWyborSySlow>(okno => ((Button)okno.AcceptButton).PerformClick(), null, false);
            KPKadryMenuOkna.Obsluz<FrmKPZATR_XSlowSO>(okno => wiersze = KPKadryMenuOkna.Wiersze(okno, "dg", "NrEwid", "ImieNazwisko", "KodSO", "NazwaSkrSO", "Komorka"),
                () => funkcja(CntrlKPZATR_XSlowSO.DajUchwyt(upr)));
            return wiersze;
        }

        [Fact]
        public void Segmenty_Wszystkie_IWydruk_PokazujaUmowyTrwajaceZGrupaIBez()
        {
            // Piotr's ended contract is absent from both lists.
            string[] oczekiwane = { "7|Kowalski Jan|G1|Administracja|K01", "8|Nowak Anna|||K01" };
            Assert.Equal(oczekiwane, Segmenty(c => c.PokazSlownikWszystkie()));
            Assert.Equal(oczekiwane, Segmenty(c => c.PokazSlownikWszystkieWydruk()));
        }

        [Fact]
        public void Segmenty_KomuBrak_TylkoUmowyBezGrupy()
        {
            // Only Anna Nowak lacks a segment group among the running contracts.
            Assert.Equal(new[] { "8|Nowak Anna|||K01" }, Segmenty(c => c.PokazSlownikBrakujace()));
        }
    }

    /// <summary>
    /// Okna funkcji menu w testach: czeka na pokazane okno typu T, wykonuje na nim działanie i (domyślnie) je zamyka;
    /// gdy podano funkcję, uruchamia ją (okna modalne) i zgłasza błąd działania; bez funkcji zwraca zegar oczekujący
    /// na okno (okno otwierane przez inne okno).
    /// </summary>
    internal static class KPKadryMenuOkna
    {
        /// <summary>
        /// Shared by all calls. It is cleared just before a function runs, so it collects errors
        /// from every handler that fires during that run, nested handlers included.
        /// </summary>
        private static readonly List<Exception> bledy = new List<Exception>();

        public static Timer Obsluz<T>(Action<T> naOknie, Action funkcja, bool zamknij = true, Func<T, bool> ktore = null) where T : Form
        {
            // A WinForms Timer ticks on the UI thread only while a message loop runs, here the
            // modal loop started by funkcja.
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                // Takes the first visible match. ktore narrows the search when T is broad, such as
                // Form.
                T okno = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (ktore == null || ktore(f)));
                if (okno == null)
                    return;
                // Stopped and disposed before the handler, so the handler runs once even if it
                // opens a modal window that keeps pumping ticks.
                zegar.Stop();
                zegar.Dispose();
                try { naOknie(okno); }
                catch (Exception ex)
                {
                    // The error is only recorded here and is rethrown after funkcja returns.
                    bledy.Add(ex);
                    // Wyjątek z okna modalnego, które to okno otworzyło, zostawia je na Mono wyłączone: takie się nie zamyka.
                    okno.Enabled = true;
                }
                // The handler may already have closed or disposed the form.
                if (zamknij && !okno.IsDisposed && okno.Visible)
                    okno.Close();
            };
            zegar.Start();
            // Without a function, the running timer is returned and the caller must dispose it.
            if (funkcja == null)
                return zegar;
            bledy.Clear();
            funkcja();
            // Stops polling if the expected window never appeared during the run.
            zegar.Dispose();
            if (bledy.Count > 0)
                throw new InvalidOperationException("Błąd w oknie", bledy[0]);
            return zegar;
        }

        public static string[] Wiersze(Form okno, string siatka, params string[] kolumny)
        {
            InfraFlexGrid grid = (InfraFlexGrid)okno.Controls.Find(siatka, true).Single();
            List<string> wiersze = new List<string>();
            // Starting at Rows.Fixed skips the header rows. Values are joined with '|' using
            // invariant culture, and a null cell becomes empty, e.g. "8|Nowak Anna|||K01".
            for (int r = grid.Rows.Fixed; r < grid.Rows.Count; r++)
                wiersze.Add(string.Join("|", kolumny.Select(k => Convert.ToString(grid[r, k], System.Globalization.CultureInfo.InvariantCulture))));
            return wiersze.ToArray();
        }
    }
}
