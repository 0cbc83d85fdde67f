/*
 * Tests two data transfers. TransferDluznikow copies WITD debtors into the contractor dictionary
 * named by 110SySlow_. During it, a timer answers the FrmPoprawDluznika windows raised for long
 * names, accepting the first and cancelling the second, and a GdyOkno hook accepts the town
 * preselected in FrmMiejscowoscPoczta. Transfer reads debtors, decisions and payments from a
 * second SQLite database whose name is typed into FrmTextInputForm. The test then checks that they
 * arrive in the module tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Mandaty.TransferDanych;
using Infra.Tests.Bazy;
using Xunit;

namespace Infra.Tests.Mandaty
{
    /// <summary>
    /// Jednorazowy import dłużników WITD do słownika kontrahentów (CntrlTransferDanych.TransferDluznikow): nazwy dłuższe
    /// niż 35 znaków poprawia użytkownik w FrmPoprawDluznika, miejscowość poczty o kilku miastach tej nazwy wybiera w
    /// FrmMiejscowoscPoczta; dłużnik, którego poprawkę anulowano, nie trafia do słownika. Import z bazy starej
    /// (CntrlTransferDanych.Transfer): baza mandatów wskazana w oknie, na serwerze druga baza z tabelami, które czytają te
    /// same klasy co z bazy modułu (schematy 014 i 022; tu baza zastępcza o tej nazwie).
    /// </summary>
    public class TransferDanychTests : MandatyBaza
    {
        /// <summary>
        /// Longer than 35 characters, so every debtor name built from it triggers the name
        /// correction window.
        /// </summary>
        private const string Dluga = "Przedsiębiorstwo Handlowo-Usługowe Transport Ciężarowy Spółka";

        public TransferDanychTests()
        {
            // The parameter names the KTH dictionary set up next; its value is padded with a
            // space.
            baza.PolBezW("insert into MDTParGlob(SyParam, Typ, NaParam, TekstParam, Aktywna) values ('110SySlow_', 'T', '110SySlow_', 'KTH ', 1)");
            // Dictionary header for KTH with 6-character symbols, matching the six-digit
            // contractor symbols expected below.
            baza.PolBezW("insert into XNagObEw(SySlow, Kategoria, CechaKat, LpPrezentacji, NzSlow, KlasaDanych, NzKlasyDanych, TypSymb, DlSymbInst, DlSymbUzyt, CzySymbWgStrukt, KonstrukcjaWykazu, Opis, ZakresOd, ZakresDo, NrAuto, PodzOkresy, Tabela, SymbolModulu, Akceptacja, UdostepnioneFK, OperA, DataCzasA, Obraz, Oper, DataCzas)"
                + " values ('KTH', 'K', 'S', 1, 'Kontrahenci', '', '', 'N', 6, 6, 0, 'T', '', '1', '999999', 0, 0, '', 'MDT', 1, 0, 'JAN', '2024-01-01', '', 'JAN', '2024-01-01')");
            // Two towns named NOWA WIEŚ, numbers 21 and 22, make the town choice window appear for
            // debtor 1.
            baza.PolBezW("insert into XSlMiast(NrMiasta, NMiasta, MiastoWies, SyKraj) values (21, 'NOWA WIEŚ', 'M', 'PL')");
            baza.PolBezW("insert into XSlMiast(NrMiasta, NMiasta, MiastoWies, SyKraj) values (22, 'NOWA WIEŚ', 'M', 'PL')");
            // Debtor 1 is domestic, points to town 22 and has NIP 123-456-78-90, which is expected
            // back as PL1234567890 with legal form F.
            Dluznik(1, "KOWALSKI JAN", "Jan", "Kowalski", "", "NOWA WIEŚ", 22, "123-456-78-90", "0");
            Dluznik(2, Dluga + " Akcyjna", Dluga, "Akcyjna", "", "ZAGRANICA", null, "DE-123", "1");
            // Debtor 3 has no NIP. Its correction window is the one that gets cancelled, so it is
            // not imported.
            Dluznik(3, Dluga + " Jawna", Dluga, "Jawna", "", "ZAGRANICA", null, "", "1");
        }

        private void Dluznik(int symbol, string nzSkr, string nz1, string nz2, string nz3, string poczta, int? nrMiasta, string nip, string rodzPlat)
        {
            // A null town number is written as DBNull. Parameter sizes come from the string
            // lengths, with the NIP size kept at 1 or more.
            baza.PolBezW("insert into MDTDluznicyWITD(Symbol, NzSkr, Nz1, Nz2, Nz3, Poczta, NrMiasta, NIP, RodzPlat, Kod, Ulica, NrDomu, NrLokalu, Regon, Oper) " +
                "values (@0, @1, @2, @3, @4, @5, @6, @7, @8, '30-001', 'Długa', '1', '', '', 'JAN')",
                symbol, DbType.Int32, 4, nzSkr, DbType.AnsiString, nzSkr.Length, nz1, DbType.AnsiString, nz1.Length, nz2, DbType.AnsiString, nz2.Length,
                nz3, DbType.AnsiString, 1, poczta, DbType.AnsiString, poczta.Length, nrMiasta ?? (object)DBNull.Value, DbType.Int16, 2,
                nip, DbType.AnsiString, Math.Max(1, nip.Length), rodzPlat, DbType.AnsiString, 1);
        }

        [Fact]
        public void TransferDluznikow_KontrahenciZPoprawionymiNazwamiIMiastem()
        {
            // Set by the town window hook: how many towns the combo lists and which one is
            // preselected.
            int wMiastach = 0, wybrane = 0;
            var bladMiasta = GdyOkno<FrmMiejscowoscPoczta>(okno =>
            {
                wMiastach = okno.cmbMiasta.Items.Count;
                // SelectedValue is read before accepting, so the test sees the window's own
                // preselection.
                wybrane = okno.cmbMiasta.SelectedValue;
                ((Button)okno.AcceptButton).PerformClick();
            });
            // Pierwszą poprawkę nazw (dłużnik 2) użytkownik przyjmuje, drugą (dłużnik 3) anuluje.
            var propozycje = new List<string>();
            // Counts correction windows: the first one gets OK and any later one gets Cancel.
            int okna = 0;
            Timer zegar = new Timer { Interval = 50 };
            // Remembers the last window answered, so a window that is still visible on the next
            // tick is not answered twice.
            Form ostatnie = null;
            zegar.Tick += (s, e) =>
            {
                FrmPoprawDluznika okno = Application.OpenForms.OfType<FrmPoprawDluznika>().FirstOrDefault(f => f.Visible && f != ostatnie);
                if (okno == null)
                    return;
                ostatnie = okno;
                // Records the proposed first line, second line and short name, joined with "|".
                propozycje.Add(okno.txtNz1FK.Text + "|" + okno.txtNz2FK.Text + "|" + okno.txtNzSFK.Text);
                // Setting DialogResult on a modal form closes it, which hands control back to
                // TransferDluznikow.
                okno.DialogResult = ++okna == 1 ? DialogResult.OK : DialogResult.Cancel;
            };
            zegar.Start();
            try
            {
                // The first argument is null. The correction and town windows appear while this
                // call runs.
                new CntrlTransferDanych().TransferDluznikow(null, upr);
            }
            finally
            {
                // Disposing in finally stops the timer even if the transfer throws.
                zegar.Dispose();
            }
            Assert.Null(bladMiasta());
            // Exactly two correction windows appear, for debtors 2 and 3; debtor 1's name is short
            // enough.
            Assert.Equal(2, okna);

            // Miasto poczty: dwa o tej nazwie, wskazane to spod numeru dłużnika.
            Assert.Equal(2, wMiastach);
            // 22 is the town number stored with debtor 1, not the first town of that name.
            Assert.Equal(22, wybrane);
            DataTable kth = baza.PolDajDT_DA("select SyKth, SyKraj, NaSkrKth, NaKth1, NaKth2, NaKth3, IdPocztaMiejsc, NIPUE, SyFormyPraw from XSlKth where SySlow = 'KTH' order by SyKth");
            // Only two contractors exist, because debtor 3's correction was cancelled. Their
            // symbols are zero-padded to six digits.
            Assert.Equal(new[] { "000001", "000002" }, kth.Rows.Cast<DataRow>().Select(r => r["SyKth"].ToString()).ToArray());
            Assert.Equal("PL", kth.Rows[0]["SyKraj"]);
            Assert.Equal(22, Convert.ToInt32(kth.Rows[0]["IdPocztaMiejsc"]));
            Assert.Equal("PL1234567890", kth.Rows[0]["NIPUE"]);
            Assert.Equal("F", kth.Rows[0]["SyFormyPraw"]);

            // Nazwy ponad 35 znaków: po słowach na linie do 35 znaków, skrót to 35 pierwszych znaków.
            Assert.Equal("Przedsiębiorstwo Handlowo-Usługowe|Transport Ciężarowy Spółka Akcyjna|" + (Dluga + " Akcyjna").Substring(0, 35), propozycje[0]);
            // For debtor 2, NIP DE-123 ends up as DEDE123 with country DE, and the accepted
            // proposal split the name into two lines at a word boundary.
            Assert.Equal("DE", kth.Rows[1]["SyKraj"]);
            Assert.Equal("Przedsiębiorstwo Handlowo-Usługowe", kth.Rows[1]["NaKth1"]);
            Assert.Equal("Transport Ciężarowy Spółka Akcyjna", kth.Rows[1]["NaKth2"]);
            Assert.Equal("DEDE123", kth.Rows[1]["NIPUE"]);
            Assert.Equal("P", kth.Rows[1]["SyFormyPraw"]);
        }

        [Fact]
        public void Transfer_DwieDecyzjeZWplatamiZBazyWskazanejWOknie()
        {
            // A GUID in the name keeps separate runs from sharing a database file.
            string nazwa = "MANDATY" + Guid.NewGuid().ToString("N");
            try
            {
                // The old database is a separate file built from the Wydruki, GarmeTor and module
                // schemas. It is closed before the transfer opens it.
                using (SqliteDostepBd stara = new SqliteDostepBd("Data Source=" + SqliteDostepBd.PlikBazy(nazwa)))
                {
                    stara.WykonajSkrypt(System.IO.Path.Combine(BazaTestowa.Repo, "010_Wydruki/schema.sql"));
                    stara.WykonajSkrypt(System.IO.Path.Combine(BazaTestowa.Repo, "014_InfraGarmeTor/schema.sql"));
                    stara.WykonajSkrypt(System.IO.Path.Combine(BazaTestowa.Repo, "022_InfraMandaty/schema.sql"));
                    // Debtor 7 has two decisions. Decision 1 has two payments and decision 2 has
                    // one, so the ordering by NrDec and NrKol can be checked.
                    stara.PolBezW("insert into MDTDluznicy(Symbol, NzSkr, RodzPlat, Nz1, Nz2, Poczta, Oper) values (7, 'NOWAK ADAM', '0', 'Adam', 'Nowak', 'KRAKÓW', 'JAN')");
                    foreach (string nr in new[] { "GITD/1/2019", "GITD/2/2019" })
                        stara.PolBezW("insert into MDTDecyzje(Dluznik, NrDec, DataWystawienia, TerminPlatnosci, KwotaDecyzji, WskOdsetki, Oper) values (7, @0, '2019-03-01', '2019-03-15', 1000, 1, 'JAN')",
                            nr, DbType.AnsiString, nr.Length);
                    stara.PolBezW("insert into MDTWplaty(NrDec, NrKol, Kwota, Data, RodzWplaty, Oper) values ('GITD/1/2019', 1, 400, '2019-03-10', 'G', 'JAN')");
                    stara.PolBezW("insert into MDTWplaty(NrDec, NrKol, Kwota, Data, RodzWplaty, Oper) values ('GITD/1/2019', 2, 600, '2019-04-10', 'G', 'JAN')");
                    stara.PolBezW("insert into MDTWplaty(NrDec, NrKol, Kwota, Data, RodzWplaty, Oper) values ('GITD/2/2019', 1, 250, '2019-03-20', 'G', 'JAN')");
                }
                // The hook types a connection string whose Initial Catalog is the old database's
                // name and then accepts the window.
                var blad = GdyOkno<Infra.Formy.FrmTextInputForm>(okno =>
                {
                    okno.Controls.OfType<TextBox>().Single().Text = "Data Source=serwer;Initial Catalog=" + nazwa;
                    ((Button)okno.AcceptButton).PerformClick();
                });

                // Transfer asks for the connection string through FrmTextInputForm, so the hook
                // must be armed before this call.
                new CntrlTransferDanych().Transfer(upr);

                Assert.Null(blad());
                Assert.Equal(new[] { "GITD/1/2019|7|1000", "GITD/2/2019|7|1000" }, baza.PolDajDT_DA("select NrDec, Dluznik, KwotaDecyzji from MDTDecyzje order by NrDec")
                    .Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1] + "|" + Convert.ToDecimal(r[2]).ToString("0")));
                Assert.Equal(new[] { "GITD/1/2019|1|400", "GITD/1/2019|2|600", "GITD/2/2019|1|250" }, baza.PolDajDT_DA("select NrDec, NrKol, Kwota from MDTWplaty order by NrDec, NrKol")
                    .Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1] + "|" + Convert.ToDecimal(r[2]).ToString("0")));
                // Nz1 and Nz2 of debtor 7, joined with a space, as read after the transfer.
                Assert.Equal("Adam Nowak", baza.PolDajStr("select Nz1 + ' ' + Nz2 from MDTDluznicy where Symbol = 7"));
            }
            finally
            {
                // Deletes the database file and its SQLite -wal and -shm side files, even when the
                // test fails.
                foreach (string plik in new[] { "", "-wal", "-shm" })
                    System.IO.File.Delete(SqliteDostepBd.PlikBazy(nazwa) + plik);
            }
        }
    }
}
