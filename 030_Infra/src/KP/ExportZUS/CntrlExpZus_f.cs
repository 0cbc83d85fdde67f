/*
 * Runs an interactive export of ZUS notification documents. A selection dialog opens in a loop,
 * and each accepted choice fills a fresh DSExportZus dataset from domain queries picked by form
 * code and purpose. Rows are then dropped according to per-row contribution-obligation checks and
 * a contract continuity test. The remaining people are shown in a second form where the user marks
 * rows; on OK, GenerujFormularzeZgloszeniowe sends the marked rows to a per-form generator that
 * builds report items from person, identity document, address and contract data. The fields ds,
 * nrKolejny and wersja_Kedu carry state from the menu method to the generators, so the generators
 * depend on ds having been filled first.
 */
using System;
using System.Windows.Forms;



using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Konwersje;
using Infra.Logi;
using Infra.Preferencje;
using Infra.Raporty;
using Infra.TypyProste;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.GarmeTor.Wspolne;
using Infra.KP.Dziedzinowa;
using Infra.GarmeTor.XKP;
using Infra.KP.Slowniki;


using Infra.KP.FormularzeZUS_2_1;
using Infra.KP.FormularzeZUS_2_10;



namespace Infra.KP.ExportZUS
{
    [InfraExecutable("Infra", "Eksport dokumentów ZUS")]
    internal partial class CntrlExpZus
    {
        /// <summary>
        /// Permissions passed to both forms and used by GenerujFormularzeZgloszeniowe to configure
        /// KPSlRozne before any dictionary lookups.
        /// </summary>
        private Uprawnienia upr;
        /// <summary>
        /// Static, so one value is shared by every instance; it is assigned through SetBaza.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Replaced with a new dataset on every pass of the selection loop; the generators read the
        /// marked rows of its RetListaOsob table.
        /// </summary>
        private DSExportZus ds;
        /// <summary>
        /// Set to 0 each time the menu method starts and pre-incremented for each rendered form, so
        /// the first form of a session gets number 1 and numbering continues across loop passes.
        /// </summary>
        private int nrKolejny;
        /// <summary>
        /// Set three times: by the constructor, from the WZOR_RCA_2014 parameter in the menu
        /// method, and again from the document year in GenerujFormularzeZgloszeniowe, which decides
        /// the value seen during generation.
        /// </summary>
        private int wersja_Kedu;
        /// <summary>
        /// Assigned once in the constructor.
        /// </summary>
        private string kodZusUMZAK;

        /// <summary>
        /// Private, so code outside the class obtains instances through DajUchwyt.
        /// </summary>
        private CntrlExpZus(Uprawnienia upr, int wersjaKEDU)
        {
            this.upr = upr;
            wersja_Kedu = wersjaKEDU;
            kodZusUMZAK = "300000";
        }

        /// <summary>
        /// Creates a new instance on every call, starting with wersja_Kedu 3; nothing is cached.
        /// </summary>
        public static CntrlExpZus DajUchwyt(Uprawnienia upr)
        {
            return new CntrlExpZus(upr, 3);
        }

        /// <summary>
        /// Writes the static field, so the change is seen by all instances.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        //  ---------   User:  -----------------------------
        #region menu_KPEXPZUS_Zgloszenia
        [InfraExecutable("FENLANIX", "Eksport dokumentów zgłoszeniowych ZUS")]
        [InfraPerm("ZUS", "EKSPORT", "ZGLOSZENIA")]
        public void KPEXPZUS_Zgloszenia_Wybor()
        {
            //PRZYJĘTE ZAŁOŻENIE: 
            //eksport danych w wersji 4 (jesli w parametrach WZOR_RCA_2014 = 'T'),
            //w pozostałych przypadkach w wersji 3
            wersja_Kedu = 3;
            // A null or empty parameter keeps 3; any value whose upper-cased form starts with T,
            // for example "tak", gives 4.
            string tmp = GarmeTor.XKP.Dziedzinowa.KPParGlob.DajWartosc(0, "WZOR_RCA_2014");
            if ((!string.IsNullOrEmpty(tmp)) && tmp.ToUpper().StartsWith("T"))
            { wersja_Kedu = 4; }
            //==================================

            nrKolejny = 0;
            //********************************************************

            FrmKPEXPZUS_Zgloszenia_Wybor frm = new FrmKPEXPZUS_Zgloszenia_Wybor(upr);

            // Each OK runs one full selection and export pass and then reopens the dialog; any
            // other dialog result ends the method.
            while (frm.OtworzKPEXPZUS_Zgloszenia_Wybor(null) == DialogResult.OK)
            {


                // A fresh dataset per pass keeps rows and deletions from an earlier selection out
                // of this one.
                ds = new DSExportZus();
                string parKodFormularza = frm.KodFormularza;
                Char parTypUmowy = frm.TypUmowy;
                string parCelZlozenia = frm.CelZlozenia;
                string parCelZlozeniaOpis = frm.CelZlozeniaOpis;

                if (parKodFormularza == "ZUA")
                {
                    var rodzajUbezp = frm.RodzajUbezpieczen;
                }

                DateTime parDateFrom;
                DateTime parDateTo;
                DateTime parDataDok = frm.DataDok;

                // These flags are declared once per pass and overwritten by every obligation
                // check, so they only hold the result for the row currently being processed.
                bool jestOE = false;
                bool jestOR = false;
                bool jestOW = false;
                bool jestOC = false;
                bool jestOZ = false;

                // Out parameters filled by every KPSLSklZUS_JakiObUb call; their value combination
                // decides the character stored on the row.
                char opcSkladki;
                char opcIUS;

                /////////////////////////////////////////////////////////////////////////////////          
                //------------------------------------------------------------------------
                // Dane dokumentów do PŁATNIKA (w tym dokumentów ZCNA i ZWUA)
                //------------------------------------------------------------------------

                if (parKodFormularza != "ZCNA" && parKodFormularza != "ZWUA")
                {
                    // =========   Określenie CELU  ===========>
                    if (parCelZlozenia == "0")
                    {
                        // Zebranie danych za okres  
                        DateTime tmpDataUmOd = frm.DataUmOd;
                        // The start of the range drops its time part with Date; the end date is
                        // passed on unchanged.
                        parDateFrom = tmpDataUmOd.Date;
                        DateTime tmpDataUmDo = frm.DataUmDo;
                        parDateTo = tmpDataUmDo;
                        // The query receives the dataset and returns the one used from here on, so
                        // ds is reassigned with its result.
                        ds = KPKUPiCUZUS.DajUmowyZaOkresDo_ExportZus111(ds, parDateTo, parDateFrom, parTypUmowy);

                        // Purpose "0": each row gets five checks, one per code OE, OR, OC, OW and
                        // OZ, all using the row's OkresOd as the reference date.
                        foreach (var un in ds.RetListaOsob)
                        {
                            jestOE = CntrlKPSlSklZUS.KPSLSklZUS_JakiObUb(un.NrEwid, un.TypUmowy, un.NrUmowy, un.KodUbZUS, un.OkresOd, un.StatusUb, "OE", un.OkresOd, out opcSkladki, out opcIUS);
                            // The stored character is opcSkladki unless that is 'N', in which case
                            // opcIUS is used; for example opcSkladki 'N' with opcIUS 'D' stores
                            // "D".
                            un.ObowOE = (opcSkladki != 'N' ? opcSkladki : opcIUS).ToString();

                            jestOR = CntrlKPSlSklZUS.KPSLSklZUS_JakiObUb(un.NrEwid, un.TypUmowy, un.NrUmowy, un.KodUbZUS, un.OkresOd, un.StatusUb, "OR", un.OkresOd, out opcSkladki, out opcIUS);
                            un.ObowOR = (opcSkladki != 'N' ? opcSkladki : opcIUS).ToString();

                            jestOC = CntrlKPSlSklZUS.KPSLSklZUS_JakiObUb(un.NrEwid, un.TypUmowy, un.NrUmowy, un.KodUbZUS, un.OkresOd, un.StatusUb, "OC", un.OkresOd, out opcSkladki, out opcIUS);
                            un.ObowOC = (opcSkladki != 'N' ? opcSkladki : opcIUS).ToString();

                            jestOW = CntrlKPSlSklZUS.KPSLSklZUS_JakiObUb(un.NrEwid, un.TypUmowy, un.NrUmowy, un.KodUbZUS, un.OkresOd, un.StatusUb, "OW", un.OkresOd, out opcSkladki, out opcIUS);
                            un.ObowOW = (opcSkladki != 'N' ? opcSkladki : opcIUS).ToString();

                            jestOZ = CntrlKPSlSklZUS.KPSLSklZUS_JakiObUb(un.NrEwid, un.TypUmowy, un.NrUmowy, un.KodUbZUS, un.OkresOd, un.StatusUb, "OZ", un.OkresOd, out opcSkladki, out opcIUS);
                            un.ObowOZ = (opcSkladki != 'N' ? opcSkladki : opcIUS).ToString();


                            // OZ is written to the row but does not enter this test, so a row
                            // whose only positive result is OZ counts as having no contribution
                            // here.
                            bool jestSkladka = jestOE || jestOR || jestOC || jestOW;
                            {
                                // For ZUA a row survives only if it has a contribution and no
                                // matching earlier contract.
                                if (parKodFormularza == "ZUA")
                                {
                                    if (!jestSkladka)
                                    {
                                        // Delete marks the row; the AcceptChanges call after all
                                        // branches removes it before the count check and the
                                        // people form.
                                        un.Delete();
                                        continue;
                                    }

                                    // With wstecz true the check looks for a same-type contract
                                    // ending the day before the youngest contract starts; a match
                                    // drops the row.
                                    if (SprawdzCzyCiaglosc(un, true))
                                    {
                                        un.Delete();
                                        continue;
                                    }
                                }
                                // ZZA is the inverse of ZUA: any positive OE, OR, OC or OW result
                                // removes the row, and the continuity test is not applied.
                                if (parKodFormularza == "ZZA") //w wypadku zgłoszenia ZZA należy usuwać przypadki objęte składkami OE OR OC OW
                                {
                                    if (jestSkladka)
                                    { un.Delete(); }
                                }
                            }
                        }
                    }
                    // Zebranie danych na podstawie listy PESEL-i 
                    if (parCelZlozenia != "0")
                    {
                        // Purposes other than "0" use only the end date, and their rows skip every
                        // obligation and continuity filter.
                        parDateTo = frm.DataUmDo;
                        // The same dataset is passed in and replaced, as in the period query.
                        ds = KPKUPiCUZUS.DajUmowyZaOkresDo_ExportZus112(ds, parDateTo, parTypUmowy);
                    }

                    // <==========================================

                }

                /////////////////////////////////////////////////////////////////////////////////          
                //------------------------------------------------------------------------
                // Dane dokumentów do ZUSu
                //

                if (parKodFormularza == "ZCNA")
                {
                    // <=========  Określenie CELU  ===========
                    if (parCelZlozenia == "1") //Dokument przyjęcia do ubezpieczeń
                    {
                        // Zebranie danych za okres  
                        DateTime tmpDataUmOd = frm.DataUmOd;
                        // ZCNA purpose "1" loads family members to register over the selected
                        // contract range; any other purpose loads members to deregister over the
                        // end-date range.
                        parDateFrom = tmpDataUmOd.Date;
                        DateTime tmpDataUmDo = frm.DataUmDo;
                        parDateTo = tmpDataUmDo;
                        ds = Dziedzinowa.XKOPRodzina.DajRodzineDoZarejestrowania_ExportZus121(
                            ds,
                            parDateFrom, parDateTo);
                    }
                    else //Dokument wyrejestrowania 
                    {
                        // Zebranie danych za okres  
                        DateTime tmpDataZakOd = frm.DataZakOd;
                        // The range start is cut to midnight while the range end keeps its time
                        // part, the same convention used for contracts.
                        DateTime parKoniecZakresuOd = tmpDataZakOd.Date;
                        DateTime tmpDataZakDo = frm.DataZakDo;
                        DateTime parKoniecZakresuDo = tmpDataZakDo;
                        // As with the other queries, the dataset object returned here replaces ds.
                        ds = Dziedzinowa.XKOPRodzina.DajRodzineDoWyrejestrowania_ExportZus122(
                            ds,
                            parKoniecZakresuOd, parKoniecZakresuDo);
                    }
                    //<==========================================
                }

                /////////////////////////////////////////////////////////////////////////////////          
                //------------------------------------------------------------------------
                // Dane dokumentów do ZUSu do KEDU 4
                //

                if (parKodFormularza == "ZWUA")
                {

                    // Zebranie danych za okres  
                    DateTime tmpDataZakOd = frm.DataZakOd;
                    // ZWUA works on the end-date range rather than the contract range; both ends
                    // are computed before the purpose branch.
                    DateTime parKoniecZakresuOd = tmpDataZakOd.Date;
                    DateTime tmpDataZakDo = frm.DataZakDo;
                    DateTime parKoniecZakresuDo = tmpDataZakDo;

                    // <=========  Określenie CELU  ===========
                    if (parCelZlozenia != "2")  //2 zmiana danych - nie robimy eksportu
                    {
                        // Runs for every purpose except "2", including "0" and "1".
                        ds = KPKUPiCUZUS.DajUmowyZaOkresDo_ExportZus131(
                            ds,
                            parKoniecZakresuOd, parKoniecZakresuDo, parTypUmowy);

                        // The reference date for each check is the row's OkresDo, or the end of
                        // the selected range when OkresDo is null.
                        foreach (var un in ds.RetListaOsob)
                        {
                            jestOE = CntrlKPSlSklZUS.KPSLSklZUS_JakiObUb(un.NrEwid, un.TypUmowy, un.NrUmowy, un.KodUbZUS, un.OkresOd, un.StatusUb, "OE", un.IsOkresDoNull() ? parKoniecZakresuDo : un.OkresDo, out opcSkladki, out opcIUS);
                            // Same rule as above: opcSkladki unless it is 'N', then opcIUS.
                            un.ObowOE = (opcSkladki != 'N' ? opcSkladki : opcIUS).ToString();

                            jestOR = CntrlKPSlSklZUS.KPSLSklZUS_JakiObUb(un.NrEwid, un.TypUmowy, un.NrUmowy, un.KodUbZUS, un.OkresOd, un.StatusUb, "OR", un.IsOkresDoNull() ? parKoniecZakresuDo : un.OkresDo, out opcSkladki, out opcIUS);
                            un.ObowOR = (opcSkladki != 'N' ? opcSkladki : opcIUS).ToString();

                            jestOC = CntrlKPSlSklZUS.KPSLSklZUS_JakiObUb(un.NrEwid, un.TypUmowy, un.NrUmowy, un.KodUbZUS, un.OkresOd, un.StatusUb, "OC", un.IsOkresDoNull() ? parKoniecZakresuDo : un.OkresDo, out opcSkladki, out opcIUS);
                            un.ObowOC = (opcSkladki != 'N' ? opcSkladki : opcIUS).ToString();

                            jestOW = CntrlKPSlSklZUS.KPSLSklZUS_JakiObUb(un.NrEwid, un.TypUmowy, un.NrUmowy, un.KodUbZUS, un.OkresOd, un.StatusUb, "OW", un.IsOkresDoNull() ? parKoniecZakresuDo : un.OkresDo, out opcSkladki, out opcIUS);
                            un.ObowOW = (opcSkladki != 'N' ? opcSkladki : opcIUS).ToString();

                            jestOZ = CntrlKPSlSklZUS.KPSLSklZUS_JakiObUb(un.NrEwid, un.TypUmowy, un.NrUmowy, un.KodUbZUS, un.OkresOd, un.StatusUb, "OZ", un.IsOkresDoNull() ? parKoniecZakresuDo : un.OkresDo, out opcSkladki, out opcIUS);
                            un.ObowOZ = (opcSkladki != 'N' ? opcSkladki : opcIUS).ToString();

                            // Unlike the ZUA/ZZA test, OZ counts here, so any one of the five
                            // codes marks an obligation.
                            bool jestObowiazek = jestOE || jestOR || jestOC || jestOW || jestOZ;


                            //w przypadku wyrejestrowania osoby o ile nie ma żadnej zadeklarowanej skladki lub obowiązku to nie będzie wyrejestrowania
                            if (!(parCelZlozenia == "1" && jestObowiazek))
                            {
                                un.Delete();
                                continue;
                            }
                            else
                            {
                                // With wstecz false the check looks for a same-type contract
                                // starting the day after the youngest contract ends; a match drops
                                // the row.
                                if (SprawdzCzyCiaglosc(un, false))
                                {
                                    un.Delete();
                                    continue;
                                }
                            }
                        } //end of foreach
                    }

                    // Zebranie danych wyszukiwania po PESEL
                    //----------------------------------------
                    if (parCelZlozenia == "2")
                    {
                        // Purpose "2" loads its rows with a separate query and applies no
                        // filtering.
                        ds = KPKUPiCUZUS.DajUmowyZaOkresDo_ExportZus132(
                            ds,
                            parKoniecZakresuOd, parKoniecZakresuDo, parTypUmowy);
                    }
                    //<==================================================
                }

                // Commits all deletions from the branches so Count and the people form see only
                // the rows that passed.
                ds.RetListaOsob.AcceptChanges();

                // /==============================/
                // |  Funkcje połączenia z KADRAMI  |
                // \==============================/
                if (ds.RetListaOsob.Count > 0)
                {
                    FrmKPEXPZUS_Zgloszenia_Osoby frmOsoby = new FrmKPEXPZUS_Zgloszenia_Osoby(upr);
                    // The form gets the form code, the purpose description and the same dataset,
                    // so the Zaznaczenie marks it sets are the ones the generators read.
                    frmOsoby.KodFormularza = parKodFormularza;
                    frmOsoby.CelZlozeniaTxt = parCelZlozeniaOpis;
                    frmOsoby.DsExportZUS = ds;
                    if (frmOsoby.OtworzKPEXPZUS_Zgloszenia_Osoby() == DialogResult.OK)
                    {
                        // Forms are generated only when the people form also closes with OK; in
                        // either case the loop goes back to the selection dialog.
                        GenerujFormularzeZgloszeniowe(parKodFormularza, parDataDok, parCelZlozenia, parTypUmowy);
                    }
                }
                else
                { MessageBox.Show("Brak osób spełniających warunki"); }

            }   //End of "Do" Pętla otworz okno wyboru
        }   //End of function
        #endregion menu_KPEXPZUS_Zgloszenia


        // ---  metody pomocnicze    ---

        private bool SprawdzCzyCiaglosc(DSExportZus.RetListaOsobRow retRow, bool wstecz)
        {
            // Fetches the youngest contract record for the row's contract type (first character of
            // TypUmowy), NrEwid and NrUmowy with the "P" argument, and takes its insurance code
            // and a boundary date from it.
            KPKUPiCUZUS kpKUPiCUZUS = KPKUPiCUZUS.DajObiektNajmłodszyDlaUmoway(retRow.TypUmowy[0], retRow.NrEwid,
                retRow.NrUmowy, "P", null, "");
            // The insurance code and boundary date keep these defaults when no record is found or
            // the needed date is null.
            string parTyp = "";
            DateTime dataOd = new DateTime(1900, 1, 1);

            if (kpKUPiCUZUS != null)
            {
                parTyp = kpKUPiCUZUS.kodUbZUS;
                // Forward mode uses the day after okresDo and backward mode the day before
                // okresOd; for example, okresOd on day 10 gives a boundary of day 9.
                if (!wstecz && kpKUPiCUZUS.okresDo != null)
                    dataOd = kpKUPiCUZUS.okresDo.Value.AddDays(1);
                if (wstecz && kpKUPiCUZUS.okresOd != null)
                    dataOd = kpKUPiCUZUS.okresOd.Value.AddDays(-1);
            }

            // Loads every contract of the person with the same insurance code, so the search can
            // cross contract numbers.
            KPKUPiCUZUS[] umowy = KPKUPiCUZUS.DajUmowyNrEwidTytUbZUS(retRow.NrEwid, parTyp);

            bool maObowiazek = false;

            foreach (KPKUPiCUZUS umowa in umowy)
            {
                // Only contracts of the same type as the youngest record can match.
                if (umowa.typUmowy.Value == kpKUPiCUZUS.typUmowy.Value)
                {
                    // Forward mode matches a contract starting on the boundary date.
                    if (!wstecz && umowa.okresOd.Value == dataOd)
                    {
                        maObowiazek = true;
                    }

                    // Backward mode only considers contracts with a set okresDo that equals the
                    // boundary date.
                    if (wstecz && umowa.okresDo != null && umowa.okresDo.Value == dataOd)
                    {
                        maObowiazek = true;
                    }
                }
            }

            // The loop does not stop at the first match; the result is true if any contract
            // matched.
            return maObowiazek;
        }

        /// <summary>
        /// Sets KPSlRozne's permissions and database before dispatch because the generators look up
        /// country and occupation codes through it.
        /// </summary>
        private void GenerujFormularzeZgloszeniowe(string parKodFormularza, DateTime parDataDok, string parCelDokumentu, char parTypUmowy)
        {
            KPSlRozne.SetUprawnienia(upr);
            KPSlRozne.SetBaza(upr.DajDostepBd());

            // Document year decides the version used during generation: a year of 2014 or later
            // gives 4, and 2013 or earlier gives 3, regardless of the parameter read in the menu
            // method.
            wersja_Kedu = parDataDok.Year > 2013 ? 4 : 3;

            // A code with no case falls to default, and no form is produced.
            switch (parKodFormularza)
            {
                case "ZUA":
                    KPEkspZUS_Form_ZUA(parDataDok, parCelDokumentu, parTypUmowy);
                    break;
                case "ZZA":
                    KPEkspZUS_Form_ZZA(parDataDok, parCelDokumentu);
                    break;
                case "ZIUA":
                    KPEkspZUS_Form_ZIUA(parDataDok, parCelDokumentu);
                    break;
                case "ZWUA":
                    KPEkspZUS_Form_ZWUA(parDataDok, parCelDokumentu, parTypUmowy);
                    break;
                case "ZCNA":
                    KPEkspZUS_Form_ZCNA(parDataDok, parCelDokumentu);
                    break;
                default:
                    break;
            }
        }

        //---------------------------------------- formularze --------------------------
        private void KPEkspZUS_Form_ZUA(DateTime parDataDok, string parCelDokumentu, char parTypUmowy)
        {
            // For each row marked in the people form, this loads the person, identity document,
            // KPKOP data and the exact contract record, and fills in the dictionary names. It then
            // renders one ZUA form, records the document and, for purpose "0", saves the document
            // date on the contract.
            try
            {
                FormularzeZUS_2_10.ZUS_ZUA_Item dane = null;
                XKOP xKOP = null;
                XKOPDokId xKOPDok = null;
                KPKOP kpKOP = null;
                KPKUPiCUZUS kpKUPiCUZUS = null;

                // One city dictionary serves all rows of this call.
                SlownikMiastGminPowWoj miejsZUS = new SlownikMiastGminPowWoj();

                foreach (var row in ds.RetListaOsob)
                {
                    if (row.Zaznaczenie)
                    {
                        xKOP = XKOP.DajObiekt("XKP", row.NrEwid);
                        xKOPDok = this.DajDokument(row.NrEwid, "XKP");
                        kpKOP = KPKOP.DajObiekt("XKP", row.NrEwid);

                        string kodkraju = ""; string adstMiasto = ""; string adtMiasto = ""; string adkMiasto = "";
                        string adstGmina = ""; string adtGmina = "";

                        // Looks up the exact contract by type character, NrEwid, contract number,
                        // insurance code and start date taken from the row.
                        kpKUPiCUZUS = KPKUPiCUZUS.DajObiekt(row.TypUmowy[0], row.NrEwid, row.NrUmowy, row.KodUbZUS, row.OkresOd);

                        // A missing contract shows a message and skips only this row; the others
                        // are still processed and numbered.
                        if (kpKUPiCUZUS == null)
                        {
                            MessageBox.Show(" zly rekord..... ");
                            continue;
                        }

                        
                        KPSlRozne tmpKpSlRoz; 
                        
                      

                        //-------------------------------------------- Nazwa kraju --
                        tmpKpSlRoz = KPSlRozne.DajObiekt("101", kpKOP.obywKraj);
                        // A missing entry in dictionary "101" leaves the country name empty.
                        if (tmpKpSlRoz != null)
                        {
                            kodkraju = tmpKpSlRoz.nazwa;
                        }

                        // City numbers are cast to short for the lookup; an unknown city leaves
                        // both its city and commune names empty.
                        MiastoGminaPowiatWoj tmpMiastoGminaPowiatWoj = miejsZUS.DajDaneDlaMiasta((short)xKOP.adStNrMiasta);
                        if(tmpMiastoGminaPowiatWoj!=null)
                        {
                            adstMiasto = tmpMiastoGminaPowiatWoj.NzMiasta;
                            adstGmina = tmpMiastoGminaPowiatWoj.NzGmina;
                        }


                        tmpMiastoGminaPowiatWoj = miejsZUS.DajDaneDlaMiasta((short)xKOP.adTNrMiasta);
                        if (tmpMiastoGminaPowiatWoj != null)
                        {
                            adtMiasto = tmpMiastoGminaPowiatWoj.NzMiasta;
                            adtGmina = tmpMiastoGminaPowiatWoj.NzGmina;
                        }

                        // For this address only the city name is looked up, because the item takes
                        // no commune for it.
                        tmpMiastoGminaPowiatWoj = miejsZUS.DajDaneDlaMiasta((short)xKOP.adKNrMiasta);
                        if (tmpMiastoGminaPowiatWoj != null)
                        {
                        adkMiasto = tmpMiastoGminaPowiatWoj.NzMiasta;
                        }

                        //-------------------------------------------- Dodatkowy kod tytulu ubezpieczenia AWR --
                        string kodAWR = null;
                        KPSlRozne tmpKPSlRoz2 = KPSlRozne.DajObiekt("103", kpKOP.kodZawoduWykon);
                        // The AWR code is taken only when the trimmed kodGUS from dictionary "103"
                        // has at least six characters; otherwise it stays null.
                        if (tmpKPSlRoz2 != null &&
                            !string.IsNullOrWhiteSpace(tmpKPSlRoz2.kodGUS) &&
                            tmpKPSlRoz2.kodGUS.Trim().Length >= 6
                            )
                        {
                            // The trimmed code goes through Strings.LimitLength with 6, and a
                            // result of "000000" is turned back into null.
                            kodAWR = Strings.LimitLength(tmpKPSlRoz2.kodGUS.Trim(), 6);
                            if (kodAWR == "000000")
                            {
                                kodAWR = null;
                            }
                        }


                        //-------------------------------------------- Wydruki --
                        FormularzeZUS_2_10.ZUS_ZUA rep = new FormularzeZUS_2_10.ZUS_ZUA();
                        // With parTypUmowy 'P' all four OE/OR/OC/OW flags are set whatever the row
                        // holds; otherwise a flag is set only when its stored character is "O". A
                        // "D" sets the matching second flag and the date fields to OkresOd, and
                        // kodNFZ is passed twice.
                        dane = new FormularzeZUS_2_10.ZUS_ZUA_Item(xKOP.pESEL, xKOP.nIP,
                            xKOPDok.typDokum, xKOPDok.nrDokum,
                            xKOP.nazwisko.ToUpper(), xKOP.imie1.ToUpper(), xKOP.dataUrodz, xKOP.imie2.ToUpper(), kpKOP.nazRodowe,
                            kodkraju,
                            xKOP.plec, row.KodUbZUS, row.OkresOd,
                            parTypUmowy == 'P' || row.ObowOE == "O", parTypUmowy == 'P' || row.ObowOR == "O", parTypUmowy == 'P' || row.ObowOC == "O", parTypUmowy == 'P' || row.ObowOW == "O",
                            row.ObowOE == "O" ? row.OkresOd : (DateTime?)null,
                            kpKUPiCUZUS.kodNFZ,
                            row.ObowOE == "D", row.ObowOE == "D" ? row.OkresOd : (DateTime?)null,
                            row.ObowOR == "D", row.ObowOR == "D" ? row.OkresOd : (DateTime?)null,
                            row.ObowOC == "D", row.ObowOC == "D" ? row.OkresOd : (DateTime?)null,
                            row.ObowOZ == "D" ? row.OkresOd : (DateTime?)null,
                            kpKUPiCUZUS.kodNFZ, kodAWR, "",
                            null, null,
                            xKOP.adStKod, adstMiasto, adstGmina, xKOP.adStUlica, xKOP.adStNrDomu, xKOP.adStNrMiesz, XMedia.DajNumerTelefonuDom("XKP", row.NrEwid), xKOP.adStKraj,
                            xKOP.adTKod, adtMiasto, adtGmina, xKOP.adTUlica, xKOP.adTNrDomu, xKOP.adTNrMiesz, "", xKOP.adTKraj,
                            xKOP.adKKod, adkMiasto, xKOP.adKUlica, xKOP.adKNrDomu, xKOP.adKNrMiesz, "", xKOP.adKKraj,
                                XMedia.DajAdresEmail("XKP", row.NrEwid));
                        // Purpose "0" is passed as a flag with a null code; any other purpose is
                        // passed as its code. nrKolejny is incremented before use, so numbers
                        // start at 1.
                        rep.TworzFormularz(dane,
                            row.NrEwid.ToString(),
                            parCelDokumentu == "0",
                            parCelDokumentu != "0" ? parCelDokumentu : null,
                            ++nrKolejny,
                            parDataDok
                            );
                        // Records the issued ZUA document for the person.
                        KPZUSDOK_Zglosz("ZUA", row.NrEwid, 0, parDataDok, xKOP);

                        // Only purpose "0" writes the document date back to the contract and saves
                        // it.
                        if (parCelDokumentu == "0")
                        {
                            kpKUPiCUZUS.dataDokZglosz = parDataDok;
                            kpKUPiCUZUS.Modyfikuj();
                        }
                    }
                }
            }
            catch
            {
                // Rethrowing ends the whole loop, so marked rows after a failing one get no form.
                throw;
            }

        }

        /// <summary>
        /// Builds ZZA forms for the marked rows by the same steps as the ZUA generator, but the
        /// item takes the OZ date and the AWR code and has no contribution flags.
        /// </summary>
        private void KPEkspZUS_Form_ZZA(DateTime parDataDok, string parCelDokumentu)
        {

            try
            {
                FormularzeZUS_2_10.ZUS_ZZA_Item dane = null;
                XKOP xKOP = null;
                XKOPDokId xKOPDok = null;
                KPKOP kpKOP = null;
                KPKUPiCUZUS kpKUPiCUZUS = null;

                // One city dictionary is reused for every row of this call.
                SlownikMiastGminPowWoj miejsZUS = new SlownikMiastGminPowWoj();

                foreach (var row in ds.RetListaOsob)
                {
                    if (row.Zaznaczenie)
                    {
                        xKOP = XKOP.DajObiekt("XKP", row.NrEwid);
                        xKOPDok = this.DajDokument(row.NrEwid, "XKP");
                        kpKOP = KPKOP.DajObiekt("XKP", row.NrEwid);

                        string kodkraju = ""; string adstMiasto = ""; string adtMiasto = ""; string adkMiasto = "";
                        string adstGmina = ""; string adtGmina = "";

                        // The contract is matched on the same five row values as in the ZUA
                        // generator.
                        kpKUPiCUZUS = KPKUPiCUZUS.DajObiekt(row.TypUmowy[0], row.NrEwid, row.NrUmowy, row.KodUbZUS, row.OkresOd);

                        // A missing contract skips the row after a message, and no number is used
                        // up for it.
                        if (kpKUPiCUZUS == null)
                        {
                            MessageBox.Show(" zly rekord..... ");
                            continue;
                        }

                        KPSlRozne tmpKpSlRoz;

                        

                        //-------------------------------------------- Nazwa kraju --
                        tmpKpSlRoz = KPSlRozne.DajObiekt("101", kpKOP.obywKraj);
                        // The country name stays empty when dictionary "101" has no entry.
                        if (tmpKpSlRoz != null)
                        {
                            kodkraju = tmpKpSlRoz.nazwa;
                        }

                        // An unknown city number leaves that address's city and commune names
                        // empty.
                        MiastoGminaPowiatWoj tmpMiastoGminaPowiatWoj = miejsZUS.DajDaneDlaMiasta((short)xKOP.adStNrMiasta);
                        if(tmpMiastoGminaPowiatWoj!=null)
                        {
                            adstMiasto = tmpMiastoGminaPowiatWoj.NzMiasta;
                            adstGmina = tmpMiastoGminaPowiatWoj.NzGmina;
                        }


                        tmpMiastoGminaPowiatWoj = miejsZUS.DajDaneDlaMiasta((short)xKOP.adTNrMiasta);
                        if (tmpMiastoGminaPowiatWoj != null)
                        {
                            adtMiasto = tmpMiastoGminaPowiatWoj.NzMiasta;
                            adtGmina = tmpMiastoGminaPowiatWoj.NzGmina;
                        }

                        tmpMiastoGminaPowiatWoj = miejsZUS.DajDaneDlaMiasta((short)xKOP.adKNrMiasta);
                        if (tmpMiastoGminaPowiatWoj != null)
                        {
                            // Only the city name is taken for the correspondence address.
                            adkMiasto = tmpMiastoGminaPowiatWoj.NzMiasta;
                        }

                        //-------------------------------------------- Dodatkowy kod tytulu ubezpieczenia AWR --
                        string kodAWR = null;
                        KPSlRozne tmpKPSlRoz2 = KPSlRozne.DajObiekt("103", kpKOP.kodZawoduWykon);
                        // The same AWR rule as in the ZUA generator: at least six characters after
                        // trimming, and a result of "000000" becomes null.
                        if (tmpKPSlRoz2 != null &&
                            !string.IsNullOrWhiteSpace(tmpKPSlRoz2.kodGUS) &&
                            tmpKPSlRoz2.kodGUS.Trim().Length >= 6
                            )
                        {
                            kodAWR = Strings.LimitLength(tmpKPSlRoz2.kodGUS.Trim(), 6);
                            if (kodAWR == "000000")
                            {
                                kodAWR = null;
                            }
                        }

                        //-------------------------------------------- Wydruki --
                        FormularzeZUS_2_10.ZUS_ZZA rep = new FormularzeZUS_2_10.ZUS_ZZA();
                        // Both OZ dates are the row's OkresOd when ObowOZ is "O"; otherwise they
                        // are default(DateTime), not null.
                        dane = new FormularzeZUS_2_10.ZUS_ZZA_Item(xKOP.pESEL, xKOP.nIP,
                            xKOPDok.typDokum, xKOPDok.nrDokum,
                            xKOP.nazwisko.ToUpper(), xKOP.imie1.ToUpper(), xKOP.dataUrodz, xKOP.imie2.ToUpper(), kpKOP.nazRodowe,
                            kodkraju,
                            xKOP.plec, row.KodUbZUS, kodAWR,
                            row.ObowOZ == "O" ? row.OkresOd : default(DateTime),
                            kpKUPiCUZUS.kodNFZ,
                            row.ObowOZ == "O" ? row.OkresOd : default(DateTime),

                            kpKUPiCUZUS.kodNFZ, 
                            xKOP.adStKod, adstMiasto, adstGmina, xKOP.adStUlica, xKOP.adStNrDomu, xKOP.adStNrMiesz, XMedia.DajNumerTelefonuDom("XKP", row.NrEwid), xKOP.adStKraj,
                            xKOP.adTKod, adtMiasto, adtGmina, xKOP.adTUlica, xKOP.adTNrDomu, xKOP.adTNrMiesz, "", xKOP.adTKraj,
                            xKOP.adKKod, adkMiasto, xKOP.adKUlica, xKOP.adKNrDomu, xKOP.adKNrMiesz, "", xKOP.adKKraj,
                                                            XMedia.DajAdresEmail("XKP", row.NrEwid));
                        // Purpose "0" goes as a flag and any other purpose as its code; the form
                        // number is pre-incremented.
                        rep.TworzFormularz(dane,
                            row.NrEwid.ToString(),
                            parCelDokumentu == "0",
                            parCelDokumentu != "0" ? parCelDokumentu : null,
                            ++nrKolejny,
                            parDataDok
                            );
                        // Records the issued ZZA document for the person.
                        KPZUSDOK_Zglosz("ZZA", row.NrEwid, 0, parDataDok, xKOP);

                        // Purpose "0" alone stamps and saves the document date on the contract.
                        if (parCelDokumentu == "0")
                        {
                            kpKUPiCUZUS.dataDokZglosz = parDataDok;
                            kpKUPiCUZUS.Modyfikuj();
                        }
                    }
                }
            }
            catch
            {
                // An exception here ends the loop, so later marked rows get no form.
                throw;
            }

        }


        /// <summary>
        /// Builds ZIUA forms by comparing the person's latest stored notification data, excluding
        /// ZCNA records, with the current person data, and records a ZIUA document for each
        /// rendered form.
        /// </summary>
        private void KPEkspZUS_Form_ZIUA(DateTime parDataDok, string parCelDokumentu)
        {

            try
            {
                FormularzeZUS_2_1.ZUS_ZIUA_Item dane = null;
                XKOP xKOP = null;
                XKOPDokId xKOPDok = null;
                FormularzeZUS_2_1.ZUS_ZIUA repZIUA = null;

                foreach (var row in ds.RetListaOsob)
                {
                    if (row.Zaznaczenie)
                    {
                        xKOP = XKOP.DajObiekt("XKP", row.NrEwid);
                        xKOPDok = this.DajDokument(row.NrEwid, "XKP");

                        //-------------------------------------------- Wydruki --
                        repZIUA = new FormularzeZUS_2_1.ZUS_ZIUA();
                        // When no earlier notification exists, a ZIUA record is written from the
                        // current data and fetched again, so that row's form compares current data
                        // with itself, and it is recorded twice.
                        KPZUSDokZglosz kpZUSDokZglosz = KPZUSDokZglosz.DajObiektMaxDataBezZCNA(row.NrEwid);
                        if (kpZUSDokZglosz == null)
                        {
                            KPZUSDOK_Zglosz("ZIUA", row.NrEwid, 0, parDataDok, xKOP);
                            kpZUSDokZglosz = KPZUSDokZglosz.DajObiektMaxDataBezZCNA(row.NrEwid);
                        }

                        // If the fetch still returns null, the row gets no form and no number.
                        if (kpZUSDokZglosz != null)
                        {
                            // Old identification values come from the stored notification and new
                            // ones from XKOP; both sets of names are upper-cased.
                            dane = new FormularzeZUS_2_1.ZUS_ZIUA_Item(kpZUSDokZglosz.pesel, kpZUSDokZglosz.nIPZUS, "", "",
                                kpZUSDokZglosz.nazwiskoZUS.ToUpper(), kpZUSDokZglosz.imie1ZUS.ToUpper(), kpZUSDokZglosz.dataUrodz.Value,
                                xKOP.pESEL, xKOP.nIP, xKOPDok.typDokum, xKOPDok.nrDokum,
                                xKOP.nazwisko.ToUpper(), xKOP.imie1.ToUpper(), xKOP.dataUrodz);

                            // Unlike the ZUA and ZZA generators, the purpose code is passed
                            // unchanged, including "0".
                            repZIUA.TworzFormularz(dane,
                                parCelDokumentu,
                                ++nrKolejny,
                                parDataDok
                                );

                            // Records the ZIUA document for this row after its form is rendered.
                            KPZUSDOK_Zglosz("ZIUA", row.NrEwid, 0, parDataDok, xKOP);
                        }
                    }
                }
            }
            catch
            {
                // Rethrowing stops processing of all remaining marked rows.
                throw;
            }

        }
    }
}
