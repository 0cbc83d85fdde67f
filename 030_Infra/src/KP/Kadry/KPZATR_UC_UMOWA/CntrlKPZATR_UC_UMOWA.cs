/*
 * Reads and writes the pay data of one contract, keyed by nrEwid, typUmowy and nrUmowy, for the
 * contract form that this controller opens. The data has three layers: template components
 * (KPUCPlaceWzor), bills (KPUCRachunki) and bill components (KPUCRachSkl). Template rows come from
 * the ZUS contribution settings, the PPK status and the income kind. Bill components are copied
 * from the template rows valid on the bill date and clamped to monthly limits. They are then
 * recalculated by the payroll calculator, and finally the bill is put on or taken off a payroll
 * list inside a database transaction. The only state shared between the methods is `upr`, which
 * supplies the login stamped on written rows and the database access. The expected order is
 * template rows first, then a bill, then its components, then calculation, then the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKPSlowniki;
using Infra.Standardy;
using Infra.KP.PPK;
using Infra.Bezpieczenstwo;
using Infra.KP.ListaPlac;
using Infra.KP.Kadry.KPPLA;

namespace Infra.KP.Kadry.KPZATR_UC_UMOWA
{
    using XOkresy = Infra.GarmeTor.XOkresy;
    /// <summary>
    /// Holds no data besides the permissions object, so each method reads fresh rows through static
    /// lookups and no result is cached between calls.
    /// </summary>
    public class CntrlKPZATR_UC_UMOWA
    {
        /// <summary>
        /// Permissions object from the constructor; its Login is written as the operator on every
        /// new row, and its database access opens the transactions in WycofajRachunek, DoListy and
        /// ZListy.
        /// </summary>
        private Uprawnienia upr;
        public CntrlKPZATR_UC_UMOWA(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// The form receives this controller, so it calls back into the methods below while it is
        /// open; ShowDialog makes the call block until the user closes the form.
        /// </summary>
        public void PokazSlownik(KPKUPiC umowa, GarmeTor.XKP.WybranaOsobaXKOP osoba,
            DateTime? dataZmiany, IWin32Window oknoRodzica)
        {
            FrmKPZATR_UC_UMOWA okno = new FrmKPZATR_UC_UMOWA(this, upr, umowa, osoba, dataZmiany);
            okno.ShowDialog(oknoRodzica);
        }

        /// <summary>
        /// Lets the form ask whether a limit table is split into categories before it decides
        /// whether a category must be chosen.
        /// </summary>
        internal bool CzyTabelaSkladnikaMaKategorie(Int32 nrTablicyKP)
        {
            return GarmeTor.XKPSlowniki.KPLimityNaglowki.CzyTabelaMaKategorie(nrTablicyKP);
        }

        /// <summary>
        /// Fills the given DataSet with the monthly limit rows of one table, up to dataMax, so the
        /// form can offer them.
        /// </summary>
        internal void DajKPLimityMcDlaTabeliIDaty(Int32 nrTabeliKP, DateTime dataMax, DataSet ds)
        {
            GarmeTor.XKPSlowniki.KPLimityMc.DajWszystkoDlaTabeliIDaty(nrTabeliKP, dataMax, ds);
        }
        /// <summary>
        /// Same as the monthly variant, but for yearly limits.
        /// </summary>
        internal void DajKPLimityRokDlaTabeliIDaty(Int32 nrTabeliKP, DateTime dataMax, DataSet ds)
        {
            GarmeTor.XKPSlowniki.KPLimityRok.DajWszystkoDlaTabeliIDaty(nrTabeliKP, dataMax, ds);
        }

        /// <summary>
        /// Clears the template table first so rows of an earlier contract or date never mix with
        /// the new load. Any failure is reported in an error dialog and swallowed, so the caller
        /// continues with whatever the table holds.
        /// </summary>
        internal void GetDataWzor(DSKPZATR_UC_UMOWA ds, int nrEwid, char typUmowy, string nrUmowy, DateTime dataZmiany)
        {
            try
            {
                ds.KPUCPlaceWzor.Clear();
                KPUCPlaceWzor.DajWszystkoFrmKPZATR_UC_UMOWA(ds, nrEwid, typUmowy, nrUmowy, dataZmiany);
            }
            catch (Exception et)
            {
                OknaDialogowe.ErrorSzablon("Nieudane pobranie składników wzorca umowy\nPowód: " + et.Message, et);
            }
        }

        /// <summary>
        /// Creates or updates the ZUS template rows for every contribution type in dictionary area
        /// "U", and then the PPK rows when the person qualifies. Passing a DataSet lets the form
        /// reuse its own; otherwise a new one is created. The result is true whenever the method
        /// reaches its end, even if some contribution types failed.
        /// </summary>
        internal bool KPUCGenerujSkladkiZUS(int nrEwid, char typUmowy, string nrUmowy, DateTime dataZmiany, DSKPZATR_UC_UMOWA ds = null)
        {
            //znajdz najmlodszy obiekt KPKUPiCUZUS
            //wg. jego kodu UB generuj składki ZUS wg. statusu UB:P i zapisu A
            DateTime dataMax = new DateTime(dataZmiany.Year, dataZmiany.Month, 1).AddMonths(1).AddDays(-1);
            // Takes the youngest insurance record with status "P" that is valid by the end of the
            // change month. For example, a change on day 10 of a 30-day month searches up to day
            // 30. Its kodUbZUS and statusUb select the dictionary rows, and its okresOd serves as
            // the contract date.
            KPKUPiCUZUS ubezpOb = KPKUPiCUZUS.DajObiektNajmłodszyDlaUmoway(typUmowy, nrEwid, nrUmowy, "P", dataMax, "");
            string kodUbZus = ubezpOb.kodUbZUS;
            DateTime dataZmian = dataZmiany;
            DateTime dataUmowy = (DateTime)ubezpOb.okresOd;
            if (ds == null)
                ds = new DSKPZATR_UC_UMOWA();
            // The type table is cleared and reloaded so the loop below sees only the current
            // dictionary area "U".
            ds.KPSlTypSkPl.Clear();
            KPSlTypSkPl.DajObszarSlownika("U", ds);
            upr.DajDostepBd();
            bool czySaWierszeOEORDlaUmowy = false;
            bool czyIndywWplataDlaPPK = false;
            KPKOP_PPK kpkop_ppkIndywStatusAktywny = null;
            // A PPK status record is kept only if its event maps to Aktywny and it has no
            // occurrence date, or one later than dataZmiany. Without an active company PPK setup,
            // no status is looked up.
            CntrlPPK cntrlPPK = new CntrlPPK(upr);
            XFirmaCechyPPK xFirmaCechyPPK = XFirmaCechyPPK.DajObiektAktywny();
            if (cntrlPPK != null && xFirmaCechyPPK != null)
            {
                KPKOP_PPK kpkop_ppk;
                KPKOP_PPK kpkop_ppkStatus = null;
                cntrlPPK.DajAktualnyKPKOP_PPKOsobyNaDzien(xFirmaCechyPPK.idPPK, nrEwid, dataZmiany, out kpkop_ppk, out kpkop_ppkStatus);
                if (kpkop_ppkStatus != null)
                {
                    if (cntrlPPK.DajStatusWgZdarzenia(kpkop_ppkStatus.zdarzenie, true) == StatusPPKEnum.Aktywny)
                    {
                        if (!kpkop_ppkStatus.dataWystapienia.HasValue || kpkop_ppkStatus.dataWystapienia.Value > dataZmiany) 
                        {
                            kpkop_ppkIndywStatusAktywny = kpkop_ppkStatus;
                        }
                    }
                }
            }
            // PPK rows are generated only when the contract's template already has OEOR rows on
            // the change date, as checked here.
            czySaWierszeOEORDlaUmowy = KPUCPlaceWzor.CzySaWierszeOEORDlaUmowy(nrEwid, typUmowy, nrUmowy, dataZmiany);
            czyIndywWplataDlaPPK = kpkop_ppkIndywStatusAktywny != null;

            // Each contribution type is processed on its own, and any exception is swallowed, so a
            // type without dictionary entries does not stop the others. The insurance start date
            // is passed as the callee's dataZmiany and the requested change date as its dataUmowy.
            foreach (DSKPZATR_UC_UMOWA.KPSlTypSkPlRow rSlTypSkPl in ds.KPSlTypSkPl.Rows)
            {
                try
                {
                    KPUCGenerujSkladkiZUSTyp(nrEwid, typUmowy, nrUmowy, dataUmowy, rSlTypSkPl.TypSkPl,
                        kodUbZus, (char)ubezpOb.statusUb, ds, dataZmian);
                }
                catch { }
            }
            // Both PPK conditions must hold. The added PPK rows are dated from the contract or
            // accrual start, not from dataZmiany.
            if (czySaWierszeOEORDlaUmowy && kpkop_ppkIndywStatusAktywny != null && czyIndywWplataDlaPPK)
            {
                KPUCGenerujPPK(nrEwid, typUmowy, nrUmowy, dataZmiany, kpkop_ppkIndywStatusAktywny);
            }
            return true;
        }

        /// <summary>
        /// Builds the PPK template rows S0PPK1 to S0PPK4, plus one row for the tax-rate component
        /// tied to the S7PPK income kind. Each row is inserted only when no row with the same key
        /// and date exists yet, so existing rows keep their values. Returns false when neither the
        /// contract nor a usable PPK record gives a start date.
        /// </summary>
        internal bool KPUCGenerujPPK(int nrEwid, char typUmowy, string nrUmowy, DateTime dataZmiany, KPKOP_PPK kpkop_ppk)
        {
            KPKUPiC umowaKPKUPiC = KPKUPiC.DajObiekt(typUmowy, nrEwid, nrUmowy);

            // Default values come from the oldest monthly limit up to dataZmiany in the limit
            // table that the dictionary assigns to S0PPK1 or S0PPK2.
            GarmeTor.XKPSlowniki.KPLimityMc kplimitWplTprac = GarmeTor.XKPSlowniki.KPLimityMc.DajObiektNajstarszyDoDaty(XSlSkPl.DajObiekt("S0PPK1").nrTablicyKP, dataZmiany, 1);
            GarmeTor.XKPSlowniki.KPLimityMc kplimitWplPracodaw = GarmeTor.XKPSlowniki.KPLimityMc.DajObiektNajstarszyDoDaty(XSlSkPl.DajObiekt("S0PPK2").nrTablicyKP, dataZmiany, 1);
            XSlSkPl sldodatWplacPracodaw = XSlSkPl.DajObiekt("S7PPK");
            XSlSkPl xSlSkPl = null;
            GarmeTor.XKPSlowniki.KPLimityMc kplimitWpZalezPrzych = null;
            // The extra tax-rate row is prepared only when this contract's income kind differs
            // from the one assigned to S7PPK. That income kind's sklProcPodatku names the
            // component, and its limit table gives the value.
            if (umowaKPKUPiC != null && sldodatWplacPracodaw != null && umowaKPKUPiC.kodPrzych != sldodatWplacPracodaw.kodPrzych)
            {
                KPSlRodzPrzy kpslrodzprzy = KPSlRodzPrzy.DajObiekt(sldodatWplacPracodaw.kodPrzych);
                if (kpslrodzprzy != null) {
                    xSlSkPl = XSlSkPl.DajObiekt(kpslrodzprzy.sklProcPodatku);
                    kplimitWpZalezPrzych = GarmeTor.XKPSlowniki.KPLimityMc.DajObiektNajstarszyDoDaty(xSlSkPl.nrTablicyKP, dataZmiany, 1);
                }

            }
            DateTime dataMin;
            // The start date is the earlier of the contract start and the first PPK accrual. For
            // example, a contract from day 10 with accrual from day 1 of the next month gives day
            // 10. If both exist but the accrual date is empty, no branch matches and the method
            // returns false.
            if (umowaKPKUPiC != null && kpkop_ppk != null && kpkop_ppk.data1Naliczenia.HasValue)
            {
                if (umowaKPKUPiC.dataUmowyOd < kpkop_ppk.data1Naliczenia.Value)
                {
                    dataMin = umowaKPKUPiC.dataUmowyOd;
                }
                else 
                {
                    dataMin = kpkop_ppk.data1Naliczenia.Value;
                }
            }
            else if(umowaKPKUPiC != null && kpkop_ppk == null)
            {
                dataMin = umowaKPKUPiC.dataUmowyOd;
            }
            else if (umowaKPKUPiC == null && kpkop_ppk != null)
            {
                dataMin = kpkop_ppk.data1Naliczenia.Value;
            }
            else 
                return false; 

            // The S0PPK1 row is built whenever a start date was found, valued with the minimum
            // from its limit table.
            KPUCPlaceWzor KPUCPlaceWzorZaloga = new KPUCPlaceWzor(nrEwid, typUmowy, nrUmowy, dataMin, "S0PPK1", "", null, 0, 0, 0
                , kplimitWplTprac.minMc, 24, '\0', null, null, "", "", "", upr.Login, DateTime.Now);
            KPUCPlaceWzor KPUCPlaceWzorKPWplIndywidu = null;
            KPUCPlaceWzor KPUCPlaceWzorKPWplIndywiProc = null;
            KPUCPlaceWzor KPUCPlaceWzorKPWplFirma = null;
            KPUCPlaceWzor KPUCPlaceWzorKPWplPrzych = null;
            // With an individual contribution the person's own percentage is stored; otherwise the
            // S0PPK2 limit minimum is used.
            if (kpkop_ppk.czyIndywWplata.Value)
            {
                KPUCPlaceWzorKPWplIndywidu = new KPUCPlaceWzor(nrEwid, typUmowy, nrUmowy, dataMin, "S0PPK2", "", null, 0, 0, 0
                , kpkop_ppk.indywWplataProcent, 0, '\0', null, null, "", "", "", upr.Login, DateTime.Now);
            }
            else
            {
                KPUCPlaceWzorKPWplIndywidu = new KPUCPlaceWzor(nrEwid, typUmowy, nrUmowy, dataMin, "S0PPK2", "", null, 0, 0, 0
                , kplimitWplPracodaw.minMc, 25, '\0', null, null, "", "", "", upr.Login, DateTime.Now);
            }

            // Additional company and individual rows exist only for percentages above zero; a zero
            // percentage leaves no row.
            if (kpkop_ppk.firmaDodProcent.Value > 0)
            {
                KPUCPlaceWzorKPWplFirma = new KPUCPlaceWzor(nrEwid, typUmowy, nrUmowy, dataMin, "S0PPK3", "", null, 0, 0, 0
                    , kpkop_ppk.firmaDodProcent.Value, 0, '\0', null, null, "", "", "", upr.Login, DateTime.Now);
            }
            if (kpkop_ppk.indywWplataDodatProcent.Value > 0)
            {
                KPUCPlaceWzorKPWplIndywiProc = new KPUCPlaceWzor(nrEwid, typUmowy, nrUmowy, dataMin, "S0PPK4", "", null, 0, 0, 0
                    , kpkop_ppk.indywWplataDodatProcent.Value, 0, '\0', null, null, "", "", "", upr.Login, DateTime.Now);
            }
            // Built only when the S7PPK income kind and its limit row were both found above.
            if (xSlSkPl != null && kplimitWpZalezPrzych != null)
            {
                KPUCPlaceWzorKPWplPrzych = 
                    new KPUCPlaceWzor(nrEwid, typUmowy, nrUmowy, dataMin, 
                        xSlSkPl.kodSkl, ""
                    , null, 0, 0, 0, kplimitWpZalezPrzych.minMc, xSlSkPl.nrTablicyKP, '\0', null, null, "", "", ""
                    , upr.Login, DateTime.Now);
            }

            // Check-then-insert keyed by nrEwid, typUmowy, nrUmowy, dataZmiany and kodSkladn, so
            // running the method again for the same date adds nothing.
            if (KPUCPlaceWzorZaloga != null && !KPUCPlaceWzor.CzyIstnieje(KPUCPlaceWzorZaloga.nrEwid, KPUCPlaceWzorZaloga.typUmowy
            , KPUCPlaceWzorZaloga.nrUmowy, KPUCPlaceWzorZaloga.dataZmiany, KPUCPlaceWzorZaloga.kodSkladn))
            {
                KPUCPlaceWzorZaloga?.Dopisz();
            }
            if (KPUCPlaceWzorKPWplIndywidu != null && !KPUCPlaceWzor.CzyIstnieje(KPUCPlaceWzorKPWplIndywidu.nrEwid, KPUCPlaceWzorKPWplIndywidu.typUmowy
                , KPUCPlaceWzorKPWplIndywidu.nrUmowy, KPUCPlaceWzorKPWplIndywidu.dataZmiany, KPUCPlaceWzorKPWplIndywidu.kodSkladn))
            {
                KPUCPlaceWzorKPWplIndywidu?.Dopisz();
            }
            if (KPUCPlaceWzorKPWplFirma != null && !KPUCPlaceWzor.CzyIstnieje(KPUCPlaceWzorKPWplFirma.nrEwid, KPUCPlaceWzorKPWplFirma.typUmowy
                , KPUCPlaceWzorKPWplFirma.nrUmowy, KPUCPlaceWzorKPWplFirma.dataZmiany, KPUCPlaceWzorKPWplFirma.kodSkladn))
            {
                KPUCPlaceWzorKPWplFirma?.Dopisz();
            }
            if (KPUCPlaceWzorKPWplIndywiProc != null && !KPUCPlaceWzor.CzyIstnieje(KPUCPlaceWzorKPWplIndywiProc.nrEwid, KPUCPlaceWzorKPWplIndywiProc.typUmowy
                , KPUCPlaceWzorKPWplIndywiProc.nrUmowy, KPUCPlaceWzorKPWplIndywiProc.dataZmiany, KPUCPlaceWzorKPWplIndywiProc.kodSkladn))
            {
                KPUCPlaceWzorKPWplIndywiProc?.Dopisz();
            }
            if (KPUCPlaceWzorKPWplPrzych != null && !KPUCPlaceWzor.CzyIstnieje(KPUCPlaceWzorKPWplPrzych.nrEwid, KPUCPlaceWzorKPWplPrzych.typUmowy
                , KPUCPlaceWzorKPWplPrzych.nrUmowy, KPUCPlaceWzorKPWplPrzych.dataZmiany, KPUCPlaceWzorKPWplPrzych.kodSkladn))
            {
                KPUCPlaceWzorKPWplPrzych?.Dopisz();
            }
            return true;
        }

        /// <summary>
        /// Handles one contribution type. The contract-level record (KPKUPiCSklZUS) takes
        /// precedence over the dictionary default (KPSlSklZUS) in deciding which obligations apply.
        /// For the insured person's base component and the payer's component, the template row is
        /// created or updated. When an obligation is off, the firm row is closed the day before
        /// dataZmiany instead.
        /// </summary>
        internal bool KPUCGenerujSkladkiZUSTyp(int nrEwid, char typUmowy, string nrUmowy, DateTime dataZmiany,
            string typSklZus, string kodUbZus, char statusUb, DSKPZATR_UC_UMOWA ds, DateTime dataUmowy)
        {
            Infra.KP.Dziedzinowa.KPKUPiCSklZUS ubezpDataOb = KPKUPiCSklZUS.DajObiekt(nrEwid, typUmowy, nrUmowy, dataZmiany, typSkladki: typSklZus);
            KPSlSklZUS ubezpZUS = KPSlSklZUS.DajObiektDataZmianyMax(kodUbZUS: kodUbZus, statusUb: statusUb, typSkladki: typSklZus, dataZmiany: dataZmiany);
            // This exception is caught by the loop in KPUCGenerujSkladkiZUS, which moves on to the
            // next type.
            if (ubezpDataOb == null && ubezpZUS == null) { 
                throw new Exception("Brak wpisów w tabelach KPKUPiCSklZUS lub KPSlSklZUS");
            }
            // Continues if any obligation flag in either source differs from 'N'; when every
            // present flag is 'N', nothing is written and true is returned.
            if (((ubezpDataOb != null && (ubezpDataOb.obowUbezp.Value != Char.Parse("N") || ubezpDataOb.obowPlatnik.Value != Char.Parse("N")))
                || ubezpZUS != null && (ubezpZUS.obowUbezp.Value != Char.Parse("N") || ubezpZUS.obowPlatnik.Value != Char.Parse("N"))))
            {
                // Maps the insurance code and contribution type to component codes valid on
                // dataZmiany. Without this mapping nothing can be written, so the user is told and
                // false is returned.
                KPSlTytUZUSDef kpslTytUZUS = KPSlTytUZUSDef.DajObiektDoDaty(kodUbZUS: kodUbZus, typSkladki: typSklZus, odDnia: dataZmiany);
                if (kpslTytUZUS == null)
                {
                    OknaDialogowe.AsteriskSzablon("Nie skonfigurowano składników płac dla ubezpieczenia typu " + typSklZus + " z kodem ubezpieczenia " + kodUbZus, "Błąd");
                    return false;
                }
                string skladnBazaFir, skladnBazaOsoba, skladnOdOsoba, skladnOdFir;
                skladnBazaFir = skladnBazaOsoba = skladnOdOsoba = skladnOdFir = "";
                // The person codes stay empty when the matching obligation is 'N'. The firm codes
                // are always the configured ones, because they are used to close rows when the
                // obligation is off.
                if (ubezpDataOb != null)
                {
                    skladnBazaOsoba = ubezpDataOb.obowUbezp.Value != Char.Parse("N") ? kpslTytUZUS.kodProcSklUbezp : "";
                    skladnOdOsoba = ubezpDataOb.obowPlatnik.Value != Char.Parse("N") ? kpslTytUZUS.kodProcSklPlatnik : "";
                    skladnBazaFir = kpslTytUZUS.kodProcSklUbezp;
                    skladnOdFir = kpslTytUZUS.kodProcSklPlatnik;
                }
                else
                {
                    skladnBazaOsoba = ubezpZUS.obowUbezp.Value != Char.Parse("N") ? kpslTytUZUS.kodProcSklUbezp : "";
                    skladnOdOsoba = ubezpZUS.obowPlatnik.Value != Char.Parse("N") ? kpslTytUZUS.kodProcSklPlatnik : "";
                    skladnBazaFir = kpslTytUZUS.kodProcSklUbezp;
                    skladnOdFir = kpslTytUZUS.kodProcSklPlatnik;
                }
                // Looks up an existing row dated at dataUmowy. With an empty code the lookup
                // result is replaced in the else branch.
                KPUCPlaceWzor ubezpDataSklad = KPUCPlaceWzor.DajObiekt(nrEwid, typUmowy, nrUmowy, dataUmowy, skladnBazaOsoba);
                if (skladnBazaOsoba != "")
                {
                    if (ubezpDataSklad == null)
                    {
                        // The new row is valued with the lowest-numbered monthly limit up to
                        // dataZmiany; with no limit row, wartosc and kateg stay null.
                        GarmeTor.XKPSlowniki.KPLimityMc kplimit = GarmeTor.XKPSlowniki.KPLimityMc.DajObiektNajstarszyDoDatyMinLp(XSlSkPl.DajObiekt(skladnBazaOsoba).nrTablicyKP, dataZmiany);
                        ubezpDataSklad = new KPUCPlaceWzor();
                        ubezpDataSklad.nrEwid = nrEwid;
                        ubezpDataSklad.typUmowy = typUmowy;
                        ubezpDataSklad.nrUmowy = nrUmowy;
                        // A row driven by a contract-level record is dated at dataZmiany, and one
                        // driven only by the dictionary is dated at dataUmowy.
                        if (ubezpDataOb != null)
                            ubezpDataSklad.dataZmiany = dataZmiany;
                        else
                            ubezpDataSklad.dataZmiany = dataUmowy;
                        ubezpDataSklad.kodSkladn = skladnBazaOsoba;
                        ubezpDataSklad.kodKluczaWzor = GarmeTor.XKPSlowniki.KPOpisKlZal.DajKodKluczaDla12345(skladnBazaOsoba);
                        ubezpDataSklad.nrTabeliProc = 0;
                        ubezpDataSklad.wartosc = kplimit?.minMc;
                        ubezpDataSklad.waluta = null;
                        ubezpDataSklad.kwotaBazowa = 0;
                        ubezpDataSklad.procPodstawy = 0;
                        ubezpDataSklad.ilosc = 0;
                        ubezpDataSklad.metoda = Char.Parse("\0");
                        ubezpDataSklad.kateg = kplimit != null ? kplimit.kateg : null;
                        ubezpDataSklad.waluta = "";
                        ubezpDataSklad.jMiary = "";
                        // A row gets an end date only when a later contract record switches both
                        // obligations to 'N'. The row then ends the day before that record. For
                        // example, a record from day 1 of a month ends the row on the last day of
                        // the previous month. Otherwise the row stays open-ended.
                        if (dataZmiany != dataUmowy)
                        {
                            //data obcięcia jeśli składnik nie obowiązuje
                            KPKUPiCSklZUS DataObiektUc = KPKUPiCSklZUS.DajObiektDataZmianyWiekszaOd(nrEwid, typUmowy, nrUmowy, dataZmiany, typSkladki: typSklZus);
                            if (DataObiektUc != null && (DataObiektUc.obowPlatnik != null && DataObiektUc.obowPlatnik == Char.Parse("N"))
                                && (DataObiektUc.obowUbezp != null && DataObiektUc.obowUbezp == Char.Parse("N")))
                                ubezpDataSklad.dataWazn = ((DateTime)DataObiektUc.okresOd).AddDays(-1);
                            else
                                ubezpDataSklad.dataWazn = null;
                        }
                        else
                            ubezpDataSklad.dataWazn = null;
                        // Any insert failure falls back to updating the same object, so a row that
                        // already exists under the key is overwritten.
                        try
                        {
                            ubezpDataSklad.Dopisz();
                        }
                        catch
                        {
                            ubezpDataSklad.Modyfikuj();
                        }
                    }
                    else
                    {
                        // For an existing row, only the end date is recalculated; its value,
                        // category and other fields are kept.
                        if (dataZmiany != dataUmowy)
                        {
                            //data obcięcia jeśli składnik nie obowiązuje
                            KPKUPiCSklZUS DataObiektUc = KPKUPiCSklZUS.DajObiektDataZmianyWiekszaOd(nrEwid, typUmowy, nrUmowy, dataZmiany, typSkladki: typSklZus);
                            if (DataObiektUc != null && (DataObiektUc.obowPlatnik != null && DataObiektUc.obowPlatnik == Char.Parse("N"))
                                && (DataObiektUc.obowUbezp != null && DataObiektUc.obowUbezp == Char.Parse("N")))
                                ubezpDataSklad.dataWazn = ((DateTime)DataObiektUc.okresOd).AddDays(-1);
                            else
                                ubezpDataSklad.dataWazn = null;
                        }
                        else
                            ubezpDataSklad.dataWazn = null;
                        ubezpDataSklad.Modyfikuj();
                    }
                }
                else
                {
                    // The insured obligation is off, so the firm's base row dated at dataUmowy is
                    // closed the day before dataZmiany. For example, dataUmowy on day 1 and
                    // dataZmiany on day 15 give an end on day 14. Nothing changes when dataZmiany
                    // is not later.
                    ubezpDataSklad = KPUCPlaceWzor.DajObiekt(nrEwid, typUmowy, nrUmowy, dataUmowy, skladnBazaFir);
                    if (ubezpDataSklad != null && dataZmiany > dataUmowy)
                    {
                        ubezpDataSklad.dataWazn = dataZmiany.AddDays(-1);
                        ubezpDataSklad.Modyfikuj();
                    }
                }
                // Repeats the same create, update or close steps for the payer's component.
                ubezpDataSklad = KPUCPlaceWzor.DajObiekt(nrEwid, typUmowy, nrUmowy, dataUmowy, skladnOdOsoba);
                if (skladnOdOsoba != "")
                {
                    if (ubezpDataSklad == null)
                    {
                        GarmeTor.XKPSlowniki.KPLimityMc kplimit = GarmeTor.XKPSlowniki.KPLimityMc.DajObiektNajstarszyDoDatyMinLp(XSlSkPl.DajObiekt(skladnOdOsoba).nrTablicyKP, dataZmiany);
                        ubezpDataSklad = new KPUCPlaceWzor();
                        ubezpDataSklad.nrEwid = nrEwid;
                        ubezpDataSklad.typUmowy = typUmowy;
                        ubezpDataSklad.nrUmowy = nrUmowy;
                        if (ubezpDataOb != null)
                            ubezpDataSklad.dataZmiany = dataZmiany;
                        else
                            ubezpDataSklad.dataZmiany = dataUmowy;
                        ubezpDataSklad.kodSkladn = skladnOdOsoba;
                        ubezpDataSklad.kodKluczaWzor = GarmeTor.XKPSlowniki.KPOpisKlZal.DajKodKluczaDla12345(skladnOdOsoba);
                        ubezpDataSklad.nrTabeliProc = 0;
                        ubezpDataSklad.wartosc = kplimit?.minMc;
                        ubezpDataSklad.waluta = null;
                        ubezpDataSklad.kwotaBazowa = 0;
                        ubezpDataSklad.procPodstawy = 0;
                        ubezpDataSklad.ilosc = 0;
                        ubezpDataSklad.metoda = Char.Parse("\0");
                        ubezpDataSklad.kateg = kplimit != null ? kplimit.kateg : null;
                        ubezpDataSklad.waluta = "";
                        ubezpDataSklad.jMiary = "";
                        if (dataZmiany != dataUmowy)
                        {
                            //data obcięcia jeśli składnik nie obowiązuje
                            KPKUPiCSklZUS DataObiektUc = KPKUPiCSklZUS.DajObiektDataZmianyWiekszaOd(nrEwid, typUmowy, nrUmowy, dataZmiany, typSkladki: typSklZus);
                            if (DataObiektUc != null && (DataObiektUc.obowPlatnik != null && DataObiektUc.obowPlatnik == Char.Parse("N"))
                                && (DataObiektUc.obowUbezp != null && DataObiektUc.obowUbezp == Char.Parse("N")))
                                ubezpDataSklad.dataWazn = ((DateTime)DataObiektUc.okresOd).AddDays(-1);
                            else
                                ubezpDataSklad.dataWazn = null;
                        }
                        else
                            ubezpDataSklad.dataWazn = null;
                        try
                        {
                            ubezpDataSklad.Dopisz();
                        }
                        catch
                        {
                            ubezpDataSklad.Modyfikuj();
                        }
                    }
                    else
                    {
                        if (dataZmiany != dataUmowy)
                        {
                            //data obcięcia jeśli składnik nie obowiązuje
                            KPKUPiCSklZUS kpkupicsklzus = KPKUPiCSklZUS.DajObiektDataZmianyWiekszaOd(nrEwid, typUmowy, nrUmowy, dataZmiany, typSkladki: typSklZus);
                            if (kpkupicsklzus != null && (kpkupicsklzus.obowPlatnik != null && kpkupicsklzus.obowPlatnik == Char.Parse("N"))
                                && (kpkupicsklzus.obowUbezp != null && kpkupicsklzus.obowUbezp == Char.Parse("N")))
                                ubezpDataSklad.dataWazn = ((DateTime)kpkupicsklzus.okresOd).AddDays(-1);
                            else
                                ubezpDataSklad.dataWazn = null;
                        }
                        else
                            ubezpDataSklad.dataWazn = null;
                        ubezpDataSklad.Modyfikuj();
                    }
                }
                else
                {
                    // The payer obligation is off, so the firm's payer row is closed the day
                    // before a later dataZmiany, as for the base row above.
                    ubezpDataSklad = KPUCPlaceWzor.DajObiekt(nrEwid, typUmowy, nrUmowy, dataUmowy, skladnOdFir);
                    if (ubezpDataSklad != null && dataZmiany > dataUmowy)
                    {
                        ubezpDataSklad.dataWazn = dataZmiany.AddDays(-1);
                        ubezpDataSklad.Modyfikuj();
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Resolves the income kind by code and lets KPUCPlaceWzor delete the contract's template
        /// rows tied to it.
        /// </summary>
        public void KPUCUsunSkladnikiRodzPrzy(int nrEwid, char typUmowy, string nrUmowy, string kodPrzych)
        {
            KPSlRodzPrzy kpslrodzprzy = KPSlRodzPrzy.DajObiekt(kodPrzych);
            KPUCPlaceWzor.UsunSkladnikiRodzPrzy(nrEwid, typUmowy, nrUmowy, kpslrodzprzy);
        }

        /// <summary>
        /// Prepares up to three template rows from the income kind: the cost percentage
        /// (sklProcKUP), the tax component (sklProcPodatku), and kodSklKUP. The kodSklKUP row is
        /// prepared only when it is of type "S" and no cost-percentage row was built. Each row is
        /// updated if it exists on dataZmiany and inserted otherwise. Zero-valued rows are then
        /// added for other components linked to the income code.
        /// </summary>
        public void KPUCGenerujSkladnikiRodzPrzy(int nrEwid, char typUmowy, string nrUmowy, string kodPrzych, DateTime dataZmiany)
        {
            //generuje podstawowe składniki dla pochodzenia wynagrodzenia na rachunku
            KPSlRodzPrzy kpslrodzprzy = KPSlRodzPrzy.DajObiekt(kodPrzych);
            // Three separate objects from the same defaults, so each can be filled or discarded
            // (set to null) independently.
            KPUCPlaceWzor KPCUCPlaceWzorPodstKUP = DajPodstawoweKPUCPlaceWzor(nrEwid, typUmowy, nrUmowy, dataZmiany);
            KPUCPlaceWzor KPCUCPlaceWzorPodstPodat = DajPodstawoweKPUCPlaceWzor(nrEwid, typUmowy, nrUmowy, dataZmiany);
            KPUCPlaceWzor KPCUCPlaceWzorDodUmowa = DajPodstawoweKPUCPlaceWzor(nrEwid, typUmowy, nrUmowy, dataZmiany);
            // A null or empty code means the income kind has no cost-percentage component, and the
            // row is dropped.
            if (kpslrodzprzy.sklProcKUP != null && kpslrodzprzy.sklProcKUP != "")
            {
                KPCUCPlaceWzorPodstKUP.kodSkladn = kpslrodzprzy.sklProcKUP;
                XSlSkPl obSlSkPlKUP = XSlSkPl.DajObiekt(kpslrodzprzy.sklProcKUP);
                GarmeTor.XKPSlowniki.KPLimityNaglowki kPLimityNaglowkiKUP =
                    GarmeTor.XKPSlowniki.KPLimityNaglowki.DajObiekt(obSlSkPlKUP.nrTablicyKP);
                GarmeTor.XKPSlowniki.KPLimityMc kpLimityMcSkKUP = GarmeTor.XKPSlowniki.KPLimityMc.DajObiektNajstarszyDoDatyMinLp(obSlSkPlKUP.nrTablicyKP, dataZmiany);
                // Without a monthly limit row the value is 0. The category is copied only when the
                // limit table is split into categories.
                if (kpLimityMcSkKUP == null)
                {
                    KPCUCPlaceWzorPodstKUP.wartosc = 0;
                }
                else
                {
                    KPCUCPlaceWzorPodstKUP.wartosc = kpLimityMcSkKUP.minMc;
                    if(kPLimityNaglowkiKUP.czyKategorie.Value)
                        KPCUCPlaceWzorPodstKUP.kateg = kpLimityMcSkKUP.kateg;
                }
                // Only components measured in currency ('W') get a currency symbol; all others get
                // an empty one.
                if (obSlSkPlKUP.rodzajMiaryEw == 'W')
                {
                    KPCUCPlaceWzorPodstKUP.waluta = obSlSkPlKUP.syWaluty != null ? obSlSkPlKUP.syWaluty : "";
                }
                else
                    KPCUCPlaceWzorPodstKUP.waluta = "";
            }
            else
            {
                KPCUCPlaceWzorPodstKUP = null;
            }

            if (kpslrodzprzy.sklProcPodatku != null && kpslrodzprzy.sklProcPodatku != "")
            {
                KPCUCPlaceWzorPodstPodat.kodSkladn = kpslrodzprzy.sklProcPodatku;
                XSlSkPl obSlSkPlPodat = XSlSkPl.DajObiekt(kpslrodzprzy.sklProcPodatku);
                GarmeTor.XKPSlowniki.KPLimityNaglowki kPLimityNaglowkiPodat = GarmeTor.XKPSlowniki.KPLimityNaglowki.DajObiekt(obSlSkPlPodat.nrTablicyKP);
                // The tax component is valued from the lowest-numbered monthly limit up to
                // dataZmiany; when none exists, the value is 0.
                GarmeTor.XKPSlowniki.KPLimityMc kpLimityMcSkUmowa = GarmeTor.XKPSlowniki.KPLimityMc.DajObiektNajstarszyDoDatyMinLp(obSlSkPlPodat.nrTablicyKP, dataZmiany);
                if (kpLimityMcSkUmowa == null)
                {
                    KPCUCPlaceWzorPodstPodat.wartosc = 0;
                }
                else
                {
                    if (obSlSkPlPodat.nrTablicyKP == 1)// stawka podatku
                        KPCUCPlaceWzorPodstPodat.wartosc = kpLimityMcSkUmowa.stopa;
                    else
                        KPCUCPlaceWzorPodstPodat.wartosc = kpLimityMcSkUmowa.minMc;
                    if(kPLimityNaglowkiPodat.czyKategorie.Value)
                        KPCUCPlaceWzorPodstPodat.kateg = kpLimityMcSkUmowa.kateg;
                }

                if (obSlSkPlPodat.rodzajMiaryEw == 'W')
                {
                    KPCUCPlaceWzorPodstPodat.waluta = obSlSkPlPodat.syWaluty != null ? obSlSkPlPodat.syWaluty : "";
                }
                else
                    KPCUCPlaceWzorPodstPodat.waluta = "";
            }
            else
            {
                KPCUCPlaceWzorPodstPodat = null;
            }

            XSlSkPl obSlSkPlUmowa = XSlSkPl.DajObiekt(kpslrodzprzy.kodSklKUP);
            // Skipped when the dictionary has no such component, its type is not "S", or a
            // cost-percentage row was prepared above.
            if (obSlSkPlUmowa != null && obSlSkPlUmowa.typSkPl == "S" && KPCUCPlaceWzorPodstKUP == null)
            {
                KPCUCPlaceWzorDodUmowa.kodSkladn = kpslrodzprzy.kodSklKUP;
                GarmeTor.XKPSlowniki.KPLimityNaglowki KPLimityNaglowkiUmowa = GarmeTor.XKPSlowniki.KPLimityNaglowki.DajObiekt(obSlSkPlUmowa.nrTablicyKP);
                GarmeTor.XKPSlowniki.KPLimityMc kpLimityMcSkUmowa = GarmeTor.XKPSlowniki.KPLimityMc.DajObiektNajstarszyDoDatyMinLp(obSlSkPlUmowa.nrTablicyKP, dataZmiany);
                if (kpLimityMcSkUmowa == null)
                {
                    KPCUCPlaceWzorDodUmowa.wartosc = 0;
                }
                else
                {
                    KPCUCPlaceWzorDodUmowa.wartosc = kpLimityMcSkUmowa.minMc;
                    if(KPLimityNaglowkiUmowa.czyKategorie.Value)
                        KPCUCPlaceWzorDodUmowa.kateg = kpLimityMcSkUmowa.kateg;
                }
                if (obSlSkPlUmowa.rodzajMiaryEw == 'W')
                {
                    KPCUCPlaceWzorDodUmowa.waluta = obSlSkPlUmowa.syWaluty != null ? obSlSkPlUmowa.syWaluty : "";
                }
                else
                    KPCUCPlaceWzorDodUmowa.waluta = "";
            }
            else
            {
                KPCUCPlaceWzorDodUmowa = null;
            }


            // DajObiekt decides between update and insert, so running this again for the same date
            // replaces values instead of duplicating rows.
            if (KPCUCPlaceWzorPodstKUP != null)
            {
                if (KPUCPlaceWzor.DajObiekt(KPCUCPlaceWzorPodstKUP.nrEwid
                    , KPCUCPlaceWzorPodstKUP.typUmowy, KPCUCPlaceWzorPodstKUP.nrUmowy
                    , KPCUCPlaceWzorPodstKUP.dataZmiany, KPCUCPlaceWzorPodstKUP.kodSkladn) != null)
                {
                    KPCUCPlaceWzorPodstKUP.Modyfikuj();
                }
                else
                    KPCUCPlaceWzorPodstKUP.Dopisz();
            }

            if (KPCUCPlaceWzorPodstPodat != null)
            {
                if (KPUCPlaceWzor.DajObiekt(KPCUCPlaceWzorPodstPodat.nrEwid
                    , KPCUCPlaceWzorPodstPodat.typUmowy, KPCUCPlaceWzorPodstPodat.nrUmowy
                    , KPCUCPlaceWzorPodstPodat.dataZmiany, KPCUCPlaceWzorPodstPodat.kodSkladn) != null)
                {
                    KPCUCPlaceWzorPodstPodat.Modyfikuj();
                }
                else
                    KPCUCPlaceWzorPodstPodat.Dopisz();
            }

            if (KPCUCPlaceWzorDodUmowa != null)
            {
                if (KPUCPlaceWzor.DajObiekt(KPCUCPlaceWzorDodUmowa.nrEwid
                    , KPCUCPlaceWzorDodUmowa.typUmowy, KPCUCPlaceWzorDodUmowa.nrUmowy
                    , KPCUCPlaceWzorDodUmowa.dataZmiany, KPCUCPlaceWzorDodUmowa.kodSkladn) != null)
                {
                    KPCUCPlaceWzorDodUmowa.Modyfikuj();
                }
                else
                    KPCUCPlaceWzorDodUmowa.Dopisz();
            }
            // sprawdz czy pochodzenie wynagrodzenia ma również odwołania do skladników płac
            DataSet ds = new DataSet();
            // Loads the dictionary components whose income code matches; only the first returned
            // table is read.
            XSlSkPl.DajKodPrzych(ds, kodPrzych);
            if (ds.Tables.Count > 0)
            {
                DataTable tab = ds.Tables[0];
                if (tab.Rows.Count > 0)
                {
                    // One zero is used for every numeric field of the added rows.
                    decimal wern;
                    wern = 0;
                    foreach (DataRow row in tab.Rows)
                    {
                        // S7PPK is excluded here; its rows come from the PPK generation.
                        if ((string)row["KodSkl"] != "S7PPK")
                        {
                            KPUCPlaceWzor rSkladnikiDod = new KPUCPlaceWzor(nrEwid, typUmowy, nrUmowy, dataZmiany, row["KodSkl"].ToString(),
                                GarmeTor.XKPSlowniki.KPOpisKlZal.DajKodKluczaDla12345(row["KodSkl"].ToString()), null, wern, wern, wern, wern,
                                0, '\0', null, null, "", row["SyWaluty"].ToString(),
                                "", upr.Login, DateTime.Now);
                            // Insert failures are ignored, so a component already in the template
                            // keeps its stored values.
                            try
                            {
                                rSkladnikiDod.Dopisz();
                            }
                            catch { }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Returns a template row with the contract key, the date and zeroed or empty defaults. The
        /// caller must still set kodSkladn, wartosc and waluta before saving.
        /// </summary>
        private KPUCPlaceWzor DajPodstawoweKPUCPlaceWzor(int nrEwid, char typUmowy, string nrUmowy, DateTime dataZmiany)
        {
            KPUCPlaceWzor ret = new KPUCPlaceWzor();
            ret.nrEwid = nrEwid;
            ret.typUmowy = typUmowy;
            ret.nrUmowy = nrUmowy;
            ret.dataZmiany = dataZmiany;
            ret.nrTabeliProc = 0;
            ret.kodKluczaWzor = "";
            ret.kwotaBazowa = 0;
            ret.procPodstawy = 0;
            ret.kateg = "";
            ret.ilosc = 0;
            ret.jMiary = "";
            ret.metoda = '\0';
            return ret;
        }

        /// <summary>
        /// Clears before reloading so the grid shows only this contract's bills; it returns the
        /// same DataSet it was given.
        /// </summary>
        internal DSKPZATR_UC_UMOWA GetDataRachunkiDlaUmowy(int nrEwid, char typUmowy, string nrUmowy, DSKPZATR_UC_UMOWA ds)
        {
            ds.Rachunki.Clear();
            KPUCRachunki.DajTabRachunkiDlaUmowy(nrEwid, nrUmowy, typUmowy, ds);
            return ds;
        }

        /// <summary>
        /// Numbers the bill that already exists at dataRach and returns the new number. NowaRata
        /// creates such bills with number 0. Because the number is part of the key, the update uses
        /// the old number and date to find the row.
        /// </summary>
        internal int NowyRachunek(DateTime dataRach, KPKUPiC umowa)
        {
            bool czySaWierszeOEORDlaUmowy = false;
            bool czyIndywWplataDlaPPK = false;
            KPKOP_PPK kpkop_ppkIndywStatusAktywny = null;
            CntrlPPK cntrlPPK = new CntrlPPK(upr);
            XFirmaCechyPPK xFirmaCechyPPK = XFirmaCechyPPK.DajObiektAktywny();
            if (cntrlPPK != null && xFirmaCechyPPK != null)
            {
                KPKOP_PPK kpkop_ppk;
                KPKOP_PPK kpkop_ppkStatus = null;
                cntrlPPK.DajAktualnyKPKOP_PPKOsobyNaDzien(xFirmaCechyPPK.idPPK, umowa.nrEwid, dataRach, out kpkop_ppk, out kpkop_ppkStatus);
                if (kpkop_ppkStatus != null)
                {
                    if (cntrlPPK.DajStatusWgZdarzenia(kpkop_ppkStatus.zdarzenie, true) == StatusPPKEnum.Aktywny) 
                    {
                        if (!kpkop_ppkStatus.dataWystapienia.HasValue || kpkop_ppkStatus.dataWystapienia.Value > dataRach)
                        {
                            kpkop_ppkIndywStatusAktywny = kpkop_ppkStatus;
                        }
                    }
                }
            }
            czySaWierszeOEORDlaUmowy = KPUCPlaceWzor.CzySaWierszeOEORDlaUmowy(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, dataRach);
            czyIndywWplataDlaPPK = kpkop_ppkIndywStatusAktywny != null;
            // Applies the same PPK eligibility test as KPUCGenerujSkladkiZUS, evaluated on the
            // bill date, so PPK template rows exist before the bill's components are generated.
            if (czySaWierszeOEORDlaUmowy && kpkop_ppkIndywStatusAktywny != null && czyIndywWplataDlaPPK)
            {
                KPUCGenerujPPK(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, dataRach, kpkop_ppkIndywStatusAktywny);
            }

            int nrRachunku = KPUCRachunki.DajNastNrRach(umowa.nrEwid, umowa.nrUmowy, umowa.typUmowy);
            // The document number is the contract number, a slash and the bill number padded to
            // three digits; contract "A1" with bill 7 gives "A1/007".
            string nrDokumZrodlo = umowa.nrUmowy + "/" + nrRachunku.ToString().PadLeft(3, '0');
            KPUCRachunki KPUCRachunkiTemp = KPUCRachunki.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, dataRach);
            // The old key is captured before the number is changed, so Modyfikuj can still locate
            // the stored row.
            int stareNrRach = (int)KPUCRachunkiTemp.nrRachunku;
            DateTime stareDataRach = (DateTime)KPUCRachunkiTemp.dataRachunku;
            KPUCRachunkiTemp.nrRachunku = nrRachunku;
            KPUCRachunkiTemp.nrDokumZrodlo = nrDokumZrodlo;
            // The bank account is overwritten only when the person has a matching bank entry;
            // otherwise the bill keeps its account.
            GarmeTor.XKP.XKOPBank kopbankRek = GarmeTor.XKP.XKOPBank.DajObiekt_NrEwid_KodSklNull_PriorytetMin_DoDniaNull_OdDniaMax(umowa.nrEwid);
            if (kopbankRek != null)
            {
                KPUCRachunkiTemp.kontoBank = kopbankRek.rachunek;
            }
            KPUCRachunkiTemp.Modyfikuj(stareNrRach, stareDataRach);
            return nrRachunku;
        }

        /// <summary>
        /// Adds the next installment bill with number 0. Its date is ilMcyPowt months after the
        /// last bill, or after the contract start when there is none, on day dzienWypl. That day is
        /// moved back to a working day, kept at least ilMcyPowt calendar months after the last
        /// bill, and moved forward until no bill exists on that date.
        /// </summary>
        internal void NowaRata(KPKUPiC umowa)
        {
            KPUCRachunki ostatniRachunekDlaUmowy = KPUCRachunki.DajOstatniRachunekDlaUmowy(nrEwid: umowa.nrEwid, typUmowy: umowa.typUmowy, nrUmowy: umowa.nrUmowy);
            DateTime dataOstRach = ostatniRachunekDlaUmowy == null ? umowa.dataUmowyOd : (DateTime)(ostatniRachunekDlaUmowy.dataRachunku);
            int ilRach = KPUCRachunki.DajRachunkiDlaUmowy(umowa.nrEwid, umowa.nrUmowy, umowa.typUmowy).Length;
            // wylicz breiżącą datę wypłaty
            // do daty ostatniego rachunku dodaj odstęp miesięzy
            DateTime dataWypl = dataOstRach;
            int dzienWypl = umowa.dzienWypl;
            int mcWypl = dataWypl.AddMonths(umowa.ilMcyPowt).Month;
            int rokWypl = dataWypl.AddMonths(umowa.ilMcyPowt).Year;
            // Clamps the pay day to the target month. For example, dzienWypl 31 in a 30-day month
            // gives day 30.
            dzienWypl = Math.Min(dzienWypl, DateTime.DaysInMonth(rokWypl, mcWypl));
            DateTime dataRach = new DateTime(rokWypl, mcWypl, dzienWypl);
            dataRach = XSwieta.DajDateBezSwiatSobotNiedzielWstecz(dataRach);
            // Months are compared as year*12+month. If moving back over weekends and holidays fell
            // into an earlier month, the shortfall is added back. For example, with ilMcyPowt 1
            // and pay day 1 falling on a Saturday, the Friday before lies in the last bill's
            // month. The gap is 0, so one month is added.
            if (((dataRach.Month + dataRach.Year * 12) - (dataOstRach.Month + dataOstRach.Year * 12)) < umowa.ilMcyPowt)
            {
                dataRach = dataRach.AddMonths(umowa.ilMcyPowt - ((dataRach.Month + dataRach.Year * 12) - (dataOstRach.Month + dataOstRach.Year * 12)));
            }
            string kontoBank = string.Empty;
            GarmeTor.XKP.XKOPBank kopbankRek = GarmeTor.XKP.XKOPBank.DajObiekt_NrEwid_KodSklNull_PriorytetMin_DoDniaNull_OdDniaMax(umowa.nrEwid);
            if (kopbankRek != null)
            {
                kontoBank = kopbankRek.rachunek;
            }

            // if data juz istnieje przesuń o dzień do=przodu 
            int licznik = 0;
            // With licznik 0, each pass moves one day forward and then to the next working day,
            // until the date is free for this contract.
            while (KPUCRachunki.CzyIstnieje(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, dataRach, licznik))
            {
                dataRach = XSwieta.DajDateBezSwiatSobotNiedzielDoPrzodu(dataRach.AddDays(1));
            }
            // nowy rachunek
            KPUCRachunki KPUCRachunkiTemp = new KPUCRachunki(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, dataRach, 0, ""
                , false, 'G', kontoBank, upr.Login, DateTime.Now);
            KPUCRachunkiTemp.Dopisz();
        }

        /// <summary>
        /// Runs in one transaction: deletes the bill's components, then resets its number to 0 and
        /// its document number to empty. The update finds the row by its old key. On any error the
        /// transaction is rolled back, the connection closed and the exception rethrown.
        /// </summary>
        internal void WycofajRachunek(KPUCRachunki rachunek)
        {
            upr.DajDostepBd().OtworzPolaczenie();
            upr.DajDostepBd().OtworzTransakcje();
            try
            {
                KPUCRachSkl.UsunSkladnikiRachunku(rachunek);
                int stareNrRach = (int)rachunek.nrRachunku;
                DateTime stareDataRach = (DateTime)rachunek.dataRachunku;
                rachunek.nrRachunku = 0;
                rachunek.nrDokumZrodlo = "";
                rachunek.Modyfikuj(stareNrRach, stareDataRach);
                upr.DajDostepBd().ZamknijTransakcje(true);
                upr.DajDostepBd().ZamknijPolaczenie();
            }
            catch (Exception et)
            {
                upr.DajDostepBd().ZamknijTransakcje(false);
                upr.DajDostepBd().ZamknijPolaczenie();
                throw et;
            }
        }

        /// <summary>
        /// Copies the template into a bill, but only while the bill has no components yet. For each
        /// component code, the newest template row dated on or before the bill date is used. The
        /// value is clamped to the monthly limits, and each failing code is reported and skipped.
        /// For one contract type, the SPIT0260 row is then added or removed by the PIT0 check.
        /// </summary>
        internal void KP_UC_RACH_SKLADNIKI_Generuj(KPUCRachunki rachunek, KPKUPiC umowa, KPKHP umowaKPKHP)
        {
            // Value stored in the SPIT0260 component when the PIT0 check succeeds.
            const int stawkaPodatkuZwolnienie = 1;
            bool czySaWierszeOEORDlaUmowy = false;
            bool czyIndywWplataDlaPPK = false;
            bool czyNaliczacSkladkePPK = false;
            KPKOP_PPK kpkop_ppkIndywStatusAktywny = null;
            CntrlPPK cntrlPPK = new CntrlPPK(upr);
            XFirmaCechyPPK xFirmaCechyPPK = XFirmaCechyPPK.DajObiektAktywny();
            if (cntrlPPK != null && xFirmaCechyPPK != null)
            {
                KPKOP_PPK kpkop_ppk;
                KPKOP_PPK kpkop_ppkStatus = null;
                cntrlPPK.DajAktualnyKPKOP_PPKOsobyNaDzien(xFirmaCechyPPK.idPPK, umowa.nrEwid, (DateTime)rachunek.dataRachunku, out kpkop_ppk, out kpkop_ppkStatus);
                if (kpkop_ppkStatus != null)
                {
                    if(cntrlPPK.DajStatusWgZdarzenia(kpkop_ppkStatus.zdarzenie, true) == StatusPPKEnum.Aktywny)
                    {
                        if (!kpkop_ppkStatus.dataWystapienia.HasValue || kpkop_ppkStatus.dataWystapienia.Value > rachunek.dataRachunku)
                        {
                            kpkop_ppkIndywStatusAktywny = kpkop_ppkStatus;
                        }
                    }
                }
            }
            czySaWierszeOEORDlaUmowy = KPUCPlaceWzor.CzySaWierszeOEORDlaUmowy(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, (DateTime)rachunek.dataRachunku);
            czyIndywWplataDlaPPK = kpkop_ppkIndywStatusAktywny != null;
            // The decision is kept in czyNaliczacSkladkePPK, so S0PPK template rows are skipped on
            // the bill unless the person is in active PPK status.
            if (czySaWierszeOEORDlaUmowy && kpkop_ppkIndywStatusAktywny != null && czyIndywWplataDlaPPK)
            {
                czyNaliczacSkladkePPK = true;
            }

            if (KPUCRachSkl.DajRachSklDlaPozycjiKPUCRachunki((int)rachunek.nrEwid, (char)rachunek.typUmowy, rachunek.nrUmowy, (DateTime)rachunek.dataRachunku,
                (int)rachunek.nrRachunku).Length == 0)
            {
                DSKP_UC_RACH_SKLADNIKI_Generuj ds = new DSKP_UC_RACH_SKLADNIKI_Generuj();
                // Loads all template rows and the distinct component codes of the contract; the
                // BindingSource below filters the rows per code.
                KPUCPlaceWzor.DajWszystkoNrEwidTypUmowyNrUmowy(ds, umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy);
                KPUCPlaceWzor.DajKodSklNrEwidTypUmowyNrUmowy(ds, umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy);
                BindingSource bs = new BindingSource(ds, "KPUCPlaceWzor");
                // The cost index comes from the contract's cost record valid on the bill date and
                // is 0 when there is no record or no matching index.
                KPKUPiCStKosz kpKosztyUmowy = KPKUPiCStKosz.DajObiektNajstarszyDoDaty(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, (DateTime)rachunek.dataRachunku);
                int indeksKosztow = 0;
                if (kpKosztyUmowy != null)
                {
                    XIndeksKosztow inKosztow = XIndeksKosztow.DajObiekt(kpKosztyUmowy.syZak, kpKosztyUmowy.syStan, kpKosztyUmowy.kontoKosztow, kpKosztyUmowy.syZlec);
                    if (inKosztow != null)
                    {
                        indeksKosztow = inKosztow.indeksK != null ? (int)(inKosztow.indeksK) : 0;
                    }
                }
                foreach (DSKP_UC_RACH_SKLADNIKI_Generuj.KodySkladnikowRow rKodySkladnikow in ds.KodySkladnikow.Rows)
                {
                    try
                    {
                        // Filtering by code and date, then sorting by date descending, leaves the
                        // newest template row valid on the bill date at position 0.
                        bs.Filter = "KodSkladn='" + rKodySkladnikow.KodSkladn + "' AND DataZmiany<='" + ((DateTime)rachunek.dataRachunku).ToShortDateString() + "'";
                        bs.Sort = "DataZmiany desc";
                        DSKP_UC_RACH_SKLADNIKI_Generuj.KPUCPlaceWzorRow rKPUCPlaceWzor = null;
                        if (bs.Count > 0)
                        {
                            rKPUCPlaceWzor = (DSKP_UC_RACH_SKLADNIKI_Generuj.KPUCPlaceWzorRow)((DataRowView)bs[0]).Row;
                        }

                        // A template row that ended before the bill date is not copied.
                        if (rKPUCPlaceWzor != null && !rKPUCPlaceWzor.IsDataWaznNull() && rKPUCPlaceWzor.DataWazn < (DateTime)rachunek.dataRachunku)
                            continue;
                        if (rKPUCPlaceWzor != null && rKPUCPlaceWzor.KodSkladn.StartsWith("S0PPK") && czyNaliczacSkladkePPK == false)
                        {
                            continue;
                        }
                        if (rKPUCPlaceWzor == null)
                            continue;

                        string kodKlucza = GarmeTor.XKPSlowniki.KPOpisKlZal.DajKodKluczaDla12345(rKPUCPlaceWzor.KodSkladn);
                        // Skips components already present with the same template date, so a
                        // partly filled bill gets no duplicates.
                        if (KPUCRachSkl.CzyIstnieje(
                            (int)rachunek.nrEwid, (char)rachunek.typUmowy, (string)rachunek.nrUmowy
                            , (DateTime)rachunek.dataRachunku, (int)(rachunek.nrRachunku)
                            , rKPUCPlaceWzor.DataZmiany, rKPUCPlaceWzor.KodSkladn, ""))
                            continue;
                        // Origin stage "10" marks components copied from the template.
                        // WyliczSkladnikiRachunku removes only stage "20" rows before
                        // recalculating, so these rows are kept.
                        KPUCRachSkl KPUCRachSklNowy = new KPUCRachSkl((int)rachunek.nrEwid, (char)rachunek.typUmowy,
                            (string)rachunek.nrUmowy, (DateTime)rachunek.dataRachunku, (int)rachunek.nrRachunku,
                            rKPUCPlaceWzor.DataZmiany, rKPUCPlaceWzor.KodSkladn, "", kodKlucza,
                            rKPUCPlaceWzor.IsKodSklPodstawyNull() ? null : rKPUCPlaceWzor.KodSklPodstawy, rKPUCPlaceWzor.KwotaBazowa, rKPUCPlaceWzor.ProcPodstawy,
                            rKPUCPlaceWzor.Ilosc, rKPUCPlaceWzor.Wartosc, rKPUCPlaceWzor.NrTabeliProc, rKPUCPlaceWzor.Metoda[0],
                            rKPUCPlaceWzor.IsKodSklProgIloscNull() ? null : rKPUCPlaceWzor.KodSklProgIlosc, rKPUCPlaceWzor.IsDataWaznNull() ? (DateTime?)null : rKPUCPlaceWzor.DataWazn
                            , rKPUCPlaceWzor.Kateg, rKPUCPlaceWzor.Waluta, "10", XOkresy.DajOkresDlaDaty((DateTime)rachunek.dataRachunku, true).okresO, indeksKosztow, upr.Login, DateTime.Now);
                        XSlSkPl cKodSklP = XSlSkPl.DajObiekt(rKPUCPlaceWzor.KodSkladn);
                        // Components with table number 0 are copied without limit checks.
                        if (cKodSklP.nrTablicyKP != 0)
                        {
                            GarmeTor.XKPSlowniki.KPLimityNaglowki KPLimityNaglowkiInfo = GarmeTor.XKPSlowniki.KPLimityNaglowki.DajObiekt(cKodSklP.nrTablicyKP);
                            GarmeTor.XKPSlowniki.KPLimityMc kplMcInfo;
                            // Categorised tables need a limit row for the component's category. A
                            // missing limit row raises an exception, which the catch below
                            // reports; that component is then not written.
                            if ((bool)KPLimityNaglowkiInfo.czyKategorie)
                            {
                                kplMcInfo = GarmeTor.XKPSlowniki.KPLimityMc.DajObiektNajstarszyDoDaty(KPLimityNaglowkiInfo.nrTablicyKP.Value, (DateTime)rachunek.dataRachunku, KPUCRachSklNowy.kateg);
                                if (kplMcInfo == null)
                                {
                                    throw new ApplicationException("Nie odnaleziono tablicy limitów miesięcznych dla daty: " +
                                    ((DateTime)rachunek.dataRachunku).ToShortDateString() + " oraz kategorii: " + KPUCRachSklNowy.kateg);
                                }
                            }
                            else
                            {
                                kplMcInfo = GarmeTor.XKPSlowniki.KPLimityMc.DajObiektNajstarszyDoDatyMinLp(KPLimityNaglowkiInfo.nrTablicyKP.Value, (DateTime)rachunek.dataRachunku);
                                if (kplMcInfo == null)
                                {
                                    throw new ApplicationException("Nie odnaleziono tablicy limitów miesięcznych dla daty: " +
                                    ((DateTime)rachunek.dataRachunku).ToShortDateString());
                                }
                            }
                            decimal kwotaMin = 0;
                            decimal kwotaMax = 0;
                            // Currency limits are multiplied by the number of months covered, at
                            // least 1. For example, a minimum of 100 with ilMcyPowt 3 gives 300,
                            // and ilMcyPowt 0 gives 100.
                            if (cKodSklP.rodzajMiaryEw == 'W')
                            {
                                kwotaMin = (decimal)kplMcInfo.minMc * Math.Max(1, umowa.ilMcyPowt);
                                kwotaMax = (decimal)kplMcInfo.maxMc * Math.Max(1, umowa.ilMcyPowt);
                            }
                            else
                            {
                                kwotaMin = (decimal)kplMcInfo.minMc;
                                kwotaMax = (decimal)kplMcInfo.maxMc;
                            }
                            // A value below the minimum is raised to it; for example, 250 against
                            // a minimum of 300 becomes 300. A value above the maximum is capped
                            // only if the user confirms.
                            if ((decimal)KPUCRachSklNowy.wartosc < kwotaMin && (decimal)KPUCRachSklNowy.wartosc <= kwotaMax)
                            {
                                KPUCRachSklNowy.wartosc = kwotaMin;
                            }
                            else if ((decimal)KPUCRachSklNowy.wartosc > kwotaMax)
                            {
                                if (OknaDialogowe.QuestionSzablon("Wartość maksymalna dla składnika '" + cKodSklP.kodSkl + "' wynosi " + kwotaMax.ToString("F2") + ". Czy skorygować wartość na rachunku?", "Uwaga")
                                    == DialogResult.Yes)
                                    KPUCRachSklNowy.wartosc = kwotaMax;
                            }
                        }
                        KPUCRachSklNowy.Dopisz();
                    }
                    catch (Exception et)
                    {
                        OknaDialogowe.ErrorSzablon("Nieudane dopisanie składnika " + rKodySkladnikow.KodSkladn + "\nPowód: " + et.Message, et);
                    }
                }
                if ((int?)rachunek.typUmowy == 0x32)
                {
                    decimal wartosc;
                    // When the check reports PIT0, SPIT0260 is written with the exemption value,
                    // and an insert failure falls back to an update. Otherwise an existing
                    // SPIT0260 row dated on the bill date is deleted.
                    if (CntrlKPPla.KP_SPR_CzyPIT0((int)rachunek.nrEwid, (char)rachunek.typUmowy, rachunek.nrUmowy, (DateTime)rachunek.dataRachunku, out wartosc))
                    {
                        KPUCRachSkl KPUCRachSklNowy = new KPUCRachSkl((int)rachunek.nrEwid, (char)rachunek.typUmowy, rachunek.nrUmowy, (DateTime)rachunek.dataRachunku, (int)rachunek.nrRachunku, (DateTime)rachunek.dataRachunku
                                    , "SPIT0260", "", "", null, 0, 0, 0, stawkaPodatkuZwolnienie, 0, '\0', null, null, "", "", "10"
                                    , XOkresy.DajOkresDlaDaty((DateTime)rachunek.dataRachunku, true).okresO, indeksKosztow
                                    , upr.Login, DateTime.Now);
                        try
                        {
                            KPUCRachSklNowy.Dopisz();
                        }
                        catch (Exception)
                        {

                            KPUCRachSklNowy.Modyfikuj();
                        }
                    }
                    else
                    {
                        KPUCRachSkl kpucrachsklTemp = KPUCRachSkl.DajObiekt(rachunek.nrEwid
                            , '2', rachunek.nrUmowy
                            , rachunek.dataRachunku, rachunek.nrRachunku, (DateTime)rachunek.dataRachunku
                            , "SPIT0260", "");
                        if (kpucrachsklTemp != null)
                        {
                            //musi być tak na czas jak ten stary kod w BD wyciągnie operatora
                            kpucrachsklTemp.oper = upr.Login;
                            kpucrachsklTemp.dataCzas = DateTime.Now;
                            kpucrachsklTemp.Usun();
                        }
                    }
                }


            }
        }

        /// <summary>
        /// Clears and reloads the bill's components into the grid table and returns the same
        /// DataSet.
        /// </summary>
        internal DSKPZATR_UC_UMOWA_Rachunki_Skladniki GetDataSkladnikiRachunku(DSKPZATR_UC_UMOWA_Rachunki_Skladniki ds, KPUCRachunki rachunek)
        {
            ds.KPUCRachSkl.Clear();
            KPUCRachSkl.DajWszystkoSkladnikiRachunku(ds, rachunek.nrEwid, rachunek.typUmowy, rachunek.nrUmowy, rachunek.nrRachunku);
            return ds;
        }

        /// <summary>
        /// Recalculates a bill in several steps. Stage "20" rows are dropped and the rest are run
        /// through the payroll calculator. The results are shown in ds.KpWyplatySkladniki, and the
        /// stored bill components are synchronised with them: inserted, updated or deleted. It
        /// relies on ds.KPUCRachSkl holding the bill's current components, as filled by
        /// GetDataSkladnikiRachunku. It returns false if any write failed; the remaining writes
        /// still run.
        /// </summary>
        internal bool WyliczSkladnikiRachunku(KPUCRachunki rachunek, KPKUPiC umowa,
            DSKPZATR_UC_UMOWA_Rachunki_Skladniki ds, DateTime dataZmiany)
        {
            ds.KpWyplatySkladniki.Clear();
            bool powodzenie = true;
            DataTable obSkl = KPUCRachSkl.DajWszystkoSkladnikiRachunkuDoWyliczen(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy
                                , rachunek.nrRachunku, 0, rachunek.dataRachunku.Value.Year, rachunek.dataRachunku.Value.Month);

            // Walks backwards because removing a row shifts the later indexes; a forward loop
            // would skip the row after each removal.
            for (int i = obSkl.Rows.Count - 1; i >= 0; i--)
            {
                DataRow row = obSkl.Rows[i];
                KPUCRachSkl KPUCRachSkl = KPUCRachSkl.DataRow2KPUCRachSkl(row);
                if (KPUCRachSkl.pochodzenieEtap == "20")
                {
                    KPUCRachSkl.Usun();
                    obSkl.Rows.Remove(row);
                }
            }

            // For rows with a currency, the balance and list values are set to WartoscLP at rate 1
            // before calculation.
            for (int i = 0; i < obSkl.Rows.Count; i++)
            {
                if (obSkl.Rows[i]["SyWaluty"] != System.DBNull.Value && obSkl.Rows[i]["SyWaluty"].ToString().Length > 0)
                {
                    obSkl.Rows[i]["WartoscBilansowa"] = obSkl.Rows[i]["WartoscLP"];
                    obSkl.Rows[i]["KursDoWalutyBilansowej"] = (Decimal)1;
                    obSkl.Rows[i]["WartoscWalutyLP"] = obSkl.Rows[i]["WartoscLP"];
                    obSkl.Rows[i]["KursDoWalutyLP"] = (Decimal)1;
                }
            }

            CntrlListaPlac cListaP = new CntrlListaPlac(upr);
            DataTable ROBPotracenia = cListaP.ROBPotracenia();
            // The calculator works on obSkl in place and adds calculated rows with origin stage
            // "20".
            cListaP.KPOblicz_Proc('C', XOkresy.DajOkresDlaDaty(rachunek.dataRachunku.Value, true).okresO, rachunek.dataRachunku.Value.Year,
                rachunek.dataRachunku.Value.Month, 1, umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, (DateTime)rachunek.dataRachunku, 0, "20", ROBPotracenia, obSkl);
            foreach (DataRow r in obSkl.Rows)
            {
                // Copies a result row if it has a nonzero value or comes from an earlier stage. A
                // zero row from stage 20 is dropped, while a zero row from stage 10 is kept.
                if (decimal.Parse(r["WartoscLP"].ToString()) != 0 || int.Parse(r["PochodzenieEtap"].ToString()) < 20)
                {
                    DSKPZATR_UC_UMOWA_Rachunki_Skladniki.KpWyplatySkladnikiRow w = ds.KpWyplatySkladniki.NewKpWyplatySkladnikiRow();
                    w.OkresO = short.Parse(r["OkresO"].ToString());
                    w.RejestrLP = r["RejestrLP"].ToString();
                    w.RokObrach = short.Parse(r["RokObrach"].ToString());
                    w.McObrach = short.Parse(r["McObrach"].ToString());
                    w.NrListy = short.Parse(r["NrListy"].ToString());
                    w.IdPozycjiLP = int.Parse(r["IdPozycjiLP"].ToString());
                    w.NrEwid = int.Parse(r["NrEwid"].ToString());
                    w.NrUmowyWyplaty = r["NrUmowyWyplaty"].ToString();
                    w.TypUmowy = r["TypUmowy"].ToString();
                    w.NrUmowy = r["NrUmowy"].ToString();
                    w.PodstDodat = r["PodstDodat"].ToString();
                    w.KodSkPl = r["KodSkPl"].ToString();
                    w.OpisPzycji = r["OpisPzycji"].ToString();
                    w.WartoscLP = decimal.Parse(r["WartoscLP"].ToString());
                    if (!r.IsNull("NrAbsencji"))
                        w.NrAbsencji = int.Parse(r["NrAbsencji"].ToString());
                    if (!r.IsNull("NrZasilku"))
                        w.NrZasilku = int.Parse(r["NrZasilku"].ToString());
                    if (!r.IsNull("OkresAbsOd"))
                        w.OkresAbsOd = DateTime.Parse(r["OkresAbsOd"].ToString());
                    if (!r.IsNull("OkresAbsDo"))
                        w.OkresAbsDo = DateTime.Parse(r["OkresAbsDo"].ToString());
                    w.RokNalezny = short.Parse(r["RokNalezny"].ToString());
                    w.McNalezny = short.Parse(r["McNalezny"].ToString());
                    w.KwartalNalezny = short.Parse(r["KwartalNalezny"].ToString());
                    w.SyWaluty = r["SyWaluty"].ToString();
                    w.KursDoWalutyBilansowej = decimal.Parse(r["KursDoWalutyBilansowej"].ToString());
                    w.WartoscBilansowa = decimal.Parse(r["WartoscBilansowa"].ToString());
                    w.KursDoWalutyLP = decimal.Parse(r["KursDoWalutyLP"].ToString());
                    w.WartoscWalutyLP = decimal.Parse(r["WartoscWalutyLP"].ToString());
                    w.SymbDokPlac = r["SymbDokPlac"].ToString();
                    w.NrDokumZrodlo = r["NrDokumZrodlo"].ToString();
                    w.PochodzenieEtap = r["PochodzenieEtap"].ToString();
                    w.KolejnoscObliczania = short.Parse(r["KolejnoscObliczania"].ToString());
                    w.KolejnoscPotracania = short.Parse(r["KolejnoscPotracania"].ToString());
                    w.IloscDniPracy = short.Parse(r["IloscDniPracy"].ToString());
                    w.DniRobAbsencji = decimal.Parse(r["DniRobAbsencji"].ToString());
                    w.GodzRobAbsencji = decimal.Parse(r["GodzRobAbsencji"].ToString());
                    w.IndeksK = int.Parse(r["IndeksK"].ToString());
                    w.Oper = r["Oper"].ToString();
                    w.DataCzas = DateTime.Parse(r["DataCzas"].ToString());
                    ds.KpWyplatySkladniki.Rows.Add(w);
                }
            }
            //skladniki calkowite
            foreach (DSKPZATR_UC_UMOWA_Rachunki_Skladniki.KpWyplatySkladnikiRow rKpWplSkladnikiSklad in ds.KpWyplatySkladniki.Rows)
            {
                // Matches each result to a stored component by key and code; the bill number is
                // converted to short for the lookup.
                DSKPZATR_UC_UMOWA_Rachunki_Skladniki.KPUCRachSklRow rKPUCRachSklRow = ds.KPUCRachSkl.FindByNrEwidTypUmowyNrUmowyDataRachunkuNrRachunkuKodSkladn(umowa.nrEwid
                                    , umowa.typUmowy.ToString(), umowa.nrUmowy, rachunek.dataRachunku.Value, short.Parse(rachunek.nrRachunku.Value.ToString())
                                    , rKpWplSkladnikiSklad.KodSkPl);
                if (rKPUCRachSklRow == null)
                {
                    KPUCRachSkl KPUCRachSklnowy = new KPUCRachSkl((int)rachunek.nrEwid
                        , (char)rachunek.typUmowy, rachunek.nrUmowy, (DateTime)rachunek.dataRachunku
                        , (int)rachunek.nrRachunku, dataZmiany, rKpWplSkladnikiSklad.KodSkPl, "", ""
                        , null, 0, 0, 0, rKpWplSkladnikiSklad.WartoscLP, 0, '\0', null, null
                        , rKpWplSkladnikiSklad.OpisPzycji.Length > 7 ? rKpWplSkladnikiSklad.OpisPzycji.Substring(0, 7) : rKpWplSkladnikiSklad.OpisPzycji
                        , rKpWplSkladnikiSklad.SyWaluty, rKpWplSkladnikiSklad.PochodzenieEtap
                        , XOkresy.DajOkresDlaDaty(rachunek.dataRachunku.Value, true).okresO, rKpWplSkladnikiSklad.IndeksK
                        , upr.Login, DateTime.Now);
                    try
                    {
                        KPUCRachSklnowy.Dopisz();
                    }
                    catch
                    {
                        powodzenie = false;
                    }
                }
                else
                {
                    // An existing component gets only its value and origin stage refreshed; all
                    // other fields stay as stored.
                    KPUCRachSkl KPUCRachSklTemp = KPUCRachSkl.DajObiekt(rKPUCRachSklRow.NrEwid, rKPUCRachSklRow.TypUmowy[0], rKPUCRachSklRow.NrUmowy, rKPUCRachSklRow.NrRachunku, rKPUCRachSklRow.KodSkladn);
                    KPUCRachSklTemp.wartosc = rKpWplSkladnikiSklad.WartoscLP;
                    KPUCRachSklTemp.pochodzenieEtap = rKpWplSkladnikiSklad.PochodzenieEtap;
                    try
                    {
                        KPUCRachSklTemp.Modyfikuj();
                    }
                    catch
                    {
                        powodzenie = false;
                    }
                }
            }
            //sprawdzenie czy są jakies składniki do usunięcia
            foreach (DSKPZATR_UC_UMOWA_Rachunki_Skladniki.KPUCRachSklRow rKPUCRachSklRow in ds.KPUCRachSkl.Rows)
            {
                DSKPZATR_UC_UMOWA_Rachunki_Skladniki.KpWyplatySkladnikiRow rKpWplSkladnikiSklad = null;
                foreach (DSKPZATR_UC_UMOWA_Rachunki_Skladniki.KpWyplatySkladnikiRow rKpWplSkladnikiTemp in ds.KpWyplatySkladniki.Rows)
                {
                    if (rKpWplSkladnikiTemp.KodSkPl == rKPUCRachSklRow.KodSkladn)
                    {
                        rKpWplSkladnikiSklad = rKpWplSkladnikiTemp;
                    }
                }
                if (rKpWplSkladnikiSklad == null)
                {
                    KPUCRachSkl KPUCRachSkl = KPUCRachSkl.DajObiekt(rKPUCRachSklRow.NrEwid, rKPUCRachSklRow.TypUmowy[0], 
                        rKPUCRachSklRow.NrUmowy, rKPUCRachSklRow.NrRachunku, rKPUCRachSklRow.KodSkladn);
                    try
                    {
                        KPUCRachSkl.Usun();
                    }
                    catch
                    {
                        powodzenie = false;
                    }
                }
            }
            return powodzenie;
        }

        /// <summary>
        /// Puts a bill on a payroll list in one transaction. It adds the person to the list,
        /// transfers the bill components with the cost index of the given cost record, marks the
        /// bill as paid and refreshes the person's list register. Any error, including a cost
        /// record without an index, rolls everything back and is rethrown.
        /// </summary>
        public void DoListy(KPWyplatyRejestr listaPlac, KPUCRachunki rachunek, KPKUPiCStKosz kosz)
        {
            Infra.Bazy.DostepBd dbaza = upr.DajDostepBd();
            dbaza.OtworzPolaczenie();
            dbaza.OtworzTransakcje();
            try
            {

                CntrlListaPlac CntrlListaPlac = new CntrlListaPlac(upr);
                CntrlListaPlac.KPWyplaty_Osoby_Dopisz('C', XOkresy.DajOkresDlaDaty(rachunek.dataRachunku.Value, true).okresO,
                    rachunek.dataRachunku.Value.Year, rachunek.dataRachunku.Value.Month,
                            (int)listaPlac.nrListy, (int)rachunek.nrEwid, (char)rachunek.typUmowy, rachunek.nrUmowy, 'D', "21");
                CntrlListaPlac.KPLPEtap10_RachSkl('C', XOkresy.DajOkresDlaDaty(rachunek.dataRachunku.Value, true).okresO
                    , rachunek.dataRachunku.Value.Year, rachunek.dataRachunku.Value.Month,
                            (int)listaPlac.nrListy, (int)rachunek.nrEwid, (char)rachunek.typUmowy,
                            rachunek.nrUmowy, 'D', XIndeksKosztow.DajObiekt(kosz.syZak, kosz.syStan, kosz.kontoKosztow, kosz.syZlec).indeksK.Value, rachunek);
                // The bill key is unchanged, so the current number and date are passed as the old
                // key.
                rachunek.wskWyplaty = true;
                rachunek.Modyfikuj((int)rachunek.nrRachunku, (DateTime)rachunek.dataRachunku);
                CntrlListaPlac.KPLPRejestr_Osoba('C', new Typy.RokMiesiac((DateTime)rachunek.dataRachunku), (int)listaPlac.nrListy, (int)rachunek.nrEwid, rachunek.nrUmowy);
                dbaza.ZamknijTransakcje(true);
                dbaza.ZamknijPolaczenie();
            }
            catch (Exception et)
            {
                dbaza.ZamknijTransakcje(false);
                dbaza.ZamknijPolaczenie();
                throw et;
            }
        }

        /// <summary>
        /// Takes a bill off payroll lists in one transaction and then refreshes the person's
        /// register on each affected list. The list numbers are read before the list components are
        /// deleted, because afterwards the bill's lists can no longer be found.
        /// </summary>
        public void ZListy(KPUCRachunki rachunek)
        {
            Infra.Bazy.DostepBd dbaza = upr.DajDostepBd();
            dbaza.OtworzPolaczenie();
            dbaza.OtworzTransakcje();
            try
            {
                int[] obList = KPWyplatySkladniki.DajListyPlacDlaRachunku(rachunek);
                KPWyplatySkladniki.UsunObiektyDlaRachunku(rachunek);
                // Clears the paid flag set by DoListy; the key stays unchanged.
                rachunek.wskWyplaty = false;
                rachunek.Modyfikuj((int)rachunek.nrRachunku, (DateTime)rachunek.dataRachunku);
                CntrlListaPlac CntrlListaPlac = new CntrlListaPlac(upr);
                foreach (int nrListy in obList)
                {
                    CntrlListaPlac.KPLPRejestr_Osoba('C', new Typy.RokMiesiac((DateTime)rachunek.dataRachunku), nrListy, (int)rachunek.nrEwid, rachunek.nrUmowy);
                }
                dbaza.ZamknijTransakcje(true);
                dbaza.ZamknijPolaczenie();
            }
            catch (Exception et)
            {
                dbaza.ZamknijTransakcje(false);
                dbaza.ZamknijPolaczenie();
                throw et;
            }
        }
    }
}
