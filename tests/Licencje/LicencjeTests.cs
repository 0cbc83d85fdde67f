/*
 * Tests of the licence administration module against a SQLite INFRA database rebuilt for each
 * test: the constructor recreates the database file, opens the connection from the third line of
 * connection.udl, runs the module schema, logs in JAN and prepares the module assembly. Tests call
 * controller methods directly, the non-public ones through Wywolaj, or drive real WinForms
 * windows. GdyOkno polls the open forms every 50 ms and acts on a visible window of a given type
 * name, so its handler must be registered before the call that shows that window. Errors raised
 * inside a handler are kept and asserted after that call returns.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Formy;
using Infra.Licencje;
using LicencjaFirmy = Infra.Licencje.Licencje;
using Infra.Tests.Bazy;
using Xunit;

namespace Infra.Tests.AdministracjaLicencji
{
    /// <summary>
    /// Administracja licencji (InfraLicencje.dll) za logowaniem, na bazie zastępczej. Klasy modułu biorą
    /// bazę licencji z connection.udl obok programu (SetBaza pomija podaną bazę): test zakłada tam świeżą bazę
    /// INFRA, na którą plik wskazuje, i przygotowuje moduł jak SystemPrepare.
    /// </summary>
    public class LicencjeTests : IDisposable
    {
        /// <summary>
        /// Opened from connection.udl and shared by the module classes and the raw SQL the tests
        /// run; closed in Dispose.
        /// </summary>
        private readonly SqliteDostepBd baza;
        /// <summary>
        /// Permissions of the logged-in user JAN; each controller is obtained with DajUchwyt(upr).
        /// </summary>
        private readonly Infra.Bezpieczenstwo.Uprawnienia upr;

        public LicencjeTests()
        {
            // Removes the database and its -wal and -shm companion files so no rows from an
            // earlier test survive; File.Delete does nothing when a file is absent.
            foreach (string plik in new[] { "", "-wal", "-shm" })
                File.Delete(SqliteDostepBd.PlikBazy("INFRA") + plik);
            // Creating and disposing a SqliteDostepBd on that path leaves a new INFRA database
            // there before the connection from connection.udl is opened on it.
            new SqliteDostepBd("Data Source=" + SqliteDostepBd.PlikBazy("INFRA")).Dispose();
            // ElementAt(2) takes the third line of connection.udl as the connection string; the
            // cast throws if that line yields a different kind of data access.
            baza = (SqliteDostepBd)FabrykaDostepu.DajDostepBd(File.ReadLines("connection.udl").ElementAt(2));
            // Creates the module's tables in the empty database; the login and the tests read and
            // write them.
            baza.WykonajSkrypt(Path.Combine(BazaTestowa.Repo, "009_InfraLicencje/schema.sql"));
            upr = BazaTestowa.Zaloguj(baza, "JAN", "*-*-*");
            // Runs after login because it receives the logged-in permissions; the module assembly
            // is found through CntrlUprawnienia.
            BazaTestowa.Przygotuj(typeof(CntrlUprawnienia).Assembly, upr);
        }

        /// <summary>
        /// Only the connection is closed; the files are removed by the next test's constructor.
        /// </summary>
        public void Dispose() { baza.Dispose(); }

        /// <summary>
        /// Calls a public or non-public instance method chosen by name and by the runtime types of
        /// the arguments, so every argument must be non-null. If no method matches, GetMethod gives
        /// null and the call throws NullReferenceException. An exception thrown inside the method
        /// arrives wrapped in TargetInvocationException, so the inner exception is rethrown for the
        /// test to see.
        /// </summary>
        private static object Wywolaj(object obiekt, string metoda, params object[] argumenty)
        {
            try
            {
                return obiekt.GetType().GetMethod(metoda, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public,
                    null, argumenty.Select(a => a.GetType()).ToArray(), null).Invoke(obiekt, argumenty);
            }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Funkcja menu "Uprawnienia": słownik dopisuje, zmienia i usuwa uprawnienia w bazie.</summary>
        [Fact]
        public void SlownikUprawnien_DopisujeZmieniaIUsuwa()
        {
            // DajUchwyt is static, hence Invoke with a null target; the controller is kept as
            // object and reached only through Wywolaj.
            object cntrl = typeof(CntrlUprawnienia).GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
            // Two permissions are added, the first is modified and the second deleted, so only
            // FK-KSIEG with its new description and flag may remain; the delete carries the Id
            // with an empty description and a false flag.
            Wywolaj(cntrl, "DodajInt", new Uprawnienia("FK-KSIEG", "Księgowanie", false));
            Wywolaj(cntrl, "DodajInt", new Uprawnienia("KP-ZUS", "Eksport do ZUS", true));
            Wywolaj(cntrl, "ModyfikujInt", new Uprawnienia("FK-KSIEG", "Księgowanie dokumentów", true));
            Wywolaj(cntrl, "Usun", new Uprawnienia("KP-ZUS", "", false));

            // GetData fills the passed data set and returns it, which is why the result is cast
            // back.
            DSSlUprawnienia ds = (DSSlUprawnienia)Wywolaj(cntrl, "GetData", new DSSlUprawnienia());
            // Single fails unless exactly one row is left, which catches both a failed delete and
            // a modify that added a row instead of changing one.
            DSSlUprawnienia.UprawnieniaRow wiersz = ds.Uprawnienia.Single();
            Assert.Equal("FK-KSIEG", wiersz.Id);
            Assert.Equal("Księgowanie dokumentów", wiersz.Opis);
            Assert.True(wiersz.Specjalne);
            // FindById must return the same row object, so Id works as the table's key.
            Assert.Same(wiersz, ds.Uprawnienia.FindById("FK-KSIEG"));
        }

        /// <summary>Funkcja menu "Systemy": systemy dopisane w oknie dopisywania dostają kolejne Id.</summary>
        [Fact]
        public void OknoDopisaniaSystemu_NadajeKolejneId()
        {
            // The systems controller; Dodaj is later called through Wywolaj with no arguments.
            CntrlSystemy cntrl = CntrlSystemy.DajUchwyt(upr);
            var komunikaty = new System.Collections.Generic.List<string>();
            // PokazOkno is swapped for a delegate that records each message text and answers OK,
            // so no message box blocks the test; the original is restored in finally even when an
            // assertion fails.
            var oryginal = Infra.Standardy.OknaDialogowe.PokazOkno;
            Infra.Standardy.OknaDialogowe.PokazOkno = (o, tekst, tytul, p, i) => { komunikaty.Add(tekst); return DialogResult.OK; };
            try
            {
                // Each pair is a code and a name; the first system should get Id 1 and the second
                // Id 2.
                foreach (string[] system in new[] { new[] { "FK", "Finanse" }, new[] { "KP", "Kadry" } })
                {
                    // A new timer per system; its Tick runs on the UI thread while the add window
                    // opened by Dodaj is running, and it stops itself once that window is visible.
                    Timer zegar = new Timer { Interval = 50 };
                    zegar.Tick += (s, e) =>
                    {
                        Form okno = Application.OpenForms.OfType<FrmSystemyDM>().FirstOrDefault(f => f.Visible);
                        if (okno == null)
                            return;
                        zegar.Stop();
                        // Controls are found by name in nested containers too; Single fails if the
                        // name is missing or repeated.
                        okno.Controls.Find("txtKod", true).Single().Text = system[0];
                        okno.Controls.Find("txtNazwa", true).Single().Text = system[1];
                        ((Button)okno.Controls.Find("button2", true).Single()).PerformClick();
                        // If saving left the window open, closing it ends Dodaj so the loop can go
                        // on to the next system.
                        if (okno.Visible)
                            okno.Close();
                    };
                    zegar.Start();
                    Wywolaj(cntrl, "Dodaj");
                }
            }
            finally { Infra.Standardy.OknaDialogowe.PokazOkno = oryginal; }

            // An empty list means no message, for example an error text, was shown during either
            // addition.
            Assert.Empty(komunikaty);
            // Ids 1 and 2 follow the order of the two additions.
            Assert.Equal("Finanse", Systemy.DajObiekt(1).nazwa);
            Assert.Equal("Kadry", Systemy.DajObiekt(2).nazwa);
        }

        /// <summary>Okno słownika uprawnień pokazuje wiersze z bazy.</summary>
        [Fact]
        public void OknoSlownikaUprawnien_PokazujeWierszeZBazy()
        {
            // Rows are written through the model class before the window opens, so the grid must
            // read them from the database.
            new Uprawnienia("FK-KSIEG", "Księgowanie", false).Dopisz();
            new Uprawnienia("KP-ZUS", "Eksport do ZUS", true).Dopisz();
            // PokazSlownik(false) returns with the window still open, which is why it is looked up
            // afterwards and closed in finally.
            CntrlUprawnienia.DajUchwyt(upr).PokazSlownik(false);
            // Found by type name; Single also fails if a window of that name is still open from
            // elsewhere.
            Form okno = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "FrmUprawnienia");
            try
            {
                InfraTrueDbGrid siatka = okno.Controls.OfType<InfraTrueDbGrid>().Single();
                // RowCount 2: both inserted permissions are shown.
                Assert.Equal(2, siatka.RowCount);
                // _UstawNaWierszu must return true for Id KP-ZUS, a row present only if the grid
                // loaded it from the database.
                Assert.True(siatka._UstawNaWierszu(new[] { "Id", "KP-ZUS" }));
            }
            finally { okno.Close(); }
        }

        /// <summary>
        /// Per-company permissions: the third argument marks a granted permission and the fourth a
        /// revoked one, as the asserts below show; both are kept per permission and company pair.
        /// </summary>
        [Fact]
        public void Uprawnienie_NadaneIOdebraneFirmieSaRozroznianeIUsuwaneRazem()
        {
            Uprawnienia.DodajUprawnienieFirmie("FK-KSIEG", 1, true, false, new DateTime(2030, 1, 31));
            Uprawnienia.DodajUprawnienieFirmie("KP-ZUS", 1, false, true, new DateTime(1753, 1, 1));

            Assert.True(Uprawnienia.CzyPosiadaNadane("FK-KSIEG", 1));
            Assert.False(Uprawnienia.CzyPosiadaOdebrane("FK-KSIEG", 1));
            Assert.True(Uprawnienia.CzyPosiadaOdebrane("KP-ZUS", 1));
            Assert.False(Uprawnienia.CzyPosiadaNadane("KP-ZUS", 1));
            // Company 2 has no entries, so nothing is granted there even for FK-KSIEG.
            Assert.False(Uprawnienia.CzyPosiadaNadane("FK-KSIEG", 2));

            // Writing FK-KSIEG again with both flags false and then deleting it must clear both
            // checks for that pair while the revoked KP-ZUS entry of the same company stays.
            Uprawnienia.DodajUprawnienieFirmie("FK-KSIEG", 1, false, false, new DateTime(2030, 1, 31));
            Uprawnienia.UsunUprawnienieFirmie("FK-KSIEG", 1);
            Assert.False(Uprawnienia.CzyPosiadaNadane("FK-KSIEG", 1));
            Assert.False(Uprawnienia.CzyPosiadaOdebrane("FK-KSIEG", 1));
            Assert.True(Uprawnienia.CzyPosiadaOdebrane("KP-ZUS", 1));
        }

        /// <summary>
        /// Links are inserted straight into UprawnieniaGrup as (group, permission) pairs; the query
        /// for group 1 must return only FK-KSIEG, with Opis taken from the permission dictionary.
        /// </summary>
        [Fact]
        public void UprawnieniaGrupy_TylkoTejGrupyZOpisem()
        {
            new Uprawnienia("FK-KSIEG", "Księgowanie", false).Dopisz();
            new Uprawnienia("KP-ZUS", "Eksport do ZUS", true).Dopisz();
            baza.PolBezW("insert into UprawnieniaGrup values (1, 'FK-KSIEG')");
            baza.PolBezW("insert into UprawnieniaGrup values (2, 'KP-ZUS')");

            DataTable dt = Uprawnienia.DajUprawnieniaGrupy(1);
            Assert.Equal("Księgowanie", dt.Rows.Cast<DataRow>().Single()["Opis"]);
        }

        /// <summary>
        /// DajObiekt builds the object from its table row and returns null for an Id with no row.
        /// </summary>
        [Fact]
        public void Uprawnienie_DajObiektIZWierszaTabeli()
        {
            new Uprawnienia("KP-ZUS", "Eksport do ZUS", true).Dopisz();
            Uprawnienia u = Uprawnienia.DajObiekt("KP-ZUS");
            Assert.Equal("Eksport do ZUS", u.opis);
            Assert.True(u.specjalne);
            Assert.Null(Uprawnienia.DajObiekt("BRAK"));
            Assert.True(Uprawnienia.CzyIstnieje("KP-ZUS"));
        }

        /// <summary>LicencjaFirmy bezterminowa ma datę 1753-01-01, którą lista licencji pokazuje jako brak daty.</summary>
        [Fact]
        public void ListaLicencji_DataBezterminowejJakoBrakDaty()
        {
            // Licence constructor arguments here are the indefinite flag, expiry date, number of
            // workstations, company and system, as the FindByFirmaSystem lookups and the DajObiekt
            // checks in later tests show.
            new Firmy(1, "Alfa").Dopisz();
            new Systemy(1, "Finanse", "FK").Dopisz();
            new Systemy(2, "Kadry", "KP").Dopisz();
            new LicencjaFirmy(true, new DateTime(1753, 1, 1), 0, 1, 1).Dopisz();
            new LicencjaFirmy(false, new DateTime(2027, 12, 31), 5, 1, 2).Dopisz();

            DSNLicencje ds = new DSNLicencje();
            LicencjaFirmy.DajWszystkoPrezentacja(ds);
            // FindByFirmaSystem takes company then system; this row is the indefinite licence.
            Assert.True(ds.Licencje.FindByFirmaSystem(1, 1).IsDataWaznosciNull());
            DSNLicencje.LicencjeRow kp = ds.Licencje.FindByFirmaSystem(1, 2);
            Assert.Equal(new DateTime(2027, 12, 31), kp.DataWaznosci);
            // NFirma and Kod come from the Firmy and Systemy rows of the licence, so the list
            // joins those tables.
            Assert.Equal("Alfa", kp.NFirma);
            Assert.Equal("KP", kp.Kod);
            Assert.True(LicencjaFirmy.CzyIstnieje(1, 2));
            // Company 2 has no licence and is not in Firmy at all.
            Assert.False(LicencjaFirmy.CzyIstnieje(2, 2));
        }

        /// <summary>Gdy pokaże się okno o tej nazwie typu, wykonuje na nim akcję (błąd akcji zamyka okno); zwraca dostęp do błędu.</summary>
        private static Func<Exception> GdyOkno(string typ, Action<Form> akcja)
        {
            // Set only when the action throws; stays null if the window never appears.
            Exception blad = null;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                // Only visible windows count, so a form already closed or not yet shown is
                // skipped; the last matching entry of OpenForms is taken.
                Form okno = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name == typ);
                if (okno == null)
                    return;
                // Disposed before the action runs, so a tick during a window the action opens
                // cannot run the action a second time.
                zegar.Dispose();
                // An exception escaping a Tick handler would go to the message loop instead of the
                // test, so it is stored and the window closed, which lets the blocked call return.
                try { akcja(okno); }
                catch (Exception ex) { blad = ex; okno.Close(); }
            };
            zegar.Start();
            // Read this only after the call that showed the window has returned.
            return () => blad;
        }

        /// <summary>Funkcja menu "Licencje firm" z akcją na liście licencji, którą potem zamyka.</summary>
        private void ListaLicencji(Action<Form, InfraForm4Buttons> akcja)
        {
            // Registered before PokazSlownik, which does not return until the list window is
            // closed by the action.
            Func<Exception> blad = GdyOkno("FrmNLicencje", lista =>
            {
                // The grid's button bar is looked up by its control name and handed to the action
                // with the list window.
                akcja(lista, lista.Controls.Find("infraForm4Buttons1", true).OfType<InfraForm4Buttons>().Single());
                // Closing the list ends PokazSlownik so the error check below can run.
                lista.Close();
            });
            CntrlLicencje.DajUchwyt(upr).PokazSlownik();
            Assert.Null(blad());
        }

        /// <summary>W oknie licencji wpisuje ilość stanowisk i daje OK; zwraca firmę, którą okno pokazało.</summary>
        private static Func<string> WOknieLicencji(string stanowiska, object firma = null)
        {
            // Text of the company box as the window showed it, read before OK is pressed.
            string pokazana = null;
            Func<Exception> blad = GdyOkno("FrmLicencjeDM", okno =>
            {
                // The first ComboBox among the window's direct controls is the company box.
                ComboBox cmbFirma = okno.Controls.OfType<ComboBox>().First();
                // With no company given, the box is left as the window set it, which lets the edit
                // test read which company was shown.
                if (firma != null)
                    cmbFirma.SelectedValue = firma;
                pokazana = cmbFirma.Text;
                // Text is set on the only NumericUpDown, the workstation count.
                okno.Controls.OfType<NumericUpDown>().Single().Text = stanowiska;
                // The OK button is matched by its text, including the & mnemonic marker.
                okno.Controls.OfType<Button>().Single(b => b.Text == "&OK").PerformClick();
            });
            // Calling the result asserts that the window handler did not fail and returns the
            // company text; call it after the button that opened the window has returned.
            return () => { Assert.Null(blad()); return pokazana; };
        }

        /// <summary>"Licencje firm", Zmień na licencji Transbud: okno pokazuje jej firmę i zmienia tylko ją.</summary>
        [Fact]
        public void ZmianaLicencji_TylkoLicencjaWybranejFirmy()
        {
            // Two companies each with a licence for system 1: Meblex indefinite with 0
            // workstations, Transbud until 2027-12-31 with 3.
            new Firmy(1, "Meblex Sp. z o.o.").Dopisz();
            new Firmy(2, "Transbud").Dopisz();
            new Systemy(1, "Kadry i płace", "KP").Dopisz();
            new LicencjaFirmy(true, new DateTime(1753, 1, 1), 0, 1, 1).Dopisz();
            new LicencjaFirmy(false, new DateTime(2027, 12, 31), 3, 2, 1).Dopisz();
            Func<string> firma = null;
            ListaLicencji((lista, przyciski) =>
            {
                // _UstawNaWierszu with company 2 and system 1 must succeed; the edit window then
                // has to show Transbud, so Zmień acts on that row and not on the first.
                Assert.True(lista.Controls.Find("dgMain", true).OfType<InfraFlexGrid>().Single()._UstawNaWierszu(new[] { "Firma", "2", "system", "1" }));
                // The edit window handler is registered before the click that opens it; it types 7
                // and reads the company shown.
                firma = WOknieLicencji("7");
                przyciski.BtnZmien.PerformClick();
            });

            // Transbud in the edit window proves it was opened for the selected row.
            Assert.Equal("Transbud", firma());
            Assert.Equal(7, LicencjaFirmy.DajObiekt(2, 1).iloscStanowisk);
            Assert.Equal(new DateTime(2027, 12, 31), LicencjaFirmy.DajObiekt(2, 1).dataWaznosci);
            // Meblex's licence is unchanged: still indefinite with 0 workstations.
            Assert.True(LicencjaFirmy.DajObiekt(1, 1).bezterminowa);
            Assert.Equal(0, LicencjaFirmy.DajObiekt(1, 1).iloscStanowisk);
        }

        /// <summary>"Licencje firm", Zmień, termin ważności i Ok w oknie terminu: licencja zachowuje swoją datę.</summary>
        [Fact]
        public void ZmianaLicencji_OkWOknieTerminuZachowujeDate()
        {
            new Firmy(2, "Transbud").Dopisz();
            new Systemy(1, "Kadry i płace", "KP").Dopisz();
            new LicencjaFirmy(false, new DateTime(2027, 12, 31), 3, 2, 1).Dopisz();
            ListaLicencji((lista, przyciski) =>
            {
                Assert.True(lista.Controls.Find("dgMain", true).OfType<InfraFlexGrid>().Single()._UstawNaWierszu(new[] { "Firma", "2", "system", "1" }));
                // Both handlers are registered before Zmień: the edit window clicks the button
                // showing the expiry date, which opens FrmTerminowosc, whose btnOk is clicked by
                // the other handler, and then OK saves the licence.
                Func<Exception> termin = GdyOkno("FrmTerminowosc", okno => okno.Controls.Find("btnOk", true).OfType<Button>().Single().PerformClick());
                Func<Exception> blad = GdyOkno("FrmLicencjeDM", okno =>
                {
                    // The date button is found by its text in the current culture's short date
                    // format, so it must show the licence's own date.
                    okno.Controls.OfType<Button>().Single(b => b.Text == new DateTime(2027, 12, 31).ToShortDateString()).PerformClick();
                    okno.Controls.OfType<Button>().Single(b => b.Text == "&OK").PerformClick();
                });
                przyciski.BtnZmien.PerformClick();
                Assert.Null(termin());
                Assert.Null(blad());
            });

            // Confirming the term window without changes keeps the date and leaves the licence
            // term-limited.
            Assert.Equal(new DateTime(2027, 12, 31), LicencjaFirmy.DajObiekt(2, 1).dataWaznosci);
            Assert.False(LicencjaFirmy.DajObiekt(2, 1).bezterminowa);
        }

        /// <summary>"Licencje firm", Dopisz: wpisana ilość stanowisk zapisana (dwie licencje).</summary>
        [Fact]
        public void DopisanieLicencji_WpisanaIloscStanowisk()
        {
            new Firmy(1, "Meblex Sp. z o.o.").Dopisz();
            new Firmy(2, "Transbud").Dopisz();
            new Systemy(1, "Kadry i płace", "KP").Dopisz();
            ListaLicencji((lista, przyciski) =>
            {
                // Each pair is a company Id and a workstation count: company 2 gets 5, company 1
                // gets 2.
                foreach (int[] licencja in new[] { new[] { 2, 5 }, new[] { 1, 2 } })
                {
                    // The company is selected by value, the boxed int Id, and the handler is
                    // registered anew for each Dopisz click.
                    Func<string> firma = WOknieLicencji(licencja[1].ToString(), licencja[0]);
                    przyciski.BtnDopisz.PerformClick();
                    // Called only to assert the window handler succeeded; the returned company
                    // text is not needed here.
                    firma();
                }
            });

            // Each licence keeps its own count, so the second addition did not overwrite the
            // first.
            Assert.Equal(5, LicencjaFirmy.DajObiekt(2, 1).iloscStanowisk);
            Assert.Equal(2, LicencjaFirmy.DajObiekt(1, 1).iloscStanowisk);
        }

        /// <summary>
        /// Company Ids are supplied by the caller: Modyfikuj with Id 7 changes only the name, a
        /// second Dopisz with Id 7 must throw, and an Id never written does not exist.
        /// </summary>
        [Fact]
        public void Firma_IdPodajeUzytkownikIZmianaNieZmieniaId()
        {
            new Firmy(7, "Alfa").Dopisz();
            new Firmy(7, "Alfa sp. z o.o.").Modyfikuj();
            Assert.Equal("Alfa sp. z o.o.", Firmy.DajObiekt(7).nazwa);
            Assert.ThrowsAny<Exception>(() => new Firmy(7, "Beta").Dopisz());
            Assert.False(Firmy.CzyIstnieje(8));
        }
    }
}
