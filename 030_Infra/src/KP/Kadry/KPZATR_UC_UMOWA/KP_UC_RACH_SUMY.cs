/*
 * Computes money totals for a civil-law contract, either for one bill or for the whole contract.
 * The constructor builds one bill's breakdown: it opens the database connection from the
 * permissions object, reads the bill's stored components by code and fills the public fields, then
 * closes the connection in a finally block. The codes it looks up come from three places: the
 * contract's income kind, the ZUS title and per-kind settings in force on the bill date, and a
 * global parameter. After reading, it derives totals and net amounts in memory. The static
 * KP_UC_BRUTTO_SUMA builds one such instance for each bill up to a date and sums their gross
 * values, then adds the expected value of the installments not yet billed.
 */
using System;
using Infra.Kadry.Dziedzinowa;
using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki;
using Infra.Bezpieczenstwo;
using Infra.Wydruki;
using Infra.GarmeTor.XKP.Dziedzinowa;

namespace Infra.KP.Kadry.KPZATR_UC_UMOWA
{
    /// <summary>
    /// One instance holds one bill's amounts, filled once by the constructor; nothing else in the
    /// class writes the fields.
    /// </summary>
    public class KP_UC_RACH_SUMY
    {
        /// <summary>
        /// Rates and amounts are read from the bill's components; a field stays null when its
        /// component, or the setting that names it, is not found, or when an enclosing condition is
        /// not met.
        /// </summary>
        public decimal? stopaKUP;
        public decimal? stopaPodatku;
        public decimal? kup;
        public decimal? podatek;
        /// <summary>
        /// Gross sum of the bill's components; the derived net fields below are computed only when
        /// this is non-null and non-zero.
        /// </summary>
        public decimal? brutto;
        /// <summary>
        /// Insured-person parts with their rate components: zuse from kind "OE", zusr from "OR",
        /// zusc from "OC"; zusw holds only the payer part of "OW", with no rate.
        /// </summary>
        public decimal? zuse;
        public decimal? zuseProc;
        public decimal? zusr;
        public decimal? zusrProc;
        public decimal? zusc;
        public decimal? zuscProc;
        public decimal? zusw;
        public decimal? zuswProc;
        /// <summary>
        /// Once the constructor finishes, these are never null: they sum the three insured parts
        /// and their rates, with a missing part counted as 0.
        /// </summary>
        public decimal? zus;
        public decimal? zusProc;
        /// <summary>
        /// uz and its rate come from kind "OZ", uzOdlicz and its rate from kind "O3"; only uz is
        /// subtracted when doWyplaty is derived.
        /// </summary>
        public decimal? uz;
        public decimal? uzProc;
        public decimal? uzOdlicz;
        public decimal? uzOdliczProc;
        /// <summary>
        /// Both stay null when brutto is null or zero; otherwise they are derived from brutto by
        /// subtraction.
        /// </summary>
        public decimal? doPodatku;
        public decimal? doWyplaty;
        /// <summary>
        /// Payer parts of kinds "OE" and "OR", read only when the governing setting's payer flag is
        /// not 'N'.
        /// </summary>
        public decimal? zusePlatnik;
        public decimal? zusrPlatnik;
        /// <summary>
        /// Starts at 0 and is overwritten by the component named by global parameter GFKZUSFEP; it
        /// becomes null if that component exists with no value.
        /// </summary>
        public decimal? fePlatnik;
        /// <summary>
        /// Payer parts of kinds "O1" and "O2"; set to 0 whenever their lookup fails, throws or
        /// finds no component.
        /// </summary>
        public decimal? zusFP;
        public decimal? zusFGSP;
        /// <summary>
        /// Running sums that start at 0: ppk1 adds S3PPK2 and S3PPK4, ppk2 adds S3PPK1 and S3PPK3,
        /// ppk7 takes S7PPK.
        /// </summary>
        public decimal? ppk1;
        public decimal? ppk2;
        public decimal? ppk7;
        


        /// <summary>
        /// Returns the contract's gross total as of dataObl: gross of every bill dated on or before
        /// dataObl, plus the current installment value for each installment not yet billed. Each
        /// counted bill is built through the constructor, so each one opens and closes the
        /// connection and runs every component lookup.
        /// </summary>
        public static decimal KP_UC_BRUTTO_SUMA(KPKUPiC umowa, DateTime dataObl, Uprawnienia upr) 
        {
            // Latest installment date in the contract's pattern; used only to pick which
            // installment value stands for the unbilled ones.
            DateTime placaWzorDodaj = KPUCPlaceWzor.DajMaxDataRaty(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy);
            KPUCRachunki[] rachArray = KPUCRachunki.DajRachunkiDlaUmowy(umowa.nrEwid, umowa.nrUmowy, umowa.typUmowy);
            decimal rB = decimal.Zero;
            int licz = 0;
            DateTime dataNaliczenia = dataObl;
            // A bill with a null dataRachunku makes the lifted comparison false, so it is neither
            // counted nor summed.
            foreach (KPUCRachunki r in rachArray)
            {
                if (r.dataRachunku <= dataNaliczenia)
                {
                    // The count rises before the gross is read, so a bill with null brutto still
                    // counts as one billed installment while adding nothing to rB.
                    licz++;
                    // Exceptions thrown while building the bill are not caught here and leave the
                    // method; the connection is still closed by the constructor's finally block.
                    KP_UC_RACH_SUMY rpw = new KP_UC_RACH_SUMY(upr, umowa, r.nrRachunku.Value, r.dataRachunku.Value);
                    try
                    {
                        // brutto.Value throws when the bill's gross is null; the empty catch drops
                        // that bill's amount and keeps the loop going.
                        rB += rpw.brutto.Value;
                    }
                    catch
                    {
                    }
                }
            }
            // Value of the installment dated placaWzorDodaj, applied to every installment that has
            // no bill yet.
            decimal wartoscPozostalych = KPUCPlaceWzor.DajWartoscRaty(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, placaWzorDodaj);
            // A contract end date in year 1900 or earlier takes the else branch, which returns the
            // single installment value and ignores the billed total entirely.
            if (umowa.dataUmowyDo.Year > 1900)
            {
                // Example: iloscRatUC 12, three bills up to dataObl at 1000 each, installment
                // value 1000 gives 3000 + (12 - 3) * 1000 = 12000. With more counted bills than
                // iloscRatUC, the multiplier goes negative and subtracts from rB.
                return rB + (umowa.iloscRatUC - licz) * wartoscPozostalych;
            }
            else
            {
                // Only the installment value is returned here, not a sum over installments.
                return wartoscPozostalych;
            }

        }


        /// <summary>
        /// Fills every field for bill nrRachunku of the contract. dataRachunku picks which ZUS
        /// settings and title definitions apply. Exceptions outside the inner catch blocks leave
        /// the constructor once the finally block has closed the connection.
        /// </summary>
        public KP_UC_RACH_SUMY(Uprawnienia upr, KPKUPiC umowa, int nrRachunku, DateTime dataRachunku)
        {
            // The PPK fields are accumulated with += further down, and adding to a null decimal?
            // gives null, so they must start at 0.
            ppk1 = 0;
            ppk2 = 0;
            ppk7 = 0;
            // Opened before the try so that the finally block always closes a connection that was
            // opened.
            upr.DajDostepBd().OtworzPolaczenie();
            try
            {

            // The income kind supplies the component codes for the KUP rate, tax rate, KUP amount
            // and tax amount; an unknown kind leaves those four fields null.
            KPSlRodzPrzy rodzajPrzychodu = KPSlRodzPrzy.DajObiekt(umowa.kodPrzych);
            if (rodzajPrzychodu!=null)
            {
                // skl is reused for all four lookups, and each field is set only when its own
                // component exists.
                KPUCRachSkl skl = KPUCRachSkl.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, nrRachunku, rodzajPrzychodu.sklProcKUP);
                if (skl != null)
                    this.stopaKUP = skl.wartosc;

                skl = null;
                skl = KPUCRachSkl.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, nrRachunku, rodzajPrzychodu.sklProcPodatku);
                if (skl != null)
                    this.stopaPodatku = skl.wartosc;
                skl = null;
                skl = KPUCRachSkl.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, nrRachunku, rodzajPrzychodu.kodSklKUP);
                if (skl != null)
                    this.kup = skl.wartosc;
                skl = null;
                skl = KPUCRachSkl.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, nrRachunku, rodzajPrzychodu.kodSklPodatku);
                if (skl != null)
                    this.podatek = skl.wartosc;
            }

            // The gross sum is read regardless of income kind.
            this.brutto = KPUCRachSkl.DajSumeBruttoDlaRachunku(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, nrRachunku);
            // Oldest "P" ZUS record of the contract for the bill date; its kodUbZUS and statusUb
            // drive every ZUS lookup below. When it is null, all six kind blocks are skipped, and
            // the "O1"/"O2" blocks below throw and fall into their catch blocks.
            KPKUPiCUZUS umowaUZUS = KPKUPiCUZUS.DajObiektNajstarszyDlaUmoway(umowa.typUmowy, umowa.nrEwid, umowa.nrUmowy, "P", dataRachunku);
            if (umowaUZUS != null)
            {
                // Each of the six kind blocks follows one pattern: read the contract-level setting
                // and the dictionary setting valid at the bill date, then load the title
                // definition that maps the kind to component codes.
                KPKUPiCSklZUS sklUmowyUZUSO = KPKUPiCSklZUS.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, dataRachunku, "OE");
                KPSlSklZUS sklZusO = KPSlSklZUS.DajObiektDataZmianyMax(umowaUZUS.kodUbZUS, umowaUZUS.statusUb, "OE", dataRachunku);
                if (sklUmowyUZUSO != null || sklZusO != null)
                {
                    // The block runs when either setting has an insured or payer flag other than
                    // 'N'; with both settings missing or all flags 'N', the kind's fields stay
                    // null.
                    if ((sklUmowyUZUSO != null && (sklUmowyUZUSO.obowUbezp.Value != 'N' || sklUmowyUZUSO.obowPlatnik.Value != 'N')) ||
                        (sklZusO != null && (sklZusO.obowUbezp.Value != 'N' || sklZusO.obowPlatnik.Value != 'N')))
                    {
                        // A missing title definition for the kind and date leaves this kind's
                        // fields null.
                        KPSlTytUZUSDef tytulUZUSO = KPSlTytUZUSDef.DajObiektDoDaty(umowaUZUS.kodUbZUS, "OE", dataRachunku);
                        if (tytulUZUSO != null)
                        {
                            string kodZUSUO = "";
                            string kodZUSUOP = "";
                            string kodZUSProcU = "";
                            
                            // The contract-level setting takes precedence whenever it exists. For
                            // example, if it has both flags 'N' while the dictionary setting has
                            // 'T', the gate above passes but every code here becomes "", so
                            // nothing is read.
                            if (sklUmowyUZUSO != null)
                            {
                                kodZUSUO = sklUmowyUZUSO.obowUbezp.Value!='N' ? tytulUZUSO.kodSklUbezp : "";
                                kodZUSUOP = sklUmowyUZUSO.obowPlatnik.Value!='N' ? tytulUZUSO.kodSklPlatnik : "";
                                kodZUSProcU = sklUmowyUZUSO.obowUbezp.Value!='N' ? tytulUZUSO.kodProcSklUbezp : "";
                                if (sklUmowyUZUSO.obowPlatnik.Value!='N')
                                    _ = tytulUZUSO.kodProcSklPlatnik;
                            }
                            else
                            {
                                 kodZUSUO = sklZusO.obowUbezp.Value!='N' ? tytulUZUSO.kodSklUbezp : "";
                                kodZUSUOP = sklZusO.obowPlatnik.Value!='N' ? tytulUZUSO.kodSklPlatnik : "";
                                kodZUSProcU = sklZusO.obowUbezp.Value!='N' ? tytulUZUSO.kodProcSklUbezp : "";
                                if (sklZusO.obowPlatnik.Value!='N')
                                    _ = tytulUZUSO.kodProcSklPlatnik;
                            }
                            // The amount and its rate are read only for an insured part; each is
                            // set only when its component exists.
                            if (kodZUSUO != "")
                            {
                                KPUCRachSkl zusUO;
                                KPUCRachSkl zusUOProc; 
                                zusUO = KPUCRachSkl.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, nrRachunku, kodZUSUO);
                                zusUOProc = KPUCRachSkl.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, nrRachunku, kodZUSProcU);
                                if (zusUO != null)
                                    this.zuse = zusUO.wartosc;
                                if (zusUOProc != null)
                                    this.zuseProc = zusUOProc.wartosc;

                            }
                            // The payer part is read into a field of its own, separate from the
                            // insured part.
                            if (kodZUSUOP != "")
                            {
                                KPUCRachSkl zusP = KPUCRachSkl.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, nrRachunku, kodZUSUOP);
                                if (zusP != null)
                                    this.zusePlatnik = zusP.wartosc;
                            }
                        }
                    }
                }

                // Kind "OR" repeats the "OE" pattern and fills zusr, zusrProc and zusrPlatnik.
                sklUmowyUZUSO = null;
                sklZusO = null;
                sklUmowyUZUSO = KPKUPiCSklZUS.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, dataRachunku, "OR");
                sklZusO = KPSlSklZUS.DajObiektDataZmianyMax(umowaUZUS.kodUbZUS, umowaUZUS.statusUb, "OR", dataRachunku);
                if (sklUmowyUZUSO != null || sklZusO != null)
                {
                    if ((sklUmowyUZUSO != null && (sklUmowyUZUSO.obowUbezp.Value != 'N' || sklUmowyUZUSO.obowPlatnik.Value != 'N')) || (sklZusO != null && (sklZusO.obowUbezp.Value != 'N' || sklZusO.obowPlatnik.Value != 'N')))
                    {
                        KPSlTytUZUSDef tytulUZUSO = KPSlTytUZUSDef.DajObiektDoDaty(umowaUZUS.kodUbZUS, "OR", dataRachunku);
                        if (tytulUZUSO != null)
                        {
                            string kodZUSUO = "";
                            string kodZUSUOP = "";
                            string kodZUSProcU = "";
                            if (sklUmowyUZUSO != null)
                            {
                                kodZUSUO = sklUmowyUZUSO.obowUbezp.Value!='N' ? tytulUZUSO.kodSklUbezp : "";
                                kodZUSUOP = sklUmowyUZUSO.obowPlatnik.Value!='N' ? tytulUZUSO.kodSklPlatnik : "";
                                kodZUSProcU = sklUmowyUZUSO.obowUbezp.Value!='N' ? tytulUZUSO.kodProcSklUbezp : "";
                                if (sklUmowyUZUSO.obowPlatnik.Value!='N')
                                    _ = tytulUZUSO.kodProcSklPlatnik;
                            }
                            else
                            {
                                kodZUSUO = sklZusO.obowUbezp.Value!='N' ? tytulUZUSO.kodSklUbezp : "";
                                kodZUSUOP = sklZusO.obowPlatnik.Value!='N' ? tytulUZUSO.kodSklPlatnik : "";
                                kodZUSProcU = sklZusO.obowUbezp.Value!='N' ? tytulUZUSO.kodProcSklUbezp : "";
                                if (sklZusO.obowPlatnik.Value!='N')
                                    _ = tytulUZUSO.kodProcSklPlatnik;
                            }
                            if (kodZUSUO != "")
                            {
                                KPUCRachSkl zusUO;
                                KPUCRachSkl zusUOProc;
                                zusUO = KPUCRachSkl.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, nrRachunku, kodZUSUO);
                                zusUOProc = KPUCRachSkl.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, nrRachunku, kodZUSProcU);
                                if (zusUO != null)
                                    this.zusr = zusUO.wartosc;
                                if (zusUOProc != null)
                                    this.zusrProc = zusUOProc.wartosc;
                            }
                            if (kodZUSUOP != "")
                            {
                                KPUCRachSkl zusP = KPUCRachSkl.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, nrRachunku, kodZUSUOP);
                                if (zusP != null)
                                    this.zusrPlatnik = zusP.wartosc;
                            }
                        }
                    }
                }

                sklUmowyUZUSO = null;
                sklZusO = null;
                // Kind "OC" fills only the insured part and its rate; its payer part is not stored
                // in any field.
                sklUmowyUZUSO = KPKUPiCSklZUS.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, dataRachunku, "OC");
                sklZusO = KPSlSklZUS.DajObiektDataZmianyMax(umowaUZUS.kodUbZUS, umowaUZUS.statusUb, "OC", dataRachunku);
                if (sklUmowyUZUSO != null || sklZusO != null)
                {
                    if ((sklUmowyUZUSO != null && (sklUmowyUZUSO.obowUbezp.Value != 'N' || sklUmowyUZUSO.obowPlatnik.Value != 'N')) ||
                        (sklZusO != null && (sklZusO.obowUbezp.Value != 'N' || sklZusO.obowPlatnik.Value != 'N')))
                    {
                        KPSlTytUZUSDef tytulUZUSO = KPSlTytUZUSDef.DajObiektDoDaty(umowaUZUS.kodUbZUS, "OC", dataRachunku);
                        if (tytulUZUSO != null)
                        {
                            string kodZUSUO = "";
                            string kodZUSProcU = "";
                            if (sklUmowyUZUSO != null)
                            {
                                kodZUSUO = sklUmowyUZUSO.obowUbezp.Value!='N' ? tytulUZUSO.kodSklUbezp : "";
                                if (sklUmowyUZUSO.obowPlatnik.Value!='N')
                                    _ = tytulUZUSO.kodSklPlatnik;
                                kodZUSProcU = sklUmowyUZUSO.obowUbezp.Value!='N' ? tytulUZUSO.kodProcSklUbezp : "";
                                if (sklUmowyUZUSO.obowPlatnik.Value!='N')
                                    _ = tytulUZUSO.kodProcSklPlatnik;
                            }
                            else
                            {
                                kodZUSUO = sklZusO.obowUbezp.Value!='N' ? tytulUZUSO.kodSklUbezp : "";
                                if (sklZusO.obowPlatnik.Value!='N')
                                    _ = tytulUZUSO.kodSklPlatnik;
                                kodZUSProcU = sklZusO.obowUbezp.Value!='N' ? tytulUZUSO.kodProcSklUbezp : "";
                                if (sklZusO.obowPlatnik.Value!='N')
                                    _ = tytulUZUSO.kodProcSklPlatnik;
                            }
                            if (kodZUSUO != "")
                            {
                                KPUCRachSkl zusUO;
                                KPUCRachSkl zusUOProc;
                                zusUO = KPUCRachSkl.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, nrRachunku, kodZUSUO);
                                zusUOProc = KPUCRachSkl.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, nrRachunku, kodZUSProcU);
                                if (zusUO != null)
                                    this.zusc = zusUO.wartosc;
                                if (zusUOProc != null)
                                    this.zuscProc = zusUOProc.wartosc;
                            }
                        }
                    }
                }

                sklUmowyUZUSO = null;
                sklZusO = null;
                // Kind "OW" stores only the payer part, in zusw; the insured-part flag has no
                // effect on the result.
                sklUmowyUZUSO = KPKUPiCSklZUS.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, dataRachunku, "OW");
                sklZusO = KPSlSklZUS.DajObiektDataZmianyMax(umowaUZUS.kodUbZUS, umowaUZUS.statusUb, "OW", dataRachunku);
                if (sklUmowyUZUSO != null || sklZusO != null)
                {
                    if ((sklUmowyUZUSO != null && (sklUmowyUZUSO.obowUbezp.Value != 'N' || sklUmowyUZUSO.obowPlatnik.Value != 'N')) ||
                        (sklZusO != null && (sklZusO.obowUbezp.Value != 'N' || sklZusO.obowPlatnik.Value != 'N')))
                    {
                        KPSlTytUZUSDef tytulUZUSO = KPSlTytUZUSDef.DajObiektDoDaty(umowaUZUS.kodUbZUS, "OW", dataRachunku);
                        if (tytulUZUSO != null)
                        {
                            string kodZUSUO = "";
                            if (sklUmowyUZUSO != null)
                            {
                                if (sklUmowyUZUSO.obowUbezp.Value!='N')
                                    _ = tytulUZUSO.kodSklUbezp;
                                kodZUSUO = sklUmowyUZUSO.obowPlatnik.Value!='N' ? tytulUZUSO.kodSklPlatnik : "";
                            }
                            else
                            {
                                if (sklZusO.obowUbezp.Value!='N')
                                    _ = tytulUZUSO.kodSklUbezp;
                                kodZUSUO = sklZusO.obowPlatnik.Value!='N' ? tytulUZUSO.kodSklPlatnik : "";
                            }
                            if (kodZUSUO != "")
                            {
                                KPUCRachSkl zusUO;
                                zusUO = KPUCRachSkl.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, nrRachunku, kodZUSUO);
                                if (zusUO != null)
                                    this.zusw = zusUO.wartosc;
                            }

                        }
                    }
                }

                sklUmowyUZUSO = null;
                sklZusO = null;
                // Kind "OZ" fills uz and uzProc from the insured part.
                sklUmowyUZUSO = KPKUPiCSklZUS.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, dataRachunku, "OZ");
                sklZusO = KPSlSklZUS.DajObiektDataZmianyMax(umowaUZUS.kodUbZUS, umowaUZUS.statusUb, "OZ", dataRachunku);
                if (sklUmowyUZUSO != null || sklZusO != null)
                {
                    if ((sklUmowyUZUSO != null && (sklUmowyUZUSO.obowUbezp.Value != 'N' || sklUmowyUZUSO.obowPlatnik.Value != 'N')) ||
                        (sklZusO != null && (sklZusO.obowUbezp.Value != 'N' || sklZusO.obowPlatnik.Value != 'N')))
                    {
                        KPSlTytUZUSDef tytulUZUSO = KPSlTytUZUSDef.DajObiektDoDaty(umowaUZUS.kodUbZUS, "OZ", dataRachunku);
                        if (tytulUZUSO != null)
                        {
                            string kodZUSUO = "";
                            string kodZUSProcU = "";
                            if (sklUmowyUZUSO != null)
                            {
                                kodZUSUO = sklUmowyUZUSO.obowUbezp.Value!='N' ? tytulUZUSO.kodSklUbezp : "";
                                if (sklUmowyUZUSO.obowPlatnik.Value!='N')
                                    _ = tytulUZUSO.kodSklPlatnik;
                                kodZUSProcU = sklUmowyUZUSO.obowUbezp.Value!='N' ? tytulUZUSO.kodProcSklUbezp : "";
                                if (sklUmowyUZUSO.obowPlatnik.Value!='N')
                                    _ = tytulUZUSO.kodProcSklPlatnik;
                            }
                            else
                            {
                                kodZUSUO = sklZusO.obowUbezp.Value!='N' ? tytulUZUSO.kodSklUbezp : "";
                                if (sklZusO.obowPlatnik.Value!='N')
                                    _ = tytulUZUSO.kodSklPlatnik;
                                kodZUSProcU = sklZusO.obowUbezp.Value!='N' ? tytulUZUSO.kodProcSklUbezp : "";
                                if (sklZusO.obowPlatnik.Value!='N')
                                    _ = tytulUZUSO.kodProcSklPlatnik;
                            }
                            if (kodZUSUO != "")
                            {
                                KPUCRachSkl zusUO;
                                KPUCRachSkl zusUOProc;
                                zusUO = KPUCRachSkl.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, nrRachunku, kodZUSUO);
                                zusUOProc = KPUCRachSkl.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, nrRachunku, kodZUSProcU);
                                if (zusUO != null)
                                    this.uz = zusUO.wartosc;
                                if (zusUOProc != null)
                                    this.uzProc = zusUOProc.wartosc;
                            }
                        }
                    }
                }

                sklUmowyUZUSO = null;
                sklZusO = null;
                // Kind "O3" fills uzOdlicz and uzOdliczProc; these take no part in the derived
                // amounts below.
                sklUmowyUZUSO = KPKUPiCSklZUS.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, dataRachunku, "O3");
                sklZusO = KPSlSklZUS.DajObiektDataZmianyMax(umowaUZUS.kodUbZUS, umowaUZUS.statusUb, "O3", dataRachunku);
                if (sklUmowyUZUSO != null || sklZusO != null)
                {
                    if ((sklUmowyUZUSO != null && (sklUmowyUZUSO.obowUbezp.Value != 'N' || sklUmowyUZUSO.obowPlatnik.Value != 'N')) || (sklZusO != null && (sklZusO.obowUbezp.Value != 'N' || sklZusO.obowPlatnik.Value != 'N')))
                    {
                        KPSlTytUZUSDef tytulUZUSO = KPSlTytUZUSDef.DajObiektDoDaty(umowaUZUS.kodUbZUS, "O3", dataRachunku);
                        if (tytulUZUSO != null)
                        {
                            string kodZUSUO = "";
                            string kodZUSProcU = "";
                            if (sklUmowyUZUSO != null)
                            {
                                kodZUSUO = sklUmowyUZUSO.obowUbezp.Value!='N' ? tytulUZUSO.kodSklUbezp : "";
                                if (sklUmowyUZUSO.obowPlatnik.Value!='N')
                                    _ = tytulUZUSO.kodSklPlatnik;
                                kodZUSProcU = sklUmowyUZUSO.obowUbezp.Value!='N' ? tytulUZUSO.kodProcSklUbezp : "";
                                if (sklUmowyUZUSO.obowPlatnik.Value!='N')
                                    _ = tytulUZUSO.kodProcSklPlatnik;
                            }
                            else
                            {
                                kodZUSUO = sklZusO.obowUbezp.Value!='N' ? tytulUZUSO.kodSklUbezp : "";
                                if (sklZusO.obowPlatnik.Value!='N')
                                    _ = tytulUZUSO.kodSklPlatnik;
                                kodZUSProcU = sklZusO.obowUbezp.Value!='N' ? tytulUZUSO.kodProcSklUbezp : "";
                                if (sklZusO.obowPlatnik.Value!='N')
                                    _ = tytulUZUSO.kodProcSklPlatnik;
                            }
                            if (kodZUSUO != "")
                            {
                                KPUCRachSkl zusUO;
                                KPUCRachSkl zusUOProc;
                                zusUO = KPUCRachSkl.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, nrRachunku, kodZUSUO);
                                zusUOProc = KPUCRachSkl.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, nrRachunku, kodZUSProcU);
                                if (zusUO != null)
                                    this.uzOdlicz = zusUO.wartosc;
                                if (zusUOProc != null)
                                    this.uzOdliczProc = zusUOProc.wartosc;
                            }
                        }
                    }
                }
                
            }

            // Example: zuse 97.60, zusr 15.00 and a null zusc give zus 112.60.
            this.zus = (this.zuse == null ? 0 : this.zuse.Value) + (this.zusr == null ? 0 : this.zusr.Value) + (this.zusc == null ? 0 : this.zusc.Value);
            // Rates are added the same way as amounts, with a missing rate counted as 0.
            this.zusProc = (this.zuseProc == null ? 0 : this.zuseProc.Value) + (this.zusrProc == null ? 0 : this.zusrProc.Value) + (this.zuscProc == null ? 0 : this.zuscProc.Value);
            // Example: brutto 1000.00, zus 137.10 and kup 172.58 give doPodatku 690.32; a null kup
            // counts as 0.
            if (this.brutto != null && this.brutto != 0)
                this.doPodatku = this.brutto - ((this.zus == null ? 0 : this.zus.Value) + (this.kup == null ? 0 : this.kup.Value));
            // Example: brutto 1000.00, zus 137.10, uz 77.67 and podatek 69.00 give doWyplaty
            // 1000.00 - 283.77 = 716.23.
            if (this.brutto != null && this.brutto != 0)
                this.doWyplaty = this.brutto - ((this.zus == null ? 0 : this.zus.Value) + (this.uz == null ? 0 : this.uz.Value) + (this.podatek == null ? 0 : this.podatek.Value));
            // ************************************* FUNDUSZ PRACY
            fePlatnik = 0;
            // The global parameter holds the component code; a null or empty value keeps fePlatnik
            // at 0.
            string kodFP = KPParGlob.DajWartosc(0, "GFKZUSFEP");
            if (kodFP != null && kodFP.Length > 0)
            {
                KPUCRachSkl PhefFP = KPUCRachSkl.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, nrRachunku, kodFP);
                // wartosc is assigned without .Value, so an existing component with no value
                // leaves fePlatnik null.
                if (PhefFP != null)
                    this.fePlatnik = PhefFP.wartosc;
            }
            
            // Every failure in this block, including a null umowaUZUS or a null title definition,
            // ends with zusFP = 0.
            try
            {
                KPKUPiCSklZUS sklUmowyUZUS = KPKUPiCSklZUS.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, dataRachunku, "O1");
                KPSlSklZUS sklZus = KPSlSklZUS.DajObiektDataZmianyMax(umowaUZUS.kodUbZUS, umowaUZUS.statusUb, "O1", dataRachunku);
                KPSlTytUZUSDef tytulUZUS = KPSlTytUZUSDef.DajObiektDoDaty(umowaUZUS.kodUbZUS, "O1", dataRachunku);
                string kodSkl = "";
                // The checks run in order and the later ones win: the dictionary payer flag sets
                // the code, a contract-level flag other than 'N' sets it too, and a contract-level
                // 'N' clears it even when the dictionary flag allows it.
                if (sklZus != null && sklZus.obowPlatnik.Value!='N')
                    kodSkl = tytulUZUS.kodSklPlatnik;
                if (sklUmowyUZUS != null && sklUmowyUZUS.obowPlatnik.Value!='N')
                    kodSkl = tytulUZUS.kodSklPlatnik;
                if (sklUmowyUZUS != null && sklUmowyUZUS.obowPlatnik.Value == 'N')
                    kodSkl = "";
                    
                KPUCRachSkl PhelpFP = KPUCRachSkl.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, nrRachunku, kodSkl);
                // .Value throws when the component has no value; the catch then sets 0.
                if (PhelpFP != null)
                    this.zusFP = PhelpFP.wartosc.Value;
                else
                    this.zusFP = 0;
                    
                    
            }
            catch
            {
                // Leaves zusFP at 0 rather than null for any failure above.
                this.zusFP = 0;
            }
            try
            {
                // Kind "O2" applies the same rules as "O1" and stores the result in zusFGSP, with
                // 0 on any failure.
                KPKUPiCSklZUS sklUmowyUZUS = KPKUPiCSklZUS.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, dataRachunku, "O2");
                KPSlSklZUS sklZus = KPSlSklZUS.DajObiektDataZmianyMax(umowaUZUS.kodUbZUS, umowaUZUS.statusUb, "O2", dataRachunku);
                KPSlTytUZUSDef tytulUZUS = KPSlTytUZUSDef.DajObiektDoDaty(umowaUZUS.kodUbZUS, "O2", dataRachunku);
                string kodSkl = "";
                if (sklZus != null && sklZus.obowPlatnik.Value!='N')
                    kodSkl = tytulUZUS.kodSklPlatnik;
                if (sklUmowyUZUS != null && sklUmowyUZUS.obowPlatnik.Value!='N')
                    kodSkl = tytulUZUS.kodSklPlatnik;
                if (sklUmowyUZUS != null && sklUmowyUZUS.obowPlatnik.Value == 'N')
                    kodSkl = "";
                KPUCRachSkl PhelpFP = KPUCRachSkl.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, nrRachunku, kodSkl);
                if (PhelpFP != null)
                    this.zusFGSP = PhelpFP.wartosc.Value;
                else
                    this.zusFGSP = 0;


            }
            catch
            {
                this.zusFGSP = 0;
            }
            // Amounts are added only when a component exists and has a value. An exception keeps
            // whatever sums were reached before it.
            try //PPK
             {
                // ppk1 gathers S3PPK2 and S3PPK4, and ppk2 gathers S3PPK1 and S3PPK3, so the field
                // numbers do not match the code suffixes.
                KPUCRachSkl PhelpFP = KPUCRachSkl.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, nrRachunku, "S3PPK2");
                if (PhelpFP != null && PhelpFP.wartosc.HasValue)
                    this.ppk1 += PhelpFP.wartosc;
                PhelpFP = KPUCRachSkl.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, nrRachunku, "S3PPK4");
                if (PhelpFP != null && PhelpFP.wartosc.HasValue)
                    this.ppk1 += PhelpFP.wartosc;
                PhelpFP = KPUCRachSkl.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, nrRachunku, "S3PPK1");
                if (PhelpFP != null && PhelpFP.wartosc.HasValue)
                    this.ppk2 += PhelpFP.wartosc;
                PhelpFP = KPUCRachSkl.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, nrRachunku, "S3PPK3");
                if (PhelpFP != null && PhelpFP.wartosc.HasValue)
                    this.ppk2 += PhelpFP.wartosc;
                PhelpFP = KPUCRachSkl.DajObiekt(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, nrRachunku, "S7PPK");
                if (PhelpFP != null && PhelpFP.wartosc.HasValue)
                    this.ppk7 += PhelpFP.wartosc;
            }
            catch
            {
            }
            }
            finally
            {
                // An exception that is not caught above still closes the connection.
                upr.DajDostepBd().ZamknijPolaczenie();
            }


        }
        
        

    }
}
