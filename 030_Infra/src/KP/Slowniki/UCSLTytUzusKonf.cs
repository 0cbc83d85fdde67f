/*
 * A two-tab WinForms control that shows the child rows of the currently selected parent row. One
 * grid lists contribution rows and the other lists definition rows, both reached through relations
 * on the parent BindingSource. UstawDS must run before any button is used, because it stores the
 * two controllers and the parent source that every handler reads. Add, change and delete actions
 * go to the controllers together with the selected rows. After a definition action, its change and
 * delete buttons stay enabled only while definition rows exist.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infra.Formy;
using Infra.KP.Slowniki.KPSLTytUZUSDef.Widoki;

namespace Infra.KP.Slowniki {
  public class UCSLTytUzusKonf : UserControl {

    private CntrlKPSlSklZUS cntrlSKL;
    private CntrlKPSlTytUZUSDef cntrlDEF;

    /// <summary>
    /// Parent binding source from UstawDS; the selected-parent property reads it, so it is null
    /// until UstawDS runs.
    /// </summary>
    private BindingSource bsTYT;

    private IContainer components;
    private BindingSource bindingSourceSkladki;
    private TabControl tabControl1;
    private TabPage tabPage1;
    private TabPage tabPage2;
    private InfraFlexGrid fxgridSlklzus;
    private KPSLTYTUZUSDataSet kpsltytuzusDataSet1;
    private Panel panel1;
    private InfraForm4Buttons infraForm4Buttons;
    private BindingSource bindingSourceDefinicje;
    private InfraForm4Buttons infraForm4ButtonsDEF;
    private InfraFlexGrid fxgridSlTytUZUSDef;
    private Label label1;
    private Label label5;
    private Label label4;
    private Label label3;
    private Label label2;
    private Panel panelDEF;
    private Label label6;
    private InfraTextBox txtKodDni;
    private InfraTextBox infraTextBox1;
    private InfraTextBox txtKodProcSU;
    private InfraTextBox txtKluczPodst;
    private InfraTextBox txtKodSP;
    private InfraTextBox txtKodProcSP;
    private InfraTextBox txtKodSU;
    private Button btnGeneruj;

    public UCSLTytUzusKonf() {
      InitializeComponent();
    }
    /// <summary>
    /// Each child source takes the parent source plus a relation name as DataMember, so its rows
    /// follow the parent's current row. Button states are set from the definition count, e.g. 0
    /// rows disables both.
    /// </summary>
    public void UstawDS(BindingSource bs, CntrlKPSlSklZUS cntSkl, CntrlKPSlTytUZUSDef cntDef) {
      cntrlSKL = cntSkl;
      cntrlDEF = cntDef;
      bsTYT = bs;
      bindingSourceSkladki.DataSource = bs;
      bindingSourceSkladki.DataMember = "KPSlTytUZUS_KPSlSklZUS";
      fxgridSlklzus.DataSource = bindingSourceSkladki;
      // Replaces the designer-created data set with the one owned by the contribution controller.
      kpsltytuzusDataSet1 = cntSkl.dsKPSLTYTUZUS;

      
      bindingSourceDefinicje.DataSource = bs;
      bindingSourceDefinicje.DataMember = "KPSlTytUZUS_KPSlTytUZUSDef";
      fxgridSlTytUZUSDef.DataSource = bindingSourceDefinicje;
      
      // Runs after bindingSourceDefinicje has its source, so the six boxes show the columns of the
      // current definition row.
      UstawTXTBox(true);
      infraForm4ButtonsDEF.BtnUsun.Enabled = bindingSourceDefinicje.Count > 0;
      infraForm4ButtonsDEF.BtnZmien.Enabled = bindingSourceDefinicje.Count > 0;
    }
    /// <summary>
    /// With true, each of the six boxes is bound to one named column of the definition rows; with
    /// false, only their sources are cleared and DataField is kept.
    /// </summary>
    private void UstawTXTBox(bool zDS)
    {
      if (zDS)
      {
        txtKodDni.DataSource = bindingSourceDefinicje;
        txtKluczPodst.DataSource = bindingSourceDefinicje;
        txtKodProcSU.DataSource = bindingSourceDefinicje;
        txtKodSU.DataSource = bindingSourceDefinicje;
        txtKodProcSP.DataSource = bindingSourceDefinicje;
        txtKodSP.DataSource = bindingSourceDefinicje;

        txtKodDni.DataField = "KodDniUbezp";
        txtKluczPodst.DataField = "KluczPodstawy";
        txtKodProcSU.DataField = "KodProcSklUbezp";
        txtKodSU.DataField = "KodSklUbezp";
        txtKodProcSP.DataField = "KodProcSklPlatnik";
        txtKodSP.DataField = "KodSklPlatnik";
      }
      else
      {
        txtKodDni.DataSource = null;
        txtKluczPodst.DataSource = null;
        txtKodProcSU.DataSource = null;
        txtKodSU.DataSource = null;
        txtKodProcSP.DataSource = null;
        txtKodSP.DataSource = null;
      }
    }
    /// <summary>
    /// Null when the parent source has no current item; otherwise the cast expects a DataRowView
    /// over a KPSlTytUZUSRow.
    /// </summary>
    private KPSLTYTUZUSDataSet.KPSlTytUZUSRow WybranyWierszTYT {
      get {
        return bsTYT.Current == null ? null : (KPSLTYTUZUSDataSet.KPSlTytUZUSRow)((DataRowView)bsTYT.Current).Row;
      }
    }
    private KPSLTYTUZUSDataSet.KPSlSklZUSRow WybranyWierszSKL {
      get {      
        return bindingSourceSkladki.Current == null ? null : (KPSLTYTUZUSDataSet.KPSlSklZUSRow)((DataRowView)bindingSourceSkladki.Current).Row;
      }
    }
    /// <summary>
    /// Unlike the other two properties, any failed cast here yields null instead of an exception.
    /// </summary>
    private KPSLTYTUZUSDataSet.KPSlTytUZUSDefRow WybranyWierszDEF {
      get
      {
        KPSLTYTUZUSDataSet.KPSlTytUZUSDefRow wiersz;
        if (bindingSourceDefinicje.Current != null)
        {
          try
          {
            wiersz = (KPSLTYTUZUSDataSet.KPSlTytUZUSDefRow)((DataRowView)bindingSourceDefinicje.Current).Row;
          }
          catch
          {
            wiersz = null;
          }
        }
        else 
        { 
          return null; 
        }        
        return wiersz;
      }
    }

    private void infraForm4Buttons_DopiszClick(object sender, EventArgs e) {
      if (WybranyWierszTYT == null) return;
      // The parent's KodUbZUS is passed so the new contribution is created under the selected
      // parent.
      cntrlSKL.CntrlDopisz(WybranyWierszTYT.KodUbZUS, this.FindForm());
    }

    private void infraForm4Buttons_ZmienClick(object sender, EventArgs e) {
      if (WybranyWierszSKL!=null) {
        // The row is turned into a KPSlSklZUS object before it reaches the controller.
        cntrlSKL.CntrlZmien(KPSlSklZUS.DataRow2KPSlSklZUS(WybranyWierszSKL), this);
      }
    }

    private void infraForm4Buttons_UsunClick(object sender, EventArgs e) {
      if (WybranyWierszSKL != null) {        
        cntrlSKL.CntrlUsun(KPSlSklZUS.DataRow2KPSlSklZUS(WybranyWierszSKL), this);
      }
    }

    /// <summary>
    /// Changes only the drawn text, never the data. In the two matched columns a code becomes a
    /// word, e.g. "D" is drawn as "Dobrowolne"; other values draw unchanged.
    /// </summary>
    private void fxgridSlklzus_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e) {
      string nazwaoodkola = fxgridSlklzus.Cols[e.Col].Caption;
      // Matching is done on the column caption, so the caption set in the ColumnInfo resource must
      // stay exactly this.
      if (nazwaoodkola == "Podlega ubezpieczony" || nazwaoodkola == "Podlega płatnik") {
        switch (e.Text) {
          case "O":
            e.Text = "Obowiązkowe";
            break;
          case "D":
            e.Text = "Dobrowolne";
            break;
          case "N":
            e.Text = "Nie ";
            break;
        }
      }
    }

    private void infraForm4ButtonsDEF_DopiszClick(object sender, EventArgs e)
    {
      if (WybranyWierszTYT == null) return;
      // The current definition row is passed even when it is null, i.e. when the list is empty.
      cntrlDEF.CntrlDopisz(WybranyWierszTYT.KodUbZUS, WybranyWierszDEF, this.FindForm());
      // The state is recomputed after the call because the controller may add rows, e.g. a count
      // going from 0 to 1 enables both buttons.
      infraForm4ButtonsDEF.BtnUsun.Enabled = bindingSourceDefinicje.Count > 0;
      infraForm4ButtonsDEF.BtnZmien.Enabled = bindingSourceDefinicje.Count > 0;
    }

    private void infraForm4ButtonsDEF_ZmienClick(object sender, EventArgs e)
    {
      // This button is enabled only while definition rows exist, so a definition row is normally
      // current here.
      cntrlDEF.CntrlZmien(WybranyWierszTYT.KodUbZUS, WybranyWierszDEF, this.FindForm());
    }

    private void infraForm4ButtonsDEF_UsunClick(object sender, EventArgs e)
    {
      cntrlDEF.CntrlUsun(WybranyWierszTYT.KodUbZUS, WybranyWierszDEF);
      infraForm4ButtonsDEF.BtnUsun.Enabled = bindingSourceDefinicje.Count > 0;
      infraForm4ButtonsDEF.BtnZmien.Enabled = bindingSourceDefinicje.Count > 0;
    }

    private void btnGeneruj_Click(object sender, EventArgs e)
    {
      if (WybranyWierszTYT == null)
      {
        return;
      }
      SLTytUZUSDefDopAutomat dopAutomat = new SLTytUZUSDefDopAutomat();
      // The dialog header is built as KodUbZUS, " - ", then Nazwa.
      string naglowekTabeli = WybranyWierszTYT.KodUbZUS.ToString() + " - " + WybranyWierszTYT.Nazwa;
      dopAutomat.WczytajDate(naglowekTabeli);
      if (dopAutomat.ShowDialog(this.FindForm()) == DialogResult.OK)
      {        
        // The controller is called only after OK, using the date taken from the dialog.
        cntrlDEF.CntrlGeneruj(WybranyWierszTYT.KodUbZUS, dopAutomat.dataZmiany, this);
        infraForm4ButtonsDEF.BtnUsun.Enabled = bindingSourceDefinicje.Count > 0;
        infraForm4ButtonsDEF.BtnZmien.Enabled = bindingSourceDefinicje.Count > 0;
      }
      // The dialog is disposed whatever the result, since ShowDialog leaves the form undisposed.
      dopAutomat.Dispose();
    }

    private void bindingSourceDefinicje_CurrentChanged(object sender, EventArgs e)
    {
      // Generation is allowed only while no definition row is current; the event also fires when a
      // parent change reloads the child list.
      btnGeneruj.Enabled = WybranyWierszDEF == null;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The contribution grid uses OwnerDraw so that OwnerDrawCell runs, and panelDEF starts
    /// disabled, so its bound boxes display values only.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCSLTytUzusKonf));
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.fxgridSlklzus = new Infra.Formy.InfraFlexGrid();
      this.bindingSourceSkladki = new System.Windows.Forms.BindingSource(this.components);
      this.panel1 = new System.Windows.Forms.Panel();
      this.infraForm4Buttons = new Infra.Formy.InfraForm4Buttons();
      this.tabPage2 = new System.Windows.Forms.TabPage();
      this.btnGeneruj = new System.Windows.Forms.Button();
      this.panelDEF = new System.Windows.Forms.Panel();
      this.txtKodSP = new Infra.Formy.InfraTextBox();
      this.txtKodProcSP = new Infra.Formy.InfraTextBox();
      this.txtKodSU = new Infra.Formy.InfraTextBox();
      this.txtKodProcSU = new Infra.Formy.InfraTextBox();
      this.txtKluczPodst = new Infra.Formy.InfraTextBox();
      this.txtKodDni = new Infra.Formy.InfraTextBox();
      this.label6 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.infraForm4ButtonsDEF = new Infra.Formy.InfraForm4Buttons();
      this.fxgridSlTytUZUSDef = new Infra.Formy.InfraFlexGrid();
      this.bindingSourceDefinicje = new System.Windows.Forms.BindingSource(this.components);
      this.kpsltytuzusDataSet1 = new KPSLTYTUZUSDataSet();
      this.infraTextBox1 = new Infra.Formy.InfraTextBox();
      this.tabControl1.SuspendLayout();
      this.tabPage1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.fxgridSlklzus)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSourceSkladki)).BeginInit();
      this.panel1.SuspendLayout();
      this.tabPage2.SuspendLayout();
      this.panelDEF.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtKodSP)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtKodProcSP)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtKodSU)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtKodProcSU)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtKluczPodst)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtKodDni)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.fxgridSlTytUZUSDef)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDefinicje)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.kpsltytuzusDataSet1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.infraTextBox1)).BeginInit();
      this.SuspendLayout();
      // 
      // tabControl1
      // 
      this.tabControl1.Controls.Add(this.tabPage1);
      this.tabControl1.Controls.Add(this.tabPage2);
      this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControl1.Location = new System.Drawing.Point(0, 0);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(586, 361);
      this.tabControl1.TabIndex = 0;
      // 
      // tabPage1
      // 
      this.tabPage1.Controls.Add(this.fxgridSlklzus);
      this.tabPage1.Controls.Add(this.panel1);
      this.tabPage1.Location = new System.Drawing.Point(4, 22);
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage1.Size = new System.Drawing.Size(578, 335);
      this.tabPage1.TabIndex = 0;
      this.tabPage1.Text = "Konfiguracja składek ZUS";
      this.tabPage1.UseVisualStyleBackColor = true;
      // 
      // fxgridSlklzus
      // 
      this.fxgridSlklzus.AutoSearchDelay = 5D;
      this.fxgridSlklzus.ColumnInfo = resources.GetString("fxgridSlklzus.ColumnInfo");
      this.fxgridSlklzus.DataSource = this.bindingSourceSkladki;
      this.fxgridSlklzus.Dock = System.Windows.Forms.DockStyle.Fill;
      this.fxgridSlklzus.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
      this.fxgridSlklzus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
      this.fxgridSlklzus.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
      this.fxgridSlklzus.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
      this.fxgridSlklzus.Location = new System.Drawing.Point(3, 3);
      this.fxgridSlklzus.Name = "fxgridSlklzus";
      this.fxgridSlklzus.OriginalFilter = "";
      this.fxgridSlklzus.Rows.Count = 2;
      this.fxgridSlklzus.Rows.DefaultSize = 17;
      this.fxgridSlklzus.Rows.Fixed = 2;
      this.fxgridSlklzus.Size = new System.Drawing.Size(572, 286);
      this.fxgridSlklzus.StyleInfo = resources.GetString("fxgridSlklzus.StyleInfo");
      this.fxgridSlklzus.TabIndex = 0;
      this.fxgridSlklzus.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.fxgridSlklzus_OwnerDrawCell);
      // 
      // bindingSourceSkladki
      // 
      this.bindingSourceSkladki.Filter = "";
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.infraForm4Buttons);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(3, 289);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(572, 43);
      this.panel1.TabIndex = 1;
      // 
      // infraForm4Buttons
      // 
      this.infraForm4Buttons.BtnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.infraForm4Buttons.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.infraForm4Buttons.BtnDopisz.ImageIndex = 1;
      this.infraForm4Buttons.BtnDopisz.Location = new System.Drawing.Point(82, 0);
      this.infraForm4Buttons.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
      this.infraForm4Buttons.BtnDopisz.Name = "btnDopisz";
      this.infraForm4Buttons.BtnDopisz.TabIndex = 2;
      this.infraForm4Buttons.BtnDopisz.Text = "&Dopisz";
      this.infraForm4Buttons.BtnDopisz.UseVisualStyleBackColor = true;
      this.infraForm4Buttons.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.infraForm4Buttons.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.infraForm4Buttons.BtnOk.ImageIndex = 0;
      this.infraForm4Buttons.BtnOk.Location = new System.Drawing.Point(1, 0);
      this.infraForm4Buttons.BtnOk.Margin = new System.Windows.Forms.Padding(0);
      this.infraForm4Buttons.BtnOk.Name = "btnOk";
      this.infraForm4Buttons.BtnOk.TabIndex = 1;
      this.infraForm4Buttons.BtnOk.Text = "&OK";
      this.infraForm4Buttons.BtnOk.UseVisualStyleBackColor = true;
      this.infraForm4Buttons.BtnOk.Visible = false;
      this.infraForm4Buttons.BtnOkVisible = false;
      this.infraForm4Buttons.BtnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.infraForm4Buttons.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.infraForm4Buttons.BtnUsun.ImageIndex = 3;
      this.infraForm4Buttons.BtnUsun.Location = new System.Drawing.Point(244, 0);
      this.infraForm4Buttons.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
      this.infraForm4Buttons.BtnUsun.Name = "btnUsun";
      this.infraForm4Buttons.BtnUsun.TabIndex = 4;
      this.infraForm4Buttons.BtnUsun.Text = "&Usuń";
      this.infraForm4Buttons.BtnUsun.UseVisualStyleBackColor = true;
      this.infraForm4Buttons.BtnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.infraForm4Buttons.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.infraForm4Buttons.BtnZmien.ImageIndex = 2;
      this.infraForm4Buttons.BtnZmien.Location = new System.Drawing.Point(163, 0);
      this.infraForm4Buttons.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
      this.infraForm4Buttons.BtnZmien.Name = "btnZmien";
      this.infraForm4Buttons.BtnZmien.TabIndex = 3;
      this.infraForm4Buttons.BtnZmien.Text = "&Zmień";
      this.infraForm4Buttons.BtnZmien.UseVisualStyleBackColor = true;
      this.infraForm4Buttons.Dock = System.Windows.Forms.DockStyle.Right;
      this.infraForm4Buttons.Location = new System.Drawing.Point(253, 0);
      this.infraForm4Buttons.Margin = new System.Windows.Forms.Padding(0);
      this.infraForm4Buttons.Name = "infraForm4Buttons";
      this.infraForm4Buttons.Size = new System.Drawing.Size(319, 43);
      this.infraForm4Buttons.TabIndex = 1;
      this.infraForm4Buttons.DopiszClick += new System.EventHandler(this.infraForm4Buttons_DopiszClick);
      this.infraForm4Buttons.ZmienClick += new System.EventHandler(this.infraForm4Buttons_ZmienClick);
      this.infraForm4Buttons.UsunClick += new System.EventHandler(this.infraForm4Buttons_UsunClick);
      // 
      // tabPage2
      // 
      this.tabPage2.Controls.Add(this.btnGeneruj);
      this.tabPage2.Controls.Add(this.panelDEF);
      this.tabPage2.Controls.Add(this.label6);
      this.tabPage2.Controls.Add(this.label5);
      this.tabPage2.Controls.Add(this.label4);
      this.tabPage2.Controls.Add(this.label3);
      this.tabPage2.Controls.Add(this.label2);
      this.tabPage2.Controls.Add(this.label1);
      this.tabPage2.Controls.Add(this.infraForm4ButtonsDEF);
      this.tabPage2.Controls.Add(this.fxgridSlTytUZUSDef);
      this.tabPage2.Location = new System.Drawing.Point(4, 22);
      this.tabPage2.Name = "tabPage2";
      this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage2.Size = new System.Drawing.Size(578, 335);
      this.tabPage2.TabIndex = 1;
      this.tabPage2.Text = "Definicja powiązania z listą płac";
      this.tabPage2.UseVisualStyleBackColor = true;
      // 
      // btnGeneruj
      // 
      this.btnGeneruj.Image = Infra.KP.Properties.Resources.generuj;
      this.btnGeneruj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnGeneruj.Location = new System.Drawing.Point(3, 289);
      this.btnGeneruj.Name = "btnGeneruj";
      this.btnGeneruj.Size = new System.Drawing.Size(258, 23);
      this.btnGeneruj.TabIndex = 11;
      this.btnGeneruj.Text = "Wygeneruj komplet składników i algorytmów";
      this.btnGeneruj.UseVisualStyleBackColor = true;
      this.btnGeneruj.Click += new System.EventHandler(this.btnGeneruj_Click);
      // 
      // panelDEF
      // 
      this.panelDEF.Controls.Add(this.txtKodSP);
      this.panelDEF.Controls.Add(this.txtKodProcSP);
      this.panelDEF.Controls.Add(this.txtKodSU);
      this.panelDEF.Controls.Add(this.txtKodProcSU);
      this.panelDEF.Controls.Add(this.txtKluczPodst);
      this.panelDEF.Controls.Add(this.txtKodDni);
      this.panelDEF.Dock = System.Windows.Forms.DockStyle.Right;
      this.panelDEF.Enabled = false;
      this.panelDEF.Location = new System.Drawing.Point(428, 3);
      this.panelDEF.Name = "panelDEF";
      this.panelDEF.Size = new System.Drawing.Size(147, 286);
      this.panelDEF.TabIndex = 10;
      // 
      // txtKodSP
      // 
      this.txtKodSP._AktualizujWartosc = false;
      this.txtKodSP._ErrorText = "Proszę wypełnić poprawną wartością.";
      this.txtKodSP._NazwaPola = "Kod składki płatnika";
      this.txtKodSP._PoleWymagane = true;
      this.txtKodSP._PowiekszajPierwszaLitere = false;
      this.txtKodSP.EditMask = null;
      this.txtKodSP.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
      this.txtKodSP.ErrorInfo.ErrorMessageCaption = "Błąd maski";
      this.txtKodSP.ErrorInfo.ShowErrorMessage = false;
      this.txtKodSP.Location = new System.Drawing.Point(0, 180);
      this.txtKodSP.Name = "txtKodSP";
      this.txtKodSP.NullText = "txtKodSP";
      this.txtKodSP.Size = new System.Drawing.Size(120, 20);
      this.txtKodSP.TabIndex = 5;
      this.txtKodSP.Tag = null;
      this.txtKodSP.TextDetached = false;
      this.txtKodSP.Value = "txtKodSP";
      // 
      // txtKodProcSP
      // 
      this.txtKodProcSP._AktualizujWartosc = false;
      this.txtKodProcSP._ErrorText = "Proszę wypełnić poprawną wartością.";
      this.txtKodProcSP._NazwaPola = "Kod % składki płatnika";
      this.txtKodProcSP._PoleWymagane = true;
      this.txtKodProcSP._PowiekszajPierwszaLitere = false;
      this.txtKodProcSP.EditMask = null;
      this.txtKodProcSP.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
      this.txtKodProcSP.ErrorInfo.ErrorMessageCaption = "Błąd maski";
      this.txtKodProcSP.ErrorInfo.ShowErrorMessage = false;
      this.txtKodProcSP.Location = new System.Drawing.Point(0, 148);
      this.txtKodProcSP.Name = "txtKodProcSP";
      this.txtKodProcSP.NullText = "txtKodProcSP";
      this.txtKodProcSP.Size = new System.Drawing.Size(120, 20);
      this.txtKodProcSP.TabIndex = 4;
      this.txtKodProcSP.Tag = null;
      this.txtKodProcSP.TextDetached = false;
      this.txtKodProcSP.Value = "txtKodProcSP";
      // 
      // txtKodSU
      // 
      this.txtKodSU._AktualizujWartosc = false;
      this.txtKodSU._ErrorText = "Proszę wypełnić poprawną wartością.";
      this.txtKodSU._NazwaPola = "Kod składki  ubezpieczonego";
      this.txtKodSU._PoleWymagane = true;
      this.txtKodSU._PowiekszajPierwszaLitere = false;
      this.txtKodSU.EditMask = null;
      this.txtKodSU.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
      this.txtKodSU.ErrorInfo.ErrorMessageCaption = "Błąd maski";
      this.txtKodSU.ErrorInfo.ShowErrorMessage = false;
      this.txtKodSU.Location = new System.Drawing.Point(0, 116);
      this.txtKodSU.Name = "txtKodSU";
      this.txtKodSU.NullText = "txtKodSU";
      this.txtKodSU.Size = new System.Drawing.Size(120, 20);
      this.txtKodSU.TabIndex = 3;
      this.txtKodSU.Tag = null;
      this.txtKodSU.TextDetached = false;
      this.txtKodSU.Value = "txtKodSU";
      // 
      // txtKodProcSU
      // 
      this.txtKodProcSU._AktualizujWartosc = false;
      this.txtKodProcSU._ErrorText = "Proszę wypełnić poprawną wartością.";
      this.txtKodProcSU._NazwaPola = "Kod % składki  ubezpieczonego";
      this.txtKodProcSU._PoleWymagane = true;
      this.txtKodProcSU._PowiekszajPierwszaLitere = false;
      this.txtKodProcSU.EditMask = null;
      this.txtKodProcSU.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
      this.txtKodProcSU.ErrorInfo.ErrorMessageCaption = "Błąd maski";
      this.txtKodProcSU.ErrorInfo.ShowErrorMessage = false;
      this.txtKodProcSU.Location = new System.Drawing.Point(0, 84);
      this.txtKodProcSU.Name = "txtKodProcSU";
      this.txtKodProcSU.NullText = "txtKodProcSU";
      this.txtKodProcSU.Size = new System.Drawing.Size(120, 20);
      this.txtKodProcSU.TabIndex = 2;
      this.txtKodProcSU.Tag = null;
      this.txtKodProcSU.TextDetached = false;
      this.txtKodProcSU.Value = "txtKodProcSU";
      // 
      // txtKluczPodst
      // 
      this.txtKluczPodst._AktualizujWartosc = false;
      this.txtKluczPodst._ErrorText = "Proszę wypełnić poprawną wartością.";
      this.txtKluczPodst._NazwaPola = "Klucz podstawy wymiaru";
      this.txtKluczPodst._PoleWymagane = true;
      this.txtKluczPodst._PowiekszajPierwszaLitere = false;
      this.txtKluczPodst.EditMask = null;
      this.txtKluczPodst.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
      this.txtKluczPodst.ErrorInfo.ErrorMessageCaption = "Błąd maski";
      this.txtKluczPodst.ErrorInfo.ShowErrorMessage = false;
      this.txtKluczPodst.Location = new System.Drawing.Point(0, 53);
      this.txtKluczPodst.Name = "txtKluczPodst";
      this.txtKluczPodst.NullText = "txtKluczPodst";
      this.txtKluczPodst.Size = new System.Drawing.Size(120, 20);
      this.txtKluczPodst.TabIndex = 1;
      this.txtKluczPodst.Tag = null;
      this.txtKluczPodst.TextDetached = false;
      this.txtKluczPodst.Value = "txtKluczPodst";
      // 
      // txtKodDni
      // 
      this.txtKodDni._AktualizujWartosc = false;
      this.txtKodDni._ErrorText = "Proszę wypełnić poprawną wartością.";
      this.txtKodDni._NazwaPola = "Kod dni ubezpieczenia";
      this.txtKodDni._PoleWymagane = true;
      this.txtKodDni._PowiekszajPierwszaLitere = false;
      this.txtKodDni.EditMask = null;
      this.txtKodDni.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
      this.txtKodDni.ErrorInfo.ErrorMessageCaption = "Błąd maski";
      this.txtKodDni.ErrorInfo.ShowErrorMessage = false;
      this.txtKodDni.Location = new System.Drawing.Point(0, 21);
      this.txtKodDni.Name = "txtKodDni";
      this.txtKodDni.NullText = "txtKodDni";
      this.txtKodDni.Size = new System.Drawing.Size(120, 20);
      this.txtKodDni.TabIndex = 0;
      this.txtKodDni.Tag = null;
      this.txtKodDni.TextDetached = false;
      this.txtKodDni.Value = "txtKodDni";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(267, 189);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(106, 13);
      this.label6.TabIndex = 9;
      this.label6.Text = "Kod składki płatnika";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(267, 155);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(117, 13);
      this.label5.TabIndex = 8;
      this.label5.Text = "Kod % składki płatnika";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(267, 123);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(148, 13);
      this.label4.TabIndex = 7;
      this.label4.Text = "Kod składki  ubezpieczonego";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(267, 91);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(159, 13);
      this.label3.TabIndex = 6;
      this.label3.Text = "Kod % składki  ubezpieczonego";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(267, 59);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(122, 13);
      this.label2.TabIndex = 5;
      this.label2.Text = "Klucz podstawy wymiaru";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(267, 28);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(114, 13);
      this.label1.TabIndex = 4;
      this.label1.Text = "Kod dni ubezpieczenia";
      // 
      // infraForm4ButtonsDEF
      // 
      this.infraForm4ButtonsDEF.BtnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.infraForm4ButtonsDEF.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.infraForm4ButtonsDEF.BtnDopisz.ImageIndex = 1;
      this.infraForm4ButtonsDEF.BtnDopisz.Location = new System.Drawing.Point(335, 0);
      this.infraForm4ButtonsDEF.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
      this.infraForm4ButtonsDEF.BtnDopisz.Name = "btnDopisz";
      this.infraForm4ButtonsDEF.BtnDopisz.TabIndex = 2;
      this.infraForm4ButtonsDEF.BtnDopisz.Text = "&Dopisz";
      this.infraForm4ButtonsDEF.BtnDopisz.UseVisualStyleBackColor = true;
      this.infraForm4ButtonsDEF.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.infraForm4ButtonsDEF.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.infraForm4ButtonsDEF.BtnOk.ImageIndex = 0;
      this.infraForm4ButtonsDEF.BtnOk.Location = new System.Drawing.Point(1, 0);
      this.infraForm4ButtonsDEF.BtnOk.Margin = new System.Windows.Forms.Padding(0);
      this.infraForm4ButtonsDEF.BtnOk.Name = "btnOk";
      this.infraForm4ButtonsDEF.BtnOk.TabIndex = 1;
      this.infraForm4ButtonsDEF.BtnOk.Text = "&OK";
      this.infraForm4ButtonsDEF.BtnOk.UseVisualStyleBackColor = true;
      this.infraForm4ButtonsDEF.BtnOk.Visible = false;
      this.infraForm4ButtonsDEF.BtnOkVisible = false;
      this.infraForm4ButtonsDEF.BtnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.infraForm4ButtonsDEF.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.infraForm4ButtonsDEF.BtnUsun.ImageIndex = 3;
      this.infraForm4ButtonsDEF.BtnUsun.Location = new System.Drawing.Point(497, 0);
      this.infraForm4ButtonsDEF.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
      this.infraForm4ButtonsDEF.BtnUsun.Name = "btnUsun";
      this.infraForm4ButtonsDEF.BtnUsun.TabIndex = 4;
      this.infraForm4ButtonsDEF.BtnUsun.Text = "&Usuń";
      this.infraForm4ButtonsDEF.BtnUsun.UseVisualStyleBackColor = true;
      this.infraForm4ButtonsDEF.BtnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.infraForm4ButtonsDEF.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.infraForm4ButtonsDEF.BtnZmien.ImageIndex = 2;
      this.infraForm4ButtonsDEF.BtnZmien.Location = new System.Drawing.Point(416, 0);
      this.infraForm4ButtonsDEF.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
      this.infraForm4ButtonsDEF.BtnZmien.Name = "btnZmien";
      this.infraForm4ButtonsDEF.BtnZmien.TabIndex = 3;
      this.infraForm4ButtonsDEF.BtnZmien.Text = "&Zmień";
      this.infraForm4ButtonsDEF.BtnZmien.UseVisualStyleBackColor = true;
      this.infraForm4ButtonsDEF.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.infraForm4ButtonsDEF.Location = new System.Drawing.Point(3, 289);
      this.infraForm4ButtonsDEF.Margin = new System.Windows.Forms.Padding(0);
      this.infraForm4ButtonsDEF.Name = "infraForm4ButtonsDEF";
      this.infraForm4ButtonsDEF.Size = new System.Drawing.Size(572, 43);
      this.infraForm4ButtonsDEF.TabIndex = 2;
      this.infraForm4ButtonsDEF.DopiszClick += new System.EventHandler(this.infraForm4ButtonsDEF_DopiszClick);
      this.infraForm4ButtonsDEF.ZmienClick += new System.EventHandler(this.infraForm4ButtonsDEF_ZmienClick);
      this.infraForm4ButtonsDEF.UsunClick += new System.EventHandler(this.infraForm4ButtonsDEF_UsunClick);
      // 
      // fxgridSlTytUZUSDef
      // 
      this.fxgridSlTytUZUSDef.AutoSearchDelay = 5D;
      this.fxgridSlTytUZUSDef.ColumnInfo = resources.GetString("fxgridSlTytUZUSDef.ColumnInfo");
      this.fxgridSlTytUZUSDef.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
      this.fxgridSlTytUZUSDef.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
      this.fxgridSlTytUZUSDef.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
      this.fxgridSlTytUZUSDef.Location = new System.Drawing.Point(3, 3);
      this.fxgridSlTytUZUSDef.Name = "fxgridSlTytUZUSDef";
      this.fxgridSlTytUZUSDef.OriginalFilter = "";
      this.fxgridSlTytUZUSDef.Rows.Count = 2;
      this.fxgridSlTytUZUSDef.Rows.DefaultSize = 17;
      this.fxgridSlTytUZUSDef.Rows.Fixed = 2;
      this.fxgridSlTytUZUSDef.Size = new System.Drawing.Size(258, 270);
      this.fxgridSlTytUZUSDef.StyleInfo = resources.GetString("fxgridSlTytUZUSDef.StyleInfo");
      this.fxgridSlTytUZUSDef.TabIndex = 3;
      // 
      // bindingSourceDefinicje
      // 
      this.bindingSourceDefinicje.Filter = "";
      this.bindingSourceDefinicje.CurrentChanged += new System.EventHandler(this.bindingSourceDefinicje_CurrentChanged);
      // 
      // kpsltytuzusDataSet1
      // 
      this.kpsltytuzusDataSet1.DataSetName = "KPSLTYTUZUSDataSet";
      this.kpsltytuzusDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // infraTextBox1
      // 
      this.infraTextBox1._ErrorText = "Proszę wypełnić poprawną wartością.";
      this.infraTextBox1._NazwaPola = "Kod dni ubezpieczenia";
      this.infraTextBox1._PoleWymagane = true;
      this.infraTextBox1._PowiekszajPierwszaLitere = false;
      this.infraTextBox1.EditMask = null;
      this.infraTextBox1.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
      this.infraTextBox1.ErrorInfo.ErrorMessageCaption = "Błąd maski";
      this.infraTextBox1.ErrorInfo.ShowErrorMessage = false;
      this.infraTextBox1.Location = new System.Drawing.Point(0, 21);
      this.infraTextBox1.Name = "infraTextBox1";
      this.infraTextBox1.NullText = "infraTextBox1";
      this.infraTextBox1.Size = new System.Drawing.Size(147, 20);
      this.infraTextBox1.TabIndex = 0;
      this.infraTextBox1.Tag = null;
      this.infraTextBox1.Text = "infraTextBox1";
      this.infraTextBox1.Value = "infraTextBox1";
      // 
      // UCSLTytUzusKonf
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tabControl1);
      this.Name = "UCSLTytUzusKonf";
      this.Size = new System.Drawing.Size(586, 361);
      this.tabControl1.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fxgridSlklzus)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSourceSkladki)).EndInit();
      this.panel1.ResumeLayout(false);
      this.tabPage2.ResumeLayout(false);
      this.tabPage2.PerformLayout();
      this.panelDEF.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.txtKodSP)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtKodProcSP)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtKodSU)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtKodProcSU)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtKluczPodst)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtKodDni)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.fxgridSlTytUZUSDef)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDefinicje)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.kpsltytuzusDataSet1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.infraTextBox1)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
