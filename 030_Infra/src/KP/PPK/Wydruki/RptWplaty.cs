/*
 * A form that holds a C1Report definition and previews PPK payments from the PPKWplaty table, with
 * a totals row. PokazWydruk fills the header fields from the active company record, then calls
 * PrzygotujKolumny. That method builds three aligned column sets, for headers, details and sums,
 * reading column names from the stored dataset. PokazWydruk then binds the sorted table, fits the
 * report to the page with a 14 mm vertical margin and shows it in a modal C1PrintPreviewForm.
 * Assigning ds before building the columns is required, because the column and sum expressions are
 * made from its column names.
 */
using System;
using System.Windows.Forms;
using Infra.GarmeTor;
using Infra.Konwersje;
using Infra.Formy;

namespace Infra.KP.PPK.Wydruki
{
    public partial class RptWplaty : Form
    {
        /// <summary>
        /// Used as both the left and the right margin of every header, detail and sum column. It is
        /// smaller than on the list report, which fits the wider payment table.
        /// </summary>
        private const double MarginesKolumn = 40;

        private Infra.Bezpieczenstwo.Uprawnienia upr;
        private CntrlPPK cntrl;
        /// <summary>
        /// Column managers for the report fields menNaglowki, menDetale and menSuma.
        /// PrzygotujKolumny creates all three again on each call.
        /// </summary>
        private MenedzerKolumnRaportu menNaglowki;
        private MenedzerKolumnRaportu menDetale;
        private MenedzerKolumnRaportu menSumy;

        /// <summary>
        /// Assigned at the start of PokazWydruk and null before then. PrzygotujKolumny builds field
        /// bindings and Sum expressions from its column names.
        /// </summary>
        private DSPPK ds;
        /// <summary>
        /// Wraps the PPKWplaty table with a four-key sort order and is handed to the report as its
        /// recordset.
        /// </summary>
        private BindingSource bds;

        public RptWplaty(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlPPK cntrl)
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
        /// Fills the company header, the title and the subtitle, and builds the columns. It then
        /// binds the payments, scales the report and blocks in the modal preview until that window
        /// closes.
        /// </summary>
        public void PokazWydruk(DSPPK ds, string tytul, string podtytul, DateTime dataWydruku, IWin32Window oknoRodzica)
        {
            this.ds = ds;

            XFirmaCechy firma = XFirmaCechy.DajObiektAktywny(CntrlXOkresy.okresFirmy.okresO, "XFC");
            PoleTxtNazwaFirmy.Text = Strings.JoinBezPustych(Environment.NewLine, new string[] { firma.naFirmy1, firma.naFirmy2, firma.naFirmy3, firma.naFirmy4 });

            string syPanstwa = null;
            // The country name is resolved only for a syKraj other than PL, compared without
            // regard to case. Otherwise it stays null.
            if (firma.syKraj != null && !string.Equals(firma.syKraj, "PL", StringComparison.CurrentCultureIgnoreCase))
            {
                XPanstwa xPanstwa = XPanstwa.DajObiekt(firma.syKraj);
                if (xPanstwa != null) syPanstwa = xPanstwa.NamePl;
            }

            string nawMiasta = null;
            // An id of 0 skips the city lookup. The postal city is handled the same way below.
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
            // The date line uses the main city, falling back to the postal city. With neither set,
            // it reads ", " followed by the short date.
            string nawMiastaWydruku = nawMiasta ?? nawPMiasto;

            string adrFirmy = Strings.DajAdres(nawMiasta, nawPMiasto, firma.kodPoczt,
                                        firma.ulica, firma.nrDomu, firma.nrLokalu,
                                        firma.syKraj, syPanstwa);

            PoleTxtAdresFirmy.Text = adrFirmy;
            PoleTxtMiejscowoscData.Text = nawMiastaWydruku + ", " + dataWydruku.ToShortDateString();

            PoleTytulWydruku.Text = tytul;
            PolePodtytulWydruku.Text = podtytul;
            // This must follow the assignment of this.ds, because every detail field and Sum
            // expression takes its column name from ds.PPKWplaty.
            PrzygotujKolumny();

            bds = new BindingSource(ds, ds.PPKWplaty.TableName);
            // The rows are sorted ascending by file transfer date, then name, then register
            // number, then payment kind. Payments for one person inside one file therefore stay
            // together.
            bds.Sort = ds.PPKWplaty.DataPrzekazaniaPlikuColumn.ColumnName + ", "
                        + ds.PPKWplaty.NazwiskoImieColumn.ColumnName + ", "
                        + ds.PPKWplaty.RejestrLPColumn.ColumnName + ", "
                        + ds.PPKWplaty.RodzajWplatyColumn.ColumnName;
            rptWydruk.DataSource.Recordset = bds;

            SkalowanieRaportow skalowanie = new SkalowanieRaportow();
            // After the width is fitted, the margins are reduced to 14 mm vertically. That is
            // about 0.55 in, or roughly 794 twips at 1440 per inch.
            skalowanie.DostusujSzerokoscDoStrony(rptWydruk);
            double marginesPio = SkalowanieRaportow.InchesToTwips(SkalowanieRaportow.MmToInch(14));
            skalowanie.MinimalizujMarginesy(rptWydruk, marginesPio);

            // Only the preview window is disposed when the using block ends. rptWydruk remains a
            // component of this form.
            using (Form okno = new C1PrintPreviewForm { Raport = rptWydruk })
                okno.ShowDialog(oknoRodzica);
        }

        /// <summary>
        /// Each block adds one column at the same position to the header, detail and sum managers.
        /// The sum row holds empty KolumnaStala cells except for the "* Razem wpłaty" label and
        /// five computed totals. Percent widths are set only on the headers and total 53:
        /// 2+3+17+2+4 plus five columns of 5.
        /// </summary>
        private void PrzygotujKolumny()
        {
            // All three managers are created anew, so columns from a previous call are not kept.
            menNaglowki = new MenedzerKolumnRaportu(PoleMenNaglowki);
            menDetale = new MenedzerKolumnRaportu(PoleMenDetale);
            menSumy = new MenedzerKolumnRaportu(PoleMenSuma);

            KolumnaRaportu kri;
            KolumnaRaportu kru;
            KolumnaRaportu krd, b_krd;

            kri = new KolumnaStala("nagLp", "Lp");
            // The row number is a KolumnaLP tied to the detail manager. Its cell in the sum row
            // stays blank.
            b_krd = new KolumnaLP("LPNag", menDetale);
            kru = new KolumnaStala("sumLp", "");
            menNaglowki.DodajKolumne(kri); menDetale.DodajKolumne(b_krd); menSumy.DodajKolumne(kru);
            kri.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
            kri.StylKolumny.Width = 2;

            kri = new KolumnaStala("nagNrEwid", "Nr ewid.");
            krd = new KolumnaWyliczana("detNrEwid", ds.PPKWplaty.NrEwidColumn.ColumnName);
            kru = new KolumnaStala("sumNrEwid", "");
            menNaglowki.DodajKolumne(kri); menDetale.DodajKolumne(krd); menSumy.DodajKolumne(kru);
            kri.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
            kri.StylKolumny.Width = 3;

            kri = new KolumnaStala("nagNaz", "Nazwisko i imiona");
            krd = new KolumnaWyliczana("detNaz", ds.PPKWplaty.NazwiskoImieColumn.ColumnName);
            // The totals label sits in the name column, which is the widest header at 17.
            kru = new KolumnaStala("sumNaz", "* Razem wpłaty");
            menNaglowki.DodajKolumne(kri); menDetale.DodajKolumne(krd); menSumy.DodajKolumne(kru);
            kri.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
            kri.StylKolumny.Width = 17;
            
            kri = new KolumnaStala("nagRej", "Rejestr");
            krd = new KolumnaWyliczana("detRej", ds.PPKWplaty.RejestrLPColumn.ColumnName);
            kru = new KolumnaStala("sumRej", "");
            menNaglowki.DodajKolumne(kri); menDetale.DodajKolumne(krd); menSumy.DodajKolumne(kru);
            kri.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
            kri.StylKolumny.Width = 2;

            kri = new KolumnaStala("nagRdWplaty", "Rodz. wpłaty");
            krd = new KolumnaWyliczana("detRdWplaty", ds.PPKWplaty.RodzajWplatyColumn.ColumnName);
            kru = new KolumnaStala("sumRdWplaty", "");
            menNaglowki.DodajKolumne(kri); menDetale.DodajKolumne(krd); menSumy.DodajKolumne(kru);
            kri.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
            kri.StylKolumny.Width = 4;

            kri = new KolumnaStala("nagPodZak", "Podst. zak.");
            krd = new KolumnaWyliczana("detPodZak", ds.PPKWplaty.SkladkaPodZakColumn.ColumnName);
            // The sum cell is a report expression built from the column name. A column named C
            // gives "=Sum([C])", which the report evaluates over the bound rows.
            kru = new KolumnaWyliczana("sumPodZak", "=Sum([" + ds.PPKWplaty.SkladkaPodZakColumn.ColumnName + "])");
            menNaglowki.DodajKolumne(kri); menDetale.DodajKolumne(krd); menSumy.DodajKolumne(kru);
            kri.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
            kri.StylKolumny.Width = 5;
            // N2 shows two decimals with group separators in the current culture, for example
            // 1234.5 as 1,234.50 under en-US. Details and sums use the same format so the figures
            // line up.
            krd.Format = "N2";
            kru.Format = "N2";

            kri = new KolumnaStala("nagDodZak", "Dod. zak.");
            krd = new KolumnaWyliczana("detDodZak", ds.PPKWplaty.SkladkaDodZakColumn.ColumnName);
            kru = new KolumnaWyliczana("sumDodZak", "=Sum([" + ds.PPKWplaty.SkladkaDodZakColumn.ColumnName + "])");
            menNaglowki.DodajKolumne(kri); menDetale.DodajKolumne(krd); menSumy.DodajKolumne(kru);
            kri.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
            kri.StylKolumny.Width = 5;
            krd.Format = "N2";
            kru.Format = "N2";

            kri = new KolumnaStala("nagPodUcz", "Podst. ucz.");
            krd = new KolumnaWyliczana("detPodUcz", ds.PPKWplaty.SkladkaPodUczColumn.ColumnName);
            kru = new KolumnaWyliczana("sumPodUcz", "=Sum([" + ds.PPKWplaty.SkladkaPodUczColumn.ColumnName + "])");
            menNaglowki.DodajKolumne(kri); menDetale.DodajKolumne(krd); menSumy.DodajKolumne(kru);
            kri.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
            kri.StylKolumny.Width = 5;
            krd.Format = "N2";
            kru.Format = "N2";

            kri = new KolumnaStala("nagDodUcz", "Dod. ucz.");
            krd = new KolumnaWyliczana("detDodUcz", ds.PPKWplaty.SkladkaDodUczColumn.ColumnName);
            kru = new KolumnaWyliczana("sumDodUcz", "=Sum([" + ds.PPKWplaty.SkladkaDodUczColumn.ColumnName + "])");
            menNaglowki.DodajKolumne(kri); menDetale.DodajKolumne(krd); menSumy.DodajKolumne(kru);
            kri.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
            kri.StylKolumny.Width = 5;
            krd.Format = "N2";
            kru.Format = "N2";

            kri = new KolumnaStala("nagRazem", "Razem");
            // This detail column binds the dataset's ExprSumaSkladekColumn, and the sum cell
            // totals that column in the same way as the four columns before it.
            krd = new KolumnaWyliczana("detRazem", ds.PPKWplaty.ExprSumaSkladekColumn.ColumnName);
            kru = new KolumnaWyliczana("sumRazem", "=Sum([" + ds.PPKWplaty.ExprSumaSkladekColumn.ColumnName + "])");
            menNaglowki.DodajKolumne(kri); menDetale.DodajKolumne(krd); menSumy.DodajKolumne(kru);
            kri.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
            kri.StylKolumny.Width = 5;
            krd.Format = "N2";
            kru.Format = "N2";



            // This runs after all nine triples are added, so the detail and sum managers follow
            // the header layout with matching counts and order. That is why widths were set only
            // on the header columns.
            menDetale.SynchronizujKolumnyWgManagera(menNaglowki);
            menSumy.SynchronizujKolumnyWgManagera(menNaglowki);

            // The margins are applied to each of the three managers after syncing, giving every
            // column MarginesKolumn on both sides.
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
            foreach (KolumnaRaportu k in menSumy.Kolumny)
            {
                k.MarginesLewo = MarginesKolumn;
                k.MarginesPrawo = MarginesKolumn;
            }
        }

        private void rptWydruk_StartSection(object sender, C1.Win.C1Report.ReportEventArgs e)
        {

        }

        /// <summary>
        /// Each getter looks up the field by name in rptWydruk on every access. The names,
        /// including menSuma, must exist in the report definition loaded in InitializeComponent.
        /// </summary>
        public C1.Win.C1Report.Field PoleTxtNazwaFirmy { get { return rptWydruk.Fields["txtNazwaFirmy"]; } }
        public C1.Win.C1Report.Field PoleTxtAdresFirmy { get { return rptWydruk.Fields["txtAdresFirmy"]; } }
        public C1.Win.C1Report.Field PoleTxtMiejscowoscData { get { return rptWydruk.Fields["txtMiejscowoscData"]; } }
        public C1.Win.C1Report.Field PoleTytulWydruku { get { return rptWydruk.Fields["txtTytul"]; } }
        public C1.Win.C1Report.Field PolePodtytulWydruku { get { return rptWydruk.Fields["txtPodtytul"]; } }
        public C1.Win.C1Report.Field PoleMenNaglowki { get { return rptWydruk.Fields["menNaglowki"]; } }
        public C1.Win.C1Report.Field PoleMenDetale { get { return rptWydruk.Fields["menDetale"]; } }
        public C1.Win.C1Report.Field PoleMenSuma { get { return rptWydruk.Fields["menSuma"]; } }
    }
}
