namespace Infra.GarmeTor
{
    partial class FrmXSlMiast
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmXSlMiast));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblDataCzas = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblOper = new System.Windows.Forms.ToolStripStatusLabel();
            this.dgMain = new Infra.Formy.InfraFlexGrid();
            this.ds = new Infra.GarmeTor.DSXSlMiast();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbKraj = new Infra.Formy.InfraCombo();
            this.label5 = new System.Windows.Forms.Label();
            this.btnSybkieDopisywanie = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtKod = new Infra.Formy.InfraTextBox();
            this.cmbWoj = new Infra.Formy.InfraCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNazwa = new Infra.Formy.InfraTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPodzial = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbSort = new System.Windows.Forms.ComboBox();
            this.filterCheckBox1 = new Infra.Formy.FilterCheckBox();
            this.infraForm4Buttons1 = new Infra.Formy.InfraForm4Buttons();
            this.ifeExtend = new Infra.Formy.InfraFormExtender(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.aktualizacjaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aktualizujBazęMiejscowościToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.infraWordExcelToolStrip1 = new Infra.Formy.InfraWordExcelToolStrip();
            this.infraBindingNavigator1 = new Infra.Formy.InfraBindingNavigator();
            this.bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtKod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).BeginInit();
            this.panel1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraBindingNavigator1)).BeginInit();
            this.infraBindingNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip1);
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.dgMain);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.groupBox1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.panel1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(946, 424);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(946, 471);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menuStrip1);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.infraWordExcelToolStrip1);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.infraBindingNavigator1);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.lblDataCzas,
            this.toolStripStatusLabel3,
            this.lblOper});
            this.statusStrip1.Location = new System.Drawing.Point(0, 0);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(946, 22);
            this.statusStrip1.TabIndex = 1;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(147, 17);
            this.toolStripStatusLabel1.Text = "Data ostatniej modyfikacji:";
            // 
            // lblDataCzas
            // 
            this.lblDataCzas.Name = "lblDataCzas";
            this.lblDataCzas.Size = new System.Drawing.Size(55, 17);
            this.lblDataCzas.Text = "DataCzas";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(57, 17);
            this.toolStripStatusLabel3.Text = "Operator:";
            // 
            // lblOper
            // 
            this.lblOper.Name = "lblOper";
            this.lblOper.Size = new System.Drawing.Size(33, 17);
            this.lblOper.Text = "Oper";
            // 
            // dgMain
            // 
            this.dgMain.AutoSearchDelay = 5D;
            this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
            this.dgMain.DataSource = this.ds.XSlMiast;
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgMain.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.dgMain.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.dgMain.Location = new System.Drawing.Point(0, 0);
            this.dgMain.Name = "dgMain";
            this.dgMain.OriginalFilter = "";
            this.dgMain.Rows.Count = 2;
            this.dgMain.Rows.DefaultSize = 17;
            this.dgMain.Rows.Fixed = 2;
            this.dgMain.Size = new System.Drawing.Size(946, 349);
            this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
            this.dgMain.TabIndex = 1;
            // 
            // ds
            // 
            this.ds.DataSetName = "DSXSlMiast";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbKraj);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.btnSybkieDopisywanie);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtKod);
            this.groupBox1.Controls.Add(this.cmbWoj);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtNazwa);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(0, 349);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(946, 46);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Szybkie dopisywanie";
            // 
            // cmbKraj
            // 
            this.cmbKraj._NazwaPola = "";
            this.cmbKraj._PierwszaWartosc = -1;
            this.cmbKraj._Wymagane = false;
            this.cmbKraj.BtnSzukajVisible = true;
            this.cmbKraj.DataSource = this.ds;
            this.cmbKraj.DisplayMember = "XPanstwa.NaPL";
            this.cmbKraj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKraj.FormattingEnabled = true;
            this.cmbKraj.Location = new System.Drawing.Point(37, 16);
            this.cmbKraj.Name = "cmbKraj";
            this.cmbKraj.NullText = null;
            this.cmbKraj.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbKraj.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbKraj.Size = new System.Drawing.Size(183, 21);
            this.cmbKraj.TabIndex = 2;
            this.cmbKraj.ValueMember = "XPanstwa.SyKraj";
            this.cmbKraj.BtnSzukajClick += new System.EventHandler(this.cmbKraj_BtnSzukajClick);
            this.cmbKraj.SelectedIndexChanged += new System.EventHandler(this.cmbKraj_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(25, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Kraj";
            // 
            // btnSybkieDopisywanie
            // 
            this.btnSybkieDopisywanie.Image = global::Infra.GarmeTor.Properties.Resources.Dopisywanie;
            this.btnSybkieDopisywanie.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSybkieDopisywanie.Location = new System.Drawing.Point(868, 14);
            this.btnSybkieDopisywanie.Name = "btnSybkieDopisywanie";
            this.btnSybkieDopisywanie.Size = new System.Drawing.Size(75, 23);
            this.btnSybkieDopisywanie.TabIndex = 6;
            this.btnSybkieDopisywanie.Text = "Z&apisz";
            this.btnSybkieDopisywanie.UseVisualStyleBackColor = true;
            this.btnSybkieDopisywanie.Click += new System.EventHandler(this.btnSybkieDopisywanie_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(610, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Województwo";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(465, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Kod pocztowy";
            // 
            // txtKod
            // 
            this.txtKod._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtKod._NazwaPola = "";
            this.txtKod._PoleWymagane = false;
            this.txtKod._PowiekszajPierwszaLitere = false;
            this.txtKod._WyswietlajBledy = false;
            this.txtKod.EditMask = "00-000";
            this.txtKod.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtKod.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtKod.ErrorInfo.ShowErrorMessage = false;
            this.txtKod.Location = new System.Drawing.Point(542, 17);
            this.txtKod.MaxLength = 15;
            this.txtKod.Name = "txtKod";
            this.txtKod.NullText = "__-___";
            this.txtKod.Size = new System.Drawing.Size(65, 20);
            this.txtKod.TabIndex = 4;
            this.txtKod.Tag = null;
            this.txtKod.Text = "__-___";
            this.toolTip1.SetToolTip(this.txtKod, "Wymagane jest wypełnienie kodu pocztowego bądź województwa dla polskich miejscowo" +
        "ści");
            this.txtKod.Value = "__-___";
            // 
            // cmbWoj
            // 
            this.cmbWoj._NazwaPola = "";
            this.cmbWoj._PierwszaWartosc = -1;
            this.cmbWoj._Wymagane = false;
            this.cmbWoj.BtnSzukajVisible = true;
            this.cmbWoj.DataSource = this.ds;
            this.cmbWoj.DisplayMember = "XSlWoj.NWojew";
            this.cmbWoj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWoj.FormattingEnabled = true;
            this.cmbWoj.Location = new System.Drawing.Point(690, 16);
            this.cmbWoj.Name = "cmbWoj";
            this.cmbWoj.NullText = null;
            this.cmbWoj.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbWoj.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbWoj.Size = new System.Drawing.Size(172, 21);
            this.cmbWoj.TabIndex = 5;
            this.toolTip1.SetToolTip(this.cmbWoj, "Wymagane jest wypełnienie kodu pocztowego bądź województwa dla polskich miejscowo" +
        "ści");
            this.cmbWoj.ValueMember = "XSlWoj.SyWoj";
            this.cmbWoj.BtnSzukajClick += new System.EventHandler(this.cmbWoj_BtnSzukajClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(226, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Nazwa";
            // 
            // txtNazwa
            // 
            this.txtNazwa._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNazwa._NazwaPola = "";
            this.txtNazwa._PoleWymagane = false;
            this.txtNazwa._PowiekszajPierwszaLitere = true;
            this.txtNazwa._WyswietlajBledy = false;
            this.txtNazwa.EditMask = null;
            this.txtNazwa.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNazwa.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNazwa.ErrorInfo.ShowErrorMessage = false;
            this.txtNazwa.Location = new System.Drawing.Point(272, 17);
            this.txtNazwa.MaxLength = 30;
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.NullText = null;
            this.txtNazwa.Size = new System.Drawing.Size(177, 20);
            this.txtNazwa.TabIndex = 3;
            this.txtNazwa.Tag = null;
            this.txtNazwa.Value = "";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnPodzial);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cmbSort);
            this.panel1.Controls.Add(this.filterCheckBox1);
            this.panel1.Controls.Add(this.infraForm4Buttons1);
            this.panel1.Controls.Add(this.ifeExtend);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 395);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(946, 29);
            this.panel1.TabIndex = 0;
            // 
            // btnPodzial
            // 
            this.btnPodzial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPodzial.Location = new System.Drawing.Point(765, 3);
            this.btnPodzial.Name = "btnPodzial";
            this.btnPodzial.Size = new System.Drawing.Size(175, 23);
            this.btnPodzial.TabIndex = 10;
            this.btnPodzial.Text = "Uzu&pełnij podział administracyjny";
            this.btnPodzial.UseVisualStyleBackColor = true;
            this.btnPodzial.Click += new System.EventHandler(this.btnPodzial_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(299, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Sortowanie złożone";
            // 
            // cmbSort
            // 
            this.cmbSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSort.FormattingEnabled = true;
            this.cmbSort.Items.AddRange(new object[] {
            "Kraj + nazwa miasta",
            "Kraj + nazwa województwa + nazwa miasta",
            "Kraj + kod GUS gminy + nazwa miasta"});
            this.cmbSort.Location = new System.Drawing.Point(52, 5);
            this.cmbSort.Name = "cmbSort";
            this.cmbSort.Size = new System.Drawing.Size(241, 21);
            this.cmbSort.TabIndex = 8;
            this.cmbSort.SelectedIndexChanged += new System.EventHandler(this.cmbSort_SelectedIndexChanged);
            // 
            // filterCheckBox1
            // 
            this.filterCheckBox1.AutoSize = true;
            this.filterCheckBox1.Grid = this.dgMain;
            this.filterCheckBox1.Location = new System.Drawing.Point(6, 7);
            this.filterCheckBox1.Name = "filterCheckBox1";
            this.filterCheckBox1.Size = new System.Drawing.Size(42, 17);
            this.filterCheckBox1.TabIndex = 7;
            this.filterCheckBox1.TabStop = false;
            this.filterCheckBox1.Text = "Filtr";
            this.filterCheckBox1.UseVisualStyleBackColor = true;
            // 
            // infraForm4Buttons1
            // 
            this.infraForm4Buttons1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnDopisz.Image = global::Infra.GarmeTor.Properties.Resources.Dopisywanie;
            this.infraForm4Buttons1.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons1.BtnDopisz.Location = new System.Drawing.Point(82, 0);
            this.infraForm4Buttons1.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons1.BtnDopisz.Name = "btnDopisz";
            this.infraForm4Buttons1.BtnDopisz.TabIndex = 2;
            this.infraForm4Buttons1.BtnDopisz.Text = "&Dopisz";
            this.infraForm4Buttons1.BtnDopisz.UseVisualStyleBackColor = true;
            // 
            // infraForm4Buttons1.BtnOk
            // 
            this.infraForm4Buttons1.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnOk.Location = new System.Drawing.Point(1, 6);
            this.infraForm4Buttons1.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons1.BtnOk.Name = "btnOk";
            this.infraForm4Buttons1.BtnOk.TabIndex = 1;
            this.infraForm4Buttons1.BtnOk.Text = "&OK";
            this.infraForm4Buttons1.BtnOk.UseVisualStyleBackColor = true;
            this.infraForm4Buttons1.BtnOk.Visible = false;
            // 
            // btnUsun
            // 
            this.infraForm4Buttons1.BtnOkVisible = false;
            this.infraForm4Buttons1.BtnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnUsun.Image = global::Infra.GarmeTor.Properties.Resources.Usuwanie;
            this.infraForm4Buttons1.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons1.BtnUsun.Location = new System.Drawing.Point(244, 0);
            this.infraForm4Buttons1.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons1.BtnUsun.Name = "btnUsun";
            this.infraForm4Buttons1.BtnUsun.TabIndex = 4;
            this.infraForm4Buttons1.BtnUsun.Text = "&Usuń";
            this.infraForm4Buttons1.BtnUsun.UseVisualStyleBackColor = true;
            // 
            // btnZmien
            // 
            this.infraForm4Buttons1.BtnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnZmien.Image = global::Infra.GarmeTor.Properties.Resources.Modyfikacja;
            this.infraForm4Buttons1.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons1.BtnZmien.Location = new System.Drawing.Point(163, 0);
            this.infraForm4Buttons1.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons1.BtnZmien.Name = "btnZmien";
            this.infraForm4Buttons1.BtnZmien.TabIndex = 3;
            this.infraForm4Buttons1.BtnZmien.Text = "&Zmień";
            this.infraForm4Buttons1.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm4Buttons1.Location = new System.Drawing.Point(439, 3);
            this.infraForm4Buttons1.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons1.Name = "infraForm4Buttons1";
            this.infraForm4Buttons1.Size = new System.Drawing.Size(319, 24);
            this.infraForm4Buttons1.TabIndex = 9;
            this.infraForm4Buttons1.OkClick += new System.EventHandler(this.infraForm4Buttons1_OkClick);
            this.infraForm4Buttons1.DopiszClick += new System.EventHandler(this.infraForm4Buttons1_DopiszClick);
            this.infraForm4Buttons1.ZmienClick += new System.EventHandler(this.infraForm4Buttons1_ZmienClick);
            this.infraForm4Buttons1.UsunClick += new System.EventHandler(this.infraForm4Buttons1_UsunClick);
            this.infraForm4Buttons1.Load += new System.EventHandler(this.infraForm4Buttons1_Load);
            // 
            // ifeExtend
            // 
            this.ifeExtend.Location = new System.Drawing.Point(285, 4);
            this.ifeExtend.Name = "ifeExtend";
            this.ifeExtend.Size = new System.Drawing.Size(446, 16);
            this.ifeExtend.SupressKeyEvents = false;
            this.ifeExtend.TabIndex = 0;
            this.ifeExtend.TabStop = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aktualizacjaToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(946, 24);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // aktualizacjaToolStripMenuItem
            // 
            this.aktualizacjaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aktualizujBazęMiejscowościToolStripMenuItem});
            this.aktualizacjaToolStripMenuItem.Name = "aktualizacjaToolStripMenuItem";
            this.aktualizacjaToolStripMenuItem.Size = new System.Drawing.Size(82, 20);
            this.aktualizacjaToolStripMenuItem.Text = "Aktualizacja";
            // 
            // aktualizujBazęMiejscowościToolStripMenuItem
            // 
            this.aktualizujBazęMiejscowościToolStripMenuItem.Name = "aktualizujBazęMiejscowościToolStripMenuItem";
            this.aktualizujBazęMiejscowościToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.aktualizujBazęMiejscowościToolStripMenuItem.Text = "Aktualizuj bazę miejscowości";
            this.aktualizujBazęMiejscowościToolStripMenuItem.Click += new System.EventHandler(this.aktualizujBazęMiejscowościToolStripMenuItem_Click);
            // 
            // infraWordExcelToolStrip1
            // 
            this.infraWordExcelToolStrip1._Grid = this.dgMain;
            this.infraWordExcelToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.infraWordExcelToolStrip1.Location = new System.Drawing.Point(3, 0);
            this.infraWordExcelToolStrip1.Name = "infraWordExcelToolStrip1";
            this.infraWordExcelToolStrip1.Size = new System.Drawing.Size(64, 25);
            this.infraWordExcelToolStrip1.TabIndex = 0;
            this.infraWordExcelToolStrip1.RefreshClick += new Infra.Formy.InfraWordExcelToolStrip.ToolStripButtonClick(this.infraWordExcelToolStrip1_RefreshClick);
            // 
            // infraBindingNavigator1
            // 
            this.infraBindingNavigator1.AddNewItem = this.bindingNavigatorAddNewItem;
            this.infraBindingNavigator1.BindingSource = this.bds;
            this.infraBindingNavigator1.CountItem = this.bindingNavigatorCountItem;
            this.infraBindingNavigator1.DeleteItem = this.bindingNavigatorDeleteItem;
            this.infraBindingNavigator1.Dock = System.Windows.Forms.DockStyle.None;
            this.infraBindingNavigator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem});
            this.infraBindingNavigator1.Location = new System.Drawing.Point(67, 0);
            this.infraBindingNavigator1.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.infraBindingNavigator1.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.infraBindingNavigator1.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.infraBindingNavigator1.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.infraBindingNavigator1.Name = "infraBindingNavigator1";
            this.infraBindingNavigator1.PositionItem = this.bindingNavigatorPositionItem;
            this.infraBindingNavigator1.Size = new System.Drawing.Size(203, 25);
            this.infraBindingNavigator1.TabIndex = 1;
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
            // bds
            // 
            this.bds.DataMember = "XSlMiast";
            this.bds.DataSource = this.ds;
            this.bds.CurrentChanged += new System.EventHandler(this.bds_CurrentChanged);
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(35, 22);
            this.bindingNavigatorCountItem.Text = "of {0}";
            this.bindingNavigatorCountItem.ToolTipText = "Całkowita ilość rekordów";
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
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 21);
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
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // FrmXSlMiast
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(946, 471);
            this.Controls.Add(this.toolStripContainer1);
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(954, 505);
            this.Name = "FrmXSlMiast";
            this.Text = "Słownik miejscowości";
            this.Load += new System.EventHandler(this.FrmXSlMiast_Load);
            this.Shown += new System.EventHandler(this.FrmXSlMiast_Shown);
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtKod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraBindingNavigator1)).EndInit();
            this.infraBindingNavigator1.ResumeLayout(false);
            this.infraBindingNavigator1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.Panel panel1;
        private Formy.InfraFormExtender ifeExtend;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbSort;
        private Formy.FilterCheckBox filterCheckBox1;
        private Formy.InfraForm4Buttons infraForm4Buttons1;
        private Formy.InfraFlexGrid dgMain;
        private DSXSlMiast ds;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnSybkieDopisywanie;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private Formy.InfraTextBox txtKod;
        private Formy.InfraCombo cmbWoj;
        private System.Windows.Forms.Label label2;
        private Formy.InfraTextBox txtNazwa;
        private Formy.InfraCombo cmbKraj;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolTip toolTip1;
        private Formy.InfraWordExcelToolStrip infraWordExcelToolStrip1;
        private Formy.InfraBindingNavigator infraBindingNavigator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorAddNewItem;
        private System.Windows.Forms.BindingSource bds;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel lblDataCzas;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel lblOper;
        private System.Windows.Forms.Button btnPodzial;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem aktualizacjaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aktualizujBazęMiejscowościToolStripMenuItem;
    }
}
