/*
 * A form that holds a C1Report definition and previews a list of people built from the
 * PracDoAkcjiZbiorczej table. PokazWydruk fills the header fields from the active company record,
 * then calls PrzygotujKolumny. That method builds matching header and detail columns, reading
 * column names from the stored dataset. PokazWydruk then binds the sorted table to the report,
 * fits it to the page and opens it in a modal C1PrintPreviewForm. The two column flags are read
 * only inside PrzygotujKolumny, so set them before calling PokazWydruk.
 */
using System;
using System.Windows.Forms;
using Infra.GarmeTor;
using Infra.Konwersje;
using Infra.Formy;

namespace Infra.KP.PPK.Wydruki
{
    public partial class RptListaOsob : Form
    {
        /// <summary>
        /// Used as both the left and the right margin of every header and detail column at the end
        /// of PrzygotujKolumny.
        /// </summary>
        private const double MarginesKolumn = 70;

        private Infra.Bezpieczenstwo.Uprawnienia upr;
        private CntrlPPK cntrl;
        /// <summary>
        /// Column managers for the report fields menNaglowki and menDetale. PrzygotujKolumny
        /// creates both again on each call.
        /// </summary>
        private MenedzerKolumnRaportu menNaglowki;
        private MenedzerKolumnRaportu menDetale;

        /// <summary>
        /// Assigned at the start of PokazWydruk and null before then. PrzygotujKolumny reads column
        /// names from it, so it must be set first.
        /// </summary>
        private DSPPK ds;
        /// <summary>
        /// Wraps the PracDoAkcjiZbiorczej table with a sort order and is handed to the report as
        /// its recordset.
        /// </summary>
        private BindingSource bds;

        /// <summary>
        /// When false, PrzygotujKolumny leaves the Status PPK header and detail pair out of both
        /// managers.
        /// </summary>
        public bool PokazKolumneStatusPPK { get; set; } = true;

        public RptListaOsob(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlPPK cntrl)
        {
            InitializeComponent();

            this.upr = upr;
            this.cntrl = cntrl;
        }

        public bool PokazWyborParametrow(IWin32Window oknoRodzica)
        {
            return true;
        }

        /// <summary>
        /// Off by default. When true, PrzygotujKolumny appends a Data uprawnień do PPK pair after
        /// the optional status column.
        /// </summary>
        public bool PokazKolumneDataOtrzymaniaUprawnienDoPPK { get; set; } = false;

        /// <summary>
        /// Sets the header texts first and then the columns. It binds the data only after the
        /// columns exist, and the report is scaled before the modal preview opens. The call returns
        /// only when the preview window is closed.
        /// </summary>
        public void PokazWydruk(DSPPK ds, string tytul, string podtytul, DateTime dataWydruku, IWin32Window oknoRodzica)
        {
            this.ds = ds;

            // Loads the active company features record for the company period held by
            // CntrlXOkresy.
            XFirmaCechy firma = XFirmaCechy.DajObiektAktywny(CntrlXOkresy.okresFirmy.okresO, "XFC");
            // The four company name lines are joined with new lines through JoinBezPustych.
            PoleTxtNazwaFirmy.Text = Strings.JoinBezPustych(Environment.NewLine, new string[] { firma.naFirmy1, firma.naFirmy2, firma.naFirmy3, firma.naFirmy4 });

            string syPanstwa = null;
            // The country name is looked up only when syKraj is set and is not PL, compared
            // without regard to case. A Polish company therefore passes a null country name to
            // DajAdres.
            if (firma.syKraj != null && !string.Equals(firma.syKraj, "PL", StringComparison.CurrentCultureIgnoreCase))
            {
                XPanstwa xPanstwa = XPanstwa.DajObiekt(firma.syKraj);
                if (xPanstwa != null) syPanstwa = xPanstwa.NamePl;
            }

            string nawMiasta = null;
            // An id of 0 means no city is set, so the lookup is skipped and the name stays null.
            // The postal city below works the same way.
            if (firma.idMiejscowosc != 0)
            {
                XSlMiast xSlMiast = XSlMiast.DajObiekt(firma.idMiejscowosc);
                if (xSlMiast != null) nawMiasta = xSlMiast.nMiasta;
            }
            string nawPMiasto = null;
            if (firma.idPocztaMiejsc != 0)
            {
                XSlMiast xSlPMiasta = XSlMiast.DajObiekt(firma.idPocztaMiejsc);
                if (xSlPMiasta != null) nawPMiasto = xSlPMiasta.nMiasta;
            }
            // The place on the date line is the main city, with the postal city as fallback. For
            // example, a null main city and postal city X give "X, " plus the date. If both are
            // null, the text starts with ", ".
            string nawMiastaWydruku = nawMiasta ?? nawPMiasto;

            string adrFirmy = Strings.DajAdres(nawMiasta, nawPMiasto, firma.kodPoczt,
                                        firma.ulica, firma.nrDomu, firma.nrLokalu,
                                        firma.syKraj, syPanstwa);

            PoleTxtAdresFirmy.Text = adrFirmy;
            // ToShortDateString formats the date with the current culture's short date pattern.
            PoleTxtMiejscowoscData.Text = nawMiastaWydruku + ", " + dataWydruku.ToShortDateString();

            PoleTytulWydruku.Text = tytul;
            PolePodtytulWydruku.Text = podtytul;
            // This call must come after this.ds is assigned, because the column definitions read
            // column names from ds.
            PrzygotujKolumny();

            // The table name acts as the data member, so the binding source lists the rows of
            // PracDoAkcjiZbiorczej.
            bds = new BindingSource(ds, ds.PracDoAkcjiZbiorczej.TableName);
            // The rows are sorted ascending by the group sort column and then by the name column,
            // separated as "A, B".
            bds.Sort = ds.PracDoAkcjiZbiorczej.CustGrupaPracSortColumn.ColumnName + ", " + ds.PracDoAkcjiZbiorczej.NazwiskoImieColumn.ColumnName;
            rptWydruk.DataSource.Recordset = bds;

            SkalowanieRaportow skalowanie = new SkalowanieRaportow();
            // The report width is fitted to the page, and then the margins are reduced down to a
            // 20 mm vertical margin. 20 mm is about 0.79 in, which is about 1134 twips at the
            // standard 1440 twips per inch.
            skalowanie.DostusujSzerokoscDoStrony(rptWydruk);
            double marginesPio = SkalowanieRaportow.InchesToTwips(SkalowanieRaportow.MmToInch(20));
            skalowanie.MinimalizujMarginesy(rptWydruk, marginesPio);

            // The using block disposes only the preview window after it closes. rptWydruk stays a
            // component of this form.
            using (Form okno = new C1PrintPreviewForm { Raport = rptWydruk })
                okno.ShowDialog(oknoRodzica);
        }

        /// <summary>
        /// Each block adds a header column, which is a KolumnaStala with fixed text, and a detail
        /// column in the same position. The detail column is a KolumnaWyliczana bound to a dataset
        /// column name, or the KolumnaLP counter. Percent widths are set only on the headers: the
        /// fixed columns total 56, and each optional column adds 8, giving 72 with both.
        /// </summary>
        private void PrzygotujKolumny()
        {
            // Both managers are created anew, so any columns from an earlier call are not carried
            // over.
            menNaglowki = new MenedzerKolumnRaportu(PoleMenNaglowki);
            menDetale = new MenedzerKolumnRaportu(PoleMenDetale);

            KolumnaRaportu kri;
            KolumnaRaportu krd, b_krd;

            kri = new KolumnaStala("nagLp", "Lp");
            // The row number column is a KolumnaLP that is given the detail manager, unlike the
            // other detail columns, which are bound to a field.
            b_krd = new KolumnaLP("LPNag", menDetale);
            menNaglowki.DodajKolumne(kri); menDetale.DodajKolumne(b_krd);
            kri.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
            kri.StylKolumny.Width = 4;

            kri = new KolumnaStala("nagNrEwid", "Nr ewid.");
            krd = new KolumnaWyliczana("detNrEwid", ds.PracDoAkcjiZbiorczej.NrEwidColumn.ColumnName);
            menNaglowki.DodajKolumne(kri); menDetale.DodajKolumne(krd);
            kri.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
            kri.StylKolumny.Width = 4;

            kri = new KolumnaStala("nagNaz", "Nazwisko i imiona");
            krd = new KolumnaWyliczana("detNaz", ds.PracDoAkcjiZbiorczej.NazwiskoImieColumn.ColumnName);
            menNaglowki.DodajKolumne(kri); menDetale.DodajKolumne(krd);
            kri.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
            kri.StylKolumny.Width = 20;

            kri = new KolumnaStala("nagDataUr", "Data urodzenia");
            krd = new KolumnaWyliczana("detDataUr", ds.PracDoAkcjiZbiorczej.DataUrodzColumn.ColumnName);
            // Birth dates use the current culture's short date pattern, the same pattern as the
            // date on the header line.
            krd.Format = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            menNaglowki.DodajKolumne(kri); menDetale.DodajKolumne(krd);
            kri.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
            kri.StylKolumny.Width = 8;

            kri = new KolumnaStala("nagWiek", "Wiek");
            krd = new KolumnaWyliczana("detWiek", ds.PracDoAkcjiZbiorczej.WiekColumn.ColumnName);
            menNaglowki.DodajKolumne(kri); menDetale.DodajKolumne(krd);
            kri.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
            kri.StylKolumny.Width = 4;

            kri = new KolumnaStala("nagStatusZ", "Status zatr.");
            krd = new KolumnaWyliczana("detStatusZ", ds.PracDoAkcjiZbiorczej.StatusXKOPColumn.ColumnName);
            menNaglowki.DodajKolumne(kri); menDetale.DodajKolumne(krd);
            kri.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
            kri.StylKolumny.Width = 4;

            kri = new KolumnaStala("nagZUS", "Płaci ZUS");
            krd = new KolumnaWyliczana("detZUS", ds.PracDoAkcjiZbiorczej.CzyPlaciSkladkiZUSColumn.ColumnName);
            menNaglowki.DodajKolumne(kri); menDetale.DodajKolumne(krd);
            // The ZUS flag prints as a checkbox aligned left and middle, not as text.
            krd.CheckBox = C1.Win.C1Report.CheckBoxEnum.CheckBox;
            krd.Wyrownanie = C1.Win.C1Report.FieldAlignEnum.LeftMiddle;
            kri.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
            kri.StylKolumny.Width = 4;

            kri = new KolumnaStala("nagStaz", "Staż dla PPK");
            krd = new KolumnaWyliczana("detStaz", ds.PracDoAkcjiZbiorczej.StazDoPPKOpisColumn.ColumnName);
            menNaglowki.DodajKolumne(kri); menDetale.DodajKolumne(krd);
            kri.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
            kri.StylKolumny.Width = 8;

            if (PokazKolumneStatusPPK)
            {
                kri = new KolumnaStala("nagStatus", "Status PPK");
                krd = new KolumnaWyliczana("detStatus", ds.PracDoAkcjiZbiorczej.StatusPPKColumn.ColumnName);
                menNaglowki.DodajKolumne(kri); menDetale.DodajKolumne(krd);
                kri.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
                kri.StylKolumny.Width = 8;                
            }

            if (PokazKolumneDataOtrzymaniaUprawnienDoPPK)
            {
                kri = new KolumnaStala("nagDataUpr", "Data uprawnień do PPK");
                krd = new KolumnaWyliczana("detDataUpr", ds.PracDoAkcjiZbiorczej.DataOtrzymaniaUprawnienDoPPKColumn.ColumnName);
                menNaglowki.DodajKolumne(kri); menDetale.DodajKolumne(krd);
                kri.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
                kri.StylKolumny.Width = 8;                
            }


            // This runs after every pair is added, so both managers hold the same number of
            // columns in the same order. The detail layout follows the header manager, which is
            // why widths were set on the header columns only.
            menDetale.SynchronizujKolumnyWgManagera(menNaglowki);

            // The margins are applied to both managers after the sync, so every header and detail
            // column gets MarginesKolumn on each side.
            foreach (KolumnaRaportu k in menNaglowki.Kolumny)
            {
                k.MarginesLewo = MarginesKolumn;
                k.MarginesPrawo = MarginesKolumn;
            }
            foreach (KolumnaRaportu k in menDetale.Kolumny)
            {
                k.MarginesLewo = MarginesKolumn;
                k.MarginesPrawo = MarginesKolumn;
            }
        }

        private void rptWydruk_StartSection(object sender, C1.Win.C1Report.ReportEventArgs e)
        {

        }

        /// <summary>
        /// Each getter looks up the field by name in rptWydruk on every access. The names must
        /// match fields in the report definition loaded in InitializeComponent.
        /// </summary>
        public C1.Win.C1Report.Field PoleTxtNazwaFirmy { get { return rptWydruk.Fields["txtNazwaFirmy"]; } }
        public C1.Win.C1Report.Field PoleTxtAdresFirmy { get { return rptWydruk.Fields["txtAdresFirmy"]; } }
        public C1.Win.C1Report.Field PoleTxtMiejscowoscData { get { return rptWydruk.Fields["txtMiejscowoscData"]; } }
        public C1.Win.C1Report.Field PoleTytulWydruku { get { return rptWydruk.Fields["txtTytul"]; } }
        public C1.Win.C1Report.Field PolePodtytulWydruku { get { return rptWydruk.Fields["txtPodtytul"]; } }
        public C1.Win.C1Report.Field PoleMenNaglowki { get { return rptWydruk.Fields["menNaglowki"]; } }
        public C1.Win.C1Report.Field PoleMenDetale { get { return rptWydruk.Fields["menDetale"]; } }
    }
}
