namespace Infra.KP.Kadry.KP_FK_Obiekty_Dekretacji
{
    partial class FrmKP_FK_Obiekty_Dekretacji
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKP_FK_Obiekty_Dekretacji));
            C1.Win.C1List.Style style1 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dgTab1 = new Infra.Formy.InfraFlexGrid();
            this.bdsTab1 = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new DSKP_FK_Obiekty_Dekretacji();
            this.panel3 = new System.Windows.Forms.Panel();
            this.infraForm4Buttons1 = new Infra.Formy.InfraForm4Buttons();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dgTab2 = new Infra.Formy.InfraFlexGrid();
            this.bdsTab2 = new System.Windows.Forms.BindingSource(this.components);
            this.panel4 = new System.Windows.Forms.Panel();
            this.infraForm4Buttons2 = new Infra.Formy.InfraForm4Buttons();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dgTab3 = new Infra.Formy.InfraFlexGrid();
            this.bdsTab3 = new System.Windows.Forms.BindingSource(this.components);
            this.panel5 = new System.Windows.Forms.Panel();
            this.infraForm4Buttons3 = new Infra.Formy.InfraForm4Buttons();
            this.tabGrupy = new System.Windows.Forms.TabPage();
            this.dgGrupy = new Infra.Formy.InfraFlexGrid();
            this.bdsGrupy = new System.Windows.Forms.BindingSource(this.components);
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnNewGr = new System.Windows.Forms.Button();
            this.btnAddGr = new System.Windows.Forms.Button();
            this.btnDelGr = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmbRejestr = new System.Windows.Forms.ComboBox();
            this.lblKopiuj = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtOkres = new System.Windows.Forms.TextBox();
            this.cmbOkres = new Infra.Formy.InfraC1Combo();
            this.bdsOkresy = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSchematy = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.bdsRejestry = new System.Windows.Forms.BindingSource(this.components);
            this.btnGrupyOK = new System.Windows.Forms.Button();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTab1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsTab1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.panel3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTab2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsTab2)).BeginInit();
            this.panel4.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTab3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsTab3)).BeginInit();
            this.panel5.SuspendLayout();
            this.tabGrupy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgGrupy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsGrupy)).BeginInit();
            this.panel6.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOkres)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsOkresy)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRejestry)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.tabControl1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.panel2);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.panel1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(796, 481);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(796, 506);
            this.toolStripContainer1.TabIndex = 1;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabGrupy);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 62);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(796, 389);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.dgTab1);
            this.tabPage1.Controls.Add(this.panel3);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(788, 363);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Obiekty podstawowe listy płac";
            // 
            // dgTab1
            // 
            this.dgTab1.AutoSearchDelay = 5D;
            this.dgTab1.ColumnInfo = resources.GetString("dgTab1.ColumnInfo");
            this.dgTab1.DataSource = this.bdsTab1;
            this.dgTab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgTab1.FiltrIgnorujKolumne = null;
            this.dgTab1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgTab1.Location = new System.Drawing.Point(0, 0);
            this.dgTab1.Name = "dgTab1";
            this.dgTab1.OriginalFilter = "";
            this.dgTab1.Rows.Count = 2;
            this.dgTab1.Rows.DefaultSize = 17;
            this.dgTab1.Rows.Fixed = 2;
            this.dgTab1.Size = new System.Drawing.Size(788, 332);
            this.dgTab1.StyleInfo = resources.GetString("dgTab1.StyleInfo");
            this.dgTab1.TabIndex = 1;
            // 
            // bdsTab1
            // 
            this.bdsTab1.DataMember = "XSlObiektyDekretacjiKP";
            this.bdsTab1.DataSource = this.ds;
            this.bdsTab1.Filter = "";
            // 
            // ds
            // 
            this.ds.DataSetName = "DSKP_FK_Obiekty_Dekretacji";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.infraForm4Buttons1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 332);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(788, 31);
            this.panel3.TabIndex = 0;
            // 
            // infraForm4Buttons1
            // 
            // 
            // infraForm4Buttons1.BtnDopisz
            // 
            this.infraForm4Buttons1.BtnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnDopisz.Image = global::Infra.KP.Properties.Resources.Dopisywanie;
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
            this.infraForm4Buttons1.BtnOk.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.infraForm4Buttons1.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.infraForm4Buttons1.BtnUsun.Image = global::Infra.KP.Properties.Resources.Usuwanie;
            this.infraForm4Buttons1.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.infraForm4Buttons1.BtnZmien.Image = global::Infra.KP.Properties.Resources.Modyfikacja;
            this.infraForm4Buttons1.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons1.BtnZmien.Location = new System.Drawing.Point(163, 0);
            this.infraForm4Buttons1.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons1.BtnZmien.Name = "btnZmien";
            this.infraForm4Buttons1.BtnZmien.TabIndex = 3;
            this.infraForm4Buttons1.BtnZmien.Text = "&Zmień";
            this.infraForm4Buttons1.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm4Buttons1.Location = new System.Drawing.Point(466, 5);
            this.infraForm4Buttons1.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons1.Name = "infraForm4Buttons1";
            this.infraForm4Buttons1.Size = new System.Drawing.Size(319, 24);
            this.infraForm4Buttons1.TabIndex = 0;
            this.infraForm4Buttons1.OkClick += new System.EventHandler(this.infraForm4Buttons1_OkClick);
            this.infraForm4Buttons1.DopiszClick += new System.EventHandler(this.infraForm4Buttons1_DopiszClick);
            this.infraForm4Buttons1.ZmienClick += new System.EventHandler(this.infraForm4Buttons1_ZmienClick);
            this.infraForm4Buttons1.UsunClick += new System.EventHandler(this.infraForm4Buttons1_UsunClick);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.dgTab2);
            this.tabPage2.Controls.Add(this.panel4);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(788, 363);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Wyjątki - konta dla wybranych składników";
            // 
            // dgTab2
            // 
            this.dgTab2.AutoSearchDelay = 5D;
            this.dgTab2.ColumnInfo = resources.GetString("dgTab2.ColumnInfo");
            this.dgTab2.DataSource = this.bdsTab2;
            this.dgTab2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgTab2.FiltrIgnorujKolumne = null;
            this.dgTab2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgTab2.Location = new System.Drawing.Point(0, 0);
            this.dgTab2.Name = "dgTab2";
            this.dgTab2.OriginalFilter = "";
            this.dgTab2.Rows.Count = 2;
            this.dgTab2.Rows.DefaultSize = 17;
            this.dgTab2.Rows.Fixed = 2;
            this.dgTab2.Size = new System.Drawing.Size(788, 332);
            this.dgTab2.StyleInfo = resources.GetString("dgTab2.StyleInfo");
            this.dgTab2.TabIndex = 3;
            // 
            // bdsTab2
            // 
            this.bdsTab2.DataMember = "XSlObiektyDekretacjiKP2_1";
            this.bdsTab2.DataSource = this.ds;
            this.bdsTab2.Filter = "";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.infraForm4Buttons2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 332);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(788, 31);
            this.panel4.TabIndex = 2;
            // 
            // infraForm4Buttons2
            // 
            // 
            // infraForm4Buttons2.BtnDopisz
            // 
            this.infraForm4Buttons2.BtnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons2.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons2.BtnDopisz.ImageIndex = 1;
            this.infraForm4Buttons2.BtnDopisz.Location = new System.Drawing.Point(82, 0);
            this.infraForm4Buttons2.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons2.BtnDopisz.Name = "btnDopisz";
            this.infraForm4Buttons2.BtnDopisz.TabIndex = 2;
            this.infraForm4Buttons2.BtnDopisz.Text = "&Dopisz";
            this.infraForm4Buttons2.BtnDopisz.UseVisualStyleBackColor = true;
            // 
            // infraForm4Buttons2.BtnOk
            // 
            this.infraForm4Buttons2.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons2.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons2.BtnOk.ImageIndex = 0;
            this.infraForm4Buttons2.BtnOk.Location = new System.Drawing.Point(1, 6);
            this.infraForm4Buttons2.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons2.BtnOk.Name = "btnOk";
            this.infraForm4Buttons2.BtnOk.TabIndex = 1;
            this.infraForm4Buttons2.BtnOk.Text = "&OK";
            this.infraForm4Buttons2.BtnOk.UseVisualStyleBackColor = true;
            this.infraForm4Buttons2.BtnOk.Visible = false;
            this.infraForm4Buttons2.BtnOkVisible = false;
            // 
            // infraForm4Buttons2.BtnUsun
            // 
            this.infraForm4Buttons2.BtnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons2.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons2.BtnUsun.ImageIndex = 3;
            this.infraForm4Buttons2.BtnUsun.Location = new System.Drawing.Point(244, 0);
            this.infraForm4Buttons2.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons2.BtnUsun.Name = "btnUsun";
            this.infraForm4Buttons2.BtnUsun.TabIndex = 4;
            this.infraForm4Buttons2.BtnUsun.Text = "&Usuń";
            this.infraForm4Buttons2.BtnUsun.UseVisualStyleBackColor = true;
            // 
            // infraForm4Buttons2.BtnZmien
            // 
            this.infraForm4Buttons2.BtnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons2.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons2.BtnZmien.ImageIndex = 2;
            this.infraForm4Buttons2.BtnZmien.Location = new System.Drawing.Point(163, 0);
            this.infraForm4Buttons2.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons2.BtnZmien.Name = "btnZmien";
            this.infraForm4Buttons2.BtnZmien.TabIndex = 3;
            this.infraForm4Buttons2.BtnZmien.Text = "&Zmień";
            this.infraForm4Buttons2.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm4Buttons2.Location = new System.Drawing.Point(466, 5);
            this.infraForm4Buttons2.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons2.Name = "infraForm4Buttons2";
            this.infraForm4Buttons2.Size = new System.Drawing.Size(319, 24);
            this.infraForm4Buttons2.TabIndex = 0;
            this.infraForm4Buttons2.OkClick += new System.EventHandler(this.infraForm4Buttons2_OkClick);
            this.infraForm4Buttons2.DopiszClick += new System.EventHandler(this.infraForm4Buttons2_DopiszClick);
            this.infraForm4Buttons2.ZmienClick += new System.EventHandler(this.infraForm4Buttons2_ZmienClick);
            this.infraForm4Buttons2.UsunClick += new System.EventHandler(this.infraForm4Buttons2_UsunClick);
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.dgTab3);
            this.tabPage3.Controls.Add(this.panel5);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(788, 363);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Przeksięgować wg miesiąca wypłaty";
            // 
            // dgTab3
            // 
            this.dgTab3.AutoSearchDelay = 5D;
            this.dgTab3.ColumnInfo = resources.GetString("dgTab3.ColumnInfo");
            this.dgTab3.DataSource = this.bdsTab3;
            this.dgTab3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgTab3.FiltrIgnorujKolumne = null;
            this.dgTab3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgTab3.Location = new System.Drawing.Point(0, 0);
            this.dgTab3.Name = "dgTab3";
            this.dgTab3.OriginalFilter = "";
            this.dgTab3.Rows.Count = 2;
            this.dgTab3.Rows.DefaultSize = 17;
            this.dgTab3.Rows.Fixed = 2;
            this.dgTab3.Size = new System.Drawing.Size(788, 332);
            this.dgTab3.StyleInfo = resources.GetString("dgTab3.StyleInfo");
            this.dgTab3.TabIndex = 3;
            // 
            // bdsTab3
            // 
            this.bdsTab3.DataMember = "XSlObiektyDekretacjiKP2_2";
            this.bdsTab3.DataSource = this.ds;
            this.bdsTab3.Filter = "";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.infraForm4Buttons3);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 332);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(788, 31);
            this.panel5.TabIndex = 2;
            // 
            // infraForm4Buttons3
            // 
            // 
            // infraForm4Buttons3.BtnDopisz
            // 
            this.infraForm4Buttons3.BtnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons3.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons3.BtnDopisz.ImageIndex = 1;
            this.infraForm4Buttons3.BtnDopisz.Location = new System.Drawing.Point(82, 0);
            this.infraForm4Buttons3.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons3.BtnDopisz.Name = "btnDopisz";
            this.infraForm4Buttons3.BtnDopisz.TabIndex = 2;
            this.infraForm4Buttons3.BtnDopisz.Text = "&Dopisz";
            this.infraForm4Buttons3.BtnDopisz.UseVisualStyleBackColor = true;
            // 
            // infraForm4Buttons3.BtnOk
            // 
            this.infraForm4Buttons3.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons3.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons3.BtnOk.ImageIndex = 0;
            this.infraForm4Buttons3.BtnOk.Location = new System.Drawing.Point(1, 6);
            this.infraForm4Buttons3.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons3.BtnOk.Name = "btnOk";
            this.infraForm4Buttons3.BtnOk.TabIndex = 1;
            this.infraForm4Buttons3.BtnOk.Text = "&OK";
            this.infraForm4Buttons3.BtnOk.UseVisualStyleBackColor = true;
            this.infraForm4Buttons3.BtnOk.Visible = false;
            this.infraForm4Buttons3.BtnOkVisible = false;
            // 
            // infraForm4Buttons3.BtnUsun
            // 
            this.infraForm4Buttons3.BtnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons3.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons3.BtnUsun.ImageIndex = 3;
            this.infraForm4Buttons3.BtnUsun.Location = new System.Drawing.Point(244, 0);
            this.infraForm4Buttons3.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons3.BtnUsun.Name = "btnUsun";
            this.infraForm4Buttons3.BtnUsun.TabIndex = 4;
            this.infraForm4Buttons3.BtnUsun.Text = "&Usuń";
            this.infraForm4Buttons3.BtnUsun.UseVisualStyleBackColor = true;
            // 
            // infraForm4Buttons3.BtnZmien
            // 
            this.infraForm4Buttons3.BtnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons3.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons3.BtnZmien.ImageIndex = 2;
            this.infraForm4Buttons3.BtnZmien.Location = new System.Drawing.Point(163, 0);
            this.infraForm4Buttons3.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons3.BtnZmien.Name = "btnZmien";
            this.infraForm4Buttons3.BtnZmien.TabIndex = 3;
            this.infraForm4Buttons3.BtnZmien.Text = "&Zmień";
            this.infraForm4Buttons3.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm4Buttons3.Location = new System.Drawing.Point(466, 5);
            this.infraForm4Buttons3.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons3.Name = "infraForm4Buttons3";
            this.infraForm4Buttons3.Size = new System.Drawing.Size(319, 24);
            this.infraForm4Buttons3.TabIndex = 0;
            this.infraForm4Buttons3.OkClick += new System.EventHandler(this.infraForm4Buttons3_OkClick);
            this.infraForm4Buttons3.DopiszClick += new System.EventHandler(this.infraForm4Buttons3_DopiszClick);
            this.infraForm4Buttons3.ZmienClick += new System.EventHandler(this.infraForm4Buttons3_ZmienClick);
            this.infraForm4Buttons3.UsunClick += new System.EventHandler(this.infraForm4Buttons3_UsunClick);
            // 
            // tabGrupy
            // 
            this.tabGrupy.BackColor = System.Drawing.SystemColors.Control;
            this.tabGrupy.Controls.Add(this.dgGrupy);
            this.tabGrupy.Controls.Add(this.panel6);
            this.tabGrupy.Location = new System.Drawing.Point(4, 22);
            this.tabGrupy.Name = "tabGrupy";
            this.tabGrupy.Size = new System.Drawing.Size(788, 363);
            this.tabGrupy.TabIndex = 3;
            this.tabGrupy.Text = "Grupy obliczeniowe kosztów";
            // 
            // dgGrupy
            // 
            this.dgGrupy.AutoSearchDelay = 5D;
            this.dgGrupy.ColumnInfo = resources.GetString("dgGrupy.ColumnInfo");
            this.dgGrupy.DataSource = this.bdsGrupy;
            this.dgGrupy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgGrupy.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.dgGrupy.FiltrIgnorujKolumne = null;
            this.dgGrupy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgGrupy.Location = new System.Drawing.Point(0, 0);
            this.dgGrupy.Name = "dgGrupy";
            this.dgGrupy.OriginalFilter = "";
            this.dgGrupy.Rows.Count = 2;
            this.dgGrupy.Rows.DefaultSize = 17;
            this.dgGrupy.Rows.Fixed = 2;
            this.dgGrupy.Size = new System.Drawing.Size(788, 328);
            this.dgGrupy.StyleInfo = resources.GetString("dgGrupy.StyleInfo");
            this.dgGrupy.TabIndex = 1;
            this.dgGrupy.AfterDataRefresh += new System.ComponentModel.ListChangedEventHandler(this.dgGrupy_AfterDataRefresh);
            this.dgGrupy.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.dgGrupy_OwnerDrawCell);
            // 
            // bdsGrupy
            // 
            this.bdsGrupy.DataMember = "XKPRozdkoGrupy";
            this.bdsGrupy.DataSource = this.ds;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btnGrupyOK);
            this.panel6.Controls.Add(this.btnNewGr);
            this.panel6.Controls.Add(this.btnAddGr);
            this.panel6.Controls.Add(this.btnDelGr);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(0, 328);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(788, 35);
            this.panel6.TabIndex = 0;
            // 
            // btnNewGr
            // 
            this.btnNewGr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNewGr.Location = new System.Drawing.Point(498, 6);
            this.btnNewGr.Name = "btnNewGr";
            this.btnNewGr.Size = new System.Drawing.Size(75, 23);
            this.btnNewGr.TabIndex = 2;
            this.btnNewGr.Text = "Nowa grupa";
            this.btnNewGr.UseVisualStyleBackColor = true;
            this.btnNewGr.Click += new System.EventHandler(this.btnNewGr_Click);
            // 
            // btnAddGr
            // 
            this.btnAddGr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddGr.Location = new System.Drawing.Point(579, 6);
            this.btnAddGr.Name = "btnAddGr";
            this.btnAddGr.Size = new System.Drawing.Size(100, 23);
            this.btnAddGr.TabIndex = 1;
            this.btnAddGr.Text = "Dopisz do grupy";
            this.btnAddGr.UseVisualStyleBackColor = true;
            this.btnAddGr.Click += new System.EventHandler(this.btnAddGr_Click);
            // 
            // btnDelGr
            // 
            this.btnDelGr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelGr.Location = new System.Drawing.Point(685, 6);
            this.btnDelGr.Name = "btnDelGr";
            this.btnDelGr.Size = new System.Drawing.Size(100, 23);
            this.btnDelGr.TabIndex = 0;
            this.btnDelGr.Text = "Usuń";
            this.btnDelGr.UseVisualStyleBackColor = true;
            this.btnDelGr.Click += new System.EventHandler(this.btnDelGr_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmbRejestr);
            this.panel2.Controls.Add(this.lblKopiuj);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.txtOkres);
            this.panel2.Controls.Add(this.cmbOkres);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(796, 62);
            this.panel2.TabIndex = 1;
            // 
            // cmbRejestr
            // 
            this.cmbRejestr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRejestr.FormattingEnabled = true;
            this.cmbRejestr.Items.AddRange(new object[] {
            "umowy o pracę",
            "umowy cywilnoprawne"});
            this.cmbRejestr.Location = new System.Drawing.Point(118, 35);
            this.cmbRejestr.Name = "cmbRejestr";
            this.cmbRejestr.Size = new System.Drawing.Size(215, 21);
            this.cmbRejestr.TabIndex = 6;
            this.cmbRejestr.SelectedIndexChanged += new System.EventHandler(this.cmbRejestry_SelectedValueChanged);
            // 
            // lblKopiuj
            // 
            this.lblKopiuj.AutoSize = true;
            this.lblKopiuj.Location = new System.Drawing.Point(351, 38);
            this.lblKopiuj.Name = "lblKopiuj";
            this.lblKopiuj.Size = new System.Drawing.Size(173, 13);
            this.lblKopiuj.TabIndex = 5;
            this.lblKopiuj.TabStop = true;
            this.lblKopiuj.Text = "Kopiuj opisy z poprzedniego okresu";
            this.lblKopiuj.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblKopiuj_LinkClicked);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Rejestr listy płac";
            // 
            // txtOkres
            // 
            this.txtOkres.Location = new System.Drawing.Point(354, 8);
            this.txtOkres.Name = "txtOkres";
            this.txtOkres.ReadOnly = true;
            this.txtOkres.Size = new System.Drawing.Size(438, 20);
            this.txtOkres.TabIndex = 2;
            // 
            // cmbOkres
            // 
            this.cmbOkres._NazwaPola = "Okres obrachunkowy";
            this.cmbOkres._PierwszaWartosc = -1;
            this.cmbOkres._Wymagane = true;
            this.cmbOkres.AddItemSeparator = ';';
            this.cmbOkres.Caption = "";
            this.cmbOkres.CaptionHeight = 17;
            this.cmbOkres.CaptionStyle = style1;
            this.cmbOkres.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbOkres.ColumnCaptionHeight = 17;
            this.cmbOkres.ColumnFooterHeight = 17;
            this.cmbOkres.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cmbOkres.ContentHeight = 15;
            this.cmbOkres.DataSource = this.bdsOkresy;
            this.cmbOkres.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cmbOkres.DisplayMember = "OkresO";
            this.cmbOkres.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.RightDown;
            this.cmbOkres.DropDownWidth = 450;
            this.cmbOkres.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cmbOkres.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbOkres.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbOkres.EditorHeight = 15;
            this.cmbOkres.EvenRowStyle = style2;
            this.cmbOkres.ExtendRightColumn = true;
            this.cmbOkres.FooterStyle = style3;
            this.cmbOkres.HeadingStyle = style4;
            this.cmbOkres.HighLightRowStyle = style5;
            this.cmbOkres.Images.Add(((System.Drawing.Image)(resources.GetObject("cmbOkres.Images"))));
            this.cmbOkres.ItemHeight = 15;
            this.cmbOkres.KolumnaOpisu = "Opis";
            this.cmbOkres.KontrolkaOpisu = null;
            this.cmbOkres.Location = new System.Drawing.Point(118, 7);
            this.cmbOkres.MatchEntryTimeout = ((long)(2000));
            this.cmbOkres.MaxDropDownItems = ((short)(5));
            this.cmbOkres.MaxLength = 32767;
            this.cmbOkres.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cmbOkres.Name = "cmbOkres";
            this.cmbOkres.NullText = null;
            this.cmbOkres.OddRowStyle = style6;
            this.cmbOkres.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbOkres.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbOkres.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cmbOkres.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cmbOkres.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cmbOkres.SelectedStyle = style7;
            this.cmbOkres.Size = new System.Drawing.Size(215, 21);
            this.cmbOkres.Style = style8;
            this.cmbOkres.TabIndex = 1;
            this.cmbOkres.ValueMember = "OkresO";
            this.cmbOkres.SelectedValueChanged += new System.EventHandler(this.cmbOkres_SelectedValueChanged);
            this.cmbOkres.PropBag = resources.GetString("cmbOkres.PropBag");
            // 
            // bdsOkresy
            // 
            this.bdsOkresy.DataMember = "XOkresy";
            this.bdsOkresy.DataSource = this.ds;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(108, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Okres obrachunkowy";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSchematy);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 451);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(796, 30);
            this.panel1.TabIndex = 0;
            // 
            // btnSchematy
            // 
            this.btnSchematy.Image = global::Infra.KP.Properties.Resources.Modyfikacja_zestaw;
            this.btnSchematy.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSchematy.Location = new System.Drawing.Point(553, 2);
            this.btnSchematy.Name = "btnSchematy";
            this.btnSchematy.Size = new System.Drawing.Size(155, 23);
            this.btnSchematy.TabIndex = 1;
            this.btnSchematy.Text = "Schematy";
            this.btnSchematy.UseVisualStyleBackColor = true;
            this.btnSchematy.Click += new System.EventHandler(this.btnSchematy_Click);
            // 
            // button1
            // 
            this.button1.Image = global::Infra.KP.Properties.Resources.Drukowanie;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.Location = new System.Drawing.Point(714, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "D&rukuj";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(316, 323);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 0;
            this.infraFormExtender1.TabStop = false;
            // 
            // bdsRejestry
            // 
            this.bdsRejestry.DataMember = "KPSlKlZal";
            this.bdsRejestry.DataSource = this.ds;
            // 
            // btnGrupyOK
            // 
            this.btnGrupyOK.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnGrupyOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGrupyOK.Location = new System.Drawing.Point(417, 6);
            this.btnGrupyOK.Name = "btnGrupyOK";
            this.btnGrupyOK.Size = new System.Drawing.Size(75, 23);
            this.btnGrupyOK.TabIndex = 3;
            this.btnGrupyOK.Text = "&Ok";
            this.btnGrupyOK.UseVisualStyleBackColor = true;
            this.btnGrupyOK.Visible = false;
            this.btnGrupyOK.Click += new System.EventHandler(this.btnGrupyOK_Click);
            // 
            // FrmKP_FK_Obiekty_Dekretacji
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(796, 506);
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.infraFormExtender1);
            this.Name = "FrmKP_FK_Obiekty_Dekretacji";
            this.Text = "Obiekty dekretacji z list płac";
            this.Load += new System.EventHandler(this.FrmKP_FK_Obiekty_Dekretacji_Load);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgTab1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsTab1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.panel3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgTab2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsTab2)).EndInit();
            this.panel4.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgTab3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsTab3)).EndInit();
            this.panel5.ResumeLayout(false);
            this.tabGrupy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgGrupy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsGrupy)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOkres)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsOkresy)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsRejestry)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private Infra.Formy.InfraFlexGrid dgTab1;
        private System.Windows.Forms.Panel panel3;
        private Infra.Formy.InfraForm4Buttons infraForm4Buttons1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.LinkLabel lblKopiuj;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtOkres;
        private Infra.Formy.InfraC1Combo cmbOkres;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button1;
        private Infra.Formy.InfraFlexGrid dgTab2;
        private System.Windows.Forms.Panel panel4;
        private Infra.Formy.InfraForm4Buttons infraForm4Buttons2;
        private Infra.Formy.InfraFlexGrid dgTab3;
        private System.Windows.Forms.Panel panel5;
        private Infra.Formy.InfraForm4Buttons infraForm4Buttons3;
        private DSKP_FK_Obiekty_Dekretacji ds;
        private System.Windows.Forms.BindingSource bdsTab1;
        private System.Windows.Forms.BindingSource bdsTab2;
        private System.Windows.Forms.BindingSource bdsTab3;
        private System.Windows.Forms.BindingSource bdsOkresy;
        private System.Windows.Forms.BindingSource bdsRejestry;
        private System.Windows.Forms.ComboBox cmbRejestr;
        private System.Windows.Forms.Button btnSchematy;
        private System.Windows.Forms.TabPage tabGrupy;
        private Infra.Formy.InfraFlexGrid dgGrupy;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.BindingSource bdsGrupy;
        private System.Windows.Forms.Button btnNewGr;
        private System.Windows.Forms.Button btnAddGr;
        private System.Windows.Forms.Button btnDelGr;
        private System.Windows.Forms.Button btnGrupyOK;
    }
}
