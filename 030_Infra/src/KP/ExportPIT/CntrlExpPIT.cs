/*
 * Builds data for PIT tax forms from stored payroll tax records and turns it into printouts or
 * plain-text export files. KPSlFormPitView picks a form from a per-year form dictionary,
 * installing missing rows, and puts a fresh DSExportPit in the shared ds field.
 * KPPLA_Podatki_Druk_Start then fills ds per person (PIT-11 and PIT-40, table RobPIT02) or per
 * month for the payer (PIT-4R and PIT-8AR, table RobPIT03). Print and export methods read those
 * tables later, so ds must be filled first. Export picks a generator by "symbol_template"; the
 * generator returns a field dictionary that is written as "Pxxx=value" lines.
 */
namespace Infra.KP.ExportPIT
{
    using Infra.Bazy;
    using Infra.Bezpieczenstwo;
    using Infra.Formy;
    using Infra.KP.Dziedzinowa;
    using Infra.KP.Kadry.KPPLA;
    using Infra.KP.Slowniki;
    using Infra.Narzedzia;
    using Infra.Standardy;
    using Infra.Typy;
    using Infra.Utils;
    using Infra.GarmeTor;
    using Infra.GarmeTor.XKP;
    using Infra.GarmeTor.XKP.Dziedzinowa;
    using Infra.GarmeTor.XKPSlowniki;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;
    using global::Wydruki.Prezentacja;

    /// <summary>
    /// Instances come only from DajUchwyt, so each caller gets its own handle with its own ds. Only
    /// the database access in baza is static and shared by every instance.
    /// </summary>
    [InfraExecutable("Infra", "Eksport dokumentów PIT")]
    public class CntrlExpPit
    {
        /// <summary>
        /// Permissions of the current user. Its Login is stamped as the operator on every
        /// dictionary and mapping record written here. CzyUprawniony on it gates the print and
        /// generate rights.
        /// </summary>
        private Uprawnienia upr;
        /// <summary>
        /// Static, so SetBaza changes it for every instance at once.
        /// </summary>
        private static DostepBd baza;

        /// <summary>
        /// Working dataset shared by the dialogs and by the print and export steps. KPSlFormPitView
        /// replaces it with a new instance, which drops all earlier working rows. Until then, or
        /// until the DsExportPIT setter is used, it is null, and KPSlTPrzychPit, PobierzDane and
        /// the Druk methods all need it set.
        /// </summary>
        private DSExportPit ds;

        /// <summary>
        /// Maps each income code to true when its TypKUP is not "B". It is built in
        /// KPEkspPIT_TXT_OSOBY just before the generators run. The older PIT-11 and PIT-40
        /// generators read it to decide whether to write a costs column. It stays null until that
        /// export has run.
        /// </summary>
        internal Dictionary<string, bool> dicSlRodzPrzKUPB = null;

        /// <summary>
        /// Private, so DajUchwyt is the only way to create an instance.
        /// </summary>
        private CntrlExpPit(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Returns a new handle on each call, so two handles never share ds.
        /// </summary>
        public static CntrlExpPit DajUchwyt(Uprawnienia upr)
        {
            return new CntrlExpPit(upr);
        }
        public static void SetBaza(DostepBd baza1)
        {
            CntrlExpPit.baza = baza1;
        }

        #region Instalacja
        /// <summary>
        /// True when the form dictionary already holds at least one form for the year. Callers use
        /// it to decide whether KPInstal_SLFORMPIT must run.
        /// </summary>
        public bool KPInstal_SprawdzFORMPIT(int pRok)
        {
            return XSlFormularzePodatkowe.CzyIstniejeRok(pRok);
        }

        /// <summary>
        /// Seeds the form dictionary for one year from a fixed list of symbol, template number,
        /// starting month and handler program. Each entry goes through KPInstal_SlFormPit_Dopisz,
        /// which inserts or updates the row and copies the income-field mappings. Years 2011, 2017
        /// and any year not listed add nothing. A template number of 0, used from 2015 on for
        /// PIT-12 and PIT-2, means "take the highest template already stored for the symbol", in
        /// this year or the year before.
        /// </summary>
        public void KPInstal_SLFORMPIT(int pRok)
        {
            switch (pRok)
            {
                // No rows are written here, so the dictionary for such a year stays as it is.
                // Callers that test KPInstal_SprawdzFORMPIT afterwards still see it empty.
                case 2011:
                    break;
                case 2012:
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-4R", 3, 1, "ePodatnik");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-11", 19, 1, "ePodatnik");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-40", 17, 1, "ePodatnik");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-8AR", 2, 1, "ePodatnik");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-12", 5, 1, "MagicWRD");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-2", 3, 1, "MagicWRD");
                    break;
                case 2013:
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-4R", 3, 1, "ePodatnik");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-11", 19, 1, "ePodatnik");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-40", 17, 1, "ePodatnik");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-8AR", 2, 1, "ePodatnik");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-12", 5, 1, "MagicWRD");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-2", 3, 1, "MagicWRD");
                    // Second set of rows for 2013 with starting month 10. The year therefore holds
                    // two templates per symbol, one valid from January and one from October.
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-4R", 4, 10, "ePodatnik");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-11", 20, 10, "ePodatnik");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-40", 19, 10, "ePodatnik");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-8AR", 3, 10, "ePodatnik");
                    break;
                case 2014:
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-4R", 5, 1, "ePodatnik");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-11", 21, 12, "ePodatnik");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-40", 20, 12, "ePodatnik");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-8AR", 4, 1, "ePodatnik");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-12", 6, 1, "MagicWRD");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-2", 4, 1, "MagicWRD");
                    break;
                case 2015:
                    // Both the older and the newer template of each symbol are written for 2015,
                    // so either one can be chosen in the form list.
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-4R", 5, 1, "ePodatnik");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-4R", 6, 1, "ePodatnik");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-11", 22, 1, "ePodatnik");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-11", 23, 1, "ePodatnik");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-40", 21, 1, "ePodatnik");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-40", 22, 1, "ePodatnik");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-8AR", 5, 1, "ePodatnik");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-8AR", 6, 1, "ePodatnik");
                    // Template 0 sends Dopisz down the "highest template" branch. It takes the
                    // newest PIT-12 row of 2015, or of 2014 when 2015 has none, and saves it again
                    // under 2015.
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-12", 0, 1, "MagicWRD");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-2", 0, 1, "MagicWRD");
                    break;
                case 2016:
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-4R", 6, 1, "ePodatnik");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-11", 23, 1, "ePodatnik");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-40", 22, 1, "ePodatnik");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-8AR", 6, 1, "ePodatnik");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-12", 0, 1, "MagicWRD");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-2", 0, 1, "MagicWRD");
                    break;
                case 2017:
                    break;
                case 2018:
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-4R", 7, 1, "ePodatnik");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-11", 23, 1, "ePodatnik");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-40", 22, 1, "ePodatnik");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-8AR", 6, 1, "ePodatnik");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-12", 0, 1, "MagicWRD");
                    KPInstal_SlFormPit_Dopisz(pRok, "PIT-2", 0, 1, "MagicWRD");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Inserts or updates one form-dictionary row, then copies income-field mappings onto it. A
        /// positive pNrWzoru addresses that exact template and creates it if absent. Zero or less
        /// reuses the highest template of the year, or failing that of the previous year, re-dated
        /// to pRok. Mappings come from pRok, or from pRok - 1 when pRok has none. Only missing
        /// mappings are inserted, so a repeated run adds nothing new.
        /// </summary>
        private void KPInstal_SlFormPit_Dopisz(int pRok, string pSymbol, int pNrWzoru, int pMcOd, string pProgObslugi)
        {
            // A starting month of 0 or below becomes 1, January.
            int mcOd = pMcOd > 0 ? pMcOd : 1;
            string opis = "";
            // The handler name is trimmed, so a value of only spaces is treated as empty below.
            string sProg = pProgObslugi.Trim();

            // Each symbol has a fixed description. A symbol not in the list is saved with an empty
            // description.
            switch (pSymbol)
            {
                case "PIT-4R":
                    opis = "Deklaracja roczna o pobranych zaliczkach na podatek dochodowy";
                    break;
                case "PIT-8AR":
                    opis = "Deklaracja roczna o zryczałtowanym podatku dochodowym";
                    break;
                case "PIT-11":
                    opis = "Informacja o dochodach i pobranych zaliczkach na podatek dochodowy";
                    break;
                case "PIT-40":
                    opis = "Roczne obliczenie podatku od dochodu uzyskanego przez podatnika";
                    break;
                case "PIT-2":
                    opis = "Oświadczenie dla celu rocznego obliczenia podatku";
                    break;
                case "PIT-12":
                    opis = "Oświadczenie pracownika dla celu obliczania mies. zaliczek na podatek dochodowy";
                    break;
                default:
                    break;
            }

            // An empty handler name falls back by symbol: PIT-12 and PIT-2 get one handler, and
            // every other symbol gets the other.
            if (sProg == "")
            {
                sProg = (pSymbol == "PIT-12" || pSymbol == "PIT-2") ? "MagicWRD" : "ePodatnik";
            }

            bool czyNowaInstancja = false;
            XSlFormularzePodatkowe fpit;
            // An exact template was requested: load it, or start a new object when it isn't stored
            // yet.
            if (pNrWzoru > 0)
            {
                fpit = XSlFormularzePodatkowe.DajObiekt(pSymbol, pRok, pNrWzoru);
                if (fpit == null)
                {
                    czyNowaInstancja = true;
                    fpit = new XSlFormularzePodatkowe();
                }

                // Set even on a loaded row, where it already matches, so that a new object also
                // gets its template number.
                fpit.numerWzoru = pNrWzoru;

            }
            else
            {
                // No template was given, so the newest template of the symbol in pRok wins. If
                // pRok has none, the newest one of pRok - 1 is loaded and re-dated below. In that
                // case pNrWzoru stays 0 or less, so later every mapping of the symbol is copied,
                // not just one template's.
                fpit = XSlFormularzePodatkowe.DajObiektMaxNrWzoruWRoku(pSymbol, pRok);
                if (fpit == null)
                {
                    fpit = XSlFormularzePodatkowe.DajObiektMaxNrWzoruWRoku(pSymbol, pRok - 1);
                }
                else
                {
                    // The row was found in pRok itself, so the mapping filter below uses its
                    // template number. Example: PIT-40 in 2016 with templates 21 and 22 stored
                    // gives pNrWzoru 22.
                    pNrWzoru = fpit.numerWzoru.Value;
                }

                // Neither year has the symbol, so there is nothing to copy from. The method ends
                // without writing anything.
                if (fpit == null)
                {
                    return;
                }
            }

            // These assignments overwrite the loaded values. This is how a row taken from the
            // previous year becomes a row for pRok.
            fpit.rok = pRok;
            fpit.symbDeklaracji = pSymbol;
            fpit.mcOd = mcOd;
            fpit.opis = opis;
            // The handler is stored only for years after 2010; earlier years keep whatever the row
            // already had.
            if (pRok > 2010)
            {
                fpit.programObslugi = sProg;
            }

            fpit.oper = this.upr.Login;
            // Only the date part is stored here, while the mapping records below keep the full
            // time.
            fpit.dataCzas = DateTime.Now.Date;
            // Rechecked with the final year and template, because a row loaded from pRok - 1
            // exists in the database only under its old year. For pRok it must be inserted, not
            // modified.
            if (!XSlFormularzePodatkowe.CzyIstnieje(fpit.symbDeklaracji, fpit.rok, fpit.numerWzoru))
                czyNowaInstancja = true;

            // New rows are inserted; existing ones are updated in place.
            if (czyNowaInstancja)
            {
                try
                {
                    // An insert failure here is swallowed. The method then returns without
                    // copying mappings.
                    fpit.Dopisz();
                }
                catch
                {
                    return;
                }
            }
            else
            {
                fpit.Modyfikuj();
            }

            // Takes the symbol's mappings for pRok, any template. When pRok has none, those of
            // pRok - 1 serve as the source.
            KPTPrzychPIT[] kptps = KPTPrzychPIT.DajObiektyRokSymbol(pRok, pSymbol);
            if (kptps == null)
            {
                kptps = KPTPrzychPIT.DajObiektyRokSymbol(pRok - 1, pSymbol);
            }

            if (kptps != null)
            {
                foreach (KPTPrzychPIT kptp in kptps)
                {
                    // With a positive template, only mappings of that template are copied. With 0
                    // or less, every mapping of the symbol is copied.
                    if (pNrWzoru <= 0 || kptp.numerWzoru.Value == pNrWzoru)
                    {
                        // Each mapping is retargeted to pRok and stamped with time and operator.
                        // It keeps its own template number and field number.
                        kptp.rok = pRok;
                        kptp.dataCzas = DateTime.Now;
                        kptp.oper = this.upr.Login;
                        // A mapping is inserted only when the same year, code, symbol and template
                        // aren't already stored. Existing mappings for pRok are left untouched,
                        // not updated.
                        if (!KPTPrzychPIT.CzyIstnieje(kptp.rok, kptp.kodPrzych, kptp.symbPit, kptp.numerWzoru.Value))
                            kptp.Dopisz();
                    }
                }
            }
        }

        #endregion
        #region slowniki 
        /// <summary>
        /// Wywołuje okno słownika przypisania nowych typów pojedynczych do podatku przychodów
        /// </summary>
        /// <param name="pXsl"></param>
        /// <param name="oknoRodzica"></param>
        internal void KPSlTPrzychPit(XSlFormularzePodatkowe pXsl, IWin32Window oknoRodzica)
        {
            // Shows the editor that assigns a form field number to every income kind for one form.
            // pXsl must have a year and a template number. The grid is filled from the stored
            // mappings. After OK, every row is written back: a number of 0 deletes the mapping,
            // another number updates it, and a missing mapping is created only for a number above
            // 0. ds must already exist; PobierzDane then refreshes the form list.
            using (FrmTPrzychPitView frm = new FrmTPrzychPitView(upr, this))
            {
                frm.Xslformularze = pXsl;

                // Cleared first, so reopening the editor doesn't add a second copy of every income
                // kind.
                ds.RobRodzPrzych.Clear();
                KPSlRodzPrzy.DajWszystkoDoRob(ds, ds.RobRodzPrzych.TableName);
                KPTPrzychPIT przychpit = null;
                foreach (DSExportPit.RobRodzPrzychRow rw in ds.RobRodzPrzych)
                {
                    przychpit = KPTPrzychPIT.DajObiekt(pXsl.rok.Value, rw.KodPrzych, pXsl.symbDeklaracji, pXsl.numerWzoru.Value);
                    // Kinds with no mapping, or with a mapping that has no field number, keep the
                    // column's default value.
                    if (przychpit != null && przychpit.nrPolaPrzych.HasValue)
                        rw.NrPolaPrzych = (short)przychpit.nrPolaPrzych.Value;
                }
                // Marks the loaded values as unchanged, so the grid starts with no pending edits.
                ds.RobRodzPrzych.AcceptChanges();

                if (frm.PokazDefinicje(oknoRodzica) == DialogResult.OK)
                {
                    // After OK every row is written back, not only the edited ones. Each existing
                    // mapping therefore gets an update call even when its number didn't change.
                    foreach (DSExportPit.RobRodzPrzychRow rw in ds.RobRodzPrzych)
                    {
                        przychpit = KPTPrzychPIT.DajObiekt(pXsl.rok.Value, rw.KodPrzych, pXsl.symbDeklaracji, pXsl.numerWzoru.Value);
                        if (przychpit != null)
                        {
                            przychpit.nrPolaPrzych = rw.NrPolaPrzych;
                            // Field number 0 means the income kind is not on this form, so the
                            // stored mapping is removed.
                            if (przychpit.nrPolaPrzych == 0)
                                przychpit.Usun();
                            else
                                przychpit.Modyfikuj();
                        }
                        else if (rw.NrPolaPrzych > 0)
                        {
                            przychpit = new KPTPrzychPIT();
                            przychpit.rok = pXsl.rok.Value;
                            przychpit.kodPrzych = rw.KodPrzych;
                            przychpit.symbPit = pXsl.symbDeklaracji;
                            przychpit.numerWzoru = pXsl.numerWzoru.Value;
                            przychpit.nrPolaPrzych = rw.NrPolaPrzych;
                            przychpit.oper = this.upr.Login;
                            przychpit.dataCzas = DateTime.Now;
                            przychpit.Dopisz();
                        }
                    }
                    // Reloads the form list so that its "defined" flag reflects the mappings just
                    // saved or removed.
                    PobierzDane(pXsl.rok.Value);
                }
            }
        }

        /// <summary>
        /// Wywołuje okno słownika formularzy
        /// </summary>
        [InfraExecutable("Infra", "PIT- Wykaz formularzy")]
        [InfraPerm("KP", "PLA", "USPIT")]
        public void KPSlFormView()
        {
            // Opens the form dictionary with no handler filter and no owner window, and ignores
            // the selection.
            this.KPSlFormPitView("", null);
        }

        /// <summary>
        /// Wywołuje okno słownika formularzy w przypadku deklaracji, zwraca wybraną deklarację
        /// </summary>
        /// <param name="pProgObslugi"></param>
        /// <returns></returns>
        public XSlFormularzePodatkowe KPSlFormPitView(string pProgObslugi, IWin32Window oknoRodzica)
        {
            // Every call starts a new working dataset, so tables prepared by an earlier print or
            // export are gone afterwards.
            ds = new DSExportPit();

            XSlFormularzePodatkowe xslformpod = null;

            // The year comes from the start date of the company's current period, not from a user
            // choice.
            int rok = CntrlXOkresy.okresFirmy.dataOd.Year;
            // && binds tighter than ||. Install therefore runs when the year is 2012 or later and
            // neither it nor the year before has forms, or whenever no mapping exists in any year.
            // Example: year 2018 with 2017 forms present and mappings stored gives no install; an
            // empty mapping table triggers an install attempt whatever the year.
            if ((rok >= 2012) && !this.KPInstal_SprawdzFORMPIT(rok) && !this.KPInstal_SprawdzFORMPIT(rok - 1)
                    || KPTPrzychPIT.DajMaxRok() == 0)
            {
                this.KPInstal_SLFORMPIT(rok);
            }

            using (FrmSlPitView frm = new FrmSlPitView(upr, this))
            {
                frm.Rok = rok;
                // The window receives the last year that has mappings as RokMax.
                frm.RokMax = KPTPrzychPIT.DajMaxRok();
                // The handler string filters the forms shown. KPSlFormView passes an empty string.
                frm.ProgramObslugi = pProgObslugi;

                // A form is returned only when the user closes with OK; otherwise the result is
                // null.
                if (frm.PokazFormularze(oknoRodzica) == DialogResult.OK)
                {
                    xslformpod = frm.Xslformularze;
                }

                return xslformpod;
            }
        }

        /// <summary>
        /// Sprawdza ostatni zdefiniowany przypisany rok, 
        /// używane do jako domyślny rok do okna słowników
        /// </summary>
        /// <returns></returns>
        internal int MaxRok()
        {
            // Returns the highest year with income-field mappings, used as the default year of the
            // dictionary windows. 0 means no mappings are stored.
            return KPTPrzychPIT.DajMaxRok();
        }

        /// <summary>
        /// Refreshes the form rows of ds for one year. Before reading, it reinstalls 2015 or 2014
        /// when their newest PIT-40 template is missing or below 22 or 20, and installs 2018 when
        /// that year has no forms. Example: 2015 holding PIT-40 up to template 21 gives 21 &lt; 22,
        /// so KPInstal_SLFORMPIT(2015) upserts every 2015 row, including template 22.
        /// </summary>
        internal void PobierzDane(int vRok)
        {
            // ręczne zdefiniowanie, bo 2015 i 2014 w powyższym kodzie 
            // trzymają nieaktualne opisy formularzy PIT-40
            if (vRok == 2015)
            {
                XSlFormularzePodatkowe xsl = XSlFormularzePodatkowe.DajObiektMaxNrWzoruWRoku("PIT-40", vRok);
                if (xsl == null || xsl.numerWzoru.Value < 22)
                {
                    this.KPInstal_SLFORMPIT(vRok);
                }
            }

            if (vRok == 2014)
            {
                XSlFormularzePodatkowe xsl = XSlFormularzePodatkowe.DajObiektMaxNrWzoruWRoku("PIT-40", vRok);
                if (xsl == null || xsl.numerWzoru.Value < 20)
                {
                    this.KPInstal_SLFORMPIT(vRok);
                }
            }
            
            // 2018 is installed only when it is empty; its rows are never upgraded the way 2014
            // and 2015 are.
            if (vRok == 2018 && !this.KPInstal_SprawdzFORMPIT(vRok))
            {
                this.KPInstal_SLFORMPIT(vRok);
            }

            // Cleared before the fill so that switching years doesn't mix rows of two years.
            ds.XSlFormularzePodatkowe.Clear();
            XSlFormularzePodatkowe.DajFormularzePITDlaRoku(ds, vRok);
            foreach (DSExportPit.XSlFormularzePodatkoweRow rw in ds.XSlFormularzePodatkowe)
            {
                // Zdefiniowany is true when at least one mapping exists for the row's year, symbol
                // and template.
                rw.Zdefiniowany = KPTPrzychPIT.CzyIstniejeRokSymbolNumerw(vRok, rw.SymbDeklaracji, rw.NumerWzoru);
                // Accepted per row so that setting the flag isn't treated as a user edit.
                rw.AcceptChanges();
            }
        }

        /// <summary>
        /// Definiuje definiuje formularz PIT(na podstawie sposytego oprogramowania i formularza PIT z poprzeniego roku) dla roku vRokBiezacy
        /// </summary>
        /// <param name="vRokBiezacy"></param>
        internal void KopiujZPoprzedniegoRoku(int vRokBiezacy)
        {
            // For each form row the previous-year query returns, Dopisz runs with template 0,
            // month 1 and that row's handler. Template 0 makes Dopisz reuse the newest template
            // already in vRokBiezacy, or otherwise re-date the previous year's row. It then copies
            // the mappings the new year lacks: all of the symbol's mappings, or only the reused
            // template's when the year already had one.
            foreach (DataRow dr in XSlFormularzePodatkowe.DajFormularzePITDlaRokuMaxNrWzoru(vRokBiezacy - 1).Rows)
            {
                XSlFormularzePodatkowe fzyrok = XSlFormularzePodatkowe.DataRow2XSlFormularzePodatkowe(dr);
                this.KPInstal_SlFormPit_Dopisz(vRokBiezacy, fzyrok.symbDeklaracji, 0, 1, fzyrok.programObslugi);
            }
        }
        #endregion
        #region Generowanie plików PIT02

        /// <summary>
        /// Prezentuje okno z wygenerowanymi przez program danymi dotyczącymi podatków PIT.
        /// Udostępnia wydruk ww danych oraz funkcję generowania 
        /// plików w standardzie wymaganym przez Urząd Skarbowy
        /// </summary>
        [InfraExecutable("Infra", "PIT- Wydruk formularzy")]
        [InfraPerm("KP", "PLA", "USPIT")]
        public void KPPLA_Podatki_Druk_Start()
        {
            // Needs the DRUK right. Without it the user is told, and nothing is prepared.
            if (!upr.CzyUprawniony("KP", "PLA", "USPIT", "DRUK"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            // Without GENERUJ the user can only print. Data are prepared without per-field rows,
            // and the printout opens straight away instead of the review window.
            bool tylkoWydruk = !upr.CzyUprawniony("KP", "PLA", "USPIT", "GENERUJ");

            // Lets the user pick a form, listing only forms for the given handler string.
            // KPSlFormPitView also resets ds here.
            XSlFormularzePodatkowe xslformpodat = this.KPSlFormPitView("ePodatnik", null);

            if (xslformpodat == null)
                return;

            // 2 marks the per-person forms and 3 the payer forms. An unlisted symbol leaves 0;
            // because the tests below check only for 2, it is handled like 3.
            int funkcja = 0;
            switch (xslformpodat.symbDeklaracji)
            {
                case "PIT-4R":
                    funkcja = 3;
                    break;
                case "PIT-8AR":
                    funkcja = 3;
                    break;
                case "PIT-11":
                    funkcja = 2;
                    break;
                case "PIT-40":
                    funkcja = 2;
                    break;
            }

            // Data preparation runs inside a cancellable progress dialog. The reporter is passed
            // in so the preparation can report counts and, for PIT-11 and PIT-40, stop on cancel.
            RaportPostepuDialog raportpostepu = new RaportPostepuDialog();
            raportpostepu.Text = "Przygotowanie danych dotyczących podatków";
            raportpostepu.InformacjaPoczatkowa = "Przygotowanie danych, proszę czekać...";
            raportpostepu.MoznaAnulowac = true;
            // The delegate's work is filling this.ds; it returns null.
            raportpostepu.Logika = (IRaportPostepu reporter) =>
            {
                if (funkcja == 2)
                    KPPLA_Podatki_Druk_02_Start(xslformpodat, tylkoWydruk, null, reporter, "");
                else
                    KPPLA_Podatki_Druk_03_Start(xslformpodat, tylkoWydruk, null, reporter);

                return null;
            };

            DialogResult wynik = raportpostepu.ShowDialog();

            // Abort means the preparation threw; the dialog keeps the exception in Blad.
            if (wynik == DialogResult.Abort)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd w trakcie przygotowywania danych: " + raportpostepu.Blad.Message, raportpostepu.Blad);
                return;
            }

            // Cancel leaves ds partly filled, and the method stops without showing it.
            if (wynik == DialogResult.Cancel)
            {
                MessageBox.Show("Akcja zostła anulowana.", "Anulowano", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Results are shown only after a run that neither failed nor was cancelled.
            if (funkcja == 2)
            {
                if (!tylkoWydruk)
                {
                    // Selects per-person summary rows (level "0", a real NrEwid, field 0) that
                    // received no month-13 "RR" settlement. On a PIT-40 form, any such person sets
                    // BrakRR on the window before it is shown.
                    var rekordyOddania = from rw_ in ds.RobPIT02
                                         where rw_.PoziomSumowania == "0" && rw_.NrEwid > 0 && rw_.NrPolaPrzych == 0 && rw_.CzyBylRR == false
                                         select rw_;
                    // Materialized once so that Length can be tested.
                    var bezOddan = rekordyOddania.ToArray();

                    // With full rights, the review window shows the prepared rows and offers print
                    // and export from there.
                    FrmRobPIT02 frm = new FrmRobPIT02(upr, this, xslformpodat);
                    if (xslformpodat.symbDeklaracji.Contains("40") && bezOddan.Length != 0)
                        frm.BrakRR = true;

                    frm.Text = "Zestawienie osób do formularza " + xslformpodat.symbDeklaracji + " zgodnie z oświadczeniem na rok " +
                        xslformpodat.rok.Value.ToString() + " (KP-US-PIT-02)";
                    frm.PokazOkno(null);
                }
                else
                    this.KPPLA_Podatki_Druk_02(xslformpodat, 0, null, null);
            }
            else
            {
                if (!tylkoWydruk)
                {
                    // Payer forms show the monthly summary window over the same ds.
                    FrmRobPIT03 frm = new FrmRobPIT03(upr, this, xslformpodat);
                    frm.Text = "Zestawienie podatków do formularza " + xslformpodat.symbDeklaracji + " na rok " +
                        xslformpodat.rok.Value.ToString() + " (KP-US-PIT-03)";
                    frm.PokazOkno(null);
                }
                else
                    this.KPPLA_Podatki_Druk_03(xslformpodat, 0, null);
            }
        }

        /// <summary>
        /// Generuje zestawienie PIT-02 (dane poszczególnych podatników)
        /// </summary>
        /// <param name="xslformpodat"></param>
        /// <param name="pTylkoWydruk"></param>
        /// <param name="oknoRodzica"></param>
        /// <param name="raport"></param>
        /// <param name="vKodPodatkuZasZus"></param>
        private void KPPLA_Podatki_Druk_02_Start(XSlFormularzePodatkowe xslformpodat, bool pTylkoWydruk, IWin32Window oknoRodzica,
            IRaportPostepu raport, string vKodPodatkuZasZus = "")
        {
            // Fills RobPIT02 from the year's tax records for a per-person form. Each person gets
            // one summary row keyed (NrEwid, 0) holding totals, status, income date range and
            // exemption. Unless pTylkoWydruk is set, each person also gets one detail row per form
            // field, keyed (NrEwid, field), with income, costs, tax, contributions and the
            // under-26 split. Three total rows are appended at the end. Records whose income code
            // has no mapping are ignored, except those with the "RR" code.
            int vRok = xslformpodat.rok.Value;

            // Year-specific corrections of the stored tax records run before they are read; other
            // years skip them.
            if (vRok == 2019)
            {
                KPPodatkiOblicz.KPPodatki_Korekta_Koszty_Ulga_PIT0_2019();
            }
            if (vRok == 2020)
            {
                KPPodatkiOblicz.KPPodatki_Korekta_Koszty_PIT0_2020();
            }
            // Both tables are cleared so that a repeated run starts from scratch.
            ds.KPPodatki.Clear();
            ds.RobPIT02.Clear();
            // Only mappings that have a field number count. With none, the method returns before
            // progress starts and both tables stay empty.
            KPTPrzychPIT[] kpts = KPTPrzychPIT.DajObiektyRokSymbolWersjaWypelnionyPrzychod(xslformpodat.rok.Value, xslformpodat.symbDeklaracji, xslformpodat.numerWzoru.Value);
            if (kpts == null)
                return;

            // PIT-11 has its own loader; every other symbol uses the PIT-40 loader.
            if (xslformpodat.symbDeklaracji == "PIT-11")
                KPPodatki.DajWszystkoPIT11(ds, vRok);
            else
                KPPodatki.DajWszystkoPIT40(ds, vRok);

            // One entry per income code. A code mapped twice for the same form would make
            // ToDictionary throw.
            Dictionary<string, KPTPrzychPIT> dicPrzychodyPITy = kpts.ToDictionary(kp => kp.kodPrzych, kp => kp);

            raport.RaportWiadomosc("Przygotowanie danych, proszę czekać......");
            // One progress step per tax record.
            raport.RaportPoczatekPracy(ds.KPPodatki.Count);

            foreach (DSExportPit.KPPodatkiRow kpod in ds.KPPodatki)
            {
                raport.RaportPostep(1);
                // On cancel, the flag tells the dialog the stop was handled. The tables keep the
                // rows built so far.
                if (raport.CzyAnulowano())
                {
                    raport.AnulowaniePrzetworzone = true;
                    return;
                }
                KPTPrzychPIT kptp = null;
                dicPrzychodyPITy.TryGetValue(kpod.KodPrzych, out kptp);
                // Unmapped "RR" records are still processed, because they feed the settlement and
                // the allowance on the summary row.
                if (kptp != null || kpod.KodPrzych == "RR")
                {
                    DSExportPit.RobPIT02Row rw;
                    // Every record of the person, whatever its field, adds to the same summary row
                    // with field 0.
                    rw = this.ds.RobPIT02.FindByNrEwidNrPolaPrzych(kpod.NrEwid, 0);
                    // Person master data is loaded for every record, because the under-26 test
                    // below needs the birth date.
                    XKOP kop = XKOP.DajObiekt("XKP", kpod.NrEwid);
                    if (rw == null)
                    {
                        // This is the person's first record, so the summary row is created with
                        // cleared flags and the name data.
                        rw = this.ds.RobPIT02.NewRobPIT02Row();
                        rw.CzyBylRR = false;
                        rw.NrEwid = kpod.NrEwid;
                        rw.NrPolaPrzych = 0;
                        this.ds.RobPIT02.AddRobPIT02Row(rw);

                        // "P" in the record's RejestrLp gives status "P"; anything else gives "O".
                        rw.Status = kpod.RejestrLp == "P" ? "P" : "O";
                        rw.Nazwisko = kop.nazwisko;
                        rw.Imie1 = kop.imie1;
                        rw.Imie2 = kop.imie2;
                        // The income range starts as the single date of the first record, and
                        // later records widen it.
                        rw.DataPrzychoduOd = kpod.DataPrzychodu;
                        rw.DataPrzychoduDo = kpod.DataPrzychodu;
                        // A generation date stored in the person's yearly statement is copied
                        // over, which later leaves the row unchecked.
                        KPPodatkiOswiadczRok oswiadczenie = KPPodatkiOswiadczRok.DajObiekt(kpod.NrEwid, vRok);
                        if (oswiadczenie != null)
                        {
                            if (oswiadczenie.dataGenerowPit.HasValue)
                                rw.DataGenerow = oswiadczenie.dataGenerowPit.Value;
                        }
                    }
                    else
                    {
                        // Once "P", the status stays "P" whatever later records say. An "O" row
                        // turns into "P" as soon as one record has RejestrLp "P".
                        if (rw.Status != "P")
                            rw.Status = kpod.RejestrLp == "P" ? "P" : "O";

                        // Widens the range so that it covers the earliest and latest income dates
                        // of the person.
                        if (rw.DataPrzychoduOd > kpod.DataPrzychodu)
                        {
                            rw.DataPrzychoduOd = kpod.DataPrzychodu;
                        }

                        if (rw.DataPrzychoduDo < kpod.DataPrzychodu)
                        {
                            rw.DataPrzychoduDo = kpod.DataPrzychodu;
                        }
                    }
                    // Summary flag: the person turns 26 after 1 Jan 2020, the range ends after
                    // that day, and the 26th birthday falls after the range start. Example: born
                    // 10 May 1998 gives a 26th birthday of 10 May 2024; with a range of 31 Jan
                    // 2023 to 31 Dec 2023 the flag is true. Someone born in 1990 turned 26 in
                    // 2016, so the flag is false. It is recomputed on each record as the range
                    // grows.
                    DateTime dataOd2020 = new DateTime(2020, 01, 01);
                    rw.CzyPit0 = kop.dataUrodz.AddYears(26) > dataOd2020 && rw.DataPrzychoduDo > dataOd2020 && kop.dataUrodz.AddYears(26) > rw.DataPrzychoduOd;
                    //kod PIt0
                    bool czyPit0 = kop.dataUrodz.AddYears(26) > dataOd2020 && kpod.DataPrzychodu > dataOd2020 && kop.dataUrodz.AddYears(26) > kpod.DataPrzychodu;
                    if (kptp == null)
                    {
                        // Unmapped "RR" record: only month 13 adds settlement and allowance and
                        // sets CzyBylRR. Other months of this code change nothing.
                        if (kpod.KodPrzych == "RR" && kpod.McObrach == 13)
                        {
                            rw.Rozliczenie += kpod.PodatekRozliczenie;
                            rw.Ulga += kpod.Ulga;
                            rw.CzyBylRR = true;
                        }
                    }
                    else
                    {
                        // Tax is withheld minus waived tax for every mapped code except "RR",
                        // whose records add 0 here. Settlement comes only from mapped "RR" records
                        // in month 13.
                        rw.Przychod += kpod.Przychod;
                        rw.Podatek += kptp.kodPrzych != "RR" ? kpod.PodatekPobrany - kpod.PodatekZaniechany : 0;
                        rw.Rozliczenie += kptp.kodPrzych == "RR" && kpod.McObrach == 13 ? kpod.PodatekRozliczenie : 0;
                        // Rows never generated before (no DataGenerow) start checked for export;
                        // rows already generated start unchecked.
                        rw.Zaznaczony = rw.IsDataGenerowNull();
                        rw.PoziomSumowania = "0";
                        rw.NrEwidStr = rw.NrEwid.ToString();
                        // The leading space sorts every person before the "ZZZ" total rows of the
                        // same status, whatever letter the name starts with, because a space sorts
                        // before any letter.
                        rw.NazwiskoImieSort = " " + rw.NazwiskoImie;
                        // The record's exemption is added only when its own income date passes the
                        // under-26 test.
                        rw.ZwolnieniePit0 += czyPit0 ? kpod.SumaOdliczOdPrzych : 0;
                        // Accepted after each change so that the review window starts with no
                        // pending edits.
                        rw.AcceptChanges();
                        // Detail rows are needed only for export, so print-only runs skip them.
                        if (!pTylkoWydruk)
                        {
                            // The detail row is keyed by person and field. Its income code is set
                            // only when the row is created, so a field fed by several codes keeps
                            // the first code met.
                            DSExportPit.RobPIT02Row rw1 = this.ds.RobPIT02.FindByNrEwidNrPolaPrzych(kpod.NrEwid, (short)kptp.nrPolaPrzych);
                            if (rw1 == null)
                            {
                                rw1 = this.ds.RobPIT02.NewRobPIT02Row();
                                rw1.CzyBylRR = false;
                                rw1.NrEwid = kpod.NrEwid;
                                rw1.NrPolaPrzych = (short)kptp.nrPolaPrzych;
                                rw1.KodPrzych = kptp.kodPrzych;
                                this.ds.RobPIT02.AddRobPIT02Row(rw1);
                            }
                            // The exemption counts only when this record qualifies as under-26.
                            decimal zwolnienie = czyPit0 ? kpod.SumaOdliczOdPrzych : 0;
                            //to dodaje do wierszy danego pracownika
                            decimal zasilkiZUS = 0, podatekZasZUS = 0;
                            // 29, "W. Przychody ze zleceń i od podmiotów zatrudniających na innej podstawie niż stosunek pracy, z których nie pobrano zaliczek: Razem",
                            if (rw1.NrPolaPrzych == 29)
                            {
                                RokMiesiac rokMiesiac = new RokMiesiac(kpod.RokObrach, kpod.McObrach);
                                // The payroll month comes from the record's settlement year and
                                // month, not from its income date.
                                foreach (KodOpis ko in XSlSkPl.DajSkladnikiDlaSySlowKluczaZal("Z", "0000004").ToList())
                                {
                                    // szukaj Świadczenie rehabilitacyjne/wypadkowe/chorobowe
                                    zasilkiZUS += KPWyplatySkladniki.SumujSkladnikZJednejListy_SS_LP(kpod.NrEwid, kpod.RejestrLp[0], rokMiesiac, kpod.NrListy, ko.Kod, 'B');
                                }

                                // Benefit tax is computed only when some benefit was found;
                                // otherwise it stays 0.
                                if (Math.Abs(zasilkiZUS) > 0)
                                    podatekZasZUS = Math.Min(kpod.PodatekPobrany, Math.Round(zasilkiZUS * kpod.StopaPodatku / 100, 0));
                            }

                            // Ordinary record: benefits are taken out of income, and their tax out
                            // of the withheld tax, so both can be reported separately.
                            if (!czyPit0)
                            {
                                rw1.Przychod += kpod.Przychod - zasilkiZUS;
                                // As on the summary row, "RR" records add no tax.
                                rw1.Podatek += kptp.kodPrzych != "RR" ? kpod.PodatekPobrany - podatekZasZUS - kpod.PodatekZaniechany : 0;
                                rw1.Koszty += kpod.KosztyUzyskania;
                                rw1.ZUS += kpod.SkladkiZUS;
                                rw1.NFZ += kpod.SkladkiUZOdlicz;
                            }
                            else
                            {
                                // Under-26 record: income is reduced by the exemption and the
                                // benefits. Contributions move as a whole either to the deductible
                                // part (when the exemption is above 0) or to the plain part (when
                                // there is no exemption). Example: income 5000, exemption 5000 and
                                // ZUS 685 give przychodPit0 0, ZUSPit0DoOdlicz 685 and ZUSPit0 0.
                                decimal przychodPit0;
                                przychodPit0 = kpod.Przychod - zwolnienie - zasilkiZUS;
                                decimal zusPit0DoOdlicz, zusPit0;
                                zusPit0DoOdlicz = zwolnienie > 0 ? kpod.SkladkiZUS : 0;
                                zusPit0 = kpod.SkladkiZUS - zusPit0DoOdlicz;
                                decimal nfzPit0DoOdlicz, nfzPit0;
                                nfzPit0DoOdlicz = zwolnienie > 0 ? kpod.SkladkiUZOdlicz : 0;
                                nfzPit0 = kpod.SkladkiUZOdlicz - nfzPit0DoOdlicz;

                                rw1.PrzychodPit0 += przychodPit0;
                                // In this branch, tax subtracts only the benefit tax from the
                                // withheld amount.
                                rw1.PodatekPit0 += kpod.PodatekPobrany - podatekZasZUS;
                                rw1.ZwolnieniePit0 += zwolnienie;
                                rw1.KosztyPit0 += kpod.KosztyUzyskania;
                                rw1.ZUSPit0 += zusPit0;
                                rw1.ZUSPit0DoOdlicz += zusPit0DoOdlicz;
                                rw1.NFZPit0 += nfzPit0;
                                rw1.NFZPit0DoOdlicz += nfzPit0DoOdlicz;
                            }
                            // Benefits, their tax and the exemption (stored as InneOdliczenia)
                            // accumulate in both branches.
                            rw1.ZasilkiZUS += zasilkiZUS;
                            rw1.PodatekZasZUS += podatekZasZUS;
                            rw1.InneOdliczenia += zwolnienie;

                            rw1.AcceptChanges();
                        }
                    }

                }
            }

            //Podsumowanie 
            var podswOplacone = ds.RobPIT02.NewRobPIT02Row();
            var podswPogrobowe = ds.RobPIT02.NewRobPIT02Row();
            var podsw = ds.RobPIT02.NewRobPIT02Row();
            podswOplacone.NrEwid = 99999990;
            podswOplacone.NrPolaPrzych = 0;
            podswOplacone.CzyBylRR = false;

            podswPogrobowe.NrEwid = 99999991;
            podswPogrobowe.NrPolaPrzych = 0;
            podswPogrobowe.CzyBylRR = false;

            podsw.NrEwid = 99999992;
            podsw.NrPolaPrzych = 0;
            podsw.CzyBylRR = false;
            // Only summary rows have Status set. Detail rows never get one, so they are skipped
            // and nothing is counted twice.
            foreach (var podatnik in ds.RobPIT02)
            {
                if (!podatnik.IsStatusNull())
                {
                    if (podatnik.Status == "O")
                    {
                        podswOplacone.Podatek += podatnik.Podatek;
                        podswOplacone.Rozliczenie += podatnik.Rozliczenie;
                        podswOplacone.ZwolnieniePit0 += podatnik.ZwolnieniePit0;
                    }
                    else
                    {
                        podswPogrobowe.Podatek += podatnik.Podatek;
                        podswPogrobowe.Rozliczenie += podatnik.Rozliczenie;
                        podswPogrobowe.ZwolnieniePit0 += podatnik.ZwolnieniePit0;
                    }
                    podsw.Podatek += podatnik.Podatek;
                    podsw.Rozliczenie += podatnik.Rozliczenie;
                    podsw.ZwolnieniePit0 += podatnik.ZwolnieniePit0;
                    // Income period formatted as "dd.MM-dd.MM". Example: 3 Jan to 31 Dec gives
                    // "03.01-31.12".
                    podatnik.OkresPrzych =
                         podatnik.DataPrzychoduOd.Day.ToString().PadLeft(2, '0') + "." + podatnik.DataPrzychoduOd.Month.ToString().PadLeft(2, '0') +
                         "-" + podatnik.DataPrzychoduDo.Day.ToString().PadLeft(2, '0') + "." + podatnik.DataPrzychoduDo.Month.ToString().PadLeft(2, '0');
                }
            }
            // Levels "1" and "2" make the numbering leave these rows without an LP, and let the
            // printout tell group totals from the grand total.
            podswOplacone.PoziomSumowania = "1";
            podswPogrobowe.PoziomSumowania = "1";
            podsw.PoziomSumowania = "2";

            podswOplacone.Nazwisko = "RAZEM";
            podswPogrobowe.Nazwisko = "RAZEM";
            // "ZZZ" sorts after the space-prefixed person names, so each group total comes last
            // within its status.
            podswOplacone.NazwiskoImieSort = "ZZZ";
            podswPogrobowe.NazwiskoImieSort = "ZZZ";

            podsw.Nazwisko = "Razem wydruk";
            // Statuses O, P and W sort in that order, which places the grand total after both
            // groups.
            podswOplacone.Status = "O";
            podswPogrobowe.Status = "P";
            podsw.Status = "W";
            // A group total is added only when its tax or exemption is non-zero. The grand total
            // is always added.
            if (podswOplacone.Podatek != 0 || podswOplacone.ZwolnieniePit0 != 0)
                ds.RobPIT02.AddRobPIT02Row(podswOplacone);
            if (podswPogrobowe.Podatek != 0 || podswPogrobowe.ZwolnieniePit0 != 0)
                ds.RobPIT02.AddRobPIT02Row(podswPogrobowe);

            ds.RobPIT02.AddRobPIT02Row(podsw);
            raport.RaportKoniecPracy();
        }

        /// <summary>
        /// Wyświetla wydruk zawierający zsumowane przychody danego rodzaju. Wg podatku PIT-40 Roczne oblicznie podatku 
        /// </summary>
        /// <param name="pZaklad"></param> 0 - wszystkie zakłady; 1 - zakład 'brak'; >1 - zakład o nr pZaklad
        internal void KPPLA_Podatki_Druk_02(XSlFormularzePodatkowe xslformpod, int pZaklad, BindingSource bs, IWin32Window oknoRodzica)
        {
            // Without a binding from a window, this builds one over RobPIT02 that shows only
            // field-0 rows (persons and totals), sorted by status, name and level, and numbers
            // them. A binding passed in is used as is, and its LP values are not recomputed.
            if (bs == null)
            {
                bs = new BindingSource(ds, ds.RobPIT02.TableName);
                bs.Filter = "NrPolaPrzych<1";
                bs.Sort = "Status,NazwiskoImieSort,PoziomSumowania";
                WyznaczWartoscKolumnyLp(bs);
            }
            int vRok = xslformpod.rok.Value;
            string sym = xslformpod.symbDeklaracji;
            int vNrWzoru = xslformpod.numerWzoru.Value;

            RptPit02 rpt = new RptPit02(upr);
            // The plant number is passed as text; 0 prints "Wszystkie" in the header.
            rpt.DrukujZPodgladem(bs, pZaklad.ToString(),
                "Rok zestawienia: " + vRok.ToString(),
                "Zakład: " + (pZaklad == 0 ? "Wszystkie" : pZaklad.ToString()),
                "Formularz: " + sym + "(" + vNrWzoru.ToString() + ")",
                oknoRodzica);
        }

        /// <summary>
        /// Wywołuje eksport zestawienia PIT-02 do pliku tekstowego
        /// </summary>
        /// <param name="pZaklad"></param>    
        internal void KPEkspPIT_TXT_OSOBY(XSlFormularzePodatkowe xslformpod, int pZaklad)
        {
            // Writes the checked persons' forms into one text file. A header is built from the
            // company or plant data of the last period of the form's year. Each checked person's
            // detail rows go through GenerujPity. The results are written as blocks of
            // "Pxxx=value" lines to <dir>\<symbol>_<template>.txt, replacing any earlier file. Any
            // exception ends in a single error dialog.
            try
            {
                // The period containing 31 December of the form's year supplies the firm data.
                XOkresy okresOst = XOkresy.DajOkresDlaDaty(new DateTime(xslformpod.rok.Value, 12, 31), true);
                XFirmaCechy xfc = null;
                // 0 and 1 select the company record. 2 and up select the plant record, whose key
                // is the number padded to two digits, so 3 becomes "03".
                if (pZaklad < 2)
                    xfc = XFirmaCechy.DajObiektAktywny(okresOst.okresO, "XFC");
                else
                    xfc = XFirmaCechy.DajObiekt(okresOst.okresO, "XFZ",
                        pZaklad.ToString().PadLeft(2, '0'));
                // The tax-office symbol is read from opisFirmy2. An unknown symbol stops the
                // export before any file is touched.
                XSlUS xslus = XSlUS.DajObiekt(xfc.opisFirmy2);
                if (xslus == null)
                {
                    MessageBox.Show("Błędny symbol Urzędu Skarbowego w danych firmy", "Popraw błędy", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                string miasto = "";
                // A failed city lookup is tolerated and leaves the city out of the office text.
                try
                {
                    miasto = XSlMiast.DajObiekt(xslus.nrMiasta.Value).nMiasta;
                }
                catch { }
                PIT_Naglowek pitAB = new PIT_Naglowek();

                DaneMiejscowosci dm = XSlMiast.DajDaneMiejscowosci(xfc.idMiejscowosc);
                pitAB.pNIP = xfc.NipKlucz;
                pitAB.pRok = xslformpod.rok.Value.ToString();
                // Office code, names, city and street are joined with spaces and uppercased.
                pitAB.pUS = (xslus.kodEUS + " " + xslus.nzUS1.Trim() + " " + xslus.nzUS2.Trim() + " " + miasto + " " + xslus.ulica + " " + xslus.nrDomu).ToUpper();
                pitAB.pCel = "1";
                // Legal form "F" gives payer type "2"; any other form gives "1".
                pitAB.pRodzajPlatn = xfc.syFormyPraw == "F" ? "2" : "1";
                // Comma list that the generators split later. For legal form "F" it has three
                // parts. Otherwise it is the name parts (their own commas turned into spaces),
                // then REGON, then a trailing comma, so Split still yields three elements with the
                // last one empty. Example: "ABC SP ZOO,123456789," splits into "ABC SP ZOO",
                // "123456789" and "".
                pitAB.pDanePl = xfc.syFormyPraw == "F" ? xfc.naFirmy4 + "," +
                    xfc.naFirmy3 + "," + xfc.dataRozpDzial.Date.ToShortDateString() :
                    xfc.naFirmy1.Replace(",", " ") + " " + xfc.naFirmy2.Replace(",", " ") +
                    " " + xfc.naFirmy3.Replace(",", " ") + "," + xfc.regon + ",";
                // Default country. A country code other than PL or empty is replaced by the
                // country's Polish name.
                pitAB.pKraj = "POLSKA";
                if (dm.SyKraj != "PL" && dm.SyKraj != "")
                {
                    pitAB.pKraj = XPanstwa.DajObiekt(dm.SyKraj).naPL;
                }
                pitAB.pWojew = dm.Wojewodztwo.ToUpper();
                pitAB.pGmina = dm.Gmina.ToUpper();
                pitAB.pPowiat = dm.Powiat.ToUpper();
                pitAB.pUlica = xfc.ulica.ToUpper();
                pitAB.pNrDom = xfc.nrDomu.ToUpper();
                pitAB.pNrLokal = xfc.nrLokalu.ToUpper();
                pitAB.pMiasto = dm.NazwaMiasta.ToUpper();
                pitAB.pKodPoczt = xfc.kodPoczt;
                // The post-office name is optional; when the lookup fails, pPoczta stays unset.
                try
                {
                    pitAB.pPoczta = XSlMiast.DajObiekt(xfc.idPocztaMiejsc).nMiasta.ToUpper();
                }
                catch { }

                bool blad = false;
                // For example, PIT-11 with template 25 gives "PIT-11_25". This string both selects
                // the generator and names the file.
                string syForm = xslformpod.symbDeklaracji + "_" + xslformpod.numerWzoru.Value.ToString();
                List<Dictionary<string, string>> liPity = new List<Dictionary<string, string>>();
                // Loads the income-kind dictionary so that the costs flag map below can be built.
                KPSlRodzPrzy.DajWszystko(ds);
                // TypKUP "B" means no costs column in the older generators; every other type
                // writes one.
                dicSlRodzPrzKUPB = ds.KPSlRodzPrzy.ToDictionary(s => s.KodPrzych, s => s.TypKUP != "B");
                foreach (DSExportPit.RobPIT02Row rw in ds.RobPIT02)
                {
                    // Only checked per-person summary rows are exported; total and detail rows are
                    // skipped.
                    if (!rw.IsZaznaczonyNull() && rw.Zaznaczony && rw.NrPolaPrzych == 0 && rw.PoziomSumowania == "0")
                    {
                        // The person's detail rows, one per form field. Print-only preparation
                        // creates none, so export depends on the full preparation.
                        DSExportPit.RobPIT02Row[] rekordyPracownika = (from s in ds.RobPIT02
                                                                       where s.NrPolaPrzych > 0
                                                                       && s.NrEwid == rw.NrEwid
                                                                       select s).ToArray();
                        Dictionary<string, string> dicPIT = GenerujPity(rw, syForm, pitAB, out blad, rekordyPracownika);
                        // blad depends only on the form symbol, so an unsupported form stops at
                        // the first checked person, before anything has been collected.
                        if (blad)
                            break;
                        // A generator returns null after catching and showing an error. That
                        // person is skipped and not marked as generated.
                        if (dicPIT != null)
                        {
                            liPity.Add(SortujDict(dicPIT));
                            // The generation date is set on the working row only; this method
                            // doesn't store it.
                            rw.DataGenerow = DateTime.Now.Date;
                        }
                    }
                }
                if (liPity.Count > 0)
                {
                    string typPitu = xslformpod.symbDeklaracji + " (" + xslformpod.numerWzoru.Value.ToString() + ")";
                    string path = "";
                    // Output folder: the user's DIR_EP setting, else the global one, else a fixed
                    // temp folder when reading the global setting throws.
                    var ko = KPParOper.DajObiekt(0, "DIR_EP", upr.Login);
                    if (ko != null) path = ko.tekstParam;
                    if (path == "")
                    {
                        try
                        {
                            path = Infra.GarmeTor.XKP.Dziedzinowa.KPParGlob.DajWartosc(0, "DIR_EP");
                        }
                        catch { path = @"c:\temp\"; }
                    }

                    // Created when missing, then given a trailing backslash so that the file name
                    // can be appended.
                    if (!Directory.Exists(path)) Directory.CreateDirectory(path);

                    if (!path.EndsWith(@"\"))
                        path += @"\";

                    // Overwrites the file (append is false) and writes in the system default
                    // encoding.
                    StreamWriter file = new StreamWriter(path + syForm + ".txt", false, Encoding.Default);
                    int ilPit = 0;
                    // Each form block starts with "Nazwa = ..." and "Typ = ...". Every key
                    // starting with "P" follows, as "Pxxx=value", in sorted order. The "Nazwa" key
                    // itself fails the prefix test and is not repeated.
                    foreach (var kpod in liPity)
                    {
                        string nazwisko = "";
                        kpod.TryGetValue("Nazwa", out nazwisko);
                        // ilPit++ > 0 puts "///" before every block except the first, and ilPit
                        // ends as the number of blocks. Example: three persons give two
                        // separators, and the message shows 3.
                        if (ilPit++ > 0)
                            file.WriteLine("///");
                        file.WriteLine("Nazwa = " + nazwisko);
                        file.WriteLine("Typ = " + typPitu);
                        foreach (var pole in kpod)
                        {
                            if (pole.Key.StartsWith("P"))
                                file.WriteLine(pole.Key + "=" + pole.Value);
                        }
                    }
                    file.Close();
                    // Shown only when at least one form was built. With none, there is no file and
                    // no message.
                    MessageBox.Show("Ilość wygenerowanych formularzy: " + ilPit.ToString(), "Wygenerowano formularze");
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd przy generowaniu formularzy", "Błąd", ex);
            }
        }

        /// <summary>
        /// Wypełnia odpowiedni pit wartościami z rekordu 
        /// </summary>
        /// <param name="rw"></param>
        /// <param name="syForm"></param>
        /// <param name="pitAB"></param>
        /// <param name="blad"></param>
        /// <param name="rekordyPracownika"></param>
        /// <returns></returns>
        private Dictionary<string, string> GenerujPity(DSExportPit.RobPIT02Row rw, string syForm,
                                        PIT_Naglowek pitAB, out bool blad, DSExportPit.RobPIT02Row[] rekordyPracownika)
        {
            // Picks the generator for "symbol_template", with several templates sharing one
            // generator. PIT-11 templates 26 and 25 go to Pit11_25 (flag set for 26), 24 to
            // Pit11_22 with its later final field, and 21 and 20 to Pit11_20. PIT-40 templates 22
            // and 21 go to Pit40_21, and 20 and 19 to Pit40_19. Anything else shows a message,
            // sets blad and returns null.
            switch (syForm)
            {
                case "PIT-11_26":
                    blad = false;
                    return Pit11_25(rw, pitAB, rekordyPracownika, syForm, true);
                case "PIT-11_25":
                    blad = false;
                    return Pit11_25(rw, pitAB, rekordyPracownika, syForm, false);
                case "PIT-11_24":
                    blad = false;
                    return Pit11_22(rw, pitAB, rekordyPracownika, syForm, true);
                case "PIT-11_23":
                    blad = false;
                    return Pit11_22(rw, pitAB, rekordyPracownika, syForm);
                case "PIT-11_22":
                    blad = false;
                    return Pit11_22(rw, pitAB, rekordyPracownika, syForm);
                case "PIT-11_21":
                    blad = false;
                    return Pit11_20(rw, pitAB, rekordyPracownika);
                case "PIT-11_20":
                    blad = false;
                    return Pit11_20(rw, pitAB, rekordyPracownika);
                case "PIT-11_19":
                    blad = false;
                    return Pit11_19(rw, pitAB, rekordyPracownika);
                case "PIT-40_22":
                    blad = false;
                    return Pit40_21(rw, pitAB, rekordyPracownika, syForm);
                case "PIT-40_21":
                    blad = false;
                    return Pit40_21(rw, pitAB, rekordyPracownika, syForm);
                case "PIT-40_19":
                    blad = false;
                    return Pit40_19(rw, pitAB, rekordyPracownika);
                case "PIT-40_20":
                    blad = false;
                    return Pit40_19(rw, pitAB, rekordyPracownika);
                case "PIT-40_17":
                    blad = false;
                    return Pit40_17(rw, pitAB, rekordyPracownika);
                default:
                    MessageBox.Show("Brak zaimplementowanej funkcji dla tego formularza, należy zaktualizować program", "Wystąpił błąd",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    blad = true;
                    return null;
            }
        }
        #endregion

        #region Generowanie plików PIT04
        /// <summary>
        /// Przygotowuje dane zestawienia PIT-03 (podatki płatnika w rozbiciu na miesiące i pola formularza)
        /// </summary>
        /// <param name="xslformpodat"></param>
        /// <param name="pTylkoWydruk"></param>
        /// <param name="oknoRodzica"></param>
        /// <param name="raport"></param>
        private void KPPLA_Podatki_Druk_03_Start(XSlFormularzePodatkowe xslformpodat, bool pTylkoWydruk,
            IWin32Window oknoRodzica, IRaportPostepu raport)
        {
            bool czyStoSprecentowane = false; //zmienna była wykorzystywana tylko w 2012 roku
            int vRok = xslformpodat.rok.Value;
            // Fills RobPIT03 for a payer form. Each mapped record adds to a level "0" row keyed
            // (field, income code, month, "0"); afterwards one level "1" row per field and month
            // sums all codes. Persons are counted per code and month in RobPIT03Osoby, and per
            // field and month in RobPIT03Osoby2. Month-13 "RR" records are left out; other "RR"
            // months go to overpayment or additional payment.
            ds.KPPodatki.Clear();
            ds.RobPIT03.Clear();
            ds.RobPIT03Osoby.Clear();
            KPSlRodzPrzy.DajWszystkoZOpisem(ds);
            KPLimityRok limitMlodWyd = KPLimityRok.DajObiektNajmlodszyDoDatyMinStopa(1, vRok);
            KPTPrzychPIT[] kpts = KPTPrzychPIT.DajObiektyRokSymbolWersjaWypelnionyPrzychod(xslformpodat.rok.Value, xslformpodat.symbDeklaracji, xslformpodat.numerWzoru.Value);
            if (kpts == null)
                return;

            // PIT-4R loads records with "Z"; PIT-8AR and any other symbol load with "R".
            if (xslformpodat.symbDeklaracji == "PIT-4R")
                KPPodatki.DajWszystkoPIT4R_8AR(ds, vRok, "Z");
            else
                KPPodatki.DajWszystkoPIT4R_8AR(ds, vRok, "R");

            // Income names are used for the summary text. Both maps need unique income codes, or
            // ToDictionary throws.
            Dictionary<string, string> dicNazwyPrzychodow = ds.KPSlRodzPrzy.ToDictionary(kp => kp.KodPrzych, kp => kp.Nazwa);
            Dictionary<string, KPTPrzychPIT> dicPrzychodyPITy = kpts.ToDictionary(kp => kp.kodPrzych, kp => kp);

            raport.RaportWiadomosc("Przygotowanie danych, proszę czekać......");
            // One progress step per record.
            raport.RaportPoczatekPracy(ds.KPPodatki.Count);

            foreach (DSExportPit.KPPodatkiRow kpod in ds.KPPodatki)
            {
                raport.RaportPostep(1);
                KPTPrzychPIT kptp = null;
                dicPrzychodyPITy.TryGetValue(kpod.KodPrzych, out kptp);
                if (kptp != null)
                {
                    // Month-13 "RR" records are skipped; every other month of every mapped code
                    // counts.
                    if (kptp.kodPrzych != "RR" || kpod.McObrach != 13)
                    {
                        // The month column comes from the income date, not from the settlement
                        // month.
                        short mc = (short)kpod.DataPrzychodu.Month;
                        // True when this person has no row yet for this code and month, so each
                        // person is counted once per code and month. NrEwid is stored as short.
                        bool czyJuzJestOsobaWMiesiacu = this.ds.RobPIT03Osoby.FindByKodPrzychNrEwidMc(kpod.KodPrzych, (short)kpod.NrEwid, mc) == null;
                        short nrPoPrzych = (short)kptp.nrPolaPrzych;
                        if (czyJuzJestOsobaWMiesiacu)
                            this.ds.RobPIT03Osoby.AddRobPIT03OsobyRow(kpod.KodPrzych, (short)kpod.NrEwid, mc, XKOP.DajNazwiskoIImie1("XKP", kpod.NrEwid));

                        // Second index, keyed by field instead of code, used later to count
                        // distinct persons per field and month.
                        if (this.ds.RobPIT03Osoby2.FindByNrPolaPrzychNrEwidMc(nrPoPrzych, (short)kpod.NrEwid, mc) == null)
                            this.ds.RobPIT03Osoby2.AddRobPIT03Osoby2Row(nrPoPrzych, (short)kpod.NrEwid, mc);

                        // Finds the level "0" row for this field, code and month, or creates it
                        // with a head count of 0.
                        DSExportPit.RobPIT03Row rw = this.ds.RobPIT03.FindByNrPolaPrzychKodPrzychMcPoziomSumowania(nrPoPrzych, kpod.KodPrzych, mc, "0");
                        if (rw == null)
                        {
                            rw = this.ds.RobPIT03.NewRobPIT03Row();
                            rw.NrPolaPrzych = nrPoPrzych;
                            rw.KodPrzych = kpod.KodPrzych;
                            rw.Mc = mc;
                            rw.IloscOsob = 0;
                            rw.PoziomSumowania = "0";
                            this.ds.RobPIT03.AddRobPIT03Row(rw);
                        }
                        // A person with several records for the same code and month adds 1 only on
                        // the first record.
                        if (czyJuzJestOsobaWMiesiacu) rw.IloscOsob++;

                        rw.Przychod += kpod.Przychod;
                        // Same tax rule as in the per-person table: withheld minus waived, and
                        // nothing for "RR".
                        rw.Podatek += kptp.kodPrzych != "RR" ? kpod.PodatekPobrany - kpod.PodatekZaniechany : 0;
                        // "RR" in months 1 to 12 splits by sign. Negative withheld tax becomes a
                        // positive overpayment; zero or more becomes an additional payment.
                        // Example: -150 gives RozliczenieNadplata 150; 200 gives
                        // RozliczenieDoplata 200.
                        rw.RozliczenieNadplata += kptp.kodPrzych == "RR" && kpod.McObrach < 13 && kpod.PodatekPobrany < 0 ? -kpod.PodatekPobrany : 0;
                        rw.RozliczenieDoplata += kptp.kodPrzych == "RR" && kpod.McObrach < 13 && kpod.PodatekPobrany >= 0 ? kpod.PodatekPobrany : 0;
                        if (czyStoSprecentowane && kpod.StopaPodatku == limitMlodWyd.stopa)
                            rw.FRON += kpod.PodatekPobrany - kpod.PodatekZaniechany;
                        string opis = "";
                        // Income name for the row, used to build the text of the monthly summary.
                        dicNazwyPrzychodow.TryGetValue(rw.KodPrzych, out opis);
                        rw.OpisPrzychodu = opis;
                        rw.AcceptChanges();
                    }
                }
            }
            // Iterates over a copy, because adding level "1" rows to the table being enumerated
            // would break the loop. The copy holds only level "0" rows, since no level "1" row
            // exists yet.
            foreach (DSExportPit.RobPIT03Row dstemp in (DSExportPit.RobPIT03DataTable)ds.RobPIT03.Copy())
            {
                // Level "1" rows have an empty income code, so they can't collide with level "0"
                // keys.
                DSExportPit.RobPIT03Row rw = this.ds.RobPIT03.FindByNrPolaPrzychKodPrzychMcPoziomSumowania(dstemp.NrPolaPrzych, "", dstemp.Mc, "1");
                if (rw == null)
                {
                    rw = this.ds.RobPIT03.NewRobPIT03Row();
                    rw.NrPolaPrzych = dstemp.NrPolaPrzych;
                    rw.KodPrzych = "";
                    rw.Mc = dstemp.Mc;
                    rw.IloscOsob = 0;
                    rw.PoziomSumowania = "1";
                    // Persons are counted from the field-based index, so someone with two codes on
                    // the same field in one month counts once. Example: person 7 with codes A and
                    // B on field 40 in March counts as 1, not 2.
                    var rekodyOsobyWMiesiacu = from r in this.ds.RobPIT03Osoby2
                                               where r.NrPolaPrzych == dstemp.NrPolaPrzych && r.Mc == dstemp.Mc
                                               select r;
                    rw.IloscOsob = (short)rekodyOsobyWMiesiacu.Count();
                    this.ds.RobPIT03.AddRobPIT03Row(rw);
                }
                rw.Przychod += dstemp.Przychod;
                rw.Podatek += dstemp.Podatek;
                rw.RozliczenieNadplata += dstemp.RozliczenieNadplata;
                rw.RozliczenieDoplata += dstemp.RozliczenieDoplata;
                rw.FRON += dstemp.FRON;
                // Names of all contributing codes are appended, each followed by a space.
                rw.OpisPrzychodu = rw.OpisPrzychodu + dstemp.OpisPrzychodu + " ";
                rw.AcceptChanges();
            }
        }

        /// <summary>
        /// Prezentuje wydruk stworzonego w trakcie uruchomienia tego algorytmu zestawienia przychodów
        /// </summary>
        /// <param name="xslformpod">Formularz, dla którego zestawienie jest prezentowane w wydruku</param>
        /// <param name="pZaklad">Dla informacji w nagłówku. 0 - wszystkie zakłady</param>
        /// <param name="bs"></param>
        internal void KPPLA_Podatki_Druk_03(XSlFormularzePodatkowe xslformpod, int pZaklad, BindingSource bs)
        {
            // Prints the monthly summary. Without a binding from a window, it shows only level "1"
            // rows, ordered by field and month.
            int vRok = xslformpod.rok.Value;
            string sym = xslformpod.symbDeklaracji;
            int vNrWzoru = xslformpod.numerWzoru.Value;

            if (bs == null)
            {
                bs = new BindingSource(ds, ds.RobPIT03.TableName);
                //rekordy z podsumowaniem miesięcznym
                bs.Filter = "PoziomSumowania = '1'";
                bs.Sort = "NrPolaPrzych, Mc";
            }

            RptPit03 rpt = new RptPit03(upr);
            rpt.DrukujZPodgladem(bs, pZaklad.ToString(),
                "Rok zestawienia: " + vRok.ToString(),
                "Zakład: " + (pZaklad == 0 ? "Wszystkie" : pZaklad.ToString()),
                "Formularz: " + sym + "(" + vNrWzoru.ToString() + ")");
        }

        /// <summary>
        /// Wywołuje eksport zestawienia PIT-03 do pliku tekstowego
        /// </summary>
        /// <param name="xslformpod"></param>
        /// <param name="pZaklad"></param>
        internal void KPEkspPIT_TXT_PLATNIK(XSlFormularzePodatkowe xslformpod, int pZaklad)
        {
            try
            {
                // Nothing was prepared, so the export ends quietly.
                if (ds.RobPIT03.Rows.Count == 0)
                {
                    return;
                }

                // Same header build as the per-person export, with the firm's short name added for
                // the payer forms.
                XOkresy okresOst = XOkresy.DajOkresDlaDaty(new DateTime(xslformpod.rok.Value, 12, 31), true);
                XFirmaCechy xfc = null;
                // 0 and 1 select the company record; 2 and up select the plant record padded to
                // two digits.
                if (pZaklad < 2)
                    xfc = XFirmaCechy.DajObiektAktywny(okresOst.okresO, "XFC");
                else
                    xfc = XFirmaCechy.DajObiekt(okresOst.okresO, "XFZ",
                        pZaklad.ToString().PadLeft(2, '0'));
                // An unknown tax-office symbol stops the export before any file is touched.
                XSlUS xslus = XSlUS.DajObiekt(xfc.opisFirmy2);
                if (xslus == null)
                {
                    MessageBox.Show("Błędny symbol Urzędu Skarbowego w danych firmy", "Popraw błędy", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                string miasto = "";
                try
                {
                    miasto = XSlMiast.DajObiekt(xslus.nrMiasta.Value).nMiasta;
                }
                catch { }
                PIT_Naglowek pitAB = new PIT_Naglowek();

                DaneMiejscowosci dm = XSlMiast.DajDaneMiejscowosci(xfc.idMiejscowosc);
                pitAB.pNIP = xfc.NipKlucz;
                pitAB.pRok = xslformpod.rok.Value.ToString();
                pitAB.pUS = (xslus.kodEUS + " " + xslus.nzUS1.Trim() + " " + xslus.nzUS2.Trim() + " " + miasto + " " + xslus.ulica + " " + xslus.nrDomu).ToUpper();
                pitAB.pCel = "1";
                pitAB.pRodzajPlatn = xfc.syFormyPraw == "F" ? "2" : "1";
                pitAB.pDanePl = xfc.syFormyPraw == "F" ? xfc.naFirmy4 + "," +
                    xfc.naFirmy3 + "," + xfc.dataRozpDzial.Date.ToShortDateString() :
                    xfc.naFirmy1.Replace(",", " ") + " " + xfc.naFirmy2.Replace(",", " ") +
                    " " + xfc.naFirmy3.Replace(",", " ") + "," + xfc.regon + ",";
                pitAB.pKraj = "POLSKA";
                if (dm.SyKraj != "PL" && dm.SyKraj != "")
                {
                    pitAB.pKraj = XPanstwa.DajObiekt(dm.SyKraj).naPL;
                }
                pitAB.pWojew = dm.Wojewodztwo.ToUpper();
                pitAB.pGmina = dm.Gmina.ToUpper();
                pitAB.pPowiat = dm.Powiat.ToUpper();
                pitAB.pUlica = xfc.ulica.ToUpper();
                pitAB.pNrDom = xfc.nrDomu.ToUpper();
                pitAB.pNrLokal = xfc.nrLokalu.ToUpper();
                pitAB.pMiasto = dm.NazwaMiasta.ToUpper();
                pitAB.pKodPoczt = xfc.kodPoczt;
                // Short firm name; the payer generators store it under "Nazwa".
                pitAB.pNazwaS = xfc.naSkrFirmy;
                try
                {
                    pitAB.pPoczta = XSlMiast.DajObiekt(xfc.idPocztaMiejsc).nMiasta.ToUpper();
                }
                catch { }

                bool blad = false;
                string syForm = xslformpod.symbDeklaracji + "_" + xslformpod.numerWzoru.Value.ToString();
                // Only the field-and-month totals feed the form.
                DSExportPit.RobPIT03Row[] rekordyDoPitu = (from s in ds.RobPIT03
                                                           where s.PoziomSumowania == "1"
                                                           select s).ToArray();
                // SortujDict passes null through. An unsupported form, whose message was already
                // shown, ends here without a file.
                Dictionary<string, string> dicPIT = SortujDict(GenerujPityR(syForm, pitAB, out blad, rekordyDoPitu));
                if (dicPIT == null)
                    return;

                string typPitu = xslformpod.symbDeklaracji + " (" + xslformpod.numerWzoru.Value.ToString() + ")";
                string path = "";
                var ko = KPParOper.DajObiekt(0, "DIR_EP", upr.Login);
                if (ko != null) path = ko.tekstParam;
                if (path == "")
                {
                    try
                    {
                        path = Infra.GarmeTor.XKP.Dziedzinowa.KPParGlob.DajWartosc(0, "DIR_EP");
                    }
                    catch { path = @"c:\temp\"; }
                }

                if (!Directory.Exists(path)) Directory.CreateDirectory(path);

                if (!path.EndsWith(@"\"))
                    path += @"\";

                // A payer export is a single block, so no "///" separator is written.
                StreamWriter file = new StreamWriter(path + syForm + ".txt", false, Encoding.Default);
                string nazwa = "";
                dicPIT.TryGetValue("Nazwa", out nazwa);
                file.WriteLine("Nazwa = " + nazwa);
                file.WriteLine("Typ = " + typPitu);
                foreach (var pole in dicPIT)
                {
                    if (pole.Key.StartsWith("P"))
                        file.WriteLine(pole.Key + "=" + pole.Value);
                }
                file.Close();
                MessageBox.Show("Ilość wygenerowanych formularzy: 1", "Wygenerowano formularze");
            }
            catch (Exception ex)
            {
                // Errors go to the caller instead of a dialog.
                throw ex;
            }
        }

        /// <summary>
        /// Wypełnia odpowiedni pit wartościami z wierszy tabeli ds.RobPIT03
        /// </summary>
        /// <param name="syForm"></param>
        /// <param name="pitAB"></param>
        /// <param name="blad"></param>
        /// <param name="rekordyDoPitu"></param>
        /// <returns></returns>
        private Dictionary<string, string> GenerujPityR(string syForm,
                                        PIT_Naglowek pitAB, out bool blad, DSExportPit.RobPIT03Row[] rekordyDoPitu)
        {
            // Picks the payer generator for "symbol_template". PIT-4R templates 4 to 6 share
            // Pit4R_4; PIT-8AR templates 5 and 6 share Pit8AR_5, and 3 and 4 share Pit8AR_3.
            // Unknown templates show a message, set blad and return null.
            switch (syForm)
            {
                case "PIT-4R_11":
                    blad = false;
                    return Pit4R_11(pitAB, rekordyDoPitu);
                case "PIT-4R_10":
                    blad = false;
                    return Pit4R_10(pitAB, rekordyDoPitu);
                case "PIT-4R_9":
                    blad = false;
                    return Pit4R_9(pitAB, rekordyDoPitu);
                case "PIT-4R_8":
                    blad = false;
                    return Pit4R_8(pitAB, rekordyDoPitu);
                case "PIT-4R_7":
                    blad = false;
                    return Pit4R_7(pitAB, rekordyDoPitu);
                case "PIT-4R_6":
                    blad = false;
                    return Pit4R_4(pitAB, rekordyDoPitu);
                case "PIT-4R_5":
                    blad = false;
                    return Pit4R_4(pitAB, rekordyDoPitu);
                case "PIT-4R_4":
                    blad = false;
                    return Pit4R_4(pitAB, rekordyDoPitu);
                case "PIT-4R_3":
                    blad = false;
                    return Pit4R_3(pitAB, rekordyDoPitu);
                case "PIT-8AR_10":
                    blad = false;
                    return Pit8AR_10(pitAB, rekordyDoPitu);
                case "PIT-8AR_9":
                    blad = false;
                    return Pit8AR_9(pitAB, rekordyDoPitu);
                case "PIT-8AR_8":
                    blad = false;
                    return Pit8AR_8(pitAB, rekordyDoPitu);
                case "PIT-8AR_7":
                    blad = false;
                    return Pit8AR_7(pitAB, rekordyDoPitu);
                case "PIT-8AR_6":
                    blad = false;
                    return Pit8AR_5(pitAB, rekordyDoPitu);
                case "PIT-8AR_5":
                    blad = false;
                    return Pit8AR_5(pitAB, rekordyDoPitu);
                case "PIT-8AR_4":
                    blad = false;
                    return Pit8AR_3(pitAB, rekordyDoPitu);
                case "PIT-8AR_3":
                    blad = false;
                    return Pit8AR_3(pitAB, rekordyDoPitu);
                case "PIT-8AR_2":
                    blad = false;
                    return Pit8AR_2(pitAB, rekordyDoPitu);
                default:
                    MessageBox.Show("Brak zaimplementowanej funkcji dla tego formularza, należy zaktualizować program", "Wystąpił błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    blad = true;
                    return null;
            }
        }
        #endregion

        /// <summary>
        /// Wypełnia kolumnę LP odpowiadającą za numerowanie wierszy w wydrukach
        /// </summary>
        /// <param name="bs"></param>
        internal void WyznaczWartoscKolumnyLp(BindingSource bs)
        {
            // Fills LP on RobPIT02 rows in the binding's current order. The sort expression is
            // parsed into column names. A row gets a new number when its values in those columns
            // differ from the previous numbered row, and the same number when they match. Total
            // rows (levels "1" and "2") get an empty LP and are left out of the comparison.
            // Without a sort, rows are numbered 1, 2, 3 in order. The binding must be over
            // RobPIT02, since the columns are looked up there.
            DataColumn[] dcs;
            Type strType = typeof(string);
            string sortExpr = bs.Sort;
            if (string.IsNullOrWhiteSpace(sortExpr))
            {
                dcs = new DataColumn[0];
            }
            else
            {
                string[] lbl = sortExpr.Split(',');
                List<string> nametable = new List<string>();
                for (int i = 0; i < lbl.Length; i++)
                {
                    string columnchk = lbl[i];
                    // The first word of each sort term is the column name. For example, "Status",
                    // " NazwiskoImieSort" and "Mc DESC" give Status, NazwiskoImieSort and Mc.
                    string qc = columnchk.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries)[0].Trim();
                    nametable.Add(qc);
                }
                dcs = new DataColumn[nametable.Count];
                for (int i = 0; i < dcs.Length; i++)
                {
                    dcs[i] = ds.RobPIT02.Columns[nametable[i]];
                }
            }


            // Keys of the previous and the current numbered row. ilrow counts numbered rows, and
            // ilrobcol holds the current number.
            object[] poprzedni = new object[dcs.Length];
            object[] obecny = new object[dcs.Length];
            int ilrow = 0;
            int ilrobcol = 0;
            foreach (DataRowView item in bs)
            {
                DSExportPit.RobPIT02Row rw = (DSExportPit.RobPIT02Row)item.Row;
                if (rw.PoziomSumowania == "1" || rw.PoziomSumowania == "2")
                {
                    rw.LP = "";
                }
                else
                {
                    // Without sort columns, LP is the position among non-total rows: 1, 2, 3.
                    if (dcs.Length == 0)
                    {
                        rw.LP = (ilrow + 1).ToString();
                    }
                    else
                    {
                        for (int i = 0; i < dcs.Length; i++)
                        {
                            if (dcs[i].DataType == strType)
                            {
                                // Null strings are read as "", so a null value and an empty one
                                // count as equal.
                                if (rw.IsNull(dcs[i]))
                                {
                                    obecny[i] = "";
                                }
                                else
                                {
                                    obecny[i] = rw[dcs[i]];
                                }
                            }
                            else
                            {
                                obecny[i] = rw[dcs[i]];
                            }
                        }
                        // The first numbered row always gets 1. SequenceEqual compares the boxed
                        // values with Equals. Example with sort Status, NazwiskoImieSort,
                        // PoziomSumowania: two persons with different names get 1 and 2, while a
                        // row with the same three values as the one before repeats its number.
                        if (ilrow == 0 || !System.Linq.Enumerable.SequenceEqual(obecny, poprzedni))
                        {
                            ilrobcol++;
                        }
                        rw.LP = ilrobcol.ToString();
                        // Keeps this row's key for the next comparison. Totals never reach this
                        // line, so a total between two persons doesn't reset the comparison.
                        Array.Copy(obecny, poprzedni, obecny.Length);
                    }
                    ilrow++;
                }
            }
        }
        /// <summary>
        /// Lets the windows read or replace the working dataset they show.
        /// </summary>
        public DSExportPit DsExportPIT
        {
            get { return ds; }
            set { ds = value; }
        }

        #region funkcje pomocnicze

        /// <summary>
        /// Sprawdza czy podatnik przez dany rok mia więcej niż jedną umowę o pracę
        /// </summary>
        /// <param name="pNrEwid"></param>
        /// <param name="pRok"></param>
        /// <returns></returns>     
        internal bool DwieUmowy(int pNrEwid, int pRok)
        {
            // True only when the person has valid contracts of both kinds, 'P' and 'D' (each
            // queried with '1'), overlapping 1 Jan to 31 Dec of the year. One kind alone gives
            // false.
            DateTime DataOd = new DateTime(pRok, 1, 1);
            DateTime DataDo = new DateTime(pRok, 12, 31);

            DataTable dt1 = KPKUPiC.DajWazneUmowyPracownikaWOkresie(pNrEwid, DataOd, DataDo, 'P', '1');
            DataTable dt2 = KPKUPiC.DajWazneUmowyPracownikaWOkresie(pNrEwid, DataOd, DataDo, 'D', '1');

            return (dt1.Rows.Count > 0 && dt2.Rows.Count > 0);
        }

        /// <summary>
        /// Sprawdza czy pracownik/zleceniobiorca rozliczający się w podanym roku przychodami przypisanymi do podanego pola formularza 
        /// miał podwyższone koszty uzyskania
        /// </summary>
        /// <param name="pNrEwid"></param>
        /// <param name="pRok"></param>
        /// <param name="pSyForm"></param>
        /// <param name="pWerForm"></param>
        /// <param name="pNrPolaPrzychoduDlaInformacjiOKosztach"></param>
        /// <returns></returns>
        internal bool WyzszeKosztyUzyskania(int pNrEwid, int pRok, string pSyForm, int pWerForm, int pNrPolaPrzychoduDlaInformacjiOKosztach)
        {
            // Income codes mapped to the given field of the form; only those codes are summed
            // below.
            var kodyP = KPTPrzychPIT.DajObiektyRokSymbolWersjaWypelnionyPrzychod(pRok, pSyForm, pWerForm).Where(p => p.nrPolaPrzych.Value == pNrPolaPrzychoduDlaInformacjiOKosztach).Select(r => r.kodPrzych).ToList();

            try
            {
                // The limit record dated 31 December of the year decides the answer.
                KPLimityMc kplm1 = KPLimityMc.DajObiekt(2, "1", new DateTime(pRok, 12, 31));

                // No costs on those codes means no raised costs, whatever the limit record says.
                if (KPPodatki.DajKosztyMiesieczne(pNrEwid, pRok, kodyP) == 0)
                {
                    return false;
                }

                // True when the limit record's category is "2". A missing record, or any lookup
                // error, ends in the catch and gives false.
                return kplm1.kateg == "2";
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Funkcja dodaje do Słownika dla PIT-a wartość pola, a jeśli pole już istniało 
        /// - sumuje dodawaną wartość z wartością która istniała w Słowniku
        /// </summary>
        /// <param name="pozPit"> słownik z danymi do generowanego PIT-a</param>
        /// <param name="pole"> nr pola, którego wartość należy zmodyfikować</param>
        /// <param name="wartosc"> wartość, która ma być dodane do wartości pola</param>
        /// <param name="format"> format </param>
        internal void DodajDecDoDict(Dictionary<string, string> pozPit, string pole, decimal wartosc, string format)
        {
            // Adds an amount to the text value under a key, creating the key when absent, and
            // stores the sum formatted with format. Parse and ToString both use the current
            // culture, so the stored text parses back. Example: "P040" = "120.50" plus 30 with
            // "F2" gives "150.50"; format "" on 150 gives "150". Adding 0 simply makes sure the
            // key exists.
            string sw = "";
            decimal wart = 0;
            if (pozPit.TryGetValue(pole, out sw))
            {
                if (decimal.TryParse(sw, out wart))
                    pozPit.Remove(pole);
                else
                    wart = 0;
            }
            pozPit.Add(pole, (wart + wartosc).ToString(format));
        }

        /// <summary>
        /// Reads a key as a decimal. A missing key, or text that doesn't parse, gives 0.
        /// </summary>
        internal decimal DajDecZDict(Dictionary<string, string> pozPit, string pole)
        {
            string sw = "";
            decimal wart = 0;
            if (pozPit.TryGetValue(pole, out sw))
            {
                if (!decimal.TryParse(sw, out wart))
                    wart = 0;
            }
            return wart;
        }
        #endregion

        /// <summary>
        /// Drukuje karty podatkowe zaznaczonych osób
        /// </summary>
        internal void Drukuj_Kart_Pod_OSOBY(XSlFormularzePodatkowe xslformpod, int pZaklad, IWin32Window oknoRodzica)
        {
            // Prints tax cards for the checked persons in name order. For each checked summary
            // row, it loads the person's tax records for the year into ds1 and prints them. The
            // window returned by one call is passed into the next, and a null return stops the
            // loop. Exceptions go to the caller.
            try
            {
                FrmWydruk frmWydr = null;
                CntrlKPPla kpPla = new CntrlKPPla(upr);
                Kadry.KPPLA_PODATKI.KPPodatkiDS ds1 = new Kadry.KPPLA_PODATKI.KPPodatkiDS();
                int rok = xslformpod.rok.Value;
                XOkresy okresOst = XOkresy.DajOkresDlaDaty(new DateTime(rok, 12, 31), true);
                XFirmaCechy xfc = null;
                if (pZaklad < 2)
                    xfc = XFirmaCechy.DajObiektAktywny(okresOst.okresO, "XFC");
                else
                    xfc = XFirmaCechy.DajObiekt(okresOst.okresO, "XFZ",
                        pZaklad.ToString().PadLeft(2, '0'));

                // Payer NIP for the cards: from the company record for plant 0 or 1, and from the
                // plant record for 2 and up.
                string nipPlat = xfc.nIPKlucz;

                // Select with an empty filter returns all rows sorted by name. Totals and detail
                // rows are then excluded by the test below.
                foreach (DSExportPit.RobPIT02Row rw in ds.RobPIT02.Select("", "NazwiskoImieSort"))
                {
                    if (!rw.IsZaznaczonyNull() && rw.Zaznaczony && rw.NrPolaPrzych == 0 && rw.PoziomSumowania == "0")
                    {
                        ds1 = (Kadry.KPPLA_PODATKI.KPPodatkiDS)KPPodatki.DajWszystko(rw.NrEwid, rok, "", "Z", ds1);
                        frmWydr = kpPla.KPPLA_Podatki_Z_Druk("XKP", rw.NrEwid, rok, "", "Z",
                              ds1.KPPodatki, nipPlat, frmWydr, oknoRodzica,
                              false);
                        if (frmWydr == null)
                            return;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Zwraca słownik posortowany wg kluczy
        /// </summary>
        /// <param name="pozPit"></param>
        /// <returns></returns>
        private Dictionary<string, string> SortujDict(Dictionary<string, string> pozPit)
        {
            // null stays null, so a failed generator result passes straight through.
            if (pozPit == null)
                return null;
            // Rebuilds the dictionary by inserting keys in ascending order; the writers enumerate
            // it to emit fields. Zero-padded numbers keep "P009" before "P010", and "P008_1"
            // follows "P008".
            return pozPit.OrderBy(i => i.Key).ToDictionary(ii => ii.Key, ii => ii.Value);
        }

        #region Generowanie PIT-11
        /// <summary>
        /// Generuje PIT-11 w wersji 25 oraz 26
        /// </summary>
        /// <param name="rw"></param>
        /// <param name="pitNag"></param>
        /// <param name="rekordyPracownika"></param>
        /// <param name="pSyForm"></param>
        /// <param name="wersja26"></param>
        /// <returns></returns>
        private Dictionary<string, string> Pit11_25(DSExportPit.RobPIT02Row rw, PIT_Naglowek pitNag,
           DSExportPit.RobPIT02Row[] rekordyPracownika, string pSyForm, bool wersja26)
        {
            // Symbol and two-digit template are taken from "symbol_template", so "PIT-11_25" gives
            // "PIT-11" and 25. The flag sets the template to 26 for the costs lookup below.
            string symPit = pSyForm.Substring(0, pSyForm.IndexOf("_"));
            int vWersjaFor = int.Parse(pSyForm.Substring(pSyForm.IndexOf("_") + 1, 2));
            if (wersja26)
                vWersjaFor = 26;

            // Kind code for the raised-cost field: "1" unless the checks below change it.
            string rodzUProg = "1";

            // Set when field 29 has data; P028 is written only then.
            bool czysa29 = false;
            int vRok = int.Parse(pitNag.pRok);
            Dictionary<string, string> pozPitS = new Dictionary<string, string>();
            XKOP kop = XKOP.DajObiekt("XKP", rw.NrEwid);
            // Supplies the person's address, foreign flag and ID data for the form.
            PIT_Pozycje pitPoz = new PIT_Pozycje(kop, vRok, "PIT-11", this.upr);
            try
            {
                pozPitS.Add("P001", pitNag.pNIP);
                pozPitS.Add("P004", pitNag.pRok);
                try
                {
                    // The person's tax office code. When the lookup fails, the field is left out.
                    pozPitS.Add("P006", XSlUS.DajObiekt(kop.nrUS).kodEUS);
                }
                catch { };
                pozPitS.Add("P007", pitNag.pCel);

                pozPitS.Add("P008", pitNag.pRodzajPlatn);
                // Payer data as three comma parts, built by the header code. Payer type "2" fills
                // P010_1 to P010_3; any other type fills P009_1 and P009_2. Empty parts are left
                // out.
                var dane = pitNag.pDanePl.Split(',');
                if (pitNag.pRodzajPlatn != "2")
                {
                    if (!string.IsNullOrEmpty(dane[0]))
                        pozPitS.Add("P009_1", dane[0]);
                    if (!string.IsNullOrEmpty(dane[1]))
                        pozPitS.Add("P009_2", dane[1]);
                }
                else
                {
                    if (!string.IsNullOrEmpty(dane[0]))
                        pozPitS.Add("P010_1", dane[0]);
                    if (!string.IsNullOrEmpty(dane[1]))
                        pozPitS.Add("P010_2", dane[1]);
                    if (!string.IsNullOrEmpty(dane[2]))
                        pozPitS.Add("P010_3", dane[2]);
                }
                pozPitS.Add("P011", pitPoz.pZagraniczny);

                // A pZagraniczny other than "1" adds the foreign ID block.
                bool czyZagr = pitPoz.pZagraniczny != "1";
                pozPitS.Add("Nazwa", kop.nazwisko + " " + kop.imie1);
                pozPitS.Add("P012", kop.pESEL);
                if (czyZagr)
                {
                    // A "ZNIP" ID goes to P013 as the number; any other kind writes the kind
                    // itself into P014. The country goes to P015.
                    if (pitPoz.pRodzajIDZagraniczny == "ZNIP")
                        pozPitS.Add("P013", pitPoz.pIDZagraniczny);
                    else
                        pozPitS.Add("P014", pitPoz.pRodzajIDZagraniczny);
                    pozPitS.Add("P015", pitPoz.kopKraj);
                }

                // Person block P016 to P027: uppercase surname and first name, birth date, then
                // the address from PIT_Pozycje.
                pozPitS.Add("P016", kop.nazwisko.ToUpper());
                pozPitS.Add("P017", kop.imie1.ToUpper());
                pozPitS.Add("P018", PIT_Pozycje.Data2Str(kop.dataUrodz));
                pozPitS.Add("P019", pitPoz.kopKraj);
                pozPitS.Add("P020", pitPoz.kopWojew);
                pozPitS.Add("P021", pitPoz.kopPowiat);
                pozPitS.Add("P022", pitPoz.kopGmina);
                pozPitS.Add("P023", pitPoz.kopUlica);
                pozPitS.Add("P024", pitPoz.kopNrDom);
                pozPitS.Add("P025", pitPoz.kopNrLokal);
                pozPitS.Add("P026", pitPoz.kopMiasto);
                pozPitS.Add("P027", pitPoz.kopKodPoczt);

                // The payer's city and the person's city are compared trimmed and
                // case-insensitive. Only if they differ is WyzszeKosztyUzyskania asked about field
                // 29, so zmianaMiasta ends true only when both conditions hold.
                bool zmianaMiasta = string.Compare(pitNag.pMiasto.Trim(), pitPoz.kopMiasto.Trim(), StringComparison.OrdinalIgnoreCase) != 0;
                if (zmianaMiasta)
                {
                    zmianaMiasta = WyzszeKosztyUzyskania(rw.NrEwid, vRok, symPit, vWersjaFor, 29);
                }

                // Kind code: neither condition gives "1", two contracts only "2", city only "3",
                // and both "4".
                bool wieleUmow = DwieUmowy(rw.NrEwid, vRok);
                if (zmianaMiasta | wieleUmow)
                {
                    if (wieleUmow && !zmianaMiasta)
                        rodzUProg = "2";
                    if (!wieleUmow && zmianaMiasta)
                        rodzUProg = "3";
                    if (wieleUmow && zmianaMiasta)
                        rodzUProg = "4";
                }

                // pitWart sums the person's detail rows per field. dicKodyPL collects, for fields
                // above 74, the codes that fed each field.
                Dictionary<short, PIT_Wartosci_Osoby> pitWart = new Dictionary<short, PIT_Wartosci_Osoby>();
                Dictionary<short, string> dicKodyPL = new Dictionary<short, string>();
                foreach (DSExportPit.RobPIT02Row rw1 in rekordyPracownika)
                {
                    PIT_Wartosci_Osoby po = new PIT_Wartosci_Osoby();
                    // When the field is not yet in pitWart, a fresh total is started.
                    bool nowe = !pitWart.TryGetValue(rw1.NrPolaPrzych, out po);
                    if (nowe)
                        po = new PIT_Wartosci_Osoby();

                    // The whole row is passed as well, so the under-26, benefit and exemption
                    // values reach the field totals.
                    po.AktualizujWartosci(rw1.NrPolaPrzych, rw1.Przychod, rw1.Koszty, rw1.Przychod - rw1.Koszty, rw1.Podatek, rw1.ZUS, rw1.NFZ, rw1);

                    if (nowe)
                    {
                        // The first code met for a field is kept; the author-rights limit below is
                        // looked up by it.
                        po.pierwszyKodPrzych = rw1.KodPrzych;
                        pitWart.Add(rw1.NrPolaPrzych, po);
                    }
                    else
                        pitWart[rw1.NrPolaPrzych] = po;

                    // Example: codes A and then B on field 80 give "|A|B".
                    if (rw1.NrPolaPrzych > 74)
                    {
                        string kodPrzy = rw1.KodPrzych;
                        string kodPL = "";
                        bool dodany = dicKodyPL.TryGetValue(rw1.NrPolaPrzych, out kodPL);
                        kodPL = kodPL + "|" + kodPrzy;
                        if (!dodany)
                            dicKodyPL.Add(rw1.NrPolaPrzych, kodPL);
                        else
                            dicKodyPL[rw1.NrPolaPrzych] = kodPL;
                    }
                }

                decimal zusT = 0;
                decimal nfzT = 0;
                decimal PodZasZus = 0;
                foreach (var dane1 in pitWart)
                {
                    int dodCol = 0;
                    int nrPP = dane1.Key;
                    // Field 29 present means P028 will be written.
                    if (nrPP == 29)
                        czysa29 = true;
                    // Fields below 74 are amounts laid out in consecutive columns. Other fields
                    // are a name-and-amount pair.
                    if (nrPP < 74)
                    {
                        // Fields 59 and 62 take the author-rights layout in the else branch.
                        if (nrPP != 62 && nrPP != 59)
                        {
                            bool czyKoszty = dane1.Value.koszty > 0;
                            // Income goes in the field's own column. Example, field 44 with costs:
                            // P044 income, P045 costs, P046 income minus costs, P047 tax. Field 29
                            // always gets a costs column: P029, P030, P031, then tax at P033, two
                            // steps on for 29.
                            pozPitS.Add("P" + (nrPP + dodCol).ToString().PadLeft(3, '0'), dane1.Value.przychod.ToString("F2"));
                            if (nrPP == 29)
                            {
                                // Benefit tax of field 29 is collected and placed after the loop.
                                PodZasZus += dane1.Value.podatekZasZus;
                                // Under-26 income on field 29 goes to P036, its costs to P037 and
                                // its tax to P040, and P032 is written as 0. Benefits, when
                                // present, go to P064 and P066, with P067 and P068 written as 0.
                                if (dane1.Value.przychodPit0 > 0)
                                {
                                    DodajDecDoDict(pozPitS, "P032", 0, "F2");
                                    DodajDecDoDict(pozPitS, "P036", dane1.Value.przychodPit0, "F2");
                                    DodajDecDoDict(pozPitS, "P037", dane1.Value.kosztyPit0, "F2");
                                    DodajDecDoDict(pozPitS, "P040", dane1.Value.podatekPit0, "F2");

                                    if (Math.Abs(dane1.Value.zasilkiZus) > 0)
                                    {
                                        DodajDecDoDict(pozPitS, "P064", dane1.Value.zasilkiZus, "F2");
                                        DodajDecDoDict(pozPitS, "P066", dane1.Value.zasilkiZus, "F2");
                                        DodajDecDoDict(pozPitS, "P067", 0, "F2");
                                        DodajDecDoDict(pozPitS, "P068", 0, "F2");
                                    }
                                }
                                else if (Math.Abs(dane1.Value.zasilkiZus) > 0)
                                {
                                    DodajDecDoDict(pozPitS, "P064", dane1.Value.zasilkiZus, "F2");
                                    DodajDecDoDict(pozPitS, "P066", dane1.Value.zasilkiZus, "F2");
                                    DodajDecDoDict(pozPitS, "P068", 0, "F2");
                                }
                            }
                            // Under-26 amounts of field 34 go to P041 and P042. Their tax shares
                            // P040 with field 29.
                            if (nrPP == 34 && dane1.Value.przychodPit0 > 0)
                            {
                                DodajDecDoDict(pozPitS, "P041", dane1.Value.przychodPit0, "F2");
                                DodajDecDoDict(pozPitS, "P042", dane1.Value.kosztyPit0, "F2");
                                DodajDecDoDict(pozPitS, "P040", dane1.Value.podatekPit0, "F2");
                            }

                            // Under-26 amounts of field 51 go to P055, P056 and P058.
                            if (nrPP == 51 && dane1.Value.przychodPit0 > 0)
                            {
                                DodajDecDoDict(pozPitS, "P055", dane1.Value.przychodPit0, "F2");
                                DodajDecDoDict(pozPitS, "P056", dane1.Value.kosztyPit0, "F2");
                                DodajDecDoDict(pozPitS, "P058", dane1.Value.podatekPit0, "F2");
                            }

                            // A costs column follows when costs are above 0, and always for fields
                            // 29 and 51.
                            if (czyKoszty || nrPP == 29 || nrPP == 51)
                            {
                                dodCol++;
                                DodajDecDoDict(pozPitS, "P" + (nrPP + dodCol).ToString().PadLeft(3, '0'), dane1.Value.koszty, "F2");
                            }
                            dodCol++;
                            // 34 and 62 are folded into 29 and 59 for the income-minus-costs and
                            // tax columns, so they add to those fields' totals. Example: field 34
                            // with costs writes P034 and P035, then adds to P031 and P033.
                            if (nrPP == 34) nrPP = 29;
                            if (nrPP == 62) nrPP = 59;
                            DodajDecDoDict(pozPitS, "P" + (nrPP + dodCol).ToString().PadLeft(3, '0'), dane1.Value.dochod, "F2");
                            int dodCol2 = 0;
                            // Step from the income-minus-costs column to the tax column: 2 for 29,
                            // 39 and 66, otherwise 1.
                            switch (nrPP)
                            {
                                case 29:
                                    dodCol2 = 2;
                                    break;
                                case 39:
                                    dodCol2 = 2;
                                    break;
                                case 66:
                                    dodCol2 = 2;
                                    break;
                                default:
                                    dodCol2 = 1;
                                    break;
                            }
                            // Tax is rounded to whole units (midpoints to even) and stored without
                            // decimals.
                            DodajDecDoDict(pozPitS, "P" + (nrPP + dodCol + dodCol2).ToString().PadLeft(3, '0'), Math.Round(dane1.Value.podatek, 0), "");
                        }
                        else
                        {
                            // Author-rights layout: income minus costs at n+1 and tax at n+2.
                            // Income is then split against the limit for the field's first code
                            // and the year.
                            DodajDecDoDict(pozPitS, "P" + (nrPP + 1).ToString().PadLeft(3, '0'), dane1.Value.dochod, "F2");
                            DodajDecDoDict(pozPitS, "P" + (nrPP + 2).ToString().PadLeft(3, '0'), Math.Round(dane1.Value.podatek, 0), "");
                            decimal wartd = dane1.Value.przychod;
                            PrzychodyZPrawAutorskich dp = new PrzychodyZPrawAutorskich(wartd, dane1.Value.pierwszyKodPrzych, vRok);
                            // Above the limit, the excess goes to the field's own column, the
                            // limit to n+3 and the limit's costs to n+4. Example with a limit of
                            // 100000: income 120000 on field 59 gives P059 20000.00 and P062
                            // 100000.00.
                            if (wartd > dp.LimitPrzychodu)
                            {
                                DodajDecDoDict(pozPitS, "P" + nrPP.ToString().PadLeft(3, '0'), (wartd - dp.LimitPrzychodu), "F2");
                                DodajDecDoDict(pozPitS, "P" + (nrPP + 3).ToString().PadLeft(3, '0'), dp.LimitPrzychodu, "F2");
                                DodajDecDoDict(pozPitS, "P" + (nrPP + 4).ToString().PadLeft(3, '0'), dp.LimitKUPrzychodu, "F2");
                            }
                            else
                            {
                                // Within the limit, the whole income goes to n+3 and the actual
                                // costs to n+4, and P059 is written as 0.
                                DodajDecDoDict(pozPitS, "P" + (nrPP + 3).ToString().PadLeft(3, '0'), wartd, "F2");
                                DodajDecDoDict(pozPitS, "P" + (nrPP + 4).ToString().PadLeft(3, '0'), dane1.Value.koszty, "F2");
                                DodajDecDoDict(pozPitS, "P059", 0, "F2");

                            }
                        }
                        // ZUS and health contributions of every amount field are totalled for P069
                        // and P072.
                        zusT += dane1.Value.zus;
                        nfzT += dane1.Value.nfz;
                        // The under-26 exemption goes to P086. It also goes to P087 for field 29,
                        // including 34 folded above, or to P088 for field 51.
                        if (Math.Abs(dane1.Value.inneOdliczenia) > 0)
                        {
                            DodajDecDoDict(pozPitS, "P086", dane1.Value.inneOdliczenia, "F2");
                            if (nrPP == 29)
                                DodajDecDoDict(pozPitS, "P087", dane1.Value.inneOdliczenia, "F2");

                            if (nrPP == 51)
                                DodajDecDoDict(pozPitS, "P088", dane1.Value.inneOdliczenia, "F2");
                        }
                    }
                    else
                    {
                        // Names of the distinct codes that fed the field are joined without a
                        // separator and written in the field's column. The income goes in the next
                        // column.
                        string[] kodyPrzych = dicKodyPL[(short)nrPP].Split('|').Distinct().ToArray();
                        StringBuilder nazwyPrzych = new StringBuilder();
                        foreach (string kodPrzych in kodyPrzych)
                            nazwyPrzych.Append(KPSlRodzPrzy.DajObiekt(kodPrzych).nazwa.Trim());
                        pozPitS.Add("P" + nrPP.ToString().PadLeft(3, '0'), nazwyPrzych.ToString());
                        DodajDecDoDict(pozPitS, "P" + (nrPP + 1).ToString().PadLeft(3, '0'), dane1.Value.przychod, "F2");
                    }
                }
                if (czysa29)
                {
                    pozPitS.Add("P028", rodzUProg);
                }

                // Benefit tax goes to P033 when any of P029, P034, P036 or P041 holds a positive
                // amount, otherwise to P068.
                if (Math.Abs(PodZasZus) > 0)
                {
                    if (DajDecZDict(pozPitS, "P029") + DajDecZDict(pozPitS, "P034")
                        + DajDecZDict(pozPitS, "P036") + DajDecZDict(pozPitS, "P041") > 0)
                    {
                        DodajDecDoDict(pozPitS, "P033", PodZasZus, "F2");
                    }
                    else
                    {
                        DodajDecDoDict(pozPitS, "P068", PodZasZus, "F2");
                    }
                }
                // Total ZUS and health contributions are always written; the under-26 splits below
                // are written only when non-zero.
                pozPitS.Add("P069", zusT.ToString("F2"));
                pozPitS.Add("P072", nfzT.ToString("F2"));

                decimal sz1 = pitWart.Values.Sum(w => w.zusPit0);
                if (Math.Abs(sz1) > 0)
                    pozPitS.Add("P070", sz1.ToString("F2"));

                sz1 = pitWart.Values.Sum(w => w.zusPit0DoOdlicz);
                if (Math.Abs(sz1) > 0)
                    pozPitS.Add("P071", sz1.ToString("F2"));

                sz1 = pitWart.Values.Sum(w => w.nfzPit0);
                if (Math.Abs(sz1) > 0)
                    pozPitS.Add("P073", sz1.ToString("F2"));

                sz1 = pitWart.Values.Sum(w => w.nfzPit0DoOdlicz);
                if (Math.Abs(sz1) > 0)
                    pozPitS.Add("P074", sz1.ToString("F2"));

                // Fixed value for the form's final field.
                pozPitS.Add("P089", "2");
            }
            catch (Exception)
            {
                // Rethrown, so the export's catch shows one error and no file is written.
                throw;
            }

            return pozPitS;
        }

        /// <summary>
        /// Generuje PIT-11 w wersji 22 - 24
        /// </summary>
        /// <param name="rw"></param>
        /// <param name="pitNag"></param>
        /// <param name="rekordyPracownika"></param>
        /// <param name="pSyForm"></param>
        /// <param name="czyconajmniej24"></param>
        /// <returns></returns>
        private Dictionary<string, string> Pit11_22(DSExportPit.RobPIT02Row rw, PIT_Naglowek pitNag,
            DSExportPit.RobPIT02Row[] rekordyPracownika, string pSyForm, bool czyconajmniej24 = false)
        {
            // Symbol and template from "symbol_template", used only for the raised-costs question.
            string symPit = pSyForm.Substring(0, pSyForm.IndexOf("_"));
            int vWersjaFor = int.Parse(pSyForm.Substring(pSyForm.IndexOf("_") + 1, 2));
            string rodzUProg = "1";
            // Set when field 29 has data; P028 is written only then.
            bool czydw28 = false;
            int vRok = int.Parse(pitNag.pRok);
            Dictionary<string, string> pozPitS = new Dictionary<string, string>();
            XKOP kop = XKOP.DajObiekt("XKP", rw.NrEwid);
            PIT_Pozycje pitPoz = new PIT_Pozycje(kop, vRok, "PIT-11", this.upr);
            try
            {
                pozPitS.Add("P001", pitNag.pNIP);
                pozPitS.Add("P004", pitNag.pRok);
                try
                {
                    // This layout is one field lower than the template 25 to 26 layout: office
                    // code P005, purpose P006, payer type P007.
                    pozPitS.Add("P005", XSlUS.DajObiekt(kop.nrUS).kodEUS);
                }
                catch { };
                pozPitS.Add("P006", pitNag.pCel);

                pozPitS.Add("P007", pitNag.pRodzajPlatn);
                var dane = pitNag.pDanePl.Split(',');
                // Payer type "2" fills P009_1 to P009_3; other types fill P008_1 and P008_2.
                if (pitNag.pRodzajPlatn != "2")
                {
                    if (!string.IsNullOrEmpty(dane[0]))
                        pozPitS.Add("P008_1", dane[0]);
                    if (!string.IsNullOrEmpty(dane[1]))
                        pozPitS.Add("P008_2", dane[1]);
                }
                else
                {
                    if (!string.IsNullOrEmpty(dane[0]))
                        pozPitS.Add("P009_1", dane[0]);
                    if (!string.IsNullOrEmpty(dane[1]))
                        pozPitS.Add("P009_2", dane[1]);
                    if (!string.IsNullOrEmpty(dane[2]))
                        pozPitS.Add("P009_3", dane[2]);
                }
                pozPitS.Add("P010", pitPoz.pZagraniczny);

                bool czyZagr = pitPoz.pZagraniczny != "1";
                pozPitS.Add("Nazwa", kop.nazwisko + " " + kop.imie1);
                pozPitS.Add("P011", kop.pESEL);
                if (czyZagr)
                {
                    if (pitPoz.pRodzajIDZagraniczny == "ZNIP")
                        pozPitS.Add("P012", pitPoz.pIDZagraniczny);
                    else
                        pozPitS.Add("P013", pitPoz.pRodzajIDZagraniczny);
                    pozPitS.Add("P014", pitPoz.kopKraj);
                }

                pozPitS.Add("P015", kop.nazwisko.ToUpper());
                pozPitS.Add("P016", kop.imie1.ToUpper());
                pozPitS.Add("P017", PIT_Pozycje.Data2Str(kop.dataUrodz));
                pozPitS.Add("P018", pitPoz.kopKraj);
                pozPitS.Add("P019", pitPoz.kopWojew);
                pozPitS.Add("P020", pitPoz.kopPowiat);
                pozPitS.Add("P021", pitPoz.kopGmina);
                pozPitS.Add("P022", pitPoz.kopUlica);
                pozPitS.Add("P023", pitPoz.kopNrDom);
                pozPitS.Add("P024", pitPoz.kopNrLokal);
                pozPitS.Add("P025", pitPoz.kopMiasto);
                pozPitS.Add("P026", pitPoz.kopKodPoczt);
                pozPitS.Add("P027", pitPoz.kopPoczta);

                // Here the raised-costs answer for field 29 alone sets zmianaMiasta; the cities
                // are not compared.
                bool zmianaMiasta = WyzszeKosztyUzyskania(rw.NrEwid, vRok, symPit, vWersjaFor, 29);
                bool wieleUmow = DwieUmowy(rw.NrEwid, vRok);
                if (zmianaMiasta | wieleUmow)
                {
                    if (wieleUmow && !zmianaMiasta)
                        rodzUProg = "2";
                    if (!wieleUmow && zmianaMiasta)
                        rodzUProg = "3";
                    if (wieleUmow && zmianaMiasta)
                        rodzUProg = "4";
                }
                Dictionary<short, PIT_Wartosci_Osoby> pitWart = new Dictionary<short, PIT_Wartosci_Osoby>();
                foreach (DSExportPit.RobPIT02Row rw1 in rekordyPracownika)
                {
                    PIT_Wartosci_Osoby po = new PIT_Wartosci_Osoby();
                    bool nowe = !pitWart.TryGetValue(rw1.NrPolaPrzych, out po);
                    if (nowe)
                        po = new PIT_Wartosci_Osoby();

                    // null as the last argument: this layout has no under-26 or benefit columns.
                    po.AktualizujWartosci(rw1.NrPolaPrzych, rw1.Przychod, rw1.Koszty,
                        rw1.Przychod - rw1.Koszty, rw1.Podatek, rw1.ZUS, rw1.NFZ, null);

                    if (nowe)
                    {
                        po.pierwszyKodPrzych = rw1.KodPrzych;
                        pitWart.Add(rw1.NrPolaPrzych, po);
                    }
                    else
                        pitWart[rw1.NrPolaPrzych] = po;
                }

                decimal zusT = 0;
                decimal nfzT = 0;
                foreach (var dane1 in pitWart)
                {
                    int dodCol = 0;
                    int nrPP = dane1.Key;
                    if (nrPP == 29)
                        czydw28 = true;
                    // Fields 60 and 57 take the author-rights layout.
                    if (nrPP != 60 && nrPP != 57)
                    {
                        bool czyKoszty = dane1.Value.koszty > 0;
                        // A costs column appears only when costs are above 0. Example, field 29
                        // with costs: P029, P030, P031, tax P033. Without costs: P029, income
                        // minus costs at P030, tax at P032.
                        pozPitS.Add("P" + (nrPP + dodCol).ToString().PadLeft(3, '0'), dane1.Value.przychod.ToString("F2"));
                        if (czyKoszty)
                        {
                            dodCol++;

                            pozPitS.Add("P" + (nrPP + dodCol).ToString().PadLeft(3, '0'), dane1.Value.koszty.ToString("F2"));
                        }
                        dodCol++;
                        // 34 is folded into 29 for the income-minus-costs and tax columns.
                        if (nrPP == 34) nrPP = 29;

                        DodajDecDoDict(pozPitS, "P" + (nrPP + dodCol).ToString().PadLeft(3, '0'), dane1.Value.dochod, "F2");
                        int dodCol2 = 0;
                        switch (nrPP)
                        {
                            case 29:
                                dodCol2 = 2;
                                break;
                            case 39:
                                dodCol2 = 2;
                                break;
                            case 66:
                                dodCol2 = 2;
                                break;
                            default:
                                dodCol2 = 1;
                                break;
                        }
                        DodajDecDoDict(pozPitS, "P" + (nrPP + dodCol + dodCol2).ToString().PadLeft(3, '0'), Math.Round(dane1.Value.podatek, 0), "");
                    }
                    else
                    {
                        DodajDecDoDict(pozPitS, "P" + (nrPP + 1).ToString().PadLeft(3, '0'), dane1.Value.dochod, "F2");
                        DodajDecDoDict(pozPitS, "P" + (nrPP + 2).ToString().PadLeft(3, '0'), Math.Round(dane1.Value.podatek, 0), "");
                        decimal wartd = dane1.Value.przychod;
                        PrzychodyZPrawAutorskich dp = new PrzychodyZPrawAutorskich(wartd, dane1.Value.pierwszyKodPrzych, vRok);
                        if (wartd > dp.LimitPrzychodu)
                        {
                            DodajDecDoDict(pozPitS, "P" + nrPP.ToString().PadLeft(3, '0'), (wartd - dp.LimitPrzychodu), "F2");
                            DodajDecDoDict(pozPitS, "P" + (nrPP + 3).ToString().PadLeft(3, '0'), dp.LimitPrzychodu, "F2");
                            DodajDecDoDict(pozPitS, "P" + (nrPP + 4).ToString().PadLeft(3, '0'), dp.LimitKUPrzychodu, "F2");
                        }
                        else
                        {
                            DodajDecDoDict(pozPitS, "P" + (nrPP + 3).ToString().PadLeft(3, '0'), wartd, "F2");
                            DodajDecDoDict(pozPitS, "P" + (nrPP + 4).ToString().PadLeft(3, '0'), dane1.Value.koszty, "F2");
                            // Within the limit, P057 is written as 0.
                            DodajDecDoDict(pozPitS, "P057", 0, "F2");

                        }
                    }
                    // Contributions of every field, including the author-rights ones, are
                    // totalled.
                    zusT += dane1.Value.zus;
                    nfzT += dane1.Value.nfz;
                }
                if (czydw28)
                {
                    pozPitS.Add("P028", rodzUProg);
                }

                pozPitS.Add("P070", zusT.ToString("F2"));
                pozPitS.Add("P072", nfzT.ToString("F2"));

                // The final fixed field is P076 up to template 23 and P085 from template 24.
                if (!czyconajmniej24)
                    pozPitS.Add("P076", "2");
                else
                    pozPitS.Add("P085", "2");
            }
            catch
            {
                throw;
            }
            return pozPitS;
        }

        /// <summary>
        /// Generuje PIT-11 w wersji 20 oraz 21
        /// </summary>
        /// <param name="rw"></param>
        /// <param name="pitNag"></param>
        /// <param name="rekordyPracownika"></param>
        /// <returns></returns>
        private Dictionary<string, string> Pit11_20(DSExportPit.RobPIT02Row rw, PIT_Naglowek pitNag,
            DSExportPit.RobPIT02Row[] rekordyPracownika)
        {
            // Older layout with no foreign block; person data sits at P010 to P023.
            int vRok = int.Parse(pitNag.pRok);
            Dictionary<string, string> pozPitS = new Dictionary<string, string>();
            XKOP kop = XKOP.DajObiekt("XKP", rw.NrEwid);
            PIT_Pozycje pitPoz = new PIT_Pozycje(kop, vRok, "PIT-11", this.upr);
            try
            {
                pozPitS.Add("P001", pitNag.pNIP);
                pozPitS.Add("P004", pitNag.pRok);
                try
                {
                    pozPitS.Add("P005", XSlUS.DajObiekt(kop.nrUS).kodEUS);
                }
                catch { };
                pozPitS.Add("P006", pitNag.pCel);

                pozPitS.Add("P007", pitNag.pRodzajPlatn);
                var dane = pitNag.pDanePl.Split(',');
                if (pitNag.pRodzajPlatn != "2")
                {
                    if (!string.IsNullOrEmpty(dane[0]))
                        pozPitS.Add("P008_1", dane[0]);
                    if (!string.IsNullOrEmpty(dane[1]))
                        pozPitS.Add("P008_2", dane[1]);
                }
                else
                {
                    if (!string.IsNullOrEmpty(dane[0]))
                        pozPitS.Add("P009_1", dane[0]);
                    if (!string.IsNullOrEmpty(dane[1]))
                        pozPitS.Add("P009_2", dane[1]);
                    if (!string.IsNullOrEmpty(dane[2]))
                        pozPitS.Add("P009_3", dane[2]);
                }
                pozPitS.Add("Nazwa", kop.nazwisko + " " + kop.imie1);
                pozPitS.Add("P010", kop.pESEL);
                pozPitS.Add("P011", kop.nazwisko.ToUpper());
                pozPitS.Add("P012", kop.imie1.ToUpper());
                pozPitS.Add("P013", PIT_Pozycje.Data2Str(kop.dataUrodz));
                pozPitS.Add("P014", pitPoz.kopKraj);
                pozPitS.Add("P015", pitPoz.kopWojew);
                pozPitS.Add("P016", pitPoz.kopPowiat);
                pozPitS.Add("P017", pitPoz.kopGmina);
                pozPitS.Add("P018", pitPoz.kopUlica);
                pozPitS.Add("P019", pitPoz.kopNrDom);
                pozPitS.Add("P020", pitPoz.kopNrLokal);
                pozPitS.Add("P021", pitPoz.kopMiasto);
                pozPitS.Add("P022", pitPoz.kopKodPoczt);
                pozPitS.Add("P023", pitPoz.kopPoczta);

                // Exact, case-sensitive comparison of the two city names. Here a differing city
                // alone gives code "3".
                bool zmianaMiasta = pitNag.pMiasto != pitPoz.kopMiasto;
                bool wieleUmow = DwieUmowy(rw.NrEwid, vRok);
                string rodzajUProg = "1";
                if (zmianaMiasta | wieleUmow)
                {
                    if (wieleUmow && !zmianaMiasta)
                        rodzajUProg = "2";
                    if (!wieleUmow && zmianaMiasta)
                        rodzajUProg = "3";
                    if (wieleUmow && zmianaMiasta)
                        rodzajUProg = "4";
                }
                Dictionary<short, PIT_Wartosci_Osoby> pitWart = new Dictionary<short, PIT_Wartosci_Osoby>();
                // Set when field 25 has data; P024 is written only then.
                bool czysa25 = false;
                foreach (DSExportPit.RobPIT02Row rw1 in rekordyPracownika)
                {
                    PIT_Wartosci_Osoby po = new PIT_Wartosci_Osoby();
                    bool nowe = !pitWart.TryGetValue(rw1.NrPolaPrzych, out po);
                    if (nowe)
                        po = new PIT_Wartosci_Osoby();

                    po.AktualizujWartosci(rw1.NrPolaPrzych, rw1.Przychod, rw1.Koszty,
                        rw1.Przychod - rw1.Koszty, rw1.Podatek, rw1.ZUS, rw1.NFZ, null);

                    if (nowe)
                    {
                        po.pierwszyKodPrzych = rw1.KodPrzych;
                        pitWart.Add(rw1.NrPolaPrzych, po);
                    }
                    else
                        pitWart[rw1.NrPolaPrzych] = po;
                }

                decimal zusT = 0;
                decimal nfzT = 0;
                foreach (var dane1 in pitWart)
                {
                    int dodCol = 0;
                    int nrPP = dane1.Key;
                    if (nrPP == 25)
                        czysa25 = true;
                    // Fields 56 and 53 take the author-rights layout.
                    if (nrPP != 56 && nrPP != 53)
                    {
                        bool czyKoszty = true;
                        // The map comes from KPEkspPIT_TXT_OSOBY and must already be built.
                        // TryGetValue sets czyKoszty to false when the code is missing, so the
                        // initial true holds only for codes found in the map.
                        dicSlRodzPrzKUPB.TryGetValue(dane1.Value.pierwszyKodPrzych, out czyKoszty);
                        pozPitS.Add("P" + (nrPP + dodCol).ToString().PadLeft(3, '0'), dane1.Value.przychod.ToString("F2"));
                        // The costs column is reserved even when no costs are written, so income
                        // minus costs always sits two columns on. Example, field 25: P025, P026
                        // for costs if any, P027, and tax at 25+2+2 = P029.
                        dodCol++;
                        if (czyKoszty)
                        {
                            pozPitS.Add("P" + (nrPP + dodCol).ToString().PadLeft(3, '0'), dane1.Value.koszty.ToString("F2"));
                        }
                        dodCol++;
                        // 30 is folded into 25 for the income-minus-costs and tax columns.
                        if (nrPP == 30) nrPP = 25;
                        DodajDecDoDict(pozPitS, "P" + (nrPP + dodCol).ToString().PadLeft(3, '0'), dane1.Value.dochod, "F2");
                        int dodCol2 = 0;
                        switch (nrPP)
                        {
                            case 25:
                                dodCol2 = 2;
                                break;
                            case 35:
                                dodCol2 = 2;
                                break;
                            case 62:
                                dodCol2 = 2;
                                break;
                            default:
                                dodCol2 = 1;
                                break;
                        }
                        DodajDecDoDict(pozPitS, "P" + (nrPP + dodCol + dodCol2).ToString().PadLeft(3, '0'), Math.Round(dane1.Value.podatek, 0), "");
                    }
                    else
                    {
                        DodajDecDoDict(pozPitS, "P" + (nrPP + 1).ToString().PadLeft(3, '0'), dane1.Value.dochod, "F2");
                        DodajDecDoDict(pozPitS, "P" + (nrPP + 2).ToString().PadLeft(3, '0'), Math.Round(dane1.Value.podatek, 0), "");
                        decimal wartd = dane1.Value.przychod;
                        PrzychodyZPrawAutorskich dp = new PrzychodyZPrawAutorskich(wartd, dane1.Value.pierwszyKodPrzych, vRok);
                        if (wartd > dp.LimitPrzychodu)
                        {
                            DodajDecDoDict(pozPitS, "P" + nrPP.ToString().PadLeft(3, '0'), (wartd - dp.LimitPrzychodu), "F2");
                            DodajDecDoDict(pozPitS, "P" + (nrPP + 3).ToString().PadLeft(3, '0'), dp.LimitPrzychodu, "F2");
                            DodajDecDoDict(pozPitS, "P" + (nrPP + 4).ToString().PadLeft(3, '0'), dp.LimitKUPrzychodu, "F2");
                        }
                        else
                        {
                            DodajDecDoDict(pozPitS, "P" + (nrPP + 3).ToString().PadLeft(3, '0'), wartd, "F2");
                            DodajDecDoDict(pozPitS, "P" + (nrPP + 4).ToString().PadLeft(3, '0'), dane1.Value.koszty, "F2");
                            // Within the limit, P053 is written as 0.
                            DodajDecDoDict(pozPitS, "P053", 0, "F2");

                        }
                    }
                    zusT += dane1.Value.zus;
                    nfzT += dane1.Value.nfz;
                }
                if (czysa25)
                {
                    pozPitS.Add("P024", rodzajUProg);
                }

                // Totals and the fixed final field for this layout.
                pozPitS.Add("P066", zusT.ToString("F2"));
                pozPitS.Add("P068", nfzT.ToString("F2"));
                pozPitS.Add("P072", "2");

            }
            catch
            {
                throw;
            }
            return pozPitS;
        }

        /// <summary>
        /// Generuje PIT-11 w wersji 19
        /// </summary>
        /// <param name="rw"></param>
        /// <param name="pitNag"></param>
        /// <param name="rekordyPracownika"></param>
        /// <returns></returns>
        private Dictionary<string, string> Pit11_19(DSExportPit.RobPIT02Row rw, PIT_Naglowek pitNag,
            DSExportPit.RobPIT02Row[] rekordyPracownika)
        {
            // Oldest PIT-11 layout: payer address at P008 to P019 from the header, and person data
            // at P020 to P033.
            int vRok = int.Parse(pitNag.pRok);
            Dictionary<string, string> pozPitS = new Dictionary<string, string>();
            XKOP kop = XKOP.DajObiekt("XKP", rw.NrEwid);
            PIT_Pozycje pitPoz = new PIT_Pozycje(kop, vRok, "PIT-11", this.upr);
            try
            {
                pozPitS.Add("P001", pitNag.pNIP);
                pozPitS.Add("P004", pitNag.pRok);
                try
                {
                    pozPitS.Add("P005", XSlUS.DajObiekt(kop.nrUS).kodEUS);
                }
                catch { };
                pozPitS.Add("P006", pitNag.pCel);

                pozPitS.Add("P007", pitNag.pRodzajPlatn);
                // The whole comma list is written as one value.
                pozPitS.Add("P008", pitNag.pDanePl); ;
                pozPitS.Add("P010", pitNag.pKraj);
                pozPitS.Add("P011", pitNag.pWojew);
                pozPitS.Add("P012", pitNag.pPowiat);
                pozPitS.Add("P013", pitNag.pGmina);
                pozPitS.Add("P014", pitNag.pUlica);
                pozPitS.Add("P015", pitNag.pNrDom);
                pozPitS.Add("P016", pitNag.pNrLokal);
                pozPitS.Add("P017", pitNag.pMiasto);
                pozPitS.Add("P018", pitNag.pKodPoczt);
                pozPitS.Add("P019", pitNag.pPoczta);
                pozPitS.Add("Nazwa", kop.nazwisko + " " + kop.imie1);

                pozPitS.Add("P020", kop.pESEL);
                pozPitS.Add("P021", kop.nazwisko.ToUpper());
                pozPitS.Add("P022", kop.imie1.ToUpper());
                pozPitS.Add("P023", PIT_Pozycje.Data2Str(kop.dataUrodz));
                pozPitS.Add("P024", pitPoz.kopKraj);
                pozPitS.Add("P025", pitPoz.kopWojew);
                pozPitS.Add("P026", pitPoz.kopPowiat);
                pozPitS.Add("P027", pitPoz.kopGmina);
                pozPitS.Add("P028", pitPoz.kopUlica);
                pozPitS.Add("P029", pitPoz.kopNrDom);
                pozPitS.Add("P030", pitPoz.kopNrLokal);
                pozPitS.Add("P031", pitPoz.kopMiasto);
                pozPitS.Add("P032", pitPoz.kopKodPoczt);
                pozPitS.Add("P033", pitPoz.kopPoczta);

                bool zmianaMiasta = pitNag.pMiasto != pitPoz.kopMiasto;
                bool wieleUmow = DwieUmowy(rw.NrEwid, vRok);
                string rodzajUProg = "1";
                if (zmianaMiasta | wieleUmow)
                {
                    if (wieleUmow && !zmianaMiasta)
                        rodzajUProg = "2";
                    if (!wieleUmow && zmianaMiasta)
                        rodzajUProg = "3";
                    if (wieleUmow && zmianaMiasta)
                        rodzajUProg = "4";
                }

                Dictionary<short, PIT_Wartosci_Osoby> pitWart = new Dictionary<short, PIT_Wartosci_Osoby>();
                // Set when field 35 has data; P034 is written only then.
                bool czysa35 = false;
                foreach (DSExportPit.RobPIT02Row rw1 in rekordyPracownika)
                {
                    PIT_Wartosci_Osoby po = new PIT_Wartosci_Osoby();
                    bool nowe = !pitWart.TryGetValue(rw1.NrPolaPrzych, out po);
                    if (nowe)
                        po = new PIT_Wartosci_Osoby();

                    po.AktualizujWartosci(rw1.NrPolaPrzych, rw1.Przychod, rw1.Koszty,
                        rw1.Przychod - rw1.Koszty, rw1.Podatek, rw1.ZUS, rw1.NFZ, null);

                    if (nowe)
                    {
                        po.pierwszyKodPrzych = rw1.KodPrzych;
                        pitWart.Add(rw1.NrPolaPrzych, po);
                    }
                    else
                        pitWart[rw1.NrPolaPrzych] = po;
                }

                decimal zusT = 0;
                decimal nfzT = 0;
                foreach (var dane1 in pitWart)
                {
                    int dodCol = 0;
                    int nrPP = dane1.Key;
                    if (nrPP == 35)
                        czysa35 = true;

                    // Same costs rule as Pit11_20: codes missing from dicSlRodzPrzKUPB get no
                    // costs column.
                    bool czyKoszty = true;
                    dicSlRodzPrzKUPB.TryGetValue(dane1.Value.pierwszyKodPrzych, out czyKoszty);
                    // No author-rights branch here. Example, field 45 with costs: P045, P046,
                    // P047, and tax at 45+2+2 = P049.
                    pozPitS.Add("P" + (nrPP + dodCol).ToString().PadLeft(3, '0'), dane1.Value.przychod.ToString("F2"));
                    if (czyKoszty)
                    {
                        dodCol++;
                        pozPitS.Add("P" + (nrPP + dodCol).ToString().PadLeft(3, '0'), dane1.Value.koszty.ToString("F2"));
                    }
                    dodCol++;
                    // 40 is folded into 35 for the income-minus-costs and tax columns.
                    if (nrPP == 40) nrPP = 35;
                    DodajDecDoDict(pozPitS, "P" + (nrPP + dodCol).ToString().PadLeft(3, '0'), dane1.Value.dochod, "F2");
                    int dodCol2 = 0;
                    switch (nrPP)
                    {
                        case 35:
                            dodCol2 = 2;
                            break;
                        case 45:
                            dodCol2 = 2;
                            break;
                        case 71:
                            dodCol2 = 2;
                            break;
                        default:
                            dodCol2 = 1;
                            break;
                    }
                    DodajDecDoDict(pozPitS, "P" + (nrPP + dodCol + dodCol2).ToString().PadLeft(3, '0'), Math.Round(dane1.Value.podatek, 0), "");
                    zusT += dane1.Value.zus;
                    nfzT += dane1.Value.nfz;
                }
                if (czysa35)
                {
                    pozPitS.Add("P034", rodzajUProg);
                }

                pozPitS.Add("P075", zusT.ToString("F2"));
                pozPitS.Add("P077", nfzT.ToString("F2"));
                // Fixed final field, written as "02" in this layout.
                pozPitS.Add("P081", "02");

            }
            catch
            {
                throw;
            }
            return pozPitS;
        }
        #endregion

        #region Generowanie PIT-40
        /// <summary>
        /// Generuje PIT-40 w wersji 21 oraz 22
        /// </summary>
        /// <param name="rw"></param>
        /// <param name="pitNag"></param>
        /// <param name="rekordyPracownika"></param>
        /// <param name="pSyForm"></param>
        /// <returns></returns>
        private Dictionary<string, string> Pit40_21(DSExportPit.RobPIT02Row rw, PIT_Naglowek pitNag,
            DSExportPit.RobPIT02Row[] rekordyPracownika, string pSyForm)
        {
            // Annual calculation form. Besides the field columns, it computes the tax due on the
            // person's total income minus contributions and declared deductions. It then applies
            // the allowance, the health deduction and the tax deductions, and writes the
            // settlement. Errors are shown and give null, so that person is skipped in the export.
            string symPit = pSyForm.Substring(0, pSyForm.IndexOf("_"));
            int vWersjaFor = int.Parse(pSyForm.Substring(pSyForm.IndexOf("_") + 1, 2));
            string rodzUProg = "1";
            bool czydw28 = false;
            int vRok = int.Parse(pitNag.pRok);
            Dictionary<string, string> pozPitS = new Dictionary<string, string>();
            XKOP kop = XKOP.DajObiekt("XKP", rw.NrEwid);
            PIT_Pozycje pitPoz = new PIT_Pozycje(kop, vRok, "PIT-40", this.upr);
            try
            {

                pozPitS.Add("P001", pitNag.pNIP);
                pozPitS.Add("P004", pitNag.pRok);
                try
                {
                    pozPitS.Add("P005", XSlUS.DajObiekt(kop.nrUS).kodEUS);
                }
                catch { };
                pozPitS.Add("P006", pitNag.pCel);
                pozPitS.Add("P007", pitNag.pRodzajPlatn);

                // All three payer parts are written whatever the payer type.
                var dane = pitNag.pDanePl.Split(',');
                if (!string.IsNullOrEmpty(dane[0]))
                    pozPitS.Add("P008_1", dane[0]);
                if (!string.IsNullOrEmpty(dane[1]))
                    pozPitS.Add("P008_2", dane[1]);
                if (!string.IsNullOrEmpty(dane[2]))
                    pozPitS.Add("P008_3", dane[2]);

                pozPitS.Add("P009", pitPoz.pZagraniczny);

                bool czyZagr = pitPoz.pZagraniczny != "1";
                pozPitS.Add("Nazwa", kop.nazwisko + " " + kop.imie1);
                if (czyZagr)
                {
                    if (pitPoz.pRodzajIDZagraniczny == "ZNIP")
                        pozPitS.Add("P011", pitPoz.pIDZagraniczny);
                    else
                        pozPitS.Add("P012", pitPoz.pRodzajIDZagraniczny);
                    pozPitS.Add("P013", pitPoz.kopKraj);
                }
                // PESEL is added after the foreign block, but once keys are sorted it still lands
                // in position as P010.
                pozPitS.Add("P010", kop.pESEL);

                pozPitS.Add("P014", kop.nazwisko.ToUpper());
                pozPitS.Add("P015", kop.imie1.ToUpper());
                pozPitS.Add("P016", PIT_Pozycje.Data2Str(kop.dataUrodz));
                pozPitS.Add("P017", pitPoz.kopKraj);
                pozPitS.Add("P018", pitPoz.kopWojew);
                pozPitS.Add("P019", pitPoz.kopPowiat);
                pozPitS.Add("P020", pitPoz.kopGmina);
                pozPitS.Add("P021", pitPoz.kopUlica);
                pozPitS.Add("P022", pitPoz.kopNrDom);
                pozPitS.Add("P023", pitPoz.kopNrLokal);
                pozPitS.Add("P024", pitPoz.kopMiasto);
                pozPitS.Add("P025", pitPoz.kopKodPoczt);
                pozPitS.Add("P026", pitPoz.kopPoczta);

                // As in Pit11_22, zmianaMiasta is just the raised-costs answer for field 29.
                bool zmianaMiasta = WyzszeKosztyUzyskania(rw.NrEwid, vRok, symPit, vWersjaFor, 29);
                bool wieleUmow = DwieUmowy(rw.NrEwid, vRok);
                if (zmianaMiasta | wieleUmow)
                {
                    if (wieleUmow && !zmianaMiasta)
                        rodzUProg = "2";
                    if (!wieleUmow && zmianaMiasta)
                        rodzUProg = "3";
                    if (wieleUmow && zmianaMiasta)
                        rodzUProg = "4";
                }
                Dictionary<short, PIT_Wartosci_Osoby> pitWart = new Dictionary<short, PIT_Wartosci_Osoby>();
                foreach (DSExportPit.RobPIT02Row rw1 in rekordyPracownika)
                {
                    PIT_Wartosci_Osoby po = new PIT_Wartosci_Osoby();
                    bool nowe = !pitWart.TryGetValue(rw1.NrPolaPrzych, out po);
                    if (nowe)
                        po = new PIT_Wartosci_Osoby();

                    po.AktualizujWartosci(rw1.NrPolaPrzych, rw1.Przychod, rw1.Koszty,
                        rw1.Przychod - rw1.Koszty, rw1.Podatek, rw1.ZUS, rw1.NFZ, null);

                    if (nowe)
                    {
                        po.pierwszyKodPrzych = rw1.KodPrzych;
                        pitWart.Add(rw1.NrPolaPrzych, po);
                    }
                    else
                        pitWart[rw1.NrPolaPrzych] = po;
                }

                decimal zusT = 0;
                decimal nfzT = 0;
                decimal dochSum = 0;
                decimal podatSum = 0;
                foreach (var dane1 in pitWart)
                {
                    int dodCol = 0;
                    int nrPP = dane1.Key;
                    if (nrPP == 29)
                        czydw28 = true;

                    bool czyKoszty = true;
                    dicSlRodzPrzKUPB.TryGetValue(dane1.Value.pierwszyKodPrzych, out czyKoszty);
                    // Field 48 takes the author-rights layout and stays out of the income and tax
                    // sums.
                    if (nrPP != 48)
                    {
                        pozPitS.Add("P" + (nrPP + dodCol).ToString().PadLeft(3, '0'), dane1.Value.przychod.ToString("F2"));
                        if (czyKoszty)
                        {
                            dodCol++;
                            pozPitS.Add("P" + (nrPP + dodCol).ToString().PadLeft(3, '0'), dane1.Value.koszty.ToString("F2"));
                        }
                        dodCol++;
                        // 33 is folded into 29.
                        if (nrPP == 33) nrPP = 29;
                        DodajDecDoDict(pozPitS, "P" + (nrPP + dodCol).ToString().PadLeft(3, '0'), dane1.Value.dochod, "F2");
                        // Income minus costs of the amount fields; this sum is the base for the
                        // tax computed below.
                        dochSum += dane1.Value.dochod;
                        int dodCol2 = 0;
                        // Step to the tax column: 1 for 29, so field 29 writes P029, P030, P031
                        // and tax at P032; 2 for 38 and 75; otherwise 1.
                        switch (nrPP)
                        {
                            case 29:
                                dodCol2 = 1;
                                break;
                            case 38:
                                dodCol2 = 2;
                                break;
                            case 75:
                                dodCol2 = 2;
                                break;
                            default:
                                dodCol2 = 1;
                                break;
                        }
                        DodajDecDoDict(pozPitS, "P" + (nrPP + dodCol + dodCol2).ToString().PadLeft(3, '0'), Math.Round(dane1.Value.podatek, 0), "");
                        // Sum of the rounded per-field taxes.
                        podatSum += Math.Round(dane1.Value.podatek, 0);
                    }
                    else
                    {
                        DodajDecDoDict(pozPitS, "P" + (nrPP + 1).ToString().PadLeft(3, '0'), dane1.Value.dochod, "F2");
                        DodajDecDoDict(pozPitS, "P" + (nrPP + 2).ToString().PadLeft(3, '0'), Math.Round(dane1.Value.podatek, 0), "");
                        decimal wartd = dane1.Value.przychod;
                        PrzychodyZPrawAutorskich dp = new PrzychodyZPrawAutorskich(wartd, dane1.Value.pierwszyKodPrzych, vRok);
                        if (wartd > dp.LimitPrzychodu)
                        {
                            DodajDecDoDict(pozPitS, "P" + nrPP.ToString().PadLeft(3, '0'), (wartd - dp.LimitPrzychodu), "F2");
                            DodajDecDoDict(pozPitS, "P" + (nrPP + 3).ToString().PadLeft(3, '0'), dp.LimitPrzychodu, "F2");
                            DodajDecDoDict(pozPitS, "P" + (nrPP + 4).ToString().PadLeft(3, '0'), dp.LimitKUPrzychodu, "F2");
                        }
                        else
                        {
                            DodajDecDoDict(pozPitS, "P" + (nrPP + 3).ToString().PadLeft(3, '0'), wartd, "F2");
                            DodajDecDoDict(pozPitS, "P" + (nrPP + 4).ToString().PadLeft(3, '0'), dane1.Value.koszty, "F2");
                        }
                    }
                    zusT += dane1.Value.zus;
                    nfzT += dane1.Value.nfz;
                }
                if (czydw28)
                    pozPitS.Add("P028", rodzUProg);

                pozPitS.Add("P059", dochSum.ToString("F2")); // Dochód
                pozPitS.Add("P060", podatSum.ToString("")); // Podatek naliczony
                pozPitS.Add("P061", zusT.ToString("F2")); // Należne składki
                // Health contribution total, which also caps the health deduction below.
                pozPitS.Add("P070", nfzT.ToString("F2"));

                decimal odlrazemV = 0;

                decimal odlrazemX = 0;
                // The person's yearly statement. When present, its income and tax deductions are
                // written and added to the two totals. Its amounts must have values; a missing one
                // ends in the catch.
                KPPodatkiOswiadczRok ko = KPPodatkiOswiadczRok.DajObiekt(rw.NrEwid, vRok);
                if (ko != null)
                {
                    pozPitS.Add("P064", ko.rodzajOdliczOdPrzych);
                    DodajDecDoDict(pozPitS, "P065", ko.kwotaOdliczOdPrzych.Value, "F2");
                    odlrazemV += ko.kwotaOdliczOdPrzych.Value;

                    pozPitS.Add("P073", ko.rodzajOdliczOdPodatk);
                    DodajDecDoDict(pozPitS, "P074", ko.kwotaOdliczOdPodat.Value, "F2");
                    odlrazemX += ko.kwotaOdliczOdPodat.Value;
                }

                // Tax base: income minus contributions minus income deductions, rounded to whole
                // units.
                DodajDecDoDict(pozPitS, "P066", Math.Round(dochSum - zusT - odlrazemV, 0), ""); // Dochod z pomniejszn o odl od przychodu, brak w pit-28

                decimal podatWM = 0;
                decimal od = rw.Ulga;
                CntrlKPPla kpc = new CntrlKPPla(this.upr);
                // The tax for that base comes from the scale with argument 1; no result counts as
                // 0.
                kpc.KPPLA_PODATEK_WgProgu(1, vRok, Math.Round(dochSum - zusT - odlrazemV, 0), out decimal? pDoZapl1, out decimal? pNadwyzka1);
                podatWM = pDoZapl1 ?? 0;// podatWM przed odliczniem ulgi 
                // The allowance comes from the month-13 "RR" records collected into the summary
                // row.
                podatWM -= od;// po odliczeniu ulgi
                if (podatWM < 0)// nie jest dopuszczalna wartość ujemna
                    podatWM = 0;
                // The tax after the allowance is written to two fields, P067 and P069.
                DodajDecDoDict(pozPitS, "P067", podatWM, "F2");
                DodajDecDoDict(pozPitS, "P069", podatWM, "F2");
                decimal odlpod = 0;
                // The health deduction is the smaller of the health total and the tax. Example:
                // health 3000 and tax 3500 give 3000.
                if (nfzT < podatWM)
                    odlpod = nfzT;
                else
                    odlpod = podatWM;

                DodajDecDoDict(pozPitS, "P072", odlpod, "F2");
                // Remaining tax is the tax minus the health deduction minus the tax deductions,
                // rounded, and it isn't clamped at 0. Example, if the scale gives 4000: allowance
                // 500 leaves 3500, health takes 3000, deductions are 0, so P075 is 500.
                DodajDecDoDict(pozPitS, "P075", Math.Round(podatWM - odlpod - odlrazemX, 0), "");
                // A settlement of 0 or more goes to P076; a negative one goes to P077 as a
                // positive amount.
                if (rw.Rozliczenie >= 0)
                    pozPitS.Add("P076", rw.Rozliczenie.ToString("F2"));
                else
                    pozPitS.Add("P077", Math.Abs(rw.Rozliczenie).ToString("F2"));
            }
            catch (Exception exp)
            {
                // The error is shown for this person, and null tells the export to skip them.
                MessageBox.Show(exp.Message);
                return null;
            }
            return pozPitS;
        }

        /// <summary>
        /// Generuje PIT-40 w wersji 19 oraz 20
        /// </summary>
        /// <param name="rw"></param>
        /// <param name="pitNag"></param>
        /// <param name="rekordyPracownika"></param>
        /// <returns></returns>
        private Dictionary<string, string> Pit40_19(DSExportPit.RobPIT02Row rw, PIT_Naglowek pitNag,
            DSExportPit.RobPIT02Row[] rekordyPracownika)
        {
            // Same calculation as Pit40_21 with every field four lower. Income fields start at 25;
            // totals are P055 to P057; the statement goes to P060/P061 and P069/P070; tax to
            // P063/P065; health to P066/P068; the remainder to P071; and the settlement to
            // P072/P073.
            int vRok = int.Parse(pitNag.pRok);
            Dictionary<string, string> pozPitS = new Dictionary<string, string>();
            XKOP kop = XKOP.DajObiekt("XKP", rw.NrEwid);
            PIT_Pozycje pitPoz = new PIT_Pozycje(kop, vRok, "PIT-40", this.upr);
            try
            {
                pozPitS.Add("P001", pitNag.pNIP);
                pozPitS.Add("P004", pitNag.pRok);
                try
                {
                    pozPitS.Add("P005", XSlUS.DajObiekt(kop.nrUS).kodEUS);
                }
                catch { };
                pozPitS.Add("P006", pitNag.pCel);
                pozPitS.Add("P007", pitNag.pRodzajPlatn);

                var dane = pitNag.pDanePl.Split(',');
                if (!string.IsNullOrEmpty(dane[0]))
                    pozPitS.Add("P008_1", dane[0]);
                if (!string.IsNullOrEmpty(dane[1]))
                    pozPitS.Add("P008_2", dane[1]);
                if (!string.IsNullOrEmpty(dane[2]))
                    pozPitS.Add("P008_3", dane[2]);
                pozPitS.Add("Nazwa", kop.nazwisko + " " + kop.imie1);
                pozPitS.Add("P009", kop.pESEL);
                pozPitS.Add("P010", PIT_Pozycje.Data2Str(kop.dataUrodz));
                pozPitS.Add("P011", kop.nazwisko.ToUpper());
                pozPitS.Add("P012", kop.imie1.ToUpper());
                pozPitS.Add("P013", pitPoz.kopKraj);
                pozPitS.Add("P014", pitPoz.kopWojew);
                pozPitS.Add("P015", pitPoz.kopPowiat);
                pozPitS.Add("P016", pitPoz.kopGmina);
                pozPitS.Add("P017", pitPoz.kopUlica);
                pozPitS.Add("P018", pitPoz.kopNrDom);
                pozPitS.Add("P019", pitPoz.kopNrLokal);
                pozPitS.Add("P020", pitPoz.kopMiasto);
                pozPitS.Add("P021", pitPoz.kopKodPoczt);
                pozPitS.Add("P022", pitPoz.kopPoczta);

                // City names are compared exactly; a difference alone gives code "3".
                bool zmianaMiasta = pitNag.pMiasto != pitPoz.kopMiasto;
                bool wieleUmow = DwieUmowy(rw.NrEwid, vRok);
                string rodzajUProg = "1";
                if (zmianaMiasta | wieleUmow)
                {
                    if (wieleUmow && !zmianaMiasta)
                        rodzajUProg = "2";
                    if (!wieleUmow && zmianaMiasta)
                        rodzajUProg = "3";
                    if (wieleUmow && zmianaMiasta)
                        rodzajUProg = "4";
                }
                Dictionary<short, PIT_Wartosci_Osoby> pitWart = new Dictionary<short, PIT_Wartosci_Osoby>();
                bool czydw25 = false;
                foreach (DSExportPit.RobPIT02Row rw1 in rekordyPracownika)
                {
                    PIT_Wartosci_Osoby po = new PIT_Wartosci_Osoby();
                    bool nowe = !pitWart.TryGetValue(rw1.NrPolaPrzych, out po);
                    if (nowe)
                        po = new PIT_Wartosci_Osoby();

                    po.AktualizujWartosci(rw1.NrPolaPrzych, rw1.Przychod, rw1.Koszty,
                        rw1.Przychod - rw1.Koszty, rw1.Podatek, rw1.ZUS, rw1.NFZ, null);

                    if (nowe)
                    {
                        po.pierwszyKodPrzych = rw1.KodPrzych;
                        pitWart.Add(rw1.NrPolaPrzych, po);
                    }
                    else
                        pitWart[rw1.NrPolaPrzych] = po;
                }

                decimal zusT = 0;
                decimal nfzT = 0;
                decimal dochSum = 0;
                decimal podatSum = 0;
                foreach (var dane1 in pitWart)
                {
                    int dodCol = 0;
                    int nrPP = dane1.Key;
                    if (nrPP == 25)
                        czydw25 = true;

                    bool czyKoszty = true;
                    dicSlRodzPrzKUPB.TryGetValue(dane1.Value.pierwszyKodPrzych, out czyKoszty);
                    // Field 44 takes the author-rights layout and stays out of the sums.
                    if (nrPP != 44)
                    {
                        pozPitS.Add("P" + (nrPP + dodCol).ToString().PadLeft(3, '0'), dane1.Value.przychod.ToString("F2"));
                        if (czyKoszty)
                        {
                            dodCol++;
                            pozPitS.Add("P" + (nrPP + dodCol).ToString().PadLeft(3, '0'), dane1.Value.koszty.ToString("F2"));
                        }
                        dodCol++;
                        // 29 is folded into 25, so its income minus costs and its tax add to field
                        // 25's columns.
                        if (nrPP == 29) nrPP = 25;
                        DodajDecDoDict(pozPitS, "P" + (nrPP + dodCol).ToString().PadLeft(3, '0'), dane1.Value.dochod, "F2");
                        dochSum += dane1.Value.dochod;
                        int dodCol2 = 0;
                        // Step to the tax column: 1 for 25, 2 for 34 and 71, otherwise 1.
                        switch (nrPP)
                        {
                            case 25:
                                dodCol2 = 1;
                                break;
                            case 34:
                                dodCol2 = 2;
                                break;
                            case 71:
                                dodCol2 = 2;
                                break;
                            default:
                                dodCol2 = 1;
                                break;
                        }
                        DodajDecDoDict(pozPitS, "P" + (nrPP + dodCol + dodCol2).ToString().PadLeft(3, '0'), Math.Round(dane1.Value.podatek, 0), "");
                        podatSum += Math.Round(dane1.Value.podatek, 0);
                    }
                    else
                    {
                        DodajDecDoDict(pozPitS, "P" + (nrPP + 1).ToString().PadLeft(3, '0'), dane1.Value.dochod, "F2");
                        DodajDecDoDict(pozPitS, "P" + (nrPP + 2).ToString().PadLeft(3, '0'), Math.Round(dane1.Value.podatek, 0), "");
                        decimal wartd = dane1.Value.przychod;
                        PrzychodyZPrawAutorskich dp = new PrzychodyZPrawAutorskich(wartd, dane1.Value.pierwszyKodPrzych, vRok);
                        if (wartd > dp.LimitPrzychodu)
                        {
                            DodajDecDoDict(pozPitS, "P" + nrPP.ToString().PadLeft(3, '0'), (wartd - dp.LimitPrzychodu), "F2");
                            DodajDecDoDict(pozPitS, "P" + (nrPP + 3).ToString().PadLeft(3, '0'), dp.LimitPrzychodu, "F2");
                            DodajDecDoDict(pozPitS, "P" + (nrPP + 4).ToString().PadLeft(3, '0'), dp.LimitKUPrzychodu, "F2");
                        }
                        else
                        {
                            DodajDecDoDict(pozPitS, "P" + (nrPP + 3).ToString().PadLeft(3, '0'), wartd, "F2");
                            DodajDecDoDict(pozPitS, "P" + (nrPP + 4).ToString().PadLeft(3, '0'), dane1.Value.koszty, "F2");
                        }
                    }
                    zusT += dane1.Value.zus;
                    nfzT += dane1.Value.nfz;
                }
                if (czydw25)
                    pozPitS.Add("P024", rodzajUProg);

                pozPitS.Add("P055", dochSum.ToString("F2")); // Dochód
                pozPitS.Add("P056", podatSum.ToString("")); // Podatek naliczony
                pozPitS.Add("P057", zusT.ToString("F2")); // Należne składki
                pozPitS.Add("P066", nfzT.ToString("F2"));

                decimal odlrazemV = 0;

                decimal odlrazemX = 0;
                KPPodatkiOswiadczRok ko = KPPodatkiOswiadczRok.DajObiekt(rw.NrEwid, vRok);
                if (ko != null)
                {
                    pozPitS.Add("P060", ko.rodzajOdliczOdPrzych);
                    DodajDecDoDict(pozPitS, "P061", ko.kwotaOdliczOdPrzych.Value, "F2");
                    odlrazemV += ko.kwotaOdliczOdPrzych.Value;

                    pozPitS.Add("P069", ko.rodzajOdliczOdPodatk);
                    DodajDecDoDict(pozPitS, "P070", ko.kwotaOdliczOdPodat.Value, "F2");
                    odlrazemX += ko.kwotaOdliczOdPodat.Value;
                }

                DodajDecDoDict(pozPitS, "P062", Math.Round(dochSum - zusT - odlrazemV, 0), ""); // Dochod z pomniejszn o odl od przychodu, brak w pit-28

                decimal podatWM = 0;
                decimal od = rw.Ulga;
                CntrlKPPla kpc = new CntrlKPPla(this.upr);
                kpc.KPPLA_PODATEK_WgProgu(1, vRok, Math.Round(dochSum - zusT - odlrazemV, 0), out decimal? pDoZapl1, out decimal? pNadwyzka1);
                podatWM = pDoZapl1 ?? 0;// podatWM przed odliczniem ulgi 
                podatWM -= od;// po odliczeniu ulgi
                if (podatWM < 0)// nie jest dopuszczalna wartość ujemna
                    podatWM = 0;
                // The tax after the allowance is written to both P063 and P065.
                DodajDecDoDict(pozPitS, "P063", podatWM, "F2");
                DodajDecDoDict(pozPitS, "P065", podatWM, "F2");
                decimal odlpod = 0;
                if (nfzT < podatWM)
                    odlpod = nfzT;
                else
                    odlpod = podatWM;

                DodajDecDoDict(pozPitS, "P068", odlpod, "F2");
                // Remainder of the tax after health and tax deductions, not clamped at 0.
                DodajDecDoDict(pozPitS, "P071", Math.Round(podatWM - odlpod - odlrazemX, 0), "");
                if (rw.Rozliczenie >= 0)
                    pozPitS.Add("P072", rw.Rozliczenie.ToString("F2"));
                else
                    pozPitS.Add("P073", Math.Abs(rw.Rozliczenie).ToString("F2"));
            }
            catch (Exception exp)
            {
                // Shown and skipped per person, as in Pit40_21.
                MessageBox.Show(exp.Message);
                return null;
            }
            return pozPitS;
        }

        /// <summary>
        /// Generuje PIT-40 w wersji 17
        /// </summary>
        /// <param name="rw"></param>
        /// <param name="pitNag"></param>
        /// <param name="rekordyPracownika"></param>
        /// <returns></returns>
        private Dictionary<string, string> Pit40_17(DSExportPit.RobPIT02Row rw, PIT_Naglowek pitNag,
            DSExportPit.RobPIT02Row[] rekordyPracownika)
        {
            // Oldest PIT-40 layout: payer address at P008 to P018, person data at P019 to P032,
            // calculation fields at P064 to P082. Unlike the newer layouts, errors are rethrown,
            // so one failing person stops the whole export with an error dialog.
            int vRok = int.Parse(pitNag.pRok);
            Dictionary<string, string> pozPitS = new Dictionary<string, string>();
            XKOP kop = XKOP.DajObiekt("XKP", rw.NrEwid);
            PIT_Pozycje pitPoz = new PIT_Pozycje(kop, vRok, "PIT-40", this.upr);
            try
            {
                pozPitS.Add("P001", pitNag.pNIP);
                pozPitS.Add("P004", pitNag.pRok);
                try
                {
                    pozPitS.Add("P005", XSlUS.DajObiekt(kop.nrUS).kodEUS);
                }
                catch { };
                pozPitS.Add("P006", pitNag.pCel);
                pozPitS.Add("P007", pitNag.pRodzajPlatn);

                pozPitS.Add("P008", pitNag.pDanePl);
                pozPitS.Add("P009", pitNag.pKraj);
                pozPitS.Add("P010", pitNag.pWojew);
                pozPitS.Add("P011", pitNag.pPowiat);
                pozPitS.Add("P012", pitNag.pGmina);
                pozPitS.Add("P013", pitNag.pUlica);
                pozPitS.Add("P014", pitNag.pNrDom);
                pozPitS.Add("P015", pitNag.pNrLokal);
                pozPitS.Add("P016", pitNag.pMiasto);
                pozPitS.Add("P017", pitNag.pKodPoczt);
                pozPitS.Add("P018", pitNag.pPoczta);

                pozPitS.Add("Nazwa", kop.nazwisko + " " + kop.imie1);
                pozPitS.Add("P019", kop.pESEL);
                pozPitS.Add("P020", PIT_Pozycje.Data2Str(kop.dataUrodz));
                pozPitS.Add("P021", kop.nazwisko.ToUpper());
                pozPitS.Add("P022", kop.imie1.ToUpper());
                pozPitS.Add("P023", pitPoz.kopKraj);
                pozPitS.Add("P024", pitPoz.kopWojew);
                pozPitS.Add("P025", pitPoz.kopPowiat);
                pozPitS.Add("P026", pitPoz.kopGmina);
                pozPitS.Add("P027", pitPoz.kopUlica);
                pozPitS.Add("P028", pitPoz.kopNrDom);
                pozPitS.Add("P029", pitPoz.kopNrLokal);
                pozPitS.Add("P030", pitPoz.kopMiasto);
                pozPitS.Add("P031", pitPoz.kopKodPoczt);
                pozPitS.Add("P032", pitPoz.kopPoczta);

                bool zmianaMiasta = pitNag.pMiasto != pitPoz.kopMiasto;
                bool wieleUmow = DwieUmowy(rw.NrEwid, vRok);
                string rodzajUProg = "1";
                if (zmianaMiasta | wieleUmow)
                {
                    if (wieleUmow && !zmianaMiasta)
                        rodzajUProg = "2";
                    if (!wieleUmow && zmianaMiasta)
                        rodzajUProg = "3";
                    if (wieleUmow && zmianaMiasta)
                        rodzajUProg = "4";
                }
                Dictionary<short, PIT_Wartosci_Osoby> pitWart = new Dictionary<short, PIT_Wartosci_Osoby>();
                bool czy35Dopisany = false;
                foreach (DSExportPit.RobPIT02Row rw1 in rekordyPracownika)
                {
                    PIT_Wartosci_Osoby po = new PIT_Wartosci_Osoby();
                    bool nowe = !pitWart.TryGetValue(rw1.NrPolaPrzych, out po);
                    if (nowe)
                        po = new PIT_Wartosci_Osoby();

                    po.AktualizujWartosci(rw1.NrPolaPrzych, rw1.Przychod, rw1.Koszty,
                        rw1.Przychod - rw1.Koszty, rw1.Podatek, rw1.ZUS, rw1.NFZ, null);

                    if (nowe)
                    {
                        po.pierwszyKodPrzych = rw1.KodPrzych;
                        pitWart.Add(rw1.NrPolaPrzych, po);
                    }
                    else
                        pitWart[rw1.NrPolaPrzych] = po;
                }

                decimal zusT = 0;
                decimal nfzT = 0;
                decimal dochSum = 0;
                decimal podatSum = 0;
                foreach (var dane1 in pitWart)
                {
                    int dodCol = 0;
                    int nrPP = dane1.Key;
                    // Set when field 35 has data; P034 is written only then.
                    if (nrPP == 35)
                        czy35Dopisany = true;

                    bool czyKoszty = true;
                    dicSlRodzPrzKUPB.TryGetValue(dane1.Value.pierwszyKodPrzych, out czyKoszty);
                    // No author-rights branch; every field takes the column layout.
                    pozPitS.Add("P" + (nrPP + dodCol).ToString().PadLeft(3, '0'), dane1.Value.przychod.ToString("F2"));
                    if (czyKoszty)
                    {
                        dodCol++;
                        pozPitS.Add("P" + (nrPP + dodCol).ToString().PadLeft(3, '0'), dane1.Value.koszty.ToString("F2"));
                    }
                    dodCol++;
                    // 39 is folded into 35.
                    if (nrPP == 39) nrPP = 35;
                    DodajDecDoDict(pozPitS, "P" + (nrPP + dodCol).ToString().PadLeft(3, '0'), dane1.Value.dochod, "F2");
                    dochSum += dane1.Value.dochod;
                    int dodCol2 = 0;
                    // Step to the tax column: 1 for 35, 2 for 45 and 71, otherwise 1. Example,
                    // field 35 with costs: P035, P036, P037, tax P038.
                    switch (nrPP)
                    {
                        case 35:
                            dodCol2 = 1;
                            break;
                        case 45:
                            dodCol2 = 2;
                            break;
                        case 71:
                            dodCol2 = 2;
                            break;
                        default:
                            dodCol2 = 1;
                            break;
                    }
                    DodajDecDoDict(pozPitS, "P" + (nrPP + dodCol + dodCol2).ToString().PadLeft(3, '0'), Math.Round(dane1.Value.podatek, 0), "");
                    podatSum += Math.Round(dane1.Value.podatek, 0);

                    zusT += dane1.Value.zus;
                    nfzT += dane1.Value.nfz;
                }
                if (czy35Dopisany)
                    pozPitS.Add("P034", rodzajUProg);

                pozPitS.Add("P064", dochSum.ToString("F2")); // Dochód
                pozPitS.Add("P065", podatSum.ToString("")); // Podatek naliczony
                pozPitS.Add("P066", zusT.ToString("F2")); // Należne składki
                pozPitS.Add("P075", nfzT.ToString("F2"));

                decimal odlrazemV = 0;

                decimal odlrazemX = 0;
                KPPodatkiOswiadczRok ko = KPPodatkiOswiadczRok.DajObiekt(rw.NrEwid, vRok);
                if (ko != null)
                {
                    pozPitS.Add("P069", ko.rodzajOdliczOdPrzych);
                    DodajDecDoDict(pozPitS, "P070", ko.kwotaOdliczOdPrzych.Value, "F2");
                    odlrazemV += ko.kwotaOdliczOdPrzych.Value;

                    pozPitS.Add("P078", ko.rodzajOdliczOdPodatk);
                    DodajDecDoDict(pozPitS, "P079", ko.kwotaOdliczOdPodat.Value, "F2");
                    odlrazemX += ko.kwotaOdliczOdPodat.Value;
                }

                DodajDecDoDict(pozPitS, "P071", Math.Round(dochSum - zusT - odlrazemV, 0), ""); // Dochod z pomniejszn o odl od przychodu, brak w pit-28

                decimal podatWM = 0;
                decimal od = rw.Ulga;
                CntrlKPPla kpc = new CntrlKPPla(this.upr);
                // Same tax computation as the newer layouts, written to P071 to P080.
                kpc.KPPLA_PODATEK_WgProgu(1, vRok, Math.Round(dochSum - zusT - odlrazemV, 0), out decimal? pDoZapl1, out decimal? pNadwyzka1);
                podatWM = pDoZapl1 ?? 0;// podatWM przed odliczniem ulgi 
                podatWM -= od;// po odliczeniu ulgi
                if (podatWM < 0)// nie jest dopuszczalna wartość ujemna
                    podatWM = 0;
                DodajDecDoDict(pozPitS, "P072", podatWM, "F2");
                DodajDecDoDict(pozPitS, "P074", podatWM, "F2");
                decimal odlpod = 0;
                if (nfzT < podatWM)
                    odlpod = nfzT;
                else
                    odlpod = podatWM;

                DodajDecDoDict(pozPitS, "P077", odlpod, "F2");
                DodajDecDoDict(pozPitS, "P080", Math.Round(podatWM - odlpod - odlrazemX, 0), "");
                // A settlement of 0 or more goes to P081; a negative one goes to P082 as a
                // positive amount.
                if (rw.Rozliczenie >= 0)
                    pozPitS.Add("P081", rw.Rozliczenie.ToString("F2"));
                else
                    pozPitS.Add("P082", Math.Abs(rw.Rozliczenie).ToString("F2"));
            }
            catch
            {
                throw;
            }
            return pozPitS;
        }
        #endregion

        #region Generowanie PIT-4R

        /// <summary>
        /// Generuje PIT-4R w wersji 11
        /// </summary>
        /// <param name="pitNag"></param>
        /// <param name="rekordyDoPitu"></param>
        /// <returns></returns>
        private Dictionary<string, string> Pit4R_11(PIT_Naglowek pitNag, DSExportPit.RobPIT03Row[] rekordyDoPitu)
        {
            // Turns the level "1" field-and-month rows into the annual payer form. Each row gives
            // one entry, or up to two for "RR" settlement rows: an additional payment stays on the
            // field, and an overpayment goes to field + 4 as a negative amount. Entries are laid
            // out by month, and each amount is also added to running total blocks chosen by the
            // entry's original field number.
            int vRok = int.Parse(pitNag.pRok);
            Dictionary<string, string> pozPitS = new Dictionary<string, string>();
            try
            {
                pozPitS.Add("P001", pitNag.pNIP);
                pozPitS.Add("P004", pitNag.pRok);
                // Office name as one text, built by the export.
                pozPitS.Add("P005", pitNag.pUS);
                pozPitS.Add("P006", pitNag.pCel);
                // The short firm name heads the block in the text file.
                pozPitS.Add("Nazwa", pitNag.pNazwaS);
                pozPitS.Add("P008", pitNag.pRodzajPlatn);
                var dane = pitNag.pDanePl.Split(',');
                if (!string.IsNullOrEmpty(dane[0]))
                    pozPitS.Add("P009_1", dane[0]);
                if (!string.IsNullOrEmpty(dane[1]))
                    pozPitS.Add("P009_2", dane[1]);
                if (!string.IsNullOrEmpty(dane[2]))
                    pozPitS.Add("P009_3", dane[2]);

                List<PIT_Wartosci_Platnik> kpWart = new List<PIT_Wartosci_Platnik>();

                foreach (DSExportPit.RobPIT03Row rw1 in rekordyDoPitu)
                {
                    PIT_Wartosci_Platnik po = new PIT_Wartosci_Platnik();
                    decimal kwotaPodatku = rw1.Podatek;
                    int nrPola = rw1.NrPolaPrzych;
                    bool czyRozliczenie = false;
                    // Settlement rows use the settlement amounts in place of the row's ordinary
                    // tax.
                    if ((Math.Abs(rw1.RozliczenieDoplata) + Math.Abs(rw1.RozliczenieNadplata)) > 0)
                    {
                        czyRozliczenie = true;

                        if (Math.Abs(rw1.RozliczenieDoplata) > 0)
                        {
                            kwotaPodatku = rw1.RozliczenieDoplata;
                            po.AktualizujWartosci(nrPola, (int)rw1.Mc, (int)rw1.IloscOsob, kwotaPodatku, rw1.FRON, czyRozliczenie);
                            kpWart.Add(po);
                            // A new object, so the overpayment entry doesn't overwrite the payment
                            // entry already in the list.
                            po = new PIT_Wartosci_Platnik();
                        }
                        if (Math.Abs(rw1.RozliczenieNadplata) > 0)
                        {
                            kwotaPodatku = -rw1.RozliczenieNadplata;
                            // Overpayments are reported four fields further on. Example: field 40
                            // with an overpayment of 150 gives an entry for field 44 with -150.
                            nrPola += 4;
                            po.AktualizujWartosci(nrPola, (int)rw1.Mc, (int)rw1.IloscOsob, kwotaPodatku, rw1.FRON, czyRozliczenie);
                            kpWart.Add(po);
                        }
                    }
                    else
                    {
                        po.AktualizujWartosci(nrPola, (int)rw1.Mc, (int)rw1.IloscOsob, kwotaPodatku, rw1.FRON, czyRozliczenie);
                        kpWart.Add(po);
                    }
                }
                string tmpCPS = "";
                foreach (var dane1 in kpWart)
                {
                    int nrPP = dane1.nrPolaPrzych;
                    // Fields 10 and 16 share one layout, with a head-count column before each tax
                    // column.
                    if (nrPP == 16)
                        nrPP = 10;
                    int dodCol = dane1.mc;
                    // Month m goes to field + m - 1, and field 10 skips six columns from July on.
                    // Example: month 1 gives count P010 and tax P016; month 6 gives P015 and P021;
                    // month 7 gives count 10+6+6 = P022 and tax P028; month 12 gives P027 and
                    // P033.
                    int nrPPC = nrPP + dodCol - 1;
                    if (nrPP == 10)
                        nrPPC = nrPPC + (dodCol > 6 ? 6 : 0);
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    if (nrPP == 10)
                    {
                        // The head count is stored with Add, not summed, so a second entry for the
                        // same column would throw.
                        pozPitS.Add(tmpCPS, dane1.ileOsob.ToString(""));
                        tmpCPS = "P" + (nrPPC + 6).ToString().PadLeft(3, '0');
                    }
                    // Settlement entries are stored as absolute values, so an overpayment shows as
                    // a positive amount in its own column. The totals below still receive the
                    // signed amount.
                    if (dane1.czyRR)
                        this.DodajDecDoDict(pozPitS, tmpCPS, Math.Abs(dane1.podatek), "");
                    else
                        this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");

                    // Entries whose field is below 70 are also added to the month's cell of the
                    // block starting at P070. Example: field 40, March, 500 adds 500 to each of
                    // P042, P072, P124 and P148.
                    if (dane1.nrPolaPrzych < 70)
                    {
                        nrPPC = 70 + dodCol - 1;
                        tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                        this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");
                    }

                    if (dane1.nrPolaPrzych < 122)
                    {
                        nrPPC = 122 + dodCol - 1;
                        tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                        this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");
                    }
                    // Every entry also goes to the month's cell of the block starting at P146.
                    nrPPC = 146 + dodCol - 1;
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");

                    // The FRON amount of fields below 110 goes to the block starting at P110.
                    if (dane1.nrPolaPrzych < 110)
                    {
                        nrPPC = 110 + dodCol - 1;
                        tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                        this.DodajDecDoDict(pozPitS, tmpCPS, dane1.fron, "");
                    }
                }

            }
            catch
            {
                throw;
            }
            return pozPitS;
        }

        /// <summary>
        /// Generuje PIT-4R w wersji 10
        /// </summary>
        /// <param name="pitNag"></param>
        /// <param name="rekordyDoPitu"></param>
        /// <returns></returns>
        private Dictionary<string, string> Pit4R_10(PIT_Naglowek pitNag, DSExportPit.RobPIT03Row[] rekordyDoPitu)
        {
            // Same layout and totals as Pit4R_11: blocks at 70, 122 and 146, and FRON at 110.
            int vRok = int.Parse(pitNag.pRok);
            Dictionary<string, string> pozPitS = new Dictionary<string, string>();
            try
            {
                pozPitS.Add("P001", pitNag.pNIP);
                pozPitS.Add("P004", pitNag.pRok);
                pozPitS.Add("P005", pitNag.pUS);
                pozPitS.Add("P006", pitNag.pCel);
                pozPitS.Add("Nazwa", pitNag.pNazwaS);
                pozPitS.Add("P008", pitNag.pRodzajPlatn);
                var dane = pitNag.pDanePl.Split(',');
                if (!string.IsNullOrEmpty(dane[0]))
                    pozPitS.Add("P009_1", dane[0]);
                if (!string.IsNullOrEmpty(dane[1]))
                    pozPitS.Add("P009_2", dane[1]);
                if (!string.IsNullOrEmpty(dane[2]))
                    pozPitS.Add("P009_3", dane[2]);

                List<PIT_Wartosci_Platnik> kpWart = new List<PIT_Wartosci_Platnik>();

                foreach (DSExportPit.RobPIT03Row rw1 in rekordyDoPitu)
                {
                    PIT_Wartosci_Platnik po = new PIT_Wartosci_Platnik();
                    decimal kwotaPodatku = rw1.Podatek;
                    int nrPola = rw1.NrPolaPrzych;
                    bool czyRozliczenie = false;
                    if ((Math.Abs(rw1.RozliczenieDoplata) + Math.Abs(rw1.RozliczenieNadplata)) > 0)
                    {
                        czyRozliczenie = true;

                        if (Math.Abs(rw1.RozliczenieDoplata) > 0)
                        {
                            kwotaPodatku = rw1.RozliczenieDoplata;
                            po.AktualizujWartosci(nrPola, (int)rw1.Mc, (int)rw1.IloscOsob, kwotaPodatku, rw1.FRON, czyRozliczenie);
                            kpWart.Add(po);
                            po = new PIT_Wartosci_Platnik();
                        }
                        if (Math.Abs(rw1.RozliczenieNadplata) > 0)
                        {
                            kwotaPodatku = -rw1.RozliczenieNadplata;
                            // The overpayment moves four fields on, as in the other PIT-4R
                            // layouts.
                            nrPola += 4;
                            po.AktualizujWartosci(nrPola, (int)rw1.Mc, (int)rw1.IloscOsob, kwotaPodatku, rw1.FRON, czyRozliczenie);
                            kpWart.Add(po);
                        }
                    }
                    else
                    {
                        po.AktualizujWartosci(nrPola, (int)rw1.Mc, (int)rw1.IloscOsob, kwotaPodatku, rw1.FRON, czyRozliczenie);
                        kpWart.Add(po);
                    }
                }
                string tmpCPS = "";
                foreach (var dane1 in kpWart)
                {
                    int nrPP = dane1.nrPolaPrzych;
                    if (nrPP == 16)
                        nrPP = 10;
                    int dodCol = dane1.mc;
                    // Month columns as in Pit4R_11. Example: field 10, month 7 gives count P022
                    // and tax P028.
                    int nrPPC = nrPP + dodCol - 1;
                    if (nrPP == 10)
                        nrPPC = nrPPC + (dodCol > 6 ? 6 : 0);
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    if (nrPP == 10)
                    {
                        pozPitS.Add(tmpCPS, dane1.ileOsob.ToString(""));
                        tmpCPS = "P" + (nrPPC + 6).ToString().PadLeft(3, '0');
                    }
                    if (dane1.czyRR)
                        this.DodajDecDoDict(pozPitS, tmpCPS, Math.Abs(dane1.podatek), "");
                    else
                        this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");

                    if (dane1.nrPolaPrzych < 70)
                    {
                        nrPPC = 70 + dodCol - 1;
                        tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                        this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");
                    }
                    if (dane1.nrPolaPrzych < 122)
                    {
                        nrPPC = 122 + dodCol - 1;
                        tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                        this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");
                    }
                    nrPPC = 146 + dodCol - 1;
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");

                    if (dane1.nrPolaPrzych < 110)
                    {
                        nrPPC = 110 + dodCol - 1;
                        tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                        this.DodajDecDoDict(pozPitS, tmpCPS, dane1.fron, "");
                    }
                }

            }
            catch
            {
                throw;
            }
            return pozPitS;
        }

        /// <summary>
        /// Generuje PIT-4R w wersji 9
        /// </summary>
        /// <param name="pitNag"></param>
        /// <param name="rekordyDoPitu"></param>
        /// <returns></returns>
        private Dictionary<string, string> Pit4R_9(PIT_Naglowek pitNag, DSExportPit.RobPIT03Row[] rekordyDoPitu)
        {
            // Same logic as Pit4R_11 with different total blocks: P070 for fields below 70, P134
            // for fields below 134, P158 for all, and FRON at P122 for fields below 122.
            int vRok = int.Parse(pitNag.pRok);
            Dictionary<string, string> pozPitS = new Dictionary<string, string>();
            try
            {
                pozPitS.Add("P001", pitNag.pNIP);
                pozPitS.Add("P004", pitNag.pRok);
                pozPitS.Add("P005", pitNag.pUS);
                pozPitS.Add("P006", pitNag.pCel);
                pozPitS.Add("Nazwa", pitNag.pNazwaS);
                pozPitS.Add("P008", pitNag.pRodzajPlatn);
                var dane = pitNag.pDanePl.Split(',');
                if (!string.IsNullOrEmpty(dane[0]))
                    pozPitS.Add("P009_1", dane[0]);
                if (!string.IsNullOrEmpty(dane[1]))
                    pozPitS.Add("P009_2", dane[1]);
                if (!string.IsNullOrEmpty(dane[2]))
                    pozPitS.Add("P009_3", dane[2]);

                List<PIT_Wartosci_Platnik> kpWart = new List<PIT_Wartosci_Platnik>();

                foreach (DSExportPit.RobPIT03Row rw1 in rekordyDoPitu)
                {
                    PIT_Wartosci_Platnik po = new PIT_Wartosci_Platnik();
                    decimal kwotaPodatku = rw1.Podatek;
                    int nrPola = rw1.NrPolaPrzych;
                    bool czyRozliczenie = false;
                    if ((Math.Abs(rw1.RozliczenieDoplata) + Math.Abs(rw1.RozliczenieNadplata)) > 0)
                    {
                        czyRozliczenie = true;

                        if (Math.Abs(rw1.RozliczenieDoplata) > 0)
                        {
                            kwotaPodatku = rw1.RozliczenieDoplata;
                            po.AktualizujWartosci(nrPola, (int)rw1.Mc, (int)rw1.IloscOsob, kwotaPodatku, rw1.FRON, czyRozliczenie);
                            kpWart.Add(po);
                            po = new PIT_Wartosci_Platnik();
                        }
                        if (Math.Abs(rw1.RozliczenieNadplata) > 0)
                        {
                            kwotaPodatku = -rw1.RozliczenieNadplata;
                            nrPola += 4;
                            po.AktualizujWartosci(nrPola, (int)rw1.Mc, (int)rw1.IloscOsob, kwotaPodatku, rw1.FRON, czyRozliczenie);
                            kpWart.Add(po);
                        }
                    }
                    else
                    {
                        po.AktualizujWartosci(nrPola, (int)rw1.Mc, (int)rw1.IloscOsob, kwotaPodatku, rw1.FRON, czyRozliczenie);
                        kpWart.Add(po);
                    }
                }
                string tmpCPS = "";
                foreach (var dane1 in kpWart)
                {
                    int nrPP = dane1.nrPolaPrzych;
                    if (nrPP == 16)
                        nrPP = 10;
                    int dodCol = dane1.mc;
                    int nrPPC = nrPP + dodCol - 1;
                    if (nrPP == 10)
                        nrPPC = nrPPC + (dodCol > 6 ? 6 : 0);
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    if (nrPP == 10)
                    {
                        pozPitS.Add(tmpCPS, dane1.ileOsob.ToString(""));
                        tmpCPS = "P" + (nrPPC + 6).ToString().PadLeft(3, '0');
                    }
                    if (dane1.czyRR)
                        this.DodajDecDoDict(pozPitS, tmpCPS, Math.Abs(dane1.podatek), "");
                    else
                        this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");
                    if (dane1.nrPolaPrzych < 70)
                    {
                        nrPPC = 70 + dodCol - 1;
                        tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                        this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");
                    }
                    // Example: field 40, month 2, tax 300 adds 300 to each of P041, P071, P135 and
                    // P159.
                    if (dane1.nrPolaPrzych < 134)
                    {
                        nrPPC = 134 + dodCol - 1;
                        tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                        this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");
                    }
                    nrPPC = 158 + dodCol - 1;
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");

                    // In this layout the FRON block starts at P122.
                    if (dane1.nrPolaPrzych < 122)
                    {
                        nrPPC = 122 + dodCol - 1;
                        tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                        this.DodajDecDoDict(pozPitS, tmpCPS, dane1.fron, "");
                    }
                }

            }
            catch
            {
                throw;
            }
            return pozPitS;
        }

        /// <summary>
        /// Generuje PIT-4R w wersji 8
        /// </summary>
        /// <param name="pitNag"></param>
        /// <param name="rekordyDoPitu"></param>
        /// <returns></returns>
        private Dictionary<string, string> Pit4R_8(PIT_Naglowek pitNag, DSExportPit.RobPIT03Row[] rekordyDoPitu)
        {
            // One field lower in the header (type P007, payer P008_x). Head-count fields are 9 and
            // 15. Total blocks sit at P069, P133 and P157, and FRON at P121.
            int vRok = int.Parse(pitNag.pRok);
            Dictionary<string, string> pozPitS = new Dictionary<string, string>();
            try
            {
                pozPitS.Add("P001", pitNag.pNIP);
                pozPitS.Add("P004", pitNag.pRok);
                pozPitS.Add("P005", pitNag.pUS);
                pozPitS.Add("P006", pitNag.pCel);
                pozPitS.Add("Nazwa", pitNag.pNazwaS);
                pozPitS.Add("P007", pitNag.pRodzajPlatn);
                var dane = pitNag.pDanePl.Split(',');
                if (!string.IsNullOrEmpty(dane[0]))
                    pozPitS.Add("P008_1", dane[0]);
                if (!string.IsNullOrEmpty(dane[1]))
                    pozPitS.Add("P008_2", dane[1]);
                if (!string.IsNullOrEmpty(dane[2]))
                    pozPitS.Add("P008_3", dane[2]);

                List<PIT_Wartosci_Platnik> kpWart = new List<PIT_Wartosci_Platnik>();

                foreach (DSExportPit.RobPIT03Row rw1 in rekordyDoPitu)
                {
                    PIT_Wartosci_Platnik po = new PIT_Wartosci_Platnik();
                    decimal kwotaPodatku = rw1.Podatek;
                    int nrPola = rw1.NrPolaPrzych;
                    bool czyRozliczenie = false;
                    if ((Math.Abs(rw1.RozliczenieDoplata) + Math.Abs(rw1.RozliczenieNadplata)) > 0)
                    {
                        czyRozliczenie = true;

                        if (Math.Abs(rw1.RozliczenieDoplata) > 0)
                        {
                            kwotaPodatku = rw1.RozliczenieDoplata;
                            po.AktualizujWartosci(nrPola, (int)rw1.Mc, (int)rw1.IloscOsob, kwotaPodatku, rw1.FRON, czyRozliczenie);
                            kpWart.Add(po);
                            po = new PIT_Wartosci_Platnik();
                        }
                        if (Math.Abs(rw1.RozliczenieNadplata) > 0)
                        {
                            kwotaPodatku = -rw1.RozliczenieNadplata;
                            nrPola += 4;
                            po.AktualizujWartosci(nrPola, (int)rw1.Mc, (int)rw1.IloscOsob, kwotaPodatku, rw1.FRON, czyRozliczenie);
                            kpWart.Add(po);
                        }
                    }
                    else
                    {
                        po.AktualizujWartosci(nrPola, (int)rw1.Mc, (int)rw1.IloscOsob, kwotaPodatku, rw1.FRON, czyRozliczenie);
                        kpWart.Add(po);
                    }
                }
                string tmpCPS = "";
                foreach (var dane1 in kpWart)
                {
                    int nrPP = dane1.nrPolaPrzych;
                    // Field 15 shares the head-count layout of field 9.
                    if (nrPP == 15)
                        nrPP = 9;
                    int dodCol = dane1.mc;
                    // Example: field 9, month 7 gives count 9+6+6 = P021 and tax P027; month 1
                    // gives P009 and P015.
                    int nrPPC = nrPP + dodCol - 1;
                    if (nrPP == 9)
                        nrPPC = nrPPC + (dodCol > 6 ? 6 : 0);
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    if (nrPP == 9)
                    {
                        pozPitS.Add(tmpCPS, dane1.ileOsob.ToString(""));
                        tmpCPS = "P" + (nrPPC + 6).ToString().PadLeft(3, '0');
                    }
                    if (dane1.czyRR)
                        this.DodajDecDoDict(pozPitS, tmpCPS, Math.Abs(dane1.podatek), "");
                    else
                        this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");
                    // The blocks start one lower than in templates 9 to 11.
                    if (dane1.nrPolaPrzych < 69)
                    {
                        nrPPC = 69 + dodCol - 1;
                        tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                        this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");
                    }
                    if (dane1.nrPolaPrzych < 133)
                    {
                        nrPPC = 133 + dodCol - 1;
                        tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                        this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");
                    }
                    nrPPC = 157 + dodCol - 1;
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");

                    if (dane1.nrPolaPrzych < 121)
                    {
                        nrPPC = 121 + dodCol - 1;
                        tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                        this.DodajDecDoDict(pozPitS, tmpCPS, dane1.fron, "");
                    }
                }

            }
            catch
            {
                throw;
            }
            return pozPitS;
        }

        /// <summary>
        /// Generuje PIT-4R w wersji 7
        /// </summary>
        /// <param name="pitNag"></param>
        /// <param name="rekordyDoPitu"></param>
        /// <returns></returns>
        private Dictionary<string, string> Pit4R_7(PIT_Naglowek pitNag, DSExportPit.RobPIT03Row[] rekordyDoPitu)
        {
            // Same header and head-count fields as template 8. Total blocks sit at P045 (fields
            // below 45), P117 (below 117) and P141 (all), with FRON at P081 (below 81).
            int vRok = int.Parse(pitNag.pRok);
            Dictionary<string, string> pozPitS = new Dictionary<string, string>();
            try
            {
                pozPitS.Add("P001", pitNag.pNIP);
                pozPitS.Add("P004", pitNag.pRok);
                pozPitS.Add("P005", pitNag.pUS);
                pozPitS.Add("P006", pitNag.pCel);
                pozPitS.Add("Nazwa", pitNag.pNazwaS);
                pozPitS.Add("P007", pitNag.pRodzajPlatn);
                var dane = pitNag.pDanePl.Split(',');
                if (!string.IsNullOrEmpty(dane[0]))
                    pozPitS.Add("P008_1", dane[0]);
                if (!string.IsNullOrEmpty(dane[1]))
                    pozPitS.Add("P008_2", dane[1]);
                if (!string.IsNullOrEmpty(dane[2]))
                    pozPitS.Add("P008_3", dane[2]);

                List<PIT_Wartosci_Platnik> kpWart = new List<PIT_Wartosci_Platnik>();

                foreach (DSExportPit.RobPIT03Row rw1 in rekordyDoPitu)
                {
                    PIT_Wartosci_Platnik po = new PIT_Wartosci_Platnik();
                    decimal kwotaPodatku = rw1.Podatek;
                    int nrPola = rw1.NrPolaPrzych;
                    bool czyRozliczenie = false;
                    if ((Math.Abs(rw1.RozliczenieDoplata) + Math.Abs(rw1.RozliczenieNadplata)) > 0)
                    {
                        czyRozliczenie = true;

                        if (Math.Abs(rw1.RozliczenieDoplata) > 0)
                        {
                            kwotaPodatku = rw1.RozliczenieDoplata;
                            po.AktualizujWartosci(nrPola, (int)rw1.Mc, (int)rw1.IloscOsob, kwotaPodatku, rw1.FRON, czyRozliczenie);
                            kpWart.Add(po);
                            po = new PIT_Wartosci_Platnik();
                        }
                        if (Math.Abs(rw1.RozliczenieNadplata) > 0)
                        {
                            kwotaPodatku = -rw1.RozliczenieNadplata;
                            nrPola += 4;
                            po.AktualizujWartosci(nrPola, (int)rw1.Mc, (int)rw1.IloscOsob, kwotaPodatku, rw1.FRON, czyRozliczenie);
                            kpWart.Add(po);
                        }
                    }
                    else
                    {
                        po.AktualizujWartosci(nrPola, (int)rw1.Mc, (int)rw1.IloscOsob, kwotaPodatku, rw1.FRON, czyRozliczenie);
                        kpWart.Add(po);
                    }
                }
                string tmpCPS = "";
                foreach (var dane1 in kpWart)
                {
                    int nrPP = dane1.nrPolaPrzych;
                    if (nrPP == 15)
                        nrPP = 9;
                    int dodCol = dane1.mc;
                    int nrPPC = nrPP + dodCol - 1;
                    if (nrPP == 9)
                        nrPPC = nrPPC + (dodCol > 6 ? 6 : 0);
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    if (nrPP == 9)
                    {
                        pozPitS.Add(tmpCPS, dane1.ileOsob.ToString(""));
                        tmpCPS = "P" + (nrPPC + 6).ToString().PadLeft(3, '0');
                    }
                    if (dane1.czyRR)
                        this.DodajDecDoDict(pozPitS, tmpCPS, Math.Abs(dane1.podatek), "");
                    else
                        this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");
                    // Example: field 20, month 4, tax 100 adds to P023, P048, P120 and P144.
                    if (dane1.nrPolaPrzych < 45)
                    {
                        nrPPC = 45 + dodCol - 1;
                        tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                        this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");
                    }
                    if (dane1.nrPolaPrzych < 117)
                    {
                        nrPPC = 117 + dodCol - 1;
                        tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                        this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");
                    }
                    nrPPC = 141 + dodCol - 1;
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");

                    if (dane1.nrPolaPrzych < 81)
                    {
                        nrPPC = 81 + dodCol - 1;
                        tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                        this.DodajDecDoDict(pozPitS, tmpCPS, dane1.fron, "");
                    }
                }

            }
            catch
            {
                throw;
            }
            return pozPitS;
        }

        /// <summary>
        /// Generuje PIT-4R w wersji 4 - 6
        /// </summary>
        /// <param name="pitNag"></param>
        /// <param name="rekordyDoPitu"></param>
        /// <returns></returns>
        private Dictionary<string, string> Pit4R_4(PIT_Naglowek pitNag, DSExportPit.RobPIT03Row[] rekordyDoPitu)
        {
            // Used for templates 4 to 6. Same as template 7 except for the blocks at P133 (fields
            // below 133) and P157 (all), with FRON at P097 (below 97).
            int vRok = int.Parse(pitNag.pRok);
            Dictionary<string, string> pozPitS = new Dictionary<string, string>();
            try
            {
                pozPitS.Add("P001", pitNag.pNIP);
                pozPitS.Add("P004", pitNag.pRok);
                pozPitS.Add("P005", pitNag.pUS);
                pozPitS.Add("P006", pitNag.pCel);
                pozPitS.Add("Nazwa", pitNag.pNazwaS);
                pozPitS.Add("P007", pitNag.pRodzajPlatn);
                var dane = pitNag.pDanePl.Split(',');
                if (!string.IsNullOrEmpty(dane[0]))
                    pozPitS.Add("P008_1", dane[0]);
                if (!string.IsNullOrEmpty(dane[1]))
                    pozPitS.Add("P008_2", dane[1]);
                if (!string.IsNullOrEmpty(dane[2]))
                    pozPitS.Add("P008_3", dane[2]);

                List<PIT_Wartosci_Platnik> kpWart = new List<PIT_Wartosci_Platnik>();

                foreach (DSExportPit.RobPIT03Row rw1 in rekordyDoPitu)
                {
                    PIT_Wartosci_Platnik po = new PIT_Wartosci_Platnik();
                    decimal kwotaPodatku = rw1.Podatek;
                    int nrPola = rw1.NrPolaPrzych;
                    bool czyRozliczenie = false;
                    if ((Math.Abs(rw1.RozliczenieDoplata) + Math.Abs(rw1.RozliczenieNadplata)) > 0)
                    {
                        czyRozliczenie = true;

                        if (Math.Abs(rw1.RozliczenieDoplata) > 0)
                        {
                            kwotaPodatku = rw1.RozliczenieDoplata;
                            po.AktualizujWartosci(nrPola, (int)rw1.Mc, (int)rw1.IloscOsob, kwotaPodatku, rw1.FRON, czyRozliczenie);
                            kpWart.Add(po);
                            po = new PIT_Wartosci_Platnik();
                        }
                        if (Math.Abs(rw1.RozliczenieNadplata) > 0)
                        {
                            kwotaPodatku = -rw1.RozliczenieNadplata;
                            nrPola += 4;
                            po.AktualizujWartosci(nrPola, (int)rw1.Mc, (int)rw1.IloscOsob, kwotaPodatku, rw1.FRON, czyRozliczenie);
                            kpWart.Add(po);
                        }
                    }
                    else
                    {
                        po.AktualizujWartosci(nrPola, (int)rw1.Mc, (int)rw1.IloscOsob, kwotaPodatku, rw1.FRON, czyRozliczenie);
                        kpWart.Add(po);
                    }
                }
                string tmpCPS = "";
                foreach (var dane1 in kpWart)
                {
                    int nrPP = dane1.nrPolaPrzych;
                    if (nrPP == 15)
                        nrPP = 9;
                    int dodCol = dane1.mc;
                    int nrPPC = nrPP + dodCol - 1;
                    if (nrPP == 9)
                        nrPPC = nrPPC + (dodCol > 6 ? 6 : 0);
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    if (nrPP == 9)
                    {
                        pozPitS.Add(tmpCPS, dane1.ileOsob.ToString(""));
                        tmpCPS = "P" + (nrPPC + 6).ToString().PadLeft(3, '0');
                    }
                    if (dane1.czyRR)
                        this.DodajDecDoDict(pozPitS, tmpCPS, Math.Abs(dane1.podatek), "");
                    else
                        this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");
                    if (dane1.nrPolaPrzych < 45)
                    {
                        nrPPC = 45 + dodCol - 1;
                        tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                        this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");
                    }
                    if (dane1.nrPolaPrzych < 133)
                    {
                        nrPPC = 133 + dodCol - 1;
                        tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                        this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");
                    }
                    nrPPC = 157 + dodCol - 1;
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");

                    // In this layout the FRON block starts at P097.
                    if (dane1.nrPolaPrzych < 97)
                    {
                        nrPPC = 97 + dodCol - 1;
                        tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                        this.DodajDecDoDict(pozPitS, tmpCPS, dane1.fron, "");
                    }
                }

            }
            catch
            {
                throw;
            }
            return pozPitS;
        }

        /// <summary>
        /// Generuje PIT-4R w wersji 3
        /// </summary>
        /// <param name="pitNag"></param>
        /// <param name="rekordyDoPitu"></param>
        /// <returns></returns>
        private Dictionary<string, string> Pit4R_3(PIT_Naglowek pitNag, DSExportPit.RobPIT03Row[] rekordyDoPitu)
        {
            // Oldest PIT-4R layout. The payer address is written from the header, and there is no
            // settlement split: rows are taken with their ordinary tax. Head-count fields are 19
            // and 25, with fixed blocks at P055, P143 and P167 and FRON at P107 for every field.
            int vRok = int.Parse(pitNag.pRok);
            Dictionary<string, string> pozPitS = new Dictionary<string, string>();
            try
            {
                pozPitS.Add("P001", pitNag.pNIP);
                pozPitS.Add("P004", pitNag.pRok);
                pozPitS.Add("P005", pitNag.pUS);
                pozPitS.Add("P006", pitNag.pCel);
                pozPitS.Add("Nazwa", pitNag.pNazwaS);
                pozPitS.Add("P007", pitNag.pRodzajPlatn);
                pozPitS.Add("P008", pitNag.pDanePl);
                pozPitS.Add("P009", pitNag.pKraj);
                pozPitS.Add("P010", pitNag.pWojew);
                pozPitS.Add("P011", pitNag.pPowiat);
                pozPitS.Add("P012", pitNag.pGmina);
                pozPitS.Add("P013", pitNag.pUlica);
                pozPitS.Add("P014", pitNag.pNrDom);
                pozPitS.Add("P015", pitNag.pNrLokal);
                pozPitS.Add("P016", pitNag.pMiasto);
                pozPitS.Add("P017", pitNag.pKodPoczt);
                pozPitS.Add("P018", pitNag.pPoczta);

                List<PIT_Wartosci_Platnik> kpWart = new List<PIT_Wartosci_Platnik>();

                foreach (DSExportPit.RobPIT03Row rw1 in rekordyDoPitu)
                {
                    PIT_Wartosci_Platnik po = new PIT_Wartosci_Platnik();
                    // Five-argument update: this layout has no settlement flag.
                    po.AktualizujWartosci(rw1.NrPolaPrzych, (int)rw1.Mc, (int)rw1.IloscOsob, rw1.Podatek, rw1.FRON);
                    kpWart.Add(po);
                }
                string tmpCPS = "";
                foreach (var dane1 in kpWart)
                {
                    int nrPP = dane1.nrPolaPrzych;
                    // Field 25 shares the head-count layout of field 19. Example: field 19, month
                    // 7 gives count P031 and tax P037.
                    if (nrPP == 25)
                        nrPP = 19;
                    int dodCol = dane1.mc;
                    int nrPPC = nrPP + dodCol - 1;
                    if (nrPP == 19)
                        nrPPC = nrPPC + (dodCol > 6 ? 6 : 0);
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    if (nrPP == 19)
                    {
                        pozPitS.Add(tmpCPS, dane1.ileOsob.ToString(""));
                        tmpCPS = "P" + (nrPPC + 6).ToString().PadLeft(3, '0');
                    }
                    // The month's own cell is set with Add, so each field and month must map to a
                    // distinct column.
                    pozPitS.Add(tmpCPS, dane1.podatek.ToString(""));
                    // Every entry goes to all three total blocks and to FRON, whatever its field.
                    nrPPC = 55 + dodCol - 1;
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");
                    nrPPC = 143 + dodCol - 1;
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");
                    nrPPC = 167 + dodCol - 1;
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");
                    nrPPC = 107 + dodCol - 1;
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    this.DodajDecDoDict(pozPitS, tmpCPS, dane1.fron, "");
                }

            }
            catch
            {
                throw;
            }
            return pozPitS;
        }
        #endregion

        #region Generowanie PIT-8AR
        /// <summary>
        /// Generuje PIT-8AR w wersji 10
        /// </summary>
        /// <param name="pitNag"></param>
        /// <param name="rekordyDoPitu"></param>
        /// <returns></returns>
        private Dictionary<string, string> Pit8AR_10(PIT_Naglowek pitNag, DSExportPit.RobPIT03Row[] rekordyDoPitu)
        {
            // Flat-rate payer form. After the header, each level "1" row puts its tax in column
            // field + month - 1 and adds the same amount to the month's cell of the blocks at P394
            // and P418. Example: field 30, month 12, tax 80 sets P041 and adds to P405 and P429.
            int vRok = int.Parse(pitNag.pRok);
            Dictionary<string, string> pozPitS = new Dictionary<string, string>();
            try
            {
                pozPitS.Add("P001", pitNag.pNIP);
                pozPitS.Add("P004", pitNag.pRok);
                pozPitS.Add("P005", pitNag.pUS);
                pozPitS.Add("P006", pitNag.pCel);
                pozPitS.Add("Nazwa", pitNag.pNazwaS);
                // Fixed "1" before the payer type in this layout.
                pozPitS.Add("P007", "1");
                pozPitS.Add("P008", pitNag.pRodzajPlatn);
                var dane = pitNag.pDanePl.Split(',');
                if (!string.IsNullOrEmpty(dane[0]))
                    pozPitS.Add("P009_1", dane[0]);
                if (!string.IsNullOrEmpty(dane[1]))
                    pozPitS.Add("P009_2", dane[1]);
                if (!string.IsNullOrEmpty(dane[2]))
                    pozPitS.Add("P009_3", dane[2]);

                List<PIT_Wartosci_Platnik> kpWart = new List<PIT_Wartosci_Platnik>();

                foreach (DSExportPit.RobPIT03Row rw1 in rekordyDoPitu)
                {
                    PIT_Wartosci_Platnik po = new PIT_Wartosci_Platnik();
                    po.AktualizujWartosci(rw1.NrPolaPrzych, (int)rw1.Mc, (int)rw1.IloscOsob, rw1.Podatek, rw1.FRON);
                    kpWart.Add(po);
                }

                string tmpCPS = "";
                foreach (var dane1 in kpWart)
                {
                    int nrPP = dane1.nrPolaPrzych;
                    int dodCol = dane1.mc;
                    int nrPPC = nrPP + dodCol - 1;
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    // Stored with Add, so two rows landing on the same column would throw.
                    pozPitS.Add(tmpCPS, dane1.podatek.ToString(""));

                    nrPPC = 394 + dodCol - 1;
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");

                    nrPPC = 418 + dodCol - 1;
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");
                }

            }
            catch
            {
                throw;
            }
            return pozPitS;
        }

        /// <summary>
        /// Generuje PIT-8AR w wersji 9
        /// </summary>
        /// <param name="pitNag"></param>
        /// <param name="rekordyDoPitu"></param>
        /// <returns></returns>
        private Dictionary<string, string> Pit8AR_9(PIT_Naglowek pitNag, DSExportPit.RobPIT03Row[] rekordyDoPitu)
        {
            // Identical to template 10, with blocks at P394 and P418.
            int vRok = int.Parse(pitNag.pRok);
            Dictionary<string, string> pozPitS = new Dictionary<string, string>();
            try
            {
                pozPitS.Add("P001", pitNag.pNIP);
                pozPitS.Add("P004", pitNag.pRok);
                pozPitS.Add("P005", pitNag.pUS);
                pozPitS.Add("P006", pitNag.pCel);
                pozPitS.Add("Nazwa", pitNag.pNazwaS);
                pozPitS.Add("P007", "1");
                pozPitS.Add("P008", pitNag.pRodzajPlatn);
                var dane = pitNag.pDanePl.Split(',');
                if (!string.IsNullOrEmpty(dane[0]))
                    pozPitS.Add("P009_1", dane[0]);
                if (!string.IsNullOrEmpty(dane[1]))
                    pozPitS.Add("P009_2", dane[1]);
                if (!string.IsNullOrEmpty(dane[2]))
                    pozPitS.Add("P009_3", dane[2]);

                List<PIT_Wartosci_Platnik> kpWart = new List<PIT_Wartosci_Platnik>();

                foreach (DSExportPit.RobPIT03Row rw1 in rekordyDoPitu)
                {
                    PIT_Wartosci_Platnik po = new PIT_Wartosci_Platnik();
                    po.AktualizujWartosci(rw1.NrPolaPrzych, (int)rw1.Mc, (int)rw1.IloscOsob, rw1.Podatek, rw1.FRON);
                    kpWart.Add(po);
                }

                string tmpCPS = "";
                foreach (var dane1 in kpWart)
                {
                    int nrPP = dane1.nrPolaPrzych;
                    int dodCol = dane1.mc;
                    int nrPPC = nrPP + dodCol - 1;
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    pozPitS.Add(tmpCPS, dane1.podatek.ToString(""));

                    nrPPC = 394 + dodCol - 1;
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");

                    nrPPC = 418 + dodCol - 1;
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");
                }

            }
            catch
            {
                throw;
            }
            return pozPitS;
        }

        /// <summary>
        /// Generuje PIT-8AR w wersji 8
        /// </summary>
        /// <param name="pitNag"></param>
        /// <param name="rekordyDoPitu"></param>
        /// <returns></returns>
        private Dictionary<string, string> Pit8AR_8(PIT_Naglowek pitNag, DSExportPit.RobPIT03Row[] rekordyDoPitu)
        {
            // Same as template 10, with blocks at P322 and P346.
            int vRok = int.Parse(pitNag.pRok);
            Dictionary<string, string> pozPitS = new Dictionary<string, string>();
            try
            {
                pozPitS.Add("P001", pitNag.pNIP);
                pozPitS.Add("P004", pitNag.pRok);
                pozPitS.Add("P005", pitNag.pUS);
                pozPitS.Add("P006", pitNag.pCel);
                pozPitS.Add("Nazwa", pitNag.pNazwaS);
                pozPitS.Add("P007", "1");
                pozPitS.Add("P008", pitNag.pRodzajPlatn);
                var dane = pitNag.pDanePl.Split(',');
                if (!string.IsNullOrEmpty(dane[0]))
                    pozPitS.Add("P009_1", dane[0]);
                if (!string.IsNullOrEmpty(dane[1]))
                    pozPitS.Add("P009_2", dane[1]);
                if (!string.IsNullOrEmpty(dane[2]))
                    pozPitS.Add("P009_3", dane[2]);

                List<PIT_Wartosci_Platnik> kpWart = new List<PIT_Wartosci_Platnik>();

                foreach (DSExportPit.RobPIT03Row rw1 in rekordyDoPitu)
                {
                    PIT_Wartosci_Platnik po = new PIT_Wartosci_Platnik();
                    po.AktualizujWartosci(rw1.NrPolaPrzych, (int)rw1.Mc, (int)rw1.IloscOsob, rw1.Podatek, rw1.FRON);
                    kpWart.Add(po);
                }

                string tmpCPS = "";
                foreach (var dane1 in kpWart)
                {
                    int nrPP = dane1.nrPolaPrzych;
                    int dodCol = dane1.mc;
                    int nrPPC = nrPP + dodCol - 1;
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    pozPitS.Add(tmpCPS, dane1.podatek.ToString(""));
                    // Example: month 1 adds to P322 and P346; month 12 adds to P333 and P357.
                    nrPPC = 322 + dodCol - 1;
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");

                    nrPPC = 346 + dodCol - 1;
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");
                }

            }
            catch
            {
                throw;
            }
            return pozPitS;
        }

        /// <summary>
        /// Generuje PIT-8AR w wersji 7
        /// </summary>
        /// <param name="pitNag"></param>
        /// <param name="rekordyDoPitu"></param>
        /// <returns></returns>
        private Dictionary<string, string> Pit8AR_7(PIT_Naglowek pitNag, DSExportPit.RobPIT03Row[] rekordyDoPitu)
        {
            // Header one field lower (type P007, payer P008_x) with no fixed "1"; blocks at P321
            // and P345.
            int vRok = int.Parse(pitNag.pRok);
            Dictionary<string, string> pozPitS = new Dictionary<string, string>();
            try
            {
                pozPitS.Add("P001", pitNag.pNIP);
                pozPitS.Add("P004", pitNag.pRok);
                pozPitS.Add("P005", pitNag.pUS);
                pozPitS.Add("P006", pitNag.pCel);
                pozPitS.Add("Nazwa", pitNag.pNazwaS);
                pozPitS.Add("P007", pitNag.pRodzajPlatn);
                var dane = pitNag.pDanePl.Split(',');
                if (!string.IsNullOrEmpty(dane[0]))
                    pozPitS.Add("P008_1", dane[0]);
                if (!string.IsNullOrEmpty(dane[1]))
                    pozPitS.Add("P008_2", dane[1]);
                if (!string.IsNullOrEmpty(dane[2]))
                    pozPitS.Add("P008_3", dane[2]);

                List<PIT_Wartosci_Platnik> kpWart = new List<PIT_Wartosci_Platnik>();

                foreach (DSExportPit.RobPIT03Row rw1 in rekordyDoPitu)
                {
                    PIT_Wartosci_Platnik po = new PIT_Wartosci_Platnik();
                    po.AktualizujWartosci(rw1.NrPolaPrzych, (int)rw1.Mc, (int)rw1.IloscOsob, rw1.Podatek, rw1.FRON);
                    kpWart.Add(po);
                }

                string tmpCPS = "";
                foreach (var dane1 in kpWart)
                {
                    int nrPP = dane1.nrPolaPrzych;
                    int dodCol = dane1.mc;
                    int nrPPC = nrPP + dodCol - 1;
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    pozPitS.Add(tmpCPS, dane1.podatek.ToString(""));
                    nrPPC = 321 + dodCol - 1;
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");

                    nrPPC = 345 + dodCol - 1;
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");
                }

            }
            catch
            {
                throw;
            }
            return pozPitS;
        }

        /// <summary>
        /// Generuje PIT-8AR w wersji 5 oraz 6
        /// </summary>
        /// <param name="pitNag"></param>
        /// <param name="rekordyDoPitu"></param>
        /// <returns></returns>
        private Dictionary<string, string> Pit8AR_5(PIT_Naglowek pitNag, DSExportPit.RobPIT03Row[] rekordyDoPitu)
        {
            // Used for templates 5 and 6: same header as template 7, with blocks at P177 and P201.
            int vRok = int.Parse(pitNag.pRok);
            Dictionary<string, string> pozPitS = new Dictionary<string, string>();
            try
            {
                pozPitS.Add("P001", pitNag.pNIP);
                pozPitS.Add("P004", pitNag.pRok);
                pozPitS.Add("P005", pitNag.pUS);
                pozPitS.Add("P006", pitNag.pCel);
                pozPitS.Add("Nazwa", pitNag.pNazwaS);
                pozPitS.Add("P007", pitNag.pRodzajPlatn);
                var dane = pitNag.pDanePl.Split(',');
                if (!string.IsNullOrEmpty(dane[0]))
                    pozPitS.Add("P008_1", dane[0]);
                if (!string.IsNullOrEmpty(dane[1]))
                    pozPitS.Add("P008_2", dane[1]);
                if (!string.IsNullOrEmpty(dane[2]))
                    pozPitS.Add("P008_3", dane[2]);

                List<PIT_Wartosci_Platnik> kpWart = new List<PIT_Wartosci_Platnik>();

                foreach (DSExportPit.RobPIT03Row rw1 in rekordyDoPitu)
                {
                    PIT_Wartosci_Platnik po = new PIT_Wartosci_Platnik();
                    po.AktualizujWartosci(rw1.NrPolaPrzych, (int)rw1.Mc, (int)rw1.IloscOsob, rw1.Podatek, rw1.FRON);
                    kpWart.Add(po);
                }

                string tmpCPS = "";
                foreach (var dane1 in kpWart)
                {
                    int nrPP = dane1.nrPolaPrzych;
                    int dodCol = dane1.mc;
                    int nrPPC = nrPP + dodCol - 1;
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    pozPitS.Add(tmpCPS, dane1.podatek.ToString(""));

                    nrPPC = 177 + dodCol - 1;
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");

                    nrPPC = 201 + dodCol - 1;
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");
                }

            }
            catch
            {
                throw;
            }
            return pozPitS;
        }

        /// <summary>
        /// Generuje PIT-8AR w wersji 3 oraz 4
        /// </summary>
        /// <param name="pitNag"></param>
        /// <param name="rekordyDoPitu"></param>
        /// <returns></returns>
        private Dictionary<string, string> Pit8AR_3(PIT_Naglowek pitNag, DSExportPit.RobPIT03Row[] rekordyDoPitu)
        {
            // Used for templates 3 and 4: same header as template 7, with blocks at P165 and P189.
            int vRok = int.Parse(pitNag.pRok);
            Dictionary<string, string> pozPitS = new Dictionary<string, string>();
            try
            {
                pozPitS.Add("P001", pitNag.pNIP);
                pozPitS.Add("P004", pitNag.pRok);
                pozPitS.Add("P005", pitNag.pUS);
                pozPitS.Add("P006", pitNag.pCel);
                pozPitS.Add("Nazwa", pitNag.pNazwaS);
                pozPitS.Add("P007", pitNag.pRodzajPlatn);
                var dane = pitNag.pDanePl.Split(',');
                if (!string.IsNullOrEmpty(dane[0]))
                    pozPitS.Add("P008_1", dane[0]);
                if (!string.IsNullOrEmpty(dane[1]))
                    pozPitS.Add("P008_2", dane[1]);
                if (!string.IsNullOrEmpty(dane[2]))
                    pozPitS.Add("P008_3", dane[2]);

                List<PIT_Wartosci_Platnik> kpWart = new List<PIT_Wartosci_Platnik>();

                foreach (DSExportPit.RobPIT03Row rw1 in rekordyDoPitu)
                {
                    PIT_Wartosci_Platnik po = new PIT_Wartosci_Platnik();
                    po.AktualizujWartosci(rw1.NrPolaPrzych, (int)rw1.Mc, (int)rw1.IloscOsob, rw1.Podatek, rw1.FRON);
                    kpWart.Add(po);
                }

                string tmpCPS = "";
                foreach (var dane1 in kpWart)
                {
                    int nrPP = dane1.nrPolaPrzych;
                    int dodCol = dane1.mc;
                    int nrPPC = nrPP + dodCol - 1;
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    pozPitS.Add(tmpCPS, dane1.podatek.ToString(""));

                    nrPPC = 165 + dodCol - 1;
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");

                    nrPPC = 189 + dodCol - 1;
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");
                }

            }
            catch
            {
                throw;
            }
            return pozPitS;
        }

        /// <summary>
        /// Generuje PIT-8AR w wersji 2
        /// </summary>
        /// <param name="pitNag"></param>
        /// <param name="rekordyDoPitu"></param>
        /// <returns></returns>
        private Dictionary<string, string> Pit8AR_2(PIT_Naglowek pitNag, DSExportPit.RobPIT03Row[] rekordyDoPitu)
        {
            // Oldest PIT-8AR layout: payer address from the header and blocks at P175 and P199.
            int vRok = int.Parse(pitNag.pRok);
            Dictionary<string, string> pozPitS = new Dictionary<string, string>();
            try
            {
                pozPitS.Add("P001", pitNag.pNIP);
                pozPitS.Add("P004", pitNag.pRok);
                pozPitS.Add("P005", pitNag.pUS);
                pozPitS.Add("P006", pitNag.pCel);
                pozPitS.Add("Nazwa", pitNag.pNazwaS);
                pozPitS.Add("P007", pitNag.pRodzajPlatn);
                pozPitS.Add("P008", pitNag.pDanePl);
                pozPitS.Add("P009", pitNag.pKraj);
                pozPitS.Add("P010", pitNag.pWojew);
                pozPitS.Add("P011", pitNag.pPowiat);
                pozPitS.Add("P012", pitNag.pGmina);
                pozPitS.Add("P013", pitNag.pUlica);
                pozPitS.Add("P014", pitNag.pNrDom);
                pozPitS.Add("P015", pitNag.pNrLokal);
                pozPitS.Add("P016", pitNag.pMiasto);
                pozPitS.Add("P017", pitNag.pKodPoczt);
                pozPitS.Add("P018", pitNag.pPoczta);

                List<PIT_Wartosci_Platnik> kpWart = new List<PIT_Wartosci_Platnik>();

                foreach (DSExportPit.RobPIT03Row rw1 in rekordyDoPitu)
                {
                    PIT_Wartosci_Platnik po = new PIT_Wartosci_Platnik();
                    po.AktualizujWartosci(rw1.NrPolaPrzych, (int)rw1.Mc, (int)rw1.IloscOsob, rw1.Podatek, rw1.FRON);
                    kpWart.Add(po);
                }

                string tmpCPS = "";
                foreach (var dane1 in kpWart)
                {
                    int nrPP = dane1.nrPolaPrzych;
                    int dodCol = dane1.mc;
                    int nrPPC = nrPP + dodCol - 1;
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    // Example: field 20, month 3, tax 50 sets P022 and adds to P177 and P201.
                    pozPitS.Add(tmpCPS, dane1.podatek.ToString(""));
                    nrPPC = 175 + dodCol - 1;
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");

                    nrPPC = 199 + dodCol - 1;
                    tmpCPS = "P" + nrPPC.ToString().PadLeft(3, '0');
                    this.DodajDecDoDict(pozPitS, tmpCPS, dane1.podatek, "");
                }

            }
            catch
            {
                throw;
            }
            return pozPitS;
        }
        #endregion
    }
}
