namespace Faktura
{
    partial class FrmWydrukFaktury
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWydrukFaktury));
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
            C1.Win.C1List.Style style17 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style18 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style19 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style20 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style21 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style22 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style23 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style24 = new C1.Win.C1List.Style();
            this.bdsMagicWrd = new System.Windows.Forms.BindingSource(this.components);
            this.dsMagicWord = new DSMagicWord();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.rbEkran = new System.Windows.Forms.RadioButton();
            this.cbxDomyslny = new System.Windows.Forms.CheckBox();
            this.cbxLpDomyslna = new System.Windows.Forms.CheckBox();
            this.tbxOpis = new System.Windows.Forms.TextBox();
            this.cbWzorzec = new Infra.Formy.InfraC1Combo();
            this.label2 = new System.Windows.Forms.Label();
            this.rbDrukarka = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.cbbRejestr = new Infra.Formy.InfraCombo();
            this.bdsRejFakt = new System.Windows.Forms.BindingSource(this.components);
            this.dss = new System.Data.DataSet();
            this.lblMiesRok = new System.Windows.Forms.Label();
            this.nbxMiesiac = new Infra.Formy.NumBox();
            this.nbxRok = new Infra.Formy.NumBox();
            this.cbxNrFaktury = new Infra.Formy.InfraC1Combo();
            this.bdsFaktNagHelp = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new DSFaktNagPoz();
            this.lblNr = new System.Windows.Forms.Label();
            this.tbxFaktureWystawia = new System.Windows.Forms.TextBox();
            this.lblWystawia = new System.Windows.Forms.Label();
            this.bdsKorNagHelp = new System.Windows.Forms.BindingSource(this.components);
            this.rbMail = new System.Windows.Forms.RadioButton();
            this.txtTemat = new Infra.Formy.InfraTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbSerwer = new System.Windows.Forms.ComboBox();
            this.bdsNaszaPoczta = new System.Windows.Forms.BindingSource(this.components);
            this.dsxNaszaPoczta = new Infra.GarmeTor.DSXNaszaPoczta();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlMail = new System.Windows.Forms.Panel();
            this.cbxKopie = new System.Windows.Forms.CheckBox();
            this.btnTrescHelp = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txtKomentarz = new System.Windows.Forms.TextBox();
            this.tbxMailKontrahent = new Infra.Formy.InfraTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbxFaktureWystawia = new Infra.Formy.InfraC1Combo();
            this.bdsXSlowPom = new System.Windows.Forms.BindingSource(this.components);
            this.dsxSlowPom = new Infra.GarmeTor.DSXSlowPom();
            this.label6 = new System.Windows.Forms.Label();
            this.nbxIleEgzemplarzy = new Infra.Formy.NumBox();
            ((System.ComponentModel.ISupportInitialize)(this.bdsMagicWrd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMagicWord)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbWzorzec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRejFakt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxNrFaktury)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsFaktNagHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKorNagHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTemat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsNaszaPoczta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsxNaszaPoczta)).BeginInit();
            this.pnlMail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxMailKontrahent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxFaktureWystawia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXSlowPom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsxSlowPom)).BeginInit();
            this.SuspendLayout();
            // 
            // bdsMagicWrd
            // 
            this.bdsMagicWrd.AllowNew = false;
            this.bdsMagicWrd.DataMember = "Wzorce";
            this.bdsMagicWrd.DataSource = this.dsMagicWord;
            // 
            // dsMagicWord
            // 
            this.dsMagicWord.DataSetName = "DSMagicWord";
            this.dsMagicWord.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(180, 245, 255);
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.ifeExtender);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 460);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 49);
            this.panel1.TabIndex = 50;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Faktura.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(540, 10);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(88, 23);
            this.btnAnuluj.TabIndex = 52;
            this.btnAnuluj.Text = "&Powrót";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Image = global::Faktura.Properties.Resources.button_OK;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Location = new System.Drawing.Point(440, 10);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(94, 23);
            this.btnOk.TabIndex = 51;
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
            this.ifeExtender.TabIndex = 50;
            this.ifeExtender.TabStop = false;
            // 
            // rbEkran
            // 
            this.rbEkran.AutoSize = true;
            this.rbEkran.Location = new System.Drawing.Point(36, 219);
            this.rbEkran.Name = "rbEkran";
            this.rbEkran.Size = new System.Drawing.Size(117, 17);
            this.rbEkran.TabIndex = 11;
            this.rbEkran.Text = "Podgląd na ekranie";
            this.rbEkran.UseVisualStyleBackColor = true;
            // 
            // cbxDomyslny
            // 
            this.cbxDomyslny.AutoSize = true;
            this.cbxDomyslny.Location = new System.Drawing.Point(329, 121);
            this.cbxDomyslny.Name = "cbxDomyslny";
            this.cbxDomyslny.Size = new System.Drawing.Size(179, 17);
            this.cbxDomyslny.TabIndex = 8;
            this.cbxDomyslny.Text = "Ustaw jako domyślny dla rejestru";
            this.cbxDomyslny.UseVisualStyleBackColor = true;
            // 
            // cbxLpDomyslna
            // 
            this.cbxLpDomyslna.AutoSize = true;
            this.cbxLpDomyslna.Checked = true;
            this.cbxLpDomyslna.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxLpDomyslna.Location = new System.Drawing.Point(393, 196);
            this.cbxLpDomyslna.Name = "cbxLpDomyslna";
            this.cbxLpDomyslna.Size = new System.Drawing.Size(115, 17);
            this.cbxLpDomyslna.TabIndex = 10;
            this.cbxLpDomyslna.Text = "drukarka domyślna";
            this.cbxLpDomyslna.UseVisualStyleBackColor = true;
            // 
            // tbxOpis
            // 
            this.tbxOpis.Location = new System.Drawing.Point(159, 140);
            this.tbxOpis.Name = "tbxOpis";
            this.tbxOpis.ReadOnly = true;
            this.tbxOpis.Size = new System.Drawing.Size(377, 20);
            this.tbxOpis.TabIndex = 25;
            this.tbxOpis.Text = "Wybierz wzorzec";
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
            this.cbWzorzec.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.RightDown;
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
            this.cbWzorzec.Location = new System.Drawing.Point(159, 118);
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
            this.cbWzorzec.TabIndex = 7;
            this.cbWzorzec.ValueMember = "symbol";
            this.cbWzorzec.BtnSzukajClick += new System.EventHandler(this.cbWzorzec_BtnSzukajClick);
            this.cbWzorzec.PropBag = resources.GetString("cbWzorzec.PropBag");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(35, 122);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 23;
            this.label2.Text = "Wzorzec";
            // 
            // rbDrukarka
            // 
            this.rbDrukarka.AutoSize = true;
            this.rbDrukarka.Checked = true;
            this.rbDrukarka.Location = new System.Drawing.Point(36, 195);
            this.rbDrukarka.Name = "rbDrukarka";
            this.rbDrukarka.Size = new System.Drawing.Size(188, 17);
            this.rbDrukarka.TabIndex = 9;
            this.rbDrukarka.TabStop = true;
            this.rbDrukarka.Text = "Wydruk bezposrednio na drukarkę";
            this.rbDrukarka.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(35, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 73;
            this.label3.Text = "Rejestr";
            // 
            // cbbRejestr
            // 
            this.cbbRejestr._NazwaPola = "";
            this.cbbRejestr._PierwszaWartosc = -1;
            this.cbbRejestr._Wymagane = true;
            this.cbbRejestr.DataSource = this.bdsRejFakt;
            this.cbbRejestr.DisplayMember = "Nazwa";
            this.cbbRejestr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbRejestr.FormattingEnabled = true;
            this.cbbRejestr.Location = new System.Drawing.Point(159, 12);
            this.cbbRejestr.Name = "cbbRejestr";
            this.cbbRejestr.NullText = "System.Data.DataViewManagerListItemTypeDescriptor";
            this.cbbRejestr.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbbRejestr.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbbRejestr.Size = new System.Drawing.Size(377, 21);
            this.cbbRejestr.TabIndex = 1;
            this.cbbRejestr.ValueMember = "RejestrFaktur";
            this.cbbRejestr.SelectedValueChanged += new System.EventHandler(this.cbbRejestr_SelectedValueChanged);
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
            // lblMiesRok
            // 
            this.lblMiesRok.AutoSize = true;
            this.lblMiesRok.Location = new System.Drawing.Point(33, 41);
            this.lblMiesRok.Name = "lblMiesRok";
            this.lblMiesRok.Size = new System.Drawing.Size(113, 13);
            this.lblMiesRok.TabIndex = 76;
            this.lblMiesRok.Text = "Miesiąc/rok sprzedazy";
            // 
            // nbxMiesiac
            // 
            this.nbxMiesiac.Location = new System.Drawing.Point(160, 38);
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
            this.nbxMiesiac.TabIndex = 2;
            this.nbxMiesiac.Text = "0";
            this.nbxMiesiac.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbxMiesiac.Wartosc = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbxMiesiac.WykrzyknikZLewej = true;
            this.nbxMiesiac.Leave += new System.EventHandler(this.nbxMiesiac_Leave);
            // 
            // nbxRok
            // 
            this.nbxRok.Location = new System.Drawing.Point(193, 38);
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
            this.nbxRok.TabIndex = 3;
            this.nbxRok.Text = "0";
            this.nbxRok.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbxRok.Wartosc = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbxRok.WykrzyknikZLewej = true;
            this.nbxRok.Leave += new System.EventHandler(this.nbxRok_Leave);
            // 
            // cbxNrFaktury
            // 
            this.cbxNrFaktury._NazwaPola = "";
            this.cbxNrFaktury._PierwszaWartosc = 0;
            this.cbxNrFaktury._Wymagane = true;
            this.cbxNrFaktury.AddItemSeparator = ';';
            this.cbxNrFaktury.Caption = "";
            this.cbxNrFaktury.CaptionHeight = 17;
            this.cbxNrFaktury.CaptionStyle = style9;
            this.cbxNrFaktury.CellTipsDelay = 600;
            this.cbxNrFaktury.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cbxNrFaktury.ColumnCaptionHeight = 17;
            this.cbxNrFaktury.ColumnFooterHeight = 17;
            this.cbxNrFaktury.ContentHeight = 15;
            this.cbxNrFaktury.DataSource = this.bdsFaktNagHelp;
            this.cbxNrFaktury.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cbxNrFaktury.DisplayMember = "NrFaktury";
            this.cbxNrFaktury.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.RightDown;
            this.cbxNrFaktury.DropDownWidth = 700;
            this.cbxNrFaktury.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cbxNrFaktury.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbxNrFaktury.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cbxNrFaktury.EditorHeight = 15;
            this.cbxNrFaktury.EvenRowStyle = style10;
            this.cbxNrFaktury.FooterStyle = style11;
            this.cbxNrFaktury.HeadingStyle = style12;
            this.cbxNrFaktury.HighLightRowStyle = style13;
            this.cbxNrFaktury.Images.Add(((System.Drawing.Image)(resources.GetObject("cbxNrFaktury.Images"))));
            this.cbxNrFaktury.ItemHeight = 15;
            this.cbxNrFaktury.KolumnaOpisu = null;
            this.cbxNrFaktury.KontrolkaOpisu = null;
            this.cbxNrFaktury.Location = new System.Drawing.Point(159, 65);
            this.cbxNrFaktury.MatchEntryTimeout = ((long)(2000));
            this.cbxNrFaktury.MaxDropDownItems = ((short)(25));
            this.cbxNrFaktury.MaxLength = 6;
            this.cbxNrFaktury.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cbxNrFaktury.Name = "cbxNrFaktury";
            this.cbxNrFaktury.NullText = null;
            this.cbxNrFaktury.OddRowStyle = style14;
            this.cbxNrFaktury.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbxNrFaktury.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbxNrFaktury.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cbxNrFaktury.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cbxNrFaktury.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cbxNrFaktury.SelectedStyle = style15;
            this.cbxNrFaktury.Size = new System.Drawing.Size(74, 21);
            this.cbxNrFaktury.Style = style16;
            this.cbxNrFaktury.TabIndex = 4;
            this.cbxNrFaktury.ValueMember = "NrFaktury";
            this.cbxNrFaktury.TextChanged += new System.EventHandler(this.cbxNrFaktury_TextChanged);
            this.cbxNrFaktury.Leave += new System.EventHandler(this.cbxNrFaktury_Leave);
            this.cbxNrFaktury.PropBag = resources.GetString("cbxNrFaktury.PropBag");
            // 
            // bdsFaktNagHelp
            // 
            this.bdsFaktNagHelp.DataMember = "FAFaktNagHelp";
            this.bdsFaktNagHelp.DataSource = this.ds;
            this.bdsFaktNagHelp.CurrentChanged += new System.EventHandler(this.bdsFaktNagHelp_CurrentChanged);
            // 
            // ds
            // 
            this.ds.DataSetName = "DSFaktNagPoz";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // lblNr
            // 
            this.lblNr.AutoSize = true;
            this.lblNr.Location = new System.Drawing.Point(35, 68);
            this.lblNr.Name = "lblNr";
            this.lblNr.Size = new System.Drawing.Size(53, 13);
            this.lblNr.TabIndex = 78;
            this.lblNr.Text = "Nr faktury";
            // 
            // tbxFaktureWystawia
            // 
            this.tbxFaktureWystawia.Location = new System.Drawing.Point(160, 92);
            this.tbxFaktureWystawia.MaxLength = 30;
            this.tbxFaktureWystawia.Name = "tbxFaktureWystawia";
            this.tbxFaktureWystawia.Size = new System.Drawing.Size(163, 20);
            this.tbxFaktureWystawia.TabIndex = 5;
            // 
            // lblWystawia
            // 
            this.lblWystawia.AutoSize = true;
            this.lblWystawia.Location = new System.Drawing.Point(35, 95);
            this.lblWystawia.Name = "lblWystawia";
            this.lblWystawia.Size = new System.Drawing.Size(89, 13);
            this.lblWystawia.TabIndex = 80;
            this.lblWystawia.Text = "Fakturę wystawia";
            // 
            // bdsKorNagHelp
            // 
            this.bdsKorNagHelp.DataMember = "FAKorNagHelp";
            this.bdsKorNagHelp.DataSource = this.ds;
            // 
            // rbMail
            // 
            this.rbMail.AutoSize = true;
            this.rbMail.Location = new System.Drawing.Point(36, 243);
            this.rbMail.Name = "rbMail";
            this.rbMail.Size = new System.Drawing.Size(90, 17);
            this.rbMail.TabIndex = 12;
            this.rbMail.TabStop = true;
            this.rbMail.Text = "Wyślij mail-em";
            this.rbMail.UseVisualStyleBackColor = true;
            this.rbMail.CheckedChanged += new System.EventHandler(this.rbMail_CheckedChanged);
            // 
            // txtTemat
            // 
            this.txtTemat._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtTemat._NazwaPola = "Temat";
            this.txtTemat._PoleWymagane = false;
            this.txtTemat._PowiekszajPierwszaLitere = true;
            this.txtTemat.EditMask = null;
            this.txtTemat.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtTemat.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtTemat.ErrorInfo.ShowErrorMessage = false;
            this.txtTemat.Location = new System.Drawing.Point(108, 85);
            this.txtTemat.MaxLength = 128;
            this.txtTemat.Name = "txtTemat";
            this.txtTemat.NullText = null;
            this.txtTemat.Size = new System.Drawing.Size(486, 20);
            this.txtTemat.TabIndex = 24;
            this.txtTemat.Tag = null;
            this.txtTemat.Value = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(52, 88);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 13);
            this.label7.TabIndex = 121;
            this.label7.Text = "Temat ";
            // 
            // cbSerwer
            // 
            this.cbSerwer.DataSource = this.bdsNaszaPoczta;
            this.cbSerwer.DisplayMember = "AdresMail";
            this.cbSerwer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSerwer.FormattingEnabled = true;
            this.cbSerwer.Location = new System.Drawing.Point(257, 3);
            this.cbSerwer.Name = "cbSerwer";
            this.cbSerwer.Size = new System.Drawing.Size(336, 21);
            this.cbSerwer.TabIndex = 21;
            this.cbSerwer.ValueMember = "IdPoczty";
            // 
            // bdsNaszaPoczta
            // 
            this.bdsNaszaPoczta.DataMember = "XNaszaPoczta";
            this.bdsNaszaPoczta.DataSource = this.dsxNaszaPoczta;
            // 
            // dsxNaszaPoczta
            // 
            this.dsxNaszaPoczta.DataSetName = "DSXNaszaPoczta";
            this.dsxNaszaPoczta.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(191, 13);
            this.label1.TabIndex = 120;
            this.label1.Text = "Nadawca (adres zwrotny do nadawcy))";
            // 
            // pnlMail
            // 
            this.pnlMail.Controls.Add(this.cbxKopie);
            this.pnlMail.Controls.Add(this.btnTrescHelp);
            this.pnlMail.Controls.Add(this.label5);
            this.pnlMail.Controls.Add(this.txtKomentarz);
            this.pnlMail.Controls.Add(this.tbxMailKontrahent);
            this.pnlMail.Controls.Add(this.label4);
            this.pnlMail.Controls.Add(this.cbSerwer);
            this.pnlMail.Controls.Add(this.txtTemat);
            this.pnlMail.Controls.Add(this.label1);
            this.pnlMail.Controls.Add(this.label7);
            this.pnlMail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlMail.Enabled = false;
            this.pnlMail.Location = new System.Drawing.Point(0, 268);
            this.pnlMail.Name = "pnlMail";
            this.pnlMail.Size = new System.Drawing.Size(642, 192);
            this.pnlMail.TabIndex = 20;
            // 
            // cbxKopie
            // 
            this.cbxKopie.AutoSize = true;
            this.cbxKopie.Location = new System.Drawing.Point(257, 50);
            this.cbxKopie.Name = "cbxKopie";
            this.cbxKopie.Size = new System.Drawing.Size(220, 17);
            this.cbxKopie.TabIndex = 23;
            this.cbxKopie.Text = "Wysłyłaj kopie na dres zwrotny nadawcy";
            this.cbxKopie.UseVisualStyleBackColor = true;
            // 
            // btnTrescHelp
            // 
            this.btnTrescHelp.Location = new System.Drawing.Point(600, 108);
            this.btnTrescHelp.Name = "btnTrescHelp";
            this.btnTrescHelp.Size = new System.Drawing.Size(36, 23);
            this.btnTrescHelp.TabIndex = 26;
            this.btnTrescHelp.Text = "...";
            this.btnTrescHelp.UseVisualStyleBackColor = true;
            this.btnTrescHelp.Click += new System.EventHandler(this.btnTrescHelp_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(52, 108);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 13);
            this.label5.TabIndex = 126;
            this.label5.Text = "Treść";
            // 
            // txtKomentarz
            // 
            this.txtKomentarz.Location = new System.Drawing.Point(108, 108);
            this.txtKomentarz.MaxLength = 2000;
            this.txtKomentarz.Multiline = true;
            this.txtKomentarz.Name = "txtKomentarz";
            this.txtKomentarz.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtKomentarz.Size = new System.Drawing.Size(486, 73);
            this.txtKomentarz.TabIndex = 25;
            // 
            // tbxMailKontrahent
            // 
            this.tbxMailKontrahent._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.tbxMailKontrahent._NazwaPola = "Temat";
            this.tbxMailKontrahent._PoleWymagane = false;
            this.tbxMailKontrahent._PowiekszajPierwszaLitere = false;
            this.tbxMailKontrahent.EditMask = null;
            this.tbxMailKontrahent.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.tbxMailKontrahent.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.tbxMailKontrahent.ErrorInfo.ShowErrorMessage = false;
            this.tbxMailKontrahent.Location = new System.Drawing.Point(257, 27);
            this.tbxMailKontrahent.MaxLength = 128;
            this.tbxMailKontrahent.Name = "tbxMailKontrahent";
            this.tbxMailKontrahent.NullText = null;
            this.tbxMailKontrahent.Size = new System.Drawing.Size(336, 20);
            this.tbxMailKontrahent.TabIndex = 22;
            this.tbxMailKontrahent.Tag = null;
            this.tbxMailKontrahent.Value = "";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(240, 37);
            this.label4.TabIndex = 123;
            this.label4.Text = "Adres e-mail odbiorcy - kontrahenta\r\n(Jeśli kilka adresów, to oddzielamy je znakiem ';')";
            // 
            // cbxFaktureWystawia
            // 
            this.cbxFaktureWystawia._NazwaPola = "";
            this.cbxFaktureWystawia._PierwszaWartosc = -1;
            this.cbxFaktureWystawia._Wymagane = true;
            this.cbxFaktureWystawia.AddItemSeparator = ';';
            this.cbxFaktureWystawia.BtnSzukajVisible = true;
            this.cbxFaktureWystawia.Caption = "";
            this.cbxFaktureWystawia.CaptionHeight = 100;
            this.cbxFaktureWystawia.CaptionStyle = style17;
            this.cbxFaktureWystawia.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cbxFaktureWystawia.ColumnCaptionHeight = 17;
            this.cbxFaktureWystawia.ColumnFooterHeight = 17;
            this.cbxFaktureWystawia.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cbxFaktureWystawia.ContentHeight = 15;
            this.cbxFaktureWystawia.DataSource = this.bdsXSlowPom;
            this.cbxFaktureWystawia.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cbxFaktureWystawia.DisplayMember = "Pozycja";
            this.cbxFaktureWystawia.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cbxFaktureWystawia.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbxFaktureWystawia.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cbxFaktureWystawia.EditorHeight = 15;
            this.cbxFaktureWystawia.EvenRowStyle = style18;
            this.cbxFaktureWystawia.FooterStyle = style19;
            this.cbxFaktureWystawia.HeadingStyle = style20;
            this.cbxFaktureWystawia.HighLightRowStyle = style21;
            this.cbxFaktureWystawia.Images.Add(((System.Drawing.Image)(resources.GetObject("cbxFaktureWystawia.Images"))));
            this.cbxFaktureWystawia.ItemHeight = 15;
            this.cbxFaktureWystawia.KolumnaOpisu = "Pozycja";
            this.cbxFaktureWystawia.KontrolkaOpisu = null;
            this.cbxFaktureWystawia.Location = new System.Drawing.Point(329, 91);
            this.cbxFaktureWystawia.MatchEntryTimeout = ((long)(2000));
            this.cbxFaktureWystawia.MaxDropDownItems = ((short)(5));
            this.cbxFaktureWystawia.MaxLength = 32767;
            this.cbxFaktureWystawia.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cbxFaktureWystawia.Name = "cbxFaktureWystawia";
            this.cbxFaktureWystawia.NullText = null;
            this.cbxFaktureWystawia.OddRowStyle = style22;
            this.cbxFaktureWystawia.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbxFaktureWystawia.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbxFaktureWystawia.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cbxFaktureWystawia.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cbxFaktureWystawia.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cbxFaktureWystawia.SelectedStyle = style23;
            this.cbxFaktureWystawia.Size = new System.Drawing.Size(207, 21);
            this.cbxFaktureWystawia.Style = style24;
            this.cbxFaktureWystawia.TabIndex = 6;
            this.cbxFaktureWystawia.ValueMember = "Pozycja";
            this.cbxFaktureWystawia.Visible = false;
            this.cbxFaktureWystawia.BtnSzukajClick += new System.EventHandler(this.cbxFaktureWystawia_BtnSzukajClick);
            this.cbxFaktureWystawia.PropBag = resources.GetString("cbxFaktureWystawia.PropBag");
            // 
            // bdsXSlowPom
            // 
            this.bdsXSlowPom.DataMember = "XSlowPomPozycje";
            this.bdsXSlowPom.DataSource = this.dsxSlowPom;
            // 
            // dsxSlowPom
            // 
            this.dsxSlowPom.DataSetName = "DSXSlowPom";
            this.dsxSlowPom.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(33, 169);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 13);
            this.label6.TabIndex = 82;
            this.label6.Text = "Ilość egzemplarzy";
            // 
            // nbxIleEgzemplarzy
            // 
            this.nbxIleEgzemplarzy.Location = new System.Drawing.Point(159, 166);
            this.nbxIleEgzemplarzy.Max = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nbxIleEgzemplarzy.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbxIleEgzemplarzy.Name = "nbxIleEgzemplarzy";
            this.nbxIleEgzemplarzy.Picture = "###";
            this.nbxIleEgzemplarzy.Size = new System.Drawing.Size(25, 20);
            this.nbxIleEgzemplarzy.TabIndex = 81;
            this.nbxIleEgzemplarzy.Text = "1";
            this.nbxIleEgzemplarzy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbxIleEgzemplarzy.Wartosc = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nbxIleEgzemplarzy.WykrzyknikZLewej = false;
            // 
            // FrmWydrukFaktury
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(642, 509);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.nbxIleEgzemplarzy);
            this.Controls.Add(this.cbxFaktureWystawia);
            this.Controls.Add(this.pnlMail);
            this.Controls.Add(this.rbMail);
            this.Controls.Add(this.lblWystawia);
            this.Controls.Add(this.tbxFaktureWystawia);
            this.Controls.Add(this.lblNr);
            this.Controls.Add(this.cbxNrFaktury);
            this.Controls.Add(this.lblMiesRok);
            this.Controls.Add(this.nbxMiesiac);
            this.Controls.Add(this.nbxRok);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbbRejestr);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.rbEkran);
            this.Controls.Add(this.cbxDomyslny);
            this.Controls.Add(this.cbxLpDomyslna);
            this.Controls.Add(this.tbxOpis);
            this.Controls.Add(this.cbWzorzec);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.rbDrukarka);
            this.Name = "FrmWydrukFaktury";
            this.Text = "Wydruk faktury";
            this.Shown += new System.EventHandler(this.FrmWydrukFaktury_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.bdsMagicWrd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMagicWord)).EndInit();
            this.bdsMagicWrd.Sort = "Lp, Symbol";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbWzorzec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRejFakt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxNrFaktury)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsFaktNagHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKorNagHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTemat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsNaszaPoczta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsxNaszaPoczta)).EndInit();
            this.pnlMail.ResumeLayout(false);
            this.pnlMail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxMailKontrahent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxFaktureWystawia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXSlowPom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsxSlowPom)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.BindingSource bdsMagicWrd;
        private DSMagicWord dsMagicWord;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOk;
        private Infra.Formy.InfraFormExtender ifeExtender;
        private System.Windows.Forms.RadioButton rbEkran;
        private System.Windows.Forms.CheckBox cbxDomyslny;
        private System.Windows.Forms.CheckBox cbxLpDomyslna;
        private System.Windows.Forms.TextBox tbxOpis;
        private Infra.Formy.InfraC1Combo cbWzorzec;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rbDrukarka;
        private System.Windows.Forms.Label label3;
        private Infra.Formy.InfraCombo cbbRejestr;
        private System.Windows.Forms.Label lblMiesRok;
        private Infra.Formy.NumBox nbxMiesiac;
        private Infra.Formy.NumBox nbxRok;
        private Infra.Formy.InfraC1Combo cbxNrFaktury;
        private System.Windows.Forms.Label lblNr;
        private System.Windows.Forms.TextBox tbxFaktureWystawia;
        private System.Windows.Forms.Label lblWystawia;
        private System.Windows.Forms.BindingSource bdsRejFakt;
        private System.Windows.Forms.BindingSource bdsFaktNagHelp;
        private DSFaktNagPoz ds;
        private System.Data.DataSet dss;
        private System.Windows.Forms.BindingSource bdsKorNagHelp;
        private System.Windows.Forms.RadioButton rbMail;
        private Infra.Formy.InfraTextBox txtTemat;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbSerwer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlMail;
        private System.Windows.Forms.BindingSource bdsNaszaPoczta;
        private Infra.GarmeTor.DSXNaszaPoczta dsxNaszaPoczta;
        private Infra.Formy.InfraTextBox tbxMailKontrahent;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtKomentarz;
        private System.Windows.Forms.Button btnTrescHelp;
        private System.Windows.Forms.CheckBox cbxKopie;
        private Infra.Formy.InfraC1Combo cbxFaktureWystawia;
        private Infra.GarmeTor.DSXSlowPom dsxSlowPom;
        private System.Windows.Forms.BindingSource bdsXSlowPom;
        private System.Windows.Forms.Label label6;
        private Infra.Formy.NumBox nbxIleEgzemplarzy;
    }
}
