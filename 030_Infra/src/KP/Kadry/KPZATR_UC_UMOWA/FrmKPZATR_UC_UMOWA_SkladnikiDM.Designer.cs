namespace Infra.KP.Kadry.KPZATR_UC_UMOWA
{
    partial class FrmKPZATR_UC_UMOWA_SkladnikiDM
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPZATR_UC_UMOWA_SkladnikiDM));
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
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.dtpDataWaznosci = new Infra.Formy.InfraDateEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cmbKategoria = new Infra.Formy.InfraC1Combo();
            this.bdsKategoria = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new DSKPZATR_UC_UMOWA_SkladnikiDM();
            this.label6 = new System.Windows.Forms.Label();
            this.nudWartosc = new Infra.Formy.InfraNumericEdit();
            this.txtOpis = new System.Windows.Forms.TextBox();
            this.cmbWaluta = new Infra.Formy.InfraC1Combo();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pskSkladnik = new Infra.Formy.ProstySlownikKontrolka();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dtpDataZmiany = new Infra.Formy.InfraDateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNrEwid = new System.Windows.Forms.TextBox();
            this.txtNazIm = new System.Windows.Forms.TextBox();
            this.ucWarunkiUmowyPanel = new Infra.KP.Komponent.UCWarunkiUmowyPanel();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataWaznosci)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWartosc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWaluta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataZmiany)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.groupBox1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.panel2);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.panel1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(732, 365);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(732, 365);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.Text = "toolStripContainer1";
            this.toolStripContainer1.TopToolStripPanelVisible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 62);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(732, 276);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.dtpDataWaznosci);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(3, 184);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(726, 89);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Data ważności";
            // 
            // dtpDataWaznosci
            // 
            this.dtpDataWaznosci._NazwaPola = "Data ważnosci";
            this.dtpDataWaznosci._Wymagane = false;
            this.dtpDataWaznosci.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.dtpDataWaznosci.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.dtpDataWaznosci.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dtpDataWaznosci.EmptyAsNull = true;
            this.dtpDataWaznosci.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.dtpDataWaznosci.Location = new System.Drawing.Point(90, 18);
            this.dtpDataWaznosci.Name = "dtpDataWaznosci";
            this.dtpDataWaznosci.Size = new System.Drawing.Size(199, 20);
            this.dtpDataWaznosci.TabIndex = 1;
            this.dtpDataWaznosci.Tag = null;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Do dnia";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cmbKategoria);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.nudWartosc);
            this.groupBox3.Controls.Add(this.txtOpis);
            this.groupBox3.Controls.Add(this.cmbWaluta);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(3, 101);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(726, 83);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Wartość";
            // 
            // cmbKategoria
            // 
            this.cmbKategoria._NazwaPola = "Kategoria";
            this.cmbKategoria._PierwszaWartosc = -1;
            this.cmbKategoria._Wymagane = true;
            this.cmbKategoria.AddItemSeparator = ';';
            this.cmbKategoria.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbKategoria.Caption = "";
            this.cmbKategoria.CaptionHeight = 17;
            this.cmbKategoria.CaptionStyle = style1;
            this.cmbKategoria.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbKategoria.ColumnCaptionHeight = 17;
            this.cmbKategoria.ColumnFooterHeight = 17;
            this.cmbKategoria.ColumnWidth = 100;
            this.cmbKategoria.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cmbKategoria.ContentHeight = 15;
            this.cmbKategoria.DataSource = this.bdsKategoria;
            this.cmbKategoria.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cmbKategoria.DisplayMember = "ExprPrezentacja";
            this.cmbKategoria.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cmbKategoria.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmbKategoria.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbKategoria.EditorHeight = 15;
            this.cmbKategoria.Enabled = false;
            this.cmbKategoria.EvenRowStyle = style2;
            this.cmbKategoria.FooterStyle = style3;
            this.cmbKategoria.HeadingStyle = style4;
            this.cmbKategoria.HighLightRowStyle = style5;
            this.cmbKategoria.Images.Add(((System.Drawing.Image)(resources.GetObject("cmbKategoria.Images"))));
            this.cmbKategoria.ItemHeight = 15;
            this.cmbKategoria.KolumnaOpisu = null;
            this.cmbKategoria.KontrolkaOpisu = null;
            this.cmbKategoria.Location = new System.Drawing.Point(90, 17);
            this.cmbKategoria.MatchEntryTimeout = ((long)(2000));
            this.cmbKategoria.MaxDropDownItems = ((short)(5));
            this.cmbKategoria.MaxLength = 32767;
            this.cmbKategoria.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cmbKategoria.Name = "cmbKategoria";
            this.cmbKategoria.NullText = null;
            this.cmbKategoria.OddRowStyle = style6;
            this.cmbKategoria.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbKategoria.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbKategoria.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cmbKategoria.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cmbKategoria.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cmbKategoria.SelectedStyle = style7;
            this.cmbKategoria.Size = new System.Drawing.Size(617, 21);
            this.cmbKategoria.Style = style8;
            this.cmbKategoria.TabIndex = 6;
            this.cmbKategoria.ValueMember = "Kateg";
            this.cmbKategoria.TextChanged += new System.EventHandler(this.cmbKategoria_TextChanged);
            this.cmbKategoria.PropBag = resources.GetString("cmbKategoria.PropBag");
            // 
            // bdsKategoria
            // 
            this.bdsKategoria.DataMember = "KPLimityWybor";
            this.bdsKategoria.DataSource = this.ds;
            // 
            // ds
            // 
            this.ds.DataSetName = "DSKPZATR_UC_UMOWA_SkladnikiDM";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Kategoria:";
            // 
            // nudWartosc
            // 
            this.nudWartosc._KontrolujDlugosc = true;
            this.nudWartosc._NazwaPola = "Wartość";
            this.nudWartosc.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.nudWartosc.CustomFormat = "F2";
            this.nudWartosc.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.nudWartosc.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudWartosc.Location = new System.Drawing.Point(90, 45);
            this.nudWartosc.Name = "nudWartosc";
            this.nudWartosc.Size = new System.Drawing.Size(199, 20);
            this.nudWartosc.TabIndex = 0;
            this.nudWartosc.Tag = null;
            this.nudWartosc.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtOpis
            // 
            this.txtOpis.Location = new System.Drawing.Point(477, 44);
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.ReadOnly = true;
            this.txtOpis.Size = new System.Drawing.Size(230, 20);
            this.txtOpis.TabIndex = 2;
            this.txtOpis.TabStop = false;
            // 
            // cmbWaluta
            // 
            this.cmbWaluta._NazwaPola = "Waluta";
            this.cmbWaluta._PierwszaWartosc = -1;
            this.cmbWaluta._Wymagane = true;
            this.cmbWaluta.AddItemSeparator = ';';
            this.cmbWaluta.AutoCompletion = true;
            this.cmbWaluta.AutoDropDown = true;
            this.cmbWaluta.BtnSzukajVisible = true;
            this.cmbWaluta.Caption = "";
            this.cmbWaluta.CaptionHeight = 17;
            this.cmbWaluta.CaptionStyle = style9;
            this.cmbWaluta.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbWaluta.ColumnCaptionHeight = 17;
            this.cmbWaluta.ColumnFooterHeight = 17;
            this.cmbWaluta.ContentHeight = 15;
            this.cmbWaluta.DataSource = this.bds;
            this.cmbWaluta.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cmbWaluta.DisplayMember = "SyWaluty";
            this.cmbWaluta.DropDownWidth = 200;
            this.cmbWaluta.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cmbWaluta.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmbWaluta.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbWaluta.EditorHeight = 15;
            this.cmbWaluta.Enabled = false;
            this.cmbWaluta.EvenRowStyle = style10;
            this.cmbWaluta.ExtendRightColumn = true;
            this.cmbWaluta.FooterStyle = style11;
            this.cmbWaluta.HeadingStyle = style12;
            this.cmbWaluta.HighLightRowStyle = style13;
            this.cmbWaluta.Images.Add(((System.Drawing.Image)(resources.GetObject("cmbWaluta.Images"))));
            this.cmbWaluta.ItemHeight = 15;
            this.cmbWaluta.KolumnaOpisu = "NaWaluty";
            this.cmbWaluta.KontrolkaOpisu = this.txtOpis;
            this.cmbWaluta.LimitToList = true;
            this.cmbWaluta.Location = new System.Drawing.Point(309, 44);
            this.cmbWaluta.MatchEntryTimeout = ((long)(2000));
            this.cmbWaluta.MaxDropDownItems = ((short)(5));
            this.cmbWaluta.MaxLength = 3;
            this.cmbWaluta.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cmbWaluta.Name = "cmbWaluta";
            this.cmbWaluta.NullText = null;
            this.cmbWaluta.OddRowStyle = style14;
            this.cmbWaluta.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbWaluta.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbWaluta.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cmbWaluta.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cmbWaluta.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cmbWaluta.SelectedStyle = style15;
            this.cmbWaluta.Size = new System.Drawing.Size(146, 21);
            this.cmbWaluta.Style = style16;
            this.cmbWaluta.TabIndex = 1;
            this.cmbWaluta.Text = "INFRAC1COMBO1";
            this.cmbWaluta.ValueMember = "SyWaluty";
            this.cmbWaluta.BtnSzukajClick += new System.EventHandler(this.cmbWaluta_BtnSzukajClick);
            this.cmbWaluta.PropBag = resources.GetString("cmbWaluta.PropBag");
            // 
            // bds
            // 
            this.bds.DataMember = "XWykazWalut";
            this.bds.DataSource = this.ds;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.pskSkladnik);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(3, 51);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(726, 50);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Kod i nazwa składnika umowy";
            // 
            // pskSkladnik
            // 
            this.pskSkladnik._MaskaInfra = false;
            this.pskSkladnik._Nazwa = "Kod składnika";
            this.pskSkladnik.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskSkladnik.CzlonPo = "";
            this.pskSkladnik.CzlonPrzed = "";
            this.pskSkladnik.EditMask = null;
            this.pskSkladnik.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.pskSkladnik.Location = new System.Drawing.Point(90, 19);
            this.pskSkladnik.MaxLength = 8;
            this.pskSkladnik.Name = "pskSkladnik";
            this.pskSkladnik.NullText = null;
            this.pskSkladnik.PlikDLL = "garmetor.dll";
            this.pskSkladnik.Size = new System.Drawing.Size(617, 20);
            this.pskSkladnik.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskSkladnik.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskSkladnik.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskSkladnik.TabIndex = 0;
            this.pskSkladnik.Wartosc = null;
            this.pskSkladnik.OnSzukajClick += new Infra.Formy.Szukaj(this.pskSkladnik_OnSzukajClick);
            this.pskSkladnik._CustomValidation += new Infra.Formy.ValidateControl(this.pskSkladnik__CustomValidation);
            this.pskSkladnik.Leave += new System.EventHandler(this.pskSkladnik_DragLeave);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dtpDataZmiany);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 16);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(726, 35);
            this.panel3.TabIndex = 0;
            // 
            // dtpDataZmiany
            // 
            this.dtpDataZmiany._NazwaPola = "Data zmiany";
            this.dtpDataZmiany._Wymagane = true;
            this.dtpDataZmiany.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
            this.dtpDataZmiany.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            this.dtpDataZmiany.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dtpDataZmiany.EmptyAsNull = true;
            this.dtpDataZmiany.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.dtpDataZmiany.Location = new System.Drawing.Point(90, 7);
            this.dtpDataZmiany.Name = "dtpDataZmiany";
            this.dtpDataZmiany.ReadOnly = true;
            this.dtpDataZmiany.Size = new System.Drawing.Size(199, 20);
            this.dtpDataZmiany.TabIndex = 1;
            this.dtpDataZmiany.TabStop = false;
            this.dtpDataZmiany.Tag = null;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Data zmiany";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.button2);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 338);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(732, 27);
            this.panel2.TabIndex = 2;
            // 
            // button2
            // 
            this.button2.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button2.Location = new System.Drawing.Point(573, 3);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "&OK";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.Location = new System.Drawing.Point(654, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "&Anuluj";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(12, 14);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 0;
            this.infraFormExtender1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtNrEwid);
            this.panel1.Controls.Add(this.txtNazIm);
            this.panel1.Controls.Add(this.ucWarunkiUmowyPanel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(732, 62);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(586, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Nr ewid.";
            // 
            // txtNrEwid
            // 
            this.txtNrEwid.Location = new System.Drawing.Point(638, 3);
            this.txtNrEwid.Name = "txtNrEwid";
            this.txtNrEwid.ReadOnly = true;
            this.txtNrEwid.Size = new System.Drawing.Size(87, 20);
            this.txtNrEwid.TabIndex = 2;
            this.txtNrEwid.TabStop = false;
            // 
            // txtNazIm
            // 
            this.txtNazIm.Location = new System.Drawing.Point(12, 3);
            this.txtNazIm.Name = "txtNazIm";
            this.txtNazIm.ReadOnly = true;
            this.txtNazIm.Size = new System.Drawing.Size(568, 20);
            this.txtNazIm.TabIndex = 0;
            this.txtNazIm.TabStop = false;
            // 
            // ucWarunkiUmowyPanel
            // 
            this.ucWarunkiUmowyPanel.HelpButtonWidoczny = false;
            this.ucWarunkiUmowyPanel.Location = new System.Drawing.Point(12, 29);
            this.ucWarunkiUmowyPanel.Margin = new System.Windows.Forms.Padding(4);
            this.ucWarunkiUmowyPanel.Name = "ucWarunkiUmowyPanel";
            this.ucWarunkiUmowyPanel.Size = new System.Drawing.Size(713, 26);
            this.ucWarunkiUmowyPanel.TabIndex = 3;
            this.ucWarunkiUmowyPanel.Uprawnienia = null;
            this.ucWarunkiUmowyPanel.WybranaOsoba = null;
            this.ucWarunkiUmowyPanel.WybranaUmowa = null;
            this.ucWarunkiUmowyPanel.WybranaUmowaId = null;
            // 
            // FrmKPZATR_UC_UMOWA_SkladnikiDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 365);
            this.ControlBox = false;
            this.Controls.Add(this.toolStripContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmKPZATR_UC_UMOWA_SkladnikiDM";
            this.ShowInTaskbar = false;
            this.Text = "KPZATR_UC_UMOWA_SkladnikiDM";
            this.Load += new System.EventHandler(this.KPZATR_UC_UMOWA_SkladnikiDM_Load);
            this.Shown += new System.EventHandler(this.FrmKPZATR_UC_UMOWA_SkladnikiDM_Shown);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataWaznosci)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWartosc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWaluta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataZmiany)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtNrEwid;
        private System.Windows.Forms.TextBox txtNazIm;
        private Infra.KP.Komponent.UCWarunkiUmowyPanel ucWarunkiUmowyPanel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel2;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.GroupBox groupBox4;
        private Infra.Formy.InfraDateEdit dtpDataWaznosci;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private Infra.Formy.ProstySlownikKontrolka pskSkladnik;
        private System.Windows.Forms.Panel panel3;
        private Infra.Formy.InfraDateEdit dtpDataZmiany;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private DSKPZATR_UC_UMOWA_SkladnikiDM ds;
        private System.Windows.Forms.BindingSource bds;
        private Infra.Formy.InfraC1Combo cmbWaluta;
        private System.Windows.Forms.TextBox txtOpis;
        private Infra.Formy.InfraNumericEdit nudWartosc;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.BindingSource bdsKategoria;
        private Infra.Formy.InfraC1Combo cmbKategoria;
    }
}
