using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Infra.KP.ExportZUS;
using Infra.Tests.KP;
using Xunit;

namespace Infra.Tests.KPZus
{
    /// <summary>
    /// Eksport deklaracji ZUS (kpnet.dll, ExportZUS, CntrlExpZus) z funkcji menu, jak uruchamia je Infra.exe: okna
    /// warunków wypełnia i zatwierdza zegar, drugie otwarcie okna warunków kończy funkcję, komunikaty MessageBox są
    /// zbierane i zamykane. Pliki KEDU trafiają do folderu z parametru DIR_PP. Kowalski (7) i Nowak (8) mają od
    /// 1 marca 2024 tytuł 011000 (wszystkie składki obowiązkowe), Wiśniewski (9) tytuł 041100 (tylko zdrowotna).
    /// </summary>
    public partial class EksportZusTests : KPBaza, IDisposable
    {
        private readonly string katalog = Path.Combine(Path.GetTempPath(), "kedu-exp-" + Guid.NewGuid().ToString("N"));
        private readonly List<string> okna = new List<string>();
        private readonly Timer zegar = new Timer { Interval = 50 };
        private readonly Queue<Func<Form, bool>> kroki = new Queue<Func<Form, bool>>();
        private readonly List<string> bledy = new List<string>();
        private DateTime ostatniKrok = DateTime.Now;
        private bool klikniecie;

        public EksportZusTests()
        {
            Directory.CreateDirectory(katalog);
            baza.PolBezW("update KPParGlob set TekstParam = @0 where SyParam = 'DIR_PP'", katalog, DbType.AnsiString, katalog.Length);
            baza.PolBezW("update KPParGlob set TekstParam = 'ALFA' where SyParam = 'NaSkrZUSPP'");
            baza.PolBezW("insert into XFirmaCechy(OkresO, SySlow, SyPodm, NIP, Regon, SyFormyPraw, Aktywny) values (1, 'XFC', 'F1', '525-000-00-00', '010000000', 'SP', 1)");
            foreach (string skl in new[] { "OE", "OR", "OC", "OW", "OZ" })
                Skladka("011000", skl);
            Skladka("041100", "OZ");
            Osoba(7, "Kowalski", "Jan", "80010112345");
            Osoba(8, "Nowak", "Anna", "85050554321");
            Osoba(9, "Wiśniewski", "Piotr", "99020211111");
            Okres(7, "U1", "011000", "2024-03-01", null);
            Okres(8, "U2", "011000", "2024-03-04", null);
            Okres(9, "U3", "041100", "2024-03-01", null);
            zegar.Tick += (s, e) =>
            {
                List<Form> widoczne = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                // Okno kroku, które nie nadchodzi (funkcja poszła inną drogą), kończy test błędem zamiast czekać bez końca.
                if (kroki.Count == 0 || widoczne.Count == 0)
                    ostatniKrok = DateTime.Now;
                else if (DateTime.Now - ostatniKrok > TimeSpan.FromSeconds(30))
                {
                    bledy.Add("Brak okna kroku; okna: " + string.Join(", ", widoczne.Select(f => f.GetType().Name)) + "; komunikaty: " + string.Join(" | ", okna.Concat(komunikaty)));
                    kroki.Clear();
                    widoczne.ForEach(f => f.Close());
                    return;
                }
                // Komunikat pokazany w czasie kroku (okno pod nim czeka) zamyka się, zanim ruszy następny krok.
                if (widoczne.Any(f => f.GetType().Name == "MessageBoxForm"))
                    widoczne = widoczne.Where(f => f.GetType().Name == "MessageBoxForm").ToList();
                foreach (Form okno in widoczne)
                {
                    if (okno.GetType().Name == "MessageBoxForm")
                    {
                        okna.Add((string)okno.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(okno));
                        okno.Close();
                    }
                    else if (!klikniecie && kroki.Count > 0 && kroki.Peek()(okno))
                    {
                        kroki.Dequeue();
                        ostatniKrok = DateTime.Now;
                    }
                }
            };
            zegar.Start();
        }

        private void Skladka(string kodUb, string typSkladki)
        {
            baza.PolBezW("insert into KPSlSklZUS(KodUbZUS, StatusUb, TypSkladki, DataZmiany, ObowPlatnik, ObowUbezp) values (@0, 'P', @1, '2000-01-01', 'O', 'O')",
                kodUb, DbType.AnsiString, kodUb.Length, typSkladki, DbType.AnsiString, typSkladki.Length);
        }

        private void Osoba(int nrEwid, string nazwisko, string imie, string pesel)
        {
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Status, Nazwisko, Imie1, Imie2, PESEL, NIP, Plec, DataUrodz, AdStKraj, AdStNrMiasta, AdStKod, AdStUlica, AdStNrDomu, AdStNrMiesz,"
                + " AdTKraj, AdTNrMiasta, AdTKod, AdTUlica, AdTNrDomu, AdTNrMiesz, AdKKraj, AdKNrMiasta, AdKKod, AdKUlica, AdKNrDomu, AdKNrMiesz)"
                + " values ('XKP', @0, 'P', @1, @2, '', @3, '', 'M', '1980-01-01', 'PL', 0, '00-001', 'Polna', '1', '', 'PL', 0, '00-001', 'Polna', '1', '', 'PL', 0, '00-001', 'Polna', '1', '')",
                nrEwid, DbType.Int32, 4, nazwisko, DbType.String, nazwisko.Length, imie, DbType.String, imie.Length, pesel, DbType.AnsiString, pesel.Length);
            baza.PolBezW("insert into KPKOP(SySlow, NrEwid, NazRodowe, ObywKraj) values ('XKP', @0, '', 'PL')", nrEwid, DbType.Int32, 4);
        }

        /// <summary>Okres ubezpieczenia podstawowy, bez przerwy, niezgłoszony, umowy o pracę (typ 1).</summary>
        private void Okres(int nrEwid, string nrUmowy, string kodUb, string od, string doDnia)
        {
            baza.PolBezW("insert into KPKUPiCUZUS(TypUmowy, NrEwid, NrUmowy, KodUbZUS, OkresOd, OkresDo, StatusUb, KodNFZ, UbPodstDodat, UbezpieczPrzerwa) values ('1', @0, @1, @2, @3, @4, 'P', '07R', 'P', '0')",
                nrEwid, DbType.Int32, 4, nrUmowy, DbType.AnsiString, nrUmowy.Length, kodUb, DbType.AnsiString, kodUb.Length,
                DateTime.Parse(od), DbType.DateTime, 4, doDnia == null ? (object)DBNull.Value : DateTime.Parse(doDnia), DbType.DateTime, 4);
        }

        private static T Kontrolka<T>(Form okno, string nazwa) where T : Control
        {
            return (T)okno.Controls.Find(nazwa, true).Single();
        }

        /// <summary>Krok zegara: gdy widoczne jest okno typu T, wypełnia je i klika przycisk.</summary>
        private void Krok<T>(Action<T> wypelnij, string przycisk) where T : Form
        {
            kroki.Enqueue(f =>
            {
                if (!(f is T))
                    return false;
                try
                {
                    wypelnij((T)f);
                    // Klik po powrocie z zegara: komunikat, który pokaże, zamyka następne tyknięcie.
                    Button b = Kontrolka<Button>(f, przycisk);
                    klikniecie = true;
                    f.BeginInvoke((Action)(() => { klikniecie = false; b.PerformClick(); }));
                }
                catch (Exception ex)
                {
                    bledy.Add(ex.ToString());
                    f.Close();
                }
                return true;
            });
        }

        /// <summary>Funkcja menu przez DajUchwyt(upr), jak MethodInvoker (kontroler jest klasą wewnętrzną kpnet.dll).</summary>
        private void Funkcja(string metoda)
        {
            Type klasa = typeof(DSExportZus).Assembly.GetType("Infra.KP.ExportZUS.CntrlExpZus", true);
            object uchwyt = klasa.GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
            klasa.GetMethod(metoda, Type.EmptyTypes).Invoke(uchwyt, new object[0]);
            Assert.True(bledy.Count == 0, string.Join("\n", bledy));
            Assert.True(kroki.Count == 0, "Kroki bez okna; komunikaty: " + string.Join(" | ", okna.Concat(komunikaty)));
        }

        /// <summary>Zgłoszenia ZUA/ZZA za marzec 2024, umowy o pracę: warunki, lista osób zatwierdzona bez zmian, koniec.</summary>
        private void Zgloszenia(int formularz)
        {
            Krok<FrmKPEXPZUS_Zgloszenia_Wybor>(f =>
            {
                Kontrolka<ComboBox>(f, "cmbFormularz").SelectedIndex = -1;
                Kontrolka<ComboBox>(f, "cmbFormularz").SelectedIndex = formularz;
                Kontrolka<ComboBox>(f, "cmbCelZlozenia").SelectedIndex = 0;
                Kontrolka<RadioButton>(f, "rbTypUmowyOPrace").Checked = true;
                Kontrolka<Infra.Formy.InfraDateEdit>(f, "dtPowstanieUbOd").Value = new DateTime(2024, 3, 1);
                Kontrolka<Infra.Formy.InfraDateEdit>(f, "dtPowstanieUbDo").Value = new DateTime(2024, 3, 31);
                Kontrolka<Infra.Formy.InfraDateEdit>(f, "dtWypelnienia").Value = new DateTime(2024, 4, 2);
            }, "btnOK");
            Krok<FrmKPEXPZUS_Zgloszenia_Osoby>(f => { }, "btnOK");
            Krok<FrmKPEXPZUS_Zgloszenia_Wybor>(f => { }, "btnAnuluj");
            Funkcja("KPEXPZUS_Zgloszenia_Wybor");
        }

        private static T Czytaj<T>(string plik)
        {
            using (var s = File.OpenRead(plik))
                return (T)new XmlSerializer(typeof(T)).Deserialize(s);
        }

        private string[] Pliki()
        {
            return Directory.GetFiles(katalog).Select(p => Path.GetFileName(p).Split('\\').Last()).OrderBy(n => n).ToArray();
        }

        /// <summary>
        /// Z menu "Eksport dokumentów zgłoszeniowych ZUS", ZUA: plik KEDU dla każdej z dwóch osób z okresem
        /// ubezpieczeń społecznych rozpoczętym w zakresie dat, z ich PESEL-em, tytułem i datą powstania obowiązku;
        /// zgłoszenie zapisane w KPZUSDokZglosz i data dokumentu w okresie ubezpieczenia.
        /// </summary>
        [Fact]
        public void ZUA_ZMenu_PlikiKeduDlaDwochOsob()
        {
            Zgloszenia(0);

            Assert.Equal(new[] { "ZUS_ZUA_KOWALSKI_JAN.XML", "ZUS_ZUA_NOWAK_ANNA.XML" }, Pliki());
            var kedu = Czytaj<ZUSKedu_2_10.t_KEDU>(Path.Combine(katalog, "ZUS_ZUA_NOWAK_ANNA.XML"));
            var zua = (ZUSKedu_2_10.t_ZUA)kedu.Items.Single();
            Assert.Equal("8", zua.id_dokumentu);
            Assert.Equal("0110", zua.V.p1.p1);
            Assert.Equal(new DateTime(2024, 3, 4), zua.VI.p1);
            Assert.True(zua.VI.p2 && zua.VI.p3 && zua.VI.p4 && zua.VI.p5);
            Assert.Equal("07R", zua.VII.p2);
            Assert.Contains("85050554321", File.ReadAllText(Path.Combine(katalog, "ZUS_ZUA_NOWAK_ANNA.XML")));

            Assert.Equal(new[] { "ZUA 7", "ZUA 8" }, baza.PolDajDT_DA("select SyForm, NrEwid from KPZUSDokZglosz order by NrEwid").Rows.Cast<DataRow>()
                .Select(r => r["SyForm"] + " " + r["NrEwid"]).ToArray());
            Assert.Equal(new[] { "7 2024-04-02", "8 2024-04-02", "9 " }, baza.PolDajDT_DA("select NrEwid, DataDokZglosz from KPKUPiCUZUS order by NrEwid").Rows.Cast<DataRow>()
                .Select(r => r["NrEwid"] + " " + (r["DataDokZglosz"] is DBNull ? "" : ((DateTime)r["DataDokZglosz"]).ToString("yyyy-MM-dd"))).ToArray());
        }

        /// <summary>ZUA: ulica z przecinkiem trafia do pliku KEDU bez zmian.</summary>
        [Fact]
        public void ZUA_UlicaZPrzecinkiem()
        {
            baza.PolBezW("update XKOP set AdStUlica = 'Polna, bud. B' where NrEwid = 8");

            Zgloszenia(0);

            Assert.Contains("Polna, bud. B", File.ReadAllText(Path.Combine(katalog, "ZUS_ZUA_NOWAK_ANNA.XML")));
        }

        /// <summary>ZZA (tylko ubezpieczenie zdrowotne) bierze osoby bez żadnej składki społecznej: ZUA i ZZA nie obejmują tej samej osoby.</summary>
        [Fact]
        public void ZZA_TylkoOsobyBezSkladekSpolecznych()
        {
            Zgloszenia(1);

            Assert.Equal(new[] { "ZUS_ZZA_WIŚNIEWSKI_PIOTR.XML" }, Pliki());
        }

        /// <summary>
        /// ZCNA, zgłoszenie członka rodziny ubezpieczonego od 10 marca 2024: żona Kowalskiego bez wpisanego wspólnego
        /// gospodarstwa domowego i stopnia niepełnosprawności trafia do pliku KEDU i do zgłoszeń (KPZUSDokZglosz), te pola puste.
        /// </summary>
        [Fact]
        public void ZCNA_CzlonekRodzinyBezGospodarstwaINiepelnosprawnosci_Zgloszony()
        {
            baza.PolBezW("insert into XKOPRodzina(SySlow, NrEwid, LpCzR, KodPokrew, Nazwisko, Imie1, Pesel, DataUrodz, TypDokum, NrDokum, InnyAdresZam, CzyUtrzymOsUbezp, CzyUbezpZUS, DataOdZUS)"
                + " values ('XKP', 7, 1, '11', 'Kowalska', 'Maria', '82020212345', '1982-02-02', 'DO', 'ABC123456', 0, 'T', 1, '2024-03-10')");

            Zgloszenia(2);

            Assert.Equal(new[] { "ZUS_ZCNA_KOWALSKI_JAN.XML" }, Pliki());
            var zcna = (ZUSKedu_2_1.t_ZCNA)Czytaj<ZUSKedu_2_1.t_KEDU>(Path.Combine(katalog, "ZUS_ZCNA_KOWALSKI_JAN.XML")).Items.Single();
            Assert.Equal("82020212345", zcna.IV.Single().A.p3);
            Assert.Null(zcna.IV.Single().A.p12);
            Assert.Equal(new[] { "ZCNA 7 1 82020212345 T||" }, baza.PolDajDT_DA("select SyForm, NrEwid, LpCzR, Pesel, CzyUtrzymOsUbezp, CzyWspolneGospDom, KodStNiepelnospr from KPZUSDokZglosz").Rows.Cast<DataRow>()
                .Select(r => r["SyForm"] + " " + r["NrEwid"] + " " + r["LpCzR"] + " " + r["Pesel"] + " " + r["CzyUtrzymOsUbezp"] + "|" + r["CzyWspolneGospDom"] + "|" + r["KodStNiepelnospr"]).ToArray());
        }

        /// <summary>
        /// Okres, który bez przerwy ciągnie wcześniejszy okres tej samej umowy (poprzedni kończy się dzień przed),
        /// nie jest zgłaszany ponownie; okres zgłoszony już wcześniej (z datą dokumentu) lista podaje niezaznaczony.
        /// </summary>
        [Fact]
        public void ZUA_PomijaCiagloscIZgloszonych()
        {
            Okres(7, "U1", "011000", "2023-01-01", "2024-02-29");
            baza.PolBezW("update KPKUPiCUZUS set DataDokZglosz = '2024-03-05' where NrEwid = 8");

            Zgloszenia(0);

            Assert.Empty(Pliki());
            Assert.Equal(0, baza.PolDajInt("select count(*) from KPZUSDokZglosz"));
        }

        /// <summary>
        /// ZWUA za umowy rozwiązane w marcu 2024: Kowalski (okres do 15.03) wyrejestrowany od dnia po końcu okresu;
        /// Nowak, którego ubezpieczenie ciągnie od 16.03 nowa umowa, nie jest wyrejestrowywany; Wiśniewski z samą
        /// składką zdrowotną (bez ZUA) jest wyrejestrowany, bo przy wyrejestrowaniu liczy się i ona.
        /// </summary>
        [Fact]
        public void ZWUA_WyrejestrowaniBezCiaglosci()
        {
            foreach (var u in new[] { new { NrEwid = 7, NrUmowy = "U1", Koniec = "2024-03-15" }, new { NrEwid = 8, NrUmowy = "U2", Koniec = "2024-03-15" }, new { NrEwid = 9, NrUmowy = "U3", Koniec = "2024-03-20" } })
            {
                baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, KodUmowy, DataUmowyOd, DataZakoncz, StatusZatrudn) values ('1', @0, @1, 'P', 'UP', '2024-03-01', @2, 'P')",
                    u.NrEwid, DbType.Int32, 4, u.NrUmowy, DbType.AnsiString, u.NrUmowy.Length, DateTime.Parse(u.Koniec), DbType.DateTime, 4);
                baza.PolBezW("update KPKUPiCUZUS set OkresDo = @0 where NrEwid = @1", DateTime.Parse(u.Koniec), DbType.DateTime, 4, u.NrEwid, DbType.Int32, 4);
            }
            Okres(8, "U6", "011000", "2024-03-16", null);

            Krok<FrmKPEXPZUS_Zgloszenia_Wybor>(f =>
            {
                Kontrolka<ComboBox>(f, "cmbFormularz").SelectedIndex = 4;
                Kontrolka<ComboBox>(f, "cmbCelZlozenia").SelectedIndex = 0;
                Kontrolka<RadioButton>(f, "rbTypUmowyOPrace").Checked = true;
                Kontrolka<Infra.Formy.InfraDateEdit>(f, "dtUstanieUbOd").Value = new DateTime(2024, 3, 1);
                Kontrolka<Infra.Formy.InfraDateEdit>(f, "dtUstanieUbDo").Value = new DateTime(2024, 3, 31);
                Kontrolka<Infra.Formy.InfraDateEdit>(f, "dtWypelnienia").Value = new DateTime(2024, 4, 2);
            }, "btnOK");
            Krok<FrmKPEXPZUS_Zgloszenia_Osoby>(f => { }, "btnOK");
            Krok<FrmKPEXPZUS_Zgloszenia_Wybor>(f => { }, "btnAnuluj");
            Funkcja("KPEXPZUS_Zgloszenia_Wybor");

            Assert.Equal(new[] { "ZUS_ZWUA_KOWALSKI_JAN.XML", "ZUS_ZWUA_WIŚNIEWSKI_PIOTR.XML" }, Pliki());
            var zwua = (ZUSKedu_2_10.t_ZWUA)Czytaj<ZUSKedu_2_10.t_KEDU>(Path.Combine(katalog, "ZUS_ZWUA_KOWALSKI_JAN.XML")).Items.Single();
            Assert.Equal("0110", zwua.IV.p1.p1);
            Assert.Equal(new DateTime(2024, 3, 16), zwua.IV.p2);
            Assert.Equal(new[] { "ZWUA 7", "ZWUA 9" }, baza.PolDajDT_DA("select SyForm, NrEwid from KPZUSDokZglosz order by NrEwid").Rows.Cast<DataRow>()
                .Select(r => r["SyForm"] + " " + r["NrEwid"]).ToArray());
        }

        /// <summary>
        /// Z menu "Eksport raportów ZUS", RSA za marzec 2024: jeden plik KEDU z absencjami obu osób (kod świadczenia
        /// z kodu ZUS absencji), okresy przycięte do miesiąca raportu i liczba dni z przyciętego okresu.
        /// </summary>
        [Fact]
        public void RSA_ZMenu_JedenPlikZAbsencjamiDwochOsob()
        {
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, KodZusP) values ('UB', 'A', '151')");
            Absencja(7, "U1", 1, "2024-02-26", "2024-03-05");
            Absencja(8, "U2", 1, "2024-03-11", "2024-03-13");
            baza.PolBezW("update KPKUPiCUZUS set OkresOd = '2024-02-01' where NrEwid = 7");

            Krok<FrmKPEXPZUS_Raporty_Wybor>(f =>
            {
                Kontrolka<ComboBox>(f, "cmbFormularz").SelectedIndex = 1;
                Kontrolka<NumericUpDown>(f, "numRok").Value = 2024;
                Kontrolka<NumericUpDown>(f, "numMiesiac").Value = 3;
            }, "btnOK");
            Krok<FrmKPEXPZUS_Raporty_Wybor>(f => { }, "btnAnuluj");
            Funkcja("KPEXPZUS_Raporty_Wybor");

            Assert.Equal(new[] { "ZUS_RSA_3_2024.XML" }, Pliki());
            Assert.Contains("Wygenerowano formularze RSA", okna);
            var rsa = (ZUSKedu_2_1.t_RSA)Czytaj<ZUSKedu_2_1.t_KEDU>(Path.Combine(katalog, "ZUS_RSA_3_2024.XML")).Items.Single();
            Assert.Equal("2024-03", rsa.I.p1.p2);
            Assert.Equal(new[] { "KOWALSKI 80010112345 151 2024-03-01 2024-03-05 5", "NOWAK 85050554321 151 2024-03-11 2024-03-13 3" },
                rsa.III.Select(b => b.A.p1 + " " + b.A.p4 + " " + b.B.p2 + " " + b.B.p3.ToString("yyyy-MM-dd") + " " + b.B.p4.ToString("yyyy-MM-dd") + " " + b.B.p5).OrderBy(t => t).ToArray());
        }

        private void Absencja(int nrEwid, string nrUmowy, int nr, string od, string doDnia)
        {
            baza.PolBezW("insert into KPAbsenc(TypUmowy, NrEwid, NrAbsencji, NrUmowy, PodstDodat, KodAbsencji, DataOd, DataDo, Anulowanie, DCiagAbsencji) values ('1', @0, @1, @2, 'P', 'UB', @3, @4, 0, @3)",
                nrEwid, DbType.Int32, 4, nr, DbType.Int32, 4, nrUmowy, DbType.AnsiString, nrUmowy.Length,
                DateTime.Parse(od), DbType.DateTime, 4, DateTime.Parse(doDnia), DbType.DateTime, 4);
        }

        public new void Dispose()
        {
            zegar.Dispose();
            Directory.Delete(katalog, true);
            base.Dispose();
        }
    }
}
