namespace CRM
{
    partial class FrmZleceniaDM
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
            C1.Win.C1List.Style style1 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmZleceniaDM));
            C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnHistoria = new System.Windows.Forms.Button();
            this.bdsGrupyProduktow = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new CRM.DSCRMGrupyProduktow();
            this.bdsXMedia = new System.Windows.Forms.BindingSource(this.components);
            this.bdsKth = new System.Windows.Forms.BindingSource(this.components);
            this.bdsXNagObEw = new System.Windows.Forms.BindingSource(this.components);
            this.bdsWaluty = new System.Windows.Forms.BindingSource(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbRealizuje = new System.Windows.Forms.ComboBox();
            this.bdsZaklady = new System.Windows.Forms.BindingSource(this.components);
            this.lblRealizuje = new System.Windows.Forms.Label();
            this.tbxTelOdb = new Infra.Formy.InfraTextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.tbxMiastoOdb = new Infra.Formy.InfraTextBox();
            this.tbxKodPocztOdb = new Infra.Formy.InfraTextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.tbxNrLokaluOdb = new Infra.Formy.InfraTextBox();
            this.tbxNrDomuOdb = new Infra.Formy.InfraTextBox();
            this.tbxNaOdb = new Infra.Formy.InfraTextBox();
            this.tbxOdbUlica = new Infra.Formy.InfraTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tbUwagiFakt = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cbxSyKth = new Infra.Formy.InfraKthCombo();
            this.lblNrFakt = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rbtZolta = new System.Windows.Forms.RadioButton();
            this.label15 = new System.Windows.Forms.Label();
            this.rbtPusta = new System.Windows.Forms.RadioButton();
            this.rbtCzerwona = new System.Windows.Forms.RadioButton();
            this.rbtNiebieska = new System.Windows.Forms.RadioButton();
            this.rbtZielona = new System.Windows.Forms.RadioButton();
            this.cbHandlowcy = new System.Windows.Forms.ComboBox();
            this.bdsGrupyKontrahentow = new System.Windows.Forms.BindingSource(this.components);
            this.dsGrupyKontrahentow = new Infra.GarmeTor.GrupyKontrahentow.DSGrupyKontrahentow();
            this.lblOpiekun = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tbxZrodloNick = new System.Windows.Forms.TextBox();
            this.rbnKomorkowy = new System.Windows.Forms.RadioButton();
            this.rbnStacjonarny = new System.Windows.Forms.RadioButton();
            this.cbKthTel = new Infra.Formy.InfraCombo();
            this.bdsMediaTel = new System.Windows.Forms.BindingSource(this.components);
            this.label13 = new System.Windows.Forms.Label();
            this.cbKthMail = new Infra.Formy.InfraCombo();
            this.cbSposobZaplaty = new System.Windows.Forms.ComboBox();
            this.bdsSposobyZaplaty = new System.Windows.Forms.BindingSource(this.components);
            this.label12 = new System.Windows.Forms.Label();
            this.cbJezyki = new System.Windows.Forms.ComboBox();
            this.bdsJezyki = new System.Windows.Forms.BindingSource(this.components);
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cbStatusy = new System.Windows.Forms.ComboBox();
            this.bdsStatusy = new System.Windows.Forms.BindingSource(this.components);
            this.dsStatusy = new CRM.DSCRMStatusyRealizacji();
            this.tbUwagi = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtWartosc = new Infra.Formy.InfraNumericEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.cbWaluta = new Infra.Formy.InfraC1Combo();
            this.txtDataZlecienia = new Infra.Formy.InfraDateEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.cbZrodla = new System.Windows.Forms.ComboBox();
            this.bdsZrodlaZlecen = new System.Windows.Forms.BindingSource(this.components);
            this.dsZlecenia = new CRM.DSZlecenia();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNrZlec = new Infra.Formy.InfraTextBox();
            this.txtTerminRealizacji = new Infra.Formy.InfraDateEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbProdukt = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNaKth = new Infra.Formy.InfraTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtKthUlica = new Infra.Formy.InfraTextBox();
            this.cbXNagObEw = new System.Windows.Forms.ComboBox();
            this.bdsSprawy = new System.Windows.Forms.BindingSource(this.components);
            this.dsSprawy = new CRM.DSZamow();
            this.gridPozycje = new Infra.Formy.InfraFlexGrid();
            this.bdsPozycje = new System.Windows.Forms.BindingSource(this.components);
            this.dsZamowienia = new CRM.DSZlecenia();
            this.gridPozWart = new Infra.Formy.InfraFlexGrid();
            this.bdsWartosci = new System.Windows.Forms.BindingSource(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnDodatkoweKoszty = new System.Windows.Forms.Button();
            this.infraForm4Buttons1 = new Infra.Formy.InfraForm4Buttons();
            this.btnMelvonia = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsGrupyProduktow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXMedia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXNagObEw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWaluty)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsZaklady)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxTelOdb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxMiastoOdb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxKodPocztOdb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNrLokaluOdb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNrDomuOdb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNaOdb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxOdbUlica)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSyKth)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsGrupyKontrahentow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsGrupyKontrahentow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsMediaTel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSposobyZaplaty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsJezyki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsStatusy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsStatusy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWartosc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWaluta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataZlecienia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsZrodlaZlecen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsZlecenia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrZlec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminRealizacji)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaKth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKthUlica)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSprawy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSprawy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPozycje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPozycje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsZamowienia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPozWart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWartosci)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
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
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(824, 9);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 71;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(905, 9);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 72;
            this.btnAnuluj.Text = "&Powrót";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnHistoria);
            this.panel1.Controls.Add(this.ifeExtender);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 646);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(996, 42);
            this.panel1.TabIndex = 70;
            // 
            // btnHistoria
            // 
            this.btnHistoria.Location = new System.Drawing.Point(28, 9);
            this.btnHistoria.Name = "btnHistoria";
            this.btnHistoria.Size = new System.Drawing.Size(107, 23);
            this.btnHistoria.TabIndex = 73;
            this.btnHistoria.Text = "Historia";
            this.btnHistoria.UseVisualStyleBackColor = true;
            this.btnHistoria.Click += new System.EventHandler(this.btnHistoria_Click);
            // 
            // bdsGrupyProduktow
            // 
            this.bdsGrupyProduktow.DataMember = "CRMGrupyProduktow";
            this.bdsGrupyProduktow.DataSource = this.ds;
            // 
            // ds
            // 
            this.ds.DataSetName = "DSCRMGrupyProduktow";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bdsXMedia
            // 
            this.bdsXMedia.DataMember = "XMedia";
            this.bdsXMedia.DataSource = this.ds;
            this.bdsXMedia.Filter = "GrMedia=\'40EMAIL\'";
            // 
            // bdsKth
            // 
            this.bdsKth.DataMember = "XNagObEw_XSlKth";
            this.bdsKth.DataSource = this.bdsXNagObEw;
            // 
            // bdsXNagObEw
            // 
            this.bdsXNagObEw.DataMember = "XNagObEw";
            this.bdsXNagObEw.DataSource = this.ds;
            // 
            // bdsWaluty
            // 
            this.bdsWaluty.DataMember = "XWykazWalut";
            this.bdsWaluty.DataSource = this.ds;
            this.bdsWaluty.Filter = "Aktywny=1";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.cbRealizuje);
            this.panel2.Controls.Add(this.lblRealizuje);
            this.panel2.Controls.Add(this.tbxTelOdb);
            this.panel2.Controls.Add(this.label23);
            this.panel2.Controls.Add(this.label22);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.tbxMiastoOdb);
            this.panel2.Controls.Add(this.tbxKodPocztOdb);
            this.panel2.Controls.Add(this.label20);
            this.panel2.Controls.Add(this.label21);
            this.panel2.Controls.Add(this.label18);
            this.panel2.Controls.Add(this.tbxNrLokaluOdb);
            this.panel2.Controls.Add(this.tbxNrDomuOdb);
            this.panel2.Controls.Add(this.tbxNaOdb);
            this.panel2.Controls.Add(this.tbxOdbUlica);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.tbUwagiFakt);
            this.panel2.Controls.Add(this.label16);
            this.panel2.Controls.Add(this.cbxSyKth);
            this.panel2.Controls.Add(this.lblNrFakt);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.cbHandlowcy);
            this.panel2.Controls.Add(this.lblOpiekun);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.tbxZrodloNick);
            this.panel2.Controls.Add(this.rbnKomorkowy);
            this.panel2.Controls.Add(this.rbnStacjonarny);
            this.panel2.Controls.Add(this.cbKthTel);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.cbKthMail);
            this.panel2.Controls.Add(this.cbSposobZaplaty);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.cbJezyki);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.cbStatusy);
            this.panel2.Controls.Add(this.tbUwagi);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.txtWartosc);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.cbWaluta);
            this.panel2.Controls.Add(this.txtDataZlecienia);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.cbZrodla);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.txtNrZlec);
            this.panel2.Controls.Add(this.txtTerminRealizacji);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.cbProdukt);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.txtNaKth);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.txtKthUlica);
            this.panel2.Controls.Add(this.cbXNagObEw);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(996, 352);
            this.panel2.TabIndex = 23;
            // 
            // cbRealizuje
            // 
            this.cbRealizuje.DataSource = this.bdsZaklady;
            this.cbRealizuje.DisplayMember = "NaZak";
            this.cbRealizuje.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRealizuje.FormattingEnabled = true;
            this.cbRealizuje.Location = new System.Drawing.Point(774, 50);
            this.cbRealizuje.Name = "cbRealizuje";
            this.cbRealizuje.Size = new System.Drawing.Size(185, 21);
            this.cbRealizuje.TabIndex = 69;
            this.cbRealizuje.ValueMember = "SyZak";
            this.cbRealizuje.Visible = false;
            // 
            // bdsZaklady
            // 
            this.bdsZaklady.DataMember = "XZaklady";
            this.bdsZaklady.DataSource = this.ds;
            // 
            // lblRealizuje
            // 
            this.lblRealizuje.AutoSize = true;
            this.lblRealizuje.Location = new System.Drawing.Point(677, 53);
            this.lblRealizuje.Name = "lblRealizuje";
            this.lblRealizuje.Size = new System.Drawing.Size(94, 13);
            this.lblRealizuje.TabIndex = 70;
            this.lblRealizuje.Text = "Zakład realizujacy";
            this.lblRealizuje.Visible = false;
            // 
            // tbxTelOdb
            // 
            this.tbxTelOdb._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.tbxTelOdb._NazwaPola = "Dane kontrahenta: Nazwa skrócona";
            this.tbxTelOdb._PoleWymagane = false;
            this.tbxTelOdb._PowiekszajPierwszaLitere = false;
            this.tbxTelOdb.EditMask = null;
            this.tbxTelOdb.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.tbxTelOdb.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.tbxTelOdb.ErrorInfo.ShowErrorMessage = false;
            this.tbxTelOdb.Location = new System.Drawing.Point(744, 172);
            this.tbxTelOdb.MaxLength = 30;
            this.tbxTelOdb.Name = "tbxTelOdb";
            this.tbxTelOdb.NullText = null;
            this.tbxTelOdb.Size = new System.Drawing.Size(215, 20);
            this.tbxTelOdb.TabIndex = 23;
            this.tbxTelOdb.Tag = null;
            this.tbxTelOdb.Value = "";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(674, 175);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(39, 13);
            this.label23.TabIndex = 68;
            this.label23.Text = "telefon";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(525, 194);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(57, 13);
            this.label22.TabIndex = 67;
            this.label22.Text = "kod poczt.";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(674, 194);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(67, 13);
            this.label19.TabIndex = 66;
            this.label19.Text = "miejscowość";
            // 
            // tbxMiastoOdb
            // 
            this.tbxMiastoOdb._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.tbxMiastoOdb._NazwaPola = "Dane kontrahenta: Nazwa skrócona";
            this.tbxMiastoOdb._PoleWymagane = false;
            this.tbxMiastoOdb._PowiekszajPierwszaLitere = false;
            this.tbxMiastoOdb.EditMask = null;
            this.tbxMiastoOdb.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.tbxMiastoOdb.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.tbxMiastoOdb.ErrorInfo.ShowErrorMessage = false;
            this.tbxMiastoOdb.Location = new System.Drawing.Point(744, 191);
            this.tbxMiastoOdb.MaxLength = 30;
            this.tbxMiastoOdb.Name = "tbxMiastoOdb";
            this.tbxMiastoOdb.NullText = null;
            this.tbxMiastoOdb.Size = new System.Drawing.Size(215, 20);
            this.tbxMiastoOdb.TabIndex = 28;
            this.tbxMiastoOdb.Tag = null;
            this.tbxMiastoOdb.Value = "";
            // 
            // tbxKodPocztOdb
            // 
            this.tbxKodPocztOdb._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.tbxKodPocztOdb._NazwaPola = "Dane kontrahenta: Nazwa skrócona";
            this.tbxKodPocztOdb._PoleWymagane = false;
            this.tbxKodPocztOdb._PowiekszajPierwszaLitere = false;
            this.tbxKodPocztOdb.EditMask = null;
            this.tbxKodPocztOdb.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.tbxKodPocztOdb.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.tbxKodPocztOdb.ErrorInfo.ShowErrorMessage = false;
            this.tbxKodPocztOdb.Location = new System.Drawing.Point(585, 191);
            this.tbxKodPocztOdb.MaxLength = 35;
            this.tbxKodPocztOdb.Name = "tbxKodPocztOdb";
            this.tbxKodPocztOdb.NullText = null;
            this.tbxKodPocztOdb.Size = new System.Drawing.Size(77, 20);
            this.tbxKodPocztOdb.TabIndex = 27;
            this.tbxKodPocztOdb.Tag = null;
            this.tbxKodPocztOdb.Value = "";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(384, 194);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(47, 13);
            this.label20.TabIndex = 63;
            this.label20.Text = "nr lokalu";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(286, 194);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(45, 13);
            this.label21.TabIndex = 62;
            this.label21.Text = "nr domu";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(27, 194);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(18, 13);
            this.label18.TabIndex = 58;
            this.label18.Text = "ul.";
            // 
            // tbxNrLokaluOdb
            // 
            this.tbxNrLokaluOdb._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.tbxNrLokaluOdb._NazwaPola = "Dane kontrahenta: Nazwa skrócona";
            this.tbxNrLokaluOdb._PoleWymagane = false;
            this.tbxNrLokaluOdb._PowiekszajPierwszaLitere = false;
            this.tbxNrLokaluOdb.EditMask = null;
            this.tbxNrLokaluOdb.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.tbxNrLokaluOdb.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.tbxNrLokaluOdb.ErrorInfo.ShowErrorMessage = false;
            this.tbxNrLokaluOdb.Location = new System.Drawing.Point(434, 191);
            this.tbxNrLokaluOdb.MaxLength = 35;
            this.tbxNrLokaluOdb.Name = "tbxNrLokaluOdb";
            this.tbxNrLokaluOdb.NullText = null;
            this.tbxNrLokaluOdb.Size = new System.Drawing.Size(31, 20);
            this.tbxNrLokaluOdb.TabIndex = 26;
            this.tbxNrLokaluOdb.Tag = null;
            this.tbxNrLokaluOdb.Value = "";
            // 
            // tbxNrDomuOdb
            // 
            this.tbxNrDomuOdb._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.tbxNrDomuOdb._NazwaPola = "Dane kontrahenta: Nazwa skrócona";
            this.tbxNrDomuOdb._PoleWymagane = false;
            this.tbxNrDomuOdb._PowiekszajPierwszaLitere = false;
            this.tbxNrDomuOdb.EditMask = null;
            this.tbxNrDomuOdb.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.tbxNrDomuOdb.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.tbxNrDomuOdb.ErrorInfo.ShowErrorMessage = false;
            this.tbxNrDomuOdb.Location = new System.Drawing.Point(334, 191);
            this.tbxNrDomuOdb.MaxLength = 35;
            this.tbxNrDomuOdb.Name = "tbxNrDomuOdb";
            this.tbxNrDomuOdb.NullText = null;
            this.tbxNrDomuOdb.Size = new System.Drawing.Size(47, 20);
            this.tbxNrDomuOdb.TabIndex = 25;
            this.tbxNrDomuOdb.Tag = null;
            this.tbxNrDomuOdb.Value = "";
            // 
            // tbxNaOdb
            // 
            this.tbxNaOdb._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.tbxNaOdb._NazwaPola = "Odbiorca: Nazwa skrócona";
            this.tbxNaOdb._PoleWymagane = false;
            this.tbxNaOdb._PowiekszajPierwszaLitere = false;
            this.tbxNaOdb.EditMask = null;
            this.tbxNaOdb.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.tbxNaOdb.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.tbxNaOdb.ErrorInfo.ShowErrorMessage = false;
            this.tbxNaOdb.Location = new System.Drawing.Point(180, 172);
            this.tbxNaOdb.MaxLength = 35;
            this.tbxNaOdb.Name = "tbxNaOdb";
            this.tbxNaOdb.NullText = null;
            this.tbxNaOdb.Size = new System.Drawing.Size(482, 20);
            this.tbxNaOdb.TabIndex = 22;
            this.tbxNaOdb.Tag = null;
            this.tbxNaOdb.Value = "";
            // 
            // tbxOdbUlica
            // 
            this.tbxOdbUlica._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.tbxOdbUlica._NazwaPola = "";
            this.tbxOdbUlica._PoleWymagane = false;
            this.tbxOdbUlica._PowiekszajPierwszaLitere = false;
            this.tbxOdbUlica.EditMask = null;
            this.tbxOdbUlica.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.tbxOdbUlica.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.tbxOdbUlica.ErrorInfo.ShowErrorMessage = false;
            this.tbxOdbUlica.Location = new System.Drawing.Point(52, 191);
            this.tbxOdbUlica.MaxLength = 35;
            this.tbxOdbUlica.Name = "tbxOdbUlica";
            this.tbxOdbUlica.NullText = null;
            this.tbxOdbUlica.Size = new System.Drawing.Size(231, 20);
            this.tbxOdbUlica.TabIndex = 24;
            this.tbxOdbUlica.Tag = null;
            this.tbxOdbUlica.Value = "";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(27, 175);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(132, 13);
            this.label17.TabIndex = 56;
            this.label17.Text = "Odbiorca/miejsce dostawy";
            // 
            // tbUwagiFakt
            // 
            this.tbUwagiFakt.Location = new System.Drawing.Point(134, 273);
            this.tbUwagiFakt.MaxLength = 2000;
            this.tbUwagiFakt.Multiline = true;
            this.tbUwagiFakt.Name = "tbUwagiFakt";
            this.tbUwagiFakt.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbUwagiFakt.Size = new System.Drawing.Size(826, 42);
            this.tbUwagiFakt.TabIndex = 30;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(27, 276);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(87, 13);
            this.label16.TabIndex = 55;
            this.label16.Text = "Uwagi do faktury";
            // 
            // cbxSyKth
            // 
            this.cbxSyKth._DropDownWidth = 700;
            this.cbxSyKth._NazwaPola = "Dane kontrahenta: Symbol";
            this.cbxSyKth._PokazKolumneSySlow = true;
            this.cbxSyKth._Wymagane = false;
            this.cbxSyKth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cbxSyKth.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.cbxSyKth.DataType = typeof(Infra.Standardy.KatalogKth.Kontrahent);
            this.cbxSyKth.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.cbxSyKth.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.cbxSyKth.DropDownFormClassName = "Infra.Formy.InfraKthComboForm";
            this.cbxSyKth.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.cbxSyKth.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.cbxSyKth.InitialSelection = ((C1.Win.C1Input.InitialSelectionEnum)(1));
            this.cbxSyKth.Location = new System.Drawing.Point(329, 2);
            this.cbxSyKth.Name = "cbxSyKth";
            this.cbxSyKth.ParseInfo.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.cbxSyKth.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)(253));
            this.cbxSyKth.Size = new System.Drawing.Size(145, 21);
            this.cbxSyKth.TabIndex = 2;
            this.cbxSyKth.Tag = null;
            this.cbxSyKth.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(2));
            this.cbxSyKth.BtnSzukajClick += new System.EventHandler(this.cmbSyKth_BtnSzukajClick);
            this.cbxSyKth.ValueChanged += new System.EventHandler(this.cmbSyKth_SelectedValueChanged);
            this.cbxSyKth.Leave += new System.EventHandler(this.cbxSyKth_Leave);
            // 
            // lblNrFakt
            // 
            this.lblNrFakt.AutoSize = true;
            this.lblNrFakt.Location = new System.Drawing.Point(822, 326);
            this.lblNrFakt.Name = "lblNrFakt";
            this.lblNrFakt.Size = new System.Drawing.Size(55, 13);
            this.lblNrFakt.TabIndex = 53;
            this.lblNrFakt.Text = "Faktura nr";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.rbtZolta);
            this.panel4.Controls.Add(this.label15);
            this.panel4.Controls.Add(this.rbtPusta);
            this.panel4.Controls.Add(this.rbtCzerwona);
            this.panel4.Controls.Add(this.rbtNiebieska);
            this.panel4.Controls.Add(this.rbtZielona);
            this.panel4.Location = new System.Drawing.Point(21, 317);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(669, 31);
            this.panel4.TabIndex = 50;
            // 
            // rbtZolta
            // 
            this.rbtZolta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbtZolta.AutoSize = true;
            this.rbtZolta.Location = new System.Drawing.Point(569, 7);
            this.rbtZolta.Name = "rbtZolta";
            this.rbtZolta.Size = new System.Drawing.Size(97, 17);
            this.rbtZolta.TabIndex = 59;
            this.rbtZolta.Text = "Kategoria żółta";
            this.rbtZolta.UseVisualStyleBackColor = true;
            this.rbtZolta.CheckedChanged += new System.EventHandler(this.rbtZolta_CheckedChanged);
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(5, 9);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(84, 13);
            this.label15.TabIndex = 54;
            this.label15.Text = "Kategoria (kolor)";
            // 
            // rbtPusta
            // 
            this.rbtPusta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbtPusta.AutoSize = true;
            this.rbtPusta.Location = new System.Drawing.Point(101, 7);
            this.rbtPusta.Name = "rbtPusta";
            this.rbtPusta.Size = new System.Drawing.Size(101, 17);
            this.rbtPusta.TabIndex = 55;
            this.rbtPusta.Text = "Bez wyróżnienia";
            this.rbtPusta.UseVisualStyleBackColor = true;
            // 
            // rbtCzerwona
            // 
            this.rbtCzerwona.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbtCzerwona.AutoSize = true;
            this.rbtCzerwona.Location = new System.Drawing.Point(208, 7);
            this.rbtCzerwona.Name = "rbtCzerwona";
            this.rbtCzerwona.Size = new System.Drawing.Size(119, 17);
            this.rbtCzerwona.TabIndex = 56;
            this.rbtCzerwona.Text = "Kategoria czerwona";
            this.rbtCzerwona.UseVisualStyleBackColor = true;
            this.rbtCzerwona.CheckedChanged += new System.EventHandler(this.rbtCzerwona_CheckedChanged);
            // 
            // rbtNiebieska
            // 
            this.rbtNiebieska.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbtNiebieska.AutoSize = true;
            this.rbtNiebieska.Location = new System.Drawing.Point(333, 7);
            this.rbtNiebieska.Name = "rbtNiebieska";
            this.rbtNiebieska.Size = new System.Drawing.Size(118, 17);
            this.rbtNiebieska.TabIndex = 57;
            this.rbtNiebieska.Text = "Kategoria niebieska";
            this.rbtNiebieska.UseVisualStyleBackColor = true;
            this.rbtNiebieska.CheckedChanged += new System.EventHandler(this.rbtNiebieska_CheckedChanged);
            // 
            // rbtZielona
            // 
            this.rbtZielona.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbtZielona.AutoSize = true;
            this.rbtZielona.Location = new System.Drawing.Point(457, 7);
            this.rbtZielona.Name = "rbtZielona";
            this.rbtZielona.Size = new System.Drawing.Size(106, 17);
            this.rbtZielona.TabIndex = 58;
            this.rbtZielona.Text = "Kategoria zielona";
            this.rbtZielona.UseVisualStyleBackColor = true;
            this.rbtZielona.CheckedChanged += new System.EventHandler(this.rbtZielona_CheckedChanged);
            // 
            // cbHandlowcy
            // 
            this.cbHandlowcy.DataSource = this.bdsGrupyKontrahentow;
            this.cbHandlowcy.DisplayMember = "NzGrKth";
            this.cbHandlowcy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHandlowcy.FormattingEnabled = true;
            this.cbHandlowcy.Location = new System.Drawing.Point(775, 73);
            this.cbHandlowcy.Name = "cbHandlowcy";
            this.cbHandlowcy.Size = new System.Drawing.Size(185, 21);
            this.cbHandlowcy.TabIndex = 11;
            this.cbHandlowcy.ValueMember = "SyGrKth2";
            this.cbHandlowcy.SelectedValueChanged += new System.EventHandler(this.cbHandlowcy_SelectedValueChanged);
            // 
            // bdsGrupyKontrahentow
            // 
            this.bdsGrupyKontrahentow.DataMember = "XGrKthNag";
            this.bdsGrupyKontrahentow.DataSource = this.dsGrupyKontrahentow;
            // 
            // dsGrupyKontrahentow
            // 
            this.dsGrupyKontrahentow.DataSetName = "DSGrupyKontrahentow";
            this.dsGrupyKontrahentow.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // lblOpiekun
            // 
            this.lblOpiekun.AutoSize = true;
            this.lblOpiekun.Location = new System.Drawing.Point(678, 76);
            this.lblOpiekun.Name = "lblOpiekun";
            this.lblOpiekun.Size = new System.Drawing.Size(58, 13);
            this.lblOpiekun.TabIndex = 52;
            this.lblOpiekun.Text = "handlowcy";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(718, 145);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(58, 13);
            this.label14.TabIndex = 51;
            this.label14.Text = "Nick (user)";
            // 
            // tbxZrodloNick
            // 
            this.tbxZrodloNick.Location = new System.Drawing.Point(825, 143);
            this.tbxZrodloNick.MaxLength = 64;
            this.tbxZrodloNick.Name = "tbxZrodloNick";
            this.tbxZrodloNick.Size = new System.Drawing.Size(134, 20);
            this.tbxZrodloNick.TabIndex = 21;
            // 
            // rbnKomorkowy
            // 
            this.rbnKomorkowy.AutoSize = true;
            this.rbnKomorkowy.Location = new System.Drawing.Point(399, 50);
            this.rbnKomorkowy.Margin = new System.Windows.Forms.Padding(2);
            this.rbnKomorkowy.Name = "rbnKomorkowy";
            this.rbnKomorkowy.Size = new System.Drawing.Size(79, 17);
            this.rbnKomorkowy.TabIndex = 9;
            this.rbnKomorkowy.Text = "komórkowy";
            this.rbnKomorkowy.UseVisualStyleBackColor = true;
            // 
            // rbnStacjonarny
            // 
            this.rbnStacjonarny.AutoSize = true;
            this.rbnStacjonarny.Checked = true;
            this.rbnStacjonarny.Location = new System.Drawing.Point(322, 50);
            this.rbnStacjonarny.Margin = new System.Windows.Forms.Padding(2);
            this.rbnStacjonarny.Name = "rbnStacjonarny";
            this.rbnStacjonarny.Size = new System.Drawing.Size(79, 17);
            this.rbnStacjonarny.TabIndex = 8;
            this.rbnStacjonarny.TabStop = true;
            this.rbnStacjonarny.Text = "stacjonarny";
            this.rbnStacjonarny.UseVisualStyleBackColor = true;
            // 
            // cbKthTel
            // 
            this.cbKthTel._NazwaPola = "";
            this.cbKthTel._PierwszaWartosc = -1;
            this.cbKthTel._Wymagane = false;
            this.cbKthTel.DataSource = this.bdsMediaTel;
            this.cbKthTel.DisplayMember = "Zawartosc";
            this.cbKthTel.FormattingEnabled = true;
            this.cbKthTel.Location = new System.Drawing.Point(132, 49);
            this.cbKthTel.Name = "cbKthTel";
            this.cbKthTel.NullText = null;
            this.cbKthTel.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbKthTel.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbKthTel.Size = new System.Drawing.Size(185, 21);
            this.cbKthTel.TabIndex = 7;
            this.cbKthTel.ValueMember = "IdMedia";
            this.cbKthTel.SelectedIndexChanged += new System.EventHandler(this.cbKthTel_SelectedIndexChanged);
            this.cbKthTel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbKthTel_KeyDown);
            // 
            // bdsMediaTel
            // 
            this.bdsMediaTel.DataMember = "XMedia";
            this.bdsMediaTel.DataSource = this.ds;
            this.bdsMediaTel.Filter = "GrMedia=\'10TelStacj\' or GrMedia=\'30TelKom\'";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(26, 49);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(39, 13);
            this.label13.TabIndex = 49;
            this.label13.Text = "telefon";
            // 
            // cbKthMail
            // 
            this.cbKthMail._NazwaPola = "";
            this.cbKthMail._PierwszaWartosc = -1;
            this.cbKthMail._Wymagane = false;
            this.cbKthMail.DataSource = this.bdsXMedia;
            this.cbKthMail.DisplayMember = "Zawartosc";
            this.cbKthMail.FormattingEnabled = true;
            this.cbKthMail.Location = new System.Drawing.Point(132, 25);
            this.cbKthMail.Name = "cbKthMail";
            this.cbKthMail.NullText = null;
            this.cbKthMail.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbKthMail.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbKthMail.Size = new System.Drawing.Size(342, 21);
            this.cbKthMail.TabIndex = 6;
            this.cbKthMail.ValueMember = "IdMedia";
            this.cbKthMail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbKthTel_KeyDown);
            // 
            // cbSposobZaplaty
            // 
            this.cbSposobZaplaty.DataSource = this.bdsSposobyZaplaty;
            this.cbSposobZaplaty.DisplayMember = "Nazwa";
            this.cbSposobZaplaty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSposobZaplaty.FormattingEnabled = true;
            this.cbSposobZaplaty.Location = new System.Drawing.Point(478, 119);
            this.cbSposobZaplaty.Name = "cbSposobZaplaty";
            this.cbSposobZaplaty.Size = new System.Drawing.Size(184, 21);
            this.cbSposobZaplaty.TabIndex = 17;
            this.cbSposobZaplaty.ValueMember = "SymbolZaplaty";
            // 
            // bdsSposobyZaplaty
            // 
            this.bdsSposobyZaplaty.DataMember = "XSposobyZaplaty";
            this.bdsSposobyZaplaty.DataSource = this.ds;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(371, 122);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(81, 13);
            this.label12.TabIndex = 45;
            this.label12.Text = "Sposób zapłaty";
            // 
            // cbJezyki
            // 
            this.cbJezyki.DataSource = this.bdsJezyki;
            this.cbJezyki.DisplayMember = "Nazwa";
            this.cbJezyki.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbJezyki.FormattingEnabled = true;
            this.cbJezyki.Location = new System.Drawing.Point(134, 142);
            this.cbJezyki.Name = "cbJezyki";
            this.cbJezyki.Size = new System.Drawing.Size(184, 21);
            this.cbJezyki.TabIndex = 19;
            this.cbJezyki.ValueMember = "SyJezyka";
            // 
            // bdsJezyki
            // 
            this.bdsJezyki.DataMember = "XJezyki";
            this.bdsJezyki.DataSource = this.ds;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(27, 145);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(94, 13);
            this.label11.TabIndex = 43;
            this.label11.Text = "Język kontrahenta";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(678, 99);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 13);
            this.label10.TabIndex = 41;
            this.label10.Text = "Status realizacji";
            // 
            // cbStatusy
            // 
            this.cbStatusy.DataSource = this.bdsStatusy;
            this.cbStatusy.DisplayMember = "Nazwa";
            this.cbStatusy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatusy.FormattingEnabled = true;
            this.cbStatusy.Location = new System.Drawing.Point(775, 96);
            this.cbStatusy.Name = "cbStatusy";
            this.cbStatusy.Size = new System.Drawing.Size(184, 21);
            this.cbStatusy.TabIndex = 14;
            this.cbStatusy.ValueMember = "StatusSymbol";
            // 
            // bdsStatusy
            // 
            this.bdsStatusy.DataMember = "CRMStatusyRealizacji";
            this.bdsStatusy.DataSource = this.dsStatusy;
            // 
            // dsStatusy
            // 
            this.dsStatusy.DataSetName = "DSCRMStatusyRealizacji";
            this.dsStatusy.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tbUwagi
            // 
            this.tbUwagi.Location = new System.Drawing.Point(134, 215);
            this.tbUwagi.MaxLength = 2000;
            this.tbUwagi.Multiline = true;
            this.tbUwagi.Name = "tbUwagi";
            this.tbUwagi.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbUwagi.Size = new System.Drawing.Size(826, 55);
            this.tbUwagi.TabIndex = 29;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(27, 215);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(98, 13);
            this.label8.TabIndex = 32;
            this.label8.Text = "Uwagi do produkcji";
            // 
            // txtWartosc
            // 
            this.txtWartosc._InfraFormat = ((Infra.Formy.InfraNumericEdit.InfraNumericFormatEnum)(1));
            this.txtWartosc._Wymagane = false;
            this.txtWartosc.DisplayFormat.CustomFormat = "F2";
            this.txtWartosc.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtWartosc.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.txtWartosc.EditFormat.CustomFormat = "F2";
            this.txtWartosc.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtWartosc.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.txtWartosc.Enabled = false;
            this.txtWartosc.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtWartosc.Location = new System.Drawing.Point(225, 119);
            this.txtWartosc.Name = "txtWartosc";
            this.txtWartosc.Size = new System.Drawing.Size(93, 20);
            this.txtWartosc.TabIndex = 16;
            this.txtWartosc.TabStop = false;
            this.txtWartosc.Tag = null;
            this.txtWartosc.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(26, 28);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(37, 13);
            this.label9.TabIndex = 39;
            this.label9.Text = "e-mail ";
            // 
            // cbWaluta
            // 
            this.cbWaluta._NazwaPola = "";
            this.cbWaluta._PierwszaWartosc = -1;
            this.cbWaluta._Wymagane = true;
            this.cbWaluta.AddItemSeparator = ';';
            this.cbWaluta.BtnSzukajVisible = true;
            this.cbWaluta.Caption = "";
            this.cbWaluta.CaptionHeight = 100;
            this.cbWaluta.CaptionStyle = style1;
            this.cbWaluta.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cbWaluta.ColumnCaptionHeight = 17;
            this.cbWaluta.ColumnFooterHeight = 17;
            this.cbWaluta.ColumnWidth = 64;
            this.cbWaluta.ComboStyle = ((C1.Win.C1List.ComboStyleEnum)(2));
            this.cbWaluta.ContentHeight = 15;
            this.cbWaluta.DataSource = this.bdsWaluty;
            this.cbWaluta.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cbWaluta.DisplayMember = "SyWaluty";
            this.cbWaluta.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cbWaluta.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbWaluta.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cbWaluta.EditorHeight = 15;
            this.cbWaluta.EvenRowStyle = style2;
            this.cbWaluta.FooterStyle = style3;
            this.cbWaluta.HeadingStyle = style4;
            this.cbWaluta.HighLightRowStyle = style5;
            this.cbWaluta.Images.Add(((System.Drawing.Image)(resources.GetObject("cbWaluta.Images"))));
            this.cbWaluta.ItemHeight = 15;
            this.cbWaluta.KolumnaOpisu = "SyWaluty";
            this.cbWaluta.KontrolkaOpisu = null;
            this.cbWaluta.Location = new System.Drawing.Point(134, 118);
            this.cbWaluta.MatchEntryTimeout = ((long)(2000));
            this.cbWaluta.MaxDropDownItems = ((short)(5));
            this.cbWaluta.MaxLength = 32767;
            this.cbWaluta.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cbWaluta.Name = "cbWaluta";
            this.cbWaluta.NullText = null;
            this.cbWaluta.OddRowStyle = style6;
            this.cbWaluta.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbWaluta.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbWaluta.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cbWaluta.RowDivider.Style = ((C1.Win.C1List.LineStyleEnum)(0));
            this.cbWaluta.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cbWaluta.SelectedStyle = style7;
            this.cbWaluta.Size = new System.Drawing.Size(84, 21);
            this.cbWaluta.Style = style8;
            this.cbWaluta.TabIndex = 15;
            this.cbWaluta.ValueMember = "SyWaluty";
            this.cbWaluta.BtnSzukajClick += new System.EventHandler(this.cbWaluta_BtnSzukajClick_1);
            this.cbWaluta.PropBag = resources.GetString("cbWaluta.PropBag");
            // 
            // txtDataZlecienia
            // 
            this.txtDataZlecienia._NazwaPola = "";
            this.txtDataZlecienia._Wymagane = true;
            this.txtDataZlecienia.Calendar.UIStrings.Content = new string[] {
            "&Clear:&Wyczyść",
            "&Today:&Dziś"};
            this.txtDataZlecienia.EmptyAsNull = true;
            this.txtDataZlecienia.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(18));
            this.txtDataZlecienia.Location = new System.Drawing.Point(477, 96);
            this.txtDataZlecienia.Name = "txtDataZlecienia";
            this.txtDataZlecienia.Size = new System.Drawing.Size(134, 20);
            this.txtDataZlecienia.TabIndex = 13;
            this.txtDataZlecienia.Tag = null;
            this.txtDataZlecienia.Value = new System.DateTime(2014, 8, 31, 0, 0, 0, 0);
            this.txtDataZlecienia.ValueChanged += new System.EventHandler(this.txtDataZlecienia_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(27, 122);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 13);
            this.label6.TabIndex = 29;
            this.label6.Text = "Wartość";
            // 
            // cbZrodla
            // 
            this.cbZrodla.DataSource = this.bdsZrodlaZlecen;
            this.cbZrodla.DisplayMember = "Kod";
            this.cbZrodla.FormattingEnabled = true;
            this.cbZrodla.Location = new System.Drawing.Point(478, 142);
            this.cbZrodla.Name = "cbZrodla";
            this.cbZrodla.Size = new System.Drawing.Size(184, 21);
            this.cbZrodla.TabIndex = 20;
            this.cbZrodla.ValueMember = "Kod";
            this.cbZrodla.Leave += new System.EventHandler(this.cbZrodla_Leave);
            // 
            // bdsZrodlaZlecen
            // 
            this.bdsZrodlaZlecen.DataMember = "CRMSlowniki";
            this.bdsZrodlaZlecen.DataSource = this.dsZlecenia;
            // 
            // dsZlecenia
            // 
            this.dsZlecenia.DataSetName = "DSZlecenia";
            this.dsZlecenia.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 99);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Nr zlecenia";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(376, 146);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(81, 13);
            this.label4.TabIndex = 27;
            this.label4.Text = "Źródło zlecenia";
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
            this.txtNrZlec.Location = new System.Drawing.Point(133, 96);
            this.txtNrZlec.MaxLength = 32;
            this.txtNrZlec.Name = "txtNrZlec";
            this.txtNrZlec.NullText = null;
            this.txtNrZlec.Size = new System.Drawing.Size(184, 20);
            this.txtNrZlec.TabIndex = 12;
            this.txtNrZlec.Tag = null;
            this.txtNrZlec.Value = "";
            // 
            // txtTerminRealizacji
            // 
            this.txtTerminRealizacji._NazwaPola = "";
            this.txtTerminRealizacji._Wymagane = false;
            this.txtTerminRealizacji.Calendar.UIStrings.Content = new string[] {
            "&Clear:&Wyczyść",
            "&Today:&Dziś"};
            this.txtTerminRealizacji.EmptyAsNull = true;
            this.txtTerminRealizacji.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(18));
            this.txtTerminRealizacji.Location = new System.Drawing.Point(825, 120);
            this.txtTerminRealizacji.Name = "txtTerminRealizacji";
            this.txtTerminRealizacji.Size = new System.Drawing.Size(134, 20);
            this.txtTerminRealizacji.TabIndex = 18;
            this.txtTerminRealizacji.Tag = null;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(439, 99);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "z dnia";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(718, 123);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "Termin realizacji";
            // 
            // cbProdukt
            // 
            this.cbProdukt.DataSource = this.bdsGrupyProduktow;
            this.cbProdukt.DisplayMember = "Nazwa";
            this.cbProdukt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProdukt.FormattingEnabled = true;
            this.cbProdukt.Location = new System.Drawing.Point(132, 73);
            this.cbProdukt.Name = "cbProdukt";
            this.cbProdukt.Size = new System.Drawing.Size(530, 21);
            this.cbProdukt.TabIndex = 10;
            this.cbProdukt.ValueMember = "Kod";
            this.cbProdukt.SelectedValueChanged += new System.EventHandler(this.cbProdukt_SelectedValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "Produkty";
            // 
            // txtNaKth
            // 
            this.txtNaKth._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNaKth._NazwaPola = "Dane kontrahenta: Nazwa skrócona";
            this.txtNaKth._PoleWymagane = false;
            this.txtNaKth._PowiekszajPierwszaLitere = false;
            this.txtNaKth.EditMask = null;
            this.txtNaKth.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNaKth.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNaKth.ErrorInfo.ShowErrorMessage = false;
            this.txtNaKth.Location = new System.Drawing.Point(477, 2);
            this.txtNaKth.MaxLength = 35;
            this.txtNaKth.Name = "txtNaKth";
            this.txtNaKth.NullText = null;
            this.txtNaKth.ReadOnly = true;
            this.txtNaKth.Size = new System.Drawing.Size(482, 20);
            this.txtNaKth.TabIndex = 3;
            this.txtNaKth.TabStop = false;
            this.txtNaKth.Tag = null;
            this.txtNaKth.Value = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(26, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(69, 13);
            this.label5.TabIndex = 21;
            this.label5.Text = "Zamawiający";
            // 
            // txtKthUlica
            // 
            this.txtKthUlica._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtKthUlica._NazwaPola = "Dane kontrahenta: Nazwa skrócona";
            this.txtKthUlica._PoleWymagane = false;
            this.txtKthUlica._PowiekszajPierwszaLitere = false;
            this.txtKthUlica.EditMask = null;
            this.txtKthUlica.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtKthUlica.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtKthUlica.ErrorInfo.ShowErrorMessage = false;
            this.txtKthUlica.Location = new System.Drawing.Point(477, 26);
            this.txtKthUlica.MaxLength = 35;
            this.txtKthUlica.Name = "txtKthUlica";
            this.txtKthUlica.NullText = null;
            this.txtKthUlica.ReadOnly = true;
            this.txtKthUlica.Size = new System.Drawing.Size(482, 20);
            this.txtKthUlica.TabIndex = 4;
            this.txtKthUlica.TabStop = false;
            this.txtKthUlica.Tag = null;
            this.txtKthUlica.Value = "";
            // 
            // cbXNagObEw
            // 
            this.cbXNagObEw.DataSource = this.bdsXNagObEw;
            this.cbXNagObEw.DisplayMember = "NzSlow";
            this.cbXNagObEw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbXNagObEw.FormattingEnabled = true;
            this.cbXNagObEw.Location = new System.Drawing.Point(133, 2);
            this.cbXNagObEw.Name = "cbXNagObEw";
            this.cbXNagObEw.Size = new System.Drawing.Size(184, 21);
            this.cbXNagObEw.TabIndex = 1;
            this.cbXNagObEw.ValueMember = "SySlow";
            this.cbXNagObEw.SelectedIndexChanged += new System.EventHandler(this.cbXNagObEw_SelectedIndexChanged);
            // 
            // bdsSprawy
            // 
            this.bdsSprawy.DataMember = "CRMZamow";
            this.bdsSprawy.DataSource = this.dsSprawy;
            // 
            // dsSprawy
            // 
            this.dsSprawy.DataSetName = "DSZamow";
            this.dsSprawy.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridPozycje
            // 
            this.gridPozycje.AutoSearchDelay = 5D;
            this.gridPozycje.ColumnInfo = resources.GetString("gridPozycje.ColumnInfo");
            this.gridPozycje.DataSource = this.bdsPozycje;
            this.gridPozycje.Dock = System.Windows.Forms.DockStyle.Left;
            this.gridPozycje.FiltrIgnorujKolumne = null;
            this.gridPozycje.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridPozycje.Location = new System.Drawing.Point(0, 352);
            this.gridPozycje.Name = "gridPozycje";
            this.gridPozycje.OriginalFilter = "";
            this.gridPozycje.Rows.Count = 2;
            this.gridPozycje.Rows.DefaultSize = 17;
            this.gridPozycje.Rows.Fixed = 2;
            this.gridPozycje.Size = new System.Drawing.Size(594, 242);
            this.gridPozycje.StyleInfo = resources.GetString("gridPozycje.StyleInfo");
            this.gridPozycje.TabIndex = 60;
            this.gridPozycje.DoubleClick += new System.EventHandler(this.gridPozycje_DoubleClick);
            // 
            // bdsPozycje
            // 
            this.bdsPozycje.DataMember = "CRMZlecPoz";
            this.bdsPozycje.DataSource = this.dsZamowienia;
            this.bdsPozycje.CurrentChanged += new System.EventHandler(this.bdsPozycje_CurrentChanged);
            // 
            // dsZamowienia
            // 
            this.dsZamowienia.DataSetName = "DSZlecenia";
            this.dsZamowienia.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridPozWart
            // 
            this.gridPozWart.AutoSearchDelay = 5D;
            this.gridPozWart.ColumnInfo = resources.GetString("gridPozWart.ColumnInfo");
            this.gridPozWart.DataSource = this.bdsWartosci;
            this.gridPozWart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPozWart.FiltrIgnorujKolumne = null;
            this.gridPozWart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridPozWart.Location = new System.Drawing.Point(594, 352);
            this.gridPozWart.Name = "gridPozWart";
            this.gridPozWart.OriginalFilter = "";
            this.gridPozWart.Rows.Count = 2;
            this.gridPozWart.Rows.DefaultSize = 17;
            this.gridPozWart.Rows.Fixed = 2;
            this.gridPozWart.Size = new System.Drawing.Size(402, 242);
            this.gridPozWart.StyleInfo = resources.GetString("gridPozWart.StyleInfo");
            this.gridPozWart.TabIndex = 25;
            // 
            // bdsWartosci
            // 
            this.bdsWartosci.DataMember = "CRMZlecPoz_CRMZlecPozWart";
            this.bdsWartosci.DataSource = this.bdsPozycje;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(220)))));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.btnMelvonia);
            this.panel3.Controls.Add(this.btnDodatkoweKoszty);
            this.panel3.Controls.Add(this.infraForm4Buttons1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 594);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(996, 52);
            this.panel3.TabIndex = 61;
            // 
            // btnDodatkoweKoszty
            // 
            this.btnDodatkoweKoszty.Enabled = false;
            this.btnDodatkoweKoszty.Location = new System.Drawing.Point(415, 14);
            this.btnDodatkoweKoszty.Name = "btnDodatkoweKoszty";
            this.btnDodatkoweKoszty.Size = new System.Drawing.Size(145, 23);
            this.btnDodatkoweKoszty.TabIndex = 61;
            this.btnDodatkoweKoszty.Text = "Dopisz dodatkowe koszty";
            this.btnDodatkoweKoszty.UseVisualStyleBackColor = true;
            this.btnDodatkoweKoszty.Click += new System.EventHandler(this.btnDodatkoweKoszty_Click);
            // 
            // infraForm4Buttons1
            // 
            this.infraForm4Buttons1.BtnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons1.BtnDopisz.ImageIndex = 1;
            this.infraForm4Buttons1.BtnDopisz.Location = new System.Drawing.Point(10, 0);
            this.infraForm4Buttons1.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons1.BtnDopisz.Name = "btnDopisz";
            this.infraForm4Buttons1.BtnDopisz.Size = new System.Drawing.Size(135, 23);
            this.infraForm4Buttons1.BtnDopisz.TabIndex = 2;
            this.infraForm4Buttons1.BtnDopisz.Text = "&Dopisz pozycję";
            this.infraForm4Buttons1.BtnDopisz.UseVisualStyleBackColor = true;
            this.infraForm4Buttons1.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons1.BtnOk.ImageIndex = 0;
            this.infraForm4Buttons1.BtnOk.Location = new System.Drawing.Point(174, 29);
            this.infraForm4Buttons1.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons1.BtnOk.Name = "btnOk";
            this.infraForm4Buttons1.BtnOk.Size = new System.Drawing.Size(145, 23);
            this.infraForm4Buttons1.BtnOk.TabIndex = 1;
            this.infraForm4Buttons1.BtnOk.Text = "Dopisz dodatkowe koszty";
            this.infraForm4Buttons1.BtnOk.UseVisualStyleBackColor = true;
            this.infraForm4Buttons1.BtnOk.Visible = false;
            this.infraForm4Buttons1.BtnOkVisible = false;
            this.infraForm4Buttons1.BtnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons1.BtnUsun.ImageIndex = 3;
            this.infraForm4Buttons1.BtnUsun.Location = new System.Drawing.Point(292, 0);
            this.infraForm4Buttons1.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons1.BtnUsun.Name = "btnUsun";
            this.infraForm4Buttons1.BtnUsun.Size = new System.Drawing.Size(135, 23);
            this.infraForm4Buttons1.BtnUsun.TabIndex = 4;
            this.infraForm4Buttons1.BtnUsun.Text = "&Usuń pozycję";
            this.infraForm4Buttons1.BtnUsun.UseVisualStyleBackColor = true;
            this.infraForm4Buttons1.BtnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons1.BtnZmien.ImageIndex = 2;
            this.infraForm4Buttons1.BtnZmien.Location = new System.Drawing.Point(151, 0);
            this.infraForm4Buttons1.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons1.BtnZmien.Name = "btnZmien";
            this.infraForm4Buttons1.BtnZmien.Size = new System.Drawing.Size(135, 23);
            this.infraForm4Buttons1.BtnZmien.TabIndex = 3;
            this.infraForm4Buttons1.BtnZmien.Text = "&Zmień pozycję";
            this.infraForm4Buttons1.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm4Buttons1.Location = new System.Drawing.Point(558, 14);
            this.infraForm4Buttons1.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons1.Name = "infraForm4Buttons1";
            this.infraForm4Buttons1.Size = new System.Drawing.Size(427, 24);
            this.infraForm4Buttons1.TabIndex = 62;
            this.infraForm4Buttons1.DopiszClick += new System.EventHandler(this.infraForm4Buttons1_DopiszClick);
            this.infraForm4Buttons1.ZmienClick += new System.EventHandler(this.infraForm4Buttons1_ZmienClick);
            this.infraForm4Buttons1.UsunClick += new System.EventHandler(this.infraForm4Buttons1_UsunClick);
            // 
            // btnMelvonia
            // 
            this.btnMelvonia.Location = new System.Drawing.Point(197, 14);
            this.btnMelvonia.Name = "btnMelvonia";
            this.btnMelvonia.Size = new System.Drawing.Size(183, 23);
            this.btnMelvonia.TabIndex = 63;
            this.btnMelvonia.Text = "Pobierz materiały z magazynu";
            this.btnMelvonia.UseVisualStyleBackColor = true;
            this.btnMelvonia.Visible = false;
            this.btnMelvonia.Click += new System.EventHandler(this.btnMelvonia_Click);
            // 
            // FrmZleceniaDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(996, 688);
            this.Controls.Add(this.gridPozWart);
            this.Controls.Add(this.gridPozycje);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FrmZleceniaDM";
            this.ShowIcon = false;
            this.Text = "Zlecenie";
            this.Shown += new System.EventHandler(this.FrmZleceniaDM_Shown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsGrupyProduktow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXMedia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXNagObEw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWaluty)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsZaklady)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxTelOdb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxMiastoOdb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxKodPocztOdb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNrLokaluOdb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNrDomuOdb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNaOdb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxOdbUlica)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSyKth)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsGrupyKontrahentow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsGrupyKontrahentow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsMediaTel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSposobyZaplaty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsJezyki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsStatusy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsStatusy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWartosc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWaluta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataZlecienia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsZrodlaZlecen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsZlecenia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrZlec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminRealizacji)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaKth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKthUlica)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSprawy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSprawy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPozycje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPozycje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsZamowienia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPozWart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWartosci)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infra.Formy.InfraFormExtender ifeExtender;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.BindingSource bdsGrupyProduktow;
        private DSCRMGrupyProduktow ds;
        private System.Windows.Forms.BindingSource bdsXNagObEw;
        private System.Windows.Forms.BindingSource bdsKth;
        private System.Windows.Forms.BindingSource bdsWaluty;
        private System.Windows.Forms.BindingSource bdsXMedia;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox tbUwagi;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private Infra.Formy.InfraNumericEdit txtWartosc;
        private Infra.Formy.InfraC1Combo cbWaluta;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbZrodla;
        private System.Windows.Forms.Label label4;
        private Infra.Formy.InfraTextBox txtKthUlica;
        private Infra.Formy.InfraTextBox txtNaKth;
        private System.Windows.Forms.ComboBox cbXNagObEw;
        private System.Windows.Forms.Label label5;
        private Infra.Formy.InfraDateEdit txtDataZlecienia;
        private Infra.Formy.InfraDateEdit txtTerminRealizacji;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbProdukt;
        private System.Windows.Forms.Label label7;
        private Infra.Formy.InfraTextBox txtNrZlec;
        private System.Windows.Forms.Label label1;
        private Infra.Formy.InfraFlexGrid gridPozycje;
        private System.Windows.Forms.BindingSource bdsPozycje;
        private DSZlecenia dsZamowienia;
        private Infra.Formy.InfraFlexGrid gridPozWart;
        private System.Windows.Forms.BindingSource bdsWartosci;
        private System.Windows.Forms.Panel panel3;
        private Infra.Formy.InfraForm4Buttons infraForm4Buttons1;
        private System.Windows.Forms.ComboBox cbStatusy;
        private System.Windows.Forms.Label label10;
        private DSCRMStatusyRealizacji dsStatusy;
        private System.Windows.Forms.BindingSource bdsStatusy;
        private System.Windows.Forms.ComboBox cbJezyki;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.BindingSource bdsJezyki;
        private System.Windows.Forms.ComboBox cbSposobZaplaty;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.BindingSource bdsSposobyZaplaty;
        private DSZamow dsSprawy;
        private System.Windows.Forms.BindingSource bdsSprawy;
        private Infra.Formy.InfraCombo cbKthMail;
        private System.Windows.Forms.Button btnDodatkoweKoszty;
        private System.Windows.Forms.RadioButton rbnKomorkowy;
        private System.Windows.Forms.RadioButton rbnStacjonarny;
        private Infra.Formy.InfraCombo cbKthTel;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.BindingSource bdsMediaTel;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tbxZrodloNick;
        private System.Windows.Forms.ComboBox cbHandlowcy;
        private System.Windows.Forms.Label lblOpiekun;
        private Infra.GarmeTor.GrupyKontrahentow.DSGrupyKontrahentow dsGrupyKontrahentow;
        private System.Windows.Forms.BindingSource bdsGrupyKontrahentow;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.RadioButton rbtZolta;
        private System.Windows.Forms.RadioButton rbtZielona;
        private System.Windows.Forms.RadioButton rbtNiebieska;
        private System.Windows.Forms.RadioButton rbtCzerwona;
        private System.Windows.Forms.RadioButton rbtPusta;
        private System.Windows.Forms.Button btnHistoria;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblNrFakt;
        private Infra.Formy.InfraKthCombo cbxSyKth;
        private System.Windows.Forms.BindingSource bdsZrodlaZlecen;
        private DSZlecenia dsZlecenia;
        private System.Windows.Forms.TextBox tbUwagiFakt;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label18;
        private Infra.Formy.InfraTextBox tbxNrLokaluOdb;
        private Infra.Formy.InfraTextBox tbxNrDomuOdb;
        private Infra.Formy.InfraTextBox tbxNaOdb;
        private Infra.Formy.InfraTextBox tbxOdbUlica;
        private System.Windows.Forms.Label label19;
        private Infra.Formy.InfraTextBox tbxMiastoOdb;
        private Infra.Formy.InfraTextBox tbxKodPocztOdb;
        private System.Windows.Forms.Label label22;
        private Infra.Formy.InfraTextBox tbxTelOdb;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox cbRealizuje;
        private System.Windows.Forms.Label lblRealizuje;
        private System.Windows.Forms.BindingSource bdsZaklady;
        private System.Windows.Forms.Button btnMelvonia;
    }
}
