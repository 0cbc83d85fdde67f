/*
 * Builds the per-person rows of the monthly RCA report for one accounting month and turns them
 * into item lists for the form version held in wersja_Kedu. PrzygotujDaneRCA_WypelnijRobRCZA
 * clears and reloads the shared data set ds (payout registers, contracts, RobRCZA). It keeps only
 * contracts whose person appears on a payout for the month and looks up the contribution
 * dictionary for five contribution kinds. UzupelnijRobRCZA then fills the amounts, and an item is
 * appended to the list for version 3, 4 or 5. SprawdzZPCHR reads date-bounded global parameters
 * and only decides one flag passed on to UzupelnijRobRCZA. Because ds is cleared at the start,
 * earlier contents of those three tables are lost on each call.
 */
namespace Infra.KP.ExportZUS
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Infra.KP.Dziedzinowa;
    using Infra.KP.Slowniki;
    using Infra.GarmeTor.XKP;    

    internal partial class CntrlExpZus
    {

        /// <summary>
        ///     Metoda używana do przygotowania RCZA do wygenerowania plików XML RCA
        /// </summary>
        /// <param name="vMcRaportu"></param>
        /// <param name="vRokRaportu"></param>
        /// <param name="kodZusUMZAK"></param>
        /// <param name="pozycjeRCA21"></param>
        /// <param name="pozycjeRCA22"></param>
        /// <param name="pozycjeRCA28"></param>
        /// <returns>Czy znaleziono jakieś RA</returns>
        private bool PrzygotujDaneRCA_WypelnijRobRCZA(Int32 vMcRaportu, Int32 vRokRaportu, string kodZusUMZAK, List<FormularzeZUS_2_1.ZUS_RCA_Item> pozycjeRCA21, List<FormularzeZUS_2_2.ZUS_RCA_Item> pozycjeRCA22, List<FormularzeZUS_2_10.ZUS_RCA_Item> pozycjeRCA28) {
            // Becomes true only when at least one row is added to RobRCZA; the real output goes
            // into the caller's lists, and the return value only signals that something was found.
            bool toRet = false;
            // Payroll controller used further down to read the per-person amounts that fill extra
            // columns in the version 4 and 5 items.
            var tmpKZUS = ListaPlac.CntrlListaPlac.DajUchwyt(this.upr);
            XKOP tmpKOP = null;
            var cntOsB = new OkresyObrachunkowe.CntrlKPOkresyObrachunkowe(this.upr);
            int nrEwid;
            string statusUb;
            string tresc21 = "";
            string etat21Zat = "";
            // The report covers one whole calendar month: dataOd is its first day and dataDo its
            // last, e.g. month 2 of a non-leap year gives the 1st plus one month minus one day,
            // i.e. 28 February.
            DateTime dataOd = new DateTime(vRokRaportu, vMcRaportu, 1);
            var dataDo = new DateTime(vRokRaportu, vMcRaportu, 1).AddMonths(1).AddDays(-1);
            var okresRozliczeniowy = new Infra.Typy.RokMiesiac(vRokRaportu, vMcRaportu);
            // Both flags start on only for form versions above 3, and the checks below can turn
            // them off again; all flags are passed unchanged to every UzupelnijRobRCZA call.
            var zniwelujLimitySkladkiWypadkowej = this.wersja_Kedu > 3;
            var czyZniwelowanoLimity = false;
            var czyOsiagnietoWskZatrInwalidow = false;
            var czyZniwelujacoNaprawiacDrugieZaokrJakoDrugieZaokraglenie = this.wersja_Kedu > 3;
            if (zniwelujLimitySkladkiWypadkowej) {
                // Limits are keyed by 100 * year + month, e.g. month 7 of year Y gives 100*Y + 7;
                // with no entry for that month the flag falls back to false and the two dependent
                // flags stay false.
                var limitySkladkiWypadkowej = KPLimityZUSNiepelnosp.DajObiekt(100 * vRokRaportu + vMcRaportu);
                zniwelujLimitySkladkiWypadkowej = (limitySkladkiWypadkowej != null);
                // czyZniwelowanoLimity starts false, so this comparison always runs when limits
                // exist; the ratio check on the next line runs only when the real headcount has
                // reached its limit.
                if (zniwelujLimitySkladkiWypadkowej && !czyZniwelowanoLimity) czyZniwelowanoLimity = (limitySkladkiWypadkowej.stanZatrAllEtatyMcReal < limitySkladkiWypadkowej.stanZatrAllEtatyMcLimit);
                if (zniwelujLimitySkladkiWypadkowej && !czyZniwelowanoLimity) czyOsiagnietoWskZatrInwalidow = (limitySkladkiWypadkowej.wskZatrInwalMcReal >= limitySkladkiWypadkowej.wskZatrInwalMcLimit);
            }
            // Stays true only if the version is above 3 and the ZPCHR global parameters cover the
            // whole report month.
            if (czyZniwelujacoNaprawiacDrugieZaokrJakoDrugieZaokraglenie)
                czyZniwelujacoNaprawiacDrugieZaokrJakoDrugieZaokraglenie = this.SprawdzZPCHR(dataOd, dataDo);

            //
            this.ds.KPWyplatyRejestr.Clear(); // Listy P i Listy C
            this.ds.KPKUPiCUZUS.Clear();
            ds.RobRCZA.Clear();
            // Commits the cleared state of the data set before reloading, so rows from a previous
            // call never reach the loop below.
            ds.AcceptChanges();

            // Payout lists of both registers for the report month go into the same table; the loop
            // later filters them by RejestrLP, matching contract type "1" with register P and any
            // other type with C.
            KPWyplatyRejestr.DajListyPlacDlaRejestruMcaWyplatyBezListy0RCA('P', new Infra.Typy.RokMiesiac(vRokRaportu, vMcRaportu), ds.KPWyplatyRejestr);
            KPWyplatyRejestr.DajListyPlacDlaRejestruMcaWyplatyBezListy0RCA('C', new Infra.Typy.RokMiesiac(vRokRaportu, vMcRaportu), ds.KPWyplatyRejestr);

            // Contracts valid up to dataDo; the loop below walks ds.KPKUPiCUZUS, which the calls
            // between the clear and the loop must fill.
            KPKUPiCUZUS.DajUmowyZaOkresDo_ExportZusRaportyRCA2(ds, dataDo, true, null);

            KPSlSklZUS sl21;
            KPSlSklZUS sl22;
            KPSlSklZUS sl23;
            KPSlSklZUS sl28;
            KPSlSklZUS sl29;


            // These two calls run before the loop, so whatever they add or change in the shared
            // data set is already visible when contracts are checked.
            DopiszBrakujaceOsobyWystepujaceNaListach(true);
            cntOsB.KPPLAOswiadczeniaZusAkcjeZbiorowePrzekroczeniePodstawyEmRen(vRokRaportu, vMcRaportu, true);

            // Marks, for the current contract only, that an expired contract is being reported
            // again for this month under kodZusUMZAK; it is reset at the top of every iteration.
            var czyJestNowyWpisRozliczajacyRyczaltOddelegowaniRodzica = false;

            foreach (var rowKPKupicUZus in this.ds.KPKUPiCUZUS) {
                czyJestNowyWpisRozliczajacyRyczaltOddelegowaniRodzica = false;
                nrEwid = rowKPKupicUZus.NrEwid;

                // Contracts without an end date skip both the payout check and the expiry handling
                // and go straight to the dictionary lookups.
                if (!rowKPKupicUZus.IsOkresDoNull()) {
                    bool tmpOk = false;
                    foreach (var rowKPWyplatyRejestr in ds.KPWyplatyRejestr) {
                        // Register of the payout lists that can pay this contract: "P" for type
                        // "1", "C" for any other type.
                        string tmpRej = ((rowKPKupicUZus.TypUmowy == "1") ? ("P") : ("C"));
                        if (rowKPWyplatyRejestr.RejestrLP != tmpRej) continue;

                        DataTable tmpTabOsoby = KPWyplatyOsoby.DajWierszeRejestrRokMcNrEwidNrListy(rowKPWyplatyRejestr.RejestrLP[0], (Int32)rowKPWyplatyRejestr.RokObrach, (Int32)rowKPWyplatyRejestr.McObrach, rowKPKupicUZus.NrEwid, rowKPWyplatyRejestr.NrListy);
                        if (tmpTabOsoby.Rows.Count <= 0) continue;
                        else {
                            // For type "1" any appearance of the person on a P list is enough;
                            // other types need the payout row to carry this contract's number.
                            if (rowKPKupicUZus.TypUmowy == "1") tmpOk = true;
                            else {
                                   if (tmpTabOsoby.AsEnumerable().Where(r_ => KPWyplatyOsoby.DataRow2KPWyplatyOsoby(r_).nrUmowyWyplaty == rowKPKupicUZus.NrUmowy).Count() > 0)
                                       tmpOk = true;
                                   if (!tmpOk) {
                                       // Fallback when no payout row names this contract: uses
                                       // only the first person row's payout contract number and
                                       // accepts the contract if that number exists for the
                                       // person.
                                       tmpOk = (KPKUPiCUZUS.DajWierszeNrEwid(rowKPKupicUZus.TypUmowy[0], nrEwid, tmpTabOsoby.Rows[0]["NrUmowyWyplaty"].ToString(), true).Rows.Count > 0);
                                   }
                               }
                            if (tmpOk) break;
                        }
                    }
                    // No listed payout matched, so the person's payout rows are read directly by
                    // register and by the year and month of dataOd, and the same matching rules
                    // are applied.
                    if (!tmpOk) {
                        DataTable tmpTabOsoby = KPWyplatyOsoby.DajWierszeRejestrRokMcNrEwid(((rowKPKupicUZus.TypUmowy == "1") ? ('P') : ('C')), dataOd.Year, dataOd.Month, rowKPKupicUZus.NrEwid);
                        if (tmpTabOsoby.Rows.Count > 0) {
                            if (rowKPKupicUZus.TypUmowy == "1") tmpOk = true;
                            else {
                                if (tmpTabOsoby.AsEnumerable().Where(r_ => KPWyplatyOsoby.DataRow2KPWyplatyOsoby(r_).nrUmowyWyplaty == rowKPKupicUZus.NrUmowy).Count() > 0)
                                    tmpOk = true;
                                if (!tmpOk) {
                                    tmpOk = (KPKUPiCUZUS.DajWierszeNrEwid(rowKPKupicUZus.TypUmowy[0], nrEwid, tmpTabOsoby.Rows[0]["NrUmowyWyplaty"].ToString(), true).Rows.Count > 0);
                                }
                            }
                        }
                    }
                    // Contracts with no payout to the person in this month are left out of the
                    // report.
                    if (!tmpOk) continue;

                    // Contract ended before the report month. Traced cases: a base contract ("P")
                    // with kodZusUMZAK is skipped. A base contract with another code is kept, and
                    // if no entry exists for dataOd its period is rewritten to the report month. A
                    // non-base contract with a code starting "1240" is kept as it is. Any other
                    // non-base contract is skipped.
                    if (rowKPKupicUZus.OkresDo < dataOd) {
                        if (rowKPKupicUZus.UbPodstDodat == "P" || !rowKPKupicUZus.KodUbZUS.StartsWith("1240")) {
                            if (rowKPKupicUZus.UbPodstDodat != "P" || rowKPKupicUZus.KodUbZUS == kodZusUMZAK) continue;
                            if (!KPKUPiCUZUS.CzyIstnieje(rowKPKupicUZus.TypUmowy[0], rowKPKupicUZus.NrEwid, rowKPKupicUZus.NrUmowy, rowKPKupicUZus.KodUbZUS, dataOd)) {
                                czyJestNowyWpisRozliczajacyRyczaltOddelegowaniRodzica = true;
                                // Changes the data set row itself, so DataRow2KPKUPiCUZUS further
                                // down reads the report month as the contract period.
                                rowKPKupicUZus.OkresOd = dataOd;
                                rowKPKupicUZus.OkresDo = dataDo;
                            }
                        }
                    }
                }
                // Dictionary entries valid at dataOd for the five contribution kinds, keyed by ZUS
                // code and the first character of the insurance status; any of them may be null
                // and is passed to UzupelnijRobRCZA as it is.
                sl21 = KPSlSklZUS.DajObiektDataZmianyMax(rowKPKupicUZus.KodUbZUS, rowKPKupicUZus.StatusUb[0], "OZ", dataOd);
                sl22 = KPSlSklZUS.DajObiektDataZmianyMax(rowKPKupicUZus.KodUbZUS, rowKPKupicUZus.StatusUb[0], "OC", dataOd);
                // A kind counts as obligatory when either the insured or the payer part is
                // anything other than 'N'.
                var obowOC = sl22 != null && (sl22.obowUbezp != 'N' || sl22.obowPlatnik != 'N');
                sl23 = KPSlSklZUS.DajObiektDataZmianyMax(rowKPKupicUZus.KodUbZUS, rowKPKupicUZus.StatusUb[0], "OE", dataOd);
                var obowOE = sl23 != null && (sl23.obowUbezp != 'N' || sl23.obowPlatnik != 'N');
                sl28 = KPSlSklZUS.DajObiektDataZmianyMax(rowKPKupicUZus.KodUbZUS, rowKPKupicUZus.StatusUb[0], "OR", dataOd);
                var obowOR = sl28 != null && (sl28.obowUbezp != 'N' || sl28.obowPlatnik != 'N');
                sl29 = KPSlSklZUS.DajObiektDataZmianyMax(rowKPKupicUZus.KodUbZUS, rowKPKupicUZus.StatusUb[0], "OW", dataOd);
                var obowOW = sl29 != null && (sl29.obowUbezp != 'N' || sl29.obowPlatnik != 'N');
                // A base contract with none of OC, OE, OR, OW obligatory is dropped; OZ alone does
                // not keep it, and non-base contracts go on regardless.
                if (!(obowOC || obowOE || obowOR || obowOW) && rowKPKupicUZus.UbPodstDodat == "P") continue;

                nrEwid = rowKPKupicUZus.NrEwid;
                var kodZUSAzaOddel = rowKPKupicUZus.KodUbZUS;
                // A kodZusUMZAK contract is left out when SprawdzCzyJestInnaWaznaUmowaWDataSet
                // finds another valid contract for it in the data set.
                if (kodZUSAzaOddel == kodZusUMZAK && SprawdzCzyJestInnaWaznaUmowaWDataSet(rowKPKupicUZus)) continue;
                statusUb = rowKPKupicUZus.StatusUb;
                var TypUmowy = rowKPKupicUZus.TypUmowy;
                var NrUmowy = rowKPKupicUZus.NrUmowy;

                // The key uses an empty register and zero year, month and list number, giving one
                // summary row per person and ZUS code; once a row is added by AddRobRCZARow, later
                // contracts with the same person and code find it here and are ignored.
                var RCA_rowKPKupicUZus = ds.RobRCZA.FindByNrEwidKodUbZUSRejestrLPRokObrachMcObrachNrListy(nrEwid, kodZUSAzaOddel, "", 0, 0, 0);
                if (RCA_rowKPKupicUZus == null) {
                    bool tmpEmeryt = false;
                    string tmpNrUmowyEmeryt = "";
                    // For type "1" contracts, looks for a contract valid in the month with the
                    // opposite base/additional flag ('P' when this one is 'D', otherwise 'D'); its
                    // working time is added to this one's further down.
                    if (TypUmowy == "1") {
                        var tmpUbPodstDodat = KPKUPiC.DajPodstDodat(nrEwid, TypUmowy[0], NrUmowy);

                        if (tmpUbPodstDodat == 'D')
                        {
                            DataTable tmp = KPKUPiC.DajWazneUmowyPracownikaWOkresie(nrEwid, dataOd, dataDo, 'P', TypUmowy[0]);
                            if (tmp.Rows.Count > 0) {
                                // Select with an empty filter returns all rows sorted ascending by
                                // DataUmowyOd, so the last element is the contract that started
                                // latest.
                                DataRow[] drs = tmp.Select("", "DataUmowyOd");
                                KPKUPiC tmpRow = KPKUPiC.DataRow2KPKUPiC(drs[drs.Length - 1]);
                                tmpEmeryt = true;
                                tmpNrUmowyEmeryt = tmpRow.nrUmowy;
                            }
                        }
                        else {
                            DataTable tmp = KPKUPiC.DajWazneUmowyPracownikaWOkresie(nrEwid, dataOd, dataDo, 'D', TypUmowy[0]);
                            if (tmp.Rows.Count > 0) {
                                DataRow[] drs = tmp.Select("", "DataUmowyOd");
                                KPKUPiC tmpRow = KPKUPiC.DataRow2KPKUPiC(drs[drs.Length - 1]);
                                tmpEmeryt = true;
                                tmpNrUmowyEmeryt = tmpRow.nrUmowy;
                            }
                        }
                    }
                    RCA_rowKPKupicUZus = ds.RobRCZA.NewRobRCZARow();
                    RCA_rowKPKupicUZus.NrEwid = nrEwid;
                    // An expired base contract re-reported for this month is written under
                    // kodZusUMZAK instead of its own code.
                    if (czyJestNowyWpisRozliczajacyRyczaltOddelegowaniRodzica)
                        RCA_rowKPKupicUZus.KodUbZUS = kodZusUMZAK;
                    else
                        RCA_rowKPKupicUZus.KodUbZUS = kodZUSAzaOddel;

                    var daneUmowy = KPKUPiCUZUS.DataRow2KPKUPiCUZUS(rowKPKupicUZus);
                    // Fills the OZ amounts; its result is ignored, so OZ amounts alone never make
                    // the row reported.
                    UzupelnijRobRCZA(sl21, RCA_rowKPKupicUZus, nrEwid, TypUmowy, NrUmowy, kodZUSAzaOddel, statusUb, dataOd, daneUmowy, false, false, zniwelujLimitySkladkiWypadkowej, czyZniwelujacoNaprawiacDrugieZaokrJakoDrugieZaokraglenie, czyZniwelowanoLimity, czyOsiagnietoWskZatrInwalidow, this.wersja_Kedu);

                    bool gimowane = false;
                    // Each UzupelnijRobRCZA call runs even after an earlier one returned true,
                    // because compound |= always evaluates its right side; the row is reported
                    // when any of the four kinds returns true.
                    gimowane |= UzupelnijRobRCZA(sl22, RCA_rowKPKupicUZus, nrEwid, TypUmowy, NrUmowy, kodZUSAzaOddel, statusUb, dataOd, daneUmowy, false, false, zniwelujLimitySkladkiWypadkowej, czyZniwelujacoNaprawiacDrugieZaokrJakoDrugieZaokraglenie, czyZniwelowanoLimity, czyOsiagnietoWskZatrInwalidow, this.wersja_Kedu);
                    gimowane |= UzupelnijRobRCZA(sl23, RCA_rowKPKupicUZus, nrEwid, TypUmowy, NrUmowy, kodZUSAzaOddel, statusUb, dataOd, daneUmowy, false, false, zniwelujLimitySkladkiWypadkowej, czyZniwelujacoNaprawiacDrugieZaokrJakoDrugieZaokraglenie, czyZniwelowanoLimity, czyOsiagnietoWskZatrInwalidow, this.wersja_Kedu);
                    gimowane |= UzupelnijRobRCZA(sl28, RCA_rowKPKupicUZus, nrEwid, TypUmowy, NrUmowy, kodZUSAzaOddel, statusUb, dataOd, daneUmowy, false, false, zniwelujLimitySkladkiWypadkowej, czyZniwelujacoNaprawiacDrugieZaokrJakoDrugieZaokraglenie, czyZniwelowanoLimity, czyOsiagnietoWskZatrInwalidow, this.wersja_Kedu);
                    gimowane |= UzupelnijRobRCZA(sl29, RCA_rowKPKupicUZus, nrEwid, TypUmowy, NrUmowy, kodZUSAzaOddel, statusUb, dataOd, daneUmowy, false, false, zniwelujLimitySkladkiWypadkowej, czyZniwelujacoNaprawiacDrugieZaokrJakoDrugieZaokraglenie, czyZniwelowanoLimity, czyOsiagnietoWskZatrInwalidow, this.wersja_Kedu);

                    if (gimowane) {

                        // && binds tighter than ||, so this reads: (row code is kodZusUMZAK and
                        // the contract code does not start with "01") or the row code starts with
                        // "1240"; such rows are dropped when all base, insured and payer amounts
                        // sum to zero.
                        if (RCA_rowKPKupicUZus.KodUbZUS == kodZusUMZAK && !kodZUSAzaOddel.StartsWith("01") || RCA_rowKPKupicUZus.KodUbZUS.StartsWith("1240")) {
                            var podstaw = RCA_rowKPKupicUZus.O1_Podst + RCA_rowKPKupicUZus.O2_Podst + RCA_rowKPKupicUZus.OC_Podst + RCA_rowKPKupicUZus.OR_Podst + RCA_rowKPKupicUZus.OE_Podst + RCA_rowKPKupicUZus.OW_Podst;
                            var ubezp = RCA_rowKPKupicUZus.OC_Ub + RCA_rowKPKupicUZus.OR_Ub + RCA_rowKPKupicUZus.OE_Ub + RCA_rowKPKupicUZus.OW_Ub;
                            var plat = RCA_rowKPKupicUZus.O1_Pl + RCA_rowKPKupicUZus.O2_Pl + RCA_rowKPKupicUZus.OC_Pl + RCA_rowKPKupicUZus.OR_Pl + RCA_rowKPKupicUZus.OE_Pl + RCA_rowKPKupicUZus.OW_Pl;
                            if (podstaw + ubezp + plat == 0) continue; // !!! POMIJAMY WIERSZ !!!
                        }

                        // The row joins RobRCZA only here; rows created but skipped above are
                        // discarded and do not block later contracts with the same key.
                        ds.RobRCZA.AddRobRCZARow(RCA_rowKPKupicUZus);                                                         
                        tmpKOP = XKOP.DajObiekt("XKP", rowKPKupicUZus.NrEwid);
                        toRet = true;
                        // Reset for each person; replaced by the statement text from
                        // KPKOPOswiadczRok when one exists for the report year.
                        tresc21 = "0";
                        // tmpX and tmpZ are read for every reported row but used only by versions
                        // 4 and 5; tmpZ is the S5PPK amount plus the S7PPK amount.
                        decimal tmpX = tmpKZUS.SS_MK(tmpKOP.nrEwid, 'P', okresRozliczeniowy, "SPPEP", 'B');
                        decimal tmpY = tmpKZUS.SS_MK(tmpKOP.nrEwid, 'P', okresRozliczeniowy, "S5PPK", 'B');
                        decimal tmpZ = tmpY + tmpKZUS.SS_MK(tmpKOP.nrEwid, 'P', okresRozliczeniowy, "S7PPK", 'B');

                        var txtOswiadczPrac = KPKOPOswiadczRok.DajObiekt(nrEwid, '2', vRokRaportu, 1);
                        if (txtOswiadczPrac != null) tresc21 = txtOswiadczPrac.tekst;

                        // Working time comes from the last KPKHP entry before dataDo for this
                        // contract and stays empty when none exists.
                        etat21Zat = "";
                        var hp = Dziedzinowa.KPKHP.DajObiektOstatniPrzedDataTylkoUA(nrEwid, TypUmowy[0], NrUmowy, dataDo);
                        if (hp != null) etat21Zat = hp.etat;

                        // With a second contract found above, both working times are added and
                        // capped at one full time, e.g. 0.5 + 0.75 = 1.25 becomes 1.0.
                        if (tmpEmeryt) {
                            hp = Dziedzinowa.KPKHP.DajObiektOstatniPrzedDataTylkoUA(nrEwid, TypUmowy[0], tmpNrUmowyEmeryt, dataDo);
                            if (hp != null) {
                                var etatDrugiejUmowy = hp.etat;

                                var Z1 = new Infra.GarmeTor.XKP.StrukturyDanychKP.WymiarEtatu().FromString00L00M(etat21Zat);
                                var Z2 = new Infra.GarmeTor.XKP.StrukturyDanychKP.WymiarEtatu().FromString00L00M(etatDrugiejUmowy);
                                var x = Z1.DecimalEtat + Z2.DecimalEtat;
                                if (x > 1.0m) x = 1.0m;
                                etat21Zat = new Infra.GarmeTor.XKP.StrukturyDanychKP.WymiarEtatu() { DecimalEtat = x }.ToString();
                            }
                        }
                        // Versions other than 3, 4 and 5 still add the RobRCZA row and return true
                        // but append no item to any list.
                        switch (this.wersja_Kedu) {
                            case 3:
                                //FormularzeZUS_2_1

                                if (rowKPKupicUZus.UbPodstDodat == "P") {
                                    // For base contracts the OZ column takes only OZ_Ub; the
                                    // second base is OC_Podst when positive, else OW_Podst; the
                                    // total sums the insured amounts of OE, OR, OC, OZ and the
                                    // payer amounts of OE, OR, OW.
                                    pozycjeRCA21.Add(new FormularzeZUS_2_1.ZUS_RCA_Item(tmpKOP.nazwisko.ToUpper(), tmpKOP.imie1.ToUpper(), "P", tmpKOP.pESEL, RCA_rowKPKupicUZus.KodUbZUS, tresc21, etat21Zat, RCA_rowKPKupicUZus.OE_Podst, (RCA_rowKPKupicUZus.OC_Podst > 0m ? RCA_rowKPKupicUZus.OC_Podst : RCA_rowKPKupicUZus.OW_Podst), RCA_rowKPKupicUZus.OZ_Podst, RCA_rowKPKupicUZus.OE_Ub, RCA_rowKPKupicUZus.OR_Ub, RCA_rowKPKupicUZus.OC_Ub, RCA_rowKPKupicUZus.OZ_Ub, RCA_rowKPKupicUZus.OE_Pl, RCA_rowKPKupicUZus.OR_Pl, RCA_rowKPKupicUZus.OW_Pl, 0m, RCA_rowKPKupicUZus.OE_Ub + RCA_rowKPKupicUZus.OR_Ub + RCA_rowKPKupicUZus.OC_Ub + RCA_rowKPKupicUZus.OZ_Ub + RCA_rowKPKupicUZus.OE_Pl + RCA_rowKPKupicUZus.OR_Pl + RCA_rowKPKupicUZus.OW_Pl, 0m, 0m, 0m, 0m));
                                }
                                else {
                                    // Non-base contracts differ only in adding OZ_Pl both to the
                                    // OZ column and to the total.
                                    pozycjeRCA21.Add(new FormularzeZUS_2_1.ZUS_RCA_Item(tmpKOP.nazwisko.ToUpper(), tmpKOP.imie1.ToUpper(), "P", tmpKOP.pESEL, RCA_rowKPKupicUZus.KodUbZUS, tresc21, etat21Zat, RCA_rowKPKupicUZus.OE_Podst, (RCA_rowKPKupicUZus.OC_Podst > 0m ? RCA_rowKPKupicUZus.OC_Podst : RCA_rowKPKupicUZus.OW_Podst), RCA_rowKPKupicUZus.OZ_Podst, RCA_rowKPKupicUZus.OE_Ub, RCA_rowKPKupicUZus.OR_Ub, RCA_rowKPKupicUZus.OC_Ub, RCA_rowKPKupicUZus.OZ_Ub + RCA_rowKPKupicUZus.OZ_Pl, RCA_rowKPKupicUZus.OE_Pl, RCA_rowKPKupicUZus.OR_Pl, RCA_rowKPKupicUZus.OW_Pl, 0m, RCA_rowKPKupicUZus.OE_Ub + RCA_rowKPKupicUZus.OR_Ub + RCA_rowKPKupicUZus.OC_Ub + RCA_rowKPKupicUZus.OZ_Ub + RCA_rowKPKupicUZus.OZ_Pl + RCA_rowKPKupicUZus.OE_Pl + RCA_rowKPKupicUZus.OR_Pl + RCA_rowKPKupicUZus.OW_Pl, 0m, 0m, 0m, 0m));
                                }
                                break;
                            // Version 4 passes the OC and OW bases separately, adds the Budzet and
                            // Pfron columns, and uses tmpX + tmpZ both as its own column and
                            // inside the total.
                            case 4:
                                //FormularzeZUS_2_2

                                pozycjeRCA22.Add(new FormularzeZUS_2_2.ZUS_RCA_Item(tmpKOP.nazwisko.ToUpper(), tmpKOP.imie1.ToUpper(), "P", tmpKOP.pESEL, RCA_rowKPKupicUZus.KodUbZUS, tresc21, etat21Zat,
                                    RCA_rowKPKupicUZus.OE_Podst, RCA_rowKPKupicUZus.OC_Podst, RCA_rowKPKupicUZus.OW_Podst, RCA_rowKPKupicUZus.OE_Ub, RCA_rowKPKupicUZus.OR_Ub, RCA_rowKPKupicUZus.OC_Ub, RCA_rowKPKupicUZus.OW_Ub, RCA_rowKPKupicUZus.OE_Pl, RCA_rowKPKupicUZus.OR_Pl, RCA_rowKPKupicUZus.OC_Pl, RCA_rowKPKupicUZus.OW_Pl, RCA_rowKPKupicUZus.OE_Budzet, RCA_rowKPKupicUZus.OR_Budzet, RCA_rowKPKupicUZus.OC_Budzet, RCA_rowKPKupicUZus.OW_Budzet, RCA_rowKPKupicUZus.OE_Pfron, RCA_rowKPKupicUZus.OR_Pfron, RCA_rowKPKupicUZus.OC_Pfron, RCA_rowKPKupicUZus.OW_Pfron, 0m, 0m, 0m, 0m, tmpX + tmpZ, RCA_rowKPKupicUZus.OE_Ub + RCA_rowKPKupicUZus.OR_Ub + RCA_rowKPKupicUZus.OC_Ub + RCA_rowKPKupicUZus.OW_Ub + RCA_rowKPKupicUZus.OC_Pl + RCA_rowKPKupicUZus.OE_Pl + RCA_rowKPKupicUZus.OR_Pl + RCA_rowKPKupicUZus.OW_Pl + RCA_rowKPKupicUZus.OE_Budzet + RCA_rowKPKupicUZus.OR_Budzet + RCA_rowKPKupicUZus.OC_Budzet + RCA_rowKPKupicUZus.OW_Budzet + RCA_rowKPKupicUZus.OE_Pfron + RCA_rowKPKupicUZus.OR_Pfron + RCA_rowKPKupicUZus.OC_Pfron + RCA_rowKPKupicUZus.OW_Pfron + tmpX + tmpZ,
                                    RCA_rowKPKupicUZus.OZ_Podst, RCA_rowKPKupicUZus.OZ_Pl, RCA_rowKPKupicUZus.OZ_Budzet, RCA_rowKPKupicUZus.OZ_Ub, 0m, 0m, 0m, 0m, 0m));
                                break;
                            // Version 5 passes tmpX and tmpZ as two separate columns and leaves
                            // them out of the total; the other columns match version 4.
                            case 5:
                                //FormularzeZUS_2_10
                                pozycjeRCA28.Add(new FormularzeZUS_2_10.ZUS_RCA_Item(tmpKOP.nazwisko.ToUpper(), tmpKOP.imie1.ToUpper(), "P", tmpKOP.pESEL, RCA_rowKPKupicUZus.KodUbZUS, tresc21, etat21Zat,
                                    RCA_rowKPKupicUZus.OE_Podst, RCA_rowKPKupicUZus.OC_Podst, RCA_rowKPKupicUZus.OW_Podst, RCA_rowKPKupicUZus.OE_Ub, RCA_rowKPKupicUZus.OR_Ub, RCA_rowKPKupicUZus.OC_Ub, RCA_rowKPKupicUZus.OW_Ub, RCA_rowKPKupicUZus.OE_Pl, RCA_rowKPKupicUZus.OR_Pl, RCA_rowKPKupicUZus.OC_Pl, RCA_rowKPKupicUZus.OW_Pl, RCA_rowKPKupicUZus.OE_Budzet, RCA_rowKPKupicUZus.OR_Budzet, RCA_rowKPKupicUZus.OC_Budzet, RCA_rowKPKupicUZus.OW_Budzet, RCA_rowKPKupicUZus.OE_Pfron, RCA_rowKPKupicUZus.OR_Pfron, RCA_rowKPKupicUZus.OC_Pfron, RCA_rowKPKupicUZus.OW_Pfron, 0m, 0m, 0m, 0m, tmpX, tmpZ, +RCA_rowKPKupicUZus.OE_Ub + RCA_rowKPKupicUZus.OR_Ub + RCA_rowKPKupicUZus.OC_Ub + RCA_rowKPKupicUZus.OW_Ub + RCA_rowKPKupicUZus.OC_Pl + RCA_rowKPKupicUZus.OE_Pl + RCA_rowKPKupicUZus.OR_Pl + RCA_rowKPKupicUZus.OW_Pl + RCA_rowKPKupicUZus.OE_Budzet + RCA_rowKPKupicUZus.OR_Budzet + RCA_rowKPKupicUZus.OC_Budzet + RCA_rowKPKupicUZus.OW_Budzet + RCA_rowKPKupicUZus.OE_Pfron + RCA_rowKPKupicUZus.OR_Pfron + RCA_rowKPKupicUZus.OC_Pfron + RCA_rowKPKupicUZus.OW_Pfron,
                                    RCA_rowKPKupicUZus.OZ_Podst, RCA_rowKPKupicUZus.OZ_Pl, RCA_rowKPKupicUZus.OZ_Budzet, RCA_rowKPKupicUZus.OZ_Ub, 0m, 0m, 0m, 0m, 0m));
                                break;
                        } //switch
                    } //if
                } // if (RCA_rowKPKupicUZus == null)
            } //foreach

            return toRet;
        } //PrzygotujDaneRCA_WypelnijRobRCZA

        /// <summary>
        ///     Sprawdza, czy parametr globalny ZPCHR jest włączony i czy okres mieści się w zakresie dat ZPCHR_DataPocz - ZPCHR_DataZak
        /// </summary>
        private bool SprawdzZPCHR(DateTime parOkresOd, DateTime parOkresDo) {
            // True only when ZPCHR is switched on and the period lies inside the configured range;
            // a missing date parameter makes it false, while a blank one leaves that bound open.
            bool toRet = false;

            GarmeTor.XKP.Dziedzinowa.KPParGlob tmpGlob = GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "ZPCHR");
            // Counts as switched on when the trimmed text starts with "T"; any other text, or a
            // missing parameter, ends the check with false.
            toRet = (tmpGlob != null) && (tmpGlob.tekstParam.Trim().StartsWith("T"));
            if (toRet) {
                tmpGlob = GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "ZPCHR_DataPocz");
                toRet = (tmpGlob != null);
                if (toRet && tmpGlob.tekstParam.Trim().Length > 0) {

                    Int32 rok = 0, miesiac = 0, dzien = 0;
                    // The text is read as year at positions 0–3, month at 5–6 and day at 8–9;
                    // padding with spaces keeps Substring from throwing on short text, and a part
                    // that does not parse stays 0.
                    Int32.TryParse((tmpGlob.tekstParam + "    ").Substring(0, 4), out rok);
                    Int32.TryParse((tmpGlob.tekstParam + "       ").Substring(5, 2), out miesiac);
                    Int32.TryParse((tmpGlob.tekstParam + "          ").Substring(8, 2), out dzien);

                    // A zero or out-of-range part makes the DateTime constructor throw, which
                    // becomes false; otherwise the start date must be on or before the first day
                    // of the period.
                    try { toRet = new DateTime(rok, miesiac, dzien) <= parOkresOd; }
                    catch (Exception) { toRet = false; }
                }
            }
            // The end bound is checked only when the start bound passed.
            if (toRet) {
                tmpGlob = GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "ZPCHR_DataZak");
                toRet = (tmpGlob != null);
                if (toRet && tmpGlob.tekstParam.Trim().Length > 0) {

                    Int32 rok = 0, miesiac = 0, dzien = 0;
                    Int32.TryParse((tmpGlob.tekstParam + "    ").Substring(0, 4), out rok);
                    Int32.TryParse((tmpGlob.tekstParam + "       ").Substring(5, 2), out miesiac);
                    Int32.TryParse((tmpGlob.tekstParam + "          ").Substring(8, 2), out dzien);

                    // The end date must be on or after the last day of the period, so a range
                    // ending mid-month excludes that month.
                    try { toRet = new DateTime(rok, miesiac, dzien) >= parOkresDo; }
                    catch (Exception) { toRet = false; }
                }
            }
            return toRet;
        }
    }
}
