/*
 * Posts payroll-list components into working DataTables and computes component values from
 * numbered algorithms. KPOBLICZ_Obsluga_Skladnika adds a component's amounts to the per-key sums
 * and checks them against monthly limits. It also accumulates deductions and returns a running net
 * total from three keys. It then appends a new position to robSkladniki for each active algorithm
 * based on that component. KPOBLICZ_ALGORYTM finds the algorithm for a component, prepares
 * due-period symbols, evaluates the weight expression and dispatches by algorithm number to
 * methods such as KPAlgorytm1_Oblicz. The caller owns the DataTables passed in, and both methods
 * read and change them.
 */
#define RZutyJestNaDole
#define Bioro
#define Firebird

#define RZaokrBrutto
using System;
using System.Collections.Generic;
using System.Data;
using Infra.GarmeTor;
using Infra.KP.Dziedzinowa;
using System.Windows.Forms;
using Infra.KP.Slowniki;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.Bezpieczenstwo;
using System.Data.Common;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKPSlowniki;
using XKPSlowniki = Infra.GarmeTor.XKPSlowniki;



namespace Infra.KP.ListaPlac
{
    public partial class CntrlListaPlac
    {
        /// <summary>
        /// Mutates robSumaKlucza, robPotracenia and robSkladniki in place and returns in retNetto
        /// the current total of three key sums. The total covers every component posted so far into
        /// the same robSumaKlucza, not just this one. robSumaKlucza needs a primary key on
        /// KodKlucza, robSkladniki one on IdPozycjiLP, and robPotracenia one on
        /// (KolejnoscPotracania, KodSkPl), because rows are located with Rows.Find.
        /// </summary>
        public void KPOBLICZ_Obsluga_Skladnika(KPWyplatySkladniki pKpWS,char pRejestr, int pRok, int pMiesiac, int pNrListy, int pNrEwid, string pKodSkladnika, Decimal pWartosc, Decimal pWartoscWalutyLP, Decimal pWartoscBilansowa,int pLpPoz, DataTable robSumaKlucza, DataTable robSkladniki, DataTable robPotracenia, string pSysWynagr,out decimal retNetto)
        {
            retNetto = 0;
            // These three codes return at once with retNetto 0, so no sums, deductions or derived
            // positions are touched.
            if (pKodSkladnika == "X1N" || pKodSkladnika == "X2G" || pKodSkladnika=="X3P")
                return;
            // Membership under key "0000003" puts the component into the deduction table below and
            // flips its sign in every key sum through znak.
            Boolean czyPotracenie = XKPSlowniki.KPOpisKlZal.CzyIstnieje("0000003", pKodSkladnika);
            Int32 znak = czyPotracenie ? -1 : 1;


            // The dictionary object supplies the deduction order, the currency symbol used to pick
            // which sum is compared to limits, and the component type checked for algorithms 16
            // and 17.
            XSlSkPl invObiekt = XSlSkPl.DajObiekt(pKodSkladnika);
            
            Int32 kolejnoscPotracania = invObiekt.kolejnoscPotrac;
            string syWal = invObiekt.syWaluty;
            int idxSkladnika = robSkladniki.Rows.IndexOf(robSkladniki.Rows.Find(pLpPoz));
            // Each key returned here receives this component's three amounts, so one component can
            // feed several key sums.
            string[] kluczeDlaSkladnika = XKPSlowniki.KPOpisKlZal.DajKodyKluczyDlaSkladnika(pKodSkladnika);

            int idxKluczaSkLP = -1;
            int idxPotracenia = -1;
            DataRow newRow;

            #region Sumy kluczy

            //uzupelni   robSumaKlucza
            for (int i = 0; i < kluczeDlaSkladnika.Length; i++)
            {
                // Find returns null for an unknown key, so IndexOf gives -1. The first time a key
                // is seen, a zeroed row is appended, and its index is Count-1 because Add puts it
                // at the end.
                idxKluczaSkLP = robSumaKlucza.Rows.IndexOf(robSumaKlucza.Rows.Find(kluczeDlaSkladnika[i]));
                if (idxKluczaSkLP < 0)
                {
                    newRow = robSumaKlucza.NewRow();
                    newRow["KodKlucza"] = kluczeDlaSkladnika[i];
                    newRow["WartoscLP"] = 0;
                    newRow["WartoscBilansowa"] = 0;
                    newRow["WartoscWalutyLP"] = 0;
                    robSumaKlucza.Rows.Add(newRow);
                    idxKluczaSkLP = robSumaKlucza.Rows.Count - 1;
                }

                // The index is non-negative at this point, so every key is updated. Example: a key
                // sum of 1000 followed by a deduction of 200 gives 1000 + 200 * -1 = 800. The same
                // update is applied to the LP, balance and LP-currency values.
                if (idxKluczaSkLP >= 0)
                {
                    //uzupelnienie robSumaKlucza
                    robSumaKlucza.Rows[idxKluczaSkLP]["WartoscLP"] = (decimal)robSumaKlucza.Rows[idxKluczaSkLP]["WartoscLP"] + pWartosc * znak;
                    robSumaKlucza.Rows[idxKluczaSkLP]["WartoscBilansowa"] = (decimal)robSumaKlucza.Rows[idxKluczaSkLP]["WartoscBilansowa"] + pWartoscBilansowa * znak;
                    robSumaKlucza.Rows[idxKluczaSkLP]["WartoscWalutyLP"] = (decimal)robSumaKlucza.Rows[idxKluczaSkLP]["WartoscWalutyLP"] + pWartoscWalutyLP * znak;

                    #region Test limitów
                    // Limits are re-read for every key on every call, using the limit table
                    // numbered by the key's nrTablicyKP and the first day of pRok/pMiesiac.
                    DataSet dsLimity = new DataSet();
                    int nrKP = XKPSlowniki.KPSlKlZal.DajObiekt(kluczeDlaSkladnika[i]).nrTablicyKP;

                    KPLimityMc.DajWszystkoDlaTabeliIDaty(nrKP, new DateTime(pRok, pMiesiac,1), dsLimity);
                    bool czyMinLimit =true;
                    bool czyMaxLimit = true;
                    decimal wartMinLimit=0;
                    decimal wartMaxLimit = 0;

                    // Both flags start true, so no report is written for a key with table number
                    // 0, with no limit row for that month, or whose limit is not a range.
                    if (nrKP > 0 && dsLimity.Tables["KPLimityMc"].Rows.Count > 0)
                    {

                        KPLimityMc limity = KPLimityMc.DataRow2KPLimityMc(dsLimity.Tables["KPLimityMc"].Rows[0]);
                        if (limity.czyPrzedzial)
                        {

                            wartMinLimit = limity.minMc;
                            wartMaxLimit = limity.maxMc;
                            // The check uses the running sum after this component: WartoscLP when
                            // the component has no currency symbol, otherwise WartoscBilansowa.
                            // Example: with minMc 0, maxMc 500 and a sum of 620, czyMaxLimit
                            // becomes false, and the report carries 500.
                            czyMaxLimit = wartMaxLimit >= (syWal == null || syWal.Length == 0 ? (decimal)robSumaKlucza.Rows[idxKluczaSkLP]["WartoscLP"] : (decimal)robSumaKlucza.Rows[idxKluczaSkLP]["WartoscBilansowa"]);
                            czyMinLimit = wartMinLimit <= (syWal == null || syWal.Length == 0 ? (decimal)robSumaKlucza.Rows[idxKluczaSkLP]["WartoscLP"] : (decimal)robSumaKlucza.Rows[idxKluczaSkLP]["WartoscBilansowa"]);

                        }
                    }
                    if (!czyMaxLimit)
                    {
                        // Writes a type-2 report entry naming the key and the breached limit
                        // value. It is called on every posting that leaves the sum outside the
                        // range, so one key can collect several entries in one run.
                        KPLPRaport_Zapisz(pRejestr, pRok, pMiesiac, pNrListy, 2, "Przekrocz.limit max mc klucz " + kluczeDlaSkladnika[i],pNrEwid,wartMaxLimit);
                    }

                    if (!czyMinLimit)
                        KPLPRaport_Zapisz(pRejestr, pRok, pMiesiac, pNrListy, 2, "Przekrocz.limit min mc klucz " + kluczeDlaSkladnika[i],pNrEwid,wartMinLimit);

                    #endregion
                }

            }
            #endregion

            #region Potracenia
            if (czyPotracenie)
            {
                // Deduction rows are keyed by deduction order plus code. Unlike the key sums,
                // amounts here are added unsigned.
                idxPotracenia = robPotracenia.Rows.IndexOf(robPotracenia.Rows.Find(new object[] { kolejnoscPotracania, pKodSkladnika }));
                if (idxPotracenia < 0)
                {
                    newRow = robPotracenia.NewRow();
                    newRow["KolejnoscPotracania"] = kolejnoscPotracania;
                    newRow["KodSkPl"] = pKodSkladnika;
                    newRow["WartoscLP"] = 0;
                    newRow["WartoscBilansowa"] = 0;
                    newRow["WartoscWalutyLP"] = 0;
                    // IdPozycjiLP comes only from the position that first created the row. Later
                    // positions with the same order and code add their amounts but leave it
                    // unchanged.
                    newRow["IdPozycjiLP"] = pLpPoz;
                    robPotracenia.Rows.Add(newRow);
                    idxPotracenia = robPotracenia.Rows.Count - 1;
                }

                if (idxPotracenia >= 0)
                {
                    //uzupelnienie robPotracenia
                    robPotracenia.Rows[idxPotracenia]["WartoscLP"] = (decimal)robPotracenia.Rows[idxPotracenia]["WartoscLP"] + pWartosc;
                    robPotracenia.Rows[idxPotracenia]["WartoscBilansowa"] = (decimal)robPotracenia.Rows[idxPotracenia]["WartoscBilansowa"] + pWartoscBilansowa;
                    robPotracenia.Rows[idxPotracenia]["WartoscWalutyLP"] = (decimal)robPotracenia.Rows[idxPotracenia]["WartoscWalutyLP"] + pWartoscWalutyLP;
                }
            }
            #endregion

            #region uzupełnienie wypłaconej kwoty NETTO

            int netIdx;

            try
            {
                // Adds WartoscWalutyLP of keys "0000002", "0000003" and "0000004" as they stand
                // after this posting. A missing key gives index -1, so Rows[-1] throws, the empty
                // catch swallows it, and that key adds nothing.
                netIdx = robSumaKlucza.Rows.IndexOf(robSumaKlucza.Rows.Find("0000002"));
                retNetto += (decimal)robSumaKlucza.Rows[netIdx]["WartoscWalutyLP"];
            }
            catch
            { }

            try
            {
                netIdx = robSumaKlucza.Rows.IndexOf(robSumaKlucza.Rows.Find("0000003"));
                retNetto += (decimal)robSumaKlucza.Rows[netIdx]["WartoscWalutyLP"];
            }
            catch
            { }

            try
            {
                netIdx = robSumaKlucza.Rows.IndexOf(robSumaKlucza.Rows.Find("0000004"));
                retNetto += (decimal)robSumaKlucza.Rows[netIdx]["WartoscWalutyLP"];
            }
            catch
            { }
            #endregion


            #region wyjatki

            decimal wlaczpozycje;


            string dSyWaluty = pKpWS.syWaluty;
            string dTypSklad = invObiekt.typSkPl;

            // The value for the new positions depends on the currency symbol of the posted
            // position, not of the target component. pWartosc is used when that symbol is empty,
            // otherwise pWartoscBilansowa.
            decimal dSyN = (dSyWaluty == null || dSyWaluty.Length == 0) ? pWartosc: pWartoscBilansowa;


            // Each active algorithm row returned for this component code and pay system can add at
            // most one new position, for the component in its KodSkladn column.
            foreach (DataRow dr in KPAlgorytmy.DajWierszeDlaKodSklPodstawySysWynAktywny(pKodSkladnika, pSysWynagr,true).Rows)
            {
                // Algorithms 16 and 17 are skipped when the posted component is of type "U" and
                // its position description is non-empty and not "Wg umowy".
                if ((int.Parse(dr["NrAlgorytmu"].ToString()) == 17 || int.Parse(dr["NrAlgorytmu"].ToString()) == 16)
                    && (dTypSklad == "U" && pKpWS.opisPzycji.Length>0 && pKpWS.opisPzycji!="Wg umowy"))
                {
                    continue;
                }
                    wlaczpozycje = 1;
                    // Scans existing positions until the first duplicate is found. The & operator
                    // evaluates both sides, but the loop still stops once wlaczpozycje is 0.
                    for (int rr = 0; rr < robSkladniki.Rows.Count & wlaczpozycje==1; rr++)
                    {
                       
                        KPWyplatySkladniki r= KPWyplatySkladniki.DataRow2KPWyplatySkladniki(robSkladniki.Rows[rr]);

                        if (r.kodSkPl == dr["KodSkladn"].ToString())
                        {
                            // A position counts as a duplicate if it has the same target code and
                            // either the same absence number and absence start, or no absence and
                            // the same IndeksK.
                            if (r.nrAbsencji != null && r.nrAbsencji == pKpWS.nrAbsencji && r.okresAbsOd==pKpWS.okresAbsOd)
                                wlaczpozycje = 0;

                            if (r.nrAbsencji == null && r.indeksK.Value == pKpWS.indeksK.Value)
                                wlaczpozycje = 0;
                        }
                            
                    }
                    // Duplicates are skipped, so posting the same component again does not add a
                    // second derived position.
                    if (wlaczpozycje == 0) continue;

                    DataRow skladRow = robSkladniki.NewRow();
                    skladRow["OkresO"] = pKpWS.okresO.Value;
                    skladRow["RejestrLP"] = pKpWS.rejestrLP.Value;
                    skladRow["RokObrach"] = pKpWS.rokObrach.Value;
                    skladRow["McObrach"] = pKpWS.mcObrach.Value;
                    skladRow["Nrlisty"] = pKpWS.nrListy.Value;
                    // The new id is the highest existing IdPozycjiLP plus one. For example, ids 1,
                    // 2 and 5 give 6, and an empty table gives 1.
                    int iddo = 0;
                    for (int ii = 0; ii < robSkladniki.Rows.Count; ii++)
                    {
                        int idozn = int.Parse(robSkladniki.Rows[ii]["IdPozycjiLP"].ToString());
                        if (idozn > iddo) iddo = idozn;
                    }
                    iddo++;

                    skladRow["IdPozycjiLP"] = iddo;
                    skladRow["NrEwid"] = pKpWS.nrEwid.Value;
                    skladRow["NrUmowyWyplaty"] = pKpWS.nrUmowyWyplaty;
                    skladRow["PodstDodat"] = pKpWS.podstDodat.Value;
                    skladRow["KodSkPl"] = dr["KodSkladn"].ToString();
                    // Absence and benefit fields that are null on the posted position are stored
                    // as DBNull.
                    skladRow["NrAbsencji"] = pKpWS.nrAbsencji != null ? pKpWS.nrAbsencji.Value : (object)DBNull.Value;
                    skladRow["NrZasilku"] = pKpWS.nrZasilku != null ? pKpWS.nrZasilku.Value : (object)DBNull.Value;
                    skladRow["OkresAbsOd"] = pKpWS.okresAbsOd != null ? pKpWS.okresAbsOd.Value : (object)DBNull.Value;
                    skladRow["OkresAbsDo"] = pKpWS.okresAbsDo != null ? pKpWS.okresAbsDo.Value : (object)DBNull.Value;

                    skladRow["RokNalezny"] = pKpWS.rokNalezny.Value;
                    skladRow["MCNalezny"] = pKpWS.mcNalezny.Value;
                    skladRow["KwartalNalezny"] = pKpWS.kwartalNalezny.Value;
                    skladRow["KursDoWalutyBilansowej"] = pKpWS.kursDoWalutyBilansowej.Value;
                    skladRow["KursDoWalutyLp"] = pKpWS.kursDoWalutyLP.Value;
                    skladRow["SymbDokPlac"] = pKpWS.symbDokPlac;
                    skladRow["NrDokumZrodlo"] = pKpWS.nrDokumZrodlo;
                    // Deduction order, currency symbol and calculation order come from the
                    // dictionary entry of the new code, not of the posted component.
                    skladRow["KolejnoscPotracania"] = XSlSkPl.DajObiekt(dr["KodSkladn"].ToString()).kolejnoscPotrac;
                    skladRow["IloscDniPracy"] = pKpWS.iloscDniPracy.Value;
                    skladRow["DniRobAbsencji"] = pKpWS.dniRobAbsencji.Value;
                    skladRow["GodzRobAbsencji"] = pKpWS.godzRobAbsencji.Value;
                    skladRow["IndeksK"] = pKpWS.indeksK.Value;
                    // Every added row records upr.Login and the current time.
                    skladRow["Oper"] = upr.Login;
                    skladRow["DataCzas"] = DateTime.Now;
                    skladRow["SyWaluty"] = XSlSkPl.DajObiekt(dr["KodSkladn"].ToString()).syWaluty;
                    skladRow["WartoscLP"] = dSyN;
                    skladRow["WartoscWalutyLP"] = 0;
                    skladRow["WartoscBilansowa"] = 0;
                    skladRow["KolejnoscObliczania"] =  XSlSkPl.DajObiekt(dr["KodSkladn"].ToString()).kolejnoscOblicz;
                    // Rows added here carry PochodzenieEtap "19" and an empty description.
                    skladRow["PochodzenieEtap"] = "19";
                    skladRow["OpisPzycji"] = "";
                    skladRow["TypUmowy"] = pKpWS.typUmowy.Value;
                    skladRow["NrUmowy"] = pKpWS.nrUmowy;
                    // With a currency symbol on the new component, the balance and LP-currency
                    // values copy WartoscLP; otherwise they stay 0.
                    if (skladRow["SyWaluty"] != DBNull.Value && skladRow["SyWaluty"].ToString().Length > 0)
                    {
                        skladRow["WartoscBilansowa"] = skladRow["WartoscLP"];
                        skladRow["WartoscWalutyLP"] = skladRow["WartoscLP"];
                    }
                    // The appended row takes part in later duplicate checks and id calculations,
                    // including those of the second pass.
                    robSkladniki.Rows.Add(skladRow);
            }

            // A second pass does the same for algorithm rows looked up with an empty pay system. A
            // code already added by the first pass for the same absence or IndeksK is caught by
            // the duplicate scan.
            foreach (DataRow dr in KPAlgorytmy.DajWierszeDlaKodSklPodstawySysWynAktywny(pKodSkladnika, "", true).Rows)
            {
                if ((int.Parse(dr["NrAlgorytmu"].ToString()) == 17 || int.Parse(dr["NrAlgorytmu"].ToString()) == 16)
                && (dTypSklad == "U" && pKpWS.opisPzycji.Length > 0 && pKpWS.opisPzycji != "Wg umowy"))
                {
                    continue;
                }
                wlaczpozycje = 1;
                for (int rr = 0; rr < robSkladniki.Rows.Count & wlaczpozycje == 1; rr++)
                {

                    KPWyplatySkladniki r = KPWyplatySkladniki.DataRow2KPWyplatySkladniki(robSkladniki.Rows[rr]);

                    if (r.kodSkPl == dr["KodSkladn"].ToString())
                    {
                        // This check matches the one in the first pass, but it compares the
                        // absence start dates through .Value.
                        if (r.nrAbsencji != null && r.nrAbsencji == pKpWS.nrAbsencji && r.okresAbsOd.Value == pKpWS.okresAbsOd.Value)
                            wlaczpozycje = 0;

                        if (r.nrAbsencji == null && r.indeksK.Value == pKpWS.indeksK.Value)
                            wlaczpozycje = 0;
                    }

                }
                if (wlaczpozycje == 0) continue;



                // The new row is built exactly as in the first pass, with the same id rule, field
                // copying and currency handling.
                DataRow skladRow = robSkladniki.NewRow();
                skladRow["OkresO"] = pKpWS.okresO.Value;
                skladRow["RejestrLP"] = pKpWS.rejestrLP.Value;
                skladRow["RokObrach"] = pKpWS.rokObrach.Value;
                skladRow["McObrach"] = pKpWS.mcObrach.Value;
                skladRow["Nrlisty"] = pKpWS.nrListy.Value;
                int iddo = 0;
                for (int ii = 0; ii < robSkladniki.Rows.Count; ii++)
                {
                    int idozn = int.Parse(robSkladniki.Rows[ii]["IdPozycjiLP"].ToString());
                    if (idozn > iddo) iddo = idozn;
                }
                iddo++;
                skladRow["IdPozycjiLP"] = iddo;
                skladRow["NrEwid"] = pKpWS.nrEwid.Value;
                skladRow["NrUmowyWyplaty"] = pKpWS.nrUmowyWyplaty;
                skladRow["PodstDodat"] = pKpWS.podstDodat.Value;
                skladRow["KodSkPl"] = dr["KodSkladn"].ToString();
                skladRow["NrAbsencji"] = pKpWS.nrAbsencji != null ? pKpWS.nrAbsencji.Value : (object)DBNull.Value;
                skladRow["NrZasilku"] = pKpWS.nrZasilku != null ? pKpWS.nrZasilku.Value : (object)DBNull.Value;
                skladRow["OkresAbsOd"] = pKpWS.okresAbsOd != null ? pKpWS.okresAbsOd.Value : (object)DBNull.Value;
                skladRow["OkresAbsDo"] = pKpWS.okresAbsDo != null ? pKpWS.okresAbsDo.Value : (object)DBNull.Value;

                skladRow["RokNalezny"] = pKpWS.rokNalezny.Value;
                skladRow["MCNalezny"] = pKpWS.mcNalezny.Value;
                skladRow["KwartalNalezny"] = pKpWS.kwartalNalezny.Value;
                skladRow["KursDoWalutyBilansowej"] = pKpWS.kursDoWalutyBilansowej.Value;
                skladRow["KursDoWalutyLp"] = pKpWS.kursDoWalutyLP.Value;
                skladRow["SymbDokPlac"] = pKpWS.symbDokPlac;
                skladRow["NrDokumZrodlo"] = pKpWS.nrDokumZrodlo;
                skladRow["KolejnoscPotracania"] = XSlSkPl.DajObiekt(dr["KodSkladn"].ToString()).kolejnoscPotrac;
                skladRow["IloscDniPracy"] = pKpWS.iloscDniPracy.Value;
                skladRow["DniRobAbsencji"] = pKpWS.dniRobAbsencji.Value;
                skladRow["GodzRobAbsencji"] = pKpWS.godzRobAbsencji.Value;
                skladRow["IndeksK"] = pKpWS.indeksK.Value;
                skladRow["Oper"] = upr.Login;
                skladRow["DataCzas"] = DateTime.Now;
                skladRow["SyWaluty"] = XSlSkPl.DajObiekt(dr["KodSkladn"].ToString()).syWaluty;
                skladRow["WartoscLP"] = dSyN;
                skladRow["WartoscWalutyLP"] = 0;
                skladRow["WartoscBilansowa"] = 0;
                skladRow["KolejnoscObliczania"] = XSlSkPl.DajObiekt(dr["KodSkladn"].ToString()).kolejnoscOblicz;
                skladRow["PochodzenieEtap"] = "19";
                skladRow["OpisPzycji"] = "";
                skladRow["TypUmowy"] = pKpWS.typUmowy.Value;
                skladRow["NrUmowy"] = pKpWS.nrUmowy;
                if (skladRow["SyWaluty"] != DBNull.Value && skladRow["SyWaluty"].ToString().Length > 0)
                {
                    skladRow["WartoscBilansowa"] = skladRow["WartoscLP"];
                    skladRow["WartoscWalutyLP"] = skladRow["WartoscLP"];
                }
                // Rows appended in this pass are also seen by the duplicate scan of later
                // iterations.
                robSkladniki.Rows.Add(skladRow);
            }





            #endregion


        }


        /// <summary>
        /// The outputs start as the position's own three values. They are replaced by the computed
        /// result once an algorithm is found for the component.
        /// </summary>
        public void KPOBLICZ_ALGORYTM(KPWyplatySkladniki pKPWS, string pSystemWynagradzania, DataTable pRobSymbole, DateTime pDataWyplaty,DataTable robSkladniki,
            out decimal retWartosc, out decimal retWartoscwalutyLP, out decimal retWartoscBilansowa)
        {
            retWartosc = pKPWS.wartoscLP.Value;
            retWartoscwalutyLP = pKPWS.wartoscWalutyLP.Value;
            retWartoscBilansowa = pKPWS.wartoscBilansowa.Value;
            // An algorithm defined for the given pay system takes precedence over one defined with
            // an empty pay system.
            KPAlgorytmy algorytmDlaSkl = KPAlgorytmy.DajObiektDlaKodSklSysWynagrAktywny(pKPWS.kodSkPl, pSystemWynagradzania);
            if (algorytmDlaSkl == null)
            {
                algorytmDlaSkl = KPAlgorytmy.DajObiektDlaKodSklSysWynagrAktywny(pKPWS.kodSkPl, "");
            }
            if (algorytmDlaSkl == null)
            {

                // Without any algorithm, the position's values are returned unchanged and
                // pRobSymbole is not touched.
                return;
            }



            Int32 nrAlgorytmu = (Int32)algorytmDlaSkl.nrAlgorytmu;
            Int32 idAlgorytmu = (Int32)algorytmDlaSkl.idAlgorytmu;
            string wag = algorytmDlaSkl.wagaWyrazenie;
            decimal wagiWyr;
            wagiWyr = 0;
            // An empty weight expression means a weight of 1 and leaves the due-period symbols as
            // they are.
            if (wag.Length == 0)
            {
                wagiWyr = 1;
            }
            else if (pKPWS.rokNalezny.Value == pKPWS.rokObrach.Value && pKPWS.mcNalezny.Value == pKPWS.mcObrach.Value)
            {
                // When the due period equals the settlement period, each "N" symbol simply takes
                // the value of its "O" counterpart.
                RobSymbolePodstawWartosc(pRobSymbole, "DKN", RobSymboleDajWartosc(pRobSymbole, "DKO"));
                RobSymbolePodstawWartosc(pRobSymbole, "DRN", RobSymboleDajWartosc(pRobSymbole, "DRO"));
                RobSymbolePodstawWartosc(pRobSymbole, "GRN", RobSymboleDajWartosc(pRobSymbole, "GRO"));
                RobSymbolePodstawWartosc(pRobSymbole, "DNN", RobSymboleDajWartosc(pRobSymbole, "DNO"));
                RobSymbolePodstawWartosc(pRobSymbole, "GNN", RobSymboleDajWartosc(pRobSymbole, "GNO"));
            }
            else
            {
                DateTime kDat, pDat;
                CntrlAbsencje cnAb = new CntrlAbsencje(upr);

                DateTime datUmowyOd, datUmowyDo;
                DniGodzRobocze przeprWycfrnia, przeprkalendarza;

                // First day of the due month plus one month minus one day gives the month's last
                // day. For example, due February 2024 gives kDat 29 February 2024, so DKN is 29.
                DateTime datDataf = new DateTime(pKPWS.rokNalezny.Value, pKPWS.mcNalezny.Value, 1);
                datDataf = datDataf.AddMonths(1);

                kDat = datDataf.AddDays(-1);
                RobSymbolePodstawWartosc(pRobSymbole, "DKN", kDat.Day);

                przeprWycfrnia = new DniGodzRobocze();
                przeprkalendarza = new DniGodzRobocze();
                datUmowyOd = kDat.AddDays(1 - kDat.Day);
                datUmowyDo = kDat;
                // DRN and GRN come from the working-time calendar for the whole due month, from
                // its first to its last day.
                cnAb.KPKalCzasRob(datUmowyOd, datUmowyDo, pKPWS.nrEwid.Value, pKPWS.typUmowy.ToString(), pKPWS.nrUmowy, out przeprWycfrnia);
                RobSymbolePodstawWartosc(pRobSymbole, "DRN", przeprWycfrnia.DniRobocze);
                RobSymbolePodstawWartosc(pRobSymbole, "GRN", przeprWycfrnia.GodzinyRobocze.DecimalHM);

                pDat = new DateTime();
                // pDat is the later of the first of the due month and the contract start. When
                // they are equal, the contract start is used, which is the same date.
                if (kDat.AddDays(1 - kDat.Day) > KPKUPiC.DajObiekt(pKPWS.typUmowy.Value, pKPWS.nrEwid.Value, pKPWS.nrUmowy).dataUmowyOd)
                {
                    pDat = kDat.AddDays(1 - kDat.Day);
                }
                else
                {
                    pDat = KPKUPiC.DajObiekt(pKPWS.typUmowy.Value, pKPWS.nrEwid.Value, pKPWS.nrUmowy).dataUmowyOd;
                }
                przeprkalendarza = przeprWycfrnia;
                // Runs only when pDat falls after the first of the month. For each calendar row
                // from the 1st through pDat, it adds one day when nominal hours are non-zero and
                // adds the nominal hours in every case, starting from the totals of
                // przeprWycfrnia.
                if (pDat.Day > 1)
                {
                    DataTable tabkal = GarmeTor.XKPSlowniki.KPKalenDaty.DajWierszeZaOkres((int)cnAb.KPJakiKalPrac(pKPWS.nrEwid.Value, pKPWS.typUmowy.Value.ToString(), pKPWS.nrUmowy, pDat).Kalendarz, new DateTime(pDat.Year, pDat.Month, 1), pDat);
                    for (int i = 0; i < tabkal.Rows.Count; i++)
                    {
                        if ((decimal)tabkal.Rows[i]["GodzNom"] != 0)
                        {
                            przeprkalendarza.DniRobocze += 1;
                        }
                        WymiarCzasuHMS zap = WymiarCzasuHMS.FromInfraSqlHM((decimal)tabkal.Rows[i]["GodzNom"]);
                        przeprkalendarza.GodzinyRobocze = przeprkalendarza.GodzinyRobocze.Dodaj(zap);
                    }
                    
                    // DNN and GNN are set only in this branch. Otherwise they keep whatever
                    // pRobSymbole already held.
                    RobSymbolePodstawWartosc(pRobSymbole, "DNN", przeprkalendarza.DniRobocze);
                    RobSymbolePodstawWartosc(pRobSymbole, "GNN", przeprkalendarza.GodzinyRobocze.DecimalHM);
                }
            }
            // Every symbol row goes into the expression variables. A repeated symbol makes Add
            // throw, and this happens outside any try block here.
            Dictionary<string, decimal> W = new Dictionary<string, decimal>();
            for (int i = 0; i < pRobSymbole.Rows.Count; i++)
            {
                W.Add(pRobSymbole.Rows[i]["symbol"].ToString(), (decimal)pRobSymbole.Rows[i]["Wartosc"]);
            }
            if (wag == "")
            {
                // Evaluating "1" gives the same weight of 1 that was set above for an empty
                // expression.
                wag = "1";
            }
            // Any error while evaluating the weight makes it 0, so the component calculates to 0.
            // The error message is shown.
            try
            {
                wagiWyr = KPObliczWyrazenie(wag, W);
            }
            catch (Exception excWaga)
            {
                wagiWyr = 0;
                MessageBox.Show(excWaga.Message);
            }

            // A zero base value skips the algorithms entirely, so the component computes to 0.
            Decimal BW = pKPWS.wartoscLP.Value;
            Decimal dWartoscoblsp = 0;
            if (BW != 0)
            {
                try
                {
                    // Algorithm numbers not listed below leave the result at 0.
                    switch (nrAlgorytmu)
                    {
                        case 1:
                            dWartoscoblsp = KPAlgorytm1_Oblicz(idAlgorytmu, BW, pKPWS, pDataWyplaty, wagiWyr);
                            break;
                        case 2:
                            dWartoscoblsp = KPAlgorytm2_Oblicz(idAlgorytmu, BW, pKPWS, pDataWyplaty, wagiWyr,robSkladniki);
                            break;
                        case 3:
                            dWartoscoblsp = KPAlgorytm3_Oblicz(idAlgorytmu, BW, pKPWS, pDataWyplaty, wagiWyr,robSkladniki);
                            break;
                        case 4:
                            dWartoscoblsp = KPAlgorytm4_Oblicz(idAlgorytmu, BW, pKPWS, pDataWyplaty, wagiWyr,robSkladniki);
                            break;

                        case 5:
                            dWartoscoblsp = KPAlgorytm5_Oblicz(idAlgorytmu, BW, pKPWS, pDataWyplaty, wagiWyr);
                            break;

                        case 6:
                            dWartoscoblsp = KPAlgorytm6_Oblicz(idAlgorytmu, BW, pKPWS, pDataWyplaty, wagiWyr);
                            break;
                        case 7:
                            DateTime DataUmStart;
                            // For an absence position, the start date is the absence's
                            // dCiagPodstawy. If that cast throws, the absence's dataOd is used
                            // instead. Otherwise the first day of the settlement month is used.
                            if (pKPWS.nrAbsencji != null)
                            {
                                KPAbsenc abs = KPAbsenc.DajObiekt(pKPWS.typUmowy.Value,pKPWS.nrEwid.Value,pKPWS.nrAbsencji.Value);

                                try
                                {
                                    DataUmStart = (DateTime)abs.dCiagPodstawy;
                                }
                                catch
                                {
                                    DataUmStart = (DateTime)abs.dataOd;
                                }
                            }
                            else
                            {
                                DataUmStart = new DateTime((int)pKPWS.rokObrach, (int)pKPWS.mcObrach, 1);
                            }
                            dWartoscoblsp = KPAlgorytm7_Oblicz(idAlgorytmu, BW, pKPWS, pDataWyplaty, DataUmStart, wagiWyr, robSkladniki);
                            break;

                        case 9:
                            // Uses the first row returned for the employee's contract.
                            KPKUPiC BBKUPiC = KPKUPiC.DataRow2KPKUPiC(KPKUPiC.DajUmowe(pKPWS.typUmowy.Value, pKPWS.nrEwid.Value, pKPWS.nrUmowy).Rows[0]);
                            DateTime DataUmStop = BBKUPiC.dataZakoncz;

                            // The algorithm runs only when the contract end is not before its
                            // start; otherwise the result stays 0.
                            if (DataUmStop >= BBKUPiC.dataUmowyOd)
                                dWartoscoblsp = KPAlgorytm9_Oblicz(idAlgorytmu, BW, pKPWS, pDataWyplaty, DataUmStop, wagiWyr,robSkladniki);

                            break;

                        case 10:
                            // The global parameter "TESTOWO" chooses between the two
                            // implementations of algorithm 10. When it is missing, it is created
                            // with text "False" and stored, so KPAlgorytm10_Oblicz is used.
                            KPParGlob par = KPParGlob.DajObiekt(0, "TESTOWO");
                            if (par == null)
                            { par = new KPParGlob(0, "TESTOWO", 'L', "TESTOWE FUNKCJE", "00TESTY", "TESTY", "False", "", "", "", true, "TEST", DateTime.Now);
                                par.Dopisz();
                            }
                            // Text that is not a boolean makes bool.Parse throw. The outer catch
                            // shows the message and the result stays 0.
                            if (bool.Parse(par.tekstParam))
                            {
                                dWartoscoblsp = KPAlgorytm10_Oblicz_Nowy(idAlgorytmu, BW, pKPWS, pDataWyplaty, wagiWyr, robSkladniki);
                            }
                            else
                            {

                                 dWartoscoblsp = KPAlgorytm10_Oblicz(idAlgorytmu, BW, pKPWS, pDataWyplaty, wagiWyr, robSkladniki);
                            }

                            break;

                        case 11:
                            dWartoscoblsp = KPAlgorytm11_Oblicz(idAlgorytmu,BW,pKPWS,robSkladniki,wagiWyr,pDataWyplaty);

                            break;


                        case 12:
                            dWartoscoblsp = KPAlgorytm12_Oblicz(idAlgorytmu, BW, pKPWS, pDataWyplaty, robSkladniki, wagiWyr);
                            break;

                        case 14:
                            dWartoscoblsp = KPAlgorytm14_Oblicz(idAlgorytmu, BW, pKPWS, pDataWyplaty, wagiWyr,robSkladniki);
                            break;

                        case 16:
                            dWartoscoblsp = KPAlgorytm16_Oblicz(idAlgorytmu, BW, pKPWS, pDataWyplaty, wagiWyr, robSkladniki);
                            break;

                        case 17:
                            dWartoscoblsp = KPAlgorytm17_Oblicz(idAlgorytmu, BW, pKPWS, pDataWyplaty, wagiWyr, robSkladniki);
                            break;
                        case 18:
                            dWartoscoblsp = KPAlgorytm18_Oblicz(idAlgorytmu, BW, pKPWS, pDataWyplaty, wagiWyr, robSkladniki);
                            break;
                        case 20:
                            dWartoscoblsp = KPAlgorytm20_Oblicz(idAlgorytmu, BW, pKPWS, pDataWyplaty, wagiWyr, robSkladniki);
                            break;
                    }
                }
                catch (Exception exc)
                {
                    // Any algorithm error is shown to the user and leaves dWartoscoblsp at 0,
                    // since the assignment happens only after the call returns.
                    MessageBox.Show(exc.Message);
                }
            }
            // The computed value always replaces the LP value. It is copied to the balance and
            // LP-currency values only for a position with a currency symbol; otherwise those are
            // zeroed.
            retWartosc = dWartoscoblsp;
            if (pKPWS.syWaluty != null && pKPWS.syWaluty.Length > 0)
            {
                retWartoscBilansowa = dWartoscoblsp;
                retWartoscwalutyLP = dWartoscoblsp;
            }
            else {
                retWartoscBilansowa = 0;
                retWartoscwalutyLP = 0;
            }

        }


        #region ALGORYTMY

        /// <summary>
        /// Result = multiplier × optional minimum limit × weight, rounded by KPAlg_ZaokrWyniku for
        /// the algorithm's component.
        /// </summary>
        public Decimal KPAlgorytm1_Oblicz(Int32 pIdAlgorytmu, Decimal pWartPocz, KPWyplatySkladniki pKPWS, DateTime pDataWyplaty, decimal pWartWaga)
        {
            KPAlgorytmy alg = KPAlgorytmy.DajObiekt(pIdAlgorytmu);
            decimal a;
            a = 0;
            // When the flag is set, the base value is the multiplier; otherwise the algorithm
            // starts from 1.
            if (alg.sklPodstawyJestMnoznikiem.Value)//SkladnikPodstawaMnoznik
            {
                a = pWartPocz;
            }
            else {
                a = 1;
            }
            string fSyWaluty = XSlSkPl.DajObiekt(alg.kodSkladn).syWaluty;
            int fNrParKP;
            try
            {
                // wart_Par1 holds the limit table number. Text that does not parse gives 0, which
                // skips the limit factor.
                fNrParKP = int.Parse(alg.wart_Par1);
            }
            catch
            { fNrParKP = 0; }
            DateTime DataWarunki;
            if (fNrParKP > 0)
            {
                // "M" takes a monthly minimum: non-calendar tables use the payment date, calendar
                // tables use the last day of the settlement month. Other wart_Par2 values apply no
                // limit.
                if (alg.wart_Par2 == "M")
                {
                    if (!KPLimityNaglowki.DajObiekt(fNrParKP).kalendarzowo.Value)
                    {
                        a = a * KPLimityMc.DajObiekt(fNrParKP, pDataWyplaty).minMc;
                    }
                    else {
                        Decimal fPar1 = a;
                        Int32 fPar2 = fNrParKP;
                        // Example: settlement February 2024 gives 1 March, minus one day, so the
                        // limit is read for 29 February 2024.
                        DataWarunki = new DateTime(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value, 1);
                        DataWarunki = DataWarunki.AddMonths(1);
                        a = fPar1 * KPLimityMc.DajObiekt(fPar2, DataWarunki.AddDays(-1)).minMc;
                    }
                }
                else if (alg.wart_Par2 == "R")
                {
                    if (!KPLimityNaglowki.DajObiekt(fNrParKP).kalendarzowo.Value)
                    {
                        // A non-calendar "R" limit is read for 1 January of the payment year.
                        a = a * KPLimityMc.DajObiekt(fNrParKP, new DateTime(pDataWyplaty.Year, 1, 1)).minMc;
                    }
                    else {
                        Decimal fPar1 = a;
                        Int32 fPar2 = fNrParKP;
                        DataWarunki = new DateTime(pKPWS.rokObrach.Value, 1, 1);
                        DataWarunki = DataWarunki.AddYears(1);
                        // First of January of the next year minus one day is 31 December of the
                        // payroll year. So a calendar-based "R" limit comes from that year's end.
                        a = fPar1 * KPLimityMc.DajObiekt(fPar2, DataWarunki.AddDays(-1)).minMc;
                    }
                }

            }
            // Example: a base of 2000 used as multiplier, with no limit and a weight of 0.5, gives
            // 1000 before rounding.
            a = a * pWartWaga;
            a = KPAlg_ZaokrWyniku(alg.kodSkladn, a);
            return a;
        }



        #endregion


    }
}
