namespace Infra.GarmeTor {
  partial class FrmXProcSymb {
    private System.ComponentModel.IContainer components;

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmXProcSymb));
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.infraFlexGrid1 = new Infra.Formy.InfraFlexGrid();
      this.bds = new System.Windows.Forms.BindingSource(this.components);
      this.ds = new DSXProcSymb();
      this.panel2 = new System.Windows.Forms.Panel();
      this.btnZapiszCzlon = new System.Windows.Forms.Button();
      this.lblNrCzl = new System.Windows.Forms.Label();
      this.pskCzlon = new Infra.Formy.ProstySlownikKontrolka();
      this.txtCzlon = new Infra.Formy.InfraTextBox();
      this.panel1 = new System.Windows.Forms.Panel();
      this.btnAnuluj = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      this.ifeExtend = new Infra.Formy.InfraFormExtender(this.components);
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
      this.panel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtCzlon)).BeginInit();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.infraFlexGrid1);
      this.groupBox1.Controls.Add(this.panel2);
      this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBox1.Location = new System.Drawing.Point(0, 0);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(477, 209);
      this.groupBox1.TabIndex = 0;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Definicja symbolu";
      // 
      // infraFlexGrid1
      // 
      this.infraFlexGrid1.AutoSearchDelay = 5D;
      this.infraFlexGrid1.ColumnInfo = resources.GetString("infraFlexGrid1.ColumnInfo");
      this.infraFlexGrid1.Cursor = System.Windows.Forms.Cursors.Default;
      this.infraFlexGrid1.DataSource = this.bds;
      this.infraFlexGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.infraFlexGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.infraFlexGrid1.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
      this.infraFlexGrid1.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
      this.infraFlexGrid1.Location = new System.Drawing.Point(3, 16);
      this.infraFlexGrid1.Name = "infraFlexGrid1";
      this.infraFlexGrid1.OriginalFilter = "";
      this.infraFlexGrid1.Rows.Count = 2;
      this.infraFlexGrid1.Rows.DefaultSize = 17;
      this.infraFlexGrid1.Rows.Fixed = 2;
      this.infraFlexGrid1.Size = new System.Drawing.Size(471, 123);
      this.infraFlexGrid1.StyleInfo = resources.GetString("infraFlexGrid1.StyleInfo");
      this.infraFlexGrid1.TabIndex = 0;
      // 
      // bds
      // 
      this.bds.DataMember = "XStruSymbCzl";
      this.bds.DataSource = this.ds;
      this.bds.Filter = "";
      this.bds.CurrentChanged += new System.EventHandler(this.bds_CurrentChanged);
      // 
      // ds
      // 
      this.ds.DataSetName = "DSXProcSymb";
      this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.btnZapiszCzlon);
      this.panel2.Controls.Add(this.lblNrCzl);
      this.panel2.Controls.Add(this.pskCzlon);
      this.panel2.Controls.Add(this.txtCzlon);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel2.Location = new System.Drawing.Point(3, 139);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(471, 67);
      this.panel2.TabIndex = 1;
      // 
      // btnZapiszCzlon
      // 
      this.btnZapiszCzlon.Location = new System.Drawing.Point(387, 32);
      this.btnZapiszCzlon.Name = "btnZapiszCzlon";
      this.btnZapiszCzlon.Size = new System.Drawing.Size(75, 23);
      this.btnZapiszCzlon.TabIndex = 3;
      this.btnZapiszCzlon.Text = "&Zapisz";
      this.btnZapiszCzlon.UseVisualStyleBackColor = true;
      this.btnZapiszCzlon.Click += new System.EventHandler(this.btnZapiszCzlon_Click);
      // 
      // lblNrCzl
      // 
      this.lblNrCzl.AutoSize = true;
      this.lblNrCzl.Location = new System.Drawing.Point(9, 12);
      this.lblNrCzl.Name = "lblNrCzl";
      this.lblNrCzl.Size = new System.Drawing.Size(38, 13);
      this.lblNrCzl.TabIndex = 0;
      this.lblNrCzl.Text = "Człon:";
      // 
      // pskCzlon
      // 
      this.pskCzlon._MaskaInfra = false;
      this.pskCzlon.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
      this.pskCzlon.CzlonPo = "";
      this.pskCzlon.CzlonPrzed = "";
      this.pskCzlon.EditMask = null;
      this.pskCzlon.KlasaDziedzinowa = null;
      this.pskCzlon.Location = new System.Drawing.Point(74, 9);
      this.pskCzlon.MaxLength = 32767;
      this.pskCzlon.Name = "pskCzlon";
      this.pskCzlon.NullText = null;
      this.pskCzlon.PlikDLL = null;
      this.pskCzlon.PokazujBledy = false;
      this.pskCzlon.PokazujOpis = false;
      this.pskCzlon.Size = new System.Drawing.Size(388, 20);
      this.pskCzlon.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
      this.pskCzlon.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
      this.pskCzlon.TabIndex = 1;
      this.pskCzlon.Wartosc = null;
      this.pskCzlon.Wymagane = false;
      this.pskCzlon.OnSzukajClick += new Infra.Formy.Szukaj(this.pskCzlon_OnSzukajClick);
      // 
      // txtCzlon
      // 
      this.txtCzlon._ErrorText = "Proszę wypełnić poprawną wartością.";
      this.txtCzlon._MaskaINFRA = true;
      this.txtCzlon._NazwaPola = "";
      this.txtCzlon._PoleWymagane = false;
      this.txtCzlon._PowiekszajPierwszaLitere = false;
      this.txtCzlon.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.txtCzlon.EditMask = null;
      this.txtCzlon.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
      this.txtCzlon.ErrorInfo.ErrorMessageCaption = "Błąd maski";
      this.txtCzlon.ErrorInfo.ShowErrorMessage = false;
      this.txtCzlon.Location = new System.Drawing.Point(74, 9);
      this.txtCzlon.Name = "txtCzlon";
      this.txtCzlon.NullText = null;
      this.txtCzlon.Size = new System.Drawing.Size(388, 20);
      this.txtCzlon.TabIndex = 2;
      this.txtCzlon.Tag = null;
      this.txtCzlon.TextDetached = true;
      this.txtCzlon.Value = "";
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.btnAnuluj);
      this.panel1.Controls.Add(this.btnOK);
      this.panel1.Controls.Add(this.ifeExtend);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(0, 209);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(477, 34);
      this.panel1.TabIndex = 1;
      // 
      // btnAnuluj
      // 
      this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnAnuluj.Location = new System.Drawing.Point(390, 6);
      this.btnAnuluj.Name = "btnAnuluj";
      this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
      this.btnAnuluj.TabIndex = 2;
      this.btnAnuluj.Text = "&Anuluj";
      this.btnAnuluj.UseVisualStyleBackColor = true;
      this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.Location = new System.Drawing.Point(309, 6);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 1;
      this.btnOK.Text = "&Ok";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
      // 
      // ifeExtend
      // 
      this.ifeExtend.Location = new System.Drawing.Point(12, 6);
      this.ifeExtend.Name = "ifeExtend";
      this.ifeExtend.Size = new System.Drawing.Size(446, 16);
      this.ifeExtend.SupressKeyEvents = false;
      this.ifeExtend.TabIndex = 0;
      this.ifeExtend.TabStop = false;
      // 
      // FrmXProcSymb
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnAnuluj;
      this.ClientSize = new System.Drawing.Size(477, 243);
      this.ControlBox = false;
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.panel1);
      this.MaximizeBox = false;
      this.Name = "FrmXProcSymb";
      this.ShowInTaskbar = false;
      this.Text = "Symbol {0}";
      this.Load += new System.EventHandler(this.FrmXProcSymb_Load);
      this.groupBox1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtCzlon)).EndInit();
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Button btnAnuluj;
    private System.Windows.Forms.Button btnOK;
    private Infra.Formy.InfraFormExtender ifeExtend;
    private Infra.Formy.InfraFlexGrid infraFlexGrid1;
    private System.Windows.Forms.Panel panel2;
    private Infra.Formy.ProstySlownikKontrolka pskCzlon;
    private Infra.Formy.InfraTextBox txtCzlon;
    private System.Windows.Forms.Label lblNrCzl;
    private System.Windows.Forms.Button btnZapiszCzlon;
    private System.Windows.Forms.BindingSource bds;
    private DSXProcSymb ds;
  }
}
