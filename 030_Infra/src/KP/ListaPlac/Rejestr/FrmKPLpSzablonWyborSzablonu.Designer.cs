namespace Infra.KP.ListaPlac.Rejestr
{
  partial class FrmKPLpSzablonWyborSzablonu
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPLpSzablonWyborSzablonu));
      C1.Win.C1List.Style style1 = new C1.Win.C1List.Style();
      C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
      C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
      C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
      C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
      C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
      C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
      C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
      C1.Win.C1List.Style style9 = new C1.Win.C1List.Style();
      C1.Win.C1List.Style style10 = new C1.Win.C1List.Style();
      C1.Win.C1List.Style style11 = new C1.Win.C1List.Style();
      C1.Win.C1List.Style style12 = new C1.Win.C1List.Style();
      C1.Win.C1List.Style style13 = new C1.Win.C1List.Style();
      C1.Win.C1List.Style style14 = new C1.Win.C1List.Style();
      C1.Win.C1List.Style style15 = new C1.Win.C1List.Style();
      C1.Win.C1List.Style style16 = new C1.Win.C1List.Style();
      this.panel1 = new System.Windows.Forms.Panel();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.infraFlexGrid1 = new Infra.Formy.InfraFlexGrid();
      this.bdsSkladniki = new System.Windows.Forms.BindingSource(this.components);
      this.txtRokNal = new Infra.Formy.InfraTextBox();
      this.txtRokKwatalNal = new Infra.Formy.InfraTextBox();
      this.txtRokMiesiacNal = new Infra.Formy.InfraTextBox();
      this.cmbKomorka = new Infra.Formy.InfraC1Combo();
      this.bdsKomorki = new System.Windows.Forms.BindingSource(this.components);
      this.txtNumerDokumentu = new Infra.Formy.InfraTextBox();
      this.label6 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.btnWybierzSkladniki = new System.Windows.Forms.LinkLabel();
      this.cmbSzablon = new Infra.Formy.InfraC1Combo();
      this.bdsSzablony = new System.Windows.Forms.BindingSource(this.components);
      this.dsSzablony = new Infra.KP.Slowniki.DSKPSzablonyDokPlac();
      this.rbWolnyWybor = new System.Windows.Forms.RadioButton();
      this.rbSzablonDokument = new System.Windows.Forms.RadioButton();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.txtNazwaListy = new System.Windows.Forms.TextBox();
      this.txtNrListy = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.txtRejestrLP = new System.Windows.Forms.TextBox();
      this.panel2 = new System.Windows.Forms.Panel();
      this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
      this.btnAnuluj = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      this.panel1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.groupBox3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bdsSkladniki)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtRokNal)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtRokKwatalNal)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtRokMiesiacNal)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbKomorka)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bdsKomorki)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtNumerDokumentu)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbSzablon)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bdsSzablony)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsSzablony)).BeginInit();
      this.groupBox1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.groupBox2);
      this.panel1.Controls.Add(this.groupBox1);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Padding = new System.Windows.Forms.Padding(8);
      this.panel1.Size = new System.Drawing.Size(750, 326);
      this.panel1.TabIndex = 0;
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.groupBox3);
      this.groupBox2.Controls.Add(this.txtRokNal);
      this.groupBox2.Controls.Add(this.txtRokKwatalNal);
      this.groupBox2.Controls.Add(this.txtRokMiesiacNal);
      this.groupBox2.Controls.Add(this.cmbKomorka);
      this.groupBox2.Controls.Add(this.txtNumerDokumentu);
      this.groupBox2.Controls.Add(this.label6);
      this.groupBox2.Controls.Add(this.label5);
      this.groupBox2.Controls.Add(this.label4);
      this.groupBox2.Controls.Add(this.label3);
      this.groupBox2.Controls.Add(this.label2);
      this.groupBox2.Controls.Add(this.btnWybierzSkladniki);
      this.groupBox2.Controls.Add(this.cmbSzablon);
      this.groupBox2.Controls.Add(this.rbWolnyWybor);
      this.groupBox2.Controls.Add(this.rbSzablonDokument);
      this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBox2.Location = new System.Drawing.Point(8, 58);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(734, 260);
      this.groupBox2.TabIndex = 2;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Sposób wprowadzania składników";
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.infraFlexGrid1);
      this.groupBox3.Location = new System.Drawing.Point(450, 19);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Padding = new System.Windows.Forms.Padding(6);
      this.groupBox3.Size = new System.Drawing.Size(269, 229);
      this.groupBox3.TabIndex = 14;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "Wybrane składniki:";
      // 
      // infraFlexGrid1
      // 
      this.infraFlexGrid1.AutoSearchDelay = 5D;
      this.infraFlexGrid1.ColumnInfo = resources.GetString("infraFlexGrid1.ColumnInfo");
      this.infraFlexGrid1.DataSource = this.bdsSkladniki;
      this.infraFlexGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.infraFlexGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.infraFlexGrid1.Location = new System.Drawing.Point(6, 19);
      this.infraFlexGrid1.Name = "infraFlexGrid1";
      this.infraFlexGrid1.OriginalFilter = "";
      this.infraFlexGrid1.Rows.Count = 2;
      this.infraFlexGrid1.Rows.DefaultSize = 17;
      this.infraFlexGrid1.Rows.Fixed = 2;
      this.infraFlexGrid1.ShowCursor = false;
      this.infraFlexGrid1.Size = new System.Drawing.Size(257, 204);
      this.infraFlexGrid1.StyleInfo = resources.GetString("infraFlexGrid1.StyleInfo");
      this.infraFlexGrid1.TabIndex = 0;
      this.infraFlexGrid1.TabStop = false;
      // 
      // bdsSkladniki
      // 
      this.bdsSkladniki.DataSource = typeof(Infra.Typy.KodOpis);
      this.bdsSkladniki.Filter = "";
      // 
      // txtRokNal
      // 
      this.txtRokNal._ErrorText = "Proszę wypełnić poprawną wartością.";
      this.txtRokNal._NazwaPola = "Rok należny składników rocznych";
      this.txtRokNal._PoleWymagane = false;
      this.txtRokNal._PowiekszajPierwszaLitere = false;
      this.txtRokNal.EditMask = "0000";
      this.txtRokNal.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
      this.txtRokNal.ErrorInfo.ErrorMessageCaption = "Błąd maski";
      this.txtRokNal.ErrorInfo.ShowErrorMessage = false;
      this.txtRokNal.Location = new System.Drawing.Point(261, 228);
      this.txtRokNal.Name = "txtRokNal";
      this.txtRokNal.NullText = "____";
      this.txtRokNal.Size = new System.Drawing.Size(159, 20);
      this.txtRokNal.TabIndex = 13;
      this.txtRokNal.Tag = null;
      this.txtRokNal.Text = "____";
      this.txtRokNal.Value = "____";
      // 
      // txtRokKwatalNal
      // 
      this.txtRokKwatalNal._ErrorText = "Proszę wypełnić poprawną wartością.";
      this.txtRokKwatalNal._NazwaPola = "Rok / kwartał należny składników kwartalnych";
      this.txtRokKwatalNal._PoleWymagane = false;
      this.txtRokKwatalNal._PowiekszajPierwszaLitere = false;
      this.txtRokKwatalNal.EditMask = "0000\\/0";
      this.txtRokKwatalNal.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
      this.txtRokKwatalNal.ErrorInfo.ErrorMessageCaption = "Błąd maski";
      this.txtRokKwatalNal.ErrorInfo.ShowErrorMessage = false;
      this.txtRokKwatalNal.Location = new System.Drawing.Point(261, 202);
      this.txtRokKwatalNal.Name = "txtRokKwatalNal";
      this.txtRokKwatalNal.NullText = "____/_";
      this.txtRokKwatalNal.Size = new System.Drawing.Size(159, 20);
      this.txtRokKwatalNal.TabIndex = 11;
      this.txtRokKwatalNal.Tag = null;
      this.txtRokKwatalNal.Text = "____/_";
      this.txtRokKwatalNal.Value = "____/_";
      this.txtRokKwatalNal._CustomValidation += new Infra.Formy.ValidateControl(this.txtRokKwatalNal__CustomValidation);
      // 
      // txtRokMiesiacNal
      // 
      this.txtRokMiesiacNal._ErrorText = "Proszę wypełnić poprawną wartością.";
      this.txtRokMiesiacNal._NazwaPola = "Rok / miesiąc należny składników miesięcznych";
      this.txtRokMiesiacNal._PoleWymagane = false;
      this.txtRokMiesiacNal._PowiekszajPierwszaLitere = false;
      this.txtRokMiesiacNal.EditMask = "0000\\/09";
      this.txtRokMiesiacNal.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
      this.txtRokMiesiacNal.ErrorInfo.ErrorMessageCaption = "Błąd maski";
      this.txtRokMiesiacNal.ErrorInfo.ShowErrorMessage = false;
      this.txtRokMiesiacNal.Location = new System.Drawing.Point(261, 178);
      this.txtRokMiesiacNal.Name = "txtRokMiesiacNal";
      this.txtRokMiesiacNal.NullText = "____/__";
      this.txtRokMiesiacNal.Size = new System.Drawing.Size(159, 20);
      this.txtRokMiesiacNal.TabIndex = 9;
      this.txtRokMiesiacNal.Tag = null;
      this.txtRokMiesiacNal.Text = "____/__";
      this.txtRokMiesiacNal.Value = "____/__";
      this.txtRokMiesiacNal._CustomValidation += new Infra.Formy.ValidateControl(this.txtRokMiesiacNal__CustomValidation);
      // 
      // cmbKomorka
      // 
      this.cmbKomorka._NazwaPola = "Komórka";
      this.cmbKomorka._PierwszaWartosc = -1;
      this.cmbKomorka._Wymagane = true;
      this.cmbKomorka.AddItemSeparator = ';';
      this.cmbKomorka.BtnSzukajVisible = true;
      this.cmbKomorka.Caption = "";
      this.cmbKomorka.CaptionHeight = 17;
      this.cmbKomorka.CaptionStyle = style1;
      this.cmbKomorka.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
      this.cmbKomorka.ColumnCaptionHeight = 17;
      this.cmbKomorka.ColumnFooterHeight = 17;
      this.cmbKomorka.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
      this.cmbKomorka.ContentHeight = 15;
      this.cmbKomorka.DataSource = this.bdsKomorki;
      this.cmbKomorka.DeadAreaBackColor = System.Drawing.Color.Empty;
      this.cmbKomorka.DisplayMember = "Opis";
      this.cmbKomorka.EditorBackColor = System.Drawing.SystemColors.Window;
      this.cmbKomorka.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.cmbKomorka.EditorForeColor = System.Drawing.SystemColors.WindowText;
      this.cmbKomorka.EditorHeight = 15;
      this.cmbKomorka.EvenRowStyle = style2;
      this.cmbKomorka.ExtendRightColumn = true;
      this.cmbKomorka.FooterStyle = style3;
      this.cmbKomorka.HeadingStyle = style4;
      this.cmbKomorka.HighLightRowStyle = style5;
      this.cmbKomorka.Images.Add(((System.Drawing.Image)(resources.GetObject("cmbKomorka.Images"))));
      this.cmbKomorka.ItemHeight = 15;
      this.cmbKomorka.KolumnaOpisu = null;
      this.cmbKomorka.KontrolkaOpisu = null;
      this.cmbKomorka.Location = new System.Drawing.Point(165, 120);
      this.cmbKomorka.MatchEntryTimeout = ((long)(2000));
      this.cmbKomorka.MaxDropDownItems = ((short)(5));
      this.cmbKomorka.MaxLength = 32767;
      this.cmbKomorka.MouseCursor = System.Windows.Forms.Cursors.Default;
      this.cmbKomorka.Name = "cmbKomorka";
      this.cmbKomorka.NullText = null;
      this.cmbKomorka.OddRowStyle = style6;
      this.cmbKomorka.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
      this.cmbKomorka.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
      this.cmbKomorka.RowDivider.Color = System.Drawing.Color.DarkGray;
      this.cmbKomorka.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
      this.cmbKomorka.RowSubDividerColor = System.Drawing.Color.DarkGray;
      this.cmbKomorka.SelectedStyle = style7;
      this.cmbKomorka.Size = new System.Drawing.Size(255, 21);
      this.cmbKomorka.Style = style8;
      this.cmbKomorka.TabIndex = 7;
      this.cmbKomorka.ValueMember = "Kod";
      this.cmbKomorka.BtnSzukajClick += new System.EventHandler(this.cmbKomorka_BtnSzukajClick);
      this.cmbKomorka.PropBag = resources.GetString("cmbKomorka.PropBag");
      // 
      // bdsKomorki
      // 
      this.bdsKomorki.DataSource = typeof(Infra.Typy.KodOpis);
      // 
      // txtNumerDokumentu
      // 
      this.txtNumerDokumentu._ErrorText = "Proszę wypełnić poprawną wartością.";
      this.txtNumerDokumentu._NazwaPola = "Numer dokumentu";
      this.txtNumerDokumentu._PoleWymagane = true;
      this.txtNumerDokumentu._PowiekszajPierwszaLitere = false;
      this.txtNumerDokumentu.EditMask = null;
      this.txtNumerDokumentu.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
      this.txtNumerDokumentu.ErrorInfo.ErrorMessageCaption = "Błąd maski";
      this.txtNumerDokumentu.ErrorInfo.ShowErrorMessage = false;
      this.txtNumerDokumentu.Location = new System.Drawing.Point(165, 92);
      this.txtNumerDokumentu.MaxLength = 15;
      this.txtNumerDokumentu.Name = "txtNumerDokumentu";
      this.txtNumerDokumentu.NullText = null;
      this.txtNumerDokumentu.Size = new System.Drawing.Size(255, 20);
      this.txtNumerDokumentu.TabIndex = 5;
      this.txtNumerDokumentu.Tag = null;
      this.txtNumerDokumentu.Value = "";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(15, 231);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(173, 13);
      this.label6.TabIndex = 12;
      this.label6.Text = "Rok należny składników rocznych:";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(15, 205);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(234, 13);
      this.label5.TabIndex = 10;
      this.label5.Text = "Rok / kwartał należny składników kwartalnych:";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(15, 178);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(239, 13);
      this.label4.TabIndex = 8;
      this.label4.Text = "Rok / miesiąc należny składników miesięcznych:";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(15, 125);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(52, 13);
      this.label3.TabIndex = 6;
      this.label3.Text = "Komórka:";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(15, 96);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(97, 13);
      this.label2.TabIndex = 4;
      this.label2.Text = "Numer dokumentu:";
      // 
      // btnWybierzSkladniki
      // 
      this.btnWybierzSkladniki.AutoSize = true;
      this.btnWybierzSkladniki.Location = new System.Drawing.Point(162, 57);
      this.btnWybierzSkladniki.Name = "btnWybierzSkladniki";
      this.btnWybierzSkladniki.Size = new System.Drawing.Size(91, 13);
      this.btnWybierzSkladniki.TabIndex = 3;
      this.btnWybierzSkladniki.TabStop = true;
      this.btnWybierzSkladniki.Text = "Wybierz składniki";
      this.btnWybierzSkladniki.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnWybierzSkladniki_LinkClicked);
      // 
      // cmbSzablon
      // 
      this.cmbSzablon._NazwaPola = "z szablonu / dokumentu";
      this.cmbSzablon._PierwszaWartosc = -1;
      this.cmbSzablon._Wymagane = true;
      this.cmbSzablon.AddItemSeparator = ';';
      this.cmbSzablon.BtnSzukajVisible = true;
      this.cmbSzablon.Caption = "";
      this.cmbSzablon.CaptionHeight = 17;
      this.cmbSzablon.CaptionStyle = style9;
      this.cmbSzablon.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
      this.cmbSzablon.ColumnCaptionHeight = 17;
      this.cmbSzablon.ColumnFooterHeight = 17;
      this.cmbSzablon.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
      this.cmbSzablon.ContentHeight = 15;
      this.cmbSzablon.DataSource = this.bdsSzablony;
      this.cmbSzablon.DeadAreaBackColor = System.Drawing.Color.Empty;
      this.cmbSzablon.DisplayMember = "NazwaSzablonu";
      this.cmbSzablon.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cmbSzablon.EditorBackColor = System.Drawing.SystemColors.Window;
      this.cmbSzablon.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.cmbSzablon.EditorForeColor = System.Drawing.SystemColors.WindowText;
      this.cmbSzablon.EditorHeight = 15;
      this.cmbSzablon.EvenRowStyle = style10;
      this.cmbSzablon.ExtendRightColumn = true;
      this.cmbSzablon.FooterStyle = style11;
      this.cmbSzablon.HeadingStyle = style12;
      this.cmbSzablon.HighLightRowStyle = style13;
      this.cmbSzablon.Images.Add(((System.Drawing.Image)(resources.GetObject("cmbSzablon.Images"))));
      this.cmbSzablon.ItemHeight = 15;
      this.cmbSzablon.KolumnaOpisu = null;
      this.cmbSzablon.KontrolkaOpisu = null;
      this.cmbSzablon.Location = new System.Drawing.Point(165, 29);
      this.cmbSzablon.MatchEntryTimeout = ((long)(2000));
      this.cmbSzablon.MaxDropDownItems = ((short)(5));
      this.cmbSzablon.MaxLength = 32767;
      this.cmbSzablon.MouseCursor = System.Windows.Forms.Cursors.Default;
      this.cmbSzablon.Name = "cmbSzablon";
      this.cmbSzablon.NullText = null;
      this.cmbSzablon.OddRowStyle = style14;
      this.cmbSzablon.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
      this.cmbSzablon.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
      this.cmbSzablon.RowDivider.Color = System.Drawing.Color.DarkGray;
      this.cmbSzablon.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
      this.cmbSzablon.RowSubDividerColor = System.Drawing.Color.DarkGray;
      this.cmbSzablon.SelectedStyle = style15;
      this.cmbSzablon.Size = new System.Drawing.Size(255, 21);
      this.cmbSzablon.Style = style16;
      this.cmbSzablon.TabIndex = 1;
      this.cmbSzablon.ValueMember = "SymbolSzablonu";
      this.cmbSzablon.BtnSzukajClick += new System.EventHandler(this.cmbSzablon_BtnSzukajClick);
      this.cmbSzablon.DrawItem += new C1.Win.C1List.OwnerDrawCellEventHandler(this.cmbSzablon_DrawItem);
      this.cmbSzablon.FetchCellStyle += new C1.Win.C1List.FetchCellStyleEventHandler(this.cmbSzablon_FetchCellStyle);
      this.cmbSzablon.SelectedValueChanged += new System.EventHandler(this.cmbSzablon_SelectedValueChanged);
      this.cmbSzablon.PropBag = resources.GetString("cmbSzablon.PropBag");
      // 
      // bdsSzablony
      // 
      this.bdsSzablony.DataMember = "KPSzablonyDokPlac";
      this.bdsSzablony.DataSource = this.dsSzablony;
      // 
      // dsSzablony
      // 
      this.dsSzablony.DataSetName = "DSKPSzablonyDokPlac";
      this.dsSzablony.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // rbWolnyWybor
      // 
      this.rbWolnyWybor.AutoSize = true;
      this.rbWolnyWybor.Location = new System.Drawing.Point(18, 55);
      this.rbWolnyWybor.Name = "rbWolnyWybor";
      this.rbWolnyWybor.Size = new System.Drawing.Size(110, 17);
      this.rbWolnyWybor.TabIndex = 2;
      this.rbWolnyWybor.Text = "z wolnego wyboru";
      this.rbWolnyWybor.UseVisualStyleBackColor = true;
      this.rbWolnyWybor.CheckedChanged += new System.EventHandler(this.rbSposob_CheckedChanged);
      // 
      // rbSzablonDokument
      // 
      this.rbSzablonDokument.AutoSize = true;
      this.rbSzablonDokument.Checked = true;
      this.rbSzablonDokument.Location = new System.Drawing.Point(18, 31);
      this.rbSzablonDokument.Name = "rbSzablonDokument";
      this.rbSzablonDokument.Size = new System.Drawing.Size(139, 17);
      this.rbSzablonDokument.TabIndex = 0;
      this.rbSzablonDokument.TabStop = true;
      this.rbSzablonDokument.Text = "z szablonu / dokumentu";
      this.rbSzablonDokument.UseVisualStyleBackColor = true;
      this.rbSzablonDokument.CheckedChanged += new System.EventHandler(this.rbSposob_CheckedChanged);
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.txtNazwaListy);
      this.groupBox1.Controls.Add(this.txtNrListy);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Controls.Add(this.txtRejestrLP);
      this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
      this.groupBox1.Location = new System.Drawing.Point(8, 8);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(734, 50);
      this.groupBox1.TabIndex = 1;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Wybrana lista płac";
      // 
      // txtNazwaListy
      // 
      this.txtNazwaListy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtNazwaListy.Location = new System.Drawing.Point(332, 19);
      this.txtNazwaListy.Name = "txtNazwaListy";
      this.txtNazwaListy.ReadOnly = true;
      this.txtNazwaListy.Size = new System.Drawing.Size(387, 20);
      this.txtNazwaListy.TabIndex = 3;
      this.txtNazwaListy.TabStop = false;
      // 
      // txtNrListy
      // 
      this.txtNrListy.Location = new System.Drawing.Point(210, 19);
      this.txtNrListy.Name = "txtNrListy";
      this.txtNrListy.ReadOnly = true;
      this.txtNrListy.Size = new System.Drawing.Size(116, 20);
      this.txtNrListy.TabIndex = 2;
      this.txtNrListy.TabStop = false;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(163, 22);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(41, 13);
      this.label1.TabIndex = 1;
      this.label1.Text = "Nr listy:";
      // 
      // txtRejestrLP
      // 
      this.txtRejestrLP.Location = new System.Drawing.Point(6, 19);
      this.txtRejestrLP.Name = "txtRejestrLP";
      this.txtRejestrLP.ReadOnly = true;
      this.txtRejestrLP.Size = new System.Drawing.Size(151, 20);
      this.txtRejestrLP.TabIndex = 0;
      this.txtRejestrLP.TabStop = false;
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.infraFormExtender1);
      this.panel2.Controls.Add(this.btnAnuluj);
      this.panel2.Controls.Add(this.btnOK);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel2.Location = new System.Drawing.Point(0, 326);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(750, 38);
      this.panel2.TabIndex = 1;
      // 
      // infraFormExtender1
      // 
      this.infraFormExtender1.Location = new System.Drawing.Point(24, 13);
      this.infraFormExtender1.Name = "infraFormExtender1";
      this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
      this.infraFormExtender1.SupressKeyEvents = false;
      this.infraFormExtender1.TabIndex = 2;
      this.infraFormExtender1.TabStop = false;
      // 
      // btnAnuluj
      // 
      this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
      this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnAnuluj.Location = new System.Drawing.Point(663, 6);
      this.btnAnuluj.Name = "btnAnuluj";
      this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
      this.btnAnuluj.TabIndex = 1;
      this.btnAnuluj.Text = "&Anuluj";
      this.btnAnuluj.UseVisualStyleBackColor = true;
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.Image = global::Infra.KP.Properties.Resources.button_OK;
      this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnOK.Location = new System.Drawing.Point(582, 6);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 0;
      this.btnOK.Text = "&OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // FrmKPLpSzablonWyborSzablonu
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnAnuluj;
      this.ClientSize = new System.Drawing.Size(750, 364);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.panel2);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmKPLpSzablonWyborSzablonu";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Wybór szablonu lub dokumentu wprowadzania danych do listy płac";
      this.Load += new System.EventHandler(this.FrmKPLpSzablonWyborSzablonu_Load);
      this.panel1.ResumeLayout(false);
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.groupBox3.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bdsSkladniki)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtRokNal)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtRokKwatalNal)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtRokMiesiacNal)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbKomorka)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bdsKomorki)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtNumerDokumentu)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbSzablon)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bdsSzablony)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsSzablony)).EndInit();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Button btnAnuluj;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.GroupBox groupBox2;
    private Infra.Formy.InfraC1Combo cmbSzablon;
    private System.Windows.Forms.RadioButton rbWolnyWybor;
    private System.Windows.Forms.RadioButton rbSzablonDokument;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.TextBox txtNazwaListy;
    private System.Windows.Forms.TextBox txtNrListy;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox txtRejestrLP;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.LinkLabel btnWybierzSkladniki;
    private Infra.Formy.InfraC1Combo cmbKomorka;
    private Infra.Formy.InfraTextBox txtNumerDokumentu;
    private Infra.Formy.InfraTextBox txtRokNal;
    private Infra.Formy.InfraTextBox txtRokKwatalNal;
    private Infra.Formy.InfraTextBox txtRokMiesiacNal;
    private System.Windows.Forms.GroupBox groupBox3;
    private Infra.Formy.InfraFlexGrid infraFlexGrid1;
    private System.Windows.Forms.BindingSource bdsSkladniki;
    private System.Windows.Forms.BindingSource bdsSzablony;
    private System.Windows.Forms.BindingSource bdsKomorki;
    private Infra.Formy.InfraFormExtender infraFormExtender1;
  }
}
