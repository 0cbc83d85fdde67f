/*
 * Stores and fetches binary documents in a Dokumenty table, keyed by category, type and name,
 * through a static DostepBd connection. SetBaza, SetKategoria and SetTyp fill static fields that
 * every query reads, so they must be called first; the three-argument DajDokument sets category
 * and type itself. Fetching writes the stored bytes to a file in the temp folder and returns its
 * path. Saving reads such a file into memory, deletes it, then updates the matching row or inserts
 * a new one. All callers share one category, type and byte buffer.
 */
using System;
using System.Data;
using System.IO;
using System.Threading;
using Infra.Bazy;

namespace SyvaTia {
    public class Dokumenty {
        static DostepBd baza = null;
        static string katalogRoboczy = null;
        static string kategoria = "";
        static string typ = "";
        static byte[] dokument = null;
        
        public static void SetBaza(DostepBd pBaza) {
            baza = pBaza;
        }

        public static void SetKategoria(string pKategoria) {
            kategoria = pKategoria;
        }

        public static void SetTyp(string pTyp) {
            typ = pTyp;
        }

        /// <summary>
        /// Loads the file into the static dokument buffer, then tries to delete it. It returns
        /// false and clears the buffer when the name is blank, the file is missing or the file
        /// cannot be opened.
        /// </summary>
        static bool SetDokument(string nazwaDok) { 
            // Gdy nie podano nazwy pliku ...
            if (nazwaDok.Trim() == "") {
                dokument = null;
                return false;
            }

            // Gdy nie ma pliku ...
            if (!File.Exists(nazwaDok)) {
                dokument = null;
                return false;
            }

            // Odczytaj dokument do pamięci ...
            FileStream fs = null;
            bool dozwolonyOdczyt = false;
            int licznik = 0;
            // FileShare.None means the open succeeds only once no other process holds the file.
            // The post-increment allows eleven attempts (licznik 0 to 10), with a one-second pause
            // after each failure.
            while (!dozwolonyOdczyt && licznik++ <= 10) {
                try {
                    fs = new FileStream(nazwaDok, FileMode.Open, FileAccess.Read, FileShare.None);
                    dozwolonyOdczyt = true;
                } catch {
                    Thread.Sleep(1000);
                }
            }
            if (!dozwolonyOdczyt) {
                dokument = null;
                return false;
            }
            BinaryReader br = new BinaryReader(fs);
            dokument = br.ReadBytes((int)fs.Length);
            br.Close();
            fs.Close();
            // A failed delete is ignored, so the method still reports success once the bytes are
            // read.
            try {
                File.Delete(nazwaDok);
            } catch {
            }
            return true;
        }

        public Dokumenty() {
        }

        public static bool CzyIstnieje(string pNazwa) { 
            return baza.PolDajInt("select count(*) from Dokumenty where kategoria=@0 and typ=@1 and nazwa=@2", kategoria, DbType.AnsiString, kategoria.Length, typ, DbType.AnsiString, typ.Length, pNazwa, DbType.AnsiString, pNazwa.Length) > 0;
        }

        public static string DajDokument(string pKategoria, string pTyp, string pNazwa) {
            SetKategoria(pKategoria);
            SetTyp(pTyp);
            return DajDokument(pNazwa);
        }

        public static string DajDokument(string pNazwa) {
            // Stwórz tabelę z danymi ...
            DataTable dt = new DataTable();
            // Uses the category and type set last. No row yields an empty string.
            dt = baza.PolDajDT_DA("select dokument from Dokumenty where kategoria=@0 and typ=@1 and nazwa=@2", (object)kategoria, DbType.AnsiString, kategoria.Length, typ, DbType.AnsiString, typ.Length, pNazwa, DbType.AnsiString, pNazwa.Length);
            if (dt.Rows.Count == 0) {
                return "";
            }

            // Przenieś zawartość dokumentu do tablicy bajtów ...
            byte[] bajty = null;
            try {
                // A null database value fails the cast and leaves bajty null, which later makes
                // the method return an empty string.
                bajty = (byte[])dt.Rows[0]["dokument"];
            } catch {
            }

            // Wyciągnij rozszerzenie nazwy pliku do zmiennej ...
            string nazwaPliku = "";
            // The extension comes from the stored bytes, with .docx as the fallback. For the name
            // Umowa the path is the temp folder, then Umowa, then that extension.
            string rozszezenie = Wzorce.DajRozszezenie(bajty, ".docx");
            katalogRoboczy = Path.GetTempPath();
            if (!katalogRoboczy.EndsWith("\\")) {
                katalogRoboczy = katalogRoboczy + "\\";
            }
            nazwaPliku = katalogRoboczy + pNazwa + rozszezenie;

            // Wyciągnij plik w wybrane miejsce ...
            if (bajty != null && bajty.Length > 0) {
                // The old copy is deleted first because OpenOrCreate does not truncate. A longer
                // old file would otherwise keep its trailing bytes.
                if (File.Exists(nazwaPliku)) {
                    File.Delete(nazwaPliku);
                }
                FileStream fs = new FileStream(nazwaPliku, FileMode.OpenOrCreate, FileAccess.Write);
                fs.Write(bajty, 0, bajty.Length);
                fs.Close();
            } else {
                return "";
            }

            // Podaj wynik ...
            return nazwaPliku;
        }

        /// <summary>
        /// Assumes the document sits in the temp folder as name plus the extension found from the
        /// stored content (".docx" when none), the same place a fetch writes it.
        /// </summary>
        public static bool ZapiszDokument(string pNazwa) {
            string katalogIPlik = Path.GetTempPath();
            if (!katalogIPlik.EndsWith("\\")) {
                katalogIPlik = katalogIPlik + "\\";
            }
            string rozszezenie = ".docx";
            // The row is read only to learn the extension. With no row, or a value that fails the
            // cast, .docx is kept.
            DataTable dt = baza.PolDajDT_DA("select dokument from Dokumenty where kategoria=@0 and typ=@1 and nazwa=@2", kategoria, DbType.AnsiString, kategoria.Length, typ, DbType.AnsiString, typ.Length, pNazwa, DbType.AnsiString, pNazwa.Length);
            if (dt.Rows.Count > 0) {
                try {
                    rozszezenie = Wzorce.DajRozszezenie((byte[])dt.Rows[0]["dokument"], ".docx");
                } catch {
                }
            }
            katalogIPlik = katalogIPlik + pNazwa + rozszezenie;
            return ZapiszDokument(pNazwa, katalogIPlik);
        }

        public static bool ZapiszDokument(string pNazwa, string pNazwaDok) {
            // Odczytaj plik do pamięci ...
            if (!SetDokument(pNazwaDok)) {
                return false;
            }

            // Wykonaj zapis ...
            try {
                // Updates when a row for this category, type and name exists and inserts
                // otherwise; any database exception becomes false.
                if (CzyIstnieje(pNazwa)) {
                    baza.PolBezW("update Dokumenty set dokument=@0 where kategoria=@1 and typ=@2 and nazwa=@3", dokument, DbType.Binary, dokument.Length, kategoria, DbType.AnsiString, kategoria.Length, typ, DbType.AnsiString, typ.Length, pNazwa, DbType.AnsiString, pNazwa.Length);
                } else {
                    baza.PolBezW("insert into Dokumenty(kategoria, typ, nazwa, dokument) values (@0, @1, @2, @3)", kategoria, DbType.AnsiString, kategoria.Length, typ, DbType.AnsiString, typ.Length, pNazwa, DbType.AnsiString, pNazwa.Length, dokument, DbType.Binary, dokument.Length);
                }
            } catch {
                return false;
            }

            // Zakończ ...
            return true;
        }

        public static bool UsunDokument(string pNazwa) {
            // Wykonaj usuwanie ...
            try {
                // Removes all matching rows for the current category and type. It returns true
                // even when nothing matched, and false only on an exception.
                baza.PolBezW("delete from Dokumenty where kategoria=@0 and typ=@1 and nazwa=@2", kategoria, DbType.AnsiString, kategoria.Length, typ, DbType.AnsiString, typ.Length, pNazwa, DbType.AnsiString, pNazwa.Length);
            } catch {
                return false;
            }

            // Zakończ ...
            return true;
        }
    }
}
