/*
 * Computes late-payment interest for decisions and shows the related dialog, gated by the
 * permission object passed in at construction. DajNaliczoneOdsetki builds a payment record from a
 * decision and asks CntrlMDTWplatyW for payment details, then sums the interest rows.
 * NaliczOdsetki charges interest on one amount from the shifted due date to the payment date. It
 * splits the period around a configured window and can zero the result under a threshold.
 * DajDatePlatnosci does the shifting, and global parameters read by key switch each rule on.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor;

namespace Infra.Mandaty.OdsetkiW
{
    [InfraExecutable("MDT", "Kalkulator odsetek - ważenie")]
    public class CntrlOdsetkiW
    {
        /// <summary>
        /// Used for permission checks, handed on to the form and the payment controller, and its
        /// Login is stored as the record author.
        /// </summary>
        private Uprawnienia upr;
        public CntrlOdsetkiW(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Returns a fresh instance on every call; nothing is cached.
        /// </summary>
        public static CntrlOdsetkiW DajUchwyt(Uprawnienia upr)
        {
            return new CntrlOdsetkiW(upr);
        }

        [InfraExecutable("MDT", "Kalkulator odsetek - ważenie")]
        [InfraPerm("MDT", "SLOW", "ODSETKIW")]
        public void PokazSlownik()
        {
            // Repeats the check declared in InfraPerm; on denial the standard message is shown and
            // the form is never created.
            if (!upr.CzyUprawniony("MDT", "SLOW", "ODSETKIW"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            // The form is disposed once the modal ShowDialog returns.
            using (FrmOdsetkiW frm = new FrmOdsetkiW(this, upr))
            {
                frm.ShowDialog();
            }
        }

        public decimal DajNaliczoneOdsetki(DebtDecisionRecord decyzja, bool niePrzesuwaj, bool pominProg, DateTime? naDzien = null, DateTime? dataOd = null, bool przesuwajZaWzgleduNaWplate = false, bool tylkoNaliczOdsetki = false)
        {
            // DecisionAmount is passed multiplied by this factor, so 12.34 goes in as 1234.
            int precyzjaNaDec = 100;
            CntrlMDTWplatyW cntrlWplat = new CntrlMDTWplatyW(upr);
            MDTWplatyW wplatyW = new MDTWplatyW(
                decyzja.nrDec,
                MDTWplatyW.DajNrKol(decyzja),
                decyzja.DecisionAmount * precyzjaNaDec,
                naDzien,
                naDzien,
                0m,
                0m,
                "D",
                upr.Login,
                System.DateTime.Now);
            // Dates and flags pass straight through; whether interest is shifted or thresholded is
            // decided inside the payment controller.
            DSMDTWplatyW wszystkieWplaty = cntrlWplat.DajWplatySzczegoly(wplatyW, null, decyzja, decimal.MinusOne, decimal.MinusOne, decimal.MinusOne, decimal.MinusOne, decimal.MinusOne, decimal.MinusOne, false, dataOd, naDzien, niePrzesuwaj, pominProg, przesuwajZaWzgleduNaWplate, tylkoNaliczOdsetki);
            // Only rows of kind "O" count; with no such rows Sum over decimals returns 0.
            return wszystkieWplaty.MDTWplatySzczegolyW.Rows.Cast<DSMDTWplatyW.MDTWplatySzczegolyWRow>()
                .Where(r => r.RodzWplaty == "O")
                .Sum(r => r.Odsetki);
        }

        public decimal NaliczOdsetki(decimal dotychczasZaplaconeOdsetki, decimal kwota, DateTime? terminZaplaty, DateTime dataPlatnosci, string algorytm, bool niePrzesuwaj = false, bool pominProg = false)
        {
            // Without a due date no interest is charged.
            if (terminZaplaty == null) return 0;
            string rodzajStawek = MDTParGlob.DajObiekt("100Odsetki").tekstParam;

            DateTime covidPoczatek = new DateTime(2020, 3, 31);
            DateTime covidKoniec = new DateTime(2020, 5, 23);

            // Window membership is judged on the unshifted due date, while the interest periods
            // below start from the shifted one.
            bool covidObecny = ( DateTime) terminZaplaty > covidPoczatek
                            && ( DateTime) terminZaplaty <= covidKoniec;
            // The flag must equal bool.TrueString exactly; string == is case-sensitive, so "true"
            // leaves it off.
            bool covidWlaczony = MDTParGlob.DajObiekt("900COVID19").tekstParam == bool.TrueString;

            DateTime dataPlatnoscOrg = DajDatePlatnosci(( DateTime) terminZaplaty, niePrzesuwaj);

            decimal retwat = 0m;
            // Only a due date inside the configured suspension window (after its start, up to its
            // end inclusive) triggers the split. Interest is then charged only for the parts of
            // the overdue period lying outside the window. If the shifted due date is after the
            // window end, interest runs from that date; if payment is on or before the window
            // start, this branch yields zero.
            if (covidWlaczony && covidObecny)
            {
                if (dataPlatnosci > covidPoczatek) // w takim wypadku korekta odsetek
                {
                    if (dataPlatnoscOrg < covidPoczatek)
                    {
                        retwat += Math.Round(XSlOdsetek.DajOdsetki(
                            dataPlatnoscOrg,
                            covidPoczatek,
                            rodzajStawek,
                            kwota,
                            algorytm,
                            string.Empty,
                            string.Empty), 2, MidpointRounding.ToEven);
                    }
                    // The second segment starts at the later of the shifted due date and the
                    // window end, so days inside the window are never charged.
                    if (dataPlatnosci > covidKoniec && dataPlatnosci > dataPlatnoscOrg)
                    {
                        retwat += Math.Round(XSlOdsetek.DajOdsetki(
                            dataPlatnoscOrg > covidKoniec ? dataPlatnoscOrg : covidKoniec,
                            dataPlatnosci,
                            rodzajStawek,
                            kwota,
                            algorytm,
                            string.Empty,
                            string.Empty), 2, MidpointRounding.ToEven);
                    }
                }
            }
            else
            {
                // Each segment is rounded to two places with banker's rounding (0.125 to 0.12,
                // 0.135 to 0.14), so two split segments can differ by a cent from one rounded
                // total.
                retwat = Math.Round(XSlOdsetek.DajOdsetki(
                                            dataPlatnoscOrg,
                                            dataPlatnosci,
                                            rodzajStawek,
                                            kwota,
                                            algorytm,
                                            string.Empty,
                                            string.Empty), 2, MidpointRounding.ToEven);
            }
            
            // Callers set pominProg to keep small amounts.
            if (!pominProg) // jeżeli flaga ustawiona to nie weryfikuj progu
            {
                if (MDTParGlob.DajObiekt("130ProgOds").tekstParam == bool.TrueString)
                {
                    
                    decimal prog = XSlOdsetek.DajProgDlaRodzajStawek(MDTParGlob.DajObiekt("100Odsetki").tekstParam,
                                    dataPlatnosci);
                    // Interest already paid counts toward the threshold, and equality zeroes too:
                    // with a threshold of 8.70, 5.00 paid and 3.00 new, 8.00 is under it, so 0 is
                    // returned.
                    if (retwat + dotychczasZaplaconeOdsetki <= prog)
                    {
                        retwat = 0m;
                    }
                }
            }
            
            return retwat;
        }

        public DateTime DajDatePlatnosci(DateTime termin, bool niePrzesuwaj = false)
        {
            // Each flag is on only when its parameter equals bool.TrueString.
            bool zmienZaSob = MDTParGlob.DajObiekt("150OdsSobota").tekstParam == bool.TrueString;
            bool zmienZaNied = MDTParGlob.DajObiekt("151OdsNiedziela").tekstParam == bool.TrueString;
            bool zmienZaSwieto = MDTParGlob.DajObiekt("152OdsSwieta").tekstParam == bool.TrueString;
            
            DateTime retwat = termin;
            // Moves forward one day at a time until no rule applies, so a holiday followed by a
            // weekend chains on. Sunday also moves when only the Saturday flag is set, so a
            // Saturday shift ends on Monday. With niePrzesuwaj the loop never runs.
            while (retwat.DayOfWeek == DayOfWeek.Saturday && zmienZaSob && !niePrzesuwaj ||
                   retwat.DayOfWeek == DayOfWeek.Sunday && (zmienZaSob || zmienZaNied) && !niePrzesuwaj ||
                   XSwieta.CzyIstnieje(retwat) && zmienZaSwieto && !niePrzesuwaj)
            {
                retwat = retwat.AddDays(1);
            }
            return retwat;
        }
    }
}
