namespace Infra.KP.Wspolne.Widok
{
    partial class FrmWyborOsob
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
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Pracownik");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Uczeń");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Tymczasowy (z APT)");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Stażysta");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Osoba obca");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Status umowy", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5});
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Archiwum");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWyborOsob));
            this.mnuMenu = new System.Windows.Forms.MenuStrip();
            this.słownikiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.państwaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.województwaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.powiatyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gminyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miastaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.wykazWalutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.językiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.urzędySkarboweToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tytułyKontBankowychToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.rodzajeUmówOPracęToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rodzajeUmówCywilnoprawnychToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.komórkiOrganizacyjneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stanowiskaSłużboweToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemyPłacyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.słownikTerminówOperacjiKPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.słownikMiejscWypłatyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.słownikSkładnikówPłacToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.słownikRodzajówStażuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.parametryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolPasekNarzedzi = new System.Windows.Forms.ToolStrip();
            this.statusOknoWyboruKP = new System.Windows.Forms.StatusStrip();
            this.bdsOsoby = new System.Windows.Forms.BindingSource(this.components);
            this.dsListaOsob = new Infra.KP.Wspolne.Model.DSListaOsob();
            this.ifeExtend = new Infra.Formy.InfraFormExtender(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControlFiltry = new System.Windows.Forms.TabControl();
            this.tabStruktura = new System.Windows.Forms.TabPage();
            this.ucXSOTree = new Infra.GarmeTor.UcXSOTree();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkFiltrStruktura = new System.Windows.Forms.CheckBox();
            this.tabStatus = new System.Windows.Forms.TabPage();
            this.trvStatus = new System.Windows.Forms.TreeView();
            this.gridOknoWyboruKP = new Infra.Formy.InfraFlexGrid();
            this.panel2toolbuttons = new System.Windows.Forms.Panel();
            this.filterCheckBox1 = new Infra.Formy.FilterCheckBox();
            this.toolWyborOsob = new System.Windows.Forms.ToolStrip();
            this.btnZaznaczOsoby = new System.Windows.Forms.ToolStripSplitButton();
            this.mnuMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsOsoby)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsListaOsob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControlFiltry.SuspendLayout();
            this.tabStruktura.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridOknoWyboruKP)).BeginInit();
            this.panel2toolbuttons.SuspendLayout();
            this.toolWyborOsob.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuMenu
            // 
            this.mnuMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.słownikiToolStripMenuItem,
            this.parametryToolStripMenuItem});
            this.mnuMenu.Location = new System.Drawing.Point(0, 0);
            this.mnuMenu.Name = "mnuMenu";
            this.mnuMenu.Size = new System.Drawing.Size(786, 24);
            this.mnuMenu.TabIndex = 0;
            this.mnuMenu.Text = "menuOknoWyboruKP";
            // 
            // słownikiToolStripMenuItem
            // 
            this.słownikiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.państwaToolStripMenuItem,
            this.województwaToolStripMenuItem,
            this.powiatyToolStripMenuItem,
            this.gminyToolStripMenuItem,
            this.miastaToolStripMenuItem,
            this.toolStripSeparator1,
            this.wykazWalutToolStripMenuItem,
            this.językiToolStripMenuItem,
            this.toolStripSeparator2,
            this.urzędySkarboweToolStripMenuItem,
            this.tytułyKontBankowychToolStripMenuItem,
            this.toolStripSeparator3,
            this.rodzajeUmówOPracęToolStripMenuItem,
            this.rodzajeUmówCywilnoprawnychToolStripMenuItem,
            this.toolStripMenuItem1,
            this.komórkiOrganizacyjneToolStripMenuItem,
            this.stanowiskaSłużboweToolStripMenuItem,
            this.systemyPłacyToolStripMenuItem,
            this.słownikTerminówOperacjiKPToolStripMenuItem,
            this.słownikMiejscWypłatyToolStripMenuItem,
            this.słownikSkładnikówPłacToolStripMenuItem,
            this.słownikRodzajówStażuToolStripMenuItem});
            this.słownikiToolStripMenuItem.Name = "słownikiToolStripMenuItem";
            this.słownikiToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            this.słownikiToolStripMenuItem.Text = "Słowniki";
            // 
            // państwaToolStripMenuItem
            // 
            this.państwaToolStripMenuItem.Name = "państwaToolStripMenuItem";
            this.państwaToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.państwaToolStripMenuItem.Text = "Państwa";
            this.państwaToolStripMenuItem.Visible = false;
            this.państwaToolStripMenuItem.Click += new System.EventHandler(this.państwaToolStripMenuItem_Click);
            // 
            // województwaToolStripMenuItem
            // 
            this.województwaToolStripMenuItem.Name = "województwaToolStripMenuItem";
            this.województwaToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.województwaToolStripMenuItem.Text = "Województwa";
            this.województwaToolStripMenuItem.Click += new System.EventHandler(this.województwaToolStripMenuItem_Click);
            // 
            // powiatyToolStripMenuItem
            // 
            this.powiatyToolStripMenuItem.Name = "powiatyToolStripMenuItem";
            this.powiatyToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.powiatyToolStripMenuItem.Text = "Powiaty";
            this.powiatyToolStripMenuItem.Click += new System.EventHandler(this.powiatyToolStripMenuItem_Click);
            // 
            // gminyToolStripMenuItem
            // 
            this.gminyToolStripMenuItem.Name = "gminyToolStripMenuItem";
            this.gminyToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.gminyToolStripMenuItem.Text = "Gminy";
            this.gminyToolStripMenuItem.Click += new System.EventHandler(this.gminyToolStripMenuItem_Click);
            // 
            // miastaToolStripMenuItem
            // 
            this.miastaToolStripMenuItem.Name = "miastaToolStripMenuItem";
            this.miastaToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.miastaToolStripMenuItem.Text = "Miasta";
            this.miastaToolStripMenuItem.Click += new System.EventHandler(this.miastaToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(245, 6);
            this.toolStripSeparator1.Visible = false;
            // 
            // wykazWalutToolStripMenuItem
            // 
            this.wykazWalutToolStripMenuItem.Name = "wykazWalutToolStripMenuItem";
            this.wykazWalutToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.wykazWalutToolStripMenuItem.Text = "Wykaz walut";
            this.wykazWalutToolStripMenuItem.Visible = false;
            this.wykazWalutToolStripMenuItem.Click += new System.EventHandler(this.wykazWalutToolStripMenuItem_Click);
            // 
            // językiToolStripMenuItem
            // 
            this.językiToolStripMenuItem.Name = "językiToolStripMenuItem";
            this.językiToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.językiToolStripMenuItem.Text = "Języki";
            this.językiToolStripMenuItem.Visible = false;
            this.językiToolStripMenuItem.Click += new System.EventHandler(this.językiToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(245, 6);
            // 
            // urzędySkarboweToolStripMenuItem
            // 
            this.urzędySkarboweToolStripMenuItem.Name = "urzędySkarboweToolStripMenuItem";
            this.urzędySkarboweToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.urzędySkarboweToolStripMenuItem.Text = "Urzędy skarbowe";
            this.urzędySkarboweToolStripMenuItem.Click += new System.EventHandler(this.urzędySkarboweToolStripMenuItem_Click);
            // 
            // tytułyKontBankowychToolStripMenuItem
            // 
            this.tytułyKontBankowychToolStripMenuItem.Name = "tytułyKontBankowychToolStripMenuItem";
            this.tytułyKontBankowychToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.tytułyKontBankowychToolStripMenuItem.Text = "Tytuły kont bankowych";
            this.tytułyKontBankowychToolStripMenuItem.Click += new System.EventHandler(this.tytułyKontBankowychToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(245, 6);
            // 
            // rodzajeUmówOPracęToolStripMenuItem
            // 
            this.rodzajeUmówOPracęToolStripMenuItem.Name = "rodzajeUmówOPracęToolStripMenuItem";
            this.rodzajeUmówOPracęToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.rodzajeUmówOPracęToolStripMenuItem.Text = "Rodzaje umów o pracę";
            this.rodzajeUmówOPracęToolStripMenuItem.Click += new System.EventHandler(this.rodzajeUmówOPracęToolStripMenuItem_Click);
            // 
            // rodzajeUmówCywilnoprawnychToolStripMenuItem
            // 
            this.rodzajeUmówCywilnoprawnychToolStripMenuItem.Name = "rodzajeUmówCywilnoprawnychToolStripMenuItem";
            this.rodzajeUmówCywilnoprawnychToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.rodzajeUmówCywilnoprawnychToolStripMenuItem.Text = "Rodzaje umów cywilnoprawnych";
            this.rodzajeUmówCywilnoprawnychToolStripMenuItem.Click += new System.EventHandler(this.rodzajeUmówCywilnoprawnychToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(248, 22);
            this.toolStripMenuItem1.Text = "Sposoby zakończenia umowy";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // komórkiOrganizacyjneToolStripMenuItem
            // 
            this.komórkiOrganizacyjneToolStripMenuItem.Name = "komórkiOrganizacyjneToolStripMenuItem";
            this.komórkiOrganizacyjneToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.komórkiOrganizacyjneToolStripMenuItem.Text = "Komórki organizacyjne";
            this.komórkiOrganizacyjneToolStripMenuItem.Click += new System.EventHandler(this.komórkiOrganizacyjneToolStripMenuItem_Click);
            // 
            // stanowiskaSłużboweToolStripMenuItem
            // 
            this.stanowiskaSłużboweToolStripMenuItem.Name = "stanowiskaSłużboweToolStripMenuItem";
            this.stanowiskaSłużboweToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.stanowiskaSłużboweToolStripMenuItem.Text = "Stanowiska służbowe";
            this.stanowiskaSłużboweToolStripMenuItem.Click += new System.EventHandler(this.stanowiskaSłużboweToolStripMenuItem_Click);
            // 
            // systemyPłacyToolStripMenuItem
            // 
            this.systemyPłacyToolStripMenuItem.Name = "systemyPłacyToolStripMenuItem";
            this.systemyPłacyToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.systemyPłacyToolStripMenuItem.Text = "Systemy płacy";
            this.systemyPłacyToolStripMenuItem.Click += new System.EventHandler(this.systemyPłacyToolStripMenuItem_Click);
            // 
            // słownikTerminówOperacjiKPToolStripMenuItem
            // 
            this.słownikTerminówOperacjiKPToolStripMenuItem.Name = "słownikTerminówOperacjiKPToolStripMenuItem";
            this.słownikTerminówOperacjiKPToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.słownikTerminówOperacjiKPToolStripMenuItem.Text = "Słownik terminów operacji KP";
            this.słownikTerminówOperacjiKPToolStripMenuItem.Click += new System.EventHandler(this.słownikTerminówOperacjiKPToolStripMenuItem_Click);
            // 
            // słownikMiejscWypłatyToolStripMenuItem
            // 
            this.słownikMiejscWypłatyToolStripMenuItem.Name = "słownikMiejscWypłatyToolStripMenuItem";
            this.słownikMiejscWypłatyToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.słownikMiejscWypłatyToolStripMenuItem.Text = "Słownik miejsc wypłaty";
            this.słownikMiejscWypłatyToolStripMenuItem.Click += new System.EventHandler(this.słownikMiejscWypłatyToolStripMenuItem_Click);
            // 
            // słownikSkładnikówPłacToolStripMenuItem
            // 
            this.słownikSkładnikówPłacToolStripMenuItem.Name = "słownikSkładnikówPłacToolStripMenuItem";
            this.słownikSkładnikówPłacToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.słownikSkładnikówPłacToolStripMenuItem.Text = "Słownik składników płac";
            this.słownikSkładnikówPłacToolStripMenuItem.Click += new System.EventHandler(this.słownikSkładnikówPłacToolStripMenuItem_Click);
            // 
            // słownikRodzajówStażuToolStripMenuItem
            // 
            this.słownikRodzajówStażuToolStripMenuItem.Name = "słownikRodzajówStażuToolStripMenuItem";
            this.słownikRodzajówStażuToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.słownikRodzajówStażuToolStripMenuItem.Text = "Słownik rodzajów stażu";
            this.słownikRodzajówStażuToolStripMenuItem.Click += new System.EventHandler(this.słownikRodzajówStażuToolStripMenuItem_Click);
            // 
            // parametryToolStripMenuItem
            // 
            this.parametryToolStripMenuItem.Name = "parametryToolStripMenuItem";
            this.parametryToolStripMenuItem.Size = new System.Drawing.Size(73, 20);
            this.parametryToolStripMenuItem.Text = "Parametry";
            this.parametryToolStripMenuItem.Click += new System.EventHandler(this.parametryToolStripMenuItem_Click);
            // 
            // toolPasekNarzedzi
            // 
            this.toolPasekNarzedzi.Location = new System.Drawing.Point(0, 24);
            this.toolPasekNarzedzi.Name = "toolPasekNarzedzi";
            this.toolPasekNarzedzi.Size = new System.Drawing.Size(786, 25);
            this.toolPasekNarzedzi.TabIndex = 1;
            this.toolPasekNarzedzi.Text = "toolOknoWyboruKP";
            // 
            // statusOknoWyboruKP
            // 
            this.statusOknoWyboruKP.Location = new System.Drawing.Point(0, 437);
            this.statusOknoWyboruKP.Name = "statusOknoWyboruKP";
            this.statusOknoWyboruKP.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusOknoWyboruKP.Size = new System.Drawing.Size(786, 22);
            this.statusOknoWyboruKP.TabIndex = 2;
            this.statusOknoWyboruKP.Text = "statusOknoWyboruKP";
            // 
            // bdsOsoby
            // 
            this.bdsOsoby.DataMember = "XKOP";
            this.bdsOsoby.DataSource = this.dsListaOsob;
            this.bdsOsoby.Filter = "";
            // 
            // dsListaOsob
            // 
            this.dsListaOsob.DataSetName = "DSListaOsob";
            this.dsListaOsob.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ifeExtend
            // 
            this.ifeExtend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ifeExtend.Location = new System.Drawing.Point(45, 430);
            this.ifeExtend.Name = "ifeExtend";
            this.ifeExtend.Size = new System.Drawing.Size(446, 16);
            this.ifeExtend.SupressKeyEvents = false;
            this.ifeExtend.TabIndex = 3;
            this.ifeExtend.TabStop = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 49);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabControlFiltry);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gridOknoWyboruKP);
            this.splitContainer1.Panel2.Controls.Add(this.panel2toolbuttons);
            this.splitContainer1.Size = new System.Drawing.Size(786, 388);
            this.splitContainer1.SplitterDistance = 221;
            this.splitContainer1.TabIndex = 4;
            // 
            // tabControlFiltry
            // 
            this.tabControlFiltry.Controls.Add(this.tabStruktura);
            this.tabControlFiltry.Controls.Add(this.tabStatus);
            this.tabControlFiltry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlFiltry.Location = new System.Drawing.Point(0, 0);
            this.tabControlFiltry.Name = "tabControlFiltry";
            this.tabControlFiltry.SelectedIndex = 0;
            this.tabControlFiltry.Size = new System.Drawing.Size(221, 388);
            this.tabControlFiltry.TabIndex = 0;
            // 
            // tabStruktura
            // 
            this.tabStruktura.Controls.Add(this.ucXSOTree);
            this.tabStruktura.Controls.Add(this.panel1);
            this.tabStruktura.Location = new System.Drawing.Point(4, 22);
            this.tabStruktura.Name = "tabStruktura";
            this.tabStruktura.Padding = new System.Windows.Forms.Padding(3);
            this.tabStruktura.Size = new System.Drawing.Size(213, 362);
            this.tabStruktura.TabIndex = 0;
            this.tabStruktura.Text = "Struktura";
            this.tabStruktura.UseVisualStyleBackColor = true;
            // 
            // ucXSOTree
            // 
            this.ucXSOTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucXSOTree.Location = new System.Drawing.Point(3, 26);
            this.ucXSOTree.Name = "ucXSOTree";
            this.ucXSOTree.NazwaFirmy = "Nazwa skrócona firmy";
            this.ucXSOTree.Size = new System.Drawing.Size(207, 333);
            this.ucXSOTree.TabIndex = 1;
            this.ucXSOTree.WybranyWezelChanged += new System.EventHandler(this.ucXSOTree_WybranyWezelChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkFiltrStruktura);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(207, 23);
            this.panel1.TabIndex = 0;
            // 
            // chkFiltrStruktura
            // 
            this.chkFiltrStruktura.AutoSize = true;
            this.chkFiltrStruktura.Location = new System.Drawing.Point(3, 3);
            this.chkFiltrStruktura.Name = "chkFiltrStruktura";
            this.chkFiltrStruktura.Size = new System.Drawing.Size(132, 17);
            this.chkFiltrStruktura.TabIndex = 0;
            this.chkFiltrStruktura.Text = "Filtruj wg. zaznaczenia";
            this.chkFiltrStruktura.UseVisualStyleBackColor = true;
            this.chkFiltrStruktura.CheckedChanged += new System.EventHandler(this.chkFiltrStruktura_CheckedChanged);
            // 
            // tabStatus
            // 
            this.tabStatus.Controls.Add(this.trvStatus);
            this.tabStatus.Location = new System.Drawing.Point(4, 22);
            this.tabStatus.Name = "tabStatus";
            this.tabStatus.Padding = new System.Windows.Forms.Padding(3);
            this.tabStatus.Size = new System.Drawing.Size(213, 362);
            this.tabStatus.TabIndex = 1;
            this.tabStatus.Text = "Status";
            this.tabStatus.UseVisualStyleBackColor = true;
            // 
            // trvStatus
            // 
            this.trvStatus.CheckBoxes = true;
            this.trvStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvStatus.HideSelection = false;
            this.trvStatus.Location = new System.Drawing.Point(3, 3);
            this.trvStatus.Name = "trvStatus";
            treeNode1.Checked = true;
            treeNode1.Name = "nodeStatusPracownik";
            treeNode1.Tag = "P";
            treeNode1.Text = "Pracownik";
            treeNode2.Name = "nodeStatusUczen";
            treeNode2.Tag = "U";
            treeNode2.Text = "Uczeń";
            treeNode3.Name = "nodeStatusTymczasowy";
            treeNode3.Tag = "T";
            treeNode3.Text = "Tymczasowy (z APT)";
            treeNode4.Name = "nodeStatusStazysta";
            treeNode4.Tag = "S";
            treeNode4.Text = "Stażysta";
            treeNode5.Name = "nodeStatusOsobaObca";
            treeNode5.Tag = "O";
            treeNode5.Text = "Osoba obca";
            treeNode6.Name = "nodeStatusWszystkie";
            treeNode6.Text = "Status umowy";
            treeNode7.Name = "nodeStatusArchiwum";
            treeNode7.Text = "Archiwum";
            this.trvStatus.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode6,
            treeNode7});
            this.trvStatus.ShowRootLines = false;
            this.trvStatus.Size = new System.Drawing.Size(207, 356);
            this.trvStatus.TabIndex = 1;
            this.trvStatus.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.trvStatus_AfterCheck);
            this.trvStatus.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.trvStatus_AfterCollapse);
            // 
            // gridOknoWyboruKP
            // 
            this.gridOknoWyboruKP.AutoSearchDelay = 5D;
            this.gridOknoWyboruKP.ColumnInfo = resources.GetString("gridOknoWyboruKP.ColumnInfo");
            this.gridOknoWyboruKP.DataSource = this.bdsOsoby;
            this.gridOknoWyboruKP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridOknoWyboruKP.FiltrIgnorujKolumne = null;
            this.gridOknoWyboruKP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridOknoWyboruKP.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.gridOknoWyboruKP.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gridOknoWyboruKP.Location = new System.Drawing.Point(0, 0);
            this.gridOknoWyboruKP.Name = "gridOknoWyboruKP";
            this.gridOknoWyboruKP.OriginalFilter = "";
            this.gridOknoWyboruKP.Rows.Count = 2;
            this.gridOknoWyboruKP.Rows.DefaultSize = 17;
            this.gridOknoWyboruKP.Rows.Fixed = 2;
            this.gridOknoWyboruKP.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.gridOknoWyboruKP.Size = new System.Drawing.Size(561, 363);
            this.gridOknoWyboruKP.StyleInfo = resources.GetString("gridOknoWyboruKP.StyleInfo");
            this.gridOknoWyboruKP.TabIndex = 0;
            // 
            // panel2toolbuttons
            // 
            this.panel2toolbuttons.Controls.Add(this.filterCheckBox1);
            this.panel2toolbuttons.Controls.Add(this.toolWyborOsob);
            this.panel2toolbuttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2toolbuttons.Location = new System.Drawing.Point(0, 363);
            this.panel2toolbuttons.Name = "panel2toolbuttons";
            this.panel2toolbuttons.Size = new System.Drawing.Size(561, 25);
            this.panel2toolbuttons.TabIndex = 8;
            // 
            // filterCheckBox1
            // 
            this.filterCheckBox1.AutoSize = true;
            this.filterCheckBox1.Grid = this.gridOknoWyboruKP;
            this.filterCheckBox1.Location = new System.Drawing.Point(3, 6);
            this.filterCheckBox1.Name = "filterCheckBox1";
            this.filterCheckBox1.Size = new System.Drawing.Size(42, 17);
            this.filterCheckBox1.TabIndex = 1;
            this.filterCheckBox1.TabStop = false;
            this.filterCheckBox1.Text = "&Filtr";
            this.filterCheckBox1.UseVisualStyleBackColor = true;
            // 
            // toolWyborOsob
            // 
            this.toolWyborOsob.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolWyborOsob.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolWyborOsob.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnZaznaczOsoby});
            this.toolWyborOsob.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.toolWyborOsob.Location = new System.Drawing.Point(0, 0);
            this.toolWyborOsob.Name = "toolWyborOsob";
            this.toolWyborOsob.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolWyborOsob.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolWyborOsob.ShowItemToolTips = false;
            this.toolWyborOsob.Size = new System.Drawing.Size(561, 25);
            this.toolWyborOsob.Stretch = true;
            this.toolWyborOsob.TabIndex = 0;
            // 
            // btnZaznaczOsoby
            // 
            this.btnZaznaczOsoby.AutoSize = false;
            this.btnZaznaczOsoby.Image = ((System.Drawing.Image)(resources.GetObject("btnZaznaczOsoby.Image")));
            this.btnZaznaczOsoby.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZaznaczOsoby.Name = "btnZaznaczOsoby";
            this.btnZaznaczOsoby.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnZaznaczOsoby.Size = new System.Drawing.Size(165, 20);
            this.btnZaznaczOsoby.Text = "Zaznacz wszystkie osoby";
            this.btnZaznaczOsoby.ButtonClick += new System.EventHandler(this.btnZaznaczOsoby_ButtonClick);
            // 
            // FrmWyborOsob
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(786, 459);
            this.Controls.Add(this.ifeExtend);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusOknoWyboruKP);
            this.Controls.Add(this.toolPasekNarzedzi);
            this.Controls.Add(this.mnuMenu);
            this.MainMenuStrip = this.mnuMenu;
            this.Name = "FrmWyborOsob";
            this.Text = "FrmWyborOsob";
            this.Load += new System.EventHandler(this.FrmWyborOsob_Load);
            this.mnuMenu.ResumeLayout(false);
            this.mnuMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsOsoby)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsListaOsob)).EndInit();
            this.bdsOsoby.Sort = "Nazwisko, Imie1, Imie2";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControlFiltry.ResumeLayout(false);
            this.tabStruktura.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridOknoWyboruKP)).EndInit();
            this.panel2toolbuttons.ResumeLayout(false);
            this.panel2toolbuttons.PerformLayout();
            this.toolWyborOsob.ResumeLayout(false);
            this.toolWyborOsob.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected System.Windows.Forms.MenuStrip mnuMenu;
        private System.Windows.Forms.ToolStripMenuItem słownikiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem państwaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem województwaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem powiatyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gminyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem miastaToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem wykazWalutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem językiToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem urzędySkarboweToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tytułyKontBankowychToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem rodzajeUmówOPracęToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rodzajeUmówCywilnoprawnychToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem komórkiOrganizacyjneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stanowiskaSłużboweToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem systemyPłacyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem słownikTerminówOperacjiKPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem słownikMiejscWypłatyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem słownikSkładnikówPłacToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem słownikRodzajówStażuToolStripMenuItem;
        protected System.Windows.Forms.ToolStrip toolPasekNarzedzi;
        protected System.Windows.Forms.StatusStrip statusOknoWyboruKP;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TabControl tabControlFiltry;
        private System.Windows.Forms.TabPage tabStruktura;
        private System.Windows.Forms.TabPage tabStatus;
        private Infra.Formy.InfraFormExtender ifeExtend;
        protected Infra.GarmeTor.UcXSOTree ucXSOTree;
        protected System.Windows.Forms.TreeView trvStatus;
        protected System.Windows.Forms.Panel panel2toolbuttons;
        protected System.Windows.Forms.ToolStrip toolWyborOsob;
        protected System.Windows.Forms.ToolStripSplitButton btnZaznaczOsoby;
        protected Infra.Formy.InfraFlexGrid gridOknoWyboruKP;
        private Infra.KP.Wspolne.Model.DSListaOsob dsListaOsob;
        private Infra.Formy.FilterCheckBox filterCheckBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkFiltrStruktura;
        private System.Windows.Forms.BindingSource bdsOsoby;
        private System.Windows.Forms.ToolStripMenuItem parametryToolStripMenuItem;
    }
}
