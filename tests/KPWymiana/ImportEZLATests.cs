using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infra.KP.ImportZUS;
using Infra.Tests.KP;
using Xunit;
using Kolumny = Infra.KP.ImportZUS.Enums.Kolumny;

namespace Infra.Tests.KPWymiana
{
    /// <summary>
    /// e-ZLA (kpnet.dll, ImportZUS, CntrlImportZUS): zwolnienia lekarskie z pliku CSV z PUE ZUS w folderze z parametru
    /// DIR_eZLA. Jan Kowalski (7) i Anna Nowak (8) mają umowy o pracę; Piotr Wiśniewski (9) ma tylko umowę zlecenia.
    /// Komunikaty MessageBox funkcji są zbierane i zamykane.
    /// </summary>
    public class ImportEZLATests : KPBaza, IDisposable
    {
        private const string Naglowek = "SERIA,NUMER,DATA_WYST,PESEL,PASZPORT,IMIE,NAZWISKO,DATA_UR,UBEZP,KOD,MIEJSC,ULICA,DOM,LOKAL,OD,DO,DNI,SZP_OD,SZP_DO,ZAMK,WSK,KODCH,CH1,CH2,CH3,CH4,STAT,POKREW,UR_CZR,RODZ_PLAT,ID_PLAT,PRZ_NAZWA,PRZ_KOD,PRZ_MIASTO,PRZ_ULICA,PRZ_DOM,PRZ_LOKAL,NR_LEK,IMIE_LEK,NAZW_LEK,";
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ezla_" + Guid.NewGuid().ToString("N"));
        private readonly List<string> okna = new List<string>();
        private readonly Timer zegar = new Timer { Interval = 50 };

        public ImportEZLATests()
        {
            Directory.CreateDirectory(folder);
            baza.PolBezW("insert into KPParGlob(OkresO, SyParam, TekstParam) values (0, 'DIR_eZLA', @0)", folder, DbType.AnsiString, folder.Length);
            Osoba(7, "Kowalski", "Jan", "80010112345", "1980-01-01", "1", "U1");
            Osoba(8, "Nowak", "Anna", "85050554321", "1985-05-05", "1", "U2");
            Osoba(9, "Wiśniewski", "Piotr", "99020211111", "1999-02-02", "2", "Z1");
            zegar.Tick += (s, e) =>
            {
                foreach (Form okno in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                {
                    okna.Add((string)okno.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(okno));
                    okno.Close();
                }
            };
            zegar.Start();
        }

        private void Osoba(int nrEwid, string nazwisko, string imie, string pesel, string dataUr, string typUmowy, string nrUmowy)
        {
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Status, Nazwisko, Imie1, Imie2, PESEL, DataUrodz) values ('XKP', @0, 'P', @1, @2, '', @3, @4)",
                nrEwid, DbType.Int32, 4, nazwisko, DbType.AnsiString, nazwisko.Length, imie, DbType.AnsiString, imie.Length,
                pesel, DbType.AnsiString, pesel.Length, DateTime.Parse(dataUr), DbType.DateTime, 4);
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, KodUmowy, DataUmowyOd, StatusZatrudn) values (@0, @1, @2, 'P', 'UP', '2020-01-01', 'P')",
                typUmowy, DbType.AnsiString, 1, nrEwid, DbType.Int32, 4, nrUmowy, DbType.AnsiString, nrUmowy.Length);
        }

        /// <summary>Wiersz pliku: pola w kolejności Enums.Kolumny i puste pole na końcu (ostatniego pola funkcja nie czyta).</summary>
        private static string Zwolnienie(string seria, string numer, string pesel, string imie, string nazwisko, string dataUr)
        {
            string[] p = new string[41];
            for (int i = 0; i < p.Length; i++)
                p[i] = "";
            p[(int)Kolumny.Seria] = seria;
            p[(int)Kolumny.Numer] = numer;
            p[(int)Kolumny.DataWystawienia] = "2024-03-04";
            p[(int)Kolumny.Pesel] = pesel;
            p[(int)Kolumny.Imie] = imie;
            p[(int)Kolumny.Nazwisko] = nazwisko;
            p[(int)Kolumny.DataUrodzenia] = dataUr;
            p[(int)Kolumny.OdDnia] = "2024-03-04";
            p[(int)Kolumny.DoDnia] = "2024-03-10";
            p[(int)Kolumny.IleDni] = "7";
            p[(int)Kolumny.Kodych] = "A";
            p[(int)Kolumny.Pokrew] = "0";
            // Kody literowe: "B" (ciąża) i spacje (brak kodu); okno dysponowania składa je w CustWskazanie.
            p[(int)Kolumny.Kodch1] = "B";
            p[(int)Kolumny.Kodch2] = p[(int)Kolumny.Kodch3] = p[(int)Kolumny.Kodch4] = " ";
            p[(int)Kolumny.PrzychNazwa] = "Przychodnia Zdrowie";
            p[(int)Kolumny.PrzychUlica] = "Polna";
            p[(int)Kolumny.PrzychNrDomu] = "5";
            p[(int)Kolumny.NrLekarza] = "1234567";
            p[(int)Kolumny.ImieLekarza] = "Ewa";
            p[(int)Kolumny.NazwiskoLekarza] = "Lekarska";
            return string.Join(",", p);
        }

        private void Plik(string nazwa, params string[] linie)
        {
            File.WriteAllText(Path.Combine(folder, nazwa), string.Join("\n", linie) + "\n");
        }

        private void Importuj()
        {
            CntrlImportZUS.DajUchwyt(upr).KPIMPZUS_ZLA();
        }

        private string[] Zwolnienia()
        {
            return baza.PolDajDT_DA("select Seria, Numer, NrEwid, NrBledu from KPImportZLA order by Numer").Rows.Cast<DataRow>()
                .Select(r => r["Seria"] + " " + r["Numer"] + " " + r["NrEwid"] + " " + r["NrBledu"]).ToArray();
        }

        public new void Dispose()
        {
            zegar.Dispose();
            Directory.Delete(folder, true);
            base.Dispose();
        }

        /// <summary>Funkcja z menu: dwa zwolnienia z pliku trafiają do bazy z osobą i jej umową o pracę, plik dostaje końcówkę _OK.</summary>
        [Fact]
        public void Import_ZMenu_ZwolnieniaZPlikuZOsobaIUmowa()
        {
            Plik("zla.csv", Naglowek, Zwolnienie("ZY", "0001", "80010112345", "JAN", "KOWALSKI", "1980-01-01"),
                Zwolnienie("ZY", "0002", "85050554321", "ANNA", "NOWAK", "1985-05-05"));
            Importuj();

            Assert.Equal(new[] { "ZY 0001 7 ", "ZY 0002 8 " }, Zwolnienia());
            string[] umowy = baza.PolDajDT_DA("select Numer, TypUmowy, NrUmowy from KPImportZLAUmowy order by Numer").Rows.Cast<DataRow>()
                .Select(r => r["Numer"] + " " + r["TypUmowy"] + " " + r["NrUmowy"]).ToArray();
            Assert.Equal(new[] { "0001 1 U1", "0002 1 U2" }, umowy);
            Assert.False(File.Exists(Path.Combine(folder, "zla.csv")));
            Assert.True(File.Exists(Path.Combine(folder, "zla.csv_OK")));
            Assert.Equal(new[] { "Pomyślnie dopisanych pozycji: 2" }, okna);
        }

        /// <summary>
        /// Osoba bez zgodnego PESEL-u znaleziona po imieniu, nazwisku i dacie urodzenia (błąd 1), nieznana osoba (błąd 2,
        /// bez umowy), osoba z samą umową zlecenia (błąd 3, umowa zlecenia przypisana); ponowny import nie dubluje.
        /// </summary>
        [Fact]
        public void Import_BledyDopasowaniaOsobIUmow_PonownyImportBezDubli()
        {
            string[] linie = { Naglowek, Zwolnienie("ZY", "0003", "80010199999", "Jan", "Kowalski", "1980-01-01"),
                Zwolnienie("ZY", "0004", "70070777777", "Adam", "Nieznany", "1970-07-07"),
                Zwolnienie("ZY", "0005", "99020211111", "Piotr", "Wiśniewski", "1999-02-02") };
            Plik("a.csv", linie);
            Importuj();
            Plik("b.csv", linie);
            Importuj();

            Assert.Equal(new[] { "ZY 0003 7 1", "ZY 0004  2", "ZY 0005 9 3" }, Zwolnienia());
            string[] umowy = baza.PolDajDT_DA("select Numer, NrUmowy from KPImportZLAUmowy order by Numer").Rows.Cast<DataRow>()
                .Select(r => r["Numer"] + " " + r["NrUmowy"]).ToArray();
            Assert.Equal(new[] { "0003 U1", "0005 Z1" }, umowy);
        }

        /// <summary>
        /// Zwolnienie bez daty urodzenia, z PESEL-em spoza bazy, na imię i nazwisko osoby z bazy: osoba nieznana (błąd 2),
        /// zwolnienie trafia do bazy, a plik dostaje końcówkę _OK.
        /// </summary>
        [Fact]
        public void Import_BezDatyUrodzenia_NieznanaOsoba()
        {
            Plik("zla.csv", Naglowek, Zwolnienie("ZY", "0009", "80010199999", "Jan", "Kowalski", ""));
            Importuj();

            Assert.Equal(new[] { "ZY 0009  2" }, Zwolnienia());
            Assert.True(File.Exists(Path.Combine(folder, "zla.csv_OK")));
            Assert.Equal(new[] { "Pomyślnie dopisanych pozycji: 1" }, okna);
        }

        /// <summary>Plik bez nagłówka SERIA nie ma zwolnień: nic nie trafia do bazy.</summary>
        [Fact]
        public void Import_PlikBezNaglowka_NicNieDopisuje()
        {
            Plik("zla.csv", Zwolnienie("ZY", "0001", "80010112345", "JAN", "KOWALSKI", "1980-01-01"));
            Importuj();

            Assert.Empty(Zwolnienia());
            Assert.Equal(new[] { "Pomyślnie dopisanych pozycji: 0" }, okna);
        }

        /// <summary>
        /// Czego import odmawia: folder bez plików CSV (komunikat, nic nie czyta); plik z wierszem, którego liczba dni
        /// nie jest liczbą: komunikat błędu i "Nie udało się pobrać danych", żadne zwolnienie z pliku (także poprawne)
        /// nie trafia do bazy, a plik zostaje pod swoją nazwą do ponownego importu.
        /// </summary>
        [Fact]
        public void Import_Odmowy_BrakPlikowIBlednyWiersz()
        {
            Importuj();
            string[] p = Zwolnienie("ZY", "0008", "85050554321", "ANNA", "NOWAK", "1985-05-05").Split(',');
            p[(int)Kolumny.IleDni] = "siedem";
            Plik("zla.csv", Naglowek, Zwolnienie("ZY", "0007", "80010112345", "JAN", "KOWALSKI", "1980-01-01"), string.Join(",", p));
            Importuj();

            Assert.Empty(Zwolnienia());
            Assert.True(File.Exists(Path.Combine(folder, "zla.csv")));
            Assert.False(File.Exists(Path.Combine(folder, "zla.csv_OK")));
            Assert.Equal(3, okna.Count);
            Assert.Equal("Brak plików spełniających warunki w folderze " + folder, okna[0]);
            Assert.Equal("Nie udało się pobrać danych", okna[2]);
        }

        /// <summary>Dysponowanie z menu: okno pokazuje niezarejestrowane zwolnienia z bazy i umowę bieżącego.</summary>
        [Fact]
        public void Dysponowanie_OknoZMenu_NiezarejestrowaneZwolnienia()
        {
            Plik("zla.csv", Naglowek, Zwolnienie("ZY", "0001", "80010112345", "JAN", "KOWALSKI", "1980-01-01"));
            Importuj();

            // Okno zamyka DialogResult (koniec pętli modalnej), nie Close: zegar bywa wołany, gdy Mono pokazuje okno
            // jeszcze przed tą pętlą, a zamknięte wtedy okno byłoby już zwolnione.
            List<string> wiersze = new List<string>();
            Timer okno = new Timer { Interval = 50 };
            okno.Tick += (s, e) =>
            {
                FrmEZLA_Dysponowanie f = Application.OpenForms.OfType<FrmEZLA_Dysponowanie>().FirstOrDefault(o => o.Visible);
                if (f == null)
                    return;
                okno.Stop();
                Infra.Formy.InfraFlexGrid grid = (Infra.Formy.InfraFlexGrid)f.Controls.Find("dgMain", true).Single();
                for (int r = grid.Rows.Fixed; r < grid.Rows.Count; r++)
                    wiersze.Add(grid[r, "Seria"] + "|" + grid[r, "Numer"]);
                Infra.Formy.InfraFlexGrid umowy = (Infra.Formy.InfraFlexGrid)f.Controls.Find("dgUmowy", true).Single();
                for (int r = umowy.Rows.Fixed; r < umowy.Rows.Count; r++)
                    wiersze.Add("umowa " + umowy[r, "NrUmowy"]);
                f.DialogResult = DialogResult.Cancel;
            };
            okno.Start();
            CntrlImportZUS.DajUchwyt(upr).KPIMPZUS_DysponowanieZLA();
            okno.Dispose();
            Assert.Equal(new[] { "ZY|0001", "umowa U1" }, wiersze);
        }

        /// <summary>
        /// Zwolnienie bez kodów literowych i numeru lekarza (puste pola pliku zapisane jako NULL) jest na liście
        /// dysponowania z pustym wskazaniem i samym nazwiskiem lekarza.
        /// </summary>
        [Fact]
        public void Dysponowanie_ZwolnienieBezKodowLiterowychINumeruLekarza()
        {
            string linia = Zwolnienie("ZY", "0006", "80010112345", "JAN", "KOWALSKI", "1980-01-01");
            string[] p = linia.Split(',');
            p[(int)Kolumny.Kodch1] = p[(int)Kolumny.Kodch2] = p[(int)Kolumny.Kodch3] = p[(int)Kolumny.Kodch4] = "";
            p[(int)Kolumny.NrLekarza] = "";
            Plik("zla.csv", Naglowek, string.Join(",", p));
            Importuj();

            DSImportZus ds = CntrlImportZUS.DajUchwyt(upr).WczytajDaneDoDS(new DSImportZus(), false);
            DSImportZus.KPImportZLARow rw = ds.KPImportZLA.Single();
            Assert.True(rw.IsKodch1Null() && rw.IsNrLekarzaNull());
            Assert.Equal("   ", rw.CustWskazanie);
            Assert.Equal("Nr : Lekarska Ewa", rw.CustDaneLekarza);
        }
    }
}
