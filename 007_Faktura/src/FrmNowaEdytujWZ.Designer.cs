namespace Faktura
{
    partial class FrmNowaEdytujWZ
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
            C1.Win.C1List.Style style1 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNowaEdytujWZ));
            C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style9 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style10 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style11 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style12 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style13 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style14 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style15 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style16 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style17 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style18 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style19 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style20 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style21 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style22 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style23 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style24 = new C1.Win.C1List.Style();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnUsuń = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnZmien = new System.Windows.Forms.Button();
            this.btnNowy = new System.Windows.Forms.Button();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.bdsMagazyny = new System.Windows.Forms.BindingSource(this.components);
            this.bdsZaklady = new System.Windows.Forms.BindingSource(this.components);
            this.dsMelvoniaFakt = new Faktura.DSMelvoniaFakt();
            this.tbxNazwaZakladu = new System.Windows.Forms.TextBox();
            this.cbSZakl = new Infra.Formy.InfraC1Combo();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxNazwaMagazynu = new System.Windows.Forms.TextBox();
            this.cbSMag = new Infra.Formy.InfraC1Combo();
            this.label3 = new System.Windows.Forms.Label();
            this.tbxFMiesRok = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbxEMiesRok = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbxTrescMelvonia = new System.Windows.Forms.TextBox();
            this.tbxKth = new System.Windows.Forms.TextBox();
            this.tbxKthNazwa = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbxNrDow = new Infra.Formy.InfraC1Combo();
            this.bdsNrDok = new System.Windows.Forms.BindingSource(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.grid = new Infra.Formy.InfraFlexGrid();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsMagazyny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsZaklady)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMelvoniaFakt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSZakl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSMag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxNrDow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsNrDok)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnUsuń);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.btnZmien);
            this.panel1.Controls.Add(this.btnNowy);
            this.panel1.Controls.Add(this.ifeExtender);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 565);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(890, 48);
            this.panel1.TabIndex = 70;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Faktura.Properties.Resources.zamknij;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(788, 11);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(86, 23);
            this.btnAnuluj.TabIndex = 26;
            this.btnAnuluj.Text = "&Przerwij";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnUsuń
            // 
            this.btnUsuń.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUsuń.Image = global::Faktura.Properties.Resources.Usuwanie;
            this.btnUsuń.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUsuń.Location = new System.Drawing.Point(386, 11);
            this.btnUsuń.Name = "btnUsuń";
            this.btnUsuń.Size = new System.Drawing.Size(100, 23);
            this.btnUsuń.TabIndex = 76;
            this.btnUsuń.Text = "&Usuń";
            this.btnUsuń.UseVisualStyleBackColor = true;
            this.btnUsuń.Click += new System.EventHandler(this.btnUsuń_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Image = global::Faktura.Properties.Resources.button_OK;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Location = new System.Drawing.Point(682, 11);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(79, 23);
            this.btnOk.TabIndex = 25;
            this.btnOk.Text = "&O.K.";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnZmien
            // 
            this.btnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZmien.Image = global::Faktura.Properties.Resources.Modyfikacja;
            this.btnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZmien.Location = new System.Drawing.Point(280, 11);
            this.btnZmien.Name = "btnZmien";
            this.btnZmien.Size = new System.Drawing.Size(100, 23);
            this.btnZmien.TabIndex = 75;
            this.btnZmien.Text = "&Zmień";
            this.btnZmien.UseVisualStyleBackColor = true;
            this.btnZmien.Visible = false;
            this.btnZmien.Click += new System.EventHandler(this.btnZmien_Click);
            // 
            // btnNowy
            // 
            this.btnNowy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNowy.Image = global::Faktura.Properties.Resources.Dopisywanie;
            this.btnNowy.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNowy.Location = new System.Drawing.Point(174, 11);
            this.btnNowy.Name = "btnNowy";
            this.btnNowy.Size = new System.Drawing.Size(100, 23);
            this.btnNowy.TabIndex = 74;
            this.btnNowy.Text = "&Dopisz";
            this.btnNowy.UseVisualStyleBackColor = true;
            this.btnNowy.Click += new System.EventHandler(this.btnNowy_Click);
            // 
            // ifeExtender
            // 
            this.ifeExtender.Location = new System.Drawing.Point(12, 26);
            this.ifeExtender.Name = "ifeExtender";
            this.ifeExtender.Size = new System.Drawing.Size(446, 18);
            this.ifeExtender.SupressKeyEvents = false;
            this.ifeExtender.TabIndex = 15;
            this.ifeExtender.TabStop = false;
            // 
            // bdsMagazyny
            // 
            this.bdsMagazyny.DataMember = "szakl_smag";
            this.bdsMagazyny.DataSource = this.bdsZaklady;
            // 
            // bdsZaklady
            // 
            this.bdsZaklady.DataMember = "szakl";
            this.bdsZaklady.DataSource = this.dsMelvoniaFakt;
            // 
            // dsMelvoniaFakt
            // 
            this.dsMelvoniaFakt.DataSetName = "DSMelvoniaFakt";
            this.dsMelvoniaFakt.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tbxNazwaZakladu
            // 
            this.tbxNazwaZakladu.Location = new System.Drawing.Point(166, 12);
            this.tbxNazwaZakladu.Name = "tbxNazwaZakladu";
            this.tbxNazwaZakladu.ReadOnly = true;
            this.tbxNazwaZakladu.Size = new System.Drawing.Size(228, 20);
            this.tbxNazwaZakladu.TabIndex = 72;
            // 
            // cbSZakl
            // 
            this.cbSZakl._NazwaPola = "Zakład";
            this.cbSZakl._PierwszaWartosc = -1;
            this.cbSZakl._Wymagane = true;
            this.cbSZakl.AddItemSeparator = ';';
            this.cbSZakl.AutoCompletion = true;
            this.cbSZakl.AutoDropDown = true;
            this.cbSZakl.Caption = "";
            this.cbSZakl.CaptionHeight = 17;
            this.cbSZakl.CaptionStyle = style1;
            this.cbSZakl.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cbSZakl.ColumnCaptionHeight = 17;
            this.cbSZakl.ColumnFooterHeight = 17;
            this.cbSZakl.ContentHeight = 15;
            this.cbSZakl.DataSource = this.bdsZaklady;
            this.cbSZakl.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cbSZakl.DisplayMember = "SyZak";
            this.cbSZakl.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.LeftDown;
            this.cbSZakl.DropDownWidth = 400;
            this.cbSZakl.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cbSZakl.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbSZakl.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cbSZakl.EditorHeight = 15;
            this.cbSZakl.EvenRowStyle = style2;
            this.cbSZakl.FooterStyle = style3;
            this.cbSZakl.HeadingStyle = style4;
            this.cbSZakl.HighLightRowStyle = style5;
            this.cbSZakl.Images.Add(((System.Drawing.Image)(resources.GetObject("cbSZakl.Images"))));
            this.cbSZakl.ItemHeight = 15;
            this.cbSZakl.KolumnaOpisu = "NaZak";
            this.cbSZakl.KontrolkaOpisu = this.tbxNazwaZakladu;
            this.cbSZakl.Location = new System.Drawing.Point(50, 12);
            this.cbSZakl.MatchEntryTimeout = ((long)(2000));
            this.cbSZakl.MaxDropDownItems = ((short)(20));
            this.cbSZakl.MaxLength = 5;
            this.cbSZakl.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cbSZakl.Name = "cbSZakl";
            this.cbSZakl.NullText = null;
            this.cbSZakl.OddRowStyle = style6;
            this.cbSZakl.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbSZakl.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbSZakl.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cbSZakl.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cbSZakl.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cbSZakl.SelectedStyle = style7;
            this.cbSZakl.Size = new System.Drawing.Size(110, 21);
            this.cbSZakl.Style = style8;
            this.cbSZakl.TabIndex = 2;
            this.cbSZakl.ValueMember = "SyZak";
            this.cbSZakl.PropBag = resources.GetString("cbSZakl.PropBag");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 73;
            this.label1.Text = "Zakład";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(459, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 74;
            this.label2.Text = "Magazyn";
            // 
            // tbxNazwaMagazynu
            // 
            this.tbxNazwaMagazynu.Location = new System.Drawing.Point(626, 12);
            this.tbxNazwaMagazynu.Name = "tbxNazwaMagazynu";
            this.tbxNazwaMagazynu.ReadOnly = true;
            this.tbxNazwaMagazynu.Size = new System.Drawing.Size(228, 20);
            this.tbxNazwaMagazynu.TabIndex = 76;
            // 
            // cbSMag
            // 
            this.cbSMag._NazwaPola = "Magazyn";
            this.cbSMag._PierwszaWartosc = -1;
            this.cbSMag._Wymagane = true;
            this.cbSMag.AddItemSeparator = ';';
            this.cbSMag.AutoCompletion = true;
            this.cbSMag.AutoDropDown = true;
            this.cbSMag.Caption = "";
            this.cbSMag.CaptionHeight = 17;
            this.cbSMag.CaptionStyle = style9;
            this.cbSMag.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cbSMag.ColumnCaptionHeight = 17;
            this.cbSMag.ColumnFooterHeight = 17;
            this.cbSMag.ContentHeight = 15;
            this.cbSMag.DataSource = this.bdsMagazyny;
            this.cbSMag.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cbSMag.DisplayMember = "SyMag";
            this.cbSMag.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.LeftDown;
            this.cbSMag.DropDownWidth = 400;
            this.cbSMag.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cbSMag.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbSMag.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cbSMag.EditorHeight = 15;
            this.cbSMag.EvenRowStyle = style10;
            this.cbSMag.FooterStyle = style11;
            this.cbSMag.HeadingStyle = style12;
            this.cbSMag.HighLightRowStyle = style13;
            this.cbSMag.Images.Add(((System.Drawing.Image)(resources.GetObject("cbSMag.Images"))));
            this.cbSMag.ItemHeight = 15;
            this.cbSMag.KolumnaOpisu = "NaMag";
            this.cbSMag.KontrolkaOpisu = this.tbxNazwaMagazynu;
            this.cbSMag.Location = new System.Drawing.Point(510, 12);
            this.cbSMag.MatchEntryTimeout = ((long)(2000));
            this.cbSMag.MaxDropDownItems = ((short)(20));
            this.cbSMag.MaxLength = 5;
            this.cbSMag.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cbSMag.Name = "cbSMag";
            this.cbSMag.NullText = null;
            this.cbSMag.OddRowStyle = style14;
            this.cbSMag.ReadOnlyBackColor = System.Drawing.Color.White;
            this.cbSMag.ReadOnlyForeColor = System.Drawing.Color.Black;
            this.cbSMag.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cbSMag.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cbSMag.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cbSMag.SelectedStyle = style15;
            this.cbSMag.Size = new System.Drawing.Size(110, 21);
            this.cbSMag.Style = style16;
            this.cbSMag.TabIndex = 3;
            this.cbSMag.ValueMember = "SyMag";
            this.cbSMag.Leave += new System.EventHandler(this.cbSMag_Leave);
            this.cbSMag.PropBag = resources.GetString("cbSMag.PropBag");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(141, 13);
            this.label3.TabIndex = 77;
            this.label3.Text = "W module faktura (mies/rok)";
            // 
            // tbxFMiesRok
            // 
            this.tbxFMiesRok.Location = new System.Drawing.Point(166, 40);
            this.tbxFMiesRok.Name = "tbxFMiesRok";
            this.tbxFMiesRok.ReadOnly = true;
            this.tbxFMiesRok.Size = new System.Drawing.Size(100, 20);
            this.tbxFMiesRok.TabIndex = 78;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(459, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(138, 13);
            this.label4.TabIndex = 79;
            this.label4.Text = "W module MELVONIA (mies/rok)";
            // 
            // tbxEMiesRok
            // 
            this.tbxEMiesRok.Location = new System.Drawing.Point(626, 40);
            this.tbxEMiesRok.Name = "tbxEMiesRok";
            this.tbxEMiesRok.ReadOnly = true;
            this.tbxEMiesRok.Size = new System.Drawing.Size(100, 20);
            this.tbxEMiesRok.TabIndex = 80;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(43, 107);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(114, 13);
            this.label5.TabIndex = 81;
            this.label5.Text = "Treść (dokument WZ):";
            // 
            // tbxTrescMelvonia
            // 
            this.tbxTrescMelvonia.Location = new System.Drawing.Point(166, 104);
            this.tbxTrescMelvonia.MaxLength = 30;
            this.tbxTrescMelvonia.Name = "tbxTrescMelvonia";
            this.tbxTrescMelvonia.Size = new System.Drawing.Size(228, 20);
            this.tbxTrescMelvonia.TabIndex = 82;
            // 
            // tbxKth
            // 
            this.tbxKth.Location = new System.Drawing.Point(510, 104);
            this.tbxKth.Name = "tbxKth";
            this.tbxKth.ReadOnly = true;
            this.tbxKth.Size = new System.Drawing.Size(110, 20);
            this.tbxKth.TabIndex = 83;
            // 
            // tbxKthNazwa
            // 
            this.tbxKthNazwa.Location = new System.Drawing.Point(626, 104);
            this.tbxKthNazwa.Name = "tbxKthNazwa";
            this.tbxKthNazwa.ReadOnly = true;
            this.tbxKthNazwa.Size = new System.Drawing.Size(228, 20);
            this.tbxKthNazwa.TabIndex = 84;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(43, 136);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(86, 13);
            this.label6.TabIndex = 85;
            this.label6.Text = "Treść na faktirze";
            this.label6.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(166, 133);
            this.textBox1.MaxLength = 512;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(688, 20);
            this.textBox1.TabIndex = 86;
            this.textBox1.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(43, 78);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 13);
            this.label7.TabIndex = 87;
            this.label7.Text = "Dokument WZ nr";
            // 
            // cbxNrDow
            // 
            this.cbxNrDow._NazwaPola = "NrWZ";
            this.cbxNrDow._PierwszaWartosc = -1;
            this.cbxNrDow._PozwalajNaPustyWybor = true;
            this.cbxNrDow._Wymagane = false;
            this.cbxNrDow.AddItemSeparator = ';';
            this.cbxNrDow.AutoCompletion = true;
            this.cbxNrDow.AutoDropDown = true;
            this.cbxNrDow.Caption = "";
            this.cbxNrDow.CaptionHeight = 17;
            this.cbxNrDow.CaptionStyle = style17;
            this.cbxNrDow.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cbxNrDow.ColumnCaptionHeight = 17;
            this.cbxNrDow.ColumnFooterHeight = 17;
            this.cbxNrDow.ColumnWidth = 100;
            this.cbxNrDow.ContentHeight = 15;
            this.cbxNrDow.DataSource = this.bdsNrDok;
            this.cbxNrDow.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cbxNrDow.DisplayMember = "NrDok";
            this.cbxNrDow.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.LeftDown;
            this.cbxNrDow.DropDownWidth = 400;
            this.cbxNrDow.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cbxNrDow.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbxNrDow.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cbxNrDow.EditorHeight = 15;
            this.cbxNrDow.EvenRowStyle = style18;
            this.cbxNrDow.FooterStyle = style19;
            this.cbxNrDow.HeadingStyle = style20;
            this.cbxNrDow.HighLightRowStyle = style21;
            this.cbxNrDow.Images.Add(((System.Drawing.Image)(resources.GetObject("cbxNrDow.Images"))));
            this.cbxNrDow.ItemHeight = 15;
            this.cbxNrDow.Location = new System.Drawing.Point(166, 73);
            this.cbxNrDow.MatchEntryTimeout = ((long)(2000));
            this.cbxNrDow.MaxDropDownItems = ((short)(20));
            this.cbxNrDow.MaxLength = 5;
            this.cbxNrDow.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cbxNrDow.Name = "cbxNrDow";
            this.cbxNrDow.NullText = null;
            this.cbxNrDow.OddRowStyle = style22;
            this.cbxNrDow.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbxNrDow.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbxNrDow.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cbxNrDow.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cbxNrDow.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cbxNrDow.SelectedStyle = style23;
            this.cbxNrDow.Size = new System.Drawing.Size(100, 21);
            this.cbxNrDow.Style = style24;
            this.cbxNrDow.TabIndex = 4;
            this.cbxNrDow.ValueMember = "NrDok";
            this.cbxNrDow.PropBag = resources.GetString("cbxNrDow.PropBag");
            // 
            // bdsNrDok
            // 
            this.bdsNrDok.AllowNew = true;
            this.bdsNrDok.DataMember = "NumeryWZ";
            this.bdsNrDok.DataSource = this.dsMelvoniaFakt;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tbxNazwaZakladu);
            this.panel2.Controls.Add(this.cbxNrDow);
            this.panel2.Controls.Add(this.cbSZakl);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.textBox1);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.cbSMag);
            this.panel2.Controls.Add(this.tbxKthNazwa);
            this.panel2.Controls.Add(this.tbxNazwaMagazynu);
            this.panel2.Controls.Add(this.tbxKth);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.tbxTrescMelvonia);
            this.panel2.Controls.Add(this.tbxFMiesRok);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.tbxEMiesRok);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(890, 164);
            this.panel2.TabIndex = 1;
            // 
            // grid
            // 
            this.grid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grid.AllowFreezing = C1.Win.C1FlexGrid.AllowFreezingEnum.None;
            this.grid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grid.AutoSearchDelay = 5D;
            this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
            this.grid.DataSource = this.bds;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.FiltrIgnorujKolumne = null;
            this.grid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grid.Location = new System.Drawing.Point(0, 164);
            this.grid.Name = "grid";
            this.grid.OriginalFilter = "";
            this.grid.Rows.Count = 2;
            this.grid.Rows.DefaultSize = 17;
            this.grid.Rows.Fixed = 2;
            this.grid.Size = new System.Drawing.Size(890, 401);
            this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
            this.grid.TabIndex = 77;
            // 
            // bds
            // 
            this.bds.DataMember = "Tran";
            this.bds.DataSource = this.dsMelvoniaFakt;
            // 
            // FrmNowaEdytujWZ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(890, 613);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FrmNowaEdytujWZ";
            this.Text = "Edycja dokumentu WZ";
            this.Shown += new System.EventHandler(this.FrmNowaEdytujWZ_Shown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsMagazyny)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsZaklady)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMelvoniaFakt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSZakl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSMag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxNrDow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsNrDok)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOk;
        private Infra.Formy.InfraFormExtender ifeExtender;
        private Faktura.DSMelvoniaFakt dsMelvoniaFakt;
        private System.Windows.Forms.BindingSource bdsZaklady;
        private System.Windows.Forms.BindingSource bdsMagazyny;
        private System.Windows.Forms.TextBox tbxNazwaZakladu;
        private Infra.Formy.InfraC1Combo cbSZakl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbxNazwaMagazynu;
        private Infra.Formy.InfraC1Combo cbSMag;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbxFMiesRok;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbxEMiesRok;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbxTrescMelvonia;
        private System.Windows.Forms.TextBox tbxKth;
        private System.Windows.Forms.TextBox tbxKthNazwa;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label7;
        private Infra.Formy.InfraC1Combo cbxNrDow;
        private System.Windows.Forms.BindingSource bdsNrDok;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnUsuń;
        private System.Windows.Forms.Button btnZmien;
        private System.Windows.Forms.Button btnNowy;
        private Infra.Formy.InfraFlexGrid grid;
        private System.Windows.Forms.BindingSource bds;
    }
}
