/*
 * Fills the form fields of a stored PDF template for an enforcement title (the "TW-1" form) from
 * one decision record, saves the filled copy, opens Acrobat and stores the saved file's bytes
 * against the decision. FillTW1 is the entry point. It loads the company, debtor, active reminder
 * and the debtor's administrative units into instance fields, writes the template to the temp
 * folder and loads it with Syncfusion. It then calls V3 or V2 by the template's validity date, and
 * both read those shared fields. So the fields must be set and pdfFormFields loaded before any V
 * method runs, and the document is closed right after saving.
 */
using Infra.Bezpieczenstwo;
using Infra.Mandaty.Odsetki;
using Infra.Standardy;
using Infra.GarmeTor;
using Microsoft.Win32;
using Syncfusion.Pdf.Parsing;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Infra.Mandaty.Decyzje
{
    public class TW1Form
    {
        /// <summary>
        /// The decision being turned into a title, set at the start of FillTW1. Every V method and
        /// the interest calculation read it, so it must be assigned before they run.
        /// </summary>
        private MDTDecyzje decyzja;
        /// <summary>
        /// Company record, loaded as the active entry for the company period in FillTW1. The
        /// creditor section takes its name parts, address, tax number and registry number from it
        /// when the creditor parameters are blank.
        /// </summary>
        private XFirmaCechy firma;
        /// <summary>
        /// Debtor loaded by the decision's debtor id. Its rodzPlat character picks the
        /// natural-person or other checkbox, and its address parts feed the A1 fields.
        /// </summary>
        private MDTDluznicy dluznik;
        /// <summary>
        /// Active reminder for the decision number. The V methods read its receipt date and use its
        /// decision and reminder numbers to look up the interest rate.
        /// </summary>
        private MDTUpomnienia upom;
        /// <summary>
        /// Debtor's city, or null when the lookup in FillTW1 fails. FillTW1 may reload it after the
        /// user assigns a commune in the dialog.
        /// </summary>
        private XSlMiast miasto;
        /// <summary>
        /// Voivodeship, district and commune are filled only when the city has a commune number
        /// above zero. FillTW1 does not reset them, so if resolution is skipped or throws, they
        /// keep what an earlier call on this instance left, or null on first use.
        /// </summary>
        private XSlWoj woj;
        private XSlGmin gmina;
        private XSlPow powiat;
        /// <summary>
        /// Template record picked by the name "TW-1" and the title date. Its plik gives the temp
        /// file name, dokument holds the PDF bytes and obowOd chooses between V3 and V2.
        /// </summary>
        private MDTFormularze formul;
        /// <summary>
        /// The loaded document and its field collection only exist between loading in FillTW1 and
        /// pdf.Close in its finally block. The V methods write to pdfFormFields during that window.
        /// </summary>
        private PdfLoadedDocument pdf;
        private PdfLoadedForm form;
        private PdfLoadedFormFieldCollection pdfFormFields;
        /// <summary>
        /// Permissions passed to the interest calculator and the city dialog; its Login is stored
        /// with the saved title.
        /// </summary>
        private Uprawnienia upr;

        /// <summary>
        /// Wystawienie tytułu egzekucyjnego
        /// </summary>
        private void V1()
        {
            /// Numer Tytułu
            try
            {
                // Every field in V1 is written inside its own empty catch. A missing field key, a
                // null nullable value or a null lookup object skips only that field and leaves it
                // blank, and the rest of the form is still filled. V1 uses the bare field keys (1,
                // 2, A1_x, E_x, F_x) and the checkbox value "Yes".
                pdfFormFields.SetField("1", decyzja.nrTyt);
            }
            catch (Exception)
            {
            }
            /// Data wystawienia tytułu
            try
            {
                // dataTytul.Value throws when the title date is null. The catch then leaves the
                // field empty. ToShortDateString follows the current culture's short date pattern.
                pdfFormFields.SetField("2", decyzja.dataTytul.Value.ToShortDateString());
            }
            catch { }
            /// Decyzję wydano, jeżeli upłynął termin płatności
            try
            {
                // "Yes" is passed as the checked value of a checkbox field. It has to match the
                // export value defined in this template for the box to show as ticked.
                pdfFormFields.SetField("3_1", "Yes");
            }
            catch { }
            /// Dłużnik
            /// Dłużnik - Osoba fizyczna ?
            if (dluznik.rodzPlat == '0')
            {
                // rodzPlat equal to the character '0' ticks A1_1_1. Any other value, including
                // 'O', ticks A1_1_2.
                try
                {
                    pdfFormFields.SetField("A1_1_1", "Yes");
                }
                catch { }
            }
            else
            {
                /// nie
                try
                {
                    pdfFormFields.SetField("A1_1_2", "Yes");
                }
                catch { }
            }
            try
            {
                // This box is ticked for every debtor, with no condition.
                pdfFormFields.SetField("A1_2_1", "Yes");
            }
            catch { }
            try
            {
                // The three name parts are joined with single spaces and not trimmed. If parts A
                // and B are set and the third is null, the field gets "A B " with a trailing
                // space.
                pdfFormFields.SetField("A1_4", dluznik.NamePart1 + " " + dluznik.NamePart2 + " " + dluznik.NamePart3);
            }
            catch { }
            try
            {
                pdfFormFields.SetField("A1_5", "POLSKA");
            }
            catch { }
            try
            {
                // The region names get a leading space and are upper-cased. If woj, powiat or
                // gmina is null because FillTW1 could not resolve them, the NullReferenceException
                // is caught and the field stays empty.
                pdfFormFields.SetField("A1_6", " " + woj.nWojew.ToUpper());
            }
            catch { }
            try
            {
                pdfFormFields.SetField("A1_7", " " + powiat.nPowiat.ToUpper());
            }
            catch { }
            try
            {
                pdfFormFields.SetField("A1_8", " " + gmina.nGmina.ToUpper());
            }
            catch { }
            try
            {
                pdfFormFields.SetField("A1_9", dluznik.ulica);
            }
            catch { }
            try
            {
                pdfFormFields.SetField("A1_12", miasto.nMiasta.ToUpper());
            }
            catch { }
            try
            {
                pdfFormFields.SetField("A1_13", dluznik.kod);
            }
            catch { }
            try
            {
                pdfFormFields.SetField("A1_14", dluznik.poczta.ToUpper());
            }
            catch { }
            try
            {
                pdfFormFields.SetField("A1_15", dluznik.nIP);
            }
            catch { }
            try
            {
                pdfFormFields.SetField("A1_17", dluznik.regon);
            }
            catch { }
            /// Organ wydający
            try
            {
                // Issuing-authority text comes from global parameters by key. If a key cannot be
                // read, the exception is caught and E_1 or E_2 stays blank.
                string par1 = MDTParGlob.DajWartoscParametru("10TytAktNor");
                pdfFormFields.SetField("E_1", par1);
            }
            catch { }
            try
            {
                string par1 = MDTParGlob.DajWartoscParametru("20TytRodz");
                pdfFormFields.SetField("E_2", par1);
            }
            catch { }
            /// rodzaj decyzji podstawowej
            try
            {
                pdfFormFields.SetField("E_3_3", "Yes");
            }
            catch { }
            /// Nr decyzji podstawowej
            if (decyzja.wskGITD.Value && decyzja.wynikGITD == "Uchylenie dec. w całości -nałożenie kary")
            {
                try
                {
                    // This branch runs only when the decision is flagged for GITD review and
                    // wynikGITD equals this exact text. In that case the GITD decision number is
                    // entered instead of the local one. wskGITD.Value is evaluated outside any
                    // try, so a null flag throws out of V1.
                    pdfFormFields.SetField("E_4", decyzja.nrDecGITD);
                }
                catch { }
            }
            else
            {
                try
                {
                    // A decision number whose slash sits at index 3 gets a leading zero, so
                    // "123/X" becomes "0123/X" while "1234/X" stays as is. The parameter
                    // 30TytPodst is prepended to the result.
                    string par1 = MDTParGlob.DajWartoscParametru("30TytPodst") + (decyzja.nrDec.IndexOf('/') == 3 ?("0" + decyzja.nrDec) : decyzja.nrDec);
                    pdfFormFields.SetField("E_4", par1);
                }
                catch { }
            }
            /// Data decyzji
            try
            {
                pdfFormFields.SetField("E_5", decyzja.dataWystawienia.Value.ToShortDateString());
            }
            catch { }
            /// Upomnienie - weszło w życie
            try
            {
                pdfFormFields.SetField("E_6_4", "Yes");
            }
            catch { }
            /// Data upomnienia
            try
            {
                pdfFormFields.SetField("E_9", upom.dataOtrz.Value.ToShortDateString());
            }
            catch { }
            /// Koszt upomnienia
            try
            {
                string par1 = MDTParGlob.DajWartoscParametru("100KosztUpom");
                pdfFormFields.SetField("E_10", par1);
            }
            catch { }
            /// Kwota zaległości wynikającej z decyzji
            try
            {
                // Outstanding amount from the decision, formatted with two decimals using the
                // current culture's decimal separator.
                pdfFormFields.SetField("E1_1", decyzja.kwotaTytul.Value.ToString("f2"));
            }
            catch { }
            /// Data powstania zobowiązania, od którego nalicza się odsetki za zwłokę
            if (decyzja.wskGITD.Value && decyzja.wynikGITD == "Uchylenie dec. w całości -nałożenie kary")
            {
                try
                {
                    // The interest start date follows the same GITD test as E_4. It uses the GITD
                    // ruling date for that result and the issue date otherwise.
                    pdfFormFields.SetField("E1_5", decyzja.dataRozstGITD.Value.ToShortDateString());
                }
                catch { }
            }
            else
            {
                try
                {
                    pdfFormFields.SetField("E1_5", decyzja.dataWystawienia.Value.ToShortDateString());
                }
                catch { }
            }
            /// Organ podatkowy 
            try
            {
                // Creditor name. Each parameter is read in its own try, so a missing one stays "".
                // Only when both are null, empty or whitespace is the company's four name parts
                // joined instead. Trim removes outer spaces only, so an empty middle part leaves a
                // double space inside.
                string par1 = "";
                string par2 = "";
                try
                {
                    par1 = MDTParGlob.DajWartoscParametru("10Wierz1");
                }
                catch { }
                try
                {
                    par2 = MDTParGlob.DajWartoscParametru("20Wierz2");
                }
                catch { }
                string st1;
                if (string.IsNullOrWhiteSpace(par1) && string.IsNullOrWhiteSpace(par2))
                {
                    st1 = (firma.naFirmy1 + " " + firma.naFirmy2 + " " + firma.naFirmy3 + " " + firma.naFirmy4).Trim();
                }
                else
                {
                    st1 = (par1 + " " + par2).Trim();
                }
                pdfFormFields.SetField("F_1", st1);
            }
            catch { }
            try
            {
                // The address takes two lines joined by CRLF: street, house number and "/local"
                // only when a local number is present, then postal code and city name. For
                // example, street S, house 5 and local 2 give "S 5/2". The city is looked up by
                // the company's idMiejscowosc.
                pdfFormFields.SetField("F_2", firma.ulica + " " + firma.nrDomu + (!string.IsNullOrEmpty(firma.nrLokalu) ? "/" + firma.nrLokalu : "") + "\r\n" + firma.kodPoczt + " " + XSlMiast.DajObiekt(firma.idMiejscowosc).nMiasta);
            }
            catch { }
            try
            {
                pdfFormFields.SetField("F_3", firma.nIP);
            }
            catch { }
            try
            {
                pdfFormFields.SetField("F_4", firma.regon);
            }
            catch { }
            try
            {
                string par1 = MDTParGlob.DajWartoscParametru("40TytGITD");
                pdfFormFields.SetField("F_5", par1);
            }
            catch { }
            try
            {
                // Bank account number from the decision record.
                pdfFormFields.SetField("F_6", decyzja.nrKonta);
            }
            catch { }
        }

        /// <summary>
        /// Fills the older template layout, whose keys use the P_ prefix. It covers the same
        /// sections as V1 and adds the debtor's house and local numbers, conditional numbering of
        /// the base decision, optional interest fields and a city-specific date for E1_05. Most
        /// writes are in their own empty catch. The interest block and the reading of the city
        /// parameter are not, so a failure there leaves V2 through FillTW1's finally, which closes
        /// the document.
        /// </summary>
        private void V2()
        {
            /// Numer Tytułu
            try
            {
                pdfFormFields.SetField("P_01", decyzja.nrTyt);
            }
            catch (Exception)
            {
            }
            /// Data wystawienia tytułu
            try
            {
                pdfFormFields.SetField("P_02", decyzja.dataTytul.Value.ToShortDateString());
            }
            catch { }
            /// Decyzję wydano, jeżeli upłynął termin płatności
            try
            {
                pdfFormFields.SetField("P_03_01", "Yes");
            }
            catch { }
            /// Dłużnik
            /// Dłużnik - Osoba fizyczna ?
            if (dluznik.rodzPlat == '0')
            {
                try
                {
                    // '0' is the only value that ticks the natural-person box here. V3 also
                    // accepts 'O'.
                    pdfFormFields.SetField("P_A1_01_01", "Yes");
                }
                catch { }
            }
            else
            {
                /// nie
                try
                {
                    pdfFormFields.SetField("P_A1_01_02", "Yes");
                }
                catch { }
            }
            try
            {
                pdfFormFields.SetField("P_A1_02_01", "Yes");
            }
            catch { }
            try
            {
                pdfFormFields.SetField("P_A1_04", dluznik.NamePart1 + " " + dluznik.NamePart2 + " " + dluznik.NamePart3);
            }
            catch { }
            try
            {
                pdfFormFields.SetField("P_A1_05", "POLSKA");
            }
            catch { }
            try
            {
                pdfFormFields.SetField("P_A1_06", " " + woj.nWojew.ToUpper());
            }
            catch { }
            try
            {
                pdfFormFields.SetField("P_A1_07", " " + powiat.nPowiat.ToUpper());
            }
            catch { }
            try
            {
                pdfFormFields.SetField("P_A1_08", " " + gmina.nGmina.ToUpper());
            }
            catch { }
            try
            {
                pdfFormFields.SetField("P_A1_09", dluznik.ulica);
            }
            catch { }
            try
            {
                // House number and local number are passed as stored. A null value either leaves
                // the field blank or is swallowed by the catch.
                pdfFormFields.SetField("P_A1_10", dluznik.nrDomu);
            }
            catch { }
            try
            {
                pdfFormFields.SetField("P_A1_11", dluznik.nrLokalu);
            }
            catch { }
            try
            {
                pdfFormFields.SetField("P_A1_12", miasto.nMiasta.ToUpper());
            }
            catch { }
            try
            {
                pdfFormFields.SetField("P_A1_13", dluznik.kod);
            }
            catch { }
            try
            {
                pdfFormFields.SetField("P_A1_14", dluznik.poczta.ToUpper());
            }
            catch { }
            try
            {
                pdfFormFields.SetField("P_A1_15", dluznik.nIP);
            }
            catch { }
            try
            {
                pdfFormFields.SetField("P_A1_17", dluznik.regon);
            }
            catch { }
            /// Organ wydający
            try
            {
                string par1 = MDTParGlob.DajWartoscParametru("10TytAktNor");
                pdfFormFields.SetField("P_E_01", par1);
            }
            catch { }
            try
            {
                string par1 = MDTParGlob.DajWartoscParametru("20TytRodz");
                pdfFormFields.SetField("P_E_02", par1);
            }
            catch { }
            /// rodzaj decyzji podstawowej
            try
            {
                pdfFormFields.SetField("P_E_03_03", "Yes");
            }
            catch { }
            /// Nr decyzji podstawowej
            if (decyzja.wskGITD.Value && decyzja.wynikGITD != "Utrzymanie dec. w mocy")
            {
                // Unlike V1, any wynikGITD other than the exact text "Utrzymanie dec. w mocy"
                // selects the GITD decision number, and a null result counts too. wskGITD.Value is
                // read outside a try, so a null flag throws out of V2.
                try
                {
                    pdfFormFields.SetField("P_E_04", decyzja.nrDecGITD);
                }
                catch { }
            }
            else
            {
                try
                {
                    // When parameter 05NumDec holds bool.TrueString ("True"), the number is
                    // rebuilt as the fixed prefix plus parameter 10NumWITD plus the decision
                    // number, padded the same way as in V1. Otherwise the raw decision number is
                    // used. If either parameter object is null, the catch leaves P_E_04 empty.
                    MDTParGlob par0 = MDTParGlob.DajObiekt("10NumWITD");
                    MDTParGlob par5 = MDTParGlob.DajObiekt("05NumDec");
                    string gg = decyzja.nrDec;
                    if (par5.tekstParam == bool.TrueString)
                    {
                        gg = "WITD.DI.0152." + par0.tekstParam;
                        gg += (decyzja.nrDec.IndexOf('/') == 3 ? ("0" + decyzja.nrDec) : decyzja.nrDec);
                    }
                    pdfFormFields.SetField("P_E_04", gg);
                }
                catch { }
            }
            /// Data decyzji
            try
            {
                // The issue date is written first as a fallback. If reading wskGITD or wynikGITD
                // throws, that value stays. Otherwise the branch below overwrites it with the GITD
                // ruling date or the same issue date.
                pdfFormFields.SetField("P_E_05", decyzja.dataWystawienia.Value.ToShortDateString());
                if (decyzja.wskGITD.Value && decyzja.wynikGITD != "Utrzymanie dec. w mocy")
                {
                    try
                    {
                        pdfFormFields.SetField("P_E_05", decyzja.dataRozstGITD.Value.ToShortDateString());
                    }
                    catch { }
                }
                else
                {
                    try
                    {
                        pdfFormFields.SetField("P_E_05", decyzja.dataWystawienia.Value.ToShortDateString());
                    }
                    catch { }
                }

            }
            catch { }
            /// Upomnienie - weszło w życie
            if (decyzja.wskOdsetki.Value)
            {
                // With the interest flag set, the "interest" option is ticked and the rate from
                // the reminder's interest record is shown as, for example, "7.50%". Without it,
                // option P_E_06_07 is ticked instead. The flag's .Value is read outside a try.
                try
                {
                    pdfFormFields.SetField("P_E_06_01", "Yes");
                }
                catch { }
                try
                {
                    MDTUpomnieniaOdsetki odsetki = MDTUpomnieniaOdsetki.DajObiektOdsetki(upom.nrDec, upom.nrUpomnienia);
                    pdfFormFields.SetField("P_E_07", odsetki.stawka.Value.ToString("f2") + "%");
                }
                catch { }
            }
            else
            {
                try
                {
                    pdfFormFields.SetField("P_E_06_07", "Yes");
                }
                catch { }
            }
            /// Data upomnienia
            try
            {
                pdfFormFields.SetField("P_E_09", upom.dataOtrz.Value.ToShortDateString());
            }
            catch { }
            /// Koszt upomnienia
            decimal sumaKosztow, sumaKosztowMinusWplat;
            string elt;
            try
            {
                // Reminder costs for the decision minus payments in category "U". For example,
                // costs of 16.00 and a payment of 10.00 give "6.00". Any failure in either lookup
                // leaves P_E_10 empty.
                sumaKosztow = MDTUpomnienia.DajSumeKosztowUpomnienia(decyzja.nrDec);
                sumaKosztowMinusWplat = sumaKosztow - MDTWplatySzczegoly.DajSumeWplat(decyzja, new string[] { "U" }, null, false);
                elt = sumaKosztowMinusWplat.ToString("f2");
                pdfFormFields.SetField("P_E_10", elt);
            }
            catch { }
            /// Kwota zaległości wynikającej z decyzji
            try
            {
                pdfFormFields.SetField("P_E1_01", decyzja.kwotaTytul.Value.ToString("f2"));
            }
            catch { }

            // Interest is calculated only for decisions with the interest flag. Nothing in this
            // block is wrapped in a try, so a null title date, a null payment due date or a
            // calculator error throws out of V2.
            if (decyzja.wskOdsetki.Value)
            {
                decimal odsetki;
                odsetki = 0;
                // The calculator is built with the caller's permissions. Its NaliczOdsetki
                // receives podstawa, the amount, a start date, the title date and fixed flags.
                CntrlOdsetki cOdsetki = new CntrlOdsetki(upr);
                decimal kwotaDecyzji = decyzja.kwotaDecyzji.Value;
                // The due date after any changes is the default start of interest. The installment
                // loop below can move it.
                DateTime? termPlatnosci = decyzja.TerminPlatnosciPoZmianach();
                // Sum of payments in the interest category up to the title date. It is passed as
                // the first argument to every NaliczOdsetki call.
                decimal podstawa = MDTWplatySzczegoly.DajSumeOdsetek(decyzja, decyzja.dataTytul.Value);
                // The comparison with true treats a null installment flag the same as false, so
                // such a decision takes the single-amount branch.
                if (decyzja.wskRaty == true)
                {
                    /// Wyliczanie odsetek od rat
                    try
                    {
                        kwotaDecyzji = decyzja.kwotaRaty.Value;
                    }
                    catch { }
                    DSOdsetki ds = new DSOdsetki();
                    // Installments for the decision are loaded into a fresh typed dataset. They
                    // are then walked in the order the rows are returned.
                    ds.MDTRaty.Clear();
                    MDTRaty.GetAllForDecision(ds, decyzja.nrDec);
                    // suma starts as the total paid. It is used up against each installment that
                    // fell due before the title date.
                    decimal suma = decyzja.Zaplacono();
                    foreach (DSOdsetki.MDTRatyRow rata in ds.MDTRaty.Rows)
                    {
                        // Only installments due before the title date are counted. If dataTytul
                        // were null the lifted comparison would be false for every row, but
                        // earlier code has already used dataTytul.Value.
                        if (rata.DataRaty < decyzja.dataTytul)
                        {
                            /// najstarsze raty wyzerują wpłaty
                            suma -= rata.KwotaRaty;
                            if (suma < 0)
                            {
                                /// wyliczaj od odsetek
                                suma = -suma;
                                // Once payments run out, interest is charged on the uncovered part
                                // of this installment from its due date to the title date. The
                                // remainder is then reset to zero so later installments are
                                // charged in full. Example: paid 150 against three installments of
                                // 100. After the first, 50 is left. The second is short by 50, so
                                // interest is charged on 50. The third is charged on 100, and its
                                // date becomes termPlatnosci.
                                odsetki += cOdsetki.NaliczOdsetki(podstawa, suma, rata.DataRaty, decyzja.dataTytul.Value, "N", false, true);
                                // termPlatnosci ends as the due date of the last installment that
                                // was not fully covered. If no installment is short, it keeps the
                                // value from TerminPlatnosciPoZmianach.
                                termPlatnosci = rata.DataRaty;
                                suma = 0;
                            }
                        }
                    }
                }
                else
                {
                    /// Bez rat
                    odsetki = cOdsetki.NaliczOdsetki(podstawa, kwotaDecyzji - decyzja.Zaplacono(), termPlatnosci.Value, decyzja.dataTytul.Value, "N", false, true);
                }
                /// Data powstania zobowiązania, od którego nalicza się odsetki za zwłokę
                pdfFormFields.SetField("P_E1_02", termPlatnosci.Value.AddDays(1).ToShortDateString());
                /// Wyliczenie kwoty odsetek
                pdfFormFields.SetField("P_E1_03", odsetki.ToString("F2"));
            }
            /// Parametr miasta wskazuje Wrocław
            string tmpMiasto = MDTParGlob.DajObiekt("50Miasto").tekstParam.ToUpper();
            // The city parameter is upper-cased before the test, so any value containing "wroc" in
            // any case selects this branch. DajObiekt and ToUpper run outside a try, so a missing
            // parameter throws out of V2.
            if (tmpMiasto.Contains("WROC"))
            {
                if (decyzja.wskSad.Value)
                {
                    try
                    {
                        // Date rules for this branch, in order of priority. A court case uses the
                        // court ruling date. A GITD case uses 31 days after the GITD receipt date.
                        // Otherwise it is 45 days after the decision was received, so receipt on
                        // day D prints as D+45.
                        pdfFormFields.SetField("P_E1_05", decyzja.dataRozstSad.Value.ToShortDateString());
                    }
                    catch { }
                }
                else if (decyzja.wskGITD.Value)
                {
                    try
                    {
                        pdfFormFields.SetField("P_E1_05", decyzja.dataOtrzGITD.Value.AddDays(31).ToShortDateString());
                    }
                    catch { }
                }
                else
                {
                    try
                    {
                        pdfFormFields.SetField("P_E1_05", decyzja.dataOtrzymania.Value.AddDays(45).ToShortDateString());
                    }
                    catch { }
                }
            }
            else
            {
                /// Data powstania obowiązku ...
                if (decyzja.wskGITD.Value)
                {
                    try
                    {
                        // Outside that city, E1_05 is the GITD ruling date when the GITD flag is
                        // set and the decision issue date otherwise. Here the GITD result is not
                        // checked.
                        pdfFormFields.SetField("P_E1_05", decyzja.dataRozstGITD.Value.ToShortDateString());
                    }
                    catch { }
                }
                else
                {
                    try
                    {
                        pdfFormFields.SetField("P_E1_05", decyzja.dataWystawienia.Value.ToShortDateString());
                    }
                    catch { }
                }
            }
            /// Wierzyciel
            try
            {
                // The creditor name is built from 10Wierz1 and 20Wierz2, with the company's name
                // parts as the fallback, the same way as in V1.
                string par1 = "";
                string par2 = "";
                try
                {
                    par1 = MDTParGlob.DajWartoscParametru("10Wierz1");
                }
                catch { }
                try
                {
                    par2 = MDTParGlob.DajWartoscParametru("20Wierz2");
                }
                catch { }
                string st1;
                if (string.IsNullOrWhiteSpace(par1) && string.IsNullOrWhiteSpace(par2))
                {
                    st1 = (firma.naFirmy1 + " " + firma.naFirmy2 + " " + firma.naFirmy3 + " " + firma.naFirmy4).Trim();
                }
                else
                {
                    st1 = (par1 + " " + par2).Trim();
                }
                pdfFormFields.SetField("P_F_01", st1);
            }
            catch { }
            try
            {
                // The creditor address uses the same two-line layout as in V1. A company city id
                // that cannot be looked up is caught and leaves P_F_02 empty.
                pdfFormFields.SetField("P_F_02", firma.ulica + " " + firma.nrDomu + (!string.IsNullOrEmpty(firma.nrLokalu) ? "/" + firma.nrLokalu : "") + "\r\n" + firma.kodPoczt + " " + XSlMiast.DajObiekt(firma.idMiejscowosc).nMiasta);
            }
            catch { }
            try
            {
                pdfFormFields.SetField("P_F_03", firma.nIP);
            }
            catch { }
            try
            {
                pdfFormFields.SetField("P_F_04", firma.regon);
            }
            catch { }
            try
            {
                string par1 = MDTParGlob.DajWartoscParametru("40TytGITD");
                pdfFormFields.SetField("P_F_05", par1);
            }
            catch { }
            try
            {
                pdfFormFields.SetField("P_F_06", decyzja.nrKonta);
            }
            catch { }
        }
        /// <summary>
        /// Fills the layout selected for templates whose validity date is on or after the cut-off
        /// in FillTW1. It maps the data V2 uses onto this template's keys (A1, D, D1 and E
        /// sections) with the checkbox value "On". It can also show a message box whenever a field
        /// write returns false or throws. Interest, city-specific dates and creditor data follow
        /// the same rules as V2.
        /// </summary>
        private void V3()
        {
            // Diagnostics are on only when parameter 10KomDiag exists and its text equals
            // bool.TrueString ("True"). Any other value, including "true" in lower case, leaves
            // them off.
            bool diag = false;
            if (MDTParGlob.CzyIstnieje("10KomDiag"))
            {
                if (MDTParGlob.DajObiekt("10KomDiag").tekstParam == bool.TrueString)
                {
                    diag = true;
                }
            }

            bool w1, w2;

            /// Tytuł
            try
            {
                // w1 is always true before the check, so a message appears only when SetField
                // returns false. The label in a message does not always equal the field key passed
                // to SetField, so search for both when tracing a report.
                w1 = true;
                w2 = pdfFormFields.SetField("1", decyzja.nrTyt);
                if (diag)
                {
                    if (!(w1 && w2))
                    {
                        MessageBox.Show(string.Format("p_01 w1={0} w2={1}", w1, w2));
                    }
                }
            }
            catch (Exception)
            {
                if (diag)
                {
                    // On an exception only a short label is shown, and only with diagnostics on.
                    // Otherwise the exception is swallowed and the field stays blank.
                    MessageBox.Show("1");
                }
            }
            /// Data wystawienia tytułu
            try
            {
                w1 = true;
                w2 = pdfFormFields.SetField("2", decyzja.dataTytul.Value.ToShortDateString());
                if (diag)
                {
                    if (!(w1 && w2))
                    {
                        MessageBox.Show(string.Format("p_02 w1={0} w2={1}", w1, w2));
                    }
                }
            }
            catch
            {
                if (diag)
                {
                    MessageBox.Show("2");
                }
            }
            /// Decyzję wydano, jeżeli upłynął termin płatności
            try
            {
                w1 = true;
                w2 = pdfFormFields.SetField("3_1", "On");
                if (diag)
                {
                    if (!(w1 && w2))
                    {
                        MessageBox.Show(string.Format("p_03_01 w1={0} w2={1}", w1, w2));
                    }
                }
            }
            catch
            {
                if (diag)
                {
                    MessageBox.Show("3_1");
                }
            }
            /// Dłużnik
            /// Dłużnik - Osoba fizyczna ?
            if (dluznik.rodzPlat == '0' || dluznik.rodzPlat == 'O')
            {
                // Here both the digit '0' and the letter 'O' tick the natural-person box. Any
                // other value ticks A1_1_2.
                try
                {
                    w1 = pdfFormFields.SetField("A1_1_1", "On");
                    if (diag)
                    {
                        if (!w1)
                        {
                            MessageBox.Show(string.Format("p_a1_01_01 w1={0}", w1));
                        }
                    }
                }
                catch
                {
                    if (diag)
                    {
                        MessageBox.Show("A1_1_1");
                    }
                }
            }
            else
            {
                /// nie
                try
                {
                    w1 = pdfFormFields.SetField("A1_1_2", "On");
                    if (diag)
                    {
                        if (!w1)
                        {
                            MessageBox.Show(string.Format("P_A1_01_02 w1={0}", w1));
                        }
                    }
                }
                catch
                {
                    if (diag)
                    {
                        MessageBox.Show("7B");
                    }
                }
            }
            try
            {
                w1 = pdfFormFields.SetField("A1_2_1", "On");
                if (diag)
                {
                    if (!w1)
                    {
                        MessageBox.Show(string.Format("P_A1_02_01 w1={0}", w1));
                    }
                }
            }
            catch
            {
                if (diag)
                {
                    MessageBox.Show("A1_2_1");
                }
            }
            try
            {
                w1 = true;
                w2 = pdfFormFields.SetField("A1_4", dluznik.NamePart1 + " " + dluznik.NamePart2 + " " + dluznik.NamePart3);
                if (diag)
                {
                    if (!(w1 && w2))
                    {
                        MessageBox.Show(string.Format("P_A1_04 w1={0} w2={1}", w1, w2));
                    }
                }
            }
            catch
            {
                if (diag)
                {
                    MessageBox.Show("A1_4");
                }
            }
            try
            {
                w1 = true;
                w2 = pdfFormFields.SetField("A1_5", "POLSKA");
                if (diag)
                {
                    if (!(w1 && w2))
                    {
                        MessageBox.Show(string.Format("P_A1_05 w1={0} w2={1}", w1, w2));
                    }
                }
            }
            catch
            {
                if (diag)
                {
                    MessageBox.Show("A1_5");
                }
            }
            try
            {
                w1 = true;
                w2 = pdfFormFields.SetField("A1_6", " " + woj.nWojew.ToUpper());
                if (diag)
                {
                    if (!(w1 && w2))
                    {
                        MessageBox.Show(string.Format("P_A1_06 w1={0} w2={1}", w1, w2));
                    }
                }
            }
            catch
            {
                if (diag)
                {
                    MessageBox.Show("A1_6");
                }
            }
            try
            {
                w1 = true;
                w2 = pdfFormFields.SetField("A1_7", " " + powiat.nPowiat.ToUpper());
                if (diag)
                {
                    if (!(w1 && w2))
                    {
                        MessageBox.Show(string.Format("P_A1_07 w1={0} w2={1}", w1, w2));
                    }
                }
            }
            catch
            {
                if (diag)
                {
                    MessageBox.Show("A1_7");
                }
            }
            try
            {
                w1 = true;
                w2 = pdfFormFields.SetField("A1_8", " " + gmina.nGmina.ToUpper());
                if (diag)
                {
                    if (!(w1 && w2))
                    {
                        MessageBox.Show(string.Format("P_A1_08 w1={0} w2={1}", w1, w2));
                    }
                }
            }
            catch
            {
                if (diag)
                {
                    MessageBox.Show("A1_8");
                }
            }
            try
            {
                w1 = true;
                w2 = pdfFormFields.SetField("A1_9", dluznik.ulica);
                if (diag)
                {
                    if (!(w1 && w2))
                    {
                        MessageBox.Show(string.Format("P_A1_09 w1={0} w2={1}", w1, w2));
                    }
                }
            }
            catch
            {
                if (diag)
                {
                    MessageBox.Show("A1_9");
                }
            }
            try
            {
                w1 = true;
                // House number and local number get their own fields in this layout. The exception
                // labels for these two and for A1_9 are the same, so a popup reading "A1_9" can
                // come from any of the three.
                w2 = pdfFormFields.SetField("A1_10", dluznik.nrDomu);
                if (diag)
                {
                    if (!(w1 && w2))
                    {
                        MessageBox.Show(string.Format("P_A1_10 w1={0} w2={1}", w1, w2));
                    }
                }
            }
            catch
            {
                if (diag)
                {
                    MessageBox.Show("A1_9");
                }
            }
            try
            {
                w1 = true;
                w2 = pdfFormFields.SetField("A1_11", dluznik.nrLokalu);
                if (diag)
                {
                    if (!(w1 && w2))
                    {
                        MessageBox.Show(string.Format("P_A1_11 w1={0} w2={1}", w1, w2));
                    }
                }
            }
            catch
            {
                if (diag)
                {
                    MessageBox.Show("A1_9");
                }
            }

            try
            {
                w1 = true;
                w2 = pdfFormFields.SetField("A1_12", miasto.nMiasta.ToUpper());
                if (diag)
                {
                    if (!(w1 && w2))
                    {
                        MessageBox.Show(string.Format("P_A1_12 w1={0} w2={1}", w1, w2));
                    }
                }
            }
            catch
            {
                if (diag)
                {
                    MessageBox.Show("A1_12");
                }
            }
            try
            {
                w1 = true;
                w2 = pdfFormFields.SetField("A1_13", dluznik.kod);
                if (diag)
                {
                    if (!(w1 && w2))
                    {
                        MessageBox.Show(string.Format("P_A1_13 w1={0} w2={1}", w1, w2));
                    }
                }
            }
            catch
            {
                if (diag)
                {
                    MessageBox.Show("A1_13");
                }
            }
            // A value of exactly 11 characters goes to A1_15, any other length to A1_14. A null
            // nIP goes to A1_14.
            if (dluznik.nIP != null && dluznik.nIP.Length == 11)
            {
                try
                {
                    w1 = true;
                    w2 = pdfFormFields.SetField("A1_15", dluznik.nIP);
                    if (diag)
                    {
                        if (!(w1 && w2))
                        {
                            MessageBox.Show(string.Format("P_A1_15 w1={0} w2={1}", w1, w2));
                        }
                    }
                }
                catch
                {
                    if (diag)
                    {
                        MessageBox.Show("A1_15");
                    }
                }
            }
            else
            {
                try
                {
                    w1 = true;
                    w2 = pdfFormFields.SetField("A1_14", dluznik.nIP);
                    if (diag)
                    {
                        if (!(w1 && w2))
                        {
                            MessageBox.Show(string.Format("P_A1_14 w1={0} w2={1}", w1, w2));
                        }
                    }
                }
                catch
                {
                    if (diag)
                    {
                        MessageBox.Show("A1_14");
                    }
                }
            }
            try
            {
                w1 = true;
                // This key carries the P_ prefix while the other debtor keys in this method do
                // not. A template change must keep this exact string for the registry number to
                // land.
                w2 = pdfFormFields.SetField("P_A1_16", dluznik.regon);
                if (diag)
                {
                    if (!(w1 && w2))
                    {
                        MessageBox.Show(string.Format("P_A1_16 w1={0} w2={1}", w1, w2));
                    }
                }
            }
            catch
            {
                if (diag)
                {
                    MessageBox.Show("A1_16");
                }
            }
            /// Organ wydający
            try
            {
                string par1 = MDTParGlob.DajWartoscParametru("10TytAktNor");
                w1 = true;
                // The authority and department texts are read from the same parameters V2 uses,
                // and written to D_1 and D_2.
                w2 = pdfFormFields.SetField("D_1", par1);
                if (diag)
                {
                    if (!(w1 && w2))
                    {
                        MessageBox.Show(string.Format("D_01 w1={0} w2={1}", w1, w2));
                    }
                }
            }
            catch
            {
                if (diag)
                {
                    MessageBox.Show("D_1");
                }
            }
            /// Wydział
            try
            {
                string par1r = MDTParGlob.DajWartoscParametru("20TytRodz");
                w1 = true;
                w2 = pdfFormFields.SetField("D_2", par1r);
                if (diag)
                {
                    if (!(w1 && w2))
                    {
                        MessageBox.Show(string.Format("D_2 w1={0} w2={1}", w1, w2));
                    }
                }
            }
            catch
            {
                if (diag)
                {
                    MessageBox.Show("D_2");
                }
            }
            /// rodzaj decyzji podstawowej
            try
            {
                // Checkbox writes store their result in w1 only, and a message appears when it is
                // false.
                w1 = pdfFormFields.SetField("D_3_3", "On");
                if (diag)
                {
                    if (!w1)
                    {
                        MessageBox.Show(string.Format("D_3_3 w1={0}", w1));
                    }
                }
            }
            catch
            {
                if (diag)
                {
                    MessageBox.Show("D_3_3");
                }
            }
            /// Nr decyzji podstawowej
            if (decyzja.wskGITD.Value && decyzja.wynikGITD != "Utrzymanie dec. w mocy")
            {
                try
                {
                    w1 = true;
                    // The choice between the GITD number and the local number, and the prefix
                    // built from 05NumDec and 10NumWITD, match V2.
                    w2 = pdfFormFields.SetField("D_4", decyzja.nrDecGITD);
                    if (diag)
                    {
                        if (!(w1 && w2))
                        {
                            MessageBox.Show(string.Format("D_4 w1={0} w2={1}", w1, w2));
                        }
                    }
                }
                catch
                {
                    if (diag)
                    {
                        MessageBox.Show("D_4");
                    }
                }
            }
            else
            {
                try
                {
                    MDTParGlob par0 = MDTParGlob.DajObiekt("10NumWITD");
                    MDTParGlob par5 = MDTParGlob.DajObiekt("05NumDec");
                    string gg = decyzja.nrDec;
                    if (par5.tekstParam == bool.TrueString)
                    {
                        gg = "WITD.DI.0152." + par0.tekstParam;
                        gg += (decyzja.nrDec.IndexOf('/') == 3 ? ("0" + decyzja.nrDec) : decyzja.nrDec);
                    }
                    w1 = true;
                    w2 = pdfFormFields.SetField("D_4", gg);
                    if (diag)
                    {
                        if (!(w1 && w2))
                        {
                            MessageBox.Show(string.Format("D_4 w1={0} w2={1}", w1, w2));
                        }
                    }
                }
                catch
                {
                    if (diag)
                    {
                        MessageBox.Show("D_4");
                    }
                }
            }
            /// Data decyzji
            try
            {
                // The decision date is chosen by the same GITD test as D_4. The outer catch only
                // fires if evaluating the condition throws, for example on a null wskGITD.
                if (decyzja.wskGITD.Value && decyzja.wynikGITD != "Utrzymanie dec. w mocy")
                {
                    try
                    {
                        w1 = true;
                        w2 = pdfFormFields.SetField("D_5", decyzja.dataRozstGITD.Value.ToShortDateString());
                        if (diag)
                        {
                            if (!(w1 && w2))
                            {
                                MessageBox.Show(string.Format("D_5 w3={0} w4={1}", w1, w2));
                            }
                        }
                    }
                    catch
                    {
                        if (diag)
                        {
                            MessageBox.Show("D_5");
                        }
                    }
                }
                else
                {
                    try
                    {
                        w1 = true;
                        w2 = pdfFormFields.SetField("D_5", decyzja.dataWystawienia.Value.ToShortDateString());
                        if (diag)
                        {
                            if (!(w1 && w2))
                            {
                                MessageBox.Show(string.Format("D_5 w3={0} w4={1}", w1, w2));
                            }
                        }
                    }
                    catch
                    {
                        if (diag)
                        {
                            MessageBox.Show("D_5");
                        }
                    }
                }
            }
            catch
            {
                if (diag)
                {
                    MessageBox.Show("D_5");
                }
            }
            /// Upomnienie - weszło w życie
            try
            {
                // D_6_2 is ticked for every decision, with no condition.
                w1 = pdfFormFields.SetField("D_6_2", "On");
                if (diag)
                {
                    if (!w1)
                    {
                        MessageBox.Show(string.Format("D_6_2 w1={0}", w1));
                    }
                }
            }
            catch
            {
                if (diag)
                {
                    MessageBox.Show("D_6_2");
                }
            }

            if (decyzja.wskOdsetki.Value)
            {
                try
                {
                    // With the interest flag, D_7_1 is ticked and D_8 gets the reminder's interest
                    // rate with a percent sign. Without it, D_7_6 is ticked. The flag's .Value is
                    // read outside a try.
                    w1 = pdfFormFields.SetField("D_7_1", "On");
                    if (diag)
                    {
                        if (!w1)
                        {
                            MessageBox.Show(string.Format("D_7_1 w1={0}", w1));
                        }
                    }
                }
                catch
                {
                    if (diag)
                    {
                        MessageBox.Show("D_7_1");
                    }
                }
                try
                {
                    MDTUpomnieniaOdsetki odsetki = MDTUpomnieniaOdsetki.DajObiektOdsetki(upom.nrDec, upom.nrUpomnienia);
                    w1 = true;
                    w2 = pdfFormFields.SetField("D_8", odsetki.stawka.Value.ToString("f2") + "%");
                    if (diag)
                    {
                        if (!(w1 && w2))
                        {
                            MessageBox.Show(string.Format("D_8 w1={0} w2={1}", w1, w2));
                        }
                    }
                }
                catch
                {
                    if (diag)
                    {
                        MessageBox.Show("D_8");
                    }
                }
            }
            else
            {
                try
                {
                    w1 = pdfFormFields.SetField("D_7_6", "On");
                    if (diag)
                    {
                        if (!w1)
                        {
                            MessageBox.Show(string.Format("D_7_6 w1={0}", w1));
                        }
                    }
                }
                catch
                {
                    if (diag)
                    {
                        MessageBox.Show("D_7_6");
                    }
                }
            }
            /// Data upomnienia
            try
            {
                w1 = true;
                w2 = pdfFormFields.SetField("D_11", upom.dataOtrz.Value.ToShortDateString());
                if (diag)
                {
                    if (!(w1 && w2))
                    {
                        MessageBox.Show(string.Format("D_11 w1={0} w2={1}", w1, w2));
                    }
                }
            }
            catch
            {
                if (diag)
                {
                    MessageBox.Show("D_11");
                }
            }
            /// Koszt upomnienia
            decimal sumaKosztow, sumaKosztowMinusWplat;
            string elt;
            try
            {
                // Reminder costs minus "U" payments, as in V2.
                sumaKosztow = MDTUpomnienia.DajSumeKosztowUpomnienia(decyzja.nrDec);
                sumaKosztowMinusWplat = sumaKosztow - MDTWplatySzczegoly.DajSumeWplat(decyzja, new string[] { "U" }, null, false);
                elt = sumaKosztowMinusWplat.ToString("f2");
                w1 = true;
                w2 = pdfFormFields.SetField("D_12", elt);
                if (diag)
                {
                    if (!(w1 && w2))
                    {
                        MessageBox.Show(string.Format("D_12 w1={0} w2={1}", w1, w2));
                    }
                }
            }
            catch
            {
                if (diag)
                {
                    MessageBox.Show("D_12");
                }
            }
            /// Kwota zaległości wynikającej z decyzji
            try
            {
                w1 = true;
                w2 = pdfFormFields.SetField("D1_1", decyzja.kwotaTytul.Value.ToString("f2"));
                if (diag)
                {
                    if (!(w1 && w2))
                    {
                        MessageBox.Show(string.Format("D1_1 w1={0} w2={1}", w1, w2));
                    }
                }
            }
            catch
            {
                if (diag)
                {
                    MessageBox.Show("D1_1");
                }
            }

            // The interest calculation repeats V2's block. It is not wrapped in a try, so its
            // failures propagate out of V3.
            if (decyzja.wskOdsetki.Value)
            {
                decimal odsetki;
                odsetki = 0;
                CntrlOdsetki cOdsetki = new CntrlOdsetki(upr);
                decimal kwotaDecyzji = decyzja.kwotaDecyzji.Value;
                DateTime? termPlatnosci = decyzja.TerminPlatnosciPoZmianach();
                decimal podstawa = MDTWplatySzczegoly.DajSumeOdsetek(decyzja, decyzja.dataTytul.Value);
                if (decyzja.wskRaty == true)
                {
                    /// Wyliczanie odsetek od rat
                    try
                    {
                        kwotaDecyzji = decyzja.kwotaRaty.Value;
                    }
                    catch { }
                    DSOdsetki ds = new DSOdsetki();
                    ds.MDTRaty.Clear();
                    MDTRaty.GetAllForDecision(ds, decyzja.nrDec);
                    decimal suma = decyzja.Zaplacono();
                    foreach (DSOdsetki.MDTRatyRow rata in ds.MDTRaty.Rows)
                    {
                        if (rata.DataRaty < decyzja.dataTytul)
                        {
                            /// najstarsze raty wyzerują wpłaty
                            suma -= rata.KwotaRaty;
                            if (suma < 0)
                            {
                                /// wyliczaj od odsetek
                                suma = -suma;
                                odsetki += cOdsetki.NaliczOdsetki(podstawa, suma, rata.DataRaty, decyzja.dataTytul.Value, "N", false, true);
                                termPlatnosci = rata.DataRaty;
                                suma = 0;
                            }
                        }
                    }
                }
                else
                {
                    /// Bez rat
                    odsetki = cOdsetki.NaliczOdsetki(podstawa, kwotaDecyzji - decyzja.Zaplacono(), termPlatnosci.Value, decyzja.dataTytul.Value, "N", false, true);
                }
                /// Data powstania zobowiązania, od którego nalicza się odsetki za zwłokę
                w1 = true;
                // Both interest fields are written before any check. w1/w2 and w3/w4 hold their
                // results so each failing write can be reported separately.
                w2 = pdfFormFields.SetField("D1_2", termPlatnosci.Value.AddDays(1).ToShortDateString());
                /// Wyliczenie kwoty odsetek
                bool w3 = true;
                bool w4 = pdfFormFields.SetField("D1_3", odsetki.ToString("F2"));
                if (diag)
                {
                    if (!(w1 && w2))
                    {
                        MessageBox.Show(string.Format("D1_2 w1={0} w2={1}", w1, w2));
                    }
                    if (!(w3 && w4))
                    {
                        MessageBox.Show(string.Format("D1_3 w3={0} w4={1}", w3, w4));
                    }
                }
            }
            /// Parametr miasta wskazuje Wrocław
            string tmpMiasto = MDTParGlob.DajObiekt("50Miasto").tekstParam.ToUpper();
            // The city test and the three date rules (court ruling; GITD receipt plus 31 days;
            // decision receipt plus 45 days) match V2, written to D1_5.
            if (tmpMiasto.Contains("WROC"))
            {
                if (decyzja.wskSad.Value)
                {
                    try
                    {
                        w1 = true;
                        w2 = pdfFormFields.SetField("D1_5", decyzja.dataRozstSad.Value.ToShortDateString());
                        if (diag)
                        {
                            if (!(w1 && w2))
                            {
                                MessageBox.Show(string.Format("D1_5 w1={0} w2={1}", w1, w2));
                            }
                        }
                    }
                    catch
                    {
                        if (diag)
                        {
                            MessageBox.Show("D1_5");
                        }
                    }
                }
                else if (decyzja.wskGITD.Value)
                {
                    try
                    {
                        w1 = true;
                        w2 = pdfFormFields.SetField("D1_5", decyzja.dataOtrzGITD.Value.AddDays(31).ToShortDateString());
                        if (diag)
                        {
                            if (!(w1 && w2))
                            {
                                MessageBox.Show(string.Format("D1_5 w1={0} w2={1}", w1, w2));
                            }
                        }
                    }
                    catch
                    {
                        if (diag)
                        {
                            MessageBox.Show("D1_5");
                        }
                    }
                }
                else
                {
                    try
                    {
                        w1 = true;
                        w2 = pdfFormFields.SetField("D1_5", decyzja.dataOtrzymania.Value.AddDays(45).ToShortDateString());
                        if (diag)
                        {
                            if (!(w1 && w2))
                            {
                                MessageBox.Show(string.Format("D1_5 w1={0} w2={1}", w1, w2));
                            }
                        }
                    }
                    catch
                    {
                        if (diag)
                        {
                            MessageBox.Show("D1_5");
                        }
                    }
                }
            }
            else
            {
                /// Data powstania obowiązku ...
                if (decyzja.wskGITD.Value)
                {
                    try
                    {
                        w1 = true;
                        w2 = pdfFormFields.SetField("D1_5", decyzja.dataRozstGITD.Value.ToShortDateString());
                        if (diag)
                        {
                            if (!(w1 && w2))
                            {
                                MessageBox.Show(string.Format("D1_5 w1={0} w2={1}", w1, w2));
                            }
                        }
                    }
                    catch
                    {
                        if (diag)
                        {
                            MessageBox.Show("D1_5");
                        }
                    }
                }
                else
                {
                    try
                    {
                        w1 = true;
                        w2 = pdfFormFields.SetField("D1_5", decyzja.dataWystawienia.Value.ToShortDateString());
                        if (diag)
                        {
                            if (!(w1 && w2))
                            {
                                MessageBox.Show(string.Format("D1_5 w1={0} w2={1}", w1, w2));
                            }
                        }
                    }
                    catch
                    {
                        if (diag)
                        {
                            MessageBox.Show("D1_5");
                        }
                    }
                }
            }
            /// Wierzyciel
            try
            {
                // Creditor name from 10Wierz1 and 20Wierz2 with the company-name fallback, written
                // to E_1 in this layout.
                string par1r1 = "";
                string par2r2 = "";
                try
                {
                    par1r1 = MDTParGlob.DajWartoscParametru("10Wierz1");
                }
                catch { }
                try
                {
                    par2r2 = MDTParGlob.DajWartoscParametru("20Wierz2");
                }
                catch { }
                string st1;
                if (string.IsNullOrWhiteSpace(par1r1) && string.IsNullOrWhiteSpace(par2r2))
                {
                    st1 = (firma.naFirmy1 + " " + firma.naFirmy2 + " " + firma.naFirmy3 + " " + firma.naFirmy4).Trim();
                }
                else
                {
                    st1 = (par1r1 + " " + par2r2).Trim();
                }
                w1 = true;
                w2 = pdfFormFields.SetField("E_1", st1);
                if (diag)
                {
                    if (!(w1 && w2))
                    {
                        MessageBox.Show(string.Format("E_1 w1={0} w2={1}", w1, w2));
                    }
                }
            }
            catch
            {
                if (diag)
                {
                    MessageBox.Show("E_1");
                }
            }
            try
            {
                w1 = true;
                // Company address in two lines, as in V1 and V2.
                w2 = pdfFormFields.SetField("E_2", firma.ulica + " " + firma.nrDomu + (!string.IsNullOrEmpty(firma.nrLokalu) ? "/" + firma.nrLokalu : "") + "\r\n" + firma.kodPoczt + " " + XSlMiast.DajObiekt(firma.idMiejscowosc).nMiasta);
                if (diag)
                {
                    if (!(w1 && w2))
                    {
                        MessageBox.Show(string.Format("E_2 w1={0} w2={1}", w1, w2));
                    }
                }
            }
            catch
            {
                if (diag)
                {
                    MessageBox.Show("E_2");
                }
            }
            try
            {
                w1 = true;
                w2 = pdfFormFields.SetField("E_3", firma.nIP);
                if (diag)
                {
                    if (!(w1 && w2))
                    {
                        MessageBox.Show(string.Format("E_3 w1={0} w2={1}", w1, w2));
                    }
                }
            }
            catch
            {
                if (diag)
                {
                    MessageBox.Show("E_3");
                }
            }
            try
            {
                w1 = true;
                w2 = pdfFormFields.SetField("E_4", firma.regon);
                if (diag)
                {
                    if (!(w1 && w2))
                    {
                        MessageBox.Show(string.Format("E_4 w1={0} w2={1}", w1, w2));
                    }
                }
            }
            catch
            {
                if (diag)
                {
                    MessageBox.Show("E_4");
                }
            }
            try
            {
                string par1rigid = MDTParGlob.DajWartoscParametru("40TytGITD");
                w1 = true;
                w2 = pdfFormFields.SetField("E_5", par1rigid);
                if (diag)
                {
                    if (!(w1 && w2))
                    {
                        MessageBox.Show(string.Format("E_5 w1={0} w2={1}", w1, w2));
                    }
                }
            }
            catch
            {
                if (diag)
                {
                    MessageBox.Show("E_5");
                }
            }
            try
            {
                w1 = true;
                w2 = pdfFormFields.SetField("E_6", decyzja.nrKonta);
                if (diag)
                {
                    if (!(w1 && w2))
                    {
                        MessageBox.Show(string.Format("E_6 w1={0} w2={1}", w1, w2));
                    }
                }
            }
            catch
            {
                if (diag)
                {
                    MessageBox.Show("E_6");
                }
            }
        }

        /// <summary>
        /// Returns the same interest total and interest-origin date that the inline blocks in V2
        /// and V3 compute, through two out parameters. termPl starts as the decision's due date
        /// after changes and moves to the due date of the last installment not covered by payments.
        /// Only the kwotaRaty read has a try here, so a null title date or due date throws to the
        /// caller.
        /// </summary>
        private void WyliczOdsetkiITerminPl(out decimal odsetki, out DateTime? termPl)
        {
            odsetki = 0;
            CntrlOdsetki cOdsetki = new CntrlOdsetki(upr);
            decimal kwotaDecyzji = decyzja.kwotaDecyzji.Value;
            termPl = decyzja.TerminPlatnosciPoZmianach();
            decimal podstawa = MDTWplatySzczegoly.DajSumeOdsetek(decyzja, decyzja.dataTytul.Value);

            if (decyzja.wskRaty == true)
            {
                /// Wyliczanie odsetek od rat
                try
                {
                    kwotaDecyzji = decyzja.kwotaRaty.Value;
                }
                catch { }
                DSOdsetki ds = new DSOdsetki();
                ds.MDTRaty.Clear();
                MDTRaty.GetAllForDecision(ds, decyzja.nrDec);
                decimal suma = decyzja.Zaplacono();
                foreach (DSOdsetki.MDTRatyRow rata in ds.MDTRaty.Rows)
                {
                    if (rata.DataRaty < decyzja.dataTytul)
                    {
                        /// najstarsze raty wyzerują wpłaty
                        suma -= rata.KwotaRaty;
                        if (suma < 0)
                        {
                            /// wyliczaj od odsetek
                            suma = -suma;
                            odsetki += cOdsetki.NaliczOdsetki(podstawa, suma, rata.DataRaty, decyzja.dataTytul.Value, "N", false, true);
                            termPl = rata.DataRaty;
                            suma = 0;
                        }
                    }
                }
            }
            else
            {
                /// Bez rat
                odsetki = cOdsetki.NaliczOdsetki(podstawa, kwotaDecyzji - decyzja.Zaplacono(), termPl.Value, decyzja.dataTytul.Value, "N", false, true);
            }
        }

        /// <summary>
        /// The DodajWartosc overloads add a field key and a text value to a list of pairs. Numbers
        /// use the invariant culture, so 12.5m becomes "12.5" whatever the machine's locale.
        /// </summary>
        private void DodajWartosc(List<KeyValuePair<string, string>> dane, string nrPola, decimal wartosc)
        {
            dane.Add(new KeyValuePair<string, string>(nrPola, wartosc.ToString(CultureInfo.InvariantCulture)));
        }

        private void DodajWartosc(List<KeyValuePair<string, string>> dane, string nrPola, int wartosc)
        {
            dane.Add(new KeyValuePair<string, string>(nrPola, wartosc.ToString(CultureInfo.InvariantCulture)));
        }

        private void DodajWartosc(List<KeyValuePair<string, string>> dane, string nrPola, string wartosc)
        {
            // A string value is added as given, including null or empty.
            dane.Add(new KeyValuePair<string, string>(nrPola, wartosc));
        }

        private void DodajWartosc(List<KeyValuePair<string, string>> dane, string nrPola, DateTime? wartosc)
        {
            // A null date adds no entry, so the key is absent from the list rather than present
            // with an empty value. A set date is written as year.month.day with dots.
            if (wartosc.HasValue)
            {
                dane.Add(new KeyValuePair<string, string>(nrPola, wartosc.Value.ToString("yyyy.MM.dd")));
            }
        }
        /// <summary>
        /// Dodaje załacznik do decyzji
        /// </summary>
        /// <param name="_decyzja">decyzja</param>
        public void FillTW1(MDTDecyzje _decyzja, Uprawnienia upr, System.Windows.Forms.Form owner)
        {
            // The decision and the records derived from it are stored in instance fields for V2 or
            // V3 to read. The debtor lookup uses dluznik.Value, which throws before anything else
            // happens if the decision has no debtor.
            decyzja = _decyzja;
            firma = XFirmaCechy.DajObiektAktywny(CntrlXOkresy.okresFirmy.okresO, "XFC");
            dluznik = MDTDluznicy.DajObiekt(decyzja.dluznik.Value);
            upom = MDTUpomnienia.DajAktywneUpomnienie(decyzja.nrDec);
            miasto = null;
            this.upr = upr;

            try
            {
                // A debtor without a city number makes .Value throw, and miasto then stays null.
                // In that case the commune dialog and region lookup are skipped, and the region
                // fields keep their earlier values.
                miasto = XSlMiast.DajObiekt(dluznik.nrMiasta.Value);
            }
            catch { }
            /// Jeżeli miasto jest bez gminy
            /// Włączyć mechanizm, który wyjmie je z internetu i przypisze jak trzeba
            if (miasto != null && miasto.lpGmina == 0)
            {
                // Builds a hint for the dialog from the city's stored voivodeship code (shown by
                // name) and, when the city has a postal-code comment, the debtor's own postal
                // code. If neither applies, a generic prompt is used.
                string st1 = "";
                if (miasto.komentarzSyWoj != null && miasto.komentarzSyWoj != "")
                {
                    try
                    {
                        st1 += "Województwo: " + XSlWoj.DajObiekt(miasto.komentarzSyWoj).nWojew + ". ";
                    }
                    catch { }
                }
                if (miasto.komentarzKodPoczt != null && miasto.komentarzKodPoczt != "")
                {
                    st1 += "Kod pocztowy: " + dluznik.kod;
                }
                /// Szukaj w internetowych bazach podziału administracyjnego
                if (st1 == "")
                {
                    st1 = "Uzupełnij podział administracyjny";
                }
                using (FrmMiastaZInternetu f1 = new FrmMiastaZInternetu(upr, new CntrlXSlMiast(upr), miasto.nMiasta, st1, miasto.nrMiasta))
                {
                    // The dialog is modal to the owner form. Afterwards the city is read again, so
                    // a commune assigned in the dialog is seen by the check below.
                    f1.ShowDialog(owner);
                    miasto = XSlMiast.DajObiekt(dluznik.nrMiasta.Value);
                }
            }
            if (miasto != null && miasto.lpGmina > 0)
            {
                try
                {
                    // Commune, district and voivodeship are resolved in a chain inside one try. If
                    // a later lookup throws, the earlier ones are kept and the later fields are
                    // left as they were.
                    gmina = XSlGmin.DajObiekt(miasto.lpGmina);
                    powiat = XSlPow.GetByNumber(gmina.lpPow);
                    woj = XSlWoj.DajObiekt(powiat.RegionCode);
                }
                catch { }
            }
            // The template is chosen by name and title date, so titles with different dates can
            // get different template versions. dataTytul.Value throws here when the title date is
            // null, and that exception is not caught.
            formul = MDTFormularze.DajObiekt("TW-1", decyzja.dataTytul.Value);

            /// zapis formularza na dysku
            FileInfo fileSzablon = null;
            try
            {
                // The template is written to the temp folder under its stored file name, and any
                // old copy is deleted first. If the path cannot be built or the file cannot be
                // deleted, an error dialog is shown and nothing else is done.
                fileSzablon = new FileInfo(Path.GetTempPath() + @"\" + formul.plik);
                if (fileSzablon.Exists)
                {
                    fileSzablon.Delete();
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Brak formularza TW-1", ex);
                return;
            }
            try
            {
                // The template bytes are written to a new file. A write failure shows an error and
                // returns before any PDF is loaded.
                BinaryWriter bw = new BinaryWriter(fileSzablon.Create());
                bw.Write(formul.dokument);
                bw.Close();
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Błąd zapisu wzorca formularza", ex);
                return;
            }
            /// Zapis do pliku
            FileInfo filePDF = new FileInfo(Path.GetTempPath() + @"\tytul.pdf");
            if (filePDF.Exists)
            {
                filePDF.Delete();
            }

            // Loading the template and taking its field collection must happen before V2 or V3,
            // which write only through pdfFormFields.
            pdf = new PdfLoadedDocument(fileSzablon.FullName);
            form = pdf.Form;
            pdfFormFields = form.Fields;
            try
            {
                /// Wzór formularza obowiązujący od 1 lipca 2020
                if (formul.obowOd >= new DateTime(2020, 7, 1)) V3();
                else V2();

                try
                {
                    // If saving fails, an error is shown and the method returns. The finally block
                    // still closes the document first.
                    pdf.Save(filePDF.FullName);
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ErrorSzablon("Błąd zamykania PDF", ex);
                    return;
                }
            }
            finally
            {
                // Closing in finally releases the loaded template whether filling or saving
                // succeeded, failed or threw.
                pdf.Close();
            }
            try
            {
                // The Acrobat executable path is read from the default value of the registry key
                // under HKEY_CLASSES_ROOT. It is started with the quoted path of the temp template
                // file and the method waits until that process exits. Any failure, such as a
                // missing key or executable, is reported in a dialog and the method goes on to
                // read the saved file.
                Process pr = Process.Start(new ProcessStartInfo((string)Registry.GetValue(@"HKEY_CLASSES_ROOT\Software\Adobe\Acrobat\Exe", null, string.Empty), "\"" + fileSzablon.FullName + "\""));
                pr.WaitForExit();
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Błąd otwierania Acrobat", ex);
            }
            /// Plik powstał w ścieżce filePDF
            /// Czytam go do tablicy 
            FileStream fs = filePDF.OpenRead();
            BinaryReader br = new BinaryReader(fs);
            byte[] file = new byte[fs.Length];
            int convertedFileSize = Convert.ToInt32(fs.Length);
            file = br.ReadBytes(convertedFileSize);
            br.Close();

            /// Dopisz go 
            MDTTytuly mDTTytuly = new MDTTytuly(decyzja.nrDec, file, upr.Login, DateTime.Now);

            try
            {
                // If adding the title fails, the user sees the error. The temp files are still
                // deleted afterwards.
                mDTTytuly.Dopisz();
            }
            catch (Exception ex)
            {
                Standardy.OknaDialogowe.DodawanieNiePowiodloSie(owner, ex);
            }
            // Both temp files are removed at the end. Their Exists values were read when the
            // FileInfo objects were created or last refreshed, not at this moment.
            if (fileSzablon.Exists)
            {
                fileSzablon.Delete();
            }
            if (filePDF.Exists)
            {
                filePDF.Delete();
            }
        }
    }
}
