/*
 * Exercises payroll component dictionaries, limit tables, allocation keys, the document dictionary
 * and numbering groups. Each test calls Przygotuj, which builds a database from four schema
 * scripts and inserts the Wiersze rows. It then logs in with a wildcard permission, prepares both
 * assemblies and sets the company period to period 1. The controllers are driven as menu functions
 * would drive them: through DajUchwyt, then the calls their windows make. Tests after the rules
 * marker call static and entity helpers directly.
 */
using System;
using System.Data;
using System.Linq;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKPSlowniki;
using Infra.Tests.Bazy;
using Xunit;

namespace Infra.Tests.GarmeTor.SkladnikiPlacowe
{
    /// <summary>
    /// Słownik składników płac i to, co na nim wisi (typy składników, tabele limitów, klucze zaliczenia),
    /// słownik dokumentów i grupy numeracji: zadania menu jak je woła Infra.exe (DajUchwyt, potem to,
    /// co robi okno), na bazie zastępczej; potem reguły.
    /// </summary>
    public class SkladnikiPlacoweTests
    {
        /// <summary>
        /// Seed rows that the counts below rely on. There are four components, two in dictionary A
        /// and two in S, and limit table 1 has monthly rows on two change dates. Table 2 has two
        /// yearly brackets, PDOF points at table 2, there are numbering groups FV and PZ, and one
        /// document uses FV.
        /// </summary>
        private static readonly string[] Wiersze =
        {
            "insert into XOkresy(OkresO, DataOd, DataDo, Opis, OperOtw, DataOtw, Oper, DataCzas) values (1, '2025-01-01', '2025-12-31', 'Rok 2025', 'JAN', '2025-01-01', 'JAN', '2025-01-01')",
            "insert into KPSlTypSkPl(SySlowSkPl, TypSkPl, NazwaSkr, ZaliczacSwieta, NrTablicyKP) values ('A', 'W', 'Urlop wypoczynkowy', 0, 0)",
            "insert into KPSlTypSkPl(SySlowSkPl, TypSkPl, NazwaSkr, ZaliczacSwieta, NrTablicyKP) values ('S', 'U', 'Wynagrodzenie z umowy', 0, 1)",
            "insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, TypSkPl, KolejnoscOblicz, NrTablicyKP) values ('UW', 'A', 'Urlop wypoczynkowy', 'W', 10, 0)",
            "insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, TypSkPl, KolejnoscOblicz, NrTablicyKP) values ('CH', 'A', 'Zwolnienie lekarskie', 'C', 11, 0)",
            "insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, TypSkPl, KolejnoscOblicz, NrTablicyKP) values ('ZAS', 'S', 'Płaca zasadnicza', 'U', 1, 0)",
            "insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, TypSkPl, KolejnoscOblicz, NrTablicyKP) values ('PREM', 'S', 'Premia', 'P', 2, 1)",
            "insert into KPLimityNaglowki(NrTablicyKP, NazwaSkr, CzyProgresja) values (1, 'Limit premii', 0)",
            "insert into KPLimityNaglowki(NrTablicyKP, NazwaSkr, CzyProgresja) values (2, 'Skala podatkowa', 1)",
            "insert into KPLimityMc(NrTablicyKP, DataZmiany, Lp, CzyPrzedzial, Stopa, MinMc, MaxMc) values (1, '2025-01-01', 1, 0, 0, 0, 1500)",
            "insert into KPLimityMc(NrTablicyKP, DataZmiany, Lp, CzyPrzedzial, Stopa, MinMc, MaxMc) values (1, '2025-07-01', 1, 0, 0, 0, 2000)",
            "insert into KPLimityRok(NrTablicyKP, DataZmiany, Lp, CzyPrzedzial, Stopa, MinRok, MaxRok) values (2, '2025-01-01 00:00:00.000', 1, 1, 12, 0, 120000)",
            "insert into KPLimityRok(NrTablicyKP, DataZmiany, Lp, CzyPrzedzial, Stopa, MinRok, MaxRok) values (2, '2025-01-01 00:00:00.000', 2, 1, 32, 120000, 99999999)",
            "insert into KPSlKlZal(KodKlucza, NazwaSkr, Prywatny, NrTablicyKP) values ('PDOF', 'Podstawa podatku', 0, 2)",
            "insert into KPOpisKlZal(KodKlucza, KodSkl) values ('PDOF', 'ZAS')",
            "insert into XGrNrDok(OkresO, SyGrNr, NrTyp, NrAuto, NrCykl, NrDlug, NrNr, NrRok, NrMies, NrFunkcja, NrCiag, Opis, Aktywny) values (1, 'FV', 'A', 1, 'R', 4, 1, 2, 0, 0, 0, 'Faktury', 1)",
            "insert into XGrNrDok(OkresO, SyGrNr, NrTyp, NrAuto, NrCykl, NrDlug, NrNr, NrRok, NrMies, NrFunkcja, NrCiag, Opis, Aktywny) values (1, 'PZ', 'N', 1, 'M', 5, 1, 3, 2, 0, 0, 'Przyjęcia', 1)",
            "insert into XSDok(OkresO, SyDok, SymbolModulu, SyGrNr, NaDok, Aktywny) values (1, 'FVS', 'FAKT', 'FV', 'Faktura VAT', 1)",
        };

        private static Uprawnienia Przygotuj()
        {
            DostepBd baza = BazaTestowa.Nowa("012_Infra/schema.sql", "010_Wydruki/schema.sql", "014_InfraGarmeTor/schema.sql", "002_InfraNEM/schema.sql");
            foreach (string w in Wiersze)
                baza.PolBezW(w);
            Uprawnienia upr = BazaTestowa.Zaloguj(baza, "JAN", "*-*-*");
            BazaTestowa.Przygotuj(typeof(Infra.GarmeTor.XOkresy).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(CtrlXSlSkPl).Assembly, upr);
            // This is a static field, so every test overwrites it with period 1 of its own
            // database.
            CntrlXOkresy.okresFirmy = Infra.GarmeTor.XOkresy.DajXOkres(1);
            return upr;
        }

        [Fact]
        public void SlownikSkladnikowPlac_WczytujeSzukaZapisujeIUsuwa()
        {
            Uprawnienia upr = Przygotuj();
            CtrlXSlSkPl ctrl = CtrlXSlSkPl.DajUchwyt(upr);
            ctrl.WczytanieDanychKPSKLPLDataSet();

            Assert.Equal(4, ctrl.SKLPLDataSet.XSlSkPl.Count);
            Assert.Equal("Urlop wypoczynkowy", ctrl.WyszukajAbsencje("UW").nazwaSkr);
            Assert.Null(ctrl.WyszukajAbsencje("ZAS"));
            // Only UW has type W in dictionary A; ZAS lives in dictionary S, so the absence search
            // returns null for it.
            Assert.Equal(new[] { "UW" }, ctrl.WyszukajWgTypu(TypySkladnikowPlac.SlownikA.UrlopWypoczynkowy).Select(r => (string)r["KodSkl"]).ToArray());

            // A new component is made by loading ZAS and changing its code and name; the save is
            // expected to stamp the operator from the login.
            XSlSkPl nowy = XSlSkPl.DajObiekt("ZAS");
            nowy.kodSkl = "DOD";
            nowy.nazwaSkr = "Dodatek stażowy";
            Assert.True(ctrl.ZapisanieDanychDoBazy(nowy));
            Assert.True(XSlSkPl.CzyIstnieje("DOD"));
            Assert.Equal("JAN", XSlSkPl.DajObiekt("DOD").oper);

            // The dataset is reloaded so that it holds the new row before the delete; afterwards
            // the count is back to the four seeded components.
            ctrl.OdswiezenieDanychKPSKLPLDataSet();
            Assert.True(ctrl.UsuniecieZapisu(XSlSkPl.DajObiekt("DOD"), null));
            Assert.False(XSlSkPl.CzyIstnieje("DOD"));
            Assert.Equal(4, ctrl.SKLPLDataSet.XSlSkPl.Count);
        }

        [Fact]
        public void TypySkladnikow_WczytaneZLimitemTablicy()
        {
            Uprawnienia upr = Przygotuj();
            CtrlKPSlTypSkPl ctrl = CtrlKPSlTypSkPl.DajUchwyt(upr);
            // Okno z menu; typy nie mają daty ważności (DBNull w polu daty) - okno i tak się buduje.
            int wierszy = -1;
            // wierszy stays -1 until the handler runs, which also ends the wait loop below.
            System.Windows.Forms.Timer zegar = new System.Windows.Forms.Timer { Interval = 50 };
            // The window opens modally, so the row count is read from the timer while the window
            // is shown, and closing the window lets the call return.
            zegar.Tick += (s, e) =>
            {
                SlTypSkPl okno = System.Windows.Forms.Application.OpenForms.OfType<SlTypSkPl>().FirstOrDefault(f => f.Visible);
                if (okno == null)
                    return;
                zegar.Stop();
                wierszy = ctrl.SKLPLDataSet.KPSlTypSkPl.Count;
                okno.Close();
            };
            zegar.Start();
            ctrl.WywolanieSlTypSkPlPelnaObsluga();
            // This covers the case where the call returns before the timer has fired, with up to
            // 100 rounds of 20 ms; the Stop after it leaves no timer running into later tests.
            for (int i = 0; i < 100 && wierszy < 0; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            zegar.Stop();
            Assert.Equal(2, wierszy);

            var typU = ctrl.SKLPLDataSet.KPSlTypSkPl.Cast<KPSKLPLDataSet.KPSlTypSkPlRow>().Single(r => r.TypSkPl == "U");
            // _SymbolOpis joins the type and the name with a space. Type U uses table 1, which has
            // rows in KPLimityMc only, so it has a monthly limit but no yearly one.
            Assert.Equal("U Wynagrodzenie z umowy", typU._SymbolOpis);
            Assert.True(typU._LimitMC);
            Assert.False(typU._LimitROK);
        }

        [Fact]
        public void TabeleLimitow_NaglowkiMiesieczneIRoczne()
        {
            Uprawnienia upr = Przygotuj();
            CtrlKPLimity ctrl = CtrlKPLimity.DajUchwyt(upr);
            ctrl.WczytanieDanychKPLIMITYDataSet();

            var naglowki = ctrl.KPSlLimityDataSet.KPLimityNaglowki.Cast<KPSKLPLDataSet.KPLimityNaglowkiRow>().ToDictionary(r => (int)r.NrTablicyKP);
            // Table 1 has only monthly rows and table 2 only yearly rows; the two change dates of
            // table 1 give two rows.
            Assert.True(naglowki[1]._Miesieczne);
            Assert.False(naglowki[1]._Roczne);
            Assert.True(naglowki[2]._Roczne);
            Assert.Equal(2, ctrl.KPSlLimityDataSet.KPLimityMcDataZmiany.Count);
        }

        [Fact]
        public void KluczeZaliczenia_ZNazwaTablicyIOpisem()
        {
            Uprawnienia upr = Przygotuj();
            CtrlKPKlZal ctrl = CtrlKPKlZal.DajUchwyt(upr);
            ctrl.WczytanieDanychKPSKLPLDataSet(true);

            var klucz = ctrl.KPSklPlDataSet.KPSlKlZal.Cast<KPSKLPLDataSet.KPSlKlZalRow>().Single();
            // PDOF points at table 2, so its name comes from that header and its limit is yearly;
            // its single description row names ZAS.
            Assert.Equal("Skala podatkowa", klucz._NazwaTablicyKP);
            Assert.True(klucz._LimitROK);
            Assert.Equal("Płaca zasadnicza", ctrl.KPSklPlDataSet.KPOpisKlZal.Cast<KPSKLPLDataSet.KPOpisKlZalRow>().Single()._NazwaSkladnika);
        }

        [Fact]
        public void SlownikDokumentowIGrupyNumeracji_WierszeOkresu()
        {
            Uprawnienia upr = Przygotuj();
            DSXSDokMod dok = DocumentDictionaryController.DajUchwyt(upr).GetData(new DSXSDokMod(), 1);
            Assert.Equal("FV", dok.XSDok.Single().SyGrNr);

            CntrlXGrNrDok grupy = CntrlXGrNrDok.DajUchwyt(upr);
            DSXGrNrDokMod ds = grupy.GetData(new DSXGrNrDokMod());
            Assert.Equal(new[] { "FV", "PZ" }, ds.XGrNrDok.Select(r => r.SyGrNr).OrderBy(s => s).ToArray());
            // NrCykl 'R' of group FV is expected to be shown as "Roczna".
            Assert.Equal("Roczna", ds.XGrNrDok.Single(r => r.SyGrNr == "FV").NrCyklOpis);
        }

        // ---- reguły ----

        [Fact]
        public void TypSkladnika_FiltrSlownikaIMaskiTypu()
        {
            // The expression form compares with '='; a type without a mask gives only the
            // dictionary condition.
            Assert.Equal("(SySlowSkPl = 'S') and (TypSkPl = 'U')", XSlSkPl.FiltrTypSkPl_EXPMP(TypySkladnikowPlac.SlownikS.Umowa));
            Assert.Equal("(SySlowSkPl = 'A')", XSlSkPl.FiltrTypSkPl_EXPMP(TypySkladnikowPlac.SlownikA.Absencja));
            // The SQL form uses LIKE with a trailing % and splits the mask on '|' into OR-ed
            // terms, so "W|GW" becomes two LIKE terms.
            Assert.Equal("(SySlowSkPl LIKE 'A%') and (TypSkPl LIKE 'W%' OR TypSkPl LIKE 'GW%')",
                XSlSkPl.FiltrTypSkPl_SQL(new TypSkladnikaPlacy("A", "W|GW"), ""));
            // każde odwołanie daje nowy obiekt: zmiana maski u wołającego nie psuje typu systemowego
            TypySkladnikowPlac.SlownikA.Chorobowe.MaskaTypu = "X";
            Assert.Equal("C", TypySkladnikowPlac.SlownikA.Chorobowe.MaskaTypu);
        }

        [Fact]
        public void TypSkladnika_SkladnikiUmowyZBazy()
        {
            Przygotuj();
            // Only ZAS has type U in dictionary S; PREM has type P.
            Assert.Equal(new[] { "ZAS" }, XSlSkPl.DajSkladnikiPlacODanymTypie(TypySkladnikowPlac.SlownikS.Umowa));
            // The symbols are trimmed and sorted, so neither padding nor the database's row order
            // affects the check.
            Assert.Equal(new[] { "CH", "UW" }, XSlSkPl.DajSkladniki(TypySkladnikowPlac.SlownikA.Absencja).Select(s => s.Symbol.Trim()).OrderBy(s => s).ToArray());
        }

        /// <summary>e-ZLA: opieka nad dzieckiem to składnik z kodem ZUS 312; ten sam wiek i pokrewieństwo u innego składnika się nie liczą.</summary>
        [Fact]
        public void AbsencjaZLA_SkladnikZKodemZus312()
        {
            DostepBd baza = Przygotuj().DajDostepBd();
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, TypSkPl, KolejnoscOblicz, NrTablicyKP, KodZusP) values ('OP', 'A', 'Opieka nad dzieckiem', 'O', 12, 0, '312')");
            // CH and OP get the same relationship code and the same 0 and 14 values, so only the
            // ZUS code 312 on OP can decide the lookup.
            new XSlSkPlAbs("CH", null, '1', 0, 14, null, null, null).Dopisz();
            new XSlSkPlAbs("OP", null, '1', 0, 14, null, null, null).Dopisz();
            Assert.Equal("OP", XSlSkPlAbs.DajObiektPokrewienstwoWiek('1', 10).kodSkl);
        }

        [Fact]
        public void Limity_WartoscZNajnowszejZmianyDoDaty()
        {
            Przygotuj();
            // Table 1 has maxima of 1500 and then 2000 from the second change. The day before that
            // change reads 1500 and the change date itself reads 2000, so the latest change not
            // after the date wins.
            Assert.Equal(1500m, KPLimityMc.DajObiektNajstarszyDoDaty(1, new DateTime(2025, 6, 30), 1).maxMc);
            Assert.Equal(2000m, KPLimityMc.DajObiektNajstarszyDoDaty(1, new DateTime(2025, 7, 1), 1).maxMc);
            // Both brackets of table 2 share one change date and come back in Lp order with rates
            // 12 and 32; a date without change rows gives null.
            Assert.Equal(new[] { 12m, 32m }, KPLimityRok.DajObiektyDataZmiany(2, new DateTime(2025, 1, 1)).Select(p => p.stopa).ToArray());
            Assert.Null(KPLimityRok.DajObiektyDataZmiany(2, new DateTime(2024, 1, 1)));
        }

        [Fact]
        public void LimitMiesieczny_ZmianaZachowujeKategorie()
        {
            Przygotuj().DajDostepBd().PolBezW("insert into KPLimityMc(NrTablicyKP, DataZmiany, Lp, CzyPrzedzial, Kateg, Stopa, MinMc, MaxMc) values (1, '2025-03-01 00:00:00.000', 2, 0, 'A', 0, 0, 900)");
            KPLimityMc limit = KPLimityMc.DajObiektNajstarszyDoDaty(1, new DateTime(2025, 3, 1), "A");
            limit.maxMc = 950m;
            limit.Modyfikuj();
            // The row is read again by Lp 2 rather than by category, so the check shows that
            // Modyfikuj changed the maximum to 950 and kept category A.
            limit = KPLimityMc.DajObiektNajstarszyDoDaty(1, new DateTime(2025, 3, 1), 2);
            Assert.Equal(950m, limit.maxMc);
            Assert.Equal("A", limit.kateg);
        }

        [Fact]
        public void GrupaNumeracji_UzywanaGdyMaDokument()
        {
            Uprawnienia upr = Przygotuj();
            DocumentDictionaryController dok = DocumentDictionaryController.DajUchwyt(upr);
            CntrlXGrNrDok grupy = CntrlXGrNrDok.DajUchwyt(upr);

            // FV is used by document FVS and PZ by none, and both controllers are expected to
            // agree on this.
            Assert.True(dok.CzyGrupaNumeracjiUzywana(1, "FV"));
            Assert.False(dok.CzyGrupaNumeracjiUzywana(1, "PZ"));
            Assert.True(grupy.CzyGrupaMaDokumentu(NumberingGroupDocument.Find(1, "FV")));
            Assert.False(grupy.CzyGrupaMaDokumentu(NumberingGroupDocument.Find(1, "PZ")));
            // An unknown type symbol gives an empty description.
            Assert.Equal("", grupy.DajOpisTypu("?"));
        }
    }
}
