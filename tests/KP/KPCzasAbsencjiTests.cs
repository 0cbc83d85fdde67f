/*
 * Checks how CntrlAbsencje counts working days and hours of an absence for half-time contract U1
 * of person 7. The constructor seeds an employment change with calendar 1 and etat 001/002, three
 * 8-hour calendar days, a zero-hour Saturday, a 6-hour schedule entry for 6 February and an open
 * contract. KPKalCzasRob should scale calendar hours by the etat, take schedule hours unscaled,
 * and return false when a day has no calendar entry. KPKalCzasUrlop turns hours into leave days by
 * the daily norm in force on each day. It falls back to working days when no limit row exists. The
 * leave test registers factories under an IoC source only for its own duration.
 */
using System;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Kadry.KPZATR.DostepDoDanych;
using Infra.KP.Kadry.KPZATR.Logika;
using Infra.Testy;
using Infra.Testy.ZrodlaObiektow;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Czas roboczy absencji (CntrlAbsencje.KPKalCzasRob): osoba 7 na umowie o pracę U1 na pół etatu (001/002),
    /// kalendarz 1 z 8 godzinami w dni robocze; dzień z harmonogramu ma pierwszeństwo przed kalendarzem.
    /// </summary>
    public class KPCzasAbsencjiTests : KPBaza
    {
        public KPCzasAbsencjiTests() : base()
        {
            // Change type U from 1 January sets calendar 1 and the etat 001/002, which halves
            // calendar hours: 8 h becomes 4 h.
            Wstaw("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, Kalendarz, Etat) values (7, '1', 'U1', @0, 'U', 1, '001/002')", "2024-01-01");
            foreach (string dzien in new[] { "2024-02-05", "2024-02-06", "2024-02-07" })
                Wstaw("insert into KPKalenDaty(NrKal, DataDD, RodzajDnia, GodzNom) values (1, @0, 'R', 8.00)", dzien);
            // 8 and 9 February are left out of the calendar on purpose, so a range that covers
            // them is incomplete.
            Wstaw("insert into KPKalenDaty(NrKal, DataDD, RodzajDnia, GodzNom) values (1, @0, 'S', 0)", "2024-02-10");
            // The schedule gives 6 February 6 h, and that value wins over the calendar's 8 h.
            Wstaw("insert into KPHarmCzP(TypUmowy, NrEwid, NrUmowy, DataDD, NrKal, GodzNomin) values ('1', 7, 'U1', @0, 1, 6.00)", "2024-02-06");
            Wstaw("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, DataUmowyOd) values ('1', 7, 'U1', 'P', @0)", "2024-01-01");
        }

        private void Wstaw(string sql, string data)
        {
            baza.PolBezW(sql, DateTime.Parse(data), System.Data.DbType.DateTime, 4);
        }

        /// <summary>
        /// Adds a 2024 UW limit row for U1 from odDnia with 20 days. normaDob goes into the SQL
        /// text as a literal, so it must use a dot as the decimal sign. Rows differ only by
        /// DataUprawn.
        /// </summary>
        private void Limit(string odDnia, string normaDob)
        {
            Wstaw("insert into KPLimityAbsPrac(NrEwid, Rok, PodstDodat, KodSkl, DataUprawn, LpZapisu, TypUmowy, NrUmowy, NormaDob, LimitDni, LimitGodz) values (7, 2024, 'P', 'UW', @0, 1, '1', 'U1', " + normaDob + ", 20, 0)", odDnia);
        }

        [Fact]
        public void CzasRoboczy_HarmonogramPrzedKalendarzem_KalendarzWgEtatu_BrakDniaKalendarza()
        {
            CntrlAbsencje cntrl = new CntrlAbsencje(upr);
            UmowaIdentyfikator umowa = new UmowaIdentyfikator(7, TypUmowyEnum.UmowaOPrace, "U1");
            DniGodzRobocze wynik;

            // 5 i 7 lutego z kalendarza: 8 h na pół etatu = 4 h; 6 lutego z harmonogramu 6 h, bez przeliczenia etatem.
            Assert.True(cntrl.KPKalCzasRob(new DateTime(2024, 2, 5), new DateTime(2024, 2, 7), umowa, out wynik));
            Assert.Equal(3, wynik.DniRobocze);
            // 4 h on 5 February, 6 h on 6 February and 4 h on 7 February give 14.
            Assert.Equal(14m, wynik.GodzinyRobocze.DecimalHM);

            // Sobota z zerem godzin nie jest dniem roboczym; 8 i 9 lutego kalendarz nie zna: wynik niepełny.
            Assert.False(cntrl.KPKalCzasRob(new DateTime(2024, 2, 7), new DateTime(2024, 2, 10), umowa, out wynik));
            // The partial result still counts what was found: only 7 February, with 4 h.
            Assert.Equal(1, wynik.DniRobocze);
            Assert.Equal(4m, wynik.GodzinyRobocze.DecimalHM);
        }

        [Fact]
        public void DniUrlopu_GodzinyPrzezNormeDobowaUprawnienia_BezLimituDniRobocze()
        {
            TworzaceZrodloObiektow zo = new TworzaceZrodloObiektow();
            zo.RejestrujTyp<IDaneZatrudnienie>(() => new DaneZatrudnienie(baza));
            zo.RejestrujTyp<ICntrlZatrudnienie>(() => new CntrlZatrudnienie(upr));
            // The registration is removed in finally so that later tests do not see it.
            IoC.DodajZrodloObiektow("FENLANIX", zo);
            try
            {
                CntrlAbsencje cntrl = new CntrlAbsencje(upr);
                UmowaIdentyfikator umowa = new UmowaIdentyfikator(7, TypUmowyEnum.UmowaOPrace, "U1");
                DniGodzUrlopowe urlop;

                // Bez limitu z normą: dni urlopu to dni robocze (3), godziny 4 + 6 + 4.
                Assert.True(cntrl.KPKalCzasUrlop(new DateTime(2024, 2, 5), new DateTime(2024, 2, 7), null, umowa, "UW", out urlop));
                Assert.Equal(3m, urlop.DniUrlopowe);
                Assert.Equal(14m, urlop.GodzinyRobocze.DecimalHM);

                // Norma 8:00 od stycznia, 4:00 od 7 lutego: 5-6 lutego 10 h / 8 = 1,25 dnia, 7 lutego 4 h / 4 = 1 dzień.
                Limit("2024-01-01", "8.00");
                // Each day is divided by the norm in force on that day. 5 February: 4/8 = 0.5. 6
                // February: 6/8 = 0.75. 7 February: 4/4 = 1. Together that is 2.25.
                Limit("2024-02-07", "4.00");
                Assert.True(cntrl.KPKalCzasUrlop(new DateTime(2024, 2, 5), new DateTime(2024, 2, 7), null, umowa, "UW", out urlop));
                Assert.Equal(2.25m, urlop.DniUrlopowe);
                // The norm changes only the day count. The hours stay 14.
                Assert.Equal(14m, urlop.GodzinyRobocze.DecimalHM);
            }
            finally
            {
                IoC.UsunZrodloObiektow("FENLANIX");
            }
        }
    }
}
