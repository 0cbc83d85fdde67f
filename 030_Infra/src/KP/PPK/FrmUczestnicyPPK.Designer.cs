namespace Infra.KP.PPK
{
    partial class FrmUczestnicyPPK
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem akcjeZbioroweToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuDopiszZbirowoNowiPrac;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem specjalneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuDopiszZbiorowoWstapieniePPK;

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
        
        #region                                                       Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUczestnicyPPK));
            this.panelButtons = new System.Windows.Forms.Panel();
            this.pnlPrzyciskiUczestnicy = new System.Windows.Forms.Panel();
            this.btnUsun = new System.Windows.Forms.Button();
            this.lblInformacjaZdarzenie = new System.Windows.Forms.Label();
            this.btnDopisz = new System.Windows.Forms.Button();
            this.btnRezygnacjaOdmowa = new System.Windows.Forms.Button();
            this.btnEdycjaDanych = new System.Windows.Forms.Button();
            this.dbtnNowaZmiana = new Infra.Formy.DropDownButton();
            this.cmnuNowaZmiana = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuZmianaDeklaracji = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuZmianaDanychKontaktowych = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuPrzystapienieDoPPK = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuWznowienieWplat = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlPrzyciskiIdentyfikatory = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblIdentyfiaktoryPPK = new System.Windows.Forms.Label();
            this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxXFirmaCechyPPK = new System.Windows.Forms.ComboBox();
            this.bdsPPK = new System.Windows.Forms.BindingSource(this.components);
            this.dsPPK = new Infra.KP.PPK.DSPPK();
            this.bdsKOPPPK = new System.Windows.Forms.BindingSource(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgTree = new Infra.Formy.C1FlexDataTree();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.PRACOWNICY = new System.Windows.Forms.TabPage();
            this.IDENTYFIKATORY = new System.Windows.Forms.TabPage();
            this.SKLADKI = new System.Windows.Forms.TabPage();
            this.WPLATY = new System.Windows.Forms.TabPage();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.akcjeZbioroweToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDopiszZbirowoNowiPrac = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.specjalneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDopiszZbiorowoWstapieniePPK = new System.Windows.Forms.ToolStripMenuItem();
            this.wydrukiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWydrukOsobDoPPKNaDzien = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWydrukUczestnikowPPKNaDzien = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWydrukWymaganychZmianNaDzien = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWydrukWplat = new System.Windows.Forms.ToolStripMenuItem();
            this.importEksportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eksportZdarzeńDoPlikuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wykazWyeksportowanychZdarzeńToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.eksportSkładekDoPlikuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.importIdentyfikatorówIRachunkówPPKToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDaneIdentyfikacyjneUczestnikow = new System.Windows.Forms.ToolStripMenuItem();
            this.dlgPlikCSVXML = new System.Windows.Forms.OpenFileDialog();
            this.panelButtons.SuspendLayout();
            this.pnlPrzyciskiUczestnicy.SuspendLayout();
            this.cmnuNowaZmiana.SuspendLayout();
            this.pnlPrzyciskiIdentyfikatory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPPK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPPK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKOPPPK)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTree)).BeginInit();
            this.tabControl.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelButtons.Controls.Add(this.pnlPrzyciskiUczestnicy);
            this.panelButtons.Controls.Add(this.pnlPrzyciskiIdentyfikatory);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 565);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(1122, 61);
            this.panelButtons.TabIndex = 2;
            // 
            // pnlPrzyciskiUczestnicy
            // 
            this.pnlPrzyciskiUczestnicy.Controls.Add(this.btnUsun);
            this.pnlPrzyciskiUczestnicy.Controls.Add(this.lblInformacjaZdarzenie);
            this.pnlPrzyciskiUczestnicy.Controls.Add(this.btnDopisz);
            this.pnlPrzyciskiUczestnicy.Controls.Add(this.btnRezygnacjaOdmowa);
            this.pnlPrzyciskiUczestnicy.Controls.Add(this.btnEdycjaDanych);
            this.pnlPrzyciskiUczestnicy.Controls.Add(this.dbtnNowaZmiana);
            this.pnlPrzyciskiUczestnicy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPrzyciskiUczestnicy.Location = new System.Drawing.Point(0, 0);
            this.pnlPrzyciskiUczestnicy.Name = "pnlPrzyciskiUczestnicy";
            this.pnlPrzyciskiUczestnicy.Size = new System.Drawing.Size(1118, 57);
            this.pnlPrzyciskiUczestnicy.TabIndex = 10;
            // 
            // btnUsun
            // 
            this.btnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUsun.Image = global::Infra.KP.Properties.Resources.Delete;
            this.btnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUsun.Location = new System.Drawing.Point(971, 25);
            this.btnUsun.Name = "btnUsun";
            this.btnUsun.Size = new System.Drawing.Size(135, 23);
            this.btnUsun.TabIndex = 18;
            this.btnUsun.Text = "Usuń wpis";
            this.btnUsun.UseVisualStyleBackColor = true;
            this.btnUsun.Click += new System.EventHandler(this.btnUsun_Click);
            // 
            // lblInformacjaZdarzenie
            // 
            this.lblInformacjaZdarzenie.AutoSize = true;
            this.lblInformacjaZdarzenie.BackColor = System.Drawing.SystemColors.Info;
            this.lblInformacjaZdarzenie.ForeColor = System.Drawing.SystemColors.InfoText;
            this.lblInformacjaZdarzenie.Location = new System.Drawing.Point(687, 8);
            this.lblInformacjaZdarzenie.Name = "lblInformacjaZdarzenie";
            this.lblInformacjaZdarzenie.Size = new System.Drawing.Size(379, 13);
            this.lblInformacjaZdarzenie.TabIndex = 22;
            this.lblInformacjaZdarzenie.Text = "Zmiana typu: ZMIANAKONTAKTU jest wprowadzona i oczekuje na zgłoszenie";
            // 
            // btnDopisz
            // 
            this.btnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDopisz.Image = global::Infra.KP.Properties.Resources.Dopisywanie;
            this.btnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDopisz.Location = new System.Drawing.Point(549, 25);
            this.btnDopisz.Name = "btnDopisz";
            this.btnDopisz.Size = new System.Drawing.Size(134, 23);
            this.btnDopisz.TabIndex = 3;
            this.btnDopisz.Text = "&Dopisz uczestnika";
            this.btnDopisz.UseVisualStyleBackColor = true;
            this.btnDopisz.Click += new System.EventHandler(this.btnDopisz_Click);
            // 
            // btnRezygnacjaOdmowa
            // 
            this.btnRezygnacjaOdmowa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRezygnacjaOdmowa.Image = global::Infra.KP.Properties.Resources.do_archiwum16;
            this.btnRezygnacjaOdmowa.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRezygnacjaOdmowa.Location = new System.Drawing.Point(830, 25);
            this.btnRezygnacjaOdmowa.Name = "btnRezygnacjaOdmowa";
            this.btnRezygnacjaOdmowa.Size = new System.Drawing.Size(135, 23);
            this.btnRezygnacjaOdmowa.TabIndex = 19;
            this.btnRezygnacjaOdmowa.Text = "Odmowa / Rezygnacja";
            this.btnRezygnacjaOdmowa.UseVisualStyleBackColor = true;
            this.btnRezygnacjaOdmowa.Click += new System.EventHandler(this.btnRezygnacjaOdmowa_Click);
            // 
            // btnEdycjaDanych
            // 
            this.btnEdycjaDanych.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdycjaDanych.Image = global::Infra.KP.Properties.Resources.Modyfikacja;
            this.btnEdycjaDanych.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdycjaDanych.Location = new System.Drawing.Point(690, 25);
            this.btnEdycjaDanych.Name = "btnEdycjaDanych";
            this.btnEdycjaDanych.Size = new System.Drawing.Size(135, 23);
            this.btnEdycjaDanych.TabIndex = 8;
            this.btnEdycjaDanych.Text = "Edytuj wpis";
            this.btnEdycjaDanych.UseVisualStyleBackColor = true;
            this.btnEdycjaDanych.Click += new System.EventHandler(this.btnEdycjaDanych_Click);
            // 
            // dbtnNowaZmiana
            // 
            this.dbtnNowaZmiana.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dbtnNowaZmiana.ButtonText = "Nowa zmiana";
            this.dbtnNowaZmiana.Commands = new string[] {
        "Zmiana deklaracji",
        "Zmiana danych kontaktowych"};
            this.dbtnNowaZmiana.ContextMenuStrip = this.cmnuNowaZmiana;
            this.dbtnNowaZmiana.Image = global::Infra.KP.Properties.Resources.Add;
            this.dbtnNowaZmiana.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dbtnNowaZmiana.Location = new System.Drawing.Point(690, 25);
            this.dbtnNowaZmiana.Name = "dbtnNowaZmiana";
            this.dbtnNowaZmiana.Size = new System.Drawing.Size(135, 23);
            this.dbtnNowaZmiana.SplitMenuStrip = this.cmnuNowaZmiana;
            this.dbtnNowaZmiana.TabIndex = 17;
            this.dbtnNowaZmiana.Text = "Nowa zmiana";
            this.dbtnNowaZmiana.UseVisualStyleBackColor = true;
            this.dbtnNowaZmiana.ZawszeRozwijajMenu = true;
            this.dbtnNowaZmiana.CommandClick += new Infra.Formy.DropDownButton.DropDownClick(this.dbtnNowaZmiana_CommandClick);
            // 
            // cmnuNowaZmiana
            // 
            this.cmnuNowaZmiana.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuZmianaDeklaracji,
            this.cmnuZmianaDanychKontaktowych,
            this.cmnuPrzystapienieDoPPK,
            this.cmnuWznowienieWplat});
            this.cmnuNowaZmiana.Name = "cmnuNowaZmiana";
            this.cmnuNowaZmiana.Size = new System.Drawing.Size(222, 92);
            // 
            // cmnuZmianaDeklaracji
            // 
            this.cmnuZmianaDeklaracji.Name = "cmnuZmianaDeklaracji";
            this.cmnuZmianaDeklaracji.Size = new System.Drawing.Size(221, 22);
            this.cmnuZmianaDeklaracji.Text = "Zmiana deklaracji";
            this.cmnuZmianaDeklaracji.Click += new System.EventHandler(this.cmnuZmianaDeklaracji_Click);
            // 
            // cmnuZmianaDanychKontaktowych
            // 
            this.cmnuZmianaDanychKontaktowych.Name = "cmnuZmianaDanychKontaktowych";
            this.cmnuZmianaDanychKontaktowych.Size = new System.Drawing.Size(221, 22);
            this.cmnuZmianaDanychKontaktowych.Text = "Zmiana danych kontaktowy";
            this.cmnuZmianaDanychKontaktowych.Click += new System.EventHandler(this.cmnuZmianaDanychKontaktowych_Click);
            // 
            // cmnuPrzystapienieDoPPK
            // 
            this.cmnuPrzystapienieDoPPK.Name = "cmnuPrzystapienieDoPPK";
            this.cmnuPrzystapienieDoPPK.Size = new System.Drawing.Size(221, 22);
            this.cmnuPrzystapienieDoPPK.Text = "Przystąpienie do PPK";
            this.cmnuPrzystapienieDoPPK.Visible = false;
            this.cmnuPrzystapienieDoPPK.Click += new System.EventHandler(this.cmnuPrzystapienieDoPPK_Click);
            // 
            // cmnuWznowienieWplat
            // 
            this.cmnuWznowienieWplat.Name = "cmnuWznowienieWplat";
            this.cmnuWznowienieWplat.Size = new System.Drawing.Size(221, 22);
            this.cmnuWznowienieWplat.Text = "Wznowienie wpłat";
            this.cmnuWznowienieWplat.Click += new System.EventHandler(this.cmnuWznowienieWplat_Click);
            // 
            // pnlPrzyciskiIdentyfikatory
            // 
            this.pnlPrzyciskiIdentyfikatory.Controls.Add(this.pictureBox1);
            this.pnlPrzyciskiIdentyfikatory.Controls.Add(this.lblIdentyfiaktoryPPK);
            this.pnlPrzyciskiIdentyfikatory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPrzyciskiIdentyfikatory.Location = new System.Drawing.Point(0, 0);
            this.pnlPrzyciskiIdentyfikatory.Name = "pnlPrzyciskiIdentyfikatory";
            this.pnlPrzyciskiIdentyfikatory.Size = new System.Drawing.Size(1118, 57);
            this.pnlPrzyciskiIdentyfikatory.TabIndex = 25;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Infra.KP.Properties.Resources.informationImage;
            this.pictureBox1.Location = new System.Drawing.Point(16, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.TabIndex = 24;
            this.pictureBox1.TabStop = false;
            // 
            // lblIdentyfiaktoryPPK
            // 
            this.lblIdentyfiaktoryPPK.AutoSize = true;
            this.lblIdentyfiaktoryPPK.Location = new System.Drawing.Point(38, 15);
            this.lblIdentyfiaktoryPPK.Name = "lblIdentyfiaktoryPPK";
            this.lblIdentyfiaktoryPPK.Size = new System.Drawing.Size(593, 13);
            this.lblIdentyfiaktoryPPK.TabIndex = 23;
            this.lblIdentyfiaktoryPPK.Text = "Aby wprowadzić identyfikator i rachunek PPK, proszę edytować wiersze bezpośrednio" +
    " w tabeli, lub skorzystać z opcji importu";
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Location = new System.Drawing.Point(641, 7);
            this.infraFormExtender.Name = "infraFormExtender";
            this.infraFormExtender.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender.SupressKeyEvents = false;
            this.infraFormExtender.TabIndex = 2;
            this.infraFormExtender.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.infraFormExtender);
            this.panel1.Controls.Add(this.cbxXFirmaCechyPPK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1122, 38);
            this.panel1.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Program PPK:";
            // 
            // cbxXFirmaCechyPPK
            // 
            this.cbxXFirmaCechyPPK.DataSource = this.bdsPPK;
            this.cbxXFirmaCechyPPK.DisplayMember = "NazwaPPK";
            this.cbxXFirmaCechyPPK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxXFirmaCechyPPK.FormattingEnabled = true;
            this.cbxXFirmaCechyPPK.Location = new System.Drawing.Point(101, 7);
            this.cbxXFirmaCechyPPK.Name = "cbxXFirmaCechyPPK";
            this.cbxXFirmaCechyPPK.Size = new System.Drawing.Size(359, 21);
            this.cbxXFirmaCechyPPK.TabIndex = 0;
            this.cbxXFirmaCechyPPK.ValueMember = "IdPPK";
            this.cbxXFirmaCechyPPK.SelectedIndexChanged += new System.EventHandler(this.cbxXFirmaCechyPPK_SelectedIndexChanged);
            // 
            // bdsPPK
            // 
            this.bdsPPK.DataMember = "XFirmaCechyPPK";
            this.bdsPPK.DataSource = this.dsPPK;
            // 
            // dsPPK
            // 
            this.dsPPK.DataSetName = "DSPPK";
            this.dsPPK.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bdsKOPPPK
            // 
            this.bdsKOPPPK.DataMember = "KPKOP_PPK_OSOBY";
            this.bdsKOPPPK.DataSource = this.dsPPK;
            this.bdsKOPPPK.CurrentChanged += new System.EventHandler(this.bdsKOPPPK_CurrentChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgTree);
            this.panel2.Controls.Add(this.tabControl);
            this.panel2.Controls.Add(this.panelButtons);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 62);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1122, 626);
            this.panel2.TabIndex = 7;
            // 
            // dgTree
            // 
            this.dgTree._EdycjaPoWejsciu = true;
            this.dgTree._TabTylkoPoEdytowalnych = true;
            this.dgTree.AllowEditing = false;
            this.dgTree.AutoSearch = C1.Win.C1FlexGrid.AutoSearchEnum.FromTop;
            this.dgTree.AutoSearchDelay = 5D;
            this.dgTree.CellNoteManager = null;
            this.dgTree.ColumnInfo = resources.GetString("dgTree.ColumnInfo");
            this.dgTree.DataSource = this.bdsKOPPPK;
            this.dgTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgTree.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.dgTree.EditOptions = C1.Win.C1FlexGrid.EditFlags.AutoSearch;
            this.dgTree.ExtendLastColEx = false;
            this.dgTree.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.dgTree.KolumnaRelacjiDoRozwijania = null;
            this.dgTree.Location = new System.Drawing.Point(0, 26);
            this.dgTree.Name = "dgTree";
            this.dgTree.Rows.Count = 1;
            this.dgTree.Rows.DefaultSize = 17;
            this.dgTree.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.dgTree.Size = new System.Drawing.Size(1122, 539);
            this.dgTree.StyleInfo = resources.GetString("dgTree.StyleInfo");
            this.dgTree.TabIndex = 9;
            this.dgTree.SetupColumns += new System.EventHandler(this.dgTree_SetupColumns);
            this.dgTree.RowColChange += new System.EventHandler(this.dgTree_RowColChange);
            this.dgTree.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.dgTree_StartEdit);
            this.dgTree.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.dgTree_AfterEdit);
            this.dgTree.AfterDataRefresh += new System.ComponentModel.ListChangedEventHandler(this.dgTree_AfterDataRefresh);
            this.dgTree.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.dgTree_OwnerDrawCell);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.PRACOWNICY);
            this.tabControl.Controls.Add(this.IDENTYFIKATORY);
            this.tabControl.Controls.Add(this.SKLADKI);
            this.tabControl.Controls.Add(this.WPLATY);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(1122, 26);
            this.tabControl.TabIndex = 7;
            this.tabControl.TabStop = false;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // PRACOWNICY
            // 
            this.PRACOWNICY.BackColor = System.Drawing.SystemColors.Control;
            this.PRACOWNICY.Location = new System.Drawing.Point(4, 22);
            this.PRACOWNICY.Name = "PRACOWNICY";
            this.PRACOWNICY.Padding = new System.Windows.Forms.Padding(3);
            this.PRACOWNICY.Size = new System.Drawing.Size(1114, 0);
            this.PRACOWNICY.TabIndex = 0;
            this.PRACOWNICY.Text = "Uczestnicy";
            // 
            // IDENTYFIKATORY
            // 
            this.IDENTYFIKATORY.BackColor = System.Drawing.SystemColors.Control;
            this.IDENTYFIKATORY.Location = new System.Drawing.Point(4, 22);
            this.IDENTYFIKATORY.Name = "IDENTYFIKATORY";
            this.IDENTYFIKATORY.Padding = new System.Windows.Forms.Padding(3);
            this.IDENTYFIKATORY.Size = new System.Drawing.Size(1114, 0);
            this.IDENTYFIKATORY.TabIndex = 1;
            this.IDENTYFIKATORY.Text = "Identyfikator PPK";
            // 
            // SKLADKI
            // 
            this.SKLADKI.BackColor = System.Drawing.SystemColors.Control;
            this.SKLADKI.Location = new System.Drawing.Point(4, 22);
            this.SKLADKI.Name = "SKLADKI";
            this.SKLADKI.Size = new System.Drawing.Size(1114, 0);
            this.SKLADKI.TabIndex = 2;
            this.SKLADKI.Text = "Składki";
            // 
            // WPLATY
            // 
            this.WPLATY.Location = new System.Drawing.Point(4, 22);
            this.WPLATY.Name = "WPLATY";
            this.WPLATY.Size = new System.Drawing.Size(1114, 0);
            this.WPLATY.TabIndex = 3;
            this.WPLATY.Text = "Wpłaty";
            this.WPLATY.UseVisualStyleBackColor = true;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.akcjeZbioroweToolStripMenuItem,
            this.wydrukiToolStripMenuItem,
            this.importEksportToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1122, 24);
            this.menuStrip1.TabIndex = 8;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // akcjeZbioroweToolStripMenuItem
            // 
            this.akcjeZbioroweToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDopiszZbirowoNowiPrac,
            this.toolStripMenuItem1,
            this.specjalneToolStripMenuItem});
            this.akcjeZbioroweToolStripMenuItem.Name = "akcjeZbioroweToolStripMenuItem";
            this.akcjeZbioroweToolStripMenuItem.Size = new System.Drawing.Size(99, 20);
            this.akcjeZbioroweToolStripMenuItem.Text = "Akcje zbiorowe";
            // 
            // mnuDopiszZbirowoNowiPrac
            // 
            this.mnuDopiszZbirowoNowiPrac.Name = "mnuDopiszZbirowoNowiPrac";
            this.mnuDopiszZbirowoNowiPrac.Size = new System.Drawing.Size(268, 22);
            this.mnuDopiszZbirowoNowiPrac.Text = "Dodaj nowych uczestników do PPK...";
            this.mnuDopiszZbirowoNowiPrac.Click += new System.EventHandler(this.mnuDopiszZbirowoNowiPrac_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(265, 6);
            // 
            // specjalneToolStripMenuItem
            // 
            this.specjalneToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDopiszZbiorowoWstapieniePPK});
            this.specjalneToolStripMenuItem.Name = "specjalneToolStripMenuItem";
            this.specjalneToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.specjalneToolStripMenuItem.Text = "Specjalne";
            // 
            // mnuDopiszZbiorowoWstapieniePPK
            // 
            this.mnuDopiszZbiorowoWstapieniePPK.Name = "mnuDopiszZbiorowoWstapieniePPK";
            this.mnuDopiszZbiorowoWstapieniePPK.Size = new System.Drawing.Size(397, 22);
            this.mnuDopiszZbiorowoWstapieniePPK.Text = "&Dodaj uczestników do PPK (1-szy raz po wstąpieniu do PPK)...";
            this.mnuDopiszZbiorowoWstapieniePPK.Click += new System.EventHandler(this.mnuDopiszZbiorowoWstapieniePPK_Click);
            // 
            // wydrukiToolStripMenuItem
            // 
            this.wydrukiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuWydrukOsobDoPPKNaDzien,
            this.mnuWydrukUczestnikowPPKNaDzien,
            this.mnuWydrukWymaganychZmianNaDzien,
            this.mnuWydrukWplat});
            this.wydrukiToolStripMenuItem.Name = "wydrukiToolStripMenuItem";
            this.wydrukiToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            this.wydrukiToolStripMenuItem.Text = "Wydruki";
            // 
            // mnuWydrukOsobDoPPKNaDzien
            // 
            this.mnuWydrukOsobDoPPKNaDzien.Name = "mnuWydrukOsobDoPPKNaDzien";
            this.mnuWydrukOsobDoPPKNaDzien.Size = new System.Drawing.Size(335, 22);
            this.mnuWydrukOsobDoPPKNaDzien.Text = "Wydruk osób dla PPK na dzień...";
            this.mnuWydrukOsobDoPPKNaDzien.Click += new System.EventHandler(this.mnuWydrukOsobDoPPKNaDzien_Click);
            // 
            // mnuWydrukUczestnikowPPKNaDzien
            // 
            this.mnuWydrukUczestnikowPPKNaDzien.Name = "mnuWydrukUczestnikowPPKNaDzien";
            this.mnuWydrukUczestnikowPPKNaDzien.Size = new System.Drawing.Size(335, 22);
            this.mnuWydrukUczestnikowPPKNaDzien.Text = "Wydruk uczestników PPK na dzień...";
            this.mnuWydrukUczestnikowPPKNaDzien.Click += new System.EventHandler(this.mnuWydrukUczestnikowPPKNaDzien_Click);
            // 
            // mnuWydrukWymaganychZmianNaDzien
            // 
            this.mnuWydrukWymaganychZmianNaDzien.Name = "mnuWydrukWymaganychZmianNaDzien";
            this.mnuWydrukWymaganychZmianNaDzien.Size = new System.Drawing.Size(335, 22);
            this.mnuWydrukWymaganychZmianNaDzien.Text = "Wydruk nowych osób do zarejestrowania w PPK...";
            this.mnuWydrukWymaganychZmianNaDzien.Click += new System.EventHandler(this.mnuWydrukWymaganychZmianNaDzien_Click);
            // 
            // mnuWydrukWplat
            // 
            this.mnuWydrukWplat.Name = "mnuWydrukWplat";
            this.mnuWydrukWplat.Size = new System.Drawing.Size(335, 22);
            this.mnuWydrukWplat.Text = "Wydruk wpłat za miesiąc...";
            this.mnuWydrukWplat.Click += new System.EventHandler(this.mnuWydrukWplat_Click);
            // 
            // importEksportToolStripMenuItem
            // 
            this.importEksportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eksportZdarzeńDoPlikuToolStripMenuItem,
            this.wykazWyeksportowanychZdarzeńToolStripMenuItem,
            this.toolStripMenuItem3,
            this.eksportSkładekDoPlikuToolStripMenuItem,
            this.toolStripMenuItem4,
            this.importIdentyfikatorówIRachunkówPPKToolStripMenuItem,
            this.toolStripMenuItem5,
            this.mnuDaneIdentyfikacyjneUczestnikow});
            this.importEksportToolStripMenuItem.Name = "importEksportToolStripMenuItem";
            this.importEksportToolStripMenuItem.Size = new System.Drawing.Size(105, 20);
            this.importEksportToolStripMenuItem.Text = "Import / Eksport";
            // 
            // eksportZdarzeńDoPlikuToolStripMenuItem
            // 
            this.eksportZdarzeńDoPlikuToolStripMenuItem.Name = "eksportZdarzeńDoPlikuToolStripMenuItem";
            this.eksportZdarzeńDoPlikuToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.eksportZdarzeńDoPlikuToolStripMenuItem.Text = "Eksport zdarzeń do pliku...";
            this.eksportZdarzeńDoPlikuToolStripMenuItem.Click += new System.EventHandler(this.mnuEksportZdarzen_Click);
            // 
            // wykazWyeksportowanychZdarzeńToolStripMenuItem
            // 
            this.wykazWyeksportowanychZdarzeńToolStripMenuItem.Name = "wykazWyeksportowanychZdarzeńToolStripMenuItem";
            this.wykazWyeksportowanychZdarzeńToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.wykazWyeksportowanychZdarzeńToolStripMenuItem.Text = "Wykaz wyeksportowanych zdarzeń";
            this.wykazWyeksportowanychZdarzeńToolStripMenuItem.Click += new System.EventHandler(this.mnuWykazWyeksportowanychZdarzen_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(294, 6);
            // 
            // eksportSkładekDoPlikuToolStripMenuItem
            // 
            this.eksportSkładekDoPlikuToolStripMenuItem.Name = "eksportSkładekDoPlikuToolStripMenuItem";
            this.eksportSkładekDoPlikuToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.eksportSkładekDoPlikuToolStripMenuItem.Text = "Eksport składek do pliku...";
            this.eksportSkładekDoPlikuToolStripMenuItem.Click += new System.EventHandler(this.eksportSkładekToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(294, 6);
            // 
            // importIdentyfikatorówIRachunkówPPKToolStripMenuItem
            // 
            this.importIdentyfikatorówIRachunkówPPKToolStripMenuItem.Name = "importIdentyfikatorówIRachunkówPPKToolStripMenuItem";
            this.importIdentyfikatorówIRachunkówPPKToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.importIdentyfikatorówIRachunkówPPKToolStripMenuItem.Text = "Import identyfikatorów i rachunków PPK...";
            this.importIdentyfikatorówIRachunkówPPKToolStripMenuItem.Click += new System.EventHandler(this.mnuImportIDIRachPPK_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(294, 6);
            // 
            // mnuDaneIdentyfikacyjneUczestnikow
            // 
            this.mnuDaneIdentyfikacyjneUczestnikow.Name = "mnuDaneIdentyfikacyjneUczestnikow";
            this.mnuDaneIdentyfikacyjneUczestnikow.Size = new System.Drawing.Size(297, 22);
            this.mnuDaneIdentyfikacyjneUczestnikow.Text = "Dane identyfikacyjne uczestników...";
            this.mnuDaneIdentyfikacyjneUczestnikow.Click += new System.EventHandler(this.mnuDaneIdentyfikacyjneUczestnikow_Click);
            // 
            // dlgPlikCSVXML
            // 
            this.dlgPlikCSVXML.DefaultExt = "csv";
            this.dlgPlikCSVXML.Filter = "Pliki XML lub CSV|*.csv;*.xml;*.ppk|Wszystkie pliki|*.*";
            this.dlgPlikCSVXML.Title = "Wskaż plik z idetyfikatoram i rachunkami PPK";
            // 
            // FrmUczestnicyPPK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1122, 688);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmUczestnicyPPK";
            this.Text = "Uczestnicy PPK";
            this.Load += new System.EventHandler(this.FrmUczestnicyPPK_Load);
            this.Shown += new System.EventHandler(this.FrmUczestnicyPPK_Shown);
            this.panelButtons.ResumeLayout(false);
            this.pnlPrzyciskiUczestnicy.ResumeLayout(false);
            this.pnlPrzyciskiUczestnicy.PerformLayout();
            this.cmnuNowaZmiana.ResumeLayout(false);
            this.pnlPrzyciskiIdentyfikatory.ResumeLayout(false);
            this.pnlPrzyciskiIdentyfikatory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPPK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPPK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKOPPPK)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgTree)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelButtons;
        private Infra.Formy.InfraFormExtender infraFormExtender;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbxXFirmaCechyPPK;
        private DSPPK dsPPK;
        private System.Windows.Forms.BindingSource bdsPPK;
        private System.Windows.Forms.BindingSource bdsKOPPPK;
        private System.Windows.Forms.Button btnDopisz;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage PRACOWNICY;
        private System.Windows.Forms.TabPage IDENTYFIKATORY;
        private System.Windows.Forms.TabPage SKLADKI;
        private System.Windows.Forms.Button btnEdycjaDanych;
        private System.Windows.Forms.Button btnRezygnacjaOdmowa;
        private System.Windows.Forms.Button btnUsun;
        private Infra.Formy.DropDownButton dbtnNowaZmiana;
        private System.Windows.Forms.ContextMenuStrip cmnuNowaZmiana;
        private System.Windows.Forms.ToolStripMenuItem cmnuZmianaDeklaracji;
        private System.Windows.Forms.ToolStripMenuItem cmnuZmianaDanychKontaktowych;
        private System.Windows.Forms.ToolStripMenuItem cmnuPrzystapienieDoPPK;
        private System.Windows.Forms.Label lblInformacjaZdarzenie;
        private Infra.Formy.C1FlexDataTree dgTree;
        private System.Windows.Forms.ToolStripMenuItem cmnuWznowienieWplat;
        private System.Windows.Forms.Panel pnlPrzyciskiUczestnicy;
        private System.Windows.Forms.Panel pnlPrzyciskiIdentyfikatory;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblIdentyfiaktoryPPK;
        private System.Windows.Forms.OpenFileDialog dlgPlikCSVXML;
        private System.Windows.Forms.ToolStripMenuItem wydrukiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuWydrukOsobDoPPKNaDzien;
        private System.Windows.Forms.ToolStripMenuItem mnuWydrukUczestnikowPPKNaDzien;
        private System.Windows.Forms.ToolStripMenuItem mnuWydrukWymaganychZmianNaDzien;
        private System.Windows.Forms.ToolStripMenuItem importEksportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eksportZdarzeńDoPlikuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wykazWyeksportowanychZdarzeńToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem eksportSkładekDoPlikuToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem importIdentyfikatorówIRachunkówPPKToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem mnuDaneIdentyfikacyjneUczestnikow;
        private System.Windows.Forms.TabPage WPLATY;
        private System.Windows.Forms.ToolStripMenuItem mnuWydrukWplat;

    }
}
