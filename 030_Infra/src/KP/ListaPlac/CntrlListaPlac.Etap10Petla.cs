/*
 * Runs the payroll list's stage 10 for each row of kpWyplatyOsoby, where each row is one employee
 * and contract. For each row it loads the pattern and the employee's contracts valid between
 * vDataOd and vDataDo for the register, then calls the stage-10 steps in a fixed order: new
 * components, bills, fixed pay, base pay with absences, leave equivalent, benefits, working time,
 * insurance, seniority and loans, and finally KPLPRejestr_Osoba. The register, the pattern's
 * jakZS* fields compared with 48, and whether a valid contract matches the row decide which steps
 * run. The contract table, the match flag and the summed working time are rebuilt for each row and
 * shared by that row's steps.
 */
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using System;
using System.Collections.Generic;
using System.Data;
using Infra.Logger;
using Infra.Obliczenia;
using Infra.Bazodanowe.SQLe.Elem;
using Infra.KP.Dziedzinowa;
using Infra.Formy;
using Infra.Typy;
using Infra.Standardy;
using Infra.XSrodowisko;


namespace Infra.KP.ListaPlac
{
    public partial class CntrlListaPlac
    {
        /// <summary>
        /// Przetwarza listę etapami - petla przez pracowników
        /// </summary>
        /// <param name="pRejestr">'P' lub 'C'</param>
        /// <param name="pRok">rok listy</param>
        /// <param name="pMiesiac">miesiąc listy</param>
        /// <param name="pNrListy">numer listy</param>
        /// <param name="pOkres">okres</param>
        /// <param name="pRokNalezny">rok przypisany do listy (jeżeli jest to korekta listy płac)</param>
        /// <param name="pMiesNalezny">miesiąc przypisany do listy (jeżeli jest to korekta listy płac)</param>
        /// <param name="pPodstDodat">podstawowa(P)/dodatkowa(D)</param>
        public void KPLPEtap10Petla(DataTable kpWyplatyOsoby, DateTime vDataOd, DateTime vDataDo, string pWzorzecLP,
            char pRejestr, int pRok, int pMiesiac, int pNrListy, int pOkres, int pRokNalezny, int pMiesNalezny, char pPodstDodat
            , IRaportPostepu raporter
            )
        {
            // The "ProgPS" global parameter is read once before the loop, and the loan step runs
            // only when its text is exactly "T".
            bool zawieraniePozyczek = KPParGlob.DajObiekt(0, "ProgPS").tekstParam == "T";

            // Each row needs TypUmowy (only its first character is used), NrEwid and
            // NrUmowyWyplaty. An empty table does nothing and reports no progress.
            for (int p = 0; p < kpWyplatyOsoby.Rows.Count; p++)
            {
                Infra.KP.Dziedzinowa.KPKUPiC kpKUPiC = KPKUPiC.DajObiekt(kpWyplatyOsoby.Rows[p]["TypUmowy"].ToString()[0], Convert.ToInt32(kpWyplatyOsoby.Rows[p]["NrEwid"].ToString()), kpWyplatyOsoby.Rows[p]["NrUmowyWyplaty"].ToString());

                // NrEwid goes through ToString and Convert.ToInt32, so a non-numeric value throws
                // and stops the loop partway through the list.
                int nrEwid = Convert.ToInt32(kpWyplatyOsoby.Rows[p]["NrEwid"].ToString());
                string nrUmowy = kpWyplatyOsoby.Rows[p]["NrUmowyWyplaty"].ToString();

                // The same pattern is fetched again for every row; its jakZS* fields gate most of
                // the steps below.
                KPWyplatyWzorce kpWzorzec = KPWyplatyWzorce.DajObiekt(pWzorzecLP);



                // For a register other than 'P' or 'C' this table stays empty, so every
                // per-contract loop is skipped and typUmowyDlaWynagrodzenia stays false.
                DataTable kpKUPiCtabela = new DataTable();
                if (pRejestr == 'P')
                {
                    // Register 'P' asks only for contracts of type '1'; register 'C' at the next
                    // branch asks for all other types.
                    kpKUPiCtabela = KPKUPiC.DajWazneUmowyPracownikaWOkresie(nrEwid, vDataOd, vDataDo, pPodstDodat, '1');
                }
                else if (pRejestr == 'C')
                {
                    kpKUPiCtabela = KPKUPiC.DajWazneUmowyPracownikaWOkresieTypUmowyInnyNiz1(nrEwid, vDataOd, vDataDo, pPodstDodat);
                }

                // Set when any valid contract has the row's contract number and the same
                // pPodstDodat. For example, row contract "A" with pPodstDodat 'D' matches only a
                // contract "A" marked 'D'. Most later steps require it.
                bool typUmowyDlaWynagrodzenia = false;
                foreach (DataRow data in kpKUPiCtabela.Rows)
                {
                    Infra.KP.Dziedzinowa.KPKUPiC umowa = Infra.KP.Dziedzinowa.KPKUPiC.DataRow2KPKUPiC(data);
                    // The OR keeps a match once found, and the loop checks every contract without
                    // stopping early.
                    typUmowyDlaWynagrodzenia = typUmowyDlaWynagrodzenia || ((umowa.nrUmowy == nrUmowy) && (umowa.podstDodat == pPodstDodat));

                }


                if ((pRejestr == 'P'
                    && (kpWzorzec.jakZSS_typU != 48)
                    && (typUmowyDlaWynagrodzenia)))
                {
                    // Sums the working hours and days of contracts that cover only part of the
                    // month. The total is passed unchanged to every KPLPEtap10_SkPlacNowa call
                    // below.
                    DniGodzRobocze wymiarCzasuPracyUmow = default(DniGodzRobocze);

                    foreach (DataRow data in kpKUPiCtabela.Rows)
                    {
                        Infra.KP.Dziedzinowa.KPKUPiC umowa = Infra.KP.Dziedzinowa.KPKUPiC.DataRow2KPKUPiC(data);
                        // Month bounds come from pRok and pMiesiac. For example, 2024 and 2 give 1
                        // Feb and 29 Feb 2024, because AddMonths(1).AddDays(-1) lands on the
                        // month's last day.
                        var vDataDoMiesiac = new DateTime(pRok, pMiesiac, 1).AddMonths(1).AddDays(-1);
                        var vDataOdMiesiac = new DateTime(pRok, pMiesiac, 1);

                        // The contract's end is vDataDo unless an end or termination date falls
                        // before it, so it is never later than vDataDo. For example, with vDataDo
                        // 31 Mar, a contract ending 15 Mar with no termination date gives 15 Mar.
                        // A termination date, when set, is checked instead of the contract end.
                        var vDataDoUmowy = vDataDo;

                        if (umowa.dataZakoncz == XKPConst.DataZerowa && umowa.dataUmowyDo == XKPConst.DataZerowa)
                        {
                            vDataDoUmowy = vDataDo; //wariant podstawowy
                        }
                        else if (umowa.dataZakoncz == XKPConst.DataZerowa && umowa.dataUmowyDo < vDataDo)
                        {
                            vDataDoUmowy = umowa.dataUmowyDo;
                        }
                        else if (umowa.dataZakoncz != XKPConst.DataZerowa && umowa.dataZakoncz < vDataDo)
                        {
                            vDataDoUmowy = umowa.dataZakoncz;
                        }


                        KPKHP.DajObiektOstatniPrzedDataTylkoUA(nrEwid, kpWyplatyOsoby.Rows[p]["TypUmowy"].ToString()[0],
                            umowa.nrUmowy, vDataDoMiesiac);
                        DniGodzRobocze WymiarCzasuPracyWMiesiacu = new DniGodzRobocze();


                        var cab = new Kadry.KPEKP.Logika.CntrlAbsencje(upr);
                        // Only a contract that starts after the 1st or ends before the month's
                        // last day adds to the total. The range is clipped to the month, e.g. a
                        // contract from the 10th to the end of February 2013 adds the working
                        // days of that range. The days count working days from the work calendar.
                        if (umowa.dataUmowyOd > vDataOdMiesiac || vDataDoUmowy < vDataDoMiesiac)
                        {
                            Kadry.KPEKP.Logika.CntrlAbsencje lka = new Kadry.KPEKP.Logika.CntrlAbsencje(upr);
                            // Clipping to the month: a contract from 1 Jan terminated on 18 Feb,
                            // with month Feb, gives the range 1 Feb to 18 Feb.
                            var dataOdF = Math2.Max(umowa.dataUmowyOd, vDataOdMiesiac);
                            var dataDoF = Math2.Min(vDataDoUmowy, vDataDoMiesiac);
                            // KPKalCzasRob fills the month's hours and days through the out
                            // parameter. Hours are added through DecimalHM and days are added
                            // separately into the running total.
                            lka.KPKalCzasRob(dataOdF, dataDoF, nrEwid, umowa.typUmowy.ToString(), umowa.nrUmowy, out WymiarCzasuPracyWMiesiacu);
                            wymiarCzasuPracyUmow.GodzinyRobocze.DecimalHM += WymiarCzasuPracyWMiesiacu.GodzinyRobocze.DecimalHM;
                            var dni = WymiarCzasuPracyWMiesiacu.DniRobocze;
                            wymiarCzasuPracyUmow.DniRobocze += dni;


                        }
                    }


                    if (kpWzorzec != null)
                    {
                        // Components of type ("S","U") are picked for removal. All of them are
                        // picked when jakZSS_typU is 49; when it is 50, only those listed in the
                        // pattern are picked. Other values pass an empty array, so removal
                        // precedes the new components added below.
                        List<string> skladnikiDoUsuniecia = new List<string>();
                        foreach (string skladnik in GarmeTor.XSlSkPl.DajSkladnikiPlacODanymTypie(new TypSkladnikaPlacy("S", "U")))
                        {
                            if (kpWzorzec.jakZSS_typU == 49
                                || (kpWzorzec.jakZSS_typU == 50 && KPWyplatyWzorceSkladniki.CzyIstnieje(kpWzorzec.wzorzecLP, skladnik)))
                            {
                                skladnikiDoUsuniecia.Add(skladnik);
                            }
                        }
                        // Removal is limited to components written by stage "10" for this person,
                        // list and month.
                        string etap = "10";
                        KPWyplatySkladniki.UsunListeSkladnikowZEtapu(nrEwid, pOkres, pRejestr, new RokMiesiac(pRok, pMiesiac), pNrListy, pPodstDodat, etap, skladnikiDoUsuniecia.ToArray());
                    }


                    //Składniki nowe
                    foreach (DataRow data in kpKUPiCtabela.Rows)
                    {
                        Infra.KP.Dziedzinowa.KPKUPiC umowa = Infra.KP.Dziedzinowa.KPKUPiC.DataRow2KPKUPiC(data);

                        // The end date follows the same three cases as in the working-time loop
                        // above, recomputed for each contract.
                        var vDataDoUmowy = vDataDo;

                        if (umowa.dataZakoncz == XKPConst.DataZerowa && umowa.dataUmowyDo == XKPConst.DataZerowa)
                        {
                            vDataDoUmowy = vDataDo; //wariant podstawowy
                        }
                        else if (umowa.dataZakoncz == XKPConst.DataZerowa && umowa.dataUmowyDo < vDataDo)
                        {
                            vDataDoUmowy = umowa.dataUmowyDo;
                        }
                        else if (umowa.dataZakoncz != XKPConst.DataZerowa && umowa.dataZakoncz < vDataDo)
                        {
                            vDataDoUmowy = umowa.dataZakoncz;
                        }

                        // The start is the later of the contract start and vDataOd. The flag is
                        // true when the employee has more than one valid contract.
                        KPLPEtap10_SkPlacNowa(pRejestr, pOkres, pRok, pMiesiac, pNrListy, nrEwid, kpWyplatyOsoby.Rows[p]["TypUmowy"].ToString()[0],
                            nrUmowy, pRokNalezny, pMiesNalezny, Math2.Max(umowa.dataUmowyOd, vDataOd), vDataDoUmowy, pWzorzecLP, umowa.nrUmowy, kpKUPiCtabela.Rows.Count > 1, wymiarCzasuPracyUmow);
                    }
                }


                // Bills run for every 'C' row, whether or not a contract matched.
                if (pRejestr == 'C')
                {
                    KPLPEtap10_Rachunki(pRejestr, pOkres, pRok, pMiesiac, pNrListy, nrEwid, kpWyplatyOsoby.Rows[p]["TypUmowy"].ToString()[0], nrUmowy,
                                           pPodstDodat, pWzorzecLP);
                }


                // Fixed pay needs a matching contract and at least one valid contract; the
                // jakZSS_typS gate applies only to register 'P'.
                if (typUmowyDlaWynagrodzenia)
                {
                    //Pensje/Stawki godzinowe
                    if ((pRejestr == 'P' && kpWzorzec.jakZSS_typS != 48) || pRejestr == 'C')
                    {
                        if (kpKUPiCtabela.Rows.Count > 0)
                        {
                            KPLPEtap10_Stale(pRejestr, pOkres, pRok, pMiesiac, pNrListy, nrEwid,
                                kpWyplatyOsoby.Rows[p]["TypUmowy"].ToString()[0], nrUmowy, pPodstDodat,
                                pRokNalezny, pMiesNalezny, pWzorzecLP);
                        }
                    }
                }

                //Wynagrodzenie zasadnicze
                if (
                    (pRejestr == 'P' && kpWzorzec.jakZSA != 48) || pRejestr == 'C'
                    )
                    foreach (DataRow data in kpKUPiCtabela.Rows)
                    {
                        Infra.KP.Dziedzinowa.KPKUPiC umowa = Infra.KP.Dziedzinowa.KPKUPiC.DataRow2KPKUPiC(data);
                        //jeżeli naliczona chorobowa to wyliczamy zasadnicze.
                        if (pRokNalezny == pRok && pMiesNalezny == pMiesiac)
                        {
                            var data2 = new DateTime(pRok, pMiesiac, 1);
                            KPLPEtap10_Absencje(pRejestr, pOkres, pRok, pMiesiac, pNrListy, nrEwid,
                                kpWyplatyOsoby.Rows[p]["TypUmowy"].ToString()[0], nrUmowy,
                                data2.AddMonths(-3).Year, data2.AddMonths(-3).Month,
                                pWzorzecLP, true, umowa.nrUmowy, umowa.podstDodat);
                            KPLPEtap10_Absencje(pRejestr, pOkres, pRok, pMiesiac, pNrListy, nrEwid,
                                kpWyplatyOsoby.Rows[p]["TypUmowy"].ToString()[0], nrUmowy,
                                data2.AddMonths(-2).Year, data2.AddMonths(-2).Month, pWzorzecLP, true, umowa.nrUmowy, umowa.podstDodat);
                            KPLPEtap10_Absencje(pRejestr, pOkres, pRok, pMiesiac, pNrListy, nrEwid,
                                kpWyplatyOsoby.Rows[p]["TypUmowy"].ToString()[0], nrUmowy,
                                data2.AddMonths(-1).Year, data2.AddMonths(-1).Month, pWzorzecLP, true, umowa.nrUmowy, umowa.podstDodat);
                        }

                        // The due-period call runs for every contract, also on correction lists
                        // whose due month differs from the list month.
                        KPLPEtap10_Absencje(pRejestr, pOkres, pRok, pMiesiac, pNrListy, nrEwid,
                           kpWyplatyOsoby.Rows[p]["TypUmowy"].ToString()[0], nrUmowy, pRokNalezny, pMiesNalezny,
                           pWzorzecLP, false, umowa.nrUmowy, umowa.podstDodat);
                    }


                // The "GFSDNI_EKU" parameter is read for each row. A non-empty text enables the
                // leave equivalent for register 'P' and is passed to it. The current list year and
                // month are used as the due period.
                string gfsdni_eku = KPParGlob.DajObiekt(0, "GFSDNI_EKU").tekstParam;
                if (gfsdni_eku.Length > 0)
                {
                    if (pRejestr == 'P' && kpWzorzec.jakZSA != 48)
                    {
                        KPLPEtap10_EkwiwalentUrlop(pRejestr, pOkres, pRok, pMiesiac, pNrListy, nrEwid,
                            kpWyplatyOsoby.Rows[p]["TypUmowy"].ToString()[0], nrUmowy, pRok, pMiesiac, gfsdni_eku);
                    }
                }

                //Zasiłek
                if (
                    (pRejestr == 'P' && kpWzorzec.jakZSZ != 48) || pRejestr == 'C'
                    )
                    foreach (DataRow data in kpKUPiCtabela.Rows)
                    {
                        Infra.KP.Dziedzinowa.KPKUPiC umowa = Infra.KP.Dziedzinowa.KPKUPiC.DataRow2KPKUPiC(data);
                        //jeżeli naliczona chorobowa to wyliczamy zasiłek.
                        if (pRokNalezny == pRok && pMiesNalezny == pMiesiac)
                        {
                            // Benefits follow the same three-previous-months rule as base pay,
                            // keyed on the same due-month test.
                            var data2 = new DateTime(pRok, pMiesiac, 1);
                            KPLPEtap10_Zasilki(pRejestr, pOkres, pRok, pMiesNalezny, pNrListy, nrEwid,
                               kpWyplatyOsoby.Rows[p]["TypUmowy"].ToString()[0], nrUmowy,
                               data2.AddMonths(-3).Year, data2.AddMonths(-3).Month,
                               pWzorzecLP, umowa.nrUmowy);
                            KPLPEtap10_Zasilki(pRejestr, pOkres, pRok, pMiesNalezny, pNrListy, nrEwid,
                               kpWyplatyOsoby.Rows[p]["TypUmowy"].ToString()[0], nrUmowy,
                               data2.AddMonths(-2).Year, data2.AddMonths(-2).Month,
                               pWzorzecLP, umowa.nrUmowy);
                            KPLPEtap10_Zasilki(pRejestr, pOkres, pRok, pMiesNalezny, pNrListy, nrEwid,
                               kpWyplatyOsoby.Rows[p]["TypUmowy"].ToString()[0], nrUmowy,
                               data2.AddMonths(-1).Year, data2.AddMonths(-1).Month,
                               pWzorzecLP, umowa.nrUmowy);

                        }

                        KPLPEtap10_Zasilki(pRejestr, pOkres, pRok, pMiesNalezny, pNrListy, nrEwid,
                                        kpWyplatyOsoby.Rows[p]["TypUmowy"].ToString()[0], nrUmowy, pRokNalezny, pMiesNalezny,
                                        pWzorzecLP, umowa.nrUmowy);
                    }


                //Wordłowość godzinowa/czas pracy
                if (pRejestr == 'P' && kpWzorzec.jakZSE != 48 && typUmowyDlaWynagrodzenia)
                {
                    foreach (DataRow data in kpKUPiCtabela.Rows)
                    {
                        Infra.KP.Dziedzinowa.KPKUPiC umowa = Infra.KP.Dziedzinowa.KPKUPiC.DataRow2KPKUPiC(data);
                        // The index lookup uses contract type '1' and the row's contract number,
                        // so it gives the same result on every pass; each call also passes the
                        // looped contract's number.
                        int indexKe = SzukajXIndeksK(pRok, pMiesiac, nrEwid, '1', nrUmowy);
                        KPLPEtap10_CzasPracy(pRejestr, pOkres, pRok, pMiesiac, pNrListy, nrEwid, nrUmowy,
                            pPodstDodat, indexKe, umowa.nrUmowy);
                    }
                }


                //Ubezpieczenia
                if ((
                    (pRejestr == 'P' && kpWzorzec.jakZSU != 48)
                    ) && typUmowyDlaWynagrodzenia
                    && KPWyplatySkladniki.CzyIstniejeNrEwidNaLiscie(pOkres, pRejestr, pRok, pMiesiac, pNrListy, pPodstDodat, nrEwid)
                    )
                {
                    KPLPEtap10_Ubezp(pRejestr, pOkres, pRok, pMiesNalezny, pNrListy, nrEwid,
                            kpWyplatyOsoby.Rows[p]["TypUmowy"].ToString()[0], nrUmowy, 'D', false);
                }
                if (KPWyplatySkladniki.CzyIstniejeNrEwidNaLiscie(pOkres, pRejestr, pRok, pMiesiac, pNrListy, pPodstDodat, nrEwid) && typUmowyDlaWynagrodzenia)
                {
                    KPLPEtap10_Ubezp(pRejestr, pOkres, pRok, pMiesNalezny, pNrListy, nrEwid,
                       kpWyplatyOsoby.Rows[p]["TypUmowy"].ToString()[0], nrUmowy, 'P', false);
                }

                //stażowe
                if (typUmowyDlaWynagrodzenia && pRejestr == 'P' && kpWzorzec.jakZSS_typU != 48 && kpKUPiCtabela.Rows.Count > 0)
                {
                    KPLPEtap10_Staz(pRejestr, pOkres, pRok, pMiesiac, pNrListy, nrEwid,
                        kpWyplatyOsoby.Rows[p]["TypUmowy"].ToString()[0], nrUmowy,
                        pRokNalezny, pMiesNalezny, pPodstDodat);
                }


                //Pożyczki
                if (zawieraniePozyczek && pRejestr == 'P' && kpWzorzec.jakZSP != 48 && typUmowyDlaWynagrodzenia)
                {
                    KPLPEtap10_pozyczki(pRejestr, pOkres, pRok, pMiesiac, pNrListy, nrEwid, nrUmowy, SzukajXIndeksK(pRok, pMiesiac, nrEwid, kpWyplatyOsoby.Rows[p]["TypUmowy"].ToString()[0], nrUmowy));
                }


                // The person is registered on the list under the due month pMiesNalezny, not the
                // list month.
                KPLPRejestr_Osoba(pRejestr, new RokMiesiac(pRok, pMiesNalezny), pNrListy, nrEwid, nrUmowy);

                // Progress advances by one per row; a null raporter skips reporting.
                if (raporter != null)
                    raporter.RaportPostep(1);

            }
        }


    }
}
