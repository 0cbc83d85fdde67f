namespace CRM
{
    partial class FrmPrzypomnienieOZaplacie
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrzypomnienieOZaplacie));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.cbXNagObEw = new System.Windows.Forms.ComboBox();
            this.bdsSySlow = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new CRM.DSCRMGrupyProduktow();
            this.cbSerwer = new System.Windows.Forms.ComboBox();
            this.bdsXNaszaPoczta = new System.Windows.Forms.BindingSource(this.components);
            this.dsxNaszaPoczta = new Infra.GarmeTor.DSXNaszaPoczta();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbnIleDni = new Infra.Formy.InfraNumericEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.bgwDane = new Infra.Formy.RaportPostepuBGW.RaportPostepuBGW();
            this.lblLicznik = new System.Windows.Forms.Label();
            this.rbnTylkoSymulacja = new System.Windows.Forms.RadioButton();
            this.rbnWysylkaWybor = new System.Windows.Forms.RadioButton();
            this.rbnWysylka = new System.Windows.Forms.RadioButton();
            this.cbxKopie = new System.Windows.Forms.CheckBox();
            this.cbxTemat = new System.Windows.Forms.ComboBox();
            this.bdsMaile = new System.Windows.Forms.BindingSource(this.components);
            this.dsxWzoryMaile = new Infra.GarmeTor.DSXWzoryMaile();
            this.btnTrescHelp = new System.Windows.Forms.Button();
            this.cbxWybraneKonta = new System.Windows.Forms.CheckBox();
            this.bdsWybKont = new System.Windows.Forms.BindingSource(this.components);
            this.dsWybKont = new Infra.NFK.ZarzadzanieRaportami.DSWybKont();
            this.pnlWyborKont = new Infra.Formy.InfraExpanderPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.dgDefWybKont = new Infra.Formy.InfraFlexGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lnkWyborKont = new System.Windows.Forms.LinkLabel();
            this.btnWybKontUsun = new Infra.Formy.DropDownButton();
            this.btnWybKontDopisz = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSySlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXNaszaPoczta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsxNaszaPoczta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnIleDni)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsMaile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsxWzoryMaile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWybKont)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWybKont)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWyborKont)).BeginInit();
            this.pnlWyborKont.ZawartoscGora.SuspendLayout();
            this.pnlWyborKont.ZawartoscRozwinieta.SuspendLayout();
            this.pnlWyborKont.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDefWybKont)).BeginInit();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.ifeExtender);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 472);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(609, 48);
            this.panel1.TabIndex = 50;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(437, 11);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 51;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ifeExtender
            // 
            this.ifeExtender.Location = new System.Drawing.Point(12, 26);
            this.ifeExtender.Name = "ifeExtender";
            this.ifeExtender.Size = new System.Drawing.Size(446, 18);
            this.ifeExtender.SupressKeyEvents = false;
            this.ifeExtender.TabIndex = 1;
            this.ifeExtender.TabStop = false;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(518, 11);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 52;
            this.btnAnuluj.Text = "&Powrót";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // cbXNagObEw
            // 
            this.cbXNagObEw.DataSource = this.bdsSySlow;
            this.cbXNagObEw.DisplayMember = "NzSlow";
            this.cbXNagObEw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbXNagObEw.FormattingEnabled = true;
            this.cbXNagObEw.Location = new System.Drawing.Point(219, 10);
            this.cbXNagObEw.Name = "cbXNagObEw";
            this.cbXNagObEw.Size = new System.Drawing.Size(336, 21);
            this.cbXNagObEw.TabIndex = 1;
            this.cbXNagObEw.ValueMember = "SySlow";
            // 
            // bdsSySlow
            // 
            this.bdsSySlow.DataMember = "XNagObEw";
            this.bdsSySlow.DataSource = this.ds;
            // 
            // ds
            // 
            this.ds.DataSetName = "DSCRMGrupyProduktow";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cbSerwer
            // 
            this.cbSerwer.DataSource = this.bdsXNaszaPoczta;
            this.cbSerwer.DisplayMember = "AdresMail";
            this.cbSerwer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSerwer.FormattingEnabled = true;
            this.cbSerwer.Location = new System.Drawing.Point(219, 37);
            this.cbSerwer.Name = "cbSerwer";
            this.cbSerwer.Size = new System.Drawing.Size(336, 21);
            this.cbSerwer.TabIndex = 2;
            this.cbSerwer.ValueMember = "IdPoczty";
            // 
            // bdsXNaszaPoczta
            // 
            this.bdsXNaszaPoczta.DataMember = "XNaszaPoczta";
            this.bdsXNaszaPoczta.DataSource = this.dsxNaszaPoczta;
            // 
            // dsxNaszaPoczta
            // 
            this.dsxNaszaPoczta.DataSetName = "DSXNaszaPoczta";
            this.dsxNaszaPoczta.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(188, 13);
            this.label1.TabIndex = 28;
            this.label1.Text = "Nadawca (adres zwrotny do nadawcy)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 103);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 13);
            this.label7.TabIndex = 117;
            this.label7.Text = "Temat ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(196, 13);
            this.label3.TabIndex = 119;
            this.label3.Text = "Ile dni przed datą zapłaty wysyłać monit";
            // 
            // tbnIleDni
            // 
            this.tbnIleDni._CyfrPoPrzecinku = 0;
            this.tbnIleDni._CyfrPrzedPrzecinkiem = 3;
            this.tbnIleDni._KontrolujDlugosc = true;
            this.tbnIleDni.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.tbnIleDni.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.tbnIleDni.Location = new System.Drawing.Point(214, 6);
            this.tbnIleDni.MaxLength = 3;
            this.tbnIleDni.Name = "tbnIleDni";
            this.tbnIleDni.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(104));
            this.tbnIleDni.Size = new System.Drawing.Size(336, 20);
            this.tbnIleDni.TabIndex = 5;
            this.tbnIleDni.Tag = null;
            this.tbnIleDni.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbnIleDni.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(1));
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 13);
            this.label2.TabIndex = 120;
            this.label2.Text = "Grupa kontrahentów";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(11, 140);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(539, 23);
            this.progressBar.TabIndex = 13;
            this.progressBar.Visible = false;
            // 
            // bgwDane
            // 
            this.bgwDane.AnulowaniePrzetworzone = false;
            this.bgwDane.WorkerReportsProgress = true;
            this.bgwDane.WorkerSupportsCancellation = true;
            this.bgwDane.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwDane_DoWork);
            this.bgwDane.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwDane_ProgressChanged);
            this.bgwDane.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwDane_RunWorkerCompleted);
            // 
            // lblLicznik
            // 
            this.lblLicznik.Location = new System.Drawing.Point(391, 166);
            this.lblLicznik.Name = "lblLicznik";
            this.lblLicznik.Size = new System.Drawing.Size(157, 15);
            this.lblLicznik.TabIndex = 122;
            this.lblLicznik.Text = "lblLicznik";
            this.lblLicznik.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // rbnTylkoSymulacja
            // 
            this.rbnTylkoSymulacja.AutoSize = true;
            this.rbnTylkoSymulacja.Checked = true;
            this.rbnTylkoSymulacja.Location = new System.Drawing.Point(214, 32);
            this.rbnTylkoSymulacja.Name = "rbnTylkoSymulacja";
            this.rbnTylkoSymulacja.Size = new System.Drawing.Size(235, 17);
            this.rbnTylkoSymulacja.TabIndex = 6;
            this.rbnTylkoSymulacja.TabStop = true;
            this.rbnTylkoSymulacja.Text = "Wykonaj tylko naliczenia bez wysyłania maili";
            this.rbnTylkoSymulacja.UseVisualStyleBackColor = true;
            // 
            // rbnWysylkaWybor
            // 
            this.rbnWysylkaWybor.AutoSize = true;
            this.rbnWysylkaWybor.Location = new System.Drawing.Point(214, 56);
            this.rbnWysylkaWybor.Name = "rbnWysylkaWybor";
            this.rbnWysylkaWybor.Size = new System.Drawing.Size(250, 17);
            this.rbnWysylkaWybor.TabIndex = 7;
            this.rbnWysylkaWybor.Text = "Wysyłka przypomnień z wyborem kontrahentów";
            this.rbnWysylkaWybor.UseVisualStyleBackColor = true;
            // 
            // rbnWysylka
            // 
            this.rbnWysylka.AutoSize = true;
            this.rbnWysylka.Location = new System.Drawing.Point(214, 80);
            this.rbnWysylka.Name = "rbnWysylka";
            this.rbnWysylka.Size = new System.Drawing.Size(268, 17);
            this.rbnWysylka.TabIndex = 8;
            this.rbnWysylka.TabStop = true;
            this.rbnWysylka.Text = "Wysyłka przypomnień dla wszystkich kontrahentów";
            this.rbnWysylka.UseVisualStyleBackColor = true;
            // 
            // cbxKopie
            // 
            this.cbxKopie.AutoSize = true;
            this.cbxKopie.Location = new System.Drawing.Point(219, 65);
            this.cbxKopie.Name = "cbxKopie";
            this.cbxKopie.Size = new System.Drawing.Size(174, 17);
            this.cbxKopie.TabIndex = 3;
            this.cbxKopie.Text = "Wysłyłaj kopie na dres zwrotny";
            this.cbxKopie.UseVisualStyleBackColor = true;
            // 
            // cbxTemat
            // 
            this.cbxTemat.DataSource = this.bdsMaile;
            this.cbxTemat.DisplayMember = "Temat";
            this.cbxTemat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTemat.FormattingEnabled = true;
            this.cbxTemat.Location = new System.Drawing.Point(52, 100);
            this.cbxTemat.Name = "cbxTemat";
            this.cbxTemat.Size = new System.Drawing.Size(498, 21);
            this.cbxTemat.TabIndex = 10;
            this.cbxTemat.ValueMember = "IdWzoru";
            // 
            // bdsMaile
            // 
            this.bdsMaile.DataMember = "XWzoryMaile";
            this.bdsMaile.DataSource = this.dsxWzoryMaile;
            this.bdsMaile.Filter = "Modul=\'POZ\'";
            // 
            // dsxWzoryMaile
            // 
            this.dsxWzoryMaile.DataSetName = "DSXWzoryMaile";
            this.dsxWzoryMaile.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnTrescHelp
            // 
            this.btnTrescHelp.Location = new System.Drawing.Point(556, 98);
            this.btnTrescHelp.Name = "btnTrescHelp";
            this.btnTrescHelp.Size = new System.Drawing.Size(36, 23);
            this.btnTrescHelp.TabIndex = 12;
            this.btnTrescHelp.Text = "...";
            this.btnTrescHelp.UseVisualStyleBackColor = true;
            this.btnTrescHelp.Click += new System.EventHandler(this.btnTrescHelp_Click);
            // 
            // cbxWybraneKonta
            // 
            this.cbxWybraneKonta.AutoSize = true;
            this.cbxWybraneKonta.Location = new System.Drawing.Point(206, 7);
            this.cbxWybraneKonta.Name = "cbxWybraneKonta";
            this.cbxWybraneKonta.Size = new System.Drawing.Size(197, 17);
            this.cbxWybraneKonta.TabIndex = 4;
            this.cbxWybraneKonta.Text = "Rozrachunki tylko z wybranych kont";
            this.cbxWybraneKonta.UseVisualStyleBackColor = true;
            this.cbxWybraneKonta.CheckedChanged += new System.EventHandler(this.cbxWybraneKonta_CheckedChanged);
            // 
            // bdsWybKont
            // 
            this.bdsWybKont.DataMember = "FKWyborKontDef";
            this.bdsWybKont.DataSource = this.dsWybKont;
            this.bdsWybKont.Filter = "";
            // 
            // dsWybKont
            // 
            this.dsWybKont.DataSetName = "DSWybKont";
            this.dsWybKont.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // pnlWyborKont
            // 
            this.pnlWyborKont.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlWyborKont.Location = new System.Drawing.Point(3, 3);
            this.pnlWyborKont.Name = "pnlWyborKont";
            this.pnlWyborKont.PokazPrzyciskZwijaniaRozwijania = false;
            this.pnlWyborKont.Size = new System.Drawing.Size(593, 174);
            this.pnlWyborKont.TabIndex = 123;
            // 
            // pnlWyborKont.ZawartoscGora
            // 
            this.pnlWyborKont.ZawartoscGora.BackColor = System.Drawing.Color.Transparent;
            this.pnlWyborKont.ZawartoscGora.Controls.Add(this.label4);
            this.pnlWyborKont.ZawartoscGora.Controls.Add(this.cbxWybraneKonta);
            this.pnlWyborKont.ZawartoscGora.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWyborKont.ZawartoscGora.Location = new System.Drawing.Point(0, 0);
            this.pnlWyborKont.ZawartoscGora.Margin = new System.Windows.Forms.Padding(0);
            this.pnlWyborKont.ZawartoscGora.Name = "ZawartoscGora";
            this.pnlWyborKont.ZawartoscGora.Size = new System.Drawing.Size(593, 30);
            this.pnlWyborKont.ZawartoscGora.TabIndex = 0;
            // 
            // pnlWyborKont.ZawartoscRozwinieta
            // 
            this.pnlWyborKont.ZawartoscRozwinieta.Controls.Add(this.dgDefWybKont);
            this.pnlWyborKont.ZawartoscRozwinieta.Controls.Add(this.panel3);
            this.pnlWyborKont.ZawartoscRozwinieta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWyborKont.ZawartoscRozwinieta.Location = new System.Drawing.Point(0, 30);
            this.pnlWyborKont.ZawartoscRozwinieta.Margin = new System.Windows.Forms.Padding(0);
            this.pnlWyborKont.ZawartoscRozwinieta.Name = "ZawartoscRozwinieta";
            this.pnlWyborKont.ZawartoscRozwinieta.Size = new System.Drawing.Size(593, 144);
            this.pnlWyborKont.ZawartoscRozwinieta.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 13);
            this.label4.TabIndex = 118;
            this.label4.Text = "Wybór kont";
            // 
            // dgDefWybKont
            // 
            this.dgDefWybKont.AutoSearchDelay = 5D;
            this.dgDefWybKont.ColumnInfo = resources.GetString("dgDefWybKont.ColumnInfo");
            this.dgDefWybKont.DataSource = this.bdsWybKont;
            this.dgDefWybKont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgDefWybKont.FiltrIgnorujKolumne = null;
            this.dgDefWybKont.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgDefWybKont.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.dgDefWybKont.KeyActionTab = ((C1.Win.C1FlexGrid.KeyActionEnum)(3));
            this.dgDefWybKont.Location = new System.Drawing.Point(0, 0);
            this.dgDefWybKont.Name = "dgDefWybKont";
            this.dgDefWybKont.OriginalFilter = "";
            this.dgDefWybKont.Rows.Count = 2;
            this.dgDefWybKont.Rows.DefaultSize = 17;
            this.dgDefWybKont.Rows.Fixed = 2;
            this.dgDefWybKont.Size = new System.Drawing.Size(593, 115);
            this.dgDefWybKont.StyleInfo = resources.GetString("dgDefWybKont.StyleInfo");
            this.dgDefWybKont.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lnkWyborKont);
            this.panel3.Controls.Add(this.btnWybKontUsun);
            this.panel3.Controls.Add(this.btnWybKontDopisz);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 115);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(593, 29);
            this.panel3.TabIndex = 2;
            // 
            // lnkWyborKont
            // 
            this.lnkWyborKont.AutoSize = true;
            this.lnkWyborKont.Location = new System.Drawing.Point(283, 8);
            this.lnkWyborKont.Name = "lnkWyborKont";
            this.lnkWyborKont.Size = new System.Drawing.Size(88, 13);
            this.lnkWyborKont.TabIndex = 119;
            this.lnkWyborKont.TabStop = true;
            this.lnkWyborKont.Text = "Pobierz z definicji";
            this.lnkWyborKont.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkWyborKont_LinkClicked);
            // 
            // btnWybKontUsun
            // 
            this.btnWybKontUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWybKontUsun.AutoSize = true;
            this.btnWybKontUsun.ButtonText = "U&suń";
            this.btnWybKontUsun.Commands = new string[] {
        "Usuń wiersz",
        "Usuń wszystko"};
            this.btnWybKontUsun.Location = new System.Drawing.Point(509, 3);
            this.btnWybKontUsun.Name = "btnWybKontUsun";
            this.btnWybKontUsun.Size = new System.Drawing.Size(75, 23);
            this.btnWybKontUsun.TabIndex = 1;
            this.btnWybKontUsun.Text = "U&suń";
            this.btnWybKontUsun.UseVisualStyleBackColor = true;
            this.btnWybKontUsun.CommandClick += new Infra.Formy.DropDownButton.DropDownClick(this.btnWybKontUsun_CommandClick);
            // 
            // btnWybKontDopisz
            // 
            this.btnWybKontDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWybKontDopisz.Location = new System.Drawing.Point(428, 3);
            this.btnWybKontDopisz.Name = "btnWybKontDopisz";
            this.btnWybKontDopisz.Size = new System.Drawing.Size(75, 23);
            this.btnWybKontDopisz.TabIndex = 0;
            this.btnWybKontDopisz.Text = "Dopi&sz";
            this.btnWybKontDopisz.UseVisualStyleBackColor = true;
            this.btnWybKontDopisz.Click += new System.EventHandler(this.btnWybKontDopisz_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(609, 472);
            this.tableLayoutPanel1.TabIndex = 124;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.cbXNagObEw);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.cbSerwer);
            this.panel2.Controls.Add(this.cbxKopie);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(609, 90);
            this.panel2.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.tbnIleDni);
            this.panel4.Controls.Add(this.btnTrescHelp);
            this.panel4.Controls.Add(this.progressBar);
            this.panel4.Controls.Add(this.cbxTemat);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Controls.Add(this.lblLicznik);
            this.panel4.Controls.Add(this.rbnWysylka);
            this.panel4.Controls.Add(this.rbnTylkoSymulacja);
            this.panel4.Controls.Add(this.rbnWysylkaWybor);
            this.panel4.Location = new System.Drawing.Point(0, 270);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(609, 202);
            this.panel4.TabIndex = 124;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.pnlWyborKont, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(10, 90);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(599, 180);
            this.tableLayoutPanel2.TabIndex = 123;
            // 
            // FrmPrzypomnienieOZaplacie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(609, 520);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.Name = "FrmPrzypomnienieOZaplacie";
            this.ShowIcon = false;
            this.Text = "Przypomnienie o zapłacie";
            this.Load += new System.EventHandler(this.FrmPrzypomnienieOZaplacie_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsSySlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXNaszaPoczta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsxNaszaPoczta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnIleDni)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsMaile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsxWzoryMaile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWybKont)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWybKont)).EndInit();
            this.pnlWyborKont.ZawartoscGora.ResumeLayout(false);
            this.pnlWyborKont.ZawartoscGora.PerformLayout();
            this.pnlWyborKont.ZawartoscRozwinieta.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlWyborKont)).EndInit();
            this.pnlWyborKont.ResumeLayout(false);
            this.pnlWyborKont.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDefWybKont)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private Infra.Formy.InfraFormExtender ifeExtender;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.ComboBox cbXNagObEw;
        private System.Windows.Forms.ComboBox cbSerwer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;
        private Infra.Formy.InfraNumericEdit tbnIleDni;
        private System.Windows.Forms.Label label2;
        private DSCRMGrupyProduktow ds;
        private System.Windows.Forms.BindingSource bdsSySlow;
        private System.Windows.Forms.BindingSource bdsXNaszaPoczta;
        private Infra.GarmeTor.DSXNaszaPoczta dsxNaszaPoczta;
        private System.Windows.Forms.ProgressBar progressBar;
        private Infra.Formy.RaportPostepuBGW.RaportPostepuBGW bgwDane;
        private System.Windows.Forms.Label lblLicznik;
        private System.Windows.Forms.RadioButton rbnTylkoSymulacja;
        private System.Windows.Forms.RadioButton rbnWysylkaWybor;
        private System.Windows.Forms.RadioButton rbnWysylka;
        private System.Windows.Forms.CheckBox cbxKopie;
        private System.Windows.Forms.ComboBox cbxTemat;
        private System.Windows.Forms.BindingSource bdsMaile;
        private System.Windows.Forms.Button btnTrescHelp;
        private Infra.GarmeTor.DSXWzoryMaile dsxWzoryMaile;
        private System.Windows.Forms.CheckBox cbxWybraneKonta;
        private System.Windows.Forms.BindingSource bdsWybKont;
        private Infra.NFK.ZarzadzanieRaportami.DSWybKont dsWybKont;
        private Infra.Formy.InfraExpanderPanel pnlWyborKont;
        private Infra.Formy.InfraFlexGrid dgDefWybKont;
        private System.Windows.Forms.Panel panel3;
        private Infra.Formy.DropDownButton btnWybKontUsun;
        private System.Windows.Forms.Button btnWybKontDopisz;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.LinkLabel lnkWyborKont;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;

    }
}
