namespace Infra.GarmeTor
{
    partial class FrmXSlKthCechyOgolne
    {
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmXSlKthCechyOgolne));
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tlt = new System.Windows.Forms.ToolTip(this.components);
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblNazwaPelna = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblOper = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblDataCzas = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblOperZal = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblDataCzasZal = new System.Windows.Forms.ToolStripStatusLabel();
            this.dgMain = new Infra.Formy.InfraFlexGrid();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Infra.GarmeTor.DSXSlKth();
            this.infraExpanderPanel1 = new Infra.Formy.InfraExpanderPanel();
            this.lblWybrane = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lsvSySlow = new System.Windows.Forms.ListView();
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnMetryczka = new System.Windows.Forms.Button();
            this.filterCheckBox1 = new Infra.Formy.FilterCheckBox();
            this.infraForm5Buttons1 = new Infra.Formy.InfraForm5Buttons();
            this.infraWordExcelToolStrip1 = new Infra.Formy.InfraWordExcelToolStrip();
            this.infraBindingNavigator2 = new Infra.Formy.InfraBindingNavigator();
            this.bindingNavigatorCountItem1 = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem1 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorPositionItem1 = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem1 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.statusStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.infraExpanderPanel1)).BeginInit();
            this.infraExpanderPanel1.ZawartoscGora.SuspendLayout();
            this.infraExpanderPanel1.ZawartoscRozwinieta.SuspendLayout();
            this.infraExpanderPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraBindingNavigator2)).BeginInit();
            this.infraBindingNavigator2.SuspendLayout();
            this.SuspendLayout();
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tlt
            // 
            this.tlt.IsBalloon = true;
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip1);
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip2);
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.dgMain);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.infraExpanderPanel1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.panel1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(871, 462);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(871, 531);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.infraWordExcelToolStrip1);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.infraBindingNavigator2);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.lblNazwaPelna});
            this.statusStrip1.Location = new System.Drawing.Point(0, 0);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(871, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 0;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(144, 17);
            this.toolStripStatusLabel1.Text = "Nazwa pełna kontrahenta:";
            // 
            // lblNazwaPelna
            // 
            this.lblNazwaPelna.Name = "lblNazwaPelna";
            this.lblNazwaPelna.Size = new System.Drawing.Size(84, 17);
            this.lblNazwaPelna.Text = "lblNazwaPelna";
            // 
            // statusStrip2
            // 
            this.statusStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel2,
            this.lblOper,
            this.lblDataCzas,
            this.toolStripStatusLabel5,
            this.lblOperZal,
            this.lblDataCzasZal});
            this.statusStrip2.Location = new System.Drawing.Point(0, 22);
            this.statusStrip2.Name = "statusStrip2";
            this.statusStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip2.Size = new System.Drawing.Size(871, 22);
            this.statusStrip2.TabIndex = 1;
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel2.Text = "Ostatnia aktualizacja:";
            // 
            // lblOper
            // 
            this.lblOper.Name = "lblOper";
            this.lblOper.Size = new System.Drawing.Size(33, 17);
            this.lblOper.Text = "Oper";
            // 
            // lblDataCzas
            // 
            this.lblDataCzas.Name = "lblDataCzas";
            this.lblDataCzas.Size = new System.Drawing.Size(55, 17);
            this.lblDataCzas.Text = "DataCzas";
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Size = new System.Drawing.Size(60, 17);
            this.toolStripStatusLabel5.Text = "Założenie:";
            // 
            // lblOperZal
            // 
            this.lblOperZal.Name = "lblOperZal";
            this.lblOperZal.Size = new System.Drawing.Size(49, 17);
            this.lblOperZal.Text = "OperZal";
            // 
            // lblDataCzasZal
            // 
            this.lblDataCzasZal.Name = "lblDataCzasZal";
            this.lblDataCzasZal.Size = new System.Drawing.Size(71, 17);
            this.lblDataCzasZal.Text = "DataCzasZal";
            // 
            // dgMain
            // 
            this.dgMain.AutoSearchDelay = 5;
            this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
            this.dgMain.DataSource = this.bds;
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgMain.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.dgMain.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.dgMain.Location = new System.Drawing.Point(0, 116);
            this.dgMain.Name = "dgMain";
            this.dgMain.OriginalFilter = "";
            this.dgMain.Rows.Count = 2;
            this.dgMain.Rows.DefaultSize = 17;
            this.dgMain.Rows.Fixed = 2;
            this.dgMain.Size = new System.Drawing.Size(871, 317);
            this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
            this.dgMain.TabIndex = 0;
            this.dgMain.MouseHoverCell += new System.EventHandler(this.dgMain_MouseHoverCell);
            this.dgMain.GetUnboundValue += new C1.Win.C1FlexGrid.UnboundValueEventHandler(this.dgMain_GetUnboundValue);
            this.dgMain.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.dgMain_OwnerDrawCell);
            this.dgMain.DoubleClick += new System.EventHandler(this.dgMain_DoubleClick);
            // 
            // bds
            // 
            this.bds.DataMember = "XSlKth";
            this.bds.DataSource = this.ds;
            this.bds.Filter = "";
            this.bds.CurrentChanged += new System.EventHandler(this.bds_CurrentChanged);
            // 
            // ds
            // 
            this.ds.DataSetName = "DSXSlKth";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // infraExpanderPanel1
            // 
            this.infraExpanderPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.infraExpanderPanel1.Location = new System.Drawing.Point(0, 0);
            this.infraExpanderPanel1.Name = "infraExpanderPanel1";
            this.infraExpanderPanel1.Size = new System.Drawing.Size(871, 116);
            this.infraExpanderPanel1.TabIndex = 2;
            // 
            // infraExpanderPanel1.ZawartoscGora
            // 
            this.infraExpanderPanel1.ZawartoscGora.BackColor = System.Drawing.Color.Transparent;
            this.infraExpanderPanel1.ZawartoscGora.Controls.Add(this.lblWybrane);
            this.infraExpanderPanel1.ZawartoscGora.Controls.Add(this.label1);
            this.infraExpanderPanel1.ZawartoscGora.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infraExpanderPanel1.ZawartoscGora.Location = new System.Drawing.Point(0, 0);
            this.infraExpanderPanel1.ZawartoscGora.Margin = new System.Windows.Forms.Padding(0);
            this.infraExpanderPanel1.ZawartoscGora.Name = "ZawartoscGora";
            this.infraExpanderPanel1.ZawartoscGora.Size = new System.Drawing.Size(841, 30);
            this.infraExpanderPanel1.ZawartoscGora.TabIndex = 0;
            // 
            // infraExpanderPanel1.ZawartoscRozwinieta
            // 
            this.infraExpanderPanel1.ZawartoscRozwinieta.Controls.Add(this.lsvSySlow);
            this.infraExpanderPanel1.ZawartoscRozwinieta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infraExpanderPanel1.ZawartoscRozwinieta.Location = new System.Drawing.Point(0, 30);
            this.infraExpanderPanel1.ZawartoscRozwinieta.Margin = new System.Windows.Forms.Padding(0);
            this.infraExpanderPanel1.ZawartoscRozwinieta.Name = "ZawartoscRozwinieta";
            this.infraExpanderPanel1.ZawartoscRozwinieta.Size = new System.Drawing.Size(871, 86);
            this.infraExpanderPanel1.ZawartoscRozwinieta.TabIndex = 1;
            this.infraExpanderPanel1.Leave += new System.EventHandler(this.infraExpanderPanel1_Leave);
            // 
            // lblWybrane
            // 
            this.lblWybrane.AutoSize = true;
            this.lblWybrane.Location = new System.Drawing.Point(69, 9);
            this.lblWybrane.Name = "lblWybrane";
            this.lblWybrane.Size = new System.Drawing.Size(34, 13);
            this.lblWybrane.TabIndex = 1;
            this.lblWybrane.Text = "(brak)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Wybrane:";
            // 
            // lsvSySlow
            // 
            this.lsvSySlow.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lsvSySlow.AutoArrange = false;
            this.lsvSySlow.CheckBoxes = true;
            this.lsvSySlow.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader1,
            this.columnHeader2});
            this.lsvSySlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvSySlow.GridLines = true;
            this.lsvSySlow.HideSelection = false;
            this.lsvSySlow.Location = new System.Drawing.Point(0, 0);
            this.lsvSySlow.MultiSelect = false;
            this.lsvSySlow.Name = "lsvSySlow";
            this.lsvSySlow.Size = new System.Drawing.Size(871, 86);
            this.lsvSySlow.TabIndex = 0;
            this.lsvSySlow.UseCompatibleStateImageBehavior = false;
            this.lsvSySlow.View = System.Windows.Forms.View.Details;
            this.lsvSySlow.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lsvSySlow_ItemChecked);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Wybrane";
            this.columnHeader4.Width = 61;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Symbol";
            this.columnHeader1.Width = 126;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Nazwa";
            this.columnHeader2.Width = 646;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnMetryczka);
            this.panel1.Controls.Add(this.filterCheckBox1);
            this.panel1.Controls.Add(this.infraForm5Buttons1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 433);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(871, 29);
            this.panel1.TabIndex = 1;
            // 
            // btnMetryczka
            // 
            this.btnMetryczka.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMetryczka.Location = new System.Drawing.Point(793, 3);
            this.btnMetryczka.Name = "btnMetryczka";
            this.btnMetryczka.Size = new System.Drawing.Size(75, 23);
            this.btnMetryczka.TabIndex = 2;
            this.btnMetryczka.Text = "&Metryczka";
            this.btnMetryczka.UseVisualStyleBackColor = true;
            this.btnMetryczka.Click += new System.EventHandler(this.btnMetryczka_Click);
            // 
            // filterCheckBox1
            // 
            this.filterCheckBox1.AutoSize = true;
            this.filterCheckBox1.Grid = this.dgMain;
            this.filterCheckBox1.Location = new System.Drawing.Point(3, 7);
            this.filterCheckBox1.Name = "filterCheckBox1";
            this.filterCheckBox1.Size = new System.Drawing.Size(42, 17);
            this.filterCheckBox1.TabIndex = 0;
            this.filterCheckBox1.TabStop = false;
            this.filterCheckBox1.Text = "Filtr";
            this.filterCheckBox1.UseVisualStyleBackColor = true;
            // 
            // infraForm5Buttons1
            // 
            this.infraForm5Buttons1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm5Buttons1.BtnDopisz.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.infraForm5Buttons1.BtnDopisz.Image = global::Infra.GarmeTor.Properties.Resources.Dopisywanie;
            this.infraForm5Buttons1.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnDopisz.Location = new System.Drawing.Point(81, 0);
            this.infraForm5Buttons1.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnDopisz.Name = "btnDopisz";
            this.infraForm5Buttons1.BtnDopisz.TabIndex = 2;
            this.infraForm5Buttons1.BtnDopisz.Text = "&Dopisz";
            this.infraForm5Buttons1.BtnDopisz.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.BtnDrukuj.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.infraForm5Buttons1.BtnDrukuj.Image = global::Infra.GarmeTor.Properties.Resources.Drukowanie;
            this.infraForm5Buttons1.BtnDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnDrukuj.Location = new System.Drawing.Point(324, 0);
            this.infraForm5Buttons1.BtnDrukuj.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnDrukuj.Name = "btnDrukuj";
            this.infraForm5Buttons1.BtnDrukuj.TabIndex = 5;
            this.infraForm5Buttons1.BtnDrukuj.Text = "D&rukuj";
            this.infraForm5Buttons1.BtnDrukuj.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.BtnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.infraForm5Buttons1.BtnOk.Image = global::Infra.GarmeTor.Properties.Resources.button_OK;
            this.infraForm5Buttons1.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnOk.Location = new System.Drawing.Point(323, 29);
            this.infraForm5Buttons1.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm5Buttons1.BtnOk.Name = "btnOk";
            this.infraForm5Buttons1.BtnOk.TabIndex = 1;
            this.infraForm5Buttons1.BtnOk.Text = "&OK";
            this.infraForm5Buttons1.BtnOk.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.BtnOk.Visible = false;
            this.infraForm5Buttons1.BtnOkVisible = false;
            this.infraForm5Buttons1.BtnUsun.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.infraForm5Buttons1.BtnUsun.Image = global::Infra.GarmeTor.Properties.Resources.Usuwanie;
            this.infraForm5Buttons1.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnUsun.Location = new System.Drawing.Point(243, 0);
            this.infraForm5Buttons1.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnUsun.Name = "btnUsun";
            this.infraForm5Buttons1.BtnUsun.TabIndex = 4;
            this.infraForm5Buttons1.BtnUsun.Text = "&Usuń";
            this.infraForm5Buttons1.BtnUsun.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.BtnZmien.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.infraForm5Buttons1.BtnZmien.Image = global::Infra.GarmeTor.Properties.Resources.Modyfikacja;
            this.infraForm5Buttons1.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnZmien.Location = new System.Drawing.Point(162, 0);
            this.infraForm5Buttons1.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnZmien.Name = "btnZmien";
            this.infraForm5Buttons1.BtnZmien.TabIndex = 3;
            this.infraForm5Buttons1.BtnZmien.Text = "&Zmień";
            this.infraForm5Buttons1.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.Location = new System.Drawing.Point(388, 3);
            this.infraForm5Buttons1.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm5Buttons1.Name = "infraForm5Buttons1";
            this.infraForm5Buttons1.Size = new System.Drawing.Size(399, 23);
            this.infraForm5Buttons1.TabIndex = 1;
            this.infraForm5Buttons1.OkClick += new System.EventHandler(this.infraForm5Buttons1_OkClick);
            this.infraForm5Buttons1.DopiszClick += new System.EventHandler(this.infraForm5Buttons1_DopiszClick);
            this.infraForm5Buttons1.ZmienClick += new System.EventHandler(this.infraForm5Buttons1_ZmienClick);
            this.infraForm5Buttons1.UsunClick += new System.EventHandler(this.infraForm5Buttons1_UsunClick);
            this.infraForm5Buttons1.DrukujClick += new System.EventHandler(this.infraForm5Buttons1_DrukujClick);
            // 
            // infraWordExcelToolStrip1
            // 
            this.infraWordExcelToolStrip1._Grid = this.dgMain;
            this.infraWordExcelToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.infraWordExcelToolStrip1.Location = new System.Drawing.Point(3, 0);
            this.infraWordExcelToolStrip1.Name = "infraWordExcelToolStrip1";
            this.infraWordExcelToolStrip1.Size = new System.Drawing.Size(64, 25);
            this.infraWordExcelToolStrip1.TabIndex = 1;
            this.infraWordExcelToolStrip1.RefreshClick += new Infra.Formy.InfraWordExcelToolStrip.ToolStripButtonClick(this.infraWordExcelToolStrip1_RefreshClick);
            // 
            // infraBindingNavigator2
            // 
            this.infraBindingNavigator2.AddNewItem = null;
            this.infraBindingNavigator2.BindingSource = this.bds;
            this.infraBindingNavigator2.CountItem = this.bindingNavigatorCountItem1;
            this.infraBindingNavigator2.DeleteItem = null;
            this.infraBindingNavigator2.Dock = System.Windows.Forms.DockStyle.None;
            this.infraBindingNavigator2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem1,
            this.bindingNavigatorPositionItem1,
            this.bindingNavigatorCountItem1,
            this.bindingNavigatorSeparator3,
            this.bindingNavigatorMoveNextItem1,
            this.bindingNavigatorMoveLastItem1});
            this.infraBindingNavigator2.Location = new System.Drawing.Point(67, 0);
            this.infraBindingNavigator2.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.infraBindingNavigator2.MoveLastItem = this.bindingNavigatorMoveLastItem1;
            this.infraBindingNavigator2.MoveNextItem = this.bindingNavigatorMoveNextItem1;
            this.infraBindingNavigator2.MovePreviousItem = this.bindingNavigatorMovePreviousItem1;
            this.infraBindingNavigator2.Name = "infraBindingNavigator2";
            this.infraBindingNavigator2.PositionItem = this.bindingNavigatorPositionItem1;
            this.infraBindingNavigator2.Size = new System.Drawing.Size(197, 25);
            this.infraBindingNavigator2.TabIndex = 2;
            // 
            // bindingNavigatorCountItem1
            // 
            this.bindingNavigatorCountItem1.Name = "bindingNavigatorCountItem1";
            this.bindingNavigatorCountItem1.Size = new System.Drawing.Size(35, 22);
            this.bindingNavigatorCountItem1.Text = "of {0}";
            this.bindingNavigatorCountItem1.ToolTipText = "Całkowita ilość rekordów";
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
            // bindingNavigatorMovePreviousItem1
            // 
            this.bindingNavigatorMovePreviousItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem1.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem1.Image")));
            this.bindingNavigatorMovePreviousItem1.Name = "bindingNavigatorMovePreviousItem1";
            this.bindingNavigatorMovePreviousItem1.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem1.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMovePreviousItem1.Text = "Move previous";
            this.bindingNavigatorMovePreviousItem1.ToolTipText = "Poprzedni rekord";
            // 
            // bindingNavigatorPositionItem1
            // 
            this.bindingNavigatorPositionItem1.AccessibleName = "Position";
            this.bindingNavigatorPositionItem1.AutoSize = false;
            this.bindingNavigatorPositionItem1.Name = "bindingNavigatorPositionItem1";
            this.bindingNavigatorPositionItem1.Size = new System.Drawing.Size(50, 21);
            this.bindingNavigatorPositionItem1.Text = "0";
            this.bindingNavigatorPositionItem1.ToolTipText = "Aktualna pozycja";
            // 
            // bindingNavigatorSeparator3
            // 
            this.bindingNavigatorSeparator3.Name = "bindingNavigatorSeparator3";
            this.bindingNavigatorSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem1
            // 
            this.bindingNavigatorMoveNextItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem1.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem1.Image")));
            this.bindingNavigatorMoveNextItem1.Name = "bindingNavigatorMoveNextItem1";
            this.bindingNavigatorMoveNextItem1.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem1.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem1.Text = "Move next";
            this.bindingNavigatorMoveNextItem1.ToolTipText = "Następny rekord";
            // 
            // bindingNavigatorMoveLastItem1
            // 
            this.bindingNavigatorMoveLastItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem1.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem1.Image")));
            this.bindingNavigatorMoveLastItem1.Name = "bindingNavigatorMoveLastItem1";
            this.bindingNavigatorMoveLastItem1.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem1.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem1.Text = "Move last";
            this.bindingNavigatorMoveLastItem1.ToolTipText = "Ostatni rekord";
            // 
            // FrmXSlKthCechyOgolne
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(871, 531);
            this.Controls.Add(this.toolStripContainer1);
            this.Name = "FrmXSlKthCechyOgolne";
            this.Text = "FrmXSlKthCechyOgolne";
            this.SizeChanged += new System.EventHandler(this.FrmXSlKthCechyOgolne_SizeChanged);
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.infraExpanderPanel1.ZawartoscGora.ResumeLayout(false);
            this.infraExpanderPanel1.ZawartoscGora.PerformLayout();
            this.infraExpanderPanel1.ZawartoscRozwinieta.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.infraExpanderPanel1)).EndInit();
            this.infraExpanderPanel1.ResumeLayout(false);
            this.infraExpanderPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraBindingNavigator2)).EndInit();
            this.infraBindingNavigator2.ResumeLayout(false);
            this.infraBindingNavigator2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private Formy.InfraFlexGrid dgMain;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.StatusStrip statusStrip2;
        private System.Windows.Forms.ToolStripStatusLabel lblNazwaPelna;
        private System.Windows.Forms.ToolStripStatusLabel lblOper;
        private System.Windows.Forms.ToolStripStatusLabel lblDataCzas;
        private System.Windows.Forms.ToolStripStatusLabel lblOperZal;
        private System.Windows.Forms.ToolStripStatusLabel lblDataCzasZal;
        private Formy.InfraWordExcelToolStrip infraWordExcelToolStrip1;
        private Formy.InfraBindingNavigator infraBindingNavigator2;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem1;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem1;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator3;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        public System.Windows.Forms.BindingSource bds;
        private System.Windows.Forms.ToolTip tlt;
        private Formy.InfraForm5Buttons infraForm5Buttons1;
        private System.Windows.Forms.Panel panel1;
        private Formy.FilterCheckBox filterCheckBox1;
        private DSXSlKth ds;
        private Formy.InfraExpanderPanel infraExpanderPanel1;
        private System.Windows.Forms.ListView lsvSySlow;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label lblWybrane;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnMetryczka;
    }
}
