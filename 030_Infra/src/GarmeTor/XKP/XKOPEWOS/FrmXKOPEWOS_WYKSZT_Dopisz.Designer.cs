namespace Infra.GarmeTor.XKP.XKOPEWOS
{
  partial class FrmXKOPEWOS_WYKSZT_Dopisz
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
      this.panel1 = new System.Windows.Forms.Panel();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.txtNazwaSzkoly = new Infra.Formy.InfraDopisywanieTextBox();
      this.rbRownolegle = new System.Windows.Forms.RadioButton();
      this.rbGlowne = new System.Windows.Forms.RadioButton();
      this.cmbTrybNauki = new Infra.Formy.InfraCombo();
      this.chkUkonczoneWTerminie = new System.Windows.Forms.CheckBox();
      this.chkCzyZawodWykonywany = new System.Windows.Forms.CheckBox();
      this.pskKodSpecjalizacji = new Infra.Formy.ProstySlownikKontrolka();
      this.txtTytulNaukowy = new Infra.Formy.InfraTextBox();
      this.ideDataDokum = new Infra.Formy.InfraDateEdit();
      this.txtNtSwiad = new Infra.Formy.InfraTextBox();
      this.cmbTypSzkoly = new Infra.Formy.InfraCombo();
      this.numLataStazUrlop = new System.Windows.Forms.NumericUpDown();
      this.pskKodZawoduWyucz = new Infra.Formy.ProstySlownikKontrolka();
      this.label14 = new System.Windows.Forms.Label();
      this.label12 = new System.Windows.Forms.Label();
      this.label11 = new System.Windows.Forms.Label();
      this.label10 = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.pskKodWykszt = new Infra.Formy.ProstySlownikKontrolka();
      this.label9 = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.panel2 = new System.Windows.Forms.Panel();
      this.btnAnuluj = new System.Windows.Forms.Button();
      this.btnOk = new System.Windows.Forms.Button();
      this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
      this.ideDataUkonczenia = new Infra.Formy.InfraDateEdit();
      this.ideDataRozpoczecia = new Infra.Formy.InfraDateEdit();
      this.panel1.SuspendLayout();
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtTytulNaukowy)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ideDataDokum)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtNtSwiad)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numLataStazUrlop)).BeginInit();
      this.panel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ideDataUkonczenia)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ideDataRozpoczecia)).BeginInit();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.groupBox1);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Padding = new System.Windows.Forms.Padding(8);
      this.panel1.Size = new System.Drawing.Size(469, 427);
      this.panel1.TabIndex = 0;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.txtNazwaSzkoly);
      this.groupBox1.Controls.Add(this.rbRownolegle);
      this.groupBox1.Controls.Add(this.rbGlowne);
      this.groupBox1.Controls.Add(this.cmbTrybNauki);
      this.groupBox1.Controls.Add(this.chkUkonczoneWTerminie);
      this.groupBox1.Controls.Add(this.chkCzyZawodWykonywany);
      this.groupBox1.Controls.Add(this.pskKodSpecjalizacji);
      this.groupBox1.Controls.Add(this.txtTytulNaukowy);
      this.groupBox1.Controls.Add(this.ideDataDokum);
      this.groupBox1.Controls.Add(this.txtNtSwiad);
      this.groupBox1.Controls.Add(this.cmbTypSzkoly);
      this.groupBox1.Controls.Add(this.numLataStazUrlop);
      this.groupBox1.Controls.Add(this.ideDataUkonczenia);
      this.groupBox1.Controls.Add(this.ideDataRozpoczecia);
      this.groupBox1.Controls.Add(this.pskKodZawoduWyucz);
      this.groupBox1.Controls.Add(this.label14);
      this.groupBox1.Controls.Add(this.label12);
      this.groupBox1.Controls.Add(this.label11);
      this.groupBox1.Controls.Add(this.label10);
      this.groupBox1.Controls.Add(this.label7);
      this.groupBox1.Controls.Add(this.label6);
      this.groupBox1.Controls.Add(this.pskKodWykszt);
      this.groupBox1.Controls.Add(this.label9);
      this.groupBox1.Controls.Add(this.label8);
      this.groupBox1.Controls.Add(this.label5);
      this.groupBox1.Controls.Add(this.label4);
      this.groupBox1.Controls.Add(this.label3);
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBox1.Location = new System.Drawing.Point(8, 8);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(453, 411);
      this.groupBox1.TabIndex = 0;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Dane wykształcenia";
      // 
      // txtNazwaSzkoly
      // 
      this.txtNazwaSzkoly._NazwaPola = "Nazwa szkoły / uczelni";
      this.txtNazwaSzkoly._Wymagane = false;
      this.txtNazwaSzkoly.Location = new System.Drawing.Point(162, 177);
      this.txtNazwaSzkoly.Name = "txtNazwaSzkoly";
      this.txtNazwaSzkoly.PoleTekstowe.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
      this.txtNazwaSzkoly.PoleTekstowe.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
      this.txtNazwaSzkoly.PoleTekstowe.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtNazwaSzkoly.PoleTekstowe.Location = new System.Drawing.Point(0, 0);
      this.txtNazwaSzkoly.PoleTekstowe.Name = "txtTekst";
      this.txtNazwaSzkoly.PoleTekstowe.Size = new System.Drawing.Size(211, 20);
      this.txtNazwaSzkoly.PoleTekstowe.TabIndex = 0;
      this.txtNazwaSzkoly.Size = new System.Drawing.Size(271, 20);
      this.txtNazwaSzkoly.TabIndex = 14;
      this.txtNazwaSzkoly.SzukajClick += new System.EventHandler(this.txtNazwaSzkoly_SzukajClick);
      this.txtNazwaSzkoly.DodajClick += new System.EventHandler(this.txtNazwaSzkoly_DodajClick);
      this.txtNazwaSzkoly._CustomValidation += new Infra.Formy.ValidateControl(this.txtNazwaSzkoly__CustomValidation);
      // 
      // rbRownolegle
      // 
      this.rbRownolegle.AutoSize = true;
      this.rbRownolegle.Location = new System.Drawing.Point(267, 28);
      this.rbRownolegle.Name = "rbRownolegle";
      this.rbRownolegle.Size = new System.Drawing.Size(83, 17);
      this.rbRownolegle.TabIndex = 2;
      this.rbRownolegle.TabStop = true;
      this.rbRownolegle.Text = "Równoległe";
      this.rbRownolegle.UseVisualStyleBackColor = true;
      // 
      // rbGlowne
      // 
      this.rbGlowne.AutoSize = true;
      this.rbGlowne.Location = new System.Drawing.Point(162, 28);
      this.rbGlowne.Name = "rbGlowne";
      this.rbGlowne.Size = new System.Drawing.Size(63, 17);
      this.rbGlowne.TabIndex = 1;
      this.rbGlowne.TabStop = true;
      this.rbGlowne.Text = "Główne";
      this.rbGlowne.UseVisualStyleBackColor = true;
      // 
      // cmbTrybNauki
      // 
      this.cmbTrybNauki._NazwaPola = "Tryb nauki";
      this.cmbTrybNauki._PierwszaWartosc = -1;
      this.cmbTrybNauki._Wymagane = true;
      this.cmbTrybNauki.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbTrybNauki.FormattingEnabled = true;
      this.cmbTrybNauki.Location = new System.Drawing.Point(162, 356);
      this.cmbTrybNauki.Name = "cmbTrybNauki";
      this.cmbTrybNauki.NullText = null;
      this.cmbTrybNauki.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
      this.cmbTrybNauki.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
      this.cmbTrybNauki.Size = new System.Drawing.Size(271, 21);
      this.cmbTrybNauki.TabIndex = 27;
      this.cmbTrybNauki.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmbTrybNauki_Format);
      // 
      // chkUkonczoneWTerminie
      // 
      this.chkUkonczoneWTerminie.AutoSize = true;
      this.chkUkonczoneWTerminie.Location = new System.Drawing.Point(162, 383);
      this.chkUkonczoneWTerminie.Name = "chkUkonczoneWTerminie";
      this.chkUkonczoneWTerminie.Size = new System.Drawing.Size(131, 17);
      this.chkUkonczoneWTerminie.TabIndex = 28;
      this.chkUkonczoneWTerminie.Text = "Ukończone w terminie";
      this.chkUkonczoneWTerminie.UseVisualStyleBackColor = true;
      // 
      // chkCzyZawodWykonywany
      // 
      this.chkCzyZawodWykonywany.AutoSize = true;
      this.chkCzyZawodWykonywany.Location = new System.Drawing.Point(162, 333);
      this.chkCzyZawodWykonywany.Name = "chkCzyZawodWykonywany";
      this.chkCzyZawodWykonywany.Size = new System.Drawing.Size(126, 17);
      this.chkCzyZawodWykonywany.TabIndex = 25;
      this.chkCzyZawodWykonywany.Text = "Wykonuje ten zawód";
      this.chkCzyZawodWykonywany.UseVisualStyleBackColor = true;
      // 
      // pskKodSpecjalizacji
      // 
      this.pskKodSpecjalizacji._MaskaInfra = false;
      this.pskKodSpecjalizacji._NazwaPola = "Kod specjalizacji";
      this.pskKodSpecjalizacji.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
      this.pskKodSpecjalizacji.CzlonPo = "";
      this.pskKodSpecjalizacji.CzlonPrzed = "";
      this.pskKodSpecjalizacji.EditMask = null;
      this.pskKodSpecjalizacji.KlasaDziedzinowa = "Infra.KP.Dziedzinowa.KPSlRozne";
      this.pskKodSpecjalizacji.Location = new System.Drawing.Point(162, 307);
      this.pskKodSpecjalizacji.MaxLength = 7;
      this.pskKodSpecjalizacji.Name = "pskKodSpecjalizacji";
      this.pskKodSpecjalizacji.NullText = null;
      this.pskKodSpecjalizacji.PlikDLL = "kpnet.dll";
      this.pskKodSpecjalizacji.Size = new System.Drawing.Size(271, 20);
      this.pskKodSpecjalizacji.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
      this.pskKodSpecjalizacji.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
      this.pskKodSpecjalizacji.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
      this.pskKodSpecjalizacji.TabIndex = 24;
      this.pskKodSpecjalizacji.Wartosc = null;
      this.pskKodSpecjalizacji.Wymagane = false;
      this.pskKodSpecjalizacji.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSpecjalizacji_OnSzukajClick);
      // 
      // txtTytulNaukowy
      // 
      this.txtTytulNaukowy._ErrorText = "Proszę wypełnić poprawną wartością.";
      this.txtTytulNaukowy._NazwaPola = "Tytuł naukowy";
      this.txtTytulNaukowy._PoleWymagane = false;
      this.txtTytulNaukowy._PowiekszajPierwszaLitere = false;
      this.txtTytulNaukowy.EditMask = null;
      this.txtTytulNaukowy.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
      this.txtTytulNaukowy.ErrorInfo.ErrorMessageCaption = "Błąd maski";
      this.txtTytulNaukowy.ErrorInfo.ShowErrorMessage = false;
      this.txtTytulNaukowy.Location = new System.Drawing.Point(162, 282);
      this.txtTytulNaukowy.MaxLength = 10;
      this.txtTytulNaukowy.Name = "txtTytulNaukowy";
      this.txtTytulNaukowy.NullText = null;
      this.txtTytulNaukowy.Size = new System.Drawing.Size(271, 20);
      this.txtTytulNaukowy.TabIndex = 22;
      this.txtTytulNaukowy.Tag = null;
      this.txtTytulNaukowy.Value = "";
      // 
      // ideDataDokum
      // 
      this.ideDataDokum._NazwaPola = "Data wystawienia dokum.";
      this.ideDataDokum._Wymagane = false;
      this.ideDataDokum.Calendar.UIStrings.Content = new string[] {
            "&Clear:&Wyczyść",
            "&Today:&Dziś"};
      this.ideDataDokum.EmptyAsNull = true;
      this.ideDataDokum.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
      this.ideDataDokum.Location = new System.Drawing.Point(162, 256);
      this.ideDataDokum.Name = "ideDataDokum";
      this.ideDataDokum.Size = new System.Drawing.Size(271, 20);
      this.ideDataDokum.TabIndex = 20;
      this.ideDataDokum.Tag = null;
      // 
      // txtNtSwiad
      // 
      this.txtNtSwiad._ErrorText = "Proszę wypełnić poprawną wartością.";
      this.txtNtSwiad._NazwaPola = "Nr świad. lub dyplom.";
      this.txtNtSwiad._PoleWymagane = false;
      this.txtNtSwiad._PowiekszajPierwszaLitere = false;
      this.txtNtSwiad.EditMask = null;
      this.txtNtSwiad.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
      this.txtNtSwiad.ErrorInfo.ErrorMessageCaption = "Błąd maski";
      this.txtNtSwiad.ErrorInfo.ShowErrorMessage = false;
      this.txtNtSwiad.Location = new System.Drawing.Point(162, 230);
      this.txtNtSwiad.MaxLength = 15;
      this.txtNtSwiad.Name = "txtNtSwiad";
      this.txtNtSwiad.NullText = null;
      this.txtNtSwiad.Size = new System.Drawing.Size(271, 20);
      this.txtNtSwiad.TabIndex = 18;
      this.txtNtSwiad.Tag = null;
      this.txtNtSwiad.Value = "";
      // 
      // cmbTypSzkoly
      // 
      this.cmbTypSzkoly._NazwaPola = "Typ szkoły";
      this.cmbTypSzkoly._PierwszaWartosc = -1;
      this.cmbTypSzkoly._Wymagane = true;
      this.cmbTypSzkoly.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbTypSzkoly.FormattingEnabled = true;
      this.cmbTypSzkoly.Location = new System.Drawing.Point(162, 203);
      this.cmbTypSzkoly.Name = "cmbTypSzkoly";
      this.cmbTypSzkoly.NullText = null;
      this.cmbTypSzkoly.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
      this.cmbTypSzkoly.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
      this.cmbTypSzkoly.Size = new System.Drawing.Size(271, 21);
      this.cmbTypSzkoly.TabIndex = 16;
      this.cmbTypSzkoly.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmbTypSzkoly_Format);
      // 
      // numLataStazUrlop
      // 
      this.numLataStazUrlop.Location = new System.Drawing.Point(162, 153);
      this.numLataStazUrlop.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
      this.numLataStazUrlop.Name = "numLataStazUrlop";
      this.numLataStazUrlop.Size = new System.Drawing.Size(271, 20);
      this.numLataStazUrlop.TabIndex = 12;
      // 
      // pskKodZawoduWyucz
      // 
      this.pskKodZawoduWyucz._MaskaInfra = false;
      this.pskKodZawoduWyucz._NazwaPola = "Kod zawodu wyuczonego";
      this.pskKodZawoduWyucz.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
      this.pskKodZawoduWyucz.CzlonPo = "";
      this.pskKodZawoduWyucz.CzlonPrzed = "";
      this.pskKodZawoduWyucz.EditMask = null;
      this.pskKodZawoduWyucz.KlasaDziedzinowa = "Infra.KP.Dziedzinowa.KPSlRozne";
      this.pskKodZawoduWyucz.Location = new System.Drawing.Point(162, 77);
      this.pskKodZawoduWyucz.MaxLength = 7;
      this.pskKodZawoduWyucz.Name = "pskKodZawoduWyucz";
      this.pskKodZawoduWyucz.NullText = null;
      this.pskKodZawoduWyucz.PlikDLL = "kpnet.dll";
      this.pskKodZawoduWyucz.Size = new System.Drawing.Size(271, 20);
      this.pskKodZawoduWyucz.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
      this.pskKodZawoduWyucz.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
      this.pskKodZawoduWyucz.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
      this.pskKodZawoduWyucz.TabIndex = 6;
      this.pskKodZawoduWyucz.Wartosc = null;
      this.pskKodZawoduWyucz.Wymagane = false;
      this.pskKodZawoduWyucz.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodZawoduWyucz_OnSzukajClick);
      // 
      // label14
      // 
      this.label14.AutoSize = true;
      this.label14.Location = new System.Drawing.Point(27, 364);
      this.label14.Name = "label14";
      this.label14.Size = new System.Drawing.Size(60, 13);
      this.label14.TabIndex = 26;
      this.label14.Text = "Tryb nauki:";
      // 
      // label12
      // 
      this.label12.AutoSize = true;
      this.label12.Location = new System.Drawing.Point(27, 310);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(88, 13);
      this.label12.TabIndex = 23;
      this.label12.Text = "Kod specjalizacji:";
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.Location = new System.Drawing.Point(27, 285);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(81, 13);
      this.label11.TabIndex = 21;
      this.label11.Text = "Tytuł naukowy:";
      // 
      // label10
      // 
      this.label10.AutoSize = true;
      this.label10.Location = new System.Drawing.Point(27, 259);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(131, 13);
      this.label10.TabIndex = 19;
      this.label10.Text = "Data wystawienia dokum.:";
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(27, 233);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(110, 13);
      this.label7.TabIndex = 17;
      this.label7.Text = "Nr świad. lub dyplom.:";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(27, 206);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(62, 13);
      this.label6.TabIndex = 15;
      this.label6.Text = "Typ szkoły:";
      // 
      // pskKodWykszt
      // 
      this.pskKodWykszt._MaskaInfra = false;
      this.pskKodWykszt._NazwaPola = "Poziom wykształcenia";
      this.pskKodWykszt.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
      this.pskKodWykszt.CzlonPo = "";
      this.pskKodWykszt.CzlonPrzed = "";
      this.pskKodWykszt.EditMask = null;
      this.pskKodWykszt.KlasaDziedzinowa = "Infra.KP.Dziedzinowa.KPSlRozne";
      this.pskKodWykszt.Location = new System.Drawing.Point(162, 51);
      this.pskKodWykszt.MaxLength = 7;
      this.pskKodWykszt.Name = "pskKodWykszt";
      this.pskKodWykszt.NullText = null;
      this.pskKodWykszt.PlikDLL = "kpnet.dll";
      this.pskKodWykszt.Size = new System.Drawing.Size(271, 20);
      this.pskKodWykszt.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
      this.pskKodWykszt.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
      this.pskKodWykszt.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
      this.pskKodWykszt.TabIndex = 4;
      this.pskKodWykszt.Wartosc = null;
      this.pskKodWykszt.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodWykszt_OnSzukajClick);
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.Location = new System.Drawing.Point(27, 180);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(121, 13);
      this.label9.TabIndex = 13;
      this.label9.Text = "Nazwa szkoły / uczelni:";
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(27, 155);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(124, 13);
      this.label8.TabIndex = 11;
      this.label8.Text = "Lata do upr. urlopowych:";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(27, 105);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(119, 13);
      this.label5.TabIndex = 7;
      this.label5.Text = "Rok rozpoczęcia nauki:";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(27, 130);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(117, 13);
      this.label4.TabIndex = 9;
      this.label4.Text = "Rok ukończenia nauki:";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(27, 80);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(132, 13);
      this.label3.TabIndex = 5;
      this.label3.Text = "Kod zawodu wyuczonego:";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(27, 55);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(115, 13);
      this.label2.TabIndex = 3;
      this.label2.Text = "Poziom wykształcenia:";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(27, 30);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(81, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Wykształcenie:";
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.btnAnuluj);
      this.panel2.Controls.Add(this.btnOk);
      this.panel2.Controls.Add(this.infraFormExtender1);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel2.Location = new System.Drawing.Point(0, 427);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(469, 35);
      this.panel2.TabIndex = 1;
      // 
      // btnAnuluj
      // 
      this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnAnuluj.Image = Infra.KP.Properties.Resources.button_Anuluj;
      this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnAnuluj.Location = new System.Drawing.Point(386, 6);
      this.btnAnuluj.Name = "btnAnuluj";
      this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
      this.btnAnuluj.TabIndex = 1;
      this.btnAnuluj.Text = "&Anuluj";
      this.btnAnuluj.UseVisualStyleBackColor = true;
      // 
      // btnOk
      // 
      this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOk.Image = Infra.KP.Properties.Resources.button_OK;
      this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnOk.Location = new System.Drawing.Point(305, 6);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(75, 23);
      this.btnOk.TabIndex = 0;
      this.btnOk.Text = "&Ok";
      this.btnOk.UseVisualStyleBackColor = true;
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      // 
      // infraFormExtender1
      // 
      this.infraFormExtender1.Location = new System.Drawing.Point(12, 13);
      this.infraFormExtender1.Name = "infraFormExtender1";
      this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
      this.infraFormExtender1.SupressKeyEvents = false;
      this.infraFormExtender1.TabIndex = 2;
      this.infraFormExtender1.TabStop = false;
      // 
      // ideDataUkonczenia
      // 
      this.ideDataUkonczenia._NazwaPola = "Data ukończenia nauki";
      this.ideDataUkonczenia._Wymagane = true;
      this.ideDataUkonczenia.Calendar.UIStrings.Content = new string[] {
            "&Clear:&Wyczyść",
            "&Today:&Dziś"};
      this.ideDataUkonczenia.CustomFormat = "yyyy";
      this.ideDataUkonczenia.EmptyAsNull = true;
      this.ideDataUkonczenia.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
      this.ideDataUkonczenia.Location = new System.Drawing.Point(162, 127);
      this.ideDataUkonczenia.Name = "ideDataUkonczenia";
      this.ideDataUkonczenia.Size = new System.Drawing.Size(271, 20);
      this.ideDataUkonczenia.TabIndex = 10;
      this.ideDataUkonczenia.Tag = null;
      // 
      // ideDataRozpoczecia
      // 
      this.ideDataRozpoczecia._NazwaPola = "Data rozpoczęcia nauki";
      this.ideDataRozpoczecia._Wymagane = false;
      this.ideDataRozpoczecia.Calendar.UIStrings.Content = new string[] {
            "&Clear:&Wyczyść",
            "&Today:&Dziś"};
      this.ideDataRozpoczecia.CustomFormat = "yyyy";
      this.ideDataRozpoczecia.EmptyAsNull = true;
      this.ideDataRozpoczecia.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
      this.ideDataRozpoczecia.Location = new System.Drawing.Point(162, 102);
      this.ideDataRozpoczecia.Name = "ideDataRozpoczecia";
      this.ideDataRozpoczecia.Size = new System.Drawing.Size(271, 20);
      this.ideDataRozpoczecia.TabIndex = 8;
      this.ideDataRozpoczecia.Tag = null;
      // 
      // FrmXKOPEWOS_WYKSZT_Dopisz
      // 
      this.AcceptButton = this.btnOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnAnuluj;
      this.ClientSize = new System.Drawing.Size(469, 462);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.panel2);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmXKOPEWOS_WYKSZT_Dopisz";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Wykształcenie - {0}";
      this.Load += new System.EventHandler(this.FrmXKOPEWOS_WYKSZT_Dopisz_Load);
      this.panel1.ResumeLayout(false);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtTytulNaukowy)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ideDataDokum)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtNtSwiad)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numLataStazUrlop)).EndInit();
      this.panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ideDataUkonczenia)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ideDataRozpoczecia)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Button btnAnuluj;
    private System.Windows.Forms.Button btnOk;
    private Infra.Formy.InfraFormExtender infraFormExtender1;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private Infra.Formy.ProstySlownikKontrolka pskKodWykszt;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label6;
    private Infra.Formy.ProstySlownikKontrolka pskKodZawoduWyucz;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.NumericUpDown numLataStazUrlop;
    private Infra.Formy.InfraCombo cmbTypSzkoly;
    private System.Windows.Forms.CheckBox chkUkonczoneWTerminie;
    private System.Windows.Forms.CheckBox chkCzyZawodWykonywany;
    private Infra.Formy.ProstySlownikKontrolka pskKodSpecjalizacji;
    private Infra.Formy.InfraTextBox txtTytulNaukowy;
    private Infra.Formy.InfraDateEdit ideDataDokum;
    private Infra.Formy.InfraCombo cmbTrybNauki;
    private System.Windows.Forms.RadioButton rbRownolegle;
    private System.Windows.Forms.RadioButton rbGlowne;
    private Infra.Formy.InfraDopisywanieTextBox txtNazwaSzkoly;
    private Infra.Formy.InfraTextBox txtNtSwiad;
    private Infra.Formy.InfraDateEdit ideDataUkonczenia;
    private Infra.Formy.InfraDateEdit ideDataRozpoczecia;
  }
}
