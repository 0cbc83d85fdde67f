namespace Infra.GarmeTor.XKP.Kalendarze.KPSlKalendarze
{
    partial class KPKalenOkresyView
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KPKalenOkresyView));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.groupboxOkresy = new System.Windows.Forms.GroupBox();
            this.gridOkresy = new Infra.Formy.InfraFlexGrid();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bindingNavigator = new Infra.Formy.InfraBindingNavigator();
            this.toolStripButtonDopisz = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonZmien = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonUsun = new System.Windows.Forms.ToolStripButton();
            this.groupboxPoryDoby = new System.Windows.Forms.GroupBox();
            this.czasprzerwXKPMask = new Infra.Formy.WymiarGodzinTextBox();
            this.nocnaXKPMask = new Infra.Formy.WymiarGodzinTextBox();
            this.zmiana3XKPMask = new Infra.Formy.WymiarGodzinTextBox();
            this.zmiana2XKPMask = new Infra.Formy.WymiarGodzinTextBox();
            this.zmiana1XKPMask = new Infra.Formy.WymiarGodzinTextBox();
            this.labelCzasPrzerw = new System.Windows.Forms.Label();
            this.labelNocna = new System.Windows.Forms.Label();
            this.labelZmiana3 = new System.Windows.Forms.Label();
            this.labelZmiana2 = new System.Windows.Forms.Label();
            this.labelZmiana1 = new System.Windows.Forms.Label();
            this.labelCzasPrzerw2 = new System.Windows.Forms.Label();
            this.panelRozdziel = new System.Windows.Forms.Panel();
            this.groupboxNormyDobowe = new System.Windows.Forms.GroupBox();
            this.nieXKPMask = new Infra.Formy.WymiarGodzinTextBox();
            this.sobXKPMask = new Infra.Formy.WymiarGodzinTextBox();
            this.piaXKPMask = new Infra.Formy.WymiarGodzinTextBox();
            this.czwXKPMask = new Infra.Formy.WymiarGodzinTextBox();
            this.sroXKPMask = new Infra.Formy.WymiarGodzinTextBox();
            this.wtoXKPMask = new Infra.Formy.WymiarGodzinTextBox();
            this.ponXKPMask = new Infra.Formy.WymiarGodzinTextBox();
            this.labelNie = new System.Windows.Forms.Label();
            this.labelSob = new System.Windows.Forms.Label();
            this.labelPia = new System.Windows.Forms.Label();
            this.labelCzw = new System.Windows.Forms.Label();
            this.labelSro = new System.Windows.Forms.Label();
            this.labelWto = new System.Windows.Forms.Label();
            this.labelPon = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.linkZastosuj = new System.Windows.Forms.LinkLabel();
            this.linkEdycjaNorm = new System.Windows.Forms.LinkLabel();
            this.tooltip = new System.Windows.Forms.ToolTip(this.components);
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.groupboxOkresy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridOkresy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator)).BeginInit();
            this.bindingNavigator.SuspendLayout();
            this.groupboxPoryDoby.SuspendLayout();
            this.groupboxNormyDobowe.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(10, 10);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.groupboxOkresy);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.groupboxPoryDoby);
            this.splitContainer.Panel2.Controls.Add(this.panelRozdziel);
            this.splitContainer.Panel2.Controls.Add(this.groupboxNormyDobowe);
            this.splitContainer.Panel2.Controls.Add(this.panelBottom);
            this.splitContainer.Size = new System.Drawing.Size(451, 517);
            this.splitContainer.SplitterDistance = 238;
            this.splitContainer.SplitterWidth = 10;
            this.splitContainer.TabIndex = 0;
            // 
            // groupboxOkresy
            // 
            this.groupboxOkresy.Controls.Add(this.gridOkresy);
            this.groupboxOkresy.Controls.Add(this.bindingNavigator);
            this.groupboxOkresy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupboxOkresy.Location = new System.Drawing.Point(0, 0);
            this.groupboxOkresy.Name = "groupboxOkresy";
            this.groupboxOkresy.Padding = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.groupboxOkresy.Size = new System.Drawing.Size(451, 238);
            this.groupboxOkresy.TabIndex = 0;
            this.groupboxOkresy.TabStop = false;
            this.groupboxOkresy.Text = "Okresy obowiązywania norm";
            // 
            // gridOkresy
            // 
            this.gridOkresy.AutoSearchDelay = 5D;
            this.gridOkresy.ColumnInfo = resources.GetString("gridOkresy.ColumnInfo");
            this.gridOkresy.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridOkresy.DataSource = this.bindingSource;
            this.gridOkresy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridOkresy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridOkresy.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.gridOkresy.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gridOkresy.Location = new System.Drawing.Point(3, 46);
            this.gridOkresy.Name = "gridOkresy";
            this.gridOkresy.OriginalFilter = "";
            this.gridOkresy.Rows.Count = 2;
            this.gridOkresy.Rows.DefaultSize = 17;
            this.gridOkresy.Rows.Fixed = 2;
            this.gridOkresy.Size = new System.Drawing.Size(445, 189);
            this.gridOkresy.StyleInfo = resources.GetString("gridOkresy.StyleInfo");
            this.gridOkresy.TabIndex = 3;
            // 
            // bindingSource
            // 
            this.bindingSource.Filter = "";
            // 
            // bindingNavigator
            // 
            this.bindingNavigator.AddNewItem = null;
            this.bindingNavigator.BindingSource = this.bindingSource;
            this.bindingNavigator.CountItem = null;
            this.bindingNavigator.DeleteItem = null;
            this.bindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonDopisz,
            this.toolStripButtonZmien,
            this.toolStripSeparator1,
            this.toolStripButtonUsun});
            this.bindingNavigator.Location = new System.Drawing.Point(3, 21);
            this.bindingNavigator.MoveFirstItem = null;
            this.bindingNavigator.MoveLastItem = null;
            this.bindingNavigator.MoveNextItem = null;
            this.bindingNavigator.MovePreviousItem = null;
            this.bindingNavigator.Name = "bindingNavigator";
            this.bindingNavigator.PositionItem = null;
            this.bindingNavigator.Size = new System.Drawing.Size(445, 25);
            this.bindingNavigator.TabIndex = 2;
            this.bindingNavigator.Text = "infraBindingNavigator";
            // 
            // toolStripButtonDopisz
            // 
            this.toolStripButtonDopisz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDopisz.Image = global::Infra.GarmeTor.Properties.Resources.Add;
            this.toolStripButtonDopisz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDopisz.Name = "toolStripButtonDopisz";
            this.toolStripButtonDopisz.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonDopisz.Text = "Nowy okres";
            // 
            // toolStripButtonZmien
            // 
            this.toolStripButtonZmien.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonZmien.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonZmien.Image")));
            this.toolStripButtonZmien.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonZmien.Name = "toolStripButtonZmien";
            this.toolStripButtonZmien.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonZmien.Text = "Zmień";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonUsun
            // 
            this.toolStripButtonUsun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUsun.Image = global::Infra.GarmeTor.Properties.Resources.Delete;
            this.toolStripButtonUsun.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUsun.Name = "toolStripButtonUsun";
            this.toolStripButtonUsun.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonUsun.Text = "Usuń";
            // 
            // groupboxPoryDoby
            // 
            this.groupboxPoryDoby.Controls.Add(this.czasprzerwXKPMask);
            this.groupboxPoryDoby.Controls.Add(this.nocnaXKPMask);
            this.groupboxPoryDoby.Controls.Add(this.zmiana3XKPMask);
            this.groupboxPoryDoby.Controls.Add(this.zmiana2XKPMask);
            this.groupboxPoryDoby.Controls.Add(this.zmiana1XKPMask);
            this.groupboxPoryDoby.Controls.Add(this.labelCzasPrzerw);
            this.groupboxPoryDoby.Controls.Add(this.labelNocna);
            this.groupboxPoryDoby.Controls.Add(this.labelZmiana3);
            this.groupboxPoryDoby.Controls.Add(this.labelZmiana2);
            this.groupboxPoryDoby.Controls.Add(this.labelZmiana1);
            this.groupboxPoryDoby.Controls.Add(this.labelCzasPrzerw2);
            this.groupboxPoryDoby.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupboxPoryDoby.Location = new System.Drawing.Point(187, 0);
            this.groupboxPoryDoby.Name = "groupboxPoryDoby";
            this.groupboxPoryDoby.Size = new System.Drawing.Size(264, 231);
            this.groupboxPoryDoby.TabIndex = 6;
            this.groupboxPoryDoby.TabStop = false;
            this.groupboxPoryDoby.Text = "Godziny rozpoczęcia pracy";
            // 
            // czasprzerwXKPMask
            // 
            this.czasprzerwXKPMask._MaxWymiarCzasu = new decimal(new int[] {
            2400,
            0,
            0,
            131072});
            this.czasprzerwXKPMask._NazwaPola = "poniedziałek";
            this.czasprzerwXKPMask._PrzyciskWyczyscWidoczny = false;
            this.czasprzerwXKPMask.Location = new System.Drawing.Point(177, 132);
            this.czasprzerwXKPMask.Name = "czasprzerwXKPMask";
            this.czasprzerwXKPMask.Size = new System.Drawing.Size(56, 20);
            this.czasprzerwXKPMask.TabIndex = 14;
            // 
            // nocnaXKPMask
            // 
            this.nocnaXKPMask._NazwaPola = "godz. rozpoczęcia 1 zmiany";
            this.nocnaXKPMask._SposobPrezentaci = Infra.Formy.WymiarGodzinTextBox.SposobPrezentacji.Godzina;
            this.nocnaXKPMask.Location = new System.Drawing.Point(177, 106);
            this.nocnaXKPMask.Name = "nocnaXKPMask";
            this.nocnaXKPMask.Size = new System.Drawing.Size(79, 20);
            this.nocnaXKPMask.TabIndex = 25;
            // 
            // zmiana3XKPMask
            // 
            this.zmiana3XKPMask._NazwaPola = "godz. rozpoczęcia 1 zmiany";
            this.zmiana3XKPMask._SposobPrezentaci = Infra.Formy.WymiarGodzinTextBox.SposobPrezentacji.Godzina;
            this.zmiana3XKPMask.Location = new System.Drawing.Point(177, 80);
            this.zmiana3XKPMask.Name = "zmiana3XKPMask";
            this.zmiana3XKPMask.Size = new System.Drawing.Size(79, 20);
            this.zmiana3XKPMask.TabIndex = 24;
            // 
            // zmiana2XKPMask
            // 
            this.zmiana2XKPMask._NazwaPola = "godz. rozpoczęcia 1 zmiany";
            this.zmiana2XKPMask._SposobPrezentaci = Infra.Formy.WymiarGodzinTextBox.SposobPrezentacji.Godzina;
            this.zmiana2XKPMask.Location = new System.Drawing.Point(177, 54);
            this.zmiana2XKPMask.Name = "zmiana2XKPMask";
            this.zmiana2XKPMask.Size = new System.Drawing.Size(79, 20);
            this.zmiana2XKPMask.TabIndex = 23;
            // 
            // zmiana1XKPMask
            // 
            this.zmiana1XKPMask._NazwaPola = "godz. rozpoczęcia 1 zmiany";
            this.zmiana1XKPMask._SposobPrezentaci = Infra.Formy.WymiarGodzinTextBox.SposobPrezentacji.Godzina;
            this.zmiana1XKPMask.Location = new System.Drawing.Point(177, 28);
            this.zmiana1XKPMask.Name = "zmiana1XKPMask";
            this.zmiana1XKPMask.Size = new System.Drawing.Size(79, 20);
            this.zmiana1XKPMask.TabIndex = 14;
            // 
            // labelCzasPrzerw
            // 
            this.labelCzasPrzerw.AutoSize = true;
            this.labelCzasPrzerw.Location = new System.Drawing.Point(73, 136);
            this.labelCzasPrzerw.Name = "labelCzasPrzerw";
            this.labelCzasPrzerw.Size = new System.Drawing.Size(98, 13);
            this.labelCzasPrzerw.TabIndex = 21;
            this.labelCzasPrzerw.Text = "łączny czas przerw";
            // 
            // labelNocna
            // 
            this.labelNocna.AutoSize = true;
            this.labelNocna.Location = new System.Drawing.Point(20, 110);
            this.labelNocna.Name = "labelNocna";
            this.labelNocna.Size = new System.Drawing.Size(151, 13);
            this.labelNocna.TabIndex = 20;
            this.labelNocna.Text = "godz. rozpoczęcia pory nocnej";
            // 
            // labelZmiana3
            // 
            this.labelZmiana3.AutoSize = true;
            this.labelZmiana3.Location = new System.Drawing.Point(34, 84);
            this.labelZmiana3.Name = "labelZmiana3";
            this.labelZmiana3.Size = new System.Drawing.Size(137, 13);
            this.labelZmiana3.TabIndex = 19;
            this.labelZmiana3.Text = "godz. rozpoczęcia 3 zmiany";
            // 
            // labelZmiana2
            // 
            this.labelZmiana2.AutoSize = true;
            this.labelZmiana2.Location = new System.Drawing.Point(34, 57);
            this.labelZmiana2.Name = "labelZmiana2";
            this.labelZmiana2.Size = new System.Drawing.Size(137, 13);
            this.labelZmiana2.TabIndex = 18;
            this.labelZmiana2.Text = "godz. rozpoczęcia 2 zmiany";
            // 
            // labelZmiana1
            // 
            this.labelZmiana1.AutoSize = true;
            this.labelZmiana1.Location = new System.Drawing.Point(34, 32);
            this.labelZmiana1.Name = "labelZmiana1";
            this.labelZmiana1.Size = new System.Drawing.Size(137, 13);
            this.labelZmiana1.TabIndex = 17;
            this.labelZmiana1.Text = "godz. rozpoczęcia 1 zmiany";
            // 
            // labelCzasPrzerw2
            // 
            this.labelCzasPrzerw2.AutoSize = true;
            this.labelCzasPrzerw2.Location = new System.Drawing.Point(73, 153);
            this.labelCzasPrzerw2.Name = "labelCzasPrzerw2";
            this.labelCzasPrzerw2.Size = new System.Drawing.Size(160, 13);
            this.labelCzasPrzerw2.TabIndex = 22;
            this.labelCzasPrzerw2.Text = "( nie wliczanych do czasu pracy)";
            // 
            // panelRozdziel
            // 
            this.panelRozdziel.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelRozdziel.Location = new System.Drawing.Point(180, 0);
            this.panelRozdziel.Name = "panelRozdziel";
            this.panelRozdziel.Size = new System.Drawing.Size(7, 231);
            this.panelRozdziel.TabIndex = 4;
            // 
            // groupboxNormyDobowe
            // 
            this.groupboxNormyDobowe.Controls.Add(this.nieXKPMask);
            this.groupboxNormyDobowe.Controls.Add(this.sobXKPMask);
            this.groupboxNormyDobowe.Controls.Add(this.piaXKPMask);
            this.groupboxNormyDobowe.Controls.Add(this.czwXKPMask);
            this.groupboxNormyDobowe.Controls.Add(this.sroXKPMask);
            this.groupboxNormyDobowe.Controls.Add(this.wtoXKPMask);
            this.groupboxNormyDobowe.Controls.Add(this.ponXKPMask);
            this.groupboxNormyDobowe.Controls.Add(this.labelNie);
            this.groupboxNormyDobowe.Controls.Add(this.labelSob);
            this.groupboxNormyDobowe.Controls.Add(this.labelPia);
            this.groupboxNormyDobowe.Controls.Add(this.labelCzw);
            this.groupboxNormyDobowe.Controls.Add(this.labelSro);
            this.groupboxNormyDobowe.Controls.Add(this.labelWto);
            this.groupboxNormyDobowe.Controls.Add(this.labelPon);
            this.groupboxNormyDobowe.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupboxNormyDobowe.Location = new System.Drawing.Point(0, 0);
            this.groupboxNormyDobowe.Name = "groupboxNormyDobowe";
            this.groupboxNormyDobowe.Size = new System.Drawing.Size(180, 231);
            this.groupboxNormyDobowe.TabIndex = 3;
            this.groupboxNormyDobowe.TabStop = false;
            this.groupboxNormyDobowe.Text = "Normy dobowe";
            // 
            // nieXKPMask
            // 
            this.nieXKPMask._MaxWymiarCzasu = new decimal(new int[] {
            2400,
            0,
            0,
            131072});
            this.nieXKPMask._NazwaPola = "niedziela";
            this.nieXKPMask._PrzyciskWyczyscWidoczny = false;
            this.nieXKPMask.Location = new System.Drawing.Point(93, 184);
            this.nieXKPMask.Name = "nieXKPMask";
            this.nieXKPMask.Size = new System.Drawing.Size(60, 20);
            this.nieXKPMask.TabIndex = 13;
            // 
            // sobXKPMask
            // 
            this.sobXKPMask._MaxWymiarCzasu = new decimal(new int[] {
            2400,
            0,
            0,
            131072});
            this.sobXKPMask._NazwaPola = "sobota";
            this.sobXKPMask._PrzyciskWyczyscWidoczny = false;
            this.sobXKPMask.Location = new System.Drawing.Point(93, 158);
            this.sobXKPMask.Name = "sobXKPMask";
            this.sobXKPMask.Size = new System.Drawing.Size(60, 20);
            this.sobXKPMask.TabIndex = 11;
            // 
            // piaXKPMask
            // 
            this.piaXKPMask._MaxWymiarCzasu = new decimal(new int[] {
            2400,
            0,
            0,
            131072});
            this.piaXKPMask._NazwaPola = "piątek";
            this.piaXKPMask._PrzyciskWyczyscWidoczny = false;
            this.piaXKPMask.Location = new System.Drawing.Point(93, 132);
            this.piaXKPMask.Name = "piaXKPMask";
            this.piaXKPMask.Size = new System.Drawing.Size(60, 20);
            this.piaXKPMask.TabIndex = 9;
            // 
            // czwXKPMask
            // 
            this.czwXKPMask._MaxWymiarCzasu = new decimal(new int[] {
            2400,
            0,
            0,
            131072});
            this.czwXKPMask._NazwaPola = "czwartek";
            this.czwXKPMask._PrzyciskWyczyscWidoczny = false;
            this.czwXKPMask.Location = new System.Drawing.Point(93, 106);
            this.czwXKPMask.Name = "czwXKPMask";
            this.czwXKPMask.Size = new System.Drawing.Size(60, 20);
            this.czwXKPMask.TabIndex = 7;
            // 
            // sroXKPMask
            // 
            this.sroXKPMask._MaxWymiarCzasu = new decimal(new int[] {
            2400,
            0,
            0,
            131072});
            this.sroXKPMask._NazwaPola = "środa";
            this.sroXKPMask._PrzyciskWyczyscWidoczny = false;
            this.sroXKPMask.Location = new System.Drawing.Point(93, 80);
            this.sroXKPMask.Name = "sroXKPMask";
            this.sroXKPMask.Size = new System.Drawing.Size(60, 20);
            this.sroXKPMask.TabIndex = 5;
            // 
            // wtoXKPMask
            // 
            this.wtoXKPMask._MaxWymiarCzasu = new decimal(new int[] {
            2400,
            0,
            0,
            131072});
            this.wtoXKPMask._NazwaPola = "wtorek";
            this.wtoXKPMask._PrzyciskWyczyscWidoczny = false;
            this.wtoXKPMask.Location = new System.Drawing.Point(93, 54);
            this.wtoXKPMask.Name = "wtoXKPMask";
            this.wtoXKPMask.Size = new System.Drawing.Size(60, 20);
            this.wtoXKPMask.TabIndex = 3;
            // 
            // ponXKPMask
            // 
            this.ponXKPMask._MaxWymiarCzasu = new decimal(new int[] {
            2400,
            0,
            0,
            131072});
            this.ponXKPMask._NazwaPola = "poniedziałek";
            this.ponXKPMask._PrzyciskWyczyscWidoczny = false;
            this.ponXKPMask.Location = new System.Drawing.Point(93, 28);
            this.ponXKPMask.Name = "ponXKPMask";
            this.ponXKPMask.Size = new System.Drawing.Size(60, 20);
            this.ponXKPMask.TabIndex = 1;
            // 
            // labelNie
            // 
            this.labelNie.AutoSize = true;
            this.labelNie.Location = new System.Drawing.Point(42, 187);
            this.labelNie.Name = "labelNie";
            this.labelNie.Size = new System.Drawing.Size(48, 13);
            this.labelNie.TabIndex = 12;
            this.labelNie.Text = "niedziela";
            // 
            // labelSob
            // 
            this.labelSob.AutoSize = true;
            this.labelSob.Location = new System.Drawing.Point(51, 161);
            this.labelSob.Name = "labelSob";
            this.labelSob.Size = new System.Drawing.Size(39, 13);
            this.labelSob.TabIndex = 10;
            this.labelSob.Text = "sobota";
            // 
            // labelPia
            // 
            this.labelPia.AutoSize = true;
            this.labelPia.Location = new System.Drawing.Point(54, 135);
            this.labelPia.Name = "labelPia";
            this.labelPia.Size = new System.Drawing.Size(36, 13);
            this.labelPia.TabIndex = 8;
            this.labelPia.Text = "piątek";
            // 
            // labelCzw
            // 
            this.labelCzw.AutoSize = true;
            this.labelCzw.Location = new System.Drawing.Point(40, 109);
            this.labelCzw.Name = "labelCzw";
            this.labelCzw.Size = new System.Drawing.Size(50, 13);
            this.labelCzw.TabIndex = 6;
            this.labelCzw.Text = "czwartek";
            // 
            // labelSro
            // 
            this.labelSro.AutoSize = true;
            this.labelSro.Location = new System.Drawing.Point(57, 83);
            this.labelSro.Name = "labelSro";
            this.labelSro.Size = new System.Drawing.Size(33, 13);
            this.labelSro.TabIndex = 4;
            this.labelSro.Text = "środa";
            // 
            // labelWto
            // 
            this.labelWto.AutoSize = true;
            this.labelWto.Location = new System.Drawing.Point(51, 56);
            this.labelWto.Name = "labelWto";
            this.labelWto.Size = new System.Drawing.Size(39, 13);
            this.labelWto.TabIndex = 2;
            this.labelWto.Text = "wtorek";
            // 
            // labelPon
            // 
            this.labelPon.AutoSize = true;
            this.labelPon.Location = new System.Drawing.Point(22, 31);
            this.labelPon.Name = "labelPon";
            this.labelPon.Size = new System.Drawing.Size(68, 13);
            this.labelPon.TabIndex = 0;
            this.labelPon.Text = "poniedziałek";
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.linkZastosuj);
            this.panelBottom.Controls.Add(this.linkEdycjaNorm);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 231);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(451, 38);
            this.panelBottom.TabIndex = 2;
            // 
            // linkZastosuj
            // 
            this.linkZastosuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkZastosuj.AutoSize = true;
            this.linkZastosuj.Location = new System.Drawing.Point(379, 12);
            this.linkZastosuj.Name = "linkZastosuj";
            this.linkZastosuj.Size = new System.Drawing.Size(47, 13);
            this.linkZastosuj.TabIndex = 1;
            this.linkZastosuj.TabStop = true;
            this.linkZastosuj.Text = "Zastosuj";
            this.tooltip.SetToolTip(this.linkZastosuj, "Przeliczenie godzin nominalnych ");
            // 
            // linkEdycjaNorm
            // 
            this.linkEdycjaNorm.AutoSize = true;
            this.linkEdycjaNorm.Location = new System.Drawing.Point(22, 12);
            this.linkEdycjaNorm.Name = "linkEdycjaNorm";
            this.linkEdycjaNorm.Size = new System.Drawing.Size(270, 13);
            this.linkEdycjaNorm.TabIndex = 0;
            this.linkEdycjaNorm.TabStop = true;
            this.linkEdycjaNorm.Text = "Edycja opisu norm obowiązujących w wybranym okresie";
            // 
            // KPKalenOkresyView
            // 
            this.Controls.Add(this.splitContainer);
            this.Name = "KPKalenOkresyView";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(471, 537);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.groupboxOkresy.ResumeLayout(false);
            this.groupboxOkresy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridOkresy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator)).EndInit();
            this.bindingNavigator.ResumeLayout(false);
            this.bindingNavigator.PerformLayout();
            this.groupboxPoryDoby.ResumeLayout(false);
            this.groupboxPoryDoby.PerformLayout();
            this.groupboxNormyDobowe.ResumeLayout(false);
            this.groupboxNormyDobowe.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.GroupBox groupboxOkresy;
        private Infra.Formy.InfraFlexGrid gridOkresy;
        private Infra.Formy.InfraBindingNavigator bindingNavigator;
        private System.Windows.Forms.ToolStripButton toolStripButtonZmien;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.GroupBox groupboxNormyDobowe;
        private System.Windows.Forms.Label labelNie;
        private System.Windows.Forms.Label labelSob;
        private System.Windows.Forms.Label labelPia;
        private System.Windows.Forms.Label labelCzw;
        private System.Windows.Forms.Label labelSro;
        private System.Windows.Forms.Label labelWto;
        private System.Windows.Forms.Label labelPon;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.LinkLabel linkEdycjaNorm;
        private System.Windows.Forms.GroupBox groupboxPoryDoby;
        private System.Windows.Forms.Label labelCzasPrzerw2;
        private System.Windows.Forms.Label labelCzasPrzerw;
        private System.Windows.Forms.Label labelNocna;
        private System.Windows.Forms.Label labelZmiana3;
        private System.Windows.Forms.Label labelZmiana2;
        private System.Windows.Forms.Label labelZmiana1;
        private System.Windows.Forms.Panel panelRozdziel;
        private System.Windows.Forms.BindingSource bindingSource;
        private System.Windows.Forms.ToolStripButton toolStripButtonUsun;
        private System.Windows.Forms.ToolStripButton toolStripButtonDopisz;
        private System.Windows.Forms.LinkLabel linkZastosuj;
        private System.Windows.Forms.ToolTip tooltip;
        private Infra.Formy.WymiarGodzinTextBox ponXKPMask;
        private Infra.Formy.WymiarGodzinTextBox wtoXKPMask;
        private Infra.Formy.WymiarGodzinTextBox czwXKPMask;
        private Infra.Formy.WymiarGodzinTextBox sroXKPMask;
        private Infra.Formy.WymiarGodzinTextBox piaXKPMask;
        private Infra.Formy.WymiarGodzinTextBox sobXKPMask;
        private Infra.Formy.WymiarGodzinTextBox nieXKPMask;
        private Infra.Formy.WymiarGodzinTextBox nocnaXKPMask;
        private Infra.Formy.WymiarGodzinTextBox zmiana3XKPMask;
        private Infra.Formy.WymiarGodzinTextBox zmiana2XKPMask;
        private Infra.Formy.WymiarGodzinTextBox zmiana1XKPMask;
        private Infra.Formy.WymiarGodzinTextBox czasprzerwXKPMask;
    }
}
