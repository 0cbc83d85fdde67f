namespace Infra.NEM
{
    partial class FrmEMKAIMDM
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSyMat = new System.Windows.Forms.Button();
            this.txtProcAkcyzy = new Infra.Formy.InfraTextBox();
            this.chkAktywny = new System.Windows.Forms.CheckBox();
            this.txtGatunek = new Infra.Formy.InfraTextBox();
            this.txtNorma = new Infra.Formy.InfraTextBox();
            this.txtNrKatal = new Infra.Formy.InfraTextBox();
            this.txtOpisAs = new Infra.Formy.InfraTextBox();
            this.txtPKWiU = new Infra.Formy.InfraTextBox();
            this.cmbPozVAT = new Infra.Formy.InfraCombo();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.dsxTabVat = new Infra.GarmeTor.DSXTabVat();
            this.txtPrzel2 = new Infra.Formy.NumBox();
            this.txtJeMiW = new Infra.Formy.NumBox();
            this.txtPrzel3 = new Infra.Formy.NumBox();
            this.pskJeMi3 = new Infra.Formy.ProstySlownikKontrolka();
            this.pskJeMi2 = new Infra.Formy.ProstySlownikKontrolka();
            this.pskSyJeMi = new Infra.Formy.ProstySlownikKontrolka();
            this.pskSyTypAsort = new Infra.Formy.ProstySlownikKontrolka();
            this.pskSyGrAsort = new Infra.Formy.ProstySlownikKontrolka();
            this.pskSyRoAs = new Infra.Formy.ProstySlownikKontrolka();
            this.txtNaMat = new Infra.Formy.InfraTextBox();
            this.txtSyMat = new Infra.Formy.InfraTextBox();
            this.txtOper = new System.Windows.Forms.TextBox();
            this.txtDataCzas = new System.Windows.Forms.TextBox();
            this.lblOpisOper = new System.Windows.Forms.Label();
            this.lblOpisDataCzas = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtProcVAT = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.ifeExtend = new Infra.Formy.InfraFormExtender(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProcAkcyzy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGatunek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNorma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrKatal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpisAs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPKWiU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsxTabVat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaMat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSyMat)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSyMat);
            this.groupBox1.Controls.Add(this.txtProcAkcyzy);
            this.groupBox1.Controls.Add(this.chkAktywny);
            this.groupBox1.Controls.Add(this.txtGatunek);
            this.groupBox1.Controls.Add(this.txtNorma);
            this.groupBox1.Controls.Add(this.txtNrKatal);
            this.groupBox1.Controls.Add(this.txtOpisAs);
            this.groupBox1.Controls.Add(this.txtPKWiU);
            this.groupBox1.Controls.Add(this.cmbPozVAT);
            this.groupBox1.Controls.Add(this.txtPrzel2);
            this.groupBox1.Controls.Add(this.txtJeMiW);
            this.groupBox1.Controls.Add(this.txtPrzel3);
            this.groupBox1.Controls.Add(this.pskJeMi3);
            this.groupBox1.Controls.Add(this.pskJeMi2);
            this.groupBox1.Controls.Add(this.pskSyJeMi);
            this.groupBox1.Controls.Add(this.pskSyTypAsort);
            this.groupBox1.Controls.Add(this.pskSyGrAsort);
            this.groupBox1.Controls.Add(this.pskSyRoAs);
            this.groupBox1.Controls.Add(this.txtNaMat);
            this.groupBox1.Controls.Add(this.txtSyMat);
            this.groupBox1.Controls.Add(this.txtOper);
            this.groupBox1.Controls.Add(this.txtDataCzas);
            this.groupBox1.Controls.Add(this.lblOpisOper);
            this.groupBox1.Controls.Add(this.lblOpisDataCzas);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txtProcVAT);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(648, 548);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dane kartoteki";
            // 
            // btnSyMat
            // 
            this.btnSyMat.Location = new System.Drawing.Point(558, 26);
            this.btnSyMat.Name = "btnSyMat";
            this.btnSyMat.Size = new System.Drawing.Size(65, 23);
            this.btnSyMat.TabIndex = 2;
            this.btnSyMat.Text = "&Ustal";
            this.btnSyMat.UseVisualStyleBackColor = true;
            this.btnSyMat.Click += new System.EventHandler(this.btnSyMat_Click);
            // 
            // txtProcAkcyzy
            // 
            this.txtProcAkcyzy._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtProcAkcyzy._NazwaPola = "Procent akcyzy";
            this.txtProcAkcyzy._PoleWymagane = false;
            this.txtProcAkcyzy._PowiekszajPierwszaLitere = false;
            this.txtProcAkcyzy.EditMask = null;
            this.txtProcAkcyzy.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtProcAkcyzy.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtProcAkcyzy.ErrorInfo.ShowErrorMessage = false;
            this.txtProcAkcyzy.Location = new System.Drawing.Point(197, 338);
            this.txtProcAkcyzy.Name = "txtProcAkcyzy";
            this.txtProcAkcyzy.NullText = "0";
            this.txtProcAkcyzy.Size = new System.Drawing.Size(136, 20);
            this.txtProcAkcyzy.TabIndex = 27;
            this.txtProcAkcyzy.Tag = null;
            this.txtProcAkcyzy.Text = "0";
            this.txtProcAkcyzy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtProcAkcyzy.TextDetached = true;
            this.txtProcAkcyzy.Value = "0";
            this.txtProcAkcyzy.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
            this.txtProcAkcyzy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProcAkcyzy_KeyPress);
            this.txtProcAkcyzy.TextChanged += new System.EventHandler(this.txtProcAkcyzy_TextChanged);
            // 
            // chkAktywny
            // 
            this.chkAktywny.AutoSize = true;
            this.chkAktywny.Checked = true;
            this.chkAktywny.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAktywny.Location = new System.Drawing.Point(197, 495);
            this.chkAktywny.Name = "chkAktywny";
            this.chkAktywny.Size = new System.Drawing.Size(15, 14);
            this.chkAktywny.TabIndex = 39;
            this.chkAktywny.UseVisualStyleBackColor = true;
            // 
            // txtGatunek
            // 
            this.txtGatunek._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtGatunek._NazwaPola = "Gatunek";
            this.txtGatunek._PoleWymagane = false;
            this.txtGatunek._PowiekszajPierwszaLitere = false;
            this.txtGatunek.EditMask = null;
            this.txtGatunek.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtGatunek.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtGatunek.ErrorInfo.ShowErrorMessage = false;
            this.txtGatunek.Location = new System.Drawing.Point(197, 467);
            this.txtGatunek.MaxLength = 20;
            this.txtGatunek.Name = "txtGatunek";
            this.txtGatunek.NullText = null;
            this.txtGatunek.Size = new System.Drawing.Size(426, 20);
            this.txtGatunek.TabIndex = 37;
            this.txtGatunek.Tag = null;
            this.txtGatunek.TextDetached = true;
            this.txtGatunek.Value = "";
            this.txtGatunek.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
            // 
            // txtNorma
            // 
            this.txtNorma._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNorma._NazwaPola = "";
            this.txtNorma._PoleWymagane = false;
            this.txtNorma._PowiekszajPierwszaLitere = false;
            this.txtNorma.EditMask = null;
            this.txtNorma.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNorma.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNorma.ErrorInfo.ShowErrorMessage = false;
            this.txtNorma.Location = new System.Drawing.Point(197, 441);
            this.txtNorma.MaxLength = 20;
            this.txtNorma.Name = "txtNorma";
            this.txtNorma.NullText = null;
            this.txtNorma.Size = new System.Drawing.Size(426, 20);
            this.txtNorma.TabIndex = 35;
            this.txtNorma.Tag = null;
            this.txtNorma.TextDetached = true;
            this.txtNorma.Value = "";
            this.txtNorma.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
            // 
            // txtNrKatal
            // 
            this.txtNrKatal._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNrKatal._NazwaPola = "Nr katalogowy";
            this.txtNrKatal._PoleWymagane = false;
            this.txtNrKatal._PowiekszajPierwszaLitere = false;
            this.txtNrKatal.EditMask = null;
            this.txtNrKatal.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNrKatal.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNrKatal.ErrorInfo.ShowErrorMessage = false;
            this.txtNrKatal.Location = new System.Drawing.Point(197, 415);
            this.txtNrKatal.MaxLength = 30;
            this.txtNrKatal.Name = "txtNrKatal";
            this.txtNrKatal.NullText = null;
            this.txtNrKatal.Size = new System.Drawing.Size(426, 20);
            this.txtNrKatal.TabIndex = 33;
            this.txtNrKatal.Tag = null;
            this.txtNrKatal.TextDetached = true;
            this.txtNrKatal.Value = "";
            this.txtNrKatal.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
            // 
            // txtOpisAs
            // 
            this.txtOpisAs._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtOpisAs._NazwaPola = "Opis";
            this.txtOpisAs._PoleWymagane = false;
            this.txtOpisAs._PowiekszajPierwszaLitere = false;
            this.txtOpisAs.EditMask = null;
            this.txtOpisAs.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtOpisAs.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtOpisAs.ErrorInfo.ShowErrorMessage = false;
            this.txtOpisAs.Location = new System.Drawing.Point(197, 389);
            this.txtOpisAs.MaxLength = 255;
            this.txtOpisAs.Name = "txtOpisAs";
            this.txtOpisAs.NullText = null;
            this.txtOpisAs.Size = new System.Drawing.Size(426, 20);
            this.txtOpisAs.TabIndex = 31;
            this.txtOpisAs.Tag = null;
            this.txtOpisAs.TextDetached = true;
            this.txtOpisAs.Value = "";
            this.txtOpisAs.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
            // 
            // txtPKWiU
            // 
            this.txtPKWiU._ErrorText = "Pole może być albo puste, albo wypełnione w całości";
            this.txtPKWiU._NazwaPola = "PKWiU";
            this.txtPKWiU._PoleWymagane = false;
            this.txtPKWiU._PowiekszajPierwszaLitere = false;
            this.txtPKWiU.Culture = 1033;
            this.txtPKWiU.EditMask = "00.00.00.00.00";
            this.txtPKWiU.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtPKWiU.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtPKWiU.ErrorInfo.ShowErrorMessage = false;
            this.txtPKWiU.Location = new System.Drawing.Point(197, 363);
            this.txtPKWiU.Name = "txtPKWiU";
            this.txtPKWiU.NullText = "__,__,__,__,__";
            this.txtPKWiU.Size = new System.Drawing.Size(136, 20);
            this.txtPKWiU.TabIndex = 29;
            this.txtPKWiU.Tag = null;
            this.txtPKWiU.Text = "__,__,__,__,__";
            this.txtPKWiU.TextDetached = true;
            this.txtPKWiU.Value = "__,__,__,__,__";
            this.txtPKWiU.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
            this.txtPKWiU.TextChanged += new System.EventHandler(this.txtPKWiU_TextChanged);
            // 
            // cmbPozVAT
            // 
            this.cmbPozVAT._NazwaPola = "Pozycja VAT";
            this.cmbPozVAT._PierwszaWartosc = -1;
            this.cmbPozVAT._Wymagane = true;
            this.cmbPozVAT.DataSource = this.bds;
            this.cmbPozVAT.DisplayMember = "NzPozVat";
            this.cmbPozVAT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPozVAT.FormattingEnabled = true;
            this.cmbPozVAT.Location = new System.Drawing.Point(197, 312);
            this.cmbPozVAT.Name = "cmbPozVAT";
            this.cmbPozVAT.NullText = null;
            this.cmbPozVAT.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbPozVAT.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbPozVAT.Size = new System.Drawing.Size(136, 21);
            this.cmbPozVAT.TabIndex = 24;
            this.cmbPozVAT.ValueMember = "PozVat";
            this.cmbPozVAT.SelectedIndexChanged += new System.EventHandler(this.cmbPozVAT_SelectedIndexChanged);
            this.cmbPozVAT.ReadOnlyChanged += new System.EventHandler(this.infraCombo_ReadOnlyChanged);
            // 
            // bds
            // 
            this.bds.DataMember = "XTabVat";
            this.bds.DataSource = this.dsxTabVat;
            this.bds.CurrentChanged += new System.EventHandler(this.bds_CurrentChanged);
            // 
            // dsxTabVat
            // 
            this.dsxTabVat.DataSetName = "DSXTabVat";
            this.dsxTabVat.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // txtPrzel2
            // 
            this.txtPrzel2.Location = new System.Drawing.Point(197, 234);
            this.txtPrzel2.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPrzel2.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPrzel2.Name = "txtPrzel2";
            this.txtPrzel2.Picture = "N#4,3C";
            this.txtPrzel2.ReadOnly = true;
            this.txtPrzel2.Size = new System.Drawing.Size(136, 20);
            this.txtPrzel2.TabIndex = 18;
            this.txtPrzel2.TabStop = false;
            this.txtPrzel2.Text = "0,000";
            this.txtPrzel2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrzel2.Wartosc = new decimal(new int[] {
            0,
            0,
            0,
            196608});
            this.txtPrzel2.WykrzyknikZLewej = true;
            this.txtPrzel2.ReadOnlyChanged += new System.EventHandler(this.numBox_ReadOnlyChanged);
            this.txtPrzel2.Leave += new System.EventHandler(this.numBox_Leave);
            // 
            // txtJeMiW
            // 
            this.txtJeMiW.Location = new System.Drawing.Point(197, 182);
            this.txtJeMiW.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtJeMiW.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtJeMiW.Name = "txtJeMiW";
            this.txtJeMiW.Picture = "N#4,3C";
            this.txtJeMiW.ReadOnly = true;
            this.txtJeMiW.Size = new System.Drawing.Size(136, 20);
            this.txtJeMiW.TabIndex = 14;
            this.txtJeMiW.TabStop = false;
            this.txtJeMiW.Text = "0,000";
            this.txtJeMiW.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtJeMiW.Wartosc = new decimal(new int[] {
            0,
            0,
            0,
            196608});
            this.txtJeMiW.WykrzyknikZLewej = true;
            this.txtJeMiW.ReadOnlyChanged += new System.EventHandler(this.numBox_ReadOnlyChanged);
            this.txtJeMiW.Leave += new System.EventHandler(this.numBox_Leave);
            // 
            // txtPrzel3
            // 
            this.txtPrzel3.Location = new System.Drawing.Point(197, 286);
            this.txtPrzel3.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPrzel3.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPrzel3.Name = "txtPrzel3";
            this.txtPrzel3.Picture = "N#4,3C";
            this.txtPrzel3.ReadOnly = true;
            this.txtPrzel3.Size = new System.Drawing.Size(136, 20);
            this.txtPrzel3.TabIndex = 22;
            this.txtPrzel3.TabStop = false;
            this.txtPrzel3.Text = "0,000";
            this.txtPrzel3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrzel3.Wartosc = new decimal(new int[] {
            0,
            0,
            0,
            196608});
            this.txtPrzel3.WykrzyknikZLewej = true;
            this.txtPrzel3.ReadOnlyChanged += new System.EventHandler(this.numBox_ReadOnlyChanged);
            this.txtPrzel3.Leave += new System.EventHandler(this.numBox_Leave);
            // 
            // pskJeMi3
            // 
            this.pskJeMi3._MaskaInfra = false;
            this.pskJeMi3._NazwaPola = "Jednostka miary trzecia";
            this.pskJeMi3.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskJeMi3.CzlonPo = "";
            this.pskJeMi3.CzlonPrzed = "";
            this.pskJeMi3.EditMask = null;
            this.pskJeMi3.KlasaDziedzinowa = "Infra.GarmeTor.XJeMiary";
            this.pskJeMi3.Location = new System.Drawing.Point(197, 263);
            this.pskJeMi3.MaxLength = 10;
            this.pskJeMi3.Name = "pskJeMi3";
            this.pskJeMi3.NullText = null;
            this.pskJeMi3.PlikDLL = "GarmeTor.dll";
            this.pskJeMi3.ReadOnly = true;
            this.pskJeMi3.Size = new System.Drawing.Size(426, 20);
            this.pskJeMi3.StronaBledow = Infra.Formy.StronaWyswietlania.Lewo;
            this.pskJeMi3.StronaOpisu = Infra.Formy.StronaWyswietlania.Lewo;
            this.pskJeMi3.TabIndex = 20;
            this.pskJeMi3.TabStop = false;
            this.pskJeMi3.Wartosc = null;
            this.pskJeMi3.Wymagane = false;
            this.pskJeMi3.Leave += new System.EventHandler(this.pskJeMi3_Leave);
            this.pskJeMi3.OnSzukajClick += new Infra.Formy.Szukaj(this.pskJeMi3_OnSzukajClick);
            this.pskJeMi3.ReadOnlyChanged += new System.EventHandler(this.prostySlownikKontrolka_ReadOnlyChanged);
            this.pskJeMi3.OnTextChange += new Infra.Formy.TextChange(this.pskJeMi3_OnTextChange);
            // 
            // pskJeMi2
            // 
            this.pskJeMi2._MaskaInfra = false;
            this.pskJeMi2._NazwaPola = "Jednostka miary druga";
            this.pskJeMi2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskJeMi2.CzlonPo = "";
            this.pskJeMi2.CzlonPrzed = "";
            this.pskJeMi2.EditMask = null;
            this.pskJeMi2.KlasaDziedzinowa = "Infra.GarmeTor.XJeMiary";
            this.pskJeMi2.Location = new System.Drawing.Point(197, 208);
            this.pskJeMi2.MaxLength = 10;
            this.pskJeMi2.Name = "pskJeMi2";
            this.pskJeMi2.NullText = null;
            this.pskJeMi2.PlikDLL = "GarmeTor.dll";
            this.pskJeMi2.ReadOnly = true;
            this.pskJeMi2.Size = new System.Drawing.Size(426, 20);
            this.pskJeMi2.StronaBledow = Infra.Formy.StronaWyswietlania.Lewo;
            this.pskJeMi2.StronaOpisu = Infra.Formy.StronaWyswietlania.Lewo;
            this.pskJeMi2.TabIndex = 16;
            this.pskJeMi2.TabStop = false;
            this.pskJeMi2.Wartosc = null;
            this.pskJeMi2.Wymagane = false;
            this.pskJeMi2.Leave += new System.EventHandler(this.pskJeMi2_Leave);
            this.pskJeMi2.OnSzukajClick += new Infra.Formy.Szukaj(this.pskJeMi2_OnSzukajClick);
            this.pskJeMi2.ReadOnlyChanged += new System.EventHandler(this.prostySlownikKontrolka_ReadOnlyChanged);
            this.pskJeMi2.OnTextChange += new Infra.Formy.TextChange(this.pskJeMi2_OnTextChange);
            // 
            // pskSyJeMi
            // 
            this.pskSyJeMi._MaskaInfra = false;
            this.pskSyJeMi._NazwaPola = "Jednosta miary asortymentowa";
            this.pskSyJeMi.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskSyJeMi.CzlonPo = "";
            this.pskSyJeMi.CzlonPrzed = "";
            this.pskSyJeMi.EditMask = null;
            this.pskSyJeMi.KlasaDziedzinowa = "Infra.GarmeTor.XJeMiary";
            this.pskSyJeMi.Location = new System.Drawing.Point(197, 156);
            this.pskSyJeMi.MaxLength = 10;
            this.pskSyJeMi.Name = "pskSyJeMi";
            this.pskSyJeMi.NullText = null;
            this.pskSyJeMi.PlikDLL = "GarmeTor.dll";
            this.pskSyJeMi.Size = new System.Drawing.Size(426, 20);
            this.pskSyJeMi.StronaBledow = Infra.Formy.StronaWyswietlania.Lewo;
            this.pskSyJeMi.StronaOpisu = Infra.Formy.StronaWyswietlania.Lewo;
            this.pskSyJeMi.TabIndex = 12;
            this.pskSyJeMi.Wartosc = null;
            this.pskSyJeMi.Leave += new System.EventHandler(this.pskSyJeMi_Leave);
            this.pskSyJeMi.OnSzukajClick += new Infra.Formy.Szukaj(this.pskSyJeMi_OnSzukajClick);
            this.pskSyJeMi.ReadOnlyChanged += new System.EventHandler(this.prostySlownikKontrolka_ReadOnlyChanged);
            this.pskSyJeMi.OnTextChange += new Infra.Formy.TextChange(this.pskSyJeMi_OnTextChange);
            // 
            // pskSyTypAsort
            // 
            this.pskSyTypAsort._MaskaInfra = false;
            this.pskSyTypAsort._NazwaPola = "Typ asortymentu";
            this.pskSyTypAsort.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskSyTypAsort.CzlonPo = "";
            this.pskSyTypAsort.CzlonPrzed = "";
            this.pskSyTypAsort.EditMask = null;
            this.pskSyTypAsort.KlasaDziedzinowa = "Infra.NEM.EMTypyAsort";
            this.pskSyTypAsort.Location = new System.Drawing.Point(197, 130);
            this.pskSyTypAsort.MaxLength = 10;
            this.pskSyTypAsort.Name = "pskSyTypAsort";
            this.pskSyTypAsort.NullText = null;
            this.pskSyTypAsort.PlikDLL = "Melvonia.dll";
            this.pskSyTypAsort.Size = new System.Drawing.Size(426, 20);
            this.pskSyTypAsort.StronaBledow = Infra.Formy.StronaWyswietlania.Lewo;
            this.pskSyTypAsort.StronaOpisu = Infra.Formy.StronaWyswietlania.Lewo;
            this.pskSyTypAsort.TabIndex = 10;
            this.pskSyTypAsort.Wartosc = null;
            this.pskSyTypAsort.OnSzukajClick += new Infra.Formy.Szukaj(this.pskSyTypAsort_OnSzukajClick);
            this.pskSyTypAsort.OnTextChange += new Infra.Formy.TextChange(this.pskSyTypAsort_OnTextChange);
            // 
            // pskSyGrAsort
            // 
            this.pskSyGrAsort._MaskaInfra = false;
            this.pskSyGrAsort._NazwaPola = "Grupa asorytmentowa";
            this.pskSyGrAsort.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskSyGrAsort.CzlonPo = "";
            this.pskSyGrAsort.CzlonPrzed = "";
            this.pskSyGrAsort.EditMask = null;
            this.pskSyGrAsort.KlasaDziedzinowa = "Infra.NEM.EMGrAsort";
            this.pskSyGrAsort.Location = new System.Drawing.Point(197, 104);
            this.pskSyGrAsort.MaxLength = 6;
            this.pskSyGrAsort.Name = "pskSyGrAsort";
            this.pskSyGrAsort.NullText = null;
            this.pskSyGrAsort.PlikDLL = "Melvonia.dll";
            this.pskSyGrAsort.Size = new System.Drawing.Size(426, 20);
            this.pskSyGrAsort.StronaBledow = Infra.Formy.StronaWyswietlania.Lewo;
            this.pskSyGrAsort.StronaOpisu = Infra.Formy.StronaWyswietlania.Lewo;
            this.pskSyGrAsort.TabIndex = 8;
            this.pskSyGrAsort.Wartosc = null;
            this.pskSyGrAsort.OnSzukajClick += new Infra.Formy.Szukaj(this.pskSyGrAsort_OnSzukajClick);
            this.pskSyGrAsort.OnTextChange += new Infra.Formy.TextChange(this.pskSyGrAsort_OnTextChange);
            // 
            // pskSyRoAs
            // 
            this.pskSyRoAs._MaskaInfra = false;
            this.pskSyRoAs._NazwaPola = "Rodzaj asortymentu";
            this.pskSyRoAs.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskSyRoAs.CzlonPo = "";
            this.pskSyRoAs.CzlonPrzed = "";
            this.pskSyRoAs.EditMask = null;
            this.pskSyRoAs.KlasaDziedzinowa = "Infra.NEM.EMRoAsort";
            this.pskSyRoAs.Location = new System.Drawing.Point(197, 78);
            this.pskSyRoAs.MaxLength = 10;
            this.pskSyRoAs.Name = "pskSyRoAs";
            this.pskSyRoAs.NullText = null;
            this.pskSyRoAs.PlikDLL = "Melvonia.dll";
            this.pskSyRoAs.Size = new System.Drawing.Size(426, 20);
            this.pskSyRoAs.StronaBledow = Infra.Formy.StronaWyswietlania.Lewo;
            this.pskSyRoAs.StronaOpisu = Infra.Formy.StronaWyswietlania.Lewo;
            this.pskSyRoAs.TabIndex = 6;
            this.pskSyRoAs.Wartosc = null;
            this.pskSyRoAs.OnSzukajClick += new Infra.Formy.Szukaj(this.pskSyRoAs_OnSzukajClick);
            // 
            // txtNaMat
            // 
            this.txtNaMat._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNaMat._NazwaPola = "Nazwa asortymentu";
            this.txtNaMat._PoleWymagane = true;
            this.txtNaMat._PowiekszajPierwszaLitere = false;
            this.txtNaMat.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNaMat.EditMask = null;
            this.txtNaMat.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNaMat.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNaMat.ErrorInfo.ShowErrorMessage = false;
            this.txtNaMat.Location = new System.Drawing.Point(197, 52);
            this.txtNaMat.MaxLength = 60;
            this.txtNaMat.Name = "txtNaMat";
            this.txtNaMat.NullText = null;
            this.txtNaMat.Size = new System.Drawing.Size(426, 20);
            this.txtNaMat.TabIndex = 4;
            this.txtNaMat.Tag = null;
            this.txtNaMat.TextDetached = true;
            this.txtNaMat.Value = "";
            this.txtNaMat.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
            this.txtNaMat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNaMat_KeyPress);
            // 
            // txtSyMat
            // 
            this.txtSyMat._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtSyMat._NazwaPola = "Symbol asortymentu";
            this.txtSyMat._PoleWymagane = true;
            this.txtSyMat._PowiekszajPierwszaLitere = false;
            this.txtSyMat.EditMask = null;
            this.txtSyMat.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtSyMat.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtSyMat.ErrorInfo.ShowErrorMessage = false;
            this.txtSyMat.Location = new System.Drawing.Point(197, 26);
            this.txtSyMat.MaxLength = 30;
            this.txtSyMat.Name = "txtSyMat";
            this.txtSyMat.NullText = null;
            this.txtSyMat.ReadOnly = true;
            this.txtSyMat.Size = new System.Drawing.Size(358, 20);
            this.txtSyMat.TabIndex = 1;
            this.txtSyMat.TabStop = false;
            this.txtSyMat.Tag = null;
            this.txtSyMat.TextDetached = true;
            this.txtSyMat.Value = "";
            this.txtSyMat.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
            // 
            // txtOper
            // 
            this.txtOper.Location = new System.Drawing.Point(367, 519);
            this.txtOper.Name = "txtOper";
            this.txtOper.ReadOnly = true;
            this.txtOper.Size = new System.Drawing.Size(256, 20);
            this.txtOper.TabIndex = 43;
            this.txtOper.TabStop = false;
            // 
            // txtDataCzas
            // 
            this.txtDataCzas.Location = new System.Drawing.Point(197, 519);
            this.txtDataCzas.Name = "txtDataCzas";
            this.txtDataCzas.ReadOnly = true;
            this.txtDataCzas.Size = new System.Drawing.Size(108, 20);
            this.txtDataCzas.TabIndex = 41;
            this.txtDataCzas.TabStop = false;
            // 
            // lblOpisOper
            // 
            this.lblOpisOper.AutoSize = true;
            this.lblOpisOper.Location = new System.Drawing.Point(310, 522);
            this.lblOpisOper.Name = "lblOpisOper";
            this.lblOpisOper.Size = new System.Drawing.Size(51, 13);
            this.lblOpisOper.TabIndex = 42;
            this.lblOpisOper.Text = "Operator:";
            // 
            // lblOpisDataCzas
            // 
            this.lblOpisDataCzas.AutoSize = true;
            this.lblOpisDataCzas.Location = new System.Drawing.Point(12, 522);
            this.lblOpisDataCzas.Name = "lblOpisDataCzas";
            this.lblOpisDataCzas.Size = new System.Drawing.Size(105, 13);
            this.lblOpisDataCzas.TabIndex = 40;
            this.lblOpisDataCzas.Text = "Data ostatniej edycji:";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(12, 496);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(50, 13);
            this.label20.TabIndex = 38;
            this.label20.Text = "Aktywny:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(12, 470);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(51, 13);
            this.label19.TabIndex = 36;
            this.label19.Text = "Gatunek:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 444);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(41, 13);
            this.label18.TabIndex = 34;
            this.label18.Text = "Norma:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(12, 418);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(78, 13);
            this.label17.TabIndex = 32;
            this.label17.Text = "Nr katalogowy:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(12, 392);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(31, 13);
            this.label16.TabIndex = 30;
            this.label16.Text = "Opis:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 366);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(42, 13);
            this.label15.TabIndex = 28;
            this.label15.Text = "PKWiU";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 341);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(83, 13);
            this.label14.TabIndex = 26;
            this.label14.Text = "Procent akcyzy:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 315);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(71, 13);
            this.label12.TabIndex = 23;
            this.label12.Text = "Pozycja VAT:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 289);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(178, 13);
            this.label11.TabIndex = 21;
            this.label11.Text = "Wsp. przelicz. j. miary. ewid. / j.m. 3:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 237);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(175, 13);
            this.label10.TabIndex = 17;
            this.label10.Text = "Wsp. przelicz. j. miary. ewid. / j.m.2:";
            // 
            // txtProcVAT
            // 
            this.txtProcVAT.Location = new System.Drawing.Point(353, 312);
            this.txtProcVAT.Name = "txtProcVAT";
            this.txtProcVAT.ReadOnly = true;
            this.txtProcVAT.Size = new System.Drawing.Size(270, 20);
            this.txtProcVAT.TabIndex = 25;
            this.txtProcVAT.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 185);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(179, 13);
            this.label9.TabIndex = 13;
            this.label9.Text = "Jednostka wyceny jedn. miary ewid.:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 263);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(120, 13);
            this.label8.TabIndex = 19;
            this.label8.Text = "Jednostka miary trzecia:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 211);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(116, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "Jednostka miary druga:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 159);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(148, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Jednostka miary ewidencyjna:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 133);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Typ asortymentu:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 107);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(113, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Grupa asortymentowa:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Rodzaj asortymentu:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Nazwa asortymentu:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Symbol asortymentu:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.ifeExtend);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 548);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(648, 34);
            this.panel1.TabIndex = 1;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.Location = new System.Drawing.Point(561, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 2;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(480, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&Ok";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ifeExtend
            // 
            this.ifeExtend.Location = new System.Drawing.Point(12, 6);
            this.ifeExtend.Name = "ifeExtend";
            this.ifeExtend.Size = new System.Drawing.Size(446, 16);
            this.ifeExtend.SupressKeyEvents = false;
            this.ifeExtend.TabIndex = 0;
            // 
            // FrmEMKAIMDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(648, 582);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmEMKAIMDM";
            this.ShowInTaskbar = false;
            this.Text = "Kartoteka asorymentowa - ";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProcAkcyzy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGatunek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNorma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrKatal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpisAs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPKWiU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsxTabVat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaMat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSyMat)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private Infra.Formy.InfraFormExtender ifeExtend;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtOper;
        private System.Windows.Forms.TextBox txtDataCzas;
        private System.Windows.Forms.Label lblOpisOper;
        private System.Windows.Forms.Label lblOpisDataCzas;
        private Infra.Formy.ProstySlownikKontrolka pskJeMi3;
        private Infra.Formy.ProstySlownikKontrolka pskJeMi2;
        private Infra.Formy.ProstySlownikKontrolka pskSyJeMi;
        private Infra.Formy.ProstySlownikKontrolka pskSyTypAsort;
        private Infra.Formy.ProstySlownikKontrolka pskSyGrAsort;
        private Infra.Formy.ProstySlownikKontrolka pskSyRoAs;
        private Infra.Formy.InfraTextBox txtNaMat;
        private Infra.Formy.InfraTextBox txtSyMat;
        private System.Windows.Forms.TextBox txtProcVAT;
        private Infra.Formy.NumBox txtPrzel3;
        private Infra.Formy.InfraCombo cmbPozVAT;
        private Infra.Formy.NumBox txtPrzel2;
        private Infra.Formy.NumBox txtJeMiW;
        private Infra.Formy.InfraTextBox txtPKWiU;
        private System.Windows.Forms.CheckBox chkAktywny;
        private Infra.Formy.InfraTextBox txtGatunek;
        private Infra.Formy.InfraTextBox txtNorma;
        private Infra.Formy.InfraTextBox txtNrKatal;
        private Infra.Formy.InfraTextBox txtOpisAs;
        private Infra.GarmeTor.DSXTabVat dsxTabVat;
        private System.Windows.Forms.BindingSource bds;
        private Infra.Formy.InfraTextBox txtProcAkcyzy;
        private System.Windows.Forms.Button btnSyMat;
    }
}
