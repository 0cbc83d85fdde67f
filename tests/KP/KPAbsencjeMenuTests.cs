/*
 * Checks the absence summary opened from the HR print menu, both as a window grid and as printed
 * text. The constructor stores one employee with a contract, an organisational unit and two
 * absence codes, then writes three absences in the current month, one of them cancelled. It
 * registers the data and shared-logic objects under the name FENLANIX; each test removes that
 * registration in its finally block. The expected rows and totals leave out the cancelled absence.
 */
using System;
using Infra.KP.Kadry.KPEKP.DostepDoDanych;
using Infra.KP.Kadry.KPEKP_ABSENC;
using Infra.KP.Wspolne.Logika;
using Infra.Testy;
using Infra.Testy.ZrodlaObiektow;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Zestawienie absencji za okres z menu (CntrlMenu.HR_WYDRUKI_ABSENCJE): Jan Kowalski (7) z umową o pracę U1 ma
    /// w bieżącym miesiącu dwie absencje i jedną anulowaną; usługi "FENLANIX" jak w RejestracjaInstancjiIoC.
    /// </summary>
    public class KPAbsencjeMenuTests : KPBaza
    {
        /// <summary>
        /// Dates are counted from the first of the current month, so the absences fall in the month
        /// the summary shows on any run date.
        /// </summary>
        private readonly DateTime poczatek = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

        /// <summary>
        /// Passes the two print-menu rights to the base class.
        /// </summary>
        public KPAbsencjeMenuTests() : base("HR-PULPITM-WYDRUKI", "HR-PULPITM-WYDRUKI-POKAZ")
        {
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Nazwisko, Imie1, Imie2) values ('XKP', 7, 'Kowalski', 'Jan', '')");
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, DataUmowyOd, StatusZatrudn) values ('1', 7, 'U1', 'P', '2020-01-01', 'P')");
            baza.PolBezW("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, Komorka, NzKomorka, Kalendarz, Etat) values (7, '1', 'U1', '2020-01-01', 'U', 'K01', 'Księgowość', 1, '001/001')");
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, TypSkPl) values ('UW', 'XSP', 'Urlop wypoczynkowy', 'URL')");
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, TypSkPl) values ('CH', 'XSP', 'Choroba', 'CHO')");
            // Days 1–2 leave, day 5 sickness, days 8–9 leave with Anulowanie 1.
            Absencja(1, "UW", 1, 2, 0);
            Absencja(2, "CH", 5, 5, 0);
            Absencja(3, "UW", 8, 9, 1);
            // The factories build their objects on this test's database and rights.
            TworzaceZrodloObiektow zo = new TworzaceZrodloObiektow();
            zo.RejestrujTyp<IDaneAbsencje>(() => new DaneAbsencje(baza));
            zo.RejestrujTyp<IDaneHarmonogramy>(() => new DaneHarmonogramy(baza));
            zo.RejestrujTyp<ICntrlKPWspolne>(() => new CntrlKPWspolne(upr));
            IoC.DodajZrodloObiektow("FENLANIX", zo);
        }

        private void Absencja(int nr, string kod, int odDnia, int doDnia, int anulowana)
        {
            // Day numbers count from 1: odDnia 5 stores poczatek plus 4 days.
            baza.PolBezW("insert into KPAbsenc(TypUmowy, NrEwid, NrAbsencji, NrUmowy, PodstDodat, KodAbsencji, DataOd, DataDo, Godzinowa, WyPrywatne, Anulowanie, TrybUdzielenia) values ('1', 7, @0, 'U1', 'P', @1, @2, @3, 0, 0, @4, 'Z')",
                nr, System.Data.DbType.Int32, 4, kod, System.Data.DbType.AnsiString, kod.Length,
                poczatek.AddDays(odDnia - 1), System.Data.DbType.DateTime, 4, poczatek.AddDays(doDnia - 1), System.Data.DbType.DateTime, 4,
                anulowana, System.Data.DbType.Int32, 4);
        }

        [Fact]
        public void ZestawienieAbsencji_OknoZMenu_PokazujeAbsencjeMiesiacaBezAnulowanych()
        {
            try
            {
                // Reads grid dg of FrmWydrukAbsencji, opened through
                // CntrlMenu.HR_WYDRUKI_ABSENCJE, joining the listed columns.
                string[] wiersze = WierszeOkna<FrmWydrukAbsencji>(typeof(CntrlMenu), "HR_WYDRUKI_ABSENCJE", "dg",
                    "NazwiskoImiona", "KodAbsencji", "NazwaAbsencji", "LiczbaDniKal", "Komorka");
                // Days 1–2 count as 2 calendar days and day 5 as 1; the cancelled days 8–9 are
                // missing.
                Assert.Equal(new[] { "Kowalski Jan|UW|Urlop wypoczynkowy|2|K01", "Kowalski Jan|CH|Choroba|1|K01" }, wiersze);
            }
            finally
            {
                IoC.UsunZrodloObiektow("FENLANIX");
            }
        }

        [Fact]
        public void ZestawienieAbsencji_Drukuj_WydrukAbsencjiDwochOsobZSumami()
        {
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Nazwisko, Imie1, Imie2) values ('XKP', 8, 'Nowak', 'Anna', '')");
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, DataUmowyOd, StatusZatrudn) values ('1', 8, 'U1', 'P', '2020-01-01', 'P')");
            baza.PolBezW("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, Komorka, NzKomorka, Kalendarz, Etat) values (8, '1', 'U1', '2020-01-01', 'U', 'K02', 'Kadry', 1, '001/001')");
            // Nowak's sickness runs from poczatek+9 to poczatek+11, that is days 10–12, 3 calendar
            // days.
            baza.PolBezW("insert into KPAbsenc(TypUmowy, NrEwid, NrAbsencji, NrUmowy, PodstDodat, KodAbsencji, DataOd, DataDo, Godzinowa, WyPrywatne, Anulowanie, TrybUdzielenia) values ('1', 8, 4, 'U1', 'P', 'CH', @0, @1, 0, 0, 0, 'Z')",
                poczatek.AddDays(9), System.Data.DbType.DateTime, 4, poczatek.AddDays(11), System.Data.DbType.DateTime, 4);
            Wydruki();
            string tekst = null;
            System.Windows.Forms.Timer podglad = null;
            try
            {
                // While the summary window is open, handlers for the person-selection window and
                // for the preview text are set up before btnDrukuj is clicked.
                KPKadryMenuOkna.Obsluz<FrmWydrukAbsencji>(okno =>
                {
                    KPKadryMenuOkna.Obsluz<FrmWyborOsobAbs>(wybor => ((System.Windows.Forms.Button)wybor.AcceptButton).PerformClick(), null, false);
                    podglad = KPKadryMenuWydrukiTests.TekstPodgladu(t => tekst = t);
                    ((System.Windows.Forms.Button)okno.Controls.Find("btnDrukuj", true)[0]).PerformClick();
                }, () => CntrlMenu.DajUchwyt(upr).HR_WYDRUKI_ABSENCJE());
            }
            finally
            {
                // podglad stays null if the summary window never appeared.
                podglad?.Dispose();
                IoC.UsunZrodloObiektow("FENLANIX");
            }
            Assert.Empty(komunikaty);
            // dzien(10) gives the date poczatek+9 as yyyy-MM-dd.
            Func<int, string> dzien = d => poczatek.AddDays(d - 1).ToString("yyyy-MM-dd");
            Assert.Contains("Nr ewid.  Nazwisko i imiona  Kod  Nazwa absencji  Od dnia  Do dnia  Dni kal.  Dni rob.  Godz. rob.", tekst);
            Assert.Contains("7  Kowalski Jan  UW  Urlop wypoczynkowy  " + dzien(1) + "  " + dzien(2) + "  2  ", tekst);
            Assert.Contains("7  Kowalski Jan  CH  Choroba  " + dzien(5) + "  " + dzien(5) + "  1  ", tekst);
            // Kowalski: 2 + 1 = 3 days, without the cancelled absence.
            Assert.Contains("Razem Kowalski Jan:  3  ", tekst);
            Assert.Contains("8  Nowak Anna  CH  Choroba  " + dzien(10) + "  " + dzien(12) + "  3  ", tekst);
            Assert.Contains("Razem Nowak Anna:  3  ", tekst);
            // Overall total 3 + 3 = 6 days.
            Assert.Contains("Ogółem:  6  ", tekst);
        }
    }
}
