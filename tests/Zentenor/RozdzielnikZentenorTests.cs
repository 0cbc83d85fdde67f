/*
 * Runs the amortisation indicator window against a per-test SQLite file built from the ZENTENOR
 * schema and seeded with two AMDefKont rows. The window and its dialogs are modal, so a WinForms
 * Timer ticking on the UI thread drives them. Each tick handles one form, in order of priority: a
 * message box, the import dialog, a print preview, and then the main window's next button. A step
 * counter and a busy flag keep the button sequence in order, and any exception stops the timer and
 * closes every form so Uruchom can return. The finally block removes the database file and its
 * side files whatever the outcome.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.GarmeTor;
using Infra.Tests.Bazy;
using Infra.Zentenor.RozdzielnikKosztow;
using Infra.Zentenor.RozdzielnikKosztow.Wskaznik;
using Xunit;

namespace Infra.Tests.Zentenor
{
    /// <summary>
    /// Rozdzielnik kosztów z programem ZENTENOR (Magic): jego baza to druga baza SQL Servera, której ciąg połączenia daje
    /// parametr INFRA 710ConStr (tu baza zastępcza o tej nazwie z tabelą z 027_InfraZentenor/schema-zentenor.sql).
    /// </summary>
    public class RozdzielnikZentenorTests : ZentenorBaza
    {
        // Okno wskaźników amortyzacji z menu: import z pustym 710ConStr kończy się komunikatem modułu; z ustawionym dwa
        // wiersze hali z ZENTENOR (wagi 30 i 10) wchodzą do rozdzielnika jako 75% i 25%, "Drukuj" pokazuje je z tytułem
        // miesiąca, a "Zaakceptuj" zapisuje je z powrotem.
        [Fact]
        public void ImportZZentenorIZapis_DwaWierszeAmortyzacji_PustyParametrZKomunikatem()
        {
            // A GUID in the name keeps each run's database file separate. The same name is the
            // catalog in polaczenie, from which the second import reads its rows.
            string nazwa = "ZENTENOR" + Guid.NewGuid().ToString("N"), polaczenie = "Data Source=zentenor.example;Initial Catalog=" + nazwa;
            baza.PolBezW("insert into FKOkresySprawozdawcze(OkresO, Rok, Mies) values (@0, 2024, 3)", CntrlXOkresy.okresFirmy.okresO, System.Data.DbType.Int16, 2);
            Srodek("AMNKaSTra", 1, "B/1", "Hala", 1, 100000m, 0m, 10000m, false);
            // 710ConStr starts with empty text, so the first import ends with the connection
            // message.
            baza.PolBezW("insert into XParGlob(OkresO, SyParam, Typ, NaParam, TekstParam, Aktywna) values (@0, '710ConStr', 'C', 'Baza ZENTENOR', '', 1)",
                CntrlXOkresy.okresFirmy.okresO, System.Data.DbType.Int16, 2);
            try
            {
                using (SqliteDostepBd zentenor = new SqliteDostepBd("Data Source=" + SqliteDostepBd.PlikBazy(nazwa)))
                {
                    zentenor.WykonajSkrypt(Path.Combine(BazaTestowa.Repo, "027_InfraZentenor/schema-zentenor.sql"));
                    // MPKNSKUP, RokS, GrNum and NrDok are checked at the end to confirm they come
                    // back unchanged after the write.
                    zentenor.PolBezW("insert into AMDefKont(Rok, Mies, KRST, NrInw, NrKol, MPKSKUP, MPKNSKUP, UdzialProcent, RokS, GrNum, NrDok) values (2024, 3, 1, 'B/1', 1, '500', '700', 30, 2023, 'AM', 7)");
                    zentenor.PolBezW("insert into AMDefKont(Rok, Mies, KRST, NrInw, NrKol, MPKSKUP, MPKNSKUP, UdzialProcent, RokS, GrNum, NrDok) values (2024, 3, 1, 'B/1', 2, '501', '701', 10, 2023, 'AM', 7)");

                    string[] zaImportem = null;
                    string tytulWydruku = null;
                    Exception blad = null;
                    int krok = 0;
                    bool zajete = false;
                    Timer zegar = new Timer { Interval = 50 };
                    zegar.Tick += (s, e) =>
                    {
                        try
                        {
                            // Message boxes are found by type name, and their text is read from
                            // the private msgbox_text field. The OK click is posted with
                            // BeginInvoke so this tick returns before the box's own loop takes
                            // over.
                            foreach (Form msg in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                            {
                                komunikaty.Add((string)msg.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(msg));
                                msg.BeginInvoke((Action)(() => msg.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == "OK").PerformClick()));
                                return;
                            }
                            // The radio button is set directly, but OK is posted, for the same
                            // reason as above.
                            FrmImportujZZentenor import = Application.OpenForms.OfType<FrmImportujZZentenor>().FirstOrDefault(f => f.Visible);
                            if (import != null)
                            {
                                ((RadioButton)import.Controls.Find("rbImportWszystkie", true).Single()).Checked = true;
                                import.BeginInvoke((Action)(() => ((Button)import.Controls.Find("btnOK", true).Single()).PerformClick()));
                                return;
                            }
                            // The preview appears as a plain Form or a PrintPreviewDialog. Its
                            // caption is the title asserted later, and closing it lets the
                            // btnDrukuj handler finish.
                            Form podglad = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && (f.GetType() == typeof(Form) || f is PrintPreviewDialog));
                            if (podglad != null)
                            {
                                tytulWydruku = podglad.Text;
                                podglad.Close();
                                return;
                            }
                            FrmAMDefKontPodzial okno = Application.OpenForms.OfType<FrmAMDefKontPodzial>().FirstOrDefault(f => f.Visible);
                            // zajete stays true from posting a click until that click's handler
                            // returns, so ticks during a modal dialog it opened do not press the
                            // next button.
                            if (okno == null || zajete)
                                return;
                            // Kolejno: import bez parametru, import z parametrem, wydruk, akceptacja, zamknięcie okna.
                            string[] przyciski = { "btnImportujZZentenor", "btnImportujZZentenor", "btnDrukuj", "btnZaakceptuj" };
                            // Step 1 follows the failed first import: the parameter is set just
                            // before the second import button is pressed.
                            if (krok == 1)
                                baza.PolBezW("update XParGlob set TekstParam = @0 where SyParam = '710ConStr'", polaczenie, System.Data.DbType.AnsiString, polaczenie.Length);
                            // At step 2, the second import has finished, so the grid holds the
                            // imported rows before printing.
                            if (krok == 2)
                                zaImportem = Wiersze(okno, "NrInw", "NrKol", "MPKSKUP", "UdzialWartosc", "UdzialProcent");
                            // After btnZaakceptuj, the timer stops, and closing the window lets
                            // Uruchom return.
                            if (krok == przyciski.Length)
                            {
                                zegar.Stop();
                                okno.Close();
                                return;
                            }
                            Button przycisk = (Button)okno.Controls.Find(przyciski[krok++], true).Single();
                            zajete = true;
                            okno.BeginInvoke((Action)(() => { przycisk.PerformClick(); zajete = false; }));
                        }
                        catch (Exception ex)
                        {
                            // Closing every open form unblocks Uruchom, so the exception can be
                            // asserted instead of the test hanging.
                            blad = ex;
                            zegar.Stop();
                            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                                f.Close();
                        }
                    };
                    zegar.Start();
                    Uruchom(typeof(CntrlRozdzielnikKosztow), "PokazWskaznikiAMDefKontPodzialAmortyzacja");
                    zegar.Dispose();

                    Assert.Null(blad);
                    // The first message comes from the import run while 710ConStr was empty.
                    Assert.StartsWith("Wystąpił błąd", komunikaty[0]);
                    Assert.Contains("Nie można połączyć się z bazą ZENTENOR (Magic)", komunikaty[0]);
                    Assert.Equal(new[] { "B/1|1|500|30|75", "B/1|2|501|10|25" }, zaImportem);
                    Assert.Equal("Wskaźniki dla rozdzielnika kosztów za miesiąc: 2024-03", tytulWydruku);
                    Assert.Equal(new[] { "Czy akceptujesz wprowadzony udział dla wyszczególnionych środków trwałych?", "Zamiany zostały zapisane" }, komunikaty.Skip(1));
                    // Accepting writes 75 and 25 back in place of 30 and 10 and keeps the other
                    // columns as they were.
                    Assert.Equal(new[] { "1|B/1|1|500|700|75|2023|AM|7", "1|B/1|2|501|701|25|2023|AM|7" },
                        zentenor.PolDajDT_DA("select KRST, NrInw, NrKol, MPKSKUP, MPKNSKUP, UdzialProcent, RokS, GrNum, NrDok from AMDefKont where Rok = 2024 and Mies = 3 order by NrKol")
                            .Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray.Select(v => Convert.ToString(v is decimal ? ((decimal)v).ToString("0.##") : v)))));
                }
            }
            finally
            {
                // SQLite can leave -wal and -shm files beside the main file; File.Delete does not
                // throw for a file that is not there.
                foreach (string plik in new[] { "", "-wal", "-shm" })
                    File.Delete(SqliteDostepBd.PlikBazy(nazwa) + plik);
            }
        }
    }
}
