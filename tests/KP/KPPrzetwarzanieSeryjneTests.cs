/*
 * Tests serial processing of employee documents: listing and accepting contract documents,
 * choosing templates, and printing contracts in series into a SQLite documents database. Seed
 * helpers write people, contract history and document rows. ObslugaOkien opens a menu function by
 * reflection and answers its windows one by one from a timer, each handler returning true once it
 * has dealt with its window. BazaDokumentow creates a per-test documents database and the 10ConStr
 * parameter pointing at it, and UsunBaze removes its files afterwards in finally blocks.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Formy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Kadry.KPDOKPRAC;
using Infra.KP.PrzetwarzanieSeryjne.Logika;
using Infra.KP.PrzetwarzanieSeryjne.Model;
using Infra.KP.PrzetwarzanieSeryjne.Widok;
using Infra.Tests.Bazy;
using Infra.Tests.SyvaTia;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Przetwarzanie seryjne dokumentów do umów: Jan Kowalski (7) i Anna Nowak (8) mają umowy o pracę U1 (UP, system S1)
    /// zawarte w styczniu 2024 w komórce K01; Piotr Zieliński (9) umowę zlecenie Z1. Zestaw dokumentów do umowy UP/S1
    /// podaje wzór UMOWA1 dla typu U.
    /// </summary>
    public class KPPrzetwarzanieSeryjneTests : KPBaza
    {
        /// <summary>
        /// The two strings are handed to KPBaza for every test of the class.
        /// </summary>
        public KPPrzetwarzanieSeryjneTests() : base("KP-DOK-WYD", "KP-DOK-WYD-EDYCJA")
        {
            Umowa(7, "Kowalski", "Jan", '1', "U1", "UP", new DateTime(2024, 1, 2));
            Umowa(8, "Nowak", "Anna", '1', "U1", "UP", new DateTime(2024, 1, 15));
            Umowa(9, "Zieliński", "Piotr", '2', "Z1", "UZ", new DateTime(2024, 1, 10));
            // This document set gives template UMOWA1 to contracts of type 1, code UP and pay
            // system S1. The two UP contracts match it and the UZ contract does not.
            baza.PolBezW("insert into KPZDokU(TypUmowy, KodUmowy, SysWynagr, SymbolDok, TypDok) values ('1', 'UP', 'S1', 'UMOWA1', 'U')");
        }

        private void Umowa(int nrEwid, string nazwisko, string imie, char typ, string nrUmowy, string kod, DateTime data)
        {
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Nazwisko, Imie1, Imie2, Plec) values (@0, @1, @2, @3, '', 'M')",
                XKPConst.SymbolXNagObEw, DbType.AnsiString, 3, nrEwid, DbType.Int32, 4,
                nazwisko, DbType.AnsiString, nazwisko.Length, imie, DbType.AnsiString, imie.Length);
            // Each contract is a single history row with change type U, pay system S1 and unit
            // K01.
            baza.PolBezW("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, KodUmowy, SysWynagr, Komorka, Etat) values (@0, @1, @2, @3, 'U', @4, 'S1', 'K01', '001/001')",
                nrEwid, DbType.Int32, 4, typ.ToString(), DbType.AnsiString, 1, nrUmowy, DbType.AnsiString, nrUmowy.Length,
                data, DbType.DateTime, 4, kod, DbType.AnsiString, kod.Length);
        }

        private void Dokument(string nazwa, int nrEwid, DateTime data, bool zaakceptowany)
        {
            // The zaakceptowany flag is stored in BlokadaEdycji, the column that acceptance sets.
            baza.PolBezW("insert into KPDokPrac(TypDok, SymbolDok, NazwaDok, TypUmowy, NrEwid, NrUmowy, Rok, DataDokumentu, BlokadaEdycji) values ('U', 'UMOWA1', @0, '1', @1, 'U1', 2024, @2, @3)",
                nazwa, DbType.AnsiString, nazwa.Length, nrEwid, DbType.Int32, 4, data, DbType.DateTime, 4, zaakceptowany, DbType.Boolean, 1);
        }

        /// <summary>
        /// Okna pokazywane po kolei przez funkcję menu: każde widoczne okno dostaje swoją obsługę. Błąd obsługi albo minuta
        /// bez przejścia wszystkich kroków kończy funkcję: jej okna są zamykane, od ostatnio otwartego.
        /// </summary>
        private void ObslugaOkien(Type klasa, string metoda, params Func<Form, bool>[] obsluga)
        {
            // krok is the index of the handler waiting for its window. It equals the handler count
            // once all have run or the run was aborted.
            int krok = 0;
            Exception blad = null;
            Form ostatnie = null;
            DateTime koniec = DateTime.Now.AddMinutes(1);
            // Aborting sets krok to the end so no handler runs again, then closes forms newest
            // first so dialogs close before the windows that opened them.
            Action przerwij = () =>
            {
                krok = obsluga.Length;
                foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList())
                    f.Close();
            };
            Timer zegar = new Timer { Interval = 100 };
            zegar.Tick += (s, e) =>
            {
                // The one-minute limit is checked only while handlers remain; on expiry the error
                // lists the messages gathered so far.
                if (krok < obsluga.Length && DateTime.Now > koniec)
                {
                    blad = new TimeoutException("Krok " + krok + " nie nastąpił; komunikaty: " + string.Join(" | ", komunikaty));
                    przerwij();
                }
                // The window the previous handler took is skipped, so the next handler cannot take
                // the same form again. A copy of OpenForms is iterated because handlers open and
                // close forms.
                foreach (Form okno in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f != ostatnie).ToList())
                {
                    if (krok >= obsluga.Length)
                        return;
                    try
                    {
                        // A handler returns false for a window that is not its own. Only true
                        // moves on to the next handler, and an exception aborts the whole
                        // function.
                        if (obsluga[krok](okno))
                        {
                            ostatnie = okno;
                            krok++;
                        }
                    }
                    catch (Exception ex) { blad = ex; przerwij(); }
                }
            };
            zegar.Start();
            object uchwyt = klasa.GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
            // Control returns only when the function's windows have closed; the timer handlers run
            // meanwhile from those windows' message loops.
            klasa.GetMethod(metoda, new Type[0]).Invoke(uchwyt, new object[0]);
            zegar.Dispose();
            Assert.Null(blad);
            // Both checks are needed: an aborted run also leaves krok at the end, but sets blad
            // too.
            Assert.Equal(obsluga.Length, krok);
        }

        private static string[] Wiersze(Form okno, string siatka, params string[] kolumny)
        {
            InfraFlexGrid grid = (InfraFlexGrid)okno.Controls.Find(siatka, true).Single();
            // Fixed header rows are skipped. Each data row becomes its named column values joined
            // with |, with nulls as empty text.
            return Enumerable.Range(grid.Rows.Fixed, grid.Rows.Count - grid.Rows.Fixed)
                .Select(r => string.Join("|", kolumny.Select(k => Convert.ToString(grid[r, k])))).ToArray();
        }

        [Fact]
        public void DokumentyUmowy_WydrukTylkoDlaDrukowanych()
        {
            Dokument("DRUKOWANY", 7, new DateTime(2024, 2, 1), false);
            Dokument("NIEDRUKOWANY", 7, new DateTime(2024, 2, 2), false);
            // Only DRUKOWANY gets a first-print date, which the Wydruk flag is expected to
            // reflect.
            baza.PolBezW("update KPDokPrac set Data1Druk = @0 where NazwaDok = 'DRUKOWANY'", new DateTime(2024, 2, 1), DbType.DateTime, 8);

            DataSet ds = KPDokPrac.DajWszystkoFrmKPDOKPRACNrEwidTypUmowyNrUmowy(new DataSet(), 7, "1", "U1");

            Assert.Equal(new[] { "DRUKOWANY|1", "NIEDRUKOWANY|0" },
                ds.Tables["KPDokPrac"].Rows.Cast<DataRow>().Select(r => r["NazwaDok"] + "|" + Convert.ToInt32(r["Wydruk"])).ToArray());
        }

        [Fact]
        public void AkceptacjaSeryjna_ZMenu_AkceptujeZaznaczoneDokumentyKomorkiIOkresu()
        {
            Dokument("UM_2024_0000000001", 7, new DateTime(2024, 1, 2), false);
            Dokument("UM_2024_0000000002", 8, new DateTime(2024, 1, 15), false);
            // Dated 1 March, this document lies outside the January period and is not listed.
            Dokument("UM_2024_0000000003", 8, new DateTime(2024, 3, 1), false);
            string[] przed = null, po = null;
            ObslugaOkien(typeof(CntrlAkceptacjaDokumentow), "PokazAkceptacjeSeryjna",
                okno =>
                {
                    // Parametry: okres firmy 2024 proponuje styczeń; komórka K01.
                    if (!(okno is FrmAkceptacjaParametry)) return false;
                    okno.Controls.Find("cmbKomorka", true).Single().Text = "K01";
                    ((Button)okno.Controls.Find("btnOK", true).Single()).PerformClick();
                    return true;
                },
                okno =>
                {
                    if (!(okno is FrmAkceptacjaDokumentow)) return false;
                    przed = Wiersze(okno, "gridDokumenty", "NazwaDok", "XKOPNazwisko");
                    InfraFlexGrid grid = (InfraFlexGrid)okno.Controls.Find("gridDokumenty", true).Single();
                    DataRowView pierwszy = (DataRowView)((BindingSource)grid.DataSource)[0];
                    // Setting BlokadaEdycji on the bound row marks the first document for
                    // acceptance.
                    pierwszy["BlokadaEdycji"] = true;
                    ((Button)okno.Controls.Find("btnZaakceptuj", true).Single()).PerformClick();
                    // The grid is read again after acceptance; the accepted document has dropped
                    // out of the list.
                    po = Wiersze(okno, "gridDokumenty", "NazwaDok");
                    okno.Close();
                    return true;
                });
            Assert.Equal(new[] { "UM_2024_0000000001|Kowalski", "UM_2024_0000000002|Nowak" }, przed);
            Assert.Equal(new[] { "UM_2024_0000000002" }, po);
            DataTable dt = baza.PolDajDT_DA("select NazwaDok, BlokadaEdycji, OperAkcept from KPDokPrac order by NazwaDok");
            // Rows are ordered by name, so row 0 is the accepted document, and its operator is
            // expected to be JAN.
            Assert.Equal("True|JAN", dt.Rows[0]["BlokadaEdycji"] + "|" + dt.Rows[0]["OperAkcept"]);
            Assert.Equal(false, Convert.ToBoolean(dt.Rows[1]["BlokadaEdycji"]));
        }

        /// <summary>
        /// Baza dokumentów (SyvaTia) o tej nazwie i parametr 10ConStr, który ją wskazuje, jak go zapisuje okno "Parametry InfraDok".
        /// </summary>
        private SqliteDostepBd BazaDokumentow(string nazwa)
        {
            // The repository schema script gives the database the tables the template code uses,
            // among them Wzorce, Typy and Kategorie.
            SqliteDostepBd dokumenty = new SqliteDostepBd(SqliteDostepBd.PlikBazy(nazwa));
            dokumenty.WykonajSkrypt(Path.Combine(BazaTestowa.Repo, "020_SyvaTia/schema.sql"));
            // Initial Catalog carries the same name PlikBazy turned into the file path, so the
            // parameter and the SQLite file refer to one database.
            string polaczenie = "Provider=SQLOLEDB.1;Password=x;Persist Security Info=True;User ID=sa;Initial Catalog=" + nazwa + ";Data Source=dbserver.example";
            baza.PolBezW("insert into XParGlob(OkresO, SyParam, Typ, NaParam, SyGrupy, NaGrupy, TekstParam, Aktywna) values (1, '10ConStr', 'C', 'Baza danych systemu InfraDok', '600IDK', 'InfraDOK', @0, 1)",
                polaczenie, DbType.AnsiString, polaczenie.Length);
            return dokumenty;
        }

        private static void UsunBaze(SqliteDostepBd dokumenty, string nazwa)
        {
            // The connection is disposed first so the files are no longer held open. The -wal and
            // -shm names are SQLite's write-ahead log side files, and File.Delete does not fail
            // when one is absent.
            dokumenty.Dispose();
            foreach (string plik in new[] { "", "-wal", "-shm" })
                File.Delete(SqliteDostepBd.PlikBazy(nazwa) + plik);
        }

        /// <summary>
        /// Wzory dokumentów okna wydruku seryjnego są w bazie dokumentów wskazanej parametrem globalnym 10ConStr: bez niego
        /// okno nie wczytuje się ("Brak parametru 10ConStr ..."); z nim okno otwiera się z wzorami swojej kategorii i typu z tej bazy.
        /// </summary>
        [Theory]
        [InlineData(typeof(CntrlPrzetwarzanieSeryjneUmowy), "PokazWydrukSeryjnyUmowyOPrace", "NKPDOK", "U")]
        [InlineData(typeof(CntrlPrzetwarzanieSeryjneUmowy), "PokazWydrukSeryjnyCywilnoprawne", "NKCDOK", "UC")]
        [InlineData(typeof(CntrlPrzetwarzanieSeryjneUmowyStaz), "PokazWydrukSeryjnyStaz", "NKPDOK", "S")]
        public void WydrukSeryjny_ZMenu_BezBazyDokumentowOdmawia_ZNiaOtwieraWzorZBazy(Type klasa, string metoda, string kategoria, string typ)
        {
            Exception blad = null;
            // Mono podaje wyjątek z Load przez Application.ThreadException i zostawia okno otwarte: zamyka je obsługa.
            System.Threading.ThreadExceptionEventHandler obsluga = (s, e) =>
            {
                // Only the first exception is kept. Closes are posted with BeginInvoke so forms
                // are not closed from inside the exception dispatch.
                blad = blad ?? e.Exception;
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Namespace == typeof(FrmWyborDokumentowDrukStaz).Namespace).ToList())
                    f.BeginInvoke(new Action(f.Close));
            };
            Application.ThreadException += obsluga;
            // A fresh name per run keeps each case on its own database file.
            string nazwa = "DOK" + Guid.NewGuid().ToString("N");
            string[] wzoryWOknie = null;
            SqliteDostepBd dokumenty = null;
            try
            {
                object uchwyt = klasa.GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
                try { klasa.GetMethod(metoda, new Type[0]).Invoke(uchwyt, new object[0]); }
                catch (System.Reflection.TargetInvocationException ex) { blad = blad ?? ex.InnerException; }
                Assert.IsType<Infra.Typy.Wyjatki.BrakParametruException>(blad);
                Assert.Equal("Brak parametru 10ConStr definiującego połączenie z bazą dokumentów.", blad.Message);

                // The error from the first call is cleared so the second run is judged on its own.
                blad = null;
                dokumenty = BazaDokumentow(nazwa);
                // One template is stored under the case's category and type, so the window should
                // offer exactly WZOR1.
                dokumenty.PolBezW("insert into Wzorce(kategoria, typ, symbol, opis) values (@0, @1, 'WZOR1', 'Wzór')",
                    kategoria, DbType.AnsiString, kategoria.Length, typ, DbType.AnsiString, typ.Length);
                // Record.Exception keeps a failure of ObslugaOkien so it is checked after the
                // error captured by the handler.
                Exception wObsludze = Record.Exception(() => ObslugaOkien(klasa, metoda, okno =>
                {
                    ComboBox wzory = (ComboBox)okno.Controls.Find("cmbWzorDok", true).SingleOrDefault();
                    // A window without the template combo is not the print window; returning false
                    // lets a later tick try again.
                    if (wzory == null) return false;
                    wzoryWOknie = wzory.Items.Cast<object>().Select(wzory.GetItemText).ToArray();
                    // Okno dialogowe zamyka jego wynik: Close() na Mono sprawdza pola i okna wydruku stażu nie zamyka.
                    okno.DialogResult = DialogResult.Cancel;
                    return true;
                }));
                Assert.Null(blad);
                Assert.Null(wObsludze);
                Assert.Equal(new[] { "WZOR1" }, wzoryWOknie);
                Assert.Empty(komunikaty);
            }
            finally
            {
                // ThreadException is a static event, so the handler is removed before other tests
                // run.
                Application.ThreadException -= obsluga;
                if (dokumenty != null)
                    UsunBaze(dokumenty, nazwa);
            }
        }

        /// <summary>
        /// "..." przy wzorze dokumentu w oknie wydruku seryjnego: w oknie wzorców kategorii i typu umowy o pracę (NKPDOK/U)
        /// użytkownik dodaje wzorzec i go wybiera. Wzorzec jest zapisany pod kategorią i typem, które dodanie rejestruje w bazie
        /// dokumentów (baza zakładana przez program wiąże wzorce z typami, a typy z kategoriami), i staje się wzorem okna.
        /// </summary>
        [Fact]
        public void WydrukSeryjny_ZMenu_WzorzecDodanyWOknieWzorcowZapisanyPodKategoriaITypem()
        {
            global::SyvaTia.Wzorce.BezPrawaDoEdycji = false;
            string nazwa = "DOK" + Guid.NewGuid().ToString("N"), wzorWOknie = null;
            SqliteDostepBd dokumenty = BazaDokumentow(nazwa);
            try
            {
                ObslugaOkien(typeof(CntrlPrzetwarzanieSeryjneUmowy), "PokazWydrukSeryjnyUmowyOPrace",
                    okno =>
                    {
                        if (!(okno is FrmPrzetwarzanieSeryjneUmowy)) return false;
                        // The button inside the template combo is the "..." button. Its click is
                        // posted so this tick returns before the template window opens.
                        okno.BeginInvoke(new Action(okno.Controls.Find("cmbWzorDok", true).Single().Controls.OfType<Button>().Single().PerformClick));
                        return true;
                    },
                    okno => okno is global::SyvaTia.WzorceFrm && okno.BeginInvoke(new Action(() => Infra.Tests.SyvaTia.BazaDokumentow.Kliknij(okno, "Dodaj"))) != null,
                    okno =>
                    {
                        if (!(okno is global::SyvaTia.WzorceFrmDM)) return false;
                        TextBox[] pola = Infra.Tests.SyvaTia.BazaDokumentow.Pola(okno);
                        // The first two text boxes take the symbol and description of the new
                        // template.
                        pola[0].Text = "UMOWA2";
                        pola[1].Text = "Umowa na okres próbny";
                        Infra.Tests.SyvaTia.BazaDokumentow.Kliknij(okno, "OK");
                        return true;
                    },
                    okno => okno is global::SyvaTia.WzorceFrm && okno.BeginInvoke(new Action(() => Infra.Tests.SyvaTia.BazaDokumentow.Kliknij(okno, "Wybierz"))) != null,
                    okno =>
                    {
                        // The print window is taken only once no template list remains open, so
                        // the combo already shows the chosen template.
                        if (!(okno is FrmPrzetwarzanieSeryjneUmowy) || Application.OpenForms.OfType<global::SyvaTia.WzorceFrm>().Any()) return false;
                        wzorWOknie = okno.Controls.Find("cmbWzorDok", true).Single().Text;
                        okno.Close();
                        return true;
                    });
                Assert.Empty(komunikaty);
                Assert.Equal("UMOWA2", wzorWOknie);
                // The inner joins return a row only if the type and category rows exist as well as
                // the template.
                Assert.Equal("NKPDOK|U|UMOWA2", dokumenty.PolDajStr("select k.kategoria || '|' || t.typ || '|' || w.symbol from Wzorce w"
                    + " join Typy t on t.kategoria = w.kategoria and t.typ = w.typ join Kategorie k on k.kategoria = t.kategoria"));
            }
            finally
            {
                UsunBaze(dokumenty, nazwa);
            }
        }

        /// <summary>Okna wyboru drukarki, które powstały poza wątkiem okien programu (AnulujWyborDrukarki).</summary>
        private int wyboryDrukarkiPozaWatkiemOkien;

        /// <summary>
        /// Cancel w oknie wyboru drukarki dokumentu; liczy okna spoza wątku okien programu (okno innego wątku zmienia
        /// Application.OpenForms, gdy ten wątek je przegląda: "Collection was modified").
        /// </summary>
        private bool AnulujWyborDrukarki(Form okno)
        {
            // Any window with a Cancel button counts as the printer choice; otherwise the step
            // waits for a later tick.
            if (Przycisk(okno, "Cancel") == null)
                return false;
            // InvokeRequired is true for a window created on another thread, and the count is
            // expected to stay zero.
            wyboryDrukarkiPozaWatkiemOkien += okno.InvokeRequired ? 1 : 0;
            return okno.BeginInvoke(new Action(Przycisk(okno, "Cancel").PerformClick)) != null;
        }

        /// <summary>Przycisk o tym napisie w oknie (np. okna drukarki Mono, które nie nadaje przyciskom nazw).</summary>
        private static Button Przycisk(Control okno, string napis)
        {
            // Direct child buttons come first, then each child's subtree, depth first. The first
            // button with exactly this text wins, or null if none.
            return okno.Controls.OfType<Button>().Concat(okno.Controls.Cast<Control>().Select(c => Przycisk(c, napis))).FirstOrDefault(b => b != null && b.Text == napis);
        }

        /// <summary>
        /// Baza dokumentów w parametrze 10ConStr: wzór UMOWA1 umowy o pracę.
        /// Wydruk seryjny z menu: okres styczeń, dziennik UM; lista osób do druku podaje Kowalskiego i Nowak; drukarki
        /// (tej maszynie brak drukarek) użytkownik nie wybiera, więc każdy dokument, wypełniony danymi osoby z wzoru bazy
        /// dokumentów, zostaje zapisany w bazie dokumentów i w dokumentach pracownika (KPDokPrac) bez wydruku.
        /// </summary>
        [Fact]
        public void WydrukSeryjny_ZMenu_ZBazaDokumentow_DokumentyDwochOsob()
        {
            string nazwa = "DOK" + Guid.NewGuid().ToString("N"), wzor = Path.Combine(Path.GetTempPath(), nazwa + ".docx");
            // The template is a .docx in the temp folder with a bookmark XOSOBNAZIM; the generated
            // document is later expected to contain the person's name.
            WzorzecWord.Zapisz(wzor, "<w:p><w:r><w:t xml:space=\"preserve\">Umowa o pracę z: </w:t></w:r>" + WzorzecWord.Zakladka(1, "XOSOBNAZIM", "x") + "</w:p>");
            SqliteDostepBd dokumenty = BazaDokumentow(nazwa);
            try
            {
                byte[] plik = File.ReadAllBytes(wzor);
                dokumenty.PolBezW("insert into Wzorce(kategoria, typ, symbol, opis, dokument) values ('NKPDOK', 'U', 'UMOWA1', 'Umowa o pracę', @0)", plik, DbType.Binary, plik.Length);
                // Contract start rows and company data are inserted before the menu function reads
                // them.
                baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, DataUmowyOd) values ('1', 7, 'U1', 'P', '2024-01-02'), ('1', 8, 'U1', 'P', '2024-01-15')");
                baza.PolBezW("insert into XFirmaCechy(OkresO, SySlow, SyPodm, SyKraj, NaSkrFirmy, NaFirmy1, Aktywny) values (1, 'XFC', 'F1', 'PL', 'ALFA', 'Alfa sp. z o.o.', 1)");
                string wzorWOknie = null;
                string[] osoby = null;
                ObslugaOkien(typeof(CntrlPrzetwarzanieSeryjneUmowy), "PokazWydrukSeryjnyUmowyOPrace",
                    okno =>
                    {
                        if (!(okno is FrmPrzetwarzanieSeryjneUmowy)) return false;
                        wzorWOknie = okno.Controls.Find("cmbWzorDok", true).Single().Text;
                        // Wartości wpisane w polach przechodzą do parametrów wydruku, jak przy wyjściu z pola.
                        Control okresDo = okno.Controls.Find("ideOkresDo", true).Single(), dziennik = okno.Controls.Find("txtSymbolDziennika", true).Single();
                        ((InfraDateEdit)okresDo).Value = new DateTime(2024, 1, 31);
                        dziennik.Text = "UM";
                        foreach (Binding b in okresDo.DataBindings.Cast<Binding>().Concat(dziennik.DataBindings.Cast<Binding>()))
                            b.WriteValue();
                        okno.BeginInvoke(new Action(((Button)okno.Controls.Find("btnDrukuj", true).Single()).PerformClick));
                        return true;
                    },
                    okno =>
                    {
                        // This window is matched by its type name rather than by a type check.
                        if (okno.GetType().Name != "FrmWyborDokumentowDrukUmowy") return false;
                        osoby = Wiersze(okno, "gridDokumenty", "NrEwid", "NazwiskoImie");
                        okno.BeginInvoke(new Action(Przycisk(okno, "Drukuj").PerformClick));
                        return true;
                    },
                    // Okno drukarki wydruku seryjnego (OK bez drukarki), potem okno wyboru drukarki przy każdym dokumencie: Cancel.
                    okno => Przycisk(okno, "OK") != null && Przycisk(okno, "Cancel") != null && okno.BeginInvoke(new Action(Przycisk(okno, "OK").PerformClick)) != null,
                    AnulujWyborDrukarki,
                    AnulujWyborDrukarki,
                    okno =>
                    {
                        // The main window is closed only once the progress window has gone, after
                        // both documents are done.
                        if (!(okno is FrmPrzetwarzanieSeryjneUmowy) || Application.OpenForms.OfType<FrmDrukowanieDokumentowPostep>().Any()) return false;
                        okno.Close();
                        return true;
                    });

                Assert.Equal("UMOWA1", wzorWOknie);
                // Person 9, with the UZ contract, is not listed.
                Assert.Equal(new[] { "7|Kowalski Jan", "8|Nowak Anna" }, osoby);
                Assert.Empty(komunikaty);
                Assert.Equal(0, wyboryDrukarkiPozaWatkiemOkien);
                // Each name is journal UM, year 2024 and a running number padded to ten digits: 1
                // for Kowalski, 2 for Nowak.
                Assert.Equal(new[] { "7|UM_2024_0000000001", "8|UM_2024_0000000002" },
                    baza.PolDajDT_DA("select NrEwid, NazwaDok from KPDokPrac order by NazwaDok").Rows.Cast<DataRow>().Select(r => r["NrEwid"] + "|" + r["NazwaDok"]));
                // The stored document is read back from the documents database by category, type
                // and name.
                Assert.Contains("Nowak Anna", WzorzecWord.DocumentXml(global::SyvaTia.Dokumenty.DajDokument("NKPDOK", "U", "UM_2024_0000000002")));
            }
            finally
            {
                UsunBaze(dokumenty, nazwa);
                // Files generated in the temp folder are matched by the name pattern and deleted
                // along with the template.
                foreach (string plik in Directory.GetFiles(Path.GetTempPath(), "UM_2024_000000000*").Concat(new[] { wzor }))
                    File.Delete(plik);
            }
        }

        [Fact]
        public void NoweDokumenty_ZmianyUmowBezDokumentu_ZeWzoremZZestawu()
        {
            Dokument("UM_2024_0000000001", 7, new DateTime(2024, 1, 2), false);
            CntrlPrzetwarzanieSeryjne cntrl = new CntrlPrzetwarzanieSeryjne(upr);
            // The period 1–31 January covers both UP contracts, signed on 2 and 15 January.
            var parametry = new ParametryWydrukuUmowy { TypUmowy = TypUmowyEnum.OPrace, TypDokumentu = TypZmianyHistoriaPracyEnum.UmowaOPrace, OkresOd = new DateTime(2024, 1, 1), OkresDo = new DateTime(2024, 1, 31) };
            // Umowa Kowalskiego ma już dokument, zostaje umowa Nowak z wzorem z zestawu dokumentów.
            Assert.Equal(new[] { "8|U1|UMOWA1" }, cntrl.DajNoweDokumentyUmowyDoDruku(parametry).KPKHP.Select(r => r.NrEwid + "|" + r.NrUmowy + "|" + r.KPZDokUSymbolDok));
            // "Wszystkie cywilnoprawne" zbiera zlecenia, umowy o dzieło i inne.
            parametry.TypUmowy = TypUmowyEnum.Cywilnoprawne;
            // Person 9's contract code has no entry in the document set, so its symbol is empty.
            Assert.Equal(new[] { "9|Z1|" }, cntrl.DajNoweDokumentyUmowyDoDruku(parametry).KPKHP.Select(r => r.NrEwid + "|" + r.NrUmowy + "|" + r.KPZDokUSymbolDok));
        }
    }
}
