/*
 * Creates the contribution CSV files for one PPK institution and period. UtworzPlikiSkladek loads
 * contributions and corrections for the period and register into one DSPPK. It then runs the
 * contribution creator and the correction creator in turn through EksportujDaneDoPliku, which asks
 * each creator for its rows and writes them with ZapiszCSVDoPliku. A creator with no rows produces
 * no file. Errors and warnings from every step go into one list returned in
 * WynikiKonstrukcjiPlikow, so callers check CzyUtworzono and BledyIUwagiKonstrukcji rather than
 * catching exceptions.
 */
using CsvHelper;
using Infra.Bezpieczenstwo;
using Infra.Typy;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Infra.KP.PPK.PlikiWymiany.iPKOiPPK_CSV
{
    public class PlikWymiany
    {
        Uprawnienia upr;
        CntrlPPK cntrl;

        public PlikWymiany(Uprawnienia upr, CntrlPPK cntrl)
        {
            this.upr = upr;
            this.cntrl = cntrl;
        }


        
        /// <summary>
        /// Tworzy pliki skladek
        /// </summary>
        /// <param name="sciezkaFolderu">Do którego zapisuje</param>
        /// <param name="idPPK">ID instytucji</param>
        /// <param name="rejestrLP">Jaksi id na potzreby e-PPK</param>
        /// <param name="rokMiesiac">Wybrany okres</param>
        /// <returns>Debug info and opcjonalnie file</returns>
        public WynikiKonstrukcjiPlikow UtworzPlikiSkladek(string sciezkaFolderu, string idPPK, char rejestrLP, RokMiesiac rokMiesiac)
        {
            WynikiKonstrukcjiPlikow wynik = new WynikiKonstrukcjiPlikow();
            wynik.FormatPliku = "CSV";
            
            List<string> bledyIUwagi = new List<string>();

            List<string> zapisanePliki = new List<string>();

            try
            {

                DSPPK ds = new DSPPK();
                // Both creators read from this one data set, so it must hold both the contribution
                // and the correction tables before either export runs.
                cntrl.DajSkladkiIKorektyDoEksportuDoPlikuScaloneDlaW(idPPK, rokMiesiac, rejestrLP, ds);

                //Tworzenie skladek
                PlikPPKSkladki skladki = new PlikPPKSkladki(sciezkaFolderu, bledyIUwagi);
                string sciezkaPlikuSkladki = EksportujDaneDoPliku(idPPK, sciezkaFolderu, ds, skladki, bledyIUwagi);

                //Tworzenie korekt
                PlikPPKKorekty korekty = new PlikPPKKorekty(sciezkaFolderu, bledyIUwagi);
                string sciezkaPlikuKorekty = EksportujDaneDoPliku(idPPK, sciezkaFolderu, ds, korekty, bledyIUwagi);
                

                // Paths are recorded only after both exports finish. If the second export throws,
                // NazwaPlikow comes back empty even when the first file was already written.
                if (sciezkaPlikuSkladki != null) zapisanePliki.Add(sciezkaPlikuSkladki);
                if (sciezkaPlikuKorekty != null) zapisanePliki.Add(sciezkaPlikuKorekty);

                DateTime dtEksportu = DateTime.Now;
                wynik.NrEksportu = 0;
                wynik.DataEksportu = dtEksportu;
                // True when at least one of the two files was written.
                wynik.CzyUtworzono = zapisanePliki.Count > 0;

            }
            catch (Exception e)
            {
                wynik.CzyUtworzono = false;
                // The full exception text is inserted at the front so it comes before any earlier
                // warnings.
                bledyIUwagi.Insert(0, "WYSTĄPIŁ BŁĄD: " + e.ToString());
            }

            wynik.RodzajPlikow = RodzajPlikuEnum.Skladki;
            wynik.NazwaPlikow = zapisanePliki.ToArray();
            wynik.BledyIUwagiKonstrukcji = bledyIUwagi.ToArray();
            return wynik;
        }

        private string EksportujDaneDoPliku(string idPPK, string sciezkaFolderu, 
            DSPPK ds, PlikPPKEksportBazowy plikPPKCreator, List<string> bledyIUwagi)
        {
            object[] recordy = plikPPKCreator.TworzPlik(idPPK, ds);
            return ZapiszCSVDoPliku(sciezkaFolderu, plikPPKCreator.DajNazwePliku(), recordy, plikPPKCreator.DajCSVClassMap());
        }

        private string ZapiszCSVDoPliku(string sciezkaFolderu, string nazwaPliku, object[] dane, 
            CsvHelper.Configuration.ClassMap classMap)
        {
            string sciezkaPliku = null;
            // Null or empty data means no file and a null path, which UtworzPlikiSkladek skips.
            if (dane != null && dane.Length > 0)
            {
                sciezkaPliku = Path.Combine(sciezkaFolderu, nazwaPliku);

                if (File.Exists(sciezkaPliku)) File.Delete(sciezkaPliku);

                // The pl-PL culture writes decimals with a comma, e.g. 12.5m as "12,5", and fields
                // are separated by semicolons. Every field is quoted, and the file uses the
                // Windows-1250 code page.
                CsvHelper.Configuration.CsvConfiguration conf = new CsvHelper.Configuration.CsvConfiguration(System.Globalization.CultureInfo.GetCultureInfo("pl-pl"));
                conf.Delimiter = ";";
                conf.MissingFieldFound = null;
                conf.HasHeaderRecord = true;
                conf.Encoding = System.Text.Encoding.GetEncoding(1250);
                conf.ShouldQuote = args => true;

                using (var writer = new StreamWriter(sciezkaPliku, false, conf.Encoding))
                using (var csv = new CsvWriter(writer, conf))
                {
                    if (classMap != null) csv.Context.RegisterClassMap(classMap);
                    // The array is typed object, so the header comes from the first record's
                    // runtime type, which also picks the registered class map. All records must
                    // share that type, as each creator returns one type.
                    csv.WriteHeader(dane[0].GetType());
                    csv.NextRecord();
                    csv.WriteRecords(dane);
                }
            }
            return sciezkaPliku;
        }

    }
}
