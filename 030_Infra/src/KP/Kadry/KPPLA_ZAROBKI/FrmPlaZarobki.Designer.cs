namespace Infra.KP.Kadry.KPPLA_ZAROBKI
{
    partial class FrmPlaZarobki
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

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPlaZarobki));
            this.cmbNrRaportu = new Infra.Formy.InfraCombo();
            this.bdsRaporty = new System.Windows.Forms.BindingSource(this.components);
            this.dsRaportyWykaz = new Infra.KP.RaportyOZatrudnionych.DSRaportyWykaz();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbRejestrLP = new System.Windows.Forms.ComboBox();
            this.bdsRejestrLP = new System.Windows.Forms.BindingSource(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.numRok = new System.Windows.Forms.NumericUpDown();
            this.ucSiatka = new Infra.KP.RaportyPlacowe.UcWydrukSiatka();
            this.ds = new Infra.KP.RaportyPlacowe.DSRaportyPlacoweWydruk();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnDrukuj = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblBrakUprawnienDoUmowy = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cmbRodzajOkresu = new System.Windows.Forms.ComboBox();
            this.bdsOkresRodzaj = new System.Windows.Forms.BindingSource(this.components);
            this.pnlOkresDowolny = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ideOkresOd = new Infra.Formy.InfraDateEdit();
            this.ideOkresDo = new Infra.Formy.InfraDateEdit();
            this.btnOdswiez = new System.Windows.Forms.Button();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.cmbPoziomSumowaniaSkladniki = new System.Windows.Forms.ComboBox();
            this.bdsPoziomSumowaniaSkladniki = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.pnlParametry = new System.Windows.Forms.TableLayoutPanel();
            this.bdsGrupaUmow = new System.Windows.Forms.BindingSource(this.components);
            this.lblGrupaUmowOpis = new System.Windows.Forms.Label();
            this.cmbGrupaUmow = new System.Windows.Forms.ComboBox();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.panelFormularz.SuspendLayout();
            this.panelNazwiskoImiona.SuspendLayout();
            this.groupNazwiskoImiona.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWybraneOsoby)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRaporty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRaportyWykaz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRejestrLP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsOkresRodzaj)).BeginInit();
            this.pnlOkresDowolny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ideOkresOd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideOkresDo)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPoziomSumowaniaSkladniki)).BeginInit();
            this.pnlParametry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsGrupaUmow)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(984, 563);
            this.toolStripContainer.Size = new System.Drawing.Size(984, 563);
            // 
            // panelFormularz
            // 
            this.panelFormularz.Controls.Add(this.tableLayoutPanel1);
            this.panelFormularz.Controls.Add(this.panel2);
            this.panelFormularz.Controls.Add(this.pnlParametry);
            this.panelFormularz.Size = new System.Drawing.Size(984, 463);
            this.panelFormularz.TabIndex = 1;
            // 
            // panelNazwiskoImiona
            // 
            this.panelNazwiskoImiona.Size = new System.Drawing.Size(984, 100);
            this.panelNazwiskoImiona.TabIndex = 0;
            // 
            // groupNazwiskoImiona
            // 
            this.groupNazwiskoImiona.Size = new System.Drawing.Size(984, 100);
            // 
            // cmbNrRaportu
            // 
            this.cmbNrRaportu._NazwaPola = "";
            this.cmbNrRaportu._PierwszaWartosc = -1;
            this.cmbNrRaportu._Wymagane = true;
            this.cmbNrRaportu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbNrRaportu.BtnSzukajVisible = true;
            this.cmbNrRaportu.DataSource = this.bdsRaporty;
            this.cmbNrRaportu.DisplayMember = "TytulRaportu";
            this.cmbNrRaportu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNrRaportu.FormattingEnabled = true;
            this.cmbNrRaportu.Location = new System.Drawing.Point(51, 7);
            this.cmbNrRaportu.Name = "cmbNrRaportu";
            this.cmbNrRaportu.NullText = null;
            this.cmbNrRaportu.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbNrRaportu.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbNrRaportu.Size = new System.Drawing.Size(200, 21);
            this.cmbNrRaportu.TabIndex = 1;
            this.cmbNrRaportu.ValueMember = "NrRaportu";
            this.cmbNrRaportu.BtnSzukajClick += new System.EventHandler(this.cmbNrRaportu_BtnSzukajClick);
            // 
            // bdsRaporty
            // 
            this.bdsRaporty.DataMember = "KPRaportyTytuly";
            this.bdsRaporty.DataSource = this.dsRaportyWykaz;
            this.bdsRaporty.Filter = "";
            this.bdsRaporty.CurrentChanged += new System.EventHandler(this.bdsRaporty_CurrentChanged);
            // 
            // dsRaportyWykaz
            // 
            this.dsRaportyWykaz.DataSetName = "DSRaportyWykaz";
            this.dsRaportyWykaz.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Raport:";
            // 
            // cmbRejestrLP
            // 
            this.cmbRejestrLP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbRejestrLP.DataSource = this.bdsRejestrLP;
            this.cmbRejestrLP.DisplayMember = "Opis";
            this.cmbRejestrLP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRejestrLP.FormattingEnabled = true;
            this.cmbRejestrLP.Location = new System.Drawing.Point(726, 7);
            this.cmbRejestrLP.Name = "cmbRejestrLP";
            this.cmbRejestrLP.Size = new System.Drawing.Size(135, 21);
            this.cmbRejestrLP.TabIndex = 4;
            this.cmbRejestrLP.ValueMember = "Kod";
            // 
            // bdsRejestrLP
            // 
            this.bdsRejestrLP.DataSource = typeof(Infra.Typy.KodOpis);
            this.bdsRejestrLP.CurrentChanged += new System.EventHandler(this.bdsRejestrLP_CurrentChanged);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(632, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Rejestr listy płac:";
            // 
            // numRok
            // 
            this.numRok.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numRok.Location = new System.Drawing.Point(159, 7);
            this.numRok.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numRok.Minimum = new decimal(new int[] {
            1900,
            0,
            0,
            0});
            this.numRok.Name = "numRok";
            this.numRok.Size = new System.Drawing.Size(100, 20);
            this.numRok.TabIndex = 1;
            this.numRok.Value = new decimal(new int[] {
            1900,
            0,
            0,
            0});
            this.numRok.ValueChanged += new System.EventHandler(this.numRok_ValueChanged);
            // 
            // ucSiatka
            // 
            this.ucSiatka.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSiatka.Location = new System.Drawing.Point(3, 3);
            this.ucSiatka.Name = "ucSiatka";
            this.ucSiatka.Size = new System.Drawing.Size(978, 336);
            this.ucSiatka.TabIndex = 1;
            // 
            // ds
            // 
            this.ds.DataSetName = "DSRaportyPlacoweWydruk";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnDrukuj);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 425);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(984, 38);
            this.panel2.TabIndex = 1;
            // 
            // btnDrukuj
            // 
            this.btnDrukuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDrukuj.Image = global::Infra.KP.Properties.Resources.Drukowanie;
            this.btnDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDrukuj.Location = new System.Drawing.Point(897, 6);
            this.btnDrukuj.Name = "btnDrukuj";
            this.btnDrukuj.Size = new System.Drawing.Size(75, 23);
            this.btnDrukuj.TabIndex = 0;
            this.btnDrukuj.Text = "&Drukuj";
            this.btnDrukuj.UseVisualStyleBackColor = true;
            this.btnDrukuj.Click += new System.EventHandler(this.btnDrukuj_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.ucSiatka, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblBrakUprawnienDoUmowy, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 70);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(984, 355);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // lblBrakUprawnienDoUmowy
            // 
            this.lblBrakUprawnienDoUmowy.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblBrakUprawnienDoUmowy.AutoSize = true;
            this.lblBrakUprawnienDoUmowy.Location = new System.Drawing.Point(426, 342);
            this.lblBrakUprawnienDoUmowy.Name = "lblBrakUprawnienDoUmowy";
            this.lblBrakUprawnienDoUmowy.Size = new System.Drawing.Size(132, 13);
            this.lblBrakUprawnienDoUmowy.TabIndex = 2;
            this.lblBrakUprawnienDoUmowy.Text = "Brak uprawnień do umowy";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 7;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.cmbGrupaUmow, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.cmbRodzajOkresu, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.numRok, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.pnlOkresDowolny, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.label2, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.cmbRejestrLP, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblGrupaUmowOpis, 5, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(984, 35);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // cmbRodzajOkresu
            // 
            this.cmbRodzajOkresu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbRodzajOkresu.DataSource = this.bdsOkresRodzaj;
            this.cmbRodzajOkresu.DisplayMember = "Opis";
            this.cmbRodzajOkresu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRodzajOkresu.FormattingEnabled = true;
            this.cmbRodzajOkresu.Location = new System.Drawing.Point(3, 7);
            this.cmbRodzajOkresu.Name = "cmbRodzajOkresu";
            this.cmbRodzajOkresu.Size = new System.Drawing.Size(150, 21);
            this.cmbRodzajOkresu.TabIndex = 0;
            this.cmbRodzajOkresu.ValueMember = "Kod";
            this.cmbRodzajOkresu.SelectedIndexChanged += new System.EventHandler(this.cmbRodzajOkresu_SelectedIndexChanged);
            // 
            // bdsOkresRodzaj
            // 
            this.bdsOkresRodzaj.DataSource = typeof(Infra.Typy.KodOpis);
            // 
            // pnlOkresDowolny
            // 
            this.pnlOkresDowolny.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlOkresDowolny.AutoSize = true;
            this.pnlOkresDowolny.ColumnCount = 5;
            this.pnlOkresDowolny.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pnlOkresDowolny.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.pnlOkresDowolny.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pnlOkresDowolny.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.pnlOkresDowolny.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pnlOkresDowolny.Controls.Add(this.label4, 0, 0);
            this.pnlOkresDowolny.Controls.Add(this.label5, 2, 0);
            this.pnlOkresDowolny.Controls.Add(this.ideOkresOd, 1, 0);
            this.pnlOkresDowolny.Controls.Add(this.ideOkresDo, 3, 0);
            this.pnlOkresDowolny.Controls.Add(this.btnOdswiez, 4, 0);
            this.pnlOkresDowolny.Location = new System.Drawing.Point(262, 3);
            this.pnlOkresDowolny.Margin = new System.Windows.Forms.Padding(0);
            this.pnlOkresDowolny.Name = "pnlOkresDowolny";
            this.pnlOkresDowolny.RowCount = 1;
            this.pnlOkresDowolny.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlOkresDowolny.Size = new System.Drawing.Size(367, 29);
            this.pnlOkresDowolny.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(22, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "od:";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(151, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(22, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "do:";
            // 
            // ideOkresOd
            // 
            this.ideOkresOd._NazwaPola = "okres od";
            this.ideOkresOd._Wymagane = true;
            this.ideOkresOd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.ideOkresOd.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.ideOkresOd.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            // 
            // 
            // 
            this.ideOkresOd.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.ideOkresOd.EmptyAsNull = true;
            this.ideOkresOd.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.ideOkresOd.Location = new System.Drawing.Point(28, 4);
            this.ideOkresOd.Name = "ideOkresOd";
            this.ideOkresOd.Size = new System.Drawing.Size(120, 20);
            this.ideOkresOd.TabIndex = 1;
            this.ideOkresOd.Tag = null;
            // 
            // ideOkresDo
            // 
            this.ideOkresDo._NazwaPola = "okres do";
            this.ideOkresDo._Wymagane = true;
            this.ideOkresDo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.ideOkresDo.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.ideOkresDo.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            // 
            // 
            // 
            this.ideOkresDo.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.ideOkresDo.EmptyAsNull = true;
            this.ideOkresDo.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.ideOkresDo.Location = new System.Drawing.Point(176, 4);
            this.ideOkresDo.Name = "ideOkresDo";
            this.ideOkresDo.Size = new System.Drawing.Size(120, 20);
            this.ideOkresDo.TabIndex = 3;
            this.ideOkresDo.Tag = null;
            this.ideOkresDo._CustomValidation += new Infra.Formy.ValidateControl(this.ideOkresDo__CustomValidation);
            // 
            // btnOdswiez
            // 
            this.btnOdswiez.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOdswiez.Image = global::Infra.KP.Properties.Resources.refresh;
            this.btnOdswiez.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOdswiez.Location = new System.Drawing.Point(299, 3);
            this.btnOdswiez.Name = "btnOdswiez";
            this.btnOdswiez.Size = new System.Drawing.Size(65, 23);
            this.btnOdswiez.TabIndex = 4;
            this.btnOdswiez.Text = "&Pokaż";
            this.btnOdswiez.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOdswiez.UseVisualStyleBackColor = true;
            this.btnOdswiez.Click += new System.EventHandler(this.btnPokaz_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.cmbPoziomSumowaniaSkladniki, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.cmbNrRaportu, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.label1, 2, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 35);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(984, 35);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // cmbPoziomSumowaniaSkladniki
            // 
            this.cmbPoziomSumowaniaSkladniki.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbPoziomSumowaniaSkladniki.DataSource = this.bdsPoziomSumowaniaSkladniki;
            this.cmbPoziomSumowaniaSkladniki.DisplayMember = "Opis";
            this.cmbPoziomSumowaniaSkladniki.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPoziomSumowaniaSkladniki.FormattingEnabled = true;
            this.cmbPoziomSumowaniaSkladniki.Location = new System.Drawing.Point(332, 7);
            this.cmbPoziomSumowaniaSkladniki.Name = "cmbPoziomSumowaniaSkladniki";
            this.cmbPoziomSumowaniaSkladniki.Size = new System.Drawing.Size(226, 21);
            this.cmbPoziomSumowaniaSkladniki.TabIndex = 3;
            this.cmbPoziomSumowaniaSkladniki.ValueMember = "Kod";
            // 
            // bdsPoziomSumowaniaSkladniki
            // 
            this.bdsPoziomSumowaniaSkladniki.DataSource = typeof(Infra.Typy.KodOpis);
            this.bdsPoziomSumowaniaSkladniki.CurrentChanged += new System.EventHandler(this.bdsPoziomSumowaniaSkladniki_CurrentChanged);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(257, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Wariant sum:";
            // 
            // pnlParametry
            // 
            this.pnlParametry.ColumnCount = 1;
            this.pnlParametry.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlParametry.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.pnlParametry.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.pnlParametry.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlParametry.Location = new System.Drawing.Point(0, 0);
            this.pnlParametry.Name = "pnlParametry";
            this.pnlParametry.RowCount = 2;
            this.pnlParametry.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pnlParametry.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pnlParametry.Size = new System.Drawing.Size(984, 70);
            this.pnlParametry.TabIndex = 0;
            // 
            // bdsGrupaUmow
            // 
            this.bdsGrupaUmow.DataSource = typeof(Infra.Typy.KodOpis);
            this.bdsGrupaUmow.CurrentChanged += new System.EventHandler(this.bdsGrupaUmow_CurrentChanged);
            // 
            // lblGrupaUmowOpis
            // 
            this.lblGrupaUmowOpis.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblGrupaUmowOpis.AutoSize = true;
            this.lblGrupaUmowOpis.Location = new System.Drawing.Point(867, 11);
            this.lblGrupaUmowOpis.Name = "lblGrupaUmowOpis";
            this.lblGrupaUmowOpis.Size = new System.Drawing.Size(45, 13);
            this.lblGrupaUmowOpis.TabIndex = 5;
            this.lblGrupaUmowOpis.Text = "Umowy:";
            // 
            // cmbGrupaUmow
            // 
            this.cmbGrupaUmow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbGrupaUmow.DataSource = this.bdsGrupaUmow;
            this.cmbGrupaUmow.DisplayMember = "Opis";
            this.cmbGrupaUmow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGrupaUmow.FormattingEnabled = true;
            this.cmbGrupaUmow.Location = new System.Drawing.Point(918, 7);
            this.cmbGrupaUmow.Name = "cmbGrupaUmow";
            this.cmbGrupaUmow.Size = new System.Drawing.Size(100, 21);
            this.cmbGrupaUmow.TabIndex = 6;
            this.cmbGrupaUmow.ValueMember = "Kod";
            // 
            // FrmPlaZarobki
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 587);
            this.Name = "FrmPlaZarobki";
            this.Text = "Kartoteka zarobkowa";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPlaZarobki_FormClosing);
            this.Load += new System.EventHandler(this.FrmPlaZarobki_Load);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.panelFormularz.ResumeLayout(false);
            this.panelNazwiskoImiona.ResumeLayout(false);
            this.groupNazwiskoImiona.ResumeLayout(false);
            this.groupNazwiskoImiona.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWybraneOsoby)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRaporty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRaportyWykaz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRejestrLP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsOkresRodzaj)).EndInit();
            this.pnlOkresDowolny.ResumeLayout(false);
            this.pnlOkresDowolny.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ideOkresOd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideOkresDo)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPoziomSumowaniaSkladniki)).EndInit();
            this.pnlParametry.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsGrupaUmow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infra.Formy.InfraCombo cmbNrRaportu;
        private System.Windows.Forms.BindingSource bdsRaporty;
        private Infra.KP.RaportyOZatrudnionych.DSRaportyWykaz dsRaportyWykaz;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbRejestrLP;
        private System.Windows.Forms.BindingSource bdsRejestrLP;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numRok;

        private Infra.KP.RaportyPlacowe.UcWydrukSiatka ucSiatka;
        private Infra.KP.RaportyPlacowe.DSRaportyPlacoweWydruk ds;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnDrukuj;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.ComboBox cmbRodzajOkresu;
        private System.Windows.Forms.TableLayoutPanel pnlOkresDowolny;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private Infra.Formy.InfraDateEdit ideOkresOd;
        private Infra.Formy.InfraDateEdit ideOkresDo;
        private System.Windows.Forms.BindingSource bdsOkresRodzaj;
        private System.Windows.Forms.Label lblBrakUprawnienDoUmowy;
        private System.Windows.Forms.Button btnOdswiez;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbPoziomSumowaniaSkladniki;
        private System.Windows.Forms.BindingSource bdsPoziomSumowaniaSkladniki;
        private System.Windows.Forms.TableLayoutPanel pnlParametry;
        private System.Windows.Forms.ComboBox cmbGrupaUmow;
        private System.Windows.Forms.Label lblGrupaUmowOpis;
        private System.Windows.Forms.BindingSource bdsGrupaUmow;
    }
}
