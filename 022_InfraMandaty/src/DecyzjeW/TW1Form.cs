/*
 * Fills the TW-1 PDF form for one debt decision, lets the user finish it in Acrobat and stores the
 * resulting file with the decision. FillTW1 is the entry point: it loads the decision, company,
 * debtor, active reminder and the debtor's municipality chain into instance fields, writes the
 * stored template bytes to the temp folder and opens them with Syncfusion's PdfLoadedDocument. It
 * then calls V3 or V2, chosen by the template's valid-from date. These read only the instance
 * fields and set form fields one at a time, so FillTW1 must populate the fields first. The filled
 * PDF is saved as tytul.pdf in the temp folder, opened in Acrobat until that process exits, read
 * back and inserted as an MDTTytulyW record, after which both temp files are deleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infra.GarmeTor;
using Infra.Standardy;
using Syncfusion.Pdf.Parsing;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;
using System.Globalization;
using Infra.Mandaty.OdsetkiW;

namespace Infra.Mandaty.DecyzjeW { 
    /// <summary>
    /// Klasa odpowiedzialna za wypełnienie formularza TW-1 bezpośrednio w plikach źródłowych PDF. Nie używa Crystal Reports.
    /// </summary>
    public class TW1Form
    {
        // deklaracje zmiennych
        private DebtDecisionRecord decyzja;
        /// <summary>
        /// Company record loaded by FillTW1 for the current company period; V2 and V3 use it for
        /// the fallback creditor name, the address block, NIP and REGON fields.
        /// </summary>
        private Infra.GarmeTor.XFirmaCechy firma;
        /// <summary>
        /// Debtor of the decision, fetched by DebtorId; its rodzPlat picks the person-or-company
        /// checkbox, and its name, address and identifiers fill section A1.
        /// </summary>
        private DebtorRecord dluznik;
        /// <summary>
        /// Active reminder for the decision number; it supplies the delivery date and, through
        /// nrDec and nrUpomnienia, the key for the interest rate lookup. Every use of it in the
        /// fill methods sits inside a try, so a null reminder only leaves those fields empty.
        /// </summary>
        private MDTUpomnieniaW upom;
        private Infra.GarmeTor.XSlMiast miasto;
        /// <summary>
        /// Municipality, district and voivodeship are resolved in a chain in FillTW1: the
        /// municipality from miasto, the district from the municipality and the voivodeship from
        /// the district. When one lookup throws, the later links are not assigned by that call, and
        /// the fields that use them are left blank.
        /// </summary>
        private Infra.GarmeTor.XSlWoj woj;
        private Infra.GarmeTor.XSlGmin gmina;
        private Infra.GarmeTor.XSlPow powiat;
        /// <summary>
        /// Template record for TW-1 that is valid at the title date; it holds the file name, the
        /// template bytes and obowOd, which selects V2 or V3.
        /// </summary>
        private MDTFormularze formul;
        //PDF
        private PdfLoadedDocument pdf ;
        /// <summary>
        /// The form and its field collection belong to the open template. FillTW1 assigns them
        /// right after loading, and the fill methods write through pdfFormFields, so they work only
        /// while pdf is open.
        /// </summary>
        private PdfLoadedForm form ;
        private PdfLoadedFormFieldCollection pdfFormFields;
        /// <summary>
        /// Permissions passed into FillTW1 and kept for the CntrlOdsetkiW instances built during
        /// the interest calculation.
        /// </summary>
        private Infra.Bezpieczenstwo.Uprawnienia upr;

        /// <summary>
        /// wersja 1 formularza TW-1
        /// </summary>
        private void V1()
        {
            //dodaj nr administracyjny tytułu
            try { pdfFormFields.SetField("1", decyzja.TitleNumber); } catch (Exception) { }
            //dodaj datę wystawienia tytułu
            try { pdfFormFields.SetField("2", decyzja.dataTytul.Value.ToShortDateString()); } catch { }
            //zaznacz opcję - korzystam z prawa do wyboru trybu wypełnienia pkt A1 ze strony 3 formularza
            //zaznacz NA WSZELKI WYPADEK dla obu przypadków dane o obligacie pomniejsze o zapłate
            try { pdfFormFields.SetField("3_1", "Yes"); } catch { }
            //Jeśli to jest firma całe szczęście że mogę zaznaczyć właściwy spośród 3 możliwych wariantów
            if (dluznik.rodzPlat == '0')
            {// dane osoby fizycznej
                // rodzPlat '0' selects the natural-person checkbox; any other value, including
                // null, falls through to the company checkbox below.
                try { pdfFormFields.SetField("A1_1_1", "Yes"); } catch { }
            }
            else
            {// dane firmy
                try { pdfFormFields.SetField("A1_1_2", "Yes"); } catch { }
            }
            // Checked for every debtor, whatever the debtor type.
            try { pdfFormFields.SetField("A1_2_1", "Yes"); } catch { }
            //nazwa osoby fizycznej lub firmy
            try { pdfFormFields.SetField("A1_4", dluznik.Name1 + " " + dluznik.Name2 + " " + dluznik.Name3); } catch { }
            // The country is written as a constant for every debtor.
            try { pdfFormFields.SetField("A1_5", "POLSKA"); } catch { }
            //di woj
            try { pdfFormFields.SetField("A1_6", " " + woj.nWojew.ToUpper()); } catch { }
            //di pow
            try { pdfFormFields.SetField("A1_7", " " + powiat.nPowiat.ToUpper()); } catch { }
            //di gmina
            try { pdfFormFields.SetField("A1_8", " " + gmina.nGmina.ToUpper()); } catch { }
            //dane teleadresowe
            try { pdfFormFields.SetField("A1_9", dluznik.ulica); } catch { }
            // Locality and post office names are upper-cased; a null name throws inside its try
            // and leaves only that field empty.
            try { pdfFormFields.SetField("A1_12", miasto.nMiasta.ToUpper()); } catch { }
            try { pdfFormFields.SetField("A1_13", dluznik.PostalCode); } catch { }
            try { pdfFormFields.SetField("A1_14", dluznik.PostOffice.ToUpper()); } catch { }
            //dane identyfikujące nip i regon
            try { pdfFormFields.SetField("A1_15", dluznik.TaxId); } catch { }
            // Each field has its own try, so a missing value or an unknown field name skips just
            // that field and filling continues with the next one.
            try { pdfFormFields.SetField("A1_17", dluznik.regon); } catch { }
            //treść akt normatywnego
            try { 
                // The text comes from the global parameter table; if the parameter lookup throws,
                // the field is left blank.
                string tekst = MDTParGlob.DajWartoscParametru("10TytAktNor"); pdfFormFields.SetField("E_1", tekst); } catch { }
            //treść tytułu wykonawczego
            try { 
                string tekst = MDTParGlob.DajWartoscParametru("20TytRodz"); pdfFormFields.SetField("E_2", tekst); } catch { 
            }
            //czy zmieniono wystawione tytuły
            try { pdfFormFields.SetField("E_3_3", "Yes"); } catch { }
            //jeśli istnieje decyzja GITD i zmieniła ona treść decyzji WR to numer decyzji GITD inaczej numer decyzji WR
            if (decyzja.wskGITD.Value && decyzja.wynikGITD == "Uchylenie dec. w całości -nałożenie kary") {
                // In this version the GITD number is used only when wynikGITD equals this exact
                // text; any other outcome, or a differently spelled one, takes the else branch
                // with the local number.
                try { 
                    pdfFormFields.SetField("E_4", decyzja.nrDecGITD); } catch { 
                }
            } else { 
                // parametr prefiksu numeru tytułu wykonawczego
                try { 
                    // The prefix parameter is followed by nrDec, padded with one leading zero when
                    // '/' sits at index 3. For example "123/21" becomes "0123/21", while
                    // "1234/21", with the slash at index 4, is kept as is.
                    string tresc =
                        MDTParGlob.DajWartoscParametru("30TytPodst") +
                        (decyzja.nrDec.IndexOf('/') == 3 ? "0" + decyzja.nrDec : decyzja.nrDec);
                    pdfFormFields.SetField("E_4", tresc);
                } catch { }
            }
            // date wystawienia decyzji
            try { 
                // .Value on a null date throws InvalidOperationException, and the catch turns that
                // into an empty field.
                pdfFormFields.SetField("E_5", decyzja.dataWystawienia.Value.ToShortDateString()); } catch { }
            // zaznacz że upomnienie wystawiony
            try { pdfFormFields.SetField("E_6_4", "Yes"); } catch { }
            // data doręczenia upomnienia
            try { 
                pdfFormFields.SetField("E_9", upom.dataOtrz.Value.ToShortDateString()); } catch { }
            // koszt upomnienia
            try { 
                string koszt = MDTParGlob.DajWartoscParametru("100KosztUpom"); 
                // In this version the reminder cost is copied verbatim from a parameter and is not
                // computed from the decision.
                pdfFormFields.SetField("E_10", koszt);
            } catch { }
            // kwota tytułu
            try { 
                // "f2" formats with the current culture, so 1500.5 prints with two decimals and
                // the culture's separator, for example "1500,50" under Polish settings.
                pdfFormFields.SetField("E1_1", decyzja.kwotaTytul.Value.ToString("f2")); 
            } catch { }
            // data zobowiązania - jeśli jest GITD to data rozstrzygnięcia GITD inaczej data wystawienia decyzji
            if (decyzja.wskGITD.Value && decyzja.wynikGITD == "Uchylenie dec. w całości -nałożenie kary") {
                try { 
                    // The liability date uses the same exact-text GITD test as the decision number
                    // above.
                    pdfFormFields.SetField("E1_5", decyzja.dataRozstGITD.Value.ToShortDateString()); } catch { }
            } else { 
                try { 
                    pdfFormFields.SetField("E1_5", decyzja.dataWystawienia.Value.ToShortDateString()); } catch { }
            }
            //complex zobowiązany
            try { 
                //kod ma działać następująco:
                //jeśli podane parametry 10Firma oraz 20Firma to firma jest z nich
                //jeśli nie to firma jest z centralnego configu zgodnie ze starym kodem
                string na1 = "";
                string na2 = "";
                try {
                    // Each parameter read has its own try, so a missing parameter leaves an empty
                    // string instead of aborting the creditor name.
                    na1 = MDTParGlob.DajWartoscParametru("10Wierz1");
                }
                catch { };
                try { 
                    na2 = MDTParGlob.DajWartoscParametru("20Wierz2");
                }catch { };
    
                string naFirmie;
                if(String.IsNullOrWhiteSpace(na1) && String.IsNullOrWhiteSpace(na2)){
                    // When both parameters are blank, the fallback joins the four name parts with
                    // spaces. Trim removes only the outer spaces, so empty middle parts still
                    // leave double spaces inside the name.
                    naFirmie= (firma.naFirmy1 + " " + firma.naFirmy2 + " " + firma.naFirmy3 + " " + firma.naFirmy4).Trim();
                }
                else {
                    //preferuj firmę z ustwien drugorzędnych
                    naFirmie = (na1 + " " + na2).Trim();
                }
                pdfFormFields.SetField("F_1", naFirmie);
            } catch { }
            //zobowiązany
            try { 
                // The address is the street, the house number and "/flat" only when nrLokalu is
                // non-empty, then a CRLF, then the postal code and the locality looked up by
                // idMiejscowosc. For example, street "Polna", number 5 and flat 2 give "Polna 5/2"
                // on the first line.
                pdfFormFields.SetField(
                    "F_2",
                    firma.ulica + " " + firma.nrDomu + (!string.IsNullOrEmpty(firma.nrLokalu) ? "/" + firma.nrLokalu : "") + "\r\n" +
                    firma.kodPoczt + " " + Infra.GarmeTor.XSlMiast.DajObiekt(firma.idMiejscowosc).nMiasta); 
            } catch { }
            try { 
                pdfFormFields.SetField("F_3", firma.nIP); } catch { }
            try { 
                pdfFormFields.SetField("F_4", firma.regon); } catch { }
            //zobowiązany - urząd - parametr
            try { 
                string tekst = MDTParGlob.DajWartoscParametru("40TytGITD");
                pdfFormFields.SetField("F_5", tekst);
            }catch{ }
            //zobowiązany urząd numer konta
            try { 
                // The bank account is taken from the decision, not from the company record.
                pdfFormFields.SetField("F_6", decyzja.nrKonta); } catch { }
        }

        /// <summary>
        /// Wersja 2 formularza
        /// </summary>
        private void V2()
        {
            //dodaj nr administracyjny tytułu
            try { pdfFormFields.SetField("P_01", decyzja.TitleNumber); } catch (Exception) { }
            //dodaj datę wystawienia tytułu
            try { pdfFormFields.SetField("P_02", decyzja.dataTytul.Value.ToShortDateString()); } catch { }
            //zaznacz opcję - korzystam z prawa do wyboru trybu wypełnienia pkt A1 ze strony 3 formularza
            //zaznacz NA WSZELKI WYPADEK dla obu przypadków dane o obligacie pomniejsze o zapłate
            try { pdfFormFields.SetField("P_03_01", "Yes"); } catch { }
            //Jeśli to jest firma całe szczęście że mogę zaznaczyć właściwy spośród 3 możliwych wariantów
            if ((int)(dluznik.rodzPlat ?? '?') == 48)
            {// 48= 0 (ASCII) => dane osoby fizycznej
                // The char is cast to its code and compared with 48, the code of '0'. A null
                // rodzPlat becomes '?' (code 63), so it is treated as a company.
                try { pdfFormFields.SetField("P_A1_01_01", "Yes"); } catch { }
            }
            else
            {// dane firmy
                try { pdfFormFields.SetField("P_A1_01_02", "Yes"); } catch { }
            }
            try { pdfFormFields.SetField("P_A1_02_01", "Yes"); } catch { }
            //nazwa osoby fizycznej lub firmy
            try { pdfFormFields.SetField("P_A1_04", dluznik.Name1 + " " + dluznik.Name2 + " " + dluznik.Name3); } catch { }
            try { pdfFormFields.SetField("P_A1_05", "POLSKA"); } catch { }
            //di woj
            try { pdfFormFields.SetField("P_A1_06", " " + woj.nWojew.ToUpper()); } catch { }
            //di pow
            try { pdfFormFields.SetField("P_A1_07", " " + powiat.nPowiat.ToUpper()); } catch { }
            //di gmina
            try { pdfFormFields.SetField("P_A1_08", " " + gmina.nGmina.ToUpper()); } catch { }
            //dane teleadresowe
            try { pdfFormFields.SetField("P_A1_09", dluznik.ulica); } catch { }
            // Unlike V1, this version fills separate house number and flat number fields.
            try { pdfFormFields.SetField("P_A1_10", dluznik.nrDomu); } catch { }
            try { pdfFormFields.SetField("P_A1_11", dluznik.nrLokalu); } catch { }
            try { pdfFormFields.SetField("P_A1_12", miasto.nMiasta.ToUpper()); } catch { }
            try { pdfFormFields.SetField("P_A1_13", dluznik.PostalCode); } catch { }
            try { pdfFormFields.SetField("P_A1_14", dluznik.PostOffice.ToUpper()); } catch { }
            //dane identyfikujące nip i regon
            try { pdfFormFields.SetField("P_A1_15", dluznik.TaxId); } catch { }
            try { pdfFormFields.SetField("P_A1_17", dluznik.regon); } catch { }
            //treść akt normatywnego
            try
            {
                string tekst = MDTParGlob.DajWartoscParametru("10TytAktNor");
                pdfFormFields.SetField("P_E_01", tekst);
            }
            catch { }
            //treść tytułu wykonawczego
            try
            {
                string tekst = MDTParGlob.DajWartoscParametru("20TytRodz");
                pdfFormFields.SetField("P_E_02", tekst);
            }
            catch { }
            //czy zmieniono wystawione tytuły
            try { pdfFormFields.SetField("P_E_03_03", "Yes"); } catch { }
            //numery decyzji
            string tresc;
            // Here any GITD outcome other than keeping the decision in force counts as changed,
            // and nrDecGITD is printed. This test runs outside any try, so a null wskGITD throws
            // out of V2, and FillTW1 closes the document and rethrows.
            if (decyzja.wskGITD.Value && decyzja.wynikGITD != "Utrzymanie dec. w mocy")
            {//decyzja została zmieniona w instancji GITD
                try { pdfFormFields.SetField("P_E_04", decyzja.nrDecGITD); } catch { }
            }
            else { 
                //decyzja WITD pozostała bez zmian
                try
                {// parametr prefiksu numeru tytułu wykonawczego
                    // Both parameters are fetched before the test; if either lookup throws, the
                    // catch leaves P_E_04 empty.
                    MDTParGlob p10Nit = MDTParGlob.DajObiekt("10NumWITD");
                    MDTParGlob p05Num = MDTParGlob.DajObiekt("05NumDec");
                    tresc = decyzja.nrDec;
                    // Prefixed numbering is enabled only when the parameter text equals
                    // true.ToString(), which is exactly "True". The values "true" or "1" keep the
                    // bare nrDec.
                    if (p05Num.tekstParam == true.ToString())
                    {
                        tresc = "WITD.DI.0152." + p10Nit.tekstParam;
                        // This is the same one-zero padding as in V1. For example, nrDec "123/21"
                        // yields the literal prefix, then the 10NumWITD text, then "0123/21".
                        tresc += decyzja.nrDec.IndexOf('/') == 3 ? "0" + decyzja.nrDec : decyzja.nrDec;
                    }
                    pdfFormFields.SetField("P_E_04", tresc);
                }
                catch { }
            }
            // date wystawienia decyzji
            try {
                // The issue date is written first and then overwritten by the branch below. This
                // first call is outside the inner tries, so a null dataWystawienia leaves the
                // whole block, and neither date is written.
                pdfFormFields.SetField("P_E_05", decyzja.dataWystawienia.Value.ToShortDateString());
                if(decyzja.wskGITD.Value && decyzja.wynikGITD != "Utrzymanie dec. w mocy")
                {//decyzja została zmieniona w instancji GITD
                    try
                    {
                        pdfFormFields.SetField("P_E_05", decyzja.dataRozstGITD.Value.ToShortDateString());
                    }catch {}
                }else{
                    //decyzja WITD pozostała bez zmian
                    try
                    {
                        pdfFormFields.SetField("P_E_05", decyzja.dataWystawienia.Value.ToShortDateString());
                    }catch {}
                }
            }catch{ }
            //czy naliczane są odsetki od należności
            if (decyzja.InterestFlag.Value)
            {
                // A true interest flag checks the interest option, and otherwise P_E_06_07 is
                // checked. A null InterestFlag throws here, outside any try, and ends V2.
                try { pdfFormFields.SetField("P_E_06_01", "Yes"); } catch { }
                // wartość odsetek
                MDTUpomnieniaOdsetki odsetki;
                try
                {
                    odsetki = MDTUpomnieniaOdsetki.DajObiektOdsetki(upom.nrDec, upom.nrUpomnienia);
                    // The rate comes from the reminder's interest record; 8.5 prints as "8.50%",
                    // using the current culture's decimal separator.
                    pdfFormFields.SetField("P_E_07", odsetki.stawka.Value.ToString("f2")+"%");
                }
                catch { }
            }
            else
            {
                try { pdfFormFields.SetField("P_E_06_07", "Yes"); } catch { }
            }
            // data doręczenia upomnienia
            try
            {
                pdfFormFields.SetField("P_E_09", upom.dataOtrz.Value.ToShortDateString());
            }
            catch { }
            // koszt upomnienia
            try
            {
                decimal wynik;
                // The cost is the sum of reminder costs for the decision minus payments of kind
                // "U". For example, 32.00 charged and 16.00 paid prints "16.00". A fully paid cost
                // prints "0.00", and an overpayment gives a negative value.
                wynik = MDTUpomnienia.DajSumeKosztowUpomnienia(decyzja.nrDec) - PaymentDetail.DajSumeWplat(decyzja, new string[] { "U" }, null, false);
                string koszt = wynik.ToString("f2");
                pdfFormFields.SetField("P_E_10", koszt);
            }
            catch { }
            // kwota tytułu
            try
            {
                pdfFormFields.SetField("P_E1_01", decyzja.kwotaTytul.Value.ToString("f2"));
            }
            catch { }
            // procedura wyliczenia odsetek
            if (decyzja.InterestFlag.Value)
            {
                decimal odsetki;
                odsetki = 0M;
                // This interest block has no surrounding try, except around kwotaRaty, so any
                // failure in the calculation or in the two SetField calls ends V2 and reaches
                // FillTW1.
                CntrlOdsetkiW cntOds = new CntrlOdsetkiW(this.upr);
                decimal poz = decyzja.DecisionAmount.Value;
                DateTime? termPl = decyzja.TerminPlatnosciPoZmianach();
                // podst is the interest sum from PaymentDetail as of the title date, and it is
                // passed unchanged to every NaliczOdsetki call.
                decimal podst = PaymentDetail.DajSumeOdsetek(this.decyzja, this.decyzja.dataTytul.Value);
                // For instalment decisions, interest is charged per overdue instalment not covered
                // by payments; otherwise it is charged once on the unpaid remainder.
                if (decyzja.wskRaty == true)
                {
                    try
                    {
                        poz = decyzja.kwotaRaty.Value;
                    }
                    catch { }
                    DSOdsetkiW ds = new DSOdsetkiW();
                    ds.MDTRatyW.Clear();
                    MDTRatyW.DajWszystkoDlaDecyzji(ds, decyzja.nrDec);
                    decimal doPodstawyOdsetek = decyzja.Zaplacono();
                    // Payments are consumed by instalments due before the title date. Example:
                    // with 300 paid and instalments of 200 and 250, 100 remains after the first,
                    // and the second leaves -150. Interest is then charged on 150 from its due
                    // date, termPl moves to that date and the balance resets to 0. Every later
                    // overdue instalment is therefore charged in full.
                    foreach (DSOdsetkiW.MDTRatyWRow rata in ds.MDTRatyW.Rows)
                    {
                        if (rata.DataRaty < decyzja.dataTytul.Value)
                        {
                            doPodstawyOdsetek -= rata.KwotaRaty;
                            if (doPodstawyOdsetek < 0M)
                            {
                                doPodstawyOdsetek = -doPodstawyOdsetek;
                                odsetki += cntOds.NaliczOdsetki(podst, doPodstawyOdsetek, rata.DataRaty, decyzja.dataTytul.Value, "N", false, true);
                                termPl = rata.DataRaty;
                                doPodstawyOdsetek = 0M;
                            }
                        }
                    }
                }
                else
                {
                    // For a single payment, interest runs on DecisionAmount minus the amount paid,
                    // from termPl to the title date; termPl must have a value, or .Value throws
                    // out of V2.
                    odsetki = cntOds.NaliczOdsetki(podst, poz - decyzja.Zaplacono(), termPl.Value, decyzja.dataTytul.Value, "N", false, true);
                }
                // The interest start is printed as the day after termPl. After the instalment
                // loop, that is the due date of the last instalment with a shortfall. If there was
                // none, it stays the decision's payment date, which must not be null.
                pdfFormFields.SetField("P_E1_02", termPl.Value.AddDays(1.0).ToShortDateString());
                pdfFormFields.SetField("P_E1_03", odsetki.ToString("F2"));
            }
            //ile czasu zostało na zapłatę zmienione w 2017r na termin 32 lub 50 dni i sprawy Wrocławskiej że ponoć na 45 dni (decyzja starosty)
            if (MDTParGlob.DajObiekt("50Miasto").tekstParam.ToUpper().Contains("WROC"))
            {
                // The branch is taken when the 50Miasto parameter contains "WROC", compared
                // case-insensitively through ToUpper; the parameter must exist, because that check
                // runs outside any try. Within it, a court ruling date takes precedence over the
                // GITD and first-instance dates.
                if (decyzja.CourtFlag.Value)
                {
                    try
                    {
                        pdfFormFields.SetField("P_E1_05", decyzja.dataRozstSad.Value.ToShortDateString());
                    }
                    catch { }
                }
                else if (decyzja.wskGITD.Value)
                {
                    try
                    {//od 27.03.2017 r. 32 dni
                        // For GITD, the date is the receipt date plus 31 days; for example,
                        // receipt on the 1st of a 31-day month gives the 1st of the following
                        // month.
                        pdfFormFields.SetField("P_E1_05", decyzja.dataOtrzGITD.Value.AddDays(31).ToShortDateString());
                    }
                    catch { }
                }
                else
                {
                    try
                    {
                        // Otherwise the date is the receipt date of the first-instance decision
                        // plus 45 days.
                        pdfFormFields.SetField("P_E1_05", decyzja.dataOtrzymania.Value.AddDays(45).ToShortDateString());
                    }
                    catch { }
                }
            }
            else
            { // dla diagnostyki należy odróżnić decyzję Wójta od decyzji GITD
                // Outside that locality, the date is the GITD ruling date whenever wskGITD is set,
                // whatever the outcome, and otherwise the issue date.
                if (decyzja.wskGITD.Value)
                {
                    try
                    {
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
            //complex zobowiązany
            try
            {
                //kod ma działać następująco:
                //jeśli podane parametry 10Firma oraz 20Firma to firma jest z nich
                //jeśli nie to firma jest z centralnego configu zgodnie ze starym kodem
                string na1 = "";
                string na2 = "";
                try
                {
                    na1 = MDTParGlob.DajWartoscParametru("10Wierz1");
                }
                catch { };
                try
                {
                    na2 = MDTParGlob.DajWartoscParametru("20Wierz2");
                }
                catch { };

                string naFirmie;
                if (String.IsNullOrWhiteSpace(na1) && String.IsNullOrWhiteSpace(na2))
                {
                    naFirmie = (firma.naFirmy1 + " " + firma.naFirmy2 + " " + firma.naFirmy3 + " " + firma.naFirmy4).Trim();
                }
                else
                {
                    //preferuj firmę z ustwien drugorzędnych
                    naFirmie = (na1 + " " + na2).Trim();
                }
                pdfFormFields.SetField("P_F_01", naFirmie);
            }
            catch { }
            //zobowiązany
            try
            {
                pdfFormFields.SetField(
                    "P_F_02",
                    firma.ulica + " " + firma.nrDomu + (!string.IsNullOrEmpty(firma.nrLokalu) ? "/" + firma.nrLokalu : "") + "\r\n" +
                    firma.kodPoczt + " " + Infra.GarmeTor.XSlMiast.DajObiekt(firma.idMiejscowosc).nMiasta);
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
            //zobowiązany - urząd - parametr
            try
            {
                string tekst = MDTParGlob.DajWartoscParametru("40TytGITD");
                pdfFormFields.SetField("P_F_05", tekst);
            }
            catch { }
            // firma numer konta
            try
            {
                pdfFormFields.SetField("P_F_06", decyzja.nrKonta);
            }
            catch { }
        }
        /// <summary>
        /// Wersja 3 formularza z 1.04.2022r.
        /// </summary>
        private void V3()
        {// działa dla formularza dystrybuowanego od 1.04.2022
            //dodaj nr administracyjny tytułu
            bool diag = MDTParGlob.CzyIstnieje("10KomDiag") && MDTParGlob.DajObiekt("10KomDiag").tekstParam == true.ToString();
            // diag is true only when the 10KomDiag parameter exists and its text is exactly
            // "True". In that case each failed field shows a message box naming it, either from
            // the catch or when SetField returns false. w1 is always set to true, so only w2, the
            // SetField result, can trigger the message.
            bool w1, w2;
            try { w1 = true; w2 = pdfFormFields.SetField("1", decyzja.TitleNumber); if (diag) { if (!w1 || !w2) MessageBox.Show($"p_01 w1={w1} w2={w2}"); } 
           
            } 
            catch (Exception) { if (diag) MessageBox.Show("1"); }
            //dodaj datę wystawienia tytułu
            try { w1 = true; w2 = pdfFormFields.SetField("2", decyzja.dataTytul.Value.ToShortDateString()); if (diag) { if (!w1 || !w2) MessageBox.Show($"p_02 w1={w1} w2={w2}"); } 
            
            } 
            catch { if(diag) MessageBox.Show("2"); }
            //zaznacz opcję - korzystam z prawa do wyboru trybu wypełnienia pkt A1 ze strony 3 formularza
            //zaznacz NA WSZELKI WYPADEK dla obu przypadków dane o obligacie pomniejsze o zapłate
            try { w1 = true; w2 = pdfFormFields.SetField("3_1", "On");if (diag) { if (!w1 || !w2) MessageBox.Show($"p_03_01 w1={w1} w2={w2}"); }
             } catch { if (diag) MessageBox.Show("3_1"); }
            //Jeśli to jest firma całe szczęście że mogę zaznaczyć właściwy spośród 3 możliwych wariantów
            if (dluznik.rodzPlat == '0' || dluznik.rodzPlat == 'O')
            {// dane osoby fizycznej
                // Besides the digit '0', the letter 'O' also selects the natural-person box. In
                // this form version checkboxes are set with "On" instead of "Yes".
                try { bool w = pdfFormFields.SetField("A1_1_1", "On"); if (diag) { if (!w) MessageBox.Show($"p_a1_01_01 w1={w}"); } } catch { if (diag) MessageBox.Show("A1_1_1"); }
            }
            else
            {// dane firmy
                try { bool w = pdfFormFields.SetField("A1_1_2", "On"); if (diag) { if (!w) MessageBox.Show($"P_A1_01_02 w1={w}"); } } catch { if (diag) MessageBox.Show("7B"); }
            }
            try { bool w = pdfFormFields.SetField("A1_2_1", "On"); if (diag) { if (!w) MessageBox.Show($"P_A1_02_01 w1={w}"); } } catch { if (diag) MessageBox.Show("A1_2_1"); }
            //nazwa osoby fizycznej lub firmy
            try { w1 = true; w2 = pdfFormFields.SetField("A1_4", dluznik.Name1 + " " + dluznik.Name2 + " " + dluznik.Name3); if (diag) { if (!w1 || !w2) MessageBox.Show($"P_A1_04 w1={w1} w2={w2}"); } } catch { if (diag) MessageBox.Show("A1_4"); }
            try { w1 = true; w2 = pdfFormFields.SetField("A1_5", "POLSKA"); if (diag) { if (!w1 || !w2) MessageBox.Show($"P_A1_05 w1={w1} w2={w2}"); } } catch { if (diag) MessageBox.Show("A1_5"); }
            //di woj
            try { w1 = true; w2 = pdfFormFields.SetField("A1_6", " " + woj.nWojew.ToUpper()); if (diag) { if (!w1 || !w2) MessageBox.Show($"P_A1_06 w1={w1} w2={w2}"); } } catch { if (diag) MessageBox.Show("A1_6"); }
            //di pow
            try { w1 = true; w2 = pdfFormFields.SetField("A1_7", " " + powiat.nPowiat.ToUpper()); if (diag) { if (!w1 || !w2) MessageBox.Show($"P_A1_07 w1={w1} w2={w2}"); } } catch { if (diag) MessageBox.Show("A1_7"); }
            //di gmina
            try { w1 = true; w2 = pdfFormFields.SetField("A1_8", " " + gmina.nGmina.ToUpper()); if (diag) { if (!w1 || !w2) MessageBox.Show($"P_A1_08 w1={w1} w2={w2}"); } } catch { if (diag) MessageBox.Show("A1_8"); }
            //dane teleadresowe
            try { w1 = true; w2 = pdfFormFields.SetField("A1_9", dluznik.ulica); if (diag) { if (!w1 || !w2) MessageBox.Show($"P_A1_09 w1={w1} w2={w2}"); } } catch { if (diag) MessageBox.Show("A1_9"); }
            // Street, house, flat, locality and postal code go to A1_9 through A1_13; the post
            // office name is not written in this version.
            try { w1 = true; w2 = pdfFormFields.SetField("A1_10", dluznik.nrDomu); if (diag) { if (!w1 || !w2) MessageBox.Show($"P_A1_10 w1={w1} w2={w2}"); } } catch { if (diag) MessageBox.Show("A1_9"); }
            try { w1 = true; w2 = pdfFormFields.SetField("A1_11", dluznik.nrLokalu); if (diag) { if (!w1 || !w2) MessageBox.Show($"P_A1_11 w1={w1} w2={w2}"); } } catch { if (diag) MessageBox.Show("A1_9"); }
            try { w1 = true; w2 = pdfFormFields.SetField("A1_12", miasto.nMiasta.ToUpper()); if (diag) { if (!w1 || !w2) MessageBox.Show($"P_A1_12 w1={w1} w2={w2}"); } } catch { if (diag) MessageBox.Show("A1_12"); }
            try { w1 = true; w2 = pdfFormFields.SetField("A1_13", dluznik.PostalCode); if (diag) { if (!w1 || !w2) MessageBox.Show($"P_A1_13 w1={w1} w2={w2}"); } } catch { if (diag) MessageBox.Show("A1_13"); }
            //dane identyfikujące nip i regon
            if (dluznik.TaxId != null && dluznik.TaxId.Length == 11)
                try { w1 = true; w2 = pdfFormFields.SetField("A1_15", dluznik.TaxId); if (diag) { if (!w1 || !w2) MessageBox.Show($"P_A1_15 w1={w1} w2={w2}"); } } catch { if (diag) MessageBox.Show("A1_15"); }
            else
                try { w1 = true; w2 = pdfFormFields.SetField("A1_14", dluznik.TaxId); if (diag) { if (!w1 || !w2) MessageBox.Show($"P_A1_14 w1={w1} w2={w2}"); } } catch { if (diag) MessageBox.Show("A1_14"); }
            // A TaxId of exactly 11 characters goes to A1_15 above, and any other length, or null,
            // goes to A1_14; REGON is then written to the field named P_A1_16.
            try { w1 = true; w2 = pdfFormFields.SetField("P_A1_16", dluznik.regon); if (diag) { if (!w1 || !w2) MessageBox.Show($"P_A1_16 w1={w1} w2={w2}"); } } catch { if (diag) MessageBox.Show("A1_16"); }
            //treść akt normatywnego
            string tekst;
            try
            {
                tekst = MDTParGlob.DajWartoscParametru("10TytAktNor");
                // The normative act text and the title kind come from the same parameters as in
                // V2, written into the D_ fields of this layout.
                w1 = true; w2 = pdfFormFields.SetField("D_1", tekst);if (diag) { if (!w1 || !w2) MessageBox.Show($"D_01 w1={w1} w2={w2}"); } }
            
            catch { if (diag) MessageBox.Show("D_1"); }
            //treść tytułu wykonawczego
            try
            {
                tekst = MDTParGlob.DajWartoscParametru("20TytRodz");
                w1 = true; w2 = pdfFormFields.SetField("D_2", tekst); if (diag) { if (!w1 || !w2) MessageBox.Show($"D_2 w1={w1} w2={w2}"); }
            
            }
            catch { if (diag) MessageBox.Show("D_2"); }
            //czy zmieniono wystawione tytuły
            try { bool w=pdfFormFields.SetField("D_3_3", "On");if (diag) { if (!w) MessageBox.Show($"D_3_3 w1={w}"); } } catch { if (diag) MessageBox.Show("D_3_3"); }
            //numery decyzji
            string tresc;
            // The decision number and date use the V2 rule: a decision counts as changed at GITD
            // for any outcome other than keeping the decision in force.
            if (decyzja.wskGITD.Value && decyzja.wynikGITD != "Utrzymanie dec. w mocy")
            {//decyzja została zmieniona w instancji GITD
                try {
                    w1 = true; w2 = pdfFormFields.SetField("D_4", decyzja.nrDecGITD); if (diag) { if (!w1 || !w2) MessageBox.Show($"D_4 w1={w1} w2={w2}"); } } catch { if (diag) MessageBox.Show("D_4"); }
            }
            else
            {
                //decyzja WITD pozostała bez zmian
                try
                {// parametr prefiksu numeru tytułu wykonawczego
                    MDTParGlob p10Nit = MDTParGlob.DajObiekt("10NumWITD");
                    MDTParGlob p05Num = MDTParGlob.DajObiekt("05NumDec");
                    tresc = decyzja.nrDec;
                    // The same "True" test and one-zero padding apply as in V2.
                    if (p05Num.tekstParam == true.ToString())
                    {
                        tresc = "WITD.DI.0152." + p10Nit.tekstParam;
                        tresc += decyzja.nrDec.IndexOf('/') == 3 ? "0" + decyzja.nrDec : decyzja.nrDec;
                    }
                    w1 = true; w2 = pdfFormFields.SetField("D_4", tresc); if (diag) { if (!w1 || !w2) MessageBox.Show($"D_4 w1={w1} w2={w2}"); }
                }
                catch { if (diag) MessageBox.Show("D_4"); }
            }
            // date wystawienia decyzji
            try
            {
                if (decyzja.wskGITD.Value && decyzja.wynikGITD != "Utrzymanie dec. w mocy")
                {//decyzja została zmieniona w instancji GITD
                    try
                    {
                        w1 = true; w2 = pdfFormFields.SetField("D_5", decyzja.dataRozstGITD.Value.ToShortDateString()); if (diag) { if (!w1 || !w2) MessageBox.Show($"D_5 w3={w1} w4={w2}"); } } catch { if (diag) MessageBox.Show("D_5"); }
                }
                else
                {
                    //decyzja WITD pozostała bez zmian
                    try
                    {
                        w1 = true; w2 = pdfFormFields.SetField("D_5", decyzja.dataWystawienia.Value.ToShortDateString()); if (diag) { if (!w1 || !w2) MessageBox.Show($"D_5 w3={w1} w4={w2}"); }
                    
                    }
                    catch { if (diag) MessageBox.Show("D_5"); }
                }
            }
            catch { if (diag) MessageBox.Show("D_5"); }
            // zaznacz że należności mogą pochodzić z decyzji WITD lub GITD
            try { w1 = pdfFormFields.SetField("D_6_2", "On"); if (diag) { if (!w1) MessageBox.Show($"D_6_2 w1={w1}"); } } catch { if (diag) MessageBox.Show("D_6_2"); }
            //czy naliczane są odsetki od należności
            if (decyzja.InterestFlag.Value)
            {
                try { w1 = pdfFormFields.SetField("D_7_1", "On"); if (diag) { if (!w1) MessageBox.Show($"D_7_1 w1={w1}"); } } catch { if (diag) MessageBox.Show("D_7_1"); }
                // wartość odsetek
                MDTUpomnieniaOdsetkiW odsetki;
                try
                {
                    // This version reads the rate through MDTUpomnieniaOdsetkiW and formats it as
                    // in V2, for example "8.50%".
                    odsetki = MDTUpomnieniaOdsetkiW.DajObiektOdsetki(upom.nrDec, upom.nrUpomnienia);
                    w1 = true; w2 = pdfFormFields.SetField("D_8", odsetki.stawka.Value.ToString("f2") + "%"); if (diag) { if (!w1 || !w2) MessageBox.Show($"D_8 w1={w1} w2={w2}"); } 
                    
                }
                catch { if (diag) MessageBox.Show("D_8"); }
            }
            else
            {
                try { w1 = pdfFormFields.SetField("D_7_6", "On"); if (diag) { if (!w1) MessageBox.Show($"D_7_6 w1={w1}"); } } catch { if (diag) MessageBox.Show("D_7_6"); }
            }
          
            // data doręczenia upomnienia
            try
            {
                w1 = true; w2 = pdfFormFields.SetField("D_11", upom.dataOtrz.Value.ToShortDateString()); if (diag) { if (!w1 || !w2) MessageBox.Show($"D_11 w1={w1} w2={w2}"); } 
           
            }
            catch { if (diag) MessageBox.Show("D_11"); }
            // koszt upomnienia
            try
            {
                decimal wynik;
                // The reminder cost sum comes from MDTUpomnieniaW here, and "U" payments are
                // subtracted as in V2.
                wynik = MDTUpomnieniaW.DajSumeKosztowUpomnienia(decyzja.nrDec) - PaymentDetail.DajSumeWplat(decyzja, new string[] { "U" }, null, false);
                string koszt = wynik.ToString("f2");
                w1 = true; w2 = pdfFormFields.SetField("D_12", koszt); if (diag) { if (!w1 || !w2) MessageBox.Show($"D_12 w1={w1} w2={w2}"); } 
               
            }
            catch { if (diag) MessageBox.Show("D_12"); }
            // kwota tytułu
            try
            {
                w1 = true; w2 = pdfFormFields.SetField("D1_1", decyzja.kwotaTytul.Value.ToString("f2")); if (diag) { if (!w1 || !w2) MessageBox.Show($"D1_1 w1={w1} w2={w2}"); } 
            
            }
            catch { if (diag) MessageBox.Show("D1_1"); }
            // procedura wyliczenia odsetek
            if (decyzja.InterestFlag.Value)
            {
                // The interest and its start date are computed inline with the same algorithm as
                // WyliczOdsetkiITerminPl. D1_2 and D1_3 below are written outside any try, so an
                // exception anywhere in this block ends V3.
                decimal odsetki;
                odsetki = 0M;
                CntrlOdsetkiW cntOds = new CntrlOdsetkiW(this.upr);
                decimal poz = decyzja.DecisionAmount.Value;
                DateTime? termPl = decyzja.TerminPlatnosciPoZmianach();
                decimal podst = PaymentDetail.DajSumeOdsetek(this.decyzja, this.decyzja.dataTytul.Value);
                if (decyzja.wskRaty == true)
                {
                    try
                    {
                        poz = decyzja.kwotaRaty.Value;
                    }
                    catch { }
                    DSOdsetkiW ds = new DSOdsetkiW();
                    ds.MDTRatyW.Clear();
                    MDTRatyW.DajWszystkoDlaDecyzji(ds, decyzja.nrDec);
                    decimal doPodstawyOdsetek = decyzja.Zaplacono();
                    foreach (DSOdsetkiW.MDTRatyWRow rata in ds.MDTRatyW.Rows)
                    {
                        if (rata.DataRaty < decyzja.dataTytul.Value)
                        {
                            doPodstawyOdsetek -= rata.KwotaRaty;
                            if (doPodstawyOdsetek < 0M)
                            {
                                doPodstawyOdsetek = -doPodstawyOdsetek;
                                odsetki += cntOds.NaliczOdsetki(podst, doPodstawyOdsetek, rata.DataRaty, decyzja.dataTytul.Value, "N", false, true);
                                termPl = rata.DataRaty;
                                doPodstawyOdsetek = 0M;
                            }
                        }
                    }
                }
                else
                {
                    odsetki = cntOds.NaliczOdsetki(podst, poz - decyzja.Zaplacono(), termPl.Value, decyzja.dataTytul.Value, "N", false, true);
                }
                w1 = true; w2 = pdfFormFields.SetField("D1_2", termPl.Value.AddDays(1.0).ToShortDateString()); if (diag) { if (!w1 || !w2) MessageBox.Show($"D1_2 w1={w1} w2={w2}"); } 
                w1 = true; w2 = pdfFormFields.SetField("D1_3", odsetki.ToString("F2")); if (diag) { if (!w1 || !w2) MessageBox.Show($"D1_3 w3={w1} w4={w2}"); }
            }
            //ile czasu zostało na zapłatę zmienione w 2017r na termin 32 lub 50 dni i sprawy Wrocławskiej że ponoć na 45 dni (decyzja starosty)
            if (MDTParGlob.DajObiekt("50Miasto").tekstParam.ToUpper().Contains("WROC"))
            {
                // The liability date D1_5 follows the same locality, court and GITD rules as
                // P_E1_05 in V2, including the 31-day and 45-day offsets.
                if (decyzja.CourtFlag.Value)
                {
                    try
                    {
                        w1 = true; w2 = pdfFormFields.SetField("D1_5", decyzja.dataRozstSad.Value.ToShortDateString()); if (diag) { if (!w1 || !w2) MessageBox.Show($"D1_5 w1={w1} w2={w2}"); } } catch { if (diag) MessageBox.Show("D1_5"); }
                }
                else if (decyzja.wskGITD.Value)
                {
                    try
                    {//od 27.03.2017 r. 32 dni
                        w1 = true; w2 = pdfFormFields.SetField("D1_5", decyzja.dataOtrzGITD.Value.AddDays(31).ToShortDateString()); if (diag) { if (!w1 || !w2) MessageBox.Show($"D1_5 w1={w1} w2={w2}"); } } catch { if (diag) MessageBox.Show("D1_5"); }
                }
                else
                {
                    try
                    {
                        w1 = true; w2 = pdfFormFields.SetField("D1_5", decyzja.dataOtrzymania.Value.AddDays(45).ToShortDateString()); if (diag) { if (!w1 || !w2) MessageBox.Show($"D1_5 w1={w1} w2={w2}"); } } catch { if (diag) MessageBox.Show("D1_5"); }
                }
            }
            else
            { // dla diagnostyki należy odróżnić decyzję Wójta od decyzji GITD
                if (decyzja.wskGITD.Value)
                {
                    try
                    {
                        w1 = true; w2 = pdfFormFields.SetField("D1_5", decyzja.dataRozstGITD.Value.ToShortDateString()); if (diag) { if (!w1 || !w2) MessageBox.Show($"D1_5 w1={w1} w2={w2}"); } } catch { if (diag) MessageBox.Show("D1_5"); }
                }
                else
                {
                    try
                    {
                        w1 = true; w2 = pdfFormFields.SetField("D1_5", decyzja.dataWystawienia.Value.ToShortDateString()); if (diag) { if (!w1 || !w2) MessageBox.Show($"D1_5 w1={w1} w2={w2}"); } }
                    
                    catch { if (diag) MessageBox.Show("D1_5"); }
                }
            }
            //complex zobowiązany
            try
            {
                //kod ma działać następująco:
                //jeśli podane parametry 10Firma oraz 20Firma to firma jest z nich
                //jeśli nie to firma jest z centralnego configu zgodnie ze starym kodem
                string na1 = "";
                string na2 = "";
                try
                {
                    na1 = MDTParGlob.DajWartoscParametru("10Wierz1");
                }
                catch { };
                try
                {
                    na2 = MDTParGlob.DajWartoscParametru("20Wierz2");
                }
                catch { };

                string naFirmie;
                if (String.IsNullOrWhiteSpace(na1) && String.IsNullOrWhiteSpace(na2))
                {
                    naFirmie = (firma.naFirmy1 + " " + firma.naFirmy2 + " " + firma.naFirmy3 + " " + firma.naFirmy4).Trim();
                }
                else
                {
                    //preferuj firmę z ustwien drugorzędnych
                    naFirmie = (na1 + " " + na2).Trim();
                }
                w1 = true; w2 = pdfFormFields.SetField("E_1", naFirmie);if (diag) { if (!w1 || !w2) MessageBox.Show($"E_1 w1={w1} w2={w2}"); }   
            
            }
            catch { if (diag) MessageBox.Show("E_1"); }
            //zobowiązany
            try
            {
                // The address block uses the same format as in V1 and V2, with a CRLF between the
                // street line and the postal line.
                w1 = true; w2 = pdfFormFields.SetField(
                    "E_2",
                    firma.ulica + " " + firma.nrDomu + (!string.IsNullOrEmpty(firma.nrLokalu) ? "/" + firma.nrLokalu : "") + "\r\n" +
                    firma.kodPoczt + " " + Infra.GarmeTor.XSlMiast.DajObiekt(firma.idMiejscowosc).nMiasta);
                if (diag) { if (!w1 || !w2) MessageBox.Show($"E_2 w1={w1} w2={w2}"); }
            }
            catch { if (diag) MessageBox.Show("E_2"); }
            try
            {
                w1 = true; w2 = pdfFormFields.SetField("E_3", firma.nIP); if (diag) { if (!w1 || !w2) MessageBox.Show($"E_3 w1={w1} w2={w2}"); } }
            catch { if (diag) MessageBox.Show("E_3"); }
            try
            {
                w1 = true; w2 = pdfFormFields.SetField("E_4", firma.regon); if (diag) { if (!w1 || !w2) MessageBox.Show($"E_4 w1={w1} w2={w2}"); } }
            catch { if (diag) MessageBox.Show("E_4"); }
            //zobowiązany - urząd - parametr
            try
            {
                string tekst1 = MDTParGlob.DajWartoscParametru("40TytGITD");
                w1 = true; w2 = pdfFormFields.SetField("E_5", tekst1); if (diag) { if (!w1 || !w2) MessageBox.Show($"E_5 w1={w1} w2={w2}"); } }
            catch { if (diag) MessageBox.Show("E_5"); }
            // firma numer konta
            try
            {
                w1 = true; w2 = pdfFormFields.SetField("E_6", decyzja.nrKonta); if (diag) { if (!w1 || !w2) MessageBox.Show($"E_6 w1={w1} w2={w2}"); } }
            catch { if (diag) MessageBox.Show("E_6"); }
        }
        #region dodawanie wartości do kolekcji
        /// <summary>
        /// Appends a field name and value pair. The decimal is written with the invariant culture,
        /// so 1234.5 becomes "1234.5" whatever the user's locale is.
        /// </summary>
        void DodajWartosc(List<KeyValuePair<string, string>> dane, string nrPola, decimal wartosc)
        {
            dane.Add(new KeyValuePair<string, string>(nrPola, wartosc.ToString(CultureInfo.InvariantCulture)));
        }

        void DodajWartosc(List<KeyValuePair<string, string>> dane, string nrPola, int wartosc)
        {
            dane.Add(new KeyValuePair<string, string>(nrPola, wartosc.ToString(CultureInfo.InvariantCulture)));
        }

        void DodajWartosc(List<KeyValuePair<string, string>> dane, string nrPola, string wartosc)
        {
            // String values are added exactly as given, null included.
            dane.Add(new KeyValuePair<string, string>(nrPola, wartosc));
        }

        void DodajWartosc(List<KeyValuePair<string, string>> dane, string nrPola, DateTime? wartosc)
        {
            // A null date adds nothing, so the list holds only dated fields. A date becomes a
            // four-digit year, a two-digit month and a two-digit day separated by literal dots.
            if (wartosc.HasValue)
            {
                dane.Add(new KeyValuePair<string, string>(nrPola, wartosc.Value.ToString("yyyy.MM.dd")));
            }
        }
        #endregion

        /// <summary>
        /// Runs the same interest algorithm as the inline blocks of V2 and V3 and returns the
        /// results through out parameters. odsetki is the total interest, and termPl is the start
        /// of the interest period: either the decision's payment date or the due date of the last
        /// instalment with a shortfall.
        /// </summary>
        void WyliczOdsetkiITerminPl(out decimal odsetki, out DateTime? termPl)
        {
            odsetki = 0;
            CntrlOdsetkiW cntOds = new CntrlOdsetkiW(upr);
            decimal poz = decyzja.DecisionAmount.Value;
            termPl = decyzja.TerminPlatnosciPoZmianach();
            var podst = PaymentDetail.DajSumeOdsetek(decyzja, decyzja.dataTytul.Value);

            if (decyzja.wskRaty == true)
            {
                try
                {
                    poz = decyzja.kwotaRaty.Value;
                }
                catch { }
                DSOdsetkiW ds = new DSOdsetkiW();
                ds.MDTRatyW.Clear();
                // The data set is passed in to be filled for the decision, and the loop below
                // reads its MDTRatyW table.
                MDTRaty.GetAllForDecision(ds, decyzja.nrDec);
                var doPodstawyOdsetek = decyzja.Zaplacono();

                foreach (DSOdsetkiW.MDTRatyWRow rata in ds.MDTRatyW.Rows)
                {
                    if (rata.DataRaty < decyzja.dataTytul.Value)
                    {
                        //kwota spłaty nie uczestniczy w obliczaniu odsetek
                        doPodstawyOdsetek -= rata.KwotaRaty;
                        //ale uwaga, rata długoterminowa jest duża...
                        if (doPodstawyOdsetek < 0)
                        {
                            doPodstawyOdsetek = -doPodstawyOdsetek;//zmiana znaku
                            // doliczenie odsetek miesięcznych do nadwyżki z raty
                            odsetki += cntOds.NaliczOdsetki(podst, doPodstawyOdsetek, rata.DataRaty, decyzja.dataTytul.Value, "N", false, true);
                            //jest nowe zobowiązanie przypisane do tej raty
                            termPl = rata.DataRaty;//początek okresu odsetek
                            doPodstawyOdsetek = 0;//kwota pierwotnej wpłaty została wyliczona powyżej
                        }
                    }
                }
            }
            else
            {
                // rata pojedyncza lub nie dotyczy odsetek
                odsetki = cntOds.NaliczOdsetki(podst,
                    poz - decyzja.Zaplacono(), termPl.Value,
                    decyzja.dataTytul.Value, "N", false, true);
            }
        }
        #region fillTW1
        /// <summary>
        /// Entry point that fills the shared fields, fills and saves the form, waits for the user
        /// in Acrobat and then stores the file. Most failures are shown through OknaDialogowe and
        /// end or skip a step, but an exception from V2 or V3 is rethrown after the document is
        /// closed.
        /// </summary>
        public void FillTW1(DebtDecisionRecord _decyzja, Infra.Bezpieczenstwo.Uprawnienia upr, Form owner)
        {
            // teraz
            decyzja = _decyzja;
            //ustawiam okres firmy - żeby nie właczać tego do interfejsu
            firma = Infra.GarmeTor.XFirmaCechy.DajObiektAktywny(Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO, "XFC");
            // dane dłużnika - do punktu A1
            dluznik = DebtorRecord.GetById(decyzja.DebtorId.Value);
            // dane upomnienia - do daty doręczenia upom
            upom = MDTUpomnieniaW.DajAktywneUpomnienie(decyzja.nrDec);
            // dane gminy - numer i nazwa gminy, powiatu, województwa dłużnika
            miasto = null;
            this.upr = upr; // potrzebne upr do CntrlOdsetkiw
            //załóżmy że tutaj jest gmina
            try
            {
                // nrMiasta.Value throws when the debtor has no locality; the catch leaves miasto
                // null, so the administrative fields are not loaded.
                miasto = Infra.GarmeTor.XSlMiast.DajObiekt(dluznik.nrMiasta.Value);
            }
            catch { }
            // czy miasto jest uzupełnione?
            if (miasto != null && miasto.lpGmina == 0)
            { // nie jest to u dłużnika - NADAJĄCY SIĘ DO ZMIANY
                //ale jest info i były problemy
                string przyczyna = "";
                // lpGmina 0 marks a locality with no municipality assigned. The reason shown to
                // the user is built from the locality's stored voivodeship and postal-code
                // comments.
                if (miasto.komentarzSyWoj != null && miasto.komentarzSyWoj != "")
                {
                    try
                    {
                        przyczyna += "Województwo: " + GarmeTor.XSlWoj.DajObiekt(miasto.komentarzSyWoj).nWojew + ". ";
                    }
                    catch { }
                }
                if (miasto.komentarzKodPoczt != null && miasto.komentarzKodPoczt != "")
                {
                    przyczyna += "Kod pocztowy: " + dluznik.PostalCode;
                }
                // When neither comment is present, a generic prompt asking to complete the
                // administrative division is used.
                if (przyczyna == "")
                {
                    przyczyna = "Uzupełnij podział administracyjny";
                }
                using (Infra.GarmeTor.FrmMiastaZInternetu fmzi = new Infra.GarmeTor.FrmMiastaZInternetu(upr, new Infra.GarmeTor.CntrlXSlMiast(upr), miasto.nMiasta, przyczyna, miasto.nrMiasta))
                {
                    // The dialog is modal over owner. After it closes, the locality is reloaded,
                    // so a municipality the user assigned there is used in the chain below.
                    fmzi.ShowDialog(owner);
                    miasto = Infra.GarmeTor.XSlMiast.DajObiekt(dluznik.nrMiasta.Value);
                }
            }
            // lpGmina >= 0 also admits 0. Any failure in the chain lookup is swallowed, and the
            // remaining administrative fields keep their current values.
            if (miasto != null && miasto.lpGmina >= 0)
            {// to teraz jest w miarę pewne 
                try
                {
                    gmina = Infra.GarmeTor.XSlGmin.DajObiekt(miasto.lpGmina);
                    powiat = Infra.GarmeTor.XSlPow.GetByNumber(gmina.lpPow);
                    woj = Infra.GarmeTor.XSlWoj.DajObiekt(powiat.RegionCode);
                }
                catch { }
            }
            // formularz TW-1 wzorzec i plik docelowy
            formul = null;
            // The template is chosen by form code and title date; a null dataTytul throws here,
            // before any file is touched.
            formul = MDTFormularze.DajObiekt("TW-1", decyzja.dataTytul.Value);
            FileInfo f = null;
            try
            {
                // The template copy goes to the temp folder under its stored file name, and an
                // existing copy is deleted first. A null template record also lands in this catch,
                // which shows the missing-form message and returns.
                f = new FileInfo(Path.GetTempPath() + @"\" + formul.plik);
                if (f.Exists) { f.Delete(); }
            }
            catch (Exception eft)
            {
                OknaDialogowe.ErrorSzablon("Brak formularza TW-1", eft);
                return;
            }
            try
            {
                // The stored template bytes are written to a freshly created file, and the writer
                // is closed before the file is loaded into the PDF library.
                BinaryWriter bw = new BinaryWriter(f.Create());
                bw.Write(formul.dokument);
                bw.Close();
            }
            catch (Exception ezw)
            {
                OknaDialogowe.ErrorSzablon("Błąd zapisu wzorca formularza", ezw);
                return;
            }
            FileInfo w = null;
            // The output always goes to tytul.pdf in the temp folder, so a leftover file from an
            // earlier run is removed first.
            w = new FileInfo(Path.GetTempPath() + @"\tytul.pdf");
            if (w.Exists) { w.Delete(); }
            //otwórz wzorzec PDF otwórz wypełnij PDF zamknij
            pdf = new PdfLoadedDocument(f.FullName);
            // On any failure while filling, the document is closed and the exception rethrown, so
            // no output is saved or stored.
            try
            {
                form = pdf.Form;
                pdfFormFields = form.Fields;
                //wypełnij
                if (formul.obowOd >= new DateTime(2020,7,1))
                {// działa dla formularza 1.04.2022
                    // Templates valid from the cutoff date in the condition onward use V3's field
                    // names, and older templates use V2's P_ names.
                    V3();
                }
                else
                {
                    V2();
                }
            }
            catch
            {
                pdf.Close();
                throw;
            }


            // zamknij formularz PDF
            try
            {
                // A save failure is reported but does not stop the method. The finally block
                // always closes the document, and if no output file was written, the later
                // read-back fails and returns.
                pdf.Save(w.FullName);
            }
            catch (Exception ep) { OknaDialogowe.ErrorSzablon("Błąd zamykania PDF", ep); }
            finally { pdf.Close(); }
            // otwórz do edycji za pomocą AdobeAcrobat
            try
            {
                // The Acrobat executable path is read from the default value of this registry key.
                // If that value is missing or empty, Process.Start throws, the error is shown, and
                // the method continues with the file already saved.
                ProcessStartInfo temp = new ProcessStartInfo((string)Registry.GetValue("HKEY_CLASSES_ROOT\\Software\\Adobe\\Acrobat\\Exe", null, string.Empty), "\"" + w.FullName + "\"");
                // WaitForExit blocks the UI thread until Acrobat closes, so any changes the user
                // saves to tytul.pdf there are part of the bytes stored below.
                Process.Start(temp).WaitForExit();
            }
            catch (Exception ea) { OknaDialogowe.ErrorSzablon("Błąd otwierania Acrobat", ea); }
            // dopisz do bazy
            byte[] fileByte;
            try
            {
                using (FileStream fs = w.OpenRead())
                using (BinaryReader fq = new BinaryReader(fs))
                {
                    // Convert.ToInt32 throws for files longer than int.MaxValue bytes. That, or
                    // any read error, deletes the template copy and returns without storing,
                    // leaving tytul.pdf in place.
                    int fileSize = Convert.ToInt32(fs.Length);
                    fileByte = fq.ReadBytes(fileSize);
                }
            }
            catch (Exception er)
            {
                OknaDialogowe.ErrorSzablon("Błąd odczytu PDF", er);
                if (f.Exists) { f.Delete(); }
                return;
            }

            // The record links the PDF bytes to the decision number, the current user's login and
            // the local time of storing.
            MDTTytulyW m = new MDTTytulyW(decyzja.nrDec, fileByte, upr.Login, DateTime.Now);
            try
            {
                // An insert failure is shown to the user, and both temp files are deleted in
                // either case.
                m.Dopisz();
            }
            catch (Exception ex)
            {
                OknaDialogowe.DodawanieNiePowiodloSie(owner, ex);
            }
            if (f.Exists) { f.Delete(); }
            if (w.Exists) { w.Delete(); }
        }
        #endregion
    }
}
