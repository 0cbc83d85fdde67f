namespace CRM
{
    partial class FrmZlecenia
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmZlecenia));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPokaz = new System.Windows.Forms.Button();
            this.dataDO = new System.Windows.Forms.DateTimePicker();
            this.cbZaOkres = new System.Windows.Forms.CheckBox();
            this.dataOD = new System.Windows.Forms.DateTimePicker();
            this.clbStatusy = new System.Windows.Forms.CheckedListBox();
            this.panelGrid = new System.Windows.Forms.Panel();
            this.bdsZamowienia = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new CRM.DSZlecenia();
            this.bdsPozycje = new System.Windows.Forms.BindingSource(this.components);
            this.panelMenu = new System.Windows.Forms.Panel();
            this.btnEtykieta = new System.Windows.Forms.Button();
            this.btnFaktura = new System.Windows.Forms.Button();
            this.btnEMail = new System.Windows.Forms.Button();
            this.btnZalaczniki = new System.Windows.Forms.Button();
            this.pokaz = new System.Windows.Forms.Button();
            this.btnStatus = new System.Windows.Forms.Button();
            this.checkFiltr = new System.Windows.Forms.CheckBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.statystykiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ilościToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wydrukiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zestawienieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.repDetale = new C1.Win.C1Report.C1Report();
            this.repTabelaFiltra = new C1.Win.C1Report.C1Report();
            this.repRaportWyboru = new C1.Win.C1Report.C1Report();
            this.repTabelaNumerow = new C1.Win.C1Report.C1Report();
            this.repTabelaNazw = new C1.Win.C1Report.C1Report();
            this.dgMain = new Infra.Formy.InfraFlexGrid();
            this.infraFlexGrid1 = new Infra.Formy.InfraFlexGrid();
            this.infraForm5Buttons1 = new Infra.Formy.InfraForm5Buttons();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsZamowienia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPozycje)).BeginInit();
            this.panelMenu.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTabelaFiltra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repRaportWyboru)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTabelaNumerow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTabelaNazw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelGrid, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panelMenu, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.menuStrip1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 99F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1212, 668);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnPokaz);
            this.panel1.Controls.Add(this.dataDO);
            this.panel1.Controls.Add(this.cbZaOkres);
            this.panel1.Controls.Add(this.dataOD);
            this.panel1.Controls.Add(this.clbStatusy);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 29);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1206, 93);
            this.panel1.TabIndex = 0;
            // 
            // btnPokaz
            // 
            this.btnPokaz.Location = new System.Drawing.Point(764, 65);
            this.btnPokaz.Name = "btnPokaz";
            this.btnPokaz.Size = new System.Drawing.Size(101, 23);
            this.btnPokaz.TabIndex = 4;
            this.btnPokaz.Text = "&Odśwież";
            this.btnPokaz.UseVisualStyleBackColor = true;
            this.btnPokaz.Visible = false;
            this.btnPokaz.Click += new System.EventHandler(this.btnPokaz_Click);
            // 
            // dataDO
            // 
            this.dataDO.Location = new System.Drawing.Point(532, 10);
            this.dataDO.Name = "dataDO";
            this.dataDO.Size = new System.Drawing.Size(200, 20);
            this.dataDO.TabIndex = 3;
            this.dataDO.ValueChanged += new System.EventHandler(this.dataDO_ValueChanged);
            // 
            // cbZaOkres
            // 
            this.cbZaOkres.AutoSize = true;
            this.cbZaOkres.Checked = true;
            this.cbZaOkres.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbZaOkres.Location = new System.Drawing.Point(210, 12);
            this.cbZaOkres.Name = "cbZaOkres";
            this.cbZaOkres.Size = new System.Drawing.Size(98, 17);
            this.cbZaOkres.TabIndex = 2;
            this.cbZaOkres.Text = "Za okres od-do";
            this.cbZaOkres.UseVisualStyleBackColor = true;
            this.cbZaOkres.CheckedChanged += new System.EventHandler(this.cbZaOkres_CheckedChanged);
            // 
            // dataOD
            // 
            this.dataOD.Location = new System.Drawing.Point(316, 10);
            this.dataOD.Name = "dataOD";
            this.dataOD.Size = new System.Drawing.Size(200, 20);
            this.dataOD.TabIndex = 1;
            this.dataOD.ValueChanged += new System.EventHandler(this.dataOD_ValueChanged);
            // 
            // clbStatusy
            // 
            this.clbStatusy.CheckOnClick = true;
            this.clbStatusy.FormattingEnabled = true;
            this.clbStatusy.Location = new System.Drawing.Point(7, 10);
            this.clbStatusy.Name = "clbStatusy";
            this.clbStatusy.Size = new System.Drawing.Size(186, 79);
            this.clbStatusy.TabIndex = 0;
            this.clbStatusy.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbStatusy_ItemCheck);
            // 
            // panelGrid
            // 
            this.panelGrid.Controls.Add(this.dgMain);
            this.panelGrid.Controls.Add(this.infraFlexGrid1);
            this.panelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGrid.Location = new System.Drawing.Point(3, 128);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(1206, 471);
            this.panelGrid.TabIndex = 1;
            // 
            // bdsZamowienia
            // 
            this.bdsZamowienia.DataMember = "CRMZlecNag";
            this.bdsZamowienia.DataSource = this.ds;
            this.bdsZamowienia.CurrentChanged += new System.EventHandler(this.bdsZamowienia_CurrentChanged);
            // 
            // ds
            // 
            this.ds.DataSetName = "DSZlecenia";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bdsPozycje
            // 
            this.bdsPozycje.DataMember = "CRMZlecNag_CRMZlecPoz";
            this.bdsPozycje.DataSource = this.bdsZamowienia;
            // 
            // panelMenu
            // 
            this.panelMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panelMenu.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelMenu.Controls.Add(this.btnEtykieta);
            this.panelMenu.Controls.Add(this.btnFaktura);
            this.panelMenu.Controls.Add(this.btnEMail);
            this.panelMenu.Controls.Add(this.btnZalaczniki);
            this.panelMenu.Controls.Add(this.pokaz);
            this.panelMenu.Controls.Add(this.btnStatus);
            this.panelMenu.Controls.Add(this.infraForm5Buttons1);
            this.panelMenu.Controls.Add(this.checkFiltr);
            this.panelMenu.Controls.Add(this.infraFormExtender1);
            this.panelMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMenu.Location = new System.Drawing.Point(3, 605);
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(1206, 60);
            this.panelMenu.TabIndex = 2;
            // 
            // btnEtykieta
            // 
            this.btnEtykieta.Location = new System.Drawing.Point(672, 18);
            this.btnEtykieta.Name = "btnEtykieta";
            this.btnEtykieta.Size = new System.Drawing.Size(93, 23);
            this.btnEtykieta.TabIndex = 20;
            this.btnEtykieta.Text = "Etykieta";
            this.btnEtykieta.UseVisualStyleBackColor = true;
            this.btnEtykieta.Click += new System.EventHandler(this.btnEtykieta_Click);
            // 
            // btnFaktura
            // 
            this.btnFaktura.Enabled = false;
            this.btnFaktura.Location = new System.Drawing.Point(573, 18);
            this.btnFaktura.Name = "btnFaktura";
            this.btnFaktura.Size = new System.Drawing.Size(93, 23);
            this.btnFaktura.TabIndex = 19;
            this.btnFaktura.Text = "Faktura";
            this.btnFaktura.UseVisualStyleBackColor = true;
            this.btnFaktura.Visible = false;
            this.btnFaktura.Click += new System.EventHandler(this.btnFaktura_Click);
            // 
            // btnEMail
            // 
            this.btnEMail.Location = new System.Drawing.Point(445, 18);
            this.btnEMail.Name = "btnEMail";
            this.btnEMail.Size = new System.Drawing.Size(122, 23);
            this.btnEMail.TabIndex = 18;
            this.btnEMail.Text = "Wyślij e-mail";
            this.btnEMail.UseVisualStyleBackColor = true;
            this.btnEMail.Click += new System.EventHandler(this.btnEMail_Click);
            // 
            // btnZalaczniki
            // 
            this.btnZalaczniki.Location = new System.Drawing.Point(212, 18);
            this.btnZalaczniki.Name = "btnZalaczniki";
            this.btnZalaczniki.Size = new System.Drawing.Size(104, 23);
            this.btnZalaczniki.TabIndex = 17;
            this.btnZalaczniki.Text = "Załączniki";
            this.btnZalaczniki.UseVisualStyleBackColor = true;
            this.btnZalaczniki.Click += new System.EventHandler(this.btnZalaczniki_Click);
            // 
            // pokaz
            // 
            this.pokaz.Location = new System.Drawing.Point(94, 18);
            this.pokaz.Name = "pokaz";
            this.pokaz.Size = new System.Drawing.Size(112, 23);
            this.pokaz.TabIndex = 10;
            this.pokaz.Text = "Pokaż";
            this.pokaz.UseVisualStyleBackColor = true;
            this.pokaz.Click += new System.EventHandler(this.pokaz_Click);
            // 
            // btnStatus
            // 
            this.btnStatus.Location = new System.Drawing.Point(322, 18);
            this.btnStatus.Name = "btnStatus";
            this.btnStatus.Size = new System.Drawing.Size(117, 23);
            this.btnStatus.TabIndex = 9;
            this.btnStatus.Text = "Zmiana statusu";
            this.btnStatus.UseVisualStyleBackColor = true;
            this.btnStatus.Click += new System.EventHandler(this.btnStatus_Click);
            // 
            // checkFiltr
            // 
            this.checkFiltr.AutoSize = true;
            this.checkFiltr.Location = new System.Drawing.Point(7, 15);
            this.checkFiltr.Name = "checkFiltr";
            this.checkFiltr.Size = new System.Drawing.Size(42, 17);
            this.checkFiltr.TabIndex = 7;
            this.checkFiltr.Text = "Filtr";
            this.checkFiltr.UseVisualStyleBackColor = true;
            this.checkFiltr.CheckedChanged += new System.EventHandler(this.checkFiltr_CheckedChanged);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statystykiToolStripMenuItem,
            this.wydrukiToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1212, 24);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // statystykiToolStripMenuItem
            // 
            this.statystykiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ilościToolStripMenuItem});
            this.statystykiToolStripMenuItem.Name = "statystykiToolStripMenuItem";
            this.statystykiToolStripMenuItem.Size = new System.Drawing.Size(69, 20);
            this.statystykiToolStripMenuItem.Text = "Statystyki";
            // 
            // ilościToolStripMenuItem
            // 
            this.ilościToolStripMenuItem.Name = "ilościToolStripMenuItem";
            this.ilościToolStripMenuItem.Size = new System.Drawing.Size(101, 22);
            this.ilościToolStripMenuItem.Text = "Ilości";
            this.ilościToolStripMenuItem.Click += new System.EventHandler(this.ilościToolStripMenuItem_Click);
            // 
            // wydrukiToolStripMenuItem
            // 
            this.wydrukiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zestawienieToolStripMenuItem});
            this.wydrukiToolStripMenuItem.Name = "wydrukiToolStripMenuItem";
            this.wydrukiToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            this.wydrukiToolStripMenuItem.Text = "Wydruki";
            // 
            // zestawienieToolStripMenuItem
            // 
            this.zestawienieToolStripMenuItem.Name = "zestawienieToolStripMenuItem";
            this.zestawienieToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.zestawienieToolStripMenuItem.Text = "Zestawienie";
            this.zestawienieToolStripMenuItem.Click += new System.EventHandler(this.zestawienieToolStripMenuItem_Click);
            // 
            // repDetale
            // 
            this.repDetale.ReportDefinition = resources.GetString("repDetale.ReportDefinition");
            this.repDetale.ReportName = "CRMZlecNagReport";
            this.repDetale.PrintSection += new C1.Win.C1Report.ReportEventHandler(this.repDetale_PrintSection);
            // 
            // repTabelaFiltra
            // 
            this.repTabelaFiltra.ReportDefinition = resources.GetString("repTabelaFiltra.ReportDefinition");
            this.repTabelaFiltra.ReportName = "New Report";
            // 
            // repRaportWyboru
            // 
            this.repRaportWyboru.ReportDefinition = resources.GetString("repRaportWyboru.ReportDefinition");
            this.repRaportWyboru.ReportName = "New Report";
            // 
            // repTabelaNumerow
            // 
            this.repTabelaNumerow.ReportDefinition = resources.GetString("repTabelaNumerow.ReportDefinition");
            this.repTabelaNumerow.ReportName = "New Report";
            // 
            // repTabelaNazw
            // 
            this.repTabelaNazw.ReportDefinition = resources.GetString("repTabelaNazw.ReportDefinition");
            this.repTabelaNazw.ReportName = "New Report";
            // 
            // dgMain
            // 
            this.dgMain.AllowEditing = true;
            this.dgMain.AutoSearchDelay = 5D;
            this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
            this.dgMain.DataSource = this.bdsZamowienia;
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.dgMain.FiltrIgnorujKolumne = null;
            this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgMain.Location = new System.Drawing.Point(0, 0);
            this.dgMain.Name = "dgMain";
            this.dgMain.OriginalFilter = "";
            this.dgMain.Rows.Count = 2;
            this.dgMain.Rows.DefaultSize = 17;
            this.dgMain.Rows.Fixed = 2;
            this.dgMain.Size = new System.Drawing.Size(1206, 354);
            this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
            this.dgMain.TabIndex = 1;
            this.dgMain.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.dgMain_OwnerDrawCell);
            this.dgMain.DoubleClick += new System.EventHandler(this.dgMain_DoubleClick);
            // 
            // infraFlexGrid1
            // 
            this.infraFlexGrid1.AutoSearchDelay = 5D;
            this.infraFlexGrid1.ColumnInfo = resources.GetString("infraFlexGrid1.ColumnInfo");
            this.infraFlexGrid1.DataSource = this.bdsPozycje;
            this.infraFlexGrid1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.infraFlexGrid1.FiltrIgnorujKolumne = null;
            this.infraFlexGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.infraFlexGrid1.Location = new System.Drawing.Point(0, 354);
            this.infraFlexGrid1.Name = "infraFlexGrid1";
            this.infraFlexGrid1.OriginalFilter = "";
            this.infraFlexGrid1.Rows.Count = 2;
            this.infraFlexGrid1.Rows.DefaultSize = 17;
            this.infraFlexGrid1.Rows.Fixed = 2;
            this.infraFlexGrid1.Size = new System.Drawing.Size(1206, 117);
            this.infraFlexGrid1.StyleInfo = resources.GetString("infraFlexGrid1.StyleInfo");
            this.infraFlexGrid1.TabIndex = 2;
            // 
            // infraForm5Buttons1
            // 
            this.infraForm5Buttons1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.infraForm5Buttons1.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnDopisz.ImageIndex = 1;
            this.infraForm5Buttons1.BtnDopisz.Location = new System.Drawing.Point(81, 0);
            this.infraForm5Buttons1.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnDopisz.Name = "btnDopisz";
            this.infraForm5Buttons1.BtnDopisz.TabIndex = 2;
            this.infraForm5Buttons1.BtnDopisz.Text = "&Dopisz";
            this.infraForm5Buttons1.BtnDopisz.UseVisualStyleBackColor = true;
            // 
            // 
            // 
            this.infraForm5Buttons1.BtnDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnDrukuj.ImageIndex = 4;
            this.infraForm5Buttons1.BtnDrukuj.Location = new System.Drawing.Point(323, 0);
            this.infraForm5Buttons1.BtnDrukuj.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.infraForm5Buttons1.BtnDrukuj.Name = "btnDrukuj";
            this.infraForm5Buttons1.BtnDrukuj.TabIndex = 5;
            this.infraForm5Buttons1.BtnDrukuj.Text = "D&rukuj";
            this.infraForm5Buttons1.BtnDrukuj.UseVisualStyleBackColor = true;
            // 
            // 
            // 
            this.infraForm5Buttons1.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnOk.ImageIndex = 0;
            this.infraForm5Buttons1.BtnOk.Location = new System.Drawing.Point(0, 0);
            this.infraForm5Buttons1.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm5Buttons1.BtnOk.Name = "btnOk";
            this.infraForm5Buttons1.BtnOk.TabIndex = 1;
            this.infraForm5Buttons1.BtnOk.Text = "&OK";
            this.infraForm5Buttons1.BtnOk.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.BtnOk.Visible = false;
            this.infraForm5Buttons1.BtnOkVisible = false;
            // 
            // 
            // 
            this.infraForm5Buttons1.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnUsun.ImageIndex = 3;
            this.infraForm5Buttons1.BtnUsun.Location = new System.Drawing.Point(243, 0);
            this.infraForm5Buttons1.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnUsun.Name = "btnUsun";
            this.infraForm5Buttons1.BtnUsun.TabIndex = 4;
            this.infraForm5Buttons1.BtnUsun.Text = "&Usuń";
            this.infraForm5Buttons1.BtnUsun.UseVisualStyleBackColor = true;
            // 
            // 
            // 
            this.infraForm5Buttons1.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnZmien.ImageIndex = 2;
            this.infraForm5Buttons1.BtnZmien.Location = new System.Drawing.Point(162, 0);
            this.infraForm5Buttons1.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnZmien.Name = "btnZmien";
            this.infraForm5Buttons1.BtnZmien.TabIndex = 3;
            this.infraForm5Buttons1.BtnZmien.Text = "&Zmień";
            this.infraForm5Buttons1.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.Location = new System.Drawing.Point(795, 18);
            this.infraForm5Buttons1.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm5Buttons1.Name = "infraForm5Buttons1";
            this.infraForm5Buttons1.Size = new System.Drawing.Size(398, 24);
            this.infraForm5Buttons1.TabIndex = 8;
            this.infraForm5Buttons1.DopiszClick += new System.EventHandler(this.infraForm5Buttons1_DopiszClick);
            this.infraForm5Buttons1.ZmienClick += new System.EventHandler(this.infraForm5Buttons1_ZmienClick);
            this.infraForm5Buttons1.UsunClick += new System.EventHandler(this.infraForm5Buttons1_UsunClick);
            this.infraForm5Buttons1.DrukujClick += new System.EventHandler(this.infraForm5Buttons1_DrukujClick);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(52, 37);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 1;
            this.infraFormExtender1.TabStop = false;
            // 
            // FrmZlecenia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1212, 668);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FrmZlecenia";
            this.ShowIcon = false;
            this.Text = "Zlecenia";
            this.Load += new System.EventHandler(this.FrmZamowienia_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsZamowienia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPozycje)).EndInit();
            this.panelMenu.ResumeLayout(false);
            this.panelMenu.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTabelaFiltra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repRaportWyboru)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTabelaNumerow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTabelaNazw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckedListBox clbStatusy;
        private System.Windows.Forms.Panel panelGrid;
        private System.Windows.Forms.Panel panelMenu;
        private System.Windows.Forms.DateTimePicker dataDO;
        private System.Windows.Forms.CheckBox cbZaOkres;
        private System.Windows.Forms.DateTimePicker dataOD;
        private System.Windows.Forms.Button btnPokaz;
        private Infra.Formy.InfraFlexGrid dgMain;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.CheckBox checkFiltr;
        private System.Windows.Forms.BindingSource bdsZamowienia;
        private DSZlecenia ds;
        private Infra.Formy.InfraForm5Buttons infraForm5Buttons1;
        private System.Windows.Forms.Button btnStatus;
        private Infra.Formy.InfraFlexGrid infraFlexGrid1;
        private System.Windows.Forms.BindingSource bdsPozycje;
        private System.Windows.Forms.Button pokaz;
        private System.Windows.Forms.Button btnZalaczniki;
        private System.Windows.Forms.Button btnEMail;
        private System.Windows.Forms.Button btnFaktura;
        private C1.Win.C1Report.C1Report repDetale;
        private C1.Win.C1Report.C1Report repTabelaFiltra;
        private C1.Win.C1Report.C1Report repRaportWyboru;
        private C1.Win.C1Report.C1Report repTabelaNumerow;
        private C1.Win.C1Report.C1Report repTabelaNazw;
        private System.Windows.Forms.ToolStripMenuItem ilościToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statystykiToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem wydrukiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zestawienieToolStripMenuItem;
        private System.Windows.Forms.Button btnEtykieta;
    }
}
