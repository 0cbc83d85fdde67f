/*
 * Shows the insurance period rows of table KPKUPiCUZUS for one chosen person in two grids: rows
 * with UbPodstDodat 'P' on the first tab and rows with 'D' on the second. Both grids follow the
 * relation "XKOP_KPKUPiCUZUS" from the XKOP row on which bdsXKOP stands, so loading a person means
 * placing that row in the shared dataset and positioning bdsXKOP on it. A contract chosen in
 * ucWarunkiUmowyPanel is stored on the shared controller, and its ZmianaUmowy event comes back to
 * CntrlKPZATR_ZmianaUmowy, which reloads the contract and rebuilds the grid filters. Add, change,
 * delete and print buttons pass the selected row to cntrlOkub; after a successful add or change
 * the contract's rows are reloaded and the grid is moved back onto the affected row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using Infra.Testy;
using Infra.KP.Dziedzinowa;
using Infra.Standardy;
using Infra.Bezpieczenstwo;

namespace Infra.KP.Kadry.KPZATR {
    using StrukturyDanychKP = Infra.GarmeTor.XKP.StrukturyDanychKP;
    using Bezpieczenstwo = global::Infra.Bezpieczenstwo;
    /// <summary>
    /// Every data operation goes through cntrlOkub and its CntrlKPZATR, which also owns the dataset
    /// the grids show; the form keeps only filters, positions and button states.
    /// </summary>
    public class FrmKPZUS_OKUB : GarmeTor.XKP.OknoWybranaOsobaXKOP {
        /// <summary>
        /// The same controller is passed to the base class in the constructor; its CntrlKPZATR
        /// supplies the dataset, the chosen contract, the operator's rights and the ZmianaUmowy
        /// event.
        /// </summary>
        private CtrlKPZUS_OKUB cntrlOkub;

        /// <summary>
        /// The order matters: InitializeComponent binds bdsXKOP to a dataset it creates, so the
        /// data source is switched afterwards, and only then are the relation members and grid
        /// bindings set.
        /// </summary>
        public FrmKPZUS_OKUB(CtrlKPZUS_OKUB cntrlOkub) : base(cntrlOkub) {
            InitializeComponent();
            infraFormExtender.ExtendForm();

            this.cntrlOkub = cntrlOkub;
            // From here on, bdsXKOP and the two child binding sources work on the controller's
            // ZATRDataSet rather than on the dataset built in InitializeComponent.
            this.bdsXKOP.DataSource = cntrlOkub.CntrlKPZATR.ZATRDataSet;
            // Mono's BindingSource drops a relation DataMember set before its DataSource (the designer's order): set again, grids bound anew.
            bdsOkUbPodstawowe.DataMember = bdsOkUbDodatkowe.DataMember = "XKOP_KPKUPiCUZUS";
            fxGridUbezpUmowa.SetDataBinding(bdsOkUbPodstawowe, "");
            fxGridUbezpDodatkowe.SetDataBinding(bdsOkUbDodatkowe, "");
            // Dispose removes this handler again; until then every change of the controller's
            // contract reaches this form, even while it is hidden, where the handler does nothing.
            cntrlOkub.CntrlKPZATR.ZmianaUmowy += new EventHandler(CntrlKPZATR_ZmianaUmowy);
        }

        /// <summary>
        /// While true, CntrlKPZATR_ZmianaUmowy returns at once. WczytanieDanychWybranejOsoby sets
        /// it for the whole load, so any ZmianaUmowy raised halfway is ignored, and then calls the
        /// handler once itself.
        /// </summary>
        private bool zatrzymajZdarzenieZmUm;

        /// <summary>
        /// Both opening paths check and set this flag, so the extra menu item and its Click handler
        /// are added once per form, however often the form is reopened.
        /// </summary>
        private bool menuOswiadczeniaDodane;

        /// <summary>
        /// ZwolnijCellNoteManagery disables, disposes and nulls all three managers together before
        /// every reload of filters or data.
        /// </summary>
        private CellNoteManager cnmKodU = null, cnmKodtemp = null, cnmDaneUmowy = null;

        #region EdycjaTylkoJednejUmowy
        /// <summary>
        /// Only when this is true does WlaczWylaczPrzyciski touch btnDopisanieOkresu.Enabled; when
        /// false, that button keeps whatever state it already has.
        /// </summary>
        private bool _edycjaTylkoJednejUmowy = false;
        /// <summary>
        /// Matches the field's initial value, so the designer does not write the property out while
        /// it stays false.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool EdycjaTylkoJednejUmowy {
            get { return _edycjaTylkoJednejUmowy; }
            set { _edycjaTylkoJednejUmowy = value; }
        }
        #endregion

        /// <summary>
        /// Read by WczytanieDanychWybranejUmowy for the age shown in txtlat; that age is computed
        /// only when RefKPKUPiC is not null.
        /// </summary>
        WybranaOsobaUmowa wybranaOsobaUmowa = new WybranaOsobaUmowa();

        /// <summary>
        /// Opens in Edycja mode, modeless, not shown in the taskbar, with the menu enabled.
        /// </summary>
        public override void OtworzOknoDoEdycji(Form oknowywolujace) {
            this.OtworzOknoDoEdycji(oknowywolujace, false, false, false);
        }

        /// <summary>
        /// Same as the private overload with the mode fixed to Edycja.
        /// </summary>
        public override void OtworzOknoDoEdycji(Form oknowywolujace, bool showInTaskbar, bool dialog, bool ukryjMenu) {
            OtworzOknoDoEdycji(oknowywolujace, StrukturyDanychKP.TrybPracyOknaEnum.Edycja, showInTaskbar, dialog, ukryjMenu);
        }

        /// <summary>
        /// The selected tab, not the grid that last had focus, decides the source: index 0 reads
        /// the 'P' list, any other index the 'D' list. The value is rebuilt from the current
        /// DataRowView on each read, so reading it after a reload can yield a different row than
        /// before.
        /// </summary>
        public KPKUPiCUZUS WybranyKPKUPiCUZUS {
            get {
                var zaznaczonyWiersz = tabCntrl.SelectedIndex == 0
                    ? bdsOkUbPodstawowe 
                    : bdsOkUbDodatkowe;
                // Returns null when the list is empty or has no current item. The cast on the row
                // only holds because both binding sources list rows of the KPKUPiCUZUS table.
                return (zaznaczonyWiersz.Count > 0 && zaznaczonyWiersz.Current != null) ?
                    KPKUPiCUZUS.DataRow2KPKUPiCUZUS(((KPZATRDataSet.KPKUPiCUZUSRow)(zaznaczonyWiersz.Current as System.Data.DataRowView).Row)) :
                    null;
            }
        }

        /// <summary>
        /// The "Oświadczenia" menu item is added and its handler attached only on the first call, and
        /// AllowMerge is switched off after the first merge. If the window is already visible it is
        /// only brought to the front, and the mode, menu and button settings are left as they are.
        /// </summary>
        private void OtworzOknoDoEdycji(Form oknowywolujace, GarmeTor.XKP.StrukturyDanychKP.TrybPracyOknaEnum trybpracyokna, bool showInTaskbar, bool dialog, bool ukryjMenu) {
            // The mode is set before the data load, so the load already runs in the requested
            // mode.
            this.TrybPracyOkna = trybpracyokna;
            // Data is loaded before the form is shown or activated, so the grids and the contract
            // panel are filled when it appears.
            WczytanieDanychWybranejOsoby();

            if (base.MainMenuStrip != null) {
                if (base.MainMenuStrip.AllowMerge && oknowywolujace != null && oknowywolujace.MainMenuStrip != null) {
                    ToolStripManager.Merge(oknowywolujace.MainMenuStrip, base.MainMenuStrip);
                }

                if (!menuOswiadczeniaDodane) {
                    base.MainMenuStrip.Items.Add("Oświadczenia");
                    // Items.Add appends the item, so the last index is the item just added, and
                    // the Click handler is attached to it.
                    base.MainMenuStrip.Items[base.MainMenuStrip.Items.Count - 1].Click += new EventHandler(menuOswiadczenia_Click);
                    menuOswiadczeniaDodane = true;
                }
                base.MainMenuStrip.AllowMerge = false;
            }

            // An already visible form is only brought to the front; the taskbar, menu and button
            // settings below are applied only when the form is shown.
            if (this.Visible) {
                this.Activate();
            }
            else {
                ShowInTaskbar = showInTaskbar;
                base.MainMenuStrip.Enabled = !ukryjMenu;
                WlaczWylaczPrzyciski();
                // ShowDialog blocks until the form is closed, while Show returns at once and
                // leaves the caller active.
                if (dialog) {
                    this.ShowDialog(oknowywolujace);
                }
                else {
                    this.Show(oknowywolujace);
                }
            }
        }

        /// <summary>
        /// Prepares the form like the private OtworzOknoDoEdycji, but never shows or activates it
        /// and returns it to the caller. It also suppresses key events, hides the splash and the
        /// name panel, and hides the first item of menuStrip by index. Unlike the show path, the
        /// taskbar, menu and button settings are applied even if the form is already visible.
        /// </summary>
        public FrmKPZUS_OKUB ZwrocOknoDoEdycji(Form oknowywolujace, GarmeTor.XKP.StrukturyDanychKP.TrybPracyOknaEnum trybpracyokna, bool showInTaskbar, bool dialog, bool ukryjMenu) {
            TrybPracyOkna = trybpracyokna;
            WczytanieDanychWybranejOsoby();

            if (base.MainMenuStrip != null) {
                if (base.MainMenuStrip.AllowMerge && oknowywolujace != null && oknowywolujace.MainMenuStrip != null) {
                    ToolStripManager.Merge(oknowywolujace.MainMenuStrip, base.MainMenuStrip);
                }

                if (!menuOswiadczeniaDodane) {
                    base.MainMenuStrip.Items.Add("Oświadczenia");
                    base.MainMenuStrip.Items[base.MainMenuStrip.Items.Count - 1].Click += new EventHandler(menuOswiadczenia_Click);
                    menuOswiadczeniaDodane = true;
                }
                base.MainMenuStrip.AllowMerge = false;
            }

            ShowInTaskbar = showInTaskbar;
            base.MainMenuStrip.Enabled = !ukryjMenu;
            WlaczWylaczPrzyciski();
            // ExtendForm was already called in the constructor and is called again here, before
            // key events are suppressed.
            infraFormExtender.ExtendForm();
            infraFormExtender.SupressKeyEvents = true;
            this.infraFormExtender.HideSplash();
            this.panelNazwiskoImiona.Visible = false;
            menuStrip.Items[0].Visible = false;

            return this;
        }

        /// <summary>
        /// Each field is nulled after release, so a second call passes nulls and does nothing for
        /// them.
        /// </summary>
        private void ZwolnijCellNoteManagery() {
            ZwolnijCellNoteManagera(cnmKodU);
            cnmKodU = null;
            ZwolnijCellNoteManagera(cnmKodtemp);
            cnmKodtemp = null;
            ZwolnijCellNoteManagera(cnmDaneUmowy);
            cnmDaneUmowy = null;
        }

        /// <summary>
        /// A null manager is skipped; otherwise it is disabled before it is disposed.
        /// </summary>
        private void ZwolnijCellNoteManagera(CellNoteManager manager) {
            if (manager != null) {
                manager.Enabled = false;
                manager.Dispose();
            }
        }

        private void DodajCellNoteManagery() {
            var kpzdataset = cntrlOkub.CntrlKPZATR.ZATRDataSet;
        }

        /// <summary>
        /// Runs whenever the person changes. It ensures the person's XKOP row exists in the shared
        /// dataset, moves bdsXKOP onto it so the relation narrows both grids to that person, lets
        /// the controller load its data, then fills the name boxes and the contract panel. The
        /// contract-change handler runs once at the end, so filters are built only for the final
        /// contract.
        /// </summary>
        public override void WczytanieDanychWybranejOsoby() {
            this.zatrzymajZdarzenieZmUm = true;
            ZwolnijCellNoteManagery();
            KPZATRDataSet.XKOPDataTable xkops = ((KPZATRDataSet)bdsXKOP.DataSource).XKOP;
            // FindByNrEwid searches the typed table by NrEwid. If no row exists, one is fetched
            // with PobierzRekord("XKP", NrEwid) into a temporary table and copied into the shared
            // one with ImportRow.
            if (xkops.FindByNrEwid(WybranaOsoba.NrEwid) == null) {
                KPZATRDataSet.XKOPDataTable tmptbl = new KPZATRDataSet.XKOPDataTable();
                ((KPZATRDataSet)bdsXKOP.DataSource).XKOP.ImportRow((DataRow)tmptbl.PobierzRekord("XKP", WybranaOsoba.NrEwid));
                xkops = ((KPZATRDataSet)bdsXKOP.DataSource).XKOP;
                // Mono's BindingSource drops the relation DataMember when the person's row is imported into its parent table: set again.
                bdsOkUbPodstawowe.DataMember = bdsOkUbDodatkowe.DataMember = "XKOP_KPKUPiCUZUS";
            }
            // The table index is used as the binding position, which holds because bdsXKOP has no
            // sort or filter. If no row matches, the position is left where it was.
            for (int i = 0; i < xkops.Count; i++) {
                if (xkops[i].NrEwid == WybranaOsoba.NrEwid) {
                    bdsXKOP.Position = i;
                    break;
                }
            }
            // The controller loads the person's data before WybranyXKOP is read, and the text
            // boxes are filled only when it returns a person.
            cntrlOkub.WczytanieDanychWybranejOsobyDataSet();
            GarmeTor.XKP.XKOP xkop = cntrlOkub.WybranyXKOP;
            if (xkop != null) {
                nrewidTextBox.Text = xkop.nrEwid.ToString();
                imie1TextBox.Text = xkop.imie1;
                imie2TextBox.Text = xkop.imie2;
                nazwiskoTextBox.Text = xkop.nazwisko;
                // The proposed contract comes from ICntrlKPWspolne, taken from IoC, for this
                // NrEwid. The panel gets the person first; a null proposal makes it show its
                // no-contract message instead of selecting a contract.
                var aktUmowa = Testy.IoC.DajObiekt<Wspolne.Logika.ICntrlKPWspolne>()
                    .DajPropozycjeUmowy(new Wspolne.Model.WarunkiPropozycjiUmowy() {
                        NrEwid = xkop.nrEwid
                    });
                ucWarunkiUmowyPanel.WybranaOsoba = xkop.nrEwid;
                if (aktUmowa != null) {
                    ucWarunkiUmowyPanel.WybranaUmowa = aktUmowa;
                } else {
                    this.ucWarunkiUmowyPanel.PokazKomunikatBrakUmowy();
                }
            }
            // The flag is cleared before the direct call below. That call still does nothing while
            // the form is hidden; on first opening the Shown handler repeats it once the form is
            // visible.
            this.zatrzymajZdarzenieZmUm = false;
            this.CntrlKPZATR_ZmianaUmowy(this, EventArgs.Empty);
        }

        /// <summary>
        /// panel1 shrinks by the panel's height on every call, so calling this twice shrinks it
        /// twice.
        /// </summary>
        public void UkryjZmianeUmowy() {
            ucWarunkiUmowyPanel.HelpButtonWidoczny = false;
            ucWarunkiUmowyPanel.Visible = false;
            panel1.Height -= ucWarunkiUmowyPanel.Height;
        }

        /// <summary>
        /// The steps run in order: release notes, let the controller load the contract, set
        /// filters, add notes, update the panel's contract id, then compute the age. An exception
        /// in the age block is caught and ignored, and txtlat keeps its previous text.
        /// </summary>
        private void WczytanieDanychWybranejUmowy() {
            ZwolnijCellNoteManagery();
            cntrlOkub.WczytanieDanychWybranejUmowy();
            UstawFiltrDanych();
            DodajCellNoteManagery();
            OdswiezPanelUmow();
            try {
                if (wybranaOsobaUmowa.RefKPKUPiC != null) {
                    // Both dates are moved to year 4, a leap year, so that only month and day are compared,
                    // which tells whether the birthday had already come in the year the contract
                    // started.
                    DateTime dtKonkretnejUmowy = new DateTime(4,
                        wybranaOsobaUmowa.RefKPKUPiC.dataUmowyOd.Month,
                        wybranaOsobaUmowa.RefKPKUPiC.dataUmowyOd.Day);
                    DateTime dtUrodzPracownika = new DateTime(4,
                        wybranaOsobaUmowa.RefXKOP.dataUrodz.Month,
                        wybranaOsobaUmowa.RefXKOP.dataUrodz.Day);
                    // Example: contract from 10 March 2020 and birth on 20 May 1990 give 4-03-10 <
                    // 4-05-20, so lat = 2020 − 1990 − 1 = 29. Birth on 29 February stays valid in
                    // year 4; a contract from 28 February 2021 then counts one year less.
                    int lat = 0;
                    if (dtKonkretnejUmowy >= dtUrodzPracownika) {
                        lat = wybranaOsobaUmowa.RefKPKUPiC.dataUmowyOd.Year - wybranaOsobaUmowa.RefXKOP.dataUrodz.Year;
                    } else {
                        lat = wybranaOsobaUmowa.RefKPKUPiC.dataUmowyOd.Year - wybranaOsobaUmowa.RefXKOP.dataUrodz.Year - 1;
                    }
                    txtlat.Text = lat.ToString();
                }
            } catch {

            }
        }

        /// <summary>
        /// Requires the controller to have a chosen contract. That contract's rows are cleared from
        /// the KPKUPiCUZUS table by nrEwid, typUmowy and nrUmowy, so the reload below brings them
        /// back fresh.
        /// </summary>
        private void OdswiezDlaWybranejOsoby() {
            var kpkup = cntrlOkub.CntrlKPZATR.WybranaUmowa;
            cntrlOkub.CntrlKPZATR.ZATRDataSet.KPKUPiCUZUS.WyczyscDaneUmowy(kpkup.nrEwid, kpkup.typUmowy, kpkup.nrUmowy);
            WczytanieDanychWybranejUmowy();
        }

        /// <summary>
        /// With a chosen contract, the grids and button panel are enabled; without one, they are
        /// disabled. Either way the contract data is reloaded, so with no contract in contract mode
        /// both grids end up empty under the "0 = 1" filter.
        /// </summary>
        private void CntrlKPZATR_ZmianaUmowy(object sender, EventArgs e) {
            if (this.Visible && !zatrzymajZdarzenieZmUm) {
                if (cntrlOkub.CntrlKPZATR.WybranaUmowa != null) {
                    fxGridUbezpUmowa.Enabled = true;
                    fxGridUbezpDodatkowe.Enabled = true;
                    pnlPanelPrzyciskow.Enabled = true;
                }
                else {
                    fxGridUbezpUmowa.Enabled = false;
                    fxGridUbezpDodatkowe.Enabled = false;
                    pnlPanelPrzyciskow.Enabled = false;
                }
                WczytanieDanychWybranejUmowy();
            }
        }

        /// <summary>
        /// The type is turned into the panel's enum by parsing its string form with
        /// KPEnumParser.DajTypUmowy; with no chosen contract the panel's id is cleared.
        /// </summary>
        public void OdswiezPanelUmow() {
            var pracownik = this.cntrlOkub.WybranyXKOP;
            var kpkup = this.cntrlOkub.CntrlKPZATR.WybranaUmowa;
            if (kpkup != null)
                ucWarunkiUmowyPanel.WybranaUmowaId = new StrukturyDanychKP.UmowaIdentyfikator(
                    kpkup.nrEwid, KPEnumParser.DajTypUmowy(kpkup.typUmowy.ToString()), kpkup.nrUmowy);
            else
                ucWarunkiUmowyPanel.WybranaUmowaId = null;
        }

        /// <summary>
        /// Contract mode narrows rows to the chosen contract and person, and all-data mode to the
        /// person only; each grid then adds its own UbPodstDodat value. Example with NrUmowy "7",
        /// type 1 and NrEwid 100: the 'P' filter reads NrUmowy='7' AND TypUmowy=1 AND NrEwid=100
        /// AND UbPodstDodat='P', with the table's real column names in place of these names.
        /// </summary>
        private void UstawFiltrDanych() {
            KPZATRDataSet kpgdataset = cntrlOkub.CntrlKPZATR.ZATRDataSet;
            var wybranaUm = cntrlOkub.CntrlKPZATR.WybranaUmowa;
            if (rbDaneUmowy.Checked) {
                if (wybranaUm != null) {
                    // UWAGA: podmieniamy filtry zamiast zawieszać rekordy na podstawie filtrów, bo to spowalnia proces w nieskończoność!
                    bdsOkUbPodstawowe.Filter =
                        kpgdataset.KPKUPiCUZUS.NrUmowyColumn.ColumnName + "='" + wybranaUm.nrUmowy + "'"
                        + " AND " + kpgdataset.KPKUPiCUZUS.TypUmowyColumn.ColumnName + "=" + wybranaUm.typUmowy.ToString()
                        + " AND " + kpgdataset.KPKUPiCUZUS.NrEwidColumn.ColumnName + "=" + wybranaUm.nrEwid.ToString()
                        + " AND " + kpgdataset.KPKUPiCUZUS.UbPodstDodatColumn.ColumnName + "='P'";
                    bdsOkUbDodatkowe.Filter =
                        kpgdataset.KPKUPiCUZUS.NrUmowyColumn.ColumnName + "='" + wybranaUm.nrUmowy + "'"
                        + " AND " + kpgdataset.KPKUPiCUZUS.TypUmowyColumn.ColumnName + "=" + wybranaUm.typUmowy.ToString()
                        + " AND " + kpgdataset.KPKUPiCUZUS.NrEwidColumn.ColumnName + "=" + wybranaUm.nrEwid.ToString()
                        + " AND " + kpgdataset.KPKUPiCUZUS.UbPodstDodatColumn.ColumnName + "='D'";
                }
                else {
                    // "0 = 1" is never true, so neither grid shows rows while no contract is
                    // chosen.
                    bdsOkUbPodstawowe.Filter = "0 = 1";
                    bdsOkUbDodatkowe.Filter = "0 = 1";
                }
            }
            else {
                // UWAGA: podmieniamy filtry zamiast zawieszać rekordy na podstawie filtrów, bo to spowalnia proces w nieskończoność!
                bdsOkUbPodstawowe.Filter = kpgdataset.KPKUPiCUZUS.NrEwidColumn.ColumnName + "=" + cntrlOkub.WybranaOsoba.NrEwid.ToString()
                    + " AND " + kpgdataset.KPKUPiCUZUS.UbPodstDodatColumn.ColumnName + "='P'";
                bdsOkUbDodatkowe.Filter = kpgdataset.KPKUPiCUZUS.NrEwidColumn.ColumnName + "=" + cntrlOkub.WybranaOsoba.NrEwid.ToString()
                    + " AND " + kpgdataset.KPKUPiCUZUS.UbPodstDodatColumn.ColumnName + "='D'";
            }
            // Each grid gets the expression just built, after both filters are set; the NrUmowy
            // column is then shown or hidden for the new mode.
            fxGridUbezpUmowa.OriginalFilter = bdsOkUbPodstawowe.Filter;
            fxGridUbezpDodatkowe.OriginalFilter = bdsOkUbDodatkowe.Filter;
            PokazUkryjNrUmowy();
        }

        /// <summary>
        /// In contract mode every visible row has the same contract number by the filter, so the
        /// NrUmowy column is shown only when all the person's data is listed.
        /// </summary>
        private void PokazUkryjNrUmowy(){
            Column column1 = fxGridUbezpUmowa.Cols[cntrlOkub.CntrlKPZATR.ZATRDataSet.KPKUPiCUZUS.NrUmowyColumn.ColumnName];
            Column column2 = fxGridUbezpDodatkowe.Cols[cntrlOkub.CntrlKPZATR.ZATRDataSet.KPKUPiCUZUS.NrUmowyColumn.ColumnName];
            bool czy_widoczne=rbWszystkieDane.Checked;
            column1.Visible = czy_widoczne;
            column2.Visible = czy_widoczne;
        }

        /// <summary>
        /// In contract mode, the add button is enabled only on the second tab, matching
        /// infraForm5Buttons1_DopiszClick, which accepts only 'D' rows; change and delete stay
        /// enabled. All-data mode disables all three. Visibility is set separately, by rights, in
        /// FrmKPZUS_OKUB_Load.
        /// </summary>
        private void WlaczWylaczPrzyciski() {
            if (rbDaneUmowy.Checked) {
                infraForm5Buttons1.BtnDopisz.Enabled = tabCntrl.SelectedIndex > 0;
                infraForm5Buttons1.BtnZmien.Enabled = true;
                infraForm5Buttons1.BtnUsun.Enabled = true;
                if (EdycjaTylkoJednejUmowy) {
                    btnDopisanieOkresu.Enabled = true;
                }
            }
            else {
                infraForm5Buttons1.BtnDopisz.Enabled = false;
                infraForm5Buttons1.BtnZmien.Enabled = false;
                infraForm5Buttons1.BtnUsun.Enabled = false;
                if (EdycjaTylkoJednejUmowy) {
                    btnDopisanieOkresu.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Passes alternating column names and values to _UstawNaWierszu so the grid of the given
        /// kind moves to the row with that NrEwid, TypUmowy, NrUmowy and OkresOd. nrEwid, typUmowy
        /// and okresOd must have values, because .Value is read on each.
        /// </summary>
        private void UstawWierszGrida(char ubezpPodstawoweDodatkowe, KPKUPiCUZUS kpkupicuzus) {
            KPZATRDataSet dataset = cntrlOkub.CntrlKPZATR.ZATRDataSet;
            if (ubezpPodstawoweDodatkowe == 'P') {
                fxGridUbezpUmowa._UstawNaWierszu(new[]{dataset.KPKUPiCUZUS.NrEwidColumn.ColumnName, kpkupicuzus.nrEwid.Value.ToString(),
                        dataset.KPKUPiCUZUS.TypUmowyColumn.ColumnName, kpkupicuzus.typUmowy.Value.ToString(),
                        dataset.KPKUPiCUZUS.NrUmowyColumn.ColumnName, kpkupicuzus.nrUmowy,
                        dataset.KPKUPiCUZUS.OkresOdColumn.ColumnName, kpkupicuzus.okresOd.Value.ToString()});
            } else {
                fxGridUbezpDodatkowe._UstawNaWierszu(new[]{dataset.KPKUPiCUZUS.NrEwidColumn.ColumnName, kpkupicuzus.nrEwid.Value.ToString(),
                        dataset.KPKUPiCUZUS.TypUmowyColumn.ColumnName, kpkupicuzus.typUmowy.Value.ToString(),
                        dataset.KPKUPiCUZUS.NrUmowyColumn.ColumnName, kpkupicuzus.nrUmowy,
                        dataset.KPKUPiCUZUS.OkresOdColumn.ColumnName, kpkupicuzus.okresOd.Value.ToString()});
            }
        }

        /// <summary>
        /// Set in FrmKPZUS_OKUB_Load and used again by btnZWUA_Click for the export controller.
        /// </summary>
        private Bezpieczenstwo.Uprawnienia upr;

        /// <summary>
        /// The EDYCJA right keeps add, change and delete visible; without it, each button needs its
        /// own right, NOWY, ZMIANA or USUN. btnZmianaTrybu appears exactly when the change button
        /// is hidden, as the view-only way into a row, and btnDopisanieOkresu follows the add
        /// button's visibility.
        /// </summary>
        private void FrmKPZUS_OKUB_Load(object sender, EventArgs e) {
            upr = cntrlOkub.CntrlKPZATR.UprawnieniaOperatora;
            if (!upr.CzyUprawniony("KP", "ZUS", "OKUB", "EDYCJA")) {
                if (!upr.CzyUprawniony("KP", "ZUS", "OKUB", "NOWY"))
                    this.infraForm5Buttons1.BtnDopisz.Visible = false;
                if (!upr.CzyUprawniony("KP", "ZUS", "OKUB", "ZMIANA"))
                    this.infraForm5Buttons1.BtnZmien.Visible = false;
                if (!upr.CzyUprawniony("KP", "ZUS", "OKUB", "USUN"))
                    this.infraForm5Buttons1.BtnUsun.Visible = false;
            }

            if (!upr.CzyUprawniony("KP", "ZUS", "OKUB", "DRUK"))
                this.infraForm5Buttons1.BtnDrukuj.Visible = false;

            if (!upr.CzyUprawniony("KP", "ZUS", "EKSPORT", "ZGLOSZENIA"))
                this.btnZWUA.Visible = false;
            btnZmianaTrybu.Visible = !infraForm5Buttons1.btnZmien.Visible;
            btnDopisanieOkresu.Visible = infraForm5Buttons1.BtnDopisz.Visible;
        }

        /// <summary>
        /// The form is visible at this point, so the contract-change handler, which skips hidden
        /// forms, fills and filters the grids for the first time here.
        /// </summary>
        private void FrmKPZUS_OKUB_Shown(object sender, EventArgs e) {
            CntrlKPZATR_ZmianaUmowy(this, EventArgs.Empty);
            ZwolnijCellNoteManagery();
            DodajCellNoteManagery();
        }

        /// <summary>
        /// Only the controller's WybranaUmowa is set here, loaded in full through
        /// ICntrlZatrudnienie.DajUmowe; the grids are refreshed by CntrlKPZATR_ZmianaUmowy when the
        /// controller raises ZmianaUmowy.
        /// </summary>
        private void warunkiUmowyPanel_WybranaUmowaChanged(object sender, EventArgs e) {
            var wybranaUmowa = ucWarunkiUmowyPanel.WybranaUmowa;
            if (wybranaUmowa != null) {
                var zatrudnienie = IoC.DajObiekt<Logika.ICntrlZatrudnienie>();
                cntrlOkub.CntrlKPZATR.WybranaUmowa = zatrudnienie.DajUmowe((StrukturyDanychKP.UmowaIdentyfikator)wybranaUmowa);
            } else {
                cntrlOkub.CntrlKPZATR.WybranaUmowa = null;
            }
        }

        /// <summary>
        /// Both binding sources share this handler, but it reads the row of the selected tab, not
        /// the sender's. btnZWUA is enabled only for rows with an okresDo; when no row is selected,
        /// the button keeps its last state and the labels show "(brak)".
        /// </summary>
        private void bdsOkUb_CurrentChanged(object sender, EventArgs e) {
            var wybrany_ubezp = WybranyKPKUPiCUZUS;
            if (wybrany_ubezp != null) {
                lblKontaktyDataCzas.Text = wybrany_ubezp.dataCzas.Value.ToString();
                lblKontaktyOper.Text = cntrlOkub.CntrlKPZATR.UprawnieniaOperatora.DajOpisUzytkownika(wybrany_ubezp.oper);
                btnZWUA.Enabled = wybrany_ubezp.okresDo.HasValue;
            }
            else {
                lblKontaktyDataCzas.Text = "(brak)";
                lblKontaktyOper.Text = "(brak)";
            }
        }

        /// <summary>
        /// Only rbDaneUmowy is wired to this handler, but both radio buttons sit in one group box,
        /// so checking rbWszystkieDane unchecks rbDaneUmowy and raises it too.
        /// </summary>
        private void rbDane_CheckedChanged(object sender, EventArgs e) {
            ZwolnijCellNoteManagery();
            UstawFiltrDanych();
            DodajCellNoteManagery();
            WlaczWylaczPrzyciski();
        }

        /// <summary>
        /// Only the button states depend on the tab, because the add button is enabled solely on
        /// the second tab.
        /// </summary>
        private void tabCntrl_SelectedIndexChanged(object sender, EventArgs e) {
            WlaczWylaczPrzyciski();
        }

        /// <summary>
        /// The tab decides whether a 'P' or 'D' period is added, with a default RokMiesiac. A null
        /// result, for example a cancelled dialog, leaves the grids as they are. A missing right
        /// and any other failure each get their own message.
        /// </summary>
        private void btnDopisanieOkresu_Click(object sender, EventArgs e) {
            try{
                char  ubezpPodstawoweDodatkowe = tabCntrl.SelectedIndex == 0 ? 'P' : 'D';
                KPKUPiCUZUS dodany = cntrlOkub.KPZUS_OKUB_Dopisz(ubezpPodstawoweDodatkowe, new Typy.RokMiesiac(), this);
                if (dodany != null) {
                    OdswiezDlaWybranejOsoby();
                    var ds = cntrlOkub.CntrlKPZATR.ZATRDataSet;
                    UstawWierszGrida(ubezpPodstawoweDodatkowe, dodany);
                }
            }catch(BrakUprawnienException) {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }catch(Exception ex) {
                OknaDialogowe.DodawanieNiePowiodloSie(this.FindForm(), ex);
            }
        }

        /// <summary>
        /// This button adds a break to a selected 'D' row: without a selection, or on a 'P' row,
        /// only a message is shown.
        /// </summary>
        private void infraForm5Buttons1_DopiszClick(object sender, EventArgs e) {
            if (WybranyKPKUPiCUZUS == null) {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.");
                return;
            }
            if (WybranyKPKUPiCUZUS.ubPodstDodat.Value != 'D') {
                MessageBox.Show("Operacja możliwa tylko dla ubezpieczenia dodatkowego");
                return;
            }
            try {
                KPKUPiCUZUS kpkupicuzus = cntrlOkub.KPZUS_Przerwa_Dopisz(WybranyKPKUPiCUZUS, this);
                if (kpkupicuzus != null) {
                    OdswiezDlaWybranejOsoby();
                    UstawWierszGrida(WybranyKPKUPiCUZUS.ubPodstDodat.Value, kpkupicuzus);
                }
            } catch (BrakUprawnienException) {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            } catch (Exception ex) {
                OknaDialogowe.DodawanieNiePowiodloSie(this.FindForm(), ex);
            }
        }

        /// <summary>
        /// Rows with ubezpieczPrzerwa '0' open the period editor and other rows the break editor.
        /// With no selection, reading the property gives null, the resulting exception lands in the
        /// general catch, and the modification-failed message is shown.
        /// </summary>
        private void infraForm5Buttons1_ZmienClick(object sender, EventArgs e) {
            try {
                KPKUPiCUZUS kpkupicuzus;
                if (WybranyKPKUPiCUZUS.ubezpieczPrzerwa == '0') {
                    kpkupicuzus = cntrlOkub.KPZUS_OKUB_Zmien(WybranyKPKUPiCUZUS, false, this);
                } else {
                    kpkupicuzus = cntrlOkub.KPZUS_Przerwa_Zmien(WybranyKPKUPiCUZUS, false, this);
                }
                if (kpkupicuzus != null) {
                    OdswiezDlaWybranejOsoby();
                    UstawWierszGrida(WybranyKPKUPiCUZUS.ubPodstDodat.Value, kpkupicuzus);
                }
            } catch (BrakUprawnienException) {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            } catch (Exception ex) {
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this.FindForm(), ex);
            }
        }

        /// <summary>
        /// The row is taken once before the confirmation question, so the row deleted is the one
        /// selected when the button was pressed.
        /// </summary>
        private void infraForm5Buttons1_UsunClick(object sender, EventArgs e) {
            var kpuzusp = WybranyKPKUPiCUZUS;
            if (kpuzusp != null) {
                if (OknaDialogowe.Usunac(this.FindForm()) == System.Windows.Forms.DialogResult.Yes) {
                    try {
                        cntrlOkub.UsunInt(kpuzusp);
                        OdswiezDlaWybranejOsoby();
                    } catch (BrakUprawnienException) {
                        OknaDialogowe.BrakUprawnieniaDoFunkcji();
                    } catch (Exception ex) {
                        OknaDialogowe.UsuniecieNiePowiodloSie(this.FindForm(), ex);
                    }
                }
            } else {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.");
            }
        }

        /// <summary>
        /// Prints the selected tab's grid and binding source, passing whether contract mode is on.
        /// Only a missing right is caught here.
        /// </summary>
        private void infraForm5Buttons1_DrukujClick(object sender, EventArgs e) {            
            try {
                bool czyDaneUmowy = rbDaneUmowy.Checked;
                if (tabCntrl.SelectedIndex == 0) {
                    cntrlOkub.Drukuj(fxGridUbezpUmowa,bdsOkUbPodstawowe, czyDaneUmowy,this);
                }else{
                    cntrlOkub.Drukuj(fxGridUbezpDodatkowe,bdsOkUbDodatkowe, czyDaneUmowy, this);
                }
            } catch (BrakUprawnienException) {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
        }

        /// <summary>
        /// Same dispatch as the change button but with the flag set to true. The result is ignored
        /// and no reload follows.
        /// </summary>
        private void btnZmianaTrybu_Click(object sender, EventArgs e) {
            try {
                if (WybranyKPKUPiCUZUS.ubezpieczPrzerwa == '0') {
                    cntrlOkub.KPZUS_OKUB_Zmien(WybranyKPKUPiCUZUS,true, this);
                } else {
                    cntrlOkub.KPZUS_Przerwa_Zmien(WybranyKPKUPiCUZUS,true, this);
                }
            } catch (BrakUprawnienException) {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            } catch (Exception ex) {
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this.FindForm(), ex);
            }
        }

        /// <summary>
        /// Uses the base class's WybranaOsoba, not the grid selection.
        /// </summary>
        private void menuOswiadczenia_Click(object sender, EventArgs e) {            
            cntrlOkub.KPKOP_OswiadczZus(this.WybranaOsoba.SymbolXNagObEw, this.WybranaOsoba.NrEwid,this);            
        }

        /// <summary>
        /// Exports the selected row using the rights read in Load and the end date of the contract
        /// shown in the panel. The button is enabled only for rows with an okresDo.
        /// </summary>
        private void btnZWUA_Click(object sender, EventArgs e) {
            KPKUPiCUZUS kpkupicuzus = WybranyKPKUPiCUZUS;
            ExportZUS.CntrlExpZus cntrlExpZus = ExportZUS.CntrlExpZus.DajUchwyt(upr);
            cntrlExpZus.KPEXPZUS_Zgloszenia_ZWUA_z_FrmKPZUS_OKUB(kpkupicuzus, ucWarunkiUmowyPanel.WybranaUmowa.DataZakoncz);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Removing the handler stops the controller's event from reaching a disposed form.
        /// Removing a new delegate works because delegates to the same method on the same instance
        /// compare equal.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && cntrlOkub != null) {
                cntrlOkub.CntrlKPZATR.ZmianaUmowy -= new EventHandler(CntrlKPZATR_ZmianaUmowy);
            }
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the binding chain dataset → bdsXKOP ("XKOP") → both child binding sources
        /// ("XKOP_KPKUPiCUZUS"). It checks rbDaneUmowy, so contract mode is the starting state.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            KPZATRDataSet kpzatrDataSet;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPZUS_OKUB));
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtlat = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ucWarunkiUmowyPanel = new Infra.KP.Komponent.UCWarunkiUmowyPanel();
            this.rbWszystkieDane = new System.Windows.Forms.RadioButton();
            this.rbDaneUmowy = new System.Windows.Forms.RadioButton();
            this.bdsOkUbPodstawowe = new System.Windows.Forms.BindingSource(this.components);
            this.bdsXKOP = new System.Windows.Forms.BindingSource(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblKontaktyDataCzas = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblKontaktyOper = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlPanelPrzyciskow = new System.Windows.Forms.Panel();
            this.btnDopisanieOkresu = new System.Windows.Forms.Button();
            this.btnZmianaTrybu = new System.Windows.Forms.Button();
            this.filterCheckBox1 = new Infra.Formy.FilterCheckBox();
            this.fxGridUbezpUmowa = new Infra.Formy.InfraFlexGrid();
            this.infraForm5Buttons1 = new Infra.Formy.InfraForm5Buttons();
            this.tabCntrl = new System.Windows.Forms.TabControl();
            this.tabUbezpUmowa = new System.Windows.Forms.TabPage();
            this.tabUbezpDodatkowe = new System.Windows.Forms.TabPage();
            this.fxGridUbezpDodatkowe = new Infra.Formy.InfraFlexGrid();
            this.bdsOkUbDodatkowe = new System.Windows.Forms.BindingSource(this.components);
            this.btnZWUA = new System.Windows.Forms.Button();
            kpzatrDataSet = new KPZATRDataSet();
            this.groupNazwiskoImiona.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.panelNazwiskoImiona.SuspendLayout();
            this.panelFormularz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceWybraneOsoby)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kpzatrDataSet)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsOkUbPodstawowe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXKOP)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.pnlPanelPrzyciskow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fxGridUbezpUmowa)).BeginInit();
            this.tabCntrl.SuspendLayout();
            this.tabUbezpUmowa.SuspendLayout();
            this.tabUbezpDodatkowe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fxGridUbezpDodatkowe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsOkUbDodatkowe)).BeginInit();
            this.SuspendLayout();
            // 
            // groupNazwiskoImiona
            // 
            this.groupNazwiskoImiona.Size = new System.Drawing.Size(824, 100);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(824, 501);
            this.toolStripContainer.Size = new System.Drawing.Size(824, 501);
            // 
            // panelNazwiskoImiona
            // 
            this.panelNazwiskoImiona.Size = new System.Drawing.Size(824, 100);
            // 
            // panelFormularz
            // 
            this.panelFormularz.Controls.Add(this.tabCntrl);
            this.panelFormularz.Controls.Add(this.pnlPanelPrzyciskow);
            this.panelFormularz.Controls.Add(this.statusStrip1);
            this.panelFormularz.Controls.Add(this.panel1);
            this.panelFormularz.Size = new System.Drawing.Size(824, 401);
            this.panelFormularz.Controls.SetChildIndex(this.panel1, 0);
            this.panelFormularz.Controls.SetChildIndex(this.statusStrip1, 0);
            this.panelFormularz.Controls.SetChildIndex(this.pnlPanelPrzyciskow, 0);
            this.panelFormularz.Controls.SetChildIndex(this.tabCntrl, 0);
            this.panelFormularz.Controls.SetChildIndex(this.infraFormExtender, 0);
            // 
            // kpzatrDataSet
            // 
            kpzatrDataSet.DataSetName = "KPZATRDataSet";
            kpzatrDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5);
            this.panel1.Size = new System.Drawing.Size(824, 84);
            this.panel1.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtlat);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.ucWarunkiUmowyPanel);
            this.groupBox1.Controls.Add(this.rbWszystkieDane);
            this.groupBox1.Controls.Add(this.rbDaneUmowy);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(5, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(814, 74);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Informacje o bieżącej umowie";
            // 
            // txtlat
            // 
            this.txtlat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtlat.Location = new System.Drawing.Point(503, 50);
            this.txtlat.Name = "txtlat";
            this.txtlat.ReadOnly = true;
            this.txtlat.Size = new System.Drawing.Size(35, 20);
            this.txtlat.TabIndex = 7;
            this.txtlat.TabStop = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(338, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(159, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Wiek na dzień zawarcia umowy:";
            // 
            // ucWarunkiUmowyPanel
            // 
            this.ucWarunkiUmowyPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucWarunkiUmowyPanel.Location = new System.Drawing.Point(7, 19);
            this.ucWarunkiUmowyPanel.Name = "ucWarunkiUmowyPanel";
            this.ucWarunkiUmowyPanel.Size = new System.Drawing.Size(800, 26);
            this.ucWarunkiUmowyPanel.TabIndex = 5;
            this.ucWarunkiUmowyPanel.Uprawnienia = null;
            this.ucWarunkiUmowyPanel.WybranaOsoba = null;
            this.ucWarunkiUmowyPanel.WybranaUmowa = null;
            this.ucWarunkiUmowyPanel.WybranaUmowaId = null;
            this.ucWarunkiUmowyPanel.WybranaUmowaChanged += new System.EventHandler(this.warunkiUmowyPanel_WybranaUmowaChanged);
            // 
            // rbWszystkieDane
            // 
            this.rbWszystkieDane.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbWszystkieDane.AutoSize = true;
            this.rbWszystkieDane.Location = new System.Drawing.Point(176, 51);
            this.rbWszystkieDane.Name = "rbWszystkieDane";
            this.rbWszystkieDane.Size = new System.Drawing.Size(130, 17);
            this.rbWszystkieDane.TabIndex = 4;
            this.rbWszystkieDane.Text = "Pokaż wszystkie dane";
            this.rbWszystkieDane.UseVisualStyleBackColor = true;
            // 
            // rbDaneUmowy
            // 
            this.rbDaneUmowy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbDaneUmowy.AutoSize = true;
            this.rbDaneUmowy.Checked = true;
            this.rbDaneUmowy.Location = new System.Drawing.Point(7, 51);
            this.rbDaneUmowy.Name = "rbDaneUmowy";
            this.rbDaneUmowy.Size = new System.Drawing.Size(163, 17);
            this.rbDaneUmowy.TabIndex = 3;
            this.rbDaneUmowy.TabStop = true;
            this.rbDaneUmowy.Text = "Pokaż dane wybranej umowy";
            this.rbDaneUmowy.UseVisualStyleBackColor = true;
            this.rbDaneUmowy.CheckedChanged += new System.EventHandler(this.rbDane_CheckedChanged);
            // 
            // bdsOkUbPodstawowe
            // 
            this.bdsOkUbPodstawowe.DataMember = "XKOP_KPKUPiCUZUS";
            this.bdsOkUbPodstawowe.DataSource = this.bdsXKOP;
            this.bdsOkUbPodstawowe.Filter = "";
            this.bdsOkUbPodstawowe.CurrentChanged += new System.EventHandler(this.bdsOkUb_CurrentChanged);
            // 
            // bdsXKOP
            // 
            this.bdsXKOP.DataMember = "XKOP";
            this.bdsXKOP.DataSource = kpzatrDataSet;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.lblKontaktyDataCzas,
            this.toolStripStatusLabel3,
            this.lblKontaktyOper});
            this.statusStrip1.Location = new System.Drawing.Point(0, 379);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(824, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(135, 17);
            this.toolStripStatusLabel1.Text = "Data ostatniej modyfikacji:";
            // 
            // lblKontaktyDataCzas
            // 
            this.lblKontaktyDataCzas.Name = "lblKontaktyDataCzas";
            this.lblKontaktyDataCzas.Size = new System.Drawing.Size(36, 17);
            this.lblKontaktyDataCzas.Text = "(brak)";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(67, 17);
            this.toolStripStatusLabel3.Text = "Wprowadził:";
            // 
            // lblKontaktyOper
            // 
            this.lblKontaktyOper.Name = "lblKontaktyOper";
            this.lblKontaktyOper.Size = new System.Drawing.Size(36, 17);
            this.lblKontaktyOper.Text = "(brak)";
            // 
            // pnlPanelPrzyciskow
            // 
            this.pnlPanelPrzyciskow.Controls.Add(this.btnZWUA);
            this.pnlPanelPrzyciskow.Controls.Add(this.btnDopisanieOkresu);
            this.pnlPanelPrzyciskow.Controls.Add(this.btnZmianaTrybu);
            this.pnlPanelPrzyciskow.Controls.Add(this.filterCheckBox1);
            this.pnlPanelPrzyciskow.Controls.Add(this.infraForm5Buttons1);
            this.pnlPanelPrzyciskow.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPanelPrzyciskow.Location = new System.Drawing.Point(0, 345);
            this.pnlPanelPrzyciskow.Name = "pnlPanelPrzyciskow";
            this.pnlPanelPrzyciskow.Size = new System.Drawing.Size(824, 34);
            this.pnlPanelPrzyciskow.TabIndex = 3;
            // 
            // btnDopisanieOkresu
            // 
            this.btnDopisanieOkresu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDopisanieOkresu.Image = global::Infra.KP.Properties.Resources.Dopisywanie;
            this.btnDopisanieOkresu.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDopisanieOkresu.Location = new System.Drawing.Point(283, 5);
            this.btnDopisanieOkresu.Name = "btnDopisanieOkresu";
            this.btnDopisanieOkresu.Size = new System.Drawing.Size(163, 23);
            this.btnDopisanieOkresu.TabIndex = 3;
            this.btnDopisanieOkresu.Text = "Dopisz okres ubezpieczenia";
            this.btnDopisanieOkresu.UseVisualStyleBackColor = true;
            this.btnDopisanieOkresu.Click += new System.EventHandler(this.btnDopisanieOkresu_Click);
            // 
            // btnZmianaTrybu
            // 
            this.btnZmianaTrybu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZmianaTrybu.Image = global::Infra.KP.Properties.Resources.podglad;
            this.btnZmianaTrybu.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZmianaTrybu.Location = new System.Drawing.Point(173, 5);
            this.btnZmianaTrybu.Name = "btnZmianaTrybu";
            this.btnZmianaTrybu.Size = new System.Drawing.Size(104, 23);
            this.btnZmianaTrybu.TabIndex = 2;
            this.btnZmianaTrybu.Text = "Szczegóły";
            this.btnZmianaTrybu.UseVisualStyleBackColor = true;
            this.btnZmianaTrybu.Click += new System.EventHandler(this.btnZmianaTrybu_Click);
            // 
            // filterCheckBox1
            // 
            this.filterCheckBox1.AutoSize = true;
            this.filterCheckBox1.Grid = this.fxGridUbezpUmowa;
            this.filterCheckBox1.Location = new System.Drawing.Point(12, 9);
            this.filterCheckBox1.Name = "filterCheckBox1";
            this.filterCheckBox1.Size = new System.Drawing.Size(42, 17);
            this.filterCheckBox1.TabIndex = 1;
            this.filterCheckBox1.TabStop = false;
            this.filterCheckBox1.Text = "&Filtr";
            this.filterCheckBox1.UseVisualStyleBackColor = true;
            // 
            // fxGridUbezpUmowa
            // 
            this.fxGridUbezpUmowa.AutoSearchDelay = 5D;
            this.fxGridUbezpUmowa.ColumnInfo = resources.GetString("fxGridUbezpUmowa.ColumnInfo");
            this.fxGridUbezpUmowa.DataSource = this.bdsOkUbPodstawowe;
            this.fxGridUbezpUmowa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fxGridUbezpUmowa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.fxGridUbezpUmowa.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.fxGridUbezpUmowa.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.fxGridUbezpUmowa.Location = new System.Drawing.Point(3, 3);
            this.fxGridUbezpUmowa.Name = "fxGridUbezpUmowa";
            this.fxGridUbezpUmowa.OriginalFilter = "";
            this.fxGridUbezpUmowa.Rows.Count = 2;
            this.fxGridUbezpUmowa.Rows.DefaultSize = 17;
            this.fxGridUbezpUmowa.Rows.Fixed = 2;
            this.fxGridUbezpUmowa.Size = new System.Drawing.Size(810, 229);
            this.fxGridUbezpUmowa.StyleInfo = resources.GetString("fxGridUbezpUmowa.StyleInfo");
            this.fxGridUbezpUmowa.TabIndex = 4;
            // 
            // infraForm5Buttons1
            // 
            this.infraForm5Buttons1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.infraForm5Buttons1.BtnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm5Buttons1.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnDopisz.ImageIndex = 1;
            this.infraForm5Buttons1.BtnDopisz.Location = new System.Drawing.Point(36, 0);
            this.infraForm5Buttons1.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnDopisz.Name = "btnDopisz";
            this.infraForm5Buttons1.BtnDopisz.Size = new System.Drawing.Size(120, 23);
            this.infraForm5Buttons1.BtnDopisz.TabIndex = 2;
            this.infraForm5Buttons1.BtnDopisz.Text = "&Dopisz przerwę";
            this.infraForm5Buttons1.BtnDopisz.UseVisualStyleBackColor = true;
            // 
            // 
            // 
            this.infraForm5Buttons1.BtnDrukuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm5Buttons1.BtnDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnDrukuj.ImageIndex = 4;
            this.infraForm5Buttons1.BtnDrukuj.Location = new System.Drawing.Point(324, 0);
            this.infraForm5Buttons1.BtnDrukuj.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnDrukuj.Name = "btnDrukuj";
            this.infraForm5Buttons1.BtnDrukuj.TabIndex = 5;
            this.infraForm5Buttons1.BtnDrukuj.Text = "D&rukuj";
            this.infraForm5Buttons1.BtnDrukuj.UseVisualStyleBackColor = true;
            // 
            // 
            // 
            this.infraForm5Buttons1.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm5Buttons1.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnOk.ImageIndex = 0;
            this.infraForm5Buttons1.BtnOk.Location = new System.Drawing.Point(323, 23);
            this.infraForm5Buttons1.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm5Buttons1.BtnOk.Name = "btnOk";
            this.infraForm5Buttons1.BtnOk.TabIndex = 1;
            this.infraForm5Buttons1.BtnOk.Text = "&OK";
            this.infraForm5Buttons1.BtnOk.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.BtnOk.Visible = false;
            this.infraForm5Buttons1.BtnOkVisible = false;
            // 
            // 
            // 
            this.infraForm5Buttons1.BtnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm5Buttons1.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnUsun.ImageIndex = 3;
            this.infraForm5Buttons1.BtnUsun.Location = new System.Drawing.Point(243, 0);
            this.infraForm5Buttons1.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnUsun.Name = "btnUsun";
            this.infraForm5Buttons1.BtnUsun.TabIndex = 4;
            this.infraForm5Buttons1.BtnUsun.Text = "&Usuń";
            this.infraForm5Buttons1.BtnUsun.UseVisualStyleBackColor = true;
            // 
            // 
            // 
            this.infraForm5Buttons1.BtnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm5Buttons1.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnZmien.ImageIndex = 2;
            this.infraForm5Buttons1.BtnZmien.Location = new System.Drawing.Point(162, 0);
            this.infraForm5Buttons1.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnZmien.Name = "btnZmien";
            this.infraForm5Buttons1.BtnZmien.TabIndex = 3;
            this.infraForm5Buttons1.BtnZmien.Text = "&Zmień";
            this.infraForm5Buttons1.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.Location = new System.Drawing.Point(416, 5);
            this.infraForm5Buttons1.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm5Buttons1.Name = "infraForm5Buttons1";
            this.infraForm5Buttons1.Size = new System.Drawing.Size(399, 23);
            this.infraForm5Buttons1.TabIndex = 0;
            this.infraForm5Buttons1.DopiszClick += new System.EventHandler(this.infraForm5Buttons1_DopiszClick);
            this.infraForm5Buttons1.ZmienClick += new System.EventHandler(this.infraForm5Buttons1_ZmienClick);
            this.infraForm5Buttons1.UsunClick += new System.EventHandler(this.infraForm5Buttons1_UsunClick);
            this.infraForm5Buttons1.DrukujClick += new System.EventHandler(this.infraForm5Buttons1_DrukujClick);
            // 
            // tabCntrl
            // 
            this.tabCntrl.Controls.Add(this.tabUbezpUmowa);
            this.tabCntrl.Controls.Add(this.tabUbezpDodatkowe);
            this.tabCntrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCntrl.Location = new System.Drawing.Point(0, 84);
            this.tabCntrl.Name = "tabCntrl";
            this.tabCntrl.SelectedIndex = 0;
            this.tabCntrl.Size = new System.Drawing.Size(824, 261);
            this.tabCntrl.TabIndex = 5;
            this.tabCntrl.SelectedIndexChanged += new System.EventHandler(this.tabCntrl_SelectedIndexChanged);
            // 
            // tabUbezpUmowa
            // 
            this.tabUbezpUmowa.Controls.Add(this.fxGridUbezpUmowa);
            this.tabUbezpUmowa.Location = new System.Drawing.Point(4, 22);
            this.tabUbezpUmowa.Name = "tabUbezpUmowa";
            this.tabUbezpUmowa.Padding = new System.Windows.Forms.Padding(3);
            this.tabUbezpUmowa.Size = new System.Drawing.Size(816, 235);
            this.tabUbezpUmowa.TabIndex = 0;
            this.tabUbezpUmowa.Text = "Ubezpieczenie z tytułu umowy";
            this.tabUbezpUmowa.UseVisualStyleBackColor = true;
            // 
            // tabUbezpDodatkowe
            // 
            this.tabUbezpDodatkowe.Controls.Add(this.fxGridUbezpDodatkowe);
            this.tabUbezpDodatkowe.Location = new System.Drawing.Point(4, 22);
            this.tabUbezpDodatkowe.Name = "tabUbezpDodatkowe";
            this.tabUbezpDodatkowe.Padding = new System.Windows.Forms.Padding(3);
            this.tabUbezpDodatkowe.Size = new System.Drawing.Size(783, 235);
            this.tabUbezpDodatkowe.TabIndex = 1;
            this.tabUbezpDodatkowe.Text = "Dodatkowe ubezpieczenia";
            this.tabUbezpDodatkowe.UseVisualStyleBackColor = true;
            // 
            // fxGridUbezpDodatkowe
            // 
            this.fxGridUbezpDodatkowe.AutoSearchDelay = 5D;
            this.fxGridUbezpDodatkowe.ColumnInfo = resources.GetString("fxGridUbezpDodatkowe.ColumnInfo");
            this.fxGridUbezpDodatkowe.DataSource = this.bdsOkUbDodatkowe;
            this.fxGridUbezpDodatkowe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fxGridUbezpDodatkowe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.fxGridUbezpDodatkowe.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.fxGridUbezpDodatkowe.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.fxGridUbezpDodatkowe.Location = new System.Drawing.Point(3, 3);
            this.fxGridUbezpDodatkowe.Name = "fxGridUbezpDodatkowe";
            this.fxGridUbezpDodatkowe.OriginalFilter = "";
            this.fxGridUbezpDodatkowe.Rows.Count = 2;
            this.fxGridUbezpDodatkowe.Rows.DefaultSize = 17;
            this.fxGridUbezpDodatkowe.Rows.Fixed = 2;
            this.fxGridUbezpDodatkowe.Size = new System.Drawing.Size(518, 123);
            this.fxGridUbezpDodatkowe.StyleInfo = resources.GetString("fxGridUbezpDodatkowe.StyleInfo");
            this.fxGridUbezpDodatkowe.TabIndex = 5;
            // 
            // bdsOkUbDodatkowe
            // 
            this.bdsOkUbDodatkowe.DataMember = "XKOP_KPKUPiCUZUS";
            this.bdsOkUbDodatkowe.DataSource = this.bdsXKOP;
            this.bdsOkUbDodatkowe.Filter = "";
            this.bdsOkUbDodatkowe.CurrentChanged += new System.EventHandler(this.bdsOkUb_CurrentChanged);
            // 
            // btnZWUA
            // 
            this.btnZWUA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZWUA.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZWUA.Location = new System.Drawing.Point(74, 5);
            this.btnZWUA.Name = "btnZWUA";
            this.btnZWUA.Size = new System.Drawing.Size(93, 23);
            this.btnZWUA.TabIndex = 4;
            this.btnZWUA.Text = "Generuj ZWUA";
            this.btnZWUA.UseVisualStyleBackColor = true;
            this.btnZWUA.Click += new System.EventHandler(this.btnZWUA_Click);
            // 
            // FrmKPZUS_OKUB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 525);
            this.Name = "FrmKPZUS_OKUB";
            this.Text = "Okresy ubezpieczenia";
            this.Load += new System.EventHandler(this.FrmKPZUS_OKUB_Load);
            this.Shown += new System.EventHandler(this.FrmKPZUS_OKUB_Shown);
            this.groupNazwiskoImiona.ResumeLayout(false);
            this.groupNazwiskoImiona.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.panelNazwiskoImiona.ResumeLayout(false);
            this.panelFormularz.ResumeLayout(false);
            this.panelFormularz.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceWybraneOsoby)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kpzatrDataSet)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsOkUbPodstawowe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXKOP)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.pnlPanelPrzyciskow.ResumeLayout(false);
            this.pnlPanelPrzyciskow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fxGridUbezpUmowa)).EndInit();
            this.tabCntrl.ResumeLayout(false);
            this.tabUbezpUmowa.ResumeLayout(false);
            this.tabUbezpDodatkowe.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fxGridUbezpDodatkowe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsOkUbDodatkowe)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Parent binding source: its position selects the person whose rows both grids show.
        /// </summary>
        private System.Windows.Forms.BindingSource bdsXKOP;
        /// <summary>
        /// Lists the 'P' rows for the first tab; its filter is rebuilt by UstawFiltrDanych.
        /// </summary>
        private System.Windows.Forms.BindingSource bdsOkUbPodstawowe;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel lblKontaktyDataCzas;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel lblKontaktyOper;
        private System.Windows.Forms.Panel pnlPanelPrzyciskow;
        private Infra.Formy.FilterCheckBox filterCheckBox1;
        private Infra.Formy.InfraForm5Buttons infraForm5Buttons1;
        private Infra.Formy.InfraFlexGrid fxGridUbezpUmowa;
        private System.Windows.Forms.RadioButton rbWszystkieDane;
        private System.Windows.Forms.RadioButton rbDaneUmowy;
        private System.Windows.Forms.Button btnDopisanieOkresu;
        private System.Windows.Forms.Button btnZmianaTrybu;
        private Infra.KP.Komponent.UCWarunkiUmowyPanel ucWarunkiUmowyPanel;
        private System.Windows.Forms.TabControl tabCntrl;
        private System.Windows.Forms.TabPage tabUbezpUmowa;
        private System.Windows.Forms.TabPage tabUbezpDodatkowe;
        /// <summary>
        /// Lists the 'D' rows for the second tab; it shares the CurrentChanged handler with the 'P'
        /// list.
        /// </summary>
        private System.Windows.Forms.BindingSource bdsOkUbDodatkowe;
        private Infra.Formy.InfraFlexGrid fxGridUbezpDodatkowe;
        /// <summary>
        /// Read-only box holding the age at the contract's start, computed in
        /// WczytanieDanychWybranejUmowy.
        /// </summary>
        private System.Windows.Forms.TextBox txtlat;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnZWUA;

        #endregion
    }
}
