namespace Infra.KP.Kadry.KPPLA
{
    partial class FrmPlaPodatkiEdycja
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPlaPodatkiEdycja));
            this.btnOK = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRokPodatk = new Infra.Formy.InfraTextBox();
            this.txtNrEwid = new Infra.Formy.InfraTextBox();
            this.txtNazwisko = new Infra.Formy.InfraTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbTypPodatku = new System.Windows.Forms.ComboBox();
            this.txtTypPodatkuOpis = new Infra.Formy.InfraTextBox();
            this.pskKodPrzychodu = new Infra.Formy.ProstySlownikKontrolka();
            this.cmbZrodloPrzychodow = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbKategoriaKoszty = new Infra.Formy.InfraCombo();
            this.bdsKategoriaKoszty = new System.Windows.Forms.BindingSource(this.components);
            this.dsKoszty = new Infra.KP.Kadry.KPPLA_STALE.DSPlaStale();
            this.nudInneOdliczPrzych = new Infra.Formy.InfraNumericEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.nudKorektaRR = new Infra.Formy.InfraNumericEdit();
            this.nudKUP = new Infra.Formy.InfraNumericEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.nudStopaKUP = new Infra.Formy.InfraNumericEdit();
            this.nudSkladkiZUS = new Infra.Formy.InfraNumericEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.nudKwotaPrzychodu = new Infra.Formy.InfraNumericEdit();
            this.dtpDataPrzychodu = new Infra.Formy.InfraDateEdit();
            this.nudDochodPodstawa = new Infra.Formy.InfraNumericEdit();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cmbKategoriaUlga = new Infra.Formy.InfraCombo();
            this.bdsKategoriaUlga = new System.Windows.Forms.BindingSource(this.components);
            this.dsUlga = new Infra.KP.Kadry.KPPLA_STALE.DSPlaStale();
            this.nudPodatekProcent = new Infra.Formy.InfraNumericEdit();
            this.nudInneOdliczeniaOdPodatku = new Infra.Formy.InfraNumericEdit();
            this.label20 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.nudPodatekZaniechany = new Infra.Formy.InfraNumericEdit();
            this.nudPodatekPobrany = new Infra.Formy.InfraNumericEdit();
            this.label15 = new System.Windows.Forms.Label();
            this.nudOdliczenieNFZ = new Infra.Formy.InfraNumericEdit();
            this.label13 = new System.Windows.Forms.Label();
            this.nudKorektaUlgaDoRR = new Infra.Formy.InfraNumericEdit();
            this.nudUlgaKwota = new Infra.Formy.InfraNumericEdit();
            this.label14 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRokPodatk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrEwid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwisko)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTypPodatkuOpis)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKategoriaKoszty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsKoszty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInneOdliczPrzych)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKorektaRR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKUP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStopaKUP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSkladkiZUS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKwotaPrzychodu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataPrzychodu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDochodPodstawa)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKategoriaUlga)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsUlga)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPodatekProcent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInneOdliczeniaOdPodatku)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPodatekZaniechany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPodatekPobrany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOdliczenieNFZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKorektaUlgaDoRR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUlgaKwota)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(400, 550);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtRokPodatk);
            this.panel1.Controls.Add(this.txtNrEwid);
            this.panel1.Controls.Add(this.txtNazwisko);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(560, 68);
            this.panel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Rok podatkowy";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(397, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Nr ewid.";
            // 
            // txtRokPodatk
            // 
            this.txtRokPodatk._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtRokPodatk._NazwaPola = "";
            this.txtRokPodatk._PoleWymagane = true;
            this.txtRokPodatk._PowiekszajPierwszaLitere = false;
            this.txtRokPodatk.EditMask = null;
            this.txtRokPodatk.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtRokPodatk.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtRokPodatk.ErrorInfo.ShowErrorMessage = false;
            this.txtRokPodatk.Location = new System.Drawing.Point(98, 41);
            this.txtRokPodatk.Name = "txtRokPodatk";
            this.txtRokPodatk.NullText = "infraTextBox3";
            this.txtRokPodatk.ReadOnly = true;
            this.txtRokPodatk.Size = new System.Drawing.Size(72, 20);
            this.txtRokPodatk.TabIndex = 4;
            this.txtRokPodatk.TabStop = false;
            this.txtRokPodatk.Tag = null;
            this.txtRokPodatk.Text = "infraTextBox3";
            this.txtRokPodatk.Value = "infraTextBox3";
            // 
            // txtNrEwid
            // 
            this.txtNrEwid._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNrEwid._NazwaPola = "";
            this.txtNrEwid._PoleWymagane = true;
            this.txtNrEwid._PowiekszajPierwszaLitere = false;
            this.txtNrEwid.EditMask = null;
            this.txtNrEwid.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNrEwid.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNrEwid.ErrorInfo.ShowErrorMessage = false;
            this.txtNrEwid.Location = new System.Drawing.Point(446, 13);
            this.txtNrEwid.Name = "txtNrEwid";
            this.txtNrEwid.NullText = "infraTextBox2";
            this.txtNrEwid.ReadOnly = true;
            this.txtNrEwid.Size = new System.Drawing.Size(74, 20);
            this.txtNrEwid.TabIndex = 2;
            this.txtNrEwid.TabStop = false;
            this.txtNrEwid.Tag = null;
            this.txtNrEwid.Text = "infraTextBox2";
            this.txtNrEwid.Value = "infraTextBox2";
            // 
            // txtNazwisko
            // 
            this.txtNazwisko._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNazwisko._NazwaPola = "";
            this.txtNazwisko._PoleWymagane = true;
            this.txtNazwisko._PowiekszajPierwszaLitere = false;
            this.txtNazwisko.EditMask = null;
            this.txtNazwisko.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNazwisko.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNazwisko.ErrorInfo.ShowErrorMessage = false;
            this.txtNazwisko.Location = new System.Drawing.Point(13, 13);
            this.txtNazwisko.Name = "txtNazwisko";
            this.txtNazwisko.NullText = "infraTextBox1";
            this.txtNazwisko.ReadOnly = true;
            this.txtNazwisko.Size = new System.Drawing.Size(381, 20);
            this.txtNazwisko.TabIndex = 0;
            this.txtNazwisko.TabStop = false;
            this.txtNazwisko.Tag = null;
            this.txtNazwisko.Text = "infraTextBox1";
            this.txtNazwisko.Value = "infraTextBox1";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(102, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Źródło przychodów:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(81, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Kod przychodu:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(24, 75);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Typ podatku:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbTypPodatku);
            this.groupBox1.Controls.Add(this.txtTypPodatkuOpis);
            this.groupBox1.Controls.Add(this.pskKodPrzychodu);
            this.groupBox1.Controls.Add(this.cmbZrodloPrzychodow);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 68);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(560, 100);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Wybór rodzaju przychodu";
            // 
            // cmbTypPodatku
            // 
            this.cmbTypPodatku.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTypPodatku.FormattingEnabled = true;
            this.cmbTypPodatku.Items.AddRange(new object[] {
            "Zaliczka",
            "Ryczałt"});
            this.cmbTypPodatku.Location = new System.Drawing.Point(221, 71);
            this.cmbTypPodatku.Name = "cmbTypPodatku";
            this.cmbTypPodatku.Size = new System.Drawing.Size(76, 21);
            this.cmbTypPodatku.TabIndex = 5;
            // 
            // txtTypPodatkuOpis
            // 
            this.txtTypPodatkuOpis._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtTypPodatkuOpis._NazwaPola = "Opis pola typ podatku";
            this.txtTypPodatkuOpis._PoleWymagane = false;
            this.txtTypPodatkuOpis._PowiekszajPierwszaLitere = false;
            this.txtTypPodatkuOpis.EditMask = null;
            this.txtTypPodatkuOpis.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtTypPodatkuOpis.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtTypPodatkuOpis.ErrorInfo.ShowErrorMessage = false;
            this.txtTypPodatkuOpis.Location = new System.Drawing.Point(339, 71);
            this.txtTypPodatkuOpis.Name = "txtTypPodatkuOpis";
            this.txtTypPodatkuOpis.NullText = null;
            this.txtTypPodatkuOpis.ReadOnly = true;
            this.txtTypPodatkuOpis.Size = new System.Drawing.Size(196, 20);
            this.txtTypPodatkuOpis.TabIndex = 6;
            this.txtTypPodatkuOpis.TabStop = false;
            this.txtTypPodatkuOpis.Tag = null;
            this.txtTypPodatkuOpis.Value = "";
            // 
            // pskKodPrzychodu
            // 
            this.pskKodPrzychodu._MaskaInfra = false;
            this.pskKodPrzychodu._NazwaPola = "Kod przychodu";
            this.pskKodPrzychodu.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskKodPrzychodu.CzlonPo = "";
            this.pskKodPrzychodu.CzlonPrzed = "";
            this.pskKodPrzychodu.EditMask = null;
            this.pskKodPrzychodu.KlasaDziedzinowa = "Infra.KP.Slowniki.KPSlRodzPrzy";
            this.pskKodPrzychodu.Location = new System.Drawing.Point(221, 45);
            this.pskKodPrzychodu.MaxLength = 32767;
            this.pskKodPrzychodu.Name = "pskKodPrzychodu";
            this.pskKodPrzychodu.NullText = null;
            this.pskKodPrzychodu.PlikDLL = "kpnet.dll";
            this.pskKodPrzychodu.Size = new System.Drawing.Size(314, 20);
            this.pskKodPrzychodu.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskKodPrzychodu.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskKodPrzychodu.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskKodPrzychodu.TabIndex = 3;
            this.pskKodPrzychodu.Wartosc = null;
            this.pskKodPrzychodu.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodPrzychodu_OnSzukajClick);
            this.pskKodPrzychodu.OnTextChange += new Infra.Formy.TextChange(this.pskKodPrzychodu_OnTextChange);
            this.pskKodPrzychodu._CustomValidation += new Infra.Formy.ValidateControl(this.pskKodPrzychodu__CustomValidation);
            // 
            // cmbZrodloPrzychodow
            // 
            this.cmbZrodloPrzychodow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbZrodloPrzychodow.DisplayMember = "Kod";
            this.cmbZrodloPrzychodow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZrodloPrzychodow.FormattingEnabled = true;
            this.cmbZrodloPrzychodow.Items.AddRange(new object[] {
            "Umowy o pracę",
            "Poza umową o pracę"});
            this.cmbZrodloPrzychodow.Location = new System.Drawing.Point(221, 17);
            this.cmbZrodloPrzychodow.Name = "cmbZrodloPrzychodow";
            this.cmbZrodloPrzychodow.Size = new System.Drawing.Size(314, 21);
            this.cmbZrodloPrzychodow.TabIndex = 1;
            this.cmbZrodloPrzychodow.ValueMember = "Kod";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbKategoriaKoszty);
            this.groupBox2.Controls.Add(this.nudInneOdliczPrzych);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.nudKorektaRR);
            this.groupBox2.Controls.Add(this.nudKUP);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.nudStopaKUP);
            this.groupBox2.Controls.Add(this.nudSkladkiZUS);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.nudKwotaPrzychodu);
            this.groupBox2.Controls.Add(this.dtpDataPrzychodu);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 168);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(560, 171);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Przychód i odliczenie od przychodu";
            // 
            // cmbKategoriaKoszty
            // 
            this.cmbKategoriaKoszty._NazwaPola = "Koszty uzyskania";
            this.cmbKategoriaKoszty._PierwszaWartosc = -1;
            this.cmbKategoriaKoszty._Wymagane = false;
            this.cmbKategoriaKoszty.DataSource = this.bdsKategoriaKoszty;
            this.cmbKategoriaKoszty.DisplayMember = "ExprPrezentacja";
            this.cmbKategoriaKoszty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKategoriaKoszty.Enabled = false;
            this.cmbKategoriaKoszty.FormattingEnabled = true;
            this.cmbKategoriaKoszty.Location = new System.Drawing.Point(221, 91);
            this.cmbKategoriaKoszty.Name = "cmbKategoriaKoszty";
            this.cmbKategoriaKoszty.NullText = null;
            this.cmbKategoriaKoszty.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbKategoriaKoszty.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbKategoriaKoszty.Size = new System.Drawing.Size(314, 21);
            this.cmbKategoriaKoszty.TabIndex = 9;
            this.cmbKategoriaKoszty.ValueMember = "Kateg";
            // 
            // bdsKategoriaKoszty
            // 
            this.bdsKategoriaKoszty.DataMember = "KPLimityWybor";
            this.bdsKategoriaKoszty.DataSource = this.dsKoszty;
            this.bdsKategoriaKoszty.CurrentChanged += new System.EventHandler(this.bdsKategoriaKoszty_CurrentChanged);
            // 
            // dsKoszty
            // 
            this.dsKoszty.DataSetName = "DSPlaStale";
            this.dsKoszty.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // nudInneOdliczPrzych
            // 
            this.nudInneOdliczPrzych._NazwaPola = "Składki ZUS";
            this.nudInneOdliczPrzych.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.nudInneOdliczPrzych.CustomFormat = "F4";
            this.nudInneOdliczPrzych.EmptyAsNull = false;
            this.nudInneOdliczPrzych.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.nudInneOdliczPrzych.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudInneOdliczPrzych.Location = new System.Drawing.Point(221, 143);
            this.nudInneOdliczPrzych.Name = "nudInneOdliczPrzych";
            this.nudInneOdliczPrzych.Size = new System.Drawing.Size(113, 20);
            this.nudInneOdliczPrzych.TabIndex = 15;
            this.nudInneOdliczPrzych.Tag = null;
            this.nudInneOdliczPrzych.ValueChanged += new System.EventHandler(this.vInneOdliczPrzych_ValueChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(351, 120);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(81, 13);
            this.label12.TabIndex = 12;
            this.label12.Text = "Korekta do RR:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(25, 146);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(148, 13);
            this.label11.TabIndex = 14;
            this.label11.Text = "Inne odliczenia od przychodu:";
            // 
            // nudKorektaRR
            // 
            this.nudKorektaRR._NazwaPola = "Korekta RR";
            this.nudKorektaRR.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage13")));
            this.nudKorektaRR.CustomFormat = "F4";
            this.nudKorektaRR.EmptyAsNull = false;
            this.nudKorektaRR.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.nudKorektaRR.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudKorektaRR.Location = new System.Drawing.Point(447, 117);
            this.nudKorektaRR.Name = "nudKorektaRR";
            this.nudKorektaRR.Size = new System.Drawing.Size(88, 20);
            this.nudKorektaRR.TabIndex = 13;
            this.nudKorektaRR.Tag = null;
            this.nudKorektaRR.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // nudKUP
            // 
            this.nudKUP._NazwaPola = "Składki ZUS";
            this.nudKUP.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
            this.nudKUP.CustomFormat = "F4";
            this.nudKUP.EmptyAsNull = false;
            this.nudKUP.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.nudKUP.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudKUP.Location = new System.Drawing.Point(221, 117);
            this.nudKUP.Name = "nudKUP";
            this.nudKUP.Size = new System.Drawing.Size(113, 20);
            this.nudKUP.TabIndex = 10;
            this.nudKUP.Tag = null;
            this.nudKUP.ValueChanged += new System.EventHandler(this.nudKUP_ValueChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(95, 93);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(90, 13);
            this.label10.TabIndex = 8;
            this.label10.Text = "koszty uzyskania:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(28, 93);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(15, 13);
            this.label9.TabIndex = 6;
            this.label9.Text = "%";
            // 
            // nudStopaKUP
            // 
            this.nudStopaKUP._NazwaPola = "Stopa procentowa";
            this.nudStopaKUP._WyrozniajBledyKolorem = true;
            this.nudStopaKUP._WyswietlajBledy = false;
            this.nudStopaKUP.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage3")));
            this.nudStopaKUP.CustomFormat = "F4";
            this.nudStopaKUP.EmptyAsNull = false;
            this.nudStopaKUP.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.nudStopaKUP.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudStopaKUP.Location = new System.Drawing.Point(44, 90);
            this.nudStopaKUP.Name = "nudStopaKUP";
            this.nudStopaKUP.ReadOnly = true;
            this.nudStopaKUP.Size = new System.Drawing.Size(48, 20);
            this.nudStopaKUP.TabIndex = 7;
            this.nudStopaKUP.TabStop = false;
            this.nudStopaKUP.Tag = null;
            this.nudStopaKUP.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // nudSkladkiZUS
            // 
            this.nudSkladkiZUS._NazwaPola = "Składki ZUS";
            this.nudSkladkiZUS.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage4")));
            this.nudSkladkiZUS.CustomFormat = "F4";
            this.nudSkladkiZUS.EmptyAsNull = false;
            this.nudSkladkiZUS.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.nudSkladkiZUS.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudSkladkiZUS.Location = new System.Drawing.Point(221, 67);
            this.nudSkladkiZUS.Name = "nudSkladkiZUS";
            this.nudSkladkiZUS.Size = new System.Drawing.Size(113, 20);
            this.nudSkladkiZUS.TabIndex = 5;
            this.nudSkladkiZUS.Tag = null;
            this.nudSkladkiZUS.ValueChanged += new System.EventHandler(this.nudSkladkiZUS_ValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(25, 69);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "Składki ZUS:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(24, 46);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(92, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Kwota przychodu:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(25, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(85, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Data przychodu:";
            // 
            // nudKwotaPrzychodu
            // 
            this.nudKwotaPrzychodu._NazwaPola = "Kwota przychodu";
            this.nudKwotaPrzychodu.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage5")));
            this.nudKwotaPrzychodu.CustomFormat = "F4";
            this.nudKwotaPrzychodu.EmptyAsNull = false;
            this.nudKwotaPrzychodu.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.nudKwotaPrzychodu.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudKwotaPrzychodu.Location = new System.Drawing.Point(221, 44);
            this.nudKwotaPrzychodu.Name = "nudKwotaPrzychodu";
            this.nudKwotaPrzychodu.Size = new System.Drawing.Size(113, 20);
            this.nudKwotaPrzychodu.TabIndex = 3;
            this.nudKwotaPrzychodu.Tag = null;
            this.nudKwotaPrzychodu.ValueChanged += new System.EventHandler(this.nudKwotaPrzychodu_ValueChanged);
            // 
            // dtpDataPrzychodu
            // 
            this.dtpDataPrzychodu._NazwaPola = "Data przychodu";
            this.dtpDataPrzychodu._Wymagane = true;
            this.dtpDataPrzychodu.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage6")));
            this.dtpDataPrzychodu.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.dtpDataPrzychodu.Calendar.UIStrings.Content = new string[] {
            "&Clear:&Wyczyść",
            "&Today:&Dziś"};
            this.dtpDataPrzychodu.EmptyAsNull = true;
            this.dtpDataPrzychodu.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.dtpDataPrzychodu.Location = new System.Drawing.Point(221, 21);
            this.dtpDataPrzychodu.Name = "dtpDataPrzychodu";
            this.dtpDataPrzychodu.Size = new System.Drawing.Size(113, 20);
            this.dtpDataPrzychodu.TabIndex = 1;
            this.dtpDataPrzychodu.Tag = null;
            this.dtpDataPrzychodu.Value = new System.DateTime(((long)(0)));
            this.dtpDataPrzychodu._CustomValidation += new Infra.Formy.ValidateControl(this.dtpDataPrzychodu__CustomValidation);
            this.dtpDataPrzychodu.ValueChanged += new System.EventHandler(this.dtpDataPrzychodu_ValueChanged);
            // 
            // nudDochodPodstawa
            // 
            this.nudDochodPodstawa._NazwaPola = "Dochód - podstawa";
            this.nudDochodPodstawa._WyswietlajBledy = false;
            this.nudDochodPodstawa.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage7")));
            this.nudDochodPodstawa.CustomFormat = "F4";
            this.nudDochodPodstawa.EmptyAsNull = false;
            this.nudDochodPodstawa.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.nudDochodPodstawa.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudDochodPodstawa.Location = new System.Drawing.Point(221, 16);
            this.nudDochodPodstawa.Name = "nudDochodPodstawa";
            this.nudDochodPodstawa.ReadOnly = true;
            this.nudDochodPodstawa.Size = new System.Drawing.Size(113, 20);
            this.nudDochodPodstawa.TabIndex = 1;
            this.nudDochodPodstawa.Tag = null;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cmbKategoriaUlga);
            this.groupBox3.Controls.Add(this.nudPodatekProcent);
            this.groupBox3.Controls.Add(this.nudInneOdliczeniaOdPodatku);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.nudPodatekZaniechany);
            this.groupBox3.Controls.Add(this.nudPodatekPobrany);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.nudOdliczenieNFZ);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.nudKorektaUlgaDoRR);
            this.groupBox3.Controls.Add(this.nudUlgaKwota);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.nudDochodPodstawa);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(0, 339);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(560, 201);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Podatek i odliczenia od podatku";
            // 
            // cmbKategoriaUlga
            // 
            this.cmbKategoriaUlga._NazwaPola = "Koszty uzyskania";
            this.cmbKategoriaUlga._PierwszaWartosc = -1;
            this.cmbKategoriaUlga._Wymagane = false;
            this.cmbKategoriaUlga.DataSource = this.bdsKategoriaUlga;
            this.cmbKategoriaUlga.DisplayMember = "ExprPrezentacja";
            this.cmbKategoriaUlga.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKategoriaUlga.Enabled = false;
            this.cmbKategoriaUlga.FormattingEnabled = true;
            this.cmbKategoriaUlga.Location = new System.Drawing.Point(221, 42);
            this.cmbKategoriaUlga.Name = "cmbKategoriaUlga";
            this.cmbKategoriaUlga.NullText = null;
            this.cmbKategoriaUlga.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbKategoriaUlga.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbKategoriaUlga.Size = new System.Drawing.Size(314, 21);
            this.cmbKategoriaUlga.TabIndex = 3;
            this.cmbKategoriaUlga.ValueMember = "Kateg";
            // 
            // bdsKategoriaUlga
            // 
            this.bdsKategoriaUlga.DataMember = "KPLimityWybor";
            this.bdsKategoriaUlga.DataSource = this.dsUlga;
            this.bdsKategoriaUlga.CurrentChanged += new System.EventHandler(this.bdsKategoriaUlga_CurrentChanged);
            // 
            // dsUlga
            // 
            this.dsUlga.DataSetName = "DSPlaStale";
            this.dsUlga.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // nudPodatekProcent
            // 
            this.nudPodatekProcent._NazwaPola = "Stopa podatku";
            this.nudPodatekProcent.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage8")));
            this.nudPodatekProcent.CustomFormat = "F4";
            this.nudPodatekProcent.EmptyAsNull = false;
            this.nudPodatekProcent.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.nudPodatekProcent.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudPodatekProcent.Location = new System.Drawing.Point(43, 141);
            this.nudPodatekProcent.Name = "nudPodatekProcent";
            this.nudPodatekProcent.Size = new System.Drawing.Size(48, 20);
            this.nudPodatekProcent.TabIndex = 13;
            this.nudPodatekProcent.Tag = null;
            this.nudPodatekProcent.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // nudInneOdliczeniaOdPodatku
            // 
            this.nudInneOdliczeniaOdPodatku._NazwaPola = "Inne odliczenia od podatku";
            this.nudInneOdliczeniaOdPodatku.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage9")));
            this.nudInneOdliczeniaOdPodatku.CustomFormat = "F4";
            this.nudInneOdliczeniaOdPodatku.EmptyAsNull = false;
            this.nudInneOdliczeniaOdPodatku.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.nudInneOdliczeniaOdPodatku.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudInneOdliczeniaOdPodatku.Location = new System.Drawing.Point(221, 117);
            this.nudInneOdliczeniaOdPodatku.Name = "nudInneOdliczeniaOdPodatku";
            this.nudInneOdliczeniaOdPodatku.Size = new System.Drawing.Size(113, 20);
            this.nudInneOdliczeniaOdPodatku.TabIndex = 11;
            this.nudInneOdliczeniaOdPodatku.Tag = null;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(107, 168);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(106, 13);
            this.label20.TabIndex = 16;
            this.label20.Text = "podatek zaniechany:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(107, 144);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(90, 13);
            this.label16.TabIndex = 14;
            this.label16.Text = "podatek pobrany:";
            // 
            // nudPodatekZaniechany
            // 
            this.nudPodatekZaniechany._NazwaPola = "Podatek zaniechany";
            this.nudPodatekZaniechany.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage10")));
            this.nudPodatekZaniechany.CustomFormat = "F4";
            this.nudPodatekZaniechany.EmptyAsNull = false;
            this.nudPodatekZaniechany.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.nudPodatekZaniechany.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudPodatekZaniechany.Location = new System.Drawing.Point(221, 165);
            this.nudPodatekZaniechany.Name = "nudPodatekZaniechany";
            this.nudPodatekZaniechany.Size = new System.Drawing.Size(113, 20);
            this.nudPodatekZaniechany.TabIndex = 17;
            this.nudPodatekZaniechany.Tag = null;
            // 
            // nudPodatekPobrany
            // 
            this.nudPodatekPobrany._NazwaPola = "Podatek pobrany";
            this.nudPodatekPobrany.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage11")));
            this.nudPodatekPobrany.CustomFormat = "F4";
            this.nudPodatekPobrany.EmptyAsNull = false;
            this.nudPodatekPobrany.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.nudPodatekPobrany.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudPodatekPobrany.Location = new System.Drawing.Point(221, 141);
            this.nudPodatekPobrany.Name = "nudPodatekPobrany";
            this.nudPodatekPobrany.Size = new System.Drawing.Size(113, 20);
            this.nudPodatekPobrany.TabIndex = 15;
            this.nudPodatekPobrany.Tag = null;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(24, 144);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(15, 13);
            this.label15.TabIndex = 12;
            this.label15.Text = "%";
            // 
            // nudOdliczenieNFZ
            // 
            this.nudOdliczenieNFZ._NazwaPola = "Odliczenie NFZ";
            this.nudOdliczenieNFZ.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage12")));
            this.nudOdliczenieNFZ.CustomFormat = "F4";
            this.nudOdliczenieNFZ.EmptyAsNull = false;
            this.nudOdliczenieNFZ.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.nudOdliczenieNFZ.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudOdliczenieNFZ.Location = new System.Drawing.Point(221, 93);
            this.nudOdliczenieNFZ.Name = "nudOdliczenieNFZ";
            this.nudOdliczenieNFZ.Size = new System.Drawing.Size(113, 20);
            this.nudOdliczenieNFZ.TabIndex = 9;
            this.nudOdliczenieNFZ.Tag = null;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(351, 72);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(81, 13);
            this.label13.TabIndex = 6;
            this.label13.Text = "Korekta do RR:";
            // 
            // nudKorektaUlgaDoRR
            // 
            this.nudKorektaUlgaDoRR._NazwaPola = "Korekta ulgi";
            this.nudKorektaUlgaDoRR.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage13")));
            this.nudKorektaUlgaDoRR.CustomFormat = "F4";
            this.nudKorektaUlgaDoRR.EmptyAsNull = false;
            this.nudKorektaUlgaDoRR.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.nudKorektaUlgaDoRR.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudKorektaUlgaDoRR.Location = new System.Drawing.Point(447, 69);
            this.nudKorektaUlgaDoRR.Name = "nudKorektaUlgaDoRR";
            this.nudKorektaUlgaDoRR.Size = new System.Drawing.Size(88, 20);
            this.nudKorektaUlgaDoRR.TabIndex = 7;
            this.nudKorektaUlgaDoRR.Tag = null;
            this.nudKorektaUlgaDoRR.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // nudUlgaKwota
            // 
            this.nudUlgaKwota._NazwaPola = "Kwota ulgi";
            this.nudUlgaKwota.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage14")));
            this.nudUlgaKwota.CustomFormat = "F4";
            this.nudUlgaKwota.EmptyAsNull = false;
            this.nudUlgaKwota.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.nudUlgaKwota.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudUlgaKwota.Location = new System.Drawing.Point(221, 69);
            this.nudUlgaKwota.Name = "nudUlgaKwota";
            this.nudUlgaKwota.Size = new System.Drawing.Size(113, 20);
            this.nudUlgaKwota.TabIndex = 4;
            this.nudUlgaKwota.Tag = null;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(24, 120);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(138, 13);
            this.label14.TabIndex = 10;
            this.label14.Text = "Inne odliczenia od podatku:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(24, 96);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(83, 13);
            this.label17.TabIndex = 8;
            this.label17.Text = "Odliczenie NFZ:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(24, 43);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(70, 13);
            this.label18.TabIndex = 2;
            this.label18.Text = "Ulga - kwota:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(24, 19);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(195, 13);
            this.label19.TabIndex = 0;
            this.label19.Text = "Dochód - podstawa obliczenia podatku:";
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(481, 550);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 5;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(21, 496);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 6;
            this.infraFormExtender1.TabStop = false;
            // 
            // FrmPlaPodatkiEdycja
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(560, 577);
            this.ControlBox = false;
            this.Controls.Add(this.btnAnuluj);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.infraFormExtender1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPlaPodatkiEdycja";
            this.ShowInTaskbar = false;
            this.Text = "Kartoteka podatkowa - ";
            this.Load += new System.EventHandler(this.FrmPlaPodatkiEdycja_Load);
            this.Shown += new System.EventHandler(this.FrmPlaPodatkiEdycja_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRokPodatk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrEwid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwisko)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTypPodatkuOpis)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKategoriaKoszty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsKoszty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInneOdliczPrzych)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKorektaRR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKUP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStopaKUP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSkladkiZUS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKwotaPrzychodu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataPrzychodu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDochodPodstawa)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKategoriaUlga)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsUlga)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPodatekProcent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInneOdliczeniaOdPodatku)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPodatekZaniechany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPodatekPobrany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOdliczenieNFZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKorektaUlgaDoRR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUlgaKwota)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Infra.Formy.InfraTextBox txtRokPodatk;
        private Infra.Formy.InfraTextBox txtNrEwid;
        private Infra.Formy.InfraTextBox txtNazwisko;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cmbZrodloPrzychodow;
        private Infra.Formy.ProstySlownikKontrolka pskKodPrzychodu;
        private Infra.Formy.InfraTextBox txtTypPodatkuOpis;
        private System.Windows.Forms.GroupBox groupBox2;
        private Infra.Formy.InfraDateEdit dtpDataPrzychodu;
        private Infra.Formy.InfraNumericEdit nudSkladkiZUS;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private Infra.Formy.InfraNumericEdit nudKwotaPrzychodu;
        private System.Windows.Forms.Label label11;
        private Infra.Formy.InfraNumericEdit nudKorektaRR;
        private Infra.Formy.InfraNumericEdit nudKUP;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private Infra.Formy.InfraNumericEdit nudStopaKUP;
        private Infra.Formy.InfraNumericEdit nudDochodPodstawa;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label16;
        private Infra.Formy.InfraNumericEdit nudPodatekZaniechany;
        private Infra.Formy.InfraNumericEdit nudPodatekPobrany;
        private System.Windows.Forms.Label label15;
        private Infra.Formy.InfraNumericEdit nudOdliczenieNFZ;
        private System.Windows.Forms.Label label13;
        private Infra.Formy.InfraNumericEdit nudKorektaUlgaDoRR;
        private Infra.Formy.InfraNumericEdit nudUlgaKwota;
        private System.Windows.Forms.Button btnAnuluj;
        private Infra.Formy.InfraNumericEdit nudInneOdliczeniaOdPodatku;
        private Infra.Formy.InfraNumericEdit nudPodatekProcent;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.ComboBox cmbTypPodatku;
        private Infra.Formy.InfraNumericEdit nudInneOdliczPrzych;
        private Infra.Formy.InfraCombo cmbKategoriaKoszty;
        private System.Windows.Forms.BindingSource bdsKategoriaKoszty;
        private Infra.Formy.InfraCombo cmbKategoriaUlga;
        private Infra.KP.Kadry.KPPLA_STALE.DSPlaStale dsKoszty;
        private Infra.KP.Kadry.KPPLA_STALE.DSPlaStale dsUlga;
        private System.Windows.Forms.BindingSource bdsKategoriaUlga;
    }
}
