/*
 * Exports contribution and correction CSV files, and imports ePPK identifiers and account numbers
 * from a CSV. UtworzPlikiSkladek loads both data sets into one DSPPK through cntrl and runs each
 * exporter through EksportujDaneDoPliku, which calls ZapiszCSVDoPliku. An empty data set produces
 * no file. All messages go into one list that is returned in the result. ImportujIDIRachunkiPPK
 * reads a headerless semicolon CSV in code page 1250 and matches each row to a person by nrEwid,
 * first name, surname and PESEL. For a matched person it rewrites any REJESTRACJA entry whose ePPK
 * id or account differs, through cntrl, and reports progress once per row.
 */
using Infra.Bezpieczenstwo;
using Infra.Konwersje;
using Infra.Standardy;
using Infra.Typy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Dziedzinowa;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Infra.KP.PPK.PlikiWymiany.PekaoEPPK_CSV
{
    public class PlikWymiany
    {
        Uprawnienia upr;
        /// <summary>
        /// Supplies the export data and saves the modified entries during import.
        /// </summary>
        CntrlPPK cntrl;

        public PlikWymiany(Uprawnienia upr,
            CntrlPPK cntrl)
        {
            this.upr = upr;
            this.cntrl = cntrl;
        }

        /// <summary>
        /// Returns a result even when an exception occurs. CzyUtworzono is true when at least one
        /// of the two files was written, and the same message list is handed to both exporters.
        /// </summary>
        public WynikiKonstrukcjiPlikow UtworzPlikiSkladek(string sciezkaFolderu, string idPPK,
            char rejestrLP, RokMiesiac rokMiesiac)
        {
            WynikiKonstrukcjiPlikow wyniki = new WynikiKonstrukcjiPlikow();

            wyniki.FormatPliku = "CSV";
            
            List<string> bledyIUwagi = new List<string>();
            List<string> listaUtworzonychPlikow = new List<string>();

            try
            {
                DSPPK ds = new DSPPK();
                // One call fills both the PPKSkladki and PPKKorekty tables, and each exporter
                // reads only its own table.
                cntrl.DajSkladkiIKorektyDoEksportuDoPlikuScaloneDlaW(idPPK, rokMiesiac, rejestrLP, ds);

                PlikPPKSkladki plikSkladki = new PlikPPKSkladki(sciezkaFolderu, bledyIUwagi);
                // Gives the full path of the written file, or null when the table had no rows.
                string nazwaPliku = this.EksportujDaneDoPliku(idPPK, sciezkaFolderu, ds, plikSkladki, bledyIUwagi);

                PlikPPKKorekty plikKorekty = new PlikPPKKorekty(sciezkaFolderu, bledyIUwagi);
                string nazwaPlikuKorekty = this.EksportujDaneDoPliku(idPPK, sciezkaFolderu, ds, plikKorekty, bledyIUwagi);

                if (nazwaPliku != null)
                    listaUtworzonychPlikow.Add(nazwaPliku);

                if (nazwaPlikuKorekty != null)
                    listaUtworzonychPlikow.Add(nazwaPlikuKorekty);
                
                DateTime dataEksportu = DateTime.Now;
                wyniki.NrEksportu = 0;
                wyniki.DataEksportu = dataEksportu;
                // True when at least one file was written, e.g. contributions with no corrections
                // gives one file and true.
                wyniki.CzyUtworzono = (listaUtworzonychPlikow.Count > 0);
            }
            catch (Exception e)
            {
                wyniki.CzyUtworzono = false;
                // Inserted at position 0 so the exception text is the first entry of the messages.
                bledyIUwagi.Insert(0, "WYSTĄPIŁ BŁĄD: " + e.ToString());
            }

            // Set on both the success and the exception path, so the caller always gets the file
            // list and messages.
            wyniki.RodzajPlikow = RodzajPlikuEnum.Skladki;
            wyniki.NazwaPlikow = listaUtworzonychPlikow.ToArray();

            wyniki.BledyIUwagiKonstrukcji = bledyIUwagi.ToArray();

            return wyniki;
        }

        /// <summary>
        /// Matches each CSV row to a person and updates that person's REJESTRACJA entries. Each row
        /// with a valid integer id ends up in exactly one of the loaded or not-loaded lists, and
        /// every failed check adds a message that includes the 1-based row number. Errors while
        /// reading the file are not caught here and propagate to the caller.
        /// </summary>
        public WynikiImportuPlikow ImportujIDIRachunkiPPK(string idPPK, string sciezkaPliku, 
            IRaportPostepu reporter)
        {
            WynikiImportuPlikow wyniki = new WynikiImportuPlikow();

            List<int> wczytaneOsoby = new List<int>();
            List<int> niewczytaneOsoby = new List<int>();
            List<string> bledyIUwagi = new List<string>();

            // Parsing uses the current culture. With MissingFieldFound set to null, a row with
            // fewer fields leaves the remaining properties null instead of throwing.
            CsvHelper.Configuration.CsvConfiguration conf = new CsvHelper.Configuration.CsvConfiguration(System.Globalization.CultureInfo.CurrentCulture);
            conf.Delimiter = ";";
            conf.MissingFieldFound = null;
            conf.HasHeaderRecord = false;
            conf.Encoding = Encoding.GetEncoding(1250);

            IdentyfikatorPPKzCSV[] daneWczytane;
            using (var fileReader = new StreamReader(sciezkaPliku, conf.Encoding))
            {
                using (var csvReader = new CsvHelper.CsvReader(fileReader, conf))
                {
                    // GetRecords is lazy, so ToArray reads every record before the reader is
                    // disposed.
                    daneWczytane = csvReader.GetRecords<IdentyfikatorPPKzCSV>().ToArray();
                }
            }

            // The total for the progress reporter is the number of data rows.
            RaportPostepuRozszerzenia.RaportPoczatekPracyEx(reporter, daneWczytane.Length);

            DSXKOP dsxkop = new DSXKOP();
            // Loads all "XKP" person records once, so each row is looked up in memory by
            // FindBySySlowNrEwid.
            XKOP.DajWszystko(dsxkop, "XKP");

            for (int i = 0; i < daneWczytane.Length; i++)
            {
                IdentyfikatorPPKzCSV w = daneWczytane[i];
                
                int nrEwid;
                // A non-integer identifier adds a message, and the row goes into neither list.
                if (int.TryParse(w.UCZESTNIK_IDENTYFIKATOR_INFORMATYCZNY, out nrEwid))
                {
                    bool czyWypelniono = false;
                    var dane = dsxkop.XKOP.FindBySySlowNrEwid(
                        "XKP",
                        nrEwid);
                    if (dane != null)
                    {
                        // First name and surname are compared case-insensitively using the current
                        // culture.
                        if (string.Equals(dane.Imie1, w.IMIE, StringComparison.CurrentCultureIgnoreCase))
                        {
                            if (string.Equals(dane.Nazwisko, w.NAZWISKO, StringComparison.CurrentCultureIgnoreCase))
                            {
                                try
                                {
                                    // The PESEL check passes when either side is blank or the two
                                    // values are equal. A file without a PESEL is therefore
                                    // matched on name alone.
                                    if (string.IsNullOrWhiteSpace(w.NR_PESEL) ||
                                        string.IsNullOrWhiteSpace(dane.PESEL) ||
                                        string.Equals(w.NR_PESEL, dane.PESEL, StringComparison.CurrentCultureIgnoreCase)                                        )
                                    {
                                        DSPPK dsResult = new DSPPK();
                                        KPKOP_PPK.DajWszystkoDlaOsobyZdarzenia(idPPK, nrEwid, "REJESTRACJA",
                                                dsResult);
                                        // With no REJESTRACJA entry there is nothing to update,
                                        // and the person counts as not loaded.
                                        if (dsResult.KPKOP_PPK.Count > 0)
                                        {
                                            foreach (DSPPK.KPKOP_PPKRow wr in dsResult.KPKOP_PPK)
                                            {
                                                // Plain string inequality, so null and "" count as
                                                // different and lead to an update.
                                                if (wr.IdEPPK != w.ID_EPPK_UCZESTNIKA ||
                                                    wr.RachunekPPK != w.PZIF_RACH_PPK)
                                                {
                                                    // The entry is loaded as an object and cloned, and
                                                    // only the clone is changed. ModyfikujWpisPPK
                                                    // receives the old and new versions.
                                                    KPKOP_PPK wpis = KPKOP_PPK.DajObiekt(wr.NrEwid,
                                                        wr.IdPPK,
                                                        wr.DataPrzystapieniaZmiany,
                                                        wr.Zdarzenie);

                                                    KPKOP_PPK wpis2 = (KPKOP_PPK)wpis.Clone();

                                                    // Values are cut to 20 and 50 characters
                                                    // respectively before saving.
                                                    wpis2.idEPPK = Strings.LimitLength(w.ID_EPPK_UCZESTNIKA, 20);
                                                    wpis2.rachunekPPK = Strings.LimitLength(w.PZIF_RACH_PPK, 50);

                                                    cntrl.ModyfikujWpisPPK(wpis, wpis2);
                                                }
                                            }
                                            // The person counts as loaded even when every entry
                                            // already matched and nothing was saved.
                                            czyWypelniono = true;
                                        }
                                        else
                                        {
                                            bledyIUwagi.Add(
                                                String.Format(
                                                    "Nie można zaimportować identyfikata i rachunku PPK, ponieważ dla osoby brak jest wpisu \"REJESTRACJA\". Numer ewid. osoby {0} (numer wiersza z danymi: {1})"
                                                    , nrEwid
                                                    , i + 1
                                                    ));
                                        }
                                    }
                                    else
                                    {
                                        bledyIUwagi.Add( 
                                            String.Format(
                                            "Nr PESEL osoby się nie zgadza, PESEL w pliku: {0}, PESEL w bazie {1}, dla numeru ewid. {2} (numer wiersza z danymi: {3})"
                                            , w.NR_PESEL
                                            , dane.PESEL
                                            , nrEwid
                                            , i + 1
                                            ));
                                    }
                                }
                                catch (Exception e)
                                {
                                    // A failure for one person becomes a message, and the loop
                                    // carries on with the next row.
                                    bledyIUwagi.Add(
                                            String.Format(
                                                "Błąd przy imporcie: {0}. Nr ewid. osoby {1} (numer wiersza z danymi: {2})"
                                                , e.Message
                                                , nrEwid
                                                , i + 1
                                                ));
                                }
                            }
                            else
                            {
                                bledyIUwagi.Add(
                                        String.Format(
                                            "Nazwisko osoby się nie zgadza, nazwisko w pliku: {0}, nazwisko w bazie {1}, dla numeru ewid. {2} (numer wiersza z danymi: {3})"
                                            , w.NAZWISKO
                                            , dane.Nazwisko
                                            , nrEwid
                                            , i + 1
                                            ));
                            }
                        }
                        else
                        {
                            bledyIUwagi.Add(
                                    String.Format(
                                        "Imię osoby się nie zgadza, imie w pliku: {0}, imie w bazie {1}, dla numeru ewid. {2} (numer wiersza z danymi: {3})"
                                        , w.IMIE
                                        , dane.Imie1
                                        , nrEwid
                                        , i + 1
                                        ));
                        }
                    }
                    else
                    {
                        bledyIUwagi.Add(
                                    String.Format(
                                        "Nie odnalezino osoby o numerze ewidencyjnym: {0} (numer wiersza z danymi: {1})"
                                        , nrEwid
                                        , i + 1
                                        ));
                    }
                    // Reached for every row whose identifier parsed. A name or PESEL mismatch, a
                    // person not found or a caught exception all count as not loaded.
                    if (czyWypelniono)
                        wczytaneOsoby.Add(nrEwid);
                    else
                        niewczytaneOsoby.Add(nrEwid);
                }
                else
                {
                    bledyIUwagi.Add(String.Format("Niepoprawny identyfikator informatyczny: {0} (numer wiersza z danymi: {1})",
                            w.UCZESTNIK_IDENTYFIKATOR_INFORMATYCZNY, i + 1));
                }
                // Advanced once per row, including skipped rows, so progress ends at the total
                // given at the start.
                RaportPostepuRozszerzenia.RaportPostepEx(reporter, 1);
            }

            RaportPostepuRozszerzenia.RaportKoniecPracyEx(reporter);

            // True whenever the loop finishes, even if per-row messages were added. A file read
            // error throws before this point.
            wyniki.CzyZakonczonoBezBledu = true;
            wyniki.BledyIUwagi = bledyIUwagi.ToArray();
            wyniki.NrEwidWczytaneOsoby = wczytaneOsoby.ToArray();
            wyniki.NrEwidNiewczytaneOsoby = niewczytaneOsoby.ToArray();

            return wyniki;
        }

        /// <summary>
        /// Runs one exporter: builds the rows, then writes them with that exporter's name and class
        /// map. Returns the full path, or null when no file was written.
        /// </summary>
        private string EksportujDaneDoPliku(string idPPK, string sciezkaFolderu, DSPPK ds,
            PlikPPKEksportBazowy plikPPKCreator,
            List<string> bledyIUwagi)
        {
            object[] dane = plikPPKCreator.TworzPlik(idPPK, ds);

            string nazwaPliku = ZapiszCSVDoPliku(sciezkaFolderu, plikPPKCreator.DajNazwePliku(), dane, 
                    plikPPKCreator.DajCSVClassMap());

            return nazwaPliku;
        }

        private string ZapiszCSVDoPliku(string sciezkaFolderu, 
            string nazwaPliku, 
            object[] dane, 
            CsvHelper.Configuration.ClassMap classMap)
        {
            string sciezkaPliku = null;
            // Null or empty data leaves the path null, so the caller does not list a file.
            if (dane != null && dane.Length > 0)
            {
                sciezkaPliku = Path.Combine(sciezkaFolderu, nazwaPliku);

                if (File.Exists(sciezkaPliku))
                {
                    File.Delete(sciezkaPliku);
                }

                // The Polish culture sets number formatting, so decimal amounts use a comma as the
                // decimal separator. The semicolon delimiter keeps that comma from splitting
                // fields.
                CsvHelper.Configuration.CsvConfiguration conf = new CsvHelper.Configuration.CsvConfiguration(System.Globalization.CultureInfo.GetCultureInfo("pl-pl"));
                conf.Delimiter = ";";
                conf.MissingFieldFound = null;
                conf.HasHeaderRecord = true;
                conf.Encoding = Encoding.GetEncoding(1250);

                using (var fileWriter = new StreamWriter(sciezkaPliku, false, conf.Encoding))
                {
                    using (var csvFile = new CsvHelper.CsvWriter(fileWriter, conf))
                    {
                        // The class map fixes which properties are written and their column
                        // indexes.
                        if (classMap != null)
                            csvFile.Context.RegisterClassMap(classMap);
                        // The header is built from the runtime type of the first element. Each
                        // exporter returns elements of a single type.
                        csvFile.WriteHeader(dane[0].GetType());
                        csvFile.NextRecord();
                        csvFile.WriteRecords(dane);
                    }
                }
            }
            return sciezkaPliku;
        }

    }
}
