namespace Infra.GarmeTor.XKP
{
    partial class OknoWyboruKP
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OknoWyboruKP));
            this.menuOknoWyboruKP = new System.Windows.Forms.MenuStrip();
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
            this.splitOknoWyboruKP = new System.Windows.Forms.SplitContainer();
            this.paneltab = new System.Windows.Forms.Panel();
            this.tabOknoWyboruKP = new System.Windows.Forms.TabControl();
            this.tabpageStruktOrg = new System.Windows.Forms.TabPage();
            this.ucXSOTree = new Infra.GarmeTor.UcXSOTree();
            this.treeStruktOrg = new System.Windows.Forms.TreeView();
            this.tabpageStatus = new System.Windows.Forms.TabPage();
            this.treeStatus = new System.Windows.Forms.TreeView();
            this.panel1toolbuttons = new System.Windows.Forms.Panel();
            this.tool1OknoWyboruKP = new System.Windows.Forms.ToolStrip();
            this.splitbutton1OknoWyboruKP = new System.Windows.Forms.ToolStripSplitButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gridOknoWyboruKP = new Infra.Formy.InfraFlexGrid();
            this.panel2toolbuttons = new System.Windows.Forms.Panel();
            this.FiltrCheckBox = new System.Windows.Forms.CheckBox();
            this.tool2OknoWyboruKP = new System.Windows.Forms.ToolStrip();
            this.splitbutton2OknoWyboruKP = new System.Windows.Forms.ToolStripSplitButton();
            this.panelStatusStrip = new System.Windows.Forms.Panel();
            this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.statusOknoWyboruKP = new System.Windows.Forms.StatusStrip();
            this.toolOknoWyboruKP = new System.Windows.Forms.ToolStrip();
            this.wyborosobDataSet = new WYBOROSOBXKOPDataSet();
            this.menuOknoWyboruKP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitOknoWyboruKP)).BeginInit();
            this.splitOknoWyboruKP.Panel1.SuspendLayout();
            this.splitOknoWyboruKP.Panel2.SuspendLayout();
            this.splitOknoWyboruKP.SuspendLayout();
            this.paneltab.SuspendLayout();
            this.tabOknoWyboruKP.SuspendLayout();
            this.tabpageStruktOrg.SuspendLayout();
            this.tabpageStatus.SuspendLayout();
            this.panel1toolbuttons.SuspendLayout();
            this.tool1OknoWyboruKP.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridOknoWyboruKP)).BeginInit();
            this.panel2toolbuttons.SuspendLayout();
            this.tool2OknoWyboruKP.SuspendLayout();
            this.panelStatusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wyborosobDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // menuOknoWyboruKP
            // 
            this.menuOknoWyboruKP.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.słownikiToolStripMenuItem,
            this.parametryToolStripMenuItem});
            this.menuOknoWyboruKP.Location = new System.Drawing.Point(0, 0);
            this.menuOknoWyboruKP.Name = "menuOknoWyboruKP";
            this.menuOknoWyboruKP.Size = new System.Drawing.Size(692, 24);
            this.menuOknoWyboruKP.TabIndex = 0;
            this.menuOknoWyboruKP.Text = "menuOknoWyboruKP";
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
            this.państwaToolStripMenuItem.Click += new System.EventHandler(this.panstwaToolStripMenuItem_Click);
            // 
            // województwaToolStripMenuItem
            // 
            this.województwaToolStripMenuItem.Name = "województwaToolStripMenuItem";
            this.województwaToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.województwaToolStripMenuItem.Text = "Województwa";
            this.województwaToolStripMenuItem.Click += new System.EventHandler(this.wojewodztwaToolStripMenuItem_Click);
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
            this.językiToolStripMenuItem.Click += new System.EventHandler(this.jezykiToolStripMenuItem_Click);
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
            // splitOknoWyboruKP
            // 
            this.splitOknoWyboruKP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitOknoWyboruKP.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitOknoWyboruKP.Location = new System.Drawing.Point(0, 49);
            this.splitOknoWyboruKP.Name = "splitOknoWyboruKP";
            // 
            // splitOknoWyboruKP.Panel1
            // 
            this.splitOknoWyboruKP.Panel1.Controls.Add(this.paneltab);
            this.splitOknoWyboruKP.Panel1.Controls.Add(this.panel1toolbuttons);
            // 
            // splitOknoWyboruKP.Panel2
            // 
            this.splitOknoWyboruKP.Panel2.Controls.Add(this.panel1);
            this.splitOknoWyboruKP.Panel2.Controls.Add(this.panel2toolbuttons);
            this.splitOknoWyboruKP.Size = new System.Drawing.Size(692, 434);
            this.splitOknoWyboruKP.SplitterDistance = 224;
            this.splitOknoWyboruKP.TabIndex = 5;
            // 
            // paneltab
            // 
            this.paneltab.Controls.Add(this.tabOknoWyboruKP);
            this.paneltab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paneltab.Location = new System.Drawing.Point(0, 0);
            this.paneltab.Name = "paneltab";
            this.paneltab.Size = new System.Drawing.Size(224, 409);
            this.paneltab.TabIndex = 7;
            // 
            // tabOknoWyboruKP
            // 
            this.tabOknoWyboruKP.Controls.Add(this.tabpageStruktOrg);
            this.tabOknoWyboruKP.Controls.Add(this.tabpageStatus);
            this.tabOknoWyboruKP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabOknoWyboruKP.Location = new System.Drawing.Point(0, 0);
            this.tabOknoWyboruKP.Name = "tabOknoWyboruKP";
            this.tabOknoWyboruKP.SelectedIndex = 0;
            this.tabOknoWyboruKP.Size = new System.Drawing.Size(224, 409);
            this.tabOknoWyboruKP.TabIndex = 3;
            // 
            // tabpageStruktOrg
            // 
            this.tabpageStruktOrg.Controls.Add(this.ucXSOTree);
            this.tabpageStruktOrg.Controls.Add(this.treeStruktOrg);
            this.tabpageStruktOrg.Location = new System.Drawing.Point(4, 22);
            this.tabpageStruktOrg.Name = "tabpageStruktOrg";
            this.tabpageStruktOrg.Padding = new System.Windows.Forms.Padding(3);
            this.tabpageStruktOrg.Size = new System.Drawing.Size(216, 383);
            this.tabpageStruktOrg.TabIndex = 0;
            this.tabpageStruktOrg.Text = "Struktura organizacyjna";
            this.tabpageStruktOrg.UseVisualStyleBackColor = true;
            // 
            // ucXSOTree
            // 
            this.ucXSOTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucXSOTree.Location = new System.Drawing.Point(3, 3);
            this.ucXSOTree.Name = "ucXSOTree";
            this.ucXSOTree.NazwaFirmy = "Nazwa skrócona firmy";
            this.ucXSOTree.Size = new System.Drawing.Size(210, 377);
            this.ucXSOTree.TabIndex = 1;
            // 
            // treeStruktOrg
            // 
            this.treeStruktOrg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeStruktOrg.Location = new System.Drawing.Point(3, 3);
            this.treeStruktOrg.Name = "treeStruktOrg";
            this.treeStruktOrg.Size = new System.Drawing.Size(210, 377);
            this.treeStruktOrg.TabIndex = 0;
            // 
            // tabpageStatus
            // 
            this.tabpageStatus.Controls.Add(this.treeStatus);
            this.tabpageStatus.Location = new System.Drawing.Point(4, 22);
            this.tabpageStatus.Name = "tabpageStatus";
            this.tabpageStatus.Padding = new System.Windows.Forms.Padding(3);
            this.tabpageStatus.Size = new System.Drawing.Size(216, 383);
            this.tabpageStatus.TabIndex = 1;
            this.tabpageStatus.Text = "Status";
            this.tabpageStatus.UseVisualStyleBackColor = true;
            // 
            // treeStatus
            // 
            this.treeStatus.CheckBoxes = true;
            this.treeStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeStatus.Location = new System.Drawing.Point(3, 3);
            this.treeStatus.Name = "treeStatus";
            treeNode1.Name = "PracownikNode";
            treeNode1.Text = "Pracownik";
            treeNode2.Name = "UczenNode";
            treeNode2.Text = "Uczeń";
            treeNode3.Name = "TymczasowyNode";
            treeNode3.Text = "Tymczasowy (z APT)";
            treeNode4.Name = "StazystaNode";
            treeNode4.Text = "Stażysta";
            treeNode5.Name = "ObcyNode";
            treeNode5.Text = "Osoba obca";
            treeNode6.Name = "Node0";
            treeNode6.Text = "Status umowy";
            treeNode7.Name = "ArchiwumNode";
            treeNode7.Text = "Archiwum";
            this.treeStatus.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode6,
            treeNode7});
            this.treeStatus.ShowRootLines = false;
            this.treeStatus.Size = new System.Drawing.Size(210, 377);
            this.treeStatus.TabIndex = 0;
            this.treeStatus.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeStatus_AfterCheck);
            this.treeStatus.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeStatus_AfterCollapse);
            // 
            // panel1toolbuttons
            // 
            this.panel1toolbuttons.Controls.Add(this.tool1OknoWyboruKP);
            this.panel1toolbuttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1toolbuttons.Location = new System.Drawing.Point(0, 409);
            this.panel1toolbuttons.Name = "panel1toolbuttons";
            this.panel1toolbuttons.Size = new System.Drawing.Size(224, 25);
            this.panel1toolbuttons.TabIndex = 6;
            // 
            // tool1OknoWyboruKP
            // 
            this.tool1OknoWyboruKP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tool1OknoWyboruKP.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tool1OknoWyboruKP.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.splitbutton1OknoWyboruKP});
            this.tool1OknoWyboruKP.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.tool1OknoWyboruKP.Location = new System.Drawing.Point(0, 0);
            this.tool1OknoWyboruKP.Name = "tool1OknoWyboruKP";
            this.tool1OknoWyboruKP.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tool1OknoWyboruKP.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tool1OknoWyboruKP.ShowItemToolTips = false;
            this.tool1OknoWyboruKP.Size = new System.Drawing.Size(224, 25);
            this.tool1OknoWyboruKP.Stretch = true;
            this.tool1OknoWyboruKP.TabIndex = 4;
            this.tool1OknoWyboruKP.SizeChanged += new System.EventHandler(this.toolbuttonsOknoWyboruKP_SizeChanged);
            // 
            // splitbutton1OknoWyboruKP
            // 
            this.splitbutton1OknoWyboruKP.AutoSize = false;
            this.splitbutton1OknoWyboruKP.Image = ((System.Drawing.Image)(resources.GetObject("splitbutton1OknoWyboruKP.Image")));
            this.splitbutton1OknoWyboruKP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.splitbutton1OknoWyboruKP.Name = "splitbutton1OknoWyboruKP";
            this.splitbutton1OknoWyboruKP.Size = new System.Drawing.Size(165, 20);
            this.splitbutton1OknoWyboruKP.Text = "split button";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gridOknoWyboruKP);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(464, 409);
            this.panel1.TabIndex = 8;
            // 
            // gridOknoWyboruKP
            // 
            this.gridOknoWyboruKP.AutoSearchDelay = 5D;
            this.gridOknoWyboruKP.ColumnInfo = "10,1,0,0,0,85,Columns:0{Width:20;AllowEditing:False;}\t";
            this.gridOknoWyboruKP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridOknoWyboruKP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridOknoWyboruKP.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.gridOknoWyboruKP.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gridOknoWyboruKP.Location = new System.Drawing.Point(0, 0);
            this.gridOknoWyboruKP.Name = "gridOknoWyboruKP";
            this.gridOknoWyboruKP.OriginalFilter = "";
            this.gridOknoWyboruKP.Rows.DefaultSize = 17;
            this.gridOknoWyboruKP.Rows.Fixed = 2;
            this.gridOknoWyboruKP.Size = new System.Drawing.Size(464, 409);
            this.gridOknoWyboruKP.StyleInfo = resources.GetString("gridOknoWyboruKP.StyleInfo");
            this.gridOknoWyboruKP.TabIndex = 0;
            // 
            // panel2toolbuttons
            // 
            this.panel2toolbuttons.Controls.Add(this.FiltrCheckBox);
            this.panel2toolbuttons.Controls.Add(this.tool2OknoWyboruKP);
            this.panel2toolbuttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2toolbuttons.Location = new System.Drawing.Point(0, 409);
            this.panel2toolbuttons.Name = "panel2toolbuttons";
            this.panel2toolbuttons.Size = new System.Drawing.Size(464, 25);
            this.panel2toolbuttons.TabIndex = 7;
            // 
            // FiltrCheckBox
            // 
            this.FiltrCheckBox.AutoSize = true;
            this.FiltrCheckBox.Location = new System.Drawing.Point(2, 3);
            this.FiltrCheckBox.Name = "FiltrCheckBox";
            this.FiltrCheckBox.Size = new System.Drawing.Size(42, 17);
            this.FiltrCheckBox.TabIndex = 5;
            this.FiltrCheckBox.Text = "Filtr";
            this.FiltrCheckBox.UseVisualStyleBackColor = true;
            this.FiltrCheckBox.CheckedChanged += new System.EventHandler(this.FiltrCheckBox_CheckedChanged);
            // 
            // tool2OknoWyboruKP
            // 
            this.tool2OknoWyboruKP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tool2OknoWyboruKP.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tool2OknoWyboruKP.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.splitbutton2OknoWyboruKP});
            this.tool2OknoWyboruKP.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.tool2OknoWyboruKP.Location = new System.Drawing.Point(0, 0);
            this.tool2OknoWyboruKP.Name = "tool2OknoWyboruKP";
            this.tool2OknoWyboruKP.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tool2OknoWyboruKP.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tool2OknoWyboruKP.ShowItemToolTips = false;
            this.tool2OknoWyboruKP.Size = new System.Drawing.Size(464, 25);
            this.tool2OknoWyboruKP.Stretch = true;
            this.tool2OknoWyboruKP.TabIndex = 4;
            // 
            // splitbutton2OknoWyboruKP
            // 
            this.splitbutton2OknoWyboruKP.AutoSize = false;
            this.splitbutton2OknoWyboruKP.Image = ((System.Drawing.Image)(resources.GetObject("splitbutton2OknoWyboruKP.Image")));
            this.splitbutton2OknoWyboruKP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.splitbutton2OknoWyboruKP.Name = "splitbutton2OknoWyboruKP";
            this.splitbutton2OknoWyboruKP.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitbutton2OknoWyboruKP.Size = new System.Drawing.Size(165, 20);
            this.splitbutton2OknoWyboruKP.Text = "split button";
            // 
            // panelStatusStrip
            // 
            this.panelStatusStrip.Controls.Add(this.infraFormExtender);
            this.panelStatusStrip.Controls.Add(this.statusOknoWyboruKP);
            this.panelStatusStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelStatusStrip.Location = new System.Drawing.Point(0, 483);
            this.panelStatusStrip.Name = "panelStatusStrip";
            this.panelStatusStrip.Size = new System.Drawing.Size(692, 23);
            this.panelStatusStrip.TabIndex = 4;
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Location = new System.Drawing.Point(0, 7);
            this.infraFormExtender.Name = "infraFormExtender";
            this.infraFormExtender.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender.SupressKeyEvents = false;
            this.infraFormExtender.TabIndex = 6;
            this.infraFormExtender.TabStop = false;
            // 
            // statusOknoWyboruKP
            // 
            this.statusOknoWyboruKP.Location = new System.Drawing.Point(0, 1);
            this.statusOknoWyboruKP.Name = "statusOknoWyboruKP";
            this.statusOknoWyboruKP.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusOknoWyboruKP.Size = new System.Drawing.Size(692, 22);
            this.statusOknoWyboruKP.TabIndex = 0;
            this.statusOknoWyboruKP.Text = "statusOknoWyboruKP";
            // 
            // toolOknoWyboruKP
            // 
            this.toolOknoWyboruKP.Location = new System.Drawing.Point(0, 24);
            this.toolOknoWyboruKP.Name = "toolOknoWyboruKP";
            this.toolOknoWyboruKP.Size = new System.Drawing.Size(692, 25);
            this.toolOknoWyboruKP.TabIndex = 1;
            this.toolOknoWyboruKP.Text = "toolOknoWyboruKP";
            // 
            // wyborosobDataSet
            // 
            this.wyborosobDataSet.DataSetName = "WYBOROSOBDataSet";
            this.wyborosobDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // OknoWyboruKP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 506);
            this.Controls.Add(this.splitOknoWyboruKP);
            this.Controls.Add(this.panelStatusStrip);
            this.Controls.Add(this.toolOknoWyboruKP);
            this.Controls.Add(this.menuOknoWyboruKP);
            this.MainMenuStrip = this.menuOknoWyboruKP;
            this.Name = "OknoWyboruKP";
            this.ShowIcon = false;
            this.Text = "OknoWyboruKP";
            this.menuOknoWyboruKP.ResumeLayout(false);
            this.menuOknoWyboruKP.PerformLayout();
            this.splitOknoWyboruKP.Panel1.ResumeLayout(false);
            this.splitOknoWyboruKP.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitOknoWyboruKP)).EndInit();
            this.splitOknoWyboruKP.ResumeLayout(false);
            this.paneltab.ResumeLayout(false);
            this.tabOknoWyboruKP.ResumeLayout(false);
            this.tabpageStruktOrg.ResumeLayout(false);
            this.tabpageStatus.ResumeLayout(false);
            this.panel1toolbuttons.ResumeLayout(false);
            this.panel1toolbuttons.PerformLayout();
            this.tool1OknoWyboruKP.ResumeLayout(false);
            this.tool1OknoWyboruKP.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridOknoWyboruKP)).EndInit();
            this.panel2toolbuttons.ResumeLayout(false);
            this.panel2toolbuttons.PerformLayout();
            this.tool2OknoWyboruKP.ResumeLayout(false);
            this.tool2OknoWyboruKP.PerformLayout();
            this.panelStatusStrip.ResumeLayout(false);
            this.panelStatusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wyborosobDataSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected System.Windows.Forms.MenuStrip menuOknoWyboruKP;
        protected System.Windows.Forms.TreeView treeStruktOrg;
        protected System.Windows.Forms.TreeView treeStatus;
        protected System.Windows.Forms.StatusStrip statusOknoWyboruKP;
        protected Infra.Formy.InfraFlexGrid gridOknoWyboruKP;
        protected System.Windows.Forms.TabControl tabOknoWyboruKP;
        protected System.Windows.Forms.TabPage tabpageStruktOrg;
        protected System.Windows.Forms.TabPage tabpageStatus;
        protected System.Windows.Forms.Panel panelStatusStrip;
        protected System.Windows.Forms.ToolStrip toolOknoWyboruKP;
        protected System.Windows.Forms.Panel panel1toolbuttons;
        protected System.Windows.Forms.Panel paneltab;
        protected System.Windows.Forms.ToolStrip tool1OknoWyboruKP;
        protected System.Windows.Forms.SplitContainer splitOknoWyboruKP;
        protected System.Windows.Forms.ToolStripSplitButton splitbutton1OknoWyboruKP;
        private System.Windows.Forms.ToolStripMenuItem słownikiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem województwaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem powiatyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gminyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem miastaToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem urzędySkarboweToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem państwaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wykazWalutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem językiToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tytułyKontBankowychToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem rodzajeUmówOPracęToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rodzajeUmówCywilnoprawnychToolStripMenuItem;
        private Infra.Formy.InfraFormExtender infraFormExtender;
        protected System.Windows.Forms.Panel panel2toolbuttons;
        protected System.Windows.Forms.ToolStrip tool2OknoWyboruKP;
        protected System.Windows.Forms.ToolStripSplitButton splitbutton2OknoWyboruKP;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem komórkiOrganizacyjneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stanowiskaSłużboweToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem systemyPłacyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem słownikTerminówOperacjiKPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem słownikMiejscWypłatyToolStripMenuItem;
        private WYBOROSOBXKOPDataSet wyborosobDataSet;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem parametryToolStripMenuItem;
        protected Infra.GarmeTor.UcXSOTree ucXSOTree;
        protected System.Windows.Forms.CheckBox FiltrCheckBox;
        private System.Windows.Forms.ToolStripMenuItem słownikSkładnikówPłacToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem słownikRodzajówStażuToolStripMenuItem;
    }
}
