/*
 * Runs stage 21 of a payroll list. It checks that the list is open and has not gone past this
 * stage, makes sure exchange rates exist for foreign-currency components, and then computes each
 * person in a separate database transaction. KPLPEtap21 calls KPLP_PobierzKursyWalut first and
 * uses its result as the rate date passed to KPLPOblicz_NrEwid. A person counts as done once a
 * component with code X1N exists, which lets a partly computed list be resumed. After the loop it
 * updates the register's stage, can generate annual settlement amounts and may start the PPK step.
 * SzukajXIndeksK, Daj_SklWe_ZUS and KPWyplaty_Osoby_Dopisz stand alone here: they find a cost
 * index, find ZUS contribution codes and amounts, and insert or update a person's row on the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infra.Formy;
using Infra.KP;
using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki;

using Infra;
using Infra.Bezpieczenstwo;
using System.Windows.Forms;
using System.Data;
using Infra.Core;
using Infra.KP.ListaPlac;
using Infra.PA.Slowniki;
using Infra.GarmeTor;
using Infra.KP.ListaPlac.Generowanie;
using Infra.GarmeTor.DaneFirmy;

using Infra.GarmeTor.XKP;
using Infra.PA.Dziedzinowa;
using XKPSlowniki = Infra.GarmeTor.XKPSlowniki;

namespace Infra.KP.ListaPlac
{
    public partial class CntrlListaPlac
    {
        /// <summary>
        /// The list key is register, period, year, month and list number. raporter may be null, and
        /// oknoRodzica owns the dialogs shown while rates are chosen.
        /// </summary>
        public void KPLPEtap21(char pRejestr, int pOkres, int pRok, int pMiesiac, int pNrListy, Infra.Standardy.IRaportPostepu raporter, IWin32Window oknoRodzica)
        {
            // The register row is read once and reused later for the payout date and the template.
            // A closing date means the list can no longer be recomputed.
            KPWyplatyRejestr kpWR = KPWyplatyRejestr.DajObiekt(pOkres, pRejestr, pRok, pMiesiac, pNrListy);
            if (kpWR.dataZamkniecia.HasValue)
            {
                Infra.Standardy.OknaDialogowe.ErrorSzablon("Lista zamknieta");
                return;
            }

            // The highest stage comes from the persons' rows, and from the components only when
            // the persons give none. It arrives as text and is parsed below.
            string etap = KPWyplatyOsoby.DajMaksymalnyEtapDlaRejestru(pOkres, pRejestr, new Infra.Typy.RokMiesiac(pRok, pMiesiac), pNrListy);
            if (etap==null || etap.Length == 0)
                etap = KPWyplatySkladniki.DajMaksymalnyEtapDlaRejestru(pOkres, pRejestr, new Infra.Typy.RokMiesiac(pRok, pMiesiac), pNrListy);
            try
            {
                // An empty or non-numeric stage makes Convert.ToInt32 throw, and the catch treats
                // it as stage 0 so processing goes on. Only stages above 21 stop here, so a rerun
                // of stage 21 itself is checked further down.
                if (Convert.ToInt32(etap) > 21)
                {
                    Infra.Standardy.OknaDialogowe.ErrorSzablon("Wykonano już dalsze etapy przetwarzania dla listy płac");
                    return;
                }
            }
            catch
            {
                etap = "0";
            }
            // Existing transfer rows mean later stages already ran, even when the stage number
            // does not show it.
            if (KPWyplatyPrzelewy.CzyIstnieje(pOkres, pRejestr, pRok, pMiesiac, pNrListy))
            {
                Infra.Standardy.OknaDialogowe.ErrorSzablon("Wykonano już dalsze etapy przetwarzania dla listy płac");
                return;
            }

            // The result has three meanings. DateTime.MinValue means no date was accepted or a
            // rate was missing, so the stage stops. Null means no foreign currency needs a rate,
            // so the payout date is used. Any other value is passed on as the rate date.
            Nullable<DateTime> dataKursow = this.KPLP_PobierzKursyWalut(pRejestr, pOkres, pRok, pMiesiac, pNrListy, oknoRodzica);
            if (dataKursow == DateTime.MinValue)
                return;
            if (dataKursow == null)
                dataKursow = kpWR.dataWyplaty.Value;

            //--- test co wykonwano dotychczas ---
            DataSet ds = new DataSet();
            // Both tables are loaded into the same DataSet. Only the KPWyplatyOsoby table is read
            // below, as the list of persons.
            ds = KPWyplatyOsoby.DajRejestrOkresRokMiesNrListy(pRejestr, pOkres, pRok, pMiesiac, pNrListy, ds);
            ds = KPWyplatySkladniki.DajRejestrOkresRokMiesNrListy(pOkres, pRejestr, pRok, pMiesiac, pNrListy, ds);
            // These flags tell whether any component on the list has stage 20 or stage 21 as its
            // origin.
            bool bPochodzenieOk = KPWyplatySkladniki.CzyIstniejePochodzenieEtapDlaListy(pOkres, pRejestr, new Infra.Typy.RokMiesiac(pRok, pMiesiac), pNrListy, "20");
            bool bObliczonePotracenia = KPWyplatySkladniki.CzyIstniejePochodzenieEtapDlaListy(pOkres, pRejestr, new Infra.Typy.RokMiesiac(pRok, pMiesiac), pNrListy, "21");
            bool bPrzetworzoneWszystkie = true;
            // The loop stops at the first person without an X1N component, so the flag ends true
            // only if every person has one. An empty list also leaves it true.
            for (int idx = 0; idx < ds.Tables["KPWyplatyOsoby"].Rows.Count && bPrzetworzoneWszystkie; idx++)
            {
                KPWyplatyOsoby kpWO = KPWyplatyOsoby.DataRow2KPWyplatyOsoby(ds.Tables["KPWyplatyOsoby"].Rows[idx]);
                bPrzetworzoneWszystkie = KPWyplatySkladniki.CzyIstnieje(pOkres,pRejestr, pRok, pMiesiac, pNrListy, kpWO.nrEwid.Value, kpWO.nrUmowyWyplaty, "X1N");

            }
            // Example: every person has X1N and stage 21 components exist, so the list counts as
            // complete and the stage must be undone before repeating.
            if (bPrzetworzoneWszystkie && (bObliczonePotracenia | bPochodzenieOk) )
            {
                Infra.Standardy.OknaDialogowe.ErrorSzablon("Obliczenia byłu już wykonane. Aby powtórzyć cofnij etap obliczeń");
                return;
            }
            // Because | binds tighter than &&, this reads as "not all processed and (stage 20 or
            // stage 21 origin present)". OK goes on and computes only the persons still missing
            // X1N, and Cancel ends the stage.
            if (!bPrzetworzoneWszystkie && bPochodzenieOk | bObliczonePotracenia)
            {

                if (MessageBox.Show("Obliczenia wykonane częściowo. Możesz kontynuować przeliczenia dla kolejnych osób - wybierz 'OK' aby przeliczyć całą listę " +
                "lub wybierz 'Anuluj' i cofnij etap obliczeń", "Zdecyduj:", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    return;
                }
            }

            // The progress total is the number of persons. One step is reported for each person,
            // including those skipped as already computed.
            if (raporter != null)
                raporter.RaportPoczatekPracy(ds.Tables["KPWyplatyOsoby"].Rows.Count);

            // Log entries use code 0 for start and end, and code 99 for a person whose computation
            // failed.
            KPLPRaport_Zapisz(pRejestr, pRok, pMiesiac, pNrListy, 0, "Start obliczeń");


            List<int> lstOsobyRozliczRoczne = new List<int>();
            bool bDopisacRR = false;
            // Each person is checked for annual settlement amounts still to be collected or paid.
            // The Exists test keeps a person listed at most once even when they appear on several
            // rows.
            for (int idx = 0; idx < ds.Tables["KPWyplatyOsoby"].Rows.Count; idx++)
            {
                KPWyplatyOsoby kpWO = KPWyplatyOsoby.DataRow2KPWyplatyOsoby(ds.Tables["KPWyplatyOsoby"].Rows[idx]);
                if (KPLP_Sprawdz_RR(pOkres, pRejestr, pRok, pMiesiac, pNrListy, kpWO.nrEwid.Value) && !lstOsobyRozliczRoczne.Exists(new Predicate<Int32>(nr => { return nr == kpWO.nrEwid.Value; })))
                {
                    lstOsobyRozliczRoczne.Add(kpWO.nrEwid.Value);
                }
            }
            // The question is asked once for the whole list. The answer decides whether settlement
            // amounts are generated after all persons are computed.
            if (lstOsobyRozliczRoczne.Count > 0)
            {
               bDopisacRR= MessageBox.Show("Występują kwoty rocznego rozliczenia podatku pozostałe do pobrania lub wypłaty. Czy chcesz je uwzględnić w tej liście płac?", "Zdecyduj:", MessageBoxButtons.YesNo) == DialogResult.Yes;
            }
          
            // Any open connection is closed before the loop, which opens its own for each person.
            // A failure while closing is ignored.
            try
            {
                upr.DajDostepBd().ZamknijPolaczenie();
            }
            catch
            {
            }
            // This flag is passed by reference to every person's computation, so a change made for
            // one person is seen by the next.
            bool bZmianaRodzajuPrzelewId = true;
            for (int idx = 0; idx < ds.Tables["KPWyplatyOsoby"].Rows.Count; idx++)
            {
                KPWyplatyOsoby kpWO = KPWyplatyOsoby.DataRow2KPWyplatyOsoby(ds.Tables["KPWyplatyOsoby"].Rows[idx]);
                // Persons who already have X1N are skipped. This is how a partly computed list is
                // continued without redoing finished persons.
                if (!KPWyplatySkladniki.CzyIstnieje(pOkres, pRejestr, pRok, pMiesiac, pNrListy, kpWO.nrEwid.Value, kpWO.nrUmowyWyplaty, "X1N"))
                {
                    try
                    {
                        // Each person gets their own connection and transaction. Success commits
                        // only that person's rows. An exception rolls them back, logs the message
                        // under the person's number and moves on to the next person instead of
                        // stopping the list.
                        upr.DajDostepBd().OtworzPolaczenie();
                        upr.DajDostepBd().OtworzTransakcje();
                        KPLPOblicz_NrEwid(pOkres, pRejestr, pRok, pMiesiac, pNrListy, kpWO.nrEwid.Value, kpWO.typUmowy.Value, kpWO.nrUmowyWyplaty, "21", dataKursow, kpWO.podsDodat.Value, ref bZmianaRodzajuPrzelewId);
                        upr.DajDostepBd().ZamknijTransakcje(true);
                        upr.DajDostepBd().ZamknijPolaczenie();
                    }
                    catch (Exception ex)
                    {
                        upr.DajDostepBd().ZamknijTransakcje(false);
                        upr.DajDostepBd().ZamknijPolaczenie();
                        KPLPRaport_Zapisz(pRejestr, pRok, pMiesiac, pNrListy, 99, "Błąd obl. " + ex.Message, kpWO.nrEwid.Value, 0);

                    }
                }
                if (raporter != null)
                    raporter.RaportPostep(1);
            }
            // The register's stage is updated after the loop even when some persons failed.
            KPWyplatyRejestr.AktualizujEtapRejestru(pOkres, pRejestr, new Infra.Typy.RokMiesiac(pRok, pMiesiac), pNrListy);
            // generowanie brakujących kwot rr
            if (bDopisacRR)
            {
                foreach (int nrEwid in lstOsobyRozliczRoczne)
                {
                    // Settlement amounts are generated with stage "21" for each person collected
                    // above, outside the per-person transactions.
                    KPLPGeneruj_RR(pOkres, pRejestr, pRok, pMiesiac, pNrListy, "21", nrEwid);
                }
            }
          
            // The connection is closed again after settlement generation, before progress is
            // finished and the user is told.
            upr.DajDostepBd().ZamknijPolaczenie();
            if (raporter != null)
                raporter.RaportKoniecPracy();
            KPLPRaport_Zapisz(pRejestr, pRok, pMiesiac, pNrListy, 0, "Koniec obliczeń");
            Infra.Standardy.OknaDialogowe.AsteriskSzablon("Obliczenia zakończone.");
            // For a list made from a template whose jakZSS_typU and jakZSA both equal 49,
            // KPLPEtap32_PPK runs right after for the same year and month, with 0 as its first
            // argument.
            if (kpWR.wzorzec != "")
            {
                KPWyplatyWzorce wzorzec = KPWyplatyWzorce.DajObiekt(kpWR.wzorzec);
                if (wzorzec.jakZSS_typU == 49 && wzorzec.jakZSA == 49)
                {
                    this.KPLPEtap32_PPK(0, pRok, pMiesiac);
                }
            }
        }
        /// <summary>
        /// Returns the cost index for the contract's cost record valid on the last day of the
        /// settlement month. It returns 0 when there is no such record or the index lookup fails.
        /// </summary>
        private int SzukajXIndeksK(int pRokObrach, int pMcObrach, int pNrEwid,char pTypUmowy,string pNrUmowyWyplaty)
        {
            int indksKosztow = 0;
            // The last day of the month is found as first of the month, plus one month, minus one
            // day. For month 2 of a non-leap year that gives day 28. For month 12, AddMonths moves
            // into the next year before the day is taken off, giving day 31 of month 12.
            DateTime date1 = new DateTime(pRokObrach, pMcObrach, 1);
            date1 = date1.AddMonths(1);
            DateTime date2 = date1.AddDays(-1);
            KPKUPiCStKosz kpKUKost = KPKUPiCStKosz.DajObiektNajstarszyDoDaty(new Infra.GarmeTor.XKP.StrukturyDanychKP.UmowaIdentyfikator(pNrEwid,pTypUmowy,pNrUmowyWyplaty),date2);
            if (kpKUKost != null)
            {
                try
                {
                    // Any exception here, such as a missing index object or an index without a
                    // value, gives 0 instead.
                    indksKosztow = XIndeksKosztow.DajObiekt(kpKUKost.syZak, kpKUKost.syStan, kpKUKost.kontoKosztow, kpKUKost.syZlec).indeksK.Value;
                }
                catch
                {
                    indksKosztow = 0;
                }
            }
            return indksKosztow;
        }
        /// <summary>
        /// Finds the ZUS contribution codes for an insurance title code and component type valid on
        /// pDataOblicz, and the minMc amounts from the monthly limit tables tied to those codes.
        /// All outputs are set to null or 0 first, so every path leaves them assigned.
        /// </summary>
        private void Daj_SklWe_ZUS(string pKodUbZUS, string pTypSkl, bool pObowPlatnik, bool pObowUbezp, DateTime pDataOblicz, out string pRetSklPlat, out string pRetSklUb, out string pRetSklDni,
            out decimal pRetProcPlat, out decimal pRetProcUbezp)
        {
            pRetProcPlat = 0;
            pRetProcUbezp = 0;
            pRetSklPlat = null;
            pRetSklUb = null;
            pRetSklDni = null;

            KPSlTytUZUSDef kpZUSTryt = KPSlTytUZUSDef.DajObiektDoDaty(pKodUbZUS, pTypSkl, pDataOblicz);
            if (kpZUSTryt != null)
            {
                // The payer code is filled only when the payer is obliged, and the insured code
                // only when the insured is. The days code is filled when either is. Without a
                // definition the method returns with every output still null or 0.
                if (pObowPlatnik)
                {
                    pRetSklPlat = kpZUSTryt.kodProcSklPlatnik;
                }
                if (pObowUbezp)
                {
                    pRetSklUb = kpZUSTryt.kodProcSklUbezp;

                }
                if (pObowUbezp || pObowPlatnik)
                {
                    pRetSklDni = kpZUSTryt.kodDniUbezp;
                }


            }
            else
            {
                return;
            }
            // Each amount comes from the limit table whose number the code's dictionary row holds.
            // A table number of 0 or less, or any lookup error, leaves the amount at 0.
            if (pObowPlatnik)
            {
                try
                {
                    int iNrTabMcWe = XSlSkPl.DajObiekt(pRetSklPlat).nrTablicyKP;

                    if (iNrTabMcWe > 0) pRetProcPlat = XKPSlowniki.KPLimityMc.DajObiekt(iNrTabMcWe, pDataOblicz).minMc;
                }
                catch
                {
                }
            }
            if (pObowUbezp)
            {
                try
                {
                    int iNrTabMcWe = XSlSkPl.DajObiekt(pRetSklUb).nrTablicyKP;
                    if (iNrTabMcWe > 0) pRetProcUbezp = XKPSlowniki.KPLimityMc.DajObiekt(iNrTabMcWe, pDataOblicz).minMc;

                }
                catch
                {
                }

            }
        }

        /// <summary>
        /// Inserts or updates one person's row on the list. Place of payment, plant, cell and
        /// structure position come from the person's record valid on the last day of the settlement
        /// month.
        /// </summary>
        public void KPWyplaty_Osoby_Dopisz(char pRejestr, int pOkres, int pRok, int pMiesiac, int pNrListy, int pNrEwid, char pTypUmowy, string pNrUmowy, char pPodstDodat, string pEtap)
        {
            Int32 nrEwid = pNrEwid;
            char? typUmowy = pTypUmowy;
            string nrUmowy = pNrUmowy;
            DateTime dat = new DateTime(pRok, pMiesiac, 1);
            dat = dat.AddMonths(1);
            DateTime dataUproszczona = dat.AddDays(-1);
            // The fields below are read from kpK directly, so a record must exist on or before
            // that date.
            KPKHP kpK = KPKHP.DajObiektOstatniPrzedDataTylkoUA(nrEwid, typUmowy.Value, nrUmowy, dataUproszczona);
            XSODef kpX = null;
            int indexXS = 0;
            int iModelStanowisk = 0;
            // The "FENLANIX" system parameter selects the structure model. A negative result leaves
            // model and node position at 0.
            const string syszparDlaKwot = "FENLANIX"; // parametr systemowy z jaki kkodem do którego modelu stanowsik wczytać stanowisko lp  komorki i zalkazdu
            int iModelModulu = new GarmeTor.CntrlXSOUser(this.upr).DajPodstawowyModelModulu(pOkres, syszparDlaKwot);
            if (iModelModulu >= 0)
            {
                iModelStanowisk = iModelModulu;
                GarmeTor.CntrlXSODef cntrlXSODef = new GarmeTor.CntrlXSODef(upr);
                // Address codes are built from position, cell and plant, prefixed XSS, XSK or XSZ
                // and added only when not empty. The structure node holding those values is then
                // looked up in the model.
                List<string> oKodyLS = new List<string>();

                if(!string.IsNullOrEmpty(kpK.stanowPr))
                    oKodyLS.Add("XSS" + kpK.stanowPr);
                if (!string.IsNullOrEmpty(kpK.komorka))
                    oKodyLS.Add("XSK" + kpK.komorka);
                if(!string.IsNullOrEmpty(kpK.zaklad))
                    oKodyLS.Add("XSZ" + kpK.zaklad);


                kpX = cntrlXSODef.DajWezelZawierajacyWartosciWAdresie(iModelModulu, oKodyLS.ToArray());
                if (kpX != null)
                {
                    // When no node matches, the model number is still stored and the position
                    // index stays 0.
                    indexXS = kpX.lpPoz.Value;
                }
            }


            // The row records the current user's login and today's date. The stage is stored as
            // passed in pEtap.
            KPWyplatyOsoby nowa = new KPWyplatyOsoby(pOkres, pRejestr, pRok, pMiesiac, pNrListy, pNrEwid, pNrUmowy, pTypUmowy, pPodstDodat,
                 kpK.miejsceWypl, kpK.zaklad, kpK.komorka, iModelStanowisk, indexXS, pEtap,
                kpK.nzMiejsceWypl, XKOP.DajStringNazwiskoImiona("XKP", pNrEwid), this.upr.Login, DateTime.Now.Date);
            // A row with the same key, including contract number and type, is updated. Otherwise a
            // new row is added.
            if (KPWyplatyOsoby.CzyIstnieje(pOkres, pRejestr, pRok, pMiesiac, pNrListy, pNrEwid, pNrUmowy, pTypUmowy))
            {
                nowa.Modyfikuj();
            }
            else
            {
                nowa.Dopisz();
            }
        }
        /// <summary>
        /// Decides whether the list needs exchange rates and, if so, stores them per currency. It
        /// returns null when no rate is needed and DateTime.MinValue when no date was accepted or a
        /// rate was not found. Otherwise it returns DateTime.Now, including when every rate was
        /// already stored.
        /// </summary>
        public DateTime? KPLP_PobierzKursyWalut(char pRejestr, int pOkres, int pRok, int pMiesiac, int pNrListy, IWin32Window oknoRodzica)
        {
            DataSet dsKursBank = new DataSet();
            // Only the first row of bank rate tables of kind '2' is used. Without any such row the
            // loop below never runs and the method returns null.
            dsKursBank = XTabKursowBanki.DajWszystkoRodzTab(dsKursBank, '2');
            XTabKursowBanki xDefKurs = null;
            if (dsKursBank != null && dsKursBank.Tables.Count > 0 && dsKursBank.Tables[0].Rows.Count > 0)
            {
                xDefKurs = XTabKursowBanki.DataRow2XTabKursowBanki(dsKursBank.Tables[0].Rows[0]);
            }
            bool bKursZaDecyzja = xDefKurs != null;
            string syWalBil = Infra.GarmeTor.DaneFirmy.CntrlDaneFirmy.DajDomyslneXFirmaCechy().syWaluty;
            DataSet dsKPWyplSkl = new DataSet();
            dsKPWyplSkl = KPWyplatySkladniki.DajRejestrOkresRokMiesNrListy(pOkres, pRejestr, pRok, pMiesiac, pNrListy, dsKPWyplSkl);
            bool bPotrzebaKursow = false;
            for (int idx = 0; idx < dsKPWyplSkl.Tables["KPWyplatySkladniki"].Rows.Count && bKursZaDecyzja; idx++)
            {
                KPWyplatySkladniki kpWSkl = KPWyplatySkladniki.DataRow2KPWyplatySkladniki(dsKPWyplSkl.Tables["KPWyplatySkladniki"].Rows[idx]);
                // A component needs a rate only when its currency is set and differs from the
                // company's balance currency. For each such component a stored rate for the list
                // is checked, and the loop stops at the first currency without one, leaving
                // bKursZaDecyzja false.
                bKursZaDecyzja = kpWSkl.syWaluty == null || kpWSkl.syWaluty.Length == 0 || kpWSkl.syWaluty == syWalBil;
                if (!bKursZaDecyzja)
                {
                    bPotrzebaKursow = true;
                    bKursZaDecyzja = KPWyplatyKursyWalut.CzyIstnieje(pOkres, pRejestr, pRok, pMiesiac, pNrListy, kpWSkl.syWaluty);
                }
            }
            if (!bPotrzebaKursow)
                return null;

            if (!bKursZaDecyzja)
            {
                KPWyplatyRejestr rejestrLP = KPWyplatyRejestr.DajObiekt(pOkres, pRejestr, pRok, pMiesiac, pNrListy);

                // The date is asked for only when some foreign currency has no stored rate. The
                // dialog starts one day before the payout date, so a payout on day 10 offers day
                // 9.
                DateTime zDatyKursow = rejestrLP.dataWyplaty.Value.AddDays(-1);
                Generowanie.PodajDateKursow podkurs = new PodajDateKursow(syWalBil, zDatyKursow.Date);
                podkurs.ShowDialog(oknoRodzica);
                zDatyKursow = podkurs.retDataKursow;

                if (zDatyKursow == DateTime.MinValue)
                {
                    Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie została zaokceptowana żadna data dla przeliczenia kursów walut");
                    return zDatyKursow;
                }

                CntrlXTabKursowWalut cntrlKursowWalut = new CntrlXTabKursowWalut(upr);
                // Rates are looked up and stored for the accepted date.
                {
                    for (int idx = 0; idx < dsKPWyplSkl.Tables["KPWyplatySkladniki"].Rows.Count; idx++)
                    {

                        KPWyplatySkladniki kpWSkl = KPWyplatySkladniki.DataRow2KPWyplatySkladniki(dsKPWyplSkl.Tables["KPWyplatySkladniki"].Rows[idx]);
                        // As above, an empty currency or the balance currency needs no rate.
                        if (kpWSkl.syWaluty == null || kpWSkl.syWaluty.Length == 0 || kpWSkl.syWaluty == syWalBil)
                            continue;
                        // sprawdzenie czy istnieje kurs jeżeli skl waluta jest wprowadzona w słowniku to wszystkie tam mogące znaleźć się waluty są wprowadzone
                        XTabKursowWalut slKursW = cntrlKursowWalut.SzukajKursSredni(kpWSkl.syWaluty, zDatyKursow, oknoRodzica);
                        // Rates are looked up for every foreign-currency component. One missing
                        // rate stops with DateTime.MinValue.
                        if (slKursW == null)
                        {
                            Infra.Standardy.OknaDialogowe.ErrorSzablon("Brak kursu " + kpWSkl.syWaluty);
                            return DateTime.MinValue;
                        }
                        if (kpWSkl.syWaluty != syWalBil)
                        {
                            KPWyplatyKursyWalut KPKursyWlut = new KPWyplatyKursyWalut();
                            // An existing rate row for the currency is reused. Otherwise a row
                            // with rate 0 is added first. In both cases the rate, date and bank
                            // table are then set from the rate found for the accepted date, so
                            // repeated components in one currency just update the same row again.
                            KPKursyWlut = KPWyplatyKursyWalut.DajObiekt(pOkres, pRejestr, pRok, pMiesiac, pNrListy, kpWSkl.syWaluty);
                            if (KPKursyWlut == null)
                            {
                                KPKursyWlut = new KPWyplatyKursyWalut();
                                KPKursyWlut.dataCzas = DateTime.Now;
                                KPKursyWlut.dataKursu = zDatyKursow;
                                KPKursyWlut.kursDoWalutyBilansowej = 0;
                                KPKursyWlut.mcObrach = pMiesiac;
                                KPKursyWlut.nrListy = pNrListy;
                                KPKursyWlut.okresO = pOkres;
                                KPKursyWlut.rejestrLP = pRejestr;
                                KPKursyWlut.rodzTabeli = '2'; // tabela kursów banków regularnie aktualizowana
                                KPKursyWlut.rokObrach = pRok;
                                KPKursyWlut.syWaluty = kpWSkl.syWaluty;
                                KPKursyWlut.tKursowBank = "";
                                KPKursyWlut.Dopisz();
                            }

                            XTabKursowWalut xTKW = cntrlKursowWalut.SzukajKursSredni(kpWSkl.syWaluty, zDatyKursow, oknoRodzica);


                            KPKursyWlut.kursDoWalutyBilansowej = xTKW.kursSredni.Value;
                            KPKursyWlut.dataKursu = zDatyKursow;
                            KPKursyWlut.tKursowBank = xTKW.tKursuBank;
                            KPKursyWlut.Modyfikuj();

                            // When the register itself is kept in a currency other than the
                            // balance currency, a rate row for that currency is created or updated
                            // the same way, on each pass through the loop.
                            string skl_pl_wal = KPWyplatyRejestr.DajObiekt(pOkres, pRejestr, pRok, pMiesiac, pNrListy).syWaluty;
                            if (skl_pl_wal != null && skl_pl_wal != syWalBil)
                            {
                                KPWyplatyKursyWalut KPKursyWlut2 = new KPWyplatyKursyWalut();
                                KPKursyWlut2 = KPWyplatyKursyWalut.DajObiekt(pOkres, pRejestr, pRok, pMiesiac, pNrListy, skl_pl_wal);
                                if (KPKursyWlut2 == null)
                                {
                                    KPKursyWlut2 = new KPWyplatyKursyWalut();
                                    KPKursyWlut2.dataCzas = DateTime.Now;
                                    KPKursyWlut2.dataKursu = zDatyKursow;
                                    KPKursyWlut2.kursDoWalutyBilansowej = 0;
                                    KPKursyWlut2.mcObrach = pMiesiac;
                                    KPKursyWlut2.nrListy = pNrListy;
                                    KPKursyWlut2.okresO = pOkres;
                                    KPKursyWlut2.rejestrLP = pRejestr;
                                    KPKursyWlut2.rodzTabeli = '2'; // tabela kursów banków regularnie aktualizowana
                                    KPKursyWlut2.rokObrach = pRok;
                                    KPKursyWlut2.syWaluty = skl_pl_wal;
                                    KPKursyWlut2.tKursowBank = "";
                                    KPKursyWlut2.Dopisz();
                                }

                                XTabKursowWalut xTKW2 = cntrlKursowWalut.SzukajKursSredni(skl_pl_wal, zDatyKursow, oknoRodzica);


                                KPKursyWlut2.kursDoWalutyBilansowej = xTKW2.kursSredni.Value;
                                KPKursyWlut2.dataKursu = zDatyKursow;
                                KPKursyWlut2.tKursowBank = xTKW2.tKursuBank;
                                KPKursyWlut2.Modyfikuj();
                            }
                        }

                    }
                }

            }
            // When rates were needed and none was missing, the current time is returned, and the
            // caller passes it on as the rate date.
            return DateTime.Now;
        }
    }
}
