using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infra.Formy;

namespace Faktura
  {
  partial class FrmRejestrFakturZaMc
    {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
      {
      if (disposing && (components != null))
        {
        components.Dispose();
        }
      base.Dispose(disposing);
      }
    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
      {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRejestrFakturZaMc));
      this.panel1 = new System.Windows.Forms.Panel();
      this.btnAnuluj = new System.Windows.Forms.Button();
      this.btnOk = new System.Windows.Forms.Button();
      this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
      this.label1 = new System.Windows.Forms.Label();
      this.nbxMiesiac = new Infra.Formy.NumBox();
      this.nbxRok = new Infra.Formy.NumBox();
      this.cbbRejestr = new Infra.Formy.InfraCombo();
      this.bdsRejFakt = new System.Windows.Forms.BindingSource(this.components);
      this.dss = new System.Data.DataSet();
      this.label2 = new System.Windows.Forms.Label();
      this.cbxDrukPozycji = new System.Windows.Forms.CheckBox();
      this.cbxTylkoZbiorowka = new System.Windows.Forms.CheckBox();
      this.repDetale = new C1.Win.C1Report.C1Report();
      this.repTabelaNazw = new C1.Win.C1Report.C1Report();
      this.dsFaktNagPoz = new Faktura.DSFaktNagPoz();
      this.lblSlad = new System.Windows.Forms.Label();
      this.bds = new System.Windows.Forms.BindingSource(this.components);
      this.repRaportWyboru = new C1.Win.C1Report.C1Report();
      this.repTabelaNumerow = new C1.Win.C1Report.C1Report();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.bdsRejFakt)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dss)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repDetale)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repTabelaNazw)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsFaktNagPoz)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repRaportWyboru)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repTabelaNumerow)).BeginInit();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panel1.Controls.Add(this.btnAnuluj);
      this.panel1.Controls.Add(this.btnOk);
      this.panel1.Controls.Add(this.ifeExtender);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(0, 138);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(346, 49);
      this.panel1.TabIndex = 25;
      // 
      // btnAnuluj
      // 
      this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnAnuluj.Image = global::Faktura.Properties.Resources.button_Anuluj;
      this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnAnuluj.Location = new System.Drawing.Point(244, 10);
      this.btnAnuluj.Name = "btnAnuluj";
      this.btnAnuluj.Size = new System.Drawing.Size(88, 23);
      this.btnAnuluj.TabIndex = 19;
      this.btnAnuluj.Text = "&Powrót";
      this.btnAnuluj.UseVisualStyleBackColor = true;
      this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
      // 
      // btnOk
      // 
      this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOk.Image = global::Faktura.Properties.Resources.button_OK;
      this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnOk.Location = new System.Drawing.Point(144, 10);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(94, 23);
      this.btnOk.TabIndex = 18;
      this.btnOk.Text = "&OK";
      this.btnOk.UseVisualStyleBackColor = true;
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      // 
      // ifeExtender
      // 
      this.ifeExtender.Location = new System.Drawing.Point(65, 15);
      this.ifeExtender.Name = "ifeExtender";
      this.ifeExtender.Size = new System.Drawing.Size(274, 18);
      this.ifeExtender.SupressKeyEvents = false;
      this.ifeExtender.TabIndex = 20;
      this.ifeExtender.TabStop = false;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(12, 23);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(229, 13);
      this.label1.TabIndex = 26;
      this.label1.Text = "Faktury dotyczące sprzedaży w okresie mc/rok";
      // 
      // nbxMiesiac
      // 
      this.nbxMiesiac.Location = new System.Drawing.Point(244, 20);
      this.nbxMiesiac.Max = new decimal(new int[] {
            12,
            0,
            0,
            0});
      this.nbxMiesiac.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.nbxMiesiac.Name = "nbxMiesiac";
      this.nbxMiesiac.Picture = "###";
      this.nbxMiesiac.Size = new System.Drawing.Size(25, 20);
      this.nbxMiesiac.TabIndex = 76;
      this.nbxMiesiac.Text = "0";
      this.nbxMiesiac.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.nbxMiesiac.Wartosc = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.nbxMiesiac.WykrzyknikZLewej = true;
      // 
      // nbxRok
      // 
      this.nbxRok.Location = new System.Drawing.Point(277, 20);
      this.nbxRok.Max = new decimal(new int[] {
            2200,
            0,
            0,
            0});
      this.nbxRok.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.nbxRok.Name = "nbxRok";
      this.nbxRok.Picture = "####";
      this.nbxRok.Size = new System.Drawing.Size(40, 20);
      this.nbxRok.TabIndex = 77;
      this.nbxRok.Text = "0";
      this.nbxRok.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.nbxRok.Wartosc = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.nbxRok.WykrzyknikZLewej = true;
      // 
      // cbbRejestr
      // 
      this.cbbRejestr._NazwaPola = "";
      this.cbbRejestr._PierwszaWartosc = -1;
      this.cbbRejestr._Wymagane = false;
      this.cbbRejestr.DataSource = this.bdsRejFakt;
      this.cbbRejestr.DisplayMember = "RejestrFaktur";
      this.cbbRejestr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbbRejestr.FormattingEnabled = true;
      this.cbbRejestr.Location = new System.Drawing.Point(67, 46);
      this.cbbRejestr.Name = "cbbRejestr";
      this.cbbRejestr.NullText = "System.Data.DataViewManagerListItemTypeDescriptor";
      this.cbbRejestr.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
      this.cbbRejestr.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
      this.cbbRejestr.Size = new System.Drawing.Size(250, 21);
      this.cbbRejestr.TabIndex = 78;
      this.cbbRejestr.ValueMember = "RejestrFaktur";
      // 
      // bdsRejFakt
      // 
      this.bdsRejFakt.DataSource = this.dss;
      this.bdsRejFakt.Position = 0;
      // 
      // dss
      // 
      this.dss.DataSetName = "NewDataSet";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(12, 49);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(40, 13);
      this.label2.TabIndex = 79;
      this.label2.Text = "Rejestr";
      // 
      // cbxDrukPozycji
      // 
      this.cbxDrukPozycji.AutoSize = true;
      this.cbxDrukPozycji.Location = new System.Drawing.Point(67, 73);
      this.cbxDrukPozycji.Name = "cbxDrukPozycji";
      this.cbxDrukPozycji.Size = new System.Drawing.Size(149, 17);
      this.cbxDrukPozycji.TabIndex = 80;
      this.cbxDrukPozycji.Text = "Drukować pozycje faktury";
      this.cbxDrukPozycji.UseVisualStyleBackColor = true;
      this.cbxDrukPozycji.CheckedChanged += new System.EventHandler(this.cbxDrukPozycji_CheckedChanged);
      // 
      // cbxTylkoZbiorowka
      // 
      this.cbxTylkoZbiorowka.AutoSize = true;
      this.cbxTylkoZbiorowka.Location = new System.Drawing.Point(67, 96);
      this.cbxTylkoZbiorowka.Name = "cbxTylkoZbiorowka";
      this.cbxTylkoZbiorowka.Size = new System.Drawing.Size(151, 17);
      this.cbxTylkoZbiorowka.TabIndex = 81;
      this.cbxTylkoZbiorowka.Text = "Drukować tylko zbiorówkę";
      this.cbxTylkoZbiorowka.UseVisualStyleBackColor = true;
      this.cbxTylkoZbiorowka.CheckedChanged += new System.EventHandler(this.cbxTylkoZbiorowka_CheckedChanged);
      // 
      // repDetale
      // 
      this.repDetale.ReportDefinition = resources.GetString("repDetale.ReportDefinition");
      this.repDetale.ReportName = "FARejFakt Report";
      // 
      // repTabelaNazw
      // 
      this.repTabelaNazw.ReportDefinition = resources.GetString("repTabelaNazw.ReportDefinition");
      this.repTabelaNazw.ReportName = "New Report";
      // 
      // dsFaktNagPoz
      // 
      this.dsFaktNagPoz.DataSetName = "DSFaktNagPoz";
      this.dsFaktNagPoz.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // lblSlad
      // 
      this.lblSlad.AutoSize = true;
      this.lblSlad.Location = new System.Drawing.Point(256, 121);
      this.lblSlad.Name = "lblSlad";
      this.lblSlad.Size = new System.Drawing.Size(26, 13);
      this.lblSlad.TabIndex = 82;
      this.lblSlad.Text = "ślad";
      // 
      // bds
      // 
      this.bds.DataMember = "FAFaktPoz";
      this.bds.DataSource = this.dsFaktNagPoz;
      // 
      // repRaportWyboru
      // 
      this.repRaportWyboru.ReportDefinition = resources.GetString("repRaportWyboru.ReportDefinition");
      this.repRaportWyboru.ReportName = "New Report";
      // 
      // repTabelaNumerow
      // 
      this.repTabelaNumerow.ReportDefinition = resources.GetString("repTabelaNumerow.ReportDefinition");
      this.repTabelaNumerow.ReportName = "New Report";
      // 
      // FrmRejestrFakturZaMc
      // 
      this.AcceptButton = this.btnOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnAnuluj;
      this.ClientSize = new System.Drawing.Size(346, 187);
      this.Controls.Add(this.lblSlad);
      this.Controls.Add(this.cbxTylkoZbiorowka);
      this.Controls.Add(this.cbxDrukPozycji);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.cbbRejestr);
      this.Controls.Add(this.nbxMiesiac);
      this.Controls.Add(this.nbxRok);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.panel1);
      this.MaximizeBox = false;
      this.Name = "FrmRejestrFakturZaMc";
      this.Text = "Rejestr wystawionych faktur";
      this.Shown += new System.EventHandler(this.FrmRejestrFakturZaMc_Shown);
      this.panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.bdsRejFakt)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dss)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repDetale)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repTabelaNazw)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsFaktNagPoz)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repRaportWyboru)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repTabelaNumerow)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

      }

    #endregion

    private Panel panel1;
    private Button btnAnuluj;
    private Button btnOk;
    private InfraFormExtender ifeExtender;
    private Label label1;
    private NumBox nbxMiesiac;
    private NumBox nbxRok;
    private InfraCombo cbbRejestr;
    private Label label2;
    private CheckBox cbxDrukPozycji;
    private CheckBox cbxTylkoZbiorowka;
    private BindingSource bdsRejFakt;
    private DataSet dss;
    private C1.Win.C1Report.C1Report repDetale;
    private C1.Win.C1Report.C1Report repTabelaNazw;
    private DSFaktNagPoz dsFaktNagPoz;
    private Label lblSlad;
    private BindingSource bds;
    private C1.Win.C1Report.C1Report repRaportWyboru;
    private C1.Win.C1Report.C1Report repTabelaNumerow;
    }
  }
