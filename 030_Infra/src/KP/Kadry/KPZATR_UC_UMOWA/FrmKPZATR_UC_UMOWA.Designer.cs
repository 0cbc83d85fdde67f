namespace Infra.KP.Kadry.KPZATR_UC_UMOWA
{
    partial class FrmKPZATR_UC_UMOWA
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPZATR_UC_UMOWA));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pnlTab1 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.grbKontoZlecenie = new Infra.KP.Komponent.GrbWczytajKontoZlecenie();
            this.pskMWyplaty = new Infra.Formy.ProstySlownikKontrolka();
            this.pskSyPlacy = new Infra.Formy.ProstySlownikKontrolka();
            this.cmbMPracy = new System.Windows.Forms.ComboBox();
            this.dtpDataZmiany = new Infra.Formy.InfraDateEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.komorkaProstySlStrukt = new Infra.Formy.ProstySlownikStruktKontrolka();
            this.zakladProstySlStrukt = new Infra.Formy.ProstySlownikStruktKontrolka();
            this.labelKomorka = new System.Windows.Forms.Label();
            this.labelZaklad = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.toolStripContainer2 = new System.Windows.Forms.ToolStripContainer();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblOper = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblDataCzas = new System.Windows.Forms.ToolStripStatusLabel();
            this.dgWzor = new Infra.Formy.InfraFlexGrid();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new DSKPZATR_UC_UMOWA();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnAkt = new System.Windows.Forms.Button();
            this.infraForm4Buttons1 = new Infra.Formy.InfraForm4Buttons();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pskRodzajPrzych = new Infra.Formy.ProstySlownikKontrolka();
            this.label6 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.dgRachunki = new Infra.Formy.InfraFlexGrid();
            this.bdsRachunki = new System.Windows.Forms.BindingSource(this.components);
            this.panel7 = new System.Windows.Forms.Panel();
            this.txtNrListy = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.btnUsunRate = new System.Windows.Forms.Button();
            this.btnNowaRata = new System.Windows.Forms.Button();
            this.btnWycofaj = new System.Windows.Forms.Button();
            this.btnZmienRach = new System.Windows.Forms.Button();
            this.btnTworzRachunek = new System.Windows.Forms.Button();
            this.btnSkladniki = new System.Windows.Forms.Button();
            this.btnDrukuj = new System.Windows.Forms.Button();
            this.btnZListy = new System.Windows.Forms.Button();
            this.btnDoListy = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtDoWyplWart = new System.Windows.Forms.TextBox();
            this.txtPodatekWart = new System.Windows.Forms.TextBox();
            this.txtUbZdrOdlWart = new System.Windows.Forms.TextBox();
            this.txtUbZdrWart = new System.Windows.Forms.TextBox();
            this.txtPodstPodWart = new System.Windows.Forms.TextBox();
            this.txtKosztUzPrzyWart = new System.Windows.Forms.TextBox();
            this.txtSklZusUbWart = new System.Windows.Forms.TextBox();
            this.txtWartBruttoWart = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtPodatek = new System.Windows.Forms.TextBox();
            this.txtUbZdrOdl = new System.Windows.Forms.TextBox();
            this.txtUbZdr = new System.Windows.Forms.TextBox();
            this.txtKosztUzPrzy = new System.Windows.Forms.TextBox();
            this.txtSklZusUb = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.nudWyplata = new Infra.Formy.InfraNumericEdit();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.nudCoIleWyplata = new Infra.Formy.InfraNumericEdit();
            this.nudIloscRat = new Infra.Formy.InfraNumericEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNrEwid = new System.Windows.Forms.TextBox();
            this.txtNazIm = new System.Windows.Forms.TextBox();
            this.ucWarunkiUmowyPanel = new Infra.KP.Komponent.UCWarunkiUmowyPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnZmien = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.txtSklPPKDoPodatku = new System.Windows.Forms.TextBox();
            this.txtSklPPKPracodawcy = new System.Windows.Forms.TextBox();
            this.txtSklPPKPotracone = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.pnlTab1.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataZmiany)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.toolStripContainer2.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer2.ContentPanel.SuspendLayout();
            this.toolStripContainer2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgWzor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRachunki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRachunki)).BeginInit();
            this.panel7.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWyplata)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCoIleWyplata)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIloscRat)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.tabControl1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.panel1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.panel2);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(900, 651);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(900, 676);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 62);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(900, 556);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.pnlTab1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(892, 530);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Warunki zatrudnienia";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // pnlTab1
            // 
            this.pnlTab1.Controls.Add(this.panel5);
            this.pnlTab1.Controls.Add(this.pskMWyplaty);
            this.pnlTab1.Controls.Add(this.pskSyPlacy);
            this.pnlTab1.Controls.Add(this.cmbMPracy);
            this.pnlTab1.Controls.Add(this.dtpDataZmiany);
            this.pnlTab1.Controls.Add(this.label5);
            this.pnlTab1.Controls.Add(this.label4);
            this.pnlTab1.Controls.Add(this.label3);
            this.pnlTab1.Controls.Add(this.label2);
            this.pnlTab1.Controls.Add(this.komorkaProstySlStrukt);
            this.pnlTab1.Controls.Add(this.zakladProstySlStrukt);
            this.pnlTab1.Controls.Add(this.labelKomorka);
            this.pnlTab1.Controls.Add(this.labelZaklad);
            this.pnlTab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTab1.Enabled = false;
            this.pnlTab1.Location = new System.Drawing.Point(3, 3);
            this.pnlTab1.Name = "pnlTab1";
            this.pnlTab1.Size = new System.Drawing.Size(886, 524);
            this.pnlTab1.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.grbKontoZlecenie);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 229);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(886, 295);
            this.panel5.TabIndex = 12;
            // 
            // grbKontoZlecenie
            // 
            this.grbKontoZlecenie.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbKontoZlecenie.Komorka = "";
            this.grbKontoZlecenie.Location = new System.Drawing.Point(0, 0);
            this.grbKontoZlecenie.Name = "grbKontoZlecenie";
            this.grbKontoZlecenie.OkresO = -1;
            this.grbKontoZlecenie.PominRodzajKosztow = true;
            this.grbKontoZlecenie.ReadOnly = false;
            this.grbKontoZlecenie.Size = new System.Drawing.Size(886, 122);
            this.grbKontoZlecenie.SyStan = "";
            this.grbKontoZlecenie.SyZak = "";
            this.grbKontoZlecenie.TabIndex = 0;
            this.grbKontoZlecenie.Zlecenie = "";
            // 
            // pskMWyplaty
            // 
            this.pskMWyplaty._MaskaInfra = false;
            this.pskMWyplaty._NazwaPola = "Miejsce wypłaty";
            this.pskMWyplaty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pskMWyplaty.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskMWyplaty.CzlonPo = "";
            this.pskMWyplaty.CzlonPrzed = "XMW";
            this.pskMWyplaty.EditMask = null;
            this.pskMWyplaty.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskMWyplaty.KlasaDziedzinowa = "Infra.GarmeTor.Refleksja.CntrlRefleksja";
            this.pskMWyplaty.Location = new System.Drawing.Point(143, 203);
            this.pskMWyplaty.MaxLength = 2;
            this.pskMWyplaty.Name = "pskMWyplaty";
            this.pskMWyplaty.NullText = null;
            this.pskMWyplaty.PlikDLL = "garmetor.dll";
            this.pskMWyplaty.Size = new System.Drawing.Size(719, 20);
            this.pskMWyplaty.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskMWyplaty.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskMWyplaty.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskMWyplaty.TabIndex = 11;
            this.pskMWyplaty.Wartosc = null;
            this.pskMWyplaty.OnSzukajClick += new Infra.Formy.Szukaj(this.pskMWyplaty_OnSzukajClick);
            this.pskMWyplaty.OnTextChange += new Infra.Formy.TextChange(this.pskMWyplaty_OnTextChange);
            // 
            // pskSyPlacy
            // 
            this.pskSyPlacy._MaskaInfra = false;
            this.pskSyPlacy._NazwaPola = "System płacy";
            this.pskSyPlacy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pskSyPlacy.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskSyPlacy.CzlonPo = "";
            this.pskSyPlacy.CzlonPrzed = "XSW";
            this.pskSyPlacy.EditMask = null;
            this.pskSyPlacy.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskSyPlacy.KlasaDziedzinowa = "Infra.GarmeTor.Refleksja.CntrlRefleksja";
            this.pskSyPlacy.Location = new System.Drawing.Point(143, 172);
            this.pskSyPlacy.MaxLength = 3;
            this.pskSyPlacy.Name = "pskSyPlacy";
            this.pskSyPlacy.NullText = null;
            this.pskSyPlacy.PlikDLL = "garmetor.dll";
            this.pskSyPlacy.Size = new System.Drawing.Size(719, 20);
            this.pskSyPlacy.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskSyPlacy.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskSyPlacy.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskSyPlacy.TabIndex = 9;
            this.pskSyPlacy.Wartosc = null;
            this.pskSyPlacy.OnSzukajClick += new Infra.Formy.Szukaj(this.pskSyPlacy_OnSzukajClick);
            this.pskSyPlacy.OnTextChange += new Infra.Formy.TextChange(this.pskSyPlacy_OnTextChange);
            // 
            // cmbMPracy
            // 
            this.cmbMPracy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbMPracy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMPracy.FormattingEnabled = true;
            this.cmbMPracy.Items.AddRange(new object[] {
            "W siedzibie zamawiającego",
            "Poza siedzibą zamawiającego"});
            this.cmbMPracy.Location = new System.Drawing.Point(143, 125);
            this.cmbMPracy.Name = "cmbMPracy";
            this.cmbMPracy.Size = new System.Drawing.Size(719, 21);
            this.cmbMPracy.TabIndex = 7;
            this.cmbMPracy.SelectedValueChanged += new System.EventHandler(this.cmbMPracy_SelectedValueChanged);
            // 
            // dtpDataZmiany
            // 
            this.dtpDataZmiany._NazwaPola = "Data zmiany";
            this.dtpDataZmiany._Wymagane = true;
            this.dtpDataZmiany.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.dtpDataZmiany.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.dtpDataZmiany.Calendar.UIStrings.Content = new string[] {
            "&Clear:&Wyczyść",
            "&Today:&Dziś"};
            this.dtpDataZmiany.EmptyAsNull = true;
            this.dtpDataZmiany.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.dtpDataZmiany.Location = new System.Drawing.Point(143, 7);
            this.dtpDataZmiany.Name = "dtpDataZmiany";
            this.dtpDataZmiany.Size = new System.Drawing.Size(154, 20);
            this.dtpDataZmiany.TabIndex = 1;
            this.dtpDataZmiany.Tag = null;
            this.dtpDataZmiany.ValueChanged += new System.EventHandler(this.dtpDataZmiany_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 206);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(83, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Miejsce wypłaty";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 175);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "System płacy";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 128);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Miejsce pracy";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Data zmiany";
            // 
            // komorkaProstySlStrukt
            // 
            this.komorkaProstySlStrukt._MaskaInfra = false;
            this.komorkaProstySlStrukt._Nazwa = "Komórka organizacyjna";
            this.komorkaProstySlStrukt._NazwaPola = "Komórka";
            this.komorkaProstySlStrukt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.komorkaProstySlStrukt.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.komorkaProstySlStrukt.CzlonPo = "";
            this.komorkaProstySlStrukt.CzlonPrzed = "";
            this.komorkaProstySlStrukt.EditMask = null;
            this.komorkaProstySlStrukt.EditorBackColor = System.Drawing.SystemColors.Window;
            this.komorkaProstySlStrukt.KlasaDziedzinowa = "Infra.KP.Slowniki.KPSlKOrg";
            this.komorkaProstySlStrukt.Location = new System.Drawing.Point(143, 80);
            this.komorkaProstySlStrukt.MaxLength = 7;
            this.komorkaProstySlStrukt.Name = "komorkaProstySlStrukt";
            this.komorkaProstySlStrukt.NullText = null;
            this.komorkaProstySlStrukt.PlikDLL = "kpnet.dll";
            this.komorkaProstySlStrukt.Size = new System.Drawing.Size(719, 20);
            this.komorkaProstySlStrukt.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.komorkaProstySlStrukt.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.komorkaProstySlStrukt.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.komorkaProstySlStrukt.TabIndex = 5;
            this.komorkaProstySlStrukt.Wartosc = null;
            this.komorkaProstySlStrukt.Wymagane = false;
            this.komorkaProstySlStrukt.OnStrukturaClick += new Infra.Formy.ProstySlownikStruktKontrolka.Struktura(this.komorkaProstySlStrukt_OnStrukturaClick);
            this.komorkaProstySlStrukt.OnSzukajClick += new Infra.Formy.Szukaj(this.komorkaProstySlStrukt_OnSzukajClick);
            this.komorkaProstySlStrukt.OnTextChange += new Infra.Formy.TextChange(this.komorkaProstySlStrukt_OnTextChange);
            // 
            // zakladProstySlStrukt
            // 
            this.zakladProstySlStrukt._MaskaInfra = false;
            this.zakladProstySlStrukt._Nazwa = "Zakład";
            this.zakladProstySlStrukt._NazwaPola = "Zakład";
            this.zakladProstySlStrukt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.zakladProstySlStrukt.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.zakladProstySlStrukt.CzlonPo = "";
            this.zakladProstySlStrukt.CzlonPrzed = "";
            this.zakladProstySlStrukt.EditMask = null;
            this.zakladProstySlStrukt.EditorBackColor = System.Drawing.SystemColors.Window;
            this.zakladProstySlStrukt.KlasaDziedzinowa = "Infra.GarmeTor.XZaklady";
            this.zakladProstySlStrukt.Location = new System.Drawing.Point(143, 50);
            this.zakladProstySlStrukt.MaxLength = 3;
            this.zakladProstySlStrukt.Name = "zakladProstySlStrukt";
            this.zakladProstySlStrukt.NullText = null;
            this.zakladProstySlStrukt.PlikDLL = "garmetor.dll";
            this.zakladProstySlStrukt.Size = new System.Drawing.Size(719, 20);
            this.zakladProstySlStrukt.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.zakladProstySlStrukt.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.zakladProstySlStrukt.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.zakladProstySlStrukt.TabIndex = 3;
            this.zakladProstySlStrukt.Wartosc = null;
            this.zakladProstySlStrukt.Wymagane = false;
            this.zakladProstySlStrukt.OnStrukturaClick += new Infra.Formy.ProstySlownikStruktKontrolka.Struktura(this.zakladProstySlStrukt_OnStrukturaClick);
            this.zakladProstySlStrukt.OnSzukajClick += new Infra.Formy.Szukaj(this.zakladProstySlStrukt_OnSzukajClick);
            this.zakladProstySlStrukt.OnTextChange += new Infra.Formy.TextChange(this.zakladProstySlStrukt_OnTextChange);
            // 
            // labelKomorka
            // 
            this.labelKomorka.AutoSize = true;
            this.labelKomorka.Location = new System.Drawing.Point(14, 83);
            this.labelKomorka.Name = "labelKomorka";
            this.labelKomorka.Size = new System.Drawing.Size(89, 13);
            this.labelKomorka.TabIndex = 4;
            this.labelKomorka.Text = "Komórka organiz.";
            // 
            // labelZaklad
            // 
            this.labelZaklad.AutoSize = true;
            this.labelZaklad.Location = new System.Drawing.Point(14, 53);
            this.labelZaklad.Name = "labelZaklad";
            this.labelZaklad.Size = new System.Drawing.Size(42, 13);
            this.labelZaklad.TabIndex = 2;
            this.labelZaklad.Text = "Zakład";
            // 
            // tabPage4
            // 
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(892, 530);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "ZUS";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.toolStripContainer2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(892, 530);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Składniki umowy-wzór";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // toolStripContainer2
            // 
            this.toolStripContainer2.BottomToolStripPanel.Controls.Add(this.statusStrip1);
            this.toolStripContainer2.ContentPanel.Controls.Add(this.dgWzor);
            this.toolStripContainer2.ContentPanel.Controls.Add(this.panel3);
            this.toolStripContainer2.ContentPanel.Controls.Add(this.panel4);
            this.toolStripContainer2.ContentPanel.Size = new System.Drawing.Size(886, 477);
            this.toolStripContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer2.Location = new System.Drawing.Point(3, 3);
            this.toolStripContainer2.Name = "toolStripContainer2";
            this.toolStripContainer2.Size = new System.Drawing.Size(886, 524);
            this.toolStripContainer2.TabIndex = 3;
            this.toolStripContainer2.Text = "toolStripContainer2";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.lblOper,
            this.lblDataCzas});
            this.statusStrip1.Location = new System.Drawing.Point(0, 0);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(886, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 2;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel1.Text = "Ostatnia aktualizacja:";
            // 
            // lblOper
            // 
            this.lblOper.Name = "lblOper";
            this.lblOper.Size = new System.Drawing.Size(38, 17);
            this.lblOper.Text = "{brak}";
            // 
            // lblDataCzas
            // 
            this.lblDataCzas.Name = "lblDataCzas";
            this.lblDataCzas.Size = new System.Drawing.Size(0, 17);
            // 
            // dgWzor
            // 
            this.dgWzor.AutoSearchDelay = 5D;
            this.dgWzor.ColumnInfo = resources.GetString("dgWzor.ColumnInfo");
            this.dgWzor.DataSource = this.bds;
            this.dgWzor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgWzor.FiltrIgnorujKolumne = null;
            this.dgWzor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgWzor.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.dgWzor.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.dgWzor.Location = new System.Drawing.Point(0, 33);
            this.dgWzor.Name = "dgWzor";
            this.dgWzor.OriginalFilter = "";
            this.dgWzor.Rows.Count = 2;
            this.dgWzor.Rows.DefaultSize = 17;
            this.dgWzor.Rows.Fixed = 2;
            this.dgWzor.Size = new System.Drawing.Size(886, 408);
            this.dgWzor.StyleInfo = resources.GetString("dgWzor.StyleInfo");
            this.dgWzor.TabIndex = 1;
            // 
            // bds
            // 
            this.bds.DataMember = "KPUCPlaceWzor";
            this.bds.DataSource = this.ds;
            this.bds.Filter = "";
            this.bds.CurrentChanged += new System.EventHandler(this.bds_CurrentChanged);
            // 
            // ds
            // 
            this.ds.DataSetName = "DSKPZATR_UC_UMOWA";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnAkt);
            this.panel3.Controls.Add(this.infraForm4Buttons1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 441);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(886, 36);
            this.panel3.TabIndex = 2;
            // 
            // btnAkt
            // 
            this.btnAkt.Image = global::Infra.KP.Properties.Resources.generuj;
            this.btnAkt.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAkt.Location = new System.Drawing.Point(539, 7);
            this.btnAkt.Name = "btnAkt";
            this.btnAkt.Size = new System.Drawing.Size(100, 23);
            this.btnAkt.TabIndex = 1;
            this.btnAkt.Text = "A&ktualizuj";
            this.btnAkt.UseVisualStyleBackColor = true;
            this.btnAkt.Click += new System.EventHandler(this.btnAkt_Click);
            // 
            // infraForm4Buttons1
            // 
            this.infraForm4Buttons1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons1.BtnDopisz.ImageIndex = 1;
            this.infraForm4Buttons1.BtnDopisz.Location = new System.Drawing.Point(82, 0);
            this.infraForm4Buttons1.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons1.BtnDopisz.Name = "btnDopisz";
            this.infraForm4Buttons1.BtnDopisz.TabIndex = 2;
            this.infraForm4Buttons1.BtnDopisz.Text = "&Dopisz";
            this.infraForm4Buttons1.BtnDopisz.UseVisualStyleBackColor = true;
            this.infraForm4Buttons1.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons1.BtnOk.ImageIndex = 0;
            this.infraForm4Buttons1.BtnOk.Location = new System.Drawing.Point(1, 6);
            this.infraForm4Buttons1.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons1.BtnOk.Name = "btnOk";
            this.infraForm4Buttons1.BtnOk.TabIndex = 1;
            this.infraForm4Buttons1.BtnOk.Text = "&OK";
            this.infraForm4Buttons1.BtnOk.UseVisualStyleBackColor = true;
            this.infraForm4Buttons1.BtnOk.Visible = false;
            this.infraForm4Buttons1.BtnOkVisible = false;
            this.infraForm4Buttons1.BtnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons1.BtnUsun.ImageIndex = 3;
            this.infraForm4Buttons1.BtnUsun.Location = new System.Drawing.Point(244, 0);
            this.infraForm4Buttons1.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons1.BtnUsun.Name = "btnUsun";
            this.infraForm4Buttons1.BtnUsun.TabIndex = 4;
            this.infraForm4Buttons1.BtnUsun.Text = "&Usuń";
            this.infraForm4Buttons1.BtnUsun.UseVisualStyleBackColor = true;
            this.infraForm4Buttons1.BtnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons1.BtnZmien.ImageIndex = 2;
            this.infraForm4Buttons1.BtnZmien.Location = new System.Drawing.Point(163, 0);
            this.infraForm4Buttons1.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons1.BtnZmien.Name = "btnZmien";
            this.infraForm4Buttons1.BtnZmien.TabIndex = 3;
            this.infraForm4Buttons1.BtnZmien.Text = "&Zmień";
            this.infraForm4Buttons1.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm4Buttons1.Enabled = false;
            this.infraForm4Buttons1.Location = new System.Drawing.Point(562, 7);
            this.infraForm4Buttons1.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons1.Name = "infraForm4Buttons1";
            this.infraForm4Buttons1.Size = new System.Drawing.Size(319, 24);
            this.infraForm4Buttons1.TabIndex = 0;
            this.infraForm4Buttons1.OkClick += new System.EventHandler(this.infraForm4Buttons1_OkClick);
            this.infraForm4Buttons1.DopiszClick += new System.EventHandler(this.infraForm4Buttons1_DopiszClick);
            this.infraForm4Buttons1.ZmienClick += new System.EventHandler(this.infraForm4Buttons1_ZmienClick);
            this.infraForm4Buttons1.UsunClick += new System.EventHandler(this.infraForm4Buttons1_UsunClick);
            this.infraForm4Buttons1.Load += new System.EventHandler(this.infraForm4Buttons1_Load);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.pskRodzajPrzych);
            this.panel4.Controls.Add(this.label6);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(886, 33);
            this.panel4.TabIndex = 0;
            // 
            // pskRodzajPrzych
            // 
            this.pskRodzajPrzych._MaskaInfra = false;
            this.pskRodzajPrzych._NazwaPola = "Rodzaj przychodu";
            this.pskRodzajPrzych.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pskRodzajPrzych.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskRodzajPrzych.CzlonPo = "";
            this.pskRodzajPrzych.CzlonPrzed = "";
            this.pskRodzajPrzych.EditMask = null;
            this.pskRodzajPrzych.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskRodzajPrzych.Enabled = false;
            this.pskRodzajPrzych.KlasaDziedzinowa = "Infra.KP.Slowniki.KPSlRodzPrzy";
            this.pskRodzajPrzych.Location = new System.Drawing.Point(103, 6);
            this.pskRodzajPrzych.MaxLength = 7;
            this.pskRodzajPrzych.Name = "pskRodzajPrzych";
            this.pskRodzajPrzych.NullText = null;
            this.pskRodzajPrzych.PlikDLL = "kpnet.dll";
            this.pskRodzajPrzych.Size = new System.Drawing.Size(779, 20);
            this.pskRodzajPrzych.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskRodzajPrzych.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskRodzajPrzych.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskRodzajPrzych.TabIndex = 1;
            this.pskRodzajPrzych.Wartosc = null;
            this.pskRodzajPrzych.OnSzukajClick += new Infra.Formy.Szukaj(this.pskRodzajPrzych_OnSzukajClick);
            this.pskRodzajPrzych.OnTextChange += new Infra.Formy.TextChange(this.pskRodzajPrzych_OnTextChange);
            this.pskRodzajPrzych._CustomValidation += new Infra.Formy.ValidateControl(this.pskRodzajPrzych__CustomValidation);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(92, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Rodzaj przychodu";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.panel6);
            this.tabPage3.Controls.Add(this.groupBox1);
            this.tabPage3.Controls.Add(this.groupBox3);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(892, 530);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Rachunki";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.dgRachunki);
            this.panel6.Controls.Add(this.panel7);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(892, 186);
            this.panel6.TabIndex = 0;
            // 
            // dgRachunki
            // 
            this.dgRachunki.AutoSearchDelay = 5D;
            this.dgRachunki.ColumnInfo = resources.GetString("dgRachunki.ColumnInfo");
            this.dgRachunki.DataSource = this.bdsRachunki;
            this.dgRachunki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgRachunki.FiltrIgnorujKolumne = null;
            this.dgRachunki.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgRachunki.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.dgRachunki.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.dgRachunki.Location = new System.Drawing.Point(0, 0);
            this.dgRachunki.Name = "dgRachunki";
            this.dgRachunki.OriginalFilter = "";
            this.dgRachunki.Rows.Count = 2;
            this.dgRachunki.Rows.DefaultSize = 17;
            this.dgRachunki.Rows.Fixed = 2;
            this.dgRachunki.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
            this.dgRachunki.Size = new System.Drawing.Size(892, 154);
            this.dgRachunki.StyleInfo = resources.GetString("dgRachunki.StyleInfo");
            this.dgRachunki.TabIndex = 0;
            this.dgRachunki.TestujMozliwoscEdycjiDlaTabulacji += new System.EventHandler<C1.Win.C1FlexGrid.RowColEventArgs>(this.dgRachunki_TestujMozliwoscEdycjiDlaTabulacji);
            this.dgRachunki.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.dgRachunki_BeforeEdit);
            this.dgRachunki.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.dgRachunki_AfterEdit);
            this.dgRachunki.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.dgRachunki_CellButtonClick);
            // 
            // bdsRachunki
            // 
            this.bdsRachunki.DataMember = "Rachunki";
            this.bdsRachunki.DataSource = this.ds;
            this.bdsRachunki.Filter = "";
            this.bdsRachunki.CurrentChanged += new System.EventHandler(this.bdsRachunki_CurrentChanged);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.txtNrListy);
            this.panel7.Controls.Add(this.label26);
            this.panel7.Controls.Add(this.btnUsunRate);
            this.panel7.Controls.Add(this.btnNowaRata);
            this.panel7.Controls.Add(this.btnWycofaj);
            this.panel7.Controls.Add(this.btnZmienRach);
            this.panel7.Controls.Add(this.btnTworzRachunek);
            this.panel7.Controls.Add(this.btnSkladniki);
            this.panel7.Controls.Add(this.btnDrukuj);
            this.panel7.Controls.Add(this.btnZListy);
            this.panel7.Controls.Add(this.btnDoListy);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(0, 154);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(892, 32);
            this.panel7.TabIndex = 1;
            // 
            // txtNrListy
            // 
            this.txtNrListy.Location = new System.Drawing.Point(63, 7);
            this.txtNrListy.Name = "txtNrListy";
            this.txtNrListy.ReadOnly = true;
            this.txtNrListy.Size = new System.Drawing.Size(92, 20);
            this.txtNrListy.TabIndex = 1;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(3, 10);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(54, 13);
            this.label26.TabIndex = 0;
            this.label26.Text = "Lista płac";
            // 
            // btnUsunRate
            // 
            this.btnUsunRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUsunRate.Location = new System.Drawing.Point(242, 5);
            this.btnUsunRate.Name = "btnUsunRate";
            this.btnUsunRate.Size = new System.Drawing.Size(75, 23);
            this.btnUsunRate.TabIndex = 3;
            this.btnUsunRate.Text = "Usuń ratę";
            this.btnUsunRate.UseVisualStyleBackColor = true;
            this.btnUsunRate.Click += new System.EventHandler(this.btnUsunRate_Click);
            // 
            // btnNowaRata
            // 
            this.btnNowaRata.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNowaRata.Location = new System.Drawing.Point(161, 5);
            this.btnNowaRata.Name = "btnNowaRata";
            this.btnNowaRata.Size = new System.Drawing.Size(75, 23);
            this.btnNowaRata.TabIndex = 2;
            this.btnNowaRata.Text = "Nowa rata";
            this.btnNowaRata.UseVisualStyleBackColor = true;
            this.btnNowaRata.Click += new System.EventHandler(this.btnNowaRata_Click);
            // 
            // btnWycofaj
            // 
            this.btnWycofaj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWycofaj.Location = new System.Drawing.Point(809, 5);
            this.btnWycofaj.Name = "btnWycofaj";
            this.btnWycofaj.Size = new System.Drawing.Size(75, 23);
            this.btnWycofaj.TabIndex = 10;
            this.btnWycofaj.Text = "Wycofaj";
            this.btnWycofaj.UseVisualStyleBackColor = true;
            this.btnWycofaj.Click += new System.EventHandler(this.btnWycofaj_Click);
            // 
            // btnZmienRach
            // 
            this.btnZmienRach.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZmienRach.Image = global::Infra.KP.Properties.Resources.Modyfikacja;
            this.btnZmienRach.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZmienRach.Location = new System.Drawing.Point(728, 5);
            this.btnZmienRach.Name = "btnZmienRach";
            this.btnZmienRach.Size = new System.Drawing.Size(75, 23);
            this.btnZmienRach.TabIndex = 9;
            this.btnZmienRach.Text = "Zmień";
            this.btnZmienRach.UseVisualStyleBackColor = true;
            this.btnZmienRach.Click += new System.EventHandler(this.btnZmienRach_Click);
            // 
            // btnTworzRachunek
            // 
            this.btnTworzRachunek.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTworzRachunek.Location = new System.Drawing.Point(647, 5);
            this.btnTworzRachunek.Name = "btnTworzRachunek";
            this.btnTworzRachunek.Size = new System.Drawing.Size(75, 23);
            this.btnTworzRachunek.TabIndex = 8;
            this.btnTworzRachunek.Text = "Twórz rach.";
            this.btnTworzRachunek.UseVisualStyleBackColor = true;
            this.btnTworzRachunek.Click += new System.EventHandler(this.btnTworzNowy_Click);
            // 
            // btnSkladniki
            // 
            this.btnSkladniki.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSkladniki.Location = new System.Drawing.Point(566, 5);
            this.btnSkladniki.Name = "btnSkladniki";
            this.btnSkladniki.Size = new System.Drawing.Size(75, 23);
            this.btnSkladniki.TabIndex = 7;
            this.btnSkladniki.Text = "Składniki";
            this.btnSkladniki.UseVisualStyleBackColor = true;
            this.btnSkladniki.Click += new System.EventHandler(this.btnSkladniki_Click);
            // 
            // btnDrukuj
            // 
            this.btnDrukuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDrukuj.Image = global::Infra.KP.Properties.Resources.Drukowanie;
            this.btnDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDrukuj.Location = new System.Drawing.Point(485, 5);
            this.btnDrukuj.Name = "btnDrukuj";
            this.btnDrukuj.Size = new System.Drawing.Size(75, 23);
            this.btnDrukuj.TabIndex = 6;
            this.btnDrukuj.Text = "Drukuj";
            this.btnDrukuj.UseVisualStyleBackColor = true;
            this.btnDrukuj.Visible = false;
            // 
            // btnZListy
            // 
            this.btnZListy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZListy.Location = new System.Drawing.Point(404, 5);
            this.btnZListy.Name = "btnZListy";
            this.btnZListy.Size = new System.Drawing.Size(75, 23);
            this.btnZListy.TabIndex = 5;
            this.btnZListy.Text = "Z listy";
            this.btnZListy.UseVisualStyleBackColor = true;
            this.btnZListy.Click += new System.EventHandler(this.btnZListy_Click);
            // 
            // btnDoListy
            // 
            this.btnDoListy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDoListy.Location = new System.Drawing.Point(323, 5);
            this.btnDoListy.Name = "btnDoListy";
            this.btnDoListy.Size = new System.Drawing.Size(75, 23);
            this.btnDoListy.TabIndex = 4;
            this.btnDoListy.Text = "Do listy";
            this.btnDoListy.UseVisualStyleBackColor = true;
            this.btnDoListy.Click += new System.EventHandler(this.btnDoListy_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtSklPPKDoPodatku);
            this.groupBox1.Controls.Add(this.txtSklPPKPracodawcy);
            this.groupBox1.Controls.Add(this.txtSklPPKPotracone);
            this.groupBox1.Controls.Add(this.label30);
            this.groupBox1.Controls.Add(this.label31);
            this.groupBox1.Controls.Add(this.label32);
            this.groupBox1.Controls.Add(this.label29);
            this.groupBox1.Controls.Add(this.label28);
            this.groupBox1.Controls.Add(this.label27);
            this.groupBox1.Controls.Add(this.txtDoWyplWart);
            this.groupBox1.Controls.Add(this.txtPodatekWart);
            this.groupBox1.Controls.Add(this.txtUbZdrOdlWart);
            this.groupBox1.Controls.Add(this.txtUbZdrWart);
            this.groupBox1.Controls.Add(this.txtPodstPodWart);
            this.groupBox1.Controls.Add(this.txtKosztUzPrzyWart);
            this.groupBox1.Controls.Add(this.txtSklZusUbWart);
            this.groupBox1.Controls.Add(this.txtWartBruttoWart);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.txtPodatek);
            this.groupBox1.Controls.Add(this.txtUbZdrOdl);
            this.groupBox1.Controls.Add(this.txtUbZdr);
            this.groupBox1.Controls.Add(this.txtKosztUzPrzy);
            this.groupBox1.Controls.Add(this.txtSklZusUb);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(0, 186);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(892, 249);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Rozliczenie";
            // 
            // txtDoWyplWart
            // 
            this.txtDoWyplWart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtDoWyplWart.Location = new System.Drawing.Point(308, 223);
            this.txtDoWyplWart.Name = "txtDoWyplWart";
            this.txtDoWyplWart.ReadOnly = true;
            this.txtDoWyplWart.Size = new System.Drawing.Size(134, 20);
            this.txtDoWyplWart.TabIndex = 28;
            // 
            // txtPodatekWart
            // 
            this.txtPodatekWart.Location = new System.Drawing.Point(308, 193);
            this.txtPodatekWart.Name = "txtPodatekWart";
            this.txtPodatekWart.ReadOnly = true;
            this.txtPodatekWart.Size = new System.Drawing.Size(134, 20);
            this.txtPodatekWart.TabIndex = 25;
            // 
            // txtUbZdrOdlWart
            // 
            this.txtUbZdrOdlWart.Location = new System.Drawing.Point(308, 163);
            this.txtUbZdrOdlWart.Name = "txtUbZdrOdlWart";
            this.txtUbZdrOdlWart.ReadOnly = true;
            this.txtUbZdrOdlWart.Size = new System.Drawing.Size(134, 20);
            this.txtUbZdrOdlWart.TabIndex = 21;
            // 
            // txtUbZdrWart
            // 
            this.txtUbZdrWart.Location = new System.Drawing.Point(308, 133);
            this.txtUbZdrWart.Name = "txtUbZdrWart";
            this.txtUbZdrWart.ReadOnly = true;
            this.txtUbZdrWart.Size = new System.Drawing.Size(134, 20);
            this.txtUbZdrWart.TabIndex = 17;
            // 
            // txtPodstPodWart
            // 
            this.txtPodstPodWart.Location = new System.Drawing.Point(308, 103);
            this.txtPodstPodWart.Name = "txtPodstPodWart";
            this.txtPodstPodWart.ReadOnly = true;
            this.txtPodstPodWart.Size = new System.Drawing.Size(134, 20);
            this.txtPodstPodWart.TabIndex = 13;
            // 
            // txtKosztUzPrzyWart
            // 
            this.txtKosztUzPrzyWart.Location = new System.Drawing.Point(308, 73);
            this.txtKosztUzPrzyWart.Name = "txtKosztUzPrzyWart";
            this.txtKosztUzPrzyWart.ReadOnly = true;
            this.txtKosztUzPrzyWart.Size = new System.Drawing.Size(134, 20);
            this.txtKosztUzPrzyWart.TabIndex = 10;
            // 
            // txtSklZusUbWart
            // 
            this.txtSklZusUbWart.Location = new System.Drawing.Point(308, 43);
            this.txtSklZusUbWart.Name = "txtSklZusUbWart";
            this.txtSklZusUbWart.ReadOnly = true;
            this.txtSklZusUbWart.Size = new System.Drawing.Size(134, 20);
            this.txtSklZusUbWart.TabIndex = 6;
            // 
            // txtWartBruttoWart
            // 
            this.txtWartBruttoWart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtWartBruttoWart.Location = new System.Drawing.Point(308, 13);
            this.txtWartBruttoWart.Name = "txtWartBruttoWart";
            this.txtWartBruttoWart.ReadOnly = true;
            this.txtWartBruttoWart.Size = new System.Drawing.Size(134, 20);
            this.txtWartBruttoWart.TabIndex = 2;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label22.Location = new System.Drawing.Point(280, 226);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(14, 13);
            this.label22.TabIndex = 27;
            this.label22.Text = "=";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(280, 196);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(13, 13);
            this.label21.TabIndex = 24;
            this.label21.Text = "=";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(280, 166);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(13, 13);
            this.label20.TabIndex = 20;
            this.label20.Text = "=";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(280, 136);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(13, 13);
            this.label19.TabIndex = 16;
            this.label19.Text = "=";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(280, 106);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(13, 13);
            this.label18.TabIndex = 12;
            this.label18.Text = "=";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(280, 76);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(13, 13);
            this.label17.TabIndex = 9;
            this.label17.Text = "=";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(280, 46);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(13, 13);
            this.label16.TabIndex = 5;
            this.label16.Text = "=";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label15.Location = new System.Drawing.Point(280, 16);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(14, 13);
            this.label15.TabIndex = 1;
            this.label15.Text = "=";
            // 
            // txtPodatek
            // 
            this.txtPodatek.Location = new System.Drawing.Point(201, 193);
            this.txtPodatek.Name = "txtPodatek";
            this.txtPodatek.ReadOnly = true;
            this.txtPodatek.Size = new System.Drawing.Size(66, 20);
            this.txtPodatek.TabIndex = 23;
            // 
            // txtUbZdrOdl
            // 
            this.txtUbZdrOdl.Location = new System.Drawing.Point(201, 163);
            this.txtUbZdrOdl.Name = "txtUbZdrOdl";
            this.txtUbZdrOdl.ReadOnly = true;
            this.txtUbZdrOdl.Size = new System.Drawing.Size(66, 20);
            this.txtUbZdrOdl.TabIndex = 19;
            // 
            // txtUbZdr
            // 
            this.txtUbZdr.Location = new System.Drawing.Point(201, 133);
            this.txtUbZdr.Name = "txtUbZdr";
            this.txtUbZdr.ReadOnly = true;
            this.txtUbZdr.Size = new System.Drawing.Size(66, 20);
            this.txtUbZdr.TabIndex = 15;
            // 
            // txtKosztUzPrzy
            // 
            this.txtKosztUzPrzy.Location = new System.Drawing.Point(201, 73);
            this.txtKosztUzPrzy.Name = "txtKosztUzPrzy";
            this.txtKosztUzPrzy.ReadOnly = true;
            this.txtKosztUzPrzy.Size = new System.Drawing.Size(66, 20);
            this.txtKosztUzPrzy.TabIndex = 8;
            // 
            // txtSklZusUb
            // 
            this.txtSklZusUb.Location = new System.Drawing.Point(201, 43);
            this.txtSklZusUb.Name = "txtSklZusUb";
            this.txtSklZusUb.ReadOnly = true;
            this.txtSklZusUb.Size = new System.Drawing.Size(66, 20);
            this.txtSklZusUb.TabIndex = 4;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label14.Location = new System.Drawing.Point(196, 226);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(71, 13);
            this.label14.TabIndex = 26;
            this.label14.Text = "Do wypłaty";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(14, 196);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(47, 13);
            this.label13.TabIndex = 22;
            this.label13.Text = "Podatek";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(14, 166);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(181, 13);
            this.label12.TabIndex = 18;
            this.label12.Text = "Ub. zdrowotne odliczane od podatku";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(14, 136);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(76, 13);
            this.label11.TabIndex = 14;
            this.label11.Text = "Ub. zdrowotne";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(14, 106);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(96, 13);
            this.label10.TabIndex = 11;
            this.label10.Text = "Podstawa podatku";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(14, 76);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(140, 13);
            this.label9.TabIndex = 7;
            this.label9.Text = "Koszty uzyskania przychodu";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(14, 46);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(137, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Składki ZUS ubezpieczony";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.Location = new System.Drawing.Point(176, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(91, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Wartość brutto";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.nudWyplata);
            this.groupBox3.Controls.Add(this.label23);
            this.groupBox3.Controls.Add(this.label24);
            this.groupBox3.Controls.Add(this.label25);
            this.groupBox3.Controls.Add(this.nudCoIleWyplata);
            this.groupBox3.Controls.Add(this.nudIloscRat);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox3.Location = new System.Drawing.Point(0, 435);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(892, 95);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Informacje o wypłacie";
            // 
            // nudWyplata
            // 
            this.nudWyplata._CyfrPoPrzecinku = 0;
            this.nudWyplata._CyfrPrzedPrzecinkiem = 2;
            this.nudWyplata._KontrolujDlugosc = true;
            this.nudWyplata._NazwaPola = "Wypłata do dnia";
            this.nudWyplata.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.nudWyplata.DataType = typeof(int);
            this.nudWyplata.Location = new System.Drawing.Point(507, 13);
            this.nudWyplata.MaxLength = 2;
            this.nudWyplata.Name = "nudWyplata";
            this.nudWyplata.ReadOnly = true;
            this.nudWyplata.Size = new System.Drawing.Size(66, 20);
            this.nudWyplata.TabIndex = 1;
            this.nudWyplata.Tag = null;
            this.nudWyplata.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(320, 16);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(86, 13);
            this.label23.TabIndex = 0;
            this.label23.Text = "Wypłata do dnia";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(320, 43);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(44, 13);
            this.label24.TabIndex = 2;
            this.label24.Text = "Ilość rat";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(320, 71);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(99, 13);
            this.label25.TabIndex = 4;
            this.label25.Text = "Co ile m-cy wypłata";
            // 
            // nudCoIleWyplata
            // 
            this.nudCoIleWyplata._CyfrPoPrzecinku = 0;
            this.nudCoIleWyplata._CyfrPrzedPrzecinkiem = 2;
            this.nudCoIleWyplata._KontrolujDlugosc = true;
            this.nudCoIleWyplata._NazwaPola = "Co ile m-cy wypłata";
            this.nudCoIleWyplata.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
            this.nudCoIleWyplata.DataType = typeof(int);
            this.nudCoIleWyplata.Location = new System.Drawing.Point(507, 68);
            this.nudCoIleWyplata.Name = "nudCoIleWyplata";
            this.nudCoIleWyplata.ReadOnly = true;
            this.nudCoIleWyplata.Size = new System.Drawing.Size(66, 20);
            this.nudCoIleWyplata.TabIndex = 5;
            this.nudCoIleWyplata.Tag = null;
            this.nudCoIleWyplata.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // nudIloscRat
            // 
            this.nudIloscRat._CyfrPoPrzecinku = 0;
            this.nudIloscRat._CyfrPrzedPrzecinkiem = 2;
            this.nudIloscRat._KontrolujDlugosc = true;
            this.nudIloscRat._NazwaPola = "Ilość rat";
            this.nudIloscRat.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage3")));
            this.nudIloscRat.DataType = typeof(int);
            this.nudIloscRat.Location = new System.Drawing.Point(507, 40);
            this.nudIloscRat.Name = "nudIloscRat";
            this.nudIloscRat.ReadOnly = true;
            this.nudIloscRat.Size = new System.Drawing.Size(66, 20);
            this.nudIloscRat.TabIndex = 3;
            this.nudIloscRat.Tag = null;
            this.nudIloscRat.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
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
            this.panel1.Size = new System.Drawing.Size(900, 62);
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
            this.txtNrEwid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNrEwid.Location = new System.Drawing.Point(638, 3);
            this.txtNrEwid.Name = "txtNrEwid";
            this.txtNrEwid.ReadOnly = true;
            this.txtNrEwid.Size = new System.Drawing.Size(251, 20);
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
            this.ucWarunkiUmowyPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ucWarunkiUmowyPanel.HelpButtonWidoczny = false;
            this.ucWarunkiUmowyPanel.Location = new System.Drawing.Point(12, 29);
            this.ucWarunkiUmowyPanel.Margin = new System.Windows.Forms.Padding(4);
            this.ucWarunkiUmowyPanel.Name = "ucWarunkiUmowyPanel";
            this.ucWarunkiUmowyPanel.Size = new System.Drawing.Size(877, 26);
            this.ucWarunkiUmowyPanel.TabIndex = 3;
            this.ucWarunkiUmowyPanel.Uprawnienia = null;
            this.ucWarunkiUmowyPanel.WybranaOsoba = null;
            this.ucWarunkiUmowyPanel.WybranaUmowa = null;
            this.ucWarunkiUmowyPanel.WybranaUmowaId = null;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnZmien);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.btnAnuluj);
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 618);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(900, 33);
            this.panel2.TabIndex = 2;
            // 
            // btnZmien
            // 
            this.btnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZmien.BackColor = System.Drawing.SystemColors.Control;
            this.btnZmien.Image = global::Infra.KP.Properties.Resources.Modyfikacja;
            this.btnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZmien.Location = new System.Drawing.Point(657, 6);
            this.btnZmien.Name = "btnZmien";
            this.btnZmien.Size = new System.Drawing.Size(75, 23);
            this.btnZmien.TabIndex = 1;
            this.btnZmien.Text = "Z&mień";
            this.btnZmien.UseVisualStyleBackColor = true;
            this.btnZmien.Click += new System.EventHandler(this.btnZmien_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(738, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.Enabled = false;
            this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(819, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 3;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(12, 16);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 0;
            this.infraFormExtender1.TabStop = false;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(467, 46);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(119, 13);
            this.label27.TabIndex = 29;
            this.label27.Text = "Składki PPK potrącone";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(467, 76);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(129, 13);
            this.label28.TabIndex = 30;
            this.label28.Text = "Składki PPK pracodawcy";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(467, 106);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(125, 13);
            this.label29.TabIndex = 31;
            this.label29.Text = "Składki PPK do podatku";
            // 
            // txtSklPPKDoPodatku
            // 
            this.txtSklPPKDoPodatku.Location = new System.Drawing.Point(634, 103);
            this.txtSklPPKDoPodatku.Name = "txtSklPPKDoPodatku";
            this.txtSklPPKDoPodatku.ReadOnly = true;
            this.txtSklPPKDoPodatku.Size = new System.Drawing.Size(134, 20);
            this.txtSklPPKDoPodatku.TabIndex = 37;
            // 
            // txtSklPPKPracodawcy
            // 
            this.txtSklPPKPracodawcy.Location = new System.Drawing.Point(634, 73);
            this.txtSklPPKPracodawcy.Name = "txtSklPPKPracodawcy";
            this.txtSklPPKPracodawcy.ReadOnly = true;
            this.txtSklPPKPracodawcy.Size = new System.Drawing.Size(134, 20);
            this.txtSklPPKPracodawcy.TabIndex = 35;
            // 
            // txtSklPPKPotracone
            // 
            this.txtSklPPKPotracone.Location = new System.Drawing.Point(634, 43);
            this.txtSklPPKPotracone.Name = "txtSklPPKPotracone";
            this.txtSklPPKPotracone.ReadOnly = true;
            this.txtSklPPKPotracone.Size = new System.Drawing.Size(134, 20);
            this.txtSklPPKPotracone.TabIndex = 33;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(606, 106);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(13, 13);
            this.label30.TabIndex = 36;
            this.label30.Text = "=";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(606, 76);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(13, 13);
            this.label31.TabIndex = 34;
            this.label31.Text = "=";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(606, 46);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(13, 13);
            this.label32.TabIndex = 32;
            this.label32.Text = "=";
            // 
            // FrmKPZATR_UC_UMOWA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 676);
            this.Controls.Add(this.toolStripContainer1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmKPZATR_UC_UMOWA";
            this.Text = "Obsługa umowy cywilnoprawnej";
            this.Load += new System.EventHandler(this.FrmKPZATR_UC_UMOWA_Load);
            this.Shown += new System.EventHandler(this.frm_VisibleChanged);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.pnlTab1.ResumeLayout(false);
            this.pnlTab1.PerformLayout();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataZmiany)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.toolStripContainer2.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer2.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer2.ContentPanel.ResumeLayout(false);
            this.toolStripContainer2.ResumeLayout(false);
            this.toolStripContainer2.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgWzor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgRachunki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRachunki)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWyplata)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCoIleWyplata)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIloscRat)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnlTab1;
        private Infra.Formy.ProstySlownikStruktKontrolka komorkaProstySlStrukt;
        private Infra.Formy.ProstySlownikStruktKontrolka zakladProstySlStrukt;
        private System.Windows.Forms.Label labelKomorka;
        private System.Windows.Forms.Label labelZaklad;
        private Infra.KP.Komponent.UCWarunkiUmowyPanel ucWarunkiUmowyPanel;
        private DSKPZATR_UC_UMOWA ds;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtNrEwid;
        private System.Windows.Forms.TextBox txtNazIm;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAnuluj;
        private Infra.Formy.ProstySlownikKontrolka pskMWyplaty;
        private Infra.Formy.ProstySlownikKontrolka pskSyPlacy;
        private System.Windows.Forms.ComboBox cmbMPracy;
        private Infra.Formy.InfraDateEdit dtpDataZmiany;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Button btnZmien;
        private Infra.Formy.InfraFlexGrid dgWzor;
        private System.Windows.Forms.Panel panel4;
        private Infra.Formy.ProstySlownikKontrolka pskRodzajPrzych;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel3;
        private Infra.Formy.InfraForm4Buttons infraForm4Buttons1;
        private System.Windows.Forms.BindingSource bds;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtDoWyplWart;
        private System.Windows.Forms.TextBox txtPodatekWart;
        private System.Windows.Forms.TextBox txtUbZdrOdlWart;
        private System.Windows.Forms.TextBox txtUbZdrWart;
        private System.Windows.Forms.TextBox txtPodstPodWart;
        private System.Windows.Forms.TextBox txtKosztUzPrzyWart;
        private System.Windows.Forms.TextBox txtSklZusUbWart;
        private System.Windows.Forms.TextBox txtWartBruttoWart;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtPodatek;
        private System.Windows.Forms.TextBox txtUbZdrOdl;
        private System.Windows.Forms.TextBox txtUbZdr;
        private System.Windows.Forms.TextBox txtKosztUzPrzy;
        private System.Windows.Forms.TextBox txtSklZusUb;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel6;
        private Infra.Formy.InfraFlexGrid dgRachunki;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Button btnWycofaj;
        private System.Windows.Forms.Button btnZmienRach;
        private System.Windows.Forms.Button btnTworzRachunek;
        private System.Windows.Forms.Button btnSkladniki;
        private System.Windows.Forms.Button btnDrukuj;
        private System.Windows.Forms.Button btnZListy;
        private System.Windows.Forms.Button btnDoListy;
        private Infra.KP.Komponent.GrbWczytajKontoZlecenie grbKontoZlecenie;
        private System.Windows.Forms.BindingSource bdsRachunki;
        private System.Windows.Forms.Button btnNowaRata;
        private System.Windows.Forms.GroupBox groupBox3;
        private Infra.Formy.InfraNumericEdit nudWyplata;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private Infra.Formy.InfraNumericEdit nudCoIleWyplata;
        private Infra.Formy.InfraNumericEdit nudIloscRat;
        private System.Windows.Forms.Button btnUsunRate;
        private System.Windows.Forms.TextBox txtNrListy;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ToolStripContainer toolStripContainer2;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel lblOper;
        private System.Windows.Forms.ToolStripStatusLabel lblDataCzas;
        private System.Windows.Forms.Button btnAkt;
        private System.Windows.Forms.TextBox txtSklPPKDoPodatku;
        private System.Windows.Forms.TextBox txtSklPPKPracodawcy;
        private System.Windows.Forms.TextBox txtSklPPKPotracone;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
    }
}
