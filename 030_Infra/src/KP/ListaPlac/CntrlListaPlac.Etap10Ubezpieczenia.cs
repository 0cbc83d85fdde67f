/*
 * Writes the insurance-contribution entries for one employee and contract on a payroll list. The
 * person's insurance periods are first cut down to those that have no break and overlap the list
 * month. For each remaining period, two passes write KPWyplatySkladniki entries. The first pass
 * uses the contribution rows set up for the person. The second uses the dictionary rows for the
 * period's insurance code and status that the person has no row for. Amounts come from
 * Daj_SklWe_ZUS, evaluated at the end of the payment-date month. For the 'D' variant, the second
 * pass also records how many insured days of the list month the period covers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Reporty;
using Infra.GarmeTor;
using Infra.Xml;
using Infra.KP.Slowniki;
using Infra.GarmeTor.XKP;
using Infra.KP.Dziedzinowa;

namespace Infra.KP.ListaPlac
{
    public partial class CntrlListaPlac
    {
        // - - - - - - - - - - - - - - - - - - - - - - - - - - -
        // Dotyczy ubezpieczeń
        // - - - - - - - - - - - - - - - - - - - - - - - - - - -

        #region #### dotyczy składek ubezpieczeniowych ####

        private void KPLPEtap10_Ubezp(char pRejestr, int pOkres, int pRok, int pMiesiac, int pNrListy, int pNrEwid,
            char pTypUmowy, string pNrUmowy, char pUbezpPodstDodat, bool pWymusGenerowanie)
        {
            DateTime dataOd = new DateTime(pRok, pMiesiac, 1);
            DateTime dataDo;
            DateTime dataWypl;
            DateTime okresWyplatyOd;
            DateTime okresWyplatyDo;
            KPKUPiC up;
            int xIndeksKIdEwid;
            XKOP xOsoba;
            bool czyRentaEm;
            DataTable dtUbez, dtUbezZmodyf, dtSkl, dtSklZmodyf;
            KPWyplatySkladniki nSktb;

            // Last day of the list month, e.g. 2021/2 gives 2021-02-28; dataOd..dataDo is the
            // window every insurance period is tested against.
            dataDo = new DateTime(pRok, pMiesiac, 1).AddMonths(1).AddDays(-1);
            KPWyplatyRejestr obListaP = KPWyplatyRejestr.DajObiekt(pOkres, pRejestr, pRok, pMiesiac, pNrListy);
            dataWypl = obListaP.dataWyplaty.Value;
            // Bounds of the month holding the payment date, which may differ from the list month;
            // okresWyplatyDo is the date used for contribution amounts and the dictionary lookup.
            okresWyplatyOd = new DateTime(dataWypl.Year, dataWypl.Month, 1);
            okresWyplatyDo = new DateTime(okresWyplatyOd.Year, okresWyplatyOd.Month, 1).AddMonths(1).AddDays(-1);
            KPKHP.DajObiektOstatniPrzedDataTylkoUA(pNrEwid, pTypUmowy, pNrUmowy, dataDo);
            up = KPKUPiC.DajObiekt(pTypUmowy, pNrEwid, pNrUmowy);
            xIndeksKIdEwid = SzukajXIndeksK(pRok, pMiesiac, pNrEwid, pTypUmowy, pNrUmowy);
            xOsoba = GarmeTor.XKP.XKOP.DajObiekt("XKP", pNrEwid);
            // True for a woman whose 55th birthday, or a man whose 60th, falls before the list
            // month starts, e.g. a man born 1960-03-15 reaches 60 on 2020-03-15, before
            // 2021-02-01. It only suppresses some O1/O2 entries in the first pass.
            czyRentaEm = (xOsoba.plec == "K" && xOsoba.dataUrodz.AddYears(55) < dataOd) ||
                (xOsoba.plec == "M" && xOsoba.dataUrodz.AddYears(60) < dataOd);

            dtUbez = KPKUPiCUZUS.DajWierszeNrEwidUbPodstDodat(pTypUmowy, pNrEwid, pNrUmowy, pUbezpPodstDodat, pWymusGenerowanie);

            // The test reads each row from the copy while the deletion is applied to dtUbez at the
            // same index, so the values tested are never those of a row already deleted. Walking
            // from the end keeps i pointing at the same row in both tables.
            dtUbezZmodyf = dtUbez.Copy();
            for (int i = dtUbezZmodyf.Rows.Count - 1; i >= 0; i--)
            {
                DataRow dr = dtUbezZmodyf.Rows[i];
                if (dr["UbezpieczPrzerwa"].ToString() != "0" ||
                    (dr["OkresDo"] != DBNull.Value && (DateTime)dr["OkresDo"] < dataOd) ||
                    (DateTime)dr["OkresOd"] > dataDo)
                {
                    // When generation is forced, the first period is kept even if it has a break
                    // or lies outside the month, so at least one period can still be processed.
                    if (!(i == 0 & pWymusGenerowanie))
                        dtUbez.Rows[i].Delete();
                }
            }
            // Commits the deletions so the count and indexes below see only the kept periods.
            dtUbez.AcceptChanges();

            // Only the 'P' variant reports a missing period; for 'D' an empty table just writes
            // nothing.
            if (dtUbez.Rows.Count == 0 && pUbezpPodstDodat == 'P')
            {
                KPLPRaport_Zapisz(pRejestr, pRok, pMiesiac, pNrListy, 3, "Brak okresu ubezpieczenia lub okres przeterm.", pNrEwid, 0);
            }

            for (int i = 0; i < dtUbez.Rows.Count; i++)
            {
                // The list header is reloaded for each period; its payment year and month are
                // stamped on every entry written for it.
                KPWyplatyRejestr ho = KPWyplatyRejestr.DajObiekt(pOkres, pRejestr, pRok, pMiesiac, pNrListy);

                DataRow drUbez = dtUbez.Rows[i];
                dtSkl = KPKUPiCSklZUS.DajWiersze(pNrEwid, pTypUmowy, pNrUmowy, drUbez["KodUbZUS"].ToString(), (DateTime)drUbez["OkresOd"]);

                // Collapses runs of adjacent rows with the same TypSkladki to the latest
                // DataZmiany. E.g. A(Jan), A(Jun), A(next Jan): j=2 removes Jun, the kept row
                // shifts to index 1, then j=1 removes Jan. Only neighbours are compared, and a row
                // with an earlier date than its predecessor removes nothing.
                for (int j = dtSkl.Rows.Count - 1; j >= 0; j--)
                {
                    if (j > 0)
                    {
                        if (dtSkl.Rows[j]["TypSkladki"].ToString() == dtSkl.Rows[j - 1]["TypSkladki"].ToString() &&
                        (DateTime)dtSkl.Rows[j]["DataZmiany"] >= (DateTime)dtSkl.Rows[j - 1]["DataZmiany"])
                        {
                            DataRow drDoUsun = dtSkl.Rows[j - 1];
                            dtSkl.Rows.Remove(drDoUsun);
                        }
                    }
                }

                for (int j = dtSkl.Rows.Count - 1; j >= 0; j--)
                {
                    DataRow drSkl = dtSkl.Rows[j];

                    String skladIntera;
                    String skladTypSkl;
                    String skladPodstSkhd;
                    Decimal wartoscHd = 0;
                    Decimal wartoscSkl = 0;

                    // Rows where neither the payer nor the insured is obliged give no contribution
                    // and are skipped.
                    if (drSkl["ObowPlatnik"].ToString() != "N" || drSkl["ObowUbezp"].ToString() != "N")
                    {
                        // Returns up to three entry types (contribution, skladIntera and
                        // skladPodstSkhd) with the amounts wartoscSkl and wartoscHd; a null type
                        // means that entry is not written.
                        Daj_SklWe_ZUS(drSkl["KodUbZUS"].ToString(), drSkl["TypSkladki"].ToString(),
                            drSkl["ObowPlatnik"].ToString() != "N", drSkl["ObowUbezp"].ToString() != "N", okresWyplatyDo,
                            out skladIntera, out skladTypSkl, out skladPodstSkhd, out wartoscHd, out wartoscSkl);

                        if (wartoscSkl > 0 && skladTypSkl != null)
                        {
                            // The maximum position is read again before each write, so entries
                            // written one after another get successive positions.
                            int maxIdPoz = KPWyplatySkladniki.DajMaxIdPozycjiLP(pOkres, pRejestr, pRok, pMiesiac, pNrListy) + 1;
                            new KPWyplatySkladniki(pOkres, pRejestr, pRok, pMiesiac, pNrListy,
                                    maxIdPoz, pNrEwid, pNrUmowy, pTypUmowy, pNrUmowy,
                                    up.podstDodat, skladTypSkl, "", wartoscSkl, null, null, null, null,
                                    ho.dataWyplaty.Value.Year, ho.dataWyplaty.Value.Month, 0, null, 0, 0, 0, 0, "", "",
                                    "10", 0, 0, 0, 0, 0, xIndeksKIdEwid, upr.Login, DateTime.Now).DopiszAutoLP();
                        }

                        // skladIntera is written only when it differs from the contribution type.
                        // From 2020 on, judged by the list year or the payment year, it is also
                        // left out for O1 and O2 when czyRentaEm holds.
                        if (wartoscHd > 0 && skladTypSkl != null && skladIntera != null && skladTypSkl != skladIntera &&
                            !((pRok >= 2020 || ho.dataWyplaty.Value.Year >= 2020) && 
                            (drSkl["TypSkladki"].ToString() == "O1" || drSkl["TypSkladki"].ToString() == "O2") && czyRentaEm))
                        {
                            int maxIdPoz = KPWyplatySkladniki.DajMaxIdPozycjiLP(pOkres, pRejestr, pRok, pMiesiac, pNrListy) + 1;
                            new KPWyplatySkladniki(pOkres, pRejestr, pRok, pMiesiac, pNrListy, maxIdPoz,
                                pNrEwid, pNrUmowy, pTypUmowy, pNrUmowy, up.podstDodat, skladIntera, "", wartoscHd,
                                null, null, null, null, ho.dataWyplaty.Value.Year, ho.dataWyplaty.Value.Month, 0, null, 0, 0, 0, 0, "", "", "10", 0, 0, 0,
                                0, 0, xIndeksKIdEwid, upr.Login, DateTime.Now).DopiszAutoLP();
                        }

                        // For 'D', skladPodstSkhd is written with wartoscHd. Unlike the entries
                        // above, it has no check that the amount is positive.
                        if (pUbezpPodstDodat == 'D' && skladPodstSkhd != null)
                        {
                            int maxIdPoz = KPWyplatySkladniki.DajMaxIdPozycjiLP(pOkres, pRejestr, pRok, pMiesiac, pNrListy) + 1;
                            new KPWyplatySkladniki(pOkres, pRejestr, pRok, pMiesiac, pNrListy, maxIdPoz,
                                pNrEwid, pNrUmowy, pTypUmowy, pNrUmowy, up.podstDodat, skladPodstSkhd, "", wartoscHd,
                                null, null, null, null, ho.dataWyplaty.Value.Year, ho.dataWyplaty.Value.Month, 0, null, 0, 0, 0, 0, "", "", "10", 0, 0, 0,
                                0, 0, xIndeksKIdEwid, upr.Login, DateTime.Now).DopiszAutoLP();
                        }
                    }
                }

                // The dictionary is keyed by the period's insurance code and the first character
                // of its status, as valid at the end of the payment month.
                dtSklZmodyf = KPSlSklZUS.DajTabele(drUbez["KodUbZUS"].ToString(), drUbez["StatusUb"].ToString()[0], okresWyplatyDo);
                for (int j = dtSklZmodyf.Rows.Count - 1; j >= 0; j--)
                {
                    DataRow drSkl = dtSklZmodyf.Rows[j];
                    // Drops dictionary rows with no obligation on either side.
                    if (drSkl["ObowUbezp"].ToString() == "N" && drSkl["ObowPlatnik"].ToString() == "N")
                    {
                        dtSklZmodyf.Rows.Remove(drSkl);
                    }
                }

                // Removes dictionary types already present in the person's own rows, which the
                // first pass has handled, leaving only the types the person has no row for.
                for (int j = dtSklZmodyf.Rows.Count - 1; j >= 0; j--)
                {
                    DataRow drSkl = dtSklZmodyf.Rows[j];

                    bool czyUsunac = false;
                    for (int k = 0; k < dtSkl.Rows.Count; k++)
                    {
                        if (drSkl["KodUbZUS"].ToString() == dtSkl.Rows[k]["KodUbZUS"].ToString() &&
                            drSkl["TypSkladki"].ToString() == dtSkl.Rows[k]["TypSkladki"].ToString())
                        {
                            czyUsunac = true;
                        }
                    }

                    if (czyUsunac)
                    {
                        dtSklZmodyf.Rows.Remove(drSkl);
                    }
                }

                // Cleared for each period; it holds the days entry created or modified during this
                // period so that the days are not added twice.
                nSktb = null;
                for (int j = dtSklZmodyf.Rows.Count - 1; j >= 0; j--)
                {
                    DataRow drSkl = dtSklZmodyf.Rows[j];

                    String skladIntera;
                    String skladTypSkl;
                    String skladPodstSkhd;
                    Decimal wartoscHd = 0;
                    Decimal wartoscSkl = 0;

                    if (drSkl["ObowPlatnik"].ToString() != "N" || drSkl["ObowUbezp"].ToString() != "N")
                    {
                        Daj_SklWe_ZUS(drSkl["KodUbZUS"].ToString(), drSkl["TypSkladki"].ToString(),
                            drSkl["ObowPlatnik"].ToString() != "N", drSkl["ObowUbezp"].ToString() != "N", okresWyplatyDo,
                            out skladIntera, out skladTypSkl, out skladPodstSkhd, out wartoscHd, out wartoscSkl);

                        // In this pass each entry is skipped if one of the same type already
                        // exists for the employee and contract on the list, and position 0 is
                        // passed instead of a computed one.
                        if (wartoscSkl > 0 && skladTypSkl != null &&
                            !KPWyplatySkladniki.CzyIstnieje(pOkres, pRejestr, pRok, pMiesiac, pNrListy, pNrEwid, pNrUmowy, skladTypSkl))
                        {
                            new KPWyplatySkladniki(pOkres, pRejestr, pRok, pMiesiac, pNrListy, 0,
                                pNrEwid, pNrUmowy, pTypUmowy, pNrUmowy, up.podstDodat, skladTypSkl, "", wartoscSkl,
                                null, null, null, null, ho.dataWyplaty.Value.Year, ho.dataWyplaty.Value.Month, 0, null, 0, 0, 0, 0, "", "", "10", 0, 0, 0,
                                0, 0, xIndeksKIdEwid, upr.Login, DateTime.Now).DopiszAutoLP();
                        }

                        // Unlike the first pass, there is no O1/O2 exclusion here, and only
                        // skladIntera has to be non-null.
                        if (wartoscHd > 0 && skladIntera != null && skladTypSkl != skladIntera &&
                            !KPWyplatySkladniki.CzyIstnieje(pOkres, pRejestr, pRok, pMiesiac, pNrListy, pNrEwid, pNrUmowy, skladIntera))
                        {
                            new KPWyplatySkladniki(pOkres, pRejestr, pRok, pMiesiac, pNrListy,
                            0, pNrEwid, pNrUmowy, pTypUmowy, pNrUmowy, up.podstDodat, skladIntera, "", wartoscHd,
                            null, null, null, null, ho.dataWyplaty.Value.Year, ho.dataWyplaty.Value.Month, 0, null, 0, 0, 0, 0, "", "", "10", 0, 0, 0,
                            0, 0, xIndeksKIdEwid, upr.Login, DateTime.Now).DopiszAutoLP();
                        }

                        if (pUbezpPodstDodat == 'D' && skladPodstSkhd != null)
                        {
                            decimal liczbaDni = 0;
                            DateTime pOdWyplat = new DateTime(pRok, pMiesiac, 1);
                            DateTime dOdUmowy = (DateTime)drUbez["OkresOd"];
                            DateTime dDoWyplat = new DateTime(pRok, pMiesiac, 1).AddMonths(1).AddDays(-1);
                            DateTime dDoUmowy = drUbez["OkresDo"] == DBNull.Value ? dDoWyplat : (DateTime)drUbez["OkresDo"];

                            // Overlap of the list month and the insurance period, an open end
                            // counting as month end. E.g. February 2021 with OkresOd 2021-02-10
                            // and no OkresDo gives 02-10 to 02-28, that is 18 + 1 = 19 days.
                            DateTime parOd = pOdWyplat > dOdUmowy ? pOdWyplat : dOdUmowy;
                            DateTime parDo = dDoWyplat < dDoUmowy ? dDoWyplat : dDoUmowy;

                            liczbaDni = parDo.Subtract(parOd).Days + 1;
                            // A count of zero or less means the period lies outside the month, and no
                            // entry is written.
                            if (liczbaDni > 0)
                            {
                                if (!KPWyplatySkladniki.CzyIstnieje(pOkres, pRejestr, pRok, pMiesiac, pNrListy, pNrEwid, pNrUmowy, skladPodstSkhd))
                                {
                                    // A new days entry is kept in nSktb; its value equals
                                    // liczbaDni, so the else-branch below stays idle for the rest
                                    // of this period.
                                    nSktb = new KPWyplatySkladniki(pOkres, pRejestr, pRok, pMiesiac, pNrListy, 0,
                                        pNrEwid, pNrUmowy, pTypUmowy, pNrUmowy, up.podstDodat, skladPodstSkhd, "", liczbaDni,
                                        null, null, null, null, ho.dataWyplaty.Value.Year, ho.dataWyplaty.Value.Month, 0, null, 0, 0, 0, 0, "", "", "10", 0, 0, 0,
                                        0, 0, xIndeksKIdEwid, upr.Login, DateTime.Now);
                                    nSktb.DopiszAutoLP();
                                }
                                else if (nSktb == null || nSktb.wartoscLP.Value != liczbaDni)
                                {
                                    // Reached when an entry exists and nothing has been written
                                    // for this period yet. Because liczbaDni is the same for the
                                    // whole period, the else-branch runs only until nSktb is set.
                                    KPWyplatySkladniki xKpSk = KPWyplatySkladniki.DajObiekt(pOkres, pRejestr,
                                        pRok, pMiesiac, pNrListy, "", pNrEwid, pNrUmowy, skladPodstSkhd);
                                    if (xKpSk != null && xKpSk.wartoscLP.Value != liczbaDni)
                                    {
                                        KPWyplatySkladniki kpSkTmp = xKpSk;
                                        // kpSkTmp is the same object as xKpSk, so this adds the
                                        // period's days to the stored entry, accumulating days
                                        // across several periods in the month.
                                        kpSkTmp.wartoscLP += liczbaDni;
                                        // The sum is saved only if it does not exceed the number
                                        // of days in the list month. E.g. in February 2021, 5 + 19
                                        // = 24 is saved, but 10 + 19 = 29 is not.
                                        if (!(xKpSk.wartoscLP.Value > dDoWyplat.Day))
                                        {
                                            xKpSk.Modyfikuj();
                                            nSktb = xKpSk;
                                            // Set only on the object in memory after saving, so
                                            // that the check above treats this period's days as
                                            // already recorded.
                                            nSktb.wartoscLP = liczbaDni;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion #### dotyczy składek ubezpieczeniowych ####
    }
}
