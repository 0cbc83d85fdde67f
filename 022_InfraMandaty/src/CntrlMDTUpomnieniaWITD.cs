/*
 * Drives the WITD reminder functions of the MDT module: the reminder dictionary form, the reminder
 * template editor, the report of undelivered reminders, adding a reminder to a decision, building
 * the amount-due and interest rows of a reminder, and filling the print markers for a reminder
 * document. The class keeps the Uprawnienia object given at construction and passes it to each
 * form it opens and to the interest controller. The forms also receive this controller instance.
 * DajUpomnieniaOdsetki computes the amount and interest rows for one reminder.
 * GenerujZnacznikiUpomnienie reads the stored amount and interest rows for that reminder, together
 * with global parameters and debtor and creditor data, into named markers on a SyvaTia.Druk.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;
using Infra.Obsluga;
using Infra.Baza;
using Infra.Kontrolki;
using Infra.Synch;

namespace Infra.Mandaty
{
    /// <summary>
    /// Exposed as an executable entry for the WITD reminder dictionary; each public entry method
    /// carries its own executable and permission attributes.
    /// </summary>
    [InfraExecutable("MDT", "Słownik upomnień WITD")]
    public class CntrlMDTUpomnieniaWITD
    {
        /// <summary>
        /// Permission and session object used for the explicit permission check, for database
        /// access in PokazSlownik and as the login stamped on generated interest rows.
        /// </summary>
        private Uprawnienia upr = null;

        public CntrlMDTUpomnieniaWITD(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Factory that returns a new controller on every call; nothing is cached between calls.
        /// </summary>
        public static CntrlMDTUpomnieniaWITD DajUchwyt(Uprawnienia upr)
        {
            return new CntrlMDTUpomnieniaWITD(upr);
        }

        /// <summary>
        /// Opens the reminder template editor, but only when the feature flag parameter allows it
        /// and a connection string parameter exists.
        /// </summary>
        [InfraExecutable("MDT", "Edycja wzorca upomnień WITD")]
        [InfraPerm("MDT", "SLOW", "UPOMNIENIAWITD")]
        public void EdytujWzorzec()
        {
            // The string comparison is exact and case-sensitive, so any text other than "True"
            // keeps the editor locked and only shows the information dialog.
            if (MDTParGlob.DajObiekt("01MagicWord").tekstParam != "True")
            {
                OknaDialogowe.AsteriskSzablon("Funkcja edytowalnych upomnień zablokowana. By odblokować, proszę skontaktować się z firmą INFRA", "Funkcja zablokowana");
                return;
            }

            // The connection string is read from the global parameters of the company's current
            // period, not from the MDT parameters.
            Infra.GarmeTor.XParGlob conStr = Infra.GarmeTor.XParGlob.DajObiekt(Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO
                , "10ConStr");

            // Without "10ConStr" an error is shown and the template editor is not opened.
            if (conStr == null)
            {
                OknaDialogowe.ErrorSzablon("Proszę zainstalować parametry domyślne systemu INFRA");
                return;
            }
            // Documents are installed and the SyvaTia environment is set with the connection
            // string and the application's startup folder before the template controller is
            // created, so the controller starts with that environment in place.
            CntrlMandaty.InstallDok(conStr.tekstParam);
            SyvaTia.Start.UstawSrodowisko(conStr.tekstParam, Application.StartupPath);

            SyvaTia.WzorceCntrl wCntrl = new SyvaTia.WzorceCntrl();

            // Opens the editor for the template keyed by module "MDT", group "UPOM" and code
            // "UPWITD"; the editor either creates that template or edits the existing one.
            wCntrl.EdytujNowyLubIstniejacyWzorzec("MDT", "UPOM", "UPWITD", "Upomnienie WITD", 0, null);
        }

        /// <summary>
        /// Parameterless entry point for the dictionary; it seeds a parameter row first and then
        /// delegates to the overload with no parent window.
        /// </summary>
        [InfraExecutable("MDT", "Słownik upomnień WITD")]
        [InfraPerm("MDT", "SLOW", "UPOMNIENIAWITD")]
        public void PokazSlownik()
        {
            // Zasilenie parametrów w ostrzeżeniem odsetkowym
            try
            {
                // The INSERT of the "60OstrzUpO" parameter runs on every call; any exception from
                // it is swallowed, so a failing insert never stops the dictionary from opening.
                upr.DajDostepBd().PolBezW(@"INSERT INTO [dbo].[MDTParGlob]
           ([SyParam]
           ,[Typ]
           ,[NaParam]
           ,[SyGrupy]
           ,[NaGrupy]
           ,[TekstParam]
           ,[DodOpisParam]
           ,[Status]
           ,[Aktywna]
           ,[Oper]
           ,[DataCzas])
     VALUES
           ('60OstrzUpO'
           ,'T'
           ,'Ostrzeżenie odsetkowe'
           ,'200Upom'
           ,'Upomnienie'
           ,'W przypadku niewpłacenia należności wraz z odsetkami we wskazanym terminie, zostanie wszczęte postepowanie egzekucyjne w celu ściągnięcia ww. należności w trybie egzekucji administracyjnej, co spowoduje dodatkowe obciążenie kosztami egzekucji.'
           ,''
           ,''
           ,1
           ,'INSTALACJA'
           ,'01-01-2018')");
            }
            catch { }

            // A null parent makes the dialog open without an explicit owner window.
            PokazSlownik(null);
        }

        /// <summary>
        /// Checks the permission in code before opening, so callers that reach this overload
        /// directly still need the MDT/SLOW/UPOMNIENIAWITD right; without it only the no-permission
        /// message is shown.
        /// </summary>
        public void PokazSlownik(IWin32Window parent)
        {
            if (!upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIAWITD"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            // The dictionary form is modal and is disposed when it closes, because it is created
            // in a using block.
            using (FrmMDTUpomnieniaWITD frmObiekt = new FrmMDTUpomnieniaWITD(this, upr))
            {
                frmObiekt.ShowDialog(parent);
            }
        }

        [InfraExecutable("MDT", "Wykaz upomnień niedostarczonych WITD"), InfraPerm("MDT", "SLOW", "UPOMNIENIAWITD")]
        public void WydrukNiedostarczonych()
        {
            // The period picker defaults to the range from one month ago to today. The report form
            // is created before the picker is shown, and the report is displayed only when the
            // user confirms with OK; both forms are disposed either way.
            using (Decyzje.FrmWyborOkresu wybor = new Decyzje.FrmWyborOkresu(DateTime.Today.AddMonths(-1), DateTime.Today))
            using (FrmUpomNiedWITDWydruk wydruk = new FrmUpomNiedWITDWydruk(upr, this))
                if (wybor.ShowDialog() == DialogResult.OK)
                    wydruk.PokazWydruk(null, wybor.DaneWprowadzoneOkresOd, wybor.DaneWprowadzoneOkresDo);
        }

        /// <summary>
        /// Opens the add/edit reminder form for the given decision and lets it append a new
        /// reminder with the given parent window; the form is disposed afterwards.
        /// </summary>
        public void DodajUpomnienie(MDTDecyzjeWITD decyzja, Form parent)
        {
            using (FrmMDTUpomnieniaWITDDM frmObiekt = new FrmMDTUpomnieniaWITDDM(this, upr))
            {
                frmObiekt.Dopisz(decyzja, parent);
            }
        }        

        /// <summary>
        /// Builds the interest breakdown for a reminder. It loads the decision's data into a new
        /// dataset, then appends numbered rows of two kinds. An amount row holds the unpaid amount,
        /// an empty description, rate 0 and interest 0. An interest row holds amount 0, the
        /// "100Odsetki" text, the decision's interest rate and the computed interest. Both carry
        /// the days between the reminder issue date and the payment date. When the decision's
        /// amount after changes is not positive, no rows are added.
        /// </summary>
        public DSUpomnieniaWITD DajUpomnieniaOdsetki(MDTUpomnieniaWITD upom, MDTDecyzjeWITD decyzja)
        {
            DSUpomnieniaWITD dsU = new DSUpomnieniaWITD();
            MDTUpomnieniaWITD.DajWszystko(decyzja, dsU);

            Mandaty.OdsetkiWITD.CntrlOdsetkiWITD odsetki = new Mandaty.OdsetkiWITD.CntrlOdsetkiWITD(upr);

            // Sequence number shared by both row kinds, so amount and interest rows are numbered
            // in the order they are appended.
            int i = 0;

            decimal doZaplaty = decyzja.KwotaDecyzjiPoZmianach();
            decimal wplaty = 0.0m;

            // Przygotowanie szablonu dla odsetek
            string rb = MDTParGlob.DajObiekt("100Odsetki").tekstParam;

            if (doZaplaty > 0)
            {
                // Instalment decisions allocate payments of types "R" and "G" to instalments in
                // table order. Single-payment decisions count only "G" payments.
                if (decyzja.wskRaty.Value)
                {
                    wplaty = MDTWplatySzczegolyWITD.DajSumeWplat(decyzja, new string[] { "R", "G" });

                    // Nalicz tylko faktycznie zaległe raty
                    MDTRatyWITD.DajWszystkoDlaDecyzji(dsU, decyzja.nrDec);

                    // Interest is computed once for the whole decision as of the reminder
                    // date, not per instalment, so only the first unpaid instalment row carries
                    // the interest figure.
                    decimal naliczOdsetki = odsetki.DajNaliczoneOdsetki(decyzja, false, true, upom.dataWyst.Value);

                    // Payments are used up against instalments in turn. Example: instalments 100,
                    // 100, 100 with 150 paid. The first is fully covered, leaving 50. The second
                    // gets an amount row of 50 and the interest row, and the remaining payments
                    // drop to 0. The third gets an amount row of 100. Rows stop once doZaplaty is
                    // no longer positive.
                    foreach (DSUpomnieniaWITD.MDTRatyWITDRow dsRow in dsU.MDTRatyWITD.Rows)
                    {
                        if (dsRow.KwotaRaty <= wplaty)
                        {
                            wplaty -= dsRow.KwotaRaty;
                        }
                        else if (doZaplaty > 0)
                        {
                            // The remaining payment pool is subtracted only from the first partly
                            // paid instalment, because the pool is zeroed right after.
                            decimal naliczNaleznosc = dsRow.KwotaRaty - wplaty;

                            dsU.MDTUpomnieniaOdsetkiWITD.AddMDTUpomnieniaOdsetkiWITDRow(decyzja.nrDec, upom.nrUpomnienia, i,
                                naliczNaleznosc, dsRow.DataRaty, "", 0.0m,
                                upom.dataWyst.Value.Subtract(odsetki.DajDatePlatnosci(dsRow.DataRaty, false)).Days, dsRow.DataRaty, upom.dataWyst.Value, 0.00m, upr.Login, DateTime.Now);

                            i++;

                            if (naliczOdsetki > 0)
                            {
                                dsU.MDTUpomnieniaOdsetkiWITD.AddMDTUpomnieniaOdsetkiWITDRow(decyzja.nrDec, upom.nrUpomnienia, i,
                                    0.00m, dsRow.DataRaty, rb, MDTDecyzjeWITD.DajStawkeOdsetekDlaDecyzji(decyzja.nrDec),
                                    upom.dataWyst.Value.Subtract(odsetki.DajDatePlatnosci(dsRow.DataRaty, false)).Days, dsRow.DataRaty, upom.dataWyst.Value, naliczOdsetki, upr.Login, DateTime.Now);

                                i++;
                                // Zeroing the interest ensures that only one interest row is
                                // written, after the first unpaid instalment.
                                naliczOdsetki = 0.00m;
                            }

                            doZaplaty -= naliczNaleznosc;
                            wplaty = 0.00m;
                        }
                    }
                }
                else
                {
                    // Without a due date after changes, today's date is used as the due date and
                    // as the base for the day count.
                    DateTime? termin = decyzja.TerminPlatnosciPoZmianach();
                    if (termin == null)
                        termin = DateTime.Today;

                    wplaty = MDTWplatySzczegolyWITD.DajSumeWplat(decyzja, new string[] { "G" });

                    // uzupełnienie o kwotę zmiany na +
                    decimal fol = decyzja.KwotaDecyzjiPoZmianach() - wplaty;
                    // When the "G" payments already cover the amount after changes, the dataset is
                    // returned without new rows. Example: 500 due and 500 paid gives 0, so the
                    // method returns.
                    if (fol <= 0) return dsU;

                    decimal naliczOdsetki = odsetki.DajNaliczoneOdsetki(decyzja, false, true, upom.dataWyst.Value);

                    dsU.MDTUpomnieniaOdsetkiWITD.AddMDTUpomnieniaOdsetkiWITDRow(decyzja.nrDec, upom.nrUpomnienia, i,
                        fol, termin.Value, "", 0.0m,
                        upom.dataWyst.Value.Subtract(odsetki.DajDatePlatnosci(termin.Value, false)).Days, termin.Value, upom.dataWyst.Value, 0.0m, upr.Login, DateTime.Now);

                    i++;

                    // The interest row is written only for a positive interest amount; the amount
                    // row above is written whenever something is still unpaid.
                    if (naliczOdsetki > 0)
                    {
                        dsU.MDTUpomnieniaOdsetkiWITD.AddMDTUpomnieniaOdsetkiWITDRow(decyzja.nrDec, upom.nrUpomnienia, i,
                            0.00m, termin.Value, rb, MDTDecyzjeWITD.DajStawkeOdsetekDlaDecyzji(decyzja.nrDec),
                            upom.dataWyst.Value.Subtract(odsetki.DajDatePlatnosci(termin.Value, false)).Days, termin.Value, upom.dataWyst.Value, naliczOdsetki, upr.Login, DateTime.Now);

                        i++;
                    }

                    doZaplaty -= Math.Min(doZaplaty, fol);
                }
            }
            return dsU;
        }

        /// <summary>
        /// Fills the print markers for one reminder. Each marker is set inside its own try block,
        /// and on any exception it is set to an empty string, so missing data gives blank fields
        /// instead of an error. The lookups before the marker blocks are not guarded, so an
        /// exception there reaches the caller.
        /// </summary>
        public void GenerujZnacznikiUpomnienie(SyvaTia.Druk obDruk, MDTUpomnieniaWITD up)
        {
            MDTDecyzjeWITD decyzja = MDTDecyzjeWITD.FindByDecisionNumber(up.nrDec);
            MDTParGlob numerDecyzji = MDTParGlob.DajObiekt("05NumDec_");
            MDTParGlob wierzyciel1 = MDTParGlob.DajObiekt("10Wierz1_");
            MDTParGlob wierzyciel2 = MDTParGlob.DajObiekt("20Wierz2_");
            MDTParGlob numerWITD = MDTParGlob.DajObiekt("10NumWITD_");
            MDTParGlob numerTelefonu = MDTParGlob.DajObiekt("20NumTel_");
            MDTParGlob ostrzUpom = MDTParGlob.DajObiekt("50OstrzUp_");
            MDTParGlob ostrzUpomOdsetki = MDTParGlob.DajObiekt("60OstrzUpO_");
            MDTParGlob rodzOds = MDTParGlob.DajObiekt("100Odsetki");
            MDTParGlob trescUpom = MDTParGlob.DajObiekt("30Tresc_");
            MDTParGlob neutBank = MDTParGlob.DajObiekt("40BankUpom_");
            MDTParGlob termPlat = MDTParGlob.DajObiekt("50TermPlatUp_");

            // The interest rate table entry is selected by the first character of the "100Odsetki"
            // parameter and the reminder's issue date; its rate feeds STAWKAOD.
            GarmeTor.XSlOdsetek slOds = GarmeTor.XSlOdsetek.DajObiekt(rodzOds.tekstParam[0], 
                up.dataWyst.Value);

            MDTDluznicyWITD dluznik = MDTDluznicyWITD.DajObiekt(decyzja.Debtor);
            GarmeTor.XFirmaCechy dane = GarmeTor.XFirmaCechy.DajObiektAktywny(GarmeTor.CntrlXOkresy.okresFirmy.okresO, "XFC");
            GarmeTor.XSlMiast miasto = null;
            // The debtor's city is looked up only when a city number is set; otherwise it stays
            // null and MIASTODL ends up blank through its catch.
            if (dluznik.nrMiasta != null)
                miasto = GarmeTor.XSlMiast.DajObiekt(dluznik.nrMiasta.Value);
            // Creditor address data comes from the active "XFC" company features of the current
            // period.
            GarmeTor.XSlMiast miasto1 = GarmeTor.XSlMiast.DajObiekt(dane.idMiejscowosc);

            #region Znaczniki specjalne

            string nrDec = decyzja.nrDec;
            // Both strings default to "0", so the summed amount markers still compute when the
            // stored amount or interest row cannot be read.
            string strOds = "0";
            string strZ = "0";
            
            try
            {
                // Amount due and interest come from the stored interest rows of this decision and
                // reminder, formatted with two decimals.
                strZ = MDTUpomnieniaOdsetkiWITD.DajObiektNaleznosc(decyzja.nrDec, up.nrUpomnienia).naleznosc.Value.ToString("f2");
            } catch { }

            try
            {
                strOds = MDTUpomnieniaOdsetkiWITD.DajObiektOdsetki(decyzja.nrDec, up.nrUpomnienia).odsetki.Value.ToString("f2");
            } catch { }

            // A non-empty GITD decision number takes precedence. Otherwise, when "05NumDec_" is
            // "True", the number gets the "WITD.DI.0152." prefix and the WITD number. A decision
            // number whose fourth character is '/' is left-padded with "0", e.g. "123/A" becomes
            // "0123/A".
            if (decyzja.nrDecGITD != null && decyzja.nrDecGITD != "")
            {
                nrDec = decyzja.nrDecGITD;
            }
            else if (numerDecyzji.tekstParam == "True")
            {
                nrDec = "WITD.DI.0152." + numerWITD.tekstParam +
                    (decyzja.nrDec[3] == '/' ? "0" + decyzja.nrDec : decyzja.nrDec);
            }

            string strOd = "";
            // Maps the one-letter interest kind code to its printed label; any other code prints
            // an empty label.
            switch (rodzOds.tekstParam)
            {
                case "P": strOd = "P - Podatkowe"; break;
                case "O": strOd = "O - Obniżone podatkowe"; break;
                case "U": strOd = "U - Ustawowe"; break;
                case "M": strOd = "M - Maksymalne"; break;
                case "W": strOd = "W - Wewnętrzne"; break;
                case "H": strOd = "H - Handlowe"; break;
                default: strOd = ""; break;
            }

            #endregion

            try { obDruk.ZapamietajZnacznik("DATAWYST", up.dataWyst.Value.ToShortDateString()); }
            catch { obDruk.ZapamietajZnacznik("DATAWYST", ""); }

            // The decision date is the GITD settlement date when a GITD number is present,
            // otherwise the decision's issue date, mirroring the number chosen for NRDECYZJI.
            try { obDruk.ZapamietajZnacznik("DTWYSDEC", decyzja.nrDecGITD != null && decyzja.nrDecGITD != "" ? decyzja.dataRozstGITD.Value.ToShortDateString() : decyzja.dataWystawienia.Value.ToShortDateString()); }
            catch { obDruk.ZapamietajZnacznik("DTWYSDEC", ""); }

            try { obDruk.ZapamietajZnacznik("KODDL", dluznik.kod); }
            catch { obDruk.ZapamietajZnacznik("KODDL", ""); }

            try { obDruk.ZapamietajZnacznik("KODWIERZ", dane.kodPoczt); }
            catch { obDruk.ZapamietajZnacznik("KODWIERZ", ""); }

            try { obDruk.ZapamietajZnacznik("KOSZTUP", up.koszt.Value.ToString("f2")); }
            catch { obDruk.ZapamietajZnacznik("KOSZTUP", ""); }

            try { obDruk.ZapamietajZnacznik("KWOTADEC", strZ); }
            catch { obDruk.ZapamietajZnacznik("KWOTADEC", ""); }

            // Totals are recomputed from the formatted strings. Example: amount "100.00", interest
            // "12.50" and cost 11.60 give KWOTADO 112.50, KWOTADOU 124.10 and KWOTADU 111.60.
            try { obDruk.ZapamietajZnacznik("KWOTADO", (decimal.Parse(strZ) + decimal.Parse(strOds)).ToString("f2")); }
            catch { obDruk.ZapamietajZnacznik("KWOTADO", ""); }

            try { obDruk.ZapamietajZnacznik("KWOTADOU", (decimal.Parse(strZ) + decimal.Parse(strOds) + up.koszt.Value).ToString("f2")); }
            catch { obDruk.ZapamietajZnacznik("KWOTADOU", ""); }

            try { obDruk.ZapamietajZnacznik("KWOTADU", (decimal.Parse(strZ) + up.koszt.Value).ToString("f2")); }
            catch { obDruk.ZapamietajZnacznik("KWOTADU", ""); }

            try { obDruk.ZapamietajZnacznik("MIASTODL", miasto.nMiasta); }
            catch { obDruk.ZapamietajZnacznik("MIASTODL", ""); }

            try { obDruk.ZapamietajZnacznik("MIASTWIERZ", miasto1.nMiasta); }
            catch { obDruk.ZapamietajZnacznik("MIASTWIERZ", ""); }

            try { obDruk.ZapamietajZnacznik("NRDECYZJI", nrDec); }
            catch { obDruk.ZapamietajZnacznik("NRDECYZJI", ""); }

            try { obDruk.ZapamietajZnacznik("NRDWIERZ", dane.nrDomu); }
            catch { obDruk.ZapamietajZnacznik("NRDWIERZ", ""); }

            try { obDruk.ZapamietajZnacznik("NRKONTA", decyzja.nrKonta); }
            catch { obDruk.ZapamietajZnacznik("NRKONTA", ""); }

            try { obDruk.ZapamietajZnacznik("NRLOKWIERZ", dane.nrLokalu); }
            catch { obDruk.ZapamietajZnacznik("NRLOKWIERZ", ""); }

            try { obDruk.ZapamietajZnacznik("NRTEL", numerTelefonu.tekstParam); }
            catch { obDruk.ZapamietajZnacznik("NRTEL", ""); }

            try { obDruk.ZapamietajZnacznik("NRUPOM", up.nrUpomnienia); }
            catch { obDruk.ZapamietajZnacznik("NRUPOM", ""); }

            try { obDruk.ZapamietajZnacznik("NZSKRDL", dluznik.nzSkr); }
            catch { obDruk.ZapamietajZnacznik("NZSKRDL", ""); }

            try { obDruk.ZapamietajZnacznik("ODSETKIUP", strOds); }
            catch { obDruk.ZapamietajZnacznik("ODSETKIUP", ""); }

            // When the decision's interest indicator is true, the interest warning text is
            // printed; otherwise the plain warning text is printed.
            try { obDruk.ZapamietajZnacznik("OSTRZUP", decyzja.InterestIndicator.Value == true ?
                ostrzUpomOdsetki.tekstParam :
            ostrzUpom.tekstParam); }
            catch { obDruk.ZapamietajZnacznik("OSTRZUP", ""); }

            try { obDruk.ZapamietajZnacznik("POCZTADL", dluznik.poczta); }
            catch { obDruk.ZapamietajZnacznik("POCZTADL", ""); }

            try { obDruk.ZapamietajZnacznik("STAWKAOD", slOds.stawka.Value.ToString("f2")); }
            catch { obDruk.ZapamietajZnacznik("STAWKAOD", ""); }

            try { obDruk.ZapamietajZnacznik("TERMPLUP", termPlat.tekstParam); }
            catch { obDruk.ZapamietajZnacznik("TERMPLUP", ""); }

            try { obDruk.ZapamietajZnacznik("TRESCUP", trescUpom.tekstParam); }
            catch { obDruk.ZapamietajZnacznik("TRESCUP", ""); }

            try { obDruk.ZapamietajZnacznik("TYPODS", strOd); }
            catch { obDruk.ZapamietajZnacznik("TYPODS", ""); }

            try { obDruk.ZapamietajZnacznik("ULICADL", dluznik.ulica); }
            catch { obDruk.ZapamietajZnacznik("ULICADL", ""); }

            try { obDruk.ZapamietajZnacznik("ULICAWIERZ", dane.ulica); }
            catch { obDruk.ZapamietajZnacznik("ULICAWIERZ", ""); }

            try { obDruk.ZapamietajZnacznik("WIERZL1", wierzyciel1.tekstParam); }
            catch { obDruk.ZapamietajZnacznik("WIERZL1", ""); }

            try { obDruk.ZapamietajZnacznik("WIERZL2", wierzyciel2.tekstParam); }
            catch { obDruk.ZapamietajZnacznik("WIERZL2", ""); }            

            // The month has no leading zero, so March prints as "3/" followed by the year.
            try { obDruk.ZapamietajZnacznik("OKRMCROK", decyzja.dataWystawienia.Value.Month.ToString() + "/" +
                decyzja.dataWystawienia.Value.Year.ToString() ); }
            catch { obDruk.ZapamietajZnacznik("OKRMCROK", ""); }

            try { obDruk.ZapamietajZnacznik("DLLINIA1", dluznik.nz1); }
            catch { obDruk.ZapamietajZnacznik("DLLINIA1", ""); }

            try { obDruk.ZapamietajZnacznik("DLLINIA2", dluznik.nz2); }
            catch { obDruk.ZapamietajZnacznik("DLLINIA2", ""); }

            try { obDruk.ZapamietajZnacznik("DLLINIA3", dluznik.nz3); }
            catch { obDruk.ZapamietajZnacznik("DLLINIA3", ""); }

            try { obDruk.ZapamietajZnacznik("DLNRDOMU", dluznik.nrDomu); }
            catch { obDruk.ZapamietajZnacznik("DLNRDOMU", ""); }

            // An empty flat number stays empty; any other value is prefixed with " / ", so "5"
            // prints as " / 5".
            try { obDruk.ZapamietajZnacznik("DLNRLOK", dluznik.nrLokalu == "" ? dluznik.nrLokalu : " / " + dluznik.nrLokalu); }
            catch { obDruk.ZapamietajZnacznik("DLNRLOK", ""); }

            // odsetki do 'teraz' (020418)
            try

            { // Użyte do ustalenia termini odsetek. Dzień bieżący + rok do przodu
                Mandaty.OdsetkiWITD.CntrlOdsetkiWITD odsetki = new Mandaty.OdsetkiWITD.CntrlOdsetkiWITD(upr);

                // Sum of interest already paid on the decision up to today, passed into the
                // interest calculation below.
                decimal wplaty = MDTWplatySzczegolyWITD.DajSumeOdsetek(decyzja, DateTime.Today);

                // The interest controller computes from the paid sum and the reminder's stored
                // interest over the window from yesterday to one year ahead; any failure here
                // blanks ODSETKIDZ.
                decimal odds = odsetki.NaliczOdsetki(wplaty, 
                    MDTUpomnieniaOdsetkiWITD.DajObiektOdsetki(decyzja.nrDec, up.nrUpomnienia).odsetki.Value,
                    DateTime.Today.AddDays(-1), DateTime.Today.AddYears(1), "N", true);

                // Divides the result by 365 and rounds up to the next hundredth. Example: 100
                // gives 10000 / 365 = 27.39…, the ceiling is 28, and the printed value is 0.28.
                odds = Math.Ceiling(odds * 100 / 365) / 100;
                obDruk.ZapamietajZnacznik("ODSETKIDZ", odds.ToString("F2"));
            }
            catch { obDruk.ZapamietajZnacznik("ODSETKIDZ", ""); }

            #region NIP/PESEL

            try
            {
                // Identifiers of up to five characters print nothing. An 11-character identifier
                // is labelled PESEL and any other longer one NIP; a null identifier throws and
                // falls back to blank.
                if (dluznik.nIP.Length > 5)
                    obDruk.ZapamietajZnacznik("WNIPPESEL", (dluznik.nIP.Length == 11 ? "PESEL: " : "NIP: ") + dluznik.nIP);
                else
                    obDruk.ZapamietajZnacznik("WNIPPESEL", "");
            }
            catch { obDruk.ZapamietajZnacznik("WNIPPESEL", ""); }

            #endregion
        }
    }
}
