namespace Faktura.FendaRo
{
  partial class FrmKartotekaGazetWZDM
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKartotekaGazetWZDM));
      C1.Win.C1List.Style style1 = new C1.Win.C1List.Style();
      C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
      C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
      C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
      C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
      C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
      C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
      C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
      this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
      this.panel1 = new System.Windows.Forms.Panel();
      this.btnAnuluj = new System.Windows.Forms.Button();
      this.btnOk = new System.Windows.Forms.Button();
      this.nedWydano = new Infra.Formy.InfraNumericEdit();
      this.nedCena = new Infra.Formy.InfraNumericEdit();
      this.nedRok = new Infra.Formy.InfraNumericEdit();
      this.label4 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.cbxNumer = new Infra.Formy.InfraC1Combo();
      this.bdsNumery = new System.Windows.Forms.BindingSource(this.components);
      this.ds = new Faktura.FendaRo.DSGazety();
      this.label2 = new System.Windows.Forms.Label();
      this.nedZwrocono = new Infra.Formy.InfraNumericEdit();
      this.datDataWydania = new System.Windows.Forms.DateTimePicker();
      this.label3 = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.panel2 = new System.Windows.Forms.Panel();
      this.datDataZwrotu = new Infra.Formy.InfraDateEdit();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nedWydano)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nedCena)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nedRok)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbxNumer)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bdsNumery)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nedZwrocono)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.datDataZwrotu)).BeginInit();
      this.SuspendLayout();
      // 
      // ifeExtender
      // 
      this.ifeExtender.Location = new System.Drawing.Point(12, 26);
      this.ifeExtender.Name = "ifeExtender";
      this.ifeExtender.Size = new System.Drawing.Size(306, 18);
      this.ifeExtender.SupressKeyEvents = false;
      this.ifeExtender.TabIndex = 15;
      this.ifeExtender.TabStop = false;
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panel1.Controls.Add(this.btnAnuluj);
      this.panel1.Controls.Add(this.btnOk);
      this.panel1.Controls.Add(this.ifeExtender);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(0, 223);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(579, 48);
      this.panel1.TabIndex = 10;
      // 
      // btnAnuluj
      // 
      this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnAnuluj.Image = global::Faktura.Properties.Resources.zamknij;
      this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnAnuluj.Location = new System.Drawing.Point(456, 11);
      this.btnAnuluj.Name = "btnAnuluj";
      this.btnAnuluj.Size = new System.Drawing.Size(107, 23);
      this.btnAnuluj.TabIndex = 12;
      this.btnAnuluj.Text = "&Powrót";
      this.btnAnuluj.UseVisualStyleBackColor = true;
      // 
      // btnOk
      // 
      this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOk.Image = global::Faktura.Properties.Resources.button_OK;
      this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnOk.Location = new System.Drawing.Point(324, 11);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(109, 23);
      this.btnOk.TabIndex = 11;
      this.btnOk.Text = "&OK";
      this.btnOk.UseVisualStyleBackColor = true;
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      // 
      // nedWydano
      // 
      this.nedWydano._CyfrPoPrzecinku = 0;
      this.nedWydano._CyfrPrzedPrzecinkiem = 4;
      this.nedWydano._PozwalajNaWartoscZerowa = false;
      this.nedWydano.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
      this.nedWydano.DataType = typeof(int);
      this.nedWydano.Location = new System.Drawing.Point(233, 89);
      this.nedWydano.MaksymalnaWartosc = new decimal(new int[] {
            9999,
            0,
            0,
            0});
      this.nedWydano.MaxLength = 4;
      this.nedWydano.MinimalnaWartosc = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.nedWydano.Name = "nedWydano";
      this.nedWydano.Size = new System.Drawing.Size(62, 20);
      this.nedWydano.TabIndex = 5;
      this.nedWydano.Tag = null;
      this.nedWydano.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.nedWydano.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
      this.nedWydano.ZezwalajNaZnakMinus = false;
      // 
      // nedCena
      // 
      this.nedCena._CyfrPrzedPrzecinkiem = 4;
      this.nedCena._PozwalajNaWartoscZerowa = false;
      this.nedCena.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
      this.nedCena.Location = new System.Drawing.Point(121, 33);
      this.nedCena.MaksymalnaWartosc = new decimal(new int[] {
            9999,
            0,
            0,
            0});
      this.nedCena.MaxLength = 4;
      this.nedCena.MinimalnaWartosc = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.nedCena.Name = "nedCena";
      this.nedCena.Size = new System.Drawing.Size(62, 20);
      this.nedCena.TabIndex = 3;
      this.nedCena.Tag = null;
      this.nedCena.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.nedCena.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
      this.nedCena.ZezwalajNaZnakMinus = false;
      // 
      // nedRok
      // 
      this.nedRok._CyfrPoPrzecinku = 0;
      this.nedRok._CyfrPrzedPrzecinkiem = 4;
      this.nedRok._PozwalajNaWartoscZerowa = false;
      this.nedRok.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
      this.nedRok.DataType = typeof(int);
      this.nedRok.DisplayFormat.CustomFormat = "9999";
      this.nedRok.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
      this.nedRok.EditFormat.CustomFormat = "9999";
      this.nedRok.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(218));
      this.nedRok.Location = new System.Drawing.Point(121, 3);
      this.nedRok.MaksymalnaWartosc = new decimal(new int[] {
            2100,
            0,
            0,
            0});
      this.nedRok.MaxLength = 4;
      this.nedRok.MinimalnaWartosc = new decimal(new int[] {
            2000,
            0,
            0,
            0});
      this.nedRok.Name = "nedRok";
      this.nedRok.Size = new System.Drawing.Size(62, 20);
      this.nedRok.TabIndex = 82;
      this.nedRok.Tag = null;
      this.nedRok.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.nedRok.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
      this.nedRok.ValueChanged += new System.EventHandler(this.nedRok_ValueChanged);
      this.nedRok.ZezwalajNaZnakMinus = false;
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(113, 92);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(108, 13);
      this.label4.TabIndex = 90;
      this.label4.Text = "Wydano egzemplarzy";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(114, 120);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(72, 13);
      this.label1.TabIndex = 89;
      this.label1.Text = "Data wydania";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(213, 6);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(38, 13);
      this.label5.TabIndex = 88;
      this.label5.Text = "Numer";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(58, 6);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(27, 13);
      this.label6.TabIndex = 87;
      this.label6.Text = "Rok";
      // 
      // cbxNumer
      // 
      this.cbxNumer._NazwaPola = "";
      this.cbxNumer._PierwszaWartosc = -1;
      this.cbxNumer._Wymagane = true;
      this.cbxNumer.AddItemSeparator = ';';
      this.cbxNumer.BtnSzukajVisible = true;
      this.cbxNumer.Caption = "";
      this.cbxNumer.CaptionHeight = 100;
      this.cbxNumer.CaptionStyle = style1;
      this.cbxNumer.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
      this.cbxNumer.ColumnCaptionHeight = 17;
      this.cbxNumer.ColumnFooterHeight = 17;
      this.cbxNumer.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
      this.cbxNumer.ContentHeight = 15;
      this.cbxNumer.DataSource = this.bdsNumery;
      this.cbxNumer.DeadAreaBackColor = System.Drawing.Color.Empty;
      this.cbxNumer.DisplayMember = "Numer";
      this.cbxNumer.EditorBackColor = System.Drawing.SystemColors.Window;
      this.cbxNumer.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.cbxNumer.EditorForeColor = System.Drawing.SystemColors.WindowText;
      this.cbxNumer.EditorHeight = 15;
      this.cbxNumer.EvenRowStyle = style2;
      this.cbxNumer.FooterStyle = style3;
      this.cbxNumer.HeadingStyle = style4;
      this.cbxNumer.HighLightRowStyle = style5;
      this.cbxNumer.Images.Add(((System.Drawing.Image)(resources.GetObject("cbxNumer.Images"))));
      this.cbxNumer.ItemHeight = 15;
      this.cbxNumer.KolumnaOpisu = "Numer";
      this.cbxNumer.KontrolkaOpisu = null;
      this.cbxNumer.Location = new System.Drawing.Point(257, 2);
      this.cbxNumer.MatchEntryTimeout = ((long)(2000));
      this.cbxNumer.MaxDropDownItems = ((short)(5));
      this.cbxNumer.MaxLength = 32767;
      this.cbxNumer.MouseCursor = System.Windows.Forms.Cursors.Default;
      this.cbxNumer.Name = "cbxNumer";
      this.cbxNumer.NullText = null;
      this.cbxNumer.OddRowStyle = style6;
      this.cbxNumer.PropBag = resources.GetString("cbxNumer.PropBag");
      this.cbxNumer.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
      this.cbxNumer.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
      this.cbxNumer.RowDivider.Color = System.Drawing.Color.DarkGray;
      this.cbxNumer.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
      this.cbxNumer.RowSubDividerColor = System.Drawing.Color.DarkGray;
      this.cbxNumer.SelectedStyle = style7;
      this.cbxNumer.Size = new System.Drawing.Size(118, 21);
      this.cbxNumer.Style = style8;
      this.cbxNumer.TabIndex = 2;
      this.cbxNumer.ValueMember = "Numer";
      this.cbxNumer.BtnSzukajClick += new System.EventHandler(this.cbxNumer_BtnSzukajClick);
      this.cbxNumer.SelectedValueChanged += new System.EventHandler(this.cbxNumer_SelectedValueChanged);
      // 
      // bdsNumery
      // 
      this.bdsNumery.DataMember = "FAGNumer";
      this.bdsNumery.DataSource = this.ds;
      // 
      // ds
      // 
      this.ds.DataSetName = "DSGazety";
      this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(58, 36);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(32, 13);
      this.label2.TabIndex = 92;
      this.label2.Text = "Cena";
      // 
      // nedZwrocono
      // 
      this.nedZwrocono._CyfrPoPrzecinku = 0;
      this.nedZwrocono._CyfrPrzedPrzecinkiem = 4;
      this.nedZwrocono._PozwalajNaWartoscZerowa = false;
      this.nedZwrocono.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage3")));
      this.nedZwrocono.DataType = typeof(int);
      this.nedZwrocono.Location = new System.Drawing.Point(233, 160);
      this.nedZwrocono.MaksymalnaWartosc = new decimal(new int[] {
            9999,
            0,
            0,
            0});
      this.nedZwrocono.MaxLength = 4;
      this.nedZwrocono.MinimalnaWartosc = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.nedZwrocono.Name = "nedZwrocono";
      this.nedZwrocono.Size = new System.Drawing.Size(62, 20);
      this.nedZwrocono.TabIndex = 7;
      this.nedZwrocono.Tag = null;
      this.nedZwrocono.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.nedZwrocono.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
      this.nedZwrocono.ZezwalajNaZnakMinus = false;
      // 
      // datDataWydania
      // 
      this.datDataWydania.Location = new System.Drawing.Point(233, 114);
      this.datDataWydania.Name = "datDataWydania";
      this.datDataWydania.Size = new System.Drawing.Size(159, 20);
      this.datDataWydania.TabIndex = 6;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(114, 163);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(116, 13);
      this.label3.TabIndex = 96;
      this.label3.Text = "Zwrócono egzemplarzy";
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(114, 192);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(64, 13);
      this.label7.TabIndex = 95;
      this.label7.Text = "Data zwrotu";
      // 
      // panel2
      // 
      this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panel2.Location = new System.Drawing.Point(12, 73);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(555, 4);
      this.panel2.TabIndex = 97;
      // 
      // datDataZwrotu
      // 
      this.datDataZwrotu._NazwaPola = "";
      this.datDataZwrotu._Wymagane = true;
      this.datDataZwrotu.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
      this.datDataZwrotu.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
      this.datDataZwrotu.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
      this.datDataZwrotu.CustomFormat = "d.MMMMM.yyyy";
      this.datDataZwrotu.DisplayFormat.CustomFormat = "dd MM yyyy";
      this.datDataZwrotu.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
      this.datDataZwrotu.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
      this.datDataZwrotu.EmptyAsNull = true;
      this.datDataZwrotu.FormatType = C1.Win.C1Input.FormatTypeEnum.UsuallyDateTime;
      this.datDataZwrotu.Location = new System.Drawing.Point(233, 189);
      this.datDataZwrotu.Name = "datDataZwrotu";
      this.datDataZwrotu.Size = new System.Drawing.Size(159, 20);
      this.datDataZwrotu.TabIndex = 8;
      this.datDataZwrotu.Tag = null;
      this.datDataZwrotu.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
      // 
      // FrmKartotekaGazetWZDM
      // 
      this.AcceptButton = this.btnOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnAnuluj;
      this.ClientSize = new System.Drawing.Size(579, 271);
      this.Controls.Add(this.datDataZwrotu);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.nedZwrocono);
      this.Controls.Add(this.datDataWydania);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label7);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.cbxNumer);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.nedWydano);
      this.Controls.Add(this.nedCena);
      this.Controls.Add(this.nedRok);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.label6);
      this.Name = "FrmKartotekaGazetWZDM";
      this.Text = "Dokument wydania";
      this.Shown += new System.EventHandler(this.FrmKartotekaGazetWZDM_Shown);
      this.panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.nedWydano)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nedCena)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nedRok)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbxNumer)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bdsNumery)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nedZwrocono)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.datDataZwrotu)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private Infra.Formy.InfraFormExtender ifeExtender;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Button btnAnuluj;
    private System.Windows.Forms.Button btnOk;
    private Infra.Formy.InfraNumericEdit nedWydano;
    private Infra.Formy.InfraNumericEdit nedCena;
    private Infra.Formy.InfraNumericEdit nedRok;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label6;
    private Infra.Formy.InfraC1Combo cbxNumer;
    private System.Windows.Forms.Label label2;
    private Infra.Formy.InfraNumericEdit nedZwrocono;
    private System.Windows.Forms.DateTimePicker datDataWydania;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Panel panel2;
    private DSGazety ds;
    private System.Windows.Forms.BindingSource bdsNumery;
    private Infra.Formy.InfraDateEdit datDataZwrotu;
  }
}
