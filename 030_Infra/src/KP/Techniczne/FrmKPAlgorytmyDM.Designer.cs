namespace Infra.KP.Techniczne
{
    partial class FrmKPAlgorytmyDM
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtSkladnikObliczany = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.chkSklPodstJestMnoznikiem = new System.Windows.Forms.CheckBox();
            this.txtEdytorGrida = new Infra.Formy.InfraTextBox();
            this.cmbEdytorGrida = new System.Windows.Forms.ComboBox();
            this.pskEdytorGrida = new Infra.Formy.ProstySlownikKontrolka();
            this.pskKodSklPodstawy = new Infra.Formy.ProstySlownikKontrolka();
            this.pskSysPl = new Infra.Formy.ProstySlownikKontrolka();
            this.pskNrAlgorytmu = new Infra.Formy.ProstySlownikKontrolka();
            this.chkAktywny = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.bdsEdytorGrida = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbOkresKontrolny = new System.Windows.Forms.ComboBox();
            this.pskSklZakresuMax = new Infra.Formy.ProstySlownikKontrolka();
            this.pskSklZakresuMin = new Infra.Formy.ProstySlownikKontrolka();
            this.cmbMetodaZaokr = new System.Windows.Forms.ComboBox();
            this.numIleMcyPrzesun = new System.Windows.Forms.NumericUpDown();
            this.numIleMcyWtecz = new System.Windows.Forms.NumericUpDown();
            this.cmbSposobSumowania = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.chkKontrolaWyniku = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.bdsOkresKontrolny = new System.Windows.Forms.BindingSource(this.components);
            this.bdsSposobZaokraglenia = new System.Windows.Forms.BindingSource(this.components);
            this.bdsSposobSumowania = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lnkWagaPomoc = new System.Windows.Forms.LinkLabel();
            this.lnkWagaWstawMnemonik = new System.Windows.Forms.LinkLabel();
            this.txtOpisWagi = new Infra.Formy.InfraTextBox();
            this.txtWagaAlgorytmu = new Infra.Formy.InfraTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.bdsWartosciParametrow = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Infra.KP.Slowniki.DSKPAlgorytmy();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdytorGrida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsEdytorGrida)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numIleMcyPrzesun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIleMcyWtecz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsOkresKontrolny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSposobZaokraglenia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSposobSumowania)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpisWagi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWagaAlgorytmu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWartosciParametrow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtSkladnikObliczany);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.chkSklPodstJestMnoznikiem);
            this.groupBox1.Controls.Add(this.txtEdytorGrida);
            this.groupBox1.Controls.Add(this.cmbEdytorGrida);
            this.groupBox1.Controls.Add(this.pskEdytorGrida);
            this.groupBox1.Controls.Add(this.pskKodSklPodstawy);
            this.groupBox1.Controls.Add(this.pskSysPl);
            this.groupBox1.Controls.Add(this.pskNrAlgorytmu);
            this.groupBox1.Controls.Add(this.chkAktywny);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(856, 153);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Definicja algorytmu";
            // 
            // txtSkladnikObliczany
            // 
            this.txtSkladnikObliczany.Location = new System.Drawing.Point(180, 24);
            this.txtSkladnikObliczany.Name = "txtSkladnikObliczany";
            this.txtSkladnikObliczany.ReadOnly = true;
            this.txtSkladnikObliczany.Size = new System.Drawing.Size(190, 20);
            this.txtSkladnikObliczany.TabIndex = 1;
            this.txtSkladnikObliczany.TabStop = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(17, 27);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(100, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "Składnik obliczany:";
            // 
            // chkSklPodstJestMnoznikiem
            // 
            this.chkSklPodstJestMnoznikiem.AutoSize = true;
            this.chkSklPodstJestMnoznikiem.Checked = true;
            this.chkSklPodstJestMnoznikiem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSklPodstJestMnoznikiem.Location = new System.Drawing.Point(180, 128);
            this.chkSklPodstJestMnoznikiem.Name = "chkSklPodstJestMnoznikiem";
            this.chkSklPodstJestMnoznikiem.Size = new System.Drawing.Size(194, 17);
            this.chkSklPodstJestMnoznikiem.TabIndex = 9;
            this.chkSklPodstJestMnoznikiem.Text = "Składnik podstawy jest mnożnikiem";
            this.chkSklPodstJestMnoznikiem.UseVisualStyleBackColor = true;
            // 
            // txtEdytorGrida
            // 
            this.txtEdytorGrida._AktualizujWartosc = false;
            this.txtEdytorGrida._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtEdytorGrida._NazwaPola = "";
            this.txtEdytorGrida._PoleWymagane = true;
            this.txtEdytorGrida._PowiekszajPierwszaLitere = false;
            this.txtEdytorGrida.DataType = typeof(decimal);
            this.txtEdytorGrida.EditMask = null;
            this.txtEdytorGrida.EmptyAsNull = true;
            this.txtEdytorGrida.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtEdytorGrida.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtEdytorGrida.ErrorInfo.ShowErrorMessage = false;
            this.txtEdytorGrida.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtEdytorGrida.Location = new System.Drawing.Point(761, 16);
            this.txtEdytorGrida.Name = "txtEdytorGrida";
            this.txtEdytorGrida.NullText = null;
            this.txtEdytorGrida.Size = new System.Drawing.Size(72, 20);
            this.txtEdytorGrida.TabIndex = 10;
            this.txtEdytorGrida.Tag = null;
            this.txtEdytorGrida.TextDetached = false;
            this.txtEdytorGrida.Visible = false;
            // 
            // cmbEdytorGrida
            // 
            this.cmbEdytorGrida.DisplayMember = "Kod";
            this.cmbEdytorGrida.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEdytorGrida.FormattingEnabled = true;
            this.cmbEdytorGrida.Location = new System.Drawing.Point(695, 23);
            this.cmbEdytorGrida.Name = "cmbEdytorGrida";
            this.cmbEdytorGrida.Size = new System.Drawing.Size(155, 21);
            this.cmbEdytorGrida.TabIndex = 11;
            this.cmbEdytorGrida.ValueMember = "Kod";
            this.cmbEdytorGrida.Visible = false;
            // 
            // pskEdytorGrida
            // 
            this.pskEdytorGrida._MaskaInfra = false;
            this.pskEdytorGrida.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskEdytorGrida.CzlonPo = "";
            this.pskEdytorGrida.CzlonPrzed = "";
            this.pskEdytorGrida.EditMask = null;
            this.pskEdytorGrida.KlasaDziedzinowa = null;
            this.pskEdytorGrida.Location = new System.Drawing.Point(640, 16);
            this.pskEdytorGrida.MaxLength = 32767;
            this.pskEdytorGrida.Name = "pskEdytorGrida";
            this.pskEdytorGrida.NullText = null;
            this.pskEdytorGrida.PlikDLL = null;
            this.pskEdytorGrida.Size = new System.Drawing.Size(118, 20);
            this.pskEdytorGrida.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskEdytorGrida.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskEdytorGrida.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskEdytorGrida.TabIndex = 12;
            this.pskEdytorGrida.Visible = false;
            this.pskEdytorGrida.Wartosc = null;
            this.pskEdytorGrida.OnSzukajClick += new Infra.Formy.Szukaj(this.pskEdytorGrida_OnSzukajClick);
            // 
            // pskKodSklPodstawy
            // 
            this.pskKodSklPodstawy._MaskaInfra = false;
            this.pskKodSklPodstawy._NazwaPola = "Kod składnika podstawy (wyzwalacz)";
            this.pskKodSklPodstawy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pskKodSklPodstawy.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskKodSklPodstawy.CzlonPo = "";
            this.pskKodSklPodstawy.CzlonPrzed = "";
            this.pskKodSklPodstawy.EditMask = null;
            this.pskKodSklPodstawy.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.pskKodSklPodstawy.Location = new System.Drawing.Point(180, 102);
            this.pskKodSklPodstawy.MaxLength = 8;
            this.pskKodSklPodstawy.Name = "pskKodSklPodstawy";
            this.pskKodSklPodstawy.NullText = null;
            this.pskKodSklPodstawy.PlikDLL = "GarmeTor.dll";
            this.pskKodSklPodstawy.Size = new System.Drawing.Size(661, 20);
            this.pskKodSklPodstawy.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskKodSklPodstawy.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskKodSklPodstawy.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskKodSklPodstawy.TabIndex = 8;
            this.pskKodSklPodstawy.Wartosc = null;
            this.pskKodSklPodstawy.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSklPodstawy_OnSzukajClick);
            this.pskKodSklPodstawy._CustomValidation += new Infra.Formy.ValidateControl(this.pskKodSklPodstawy__CustomValidation);
            // 
            // pskSysPl
            // 
            this.pskSysPl._MaskaInfra = false;
            this.pskSysPl._NazwaPola = "System płacy";
            this.pskSysPl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pskSysPl.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskSysPl.CzlonPo = "";
            this.pskSysPl.CzlonPrzed = "XSW";
            this.pskSysPl.EditMask = null;
            this.pskSysPl.KlasaDziedzinowa = "Infra.KP.Slowniki.KPSlSysPl";
            this.pskSysPl.Location = new System.Drawing.Point(180, 76);
            this.pskSysPl.MaxLength = 7;
            this.pskSysPl.Name = "pskSysPl";
            this.pskSysPl.NullText = null;
            this.pskSysPl.PlikDLL = "kpnet.dll";
            this.pskSysPl.Size = new System.Drawing.Size(661, 20);
            this.pskSysPl.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskSysPl.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskSysPl.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskSysPl.TabIndex = 6;
            this.pskSysPl.Wartosc = null;
            this.pskSysPl.Wymagane = false;
            this.pskSysPl.OnSzukajClick += new Infra.Formy.Szukaj(this.pskSysPl_OnSzukajClick);
            // 
            // pskNrAlgorytmu
            // 
            this.pskNrAlgorytmu._MaskaInfra = false;
            this.pskNrAlgorytmu._NazwaPola = "Nr algorytmu";
            this.pskNrAlgorytmu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pskNrAlgorytmu.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskNrAlgorytmu.CzlonPo = "";
            this.pskNrAlgorytmu.CzlonPrzed = "";
            this.pskNrAlgorytmu.EditMask = null;
            this.pskNrAlgorytmu.KlasaDziedzinowa = "Infra.KP.Slowniki.KPSlAlgorytm";
            this.pskNrAlgorytmu.Location = new System.Drawing.Point(180, 50);
            this.pskNrAlgorytmu.MaxLength = 32767;
            this.pskNrAlgorytmu.Name = "pskNrAlgorytmu";
            this.pskNrAlgorytmu.NullText = null;
            this.pskNrAlgorytmu.PlikDLL = "kpnet.dll";
            this.pskNrAlgorytmu.Size = new System.Drawing.Size(661, 20);
            this.pskNrAlgorytmu.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskNrAlgorytmu.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskNrAlgorytmu.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskNrAlgorytmu.TabIndex = 4;
            this.pskNrAlgorytmu.Wartosc = null;
            this.pskNrAlgorytmu.OnSzukajClick += new Infra.Formy.Szukaj(this.pskNrAlgorytmu_OnSzukajClick);
            this.pskNrAlgorytmu.Leave += new System.EventHandler(this.pskNrAlgorytmu_Leave);
            // 
            // chkAktywny
            // 
            this.chkAktywny.AutoSize = true;
            this.chkAktywny.Checked = true;
            this.chkAktywny.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAktywny.Location = new System.Drawing.Point(414, 26);
            this.chkAktywny.Name = "chkAktywny";
            this.chkAktywny.Size = new System.Drawing.Size(66, 17);
            this.chkAktywny.TabIndex = 2;
            this.chkAktywny.Text = "Aktywny";
            this.chkAktywny.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 105);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(158, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Kod skł. podstawy (wyzwalacz):";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "System płacy:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Nr algorytmu:";
            // 
            // bdsEdytorGrida
            // 
            this.bdsEdytorGrida.DataSource = typeof(Infra.Typy.KodOpis);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbOkresKontrolny);
            this.groupBox2.Controls.Add(this.pskSklZakresuMax);
            this.groupBox2.Controls.Add(this.pskSklZakresuMin);
            this.groupBox2.Controls.Add(this.cmbMetodaZaokr);
            this.groupBox2.Controls.Add(this.numIleMcyPrzesun);
            this.groupBox2.Controls.Add(this.numIleMcyWtecz);
            this.groupBox2.Controls.Add(this.cmbSposobSumowania);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.chkKontrolaWyniku);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(8, 161);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(856, 133);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Parametry ogólne";
            // 
            // cmbOkresKontrolny
            // 
            this.cmbOkresKontrolny.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbOkresKontrolny.DisplayMember = "Kod";
            this.cmbOkresKontrolny.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOkresKontrolny.FormattingEnabled = true;
            this.cmbOkresKontrolny.Location = new System.Drawing.Point(594, 44);
            this.cmbOkresKontrolny.Name = "cmbOkresKontrolny";
            this.cmbOkresKontrolny.Size = new System.Drawing.Size(247, 21);
            this.cmbOkresKontrolny.TabIndex = 10;
            this.cmbOkresKontrolny.ValueMember = "Kod";
            // 
            // pskSklZakresuMax
            // 
            this.pskSklZakresuMax._MaskaInfra = false;
            this.pskSklZakresuMax._NazwaPola = "Składnik ograniczenia wyniku max";
            this.pskSklZakresuMax.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pskSklZakresuMax.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskSklZakresuMax.CzlonPo = "";
            this.pskSklZakresuMax.CzlonPrzed = "";
            this.pskSklZakresuMax.EditMask = null;
            this.pskSklZakresuMax.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.pskSklZakresuMax.Location = new System.Drawing.Point(594, 97);
            this.pskSklZakresuMax.MaxLength = 8;
            this.pskSklZakresuMax.Name = "pskSklZakresuMax";
            this.pskSklZakresuMax.NullText = null;
            this.pskSklZakresuMax.PlikDLL = "GarmeTor.dll";
            this.pskSklZakresuMax.Size = new System.Drawing.Size(247, 20);
            this.pskSklZakresuMax.StosunekDlugosci = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.pskSklZakresuMax.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskSklZakresuMax.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskSklZakresuMax.TabIndex = 14;
            this.pskSklZakresuMax.Wartosc = null;
            this.pskSklZakresuMax.Wymagane = false;
            this.pskSklZakresuMax.OnSzukajClick += new Infra.Formy.Szukaj(this.pskSklZakresuMax_OnSzukajClick);
            this.pskSklZakresuMax._CustomValidation += new Infra.Formy.ValidateControl(this.pskSklZakresuMax__CustomValidation);
            // 
            // pskSklZakresuMin
            // 
            this.pskSklZakresuMin._MaskaInfra = false;
            this.pskSklZakresuMin._NazwaPola = "Składnik ograniczenia wyniku min";
            this.pskSklZakresuMin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pskSklZakresuMin.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskSklZakresuMin.CzlonPo = "";
            this.pskSklZakresuMin.CzlonPrzed = "";
            this.pskSklZakresuMin.EditMask = null;
            this.pskSklZakresuMin.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.pskSklZakresuMin.Location = new System.Drawing.Point(594, 71);
            this.pskSklZakresuMin.MaxLength = 8;
            this.pskSklZakresuMin.Name = "pskSklZakresuMin";
            this.pskSklZakresuMin.NullText = null;
            this.pskSklZakresuMin.PlikDLL = "GarmeTor.dll";
            this.pskSklZakresuMin.Size = new System.Drawing.Size(247, 20);
            this.pskSklZakresuMin.StosunekDlugosci = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.pskSklZakresuMin.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskSklZakresuMin.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskSklZakresuMin.TabIndex = 12;
            this.pskSklZakresuMin.Wartosc = null;
            this.pskSklZakresuMin.Wymagane = false;
            this.pskSklZakresuMin.OnSzukajClick += new Infra.Formy.Szukaj(this.pskSklZakresuMin_OnSzukajClick);
            this.pskSklZakresuMin._CustomValidation += new Infra.Formy.ValidateControl(this.pskSklZakresuMin__CustomValidation);
            // 
            // cmbMetodaZaokr
            // 
            this.cmbMetodaZaokr.DisplayMember = "Kod";
            this.cmbMetodaZaokr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMetodaZaokr.Enabled = false;
            this.cmbMetodaZaokr.FormattingEnabled = true;
            this.cmbMetodaZaokr.Location = new System.Drawing.Point(180, 97);
            this.cmbMetodaZaokr.Name = "cmbMetodaZaokr";
            this.cmbMetodaZaokr.Size = new System.Drawing.Size(184, 21);
            this.cmbMetodaZaokr.TabIndex = 7;
            this.cmbMetodaZaokr.ValueMember = "Kod";
            // 
            // numIleMcyPrzesun
            // 
            this.numIleMcyPrzesun.Location = new System.Drawing.Point(321, 71);
            this.numIleMcyPrzesun.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numIleMcyPrzesun.Name = "numIleMcyPrzesun";
            this.numIleMcyPrzesun.Size = new System.Drawing.Size(43, 20);
            this.numIleMcyPrzesun.TabIndex = 5;
            // 
            // numIleMcyWtecz
            // 
            this.numIleMcyWtecz.Location = new System.Drawing.Point(321, 45);
            this.numIleMcyWtecz.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numIleMcyWtecz.Name = "numIleMcyWtecz";
            this.numIleMcyWtecz.Size = new System.Drawing.Size(43, 20);
            this.numIleMcyWtecz.TabIndex = 3;
            // 
            // cmbSposobSumowania
            // 
            this.cmbSposobSumowania.DataSource = this.bdsSposobSumowania;
            this.cmbSposobSumowania.DisplayMember = "Kod";
            this.cmbSposobSumowania.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSposobSumowania.FormattingEnabled = true;
            this.cmbSposobSumowania.Location = new System.Drawing.Point(180, 18);
            this.cmbSposobSumowania.Name = "cmbSposobSumowania";
            this.cmbSposobSumowania.Size = new System.Drawing.Size(184, 21);
            this.cmbSposobSumowania.TabIndex = 1;
            this.cmbSposobSumowania.ValueMember = "Kod";
            this.cmbSposobSumowania.SelectedIndexChanged += new System.EventHandler(this.cmbSposobSumowania_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(381, 100);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(174, 13);
            this.label10.TabIndex = 13;
            this.label10.Text = "Składnik ograniczenia wyniku max:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(381, 73);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(171, 13);
            this.label9.TabIndex = 11;
            this.label9.Text = "Składnik ograniczenia wyniku min:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(381, 47);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(207, 13);
            this.label8.TabIndex = 9;
            this.label8.Text = "Okres kontrolny dla tabeli wartości wyniku:";
            // 
            // chkKontrolaWyniku
            // 
            this.chkKontrolaWyniku.AutoSize = true;
            this.chkKontrolaWyniku.Location = new System.Drawing.Point(384, 20);
            this.chkKontrolaWyniku.Name = "chkKontrolaWyniku";
            this.chkKontrolaWyniku.Size = new System.Drawing.Size(101, 17);
            this.chkKontrolaWyniku.TabIndex = 8;
            this.chkKontrolaWyniku.Text = "Kontrola wyniku";
            this.chkKontrolaWyniku.UseVisualStyleBackColor = true;
            this.chkKontrolaWyniku.CheckedChanged += new System.EventHandler(this.chkKontrolaWyniku_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 100);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(145, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Sposób zaokrąglenia wyniku:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 73);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(256, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Ilość miesięcy przesunięcia wstecz pierwszego mies.:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 47);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(193, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Ilość poprzednich miesiący do obliczeń:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(137, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Sposób sumowania wypłat:";
            // 
            // bdsOkresKontrolny
            // 
            this.bdsOkresKontrolny.DataSource = typeof(Infra.Typy.KodOpis);
            // 
            // bdsSposobZaokraglenia
            // 
            this.bdsSposobZaokraglenia.DataSource = typeof(Infra.Typy.KodOpis);
            // 
            // bdsSposobSumowania
            // 
            this.bdsSposobSumowania.DataSource = typeof(Infra.Typy.KodOpis);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tableLayoutPanel1);
            this.groupBox3.Controls.Add(this.panel3);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(8, 294);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(856, 234);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Parametry obliczania";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(850, 158);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lnkWagaPomoc);
            this.panel3.Controls.Add(this.lnkWagaWstawMnemonik);
            this.panel3.Controls.Add(this.txtOpisWagi);
            this.panel3.Controls.Add(this.txtWagaAlgorytmu);
            this.panel3.Controls.Add(this.label12);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3, 174);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(850, 57);
            this.panel3.TabIndex = 1;
            // 
            // lnkWagaPomoc
            // 
            this.lnkWagaPomoc.AutoSize = true;
            this.lnkWagaPomoc.Location = new System.Drawing.Point(814, 6);
            this.lnkWagaPomoc.Name = "lnkWagaPomoc";
            this.lnkWagaPomoc.Size = new System.Drawing.Size(13, 13);
            this.lnkWagaPomoc.TabIndex = 5;
            this.lnkWagaPomoc.TabStop = true;
            this.lnkWagaPomoc.Text = "?";
            this.lnkWagaPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkWagaPomoc_LinkClicked);
            // 
            // lnkWagaWstawMnemonik
            // 
            this.lnkWagaWstawMnemonik.AutoSize = true;
            this.lnkWagaWstawMnemonik.Location = new System.Drawing.Point(717, 6);
            this.lnkWagaWstawMnemonik.Name = "lnkWagaWstawMnemonik";
            this.lnkWagaWstawMnemonik.Size = new System.Drawing.Size(91, 13);
            this.lnkWagaWstawMnemonik.TabIndex = 2;
            this.lnkWagaWstawMnemonik.TabStop = true;
            this.lnkWagaWstawMnemonik.Text = "Wstaw mnemonik";
            this.lnkWagaWstawMnemonik.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkWagaWstawMnemonik_LinkClicked);
            // 
            // txtOpisWagi
            // 
            this.txtOpisWagi._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtOpisWagi._NazwaPola = "Opis wagi";
            this.txtOpisWagi._PoleWymagane = false;
            this.txtOpisWagi._PowiekszajPierwszaLitere = false;
            this.txtOpisWagi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOpisWagi.EditMask = null;
            this.txtOpisWagi.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtOpisWagi.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtOpisWagi.ErrorInfo.ShowErrorMessage = false;
            this.txtOpisWagi.Location = new System.Drawing.Point(103, 29);
            this.txtOpisWagi.MaxLength = 50;
            this.txtOpisWagi.Name = "txtOpisWagi";
            this.txtOpisWagi.NullText = null;
            this.txtOpisWagi.Size = new System.Drawing.Size(724, 20);
            this.txtOpisWagi.TabIndex = 4;
            this.txtOpisWagi.Tag = null;
            this.txtOpisWagi.Value = "";
            // 
            // txtWagaAlgorytmu
            // 
            this.txtWagaAlgorytmu._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtWagaAlgorytmu._NazwaPola = "Waga algorytmu";
            this.txtWagaAlgorytmu._PoleWymagane = false;
            this.txtWagaAlgorytmu._PowiekszajPierwszaLitere = false;
            this.txtWagaAlgorytmu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWagaAlgorytmu.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtWagaAlgorytmu.EditMask = null;
            this.txtWagaAlgorytmu.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtWagaAlgorytmu.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtWagaAlgorytmu.ErrorInfo.ShowErrorMessage = false;
            this.txtWagaAlgorytmu.Location = new System.Drawing.Point(103, 3);
            this.txtWagaAlgorytmu.MaxLength = 50;
            this.txtWagaAlgorytmu.Name = "txtWagaAlgorytmu";
            this.txtWagaAlgorytmu.NullText = null;
            this.txtWagaAlgorytmu.Size = new System.Drawing.Size(596, 20);
            this.txtWagaAlgorytmu.TabIndex = 1;
            this.txtWagaAlgorytmu.Tag = null;
            this.txtWagaAlgorytmu.Value = "";
            this.txtWagaAlgorytmu._CustomValidation += new Infra.Formy.ValidateControl(this.txtWagaAlgorytmu__CustomValidation);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(13, 32);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(56, 13);
            this.label12.TabIndex = 3;
            this.label12.Text = "Opis wagi:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(13, 6);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(87, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "Waga algorytmu:";
            // 
            // bdsWartosciParametrow
            // 
            this.bdsWartosciParametrow.DataMember = "WartosciParametrow";
            this.bdsWartosciParametrow.DataSource = this.ds;
            this.bdsWartosciParametrow.Filter = "";
            // 
            // ds
            // 
            this.ds.DataSetName = "DSKPAlgorytmy";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(8);
            this.panel1.Size = new System.Drawing.Size(872, 536);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAnuluj);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 536);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(872, 38);
            this.panel2.TabIndex = 1;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(789, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(708, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FrmKPAlgorytmyDM
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(872, 574);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmKPAlgorytmyDM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Definiowanie parametrów algorytmu dla składnika";
            this.Load += new System.EventHandler(this.FrmKPAlgorytmyDM_Load);
            this.Shown += new System.EventHandler(this.FrmKPAlgorytmyDM_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdytorGrida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsEdytorGrida)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numIleMcyPrzesun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIleMcyWtecz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsOkresKontrolny)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSposobZaokraglenia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSposobSumowania)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpisWagi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWagaAlgorytmu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWartosciParametrow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private Infra.Formy.ProstySlownikKontrolka pskKodSklPodstawy;
        private Infra.Formy.ProstySlownikKontrolka pskSysPl;
        private Infra.Formy.ProstySlownikKontrolka pskNrAlgorytmu;
        private System.Windows.Forms.CheckBox chkAktywny;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox cmbSposobSumowania;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox chkKontrolaWyniku;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbOkresKontrolny;
        private Infra.Formy.ProstySlownikKontrolka pskSklZakresuMax;
        private Infra.Formy.ProstySlownikKontrolka pskSklZakresuMin;
        private System.Windows.Forms.ComboBox cmbMetodaZaokr;
        private System.Windows.Forms.NumericUpDown numIleMcyPrzesun;
        private System.Windows.Forms.NumericUpDown numIleMcyWtecz;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel panel3;
        private Infra.Formy.InfraTextBox txtOpisWagi;
        private Infra.Formy.InfraTextBox txtWagaAlgorytmu;
        private System.Windows.Forms.CheckBox chkSklPodstJestMnoznikiem;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private Infra.KP.Slowniki.DSKPAlgorytmy ds;
        private System.Windows.Forms.BindingSource bdsWartosciParametrow;
        private System.Windows.Forms.BindingSource bdsSposobSumowania;
        private System.Windows.Forms.BindingSource bdsSposobZaokraglenia;
        private System.Windows.Forms.BindingSource bdsOkresKontrolny;
        private System.Windows.Forms.ComboBox cmbEdytorGrida;
        private Infra.Formy.ProstySlownikKontrolka pskEdytorGrida;
        private System.Windows.Forms.BindingSource bdsEdytorGrida;
        private Infra.Formy.InfraTextBox txtEdytorGrida;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox txtSkladnikObliczany;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.LinkLabel lnkWagaPomoc;
        private System.Windows.Forms.LinkLabel lnkWagaWstawMnemonik;
    }
}
