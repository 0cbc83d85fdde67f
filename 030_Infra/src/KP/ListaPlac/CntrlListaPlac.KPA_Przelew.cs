/*
 * Turns the selected, not-yet-exported salary transfer rows of a payroll list into bank orders, in
 * one of four forms: records added through CntrlPrzelewy, or a text file in one of three line
 * layouts written to the folder held in the global parameter "Dir_HB_TXT". Every method takes the
 * same DSKPLpPrzelewy data set and XKontaBankowe payer account, and keeps only rows whose
 * PrzekazanyDoHB is false and Wybor is true. For each row it loads the transfer object, the
 * employee from XKOP and city and bank names from dictionaries. It then reports the count in a
 * message box. Errors are shown to the user instead of being thrown.
 */
using System.Windows.Forms;
using System.IO;
using System.Data;
using System;
using System.Text;
using System.Linq;
using Infra.Bezpieczenstwo;
using Infra.Charakterystyki;
using Infra.Dziedzinowa;
using Infra.Formy;
using Infra.Kontrolery.IO;
using Infra.KP.Dziedzinowa;
using Infra.Standardy;
using Infra.Wiersze;
using Infra.Wydruki;
using Infra.Xml;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using XOkresy = Infra.GarmeTor.XOkresy;
using Infra.FrameworkExtensions.StringExtensions;
using System.Linq;
using Infra.BazyDanych;
using Infra.Charakterystyki;
using Infra.Dziedzinowa;
using Infra.KonfiguratorWydrukow;
using Infra.KP.ListaPlac;
using Infra.NFK.Przelewy;
using Infra.UklMysMan;
using Infra.Wydruki;
using Infra.Xml;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.KP.ListaPlac.Przelewy;


//----------------------------------------------------------------------------

namespace Infra.KP.ListaPlac
{
    public partial class CntrlListaPlac
    {
        //----------------------------------------------------------------------------
        private bool KPLP_Przelew_EksportHBDyspozycjePrzelewu(DSKPLpPrzelewy ds, XKontaBankowe xkonto)
        {
            // Any exception thrown inside this block is shown to the user and the method then
            // returns true, just as a successful export does.
            try
            {
                // An empty table goes straight to the final return false, with no message.
                if (ds.KPWyplatyPrzelewy.Count > 0)
                {

                    // Rows are sorted by NazwaRachunku, so orders are added in that order. The
                    // query is lazy: Count() and the foreach below each run it again.
                    var all = ds.KPWyplatyPrzelewy.Where(s => !s.PrzekazanyDoHB && s.Wybor).OrderBy(r => r.NazwaRachunku);
                    if (all.Count() > 0)
                    {
                        DSKPLpPrzelewy.KPWyplatyPrzelewyRow p = all.First();
                        // The list title comes from the first sorted row only and, after Left(30),
                        // is passed unchanged for every row, even when rows come from different
                        // lists.
                        string fobiek = KPWyplatyRejestr.DajObiekt((int)p.OkresO, p.RejestrLP[0], (int)p.RokObrach, (int)p.McObrach, (int)p.NrListy).tytulListy.Left(30);

                        // A single CntrlPrzelewy instance serves the whole loop. liczha counts
                        // only orders that got a positive number back.
                        var pb = new CntrlPrzelewy(upr);
                        int liczha = 0;

                        string x1 = "";
                        String opis = "";
                        try
                        {
                            // If reading the account description throws, opis stays empty and the
                            // export goes on.
                            opis = xkonto.I_PobierzOpis(xkonto.I_DajKlucz());
                        }
                        catch
                        {
                        }

                        var xo = CntrlXOkresy.okresFirmy.okresO;

                        foreach (var wiersz in all)
                        {
                            // Loads the persistent transfer object by the row's full key, so the
                            // number assigned below can be saved on it.
                            KPWyplatyPrzelewy r = KPWyplatyPrzelewy.DajObiekt((int)wiersz.OkresO, wiersz.RejestrLP[0], (int)wiersz.RokObrach, (int)wiersz.McObrach, (int)wiersz.NrListy, wiersz.NrEwid, wiersz.Rachunek, wiersz.NrUmowyWyplaty);

                            // The bank label falls back in two steps: the short name, then nzBank1
                            // when that is empty, and the literal "BANK" when no dictionary entry
                            // is found.
                            XSlBank xb = XSlBank.DajObiekt(r.bank);
                            if (xb != null)
                            {
                                x1 = xb.nazwaSkr;
                                if (String.IsNullOrEmpty(x1))
                                    x1 = xb.nzBank1;
                            }
                            else
                            {
                                x1 = "BANK";
                            }

                            if (!String.IsNullOrEmpty(r.klasyfBudzet))
                            {
                                // A 9-character classification without the separator gets one
                                // after its fifth character, for example "123456789" becomes
                                // "12345|6789". Other lengths are passed as they are.
                                if (r.klasyfBudzet.Trim().Length == 9 && !r.klasyfBudzet.Contains("|"))
                                {
                                    r.klasyfBudzet = r.klasyfBudzet.Substring(0, 5) + "|" + r.klasyfBudzet.Substring(5);
                                }
                            }

                            // The nullable fields nrEwid, kwota and dataPrzelewu are read with
                            // .Value, so a row missing any of them throws, and the outer catch
                            // shows the message.
                            int nrWys = pb.DopiszHBDyspozycjePrzelewu("FENLANIX", "XKP", r.nrEwid.Value.ToString(), xkonto.nrKonta, opis, r.rachunek, x1, r.kwota.Value, r.dataPrzelewu.Value,
                                r.tytulPrzelewu, xkonto.hBProgram, r.klasyfBudzet, fobiek);

                            // The returned number is saved on the persistent object through
                            // Modyfikuj and also copied into the data set row, so the grid shows
                            // it without reloading.
                            r.nrWysylki = nrWys;
                            r.Modyfikuj();

                            wiersz.NrWysylki = nrWys;
                            if (nrWys > 0)
                            {
                                liczha++;
                            }
                        }
                        // The count includes only orders with a positive number, so it can be
                        // lower than the number of rows processed.
                        MessageBox.Show("Wygenerowanych przelewów:  " + liczha.ToString(), "Eksport przelewów", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);


                        return true;
                    }
                }
                // Reached only when no row is selected and unexported. The caller can then tell
                // "nothing to export" from a completed run.
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Eksport przelewów", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return true;
        }

        /// <summary>
        /// Writes one line per transfer to a ".IMP" file named after the payer account number.
        /// Fields are space-separated and text fields are quoted.
        /// </summary>
        private bool KPLP_Przelew_EksportHBProgram_VIDEOTEL(Int32 pRok, DSKPLpPrzelewy ds, XKontaBankowe xkonto)
        {
            // An empty folder parameter stops the export with an error message before any file is
            // touched. Otherwise a trailing backslash is added when missing.
            string txt_path = GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "Dir_HB_TXT").tekstParam;
            if (txt_path.Length == 0)
            {
                MessageBox.Show("Brak zdefiniowanej ścieżki do folderu przelewów.", "Popraw błędy", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            else if (txt_path.Length > 0)
            {
                if (!txt_path.EndsWith("\\"))
                    txt_path = txt_path + "\\";
            }

            string fpath = txt_path + xkonto.nrKonta + ".IMP";
            int liczha = 0;
            bool append = false;
            // Answering Yes appends to the existing file. Answering No leaves append false, so the
            // StreamWriter truncates the file and a new batch starts.
            if (File.Exists(fpath))
            {
                if (MessageBox.Show("Plik wymiany istnieje. Wybierz Tak aby dopisywać do istniejącego pliku, Nie aby utworzyć nową paczkę", "Plik istnieje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    append = true;
                }
            }

            try
            {
                if (ds.KPWyplatyPrzelewy.Count > 0)
                {

                    var all = ds.KPWyplatyPrzelewy.Where(s => !s.PrzekazanyDoHB && s.Wybor);

                    if (all.Count() > 0)
                    {
                        string sx = "";
                        XSlBank.SetBaza(upr.DajDostepBd());
                        XSlBank.SetUprawnienia(upr);

                        // "NBP" stays as the payer bank name if the lookup throws, for example
                        // when no bank matches xkonto.nrBanku.
                        string bankPlatnika = "NBP";
                        try
                        {
                            bankPlatnika = XSlBank.DajObiekt(xkonto.nrBanku).nazwaSkr;
                        }
                        catch
                        {
                        }

                        // The file is written with the system's default ANSI code page, and the
                        // firm data are read once for all lines.
                        using (StreamWriter sw = new StreamWriter(fpath, append, Encoding.Default))
                        {
                            XFirmaCechy fir = XFirmaCechy.DajObiektAktywny(CntrlXOkresy.okresFirmy.okresO, "XFC");
                            string miastoFirmy = XSlMiast.DajDaneMiejscowosci(fir.idMiejscowosc).NazwaMiasta;

                            foreach (var p in all)
                            {
                                liczha++;
                                // Here the object is built from the data set row itself, not
                                // reloaded from the database as in the first method.
                                KPWyplatyPrzelewy r = KPWyplatyPrzelewy.DataRow2KPWyplatyPrzelewy(p);

                                string line = "";
                                XSlBank xb = XSlBank.DajObiekt(r.bank);
                                if (xb != null)
                                {
                                    sx = xb.nazwaSkr;
                                    if (String.IsNullOrEmpty(sx))
                                        sx = xb.nzBank1;
                                }
                                else
                                {
                                    sx = "BANK";
                                }
                                line += "\"" + sx + "\" ";

                                var oo = XKOP.DajObiekt("XKP", r.nrEwid.Value);

                                // Padding before Substring keeps it from throwing on short text. A
                                // 12-character name stays as it is, while a 60-character one is
                                // cut to 35 characters and then trimmed.
                                sx = (oo.nazwisko + " " + oo.imie1).PadRight(50).Substring(0, 35).Trim();
                                line += "\"" + sx + "???";
                                line += oo.adStUlica.PadRight(40).Substring(0, 35).Trim().ToUpper() + "???";
                                var mp = XSlMiast.DajObiekt(oo.adStNrMiasta);
                                if (mp != null)
                                    line += mp.nMiasta.PadRight(50).Substring(0, 35).Trim().ToUpper() + "\" ";
                                else
                                    line += "\" ";

                                // Spaces are removed from the account number. The fixed "1 " after
                                // it is written for every line.
                                line += "\"" + r.rachunek.Replace(" ", "") + "\" ";
                                line += "1 ";
                                // "F2" follows the current culture, so a comma separator is turned
                                // into a dot. For example 1234.5 gives "1234,50" and then
                                // "1234.50".
                                line += r.kwota.Value.ToString("F2").Replace(",", ".") + " ";
                                line += "\"" + bankPlatnika + "\" ";
                                line += "\"" + fir.naFirmy1.Replace("\"", "") + "???" + fir.naFirmy2.Replace("\"", "").Trim() + "???\" ";
                                line += "\"" + xkonto.nrKonta + "\" ";

                                // The title is padded to 70 and split into two 35-character parts.
                                // Characters past 70 are dropped, and the first part keeps its
                                // padding, so it is always exactly 35 characters.
                                sx = r.tytulPrzelewu.Replace("\"", "").PadRight(70);
                                line += "\"" + sx.Substring(0, 35) + "???";
                                line += sx.Substring(35, 35).Trim() + "???\" ";
                                line += "\"PLN\" ";

                                sx = (oo.nazwisko + " " + oo.imie1).PadRight(40).Substring(0, 35).Trim();
                                line += "\"" + sx + "\" ";
                                // The same shortened employee name is written twice, as two
                                // separate quoted fields.
                                line += "\"" + sx + "\" ";
                                line += "\"N\" ";
                                // The employee number is padded to seven digits with zeros, so 42
                                // becomes "0000042".
                                line += "\"INFRA KPNet:" + oo.nrEwid.ToString().PadLeft(7, '0') + "\" ";
                                line += "\"N\" \"\" \"0\" \"";

                                // A null classification is treated as empty. After padding to 30,
                                // its first five characters are written, then the trimmed rest.
                                sx = (r.klasyfBudzet ?? "").PadRight(30);
                                line += sx.Substring(0, 5) + "???" + sx.Substring(5).Trim() + "???\"";

                                sw.WriteLine(line);
                            }
                            sw.Close();
                        }

                        MessageBox.Show("Wygenerowano przelewów:  " + liczha.ToString(), "Eksport przelewów", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Eksport przelewów", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Reached when the table is empty, when no row qualifies, or after an exception
            // message. In every case false is returned.
            return false;
        }

        /// <summary>
        /// Writes comma-separated lines with quoted text fields to a file named by the payer
        /// account and the home-banking program code. It can then convert each line to another
        /// character table.
        /// </summary>
        private bool KPLP_Przelew_EksportHBProgram_PLI(Int32 pRok, DSKPLpPrzelewy ds, XKontaBankowe xkonto)
        {
            string txt_path = GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "Dir_HB_TXT").tekstParam; ;
            if (txt_path.Length == 0)
            {
                MessageBox.Show("Brak zdefiniowanej ścieżki do folderu przelewów.", "Popraw błędy", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            else if (txt_path.Length > 0)
            {
                if (!txt_path.EndsWith("\\"))
                    txt_path = txt_path + "\\";
            }

            // The file extension is the account's hBProgram value, so each program gets its own
            // file per account.
            string fpath = txt_path + xkonto.nrKonta + "." + xkonto.hBProgram;
            int liczha = 0;
            bool append = false;
            if (File.Exists(fpath))
            {
                if (MessageBox.Show("Plik wymiany istnieje. Wybierz Tak aby dopisywać do istniejącego pliku, Nie aby utworzyć nową paczkę", "Plik istnieje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    append = true;
                }
            }

            var hbprog = GarmeTor.XSlHBProgram.DajObiekt(xkonto.hBProgram);
            // Conversion runs only when the program dictionary entry has a non-empty wersjaHB. An
            // empty one leaves lines in the writer's default encoding.
            bool przetwarzajKodowanie = !String.IsNullOrEmpty(hbprog.wersjaHB);

            try
            {
                if (ds.KPWyplatyPrzelewy.Count > 0)
                {

                    var all = ds.KPWyplatyPrzelewy.Where(s => !s.PrzekazanyDoHB && s.Wybor);

                    if (all.Count() > 0)
                    {
                        XSlBank.SetBaza( upr.DajDostepBd());
                        XSlBank.SetUprawnienia(upr);

                        liczha = 0;
                        using (StreamWriter sw = new StreamWriter(fpath, append, Encoding.Default))
                        {
                            XFirmaCechy fir = XFirmaCechy.DajObiektAktywny(CntrlXOkresy.okresFirmy.okresO, "XFC");

                            // The firm block is identical for every line, so it is built once
                            // before the loop. Its parts are joined with "|" and it ends with a
                            // comma.
                            string fDane = "\"" +fir.naFirmy1.Replace("\"", "") + "|" + fir.naFirmy2.Replace("\"", "") + "|" + fir.ulica + "|" + XSlMiast.DajDaneMiejscowosci(fir.idMiejscowosc).NazwaMiasta + "\",";

                            foreach (var p in all)
                            {
                                liczha++;
                                KPWyplatyPrzelewy r = KPWyplatyPrzelewy.DataRow2KPWyplatyPrzelewy(p);

                                string line = "";
                                line += "110,";
                                DateTime ldate = r.dataPrzelewu.Value;
                                // The date is written as year, then two-digit month and day, so
                                // month 3 day 5 gives "03" and "05" after the year.
                                line += ldate.Year.ToString() +
                                    ldate.Month.ToString().PadLeft(2, '0') +
                                    ldate.Day.ToString().PadLeft(2, '0') + ",";

                                // The amount is written in grosze whatever the culture, for
                                // example 1234,50 becomes "123450".
                                line += ((long)Math.Round(r.kwota.Value * 100)).ToString() + ",";
                                // Takes the eight characters after the first two of the space-free
                                // payer account. An account shorter than 10 characters makes
                                // Substring throw, which ends the export through the catch.
                                line += r.rachunekPlatnika.Replace(" ", "").Substring(2, 8) + ",";
                                line += "0,";

                                line += "\"" + r.rachunekPlatnika.Replace(" ", "") + "\",";
                                line += "\"" + r.rachunek.Replace(" ", "") + "\",";

                                line += fDane;

                                var oo = XKOP.DajObiekt("XKP", r.nrEwid.Value);

                                // Name and city are cut to 35 characters and the street to 35. The
                                // three are "|"-separated inside one quoted field, and a missing
                                // city leaves an empty part.
                                line += "\"" + oo.nazwaSkr.PadRight(50).Substring(0, 35).Trim() +"|";
                                var mp = XSlMiast.DajObiekt(oo.adStNrMiasta);
                                if (mp != null)
                                    line += mp.nMiasta.PadRight(50).Substring(0, 35).Trim() + "|";
                                else
                                    line += "|";
                                line += oo.adStUlica.PadRight(40).Substring(0, 35).Trim() + "|\",0,";

                                line += r.rachunek.Replace(" ", "").Substring(2, 8) + ",";

                                // The title is split into two 35-character parts in the same way
                                // as in the ".IMP" export. The first part keeps its padding.
                                string tytt = r.tytulPrzelewu.PadRight(70);
                                line += "\"" + tytt.Substring(0, 35) + "|";
                                line += tytt.Substring(35, 35).Trim() + "||\",\"\",\"\",\"51\"";
                                // Only the first letter of wersjaHB, upper-cased, is checked. "W"
                                // keeps the text, "L" and "M" convert it, and any other letter
                                // leaves it unchanged.
                                if (przetwarzajKodowanie)
                                {
                                    switch (hbprog.wersjaHB.ToUpper().Substring(0,1))
                                    {
                                        case "W":
                                            break;
                                        case "L":
                                            line = Infra.Konwersje.Latin.WinToLat(line);
                                            break;
                                        case "M":
                                            line = Infra.Konwersje.Mazowia.WinToMaz(line);
                                            break;
                                    }
                                }
                                // Conversion happens after the whole line is built, so it applies
                                // to the fixed fields as well.
                                sw.WriteLine(line);


                            }
                            sw.Close();
                        }

                        MessageBox.Show("Wygenerowano przelewów:  " + liczha.ToString(), "Eksport przelewów", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Eksport przelewów", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // As in the ".IMP" export, false covers nothing to export and a failed export alike.
            return false;

            }

        /// <summary>
        /// Writes a "|"-separated file that starts with a header line. Unlike the other file
        /// exports, it never appends: it always replaces an existing file.
        /// </summary>
        private bool KPLP_Przelew_EksportHBProgram_BZWBK(DSKPLpPrzelewy ds, XKontaBankowe xkonto)
        {
            string txt_path = GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "Dir_HB_TXT").tekstParam; ;
            if (txt_path.Length == 0)
            {
                MessageBox.Show("Brak zdefiniowanej ścieżki do folderu przelewów.", "Popraw błędy", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            else if (txt_path.Length > 0)
            {
                if (!txt_path.EndsWith("\\"))
                    txt_path = txt_path + "\\";
            }

            string fpath = txt_path + xkonto.nrKonta + "." + xkonto.hBProgram;
            int liczha = 0;
           
            // Declining the overwrite prompt returns false before anything is written. Accepting
            // lets the StreamWriter below, opened with append set to false, truncate the file.
            if (File.Exists(fpath))
            {
                if (MessageBox.Show("Plik wymiany istnieje, kontynuacja spowoduje usunięcie tych danych. Czy kontynuować?", "Plik istnieje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return false;
                }
            }

            var hbprog = GarmeTor.XSlHBProgram.DajObiekt(xkonto.hBProgram);
            string wersjaHbprog = hbprog.wersjaHB;
            // The header version is taken from wersjaHB only when it starts with a digit.
            // Otherwise the fixed number shown is used.
            if (String.IsNullOrEmpty(wersjaHbprog) || !Char.IsDigit(hbprog.wersjaHB[0]))
                wersjaHbprog = "4120414";

            try
            {
                if (ds.KPWyplatyPrzelewy.Count > 0)
                {

                    var all = ds.KPWyplatyPrzelewy.Where(s => !s.PrzekazanyDoHB && s.Wybor);

                    if (all.Count() > 0)
                    {
                        // The writer is inside a using block, so the file is closed even if an
                        // exception is thrown while writing.
                        using (StreamWriter sw = new StreamWriter(fpath, false, Encoding.Default))
                        {

                        var xo = CntrlXOkresy.okresFirmy.okresO;

                        string sx = "";

                        // The header is the version followed by "|1" and is written once, before
                        // any transfer line.
                        sx = wersjaHbprog + "|1";
                        sw.WriteLine(sx);

                        foreach (var p in all)
                        {
                            liczha++;
                            KPWyplatyPrzelewy r = KPWyplatyPrzelewy.DataRow2KPWyplatyPrzelewy(p);

                            string line="";
                            // Each record starts with "1|", followed by the space-free payer and
                            // recipient accounts.
                            line += "1|";
                            line = line + r.rachunekPlatnika.Replace(" ", "") + "|";
                            line = line + r.rachunek.Replace(" ", "") + "|";
                            
                            var oo= XKOP.DajObiekt("XKP", r.nrEwid.Value);
                            // The name is cut to 40 characters. The address field joins the city,
                            // the street and the postal code, each cut to 32, 32 and 6 characters
                            // and separated by single spaces.
                            line = line + oo.nazwaSkr.PadRight(40).Substring(0, 40).Trim() + "|";
                            var mp = XSlMiast.DajObiekt(oo.adStNrMiasta);
                            if (mp != null)
                                line += mp.nMiasta.PadRight(50).Substring(0, 32).Trim();
                            if (!String.IsNullOrEmpty(oo.adStUlica))
                                line = line + " " + oo.adStUlica.PadRight(40).Substring(0, 32).Trim();
                            // adStKod has PadRight called on it directly, so a null postal code
                            // throws and the catch ends the export.
                            line = line + " " + oo.adStKod.PadRight(10).Substring(0, 6).Trim() + "|";

                            // The amount has no separator replacement, so its decimal mark follows
                            // the current culture.
                            line = line + r.kwota.Value.ToString("F2") + "|1|";

                            // The title can be up to 140 characters, with no splitting, and is
                            // followed by two empty fields.
                            line = line + r.tytulPrzelewu.PadRight(140).Substring(0, 140).Trim() + "||";

                            sw.WriteLine(line);
                        }
                        sw.Close();
                        }

                        MessageBox.Show("Wygenerowano przelewów:  " + liczha.ToString(), "Eksport przelewów", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Eksport przelewów", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Reached after an error message, or when the table is empty or has no selected
            // unexported rows.
            return false;

        }
    }
}
