/*
 * Computes two payroll component values for one payout record of a payroll list. Algorithm 9
 * averages component amounts from the dismissal month, the three months before it and the twelve
 * months before it, scales them up for days lost to absence, and can divide by a monthly-hours
 * ratio. Algorithm 10 derives a percentage amount from component sums in the working table and
 * caps it by other sums. Both read their parameters from the algorithm record found by id, start
 * from the initial value or from 1, apply the weight and the rounding for the component code, and
 * run the T check and then the S check when the algorithm asks for control. Algorithm 10 also
 * inserts or updates "Korekta system" rows in the DataTable passed in, so the caller's table
 * changes as a side effect.
 */
using System;
using System.Data;
using System.Linq;

using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Kontener;
using Infra.Narzedzia;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.KP.Dziedzinowa;
using Infra.Wydruki;
using Infra.GarmeTor.XKP;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.GarmeTor.XKPSlowniki;
using Infra.KP.Slowniki;
using Infra.XOkresy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.ListaPlac
{
    public partial class CntrlListaPlac
    {
        #region ALGORYTMY


        /// <summary>
        /// Wylicza wynik algorytmu 9 - Wynagrodzenie stałe wyliczane na podstawie sekwencji skl za okres 13 miesięcy, lub zmienne za okres 3 i 12 miesięcy
        /// </summary>
        /// <param name="pIdAlgorytmu">Id algorytmu</param>
        /// <param name="pWartPocz">Wartość początkowa do przeliczania</param>
        /// <param name="pKPWS">Obiekt bieżącego rekordu wypłaty składników</param>
        /// <param name="pDataWyplaty">Data wyplaty</param>
        /// <param name="pDataZwolnienia">Data zwolnienia dla umów wypowiedzianych</param>
        /// <param name="pWartWaga">Waga składnika (z pracy za pełny etat lub za miesiąc)</param>
        /// <param name="pRobSkladniki">Zbiór składników robocy</param>
        /// <returns></returns>
        public decimal KPAlgorytm9_Oblicz(int pIdAlgorytmu, decimal pWartPocz, KPWyplatySkladniki pKPWS, DateTime pDataWyplaty, DateTime pDataZwolnienia, decimal pWartWaga, DataTable pRobSkladniki)
        {
            decimal wynik = 0;

            // The algorithm record drives everything below: par1 to par5 are passed as component
            // selectors to the SK_* helpers, and par6 is only compared with "T" to switch on the
            // hours scaling.
            var kpAlgorytm = KPAlgorytmy.DajObiekt(pIdAlgorytmu);

            var skl = kpAlgorytm.kodSkladn;
            var par1 = kpAlgorytm.wart_Par1; // skl
            var par2 = kpAlgorytm.wart_Par2; // skl.mn
            var par3 = kpAlgorytm.wart_Par3; // skl.mn
            var par4 = kpAlgorytm.wart_Par4; // skl.mn.mn
            var par5 = kpAlgorytm.wart_Par5; // skl.mn.mn
            var par6 = kpAlgorytm.wart_Par6; // T / N

            var mn = pKPWS.podstDodat.Value;

            // The first contract in the continuous chain for this employee and contract supplies a
            // start date; both month loops below stop once a month's last day is no longer after
            // it.
            UmowaIdentyfikator idPierwszejUmowy = KPKUPiC.DajPierwszaUmoweWCiaglosci(new UmowaIdentyfikator(pKPWS.nrEwid.Value, pKPWS.typUmowy.Value, pKPWS.nrUmowy));
            var dataPierwszejUmowy = KPKUPiC.DajObiekt(pKPWS.typUmowy.Value, pKPWS.nrEwid.Value, idPierwszejUmowy.NrUmowy).dataUmowyOd;

            // One absence controller serves the whole method: it resolves the working-time
            // calendar here, and it is reused for the per-month working and absence days inside
            // the loops.
            var absL = new CntrlAbsencje(upr);
            // ustalenie wymiaru etatu pracowniczego do obliczeń kadrowych
            var wymEtatuPracowniczy = absL.KPJakiKalPrac(pKPWS.nrEwid.Value, pKPWS.typUmowy.Value.ToString(), pKPWS.nrUmowy, pDataZwolnienia).Kalendarz;

            // Average daily full-time norm from the calendar for the dismissal year; it is only
            // used as the divisor in the par6 scaling.
            var srNorGodz = KPKalenNorRok.DajObiekt(wymEtatuPracowniczy, pDataZwolnienia.Year).srNorDobPelnyWym;
            // The employment-history entry looked up is the last one before the settlement month's
            // last day (first day plus one month minus one day), and its etat string is parsed
            // just below.
            var wymiarEtatuUA = KPKHP.DajObiektOstatniPrzedDataTylkoUA(pKPWS.nrEwid.Value, pKPWS.typUmowy.Value, pKPWS.nrUmowyWyplaty, new DateTime(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value, 1).AddMonths(1).AddDays(-1));
            // The yearly nominal hours divided by 12, rounded to 2 places and then multiplied by
            // DecimalEtat, give the monthly norm: e.g. 2016 hours give 168, and a half etat turns
            // that into 84.
            var wymiarEtatu = new WymiarEtatu().FromString00L00M(wymiarEtatuUA.etat);

            //norma godzin miesięczna
            var normaGodz = Math.Round(KPKalenDaty.DajSumeGodzNomDlaKalIOkresu(wymEtatuPracowniczy, new DateTime(pDataZwolnienia.Year, 1, 1), new DateTime(pDataZwolnienia.Year, 12, 31)) / 12, 2);
            //średnia norma godzin miesięczna
            normaGodz = normaGodz * wymiarEtatu.DecimalEtat;

            // When the base component acts as a multiplier, the final average is multiplied into
            // pWartPocz; otherwise the average becomes the result on its own because it is
            // multiplied into 1.
            if (((KPAlgorytmy)kpAlgorytm).sklPodstawyJestMnoznikiem.Value == true)
                wynik = pWartPocz;
            else
                wynik = 1;

            // Cwyn2 holds the dismissal-month amount. Cwyn3_1 and Cwyn3_2 are sums over three
            // months, and Cwyn4_1 and Cwyn4_2 are sums over twelve months; each pair is divided by
            // its month count at the end.
            decimal Cwyn2 = 0;
            decimal Cwyn3_1 = 0;
            decimal Cwyn3_2 = 0;
            decimal Cwyn4_1 = 0;
            decimal Cwyn4_2 = 0;

            int roMc_rok;
            int roMc_mc;

            // The dismissal-month amount for par1 is read from stored payroll data through SK_MO.
            Cwyn2 = SK_MO(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(pDataZwolnienia.Year, pDataZwolnienia.Month), par1, 'B', 0, "Korekta-DataUm");

            // If nothing is stored and the dismissal falls in the settlement month of the current
            // record, the amount is taken from the working table through SK_OB.
            if (Cwyn2 == 0
                    &&
                pDataZwolnienia.Year == pKPWS.rokObrach &&
                pDataZwolnienia.Month == pKPWS.mcObrach)
            {
                Cwyn2 = SK_OB(par1, 'B', pRobSkladniki);
            }

            // In the three-month pass, ilMiesiecyNieprac counts months that had working days left
            // after absences, ilNieprac sums those remaining days, and miesPsObliczone sums the
            // full calendar working days of the same months.
            int ilMiesiecyNieprac = 0;
            int ilNieprac = 0;
            int miesPsNorma;

            roMc_rok = pDataZwolnienia.Year;
            roMc_mc = pDataZwolnienia.Month;
            ilMiesiecyNieprac = 0;

            miesPsNorma = 0;
            int miesPsObliczone = 0;
            int mc = roMc_mc;

            var robCzasRob = new DniGodzRobocze();
            var absCzasRobAbs = new DniGodzRobocze();

            // Amounts are gathered only while i is 1 to 3. The condition stops the loop once more
            // than three months have been counted, or once the month end built from roMc_rok and
            // roMc_mc is no longer after the first contract's start.
            for (
                int i = 1;
                ilMiesiecyNieprac <= 3 &&
                new DateTime(roMc_rok, roMc_mc, 1).AddMonths(1).AddDays(-1)
                    > dataPierwszejUmowy;

                i++
                )
            {
                // The month is stepped back from the dismissal month: for month 5 and i = 2 it
                // gives month 3.
                mc = roMc_mc - i;
                // When the step crosses into an earlier year, month and year are recomputed from
                // the dismissal year. For example, month 2 with i = 3 gives month 11, and roMc_rok
                // becomes the year before.
                if (mc <= 0)
                {
                    DateTime mcWstecz = new DateTime(pDataZwolnienia.Year, roMc_mc, 1).AddMonths(-i);
                    mc = mcWstecz.Month;
                    roMc_rok = mcWstecz.Year;
                }

                if (i <= 3)
                {
                    // Cwyn3_1 adds the par2 amount for each of the three months, whether or not
                    // any days were worked.
                    Cwyn3_1 += SK_MK(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(roMc_rok, mc), par2, 'B');

                    // The calendar working days of the whole month for this contract come back in
                    // robCzasRob. The absence working days for the same month come back in
                    // absCzasRobAbs.
                    absL.KPKalCzasRob(new DateTime(roMc_rok, mc, 1),
                        new DateTime(roMc_rok, mc, 1).AddMonths(1).AddDays(-1),
                        new UmowaIdentyfikator(pKPWS.nrEwid.Value, pKPWS.typUmowy.Value, pKPWS.nrUmowy),
                        out robCzasRob);
                    absL.DajCzasAbsencjiWOkresie(pKPWS.nrEwid.Value,
                        (TypUmowyEnum)int.Parse(pKPWS.typUmowy.Value.ToString()),
                        pKPWS.podstDodat.Value == 'P' ? TypUmowyOPraceEnum.Podstawowa : TypUmowyOPraceEnum.Dodatkowa,
                        new DateTime(roMc_rok, mc, 1),
                        new DateTime(roMc_rok, mc, 1).AddMonths(1).AddDays(-1), out absCzasRobAbs);

                    // Only a month with working days left after absences adds par3 to Cwyn3_2 and
                    // adds to the day counters, so fully absent months are left out of the
                    // scaling.
                    if (robCzasRob.DniRobocze - absCzasRobAbs.DniRobocze > 0)
                    {
                        miesPsObliczone += robCzasRob.DniRobocze;
                        ilNieprac += robCzasRob.DniRobocze - absCzasRobAbs.DniRobocze;
                        ilMiesiecyNieprac += 1;

                        Cwyn3_2 += SK_MK(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(roMc_rok, mc), par3, 'B');
                    }
                }
            }

            // Cwyn3_2 is scaled from worked days up to full working days. For example, an amount
            // of 3000 with 60 working days and 45 worked days gives 3000 * 60 / 45 = 4000. The
            // guard prevents division by zero when no days were worked.
            if (ilNieprac > 0)
            {
                Cwyn3_2 = Math.Round(Cwyn3_2 * miesPsObliczone / ilNieprac, 2);
            }

            // The counters are reset so that the twelve-month pass starts again from the dismissal
            // month with fresh day totals.
            roMc_rok = pDataZwolnienia.Year;
            roMc_mc = pDataZwolnienia.Month;
            ilMiesiecyNieprac = 0;

            miesPsNorma = 0;
            miesPsObliczone = 0;
            mc = roMc_mc;

            robCzasRob = new DniGodzRobocze();
            absCzasRobAbs = new DniGodzRobocze();

            // The twelve-month pass takes at most 12 months back and stops early once a month's
            // last day is not after the first contract's start.
            for (
                int i = 1;
                i <= 12 &&
                new DateTime(roMc_rok, mc, 1).AddMonths(1).AddDays(-1)
                    > dataPierwszejUmowy;

                i++
                )
            {
                // A wrap below month 1 adds 12 and moves to the year before the dismissal:
                // dismissal month 3 with i = 5 gives -2, which becomes month 10 of the previous
                // year.
                mc = roMc_mc - i;
                if (mc <= 0)
                {
                    mc += 12;
                    roMc_rok = pDataZwolnienia.Year - 1;
                }

                // Unlike the three-month pass, every month here adds both par4 and par5, and no
                // month is skipped for absence.
                Cwyn4_1 += SK_MK(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(roMc_rok, mc), par4, 'B');

                absL.KPKalCzasRob(new DateTime(roMc_rok, mc, 1),
                    new DateTime(roMc_rok, mc, 1).AddMonths(1).AddDays(-1),
                    new UmowaIdentyfikator(pKPWS.nrEwid.Value, pKPWS.typUmowy.Value, pKPWS.nrUmowy),
                    out robCzasRob);
                absL.DajCzasAbsencjiWOkresie(pKPWS.nrEwid.Value,
                    (TypUmowyEnum)pKPWS.typUmowy.Value,
                    (TypUmowyOPraceEnum)pKPWS.podstDodat.Value,
                    new DateTime(roMc_rok, mc, 1),
                    new DateTime(roMc_rok, mc, 1).AddMonths(1).AddDays(-1), out absCzasRobAbs);
                // miesPsObliczone totals the calendar working days, and miesPsNorma totals those
                // days less absence days; the two are compared below.
                miesPsObliczone += robCzasRob.DniRobocze;
                miesPsNorma += robCzasRob.DniRobocze - absCzasRobAbs.DniRobocze;

                Cwyn4_2 += SK_MK(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(roMc_rok, mc), par5, 'B');
            }

            // Cwyn4_2 is scaled only when absences actually removed days and some days remain. For
            // example, 10000 with 250 working days and 200 worked days gives 12500.
            if ((miesPsObliczone > miesPsNorma) && (miesPsNorma > 0))
            {
                Cwyn4_2 = Math.Round((Cwyn4_2 * miesPsObliczone) / miesPsNorma, 2);
            }

            // The result is multiplied by one month plus the three-month average plus the
            // twelve-month average. For example, 1000 + (900 + 300) / 3 + (2400 + 1200) / 12 =
            // 1000 + 400 + 300 = 1700.
            wynik *=
                ((Cwyn2 + (Cwyn3_1 + Cwyn3_2) / 3) + (Cwyn4_1 + Cwyn4_2) / 12);

            //jeśli algorytm ma zapisane T-Tak to należy wynik / (norma godz.za miesiąc / norma godz.w Skal.sr)
            if (par6 == "T")
            {
                // The divisor is the monthly norm over the daily norm, rounded to 2 places. For
                // example, 84 / 8 = 10.5, so 1700 becomes about 161.90 before weighting.
                wynik = wynik / Math.Round(normaGodz / srNorGodz, 2);
            }

            // A zero weight leaves the result unweighted instead of zeroing it.
            if (pWartWaga != 0)
                wynik = wynik * pWartWaga;

            // Rounding depends on the algorithm's component code and happens before the control
            // checks, so those checks see the rounded value.
            wynik = KPAlg_ZaokrWyniku(((KPAlgorytmy)kpAlgorytm).kodSkladn, wynik);

            // Control runs only when the flag is set and the result is non-zero. The T check runs
            // before the S check, and each can change wynik through ref.
            if (((KPAlgorytmy)kpAlgorytm).kontrolujWynik.Value == true && wynik != 0)
            {
                KPAlg_KontrolujWynik_T(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value), pDataWyplaty, ((KPAlgorytmy)kpAlgorytm).kodSkladn,
                    ((KPAlgorytmy)kpAlgorytm).okresKontrolny.Value, pKPWS.nrListy.Value, ref wynik);

                KPAlg_KontrolujWynik_S(((KPAlgorytmy)kpAlgorytm).sklZakresuWyniku, pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value), pKPWS.nrListy.Value, ref wynik, pRobSkladniki);

            }

            return wynik;
        }

        #endregion //ALGORYTMY

        /// <summary>
        /// Wylicza wynik algorytmu 10 - Wynagrodzenie za dni po zmniejszeniu wymiaru etatu wyprzedzającym oświadczeniem pracownika
        /// uwaga algorytm musi dodatkowo wyliczać składniki dodatkowe 4060 i 4160 (pierwotną wartość składnika głównego i zastosowany mnożnik) - patrz spec algorytmu
        /// </summary>
        /// <param name="pIdAlgorytmu">Id algorytmu</param>
        /// <param name="pWartPocz">Wartość początkowa do przeliczania</param>
        /// <param name="pKPWS">Obiekt bieżącego rekordu wypłaty składników</param>
        /// <param name="pDataWyplaty">Data wyplaty</param>
        /// <param name="pWartWaga">Waga składnika (z pracy za pełny etat lub za miesiąc)</param>
        /// <param name="robSkladniki">Zbiór składników robocy</param>
        /// <returns></returns>
        public decimal KPAlgorytm10_Oblicz(int pIdAlgorytmu, decimal pWartPocz, KPWyplatySkladniki pKPWS, DateTime pDataWyplaty, decimal pWartWaga, DataTable robSkladniki)
        {

            decimal wynik = 1;
            // wynikPrzed becomes the value of the par2 "Korekta system" row, and korektaPo becomes
            // the value of the par7 row; each row is written only when its value is non-zero.
            decimal wynikPrzed = 0;
            decimal korektaPo = 0;

            var kpAlgorytm = KPAlgorytmy.DajObiekt(pIdAlgorytmu);

            if (((KPAlgorytmy)kpAlgorytm).sklPodstawyJestMnoznikiem.Value == true)
                wynik = pWartPocz;

            // The income type is looked up only for a non-empty par1; otherwise a default object
            // stays in place and jestKorekta remains false.
            var stPlRodzajPrzychodu = new KPSlRodzPrzy();
            if (kpAlgorytm.wart_Par1.Length > 0)
                stPlRodzajPrzychodu = KPSlRodzPrzy.DajObiekt(kpAlgorytm.wart_Par1);
            bool jestKorekta = false;

            // jestKorekta is true only when par1's income type has tax type 'Z' and cost type 'S',
            // par2 or par7 is set, and either the algorithm's component equals that type's tax
            // component or par2 is set.
            if (kpAlgorytm.wart_Par1.Length > 0)
            {
                if (stPlRodzajPrzychodu.typPodatku.Value == 'Z' && stPlRodzajPrzychodu.typKUP.Value == 'S')
                {
                    if (kpAlgorytm.wart_Par2.Length > 0 || kpAlgorytm.wart_Par7.Length > 0)
                    {
                        if (kpAlgorytm.kodSkladn == stPlRodzajPrzychodu.kodSklPodatku || kpAlgorytm.wart_Par2.Length > 0)
                            jestKorekta = true;
                    }
                }
            }

            // WyliczCwyn1 is the base amount taken from the working table for par1; the amounts
            // below are measured against what is left of it.
            decimal WyliczCwyn1 = SP_OB(kpAlgorytm.wart_Par1, robSkladniki);

            decimal SumaSkladnikow = 0;

            // Each optional parameter is read only when it is non-empty and otherwise stays 0.
            // par2 and par7 go through SS_OB, and par3 to par6 go through SK_OB.
            if (kpAlgorytm.wart_Par2.Length > 0)
                SumaSkladnikow = SS_OB(kpAlgorytm.wart_Par2, 'B', robSkladniki);

            decimal WyliczCwyn2 = 0;
            if (kpAlgorytm.wart_Par3.Length > 0)
                WyliczCwyn2 = SK_OB(kpAlgorytm.wart_Par3, 'B', robSkladniki);

            decimal WyliczCwyn3 = 0;
            if (kpAlgorytm.wart_Par4.Length > 0)
                WyliczCwyn3 = SK_OB(kpAlgorytm.wart_Par4, 'B', robSkladniki);

            decimal WyliczCwyn4 = 0;
            if (kpAlgorytm.wart_Par5.Length > 0)
                WyliczCwyn4 = SK_OB(kpAlgorytm.wart_Par5, 'B', robSkladniki);

            decimal WyliczCwyn5 = 0;
            if (kpAlgorytm.wart_Par6.Length > 0)
                WyliczCwyn5 = SK_OB(kpAlgorytm.wart_Par6, 'B', robSkladniki);

            decimal WyliczCwyn6 = 0;
            if (kpAlgorytm.wart_Par7.Length > 0)
                WyliczCwyn6 = SS_OB(kpAlgorytm.wart_Par7, 'B', robSkladniki);

            // par8 gives the number of decimal places for the rounding before the percentage.
            // int.Parse throws if it is not an integer, and an empty par8 means 0 places.
            int liczbaMiejsc = 0;
            if (kpAlgorytm.wart_Par8.Length > 0)
                liczbaMiejsc = int.Parse(kpAlgorytm.wart_Par8);
            // A positive amount for this fixed component selects the first branch below; zero or a
            // negative amount takes the branch that clears the par2 sum.
            decimal czyEmeryt = SK_OB("0000002", 'B', robSkladniki);

            decimal KorektaPo = 0;
            decimal korektaPoPar7 = 0;

            if (jestKorekta)
            {
                // The stored par2 correction is read only when the working table holds no "Korekta
                // system" row for par2, so a row already added in this run is not counted again.
                // Otherwise KorektaPo stays 0.
                if (!robSkladniki.Rows.Cast<DataRow>().Where(r => (string)r["KodSkPl"] == kpAlgorytm.wart_Par2 && (string)r["OpisPzycji"] == "Korekta system").Any())
                {
                    KorektaPo = -SSO_MK(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(pDataWyplaty.Year, pDataWyplaty.Month), kpAlgorytm.wart_Par2, 'B', "Korekta system");
                }
                // The stored par7 correction is negated and read whenever a correction applies; it
                // caps korektaPo later.
                korektaPoPar7 = -SSO_MK(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(pDataWyplaty.Year, pDataWyplaty.Month), kpAlgorytm.wart_Par7, 'B', "Korekta system");
            }


            if (czyEmeryt > 0)
            {
                // For example, a base of 1000 with a par2 sum of 1200 gives wynikPrzed = -200, so
                // the sum drops to exactly 1000 at the next step. A larger base takes the smaller
                // of the base and KorektaPo instead.
                if (WyliczCwyn1 <= SumaSkladnikow)
                {
                    wynikPrzed = WyliczCwyn1 - SumaSkladnikow;
                }
                else
                {
                    //odpowiednik Rodzaj przychodu: Korekty działalności podstawowej.
                    wynikPrzed = Math.Min(WyliczCwyn1, KorektaPo);
                }
            }
            else
            {
                // Without the fixed component, wynikPrzed cancels the par2 sum completely, so
                // SumaSkladnikow is 0 after the next step.
                wynikPrzed = -SumaSkladnikow;
            }

            SumaSkladnikow += wynikPrzed;

            // A positive par3 amount is capped by what remains of the base after the par2 sum; a
            // zero or negative amount is kept as it is.
            WyliczCwyn2 = WyliczCwyn2 > 0 ? Math.Min((WyliczCwyn1 - SumaSkladnikow), Math.Abs(WyliczCwyn2)) : WyliczCwyn2;

            // The par4 amount is capped by the remainder including the par3 amount. Below it is
            // taken as an absolute value and subtracted.
            WyliczCwyn3 = Math.Min((WyliczCwyn1 - SumaSkladnikow + WyliczCwyn2), Math.Abs(WyliczCwyn3));

            // pWartPocz acts as a percentage of the remainder. For example, 50 * (1000 - 0 + 0 -
            // 200) / 100 = 400 with a base of 1000, a par4 amount of 200 and the other amounts at
            // 0.
            wynik = pWartPocz * Math.Round(WyliczCwyn1 - SumaSkladnikow + WyliczCwyn2 /*dodatnie*/ - Math.Abs(WyliczCwyn3) /*zawsze ujemne*/, liczbaMiejsc) / 100;

            // When the result is positive but no more than the par7 sum, korektaPo is the negative
            // difference. For example, 400 against 500 gives -100, so par7 becomes 400 and the
            // result becomes 0 at the subtraction below.
            if (wynik > 0 && wynik <= WyliczCwyn6)
                korektaPo = wynik - WyliczCwyn6;

            // Above the par7 sum, korektaPo becomes the smaller of the result and the stored par7
            // correction.
            if (wynik > WyliczCwyn6)
            {
                korektaPo = Math.Min(wynik, korektaPoPar7);
            }

            WyliczCwyn6 += korektaPo;

            wynik = wynik - WyliczCwyn6;

            // The par5 and par6 amounts are each subtracted only up to the current result. For
            // example, 300 minus an absolute 500 gives 0, so a non-negative result is not pushed
            // below zero here.
            wynik = wynik - Math.Min(wynik, Math.Abs(WyliczCwyn4));

            wynik = wynik - Math.Min(wynik, Math.Abs(WyliczCwyn5));

            // Unlike algorithm 9, the weight is always applied, so a zero weight gives a zero
            // result.
            wynik = wynik * pWartWaga;

            wynik = KPAlg_ZaokrWyniku(((KPAlgorytmy)kpAlgorytm).kodSkladn, wynik);

            // Control runs as in algorithm 9: only for a non-zero result, with the T check first
            // and the S check second.
            if (((KPAlgorytmy)kpAlgorytm).kontrolujWynik.Value == true && wynik != 0)
            {

                KPAlg_KontrolujWynik_T(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value), pDataWyplaty, ((KPAlgorytmy)kpAlgorytm).kodSkladn,
                    ((KPAlgorytmy)kpAlgorytm).okresKontrolny.Value, pKPWS.nrListy.Value, ref wynik);

                KPAlg_KontrolujWynik_S(((KPAlgorytmy)kpAlgorytm).sklZakresuWyniku, pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value), pKPWS.nrListy.Value, ref wynik, robSkladniki);

            }

            //4060
            if (wynikPrzed != 0)
            {
                // A non-zero wynikPrzed is stored as a par2 "Korekta system" row for the same
                // register, month, list, employee and contract. A matching row is updated;
                // otherwise a new row is appended.
                bool jest = false;
                int pozycjaSkl = -1;
                // The search stops at the first match. Its month is compared with mcObrach of the
                // current record.
                for (int i = 0; i < robSkladniki.Rows.Count && !jest; ++i)
                {
                    KPWyplatySkladniki skl = KPWyplatySkladniki.DataRow2KPWyplatySkladniki(robSkladniki.Rows[i]);
                    if (skl.okresO.Value == pKPWS.okresO.Value &&
                        skl.rejestrLP.Value == pKPWS.rejestrLP.Value &&
                        skl.rokObrach.Value == pKPWS.rokObrach.Value &&
                        skl.mcObrach.Value == pKPWS.mcObrach.Value &&
                        skl.nrListy.Value == pKPWS.nrListy.Value &&
                        skl.nrEwid.Value == pKPWS.nrEwid.Value &&
                        skl.nrUmowy == pKPWS.nrUmowy &&
                        skl.typUmowy.Value == pKPWS.typUmowy.Value &&
                        skl.kodSkPl == kpAlgorytm.wart_Par2 &&
                        skl.opisPzycji == "Korekta system"
                        )
                    {
                        jest = true;
                        pozycjaSkl = i;
                    }
                }

                if (!jest)
                {
                    // The new row copies its keys from the current record. IloscDniPracy is the
                    // number of days in the settlement month, e.g. 30 for month 4.
                    var nowy = robSkladniki.NewRow();
                    nowy["DataCzas"] = DateTime.Now;
                    nowy["DniRobAbsencji"] = 0;
                    nowy["GodzRobAbsencji"] = 0;
                    nowy["IloscDniPracy"] = new DateTime(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value, 1).AddMonths(1).AddDays(-1).Day;
                    nowy["IndeksK"] = pKPWS.indeksK.Value;
                    nowy["KodSkPl"] = kpAlgorytm.wart_Par2;
                    // The calculation order comes from the component dictionary entry for par2.
                    nowy["KolejnoscObliczania"] = (XSlSkPl.DajObiekt(((KPAlgorytmy)kpAlgorytm).wart_Par2)).kolejnoscOblicz;
                    nowy["KolejnoscPotracania"] = 0;
                    nowy["KursDoWalutyBilansowej"] = 1;
                    // The currency is read from the payroll register: for PLN the rate is 1 and
                    // the currency value equals the amount, otherwise both are 0. The SyWaluty
                    // column is set to "PLN" in both cases.
                    if ((KPWyplatyRejestr.DajObiekt(pKPWS.okresO, pKPWS.rejestrLP, pKPWS.rokObrach, pKPWS.mcObrach, pKPWS.nrListy)).syWaluty == "PLN")
                    {
                        nowy["KursDoWalutyLp"] = 1;
                        nowy["WartoscWalutyLP"] = wynikPrzed;
                    }
                    else
                    {
                        nowy["KursDoWalutyLp"] = 0;
                        nowy["WartoscWalutyLP"] = 0;
                    }

                    // The new id is the highest IdPozycjiLP in the table plus one, e.g. ids 3, 7
                    // and 5 give 8. Every row must hold an integer there, because int.Parse throws
                    // otherwise.
                    int id = 0;
                    for (int j = 0; j < robSkladniki.Rows.Count; ++j)
                    {
                        int nId = int.Parse(robSkladniki.Rows[j]["IdPozycjiLP"].ToString());
                        if (nId > id) id = nId;
                    }
                    id++;
                    nowy["IdPozycjiLP"] = id;
                    nowy["KwartalNalezny"] = pKPWS.kwartalNalezny.Value;
                    nowy["McNalezny"] = pKPWS.mcObrach.Value;
                    nowy["McObrach"] = pKPWS.mcObrach.Value;
                    nowy["NrAbsencji"] = DBNull.Value;
                    nowy["NrDokumZrodlo"] = "";
                    nowy["NrEwid"] = pKPWS.nrEwid.Value;
                    nowy["Nrlisty"] = pKPWS.nrListy.Value;
                    nowy["TypUmowy"] = pKPWS.typUmowy.Value;
                    nowy["NrUmowy"] = pKPWS.nrUmowy;
                    nowy["NrUmowyWyplaty"] = pKPWS.nrUmowyWyplaty;
                    nowy["NrZasilku"] = DBNull.Value;
                    nowy["OkresO"] = pKPWS.okresO.Value;
                    nowy["Oper"] = upr.Login;
                    nowy["OpisPzycji"] = "Korekta system";
                    // PochodzenieEtap copies the record's value when it is 20 or 21 and is set to
                    // "20" otherwise. The record's value must be numeric for int.Parse.
                    nowy["PochodzenieEtap"] = (int.Parse(pKPWS.pochodzenieEtap) == 20 || int.Parse(pKPWS.pochodzenieEtap) == 21) ? pKPWS.pochodzenieEtap : "20";
                    nowy["PodstDodat"] = pKPWS.podstDodat.Value;
                    nowy["RejestrLP"] = pKPWS.rejestrLP.Value;
                    nowy["RokNalezny"] = pKPWS.rokObrach.Value;
                    nowy["RokObrach"] = pKPWS.rokObrach.Value;
                    nowy["SymbDokPlac"] = "";
                    nowy["SyWaluty"] = "PLN";
                    nowy["WartoscBilansowa"] = wynikPrzed;
                    nowy["WartoscLP"] = wynikPrzed;

                    // Adding the row changes the caller's table, so later lookups in this method
                    // and in later calls see it.
                    robSkladniki.Rows.Add(nowy);
                }
                else
                {
                    // For an existing row, only the description, the amounts, the rate and the
                    // currency value are overwritten; all other columns keep their values.
                    robSkladniki.Rows[pozycjaSkl]["OpisPzycji"] = "Korekta system";
                    robSkladniki.Rows[pozycjaSkl]["WartoscLP"] = wynikPrzed;
                    robSkladniki.Rows[pozycjaSkl]["WartoscBilansowa"] = wynikPrzed;
                    if ((KPWyplatyRejestr.DajObiekt(pKPWS.okresO, pKPWS.rejestrLP, pKPWS.rokObrach, pKPWS.mcObrach, pKPWS.nrListy)).syWaluty == "PLN")
                    {
                        robSkladniki.Rows[pozycjaSkl]["KursDoWalutyLP"] = 1;
                        robSkladniki.Rows[pozycjaSkl]["WartoscWalutyLP"] = wynikPrzed;
                    }
                    else
                    {
                        robSkladniki.Rows[pozycjaSkl]["KursDoWalutyLP"] = 0;
                        robSkladniki.Rows[pozycjaSkl]["WartoscWalutyLP"] = 0;
                    }
                }
            }

            // The same insert-or-update is done for korektaPo as a par7 "Korekta system" row,
            // matched by the same keys.
            if (korektaPo != 0)
            {
                bool jest = false;
                int pozycjaSkl = -1;
                for (int i = 0; i < robSkladniki.Rows.Count && !jest; ++i)
                {
                    KPWyplatySkladniki skl = KPWyplatySkladniki.DataRow2KPWyplatySkladniki(robSkladniki.Rows[i]);
                    if (skl.okresO.Value == pKPWS.okresO.Value &&
                        skl.rejestrLP.Value == pKPWS.rejestrLP.Value &&
                        skl.rokObrach.Value == pKPWS.rokObrach.Value &&
                        skl.mcObrach.Value == pKPWS.mcObrach.Value &&
                        skl.nrListy.Value == pKPWS.nrListy.Value &&
                        skl.nrEwid.Value == pKPWS.nrEwid.Value &&
                        skl.nrUmowy == pKPWS.nrUmowy &&
                        skl.typUmowy.Value == pKPWS.typUmowy.Value &&
                        skl.kodSkPl == kpAlgorytm.wart_Par7 &&
                        skl.opisPzycji == "Korekta system"
                        )
                    {
                        jest = true;
                        pozycjaSkl = i;
                    }
                }

                if (!jest)
                {
                    var nowy = robSkladniki.NewRow();
                    nowy["DataCzas"] = DateTime.Now;
                    nowy["DniRobAbsencji"] = 0;
                    nowy["GodzRobAbsencji"] = 0;

                    // The id here is computed the same way: the highest IdPozycjiLP plus one, with
                    // every value required to parse as an integer.
                    int id = 0;
                    for (int j = 0; j < robSkladniki.Rows.Count; ++j)
                    {
                        int nId = int.Parse(robSkladniki.Rows[j]["IdPozycjiLP"].ToString());
                        if (nId > id) id = nId;
                    }
                    id++;
                    nowy["IdPozycjiLP"] = id;
                    nowy["IloscDniPracy"] = new DateTime(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value, 1).AddMonths(1).AddDays(-1).Day;
                    nowy["IndeksK"] = pKPWS.indeksK.Value;
                    nowy["KodSkPl"] = kpAlgorytm.wart_Par7;
                    nowy["KolejnoscObliczania"] = (XSlSkPl.DajObiekt(((KPAlgorytmy)kpAlgorytm).wart_Par2)).kolejnoscOblicz;
                    nowy["KolejnoscPotracania"] = 0;
                    nowy["KursDoWalutyBilansowej"] = 1;
                    // The currency handling matches the par2 row: for a PLN register the rate is 1
                    // and the amount is copied, otherwise both are 0.
                    if ((KPWyplatyRejestr.DajObiekt(pKPWS.okresO, pKPWS.rejestrLP, pKPWS.rokObrach, pKPWS.mcObrach, pKPWS.nrListy)).syWaluty == "PLN")
                    {
                        nowy["KursDoWalutyLp"] = 1;
                        nowy["WartoscWalutyLP"] = korektaPo;
                    }
                    else
                    {
                        nowy["KursDoWalutyLp"] = 0;
                        nowy["WartoscWalutyLP"] = 0;
                    }

                    nowy["KwartalNalezny"] = pKPWS.kwartalNalezny.Value;
                    nowy["McNalezny"] = pKPWS.mcObrach.Value;
                    nowy["McObrach"] = pKPWS.mcObrach.Value;
                    nowy["NrAbsencji"] = DBNull.Value;
                    nowy["NrDokumZrodlo"] = "";
                    nowy["NrEwid"] = pKPWS.nrEwid.Value;
                    nowy["Nrlisty"] = pKPWS.nrListy.Value;
                    nowy["NrUmowy"] = pKPWS.nrUmowy;
                    nowy["NrUmowyWyplaty"] = pKPWS.nrUmowyWyplaty;
                    nowy["NrZasilku"] = DBNull.Value;
                    nowy["OkresO"] = pKPWS.okresO.Value;
                    nowy["Oper"] = upr.Login;
                    nowy["OpisPzycji"] = "Korekta system";
                    nowy["PochodzenieEtap"] = (int.Parse(pKPWS.pochodzenieEtap) == 20 || int.Parse(pKPWS.pochodzenieEtap) == 21) ? pKPWS.pochodzenieEtap : "20";
                    nowy["PodstDodat"] = pKPWS.podstDodat.Value;
                    nowy["RejestrLP"] = pKPWS.rejestrLP.Value;
                    nowy["RokNalezny"] = pKPWS.rokObrach.Value;
                    nowy["RokObrach"] = pKPWS.rokObrach.Value;
                    nowy["SymbDokPlac"] = "";
                    nowy["SyWaluty"] = "PLN";
                    nowy["TypUmowy"] = pKPWS.typUmowy.Value;
                    nowy["WartoscBilansowa"] = korektaPo;
                    nowy["WartoscLP"] = korektaPo;

                    robSkladniki.Rows.Add(nowy);
                }
                else
                {
                    // An existing par7 row gets the new amount and currency fields, and its other
                    // columns are kept.
                    robSkladniki.Rows[pozycjaSkl]["OpisPzycji"] = "Korekta system";
                    robSkladniki.Rows[pozycjaSkl]["WartoscLP"] = korektaPo;
                    robSkladniki.Rows[pozycjaSkl]["WartoscBilansowa"] = korektaPo;
                    if ((KPWyplatyRejestr.DajObiekt(pKPWS.okresO, pKPWS.rejestrLP, pKPWS.rokObrach, pKPWS.mcObrach, pKPWS.nrListy)).syWaluty == "PLN")
                    {
                        robSkladniki.Rows[pozycjaSkl]["KursDoWalutyLP"] = 1;
                        robSkladniki.Rows[pozycjaSkl]["WartoscWalutyLP"] = korektaPo;
                    }
                    else
                    {
                        robSkladniki.Rows[pozycjaSkl]["KursDoWalutyLP"] = 0;
                        robSkladniki.Rows[pozycjaSkl]["WartoscWalutyLP"] = 0;
                    }
                }
            }
            // The returned value was fixed before the rows were written; the inserted or updated
            // rows do not change it.
            return wynik;
        }
    }
}
