/*
 * Builds and shows a per-employee list of HR data problems and upcoming deadlines, saved as
 * KPKUPiCKontrola records that each carry a procedure number for the kind of check. A run first
 * writes missing KPKHP entries, reloads the shared DSKPAlerty tables, deletes all earlier records
 * and then checks every XKOP person's newest open employment contract, once for kind 'P' and once
 * for 'D'. The checks cover incomplete data, leave limits, contract end, medical tests, safety
 * courses, fixed-term chains, professional licences, seniority steps and age thresholds. From the
 * results form, WykonajAkcjeDlaProcedury opens the editor that matches a record and then
 * recomputes that person, while PobierzDaneView removes people the operator may not edit.
 * Permissions and database access are static, so they must be set before any check runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.GarmeTor.EInfra.Uzytkowe;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKPSlowniki;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Alerty
{
    /// <summary>
    /// Each instance owns its own DSKPAlerty that every check reads and refills, while the
    /// permission and database fields are static and shared, so any constructor call replaces the
    /// permissions seen by all instances and by the static Alert.
    /// </summary>
    [InfraExecutable("Infra", "Alerty KP")]
    [InitDb]
    [InitUpr]
    [InfraAlert]
    public class CntrlKPKUPICKontrola
    {
        /// <summary>
        /// Reassigned by each DajWszystko call, so code must read ds after a refresh and not keep
        /// references to an older dataset object.
        /// </summary>
        private DSKPAlerty ds = new DSKPAlerty();
        /// <summary>
        /// Overwritten by SetUprawnienia, the constructor and DajUchwyt; the last value written
        /// applies to every instance.
        /// </summary>
        private static Uprawnienia upr;
        /// <summary>
        /// Only handed to XWersjaDb before the last-run marker is read, so SetBaza must run before
        /// KPKUPIC_Kontrola.
        /// </summary>
        private static DostepBd baza;

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            CntrlKPKUPICKontrola.upr = upr1;
        }

        public CntrlKPKUPICKontrola(Uprawnienia upr)
        {
            CntrlKPKUPICKontrola.upr = upr;
        }

        /// <summary>
        /// Each call creates a new instance with an empty dataset, so nothing loaded through an
        /// earlier handle is reused.
        /// </summary>
        public static CntrlKPKUPICKontrola DajUchwyt(Uprawnienia upr)
        {
            return new CntrlKPKUPICKontrola(upr);
        }

        public static void SetBaza(DostepBd baza1)
        {
            CntrlKPKUPICKontrola.baza = baza1;
        }


        /// <summary>
        /// Alert wywoływany przy starcie programu
        /// </summary>
        public static void Alert()
        {
            //
            // Sprawdź uprawnienia
            //
            if (!(upr.CzyUprawniony("KP", "ADMIN", "ALERT")
                && upr.CzyUprawniony("KP", "ZATR", "ALERT")))
            {
                // The startup alert needs both ALERT permissions, while the interactive view
                // accepts either one.
                return;
            }

            //
            // Sprawdź parametry
            //
            string parOkreslit = GarmeTor.XKP.Dziedzinowa.KPParGlob.DajWartosc("START_ALERT_KP_ALERT");
            // Both the global value and the operator's own value must equal "T", ignoring case; a
            // null or any other value fails string.Equals and the alert is skipped.
            string parOperator = KPParOper.DajWartoscParametru("START_ALERT_KP_ALERT", upr.Login);
            if (!(string.Equals(parOkreslit, "T", StringComparison.CurrentCultureIgnoreCase)
                && string.Equals(parOperator, "T", StringComparison.CurrentCultureIgnoreCase)))
            {
                // When the checks pass, the report is built with a forced run and shown modally
                // without an owner window, so the once-a-day marker does not suppress it.
                return;
            }

            //
            // Wykonaj procedurę
            //
            DajUchwyt(upr).KPKUPIC_Kontrola_View(true, null);
        }

        /// <summary>
        /// Raporty KP
        /// </summary>
        [InfraExecutable("FENLANIX", "Raport błędów")]
        [InfraPerm("KP", "ADMIN", "ALERT")]
        public void KPKUPIC_Kontrola_View()
        {
            // A failure while building or showing the report breaks into an attached debugger.
            // The operator is then shown a warning with the error.
            try
            {
                // Always forces a full rebuild and shows the form modally with no owner window.
                KPKUPIC_Kontrola_View(true, null);
            }
            catch (Exception ex)
            {
                if (System.Diagnostics.Debugger.IsAttached) System.Diagnostics.Debugger.Break();
                OknaDialogowe.WarningSzablon("Utworzenie raportu nie powiodło się - " + ex.Message);
            }
        }

        /// <summary>
        /// Either ALERT permission is enough here. The check runs with wymus true, so every call
        /// rebuilds all records; the form opens only if the run left at least one record in
        /// ds.KPKUPiCKontrola and the operator answers Yes.
        /// </summary>
        private void KPKUPIC_Kontrola_View(bool modal, IWin32Window oknoRodzica)
        {
            //-- sprawdź uprawnienia do funkcji
            if (!upr.CzyUprawniony("KP", "ADMIN", "ALERT")
                && !upr.CzyUprawniony("KP", "ZATR", "ALERT"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            //
            // Wykonaj procedurę
            //
            if (KPKUPIC_Kontrola(true) && ds.KPKUPiCKontrola.Count > 0)
            {
                if (OknaDialogowe.QuestionSzablon(
                        "Raport weryfikacji danych kadrowych utworzony. Chcesz przeglądać teraz?")
                    == DialogResult.Yes)
                {
                    var frmKPKUPIC = new Widok.FrmKPKUPiCKontrola(this, 0, upr);
                    // A modal form is disposed here after it closes; a modeless one stays open and
                    // is not disposed by this method.
                    if (modal)
                    {
                        frmKPKUPIC.ShowDialog(oknoRodzica);
                        frmKPKUPIC.Dispose();
                    }
                    else
                    {
                        frmKPKUPIC.Show(oknoRodzica);
                    }
                }
            }
        }


        /// <summary>
        /// Empties eleven source tables and reloads each one from the database, so later filters
        /// see only current rows and not copies left from an earlier load. KPKUPiCKontrola,
        /// KPKUPlaceBezKHP and the view table are not cleared here.
        /// </summary>
        public void OdswiezDS()
        {
            // wyczyszczenie danych
            ds.KPStazTWymiary.Clear();
            ds.KPUPStaz.Clear();
            ds.KPKOPUprZawod.Clear();
            ds.KPSlUmowy.Clear();
            ds.KPKOPKursBHP.Clear();
            ds.KPKOPBadania.Clear();
            ds.KPLimityAbsPrac.Clear();
            ds.XSlSkPl.Clear();
            ds.KPKHP.Clear();
            ds.KPKUPiC.Clear();
            ds.XKOP.Clear();

            //pobieranie danych słownikowych            
            ds = (DSKPAlerty)XKOPBase.DajWszystko(ds);
            // Each loader fills its table in the given dataset and returns a DataSet; the explicit
            // cast throws InvalidCastException if the returned object is not a DSKPAlerty.
            ds = (DSKPAlerty)KP.Dziedzinowa.KPKUPiC.DajWszystko(ds);
            ds = (DSKPAlerty)KP.Dziedzinowa.KPKHP.DajWszystko(ds);
            ds = (DSKPAlerty)GarmeTor.XSlSkPl.DajWszystko(ds);
            ds = (DSKPAlerty)KP.Dziedzinowa.KPLimityAbsPrac.DajWszystko(ds);
            ds = (DSKPAlerty)KP.Dziedzinowa.KPKOPBadania.DajWszystko(ds);
            ds = (DSKPAlerty)KP.Dziedzinowa.KPKOPKursBHP.DajWszystko(ds);
            ds = (DSKPAlerty)KP.Slowniki.KPSlUmowy.DajWszystko(ds);
            ds = (DSKPAlerty)KP.Dziedzinowa.KPKOPUprZawod.DajWszystko(ds);
            ds = (DSKPAlerty)KP.Dziedzinowa.KPUPStaz.DajWszystko(ds);
            ds = (DSKPAlerty)GarmeTor.XKPSlowniki.KPStazTWymiary.DajWszystko(ds);
        }

        /// <summary>
        /// Zapisuje błędy bieżącyego operatora do tabeli KPKUPiC
        /// </summary>        
        public bool KPKUPIC_Kontrola(bool wymus)
        {
            // Becomes true only once the old records have been deleted; a false result means the
            // run was skipped because it already ran today and wymus was false.
            bool tmpUzupelnij = false;

            //-- porównaj daty ostatniej kontroli
            XWersjaDb.SetBaza(baza);
            XWersjaDb.SetUprawnienia(upr);
            // The XWersjaDb row "KPALERT" is the daily marker: its dataAktual holds the date of
            // the last completed run, and it is null before the first run.
            XWersjaDb Ostatni_Alert = XWersjaDb.DajObiekt("KPALERT");

            // ile wyprzedzająco dni wykrywać alerty
            string iledniAlert = GarmeTor.XKP.Dziedzinowa.KPParGlob.DajWartosc(0, "SPRUMOWY_ILEDNI");
            int iledniAlert1 = 7;
            try
            {
                // The warning window is the parameter plus one, e.g. "14" gives 15; a null, empty
                // or non-numeric value leaves the default 7, which is not increased. The value is
                // passed as ileDniAlert to every check.
                iledniAlert1 = int.Parse(iledniAlert) + 1;
            }
            catch
            {
            }


            // A run happens when forced, when no marker exists yet, or when the marker date is
            // before today.
            if (wymus || (Ostatni_Alert == null) || Ostatni_Alert.dataAktual < DateTime.Today)
            {
                // The splash is closed in the finally block, so it also disappears when a check
                // throws.
                SplashDialog sd = new SplashDialog("Proszę czekać", "Trwa weryfikacja danych kadrowych");
                sd.Show();
                try
                {
                    // dla listy osób z KPKUPlace  (niekompletne ustalenia płacowe)
                    // sprawdź czy jest KPKHP, jeżeli nie to dopisz z ostatniej znalezionej daty

                    DopiszKHPDlaKPKUPlace();

                    // Must come after DopiszKHPDlaKPKUPlace so that the KPKHP rows just written
                    // are in ds.KPKHP for the completeness check.
                    OdswiezDS();

                    // usuń wszystkie zapisy
                    KPKUPiCKontrola.UsunWszystkieZapisy();
                    // Set right after the deletion; an exception thrown later still propagates to
                    // the caller instead of returning this value.
                    tmpUzupelnij = true;

                    foreach (DSKPAlerty.XKOPRow rKOP1 in ds.XKOP)
                    {
                        // Each person is checked for both kinds 'P' and 'D'; a kind with no open
                        // employment contract writes nothing.
                        KPKUPIC_Kontrola_NrEwid(upr.Login, rKOP1.NrEwid, 'P', iledniAlert1);
                        KPKUPIC_Kontrola_NrEwid(upr.Login, rKOP1.NrEwid, 'D', iledniAlert1);
                    }


                    // zapisz datę ostatniej kontroli
                    if (Ostatni_Alert == null)
                    {
                        // The marker is written only after the loop finishes, so if any check
                        // throws, the next non-forced call runs again.
                        Ostatni_Alert = new GarmeTor.XWersjaDb("KPALERT", 0, 0, upr.Login, DateTime.Today);
                        Ostatni_Alert.Dopisz();
                    }
                    else
                    {
                        Ostatni_Alert.dataAktual = DateTime.Today;
                        Ostatni_Alert.oper = upr.Login;
                        Ostatni_Alert.Modyfikuj();
                    }

                    // alert PPK o nowych osobach
                    {
                        // The PPK alert receives the same freshly loaded ds. After it,
                        // KPKUPiCKontrola is reloaded into ds, so the caller's
                        // ds.KPKUPiCKontrola.Count reflects this run.
                        var alertPpkWezlem = new AlertPPKNoweOsoby(upr, ds);
                        alertPpkWezlem.Uruchom();
                    }

                    // odśwież DS
                    ds = (DSKPAlerty)KPKUPiCKontrola.DajWszystko(ds);
                }
                finally
                {
                    sd.Close();
                }
            }

            return tmpUzupelnij;
        }

        // nrEwid = nr ewidencyjny pracownika
        public void KPKUPIC_Kontrola_NrEwid(string oper, int nrEwid, char podsDodat, int ileDniAlert)
        {
            // Every record written here is tied to the newest open employment contract of the
            // given kind. A failing Dopisz is ignored, so one failed insert does not stop the
            // other checks. Procedure numbers 1–8, 10 and 90 plus RodzStazu are used.
            KPKUPiCKontrola pKKV = null;

            string wyr = "NrEwid = " + nrEwid.ToString() + " AND PodstDodat = '" + podsDodat.ToString() + "' AND TypUmowy='1'  AND DataZakoncz IS NULL";
            // Sorted by start date, so the last row is the contract that started most recently.
            DataRow[] arrPROwiersz = ds.KPKUPiC.Select(wyr, "DataUmowyOd");
            DSKPAlerty.KPKUPiCRow rPR = null;
            // Without an open employment contract (TypUmowy '1', no DataZakoncz) of this kind, no
            // checks at all are made for the person.
            if (arrPROwiersz.Length == 0) return;
            rPR = (DSKPAlerty.KPKUPiCRow)arrPROwiersz[arrPROwiersz.Length - 1];

            string aktNrUmowy = rPR.NrUmowy;
            double ileDni = 0;

            bool umowaOkUzupelniona = false;
            bool umowaOKUzDodKalEtat = false;


            // Only the 'U' and 'A' entries of the chosen contract are checked for completeness.
            wyr = "NrEwid = " + nrEwid.ToString() + " AND NrUmowy = '" + aktNrUmowy + "' AND TypUmowy = '1' AND TypZmiany IN('U','A')";
            DataRow[] arrTmp = ds.KPKHP.Select(wyr);
            if (arrTmp.Length != 0)
            {
                for (int i1 = 0; i1 < arrTmp.Length; i1++)
                {
                    DSKPAlerty.KPKHPRow rTmp = (DSKPAlerty.KPKHPRow)arrTmp[i1];
                    // Both flags are overwritten on every pass, so only the last row returned by
                    // Select decides them; when no row matches, both stay false and records 1 and
                    // 2 are both written.
                    umowaOkUzupelniona = (rTmp.KodUmowy != "" && rTmp.Zaklad != "" && rTmp.Komorka != "" && rTmp.StanowPr != ""
                                                && rTmp.SysWynagr != "" && rTmp.MiejscePracy != "" && rTmp.Kalendarz != 0 && rTmp.Etat != "");
                    umowaOKUzDodKalEtat = (rTmp.Kalendarz != 0 && rTmp.Etat != "");
                }
            }

            //-- błędne dane w umowie
            if(!umowaOkUzupelniona)
            {
                // Procedure 1: at least one required field of that entry is empty or the calendar
                // is zero.
                pKKV = new KPKUPiCKontrola(
                   DateTime.Today, nrEwid, '1', aktNrUmowy, 1, podsDodat, "Niekompletne dane w umowie", 0, oper, oper, oper, DateTime.Today);
                try
                {
                    pKKV.Dopisz();
                }
                catch
                {
                }
            }

            //-- uzupełnij kalendarz i etat
            if (!umowaOKUzDodKalEtat)
            {
                // Procedure 2 tests a subset of procedure 1's condition, so a missing calendar or
                // etat always produces both records.
                pKKV = new KPKUPiCKontrola(
                    DateTime.Today, nrEwid, '1', aktNrUmowy, 2, podsDodat, "Brak wskazania kalendarza lub etatu w umowie o pracę", 0, oper, oper, oper, DateTime.Today);
                try
                {
                    pKKV.Dopisz();
                }
                catch
                {
                }
            }

            // najnowsza umowa o PRACĘ/czas nieokreślony
            DateTime tmpPoczatekRoku = rPR.DataUmowyOd;
            DateTime tmpTeraz = DateTime.Today;
            // The reference year is the contract's start year, or the year of XKPConst.DataBOY for
            // today when the contract started in an earlier year; a contract started three years
            // ago is therefore checked against the current year.
            DateTime tmpBOY = XKPConst.DataBOY(tmpTeraz.Year);
            if (tmpPoczatekRoku.Year < tmpBOY.Year) tmpPoczatekRoku = tmpBOY;

            //-- sprawdź czy w obowiązującej umowie istnieją limity URLOPÓW
            wyr = "SySlowSkPl = 'A' AND TypSkPl = 'W'";
            // Only the first matching component's KodSkl is used; if there is none, the whole
            // leave-limit check is skipped.
            DataRow[] arrSkladnik = ds.XSlSkPl.Select(wyr);
            bool jestLimitDlaUmowyOPrace = false;
            if (arrSkladnik.Length != 0)
            {
                string limKodSkl = ((DSKPAlerty.XSlSkPlRow)arrSkladnik[0]).KodSkl;
                wyr = "NrEwid = " + nrEwid.ToString() + " AND NrUmowy = '" + aktNrUmowy + "' AND TypUmowy = '1' AND KodSkl = '" + limKodSkl + "'";
                DataRow[] arrLimit = ds.KPLimityAbsPrac.Select(wyr, "DataUprawn");
                if (arrLimit.Length != 0)
                {
                    tmpTeraz = ((DSKPAlerty.KPLimityAbsPracRow)arrLimit[arrLimit.Length - 1]).DataUprawn;
                    // Only years are compared: the newest DataUprawn must fall in the reference
                    // year or later.
                    jestLimitDlaUmowyOPrace = (tmpTeraz.Year >= tmpPoczatekRoku.Year);
                }
                //-- brak limitu dla umowy o pracę obowiązującej w bieżącym roku
                if (!jestLimitDlaUmowyOPrace)
                {
                    // Procedure 3 names the reference year in its text.
                    pKKV = new KPKUPiCKontrola(
                        DateTime.Today, nrEwid, '1', aktNrUmowy, 3, podsDodat, "Brak limitu urlopu do umowy o pracę w roku " + tmpPoczatekRoku.Year, 0, oper, oper, oper, DateTime.Today);
                    try
                    {
                        pKKV.Dopisz();
                    }
                    catch
                    {
                    }
                }
            }


            //-- sprawdzenie czy ważne jest jeszcze zatrudnienie/umowa
            tmpTeraz = DateTime.Today;
            // The window end is today plus ileDniAlert; the fixed-term check below reuses this
            // value.
            DateTime tmpPoczAlert = tmpTeraz.AddDays(ileDniAlert);

            // A record is written only when an end date exists and falls before the window end.
            // With ileDniAlert 8 and an end three days from now, ileDni is 5, which is between 0
            // and 8, so the text says three days remain; an end two days ago gives 10 and the
            // "upłynął" text.
            if (!(rPR.IsDataUmowyDoNull() || rPR.DataUmowyDo >= tmpPoczAlert))
            {
                // ileDni is cut to an int for the stored value, while the message shows the real
                // day difference to the end date.
                ileDni = (tmpPoczAlert - rPR.DataUmowyDo).TotalDays;
                double ileDniDlaKomunikatu = (rPR.DataUmowyDo - DateTime.Today).TotalDays;
                pKKV = new KPKUPiCKontrola(
                       DateTime.Today, nrEwid, '1', aktNrUmowy, 4, podsDodat, (ileDni > 0 && ileDni < ileDniAlert) ?
                        ("Termin umowy upływa za " + ileDniDlaKomunikatu + " dni")
                        :
                        ("Termin umowy upłynął w dniu " + rPR.DataUmowyDo.ToShortDateString()), (int)ileDni, oper, oper, oper, DateTime.Today);
                try
                {
                    pKKV.Dopisz();
                }
                catch
                {
                }
            }



            //  najnowsze badania --------------------------------------------------------
            // bez rozróżnienia, czy to dla umowy czy innego aktu
            DSKPAlerty.KPKOPBadaniaRow[] arrBadaniaPosortowane = ds.KPKOPBadania.Where(rw => rw.NrEwid == nrEwid && !rw.IsDataNastBadNull()).Select(rw => rw).OrderBy(rw => rw.DataBadania).ToArray();

            // Rows of every contract type that have a next-test date, oldest test first; walking
            // from the end means the first row seen for each KodNastBad is the newest one, and
            // older rows with the same code are skipped.
            if (arrBadaniaPosortowane.Length > 0)
            {
                // użyte badania od końca
                List<string> listaBadania = new List<string>();
                // zły aletr badań
                List<string> listaZBadania = new List<string>();
                for (int i1 = arrBadaniaPosortowane.Length - 1; i1 >= 0; i1--)
                {
                    DSKPAlerty.KPKOPBadaniaRow rBadanie = arrBadaniaPosortowane[i1];
                    if (!listaBadania.Contains(rBadanie.KodNastBad))
                    {
                        listaBadania.Add(rBadanie.KodNastBad);

                        DateTime tmpTeraz2 = DateTime.Today;
                        DateTime tmpPocz = tmpTeraz2.AddDays(ileDniAlert);
                        // A positive ileDni means the next-test date falls before today plus
                        // ileDniAlert, i.e. it is overdue or due inside the window.
                        ileDni = (tmpPocz - rBadanie.DataNastBad).TotalDays;
                        double ileDniDlaKomunikatu = (rBadanie.DataNastBad - DateTime.Today).TotalDays;

                        if (ileDni > 0)
                        {
                            if (!listaZBadania.Contains(rBadanie.KodNastBad))
                            {
                                // Procedure 5 keeps the test's own contract type; for type "1" it
                                // uses the current contract number, otherwise the test row's own
                                // number.
                                pKKV = new KPKUPiCKontrola(
                                    DateTime.Today, nrEwid, rBadanie.TypUmowy[0], rBadanie.TypUmowy == "1" ? aktNrUmowy : rBadanie.NrUmowy,
                                    5, podsDodat, (ileDni > 0 && ileDni < ileDniAlert) ?
                                        ("Termin badania " + rBadanie.KodBadania + " upływa za " + ileDniDlaKomunikatu + " dni")
                                        :
                                        ("Termin badania " + rBadanie.KodBadania + " upłynął w dniu " + rBadanie.DataNastBad.ToShortDateString()), (int)ileDni, oper, oper, oper, DateTime.Today);
                                // The existence check is made with the date, person, contract
                                // type, contract number and procedure, so when it reports a match,
                                // a second due test for the same contract on the same day is not
                                // written.
                                if (!KPKUPiCKontrola.CzyIstnieje(pKKV.dataZapisu, pKKV.nrEwid, pKKV.typUmowy, pKKV.nrUmowy, pKKV.nrProcedury))
                                {
                                    try
                                    {
                                        pKKV.Dopisz();
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Test codes that are not yet due are collected by KodBadania.
                            if (!listaZBadania.Contains(rBadanie.KodBadania)) listaZBadania.Add(rBadanie.KodBadania);
                        }
                    }
                }
            }
            // 

            // -- sprawdz najnowszy kurs bhp/ppoz
            wyr = string.Format("NrEwid = {0} AND TypUmowy = '1' AND DataNastKursu IS NOT NULL", nrEwid);
            // Only employment-contract courses with a next date; sorting by course date makes the
            // last row the newest course, and only that one is checked.
            DataRow[] arrKBHP = ds.KPKOPKursBHP.Select(wyr, "DataKursu");
            if (arrKBHP.Length != 0)
            {
                DSKPAlerty.KPKOPKursBHPRow rKBHPZatrudnienie = (DSKPAlerty.KPKOPKursBHPRow)arrKBHP[arrKBHP.Length - 1];
                DateTime tmpTeraz3 = DateTime.Today;
                DateTime tmpPocz = tmpTeraz3.AddDays(ileDniAlert);
                ileDni = (tmpPocz - rKBHPZatrudnienie.DataNastKursu).TotalDays;
                double ileDniDlaKomunikatu = (rKBHPZatrudnienie.DataNastKursu - DateTime.Today).TotalDays;
                // Procedure 6 uses the same window arithmetic as the contract end: a positive
                // ileDni means due within ileDniAlert days or already overdue.
                if (ileDni > 0)
                {
                    pKKV = new KPKUPiCKontrola(
                        DateTime.Today, nrEwid, '1', aktNrUmowy, 6, podsDodat, (ileDni > 0 && ileDni < ileDniAlert) ?
                        ("Termin kursu bhp/ppoz " + rKBHPZatrudnienie.KodKursu + " upływa za " + ileDniDlaKomunikatu + " dni") :
                        ("Termin kursu bhp/ppoz " + rKBHPZatrudnienie.KodKursu + " upłynął w dniu " + rKBHPZatrudnienie.DataNastKursu.ToShortDateString()), (int)ileDni, oper, oper, oper, DateTime.Today);
                    try
                    {
                        pKKV.Dopisz();
                    }
                    catch
                    {
                    }
                }
            }
            // 

            // -- sprawdz najnowsza umowa na CZAS OKREŚLONY
            bool nkCzasOkreslony = false;
            // When the contract has no end date, ileDni stays 0, nkCzasOkreslony becomes true and
            // the fixed-term check is skipped.
            ileDni = 0;

            int ileKolejNieNowNaCzOkr = 0;  // zlicza ile kolejnych umów o pracę było nienowatorskich na CZAS OKREŚLONY
            DateTime aktualnaKoniecUmowy = DateTime.Today;
            if (!rPR.IsDataUmowyDoNull())
            {
                aktualnaKoniecUmowy = rPR.DataUmowyDo;
                ileDni = (tmpPoczAlert - rPR.DataUmowyDo).TotalDays;     // ile dni do końca umowy 
            }
            // Only contracts that end before the window end continue into the fixed-term chain
            // check.
            nkCzasOkreslony = !(ileDni > 0);
            if (!nkCzasOkreslony)
            {
                // 13-03-2009 znajdź ile kolejnych było nowat na CZAS OKREŚLONY
                // sprawdzanie od końca
                //
                // 
                // sprawdź limit dla umowy
                Infra.KP.Slowniki.KPSlUmowy umowa = Infra.KP.Slowniki.KPSlUmowy.DajObiekt('1', rPR.KodUmowy);
                // A positive limitIlosc means the number of consecutive fixed-term contracts is
                // limited, so the chain has to be counted; otherwise no record 7 is written.
                if (umowa.limitIlosc > 0)
                {
                    //
                    // sprawdzaj wsteczne umowy na czas określony.
                    // jeżeli wszystie umowy wsteczne sa na czas określony, wolno nie dopisać umowy, która by stanowiłabyh i-tą
                    ileKolejNieNowNaCzOkr = 1;
                    aktualnaKoniecUmowy = rPR.DataUmowyDo;
                    DateTime tmpData = rPR.DataUmowyOd.AddDays(-1);
                    string zm = tmpData.ToShortDateString();
                    // The date is formatted and parsed back; only a failed parse leads to the
                    // message box.
                    if (DateTime.TryParse(zm, out tmpData))
                    {
                        // The person's employment contracts up to the current contract's end date,
                        // walked from the last row backwards.
                        DataTable dtSzukajWstecz = KP.Dziedzinowa.KPKUPiC.DajWykazUmowOPraceWOkresie(podsDodat, nrEwid, '1', aktualnaKoniecUmowy);
                        int index = dtSzukajWstecz.Rows.Count - 1;
                        while (!nkCzasOkreslony && index >= 0)
                        {
                            tmpData = (DateTime)dtSzukajWstecz.Rows[index--]["DataUmowyOd"];
                            tmpData = tmpData.AddDays(-1);
                            // A row continues the chain when some contract ends exactly the day
                            // before it starts. Example: the count starts at 1, two joined rows
                            // raise it to 3, and a row with a gap sets the flag and stops; with
                            // limitIlosc 3 the record is written.
                            if (dtSzukajWstecz.Rows.Cast<DataRow>().FirstOrDefault(row => !row.IsNull("DataUmowyDo") && (DateTime)row["DataUmowyDo"] == tmpData) != null)
                                ileKolejNieNowNaCzOkr++;
                            else
                            {
                                // istnieje przerwa miedzyumowna, albo nowacja nie na czas określony
                                nkCzasOkreslony = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // After a parse failure the count stays 1 and the flag stays false, so
                        // record 7 is still written below.
                        MessageBox.Show(" Problem z datą - " + zm);
                    }
                }
                else
                {
                    // brak limitu umowy (czyli dowolna ilość)
                    nkCzasOkreslony = true;
                }
                //
                // kolejne likwidatory
                if (!nkCzasOkreslony || (ileKolejNieNowNaCzOkr > 0 && ileKolejNieNowNaCzOkr >= umowa.limitIlosc))
                {
                    // Procedure 7 is written when the walk used up every row without a gap, or
                    // when the counted chain reached limitIlosc; with limitIlosc of 0 or less the
                    // flag is true and the count 0, so nothing is written.
                    pKKV = new KPKUPiCKontrola(
                        DateTime.Today, nrEwid, '1', aktNrUmowy, 7, podsDodat,
                        (ileDni > 0 && ileDni < ileDniAlert) ? ("Kończy się " + ileKolejNieNowNaCzOkr + " umowa na czas określony za " + (aktualnaKoniecUmowy - DateTime.Today).TotalDays + " dni")
                        : ("Skończyła się " + ileKolejNieNowNaCzOkr + " umowa  na czas określony w dniu " + aktualnaKoniecUmowy.ToShortDateString()), (int)ileDni, oper, oper, oper, DateTime.Today);
                    try
                    {
                        pKKV.Dopisz();
                    }
                    catch
                    {
                    }
                }
            }
            // koniec 13-03-2009


            //-- sprawdz UPRAWNIENIA ZAWODOWE -----------------------------------------
            wyr = string.Format("NrEwid = {0}", nrEwid);
            // Licences of the person across all contracts, sorted by acquisition date.
            DSKPAlerty.KPKOPUprZawodRow[] arrUpr = (DSKPAlerty.KPKOPUprZawodRow[])ds.KPKOPUprZawod.Select(wyr, "DataNabycia");
            if (arrUpr.Length != 0)
            {
                // zbiorówka grupująca po KodUprZawod
                var zgrupowaneKodUpr = from row in arrUpr
                                       group row by row.KodUprZawod into grupa
                                       select
                                           new { KodUpr = grupa.Key, OstatniWiersz = grupa.OrderByDescending(g => g.DataNabycia).First() };
                // For each KodUprZawod only the most recently acquired row counts; one with no
                // expiry date never raises an alert.
                foreach (var item in zgrupowaneKodUpr)
                {
                    if (!item.OstatniWiersz.IsDataWaznosciNull())
                    {
                        DateTime tmpTeraz4 = DateTime.Today;
                        DateTime tmpPocz = tmpTeraz4.AddDays(ileDniAlert);
                        ileDni = (tmpPocz - item.OstatniWiersz.DataWaznosci).TotalDays;
                        double ileDniDlaKomunikatu = (item.OstatniWiersz.DataWaznosci - DateTime.Today).TotalDays;
                        if (ileDni > 0)
                        {
                            // Procedure 8 uses the same rule as the other deadlines: it is due
                            // within ileDniAlert days or already expired.
                            pKKV = new KPKUPiCKontrola(
                                DateTime.Today, nrEwid, '1', aktNrUmowy, 8, podsDodat, (ileDni > 0 && ileDni < ileDniAlert) ?
                                ("Ważność uprawnienia " + item.KodUpr + " kończy się za " + ileDniDlaKomunikatu + " dni")
                                :
                                ("Ważność uprawnienia " + item.KodUpr + " skończyła się w dniu " + item.OstatniWiersz.DataWaznosci.ToShortDateString()), (int)ileDni, oper, oper, oper, DateTime.Today);
                            try
                            {
                                pKKV.Dopisz();
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            // 


            // -- staże pracownicze ---------------------------------------
            wyr = string.Format("NrEwid = {0} AND TypUmowy = '1' AND NrUmowy = '{1}' AND NrTablicySt > 0 AND DataCiagl IS NOT NULL", nrEwid, aktNrUmowy);
            // Seniority entries of the current contract that have a table number and a continuity
            // start date.
            DSKPAlerty.KPUPStazRow[] arrPrzUprStaz = (DSKPAlerty.KPUPStazRow[])ds.KPUPStaz.Select(wyr);
            if (arrPrzUprStaz.Length != 0)
            {
                foreach (DSKPAlerty.KPUPStazRow rKPStaz in arrPrzUprStaz)
                {
                    wyr = string.Format("RodzStazu = {0} AND NrTablicySt = {1}", rKPStaz.RodzStazu, rKPStaz.NrTablicySt);
                    DSKPAlerty.KPStazTWymiaryRow[] arrStaz = (DSKPAlerty.KPStazTWymiaryRow[])ds.KPStazTWymiary.Select(wyr);
                    if (arrStaz.Length != 0)
                    {
                        // The table version in force is the newest DataZmiany not after today;
                        // DateTime.MinValue marks that there is none, and then the entry is
                        // skipped.
                        DateTime obowiazujacaDataZmianyTabeli =
                            arrStaz.Where(rWymiar => rWymiar.DataZmiany <= DateTime.Today)
                                .Select(rWymiar => rWymiar.DataZmiany)
                                .DefaultIfEmpty(DateTime.MinValue).Max();
                        if (obowiazujacaDataZmianyTabeli != DateTime.MinValue)
                        {
                            DateTime poczatek = rKPStaz.DataCiagl;
                            foreach (var rWymiar in
                                arrStaz.Where(rWymiar => rWymiar.DataZmiany == obowiazujacaDataZmianyTabeli)
                                    .OrderBy(rWymiar => rWymiar.StazMin).ToArray())
                            {
                                // StazMin stores whole years, with the fraction times 100 as
                                // months; StazMin 10 gives a step date exactly ten years after
                                // DataCiagl.
                                int rok = (int)Math.Floor(rWymiar.StazMin);
                                int miesiac = (int)((rWymiar.StazMin - rok) * 100);
                                DateTime tmpRuch = poczatek.AddYears(rok).AddMonths(miesiac);

                                // czy jest końcówka w alertowym czasie
                                if (DateTime.Today.AddDays(-ileDniAlert) <= tmpRuch && tmpRuch <= DateTime.Today.AddDays(ileDniAlert))
                                {
                                    string wiad = "Zmiana stażu numer " + rKPStaz.RodzStazu + " w dniu " + tmpRuch.ToShortDateString();
                                    // The procedure number is 90 plus RodzStazu, e.g. 93 for kind
                                    // 3; WykonajAkcjeDlaProcedury sends every number of 90 or more
                                    // to the seniority editor.
                                    pKKV = new KPKUPiCKontrola(
                                        DateTime.Today, nrEwid, '1', aktNrUmowy, 90 + rKPStaz.RodzStazu, podsDodat, wiad, 0, oper, oper, oper, DateTime.Today);
                                    try
                                    {
                                        pKKV.Dopisz();
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                    }
                }
            }



            // wiek
            DSKPAlerty.XKOPRow rKOP = ds.XKOP.FindBySySlowNrEwid("XKP", nrEwid);
            {
                // Age 26 is checked first for everyone; only if it is not within ±ileDniAlert days
                // of that birthday is 55 checked for Plec "K" or 60 for "M".
                if (!rKOP.IsDataUrodzNull())
                {
                    int typWieku = 0;
                    DateTime urodzony = rKOP.DataUrodz;
                    if (urodzony.AddYears(26).AddDays(-ileDniAlert) <= DateTime.Today && DateTime.Today <= urodzony.AddYears(26).AddDays(ileDniAlert))
                    {
                        typWieku = 26;
                    }
                    else if (typWieku == 0 && rKOP.Plec == "K")
                    {
                        if (urodzony.AddYears(55).AddDays(-ileDniAlert) <= DateTime.Today && DateTime.Today <= urodzony.AddYears(55).AddDays(ileDniAlert))
                        {
                            typWieku = 55;
                        }
                    }
                    else if (typWieku == 0 && rKOP.Plec == "M")
                    {
                        if (urodzony.AddYears(60).AddDays(-ileDniAlert) <= DateTime.Today && DateTime.Today <= urodzony.AddYears(60).AddDays(ileDniAlert))
                        {
                            typWieku = 60;
                        }
                    }


                    if (typWieku > 0)
                    {
                        // The text gives the threshold birthday; 26 adds the PIT note, and 55 or
                        // 60 (above 50) add the FP/FGSP note.
                        string opis = "Osiągnięcie wieku " + typWieku.ToString().PadLeft(2, '0') + " w dniu " + urodzony.AddYears(typWieku).ToShortDateString() + ".";
                        if (typWieku == 26)
                        {
                            opis += " Wygasa zwolnienie z PIT";
                        }
                        if (typWieku > 50)
                        {
                            opis += " Wprowadź zwolnienie ze skłądek na FP i FGSP";

                        }
                        // Procedure 10 stores DateTime.Now, with the time of day, in both date
                        // fields, where the other records use DateTime.Today.
                        pKKV = new KPKUPiCKontrola(
                             DateTime.Now, nrEwid, '1', aktNrUmowy, 10, podsDodat, opis, 0, oper, oper, oper, DateTime.Now);
                        try
                        {
                            pKKV.Dopisz();
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }


        /// <summary>
        /// For each pay entry that has no matching KPKHP, copies pay fields from the last earlier
        /// KPKHP into a new 'P' entry dated at the pay entry's DataZmiany.
        /// </summary>
        private void DopiszKHPDlaKPKUPlace()
        {
            ds.KPKUPlaceBezKHP.Clear();
            // The table is cleared first so that only the rows returned by this query are
            // processed.
            ds = (DSKPAlerty)KPKUPlace.DajKPKUPlaceBezKPKHP(ds.KPKUPlaceBezKHP);
            foreach (var rowKUPlc in ds.KPKUPlaceBezKHP)
            {
                // When no earlier entry is found, nothing is written for that row.
                KPKHP khp = KPKHP.DajObiektOstatniPrzedDataTylkoPUA(rowKUPlc.NrEwid, rowKUPlc.TypUmowy[0], rowKUPlc.NrUmowy, rowKUPlc.DataZmiany);
                if (khp != null)
                {
                    // Only the four pay-system and payment-place fields are copied; other fields
                    // keep whatever the constructor sets.
                    KPKHP nowaKhp = new KPKHP(rowKUPlc.NrEwid, rowKUPlc.TypUmowy[0], rowKUPlc.NrUmowy, rowKUPlc.DataZmiany)
                                        {
                                            typZmiany = 'P',
                                            sysWynagr = khp.sysWynagr,
                                            miejsceWypl = khp.miejsceWypl,
                                            nzSysWynagr = khp.nzSysWynagr,
                                            nzMiejsceWypl = khp.nzMiejsceWypl,
                                            oper = upr.Login,
                                            dataCzas = DateTime.Now
                                        };
                    // Not wrapped in try, so a failure here stops the whole run before the old
                    // records are deleted.
                    nowaKhp.Dopisz();
                }
            }

        }



        //
        // metody pomocnicze, deklaracja i definicja bezpośrednio po jednej z funkcji interfejsu, która
        // używa tej funkcji pomocniczej
        //

        
        public DataSet PobierzDaneView(DataSet ds, int nr)
        {
            // A positive nr is a NrEwid and loads only that person; zero or negative loads every
            // record.
            if (nr > 0)
            {
                ds = KPKUPiCKontrola.DajNrEwidView(ds, nr);
            }
            else
            {
                ds = KPKUPiCKontrola.DajWszystkoView(ds);
            }

            //
            // sprawdź uprawnienia na odczyt/edycję
            //
            ds = SprawdzUprawnienia(ds);
            return ds;
        }

        //
        // sprawdź uprawnienia na odczyt/edycję PODCZAS POBRANIA DANYCH
        //
        private DataSet SprawdzUprawnienia(DataSet ds)
        {
            // dla sprawdzenia uprawnień wymagana jest odpowiednia baza operatorów
            CntrlXSlowOperator _CntrlXSlowOperator = new CntrlXSlowOperator(upr);

            // pobierz uprawnienia na datę
            DateTime dataSprawdzenia = DateTime.Today;

            // jeżeli data sprawdzenia uprawnień operatora jest przyszłościowa (np. okresy zamknięte do 01-07-2009), to zastąp datą ostatniego okresu
            DateTime ostatniOkres = GarmeTor.XOkresy.DajOstatniaDate();
            // The permission date is today, or the last period date when that is earlier.
            if (DateTime.Compare(dataSprawdzenia, ostatniOkres) > 0)
            {
                dataSprawdzenia = ostatniOkres;
            }

            // usuń wszystkie wiersze, do których operator nie ma uprawnień
            DSKPAlerty DSKPVA1 = (DSKPAlerty)ds;
            // The people are taken from the database list of unique NrEwid, not from ds; view rows
            // of anyone missing from that list are kept.
            foreach (DataRow row in KPKUPiCKontrola.DajUnikalneNrEwid(false).Rows)
            {
                DSKPAlerty.KPKUPiCKontrolaViewRow[] rows = 
                    (DSKPAlerty.KPKUPiCKontrolaViewRow[])DSKPVA1.KPKUPiCKontrolaView.Select("NrEwid = " + row[0].ToString());

                if (rows.Length >= 1)
                {
                    // The operator keeps the rows if they have the "Edycja" right on this person
                    // for the permission date.
                    bool uprawnienia = _CntrlXSlowOperator.CzyUprawniony("XKOP", "XKP", upr.Login, "Edycja", row[0].ToString(), dataSprawdzenia);

                    // operator kadrowy lub płacowy osoby ma dostęp
                    if (!uprawnienia)
                    {
                        // As a fallback, the person's HR operator or payroll operator also keeps
                        // access.
                        GarmeTor.XKP.KPKOP kpkop = GarmeTor.XKP.KPKOP.DajObiekt("XKP", (int)row[0]);
                        if (kpkop.operKadr == upr.Login || kpkop.operPlac == upr.Login)
                        {
                            uprawnienia = true;
                        }
                    }

                    // ostatecznie odfiltruj loginy bez uprawnień
                    if (!uprawnienia)
                    {
                        foreach (DSKPAlerty.KPKUPiCKontrolaViewRow rowdel in rows)
                        {
                            rowdel.Delete(); // usuń wiersz
                        }
                    }
                }
            }
            // AcceptChanges removes the deleted rows from the table and leaves no pending changes,
            // so the filtered rows are never sent back as deletions.
            DSKPVA1.AcceptChanges(); // zatwierdź usunięcie wierszy

            return DSKPVA1;
        }

        /// <summary>
        /// Opens the editor that matches the record's procedure number for that person and
        /// contract, then deletes and recomputes all of that person's records. A permission denial
        /// returns early and skips the recompute.
        /// </summary>
        public void WykonajAkcjeDlaProcedury(DSKPAlerty.KPKUPiCKontrolaViewRow drKPKKV, System.Windows.Forms.Form frm)
        {
            //Kolejne uzupełnienie danych
            Uprawnienia XupraweniaBackup;

            // The shared static permissions are saved so they can be put back after the dialogs.
            XupraweniaBackup = upr;

            // związąne z adminstracją KP
            Infra.KP.Kadry.KPZATR.CtrlKPZATR ctrlKPZATR = Infra.KP.Kadry.KPZATR.CtrlKPZATR.DajUchwyt(upr);

            // wskaż osobę na potrzebę dialogu
            ctrlKPZATR.WybierzOsoby(new int[] { drKPKKV.NrEwid });

            //-- emulacja uchwytu 
            UmowaIdentyfikator UmowaNaUPPRZAW = new UmowaIdentyfikator();
            // The contract is always treated as an employment contract, using the record's number.
            UmowaNaUPPRZAW.NrEwid = drKPKKV.NrEwid;
            UmowaNaUPPRZAW.NrUmowy = drKPKKV.NrUmowy;
            UmowaNaUPPRZAW.TypUmowy = TypUmowyEnum.Zatrudnienie;

            //-- edycja uprawnień zawodowych
            Infra.KP.Kadry.KPEWOS.CtrlKPEWOS ctrlKPEWOS = Infra.KP.Kadry.KPEWOS.CtrlKPEWOS.DajUchwyt(upr);
            ctrlKPEWOS.WybierzOsoby(new int[] { drKPKKV.NrEwid });

            //--  emulacja UMOWY -------       edytacja  (nie wszystkie funkcje) 
            ctrlKPZATR.UstawWybranaUmowe(UmowaNaUPPRZAW);


            // Cases 1, 2 and 4 open the same contract editor; each case checks its own ZMIANA
            // permission first.
            switch (drKPKKV.NrProcedury)
            {
                // sprawdź najnowsze dane w UP 
                case 1:
                    if (!upr.CzyUprawniony("KP", "ZATR", "UP", "ZMIANA"))
                    {
                        OknaDialogowe.BrakUprawnieniaDoFunkcji();
                        return;
                    }

                    ctrlKPZATR.WywolanieKPZATR_UP(frm, false, true, true);

                    break;

                // sprawdzanie umowy
                // możliwe operacje na umowie o pracę, rodzaju umowy czy okresie umowy
                case 2:
                    if (!upr.CzyUprawniony("KP", "ZATR", "UP", "ZMIANA"))
                    {
                        OknaDialogowe.BrakUprawnieniaDoFunkcji();
                        return;
                    }

                    ctrlKPZATR.WywolanieKPZATR_UP(frm, false, true, true);

                    break;

                // limit urlopu
                case 3:
                    if (!upr.CzyUprawniony("KP", "ZATR", "URLOP", "ZMIANA"))
                    {
                        OknaDialogowe.BrakUprawnieniaDoFunkcji();
                        return;
                    }

                    ctrlKPZATR.WywolanieKPZATR_LIMITYABS(frm, false, true, true);
                    break;

                // kadry/zatr
                // koniec najnowszej umowy
                case 4:
                    if (!upr.CzyUprawniony("KP", "ZATR", "UP", "ZMIANA"))
                    {
                        OknaDialogowe.BrakUprawnieniaDoFunkcji();
                        return;
                    }

                    ctrlKPZATR.WywolanieKPZATR_UP(frm, false, true, true);
                    break;

                // najnowsze badania
                case 5:
                    if (!upr.CzyUprawniony("KP", "ZATR", "BADANIA", "ZMIANA"))
                    {
                        OknaDialogowe.BrakUprawnieniaDoFunkcji();
                        return;
                    }

                    ctrlKPZATR.WywolanieKPZATR_BADANIA(frm, false, true, true);

                    break;

                // najnowsze szkolenia bhp
                case 6:
                    if (!upr.CzyUprawniony("KP", "ZATR", "BHP", "ZMIANA"))
                    {
                        OknaDialogowe.BrakUprawnieniaDoFunkcji();
                        return;
                    }

                    ctrlKPZATR.WywolanieKPZATR_KURSYBHP(frm, false, true, true);

                    break;

                //
                // informator czasu pracy
                //
                case 7:
                    if (!upr.CzyUprawniony("KP", "EKP", "CZAS", "ZMIANA"))
                    {
                        OknaDialogowe.BrakUprawnieniaDoFunkcji();
                        return;
                    }
                    // Procedure 7 only checks permission and opens no dialog, but the recompute
                    // below still runs.
                    break;

                // najnowsze uprawnienia zawodowe
                case 8:
                    if (!upr.CzyUprawniony("KP", "EWOSOB", "UPRZAW", "ZMIANA"))
                    {
                        OknaDialogowe.BrakUprawnieniaDoFunkcji();
                        return;
                    }
                    ctrlKPEWOS.WywolanieXKOPEWOS_UPRZAWOD(frm);
                    break;

                // sprawdź staże pracownicze
                default:
                    // Procedure 9 and every number of 90 or more open the seniority editor; any
                    // other number, including 10, opens nothing.
                    if (drKPKKV.NrProcedury == 9 || drKPKKV.NrProcedury >= 90)
                    {
                        if (!upr.CzyUprawniony("KP", "ZATR", "STAZ", "ZMIANA"))
                        {
                            OknaDialogowe.BrakUprawnieniaDoFunkcji();
                            return;
                        }

                        ctrlKPZATR.WywolanieKPZATR_STAZ(frm);
                    }
                    break;
            }


            // The static upr is set back to the value saved before the dialogs.
            upr = XupraweniaBackup;

            // Source tables are reloaded so the recheck below sees what was just edited.
            OdswiezDS();

            //
            // usuń wszystkie błedne dane osobowe
            KPKUPiCKontrola.UsunNrEwidencyjny(drKPKKV.NrEwid);

            // utwórz nowe zapisy
            string iledniAlert = GarmeTor.XKP.Dziedzinowa.KPParGlob.DajWartosc(0, "SPRUMOWY_ILEDNI");
            // Same window rule as a full run: the parameter plus one, or 7 when it cannot be
            // parsed.
            int iledniAlert1 = 7;
            try
            {
                iledniAlert1 = int.Parse(iledniAlert) + 1;
            }
            catch
            {
            }
            // Both kinds are rechecked and new records are written under the current operator's
            // login.
            KPKUPIC_Kontrola_NrEwid(upr.Login, drKPKKV.NrEwid, 'P', iledniAlert1);
            KPKUPIC_Kontrola_NrEwid(upr.Login, drKPKKV.NrEwid, 'D', iledniAlert1);
        }

        /// <summary>
        /// Prints the grid as shown, so the subtitle notes that the rows are already limited to the
        /// operator's permissions.
        /// </summary>
        public void Drukuj(InfraFlexGrid grid, BindingSource dane, string tytul, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            // sprawdź uprawnienia na drukowanie
            if (!upr.CzyUprawniony("KP", "ADMIN", "ALERT", "DRUK"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            // Without default firm data, the printout has no firm name.
            XFirmaCechy firma = GarmeTor.DaneFirmy.CntrlDaneFirmy.DajDomyslneXFirmaCechy();

            var drukowanie = new DrukowanieGrida(grid, dane)
                                {
                                    Tytul = tytul,
                                    Podtytul = "Raport zgodny z uprawnieniami operatora",
                                    NazwaFirmy = firma != null ? firma.naSkrFirmy : null
                                };
            drukowanie.PokazPodgladWydruku(oknoRodzica);
        }

        /// <summary>
        /// Sends one e-mail per view row whose procedure number matches, with the record date and
        /// comment in the body.
        /// </summary>
        public void WyslijEmail(DataSet ds, int nrProcedury)
        {
            string wyr = string.Format("NrProcedury = {0}", nrProcedury);
            DSKPAlerty.KPKUPiCKontrolaViewRow[] arr = (DSKPAlerty.KPKUPiCKontrolaViewRow[])((DSKPAlerty)ds).KPKUPiCKontrolaView.Select(wyr);
            // The try surrounds the whole loop, so the first failure stops the remaining sends;
            // concatenating ex1 puts the full exception text, not just its message, into the
            // warning.
            try
            {
                CntrlEInfraUzytkowe _CntrlEInfraUzytkowe = new CntrlEInfraUzytkowe();
                foreach (DSKPAlerty.KPKUPiCKontrolaViewRow row in arr)
                {
                    int nrEwid = row.NrEwid;
                    string temat = "Należy skontaktować się z działem kadr";
                    string tresc = "Sprawdzenie z dnia " + row.DataZapisu.ToShortDateString() + " : " + row.Komentarz256 +
                                 ". Proszę o pilny kontakt z działem kadr";

                    _CntrlEInfraUzytkowe.KPWyslijEMail(nrEwid, temat, tresc);
                }
            }
            catch (Exception ex1)
            {
                OknaDialogowe.WarningSzablon("Wysłanie poczty nie powiodło się - " + ex1);
            }
        }

        /// <summary>
        /// Returns true only when every 'U' or 'A' entry of the contract has all required fields
        /// and a positive calendar; an empty table gives true.
        /// </summary>
        public bool KPKUPIC_Kontrola_Umowa(string oper, int nrEwid, string nrUmowy)
        {
            bool tmpUmowaOkUzupelniona = true;
            DataTable dt = KPKHP.DajUmowyDlaNrEwidTypUmowyNrUmowy(nrEwid, "1", nrUmowy);
            foreach (DataRow row in dt.Rows)
            {
                KPKHP khp = KPKHP.DataRow2KPKHP(row);
                // kodUmowy is required only for 'U' entries; the loop stops at the first
                // incomplete entry. Unlike the per-person check, this one also requires
                // miejsceWypl and tests every entry, not just the last.
                if ("UA".Contains(khp.typZmiany))
                {
                    if (khp.typZmiany == 'U') tmpUmowaOkUzupelniona &= !string.IsNullOrEmpty(khp.kodUmowy);
                    tmpUmowaOkUzupelniona &= !string.IsNullOrEmpty(khp.zaklad);
                    tmpUmowaOkUzupelniona &= !string.IsNullOrEmpty(khp.komorka);
                    tmpUmowaOkUzupelniona &= !string.IsNullOrEmpty(khp.stanowPr);
                    tmpUmowaOkUzupelniona &= !string.IsNullOrEmpty(khp.sysWynagr);
                    tmpUmowaOkUzupelniona &= !string.IsNullOrEmpty(khp.miejsceWypl);
                    tmpUmowaOkUzupelniona &= !string.IsNullOrEmpty(khp.miejscePracy);
                    tmpUmowaOkUzupelniona &= !string.IsNullOrEmpty(khp.etat);
                    tmpUmowaOkUzupelniona &= khp.kalendarz > 0;
                    if (tmpUmowaOkUzupelniona == false) break;
                }
            }
            return tmpUmowaOkUzupelniona;
        }
    }
}
