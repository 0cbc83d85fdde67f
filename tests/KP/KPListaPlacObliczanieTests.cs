using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.KP.Dziedzinowa;
using Infra.KP.ListaPlac;
using Infra.KP.ListaPlac.Rejestr;
using Infra.KP.Slowniki;
using Infra.Tests.Bazy;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Obliczanie listy płac tak, jak robi to przycisk "Obliczanie" rejestru (CntrlListaPlac.KPLPEtap21, dla każdej
    /// osoby KPLPOblicz_NrEwid): składki ZUS pracownika z tytułu ubezpieczenia (stopy z tablic limitów, algorytm 2),
    /// zaliczka podatku (stopa z progów rocznych, algorytm 10) i netto X1N z kluczy 0000002/0000003; do tego reguły
    /// limitu rocznego podstawy (algorytm 14) i zaokrągleń.
    /// </summary>
    public class KPListaPlacObliczanieTests : KPBaza
    {
        private readonly CntrlListaPlac cntrl;

        public KPListaPlacObliczanieTests() : base("KP-LP-WZORCE", "KP-REJLP-UP", "XX-SLOW-TABKURSOWWALUT")
        {
            cntrl = CntrlListaPlac.DajUchwyt(upr);
            // Składniki: brutto B01, koszty K01 (odliczenie, ze znakiem minus jak składki z klucza potrąceń 0000003 w sumie
            // klucza ODL), kwota zmniejszająca M01, stopy ZUS pracownika UE/UR/UC (tablice 11-13),
            // stopa podatku PS (tablica progów 1), składki ZE/ZR/ZC, zaliczka P01.
            Skladnik("B01", "O", 1, 0, null, 0.01m, 0, "A");
            Skladnik("K01", "O", 1, 0, null, 0.01m, 0, null);
            Skladnik("M01", "O", 1, 0, null, 0.01m, 0, null);
            Skladnik("UE", "OE", 1, 0, null, 0.01m, 11, null);
            Skladnik("UR", "OR", 1, 0, null, 0.01m, 12, null);
            Skladnik("UC", "OC", 1, 0, null, 0.01m, 13, null);
            Skladnik("PS", "S", 1, 0, null, 0.01m, 1, null);
            Skladnik("ZE", "Z", 2, 1, null, 0.01m, 0, null);
            Skladnik("ZR", "Z", 2, 1, null, 0.01m, 0, null);
            Skladnik("ZC", "Z", 2, 1, null, 0.01m, 0, null);
            Skladnik("P01", "P", 3, 1, "M", 1m, 0, null);
            foreach (var k in new[] { "0000002 B01", "0000003 ZE", "0000003 ZR", "0000003 ZC", "0000003 P01", "ODL ZE", "ODL ZR", "ODL ZC", "ODL K01", "ZMN M01", "PZS B01" })
                baza.PolBezW("insert into KPOpisKlZal(KodKlucza, KodSkl) values (@0, @1)", k.Split(' ')[0], DbType.AnsiString, 7, k.Split(' ')[1], DbType.AnsiString, 3);
            foreach (var k in new[] { "0000002", "0000003", "ODL", "ZMN", "PZS" })
                baza.PolBezW("insert into KPSlKlZal(KodKlucza, NazwaSkr, NrTablicyKP) values (@0, @0, 0)", k, DbType.AnsiString, 7);
            foreach (string sql in new[] {
                "insert into XFirmaCechy(OkresO, SySlow, SyPodm, SyWaluty, Aktywny) values (1, 'XFC', 'F1', 'PLN', 1)",
                "insert into KPSlRodzPrzy(KodPrzych, Nazwa, RejestrLP, TypKUP, TypPodatku, KodSklKUP, KodSklPodatku) values ('A', 'Umowa o pracę', 'P', 'S', 'Z', 'K01', 'P01')",
                // Stopy składek pracownika: emerytalna 9,76%, rentowa 1,5%, chorobowa 2,45%.
                "insert into KPLimityNaglowki(NrTablicyKP, NazwaSkr, Kalendarzowo, RazyEtat, CzyKategorie, CzyProgresja) select n, 'Stopa', 0, 0, 0, 0 from (select 11 n union select 12 union select 13) x",
                "insert into KPLimityMc(NrTablicyKP, DataZmiany, Lp, CzyPrzedzial, Stopa, MinMc, MaxMc) values (11, '2020-01-01', 1, 0, 0, 9.76, 0)",
                "insert into KPLimityMc(NrTablicyKP, DataZmiany, Lp, CzyPrzedzial, Stopa, MinMc, MaxMc) values (12, '2020-01-01', 1, 0, 0, 1.50, 0)",
                "insert into KPLimityMc(NrTablicyKP, DataZmiany, Lp, CzyPrzedzial, Stopa, MinMc, MaxMc) values (13, '2020-01-01', 1, 0, 0, 2.45, 0)",
                // Progi podatku: 12% od 0, 32% od 120000; limit roczny podstawy emerytalno-rentowej (tablica 14) 234720.
                "insert into KPLimityRok(NrTablicyKP, DataZmiany, Lp, CzyPrzedzial, Stopa, MinRok, MaxRok) values (1, '2022-01-01', 1, 1, 12, 0, 120000)",
                "insert into KPLimityRok(NrTablicyKP, DataZmiany, Lp, CzyPrzedzial, Stopa, MinRok, MaxRok) values (1, '2022-01-01', 2, 1, 32, 120000, 0)",
                "insert into KPLimityRok(NrTablicyKP, DataZmiany, Lp, CzyPrzedzial, Stopa, MinRok, MaxRok) values (14, '2024-01-01', 1, 1, 0, 0, 234720)",
                // Tytuł ubezpieczenia 011000: składki E, R, C obowiązkowe dla ubezpieczonego, ich stopy w UE/UR/UC.
                "insert into KPSlTypSkPl(SySlowSkPl, TypSkPl, NazwaSkr) select 'U', t, n from (select 'OE' t, 'emerytalna' n union select 'OR', 'rentowa' union select 'OC', 'chorobowa') x",
                "insert into KPSlSklZUS(KodUbZUS, StatusUb, TypSkladki, DataZmiany, ObowPlatnik, ObowUbezp) select '011000', '1', t, '2020-01-01', 'N', 'T' from (select 'OE' t union select 'OR' union select 'OC') x",
                "insert into KPSlTytUZUSDef(KodUbZUS, TypSkladki, OdDnia, KodProcSklUbezp, KluczPodstawy) values ('011000', 'OE', '2020-01-01', 'UE', 'PZS')",
                "insert into KPSlTytUZUSDef(KodUbZUS, TypSkladki, OdDnia, KodProcSklUbezp, KluczPodstawy) values ('011000', 'OR', '2020-01-01', 'UR', 'PZS')",
                "insert into KPSlTytUZUSDef(KodUbZUS, TypSkladki, OdDnia, KodProcSklUbezp, KluczPodstawy) values ('011000', 'OC', '2020-01-01', 'UC', 'PZS')",
                // Algorytmy: składka = stopa * suma B01 na liście / 100; zaliczka = 12% dochodu (przychód A minus ODL,
                // do pełnych złotych) minus ZMN.
                "insert into KPSlAlgorytm(NrAlgorytmu, NazwaAlgorytmu) select n, 'Algorytm ' || n from (select 2 n union select 10 union select 14) x",
                "insert into KPAlgorytmy(IdAlgorytmu, KodSkladn, SysWynagr, KodSklPodstawy, NrAlgorytmu, Wart_Par1, Wart_Par2, WagaWyrazenie, SposobSumowania, KontrolujWynik, SklPodstawyJestMnoznikiem, Aktywny) select i, k, '', p, 2, 'B01', '', '', 'B', 0, 1, 1 from (select 1 i, 'ZE' k, 'UE' p union select 2, 'ZR', 'UR' union select 3, 'ZC', 'UC') x",
                "insert into KPAlgorytmy(IdAlgorytmu, KodSkladn, SysWynagr, KodSklPodstawy, NrAlgorytmu, Wart_Par1, Wart_Par2, Wart_Par3, Wart_Par4, Wart_Par5, Wart_Par6, Wart_Par7, Wart_Par8, WagaWyrazenie, KontrolujWynik, SklPodstawyJestMnoznikiem, Aktywny) "
                    + "values (4, 'P01', '', 'PS', 10, 'A', '', '', 'ODL', 'ZMN', '', '', '0', '', 0, 0, 1)",
                "insert into KPWyplatyRejestr(OkresO, RejestrLP, RokObrach, McObrach, NrListy, Wzorzec, TytulListy, TerminWyp, DataWyplaty, Etap, SyWaluty) values (1, 'P', 2024, 1, 1, '', 'Płace styczeń', 10, '2024-01-31', '10', 'PLN')" })
                baza.PolBezW(sql);
        }

        private void Skladnik(string kod, string typ, int kolejnosc, int kolejnoscPotrac, string metodaZaokr, decimal dokladnosc, int nrTablicy, string kodPrzych)
        {
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, RodzajMiaryEw, TypSkPl, SyWaluty, KolejnoscOblicz, KolejnoscPotrac, MetodaZaokr, Dokladnosc, NrTablicyKP, KodPrzych) "
                + "values (@0, 'SKP', @0, 'W', @1, 'PLN', @2, @3, @4, @5, @6, @7)",
                kod, DbType.AnsiString, kod.Length, typ, DbType.AnsiString, typ.Length, kolejnosc, DbType.Int16, 2, kolejnoscPotrac, DbType.Int16, 2,
                (object)metodaZaokr ?? DBNull.Value, DbType.AnsiString, 1, dokladnosc, DbType.Currency, 8, nrTablicy, DbType.Int16, 2,
                (object)kodPrzych ?? DBNull.Value, DbType.AnsiString, 10);
        }

        /// <summary>Pracownik z umową o pracę U1 (pełny etat), ubezpieczeniem 011000 i osobą na liście 2024/01 nr 1.</summary>
        private void Pracownik(int nrEwid, string nazwisko, decimal brutto, decimal koszty, decimal kwotaZmn)
        {
            Umowa(nrEwid, nazwisko);
            baza.PolBezW("insert into KPWyplatyOsoby(OkresO, RejestrLP, RokObrach, McObrach, NrListy, NrEwid, NrUmowyWyplaty, TypUmowy, PodsDodat, Etap) values (1, 'P', 2024, 1, 1, @0, 'U1', '1', 'P', '10')",
                nrEwid, DbType.Int32, 4);
            Wprowadz(nrEwid, "B01", brutto);
            Wprowadz(nrEwid, "K01", koszty);
            Wprowadz(nrEwid, "M01", kwotaZmn);
        }

        private void Umowa(int nrEwid, string nazwisko)
        {
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Nazwisko, Imie1, Imie2, Plec, DataUrodz) values ('XKP', @0, @1, 'Jan', '', 'M', '1980-05-01')",
                nrEwid, DbType.Int32, 4, nazwisko, DbType.AnsiString, nazwisko.Length);
            foreach (string sql in new[] {
                "insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, KodUmowy, DataUmowyOd, StatusZatrudn) values ('1', @0, 'U1', 'P', 'UP', '2020-01-01', 'P')",
                "insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, Komorka, SysWynagr, MiejsceWypl, Kalendarz, Etat) values (@0, '1', 'U1', '2020-01-01', 'U', 'K01', 'W01', '01', 1, '001/001')",
                "insert into KPKUPiCUZUS(TypUmowy, NrEwid, NrUmowy, KodUbZUS, OkresOd, StatusUb, UbPodstDodat, UbezpieczPrzerwa) values ('1', @0, 'U1', '011000', '2020-01-01', '1', 'P', '0')" })
                baza.PolBezW(sql, nrEwid, DbType.Int32, 4);
        }

        private int id;

        private void Wprowadz(int nrEwid, string kod, decimal wartosc)
        {
            baza.PolBezW("insert into KPWyplatySkladniki(OkresO, RejestrLP, RokObrach, McObrach, NrListy, IdPozycjiLP, NrEwid, NrUmowyWyplaty, TypUmowy, NrUmowy, PodstDodat, KodSkPl, OpisPzycji, "
                + "WartoscLP, RokNalezny, McNalezny, KwartalNalezny, SyWaluty, KursDoWalutyBilansowej, WartoscBilansowa, KursDoWalutyLP, WartoscWalutyLP, SymbDokPlac, NrDokumZrodlo, PochodzenieEtap, "
                + "KolejnoscObliczania, KolejnoscPotracania, IloscDniPracy, DniRobAbsencji, GodzRobAbsencji, IndeksK) "
                + "values (1, 'P', 2024, 1, 1, @0, @1, 'U1', '1', 'U1', 'P', @2, '', @3, 2024, 1, 0, 'PLN', 1, @3, 1, @3, '', '', '10', 1, 0, 0, 0, 0, 0)",
                ++id, DbType.Int32, 4, nrEwid, DbType.Int32, 4, kod, DbType.AnsiString, kod.Length, wartosc, DbType.Currency, 8);
        }

        private decimal Wartosc(int nrEwid, string kod)
        {
            DataTable t = baza.PolDajDT_DA("select WartoscLP from KPWyplatySkladniki where NrEwid=@0 and KodSkPl=@1", nrEwid, DbType.Int32, 4, kod, DbType.AnsiString, kod.Length);
            Assert.True(t.Rows.Count == 1, kod + " osoby " + nrEwid + ": " + t.Rows.Count + " pozycji; raport: " + Raport());
            return Convert.ToDecimal(t.Rows[0][0]);
        }

        private string Raport()
        {
            return string.Join(" | ", baza.PolDajDT_DA("select Komentarz from KPWyplatyRaport").Rows.Cast<DataRow>().Select(r => Convert.ToString(r[0])))
                + " | " + string.Join(" | ", komunikaty);
        }

        /// <summary>Zamyka okna komunikatów (MessageBox) pokazane w czasie obliczeń i zbiera ich treść.</summary>
        private Timer ZamykajOkna(List<string> teksty)
        {
            Timer zegar = new Timer { Interval = 100 };
            zegar.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(o => o.Visible).ToArray())
                {
                    teksty.Add(f.Text + ": " + string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
                    f.Close();
                }
            };
            zegar.Start();
            return zegar;
        }

        [Fact]
        public void Obliczanie_DwochPracownikow_SkladkiZaliczkaINetto()
        {
            Pracownik(1, "Kowalski", 6000m, -250m, 300m);
            Pracownik(2, "Nowak", 4000m, -250m, 300m);
            List<string> okna = new List<string>();
            Timer zegar = ZamykajOkna(okna);
            cntrl.KPLPEtap21('P', 1, 2024, 1, 1, null, null);
            zegar.Dispose();
            Assert.True(okna.Count == 0, string.Join(" | ", okna) + " | " + Raport());

            // Kowalski: składki 9,76% + 1,5% + 2,45% od 6000 = 585,60 + 90,00 + 147,00 = 822,60;
            // zaliczka 12% z round(6000 - 822,60 - 250) = 12% z 4927 = 591,24 - 300 = 291,24 -> 291; netto 6000 - 822,60 - 291.
            Assert.Equal(new[] { 9.76m, 1.50m, 2.45m, 12m }, new[] { "UE", "UR", "UC", "PS" }.Select(k => Wartosc(1, k)).ToArray());
            Assert.Equal(new[] { 585.60m, 90.00m, 147.00m, 291m, 4886.40m }, new[] { "ZE", "ZR", "ZC", "P01", "X1N" }.Select(k => Wartosc(1, k)).ToArray());
            // Nowak: 390,40 + 60,00 + 98,00 = 548,40; 12% z round(4000 - 548,40 - 250) = 12% z 3202 = 384,24 - 300 = 84,24 -> 84;
            // netto 4000 - 548,40 - 84 = 3367,60.
            Assert.Equal(new[] { 390.40m, 60.00m, 98.00m, 84m, 3367.60m }, new[] { "ZE", "ZR", "ZC", "P01", "X1N" }.Select(k => Wartosc(2, k)).ToArray());
            Assert.Contains("Obliczenia zakończone.", komunikaty);
        }

        /// <summary>
        /// Kursy walut listy przed obliczaniem (KPLP_PobierzKursyWalut): brutto Kowalskiego w euro, reszta w złotych;
        /// użytkownik przyjmuje proponowaną datę kursów (dzień przed wypłatą, 30.01.2024) i kurs średni NBP z tabeli:
        /// kurs euro zapisany dla listy z tą datą.
        /// </summary>
        [Fact]
        public void KursyWalut_ProponowanaDataKursow_KursEuroZapisanyDlaListy()
        {
            Pracownik(1, "Kowalski", 1000m, -250m, 300m);
            baza.PolBezW("update KPWyplatySkladniki set SyWaluty = 'EUR' where KodSkPl = 'B01'");
            baza.PolBezW("insert into XWykazWalut(SyWaluty, NaWaluty, JePrzelicz, Aktywny) values ('EUR', 'Euro', 1, 1)");
            new Infra.GarmeTor.XTabKursowBanki(1, "NBP", '2', "", "Narodowy Bank Polski", null, "", ' ', "", "JAN", DateTime.Now, "JAN", DateTime.Now).Dopisz();
            new Infra.GarmeTor.XTabKursowWalut(1, "NBP", "EUR", new DateTime(2024, 1, 30), null, "1", 0, 0, 4.3m, 'U', "JAN", DateTime.Now, "JAN", DateTime.Now).Dopisz();
            List<Form> wybrane = new List<Form>();
            Timer zegar = new Timer { Interval = 100 };
            zegar.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(o => o.Visible).ToArray())
                    if (f is Infra.KP.ListaPlac.Generowanie.PodajDateKursow)
                        ((Button)f.AcceptButton).PerformClick();
                    else if (f is Infra.GarmeTor.FrmXTabKursowWalut && !wybrane.Contains(f))
                    {
                        // OK na kursie, który okno pokazuje (po wczytaniu w Shown); okno, którego OK nie zamknęło, jest zamykane.
                        wybrane.Add(f);
                        f.BeginInvoke(new Action(() => f.GetType().GetMethod("btnOK_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                            .Invoke(f, new object[] { null, EventArgs.Empty })));
                    }
                    else
                        f.Close();
            };
            zegar.Start();
            DateTime? data = cntrl.KPLP_PobierzKursyWalut('P', 1, 2024, 1, 1, null);
            zegar.Dispose();
            Assert.NotEqual(DateTime.MinValue, data);
            Assert.Equal(new[] { "EUR|4.3|2024-01-30" }, baza.PolDajDT_DA("select SyWaluty, KursDoWalutyBilansowej, DataKursu from KPWyplatyKursyWalut").Rows.Cast<DataRow>()
                .Select(r => r[0] + "|" + Convert.ToDecimal(r[1]).ToString("0.####", System.Globalization.CultureInfo.InvariantCulture) + "|" + Convert.ToDateTime(r[2]).ToString("yyyy-MM-dd")).ToArray());
            Assert.Empty(komunikaty);
        }

        /// <summary>
        /// PPK w obliczaniu (KPLPEtap10_PPK): uczestnik aktywny (rejestracja zgłoszona) dostaje stopy S0PPK1/S0PPK2 z tablic
        /// 24/25, z których algorytmy 2 bazy liczą wpłaty S3PPK1/S3PPK2 od B01; wpłata pracodawcy jest przychodem A (podatek),
        /// wpłata pracownika potrąceniem (klucz 0000003). Nowak nie jest uczestnikiem: bez pozycji PPK, kwoty jak wyżej.
        /// </summary>
        [Fact]
        public void Obliczanie_UczestnikPPK_WplatyPodstawoweIPrzychodZWplatyPracodawcy()
        {
            Skladnik("S0PPK1", "S", 1, 0, null, 0.01m, 0, null);
            Skladnik("S0PPK2", "S", 1, 0, null, 0.01m, 0, null);
            Skladnik("S3PPK1", "Z", 2, 0, null, 0.01m, 0, "A");
            Skladnik("S3PPK2", "Z", 2, 1, null, 0.01m, 0, null);
            foreach (string sql in new[] {
                "insert into KPOpisKlZal(KodKlucza, KodSkl) values ('0000003', 'S3PPK2')",
                // Stopy: pracodawcy 1,5% (24), pracownika 2% (25); tablica 26 (próg obniżonej wpłaty) tylko sprawdzana.
                "insert into KPLimityMc(NrTablicyKP, DataZmiany, Lp, CzyPrzedzial, Stopa, MinMc, MaxMc) select n, '2020-01-01', 1, 0, 0, 0, m from (select 24 n, 1.5 m union select 25, 2.0 union select 26, 5090.40) x",
                "insert into KPAlgorytmy(IdAlgorytmu, KodSkladn, SysWynagr, KodSklPodstawy, NrAlgorytmu, Wart_Par1, Wart_Par2, WagaWyrazenie, SposobSumowania, KontrolujWynik, SklPodstawyJestMnoznikiem, Aktywny) select i, k, '', p, 2, 'B01', '', '', 'B', 0, 1, 1 from (select 5 i, 'S3PPK1' k, 'S0PPK1' p union select 6, 'S3PPK2', 'S0PPK2') x" })
                baza.PolBezW(sql);
            new Infra.KP.PPK.XFirmaCechyPPK { idPPK = "PKO", nazwaPPK = "Fundusz PKO", nrUmowyPPK = "U/1", aktywny = true, dataUruchomienia = new DateTime(2023, 1, 1) }.Dopisz();
            Pracownik(1, "Kowalski", 6000m, -250m, 300m);
            Pracownik(2, "Nowak", 4000m, -250m, 300m);
            Infra.KP.PPK.KPKOP_PPK wpis = new Infra.KP.PPK.CntrlPPK(upr).StworzKPKOP_PPKRejestracja(1, "PKO", new DateTime(2023, 12, 1));
            wpis.zgloszono = true;
            wpis.Dopisz();
            List<string> okna = new List<string>();
            Timer zegar = ZamykajOkna(okna);
            cntrl.KPLPEtap21('P', 1, 2024, 1, 1, null, null);
            zegar.Dispose();
            Assert.True(okna.Count == 0, string.Join(" | ", okna) + " | " + Raport());

            // Kowalski: 1,5% i 2% od 6000 = 90,00 i 120,00; zaliczka 12% z round(6000 + 90 - 822,60 - 250) = 12% z 5017
            // = 602,04 - 300 -> 302; netto 6000 - 822,60 - 302 - 120 = 4755,40.
            Assert.Equal(new[] { 1.50m, 2.00m, 90.00m, 120.00m, 585.60m, 302m, 4755.40m }, new[] { "S0PPK1", "S0PPK2", "S3PPK1", "S3PPK2", "ZE", "P01", "X1N" }.Select(k => Wartosc(1, k)).ToArray());
            Assert.Equal(0, baza.PolDajDT_DA("select * from KPWyplatySkladniki where NrEwid = 2 and KodSkPl like 'S%PPK%'").Rows.Count);
            Assert.Equal(new[] { 390.40m, 84m, 3367.60m }, new[] { "ZE", "P01", "X1N" }.Select(k => Wartosc(2, k)).ToArray());
        }

        /// <summary>
        /// Wzorzec W1 listy ze składników stałych umów (jakZSS_typS '1'; pożyczki, jakZSP, wg parametru), słowniki komórek i
        /// systemów wynagradzania, parametry GF z instalacji (ProgPS i ProgPS_ConnStr ustawione, bez ekwiwalentu i limitu
        /// ulgi) i dwie osoby ze składnikami stałymi: Kowalski (1) 6000, Nowak (2) 4000 brutto.
        /// </summary>
        private void WzorzecISkladnikiStale(string pozyczki, string bazaPozyczek)
        {
            baza.PolBezW("insert into KPWyplatyWzorce(WzorzecLP, RejestrLP, TytulLP, JakZSS_typU, JakZSS_typS, JakZSA, JakZSE, JakZSP, JakZSR, JakZSZ, JakZSU) values ('W1', 'P', 'Płace', '0', '1', '0', '0', @0, '0', '0', '0')",
                pozyczki == "T" ? "1" : "0", DbType.AnsiString, 1);
            foreach (string sql in new[] {
                "update KPWyplatyRejestr set Wzorzec = 'W1', Etap = ''",
                "insert into KPSlKOrg(SySlow, Kod, Nazwa) values ('XSK', 'K01', 'Komórka')",
                "insert into KPSlSysPl(SySlow, Kod, NazwaSkr, TerminWyp) values ('XSW', 'W01', 'Miesięczny', 10)" })
                baza.PolBezW(sql);
            baza.PolBezW("update KPParGlob set TekstParam = @0 where SyParam = 'ProgPS'", pozyczki, DbType.AnsiString, 1);
            baza.PolBezW("update KPParGlob set TekstParam = @0 where SyParam = 'ProgPS_ConnStr'", bazaPozyczek, DbType.AnsiString, bazaPozyczek.Length);
            Naglowek("XSK", "Komórki", 6);
            Naglowek("XSW", "Systemy wynagradzania", 6);
            foreach (var o in new[] { Tuple.Create(1, "Kowalski", 6000m), Tuple.Create(2, "Nowak", 4000m) })
            {
                Umowa(o.Item1, o.Item2);
                foreach (var k in new[] { Tuple.Create("B01", o.Item3), Tuple.Create("K01", -250m), Tuple.Create("M01", 300m) })
                    baza.PolBezW("insert into KPStaleSkladniki(TypUmowy, NrEwid, NrUmowy, KodSkladnika, OdDnia, Wartosc, SyWaluty, IndeksK, CzyWartoscWgTabeli) values ('1', @0, 'U1', @1, @2, @3, 'PLN', 0, 0)",
                        o.Item1, DbType.Int32, 4, k.Item1, DbType.AnsiString, 3, new DateTime(2020, 1, 1), DbType.DateTime, 8, k.Item2, DbType.Currency, 8);
            }
        }

        /// <summary>
        /// "Generowanie listy wg wzorca" z menu rejestru (KPLPRejestr_Etap10_Generowanie): OK w oknie FrmGenerowanieLP z
        /// domyślnym "Wszystkie"; zwraca tytuły innych okien pokazanych w czasie generowania (zamykanych), okna pokazanego
        /// w innym wątku niż okno postępu z dopiskiem (libgdiplus psuje pamięć, gdy dwa wątki naraz układają tekst).
        /// </summary>
        private List<string> Generuj()
        {
            List<string> okna = new List<string>();
            int takty = 0;
            Timer zegar = new Timer { Interval = 100 };
            zegar.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Visible);
                if (f is Infra.KP.ListaPlac.Generowanie.FrmGenerowanieLP && ++takty == 5)
                {
                    Button ok = (Button)f.Controls.Find("okButton", true).Single();
                    f.BeginInvoke((Action)(() => ok.PerformClick()));
                }
                else if (f != null && !(f is Infra.KP.ListaPlac.Generowanie.FrmGenerowanieLP) && !(f is Infra.Formy.RaportPostepuDialog))
                {
                    okna.Add(f.InvokeRequired ? f.Text + " (inny wątek)" : f.Text);
                    f.Close();
                }
            };
            zegar.Start();
            cntrl.KPLPRejestr_Etap10_Generowanie('P', 2024, 1, 1, null);
            zegar.Dispose();
            return okna;
        }

        /// <summary>
        /// Lista generowana z menu rejestru ("Generowanie listy wg wzorca": KPLPRejestr_Etap10_Generowanie, okno
        /// FrmGenerowanieLP, OK z domyślnym "Wszystkie" -> KPLPEtap10_Ster dla umów podstawowych, potem dodatkowych, których
        /// nie ma: etap kończy się własną informacją programu "Lista płac") ze składników stałych umów (wzorzec z
        /// jakZSS_typS = '1'), potem obliczana jak wyżej: te same składki, zaliczki i netto.
        /// </summary>
        [Fact]
        public void Generowanie_SkladnikiStaleUmow_ObliczaneJakWprowadzone()
        {
            WzorzecISkladnikiStale("N", "");
            List<string> okna = Generuj();
            Assert.True(okna.SequenceEqual(new[] { "Lista płac" }) && komunikaty.Count == 0, string.Join(" | ", okna) + " | " + Raport());
            Assert.Equal(new[] { 6000m, 4000m }, new[] { 1, 2 }.Select(n => Wartosc(n, "B01")).ToArray());
            Assert.Equal(2, baza.PolDajDT_DA("select * from KPWyplatyOsoby").Rows.Count);

            cntrl.KPLPEtap21('P', 1, 2024, 1, 1, null, null);
            Assert.Equal(new[] { 585.60m, 90.00m, 147.00m, 291m, 4886.40m }, new[] { "ZE", "ZR", "ZC", "P01", "X1N" }.Select(k => Wartosc(1, k)).ToArray());
            Assert.Equal(new[] { 390.40m, 60.00m, 98.00m, 84m, 3367.60m }, new[] { "ZE", "ZR", "ZC", "P01", "X1N" }.Select(k => Wartosc(2, k)).ToArray());
        }

        /// <summary>
        /// Rejestr list płac umów o pracę z menu (PokazRejestrLPUmowyOPrace) na 01/2024: naOknie działa w jego oknie i dokłada
        /// zegary okien, które otworzy (zwalniane na końcu).
        /// </summary>
        private void Rejestr(Action<FrmKPLpRejestr, List<Timer>> naOknie)
        {
            List<Timer> zegary = new List<Timer>();
            try
            {
                zegary.Add(KPKadryMenuOkna.Obsluz<FrmWarunkiKPLpRejestr>(w =>
                {
                    w.DaneWprowadzoneRokMiesiac = new Infra.Typy.RokMiesiac(2024, 1);
                    ((Button)w.AcceptButton).PerformClick();
                }, null, false));
                KPKadryMenuOkna.Obsluz<FrmKPLpRejestr>(okno => naOknie(okno, zegary), () => CntrlListaPlac.DajUchwyt(upr).PokazRejestrLPUmowyOPrace());
            }
            finally { zegary.ForEach(z => z.Dispose()); }
        }

        /// <summary>
        /// "Raport" rejestru (FrmKPLpRejestr, KPLPRaport_Pokaz: okno FrmKPWyplatyRaport) listy obliczonej jak wyżej, gdy klucz
        /// PZS ma miesięczny limit 5000 (tablica 20): okno pokazuje zapisy obliczenia, przekroczenie u Kowalskiego z osobą.
        /// </summary>
        [Fact]
        public void RaportZObliczen_ListaObliczona_ZapisyObliczenZOsoba()
        {
            baza.PolBezW("update KPSlKlZal set NrTablicyKP = 20 where KodKlucza = 'PZS'");
            baza.PolBezW("insert into KPLimityMc(NrTablicyKP, DataZmiany, Lp, CzyPrzedzial, Stopa, MinMc, MaxMc) values (20, '2020-01-01', 1, 1, 0, 0, 5000)");
            Pracownik(1, "Kowalski", 6000m, -250m, 300m);
            Pracownik(2, "Nowak", 4000m, -250m, 300m);
            cntrl.KPLPEtap21('P', 1, 2024, 1, 1, null, null);
            string[] wiersze = null;
            Rejestr((okno, zegary) =>
            {
                zegary.Add(KPKadryMenuOkna.Obsluz<Infra.KP.ListaPlac.Raport.FrmKPWyplatyRaport>(r => wiersze = r.dgRaport.Rows.Cast<DataGridViewRow>()
                    .Select(w => string.Join("|", w.Cells.Cast<DataGridViewCell>().Skip(1).Select(c => c.Value is decimal d ? d.ToString("0.##") : Convert.ToString(c.Value)))).ToArray(), null));
                ((Button)okno.Controls.Find("btnRaport", true).Single()).PerformClick();
            });
            Assert.True(wiersze != null, Raport());
            // Najnowsze na górze: koniec obliczeń, przekroczenie limitu Kowalskiego (wartość limitu), start.
            Assert.Equal(new[] { "0|0||Koniec obliczeń|0", "2|1|Kowalski Jan|Przekrocz.limit max mc klucz PZS|5000", "0|0||Start obliczeń|0" }, wiersze);
        }

        /// <summary>
        /// Lista obliczona jak wyżej, gdy firma ma rachunek główny w PKO, Kowalski rachunek w PKO (100%), a Nowak 1000 zł
        /// w ING i resztę w PKO; wydruki przygotowane.
        /// </summary>
        private void ListaObliczonaZRachunkami(decimal bruttoKowalskiego = 6000m)
        {
            foreach (string sql in new[] {
                "insert into XSlBank(NrBanku, SyKraj, NzBank1, NazwaSkr) values ('10200003', 'PL', 'PKO Bank Polski', 'PKO BP'), ('10500002', 'PL', 'ING Bank Śląski', 'ING')",
                "insert into XKontaBankowe(SySlow, SyKlucz, SyKraj, NrBanku, NrKonta, SyWaluty, CzyGlowne, Aktywny, SyPodm) values ('XFC', 'F1', 'PL', '10200003', '11102000030000000000000001', 'PLN', 1, 1, 'F1')",
                "insert into XKOPBank(NrEwid, SySlow, Rachunek, NrBanku, OdDnia, SyWaluty, SyKraj, Priorytet, ZLStKwota, ZlStProc, NazwaRach) values "
                    + "(1, 'XKP', '22102000030000000000000011', '10200003', '2020-01-01', 'PLN', 'PL', 1, 0, 100, 'Jan Kowalski'), "
                    + "(2, 'XKP', '33105000020000000000000021', '10500002', '2020-01-01', 'PLN', 'PL', 1, 1000, 0, 'Jan Nowak ING'), "
                    + "(2, 'XKP', '44102000030000000000000022', '10200003', '2020-01-01', 'PLN', 'PL', 2, 0, 100, 'Jan Nowak PKO')" })
                baza.PolBezW(sql);
            Pracownik(1, "Kowalski", bruttoKowalskiego, -250m, 300m);
            Pracownik(2, "Nowak", 4000m, -250m, 300m);
            cntrl.KPLPEtap21('P', 1, 2024, 1, 1, null, null);
            // Wydruki (Wydruki.dll) dla wykazu i pasków: klasy przygotowane, firma z nazwą.
            BazaTestowa.Przygotuj(typeof(global::Wydruki.Podstawy.XWydrukiWykJez).Assembly, upr);
            baza.PolBezW("update XFirmaCechy set NaSkrFirmy = 'ALFA', NaFirmy1 = 'Alfa sp. z o.o.', NaFirmy2 = '', NaFirmy3 = '', NaFirmy4 = ''");
        }

        /// <summary>"Wyliczanie kwot przelewów do listy płac" z menu "Przelewy" rejestru: OK w oknie danych przelewu.</summary>
        private static void WyliczPrzelewy(FrmKPLpRejestr okno, List<Timer> zegary)
        {
            zegary.Add(KPKadryMenuOkna.Obsluz<Infra.KP.ListaPlac.Przelewy.FrmGenerowaniePrzelewow>(g => ((Button)g.Controls.Find("okButton", true).Single()).PerformClick(), null, false));
            KPKadryMenuWydrukiTests.Pole<ToolStripMenuItem>(okno, "wyliczanieKwotPrzelewówDoListyPłacToolStripMenuItem").PerformClick();
        }

        /// <summary>Zestawienie przelewów: działanie na oknie (wybór przelewów do HB), potem OK; tekst komunikatu eksportu.</summary>
        private static void ZestawienieIOk(List<Timer> zegary, Action<Form> naOknie, Action<string> komunikat)
        {
            zegary.Add(KPKadryMenuOkna.Obsluz<Infra.KP.ListaPlac.Przelewy.FrmSumyPrzelewowView>(v =>
            {
                naOknie(v);
                ((Button)v.Controls.Find("btnOk", true).Single()).PerformClick();
            }, null, false));
            zegary.Add(KPKadryMenuOkna.Obsluz<Form>(m => komunikat(KPKadryMenuWydrukiTests.Pole<string>(m, "msgbox_text")), null, true, f => f.GetType().Name == "MessageBoxForm"));
        }

        /// <summary>
        /// Menu "Przelewy" rejestru listy obliczonej z rachunkami, na parametrach z instalacji (Dir_HB_TXT pusty).
        /// "Wyliczanie kwot przelewów do listy płac" (KPLP_Przelew_Generuj): netto idzie do X3P, zestawienie
        /// (FrmSumyPrzelewowView) pokazuje sumy wg rachunku płatnika i banku i przelewy osób; "Zaznacz wszystkie dla HB" i
        /// OK: bez folderu przelewów komunikat programu, przelewy dopuszczone, nie przekazane. "Wykaz przelewów z listy
        /// płac" drukuje je alfabetycznie.
        /// </summary>
        [Fact]
        public void Przelewy_ListaObliczona_SumyWgBankowDopuszczenieIWykaz()
        {
            ListaObliczonaZRachunkami();
            string[] sumy = null, przelewy = null;
            string suma = null, komunikat = null, wykaz = null;
            Rejestr((okno, zegary) =>
            {
                ZestawienieIOk(zegary, v =>
                {
                    sumy = KPKadryMenuOkna.Wiersze(v, "dgPrzelewy", "RachunekPlatnika", "nazwabanku", "IlePrzelewow", "razemPrzelewy");
                    przelewy = KPKadryMenuOkna.Wiersze(v, "dgPrzelewySzczegoly", "NrEwid", "Rachunek", "Kwota");
                    suma = v.Controls.Find("labelSumaKwot", true).Single().Text;
                    ((Button)v.Controls.Find("btnZaznaczOdznacz", true).Single()).PerformClick();
                }, t => komunikat = t);
                WyliczPrzelewy(okno, zegary);
                zegary.Add(KPKadryMenuWydrukiTests.TekstPodgladu(t => wykaz = t));
                KPKadryMenuWydrukiTests.Pole<ToolStripMenuItem>(okno, "wykazPrzelewówZListyPłacBankamiAlfabetycznieToolStripMenuItem").PerformClick();
            });
            Assert.Equal(new[] { "Obliczenia zakończone." }, komunikaty);
            Assert.Equal(new[] { "11102000030000000000000001|PKO Bank Polski|2|7254", "11102000030000000000000001|ING Bank Śląski|1|1000" }, sumy);
            Assert.Equal(new[] { "1|22102000030000000000000011|4886.4", "2|33105000020000000000000021|1000", "2|44102000030000000000000022|2367.6" }, przelewy);
            Assert.Equal(8254m.ToString("F2"), suma);
            Assert.Equal(new[] { 4886.40m, 3367.60m }, new[] { 1, 2 }.Select(n => Wartosc(n, "X3P")).ToArray());
            Assert.Equal("Brak poprawnie zdefiniowanej ścieżki do folderu przelewów.", komunikat);
            Assert.Equal(new[] { "1|1|0", "2|1|0", "2|1|0" }, baza.PolDajDT_DA("select NrEwid, DostepnyDlaHB, PrzekazanyDoHB from KPWyplatyPrzelewy order by NrEwid, Rachunek").Rows.Cast<DataRow>()
                .Select(r => string.Join("|", r.ItemArray.Select(Convert.ToInt32))).ToArray());
            Assert.NotNull(wykaz);
            Assert.Contains("1  Jan Kowalski  10200003  22102000030000000000000011  " + 4886.40m.ToString("F2") + "  PLN", wykaz);
            Assert.Contains("2  Jan Nowak ING  10500002  33105000020000000000000021  " + 1000m.ToString("F2") + "  PLN", wykaz);
            Assert.Contains("2  Jan Nowak PKO  10200003  44102000030000000000000022  " + 2367.60m.ToString("F2") + "  PLN", wykaz);
            Assert.Contains("Razem:  " + 8254m.ToString("F2"), wykaz);
        }

        /// <summary>
        /// Przelewy listy obliczonej z rachunkami, gdy rachunek firmy ma program bankowy HB: OK w zestawieniu z zaznaczonym
        /// przelewem Kowalskiego przekazuje go jako dyspozycję przelewu (HBDyspozycjePrzelewu,
        /// KPLP_Przelew_EksportHBDyspozycjePrzelewu); "Dopuszczenie do Homebank listy płac" otwiera potem zestawienie z nim
        /// przekazanym do HB, a z przelewami Nowaka nie.
        /// </summary>
        [Fact]
        public void Przelewy_ProgramBankowyHB_DyspozycjePrzelewowIPonowneOtwarcieZestawienia()
        {
            ListaObliczonaZRachunkami();
            baza.PolBezW("update XKontaBankowe set HBProgram = 'HB'");
            string komunikat = null;
            string[] sumy = null;
            Rejestr((okno, zegary) =>
            {
                ZestawienieIOk(zegary, v => ((Infra.Formy.InfraFlexGrid)v.Controls.Find("dgPrzelewySzczegoly", true).Single())[2, "Wybor"] = true, t => komunikat = t);
                WyliczPrzelewy(okno, zegary);
                zegary.Add(KPKadryMenuOkna.Obsluz<Infra.KP.ListaPlac.Przelewy.FrmSumyPrzelewowView>(v =>
                    sumy = KPKadryMenuOkna.Wiersze(v, "dgPrzelewy", "nazwabanku", "IlePrzelewow", "IleDostepneDlaHB", "IlePrzekazaneDoHB"), null));
                KPKadryMenuWydrukiTests.Pole<ToolStripMenuItem>(okno, "dopuszczenieDoHomebankListyPłacToolStripMenuItem").PerformClick();
            });
            Assert.Equal(new[] { "Obliczenia zakończone." }, komunikaty);
            Assert.Equal("Wygenerowanych przelewów:  1", komunikat);
            Assert.Equal(new[] { "1|1|22102000030000000000000011|PKO BP|4886.4" },
                baza.PolDajDT_DA("select NrPrzelewu, SyKth, KontoKth, KthBank, Kwota from HBDyspozycjePrzelewu where System = 'FENLANIX' order by NrPrzelewu").Rows.Cast<DataRow>()
                    .Select(r => string.Join("|", r.ItemArray.Select(v => Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)))).ToArray());
            Assert.Equal(new[] { "PKO Bank Polski|2|1|1", "ING Bank Śląski|1|0|0" }, sumy);
        }

        /// <summary>
        /// Przelewy listy, gdy netto Kowalskiego nie ma groszy (10000 brutto, netto 7924 w całości na rachunek w PKO):
        /// "Wyliczanie kwot przelewów do listy płac" daje X3P sumę jego przelewów (SUM(kwota), decimal jak w SQL Serverze),
        /// a pasek wypłaty pokazuje ją jako przelew.
        /// </summary>
        [Fact]
        public void Przelewy_NettoBezGroszy_X3PIPrzelewNaPasku()
        {
            ListaObliczonaZRachunkami(10000m);
            Naglowek("XSK", "Komórki", 6);
            // Paski: osoby z kartoteką kadrową i komórką, składniki (z przelewem X3P) z nazwą do paska.
            Skladnik("X3P", "X", 9, 0, null, 0.01m, 0, null);
            foreach (string sql in new[] { "update KPWyplatyOsoby set Komorka = 'K01', MiejsceWypl = '01'", "insert into KPKOP(SySlow, NrEwid) select SySlow, NrEwid from XKOP",
                "update XSlSkPl set NazwaDoPaska = NazwaSkr" })
                baza.PolBezW(sql);
            string pasek = null;
            Rejestr((okno, zegary) =>
            {
                ZestawienieIOk(zegary, v => { }, t => { });
                WyliczPrzelewy(okno, zegary);
                zegary.Add(KPKadryMenuOkna.Obsluz<Form>(warunki => ((Button)warunki.AcceptButton).PerformClick(), null, false, f => f.GetType().Name == "FrmWydrukWarunki"));
                zegary.Add(KPKadryMenuWydrukiTests.TekstPodgladu(t => pasek = t));
                KPKadryMenuWydrukiTests.Pole<ToolStripMenuItem>(okno, "mnuWydrukPojPaski").PerformClick();
            });
            Assert.Equal(new[] { 7924m, 3367.60m }, new[] { 1, 2 }.Select(n => Wartosc(n, "X3P")).ToArray());
            Assert.Contains("Przelew PLN:  " + 7924m.ToString("N2"), pasek);
        }

        /// <summary>
        /// Przelewy listy obliczonej z rachunkami, gdy przelew Nowaka 1000 zł na ING jest już przekazany do HB: "Wyliczanie
        /// kwot przelewów do listy płac" go zostawia, a następny rachunek podstawowy (PKO) dostaje tylko resztę netto.
        /// </summary>
        [Fact]
        public void Przelewy_PrzelewPrzekazanyDoHB_NastepnyRachunekDostajeReszteNetto()
        {
            ListaObliczonaZRachunkami();
            baza.PolBezW("insert into KPWyplatyPrzelewy(OkresO, RejestrLP, RokObrach, McObrach, NrListy, NrEwid, Rachunek, Bank, SyWaluty, Kwota, NazwaRachunku, TytulPrzelewu, DataPrzelewu, "
                + "KodSkladnika, KlasyfBudzet, NrUmowyWyplaty, TypUmowy, BankPlatnika, RachunekPlatnika, DostepnyDlaHB, PrzekazanyDoHB, NrWysylki, Oper, DataCzas) values (1, 'P', 2024, 1, 1, 2, "
                + "'33105000020000000000000021', '10500002', 'PLN', 1000, 'Jan Nowak ING', 'Lista płac', '2024-01-31', '', '', 'U1', '1', '10200003', '11102000030000000000000001', 1, 1, 1, 'test', '2024-01-31')");
            Rejestr((okno, zegary) =>
            {
                ZestawienieIOk(zegary, v => { }, t => { });
                WyliczPrzelewy(okno, zegary);
            });
            // Netto Nowaka 3367,60: 1000 już przekazane, na PKO reszta 2367,60, a nie całe netto jeszcze raz.
            Assert.Equal(new[] { "33105000020000000000000021|1000|1", "44102000030000000000000022|2367.6|0" },
                baza.PolDajDT_DA("select Rachunek, Kwota, PrzekazanyDoHB from KPWyplatyPrzelewy where NrEwid = 2 order by Rachunek").Rows.Cast<DataRow>()
                    .Select(r => r[0] + "|" + Convert.ToDecimal(r[1]).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) + "|" + Convert.ToInt32(r[2])).ToArray());
            Assert.Equal(3367.60m, Wartosc(2, "X3P"));
        }

        /// <summary>
        /// "Aktualizacja wybranych składników" rejestru listy obliczonej (FrmKPLpSkladniki): B01, ZE i P01 wybrane,
        /// brutto Kowalskiego wpisane jako 6100 i od razu "Zapisz", "Drukuj" (RptWybraneSkladniki, KP-LP-SKL) drukuje pozycje osób,
        /// a w sumach każdy składnik raz z sumą zapisanych wartości i "Razem składniki" ich sumę.
        /// </summary>
        [Fact]
        public void WybraneSkladniki_ZmianaIZapis_WydrukZSumamiSkladnikow()
        {
            ListaObliczonaZRachunkami();
            baza.PolBezW("insert into KPKOP(SySlow, NrEwid) select SySlow, NrEwid from XKOP");
            string wydruk = null;
            Rejestr((okno, zegary) =>
            {
                zegary.Add(KPKadryMenuOkna.Obsluz<FrmKPLpSkladnikiWyborSkladnikow>(w =>
                {
                    CheckedListBox lista = w.Controls.OfType<CheckedListBox>().Single();
                    for (int i = 0; i < lista.Items.Count; i++)
                        lista.SetItemChecked(i, new[] { "B01", "ZE", "P01" }.Contains(((Infra.Typy.KodOpis)lista.Items[i]).Kod));
                    w.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                }, null, false));
                zegary.Add(KPKadryMenuOkna.Obsluz<FrmKPLpSkladniki>(s =>
                {
                    Func<string, Button> przycisk = tekst => s.Controls.OfType<Panel>().Single().Controls.OfType<Button>().Single(b => b.Text == tekst);
                    DataGridView siatka = s.Controls.OfType<DataGridView>().Single();
                    przycisk("Zmień").PerformClick();
                    siatka.CurrentCell = siatka.Rows.Cast<DataGridViewRow>().Single(w => Convert.ToString(w.Cells[1].Value) == "1" && Convert.ToString(w.Cells[2].Value) == "B01").Cells[4];
                    siatka.BeginEdit(true);
                    siatka.EditingControl.Text = "6100";
                    przycisk("Zapisz").PerformClick();
                    zegary.Add(KPKadryMenuWydrukiTests.TekstPodgladu(t => wydruk = t));
                    przycisk("Drukuj").PerformClick();
                }, null));
                KPKadryMenuWydrukiTests.Pole<ToolStripMenuItem>(okno, "mnuAktualizacjaWybranychSkladnikow").PerformClick();
            });
            Assert.Equal(6100m, Wartosc(1, "B01"));
            Assert.Contains("\n1  1  Kowalski Jan  B01 B01  " + 6100m.ToString("N2") + "  PLN", wydruk);
            Assert.Contains("Kod składnika  Nazwa składnika  Wartość\nB01  B01  " + 10100m.ToString("N2") + "\nP01  P01  " + 375m.ToString("N2")
                + "\nZE  ZE  " + 976m.ToString("N2") + "\nRazem składniki  " + 11451m.ToString("N2") + "\n", wydruk);
        }

        /// <summary>
        /// "Zamknij listę" rejestru (FrmKPLpRejestr, KPPodatekListaZamknij) listy generowanej i obliczonej jak wyżej, gdy
        /// rodzaje przychodów zapisał kod słownika (CntrlKPSlRodzPrzy): A zmieniony na składnik % podatku PS, B dopisany
        /// bez pól nieobowiązkowych (bez tablicy limitów, typu podatku i składników), C tylko ze składnikiem % podatku.
        /// Lista zamknięta, w kartotece podatkowej osób przychód, koszty, zaliczka i stopa rodzaju A.
        /// </summary>
        [Fact]
        public void Zamkniecie_RodzajePrzychodowZeSlownika_ListaZamknietaIKartotekaPodatkowa()
        {
            WzorzecISkladnikiStale("N", "");
            Assert.True(Generuj().SequenceEqual(new[] { "Lista płac" }), Raport());
            cntrl.KPLPEtap21('P', 1, 2024, 1, 1, null, null);
            CntrlKPSlRodzPrzy slownik = CntrlKPSlRodzPrzy.DajUchwyt(upr);
            KPSlRodzPrzy a = KPSlRodzPrzy.DajObiekt("A");
            a.sklProcPodatku = "PS";
            slownik.ModyfikujInt(a);
            slownik.DodajInt(new KPSlRodzPrzy { kodPrzych = "B", nazwa = "Umowa o dzieło", rejestrLP = 'P' });
            slownik.DodajInt(new KPSlRodzPrzy { kodPrzych = "C", nazwa = "Umowa zlecenia", rejestrLP = 'P', sklProcPodatku = "PS" });
            string komunikat = null;
            Func<Form, string, bool> okienko = (f, poczatek) => f.GetType().Name == "MessageBoxForm" && KPKadryMenuWydrukiTests.Pole<string>(f, "msgbox_text").StartsWith(poczatek);
            Rejestr((okno, zegary) =>
            {
                zegary.Add(KPKadryMenuOkna.Obsluz<Form>(m => komunikat = KPKadryMenuWydrukiTests.Pole<string>(m, "msgbox_text"), null, true, f => okienko(f, "Lista")));
                zegary.Add(KPKadryMenuOkna.Obsluz<Form>(m => m.DialogResult = DialogResult.Yes, null, false, f => okienko(f, "Czy zamknąć")));
                ((Button)okno.Controls.Find("btnZamknij", true).Single()).PerformClick();
            });
            Assert.True(komunikat == "Lista została pomyślnie zamknięta.", komunikat + " | " + Raport());
            DataRow lista = baza.PolDajDT_DA("select DataZamkniecia, OperZamyka from KPWyplatyRejestr where RejestrLP = 'P' and RokObrach = 2024 and McObrach = 1 and NrListy = 1").Rows[0];
            Assert.False(lista.IsNull("DataZamkniecia"));
            Assert.Equal("JAN", lista["OperZamyka"]);
            // Kowalski: przychód 6000, koszty -250, zaliczka 291 przy stopie 12%; Nowak: 4000, -250, 84.
            Assert.Equal(new[] { "1|A|Z|6000|-250|291|12", "2|A|Z|4000|-250|84|12" },
                baza.PolDajDT_DA("select NrEwid, KodPrzych, TypPodatku, Przychod, KosztyUzyskania, PodatekPobrany, StopaPodatku from KPPodatki order by NrEwid, KodPrzych").Rows.Cast<DataRow>()
                    .Select(r => string.Join("|", r.ItemArray.Select(v => v is decimal d ? d.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) : Convert.ToString(v)))).ToArray());
        }

        /// <summary>
        /// Pożyczki pracowników z bazy programu pożyczek (ProgPS 'T'; ProgPS_ConnStr: ciąg połączenia SQL Servera z nazwą tej
        /// bazy, tabele z 030_Infra/schema-pozyczki.sql): dyspozycja spłat ze stycznia 2024 daje na generowanej liście raty i
        /// odsetki obu osób (odsetek zerowych nie dopisuje), a raty w bazie pożyczek dostają listę płac; cofnięcie etapu
        /// generowania z rejestru (pytanie: "Tak") zwalnia je z powrotem.
        /// </summary>
        [Fact]
        public void Generowanie_PozyczkiZBazyProgramuPozyczek_RatyNaLiscie_CofniecieJeZwalnia()
        {
            string nazwa = "PS" + Guid.NewGuid().ToString("N");
            SqliteDostepBd pozyczki = new SqliteDostepBd(SqliteDostepBd.PlikBazy(nazwa));
            Func<string[]> raty = () => pozyczki.PolDajDT_DA("select LpZapisu, RokObrach, MiesiacObrach, NrListy, DataListyPlac, OperatorPlac from kdpotrpm order by LpZapisu")
                .Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
            try
            {
                pozyczki.WykonajSkrypt(Path.Combine(BazaTestowa.Repo, "030_Infra/schema-pozyczki.sql"));
                pozyczki.PolBezW("insert into rdpotrpm(Rok, NrDyspozycji, TypPozyczkiPlace, DataSplatyOd, DataSplatyDo) values (2024, 7, 'M', @0, @1)",
                    new DateTime(2024, 1, 10), DbType.DateTime, 8, new DateTime(2024, 12, 10), DbType.DateTime, 8);
                pozyczki.PolBezW("insert into kdpotrpm(LpZapisu, Rok, NrDyspozycji, NrEwid, NrUmowyPM, KwotaRaty, Skl_KwotaRaty, KwotaOdsetek, Skl_KwotaOdsetek, RokObrach, MiesiacObrach, NrListy, DataListyPlac)"
                    + " values (1, 2024, 7, 1, 'PM1', 200, 'R01', 15, 'O01', 0, 0, 0, ''), (2, 2024, 7, 2, 'PM2', 100, 'R01', 0, 'O01', 0, 0, 0, '')");
                WzorzecISkladnikiStale("T", "Data Source=dbserver.example;Initial Catalog=" + nazwa + ";User ID=sa;Password=x");

                List<string> okna = Generuj();

                Assert.True(okna.SequenceEqual(new[] { "Lista płac" }) && komunikaty.Count == 0, string.Join(" | ", okna) + " | " + Raport());
                Assert.Equal(new[] { 200m, 15m, 100m }, new[] { Wartosc(1, "R01"), Wartosc(1, "O01"), Wartosc(2, "R01") });
                Assert.Equal(0, baza.PolDajInt("select count(*) from KPWyplatySkladniki where NrEwid = 2 and KodSkPl = 'O01'"));
                Assert.Equal(new[] { "1|2024|1|1|20240131|JAN", "2|2024|1|1|20240131|JAN" }, raty());

                Timer zegar = new Timer { Interval = 50 };
                zegar.Tick += (s, e) =>
                {
                    Form pytanie = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                    if (pytanie != null)
                        pytanie.DialogResult = DialogResult.Yes;
                };
                zegar.Start();
                cntrl.KPLPRejestr_Cofnij('P', new Infra.Typy.RokMiesiac(2024, 1), 1);
                zegar.Dispose();

                Assert.Equal(new[] { "1|0|0|0||JAN", "2|0|0|0||JAN" }, raty());
                Assert.Equal(0, baza.PolDajInt("select count(*) from KPWyplatySkladniki where KodSkPl in ('R01', 'O01')"));
            }
            finally
            {
                pozyczki.Dispose();
                foreach (string plik in new[] { "", "-wal", "-shm" })
                    File.Delete(SqliteDostepBd.PlikBazy(nazwa) + plik);
            }
        }

        private KPWyplatySkladniki Pozycja(string kod, decimal wartosc, int mc)
        {
            return new KPWyplatySkladniki { okresO = 1, rejestrLP = 'P', rokObrach = 2024, mcObrach = mc, nrListy = 1, nrEwid = 1, nrUmowy = "U1", nrUmowyWyplaty = "U1", typUmowy = '1',
                podstDodat = 'P', kodSkPl = kod, wartoscLP = wartosc, wartoscBilansowa = wartosc, wartoscWalutyLP = wartosc, rokNalezny = 2024, mcNalezny = mc, kwartalNalezny = 0,
                indeksK = 0, pochodzenieEtap = "19", opisPzycji = "" };
        }

        [Fact]
        public void Skladka_PodstawaPonadRocznyLimit_LiczonaTylkoDoLimitu()
        {
            // Algorytm 14 dla składki emerytalnej (podstawa z klucza PZS, limit roczny z tablicy 14), gdy klucz PZS jest
            // w parametrach GFOBL: w grudniu podstawa 10000, wcześniej w roku 230000 -> ponad 234720 wychodzi 5280.
            baza.PolBezW("insert into KPParGlob(OkresO, SyParam, Typ, SyGrupy, TekstParam, Aktywna) values (0, 'GFOBL1', 'S', 'GFOBL', 'PZS', 1)");
            baza.PolBezW("insert into KPAlgorytmy(IdAlgorytmu, KodSkladn, SysWynagr, KodSklPodstawy, NrAlgorytmu, Wart_Par1, Wart_Par2, WagaWyrazenie, KontrolujWynik, SklPodstawyJestMnoznikiem, Aktywny) values (9, 'ZE', '', 'UE', 14, 'PZS', '', '', 0, 1, 1)");
            Pracownik(1, "Kowalski", 0m, 0m, 0m);
            baza.PolBezW("insert into KPWyplatyRejestr(OkresO, RejestrLP, RokObrach, McObrach, NrListy, TytulListy, DataWyplaty, Etap, SyWaluty) values (1, 'P', 2024, 11, 1, 'Listopad', '2024-11-30', '40', 'PLN')");
            baza.PolBezW("insert into KPWyplatyRejestr(OkresO, RejestrLP, RokObrach, McObrach, NrListy, TytulListy, DataWyplaty, Etap, SyWaluty) values (1, 'P', 2024, 12, 1, 'Grudzień', '2024-12-31', '10', 'PLN')");
            baza.PolBezW("update KPWyplatySkladniki set McObrach = 11, WartoscLP = 230000, WartoscBilansowa = 230000, WartoscWalutyLP = 230000 where KodSkPl = 'B01'");
            var ws = Pozycja("ZE", 9.76m, 12);
            DataTable rob = Robocze("B01", 10000m);
            // 9,76% z (10000 - 5280) = 460,67.
            Assert.Equal(460.67m, cntrl.KPAlgorytm14_Oblicz(9, 9.76m, ws, new DateTime(2024, 12, 31), 1m, rob));
            // Z podstawą w roku 200000 limitu nie przekroczono: 9,76% z 10000.
            baza.PolBezW("update KPWyplatySkladniki set WartoscLP = 200000, WartoscBilansowa = 200000, WartoscWalutyLP = 200000 where KodSkPl = 'B01'");
            Assert.Equal(976.00m, cntrl.KPAlgorytm14_Oblicz(9, 9.76m, ws, new DateTime(2024, 12, 31), 1m, rob));
        }

        private static DataTable Robocze(params object[] kodWartosc)
        {
            var t = new DataTable();
            t.Columns.Add("KodSkPl", typeof(string));
            t.Columns.Add("RejestrLP", typeof(string));
            t.Columns.Add("OpisPzycji", typeof(string));
            foreach (var k in new[] { "WartoscLP", "WartoscBilansowa", "WartoscWalutyLP" })
                t.Columns.Add(k, typeof(decimal));
            for (int i = 0; i < kodWartosc.Length; i += 2)
                t.Rows.Add(kodWartosc[i], "P", "", kodWartosc[i + 1], kodWartosc[i + 1], kodWartosc[i + 1]);
            return t;
        }

        [Fact]
        public void ZaliczkaPodatku_DochodIZaliczkaZaokraglaneDoPelnychZlotych()
        {
            var ws = Pozycja("P01", 12m, 1);
            // Dochód 6000 - 822,60 - 247,40 = 4930: 12% = 591,60 - 300 = 291,60 -> 292 (do pełnych złotych matematycznie).
            Assert.Equal(292m, cntrl.KPAlgorytm10_Oblicz(4, 12m, ws, new DateTime(2024, 1, 31), 1m, Robocze("B01", 6000m, "ZE", 822.60m, "K01", -247.40m, "M01", 300m)));
            // Dochód 4927,50 zaokrąglony do 4928: 12% = 591,36 - 300 = 291,36 -> 291.
            Assert.Equal(291m, cntrl.KPAlgorytm10_Oblicz(4, 12m, ws, new DateTime(2024, 1, 31), 1m, Robocze("B01", 6000m, "ZE", 822.50m, "K01", -250m, "M01", 300m)));
        }

        [Fact]
        public void Skladki_ZaokraglaneDoGroszaWgMetodySkladnika()
        {
            // Składka chorobowa 2,45% z 3333,33 = 81,666...: matematycznie 81,67, w dół 81,66, w górę 81,67.
            var ws = Pozycja("ZC", 2.45m, 1);
            DataTable rob = Robocze("B01", 3333.33m);
            Assert.Equal(81.67m, cntrl.KPAlgorytm2_Oblicz(3, 2.45m, ws, new DateTime(2024, 1, 31), 1m, rob));
            baza.PolBezW("update XSlSkPl set MetodaZaokr = '-' where KodSkl = 'ZC'");
            Assert.Equal(81.66m, cntrl.KPAlgorytm2_Oblicz(3, 2.45m, ws, new DateTime(2024, 1, 31), 1m, rob));
            // Składka emerytalna 9,76% z 3333,33 = 325,333... w górę do grosza: 325,34.
            baza.PolBezW("update XSlSkPl set MetodaZaokr = '+' where KodSkl = 'ZE'");
            Assert.Equal(325.34m, cntrl.KPAlgorytm2_Oblicz(1, 9.76m, Pozycja("ZE", 9.76m, 1), new DateTime(2024, 1, 31), 1m, rob));
        }

        [Fact]
        public void Algorytm5_PodstawaOgraniczonaDoPrzedzialuTablicy()
        {
            // Algorytm 5 (limit z tablicy 30, miesięczny, bez progresji: przedział 1000-5000): wynikiem jest podstawa
            // ucięta do przedziału, a podstawa poniżej minimum daje zero.
            foreach (string sql in new[] {
                "insert into KPLimityNaglowki(NrTablicyKP, NazwaSkr, Kalendarzowo, RazyEtat, CzyKategorie, CzyProgresja) values (30, 'Limit', 1, 0, 0, 0)",
                "insert into KPLimityMc(NrTablicyKP, DataZmiany, Lp, CzyPrzedzial, Stopa, MinMc, MaxMc) values (30, '2020-01-01', 1, 1, 0, 1000, 5000)",
                "insert into KPAlgorytmy(IdAlgorytmu, KodSkladn, SysWynagr, KodSklPodstawy, NrAlgorytmu, Wart_Par1, Wart_Par2, WagaWyrazenie, KontrolujWynik, SklPodstawyJestMnoznikiem, Aktywny) values (8, 'ZE', '', '', 5, '30', 'M', '', 0, 0, 1)" })
                baza.PolBezW(sql);
            var ws = Pozycja("ZE", 0m, 1);
            Assert.Equal(3000.50m, cntrl.KPAlgorytm5_Oblicz(8, 3000.50m, ws, new DateTime(2024, 1, 31), 1m));
            Assert.Equal(5000m, cntrl.KPAlgorytm5_Oblicz(8, 7000m, ws, new DateTime(2024, 1, 31), 1m));
            Assert.Equal(0m, cntrl.KPAlgorytm5_Oblicz(8, 500m, ws, new DateTime(2024, 1, 31), 1m));
        }

        /// <summary>
        /// Kopiowanie składnika z listy na listę (KopiujSkladnikZListyDoListy) w rejestrze i miesiącu z trzema listami:
        /// B01 Kowalskiego jest na liście 1 (6000) i na liście 2 (7000); na listę 3 trafia tylko pozycja listy źródłowej 1.
        /// </summary>
        [Fact]
        public void KopiowanieSkladnika_TylkoZListyZrodlowej()
        {
            Pracownik(1, "Kowalski", 6000m, -250m, 300m);
            baza.PolBezW("insert into KPWyplatyRejestr(OkresO, RejestrLP, RokObrach, McObrach, NrListy, Wzorzec, TytulListy, TerminWyp, DataWyplaty, Etap, SyWaluty) "
                + "select OkresO, RejestrLP, RokObrach, McObrach, n, Wzorzec, TytulListy, TerminWyp, DataWyplaty, Etap, SyWaluty from KPWyplatyRejestr, (select 2 n union select 3) x where NrListy = 1");
            const string kolumny = "OkresO, RejestrLP, RokObrach, McObrach, IdPozycjiLP, NrEwid, NrUmowyWyplaty, TypUmowy, NrUmowy, PodstDodat, KodSkPl, OpisPzycji, RokNalezny, McNalezny, KwartalNalezny, "
                + "SyWaluty, KursDoWalutyBilansowej, KursDoWalutyLP, SymbDokPlac, NrDokumZrodlo, PochodzenieEtap, KolejnoscObliczania, KolejnoscPotracania, IloscDniPracy, DniRobAbsencji, GodzRobAbsencji, IndeksK";
            baza.PolBezW("insert into KPWyplatySkladniki(" + kolumny + ", NrListy, WartoscLP, WartoscBilansowa, WartoscWalutyLP) select " + kolumny + ", 2, 7000, 7000, 7000 from KPWyplatySkladniki where KodSkPl = 'B01'");

            cntrl.KopiujSkladnikZListyDoListy(KPWyplatyRejestr.DajObiekt(1, 'P', 2024, 1, 3), KPWyplatyRejestr.DajObiekt(1, 'P', 2024, 1, 1), "B01", false);

            Assert.Equal(new[] { "1|6000" }, baza.PolDajDT_DA("select NrEwid, WartoscLP from KPWyplatySkladniki where NrListy = 3 and KodSkPl = 'B01'").Rows.Cast<DataRow>()
                .Select(r => r[0] + "|" + Convert.ToDecimal(r[1]).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture)).ToArray());
        }

        /// <summary>
        /// Przeniesienie jednego składnika osoby na listę, na której jej jeszcze nie ma (KPWyplatyPrzeniesSkladniki):
        /// Kowalski na liście 1 jest po obliczeniu (etap 21, składka ZE z etapu 21), przenoszone jest tylko brutto B01
        /// z etapu 10 na pustą listę 2. Nowy wpis osoby i lista 2 dostają etap przeniesionych składników.
        /// </summary>
        [Fact]
        public void PrzeniesienieSkladnika_NaListeBezOsoby_EtapOsobyIListyDocelowej()
        {
            Pracownik(1, "Kowalski", 6000m, -250m, 300m);
            Wprowadz(1, "ZE", 585.60m);
            baza.PolBezW("update KPWyplatySkladniki set PochodzenieEtap = '21' where KodSkPl = 'ZE'");
            baza.PolBezW("update KPWyplatyOsoby set Etap = '21'");
            baza.PolBezW("insert into KPWyplatyRejestr(OkresO, RejestrLP, RokObrach, McObrach, NrListy, Wzorzec, TytulListy, TerminWyp, DataWyplaty, Etap, SyWaluty) values (1, 'P', 2024, 1, 2, '', 'Płace styczeń 2', 10, '2024-01-31', '0', 'PLN')");
            Infra.KP.Konfiguracja.RejestracjaInstancjiIoC.SetUprawnienia(upr);
            try
            {
                cntrl.KPWyplatyPrzeniesSkladniki(KPWyplatyOsoby.DajObiekt(1, 'P', 2024, 1, 1, 1, "U1", '1'), 2,
                    KPWyplatySkladniki.DajObiekt(1, 'P', 2024, 1, 1, 1, "U1", "B01"));
            }
            finally
            {
                Infra.Testy.IoC.UsunZrodloObiektow("FENLANIX");
            }

            Assert.Equal("10", baza.PolDajStr("select Etap from KPWyplatyOsoby where NrListy = 2 and NrEwid = 1"));
            Assert.Equal("10", baza.PolDajStr("select Etap from KPWyplatyRejestr where NrListy = 2"));
        }

        /// <summary>
        /// Sorty pieniężne listy (KPLP_DRUK_SORTY_PIENIEZNE) w EUR przy walucie bilansowej PLN: w oknie wyboru waluty
        /// zostaje zaznaczona "Bilansowa" i OK, więc netto X2G (150 zł, 40 EUR) dzieli się na nominały złotego.
        /// </summary>
        [Fact]
        public void SortyPieniezne_WybranaWalutaBilansowa_NominalyZlotego()
        {
            Assert.Equal(new[] { "100|1", "50|1" }, Sorty("'01'").Tables["ROBSorty"].Rows.Cast<DataRow>().Where(r => Convert.ToInt32(r["Ilosc"]) > 0)
                .Select(r => Convert.ToDecimal(r["Nominal"]).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) + "|" + r["Ilosc"]).ToArray());
        }

        /// <summary>Jak wyżej, gdy osoba na liście nie ma miejsca wypłaty: nominały liczone pod pustym miejscem.</summary>
        [Fact]
        public void SortyPieniezne_OsobaBezMiejscaWyplaty_NominalyPodPustymMiejscem()
        {
            Assert.Equal(new[] { "100||1", "50||1" }, Sorty("null").Tables["ROBSorty_2"].Rows.Cast<DataRow>()
                .Select(r => Convert.ToDecimal(r["Nominal"]).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) + "|" + r["MiejsceWyplaty"] + "|" + r["Ilosc"]).ToArray());
        }

        private DataSet Sorty(string miejsceWypl)
        {
            Pracownik(1, "Kowalski", 6000m, -250m, 300m);
            Wprowadz(1, "X2G", 150m);
            foreach (string sql in new[] {
                "update KPWyplatySkladniki set WartoscWalutyLP = 40 where KodSkPl = 'X2G'",
                "update KPWyplatyRejestr set SyWaluty = 'EUR'",
                "update KPWyplatyOsoby set MiejsceWypl = " + miejsceWypl,
                "insert into XWalutyNominaly(SyWaluty, Nominal) values ('PLN', 100)",
                "insert into XWalutyNominaly(SyWaluty, Nominal) values ('PLN', 50)",
                "insert into XWalutyNominaly(SyWaluty, Nominal) values ('EUR', 20)" })
                baza.PolBezW(sql);
            DataSet ds = null;
            KPKadryMenuOkna.Obsluz<Infra.Formy.FrmRadioButtonChooseForm>(w => ((Button)w.AcceptButton).PerformClick(),
                () => ds = cntrl.KPLP_DRUK_SORTY_PIENIEZNE(1, 'P', 2024, 1, 1, null), false);
            return ds;
        }
    }
}
