/*
 * Imports payroll component amounts from semicolon-separated text files into one payroll list, and
 * also provides two per-person helpers. KPLPImportCSVStart opens a progress dialog whose logic
 * delegate runs KPLPImport_CSV. That method parses every file into a DSKPLpImportCSV dataset,
 * checking each line's period, employee number, contract and component code, and marks each row
 * valid or gives it an error text. KPLPWyplaty_Import then, inside one database transaction, adds
 * people missing from the list and inserts or updates each valid component row.
 * AktualizujSkladnikX2GOsoby recomputes one person's X2G values from X1N and X3P, and
 * KPWyplatyUsunWszystkieSkl removes every component of one list entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;
using Infra.Narzedzia.MD;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.Wspolne;
using System.IO;
using Infra.Standardy.OB;
using Infra.Standardy.Raporty_i_Wydruki;
using Infra.KP.Dziedzinowa;
using Infra.KP.ListaPlac.Rejestr;
using Infra.Narzedzia;
using Infra.GarmeTor;
using Infra.Okresy;
using Infra.Typy;
using System.Data.SqlClient;
using Infra.Standardy.XKodyOperacji;
using Infra.Standardy.PobranieRslSkPl;
using System.Xml.Xsl;
using Infra.NarzDawny.AppConfig;
using System.Linq.Expressions;
using System.Reflection;
using System.CodeDom.Compiler;
using CsvHelper;

namespace Infra.KP.ListaPlac
{
    public partial class CntrlListaPlac
    {
        /// <summary>
        /// Aktualizuje składnik płacowy X2G osoby
        /// </summary>
        public void AktualizujSkladnikX2GOsoby(int okresO, char rejestrLP, RokMiesiac rokMiesiac, int nrListy, int nrEwid, string nrUmowy = "")
        {
            // Recomputes the person's single X2G entry (picked by nrUmowy, default "") so that it
            // equals the X1N total minus the other X2G entries minus the X3P total. The X2G set is
            // fetched without nrUmowy, so entries of other contracts count among "the other X2G
            // entries". The single X1N object is only used as a presence check. Example: X1N
            // entries summing to 1000, X2G entries summing to 300 of which this one is 100, X3P
            // summing to 50, give 1000 - (300 - 100) - 50 = 750.
            var skladnikXIN = KPWyplatySkladniki.DajObiektDlaSkladnika(okresO, rejestrLP,
                                                                                                  rokMiesiac, nrListy,
                                                                                                  nrEwid, "X1N", "");
            var skladnikX2G = KPWyplatySkladniki.DajObiektDlaSkladnika(okresO, rejestrLP,
                                                                                                  rokMiesiac, nrListy,
                                                                                                  nrEwid, "X2G", nrUmowy);
            var skladnikX3P = KPWyplatySkladniki.DajObiektDlaSkladnika(okresO, rejestrLP,
                                                                                                  rokMiesiac, nrListy,
                                                                                                  nrEwid, "X3P", "");

            var zbiorZ1N = KPWyplatySkladniki.DajObiektyDlaSkladnika(okresO, rejestrLP,
                                                                                                  rokMiesiac, nrListy,
                                                                                                  nrEwid, "X1N");
            var zbiorZ2G = KPWyplatySkladniki.DajObiektyDlaSkladnika(okresO, rejestrLP,
                                                                                                  rokMiesiac, nrListy,
                                                                                                  nrEwid, "X2G");
            var zbiorZ3P = KPWyplatySkladniki.DajObiektyDlaSkladnika(okresO, rejestrLP,
                                                                                                  rokMiesiac, nrListy,
                                                                                                  nrEwid, "X3P");
            // Starting at zero makes X3P contribute nothing when its set is null. Because these
            // are decimal?, Sum skips null values, but a null in any subtraction makes the whole
            // result null.
            decimal? wartZ1N = 0, wartZ2G = 0, wartZ3P = 0;

          if (skladnikX2G != null && skladnikXIN != null)
          {
              wartZ1N = zbiorZ1N.Sum(r => r.wartoscBilansowa);

              // The entry's own current value is subtracted from the X2G total so that only the
              // other X2G entries are deducted, and the old value does not feed into the new one.
              wartZ2G = zbiorZ2G.Sum(r => r.wartoscBilansowa) - skladnikX2G.wartoscBilansowa;
              if (zbiorZ3P != null)
              {
                  wartZ3P = zbiorZ3P.Sum(r => r.wartoscBilansowa);
              }
              
              skladnikX2G.wartoscBilansowa = wartZ1N - wartZ2G - wartZ3P;
 
              // The same formula is applied in turn to the list-currency value and to the currency
              // value, reusing the three accumulators.
              wartZ1N = zbiorZ1N.Sum(r => r.wartoscLP);
              wartZ2G = zbiorZ2G.Sum(r => r.wartoscLP) - skladnikX2G.wartoscLP;
              if (zbiorZ3P != null)
              {
                  wartZ3P = zbiorZ3P.Sum(r => r.wartoscLP);
              }
              skladnikX2G.wartoscLP = wartZ1N - wartZ2G - wartZ3P;
                    
              wartZ1N = zbiorZ1N.Sum(r => r.wartoscWalutyLP);
              wartZ2G = zbiorZ2G.Sum(r => r.wartoscWalutyLP) - skladnikX2G.wartoscWalutyLP;
              if (zbiorZ3P != null)
              {
                  wartZ3P = zbiorZ3P.Sum(r => r.wartoscWalutyLP);
              }
              skladnikX2G.wartoscWalutyLP = wartZ1N - wartZ2G - wartZ3P;              
              // Modyfikuj is called once, after all three fields have been set.
              skladnikX2G.Modyfikuj();
          }
        }      

        #region Import CVS

        /// <summary>
        /// Runs the import modally under a progress dialog that allows cancelling. The delegate
        /// returns null, so the dialog has no result to show. If the dialog ends with Abort, its
        /// Blad is passed to the error template.
        /// </summary>
        internal void KPLPImportCSVStart(List<string> par_lstPliki, char par_rejestr, int par_okresO,
                                               short par_rok, short par_miesiac, short par_nrListy,
                                               string par_etap, Form oknoRodzica)
        {
            RaportPostepuDialog od = new RaportPostepuDialog();
            od.InformacjaFormat = "Pobranie do list płac (wykonano kroków: {1} z {2})";
            od.Text = "Pobranie do list płac";
            od.InformacjaPoczatkowa = "Import plików, proszę czekać...";
            od.MoznaAnulowac = true;

            od.Logika = raporter =>
            {       
                KPLPImport_CSV(par_lstPliki, par_rejestr, par_okresO,par_rok, par_miesiac, par_nrListy,
                                             par_etap, oknoRodzica, raporter);
                return null;
            };

            od.ShowDialog(oknoRodzica);
            if (od.DialogResult == DialogResult.Abort)
                OknaDialogowe.ErrorSzablon("Wystąpił bład podczas importu list płac.",
                                                "Import list płac", od.Blad);
        }

        /// <summary>
        /// Reads each file into a fresh dataset, then hands the whole dataset to KPLPWyplaty_Import
        /// for saving. It returns the dataset, including the rows marked invalid and their error
        /// texts, or null if the list stage is already past Wyplacone.
        /// </summary>
        internal DSKPLpImportCSV KPLPImport_CSV(List<string> par_lstPliki, char par_rejestr, int par_okresO, 
                                        short par_rok, short par_miesiac, short par_nrListy, 
                                        string par_etap, Form oknoRodzica, IRaportPostepu raporter)
        {

          // par_etap must hold a number. Any stage above the paid stage stops the import before
          // any file is read.
          if (Convert.ToInt32(par_etap) > (int) KPWyplatyRejestr.EtapyRaportow.Wyplacone)
          {
             OknaDialogowe.ErrorSzablon("Lista zostala juz wypłacona");
             return null;
          }
        
          raporter.RaportPoczatekPracy(par_lstPliki.Count);
          var dataset = new DSKPLpImportCSV();
          DSKPLpImportCSV.RobKPWyplatySkladnikiRow wiersz;
          // The buffer of lines is reused for every file and is cleared before each file is read.
          List<string> wierszeZeSlownika =new List<string>();
          
         foreach (var plik in par_lstPliki)
            {
                // Progress advances once per file, before the existence check. A path that does
                // not exist still counts as a step and is skipped without a message.
                raporter.RaportPostepEx(1);

                if (File.Exists(plik))
                {
                    FileStream fs = new FileStream(plik, FileMode.Open, FileAccess.Read);
                    StreamReader sr = new StreamReader(fs, Encoding.Default);

                    wierszeZeSlownika.Clear();
                    // Splitting on both CRLF and LF handles either line-ending style.
                    // RemoveEmptyEntries drops blank lines, so they never produce rows.
                    wierszeZeSlownika.AddRange(sr.ReadToEnd().Split(new string[] { Environment.NewLine, "\n" },
                        StringSplitOptions.RemoveEmptyEntries).ToList());
                    
                    sr.Close();
                    fs.Close();
                    // This row count taken before the file is where the rollback below stops, so
                    // only this file's rows are discarded on a period mismatch.
                    int liczbaPrzedPlikiem = dataset.RobKPWyplatySkladniki.Count;

                        foreach (var rekord in wierszeZeSlownika)
                        {
                         // A header line is recognised by starting with "rok", compared without
                         // regard to case.
                         if (!rekord.StartsWith("rok", StringComparison.CurrentCultureIgnoreCase))
                         {
                                // The fields used are, in order: year, month, employee number,
                                // component code, amount, and currency symbol.
                                String[] Linia = rekord.Split(';');

                                wiersz = dataset.RobKPWyplatySkladniki.NewRobKPWyplatySkladnikiRow();

                                // Row numbers come from the current row count plus one, so the
                                // first row gets 1. A line skipped later is never added, so it
                                // uses up no number.
                                wiersz.LP = dataset.RobKPWyplatySkladniki.Count + 1;

                                short rok = 0, miesiac = 0;
                                // A year or month that fails to parse stays 0. A year of 0 makes
                                // the whole line be ignored by the check below.
                                short.TryParse(Linia[0], out rok);
                                short.TryParse(Linia[1], out miesiac);
                                
                                if (rok != 0)
                                {
                                    // One line from a different period shows a message and stops
                                    // reading the rest of this file; rows added before it from
                                    // this file are removed from the dataset.
                                    if ((rok != par_rok || miesiac != par_miesiac))
                                    {
                                        oknoRodzica.Invoke(
                                            (MethodInvoker)
                                            delegate
                                                {
                                                  MessageBox.Show(oknoRodzica,
                                                        String.Format("Plik zawiera dane z innego okresu niż: {0}/{1} ",
                                                                      par_rok, par_miesiac),
                                                        "Wystapił błąd");
                                        });
                                        while (dataset.RobKPWyplatySkladniki.Count > liczbaPrzedPlikiem)
                                            dataset.RobKPWyplatySkladniki.Rows.RemoveAt(dataset.RobKPWyplatySkladniki.Count - 1);
                                        break;
                                    }

                                    // Przepisz collects every validation failure. Invalid rows are
                                    // still added to the dataset with Poprawny false and a
                                    // TrescBledu, so they appear in the returned dataset but are
                                    // not saved.
                                    bool Przepisz = true;
                                    wiersz.OkresO = par_okresO;
                                    wiersz.RejestrLP = par_rejestr.ToString();
                                    wiersz.NrListy = par_nrListy;
                                    wiersz.RokObrach = rok;
                                    wiersz.McObrach = miesiac;
                                    wiersz.NrEwid = int.Parse(Linia[2]);
                                    decimal kwota = 0;

                                    // The amount is parsed with the current culture. An unparsable
                                    // amount becomes 0, and a zero amount drops the line before
                                    // any lookup is made.
                                    decimal.TryParse(Linia[4],out kwota);
                                    if (Math.Abs(kwota) == 0)
                                    {
                                         continue;
                                    }

                                    wiersz.WartoscLP = kwota;

                                    // Wyszukanie numeru ewidencyjnego
                                    if (!XKOP.CzyIstnieje("XKP", wiersz.NrEwid))
                                    {
                                        // The "0000000" format pads the number to seven digits,
                                        // e.g. 42 becomes 0000042.
                                        wiersz.TrescBledu = "Błędny numer ewidencyjny " + wiersz.NrEwid.ToString("0000000");
                                        Przepisz = false;
                                    }
                                    else // szukanie umowu
                                    {
                                        var Uprawnienia = true;

                                        // Szukam umowy obowiązującej w ostatnim dniu miesiąca
                                        KPKUPiC umowa;
                                        // Adding a month to the first day and then going back one
                                        // day gives the last day of the row's month, e.g. month 2
                                        // yields the last day of February, leap years included.
                                        var dataOd = new DateTime(rok, miesiac, 1).AddMonths(1);
                                        umowa = KPKUPiC.DajObiektDlaDatyNrEwid(Uprawnienia, wiersz.NrEwid, dataOd.AddDays(-1));

                                        if (umowa != null)
                                        {
                                            wiersz.NrUmowy = umowa.nrUmowy;
                                            // PodstDodat is filled only when a contract is found.
                                            // This lets KPLPWyplaty_Import read its first
                                            // character for every valid row.
                                            wiersz.PodstDodat = umowa.podstDodat.ToString();
                                        }
                                        else
                                        {
                                            Przepisz = false;
                                            wiersz.TrescBledu = "Brak umowy - numer ewidencyjny " + wiersz.NrEwid.ToString("0000000");
                                        }
                                    }

                                    wiersz.KodSkPl = Linia[3].Trim();

                                    // Weryfikacja skladnika czy istnieje w slowniku
                                    if (!XSlSkPl.CzyIstnieje(wiersz.KodSkPl))
                                    {
                                        Przepisz = false;
                                        // This appends to any earlier message, so a row with both
                                        // a missing contract and a missing component carries both
                                        // texts.
                                        wiersz.TrescBledu += "Brak składnika " + wiersz.KodSkPl + " w słowniku składników płac";
                                    }

                                    // The currency symbol is taken as written. An empty value is
                                    // replaced later by the component's dictionary currency.
                                    wiersz.SyWaluty = Linia[5];
                                    wiersz.TypUmowy = "1";
                                    wiersz.SymbDokPlac = "Import";
                                    // The source document number is the year and the two-digit
                                    // month, e.g. month 7 gives a month part of 07.
                                    wiersz.NrdokumZrodlo = string.Format("{0}/{1}", rok, miesiac.ToString("00"));
                                    wiersz.Poprawny = Przepisz;
                                    dataset.RobKPWyplatySkladniki.AddRobKPWyplatySkladnikiRow(wiersz);
                                }                                
                            }
                        }
                    // AcceptChanges after each file marks that file's rows as unchanged in the
                    // dataset.
                    dataset.AcceptChanges();
                }
            }

            // The register entry for the target list is fetched once and passed on for the
            // currency calculation of every component.
            KPWyplatyRejestr wyplatyRejestr = KPWyplatyRejestr.DajObiekt(par_okresO, par_rejestr, par_rok, par_miesiac, par_nrListy);
            KPLPWyplaty_Import(dataset, par_rok, par_miesiac, par_etap, wyplatyRejestr, raporter);

            return dataset;
        }
        #endregion

        #region KPLPWyplaty_Import

        /// <summary>
        /// Works in two passes inside one transaction. The first pass makes sure each valid
        /// person/contract exists on the list; the second writes the component rows. Commit is only
        /// requested at the end of the using block, so an exception or cancellation that leaves
        /// either loop never reaches it.
        /// </summary>
        void KPLPWyplaty_Import(DSKPLpImportCSV ds, short par_rok, short par_miesiac, string par_etap, KPWyplatyRejestr par_wyplatyRejestr, IRaportPostepu raporter)
        {
            using (ITransakcjaBD td = Testy.IoC.DajObiekt<ITransakcjaBD>())
                {

                  var wyplaty = from w in ds.RobKPWyplatySkladniki
                              select new {w.NrEwid,w.NrUmowy,w.OkresO,w.NrListy,w.PodstDodat, w.TypUmowy, w.Poprawny, w.RejestrLP};

                  // Usuwamy powtórzenia osób
                  var wyplatyDistinct = wyplaty.Distinct();

                  raporter.RaportWiadomoscEx("Zapis do list płac (osoby)");
                  raporter.RaportPoczatekPracyEx(wyplatyDistinct.Count());

                  foreach (var w in wyplatyDistinct)
                  {

                    if (w.Poprawny)
                    {
                       raporter.RaportPostepEx(1);
                          try
                          {
                              // The register, contract type and PodstDodat are passed as their
                              // first characters. A person already on the list is left untouched.
                              if (
                                  !KPWyplatyOsoby.CzyIstnieje(w.OkresO, w.RejestrLP[0], par_rok, par_miesiac, w.NrListy, w.NrEwid, w.NrUmowy,
                                                              w.TypUmowy[0]))
                              {
                                  KPWyplaty_Osoby_Dopisz(w.RejestrLP[0], w.OkresO, par_rok, par_miesiac, w.NrListy, w.NrEwid, w.TypUmowy[0], w.NrUmowy,
                                                         w.PodstDodat[0], "0");
                              }
                          }
                          catch (Exception e)
                          {
                              // A failure to add one person is shown, that person's rows are
                              // skipped, and the loop goes on to the remaining people.
                              MessageBox.Show(e.Message);
                              // Rows are matched on NrEwid, NrUmowy, OkresO and NrListy. Marking
                              // them invalid here is what makes the second loop skip them.
                              foreach (var r in ds.RobKPWyplatySkladniki.Where(r => r.NrEwid == w.NrEwid && r.NrUmowy == w.NrUmowy && r.OkresO == w.OkresO && r.NrListy == w.NrListy))
                                  r.Poprawny = false;
                          }

                    }
                  }
                  raporter.RaportKoniecPracyEx();
                  raporter.RaportWiadomoscEx("Zapis do list płac (składniki)");
                  raporter.RaportPoczatekPracyEx(ds.RobKPWyplatySkladniki.Count);

                  // Only rows with Poprawny true are written here; the others are skipped.
                  foreach (var row in ds.RobKPWyplatySkladniki)
                  {
                      raporter.RaportPostep(1);
                      if (!row.Poprawny)
                          continue;

                      // Each valid dataset row is converted into a component object, which is then
                      // completed and saved.
                      KPWyplatySkladniki skladnik = KPWyplatySkladniki.DataRow2KPWyplatySkladniki(row);
                      XSlSkPl skSkPlSl = XSlSkPl.DajObiekt(skladnik.kodSkPl);

                      var nrEwid = skladnik.nrEwid.Value;
                      var typUmowy = skladnik.typUmowy.Value;
                      var nrUmowy = skladnik.nrUmowy;

                      // Szukam najstarszego stanowiska kosztów umowy do końca miesiąca
                      KPKUPiCStKosz umowaStKosz;
                      // The cost position is looked up for the last day of the list's month, not
                      // the row's own month. Rows from another period were already rejected during
                      // reading, so these agree.
                      var dataOd = new DateTime(par_rok, par_miesiac, 1).AddMonths(1);
                      umowaStKosz = KPKUPiCStKosz.DajObiektNajstarszyDoDaty(nrEwid, typUmowy, nrUmowy, dataOd.AddDays(-1));


                      XIndeksKosztow iKosztow = null;

                      if (umowaStKosz != null)
                      {
                          iKosztow = XIndeksKosztow.DajObiekt(umowaStKosz.syZak, umowaStKosz.syStan, umowaStKosz.kontoKosztow, umowaStKosz.syZlec);
                      }

                      // An empty currency from the file falls back to the dictionary currency of
                      // the component code.
                      if (string.IsNullOrEmpty(skladnik.syWaluty))
                      {
                          skladnik.syWaluty = skSkPlSl.syWaluty;
                      }

                      // The due year and month are copied from the calculation period, so imported
                      // amounts are treated as due in the month they are entered.
                      skladnik.rokNalezny = skladnik.rokObrach;
                      skladnik.mcNalezny = skladnik.mcObrach;
                      skladnik.pochodzenieEtap = "0";
                      skladnik.nrUmowyWyplaty = skladnik.nrUmowy;

                      if (iKosztow != null)
                      {
                          skladnik.indeksK = iKosztow.indeksK;
                      }
                      else
                      {
                          // With no cost position, or no cost index for it, the cost index is 0.
                          skladnik.indeksK = 0;
                      }

                      // These fields are reset before KPLPOblicz_WyplatyWaluty runs, so the call
                      // starts from zeros rather than from whatever the row conversion produced.
                      skladnik.opisPzycji = "";
                      skladnik.kwartalNalezny = 0;
                      skladnik.kursDoWalutyBilansowej = 0;
                      skladnik.kursDoWalutyLP = 0;
                      skladnik.wartoscBilansowa = 0;
                      skladnik.wartoscWalutyLP = 0;
                      skladnik.kolejnoscObliczania = 0;
                      skladnik.kolejnoscPotracania = 0;
                      skladnik.iloscDniPracy = 0;
                      skladnik.dniRobAbsencji = 0;
                      skladnik.godzRobAbsencji = 0;

                      KPLPOblicz_WyplatyWaluty(skladnik.syWaluty, skladnik, par_wyplatyRejestr);

                      // The key is period, register, year, month, list, employee number, contract
                      // and component code. An existing entry keeps its idPozycjiLP and is
                      // overwritten, so importing the same line again updates the entry instead of
                      // adding a second one.
                      if (KPWyplatySkladniki.CzyIstnieje(skladnik.okresO.Value, skladnik.rejestrLP.Value,
                                                          skladnik.rokObrach.Value, skladnik.mcObrach.Value,
                                                          skladnik.nrListy.Value, skladnik.nrEwid.Value,
                                                          skladnik.nrUmowy, skladnik.kodSkPl))
                      {
                          KPWyplatySkladniki skNaLiscieObliczen = KPWyplatySkladniki.DajObiekt(skladnik.okresO.Value, skladnik.rejestrLP.Value,
                                                          skladnik.rokObrach.Value, skladnik.mcObrach.Value,
                                                          skladnik.nrListy.Value, skladnik.nrEwid.Value,
                                                          skladnik.nrUmowy, skladnik.kodSkPl);
                          skladnik.idPozycjiLP = skNaLiscieObliczen.idPozycjiLP;
                          skladnik.Modyfikuj();
                      }
                      else
                      {
                          skladnik.DopiszAutoLP();
                      }
                      // The cancel check runs after each saved row, not after skipped invalid
                      // rows.
                      raporter.SprawdzAnulujEx();
                  }
                    td.ZatwierdzPrzyDispose();
            }
            // Progress is closed only after the transaction has been disposed.
            raporter.RaportKoniecPracy();
        }

        #endregion

        /// <summary>
        /// Deletes, within one transaction, every component row that matches the entry's period,
        /// register, year, month, employee number, list, contract type and payment contract number.
        /// Each row is passed through KPWyplatyUsunSkl one at a time.
        /// </summary>
        public void KPWyplatyUsunWszystkieSkl(KPWyplatyOsoby listaPlacOsoby)
        {
            using (var td = Testy.IoC.DajObiekt<ITransakcjaBD>())
            {
                foreach (DataRow r in KPWyplatySkladniki.DajWierszeOkresRejestrRokMiesNrEwidNrListyTypUmowyNrUmowu(listaPlacOsoby.okresO.Value, listaPlacOsoby.rejestrLP.Value, listaPlacOsoby.rokObrach.Value, listaPlacOsoby.mcObrach.Value, listaPlacOsoby.nrEwid.Value, listaPlacOsoby.nrListy.Value, listaPlacOsoby.typUmowy.Value, listaPlacOsoby.nrUmowyWyplaty).Rows)
                {
                    var skladnik = KPWyplatySkladniki.DataRow2KPWyplatySkladniki(r);
                    KPWyplatyUsunSkl(skladnik);
                }
                // Commit is requested only after every row has been passed to KPWyplatyUsunSkl.
                td.ZatwierdzPrzyDispose();
            }
        }
    }
}
