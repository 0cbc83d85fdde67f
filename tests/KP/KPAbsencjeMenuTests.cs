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
        private readonly DateTime poczatek = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

        public KPAbsencjeMenuTests() : base("HR-PULPITM-WYDRUKI", "HR-PULPITM-WYDRUKI-POKAZ")
        {
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Nazwisko, Imie1, Imie2) values ('XKP', 7, 'Kowalski', 'Jan', '')");
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, DataUmowyOd, StatusZatrudn) values ('1', 7, 'U1', 'P', '2020-01-01', 'P')");
            baza.PolBezW("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, Komorka, NzKomorka, Kalendarz, Etat) values (7, '1', 'U1', '2020-01-01', 'U', 'K01', 'Księgowość', 1, '001/001')");
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, TypSkPl) values ('UW', 'XSP', 'Urlop wypoczynkowy', 'URL')");
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, TypSkPl) values ('CH', 'XSP', 'Choroba', 'CHO')");
            Absencja(1, "UW", 1, 2, 0);
            Absencja(2, "CH", 5, 5, 0);
            Absencja(3, "UW", 8, 9, 1);
            TworzaceZrodloObiektow zo = new TworzaceZrodloObiektow();
            zo.RejestrujTyp<IDaneAbsencje>(() => new DaneAbsencje(baza));
            zo.RejestrujTyp<IDaneHarmonogramy>(() => new DaneHarmonogramy(baza));
            zo.RejestrujTyp<ICntrlKPWspolne>(() => new CntrlKPWspolne(upr));
            IoC.DodajZrodloObiektow("FENLANIX", zo);
        }

        private void Absencja(int nr, string kod, int odDnia, int doDnia, int anulowana)
        {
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
                string[] wiersze = WierszeOkna<FrmWydrukAbsencji>(typeof(CntrlMenu), "HR_WYDRUKI_ABSENCJE", "dg",
                    "NazwiskoImiona", "KodAbsencji", "NazwaAbsencji", "LiczbaDniKal", "Komorka");
                Assert.Equal(new[] { "Kowalski Jan|UW|Urlop wypoczynkowy|2|K01", "Kowalski Jan|CH|Choroba|1|K01" }, wiersze);
            }
            finally
            {
                IoC.UsunZrodloObiektow("FENLANIX");
            }
        }
    }
}
