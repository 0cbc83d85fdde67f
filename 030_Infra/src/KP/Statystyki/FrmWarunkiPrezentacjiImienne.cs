/*
 * Shows a modal dialog that gathers the conditions for a monthly, per-person statistic of average
 * employment in job-share units, builds the result rows in the ROBOsoby table of dsROBOsoby, and
 * passes them to a report preview or an Excel export. The caller builds the form with permissions,
 * the controller and a dictionary code, then calls PokazKryteriaMiesieczne, which loads the lookup
 * lists and blocks in ShowDialog. Changing the organisational model reloads the segment list
 * through OdswiezSegmentyModelu. The print and Excel buttons both call UtworzROBa, which reads the
 * month's employment rows and sums job shares per node, key and person. The fields for the run
 * number, year and month, nrDefinicji, okresO and wybSySlowSegm are shared state that these
 * methods write and UtworzROBa reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKPSlowniki;
using Infra.KP.Statystyki.KlasyUlotne;
using Infra.KP.Statystyki.DataSety;
using Infra.KP.ListaPlac.Wydruki;

namespace Infra.KP.Statystyki
{
    using Wydruki = global::Wydruki;

    /// <summary>
    /// Only monthly mode is entered from this class: PokazKryteriaMiesieczne is the single public
    /// entry point that sets okresSumowania.
    /// </summary>
    public class FrmWarunkiPrezentacjiImienne : Form
    {
        private const string EtykietaStanNaDzienOpis = "Stan na dzień:";
        private const string EtykietaStanNaMiesiacOpis = "Miesiąc naliczenia:";
        private const string EtykietaStanNaPunktyOpis = "Okres naliczenia:";
        private const int MaxLiczbaPrzedzialow = 10;
        private const string KolumnaUwagiSOPunktowe = "Uwagi";

        private Infra.Bezpieczenstwo.Uprawnienia upr;
        private CntrlKPStatystyki cntrl;
        /// <summary>
        /// Dictionary code passed to the controller when btnWydruk checks whether the monthly run
        /// is current and when it recalculates it.
        /// </summary>
        private string sySlow;

        private DateTime naliczenieDzienneData = DateTime.MinValue;
        /// <summary>
        /// The int.MinValue values mean "not set yet"; PokazKryteriaMiesieczne fills the run
        /// number, year and month before the dialog appears, and every button handler relies on
        /// them.
        /// </summary>
        private int lpNaliczeniaMiesieczne = int.MinValue;
        private int rokNaliczeniaMiesieczne = int.MinValue;
        private int miesiacNaliczeniaMiesieczne = int.MinValue;
        private KlasyUlotne.OkresSumowaniaEnum okresSumowania;

        /// <summary>
        /// Set to -1 at construction and reset to 0 by OdswiezSegmentyModelu before a model is
        /// read; UtworzROBa overwrites it with the selected segment's NrDef.
        /// </summary>
        int nrDefinicji = -1;
        int okresO = -1;
        /// <summary>
        /// Holds the report's original caption for the nominal-days column, captured on the first
        /// print so later prints can switch back to it.
        /// </summary>
        string tytNominDomyslny;
        /// <summary>
        /// Filled by UtworzROBa with the dictionary code of the model's last segment; only
        /// assignment rows whose element code equals it are summed.
        /// </summary>
        string wybSySlowSegm;

        public FrmWarunkiPrezentacjiImienne(Uprawnienia upr, CntrlKPStatystyki cntrl, string sySlow)
        {
            InitializeComponent();
            ifeExtend.ExtendForm();

            this.upr = upr;
            this.cntrl = cntrl;
            this.sySlow = sySlow;
        }

        /// <summary>
        /// Returns the Wartosc column of the current summing-unit row, or null when the binding
        /// source has no current row.
        /// </summary>
        private string JednostkaSumowaniaKod
        {
            get
            {
                if (bdsJednostkaSumowania.Current != null)
                    return ((DataSety.DSKluczWartosc.KluczWartoscRow)(bdsJednostkaSumowania.Current as DataRowView).Row).Wartosc;
                return null;
            }
        }

        /// <summary>
        /// Returns the Klucz (display) column of the current status row, not its Wartosc, or null
        /// when nothing is current.
        /// </summary>
        private string StatusZatrudnionychOpis
        {
            get
            {
                if (bdsStatusZatrudnionych.Current != null)
                    return ((DataSety.DSKluczWartosc.KluczWartoscRow)(bdsStatusZatrudnionych.Current as DataRowView).Row).Klucz;
                return null;
            }
        }

        /// <summary>
        /// Decodes year and month from the run number, fills both key/value lists, and forces the
        /// first summing unit and makes that combo read-only. It then shows the dialog modally, so
        /// it returns only after the user closes the form.
        /// </summary>
        public void PokazKryteriaMiesieczne(int lpNaliczenia, IWin32Window oknoRodzica)
        {
            this.okresSumowania = KlasyUlotne.OkresSumowaniaEnum.Miesieczne;
            this.lpNaliczeniaMiesieczne = lpNaliczenia;
            CntrlKPStatystyki.DajRokMiesiacNaliczenia(lpNaliczenia, out rokNaliczeniaMiesieczne, out miesiacNaliczeniaMiesieczne);
            cntrl.DajJednostkiSumowaniaMiesieczne(dsKluczWartoscJednostkaSumowania);
            cntrl.DajStatusOsobMiesieczne(dSKluczWartoscStatusZatrudn);
            cmbJednostkaSumowania.SelectedIndex = 0;
            cmbJednostkaSumowania.ReadOnly = true;
            lblStanNaDzienMiesiac.Text = EtykietaStanNaMiesiacOpis;
            System.Globalization.DateTimeFormatInfo dt = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
            // Builds the month name from the current culture's calendar followed by the year;
            // btnWydruk and btnExcel copy this same text into the print header and the Excel
            // parameters.
            txtDzienMiesiac.Text = string.Format("{0} {1}", dt.GetMonthName(miesiacNaliczeniaMiesieczne), rokNaliczeniaMiesieczne);
            // Models are fetched only when the table is still empty, so reopening the same form
            // instance keeps the earlier list and selection.
            if (dsXSOUserMod.XSOUser.Count == 0)
            {
                cntrl.DajModeleSO(dsXSOUserMod);
                // Find returns -1 when no model has TypModulUser "0", in which case the current
                // position and the combo's first value stay untouched.
                int poz = bdsXSOUser.Find("TypModulUser", "0");
                if (poz >= 0)
                {
                    bdsXSOUser.Position = poz;
                    cmbModelStrukturyOrg._PierwszaWartosc = poz;
                }
            }
            cmbModelStrukturyOrg.Enabled = true;
            cmbModelStrukturyOrg._Wymagane = true;
            cmbModelStrukturyOrg._IsOk();

            ShowDialog(oknoRodzica);
        }
        /// <summary>
        /// Lets the user pick a model in the controller's search window and moves the binding
        /// source to the row with the same NrDef; a null result leaves the selection as it was.
        /// </summary>
        private void cmbModelStrukturyOrg_BtnSzukajClick(object sender, EventArgs e)
        {
            XSOUser xsoUser = cntrl.WyszukajModelSO(this);
            if (xsoUser != null)
            {

                int idx = bdsXSOUser.Find("NrDef", xsoUser.nrDef);
                bdsXSOUser.Position = idx;

            }
        }

        /// <summary>
        /// Each text change of the model combo reloads the segment list, so the segment combo
        /// always belongs to the model shown.
        /// </summary>
        private void cmbModelStrukturyOrg_TextChanged(object sender, EventArgs e)
        {
            OdswiezSegmentyModelu();
        }
        /// <summary>
        /// Empties the segment table bound to cmbNumerSegmentu, then, if a model row is current,
        /// loads all of that model's segments sorted by segment number into dsWarunki. Segments are
        /// fetched for the company period in CntrlXOkresy.okresFirmy, while okresO stores the model
        /// row's own OkresO, which UtworzROBa later uses for segment and dictionary lookups.
        /// </summary>
        private void OdswiezSegmentyModelu()
        {
            nrDefinicji = 0;
            okresO = 0;
            dsWarunki.XSOModel.Clear();

            DSXSOUserMod.XSOUserRow userModselRow = null;
            if (bdsXSOUser.Current != null)
                userModselRow = (DSXSOUserMod.XSOUserRow)(bdsXSOUser.Current as DataRowView).Row;

            if (userModselRow != null)
            {

                CntrlXSODef xsoDef = new CntrlXSODef(upr);
                XSOModel.DajWszystkoSortNrSegmZNazwaSegm(CntrlXOkresy.okresFirmy.okresO, userModselRow.NrDef, dsWarunki);

                nrDefinicji = userModselRow.NrDef;
                okresO = userModselRow.OkresO;
            }

        }

        /// <summary>
        /// Closing here matches the button's Cancel DialogResult and its use as the form's
        /// CancelButton.
        /// </summary>
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Brings the monthly run up to date if the controller reports it as stale, rebuilds the
        /// result rows, fills the report header fields from the dialog, then opens the preview
        /// window over bdsROBOsoby.
        /// </summary>
        private void btnWydruk_Click(object sender, EventArgs e)
        {
            int rokNaliczenia;
            int miesiacNaliczenia;
            CntrlKPStatystyki.DajRokMiesiacNaliczenia(lpNaliczeniaMiesieczne, out rokNaliczenia, out miesiacNaliczenia);

            if (!this.cntrl.CzyNaliczenieMiesieczneJestAktualne(sySlow, rokNaliczenia, miesiacNaliczenia))
                this.cntrl.PrzeliczNaliczenieMiesieczne(sySlow, this.lpNaliczeniaMiesieczne);

            this.UtworzROBa();

            // mapa xmlaliasow dla wydruków
            Dictionary<string, string> xmlalias = new Dictionary<string, string>();
            xmlalias.Add("NAZWISKO", "Nazwisko");
            xmlalias.Add("ETAT", "Etat");
            // The column heading follows the working-days checkbox, matching DniNomin, which
            // UtworzROBa fills with nominal working days or calendar days.
            xmlalias.Add("DNINOMIN", cbCzyDniRobocze.Checked ? "Dni nomin." : "Dni kalend.");
            xmlalias.Add("KOREKTACHOR", "W tym korekta etatu o dni choroby");
            xmlalias.Add("ADRESPOPRZEDNIKA", "Węzeł struktury");


            // Both casts need a current model and segment; when Current is null the as-cast yields
            // null and reading Row throws.
            DSXSOUserMod.XSOUserRow xsoRow = (DSXSOUserMod.XSOUserRow)(bdsXSOUser.Current as DataRowView).Row; // aktualna struktura org.
            DSWarunkiWydrukuListyPlac.XSOModelRow xsoSegmRow = (DSWarunkiWydrukuListyPlac.XSOModelRow)(bdsSegmenty.Current as DataRowView).Row; // aktualny segment
            this.rptDetale.DataSource.Recordset = bdsROBOsoby; // przypisanie ROBa do wydruku

            this.rptNaglowek.Fields["txtStanNaS"].Text = this.txtDzienMiesiac.Text;
            this.rptNaglowek.Fields["txtStatusZatrudnS"].Text = this.cmdStatusZatrudnionych.Text;
            this.rptNaglowek.Fields["txtJednostkaSumowaniaS"].Text = this.cmbJednostkaSumowania.Text;
            this.rptNaglowek.Fields["txtKryteriumPodstawoweS"].Text = xsoRow.NzDefSO;
            this.rptNaglowek.Fields["txtOpcjeDodatkoweS"].Text = "Podział do segmentu: " + xsoSegmRow.ExprOpisSegmentu +
                (cbCzyDniRobocze.Checked ? ", wyliczać etat w proporcji dni roboczych" : "") +
                (cbCzyKorektaOChorobowe.Checked ? ", korygować etat o abs. chor. ZUS (1/30 za dzień)" : "");
            // The caption is captured only once, so repeated prints from the same form can toggle
            // between the original text and "Dni kalendarzowe".
            if (tytNominDomyslny == null)
                tytNominDomyslny = rptTabelaNazwy.Fields["tytNomin"].Text;
            rptTabelaNazwy.Fields["tytNomin"].Text = cbCzyDniRobocze.Checked ? tytNominDomyslny : "Dni kalendarzowe";
            // The header shows distinct people, not result rows, because one person can appear
            // under several nodes.
            this.rptDetale.Fields["iloscOsob"].Text = DajLiczbeOsobROBa().ToString();
            this.rptDetale.Fields["Lp"].Value = 0;

            int tableCount = dsROBOsoby.Tables.Count;

            // The final array gives the column order and uses the same keys as the alias map
            // above, so both must be changed together.
            new Wydruki.Prezentacja.FrmWydruk(this,
                this.upr, // uprawnienia
                "FENLANIX",
                "KP-ST-ZATRSI",
                this.rptNaglowek,
                null,
                this.rptTabelaNazwy,
                this.rptTabelaNumery,
                this.rptDetale,
                null,
                this.bdsROBOsoby, // danre
                xmlalias, // mapa xmlaliasow
                new string[] { "NAZWISKO", "ETAT", "DNINOMIN", "KOREKTACHOR", "ADRESPOPRZEDNIKA" }
                ).PokazSlownik();
        }

        /// <summary>
        /// Packs the header texts and the selected summing unit, status and model into a
        /// DanePrezentacji object. Because czyUzywacModeluStruktury is fixed to true and the
        /// criterion name starts empty, KryteriumPodstawoweNazwa always ends as ": " plus the model
        /// combo text; a model shown as "ABC" gives ": ABC".
        /// </summary>
        private DanePrezentacji DajDanePrezentacji()
        {
            string naglowekWydruku = DajNaglowekWydruku();
            string opisStanNaWydruku = this.DajOpisStanNaWydruku();
            string wartStanNaWydruku = DajWartoscStanNaWydruku();
            string metSumowania = "";
            bool czyUzywacModeluStruktury = true;
            DanePrezentacji dane
                = new DanePrezentacji();

            // wypełnianie struktury
            dane.Naglowek = naglowekWydruku;
            dane.StanNaOpis = opisStanNaWydruku;
            dane.StanNaWartosc = wartStanNaWydruku;
            dane.KryteriumPodstawoweNazwa = "";
            dane.JednostkaSumowania = this.JednostkaSumowaniaKod;
            dane.StatusZatrudnionych = this.StatusZatrudnionychOpis;
            dane.MetodaSumowania = metSumowania;
            dane.TylkoKody = false;
            dane.UzywanyModelStruktury = czyUzywacModeluStruktury;
            dane.OkresSumowania = okresSumowania;

            if (czyUzywacModeluStruktury)
            {
                dane.KryteriumPodstawoweNazwa = dane.KryteriumPodstawoweNazwa + ": " + cmbModelStrukturyOrg.Text;
            }

            return dane;
        }

        private string DajNaglowekWydruku()
        {
            return string.Format("Średni stan zatrudnienia pracowników w {0} - imienny.", "etatach");
        }

        private string DajOpisStanNaWydruku()
        {
            return "Stan na m-c/rok:";
        }

        private string DajWartoscStanNaWydruku()
        {
            // Month and year come out unpadded: month 3 gives "3/" followed by the four-digit
            // year.
            return string.Format("{0}/{1}", this.miesiacNaliczeniaMiesieczne, this.rokNaliczeniaMiesieczne);
        }

        /// <summary>
        /// Clears ROBOsoby, reads the month's employment rows for the selected status, and drops
        /// some end-of-month rows. For each remaining row it works out the days worked, then
        /// spreads the row's job share over the organisational assignments that match the model's
        /// last segment. A final pass caps and balances the totals. It needs a current model and
        /// segment and the run fields set by PokazKryteriaMiesieczne.
        /// </summary>
        private void UtworzROBa()
        {
            DSROBOsoby.ROBOsobyRow actROBparent;
            this.dsROBOsoby.ROBOsoby.Clear(); // czyści danre przed użyciem

            DSXSOUserMod.XSOUserRow userModselRow = (DSXSOUserMod.XSOUserRow)(this.bdsXSOUser.Current as DataRowView).Row;
            DSWarunkiWydrukuListyPlac.XSOModelRow xsoSegmRow = (DSWarunkiWydrukuListyPlac.XSOModelRow)(this.bdsSegmenty.Current as DataRowView).Row;
            nrDefinicji = xsoSegmRow.NrDef;
            int wybSegmIndex = xsoSegmRow.NrSegm;
            // The segment count is used directly as the index of the last segment, so the lookup
            // below takes the deepest segment of the model.
            int maxSegmIndex = Infra.GarmeTor.XSOModel.DajLiczbeSegmentow(nrDefinicji, okresO);
            string sySlowSegmWyb = Infra.GarmeTor.XSOModel.DajObiekt(nrDefinicji, okresO, wybSegmIndex).sySlowSegm;
            sySlowSegmWyb = xsoSegmRow.SySlowSegm;
            string sySlowSegmMax = Infra.GarmeTor.XSOModel.DajObiekt(nrDefinicji, okresO, maxSegmIndex).sySlowSegm;
            // Summing always matches assignments against the last segment, while sySlowSegmWyb,
            // the chosen segment, decides how far the address is cut down for grouping.
            wybSySlowSegm = sySlowSegmMax; // segment graniczny poza którym nie dzielimy okresów

            DataSet dsJawny = new DataSet();
            dsJawny = Infra.KP.Statystyki.Dziedzinowa.KPStZatrS.DajWszystkoSySlowLpNaliczStatusZatr(dsJawny, lpNaliczeniaMiesieczne, "XKP", cmdStatusZatrudnionych.SelectedValue.ToString());

            DateTime data_lowa = new DateTime(rokNaliczeniaMiesieczne, miesiacNaliczeniaMiesieczne, 1);
            // Last day of the month: first day plus one month minus one day, so February in a leap
            // year gives the 29th.
            DateTime data_gorna = data_lowa.AddMonths(1).AddDays(-1);
            // Walking backwards keeps the indexes of rows not yet visited valid after a removal.
            // The loop relies on rows of one person and contract being adjacent, and row 0 is
            // never compared.
            for (int i = dsJawny.Tables[0].Rows.Count - 1; i >= 0; i--)
            {
                if (i > 0)
                {
                    Infra.KP.Statystyki.Dziedzinowa.KPStZatrS row_i = Statystyki.Dziedzinowa.KPStZatrS.DataRow2KPStZatrS(dsJawny.Tables[0].Rows[i]);
                    Infra.KP.Statystyki.Dziedzinowa.KPStZatrS row_i_minus_1 = Statystyki.Dziedzinowa.KPStZatrS.DataRow2KPStZatrS(dsJawny.Tables[0].Rows[i - 1]);
                    // sprawdzam czy to wiersze tej samej os. i umowy:
                    if (row_i.nrEwid == row_i_minus_1.nrEwid && ((int?)row_i.typUmowy) == ((int?)row_i_minus_1.typUmowy) && row_i.nrUmowy == row_i_minus_1.nrUmowy)
                        // pozyt. sprawdz.
                        // sprawdzam czy to ostatni wiersz danej os i umowy okresu ( dlatego potrzebuję dsJawny):
                        if (row_i.dataZmiany == data_gorna)
                        {
                            Infra.KP.Wspolne.Model.KrotkieDaneUmowy inum_pom = Infra.KP.Dziedzinowa.KPKUPiC.DajKrotkieDaneUmowy(new Infra.GarmeTor.XKP.StrukturyDanychKP.UmowaIdentyfikator((int)row_i.nrEwid, (char)row_i.typUmowy, row_i.nrUmowy));
                            // ostatni wiersz umowy w okresie, na uwadze mam tylko zakończone umowy:
                            if (inum_pom.DataZakoncz != null && inum_pom.DataZakoncz == data_gorna && this.cbCzyDniRobocze.Checked)
                            {
                                DataRow pom_row = dsJawny.Tables[0].Rows[i];
                                dsJawny.Tables[0].Rows.Remove(pom_row);
                            }
                        }
                }
            }
            // Teraz pętlę zewn. przechodzim po wierszach tabeli, a pętlę wew. po tablicy pracowników zsumowanych na jednostki.
            for (int i = 0; i < dsJawny.Tables[0].Rows.Count; i++)
            {
                DateTime data_1 = new DateTime(rokNaliczeniaMiesieczne, miesiacNaliczeniaMiesieczne, 1);
                DateTime data_2 = data_1.AddMonths(1).AddDays(-1);
                Infra.KP.Statystyki.Dziedzinowa.KPStZatrS lpRow = Statystyki.Dziedzinowa.KPStZatrS.DataRow2KPStZatrS(dsJawny.Tables[0].Rows[i]);

                // Nominal working days of the year's reference calendar for the whole month;
                // dniKalen_pom is plain calendar days, e.g. 31 for a 31-day month.
                int dniKalen_1_2 = Infra.GarmeTor.XKPSlowniki.KPKalenDaty.DajSumeDniNomDlaKalIOkresu(Infra.GarmeTor.XKPSlowniki.KPSlKalen.DajObiektWzorcowy(rokNaliczeniaMiesieczne).nrKal, data_1, data_2);
                int dniKalen_pom = (data_2 - data_1).Days + 1;
                Infra.KP.Wspolne.Model.KrotkieDaneUmowy inum_pom = Infra.KP.Dziedzinowa.KPKUPiC.DajKrotkieDaneUmowy(new Infra.GarmeTor.XKP.StrukturyDanychKP.UmowaIdentyfikator((int)lpRow.nrEwid, (char)lpRow.typUmowy, lpRow.nrUmowy));
                // The end date is cut to the contract's termination date when one exists,
                // otherwise to its planned end date, but only when that date falls inside the
                // month.
                if (inum_pom.DataZakoncz != null)
                {
                    if (inum_pom.DataZakoncz.Value < data_2)
                        data_2 = inum_pom.DataZakoncz.Value;
                }
                else if (inum_pom.DataUmowyDo != null && inum_pom.DataUmowyDo.Value < data_2)
                    data_2 = inum_pom.DataUmowyDo.Value;
                int numer_os = (int)lpRow.nrEwid;
                // The start moves to the row's change date, so a row that changes on the 10th
                // counts from the 10th.
                if (lpRow.dataZmiany.Value > data_1)
                    data_1 = lpRow.dataZmiany.Value;
                DateTime dataZmianyMax = data_2;
                // When the next row is the same person with the same podstDodat value, this row's
                // stretch ends where the next one begins.
                if (i + 1 < dsJawny.Tables[0].Rows.Count)
                {
                    Infra.KP.Statystyki.Dziedzinowa.KPStZatrS nextRow = Statystyki.Dziedzinowa.KPStZatrS.DataRow2KPStZatrS(dsJawny.Tables[0].Rows[i + 1]);
                    if (lpRow.nrEwid == nextRow.nrEwid && lpRow.podstDodat == nextRow.podstDodat)
                        dataZmianyMax = nextRow.dataZmiany.Value;
                }
                // Stored days are used as-is unless working-days mode recomputes them from the
                // calendar below.
                int dniEtatoPrac = (int)lpRow.dniEtatoPrac;
                if (cbCzyDniRobocze.Checked)
                {
                    Infra.KP.Kadry.KPEKP.Logika.CntrlAbsencje kpAbsCntrl = new KP.Kadry.KPEKP.Logika.CntrlAbsencje(upr);

                    Infra.GarmeTor.XKP.StrukturyDanychKP.DniGodzRobocze dni;
                    data_lowa = new DateTime(data_1.Year, data_1.Month, 1);   // dzień pierwszy miesiąca
                    DateTime data_gorna_miesiaca = data_lowa.AddMonths(1).AddDays(-1);      // dzień ostatni miesiąca
                    bool czy_pelny_m_c = dataZmianyMax == data_2;

                    // When a later row exists, one day is taken off so the shared change date is
                    // counted only once: with changes on the 10th and the 20th, this row counts
                    // the 10th to the 19th.
                    kpAbsCntrl.KPKalCzasRob(data_1, dataZmianyMax.AddDays(czy_pelny_m_c ? 0 : -1), numer_os, lpRow.typUmowy.ToString(), lpRow.nrUmowy, out dni);
                    dniEtatoPrac = dni.DniRobocze;

                    Infra.KP.Dziedzinowa.KPAbsenc[] absencje = Infra.KP.Dziedzinowa.KPAbsenc.DajAbsencjeWOkresie(numer_os, lpRow.typUmowy.Value, lpRow.podstDodat.Value, data_1, data_2, true);
                    for (int j = 0; j < absencje.Length; j++)
                    {
                        // jeżeli typ slownika dnia wolnego = 'B' (bezpłatny) lub zawiesza umowę na czas trwania absencji
                        if (Infra.GarmeTor.XSlSkPl.DajObiekt(absencje[j].kodAbsencji).typSkPl == "B"      // typ absencji bezpłatny
                                || absencje[j].zawiesza.Value == 'T')                                   // absencja zawiesza umowę
                        {
                            DateTime data1 = data_1;
                            if (absencje[j].dataOd.Value > data1)
                                data1 = absencje[j].dataOd.Value;
                            // Each absence is clipped to the same stretch as above before its
                            // working days are subtracted, so days outside the stretch are not
                            // taken off twice.
                            DateTime data2 = dataZmianyMax.AddDays(dataZmianyMax == data_2 ? 0 : -1);
                            if (absencje[j].dataDo.Value < data2)
                                data2 = absencje[j].dataDo.Value;
                            kpAbsCntrl.KPKalCzasRob(data1, data2, numer_os, lpRow.typUmowy.ToString(), lpRow.nrUmowy, out dni); // ilość dni roboczych absencji
                            int dniroboczeAbsencji = dni.DniRobocze;
                            dniEtatoPrac -= dniroboczeAbsencji;
                        }
                    }
                }
                DataTable pracownicy_tab = new DataTable();
                pracownicy_tab = Infra.KP.Statystyki.Dziedzinowa.KPStZatrSoS.DajObiektySySlowLpNaliczeniaNrEwidNrUmowyTypUmowyDataZmiany(lpRow.sySlow, lpRow.lpNaliczenia.Value, numer_os, lpRow.nrUmowy, lpRow.typUmowy, lpRow.dataZmiany.Value);
                foreach (DataRow row in pracownicy_tab.Rows)
                {
                    Infra.KP.Statystyki.Dziedzinowa.KPStZatrSoS soSRow = Infra.KP.Statystyki.Dziedzinowa.KPStZatrSoS.DataRow2KPStZatrSoS(row);
                    // sprawdzam czy to nasz element z właściwej definicji
                    if (soSRow.nrDef.Value == nrDefinicji && soSRow.sySlowElem == wybSySlowSegm)
                    {
                        // uwaga korzystam z atrybutów zdefinowanych w Infra.KP.Statystyki.Dziedzinowa.KPStZatrSoS!!!!!
                        string kodWezla;
                        string klucz;
                        // When a segment above the last one is chosen, the address is split at
                        // that segment's code: with an address "AAA1|BBB2" and code "BBB", seg is
                        // 5, the node code becomes "2" and the key "AAA1". The 3 skips a
                        // three-character code and the -1 drops one separator. Rows whose address
                        // lacks the code are skipped.
                        if (sySlowSegmWyb != wybSySlowSegm)
                        {
                            int seg = soSRow.adresPop.IndexOf(sySlowSegmWyb.ToString());
                            if (seg < 0)
                                continue;
                            kodWezla = soSRow.adresPop.Substring(seg + 3);
                            klucz = seg > 0 ? soSRow.adresPop.Substring(0, seg - 1) : "";
                        }
                        else
                        {
                            kodWezla = soSRow.kodElem;
                            klucz = soSRow.adresPop;
                        }
                        string kodUWeze = "";
                        try
                        {
                            // wczytujemy źródło danych MC
                            switch (xsoSegmRow.SySlowSegm)
                            {
                                case "XSZ": kodUWeze = Infra.GarmeTor.XZaklady.DajObiekt(okresO, kodWezla).naZak; break;
                                case "XSW": kodUWeze = Infra.KP.Slowniki.KPSlSysPl.DajObiekt("XSW", kodWezla).nazwaSkr; break;
                                case "XSK": kodUWeze = Infra.KP.Slowniki.KPSlKOrg.DajObiekt("XSK", kodWezla).nazwaSkr; break;
                                case "XSS": kodUWeze = Infra.KP.Slowniki.KPSlStPr.DajObiekt("XSS", kodWezla).nazwaSkr; break;
                                case "XST": kodUWeze = Infra.GarmeTor.XStanKosz.DajObiekt(okresO, kodWezla).DajNazweSkr(); break;
                                default: kodUWeze = Infra.GarmeTor.XSlowSO.DajObiekt(xsoSegmRow.SySlowSegm, okresO, kodWezla).nazwaSkr; break;
                            }
                            kodUWeze = kodWezla.Trim() + " - " + kodUWeze.Trim();
                        }
                        catch
                        {
                            // Any failed lookup, such as a missing dictionary entry, falls back to
                            // the bare node code instead of stopping the whole build.
                            kodUWeze = kodWezla;
                        }
                        // sprawdzamy czy węzeł nie znalazł się już w dataset'cie roba
                        actROBparent = (DSROBOsoby.ROBOsobyRow)dsROBOsoby.ROBOsoby.Rows.Find(new object[] { kodUWeze, klucz, soSRow.nrEwid.Value });
                        if (actROBparent == null)
                        { // tworzymy nowy wiersz w parent'cie
                            Infra.GarmeTor.XKP.XKOP kopPracownika = Infra.GarmeTor.XKP.XKOP.DajObiekt("XKP", soSRow.nrEwid.Value);
                            // A new person row starts with zero share and zero days, and its
                            // nominal days follow the working-days checkbox.
                            actROBparent = dsROBOsoby.ROBOsoby.AddROBOsobyRow(kodUWeze, klucz, soSRow.nrEwid.Value,
                                kopPracownika.nazwisko + " " + kopPracownika.imie1 + " " + kopPracownika.imie2, 0, this.cbCzyDniRobocze.Checked ? dniKalen_1_2 : dniKalen_pom, 0, 0);
                        }
                        // tworzymy nowy wiersz w child;
                        Infra.GarmeTor.XKP.StrukturyDanychKP.WymiarEtatu xlpData;
                        xlpData = new Infra.GarmeTor.XKP.StrukturyDanychKP.WymiarEtatu();
                        xlpData = (Infra.GarmeTor.XKP.StrukturyDanychKP.WymiarEtatu)xlpData.FromString00L00M(lpRow.etat);
                        // jeżeli wymiar etatu przekracza obowiązujący w firmie, to etat = wymiar etatu firmy
                        decimal liczbaEtatoJednostek = xlpData.DecimalEtat * dniEtatoPrac / (decimal)actROBparent.DniNomin
                            + (this.cbCzyKorektaOChorobowe.Checked ? xlpData.DecimalEtat * ((lpRow.dniEtatoChoroby.Value > 30M) ? 30M : lpRow.dniEtatoChoroby.Value) / 30M : 0);
                        // The sum is capped at the contract fraction, so one source row never adds
                        // more than one full share.
                        if (liczbaEtatoJednostek > xlpData.DecimalEtat)
                            liczbaEtatoJednostek = xlpData.DecimalEtat;
                        actROBparent.Etat += liczbaEtatoJednostek;
                        // The sick-leave correction is added whether or not its checkbox is set;
                        // only the final pass treats the two modes differently.
                        actROBparent.KorektaChor += ((lpRow.dniEtatoChoroby.Value > 30M) ? 30M : lpRow.dniEtatoChoroby.Value) * xlpData.DecimalEtat / 30M;
                        actROBparent.DniPracy += dniEtatoPrac;
                    }
                }
            }
            // korekta o choroby po dodaniu wszystkich etatów - aby uniknąć minusowych etatów
            foreach (DataRow item in this.dsROBOsoby.ROBOsoby.Rows)
            {
                DSROBOsoby.ROBOsobyRow lpRow = (DSROBOsoby.ROBOsobyRow)item;
                if (this.cbCzyKorektaOChorobowe.Checked && lpRow.Etat < 0)
                {
                    lpRow.KorektaChor -= lpRow.Etat;
                    lpRow.Etat = 0;
                }
                else if (!this.cbCzyKorektaOChorobowe.Checked && lpRow.Etat < Math.Abs(lpRow.KorektaChor))
                    lpRow.KorektaChor = -lpRow.Etat;
                // wynikowej wartości dni pracy wynikającej z absencji nie uwzględniam w dataSecie - przekazuję tylko na wydruk
                if (lpRow.DniPracy > lpRow.DniNomin)
                {
                    lpRow.DniPracy = lpRow.DniNomin;
                }
            }
        }

        /// <summary>
        /// Counts distinct record numbers across the result rows, since one person may have several
        /// rows under different nodes or keys.
        /// </summary>
        private int DajLiczbeOsobROBa()
        {
            Dictionary<int, string> lista
                = new Dictionary<int, string>();

            foreach (DataRow rowDataRow in this.dsROBOsoby.ROBOsoby.Rows)
            {
                int nr_os = ((DSROBOsoby.ROBOsobyRow)rowDataRow).NrEwid;

                if (!lista.ContainsKey(nr_os))
                    lista.Add(nr_os, nr_os.ToString());
            }
            return lista.Count;
        }
        /// <summary>
        /// Runs the form validation first, builds the result rows, then asks for a target file;
        /// cancelling the dialog returns with the rows already rebuilt.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            if (!InfraFormExtender.Validate(this))
                return;

            DSXSOUserMod.XSOUserRow xsoRow = (DSXSOUserMod.XSOUserRow)(this.bdsXSOUser.Current as DataRowView).Row; // aktualna struktura org.
            DSWarunkiWydrukuListyPlac.XSOModelRow xsoModelSegmentyRow = (DSWarunkiWydrukuListyPlac.XSOModelRow)(this.bdsSegmenty.Current as DataRowView).Row; // aktualny segment

            this.UtworzROBa();

            // Suggested name is "KPSTI_" plus unpadded month and year, e.g. month 3 gives
            // "KPSTI_3-" followed by the year and ".xls".
            string defaultExcelFilename = "KPSTI_" + miesiacNaliczeniaMiesieczne.ToString() + "-" + rokNaliczeniaMiesieczne.ToString() + ".xls";
            dlgPlikWynikowyExcel.FileName = defaultExcelFilename;
            // prezentowanie właściwego okna dialogowego
            if (dlgPlikWynikowyExcel.ShowDialog(this) == DialogResult.Cancel)
                return;

            DanePrezentacji dane = DajDanePrezentacji();
            Prezentacja.PrezentacjaExcel exp = new Prezentacja.PrezentacjaExcel(dane, dlgPlikWynikowyExcel.FileName);

            int rokNaliczenia;
            int miesiacNaliczenia;
            CntrlKPStatystyki.DajRokMiesiacNaliczenia(this.lpNaliczeniaMiesieczne, out rokNaliczenia, out miesiacNaliczenia);
            dane.RokNaliczenia = rokNaliczenia;
            dane.MiesiacNaliczenia = miesiacNaliczenia;

            Dictionary<string, string> listaParam = new Dictionary<string, string>();
            listaParam.Add("Stan na:", this.txtDzienMiesiac.Text);
            listaParam.Add("Status zatrudnionych:", this.cmdStatusZatrudnionych.Text);
            listaParam.Add("Jednostka sumowania:", this.cmbJednostkaSumowania.Text);
            listaParam.Add("Model struktury:", xsoRow.NzDefSO);
            listaParam.Add("Opcje dodatkowe:", "Podział do segmentu: " + xsoModelSegmentyRow.ExprOpisSegmentu);
            if (this.cbCzyDniRobocze.Checked)
                listaParam.Add("", "Wyliczać etat w proporcji dni roboczych");
            if (this.cbCzyKorektaOChorobowe.Checked)
                listaParam.Add(listaParam.ContainsKey("") ? " " : "", "Korygować etat o abs. chor. ZUS (1/30 za dzień)");
            // The wait window is closed on both the success and the failure path before any
            // message box is shown.
            SplashDialog obj = new SplashDialog("Eskport danych", "Proszę czekać - eksport danych w toku...");
            obj.Show();
            try
            {
                this.cntrl.PokazStatystykiMiesieczneImienne(this.lpNaliczeniaMiesieczne, this.rokNaliczeniaMiesieczne, this.miesiacNaliczeniaMiesieczne, listaParam, this.dsROBOsoby, dlgPlikWynikowyExcel.FileName, this.cbCzyDniRobocze.Checked);
                obj.Close();
                if (MessageBox.Show(this,
                                    "Statyski pomyślnie zapisane w pliku: " + dlgPlikWynikowyExcel.FileName + Environment.NewLine + "Otworzyć plik statystyk?",
                                    "Esport danych - Excel",
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Asterisk,
                                    MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                {
                    try
                    {
                        try
                        {
                            // Opens the saved file with the program the system associates with its
                            // extension; a failure is reported but does not undo the export.
                            System.Diagnostics.Process.Start(dlgPlikWynikowyExcel.FileName);
                        }
                        catch (Exception ex)
                        {
                            OknaDialogowe.ErrorSzablon("Nie można uruchomić aplikacji Excel aby wyświetlić statystki. Upewnij się że aplikacja jest zainstalowana, oraz że plik statystyk nie został już otwarty.", "Błąd", ex);
                        }
                    }
                    catch (Exception ex)
                    {
                        OknaDialogowe.ErrorSzablon("Nie można uruchomić aplikacji Excel aby wyświetlić statystki. Upewnij się że aplikacja jest zainstalowana, oraz że plik statystyk nie został już otwarty.", "Błąd", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                obj.Close();
                OknaDialogowe.ErrorSzablon("Wystąplił błąd podczas eksportu danych do pliku Excel'a. Upewnij się że plik wynikowy nie został otwarty oraz że posiadasz uprawnienia zapisu dla pliku wynikowego.", "Błąd eksportu", this, ex);
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container and, through it, the binding sources, report objects and
        /// extender registered with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and data bindings: the segment combo reads bdsSegmenty over
        /// dsWarunki.XSOModel, the model combo reads bdsXSOUser, and rptDetale reads dsROBOsoby. It
        /// also sorts bdsROBOsoby by node, address, name and record number, which sets the printed
        /// order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            C1.Win.C1List.Style style1 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWarunkiPrezentacjiImienne));
            C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbNumerSegmentu = new System.Windows.Forms.ComboBox();
            this.bdsSegmenty = new System.Windows.Forms.BindingSource(this.components);
            this.dsWarunki = new Infra.KP.ListaPlac.Wydruki.DSWarunkiWydrukuListyPlac();
            this.cbCzyKorektaOChorobowe = new System.Windows.Forms.CheckBox();
            this.cbCzyDniRobocze = new System.Windows.Forms.CheckBox();
            this.cmbModelStrukturyOrg = new Infra.Formy.InfraC1Combo();
            this.bdsXSOUser = new System.Windows.Forms.BindingSource(this.components);
            this.dsXSOUserMod = new Infra.GarmeTor.DSXSOUserMod();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbJednostkaSumowania = new Infra.Formy.InfraCombo();
            this.bdsJednostkaSumowania = new System.Windows.Forms.BindingSource(this.components);
            this.dsKluczWartoscJednostkaSumowania = new Infra.KP.Statystyki.DataSety.DSKluczWartosc();
            this.cmdStatusZatrudnionych = new Infra.Formy.InfraCombo();
            this.bdsStatusZatrudnionych = new System.Windows.Forms.BindingSource(this.components);
            this.dSKluczWartoscStatusZatrudn = new Infra.KP.Statystyki.DataSety.DSKluczWartosc();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDzienMiesiac = new System.Windows.Forms.TextBox();
            this.lblStanNaDzienMiesiac = new System.Windows.Forms.Label();
            this.ifeExtend = new Infra.Formy.InfraFormExtender(this.components);
            this.btnExcel = new System.Windows.Forms.Button();
            this.btnWydruk = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.dsROBOsoby = new Infra.KP.Statystyki.DataSety.DSROBOsoby();
            this.bdsROBOsoby = new System.Windows.Forms.BindingSource(this.components);
            this.rptNaglowek = new C1.Win.C1Report.C1Report();
            this.rptDetale = new C1.Win.C1Report.C1Report();
            this.rptTabelaNazwy = new C1.Win.C1Report.C1Report();
            this.rptTabelaNumery = new C1.Win.C1Report.C1Report();
            this.dlgPlikWynikowyExcel = new System.Windows.Forms.SaveFileDialog();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSegmenty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWarunki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbModelStrukturyOrg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXSOUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsXSOUserMod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsJednostkaSumowania)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsKluczWartoscJednostkaSumowania)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsStatusZatrudnionych)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSKluczWartoscStatusZatrudn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsROBOsoby)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsROBOsoby)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptNaglowek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptDetale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNazwy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNumery)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbNumerSegmentu);
            this.groupBox1.Controls.Add(this.cbCzyKorektaOChorobowe);
            this.groupBox1.Controls.Add(this.cbCzyDniRobocze);
            this.groupBox1.Controls.Add(this.cmbModelStrukturyOrg);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cmbJednostkaSumowania);
            this.groupBox1.Controls.Add(this.cmdStatusZatrudnionych);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(18, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(511, 185);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Parametry prezentacji";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 159);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(191, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Wyszczególnij podział do segmentu nr:";
            // 
            // cmbNumerSegmentu
            // 
            this.cmbNumerSegmentu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbNumerSegmentu.DataSource = this.bdsSegmenty;
            this.cmbNumerSegmentu.DisplayMember = "ExprOpisSegmentu";
            this.cmbNumerSegmentu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNumerSegmentu.FormattingEnabled = true;
            this.cmbNumerSegmentu.Location = new System.Drawing.Point(213, 156);
            this.cmbNumerSegmentu.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.cmbNumerSegmentu.Name = "cmbNumerSegmentu";
            this.cmbNumerSegmentu.Size = new System.Drawing.Size(281, 21);
            this.cmbNumerSegmentu.TabIndex = 14;
            this.cmbNumerSegmentu.ValueMember = "NrSegm";
            // 
            // bdsSegmenty
            // 
            this.bdsSegmenty.DataMember = "XSOModel";
            this.bdsSegmenty.DataSource = this.dsWarunki;
            // 
            // dsWarunki
            // 
            this.dsWarunki.DataSetName = "DSWarunkiWydrukuListyPlac";
            this.dsWarunki.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cbCzyKorektaOChorobowe
            // 
            this.cbCzyKorektaOChorobowe.AutoSize = true;
            this.cbCzyKorektaOChorobowe.Location = new System.Drawing.Point(213, 131);
            this.cbCzyKorektaOChorobowe.Name = "cbCzyKorektaOChorobowe";
            this.cbCzyKorektaOChorobowe.Size = new System.Drawing.Size(281, 17);
            this.cbCzyKorektaOChorobowe.TabIndex = 7;
            this.cbCzyKorektaOChorobowe.Text = "Korygować etat o absencje chor. ZUS (1/30 za dzień)";
            this.cbCzyKorektaOChorobowe.UseVisualStyleBackColor = true;
            // 
            // cbCzyDniRobocze
            // 
            this.cbCzyDniRobocze.AutoSize = true;
            this.cbCzyDniRobocze.Location = new System.Drawing.Point(213, 107);
            this.cbCzyDniRobocze.Name = "cbCzyDniRobocze";
            this.cbCzyDniRobocze.Size = new System.Drawing.Size(213, 17);
            this.cbCzyDniRobocze.TabIndex = 6;
            this.cbCzyDniRobocze.Text = "Wyliczać etat w proporcji dni roboczych";
            this.cbCzyDniRobocze.UseVisualStyleBackColor = true;
            // 
            // cmbModelStrukturyOrg
            // 
            this.cmbModelStrukturyOrg._NazwaPola = "Model struktury org.";
            this.cmbModelStrukturyOrg._PierwszaWartosc = -1;
            this.cmbModelStrukturyOrg._Wymagane = false;
            this.cmbModelStrukturyOrg.AddItemSeparator = ';';
            this.cmbModelStrukturyOrg.BtnSzukajVisible = true;
            this.cmbModelStrukturyOrg.Caption = "";
            this.cmbModelStrukturyOrg.CaptionHeight = 17;
            this.cmbModelStrukturyOrg.CaptionStyle = style1;
            this.cmbModelStrukturyOrg.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbModelStrukturyOrg.ColumnCaptionHeight = 17;
            this.cmbModelStrukturyOrg.ColumnFooterHeight = 17;
            this.cmbModelStrukturyOrg.ColumnWidth = 100;
            this.cmbModelStrukturyOrg.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cmbModelStrukturyOrg.ContentHeight = 15;
            this.cmbModelStrukturyOrg.DataSource = this.bdsXSOUser;
            this.cmbModelStrukturyOrg.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cmbModelStrukturyOrg.DisplayMember = "NzDefSO";
            this.cmbModelStrukturyOrg.DropDownWidth = 400;
            this.cmbModelStrukturyOrg.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cmbModelStrukturyOrg.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmbModelStrukturyOrg.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbModelStrukturyOrg.EditorHeight = 15;
            this.cmbModelStrukturyOrg.EvenRowStyle = style2;
            this.cmbModelStrukturyOrg.ExtendRightColumn = true;
            this.cmbModelStrukturyOrg.FooterStyle = style3;
            this.cmbModelStrukturyOrg.HeadingStyle = style4;
            this.cmbModelStrukturyOrg.HighLightRowStyle = style5;
            this.cmbModelStrukturyOrg.Images.Add(((System.Drawing.Image)(resources.GetObject("cmbModelStrukturyOrg.Images"))));
            this.cmbModelStrukturyOrg.ItemHeight = 15;
            this.cmbModelStrukturyOrg.KolumnaOpisu = null;
            this.cmbModelStrukturyOrg.KontrolkaOpisu = null;
            this.cmbModelStrukturyOrg.LimitToList = true;
            this.cmbModelStrukturyOrg.Location = new System.Drawing.Point(214, 79);
            this.cmbModelStrukturyOrg.MatchEntryTimeout = ((long)(2000));
            this.cmbModelStrukturyOrg.MaxDropDownItems = ((short)(5));
            this.cmbModelStrukturyOrg.MaxLength = 32767;
            this.cmbModelStrukturyOrg.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cmbModelStrukturyOrg.Name = "cmbModelStrukturyOrg";
            this.cmbModelStrukturyOrg.NullText = null;
            this.cmbModelStrukturyOrg.OddRowStyle = style6;
            this.cmbModelStrukturyOrg.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbModelStrukturyOrg.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbModelStrukturyOrg.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cmbModelStrukturyOrg.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cmbModelStrukturyOrg.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cmbModelStrukturyOrg.SelectedStyle = style7;
            this.cmbModelStrukturyOrg.Size = new System.Drawing.Size(280, 21);
            this.cmbModelStrukturyOrg.Style = style8;
            this.cmbModelStrukturyOrg.TabIndex = 5;
            this.cmbModelStrukturyOrg.ValueMember = "NrDef";
            this.cmbModelStrukturyOrg.BtnSzukajClick += new System.EventHandler(this.cmbModelStrukturyOrg_BtnSzukajClick);
            this.cmbModelStrukturyOrg.TextChanged += new System.EventHandler(this.cmbModelStrukturyOrg_TextChanged);
            this.cmbModelStrukturyOrg.PropBag = resources.GetString("cmbModelStrukturyOrg.PropBag");
            // 
            // bdsXSOUser
            // 
            this.bdsXSOUser.DataMember = "XSOUser";
            this.bdsXSOUser.DataSource = this.dsXSOUserMod;
            // 
            // dsXSOUserMod
            // 
            this.dsXSOUserMod.DataSetName = "DSXSOUserMod";
            this.dsXSOUserMod.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 82);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Model struktury org:";
            // 
            // cmbJednostkaSumowania
            // 
            this.cmbJednostkaSumowania._NazwaPola = "";
            this.cmbJednostkaSumowania._PierwszaWartosc = -1;
            this.cmbJednostkaSumowania._Wymagane = true;
            this.cmbJednostkaSumowania.DataSource = this.bdsJednostkaSumowania;
            this.cmbJednostkaSumowania.DisplayMember = "Klucz";
            this.cmbJednostkaSumowania.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJednostkaSumowania.FormattingEnabled = true;
            this.cmbJednostkaSumowania.Location = new System.Drawing.Point(213, 52);
            this.cmbJednostkaSumowania.Name = "cmbJednostkaSumowania";
            this.cmbJednostkaSumowania.NullText = null;
            this.cmbJednostkaSumowania.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbJednostkaSumowania.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbJednostkaSumowania.Size = new System.Drawing.Size(281, 21);
            this.cmbJednostkaSumowania.TabIndex = 3;
            this.cmbJednostkaSumowania.ValueMember = "Wartosc";
            // 
            // bdsJednostkaSumowania
            // 
            this.bdsJednostkaSumowania.DataMember = "KluczWartosc";
            this.bdsJednostkaSumowania.DataSource = this.dsKluczWartoscJednostkaSumowania;
            // 
            // dsKluczWartoscJednostkaSumowania
            // 
            this.dsKluczWartoscJednostkaSumowania.DataSetName = "DSKluczWartosc";
            this.dsKluczWartoscJednostkaSumowania.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cmdStatusZatrudnionych
            // 
            this.cmdStatusZatrudnionych._NazwaPola = "";
            this.cmdStatusZatrudnionych._PierwszaWartosc = -1;
            this.cmdStatusZatrudnionych._Wymagane = true;
            this.cmdStatusZatrudnionych.DataSource = this.bdsStatusZatrudnionych;
            this.cmdStatusZatrudnionych.DisplayMember = "Klucz";
            this.cmdStatusZatrudnionych.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmdStatusZatrudnionych.FormattingEnabled = true;
            this.cmdStatusZatrudnionych.Location = new System.Drawing.Point(214, 20);
            this.cmdStatusZatrudnionych.Name = "cmdStatusZatrudnionych";
            this.cmdStatusZatrudnionych.NullText = null;
            this.cmdStatusZatrudnionych.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmdStatusZatrudnionych.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdStatusZatrudnionych.Size = new System.Drawing.Size(280, 21);
            this.cmdStatusZatrudnionych.TabIndex = 1;
            this.cmdStatusZatrudnionych.ValueMember = "Wartosc";
            // 
            // bdsStatusZatrudnionych
            // 
            this.bdsStatusZatrudnionych.DataMember = "KluczWartosc";
            this.bdsStatusZatrudnionych.DataSource = this.dSKluczWartoscStatusZatrudn;
            // 
            // dSKluczWartoscStatusZatrudn
            // 
            this.dSKluczWartoscStatusZatrudn.DataSetName = "DSKluczWartosc";
            this.dSKluczWartoscStatusZatrudn.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Jednostka sumowania:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Status zatrudnionych:";
            // 
            // txtDzienMiesiac
            // 
            this.txtDzienMiesiac.Location = new System.Drawing.Point(221, 12);
            this.txtDzienMiesiac.Name = "txtDzienMiesiac";
            this.txtDzienMiesiac.ReadOnly = true;
            this.txtDzienMiesiac.Size = new System.Drawing.Size(308, 20);
            this.txtDzienMiesiac.TabIndex = 4;
            this.txtDzienMiesiac.TabStop = false;
            // 
            // lblStanNaDzienMiesiac
            // 
            this.lblStanNaDzienMiesiac.AutoSize = true;
            this.lblStanNaDzienMiesiac.Location = new System.Drawing.Point(15, 15);
            this.lblStanNaDzienMiesiac.Name = "lblStanNaDzienMiesiac";
            this.lblStanNaDzienMiesiac.Size = new System.Drawing.Size(130, 13);
            this.lblStanNaDzienMiesiac.TabIndex = 3;
            this.lblStanNaDzienMiesiac.Text = "Mies/rok sprawozdawczy:";
            // 
            // ifeExtend
            // 
            this.ifeExtend.Location = new System.Drawing.Point(12, 249);
            this.ifeExtend.Name = "ifeExtend";
            this.ifeExtend.Size = new System.Drawing.Size(446, 16);
            this.ifeExtend.SupressKeyEvents = false;
            this.ifeExtend.TabIndex = 8;
            this.ifeExtend.TabStop = false;
            // 
            // btnExcel
            // 
            this.btnExcel.Image = global::Infra.KP.Properties.Resources.excel;
            this.btnExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExcel.Location = new System.Drawing.Point(324, 242);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(99, 23);
            this.btnExcel.TabIndex = 10;
            this.btnExcel.Text = "&Excel";
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // btnWydruk
            // 
            this.btnWydruk.Image = global::Infra.KP.Properties.Resources.Drukowanie;
            this.btnWydruk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnWydruk.Location = new System.Drawing.Point(219, 242);
            this.btnWydruk.Name = "btnWydruk";
            this.btnWydruk.Size = new System.Drawing.Size(99, 23);
            this.btnWydruk.TabIndex = 9;
            this.btnWydruk.Text = "&Wydruk";
            this.btnWydruk.UseVisualStyleBackColor = true;
            this.btnWydruk.Click += new System.EventHandler(this.btnWydruk_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(429, 242);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(99, 23);
            this.btnAnuluj.TabIndex = 11;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // dsROBOsoby
            // 
            this.dsROBOsoby.DataSetName = "DSROBOsoby";
            this.dsROBOsoby.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bdsROBOsoby
            // 
            this.bdsROBOsoby.DataMember = "ROBOsoby";
            this.bdsROBOsoby.DataSource = this.dsROBOsoby;
            // 
            // rptNaglowek
            // 
            this.rptNaglowek.ReportDefinition = resources.GetString("rptNaglowek.ReportDefinition");
            this.rptNaglowek.ReportName = "New Report";
            // 
            // rptDetale
            // 
            this.rptDetale.DataSource.DataObject = this.dsROBOsoby;
            this.rptDetale.ReportDefinition = resources.GetString("rptDetale.ReportDefinition");
            this.rptDetale.ReportName = "ROBOsoby Report";
            // 
            // rptTabelaNazwy
            // 
            this.rptTabelaNazwy.ReportDefinition = resources.GetString("rptTabelaNazwy.ReportDefinition");
            this.rptTabelaNazwy.ReportName = "New Report";
            // 
            // rptTabelaNumery
            // 
            this.rptTabelaNumery.ReportDefinition = resources.GetString("rptTabelaNumery.ReportDefinition");
            this.rptTabelaNumery.ReportName = "New Report";
            // 
            // dlgPlikWynikowyExcel
            // 
            this.dlgPlikWynikowyExcel.DefaultExt = "xls";
            this.dlgPlikWynikowyExcel.FileName = "Statystyki.xls";
            this.dlgPlikWynikowyExcel.Filter = "Pliki Excel'a 97-2003 (*.xls)|*.xls|Wszystkie pliki|*.*";
            this.dlgPlikWynikowyExcel.Title = "Zapisywanie statystyk - Excel";
            // 
            // FrmWarunkiPrezentacjiImienne
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(552, 282);
            this.Controls.Add(this.btnAnuluj);
            this.Controls.Add(this.btnExcel);
            this.Controls.Add(this.btnWydruk);
            this.Controls.Add(this.ifeExtend);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtDzienMiesiac);
            this.Controls.Add(this.lblStanNaDzienMiesiac);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmWarunkiPrezentacjiImienne";
            this.Text = "Statystyka miesięczna - imienna";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSegmenty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWarunki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbModelStrukturyOrg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXSOUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsXSOUserMod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsJednostkaSumowania)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsKluczWartoscJednostkaSumowania)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsStatusZatrudnionych)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSKluczWartoscStatusZatrudn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsROBOsoby)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsROBOsoby)).EndInit();
            this.bdsROBOsoby.Sort = "Kod,AdresPoprzednika,Nazwisko,NrEwid";
            ((System.ComponentModel.ISupportInitialize)(this.rptNaglowek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptDetale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNazwy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNumery)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private Infra.Formy.InfraCombo cmbJednostkaSumowania;
        private Infra.Formy.InfraCombo cmdStatusZatrudnionych;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDzienMiesiac;
        private System.Windows.Forms.Label lblStanNaDzienMiesiac;
        private Infra.KP.Statystyki.DataSety.DSKluczWartosc dsKluczWartoscJednostkaSumowania;
        private Infra.KP.Statystyki.DataSety.DSKluczWartosc dSKluczWartoscStatusZatrudn;
        private System.Windows.Forms.BindingSource bdsStatusZatrudnionych;
        private Infra.Formy.InfraFormExtender ifeExtend;
        private System.Windows.Forms.BindingSource bdsJednostkaSumowania;
        /// <summary>
        /// Model combo; its TextChanged and search-button events drive the segment reload and the
        /// search window.
        /// </summary>
        private Infra.Formy.InfraC1Combo cmbModelStrukturyOrg;
        private System.Windows.Forms.Label label4;
        private Infra.GarmeTor.DSXSOUserMod dsXSOUserMod;
        private System.Windows.Forms.BindingSource bdsXSOUser;
        private System.Windows.Forms.CheckBox cbCzyKorektaOChorobowe;
        private System.Windows.Forms.CheckBox cbCzyDniRobocze;
        private Infra.KP.ListaPlac.Wydruki.DSWarunkiWydrukuListyPlac dsWarunki;
        private System.Windows.Forms.BindingSource bdsSegmenty;
        /// <summary>
        /// Segment combo whose current row, via bdsSegmenty, supplies the segment read by
        /// btnWydruk, btnExcel and UtworzROBa.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbNumerSegmentu;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.Button btnWydruk;
        private System.Windows.Forms.Button btnAnuluj;
        /// <summary>
        /// Holds the per-person result rows that UtworzROBa rebuilds on every print or export.
        /// </summary>
        private Infra.KP.Statystyki.DataSety.DSROBOsoby dsROBOsoby;
        /// <summary>
        /// Sorted view of the result rows that is handed to the detail report and the preview
        /// window.
        /// </summary>
        private System.Windows.Forms.BindingSource bdsROBOsoby;
        private C1.Win.C1Report.C1Report rptNaglowek;
        private C1.Win.C1Report.C1Report rptDetale;
        private C1.Win.C1Report.C1Report rptTabelaNazwy;
        private C1.Win.C1Report.C1Report rptTabelaNumery;
        private System.Windows.Forms.SaveFileDialog dlgPlikWynikowyExcel;
    }
}
