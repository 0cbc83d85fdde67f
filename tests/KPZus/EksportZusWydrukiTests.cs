using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Infra.KP.ExportZUS;
using Infra.Tests.Bazy;
using Xunit;

namespace Infra.Tests.KPZus
{
    /// <summary>
    /// Dalsze funkcje menu ZUS (kpnet.dll, CntrlExpZus) na tych samych osobach: ZSWA (prace w szczególnych warunkach)
    /// i zestawienie składek do DRA z listy płac P/2024/03/1 wypłaconej 28 marca 2024.
    /// </summary>
    public partial class EksportZusTests
    {
        private void Lista()
        {
            baza.PolBezW("insert into KPWyplatyRejestr(OkresO, RejestrLP, RokObrach, McObrach, NrListy, TytulListy, DataWyplaty) values (1, 'P', 2024, 3, 1, 'Marzec', '2024-03-28')");
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, RodzajMiaryEw) select k, 'ZUS', k, 'K' from (select 'WYN' k union select 'EU' union select 'EP' union select 'ZU')");
            baza.PolBezW("insert into KPOpisKlZal(KodKlucza, KodSkl) values ('ZUSE', 'WYN')");
            baza.PolBezW("insert into KPOpisKlZal(KodKlucza, KodSkl) values ('ZDR', 'WYN')");
            // Emerytalna: podstawa z klucza ZUSE, składka ubezpieczonego EU i płatnika EP; zdrowotna: klucz ZDR, składka ZU.
            baza.PolBezW("insert into KPSlTytUZUSDef(KodUbZUS, TypSkladki, OdDnia, KluczPodstawy, KodSklUbezp, KodSklPlatnik) values ('011000', 'OE', '2000-01-01', 'ZUSE', 'EU', 'EP')");
            baza.PolBezW("insert into KPSlTytUZUSDef(KodUbZUS, TypSkladki, OdDnia, KluczPodstawy, KodSklUbezp, KodSklPlatnik) values ('011000', 'OZ', '2000-01-01', 'ZDR', 'ZU', 'ZP')");
        }

        private void Wyplata(int nrEwid, string nrUmowy, int id, params object[] kodyIKwoty)
        {
            baza.PolBezW("insert into KPWyplatyOsoby(OkresO, RejestrLP, RokObrach, McObrach, NrListy, NrEwid, NrUmowyWyplaty, TypUmowy, PodsDodat) values (1, 'P', 2024, 3, 1, @0, @1, '1', 'P')",
                nrEwid, DbType.Int32, 4, nrUmowy, DbType.AnsiString, nrUmowy.Length);
            for (int i = 0; i < kodyIKwoty.Length; i += 2)
                baza.PolBezW("insert into KPWyplatySkladniki(OkresO, RejestrLP, RokObrach, McObrach, NrListy, IdPozycjiLP, NrEwid, NrUmowyWyplaty, TypUmowy, NrUmowy, PodstDodat, KodSkPl, WartoscLP, WartoscBilansowa, RokNalezny, McNalezny)"
                    + " values (1, 'P', 2024, 3, 1, @0, @1, @2, '1', @2, 'P', @3, @4, @4, 2024, 3)",
                    id + i, DbType.Int32, 4, nrEwid, DbType.Int32, 4, nrUmowy, DbType.AnsiString, nrUmowy.Length,
                    (string)kodyIKwoty[i], DbType.AnsiString, ((string)kodyIKwoty[i]).Length, (decimal)kodyIKwoty[i + 1], DbType.Currency, 8);
        }

        /// <summary>
        /// Z menu "Eksport dokumentów ZSWA" za 2024 dla wszystkich osób: pusty numer raportu okno odrzuca, potem jeden plik
        /// KEDU z okresem pracy w szczególnych warunkach każdej z dwóch osób pod jej własnym PESEL-em i zgłoszenie ZSWA każdej.
        /// </summary>
        [Fact]
        public void ZSWA_ZMenu_PlikZOkresamiDwochOsob()
        {
            foreach (var o in new[] { new { NrEwid = 7, NrUmowy = "U1", Kod = "A01" }, new { NrEwid = 8, NrUmowy = "U2", Kod = "B02" } })
            {
                baza.PolBezW("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, Etat) values (@0, '1', @1, '2024-01-01', 'U', '1/1')",
                    o.NrEwid, DbType.Int32, 4, o.NrUmowy, DbType.AnsiString, o.NrUmowy.Length);
                baza.PolBezW("insert into KPKOPWarunkiSzczegolne(NrEwid, Rok, PodstDodat, OdDnia, NrUmowy, TypUmowy, DoDnia, KodZUS) values (@0, 2024, 'P', '2024-03-04', @1, '1', '2024-06-30', @2)",
                    o.NrEwid, DbType.Int32, 4, o.NrUmowy, DbType.AnsiString, o.NrUmowy.Length, o.Kod, DbType.AnsiString, o.Kod.Length);
            }
            CultureInfo kultura = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
            try
            {
                Krok<FrmKPEXPZUS_ZSWA_Wybor>(f =>
                {
                    Kontrolka<NumericUpDown>(f, "numRok").Value = 2024;
                    Kontrolka<TextBox>(f, "txtNrRaportu").Text = "";
                }, "btnOK");
                Krok<FrmKPEXPZUS_ZSWA_Wybor>(f =>
                {
                    Kontrolka<TextBox>(f, "txtNrRaportu").Text = "1";
                    Kontrolka<DateTimePicker>(f, "dtWypelnienia").Value = new DateTime(2024, 4, 2);
                }, "btnOK");
                Krok<FrmKPEXPZUS_ZSWA_Wybor>(f => { }, "btnAnuluj");
                Funkcja("KPEXPZUS_ZSWA_Wybor");
            }
            finally { Thread.CurrentThread.CurrentCulture = kultura; }

            Assert.Equal(new[] { "Proszę podać numer raportu", "Dopisanych pozycji: 2" }, okna.ToArray());
            string plik = Path.Combine(katalog, Pliki().Single());
            var zswa = (ZUSKedu_2_1.t_ZSWA)Czytaj<ZUSKedu_2_1.t_KEDU>(plik).Items.Single();
            Assert.Equal(new[] { "80010112345 KOWALSKI A01", "85050554321 NOWAK B02" },
                zswa.III.Select(b => b.A.p3 + " " + b.A.p7 + " " + b.B.p2).OrderBy(t => t).ToArray());
            Assert.Equal(new[] { "ZSWA 7", "ZSWA 8" }, baza.PolDajDT_DA("select SyForm, NrEwid from KPZUSDokZglosz order by NrEwid").Rows.Cast<DataRow>()
                .Select(r => r["SyForm"] + " " + r["NrEwid"]).ToArray());
        }

        /// <summary>
        /// Z menu "ZUS - Zestawienie składek do DRA", wariant imienny za marzec 2024: wiersz każdej osoby ubezpieczonej
        /// w miesiącu, podstawy i składki zsumowane z list płac wypłaconych w marcu wg definicji tytułu 011000; osoba
        /// bez wypłaty w miesiącu (Wiśniewski) jest w zestawieniu z zerami. Zestawienie trafia do okna wydruku.
        /// </summary>
        [Fact]
        public void DRA_ZMenu_SkladkiDwochOsobZListyPlac()
        {
            Wydruki();
            Lista();
            Wyplata(7, "U1", 1, "WYN", 5000m, "EU", 488m, "EP", 488m, "ZU", 388.26m);
            Wyplata(8, "U2", 10, "WYN", 4000m, "EU", 390.40m, "EP", 390.40m, "ZU", 310.61m);
            // Lista z lutego (wypłacona w lutym) do marca się nie liczy.
            baza.PolBezW("insert into KPWyplatySkladniki(OkresO, RejestrLP, RokObrach, McObrach, NrListy, IdPozycjiLP, NrEwid, NrUmowyWyplaty, TypUmowy, NrUmowy, PodstDodat, KodSkPl, WartoscLP, WartoscBilansowa)"
                + " values (1, 'P', 2024, 2, 1, 1, 7, 'U1', '1', 'U1', 'P', 'WYN', 1000, 1000)");

            string[] wiersze = null;
            Krok<FrmKPEXPZUS_DRUK_Warunki>(f =>
            {
                Kontrolka<Infra.Formy.MiesiacRok>(f, "mcRokOd").Miesiac = 3;
                Kontrolka<Infra.Formy.MiesiacRok>(f, "mcRokDo").Miesiac = 3;
                Kontrolka<ComboBox>(f, "cmbWariant").SelectedIndex = 0;
            }, "btnOK");
            string tekst = null;
            Wydruk(f =>
            {
                BindingSource dane = (BindingSource)typeof(global::Wydruki.Prezentacja.FrmWydruk).GetField("dataSource", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f);
                wiersze = dane.Cast<DataRowView>().Select(r => string.Join(" ", new[] { "Nazwisko", "KodUbZUS", "OE_Podst", "OE_Ub", "OE_Pl", "OZ_Podst", "OZ_Ub", "OZ_Pl" }
                    .Select(k => Convert.ToString(r[k], CultureInfo.InvariantCulture)))).ToArray();
            }, t => tekst = t);
            Krok<FrmKPEXPZUS_DRUK_Warunki>(f => { }, "btnAnuluj");
            Funkcja("KPEXPZUS_DRUK_DRA_Warunki");

            Assert.Equal(new[] { "Kowalski 011000 5000 488 488 5000 388.26 0", "Nowak 011000 4000 390.4 390.4 4000 310.61 0", "Wiśniewski 041100 0 0 0 0 0 0" },
                wiersze);
            // Wydruk: wiersz każdej osoby i sumy kolumn (podstawa emerytalna 9000, składka emerytalna ubezpieczonych 878,40).
            Assert.Contains("Kowalski Jan", tekst);
            Assert.Contains("Nowak Anna", tekst);
            Assert.Contains(9000m.ToString("#,##0.00"), tekst);
            Assert.Contains(878.40m.ToString("#,##0.00"), tekst);
        }

        /// <summary>
        /// Z menu "ZUS - Zestawienie składek do DRA", wariant 2 (wg list płac) za marzec 2024: podstawy i składki obu
        /// osób zsumowane w wierszu listy płac P/2024/03/1 na wydruku (parametr GFKZUSFEP pusty, czyli bez FEP).
        /// </summary>
        [Fact]
        public void DRA_Wariant2_ZMenu_SkladkiWgListPlac()
        {
            Wydruki();
            Lista();
            Wyplata(7, "U1", 1, "WYN", 5000m, "EU", 488m, "EP", 488m, "ZU", 388.26m);
            Wyplata(8, "U2", 10, "WYN", 4000m, "EU", 390.40m, "EP", 390.40m, "ZU", 310.61m);
            baza.PolBezW("insert into KPParGlob(OkresO, SyParam, TekstParam) values (0, 'GFKZUSFEP', '')");

            string tekst = null;
            Krok<FrmKPEXPZUS_DRUK_Warunki>(f =>
            {
                Kontrolka<Infra.Formy.MiesiacRok>(f, "mcRokOd").Miesiac = 3;
                Kontrolka<Infra.Formy.MiesiacRok>(f, "mcRokDo").Miesiac = 3;
                Kontrolka<ComboBox>(f, "cmbWariant").SelectedIndex = 1;
            }, "btnOK");
            Wydruk(null, t => tekst = t);
            Krok<FrmKPEXPZUS_DRUK_Warunki>(f => { }, "btnAnuluj");
            Funkcja("KPEXPZUS_DRUK_DRA_Warunki");

            // Wiersz listy: podstawa emerytalna 9000, składki emerytalne 878,40 ubezpieczonych i płatnika, zdrowotna 698,87.
            string lista = tekst.Split('\n').Single(l => l.StartsWith("Lista P/2024/3/1 Marzec"));
            Assert.Equal(new[] { 9000m, 878.40m, 878.40m, 9000m, 698.87m }.Select(k => k.ToString("#,##0.00")).ToArray(),
                lista.Split(new[] { "  " }, StringSplitOptions.RemoveEmptyEntries).Where((t, i) => new[] { 1, 2, 3, 10, 11 }.Contains(i)).ToArray());
        }

        /// <summary>
        /// Z menu "ZUS - Zestawienie składek do DRA", wariant 3 (zestawienie zbiorcze) za marzec 2024: wiersz osoby na liście
        /// P/2024/03/1 z jej wypłatami składników słownika Z o kodach ZUS od 200 do 330 (kody składników baza skleja
        /// FOR XML PATH); składnik spoza tych kodów się nie liczy.
        /// </summary>
        [Fact]
        public void DRA_Wariant3_ZMenu_WyplatySkladnikowZUSWgListPlac()
        {
            Wydruki();
            Lista();
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, KodZusP) select k, 'Z', z from (select 'DOD' k, '250' z union select 'MUN', '210' union select 'INN', '400')");
            Wyplata(7, "U1", 1, "WYN", 5000m, "DOD", 700m, "MUN", 50m, "INN", 90m);
            Wyplata(8, "U2", 10, "WYN", 4000m, "DOD", 300m);
            baza.PolBezW("insert into KPParGlob(OkresO, SyParam, TekstParam) values (0, 'GFKZUSFEP', '')");

            string[] wiersze = null;
            Krok<FrmKPEXPZUS_DRUK_Warunki>(f =>
            {
                Kontrolka<Infra.Formy.MiesiacRok>(f, "mcRokOd").Miesiac = 3;
                Kontrolka<Infra.Formy.MiesiacRok>(f, "mcRokDo").Miesiac = 3;
                Kontrolka<ComboBox>(f, "cmbWariant").SelectedIndex = 2;
            }, "btnOK");
            string tekst = null;
            Wydruk(f =>
            {
                BindingSource dane = (BindingSource)typeof(global::Wydruki.Prezentacja.FrmWydruk).GetField("dataSource", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f);
                wiersze = dane.Cast<DataRowView>().Select(r => string.Join(" ", new[] { "Nazwisko", "NrListy", "WyplatyZUS" }
                    .Select(k => Convert.ToString(r[k], CultureInfo.InvariantCulture)))).ToArray();
            }, t => tekst = t);
            Krok<FrmKPEXPZUS_DRUK_Warunki>(f => { }, "btnAnuluj");
            Funkcja("KPEXPZUS_DRUK_DRA_Warunki");

            Assert.Equal(new[] { "Kowalski 1 750", "Nowak 1 300" }, wiersze.Where(w => !w.StartsWith("Wiśniewski")).ToArray());
            Assert.Contains("Zestawienie zbiorcze", tekst);
        }

        /// <summary>
        /// Z menu "Eksport raportów ZUS", RCA za marzec 2024 z listy płac P/2024/03/1: jeden plik KEDU z raportem każdej
        /// z dwóch osób (PESEL, tytuł 011000) i jej podstawą i składkami emerytalnymi oraz zdrowotną wg definicji tytułu.
        /// </summary>
        [Fact]
        public void RCA_ZMenu_PlikZeSkladkamiDwochOsob()
        {
            Lista();
            Wyplata(7, "U1", 1, "WYN", 5000m, "EU", 488m, "EP", 488m, "ZU", 388.26m);
            Wyplata(8, "U2", 10, "WYN", 4000m, "EU", 390.40m, "EP", 390.40m, "ZU", 310.61m);

            Krok<FrmKPEXPZUS_Raporty_Wybor>(f =>
            {
                Kontrolka<ComboBox>(f, "cmbFormularz").SelectedIndex = 0;
                Kontrolka<NumericUpDown>(f, "numRok").Value = 2024;
                Kontrolka<NumericUpDown>(f, "numMiesiac").Value = 3;
            }, "btnOK");
            Krok<FrmKPEXPZUS_Raporty_Wybor>(f => { }, "btnAnuluj");
            Funkcja("KPEXPZUS_Raporty_Wybor");

            Assert.Equal(new[] { "Wygenerowano formularze RCA" }, okna.ToArray());
            Assert.Equal(new[] { "ZUS_RCA_3_2024.XML" }, Pliki());
            var rca = (ZUSKedu_2_10.t_RCA)Czytaj<ZUSKedu_2_10.t_KEDU>(Path.Combine(katalog, "ZUS_RCA_3_2024.XML")).Items.Single();
            Assert.Equal(new[] { "KOWALSKI 80010112345 0110 5000.00 488.00 488.00 5000.00 388.26", "NOWAK 85050554321 0110 4000.00 390.40 390.40 4000.00 310.61" },
                rca.III.Select(b => string.Join(" ", b.A.p1, b.A.p4, b.B.p1.p1, b.B.p4.ToString("0.00", CultureInfo.InvariantCulture), b.B.p7.ToString("0.00", CultureInfo.InvariantCulture),
                    b.B.p11.ToString("0.00", CultureInfo.InvariantCulture), b.C.p1.ToString("0.00", CultureInfo.InvariantCulture), b.C.p4.ToString("0.00", CultureInfo.InvariantCulture))).ToArray());
        }

        /// <summary>
        /// Z menu "Eksport raportów ZUS", RZA za marzec 2024: osoby z tytułem 041100 (tylko zdrowotna), Nowak i Wiśniewski,
        /// każda z PESEL-em, podstawą i składką zdrowotną z listy płac; Kowalski (011000, wszystkie składki) nie.
        /// </summary>
        [Fact]
        public void RZA_ZMenu_PlikZeSkladkaZdrowotnaDwochOsob()
        {
            Lista();
            baza.PolBezW("insert into KPSlTytUZUSDef(KodUbZUS, TypSkladki, OdDnia, KluczPodstawy, KodSklUbezp, KodSklPlatnik) values ('041100', 'OZ', '2000-01-01', 'ZDR', 'ZU', 'ZP')");
            baza.PolBezW("update KPKUPiCUZUS set KodUbZUS = '041100' where NrEwid = 8");
            Wyplata(7, "U1", 1, "WYN", 5000m, "ZU", 388.26m);
            Wyplata(8, "U2", 10, "WYN", 4000m, "ZU", 310.61m);
            Wyplata(9, "U3", 20, "WYN", 3000m, "ZU", 232.96m);

            Krok<FrmKPEXPZUS_Raporty_Wybor>(f =>
            {
                Kontrolka<ComboBox>(f, "cmbFormularz").SelectedIndex = 2;
                Kontrolka<NumericUpDown>(f, "numRok").Value = 2024;
                Kontrolka<NumericUpDown>(f, "numMiesiac").Value = 3;
            }, "btnOK");
            Krok<FrmKPEXPZUS_Raporty_Wybor>(f => { }, "btnAnuluj");
            Funkcja("KPEXPZUS_Raporty_Wybor");

            Assert.Equal(new[] { "Wygenerowano formularze RZA" }, okna.ToArray());
            Assert.Equal(new[] { "ZUS_RZA_3_2024.XML" }, Pliki());
            var rza = (ZUSKedu_2_1.t_RZA)Czytaj<ZUSKedu_2_1.t_KEDU>(Path.Combine(katalog, "ZUS_RZA_3_2024.XML")).Items.Single();
            Assert.Equal(new[] { "NOWAK 85050554321 0411 4000.00 310.61", "WIŚNIEWSKI 99020211111 0411 3000.00 232.96" },
                rza.III.Select(b => string.Join(" ", b.A.p1, b.A.p4, b.B.p1.p1, b.B.p2.ToString("0.00", CultureInfo.InvariantCulture), b.B.p3.ToString("0.00", CultureInfo.InvariantCulture))).ToArray());
        }

        /// <summary>
        /// RCA za marzec 2024, które osoby i okresy bierze: osoba z otwartym okresem bez wypłaty w miesiącu (Nowak) jest
        /// w raporcie z zerami; okres zakończony w miesiącu bez wypłaty (Lis) odpada; okres zakończony przed miesiącem
        /// z wypłatą na marcowej liście (Zieliński) idzie pod kodem wypłat po ustaniu zatrudnienia 3000 ze składkami z listy.
        /// </summary>
        [Fact]
        public void RCA_OsobyIOkresyMiesiaca()
        {
            Lista();
            Osoba(10, "Zieliński", "Adam", "75030312345");
            Osoba(11, "Lis", "Ewa", "90040467890");
            Okres(10, "U4", "011000", "2023-01-01", "2024-02-29");
            Okres(11, "U5", "011000", "2024-01-01", "2024-03-15");
            Wyplata(7, "U1", 1, "WYN", 5000m, "EU", 488m, "EP", 488m, "ZU", 388.26m);
            Wyplata(10, "U4", 20, "WYN", 1000m, "EU", 97.60m, "EP", 97.60m, "ZU", 77.65m);

            Krok<FrmKPEXPZUS_Raporty_Wybor>(f =>
            {
                Kontrolka<ComboBox>(f, "cmbFormularz").SelectedIndex = 0;
                Kontrolka<NumericUpDown>(f, "numRok").Value = 2024;
                Kontrolka<NumericUpDown>(f, "numMiesiac").Value = 3;
            }, "btnOK");
            Krok<FrmKPEXPZUS_Raporty_Wybor>(f => { }, "btnAnuluj");
            Funkcja("KPEXPZUS_Raporty_Wybor");

            var rca = (ZUSKedu_2_10.t_RCA)Czytaj<ZUSKedu_2_10.t_KEDU>(Path.Combine(katalog, "ZUS_RCA_3_2024.XML")).Items.Single();
            Assert.Equal(new[] { "KOWALSKI 0110 5000.00 488.00 5000.00 388.26", "NOWAK 0110 0.00 0.00 0.00 0.00", "ZIELIŃSKI 3000 1000.00 97.60 1000.00 77.65" },
                rca.III.Select(b => string.Join(" ", b.A.p1, b.B.p1.p1, b.B.p4.ToString("0.00", CultureInfo.InvariantCulture), b.B.p7.ToString("0.00", CultureInfo.InvariantCulture),
                    b.C.p1.ToString("0.00", CultureInfo.InvariantCulture), b.C.p4.ToString("0.00", CultureInfo.InvariantCulture))).OrderBy(t => t).ToArray());
        }

        /// <summary>
        /// Sumy RCA wg umowy i listy: składka emerytalna, którą umowa Nowak ma jako nieopłacaną (ubezpieczony i płatnik
        /// 'N' w KPKUPiCSklZUS), nie trafia do raportu mimo kwot na liście; u Kowalskiego bez składek emerytalnych na
        /// liście (samo wynagrodzenie) podstawa emerytalna jest zerowana. Zdrowotna obojga zostaje z listy.
        /// </summary>
        [Fact]
        public void RCA_SkladkaNieoplacanaWgUmowyIPodstawaBezSkladek()
        {
            Lista();
            Wyplata(7, "U1", 1, "WYN", 5000m, "ZU", 388.26m);
            Wyplata(8, "U2", 10, "WYN", 4000m, "EU", 390.40m, "EP", 390.40m, "ZU", 310.61m);
            baza.PolBezW("insert into KPKUPiCSklZUS(NrEwid, TypUmowy, NrUmowy, KodUbZUS, OkresOd, TypSkladki, DataZmiany, ObowUbezp, ObowPlatnik) values (8, '1', 'U2', '011000', @0, 'OE', @0, 'N', 'N')",
                new DateTime(2024, 3, 4), DbType.DateTime, 4);

            Krok<FrmKPEXPZUS_Raporty_Wybor>(f =>
            {
                Kontrolka<ComboBox>(f, "cmbFormularz").SelectedIndex = 0;
                Kontrolka<NumericUpDown>(f, "numRok").Value = 2024;
                Kontrolka<NumericUpDown>(f, "numMiesiac").Value = 3;
            }, "btnOK");
            Krok<FrmKPEXPZUS_Raporty_Wybor>(f => { }, "btnAnuluj");
            Funkcja("KPEXPZUS_Raporty_Wybor");

            var rca = (ZUSKedu_2_10.t_RCA)Czytaj<ZUSKedu_2_10.t_KEDU>(Path.Combine(katalog, "ZUS_RCA_3_2024.XML")).Items.Single();
            Assert.Equal(new[] { "KOWALSKI 0.00 0.00 0.00 5000.00 388.26", "NOWAK 0.00 0.00 0.00 4000.00 310.61" },
                rca.III.Select(b => string.Join(" ", b.A.p1, b.B.p4.ToString("0.00", CultureInfo.InvariantCulture), b.B.p7.ToString("0.00", CultureInfo.InvariantCulture),
                    b.B.p11.ToString("0.00", CultureInfo.InvariantCulture), b.C.p1.ToString("0.00", CultureInfo.InvariantCulture), b.C.p4.ToString("0.00", CultureInfo.InvariantCulture))).OrderBy(t => t).ToArray());
        }

        /// <summary>Wydruki (Wydruki.dll) na tej bazie: klasy przygotowane, zakład okresu.</summary>
        private void Wydruki()
        {
            BazaTestowa.Przygotuj(typeof(global::Wydruki.Prezentacja.FrmWydruk).Assembly, upr);
            baza.PolBezW("insert into XZaklady(OkresO, SySlow, SyZak, NaZak) values (1, 'XSZ', 'Z1', 'Zakład główny')");
            baza.PolBezW("update XFirmaCechy set SyKraj = 'PL', NaSkrFirmy = 'FIRMA', NaFirmy1 = 'Firma', NaFirmy2 = 'Sp. z o.o.', NaFirmy3 = '', NaFirmy4 = '', KodPoczt = '00-001', Ulica = 'Polna', NrDomu = '1', NrLokalu = ''");
        }

        /// <summary>Okno ustawień wydruku (OK), potem okno wydruku z podglądem: dane raportu i tekst jego stron.</summary>
        private void Wydruk(Action<Form> dane, Action<string> tekst)
        {
            kroki.Enqueue(f =>
            {
                if (f.GetType().Name != "FrmWyborUstawien" || !"PL".Equals(Kontrolka<ComboBox>(f, "cmbJezyk").SelectedValue))
                    return false;
                Button ok = Kontrolka<Button>(f, "btnOK");
                klikniecie = true;
                f.BeginInvoke((Action)(() => { klikniecie = false; ok.PerformClick(); }));
                return true;
            });
            kroki.Enqueue(f =>
            {
                if (!(f is global::Wydruki.Prezentacja.FrmWydruk))
                    return false;
                var podglad = (C1.Win.C1Preview.C1PrintPreviewControl)f.GetType().GetField("pprPreview", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f);
                if (podglad.Document == null)
                    return false;
                dane?.Invoke(f);
                string plik = Path.GetTempFileName();
                ((C1.C1Preview.C1PrintDocument)podglad.Document).ExportText(plik);
                string t = File.ReadAllText(plik);
                File.Delete(plik);
                f.Close();
                Assert.DoesNotContain("BŁĄD", t);
                tekst(t);
                return true;
            });
        }

        /// <summary>
        /// Z menu "ZUS - Zestawienie absencji i zasiłków do DRA" za marzec 2024: absencje obu osób przycięte do miesiąca,
        /// z kodem świadczenia ZUS i liczbą dni, na wydruku.
        /// </summary>
        [Fact]
        public void RSADruk_ZMenu_AbsencjeDwochOsob()
        {
            Wydruki();
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, KodZusP) values ('UB', 'A', '151')");
            Absencja(7, "U1", 1, "2024-02-26", "2024-03-05");
            Absencja(8, "U2", 1, "2024-03-11", "2024-03-13");
            baza.PolBezW("update KPKUPiCUZUS set OkresOd = '2024-02-01' where NrEwid = 7");

            string tekst = null;
            Krok<FrmKPEXPZUS_DRUK_Warunki>(f =>
            {
                Kontrolka<Infra.Formy.MiesiacRok>(f, "mcRokOd").Miesiac = 3;
                Kontrolka<Infra.Formy.MiesiacRok>(f, "mcRokDo").Miesiac = 3;
                Kontrolka<ComboBox>(f, "cmbWariant").SelectedIndex = 0;
            }, "btnOK");
            Wydruk(null, t => tekst = t);
            Krok<FrmKPEXPZUS_DRUK_Warunki>(f => { }, "btnAnuluj");
            Funkcja("KPEXPZUS_DRUK_RSA_Warunki");

            string[] linie = tekst.Split('\n');
            Assert.Contains(linie, l => l.Contains("Kowalski Jan") && l.Contains("151") && l.Contains("2024-03-01") && l.Contains("2024-03-05"));
            Assert.Contains(linie, l => l.Contains("Nowak Anna") && l.Contains("151") && l.Contains("2024-03-11") && l.Contains("2024-03-13"));
        }
        /// <summary>
        /// Z menu "test kedu" (KeduTest.test): formularz ZZA przykładowej osoby zbudowany, zapisany w folderze DIR_PP
        /// i zwrócony.
        /// </summary>
        [Fact]
        public void TestKedu_ZMenu_FormularzZZAPrzykladowejOsobyZapisany()
        {
            System.Xml.XmlDocument dokument = Infra.KP.FormularzeZUS_2_1.KeduTest.DajUchwyt(upr).test();

            Assert.Equal(new[] { "ZUS_ZZA_alamakota_a.XML" }, Pliki());
            Assert.Contains("alamakota", dokument.OuterXml);
        }
    }
}
