/*
 * Adds payroll list entries for one employee during stage 10 of the list calculation. One method
 * turns store-receipt items tied to a bill into payroll components. The other adds PPK
 * contribution components for the employee. Both build KPWyplatySkladniki objects keyed by period,
 * register, year, month, list number, employee and contract, and save them through DopiszAutoLP.
 * The PPK method looks each component code up first and adds only the ones that are missing. It
 * warns once about missing limit tables through a shared ref flag, and for some registers it adds
 * or updates an S5PPK entry holding contributions transferred without tax.
 */
using System;
using System.Xml.Serialization;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Common;

using Infra.Bezpieczenstwo;
using Infra.BezpieczenstwoUI;
using Infra.Formy;
using Infra.Narzedzia;
using Infra.Obiektowa;
using Infra.GarmeTor;
using Infra.OK.Dziedzinowa;
using Infra.OKDoskonale.DziedzinowaPodst;
using Infra.OKDoskonale.Dziedzinowa;
using Infra.OK.Logistyka;
using Infra.OK.Ksiegowosc;
using Infra.ZIK.Dziedzinowa;
using Infra.KP.Dziedzinowa;
using Infra.Okresy;
using Infra.OKDoskonale.Plany;
using Infra.KP.PPK;
using XKPSlowniki = Infra.GarmeTor.XKPSlowniki;

namespace Infra.KP.ListaPlac
{
    public partial class CntrlListaPlac
    {
       
        /// <summary>
        /// Adds one payroll component for each qualifying store-receipt item linked to the given
        /// bill, identified by the bill's date and number. The caller supplies vIndeksK, and it is
        /// stamped on every entry created here.
        /// </summary>
        public void KPLPEtap10_RachSkl(char pRejestr, Int32 pOkres, Int32 pRok, Int32 pMiesiac, Int32 pNrListy, Int32 pNrEwid, char pTypUmowy, string pNrUmowy, char pPodstDodat, int vIndeksK, KPUCRachunki kpUCRachunki)
        {
            //dodawanie pozycji z rachunków sklepowych
            Int32 mc = 1;

            // Items are selected by employee number, contract type, contract number and the bill's
            // date and number. The bill must have both a date and a number, since .Value throws on
            // null.
            KPUCRachSkl[] ucrs = KPUCRachSkl.DajRachSklDlaPozycjiKPUCRachunki(pNrEwid, pTypUmowy, pNrUmowy, kpUCRachunki.dataRachunku.Value, kpUCRachunki.nrRachunku.Value);
            // Only items whose pochodzenieEtap, parsed as an integer, is 20 or less become
            // entries. A non-numeric value makes Int32.Parse throw, which ends the loop.
            for (int i = 0; i < ucrs.Length; i++)
            {

                //na razie tylko takie sklepy, w etapie 20 i poniżej
                if (Int32.Parse(ucrs[i].pochodzenieEtap) <= 20)
                {

                    // The quantity is used when the value is zero. Value 0 with quantity 3 gives
                    // 3, and value 12.50 gives 12.50 whatever the quantity.
                    decimal wLP = (ucrs[i].wartosc.Value != 0 ? ucrs[i].wartosc.Value : ucrs[i].ilosc.Value);

                    // The entry carries the item's component code, the bill's source document
                    // number, the item's pochodzenieEtap, vIndeksK, and the current user and time.
                    // The item's currency is upper-cased before the comparison below, and a null
                    // waluta would throw here.
                    KPWyplatySkladniki wp = new KPWyplatySkladniki(pOkres, 'C',pRok, pMiesiac, pNrListy, 0, pNrEwid, pNrUmowy, pTypUmowy, 
                      pNrUmowy, pPodstDodat, ucrs[i].kodSkladn, "", wLP, null, null, null, null, pRok, pMiesiac, 0, ucrs[i].waluta.ToUpper(),
                     /* wartoscWalutyLP */ 0, /*kurs do walut LP */0, /*wart bilan*/0, /*kurs do wart bilan*/0, "UCR", kpUCRachunki.nrDokumZrodlo, ucrs[i].pochodzenieEtap, 0, 0, 0, 0,0, vIndeksK, upr.Login, DateTime.Now);

                    //jeżeli nie ma sklepu w walucie, to wypełnić polia "metodą księgową"
                    if (wp.syWaluty == KPWyplatyRejestr.DajObiekt(pOkres, pRejestr, pRok, pMiesiac, pNrListy).syWaluty)
                    {
                        // When the currency matches the list's currency, the currency amount
                        // equals the list amount at rate mc, which is 1. An amount of 40 becomes
                        // 40 at rate 1.
                        wp.wartoscWalutyLP = wp.wartoscLP;
                        wp.kursDoWalutyLP = mc;
                    }
                    else
                    {
                        // When the currency differs, both currency fields are zeroed before
                        // KPLPOblicz_WyplatyWaluty is called with the entry.
                        wp.wartoscWalutyLP = 0;
                        wp.kursDoWalutyLP = 0;
                    }

                    // This runs only after the currency fields are set. It receives the balance
                    // currency for the entry's period and the register object, fetched again by
                    // the entry's own key fields.
                    KPLPOblicz_WyplatyWaluty(XFirmaCechy.DajWaluteBilansowa(wp.okresO.Value),
                        wp, KPWyplatyRejestr.DajObiekt(wp.okresO.Value, wp.rejestrLP.Value, wp.rokObrach.Value, wp.mcObrach.Value, wp.nrListy.Value));
                    // An empty currency code is stored as null rather than as an empty string.
                    if (wp.syWaluty == "")
                        wp.syWaluty = null;


                    // Saves the entry. No check for an existing entry is made here, so each
                    // qualifying item adds a new one.
                    wp.DopiszAutoLP();

                }
            }
        }
        /// <summary>
        /// Adds PPK contribution components for one employee on one list. It returns without adding
        /// anything when no qualifying PPK record exists or when limit table 24 or 25 is missing.
        /// pokazywacKomunikaty is passed by ref; once a missing-limit message has been shown it is
        /// cleared, so the caller's later calls stay silent.
        /// </summary>
        private void KPLPEtap10_PPK(char pRejestr, Int32 pOkres, Int32 pRok, Int32 pMiesiac, Int32 pNrListy, Int32 pNrEwid, char pTypUmowy, string pNrUmowyWyplaty, char pPodstDodat, ref Boolean pokazywacKomunikaty)
        {
            // Rate used for the S5PPK entry's currency and balance fields.
            Int32 mc = 1;

            DateTime dm = new DateTime(pRok, pMiesiac, 1);
            // Gives the last day of the payroll month. Day 1 of month 4 plus one month is day 1 of
            // month 5, and minus one day gives day 30 of month 4.
            DateTime ddWyp = (new DateTime(pRok, pMiesiac, 1)).AddMonths(1).AddDays(-1);
            // PPK records are judged on the list's payment date. The register must have a payment
            // date, since .Value throws on null.
            DateTime dataWyplaty = KPWyplatyRejestr.DajObiekt(pOkres,pRejestr, pRok, pMiesiac, pNrListy).dataWyplaty.Value;

            CntrlPPK czppk = new CntrlPPK(upr);
            // Active firm PPK settings. Without them kop stays null and the method returns at the
            // check below.
            XFirmaCechyPPK fppk = XFirmaCechyPPK.DajObiektAktywny();
            KPKOP_PPK kop = null;

            if (czppk != null && fppk != null)
            {
                //sprawdzić zdarzenia -niezgloszone
                KPKOP_PPK kopNaDzien = null;
                KPKOP_PPK kopOsob = null;
                // Returns two records as of the payment date. kopNaDzien is checked for having
                // been reported, and kopOsob decides whether contributions are added.
                czppk.DajAktualnyKPKOP_PPKOsobyNaDzien(fppk.idPPK, pNrEwid, dataWyplaty, out kopNaDzien, out kopOsob);
                if (kopNaDzien != null)
                    if (kopNaDzien.zgloszono == false)
                    {
                        // An unreported record writes a report row with the numeric code 4 for
                        // this employee on this list.
                        KPWyplatyRaport kpwr = new KPWyplatyRaport(pRejestr, pRok, pMiesiac, pNrListy, DateTime.Now, 4,
                            "PPK Występuje niezgłoszone zdarzenie. Pomijam.", pNrEwid, 0, upr.Login, DateTime.Now);
                        kpwr.Dopisz();
                    }


                if (kopOsob != null)
                    if (czppk.DajStatusWgZdarzenia(kopOsob.zdarzenie, true) == StatusPPKEnum.Aktywny)
                    {
                        // The record is used only when its dataWystapienia is absent or later than
                        // the payment date. A date on or before the payment date leaves kop null.
                        if (kopOsob.dataWystapienia == null || kopOsob.dataWystapienia.Value > dataWyplaty)
                        {
                            kop = kopOsob;
                        }
                    }
            }
            // With no qualifying PPK record, no PPK entries are added.
            if (kop == null)
                return;


            KPKHP.DajObiektOstatniPrzedDataTylkoUA(pNrEwid, pTypUmowy, pNrUmowyWyplaty, ddWyp);

            KPWyplatyRejestr w = KPWyplatyRejestr.DajObiekt(pOkres, pRejestr, pRok, pMiesiac, pNrListy);

            // This index is stamped on every entry created below.
            int indeksK = SzukajXIndeksK(pRok, pMiesiac, pNrEwid, pTypUmowy, pNrUmowyWyplaty);

            // Monthly limits for tables 24, 26 and 25, taken as of the last day of the month.
            // Table 24 gives the basic rate and table 25 the employee rate; table 26 is only
            // checked for presence.
            XKPSlowniki.KPLimityMc lkMc =XKPSlowniki.KPLimityMc.DajObiekt(24, ddWyp);
            XKPSlowniki.KPLimityMc lkMc2 =XKPSlowniki.KPLimityMc.DajObiekt(26, ddWyp);
            XKPSlowniki.KPLimityMc lkMc3 =XKPSlowniki.KPLimityMc.DajObiekt(25, ddWyp);

            // A missing table 24 or 25 stops the stage. The message appears only while the flag is
            // still set, and clearing the flag silences later calls.
            if (lkMc == null || lkMc3 == null)
            {
                if (pokazywacKomunikaty)
                    MessageBox.Show("Brak limitów (mies) dla n-ru tablicy 24 lub 25"+Environment.NewLine+"Obliczenia Etap10 PPK nie zotały zrobione");
                pokazywacKomunikaty = false;
                return ;
            }

            // A missing table 26 only produces a warning, and the calculation continues.
            if (lkMc2 == null)
            {
                if (pokazywacKomunikaty)
                    MessageBox.Show("Brak limitów (mies) dla n-ru tablicy 26" + Environment.NewLine + "Nie wszystkie obliczenia Etap10 PPK zostaną zrobione");
                pokazywacKomunikaty = false;
            }
            //"S0PPK1"
            decimal skladkaPods = new decimal(1.5);
            // After the check above lkMc is present, so the basic rate is its maxMc.
            if (lkMc != null)
                skladkaPods = lkMc.maxMc;

            decimal skladkaPrac = new decimal(2.0);
            // Likewise lkMc3 is present here, so the employee rate is its maxMc.
            if (lkMc3 != null)
                skladkaPrac = lkMc3.maxMc;


            // Each component is looked up by its code and created only when absent. Rerunning the
            // stage therefore neither duplicates nor overwrites existing S0PPK1 to S0PPK4 entries.
            KPWyplatySkladniki wwppksb = KPWyplatySkladniki.DajObiekt(pOkres,pRejestr,pRok,pMiesiac,pNrListy,pNrEwid,pNrUmowyWyplaty,"S0PPK1");
            if (wwppksb == null)
            {
                // New PPK entries are due in the payment month and year, carry pochodzenieEtap
                // "21", and have zero currency and balance fields.
                wwppksb = new KPWyplatySkladniki()
                {
                    okresO = pOkres,
                    rejestrLP = pRejestr,
                    rokObrach = pRok,
                    mcObrach = pMiesiac,
                    nrListy = pNrListy,
                    idPozycjiLP = 0,
                    nrEwid = pNrEwid,
                    nrUmowy = pNrUmowyWyplaty,
                    typUmowy = pTypUmowy,
                    nrUmowyWyplaty = pNrUmowyWyplaty,
                    podstDodat = pPodstDodat,
                    kodSkPl = "S0PPK1",
                    opisPzycji = "",
                    wartoscLP = skladkaPods,
                    rokNalezny = dataWyplaty.Year,
                    mcNalezny = dataWyplaty.Month,
                    kwartalNalezny = 0,
                    wartoscWalutyLP = 0,
                    kursDoWalutyLP = 0,
                    wartoscBilansowa = 0,
                    kursDoWalutyBilansowej = 0,
                    symbDokPlac = "",
                    nrDokumZrodlo = "",
                    pochodzenieEtap = "21",
                    iloscDniPracy = 0,
                    kolejnoscObliczania = 0,
                    kolejnoscPotracania = 0,
                    dniRobAbsencji = 0,
                    godzRobAbsencji = 0,
                    indeksK = indeksK,
                    oper = upr.Login,
                    dataCzas = DateTime.Now
                };

                wwppksb.DopiszAutoLP();
            }

           KPWyplatySkladniki wwppksd =  KPWyplatySkladniki.DajObiekt(pOkres,pRejestr,pRok,pMiesiac,pNrListy,pNrEwid,pNrUmowyWyplaty,"S0PPK2");
           if (wwppksd == null)
           {
               // S0PPK2 takes indywWplataProcent when czyIndywWplata is true, and the table 25
               // rate otherwise. czyIndywWplata must be set, and indywWplataProcent too when it is
               // true, since .Value throws on null.
               wwppksd = new KPWyplatySkladniki()
               {
                   okresO = pOkres,
                   rejestrLP = pRejestr,
                   rokObrach = pRok,
                   mcObrach = pMiesiac,
                   nrListy = pNrListy,
                   idPozycjiLP = 0,
                   nrEwid = pNrEwid,
                   nrUmowy = pNrUmowyWyplaty,
                   typUmowy = pTypUmowy,
                   nrUmowyWyplaty = pNrUmowyWyplaty,
                   podstDodat = pPodstDodat,
                   kodSkPl = "S0PPK2",
                   opisPzycji = "",
                   wartoscLP = kop.czyIndywWplata.Value ? kop.indywWplataProcent.Value : skladkaPrac,
                   rokNalezny = dataWyplaty.Year,
                   mcNalezny = dataWyplaty.Month,
                   kwartalNalezny = 0,
                   wartoscWalutyLP = 0,
                   kursDoWalutyLP = 0,
                   wartoscBilansowa = 0,
                   kursDoWalutyBilansowej = 0,
                   symbDokPlac = "",
                   nrDokumZrodlo = "",
                   pochodzenieEtap = "21",
                   iloscDniPracy = 0,
                   kolejnoscObliczania = 0,
                   kolejnoscPotracania = 0,
                   dniRobAbsencji = 0,
                   godzRobAbsencji = 0,
                   indeksK = indeksK,
                   oper = upr.Login,
                   dataCzas = DateTime.Now
               };

               wwppksd.DopiszAutoLP();
           }
           
           // S0PPK4 is added only when indywWplataDodatProcent is above zero. Zero or a negative
           // value adds nothing, and the field must not be null.
           if (kop.indywWplataDodatProcent.Value > 0)
           {
               KPWyplatySkladniki wwppkse = KPWyplatySkladniki.DajObiekt(pOkres, pRejestr, pRok, pMiesiac, pNrListy, pNrEwid, pNrUmowyWyplaty, "S0PPK4");
               if (wwppkse == null)
               {
                   wwppkse = new KPWyplatySkladniki()
                   {
                       okresO = pOkres,
                       rejestrLP = pRejestr,
                       rokObrach = pRok,
                       mcObrach = pMiesiac,
                       nrListy = pNrListy,
                       idPozycjiLP = 0,
                       nrEwid = pNrEwid,
                       nrUmowy = pNrUmowyWyplaty,
                       typUmowy = pTypUmowy,
                       nrUmowyWyplaty = pNrUmowyWyplaty,
                       podstDodat = pPodstDodat,
                       kodSkPl = "S0PPK4",
                       opisPzycji = "",
                       wartoscLP = kop.indywWplataDodatProcent.Value,
                       rokNalezny = dataWyplaty.Year,
                       mcNalezny = dataWyplaty.Month,
                       kwartalNalezny = 0,
                       wartoscWalutyLP = 0,
                       kursDoWalutyLP = 0,
                       wartoscBilansowa = 0,
                       kursDoWalutyBilansowej = 0,
                       symbDokPlac = "",
                       nrDokumZrodlo = "",
                       pochodzenieEtap = "21",
                       iloscDniPracy = 0,
                       kolejnoscObliczania = 0,
                       kolejnoscPotracania = 0,
                       dniRobAbsencji = 0,
                       godzRobAbsencji = 0,
                       indeksK = indeksK,
                       oper = upr.Login,
                       dataCzas = DateTime.Now
                   };

                        wwppkse.DopiszAutoLP();
               }
           }
           
           // S0PPK3 is added only when firmaDodProcent is above zero, under the same null rule.
           if (kop.firmaDodProcent.Value > 0)
           {
               KPWyplatySkladniki wwppksf = KPWyplatySkladniki.DajObiekt(pOkres, pRejestr, pRok, pMiesiac, pNrListy, pNrEwid, pNrUmowyWyplaty, "S0PPK3");
               if (wwppksf == null)
               {
                   wwppksf = new KPWyplatySkladniki()
                   {
                       okresO = pOkres,
                       rejestrLP = pRejestr,
                       rokObrach = pRok,
                       mcObrach = pMiesiac,
                       nrListy = pNrListy,
                       idPozycjiLP = 0,
                       nrEwid = pNrEwid,
                       nrUmowy = pNrUmowyWyplaty,
                       typUmowy = pTypUmowy,
                       nrUmowyWyplaty = pNrUmowyWyplaty,
                       podstDodat = pPodstDodat,
                       kodSkPl = "S0PPK3",
                       opisPzycji = "",
                       wartoscLP = kop.firmaDodProcent.Value,
                       rokNalezny = dataWyplaty.Year,
                       mcNalezny = dataWyplaty.Month,
                       kwartalNalezny = 0,
                       wartoscWalutyLP = 0,
                       kursDoWalutyLP = 0,
                       wartoscBilansowa = 0,
                       kursDoWalutyBilansowej = 0,
                       symbDokPlac = "",
                       nrDokumZrodlo = "",
                       pochodzenieEtap = "21",
                       iloscDniPracy = 0,
                       kolejnoscObliczania = 0,
                       kolejnoscPotracania = 0,
                       dniRobAbsencji = 0,
                       godzRobAbsencji = 0,
                       indeksK = indeksK,
                       oper = upr.Login,
                       dataCzas = DateTime.Now
                   };

                   wwppksf.DopiszAutoLP();
               }
           }


            if (kop != null)
            {
                // The S5PPK sum is built only when the employee has at most one person record on
                // this list, or when pPodstDodat is 'P'.
                if ((KPWyplatyOsoby.IleRejestrOkresRokMiesNrListyDlaNrEwid(pRejestr, pOkres, pRok, pMiesiac, pNrListy, pNrEwid) <= 1) || pPodstDodat == 'P')
                {

                    // Further limited to register 80 with a non-empty template whose jakZSS_typU
                    // and jakZSA are both 49.
                    if (w.rejestrLP == 80 && w.wzorzec != "")
                    {
                        KPWyplatyWzorce wz = KPWyplatyWzorce.DajObiekt(w.wzorzec);
                        if (wz.jakZSS_typU == 49 && wz.jakZSA == 49)
                        {
                            DataSet ds4 = new DataSet();
                            // Fills table "PPKSkladki" with contributions transferred without tax
                            // for the payment month and year. The loop sums the basic and
                            // additional amounts, and dat ends as the transfer file date of the
                            // last row read, or null when there are no rows.
                            Infra.KP.PPK.PPKSkladki.DajPrzekazaneBezPodatku(kop.idPPK, pNrEwid, dataWyplaty.Month, dataWyplaty.Year, pRejestr, ds4);
                            decimal skladki=0;
                            DateTime? dat = null;
                            foreach (DataRow dr in ds4.Tables["PPKSkladki"].Rows )
                            {
                                PPKSkladki ps  = PPKSkladki.DataRow2PPKSkladki(dr);
                                skladki += ps.skladkaPodZak.Value + ps.skladkaDodZak.Value;                                
                                dat = ps.dataPrzekazaniaPliku;
                            }
                            // Removes the rows just read before the same DataSet is filled with
                            // corrections.
                            ds4.Clear();
                            // Corrections add to the sum. Contribution rows of 10+5 and 3+0 with a
                            // correction of -2+0 give 16.
                            Infra.KP.PPK.PPKKorekty.DajPrzekazaneBezPodatku(kop.idPPK, pNrEwid, dataWyplaty.Month, dataWyplaty.Year,  ds4);
                            foreach (DataRow dr in ds4.Tables["PPKKorekty"].Rows)
                            {
                                PPKKorekty  ps  = PPKKorekty.DataRow2PPKKorekty(dr);
                                skladki += ps.skladkaPodZak.Value + ps.skladkaDodZak.Value;
                            }
                           
                            // A total of zero adds or changes nothing, so an existing S5PPK entry
                            // keeps its value.
                            if (skladki != 0)
                            {
                                KPWyplatySkladniki wwppks5 = KPWyplatySkladniki.DajObiekt(pOkres, pRejestr, pRok, pMiesiac, pNrListy, pNrEwid, pNrUmowyWyplaty, "S5PPK");
                              
                                    // Built even when an entry already exists, but saved only when
                                    // none is found. Currency and balance amounts equal the sum at
                                    // rate 1. The source document field holds the transfer date as
                                    // short date text in the current culture's format.
                                    KPWyplatySkladniki wp = new KPWyplatySkladniki()
                                    {
                                        okresO = pOkres,
                                        rejestrLP = pRejestr,
                                        rokObrach = pRok,
                                        mcObrach = pMiesiac,
                                        nrListy = pNrListy,
                                        idPozycjiLP = 0,
                                        nrEwid = pNrEwid,
                                        nrUmowy = pNrUmowyWyplaty,
                                        typUmowy = pTypUmowy,
                                        nrUmowyWyplaty = pNrUmowyWyplaty,
                                        podstDodat = pPodstDodat,
                                        kodSkPl = "S5PPK",
                                        opisPzycji = "",
                                        wartoscLP = skladki,
                                        rokNalezny = dataWyplaty.Year,
                                        mcNalezny = dataWyplaty.Month,
                                        kwartalNalezny = 0,
                                        wartoscWalutyLP = skladki,
                                        kursDoWalutyLP = mc,
                                        wartoscBilansowa = skladki,
                                        kursDoWalutyBilansowej = mc,
                                        symbDokPlac = "",
                                        nrDokumZrodlo = dat != null ? dat.Value.ToShortDateString() : "",
                                        pochodzenieEtap = "21",
                                        iloscDniPracy = 0,
                                        kolejnoscObliczania = 0,
                                        kolejnoscPotracania = 0,
                                        dniRobAbsencji = 0,
                                        godzRobAbsencji = 0,
                                        indeksK = indeksK,
                                        oper = upr.Login,
                                        dataCzas = DateTime.Now
                                    };

                                    if (wwppks5 == null)
                                        wp.DopiszAutoLP();
                                    else
                                    {
                                        try
                                        {
                                            // An existing entry is updated only when its
                                            // pochodzenieEtap converts to 19 or more. Any
                                            // exception from the conversion or the update is
                                            // caught and ignored.
                                            if (System.Convert.ToInt32(wwppks5.pochodzenieEtap) >= 19)
                                            {
                                                wwppks5.nrDokumZrodlo = dat != null ? dat.Value.ToShortDateString() : "";
                                                wwppks5.wartoscLP = skladki;
                                                wwppks5.dataCzas = DateTime.Now;
                                                wwppks5.oper = upr.Login;

                                                wwppks5.Modyfikuj();
                                            }
                                        }
                                        catch
                                        { }
                                    }
                                
                            }
                        }
                    }
                }
            }
        }

    } 
} 
