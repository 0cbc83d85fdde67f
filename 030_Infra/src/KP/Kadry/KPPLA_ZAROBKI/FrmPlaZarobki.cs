/*
 * Shows a payroll earnings record for the person chosen in a shared context. The rows come from a
 * payroll report definition and a set of print conditions. The constructor fills the choice lists
 * and seeds one WarunkiWydruku object, which the grid also holds. Each selection handler copies
 * its value into that object and calls OdswiezDane. OdswiezDane checks the operator's
 * salary-system rights for the person's contracts in the period, then loads rows through
 * CntrlRaportyPlacowe inside a cancellable progress dialog and shows them in ucSiatka. Handlers
 * act only while formaZaladowana is true, which Load sets before the first ZmianaOsoby. Two flags
 * hold off reloads while dependent lists are being changed.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPPLA_WYPLATY_DOK;
using Infra.KP.Kadry.KPZATR.Logika;
using Infra.KP.Properties;
using Infra.KP.RaportyOZatrudnionych;
using Infra.KP.RaportyPlacowe;
using WarunkiWydruku = Infra.KP.RaportyPlacowe.WarunkiWydruku;
using Infra.KP.Wspolne.Model;
using Infra.Standardy;
using Infra.Testy;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Kadry.KPPLA_ZAROBKI
{
    // <inherits cref="Infra.KP.Wspolne.Widok.FrmDaneWKontekscie" />
    ///<summary>
    /// Kartoteka zarobkowa
    ///</summary>
    public partial class FrmPlaZarobki : Wspolne.Widok.FrmDaneWKontekscie
    {
        /// <summary>
        /// The single conditions object for the whole form. It is handed to ucSiatka by reference,
        /// and handlers change it in place before each reload or print.
        /// </summary>
        private WarunkiWydruku warunki;
        private CntrlRaportyPlacowe cntrlRaporty;
        /// <summary>
        /// CzyOkresRok compares SelectedItem, typed as object, against these fields with ==, which
        /// is a reference comparison. So these exact instances must be the ones placed in
        /// bdsOkresRodzaj.
        /// </summary>
        private readonly KodOpis OkresRokObrach = new KodOpis("RokObrach", "Rok obrachunkowy");
        private readonly KodOpis OkresRokPodat = new KodOpis("RokPodatkowy", "Rok podatkowy");
        private readonly KodOpis OkresDowolnyObrach = new KodOpis("DowolnyObrach", "Dowolny okres obrachunkowy");
        private readonly KodOpis OkresDowolnyPodat = new KodOpis("DowolnyPodatkowy", "Dowolny okres podatkowy");

        /// <summary>
        /// Set while the report list is cleared, refilled or reselected, so the CurrentChanged
        /// events of bdsRaporty and bdsPoziomSumowaniaSkladniki do not start a data load halfway
        /// through.
        /// </summary>
        private bool blokadaZmianyRaportu;
        /// <summary>
        /// When true, OdswiezDane returns at once. It lets a handler change several dependent
        /// controls and then load the data a single time.
        /// </summary>
        private bool blokadaOdswiezeniaDanych;
        /// <summary>
        /// Used to suspend painting of panelFormularz while controls are shown or hidden, so the
        /// layout changes in one repaint.
        /// </summary>
        private RedrawManager redrawManager = new RedrawManager();

        /// <remarks/>
        protected FrmPlaZarobki()
        {
            // Builds only the designer controls. cntrlRaporty, warunki and the lists are set up
            // only by the context constructor.
            InitializeComponent();
        }

        /// <remarks/>
        protected FrmPlaZarobki(KontekstWybranychOsob kontekst)
            : base(kontekst)
        {
            InitializeComponent();
            // Must exist before OdswiezDostepneRaporty below, which reads the report list through
            // it.
            cntrlRaporty = new CntrlRaportyPlacowe(kontekst.Uprawnienia);

            // Defaults to the current year, capped at the year the company period ends. For
            // example, if that period ends two years back, that earlier year is shown. Value is
            // set before Maximum, and it never exceeds the new maximum, so lowering Maximum does
            // not clamp it again.
            numRok.Value = Math.Min(DateTime.Now.Year, CntrlXOkresy.okresFirmy.dataDo.Year);
            numRok.Maximum = CntrlXOkresy.okresFirmy.dataDo.Year;

            // The first character of each code becomes warunki.RejestrLp. Position 0 starts on
            // "W", all contracts.
            bdsRejestrLP.DataSource = new ObjectBindingList<KodOpis>(new[] {
                new KodOpis("W", "Wszystkie"),
                new KodOpis("P", "Umowy o pracę"),
                new KodOpis("C", "Umowy cywilnoprawne") });
            bdsRejestrLP.Position = 0;

            // The first character of each code becomes warunki.GrupaUmow.
            bdsGrupaUmow.DataSource = new ObjectBindingList<KodOpis>(new[] {
                new KodOpis("W", "Wszystkie"),
                new KodOpis("P", "Podstawowe"),
                new KodOpis("D", "Dodatkowe") });
            bdsGrupaUmow.Position = 0;

            // Runs before warunki exists. It only fills the report list and selects a row; the
            // report number is copied into warunki below.
            OdswiezDostepneRaporty();

            // Codes 'S' and 'K' become warunki.PoziomSumowaniaSkladniki.
            bdsPoziomSumowaniaSkladniki.DataSource = new ObjectBindingList<KodOpis>(new[] {
                new KodOpis("S", "Sumy dla składników"),
                new KodOpis("K", "Sumy wg definicji raportu") });
            bdsPoziomSumowaniaSkladniki.Position = 0;

            // Fixed defaults. SumowanieWg is overwritten in OdswiezDane from the period kind, and
            // GrupaUmow is overwritten just below from the combo. NrEwid is left for ZmianaOsoby.
            warunki = new WarunkiWydruku()
            {
                Wariant = 1,
                GrupaUmow = 'W',
                SumowanieWg = 'O',
                CzyWalutaBialansowa = true,
                RodzajStanowisk = 'W',
                RodzajEtatu = 'W',
                TerminUmowy = 'W',
                Niepelnosprawnosc = 'W',
                KryteriumUporzadkowaniaOsob = '1',
                PoziomSumowaniaOsoby = 'Z',
                PoziomSumowaniaOkres = 'M',
                UkladWydruku = 'A'
            };

            // Copies the initial selections into warunki. UstawRokWWarunkach also fills the two
            // date fields, so a switch to a custom period starts from the full selected year.
            UstawRaportWWarunkach();
            UstawRokWWarunkach();
            UstawRejestLpWWarunkach();
            UstawGrupeUmowWarunkach();
            UstawPoziomSumowaniaSkladnikiWWarunkach();

            ucSiatka.Uprawnienia = kontekst.Uprawnienia;
            ucSiatka.WarunkiWydruku = warunki;

            // The list is bound only after warunki exists. Setting SelectedIndex raises the change
            // handler, which does nothing until the form has loaded.
            bdsOkresRodzaj.DataSource = new ObjectBindingList<KodOpis>(new[] { OkresRokObrach, OkresRokPodat, OkresDowolnyObrach, OkresDowolnyPodat });
            cmbRodzajOkresu.SelectedIndex = 0;

            infraFormExtender.ExtendForm();
        }

        /// <remarks/>
        public static FrmPlaZarobki DajOknoWKontekscie(KontekstWybranychOsob kontekst)
        {
            // Returns the form the context already knows for this type, or builds a new one for
            // the context.
            FrmPlaZarobki forma = kontekst.DajForme<FrmPlaZarobki>();
            if (forma == null)
            {
                forma = new FrmPlaZarobki(kontekst);
            }

            return forma;
        }

        private DSRaportyWykaz.KPRaportyTytulyRow WybranyRaport
        {
            get
            {
                DSRaportyWykaz.KPRaportyTytulyRow result = null;
                // Null when the combo has no selection or the binding source has no current row.
                // UstawRaportWWarunkach then falls back to report 1.
                if (cmbNrRaportu.SelectedIndex >= 0 && bdsRaporty.Current != null)
                {
                    result = (DSRaportyWykaz.KPRaportyTytulyRow)((DataRowView)bdsRaporty.Current).Row;
                }

                return result;
            }
        }

        private bool CzyOkresRok
        {
            // Also false when nothing is selected, which makes the form treat the period as a
            // custom range.
            get { return cmbRodzajOkresu.SelectedItem == OkresRokObrach || cmbRodzajOkresu.SelectedItem == OkresRokPodat; }
        }

        private bool CzyRejestrLPCywilnoprawne
        {
            // Casts Current directly. This relies on the fixed three-item list set in the
            // constructor always having a current item.
            get { return ((KodOpis)bdsRejestrLP.Current).Kod == "C"; }
        }

        private KodOpis WybranyRodzajOkresu
        {
            get { return cmbRodzajOkresu.SelectedItem as KodOpis; }
        }

        private KodOpis WybranyPoziomSumowaniaSkladniki
        {
            get { return cmbPoziomSumowaniaSkladniki.SelectedItem as KodOpis; }
        }

        private void OdswiezDane()
        {
            if (blokadaOdswiezeniaDanych)
            {
                return;
            }

            // The rights check runs on every refresh, because it depends on the person, the
            // register and the period dates held in warunki.
            bool czyPokazac = CzyOperatorUprawnionyDoDanych();

            // The old rows are cleared first. If rights are missing, loading fails or the user
            // cancels, nothing from the previous person or period stays visible.
            ucSiatka.PokazDane(new WierszWydrukuDane[0]);
            ucSiatka.Visible = czyPokazac;
            lblBrakUprawnienDoUmowy.Visible = !czyPokazac;
            // A zero height on row 0 collapses the grid row, so the row holding the no-rights
            // label takes the space.
            tableLayoutPanel1.RowStyles[0].Height = czyPokazac ? 100 : 0;
            btnDrukuj.Visible = czyPokazac;
            UkryjPrzyciskiBezUprawnien();

            // Obrachunkowy kinds sum by 'O'. Both podatkowy kinds, and the case with no selection,
            // sum by 'D'.
            if (WybranyRodzajOkresu == OkresRokObrach || WybranyRodzajOkresu == OkresDowolnyObrach)
            {
                warunki.SumowanieWg = 'O';
            }
            else
            {
                warunki.SumowanieWg = 'D';
            }

            if (czyPokazac)
            {
                using (RaportPostepuDialog dialog = new RaportPostepuDialog())
                {
                    dialog.Text = "Pobieranie danych";
                    dialog.MoznaAnulowac = true;
                    // Runs inside the progress dialog. The three tables of ds are cleared before
                    // filling so rows from an earlier load do not mix in. The result stays null
                    // when the user cancels.
                    dialog.Logika = delegate (Infra.Standardy.IRaportPostepu reporter)
                    {
                        WierszWydrukuDane[] result = null;

                        ds.KPRaportyKolumny.Clear();
                        ds.KPWyplatySkladniki.Clear();
                        ds.Dane.Clear();

                        cntrlRaporty.DajDaneDoWydruku(warunki, ds, reporter, true);

                        if (!reporter.CzyAnulowano())
                        {
                            reporter.RaportWiadomosc("Przetwarzanie danych");
                            result = cntrlRaporty.DajDaneDoWydrukuJakoWiersze(warunki, ds);
                        }
                        else
                        {
                            // Tells the dialog the cancel request has been handled, so it can
                            // close with a cancel result.
                            reporter.AnulowaniePrzetworzone = true;
                        }

                        return result;
                    };

                    // Abort reports dialog.Blad and leaves the grid empty. OK shows the rows
                    // returned by the delegate. Cancel shows an empty grid.
                    DialogResult dialogResult = dialog.ShowDialog(this);

                    if (dialogResult == DialogResult.Abort)
                    {
                        OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas pobierania danych", "Błąd", dialog.Blad);
                        return;
                    }

                    if (dialogResult == DialogResult.OK)
                    {
                        WierszWydrukuDane[] dane = (WierszWydrukuDane[])dialog.Wynik;
                        ucSiatka.PokazDane(dane);
                        return;
                    }

                    if (dialogResult == DialogResult.Cancel)
                    {
                        ucSiatka.PokazDane(new WierszWydrukuDane[0]);
                    }
                }
            }
        }

        private void OdswiezDostepneRaporty()
        {
            // Clearing and refilling the table moves bdsRaporty and raises CurrentChanged. The
            // flag keeps that from reloading the data. The number is read before Clear, because
            // clearing removes the row it comes from.
            blokadaZmianyRaportu = true;

            short? poprzedniRaport = (short?)WybranyRaport?.NrRaportu;

            dsRaportyWykaz.Clear();
            cntrlRaporty.DajDaneWykaz(dsRaportyWykaz);

            if (poprzedniRaport.HasValue)
            {
                // The earlier report is kept when it is still in the refreshed list. WybierzRaport
                // falls back to the first row when it is not.
                WybierzRaport(poprzedniRaport.Value);
            }
            else
            {
                bdsRaporty.Position = 0;
            }

            cmbNrRaportu._ClearErrors();

            blokadaZmianyRaportu = false;
        }

        private void WybierzRaport(short nrRaportu)
        {
            // Find returns -1 when no row has this number, so the list falls back to the first
            // report.
            int index = bdsRaporty.Find(dsRaportyWykaz.KPRaportyTytuly.NrRaportuColumn.ColumnName, nrRaportu);

            if (index >= 0)
            {
                bdsRaporty.Position = index;
            }
            else
            {
                bdsRaporty.Position = 0;
            }
        }

        /// <summary>
        /// Returns true only if the operator holds both PlaceEdycja and UmowaEdycja rights in XSW
        /// for each salary system in force on the person's contracts during the period. With no
        /// contracts the loop does not run and the result is true.
        /// </summary>
        private bool CzyOperatorUprawnionyDoDanych()
        {
            CntrlXSlowOperator cntrlXSO = new CntrlXSlowOperator(yo.Uprawnienia);
            ICntrlZatrudnienie logikaZatrudnienie = IoC.DajObiekt<ICntrlZatrudnienie>();

            // Register 'P' limits the contract query to employment contracts and 'C' to civil-law
            // contracts. 'W' passes null, so all types are returned.
            TypUmowyEnum? typUmowy = null;
            if (warunki.RejestrLp == 'P')
            {
                typUmowy = TypUmowyEnum.UmowaOPrace;
            }
            else if (warunki.RejestrLp == 'C')
            {
                typUmowy = TypUmowyEnum.Cywiln;
            }

            KrotkieDaneUmowy[] krotkieDaneUmow = logikaZatrudnienie.DajWykazUmowKrotkieDane(warunki.NrEwid.Value, new PrzedzialCzasu(warunki.OkresZestawieniaOd, warunki.OkresZestawieniaDo), null, typUmowy);

            var dset = new DataSet();
            foreach (KrotkieDaneUmowy krotkieDaneUmowy in krotkieDaneUmow)
            {
                // One DataSet is reused. It is cleared before each contract's history is loaded,
                // so Tables[0] holds only that contract.
                dset.Clear();
                KPKHP.ZapisyHistoriaUmowyUAP(krotkieDaneUmowy.NrEwid, krotkieDaneUmowy.TypUmowy, krotkieDaneUmowy.NrUmowy, dset);
                var khpItem = (from DataRow khpRow in dset.Tables[0].Rows select KPKHP.DataRow2KPKHP(khpRow)).OrderBy(khpObiekt => khpObiekt.dataZmiany).ToArray();
                DateTime beginDate;
                // khpItem is sorted by change date, and its first row is read directly, so each
                // contract is expected to have at least one history row.
                if (khpItem[0].dataZmiany >= warunki.OkresZestawieniaOd)
                {
                    beginDate = warunki.OkresZestawieniaOd;
                }
                else
                {
                    // When the history starts before the period, checking starts from the last
                    // change before the period start, which is the record in force on the first
                    // day. For example, with changes at months 1, 5 and 9 and a period starting in
                    // month 6, the changes at months 5 and 9 are checked.
                    beginDate = khpItem.Where(khp => khp.dataZmiany < warunki.OkresZestawieniaOd).Select(khp => khp.dataZmiany).Max();
                }

                string sysWynagrTemp = null;
                string currentSysWynagr = null;
                foreach (KPKHP khp in khpItem)
                {
                    // A blank salary system keeps the last non-blank one, so the value carries
                    // forward through later history rows.
                    if (!string.IsNullOrWhiteSpace(khp.sysWynagr) && khp.sysWynagr != sysWynagrTemp)
                    {
                        sysWynagrTemp = khp.sysWynagr;
                    }

                    // Each distinct carried-forward system inside the window is checked once. For
                    // example, systems A, blank, B give checks for A and then B. currentSysWynagr
                    // is reset for each contract.
                    if (khp.dataZmiany >= beginDate && khp.dataZmiany <= warunki.OkresZestawieniaDo && sysWynagrTemp != null && currentSysWynagr != sysWynagrTemp)
                    {
                        currentSysWynagr = sysWynagrTemp;
                        if (!cntrlXSO.CzyUprawniony("XSW", yo.Uprawnienia.Login, "PlaceEdycja", sysWynagrTemp) || !cntrlXSO.CzyUprawniony("XSW", yo.Uprawnienia.Login, "UmowaEdycja", sysWynagrTemp))
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <remarks/>
        public override void ZmianaOsoby()
        {
            base.ZmianaOsoby();
            if (yo.WybranaOsoba != null)
            {
                // -1 stands for no selected person. It is set before the reload so warunki.NrEwid
                // always has a value.
                warunki.NrEwid = yo.WybranaOsoba.NrEwid;
            }
            else
            {
                warunki.NrEwid = -1;
            }

            OdswiezDane();
        }

        /// <remarks/>
        public override void ZmianaDanychOsoby()
        {
            base.ZmianaDanychOsoby();
            OdswiezDane();
        }

        private void UstawFormeRodzajOkresu()
        {
            redrawManager.SuspendDrawing(panelFormularz);
            try
            {
                numRok.Visible = CzyOkresRok;
                pnlOkresDowolny.Visible = !CzyOkresRok;
            }
            finally
            {
                redrawManager.ResumeDrawing(panelFormularz);
            }
        }

        private void UstawFormeRejestrLP()
        {
            redrawManager.SuspendDrawing(panelFormularz);

            try
            {
                // For civil-law contracts the group is forced to "W" and hidden. The combo's
                // change handler then updates warunki.GrupaUmow. When this runs from
                // bdsRejestrLP_CurrentChanged, its reload is held off by blokadaOdswiezeniaDanych.
                bool uproszczenieDlaCywilnoprawnych = CzyRejestrLPCywilnoprawne;
                if (uproszczenieDlaCywilnoprawnych)
                {
                    cmbGrupaUmow.SelectedValue = "W";
                }

                lblGrupaUmowOpis.Visible = !uproszczenieDlaCywilnoprawnych;
                cmbGrupaUmow.Visible = !uproszczenieDlaCywilnoprawnych;
            }
            finally
            {
                redrawManager.ResumeDrawing(panelFormularz);
            }
        }

        private void UstawRokWWarunkach()
        {
            // Covers the whole calendar year: 1 January of year Y up to 1 January of Y+1 minus one
            // day, which gives 31 December in both leap and common years.
            warunki.OkresZestawieniaOd = new DateTime((int)numRok.Value, 1, 1);
            warunki.OkresZestawieniaDo = new DateTime((int)numRok.Value, 1, 1).AddYears(1).AddDays(-1);
            // The date fields mirror the year, so a later switch to a custom period starts from
            // these dates.
            ideOkresOd.Value = warunki.OkresZestawieniaOd;
            ideOkresDo.Value = warunki.OkresZestawieniaDo;
        }

        private void UstawOkresWWarunkach()
        {
            warunki.OkresZestawieniaOd = ideOkresOd.Value;
            warunki.OkresZestawieniaDo = ideOkresDo.Value;
            // Clamped to the spinner's range so the Value setter cannot throw. The change event
            // this raises is ignored, because numRok_ValueChanged acts only in year mode and this
            // method is called from Pokaż.
            numRok.Value = Math.Max(numRok.Minimum, Math.Min(numRok.Maximum, ideOkresOd.Value.Year));
        }

        private void UstawRejestLpWWarunkach()
        {
            // Only the first character of the code is stored. The codes are single letters.
            warunki.RejestrLp = ((KodOpis)bdsRejestrLP.Current).Kod[0];
        }

        private void UstawGrupeUmowWarunkach()
        {
            warunki.GrupaUmow = ((KodOpis)bdsGrupaUmow.Current).Kod[0];
        }

        private void UstawRaportWWarunkach()
        {
            DSRaportyWykaz.KPRaportyTytulyRow raport = WybranyRaport;
            if (raport == null)
            {
                // With no selectable report, report number 1 is used.
                warunki.NrRaportu = 1;
                return;
            }

            warunki.NrRaportu = raport.NrRaportu;
        }

        private void UstawPoziomSumowaniaSkladnikiWWarunkach()
        {
            KodOpis poziomSumowaniaSkadniki = WybranyPoziomSumowaniaSkladniki;
            if (poziomSumowaniaSkadniki == null)
            {
                warunki.PoziomSumowaniaSkladniki = 'S';
                return;
            }

            warunki.PoziomSumowaniaSkladniki = poziomSumowaniaSkadniki.Kod[0];
        }

        private void UkryjPrzyciskiBezUprawnien()
        {
            // Printing also needs the DRUK right; OdswiezDane calls this after setting the button
            // from the data rights.
            if (!yo.Uprawnienia.CzyUprawniony("KP", "PLA", "ZAROBKI", "DRUK"))
            {
                btnDrukuj.Visible = false;
            }
        }

        #region Obsługa zdarzeń

        private void FrmPlaZarobki_Load(object sender, EventArgs e)
        {
            // Kept false while the form is built, so events raised by the setup below do not start
            // data loads.
            formaZaladowana = false;

            UstawFormeRodzajOkresu();
            UstawFormeRejestrLP();

            ToolStripMenuItem mnuZaswiadczenia = new ToolStripMenuItem("Zaświadczenia");
            ToolStripMenuItem mnuZaswiadczeniaOZarobkach = new ToolStripMenuItem("Zaświadczenia o zarobkach");
            mnuZaswiadczeniaOZarobkach.Click += mnuZaswiadczeniaOZarobkach_Click;
            mnuZaswiadczenia.DropDownItems.Add(mnuZaswiadczeniaOZarobkach);
            mnuMenu.Items.Add(mnuZaswiadczenia);

            // The year spinner cannot go below the earliest payroll year. With no payroll data the
            // current value becomes the minimum.
            int? minRokObrach = KPWyplatyRejestr.DajMinimalnyRokObrach();
            if (minRokObrach.HasValue)
            {
                numRok.Minimum = minRokObrach.Value;
            }
            else
            {
                numRok.Minimum = numRok.Value;
            }

            formaZaladowana = true;

            // Sets NrEwid and performs the first data load, now that the handlers are active.
            ZmianaOsoby();
        }

        private void FrmPlaZarobki_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops selection events raised while the form closes from starting data loads.
            formaZaladowana = false;
        }

        /// <summary>
        /// Zdarzenie po wyborze innego rodzaju okresu.
        /// </summary>
        private void cmbRodzajOkresu_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (formaZaladowana)
            {
                UstawFormeRodzajOkresu();
                // Only year kinds reset the dates from the spinner. A switch to a custom kind
                // keeps the dates already in warunki, which the date fields also show, until Pokaż
                // copies new ones.
                if (CzyOkresRok)
                {
                    UstawRokWWarunkach();
                }

                OdswiezDane();
            }
        }

        private void numRok_ValueChanged(object sender, EventArgs e)
        {
            // In custom mode the spinner is hidden and is also moved by UstawOkresWWarunkach, so
            // its changes must not overwrite the custom range.
            if (formaZaladowana && CzyOkresRok)
            {
                UstawRokWWarunkach();
                OdswiezDane();
            }
        }

        private void bdsRejestrLP_CurrentChanged(object sender, EventArgs e)
        {
            if (formaZaladowana)
            {
                // UstawFormeRejestrLP may change the contract group, whose handler would load
                // data. The flag lets this handler load only once, after both values are set.
                blokadaOdswiezeniaDanych = true;
                try
                {
                    UstawRejestLpWWarunkach();
                    UstawFormeRejestrLP();
                }
                finally
                {
                    blokadaOdswiezeniaDanych = false;
                }

                OdswiezDane();
            }
        }

        private void bdsGrupaUmow_CurrentChanged(object sender, EventArgs e)
        {
            if (formaZaladowana)
            {
                UstawGrupeUmowWarunkach();
                OdswiezDane();
            }
        }

        private void bdsRaporty_CurrentChanged(object sender, EventArgs e)
        {
            if (formaZaladowana && !blokadaZmianyRaportu)
            {
                UstawRaportWWarunkach();
                OdswiezDane();
            }
        }

        private void bdsPoziomSumowaniaSkladniki_CurrentChanged(object sender, EventArgs e)
        {
            // Also checks blokadaZmianyRaportu, so this handler does not load data while the
            // report list is being refreshed.
            if (formaZaladowana && !blokadaZmianyRaportu)
            {
                UstawPoziomSumowaniaSkladnikiWWarunkach();
                OdswiezDane();
            }
        }

        private void ideOkresDo__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // Only runs when both dates are set; an empty field is left to the required-field
            // check. A range of up to 366 days passes, so a full leap year passes, and 367 days
            // fails.
            if (!ideOkresOd.ValueIsDbNull && !ideOkresDo.ValueIsDbNull)
            {
                if (ideOkresDo.Value < ideOkresOd.Value)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Nieprawidłowy okres";
                    return;
                }

                if (((System.DateTime)ideOkresDo.Value - (System.DateTime)ideOkresOd.Value).TotalDays > 366)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Okres nie może być dłuższy niż 1 rok";
                    return;
                }
            }
        }

        private void btnPokaz_Click(object sender, EventArgs e)
        {
            // Dates are copied and data loaded only when both date fields report no errors.
            if (ideOkresOd._IsOk() && ideOkresDo._IsOk())
            {
                UstawOkresWWarunkach();
                OdswiezDane();
            }
        }

        private void cmbNrRaportu_BtnSzukajClick(object sender, EventArgs e)
        {
            try
            {
                // The list dialog uses the same cntrlRaporty. After any result the report list is
                // rebuilt, keeping the previous choice when it still exists.
                using (FrmRaportyPlacoweWykaz frmWykaz = new FrmRaportyPlacoweWykaz(yo.Uprawnienia, cntrlRaporty))
                {
                    frmWykaz.PrzyciskDrukujWidoczny = false;
                    frmWykaz.PrzyciskPobierzWidoczny = true;
                    frmWykaz.PrzyciskiPozostaleWidoczne = true;
                    frmWykaz.PobierzTezWarunki = false;

                    DSRaportyWykaz.KPRaportyTytulyRow wybranyRaport = WybranyRaport;
                    if (wybranyRaport != null)
                    {
                        frmWykaz.WybranyObiekt = KPRaportyTytuly.DajObiekt(wybranyRaport.SyRaportu, wybranyRaport.NrRaportu);
                    }

                    DialogResult wynikWyboru = frmWykaz.ShowDialog(this);
                    OdswiezDostepneRaporty();
                    if (wynikWyboru == DialogResult.OK)
                    {
                        // The chosen report is selected with the flag set, then copied and loaded
                        // explicitly, so this selection loads the data exactly once.
                        blokadaZmianyRaportu = true;
                        WybierzRaport((short)frmWykaz.WybranyObiekt.nrRaportu);
                        blokadaZmianyRaportu = false;
                        UstawRaportWWarunkach();
                        OdswiezDane();
                    }
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd w funkcji wyboru raportu", "Wybór raportu", ex);
            }
        }

        private void mnuZaswiadczeniaOZarobkach_Click(object sender, EventArgs e)
        {
            // Does nothing when no person is selected, because the certificate list needs the
            // person's NrEwid and SySlow.
            if (yo.WybranaOsoba == null)
            {
                return;
            }

            CntrlKPPLAWYPLATYDOK cKD = new CntrlKPPLAWYPLATYDOK(yo.Uprawnienia);
            cKD.PokazSlownik(yo.WybranaOsoba.NrEwid, yo.WybranaOsoba.SySlow, this);
        }

        private void btnDrukuj_Click(object sender, EventArgs e)
        {
            try
            {
                using (RptRaportyPlacoweWydruk rptWydruk = new RptRaportyPlacoweWydruk(yo.Uprawnienia))
                {
                    // Prints from the same warunki and the grid's current binding source and grid,
                    // so the printout matches the rows on screen.
                    rptWydruk.PokazWydruk(warunki, ucSiatka.BindingSource, this, ucSiatka.DataGrid);
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd w funkcji wydruku raportu", "Błąd", ex);
            }
        }

        #endregion
    }
}
