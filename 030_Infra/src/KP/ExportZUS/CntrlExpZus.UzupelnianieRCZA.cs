/*
 * Computes one person's ZUS contribution base and contribution amounts for one insurance title and
 * one contribution type, and writes them into a RobRCZA row of the export data set.
 * UzupelnijRobRCZA first picks the contribution type from a per-contract override or the
 * dictionary entry. It then gathers the person's matching payroll entries from every register row
 * in the controller's ds, sums the base and the insured and payer shares over them, and from KEDU
 * version 4 on can route shares into budget or PFRON columns. UzupelnijRobRCZA_wariant2 handles
 * one register row and one payroll entry given by the caller, and adds their amounts to the plain
 * Podst/Ub/Pl columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.KP.ListaPlac;
using Infra.KP.Slowniki;
using Infra.Typy;
using Infra.Utils;
using Infra.Windows;
using Infra.GarmeTor;


namespace Infra.KP.ExportZUS
{

    /// <summary>
    /// Kontroler ekranu: Export dokumentów ZUS.
    /// </summary>
    partial class CntrlExpZus
    {
        /// <summary>
        /// Returns false only when the type is switched off by obowUbezp and obowPlatnik both equal
        /// to 78. For the override this holds only when parwydruk is false. Every other exit
        /// returns true, including a missing definition or an unknown type. Fields are assigned,
        /// not added, so a second call for the same type overwrites the earlier values.
        /// </summary>
        private bool UzupelnijRobRCZA(
            KPSlSklZUS parKpslsklzus, DSExportZus.RobRCZARow parRowRobRCZA,
            int parNrEwid, string parTypUmowy,  string parNrUmowy, string parKodUbZus, string parStatusUb,
            DateTime parOkresOdRaportuWczytany,  KPKUPiCUZUS parKpKupicuZUS,
            bool parRZA, bool parwydruk, bool parPfron, bool parZPCHR, bool parWar1, bool parWar2, int parWersjaKedu
            )
        {
            if (parKpslsklzus == null) return true;

            // okresOd must have a value; if it is null this line throws before any lookup.
            var dataOkresOd = parKpKupicuZUS.okresOd.Value;
            string typSkladki;
            KPSlTytUZUSDef kpslTytUZUSDef;

            var wyplZalICH = false;

            // The payroll calculator is built with the controller's upr and supplies SK_LP for
            // bases and SS_LP for contribution amounts.
            var cntrlListaPlac = new CntrlListaPlac(upr);
            string kluczPodstawy;
            string kodSklUbezp;
            string kodSklPlatnik;
            var rmOkresObliczen = new RokMiesiac(parOkresOdRaportuWczytany);
            KPWyplatyOsoby kpwos = null;
            KPWyplatyOsoby[] kpwosy;

            bool ucD, zamD;

            // Last day of the report month, found as the first day plus one month minus one day;
            // any day of a 30-day month gives that month's 30th.
            var okresDo = new DateTime(parOkresOdRaportuWczytany.Year, parOkresOdRaportuWczytany.Month, 1).AddMonths(1).AddDays(-1);

            typSkladki = "";

            if (!parRZA)
            {

                // Looks up the per-person override for this contract and contribution type,
                // limited to the report month ending at okresDo.
                KPKUPiCSklZUS kpkupiczus = KPKUPiCSklZUS.DajObiekt_EksportZus(parNrEwid, parTypUmowy[0], parNrUmowy, parKodUbZus, dataOkresOd, parKpslsklzus.typSkladki, okresDo);
                if (kpkupiczus != null)
                {
                    // An override marked 78/78 excludes the type unless printing. When printing,
                    // typSkladki stays empty and the dictionary entry below decides.
                    if (!(kpkupiczus.obowUbezp == 78 && kpkupiczus.obowPlatnik == 78))
                        typSkladki = kpkupiczus.typSkladki;
                    else if (kpkupiczus.obowUbezp == 78 && kpkupiczus.obowPlatnik == 78 && parwydruk == false)
                        return false;
                }

                if (typSkladki == "")
                {
                    if (!(parKpslsklzus.obowUbezp == 78 && parKpslsklzus.obowPlatnik == 78))
                        typSkladki = parKpslsklzus.typSkladki;
                }
                // Still empty means one of two cases. Either the dictionary entry is marked 78/78,
                // which gives false, or it carries an empty type, which gives true and leaves the
                // row untouched.
                if (typSkladki == "")
                {
                    if (parKpslsklzus.obowUbezp == 78 && parKpslsklzus.obowPlatnik == 78)
                        return false;
                    else
                        return true;
                }
            }
            else
                typSkladki = "OZ";

            // For RZA the type is fixed to OZ, so the override and 78 checks are skipped. The
            // definition supplies the base key and the insured and payer contribution codes passed
            // to SK_LP and SS_LP.
            kpslTytUZUSDef = KPSlTytUZUSDef.DajObiektDoDaty(parKodUbZus, typSkladki, parOkresOdRaportuWczytany);
            if (kpslTytUZUSDef == null)
                return true;    // nieobsługiwany typ składki niezależnie od wariantu nagłówka (w szczegól. 'OZ' dla RCA)

            kluczPodstawy = kpslTytUZUSDef.kluczPodstawy;
            kodSklUbezp = kpslTytUZUSDef.kodSklUbezp;
            kodSklPlatnik = kpslTytUZUSDef.kodSklPlatnik;

            var list2 = new List<KPWyplatyOsoby>();
            // Every register row loaded in ds is searched for this person's payroll entries.
            // Qualifying entries are collected in list2 and summed later.
            foreach (DSExportZus.KPWyplatyRejestrRow r in ds.KPWyplatyRejestr)
            {
                var rejestr = KPWyplatyRejestr.DataRow2KPWyplatyRejestr(r);
                kpwosy = KPWyplatyOsoby.DajObiektBezTypuUmowyiNrUmowyWyplaty(
                    rejestr.okresO, rejestr.rejestrLP.Value, rejestr.rokObrach, rejestr.mcObrach,
                    rejestr.nrListy, parNrEwid);

                if (kpwosy != null)
                {
                    // When any entry of the register has podsDodat 'D', every entry is tested on
                    // its own. Otherwise only the first entry stands for the register row.
                    if (kpwosy.Where(_ => _.podsDodat == 'D').ToList().Count > 0)
                    {
                        kpwosy.ToList().ForEach(
                            _ =>
                            {
                                KPKUPiCUZUS kpkupico;
                                // An entry qualifies if the youngest 'P' record for its contract
                                // has the dictionary's kodUbZUS, or failing that the youngest 'D'
                                // record does. Dictionary code 300000 accepts any record found.
                                // The return after adding skips the 'D' check, so each entry is
                                // added at most once.
                                kpkupico = KPKUPiCUZUS.DajObiektNajmłodszyDlaUmoway(_.typUmowy, _.nrEwid, _.nrUmowyWyplaty,
                                    "P", okresDo, parKpslsklzus.kodUbZUS);
                                if (kpkupico != null)
                                {
                                    if (kpkupico.kodUbZUS == parKpslsklzus.kodUbZUS || parKpslsklzus.kodUbZUS == "300000")
                                    {
                                        list2.Add(_);
                                        return;
                                    }
                                }
                                kpkupico = KPKUPiCUZUS.DajObiektNajmłodszyDlaUmoway(_.typUmowy, _.nrEwid, _.nrUmowyWyplaty,
                                    "D", okresDo, parKpslsklzus.kodUbZUS);
                                if (kpkupico != null)
                                {
                                    if (kpkupico.kodUbZUS == parKpslsklzus.kodUbZUS || parKpslsklzus.kodUbZUS == "300000")
                                    { list2.Add(_); }
                                }
                            });
                    }
                    else
                    {
                        kpwos = kpwosy[0];
                        var k = KPKUPiCUZUS.DajObiektNajmłodszyDlaUmoway(kpwosy[0].typUmowy, kpwosy[0].nrEwid, kpwosy[0].nrUmowyWyplaty, "P", okresDo, parKpslsklzus.kodUbZUS);
                        // Applies the same P-then-D test to the first entry; if neither record
                        // matches, this register row contributes nothing.
                        if (k == null || (k.kodUbZUS != parKpslsklzus.kodUbZUS && parKpslsklzus.kodUbZUS != "300000"))
                        {
                            k = KPKUPiCUZUS.DajObiektNajmłodszyDlaUmoway(kpwosy[0].typUmowy, kpwosy[0].nrEwid, kpwosy[0].nrUmowyWyplaty, "D", okresDo, parKpslsklzus.kodUbZUS);
                            if (k == null || (k.kodUbZUS != parKpslsklzus.kodUbZUS && parKpslsklzus.kodUbZUS != "300000"))
                            {
                                continue;
                            }
                        }

                        // możliwe nadpisanie wartości z danych listy
                        if (kpwos.nrUmowyWyplaty != parKpKupicuZUS.nrUmowy)
                        {
                            // When the first entry belongs to a contract other than
                            // parKpKupicuZUS, the same register, list and person are queried for
                            // that contract. The first row found replaces the entry; if none is
                            // found, the first entry is kept.
                            using (var dt = KPWyplatyOsoby.DajWierszeRejestrRokMcNrEwidNrUmowyNrListy(rejestr.rejestrLP.Value, rejestr.rokObrach, rejestr.mcObrach, parNrEwid, parKpKupicuZUS.nrUmowy, rejestr.nrListy.Value))
                            {
                                if (dt != null)
                                {
                                    if (dt.Rows.Count > 0)
                                    {
                                        kpwos = KPWyplatyOsoby.DataRow2KPWyplatyOsoby(dt.Rows[0]);
                                    }
                                }
                            }
                        }

                        var kodUb = parKodUbZus;
                        // The entry is added only if a title record exists for its contract and
                        // parKodUbZus, or if the code equals kodZusUMZAK, which is accepted
                        // without a record.
                        var kupicuzus = KPKUPiCUZUS.DajWierszeNrEwidTytUbZUS(kpwos.typUmowy.Value, parNrEwid, kpwos.nrUmowyWyplaty, kodUb);
                        if (kupicuzus != null || kodUb == kodZusUMZAK)
                        {
                            list2.Add(kpwos);
                        }
                    }
                }
            }

            // Running totals over list2: the base, the insured share and the payer share.
            decimal skBpP = 0;
            decimal ssBpPUb = 0;
            decimal ssBpPPl = 0;

            #region Ustalenie skI, ssI i składek w zaiwisimości od wersji KEDU
            RokMiesiac rm;

            foreach (var l2 in list2)
            {
                rm = new RokMiesiac(l2.rokObrach.Value, l2.mcObrach.Value);

                // Each entry is read in its own settlement month and list number, so entries from
                // different months add into one total.
                skBpP += cntrlListaPlac.SK_LP(parNrEwid, l2.rejestrLP.Value, rm, l2.nrListy.Value, kluczPodstawy, 'B', l2.nrUmowyWyplaty);
                ssBpPUb += cntrlListaPlac.SS_LP(parNrEwid, l2.rejestrLP.Value, rm, l2.nrListy.Value, kodSklUbezp, 'B', l2.podsDodat.Value, l2.nrUmowyWyplaty);
                ssBpPPl += cntrlListaPlac.SS_LP(parNrEwid, l2.rejestrLP.Value, rm, l2.nrListy.Value, kodSklPlatnik, 'B', l2.podsDodat.Value, l2.nrUmowyWyplaty);
            }

            // odfiltrować przypadki wstecznych wyrównań ubezpieczeń na niemal 0 wartościach
            if (typSkladki != "OZ" && Math.Abs(ssBpPUb) + Math.Abs(ssBpPPl) == 0)
            {
                // Only an exact zero in both shares clears the base. For OZ the base is kept even
                // then.
                skBpP = 0;
            }

            // From KEDU version 4 on, at most one of ucD, zamD and wyplZalICH can be true. ucD
            // needs prefix 12, while the other two need prefix 01, a last digit other than 0 and
            // opposite PFRON and ZPCHR flags. For version 3 or lower all three stay false.
            ucD = false;
            zamD = false;
            if (parWersjaKedu > 3)
            {
                ucD = parKodUbZus.StartsWith("12");
                zamD = parKodUbZus.StartsWith("01") && !parKodUbZus.EndsWith("0") && parPfron && !parZPCHR;
                wyplZalICH = parKodUbZus.StartsWith("01") && !parKodUbZus.EndsWith("0") && !parPfron && parZPCHR;
            }
            switch (typSkladki)
            {
                case "OE":
                    // Version 3 uses the plain base, insured and payer layout. Versions below 3
                    // reach the else branch with no flag set, so they end in the same layout.
                    if (parWersjaKedu == 3)
                    {
                        parRowRobRCZA.OE_Podst = skBpP;
                        parRowRobRCZA.OE_Ub = ssBpPUb;
                        parRowRobRCZA.OE_Pl = ssBpPPl;
                    }
                    else
                    {
                        // f records that a flagged routing has already filled the row, so the
                        // default assignment below is skipped.
                        var f = false;
                        if (ucD)
                        {
                            f = true;
                            parRowRobRCZA.OE_Podst = skBpP;
                            parRowRobRCZA.OE_Ub = ssBpPUb;
                            parRowRobRCZA.OE_Budzet = ssBpPPl;
                        }
                        if (zamD)
                        {
                            f = true;
                            parRowRobRCZA.OE_Podst = skBpP;
                            // With parWar1 false, parWar2 true and a code ending in 1, OE_Ub gets
                            // the insured share. OE_Pfron gets 0 and then the payer share added,
                            // and OE_Budzet stays 0.
                            parRowRobRCZA.OE_Ub = (!parWar1 && (!parWar2 || parKodUbZus.EndsWith("1")) ? ssBpPUb : 0);
                            parRowRobRCZA.OE_Pfron = parWar1 || (parWar2 && !parKodUbZus.EndsWith("1")) ? ssBpPUb : 0;
                            parRowRobRCZA.OE_Budzet = parWar1 ? ssBpPPl : 0;
                            parRowRobRCZA.OE_Pfron += parWar2 ? ssBpPPl : 0;
                        }
                        if (wyplZalICH)
                        {
                            f = true;
                            parRowRobRCZA.OE_Podst = skBpP;
                            parRowRobRCZA.OE_Pfron = ssBpPUb;
                            parRowRobRCZA.OE_Budzet = ssBpPPl;
                        }
                        if (f) break;
                        parRowRobRCZA.OE_Podst = skBpP;
                        parRowRobRCZA.OE_Ub = ssBpPUb;
                        parRowRobRCZA.OE_Pl = ssBpPPl;
                    }
                    break;

                case "OR":
                    if (parWersjaKedu == 3)
                    {
                        parRowRobRCZA.OR_Podst = skBpP;
                        parRowRobRCZA.OR_Ub = ssBpPUb;
                        parRowRobRCZA.OR_Pl = ssBpPPl;

                    }
                    else
                    {
                        parRowRobRCZA.OR_Podst = skBpP;
                        parRowRobRCZA.OR_Ub = ssBpPUb;

                        // The insured share always stays in OR_Ub. The payer share moves to the
                        // budget column for ucD or wyplZalICH, and zamD keeps it in OR_Pl.
                        if (ucD || wyplZalICH)
                            parRowRobRCZA.OR_Budzet = ssBpPPl;
                        else
                            parRowRobRCZA.OR_Pl = ssBpPPl;
                    }
                    break;

                case "OC":
                    if (parWersjaKedu == 3)
                    {
                        parRowRobRCZA.OC_Podst = skBpP;
                        parRowRobRCZA.OC_Ub = ssBpPUb;
                        parRowRobRCZA.OC_Pl = ssBpPPl;
                    }
                    else
                    {
                        // For zamD only the base and the insured share are written; the payer
                        // share goes into no OC column. wyplZalICH moves the insured share to
                        // OC_Pfron instead of OC_Ub.
                        parRowRobRCZA.OC_Podst = skBpP;
                        if (!wyplZalICH) parRowRobRCZA.OC_Ub = ssBpPUb;
                        if (ucD) parRowRobRCZA.OC_Budzet = ssBpPPl;
                        if (wyplZalICH) parRowRobRCZA.OC_Pfron = ssBpPUb;
                        if (!(ucD || zamD || wyplZalICH)) parRowRobRCZA.OC_Pl = ssBpPPl;
                    }
                    break;

                case "OW":
                    if (parWersjaKedu == 3)
                    {
                        parRowRobRCZA.OW_Podst = skBpP;
                        parRowRobRCZA.OW_Ub = ssBpPUb;
                        parRowRobRCZA.OW_Pl = ssBpPPl;
                    }
                    else
                    {
                        parRowRobRCZA.OW_Podst = skBpP;
                        if (!zamD && !wyplZalICH) parRowRobRCZA.OW_Ub = ssBpPUb;
                        if (ucD) parRowRobRCZA.OW_Budzet = ssBpPPl;
                        if (wyplZalICH) parRowRobRCZA.OW_Pfron = ssBpPPl;
                        // For zamD the insured share is not written. The payer share goes to
                        // OW_Pfron when parWar2 is set, otherwise to OW_Pl, and both get 0 when
                        // the code does not end in 1.
                        if (zamD)
                        {
                            parRowRobRCZA.OW_Pfron = (parWar2 && parKodUbZus.EndsWith("1") ? ssBpPPl : 0);
                            parRowRobRCZA.OW_Pl = (!parWar2 && parKodUbZus.EndsWith("1") ? ssBpPPl : 0);
                        }
                        if (!(ucD || zamD || wyplZalICH)) parRowRobRCZA.OW_Pl = ssBpPPl;
                    }
                    break;

                case "OZ":
                    parRowRobRCZA.OZ_Podst = skBpP;
                    parRowRobRCZA.OZ_Ub = ssBpPUb;
                    // RZA rows carry only the base and the insured share for OZ.
                    if (parRZA)
                    {
                        break;
                    }
                    if (parWersjaKedu == 3)
                    {
                        parRowRobRCZA.OZ_Pl = ssBpPPl;
                    }
                    else
                    {
                        if (ucD)
                        {
                            parRowRobRCZA.OZ_Budzet = ssBpPPl;
                        }
                        // The payer share goes to OZ_Pl unless ucD, which already put it in the
                        // budget column, or wyplZalICH, where it is not written at all.
                        if (ucD || wyplZalICH)
                        {
                        }
                        else
                        {
                            parRowRobRCZA.OZ_Pl = ssBpPPl;
                        }
                    }
                    break;

                case "O1":
                    // O1 and O2 carry only the base and the payer share, with no insured part.
                    parRowRobRCZA.O1_Podst = skBpP;
                    parRowRobRCZA.O1_Pl = ssBpPPl;
                    break;

                case "O2":
                    parRowRobRCZA.O2_Podst = skBpP;
                    parRowRobRCZA.O2_Pl = ssBpPPl;
                    break;
            }
            #endregion

            // An unrecognised typSkladki leaves the row untouched and still returns true.
            return true;
        }

        /// <summary>
        /// Adds the amounts of one payroll entry kpwos from one register row to parRowRobRCZA. It
        /// always uses the plain Podst/Ub/Pl columns, whatever the KEDU version. Because it uses
        /// +=, calls for several register rows sum their amounts, and a type marked 78/78 just
        /// leaves the row unchanged.
        /// </summary>
        private void UzupelnijRobRCZA_wariant2(
            KPSlSklZUS parKpslsklzus, DSExportZus.RobRCZARow parRowRobRCZA,
            int parNrEwid, string parTypUmowy, string parNrUmowy, string parKodUbZus, string parStatusUb,
            DateTime parOkresOdRaportuWczytany, KPKUPiCUZUS kpkuzus, DSExportZus.KPWyplatyRejestrRow parKPwyprej, CntrlListaPlac cntrlListaPlac, KPWyplatyOsoby kpwos)
        {
            if (parKpslsklzus == null) return;


            // Contract type 1 ignores registers whose code starts with C, and every other contract
            // type ignores those starting with P. An empty RejestrLP makes the indexing throw.
            if (parTypUmowy == "1" && parKPwyprej.RejestrLP[0] == 'C') return;
            if (parTypUmowy != "1" && parKPwyprej.RejestrLP[0] == 'P') return;

            var typSkladki = "";

            var dataOkresOd = kpkuzus.okresOd.Value;
            // The override is looked up to the report date itself rather than to a month end. An
            // override marked 78/78 falls back to the dictionary entry instead of ending the call.
            var kpkupiczus = KPKUPiCSklZUS.DajObiekt_EksportZus(parNrEwid, parTypUmowy[0], parNrUmowy, parKodUbZus, dataOkresOd, parKpslsklzus.typSkladki, parOkresOdRaportuWczytany);

            if (kpkupiczus != null)
            {
                if (!(kpkupiczus.obowUbezp == 78 && kpkupiczus.obowPlatnik == 78))
                    typSkladki = kpkupiczus.typSkladki;
            }

            if (typSkladki == "")
            {
                if (!(parKpslsklzus.obowUbezp == 78 && parKpslsklzus.obowPlatnik == 78))
                    typSkladki = parKpslsklzus.typSkladki;
            }
            // With no usable type, whether because of 78/78 flags or an empty type, the row is
            // left untouched.
            if (typSkladki == "")
            {
                return;
            }

            var kpslTytUZUSDef = KPSlTytUZUSDef.DajObiektDoDaty(parKodUbZus, typSkladki, parOkresOdRaportuWczytany);
            if (kpslTytUZUSDef == null)
                return;    // nieobsługiwany typ składki niezależnie od wariantu nagłówka (w szczegól. 'OZ' dla RCA)


            var kluczPodstawy = kpslTytUZUSDef.kluczPodstawy;
            var kodSklUbezp = kpslTytUZUSDef.kodSklUbezp;
            var kodSklPlatnik = kpslTytUZUSDef.kodSklPlatnik;
            // Amounts are read for the register row's own settlement month and list, not for the
            // report month.
            var rmOkresObliczen = new RokMiesiac((int)parKPwyprej.RokObrach, (int)parKPwyprej.McObrach);

            var skBpP = cntrlListaPlac.SK_LP(parNrEwid, parKPwyprej.RejestrLP[0], rmOkresObliczen, parKPwyprej.NrListy, kluczPodstawy, 'B', kpwos.nrUmowyWyplaty);

            if (skBpP == 0)
            {
                skBpP = cntrlListaPlac.SK_LP(parNrEwid, parKPwyprej.RejestrLP[0], rmOkresObliczen, parKPwyprej.NrListy, kluczPodstawy, 'B', kpwos.nrUmowyWyplaty);
            }

            var ssBpPUb = cntrlListaPlac.SS_LP(parNrEwid, parKPwyprej.RejestrLP[0], rmOkresObliczen, (int)parKPwyprej.NrListy, kodSklUbezp, 'B', kpwos.podsDodat.Value, kpwos.nrUmowyWyplaty);
            var ssBpPPl = cntrlListaPlac.SS_LP(parNrEwid, parKPwyprej.RejestrLP[0], rmOkresObliczen, (int)parKPwyprej.NrListy, kodSklPlatnik, 'B', kpwos.podsDodat.Value, kpwos.nrUmowyWyplaty);

            // odfiltrować przypadki wstecznych wyrównań ubezpieczeń na niemal 0 wartościach
            if (typSkladki != "OZ" && Math.Abs(ssBpPPl) + Math.Abs(ssBpPUb) == 0)
            {
                skBpP = 0;
            }

            // Every case adds rather than assigns. O1 and O2 add only the base and the payer
            // share, and an unknown type adds nothing.
            switch (typSkladki)
            {
                // zmiana wartości na wartości z filtrem podstaw "D"/"N"
                case "OE":
                    parRowRobRCZA.OE_Podst += skBpP;
                    parRowRobRCZA.OE_Ub += ssBpPUb;
                    parRowRobRCZA.OE_Pl += ssBpPPl;
                    break;

                case "OR":
                    parRowRobRCZA.OR_Podst += skBpP;
                    parRowRobRCZA.OR_Ub += ssBpPUb;
                    parRowRobRCZA.OR_Pl += ssBpPPl;
                    break;

                case "OC":
                    parRowRobRCZA.OC_Podst += skBpP;                  
                    parRowRobRCZA.OC_Ub += ssBpPUb;
                    parRowRobRCZA.OC_Pl += ssBpPPl;                  
                    break;

                case "OW":
                    parRowRobRCZA.OW_Podst += skBpP;
                    parRowRobRCZA.OW_Ub += ssBpPUb;
                    parRowRobRCZA.OW_Pl += ssBpPPl;
                    break;

                case "OZ":
                    parRowRobRCZA.OZ_Podst += skBpP;
                    parRowRobRCZA.OZ_Ub += ssBpPUb;                 
                    parRowRobRCZA.OZ_Pl += ssBpPPl;                 
                    break;

                case "O1":
                    parRowRobRCZA.O1_Podst += skBpP;                
                    parRowRobRCZA.O1_Pl += ssBpPPl;                
                    break;

                case "O2":
                    parRowRobRCZA.O2_Podst += skBpP;                
                    parRowRobRCZA.O2_Pl += ssBpPPl;                 
                    break;
            }
        }
    }
}
