namespace CRM
{
  partial class FrmZleceniaDruk
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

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
        C1.Win.C1List.Style style1 = new C1.Win.C1List.Style();
        C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
        C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
        C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
        C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmZleceniaDruk));
        C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
        C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
        C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
        this.rbDrukarka = new System.Windows.Forms.RadioButton();
        this.rbEkran = new System.Windows.Forms.RadioButton();
        this.panel1 = new System.Windows.Forms.Panel();
        this.btnAnuluj = new System.Windows.Forms.Button();
        this.btnOk = new System.Windows.Forms.Button();
        this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
        this.cbJezyki = new System.Windows.Forms.ComboBox();
        this.bdsJezyki = new System.Windows.Forms.BindingSource(this.components);
        this.ds = new CRM.DSCRMGrupyProduktow();
        this.label1 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.cbWzorzec = new Infra.Formy.InfraC1Combo();
        this.bdsMagicWrd = new System.Windows.Forms.BindingSource(this.components);
        this.dsMagicWrdZlec = new CRM.DSMagicWrdZlec();
        this.tbxOpis = new System.Windows.Forms.TextBox();
        this.cbxDomyslny = new System.Windows.Forms.CheckBox();
        this.label3 = new System.Windows.Forms.Label();
        this.txtIlosc = new Infra.Formy.InfraNumericEdit();
        this.cbxPrinters = new System.Windows.Forms.ComboBox();
        this.label4 = new System.Windows.Forms.Label();
        this.panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.bdsJezyki)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbWzorzec)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bdsMagicWrd)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dsMagicWrdZlec)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtIlosc)).BeginInit();
        this.SuspendLayout();
        // 
        // rbDrukarka
        // 
        this.rbDrukarka.Checked = true;
        this.rbDrukarka.Location = new System.Drawing.Point(35, 29);
        this.rbDrukarka.Name = "rbDrukarka";
        this.rbDrukarka.Size = new System.Drawing.Size(144, 24);
        this.rbDrukarka.TabIndex = 21;
        this.rbDrukarka.TabStop = true;
        this.rbDrukarka.Text = "Wydruk na drukarce";
        // 
        // rbEkran
        // 
        this.rbEkran.AutoSize = true;
        this.rbEkran.Location = new System.Drawing.Point(35, 59);
        this.rbEkran.Name = "rbEkran";
        this.rbEkran.Size = new System.Drawing.Size(117, 17);
        this.rbEkran.TabIndex = 2;
        this.rbEkran.Text = "Podgląd na ekranie";
        this.rbEkran.UseVisualStyleBackColor = true;
        // 
        // panel1
        // 
        this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.panel1.Controls.Add(this.btnAnuluj);
        this.panel1.Controls.Add(this.btnOk);
        this.panel1.Controls.Add(this.ifeExtender);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panel1.Location = new System.Drawing.Point(0, 237);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(586, 49);
        this.panel1.TabIndex = 10;
        // 
        // btnAnuluj
        // 
        this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnAnuluj.Location = new System.Drawing.Point(495, 10);
        this.btnAnuluj.Name = "btnAnuluj";
        this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
        this.btnAnuluj.TabIndex = 19;
        this.btnAnuluj.Text = "&Powrót";
        this.btnAnuluj.UseVisualStyleBackColor = true;
        this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
        // 
        // btnOk
        // 
        this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btnOk.Location = new System.Drawing.Point(414, 10);
        this.btnOk.Name = "btnOk";
        this.btnOk.Size = new System.Drawing.Size(75, 23);
        this.btnOk.TabIndex = 18;
        this.btnOk.Text = "&OK";
        this.btnOk.UseVisualStyleBackColor = true;
        this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
        // 
        // ifeExtender
        // 
        this.ifeExtender.Location = new System.Drawing.Point(65, 15);
        this.ifeExtender.Name = "ifeExtender";
        this.ifeExtender.Size = new System.Drawing.Size(446, 18);
        this.ifeExtender.SupressKeyEvents = false;
        this.ifeExtender.TabIndex = 20;
        this.ifeExtender.TabStop = false;
        // 
        // cbJezyki
        // 
        this.cbJezyki.DataSource = this.bdsJezyki;
        this.cbJezyki.DisplayMember = "Nazwa";
        this.cbJezyki.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbJezyki.FormattingEnabled = true;
        this.cbJezyki.Location = new System.Drawing.Point(152, 90);
        this.cbJezyki.Name = "cbJezyki";
        this.cbJezyki.Size = new System.Drawing.Size(164, 21);
        this.cbJezyki.TabIndex = 3;
        this.cbJezyki.ValueMember = "SyJezyka";
        // 
        // bdsJezyki
        // 
        this.bdsJezyki.DataMember = "XJezyki";
        this.bdsJezyki.DataSource = this.ds;
        // 
        // ds
        // 
        this.ds.DataSetName = "DSCRMGrupyProduktow";
        this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(32, 93);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(34, 13);
        this.label1.TabIndex = 4;
        this.label1.Text = "Język";
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(32, 123);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(49, 13);
        this.label2.TabIndex = 5;
        this.label2.Text = "Wzorzec";
        // 
        // cbWzorzec
        // 
        this.cbWzorzec._NazwaPola = "Wzorzec";
        this.cbWzorzec._PierwszaWartosc = -1;
        this.cbWzorzec._Wymagane = true;
        this.cbWzorzec.AddItemSeparator = ';';
        this.cbWzorzec.AutoCompletion = true;
        this.cbWzorzec.AutoDropDown = true;
        this.cbWzorzec.BtnSzukajVisible = true;
        this.cbWzorzec.Caption = "";
        this.cbWzorzec.CaptionHeight = 17;
        this.cbWzorzec.CaptionStyle = style1;
        this.cbWzorzec.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
        this.cbWzorzec.ColumnCaptionHeight = 17;
        this.cbWzorzec.ColumnFooterHeight = 17;
        this.cbWzorzec.ContentHeight = 15;
        this.cbWzorzec.DataSource = this.bdsMagicWrd;
        this.cbWzorzec.DeadAreaBackColor = System.Drawing.Color.Empty;
        this.cbWzorzec.DisplayMember = "symbol";
        this.cbWzorzec.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.Left;
        this.cbWzorzec.DropDownWidth = 500;
        this.cbWzorzec.EditorBackColor = System.Drawing.SystemColors.Window;
        this.cbWzorzec.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.cbWzorzec.EditorForeColor = System.Drawing.SystemColors.WindowText;
        this.cbWzorzec.EditorHeight = 15;
        this.cbWzorzec.EvenRowStyle = style2;
        this.cbWzorzec.ExtendRightColumn = true;
        this.cbWzorzec.FooterStyle = style3;
        this.cbWzorzec.HeadingStyle = style4;
        this.cbWzorzec.HighLightRowStyle = style5;
        this.cbWzorzec.Images.Add(((System.Drawing.Image)(resources.GetObject("cbWzorzec.Images"))));
        this.cbWzorzec.ItemHeight = 15;
        this.cbWzorzec.KolumnaOpisu = "opis";
        this.cbWzorzec.KontrolkaOpisu = this.tbxOpis;
        this.cbWzorzec.LimitToList = true;
        this.cbWzorzec.Location = new System.Drawing.Point(152, 117);
        this.cbWzorzec.MatchEntryTimeout = ((long)(2000));
        this.cbWzorzec.MaxDropDownItems = ((short)(20));
        this.cbWzorzec.MaxLength = 32767;
        this.cbWzorzec.MouseCursor = System.Windows.Forms.Cursors.Default;
        this.cbWzorzec.Name = "cbWzorzec";
        this.cbWzorzec.NullText = null;
        this.cbWzorzec.OddRowStyle = style6;
        this.cbWzorzec.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
        this.cbWzorzec.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
        this.cbWzorzec.RowDivider.Color = System.Drawing.Color.DarkGray;
        this.cbWzorzec.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
        this.cbWzorzec.RowSubDividerColor = System.Drawing.Color.DarkGray;
        this.cbWzorzec.SelectedStyle = style7;
        this.cbWzorzec.Size = new System.Drawing.Size(164, 21);
        this.cbWzorzec.Style = style8;
        this.cbWzorzec.SuperBack = true;
        this.cbWzorzec.TabIndex = 5;
        this.cbWzorzec.ValueMember = "symbol";
        this.cbWzorzec.BtnSzukajClick += new System.EventHandler(this.cbWzorzec_BtnSzukajClick);
        this.cbWzorzec.TextChanged += new System.EventHandler(this.cbWzorzec_TextChanged);
        this.cbWzorzec.PropBag = resources.GetString("cbWzorzec.PropBag");
        // 
        // bdsMagicWrd
        // 
        this.bdsMagicWrd.AllowNew = false;
        this.bdsMagicWrd.DataMember = "Wzorce";
        this.bdsMagicWrd.DataSource = this.dsMagicWrdZlec;
        this.bdsMagicWrd.Sort = "Lp, Symbol";
        // 
        // dsMagicWrdZlec
        // 
        this.dsMagicWrdZlec.DataSetName = "DSMagicWrdZlec";
        this.dsMagicWrdZlec.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
        // 
        // tbxOpis
        // 
        this.tbxOpis.Location = new System.Drawing.Point(152, 140);
        this.tbxOpis.Name = "tbxOpis";
        this.tbxOpis.ReadOnly = true;
        this.tbxOpis.Size = new System.Drawing.Size(377, 20);
        this.tbxOpis.TabIndex = 15;
        this.tbxOpis.Text = "Wybierz wzorzec";
        // 
        // cbxDomyslny
        // 
        this.cbxDomyslny.AutoSize = true;
        this.cbxDomyslny.Location = new System.Drawing.Point(384, 122);
        this.cbxDomyslny.Name = "cbxDomyslny";
        this.cbxDomyslny.Size = new System.Drawing.Size(125, 17);
        this.cbxDomyslny.TabIndex = 16;
        this.cbxDomyslny.Text = "Ustaw jako domyślny";
        this.cbxDomyslny.UseVisualStyleBackColor = true;
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(32, 166);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(90, 13);
        this.label3.TabIndex = 18;
        this.label3.Text = "Ilość egzemolarzy";
        // 
        // txtIlosc
        // 
        this.txtIlosc._CyfrPoPrzecinku = 0;
        this.txtIlosc._CyfrPrzedPrzecinkiem = 2;
        this.txtIlosc._KontrolujDlugosc = true;
        this.txtIlosc._PozwalajNaWartoscZerowa = false;
        this.txtIlosc._Wymagane = false;
        this.txtIlosc.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
        this.txtIlosc.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NullText) 
            | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
        this.txtIlosc.Location = new System.Drawing.Point(152, 163);
        this.txtIlosc.MaxLength = 2;
        this.txtIlosc.Name = "txtIlosc";
        this.txtIlosc.Size = new System.Drawing.Size(164, 20);
        this.txtIlosc.TabIndex = 17;
        this.txtIlosc.Tag = null;
        this.txtIlosc.Value = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.txtIlosc.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
        // 
        // cbxPrinters
        // 
        this.cbxPrinters.FormattingEnabled = true;
        this.cbxPrinters.Location = new System.Drawing.Point(152, 186);
        this.cbxPrinters.Name = "cbxPrinters";
        this.cbxPrinters.Size = new System.Drawing.Size(377, 21);
        this.cbxPrinters.TabIndex = 19;
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Location = new System.Drawing.Point(32, 189);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(51, 13);
        this.label4.TabIndex = 20;
        this.label4.Text = "Drukarka";
        // 
        // FrmZleceniaDruk
        // 
        this.AcceptButton = this.btnOk;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnAnuluj;
        this.ClientSize = new System.Drawing.Size(586, 286);
        this.Controls.Add(this.label4);
        this.Controls.Add(this.cbxPrinters);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.txtIlosc);
        this.Controls.Add(this.cbxDomyslny);
        this.Controls.Add(this.tbxOpis);
        this.Controls.Add(this.cbWzorzec);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.cbJezyki);
        this.Controls.Add(this.panel1);
        this.Controls.Add(this.rbEkran);
        this.Controls.Add(this.rbDrukarka);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FrmZleceniaDruk";
        this.ShowIcon = false;
        this.Text = "Wydruk zlecenia";
        this.Shown += new System.EventHandler(this.FrmZleceniaDruk_Shown);
        this.panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.bdsJezyki)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbWzorzec)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bdsMagicWrd)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dsMagicWrdZlec)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtIlosc)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion

    private System.Windows.Forms.RadioButton rbDrukarka;
    private System.Windows.Forms.RadioButton rbEkran;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Button btnAnuluj;
    private System.Windows.Forms.Button btnOk;
    private System.Windows.Forms.ComboBox cbJezyki;
    private System.Windows.Forms.BindingSource bdsJezyki;
    private DSCRMGrupyProduktow ds;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private Infra.Formy.InfraC1Combo cbWzorzec;
    private DSMagicWrdZlec dsMagicWrdZlec;
    private System.Windows.Forms.BindingSource bdsMagicWrd;
    private System.Windows.Forms.TextBox tbxOpis;
    private Infra.Formy.InfraFormExtender ifeExtender;
    private System.Windows.Forms.CheckBox cbxDomyslny;
    private System.Windows.Forms.Label label3;
    private Infra.Formy.InfraNumericEdit txtIlosc;
    private System.Windows.Forms.ComboBox cbxPrinters;
    private System.Windows.Forms.Label label4;
  }
}
