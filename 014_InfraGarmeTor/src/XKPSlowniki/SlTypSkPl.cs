/*
 * Lists payroll component types from the controller's data set in a grid grouped by dictionary
 * element, and shows the current row in read-only detail controls, with month and year limit views
 * on two further tabs. The form switches between a display mode, where the controls are bound to
 * the current row, read-only, and the grid is enabled, and an edit mode, where the bindings are
 * removed, the controls are writable, the grid is disabled and the OK/Anuluj panel is shown. Edits
 * are validated into a KPSlTypSkPl held in returnKPSl and saved through the controller. The same
 * field is what Szukaj returns. Callers create the form with InitSlTypSkPl, then open it with
 * WywolanieInfraMenu or Szukaj. Both set the accounting period before OtworzOkno filters and
 * groups the grid and shows the form modally.
 */
#region USING
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

using C1.Win.C1TrueDBGrid;
using C1.Win.C1Input;

using Infra.Standardy;
using Infra.Formy;
using Infra.InputConnects;
using Infra.Dane;
using Infra.Data.Dane;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKPSlowniki;
using Infra.GarmeTor.XKP.Pomocnicze;
using Infra.Bezpieczenstwo;
#endregion

namespace Infra.GarmeTor.XKPSlowniki
{
    public partial class SlTypSkPl : Form, IObslugaWOkresieWywolaniaInfraMenu
    {
        #region DEKLARACJE
        /// <summary>
        /// Controller that supplies the data set, operator permissions, save, delete and link
        /// checks, and the limit controller. Every data access in this form goes through it.
        /// </summary>
        CtrlKPSlTypSkPl refCtrl;
        /// <summary>
        /// Text log that the grid event handlers below append to, one line each, ending in a
        /// newline.
        /// </summary>
        public string zdarzenia = "";
        /// <summary>
        /// Current record as an object. It is filled by PrzeksztalcenieDoKPSlTypSkPl or
        /// NoweWartosciKPSlTypSkPl, read by ZapisDanych, btnUsun_Click and UstawKursorSiatki, and
        /// returned by Szukaj. It is set to null when row conversion throws.
        /// </summary>
        KPSlTypSkPl returnKPSl;

        /// <summary>
        /// Accounting period chosen in UstalOkresObrachunkowy; its dataOd feeds the date condition
        /// in WarunkiFiltrowania.
        /// </summary>
        XOkresy xokres;
        public XOkresy XOkres { get { return xokres; } }

        /// <summary>
        /// True from KontrolkiTrybEDYCJA until KontrolkiTrybDATASHOW.
        /// typslownikaCombo_SelectedIndexChanged reads it to decide whether to reapply the edit
        /// mask.
        /// </summary>
        bool kontrolkiTrybEDYCJA;
        /// <summary>
        /// Lets the Shown handler run the edit-then-display cycle only on the first showing.
        /// </summary>
        bool firstSHOW = true;
        /// <summary>
        /// Set by the grid's FilterChange event and cleared by the next RowColChange, which then
        /// runs SZTUCZKA once.
        /// </summary>
        bool zmianafiltra;

        /// <summary>
        /// A single limit view instance, moved into whichever limit tab is selected and taken out
        /// again when that tab is left.
        /// </summary>
        KPLimityView kontrolkaLimityView;
        /// <summary>
        /// Created in KontrolkiDataBindings but attached only while a limit tab is selected. Its
        /// DataSourceUpdateMode is Never, so the view never writes to the row; changes go through
        /// UserChangedNrTablicyKP instead.
        /// </summary>
        System.Windows.Forms.Binding kontrolkaLimityViewBinding;

        /// <summary>
        /// Dopisz or Modyfikuj, set by the buttons. NoweWartosciKPSlTypSkPl checks for duplicates
        /// only in Dopisz.
        /// </summary>
        TrybPracyDopiszModyfikujEnum trybPracy;
        #endregion DEKLARACJE

        #region WLASCIWOSCI
        public Uprawnienia UprawnieniaOperatora { get { return refCtrl.UprawnieniaOperatora; } }
        #endregion WLASCIWOSCI

        #region --- konstruktory ---
        /// <summary>
        /// Private; callers go through InitSlTypSkPl.
        /// </summary>
        private SlTypSkPl(CtrlKPSlTypSkPl ref_ctrlk)
        {
            InitializeComponent();

            // Must be assigned before the lines below, since the limit view, the bindings and the
            // button setup all read from the controller.
            refCtrl = ref_ctrlk;

            // The period radio group is hidden, but UstalOkresObrachunkowy still sets its radios,
            // and their state drives WarunkiFiltrowania.
            aktywnepozycjeGroup.Visible = false;
            kontrolkaLimityView = new KPLimityView(refCtrl.RefCtrlKPLimity);
            kontrolkaLimityView.Dock = DockStyle.Fill;

            // InitDataBindings must point bindingSource at the controller's data set before
            // KontrolkiTrybDATASHOW binds the detail controls to it.
            InitDataBindings();
            InitKontrolkiDefinicje();
            // Starts in display mode, which also creates the detail-control bindings for the first
            // time.
            KontrolkiTrybDATASHOW();

            // The grid is set up as a read-only, single-row-selection view; all editing happens in
            // the detail panel.
            grid.DataView = C1.Win.C1TrueDBGrid.DataViewEnum.GroupBy;
            grid.GroupByAreaVisible = false;
            grid.AllowUpdate = false;
            grid.AllowColSelect = false;
            grid.AllowRowSelect = true;
            grid.EmptyRows = false;
            grid.MaintainRowCurrency = true;
            grid.MultiSelect = C1.Win.C1TrueDBGrid.MultiSelectEnum.None;
            grid.GroupText += new C1.Win.C1TrueDBGrid.GroupTextEventHandler(gridSkladniki_GroupText);
            grid.RowColChange += new C1.Win.C1TrueDBGrid.RowColChangeEventHandler(gridSkladniki_RowColChange);

            // The limit view can disable the four-button panel; tabOpis_Deselecting enables it
            // again.
            kontrolkaLimityView.DisableAddModifyDelete += DisablePanelInfra4Buttons;
            kontrolkaLimityView.UserChangedNrTablicyKP += kontrolkaLimityView_UserChangedNrTablicyKP;

            filterCheckBox.Checked = false;
            grid.FilterChange += new EventHandler(gridSkladniki_FilterChange);

            // Both groups start hidden. Their VisibleChanged handlers dock them to Fill only while
            // they are visible.
            groupOpisAbsencji.Visible = false;
            groupOpisAbsencji.VisibleChanged += new EventHandler(groupOpisAbsencji_VisibleChanged);
            groupOpisSkladnika.Visible = false;
            groupOpisSkladnika.VisibleChanged += new EventHandler(groupOpisSkladnika_VisibleChanged);

            infraForm4Buttons.OkClick += new EventHandler(BtnOk_Click);
            infraForm4Buttons.DopiszClick += new EventHandler(btnDopisz_Click);
            infraForm4Buttons.ZmienClick += new EventHandler(btnZmien_Click);
            infraForm4Buttons.UsunClick += new EventHandler(btnUsun_Click);
            buttonAnuluj.Click += new EventHandler(buttonAnuluj_Click);
            buttonOK.Click += new EventHandler(buttonOK_Click);
            bindingSource.CurrentChanged += new EventHandler(bindingSource_CurrentChanged);
            aktywnewokresieRadio.CheckedChanged += new EventHandler(WarunkiFiltrowania_Changed);
            Shown += new EventHandler(SlTypSkPl_Shown);
            // Registers the two text boxes, so that InfraFormExtender.Validate(this) in
            // NoweWartosciKPSlTypSkPl checks them as required fields.
            InfraFormExtender.DodajDoListy(symboltypuText, this);
            InfraFormExtender.DodajDoListy(nazwaText, this);
            infraFormExtender.ExtendForm();
        }

        /// <summary>
        /// When the user picks another limit table, the current row is converted and nrTablicyKP is
        /// set to the header's number, or to 0 when there is no header; the record is then saved at
        /// once. For example, a header with nrTablicyKP 5 stores 5. A failed save shows "błąd" in
        /// the view.
        /// </summary>
        void kontrolkaLimityView_UserChangedNrTablicyKP(KPLimityView.UserChangedNrTablicyKPEventArgs e)
        {
            if (PrzeksztalcenieDoKPSlTypSkPl())
            {
                returnKPSl.nrTablicyKP = (e.RefKPLimityNaglowki == null ? 0 : (int)e.RefKPLimityNaglowki.nrTablicyKP);
                if (!ZapisDanych()) kontrolkaLimityView.NrTablicyKP = "błąd";
            }
        }

        void DisablePanelInfra4Buttons() { panelInfra4Buttons.Enabled = false; }

        void EnablePanelInfra4Buttons() { panelInfra4Buttons.Enabled = true; }

        /// <summary>
        /// Only raises the flag; the cursor nudge is deferred to the next RowColChange.
        /// </summary>
        void gridSkladniki_FilterChange(object sender, EventArgs e)
        {
            zmianafiltra = true;
        }

        /// <summary>
        /// From here to gridSkladniki_DataSourceChanged, each handler only appends the event name
        /// and, where available, one event detail to zdarzenia.
        /// </summary>
        void gridSkladniki_SelChange(object sender, C1.Win.C1TrueDBGrid.CancelEventArgs e)
        {
            zdarzenia += "gridSkladniki_SelChange \n";
        }

        void gridSkladniki_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            zdarzenia += "gridSkladniki_Validating \n";
        }

        void gridSkladniki_RegionChanged(object sender, EventArgs e)
        {
            zdarzenia += "gridSkladniki_RegionChanged\n";
        }

        void gridSkladniki_GroupInterval(object sender, C1.Win.C1TrueDBGrid.GroupIntervalEventArgs e)
        {
            zdarzenia += "gridSkladniki_GroupInterval "+e.Value.ToString()+"\n";
        }

        void gridSkladniki_Filter(object sender, C1.Win.C1TrueDBGrid.FilterEventArgs e)
        {
            zdarzenia += "gridSkladniki_Filter " + e.Condition + "\n";
        }

        void gridSkladniki_Expand(object sender, C1.Win.C1TrueDBGrid.BandEventArgs e)
        {
            zdarzenia +="gridSkladniki_Expand\n";
        }

        void gridSkladniki_Collapse(object sender, C1.Win.C1TrueDBGrid.BandEventArgs e)
        {
            zdarzenia += "gridSkladniki_Collapse "+e.Band.ToString()+"\n";
        }

        void gridSkladniki_Layout(object sender, LayoutEventArgs e)
        {
            zdarzenia += "gridSkladniki_Layout " + e.AffectedProperty + "\n";
        }

        void gridSkladniki_Invalidated(object sender, InvalidateEventArgs e)
        {
            zdarzenia += "gridSkladniki_Invalidated " + e.InvalidRect.ToString() + "\n";
        }

        void gridSkladniki_GroupAggregate(object sender, C1.Win.C1TrueDBGrid.GroupTextEventArgs e)
        {
            zdarzenia += "gridSkladniki_GroupAggregate " + e.GroupText + "\n";
        }

        void gridSkladniki_DataSourceChanged(object sender, EventArgs e)
        {
            zdarzenia += "gridSkladniki_DataSourceChanged\n";
        }

        #endregion --- konstruktory ---
        #region --- ROBOCZE ---
        /// <summary>
        /// Rebinds to the controller's data set, replacing the form's own kpsklplDataSet instance.
        /// The list is sorted by the TypSkPl column, so the grid and the navigator follow symbol
        /// order.
        /// </summary>
        private void InitDataBindings()
        {
            bindingSource.DataSource = refCtrl.SKLPLDataSet;
            bindingSource.DataMember = refCtrl.SKLPLDataSet.KPSlTypSkPl.TableName;
            bindingSource.Sort = refCtrl.SKLPLDataSet.KPSlTypSkPl.TypSkPlColumn.ColumnName;
        }

        private void InitKontrolkiDefinicje()
        {
            // DropDownList allows only entries from TypSlownikaSklPlac.ListaTypowArray, with
            // Symbol as the value and Opis as the displayed text.
            typslownikaCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            typslownikaCombo.DataSource = Infra.GarmeTor.XKP.StrukturyDanychKP.TypSlownikaSklPlac.ListaTypowArray;
            typslownikaCombo.ValueMember = "Symbol";
            typslownikaCombo.DisplayMember = "Opis";
            typslownikaCombo.SelectedIndexChanged += new EventHandler(typslownikaCombo_SelectedIndexChanged);

            symboltypuText.TrimEnd = true;
            zaliczswietaCheck._WlaczOpisInfra(groupOpisAbsencji);

            // The date is optional: DBNull is formatted as null and shown as empty text. The group
            // holding it stays hidden.
            aktywnydoDate._Wymagane = false;
            aktywnydoDate.BindingFormatting += new ConvertEventHandler(secure_BindingFormatting);
            aktywnydoDate.NullText = "";
            aktywnydoDate.ValueChanged += new EventHandler(aktywnydoDate_ValueChanged);
            groupAktywny.Visible = false;
        }

        /// <summary>
        /// KontrolkiTrybDATASHOW calls this on every run, after edit mode has called
        /// KontrolkiWylaczDataBindings on the same group boxes. WinForms rejects two bindings to
        /// the same property of one control.
        /// </summary>
        private void KontrolkiDataBindings()
        {
            this.typslownikaCombo.DataBindings.Add("SelectedValue", this.bindingSource, this.refCtrl.SKLPLDataSet.KPSlTypSkPl.SySlowSkPlColumn.ColumnName);
            this.symboltypuText.DataBindings.Add("Text", this.bindingSource, this.refCtrl.SKLPLDataSet.KPSlTypSkPl.TypSkPlColumn.ColumnName);
            this.nazwaText.DataBindings.Add("Text", this.bindingSource, this.refCtrl.SKLPLDataSet.KPSlTypSkPl.NazwaSkrColumn.ColumnName);
            this.zaliczswietaCheck.DataBindings.Add("Checked", this.bindingSource, this.refCtrl.SKLPLDataSet.KPSlTypSkPl.ZaliczacSwietaColumn.ColumnName);

            // Only built here; tabOpis_Selecting attaches it to the limit view and
            // tabOpis_Deselecting clears it.
            kontrolkaLimityViewBinding = new System.Windows.Forms.Binding("NrTablicyKP", this.bindingSource, refCtrl.SKLPLDataSet.XSlSkPl.NrTablicyKPColumn.ColumnName);
            kontrolkaLimityViewBinding.DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never;

            System.Windows.Forms.Binding tdb = new System.Windows.Forms.Binding("Value", this.bindingSource, refCtrl.SKLPLDataSet.XSlSkPl.DataWaznosciColumn.ColumnName);
            aktywnydoDate.DataBindings.Add(tdb);
        }

        /// <summary>
        /// Prepares empty fields for a new record. The date is set to XKPConst.DataZerowa; if that
        /// lies below DataMinimalna, aktywnydoDate_ValueChanged turns it into a null value.
        /// </summary>
        private void KontrolkiCzyszczenieZawartosci()
        {
            symboltypuText.Text = "";
            nazwaText.Text = "";
            zaliczswietaCheck.Checked = false;
            aktywnydoDate.Value = Infra.GarmeTor.XKP.XKPConst.DataZerowa;
        }

        /// <summary>
        /// Validates in order: first the registered required fields through the extender, then the
        /// combo, which must have a value whose first character becomes sySlowSkPl, then, in Dopisz
        /// mode, uniqueness of the pair (sySlowSkPl, symbol). For example, value "A" with symbol
        /// "X1" already present shows the XKP025 message and returns false. Any exception returns
        /// false with XKP008. returnKPSl is replaced only on success.
        /// </summary>
        private bool NoweWartosciKPSlTypSkPl()
        {
            bool ok = InfraFormExtender.Validate(this);
            if (!ok) return ok;

            KPSlTypSkPl dane = new KPSlTypSkPl();
            try
            {
                if (typslownikaCombo.SelectedValue == null || typslownikaCombo.SelectedValue.ToString().Length < 1) { OknaDialogowe.AsteriskSzablon(XKP.KomunikatyGARMETOR.XKP.XKP018("ELEMENT SŁOWNIKA")); return false; }
                else dane.sySlowSkPl = (char)typslownikaCombo.SelectedValue.ToString()[0];

                // Checked only when adding, because in Modyfikuj the symbol and combo are
                // read-only, so the key cannot change.
                if (trybPracy == TrybPracyDopiszModyfikujEnum.Dopisz && KPSlTypSkPl.CzyIstnieje(dane.sySlowSkPl, symboltypuText.Text))
                {
                    OknaDialogowe.AsteriskSzablon(XKP.KomunikatyGARMETOR.XKP.XKP025("TYPY SKŁADNIKÓW PŁAC", typslownikaCombo.Text.ToUpper()));
                    return false;
                }

                dane.typSkPl = symboltypuText.Text;
                dane.nazwaSkr = nazwaText.Text;
                dane.zaliczacSwieta = zaliczswietaCheck.Checked;
            }
            catch
            {
                OknaDialogowe.AsteriskSzablon(XKP.KomunikatyGARMETOR.XKP.XKP008("CHARAKTERYSTYKA SKŁADNIKA PŁACY")); return false;
            }
            returnKPSl = dane; return true;
        }

        /// <summary>
        /// Writes to the database first and updates the in-memory data set only if that succeeds,
        /// so the grid reflects only saved records. A failure shows XKP020 and returns false.
        /// </summary>
        private bool ZapisDanych()
        {
            bool ok = false;
            if (refCtrl.ZapisanieDanychDoBazy(returnKPSl))
            {
                ok = true;
                refCtrl.ZapamietanieDanychDataSet(returnKPSl);
            }
            else OknaDialogowe.AsteriskSzablon(XKP.KomunikatyGARMETOR.XKP.XKP020("CHARAKTERYSTYKA SKŁADNIKA PŁAC"));
            return ok;
        }

        private void KontrolkiWylaczDataBindings()
        {
            XKP.Pomocnicze.GroupBoxAutomation.WylaczDataBindings(groupAktywny);
            XKP.Pomocnicze.GroupBoxAutomation.WylaczDataBindings(groupOpisAbsencji);
            XKP.Pomocnicze.GroupBoxAutomation.WylaczDataBindings(groupOpisSkladnika);
            XKP.Pomocnicze.GroupBoxAutomation.WylaczDataBindings(groupOpisSymbolu);
        }

        private void KontrolkiReadOnly(bool czyreadonly)
        {
            XKP.Pomocnicze.GroupBoxAutomation.WszystkieKontrolkiReadOnly(groupOpisSymbolu, czyreadonly);
            XKP.Pomocnicze.GroupBoxAutomation.WszystkieKontrolkiReadOnly(groupAktywny, czyreadonly);
            XKP.Pomocnicze.GroupBoxAutomation.WszystkieKontrolkiReadOnly(groupOpisAbsencji, czyreadonly);
            XKP.Pomocnicze.GroupBoxAutomation.WszystkieKontrolkiReadOnly(groupOpisSkladnika, czyreadonly);
        }

        /// <summary>
        /// In edit mode the four buttons are disabled, and OK/Anuluj become the only actions.
        /// </summary>
        private void PrzyciskiInfraForm4ButtonsEDYCJA()
        {
            infraForm4Buttons.BtnOkVisible = false;
            infraForm4Buttons.Enabled = false;
            panelOKAnuluj.Visible = true;
        }

        /// <summary>
        /// Hides OK/Anuluj and re-enables the four buttons. The OK button is made visible when the
        /// dictionary mode is at least PrzegladRozszerzonyPobieranie.
        /// </summary>
        private void PrzyciskiInfraForm4ButtonsDATASHOW()
        {
            panelOKAnuluj.Visible = false;
            infraForm4Buttons.Enabled = true;
            if (refCtrl.TrybPracySlownika >= TrybPracySlownikaEnum.PrzegladRozszerzonyPobieranie) infraForm4Buttons.BtnOkVisible = true;
        }

        /// <summary>
        /// Bindings are removed first so that typed values do not reach the row before a save. The
        /// grid is disabled so that the current row cannot change mid-edit. Any exception falls
        /// back to display mode.
        /// </summary>
        private void KontrolkiTrybEDYCJA()
        {
            try
            {
                KontrolkiWylaczDataBindings();
                KontrolkiReadOnly(false);
                grid.Enabled = false;
                PrzyciskiInfraForm4ButtonsEDYCJA();

                // The dictionary element cannot be changed while editing.
                typslownikaCombo.ReadOnly = true;

                // Trailing padding is trimmed before the two-position mask is applied.
                symboltypuText.Text = symboltypuText.Text.TrimEnd();
                symboltypuText.EditMask = ">aa";

                // Key events from the extender are suppressed, and the form's own KeyPress handler
                // takes over Enter and Escape. Display mode reverses both.
                infraFormExtender.SupressKeyEvents = true;
                kontrolkiTrybEDYCJA = true;
                this.PerformLayout();
                this.KeyPress += new KeyPressEventHandler(SlTypSkPl_KeyPress);
            }
            catch { KontrolkiTrybDATASHOW(); }
        }

        /// <summary>
        /// Enter moves focus to the next tab-stop control, wrapping around and including nested
        /// controls. Escape acts as Anuluj.
        /// </summary>
        private void SlTypSkPl_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                Control activecontrol = XKP.Pomocnicze.ControlContainerAutomation.FindActiveControl(this);
                (sender as Form).SelectNextControl(activecontrol, true, true, true, true);
            }
            else if (e.KeyChar == (char)Keys.Escape)
                buttonAnuluj_Click(this, null);
        }

        /// <summary>
        /// Clears the mask and validation errors, restores the display buttons and read-only state,
        /// then rebinds. Layout of the tab page is suspended during these steps.
        /// </summary>
        private void KontrolkiTrybDATASHOW()
        {
            tabpageCharakterystyka.SuspendLayout();

            symboltypuText.EditMask = "";
            symboltypuText._ClearErrors();
            nazwaText._ClearErrors();
            typslownikaCombo._ClearErrors();

            PrzyciskiInfraForm4ButtonsDATASHOW();
            KontrolkiReadOnly(true);
            // Rebinding makes the controls show the current row's stored values again, which is
            // how Anuluj discards typed changes.
            KontrolkiDataBindings();
            // Removing a handler that is not attached does nothing in C#, so calling this from the
            // constructor is harmless.
            this.KeyPress -= new KeyPressEventHandler(SlTypSkPl_KeyPress);
            infraFormExtender.SupressKeyEvents = false;

            tabpageCharakterystyka.ResumeLayout(true);

            grid.Enabled = true;
            kontrolkiTrybEDYCJA = false;
        }

        /// <summary>
        /// Converts bindingSource.Current into returnKPSl. With no current row, or a current item
        /// that is not a DataRowView, it shows XKP015 and returns false. If the conversion itself
        /// throws, returnKPSl becomes null and false is returned without a message.
        /// </summary>
        private bool PrzeksztalcenieDoKPSlTypSkPl()
        {
            DataRow drow = null;

            try
            {
                drow = ((DataRowView)bindingSource.Current).Row;
            }
            catch
            {
            }
            if (drow == null)
            {
                OknaDialogowe.AsteriskSzablon(XKP.KomunikatyGARMETOR.XKP.XKP015(""));
                return false;
            }

            KPSKLPLDataSet.XSlSkPlDataTable tab = refCtrl.SKLPLDataSet.XSlSkPl;

            try { returnKPSl = KPSlTypSkPl.DataRow2KPSlTypSkPl(drow); }
            catch { returnKPSl = null; return false; }
            return true;
        }

        /// <summary>
        /// 0 selects the firm's period and all items; any other number loads that period and checks
        /// the active-in-period radio. The period is assigned before the radio changes, so the
        /// CheckedChanged handler already sees the new xokres. The handler fires only when the
        /// radio's state actually changes.
        /// </summary>
        void UstalOkresObrachunkowy(int okresobrach)
        {
            if (okresobrach == 0)
            {
                xokres = CntrlXOkresy.okresFirmy;
                wszystkiepozycjeRadio.Checked = true;
                return;
            }
            xokres = XOkresy.DajXOkres(okresobrach);
            aktywnewokresieRadio.Checked = true;
        }

        /// <summary>
        /// Clears grouping, rebinds and filters, then groups by SySlowSkPl with groups expanded.
        /// ShowDialog blocks until the form closes, so callers read returnKPSl afterwards.
        /// </summary>
        void OtworzOkno(IWin32Window oknoRodzica)
        {
            this.SuspendLayout();
            grid.GroupedColumns.Clear();
            grid.Rebind(true);
            WarunkiFiltrowania();

            C1DataColumn dc = grid.Columns["SySlowSkPl"];
            dc.GroupInfo.OutlineMode = C1.Win.C1TrueDBGrid.OutlineModeEnum.StartExpanded;
            dc.GroupInfo.HeaderText = "Custom";

            if (dc != null)
            {
                grid.GroupedColumns.Add(dc);
            }
            this.ResumeLayout(true);
            ShowDialog(oknoRodzica);
        }
        void UstawKursorSiatki()
        {
            // Moves the cursor to the row whose symbol equals returnKPSl.typSkPl; does nothing
            // without a record.
            if (returnKPSl == null) return;
            KPSKLPLDataSet.XSlSkPlDataTable tab = refCtrl.SKLPLDataSet.XSlSkPl;
            bindingSource.Position = bindingSource.Find(tab.TypSkPlColumn.ColumnName, returnKPSl.typSkPl);
        }

        void WarunkiFiltrowania()
        {
            // Both binding sources are suspended so the filter change is applied in one refresh.
            bindingSource.SuspendBinding();
            bindingSourceTypSkPl.SuspendBinding();
            string filter, filter1, filter2;
            filter = filter1 = filter2 = "";

            // The type condition comes from the controller's dictionary symbol and type mask.
            TypSkladnikaPlacy typskpl = new TypSkladnikaPlacy(refCtrl.SymbolSlSkPl, refCtrl.MaskaTypSkPl);
            if (typskpl != null)
                filter2 = filter1 = XSlSkPl.FiltrTypSkPl_EXP(typskpl);

            if (!wszystkiepozycjeRadio.Checked)
            {
                filter = XKP.Pomocnicze.XKPCustomFormat.ShortDate4Expression(xokres.dataOd);
                XKP.Pomocnicze.XKPCustomFormat.ShortDate4Expression(xokres.dataDo);

                if (filter1.Length > 0) filter1 += " and ";
                // Rows with no DataWaznosci are treated as never expiring through a far-future
                // constant, so they pass any period-start comparison.
                filter1 += "(ISNULL(DataWaznosci,CONVERT('9999-12-31',System.DateTime))>='" + filter + "')";
            }
            bindingSource.Filter = filter2;
            bindingSource.ResumeBinding();
            bindingSourceTypSkPl.ResumeBinding();
        }

        /// <summary>
        /// Net move back by one, or no move at position 0. For example, 3 goes to 2, then 3, then
        /// 2; 0 stays at 0, goes to 1, then back to 0. With two or more rows, position changes
        /// occur, which refreshes the bound controls and the status bar after a filter change.
        /// </summary>
        void SZTUCZKA() { bindingSource.MovePrevious(); bindingSource.MoveNext(); bindingSource.MovePrevious(); }
        #endregion --- ROBOCZE ---
        #region IBazowyWywolaniaInfraMenu

        /// <summary>
        /// Menu entry point. OK is shown unless the dictionary is in full-service mode.
        /// </summary>
        public void WywolanieInfraMenu(int okresobrach, IWin32Window oknoRodzica)
        {
            UstalOkresObrachunkowy(okresobrach);
            infraForm4Buttons.BtnOk.Visible = refCtrl.TrybPracySlownika != TrybPracySlownikaEnum.PelnaObsluga;
            OtworzOkno(oknoRodzica);
        }
        #endregion IBazowyWywolaniaInfraMenu

        #region STATYCZNE
        /// <summary>
        /// Factory for the private constructor; it also sets the window title.
        /// </summary>
        public static SlTypSkPl InitSlTypSkPl(CtrlKPSlTypSkPl ref_ctrl)
        {
            SlTypSkPl w = new SlTypSkPl(ref_ctrl);
            w.Text = "Typy składników płac.";
            return w;
        }
        #endregion STATYCZNE
        #region METODY_PUBLICZNE
        /// <summary>
        /// Picker mode: OK is shown and made the accept button, so Enter runs BtnOk_Click, which
        /// fills returnKPSl and closes. After the modal window returns, the accept button is reset.
        /// If the window was closed without OK, whatever returnKPSl last held is returned, possibly
        /// null.
        /// </summary>
        internal KPSlTypSkPl Szukaj(int okresobrach, IWin32Window oknoRodzica)
        {
            this.infraForm4Buttons._PokazOK(); this.AcceptButton = this.infraForm4Buttons.BtnOk;
            this.ShowInTaskbar = false;
            UstalOkresObrachunkowy(okresobrach);
            OtworzOkno(oknoRodzica);
            this.AcceptButton = null;
            return returnKPSl;
        }
        #endregion METODY_PUBLICZNE
        #region COMMANDY

        #region --- GRUPY ---

        /// <summary>
        /// A group fills the remaining space only while it is visible.
        /// </summary>
        void groupOpisSkladnika_VisibleChanged(object sender, EventArgs e)
        {
            groupOpisSkladnika.Dock = groupOpisSkladnika.Visible ? DockStyle.Fill : DockStyle.None;
        }

        void groupOpisAbsencji_VisibleChanged(object sender, EventArgs e)
        {
            groupOpisAbsencji.Dock = groupOpisAbsencji.Visible ? DockStyle.Fill : DockStyle.None;
        }

        #endregion --- GRUPY ---
        #region --- POLA ---

        /// <summary>
        /// Values before DataMinimalna are stored as a database null rather than as a placeholder
        /// date.
        /// </summary>
        void aktywnydoDate_ValueChanged(object sender, EventArgs e)
        {
            if (aktywnydoDate.Value < XKP.XKPConst.DataMinimalna)
                aktywnydoDate.ValueIsDbNull = true;
        }

        /// <summary>
        /// Turns DBNull into null for the date control, so an empty date shows NullText instead of
        /// failing to format.
        /// </summary>
        void secure_BindingFormatting(object sender, ConvertEventArgs e)
        {
            if (e.Value == null) return;
            if (e.Value.GetType() == typeof(DBNull)) e.Value = null;
        }

        #endregion --- POLA ---
        #region --- FORMS ---

        /// <summary>
        /// On each showing, the groups are synced with the combo. The first showing also runs one
        /// edit-then-display cycle to settle bindings and read-only states, then focuses the grid.
        /// </summary>
        void SlTypSkPl_Shown(object sender, EventArgs e)
        {
            typslownikaCombo_SelectedIndexChanged(this, null);
            if(firstSHOW)
            {
                this.SuspendLayout();
                KontrolkiTrybEDYCJA();
                KontrolkiTrybDATASHOW();
                firstSHOW = false;
                this.ResumeLayout(true);
            }
            grid.PerformLayout();
            grid.Select();
        }

        /// <summary>
        /// In edit mode the symbol mask is reapplied. The second binding source is filtered to the
        /// selected dictionary element. Only the Absencja element shows the absence group; every
        /// other value hides both groups.
        /// </summary>
        void typslownikaCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            groupOpisSymbolu.SuspendLayout();
            groupOpisAbsencji.SuspendLayout();
            groupOpisSkladnika.SuspendLayout();
            if (typslownikaCombo.SelectedValue != null)
            {
                if (kontrolkiTrybEDYCJA) symboltypuText.EditMask = ">aa";

                // For example, value "A" gives the filter "SySlowSkPl='A'".
                bindingSourceTypSkPl.Filter = refCtrl.SKLPLDataSet.KPSlTypSkPl.SySlowSkPlColumn.ColumnName + "='" + typslownikaCombo.SelectedValue.ToString() + "'";
            }

            // Like the block above, this line is guarded; a null SelectedValue hides both groups.
            if (typslownikaCombo.SelectedValue != null && typslownikaCombo.SelectedValue.ToString() == TypSlownikaSklPlac.Absencja.Symbol)
            {
                groupOpisAbsencji.Visible = true;
                groupOpisSkladnika.Visible = false;
            }
            else
            {
                groupOpisAbsencji.Visible = false;
                groupOpisSkladnika.Visible = false;
            }
            groupOpisSymbolu.ResumeLayout(true);
            groupOpisAbsencji.ResumeLayout(true);
            groupOpisSkladnika.ResumeLayout(true);
        }

        void gridSkladniki_GroupText(object sender, GroupTextEventArgs e)
        {
            // The header reads "składniki", then the group symbol, then its upper-cased
            // description. If the lookup fails, the grid's default text is kept.
            try { e.Text = "składniki " + e.GroupText + " " + TypSlownikaSklPlac.ListaTypow[e.GroupText].OpisBasis.ToUpper(); }
            catch { }
        }

        void gridSkladniki_RowColChange(object sender, RowColChangeEventArgs e)
        {
            // Runs the cursor nudge once for the first row or column change after a filter change.
            if (zmianafiltra)
            {
                zmianafiltra = false;
                SZTUCZKA();
            }
        }

        #endregion --- FORMS ---
        #region --- BINDINGSOURCE ---

        /// <summary>
        /// Fills the status bar from the current row, converted to XSlSkPl: the short date of
        /// dataCzas and the operator's description. A missing row, a failed cast or a failed
        /// conversion blanks both labels.
        /// </summary>
        private void bindingSource_CurrentChanged(object sender, EventArgs e)
        {
            bool ok = true;
            XSlSkPl dane = null;
            DataRow drow = null;
            try
            {
                drow = ((DataRowView)bindingSource.Current).Row;
                if (drow == null) ok = false;
            }
            catch { ok = false; }

            if (ok) try { dane = XSlSkPl.DataRow2XSlSkPl(drow); }
                catch { ok = false; }

            if (ok)
            {
                 statusDataAktualizacji.Text = dane.dataCzas.ToShortDateString();
                 statusOperator.Text = refCtrl.UprawnieniaOperatora.DajOpisUzytkownika(dane.oper);
            }
            else statusDataAktualizacji.Text = statusOperator.Text = "";
        }

        #endregion --- BINDINGSOURCE ---
        #region --- WLACZNIKI ---

        /// <summary>
        /// Refilters, focuses the grid, and nudges the cursor so that the bound controls follow the
        /// new filter.
        /// </summary>
        void WarunkiFiltrowania_Changed(object sender, EventArgs e)
        {
            WarunkiFiltrowania();
            grid.Select();
            SZTUCZKA();
        }
        #endregion --- WLACZNIKI ---
        #region --- INNE ---
        void BtnOk_Click(object sender, EventArgs e)
        {
            // Closes only when the current row converts; the converted record stays in returnKPSl
            // for Szukaj.
            if (PrzeksztalcenieDoKPSlTypSkPl()) this.Close();            
        }

        /// <summary>
        /// On the characteristic tab, enters edit mode, clears the fields, syncs the groups and
        /// focuses the symbol. On a limit tab, the buttons are disabled while the limit view's add
        /// call runs, and the display state is restored afterwards; OK/Anuluj are hidden because
        /// the limit view handles its own editing.
        /// </summary>
        void btnDopisz_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();

            if (tabOpis.SelectedTab == tabpageCharakterystyka)
            {
                trybPracy = TrybPracyDopiszModyfikujEnum.Dopisz;
                KontrolkiTrybEDYCJA();
                KontrolkiCzyszczenieZawartosci();
                typslownikaCombo_SelectedIndexChanged(this, null);
                symboltypuText.Select();
            }
            else
            {
                PrzyciskiInfraForm4ButtonsEDYCJA();
                panelOKAnuluj.Visible = false;

                if (tabOpis.SelectedTab == tabpageLimitMC)
                    kontrolkaLimityView.OtwarcieOknaEdycjiLimituMC(TrybPracyDopiszModyfikujEnum.Dopisz);
                else if (tabOpis.SelectedTab == tabpageLimitROK)
                    kontrolkaLimityView.OtwarcieOknaEdycjiLimituROK(TrybPracyDopiszModyfikujEnum.Dopisz);

                PrzyciskiInfraForm4ButtonsDATASHOW();
            }
            this.ResumeLayout(true);
        }

        /// <summary>
        /// Same flow as adding, but the combo and symbol are locked so that the record's key stays
        /// unchanged, and focus goes to the name.
        /// </summary>
        void btnZmien_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();

            if (tabOpis.SelectedTab == tabpageCharakterystyka)
            {
                trybPracy = TrybPracyDopiszModyfikujEnum.Modyfikuj;
                KontrolkiTrybEDYCJA();
                typslownikaCombo.ReadOnly = true;
                symboltypuText.ReadOnly = true;
                nazwaText.Select();
            }
            else
            {
                PrzyciskiInfraForm4ButtonsEDYCJA();
                panelOKAnuluj.Visible = false;

                if (tabOpis.SelectedTab == tabpageLimitMC)
                    kontrolkaLimityView.OtwarcieOknaEdycjiLimituMC(TrybPracyDopiszModyfikujEnum.Modyfikuj);
                else if (tabOpis.SelectedTab == tabpageLimitROK)
                    kontrolkaLimityView.OtwarcieOknaEdycjiLimituROK(TrybPracyDopiszModyfikujEnum.Modyfikuj);

                PrzyciskiInfraForm4ButtonsDATASHOW();
            }
            this.ResumeLayout(true);
        }

        /// <summary>
        /// On the characteristic tab, deletion is blocked when the controller reports links
        /// (XKP026); otherwise it needs a Yes to a question naming the symbol and name. After a
        /// successful delete the cursor moves back one row. Limit tabs delegate deletion to the
        /// limit view.
        /// </summary>
        void btnUsun_Click(object sender, EventArgs e)
        {
            if (tabOpis.SelectedTab == tabpageCharakterystyka)
            {
                if (!PrzeksztalcenieDoKPSlTypSkPl()) return;

                if (refCtrl.PowiazaniaObiektuKPSlTypSkPl(returnKPSl)) { OknaDialogowe.AsteriskSzablon(XKP.KomunikatyGARMETOR.XKP.XKP026("SYMBOL TYPU SKŁADNIKA PŁACOWEGO")); return; }

                if (OknaDialogowe.QuestionSzablon("Czy usunąć typ składnika: \n" + returnKPSl.typSkPl + "  " + returnKPSl.nazwaSkr + " ?") != DialogResult.Yes) return;
                if (refCtrl.UsuniecieZapisu(returnKPSl,this))
                    this.bindingSource.MovePrevious();
                else
                    OknaDialogowe.WarningSzablon(XKP.KomunikatyGARMETOR.XKP.XKP019("CHARAKTERYSTYKA SKŁADNIKA PŁAC"));
            }
            else
            {
                if (tabOpis.SelectedTab == tabpageLimitMC)
                    kontrolkaLimityView.UsuwanieLimituMC();
                else if (tabOpis.SelectedTab == tabpageLimitROK)
                    kontrolkaLimityView.UsuwanieLimituROK();
            }
        }

        void btnDrukuj_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stays in edit mode when validation or the save fails, so the user can correct the input.
        /// </summary>
        void buttonOK_Click(object sender, EventArgs e)
        {
            if (NoweWartosciKPSlTypSkPl())
            {
                if (ZapisDanych())
                    KontrolkiTrybDATASHOW();
            }
        }

        void buttonAnuluj_Click(object sender, EventArgs e)
        {
            // Returns to display mode, where rebinding restores the row's stored values.
            KontrolkiTrybDATASHOW();
        }

        void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the limit headers dictionary through the limit controller, using this
            // operator's permissions.
            CtrlKPLimity.DajUchwyt(refCtrl.UprawnieniaOperatora).WywolanieSlLimityNaglowkiPomocZPelnaObsluga(null, this);
        }

        /// <summary>
        /// Loads the month or year limits into the shared view, places it in the selected page, and
        /// attaches the NrTablicyKP binding. Deselecting clears the binding, so it is never added
        /// twice.
        /// </summary>
        void tabOpis_Selecting(object sender, TabControlCancelEventArgs e)
        {
            bool add = false;
            if (e.TabPage == tabpageLimitMC)
            {
                kontrolkaLimityView.UstawLimityMC(refCtrl.RefCtrlKPLimity);
                add = true;
            }
            else if (e.TabPage == tabpageLimitROK)
            {
                kontrolkaLimityView.UstawLimityROK(refCtrl.RefCtrlKPLimity);
                add = true;
            }
            if (add)
            {
                e.TabPage.Controls.Add(kontrolkaLimityView);
                kontrolkaLimityView.DataBindings.Add(kontrolkaLimityViewBinding);
            }
        }

        /// <summary>
        /// Detaches the binding and the shared view, and re-enables the four buttons in case the
        /// view disabled them.
        /// </summary>
        void tabOpis_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            if(e.TabPage == tabpageLimitMC || e.TabPage == tabpageLimitROK)
            {
                kontrolkaLimityView.DataBindings.Clear();
                if (e.TabPage.Controls.Contains(kontrolkaLimityView))
                    e.TabPage.Controls.Remove(kontrolkaLimityView);
                EnablePanelInfra4Buttons();
            }
        }
        #endregion --- INNE ---

        #endregion


    }
}
