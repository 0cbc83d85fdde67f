namespace Infra.KP.Kadry.KPZATR
{
	partial class FrmKPZATR_STAZ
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPZATR_STAZ));
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ucWarunkiUmowyPanel = new Infra.KP.Komponent.UCWarunkiUmowyPanel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblKontaktyDataCzas = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblKontaktyOper = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.infraForm4Buttons1 = new Infra.Formy.InfraForm4Buttons();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dgStazeAkt = new Infra.Formy.InfraFlexGrid();
            this.bdsTab1 = new System.Windows.Forms.BindingSource(this.components);
            this.dsMain = new Infra.KP.Kadry.KPZATR.DSFrmKPZATR_STAZ();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label25 = new System.Windows.Forms.Label();
            this.txtT1Wymiar2 = new System.Windows.Forms.TextBox();
            this.txtT1Wymiar1 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtT1Staz = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpT1NaDzien = new Infra.Formy.InfraDateEdit();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnZmienNrTabeliStazu = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnT1Korekty = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.chkT1Zalicz = new Infra.Formy.InfraCheckBox();
            this.pskT1NrTab = new Infra.Formy.ProstySlownikKontrolka();
            this.dtpT1DataPierwsz = new Infra.Formy.InfraDateEdit();
            this.txtT1Korekty2 = new Infra.Formy.InfraTextBox();
            this.txtT1Korekty1 = new Infra.Formy.InfraTextBox();
            this.txtT1OkrOdl2 = new Infra.Formy.InfraTextBox();
            this.txtT1OkrOdl1 = new Infra.Formy.InfraTextBox();
            this.txtT1OkrZal2 = new Infra.Formy.InfraTextBox();
            this.txtT1OkrZal1 = new Infra.Formy.InfraTextBox();
            this.txtT1LataZaNauke = new Infra.Formy.InfraTextBox();
            this.txtT1DataCiaglosci = new Infra.Formy.InfraTextBox();
            this.dtpT1DataBazowa = new Infra.Formy.InfraDateEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgObcyStaze = new Infra.Formy.InfraFlexGrid();
            this.bdsObcy = new System.Windows.Forms.BindingSource(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtZawod = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtStanowisko = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtEtat = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtSposob = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.dgPoprz = new Infra.Formy.InfraFlexGrid();
            this.bdsPoprz = new System.Windows.Forms.BindingSource(this.components);
            this.dgPoprzStaze = new Infra.Formy.InfraFlexGrid();
            this.bdsPoprzStaz = new System.Windows.Forms.BindingSource(this.components);
            this.panel6 = new System.Windows.Forms.Panel();
            this.txtStanowisko2 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtEtat2 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtSposob2 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.dgOkrNiec = new Infra.Formy.InfraFlexGrid();
            this.bdsOkresyNiec = new System.Windows.Forms.BindingSource(this.components);
            this.dgOkrNiecStaze = new Infra.Formy.InfraFlexGrid();
            this.bdsOkresyNiecStaze = new System.Windows.Forms.BindingSource(this.components);
            this.groupNazwiskoImiona.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.panelNazwiskoImiona.SuspendLayout();
            this.panelFormularz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceWybraneOsoby)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgStazeAkt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsTab1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMain)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpT1NaDzien)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpT1DataPierwsz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT1Korekty2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT1Korekty1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT1OkrOdl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT1OkrOdl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT1OkrZal2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT1OkrZal1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT1LataZaNauke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT1DataCiaglosci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpT1DataBazowa)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgObcyStaze)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsObcy)).BeginInit();
            this.panel3.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPoprz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPoprz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPoprzStaze)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPoprzStaz)).BeginInit();
            this.panel6.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgOkrNiec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsOkresyNiec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgOkrNiecStaze)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsOkresyNiecStaze)).BeginInit();
            this.SuspendLayout();
            // 
            // groupNazwiskoImiona
            // 
            this.groupNazwiskoImiona.Size = new System.Drawing.Size(897, 100);
            this.groupNazwiskoImiona.TabIndex = 0;
            // 
            // labelNrEwid
            // 
            this.labelNrEwid.TabIndex = 0;
            // 
            // labelImiona
            // 
            this.labelImiona.TabIndex = 4;
            // 
            // labelNazwisko
            // 
            this.labelNazwisko.TabIndex = 2;
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(897, 708);
            this.toolStripContainer.Size = new System.Drawing.Size(897, 708);
            // 
            // panelNazwiskoImiona
            // 
            this.panelNazwiskoImiona.Size = new System.Drawing.Size(897, 100);
            // 
            // panelFormularz
            // 
            this.panelFormularz.Controls.Add(this.tabControl1);
            this.panelFormularz.Controls.Add(this.panel2);
            this.panelFormularz.Controls.Add(this.statusStrip1);
            this.panelFormularz.Controls.Add(this.panel1);
            this.panelFormularz.Size = new System.Drawing.Size(897, 608);
            this.panelFormularz.Controls.SetChildIndex(this.panel1, 0);
            this.panelFormularz.Controls.SetChildIndex(this.statusStrip1, 0);
            this.panelFormularz.Controls.SetChildIndex(this.panel2, 0);
            this.panelFormularz.Controls.SetChildIndex(this.tabControl1, 0);
            this.panelFormularz.Controls.SetChildIndex(this.infraFormExtender, 0);
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.TabIndex = 3;
            // 
            // nrewidTextBox
            // 
            this.nrewidTextBox.TabIndex = 1;
            // 
            // nazwiskoTextBox
            // 
            this.nazwiskoTextBox.TabIndex = 3;
            // 
            // imie1TextBox
            // 
            this.imie1TextBox.TabIndex = 5;
            // 
            // imie2TextBox
            // 
            this.imie2TextBox.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5);
            this.panel1.Size = new System.Drawing.Size(897, 60);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ucWarunkiUmowyPanel);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(5, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(887, 50);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Informacje o bieżącej umowie";
            // 
            // ucWarunkiUmowyPanel
            // 
            this.ucWarunkiUmowyPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucWarunkiUmowyPanel.Location = new System.Drawing.Point(7, 19);
            this.ucWarunkiUmowyPanel.Name = "ucWarunkiUmowyPanel";
            this.ucWarunkiUmowyPanel.Size = new System.Drawing.Size(873, 26);
            this.ucWarunkiUmowyPanel.TabIndex = 0;
            this.ucWarunkiUmowyPanel.Uprawnienia = null;
            this.ucWarunkiUmowyPanel.WybranaOsoba = null;
            this.ucWarunkiUmowyPanel.WybranaUmowa = null;
            this.ucWarunkiUmowyPanel.WybranaUmowaId = null;
            this.ucWarunkiUmowyPanel.WybranaUmowaChanged += new System.EventHandler(this.warunkiUmowyPanel_WybranaUmowaChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.lblKontaktyDataCzas,
            this.toolStripStatusLabel3,
            this.lblKontaktyOper});
            this.statusStrip1.Location = new System.Drawing.Point(0, 586);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(897, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(147, 17);
            this.toolStripStatusLabel1.Text = "Data ostatniej modyfikacji:";
            // 
            // lblKontaktyDataCzas
            // 
            this.lblKontaktyDataCzas.Name = "lblKontaktyDataCzas";
            this.lblKontaktyDataCzas.Size = new System.Drawing.Size(38, 17);
            this.lblKontaktyDataCzas.Text = "(brak)";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(72, 17);
            this.toolStripStatusLabel3.Text = "Wprowadził:";
            // 
            // lblKontaktyOper
            // 
            this.lblKontaktyOper.Name = "lblKontaktyOper";
            this.lblKontaktyOper.Size = new System.Drawing.Size(38, 17);
            this.lblKontaktyOper.Text = "(brak)";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAnuluj);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.infraForm4Buttons1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 554);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(897, 32);
            this.panel2.TabIndex = 2;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Enabled = false;
            this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(818, 4);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 2;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(737, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Ed&ycja";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // infraForm4Buttons1
            // 
            // 
            // infraForm4Buttons1.BtnDopisz
            // 
            this.infraForm4Buttons1.BtnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons1.BtnDopisz.ImageIndex = 1;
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
            // 
            // infraForm4Buttons1.BtnUsun
            // 
            this.infraForm4Buttons1.BtnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons1.BtnUsun.ImageIndex = 3;
            this.infraForm4Buttons1.BtnUsun.Location = new System.Drawing.Point(244, 0);
            this.infraForm4Buttons1.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons1.BtnUsun.Name = "btnUsun";
            this.infraForm4Buttons1.BtnUsun.TabIndex = 4;
            this.infraForm4Buttons1.BtnUsun.Text = "&Usuń";
            this.infraForm4Buttons1.BtnUsun.UseVisualStyleBackColor = true;
            // 
            // infraForm4Buttons1.BtnZmien
            // 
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
            this.infraForm4Buttons1.Location = new System.Drawing.Point(413, 4);
            this.infraForm4Buttons1.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons1.Name = "infraForm4Buttons1";
            this.infraForm4Buttons1.Size = new System.Drawing.Size(319, 24);
            this.infraForm4Buttons1.TabIndex = 0;
            this.infraForm4Buttons1.DopiszClick += new System.EventHandler(this.infraForm4Buttons1_DopiszClick);
            this.infraForm4Buttons1.ZmienClick += new System.EventHandler(this.infraForm4Buttons1_ZmienClick);
            this.infraForm4Buttons1.UsunClick += new System.EventHandler(this.infraForm4Buttons1_UsunClick);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 60);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(897, 494);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tableLayoutPanel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(889, 468);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Informacje";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 400F));
            this.tableLayoutPanel1.Controls.Add(this.dgStazeAkt, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel5, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(883, 462);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // dgStazeAkt
            // 
            this.dgStazeAkt.AutoSearchDelay = 5D;
            this.dgStazeAkt.ColumnInfo = resources.GetString("dgStazeAkt.ColumnInfo");
            this.dgStazeAkt.DataSource = this.bdsTab1;
            this.dgStazeAkt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgStazeAkt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgStazeAkt.Location = new System.Drawing.Point(3, 53);
            this.dgStazeAkt.Name = "dgStazeAkt";
            this.dgStazeAkt.OriginalFilter = "";
            this.dgStazeAkt.Rows.Count = 2;
            this.dgStazeAkt.Rows.DefaultSize = 17;
            this.dgStazeAkt.Rows.Fixed = 2;
            this.dgStazeAkt.Size = new System.Drawing.Size(477, 406);
            this.dgStazeAkt.StyleInfo = resources.GetString("dgStazeAkt.StyleInfo");
            this.dgStazeAkt.TabIndex = 2;
            this.dgStazeAkt.Click += new System.EventHandler(this.dgStazeAkt_Click);
            // 
            // bdsTab1
            // 
            this.bdsTab1.DataMember = "KPUPStazPrezentacja";
            this.bdsTab1.DataSource = this.dsMain;
            this.bdsTab1.Filter = "";
            this.bdsTab1.CurrentChanged += new System.EventHandler(this.bdsTab1_CurrentChanged);
            // 
            // dsMain
            // 
            this.dsMain.DataSetName = "DSFrmKPZATR_STAZ";
            this.dsMain.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label25);
            this.panel4.Controls.Add(this.txtT1Wymiar2);
            this.panel4.Controls.Add(this.txtT1Wymiar1);
            this.panel4.Controls.Add(this.label24);
            this.panel4.Controls.Add(this.txtT1Staz);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(486, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(394, 44);
            this.panel4.TabIndex = 1;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(282, 15);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(31, 13);
            this.label25.TabIndex = 5;
            this.label25.Text = "Pow.";
            // 
            // txtT1Wymiar2
            // 
            this.txtT1Wymiar2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtT1Wymiar2.Location = new System.Drawing.Point(314, 12);
            this.txtT1Wymiar2.Name = "txtT1Wymiar2";
            this.txtT1Wymiar2.ReadOnly = true;
            this.txtT1Wymiar2.Size = new System.Drawing.Size(77, 20);
            this.txtT1Wymiar2.TabIndex = 4;
            // 
            // txtT1Wymiar1
            // 
            this.txtT1Wymiar1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtT1Wymiar1.Location = new System.Drawing.Point(202, 12);
            this.txtT1Wymiar1.Name = "txtT1Wymiar1";
            this.txtT1Wymiar1.ReadOnly = true;
            this.txtT1Wymiar1.Size = new System.Drawing.Size(77, 20);
            this.txtT1Wymiar1.TabIndex = 3;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(154, 15);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(42, 13);
            this.label24.TabIndex = 2;
            this.label24.Text = "Wymiar";
            // 
            // txtT1Staz
            // 
            this.txtT1Staz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtT1Staz.Location = new System.Drawing.Point(50, 12);
            this.txtT1Staz.Name = "txtT1Staz";
            this.txtT1Staz.ReadOnly = true;
            this.txtT1Staz.Size = new System.Drawing.Size(98, 20);
            this.txtT1Staz.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Staż";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label1);
            this.panel5.Controls.Add(this.dtpT1NaDzien);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(477, 44);
            this.panel5.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Wyliczenie na dzień";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // dtpT1NaDzien
            // 
            this.dtpT1NaDzien._NazwaPola = "";
            this.dtpT1NaDzien._Wymagane = false;
            this.dtpT1NaDzien._WyswietlajBledy = false;
            // 
            // dtpT1NaDzien.ButtonImages
            // 
            this.dtpT1NaDzien.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.dtpT1NaDzien.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            // 
            // 
            // 
            this.dtpT1NaDzien.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dtpT1NaDzien.EmptyAsNull = true;
            this.dtpT1NaDzien.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.dtpT1NaDzien.Location = new System.Drawing.Point(120, 12);
            this.dtpT1NaDzien.Name = "dtpT1NaDzien";
            this.dtpT1NaDzien.ReadOnly = true;
            this.dtpT1NaDzien.Size = new System.Drawing.Size(200, 20);
            this.dtpT1NaDzien.TabIndex = 1;
            this.dtpT1NaDzien.Tag = null;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnZmienNrTabeliStazu);
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.btnT1Korekty);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.chkT1Zalicz);
            this.groupBox2.Controls.Add(this.pskT1NrTab);
            this.groupBox2.Controls.Add(this.dtpT1DataPierwsz);
            this.groupBox2.Controls.Add(this.txtT1Korekty2);
            this.groupBox2.Controls.Add(this.txtT1Korekty1);
            this.groupBox2.Controls.Add(this.txtT1OkrOdl2);
            this.groupBox2.Controls.Add(this.txtT1OkrOdl1);
            this.groupBox2.Controls.Add(this.txtT1OkrZal2);
            this.groupBox2.Controls.Add(this.txtT1OkrZal1);
            this.groupBox2.Controls.Add(this.txtT1LataZaNauke);
            this.groupBox2.Controls.Add(this.txtT1DataCiaglosci);
            this.groupBox2.Controls.Add(this.dtpT1DataBazowa);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(486, 53);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(394, 406);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Informacje dodatkowe";
            // 
            // btnZmienNrTabeliStazu
            // 
            this.btnZmienNrTabeliStazu.Enabled = false;
            this.btnZmienNrTabeliStazu.Image = global::Infra.KP.Properties.Resources.Modyfikacja;
            this.btnZmienNrTabeliStazu.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZmienNrTabeliStazu.Location = new System.Drawing.Point(174, 327);
            this.btnZmienNrTabeliStazu.Name = "btnZmienNrTabeliStazu";
            this.btnZmienNrTabeliStazu.Size = new System.Drawing.Size(200, 23);
            this.btnZmienNrTabeliStazu.TabIndex = 27;
            this.btnZmienNrTabeliStazu.Text = "Zmień nr tabeli stażu";
            this.btnZmienNrTabeliStazu.UseVisualStyleBackColor = true;
            this.btnZmienNrTabeliStazu.Click += new System.EventHandler(this.btnZmienNrTabeliStazu_Click);
            // 
            // button1
            // 
            this.button1.Enabled = false;
            this.button1.Image = global::Infra.KP.Properties.Resources.Modyfikacja;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.Location = new System.Drawing.Point(174, 250);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(200, 23);
            this.button1.TabIndex = 24;
            this.button1.Text = "Zmień datę 1. upr. do wypłaty";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnT1Korekty
            // 
            this.btnT1Korekty.Enabled = false;
            this.btnT1Korekty.Image = global::Infra.KP.Properties.Resources.Modyfikacja;
            this.btnT1Korekty.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnT1Korekty.Location = new System.Drawing.Point(174, 195);
            this.btnT1Korekty.Name = "btnT1Korekty";
            this.btnT1Korekty.Size = new System.Drawing.Size(200, 23);
            this.btnT1Korekty.TabIndex = 21;
            this.btnT1Korekty.Text = "Przelicz staż z korektami";
            this.btnT1Korekty.UseVisualStyleBackColor = true;
            this.btnT1Korekty.Click += new System.EventHandler(this.btnT1Korekty_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(357, 175);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(21, 13);
            this.label23.TabIndex = 20;
            this.label23.Text = "dni";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(357, 145);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(21, 13);
            this.label22.TabIndex = 15;
            this.label22.Text = "dni";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(357, 115);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(21, 13);
            this.label21.TabIndex = 10;
            this.label21.Text = "dni";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(249, 175);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(30, 13);
            this.label20.TabIndex = 18;
            this.label20.Text = "LMD";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(249, 145);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(30, 13);
            this.label19.TabIndex = 13;
            this.label19.Text = "LMD";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(249, 115);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(30, 13);
            this.label15.TabIndex = 8;
            this.label15.Text = "LMD";
            // 
            // chkT1Zalicz
            // 
            this.chkT1Zalicz._NazwaPola = "";
            this.chkT1Zalicz.AutoSize = true;
            this.chkT1Zalicz.Enabled = false;
            this.chkT1Zalicz.Location = new System.Drawing.Point(19, 356);
            this.chkT1Zalicz.Name = "chkT1Zalicz";
            this.chkT1Zalicz.ReadOnly = false;
            this.chkT1Zalicz.Size = new System.Drawing.Size(190, 17);
            this.chkT1Zalicz.TabIndex = 28;
            this.chkT1Zalicz.Text = "umowa bazowa zaliczona do stażu";
            this.chkT1Zalicz.UseVisualStyleBackColor = true;
            this.chkT1Zalicz.CheckedChanged += new System.EventHandler(this.chkT1Zalicz_CheckedChanged);
            // 
            // pskT1NrTab
            // 
            this.pskT1NrTab._MaskaInfra = false;
            this.pskT1NrTab.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskT1NrTab.CzlonPo = "";
            this.pskT1NrTab.CzlonPrzed = "";
            this.pskT1NrTab.EditMask = null;
            this.pskT1NrTab.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskT1NrTab.KlasaDziedzinowa = "Infra.GarmeTor.XKPSlowniki.KPStazTWymiary";
            this.pskT1NrTab.Location = new System.Drawing.Point(174, 281);
            this.pskT1NrTab.MaxLength = 32767;
            this.pskT1NrTab.Name = "pskT1NrTab";
            this.pskT1NrTab.NullText = null;
            this.pskT1NrTab.PlikDLL = "garmetor.dll";
            this.pskT1NrTab.PokazujBledy = false;
            this.pskT1NrTab.ReadOnly = true;
            this.pskT1NrTab.ReadOnlyText = true;
            this.pskT1NrTab.Size = new System.Drawing.Size(200, 40);
            this.pskT1NrTab.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskT1NrTab.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskT1NrTab.TabIndex = 26;
            this.pskT1NrTab.Wartosc = null;
            this.pskT1NrTab.Wymagane = false;
            this.pskT1NrTab.OnSzukajClick += new Infra.Formy.Szukaj(this.pskT1NrTab_OnSzukajClick);
            this.pskT1NrTab._CustomValidation += new Infra.Formy.ValidateControl(this.pskT1NrTab__CustomValidation);
            // 
            // dtpT1DataPierwsz
            // 
            this.dtpT1DataPierwsz._NazwaPola = "";
            this.dtpT1DataPierwsz._Wymagane = false;
            this.dtpT1DataPierwsz._WyswietlajBledy = false;
            // 
            // dtpT1DataPierwsz.ButtonImages
            // 
            this.dtpT1DataPierwsz.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.dtpT1DataPierwsz.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            // 
            // 
            // 
            this.dtpT1DataPierwsz.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dtpT1DataPierwsz.EmptyAsNull = true;
            this.dtpT1DataPierwsz.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.dtpT1DataPierwsz.Location = new System.Drawing.Point(174, 228);
            this.dtpT1DataPierwsz.Name = "dtpT1DataPierwsz";
            this.dtpT1DataPierwsz.ReadOnly = true;
            this.dtpT1DataPierwsz.Size = new System.Drawing.Size(200, 20);
            this.dtpT1DataPierwsz.TabIndex = 23;
            this.dtpT1DataPierwsz.Tag = null;
            // 
            // txtT1Korekty2
            // 
            this.txtT1Korekty2._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtT1Korekty2._NazwaPola = "";
            this.txtT1Korekty2._PoleWymagane = false;
            this.txtT1Korekty2._PowiekszajPierwszaLitere = false;
            this.txtT1Korekty2._WyswietlajBledy = false;
            this.txtT1Korekty2.EditMask = null;
            // 
            // 
            // 
            this.txtT1Korekty2.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtT1Korekty2.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtT1Korekty2.ErrorInfo.ShowErrorMessage = false;
            this.txtT1Korekty2.Location = new System.Drawing.Point(282, 172);
            this.txtT1Korekty2.Name = "txtT1Korekty2";
            this.txtT1Korekty2.NullText = "infraTextBox8";
            this.txtT1Korekty2.ReadOnly = true;
            this.txtT1Korekty2.Size = new System.Drawing.Size(72, 20);
            this.txtT1Korekty2.TabIndex = 19;
            this.txtT1Korekty2.Tag = null;
            this.txtT1Korekty2.Text = "infraTextBox8";
            this.txtT1Korekty2.Value = "infraTextBox8";
            this.txtT1Korekty2.TextChanged += new System.EventHandler(this.txtT1Korekty2_TextChanged);
            // 
            // txtT1Korekty1
            // 
            this.txtT1Korekty1._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtT1Korekty1._NazwaPola = "";
            this.txtT1Korekty1._PoleWymagane = false;
            this.txtT1Korekty1._PowiekszajPierwszaLitere = false;
            this.txtT1Korekty1._WyswietlajBledy = false;
            this.txtT1Korekty1.EditMask = null;
            // 
            // 
            // 
            this.txtT1Korekty1.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtT1Korekty1.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtT1Korekty1.ErrorInfo.ShowErrorMessage = false;
            this.txtT1Korekty1.Location = new System.Drawing.Point(174, 172);
            this.txtT1Korekty1.Name = "txtT1Korekty1";
            this.txtT1Korekty1.NullText = "00:00:00";
            this.txtT1Korekty1.ReadOnly = true;
            this.txtT1Korekty1.Size = new System.Drawing.Size(72, 20);
            this.txtT1Korekty1.TabIndex = 17;
            this.txtT1Korekty1.Tag = null;
            this.txtT1Korekty1.Text = "00:00:00";
            this.txtT1Korekty1.Value = "00:00:00";
            // 
            // txtT1OkrOdl2
            // 
            this.txtT1OkrOdl2._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtT1OkrOdl2._NazwaPola = "";
            this.txtT1OkrOdl2._PoleWymagane = false;
            this.txtT1OkrOdl2._PowiekszajPierwszaLitere = false;
            this.txtT1OkrOdl2._WyswietlajBledy = false;
            this.txtT1OkrOdl2.EditMask = null;
            // 
            // 
            // 
            this.txtT1OkrOdl2.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtT1OkrOdl2.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtT1OkrOdl2.ErrorInfo.ShowErrorMessage = false;
            this.txtT1OkrOdl2.Location = new System.Drawing.Point(282, 142);
            this.txtT1OkrOdl2.Name = "txtT1OkrOdl2";
            this.txtT1OkrOdl2.NullText = "infraTextBox6";
            this.txtT1OkrOdl2.ReadOnly = true;
            this.txtT1OkrOdl2.Size = new System.Drawing.Size(72, 20);
            this.txtT1OkrOdl2.TabIndex = 14;
            this.txtT1OkrOdl2.Tag = null;
            this.txtT1OkrOdl2.Text = "infraTextBox6";
            this.txtT1OkrOdl2.Value = "infraTextBox6";
            // 
            // txtT1OkrOdl1
            // 
            this.txtT1OkrOdl1._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtT1OkrOdl1._NazwaPola = "";
            this.txtT1OkrOdl1._PoleWymagane = false;
            this.txtT1OkrOdl1._PowiekszajPierwszaLitere = false;
            this.txtT1OkrOdl1._WyswietlajBledy = false;
            this.txtT1OkrOdl1.EditMask = null;
            // 
            // 
            // 
            this.txtT1OkrOdl1.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtT1OkrOdl1.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtT1OkrOdl1.ErrorInfo.ShowErrorMessage = false;
            this.txtT1OkrOdl1.Location = new System.Drawing.Point(174, 142);
            this.txtT1OkrOdl1.Name = "txtT1OkrOdl1";
            this.txtT1OkrOdl1.NullText = "infraTextBox5";
            this.txtT1OkrOdl1.ReadOnly = true;
            this.txtT1OkrOdl1.Size = new System.Drawing.Size(72, 20);
            this.txtT1OkrOdl1.TabIndex = 12;
            this.txtT1OkrOdl1.Tag = null;
            this.txtT1OkrOdl1.Text = "infraTextBox5";
            this.txtT1OkrOdl1.Value = "infraTextBox5";
            // 
            // txtT1OkrZal2
            // 
            this.txtT1OkrZal2._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtT1OkrZal2._NazwaPola = "";
            this.txtT1OkrZal2._PoleWymagane = false;
            this.txtT1OkrZal2._PowiekszajPierwszaLitere = false;
            this.txtT1OkrZal2._WyswietlajBledy = false;
            this.txtT1OkrZal2.EditMask = null;
            // 
            // 
            // 
            this.txtT1OkrZal2.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtT1OkrZal2.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtT1OkrZal2.ErrorInfo.ShowErrorMessage = false;
            this.txtT1OkrZal2.Location = new System.Drawing.Point(282, 112);
            this.txtT1OkrZal2.Name = "txtT1OkrZal2";
            this.txtT1OkrZal2.NullText = "infraTextBox4";
            this.txtT1OkrZal2.ReadOnly = true;
            this.txtT1OkrZal2.Size = new System.Drawing.Size(72, 20);
            this.txtT1OkrZal2.TabIndex = 9;
            this.txtT1OkrZal2.Tag = null;
            this.txtT1OkrZal2.Text = "infraTextBox4";
            this.txtT1OkrZal2.Value = "infraTextBox4";
            // 
            // txtT1OkrZal1
            // 
            this.txtT1OkrZal1._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtT1OkrZal1._NazwaPola = "";
            this.txtT1OkrZal1._PoleWymagane = false;
            this.txtT1OkrZal1._PowiekszajPierwszaLitere = false;
            this.txtT1OkrZal1._WyswietlajBledy = false;
            this.txtT1OkrZal1.EditMask = null;
            // 
            // 
            // 
            this.txtT1OkrZal1.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtT1OkrZal1.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtT1OkrZal1.ErrorInfo.ShowErrorMessage = false;
            this.txtT1OkrZal1.Location = new System.Drawing.Point(174, 112);
            this.txtT1OkrZal1.Name = "txtT1OkrZal1";
            this.txtT1OkrZal1.NullText = "infraTextBox3";
            this.txtT1OkrZal1.ReadOnly = true;
            this.txtT1OkrZal1.Size = new System.Drawing.Size(72, 20);
            this.txtT1OkrZal1.TabIndex = 7;
            this.txtT1OkrZal1.Tag = null;
            this.txtT1OkrZal1.Text = "infraTextBox3";
            this.txtT1OkrZal1.Value = "infraTextBox3";
            // 
            // txtT1LataZaNauke
            // 
            this.txtT1LataZaNauke._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtT1LataZaNauke._NazwaPola = "";
            this.txtT1LataZaNauke._PoleWymagane = false;
            this.txtT1LataZaNauke._PowiekszajPierwszaLitere = false;
            this.txtT1LataZaNauke._WyswietlajBledy = false;
            this.txtT1LataZaNauke.EditMask = null;
            // 
            // 
            // 
            this.txtT1LataZaNauke.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtT1LataZaNauke.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtT1LataZaNauke.ErrorInfo.ShowErrorMessage = false;
            this.txtT1LataZaNauke.Location = new System.Drawing.Point(174, 82);
            this.txtT1LataZaNauke.Name = "txtT1LataZaNauke";
            this.txtT1LataZaNauke.NullText = "infraTextBox2";
            this.txtT1LataZaNauke.ReadOnly = true;
            this.txtT1LataZaNauke.Size = new System.Drawing.Size(72, 20);
            this.txtT1LataZaNauke.TabIndex = 5;
            this.txtT1LataZaNauke.Tag = null;
            this.txtT1LataZaNauke.Text = "infraTextBox2";
            this.txtT1LataZaNauke.Value = "infraTextBox2";
            // 
            // txtT1DataCiaglosci
            // 
            this.txtT1DataCiaglosci._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtT1DataCiaglosci._NazwaPola = "";
            this.txtT1DataCiaglosci._PoleWymagane = false;
            this.txtT1DataCiaglosci._PowiekszajPierwszaLitere = false;
            this.txtT1DataCiaglosci._WyswietlajBledy = false;
            this.txtT1DataCiaglosci.EditMask = null;
            // 
            // 
            // 
            this.txtT1DataCiaglosci.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtT1DataCiaglosci.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtT1DataCiaglosci.ErrorInfo.ShowErrorMessage = false;
            this.txtT1DataCiaglosci.Location = new System.Drawing.Point(174, 52);
            this.txtT1DataCiaglosci.Name = "txtT1DataCiaglosci";
            this.txtT1DataCiaglosci.NullText = "infraTextBox1";
            this.txtT1DataCiaglosci.ReadOnly = true;
            this.txtT1DataCiaglosci.Size = new System.Drawing.Size(72, 20);
            this.txtT1DataCiaglosci.TabIndex = 3;
            this.txtT1DataCiaglosci.Tag = null;
            this.txtT1DataCiaglosci.Text = "infraTextBox1";
            this.txtT1DataCiaglosci.Value = "infraTextBox1";
            // 
            // dtpT1DataBazowa
            // 
            this.dtpT1DataBazowa._NazwaPola = "";
            this.dtpT1DataBazowa._Wymagane = false;
            this.dtpT1DataBazowa._WyswietlajBledy = false;
            // 
            // dtpT1DataBazowa.ButtonImages
            // 
            this.dtpT1DataBazowa.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
            this.dtpT1DataBazowa.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage2")));
            // 
            // 
            // 
            this.dtpT1DataBazowa.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dtpT1DataBazowa.EmptyAsNull = true;
            this.dtpT1DataBazowa.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.dtpT1DataBazowa.Location = new System.Drawing.Point(174, 22);
            this.dtpT1DataBazowa.Name = "dtpT1DataBazowa";
            this.dtpT1DataBazowa.ReadOnly = true;
            this.dtpT1DataBazowa.Size = new System.Drawing.Size(200, 20);
            this.dtpT1DataBazowa.TabIndex = 1;
            this.dtpT1DataBazowa.Tag = null;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(16, 284);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(74, 13);
            this.label10.TabIndex = 25;
            this.label10.Text = "Nr tabeli stażu";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(16, 224);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(152, 30);
            this.label9.TabIndex = 22;
            this.label9.Text = "Data pierwszego uprawnienia do wypłaty";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(16, 175);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(83, 13);
            this.label8.TabIndex = 16;
            this.label8.Text = "Inne korekty +/-";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 145);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(105, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "Okresy odliczone +/-";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 115);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(104, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "Okresy zaliczone +/-";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 85);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Lata za naukę";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Data ciągłości";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Data bazowa";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.splitContainer1);
            this.tabPage2.Controls.Add(this.panel3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(524, 155);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Obcy pracodawcy";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgObcyStaze);
            this.splitContainer1.Size = new System.Drawing.Size(518, 83);
            this.splitContainer1.SplitterDistance = 373;
            this.splitContainer1.TabIndex = 0;
            // 
            // dgObcyStaze
            // 
            this.dgObcyStaze.AutoSearchDelay = 5D;
            this.dgObcyStaze.ColumnInfo = resources.GetString("dgObcyStaze.ColumnInfo");
            this.dgObcyStaze.DataSource = this.bdsObcy;
            this.dgObcyStaze.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgObcyStaze.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgObcyStaze.Location = new System.Drawing.Point(0, 0);
            this.dgObcyStaze.Name = "dgObcyStaze";
            this.dgObcyStaze.OriginalFilter = "";
            this.dgObcyStaze.Rows.Count = 2;
            this.dgObcyStaze.Rows.DefaultSize = 17;
            this.dgObcyStaze.Rows.Fixed = 2;
            this.dgObcyStaze.Size = new System.Drawing.Size(141, 83);
            this.dgObcyStaze.StyleInfo = resources.GetString("dgObcyStaze.StyleInfo");
            this.dgObcyStaze.TabIndex = 0;
            this.dgObcyStaze.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.dgObcyStaze_AfterEdit);
            // 
            // bdsObcy
            // 
            this.bdsObcy.DataMember = "KPObcyPracStaz";
            this.bdsObcy.DataSource = this.dsMain;
            this.bdsObcy.Filter = "";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.txtZawod);
            this.panel3.Controls.Add(this.label14);
            this.panel3.Controls.Add(this.txtStanowisko);
            this.panel3.Controls.Add(this.label13);
            this.panel3.Controls.Add(this.txtEtat);
            this.panel3.Controls.Add(this.label12);
            this.panel3.Controls.Add(this.txtSposob);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3, 86);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(518, 66);
            this.panel3.TabIndex = 1;
            // 
            // txtZawod
            // 
            this.txtZawod.Location = new System.Drawing.Point(571, 35);
            this.txtZawod.Name = "txtZawod";
            this.txtZawod.Size = new System.Drawing.Size(307, 20);
            this.txtZawod.TabIndex = 7;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(525, 38);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(40, 13);
            this.label14.TabIndex = 6;
            this.label14.Text = "Zawód";
            // 
            // txtStanowisko
            // 
            this.txtStanowisko.Location = new System.Drawing.Point(217, 35);
            this.txtStanowisko.Name = "txtStanowisko";
            this.txtStanowisko.Size = new System.Drawing.Size(302, 20);
            this.txtStanowisko.TabIndex = 5;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(149, 38);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(62, 13);
            this.label13.TabIndex = 4;
            this.label13.Text = "Stanowisko";
            // 
            // txtEtat
            // 
            this.txtEtat.Location = new System.Drawing.Point(38, 35);
            this.txtEtat.Name = "txtEtat";
            this.txtEtat.Size = new System.Drawing.Size(105, 20);
            this.txtEtat.TabIndex = 3;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 38);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(26, 13);
            this.label12.TabIndex = 2;
            this.label12.Text = "Etat";
            // 
            // txtSposob
            // 
            this.txtSposob.Location = new System.Drawing.Point(149, 9);
            this.txtSposob.Name = "txtSposob";
            this.txtSposob.Size = new System.Drawing.Size(729, 20);
            this.txtSposob.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 12);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(137, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "Sposób rozwiązania umowy";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.splitContainer2);
            this.tabPage3.Controls.Add(this.panel6);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(524, 155);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Poprzednie umowy";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.dgPoprz);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.dgPoprzStaze);
            this.splitContainer2.Size = new System.Drawing.Size(524, 89);
            this.splitContainer2.SplitterDistance = 377;
            this.splitContainer2.TabIndex = 3;
            // 
            // dgPoprz
            // 
            this.dgPoprz.AutoSearchDelay = 5D;
            this.dgPoprz.ColumnInfo = resources.GetString("dgPoprz.ColumnInfo");
            this.dgPoprz.DataSource = this.bdsPoprz;
            this.dgPoprz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgPoprz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgPoprz.Location = new System.Drawing.Point(0, 0);
            this.dgPoprz.Name = "dgPoprz";
            this.dgPoprz.OriginalFilter = "";
            this.dgPoprz.Rows.Count = 2;
            this.dgPoprz.Rows.DefaultSize = 17;
            this.dgPoprz.Rows.Fixed = 2;
            this.dgPoprz.Size = new System.Drawing.Size(377, 89);
            this.dgPoprz.StyleInfo = resources.GetString("dgPoprz.StyleInfo");
            this.dgPoprz.TabIndex = 0;
            // 
            // bdsPoprz
            // 
            this.bdsPoprz.DataMember = "KPKUPiC";
            this.bdsPoprz.DataSource = this.dsMain;
            this.bdsPoprz.Filter = "";
            this.bdsPoprz.CurrentChanged += new System.EventHandler(this.bdsPoprz_CurrentChanged);
            // 
            // dgPoprzStaze
            // 
            this.dgPoprzStaze.AutoSearchDelay = 5D;
            this.dgPoprzStaze.ColumnInfo = resources.GetString("dgPoprzStaze.ColumnInfo");
            this.dgPoprzStaze.DataSource = this.bdsPoprzStaz;
            this.dgPoprzStaze.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgPoprzStaze.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgPoprzStaze.Location = new System.Drawing.Point(0, 0);
            this.dgPoprzStaze.Name = "dgPoprzStaze";
            this.dgPoprzStaze.OriginalFilter = "";
            this.dgPoprzStaze.Rows.Count = 2;
            this.dgPoprzStaze.Rows.DefaultSize = 17;
            this.dgPoprzStaze.Rows.Fixed = 2;
            this.dgPoprzStaze.Size = new System.Drawing.Size(143, 89);
            this.dgPoprzStaze.StyleInfo = resources.GetString("dgPoprzStaze.StyleInfo");
            this.dgPoprzStaze.TabIndex = 0;
            this.dgPoprzStaze.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.dgPoprzStaze_AfterEdit);
            // 
            // bdsPoprzStaz
            // 
            this.bdsPoprzStaz.DataMember = "KPUPStaz";
            this.bdsPoprzStaz.DataSource = this.dsMain;
            this.bdsPoprzStaz.Filter = "";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.txtStanowisko2);
            this.panel6.Controls.Add(this.label16);
            this.panel6.Controls.Add(this.txtEtat2);
            this.panel6.Controls.Add(this.label17);
            this.panel6.Controls.Add(this.txtSposob2);
            this.panel6.Controls.Add(this.label18);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(0, 89);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(524, 66);
            this.panel6.TabIndex = 0;
            // 
            // txtStanowisko2
            // 
            this.txtStanowisko2.Location = new System.Drawing.Point(217, 35);
            this.txtStanowisko2.Name = "txtStanowisko2";
            this.txtStanowisko2.Size = new System.Drawing.Size(661, 20);
            this.txtStanowisko2.TabIndex = 5;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(149, 38);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(62, 13);
            this.label16.TabIndex = 4;
            this.label16.Text = "Stanowisko";
            // 
            // txtEtat2
            // 
            this.txtEtat2.Location = new System.Drawing.Point(38, 35);
            this.txtEtat2.Name = "txtEtat2";
            this.txtEtat2.Size = new System.Drawing.Size(105, 20);
            this.txtEtat2.TabIndex = 3;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 38);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(26, 13);
            this.label17.TabIndex = 2;
            this.label17.Text = "Etat";
            // 
            // txtSposob2
            // 
            this.txtSposob2.Location = new System.Drawing.Point(149, 9);
            this.txtSposob2.Name = "txtSposob2";
            this.txtSposob2.Size = new System.Drawing.Size(729, 20);
            this.txtSposob2.TabIndex = 1;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 12);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(137, 13);
            this.label18.TabIndex = 0;
            this.label18.Text = "Sposób rozwiązania umowy";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.splitContainer3);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(524, 155);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Okresy nieciągłości";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.dgOkrNiec);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.dgOkrNiecStaze);
            this.splitContainer3.Size = new System.Drawing.Size(524, 155);
            this.splitContainer3.SplitterDistance = 377;
            this.splitContainer3.TabIndex = 4;
            // 
            // dgOkrNiec
            // 
            this.dgOkrNiec.AutoSearchDelay = 5D;
            this.dgOkrNiec.ColumnInfo = resources.GetString("dgOkrNiec.ColumnInfo");
            this.dgOkrNiec.DataSource = this.bdsOkresyNiec;
            this.dgOkrNiec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgOkrNiec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgOkrNiec.Location = new System.Drawing.Point(0, 0);
            this.dgOkrNiec.Name = "dgOkrNiec";
            this.dgOkrNiec.OriginalFilter = "";
            this.dgOkrNiec.Rows.Count = 2;
            this.dgOkrNiec.Rows.DefaultSize = 17;
            this.dgOkrNiec.Rows.Fixed = 2;
            this.dgOkrNiec.Size = new System.Drawing.Size(377, 155);
            this.dgOkrNiec.StyleInfo = resources.GetString("dgOkrNiec.StyleInfo");
            this.dgOkrNiec.TabIndex = 0;
            // 
            // bdsOkresyNiec
            // 
            this.bdsOkresyNiec.DataMember = "KPAbsencStaz";
            this.bdsOkresyNiec.DataSource = this.dsMain;
            this.bdsOkresyNiec.Filter = "";
            this.bdsOkresyNiec.CurrentChanged += new System.EventHandler(this.bdsOkresyNiec_CurrentChanged);
            // 
            // dgOkrNiecStaze
            // 
            this.dgOkrNiecStaze.AutoSearchDelay = 5D;
            this.dgOkrNiecStaze.ColumnInfo = resources.GetString("dgOkrNiecStaze.ColumnInfo");
            this.dgOkrNiecStaze.DataSource = this.bdsOkresyNiecStaze;
            this.dgOkrNiecStaze.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgOkrNiecStaze.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgOkrNiecStaze.Location = new System.Drawing.Point(0, 0);
            this.dgOkrNiecStaze.Name = "dgOkrNiecStaze";
            this.dgOkrNiecStaze.OriginalFilter = "";
            this.dgOkrNiecStaze.Rows.Count = 2;
            this.dgOkrNiecStaze.Rows.DefaultSize = 17;
            this.dgOkrNiecStaze.Rows.Fixed = 2;
            this.dgOkrNiecStaze.Size = new System.Drawing.Size(143, 155);
            this.dgOkrNiecStaze.StyleInfo = resources.GetString("dgOkrNiecStaze.StyleInfo");
            this.dgOkrNiecStaze.TabIndex = 0;
            this.dgOkrNiecStaze.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.dgOkrNiecStaze_AfterEdit);
            // 
            // bdsOkresyNiecStaze
            // 
            this.bdsOkresyNiecStaze.DataMember = "KPAbsencStazDetails";
            this.bdsOkresyNiecStaze.DataSource = this.dsMain;
            this.bdsOkresyNiecStaze.Filter = "";
            // 
            // FrmKPZATR_STAZ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(897, 732);
            this.Name = "FrmKPZATR_STAZ";
            this.Text = "Staż pracy";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmKPZATR_STAZ_FormClosed);
            this.Load += new System.EventHandler(this.FrmKPZATR_STAZ_Load);
            this.Shown += new System.EventHandler(this.FrmKPZATR_STAZ_Shown);
            this.groupNazwiskoImiona.ResumeLayout(false);
            this.groupNazwiskoImiona.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.panelNazwiskoImiona.ResumeLayout(false);
            this.panelFormularz.ResumeLayout(false);
            this.panelFormularz.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceWybraneOsoby)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgStazeAkt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsTab1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMain)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpT1NaDzien)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpT1DataPierwsz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT1Korekty2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT1Korekty1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT1OkrOdl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT1OkrOdl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT1OkrZal2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT1OkrZal1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT1LataZaNauke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT1DataCiaglosci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpT1DataBazowa)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgObcyStaze)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsObcy)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgPoprz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPoprz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPoprzStaze)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPoprzStaz)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgOkrNiec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsOkresyNiec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgOkrNiecStaze)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsOkresyNiecStaze)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.ToolStripStatusLabel lblKontaktyDataCzas;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
		private System.Windows.Forms.ToolStripStatusLabel lblKontaktyOper;
		private Infra.KP.Komponent.UCWarunkiUmowyPanel ucWarunkiUmowyPanel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private Formy.InfraForm4Buttons infraForm4Buttons1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Formy.InfraFlexGrid dgStazeAkt;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox txtT1Staz;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label1;
        private Formy.InfraDateEdit dtpT1NaDzien;
        private System.Windows.Forms.GroupBox groupBox2;
        private Formy.ProstySlownikKontrolka pskT1NrTab;
        private Formy.InfraDateEdit dtpT1DataPierwsz;
        private Formy.InfraTextBox txtT1Korekty2;
        private Formy.InfraTextBox txtT1Korekty1;
        private Formy.InfraTextBox txtT1OkrOdl2;
        private Formy.InfraTextBox txtT1OkrOdl1;
        private Formy.InfraTextBox txtT1OkrZal2;
        private Formy.InfraTextBox txtT1OkrZal1;
        private Formy.InfraTextBox txtT1LataZaNauke;
        private Formy.InfraTextBox txtT1DataCiaglosci;
        private Formy.InfraDateEdit dtpT1DataBazowa;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Formy.InfraFlexGrid dgObcyStaze;
        private DSFrmKPZATR_STAZ dsMain;
        private System.Windows.Forms.BindingSource bdsObcy;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox txtZawod;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtStanowisko;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtEtat;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtSposob;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.BindingSource bdsTab1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private Formy.InfraFlexGrid dgPoprzStaze;
        private Formy.InfraFlexGrid dgPoprz;
        private System.Windows.Forms.BindingSource bdsPoprz;
        private System.Windows.Forms.BindingSource bdsPoprzStaz;
        private System.Windows.Forms.Button btnT1Korekty;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button button1;
        private Formy.InfraCheckBox chkT1Zalicz;
        private System.Windows.Forms.Button btnZmienNrTabeliStazu;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtT1Wymiar2;
        private System.Windows.Forms.TextBox txtT1Wymiar1;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TextBox txtStanowisko2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtEtat2;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtSposob2;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private Formy.InfraFlexGrid dgOkrNiec;
        private Formy.InfraFlexGrid dgOkrNiecStaze;
        private System.Windows.Forms.BindingSource bdsOkresyNiec;
        private System.Windows.Forms.BindingSource bdsOkresyNiecStaze;
    }
}
