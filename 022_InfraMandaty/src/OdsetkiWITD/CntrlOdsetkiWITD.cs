/*
 * Computes interest on decisions and opens a dictionary form behind a permission check.
 * DajNaliczoneOdsetki builds a payment record for the whole decision amount and asks
 * CntrlMDTWplatyWITD for payment details, then sums the interest rows. NaliczOdsetki instead
 * computes interest on an amount directly, from the due date (shifted by DajDatePlatnosci past
 * weekends and holidays) to the payment date. Global parameters are read through MDTParGlob on
 * every call. Both calculations can zero a result that does not exceed a threshold.
 */
using Infra.Automaty;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.Mandaty.Formularze;
using Slowniki;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using Infra.Predicates;
using C1.Win.C1Input;
using Infra.Mandaty.Slowniki.MDTPowody;

namespace Infra.Mandaty.OdsetkiWITD
{
    [InfraExecutable("MDT", "Kalkulator odsetek WITD")]
    public class CntrlOdsetkiWITD
    {
        /// <summary>
        /// Permissions passed to the forms and controllers created here; its Login also stamps the
        /// payment record built in DajNaliczoneOdsetki.
        /// </summary>
        private Uprawnienia upr;

        public CntrlOdsetkiWITD(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Creates a new instance on every call; nothing is cached.
        /// </summary>
        public static CntrlOdsetkiWITD DajUchwyt(Uprawnienia upr)
        {
            return new CntrlOdsetkiWITD(upr);
        }

        [InfraExecutable("MDT", "Kalkulator odsetek WITD")]
        [InfraPerm("MDT", "SLOW", "ODSETKIWITD")]
        public void PokazSlownik()
        {
            // Without this permission the user is told so and the form is not opened.
            if (!upr.CzyUprawniony("MDT", "SLOW", "ODSETKIWITD"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            using (FrmOdsetkiWITD frm = new FrmOdsetkiWITD(this, upr))
            {
                frm.ShowDialog();
            }
        }
        
        /// <summary>
        /// Returns the sum of Odsetki over detail rows of kind "O" produced by DajWplatySzczegoly.
        /// naDzien fills both dates of the built payment and is also passed as the end date next to
        /// dataOd. The remaining flags are passed through unchanged.
        /// </summary>
        public decimal DajNaliczoneOdsetki(MDTDecyzjeWITD decyzja, bool niePrzesuwaj, bool pominProg, 
                                            DateTime? naDzien = null, DateTime? dataOd = null, bool przesuwajZaWzgleduNaWplate = false,
                                            bool tylkoNaliczOdsetki = false)
        {
            // The decision amount is multiplied by fm before going into the payment record, e.g.
            // 25.50 becomes 2550.
            int fm = 100;
            decimal odsetki = 0;
            CntrlMDTWplatyWITD cntrlWplatyWITD = new CntrlMDTWplatyWITD(upr);
            DSMDTWplatyWITD w = cntrlWplatyWITD.DajWplatySzczegoly(
                new MDTWplatyWITD(decyzja.nrDec, MDTWplatyWITD.DajNrKol(decyzja),
                    decyzja.DecisionAmount * fm,
                    naDzien,
                    naDzien,
                    0,
                    0,
                    "D",
                    upr.Login,
                    DateTime.Now)
                , null,
                decyzja,
                -1, -1, -1, -1, -1, -1,
                null,
                dataOd,
                naDzien,
                niePrzesuwaj,
                pominProg,
                przesuwajZaWzgleduNaWplate,
                tylkoNaliczOdsetki);
            

            // Rows of other kinds are ignored; with no matching rows the sum is 0.
            odsetki = w.MDTWplatySzczegolyWITD.Rows.Cast<DSMDTWplatyWITD.MDTWplatySzczegolyWITDRow>().Where(r => r.RodzWplaty == "O").Sum(r => r.Odsetki);

            // The threshold applies only when 130ProgOds_ holds exactly bool.TrueString ("True"),
            // compared case-sensitively.
            if (MDTParGlob.DajObiekt("130ProgOds_").tekstParam == bool.TrueString && !pominProg)
            {
                // When naDzien is null, today's date is used to pick the threshold. This is only
                // reached when the threshold parameter is on and pominProg is false.
                decimal prog = Infra.GarmeTor.XSlOdsetek.DajProgDlaRodzajStawek(MDTParGlob.DajObiekt("100Odsetki").tekstParam, naDzien ?? DateTime.Today);
                // The comparison is inclusive: with a threshold of 10, interest of 10.00 becomes 0
                // while 10.01 is kept.
                if (odsetki <= prog)
                {
                    odsetki = 0;
                }
            }
            return odsetki;
        }

        /// <summary>
        /// Returns 0 when there is no due date or when payment came on or before it. Otherwise it
        /// returns interest on kwota from the shifted due date to dataPlatnosci, with each part
        /// rounded to two places using banker's rounding.
        /// </summary>
        public decimal NaliczOdsetki(decimal dotychczasZaplaconeOdsetki, decimal kwota, DateTime? terminZaplaty, DateTime dataPlatnosci, string algorytm = "N",
            bool niePrzesuwaj = false, bool pominProg = false)
        {
            if (terminZaplaty == null)
            {
                return 0;
            }

            if (dataPlatnosci <= terminZaplaty)
            {
                return 0;
            }

            var odsRodzStawki = MDTParGlob.DajObiekt("100Odsetki").tekstParam;

            var odsetkiOd = new DateTime(2020, 3, 31);
            var odsetkiDo = new DateTime(2020, 5, 23);
            
            // The window test uses the unshifted terminZaplaty, excluding the start date and
            // including the end date; the shifting below affects only where interest starts.
            var czyNieliczyc = terminZaplaty > odsetkiOd && terminZaplaty <= odsetkiDo;
            

            DateTime datePlatnosci = DajDatePlatnosci(terminZaplaty.Value, niePrzesuwaj);
            decimal odsetki = 0;

            // Both the parameter and the window test must hold for the split calculation; the
            // non-short-circuit & gives the same result as && on these bools.
            if (MDTParGlob.DajObiekt("900COVID19_").tekstParam == bool.TrueString & czyNieliczyc)
            {
                // Interest is counted only for the parts outside the window: the part before it
                // when the shifted date is earlier than its start, and the part after it when
                // payment came after its end. If the shifted date falls after the window end,
                // interest runs from the shifted date. If payment came on or before the window
                // start, the result stays zero.
                if (datePlatnosci <= odsetkiDo && dataPlatnosci > odsetkiOd)
                {
                    if (datePlatnosci < odsetkiOd)
                        odsetki = odsetki + Math.Round(Infra.GarmeTor.XSlOdsetek.DajOdsetki(datePlatnosci, odsetkiOd, odsRodzStawki, kwota, algorytm, "", ""), 2, MidpointRounding.ToEven);

                    if (dataPlatnosci > odsetkiDo)
                        odsetki = odsetki + Math.Round(Infra.GarmeTor.XSlOdsetek.DajOdsetki(odsetkiDo, dataPlatnosci, odsRodzStawki, kwota, algorytm, "", ""), 2, MidpointRounding.ToEven);
                }
                else if (datePlatnosci > odsetkiDo)
                {
                    odsetki = Math.Round(Infra.GarmeTor.XSlOdsetek.DajOdsetki(datePlatnosci, dataPlatnosci, odsRodzStawki, kwota, algorytm, "", ""), 2, MidpointRounding.ToEven);
                }
            }
            else
            {
                // In the ordinary case the whole span from the shifted due date to the payment
                // date is charged in one rounded call.
                odsetki = Math.Round(Infra.GarmeTor.XSlOdsetek.DajOdsetki(datePlatnosci, dataPlatnosci, odsRodzStawki, kwota, algorytm, "", ""), 2, MidpointRounding.ToEven);
            }

            if (!pominProg && MDTParGlob.DajObiekt("130ProgOds_").tekstParam == bool.TrueString)
            {
                decimal prog = Infra.GarmeTor.XSlOdsetek.DajProgDlaRodzajStawek(MDTParGlob.DajObiekt("100Odsetki").tekstParam, dataPlatnosci);

                // Interest paid earlier is added before comparing, and the threshold is looked up
                // for the payment date: with a threshold of 10, earlier 6 and new 5, the total 11
                // exceeds it and 5 is returned.
                if (odsetki + dotychczasZaplaconeOdsetki <= prog)
                {
                    odsetki = 0;
                }
            }
            return odsetki;
        }

        /// <summary>
        /// Moves the date forward one day at a time while it is a Saturday with 150OdsSobota on, or
        /// a Sunday with 150OdsSobota or 151OdsNiedziela on, or a holiday per XSwieta with
        /// 152OdsSwieta on. When niePrzesuwaj is true the date is returned unchanged.
        /// </summary>
        public DateTime DajDatePlatnosci(DateTime termin, bool niePrzesuwaj = false)
        {
            bool przesAzNaSoboty = MDTParGlob.DajObiekt("150OdsSobota").tekstParam == bool.TrueString;
            bool przesAzNaNiedziele = MDTParGlob.DajObiekt("151OdsNiedziela").tekstParam == bool.TrueString;
            bool przesAzNaSwieta = MDTParGlob.DajObiekt("152OdsSwieta").tekstParam == bool.TrueString;

            DateTime datePlatnosci = termin;

            // With all three flags on, a Saturday due date followed by a Monday holiday moves from
            // Saturday to Sunday to Monday and ends on Tuesday.
            for (; (datePlatnosci.DayOfWeek == DayOfWeek.Saturday & przesAzNaSoboty & !niePrzesuwaj) ||
                        (datePlatnosci.DayOfWeek == DayOfWeek.Sunday & (przesAzNaSoboty | przesAzNaNiedziele) & !niePrzesuwaj) ||
                        (Infra.GarmeTor.XSwieta.CzyIstnieje(datePlatnosci) & przesAzNaSwieta & !niePrzesuwaj);
                    datePlatnosci = datePlatnosci.AddDays(1)) ;

            return datePlatnosci;
        }
    }
}
