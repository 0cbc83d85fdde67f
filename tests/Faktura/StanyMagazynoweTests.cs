/*
 * Tests of the invoice module's warehouse-stock windows against a SQLite database created for each
 * test instance. The constructor builds and seeds that database, then stores a connection string
 * whose Initial Catalog names it under the EMATSQL parameter in the main test database. Each test
 * queues handlers with GdyOkno for the dialogs it expects and then opens the feature. Afterwards
 * it asserts on what the handlers captured, and the functions GdyOkno returned must yield null.
 * Dispose restores the shared CntrlTT.baza and deletes the database file together with its
 * companion files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Faktura;
using Infra.Bazy;
using Infra.Tests.Bazy;
using Xunit;

namespace Infra.Tests.Faktura
{
    /// <summary>
    /// Przeglądanie stanów magazynowych (dwie funkcje menu) i okna dokumentu WZ faktury: baza magazynu MELVONIA, którą
    /// parametr EMATSQL nazywa (druga baza serwera, Initial Catalog), z tabelami z 007_Faktura/schema-melvonia.sql.
    /// </summary>
    public class StanyMagazynoweTests : FakturaBaza, IDisposable
    {
        /// <summary>
        /// A fresh GUID makes a separate SQLite file for every test instance. The same name is the
        /// file name and the Initial Catalog in the EMATSQL connection string.
        /// </summary>
        private readonly string nazwa = "EMSQL" + Guid.NewGuid().ToString("N");
        private readonly DostepBd magazyn;
        /// <summary>
        /// Captured at construction because CntrlTT.baza is static. Dispose writes this value back,
        /// so whatever the code under test leaves in the field does not carry over to later tests.
        /// </summary>
        private readonly DostepBd poprzednia = CntrlTT.baza;

        public StanyMagazynoweTests()
        {
            // The schema script has to run before any insert, because the seed rows below need its
            // tables.
            magazyn = new SqliteDostepBd("Data Source=" + SqliteDostepBd.PlikBazy(nazwa));
            ((SqliteDostepBd)magazyn).WykonajSkrypt(Path.Combine(BazaTestowa.Repo, "007_Faktura/schema-melvonia.sql"));
            // Year 2024 and month 3 match the year and month passed to CntrlTT in the tests below.
            magazyn.PolBezW("insert into paremat([System/wersja], Rok, Miesiac) values ('5.1', 2024, 3)");
            magazyn.PolBezW("insert into SZakl(SyZak, NaZak) values (1, 'Zakład główny')");
            magazyn.PolBezW("insert into SMag(SyZak, SyMag, NaMag) values (1, 1, 'Magazyn wyrobów'), (1, 2, 'Magazyn opakowań')");
            magazyn.PolBezW("insert into KaIM(SyMat, WyrCen, NaMat) values ('PAP', 0, 'Papier A4'), ('KSI', 0, 'Książka')");
            // Stan = bilans otwarcia + przychód - rozchód.
            magazyn.PolBezW("insert into KaMa(SyZak, SyMag, SyMat, WyrCen, CenaEw, IBZOO, IloDysP, IloDysR) values (1, 1, 'PAP', 0, 6, 100, 20, 30), (1, 1, 'KSI', 0, 12.5, 10, 0, 10), (1, 2, 'PAP', 0, 6, 5, 0, 0)");
            string polaczenie = "Data Source=db.example\\sqlexpress;Password=x;Persist Security Info=True;User ID=sa;Initial Catalog=" + nazwa;
            // The whole connection string is stored as an ANSI parameter of its exact length. The
            // tests reach the warehouse database through its Initial Catalog, which is the unique
            // name above.
            baza.PolBezW("insert into FAParGlob(SyParam, LpPrezentacji, NaParam, WartoscParam, Oper) values ('EMATSQL', 500, 'Ścieżka dostępu do bazy MELVONIA Magic', @0, 'JAN')",
                polaczenie, System.Data.DbType.AnsiString, polaczenie.Length);
        }

        /// <summary>
        /// Hides the base Dispose, and the order matters. The static connection is restored first.
        /// The warehouse connection is disposed before its files are deleted, so it no longer holds
        /// them open. Base cleanup runs last.
        /// </summary>
        public new void Dispose()
        {
            CntrlTT.baza = poprzednia;
            magazyn.Dispose();
            // The empty suffix is the main database file; -wal and -shm are SQLite's
            // write-ahead-log and shared-memory files.
            foreach (string plik in new[] { "", "-wal", "-shm" })
                File.Delete(SqliteDostepBd.PlikBazy(nazwa) + plik);
            base.Dispose();
        }

        /// <summary>
        /// Runs once for each menu class and method pair. Both pairs must reach the same dialogs
        /// and produce the same rows.
        /// </summary>
        [Theory]
        [InlineData("CntrlWystawianieFaktur", "PrzegladanieStanowMagazynowych")]
        [InlineData("CntrlFakturaPrzegladarki", "PrzegladanieStanowMagazynowychBezUprawnien")]
        public void StanyMagazynowe_ZMenu_KartotekiWybranegoMagazynu(string klasa, string metoda)
        {
            string zakladIMagazyn = null;
            List<string> kartoteki = new List<string>(), poOdswiezeniu = new List<string>();
            Func<Exception> bladKartotek = null;
            // The card-list handler is registered inside the choice handler, before OK is clicked,
            // so it is already in place when the card window opens.
            Func<Exception> blad = GdyOkno<FrmWyborZakMag>(f =>
            {
                zakladIMagazyn = f.Controls["tbxNazwaZakladu"].Text + "/" + f.Controls["tbxNazwaMagazynu"].Text;
                bladKartotek = GdyOkno<FrmKaMaHelp>(k =>
                {
                    Infra.Formy.InfraFlexGrid dg = k.Controls.Find("dg", true).OfType<Infra.Formy.InfraFlexGrid>().Single();
                    // Rows before dg.Rows.Fixed are header rows. Stock is formatted with 0.## in
                    // the invariant culture, so 90.00 reads "90" and zero reads "0" whatever the
                    // machine's locale.
                    for (int i = dg.Rows.Fixed; i < dg.Rows.Count; i++)
                        kartoteki.Add(dg[i, "SyMat"] + "|" + dg[i, "NaMat"] + "|" + Convert.ToDecimal(dg[i, "Stan"]).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture));
                    // "Odśwież" wczytuje karty od nowa: te same wiersze, nie dopisane drugi raz.
                    ((Button)k.Controls.Find("btnOdswierz", true).Single()).PerformClick();
                    // The same rows are read again after the refresh click, to check that the rows
                    // were not added a second time.
                    for (int i = dg.Rows.Fixed; i < dg.Rows.Count; i++)
                        poOdswiezeniu.Add(dg[i, "SyMat"] + "|" + dg[i, "NaMat"] + "|" + Convert.ToDecimal(dg[i, "Stan"]).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture));
                });
                ((Button)f.Controls.Find("btnOk", true).Single()).PerformClick();
            });

            // Looks up the menu class by name in the invoice assembly. The true argument makes
            // GetType throw on a wrong name instead of returning null.
            Uruchom(typeof(CntrlWystawianieFaktur).Assembly.GetType("Faktura." + klasa, true), metoda);

            Assert.Null(blad());
            Assert.Null(bladKartotek());
            Assert.Equal("Zakład główny/Magazyn wyrobów", zakladIMagazyn);
            // Only warehouse 1 of store 1 is listed, KSI before PAP. PAP is 100 + 20 - 30 = 90 and
            // KSI is 10 + 0 - 10 = 0. The PAP row of warehouse 2, with a stock of 5, must not
            // appear.
            Assert.Equal(new[] { "KSI|Książka|0", "PAP|Papier A4|90" }, kartoteki);
            Assert.Equal(kartoteki, poOdswiezeniu);
            // No message may have been collected in komunikaty during the whole run.
            Assert.Empty(komunikaty);
        }

        /// <summary>Nowy dokument WZ faktury bez numeracji magazynu: numer wybrany z listy numerów WZ roku pokazuje się w polu numeru, nazwa zakładu zostaje.</summary>
        [Fact]
        public void NowyDokumentWZ_NumerZListy_NazwaZakladuZostaje()
        {
            // The test creates this table itself and puts in one WZ document, number 7, for store
            // 1, warehouse 1, March 2024. That is the only number the list can offer.
            magazyn.PolBezW("create table DokOper (SyZak int, SyMag int, SyDok varchar(3), NrDok int, Rok int, Mies int, DzWyst varchar(8))");
            magazyn.PolBezW("insert into DokOper values (1, 1, 'WZ', 7, 2024, 3, '20240301')");
            string wybor = null;
            Func<Exception> blad = GdyOkno<FrmNowaEdytujWZ>(f =>
            {
                ((Infra.Formy.InfraC1Combo)f.Controls.Find("cbSMag", true).Single()).SelectedIndex = 0;
                // The private cbSMag_Leave handler is invoked by reflection with a null sender, as
                // leaving the field would invoke it. The number list is read only after this call.
                f.GetType().GetMethod("cbSMag_Leave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
                Infra.Formy.InfraC1Combo numer = (Infra.Formy.InfraC1Combo)f.Controls.Find("cbxNrDow", true).Single();
                numer.SelectedIndex = 0;
                // Captures the chosen number and the store name together, so one assertion checks
                // that both are present.
                wybor = numer.Text + "|" + f.Controls.Find("tbxNazwaZakladu", true).Single().Text;
            });
            // The window is opened directly with year 2024 and month 3, matching the seeded
            // document.
            using (FrmNowaEdytujWZ okno = new FrmNowaEdytujWZ(new CntrlTT(Naglowek(), null, 2024, 3, upr), true, null))
                okno.ShowDialog();
            Assert.Null(blad());
            Assert.Equal("7|Zakład główny", wybor);
        }

        /// <summary>Numer nowego dokumentu ze stosu numerów (magazyn z numeracją): najpierw zwolniony 4, potem licznik 9, który rośnie.</summary>
        [Fact]
        public void NumerNowegoDokumentu_NajpierwZwolnionyPotemLicznik()
        {
            // Two stack entries with the same key: 9, and the freed number 4.
            magazyn.PolBezW("create table Stosy (Rok int, SyZak int, SyMag int, SyDok varchar(3), NrDok bigint)");
            magazyn.PolBezW("insert into Stosy values (2024, 1, 1, 'WZ', 9), (2024, 1, 1, 'WZ', 4)");
            Stosy.SetBaza(magazyn);
            // Three calls give 4, 9 and 10. The freed 4 is handed out first, then the counter 9,
            // then the counter again after it has grown.
            Assert.Equal(new long[] { 4, 9, 10 }, new[] { 1, 2, 3 }.Select(n => Stosy.DajNrNowyDok(2024, 1, 1, "WZ")).ToArray());
            // Only one row remains and it holds 11, so the counter row keeps the next number to
            // issue and the freed entry is gone.
            Assert.Equal(11L, Convert.ToInt64(magazyn.PolDajDT_DA("select NrDok from Stosy").Rows.Cast<System.Data.DataRow>().Single()[0]));
            // Each call must leave the warehouse connection closed.
            Assert.False(magazyn.CzyOtwarta());
        }

        /// <summary>Pozycja WZ faktury na więcej, niż jest na karcie (WZNAMINUS "N"): komunikat o stanie ujemnym i stan karty w oknie, bez błędu.</summary>
        [Fact]
        public void PozycjaWZ_PonadStanKarty_KomunikatStanuUjemnego()
        {
            // Only this test adds the VAT rate column and the factory price; every material gets
            // rate 8.
            magazyn.PolBezW("alter table KaIM add StoVAT decimal(5, 2)");
            magazyn.PolBezW("update KaIM set StoVAT=8");
            magazyn.PolBezW("update KaMa set CenaUm_Fabr=12.5 where SyMat='KSI'");
            List<string> tytuly = new List<string>();
            decimal? stan = null;
            // A WinForms timer on the UI thread checks every 50 ms for a visible message box. It
            // records the box's title and closes it with OK, because the modal box would otherwise
            // block PerformClick.
            Timer odpowiedz = new Timer { Interval = 50 };
            odpowiedz.Tick += (s, e) =>
            {
                Form m = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Visible && o.GetType().Name == "MessageBoxForm");
                if (m != null) { tytuly.Add(m.Text); m.DialogResult = DialogResult.OK; }
            };
            Func<Exception> blad = GdyOkno<FrmPozWZDM>(f =>
            {
                Control indeks = f.Controls.Find("tbxIndeks", true).Single();
                indeks.Text = "KSI";
                // OnLeave is protected, so it is reached by reflection to act as leaving the index
                // field after typing KSI.
                typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(indeks, new object[] { EventArgs.Empty });
                ((Infra.Formy.InfraNumericEdit)f.Controls.Find("tbxIlosc", true).Single()).Value = 1m;
                // The timer starts just before OK, the only step expected to raise a message.
                odpowiedz.Start();
                ((Button)f.Controls.Find("btnOk", true).Single()).PerformClick();
                // Read after the message is closed. The KSI card in warehouse 1 holds 10 + 0 - 10
                // = 0, so a quantity of 1 is above the stock.
                stan = (decimal)((Infra.Formy.InfraNumericEdit)f.Controls.Find("tbxStanMagaz", true).Single()).Value;
            });
            // The using block disposes the timer once the window has closed.
            using (odpowiedz)
            using (FrmPozWZDM okno = new FrmPozWZDM(new CntrlTT(Naglowek(), null, 2024, 3, upr) { syzak = 1, syMag = 1 }, false))
                okno.ShowDialog();
            Assert.Null(blad());
            // Exactly one message must have appeared, titled "Błąd".
            Assert.Equal(new[] { "Błąd" }, tytuly);
            Assert.Equal(0m, stan);
        }
    }
}
