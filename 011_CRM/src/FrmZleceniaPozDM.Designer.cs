namespace CRM
{
    partial class FrmZleceniaPozDM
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmZleceniaPozDM));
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
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.txtNrZlec = new Infra.Formy.InfraTextBox();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.tbUwagi = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbCzyCenaBrutto = new System.Windows.Forms.CheckBox();
            this.txtCena = new Infra.Formy.InfraNumericEdit();
            this.labelCena = new System.Windows.Forms.Label();
            this.txtGrupaProduktów = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDataZlecienia = new Infra.Formy.InfraDateEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.txtIlosc = new Infra.Formy.InfraNumericEdit();
            this.cbProdukt = new Infra.Formy.InfraC1Combo();
            this.bdsProdukty = new System.Windows.Forms.BindingSource(this.components);
            this.dsProdukty = new DSCRMProdukty();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.infraFlexGrid1 = new Infra.Formy.InfraFlexGrid();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new DSZlecenia();
            this.cmbCombo = new Infra.Formy.InfraC1Combo();
            this.bdsSlownik = new System.Windows.Forms.BindingSource(this.components);
            this.txtTekst = new Infra.Formy.InfraTextBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrZlec)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCena)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataZlecienia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIlosc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProdukt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsProdukty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsProdukty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSlownik)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTekst)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.ifeExtender);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 574);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(693, 48);
            this.panel1.TabIndex = 22;
            // 
            // ifeExtender
            // 
            this.ifeExtender.Location = new System.Drawing.Point(12, 26);
            this.ifeExtender.Name = "ifeExtender";
            this.ifeExtender.Size = new System.Drawing.Size(446, 18);
            this.ifeExtender.SupressKeyEvents = false;
            this.ifeExtender.TabIndex = 15;
            this.ifeExtender.TabStop = false;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(602, 9);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 17;
            this.btnAnuluj.Text = "&Powrót";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(521, 9);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 16;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtNrZlec
            // 
            this.txtNrZlec._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNrZlec._NazwaPola = "";
            this.txtNrZlec._PoleWymagane = true;
            this.txtNrZlec._PowiekszajPierwszaLitere = false;
            this.txtNrZlec.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNrZlec.EditMask = null;
            this.txtNrZlec.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNrZlec.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNrZlec.ErrorInfo.ShowErrorMessage = false;
            this.txtNrZlec.Location = new System.Drawing.Point(118, 16);
            this.txtNrZlec.MaxLength = 32;
            this.txtNrZlec.Name = "txtNrZlec";
            this.txtNrZlec.NullText = null;
            this.txtNrZlec.ReadOnly = true;
            this.txtNrZlec.Size = new System.Drawing.Size(184, 20);
            this.txtNrZlec.TabIndex = 0;
            this.txtNrZlec.Tag = null;
            this.txtNrZlec.Value = "";
            // 
            // groupBox
            // 
            this.groupBox.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.groupBox.Controls.Add(this.tbUwagi);
            this.groupBox.Controls.Add(this.label8);
            this.groupBox.Controls.Add(this.cbCzyCenaBrutto);
            this.groupBox.Controls.Add(this.txtCena);
            this.groupBox.Controls.Add(this.labelCena);
            this.groupBox.Controls.Add(this.txtGrupaProduktów);
            this.groupBox.Controls.Add(this.label4);
            this.groupBox.Controls.Add(this.txtDataZlecienia);
            this.groupBox.Controls.Add(this.label3);
            this.groupBox.Controls.Add(this.txtIlosc);
            this.groupBox.Controls.Add(this.cbProdukt);
            this.groupBox.Controls.Add(this.label2);
            this.groupBox.Controls.Add(this.label7);
            this.groupBox.Controls.Add(this.txtNrZlec);
            this.groupBox.Controls.Add(this.label1);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(693, 166);
            this.groupBox.TabIndex = 23;
            this.groupBox.TabStop = false;
            // 
            // tbUwagi
            // 
            this.tbUwagi.Location = new System.Drawing.Point(119, 116);
            this.tbUwagi.MaxLength = 500;
            this.tbUwagi.Multiline = true;
            this.tbUwagi.Name = "tbUwagi";
            this.tbUwagi.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbUwagi.Size = new System.Drawing.Size(518, 42);
            this.tbUwagi.TabIndex = 33;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 119);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(37, 13);
            this.label8.TabIndex = 34;
            this.label8.Text = "Uwagi";
            // 
            // cbCzyCenaBrutto
            // 
            this.cbCzyCenaBrutto.AutoSize = true;
            this.cbCzyCenaBrutto.Checked = true;
            this.cbCzyCenaBrutto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCzyCenaBrutto.Location = new System.Drawing.Point(557, 93);
            this.cbCzyCenaBrutto.Name = "cbCzyCenaBrutto";
            this.cbCzyCenaBrutto.Size = new System.Drawing.Size(80, 17);
            this.cbCzyCenaBrutto.TabIndex = 22;
            this.cbCzyCenaBrutto.Text = "cena brutto";
            this.cbCzyCenaBrutto.UseVisualStyleBackColor = true;
            // 
            // txtCena
            // 
            this.txtCena._CyfrPrzedPrzecinkiem = 7;
            this.txtCena._KontrolujDlugosc = true;
            this.txtCena.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.txtCena.Location = new System.Drawing.Point(422, 91);
            this.txtCena.Name = "txtCena";
            this.txtCena.Size = new System.Drawing.Size(104, 20);
            this.txtCena.TabIndex = 21;
            this.txtCena.Tag = null;
            this.txtCena.Value = 0m;
            // 
            // labelCena
            // 
            this.labelCena.AutoSize = true;
            this.labelCena.Location = new System.Drawing.Point(354, 95);
            this.labelCena.Name = "labelCena";
            this.labelCena.Size = new System.Drawing.Size(32, 13);
            this.labelCena.TabIndex = 20;
            this.labelCena.Text = "Cena";
            // 
            // txtGrupaProduktów
            // 
            this.txtGrupaProduktów.Location = new System.Drawing.Point(118, 40);
            this.txtGrupaProduktów.Name = "txtGrupaProduktów";
            this.txtGrupaProduktów.ReadOnly = true;
            this.txtGrupaProduktów.Size = new System.Drawing.Size(519, 20);
            this.txtGrupaProduktów.TabIndex = 19;
            this.txtGrupaProduktów.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 13);
            this.label4.TabIndex = 18;
            this.label4.Text = "Grupa produktów";
            // 
            // txtDataZlecienia
            // 
            this.txtDataZlecienia._NazwaPola = "";
            this.txtDataZlecienia._Wymagane = true;
            this.txtDataZlecienia.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.txtDataZlecienia.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.txtDataZlecienia.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.txtDataZlecienia.EmptyAsNull = true;
            this.txtDataZlecienia.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(18));
            this.txtDataZlecienia.Location = new System.Drawing.Point(457, 16);
            this.txtDataZlecienia.Name = "txtDataZlecienia";
            this.txtDataZlecienia.ReadOnly = true;
            this.txtDataZlecienia.Size = new System.Drawing.Size(180, 20);
            this.txtDataZlecienia.TabIndex = 17;
            this.txtDataZlecienia.Tag = null;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 95);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "Ilość";
            // 
            // txtIlosc
            // 
            this.txtIlosc._CyfrPoPrzecinku = 0;
            this.txtIlosc._KontrolujDlugosc = true;
            this.txtIlosc._PozwalajNaWartoscZerowa = false;
            this.txtIlosc.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
            this.txtIlosc.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtIlosc.Location = new System.Drawing.Point(118, 91);
            this.txtIlosc.Name = "txtIlosc";
            this.txtIlosc.Size = new System.Drawing.Size(184, 20);
            this.txtIlosc.TabIndex = 15;
            this.txtIlosc.Tag = null;
            this.txtIlosc.Value = 0m;
            // 
            // cbProdukt
            // 
            this.cbProdukt._NazwaPola = "";
            this.cbProdukt._PierwszaWartosc = -1;
            this.cbProdukt._Wymagane = true;
            this.cbProdukt.AddItemSeparator = ';';
            this.cbProdukt.BtnSzukajVisible = true;
            this.cbProdukt.Caption = "";
            this.cbProdukt.CaptionHeight = 17;
            this.cbProdukt.CaptionStyle = style1;
            this.cbProdukt.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cbProdukt.ColumnCaptionHeight = 17;
            this.cbProdukt.ColumnFooterHeight = 17;
            this.cbProdukt.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cbProdukt.ContentHeight = 15;
            this.cbProdukt.DataSource = this.bdsProdukty;
            this.cbProdukt.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cbProdukt.DisplayMember = "Nazwa";
            this.cbProdukt.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cbProdukt.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbProdukt.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cbProdukt.EditorHeight = 15;
            this.cbProdukt.EvenRowStyle = style2;
            this.cbProdukt.FooterStyle = style3;
            this.cbProdukt.HeadingStyle = style4;
            this.cbProdukt.HighLightRowStyle = style5;
            this.cbProdukt.Images.Add(((System.Drawing.Image)(resources.GetObject("cbProdukt.Images"))));
            this.cbProdukt.ItemHeight = 15;
            this.cbProdukt.KolumnaOpisu = null;
            this.cbProdukt.KontrolkaOpisu = null;
            this.cbProdukt.Location = new System.Drawing.Point(118, 65);
            this.cbProdukt.MatchEntryTimeout = ((long)(2000));
            this.cbProdukt.MaxDropDownItems = ((short)(5));
            this.cbProdukt.MaxLength = 32767;
            this.cbProdukt.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cbProdukt.Name = "cbProdukt";
            this.cbProdukt.NullText = null;
            this.cbProdukt.OddRowStyle = style6;
            this.cbProdukt.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbProdukt.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbProdukt.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cbProdukt.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cbProdukt.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cbProdukt.SelectedStyle = style7;
            this.cbProdukt.Size = new System.Drawing.Size(519, 21);
            this.cbProdukt.Style = style8;
            this.cbProdukt.TabIndex = 14;
            this.cbProdukt.ValueMember = "KodProduktu";
            this.cbProdukt.BtnSzukajClick += new System.EventHandler(this.cbProdukt_BtnSzukajClick);
            this.cbProdukt.SelectedValueChanged += new System.EventHandler(this.cbProdukt_SelectedValueChanged);
            this.cbProdukt.TextChanged += new System.EventHandler(this.cbProdukt_TextChanged);
            this.cbProdukt.PropBag = resources.GetString("cbProdukt.PropBag");
            // 
            // bdsProdukty
            // 
            this.bdsProdukty.DataMember = "CRMProdukty";
            this.bdsProdukty.DataSource = this.dsProdukty;
            // 
            // dsProdukty
            // 
            this.dsProdukty.DataSetName = "DSCRMProdukty";
            this.dsProdukty.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Produkt";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(419, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "z dnia";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Nr zlecenia";
            // 
            // infraFlexGrid1
            // 
            this.infraFlexGrid1._EdycjaPoWejsciu = true;
            this.infraFlexGrid1._TabTylkoPoEdytowalnych = true;
            this.infraFlexGrid1.AllowEditing = true;
            this.infraFlexGrid1.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.RestrictRows;
            this.infraFlexGrid1.AutoSearchDelay = 5D;
            this.infraFlexGrid1.ColumnInfo = resources.GetString("infraFlexGrid1.ColumnInfo");
            this.infraFlexGrid1.DataSource = this.bds;
            this.infraFlexGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infraFlexGrid1.FiltrIgnorujKolumne = null;
            this.infraFlexGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.infraFlexGrid1.Location = new System.Drawing.Point(0, 166);
            this.infraFlexGrid1.Name = "infraFlexGrid1";
            this.infraFlexGrid1.OriginalFilter = "";
            this.infraFlexGrid1.Rows.Count = 2;
            this.infraFlexGrid1.Rows.DefaultSize = 17;
            this.infraFlexGrid1.Rows.Fixed = 2;
            this.infraFlexGrid1.Size = new System.Drawing.Size(693, 408);
            this.infraFlexGrid1.StyleInfo = resources.GetString("infraFlexGrid1.StyleInfo");
            this.infraFlexGrid1.TabIndex = 24;
            this.infraFlexGrid1.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.infraFlexGrid1_StartEdit);
            this.infraFlexGrid1.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.infraFlexGrid1_AfterEdit);
            this.infraFlexGrid1.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.infraFlexGrid1_SetupEditor);
            // 
            // bds
            // 
            this.bds.DataMember = "Pozycje";
            this.bds.DataSource = this.ds;
            // 
            // ds
            // 
            this.ds.DataSetName = "DSZlecenia";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cmbCombo
            // 
            this.cmbCombo._NazwaPola = "";
            this.cmbCombo._PierwszaWartosc = -1;
            this.cmbCombo._Wymagane = true;
            this.cmbCombo.AddItemSeparator = ';';
            this.cmbCombo.Caption = "";
            this.cmbCombo.CaptionHeight = 17;
            this.cmbCombo.CaptionStyle = style9;
            this.cmbCombo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbCombo.ColumnCaptionHeight = 17;
            this.cmbCombo.ColumnFooterHeight = 17;
            this.cmbCombo.ColumnWidth = 100;
            this.cmbCombo.ContentHeight = 15;
            this.cmbCombo.DataSource = this.bdsSlownik;
            this.cmbCombo.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cmbCombo.DisplayMember = "Nazwa";
            this.cmbCombo.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cmbCombo.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmbCombo.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCombo.EditorHeight = 15;
            this.cmbCombo.EvenRowStyle = style10;
            this.cmbCombo.FooterStyle = style11;
            this.cmbCombo.HeadingStyle = style12;
            this.cmbCombo.HighLightRowStyle = style13;
            this.cmbCombo.Images.Add(((System.Drawing.Image)(resources.GetObject("cmbCombo.Images"))));
            this.cmbCombo.ItemHeight = 15;
            this.cmbCombo.KolumnaOpisu = null;
            this.cmbCombo.KontrolkaOpisu = null;
            this.cmbCombo.Location = new System.Drawing.Point(405, 304);
            this.cmbCombo.MatchEntryTimeout = ((long)(2000));
            this.cmbCombo.MaxDropDownItems = ((short)(5));
            this.cmbCombo.MaxLength = 32767;
            this.cmbCombo.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cmbCombo.Name = "cmbCombo";
            this.cmbCombo.NullText = null;
            this.cmbCombo.OddRowStyle = style14;
            this.cmbCombo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbCombo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCombo.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cmbCombo.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cmbCombo.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cmbCombo.SelectedStyle = style15;
            this.cmbCombo.Size = new System.Drawing.Size(121, 21);
            this.cmbCombo.Style = style16;
            this.cmbCombo.TabIndex = 25;
            this.cmbCombo.ValueMember = "Kod";
            this.cmbCombo.Visible = false;
            this.cmbCombo.Close += new C1.Win.C1List.CloseEventHandler(this.cmbCombo_Close);
            this.cmbCombo.PropBag = resources.GetString("cmbCombo.PropBag");
            // 
            // bdsSlownik
            // 
            this.bdsSlownik.DataMember = "CRMSlowniki";
            this.bdsSlownik.DataSource = this.ds;
            // 
            // txtTekst
            // 
            this.txtTekst._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtTekst._NazwaPola = "";
            this.txtTekst._PoleWymagane = true;
            this.txtTekst._PowiekszajPierwszaLitere = false;
            this.txtTekst.EditMask = null;
            this.txtTekst.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtTekst.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtTekst.ErrorInfo.ShowErrorMessage = false;
            this.txtTekst.Location = new System.Drawing.Point(405, 350);
            this.txtTekst.Name = "txtTekst";
            this.txtTekst.NullText = null;
            this.txtTekst.Size = new System.Drawing.Size(121, 20);
            this.txtTekst.TabIndex = 26;
            this.txtTekst.Tag = null;
            this.txtTekst.Value = "";
            this.txtTekst.Visible = false;
            // 
            // FrmZleceniaPozDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(693, 622);
            this.Controls.Add(this.txtTekst);
            this.Controls.Add(this.cmbCombo);
            this.Controls.Add(this.infraFlexGrid1);
            this.Controls.Add(this.groupBox);
            this.Controls.Add(this.panel1);
            this.Name = "FrmZleceniaPozDM";
            this.ShowIcon = false;
            this.Text = "Parametry pozycji zlecenia";
            this.Shown += new System.EventHandler(this.FrmZleceniaPozDM_Shown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtNrZlec)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCena)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataZlecienia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIlosc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProdukt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsProdukty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsProdukty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSlownik)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTekst)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private Infra.Formy.InfraFormExtender ifeExtender;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOk;
        private Infra.Formy.InfraTextBox txtNrZlec;
        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label1;
        private Infra.Formy.InfraFlexGrid infraFlexGrid1;
        private System.Windows.Forms.BindingSource bds;
        private DSZlecenia ds;
        private Infra.Formy.InfraC1Combo cmbCombo;
        private Infra.Formy.InfraTextBox txtTekst;
        private System.Windows.Forms.BindingSource bdsSlownik;
        private System.Windows.Forms.Label label2;
        private Infra.Formy.InfraC1Combo cbProdukt;
        private System.Windows.Forms.Label label3;
        private Infra.Formy.InfraNumericEdit txtIlosc;
        private Infra.Formy.InfraDateEdit txtDataZlecienia;
        private System.Windows.Forms.TextBox txtGrupaProduktów;
        private System.Windows.Forms.Label label4;
        private Infra.Formy.InfraNumericEdit txtCena;
        private System.Windows.Forms.Label labelCena;
        private System.Windows.Forms.CheckBox cbCzyCenaBrutto;
        private DSCRMProdukty dsProdukty;
        private System.Windows.Forms.BindingSource bdsProdukty;
        private System.Windows.Forms.TextBox tbUwagi;
        private System.Windows.Forms.Label label8;
    }
}
