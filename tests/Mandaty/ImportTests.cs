/*
 * Tests of spreadsheet import through CntrlImport.LoadFile. Each test writes a small .xls file to
 * the temp folder with C1XLBook: a header row, then one row per decision. It loads the file into a
 * DSImport and checks which rows went to Import and which to NoImport. It also checks how the
 * address text was split into fields.
 */
using System;
using System.IO;
using System.Linq;
using C1.C1Excel;
using Infra.Mandaty.Import;
using Xunit;

namespace Infra.Tests.Mandaty
{
    /// <summary>Import decyzji z arkusza Excel (CntrlImport.LoadFile): wiersze wczytane i odrzucone z powodem.</summary>
    public class ImportTests : MandatyBaza
    {
        [Fact]
        public void Import_DwieDecyzje_WierszBezNumeruOdrzucony()
        {
            // Numbering and payment-term parameters are inserted before loading.
            foreach (string[] p in new[] { new[] { "10NumWITD", "WITD" }, new[] { "10TermPlatDec", "14" }, new[] { "20TermPlatZagr", "30" }, new[] { "05NumDec", "False" } })
                baza.PolBezW("insert into MDTParGlob(SyParam, Typ, NaParam, TekstParam, Aktywna) values (@0, 'T', @0, @1, 1)",
                    p[0], System.Data.DbType.AnsiString, p[0].Length, p[1], System.Data.DbType.AnsiString, p[1].Length);
            string plik = Path.Combine(Path.GetTempPath(), "mandaty-import.xls");
            C1XLBook book = new C1XLBook();
            XLSheet arkusz = book.Sheets[0];
            // The third data row has a null decision number, which is the row expected to be
            // rejected.
            string[][] wiersze =
            {
                new[] { "Dłużnik", "Nazwa", "NIP", "Adres", "Kod", "Nr decyzji", "Data decyzji", "Kwota", "Data otrzymania" },
                new[] { "Jan Kowalski", "KOWALSKI", "1234567890", "00-001 Warszawa, ul. Prosta 5", "00-001", "D/1/2024", "2024-01-15", "500", "2024-01-20" },
                new[] { "Anna Nowak", "NOWAK", "9876543210", "30-002 Kraków, ul. Długa 7", "30-002", "D/2/2024", "2024-02-01", "1200", "2024-02-05" },
                new[] { "Piotr Zięba", "ZIEBA", "5556667770", "60-003 Poznań, ul. Krótka 1", "60-003", null, "2024-02-02", "300", "2024-02-06" },
            };
            // Null cells are skipped, so the decision-number cell of the third row stays empty.
            for (int r = 0; r < wiersze.Length; r++)
                for (int c = 0; c < wiersze[r].Length; c++)
                    if (wiersze[r][c] != null)
                        arkusz[r, c].Value = wiersze[r][c];
            book.Save(plik);

            DSImport ds = new DSImport();
            new CntrlImport(upr).LoadFile(plik, ds, true, 0);

            // Only the two rows with numbers are imported, in sheet order.
            Assert.Equal(new[] { "D/1/2024", "D/2/2024" }, ds.Import.Select(w => w.NrDec).ToArray());
            Assert.Equal("Warszawa", ds.Import[0].Miasto);
            Assert.Equal("00-001", ds.Import[0].KodPoczt);
            // From "00-001 Warszawa, ul. Prosta 5" the city, postal code and street are expected
            // as separate fields.
            Assert.Equal("Prosta", ds.Import[0].Ulica);
            // The amount stays text here: "1200", not a number.
            Assert.Equal("1200", ds.Import[1].Kwota);
            Assert.Single(ds.NoImport);
            // The rejected row is identified by its short name.
            Assert.Equal("ZIEBA", ds.NoImport[0].NzSkr);
        }

        /// <summary>Adres "ulica numer/lokal": numer domu i lokalu w swoich polach, lokal nie trafia do rachunku decyzji.</summary>
        [Fact]
        public void Import_AdresZNumeremLokalu_NumerDomuILokaluWSwoichPolach()
        {
            foreach (string[] p in new[] { new[] { "10NumWITD", "WITD" }, new[] { "10TermPlatDec", "14" }, new[] { "20TermPlatZagr", "30" }, new[] { "05NumDec", "False" } })
                baza.PolBezW("insert into MDTParGlob(SyParam, Typ, NaParam, TekstParam, Aktywna) values (@0, 'T', @0, @1, 1)",
                    p[0], System.Data.DbType.AnsiString, p[0].Length, p[1], System.Data.DbType.AnsiString, p[1].Length);
            string plik = Path.Combine(Path.GetTempPath(), "mandaty-import-lokal.xls");
            C1XLBook book = new C1XLBook();
            XLSheet arkusz = book.Sheets[0];
            string[][] wiersze =
            {
                new[] { "Dłużnik", "Nazwa", "NIP", "Adres", "Kod", "Nr decyzji", "Data decyzji", "Kwota", "Data otrzymania" },
                new[] { "Jan Kowalski", "KOWALSKI", "1234567890", "00-001 Warszawa, ul. Prosta 5/3", "00-001", "D/1/2024", "2024-01-15", "500", "2024-01-20" },
            };
            for (int r = 0; r < wiersze.Length; r++)
                for (int c = 0; c < wiersze[r].Length; c++)
                    arkusz[r, c].Value = wiersze[r][c];
            book.Save(plik);

            DSImport ds = new DSImport();
            new CntrlImport(upr).LoadFile(plik, ds, true, 0);

            Assert.Single(ds.Import);
            // "Prosta 5/3" is expected to give house number "5" and flat "3".
            Assert.Equal("5", ds.Import[0].NrDomu);
            Assert.Equal("3", ds.Import[0].NrLokalu);
            // The account field stays empty and does not pick up the flat number.
            Assert.Equal("", ds.Import[0].Rachunek);
        }
    }
}
