/*
 * Two payroll algorithms turn a summed component value into a percentage of a base, scaled by a
 * weight. Each loads its KPAlgorytmy settings by id and picks the start value. It adds the sums of
 * component wart_Par1 over a window chosen by sposobSumowania and iloscMcyWstecz, then applies the
 * percentage and weight. It rounds per component code and, if enabled, runs two control passes on
 * the result. The two methods differ only in the summing helper family they call: SS_* for
 * algorithm 2 and SK_* for algorithm 3.
 */
using System;
using System.Data;

using Infra.Slowniki.Ogolne;
using Infra.Typy;

using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki;


namespace Infra.KP.ListaPlac
{
    public partial class CntrlListaPlac
    {

        /// <summary>
        /// Result is start value × (sum / 100) × pWartWaga, rounded and optionally checked. When
        /// sposobSumowania matches no branch, or a lifted comparison with a null iloscMcyWstecz is
        /// false, the sum stays 0, so the result is 0 and the controls are skipped.
        /// </summary>
        public decimal KPAlgorytm2_Oblicz(int pIdAlgorytmu, decimal pWartPocz, KPWyplatySkladniki pKPWS, DateTime pDataWyplaty, decimal pWartWaga, DataTable pRobSkladniki)
        {
            decimal wynik = 0;
            KPAlgorytmy alg = KPAlgorytmy.DajObiekt(pIdAlgorytmu);
            // With the flag set the sum acts as a percentage of pWartPocz; otherwise the start
            // value 1 makes the sum itself the result, divided by 100.
            if (alg.sklPodstawyJestMnoznikiem.Value == true)
                wynik = pWartPocz;
            else
                wynik = 1;

            string kodSkladnikSuma = alg.wart_Par1;
            // Only a first character of 't' or 'T' in wart_Par2 sets this; null, empty or
            // whitespace gives false and avoids Substring on an empty string.
            bool nastMiesMinusPod = string.IsNullOrWhiteSpace(alg.wart_Par2) ? false : alg.wart_Par2.Substring(0, 1).ToUpper() == "T";
            decimal sumaSuma = 0;

            // Only the zero-month branches add the current list's values through the *_OB helper;
            // the month-back loops sum past months only.
            if (alg.sposobSumowania == 'B')  //1. w ramach bieżącej listy według REJ
                sumaSuma = SS_OB(kodSkladnikSuma, 'B', pRobSkladniki);  //OBLICZ BIEŻĄCY

            else if (alg.sposobSumowania == 'O' && alg.iloscMcyWstecz == 0)  //2. w ramach odpoczynku chorobowego
            {
                sumaSuma = SS_OB(kodSkladnikSuma, 'B', pRobSkladniki);  //OBLICZ BIEŻĄCY
                // The flag picks the helper overload without podstDodat; otherwise podstDodat is
                // passed as an extra argument.
                if (nastMiesMinusPod)
                    sumaSuma += SS_MO(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value),
                                     kodSkladnikSuma, 'B', pKPWS.nrListy.Value);   //ścieżka 2.OCH wg REJ
                else
                    sumaSuma += SS_MO(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value),
                                     kodSkladnikSuma, 'B', pKPWS.nrListy.Value, pKPWS.podstDodat.Value);   //ścieżka 2.OCH podst.dodat
            }
            else if (alg.sposobSumowania == 'O' && alg.iloscMcyWstecz.Value > 0)  //2 .w ramach odpoczynku chorobowego
            {
                for (int i = 0; i < alg.iloscMcyWstecz.Value; i++)
                {
                    // Months count back from the month before mcObrach, shifted by
                    // mcStartowyPrzesun. With mcObrach 3, no shift and 3 months, it is 2, 1, 0,
                    // and 0 becomes December of the previous year. The wrap adds 12 once, so -1
                    // becomes November.
                    int it = (pKPWS.mcObrach.Value - 1) - i - alg.mcStartowyPrzesun.Value;
                    // In the loop the list number passed is 0, unlike the zero-month branch, which
                    // passes pKPWS.nrListy.
                    if (nastMiesMinusPod)
                        sumaSuma += SS_MO(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(it > 0 ? pKPWS.rokObrach.Value : pKPWS.rokObrach.Value - 1, it > 0 ? it : it + 12),
                                          kodSkladnikSuma, 'B', 0);   //ścieżka 2.OCH wg REJ
                    else
                        sumaSuma += SS_MO(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(it > 0 ? pKPWS.rokObrach.Value : pKPWS.rokObrach.Value - 1, it > 0 ? it : it + 12),
                                          kodSkladnikSuma, 'B', 0, pKPWS.podstDodat.Value);   //ścieżka 2.OCH podst.dodat
                }
            }
            else if (alg.sposobSumowania == 'W' && alg.iloscMcyWstecz == 0)  //3. w ramach wypłacanej listy
            {
                sumaSuma = SS_OB(kodSkladnikSuma, 'B', pRobSkladniki);   //OBLICZ BIEŻĄCY
                // The period here is the year and month of pDataWyplaty, not the settlement month.
                sumaSuma += SS_MK(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(pDataWyplaty.Year, pDataWyplaty.Month),
                                     kodSkladnikSuma, 'B');   //ścieżka 3.WL wg REJ
            }
            else if (alg.sposobSumowania == 'W' && alg.iloscMcyWstecz > 0)  //3 .w ramach wypłacanej listy
            {
                for (int i = 0; i < alg.iloscMcyWstecz.Value; i++)
                {
                    int it = (pKPWS.mcObrach.Value - 1) - i - alg.mcStartowyPrzesun.Value;
                    // Month offsets come from mcObrach while the year, and its step back on wrap,
                    // comes from pDataWyplaty.
                    sumaSuma += SS_MK(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(it > 0 ? pDataWyplaty.Year : pDataWyplaty.Year - 1, it > 0 ? it : it + 12),
                                      kodSkladnikSuma, 'B');   //ścieżka 3.WL wg REJ
                }
            }
            else if (alg.sposobSumowania == 'N' && alg.iloscMcyWstecz == 0)  //3. w ramach należnego miesiąca
            {
                sumaSuma = SS_OB(kodSkladnikSuma, 'B', pRobSkladniki);   //OBLICZ BIEŻĄCY
                // The period is the due year and month, rokNalezny and mcNalezny, of the payout
                // record.
                sumaSuma += SS_MN(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(pKPWS.rokNalezny.Value, pKPWS.mcNalezny.Value),
                                     kodSkladnikSuma, 'B');
            }
            else if (alg.sposobSumowania == 'N' && alg.iloscMcyWstecz > 0)  //3 .w ramach należnego miesiąca
            {
                for (int i = 0; i < alg.iloscMcyWstecz.Value; i++)
                {
                    int it = (pKPWS.mcObrach.Value - 1) - i - alg.mcStartowyPrzesun.Value;
                    // Offsets come from mcObrach, but the year wraps from rokNalezny.
                    sumaSuma += SS_MN(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(it > 0 ? pKPWS.rokNalezny.Value : pKPWS.rokNalezny.Value - 1, it > 0 ? it : it + 12),
                                      kodSkladnikSuma, 'B');
                }
            }
            // Example: start value 2000, sum 15 and weight 1 give 2000 × 0.15 × 1 = 300 before
            // rounding.
            wynik *= sumaSuma / 100;
            wynik *= pWartWaga;
            // Rounding uses the result's component code and happens before the controls, so they
            // see the rounded value.
            wynik = KPAlg_ZaokrWyniku(alg.kodSkladn, wynik);

            // Zero results skip both controls; the zero check is made once, before either runs.
            if (alg.kontrolujWynik == true && wynik != 0)
            {
                KPAlg_KontrolujWynik_T(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value), pDataWyplaty,
                     alg.kodSkladn, alg.okresKontrolny.Value, pKPWS.nrListy.Value, ref wynik);
                // Runs after the T control, so it works on the value that control may have changed
                // through ref, even if it became 0.
                KPAlg_KontrolujWynik_S(alg.sklZakresuWyniku, pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value), pKPWS.nrListy.Value, ref wynik,
                     pRobSkladniki);
            }
            return wynik;
        }

        /// <summary>
        /// Algorithm 3 repeats algorithm 2 step for step, with the same branches, month arithmetic,
        /// percentage, weight, rounding and controls. It sums through the SK_* helpers instead of
        /// SS_*, so a change to one method's flow usually needs the same change in the other.
        /// </summary>
        public decimal KPAlgorytm3_Oblicz(int pIdAlgorytmu, decimal pWartPocz, KPWyplatySkladniki pKPWS, DateTime pDataWyplaty, decimal pWartWaga, DataTable pRobSkladniki)
        {
            decimal wynik = 0;
            KPAlgorytmy alg = KPAlgorytmy.DajObiekt(pIdAlgorytmu);
            // A start value of 1 makes the result the summed value divided by 100 and weighted.
            if (alg.sklPodstawyJestMnoznikiem.Value == true)
                wynik = pWartPocz;
            else
                wynik = 1;

            string kodSkladnikSuma = alg.wart_Par1;
            // Only a first character of 't' or 'T' selects the SK_MO overload without podstDodat.
            bool nastMiesMinusPod = string.IsNullOrWhiteSpace(alg.wart_Par2) ? false : alg.wart_Par2.Substring(0, 1).ToUpper() == "T";
            decimal sumaSuma = 0;

            if (alg.sposobSumowania == 'B')  //1. w ramach bieżącej listy według REJ
                sumaSuma = SK_OB(kodSkladnikSuma, 'B', pRobSkladniki);  //OBLICZ BIEŻĄCY

            else if (alg.sposobSumowania == 'O' && alg.iloscMcyWstecz == 0)  //2. w ramach odpoczynku chorobowego
            {
                sumaSuma = SK_OB(kodSkladnikSuma, 'B', pRobSkladniki);  //OBLICZ BIEŻĄCY
                if (nastMiesMinusPod)
                    sumaSuma += SK_MO(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value),
                                     kodSkladnikSuma, 'B', pKPWS.nrListy.Value);   //ścieżka 2.OCH wg REJ
                else
                    sumaSuma += SK_MO(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value),
                                     kodSkladnikSuma, 'B', pKPWS.nrListy.Value, pKPWS.podstDodat.Value);   //ścieżka 2.OCH podst.dodat
            }
            else if (alg.sposobSumowania == 'O' && alg.iloscMcyWstecz.Value > 0)  //2 .w ramach odpoczynku chorobowego
            {
                for (int i = 0; i < alg.iloscMcyWstecz.Value; i++)
                {
                    // Same back-count as algorithm 2: a month index of 0 or below wraps to the
                    // previous year by adding 12 once.
                    int it = (pKPWS.mcObrach.Value - 1) - i - alg.mcStartowyPrzesun.Value;
                    if (nastMiesMinusPod)
                        sumaSuma += SK_MO(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(it > 0 ? pKPWS.rokObrach.Value : pKPWS.rokObrach.Value - 1, it > 0 ? it : it + 12),
                                          kodSkladnikSuma, 'B', 0);   //ścieżka 2.OCH wg REJ
                    else
                        sumaSuma += SK_MO(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(it > 0 ? pKPWS.rokObrach.Value : pKPWS.rokObrach.Value - 1, it > 0 ? it : it + 12),
                                          kodSkladnikSuma, 'B', 0, pKPWS.podstDodat.Value);   //ścieżka 2.OCH podst.dodat
                }
            }
            else if (alg.sposobSumowania == 'W' && alg.iloscMcyWstecz == 0)  //3. w ramach wypłacanej listy
            {
                sumaSuma = SK_OB(kodSkladnikSuma, 'B', pRobSkladniki);   //OBLICZ BIEŻĄCY
                // Summing by payout list uses pDataWyplaty's year and month, not the settlement
                // period.
                sumaSuma += SK_MK(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(pDataWyplaty.Year, pDataWyplaty.Month),
                                     kodSkladnikSuma, 'B');   //ścieżka 3.WL wg REJ
            }
            else if (alg.sposobSumowania == 'W' && alg.iloscMcyWstecz > 0)  //3 .w ramach wypłacanej listy
            {
                for (int i = 0; i < alg.iloscMcyWstecz.Value; i++)
                {
                    int it = (pKPWS.mcObrach.Value - 1) - i - alg.mcStartowyPrzesun.Value;
                    // Year comes from pDataWyplaty, month from mcObrach minus offsets.
                    sumaSuma += SK_MK(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(it > 0 ? pDataWyplaty.Year : pDataWyplaty.Year - 1, it > 0 ? it : it + 12),
                                      kodSkladnikSuma, 'B');   //ścieżka 3.WL wg REJ
                }
            }
            else if (alg.sposobSumowania == 'N' && alg.iloscMcyWstecz == 0)  //3. w ramach należnego miesiąca
            {
                sumaSuma = SK_OB(kodSkladnikSuma, 'B', pRobSkladniki);   //OBLICZ BIEŻĄCY
                sumaSuma += SK_MN(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(pKPWS.rokNalezny.Value, pKPWS.mcNalezny.Value),
                                     kodSkladnikSuma, 'B');
            }
            else if (alg.sposobSumowania == 'N' && alg.iloscMcyWstecz > 0)  //3 .w ramach należnego miesiąca
            {
                for (int i = 0; i < alg.iloscMcyWstecz.Value; i++)
                {
                    int it = (pKPWS.mcObrach.Value - 1) - i - alg.mcStartowyPrzesun.Value;
                    // Year wraps from rokNalezny while the month index is counted from mcObrach.
                    sumaSuma += SK_MN(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(it > 0 ? pKPWS.rokNalezny.Value : pKPWS.rokNalezny.Value - 1, it > 0 ? it : it + 12),
                                      kodSkladnikSuma, 'B');
                }
            }
            // The sum is a percentage, so 15 gives a factor of 0.15.
            wynik *= sumaSuma / 100;
            wynik *= pWartWaga;
            wynik = KPAlg_ZaokrWyniku(alg.kodSkladn, wynik);

            // Controls run only for a non-zero rounded result, and T always runs before S.
            if (alg.kontrolujWynik == true && wynik != 0)
            {
                KPAlg_KontrolujWynik_T(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value), pDataWyplaty,
                     alg.kodSkladn, alg.okresKontrolny.Value, pKPWS.nrListy.Value, ref wynik);
                KPAlg_KontrolujWynik_S(alg.sklZakresuWyniku, pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value), pKPWS.nrListy.Value, ref wynik,
                     pRobSkladniki);
            }
            return wynik;
        }
    }
}
