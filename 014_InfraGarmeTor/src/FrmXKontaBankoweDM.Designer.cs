namespace Infra.GarmeTor
{
  partial class FrmXKontaBankoweDM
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmXKontaBankoweDM));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnBialaLista = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtWB = new Infra.Formy.NazwaTextBox();
            this.cmbWB = new Infra.Formy.InfraCombo();
            this.label11 = new System.Windows.Forms.Label();
            this.txtHB = new Infra.Formy.NazwaTextBox();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.cmbHB = new Infra.Formy.InfraCombo();
            this.dtpDoDnia = new Infra.Formy.InfraDateEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chkAktywne = new System.Windows.Forms.CheckBox();
            this.txtNrKonta = new Infra.Formy.InfraTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.chkGlowne = new System.Windows.Forms.CheckBox();
            this.chkIBAN = new System.Windows.Forms.CheckBox();
            this.pskWaluta = new Infra.Formy.ProstySlownikKontrolka();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.pskTytKonta = new Infra.Formy.ProstySlownikKontrolka();
            this.label4 = new System.Windows.Forms.Label();
            this.pskBank = new Infra.Formy.ProstySlownikKontrolka();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pskKraj = new Infra.Formy.ProstySlownikKontrolka();
            this.pnlCntrl = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDoDnia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrKonta)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnBialaLista);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 525);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(794, 28);
            this.panel1.TabIndex = 2;
            // 
            // btnBialaLista
            // 
            this.btnBialaLista.Location = new System.Drawing.Point(3, 3);
            this.btnBialaLista.Name = "btnBialaLista";
            this.btnBialaLista.Size = new System.Drawing.Size(100, 23);
            this.btnBialaLista.TabIndex = 3;
            this.btnBialaLista.Text = "&Biała Księga";
            this.btnBialaLista.UseVisualStyleBackColor = true;
            this.btnBialaLista.Click += new System.EventHandler(this.btnBialaLista_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(716, 3);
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
            this.btnOK.Location = new System.Drawing.Point(635, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.pnlCntrl);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(794, 525);
            this.panel2.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtWB);
            this.groupBox1.Controls.Add(this.cmbWB);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.txtHB);
            this.groupBox1.Controls.Add(this.infraFormExtender1);
            this.groupBox1.Controls.Add(this.cmbHB);
            this.groupBox1.Controls.Add(this.dtpDoDnia);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.chkAktywne);
            this.groupBox1.Controls.Add(this.txtNrKonta);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.chkGlowne);
            this.groupBox1.Controls.Add(this.chkIBAN);
            this.groupBox1.Controls.Add(this.pskWaluta);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.pskTytKonta);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.pskBank);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.pskKraj);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 129);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(794, 396);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Konto bankowe";
            // 
            // txtWB
            // 
            this.txtWB.Location = new System.Drawing.Point(294, 326);
            this.txtWB.Name = "txtWB";
            this.txtWB.ReadOnly = true;
            this.txtWB.Size = new System.Drawing.Size(334, 20);
            this.txtWB.TabIndex = 45;
            // 
            // cmbWB
            // 
            this.cmbWB._NazwaPola = "Program HB";
            this.cmbWB._PierwszaWartosc = -1;
            this.cmbWB._Wymagane = false;
            this.cmbWB.FormattingEnabled = true;
            this.cmbWB.Location = new System.Drawing.Point(104, 325);
            this.cmbWB.Name = "cmbWB";
            this.cmbWB.NullText = null;
            this.cmbWB.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbWB.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbWB.Size = new System.Drawing.Size(161, 21);
            this.cmbWB.TabIndex = 44;
            this.cmbWB.SelectedValueChanged += new System.EventHandler(this.cmbWB_SelectedValueChanged);
            this.cmbWB.TextChanged += new System.EventHandler(this.cmbWB_SelectedValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(14, 332);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 13);
            this.label11.TabIndex = 43;
            this.label11.Text = "Format WB";
            // 
            // txtHB
            // 
            this.txtHB.Location = new System.Drawing.Point(294, 288);
            this.txtHB.Name = "txtHB";
            this.txtHB.ReadOnly = true;
            this.txtHB.Size = new System.Drawing.Size(334, 20);
            this.txtHB.TabIndex = 42;
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(310, 200);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 1;
            this.infraFormExtender1.TabStop = false;
            // 
            // cmbHB
            // 
            this.cmbHB._NazwaPola = "Program HB";
            this.cmbHB._PierwszaWartosc = -1;
            this.cmbHB._Wymagane = false;
            this.cmbHB.FormattingEnabled = true;
            this.cmbHB.Location = new System.Drawing.Point(104, 287);
            this.cmbHB.Name = "cmbHB";
            this.cmbHB.NullText = null;
            this.cmbHB.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbHB.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbHB.Size = new System.Drawing.Size(161, 21);
            this.cmbHB.TabIndex = 41;
            this.cmbHB.SelectedValueChanged += new System.EventHandler(this.cmbHB_SelectedValueChanged);
            this.cmbHB.TextChanged += new System.EventHandler(this.cmbHB_SelectedValueChanged);
            // 
            // dtpDoDnia
            // 
            this.dtpDoDnia._NazwaPola = "Do dnia";
            this.dtpDoDnia._Wymagane = false;
            this.dtpDoDnia.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.dtpDoDnia.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.dtpDoDnia.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dtpDoDnia.EmptyAsNull = true;
            this.dtpDoDnia.FormatType = C1.Win.C1Input.FormatTypeEnum.LongDate;
            this.dtpDoDnia.Location = new System.Drawing.Point(104, 362);
            this.dtpDoDnia.Name = "dtpDoDnia";
            this.dtpDoDnia.Size = new System.Drawing.Size(161, 20);
            this.dtpDoDnia.TabIndex = 40;
            this.dtpDoDnia.Tag = null;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(14, 365);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(44, 13);
            this.label10.TabIndex = 39;
            this.label10.Text = "Do dnia";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 263);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 38;
            this.label2.Text = "Aktywne";
            // 
            // chkAktywne
            // 
            this.chkAktywne.AutoSize = true;
            this.chkAktywne.Location = new System.Drawing.Point(104, 262);
            this.chkAktywne.Name = "chkAktywne";
            this.chkAktywne.Size = new System.Drawing.Size(15, 14);
            this.chkAktywne.TabIndex = 7;
            this.chkAktywne.UseVisualStyleBackColor = true;
            // 
            // txtNrKonta
            // 
            this.txtNrKonta._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNrKonta._NazwaPola = "Numer konta";
            this.txtNrKonta._PoleWymagane = true;
            this.txtNrKonta._PowiekszajPierwszaLitere = false;
            this.txtNrKonta.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNrKonta.EditMask = "99 9999 9999 9999 9999 9999 9999";
            this.txtNrKonta.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNrKonta.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNrKonta.ErrorInfo.ShowErrorMessage = false;
            this.txtNrKonta.Location = new System.Drawing.Point(104, 91);
            this.txtNrKonta.Name = "txtNrKonta";
            this.txtNrKonta.NullText = null;
            this.txtNrKonta.Size = new System.Drawing.Size(666, 20);
            this.txtNrKonta.TabIndex = 2;
            this.txtNrKonta.Tag = null;
            this.txtNrKonta.Text = "__ ____ ____ ____ ____ ____ ____";
            this.txtNrKonta.Value = "";
            this.txtNrKonta._CustomValidation += new Infra.Formy.ValidateControl(this.txtNrKonta__CustomValidation);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(14, 200);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(52, 13);
            this.label9.TabIndex = 36;
            this.label9.Text = "Czy IBAN";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(14, 233);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 13);
            this.label8.TabIndex = 35;
            this.label8.Text = "Czy główne";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(14, 294);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(64, 13);
            this.label7.TabIndex = 34;
            this.label7.Text = "Program HB";
            // 
            // chkGlowne
            // 
            this.chkGlowne.AutoSize = true;
            this.chkGlowne.Location = new System.Drawing.Point(104, 232);
            this.chkGlowne.Name = "chkGlowne";
            this.chkGlowne.Size = new System.Drawing.Size(15, 14);
            this.chkGlowne.TabIndex = 6;
            this.chkGlowne.UseVisualStyleBackColor = true;
            // 
            // chkIBAN
            // 
            this.chkIBAN.AutoSize = true;
            this.chkIBAN.Checked = true;
            this.chkIBAN.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIBAN.Location = new System.Drawing.Point(104, 199);
            this.chkIBAN.Name = "chkIBAN";
            this.chkIBAN.Size = new System.Drawing.Size(15, 14);
            this.chkIBAN.TabIndex = 5;
            this.chkIBAN.UseVisualStyleBackColor = true;
            // 
            // pskWaluta
            // 
            this.pskWaluta._MaskaInfra = false;
            this.pskWaluta._NazwaPola = "Waluta";
            this.pskWaluta.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskWaluta.CzlonPo = "";
            this.pskWaluta.CzlonPrzed = "";
            this.pskWaluta.EditMask = "LLL";
            this.pskWaluta.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskWaluta.KlasaDziedzinowa = "Infra.GarmeTor.XWykazWalut";
            this.pskWaluta.Location = new System.Drawing.Point(104, 163);
            this.pskWaluta.MaxLength = 32767;
            this.pskWaluta.Name = "pskWaluta";
            this.pskWaluta.NullText = null;
            this.pskWaluta.PlikDLL = "GarmeTor.dll";
            this.pskWaluta.Size = new System.Drawing.Size(666, 20);
            this.pskWaluta.StosunekDlugosci = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.pskWaluta.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskWaluta.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskWaluta.TabIndex = 4;
            this.pskWaluta.Wartosc = null;
            this.pskWaluta.OnSzukajClick += new Infra.Formy.Szukaj(this.pskWaluta_OnSzukajClick);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 166);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 13);
            this.label6.TabIndex = 33;
            this.label6.Text = "Waluta";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 130);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 13);
            this.label5.TabIndex = 32;
            this.label5.Text = "Tytuł konta";
            // 
            // pskTytKonta
            // 
            this.pskTytKonta._MaskaInfra = false;
            this.pskTytKonta._NazwaPola = "Tytuł konta";
            this.pskTytKonta.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskTytKonta.CzlonPo = "";
            this.pskTytKonta.CzlonPrzed = "";
            this.pskTytKonta.EditMask = null;
            this.pskTytKonta.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskTytKonta.KlasaDziedzinowa = "Infra.GarmeTor.XTytulKonta";
            this.pskTytKonta.Location = new System.Drawing.Point(104, 127);
            this.pskTytKonta.MaxLength = 10;
            this.pskTytKonta.Name = "pskTytKonta";
            this.pskTytKonta.NullText = null;
            this.pskTytKonta.PlikDLL = "GarmeTor.dll";
            this.pskTytKonta.Size = new System.Drawing.Size(666, 20);
            this.pskTytKonta.StosunekDlugosci = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.pskTytKonta.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskTytKonta.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskTytKonta.TabIndex = 3;
            this.pskTytKonta.Wartosc = null;
            this.pskTytKonta.OnSzukajClick += new Infra.Formy.Szukaj(this.pskTytKonta_OnSzukajClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 13);
            this.label4.TabIndex = 28;
            this.label4.Text = "Numer konta";
            // 
            // pskBank
            // 
            this.pskBank._MaskaInfra = false;
            this.pskBank._NazwaPola = "Bank";
            this.pskBank.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskBank.CzlonPo = "";
            this.pskBank.CzlonPrzed = "";
            this.pskBank.EditMask = "aaaaaaaa";
            this.pskBank.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskBank.KlasaDziedzinowa = "Infra.GarmeTor.XSlBank";
            this.pskBank.Location = new System.Drawing.Point(104, 55);
            this.pskBank.MaxLength = 32767;
            this.pskBank.Name = "pskBank";
            this.pskBank.NullText = null;
            this.pskBank.PlikDLL = "GarmeTor.dll";
            this.pskBank.Size = new System.Drawing.Size(666, 20);
            this.pskBank.StosunekDlugosci = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.pskBank.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskBank.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskBank.TabIndex = 1;
            this.pskBank.Wartosc = null;
            this.pskBank.Wymagane = false;
            this.pskBank.OnSzukajClick += new Infra.Formy.Szukaj(this.pskBank_OnSzukajClick);
            this.pskBank.OnTextChange += new Infra.Formy.TextChange(this.pskBank_OnTextChange);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 13);
            this.label3.TabIndex = 26;
            this.label3.Text = "Bank";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "Kraj";
            // 
            // pskKraj
            // 
            this.pskKraj._MaskaInfra = false;
            this.pskKraj._NazwaPola = "Kraj";
            this.pskKraj.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskKraj.CzlonPo = "";
            this.pskKraj.CzlonPrzed = "";
            this.pskKraj.EditMask = "LL";
            this.pskKraj.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskKraj.KlasaDziedzinowa = "Infra.GarmeTor.XPanstwa";
            this.pskKraj.Location = new System.Drawing.Point(104, 19);
            this.pskKraj.MaxLength = 32767;
            this.pskKraj.Name = "pskKraj";
            this.pskKraj.NullText = null;
            this.pskKraj.PlikDLL = "GarmeTor.dll";
            this.pskKraj.Size = new System.Drawing.Size(666, 20);
            this.pskKraj.StosunekDlugosci = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.pskKraj.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskKraj.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskKraj.TabIndex = 0;
            this.pskKraj.Wartosc = null;
            this.pskKraj.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKraj_OnSzukajClick);
            this.pskKraj.OnTextChange += new Infra.Formy.TextChange(this.PskKraj_OnTextChange);
            // 
            // pnlCntrl
            // 
            this.pnlCntrl.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCntrl.Location = new System.Drawing.Point(0, 0);
            this.pnlCntrl.Name = "pnlCntrl";
            this.pnlCntrl.Size = new System.Drawing.Size(794, 129);
            this.pnlCntrl.TabIndex = 0;
            // 
            // FrmXKontaBankoweDM
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(794, 553);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmXKontaBankoweDM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Konta bankowe ";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDoDnia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrKonta)).EndInit();
            this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Button btnAnuluj;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Panel pnlCntrl;
    private Infra.Formy.InfraFormExtender infraFormExtender1;
    private System.Windows.Forms.GroupBox groupBox1;
    private Infra.Formy.InfraTextBox txtNrKonta;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.CheckBox chkGlowne;
    private System.Windows.Forms.CheckBox chkIBAN;
    private Infra.Formy.ProstySlownikKontrolka pskWaluta;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label5;
    private Infra.Formy.ProstySlownikKontrolka pskTytKonta;
    private System.Windows.Forms.Label label4;
    private Infra.Formy.ProstySlownikKontrolka pskBank;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label1;
    private Infra.Formy.ProstySlownikKontrolka pskKraj;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.CheckBox chkAktywne;
    private Infra.Formy.InfraDateEdit dtpDoDnia;
    private System.Windows.Forms.Label label10;
    private Infra.Formy.InfraCombo cmbHB;
    private Infra.Formy.NazwaTextBox txtHB;
    private Infra.Formy.NazwaTextBox txtWB;
    private Infra.Formy.InfraCombo cmbWB;
    private System.Windows.Forms.Label label11;
      private System.Windows.Forms.Button btnBialaLista;
  }
}
