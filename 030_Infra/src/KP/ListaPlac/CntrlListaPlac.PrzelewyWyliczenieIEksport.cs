/*
 * Calculates salary bank transfers for one employee on a payroll list, then shows, exports and
 * prints a list's transfers for home banking. KPLP_Przelew_Wylicz reads the employee's accounts
 * into XKOPBank and walks them in groups: rows without a component code share the basic pay value,
 * and rows with the same component code share that component's value. For each account it deletes
 * the unsent transfer and stores a new one. KPLP_Przelew_View loads the list's transfers and shows
 * a dialog; on OK it exports the selected rows with KPLP_Przelew_EksportHB, then saves each row's
 * selection and sent flag. The export either hands off by the account's hBProgram or appends
 * fixed-width lines to two text files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Xml.Serialization;

using GarmeTor = Infra.GarmeTor;
using Kadry = Infra.KP.Dziedzinowa;
using Wyplaty = Infra.KP.ListaPlac.Przelewy;

using Infra.FormyDomyslne;
using Infra.Okresy;
using Infra.GarmeTor;
using Infra.KP.Dziedzinowa;
using Infra.Typy;
using XKP = Infra.GarmeTor.XKP;


namespace Infra.KP.ListaPlac
{
   public partial class CntrlListaPlac
    {

        #region Przelewy

        //Wyliczanie pozycji grida z przelewami
        private bool KPLP_Przelew_Wylicz(int pOkresO, char pRejestrLP,int pRok,int pMc,int pNrListy,int pNrEwid,
            string pTypUmowy,string pNrUmowy,
            string pPodsDodat,
            string pRachPlatnika, string pNrbanku, string pTytulPrzelewu, DateTime pDataPrzel, string pKodKB,
            string pSyWalutyWyplaty,
            Wyplaty.DSKPLpPrzelewy pds)
        {
            // Set to true only when Dopisz stores at least one new transfer; deleting old
            // transfers alone leaves it false.
            bool ZmienionoWartosc = false;
            // When pds is supplied it is used instead of the new dataset, and its XKOPBank table
            // is cleared so account rows from an earlier call do not stay in it.
            Wyplaty.DSKPLpPrzelewy ds = new Wyplaty.DSKPLpPrzelewy();
            if (pds != null)
                ds = pds;
            ds.XKOPBank.Clear();

            // An empty currency becomes "PLN"; the value goes to the account lookup and is stored
            // on each new transfer.
            if (pSyWalutyWyplaty == "") pSyWalutyWyplaty = "PLN";
            //Dodanie informacji o przelewach
            int nrEwid = pNrEwid;
            // The loops below split amounts over consecutive rows, so accounts are grouped only
            // when their rows sit next to each other in this table.
            GarmeTor.XKP.XKOPBank.DajZapisyOsobyDoPrzelewu("XKP", nrEwid, pSyWalutyWyplaty, pDataPrzel, ds);

            // pozostalo is the amount still to share out in the current group; kwota is the amount
            // of the transfer being built.
            decimal pozostalo = 0;
            decimal kwota = 0;
            Dziedzinowa.KPWyplatyPrzelewy przelew = null;
            Wyplaty.DSKPLpPrzelewy.XKOPBankRow dr=null;
            // The inner loops move i forward themselves, so each pass of this loop starts at the
            // first row of a new group.
            for (int i = 0; i < ds.XKOPBank.Count; i++)
            {
                dr = ds.XKOPBank[i];
                // At the start of a basic-pay run, the amount to share is the list value of
                // component X1N for this contract; without that component, pozostalo keeps its
                // current value.
                if (dr.IsKodSkladNull())
                {
                    //Wyznaczanie kwoty do przelewu dla podstawowego rachunku wypłat
                    KPWyplatySkladniki kps = KPWyplatySkladniki.DajObiektDlaSkladnika(
                        pOkresO, pRejestrLP, new RokMiesiac(pRok,pMc), pNrListy, pNrEwid, "X1N", pNrUmowy);
                    if (kps != null)
                        pozostalo = kps.wartoscWalutyLP.Value;                    
                }


                // X3P is read for every group, but for component groups pozostalo is set again
                // further down. Example: X1N 5000 with an X3P of 2500 from stage "02" leaves 2500
                // to share.
                KPWyplatySkladniki kps2 = KPWyplatySkladniki.DajObiektDlaSkladnika(
                    pOkresO, pRejestrLP, new RokMiesiac(pRok, pMc), pNrListy, pNrEwid, "X3P", pNrUmowy);
                if (kps2 != null && kps2.pochodzenieEtap == "02")//jak to wyrównanie do 1/2 płacy to ograniczam
                {
                    pozostalo = Math.Min(pozostalo, kps2.wartoscWalutyLP.Value);                    
                }

                // Rows with no component code are the basic pay accounts and are handled as one
                // run that advances i itself. It ends at a row with a component code or at the last
                // row.
                while (dr.IsKodSkladNull())
                {
                    // If a transfer already exists for this account and contract, it is loaded to
                    // check whether it was sent.
                    if (KPWyplatyPrzelewy.CzyIstnieje(pOkresO, pRejestrLP, pRok, pMc, pNrListy, pNrEwid, dr.Rachunek, pNrUmowy))
                    {
                        przelew = KPWyplatyPrzelewy.DajObiekt(pOkresO, pRejestrLP, pRok, pMc, pNrListy, pNrEwid, dr.Rachunek, pNrUmowy);
                        // A transfer already handed to home banking is kept and not recalculated.
                        // Its amount is taken off what is left, and the split goes on with the
                        // next account in this run.
                        if (przelew.przekazanyDoHB.Value)
                        {
                            // Math.Max keeps the remainder at zero or above when the sent transfer
                            // is larger than what is now due.
                            pozostalo = Math.Max(0M, pozostalo - przelew.kwota.Value);
                            // At the last row of the table the run ends, with no further account
                            // to move to.
                            if (i >= (ds.XKOPBank.Count - 1)) break;
                            dr = ds.XKOPBank[++i];
                            continue;
                        }
                        // Deleting an unsent transfer lets a new one with the current amount be
                        // stored below.
                        przelew.Usun();
                    }

                    // With nothing left, no amount is computed, kwota stays 0 and no transfer is
                    // made for this account.
                    if (pozostalo > 0)
                    {
                        if (dr.ZLStKwota > 0) //z rachunku ma być przelew całą kwotą
                        {
                            // Example: 3000 left and a fixed 1000 gives a 1000 transfer and 2000
                            // left; a fixed 5000 gives 3000 and leaves 0.
                            kwota = Math.Min(pozostalo, dr.ZLStKwota);
                            pozostalo = pozostalo - kwota;
                        }
                        else//każdy rachunek ma ustawiony procent przelewu ze składnika
                        {
                            // The percentage applies to what is left, not to the starting total.
                            // Example: 3000 left and two accounts at 50% give 1500, then 750.
                            kwota = Math.Round(dr.ZlStProc * pozostalo / 100, 2);
                            pozostalo = pozostalo - kwota;
                        }
                    }

                    if (Math.Abs(pozostalo) < 0)
                    {
                        kwota += pozostalo;
                        pozostalo = 0;
                    }

                    if (kwota > 0)
                    {
                        // A new basic-pay transfer has an empty component code. pTypUmowy must not
                        // be empty, because its first character is passed.
                        przelew = new KPWyplatyPrzelewy(pOkresO, pRejestrLP, pRok, pMc, pNrListy, pNrEwid, dr.Rachunek, dr.NrBanku, pSyWalutyWyplaty,
                            kwota, dr.NazwaRach, pTytulPrzelewu, pDataPrzel, "", pKodKB,
                            pNrUmowy, pTypUmowy[0],pNrbanku,pRachPlatnika, false,(bool?)false,(int?)0,upr.Login,DateTime.Now);//false == dostepny poza oknem na icone
                        // kwota is reset before Dopisz, so the next account starts from zero even
                        // when storing fails.
                        kwota = 0;
                        // An exception from Dopisz, such as a title over the 70-character
                        // home-banking limit, is shown to the user. The method reports a change
                        // only when the transfer was stored.
                        try//zabezpieczam, jak za długi jest tytuł na przelewie (max 70 znaków -ograniczenie w HB) -to wystąpi wyjatek
                        {
                            przelew.Dopisz();
                            ZmienionoWartosc = true;
                        }
                        catch (System.Exception exc)
                        {
                            MessageBox.Show(exc.Message, "Wystąpił błąd");
                        }
                    }

                    // The run also ends when the current row is the last one in the table.
                    if (i >= (ds.XKOPBank.Count-1) ) break;    //nie bylo podanych rachunkow              


                    // Sprawdzenie, czy jest drugi rachunek do tego opłącania - z takim samym KPRachunkiSklady
                    dr = ds.XKOPBank[++i];
                    //jak istnieje nieprzekazany przelew to go usuwam z bazy
                    if (KPWyplatyPrzelewy.CzyIstnieje(pOkresO, pRejestrLP, pRok, pMc, pNrListy, pNrEwid, dr.Rachunek, pNrUmowy))
                    {
                        // The next row is cleaned here even if it starts a component group. That
                        // group's own check then finds no unsent transfer for it.
                        przelew = KPWyplatyPrzelewy.DajObiekt(pOkresO, pRejestrLP, pRok, pMc, pNrListy, pNrEwid, dr.Rachunek, pNrUmowy);
                        if (!przelew.przekazanyDoHB.Value)
                            przelew.Usun();
                    }
                }

                //dodanie wierszy dla składników dodatkowych
                if (!dr.IsKodSkladNull())
                {
                    // For a component group, the amount comes from that component's list value,
                    // and the transfer title is the component's short name.
                    string kodskl = dr.KodSklad;
                    string tytuldodatstkladnika = XSlSkPl.DajObiekt(kodskl).nazwaSkr;
                    // Both values are reset, so nothing carries over from the basic-pay run. If
                    // the component is missing, pozostalo stays 0 and no transfer is made.
                    kwota = 0;
                    pozostalo = 0;
                    KPWyplatySkladniki kps = KPWyplatySkladniki.DajObiektDlaSkladnika(
                                            pOkresO, pRejestrLP, new RokMiesiac(pRok, pMc), pNrListy, pNrEwid, kodskl, pNrUmowy);
                    if (kps != null)
                        pozostalo = kps.wartoscWalutyLP.Value;

                    // The loop leaves through the breaks below, at the end of the table or when
                    // the next row has a different code.
                    while (dr.KodSklad == kodskl)
                    {
                        //jak istnieje nieprzekazany przelew to go usuwam z bazy
                        if (KPWyplatyPrzelewy.CzyIstnieje(pOkresO, pRejestrLP, pRok, pMc, pNrListy, pNrEwid, dr.Rachunek, pNrUmowy))
                        {
                            przelew = KPWyplatyPrzelewy.DajObiekt(pOkresO, pRejestrLP, pRok, pMc, pNrListy, pNrEwid, dr.Rachunek, pNrUmowy);
                            if (!przelew.przekazanyDoHB.Value)
                                przelew.Usun();
                            else
                            {
                                // For a transfer already sent, the amount is not taken off
                                // pozostalo here, unlike the basic-pay run. The loop moves on only
                                // if the next row has the same code.
                                if (i >= (ds.XKOPBank.Count - 1)) break;
                                if (ds.XKOPBank[i + 1].IsKodSkladNull() || ds.XKOPBank[i + 1].KodSklad != kodskl) break;
                                dr = ds.XKOPBank[++i];
                                continue;
                            }
                        }

                        if (pozostalo > 0)
                        {
                            if (dr.ZLStKwota > 0) //z rachunku ma być przelew całą kwotą
                            {
                                // Unlike the basic-pay split, a fixed amount is not capped here
                                // and is not rounded, so pozostalo can go negative; the check
                                // below then cuts the amount back to what was left.
                                kwota = dr.ZLStKwota;
                                // The amount is subtracted before the check below, which trims it
                                // if it went past what was left.
                                pozostalo = pozostalo - kwota;
                            }
                            else//każdy rachunek ma ustawiony procent przelewu ze składnika
                            {
                                // The amount is rounded to two decimal places.
                                kwota = Math.Round(dr.ZlStProc * pozostalo / 100, 2);
                                pozostalo = pozostalo - kwota;
                            }
                        }

                
                        // When a fixed amount goes past what is left, the transfer is cut back
                        // so the component value is not exceeded.
                        if (pozostalo < 0)
                        {
                            // Example: a component value of 800 and a fixed 1000 leave pozostalo
                            // at -200, so the transfer becomes 800 and pozostalo becomes 0.
                            kwota += pozostalo;
                            pozostalo = 0;
                        }

                        if (kwota > 0)
                        {
                            // The component code is stored on the transfer, which sets it apart
                            // from basic-pay transfers with an empty code.
                            przelew = new KPWyplatyPrzelewy(pOkresO, pRejestrLP, pRok, pMc, pNrListy, pNrEwid, dr.Rachunek, dr.NrBanku, pSyWalutyWyplaty,
                                kwota, dr.NazwaRach, pTytulPrzelewu, pDataPrzel, kodskl, pKodKB,
                                pNrUmowy, pTypUmowy[0],pNrbanku,pRachPlatnika, false, (bool?)false,(int?)0,upr.Login,DateTime.Now);//0-nowy ;false == dostepny poza oknem na icone
                            kwota = 0;
                            // The title passed to the constructor is replaced by the component's
                            // short name before the transfer is stored.
                            przelew.tytulPrzelewu = tytuldodatstkladnika;
                            try
                            { przelew.Dopisz(); ZmienionoWartosc = true; }
                            catch (System.Exception exc)
                            { MessageBox.Show(exc.Message, "Wystąpił błąd"); }
                        }

                        // The group ends at the last row of the table, or when the next row has a
                        // different component code.
                        if (i >= (ds.XKOPBank.Count-1)) break;//nie bylo podanych rachunkow
               
                        if (ds.XKOPBank[i + 1].KodSklad != dr.KodSklad) break;

                        dr = ds.XKOPBank[++i];
                        //jak istnieje nieprzekazany przelew to go usuwam z bazy
                        if (KPWyplatyPrzelewy.CzyIstnieje(pOkresO, pRejestrLP, pRok, pMc, pNrListy, pNrEwid, dr.Rachunek, pNrUmowy))
                        {
                            // As in the basic-pay run, the next row's unsent transfer is deleted
                            // before it is recalculated.
                            przelew = KPWyplatyPrzelewy.DajObiekt(pOkresO, pRejestrLP, pRok, pMc, pNrListy, pNrEwid, dr.Rachunek, pNrUmowy);
                            if (!przelew.przekazanyDoHB.Value)
                                przelew.Usun();
                        }
                    }
                }
            }
       
            return ZmienionoWartosc;
        }


        /// <summary>
        /// Loads the list's transfers, lets the user pick rows in a dialog and, on OK, exports them
        /// and saves each row's flags.
        /// </summary>
        public void KPLP_Przelew_View(int pOkresO,char pRejestrLP,RokMiesiac pRokMiesiac,
            int pNrListy, 
            Wyplaty.DSKPLpPrzelewy ds,
            string pTytulP,DateTime pDataP, 
            string pRachPlatnika,
            IWin32Window oknoRodzica)
        {
            // ds is first filled with sums per payer account, then with the list's transfers; when
            // there are no transfers, no dialog is shown.
            KPWyplatyPrzelewy.DajSumeKwotPrzelewowDlaListyPlacRachunekPlatnika(pOkresO, pRejestrLP, pRokMiesiac, pNrListy, ds);
            KPWyplatyPrzelewy.DajPrzelewyDlaListyPlac(pOkresO, pRejestrLP, pRokMiesiac, pNrListy, ds);

       if (ds.KPWyplatyPrzelewy.Count == 0) return;

            // Each row gets its cash amount or its component flag; a failure for one row is
            // swallowed inside the helper.
            ds.KPWyplatyPrzelewy.AsEnumerable().ToList().ForEach(r => DajKwoteGotowki_UstalCzyZeSkladnika(r, ds));

            // With no payer account given, the account, title and date are taken from the first
            // transfer; the date is taken only when it is set.
            if (pRachPlatnika == "" && ds.KPWyplatyPrzelewy.Rows.Count > 0)  
            {
                KPWyplatyPrzelewy k = KPWyplatyPrzelewy.DataRow2KPWyplatyPrzelewy(ds.KPWyplatyPrzelewy.Rows[0]);
                   pRachPlatnika=k.rachunekPlatnika;
                pTytulP = k.tytulPrzelewu;
                if (k.dataPrzelewu.HasValue)
                    pDataP = k.dataPrzelewu.Value;
            }

            // The form receives the dataset and this controller; the user's choice is read back
            // from each row's Wybor column.
            Wyplaty.FrmSumyPrzelewowView frm = new Wyplaty.FrmSumyPrzelewowView(ds, pRachPlatnika, pTytulP,pDataP, this);
            
           
            // Only a dialog closed with OK leads to export and saving; any other result changes
            // nothing.
            DialogResult dr= frm.ShowDialog(oknoRodzica);

            if (dr == DialogResult.OK)
            {
             bool eksportokej = false;   
         	// The export year is taken from the transfer date. When export fails, sent flags are
         	// left as they were, but each row's selection is still saved.
         	eksportokej = KPLP_Przelew_EksportHB(pDataP.Year, ds, pRachPlatnika);

             KPWyplatyPrzelewy przelewy=null;
             foreach (Wyplaty.DSKPLpPrzelewy.KPWyplatyPrzelewyRow rec in ds.KPWyplatyPrzelewy)
             {
                    przelewy = KPWyplatyPrzelewy.DataRow2KPWyplatyPrzelewy(rec);
                 // The sent flag is an OR of the selection and the old value. A row sent earlier
                 // stays sent even if it is not selected now.
                 przelewy.dostepnyDlaHB = rec.Wybor;
                 if (eksportokej)
                     przelewy.przekazanyDoHB = rec.Wybor ||
                                              przelewy.przekazanyDoHB.Value;
                 przelewy.Modyfikuj();
                 // A row that is still unsent loses any pending home-banking order through
                 // UsunHBPrzelew.
                 if (!przelewy.przekazanyDoHB.Value)
                     UsunHBPrzelew(rec);
             }
            }
        }

        /// <summary>
        /// Looks up the home-banking order by the transfer's period and nrWysylki, and deletes it
        /// only if it exists and has not been carried out.
        /// </summary>
        internal  void UsunHBPrzelew(Wyplaty.DSKPLpPrzelewy.KPWyplatyPrzelewyRow rw)
       {
           NFK.Przelewy.CntrlPrzelewy przNFK = new NFK.Przelewy.CntrlPrzelewy(upr);
           KPWyplatyPrzelewy p = KPWyplatyPrzelewy.DataRow2KPWyplatyPrzelewy(rw);
           HBDyspozycjePrzelewu dysp = przNFK.DajObiektPrzelewu(p.okresO.Value, "FENLANIX", p.nrWysylki.Value);
           if (dysp != null)
               if (!przNFK.CzyPrzelewZrealizowany(dysp))
                przNFK.UsunHBDyspozycjePrzelewu(dysp);
       }

        /// <summary>
        /// For a row whose account has no component code, KwotaGotowki is set to the balance value
        /// of X2G with an empty contract number. Otherwise the row is flagged as coming from a
        /// component.
        /// </summary>
        private void DajKwoteGotowki_UstalCzyZeSkladnika(Wyplaty.DSKPLpPrzelewy.KPWyplatyPrzelewyRow r, Wyplaty.DSKPLpPrzelewy ds)
        {
            try
            {
                XKP.XKOPBank kz = XKP.XKOPBank.DajObiekt(
                    r.NrEwid,
                    "XKP", r.Rachunek);
                // The value is reset first, so a missing X2G component, caught below, leaves 0.
                r.KwotaGotowki = 0.00M;
                if (string.IsNullOrEmpty(kz.kodSklad))
                {
                    
                    try
                    {
                        r.KwotaGotowki = KPWyplatySkladniki.DajObiektDlaSkladnika(
                                r.OkresO, r.RejestrLP[0], new Infra.Typy.RokMiesiac(r.RokObrach, r.McObrach), 
                                r.NrListy, r.NrEwid,
                                "X2G", "").wartoscBilansowa.Value;
                    }
                    catch { }
                }
                else
                    r.KwotaPochodziZeSkladnika = true;
                // AcceptChanges marks the row unchanged, so these computed values are not left as
                // pending edits. Any exception leaves the row without this step.
                r.AcceptChanges();
            }
            catch { }
        }


        #region RAPORTY Z LISTY PŁAC - drukowanie przelewów z listy płac

        //Drukowanie raportu
        public void KPLP_Przelew_Druk()
        {
        }

        /// <summary>
        /// Prints with no dataset or binding source given, so the other overload loads the list's
        /// transfers itself.
        /// </summary>
        public void KPLP_Przelew_Druk(int pOkresO,
            char pRejestrLP, int pRok, int pMc, int pNrListy, string pBank, IWin32Window oknoRodzica)
        {
            KPLP_Przelew_Druk(pOkresO,
            pRejestrLP, pRok, pMc, pNrListy, pBank,null,null,oknoRodzica);
        }

       internal void KPLP_Przelew_Druk(int pOkresO,
           char pRejestrLP, 
           int pRok, int pMc, int pNrListy,string pBank,
            Wyplaty.DSKPLpPrzelewy pds, BindingSource pbds, IWin32Window oknoRodzica)
       {
           // Without a supplied dataset, the list's transfers are loaded into a new one.
           Wyplaty.DSKPLpPrzelewy ds;
           if (pds == null)
           {
               ds = new Wyplaty.DSKPLpPrzelewy();
               KPWyplatyPrzelewy.DajPrzelewyDlaListyPlac(pOkresO,
           pRejestrLP, new RokMiesiac(pRok, pMc), pNrListy, ds);
           }
           else
               ds = pds;

           BindingSource bds=null;
           // Without a supplied binding source, a new one is bound to the KPWyplatyPrzelewy table.
           if (pbds == null)
               bds = new BindingSource(ds, ds.KPWyplatyPrzelewy.TableName);

           else bds = pbds;

            // The sort is set on a supplied binding source as well, so the caller's order changes
            // too.
            bds.Sort = "NazwaRachunku";
          Wyplaty.RptWydrukPrzelewow druk = new Wyplaty.RptWydrukPrzelewow(upr);
            druk.DrukujZPodgladem(bds, pBank,oknoRodzica);
        }

        #endregion


        /// <summary>
        /// Returns true only when the text export wrote at least one transfer, or when the
        /// program-specific export reports success.
        /// </summary>
        public bool KPLP_Przelew_EksportHB(int pRok, 
            Wyplaty.DSKPLpPrzelewy ds,
            string pRachunek)
        {
            // The company's active features for the current firm period decide where the bank
            // account is looked up.
            XFirmaCechy xfc = XFirmaCechy.DajObiektAktywny(CntrlXOkresy.okresFirmy.okresO, "XFC");
            XKontaBankowe xkonto;

            if (xfc != null)
            {
                DSXKontaBankowe xkonta = new DSXKontaBankowe();
                GarmeTor.XKontaBankowe.DajWszystkoXFirmaCechy(xkonta, xfc.syPodm);
                // An active company account with this number is used; otherwise the account is
                // looked up by number alone.
                DSXKontaBankowe.XKontaBankoweRow r = xkonta.XKontaBankowe.Where(k => k.NrKonta == pRachunek && k.Aktywny).FirstOrDefault();
                if (r != null)
                    xkonto = GarmeTor.XKontaBankowe.DajObiekt(r.SySlow, r.SyKlucz, r.SyKraj, r.NrBanku, r.NrKonta);
                else //konto nieaktywne/nieprzypisane do firmy
                    xkonto = GarmeTor.XKontaBankowe.DajDlaNrKonta(pRachunek);
            }
            else //nigdzie nie ma określonego konta firmy - traktuj nr konta jako ID
                xkonto = GarmeTor.XKontaBankowe.DajDlaNrKonta(pRachunek);

            // With no account found, the user is told and nothing is exported.
            if (xkonto == null)
            {
                MessageBox.Show("Wybrane konto nie spełnia warunków. " +
                                "Upewnij sie czy wybrane konto jest aktywne");
                return false;
            }

            // A set hBProgram other than "VIDEOTEL" sends the export down a program-specific path;
            // an empty value or "VIDEOTEL" uses the text files below.
            if (!string.IsNullOrEmpty(xkonto.hBProgram) && xkonto.hBProgram != "VIDEOTEL")
                return KPLP_Przelew_EksportHBProgram(pRok, ds, xkonto);

            String sciezkaCSV="",
                    sciezkaPrzelew = "",
                    sciezkaKontrahentPrzelew = "";
            // The folder comes from the global parameter Dir_HB_TXT and must exist, or the export
            // stops with an error message.
            sciezkaCSV = Infra.GarmeTor.XKP.Dziedzinowa.
                KPParGlob.DajObiekt(0, "Dir_HB_TXT").tekstParam;
            if (sciezkaCSV.Length == 0 || new DirectoryInfo(sciezkaCSV).Exists==false)
            {
                MessageBox.Show("Brak poprawnie zdefiniowanej ścieżki do folderu przelewów.",
                    "Popraw błędy", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // A trailing backslash is added, so the file names can be appended directly.
            if (sciezkaCSV.Length>0)
             if (!sciezkaCSV.EndsWith("\\") )
                    sciezkaCSV += "\\";

            // The file names are fixed; both files get one line per exported transfer.
            sciezkaPrzelew = sciezkaCSV + "expHB.TXT";
            sciezkaKontrahentPrzelew = sciezkaCSV + "kontrah.TXT";
            int licznik = 0;
            try
            {

                if (ds.KPWyplatyPrzelewy.Count > 0)
                {
                    // Only rows that are selected and not yet sent are exported; with none, the
                    // method returns false without a message.
                    List<Wyplaty.DSKPLpPrzelewy.KPWyplatyPrzelewyRow> list = ds.KPWyplatyPrzelewy
          .Where(r => !r.PrzekazanyDoHB && r.Wybor).ToList();

                    if (list.Count > 0)
                    {
                        // Dispatch numbers start at 1 on every export and grow by one per
                        // transfer.
                        int nrwysylki = 1;
                        string pole = "";
                        {
                            // XSlBank is given database access and permissions before the bank
                            // lookups in the loop.
                            GarmeTor.XSlBank.SetBaza(upr.DajDostepBd());
                            GarmeTor.XSlBank.SetUprawnienia(upr);
                            // Both files are opened in append mode with Encoding.Default, so each
                            // export adds to what is already there.
                            using (StreamWriter sw = new StreamWriter(sciezkaPrzelew, true, Encoding.Default))
                            using (StreamWriter swk = new StreamWriter(sciezkaKontrahentPrzelew, true, Encoding.Default))
                            {
                            foreach (Wyplaty.DSKPLpPrzelewy.KPWyplatyPrzelewyRow rw in list)
                            {
                                licznik++;

                                KPWyplatyPrzelewy w = KPWyplatyPrzelewy.DataRow2KPWyplatyPrzelewy(rw);
                                string txt = "";
                                string txtk = "";
                                // Each field is padded to a fixed width and followed by a space;
                                // the order and widths form the record layout.
                                txt += pRok.ToString() + " "; // Rok
                                txt += "KP                                ";// Obiekt
                                txt += w.rachunekPlatnika.PadRight(50) + " "; // NrRKPODM
                                GarmeTor.XSlBank bp = GarmeTor.XSlBank.DajObiekt(w.bankPlatnika);
                                if (bp != null) txt += bp.nazwaSkr.PadRight(30) + " ";
                                else txt += "".PadRight(30) + " "; // Bank
                                // Example: the third transfer writes "      3", seven characters
                                // right-aligned.
                                txt += (nrwysylki++).ToString().PadLeft(7) + " "; // NrWysylki
                                DateTime data = w.dataPrzelewu.Value;
                                // The date is written as year/month/day, with month and day padded
                                // to two digits.
                                txt += data.Year + "/" +
                                       data.Month.ToString().PadLeft(2, '0') + "/" +
                                       data.Day.ToString().PadLeft(2, '0') + " "; //Data
                                // The reference is "P " plus nrEwid zero-padded to seven digits,
                                // so 123 gives "P 0000123". The counterparty file uses the same
                                // key.
                                txt += "P " + w.nrEwid.Value.ToString().PadLeft(7, '0') + " "; //Referencje
                                // The amount is written twice, as amount and as currency amount,
                                // using the default number format.
                                txt += w.kwota.Value.ToString().PadLeft(19) + " ";//Kwota
                                txt += w.kwota.Value.ToString().PadLeft(19) + " ";//KwotaWal
                                // The title is padded to 70 characters and split into two
                                // 35-character fields; anything past 70 is cut off.
                                pole = w.tytulPrzelewu.PadRight(70);
                                txt += pole.Substring(0, 35) + " "; //Tytul
                                txt += pole.Substring(35, 35) + " "; //Tytul
                                pole = "";
                                txt += pole.PadRight(35) + " "; //999
                                txt += pole.PadRight(54) + " "; //KodObiektu
                                txt += pole.PadRight(54) + " ";//KodObiektu2
                                txt += data.Year + "/" +
                                       data.Month.ToString().PadLeft(2, '0') + "/" +
                                       data.Day.ToString().PadLeft(2, '0') + " "; //DataWprow                                                
                                // Only the date part of dataCzas is written.
                                DateTime czas = w.dataCzas.Value;
                                txt += czas.Year + "/" +
                                       czas.Month.ToString().PadLeft(2, '0') + "/" +
                                       czas.Day.ToString().PadLeft(2, '0') + " "; //CzasWprow
                                txt += w.oper.PadRight(10) + " "; //OperWprow
                                txt += "N " + //StanDyspozycji
                                        "         0     /  /     :  :" + //NrDyspMacierzystej
                                        "              ";
                                txt += w.rachunek.PadRight(50) + " "; //NrRKONT
                                GarmeTor.XSlBank b = GarmeTor.XSlBank.DajObiekt(w.bank);
                                if (b != null) txt += b.nazwaSkr.PadRight(30) + " "; //Bank
                                else txt += pole.PadRight(30) + " "; //Bank
                                txt += "N " + //czy fundusz
                                     "N " +
                                     "F "; //FormaZmiany
                                txt += w.klasyfBudzet;
                                #region BEZPOŚREDNI
                                // Each line goes through WinToMaz before it is written.
                                txt = Infra.Konwersje.Mazowia.WinToMaz(txt);
                                sw.WriteLine(txt);
                                #endregion BEZPOSREDNI
                                #region KONTRAHENT
                                txtk += "P " + w.nrEwid.Value.ToString().PadLeft(7, '0') + " ";  // Numer
                                // The employee record supplies the name and address. Each name
                                // part is padded, then cut to its field width.
                                XKP.XKOP op = XKP.XKOP.DajObiekt("XKP", w.nrEwid.Value);
                                txtk += op.nazwaSkr.PadRight(35).Substring(0, 30) + " "; // NazwaSkroc
                                txtk += op.nazwisko.PadRight(50).Substring(0, 30) + " "; // NazwaPelna1
                                txtk += op.imie1.PadRight(50).Substring(0, 30) + " "; // NazwaPelna2
                                txtk += op.imie2.PadRight(50).Substring(0, 30) + " "; // NazwaPelna3
                                GarmeTor.XSlMiast m = GarmeTor.XSlMiast.DajObiekt(op.adStNrMiasta);
                                if (m != null) txtk += m.nMiasta.PadRight(50).Substring(0, 20) + " "; // Miasto
                                else txtk += "".PadRight(20) + " "; // Miasto
                                pole = "";
                                txtk += pole.PadRight(7); // Adres Telefon
                                // The city field is written a second time after the empty phone
                                // field.
                                if (m != null) txtk += m.nMiasta.PadRight(50).Substring(0, 20) + " "; // Miasto
                                else txtk += "".PadRight(20) + " "; // Miasto
                                // Street and house number are joined and cut to 30 characters.
                                txtk += (op.adStUlica + " " + op.adStNrDomu).PadRight(30).Substring(0, 30) + " "; // Ulica
                                if (b != null) txtk += b.nazwaSkr.PadRight(30) + " "; // Bank
                                else txtk += pole.PadRight(30) + " "; // Bank
                                txtk += pole.PadRight(30) + " "; // Oddzial
                                txtk += (w.rachunek).PadRight(50) + " "; // Konto
                                txtk += "                                      N N    0 N   0,00               N N            ";
                                txtk += op.nazwisko.PadRight(50).Substring(0, 20) + " "; // NazwaSkroc1
                                txtk += op.imie1.PadRight(50).Substring(0, 10) + " "; // imie1
                                txtk = Infra.Konwersje.Mazowia.WinToMaz(txtk);
                                swk.WriteLine(txtk);
                                #endregion
                            }

                          
                            // If an exception occurs before this point, the writers are closed on
                            // leaving the block and the method returns false.
                            sw.Close();
                            // Reached only after every row is written; the count shown is the
                            // number of lines added to each file.
                            swk.Close();
                            MessageBox.Show("Wygenerowano przelewów:  " + licznik, "Eksport przelewów", 
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return true;
                            }


                        }

                    }

                }
            }

            catch (System.Exception exc)
            {
                // The using blocks dispose of the writers on an exception, so lines already
                // written stay in the files and the method returns false.
                MessageBox.Show(exc.Message, "Wystąpił błąd");
            }

            return false;
        }

        private bool KPLP_Przelew_EksportHBProgram(int pRok,
            Wyplaty.DSKPLpPrzelewy ds,
            XKontaBankowe xkonto)
        {

            // The upper-cased hBProgram picks the export: any code starting with "HB" goes to
            // home-banking orders, and the exact codes below go to their own exports. Any other
            // value returns false with no message.
            if (xkonto.hBProgram.ToUpper().StartsWith("HB"))
                return KPLP_Przelew_EksportHBDyspozycjePrzelewu(ds, xkonto);
            if (xkonto.hBProgram.ToUpper() == "PLI")
                return KPLP_Przelew_EksportHBProgram_PLI(pRok, ds, xkonto);
            if (xkonto.hBProgram.ToUpper() == "BZWBK")
                return KPLP_Przelew_EksportHBProgram_BZWBK(ds, xkonto);
            if (xkonto.hBProgram.ToUpper() == "VIDEOTELKB"
                 && KPLP_Przelew_EksportHBProgram_VIDEOTEL(pRok, ds, xkonto)
               )
                return true;

            return false;
        }

        #endregion

    }
}
