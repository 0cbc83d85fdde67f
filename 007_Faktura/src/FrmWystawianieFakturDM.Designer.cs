namespace Faktura
{
    partial class FrmWystawianieFakturDM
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
            C1.Win.C1List.Style style1 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWystawianieFakturDM));
            C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.cbbCennik = new Infra.Formy.InfraCombo();
            this.bdsCenniki = new System.Windows.Forms.BindingSource(this.components);
            this.ds1 = new Faktura.DSFaktNagPoz();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbbPozycje = new Infra.Formy.InfraC1Combo();
            this.bdsPozCennikowe = new System.Windows.Forms.BindingSource(this.components);
            this.tbxNazwa1 = new System.Windows.Forms.TextBox();
            this.tbxNazwa2 = new System.Windows.Forms.TextBox();
            this.tbxNazwa3 = new System.Windows.Forms.TextBox();
            this.tbxNazwa4 = new System.Windows.Forms.TextBox();
            this.tbxNazwa5 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbxJM = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbxSWW = new System.Windows.Forms.TextBox();
            this.tbnCena = new Infra.Formy.InfraNumericEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbnProcUpustu = new Infra.Formy.InfraNumericEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.tbnCenaPoUpuscie = new Infra.Formy.InfraNumericEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.tbnIlosc = new Infra.Formy.InfraNumericEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cbProcVAT = new System.Windows.Forms.ComboBox();
            this.bdsXTabVat = new System.Windows.Forms.BindingSource(this.components);
            this.tbnWartoscVAT = new Infra.Formy.InfraNumericEdit();
            this.tbnWartoscNetto = new Infra.Formy.InfraNumericEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tbnWartoscBrutto = new Infra.Formy.InfraNumericEdit();
            this.bdsCeny = new System.Windows.Forms.BindingSource(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsCenniki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbPozycje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPozCennikowe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnCena)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnProcUpustu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnCenaPoUpuscie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnIlosc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXTabVat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnWartoscVAT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnWartoscNetto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnWartoscBrutto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsCeny)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(180, 245, 255);
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.ifeExtender);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 362);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(732, 48);
            this.panel1.TabIndex = 20;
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
            this.btnAnuluj.Image = global::Faktura.Properties.Resources.zamknij;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(609, 9);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(107, 23);
            this.btnAnuluj.TabIndex = 26;
            this.btnAnuluj.Text = "&Powrót";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Image = global::Faktura.Properties.Resources.button_OK;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Location = new System.Drawing.Point(477, 9);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(109, 23);
            this.btnOk.TabIndex = 25;
            this.btnOk.Text = "&O.K.";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // cbbCennik
            // 
            this.cbbCennik._NazwaPola = "";
            this.cbbCennik._PierwszaWartosc = -1;
            this.cbbCennik._Wymagane = true;
            this.cbbCennik.DataSource = this.bdsCenniki;
            this.cbbCennik.DisplayMember = "NazwaCennika";
            this.cbbCennik.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbCennik.FormattingEnabled = true;
            this.cbbCennik.Location = new System.Drawing.Point(138, 14);
            this.cbbCennik.Name = "cbbCennik";
            this.cbbCennik.NullText = null;
            this.cbbCennik.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbbCennik.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbbCennik.Size = new System.Drawing.Size(329, 21);
            this.cbbCennik.TabIndex = 1;
            this.cbbCennik.ValueMember = "KodCennika";
            this.cbbCennik.SelectedIndexChanged += new System.EventHandler(this.cbbCennik_SelectedIndexChanged);
            // 
            // bdsCenniki
            // 
            this.bdsCenniki.DataMember = "Cenniki";
            this.bdsCenniki.DataSource = this.ds1;
            // 
            // ds1
            // 
            this.ds1.DataSetName = "DSFaktNagPoz";
            this.ds1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 71;
            this.label1.Text = "Cennik";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(33, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(99, 13);
            this.label2.TabIndex = 73;
            this.label2.Text = "Pozycja cennikowa";
            // 
            // cbbPozycje
            // 
            this.cbbPozycje._NazwaPola = "Pozycja cennikowa";
            this.cbbPozycje._PierwszaWartosc = -1;
            this.cbbPozycje._PozwalajNaPustyWybor = true;
            this.cbbPozycje._Wymagane = false;
            this.cbbPozycje.AddItemSeparator = ';';
            this.cbbPozycje.AutoCompletion = true;
            this.cbbPozycje.AutoDropDown = true;
            this.cbbPozycje.Caption = "";
            this.cbbPozycje.CaptionHeight = 17;
            this.cbbPozycje.CaptionStyle = style1;
            this.cbbPozycje.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cbbPozycje.ColumnCaptionHeight = 17;
            this.cbbPozycje.ColumnFooterHeight = 17;
            this.cbbPozycje.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cbbPozycje.ContentHeight = 15;
            this.cbbPozycje.DataSource = this.bdsPozCennikowe;
            this.cbbPozycje.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cbbPozycje.DisplayMember = "KodPozycji";
            this.cbbPozycje.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.RightDown;
            this.cbbPozycje.DropDownWidth = 700;
            this.cbbPozycje.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cbbPozycje.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbbPozycje.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cbbPozycje.EditorHeight = 15;
            this.cbbPozycje.EvenRowStyle = style2;
            this.cbbPozycje.FooterStyle = style3;
            this.cbbPozycje.HeadingStyle = style4;
            this.cbbPozycje.HighLightRowStyle = style5;
            this.cbbPozycje.Images.Add(((System.Drawing.Image)(resources.GetObject("cbbPozycje.Images"))));
            this.cbbPozycje.ItemHeight = 15;
            this.cbbPozycje.KolumnaOpisu = "NazwaPozycji1";
            this.cbbPozycje.KontrolkaOpisu = null;
            this.cbbPozycje.Location = new System.Drawing.Point(138, 41);
            this.cbbPozycje.MatchEntryTimeout = ((long)(2000));
            this.cbbPozycje.MaxDropDownItems = ((short)(20));
            this.cbbPozycje.MaxLength = 16;
            this.cbbPozycje.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cbbPozycje.Name = "cbbPozycje";
            this.cbbPozycje.NullText = null;
            this.cbbPozycje.OddRowStyle = style6;
            this.cbbPozycje.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbbPozycje.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbbPozycje.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cbbPozycje.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cbbPozycje.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cbbPozycje.SelectedStyle = style7;
            this.cbbPozycje.Size = new System.Drawing.Size(329, 21);
            this.cbbPozycje.Style = style8;
            this.cbbPozycje.TabIndex = 2;
            this.cbbPozycje.ValueMember = "KodPozycji";
            this.cbbPozycje.SelectedValueChanged += new System.EventHandler(this.cbbPozycje_SelectedValueChanged);
            this.cbbPozycje.PropBag = resources.GetString("cbbPozycje.PropBag");
            // 
            // bdsPozCennikowe
            // 
            this.bdsPozCennikowe.DataMember = "Cenniki_PozycjeCennika";
            this.bdsPozCennikowe.DataSource = this.bdsCenniki;
            // 
            // tbxNazwa1
            // 
            this.tbxNazwa1.Location = new System.Drawing.Point(138, 68);
            this.tbxNazwa1.MaxLength = 100;
            this.tbxNazwa1.Name = "tbxNazwa1";
            this.tbxNazwa1.Size = new System.Drawing.Size(545, 20);
            this.tbxNazwa1.TabIndex = 3;
            // 
            // tbxNazwa2
            // 
            this.tbxNazwa2.Location = new System.Drawing.Point(138, 94);
            this.tbxNazwa2.MaxLength = 100;
            this.tbxNazwa2.Name = "tbxNazwa2";
            this.tbxNazwa2.Size = new System.Drawing.Size(545, 20);
            this.tbxNazwa2.TabIndex = 4;
            // 
            // tbxNazwa3
            // 
            this.tbxNazwa3.Location = new System.Drawing.Point(138, 120);
            this.tbxNazwa3.MaxLength = 100;
            this.tbxNazwa3.Name = "tbxNazwa3";
            this.tbxNazwa3.Size = new System.Drawing.Size(545, 20);
            this.tbxNazwa3.TabIndex = 5;
            // 
            // tbxNazwa4
            // 
            this.tbxNazwa4.Location = new System.Drawing.Point(138, 146);
            this.tbxNazwa4.MaxLength = 100;
            this.tbxNazwa4.Name = "tbxNazwa4";
            this.tbxNazwa4.Size = new System.Drawing.Size(545, 20);
            this.tbxNazwa4.TabIndex = 6;
            // 
            // tbxNazwa5
            // 
            this.tbxNazwa5.Location = new System.Drawing.Point(138, 172);
            this.tbxNazwa5.MaxLength = 100;
            this.tbxNazwa5.Name = "tbxNazwa5";
            this.tbxNazwa5.Size = new System.Drawing.Size(545, 20);
            this.tbxNazwa5.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(34, 222);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 13);
            this.label3.TabIndex = 80;
            this.label3.Text = "Jednostka miary";
            // 
            // tbxJM
            // 
            this.tbxJM.Location = new System.Drawing.Point(138, 219);
            this.tbxJM.MaxLength = 10;
            this.tbxJM.Name = "tbxJM";
            this.tbxJM.Size = new System.Drawing.Size(134, 20);
            this.tbxJM.TabIndex = 8;
            this.tbxJM.Click += new System.EventHandler(this.tbxJM_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(438, 222);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 13);
            this.label4.TabIndex = 82;
            this.label4.Text = "SWW";
            // 
            // tbxSWW
            // 
            this.tbxSWW.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbxSWW.Location = new System.Drawing.Point(549, 219);
            this.tbxSWW.MaxLength = 20;
            this.tbxSWW.Name = "tbxSWW";
            this.tbxSWW.Size = new System.Drawing.Size(134, 20);
            this.tbxSWW.TabIndex = 9;
            // 
            // tbnCena
            // 
            this.tbnCena._Wymagane = false;
            this.tbnCena.DisableOnNoData = false;
            this.tbnCena.DisplayFormat.CustomFormat = "n2";
            this.tbnCena.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbnCena.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.tbnCena.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.tbnCena.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbnCena.HideSelection = false;
            this.tbnCena.Location = new System.Drawing.Point(138, 244);
            this.tbnCena.MaxLength = 10;
            this.tbnCena.Name = "tbnCena";
            this.tbnCena.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(((C1.Win.C1Input.NumericInputKeyFlags.Minus | C1.Win.C1Input.NumericInputKeyFlags.Plus) | C1.Win.C1Input.NumericInputKeyFlags.Decimal)));
            this.tbnCena.Size = new System.Drawing.Size(134, 20);
            this.tbnCena.TabIndex = 10;
            this.tbnCena.Tag = null;
            this.tbnCena.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.tbnCena.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            this.tbnCena.ModalButtonClick += new System.EventHandler(this.tbnCena_ModalButtonClick);
            this.tbnCena.Enter += new System.EventHandler(this.tbnCena_Enter);
            this.tbnCena.Leave += new System.EventHandler(this.tbnCena_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(33, 247);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 13);
            this.label5.TabIndex = 85;
            this.label5.Text = "Cena netto";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(297, 247);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 13);
            this.label6.TabIndex = 86;
            this.label6.Text = "% upustu";
            // 
            // tbnProcUpustu
            // 
            this.tbnProcUpustu._CyfrPoPrzecinku = 0;
            this.tbnProcUpustu._CyfrPrzedPrzecinkiem = 2;
            this.tbnProcUpustu._Wymagane = false;
            this.tbnProcUpustu.DisplayFormat.CustomFormat = "n0";
            this.tbnProcUpustu.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbnProcUpustu.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.tbnProcUpustu.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.tbnProcUpustu.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbnProcUpustu.Location = new System.Drawing.Point(350, 244);
            this.tbnProcUpustu.MaxLength = 2;
            this.tbnProcUpustu.Name = "tbnProcUpustu";
            this.tbnProcUpustu.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(((C1.Win.C1Input.NumericInputKeyFlags.Minus | C1.Win.C1Input.NumericInputKeyFlags.Plus) | C1.Win.C1Input.NumericInputKeyFlags.Decimal)));
            this.tbnProcUpustu.Size = new System.Drawing.Size(66, 20);
            this.tbnProcUpustu.TabIndex = 11;
            this.tbnProcUpustu.Tag = null;
            this.tbnProcUpustu.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbnProcUpustu.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            this.tbnProcUpustu.Leave += new System.EventHandler(this.tbnProcUpustu_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(438, 247);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(87, 13);
            this.label7.TabIndex = 88;
            this.label7.Text = "Cena po upuście";
            // 
            // tbnCenaPoUpuscie
            // 
            this.tbnCenaPoUpuscie._Wymagane = false;
            this.tbnCenaPoUpuscie.DisplayFormat.CustomFormat = "F2";
            this.tbnCenaPoUpuscie.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbnCenaPoUpuscie.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.tbnCenaPoUpuscie.EditFormat.CustomFormat = "F2";
            this.tbnCenaPoUpuscie.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbnCenaPoUpuscie.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.tbnCenaPoUpuscie.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbnCenaPoUpuscie.Location = new System.Drawing.Point(549, 244);
            this.tbnCenaPoUpuscie.MaxLength = 10;
            this.tbnCenaPoUpuscie.Name = "tbnCenaPoUpuscie";
            this.tbnCenaPoUpuscie.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(((C1.Win.C1Input.NumericInputKeyFlags.Minus | C1.Win.C1Input.NumericInputKeyFlags.Plus) | C1.Win.C1Input.NumericInputKeyFlags.Decimal)));
            this.tbnCenaPoUpuscie.Size = new System.Drawing.Size(134, 20);
            this.tbnCenaPoUpuscie.TabIndex = 12;
            this.tbnCenaPoUpuscie.Tag = null;
            this.tbnCenaPoUpuscie.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.tbnCenaPoUpuscie.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            this.tbnCenaPoUpuscie.Click += new System.EventHandler(this.tbnCenaPoUpuscie_Click);
            this.tbnCenaPoUpuscie.Leave += new System.EventHandler(this.tbnCenaPoUpuscie_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(33, 274);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 13);
            this.label8.TabIndex = 90;
            this.label8.Text = "Ilość";
            // 
            // tbnIlosc
            // 
            this.tbnIlosc._CyfrPoPrzecinku = 3;
            this.tbnIlosc._Wymagane = false;
            this.tbnIlosc.DisplayFormat.CustomFormat = "n3";
            this.tbnIlosc.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbnIlosc.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.tbnIlosc.EditFormat.CustomFormat = "n3";
            this.tbnIlosc.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbnIlosc.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.tbnIlosc.EditFormat.NullText = "0,000";
            this.tbnIlosc.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbnIlosc.Location = new System.Drawing.Point(138, 271);
            this.tbnIlosc.MaxLength = 10;
            this.tbnIlosc.Name = "tbnIlosc";
            this.tbnIlosc.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(((C1.Win.C1Input.NumericInputKeyFlags.Minus | C1.Win.C1Input.NumericInputKeyFlags.Plus) | C1.Win.C1Input.NumericInputKeyFlags.Decimal)));
            this.tbnIlosc.Size = new System.Drawing.Size(134, 20);
            this.tbnIlosc.TabIndex = 13;
            this.tbnIlosc.Tag = null;
            this.tbnIlosc.Value = new decimal(new int[] {
            0,
            0,
            0,
            196608});
            this.tbnIlosc.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            this.tbnIlosc.Click += new System.EventHandler(this.tbnIlosc_Click);
            this.tbnIlosc.Leave += new System.EventHandler(this.tbnIlosc_Leave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(438, 274);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 13);
            this.label9.TabIndex = 92;
            this.label9.Text = "Wartość netto";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(33, 303);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(39, 13);
            this.label10.TabIndex = 93;
            this.label10.Text = "% VAT";
            // 
            // cbProcVAT
            // 
            this.cbProcVAT.DataSource = this.bdsXTabVat;
            this.cbProcVAT.DisplayMember = "NzPozVat";
            this.cbProcVAT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProcVAT.FormattingEnabled = true;
            this.cbProcVAT.Location = new System.Drawing.Point(138, 300);
            this.cbProcVAT.Name = "cbProcVAT";
            this.cbProcVAT.Size = new System.Drawing.Size(278, 21);
            this.cbProcVAT.TabIndex = 15;
            this.cbProcVAT.ValueMember = "ProcVat";
            this.cbProcVAT.SelectedValueChanged += new System.EventHandler(this.cbProcVAT_SelectedValueChanged);
            // 
            // bdsXTabVat
            // 
            this.bdsXTabVat.DataMember = "XTabVat";
            this.bdsXTabVat.DataSource = this.ds1;
            // 
            // tbnWartoscVAT
            // 
            this.tbnWartoscVAT._Wymagane = false;
            this.tbnWartoscVAT.DisplayFormat.CustomFormat = "F2";
            this.tbnWartoscVAT.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbnWartoscVAT.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.tbnWartoscVAT.EditFormat.CustomFormat = "F2";
            this.tbnWartoscVAT.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbnWartoscVAT.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.tbnWartoscVAT.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbnWartoscVAT.Location = new System.Drawing.Point(549, 300);
            this.tbnWartoscVAT.MaxLength = 10;
            this.tbnWartoscVAT.Name = "tbnWartoscVAT";
            this.tbnWartoscVAT.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(((C1.Win.C1Input.NumericInputKeyFlags.Minus | C1.Win.C1Input.NumericInputKeyFlags.Plus) | C1.Win.C1Input.NumericInputKeyFlags.Decimal)));
            this.tbnWartoscVAT.Size = new System.Drawing.Size(134, 20);
            this.tbnWartoscVAT.TabIndex = 16;
            this.tbnWartoscVAT.Tag = null;
            this.tbnWartoscVAT.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.tbnWartoscVAT.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            this.tbnWartoscVAT.Click += new System.EventHandler(this.tbnWartoscVAT_Click);
            this.tbnWartoscVAT.Leave += new System.EventHandler(this.tbnWartoscVAT_Leave);
            // 
            // tbnWartoscNetto
            // 
            this.tbnWartoscNetto._Wymagane = false;
            this.tbnWartoscNetto.DisplayFormat.CustomFormat = "F2";
            this.tbnWartoscNetto.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbnWartoscNetto.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.tbnWartoscNetto.EditFormat.CustomFormat = "F2";
            this.tbnWartoscNetto.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbnWartoscNetto.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.tbnWartoscNetto.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbnWartoscNetto.Location = new System.Drawing.Point(549, 271);
            this.tbnWartoscNetto.MaxLength = 10;
            this.tbnWartoscNetto.Name = "tbnWartoscNetto";
            this.tbnWartoscNetto.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(((C1.Win.C1Input.NumericInputKeyFlags.Minus | C1.Win.C1Input.NumericInputKeyFlags.Plus) | C1.Win.C1Input.NumericInputKeyFlags.Decimal)));
            this.tbnWartoscNetto.Size = new System.Drawing.Size(134, 20);
            this.tbnWartoscNetto.TabIndex = 14;
            this.tbnWartoscNetto.Tag = null;
            this.tbnWartoscNetto.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.tbnWartoscNetto.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            this.tbnWartoscNetto.Click += new System.EventHandler(this.tbnWartoscNetto_Click);
            this.tbnWartoscNetto.Leave += new System.EventHandler(this.tbnWartoscNetto_Leave);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(438, 303);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(71, 13);
            this.label11.TabIndex = 97;
            this.label11.Text = "Wartość VAT";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(438, 329);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(77, 13);
            this.label12.TabIndex = 99;
            this.label12.Text = "Wartość brutto";
            // 
            // tbnWartoscBrutto
            // 
            this.tbnWartoscBrutto._Wymagane = false;
            this.tbnWartoscBrutto.DisplayFormat.CustomFormat = "F2";
            this.tbnWartoscBrutto.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbnWartoscBrutto.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.tbnWartoscBrutto.EditFormat.CustomFormat = "F2";
            this.tbnWartoscBrutto.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbnWartoscBrutto.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.tbnWartoscBrutto.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbnWartoscBrutto.Location = new System.Drawing.Point(549, 326);
            this.tbnWartoscBrutto.MaxLength = 10;
            this.tbnWartoscBrutto.Name = "tbnWartoscBrutto";
            this.tbnWartoscBrutto.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(((C1.Win.C1Input.NumericInputKeyFlags.Minus | C1.Win.C1Input.NumericInputKeyFlags.Plus) | C1.Win.C1Input.NumericInputKeyFlags.Decimal)));
            this.tbnWartoscBrutto.Size = new System.Drawing.Size(134, 20);
            this.tbnWartoscBrutto.TabIndex = 17;
            this.tbnWartoscBrutto.Tag = null;
            this.tbnWartoscBrutto.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.tbnWartoscBrutto.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            this.tbnWartoscBrutto.Click += new System.EventHandler(this.tbnWartoscBrutto_Click);
            this.tbnWartoscBrutto.Leave += new System.EventHandler(this.tbnWartoscBrutto_Leave);
            // 
            // bdsCeny
            // 
            this.bdsCeny.DataMember = "Ceny";
            this.bdsCeny.DataSource = this.ds1;
            // 
            // FrmWystawianieFakturDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 410);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.tbnWartoscBrutto);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tbnWartoscNetto);
            this.Controls.Add(this.tbnWartoscVAT);
            this.Controls.Add(this.cbProcVAT);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbnIlosc);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tbnCenaPoUpuscie);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbnProcUpustu);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbnCena);
            this.Controls.Add(this.tbxSWW);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbxJM);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbxNazwa5);
            this.Controls.Add(this.tbxNazwa4);
            this.Controls.Add(this.tbxNazwa3);
            this.Controls.Add(this.tbxNazwa2);
            this.Controls.Add(this.tbxNazwa1);
            this.Controls.Add(this.cbbPozycje);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbbCennik);
            this.Controls.Add(this.panel1);
            this.Name = "FrmWystawianieFakturDM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pozycje faktury";
            this.Load += new System.EventHandler(this.FrmWystawianieFakturDM_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsCenniki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds1)).EndInit();
            this.bdsCenniki.Sort = "TypCennika,KodCennika";
            ((System.ComponentModel.ISupportInitialize)(this.cbbPozycje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPozCennikowe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnCena)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnProcUpustu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnCenaPoUpuscie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnIlosc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXTabVat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnWartoscVAT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnWartoscNetto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnWartoscBrutto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsCeny)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnAnuluj;
        private Infra.Formy.InfraFormExtender ifeExtender;
        private System.Windows.Forms.Panel panel1;
        private Infra.Formy.InfraCombo cbbCennik;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource bdsCenniki;
        private System.Windows.Forms.Label label2;
        private Infra.Formy.InfraC1Combo cbbPozycje;
        private System.Windows.Forms.TextBox tbxNazwa1;
        private System.Windows.Forms.TextBox tbxNazwa2;
        private System.Windows.Forms.TextBox tbxNazwa3;
        private System.Windows.Forms.TextBox tbxNazwa4;
        private System.Windows.Forms.TextBox tbxNazwa5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbxJM;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbxSWW;
        private Infra.Formy.InfraNumericEdit tbnCena;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private Infra.Formy.InfraNumericEdit tbnProcUpustu;
        private System.Windows.Forms.Label label7;
        private Infra.Formy.InfraNumericEdit tbnCenaPoUpuscie;
        private System.Windows.Forms.Label label8;
        private Infra.Formy.InfraNumericEdit tbnIlosc;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbProcVAT;
        private System.Windows.Forms.BindingSource bdsXTabVat;
        private Infra.Formy.InfraNumericEdit tbnWartoscVAT;
        private Infra.Formy.InfraNumericEdit tbnWartoscNetto;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private Infra.Formy.InfraNumericEdit tbnWartoscBrutto;
        private DSFaktNagPoz ds1;
        private System.Windows.Forms.BindingSource bdsPozCennikowe;
        private System.Windows.Forms.BindingSource bdsCeny;
    }
}
