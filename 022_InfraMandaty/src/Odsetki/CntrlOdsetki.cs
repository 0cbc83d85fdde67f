/*
 * Calculates late-payment interest for fine decisions, after first checking the "MDT/SLOW/ODSETKI"
 * permission before the interest form is shown. NaliczOdsetki computes interest for one amount. It
 * moves the due date past weekends and holidays through DajDatePlatnosci and skips a fixed period
 * when a global switch is on. It then applies a minimum threshold. DajNaliczoneOdsetki gets
 * interest for a whole decision instead, by summing the interest rows that CntrlMDTWplaty
 * produces.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Security.Principal;
using System.Net.NetworkInformation;

using Infra;
using Infra.Formy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Wydruki;
using Infra.Raporty;
using Infra.Standardy.Okres;
using Infra.GarmeTor.Wydruki;
using Infra.Standardy.Paragony;
using Infra.GarmeTor;
using Infra.Standardy.Helpers;
using Infra.Standardy.Narzedzia;
using Infra.SLPInfra;

namespace Infra.Mandaty.Odsetki
{
    [InfraExecutable("MDT", "Kalkulator odsetek")]
    public class CntrlOdsetki
    {
        /// <summary>
        /// Permissions given at construction; used for the access check and passed on to FrmOdsetki
        /// and CntrlMDTWplaty.
        /// </summary>
        Uprawnienia upr;

        public CntrlOdsetki(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static CntrlOdsetki DajUchwyt(Uprawnienia upr)
        {
            return new CntrlOdsetki(upr);
        }

        [InfraExecutable("MDT", "Kalkulator odsetek")]
        [InfraPerm("MDT", "SLOW", "ODSETKI")]
        public void PokazSlownik()
        {
            // Without the permission the user sees the no-access dialog and no form is opened.
            if (!upr.CzyUprawniony("MDT", "SLOW", "ODSETKI"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            using (var frm = new FrmOdsetki(this, upr))
            {
                frm.ShowDialog();
            }
        }

        #region Odsetki

        /// <summary>
        /// Builds a temporary MDTWplaty for the decision, has CntrlMDTWplaty compute the payment
        /// breakdown, keeps only rows of kind "O" and returns the sum of their Odsetki.
        /// </summary>
        public decimal DajNaliczoneOdsetki(MDTDecyzje decyzja, bool niePrzesuwaj, bool pominProg, DateTime? naDzien = null, DateTime? dataOd = null, bool przesuwajZaWzgleduNaWplate = false
            , bool tylkoNaliczOdsetki = false)
        {
            int przelZl;
            CntrlMDTWplaty cwplaty = new CntrlMDTWplaty(upr);


            string numerDecyzji = decyzja.nrDec;
            int? numerKolejny = MDTWplaty.DajNrKol(decyzja);
            // Converts the decision amount to grosz; a null amount stays null. Example: 150.25
            // becomes 15025.
            decimal? kwotaDecyzjiGr = (decyzja.kwotaDecyzji == null) ? (decimal?)null : ((decimal)decyzja.kwotaDecyzji * (przelZl = 100));

            DSMDTWplaty.MDTWplatySzczegolyRow[] szczegoly = ((DSMDTWplaty)
                cwplaty.DajWplatySzczegoly(new MDTWplaty(numerDecyzji, numerKolejny, kwotaDecyzjiGr, naDzien, naDzien, 0, 0, "D", upr.Login, DateTime.Now), null, decyzja, -1, -1, -1, -1, -1, -1, false,
                dataOd, naDzien, niePrzesuwaj, pominProg, przesuwajZaWzgleduNaWplate, tylkoNaliczOdsetki)).MDTWplatySzczegoly.Rows.Cast<DSMDTWplaty.MDTWplatySzczegolyRow>().Where(
                r => r.RodzWplaty == "O").ToArray();

            return szczegoly.Sum(r => r.Odsetki);
        }

        public decimal NaliczOdsetki(decimal dotychczasZaplaconeOdsetki, decimal kwota, DateTime? terminZaplaty, DateTime dataPlatnosci, string algorytm = "N", bool niePrzesuwaj = false, bool pominProg = false)
        {
            // With no due date, no interest is charged.
            if (terminZaplaty == null) return 0;

            var odsetki = MDTParGlob.DajObiekt("100Odsetki").tekstParam;
            var pocz = new DateTime(2020, 3, 31);
            var kon = new DateTime(2020, 5, 23);
            // True only when the due date is strictly after pocz and not after kon.
            var covid = (terminZaplaty > pocz && terminZaplaty <= kon);

            DateTime danaDataP = DajDatePlatnosci(terminZaplaty.Value, niePrzesuwaj);

            var ret = 0M;
            // When the global switch is on and the due date falls in the window, interest is
            // counted only outside pocz..kon. If the shifted due date is before pocz and payment
            // is after kon, both parts are rounded and added. If the shifted date is within the
            // window and payment is not after pocz, the result stays 0.
            if (MDTParGlob.DajObiekt("900COVID19").tekstParam == bool.TrueString && covid )
            {
                if (danaDataP <= kon && dataPlatnosci > pocz)
                {
                    if (danaDataP < pocz)
                        ret += Math.Round(Infra.GarmeTor.XSlOdsetek.DajOdsetki(danaDataP, pocz, odsetki, kwota, algorytm, "", ""), 2, MidpointRounding.ToEven);
                    if (dataPlatnosci > kon)
                        ret += Math.Round(Infra.GarmeTor.XSlOdsetek.DajOdsetki(kon, dataPlatnosci, odsetki, kwota, algorytm, "", ""), 2, MidpointRounding.ToEven);
                }
                else if (danaDataP > kon)
                    ret = Math.Round(Infra.GarmeTor.XSlOdsetek.DajOdsetki(danaDataP, dataPlatnosci, odsetki, kwota, algorytm, "", ""), 2, MidpointRounding.ToEven);
            }
            else
            {
                ret = Math.Round(Infra.GarmeTor.XSlOdsetek.DajOdsetki(
                    danaDataP, dataPlatnosci, odsetki, kwota, algorytm, "", ""), 2, MidpointRounding.ToEven);
            }


            // Unless pominProg is set, interest that, together with interest already paid, does
            // not exceed the threshold for the payment date is waived and becomes 0.
            if (!pominProg && MDTParGlob.DajObiekt("130ProgOds").tekstParam == bool.TrueString)
            {
                var progOdsetek = Infra.GarmeTor.XSlOdsetek.DajProgDlaRodzajStawek(MDTParGlob.DajObiekt("100Odsetki").tekstParam, dataPlatnosci);
                if (ret + dotychczasZaplaconeOdsetki <= progOdsetek)
                    ret = 0;
            }


            return ret;
        }

        /// <summary>
        /// Moves the date forward one day at a time while it falls on an enabled Saturday, Sunday
        /// or holiday. A Sunday is skipped if either weekend flag is set. With niePrzesuwaj the
        /// date is returned unchanged. Example: a Saturday term with both weekend flags gives
        /// Monday, or a later day if Monday is a holiday and holidays are enabled.
        /// </summary>
        public DateTime DajDatePlatnosci(DateTime termin, bool niePrzesuwaj = false)
        {
            var doliczWycSob = MDTParGlob.DajObiekt("150OdsSobota").tekstParam == "True";
            var doliczWycNie = MDTParGlob.DajObiekt("151OdsNiedziela").tekstParam == "True";
            var doliczWycSwieta = MDTParGlob.DajObiekt("152OdsSwieta").tekstParam == "True";

            var dzien = termin;
            while (dzien.DayOfWeek == DayOfWeek.Saturday && doliczWycSob && !niePrzesuwaj
                || (dzien.DayOfWeek == DayOfWeek.Sunday && (doliczWycSob || doliczWycNie) && !niePrzesuwaj)
                || (XSwieta.CzyIstnieje(dzien) && doliczWycSwieta && !niePrzesuwaj))
            {
                dzien = dzien.AddDays(1);
            }

            return dzien;
        }
        #endregion
    }
}
