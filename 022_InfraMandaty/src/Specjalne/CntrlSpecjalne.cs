/*
 * Computes payment due dates for decisions and opens two modal dialogs for special functions.
 * COVID19TermPlat reads the debtor's post office to decide between domestic and foreign day
 * counts, and loads three counts from global parameters whose key set depends on TypDec. It adds
 * the count selected by TypTerm to the start date. For some configured cities it passes the date
 * to the matching interest controller's DajDatePlatnosci. It then shifts the result past the
 * date1–date2 window when the window overlaps the term and the COVID-19 parameter is on.
 */
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Mandaty.Odsetki;
using Infra.Mandaty.OdsetkiWITD;
using Infra.Mandaty.OdsetkiW;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Infra.Mandaty.Specjalne
{
    [InfraExecutable("MDT", "Funkcje Specjalne")]
    public class CntrlSpecjalne
    {
        /// <summary>
        /// Permissions given at construction and passed only to FrmCOVID19.
        /// </summary>
        private Uprawnienia upr;

        public CntrlSpecjalne(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Builds a new instance on every call, so no state is shared between callers.
        /// </summary>
        public static CntrlSpecjalne DajUchwyt(Uprawnienia upr)
        {
            return new CntrlSpecjalne(upr);
        }

        [InfraExecutable("MDT", "Funckje specjalne COVID-19")]
        public void PokazSlownik()
        {
            // Modal call: it returns after the dialog closes, and the using block then disposes
            // the form.
            using (var f = new FrmCOVID19(this, upr))
                f.ShowDialog();
        }

        [InfraExecutable("MDT", "Naprawa terminów płatności")]
        public void PokazSlownikNaprawa()
        {
            using (var f = new FrmNaprawTerminyPlatnosci())
                f.ShowDialog();
        }

        /// <summary>
        /// Picks the debtor table and the parameter key set: plain keys for GITD, keys ending in
        /// "_" for WITD, and keys ending in "W" for Wazenie.
        /// </summary>
        public enum TypDec
        {
            GITD,
            WITD,
            Wazenie
        }

        /// <summary>
        /// Picks which loaded count is added: GITD adds liczbaDlGITD, WITD adds liczbaDlDec, SAD
        /// adds liczbaDlSad, and UPOM adds none.
        /// </summary>
        public enum TypTerm
        {
            GITD,
            WITD,
            SAD,
            UPOM
        }

        public static DateTime COVID19TermPlat(DateTime dataStart, TypDec typDec, TypTerm typTerm, int idDluznika)
        {
            var date1 = new DateTime(2020, 3, 31);
            var date2 = new DateTime(2020, 5, 23);

            // These stay 0 when typDec matches no case, so the start date is then returned
            // unshifted unless the city adjustment or the window applies.
            var liczbaDlDec = 0;
            var liczbaDlGITD = 0;
            var liczbaDlSad = 0;

            // True when the debtor's post office equals "ZAGRANICA". Such debtors get the foreign
            // counts and are never shifted by the window.
            var dluznikZag = false;

            var wynik = DateTime.Now;

            switch(typDec)
            {
                case TypDec.GITD:
                    dluznikZag = MDTDluznicy.DajObiekt(idDluznika).poczta == "ZAGRANICA";
                    if (!dluznikZag)
                    {
                        // Convert.ToInt32 throws if a parameter's text is not an integer.
                        liczbaDlDec = Convert.ToInt32((MDTParGlob.DajObiekt("10TermPlatDec")).tekstParam);
                        liczbaDlGITD = Convert.ToInt32((MDTParGlob.DajObiekt("30TermPlatGITD")).tekstParam);
                        liczbaDlSad = Convert.ToInt32((MDTParGlob.DajObiekt("40TermPlatSad")).tekstParam);
                    } else
                    {
                        liczbaDlDec = Convert.ToInt32((MDTParGlob.DajObiekt("20TermPlatZagr")).tekstParam);
                        liczbaDlGITD = Convert.ToInt32((MDTParGlob.DajObiekt("60TermPlatGZ")).tekstParam);
                        liczbaDlSad = Convert.ToInt32((MDTParGlob.DajObiekt("70TermPlatSZ")).tekstParam);
                    }
                    break;
                case TypDec.WITD:
                    dluznikZag = MDTDluznicyWITD.DajObiekt(idDluznika).poczta == "ZAGRANICA";
                    if (!dluznikZag)
                    {
                        liczbaDlDec = Convert.ToInt32((MDTParGlob.DajObiekt("10TermPlatDec_")).tekstParam);
                        liczbaDlGITD = Convert.ToInt32((MDTParGlob.DajObiekt("30TermPlatGITD_")).tekstParam);
                        liczbaDlSad = Convert.ToInt32((MDTParGlob.DajObiekt("40TermPlatSad_")).tekstParam);
                    }
                    else
                    {
                        liczbaDlDec = Convert.ToInt32((MDTParGlob.DajObiekt("20TermPlatZagr_")).tekstParam);
                        liczbaDlGITD = Convert.ToInt32((MDTParGlob.DajObiekt("60TermPlatGZ_")).tekstParam);
                        liczbaDlSad = Convert.ToInt32((MDTParGlob.DajObiekt("70TermPlatSZ_")).tekstParam);
                    }
                    break;
                case TypDec.Wazenie:
                    dluznikZag = DebtorRecord.GetById(idDluznika).PostOffice == "ZAGRANICA";
                    if (!dluznikZag)
                    {
                        liczbaDlDec = Convert.ToInt32((MDTParGlob.DajObiekt("10TermPlatDecW")).tekstParam);
                        liczbaDlGITD = Convert.ToInt32((MDTParGlob.DajObiekt("30TermPlatGITDW")).tekstParam);
                        liczbaDlSad = Convert.ToInt32((MDTParGlob.DajObiekt("40TermPlatSadW")).tekstParam);
                    }
                    else
                    {
                        liczbaDlDec = Convert.ToInt32((MDTParGlob.DajObiekt("20TermPlatZagrW")).tekstParam);
                        liczbaDlGITD = Convert.ToInt32((MDTParGlob.DajObiekt("60TermPlatGZW")).tekstParam);
                        liczbaDlSad = Convert.ToInt32((MDTParGlob.DajObiekt("70TermPlatSZW")).tekstParam);
                    }
                    break;
            }

            switch (typTerm)
            {
                case TypTerm.GITD:
                    wynik = dataStart.AddDays(liczbaDlGITD);
                    break;
                case TypTerm.WITD:
                    wynik = dataStart.AddDays(liczbaDlDec);
                    break;
                case TypTerm.SAD:
                    wynik = dataStart.AddDays(liczbaDlSad);
                    break;
                // UPOM leaves wynik at DateTime.Now, as set earlier, so the start date plays no
                // part in that term.
                case TypTerm.UPOM:
                    break;
            }

            var miasto = MDTParGlob.DajObiekt("50Miasto").tekstParam;
            // Matches case-insensitively on a substring of the configured city name.
            if (miasto.ToUpper().Contains("WROC") || miasto.ToUpper().Contains("OPOL"))
            {
                // SAD terms skip the interest controller's date adjustment and keep the plain
                // added days.
                if (typTerm != TypTerm.SAD)
                {
                    switch (typDec)
                    {
                        case TypDec.GITD:
                            CntrlOdsetki tmpOdsGITD = new CntrlOdsetki(null);
                            wynik = tmpOdsGITD.DajDatePlatnosci(wynik, false);
                            break;
                        case TypDec.WITD:
                            CntrlOdsetkiWITD tmpOdsWITD = new CntrlOdsetkiWITD(null);
                            wynik = tmpOdsWITD.DajDatePlatnosci(wynik, false);
                            break;
                        case TypDec.Wazenie:
                            CntrlOdsetkiW tmpOdsW = new CntrlOdsetkiW(null);
                            wynik = tmpOdsW.DajDatePlatnosci(wynik, false);
                            break;
                    }
                }          
            }

            var iloscDW1 = 0;


            // The shift applies only when the start is not after date2 and the computed term
            // reaches date1, so the two periods overlap.
            if (dataStart <= date2 && wynik >= date1 && !dluznikZag && MDTParGlob.DajObiekt("900COVID19_").tekstParam == bool.TrueString)
            {
                // The overlap is counted inclusively from max(dataStart, date1) to min(wynik,
                // date2). For example, if dataStart is 5 days before date2 and wynik is after
                // date2, the count is 5+1=6 and the result is date2 plus 6 days. A time of day can
                // make TotalDays fractional, and Convert.ToInt32 then rounds it to the nearest
                // integer.
                if (dataStart <= date1 && wynik >= date2)
                {
                    iloscDW1 = Convert.ToInt32(date2.Subtract(date1).TotalDays) + 1;                  
                }
                if (dataStart <= date1 && wynik < date2)
                {                  
                    iloscDW1 = Convert.ToInt32(wynik.Subtract(date1).TotalDays)+1;
                }
                if (dataStart > date1 && wynik >= date2)
                {
                    iloscDW1 = Convert.ToInt32(date2.Subtract(dataStart).TotalDays)+1;
                }
                if (dataStart > date1 && wynik < date2)
                {
                    iloscDW1 = Convert.ToInt32(wynik.Subtract(dataStart).TotalDays) + 1;
                }
                // The result counts from date2, not from wynik, so any part of the term that ran
                // past date2 is dropped.
                return date2.AddDays(iloscDW1);             
            }
            else
            {
                return wynik;
            }
        }
    }
}
