/*
 * Recalculates one person's payroll items on one pay list for one contract. It first deletes the
 * person's stage-2 items. It then runs the insurance, PPK and, for register 'P', tax stages, and
 * adds limit items taken from the component dictionary. Next it fills in missing currency values
 * and runs the procedure calculation on an in-memory copy of the items. Items that are new or
 * marked "Korekta system" are stored, deductions are cut back when the net comes out negative, and
 * X1N and X2G summary items are written. The ROBPotrac table links these steps: KPOblicz_Proc
 * fills it, the write-back repoints its ids, and KPLPKontr_NettoUjemne reduces its amounts.
 */
using System;
using System.Data;
using System.Linq;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.KP.Slowniki;
using Infra.GarmeTor.XKPSlowniki;
using Infra.KP.Dziedzinowa;

namespace Infra.KP.ListaPlac
{
    public partial class CntrlListaPlac
    {
        /// <summary>
        /// The register header is read by okres, register, year, month and list number. Its payment
        /// date must be set, because dataWyplaty.Value is read without a check. pokazywacKomunikaty
        /// goes by reference to the PPK stage only, so that stage can change it for the caller.
        /// </summary>
        public void KPLPOblicz_NrEwid(int pOkresO, char pRejestr, int pRok, int pMiesiac, int pNrListy, int pNrEwid, char pTypUmowy, string pNrUmowyWyplaty, string pTrybObliczen, DateTime? pDataKursowWalut, char pPodstDodat, ref bool pokazywacKomunikaty)
        {
            // Used as an exchange rate of 1 wherever an item's currency already equals the target
            // currency, so the amount carries over unchanged.
            Int32 rodzajKursu = 1;
            KPWyplatyRejestr rejestr = KPWyplatyRejestr.DajObiekt(pOkresO, pRejestr, pRok, pMiesiac, pNrListy);

            DateTime mcObrach_OD;
            DateTime mcObrach_DO;
            String waluta;
            DataTable wiersze;
            DataSet dSet;
            Decimal suma;

            // The settlement month comes from the payment date and not from pRok/pMiesiac: a
            // payment on the 15th gives day 1 to the last day of that month, and
            // AddMonths(1).AddDays(-1) also gets short months right.
            mcObrach_OD = new DateTime(rejestr.dataWyplaty.Value.Year, rejestr.dataWyplaty.Value.Month, 1);
            mcObrach_DO = mcObrach_OD.AddMonths(1).AddDays(-1);

            // The firm's balance currency for the period; the currency branches below compare item
            // and register currencies against it.
            waluta = XFirmaCechy.DajWaluteBilansowa(pOkresO);

            wiersze = KPWyplatySkladniki.DajWierszeOkresRejestrRokMiesNrEwidNrListyNrUmowu(pOkresO, pRejestr, pRok, pMiesiac, pNrEwid, pNrListy, pNrUmowyWyplaty);
            // The loop runs backwards because matching rows are removed from the same Rows
            // collection it walks.
            for (Int32 licznreg = wiersze.Rows.Count - 1; licznreg >= 0; licznreg--)
            {
                // PochodzenieEtap must be a non-empty string, since Substring(0, 1) is taken on
                // it. Rows whose value starts with "2" are treated as stage-2 output and are
                // recalculated from scratch.
                if (wiersze.Rows[licznreg]["PochodzenieEtap"].ToString().Substring(0, 1) == "2")
                {
                    // Each matching item is deleted through Usun and also dropped from the
                    // in-memory table, so the limit check below no longer finds a row for its
                    // code.
                    KPWyplatySkladniki.DataRow2KPWyplatySkladniki(wiersze.Rows[licznreg]).Usun();
                    wiersze.Rows.Remove(wiersze.Rows[licznreg]);
                }
            }

            // The first insurance pass, with 'P' and false, runs only when the register has no
            // template, meaning null or an empty string.
            if ((rejestr.wzorzec == null) || (rejestr.wzorzec.Length == 0))
            {
                KPLPEtap10_Ubezp(pRejestr, pOkresO, pRok, pMiesiac, pNrListy, pNrEwid, pTypUmowy, pNrUmowyWyplaty, 'P', false);
            }

            // The PPK stage runs on every call, whatever the register or template.
            KPLPEtap10_PPK(pRejestr, pOkresO, pRok, pMiesiac, pNrListy, pNrEwid, pTypUmowy, pNrUmowyWyplaty, pPodstDodat, ref pokazywacKomunikaty);

            if (pRejestr == 'P') // Tylko dla Płacowego naliczanie Podatku
            {
                // The index for the tax stage is looked up with contract type '1', while the other
                // index lookups in this method use pTypUmowy.
                Int32 indeksK = SzukajXIndeksK(pRok, pMiesiac, pNrEwid, '1', pNrUmowyWyplaty);
                // A false result from the tax stage throws "Brak limitów podatkowych" and ends the
                // method before any limit, currency or net steps run.
                if (!KPLPEtap10_Podatek_Nowa(pRejestr, pOkresO, pRok, pMiesiac, pNrListy, pNrEwid, pTypUmowy, pPodstDodat, pNrUmowyWyplaty, indeksK))
                {
                    throw new Exception("Brak limitów podatkowych");
                }

                // Dla wszystkich osób obliczeniowych nie pracujących wykonać na "1" - czyli ie ma ubezpieczeń na wyplacie i limity
                DataRow[] wierszUbezp = KPWyplatySkladniki.DajWierszeOkresRejestrRokMiesNrEwidNrListy(pOkresO, pRejestr, pRok, pMiesiac, pNrEwid, pNrListy).Select("kodSkPl like 'U%'");

                // The second insurance pass, with true, runs only when no item with a code
                // starting with U was found.
                if ((wierszUbezp == null) || (wierszUbezp.Count() == 0))
                {
                    KPLPEtap10_Ubezp(pRejestr, pOkresO, pRok, pMiesiac, pNrListy, pNrEwid, pTypUmowy, pNrUmowyWyplaty, 'P', true);
                }
            }

            dSet = new DataSet();
            // Only the first table of the returned DataSet is read.
            dSet = XSlSkPl.DajWszystko(dSet);
            for (Int32 x = 0; x < dSet.Tables[0].Rows.Count; x++)
            {
                XSlSkPl slSkPl = XSlSkPl.DataRow2XSlSkPl(dSet.Tables[0].Rows[x]);

                // A limit item is considered only for components that have a limit table number,
                // have type "O", have a dictionary system other than U or A, and whose code is not
                // a KPSlRodzPrzy component.
                if ((slSkPl.nrTablicyKP > 0) &&
                    (slSkPl.typSkPl == "O") &&
                    (slSkPl.sySlowSkPl != 'U') &&
                    (slSkPl.sySlowSkPl != 'A') &&
                    (!KPSlRodzPrzy.CzyIstniejeKodSkladnika(slSkPl.kodSkl)))
                {
                    Decimal wartLimit = 0;
                    KPLimityNaglowki naglowek = KPLimityNaglowki.DajObiekt(slSkPl.nrTablicyKP);

                    // Calendar-based limit tables use the end of the payment month; the others use
                    // the end of the list's own month. A list for month 1 paid in month 2
                    // therefore reads the month-2 limit if calendar-based, and the month-1 limit
                    // otherwise.
                    DateTime mcObrach = (naglowek.kalendarzowo.Value) ? mcObrach_DO : new DateTime(pRok, pMiesiac, 1).AddMonths(1).AddDays(-1);

                    KPLimityMc limitMc = KPLimityMc.DajObiekt(slSkPl.nrTablicyKP, mcObrach);
                    // The contract record in force before the limit date; only its etat is used,
                    // and only when the limit is scaled by the FTE.
                    KPKHP khp = KPKHP.DajObiektOstatniPrzedData(pNrEwid, pTypUmowy, pNrUmowyWyplaty, mcObrach);
                    if (limitMc != null)
                    {
                        // Progressive tables contribute their rate, read through the KPLimityBase
                        // base class; the others contribute the monthly minimum.
                        wartLimit = (naglowek.czyProgresja.Value) ? ((KPLimityBase)limitMc).stopa : limitMc.minMc;
                        if (naglowek.razyEtat.Value)
                        {
                            // Any failure here, such as a missing contract record or an etat that
                            // cannot be parsed, is swallowed and the unscaled limit is kept.
                            try
                            {
                                // Próbuje przemnożyć limit przez etat.
                                Infra.GarmeTor.XKP.StrukturyDanychKP.WymiarEtatu wymiarEtatu = new Infra.GarmeTor.XKP.StrukturyDanychKP.WymiarEtatu();
                                wymiarEtatu = wymiarEtatu.FromString00L00M(khp.etat);
                                // For example, a DecimalEtat of 0.5 turns a limit of 1000 into
                                // 500.
                                wartLimit *= wymiarEtatu.DecimalEtat;
                            }
                            catch
                            { }
                        }
                    }

                    // A limit item is added only when the limit is nonzero and the table read at
                    // the start, minus the deleted stage-2 rows, has no row with this code for the
                    // same keys.
                    if ((wartLimit != 0) && (wiersze.Select("OkresO=" + pOkresO.ToString() +
                                                            " and RejestrLP='" + pRejestr.ToString() + "'" +
                                                            " and RokObrach=" + pRok.ToString() +
                                                            " and McObrach=" + pMiesiac.ToString() +
                                                            " and NrListy=" + pNrListy.ToString() +
                                                            " and NrEwid=" + pNrEwid.ToString() +
                                                            " and TypUmowy='" + pTypUmowy.ToString() + "'" +
                                                            " and NrUmowyWyplaty='" + pNrUmowyWyplaty + "'" +
                                                            " and KodSkPl='" + slSkPl.kodSkl + "'").Length == 0))
                    {
                        KPWyplatySkladniki newLimit = new KPWyplatySkladniki();
                        newLimit.dataCzas = DateTime.Now.Date;
                        newLimit.dniRobAbsencji = 0;
                        newLimit.godzRobAbsencji = 0;
                        newLimit.idPozycjiLP = 0;
                        newLimit.iloscDniPracy = 0;
                        // The index is looked up with the real contract type, unlike the tax index
                        // above.
                        newLimit.indeksK = SzukajXIndeksK(pRok, pMiesiac, pNrEwid, pTypUmowy, pNrUmowyWyplaty);
                        newLimit.kodSkPl = slSkPl.kodSkl;
                        newLimit.kolejnoscObliczania = slSkPl.kolejnoscOblicz;
                        newLimit.kolejnoscPotracania = slSkPl.kolejnoscPotrac;
                        newLimit.kursDoWalutyBilansowej = rodzajKursu;
                        newLimit.kursDoWalutyLP = rodzajKursu;
                        newLimit.kwartalNalezny = 0;
                        // For calendar-based tables the due month and year follow the end of the
                        // payment month; otherwise they follow the list.
                        newLimit.mcNalezny = (naglowek.kalendarzowo.Value) ? mcObrach_DO.Month : pMiesiac;
                        newLimit.mcObrach = pMiesiac;
                        newLimit.nrAbsencji = null;
                        newLimit.nrDokumZrodlo = "";
                        newLimit.nrEwid = pNrEwid;
                        newLimit.nrListy = pNrListy;
                        newLimit.nrUmowy = pNrUmowyWyplaty;
                        newLimit.nrUmowyWyplaty = pNrUmowyWyplaty;
                        newLimit.nrZasilku = null;
                        newLimit.okresO = pOkresO;
                        newLimit.opisPzycji = "";
                        newLimit.pochodzenieEtap = pTrybObliczen;
                        newLimit.podstDodat = pPodstDodat;
                        newLimit.rejestrLP = pRejestr;
                        newLimit.rokNalezny = (naglowek.kalendarzowo.Value) ? mcObrach_DO.Year : pRok;
                        newLimit.rokObrach = pRok;
                        newLimit.symbDokPlac = "";
                        newLimit.syWaluty = slSkPl.syWaluty;
                        newLimit.typUmowy = pTypUmowy;
                        newLimit.wartoscBilansowa = wartLimit;
                        newLimit.wartoscLP = wartLimit;
                        // The currency value is filled only when the component's currency matches
                        // the register's. Otherwise it stays 0 with rate 0, and the currency pass
                        // below then converts it, because its list value is nonzero and its
                        // currency value is zero.
                        if (newLimit.syWaluty == rejestr.syWaluty)
                        {
                            newLimit.wartoscWalutyLP = wartLimit;
                            newLimit.kursDoWalutyLP = rodzajKursu;
                        }
                        else
                        {
                            newLimit.wartoscWalutyLP = 0;
                            newLimit.kursDoWalutyLP = 0;
                        }

                        // Inserts the limit item as a new row.
                        newLimit.DopiszAutoLP();
                    }


                }
            }

            // This reload has no contract filter, so the pass below touches every item of this
            // person on this list.
            wiersze = KPWyplatySkladniki.DajWierszeOkresRejestrRokMiesNrEwidNrListy(pOkresO, pRejestr, pRok, pMiesiac, pNrEwid, pNrListy);

            for (Int32 idx = 0; idx < wiersze.Rows.Count; idx++)
            {
                KPWyplatySkladniki pozycje = KPWyplatySkladniki.DataRow2KPWyplatySkladniki(wiersze.Rows[idx]);
                if ((pozycje.syWaluty != null) && (pozycje.syWaluty != rejestr.syWaluty))
                {
                    // Only foreign-currency items with a nonzero list value and a zero balance or
                    // currency value are sent to conversion.
                    if ((pozycje.wartoscLP.Value != 0) && ((pozycje.wartoscBilansowa == 0) || (pozycje.wartoscWalutyLP == 0)))
                    {
                        KPLPOblicz_WyplatyWaluty(waluta, pozycje, rejestr);
                    }
                }

                // Each item's calculation order is refreshed from the dictionary and saved,
                // whether or not the value changed.
                pozycje.kolejnoscObliczania = XSlSkPl.DajObiekt(pozycje.kodSkPl).kolejnoscOblicz;
                pozycje.Modyfikuj();
            }

            suma = 0;
            DataTable ROBSkladniki = KPWyplatySkladniki.DajWierszeOkresRejestrRokMiesNrEwidNrListyNrUmowu(pOkresO, pRejestr, pRok, pMiesiac, pNrEwid, pNrListy, pNrUmowyWyplaty);
            // The key on IdPozycjiLP lets rows of the working copy be found by item id.
            ROBSkladniki.PrimaryKey = new DataColumn[] { ROBSkladniki.Columns["IdPozycjiLP"] };

            for (Int32 idx = 0; idx < ROBSkladniki.Rows.Count; idx++)
            {
                // Trimming keeps the code comparisons against ROBPotrac's KodSkPl during
                // write-back free of padding mismatches.
                ROBSkladniki.Rows[idx]["KodSkPl"] = ROBSkladniki.Rows[idx]["KodSkPl"].ToString().Trim();
            }

            // The deductions table starts empty, so any rows it holds afterwards come from
            // KPOblicz_Proc.
            DataTable ROBPotrac = ROBPotracenia();
            // The returned sum serves as the person's net and decides the negative-net correction
            // and the X1N value below.
            suma = KPOblicz_Proc(pRejestr, pOkresO, pRok, pMiesiac, pNrListy, pNrEwid, pTypUmowy, pNrUmowyWyplaty, rejestr.dataWyplaty.Value, 0, pTrybObliczen, ROBPotrac, ROBSkladniki);

            for (Int32 idx = 0; idx < ROBSkladniki.Rows.Count; idx++)
            {
                // After the calculation each working row becomes an item object and is compared
                // with stored items to decide whether to write it back.
                KPWyplatySkladniki pozycje = KPWyplatySkladniki.DataRow2KPWyplatySkladniki(ROBSkladniki.Rows[idx]);

                // Items without an absence number are matched on the list keys, the code, the
                // index and the contract. Items with one are also matched on the absence number
                // and okresAbsOd.
                if (pozycje.nrAbsencji == null)
                {
                    // A row is written back when no stored item matches it, or when its
                    // description is "Korekta system".
                    if ((!KPWyplatySkladniki.CzyIstniejeZNrEwidKodSkladnikaIndeksK(pozycje.okresO.Value, pozycje.rejestrLP.Value, pozycje.rokObrach.Value, pozycje.mcObrach.Value, pozycje.nrListy.Value, pozycje.nrEwid.Value, pozycje.kodSkPl, pozycje.indeksK.Value, pozycje.nrUmowyWyplaty)) ||
                        (pozycje.opisPzycji == "Korekta system"))
                    {
                        // Autorska korekta
                        if ((pozycje.wartoscBilansowa != 0) || (pozycje.wartoscLP != 0) || (pozycje.wartoscWalutyLP != 0))
                        {
                            if (pozycje.syWaluty != null)
                            {
                                // An item in the firm's currency copies its balance value at rate
                                // 1. Otherwise the balance value is divided by the item currency's
                                // rate for the list, so a balance of 400 at rate 4 gives 100, and
                                // a rate of 0 gives 0.
                                if (pozycje.syWaluty == waluta) // identyczna waluta co w walucie firmy
                                {
                                    pozycje.kursDoWalutyLP = rodzajKursu;
                                    pozycje.wartoscWalutyLP = pozycje.wartoscBilansowa;
                                }
                                else
                                {
                                    pozycje.kursDoWalutyLP = KPWyplatyKursyWalut.DajKursDoWalutyBilansowej(pOkresO, pRejestr, new Typy.RokMiesiac(pRok, pMiesiac), pNrListy, pozycje.syWaluty);
                                    if (pozycje.kursDoWalutyLP != 0)
                                    {
                                        pozycje.wartoscWalutyLP = pozycje.wartoscBilansowa / pozycje.kursDoWalutyLP;
                                    }
                                    else
                                    {
                                        pozycje.wartoscWalutyLP = 0;
                                    }
                                }

                                // The list value follows the register's currency. It equals the
                                // balance value when that currency is the firm's, and otherwise it
                                // is the balance value divided by the register currency's rate,
                                // with 0 when the rate is 0.
                                if (rejestr.syWaluty == waluta)
                                {
                                    pozycje.kursDoWalutyBilansowej = rodzajKursu;
                                    pozycje.wartoscLP = pozycje.wartoscBilansowa;
                                }
                                else
                                {
                                    pozycje.kursDoWalutyBilansowej = KPWyplatyKursyWalut.DajKursDoWalutyBilansowej(pOkresO, pRejestr, new Typy.RokMiesiac(pRok, pMiesiac), pNrListy, rejestr.syWaluty);
                                    pozycje.wartoscLP = pozycje.kursDoWalutyBilansowej != 0 ? pozycje.wartoscBilansowa / pozycje.kursDoWalutyBilansowej : 0;
                                }
                            }
                            // DopiszAutoLP returns the stored item's id.
                            Int32 idskl = pozycje.DopiszAutoLP();

                            // Every deduction row that carries this row's working id and code is
                            // repointed to the stored id, so the net correction below loads the
                            // stored item.
                            for (Int32 x = 0; x < ROBPotrac.Rows.Count; x++)
                            {
                                if ((pozycje.idPozycjiLP.Value == Int32.Parse(ROBPotrac.Rows[x]["IdPozycjiLP"].ToString())) && (pozycje.kodSkPl == ROBPotrac.Rows[x]["KodSkPl"].ToString()))
                                {
                                    ROBPotrac.Rows[x]["IdPozycjiLP"] = idskl;
                                }
                            }
                        }
                        else // Usuwa wyliczone Niezrealizowane potrącenie
                        {
                            // A zero-valued row is not stored, and the first deduction row with
                            // its id and code is dropped, so that deduction is neither reported
                            // nor corrected.
                            Boolean zakoncz = false;
                            for (Int32 x = 0; (x < ROBPotrac.Rows.Count) && !zakoncz; x++)
                            {
                                if ((pozycje.idPozycjiLP.Value == Int32.Parse(ROBPotrac.Rows[x]["IdPozycjiLP"].ToString())) && (pozycje.kodSkPl == ROBPotrac.Rows[x]["KodSkPl"].ToString()))
                                {
                                    ROBPotrac.Rows.Remove(ROBPotrac.Rows[x]);
                                    zakoncz = true;
                                }
                            }
                        }
                    }
                }
                else if (!KPWyplatySkladniki.CzyIstniejeZNrEwidKodSkladnikaNrAbsencjiIndeksK(pozycje.okresO.Value, pozycje.rejestrLP.Value, pozycje.rokObrach.Value, pozycje.mcObrach.Value, pozycje.nrListy.Value, pozycje.nrEwid.Value, pozycje.kodSkPl, pozycje.nrAbsencji.Value, pozycje.indeksK.Value, pozycje.nrUmowyWyplaty, pozycje.okresAbsOd.Value))
                {
                    // Autorska korekta
                    if ((pozycje.wartoscBilansowa != 0) || (pozycje.wartoscLP != 0) || (pozycje.wartoscWalutyLP != 0))
                    {
                        // The same currency rules as above apply: firm currency at rate 1,
                        // otherwise balance divided by the item currency's rate, with 0 for a zero
                        // rate.
                        if (pozycje.syWaluty != null)
                        {
                            if (pozycje.syWaluty == waluta) // identyczna waluta co w walucie firmy
                            {
                                pozycje.kursDoWalutyLP = rodzajKursu;
                                pozycje.wartoscWalutyLP = pozycje.wartoscBilansowa;
                            }
                            else
                            {
                                pozycje.kursDoWalutyLP = KPWyplatyKursyWalut.DajKursDoWalutyBilansowej(pOkresO, pRejestr, new Typy.RokMiesiac(pRok, pMiesiac), pNrListy, pozycje.syWaluty);
                                if (pozycje.kursDoWalutyLP != 0)
                                {
                                    pozycje.wartoscWalutyLP = pozycje.wartoscBilansowa / pozycje.kursDoWalutyLP;
                                }
                                else
                                {
                                    pozycje.wartoscWalutyLP = 0;
                                }
                            }

                            // The list value follows the register's currency, with 0 when the rate
                            // is 0.
                            if (rejestr.syWaluty == waluta)
                            {
                                pozycje.kursDoWalutyBilansowej = rodzajKursu;
                                pozycje.wartoscLP = pozycje.wartoscBilansowa;
                            }
                            else
                            {
                                pozycje.kursDoWalutyBilansowej = KPWyplatyKursyWalut.DajKursDoWalutyBilansowej(pOkresO, pRejestr, new Typy.RokMiesiac(pRok, pMiesiac), pNrListy, rejestr.syWaluty);
                                pozycje.wartoscLP = pozycje.kursDoWalutyBilansowej != 0 ? pozycje.wartoscBilansowa / pozycje.kursDoWalutyBilansowej : 0;
                            }
                        }
                        Int32 idskl = pozycje.DopiszAutoLP();

                        // Deduction rows that match this row's working id and code are repointed
                        // to the stored id.
                        for (Int32 x = 0; x < ROBPotrac.Rows.Count; x++)
                        {
                            if ((pozycje.idPozycjiLP.Value == Int32.Parse(ROBPotrac.Rows[x]["IdPozycjiLP"].ToString())) && (pozycje.kodSkPl == ROBPotrac.Rows[x]["KodSkPl"].ToString()))
                            {
                                ROBPotrac.Rows[x]["IdPozycjiLP"] = idskl;
                            }
                        }
                    }
                    else
                    {
                        // A zero-valued absence row drops the first matching deduction row, as in
                        // the branch above.
                        Boolean zakoncz = false;
                        for (Int32 x = 0; (x < ROBPotrac.Rows.Count) && !zakoncz; x++)
                        {
                            if ((pozycje.idPozycjiLP.Value == Int32.Parse(ROBPotrac.Rows[x]["IdPozycjiLP"].ToString())) && (pozycje.kodSkPl == ROBPotrac.Rows[x]["KodSkPl"].ToString()))
                            {
                                ROBPotrac.Rows.Remove(ROBPotrac.Rows[x]);
                                zakoncz = true;
                            }
                        }
                    }
                }
            }

            // Returns 0 for a net of zero or more; for a negative net, returns the amount won back
            // by reducing the deductions in ROBPotrac.
            Decimal netto = KPLPKontr_NettoUjemne(suma, ROBPotrac);

            // The correction runs only when some deduction was reduced. Each remaining deduction
            // row is compared with its stored item.
            if (netto != 0)
            {
                //Trzeba poprawić składniki -> dla każdej pozycji w ROBPotrac
                for (Int32 idxPotrac = 0; idxPotrac < ROBPotrac.Rows.Count; idxPotrac++)
                {
                    // The stored item is loaded by the id the write-back left in the deduction
                    // row.
                    KPWyplatySkladniki wplSkl = KPWyplatySkladniki.DajObiekt(pOkresO, pRejestr, pRok, pMiesiac, pNrListy, Int32.Parse(ROBPotrac.Rows[idxPotrac]["IdPozycjiLP"].ToString()));
                    Decimal wartProp = (Decimal)ROBPotrac.Rows[idxPotrac]["WartoscWalutyLP"];
                    Decimal wartObec;
                    // A stored item or currency value that cannot be read counts as 0.
                    try
                    {
                        wartObec = wplSkl.wartoscWalutyLP.Value;
                    }
                    catch
                    {
                        wartObec = 0;
                    }
                    // For example, a stored deduction of 300 cut to 100 logs a level-2
                    // "Niezrealizowane potrącenie" entry of 200 and then stores 100.
                    if (wartProp != wartObec)
                    {
                        KPLPRaport_Zapisz(pRejestr, pRok, pMiesiac, pNrListy, 2, "Niezrealizowane potrącenie " + ROBPotrac.Rows[idxPotrac]["KodSkPl"].ToString() + XSlSkPl.DajObiekt(ROBPotrac.Rows[idxPotrac]["KodSkPl"].ToString()).nazwaSkr, pNrEwid, wartObec - wartProp);

                        wplSkl.wartoscWalutyLP = wartProp;
                        // Both stored rates must be nonzero here, because decimal division by zero
                        // throws.
                        wplSkl.wartoscBilansowa = wartProp / wplSkl.kursDoWalutyBilansowej;
                        wplSkl.wartoscLP = wartProp / wplSkl.kursDoWalutyLP;
                        wplSkl.Modyfikuj();
                    }

                }
            }

            // The X1N item carries the person's net after correction in the firm's currency. For
            // example, a sum of -150 with 150 won back from deductions gives 0.
            Int32 indeksK2 = SzukajXIndeksK(pRok, pMiesiac, pNrEwid, pTypUmowy, pNrUmowyWyplaty);
            KPWyplatySkladniki x2g = new KPWyplatySkladniki();

            x2g.dataCzas = DateTime.Now.Date;
            x2g.dniRobAbsencji = 0;
            x2g.godzRobAbsencji = 0;
            x2g.idPozycjiLP = 0;
            x2g.iloscDniPracy = 0;
            x2g.indeksK = indeksK2;
            x2g.kodSkPl = "X1N";
            x2g.kolejnoscObliczania = 0;
            x2g.kolejnoscPotracania = 0;
            x2g.kursDoWalutyBilansowej = rodzajKursu;
            // The balance rate stays 1. The list rate is 1 when the register uses the firm's
            // currency, and otherwise it is that currency's rate for the list.
            if (rejestr.syWaluty == waluta)
            {
                x2g.kursDoWalutyLP = rodzajKursu;
            }
            else
            {
                x2g.kursDoWalutyLP = KPWyplatyKursyWalut.DajKursDoWalutyBilansowej(pOkresO, pRejestr, new Typy.RokMiesiac(pRok, pMiesiac), pNrListy, rejestr.syWaluty);
            }
            x2g.kwartalNalezny = 0;
            x2g.mcNalezny = (Int16)pMiesiac;
            x2g.mcObrach = (Int16)pMiesiac;
            x2g.nrAbsencji = null;
            x2g.nrDokumZrodlo = "";
            x2g.nrEwid = pNrEwid;
            x2g.nrListy = pNrListy;
            x2g.nrUmowy = pNrUmowyWyplaty;
            x2g.nrUmowyWyplaty = pNrUmowyWyplaty;
            x2g.nrZasilku = null;
            x2g.okresO = pOkresO;
            x2g.opisPzycji = "";
            x2g.pochodzenieEtap = pTrybObliczen;
            x2g.podstDodat = pPodstDodat;
            x2g.rejestrLP = pRejestr;
            x2g.rokNalezny = pRok;
            x2g.rokObrach = (Int16)pRok;
            x2g.symbDokPlac = "";
            x2g.syWaluty = waluta;
            x2g.typUmowy = pTypUmowy;
            x2g.wartoscBilansowa = (suma + netto) / x2g.kursDoWalutyBilansowej;
            x2g.wartoscLP = (suma + netto) / x2g.kursDoWalutyLP;
            x2g.wartoscWalutyLP = (suma + netto);
            // Inserts the X1N item.
            x2g.DopiszAutoLP();

            // The same object is reused for X2G with all values zeroed, so only the code and
            // amounts differ from X1N.
            x2g.kodSkPl = "X2G";
            x2g.wartoscBilansowa = 0;
            x2g.wartoscLP = 0;
            x2g.wartoscWalutyLP = 0;

            // X2G is inserted only if none is stored yet for this person, list and contract, so
            // repeated runs keep a single X2G.
            if (!KPWyplatySkladniki.CzyIstnieje(x2g.okresO.Value, x2g.rejestrLP.Value, x2g.rokObrach.Value,
                x2g.mcObrach.Value, x2g.nrListy.Value, x2g.nrEwid.Value, x2g.nrUmowy, x2g.kodSkPl))
            {
                x2g.DopiszAutoLP();
            }

            // The X2G item is then updated through AktualizujSkladnikX2GOsoby, followed by the
            // person's register record.
            AktualizujSkladnikX2GOsoby(x2g.okresO.Value, x2g.rejestrLP.Value,
                new Typy.RokMiesiac(x2g.rokObrach.Value, x2g.mcObrach.Value),
                x2g.nrListy.Value, x2g.nrEwid.Value, x2g.nrUmowyWyplaty);

            KPLPRejestr_Osoba(pRejestr, new Typy.RokMiesiac(pRok, pMiesiac), pNrListy, pNrEwid, pNrUmowyWyplaty);
        }
        /// <summary>
        /// Builds the empty deductions table used as ROBPotrac. Its key on order and code allows
        /// each code once per order, and adding a duplicate pair throws a ConstraintException.
        /// </summary>
        public DataTable ROBPotracenia()
        {
            DataTable DT = new DataTable();
            DT.Columns.Add("KolejnoscPotracania", System.Type.GetType("System.Int16"));
            DT.Columns.Add("KodSkPl", System.Type.GetType("System.String"));
            DT.Columns.Add("WartoscLP", System.Type.GetType("System.Decimal"));
            DT.Columns.Add("WartoscBilansowa", System.Type.GetType("System.Decimal"));
            DT.Columns.Add("WartoscWalutyLP", System.Type.GetType("System.Decimal"));
            DT.Columns.Add("IdPozycjiLP", System.Type.GetType("System.Int32"));

            DT.PrimaryKey = new DataColumn[] { DT.Columns["KolejnoscPotracania"], DT.Columns["KodSkPl"] };

            return DT;
        }
        /// <summary>
        /// Builds an empty symbol-to-value table; the key on Symbol allows each symbol once.
        /// </summary>
        public DataTable ROBSymbole()
        {
            DataTable dtSymbole = new DataTable();
            dtSymbole.Columns.Add("Symbol", System.Type.GetType("System.String"));
            dtSymbole.Columns.Add("Wartosc", System.Type.GetType("System.Decimal"));

            dtSymbole.PrimaryKey = new DataColumn[] { dtSymbole.Columns["Symbol"] };
            return dtSymbole;
        }
        /// <summary>
        /// Builds an empty table of totals per key code, holding the list, balance and currency
        /// values, with each key code allowed once.
        /// </summary>
        public DataTable ROBSumaKlucza()
        {
            DataTable DT = new DataTable();
            DT.Columns.Add("KodKlucza", System.Type.GetType("System.String"));
            DT.Columns.Add("WartoscLP", System.Type.GetType("System.Decimal"));
            DT.Columns.Add("WartoscBilansowa", System.Type.GetType("System.Decimal"));
            DT.Columns.Add("WartoscWalutyLP", System.Type.GetType("System.Decimal"));
            DT.PrimaryKey = new DataColumn[] { DT.Columns["KodKlucza"] };

            return DT;
        }
        /// <summary>
        /// Cuts deductions back to cover a negative net. It works from the highest order down to
        /// order 2 and takes from each row the smaller of the remaining shortfall and the row's
        /// value; order 1 is never reduced. For example, a net of -150 with deductions of 100 at
        /// order 3, 80 at order 2 and 50 at order 1 leaves 0, 30 and 50 and returns 150. A net of
        /// -300 returns only 180.
        /// </summary>
        public Decimal KPLPKontr_NettoUjemne(Decimal pNetto, DataTable pROBPotracenia)
        {
            if (pNetto >= 0)
            {
                return 0;
            }
            else
            {
                Decimal sumaPotrac;
                Decimal doWyrownania;
                // Starts at 0, so an empty table skips the reduction loop and the method returns
                // 0.
                Int32 maxKolPotr = 0;

                sumaPotrac = 0;
                for (Int32 x = 0; x < pROBPotracenia.Rows.Count; x++)
                {
                    // WartoscWalutyLP must hold a decimal in every row, because it is cast without
                    // a null check.
                    sumaPotrac += (Decimal)pROBPotracenia.Rows[x]["WartoscWalutyLP"];
                    Int32 kolPotr = Int32.Parse(pROBPotracenia.Rows[x]["KolejnoscPotracania"].ToString());
                    if (kolPotr > maxKolPotr)
                    {
                        maxKolPotr = kolPotr;
                    }
                }

                doWyrownania = Math.Abs(pNetto);
                //Rozplsowanie reali na potrącenia
                for (Int32 kolejnosc = maxKolPotr; kolejnosc > 1 && doWyrownania > 0; kolejnosc--)
                {
                    for (Int32 x = 0; x < pROBPotracenia.Rows.Count && doWyrownania > 0; x++)
                    {
                        if ((Int32.Parse(pROBPotracenia.Rows[x]["KolejnoscPotracania"].ToString()) == kolejnosc) && (doWyrownania > 0))
                        {
                            Decimal doSaldowania = Math.Min(doWyrownania, (Decimal)pROBPotracenia.Rows[x]["WartoscWalutyLP"]);
                            pROBPotracenia.Rows[x]["WartoscWalutyLP"] = (Decimal)pROBPotracenia.Rows[x]["WartoscWalutyLP"] - doSaldowania;
                            doWyrownania -= doSaldowania;
                            sumaPotrac -= doSaldowania;
                        }
                    }
                }

                // The return value is the amount recovered, and it is smaller than the shortfall
                // when the deductions cannot cover it.
                return (Math.Abs(pNetto) - doWyrownania);
            }
        }
    }
}
