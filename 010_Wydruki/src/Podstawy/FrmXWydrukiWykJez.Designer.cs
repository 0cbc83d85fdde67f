namespace Wydruki.Podstawy {
  partial class FrmXWydrukiWykJez {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if(disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmXWydrukiWykJez));
      this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
      this.panel1 = new System.Windows.Forms.Panel();
      this.btnOk = new System.Windows.Forms.Button();
      this.btnAnuluj = new System.Windows.Forms.Button();
      this.panel2 = new System.Windows.Forms.Panel();
      this.txtSymbol = new Infra.Formy.InfraTextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.cmbJezyk = new Infra.Formy.InfraCombo();
      this.xJezykiBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.dsWydruki = new Wydruki.Podstawy.DSWydruki();
      this.tbcTeksty = new System.Windows.Forms.TabControl();
      this.tabMain = new System.Windows.Forms.TabPage();
      this.tabRest = new System.Windows.Forms.TabPage();
      this.txtEditTekst = new System.Windows.Forms.TextBox();
      this.dgMain = new Infra.Formy.InfraFlexGrid();
      this.dgRest = new Infra.Formy.InfraFlexGrid();
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtSymbol)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.xJezykiBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsWydruki)).BeginInit();
      this.tbcTeksty.SuspendLayout();
      this.tabRest.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgRest)).BeginInit();
      this.SuspendLayout();
      // 
      // infraFormExtender1
      // 
      this.infraFormExtender1.Location = new System.Drawing.Point(139, 94);
      this.infraFormExtender1.Name = "infraFormExtender1";
      this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
      this.infraFormExtender1.SupressKeyEvents = false;
      this.infraFormExtender1.TabIndex = 0;
      this.infraFormExtender1.TabStop = false;
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.btnOk);
      this.panel1.Controls.Add(this.btnAnuluj);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(0, 510);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(891, 30);
      this.panel1.TabIndex = 1;
      // 
      // btnOk
      // 
      this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOk.Location = new System.Drawing.Point(732, 4);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(75, 23);
      this.btnOk.TabIndex = 10;
      this.btnOk.Text = "&OK";
      this.btnOk.UseVisualStyleBackColor = true;
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      // 
      // btnAnuluj
      // 
      this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnAnuluj.Location = new System.Drawing.Point(813, 4);
      this.btnAnuluj.Name = "btnAnuluj";
      this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
      this.btnAnuluj.TabIndex = 11;
      this.btnAnuluj.Text = "&Anuluj";
      this.btnAnuluj.UseVisualStyleBackColor = true;
      this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.txtSymbol);
      this.panel2.Controls.Add(this.label2);
      this.panel2.Controls.Add(this.label1);
      this.panel2.Controls.Add(this.cmbJezyk);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel2.Location = new System.Drawing.Point(0, 0);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(891, 67);
      this.panel2.TabIndex = 2;
      // 
      // txtSymbol
      // 
      this.txtSymbol._ErrorText = "Proszę wypełnić poprawną wartością.";
      this.txtSymbol._NazwaPola = "";
      this.txtSymbol._PoleWymagane = true;
      this.txtSymbol._PowiekszajPierwszaLitere = false;
      this.txtSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtSymbol.EditMask = null;
      this.txtSymbol.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
      this.txtSymbol.ErrorInfo.ErrorMessageCaption = "Błąd maski";
      this.txtSymbol.ErrorInfo.ShowErrorMessage = false;
      this.txtSymbol.Location = new System.Drawing.Point(237, 9);
      this.txtSymbol.Name = "txtSymbol";
      this.txtSymbol.NullText = null;
      this.txtSymbol.ReadOnly = true;
      this.txtSymbol.Size = new System.Drawing.Size(642, 20);
      this.txtSymbol.TabIndex = 1;
      this.txtSymbol.Tag = null;
      this.txtSymbol.Value = "";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(12, 38);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(95, 13);
      this.label2.TabIndex = 3;
      this.label2.Text = "Język tłumaczenia";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(12, 12);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(219, 13);
      this.label1.TabIndex = 2;
      this.label1.Text = "Tłumaczenie tekstów dla wydruku o symbolu";
      // 
      // cmbJezyk
      // 
      this.cmbJezyk._NazwaPola = "";
      this.cmbJezyk._PierwszaWartosc = -1;
      this.cmbJezyk._Wymagane = false;
      this.cmbJezyk.DataSource = this.xJezykiBindingSource;
      this.cmbJezyk.DisplayMember = "Nazwa";
      this.cmbJezyk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbJezyk.FormattingEnabled = true;
      this.cmbJezyk.Location = new System.Drawing.Point(237, 35);
      this.cmbJezyk.Name = "cmbJezyk";
      this.cmbJezyk.NullText = null;
      this.cmbJezyk.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
      this.cmbJezyk.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
      this.cmbJezyk.Size = new System.Drawing.Size(229, 21);
      this.cmbJezyk.TabIndex = 0;
      this.cmbJezyk.ValueMember = "SyJezyka";
      this.cmbJezyk.SelectedIndexChanged += new System.EventHandler(this.cmbJezyk_SelectedIndexChanged);
      // 
      // xJezykiBindingSource
      // 
      this.xJezykiBindingSource.DataMember = "XJezyki";
      this.xJezykiBindingSource.DataSource = this.dsWydruki;
      // 
      // dsWydruki
      // 
      this.dsWydruki.DataSetName = "DSWydruki";
      this.dsWydruki.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // tbcTeksty
      // 
      this.tbcTeksty.Controls.Add(this.tabMain);
      this.tbcTeksty.Controls.Add(this.tabRest);
      this.tbcTeksty.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tbcTeksty.Location = new System.Drawing.Point(0, 67);
      this.tbcTeksty.Name = "tbcTeksty";
      this.tbcTeksty.SelectedIndex = 0;
      this.tbcTeksty.Size = new System.Drawing.Size(891, 443);
      this.tbcTeksty.TabIndex = 4;
      // 
      // tabMain
      // 
      this.tabMain.Location = new System.Drawing.Point(4, 22);
      this.tabMain.Name = "tabMain";
      this.tabMain.Padding = new System.Windows.Forms.Padding(3);
      this.tabMain.Size = new System.Drawing.Size(883, 417);
      this.tabMain.TabIndex = 0;
      this.tabMain.Text = "Teksty główne";
      this.tabMain.UseVisualStyleBackColor = true;
      // 
      // tabRest
      // 
      this.tabRest.Controls.Add(this.txtEditTekst);
      this.tabRest.Location = new System.Drawing.Point(4, 22);
      this.tabRest.Name = "tabRest";
      this.tabRest.Padding = new System.Windows.Forms.Padding(3);
      this.tabRest.Size = new System.Drawing.Size(697, 276);
      this.tabRest.TabIndex = 1;
      this.tabRest.Text = "Teksty pozostałe";
      this.tabRest.UseVisualStyleBackColor = true;
      // 
      // txtEditTekst
      // 
      this.txtEditTekst.Location = new System.Drawing.Point(434, 175);
      this.txtEditTekst.Name = "txtEditTekst";
      this.txtEditTekst.Size = new System.Drawing.Size(100, 20);
      this.txtEditTekst.TabIndex = 1;
      this.txtEditTekst.TabStop = false;
      this.txtEditTekst.Visible = false;
      // 
      // dgMain
      // 
      this.dgMain._ZmieniajWysokosc = true;
      this.dgMain.AllowEditing = true;
      this.dgMain.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
      this.dgMain.AutoSearchDelay = 5D;
      this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
      this.dgMain.DataSource = this.dsWydruki.XWydrukiWykJezDoTab;
      this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.dgMain.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
      this.dgMain.Location = new System.Drawing.Point(3, 3);
      this.dgMain.Name = "dgMain";
      this.dgMain.OriginalFilter = "";
      this.dgMain.Rows.DefaultSize = 17;
      this.dgMain.Rows.Fixed = 2;
      this.dgMain.Size = new System.Drawing.Size(891, 404);
      this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
      this.dgMain.TabIndex = 5;
      this.dgMain.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.dgMain_AfterEdit);
      // 
      // dgRest
      // 
      this.dgRest._ZmieniajWysokosc = true;
      this.dgRest.AllowEditing = true;
      this.dgRest.AutoSearchDelay = 5D;
      this.dgRest.ColumnInfo = resources.GetString("dgRest.ColumnInfo");
      this.dgRest.DataSource = this.dsWydruki.XJezykiTeksty;
      this.dgRest.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgRest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.dgRest.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
      this.dgRest.Location = new System.Drawing.Point(3, 3);
      this.dgRest.Name = "dgRest";
      this.dgRest.OriginalFilter = "";
      this.dgRest.Rows.DefaultSize = 17;
      this.dgRest.Rows.Fixed = 2;
      this.dgRest.Size = new System.Drawing.Size(891, 404);
      this.dgRest.StyleInfo = resources.GetString("dgRest.StyleInfo");
      this.dgRest.TabIndex = 5;
      this.dgRest.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.dgMain_AfterEdit);
      // 
      // FrmXWydrukiWykJez
      // 
      this.AcceptButton = this.btnOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnAnuluj;
      this.ClientSize = new System.Drawing.Size(891, 540);
      this.Controls.Add(this.tbcTeksty);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.infraFormExtender1);
      this.Name = "FrmXWydrukiWykJez";
      this.Text = "Tłumacz wydruków";
      this.Load += new System.EventHandler(this.FrmXWydrukiWykJez_Load);
      this.panel1.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtSymbol)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.xJezykiBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsWydruki)).EndInit();
      this.tbcTeksty.ResumeLayout(false);
      this.tabRest.ResumeLayout(false);
      this.tabRest.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgRest)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private Infra.Formy.InfraFormExtender infraFormExtender1;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.TabControl tbcTeksty;
    private System.Windows.Forms.TabPage tabMain;
    private Infra.Formy.InfraFlexGrid dgMain;
    private System.Windows.Forms.TabPage tabRest;
    private Infra.Formy.InfraFlexGrid dgRest;
    private System.Windows.Forms.Button btnOk;
    private System.Windows.Forms.Button btnAnuluj;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private Infra.Formy.InfraTextBox txtSymbol;
    private Infra.Formy.InfraCombo cmbJezyk;
    private DSWydruki dsWydruki;
    private System.Windows.Forms.BindingSource xJezykiBindingSource;
    private System.Windows.Forms.TextBox txtEditTekst;

  }
}
