/*
 * Runs the PIT form export end to end over a seeded test database and checks the text file it
 * writes. The constructor seeds tax office, company, one PIT-11 form for 2024, a mapping of income
 * code A to form field 29, an output folder for the operator and monthly tax records. Generuj
 * starts the export, which opens windows of its own, while a Windows Forms timer answers those
 * windows on the UI thread; it then reads PIT-11_26.txt from the folder and splits it into
 * per-person blocks. The tests assert field values inside those blocks.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infra.KP.ExportPIT;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Eksport PIT (CntrlExpPit.KPPLA_Podatki_Druk_Start, "PIT- Wydruk formularzy") na bazie zastępczej: wybór
    /// formularza PIT-11 (wzór 26) za 2024, zestawienie osób z zapisów podatkowych KPPodatki i plik formularzy
    /// dla dwóch pracowników w folderze DIR_EP operatora.
    /// </summary>
    public class PITEksportTests : KPBaza
    {
        /// <summary>
        /// A new folder per test instance, so a file left by another run cannot satisfy the
        /// assertions.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "pit-" + Guid.NewGuid().ToString("N"));

        public PITEksportTests() : base("KP-PLA-USPIT", "KP-PLA-USPIT-DRUK", "KP-PLA-USPIT-GENERUJ")
        {
            baza.PolBezW("insert into XSlWoj(SyWoj, NWojew) values ('14', 'mazowieckie')");
            baza.PolBezW("insert into XSlPow(LpPow, NPowiat, SyWoj) values (1, 'Warszawa', '14')");
            baza.PolBezW("insert into XSlGmin(LpGmina, NGmina, LpPow) values (1, 'Warszawa', 1)");
            baza.PolBezW("insert into XSlMiast(NrMiasta, NMiasta, LpGmina, NazwaKlucz, SyKraj) values (1, 'Warszawa', 1, 'WARSZAWA', 'PL')");
            baza.PolBezW("insert into XSlUS(NrUS, NzUS1, NzUS2, NrMiasta, Ulica, NrDomu, KodEUS) values ('1471', 'Urząd Skarbowy', 'Warszawa-Mokotów', 1, 'Postępu', '12', '1471')");
            baza.PolBezW("insert into XFirmaCechy(OkresO, SySlow, SyPodm, NaFirmy1, NaFirmy2, NaFirmy3, IdMiejscowosc, IdPocztaMiejsc, KodPoczt, Ulica, NrDomu, NrLokalu, SyFormyPraw, NIP, NIPKlucz, Regon, OpisFirmy2, Aktywny)"
                + " values (1, 'XFC', 'F1', 'Firma', 'Sp. z o.o.', '', 1, 1, '00-001', 'Polna', '1', '', 'SP', '525-000-00-00', '5250000000', '010000000', '1471', 1)");
            // The only form for 2024, so pressing OK in the selection window picks it without
            // choosing a row.
            baza.PolBezW("insert into XSlFormularzePodatkowe(SymbDeklaracji, Rok, NumerWzoru, McOd, Opis, ProgramObslugi) values ('PIT-11', 2024, 26, 1, 'Informacja o dochodach', 'ePodatnik')");
            baza.PolBezW("insert into KPSlRodzPrzy(KodPrzych, Nazwa, RejestrLP, TypKUP, TypPodatku) values ('A', 'Umowa o pracę', 'P', 'P', 'Z')");
            // Only code A maps to a form field (29); records with any other code have no field to
            // go into.
            baza.PolBezW("insert into KPTPrzychPIT(Rok, KodPrzych, SymbPit, NrPolaPrzych, NumerWzoru) values (2024, 'A', 'PIT-11', '29', 26)");
            // DIR_EP for the operator is where the export writes its file, and Generuj reads the
            // file back from it.
            baza.PolBezW("insert into KPParOper(OkresO, SyParam, Operatr, TekstParam) values (0, 'DIR_EP', 'JAN', @0)", folder, DbType.AnsiString, folder.Length);
            Osoba(7, "Kowalski", "Jan", "80010112345");
            Osoba(8, "Nowak", "Anna", "85020254321");
            // Employee 7 gets two months of 5000 income, 250 costs and 272 tax; employee 8 gets
            // one month of 4000, 250 and 210.
            Zapis(7, 1, "2024-01-31", 5000m, 250m, 685.98m, 272m);
            Zapis(7, 2, "2024-02-29", 5000m, 250m, 685.98m, 272m);
            Zapis(8, 1, "2024-01-31", 4000m, 250m, 548.40m, 210m);
        }

        private void Osoba(int nrEwid, string nazwisko, string imie, string pesel)
        {
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Status, Nazwisko, Imie1, Imie2, PESEL, DataUrodz, AdStKraj, AdStNrMiasta, AdStNrPoczta, AdStKod, AdStUlica, AdStNrDomu, AdStNrMiesz, NrUS)"
                + " values ('XKP', @0, 'P', @1, @2, '', @3, '1980-01-01', 'PL', 1, 1, '00-002', 'Leśna', '5', '', '1471')",
                nrEwid, DbType.Int32, 4, nazwisko, DbType.AnsiString, nazwisko.Length, imie, DbType.AnsiString, imie.Length, pesel, DbType.AnsiString, 11);
        }

        /// <summary>
        /// The values after przychod fill columns in order: contributions, costs, tax. The month
        /// comes from the date ("2024-02-29" gives 2), but the settlement year is always 2024, so a
        /// record dated in 2023 differs only by its income date.
        /// </summary>
        private void Zapis(int nrEwid, int lp, string data, decimal przychod, decimal koszty, decimal zus, decimal podatek)
        {
            baza.PolBezW("insert into KPPodatki(NrEwid, LpZapisu, TypPodatku, DataPrzychodu, RejestrLp, RokObrach, McObrach, NrListy, KodPrzych, Przychod, SkladkiZUS, KosztyUzyskania, SumaOdliczOdPrzych, SumaOdliczOdPodat, Ulga, SkladkiUZ, SkladkiUZOdlicz, PodatekPobrany, PodatekZaniechany, PodatekRozliczenie, KosztyKorekta, UlgaKorekta, StopaPodatku) "
                + "values (@0, @1, 'Z', @2, 'P', 2024, @3, 1, 'A', @4, @5, @6, 0, 0, 300, 0, 0, @7, 0, 0, 0, 0, 12)",
                nrEwid, DbType.Int32, 4, lp, DbType.Int32, 4, DateTime.Parse(data), DbType.DateTime, 8, DateTime.Parse(data).Month, DbType.Int32, 4,
                przychod, DbType.Currency, 8, zus, DbType.Currency, 8, koszty, DbType.Currency, 8, podatek, DbType.Currency, 8);
        }

        /// <summary>Z menu: formularz PIT-11 wybrany, "Generuj formularze" w zestawieniu osób; bloki osób z pliku.</summary>
        private string[] Generuj()
        {
            // An exception thrown in the tick handler is kept here and asserted after the export
            // returns, instead of escaping into the message loop.
            Exception blad = null;
            // A Windows Forms timer ticks on the UI thread, including inside the message loops of
            // the export's windows, so the handler can click and close them.
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                try
                {
                    // Okna wybiera się jak użytkownik: formularz PIT-11 (jedyny z roku), "Generuj formularze" w
                    // zestawieniu osób, OK w komunikacie o liczbie formularzy, potem zamknięcie zestawienia.
                    foreach (Form msg in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        komunikaty.Add(msg.Text);
                        msg.Close();
                    }
                    FrmSlPitView wybor = Application.OpenForms.OfType<FrmSlPitView>().FirstOrDefault(f => f.Visible);
                    if (wybor != null)
                        ((Button)wybor.Controls.Find("btnOK", true).Single()).PerformClick();
                    FrmRobPIT02 zestawienie = Application.OpenForms.OfType<FrmRobPIT02>().FirstOrDefault(f => f.Visible);
                    // Tag marks a summary whose generate button was already clicked, so later
                    // ticks do not click it a second time.
                    if (zestawienie != null && zestawienie.Tag == null)
                    {
                        zestawienie.Tag = "generuj";
                        Button generuj = (Button)zestawienie.Controls.Find("btnGeneruj", true).Single();
                        // BeginInvoke posts the click, so generation runs after this tick returns
                        // rather than nested inside it.
                        zestawienie.BeginInvoke((Action)(() => generuj.PerformClick()));
                    }
                    else if (zestawienie != null && komunikaty.Contains("Wygenerowano formularze"))
                    {
                        // Stopping before closing the summary ends the ticks, and closing it lets
                        // the export call below return.
                        zegar.Stop();
                        zestawienie.Close();
                    }
                }
                catch (Exception ex) { blad = ex; zegar.Stop(); }
            };
            zegar.Start();
            CntrlExpPit.DajUchwyt(upr).KPPLA_Podatki_Druk_Start();
            Assert.Null(blad);
            // The tests expect one block per employee after splitting the file on "///".
            return File.ReadAllText(Path.Combine(folder, "PIT-11_26.txt")).Split(new[] { "///" }, StringSplitOptions.None);
        }

        [Fact]
        public void WydrukFormularzyPIT11_DwochPracownikow_PlikZObiemaOsobami()
        {
            string[] bloki = Generuj();
            Assert.Equal(2, bloki.Length);
            string kowalski = bloki.Single(b => b.Contains("Nazwa = Kowalski Jan"));
            string nowak = bloki.Single(b => b.Contains("Nazwa = Nowak Anna"));
            // Przychód ze stosunku pracy (pole 29) z dwóch miesięcy, koszty, dochód i podatek zaokrąglony.
            Assert.Contains("P012=80010112345", kowalski);
            // Replace makes the checks independent of the decimal separator. Field 29 is 5000 +
            // 5000 = 10000.00, field 30 is 250 + 250 = 500.00, field 31 is 10000 − 500 = 9500.00,
            // and field 33 is tax 272 + 272 = 544 without decimals.
            Assert.Contains("P029=10000.00", kowalski.Replace(',', '.'));
            Assert.Contains("P030=500.00", kowalski.Replace(',', '.'));
            Assert.Contains("P031=9500.00", kowalski.Replace(',', '.'));
            Assert.Contains("P033=544", kowalski);
            // Employee 8 has one month only, so tax is 210 and income 4000.00.
            Assert.Contains("P033=210", nowak);
            Assert.Contains("P029=4000.00", nowak.Replace(',', '.'));
            // Field 1 carries the company's NIPKlucz value and field 26 the city seeded in the
            // constructor.
            Assert.Contains("P001=5250000000", nowak);
            Assert.Contains("P026=Warszawa", nowak);
        }

        /// <summary>
        /// Które osoby i przychody PIT-11 bierze: przychód kodu bez pola na formularzu i przychód z innego roku nie
        /// wchodzą do sum (Kowalski dalej 10000); osoba rozliczana przez zakład (oświadczenie roku) nie ma PIT-11,
        /// a osoba z PIT-em już wygenerowanym nie jest zaznaczona do generowania: w pliku jest tylko Kowalski.
        /// </summary>
        [Fact]
        public void PIT11_BezPrzychodowSpozaFormularzaIOsobRozliczonych()
        {
            // Employee 9 has a 2024 statement with DataGenerowPit already set, while employee 8's
            // statement sets CzyRozliczaZaklad; neither is expected in the file.
            Osoba(9, "Wiśniewski", "Piotr", "99020211111");
            Zapis(9, 1, "2024-01-31", 3000m, 250m, 411.30m, 150m);
            baza.PolBezW("insert into KPPodatkiOswiadczRok(NrEwid, Rok, CzyRozliczaZaklad, DataGenerowPit) values (9, 2024, 0, '2025-01-20')");
            baza.PolBezW("insert into KPPodatkiOswiadczRok(NrEwid, Rok, CzyRozliczaZaklad) values (8, 2024, 1)");
            // Record 3 is dated 2023 and record 4 is changed to code B, which has no KPTPrzychPIT
            // row; with both left out, employee 7 keeps 10000 and 544, as in the first test.
            Zapis(7, 3, "2023-12-29", 2000m, 250m, 274.20m, 100m);
            Zapis(7, 4, "2024-03-29", 3000m, 250m, 411.30m, 150m);
            baza.PolBezW("update KPPodatki set KodPrzych = 'B' where NrEwid = 7 and LpZapisu = 4");

            // Single asserts that exactly one block remains, employee 7's.
            string kowalski = Generuj().Single();
            Assert.Contains("Nazwa = Kowalski Jan", kowalski);
            Assert.Contains("P029=10000.00", kowalski.Replace(',', '.'));
            Assert.Contains("P033=544", kowalski);
        }
    }
}
