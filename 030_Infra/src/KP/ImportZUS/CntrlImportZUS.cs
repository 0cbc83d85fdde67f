/*
 * Imports ZUS e-ZLA sick-leave certificates from CSV files into a DSImportZus dataset, links each
 * certificate to a person's NrEwid and an employment contract, and inserts the rows that are not
 * yet stored in the database. KPIMPZUS_ZLA picks the folder and then chains three steps:
 * WczytajPlikiEZLA (which parses through ZapiszDoDSet), PrzypiszOsobyiUmowyEZLA (which adds
 * contract rows through Dopisz_Umowe), and ZapiszDSetDoBazy. Each step runs only if the one before
 * it returned true. The instance list wczytanePliki carries the parsed file paths from the read
 * step to the final rename. WczytajDaneDoDS serves the disposition form: it reloads stored rows
 * and fills their display-only Cust columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Typy;
using Infra.Bezpieczenstwo;
using Infra.Ustawienia;

using Infra.Formy;
using Narzedzia;
using Infra.KP.Wspolne;
using Infra.KP.Wspolne.Model;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.KP.Dziedzinowa;

namespace Infra.KP.ImportZUS {
    using StrukturyDanychKP = Infra.GarmeTor.XKP.StrukturyDanychKP;
    /// <summary>
    /// Funkcje związane z oblsługa importów z ZUS dot. Świadczeń
    /// </summary>
    [InfraExecutable("Infra", "e-ZLA - Import dokumentów ZUS")]
    public class CntrlImportZUS {

        /// <summary>
        /// Permission object whose Login is stamped as the operator on every parsed certificate row
        /// and every contract row.
        /// </summary>
        private Uprawnienia upr;
        /// <summary>
        /// Static, so the handle set through SetBaza is shared by all instances rather than held
        /// per controller.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Paths of files whose lines parsed in the current run; cleared at the start of each read
        /// and used only after a successful database save.
        /// </summary>
        private List<string> wczytanePliki = new List<string>();

        /// <summary>
        /// Uzyskanie uchwytu do klasy
        /// </summary>
        /// <param name="upr"></param>
        /// <returns></returns>
        public static CntrlImportZUS DajUchwyt (Uprawnienia upr) {
            // The constructor is private, so instances are created only through this factory.
            return new CntrlImportZUS (upr);
        }

        /// <summary>
        /// Konstruktor klasy
        /// </summary>
        /// <param name="upr"></param>
        private CntrlImportZUS(Uprawnienia upr) {
            // Stores the permissions, which Login reads later when stamping rows.
            this.upr = upr;
        }

        /// <summary>
        /// Ustawienie dostępu do bazy danych
        /// </summary>
        /// <param name="baza1"></param>
        /// <returns></returns>
        public static void SetBaza (DostepBd baza1) {
            // Replaces the shared static handle for every instance, including ones already
            // created.
            baza = baza1;
        }

        //************************************************************

        [InfraExecutable("FENLANIX", "e-ZLA - Import zwolnień lekarskich z ZUS")]
        public void KPIMPZUS_ZLA() {
            // Menu entry point; each run starts from an empty dataset, so nothing carries over
            // from a previous import.
            DSImportZus ds = new DSImportZus();
            KPIMPZUS_ZLA(ds);
        }

        //************************************************************
        /// <summary>
        /// Wczytanie zwolnień w postaci elektronicznej i zapisanie do bazy
        /// </summary>
        /// <param name="ds"></param>
        public void KPIMPZUS_ZLA(DSImportZus ds) {

            // Prohuj pobrać plikk ze zmiennej globalnej
            string folder = KPParGlob.DajWartosc(0, "DIR_eZLA");
            // A configured folder that does not exist is treated as not configured, so control
            // falls through to the folder dialog.
            if((folder!=null)&&(!Directory.Exists(folder)))
                folder = null;
            
            if(string.IsNullOrEmpty(folder)) { // Jeżeli nie pobrano, zapytaj o folder
                FrmFolder frm = new FrmFolder("Wskaż folder zawierający pliki e-ZLA", null, "Wybierz folder");
                // The dialog starts in the Downloads folder under the user's profile.
                string defaultPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads");
                frm.Folder = defaultPath;
                // Cancelling the dialog ends the import without reading anything.
                if (frm.ShowDialog() != DialogResult.OK) {
                    MessageBox.Show("Nieprawidłowy folder", "Wystapił błąd");
                    return;
                }
                folder = frm.Folder;
            }

            // Sprawdź czy są pliki
            if(Directory.GetFiles(folder, "*.csv", SearchOption.TopDirectoryOnly).Length == 0) {
                MessageBox.Show(string.Format("Brak plików spełniających warunki w folderze {0}", folder), "Wystapił błąd");
                return;
            }

            
            
            // Each later step is skipped once an earlier one fails, so files are renamed only when
            // parsing, matching and saving all succeeded.
            bool success = WczytajPlikiEZLA(folder, ds);

            if (success)
                success = PrzypiszOsobyiUmowyEZLA(ds);
            if (success)
                success = ZapiszDSetDoBazy(ds);

            if(success) {
                foreach(string plik in wczytanePliki) {
                    try {
                        // A file whose rows were saved is copied to "<name>_OK" and then deleted,
                        // so it does not match "*.csv" on the next run. Errors during this step
                        // are ignored, which leaves the original file in place.
                        File.Copy(plik, plik + "_OK", true);
                        File.Delete(plik);
                    } catch { }
                }
                // The count is the number of rows in the dataset table, which includes rows that
                // ZapiszDSetDoBazy skipped because they were already stored.
                MessageBox.Show(string.Format("Pomyślnie dopisanych pozycji: {0}", ds.KPImportZLA.Count), "Koniec funkcji");
            } else
                MessageBox.Show(string.Format("Nie udało się pobrać danych"), "Wystapił błąd");

        }

        //************************************************************

        /// <summary>
        /// Wczytanie plików postaci csv i dopisanie do DataSeta
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        private bool WczytajPlikiEZLA(string folder, DSImportZus ds) {
            bool succ = true;
            wczytanePliki.Clear();
            // The list is taken fresh from disk, independently of the emptiness check made by the
            // caller.
            List<string> lft = Directory.GetFiles(folder, "*.csv", SearchOption.TopDirectoryOnly).ToList();
            string[] linie = null;
            foreach(string plik in lft) {
                // On Windows, a three-letter extension pattern also returns names whose extension
                // only begins with csv, such as a file renamed with "_OK". This case-insensitive
                // check keeps only names that really end in .CSV.
                if(plik.ToUpper().EndsWith(".CSV")) {
                    // Tylko pliki CSV
                    try {
                        // Any read or parse error shows a message and stops the loop immediately.
                        // Files already handled are not renamed, and their rows stay in ds.
                        string tresc;
                        // The whole file is read as UTF-8 and closed before any parsing starts.
                        using (FileStream fs = new FileStream(plik, FileMode.Open, FileAccess.Read))
                        using (StreamReader sr = new StreamReader(fs, Encoding.UTF8)) {
                            tresc = sr.ReadToEnd();
                        }
                        // Both CRLF and bare LF end a line, and empty entries are dropped. For
                        // example, "A\r\nB\n\n" gives ["A","B"], so blank and trailing lines
                        // produce no rows.
                        linie = tresc.Split(new string[] { Environment.NewLine, "\n" }, StringSplitOptions.RemoveEmptyEntries);
                        // Short-circuit: once one file fails to parse, later files are still read
                        // but not parsed or remembered, and the method returns false.
                        succ = succ && ZapiszDoDSet(linie, ds);
                        if (succ) {
                            // A file that parsed is remembered and renamed only after its rows
                            // have been saved to the database.
                            wczytanePliki.Add(plik);
                        }
                    } catch(Exception ex) {
                        MessageBox.Show(ex.Message);
                        succ = false;
                        return succ;
                    }
                }
            }
            return succ;
        }

        //************************************************************
        /// <summary>
        /// Rozparsowanie pobranych linijek do DataSeta
        /// </summary>
        /// <param name="linie"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        private bool ZapiszDoDSet(string[] linie, DSImportZus ds) {
            // ZapiszDoDSet catches its own parse errors and reports them, returning false instead
            // of throwing.
            bool success = true;
            
            try {      
                int licz = 0;
                DSImportZus.KPImportZLARow rw;
                foreach(string linia in linie) {
                    // The first line must be a header starting with "SERIA" in any case. Otherwise
                    // the whole file is skipped and true is returned, so the caller still counts
                    // it as parsed and renames it later.
                    if (licz++ == 0) {
                        if (linia.ToUpper().StartsWith("SERIA"))
                            continue;
                        else
                            return true;
                    }
                    // Fields are split on every comma, and field index i is written to the column
                    // with the same ordinal as the Enums.Kolumny value.
                    string[] daneLinii = linia.Split(new char[] { ',' });
                    rw = ds.KPImportZLA.NewKPImportZLARow();
                    // The loop stops one short of the field count, so the last field is never
                    // copied. A line with 40 fields fills columns 0 to 38.
                    for(int i=0; i<(daneLinii.Length-1); i++) {
                        switch(i) {
                            case (int)Enums.Kolumny.DataWystawienia:
                            case (int)Enums.Kolumny.DataUrodzenia:
                            case (int)Enums.Kolumny.OdDnia:
                            case (int)Enums.Kolumny.DoDnia:
                            case (int)Enums.Kolumny.ZachSzpOdDnia:
                            case (int)Enums.Kolumny.ZachSzpDoDnia:
                            case (int)Enums.Kolumny.ZamkniecieOkresu:
                            case (int)Enums.Kolumny.UrodzCzR:
                                // A date field without a dash, for example an empty one, is left
                                // unset in the row. DateTime.Parse reads the rest using the
                                // current culture.
                                if (daneLinii[i].Contains("-"))
                                    rw[i] = DateTime.Parse(daneLinii[i]);
                                break;
                            case (int)Enums.Kolumny.IleDni:
                                // IleDni must be an integer; an empty or non-numeric value throws,
                                // is caught below, and fails the whole file.
                                rw[i] = Int32.Parse(daneLinii[i]);
                                break;
                            default:
                                rw[i] = daneLinii[i];
                                break;
                        }
                    }
                    // Dodatkowe dane - będą dodawane w trakcie przetwarzania danych
                    if (string.IsNullOrEmpty(rw.Pokrew))
                        rw.Pokrew = " ";
                    // Rows are stamped with the operator and the current time. A row is then added
                    // only if no row with the same Seria, Numer and Pesel is already in the table
                    // from this run, so duplicates are dropped silently.
                    rw.OperPobiera = upr.Login;
                    rw.DataPobrania = DateTime.Now;

                    //Sprawdź czy nie istnieje w bazie;
                    if (ds.KPImportZLA.FindBySeriaNumerPesel(rw.Seria, rw.Numer, rw.Pesel) == null)
                        ds.KPImportZLA.AddKPImportZLARow(rw);
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
                success = false;
                return success;
            }
            return success;
            
        }

        //************************************************************
        /// <summary>
        /// Ustalenie numeru ewidencyjnego na podstawie numeru PESEL
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        private bool PrzypiszOsobyiUmowyEZLA(DSImportZus ds) {
            // Runs over every parsed row, whether it came from this run's files or was already in
            // the dataset.
            bool succ = true;
            try {
                // pobierz XKOP
                XKOP.DajWszystko(ds, "XKP");

                // Each row gets a person first and then a contract, and both use the XKOP table
                // loaded just above.
                foreach (DSImportZus.KPImportZLARow zlaRow in ds.KPImportZLA) {
                    // Pobranie numeru ewidencyjnego na podstawie PESEL
                    IEnumerable<int> nrEwids = ds.XKOP.Where(xk => xk.PESEL == zlaRow.Pesel).Select(xk => xk.NrEwid);
                    if (nrEwids.Count() > 0) {
                        zlaRow.NrEwid = nrEwids.FirstOrDefault();
                    } else {
                        // As a fallback, the code compares first name and surname
                        // case-insensitively and requires both birth dates to be present and to
                        // fall on the same day. A match here sets NrEwid but still flags the row
                        // as NiezgodnyPesel.
                        IEnumerable<int> nrEwids1 = ds.XKOP.Where(xk => xk.Imie1.ToUpper() == zlaRow.Imie.ToUpper()
                            && xk.Nazwisko.ToUpper() == zlaRow.Nazwisko.ToUpper()
                            && !xk.IsDataUrodzNull() && !zlaRow.IsDataUrodzNull() && xk.DataUrodz.Date == zlaRow.DataUrodz.Date).Select(xk => xk.NrEwid);
                        if (nrEwids1.Count() > 0) {
                            zlaRow.NrEwid = nrEwids1.FirstOrDefault();
                            zlaRow.NrBledu = (int)Enums.NrBleduImport.NiezgodnyPesel;
                            zlaRow.TrescBledu = string.Format("Niezgodny numer PESEL u osoby: {0} {1}", zlaRow.Imie, zlaRow.Nazwisko);
                        } else {
                            // With no match, NrEwid stays null, so the contract lookup below is
                            // skipped for this row.
                            zlaRow.NrBledu = (int)Enums.NrBleduImport.BlednaOsoba;
                            zlaRow.TrescBledu = string.Format("Nie można zidentyfikować osoby: {0} {1}", zlaRow.Imie, zlaRow.Nazwisko);
                        }
                    }

                    // confg - proba pobrania umowy o prace
                    if (!zlaRow.IsNrEwidNull()) {

                        // Pobranie domyślnej Umowy o pracę w zakresie ZLA
                        KrotkieDaneUmowy umowa = KPKUPiC.DajDomyslnaUmowe(zlaRow.NrEwid, StrukturyDanychKP.TypUmowyEnum.Umowa_o_prace, null, new PrzedzialCzasu(zlaRow.OdDnia, zlaRow.DoDnia));
                        // The default employment contract is searched for the leave period
                        // OdDnia–DoDnia. The flag passed on is true when OdDnia falls on or after
                        // the contract start and on or before its end date, or the contract has no
                        // end date.
                        if(umowa != null) {
                            Dopisz_Umowe(zlaRow, umowa, (zlaRow.OdDnia.Date>= umowa.DataUmowyOd && (!umowa.DataZakoncz.HasValue || umowa.DataZakoncz.Value>=zlaRow.OdDnia.Date)), ds);
                        } else {
                            // The error is set before the fallback search and stays on the row
                            // even if a contract of the other type is found.
                            zlaRow.NrBledu = (int)Enums.NrBleduImport.BrakUmowyPrace;
                            zlaRow.TrescBledu = "Brak ważnej umowy o pracę";

                            // Szukamy innej umowy po dacie zawarcia umowy
                            umowa = KPKUPiC.DajDomyslnaUmowe(zlaRow.NrEwid, StrukturyDanychKP.TypUmowyEnum.Umowa_zlecenie_stud, null, new PrzedzialCzasu(zlaRow.OdDnia, zlaRow.DoDnia));
                            if (umowa != null) {
                                Dopisz_Umowe(zlaRow, umowa, (zlaRow.OdDnia.Date >= umowa.DataUmowyOd && (!umowa.DataZakoncz.HasValue || umowa.DataZakoncz.Value >= zlaRow.OdDnia.Date)), ds);
                            } else {
                                // Overwrites the BrakUmowyPrace error with the stronger "no
                                // contract at all" error.
                                zlaRow.NrBledu = (int)Enums.NrBleduImport.BrakJakiejkolwiekUmowy;
                                zlaRow.TrescBledu = "Brak jakiejkolwiek umowy do której można przypisać okres zwolnienia";                            
                            }   
                        }
                    }
                }
                // Marks all rows as Unchanged; the save step goes through the tables row by row
                // and does not rely on row state.
                ds.AcceptChanges();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
                succ = false;
                return succ;
            }
            return succ;
        }

        //************************************************************
        /// <summary>
        /// Dopisanie danych umowy
        /// </summary>
        /// <param name="zlarow"></param>
        /// <param name="umowa"></param>
        /// <param name="zakonczona"></param>
        /// <param name="ds"></param>
        private void Dopisz_Umowe(DSImportZus.KPImportZLARow zlarow, KrotkieDaneUmowy umowa, bool zakonczona, DSImportZus ds) {
            // Errors are shown but not passed back, so the caller carries on with the next
            // certificate.
            try {
                // dopisanie rekordu umowy do pliku
                DSImportZus.KPImportZLAUmowyRow rw = ds.KPImportZLAUmowy.NewKPImportZLAUmowyRow();
                rw.Seria = zlarow.Seria;
                rw.Numer = zlarow.Numer;
                rw.Pesel = zlarow.Pesel;
                rw.TypUmowy = umowa.TypUmowy.ToString();
                rw.NrUmowy = umowa.NrUmowy;
                rw.PodstDodat = umowa.PodstDodat.ToString();
                rw.Zakonczona = zakonczona;
                // The row is added only if its key Seria, Numer, Pesel and NrUmowy is absent, so
                // the same contract is not stored twice for one certificate.
                rw.DataRejestracji = DateTime.Now;
                rw.OperRejestruje = upr.Login;

                // Dopisz do DS, jeśli takie nie istnieije
                if (ds.KPImportZLAUmowy.FindBySeriaNumerPeselNrUmowy(rw.Seria, rw.Numer, rw.Pesel, rw.NrUmowy) == null)
                    ds.KPImportZLAUmowy.AddKPImportZLAUmowyRow(rw);
            } catch(Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        //************************************************************

        /// <summary>
        /// Zapisanie danych z DS do bazy danych.
        /// </summary>
        /// <param name="ds"></param>
        private bool ZapiszDSetDoBazy(DSImportZus ds) {
            // Certificates are written before contracts.
            bool succ = true;
            try {
                // Dopisanie ZLA
                foreach(DSImportZus.KPImportZLARow zlarow in ds.KPImportZLA) {
                    // Only certificates not yet in the database are inserted; existing ones are
                    // skipped. A rerun on the same, unrenamed files therefore adds nothing twice.
                    if(!KPImportZLA.CzyIstnieje(zlarow.Seria, zlarow.Numer, zlarow.Pesel)) {
                        KPImportZLA zla = KPImportZLA.DataRow2KPImportZLA(zlarow);
                        // Certificates without a wskazanie value are stored with '0'.
                        if (!zla.wskazanie.HasValue)
                            zla.wskazanie = '0';
                        zla.Dopisz();
                    }
                }

                // Dopisania umowy
                foreach(DSImportZus.KPImportZLAUmowyRow uwrow in ds.KPImportZLAUmowy) {
                    // Contracts use the same check against the database, keyed by the certificate
                    // and NrUmowy.
                    if(!KPImportZLAUmowy.CzyIstnieje(uwrow.Seria,uwrow.Numer,uwrow.Pesel,uwrow.NrUmowy)) {
                        KPImportZLAUmowy uw = KPImportZLAUmowy.DataRow2KPImportZLAUmowy(uwrow);
                        uw.Dopisz();
                    }
                }

            } catch (Exception ex) { 
                // An exception stops the save; rows already inserted stay in the database, and the
                // caller then leaves the files unrenamed.
                MessageBox.Show(ex.Message);
                succ = false;
                return succ;
            }
            return succ;
        }

        //************************************************************
        //************************************************************
        //************************************************************

        [InfraExecutable("FENLANIX", "e-ZLA - Dysponowanie zwolnień lekarskich z ZUS")]
        public void KPIMPZUS_DysponowanieZLA() {
            // The form receives this controller, presumably to load data back through
            // WczytajDaneDoDS, and is disposed when it closes.
            using (FrmEZLA_Dysponowanie frm = new FrmEZLA_Dysponowanie(upr, this))
                frm.ShowDialog();
        }

        //************************************************************

        /// <summary>
        /// Wczytanie danych do DataSeta
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="czyZarejestrowane"></param>
        /// <returns></returns>
        internal DSImportZus WczytajDaneDoDS(DSImportZus ds, bool? czyZarejestrowane = null) {

            // The same czyZarejestrowane value, including null, is passed unchanged to both
            // loaders.
            KPImportZLA.DajWszystkoStatusZarejestrowane(ds,czyZarejestrowane);
            KPImportZLAUmowy.DajWszystkoStatusZarejestrowane(ds,czyZarejestrowane);

            // ToList takes a snapshot of the rows before the display columns are filled.
            ds.KPImportZLA.ToList().ForEach((rw) => {
                UstawWierszZLA(rw);
            });

            ds.KPImportZLAUmowy.ToList().ForEach((rw) => {
                UstawWierszZLAUmowy(rw);
            });

            return ds;
        }

        /// <summary>
        /// Ustawienie customowych wartości w wierszu DS
        /// </summary>
        /// <param name="rw"></param>
        private void UstawWierszZLA(DSImportZus.KPImportZLARow rw) {

            // Age is measured at OdDnia from DataUrodz, or from DataUrodzCzR when DataUrodz is
            // missing. With neither date, IleLat receives null and the age shown is 0.
            rw.CustPeselWiek = string.Format("{0}{1}{2}", rw.Pesel, Environment.NewLine, IleLat(!rw.IsDataUrodzNull() ? rw.DataUrodz : (!rw.IsDataUrodzCzRNull() ? rw.DataUrodzCzR : (DateTime?)null), rw.OdDnia).ToString());
            rw.CustNazwiskoImie = string.Format("{0}{1}{2}", rw.Nazwisko, Environment.NewLine, rw.Imie);
            rw.CustOkres = string.Format("{0}{1}{2}", rw.OdDnia.ToShortDateString(), Environment.NewLine, rw.DoDnia.ToShortDateString());
            // A missing hospital start or end date becomes an empty line in place of a date.
            rw.CustOkresSzpital = string.Format("{0}{1}{2}", rw.IsSzpiOdDniaNull() ? "" : rw.SzpiOdDnia.ToShortDateString(), Environment.NewLine, rw.IsSzpiDoDniaNull() ? "" : rw.SzpiDoDnia.ToShortDateString());
            // The four Kodch codes are trimmed and joined with single spaces.
            rw.CustWskazanie = string.Format("{0} {1} {2} {3}", rw.Kodch1.Trim(), rw.Kodch2.Trim(), rw.Kodch3.Trim(), rw.Kodch4.Trim());
            // The slash and flat number appear only when PrzychNrLokalu is set. Street "Polna",
            // house 5 and flat 3 give "Polna 5/3"; without a flat the result is "Polna 5".
            rw.CustPrzychAdres = string.Format("{0} {1}{2}{3}", rw.PrzychUlica, rw.PrzychNrDomu, string.IsNullOrEmpty(rw.PrzychNrLokalu) ? "" : "/", string.IsNullOrEmpty(rw.PrzychNrLokalu) ? "" : rw.PrzychNrLokalu);
            rw.CustDaneLekarza = string.Format("Nr {0}: {1} {2}", rw.NrLekarza, rw.NazwiskoLekarza, rw.ImieLekarza);
        }

        /// <summary>
        /// Ustawienie customowych wartości w wierszu DS
        /// </summary>
        /// <param name="rw"></param>
        private void UstawWierszZLAUmowy(DSImportZus.KPImportZLAUmowyRow rw) {
            // Display column that puts PodstDodat before the contract number, separated by a
            // space.
            rw.CustNrUmowy = string.Format("{0} {1}", rw.PodstDodat, rw.NrUmowy);
        }

        //************************************************************

        /// <summary>
        /// Wyliczenie ile lat ma osoba od daty
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        private int IleLat(DateTime? start, DateTime end) {
            // With no start date the result stays 0.
            int wiek = 0;

            if (start.HasValue) {
                // Counts full years: it takes the year difference minus one, then adds one if
                // end's month and day are on or after start's. Born 20 May, on 19 May twenty-four
                // years later it gives 23; on 20 May it gives 24.
                wiek = (end.Year - start.Value.Year - 1) +
                    (((end.Month > start.Value.Month) ||
                    ((end.Month == start.Value.Month) &&
                    (end.Day >= start.Value.Day))) ? 1 : 0);
            }

            return wiek;
        }
    }
}
