using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Faktura;
using Infra.Bazy;
using Infra.Tests.Bazy;
using Xunit;

namespace Infra.Tests.Faktura
{
    /// <summary>
    /// "FAKTURA: Import danych z bazy SQL Magic": "Importuj" czyta bazę Magic, którą parametr FAKTSQL nazywa (druga baza
    /// serwera, Initial Catalog), z tabelami z 007_Faktura/schema-magic.sql.
    /// </summary>
    public class ImportZMagicaTests : FakturaBaza, IDisposable
    {
        private readonly string nazwa = "FASQL" + Guid.NewGuid().ToString("N");
        private readonly DostepBd magic;

        public ImportZMagicaTests()
        {
            magic = FabrykaDostepu.DajDostepBd("Data Source=db.example\\SQLExpress;Initial Catalog=" + nazwa);
            ((SqliteDostepBd)magic).WykonajSkrypt(Path.Combine(BazaTestowa.Repo, "007_Faktura/schema-magic.sql"));
            string polaczenie = "Data Source=db.example\\SQLExpress;User ID=sa;Password=x;Persist Security Info=True;Initial Catalog=" + nazwa;
            baza.PolBezW("insert into FAParGlob(SyParam, LpPrezentacji, NaParam, WartoscParam, Oper) values ('FAKTSQL', 520, 'Ścieżka dostępu do bazy FAKT Magic', @0, 'JAN')",
                polaczenie, System.Data.DbType.AnsiString, polaczenie.Length);
        }

        public new void Dispose()
        {
            magic.Dispose();
            foreach (string plik in new[] { "", "-wal", "-shm" })
                File.Delete(SqliteDostepBd.PlikBazy(nazwa) + plik);
            base.Dispose();
        }

        [Fact]
        public void ImportZMagica_Importuj_DwieFakturyZPozycjamiICennik()
        {
            magic.PolBezW("insert into FAWykCen values ('M1', 'Cennik Magic', 0)");
            magic.PolBezW("insert into SPozCen1 values ('M1', 'PAP', 'Papier A4', '', '', '', '', 'szt', 23, '', 0, 10.15, 0, 0, 0, 0)");
            magic.PolBezW("insert into SRejFak6 values ('FV', 'Faktury VAT', 'R', '1234', '/', 0, 0, 0, 0, 0, 0, 0)");
            magic.PolBezW("insert into SSposZap values ('P', 'Przelew', 'P')");
            foreach (string nr in new[] { "11", "12" })
                magic.PolBezW("insert into FaktHead(RejestrFaktur, NrFaktury, RokSprzedazy, MiesiacSprzedazy, FormatNumeruFaktury, ZnakRozdzielajacy, DataSprzedazy, DataWystawienia, TerminZaplaty, SposobZaplaty, NazwaSposobuZaplaty, TypZaplaty, WystawilUpowazniony, Wydrukowano, PrzetranDoFK, MiejsceWystawienia, PlatnikRdAnal, PlatnikAnal, PlatnikNzSkrocona, PlatnikNazwa1, OdbiorcaRdAnal, OdbiorcaAnal, OdbiorcaNazwa1, Bank, KontoBankowe)"
                    + " values ('FV', " + nr + ", 2024, 3, '1234', '/', '20240305', '20240305', '20240319', 'P', 'Przelew', 'P', 'Jan', 1, 0, 'Opole', '', '100', 'Hurtownia Nowak', 'Hurtownia Nowak sp. z o.o.', '', '100', 'Hurtownia Nowak sp. z o.o.', 'Bank Opolski', '12 3456')");
            magic.PolBezW("insert into FAData07 values ('FV', 11, 2024, 3, 1, 'M1', 'Cennik Magic', 'PAP', 'Papier A4', '', '', '', '', 'szt', 3, 10.15, 0, 0, 10.15, 30.45, 23, 7.00, '', 0, 0, '', 0, 0)");
            magic.PolBezW("insert into FAData07 values ('FV', 12, 2024, 3, 1, '', '', '', 'Książka', '', '', '', '', 'szt', 2, 19.99, 0, 0, 19.99, 39.98, 8, 3.20, '', 0, 0, '', 0, 0)");
            magic.PolBezW("insert into FAData07 values ('FV', 12, 2024, 3, 2, '', '', '', 'Usługa', '', '', '', '', 'szt', 1, 5, 0, 0, 5, 5, 23, 1.15, '', 0, 0, '', 0, 0)");
            // Dziennik błędów importu c:\temp\logImportFakt.txt: katalog musi już istnieć; Mono czyta tę ścieżkę jako
            // c:/temp względem katalogu bieżącego.
            Directory.CreateDirectory("c:/temp");
            List<string> komunikatyOkien = new List<string>();
            Timer odpowiedzi = new Timer { Interval = 50 };
            odpowiedzi.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Visible && o.GetType().Name == "MessageBoxForm");
                if (f != null) { komunikatyOkien.Add(f.Text); f.DialogResult = DialogResult.OK; }
            };
            odpowiedzi.Start();
            Func<Exception> blad = GdyOkno<FrmImportZMagicaSlad>(f => f.Controls.OfType<Button>().Single(b => b.Text == "Importuj").PerformClick());
            try { Uruchom(typeof(CntrlImportZMagica), "ImportujZMagica"); }
            finally { odpowiedzi.Dispose(); }

            Assert.Null(blad());
            // "Import został wykonany", "Błedy w c:\temp\logImportFakt.txt", okno: "Import zakończony".
            Assert.Equal(new[] { "Informacja", "", "Informacja" }, komunikatyOkien);
            Assert.Equal("", File.ReadAllText("c:/temp/logImportFakt.txt"));
            Assert.Equal(new[] { "FV|11|Hurtownia Nowak|0000100|37.45", "FV|12|Hurtownia Nowak|0000100|49.33" },
                baza.PolDajDT_DA("select RejestrFaktur, NrFaktury, PlatnikNaSkrKth, PlatnikSyKth, WalutaKwota from FAFaktNag order by NrFaktury").Rows.Cast<System.Data.DataRow>()
                    .Select(r => r[0] + "|" + r[1] + "|" + r[2] + "|" + r[3] + "|" + Convert.ToDecimal(r[4]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)).ToArray());
            Assert.Equal(3, baza.PolDajInt("select count(*) from FAFaktPoz"));
            Assert.Equal("Papier A4", FAPozCen.DajObiekt("M1", "PAP").nazwaPozycji1);
        }
    }
}
