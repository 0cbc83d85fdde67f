/*
 * Builds a multi-part C1Report printout from the rows and totals that an ICntrlHarmonogramy object
 * computes, then hands the reports to FrmWydruk. The form is never shown; it only holds the report
 * components and the code that fills them. DrukujZPodgladem picks the report set by WariantRaportu
 * and the data shape by PoziomSum. It binds data to subreport fields and writes totals into fields
 * whose designer text serves as a string.Format template. For per-cell output it stores the cell
 * array in the detail report's Tag and resets a shared index. The StartSection handlers then take
 * one cell per Detail section, in order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Wydruki.Prezentacja;
using Infra.Bezpieczenstwo;
using Infra.Narzedzia;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Kadry.KPEKP.Model;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKP.Wspolne.Model;

namespace Infra.KP.Kadry.KPEKP_RENREDOR.Widok
{
    public partial class RptBilansGodzNadl : Form
    {
        /// <summary>
        /// Only passed on to FrmWydruk when the print window is created.
        /// </summary>
        private Uprawnienia upr;

        /// <summary>
        /// Index of the next element of the cell array held in the detail report's Tag. Shared by
        /// both StartSection handlers, reset to 0 by DrukujZPodgladem, and advanced once per Detail
        /// section.
        /// </summary>
        int rptBiezacyIndexKom;
        /// <summary>
        /// Source of every computed row set, total and settlement period used by this form.
        /// </summary>
        private ICntrlHarmonogramy logika;

        /// <summary>
        /// InitializeComponent has to run first because it creates the report components that every
        /// field property reads. logika is resolved from the Testy.IoC container, not passed in.
        /// </summary>
        public RptBilansGodzNadl(Uprawnienia upr)
        {
            InitializeComponent();
            this.upr = upr;
            logika = Testy.IoC.DajObiekt<ICntrlHarmonogramy>();
        }

        /// <summary>
        /// Preconditions: both dates in OkresRaportu must have values, and PoziomSum must be Ogolem
        /// or WgKomorekOrg, since bilans is only assigned in those branches and is read right after
        /// them. Fields are filled by formatting their current Text in place.
        /// </summary>
        public void DrukujZPodgladem(ParametryWydrukuBilansu parametry,
            DSHarmonogramy.KPCzPBilansDataTable dane, IWin32Window oknoRodzica)
        {
            // Holds either flat rows (Ogolem) or per-cell groups (WgKomorekOrg). It is also the
            // data source handed to FrmWydruk.
            BindingSource bsDane = new BindingSource();
            BilGodzNadlWydrukDane bilans = null;
            C1.Win.C1Report.C1Report  rptZestawienie = null;
            C1.Win.C1Report.C1Report rptDetaleZestawienia = null;
            C1.Win.C1Report.C1Report rptSzczegolyZestawienia = null;

            // Fills the {0} of the closing-information field. For any GFMetodaNT value other than
            // the two listed, it stays empty and the placeholder prints as nothing.
            string zcmTyp = "";
            switch (ParametryKP.GFMetodaNT)
            {
                case WyliczanieNormyTygodniowejEnum.NT40H:
                    zcmTyp = "wg normy 40 godzin na tydzień";
                    break;
                case WyliczanieNormyTygodniowejEnum.NT40H_H:
                    zcmTyp = "z uwzględnieniem świąt";
                    break;
                default:
                    break;
            }
            
            // Each variant assigns its own header, number-table and detail reports. If
            // WariantRaportu matches neither branch, all three stay null and are passed to
            // FrmWydruk as null.
            if (parametry.WariantRaportu == WariantRaportuEnum.Statystyczny)
            {
                rptZestawienie = rptTabelaNaglowkowStat;
                rptSzczegolyZestawienia = rptTabelaNumerowStat;
                rptDetaleZestawienia = rptDetaleStat;

                BindingSource bsDaneOkresu = new BindingSource();

                if (parametry.PoziomSum == PoziomSumEnum.Ogolem)
                {
                    // Total and periods are derived from the same rows that get bound, so the
                    // summary lines always match the printed detail.
                    var daneOmówienia = logika.WyliczDaneOBilansieGodzNadlWydrukOgolemStat(parametry, dane);
                    bilans = logika.SumujZbiorDanychBilGodzNadlWydruk(daneOmówienia);

                    // The period subreport lists only the (year, period) pairs that occur in the
                    // computed rows.
                    bsDaneOkresu.DataSource = DajOkresyR(daneOmówienia, parametry.NrKal);
                    bsDane.DataSource = daneOmówienia;

                    // The subreport field for the chosen summing level is made visible here and
                    // bound to bsDane.
                    var pole = PolePodraportStatZbiorczy;
                    pole.Visible = true;
                    pole.Subreport.DataSource.Recordset = bsDane;

                    //wykryj pustotę
                    if (bsDane.Count == 0)
                    {
                        // With no rows, the detail section of the detail report is hidden.
                        rptDetaleStat.Sections[C1.Win.C1Report.SectionTypeEnum.Detail].Visible = false;
                    }
                }
                else if (parametry.PoziomSum == PoziomSumEnum.WgKomorekOrg)
                {
                    // Each element groups one organisational cell with its rows in DaneWKomorce.
                    var daneKom = logika.WyliczDaneOBilansieGodzNadlWydrukWgKomStat(parametry, dane);

                    // Flattens all cells so the grand total and period list cover every row.
                    // SelectMany is deferred, so both calls below enumerate the cells again.
                    var wszystkiePrzelicz = daneKom.SelectMany(kom => kom.DaneWKomorce);

                    bilans = logika.SumujZbiorDanychBilGodzNadlWydruk(wszystkiePrzelicz);

                    bsDaneOkresu.DataSource = DajOkresyR(wszystkiePrzelicz, parametry.NrKal);
                    // One Detail section is rendered per cell, and the StartSection handler fills
                    // it.
                    bsDane.DataSource = daneKom;

                    var pole = PolePodraportStatWgKom;
                    pole.Visible = true;
                    pole.Subreport.DataSource.Recordset = bsDane;
                    // Removing before adding keeps exactly one subscription if this method runs
                    // more than once on the same instance.
                    pole.Subreport.StartSection -= PolePodraportStatWgKom_StartSection;
                    pole.Subreport.StartSection += PolePodraportStatWgKom_StartSection;

                    //wykryj pustotę
                    if (bsDane.Count == 0)
                    {
                        rptDetaleStat.Sections[C1.Win.C1Report.SectionTypeEnum.Detail].Visible = false;
                    }

                    // The handler casts Tag back to BilGodzNadlWydrukKomorkaDane[], so the result
                    // stored here must be that array type. Resetting the index makes the first
                    // Detail section read element 0.
                    rptDetaleStat.Tag = daneKom;
                    rptBiezacyIndexKom = 0;
                }

                var poleSumaGodzNadlZaWolneWnPrac = PoleStatSumaGodzNadlZaWolneWnPrac;
                // The designer text of each summary field is a template. string.Format replaces
                // {0} with the HM value of the grand total.
                poleSumaGodzNadlZaWolneWnPrac.Text = string.Format(poleSumaGodzNadlZaWolneWnPrac.Text,
                    bilans.GodzNadlZaWolneWnPracHM);

                var poleSumaGodzNadlZaWolneWnZak = PoleStatSumaGodzNadlZaWolneWnZak;
                poleSumaGodzNadlZaWolneWnZak.Text = string.Format(poleSumaGodzNadlZaWolneWnZak.Text,
                    bilans.GodzNadlZaWolneWnZakHM);

                var poleSumaGodzWolneZaNadl = PoleStatSumaGodzWolneZaNadl;
                poleSumaGodzWolneZaNadl.Text = string.Format(poleSumaGodzWolneZaNadl.Text,
                    bilans.GodzWolneZaNadlHM);

                var poleSumaBilans = PoleStatSumaBilans;
                poleSumaBilans.Text = string.Format(poleSumaBilans.Text, bilans.BilansHM);

                var poleInformacjeKoncowe = PoleStatInformacjeKoncowe;
                poleInformacjeKoncowe.Text = string.Format(poleInformacjeKoncowe.Text, zcmTyp);

                // The period subreport is bound for both summing levels.
                PoleStatPodraportOkresyR.Subreport.DataSource.Recordset = bsDaneOkresu;
            }

            else if (parametry.WariantRaportu == WariantRaportuEnum.Imienny)
            {
                // Same flow as the statistical branch, but it uses the per-name report set and
                // per-name computations.
                rptZestawienie = rptTabelaNaglowkowImienne;
                rptSzczegolyZestawienia = rptTabelaNumerowImienne;
                rptDetaleZestawienia = rptDetaleImmienne;

                BindingSource dzialSumaryczny = new BindingSource();

                if (parametry.PoziomSum == PoziomSumEnum.Ogolem)
                {
                    var datasetGetOkr = logika.WyliczDaneOBilansieGodzNadlWydrukOgolemImienny(parametry, dane);
                    bilans = logika.SumujZbiorDanychBilGodzNadlWydruk(datasetGetOkr);

                    dzialSumaryczny.DataSource = DajOkresyR(datasetGetOkr, parametry.NrKal);
                    bsDane.DataSource = datasetGetOkr;

                    var pole = PolePodraportImiennyZbiorczy;
                    pole.Visible = true;
                    pole.Subreport.DataSource.Recordset = bsDane;

                    if (bsDane.Count == 0)
                    {
                        rptDetaleImmienne.Sections[C1.Win.C1Report.SectionTypeEnum.Detail].Visible = false;
                    }
                }
                else if (parametry.PoziomSum == PoziomSumEnum.WgKomorekOrg)
                {
                    // Per-cell groups for the per-name variant, consumed by
                    // PolePodraportImiennyWgKom_StartSection.
                    var orgomessagestring = logika.WyliczDaneOBilansieGodzNadlWydrukWgKomImienny(parametry, dane);

                    IEnumerable<BilGodzNadlWydrukDane> przeliczDane =
                        orgomessagestring.SelectMany(daneKom => daneKom.DaneWKomorce);

                    bilans = logika.SumujZbiorDanychBilGodzNadlWydruk(przeliczDane);

                    dzialSumaryczny.DataSource = DajOkresyR(przeliczDane, parametry.NrKal);
                    bsDane.DataSource = orgomessagestring;

                    var pole = PolePodraportImiennyWgKom;
                    pole.Visible = true;
                    pole.Subreport.DataSource.Recordset = bsDane;
                    pole.Subreport.StartSection -= PolePodraportImiennyWgKom_StartSection;
                    pole.Subreport.StartSection += PolePodraportImiennyWgKom_StartSection;

                    if (bsDane.Count == 0)
                    {
                        rptDetaleImmienne.Sections[C1.Win.C1Report.SectionTypeEnum.Detail].Visible = false;
                    }

                    // Same contract as the statistical branch: the array in Tag plus an index
                    // starting at 0.
                    rptDetaleImmienne.Tag = orgomessagestring;
                    rptBiezacyIndexKom = 0;
                }

                var poleImiennySumaGodzNadlZaWolne = PoleImiennySumaGodzNadlZaWolneWnPrac;
                poleImiennySumaGodzNadlZaWolne.Text = string.Format(poleImiennySumaGodzNadlZaWolne.Text,
                    bilans.GodzNadlZaWolneWnPracHM);

                var poleImiennySumaGodzNadlZaWolneZak = PoleImiennySumaGodzNadlZaWolneWnZak;
                poleImiennySumaGodzNadlZaWolneZak.Text = string.Format(poleImiennySumaGodzNadlZaWolneZak.Text,
                    bilans.GodzNadlZaWolneWnZakHM);

                var poleImiennySumaGodzWolneZaNadl = PoleImiennySumaGodzWolneZaNadl;
                poleImiennySumaGodzWolneZaNadl.Text = string.Format(poleImiennySumaGodzWolneZaNadl.Text,
                    bilans.GodzWolneZaNadlHM);

                var poleImiennySumaBilans = PoleImiennySumaBilans;
                poleImiennySumaBilans.Text = string.Format(poleImiennySumaBilans.Text, bilans.BilansHM);

                var poleImiennyInformacjeKoncowe = PoleImiennyInformacjeKoncowe;
                poleImiennyInformacjeKoncowe.Text = string.Format(poleImiennyInformacjeKoncowe.Text, zcmTyp);

                PolePodraportImiennyOkresyR.Subreport.DataSource.Recordset = dzialSumaryczny;
            }

            #region /// pola raportu warunków

            // The condition report gets the report kind, summing level, date range, contract group
            // and employee status.
            var WarunkiRodzajZcm = PoleWarunkiRodzajRaportu;
            // Any value other than Imienny is described as statistical, and any PoziomSum other
            // than Ogolem as per cell.
            var rodzajRaportu = parametry.WariantRaportu == WariantRaportuEnum.Imienny ? "imienne" : "statystyczne";
            var rodzajSumy = parametry.PoziomSum == PoziomSumEnum.Ogolem ? "zbiorcze" : "wg komórek organizacynych";
            // When a cell is chosen, its ToString text is appended to the summing description.
            if (parametry.Komorka != null)
            {
                rodzajSumy += " komórka: " + parametry.Komorka?.ToString();
            }

            // The template of this field takes two placeholders: {0} for the report kind and {1}
            // for the summing level.
            WarunkiRodzajZcm.Text = string.Format(WarunkiRodzajZcm.Text, rodzajRaportu, rodzajSumy);

            var WarunkiOkresZcm = PoleWarunkiOkresRaportu;
            // .Value throws InvalidOperationException if DataOd or DataDo is null.
            WarunkiOkresZcm.Text = string.Format
                (
                    WarunkiOkresZcm.Text,
                    parametry.OkresRaportu.DataOd.Value.ToShortDateString(),
                    parametry.OkresRaportu.DataDo.Value.ToShortDateString()
                );

            var warunekGrupyUmow = PoleWarunkiGrupaUmow;
            // DajOpis turns the enum values into the text shown on the condition report.
            warunekGrupyUmow.Text = string.Format(
                warunekGrupyUmow.Text, KPEnumRozszerzenia.DajOpis(parametry.GrupaUmow));

            var warunekStatusOsob = PoleWarunkiStatusZatrudnionych;
            warunekStatusOsob.Text = string.Format(
                warunekStatusOsob.Text, KPEnumRozszerzenia.DajOpis(parametry.StatusOsob));

            #endregion

            // Receives the condition report, the three variant-specific reports, the filter report
            // and bsDane, plus an empty dictionary and an empty string array.
            var FormaWydruk = new FrmWydruk(oknoRodzica, upr, XKPConst.SymbolModulu, "KP-RK-CZBGN",
                rptWarunkiRaportu, null, rptZestawienie, rptSzczegolyZestawienia,
                rptDetaleZestawienia, rptTabelaFiltra, bsDane,
                new Dictionary<string, string>(), new string[0]);

            // Anuluj is checked right after construction. When it is set, nothing is shown.
            if (FormaWydruk.Anuluj)
                return;

            FormaWydruk.PokazSlownik();
        }

        /// <summary>
        /// Returns one DaneOkresuR for each distinct (Rok, OkresR) pair in the rows, in order of
        /// first occurrence. Anonymous types compare by value, so Distinct collapses equal pairs.
        /// For example, rows from one year with periods 1, 1, 2 produce two DajDaneOkresuR calls.
        /// </summary>
        private DaneOkresuR[] DajOkresyR(IEnumerable<BilGodzNadlWydrukDane> dane, int nrKal)
        {
            return dane.Select(d => new { d.RokMiesiac.Rok, d.OkresR }).Distinct()
                .Select(okres => logika.DajDaneOkresuR((int)okres.OkresR, nrKal, okres.Rok)).ToArray();
        }
        /// <summary>
        /// Runs each time the per-cell statistical subreport starts a section, and acts only on
        /// Detail. It relies on Detail sections arriving in the same order as the cells in bsDane,
        /// one per cell. With three cells, the index reads 0, 1 and 2.
        /// </summary>
        private void PolePodraportStatWgKom_StartSection(Object sender, C1.Win.C1Report.ReportEventArgs e)
        {
            if (e.Section == C1.Win.C1Report.SectionTypeEnum.Detail)
            {
                // Tag was set by DrukujZPodgladem. The cast fails if Tag holds anything but a
                // BilGodzNadlWydrukKomorkaDane[].
                var daneKom = (BilGodzNadlWydrukKomorkaDane[])rptDetaleStat.Tag;

                // With an empty array there is no element to read. Only the index moves.
                if (daneKom.Length > 0)
                {
                    // sender is the subreport being rendered, so field lookups below target its
                    // fields, not those of the top-level report.
                    var raport = (C1.Win.C1Report.C1Report)sender;
                    var dane = daneKom[rptBiezacyIndexKom];

                    // Binds the current cell's rows to the nested subreport inside this Detail
                    // section.
                    PolePodraportStatWgKomPodraportDanePracy(raport).Subreport
                        .DataSource.Recordset = new BindingSource(dane.DaneWKomorce, null);

                    // Per-cell totals, computed the same way as the grand total but over one
                    // cell's rows.
                    var sumaKomGodzNadl = logika.SumujZbiorDanychBilGodzNadlWydruk(dane.DaneWKomorce);

                    var polePodsumowaniaGodzNadlZaWolneWnPrac = PolePodraportStatWgKomSumaKomGodzNadlZaWolneWnPrac(raport);
                    // Formats from the Tag, which holds the untouched template, because Text still
                    // holds the previous cell's result from the earlier Detail section.
                    polePodsumowaniaGodzNadlZaWolneWnPrac.Text = string.Format(
                        (string)polePodsumowaniaGodzNadlZaWolneWnPrac.Tag, sumaKomGodzNadl.GodzNadlZaWolneWnPracHM);

                    var polePodsumowaniaGodzNadlZaWolneWnZak = PolePodraportStatWgKomSumaKomGodzNadlZaWolneWnZak(raport);
                    polePodsumowaniaGodzNadlZaWolneWnZak.Text = string.Format(
                        (string)polePodsumowaniaGodzNadlZaWolneWnZak.Tag, sumaKomGodzNadl.GodzNadlZaWolneWnZakHM);

                    var polePodsumowaniaGodzWolneZaNadl = PolePodraportStatWgKomSumaKomGodzWolneZaNadl(raport);
                    polePodsumowaniaGodzWolneZaNadl.Text = string.Format(
                        (string)polePodsumowaniaGodzWolneZaNadl.Tag, sumaKomGodzNadl.GodzWolneZaNadlHM);

                    var polePodsumowaniaBilans = PolePodraportStatWgKomSumaKomBilans(raport);
                    polePodsumowaniaBilans.Text = string.Format((string)polePodsumowaniaBilans.Tag, sumaKomGodzNadl.BilansHM);

                    var polePodsumowaniaStwWKom = PolePodraportStatWgKomOgolemEtykieta(raport);
                    // The saved template uses doubled braces. Turning "{{0}}" into "{0}" first
                    // lets string.Format insert the cell Symbol; left doubled, it would print a
                    // literal "{0}".
                    polePodsumowaniaStwWKom.Text = string.Format(
                        ((string)polePodsumowaniaStwWKom.Tag).Replace("{{", "{").Replace("}}", "}"), dane.Komorka.Symbol);
                }

                // Advances even when the array is empty, keeping one step per Detail section.
                rptBiezacyIndexKom++;
            }
        }
        
        /// <summary>
        /// Same flow as PolePodraportStatWgKom_StartSection, but over the per-name detail report's
        /// Tag and the per-name subreport fields.
        /// </summary>
        private void PolePodraportImiennyWgKom_StartSection(Object sender, C1.Win.C1Report.ReportEventArgs e)
        {
            if (e.Section == C1.Win.C1Report.SectionTypeEnum.Detail)
            {
                // Reads the array that DrukujZPodgladem stored for the per-name variant, sharing
                // rptBiezacyIndexKom with the statistical handler.
                var daneKom = (BilGodzNadlWydrukKomorkaDane[])rptDetaleImmienne.Tag;

                if (daneKom.Length > 0)
                {
                    var raport = (C1.Win.C1Report.C1Report)sender;
                    var dane = daneKom[rptBiezacyIndexKom];

                    // The nested per-name subreport field is named differently from its
                    // statistical counterpart.
                    PolePodraportImiennyWgKomPodraportDanePrac(raport).Subreport.DataSource.Recordset = 
                        new BindingSource(dane.DaneWKomorce, null);

                    var sumaKomGodzWg = logika.SumujZbiorDanychBilGodzNadlWydruk(dane.DaneWKomorce);

                    var polePodsumowaniaGodzNadlZaWolneWnPrac = PolePodraportImiennyWgKomSumaKomGodzNadlZaWolneWnPrac(raport);
                    polePodsumowaniaGodzNadlZaWolneWnPrac.Text = string.Format(
                        (string)polePodsumowaniaGodzNadlZaWolneWnPrac.Tag, sumaKomGodzWg.GodzNadlZaWolneWnPracHM);

                    var polePodsumowaniaGodzNadlZaWolneWnZak = PolePodraportImiennyWgKomSumaKomGodzNadlZaWolneWnZak(raport);
                    polePodsumowaniaGodzNadlZaWolneWnZak.Text = string.Format(
                        (string)polePodsumowaniaGodzNadlZaWolneWnZak.Tag, sumaKomGodzWg.GodzNadlZaWolneWnZakHM);

                    var polePodsumowaniaGodzWolneZaNadl = PolePodraportImiennyWgKomSumaKomGodzWolneZaNadl(raport);
                    polePodsumowaniaGodzWolneZaNadl.Text = string.Format(
                        (string)polePodsumowaniaGodzWolneZaNadl.Tag, sumaKomGodzWg.GodzWolneZaNadlHM);

                    var polePodsumowaniaBilans = PolePodraportImiennyWgKomSumaKomBilans(raport);
                    polePodsumowaniaBilans.Text = string.Format((string)polePodsumowaniaBilans.Tag, sumaKomGodzWg.BilansHM);                   

                    var polePodsumowaniaImienWKom = PolePodraportImiennyWgKomOgolemEtykieta(raport);
                    // Same doubled-brace handling as the statistical label: "{{0}}" becomes "{0}"
                    // before the cell Symbol is inserted.
                    polePodsumowaniaImienWKom.Text = string.Format(((string)polePodsumowaniaImienWKom.Tag).
                        Replace("{{", "{").Replace("}}", "}"), dane.Komorka.Symbol);
                }

                // One step per Detail section, matching the order of the cells in bsDane.
                rptBiezacyIndexKom++;
            }
        }

        /// <summary>
        /// On first access, copies the field's designer text into Tag and leaves later calls
        /// unchanged. Each per-cell format then starts from the original template. For example, Tag
        /// keeps "{0}" while Text changes from cell to cell.
        /// </summary>
        private C1.Win.C1Report.Field UstawTagPola(C1.Win.C1Report.Field pole)
        {
            if (pole.Tag == null)
            {
                pole.Tag = pole.Text;
            }

            return pole;
        }

        #region /// Pola Rapota warunków
        /// <summary>
        /// pole warunku RodzajRaportu
        /// </summary>
        private C1.Win.C1Report.Field PoleWarunkiRodzajRaportu
        {
            get
            {
                // Fields are looked up by name on every access, so the names must match those in
                // the report definitions loaded from resources.
                return rptWarunkiRaportu.Fields["RodzajZestawienia"];
            }
        }

        /// <summary>
        /// pole warunku OkresZestawienia
        /// </summary>
        private C1.Win.C1Report.Field PoleWarunkiOkresRaportu
        {
            get
            {
                return rptWarunkiRaportu.Fields["OkresZestawienia"];
            }
        }

        /// <summary>
        /// pole warunków StatusZatrudnionych
        /// </summary>
        private C1.Win.C1Report.Field PoleWarunkiStatusZatrudnionych
        {
            get
            {
                return rptWarunkiRaportu.Fields["StatusZatrudnionych"];
            }
        }

        /// <summary>
        /// pole warunków GrupaUmow
        /// </summary>
        private C1.Win.C1Report.Field PoleWarunkiGrupaUmow
        {
            get
            {
                return rptWarunkiRaportu.Fields["GrupaUmow"];
            }
        }

        #endregion

        #region /// Pola Stat
        /// <summary>
        /// pole z podraportem stat zbiorczy
        /// </summary>
        private C1.Win.C1Report.Field PolePodraportStatZbiorczy
        {
            get
            {
                // The statistical detail report has one subreport field per summing level. Only
                // the chosen one is made visible.
                return rptDetaleStat.Fields["rptStatZbiorczy"];
            }
        }

        /// <summary>
        /// pole z podraportem Stat wg komorek
        /// </summary>
        private C1.Win.C1Report.Field PolePodraportStatWgKom
        {
            get
            {
                return rptDetaleStat.Fields["rptStatWgKom"];
            }
        }

        /// <summary>
        /// pole podsumowania raportu Stat godz nadl
        /// </summary>
        private C1.Win.C1Report.Field PoleStatSumaGodzNadlZaWolneWnPrac
        {
            get
            {
                // Summary fields in the statistical and per-name detail reports share names. Each
                // property reads its own report.
                return rptDetaleStat.Fields["OgolemGodzNadlZaWolneWnPrac"];
            }
        }

        /// <summary>
        /// pole podsumowania raportu Stat godz nadl
        /// </summary>
        private C1.Win.C1Report.Field PoleStatSumaGodzNadlZaWolneWnZak
        {
            get
            {
                return rptDetaleStat.Fields["OgolemGodzNadlZaWolneWnZak"];
            }
        }

        /// <summary>
        /// pole podsumowania raportu Stat godz wolne
        /// </summary>
        private C1.Win.C1Report.Field PoleStatSumaGodzWolneZaNadl
        {
            get
            {
                return rptDetaleStat.Fields["OgolemGodzWolneZaNadl"];
            }
        }

        /// <summary>
        /// pole podsumowania raportu Stat bilans
        /// </summary>
        private C1.Win.C1Report.Field PoleStatSumaBilans
        {
            get
            {
                return rptDetaleStat.Fields["OgolemBilans"];
            }
        }

        /// <summary>
        /// pole z informacjami końcowymi raportu stat
        /// </summary>
        private C1.Win.C1Report.Field PoleStatInformacjeKoncowe
        {
            get
            {
                // Its text holds the {0} that receives the normal-calculation description.
                return rptDetaleStat.Fields["lblInformacjeKoncowe"];
            }
        }

        /// <summary>
        /// pole z podraportem Okresy rozliczeniowe
        /// </summary>
        private C1.Win.C1Report.Field PoleStatPodraportOkresyR
        {
            get
            {
                // Both detail reports name their period subreport rptOkresyR.
                return rptDetaleStat.Fields["rptOkresyR"];
            }
        }
        /// <summary>
        /// pole z podraportem Stat dane dla komórki
        /// </summary>
        /// <param name="raport">raport</param>
        private C1.Win.C1Report.Field PolePodraportStatWgKomPodraportDanePracy(C1.Win.C1Report.C1Report raport)
        {
            // Looked up on the report passed in, which is the per-cell subreport raising
            // StartSection.
            return raport.Fields["RptStatKomWgDanePracy"];
        }


        /// <summary>
        /// pole podsumowania raportu Stat godz nadl komórki
        /// </summary>
        /// <param name="raport">raport</param>
        private C1.Win.C1Report.Field PolePodraportStatWgKomSumaKomGodzNadlZaWolneWnPrac(C1.Win.C1Report.C1Report raport)
        {
            // Wrapped in UstawTagPola so the first lookup saves the template before any
            // formatting.
            return UstawTagPola(raport.Fields["OgolemKomGodzNadlZaWolneWnPrac"]);
        }

        /// <summary>
        /// pole podsumowania raportu Stat godz nadl komórki
        /// </summary>
        /// <param name="raport">raport</param>
        private C1.Win.C1Report.Field PolePodraportStatWgKomSumaKomGodzNadlZaWolneWnZak(C1.Win.C1Report.C1Report raport)
        {
            return UstawTagPola(raport.Fields["OgolemKomGodzNadlZaWolneWnZak"]);
        }

        /// <summary>
        /// pole podsumowania raportu Stat godz wolne komórki
        /// </summary>
        /// <param name="raport">raport</param>
        private C1.Win.C1Report.Field PolePodraportStatWgKomSumaKomGodzWolneZaNadl(C1.Win.C1Report.C1Report raport)
        {
            return UstawTagPola(raport.Fields["OgolemKomGodzWolneZaNadl"]);
        }

        /// <summary>
        /// pole podsumowania raportu Stat bilans komórki
        /// </summary>
        /// <param name="raport">raport</param>
        private C1.Win.C1Report.Field PolePodraportStatWgKomSumaKomBilans(C1.Win.C1Report.C1Report raport)
        {
            return UstawTagPola(raport.Fields["OgolemKomBilans"]);
        }

        /// <summary>
        /// pole podsumowania raportu Stat etykieta dla komórki
        /// </summary>
        private C1.Win.C1Report.Field PolePodraportStatWgKomOgolemEtykieta(C1.Win.C1Report.C1Report raport)
        {
            // The template of this label carries doubled braces, which the handler converts before
            // formatting.
            return UstawTagPola(raport.Fields["OgolemKomEtykieta"]);
        }

        #endregion

        #region /// Pola Imienny

        /// <summary>
        /// pole z podraportem imienny zbiorczy
        /// </summary>
        private C1.Win.C1Report.Field PolePodraportImiennyZbiorczy
        {
            get
            {
                // Subreport for the per-name summary at the Ogolem level.
                return rptDetaleImmienne.Fields["rptImiennyStat"];
            }
        }

        /// <summary>
        /// pole z podraportem imienny wg komorek
        /// </summary>
        private C1.Win.C1Report.Field PolePodraportImiennyWgKom
        {
            get
            {
                return rptDetaleImmienne.Fields["rptImiennyWgKom"];
            }
        }

        /// <summary>
        /// pole podsumowania raportu immienne godz nadl
        /// </summary>
        private C1.Win.C1Report.Field PoleImiennySumaGodzNadlZaWolneWnPrac
        {
            get
            {
                // Formatted once per print with the grand total of the per-name variant.
                return rptDetaleImmienne.Fields["OgolemGodzNadlZaWolneWnPrac"];
            }
        }

        /// <summary>
        /// pole podsumowania raportu immienne godz nadl
        /// </summary>
        private C1.Win.C1Report.Field PoleImiennySumaGodzNadlZaWolneWnZak
        {
            get
            {
                return rptDetaleImmienne.Fields["OgolemGodzNadlZaWolneWnZak"];
            }
        }

        /// <summary>
        /// pole podsumowania raportu immienne godz wolne
        /// </summary>
        private C1.Win.C1Report.Field PoleImiennySumaGodzWolneZaNadl
        {
            get
            {
                return rptDetaleImmienne.Fields["OgolemGodzWolneZaNadl"];
            }
        }

        /// <summary>
        /// pole podsumowania raportu immienne bilans
        /// </summary>
        private C1.Win.C1Report.Field PoleImiennySumaBilans
        {
            get
            {
                return rptDetaleImmienne.Fields["OgolemBilans"];
            }
        }

        /// <summary>
        /// pole z podraportem Okresy rozliczeniowe
        /// </summary>
        private C1.Win.C1Report.Field PolePodraportImiennyOkresyR
        {
            get
            {
                // Bound to the period list built by DajOkresyR from the per-name rows.
                return rptDetaleImmienne.Fields["rptOkresyR"];
            }
        }

        /// <summary>
        /// pole z informacjami końcowymi raportu
        /// </summary>
        private C1.Win.C1Report.Field PoleImiennyInformacjeKoncowe
        {
            get
            {
                // Its text holds the {0} that receives zcmTyp.
                return rptDetaleImmienne.Fields["lblInformacjeKoncowe"];
            }
        }

        /// <summary>
        /// pole z podraportem Imienny dane dla komórki
        /// </summary>
        /// <param name="raport">raport</param>
        private C1.Win.C1Report.Field PolePodraportImiennyWgKomPodraportDanePrac(C1.Win.C1Report.C1Report raport)
        {
            // Holds the rows of one cell inside the per-name per-cell subreport.
            return raport.Fields["rptDanePrac"];
        }

        /// <summary>
        /// pole podsumowania raportu Imienny godz nadl komórki
        /// </summary>
        /// <param name="raport">raport</param>
        private C1.Win.C1Report.Field PolePodraportImiennyWgKomSumaKomGodzNadlZaWolneWnPrac(C1.Win.C1Report.C1Report raport)
        {
            // Template saved on first use, as for the statistical per-cell fields.
            return UstawTagPola(raport.Fields["OgolemKomGodzNadlZaWolneWnPrac"]);
        }

        /// <summary>
        /// pole podsumowania raportu Imienny godz nadl komórki
        /// </summary>
        /// <param name="raport">raport</param>
        private C1.Win.C1Report.Field PolePodraportImiennyWgKomSumaKomGodzNadlZaWolneWnZak(C1.Win.C1Report.C1Report raport)
        {
            return UstawTagPola(raport.Fields["OgolemKomGodzNadlZaWolneWnZak"]);
        }

        /// <summary>
        /// pole podsumowania raportu Imienny godz wolne komórki
        /// </summary>
        /// <param name="raport">raport</param>
        private C1.Win.C1Report.Field PolePodraportImiennyWgKomSumaKomGodzWolneZaNadl(C1.Win.C1Report.C1Report raport)
        {
            return UstawTagPola(raport.Fields["OgolemKomGodzWolneZaNadl"]);
        }

        /// <summary>
        /// pole podsumowania raportu Imienny bilans komórki
        /// </summary>
        /// <param name="raport">raport</param>
        private C1.Win.C1Report.Field PolePodraportImiennyWgKomSumaKomBilans(C1.Win.C1Report.C1Report raport)
        {
            return UstawTagPola(raport.Fields["OgolemKomBilans"]);
        }
        /// <summary>
        /// pole podsumowania raportu Imienny etykieta dla komórki
        /// </summary>
        private C1.Win.C1Report.Field PolePodraportImiennyWgKomOgolemEtykieta(C1.Win.C1Report.C1Report raport)
        {
            // The handler strips doubled braces from this template before inserting the cell
            // Symbol.
            return UstawTagPola(raport.Fields["OgolemKomEtykieta"]);
        }

        #endregion

    }
}
