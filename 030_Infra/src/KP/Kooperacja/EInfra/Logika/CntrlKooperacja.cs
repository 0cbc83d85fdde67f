/*
 * Manages employee web accounts: it merges the web service's user list with employee names from
 * the database into one table, and creates or deletes accounts for a list of record numbers,
 * saving one report row per action. Progress messages and cancellation go through an optional
 * reporter; cancelling stops the loop by throwing AnulujException, which the public methods catch
 * so that reports already made are still returned.
 */
#region using
using Infra.GarmeTor.EInfra.Uzytkowe;
using System.Collections.Generic;
using Infra.Typy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Dziedzinowa;
using System;
using Infra.Standardy;
using Infra.KP.Kooperacja.EInfra.Model;
using Infra.KP.Kooperacja.EInfra.DostepDoDanych;
using Infra.Bezpieczenstwo;
#endregion


namespace Infra.KP.Kooperacja.EInfra.Logika
{
    public class CntrlKooperacja
    {
        #region --------------------------------------------------------------------- Pola
        
        private Uprawnienia upr;
        
        private IKooperacjaDane bazaDanych;
        #endregion


        #region -------------------------------------------------------------- Konstruktory
        /// <summary>
        /// Production path builds database access from the user's permissions; the two-argument
        /// form allows another IKooperacjaDane.
        /// </summary>
        public CntrlKooperacja(Uprawnienia upr) :  this(upr, new KooperacjaDane(upr.DajDostepBd()))
        {
        }

        public CntrlKooperacja(Uprawnienia upr, IKooperacjaDane bazaDanych)
        {
            this.upr = upr;
            this.bazaDanych = bazaDanych;
        }
        #endregion


        #region --------------------------------------------------------- Metody publiczne
        /// <summary>
        /// Fills the caller's table in place: it is cleared, then gets web-service users and
        /// database employees merged in.
        /// </summary>
        public void DajDaneOKontachPracownikow(DSKooperacja.ZarzadzanieKontamiDataTable dt)
        {
            // Paired with EndLoadData in finally so the table leaves load mode even when the web
            // call or query throws.
            dt.BeginLoadData();

            try
            {
                dt.Clear();

                // A scratch DataSet gives each source its own typed table before both are combined
                // in the target.
                DSKooperacja tmp = new DSKooperacja();
                
                var webDT = new CntrlEInfraUzytkowe().KPDajUsers();

                tmp.KPDajUsersSerwis.Merge(webDT);
                bazaDanych.DajDanePracownikow(tmp.XKOP);

                // DataTable.Merge joins rows that share a primary key, so an employee and his web
                // account can end up on one row.
                dt.Merge(tmp.XKOP);
                dt.Merge(tmp.KPDajUsersSerwis);
            }
            finally
            {
                dt.EndLoadData();
            }
        }
        
        /// <summary>
        /// Returns reports only for employees whose password came back non-empty; an empty array
        /// means nothing was created.
        /// </summary>
        public KPEUslugiRaport[] UtworzKonto(int[] numeryEwid, IRaportPostepu reporter)
        {
            List<KPEUslugiRaport> utworzone = new List<KPEUslugiRaport>();

            try
            {
                if (reporter != null)
                {
                    reporter.RaportPoczatekPracy(numeryEwid.Length);
                }

                var cntrlEInfraUzytkowe = new CntrlEInfraUzytkowe();
                string url = cntrlEInfraUzytkowe.DajURL();
                if (url.LastIndexOf(".eu") > 0)
                    url = url.Substring(0, url.LastIndexOf(".eu") + 3);
                url += "/pracownik.aspx";
                
                foreach (int nrEwid in numeryEwid)
                {
                    RaportujWiadomosc(reporter, ("Zakładnie konta dla pracownika (nr ewid.: " + nrEwid + ")"));

                    string email = bazaDanych.DajDowolnyEMailPracownika(nrEwid);
                    string haslo = cntrlEInfraUzytkowe.KPPodajHaslo(nrEwid, email);

                    // An empty password means no account, so no report row is written, yet
                    // progress below still advances by one.
                    if (!String.IsNullOrEmpty(haslo))
                        {
                            KPEUslugiRaport raport = new KPEUslugiRaport(bazaDanych.DajNrKolejnyRaportu(),
                                nrEwid, haslo, KPEnumRozszerzenia.DajKod(EUslugiRaportAkcjaEnum.Utworzenie)[0],
                                DateTime.Now, upr.Login, DateTime.Now, url);

                            bazaDanych.DopiszRaport(raport);
                            
                            utworzone.Add(raport);
                        }

                    // Cancellation is checked before each message and after each employee, so work
                    // already saved for the current one is kept and returned.
                    RaportujPostepu(reporter);
                }

                if (reporter != null)
                {
                    reporter.RaportKoniecPracy();
                }
            }
            catch (AnulujException)
            {
                // Only reachable with a non-null reporter, since SprawdzAnuluj throws only then;
                // RaportKoniecPracy is skipped on cancel.
                reporter.AnulowaniePrzetworzone = true;
            }

            return utworzone.ToArray();
        }

        /// <summary>
        /// Unlike creation, every employee yields a report after the service call, with empty
        /// password and URL; other exceptions from the service propagate and discard the list.
        /// </summary>
        public KPEUslugiRaport[] SkasujKonto(int[] numeryEwid, IRaportPostepu reporter)
        {
            List<KPEUslugiRaport> skasowane = new List<KPEUslugiRaport>();

            try
            {
                if (reporter != null)
                {
                    reporter.RaportPoczatekPracy(numeryEwid.Length);
                }

                var cntrlEInfraUzytkowe = new CntrlEInfraUzytkowe();

                foreach (int nrEwid in numeryEwid)
                {
                    RaportujWiadomosc(reporter, ("Kasowanie konta dla pracownika (nr ewid.): " + nrEwid));

                    cntrlEInfraUzytkowe.KPUsunKontoPrac(nrEwid);

                    // The report number is fetched per report just before it is saved, one call
                    // for each employee.
                    KPEUslugiRaport raport = new KPEUslugiRaport(bazaDanych.DajNrKolejnyRaportu(),
                        nrEwid, String.Empty, KPEnumRozszerzenia.DajKod(EUslugiRaportAkcjaEnum.Skasowanie)[0],
                        DateTime.Now, upr.Login, DateTime.Now, "");

                    bazaDanych.DopiszRaport(raport);
                    
                    skasowane.Add(raport);

                    RaportujPostepu(reporter);
                }

                if (reporter != null)
                {
                    reporter.RaportKoniecPracy();
                }
            }
            catch (AnulujException)
            {
                reporter.AnulowaniePrzetworzone = true;
            }
            return skasowane.ToArray();
        }

        #endregion

        #region ----------------------------------------------------------- Metody prywatne
        /// <summary>
        /// Checks for cancellation before counting one more processed employee; with no reporter it
        /// does nothing.
        /// </summary>
        private void RaportujPostepu(IRaportPostepu reporter)
        {
            if (reporter != null)
            {
                SprawdzAnuluj(reporter);
                reporter.RaportPostep(1);
            }
        }

        private void RaportujWiadomosc(IRaportPostepu reporter, string wiadomosc)
        {
            if (reporter != null)
            {
                SprawdzAnuluj(reporter);
                reporter.RaportWiadomosc(wiadomosc);
            }
        }

        /// <summary>
        /// The only place AnulujException is raised, ending the loop in either public method.
        /// </summary>
        private void SprawdzAnuluj(IRaportPostepu reporter)
        {
            if (reporter != null && reporter.CzyAnulowano())
            {
                throw new AnulujException();
            }
        }
        #endregion

    }
}
