namespace Infra.KP.ListaPlac.Rejestr
{
    partial class FrmKPLpRejestr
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPLpRejestr));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblOperOtw = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblOperZam = new System.Windows.Forms.ToolStripStatusLabel();
            this.dgRejestr = new Infra.Formy.InfraFlexGrid();
            this.bdsLpRejestr = new System.Windows.Forms.BindingSource(this.components);
            this.dsLpRejestr = new DSKPLpRejestr();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnRaport = new System.Windows.Forms.Button();
            this.btnZamknij = new System.Windows.Forms.Button();
            this.btnCofnijEtap = new System.Windows.Forms.Button();
            this.btnZmien = new System.Windows.Forms.Button();
            this.btnDopisz = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.infraWordExcelToolStrip1 = new Infra.Formy.InfraWordExcelToolStrip();
            this.infraBindingNavigator1 = new Infra.Formy.InfraBindingNavigator();
            this.bindingNavigatorAddNewItem1 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorDeleteItem1 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnZmianaParametrow = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.wydrukiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWydrukiPoj = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWydrukPojPaski = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWydrukPojKasowa = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWydrukPojPokwitowania = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWydrukPojSortyPien = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWydrukPojZbiorcza = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuWydrukPojWybraneSkladniki = new System.Windows.Forms.ToolStripMenuItem();
            this.skumulowaneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWydrukSkumPaski = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWydrukSkumKasowa = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWydrukSkumPokwitowania = new System.Windows.Forms.ToolStripMenuItem();
            this.zbiorczoMiesiacToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWydrukZbiorMcPaski = new System.Windows.Forms.ToolStripMenuItem();
            this.naliczaniePłacToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWprowadzanieDokumentowDoListyPlac = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAktualizacjaDonychPracownika = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAktualizacjaWybranychSkladnikow = new System.Windows.Forms.ToolStripMenuItem();
            this.wykonanieEtapówAutomatycznychOddoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generowanieListyWgWzorcaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generowanieDanychZKartPracyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ImportCSVtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.obliczanieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kontrolaPłacyMinimalnejToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.skłRoczneLubKwartalneOkrNależnyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.narzędziaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kopiowanieSkładnikaPłacZInnejListyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.przelewyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wyliczanieKwotPrzelewówDoListyPłacToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wykazPrzelewówZListyPłacBankamiAlfabetycznieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dopuszczenieDoHomebankListyPłacToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialogCSV = new System.Windows.Forms.OpenFileDialog();
            this.mitPPK = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRejestr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsLpRejestr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsLpRejestr)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraBindingNavigator1)).BeginInit();
            this.infraBindingNavigator1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.dgRejestr);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.infraFormExtender1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.flowLayoutPanel1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(679, 370);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 24);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(679, 417);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.Text = "toolStripContainer1";
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.infraWordExcelToolStrip1);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.infraBindingNavigator1);
            this.toolStripContainer1.TopToolStripPanel.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.lblOperOtw,
            this.toolStripStatusLabel3,
            this.lblOperZam});
            this.statusStrip1.Location = new System.Drawing.Point(0, 0);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(679, 22);
            this.statusStrip1.TabIndex = 0;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(57, 17);
            this.toolStripStatusLabel1.Text = "Otworzył:";
            // 
            // lblOperOtw
            // 
            this.lblOperOtw.Name = "lblOperOtw";
            this.lblOperOtw.Size = new System.Drawing.Size(38, 17);
            this.lblOperOtw.Text = "(brak)";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(56, 17);
            this.toolStripStatusLabel3.Text = "Zamknął:";
            // 
            // lblOperZam
            // 
            this.lblOperZam.Name = "lblOperZam";
            this.lblOperZam.Size = new System.Drawing.Size(38, 17);
            this.lblOperZam.Text = "(brak)";
            // 
            // dgRejestr
            // 
            this.dgRejestr.AutoSearchDelay = 5D;
            this.dgRejestr.ColumnInfo = resources.GetString("dgRejestr.ColumnInfo");
            this.dgRejestr.DataSource = this.bdsLpRejestr;
            this.dgRejestr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgRejestr.FiltrIgnorujKolumne = null;
            this.dgRejestr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgRejestr.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.dgRejestr.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.dgRejestr.Location = new System.Drawing.Point(0, 0);
            this.dgRejestr.Name = "dgRejestr";
            this.dgRejestr.OriginalFilter = "";
            this.dgRejestr.Rows.Count = 2;
            this.dgRejestr.Rows.DefaultSize = 17;
            this.dgRejestr.Rows.Fixed = 2;
            this.dgRejestr.Size = new System.Drawing.Size(679, 341);
            this.dgRejestr.StyleInfo = resources.GetString("dgRejestr.StyleInfo");
            this.dgRejestr.TabIndex = 2;
            // 
            // bdsLpRejestr
            // 
            this.bdsLpRejestr.DataMember = "KPWyplatyRejestr";
            this.bdsLpRejestr.DataSource = this.dsLpRejestr;
            this.bdsLpRejestr.Filter = "";
            this.bdsLpRejestr.CurrentChanged += new System.EventHandler(this.bdsLpRejestr_CurrentChanged);
            // 
            // dsLpRejestr
            // 
            this.dsLpRejestr.DataSetName = "DSKPLpRejestr";
            this.dsLpRejestr.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(68, 73);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 1;
            this.infraFormExtender1.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.btnRaport);
            this.flowLayoutPanel1.Controls.Add(this.btnZamknij);
            this.flowLayoutPanel1.Controls.Add(this.btnCofnijEtap);
            this.flowLayoutPanel1.Controls.Add(this.btnZmien);
            this.flowLayoutPanel1.Controls.Add(this.btnDopisz);
            this.flowLayoutPanel1.Controls.Add(this.btnOK);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 341);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(679, 29);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // btnRaport
            // 
            this.btnRaport.Location = new System.Drawing.Point(601, 3);
            this.btnRaport.Name = "btnRaport";
            this.btnRaport.Size = new System.Drawing.Size(75, 23);
            this.btnRaport.TabIndex = 5;
            this.btnRaport.Text = "&Raport";
            this.btnRaport.UseVisualStyleBackColor = true;
            this.btnRaport.Click += new System.EventHandler(this.btnRaport_Click);
            // 
            // btnZamknij
            // 
            this.btnZamknij.Location = new System.Drawing.Point(520, 3);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(75, 23);
            this.btnZamknij.TabIndex = 4;
            this.btnZamknij.Text = "Z&amknij listę";
            this.btnZamknij.UseVisualStyleBackColor = true;
            this.btnZamknij.Click += new System.EventHandler(this.btnZamknij_Click);
            // 
            // btnCofnijEtap
            // 
            this.btnCofnijEtap.Location = new System.Drawing.Point(439, 3);
            this.btnCofnijEtap.Name = "btnCofnijEtap";
            this.btnCofnijEtap.Size = new System.Drawing.Size(75, 23);
            this.btnCofnijEtap.TabIndex = 3;
            this.btnCofnijEtap.Text = "&Cofnij etap";
            this.btnCofnijEtap.UseVisualStyleBackColor = true;
            this.btnCofnijEtap.Click += new System.EventHandler(this.btnCofnijEtap_Click);
            // 
            // btnZmien
            // 
            this.btnZmien.Image = global::Infra.KP.Properties.Resources.Modyfikacja;
            this.btnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZmien.Location = new System.Drawing.Point(358, 3);
            this.btnZmien.Name = "btnZmien";
            this.btnZmien.Size = new System.Drawing.Size(75, 23);
            this.btnZmien.TabIndex = 2;
            this.btnZmien.Text = "&Zmień";
            this.btnZmien.UseVisualStyleBackColor = true;
            this.btnZmien.Click += new System.EventHandler(this.btnZmien_Click);
            // 
            // btnDopisz
            // 
            this.btnDopisz.Image = global::Infra.KP.Properties.Resources.Dopisywanie;
            this.btnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDopisz.Location = new System.Drawing.Point(277, 3);
            this.btnDopisz.Name = "btnDopisz";
            this.btnDopisz.Size = new System.Drawing.Size(75, 23);
            this.btnDopisz.TabIndex = 1;
            this.btnDopisz.Text = "&Dopisz";
            this.btnDopisz.UseVisualStyleBackColor = true;
            this.btnDopisz.Click += new System.EventHandler(this.btnDopisz_Click);
            // 
            // btnOK
            // 
            this.btnOK.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(196, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Visible = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // infraWordExcelToolStrip1
            // 
            this.infraWordExcelToolStrip1._Grid = this.dgRejestr;
            this.infraWordExcelToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.infraWordExcelToolStrip1.Location = new System.Drawing.Point(3, 0);
            this.infraWordExcelToolStrip1.Name = "infraWordExcelToolStrip1";
            this.infraWordExcelToolStrip1.Size = new System.Drawing.Size(64, 25);
            this.infraWordExcelToolStrip1.TabIndex = 0;
            this.infraWordExcelToolStrip1.RefreshClick += new Infra.Formy.InfraWordExcelToolStrip.ToolStripButtonClick(this.infraWordExcelToolStrip1_RefreshClick);
            // 
            // infraBindingNavigator1
            // 
            this.infraBindingNavigator1.AddNewItem = this.bindingNavigatorAddNewItem1;
            this.infraBindingNavigator1.BindingSource = this.bdsLpRejestr;
            this.infraBindingNavigator1.CountItem = this.bindingNavigatorCountItem;
            this.infraBindingNavigator1.DeleteItem = this.bindingNavigatorDeleteItem1;
            this.infraBindingNavigator1.Dock = System.Windows.Forms.DockStyle.None;
            this.infraBindingNavigator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.toolStripSeparator1,
            this.btnZmianaParametrow});
            this.infraBindingNavigator1.Location = new System.Drawing.Point(67, 0);
            this.infraBindingNavigator1.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.infraBindingNavigator1.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.infraBindingNavigator1.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.infraBindingNavigator1.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.infraBindingNavigator1.Name = "infraBindingNavigator1";
            this.infraBindingNavigator1.PositionItem = this.bindingNavigatorPositionItem;
            this.infraBindingNavigator1.Size = new System.Drawing.Size(325, 25);
            this.infraBindingNavigator1.TabIndex = 1;
            // 
            // bindingNavigatorAddNewItem1
            // 
            this.bindingNavigatorAddNewItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorAddNewItem1.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorAddNewItem1.Image")));
            this.bindingNavigatorAddNewItem1.Name = "bindingNavigatorAddNewItem1";
            this.bindingNavigatorAddNewItem1.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorAddNewItem1.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorAddNewItem1.Text = "Add new";
            this.bindingNavigatorAddNewItem1.ToolTipText = "Dodaj nowy";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(35, 22);
            this.bindingNavigatorCountItem.Text = "of {0}";
            this.bindingNavigatorCountItem.ToolTipText = "Całkowita ilość rekordów";
            // 
            // bindingNavigatorDeleteItem1
            // 
            this.bindingNavigatorDeleteItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorDeleteItem1.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorDeleteItem1.Image")));
            this.bindingNavigatorDeleteItem1.Name = "bindingNavigatorDeleteItem1";
            this.bindingNavigatorDeleteItem1.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorDeleteItem1.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorDeleteItem1.Text = "Delete";
            this.bindingNavigatorDeleteItem1.ToolTipText = "Usuń";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveFirstItem.Text = "Move first";
            this.bindingNavigatorMoveFirstItem.ToolTipText = "Pierwszy rekord";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMovePreviousItem.Text = "Move previous";
            this.bindingNavigatorMovePreviousItem.ToolTipText = "Poprzedni rekord";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "Position";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 23);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "Aktualna pozycja";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem.Text = "Move next";
            this.bindingNavigatorMoveNextItem.ToolTipText = "Następny rekord";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem.Text = "Move last";
            this.bindingNavigatorMoveLastItem.ToolTipText = "Ostatni rekord";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnZmianaParametrow
            // 
            this.btnZmianaParametrow.Image = global::Infra.KP.Properties.Resources.kalendarz;
            this.btnZmianaParametrow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZmianaParametrow.Name = "btnZmianaParametrow";
            this.btnZmianaParametrow.Size = new System.Drawing.Size(116, 22);
            this.btnZmianaParametrow.Text = "Zmiana &miesiąca";
            this.btnZmianaParametrow.Click += new System.EventHandler(this.btnZmianaParametrow_Click);
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorAddNewItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorAddNewItem.Image")));
            this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorAddNewItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorAddNewItem.Text = "Add new";
            this.bindingNavigatorAddNewItem.ToolTipText = "Dodaj nowy";
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorDeleteItem.Image")));
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorDeleteItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorDeleteItem.Text = "Delete";
            this.bindingNavigatorDeleteItem.ToolTipText = "Usuń";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wydrukiToolStripMenuItem,
            this.naliczaniePłacToolStripMenuItem,
            this.narzędziaToolStripMenuItem,
            this.przelewyToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(679, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // wydrukiToolStripMenuItem
            // 
            this.wydrukiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuWydrukiPoj,
            this.skumulowaneToolStripMenuItem,
            this.zbiorczoMiesiacToolStripMenuItem});
            this.wydrukiToolStripMenuItem.Name = "wydrukiToolStripMenuItem";
            this.wydrukiToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            this.wydrukiToolStripMenuItem.Text = "Wydruki";
            // 
            // mnuWydrukiPoj
            // 
            this.mnuWydrukiPoj.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuWydrukPojPaski,
            this.mnuWydrukPojKasowa,
            this.mnuWydrukPojPokwitowania,
            this.mnuWydrukPojSortyPien,
            this.mnuWydrukPojZbiorcza,
            this.toolStripMenuItem1,
            this.mnuWydrukPojWybraneSkladniki});
            this.mnuWydrukiPoj.Name = "mnuWydrukiPoj";
            this.mnuWydrukiPoj.Size = new System.Drawing.Size(183, 22);
            this.mnuWydrukiPoj.Text = "Pojedyncze listy płac";
            // 
            // mnuWydrukPojPaski
            // 
            this.mnuWydrukPojPaski.Name = "mnuWydrukPojPaski";
            this.mnuWydrukPojPaski.Size = new System.Drawing.Size(227, 22);
            this.mnuWydrukPojPaski.Text = "Paski";
            this.mnuWydrukPojPaski.Click += new System.EventHandler(this.mnuWydrukPojPaski_Click);
            // 
            // mnuWydrukPojKasowa
            // 
            this.mnuWydrukPojKasowa.Name = "mnuWydrukPojKasowa";
            this.mnuWydrukPojKasowa.Size = new System.Drawing.Size(227, 22);
            this.mnuWydrukPojKasowa.Text = "Kasowa";
            this.mnuWydrukPojKasowa.Click += new System.EventHandler(this.mnuWydrukPojKasowa_Click);
            // 
            // mnuWydrukPojPokwitowania
            // 
            this.mnuWydrukPojPokwitowania.Name = "mnuWydrukPojPokwitowania";
            this.mnuWydrukPojPokwitowania.Size = new System.Drawing.Size(227, 22);
            this.mnuWydrukPojPokwitowania.Text = "Pokwitowania";
            this.mnuWydrukPojPokwitowania.Click += new System.EventHandler(this.mnuWydrukPojPokwitowania_Click);
            // 
            // mnuWydrukPojSortyPien
            // 
            this.mnuWydrukPojSortyPien.Name = "mnuWydrukPojSortyPien";
            this.mnuWydrukPojSortyPien.Size = new System.Drawing.Size(227, 22);
            this.mnuWydrukPojSortyPien.Text = "Sorty pieniężne";
            this.mnuWydrukPojSortyPien.Click += new System.EventHandler(this.mnuWydrukPojSortyPien_Click);
            // 
            // mnuWydrukPojZbiorcza
            // 
            this.mnuWydrukPojZbiorcza.Name = "mnuWydrukPojZbiorcza";
            this.mnuWydrukPojZbiorcza.Size = new System.Drawing.Size(227, 22);
            this.mnuWydrukPojZbiorcza.Text = "Zbiorcza";
            this.mnuWydrukPojZbiorcza.Click += new System.EventHandler(this.mnuWydrukPojZbiorcza_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(224, 6);
            // 
            // mnuWydrukPojWybraneSkladniki
            // 
            this.mnuWydrukPojWybraneSkladniki.Name = "mnuWydrukPojWybraneSkladniki";
            this.mnuWydrukPojWybraneSkladniki.Size = new System.Drawing.Size(227, 22);
            this.mnuWydrukPojWybraneSkladniki.Text = "Wybrane składniki z listy płac";
            this.mnuWydrukPojWybraneSkladniki.Click += new System.EventHandler(this.mnuWydrukPojWybraneSkladniki_Click);
            // 
            // skumulowaneToolStripMenuItem
            // 
            this.skumulowaneToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuWydrukSkumPaski,
            this.mnuWydrukSkumKasowa,
            this.mnuWydrukSkumPokwitowania});
            this.skumulowaneToolStripMenuItem.Name = "skumulowaneToolStripMenuItem";
            this.skumulowaneToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.skumulowaneToolStripMenuItem.Text = "Skumulowane";
            // 
            // mnuWydrukSkumPaski
            // 
            this.mnuWydrukSkumPaski.Name = "mnuWydrukSkumPaski";
            this.mnuWydrukSkumPaski.Size = new System.Drawing.Size(148, 22);
            this.mnuWydrukSkumPaski.Text = "Paski";
            this.mnuWydrukSkumPaski.Click += new System.EventHandler(this.mnuWydrukSkumPaski_Click);
            // 
            // mnuWydrukSkumKasowa
            // 
            this.mnuWydrukSkumKasowa.Name = "mnuWydrukSkumKasowa";
            this.mnuWydrukSkumKasowa.Size = new System.Drawing.Size(148, 22);
            this.mnuWydrukSkumKasowa.Text = "Kasowa";
            this.mnuWydrukSkumKasowa.Click += new System.EventHandler(this.mnuWydrukSkumKasowa_Click);
            // 
            // mnuWydrukSkumPokwitowania
            // 
            this.mnuWydrukSkumPokwitowania.Name = "mnuWydrukSkumPokwitowania";
            this.mnuWydrukSkumPokwitowania.Size = new System.Drawing.Size(148, 22);
            this.mnuWydrukSkumPokwitowania.Text = "Pokwitowania";
            this.mnuWydrukSkumPokwitowania.Click += new System.EventHandler(this.mnuWydrukSkumPokwitowania_Click);
            // 
            // zbiorczoMiesiacToolStripMenuItem
            // 
            this.zbiorczoMiesiacToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuWydrukZbiorMcPaski});
            this.zbiorczoMiesiacToolStripMenuItem.Name = "zbiorczoMiesiacToolStripMenuItem";
            this.zbiorczoMiesiacToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.zbiorczoMiesiacToolStripMenuItem.Text = "Zbiorczo miesiąc";
            // 
            // mnuWydrukZbiorMcPaski
            // 
            this.mnuWydrukZbiorMcPaski.Name = "mnuWydrukZbiorMcPaski";
            this.mnuWydrukZbiorMcPaski.Size = new System.Drawing.Size(101, 22);
            this.mnuWydrukZbiorMcPaski.Text = "Paski";
            this.mnuWydrukZbiorMcPaski.Click += new System.EventHandler(this.mnuWydrukZbiorMcPaski_Click);
            // 
            // naliczaniePłacToolStripMenuItem
            // 
            this.naliczaniePłacToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuWprowadzanieDokumentowDoListyPlac,
            this.mnuAktualizacjaDonychPracownika,
            this.mnuAktualizacjaWybranychSkladnikow,
            this.wykonanieEtapówAutomatycznychOddoToolStripMenuItem});
            this.naliczaniePłacToolStripMenuItem.Name = "naliczaniePłacToolStripMenuItem";
            this.naliczaniePłacToolStripMenuItem.Size = new System.Drawing.Size(98, 20);
            this.naliczaniePłacToolStripMenuItem.Text = "Naliczanie płac";
            // 
            // mnuWprowadzanieDokumentowDoListyPlac
            // 
            this.mnuWprowadzanieDokumentowDoListyPlac.Name = "mnuWprowadzanieDokumentowDoListyPlac";
            this.mnuWprowadzanieDokumentowDoListyPlac.Size = new System.Drawing.Size(317, 22);
            this.mnuWprowadzanieDokumentowDoListyPlac.Text = "Wprowadzanie dokumentów do listy płac";
            this.mnuWprowadzanieDokumentowDoListyPlac.Click += new System.EventHandler(this.mnuWprowadzanieDokumentowDoListyPlac_Click);
            // 
            // mnuAktualizacjaDonychPracownika
            // 
            this.mnuAktualizacjaDonychPracownika.Name = "mnuAktualizacjaDonychPracownika";
            this.mnuAktualizacjaDonychPracownika.Size = new System.Drawing.Size(317, 22);
            this.mnuAktualizacjaDonychPracownika.Text = "Aktualizacja danych pracownika";
            this.mnuAktualizacjaDonychPracownika.Click += new System.EventHandler(this.mnuAktualizacjaDonychPracownika_Click);
            // 
            // mnuAktualizacjaWybranychSkladnikow
            // 
            this.mnuAktualizacjaWybranychSkladnikow.Name = "mnuAktualizacjaWybranychSkladnikow";
            this.mnuAktualizacjaWybranychSkladnikow.Size = new System.Drawing.Size(317, 22);
            this.mnuAktualizacjaWybranychSkladnikow.Text = "Aktualizacja wybranych składników z listy płac";
            this.mnuAktualizacjaWybranychSkladnikow.Click += new System.EventHandler(this.mnuAktualizacjaWybranychSkladnikow_Click);
            // 
            // wykonanieEtapówAutomatycznychOddoToolStripMenuItem
            // 
            this.wykonanieEtapówAutomatycznychOddoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.generowanieListyWgWzorcaToolStripMenuItem,
            this.generowanieDanychZKartPracyToolStripMenuItem,
            this.ImportCSVtoolStripMenuItem,
            this.obliczanieToolStripMenuItem,
            this.kontrolaPłacyMinimalnejToolStripMenuItem,
            this.mitPPK,
            this.skłRoczneLubKwartalneOkrNależnyToolStripMenuItem});
            this.wykonanieEtapówAutomatycznychOddoToolStripMenuItem.Name = "wykonanieEtapówAutomatycznychOddoToolStripMenuItem";
            this.wykonanieEtapówAutomatycznychOddoToolStripMenuItem.Size = new System.Drawing.Size(317, 22);
            this.wykonanieEtapówAutomatycznychOddoToolStripMenuItem.Text = "Wykonanie etapów automatycznych od-do";
            // 
            // generowanieListyWgWzorcaToolStripMenuItem
            // 
            this.generowanieListyWgWzorcaToolStripMenuItem.Name = "generowanieListyWgWzorcaToolStripMenuItem";
            this.generowanieListyWgWzorcaToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.generowanieListyWgWzorcaToolStripMenuItem.Text = "Generowanie listy wg wzorca";
            this.generowanieListyWgWzorcaToolStripMenuItem.Click += new System.EventHandler(this.generowanieListyWgWzorcaToolStripMenuItem_Click);
            // 
            // generowanieDanychZKartPracyToolStripMenuItem
            // 
            this.generowanieDanychZKartPracyToolStripMenuItem.Name = "generowanieDanychZKartPracyToolStripMenuItem";
            this.generowanieDanychZKartPracyToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.generowanieDanychZKartPracyToolStripMenuItem.Text = "Generowanie danych z kart pracy";
            this.generowanieDanychZKartPracyToolStripMenuItem.Click += new System.EventHandler(this.generowanieDanychZKartPracyToolStripMenuItem_Click);
            // 
            // ImportCSVtoolStripMenuItem
            // 
            this.ImportCSVtoolStripMenuItem.Name = "ImportCSVtoolStripMenuItem";
            this.ImportCSVtoolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.ImportCSVtoolStripMenuItem.Text = "Import składników płac z pliku ";
            this.ImportCSVtoolStripMenuItem.Click += new System.EventHandler(this.ImportCSVtoolStripMenuItem_Click);
            // 
            // obliczanieToolStripMenuItem
            // 
            this.obliczanieToolStripMenuItem.Name = "obliczanieToolStripMenuItem";
            this.obliczanieToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.obliczanieToolStripMenuItem.Text = "Obliczanie";
            this.obliczanieToolStripMenuItem.Click += new System.EventHandler(this.obliczanieToolStripMenuItem_Click);
            // 
            // kontrolaPłacyMinimalnejToolStripMenuItem
            // 
            this.kontrolaPłacyMinimalnejToolStripMenuItem.Name = "kontrolaPłacyMinimalnejToolStripMenuItem";
            this.kontrolaPłacyMinimalnejToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.kontrolaPłacyMinimalnejToolStripMenuItem.Text = "Kontrola płacy minimalnej";
            this.kontrolaPłacyMinimalnejToolStripMenuItem.Click += new System.EventHandler(this.kontrolaPłacyMinimalnejToolStripMenuItem_Click);
            // 
            // skłRoczneLubKwartalneOkrNależnyToolStripMenuItem
            // 
            this.skłRoczneLubKwartalneOkrNależnyToolStripMenuItem.Name = "skłRoczneLubKwartalneOkrNależnyToolStripMenuItem";
            this.skłRoczneLubKwartalneOkrNależnyToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.skłRoczneLubKwartalneOkrNależnyToolStripMenuItem.Text = "Skł. roczne lub kwartalne - okr. należny";
            this.skłRoczneLubKwartalneOkrNależnyToolStripMenuItem.Click += new System.EventHandler(this.skłRoczneLubKwartalneOkrNależnyToolStripMenuItem_Click);
            // 
            // narzędziaToolStripMenuItem
            // 
            this.narzędziaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kopiowanieSkładnikaPłacZInnejListyToolStripMenuItem});
            this.narzędziaToolStripMenuItem.Name = "narzędziaToolStripMenuItem";
            this.narzędziaToolStripMenuItem.Size = new System.Drawing.Size(70, 20);
            this.narzędziaToolStripMenuItem.Text = "Narzędzia";
            // 
            // kopiowanieSkładnikaPłacZInnejListyToolStripMenuItem
            // 
            this.kopiowanieSkładnikaPłacZInnejListyToolStripMenuItem.Name = "kopiowanieSkładnikaPłacZInnejListyToolStripMenuItem";
            this.kopiowanieSkładnikaPłacZInnejListyToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.kopiowanieSkładnikaPłacZInnejListyToolStripMenuItem.Text = "Kopiowanie składnika płac z innej listy";
            this.kopiowanieSkładnikaPłacZInnejListyToolStripMenuItem.Click += new System.EventHandler(this.kopiowanieSkładnikaPłacZInnejListyToolStripMenuItem_Click);
            // 
            // przelewyToolStripMenuItem
            // 
            this.przelewyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wyliczanieKwotPrzelewówDoListyPłacToolStripMenuItem,
            this.wykazPrzelewówZListyPłacBankamiAlfabetycznieToolStripMenuItem,
            this.dopuszczenieDoHomebankListyPłacToolStripMenuItem});
            this.przelewyToolStripMenuItem.Name = "przelewyToolStripMenuItem";
            this.przelewyToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
            this.przelewyToolStripMenuItem.Text = "Przelewy";
            // 
            // wyliczanieKwotPrzelewówDoListyPłacToolStripMenuItem
            // 
            this.wyliczanieKwotPrzelewówDoListyPłacToolStripMenuItem.Name = "wyliczanieKwotPrzelewówDoListyPłacToolStripMenuItem";
            this.wyliczanieKwotPrzelewówDoListyPłacToolStripMenuItem.Size = new System.Drawing.Size(359, 22);
            this.wyliczanieKwotPrzelewówDoListyPłacToolStripMenuItem.Text = "Wyliczanie kwot przelewów do listy płac";
            this.wyliczanieKwotPrzelewówDoListyPłacToolStripMenuItem.Click += new System.EventHandler(this.wyliczanieKwotPrzelewówDoListyPłacToolStripMenuItem_Click);
            // 
            // wykazPrzelewówZListyPłacBankamiAlfabetycznieToolStripMenuItem
            // 
            this.wykazPrzelewówZListyPłacBankamiAlfabetycznieToolStripMenuItem.Name = "wykazPrzelewówZListyPłacBankamiAlfabetycznieToolStripMenuItem";
            this.wykazPrzelewówZListyPłacBankamiAlfabetycznieToolStripMenuItem.Size = new System.Drawing.Size(359, 22);
            this.wykazPrzelewówZListyPłacBankamiAlfabetycznieToolStripMenuItem.Text = "Wykaz przelewów z listy płac: bankami + alfabetycznie";
            this.wykazPrzelewówZListyPłacBankamiAlfabetycznieToolStripMenuItem.Click += new System.EventHandler(this.wykazPrzelewówZListyPłacBankamiAlfabetycznieToolStripMenuItem_Click);
            // 
            // dopuszczenieDoHomebankListyPłacToolStripMenuItem
            // 
            this.dopuszczenieDoHomebankListyPłacToolStripMenuItem.Name = "dopuszczenieDoHomebankListyPłacToolStripMenuItem";
            this.dopuszczenieDoHomebankListyPłacToolStripMenuItem.Size = new System.Drawing.Size(359, 22);
            this.dopuszczenieDoHomebankListyPłacToolStripMenuItem.Text = "Dopuszczenie do Homebank listy płac";
            this.dopuszczenieDoHomebankListyPłacToolStripMenuItem.Click += new System.EventHandler(this.dopuszczenieDoHomebankListyPłacToolStripMenuItem_Click);
            // 
            // openFileDialogCSV
            // 
            this.openFileDialogCSV.DefaultExt = "csv";
            // 
            // mitPPK
            // 
            this.mitPPK.Name = "mitPPK";
            this.mitPPK.Size = new System.Drawing.Size(278, 22);
            this.mitPPK.Text = "Sprawdzanie podstawy składek PPK";
            this.mitPPK.Click += new System.EventHandler(this.mitPPK_Click);
            // 
            // FrmKPLpRejestr
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(679, 441);
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.menuStrip1);
            this.Name = "FrmKPLpRejestr";
            this.Text = "Rejestr listy płac - ";
            this.Load += new System.EventHandler(this.FrmKPLpRejestr_Load);
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.PerformLayout();
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRejestr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsLpRejestr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsLpRejestr)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.infraBindingNavigator1)).EndInit();
            this.infraBindingNavigator1.ResumeLayout(false);
            this.infraBindingNavigator1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel lblOperOtw;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel lblOperZam;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnRaport;
        private System.Windows.Forms.Button btnZamknij;
        private System.Windows.Forms.Button btnCofnijEtap;
        private System.Windows.Forms.Button btnZmien;
        private System.Windows.Forms.Button btnDopisz;
        private Infra.Formy.InfraBindingNavigator infraBindingNavigator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorAddNewItem1;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private System.Windows.Forms.ToolStripButton bindingNavigatorAddNewItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem wydrukiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem naliczaniePłacToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem przelewyToolStripMenuItem;
        private System.Windows.Forms.BindingSource bdsLpRejestr;
        private DSKPLpRejestr dsLpRejestr;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private Infra.Formy.InfraFlexGrid dgRejestr;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ToolStripMenuItem mnuWydrukiPoj;
        private System.Windows.Forms.ToolStripMenuItem mnuWydrukPojPaski;
        private System.Windows.Forms.ToolStripMenuItem mnuWydrukPojKasowa;
        private System.Windows.Forms.ToolStripMenuItem mnuWydrukPojPokwitowania;
        private System.Windows.Forms.ToolStripMenuItem skumulowaneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuWydrukSkumPaski;
        private System.Windows.Forms.ToolStripMenuItem mnuWydrukSkumKasowa;
        private System.Windows.Forms.ToolStripMenuItem mnuWydrukSkumPokwitowania;
        private System.Windows.Forms.ToolStripMenuItem mnuWprowadzanieDokumentowDoListyPlac;
        private System.Windows.Forms.ToolStripMenuItem mnuAktualizacjaDonychPracownika;
        private System.Windows.Forms.ToolStripMenuItem wykonanieEtapówAutomatycznychOddoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generowanieListyWgWzorcaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generowanieDanychZKartPracyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem obliczanieToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kontrolaPłacyMinimalnejToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wyliczanieKwotPrzelewówDoListyPłacToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wykazPrzelewówZListyPłacBankamiAlfabetycznieToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dopuszczenieDoHomebankListyPłacToolStripMenuItem;
        private Infra.Formy.InfraWordExcelToolStrip infraWordExcelToolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnZmianaParametrow;
        private System.Windows.Forms.ToolStripMenuItem mnuWydrukPojZbiorcza;
        private System.Windows.Forms.ToolStripMenuItem zbiorczoMiesiacToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuWydrukZbiorMcPaski;
        private System.Windows.Forms.ToolStripMenuItem mnuWydrukPojWybraneSkladniki;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuAktualizacjaWybranychSkladnikow;
        private System.Windows.Forms.ToolStripMenuItem mnuWydrukPojSortyPien;
        private System.Windows.Forms.ToolStripMenuItem skłRoczneLubKwartalneOkrNależnyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ImportCSVtoolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialogCSV;
        private System.Windows.Forms.ToolStripMenuItem narzędziaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kopiowanieSkładnikaPłacZInnejListyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mitPPK;
    }
}
