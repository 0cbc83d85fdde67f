/*
 * Builds and previews the work-time balance printout, using this form only as a holder for report
 * definitions loaded from its resources. DrukujZPodgladem picks the statistical or the named
 * variant and, within it, a summary over everything or a breakdown by organisational unit, then
 * gets the records and totals from the logic service. It binds them to the report fields and
 * sub-reports, fills the totals and the header conditions, and hands the reports to the print
 * form. For the breakdowns it stores the data arrays in Tag properties and resets two index
 * fields, which the StartSection handlers read and advance as C1Report emits detail rows.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Report;
using Infra.Bezpieczenstwo;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Kadry.KPEKP.Model;
using Infra.Testy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKP.Wspolne.Model;

namespace Infra.KP.Kadry.KPEKP_RENREDOR.Widok
{
    /// <summary>
    /// Prezentacja do wydruku bilansu czasu pracy pracownika
    /// </summary>
    public class RptWariantZbiorczy : Form
    {
        /// <summary>
        /// Permissions passed unchanged to the print form at the end of DrukujZPodgladem.
        /// </summary>
        private Uprawnienia upr;

        /// <summary>
        /// Index aktualnego raportu, używany w formie zdarzeniowej
        /// </summary>
        private int rptBiezacyIndexKom;

        /// <summary>
        /// Index aktualnego raportu, używany w formie zdarzeniowej
        /// </summary>
        private int rptBiezacyIndexPrac;

        /// <summary>
        /// Logic service resolved from the IoC container in the constructor; it computes the
        /// per-record data, sums it into totals and supplies the settlement period data.
        /// </summary>
        private ICntrlHarmonogramy logika;

        /// <summary>
        /// Konstruktor formy
        /// </summary>
        /// <param name="upr">uprawnienie</param>
        public RptWariantZbiorczy(Uprawnienia upr)
        {
            // Creates the report components from their resource definitions before the logic
            // service is resolved, so every report field used later exists once the constructor
            // returns.
            InitializeComponent();
            this.upr = upr;
            logika = IoC.DajObiekt<ICntrlHarmonogramy>();
        }

        /// <summary>
        /// Fills the reports for the chosen variant and summing level, then opens the print form
        /// with preview. The main binding source, the totals and the period sub-report source are
        /// all built here, and the StartSection handlers are wired before the print form renders
        /// anything.
        /// </summary>
        public void DrukujZPodgladem(ParametryWydrukuBilansu parametry,
            DSHarmonogramy.KPCzPBilansDataTable dane, IWin32Window oknoRodzica)
        {
            BindingSource zrodlo = new BindingSource();

            BilCzPWydrukDane zbiorczeObliczenia = null;
            Field pole = null;

            C1.Win.C1Report.C1Report rptRaportBilansu = null;
            C1.Win.C1Report.C1Report rptNaglowki = null;
            C1.Win.C1Report.C1Report rptNumery = null;

            // Stays empty when the weekly-norm method matches neither case, so the closing
            // information line gets an empty string in its placeholder.
            string czyUwzglNormaTyg = "";

            switch (ParametryKP.GFMetodaNT)
            {
                case WyliczanieNormyTygodniowejEnum.Norma40:
                    czyUwzglNormaTyg = "wg normy 40 godzin na tydzień";
                    break;
                case WyliczanieNormyTygodniowejEnum.UwzglPracaWsw:
                    czyUwzglNormaTyg = "z uwzględnieniem świąt";
                    break;
            }

            // The statistical and named variants each have their own detail, header and number
            // reports, and their totals fields share the same names.
            if (parametry.WariantRaportu == WariantRaportuEnum.Statystyczny)
            {
                rptRaportBilansu = rptDetaleStat;
                rptNumery = rptTabelaNumerowStat;
                rptNaglowki = rptTabelaNaglowkowStat;

                // Collects the distinct settlement periods found in the computed data, for the
                // period sub-report at the end of the detail report.
                BindingSource zrodloOkresuR = new BindingSource();
                if (parametry.PoziomSum == PoziomSumEnum.Zbiorcze)
                {
                    // Summary level: one flat array of records, summed directly into the report
                    // totals.
                    BilCzPWydrukDane[] dataArray =
                        logika.WyliczDaneOBilansieCzasuPracyWydrukOgolemStat(parametry, dane);
                    zbiorczeObliczenia = logika.SumujZbiorDanychBilCzPWydruk(dataArray);
                    zrodloOkresuR.DataSource = DajOkresyR(dataArray, parametry.NrKal);

                    zrodlo.DataSource = dataArray;
                    pole = PolePodraportStatZbiorczy;
                    pole.Visible = true;
                    // This sub-report takes the flat array as is and needs no StartSection
                    // handler, because it has no nested data to switch per row.
                    pole.Subreport.DataSource.Recordset = zrodlo;

                    // With no records the detail band is hidden, so the report prints only the
                    // totals and conditions.
                    if (zrodlo.Count == 0)
                    {
                        rptDetaleStat.Sections[SectionTypeEnum.Detail].Visible = false;
                    }
                }
                else if (parametry.PoziomSum == PoziomSumEnum.KomorkaOrg)
                {
                    BilCzPWydrukKomorkaDane[] dataArray =
                        logika.WyliczDaneOBilansieCzasuPracyWydrukWgKomStat(parametry, dane);
                    // Flattens the per-unit groups into one sequence of records, so the report
                    // totals and periods cover all units together.
                    var dataArraySum = dataArray.SelectMany((daneKom) => daneKom.DaneWKomorce);
                    zbiorczeObliczenia = logika.SumujZbiorDanychBilCzPWydruk(dataArraySum);
                    zrodloOkresuR.DataSource = DajOkresyR(dataArraySum, parametry.NrKal);

                    zrodlo.DataSource = dataArray;
                    pole = PolePodraportStatWgKom;
                    pole.Visible = true;
                    pole.Subreport.DataSource.Recordset = zrodlo;
                    // The handler fills each unit's nested sub-report and unit totals as that
                    // unit's detail row starts.
                    pole.Subreport.StartSection += PolePodraportStatWgKom_StartSection;

                    if (zrodlo.Count == 0)
                    {
                        rptDetaleStat.Sections[SectionTypeEnum.Detail].Visible = false;
                    }

                    // The handler reads the unit array from this Tag and uses rptBiezacyIndexKom
                    // as the position in it, so the index must start at 0 before rendering.
                    rptDetaleStat.Tag = dataArray;
                    rptBiezacyIndexKom = 0;
                }

                // Uses the field's design-time text as the format string, with the total in place
                // of {0}. The text is overwritten, so the template is no longer in the field after
                // this call.
                pole = PoleStatSumaGodzNom;
                pole.Text = string.Format(pole.Text, zbiorczeObliczenia.GodzNomPracHM);

                pole = PoleStatSumaGodzPrzeprac;
                pole.Text = string.Format(pole.Text, zbiorczeObliczenia.GodzPrzepracOgolemHM);

                pole = PoleStatSumaGodzNadlPlatne;
                pole.Text = string.Format(pole.Text, zbiorczeObliczenia.GodzPrzepracNadlPlatneHM);

                pole = PoleStatSumaGodzAbsencji;
                pole.Text = string.Format(pole.Text, zbiorczeObliczenia.GodzAbsencHM);

                pole = PoleStatSumaGodzBZOR;
                pole.Text = string.Format(pole.Text, zbiorczeObliczenia.BilansOkresuHM);

                pole = PoleStatSumaGodzBZORNT;
                pole.Text = string.Format(pole.Text, zbiorczeObliczenia.BilansNormyTygHM);

                pole = PoleStatSumaGodzPracyWnZak;
                pole.Text = string.Format(pole.Text, zbiorczeObliczenia.GodzNadlWnZakHM);

                pole = PoleStatInformacjeKoncowe;
                pole.Text = string.Format(pole.Text, czyUwzglNormaTyg);

                pole = PoleStatPodraportOkresyR;
                // Periods come from the records of whichever summing level ran above.
                pole.Subreport.DataSource.Recordset = zrodloOkresuR;
            }
            else if (parametry.WariantRaportu == WariantRaportuEnum.Immienny)
            {
                rptRaportBilansu = rptDetaleImmienne;
                rptNumery = rptTabelaNumerowImienne;
                rptNaglowki = rptTabelaNaglowkowImienne;

                BindingSource zrodloOkresuR = new BindingSource();

                if (parametry.PoziomSum == PoziomSumEnum.Zbiorcze)
                {
                    // Named summary level: one entry per employee, each holding that employee's
                    // records; flattening them gives the overall totals and periods.
                    BilCzPWydrukPracDane[] dataArray =
                        logika.WyliczDaneOBilansieCzasuPracyWydrukOgolemImienny(parametry, dane);
                    var dataArraySum = dataArray.SelectMany((danePrac) => danePrac.DaneDlaPracownika);
                    zbiorczeObliczenia = logika.SumujZbiorDanychBilCzPWydruk(dataArraySum);
                    zrodloOkresuR.DataSource = DajOkresyR(dataArraySum, parametry.NrKal);

                    zrodlo.DataSource = dataArray;
                    pole = PolePodraportImiennyZbiorczy;
                    pole.Visible = true;
                    pole.Subreport.DataSource.Recordset = zrodlo;
                    // The employee handler reads its array from the sub-report's own Tag (the
                    // sender), so the Tag is set on the sub-report and not on the detail report.
                    pole.Subreport.StartSection += PolePodraportImiennyZbiorczy_StartSection;
                    pole.Subreport.Tag = dataArray;

                    // Employee position in the array, advanced once per employee detail row.
                    rptBiezacyIndexPrac = 0;

                    if (zrodlo.Count == 0)
                    {
                        rptDetaleImmienne.Sections[SectionTypeEnum.Detail].Visible = false;
                    }
                }
                else if (parametry.PoziomSum == PoziomSumEnum.KomorkaOrg)
                {
                    // Named breakdown by unit: units contain employees, who contain records, so
                    // two SelectMany steps flatten it down to plain records for the totals.
                    BilCzPWydrukKomorkaPracDane[] dataArray = logika.WyliczDaneOBilansieCzasuPracyWydrukWgKomImienny(parametry, dane);
                    var dataArraySum = dataArray.SelectMany((daneKom) => daneKom.DanePracWKomorce).SelectMany((danePrac) => danePrac.DaneDlaPracownika);
                    zbiorczeObliczenia = logika.SumujZbiorDanychBilCzPWydruk(dataArraySum);
                    zrodloOkresuR.DataSource = DajOkresyR(dataArraySum, parametry.NrKal);

                    zrodlo.DataSource = dataArray;
                    pole = PolePodraportImiennyWgKom;
                    pole.Visible = true;
                    pole.Subreport.DataSource.Recordset = zrodlo;
                    pole.Subreport.StartSection += PolePodraportImiennyWgKom_StartSection;

                    // The employee sub-report nested inside the unit sub-report reuses the
                    // employee handler. Its Tag is set per unit in
                    // PolePodraportImiennyWgKom_StartSection, so that handler must run before the
                    // employee rows of each unit.
                    pole = PolePodraportImiennyWgKomPodraportPracownicy(pole.Subreport);
                    pole.Subreport.StartSection += PolePodraportImiennyZbiorczy_StartSection;

                    if (zrodlo.Count == 0)
                    {
                        rptDetaleImmienne.Sections[SectionTypeEnum.Detail].Visible = false;
                    }

                    // Unit array and both indices feed the two handlers. The employee index is
                    // also reset at each unit start.
                    rptDetaleImmienne.Tag = dataArray;
                    rptBiezacyIndexKom = 0;
                    rptBiezacyIndexPrac = 0;
                }

                // Same totals layout as the statistical variant, filled from the same summed
                // object.
                pole = PoleImiennySumaGodzNom;
                pole.Text = string.Format(pole.Text, zbiorczeObliczenia.GodzNomPracHM);

                pole = PoleImiennySumaGodzPrzeprac;
                pole.Text = string.Format(pole.Text, zbiorczeObliczenia.GodzPrzepracOgolemHM);

                pole = PoleImiennySumaGodzNadlPlatne;
                pole.Text = string.Format(pole.Text, zbiorczeObliczenia.GodzPrzepracNadlPlatneHM);

                pole = PoleImiennySumaGodzAbsencji;
                pole.Text = string.Format(pole.Text, zbiorczeObliczenia.GodzAbsencHM);

                pole = PoleImiennySumaGodzBZOR;
                pole.Text = string.Format(pole.Text, zbiorczeObliczenia.BilansOkresuHM);

                pole = PoleImiennySumaGodzBZORNT;
                pole.Text = string.Format(pole.Text, zbiorczeObliczenia.BilansNormyTygHM);

                pole = PoleImiennySumaGodzPracyWnZak;
                pole.Text = string.Format(pole.Text, zbiorczeObliczenia.GodzNadlWnZakHM);

                pole = PoleImiennyInformacjeKoncowe;
                pole.Text = string.Format(pole.Text, czyUwzglNormaTyg);

                pole = PolePodraportImiennyOkresyR;
                pole.Subreport.DataSource.Recordset = zrodloOkresuR;
            }

            // Header conditions shared by both variants; the first field's template takes the
            // variant name and the summing description.
            pole = PoleWarunkiRodzajRaportu;
            string rodzajCzasuPracy = parametry.WariantRaportu == WariantRaportuEnum.Immienny ? "imienne" : "statystyczne";
            string rodzajSumowania = parametry.PoziomSum == PoziomSumEnum.Zbiorcze ? "zbiorcze" : "wg komórek organizacynych";

            if (parametry.Komorka != null)
            {
                // When a unit filter is set, its text is appended; for example the summary level
                // then prints "zbiorcze komórka: " followed by the unit's ToString().
                rodzajSumowania += " komórka: " + (parametry.Komorka?.ToString());
            }

            pole.Text = string.Format(pole.Text, rodzajCzasuPracy, rodzajSumowania);

            pole = PoleWarunkiOkresRaportu;
            // Both period dates must have values, since Nullable.Value throws
            // InvalidOperationException when empty.
            pole.Text = string.Format(pole.Text, parametry.OkresRaportu.DataOd.Value.ToShortDateString(),
                parametry.OkresRaportu.DataDo.Value.ToShortDateString());

            pole = PoleWarunkiGrupaUmow;
            // Enum values are printed through their descriptions from KPEnumRozszerzenia, not
            // through the raw enum names.
            pole.Text = string.Format(pole.Text, KPEnumRozszerzenia.DajOpis(parametry.GrupaUmow));

            pole = PoleWarunkiStatusZatrudnionych;
            pole.Text = string.Format(pole.Text, KPEnumRozszerzenia.DajOpis(parametry.StatusOsob));

            pole = PoleWarunkiKalendarz;
            pole.Text = string.Format(pole.Text, parametry.Kalendarz.Opis);

            // The print form gets the conditions report, no report in the second slot, the header,
            // number and detail reports chosen for the variant, the filter table, and the main
            // binding source, with an empty dictionary and an empty string array.
            var rptGlowny = new global::Wydruki.Prezentacja.FrmWydruk(oknoRodzica,
                                upr, XKPConst.SymbolModulu, "KP-RK-CZB",
                                rptWarunkiRaportu,
                                null,
                                rptNaglowki,
                                rptNumery,
                                rptRaportBilansu,
                                rptTabelaFiltra,
                                zrodlo,
                                new System.Collections.Generic.Dictionary<string, string>(),
                                new string[] { });

            // When the print form's Anuluj flag is set, nothing is shown.
            if (rptGlowny.Anuluj) return;

            rptGlowny.PokazSlownik();
        }

        /// <summary>
        /// Returns the settlement period data for each distinct year and period pair in the
        /// records. Anonymous types compare by value, so Distinct drops repeats: records with pairs
        /// (A,1), (A,1), (A,2) lead to two DajDaneOkresuR calls with calendar nrKal.
        /// </summary>
        private DaneOkresuR[] DajOkresyR(System.Collections.Generic.IEnumerable<BilCzPWydrukDane> dane, int nrKal)
        {
            return dane.Select((BilCzPWydrukDane d) => new { Rok = d.RokMiesiac.Rok, OkresR = d.OkresR })
                .Distinct()
                .Select((okres) => logika.DajDaneOkresuR(okres.OkresR, nrKal, okres.Rok))
                .ToArray();
        }

        /// <summary>
        /// Runs for each section of the statistical per-unit sub-report. Only detail sections are
        /// handled, one per unit, in the order of the bound unit array.
        /// </summary>
        private void PolePodraportStatWgKom_StartSection(object sender, C1.Win.C1Report.ReportEventArgs e)
        {
            if (e.Section == SectionTypeEnum.Detail)
            {
                // Tag was set to the unit array in DrukujZPodgladem; the cast fails if another
                // type is stored there.
                BilCzPWydrukKomorkaDane[] dane = (BilCzPWydrukKomorkaDane[])rptDetaleStat.Tag;

                // An empty array means no unit rows, so there is nothing to index.
                if (dane.Length > 0)
                {
                    C1.Win.C1Report.C1Report raport = (C1.Win.C1Report.C1Report)sender;
                    // The index follows the detail rows because it is advanced once at the end of
                    // each detail section, starting from 0.
                    BilCzPWydrukKomorkaDane daneKom = dane[rptBiezacyIndexKom];

                    Field pole = PolePodraportStatWgKomPodraportDanePracy(raport);
                    // Rebinds the nested records sub-report to this unit's records before the row
                    // is rendered.
                    pole.Subreport.DataSource.Recordset =
                        new BindingSource(daneKom.DaneWKomorce, null);

                    // Unit subtotals, summed the same way as the report totals but limited to this
                    // unit's records.
                    BilCzPWydrukDane daneSum = logika.SumujZbiorDanychBilCzPWydruk(daneKom.DaneWKomorce);

                    pole = PolePodraportStatWgKomSumaKomGodzNom(raport);
                    // These fields are formatted again for every unit, so the template is taken
                    // from Tag, which UstawTagPola fills from the original text on first use;
                    // formatting Text directly would lose the {0} after the first unit.
                    pole.Text = string.Format((string)pole.Tag, daneSum.GodzNomPracHM);

                    pole = PolePodraportStatWgKomSumaKomGodzPrzeprac(raport);
                    pole.Text = string.Format((string)pole.Tag, daneSum.GodzPrzepracOgolemHM);

                    pole = PolePodraportStatWgKomSumaKomGodzNadlPlatne(raport);
                    pole.Text = string.Format((string)pole.Tag, daneSum.GodzPrzepracNadlPlatneHM);

                    pole = PolePodraportStatWgKomSumaKomGodzAbsencji(raport);
                    pole.Text = string.Format((string)pole.Tag, daneSum.GodzAbsencHM);

                    pole = PolePodraportStatWgKomSumaKomGodzBZOR(raport);
                    pole.Text = string.Format((string)pole.Tag, daneSum.BilansOkresuHM);

                    pole = PolePodraportStatWgKomSumaKomGodzBZORNT(raport);
                    pole.Text = string.Format((string)pole.Tag, daneSum.BilansNormyTygHM);

                    pole = PolePodraportStatWgKomSumaKomGodzPracyWnZak(raport);
                    pole.Text = string.Format((string)pole.Tag, daneSum.GodzNadlWnZakHM);

                    pole = PolePodraportStatWgKomOgolemEtykieta(raport);
                    // The label template holds escaped braces. Unescaping turns a tag such as "X
                    // {{0}}" into "X {0}", which then receives the unit symbol.
                    pole.Text = string.Format(((string)pole.Tag).Replace("{{", "{").Replace("}}", "}"), daneKom.Komorka.Symbol);
                }

                // Advanced outside the length check, so it moves once per detail section in every
                // case.
                rptBiezacyIndexKom++;
            }
        }

        /// <summary>
        /// Named per-unit counterpart of the statistical handler: for each unit row it binds the
        /// employee sub-report, passes it the employees through Tag and fills the unit subtotals.
        /// </summary>
        private void PolePodraportImiennyWgKom_StartSection(object sender, C1.Win.C1Report.ReportEventArgs e)
        {
            if (e.Section == SectionTypeEnum.Detail)
            {
                BilCzPWydrukKomorkaPracDane[] dane = (BilCzPWydrukKomorkaPracDane[])rptDetaleImmienne.Tag;

                if (dane.Length > 0)
                {
                    C1.Win.C1Report.C1Report raport = (C1.Win.C1Report.C1Report)sender;
                    BilCzPWydrukKomorkaPracDane daneKom = dane[rptBiezacyIndexKom];

                    Field pole = PolePodraportImiennyWgKomPodraportPracownicy(raport);
                    // The employee sub-report gets this unit's employees both as its recordset
                    // and, on the next line, as the array the employee handler indexes.
                    pole.Subreport.DataSource.Recordset = new BindingSource(daneKom.DanePracWKomorce, null);
                    pole.Subreport.Tag = daneKom.DanePracWKomorce;

                    // The employee handler counts from the start of each unit's employee list, so
                    // the index restarts here for every unit.
                    rptBiezacyIndexPrac = 0;

                    // Subtotals cover every record of every employee in this unit.
                    BilCzPWydrukDane daneSum = logika.SumujZbiorDanychBilCzPWydruk(daneKom.DanePracWKomorce.SelectMany((danePrac) => danePrac.DaneDlaPracownika));

                    pole = PolePodraportImiennyWgKomSumaKomGodzNom(raport);
                    pole.Text = string.Format((string)pole.Tag, daneSum.GodzNomPracHM);

                    pole = PolePodraportImiennyWgKomSumaKomGodzPrzeprac(raport);
                    pole.Text = string.Format((string)pole.Tag, daneSum.GodzPrzepracOgolemHM);

                    pole = PolePodraportImiennyWgKomSumaKomGodzNadlPlatne(raport);
                    pole.Text = string.Format((string)pole.Tag, daneSum.GodzPrzepracNadlPlatneHM);

                    pole = PolePodraportImiennyWgKomSumaKomGodzAbsencji(raport);
                    pole.Text = string.Format((string)pole.Tag, daneSum.GodzAbsencHM);

                    pole = PolePodraportImiennyWgKomSumaKomGodzBZOR(raport);
                    pole.Text = string.Format((string)pole.Tag, daneSum.BilansOkresuHM);

                    pole = PolePodraportImiennyWgKomSumaKomGodzBZORNT(raport);
                    pole.Text = string.Format((string)pole.Tag, daneSum.BilansNormyTygHM);

                    pole = PolePodraportImiennyWgKomSumaKomGodzPracyWnZak(raport);
                    pole.Text = string.Format((string)pole.Tag, daneSum.GodzNadlWnZakHM);

                    pole = PolePodraportImiennyWgKomOgolemEtykieta(raport);
                    // Same brace unescaping as the statistical unit label, with the unit symbol
                    // put in place of {0}.
                    pole.Text = string.Format(((string)pole.Tag).Replace("{{", "{").Replace("}}", "}"), daneKom.Komorka.Symbol);
                }

                // One step per unit detail section, matching the order of the unit array.
                rptBiezacyIndexKom++;
            }
        }

        /// <summary>
        /// Handles employee detail rows both in the named summary sub-report and in the employee
        /// sub-report nested per unit; the sender is whichever of the two is rendering.
        /// </summary>
        private void PolePodraportImiennyZbiorczy_StartSection(object sender, C1.Win.C1Report.ReportEventArgs e)
        {
            if (e.Section == SectionTypeEnum.Detail)
            {
                C1.Win.C1Report.C1Report raport = (C1.Win.C1Report.C1Report)sender;
                // Array comes from the sender's Tag: set once in DrukujZPodgladem for the summary
                // level, or per unit in PolePodraportImiennyWgKom_StartSection for the breakdown.
                BilCzPWydrukPracDane[] danePrac = (BilCzPWydrukPracDane[])raport.Tag;

                if (danePrac.Length > 0)
                {
                    BilCzPWydrukPracDane daneSzcz = danePrac[rptBiezacyIndexPrac];
                    Field pole = PolePodraportImiennyZbiorczyPodraportDanePracy(raport);
                    // Binds this employee's records to the nested sub-report for the current row.
                    pole.Subreport.DataSource.Recordset = new BindingSource(daneSzcz.DaneDlaPracownika, null);

                    pole = PolePodraportImiennyDanePracNaglowek(raport);
                    // Appends the employee number and name to the header template kept in Tag.
                    // Starting from Tag, not Text, keeps one employee's details from piling onto
                    // the next.
                    pole.Text = string.Format((string)pole.Tag + " {0} {1}", daneSzcz.NrEwid, daneSzcz.NazwiskoImie);
                }

                // Advanced for every employee detail section, so the next row reads the next array
                // entry.
                rptBiezacyIndexPrac++;
            }
        }

        /// <summary>
        /// Keeps a field's first text as its format template in Tag. The first call copies Text
        /// into Tag; later calls leave Tag unchanged even after Text has been overwritten with
        /// formatted values.
        /// </summary>
        private Field UstawTagPola(Field pole)
        {
            if (pole.Tag == null)
            {
                pole.Tag = pole.Text;
            }
            return pole;
        }

        #region // Rprt Warunki //

        /// <summary>
        /// Fields of the conditions report are looked up by name on each access. Each name must
        /// match the report definition loaded from resources.
        /// </summary>
        private Field PoleWarunkiRodzajRaportu
        {
            get { return rptWarunkiRaportu.Fields["RodzajZestawienia"]; }
        }

        private Field PoleWarunkiOkresRaportu
        {
            get { return rptWarunkiRaportu.Fields["OkresZestawienia"]; }
        }

        private Field PoleWarunkiStatusZatrudnionych
        {
            get { return rptWarunkiRaportu.Fields["StatusZatrudnionych"]; }
        }

        private Field PoleWarunkiGrupaUmow
        {
            get { return rptWarunkiRaportu.Fields["GrupaUmow"]; }
        }

        private Field PoleWarunkiKalendarz
        {
            get { return rptWarunkiRaportu.Fields["Kalendarz"]; }
        }

        #endregion

        #region // Rprt CzP statystyczny //

        //Zbiorczy
        private Field PolePodraportStatZbiorczy
        {
            // Holder field for the statistical summary sub-report; made visible only when that
            // summing level is printed.
            get { return rptDetaleStat.Fields["rptStatZbiorczy"]; }
        }

        //Wg komórek organizacyjnych
        private Field PolePodraportStatWgKom
        {
            // Holder field for the statistical per-unit sub-report; made visible only for the
            // per-unit level.
            get { return rptDetaleStat.Fields["rptStatWgKom"]; }
        }

        //Podsumowanie
        private Field PoleStatSumaGodzNom
        {
            // Report-wide totals fields of the statistical detail report. They are formatted once
            // per print, so they do not go through UstawTagPola.
            get { return rptDetaleStat.Fields["OgolemGodzNom"]; }
        }

        private Field PoleStatSumaGodzPrzeprac
        {
            get { return rptDetaleStat.Fields["OgolemGodzPrzeprac"]; }
        }

        private Field PoleStatSumaGodzNadlPlatne
        {
            get { return rptDetaleStat.Fields["OgolemGodzNadlPlatne"]; }
        }

        private Field PoleStatSumaGodzAbsencji
        {
            get { return rptDetaleStat.Fields["OgolemGodzAbsencji"]; }
        }

        private Field PoleStatSumaGodzBZOR
        {
            get { return rptDetaleStat.Fields["OgolemBZOR"]; }
        }

        private Field PoleStatSumaGodzBZORNT
        {
            get { return rptDetaleStat.Fields["OgolemBZORNT"]; }
        }

        private Field PoleStatSumaGodzPracyWnZak
        {
            get { return rptDetaleStat.Fields["OgolemGodzPracyWnZak"]; }
        }

        private Field PoleStatInformacjeKoncowe
        {
            // Closing information label; its template gets the weekly-norm description.
            get { return rptDetaleStat.Fields["lblInformacjeKoncowe"]; }
        }

        private Field PoleStatPodraportOkresyR
        {
            // Sub-report field listing the settlement periods, bound to the period source.
            get { return rptDetaleStat.Fields["rptOkresyR"]; }
        }

        //Wg komórek organizacyjnych - Podraport statystyczny

        private Field PolePodraportStatWgKomPodraportDanePracy(C1.Win.C1Report.C1Report raport)
        {
            // Nested records sub-report inside a statistical unit row; only its recordset changes
            // per unit.
            return raport.Fields["RptStatKomWgDanePracy"];
        }

        private Field PolePodraportStatWgKomSumaKomGodzNom(C1.Win.C1Report.C1Report raport)
        {
            // Unit subtotal fields are reformatted per unit, so each access goes through
            // UstawTagPola to keep the template.
            return UstawTagPola(raport.Fields["OgolemKomGodzNom"]);
        }

        private Field PolePodraportStatWgKomSumaKomGodzPrzeprac(C1.Win.C1Report.C1Report raport)
        {
            return UstawTagPola(raport.Fields["OgolemKomGodzPrzeprac"]);
        }

        private Field PolePodraportStatWgKomSumaKomGodzNadlPlatne(C1.Win.C1Report.C1Report raport)
        {
            return UstawTagPola(raport.Fields["OgolemKomGodzNadlPlatne"]);
        }

        private Field PolePodraportStatWgKomSumaKomGodzAbsencji(C1.Win.C1Report.C1Report raport)
        {
            return UstawTagPola(raport.Fields["OgolemKomGodzAbsencji"]);
        }

        private Field PolePodraportStatWgKomSumaKomGodzBZOR(C1.Win.C1Report.C1Report raport)
        {
            return UstawTagPola(raport.Fields["OgolemKomBZOR"]);
        }

        private Field PolePodraportStatWgKomSumaKomGodzBZORNT(C1.Win.C1Report.C1Report raport)
        {
            return UstawTagPola(raport.Fields["OgolemKomBZORNT"]);
        }

        private Field PolePodraportStatWgKomSumaKomGodzPracyWnZak(C1.Win.C1Report.C1Report raport)
        {
            return UstawTagPola(raport.Fields["OgolemKomGodzPracyWnZak"]);
        }

        private Field PolePodraportStatWgKomOgolemEtykieta(C1.Win.C1Report.C1Report raport)
        {
            return UstawTagPola(raport.Fields["OgolemKomEtykieta"]);
        }

        #endregion

        #region // Rprt CzP Personalne //

        //Zbiorczy
        private Field PolePodraportImiennyZbiorczy
        {
            // Holder field for the named summary sub-report, visible only at that summing level.
            get { return rptDetaleImmienne.Fields["rptImiennyZbiorczy"]; }
        }

        //Wg komórek organizacyjnych
        private Field PolePodraportImiennyWgKom
        {
            // Holder field for the named per-unit sub-report, visible only at that summing level.
            get { return rptDetaleImmienne.Fields["rptImiennyWgKom"]; }
        }

        //Podsumowanie
        private Field PoleImiennySumaGodzNom
        {
            // Named-variant totals fields. The names match the statistical ones, but they are
            // looked up in the named detail report.
            get { return rptDetaleImmienne.Fields["OgolemGodzNom"]; }
        }

        private Field PoleImiennySumaGodzPrzeprac
        {
            get { return rptDetaleImmienne.Fields["OgolemGodzPrzeprac"]; }
        }

        private Field PoleImiennySumaGodzNadlPlatne
        {
            get { return rptDetaleImmienne.Fields["OgolemGodzNadlPlatne"]; }
        }

        private Field PoleImiennySumaGodzAbsencji
        {
            get { return rptDetaleImmienne.Fields["OgolemGodzAbsencji"]; }
        }

        private Field PoleImiennySumaGodzBZOR
        {
            get { return rptDetaleImmienne.Fields["OgolemBZOR"]; }
        }

        private Field PoleImiennySumaGodzBZORNT
        {
            get { return rptDetaleImmienne.Fields["OgolemBZORNT"]; }
        }

        private Field PoleImiennySumaGodzPracyWnZak
        {
            get { return rptDetaleImmienne.Fields["OgolemGodzPracyWnZak"]; }
        }

        private Field PolePodraportImiennyOkresyR
        {
            // Period sub-report field of the named detail report.
            get { return rptDetaleImmienne.Fields["rptOkresyR"]; }
        }

        private Field PoleImiennyInformacjeKoncowe
        {
            // Closing information label of the named detail report.
            get { return rptDetaleImmienne.Fields["lblInformacjeKoncowe"]; }
        }

        //Wg komórek organizacyjnych - Podraport pracowników

        private Field PolePodraportImiennyWgKomPodraportPracownicy(C1.Win.C1Report.C1Report raport)
        {
            // Employee sub-report nested in a named unit row; its recordset and Tag are replaced
            // for every unit.
            return raport.Fields["rptPracWKom"];
        }

        //Zbiorczy - Podraport pracownika

        private Field PolePodraportImiennyZbiorczyPodraportDanePracy(C1.Win.C1Report.C1Report raport)
        {
            // Records sub-report inside an employee row, rebound for each employee.
            return raport.Fields["rptDanePracy"];
        }

        private Field PolePodraportImiennyDanePracNaglowek(C1.Win.C1Report.C1Report raport)
        {
            // Employee header whose design-time text is kept in Tag, so each employee row rebuilds
            // it from the same template.
            return UstawTagPola(raport.Fields["PracownikNaglowek"]);
        }

        //Wg komórek organizacyjnych - Podraport sum obliczeń

        private Field PolePodraportImiennyWgKomSumaKomGodzNom(C1.Win.C1Report.C1Report raport)
        {
            // Named unit subtotal fields, kept as templates in Tag for the same per-unit
            // reformatting as the statistical ones.
            return UstawTagPola(raport.Fields["OgolemKomGodzNom"]);
        }

        private Field PolePodraportImiennyWgKomSumaKomGodzPrzeprac(C1.Win.C1Report.C1Report raport)
        {
            return UstawTagPola(raport.Fields["OgolemKomGodzPrzeprac"]);
        }

        private Field PolePodraportImiennyWgKomSumaKomGodzNadlPlatne(C1.Win.C1Report.C1Report raport)
        {
            return UstawTagPola(raport.Fields["OgolemKomGodzNadlPlatne"]);
        }

        private Field PolePodraportImiennyWgKomSumaKomGodzAbsencji(C1.Win.C1Report.C1Report raport)
        {
            return UstawTagPola(raport.Fields["OgolemKomGodzAbsencji"]);
        }

        private Field PolePodraportImiennyWgKomSumaKomGodzBZOR(C1.Win.C1Report.C1Report raport)
        {
            return UstawTagPola(raport.Fields["OgolemKomBZOR"]);
        }

        private Field PolePodraportImiennyWgKomSumaKomGodzBZORNT(C1.Win.C1Report.C1Report raport)
        {
            return UstawTagPola(raport.Fields["OgolemKomBZORNT"]);
        }

        private Field PolePodraportImiennyWgKomSumaKomGodzPracyWnZak(C1.Win.C1Report.C1Report raport)
        {
            return UstawTagPola(raport.Fields["OgolemKomGodzPracyWnZak"]);
        }

        private Field PolePodraportImiennyWgKomOgolemEtykieta(C1.Win.C1Report.C1Report raport)
        {
            return UstawTagPola(raport.Fields["OgolemKomEtykieta"]);
        }

        #endregion

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base form release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private IContainer components;

        /// <summary>
        /// Loads every report definition from the form's resources and sets their names; the label
        /// notes that the form only serves as a container for the reports.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RptWariantZbiorczy));
            this.rptTabelaNumerowStat = new C1.Win.C1Report.C1Report();
            this.rptTabelaFiltra = new C1.Win.C1Report.C1Report();
            this.rptTabelaNaglowkowStat = new C1.Win.C1Report.C1Report();
            this.rptDetaleStat = new C1.Win.C1Report.C1Report();
            this.label1 = new System.Windows.Forms.Label();
            this.rptDetaleImmienne = new C1.Win.C1Report.C1Report();
            this.rptTabelaNumerowImienne = new C1.Win.C1Report.C1Report();
            this.rptTabelaNaglowkowImienne = new C1.Win.C1Report.C1Report();
            this.rptWarunkiRaportu = new C1.Win.C1Report.C1Report();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNumerowStat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaFiltra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNaglowkowStat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptDetaleStat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptDetaleImmienne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNumerowImienne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNaglowkowImienne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptWarunkiRaportu)).BeginInit();
            this.SuspendLayout();
            // 
            // rptTabelaNumerowStat
            // 
            this.rptTabelaNumerowStat.ReportDefinition = resources.GetString("rptTabelaNumerowStat.ReportDefinition");
            this.rptTabelaNumerowStat.ReportName = "New Report";
            // 
            // rptTabelaFiltra
            // 
            this.rptTabelaFiltra.ReportDefinition = resources.GetString("rptTabelaFiltra.ReportDefinition");
            this.rptTabelaFiltra.ReportName = "New Report";
            // 
            // rptTabelaNaglowkowStat
            // 
            this.rptTabelaNaglowkowStat.ReportDefinition = resources.GetString("rptTabelaNaglowkowStat.ReportDefinition");
            this.rptTabelaNaglowkowStat.ReportName = "New Report";
            // 
            // rptDetaleStat
            // 
            this.rptDetaleStat.ReportDefinition = resources.GetString("rptDetaleStat.ReportDefinition");
            this.rptDetaleStat.ReportName = "BilCzPStat";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(57, 66);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(344, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Forma nie będzie otwierana. Służy wyłącznie jako kontener dla raportu.";
            // 
            // rptDetaleImmienne
            // 
            this.rptDetaleImmienne.ReportDefinition = resources.GetString("rptDetaleImmienne.ReportDefinition");
            this.rptDetaleImmienne.ReportName = "BilCzPDetaleImienne";
            // 
            // rptTabelaNumerowImienne
            // 
            this.rptTabelaNumerowImienne.ReportDefinition = resources.GetString("rptTabelaNumerowImienne.ReportDefinition");
            this.rptTabelaNumerowImienne.ReportName = "New Report";
            // 
            // rptTabelaNaglowkowImienne
            // 
            this.rptTabelaNaglowkowImienne.ReportDefinition = resources.GetString("rptTabelaNaglowkowImienne.ReportDefinition");
            this.rptTabelaNaglowkowImienne.ReportName = "New Report";
            // 
            // rptWarunkiRaportu
            // 
            this.rptWarunkiRaportu.ReportDefinition = resources.GetString("rptWarunkiRaportu.ReportDefinition");
            this.rptWarunkiRaportu.ReportName = "rptRaportWarunkow";
            // 
            // RptWariantZbiorczy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(455, 140);
            this.Controls.Add(this.label1);
            this.Name = "RptWariantZbiorczy";
            this.Text = "RptBilansCzasuPracy";
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNumerowStat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaFiltra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNaglowkowStat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptDetaleStat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptDetaleImmienne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNumerowImienne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNaglowkowImienne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptWarunkiRaportu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Report components created in InitializeComponent: one shared conditions report and one
        /// shared filter table, plus separate header, number and detail reports for the statistical
        /// and named variants.
        /// </summary>
        private C1.Win.C1Report.C1Report rptTabelaNumerowStat;
        private C1.Win.C1Report.C1Report rptTabelaFiltra;
        private C1.Win.C1Report.C1Report rptTabelaNaglowkowStat;
        private C1.Win.C1Report.C1Report rptDetaleStat;
        private System.Windows.Forms.Label label1;
        private C1.Win.C1Report.C1Report rptDetaleImmienne;
        private C1.Win.C1Report.C1Report rptTabelaNumerowImienne;
        private C1.Win.C1Report.C1Report rptTabelaNaglowkowImienne;
        private C1.Win.C1Report.C1Report rptWarunkiRaportu;
        #endregion

    }
}
