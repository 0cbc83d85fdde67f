/*
 * Generates yearly leave limits (carried-over "BO" balances and current-year entitlements) for
 * every employee matching a chosen employment status, saves them as limit records and prints a
 * summary. WywolajObliczenia collects the year, leave code, status and two switches from a dialog
 * into public fields, then runs WykonajObliczenia inside a progress dialog. WykonajObliczenia
 * walks the employees, handles basic ('P') and additional ('D') contracts the same way, and fills
 * a "TabWydruk" table that it publishes through dsA only on success. KP_URLOP_PRZYS computes,
 * writes and describes the limit at each seniority change date within the year.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Collections.Generic;
using Infra.Bezpieczenstwo;
using DokI = Infra.Doks.Interfejsy;
using DokS = Infra.Doks.Standardy;
using DokD = Infra.Doks.EksportImport;
using DokP = Infra.Doks.Prezentacja;
using Infra.ObslugaInsERT;
using C1.Win.C1Report;
using Infra.Standardy;
using Wydruki.Prezentacja;
using Infra.KP.Dziedzinowa;
using System.Data;
using Infra.GarmeTor;
using System.Linq;
using Infra.KP.Kadry.KPEKP.DostepDoDanych;
using Infra.Formy;
using Infra.Kol;

namespace Infra.KP.Kadry.KPZATR
{
    /// <summary>
    /// Each instance holds one run's parameters and result; the parameter fields are set by
    /// WywolajObliczenia before WykonajObliczenia reads them.
    /// </summary>
    public class CtrlWyliczUrlop

    {
        #region pola, konstruktory

        /// <summary>
        /// Permissions object passed to the parameter dialog, the report, the data access calls,
        /// and used as the operator login on saved limit records.
        /// </summary>
        private Uprawnienia upr;

        /// <summary>
        /// Copied from the parameter dialog; WykonajObliczenia and KP_URLOP_PRZYS depend on these
        /// values, so they must be filled before any calculation runs.
        /// </summary>
        public int rokWybrany;
        public String kodUrlopu;
        public String kodNazwaUrlopu;
        public String statusZatrudnienia;
        public String statusZatrudnieniaLong;
        public bool obliczLimitBiezacy;
        public bool obliczUrlopZalegly;

        /// <summary>
        /// Result of the last successful run (employee data plus the "TabWydruk" print table);
        /// stays null when the run stops early or fails, which suppresses printing.
        /// </summary>
        DataSet dsA;

        public CtrlWyliczUrlop(Uprawnienia upr)
        {
            this.upr = upr;
        }

        #endregion
        /// <summary>
        /// Returns a new instance each call; no instance is shared between callers.
        /// </summary>
        public static CtrlWyliczUrlop DajUchwyt(Uprawnienia upr)
        {
            CtrlWyliczUrlop result = new CtrlWyliczUrlop(upr);
            return result;
        }

        /// <summary>
        /// Runs the same flow as the overload below with no owner window for the dialogs.
        /// </summary>
        public void WywolajObliczenia()
        {
            WywolajObliczenia(null);
        }

        /// <summary>
        /// Shows the parameter dialog, runs the calculation under a progress dialog and prints the
        /// result when one was produced.
        /// </summary>
        public void WywolajObliczenia(IWin32Window oknoRodzica)
        {
            OknoDanychWyliczUrlop odwu = new OknoDanychWyliczUrlop(upr);
            odwu.ShowDialog(oknoRodzica);

            // Cancelling the parameter dialog ends the call before any field is changed or any
            // limit is written.
            if (!odwu.nacisnietoOK)
                return;

            rokWybrany = odwu.rokWybrany;
            kodUrlopu = odwu.kodUrlopu;
            kodNazwaUrlopu = odwu.KodNazwaUrlopu;
            statusZatrudnienia = odwu.statusZatrudnienia;
            statusZatrudnieniaLong = odwu.StatusZatrudnienia;
            obliczLimitBiezacy = odwu.obliczLimitBiezacy;
            obliczUrlopZalegly = odwu.obliczUrlopZalegly;

            // The progress dialog runs WykonajObliczenia and cannot be cancelled, so every
            // employee is processed once the run starts.
            RaportPostepuDialog raportPostepu = new RaportPostepuDialog()
            {
                InformacjaFormat = "Generowanie limitów urlopów (wykonano kroków: {1} z {2})",
                Text = "Generowanie limitów urlopów",
                InformacjaPoczatkowa = "Generowanie limitów urlopów, proszę czekać...",
                MoznaAnulowac = false,
                Logika = (reporter) =>
                {
                    WykonajObliczenia(reporter);
                    return null;
                }
            };
            raportPostepu.ShowDialog(oknoRodzica);

            // An Abort result means the calculation threw; the captured error is shown, and since
            // dsA is still null no report follows.
            if (raportPostepu.DialogResult == DialogResult.Abort)
                OknaDialogowe.ErrorSzablon("Wystąpił bład podczas generowania limitów urlopów.", "Generowanie limitów urlopów", raportPostepu.Blad);

            // dsA is null after an error or after the calendar check fails, so the report is
            // printed only for a completed run.
            if (dsA != null)
            {
                using (RptWyliczUrlop rpt = new RptWyliczUrlop(upr, oknoRodzica))
                {
                    BindingSource konfiguracjaBindingSourcePlat = new BindingSource(dsA, "TabWydruk");
                    // Sorting by the padded "NazwiskoImie" text orders the printout alphabetically
                    // by surname, then first name.
                    konfiguracjaBindingSourcePlat.Sort = "NazwiskoImie";
                    rpt.Txt = string.Format("   Wygenerowane urlopy {0} na rok {1}. {2} Status zatrudnionych: {3}", kodNazwaUrlopu, rokWybrany.ToString(), Environment.NewLine, statusZatrudnieniaLong);
                    rpt.DrukujZPodgladem(konfiguracjaBindingSourcePlat);
                }
            }
        }

        /// <summary>
        /// Checks calendars, then for each employee writes carried-over and current limits and
        /// collects the print rows; dsA is assigned only after the loop finishes.
        /// </summary>
        private void WykonajObliczenia(Infra.Standardy.IRaportPostepu raporter)
        {
            try
            {

                DataSet dsLocal = new DataSet();
                // Cleared first, so a run that returns early or throws leaves no stale result from
                // an earlier run.
                dsA = null;

                // Every valid calendar must have a yearly record for the chosen year with a
                // non-zero daily norm; a single failure stops the whole run before anything is
                // written.
                Infra.GarmeTor.XKPSlowniki.KPSlKalen.DajWszystkieWazne(dsLocal);
                bool kalendDobreNorDob = true;
                foreach (DataRow drKalen in dsLocal.Tables[0].Rows)
                {
                    Infra.GarmeTor.XKPSlowniki.KPSlKalen kpSlKalen = Infra.GarmeTor.XKPSlowniki.KPSlKalen.DataRow2KPSlKalen(drKalen);
                    Infra.GarmeTor.XKPSlowniki.KPKalenNorRok kpKalenNorRok = Infra.GarmeTor.XKPSlowniki.KPKalenNorRok.DajObiekt(kpSlKalen.nrKal, rokWybrany);
                    if (kpKalenNorRok == null || kpKalenNorRok.srNorDobPelnyWym == 0)
                    {
                        kalendDobreNorDob = false;
                        break;
                    }
                }
                if (!kalendDobreNorDob)
                {
                    MessageBox.Show("Występują braki w opisie kalendarzy na rok " + rokWybrany.ToString() + " - normy dobowe. Zweryfikuj wszystkie kalendarze i uruchom ponownie",
                        "Błąd w kalendarzach", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                Infra.KP.Kadry.KPEKP.Logika.CntrlAbsencje cntrlAbsencje = new Infra.KP.Kadry.KPEKP.Logika.CntrlAbsencje(upr);
                DateTime Data01Stycznia = new DateTime(rokWybrany, 1, 1);

                DataSet dsKOP = new DataSet();
                // Loads the employees filtered by the chosen employment status; table 0 drives the
                // main loop and also gives the step count for progress.
                dsKOP = Infra.GarmeTor.XKP.XKOP.DajWszystko(dsKOP, "XKP", statusZatrudnienia);

                // All six columns are strings because the values are padded to fixed widths (9 or
                // 31 characters) for column-aligned printing.
                DataTable dt = new DataTable("TabWydruk");
                dt.Columns.Add(new DataColumn("Nrewid", Type.GetType("System.String")));
                dt.Columns.Add(new DataColumn("NazwiskoImie", Type.GetType("System.String")));
                dt.Columns.Add(new DataColumn("Data", Type.GetType("System.String")));
                dt.Columns.Add(new DataColumn("Umowa", Type.GetType("System.String")));
                dt.Columns.Add(new DataColumn("Zdarzenie", Type.GetType("System.String")));
                dt.Columns.Add(new DataColumn("Wymiar", Type.GetType("System.String")));
                dsKOP.Tables.Add(dt);

                // The progress total is the employee count; each employee advances it by one step,
                // whatever contracts that employee has.
                if (raporter != null)
                    raporter.RaportPoczatekPracy(dsKOP.Tables[0].Rows.Count);

                foreach (System.Data.DataRow drKOP in dsKOP.Tables[0].Rows)
                {
                    Infra.GarmeTor.XKP.XKOP kop = Infra.GarmeTor.XKP.XKOP.DataRow2XKOP(drKOP);

                    //Przysługująca umowa podstawowa
                    if (KPLimityAbsPrac.CzyIstnieje(kop.nrEwid, rokWybrany - 1, 'P', kodUrlopu) == true)
                    {
                        // The contract in force on 31 December of the previous year and on 1
                        // January of the chosen year; both must exist for anything to be
                        // calculated.
                        KPKUPiC kpKUPiC_01 = KPKUPiC.DajUmoweWDniu(kop.nrEwid, '1', 'P', new DateTime(rokWybrany - 1, 12, 31));
                        KPKUPiC kpKUPiC_02 = KPKUPiC.DajUmoweWDniu(kop.nrEwid, '1', 'P', new DateTime(rokWybrany, 1, 1));
                    
                        // The carried-over balance is shown only if both contracts have a start
                        // date after 1900-01-01 and the carry-over switch is on.
                        if (kpKUPiC_01 != null && kpKUPiC_01.dataUmowyOd > new DateTime(1900, 1, 1)
                            && kpKUPiC_02 != null && kpKUPiC_02.dataUmowyOd > new DateTime(1900, 1, 1) && obliczUrlopZalegly == true)
                        {

                            // A non-null result from KP_URLOP_BO is the condition for reading back
                            // the "BO" limit dated 1 January for this basic contract.
                            if (cntrlAbsencje.KP_URLOP_BO(Data01Stycznia, kodUrlopu, kop.nrEwid, Infra.GarmeTor.XKP.StrukturyDanychKP.TypUmowyOPraceEnum.Podstawowa) != null)
                            {

                                DaneAbsencje dostDoDanychAbsencje = new DaneAbsencje(upr.DajDostepBd());
                                KPLimityAbsPrac[] konfAbsLimPrac = dostDoDanychAbsencje.DajLimityAbsencjiPracDlaUmowySkaldnikaAkcji(
                                    kop.nrEwid, Data01Stycznia, Infra.GarmeTor.XKP.StrukturyDanychKP.TypUmowyOPraceEnum.Podstawowa,
                                    kodUrlopu, "BO");
                                KPLimityAbsPrac konfAbsLimPracAkt = null;

                                // Only the first "BO" record found is printed; additional ones are
                                // ignored.
                                if (konfAbsLimPrac != null && konfAbsLimPrac.Length > 0)
                                {
                                    konfAbsLimPracAkt = konfAbsLimPrac[0];
                                    // The date uses quoted slashes so the output reads dd/MM/yyyy
                                    // whatever the culture's date separator is.
                                    dsKOP.Tables["TabWydruk"].Rows.Add(new object[]{konfAbsLimPracAkt.nrEwid.ToString().PadLeft(9),
                                    ((kop.nazwisko + " " + kop.imie1).PadRight(31)),
                                    konfAbsLimPracAkt.dataUprawn.ToString("dd'/'MM'/'yyyy"),
                                    ("Podst " + konfAbsLimPracAkt.nrUmowy.Trim()).PadRight(9),
                                    ("BO").PadRight(9),
                                    konfAbsLimPracAkt.limitDni.ToString().PadLeft(9)});
                                }
                            }
                            
                        }

                        // Unlike the carry-over branch, this branch requires only that both
                        // contracts exist, not that their start dates are set.
                        if (kpKUPiC_01 != null && kpKUPiC_02 != null && obliczLimitBiezacy == true)
                        {

                            // The calculation starts on 1 January with action "ST" and the
                            // contract valid on that day; records saved by an operator are not
                            // overwritten.
                            String[] linie = KP_URLOP_PRZYS(Data01Stycznia, 'P', kpKUPiC_02.nrUmowy, "ST", kodUrlopu, kpKUPiC_02, false);

                            for (int i = 0; i < linie.Length; i++)
                            {
                                // Each line holds four ';'-separated fields (date, contract,
                                // action, limit) built by KP_URLOP_PRZYS; they fill the last four
                                // print columns.
                                if (linie[i] != null)
                                {
                                    String[] linNaB = linie[i].Split(';');
                                    dsKOP.Tables["TabWydruk"].Rows.Add(new object[]{kpKUPiC_02.nrEwid.ToString().PadLeft(9),
                                    ((kop.nazwisko + " " + kop.imie1).PadRight(31)),
                                    linNaB[0],
                                    linNaB[1],
                                    linNaB[2],
                                    linNaB[3]});
                                }
                            }
                        }
                        
                    }

                    // Przysługująca umowa dodatkowa
                    if (KPLimityAbsPrac.CzyIstnieje(kop.nrEwid, rokWybrany - 1, 'D', kodUrlopu) == true)
                    {
                        // Same steps as the basic-contract block, for the additional ('D')
                        // contract; the printed contract label begins with "Dodat".
                        KPKUPiC kpKUPiC_01 = KPKUPiC.DajUmoweWDniu(kop.nrEwid, '1', 'D', new DateTime(rokWybrany - 1, 12, 31));
                        KPKUPiC kpKUPiC_02 = KPKUPiC.DajUmoweWDniu(kop.nrEwid, '1', 'D', new DateTime(rokWybrany, 1, 1));

                        // Same rule as for the basic contract: both start dates must be after
                        // 1900-01-01 and the carry-over switch must be on.
                        if (kpKUPiC_01 != null && kpKUPiC_01.dataUmowyOd > new DateTime(1900, 1, 1)
                            && kpKUPiC_02 != null && kpKUPiC_02.dataUmowyOd > new DateTime(1900, 1, 1) && obliczUrlopZalegly)
                        {

                            if (cntrlAbsencje.KP_URLOP_BO(Data01Stycznia, kodUrlopu, kop.nrEwid, Infra.GarmeTor.XKP.StrukturyDanychKP.TypUmowyOPraceEnum.Dodatkowa) != null)
                            {

                                DaneAbsencje dostDoDanychAbsencje = new DaneAbsencje(upr.DajDostepBd());
                                KPLimityAbsPrac[] konfAbsLimPrac = dostDoDanychAbsencje.DajLimityAbsencjiPracDlaUmowySkaldnikaAkcji(
                                    kop.nrEwid, Data01Stycznia, Infra.GarmeTor.XKP.StrukturyDanychKP.TypUmowyOPraceEnum.Dodatkowa,
                                    kodUrlopu, "BO");
                                KPLimityAbsPrac konfAbsLimPracAkt = null;

                                if (konfAbsLimPrac != null && konfAbsLimPrac.Length > 0)
                                {
                                    konfAbsLimPracAkt = konfAbsLimPrac[0];
                                    dsKOP.Tables["TabWydruk"].Rows.Add(new object[]{konfAbsLimPracAkt.nrEwid.ToString().PadLeft(9),
                                    ((kop.nazwisko + " " + kop.imie1).PadRight(31)),
                                    konfAbsLimPracAkt.dataUprawn.ToString("dd'/'MM'/'yyyy"),
                                    ("Dodat " + konfAbsLimPracAkt.nrUmowy.Trim()).PadRight(9),
                                    ("BO").PadRight(9),
                                    konfAbsLimPracAkt.limitDni.ToString().PadLeft(9)});
                                }
                            }
                        }

                        // The current limit again needs only both contracts to exist and the
                        // current-limit switch to be on.
                        if (kpKUPiC_01 != null && kpKUPiC_02 != null && obliczLimitBiezacy == true)
                        {

                            String[] linie = KP_URLOP_PRZYS(Data01Stycznia, 'D', kpKUPiC_02.nrUmowy, "ST", kodUrlopu, kpKUPiC_02, false);

                            for (int i = 0; i < linie.Length; i++)
                            {
                                if (linie[i] != null)
                                {
                                    String[] linNaB = linie[i].Split(';');
                                    dsKOP.Tables["TabWydruk"].Rows.Add(new object[]{kpKUPiC_02.nrEwid.ToString().PadLeft(9),
                                    ((kop.nazwisko + " " + kop.imie1).PadRight(31)),
                                    linNaB[0],
                                    linNaB[1],
                                    linNaB[2],
                                    linNaB[3]});
                                }
                            }
                        }
                    }

                    // Advanced once per employee, whether or not any contract qualified.
                    if (raporter != null)
                        raporter.RaportPostep(1);
                }

                if (raporter != null)
                    Infra.Standardy.RaportPostepuRozszerzenia.RaportKoniecPracyEx(raporter);

                // Published only here, after every employee has been processed, so a partially
                // filled table is never printed.
                dsA = dsKOP;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Walks the seniority change dates from pData to the end of that year; each date becomes
        /// one limit record that is created if missing, then updated unless the operator saved it.
        /// Returns one ';'-separated line per updated record.
        /// </summary>
        public String[] KP_URLOP_PRZYS(DateTime pData,
                char vRodzajUmowyPodstDodat,
                String vNrUmowy,
                String pAkcja,
                String vKodAbsencji,
                KPKUPiC kpKUPiC,
                bool wymuszoneObliczenie)

        {
            // Receives a line only for records that are actually updated, so operator-saved
            // records produce no printed line when not forced.
            List<String> linieReturn = new List<string>();
            // Holds the action for the current date; it is pAkcja on the first pass and "ST" on
            // every later pass.
            String vAkcjaPoprzednia = pAkcja;
            DateTime vStazNastData = pData;
            DateTime vKoniecDaty = new DateTime(vStazNastData.Year, 12, 31);
            // A contract that ends within the year moves the end of the period to its end date,
            // which shortens the month count used for proportional limits.
            if (kpKUPiC.dataUmowyDo.Year == vStazNastData.Year) vKoniecDaty = kpKUPiC.dataUmowyDo;
            DateTime vStazPrevData = vStazNastData;
            decimal vUrlopWymiarStaz = 0;
            decimal vUrlopWymiarEtat = 0;
            Infra.GarmeTor.XKP.StrukturyDanychKP.WymiarEtatu vUrlopWymiarEtatStr = new Infra.GarmeTor.XKP.StrukturyDanychKP.WymiarEtatu();
            int vNrTemplate = 0;
            decimal limUrop = 0;
            decimal limGodz = 0;
            bool vCzyProporcja = false;
            bool czyWYMABS = false;
            DateTime vOstatniaZmianaWlasciwosciUmowy;
            Infra.GarmeTor.XKP.StrukturyDanychKP.WymiarEtatu parWymEtatuZach = new Infra.GarmeTor.XKP.StrukturyDanychKP.WymiarEtatu();
            decimal parWymNabytyStazEtat, parWymNabytyStaz;

            decimal vNormaCzasuPracyDob = 0;
            int ileMcyPozostWRoku = 0;
            decimal vzaokr = 0;
            parWymNabytyStazEtat = 0; parWymNabytyStaz = 0;

            // vStazPrevData starts equal to pData, so the loop runs at least once. It repeats
            // while the next seniority date returned by the calculation is still in the same year.
            while (vStazPrevData.Year == pData.Year)
            {
                CtrlKPZATR_LIMITYABS kPZATR_LIMITYABS = new Kadry.KPZATR.CtrlKPZATR_LIMITYABS(Infra.KP.Kadry.KPZATR.CtrlKPZATR.DajUchwyt(upr));
                KPKHP kpKHP = Infra.KP.Dziedzinowa.KPKHP.DajObiektOstatniPrzedDataTylkoUA(kpKUPiC.nrEwid, kpKUPiC.typUmowy,
                                vNrUmowy, vStazNastData);
                KPUPStaz kPUPStaz = KPUPStaz.DajObiekt(kpKUPiC.nrEwid, kpKUPiC.typUmowy, vNrUmowy, 5);
                // Gives the leave due by seniority (WymNabytyStaz), that amount scaled to working
                // time (WymNabytyEtat), the working-time fraction, the seniority table number, and
                // the next seniority change date.
                Infra.GarmeTor.XKP.StrukturyDanychKP.KPUrlopNabyty kPUrlopNabyty = kPZATR_LIMITYABS.Oblicz_KP_URLOP_NABYTY(vStazNastData, vKodAbsencji,
                        kpKUPiC, kpKHP, kPUPStaz, false);
                vUrlopWymiarStaz = kPUrlopNabyty.WymNabytyStaz;
                vUrlopWymiarEtat = kPUrlopNabyty.WymNabytyEtat;
                vUrlopWymiarEtatStr.FromString00L00M(kPUrlopNabyty.WymEtatu);
                vNrTemplate = kPUrlopNabyty.NrTablicySt;
                vStazPrevData = kPUrlopNabyty.StazNastData;

                //Pobieranie normy bilansowej 
                // Normę bilansową czasu pracy... 
                //wyciąg z ZATR.
                vNormaCzasuPracyDob = 0;
                KPKHP kpkhp_temp = KPKHP.DajObiektOstatniPrzedDataTylkoUA(kpKUPiC.nrEwid, kpKUPiC.typUmowy,
                                vNrUmowy, vStazNastData);
                if (kpkhp_temp != null && kpkhp_temp.kalendarz > 0)
                {
                    Infra.GarmeTor.XKPSlowniki.KPKalenNorRok kpKalenNorRok =
                        Infra.GarmeTor.XKPSlowniki.KPKalenNorRok.DajObiekt(kpkhp_temp.kalendarz, vStazNastData.Year);
                    if (kpKalenNorRok != null) vNormaCzasuPracyDob = kpKalenNorRok.srNorDobPelnyWym;
                }
                // A missing or zero calendar norm falls back to 8 hours, and any norm above 8 is
                // capped at 8. For example, 7.5 stays 7.5 and 10 becomes 8.
                if (vNormaCzasuPracyDob <= 0) vNormaCzasuPracyDob = 8;
                vNormaCzasuPracyDob = Math.Min(8, vNormaCzasuPracyDob);

                // This working-time-scaled amount is kept as the limit when the status or
                // leave-type conditions below are not met; in that case hours stay 0 and the limit
                // is not proportional.
                limUrop = vUrlopWymiarEtat;

                // Leave types whose type is "W" also get an hour limit, equal to the daily norm
                // times the day limit.
                czyWYMABS = GarmeTor.XSlSkPl.DajObiekt(vKodAbsencji).typSkPl == "W";
                //Przenoszenie
                decimal limPrzeniesionyLacznieB = 0;
                KPLimityAbsPrac[] kPLimityAbsPrac = KPLimityAbsPrac.DajLimityAbsencjiRokDlaUmowySkaldnika(kpKUPiC.nrEwid, vStazNastData.Year,
                                    vRodzajUmowyPodstDodat == 'P' ? Infra.GarmeTor.XKP.StrukturyDanychKP.TypUmowyOPraceEnum.Podstawowa : Infra.GarmeTor.XKP.StrukturyDanychKP.TypUmowyOPraceEnum.Dodatkowa,
                                    vKodAbsencji);
                for (int i = 0; i < kPLimityAbsPrac.Length; i++)
                {
                    // Sums the days already granted this year by other actions (excluding BO, WE
                    // and the current action), so that the new limit does not push the yearly
                    // total above the seniority entitlement.
                    if (kPLimityAbsPrac[i].akcja3 != "BO" && kPLimityAbsPrac[i].akcja3 != "WE" && kPLimityAbsPrac[i].akcja3 != vAkcjaPoprzednia)
                    {
                        limPrzeniesionyLacznieB += kPLimityAbsPrac[i].limitDni;
                    }
                }


                // Only statuses "P" and "T" with a "W" type leave code get an adjusted limit.
                if ((kpKUPiC.statusZatrudn == "P" || kpKUPiC.statusZatrudn == "T") & czyWYMABS == true)
                {
                    // Tylko dla aktywnych

                    vOstatniaZmianaWlasciwosciUmowy = new DateTime(1, 1, 1);
                    parWymEtatuZach.DecimalEtat = 0;
                    parWymNabytyStaz = 0;

                    // Finds the latest earlier limit record of a real change action dated before
                    // the current date, and keeps its working-time fraction and seniority amounts
                    // as the previous state.
                    for (int i = 0; i < kPLimityAbsPrac.Length; i++)
                    {
                        if (kPLimityAbsPrac[i].akcja3 != "BO" && kPLimityAbsPrac[i].akcja3 != "WE" && kPLimityAbsPrac[i].akcja3 != "")
                            if (vOstatniaZmianaWlasciwosciUmowy < kPLimityAbsPrac[i].dataUprawn && kPLimityAbsPrac[i].dataUprawn < vStazNastData)
                            {
                                vOstatniaZmianaWlasciwosciUmowy = kPLimityAbsPrac[i].dataUprawn;
                                parWymEtatuZach = parWymEtatuZach.FromString00L00M(kPLimityAbsPrac[i].wymEtatu);
                                parWymNabytyStazEtat = kPLimityAbsPrac[i].wymNabytyStazEtat;
                                parWymNabytyStaz = kPLimityAbsPrac[i].wymNabytyStaz;
                            }
                    }

                    // Counts whole months left in the period. From 1 January to 31 December this
                    // gives 12 − 1 = 11, then +1 because the start day is the 1st, so 12. From 15
                    // April it gives 12 − 4 = 8.
                    ileMcyPozostWRoku = vKoniecDaty.Month - vStazNastData.Month;
                    if (vAkcjaPoprzednia == "UU" || vAkcjaPoprzednia == "UA" || vAkcjaPoprzednia == "ST")
                    {
                        // For these actions a period starting on the 1st counts its starting
                        // month, and a period ending on the 1st drops its last month; "UZ" gets no
                        // such adjustment.
                        ileMcyPozostWRoku = ileMcyPozostWRoku + (vStazNastData.Day == 1 ? 1 : 0) - (vKoniecDaty.Day == 1 ? 1 : 0);
                    }
                    vzaokr = 0;
                    if (vAkcjaPoprzednia == "UU" || vAkcjaPoprzednia == "UA")
                    {
                        // Proportional entitlement for the remaining months, rounded half away
                        // from zero; also stored as wymPrzysPropDni.
                        vzaokr = KP_URLOP_PROP_Wer2(vUrlopWymiarEtat, ileMcyPozostWRoku, true, false);

                        // For "UA" only the increase in working-time fraction is granted for the
                        // rest of the year. For example, going from 0.5 to 1.0 with 26 days and 6
                        // months gives 0.5 × 26 × 6 / 12 = 6.5.
                        if (vAkcjaPoprzednia != "UU")
                            limUrop = (vUrlopWymiarEtatStr.DecimalEtat - parWymEtatuZach.DecimalEtat) * vUrlopWymiarStaz * ileMcyPozostWRoku / 12;
                        else
                            limUrop = 0;

                        // A new contract ("UU") gets the proportional amount only when an earlier
                        // change was recorded in the same year; otherwise its limit stays 0.
                        if (vOstatniaZmianaWlasciwosciUmowy != new DateTime(1, 1, 1) && vOstatniaZmianaWlasciwosciUmowy.Year == vStazNastData.Year && vAkcjaPoprzednia == "UU")
                            limUrop = limUrop + vzaokr;

                        // "UA" rounds up, so the 6.5 in the example above becomes 7. Other actions
                        // round half away from zero.
                        if (vAkcjaPoprzednia == "UA")
                            limUrop = Math.Ceiling(limUrop);
                        else
                            limUrop = Math.Round(limUrop, MidpointRounding.AwayFromZero);

                        // Caps the limit so that, added to days already granted by other actions,
                        // it does not exceed the seniority entitlement.
                        limUrop = Math.Min(vUrlopWymiarStaz - limPrzeniesionyLacznieB, limUrop);

                        vCzyProporcja = true;
                        limGodz = 0;

                        // Always true inside this block; it keeps hours in step with the final day
                        // limit.
                        if (czyWYMABS == true)
                            limGodz = vNormaCzasuPracyDob * limUrop;

                    }

                    if (vAkcjaPoprzednia == "ST")
                    {
                        // A contract starting on this date, or a calculation from 1 January, gets
                        // the proportional amount rounded up. For example, 26 days from 15 April
                        // gives 26 × 8 / 12 = 17.33, which becomes 18.
                        if (vStazNastData.Date == kpKUPiC.dataUmowyOd.Date || vStazNastData.DayOfYear == 1)
                        {
                            vzaokr = KP_URLOP_PROP_Wer2(vUrlopWymiarEtat, ileMcyPozostWRoku, true, true);
                            limUrop = vzaokr;
                            vCzyProporcja = true;
                            limGodz = 0;
                        }
                        else
                        {
                            // A mid-year seniority change grants only the difference from the
                            // previous seniority amount at the current working time. For example,
                            // 26 minus round(20 × 1.0) gives 6.
                            limUrop = vUrlopWymiarEtat - Math.Round(parWymNabytyStaz * vUrlopWymiarEtatStr.DecimalEtat,
                                        0,
                                        MidpointRounding.AwayFromZero);
                            // Clamps the sum of already-granted days plus the new days to the
                            // seniority entitlement, then subtracts the granted days back out.
                            // With 20 granted and 26 due, 6 stays 6.
                            limUrop = Math.Min(vUrlopWymiarStaz, limPrzeniesionyLacznieB + limUrop) - limPrzeniesionyLacznieB;
                            vCzyProporcja = false;
                            limGodz = 0;
                        }

                        if (czyWYMABS == true)
                            limGodz = vNormaCzasuPracyDob * limUrop;
                    }

                    // "UZ" produces a negative limit that takes back the entitlement for the
                    // months after the contract ends.
                    if (vAkcjaPoprzednia == "UZ")
                    {
                        decimal zaokr = Math.Abs(vUrlopWymiarStaz * ileMcyPozostWRoku / 12);
                        // The fraction is dropped unless it is at least 0.98. For example, 26 × 5
                        // / 12 = 10.83 gives 10, stored as −10.
                        if ((zaokr - Math.Truncate(zaokr)) < 0.98M)
                            limUrop = Math.Floor(zaokr);
                        else
                            limUrop = Math.Ceiling(zaokr);
                        limUrop = limUrop * -1;
                        vCzyProporcja = true;

                        limGodz = 0;
                        if (czyWYMABS == true)
                            limGodz = vNormaCzasuPracyDob * limUrop;

                        // Computed only for storage in wymPrzysPropDni; it does not change
                        // limUrop.
                        vzaokr = KP_URLOP_PROP_Wer2(vUrlopWymiarEtat, ileMcyPozostWRoku, true, false);
                    }

                }
                // The record key includes the date and the action, so each seniority date and
                // action gets its own record within the year.
                KPLimityAbsPrac kpLimityAbsPrac_01 = KPLimityAbsPrac.DajObiekt(kpKUPiC.nrEwid, pData.Year, kpKUPiC.typUmowy, vRodzajUmowyPodstDodat,
                        vKodAbsencji, vStazNastData, vAkcjaPoprzednia);

                // A missing record is first inserted with zero limits, so the update below always
                // works on an existing row.
                if (kpLimityAbsPrac_01 == null)
                {
                    kpLimityAbsPrac_01 = new KPLimityAbsPrac();

                    kpLimityAbsPrac_01.akcja3 = vAkcjaPoprzednia;
                    kpLimityAbsPrac_01.czyProporcja = false;
                    kpLimityAbsPrac_01.dataCzas = System.DateTime.Today;
                    kpLimityAbsPrac_01.dataUprawn = vStazNastData;
                    kpLimityAbsPrac_01.ilMcyZatrudn = 0;
                    kpLimityAbsPrac_01.kodSkl = vKodAbsencji;
                    kpLimityAbsPrac_01.limitDni = 0;
                    kpLimityAbsPrac_01.limitGodz = 0;
                    kpLimityAbsPrac_01.limitNaZadanie = 0;
                    kpLimityAbsPrac_01.normaDob = vNormaCzasuPracyDob;
                    kpLimityAbsPrac_01.nrEwid = kpKUPiC.nrEwid;
                    kpLimityAbsPrac_01.nrUmowy = vNrUmowy;
                    kpLimityAbsPrac_01.oper = this.upr.Login;
                    kpLimityAbsPrac_01.opis = vAkcjaPoprzednia == "ST" ? "Staż-tabela nr " + vNrTemplate.ToString() :
                        vAkcjaPoprzednia == "UU" ? "Nowa umowa" :
                        vAkcjaPoprzednia == "UA" ? "Aneks-zmiana etatu" :
                        vAkcjaPoprzednia == "UZ" ? "Zakończenie umowy" : "";
                    kpLimityAbsPrac_01.podstDodat = vRodzajUmowyPodstDodat;
                    kpLimityAbsPrac_01.rok = vStazNastData.Year;
                    kpLimityAbsPrac_01.typUmowy = '1';
                    kpLimityAbsPrac_01.wymEtatu = "";
                    kpLimityAbsPrac_01.wymNabytyStaz = 0;
                    kpLimityAbsPrac_01.wymNabytyStazEtat = 0;
                    kpLimityAbsPrac_01.wymPrzysPropDni = 0;
                    kpLimityAbsPrac_01.zapisOperatora = false;

                    // The sequence number is taken for this employee, year, contract kind, code
                    // and date just before insertion.
                    kpLimityAbsPrac_01.lpZapisu = KPLimityAbsPrac.DajNastepnyLpZapisu(kpKUPiC.nrEwid, vStazNastData.Year,
                        vRodzajUmowyPodstDodat.ToString(), vKodAbsencji, vStazNastData);
                    kpLimityAbsPrac_01.Dopisz();
                }

                // Records saved by an operator are kept unless recalculation is forced; this class
                // always passes false.
                if (wymuszoneObliczenie || kpLimityAbsPrac_01.zapisOperatora == false)
                {
                    kpLimityAbsPrac_01.wymEtatu = vUrlopWymiarEtatStr.ToString();
                    kpLimityAbsPrac_01.wymNabytyStaz = vUrlopWymiarStaz;
                    kpLimityAbsPrac_01.wymNabytyStazEtat = vUrlopWymiarEtat;
                    // Four on-demand days are set only for a 1 January record created by "ST" or
                    // "UU".
                    kpLimityAbsPrac_01.limitNaZadanie = vStazNastData.Month == 1 && vStazNastData.Day == 1 && (vAkcjaPoprzednia == "ST" || vAkcjaPoprzednia == "UU") ? 4 : 0;
                    // The month count and the proportional days are stored only for proportional
                    // limits; otherwise both are stored as 0.
                    kpLimityAbsPrac_01.ilMcyZatrudn = vCzyProporcja == false ? 0 : ileMcyPozostWRoku;
                    kpLimityAbsPrac_01.czyProporcja = vCzyProporcja;
                    kpLimityAbsPrac_01.wymPrzysPropDni = vCzyProporcja == false ? 0 : vzaokr;
                    kpLimityAbsPrac_01.limitDni = limUrop;
                    kpLimityAbsPrac_01.limitGodz = (decimal)limGodz;
                    kpLimityAbsPrac_01.Modyfikuj();
                    // The line has four ';'-separated fields, padded to 9 characters like the
                    // print columns; "ST" limits show two decimals.
                    linieReturn.Add(vStazNastData.ToString("dd'/'MM'/'yyyy") + ";" +
                        ((vRodzajUmowyPodstDodat == 'P' ? "Podst " : "Dodat ") + vNrUmowy.Trim()).PadRight(9) + ";" +
                        vAkcjaPoprzednia.PadRight(9) + ";" + (string)limUrop.ToString(vAkcjaPoprzednia == "ST" ? "F2" : "").PadLeft(9));
                }

                // Moves to the next seniority date; every later pass is treated as a seniority
                // change ("ST").
                vStazNastData = vStazPrevData;
                vAkcjaPoprzednia = "ST";
            }

            return linieReturn.ToArray();
        }

        /// <summary>
        /// Returns the entitlement pro-rated by months, parWymiarEtatDni × parIleMcy / 12,
        /// optionally rounded. For example, 20 × 5 / 12 = 8.33 gives 8 when rounded to nearest and
        /// 9 when rounded up.
        /// </summary>
        public decimal KP_URLOP_PROP_Wer2(decimal parWymiarEtatDni, decimal parIleMcy, bool parZaokraglic, bool parZaokrWGore = false)
        {
            // jest 0,5 dnia zaokrąglone w górę
            decimal vUrlop = parWymiarEtatDni * parIleMcy / 12;
            if (parZaokraglic == true)
            {
                // Half values go away from zero, so 6.5 becomes 7; rounding up turns any fraction
                // into the next whole day.
                if (parZaokrWGore == false)
                    vUrlop = Math.Round(vUrlop, 0, MidpointRounding.AwayFromZero);
                else
                    vUrlop = Math.Ceiling(vUrlop);
            }
            return vUrlop;
        }


    }
}
