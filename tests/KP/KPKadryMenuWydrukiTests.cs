/*
 * Tests that report and schedule windows opened from the CntrlMenu handle show the expected data.
 * Each test fills the database and then opens the window through the menu method. Window handlers
 * are registered through KPKadryMenuOkna.Obsluz before the step that opens a window, and they act
 * on the window once it appears. Report tests capture the print preview as text through
 * TekstPodgladu and check rows and totals in it. The constructor creates two persons, 7 in unit
 * K01 and 8 in K02. Each has a contract whose number is built from the person number, and the
 * tests refer to these contracts.
 */
using System;
using System.IO;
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
    /// Wydruki i okna harmonogramów z menu (CntrlMenu KPEKP_RENREDOR): bilans czasu pracy i godzin nadliczbowych za wolne,
    /// plan urlopów wielu osób, warunki szczególne zbiorowo i test lekkiego kontekstu. Jan Kowalski (7) w komórce K01
    /// i Anna Nowak (8) w K02, umowy o pracę podstawowe U7 i U8 od 2024 r. na kalendarzu 1.
    /// </summary>
    public class KPKadryMenuWydrukiTests : KPBaza
    {
        /// <summary>
        /// Creates the two organisational units K01 and K02 before the persons, because Osoba links
        /// each person's history row to a unit code. Hands the permissions object to the container
        /// last.
        /// </summary>
        public KPKadryMenuWydrukiTests() : base("HR-PULPITM-WYDRUKI-POKAZ", "HR-EKP-PLAN-DRUK", "KP-ZUS-OKSZCZ-EDYCJA")
        {
            Naglowek("XSK", "Komórki organizacyjne", 10);
            Wydruki();
            baza.PolBezW("insert into KPSlKOrg(SySlow, Kod, Nazwa, NazwaSkr) values ('XSK', 'K01', 'Księgowość', 'Księg')");
            baza.PolBezW("insert into KPSlKOrg(SySlow, Kod, Nazwa, NazwaSkr) values ('XSK', 'K02', 'Kadry', 'Kadry')");
            Osoba(7, "Kowalski", "Jan", "K01");
            Osoba(8, "Nowak", "Anna", "K02");
            RejestracjaInstancjiIoC.SetUprawnienia(upr);
        }

        private void Osoba(int nrEwid, string nazwisko, string imie, string komorka)
        {
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Status, Nazwisko, Imie1, Imie2) values ('XKP', @0, 'P', @1, @2, '')",
                nrEwid, System.Data.DbType.Int32, 4, nazwisko, System.Data.DbType.String, nazwisko.Length, imie, System.Data.DbType.String, imie.Length);
            baza.PolBezW("insert into KPKOP(SySlow, NrEwid) values ('XKP', @0)", nrEwid, System.Data.DbType.Int32, 4);
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, DataUmowyOd, StatusZatrudn) values ('1', @0, 'U' || @0, 'P', '2024-01-01', 'P')",
                nrEwid, System.Data.DbType.Int32, 4);
            baza.PolBezW("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, Komorka, NzKomorka, StanowPr, Kalendarz, Etat) values (@0, '1', 'U' || @0, '2024-01-01', 'U', @1, @1, 'S01', 1, '001/001')",
                nrEwid, System.Data.DbType.Int32, 4, komorka, System.Data.DbType.AnsiString, komorka.Length);
        }

        /// <summary>Zamknięty bilans marca 2024 umowy osoby (godziny jako H.MM).</summary>
        private void Bilans(int nrEwid, string nominal, string przepracowane, string nadlZaWolne, string wolneZaNadl)
        {
            // The hour values are joined straight into the SQL text, so they must be numeric
            // literals with a dot. "160.30" reaches the report as 160.3. The eight literals line
            // up in order with the eight hour columns after Zamkniety, with zeros for absence, for
            // the two other overtime columns and for paid overtime.
            baza.PolBezW("insert into KPCzPBilans(NrEwid, Rok, Miesiac, PodstDodat, TypUmowy, NrUmowy, OkresR, NrKal, OkresPracyOd, OkresPracyDo, GodzBOOR, GodzBZORNT, GodzBZOR, Zamkniety,"
                + " GodzNomMC, GodzPracyH, GodzAbsencji, GodzNadlZaWolneWnPrac, GodzNadlZaWolneWnZak, GodzNadlZaWolnePrzel, GodzNadlPlatne, GodzWolneZaNadl)"
                + " values (@0, 2024, 3, 'P', '1', 'U' || @0, 1, 1, @1, @2, 0, 0, 0, 1, " + string.Join(", ", nominal, przepracowane, "0", nadlZaWolne, "0, 0, 0", wolneZaNadl) + ")",
                nrEwid, System.Data.DbType.Int32, 4, new DateTime(2024, 3, 1), System.Data.DbType.DateTime, 8, new DateTime(2024, 3, 31), System.Data.DbType.DateTime, 8);
        }

        /// <summary>
        /// Kalendarz wzorcowy 1, jego okres rozliczeniowy 1 to marzec 2024; norma tygodniowa wg 40 godzin to parametr kadrowy
        /// GFMetodaNT ze schematu.
        /// </summary>
        private void NormaTygodniowaIOkresRozliczeniowy()
        {
            // Only the first and the last day of the month get calendar rows, both in period 1,
            // which is enough to set the bounds of the settlement period. The parameter reload
            // then re-reads the HR parameters before any window uses them.
            baza.PolBezW("insert into KPSlKalen(NrKal, Wzor, NazwaSkr) values (1, 1, 'Kalendarz biura')");
            foreach (int dzien in new[] { 1, 31 })
                baza.PolBezW("insert into KPKalenDaty(NrKal, DataDD, RodzajDnia, GodzNom, OkresR) values (1, @0, 'R', 8, 1)", new DateTime(2024, 3, dzien), System.Data.DbType.DateTime, 8);
            Infra.GarmeTor.XKP.Wspolne.Model.ParametryKP.OdswiezParametry();
        }

        /// <summary>
        /// Reads a private instance field by reflection, declared on the object's runtime type. A
        /// missing name makes GetField return null and the call throw. A field of another type
        /// fails the cast.
        /// </summary>
        internal static T Pole<T>(object obiekt, string nazwa)
        {
            return (T)obiekt.GetType().GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obiekt);
        }

        /// <summary>Warunki wydruku bilansu: marzec 2024, kalendarz, na którym okno staje (wzorcowy), wariant podany; zatwierdzenie.</summary>
        private void WarunkiBilansu(FrmWydrukBilansu okno, string wariant)
        {
            // Both pickers get the first of the month, and the expected printouts contain only
            // that month's rows.
            Pole<DateTimePicker>(okno, "dtpOd").Value = new DateTime(2024, 3, 1);
            Pole<DateTimePicker>(okno, "dtpDo").Value = new DateTime(2024, 3, 1);
            Pole<ComboBox>(okno, "cbxWariant").SelectedItem = wariant;
            ((Button)okno.AcceptButton).PerformClick();
        }

        /// <summary>Tekst podglądu FrmWydruk (stand-in C1: strony raportu jako tekst); strona dokumentu jako obraz 96 dpi.</summary>
        internal static Timer TekstPodgladu(Action<string> tekst, Action<System.Drawing.Bitmap> strona = null)
        {
            // Registers a second handler first. It confirms the print settings window with its OK
            // button whenever that window appears, so that window does not block the preview. Its
            // returned timer is not kept.
            KPKadryMenuOkna.Obsluz<Form>(okno => Pole<Button>(okno, "btnOK").PerformClick(), null, false, f => f.GetType().Name == "FrmWyborUstawien");
            return KPKadryMenuOkna.Obsluz<Form>(okno =>
            {
                // The preview document is exported to a temporary file, read back whole and
                // deleted, so the tests compare plain text. Example: the text contains "Razem
                // komórka K01:  168  172  0".
                string plik = Path.GetTempFileName();
                ((C1.C1Preview.C1PrintDocument)Pole<C1.Win.C1Preview.C1PrintPreviewControl>(okno, "pprPreview").Document).ExportText(plik);
                string t = File.ReadAllText(plik);
                File.Delete(plik);
                // Fails every report test whose preview contains the text BŁĄD, before the test's
                // own checks run.
                Assert.DoesNotContain("BŁĄD", t);
                tekst(t);
                // When a page callback is given, page 0 is also rendered as a 96 dpi bitmap. The
                // payslip test measures line thickness from this bitmap.
                strona?.Invoke(((C1.C1Preview.C1PrintDocument)Pole<C1.Win.C1Preview.C1PrintPreviewControl>(okno, "pprPreview").Document).RenderPage(0, 96));
            }, null, true, f => f.GetType().Name == "FrmWydruk" && Pole<C1.Win.C1Preview.C1PrintPreviewControl>(f, "pprPreview").Document != null);
        }

        /// <summary>
        /// Prints the imienne variant of the working time balance grouped by organisational unit.
        /// It checks that person rows and unit totals add up.
        /// </summary>
        [Fact]
        public void BilansCzasuPracy_ZMenu_DrukujeGodzinyOsobISumyKomorekMarca()
        {
            // Person 7 worked 170 of 168 nominal hours with 2 overtime hours for time off. Person
            // 8 worked 160.30 hours, which is 160:30, and had 4 hours off for overtime.
            Bilans(7, "168", "170", "2", "0");
            Bilans(8, "168", "160.30", "0", "4");
            NormaTygodniowaIOkresRozliczeniowy();
            string tekst = null;
            Timer podglad = null;
            try
            {
                KPKadryMenuOkna.Obsluz<FrmWydrukBilansu>(okno =>
                {
                    // The preview handler must exist before WarunkiBilansu clicks accept, because
                    // that click opens the preview window.
                    podglad = TekstPodgladu(t => tekst = t);
                    Pole<ComboBox>(okno, "cbxPoziom").SelectedItem = "WgKomorekOrg";
                    WarunkiBilansu(okno, "Imienny");
                }, () => CntrlMenu.DajUchwyt(upr).HR_WYDRUKI_CZB());
            }
            finally
            {
                // Disposes the preview timer even when the window handling fails. It also removes
                // the object source from the container and reloads the HR parameters, so later
                // tests don't keep state from this run.
                podglad?.Dispose();
                IoC.UsunZrodloObiektow("FENLANIX");
                Infra.GarmeTor.XKP.Wspolne.Model.ParametryKP.OdswiezParametry();
            }
            Assert.Empty(komunikaty);
            // Osoby w swoich komórkach: 168 godzin nominalnych, przepracowane 170 + 2 nadliczbowe za wolne i 160:30.
            Assert.Contains("Zestawienie imienne, wg komórek", tekst);
            Assert.Contains("Kalendarz: Kalendarz biura", tekst);
            // Worked hours for person 7 show as 172, that is 170 worked plus 2 overtime for time
            // off. Unit K01 repeats 168 and 172. K02 shows 160.3. The grand total is 168 + 168 =
            // 336 nominal and 172 + 160.3 = 332.3 worked.
            Assert.Contains("Pracownik: 7 Kowalski Jan\n2024-03  01 - 31  168  172  0", tekst);
            Assert.Contains("\nRazem komórka K01:  168  172  0", tekst);
            Assert.Contains("\nRazem komórka K02:  168  160.3  0", tekst);
            Assert.Contains("\nOgółem:  336  332.3  0", tekst);
        }

        /// <summary>
        /// Uses the same data and conditions as the previous test, but opens the overtime for time
        /// off balance through HR_WYDRUKI_CZBGN.
        /// </summary>
        [Fact]
        public void BilansGodzNadlZaWolne_ZMenu_DrukujeOsobyIBilans()
        {
            Bilans(7, "168", "170", "2", "0");
            Bilans(8, "168", "160.30", "0", "4");
            NormaTygodniowaIOkresRozliczeniowy();
            string tekst = null;
            Timer podglad = null;
            try
            {
                KPKadryMenuOkna.Obsluz<FrmWydrukBilansu>(okno =>
                {
                    podglad = TekstPodgladu(t => tekst = t);
                    Pole<ComboBox>(okno, "cbxPoziom").SelectedItem = "WgKomorekOrg";
                    WarunkiBilansu(okno, "Imienny");
                }, () => CntrlMenu.DajUchwyt(upr).HR_WYDRUKI_CZBGN());
            }
            finally
            {
                podglad?.Dispose();
                IoC.UsunZrodloObiektow("FENLANIX");
                Infra.GarmeTor.XKP.Wspolne.Model.ParametryKP.OdswiezParametry();
            }
            // For person 8 the last column is 0 - 4 = -4. Person 7's 2 hours appear in the first
            // column only, and the balance stays 0 because nothing is transferred and no time off
            // was taken.
            Assert.Empty(komunikaty);
            // Osoby z godzinami nadliczbowymi za wolne w swoich komórkach; bilans to godziny przełożone minus wolne za nadliczbowe.
            Assert.Contains("7  Kowalski Jan  2024-03  1 - Zamkn.  2  0  0  0\nRazem komórka K01:  2  0  0  0\n8  Nowak Anna  2024-03  1 - Zamkn.  0  0  4  -4\n"
                + "Razem komórka K02:  0  0  4  -4\nOgółem:  2  0  4  -4\n", tekst);
        }

        /// <summary>
        /// Prints the leave plan of all persons for the whole year. Each person's leave is listed
        /// under that person's header.
        /// </summary>
        [Fact]
        public void PlanUrlopowWszystkich_ZMenu_DrukujeUrlopyDwochOsob()
        {
            // Inserts one leave period per person through the domain class. The periods are 1–14
            // July under U7 and 5–9 August under U8.
            new Infra.KP.Dziedzinowa.KPPlanUrlopu(7, 'P', new DateTime(2024, 7, 1), new DateTime(2024, 7, 14), "UW", '1', "U7", null, "JAN", null).Dopisz();
            new Infra.KP.Dziedzinowa.KPPlanUrlopu(8, 'P', new DateTime(2024, 8, 5), new DateTime(2024, 8, 9), "UW", '1', "U8", null, "JAN", null).Dopisz();
            string tekst = null;
            Timer podglad = null;
            try
            {
                KPKadryMenuOkna.Obsluz<FrmPlanUrlopuWieluParametry>(okno =>
                {
                    Pole<DateTimePicker>(okno, "dtpOd").Value = new DateTime(2024, 1, 1);
                    Pole<DateTimePicker>(okno, "dtpDo").Value = new DateTime(2024, 12, 1);
                    podglad = TekstPodgladu(t => tekst = t);
                    ((Button)okno.AcceptButton).PerformClick();
                }, () => CntrlMenu.DajUchwyt(upr).KPEKP_PlanUrlopu_ALL_Druk(), false);
            }
            finally { podglad?.Dispose(); }
            Assert.Empty(komunikaty);
            // Builds an expected row from month, first day and last day. The unit name is chosen
            // by month, July for person 7 in K01 and August for person 8 in K02. The dates use the
            // current culture's short format, so the expected text follows the machine's settings.
            Func<int, int, int, string> wiersz = (mies, od, @do) => new DateTime(2024, mies, od).ToString("MM/yyyy") + "  " + (mies == 7 ? "Księgowość" : "Kadry") + "  UW  "
                + new DateTime(2024, mies, od).ToShortDateString() + " - " + new DateTime(2024, mies, @do).ToShortDateString() + "  NIE\n";
            // Urlopy każdej osoby pod nagłówkiem z jej numerem i nazwiskiem.
            Assert.Contains("7  Kowalski Jan\n" + wiersz(7, 1, 14) + "8  Nowak Anna\n" + wiersz(8, 5, 9), tekst);
        }

        /// <summary>
        /// Runs the collective special conditions calculation for March. It expects one period per
        /// person on position S01.
        /// </summary>
        [Fact]
        public void WarunkiSzczegolneZbiorowe_ZMenu_ZapisujeOkresyStanowiska()
        {
            // Stanowisko S01 (obu osób) w warunkach szczególnych W1 (słownik 211) od 2024 r., metoda 'S'.
            baza.PolBezW("insert into KPSlRozne(SymbSlow, Kod, Nazwa, Opis, KodZus) values ('211', 'W1', 'Praca w hucie', 'Praca w hucie', '01')");
            // Links position S01 to special condition W1 from the given day. Both persons hold
            // S01, so both qualify.
            baza.PolBezW("insert into KPSlWarSzczeg_StanowSl(SymbSlow, Kod, SySlow, KodStPr, OdDnia, MetodaObliczDni) values ('211', 'W1', 'XSS', 'S01', '2024-01-01', 'S')");
            baza.PolBezW("insert into KPSlKlZal(KodKlucza, NazwaSkr) values ('ABS', 'Absencje odliczane')");
            // Aktualne naliczenie miesięczne statystyki zatrudnienia za marzec 2024 (202403): obie osoby cały miesiąc na S01.
            baza.PolBezW("insert into KPStArchS(SySlow, LpNaliczenia, RokStanu, McStanu, Oper, DataCzas) values ('XKP', 202403, 2024, 3, 'JAN', @0)", DateTime.Now, System.Data.DbType.DateTime, 8);
            // Adds one employment statistics row per person for calculation 202403, on S01 for 31
            // days. The calculation reads the positions from these rows.
            foreach (int nrEwid in new[] { 7, 8 })
                baza.PolBezW("insert into KPStZatrS(SySlow, LpNaliczenia, NrEwid, NrUmowy, TypUmowy, DataZmiany, StatusZatrudn, StanowPr, PodstDodat, DniEtatoPrac) values ('XKP', 202403, @0, 'U' || @0, '1', '2024-03-01', 'P', 'S01', 'P', 31)",
                    nrEwid, System.Data.DbType.Int32, 4);
            string komunikat = null;
            try
            {
                KPKadryMenuOkna.Obsluz<FrmKPKOPWarunkiSzczegolneZbiorowe>(okno =>
                {
                    Pole<DateTimePicker>(okno, "dtpMiesiac").Value = new DateTime(2024, 3, 1);
                    Pole<ComboBox>(okno, "cbxKlucz").SelectedIndex = 0;
                    // The message box handler is registered before Wylicz is clicked. It copies
                    // the private msgbox_text field, and the text is then compared with the count
                    // of saved periods.
                    KPKadryMenuOkna.Obsluz<Form>(m => komunikat = Pole<string>(m, "msgbox_text"), null, true, f => f.GetType().Name == "MessageBoxForm");
                    okno.Controls.OfType<Button>().Single(b => b.Text == "&Wylicz").PerformClick();
                }, () => CntrlMenu.DajUchwyt(upr).KPKOP_WarunkiSzczegolne_Zbiorowe_Start());
            }
            finally { IoC.UsunZrodloObiektow("FENLANIX"); }
            Assert.Empty(komunikaty);
            Assert.Equal("Zapisano okresów pracy w warunkach szczególnych: 2.", komunikat);
            // Each saved period is joined as number, from, to, position, condition and ZUS code.
            // The rows are ordered by person number, so 7 comes before 8. KodZUS 01 comes from the
            // W1 dictionary row.
            Assert.Equal(new[] { "7|2024-03-01|2024-03-31|S01|W1|01", "8|2024-03-01|2024-03-31|S01|W1|01" },
                baza.PolDajDT_DA("select NrEwid, OdDnia, DoDnia, KodStPr, KodWarSzczeg, KodZUS from KPKOPWarunkiSzczegolne order by NrEwid").Rows.Cast<System.Data.DataRow>()
                    .Select(r => string.Join("|", r[0], ((DateTime)r[1]).ToString("yyyy-MM-dd"), ((DateTime)r[2]).ToString("yyyy-MM-dd"), r[3], r[4], r[5])).ToArray());
        }

        /// <summary>
        /// Opens the TestKontekst window of CntrlMenu and reads the NrEwid and Nazwisko columns of
        /// its person grid.
        /// </summary>
        [Fact]
        public void TestKontekst_ZMenu_OknoWyboruOsob()
        {
            // The rows are sorted before the comparison, so the check doesn't depend on the grid's
            // order.
            string[] wiersze = WierszeOkna<Infra.KP.Wspolne.Widok.FrmWyborOsobTest>(typeof(CntrlMenu), "TestKontekst", "gridOknoWyboruKP", "NrEwid", "Nazwisko");
            Assert.Equal(new[] { "7|Kowalski", "8|Nowak" }, wiersze.OrderBy(w => w).ToArray());
        }
    }
}
