/*
 * Shows and maintains the XZaklady records of one accounting period, and can also act as a picker
 * that returns one selected record. The controller fills the typed DataSet ds through SetData. The
 * BindingSource bds exposes its XZaklady table to the grid dgMain, to the navigator and to the
 * printout. Add, change and delete go through the controller; each then reloads ds and moves the
 * grid back, either to the affected record's OkresO and SyZak key or to the previous row index.
 * The Load handler disables buttons according to permissions. Printing reloads the report
 * definitions each time and numbers the detail rows with licznikWydruku.
 */
#region Using
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Wydruki.Prezentacja;
using Infra.Formy;
#endregion

namespace Infra.GarmeTor {
    /// <summary>
    /// Okno służy do utrzymania słownika XZaklady
    /// </summary>
    public class FrmXZaklady : Form {
        /// <summary>
        /// Permission checker: Load uses it to disable buttons, the status bar uses it to turn an
        /// operator code into a description, and it is handed to FrmWydruk.
        /// </summary>
        private Uprawnienia upr;
        private CntrlXZaklady cntrl;
        /// <summary>
        /// Period being worked on: okresO selects the data to load and is given to Dodaj, while
        /// dataOd and dataDo appear in the title and in the print header.
        /// </summary>
        private XOkresy okres;
        /// <summary>
        /// Header for the symbol; when it is null, Load disables adding.
        /// </summary>
        private DictionaryHeader nagObEw;
        /// <summary>
        /// Record returned by Szukaj; it is assigned only in the OK handler, so it stays null if
        /// the dialog is closed any other way.
        /// </summary>
        private XZaklady xZaklady;
        /// <summary>
        /// Ordinal of the current detail row while printing, written into the report field "lp".
        /// </summary>
        private int licznikWydruku;
        private System.ComponentModel.IContainer components;
        private Infra.Formy.InfraFormExtender ifeExtend;
        private ToolStripContainer toolStripContainer1;
        private Infra.Formy.InfraWordExcelToolStrip infraWordExcelToolStrip1;
        private Infra.Formy.InfraBindingNavigator infraBindingNavigator1;
        private ToolStripLabel bindingNavigatorCountItem;
        private ToolStripButton bindingNavigatorMoveFirstItem;
        private ToolStripButton bindingNavigatorMovePreviousItem;
        private ToolStripSeparator bindingNavigatorSeparator;
        private ToolStripTextBox bindingNavigatorPositionItem;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private ToolStripButton bindingNavigatorMoveNextItem;
        private ToolStripButton bindingNavigatorMoveLastItem;
        private StatusStrip statusStrip1;
        private Panel panel1;
        private ToolStripStatusLabel lblOpisOpis;
        private ToolStripStatusLabel lblOpis;
        private ToolStripStatusLabel lblOpisOperator;
        private ToolStripStatusLabel lblOperator;
        private ToolStripStatusLabel lblDataModyfikacji;
        private Infra.Formy.FilterCheckBox filterCheckBox1;
        private Infra.Formy.InfraForm5Buttons infraForm5Buttons1;
        private Button btnMetryczka;
        /// <summary>
        /// Grid bound to bds, with two fixed header rows (Rows.Fixed = 2); UstawGridNaWierszu
        /// relies on that value.
        /// </summary>
        private InfraFlexGrid dgMain;
        private BindingSource bds;
        /// <summary>
        /// Typed DataSet that SetData fills again on every refresh; bds reads its XZaklady table.
        /// </summary>
        private DSXZaklady ds;
        private C1.Win.C1Report.C1Report rptRaportWyboru;
        private C1.Win.C1Report.C1Report rptTabelaNaglowkow;
        private C1.Win.C1Report.C1Report rptTabelaNumerow;
        private C1.Win.C1Report.C1Report rptDetale;
        private C1.Win.C1Report.C1Report rptTabelaFiltra;

        /// <summary>
        /// InitializeComponent must run before ExtendForm because ifeExtend is created there; no
        /// data is read until the Load event.
        /// </summary>
        public FrmXZaklady(Uprawnienia upr, CntrlXZaklady cntrl, XOkresy okres, DictionaryHeader nagObEw) {
            InitializeComponent();
            ifeExtend.ExtendForm();
            this.upr = upr;
            this.cntrl = cntrl;
            this.okres = okres;
            this.nagObEw = nagObEw;
        }

        #region Zdarzenia okna
        //**********************************************************************
        //**********            Zdarzenia okna                        **********    
        //**********************************************************************
        /// <summary>
        /// Inicjacja okna
        /// </summary>
        private void FrmXZaklady_Load(object sender, EventArgs e) {
            // Example: for a period from 01.01 to 31.12 of one year, the title ends with both
            // dates in short date format joined by " - ".
            Text = "Słownik zakładów w okresie obrachunkowym " + okres.dataOd.ToShortDateString() + 
                " - " + okres.dataDo.ToShortDateString();
            // sprawdzamy czy jest nagł dla symbolu XX w słowniku XNagOb
            if (nagObEw == null) {
                OknaDialogowe.WarningSzablon(
                "Nie ma zdefiniowanego nagłówka dla symbolu zakładu w słowniku nagłówków " +
                "obiektów ewidencyjnych. Dodawanie zakładu nie jest możliwe.");
                infraForm5Buttons1.BtnDopisz.Enabled = false;
            }
            // sprawdzamy uprawnienia
            if (!upr.CzyUprawniony("XX", "SLOW", "ZAKLAD", "EDYCJA")) {
                infraForm5Buttons1.BtnDopisz.Enabled = false;
                infraForm5Buttons1.BtnZmien.Enabled = false;
                infraForm5Buttons1.BtnUsun.Enabled = false;
            }
            if (!upr.CzyUprawniony("XX", "SLOW", "ZAKLAD", "DRUKUJ")) {
                infraForm5Buttons1.BtnDrukuj.Enabled = false;
            }
            // zaczytujemy słownik
            SetData();
        }
        #endregion
        
        #region Metody publiczne
        /// <summary>
        /// Metoda wywołuje okno słownika
        /// </summary>
        public XZaklady Szukaj(IWin32Window oknoRodzica) {
            // _PokazOK is called only here, which makes the OK handler that sets the returned
            // record reachable in this picker mode; the designer starts with BtnOkVisible false.
            infraForm5Buttons1._PokazOK();
            this.ShowInTaskbar = false;
            this.ShowDialog(oknoRodzica);
            // Null unless the user confirmed a selected row with OK.
            return xZaklady;
        }
        #endregion
        
        #region Metody prywatne
        //**********************************************************************
        //**********            Metody prywatne                       **********
        //**********************************************************************
        /// <summary>
        /// Metoda odświeża dataset z tablicą, warunkiem odświeżenia jest m. innymi okres okresO
        /// na którym pracujemy
        /// </summary>
        private void SetData() {
            // Reloading ds rebinds bds, so the grid position can change; callers save dgMain.Row
            // first and restore it afterwards.
            cntrl.GetData(ds, this.okres.okresO);
        }
        /// <summary>
        /// Metoda ustawia grida na zadanym wierszu o ile wiersz nie wykracza poza ilość wierszy
        /// </summary>
        /// <param name="wiersz"></param>
        private void UstawGridNaWierszu(int wiersz) {
            // Clamps the requested row to the last row. Example: with Fixed = 2 and Count = 5
            // (three data rows), a request for row 7 selects row 4. When Count is 2, meaning no
            // data rows, nothing is changed.
            int i = this.dgMain.Rows.Count;
            if (i > this.dgMain.Rows.Fixed) {
                if (wiersz < i) {
                    this.dgMain.Row = wiersz;
                }
                else {
                    this.dgMain.Row = i - 1;
                }
            }
        }
        #endregion

        #region Zdarzenia kontrolek
        /// <summary>
        /// Zdarzenie wywoływane kliknięciem na ikonę odświerzania danych
        /// </summary>
        private void infraWordExcelToolStrip1_RefreshClick(EventArgs args, object sender) {
            // Row index is saved before the reload and restored, clamped, after it.
            int wiersz = dgMain.Row;
            SetData();
            UstawGridNaWierszu(wiersz);
        }
        /// <summary>
        /// zmiana aktualnego rekordu
        /// </summary>
        private void bds_CurrentChanged(object sender, EventArgs e) {
            // Labels are reset first, so an empty list, or a failure partway through, leaves
            // "Brak" or blank text instead of values from the previous record.
            lblOpis.Text = "Brak";
            lblOperator.Text = "Brak";
            lblDataModyfikacji.Text = "";
            try {
                // Current is null when the list is empty, so the cast fails. The exception is
                // swallowed and the labels not yet filled keep their default text.
                lblOpis.Text = ((DSXZaklady.XZakladyRow)((DataRowView)this.bds.Current).Row).Opis.ToString();
                // Oper holds a user code; upr converts it to the text shown.
                lblOperator.Text = upr.DajOpisUzytkownika(((DSXZaklady.XZakladyRow)
                    ((DataRowView)this.bds.Current).Row).Oper.ToString());
                lblDataModyfikacji.Text = ((DSXZaklady.XZakladyRow)
                    ((DataRowView)this.bds.Current).Row).DataCzas.ToString();
            }
            catch {
            }
        }
        //*****************
        //    wydruki
        //*****************
        /// <summary>
        /// Zdarzenie wykonywane na początku wydruku
        /// </summary>
        private void rptDetale_StartReport(object sender, EventArgs e) {
            // Sets the numbering back to zero at the start of each report run.
            licznikWydruku = 0;
        }
        /// <summary>
        /// zdarzenie zwiększa wartość licznika wydruku, wywoływane w drukowaniu
        /// </summary>
        private void rptDetale_StartSection(object sender, C1.Win.C1Report.ReportEventArgs e) {
            // Only detail sections are counted, so headers and footers do not advance "lp" and
            // records print as 1, 2, 3…
            if (e.Section == C1.Win.C1Report.SectionTypeEnum.Detail) {
                licznikWydruku++;
                rptDetale.Fields["lp"].Text = licznikWydruku.ToString();
            }
        }
        //***********************************************************************
        //*********                 Przyciski  Dopisz....Usuń             *******
        //***********************************************************************
        /// <summary>
        /// Zdarzenie wywoływane kliknięciem na guzik dopisz
        /// </summary>
        private void infraForm5Buttons1_DopiszClick(object sender, EventArgs e) {
            // Dodaj returns the new object, or null when nothing was added. This local variable
            // hides the field, so adding never changes what Szukaj returns.
            int wiersz = dgMain.Row;
            XZaklady xZaklady = cntrl.Dodaj(okres.okresO, this);
            if (xZaklady != null) { //udało się dodać pozycję
                SetData();
                // After the reload the grid is placed by key, because the new row's index is
                // unknown.
                dgMain._UstawNaWierszu("OkresO", xZaklady.okresO.ToString(),
                    "SyZak", xZaklady.syZak); 
            }
            else { //nie udało się dodać pozycję
                UstawGridNaWierszu(wiersz);
            }
        }
        /// <summary>
        /// Zdarzenie wywoływane kliknięciem na guzik zmień
        /// </summary>
        private void infraForm5Buttons1_ZmienClick(object sender, EventArgs e) {
            // An index of -1 means no record is selected; the handler stops there with a notice.
            if (dgMain._BiezacyRekordIndeks == -1) {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.", "Uwaga!");
                return;
            }
            int wiersz = dgMain.Row;
            // The record is read again by its key pair (OkresO as an int, SyZak) and not taken
            // from the grid row, so Modyfikuj gets a full object.
            int okresO = int.Parse(dgMain._BiezacyRekord["OkresO"].ToString());
            string syZak = dgMain._BiezacyRekord["SyZak"].ToString();
            XZaklady xZaklady = XZaklady.DajObiekt(okresO, syZak);
            xZaklady = cntrl.Modyfikuj(xZaklady, this);
            if (xZaklady != null) {
                SetData(); //udana modyfikacja, odświeżenie dataset
                dgMain._UstawNaWierszu("OkresO", xZaklady.okresO.ToString(), "SyZak", xZaklady.syZak);
                // Called directly so the status bar shows the updated Opis, operator and
                // modification date of the record now selected.
                bds_CurrentChanged(dgMain, EventArgs.Empty);
            }
            else { //brak modyfikacji
                UstawGridNaWierszu(wiersz);
            }
        }
        /// <summary>
        /// Zdarzenie wywoływane kliknięciem na guzik usuń
        /// </summary>
        private void infraForm5Buttons1_UsunClick(object sender, EventArgs e) {
            if (dgMain._BiezacyRekordIndeks == -1) {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.", "Uwaga!");
                return;
            }
            // Nothing is deleted unless the user answers Yes to the confirmation.
            if (OknaDialogowe.Usunac(this) == DialogResult.Yes) {
                int okresO = int.Parse(dgMain._BiezacyRekord["OkresO"].ToString());
                string syZak = dgMain._BiezacyRekord["SyZak"].ToString();
                XZaklady xZaklady = XZaklady.DajObiekt(okresO, syZak);
                try {
                    // Any exception from Usun or from the reload ends up in the failure dialog; in
                    // that case the grid is not repositioned.
                    int wiersz = dgMain.Row;
                    cntrl.Usun(xZaklady);
                    SetData();
                    UstawGridNaWierszu(wiersz);
                }
                catch (Exception ex) {
                    OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
                }
            }
        }
        /// <summary>
        /// Zdarzenie wywoływane kliknięciem na guzik OK
        /// </summary>
        private void infraForm5Buttons1_OkClick(object sender, EventArgs e) {
            if (dgMain._BiezacyRekordIndeks == -1) {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.", "Uwaga!");
                return;
            }
            // If reading the key or loading the object throws, the result becomes null; the form
            // closes in either case.
            try {
                int okresO = int.Parse(dgMain._BiezacyRekord["OkresO"].ToString());
                string syZak = dgMain._BiezacyRekord["SyZak"].ToString();
                xZaklady = XZaklady.DajObiekt(okresO, syZak);
            }
            catch {
                xZaklady = null;
            }
            this.Close();
        }
        //***********************************************************************
        //***********                     Wydruki                   *************
        //***********************************************************************
        /// <summary>
        /// Zdarzenie wywoływane kliknięciem na guzik drukuj
        /// </summary>
        private void infraForm5Buttons1_DrukujClick(object sender, EventArgs e) {
            // A fresh resource manager supplies the same definitions that the designer loaded at
            // startup.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmXZaklady));
            // odświeżamy dokument bo się zmienia w modulu
            rptDetale.ReportDefinition = resources.GetString("rptDetale.ReportDefinition");
            rptRaportWyboru.ReportDefinition = resources.GetString("rptRaportWyboru.ReportDefinition");
            rptTabelaNaglowkow.ReportDefinition = resources.GetString("rptTabelaNaglowkow.ReportDefinition");
            rptTabelaNumerow.ReportDefinition = resources.GetString("rptTabelaNumerow.ReportDefinition");
            rptTabelaFiltra.ReportDefinition = resources.GetString("rptTabelaFiltra.ReportDefinition");
            // zdarzenia
            try {
                // Removing before adding keeps exactly one subscription, however many times
                // printing runs.
                rptDetale.StartSection -= new C1.Win.C1Report.ReportEventHandler(rptDetale_StartSection);
            }
            catch {
            }
            rptDetale.StartSection += new C1.Win.C1Report.ReportEventHandler(rptDetale_StartSection);
            // Also reset here, in addition to the StartReport handler.
            licznikWydruku = 0;

            // Maps column keys to the labels offered in the print dialog; the array passed
            // alongside gives the keys in their order.
            Dictionary<string, string> slownik = new Dictionary<string, string>();
            slownik.Add("SYZAK", "Symbol");
            slownik.Add("GRZAK", "Grupa");
            slownik.Add("NAZAK", "Nazwa zakładu");
            slownik.Add("LOKALIZACJA", "Lokalizacja");
           
            FrmWydruk wydruk = new FrmWydruk(this, upr, "XAD", "XX-SL-ZAKL", 
                rptRaportWyboru, null, rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, rptTabelaFiltra,
                bds, slownik, new string[] { "SYZAK", "GRZAK", "NAZAK", "LOKALIZACJA" });
            // If the user cancels, no data source or header text is changed.
            if (wydruk.Anuluj) return;

            // Detail rows are taken from bds, the same view the grid shows, and not from ds, which
            // the designer set as the data object.
            rptDetale.DataSource.Recordset = bds;
            // ustawiamy Linia1, Linia2
            C1.Win.C1Report.Field field = rptRaportWyboru.Fields["Linia1"];
            // Because the definitions were reloaded above, the dates are appended to the resource
            // text only once per print and do not pile up.
            field.Text = field.Text + " " + okres.dataOd.ToShortDateString() + " - " + okres.dataDo.ToShortDateString();
            // Linia2 uses the language symbol chosen in the print dialog.
            rptRaportWyboru.Fields["Linia2"].Text = "XSZ - " + cntrl.NzSlow(wydruk.SyJezyka);
            wydruk.PokazSlownik();
        }
        /// <summary>
        /// Zdarzenie wywoływane kliknięciem na guzik Metryczka
        /// </summary>
        private void btnMetryczka_Click(object sender, EventArgs e) {
            // Same selection check as for change and delete.
            if (dgMain._BiezacyRekordIndeks == -1) {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.", "Uwaga!");
                return;
            }
            int okresO = int.Parse(dgMain._BiezacyRekord["OkresO"].ToString());
            string syZak = dgMain._BiezacyRekord["SyZak"].ToString();
            XZaklady xZaklady = XZaklady.DajObiekt(okresO, syZak);
            // The controller shows the record card with this form as its owner.
            cntrl.Metryczka(xZaklady, this);
        }
        #endregion
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Disposes the designer container, and with it the components registered in it, such
            // as bds and ifeExtend.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmXZaklady));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblOpisOpis = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblOpis = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblOpisOperator = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblOperator = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblDataModyfikacji = new System.Windows.Forms.ToolStripStatusLabel();
            this.dgMain = new Infra.Formy.InfraFlexGrid();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Infra.GarmeTor.DSXZaklady();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnMetryczka = new System.Windows.Forms.Button();
            this.infraForm5Buttons1 = new Infra.Formy.InfraForm5Buttons();
            this.filterCheckBox1 = new Infra.Formy.FilterCheckBox();
            this.infraWordExcelToolStrip1 = new Infra.Formy.InfraWordExcelToolStrip();
            this.infraBindingNavigator1 = new Infra.Formy.InfraBindingNavigator();
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.rptRaportWyboru = new C1.Win.C1Report.C1Report();
            this.rptTabelaNaglowkow = new C1.Win.C1Report.C1Report();
            this.rptTabelaNumerow = new C1.Win.C1Report.C1Report();
            this.rptDetale = new C1.Win.C1Report.C1Report();
            this.rptTabelaFiltra = new C1.Win.C1Report.C1Report();
            this.ifeExtend = new Infra.Formy.InfraFormExtender(this.components);
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraBindingNavigator1)).BeginInit();
            this.infraBindingNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rptRaportWyboru)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNaglowkow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNumerow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptDetale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaFiltra)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip1);
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.dgMain);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.panel1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(664, 383);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(664, 430);
            this.toolStripContainer1.TabIndex = 1;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.infraWordExcelToolStrip1);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.infraBindingNavigator1);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblOpisOpis,
            this.lblOpis,
            this.lblOpisOperator,
            this.lblOperator,
            this.lblDataModyfikacji});
            this.statusStrip1.Location = new System.Drawing.Point(0, 0);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(664, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblOpisOpis
            // 
            this.lblOpisOpis.Name = "lblOpisOpis";
            this.lblOpisOpis.Size = new System.Drawing.Size(32, 17);
            this.lblOpisOpis.Text = "Opis:";
            // 
            // lblOpis
            // 
            this.lblOpis.Name = "lblOpis";
            this.lblOpis.Size = new System.Drawing.Size(28, 17);
            this.lblOpis.Text = "Brak";
            // 
            // lblOpisOperator
            // 
            this.lblOpisOperator.Name = "lblOpisOperator";
            this.lblOpisOperator.Size = new System.Drawing.Size(111, 17);
            this.lblOpisOperator.Text = "Ostatnia aktualizacja:";
            // 
            // lblOperator
            // 
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.Size = new System.Drawing.Size(28, 17);
            this.lblOperator.Text = "Brak";
            // 
            // lblDataModyfikacji
            // 
            this.lblDataModyfikacji.Name = "lblDataModyfikacji";
            this.lblDataModyfikacji.Size = new System.Drawing.Size(0, 17);
            // 
            // dgMain
            // 
            this.dgMain.AutoResize = true;
            this.dgMain.AutoSearchDelay = 5D;
            this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
            this.dgMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgMain.DataSource = this.bds;
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgMain.Location = new System.Drawing.Point(0, 0);
            this.dgMain.Name = "dgMain";
            this.dgMain.Rows.Count = 2;
            this.dgMain.Rows.DefaultSize = 17;
            this.dgMain.Rows.Fixed = 2;
            this.dgMain.Size = new System.Drawing.Size(664, 354);
            this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
            this.dgMain.TabIndex = 0;
            // 
            // bds
            // 
            this.bds.DataMember = "XZaklady";
            this.bds.DataSource = this.ds;
            this.bds.Filter = "";
            this.bds.CurrentChanged += new System.EventHandler(this.bds_CurrentChanged);
            // 
            // ds
            // 
            this.ds.DataSetName = "DSXZaklady";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnMetryczka);
            this.panel1.Controls.Add(this.infraForm5Buttons1);
            this.panel1.Controls.Add(this.filterCheckBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 354);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(664, 29);
            this.panel1.TabIndex = 1;
            // 
            // btnMetryczka
            // 
            this.btnMetryczka.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMetryczka.Location = new System.Drawing.Point(586, 3);
            this.btnMetryczka.Name = "btnMetryczka";
            this.btnMetryczka.Size = new System.Drawing.Size(75, 23);
            this.btnMetryczka.TabIndex = 1;
            this.btnMetryczka.Text = "&Metryczka";
            this.btnMetryczka.UseVisualStyleBackColor = true;
            this.btnMetryczka.Click += new System.EventHandler(this.btnMetryczka_Click);
            // 
            // infraForm5Buttons1
            // 
            this.infraForm5Buttons1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm5Buttons1.BtnOkVisible = false;
            this.infraForm5Buttons1.Location = new System.Drawing.Point(181, 3);
            this.infraForm5Buttons1.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm5Buttons1.Name = "infraForm5Buttons1";
            this.infraForm5Buttons1.Size = new System.Drawing.Size(399, 23);
            this.infraForm5Buttons1.TabIndex = 0;
            this.infraForm5Buttons1.UsunClick += new System.EventHandler(this.infraForm5Buttons1_UsunClick);
            this.infraForm5Buttons1.DrukujClick += new System.EventHandler(this.infraForm5Buttons1_DrukujClick);
            this.infraForm5Buttons1.ZmienClick += new System.EventHandler(this.infraForm5Buttons1_ZmienClick);
            this.infraForm5Buttons1.DopiszClick += new System.EventHandler(this.infraForm5Buttons1_DopiszClick);
            this.infraForm5Buttons1.OkClick += new System.EventHandler(this.infraForm5Buttons1_OkClick);
            // 
            // filterCheckBox1
            // 
            this.filterCheckBox1.AutoSize = true;
            this.filterCheckBox1.Grid = this.dgMain;
            this.filterCheckBox1.Location = new System.Drawing.Point(3, 6);
            this.filterCheckBox1.Name = "filterCheckBox1";
            this.filterCheckBox1.Size = new System.Drawing.Size(42, 17);
            this.filterCheckBox1.TabIndex = 2;
            this.filterCheckBox1.Text = "&Filtr";
            this.filterCheckBox1.UseVisualStyleBackColor = true;
            // 
            // infraWordExcelToolStrip1
            // 
            this.infraWordExcelToolStrip1._Grid = this.dgMain;
            this.infraWordExcelToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.infraWordExcelToolStrip1.Location = new System.Drawing.Point(3, 0);
            this.infraWordExcelToolStrip1.Name = "infraWordExcelToolStrip1";
            this.infraWordExcelToolStrip1.Size = new System.Drawing.Size(64, 25);
            this.infraWordExcelToolStrip1.TabIndex = 0;
            this.infraWordExcelToolStrip1.Text = "infraWordExcelToolStrip1";
            this.infraWordExcelToolStrip1.RefreshClick += new Infra.Formy.InfraWordExcelToolStrip.ToolStripButtonClick(this.infraWordExcelToolStrip1_RefreshClick);
            // 
            // infraBindingNavigator1
            // 
            this.infraBindingNavigator1.AddNewItem = null;
            this.infraBindingNavigator1.BindingSource = this.bds;
            this.infraBindingNavigator1.CountItem = this.bindingNavigatorCountItem;
            this.infraBindingNavigator1.DeleteItem = null;
            this.infraBindingNavigator1.Dock = System.Windows.Forms.DockStyle.None;
            this.infraBindingNavigator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem});
            this.infraBindingNavigator1.Location = new System.Drawing.Point(67, 0);
            this.infraBindingNavigator1.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.infraBindingNavigator1.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.infraBindingNavigator1.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.infraBindingNavigator1.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.infraBindingNavigator1.Name = "infraBindingNavigator1";
            this.infraBindingNavigator1.PositionItem = this.bindingNavigatorPositionItem;
            this.infraBindingNavigator1.Size = new System.Drawing.Size(204, 25);
            this.infraBindingNavigator1.TabIndex = 1;
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(36, 22);
            this.bindingNavigatorCountItem.Text = "of {0}";
            this.bindingNavigatorCountItem.ToolTipText = "Całkowita ilość rekordów";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveFirstItem.Text = "Pierwszy rekord";
            this.bindingNavigatorMoveFirstItem.ToolTipText = "Pierwszy rekord";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMovePreviousItem.Text = "Poprzedni rekord";
            this.bindingNavigatorMovePreviousItem.ToolTipText = "Poprzedni rekord";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "Position";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 21);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "Aktualna pozycja";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem.Text = "Następny rekord";
            this.bindingNavigatorMoveNextItem.ToolTipText = "Następny rekord";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem.Text = "Ostatni rekord";
            this.bindingNavigatorMoveLastItem.ToolTipText = "Ostatni rekord";
            // 
            // rptRaportWyboru
            // 
            this.rptRaportWyboru.ReportDefinition = resources.GetString("rptRaportWyboru.ReportDefinition");
            this.rptRaportWyboru.ReportName = "New Report";
            // 
            // rptTabelaNaglowkow
            // 
            this.rptTabelaNaglowkow.ReportDefinition = resources.GetString("rptTabelaNaglowkow.ReportDefinition");
            this.rptTabelaNaglowkow.ReportName = "New Report";
            // 
            // rptTabelaNumerow
            // 
            this.rptTabelaNumerow.ReportDefinition = resources.GetString("rptTabelaNumerow.ReportDefinition");
            this.rptTabelaNumerow.ReportName = "New Report";
            // 
            // rptDetale
            // 
            this.rptDetale.DataSource.DataObject = this.ds;
            this.rptDetale.ReportDefinition = resources.GetString("rptDetale.ReportDefinition");
            this.rptDetale.ReportName = "New Report";
            this.rptDetale.StartReport += new EventHandler(this.rptDetale_StartReport);
            // 
            // rptTabelaFiltra
            // 
            this.rptTabelaFiltra.ReportDefinition = resources.GetString("rptTabelaFiltra.ReportDefinition");
            this.rptTabelaFiltra.ReportName = "New Report";
            // 
            // ifeExtend
            // 
            this.ifeExtend.Location = new System.Drawing.Point(117, 180);
            this.ifeExtend.Name = "ifeExtend";
            this.ifeExtend.Size = new System.Drawing.Size(446, 16);
            this.ifeExtend.SupressKeyEvents = false;
            this.ifeExtend.TabIndex = 0;
            // 
            // FrmXZaklady
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 430);
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.ifeExtend);
            this.Name = "FrmXZaklady";
            this.Text = "Słownik zakładów";
            this.Load += new System.EventHandler(this.FrmXZaklady_Load);
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraBindingNavigator1)).EndInit();
            this.infraBindingNavigator1.ResumeLayout(false);
            this.infraBindingNavigator1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rptRaportWyboru)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNaglowkow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNumerow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptDetale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaFiltra)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
