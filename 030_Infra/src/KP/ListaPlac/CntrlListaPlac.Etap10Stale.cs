/*
 * Plans an employee's fixed pay components onto one payroll list. The method first works out three
 * reference months: the current period, the due month and the month of the list's payout date. It
 * then removes stored components that do not fit the register, the contract type or the pay
 * template, and those already on the list. Each remaining component is checked against the yearly
 * tax-relief limit and valued from its own amount or a monthly limit table. A component with a
 * non-zero value is written as a list item, with currency fields filled before it is appended.
 */
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki;
using Infra.KP.Wydruki;
using Infra.Narzedzia;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.GarmeTor.XKPSlowniki;
using CsvHelper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Infra.KP.ListaPlac
{
    public partial class CntrlListaPlac
    {
        /// <summary>
        /// The due month (pRokNalezny, pMiesiacNalezny) decides validity for plain and due-based
        /// table values, while the list's payout month decides calendar-based table values.
        /// </summary>
        private void KPLPEtap10_Stale(char pRejestr, int pOkres, int pRok, int pMiesiac, int pNrListy,
               int pNrEwid, char pTypUmowy, string pNrUmowy, char pPodstDodat, int pRokNalezny, int pMiesiacNalezny,
               string pWzorzec)
        {
            // Rate 1 is applied later when a component's currency equals the list's currency.
            int curIDKurs;
            curIDKurs = 1;
            //data aktualnego okresu
            DateTime dataAktOkr = new DateTime(pRok, pMiesiac, 1);
            // Last day of the month, e.g. pRok 2024, pMiesiac 2 gives 2024-03-01 minus one day,
            // which is 2024-02-29.
            DateTime dataAktOkr_m1 = new DateTime(pRok, pMiesiac, 1).AddMonths(1).AddDays(-1);


            //Data nalezna dla uwzgledniania dat ewentualnych limitow
            DateTime dataNalezna_m0 = new DateTime(pRokNalezny, pMiesiacNalezny, 1);
            DateTime dataNalezna_m1 = new DateTime(pRokNalezny, pMiesiacNalezny, 1).AddMonths(1).AddDays(-1);

            //Data wyplaty listy z listy dla uwzgledniania dat ewentualnych limitow
            DateTime dataWyp = KPWyplatyRejestr.DajObiekt(pOkres, pRejestr, pRok, pMiesiac, pNrListy).dataWyplaty.Value;
            // Truncated to the first of the month so dataWyp and dataWyp_m1 bound the whole payout
            // month.
            dataWyp = new DateTime(dataWyp.Year, dataWyp.Month, 1);
            DateTime dataWyp_m1 = new DateTime(dataWyp.Year, dataWyp.Month, 1).AddMonths(1).AddDays(-1);


            //dane OH pracownika
            KPKHP.DajObiektOstatniPrzedDataTylkoUA(pNrEwid, pTypUmowy, pNrUmowy, dataAktOkr_m1);
            KPWyplatyRejestr rejestr = KPWyplatyRejestr.DajObiekt(pOkres, pRejestr, pRok, pMiesiac, pNrListy);

            //aktualny wzorzec placowy
            KPWyplatyWzorce wzorzec = KPWyplatyWzorce.DajObiekt(pWzorzec);

            //indeks K pracownika
            int indK = SzukajXIndeksK(pRok, pMiesiac, pNrEwid, pTypUmowy, pNrUmowy);

            //wszystkie stale skladniki pracownika
            DataTable dtStaleSkladnikiPrac = KPStaleSkladniki.DajWiersze(pNrEwid, pNrUmowy);

            //usuniecie skladnikow nieprawidlowego rodzaju umowy i wzorca z wszystkich stalych skladnikow
            for (int i = dtStaleSkladnikiPrac.Rows.Count - 1; i >= 0; i--)
            {
                // The loop runs from the last row down, so removing a row does not shift rows
                // still to be visited.
                DataRow dr = dtStaleSkladnikiPrac.Rows[i];
                // Register 'P' keeps only contract type '1', and every other register keeps only
                // types other than '1'; e.g. register 'C' with type '1' makes both halves true and
                // the row is removed.
                if ((pRejestr != 'P' || dr["TypUmowy"].ToString()[0] != '1') &&
                    (pRejestr == 'P' || dr["TypUmowy"].ToString()[0] == '1'))
                {
                    dtStaleSkladnikiPrac.Rows.Remove(dr);
                    // Skips the remaining checks, so a removed row is not tested or removed again.
                    continue;
                }
                // Only registers 'C' and 'P' keep rows here. For 'P', template type '1' keeps
                // every component, and type '2' keeps only components listed in the template.
                if (pRejestr != 'C' &&
                    !(pRejestr == 'P' && (wzorzec.jakZSS_typS == '1' ||
                                         (wzorzec.jakZSS_typS == '2' &&
                                          KPWyplatyWzorceSkladniki.CzyIstnieje(pWzorzec, dr["KodSkladnika"].ToString())))))
                {
                    dtStaleSkladnikiPrac.Rows.Remove(dr);
                    continue;
                }
                //usuniecie skladnika jesli jest juz zaplanowany na liscie
                if (KPWyplatySkladniki.CzyIstnieje(pOkres, pRejestr, pRok, pMiesiac, pNrListy, pNrEwid, pNrUmowy,
                                                  dr["KodSkladnika"].ToString()))
                    dtStaleSkladnikiPrac.Rows.Remove(dr);

            }

            //pobranie parametru limitu ulgi podatkowej 
            GarmeTor.XKP.Dziedzinowa.KPParGlob ulgaPodLimit = GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "GFSULGA");
            //pobranie parametru algorytmow dla 20
            KPAlgorytmy[] tabAlgs = KPAlgorytmy.DajAlgorytmyDlaNrAlg(20);


            //zaplanowanie poszczegolnych stalych skladnikow
            for (int i = 0; i < dtStaleSkladnikiPrac.Rows.Count; i++)
            {
                DataRow dr = dtStaleSkladnikiPrac.Rows[i];
                //obsluga limitu ulgi podatkowej
                if (dataWyp.Year > 2016 && dr["KodSkladnika"].ToString() == ulgaPodLimit.tekstParam)
                {

                    // Applies only from payout year 2017 on, to the component whose code is stored
                    // in the global parameter GFSULGA. The limit is derived from the difference of
                    // the two yearly sums.
                    decimal spJednZdrow = SP_RK(pNrEwid, 'P', dataWyp_m1.Year, null);
                    decimal skJednZdrow = SK_RK(pNrEwid, 'P', dataWyp_m1.Year,
                        GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "GFKZUSODPP").tekstParam, 'B');
                    decimal roczUlga = SS_RK(pNrEwid, pRejestr, dataWyp.Year, ulgaPodLimit.tekstParam, 'B');
                    decimal kwotaUlgi = new CtrlKPLimity(upr).KPDajLimitUlga_V2(21, dataWyp.Year, spJednZdrow - skJednZdrow);
                    // When the year's accumulated relief already exceeds the limit, a level-4
                    // report entry is written and the component is skipped.
                    if (kwotaUlgi < roczUlga)
                    {
                        KPLPRaport_Zapisz(pRejestr, pRok, pMiesiac, pNrListy, 4, "Osiągnięto rocz. lim. ulgi podat. Blokuj dane st.",
                            pNrEwid, kwotaUlgi);
                        continue;
                    }

                }

                int nrTablicyKP;
                // 0 when the component has no dictionary entry, which sends it to the plain-value
                // branch below.
                nrTablicyKP = XSlSkPl.DajObiekt(dr["KodSkladnika"].ToString()) == null ? 0 : XSlSkPl.DajObiekt(dr["KodSkladnika"].ToString()).nrTablicyKP;

                decimal wart = 0;

                int indKroczaca = (int)dr["IndeksK"];

                // True only for table-valued components on a non-calendar table numbered above 1
                // whose validity overlaps the due month. The flag also picks which year and month
                // the item records.
                bool czyWgTabeliNalezny = (bool)dr["CzyWartoscWgTabeli"] &&
                    nrTablicyKP > 1 &&
                    !KPLimityNaglowki.DajObiekt(nrTablicyKP).kalendarzowo.Value &&
                    (DateTime)dr["OdDnia"] <= dataNalezna_m1 &&
                    (dr["DoDnia"] == DBNull.Value || (DateTime)dr["DoDnia"] >= dataNalezna_m0);

                // The row's own amount is used when its validity overlaps the due month, e.g.
                // OdDnia 2024-03-15 with due month March 2024 and no DoDnia. Otherwise wart stays
                // 0 and nothing is written.
                if (!(bool)dr["CzyWartoscWgTabeli"] || nrTablicyKP <= 1)
                {
                    if ((DateTime)dr["OdDnia"] <= dataNalezna_m1 &&
                        (dr["DoDnia"] == DBNull.Value || (DateTime)dr["DoDnia"] >= dataNalezna_m0))
                    {
                        wart = (decimal)dr["Wartosc"];
                    }
                }
                else
                    if (KPLimityNaglowki.DajObiekt(nrTablicyKP).kalendarzowo.Value &&
                        (DateTime)dr["OdDnia"] <= dataWyp_m1 &&
                        (dr["DoDnia"] == DBNull.Value || (DateTime)dr["DoDnia"] >= dataWyp))
                    {
                        // Calendar-based tables are read for the payout month, and the row's own
                        // amount is the fallback when the category has no entry.
                        var obj = KPLimityMc.DajObiekt(nrTablicyKP, dr["Kategor"].ToString(), dataWyp);
                        if (obj != null)
                        {
                            wart = obj.minMc;

                        }
                        else
                        {
                            wart = (decimal)dr["Wartosc"];
                        }

                    }
                    else if (czyWgTabeliNalezny)
                    {
                        // Non-calendar tables are read for the due month. When neither table
                        // branch applies, wart stays 0.
                        var obj = KPLimityMc.DajObiekt(nrTablicyKP, dr["Kategor"].ToString(), dataNalezna_m0);
                        if (obj != null)
                        {
                            wart = obj.minMc;
                        }
                        else
                        {
                            wart = (decimal)dr["Wartosc"];
                        }

                    }

                //jeśli to jest składnik o szczególnej konstrukcji tworzącej podstawę
                if (tabAlgs != null)
                {
                    // The first algorithm-20 entry whose base-component code matches this
                    // component.
                    KPAlgorytmy alg = tabAlgs.FirstOrDefault(a => a.kodSklPodstawy == dr["KodSkladnika"].ToString());
                    if (alg != null && alg.kodSklPodstawy == dr["KodSkladnika"].ToString())
                    {
                        DateTime atmp = (DateTime)dr["OdDnia"];
                        DateTime oDnia = new DateTime(atmp.Year, atmp.Month, 1);
                        if (alg.wart_Par2 == "-1")
                        {
                            // Example: period May 2024 and OdDnia 2024-03-10 give oDnia
                            // 2024-03-01, which is earlier than 2024-05-01. An April value of 800
                            // then caps a wart of 1000 to 800.
                            if (oDnia < dataAktOkr) //jeśli składnik obowiązuje sprzed aktualnego okresu - nie więcej niż wartość z poprzedniego miesiąca
                            {
                                decimal wartKons = SS_MO(pNrEwid, pRejestr, new RokMiesiac(new DateTime(pRok, pMiesiac, 1).AddMonths(-1)), alg.kodSkladn, 'B', 0, pPodstDodat);
                                if (wartKons < wart)
                                    wart = wartKons;
                            }

                        }
                    }
                }
                // Zero means the component was out of range or capped to nothing, so no item is
                // created. Negative values are still written.
                if (wart != 0)
                {
                    // A row without its own K index takes the one found for the employee.
                    if (indKroczaca == 0) indKroczaca = indK;

                    // When czyWgTabeliNalezny is set, the recorded year and month come from the
                    // payout date instead of the due month. The currency is null when the
                    // component has no dictionary entry.
                    KPWyplatySkladniki obj = new KPWyplatySkladniki(
                        pOkres,
                        pRejestr,
                        pRok,
                        pMiesiac,
                        pNrListy,
                        0,
                        pNrEwid,
                        pNrUmowy,
                        dr["TypUmowy"].ToString()[0],
                        pNrUmowy,
                        pPodstDodat,
                        dr["KodSkladnika"].ToString(),
                        dr["Kategor"].ToString(),
                        wart,
                        null,
                        null,
                        null,
                        null,
                        !czyWgTabeliNalezny ? pRokNalezny : rejestr.dataWyplaty.Value.Year,
                        !czyWgTabeliNalezny ? pMiesiacNalezny : rejestr.dataWyplaty.Value.Month,
                        0,
                        XSlSkPl.DajObiekt(dr["KodSkladnika"].ToString())?.syWaluty,
                        0m,
                        0m,
                        0m,
                        0m,
                        "",
                        "",
                        "10",
                        0,
                        0,
                        0,
                        0m,
                        0m,
                        indKroczaca,
                        upr.Login,
                        DateTime.Now);
                    //przeliczenie wartosci waluty
                    obj.syWaluty = obj.syWaluty == null ? null : obj.syWaluty.ToUpper();
                    KPWyplatyRejestr rejObr = KPWyplatyRejestr.DajObiekt(pOkres, pRejestr, pRok, pMiesiac, pNrListy);
                    // With matching currencies, the currency value equals the list value at rate
                    // curIDKurs. Otherwise both are zeroed before the currency calculation below.
                    if (rejObr.syWaluty != null &&
                        obj.syWaluty == rejObr.syWaluty)
                    {
                        obj.wartoscWalutyLP = obj.wartoscLP;
                        obj.kursDoWalutyLP = curIDKurs;

                    }
                    else
                    {
                        obj.wartoscWalutyLP = 0m;

                        obj.kursDoWalutyLP = 0m;

                    }

                    // Passes the company's balance currency for the item's period and the register
                    // found by the item's own key fields.
                    KPLPOblicz_WyplatyWaluty(XFirmaCechy.DajWaluteBilansowa(obj.okresO.Value), obj,
                        KPWyplatyRejestr.DajObiekt(obj.okresO.Value, obj.rejestrLP.Value, obj.rokObrach.Value,
                            obj.mcObrach.Value, obj.nrListy.Value));
                    // Called last, so obj is appended with all its value and currency fields
                    // already set.
                    obj.DopiszAutoLP();
                }
            }




        }
    }
}
