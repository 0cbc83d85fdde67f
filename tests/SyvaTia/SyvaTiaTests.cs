/*
 * Runs the SyvaTia document classes against a fresh test database: stored templates and filled
 * documents, bookmark filling of .docx files, PDF output, extension detection from content, column
 * renumbering, function lookup and the RSA key reader. The data classes and Druk are configured
 * through static members, so the constructor points every one of them at the same new database and
 * a per-test temporary folder and resets Druk's save options before each test. Dispose deletes the
 * folder and everything written into it.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using global::SyvaTia;
using Infra.Tests.Bazy;
using Xunit;
using TypyDokumentow = global::SyvaTia.Typy;

namespace Infra.Tests.SyvaTia
{
    using Dokumenty = global::SyvaTia.Dokumenty;

    public class SyvaTiaTests : IDisposable
    {
        private readonly string katalog = Path.Combine(Path.GetTempPath(), "syvatia-" + Guid.NewGuid().ToString("N"));

        public SyvaTiaTests()
        {
            Directory.CreateDirectory(katalog);
            var baza = BazaTestowa.Nowa("020_SyvaTia/schema.sql");
            Wzorce.SetBaza(baza);
            Dokumenty.SetBaza(baza);
            Funkcje.SetBaza(baza);
            Kolumny.SetBaza(baza);
            Kategorie.SetBaza(baza);
            TypyDokumentow.SetBaza(baza);
            Wzorce.KatalogRoboczy = katalog;
            // Druk's save options are static, so without this reset a value set by an earlier test
            // would carry into this one.
            Druk.Zapamietaj = false;
            Druk.ZapamietajDokumentJako = "";
        }

        public void Dispose()
        {
            Directory.Delete(katalog, true);
        }

        /// <summary>
        /// Writes a minimal .docx with the given body XML under a unique name in the test folder
        /// and returns its path.
        /// </summary>
        private string Wzorzec(string tresc)
        {
            string plik = Path.Combine(katalog, Guid.NewGuid().ToString("N") + ".docx");
            WzorzecWord.Zapisz(plik, tresc);
            return plik;
        }

        [Fact]
        public void WzorzecZBazyWypelnionyDanymi()
        {
            new Kategorie("FAKT", "Faktury", 0).Dopisz();
            new TypyDokumentow("FAKT", "FV", "Faktury VAT", 0).Dopisz();
            Wzorce.SetKategoria("FAKT");
            Wzorce.SetTyp("FV");
            Wzorce wzorzec = new Wzorce("FV1", "Faktura VAT", 1);
            wzorzec.SetDokument(Wzorzec("<w:p><w:r><w:t xml:space=\"preserve\">Nabywca: </w:t></w:r>" + WzorzecWord.Zakladka(1, "XFNAZWAP", "nazwa")
                + "</w:p><w:p>" + WzorzecWord.Zakladka(2, "XFADRES", "adres") + "</w:p>"));
            Assert.True(wzorzec.Dopisz());

            Druk.Zapamietaj = true;
            Druk.ZapamietajDokumentJako = "FV-12-2024";
            // With Zapamietaj on, the file from ZapiszBezEdycji is named after
            // ZapamietajDokumentJako. The text check shows that the quotes and ampersand in the
            // name come out literally, and that the CRLF in the address yields two separate lines.
            Druk druk = new Druk(Wzorce.DajDokument("FAKT", "FV", "FV1"));
            druk.ZapamietajZnacznik("XFNAZWAP", "Kiosk \"Pod Lipą\" & Syn");
            druk.ZapamietajZnacznik("XFADRES", "20-001 Lublin\r\nul. Długa 5");
            string plik = druk.ZapiszBezEdycji();

            Assert.Equal("FV-12-2024.docx", Path.GetFileName(plik));
            Assert.Equal("Nabywca: Kiosk \"Pod Lipą\" & Syn" + Environment.NewLine + "20-001 Lublin" + Environment.NewLine + "ul. Długa 5" + Environment.NewLine,
                DokumentWord.Tekst(plik));

            // The filled document is kept in Dokumenty and comes back with the same content.
            byte[] tresc = File.ReadAllBytes(plik);
            Dokumenty.SetKategoria("FAKT");
            Dokumenty.SetTyp("FV");
            // After ZapiszDokument the original file is gone. DajDokument writes the stored bytes
            // to a new file, which the test deletes.
            Assert.True(Dokumenty.ZapiszDokument("FV-12-2024", plik));
            Assert.False(File.Exists(plik));
            string odczytany = Dokumenty.DajDokument("FV-12-2024");
            Assert.Equal(tresc, File.ReadAllBytes(odczytany));
            File.Delete(odczytany);
        }

        [Fact]
        public void ZakladkaDostajeTekstWFormacieStaregoAInneZostaja()
        {
            string plik = Path.Combine(katalog, "wynik.docx");
            // The key is lowercase "kwota" yet fills the KWOTA bookmark. The expected XML shows
            // the new text keeps the bold run properties of the placeholder, and BRAK, with no
            // value, keeps its own text.
            DokumentWord.Wypelnij(Wzorzec("<w:p>" + WzorzecWord.Zakladka(1, "KWOTA", "0,00") + WzorzecWord.Zakladka(2, "BRAK", "bez zmian") + "</w:p>"),
                plik, new System.Collections.Generic.Dictionary<string, string> { { "kwota", "123,45" } });

            string xml = WzorzecWord.DocumentXml(plik);
            Assert.Contains("<w:r><w:rPr><w:b /></w:rPr><w:t xml:space=\"preserve\">123,45</w:t></w:r>", xml);
            Assert.Contains("bez zmian", xml);
            Assert.DoesNotContain("0,00", xml);
        }

        [Fact]
        public void ZapisJakoPdfDajePlikPdfZTekstem()
        {
            Druk druk = new Druk(Wzorzec("<w:p>" + WzorzecWord.Zakladka(1, "NAZWA", "x") + "</w:p>"));
            druk.ZapamietajZnacznik("NAZWA", "Faktura (kopia)");
            druk.ZapiszJakoPDF = true;

            // With ZapiszJakoPDF set, a .docx with the same name is left beside the returned .pdf,
            // so both are deleted. The parentheses in the value appear escaped inside the PDF
            // string.
            string pdf = druk.ZapiszBezEdycji();

            Assert.EndsWith(".pdf", pdf);
            string tresc = File.ReadAllText(pdf);
            Assert.StartsWith("%PDF-1.4", tresc);
            Assert.Contains("(Faktura \\(kopia\\)) Tj", tresc);
            Assert.EndsWith("%%EOF\n", tresc);
            File.Delete(pdf);
            File.Delete(Path.ChangeExtension(pdf, ".docx"));
        }

        [Fact]
        public void RozszerzenieZTresciDokumentu()
        {
            // The extension comes from the bytes: a zip-based .docx gives .docx, the four bytes in
            // the second case give .doc, and null falls back to the default passed in.
            Assert.Equal(".docx", Wzorce.DajRozszezenie(File.ReadAllBytes(Wzorzec("<w:p/>")), ".x"));
            Assert.Equal(".doc", Wzorce.DajRozszezenie(new byte[] { 0xD0, 0xCF, 0x11, 0xE0 }, ".x"));
            Assert.Equal(".x", Wzorce.DajRozszezenie(null, ".x"));
        }

        [Fact]
        public void DokumentDocPobranyIZmienionyZapisanyPoNazwie()
        {
            // A stored .doc is fetched under its own extension; after editing, saving by name alone keeps the edit.
            string nazwa = "UMOWA-" + Guid.NewGuid().ToString("N").Substring(0, 12);
            string plik = Path.Combine(katalog, "umowa.doc");
            File.WriteAllBytes(plik, new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 1 });
            Dokumenty.SetKategoria("UMOWY");
            Dokumenty.SetTyp("NAJEM");
            Assert.True(Dokumenty.ZapiszDokument(nazwa, plik));

            string pobrany = Dokumenty.DajDokument(nazwa);
            Assert.EndsWith(".doc", pobrany);
            File.WriteAllBytes(pobrany, new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 2 });

            // Given only the name, ZapiszDokument stores the file it handed out for that name, so
            // the edited bytes ending in 2 come back.
            Assert.True(Dokumenty.ZapiszDokument(nazwa));
            string odczytany = Dokumenty.DajDokument(nazwa);
            Assert.Equal(new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 2 }, File.ReadAllBytes(odczytany));
            File.Delete(odczytany);
        }

        [Fact]
        public void UsuniecieKolumnyPrzenumerowujeNastepne()
        {
            Kolumny.funkcja = "TABELA";
            for (int i = 1; i <= 4; i++)
                new Kolumny(Kolumny.DajNastepnyNrKolumny(), "K" + i).Dopisz();

            // Removing number 2 of four moves K3 and K4 down to 2 and 3, so the next free number
            // is 4 again.
            new Kolumny(2, "K2").Usun();

            DataTable dt = Kolumny.DajKolumnyTablicy("TABELA");
            Assert.Equal(new[] { "1:K1", "2:K3", "3:K4" },
                new[] { 0, 1, 2 }.Select(i => dt.Rows[i]["kolumnaNr"] + ":" + dt.Rows[i]["kolumnaNazwa"]).ToArray());
            Assert.Equal(4, Kolumny.DajNastepnyNrKolumny());
        }

        [Fact]
        public void FunkcjaZParametremPasujeDoNazwyZPrzyrostkiem()
        {
            Funkcje.grupa = "GR";
            new Funkcje("RAPORT", "Raport", "Raport z parametrem", false, true, false, 1).Dopisz();
            new Funkcje("SUMA", "Suma", "Bez parametru", false, false, false, 2).Dopisz();

            // RAPORT and SUMA differ in the fifth constructor argument. Only RAPORT, with true,
            // matches a suffixed name such as RAPORT_5.
            Assert.True(Funkcje.CzyIstnieje("RAPORT_5"));
            Assert.False(Funkcje.CzyIstnieje("SUMA_5"));
            Assert.True(Funkcje.CzyFukcjaMaParametr("RAPORT"));
        }

        [Fact]
        public void BezKluczaWydawcyNazwaFirmyJestPusta()
        {
            // The key file holds a Firma element, yet RSATestData is false and the company name
            // returned is empty.
            RSADecryptor.RSADefPath(katalog);
            File.WriteAllText(Path.Combine(katalog, "klucz.rsa"), "<Klucz><Firma>Firma</Firma><Podpis>AAAA</Podpis></Klucz>");

            RSADecryptor rsa = new RSADecryptor();

            Assert.Equal(Path.Combine(katalog, "klucz.rsa"), rsa.Plik);
            Assert.False(rsa.RSATestData());
            Assert.Equal("", rsa.RSADajNazweFirmy());
        }
    }
}
