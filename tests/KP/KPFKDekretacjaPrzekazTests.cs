/*
 * Drives the transfer of closed payroll list 7 of March 2024 to the FK ledger against a seeded
 * database, then checks the FK documents, postings, cost-distribution rows and print previews. The
 * constructor seeds account-structure parameters, accounts, the PL register, two settlement keys
 * with their decretation ways, and two persons whose components the Osoba helper writes. Tests
 * call the transfer directly or through menu windows worked by a timer or by handlers. Dekrety and
 * Kwota turn result rows into text so that whole result sets compare as string arrays.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.KP.Kadry.KP_FK_Obiekty_Dekretacji;
using Infra.Tests.Bazy;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Przekazanie zamkniętej listy płac do FK (CntrlKP_FK_Obiekty_Dekretacji.KPFK_ListaPlac_Przekaz, co robi okno
    /// funkcji PrzekazStatusZ dla każdej wybranej listy): nagłówki interfejsu XIDokDoD według sposobów dekretacji
    /// kluczy, potem dowód FK (FKDowNag, FKDekrety) LP/mm/nnnn z kontami Wn/Ma sposobu.
    /// </summary>
    public class KPFKDekretacjaPrzekazTests : KPBaza
    {
        public KPFKDekretacjaPrzekazTests() : base("KP-PRZEKAZ-FKZ", "KP-FK-PRZEKAZUP", "KP-FK-PRZEKAZUP-DRUK")
        {
            // Księgowanie w module FK (parametr z instalacji, jak w oknie parametrów); ProgFK jak zainstalowany: '0'.
            baza.PolBezW("update KPParGlob set TekstParam = 'T' where SyParam = 'GFCzyFKSQL'");
            BazaTestowa.FolderProgramuJakInfraExe();
            baza.PolBezW("insert into FKParGlob(OkresO, SyParam, TekstParam) values (1, '20KiedyZatw', 'Z')");
            // Budowa kont planu: część syntetyczna 3 znaki, człony po '-', symbole słowników w [ ].
            baza.PolBezW("insert into FKParGlob(OkresO, SyParam, TekstParam) values (1, '02DlSynt', '3')");
            baza.PolBezW("insert into FKParGlob(OkresO, SyParam, TekstParam) values (1, '10ZnakR', '-')");
            baza.PolBezW("insert into FKParGlob(OkresO, SyParam, TekstParam) values (1, '20ZnakSOtw', '[')");
            baza.PolBezW("insert into FKParGlob(OkresO, SyParam, TekstParam) values (1, '30ZnakSZam', ']')");
            // Adds level-1 plan entries in period 1 for the four accounts that the decretation
            // ways below name.
            foreach (string konto in new[] { "404", "405", "231", "234" })
                baza.PolBezW("insert into XTPKOpis(OkresO, Poziom, SySlow, Konto, NzKonta, NzPelnaKonta, KontoParent, Analityka, StatusDopisaniaInt, Ksiegowalny, TpKonta, RdKonta, StronaSalda, Typsalda, JakieSaldo, Walutowe, KartotekaRozr, Rozrachunkowe, RodzRozrach, Blokada, Komentarz512, OperZaloz, DataCzasZaloz, Oper, DataCzas) values (1, 1, '', '"
                    + konto + "', 'k', 'k', '', '', 0, 1, 'B', 'A', 'WM', 'S', 'S', 0, 'N', 0, 'N', 0, '', 'JAN', '2024-01-01', 'JAN', '2024-01-01')");
            baza.PolBezW("insert into FKRejestry(OkresO, SyRejestru, NzRejestru, RdRejestru) values (1, 'PL', 'Listy płac', 'PP')");
            baza.PolBezW("insert into KPSlKlZal(KodKlucza, NazwaSkr) values ('0000002', 'Brutto')");
            baza.PolBezW("insert into KPSlKlZal(KodKlucza, NazwaSkr) values ('0000004', 'Do wypłaty')");
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, RodzajMiaryEw, TypSkPl) values ('ZAS', 'XSP', 'Zasadnicze', 'K', 'DOD')");
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, RodzajMiaryEw, TypSkPl) values ('PREM', 'XSP', 'Premia', 'K', 'DOD')");
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, RodzajMiaryEw, TypSkPl) values ('WYP', 'XSP', 'Do wypłaty', 'K', 'DOD')");
            baza.PolBezW("insert into KPOpisKlZal(KodKlucza, KodSkl) values ('0000002', 'ZAS')");
            baza.PolBezW("insert into KPOpisKlZal(KodKlucza, KodSkl) values ('0000002', 'PREM')");
            baza.PolBezW("insert into KPOpisKlZal(KodKlucza, KodSkl) values ('0000004', 'WYP')");
            // Sposób dekretacji: brutto Wn 404 / Ma 231, do wypłaty Wn 231 / Ma 234.
            baza.PolBezW("insert into XSlObiektyDekretacjiKP(OkresO, RejestrLP, NrKolejny, KodKlucza, SumujSkladniki, SumujOsoby, SyZak, KontoFKWn, KontoFKMa, RozdzielnikKosztow, KontoKosztowWNWzor, SyRejestru) values (1, 'P', 1, '0000002', 1, 1, '', '404', '231', 0, '', 'PL')");
            baza.PolBezW("insert into XSlObiektyDekretacjiKP(OkresO, RejestrLP, NrKolejny, KodKlucza, SumujSkladniki, SumujOsoby, SyZak, KontoFKWn, KontoFKMa, RozdzielnikKosztow, KontoKosztowWNWzor, SyRejestru) values (1, 'P', 2, '0000004', 1, 1, '', '231', '234', 0, '', 'PL')");
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Status, Nazwisko, Imie1, Imie2) values ('XKP', 1, 'P', 'Nowak', 'Anna', '')");
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Status, Nazwisko, Imie1, Imie2) values ('XKP', 2, 'P', 'Lis', 'Jan', '')");
            baza.PolBezW("insert into KPWyplatyRejestr(OkresO, RejestrLP, RokObrach, McObrach, NrListy, DataZamkniecia, DataWyplaty) values (1, 'P', 2024, 3, 7, '2024-03-27', '2024-03-28')");
            // Seeded totals: key 0000002 gathers ZAS and PREM, so brutto is 5000 + 1000 + 4000 =
            // 10000. Key 0000004 gathers WYP, so the payout is 4300 + 2900 = 7200.
            Osoba(1, ("ZAS", 5000m), ("PREM", 1000m), ("WYP", 4300m));
            Osoba(2, ("ZAS", 4000m), ("WYP", 2900m));
        }

        /// <summary>
        /// Writes one person row on list 7 and one component row for each (code, amount) pair. The
        /// amount is put into the SQL text with the invariant culture, so the decimal separator is
        /// always a point.
        /// </summary>
        void Osoba(int nrEwid, params (string kod, decimal kwota)[] skladniki)
        {
            baza.PolBezW("insert into KPWyplatyOsoby(OkresO, RejestrLP, RokObrach, McObrach, NrListy, NrEwid, NrUmowyWyplaty, TypUmowy, PodsDodat, MiejsceWypl, Zaklad) values (1, 'P', 2024, 3, 7, @0, '1', '1', 'P', 'MW1', 'Z1')",
                nrEwid, DbType.Int32, 4);
            // IdPozycjiLP is the current table maximum plus one, or 1 on an empty table, so
            // component ids run on in insertion order across both persons.
            foreach (var s in skladniki)
                baza.PolBezW("insert into KPWyplatySkladniki(OkresO, RejestrLP, RokObrach, McObrach, NrListy, IdPozycjiLP, NrEwid, NrUmowyWyplaty, TypUmowy, PodstDodat, KodSkPl, WartoscLP) values (1, 'P', 2024, 3, 7, (select coalesce(max(IdPozycjiLP), 0) + 1 from KPWyplatySkladniki), @0, '1', '1', 'P', @1, " + s.kwota.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")",
                    nrEwid, DbType.Int32, 4, s.kod, DbType.AnsiString, s.kod.Length);
        }

        [Fact]
        public void PrzekazanieListy_DowodFKZKwotamiKluczyNaKontachSposobu()
        {
            CntrlKP_FK_Obiekty_Dekretacji cntrl = CntrlKP_FK_Obiekty_Dekretacji.DajUchwyt(upr);

            // The collected messages are joined into the failure text, so a refused transfer shows
            // its reason.
            Assert.True(cntrl.KPFK_ListaPlac_Przekaz(1, 'P', 2024, 3, 7, null), string.Join(" / ", komunikaty));

            DataTable nag = baza.PolDajDT_DA("select SyRejestru, DowodNr, DowodStatus, DowodObWN, DowodObMA from FKDowNag");
            Assert.Equal(1, nag.Rows.Count);
            // The document number combines month 3 and list 7 as LP/03/0007 in register PL, with
            // status Z.
            Assert.Equal("PL|LP/03/0007|Z", nag.Rows[0]["SyRejestru"] + "|" + nag.Rows[0]["DowodNr"] + "|" + nag.Rows[0]["DowodStatus"]);
            // Debit turnover sums both postings: 10000 brutto + 7200 payout = 17200.
            Assert.Equal(17200m, System.Convert.ToDecimal(nag.Rows[0]["DowodObWN"]));
            // Dekrety sorts by debit account, so 231 comes before 404.
            Assert.Equal(new[] { "231|234|7200.00", "404|231|10000.00" }, Dekrety());
        }

        [Fact]
        public void SkladnikZWlasnymSposobem_OdjetyOdKluczaIDekretowanyNaSwoichKontach()
        {
            // Premia ma własny sposób (wykaz 1): Wn 405 / Ma 231; w kluczu brutto już jej nie ma.
            baza.PolBezW("insert into XSlObiektyDekretacjiKP2(OkresO, RejestrLP, RodzajWykazu, NrKolejny, KodSkPl, SumujOsoby, SyZak, KontoFKWn, KontoFKMa, RozdzielnikKosztow, KontoKosztowWnWzor, SyRejestru) values (1, 'P', '1', 1, 'PREM', 1, '', '405', '231', 0, '', 'PL')");

            Assert.True(CntrlKP_FK_Obiekty_Dekretacji.DajUchwyt(upr).KPFK_ListaPlac_Przekaz(1, 'P', 2024, 3, 7, null), string.Join(" / ", komunikaty));

            // PREM's 1000 leaves key 0000002, so 404 gets 10000 − 1000 = 9000 and 405 takes the
            // 1000.
            Assert.Equal(new[] { "231|234|7200.00", "404|231|9000.00", "405|231|1000.00" }, Dekrety());
        }

        [Fact]
        public void RozdzielnikKosztow_PrzekazanieListy_KwotyOsobNaIchKontachKosztow()
        {
            // Brutto z rozdzielnikiem (Ma 231, bez Wn, wzór konta pusty): konto kosztów osoby z indeksu kosztów jej
            // składników (jak go nadaje obliczenie listy ze stanowiska kosztów): Nowak 501, Lis 550.
            baza.PolBezW("update KPParGlob set TekstParam = 'RK' where SyParam = 'GFSlowRK'");
            // With the debit account cleared, brutto is debited through the cost distribution,
            // which supplies each person's cost account.
            baza.PolBezW("update XSlObiektyDekretacjiKP set RozdzielnikKosztow = 1, KontoFKWn = '' where KodKlucza = '0000002'");
            foreach (var (nrEwid, konto) in new[] { (1, "501"), (2, "550") })
            {
                baza.PolBezW("insert into XTPKOpis(OkresO, Poziom, SySlow, Konto, NzKonta, NzPelnaKonta, KontoParent, Analityka, StatusDopisaniaInt, Ksiegowalny, TpKonta, RdKonta, StronaSalda, Typsalda, JakieSaldo, Walutowe, KartotekaRozr, Rozrachunkowe, RodzRozrach, Blokada, Komentarz512, OperZaloz, DataCzasZaloz, Oper, DataCzas) values (1, 1, '', @0, 'k', 'k', '', '', 0, 1, 'W', 'A', 'WM', 'S', 'S', 0, 'N', 0, 'N', 0, '', 'JAN', '2024-01-01', 'JAN', '2024-01-01')",
                    konto, DbType.AnsiString, 3);
                // The cost index number equals the person number, so index 1 maps to account 501
                // and index 2 maps to 550.
                baza.PolBezW("insert into XIndeksKosztow(OkresO, IndeksK, SyZak, SyStan, KontoKosztow, SyZlec) values (1, @0, 'Z1', '', @1, '')", nrEwid, DbType.Int32, 4, konto, DbType.AnsiString, 3);
                // @0 serves both as IndeksK and as the NrEwid filter, so each person's components
                // get that person's own index. WartoscBilansowa copies the list value.
                baza.PolBezW("update KPWyplatySkladniki set IndeksK = @0, NrUmowy = '1', WartoscBilansowa = WartoscLP where NrEwid = @0", nrEwid, DbType.Int32, 4);
            }

            Assert.True(CntrlKP_FK_Obiekty_Dekretacji.DajUchwyt(upr).KPFK_ListaPlac_Przekaz(1, 'P', 2024, 3, 7, null), string.Join(" / ", komunikaty));

            Assert.Empty(komunikaty);
            // Per-person bases: Nowak 5000 + 1000 = 6000, Lis 4000.
            Assert.Equal(new[] { "1|501|6000.00", "2|550|4000.00" }, baza.PolDajDT_DA("select NrEwid, KontoKosztow, WartoscLPPodst from XKPRozdKo order by NrEwid").Rows.Cast<DataRow>()
                .Select(r => r[0] + "|" + r[1] + "|" + Kwota(r[2])));
            // Dowód rozdzielnika RP/03/0007: Ma 231 brutto, Wn konta kosztów osób; do wypłaty na dowodzie listy LP/03/0007.
            Assert.Equal(new[] { "LP/03/0007|231|234|7200.00|7200.00", "RP/03/0007||231|0.00|10000.00", "RP/03/0007|501||6000.00|0.00", "RP/03/0007|550||4000.00|0.00" },
                baza.PolDajDT_DA("select DowodNr, KontoWN, KontoMA, DekretKwotaWN, DekretKwotaMA from FKDekrety order by DowodNr, KontoWN").Rows.Cast<DataRow>()
                .Select(r => r[0] + "|" + r[1] + "|" + r[2] + "|" + Kwota(r[3]) + "|" + Kwota(r[4])));
        }

        /// <summary>
        /// Formats an amount with two decimals and a point separator, so the compared text does not
        /// depend on the current culture.
        /// </summary>
        static string Kwota(object wartosc)
        {
            return System.Convert.ToDecimal(wartosc).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
        }

        [Fact]
        public void FunkcjaMenu_OknoPrzekazu_ZaznaczonaListaPrzekazanaDoFK()
        {
            // Moduły KP i NFK oraz miesiąc 2024/3 otwarte (okno sprawdza je przed przekazaniem).
            foreach (string modul in new[] { Infra.GarmeTor.XKP.XKPConst.SymbolModulu, "NFK" })
                baza.PolBezW("insert into XOkresyModuly(SymbolModulu, OkresO, Rok, Mies, Status, DataOtw, DataCzas) values (@0, 1, 2024, 3, 'O', '2024-01-01', '2024-01-01')", modul, DbType.AnsiString, modul.Length);
            baza.PolBezW("insert into KPOkresySprawozdawcze(OkresO, Rok, Mies, Status) values (1, 2024, 3, 'O')");
            baza.PolBezW("insert into FKOkresySprawozdawcze(OkresO, Rok, Mies, Status) values (1, 2024, 3, 'O')");
            // Ticks are counted only while the transfer window is visible, so the time before it
            // opens does not shorten the waits.
            int takty = 0;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                // The timer works the window while PrzekazStatusZ runs, looking up the visible
                // FrmParametryPrzekaz on each tick.
                FrmParametryPrzekaz okno = Application.OpenForms.OfType<FrmParametryPrzekaz>().FirstOrDefault(f => f.Visible);
                if (okno == null)
                    return;
                // On the fourth visible tick the test picks March 2024, marks every list and
                // starts the transfer. On the eighth tick it stops the timer and closes the
                // window.
                if (++takty == 4)
                {
                    ((Infra.KP.Kadry.KPEKP_RENREDOR.Widok.UCRokMiesiacKal)okno.Controls.Find("cmbOkres", true).Single()).WybierzMiesiac(new Infra.Typy.RokMiesiac(2024, 3));
                    ((Button)okno.Controls.Find("btnSelectAll", true).Single()).PerformClick();
                    ((Button)okno.Controls.Find("btnPrzekaz", true).Single()).PerformClick();
                }
                else if (takty == 8)
                {
                    // Stopping first keeps later ticks from acting on the closed window.
                    zegar.Stop();
                    okno.Close();
                }
            };
            zegar.Start();
            // Opens the transfer window. The timer above works the window and closes it, and then
            // the call returns and the timer is disposed.
            CntrlKP_FK_Obiekty_Dekretacji.DajUchwyt(upr).PrzekazStatusZ();
            zegar.Dispose();

            Assert.Empty(komunikaty);
            Assert.Equal("LP/03/0007", baza.PolDajDT_DA("select DowodNr from FKDowNag").Rows.Cast<DataRow>().Single()["DowodNr"]);
            Assert.Equal(new[] { "231|234|7200.00", "404|231|10000.00" }, Dekrety());
            // Obroty kont w otwartym miesiącu FK (XTPKObroty) i znacznik przekazania listy.
            Assert.Equal(10000m, System.Convert.ToDecimal(baza.PolDajDT_DA("select ObrotyWN from XTPKObroty where Konto = '404'").Rows[0][0]));
            // The list register records which operator made the transfer.
            Assert.Equal("JAN", baza.PolDajDT_DA("select OperPrzekazFK from KPWyplatyRejestr").Rows[0]["OperPrzekazFK"]);
        }

        /// <summary>
        /// Rozdzielnik kosztów z funkcji menu: wybór miesięcy (otwarte), okno list marca 2024, pozycja akcja przycisku
        /// "Drukuj", ustawienia wydruku i tekst podglądu. Lista 7 przekazana do FK; rozdział kosztów brutto (klucz 0000002,
        /// sposób z rozdzielnikiem: Ma 231) na konta kosztów osób: Nowak 501-01, Lis 501-02.
        /// </summary>
        string Rozdzielnik(System.Action<CntrlKP_FK_Obiekty_Dekretacji> funkcja, int akcja)
        {
            // Opens March 2024 both for the module and for the reporting period, which the month
            // choice needs.
            baza.PolBezW("insert into XOkresyModuly(SymbolModulu, OkresO, Rok, Mies, Status, OperOtw, DataOtw, Oper, DataCzas) values ('FENLANIX', 1, 2024, 3, 'O', 'JAN', '2024-01-01', 'JAN', '2024-01-01')");
            baza.PolBezW("insert into KPOkresySprawozdawcze(OkresO, Rok, Mies, SymbolModulu, Status) values (1, 2024, 3, 'FENLANIX', 'O')");
            // Marks list 7 as transferred on 29 March, and the list print uses this date as its
            // issue date.
            baza.PolBezW("update KPWyplatyRejestr set DataPrzekazFK = '2024-03-29', OperPrzekazFK = 'JAN'");
            // Brutto is switched to cost distribution, so the print lists cost accounts against
            // credit account 231.
            baza.PolBezW("update XSlObiektyDekretacjiKP set RozdzielnikKosztow = 1 where KodKlucza = '0000002'");
            // Cost rows for list 7: Nowak 6000 on 501-01 and Lis 4000 on 501-02, both under key
            // 0000002.
            Koszt(7, 1, "501-01", 6000m);
            Koszt(7, 2, "501-02", 4000m);
            Wydruki();
            // tekst receives the preview text through the callback. podglad is the timer that
            // reads it, and the finally block disposes it even when a handler fails.
            string tekst = null;
            System.Windows.Forms.Timer podglad = null;
            try
            {
                // The handler for the list window opens the Drukuj drop-down, closes the menu and
                // clicks the item at index akcja. This call passes no action of its own.
                KPKadryMenuOkna.Obsluz<FrmParametryPrzekaz>(okno =>
                {
                    podglad = KPKadryMenuWydrukiTests.TekstPodgladu(t => tekst = t);
                    Infra.Formy.DropDownButton drukuj = KPKadryMenuWydrukiTests.Pole<Infra.Formy.DropDownButton>(okno, "dbtnDrukuj");
                    drukuj.PokazMenu();
                    System.Windows.Forms.ContextMenuStrip menu = KPKadryMenuWydrukiTests.Pole<System.Windows.Forms.ContextMenuStrip>(drukuj, "menuPolecen");
                    menu.Close();
                    menu.Items[akcja].PerformClick();
                }, null);
                // Runs the print function and confirms the month-choice form with its accept
                // button, after which the list window handled above opens.
                KPKadryMenuOkna.Obsluz<Infra.Formy.FrmRadioButtonChooseForm>(wybor => ((System.Windows.Forms.Button)wybor.AcceptButton).PerformClick(),
                    () => funkcja(CntrlKP_FK_Obiekty_Dekretacji.DajUchwyt(upr)), false);
            }
            finally { podglad?.Dispose(); }
            // No message may be raised anywhere along the way.
            Assert.Empty(komunikaty);
            return tekst;
        }

        void Koszt(int lista, int nrEwid, string konto, decimal kwota)
        {
            // Inserts one cost-distribution row for key 0000002 with Info2 MW1 and Info3 Z1. The
            // amount is written with the invariant culture, and WartoscKosztu is 0.
            baza.PolBezW("insert into XKPRozdKo(OkresO, RejestrLP, NrDokumentu, RodzajKosztow, Rok, Miesiac, ListaPlac, NrEwid, NrUmowy, KontoKosztow, GrupaZdarz, SymbolZdarz, WartoscLPPodst, WartoscKosztu, Info2, Info3) values (1, 'P', '', '0000002', 2024, 3, " + lista + ", " + nrEwid + ", '1', @0, '', '', "
                + kwota.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", 0, 'MW1', 'Z1')", konto, DbType.AnsiString, konto.Length);
        }

        [Fact]
        public void RozdzielnikZbiorczy_JedenWierszNaKontoMimoRoznychInfo()
        {
            Koszt(7, 1, "501-01", 6000m);
            Koszt(7, 2, "501-01", 4000m);
            // Only the second row differs in Info2 and Info3.
            baza.PolBezW("update XKPRozdKo set Info2 = 'MW2', Info3 = 'Z2' where NrEwid = 2");
            // Rows on the same account become one row whatever their Info2 and Info3 hold: 6000 +
            // 4000 = 10000.
            DataTable t = Infra.GarmeTor.XKPRozdKo.DajExportRozdKoDrukZbiorczoMc(new DataSet(), new[] { 7 }, 1, 'P', 2024, 3).Tables[0];
            Assert.Equal(1, t.Rows.Count);
            Assert.Equal(10000m, System.Convert.ToDecimal(t.Rows[0]["Wartosc"]));
        }

        static string Wiersz(string konto, decimal kwota)
        {
            // Builds one expected preview line: info values, key, key name, account, amount and
            // credit account 231. The amount is formatted in the current culture.
            return "MW1  Z1  0000002  Brutto  " + konto + "  " + kwota.ToString("0.00") + "  231\n";
        }

        [Fact]
        public void RozdzielnikListy_ZMenu_KwotyOsobNaKontachKosztow()
        {
            string tekst = Rozdzielnik(c => c.KPFK_Rozdko_DRUKUJ_PK(), 0);
            // Menu item 0 prints one list. The number is built from register, year, month and
            // list, and the date is the transfer date.
            Assert.Contains("Numer dokumentu: P/2024/03/0007  Data wystawienia: " + new System.DateTime(2024, 3, 29).ToShortDateString(), tekst);
            // The lines follow account order and add up to 6000 + 4000 = 10000.
            Assert.Contains(Wiersz("501-01", 6000m) + Wiersz("501-02", 4000m) + "Razem:  " + 10000m.ToString("0.00"), tekst);
        }

        [Fact]
        public void RozdzielnikMiesiaca_ZMenu_SumujeListyMiesiaca()
        {
            // Druga lista marca (8): premia Nowak 500 na tym samym koncie; rozdzielnik miesiąca sumuje obie listy.
            baza.PolBezW("insert into KPWyplatyRejestr(OkresO, RejestrLP, RokObrach, McObrach, NrListy, DataZamkniecia, DataWyplaty) values (1, 'P', 2024, 3, 8, '2024-03-27', '2024-03-28')");
            Koszt(8, 1, "501-01", 500m);
            string tekst = Rozdzielnik(c => c.KPFK_RozdkoMC_DRUKUJ_PK(), 1);
            // Menu item 1 prints the whole month. The number leaves out the list, and the date is
            // the month's last day, 31 March.
            Assert.Contains("Numer dokumentu: P/2024/03  Data wystawienia: " + new System.DateTime(2024, 3, 31).ToShortDateString(), tekst);
            // 501-01 sums both lists, 6000 + 500 = 6500, which gives a total of 10500.
            Assert.Contains(Wiersz("501-01", 6500m) + Wiersz("501-02", 4000m) + "Razem:  " + 10500m.ToString("0.00"), tekst);
        }

        [Fact]
        public void GenerowanieSchematow_ZMenu_SymboleSposobowDopisaneDoFK()
        {
            // Schema symbols join the prefix P0K with each key code. The names add the key name
            // and the contract type, and the register kind PP comes from register PL.
            CntrlKP_FK_Obiekty_Dekretacji.DajUchwyt(upr).KPFK_Schematy_Dopisz();

            Assert.Equal(new[] { "P0K:0000002|Brutto-Um.opracę|PP", "P0K:0000004|Do wypłaty-Um.opracę|PP" },
                baza.PolDajDT_DA("select SySchematu, NzSchematu, RdRejestru from FKSchematyWykaz order by SySchematu").Rows.Cast<DataRow>()
                    .Select(r => r["SySchematu"] + "|" + r["NzSchematu"] + "|" + r["RdRejestru"]).ToArray());
            // The only message is the question about completing the new schemas.
            Assert.Equal(new[] { "Dopisano nowe symbole schematów do FK, które wymagają zdefiniowania. Czy chcesz uzupełnić je teraz?" }, komunikaty);
        }

        [Fact]
        public void DekretacjaTestowa_ZMenu_DowodFKZNaglowkowPrzekazanejListy()
        {
            // Nagłówki interfejsu listy 7 zostają po przekazaniu; jej dowód FK usunięto.
            Assert.True(CntrlKP_FK_Obiekty_Dekretacji.DajUchwyt(upr).KPFK_ListaPlac_Przekaz(1, 'P', 2024, 3, 7, null), string.Join(" / ", komunikaty));
            // Only the FK document is removed; the interface headers from the transfer stay for
            // the test decretation to read.
            baza.PolBezW("delete from FKDekrety");
            baza.PolBezW("delete from FKDowNag");

            // Fills in year 2024, month 3 and list 7 in the test window and confirms it while
            // KPFK_Schematy_Dekretuj runs.
            KPKadryMenuOkna.Obsluz<FrmTestDekretacji>(okno =>
            {
                ((NumericUpDown)okno.Controls.Find("numRok", true).Single()).Value = 2024;
                ((NumericUpDown)okno.Controls.Find("numMies", true).Single()).Value = 3;
                okno.Controls.Find("txtNrListy", true).Single().Text = "7";
                ((Button)okno.AcceptButton).PerformClick();
            }, () => CntrlKP_FK_Obiekty_Dekretacji.DajUchwyt(upr).KPFK_Schematy_Dekretuj());

            // The rebuilt document matches the one the direct transfer makes.
            Assert.Equal("LP/03/0007", baza.PolDajDT_DA("select DowodNr from FKDowNag").Rows.Cast<DataRow>().Single()["DowodNr"]);
            Assert.Equal(new[] { "231|234|7200.00", "404|231|10000.00" }, Dekrety());
            // The last message reports that decretation of list 7 has finished.
            Assert.Equal("Dekretacja listy 7 zakończona", komunikaty.Last());
        }

        string[] Dekrety()
        {
            // Returns each posting as Wn|Ma|debit amount, sorted by Wn and then Ma; the credit
            // amount is not compared.
            return baza.PolDajDT_DA("select KontoWN, KontoMA, DekretKwotaWN, DekretKwotaMA from FKDekrety order by KontoWN, KontoMA").Rows.Cast<DataRow>()
                .Select(r => r["KontoWN"] + "|" + r["KontoMA"] + "|" + System.Convert.ToDecimal(r["DekretKwotaWN"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)).ToArray();
        }
    }
}
