namespace Infra.KP.PrzetwarzanieSeryjne.Widok
{
    partial class FrmPrzetwarzanieSeryjneUmowyStaz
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrzetwarzanieSeryjneUmowyStaz));
            this.bdsParametry = new System.Windows.Forms.BindingSource(this.components);
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.bdsWzorce = new System.Windows.Forms.BindingSource(this.components);
            this.dsWzorce = new SyvaTia.DSWzorce();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnZamknij = new System.Windows.Forms.Button();
            this.btnDrukuj = new System.Windows.Forms.Button();
            this.dlgDrukowanie = new System.Windows.Forms.PrintDialog();
            this.tipNazwaDok = new System.Windows.Forms.ToolTip(this.components);
            this.pnlGlowny = new System.Windows.Forms.Panel();
            this.cmbTypUmowyOPrace = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbRodzStaz = new Infra.Formy.InfraCombo();
            this.bdsStaze = new System.Windows.Forms.BindingSource(this.components);
            this.dsStaz = new Infra.GarmeTor.XKPSlowniki.KPSLSTAZDataSet();
            this.labelRodzStazu = new System.Windows.Forms.Label();
            this.grpNoweDokumenty = new System.Windows.Forms.GroupBox();
            this.txtSymbolDziennika = new Infra.Formy.InfraTextBox();
            this.txtWzorDokOpis = new System.Windows.Forms.TextBox();
            this.cmbWzorDok = new Infra.Formy.InfraCombo();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ideOkresDo = new Infra.Formy.InfraDateEdit();
            this.ideOkresOd = new Infra.Formy.InfraDateEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkPokazListeOsob = new System.Windows.Forms.CheckBox();
            this.rbOpcjaDrukuNiezaakceptowane = new System.Windows.Forms.RadioButton();
            this.rbOpcjaDrukuZaakceptowane = new System.Windows.Forms.RadioButton();
            this.rbOpcjaDrukuTylkoNowe = new System.Windows.Forms.RadioButton();
            this.lblOkres = new System.Windows.Forms.Label();
            this.lblKomentazWzor = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bdsParametry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWzorce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWzorce)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnlGlowny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsStaze)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsStaz)).BeginInit();
            this.grpNoweDokumenty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSymbolDziennika)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideOkresDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideOkresOd)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bdsParametry
            // 
            this.bdsParametry.DataSource = typeof(Infra.KP.PrzetwarzanieSeryjne.Model.ParametryWydrukuUmowyStaz);
            this.bdsParametry.CurrentItemChanged += new System.EventHandler(this.bdsParametry_CurrentItemChanged);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(12, 5);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 0;
            this.infraFormExtender1.TabStop = false;
            // 
            // bdsWzorce
            // 
            this.bdsWzorce.DataMember = "Wzorce";
            this.bdsWzorce.DataSource = this.dsWzorce;
            this.bdsWzorce.BindingComplete += new System.Windows.Forms.BindingCompleteEventHandler(this.bdsWzorce_BindingComplete);
            // 
            // dsWzorce
            // 
            this.dsWzorce.DataSetName = "DSWzorce";
            this.dsWzorce.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnZamknij);
            this.panel1.Controls.Add(this.btnDrukuj);
            this.panel1.Controls.Add(this.infraFormExtender1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 357);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(606, 43);
            this.panel1.TabIndex = 1;
            // 
            // btnZamknij
            // 
            this.btnZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZamknij.Image = global::Infra.KP.Properties.Resources.zamknij;
            this.btnZamknij.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZamknij.Location = new System.Drawing.Point(519, 8);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(75, 23);
            this.btnZamknij.TabIndex = 2;
            this.btnZamknij.Text = "&Zamknij";
            this.btnZamknij.UseVisualStyleBackColor = true;
            this.btnZamknij.Click += new System.EventHandler(this.btnZamknij_Click);
            // 
            // btnDrukuj
            // 
            this.btnDrukuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDrukuj.Image = global::Infra.KP.Properties.Resources.Drukowanie;
            this.btnDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDrukuj.Location = new System.Drawing.Point(440, 8);
            this.btnDrukuj.Name = "btnDrukuj";
            this.btnDrukuj.Size = new System.Drawing.Size(75, 23);
            this.btnDrukuj.TabIndex = 1;
            this.btnDrukuj.Text = "&Drukuj";
            this.btnDrukuj.UseVisualStyleBackColor = true;
            this.btnDrukuj.Click += new System.EventHandler(this.btnDrukuj_Click);
            // 
            // dlgDrukowanie
            // 
            this.dlgDrukowanie.AllowPrintToFile = false;
            this.dlgDrukowanie.UseEXDialog = true;
            // 
            // tipNazwaDok
            // 
            this.tipNazwaDok.AutomaticDelay = 1000;
            this.tipNazwaDok.AutoPopDelay = 10000;
            this.tipNazwaDok.InitialDelay = 10;
            this.tipNazwaDok.ReshowDelay = 200;
            this.tipNazwaDok.UseAnimation = false;
            this.tipNazwaDok.UseFading = false;
            // 
            // pnlGlowny
            // 
            this.pnlGlowny.Controls.Add(this.cmbTypUmowyOPrace);
            this.pnlGlowny.Controls.Add(this.label1);
            this.pnlGlowny.Controls.Add(this.cmbRodzStaz);
            this.pnlGlowny.Controls.Add(this.labelRodzStazu);
            this.pnlGlowny.Controls.Add(this.grpNoweDokumenty);
            this.pnlGlowny.Controls.Add(this.ideOkresDo);
            this.pnlGlowny.Controls.Add(this.ideOkresOd);
            this.pnlGlowny.Controls.Add(this.groupBox1);
            this.pnlGlowny.Controls.Add(this.lblOkres);
            this.pnlGlowny.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGlowny.Location = new System.Drawing.Point(0, 0);
            this.pnlGlowny.Margin = new System.Windows.Forms.Padding(0);
            this.pnlGlowny.Name = "pnlGlowny";
            this.pnlGlowny.Size = new System.Drawing.Size(606, 357);
            this.pnlGlowny.TabIndex = 1;
            // 
            // cmbTypUmowyOPrace
            // 
            this.cmbTypUmowyOPrace.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.bdsParametry, "PodstDodat", true));
            this.cmbTypUmowyOPrace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTypUmowyOPrace.FormattingEnabled = true;
            this.cmbTypUmowyOPrace.Location = new System.Drawing.Point(159, 11);
            this.cmbTypUmowyOPrace.Name = "cmbTypUmowyOPrace";
            this.cmbTypUmowyOPrace.Size = new System.Drawing.Size(155, 21);
            this.cmbTypUmowyOPrace.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Grupa umów o pracę:";
            // 
            // cmbRodzStaz
            // 
            this.cmbRodzStaz._NazwaPola = "Rodzaj stażu";
            this.cmbRodzStaz._PierwszaWartosc = -1;
            this.cmbRodzStaz._Wymagane = true;
            this.cmbRodzStaz.BtnSzukajVisible = true;
            this.cmbRodzStaz.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bdsParametry, "RodzajStazu", true));
            this.cmbRodzStaz.DataSource = this.bdsStaze;
            this.cmbRodzStaz.DisplayMember = "RodzStazu";
            this.cmbRodzStaz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRodzStaz.FormattingEnabled = true;
            this.cmbRodzStaz.Location = new System.Drawing.Point(159, 38);
            this.cmbRodzStaz.Name = "cmbRodzStaz";
            this.cmbRodzStaz.NullText = null;
            this.cmbRodzStaz.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbRodzStaz.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbRodzStaz.Size = new System.Drawing.Size(329, 21);
            this.cmbRodzStaz.TabIndex = 23;
            this.cmbRodzStaz.ValueMember = "RodzStazu";
            this.cmbRodzStaz.BtnSzukajClick += new System.EventHandler(this.cmbRodzStaz_BtnSzukajClick);
            this.cmbRodzStaz.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmbRodzStaz_Format);
            // 
            // bdsStaze
            // 
            this.bdsStaze.DataMember = "KPStazNaglowki";
            this.bdsStaze.DataSource = this.dsStaz;
            // 
            // dsStaz
            // 
            this.dsStaz.DataSetName = "KPSLSTAZDataSet";
            this.dsStaz.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // labelRodzStazu
            // 
            this.labelRodzStazu.AutoSize = true;
            this.labelRodzStazu.Location = new System.Drawing.Point(19, 41);
            this.labelRodzStazu.Name = "labelRodzStazu";
            this.labelRodzStazu.Size = new System.Drawing.Size(68, 13);
            this.labelRodzStazu.TabIndex = 24;
            this.labelRodzStazu.Text = "Rodzaj stażu";
            // 
            // grpNoweDokumenty
            // 
            this.grpNoweDokumenty.Controls.Add(this.lblKomentazWzor);
            this.grpNoweDokumenty.Controls.Add(this.txtSymbolDziennika);
            this.grpNoweDokumenty.Controls.Add(this.txtWzorDokOpis);
            this.grpNoweDokumenty.Controls.Add(this.cmbWzorDok);
            this.grpNoweDokumenty.Controls.Add(this.label5);
            this.grpNoweDokumenty.Controls.Add(this.label3);
            this.grpNoweDokumenty.Location = new System.Drawing.Point(20, 222);
            this.grpNoweDokumenty.Name = "grpNoweDokumenty";
            this.grpNoweDokumenty.Size = new System.Drawing.Size(570, 112);
            this.grpNoweDokumenty.TabIndex = 6;
            this.grpNoweDokumenty.TabStop = false;
            this.grpNoweDokumenty.Text = "Nowe dokumenty";
            // 
            // txtSymbolDziennika
            // 
            this.txtSymbolDziennika._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtSymbolDziennika._NazwaPola = "Symbol dziennika pism";
            this.txtSymbolDziennika._PoleWymagane = true;
            this.txtSymbolDziennika._PowiekszajPierwszaLitere = false;
            this.txtSymbolDziennika.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsParametry, "SymbolDziennika", true));
            this.txtSymbolDziennika.EditMask = null;
            this.txtSymbolDziennika.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtSymbolDziennika.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtSymbolDziennika.ErrorInfo.ShowErrorMessage = false;
            this.txtSymbolDziennika.Location = new System.Drawing.Point(139, 79);
            this.txtSymbolDziennika.MaxLength = 7;
            this.txtSymbolDziennika.Name = "txtSymbolDziennika";
            this.txtSymbolDziennika.NullText = null;
            this.txtSymbolDziennika.Size = new System.Drawing.Size(155, 20);
            this.txtSymbolDziennika.TabIndex = 5;
            this.txtSymbolDziennika.Tag = null;
            this.txtSymbolDziennika.Value = "";
            // 
            // txtWzorDokOpis
            // 
            this.txtWzorDokOpis.Location = new System.Drawing.Point(316, 23);
            this.txtWzorDokOpis.Name = "txtWzorDokOpis";
            this.txtWzorDokOpis.ReadOnly = true;
            this.txtWzorDokOpis.Size = new System.Drawing.Size(231, 20);
            this.txtWzorDokOpis.TabIndex = 2;
            this.txtWzorDokOpis.TabStop = false;
            // 
            // cmbWzorDok
            // 
            this.cmbWzorDok._NazwaPola = "Wzór dokumentu";
            this.cmbWzorDok._PierwszaWartosc = -1;
            this.cmbWzorDok._Wymagane = false;
            this.cmbWzorDok.BtnSzukajVisible = true;
            this.cmbWzorDok.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bdsParametry, "WzorDokumentu", true));
            this.cmbWzorDok.DataSource = this.bdsWzorce;
            this.cmbWzorDok.DisplayMember = "symbol";
            this.cmbWzorDok.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWzorDok.FormattingEnabled = true;
            this.cmbWzorDok.Location = new System.Drawing.Point(139, 23);
            this.cmbWzorDok.Name = "cmbWzorDok";
            this.cmbWzorDok.NullText = null;
            this.cmbWzorDok.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbWzorDok.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbWzorDok.Size = new System.Drawing.Size(155, 21);
            this.cmbWzorDok.TabIndex = 1;
            this.cmbWzorDok.ValueMember = "symbol";
            this.cmbWzorDok.BtnSzukajClick += new System.EventHandler(this.cmbWzorDok_BtnSzukajClick);
            this.cmbWzorDok.SelectedIndexChanged += new System.EventHandler(this.cmbWzorDok_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 82);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(116, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Symbol dziennika pism:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Wzór dokumentu:";
            // 
            // ideOkresDo
            // 
            this.ideOkresDo._NazwaPola = "Koniec okresu";
            this.ideOkresDo._Wymagane = true;
            this.ideOkresDo.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.ideOkresDo.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.ideOkresDo.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.ideOkresDo.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bdsParametry, "OkresDo", true));
            this.ideOkresDo.EmptyAsNull = true;
            this.ideOkresDo.FormatType = (C1.Win.C1Input.FormatTypeEnum)18;
            this.ideOkresDo.Location = new System.Drawing.Point(336, 66);
            this.ideOkresDo.Name = "ideOkresDo";
            this.ideOkresDo.Size = new System.Drawing.Size(152, 20);
            this.ideOkresDo.TabIndex = 4;
            this.ideOkresDo.Tag = null;
            this.ideOkresDo._CustomValidation += new Infra.Formy.ValidateControl(this.ideOkresDo__CustomValidation);
            // 
            // ideOkresOd
            // 
            this.ideOkresOd._NazwaPola = "Początek okresu";
            this.ideOkresOd._Wymagane = true;
            this.ideOkresOd.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.ideOkresOd.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            this.ideOkresOd.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.ideOkresOd.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bdsParametry, "OkresOd", true));
            this.ideOkresOd.EmptyAsNull = true;
            this.ideOkresOd.FormatType = (C1.Win.C1Input.FormatTypeEnum)18;
            this.ideOkresOd.Location = new System.Drawing.Point(159, 66);
            this.ideOkresOd.Name = "ideOkresOd";
            this.ideOkresOd.Size = new System.Drawing.Size(155, 20);
            this.ideOkresOd.TabIndex = 3;
            this.ideOkresOd.Tag = null;
            this.ideOkresOd._CustomValidation += new Infra.Formy.ValidateControl(this.ideOkresOd__CustomValidation);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkPokazListeOsob);
            this.groupBox1.Controls.Add(this.rbOpcjaDrukuNiezaakceptowane);
            this.groupBox1.Controls.Add(this.rbOpcjaDrukuZaakceptowane);
            this.groupBox1.Controls.Add(this.rbOpcjaDrukuTylkoNowe);
            this.groupBox1.Location = new System.Drawing.Point(20, 97);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(570, 119);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Drukowanie";
            // 
            // chkPokazListeOsob
            // 
            this.chkPokazListeOsob.AutoSize = true;
            this.chkPokazListeOsob.Checked = true;
            this.chkPokazListeOsob.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPokazListeOsob.Location = new System.Drawing.Point(14, 92);
            this.chkPokazListeOsob.Name = "chkPokazListeOsob";
            this.chkPokazListeOsob.Size = new System.Drawing.Size(185, 17);
            this.chkPokazListeOsob.TabIndex = 3;
            this.chkPokazListeOsob.Text = "&Pokaż listę osób przed wydrukiem";
            this.chkPokazListeOsob.UseVisualStyleBackColor = true;
            // 
            // rbOpcjaDrukuNiezaakceptowane
            // 
            this.rbOpcjaDrukuNiezaakceptowane.AutoSize = true;
            this.rbOpcjaDrukuNiezaakceptowane.Location = new System.Drawing.Point(14, 65);
            this.rbOpcjaDrukuNiezaakceptowane.Name = "rbOpcjaDrukuNiezaakceptowane";
            this.rbOpcjaDrukuNiezaakceptowane.Size = new System.Drawing.Size(344, 17);
            this.rbOpcjaDrukuNiezaakceptowane.TabIndex = 2;
            this.rbOpcjaDrukuNiezaakceptowane.TabStop = true;
            this.rbOpcjaDrukuNiezaakceptowane.Text = "Drukuj wszystkie dokumenty niezakceptowane z wybranego okresu";
            this.rbOpcjaDrukuNiezaakceptowane.UseVisualStyleBackColor = true;
            this.rbOpcjaDrukuNiezaakceptowane.CheckedChanged += new System.EventHandler(this.rbOpcjaDruku_CheckedChanged);
            // 
            // rbOpcjaDrukuZaakceptowane
            // 
            this.rbOpcjaDrukuZaakceptowane.AutoSize = true;
            this.rbOpcjaDrukuZaakceptowane.Location = new System.Drawing.Point(14, 42);
            this.rbOpcjaDrukuZaakceptowane.Name = "rbOpcjaDrukuZaakceptowane";
            this.rbOpcjaDrukuZaakceptowane.Size = new System.Drawing.Size(336, 17);
            this.rbOpcjaDrukuZaakceptowane.TabIndex = 1;
            this.rbOpcjaDrukuZaakceptowane.TabStop = true;
            this.rbOpcjaDrukuZaakceptowane.Text = "Drukuj wszystkie dokumenty zaakceptowane z wybranego okresu";
            this.rbOpcjaDrukuZaakceptowane.UseVisualStyleBackColor = true;
            this.rbOpcjaDrukuZaakceptowane.CheckedChanged += new System.EventHandler(this.rbOpcjaDruku_CheckedChanged);
            // 
            // rbOpcjaDrukuTylkoNowe
            // 
            this.rbOpcjaDrukuTylkoNowe.AutoSize = true;
            this.rbOpcjaDrukuTylkoNowe.Location = new System.Drawing.Point(14, 19);
            this.rbOpcjaDrukuTylkoNowe.Name = "rbOpcjaDrukuTylkoNowe";
            this.rbOpcjaDrukuTylkoNowe.Size = new System.Drawing.Size(261, 17);
            this.rbOpcjaDrukuTylkoNowe.TabIndex = 0;
            this.rbOpcjaDrukuTylkoNowe.TabStop = true;
            this.rbOpcjaDrukuTylkoNowe.Text = "Twórz tylko nowe dokumenty z wybranego okresu";
            this.rbOpcjaDrukuTylkoNowe.UseVisualStyleBackColor = true;
            this.rbOpcjaDrukuTylkoNowe.CheckedChanged += new System.EventHandler(this.rbOpcjaDruku_CheckedChanged);
            // 
            // lblOkres
            // 
            this.lblOkres.AutoSize = true;
            this.lblOkres.Location = new System.Drawing.Point(19, 69);
            this.lblOkres.Name = "lblOkres";
            this.lblOkres.Size = new System.Drawing.Size(120, 13);
            this.lblOkres.TabIndex = 2;
            this.lblOkres.Text = "Zmiany stażu w okresie:";
            // 
            // lblKomentazWzor
            // 
            this.lblKomentazWzor.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblKomentazWzor.Location = new System.Drawing.Point(136, 47);
            this.lblKomentazWzor.Name = "lblKomentazWzor";
            this.lblKomentazWzor.Size = new System.Drawing.Size(411, 32);
            this.lblKomentazWzor.TabIndex = 6;
            this.lblKomentazWzor.Text = "Uwaga: wybierz wzór dokumentu odpowiedni do wybranego rodzaju stażu.";
            // 
            // FrmPrzetwarzanieSeryjneUmowyStaz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(606, 400);
            this.Controls.Add(this.pnlGlowny);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPrzetwarzanieSeryjneUmowyStaz";
            this.Text = "Parametry wydruku seryjnego dokumentów dot. stażu";
            this.Load += new System.EventHandler(this.FrmPrzetwarzanieSeryjneUmowyStaz_Load);
            this.Shown += new System.EventHandler(this.FrmPrzetwarzanieSeryjneUmowyStaz_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.bdsParametry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWzorce)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWzorce)).EndInit();
            this.panel1.ResumeLayout(false);
            this.pnlGlowny.ResumeLayout(false);
            this.pnlGlowny.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsStaze)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsStaz)).EndInit();
            this.grpNoweDokumenty.ResumeLayout(false);
            this.grpNoweDokumenty.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSymbolDziennika)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideOkresDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideOkresOd)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnZamknij;
        private System.Windows.Forms.Button btnDrukuj;
        private System.Windows.Forms.BindingSource bdsParametry;
        private SyvaTia.DSWzorce dsWzorce;
        private System.Windows.Forms.BindingSource bdsWzorce;
        private System.Windows.Forms.PrintDialog dlgDrukowanie;
        private System.Windows.Forms.ToolTip tipNazwaDok;
        private System.Windows.Forms.Panel pnlGlowny;
        private System.Windows.Forms.GroupBox grpNoweDokumenty;
        private Infra.Formy.InfraTextBox txtSymbolDziennika;
        private System.Windows.Forms.TextBox txtWzorDokOpis;
        private Infra.Formy.InfraCombo cmbWzorDok;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private Infra.Formy.InfraDateEdit ideOkresDo;
        private Infra.Formy.InfraDateEdit ideOkresOd;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbOpcjaDrukuNiezaakceptowane;
        private System.Windows.Forms.RadioButton rbOpcjaDrukuZaakceptowane;
        private System.Windows.Forms.RadioButton rbOpcjaDrukuTylkoNowe;
        private System.Windows.Forms.Label lblOkres;
        private System.Windows.Forms.ComboBox cmbTypUmowyOPrace;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkPokazListeOsob;
        private System.Windows.Forms.BindingSource bdsStaze;
        private Infra.Formy.InfraCombo cmbRodzStaz;
        private System.Windows.Forms.Label labelRodzStazu;
        private Infra.GarmeTor.XKPSlowniki.KPSLSTAZDataSet dsStaz;
        private System.Windows.Forms.Label lblKomentazWzor;
    }
}
