/*
 * Shows one period's rows from the dataset's EMKAIM table in a filterable grid, and lets the user
 * add, change, delete, open Metryczka for, and print them. The controller fills the dataset
 * through DajWszystko. The binding source feeds the grid, the navigator and the detail report, and
 * each change of its current row refreshes the status labels. Every edit goes through the
 * controller, after which the grid is reloaded and moved to the affected row. ZawiesForme and
 * WznowForme pair up to save and restore the filter choice and the current SyMat.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Report;

namespace Infra.NEM {
  // Infra.Wydruki is also a namespace, which would hide the printing DLL's Wydruki namespace from here.
  using Wydruki = global::Wydruki;

  public class FrmEMKAIMOpisDodatkowy : Form, Infra.Standardy.IFormaZakladki {
    private Infra.Bezpieczenstwo.Uprawnienia upr;
    private CntrlEMKAIM cntrl;
    private Infra.GarmeTor.XOkresy okres;
    /// <summary>
    /// Row number for the detail report. It is reset before printing and at report start, and
    /// raised once per detail section.
    /// </summary>
    private int licznikWydruku;
    /// <summary>
    /// Filter text saved by ZawiesForme and reapplied by WznowForme. It starts as "Opisane", so the
    /// first WznowForme shows only described rows.
    /// </summary>
    private string poprzedniFiltr = "Opisane";

    private IContainer components;
    private ToolStripContainer toolStripContainer1;
    private StatusStrip statusStrip1;
    private Panel panel1;
    private Infra.Formy.InfraFlexGrid dgMain;
    private Infra.Formy.FilterCheckBox filterCheckBox1;
    private Infra.Formy.InfraWordExcelToolStrip infraWordExcelToolStrip1;
    private BindingSource bds;
    private ToolStripStatusLabel toolStripStatusLabel3;
    private ToolStripStatusLabel lblDataCzas;
    private ToolStripStatusLabel lblOper;
    private BindingNavigator bindingNavigator1;
    private ToolStripLabel bindingNavigatorCountItem;
    private ToolStripButton bindingNavigatorMoveFirstItem;
    private ToolStripButton bindingNavigatorMovePreviousItem;
    private ToolStripSeparator bindingNavigatorSeparator;
    private ToolStripTextBox bindingNavigatorPositionItem;
    private ToolStripSeparator bindingNavigatorSeparator1;
    private ToolStripButton bindingNavigatorMoveNextItem;
    private ToolStripButton bindingNavigatorMoveLastItem;
    private Button btnMetryczka;
    private Infra.Formy.InfraForm5Buttons infraForm5Buttons1;
    internal DSEMKAIMMod ds;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripComboBox cmbFiltr;
    private StatusStrip statusStrip2;
    private ToolStripStatusLabel toolStripStatusLabel1;
    private ToolStripStatusLabel lblOpisIS;
    private C1Report rptRaportWyboru;
    private C1Report rptTabelaNaglowkow;
    private C1Report rptTabelaFiltra;
    private C1Report rptTabelaNumerow;
    private C1Report rptDetale;

    /// <summary>
    /// Passes nulls, so the form keeps the dataset and binding source created in
    /// InitializeComponent.
    /// </summary>
    public FrmEMKAIMOpisDodatkowy(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlEMKAIM cntrl, Infra.GarmeTor.XOkresy okres)
      : this(upr, cntrl, okres, null, null) {
    }

    /// <summary>
    /// A supplied dataset is attached to the designer's binding source, whose DataMember stays
    /// "EMKAIM". A supplied binding source replaces that one, so the CurrentChanged handler,
    /// navigator and grid are rebound to it. The caption's {0} and {1} placeholders receive the
    /// period's start and end dates.
    /// </summary>
    public FrmEMKAIMOpisDodatkowy(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlEMKAIM cntrl, Infra.GarmeTor.XOkresy okres, DSEMKAIMMod ds, BindingSource bds) {
      InitializeComponent();
      this.upr = upr;
      this.cntrl = cntrl;
      this.okres = okres;
      if (ds != null) {
        this.ds = ds;
        this.bds.DataSource = ds;
      }
      if (bds != null) {
        this.bds = bds;
        bds.CurrentChanged += new EventHandler(bds_CurrentChanged);
        bindingNavigator1.BindingSource = bds;
        dgMain.DataSource = bds;
      }
      cmbFiltr.Items.AddRange(CntrlEMKAIM.Filtry);
      this.Text = string.Format(this.Text, okres.dataOd.ToShortDateString(), okres.dataDo.ToShortDateString());
    }

    private void FrmEMKAIMOpisDodatkowy_Load(object sender, EventArgs e) {
      // EDYCJA covers adding, changing and deleting together; only without it are DOPISZ, ZMIEN
      // and USUN checked one by one. DRUKUJ is checked in every case.
      if (!upr.CzyUprawniony("EM", "SLOW", "KAIM", "EDYCJA")) {
        if (!upr.CzyUprawniony("EM", "SLOW", "KAIM", "DOPISZ")) {
          infraForm5Buttons1.BtnDopisz.Enabled = false;
        }
        if (!upr.CzyUprawniony("EM", "SLOW", "KAIM", "ZMIEN")) {
          infraForm5Buttons1.BtnZmien.Enabled = false;
        }
        if (!upr.CzyUprawniony("EM", "SLOW", "KAIM", "USUN")) {
          infraForm5Buttons1.BtnUsun.Enabled = false;
        }
      }
      if (!upr.CzyUprawniony("EM", "SLOW", "KAIM", "DRUKUJ")) {
        infraForm5Buttons1.BtnDrukuj.Enabled = false;
      }
    }

    /// <summary>
    /// Reloads the dataset for okresO, then puts the grid back on the row it had before.
    /// </summary>
    private void OdswierzDaneGrid() {
      int wiersz = dgMain.Row;
      cntrl.DajWszystko(ds, okres.okresO);
      UstawGridNaWierszu(wiersz);
    }

    /// <summary>
    /// Clamps the row to the grid's size: with Rows.Count 5 and wiersz 7, the row becomes 4. An
    /// empty grid is left unchanged.
    /// </summary>
    private void UstawGridNaWierszu(int wiersz) {
      int liczba = dgMain.Rows.Count;
      if (liczba > 0) {
        if (wiersz < liczba) {
          dgMain.Row = wiersz;
          return;
        }
        dgMain.Row = liczba - 1;
      }
    }

    private void infraWordExcelToolStrip1_RefreshClick(EventArgs args, object sender) {
      OdswierzDaneGrid();
    }

    /// <summary>
    /// The outer catch covers the case with no current row, where the cast fails, and resets all
    /// three labels. The inner catch covers only a failed read of OpisIS, for example a DB null in
    /// a typed row, and the other labels are still filled.
    /// </summary>
    private void bds_CurrentChanged(object sender, EventArgs e) {
      try {
        DSEMKAIMMod.EMKAIMRow row = (DSEMKAIMMod.EMKAIMRow)((DataRowView)bds.Current).Row;
        try {
          lblOpisIS.Text = row.OpisIS;
        }
        catch {
          lblOpisIS.Text = "Brak";
        }
        lblOper.Text = upr.DajOpisUzytkownika(row.Oper.ToString());
        lblDataCzas.Text = row.DataCzas.ToString();
      }
      catch {
        lblOpisIS.Text = "Brak";
        lblOper.Text = "";
        lblDataCzas.Text = "Brak";
      }
    }

    private void cmbFiltr_SelectedIndexChanged(object sender, EventArgs e) {
      // Any other text leaves the filter as it was, although UpdateFilter still runs.
      switch (cmbFiltr.Text) {
        case "Opisane":
          dgMain.filterRow.originalFilter = "CzyOpisany = true";
          break;
        case "Nieopisane":
          dgMain.filterRow.originalFilter = "CzyOpisany = false";
          break;
        case "Wszystkie":
          dgMain.filterRow.originalFilter = "";
          break;
      }
      dgMain.UpdateFilter();
    }

    private void dgMain_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e) {
      // Rows.Fixed is 2, so only data rows of the PKWiU column are reformatted, and only the drawn
      // text changes.
      if (dgMain.Cols[e.Col].Name == "PKWiU" && e.Row >= dgMain.Rows.Fixed && !string.IsNullOrEmpty(e.Text)) {
        e.Text = cntrl.DajSformatowanePKWiU(e.Text);
      }
    }

    private void rptDetale_StartReport(object sender, EventArgs e) {
      licznikWydruku = 0;
    }

    private void rptDetale_StartSection(object sender, ReportEventArgs e) {
      if (e.Section == SectionTypeEnum.Detail) {
        licznikWydruku++;
        // Writes the running count into the "lp" field, so detail rows print numbered 1, 2, 3 and
        // so on.
        rptDetale.Fields["lp"].Text = licznikWydruku.ToString();
      }
    }

    private void infraForm5Buttons1_DopiszClick(object sender, EventArgs e) {
      if (!cntrl.CzyIstniejeStrukturaSymbolu()) {
        Infra.Standardy.OknaDialogowe.AsteriskSzablon("Brak definicji symbolu asrotymentu.");
        return;
      }
      int wiersz = dgMain.Row;
      // Dodaj returns null when nothing was added. The grid then goes back to the row it had
      // before.
      EMKAIM obiekt = cntrl.Dodaj(this);
      if (obiekt != null) {
        OdswierzDaneGrid();
        // Finds the new row by its OkresO and SyMat key pair, since its position after the reload
        // is unknown.
        dgMain._UstawNaWierszu(new string[] { "OkresO", obiekt.okresO.ToString(), "SyMat", obiekt.syMat });
        return;
      }
      UstawGridNaWierszu(wiersz);
    }

    private void infraForm5Buttons1_ZmienClick(object sender, EventArgs e) {
      if (dgMain._BiezacyRekordIndeks == -1) {
        Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.", "Uwaga!");
        return;
      }
      int wiersz = dgMain.Row;
      DSEMKAIMMod.EMKAIMRow row = (DSEMKAIMMod.EMKAIMRow)((DataRowView)bds.Current).Row;
      // Builds the object from the current row's OkresO and SyMat key and passes it to Modyfikuj,
      // which returns null when nothing changed.
      EMKAIM obiekt = EMKAIM.DajObiekt((int)row.OkresO, row.SyMat);
      obiekt = cntrl.Modyfikuj(obiekt, this);
      if (obiekt != null) {
        OdswierzDaneGrid();
        dgMain._UstawNaWierszu(new string[] { "OkresO", obiekt.okresO.ToString(), "SyMat", obiekt.syMat });
        // Called directly so the status labels show the reloaded values even if the current
        // position did not change.
        bds_CurrentChanged(dgMain, EventArgs.Empty);
        return;
      }
      UstawGridNaWierszu(wiersz);
    }

    private void infraForm5Buttons1_UsunClick(object sender, EventArgs e) {
      if (dgMain._BiezacyRekordIndeks == -1) {
        Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.", "Uwaga!");
        return;
      }
      // Deletes only after confirmation. A thrown exception is shown in a dialog and leaves the
      // grid unchanged.
      if (Infra.Standardy.OknaDialogowe.Usunac(this) == DialogResult.Yes) {
        DSEMKAIMMod.EMKAIMRow row = (DSEMKAIMMod.EMKAIMRow)((DataRowView)bds.Current).Row;
        EMKAIM obiekt = EMKAIM.DajObiekt((int)row.OkresO, row.SyMat);
        try {
          int wiersz = dgMain.Row;
          cntrl.Usun(obiekt);
          OdswierzDaneGrid();
          UstawGridNaWierszu(wiersz);
        }
        catch (Exception ex) {
          Infra.Standardy.OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
        }
      }
    }

    private void infraForm5Buttons1_DrukujClick(object sender, EventArgs e) {
      // Reloads every report definition from resources, which undoes the earlier text appended to
      // Linia1, so repeated prints do not stack the period dates.
      ComponentResourceManager resources = new ComponentResourceManager(this.GetType());
      rptDetale.ReportDefinition = resources.GetString("rptDetale.ReportDefinition");
      rptRaportWyboru.ReportDefinition = resources.GetString("rptRaportWyboru.ReportDefinition");
      rptTabelaNaglowkow.ReportDefinition = resources.GetString("rptTabelaNaglowkow.ReportDefinition");
      rptTabelaNumerow.ReportDefinition = resources.GetString("rptTabelaNumerow.ReportDefinition");
      rptTabelaFiltra.ReportDefinition = resources.GetString("rptTabelaFiltra.ReportDefinition");
      try {
        // Removing the handler before adding it keeps a single subscription across repeated
        // prints, so each detail row is counted once.
        rptDetale.StartSection -= new ReportEventHandler(rptDetale_StartSection);
      }
      catch {
      }
      rptDetale.StartSection += new ReportEventHandler(rptDetale_StartSection);
      licznikWydruku = 0;
      // Maps column keys to the header captions passed to the print dialog.
      Dictionary<string, string> naglowki = new Dictionary<string, string>();
      naglowki.Add("AKTYWNY", "Czy aktywny");
      naglowki.Add("SYMAT", "Symbol");
      naglowki.Add("OPISAS", "Opis asortymentu");
      naglowki.Add("NRKATAL", "Nr katalogowy");
      naglowki.Add("NORMA", "Norma");
      naglowki.Add("GATUNEK", "Gatunek");
      naglowki.Add("SYJEMI", "Miara ewid.");
      naglowki.Add("NAMAT", "Nazwa asortymentu");
      naglowki.Add("PKWIUOPIS", "PKWiU");
      naglowki.Add("SYROAS", "Rodzaj asort.");
      naglowki.Add("SYGRASORT", "Grupa asort.");
      naglowki.Add("SYTYPAS", "Typ asort.");
      naglowki.Add("CZYOPISANY", "Czy opisany");
      Wydruki.Prezentacja.FrmWydruk frmWydruk = new Wydruki.Prezentacja.FrmWydruk(this, upr, "NEM", "EM-SL-KAIM-OPIS",
        rptRaportWyboru, null, rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, rptTabelaFiltra, bds, naglowki,
        new string[] { "SYMAT", "NAMAT", "OPISAS", "SYJEMI", "POZVAT", "PROCVAT", "PROCAKCYZY", "PKWIUOPIS", "NRKATAL", "NORMA", "GATUNEK", "AKTYWNY", "DATACZASOTW" });
      // When the dialog is cancelled, nothing is bound or shown.
      if (frmWydruk.Anuluj) {
        return;
      }
      // The detail report reads its rows through the same binding source as the grid.
      rptDetale.DataSource.Recordset = bds;
      Field linia1 = rptRaportWyboru.Fields["Linia1"];
      // Appends " dataOd - dataDo" to Linia1 of the selection report.
      linia1.Text = linia1.Text + " " + okres.dataOd.ToShortDateString() + " - " + okres.dataDo.ToShortDateString();
      frmWydruk.PokazSlownik();
    }

    private void btnMetryczka_Click(object sender, EventArgs e) {
      if (dgMain._BiezacyRekordIndeks == -1) {
        Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.", "Uwaga!");
        return;
      }
      DSEMKAIMMod.EMKAIMRow row = (DSEMKAIMMod.EMKAIMRow)((DataRowView)bds.Current).Row;
      EMKAIM obiekt = EMKAIM.DajObiekt((int)row.OkresO, row.SyMat);
      // Passes the selected row's object to the controller's Metryczka, after checking that a row
      // is selected.
      cntrl.Metryczka(obiekt, this);
    }

    public void WznowForme(object parametr) {
      // Restores the filter before searching, so Find runs on the view the user returns to. A
      // SyMat that is not found moves to the first row, and a null parameter leaves the position
      // as it is.
      cmbFiltr.SelectedItem = poprzedniFiltr;
      if (parametr != null) {
        int pozycja = bds.Find("SyMat", parametr);
        if (pozycja >= 0) {
          bds.Position = pozycja;
          return;
        }
        bds.Position = 0;
      }
    }

    public object ZawiesForme() {
      // Stays null when no row is current, so the later WznowForme does not reposition.
      string syMat = null;
      try {
        syMat = ((DSEMKAIMMod.EMKAIMRow)((DataRowView)bds.Current).Row).SyMat;
      }
      catch {
      }
      // Turns off the grid filter, saves the current combo choice and shows all rows before
      // returning the selected SyMat.
      filterCheckBox1.Checked = false;
      poprzedniFiltr = cmbFiltr.Text;
      cmbFiltr.SelectedItem = "Wszystkie";
      return syMat;
    }

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the dataset and a binding source on its EMKAIM table, which the constructor may
    /// replace. It also sets two fixed grid rows, which dgMain_OwnerDrawCell relies on.
    /// </summary>
    private void InitializeComponent() {
      this.components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmEMKAIMOpisDodatkowy));
      this.toolStripContainer1 = new ToolStripContainer();
      this.statusStrip2 = new StatusStrip();
      this.toolStripStatusLabel1 = new ToolStripStatusLabel();
      this.lblOpisIS = new ToolStripStatusLabel();
      this.statusStrip1 = new StatusStrip();
      this.toolStripStatusLabel3 = new ToolStripStatusLabel();
      this.lblDataCzas = new ToolStripStatusLabel();
      this.lblOper = new ToolStripStatusLabel();
      this.dgMain = new Infra.Formy.InfraFlexGrid();
      this.bds = new BindingSource(this.components);
      this.ds = new DSEMKAIMMod();
      this.panel1 = new Panel();
      this.btnMetryczka = new Button();
      this.infraForm5Buttons1 = new Infra.Formy.InfraForm5Buttons();
      this.filterCheckBox1 = new Infra.Formy.FilterCheckBox();
      this.infraWordExcelToolStrip1 = new Infra.Formy.InfraWordExcelToolStrip();
      this.bindingNavigator1 = new BindingNavigator(this.components);
      this.bindingNavigatorCountItem = new ToolStripLabel();
      this.bindingNavigatorMoveFirstItem = new ToolStripButton();
      this.bindingNavigatorMovePreviousItem = new ToolStripButton();
      this.bindingNavigatorSeparator = new ToolStripSeparator();
      this.bindingNavigatorPositionItem = new ToolStripTextBox();
      this.bindingNavigatorSeparator1 = new ToolStripSeparator();
      this.bindingNavigatorMoveNextItem = new ToolStripButton();
      this.bindingNavigatorMoveLastItem = new ToolStripButton();
      this.toolStripSeparator1 = new ToolStripSeparator();
      this.cmbFiltr = new ToolStripComboBox();
      this.rptRaportWyboru = new C1Report();
      this.rptTabelaNaglowkow = new C1Report();
      this.rptTabelaFiltra = new C1Report();
      this.rptTabelaNumerow = new C1Report();
      this.rptDetale = new C1Report();
      this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
      this.toolStripContainer1.ContentPanel.SuspendLayout();
      this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
      this.toolStripContainer1.SuspendLayout();
      this.statusStrip2.SuspendLayout();
      this.statusStrip1.SuspendLayout();
      ((ISupportInitialize)(this.dgMain)).BeginInit();
      ((ISupportInitialize)(this.bds)).BeginInit();
      ((ISupportInitialize)(this.ds)).BeginInit();
      this.panel1.SuspendLayout();
      ((ISupportInitialize)(this.bindingNavigator1)).BeginInit();
      this.bindingNavigator1.SuspendLayout();
      ((ISupportInitialize)(this.rptRaportWyboru)).BeginInit();
      ((ISupportInitialize)(this.rptTabelaNaglowkow)).BeginInit();
      ((ISupportInitialize)(this.rptTabelaFiltra)).BeginInit();
      ((ISupportInitialize)(this.rptTabelaNumerow)).BeginInit();
      ((ISupportInitialize)(this.rptDetale)).BeginInit();
      this.SuspendLayout();
      //
      // toolStripContainer1
      //
      this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip2);
      this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip1);
      this.toolStripContainer1.ContentPanel.Controls.Add(this.dgMain);
      this.toolStripContainer1.ContentPanel.Controls.Add(this.panel1);
      this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(802, 404);
      this.toolStripContainer1.Dock = DockStyle.Fill;
      this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
      this.toolStripContainer1.Name = "toolStripContainer1";
      this.toolStripContainer1.Size = new System.Drawing.Size(802, 473);
      this.toolStripContainer1.TabIndex = 0;
      this.toolStripContainer1.Text = "toolStripContainer1";
      this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.infraWordExcelToolStrip1);
      this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.bindingNavigator1);
      //
      // statusStrip2
      //
      this.statusStrip2.Dock = DockStyle.None;
      this.statusStrip2.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabel1, this.lblOpisIS });
      this.statusStrip2.Location = new System.Drawing.Point(0, 0);
      this.statusStrip2.Name = "statusStrip2";
      this.statusStrip2.Size = new System.Drawing.Size(802, 22);
      this.statusStrip2.SizingGrip = false;
      this.statusStrip2.TabIndex = 1;
      //
      // toolStripStatusLabel1
      //
      this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
      this.toolStripStatusLabel1.Size = new System.Drawing.Size(108, 17);
      this.toolStripStatusLabel1.Text = "Opis dla INTRASTAT:";
      //
      // lblOpisIS
      //
      this.lblOpisIS.Name = "lblOpisIS";
      this.lblOpisIS.Size = new System.Drawing.Size(28, 17);
      this.lblOpisIS.Text = "Brak";
      //
      // statusStrip1
      //
      this.statusStrip1.Dock = DockStyle.None;
      this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabel3, this.lblDataCzas, this.lblOper });
      this.statusStrip1.Location = new System.Drawing.Point(0, 22);
      this.statusStrip1.Name = "statusStrip1";
      this.statusStrip1.RenderMode = ToolStripRenderMode.Professional;
      this.statusStrip1.Size = new System.Drawing.Size(802, 22);
      this.statusStrip1.TabIndex = 0;
      //
      // toolStripStatusLabel3
      //
      this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
      this.toolStripStatusLabel3.Size = new System.Drawing.Size(111, 17);
      this.toolStripStatusLabel3.Text = "Ostatnia aktualizacja:";
      //
      // lblDataCzas
      //
      this.lblDataCzas.Name = "lblDataCzas";
      this.lblDataCzas.Size = new System.Drawing.Size(28, 17);
      this.lblDataCzas.Text = "Brak";
      //
      // lblOper
      //
      this.lblOper.Name = "lblOper";
      this.lblOper.Size = new System.Drawing.Size(0, 17);
      //
      // dgMain
      //
      this.dgMain._ZmieniajWysokosc = true;
      this.dgMain.AllowResizing = AllowResizingEnum.Both;
      this.dgMain.AutoSearchDelay = 5d;
      this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
      this.dgMain.Cursor = Cursors.Default;
      this.dgMain.DataSource = this.bds;
      this.dgMain.Dock = DockStyle.Fill;
      this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.dgMain.Location = new System.Drawing.Point(0, 0);
      this.dgMain.Name = "dgMain";
      this.dgMain.OriginalFilter = "";
      this.dgMain.Rows.Count = 2;
      this.dgMain.Rows.DefaultSize = 17;
      this.dgMain.Rows.Fixed = 2;
      this.dgMain.Size = new System.Drawing.Size(802, 372);
      this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
      this.dgMain.TabIndex = 1;
      this.dgMain.OwnerDrawCell += new OwnerDrawCellEventHandler(this.dgMain_OwnerDrawCell);
      //
      // bds
      //
      this.bds.DataMember = "EMKAIM";
      this.bds.DataSource = this.ds;
      this.bds.Filter = "";
      this.bds.CurrentChanged += new EventHandler(this.bds_CurrentChanged);
      //
      // ds
      //
      this.ds.DataSetName = "DSEMKAIMMod";
      this.ds.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
      //
      // panel1
      //
      this.panel1.Controls.Add(this.btnMetryczka);
      this.panel1.Controls.Add(this.infraForm5Buttons1);
      this.panel1.Controls.Add(this.filterCheckBox1);
      this.panel1.Dock = DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(0, 372);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(802, 32);
      this.panel1.TabIndex = 0;
      //
      // btnMetryczka
      //
      this.btnMetryczka.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.btnMetryczka.Location = new System.Drawing.Point(717, 5);
      this.btnMetryczka.Name = "btnMetryczka";
      this.btnMetryczka.Size = new System.Drawing.Size(75, 23);
      this.btnMetryczka.TabIndex = 4;
      this.btnMetryczka.Text = "&Metryczka";
      this.btnMetryczka.UseVisualStyleBackColor = true;
      this.btnMetryczka.Click += new EventHandler(this.btnMetryczka_Click);
      //
      // infraForm5Buttons1
      //
      this.infraForm5Buttons1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.infraForm5Buttons1.BtnOkVisible = false;
      this.infraForm5Buttons1.Location = new System.Drawing.Point(314, 5);
      this.infraForm5Buttons1.Margin = new Padding(0);
      this.infraForm5Buttons1.Name = "infraForm5Buttons1";
      this.infraForm5Buttons1.Size = new System.Drawing.Size(399, 23);
      this.infraForm5Buttons1.TabIndex = 3;
      this.infraForm5Buttons1.UsunClick += new EventHandler(this.infraForm5Buttons1_UsunClick);
      this.infraForm5Buttons1.DrukujClick += new EventHandler(this.infraForm5Buttons1_DrukujClick);
      this.infraForm5Buttons1.ZmienClick += new EventHandler(this.infraForm5Buttons1_ZmienClick);
      this.infraForm5Buttons1.DopiszClick += new EventHandler(this.infraForm5Buttons1_DopiszClick);
      //
      // filterCheckBox1
      //
      this.filterCheckBox1.AutoSize = true;
      this.filterCheckBox1.Grid = this.dgMain;
      this.filterCheckBox1.Location = new System.Drawing.Point(12, 6);
      this.filterCheckBox1.Name = "filterCheckBox1";
      this.filterCheckBox1.Size = new System.Drawing.Size(42, 17);
      this.filterCheckBox1.TabIndex = 0;
      this.filterCheckBox1.TabStop = false;
      this.filterCheckBox1.Text = "&Filtr";
      this.filterCheckBox1.UseVisualStyleBackColor = true;
      //
      // infraWordExcelToolStrip1
      //
      this.infraWordExcelToolStrip1._Grid = this.dgMain;
      this.infraWordExcelToolStrip1.Dock = DockStyle.None;
      this.infraWordExcelToolStrip1.Location = new System.Drawing.Point(3, 0);
      this.infraWordExcelToolStrip1.Name = "infraWordExcelToolStrip1";
      this.infraWordExcelToolStrip1.Size = new System.Drawing.Size(64, 25);
      this.infraWordExcelToolStrip1.TabIndex = 0;
      this.infraWordExcelToolStrip1.RefreshClick += new Infra.Formy.InfraWordExcelToolStrip.ToolStripButtonClick(this.infraWordExcelToolStrip1_RefreshClick);
      //
      // bindingNavigator1
      //
      this.bindingNavigator1.AddNewItem = null;
      this.bindingNavigator1.BindingSource = this.bds;
      this.bindingNavigator1.CountItem = this.bindingNavigatorCountItem;
      this.bindingNavigator1.DeleteItem = null;
      this.bindingNavigator1.Dock = DockStyle.None;
      this.bindingNavigator1.Items.AddRange(new ToolStripItem[] {
        this.bindingNavigatorMoveFirstItem,
        this.bindingNavigatorMovePreviousItem,
        this.bindingNavigatorSeparator,
        this.bindingNavigatorPositionItem,
        this.bindingNavigatorCountItem,
        this.bindingNavigatorSeparator1,
        this.bindingNavigatorMoveNextItem,
        this.bindingNavigatorMoveLastItem,
        this.toolStripSeparator1,
        this.cmbFiltr});
      this.bindingNavigator1.Location = new System.Drawing.Point(67, 0);
      this.bindingNavigator1.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
      this.bindingNavigator1.MoveLastItem = this.bindingNavigatorMoveLastItem;
      this.bindingNavigator1.MoveNextItem = this.bindingNavigatorMoveNextItem;
      this.bindingNavigator1.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
      this.bindingNavigator1.Name = "bindingNavigator1";
      this.bindingNavigator1.PositionItem = this.bindingNavigatorPositionItem;
      this.bindingNavigator1.Size = new System.Drawing.Size(333, 25);
      this.bindingNavigator1.TabIndex = 1;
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
      this.bindingNavigatorMoveFirstItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
      this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
      this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
      this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
      this.bindingNavigatorMoveFirstItem.Text = "Pierwszy rekord";
      //
      // bindingNavigatorMovePreviousItem
      //
      this.bindingNavigatorMovePreviousItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
      this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
      this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
      this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
      this.bindingNavigatorMovePreviousItem.Text = "Poprzedni rekord";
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
      this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 23);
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
      this.bindingNavigatorMoveNextItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
      this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
      this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
      this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
      this.bindingNavigatorMoveNextItem.Text = "Następny rekord";
      //
      // bindingNavigatorMoveLastItem
      //
      this.bindingNavigatorMoveLastItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
      this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
      this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
      this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
      this.bindingNavigatorMoveLastItem.Text = "Ostatni rekord";
      //
      // toolStripSeparator1
      //
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
      //
      // cmbFiltr
      //
      this.cmbFiltr.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cmbFiltr.Name = "cmbFiltr";
      this.cmbFiltr.Size = new System.Drawing.Size(121, 25);
      this.cmbFiltr.SelectedIndexChanged += new EventHandler(this.cmbFiltr_SelectedIndexChanged);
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
      // rptTabelaFiltra
      //
      this.rptTabelaFiltra.ReportDefinition = resources.GetString("rptTabelaFiltra.ReportDefinition");
      this.rptTabelaFiltra.ReportName = "New Report";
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
      this.rptDetale.ReportName = "EMKAIM Report";
      this.rptDetale.StartReport += new EventHandler(this.rptDetale_StartReport);
      //
      // FrmEMKAIMOpisDodatkowy
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(802, 473);
      this.Controls.Add(this.toolStripContainer1);
      this.Name = "FrmEMKAIMOpisDodatkowy";
      this.Text = "Kartoteka indeksów asortymentowych - opis dodatkowy - za okres od {0} do {1}";
      this.Load += new EventHandler(this.FrmEMKAIMOpisDodatkowy_Load);
      this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
      this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
      this.toolStripContainer1.ContentPanel.ResumeLayout(false);
      this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
      this.toolStripContainer1.TopToolStripPanel.PerformLayout();
      this.toolStripContainer1.ResumeLayout(false);
      this.toolStripContainer1.PerformLayout();
      this.statusStrip2.ResumeLayout(false);
      this.statusStrip2.PerformLayout();
      this.statusStrip1.ResumeLayout(false);
      this.statusStrip1.PerformLayout();
      ((ISupportInitialize)(this.dgMain)).EndInit();
      ((ISupportInitialize)(this.bds)).EndInit();
      ((ISupportInitialize)(this.ds)).EndInit();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      ((ISupportInitialize)(this.bindingNavigator1)).EndInit();
      this.bindingNavigator1.ResumeLayout(false);
      this.bindingNavigator1.PerformLayout();
      ((ISupportInitialize)(this.rptRaportWyboru)).EndInit();
      ((ISupportInitialize)(this.rptTabelaNaglowkow)).EndInit();
      ((ISupportInitialize)(this.rptTabelaFiltra)).EndInit();
      ((ISupportInitialize)(this.rptTabelaNumerow)).EndInit();
      ((ISupportInitialize)(this.rptDetale)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
