namespace Faktura
{
    partial class FrmListaFaktur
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmListaFaktur));
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgPozycje = new Infra.Formy.InfraFlexGrid();
            this.bdsFaktPoz = new System.Windows.Forms.BindingSource(this.components);
            this.bdsFaktNag = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Faktura.DSFaktNagPoz();
            this.checkFiltr = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnZaplaty = new System.Windows.Forms.Button();
            this.infraForm5Buttons1 = new Infra.Formy.InfraForm5Buttons();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grid = new Infra.Formy.InfraFlexGrid();
            this.btnPokaz = new System.Windows.Forms.Button();
            this.dataDO = new System.Windows.Forms.DateTimePicker();
            this.cbZaOkres = new System.Windows.Forms.CheckBox();
            this.dataOD = new System.Windows.Forms.DateTimePicker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbnWszystkie = new System.Windows.Forms.RadioButton();
            this.rbnOperatora = new System.Windows.Forms.RadioButton();
            this.menuPodstawowe = new System.Windows.Forms.MenuStrip();
            this.raporty = new System.Windows.Forms.ToolStripMenuItem();
            this.listaNiezaplaconych = new System.Windows.Forms.ToolStripMenuItem();
            this.listaNiezaplaconychDlaKth = new System.Windows.Forms.ToolStripMenuItem();
            this.cbOtwarte = new System.Windows.Forms.CheckBox();
            this.repDetale = new C1.Win.C1Report.C1Report();
            this.repTabelaFiltra = new C1.Win.C1Report.C1Report();
            this.repRaportWyboru = new C1.Win.C1Report.C1Report();
            this.repTabelaNazw = new C1.Win.C1Report.C1Report();
            this.repTabelaNazw2 = new C1.Win.C1Report.C1Report();
            this.repDetale1 = new C1.Win.C1Report.C1Report();
            this.repRaportWyboru1 = new C1.Win.C1Report.C1Report();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPozycje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsFaktPoz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsFaktNag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.panel1.SuspendLayout();
            this.menuPodstawowe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTabelaFiltra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repRaportWyboru)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTabelaNazw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTabelaNazw2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repRaportWyboru1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dgPozycje);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 362);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1132, 164);
            this.panel3.TabIndex = 2;
            // 
            // dgPozycje
            // 
            this.dgPozycje._PozwalajNaNiezaznaczoneWiersze = true;
            this.dgPozycje.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.dgPozycje.AutoSearchDelay = 5D;
            this.dgPozycje.ColumnInfo = resources.GetString("dgPozycje.ColumnInfo");
            this.dgPozycje.DataSource = this.bdsFaktPoz;
            this.dgPozycje.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgPozycje.FiltrIgnorujKolumne = null;
            this.dgPozycje.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgPozycje.Location = new System.Drawing.Point(0, 0);
            this.dgPozycje.Name = "dgPozycje";
            this.dgPozycje.OriginalFilter = "";
            this.dgPozycje.Rows.Count = 2;
            this.dgPozycje.Rows.DefaultSize = 17;
            this.dgPozycje.Rows.Fixed = 2;
            this.dgPozycje.Size = new System.Drawing.Size(1132, 171);
            this.dgPozycje.StyleInfo = resources.GetString("dgPozycje.StyleInfo");
            this.dgPozycje.TabIndex = 3;
            // 
            // bdsFaktPoz
            // 
            this.bdsFaktPoz.DataMember = "FAFaktNag_FAFaktPoz_FK1";
            this.bdsFaktPoz.DataSource = this.bdsFaktNag;
            // 
            // bdsFaktNag
            // 
            this.bdsFaktNag.DataMember = "FAFaktNag";
            this.bdsFaktNag.DataSource = this.ds;
            this.bdsFaktNag.Filter = "";
            this.bdsFaktNag.CurrentChanged += new System.EventHandler(this.bdsFaktNag_CurrentChanged);
            // 
            // ds
            // 
            this.ds.DataSetName = "DSFaktNagPoz";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // checkFiltr
            // 
            this.checkFiltr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkFiltr.AutoSize = true;
            this.checkFiltr.Location = new System.Drawing.Point(32, 22);
            this.checkFiltr.Name = "checkFiltr";
            this.checkFiltr.Size = new System.Drawing.Size(42, 17);
            this.checkFiltr.TabIndex = 12;
            this.checkFiltr.Text = "Filtr";
            this.checkFiltr.UseVisualStyleBackColor = true;
            this.checkFiltr.CheckedChanged += new System.EventHandler(this.checkFiltr_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.btnZaplaty);
            this.panel2.Controls.Add(this.infraForm5Buttons1);
            this.panel2.Controls.Add(this.checkFiltr);
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 532);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1132, 58);
            this.panel2.TabIndex = 0;
            // 
            // btnZaplaty
            // 
            this.btnZaplaty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZaplaty.Image = global::Faktura.Properties.Resources.button_OK;
            this.btnZaplaty.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZaplaty.Location = new System.Drawing.Point(492, 18);
            this.btnZaplaty.Name = "btnZaplaty";
            this.btnZaplaty.Size = new System.Drawing.Size(95, 24);
            this.btnZaplaty.TabIndex = 17;
            this.btnZaplaty.Text = "Zapłaty";
            this.btnZaplaty.UseVisualStyleBackColor = true;
            this.btnZaplaty.Click += new System.EventHandler(this.btnZaplaty_Click);
            // 
            // infraForm5Buttons1
            // 
            this.infraForm5Buttons1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // infraForm5Buttons1.BtnDopisz
            // 
            this.infraForm5Buttons1.BtnDopisz.Image = global::Faktura.Properties.Resources.Dopisywanie;
            this.infraForm5Buttons1.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnDopisz.Location = new System.Drawing.Point(59, 0);
            this.infraForm5Buttons1.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnDopisz.Name = "btnDopisz";
            this.infraForm5Buttons1.BtnDopisz.Size = new System.Drawing.Size(95, 24);
            this.infraForm5Buttons1.BtnDopisz.TabIndex = 2;
            this.infraForm5Buttons1.BtnDopisz.Text = "&Dopisz";
            this.infraForm5Buttons1.BtnDopisz.UseVisualStyleBackColor = true;
            // 
            // infraForm5Buttons1.BtnDrukuj
            // 
            this.infraForm5Buttons1.BtnDrukuj.Image = global::Faktura.Properties.Resources.Drukowanie;
            this.infraForm5Buttons1.BtnDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnDrukuj.Location = new System.Drawing.Point(361, 0);
            this.infraForm5Buttons1.BtnDrukuj.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.infraForm5Buttons1.BtnDrukuj.Name = "btnDrukuj";
            this.infraForm5Buttons1.BtnDrukuj.Size = new System.Drawing.Size(95, 24);
            this.infraForm5Buttons1.BtnDrukuj.TabIndex = 5;
            this.infraForm5Buttons1.BtnDrukuj.Text = "D&rukuj";
            this.infraForm5Buttons1.BtnDrukuj.UseVisualStyleBackColor = true;
            // 
            // infraForm5Buttons1.BtnOk
            // 
            this.infraForm5Buttons1.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnOk.ImageIndex = 0;
            this.infraForm5Buttons1.BtnOk.Location = new System.Drawing.Point(323, 29);
            this.infraForm5Buttons1.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm5Buttons1.BtnOk.Name = "btnOk";
            this.infraForm5Buttons1.BtnOk.TabIndex = 1;
            this.infraForm5Buttons1.BtnOk.Text = "&OK";
            this.infraForm5Buttons1.BtnOk.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.BtnOk.Visible = false;
            this.infraForm5Buttons1.BtnOkVisible = false;
            // 
            // infraForm5Buttons1.BtnUsun
            // 
            this.infraForm5Buttons1.BtnUsun.Image = global::Faktura.Properties.Resources.Usuwanie;
            this.infraForm5Buttons1.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnUsun.Location = new System.Drawing.Point(261, 0);
            this.infraForm5Buttons1.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnUsun.Name = "btnUsun";
            this.infraForm5Buttons1.BtnUsun.Size = new System.Drawing.Size(95, 24);
            this.infraForm5Buttons1.BtnUsun.TabIndex = 4;
            this.infraForm5Buttons1.BtnUsun.Text = "&Usuń";
            this.infraForm5Buttons1.BtnUsun.UseVisualStyleBackColor = true;
            // 
            // infraForm5Buttons1.BtnZmien
            // 
            this.infraForm5Buttons1.BtnZmien.Image = global::Faktura.Properties.Resources.Modyfikacja;
            this.infraForm5Buttons1.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnZmien.Location = new System.Drawing.Point(160, 0);
            this.infraForm5Buttons1.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnZmien.Name = "btnZmien";
            this.infraForm5Buttons1.BtnZmien.Size = new System.Drawing.Size(95, 24);
            this.infraForm5Buttons1.BtnZmien.TabIndex = 3;
            this.infraForm5Buttons1.BtnZmien.Text = "&Zmień";
            this.infraForm5Buttons1.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.Location = new System.Drawing.Point(659, 17);
            this.infraForm5Buttons1.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm5Buttons1.Name = "infraForm5Buttons1";
            this.infraForm5Buttons1.Size = new System.Drawing.Size(456, 24);
            this.infraForm5Buttons1.TabIndex = 13;
            this.infraForm5Buttons1.DopiszClick += new System.EventHandler(this.infraForm5Buttons1_DopiszClick);
            this.infraForm5Buttons1.ZmienClick += new System.EventHandler(this.infraForm5Buttons1_ZmienClick);
            this.infraForm5Buttons1.UsunClick += new System.EventHandler(this.infraForm5Buttons1_UsunClick);
            this.infraForm5Buttons1.DrukujClick += new System.EventHandler(this.infraForm5Buttons1_DrukujClick);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.infraFormExtender1.Location = new System.Drawing.Point(152, 15);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 11;
            this.infraFormExtender1.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.grid, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 71);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 359F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1138, 590);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // grid
            // 
            this.grid.AllowEditing = true;
            this.grid.AutoSearchDelay = 5D;
            this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
            this.grid.DataSource = this.bdsFaktNag;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.grid.FiltrIgnorujKolumne = null;
            this.grid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grid.Location = new System.Drawing.Point(3, 3);
            this.grid.Name = "grid";
            this.grid.OriginalFilter = "";
            this.grid.Rows.Count = 2;
            this.grid.Rows.DefaultSize = 17;
            this.grid.Rows.Fixed = 2;
            this.grid.Size = new System.Drawing.Size(1132, 353);
            this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
            this.grid.TabIndex = 1;
            this.grid.RowColChange += new System.EventHandler(this.grid_RowColChange);
            this.grid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.grid_OwnerDrawCell);
            this.grid.DoubleClick += new System.EventHandler(this.grid_DoubleClick);
            // 
            // btnPokaz
            // 
            this.btnPokaz.Image = global::Faktura.Properties.Resources.button_Edycja;
            this.btnPokaz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPokaz.Location = new System.Drawing.Point(962, 33);
            this.btnPokaz.Name = "btnPokaz";
            this.btnPokaz.Size = new System.Drawing.Size(95, 24);
            this.btnPokaz.TabIndex = 4;
            this.btnPokaz.Text = "&Odśwież";
            this.btnPokaz.UseVisualStyleBackColor = true;
            this.btnPokaz.Visible = false;
            this.btnPokaz.Click += new System.EventHandler(this.btnPokaz_Click);
            // 
            // dataDO
            // 
            this.dataDO.CustomFormat = "dd-MM-yyyy";
            this.dataDO.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dataDO.Location = new System.Drawing.Point(451, 37);
            this.dataDO.Name = "dataDO";
            this.dataDO.Size = new System.Drawing.Size(113, 20);
            this.dataDO.TabIndex = 3;
            this.dataDO.ValueChanged += new System.EventHandler(this.dataDO_ValueChanged);
            // 
            // cbZaOkres
            // 
            this.cbZaOkres.AutoSize = true;
            this.cbZaOkres.Checked = true;
            this.cbZaOkres.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbZaOkres.Location = new System.Drawing.Point(157, 38);
            this.cbZaOkres.Name = "cbZaOkres";
            this.cbZaOkres.Size = new System.Drawing.Size(162, 17);
            this.cbZaOkres.TabIndex = 2;
            this.cbZaOkres.Text = "Wystawione w okresie od-do";
            this.cbZaOkres.UseVisualStyleBackColor = true;
            this.cbZaOkres.CheckedChanged += new System.EventHandler(this.cbZaOkres_CheckedChanged);
            // 
            // dataOD
            // 
            this.dataOD.CustomFormat = "dd-MM-yyyy";
            this.dataOD.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dataOD.Location = new System.Drawing.Point(324, 37);
            this.dataOD.Name = "dataOD";
            this.dataOD.Size = new System.Drawing.Size(113, 20);
            this.dataOD.TabIndex = 1;
            this.dataOD.ValueChanged += new System.EventHandler(this.dataOD_ValueChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.rbnWszystkie);
            this.panel1.Controls.Add(this.rbnOperatora);
            this.panel1.Controls.Add(this.menuPodstawowe);
            this.panel1.Controls.Add(this.cbOtwarte);
            this.panel1.Controls.Add(this.btnPokaz);
            this.panel1.Controls.Add(this.dataDO);
            this.panel1.Controls.Add(this.cbZaOkres);
            this.panel1.Controls.Add(this.dataOD);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1138, 71);
            this.panel1.TabIndex = 3;
            // 
            // rbnWszystkie
            // 
            this.rbnWszystkie.AutoSize = true;
            this.rbnWszystkie.Location = new System.Drawing.Point(586, 37);
            this.rbnWszystkie.Name = "rbnWszystkie";
            this.rbnWszystkie.Size = new System.Drawing.Size(135, 17);
            this.rbnWszystkie.TabIndex = 8;
            this.rbnWszystkie.TabStop = true;
            this.rbnWszystkie.Text = "Wszystkich operatorów";
            this.rbnWszystkie.UseVisualStyleBackColor = true;
            this.rbnWszystkie.CheckedChanged += new System.EventHandler(this.rbnWszystkie_CheckedChanged);
            // 
            // rbnOperatora
            // 
            this.rbnOperatora.AutoSize = true;
            this.rbnOperatora.Checked = true;
            this.rbnOperatora.Location = new System.Drawing.Point(727, 37);
            this.rbnOperatora.Name = "rbnOperatora";
            this.rbnOperatora.Size = new System.Drawing.Size(99, 17);
            this.rbnOperatora.TabIndex = 7;
            this.rbnOperatora.TabStop = true;
            this.rbnOperatora.Text = "Tylko operatora";
            this.rbnOperatora.UseVisualStyleBackColor = true;
            this.rbnOperatora.CheckedChanged += new System.EventHandler(this.rbnOperatora_CheckedChanged);
            // 
            // menuPodstawowe
            // 
            this.menuPodstawowe.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.raporty});
            this.menuPodstawowe.Location = new System.Drawing.Point(0, 0);
            this.menuPodstawowe.Name = "menuPodstawowe";
            this.menuPodstawowe.Size = new System.Drawing.Size(1136, 24);
            this.menuPodstawowe.TabIndex = 6;
            this.menuPodstawowe.Text = "menuStrip1";
            // 
            // raporty
            // 
            this.raporty.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.listaNiezaplaconych,
            this.listaNiezaplaconychDlaKth});
            this.raporty.Name = "raporty";
            this.raporty.Size = new System.Drawing.Size(60, 20);
            this.raporty.Text = "Raporty";
            // 
            // listaNiezaplaconych
            // 
            this.listaNiezaplaconych.Name = "listaNiezaplaconych";
            this.listaNiezaplaconych.Size = new System.Drawing.Size(331, 22);
            this.listaNiezaplaconych.Text = "Lista niezapłaconych zgodnie z wyborem";
            this.listaNiezaplaconych.Click += new System.EventHandler(this.listaNiezaplaconych_Click);
            // 
            // listaNiezaplaconychDlaKth
            // 
            this.listaNiezaplaconychDlaKth.Name = "listaNiezaplaconychDlaKth";
            this.listaNiezaplaconychDlaKth.Size = new System.Drawing.Size(331, 22);
            this.listaNiezaplaconychDlaKth.Text = "Lista niezapłaconych dla wybranego kontrahenta";
            this.listaNiezaplaconychDlaKth.Click += new System.EventHandler(this.listaNiezaplaconychDlaKth_Click);
            // 
            // cbOtwarte
            // 
            this.cbOtwarte.AutoSize = true;
            this.cbOtwarte.Checked = true;
            this.cbOtwarte.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbOtwarte.Location = new System.Drawing.Point(24, 38);
            this.cbOtwarte.Name = "cbOtwarte";
            this.cbOtwarte.Size = new System.Drawing.Size(120, 17);
            this.cbOtwarte.TabIndex = 5;
            this.cbOtwarte.Text = "Tylko niezapłacone";
            this.cbOtwarte.UseVisualStyleBackColor = true;
            this.cbOtwarte.CheckedChanged += new System.EventHandler(this.cbOtwarte_CheckedChanged);
            // 
            // repDetale
            // 
            this.repDetale.ReportDefinition = resources.GetString("repDetale.ReportDefinition");
            this.repDetale.ReportName = "FAKTLISTA01";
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
            // repTabelaNazw
            // 
            this.repTabelaNazw.ReportDefinition = resources.GetString("repTabelaNazw.ReportDefinition");
            this.repTabelaNazw.ReportName = "New Report";
            // 
            // repTabelaNazw2
            // 
            this.repTabelaNazw2.ReportDefinition = resources.GetString("repTabelaNazw2.ReportDefinition");
            this.repTabelaNazw2.ReportName = "New Report";
            // 
            // repDetale1
            // 
            this.repDetale1.ReportDefinition = resources.GetString("repDetale1.ReportDefinition");
            this.repDetale1.ReportName = "FAKTLISTA01";
            this.repDetale1.PrintSection += new C1.Win.C1Report.ReportEventHandler(this.repDetale1_PrintSection);
            // 
            // repRaportWyboru1
            // 
            this.repRaportWyboru1.ReportDefinition = resources.GetString("repRaportWyboru1.ReportDefinition");
            this.repRaportWyboru1.ReportName = "New Report";
            // 
            // FrmListaFaktur
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1138, 661);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panel1);
            this.MainMenuStrip = this.menuPodstawowe;
            this.Name = "FrmListaFaktur";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Faktury";
            this.Shown += new System.EventHandler(this.FrmListaFaktur_Shown);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgPozycje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsFaktPoz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsFaktNag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.menuPodstawowe.ResumeLayout(false);
            this.menuPodstawowe.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTabelaFiltra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repRaportWyboru)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTabelaNazw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTabelaNazw2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repRaportWyboru1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infra.Formy.InfraFlexGrid dgPozycje;
        private System.Windows.Forms.Panel panel3;
        private Infra.Formy.InfraFlexGrid grid;
        private Infra.Formy.InfraForm5Buttons infraForm5Buttons1;
        private System.Windows.Forms.CheckBox checkFiltr;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnPokaz;
        private System.Windows.Forms.DateTimePicker dataDO;
        private System.Windows.Forms.CheckBox cbZaOkres;
        private System.Windows.Forms.DateTimePicker dataOD;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox cbOtwarte;
        private DSFaktNagPoz ds;
        private System.Windows.Forms.BindingSource bdsFaktNag;
        private System.Windows.Forms.BindingSource bdsFaktPoz;
        private System.Windows.Forms.Button btnZaplaty;
        private System.Windows.Forms.MenuStrip menuPodstawowe;
        private System.Windows.Forms.ToolStripMenuItem raporty;
        private System.Windows.Forms.ToolStripMenuItem listaNiezaplaconych;
        private System.Windows.Forms.ToolStripMenuItem listaNiezaplaconychDlaKth;
        private C1.Win.C1Report.C1Report repDetale;
        private C1.Win.C1Report.C1Report repTabelaFiltra;
        private C1.Win.C1Report.C1Report repRaportWyboru;
        private C1.Win.C1Report.C1Report repTabelaNazw;
        private C1.Win.C1Report.C1Report repTabelaNazw2;
        private C1.Win.C1Report.C1Report repDetale1;
        private C1.Win.C1Report.C1Report repRaportWyboru1;
        private System.Windows.Forms.RadioButton rbnWszystkie;
        private System.Windows.Forms.RadioButton rbnOperatora;
    }
}
