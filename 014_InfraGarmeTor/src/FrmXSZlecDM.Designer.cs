namespace Infra.GarmeTor
{
  partial class FrmXSZlecDM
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

  #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.btnDzZam = new System.Windows.Forms.Button();
      this.btnSyZlec = new System.Windows.Forms.Button();
      this.pskDawcaSlow = new Infra.Formy.ProstySlownikKontrolka();
      this.txtOper = new System.Windows.Forms.TextBox();
      this.txtDataCzas = new System.Windows.Forms.TextBox();
      this.lblOpisOper = new System.Windows.Forms.Label();
      this.lblOpisDataCzas = new System.Windows.Forms.Label();
      this.pskDawcaSymb = new Infra.Formy.ProstySlownikKontrolka();
      this.chkDawcaZewn = new System.Windows.Forms.CheckBox();
      this.ideDzTerminWyk = new Infra.Formy.InfraDateEdit();
      this.ideDzZam = new Infra.Formy.InfraDateEdit();
      this.ideDzOtw = new Infra.Formy.InfraDateEdit();
      this.txtOpis = new Infra.Formy.InfraTextBox();
      this.txtStatus = new Infra.Formy.InfraTextBox();
      this.txtNaZlec = new Infra.Formy.InfraTextBox();
      this.txtSyZlec = new Infra.Formy.InfraTextBox();
      this.pskSyGrZlec = new Infra.Formy.ProstySlownikKontrolka();
      this.pskSyZak = new Infra.Formy.ProstySlownikKontrolka();
      this.label15 = new System.Windows.Forms.Label();
      this.label14 = new System.Windows.Forms.Label();
      this.label11 = new System.Windows.Forms.Label();
      this.label10 = new System.Windows.Forms.Label();
      this.label9 = new System.Windows.Forms.Label();
      this.txtSySlowNzSlow = new System.Windows.Forms.TextBox();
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
      this.bds = new System.Windows.Forms.BindingSource(this.components);
      this.dsxsZlecKluczWartosc = new DSXSZlecKluczWartosc();
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ideDzTerminWyk)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ideDzZam)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ideDzOtw)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtOpis)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtStatus)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtNaZlec)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSyZlec)).BeginInit();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsxsZlecKluczWartosc)).BeginInit();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.btnDzZam);
      this.groupBox1.Controls.Add(this.btnSyZlec);
      this.groupBox1.Controls.Add(this.pskDawcaSlow);
      this.groupBox1.Controls.Add(this.txtOper);
      this.groupBox1.Controls.Add(this.txtDataCzas);
      this.groupBox1.Controls.Add(this.lblOpisOper);
      this.groupBox1.Controls.Add(this.lblOpisDataCzas);
      this.groupBox1.Controls.Add(this.pskDawcaSymb);
      this.groupBox1.Controls.Add(this.chkDawcaZewn);
      this.groupBox1.Controls.Add(this.ideDzTerminWyk);
      this.groupBox1.Controls.Add(this.ideDzZam);
      this.groupBox1.Controls.Add(this.ideDzOtw);
      this.groupBox1.Controls.Add(this.txtOpis);
      this.groupBox1.Controls.Add(this.txtStatus);
      this.groupBox1.Controls.Add(this.txtNaZlec);
      this.groupBox1.Controls.Add(this.txtSyZlec);
      this.groupBox1.Controls.Add(this.pskSyGrZlec);
      this.groupBox1.Controls.Add(this.pskSyZak);
      this.groupBox1.Controls.Add(this.label15);
      this.groupBox1.Controls.Add(this.label14);
      this.groupBox1.Controls.Add(this.label11);
      this.groupBox1.Controls.Add(this.label10);
      this.groupBox1.Controls.Add(this.label9);
      this.groupBox1.Controls.Add(this.txtSySlowNzSlow);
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
      this.groupBox1.Size = new System.Drawing.Size(565, 391);
      this.groupBox1.TabIndex = 0;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Dane zlecenia";
      // 
      // btnDzZam
      // 
      this.btnDzZam.Location = new System.Drawing.Point(282, 180);
      this.btnDzZam.Name = "btnDzZam";
      this.btnDzZam.Size = new System.Drawing.Size(65, 23);
      this.btnDzZam.TabIndex = 15;
      this.btnDzZam.Text = ButtonZamknijZlecenie;
      this.btnDzZam.UseVisualStyleBackColor = true;
      this.btnDzZam.Visible = false;
      this.btnDzZam.Click += new System.EventHandler(this.btnDzZam_Click);
      // 
      // btnSyZlec
      // 
      this.btnSyZlec.Location = new System.Drawing.Point(471, 50);
      this.btnSyZlec.Name = "btnSyZlec";
      this.btnSyZlec.Size = new System.Drawing.Size(65, 23);
      this.btnSyZlec.TabIndex = 4;
      this.btnSyZlec.Text = "&Ustal";
      this.btnSyZlec.UseVisualStyleBackColor = true;
      this.btnSyZlec.Click += new System.EventHandler(this.btnSyZlec_Click);
      // 
      // pskDawcaSlow
      // 
      this.pskDawcaSlow._MaskaInfra = false;
      this.pskDawcaSlow._NazwaPola = "Słownik zleceniodawcy\\";
      this.pskDawcaSlow.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
      this.pskDawcaSlow.CzlonPo = "";
      this.pskDawcaSlow.CzlonPrzed = "";
      this.pskDawcaSlow.EditMask = null;
      this.pskDawcaSlow.KlasaDziedzinowa = "Infra.GarmeTor.DictionaryHeader";
      this.pskDawcaSlow.Location = new System.Drawing.Point(162, 260);
      this.pskDawcaSlow.MaxLength = 3;
      this.pskDawcaSlow.Name = "pskDawcaSlow";
      this.pskDawcaSlow.NullText = null;
      this.pskDawcaSlow.PlikDLL = "GarmeTor.dll";
      this.pskDawcaSlow.ReadOnly = true;
      this.pskDawcaSlow.Size = new System.Drawing.Size(374, 20);
      this.pskDawcaSlow.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
      this.pskDawcaSlow.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
      this.pskDawcaSlow.TabIndex = 21;
      this.pskDawcaSlow.TabStop = false;
      this.pskDawcaSlow.Wartosc = null;
      this.pskDawcaSlow.OnSzukajClick += new Infra.Formy.Szukaj(this.pskDawcaSlow_OnSzukajClick);
      this.pskDawcaSlow.ReadOnlyChanged += new System.EventHandler(this.prostySlownikKontrolka_ReadOnlyChanged);
      this.pskDawcaSlow.OnTextChange += new Infra.Formy.TextChange(this.pskDawcaSlow_OnTextChange);
      this.pskDawcaSlow._CustomValidation += new Infra.Formy.ValidateControl(this.pskDawcaSlow__CustomValidation);
      // 
      // txtOper
      // 
      this.txtOper.Location = new System.Drawing.Point(383, 364);
      this.txtOper.Name = "txtOper";
      this.txtOper.ReadOnly = true;
      this.txtOper.Size = new System.Drawing.Size(153, 20);
      this.txtOper.TabIndex = 31;
      this.txtOper.TabStop = false;
      // 
      // txtDataCzas
      // 
      this.txtDataCzas.Location = new System.Drawing.Point(162, 364);
      this.txtDataCzas.Name = "txtDataCzas";
      this.txtDataCzas.ReadOnly = true;
      this.txtDataCzas.Size = new System.Drawing.Size(158, 20);
      this.txtDataCzas.TabIndex = 29;
      this.txtDataCzas.TabStop = false;
      // 
      // lblOpisOper
      // 
      this.lblOpisOper.AutoSize = true;
      this.lblOpisOper.Location = new System.Drawing.Point(326, 367);
      this.lblOpisOper.Name = "lblOpisOper";
      this.lblOpisOper.Size = new System.Drawing.Size(51, 13);
      this.lblOpisOper.TabIndex = 30;
      this.lblOpisOper.Text = "Operator:";
      // 
      // lblOpisDataCzas
      // 
      this.lblOpisDataCzas.AutoSize = true;
      this.lblOpisDataCzas.Location = new System.Drawing.Point(12, 367);
      this.lblOpisDataCzas.Name = "lblOpisDataCzas";
      this.lblOpisDataCzas.Size = new System.Drawing.Size(105, 13);
      this.lblOpisDataCzas.TabIndex = 28;
      this.lblOpisDataCzas.Text = "Data ostatniej edycji:";
      // 
      // pskDawcaSymb
      // 
      this.pskDawcaSymb._MaskaInfra = false;
      this.pskDawcaSymb._NazwaPola = "Symbol zleceniodawcy";
      this.pskDawcaSymb.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
      this.pskDawcaSymb.CzlonPo = "";
      this.pskDawcaSymb.CzlonPrzed = "";
      this.pskDawcaSymb.EditMask = null;
      this.pskDawcaSymb.KlasaDziedzinowa = null;
      this.pskDawcaSymb.Location = new System.Drawing.Point(162, 286);
      this.pskDawcaSymb.MaxLength = 15;
      this.pskDawcaSymb.Name = "pskDawcaSymb";
      this.pskDawcaSymb.NullText = null;
      this.pskDawcaSymb.PlikDLL = "GarmeTor.dll";
      this.pskDawcaSymb.Size = new System.Drawing.Size(374, 20);
      this.pskDawcaSymb.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
      this.pskDawcaSymb.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
      this.pskDawcaSymb.TabIndex = 23;
      this.pskDawcaSymb.Wartosc = null;
      this.pskDawcaSymb.OnSzukajClick += new Infra.Formy.Szukaj(this.pskDawcaSymb_OnSzukajClick);
      this.pskDawcaSymb.ReadOnlyChanged += new System.EventHandler(this.prostySlownikKontrolka_ReadOnlyChanged);
      // 
      // chkDawcaZewn
      // 
      this.chkDawcaZewn.AutoSize = true;
      this.chkDawcaZewn.Location = new System.Drawing.Point(162, 236);
      this.chkDawcaZewn.Name = "chkDawcaZewn";
      this.chkDawcaZewn.Size = new System.Drawing.Size(15, 14);
      this.chkDawcaZewn.TabIndex = 19;
      this.chkDawcaZewn.UseVisualStyleBackColor = true;
      this.chkDawcaZewn.CheckedChanged += new System.EventHandler(this.chkDawcaZewn_CheckedChanged);
      // 
      // ideDzTerminWyk
      // 
      this.ideDzTerminWyk._NazwaPola = "Termin wykonania";
      this.ideDzTerminWyk._Wymagane = false;
      this.ideDzTerminWyk.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
      this.ideDzTerminWyk.EmptyAsNull = true;
      this.ideDzTerminWyk.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
      this.ideDzTerminWyk.Location = new System.Drawing.Point(162, 208);
      this.ideDzTerminWyk.Name = "ideDzTerminWyk";
      this.ideDzTerminWyk.Size = new System.Drawing.Size(117, 20);
      this.ideDzTerminWyk.TabIndex = 17;
      this.ideDzTerminWyk.Tag = null;
      this.ideDzTerminWyk._CustomValidation += new Infra.Formy.ValidateControl(this.ideDzTerminWyk__CustomValidation);
      this.ideDzTerminWyk.ReadOnlyChanged += new System.EventHandler(this.infraDateEdit_ReadOnlyChanged);
      // 
      // ideDzZam
      // 
      this.ideDzZam._NazwaPola = "Data zamknięcia zlecenia";
      this.ideDzZam._Wymagane = false;
      this.ideDzZam.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
      this.ideDzZam.EmptyAsNull = true;
      this.ideDzZam.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
      this.ideDzZam.Location = new System.Drawing.Point(162, 182);
      this.ideDzZam.Name = "ideDzZam";
      this.ideDzZam.ReadOnly = true;
      this.ideDzZam.Size = new System.Drawing.Size(117, 20);
      this.ideDzZam.TabIndex = 14;
      this.ideDzZam.TabStop = false;
      this.ideDzZam.Tag = null;
      this.ideDzZam._CustomValidation += new Infra.Formy.ValidateControl(this.ideDzZam__CustomValidation);
      this.ideDzZam.ReadOnlyChanged += new System.EventHandler(this.infraDateEdit_ReadOnlyChanged);
      // 
      // ideDzOtw
      // 
      this.ideDzOtw._NazwaPola = "Data otwarcia zlecenia";
      this.ideDzOtw._Wymagane = true;
      this.ideDzOtw.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
      this.ideDzOtw.EmptyAsNull = true;
      this.ideDzOtw.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
      this.ideDzOtw.Location = new System.Drawing.Point(162, 156);
      this.ideDzOtw.Name = "ideDzOtw";
      this.ideDzOtw.Size = new System.Drawing.Size(117, 20);
      this.ideDzOtw.TabIndex = 12;
      this.ideDzOtw.Tag = null;
      this.ideDzOtw._CustomValidation += new Infra.Formy.ValidateControl(this.ideDzOtw__CustomValidation);
      this.ideDzOtw.ReadOnlyChanged += new System.EventHandler(this.infraDateEdit_ReadOnlyChanged);
      // 
      // txtOpis
      // 
      this.txtOpis._ErrorText = "Proszę wypełnić poprawną wartością.";
      this.txtOpis._NazwaPola = "Opis";
      this.txtOpis._PoleWymagane = false;
      this.txtOpis._PowiekszajPierwszaLitere = false;
      this.txtOpis.EditMask = null;
      this.txtOpis.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
      this.txtOpis.ErrorInfo.ErrorMessageCaption = "Błąd maski";
      this.txtOpis.ErrorInfo.ShowErrorMessage = false;
      this.txtOpis.Location = new System.Drawing.Point(162, 338);
      this.txtOpis.MaxLength = 80;
      this.txtOpis.Name = "txtOpis";
      this.txtOpis.NullText = null;
      this.txtOpis.Size = new System.Drawing.Size(374, 20);
      this.txtOpis.TabIndex = 27;
      this.txtOpis.Tag = null;
      this.txtOpis.TextDetached = true;
      this.txtOpis.Value = "";
      this.txtOpis.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
      // 
      // txtStatus
      // 
      this.txtStatus._ErrorText = "Proszę wypełnić poprawną wartością.";
      this.txtStatus._NazwaPola = "Status";
      this.txtStatus._PoleWymagane = true;
      this.txtStatus._PowiekszajPierwszaLitere = false;
      this.txtStatus.EditMask = null;
      this.txtStatus.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
      this.txtStatus.ErrorInfo.ErrorMessageCaption = "Błąd maski";
      this.txtStatus.ErrorInfo.ShowErrorMessage = false;
      this.txtStatus.Location = new System.Drawing.Point(162, 312);
      this.txtStatus.MaxLength = 3;
      this.txtStatus.Name = "txtStatus";
      this.txtStatus.NullText = "001";
      this.txtStatus.Size = new System.Drawing.Size(94, 20);
      this.txtStatus.TabIndex = 25;
      this.txtStatus.Tag = null;
      this.txtStatus.Text = "001";
      this.txtStatus.TextDetached = true;
      this.txtStatus.Value = "001";
      this.txtStatus.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
      // 
      // txtNaZlec
      // 
      this.txtNaZlec._ErrorText = "Proszę wypełnić poprawną wartością.";
      this.txtNaZlec._NazwaPola = "Nazwa zlecenia";
      this.txtNaZlec._PoleWymagane = true;
      this.txtNaZlec._PowiekszajPierwszaLitere = false;
      this.txtNaZlec.EditMask = null;
      this.txtNaZlec.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
      this.txtNaZlec.ErrorInfo.ErrorMessageCaption = "Błąd maski";
      this.txtNaZlec.ErrorInfo.ShowErrorMessage = false;
      this.txtNaZlec.Location = new System.Drawing.Point(162, 130);
      this.txtNaZlec.MaxLength = 30;
      this.txtNaZlec.Name = "txtNaZlec";
      this.txtNaZlec.NullText = null;
      this.txtNaZlec.Size = new System.Drawing.Size(374, 20);
      this.txtNaZlec.TabIndex = 10;
      this.txtNaZlec.Tag = null;
      this.txtNaZlec.TextDetached = true;
      this.txtNaZlec.Value = "";
      this.txtNaZlec.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
      // 
      // txtSyZlec
      // 
      this.txtSyZlec._ErrorText = "Proszę wypełnić poprawną wartością.";
      this.txtSyZlec._NazwaPola = "Symbol zlecenia";
      this.txtSyZlec._PoleWymagane = true;
      this.txtSyZlec._PowiekszajPierwszaLitere = false;
      this.txtSyZlec._WyswietlajBledy = false;
      this.txtSyZlec.EditMask = null;
      this.txtSyZlec.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
      this.txtSyZlec.ErrorInfo.ErrorMessageCaption = "Błąd maski";
      this.txtSyZlec.ErrorInfo.ShowErrorMessage = false;
      this.txtSyZlec.Location = new System.Drawing.Point(162, 52);
      this.txtSyZlec.Name = "txtSyZlec";
      this.txtSyZlec.NullText = null;
      this.txtSyZlec.ReadOnly = true;
      this.txtSyZlec.Size = new System.Drawing.Size(306, 20);
      this.txtSyZlec.TabIndex = 3;
      this.txtSyZlec.TabStop = false;
      this.txtSyZlec.Tag = null;
      this.txtSyZlec.TextDetached = true;
      this.txtSyZlec.Value = "";
      // 
      // pskSyGrZlec
      // 
      this.pskSyGrZlec._MaskaInfra = false;
      this.pskSyGrZlec._NazwaPola = "Symbol grupy zleceń";
      this.pskSyGrZlec.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
      this.pskSyGrZlec.CzlonPo = "";
      this.pskSyGrZlec.CzlonPrzed = "";
      this.pskSyGrZlec.EditMask = null;
      this.pskSyGrZlec.KlasaDziedzinowa = "Infra.GarmeTor.XSZlecGrupy";
      this.pskSyGrZlec.Location = new System.Drawing.Point(162, 104);
      this.pskSyGrZlec.MaxLength = 10;
      this.pskSyGrZlec.Name = "pskSyGrZlec";
      this.pskSyGrZlec.NullText = null;
      this.pskSyGrZlec.PlikDLL = "GarmeTor.dll";
      this.pskSyGrZlec.Size = new System.Drawing.Size(374, 20);
      this.pskSyGrZlec.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
      this.pskSyGrZlec.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
      this.pskSyGrZlec.TabIndex = 8;
      this.pskSyGrZlec.Wartosc = null;
      this.pskSyGrZlec.OnSzukajClick += new Infra.Formy.Szukaj(this.pskSyGrZlec_OnSzukajClick);
      this.pskSyGrZlec.ReadOnlyChanged += new System.EventHandler(this.prostySlownikKontrolka_ReadOnlyChanged);
      // 
      // pskSyZak
      // 
      this.pskSyZak._MaskaInfra = false;
      this.pskSyZak._NazwaPola = "Symbol zakładu";
      this.pskSyZak.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
      this.pskSyZak.CzlonPo = "";
      this.pskSyZak.CzlonPrzed = "";
      this.pskSyZak.EditMask = null;
      this.pskSyZak.KlasaDziedzinowa = "Infra.GarmeTor.XZaklady";
      this.pskSyZak.Location = new System.Drawing.Point(162, 78);
      this.pskSyZak.MaxLength = 3;
      this.pskSyZak.Name = "pskSyZak";
      this.pskSyZak.NullText = null;
      this.pskSyZak.PlikDLL = "GarmeTor.dll";
      this.pskSyZak.Size = new System.Drawing.Size(374, 20);
      this.pskSyZak.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
      this.pskSyZak.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
      this.pskSyZak.TabIndex = 6;
      this.pskSyZak.Wartosc = null;
      this.pskSyZak.OnSzukajClick += new Infra.Formy.Szukaj(this.pskSyZak_OnSzukajClick);
      this.pskSyZak.ReadOnlyChanged += new System.EventHandler(this.prostySlownikKontrolka_ReadOnlyChanged);
      // 
      // label15
      // 
      this.label15.AutoSize = true;
      this.label15.Location = new System.Drawing.Point(12, 341);
      this.label15.Name = "label15";
      this.label15.Size = new System.Drawing.Size(31, 13);
      this.label15.TabIndex = 26;
      this.label15.Text = "Opis:";
      // 
      // label14
      // 
      this.label14.AutoSize = true;
      this.label14.Location = new System.Drawing.Point(12, 315);
      this.label14.Name = "label14";
      this.label14.Size = new System.Drawing.Size(40, 13);
      this.label14.TabIndex = 24;
      this.label14.Text = "Status:";
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.Location = new System.Drawing.Point(12, 289);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(117, 13);
      this.label11.TabIndex = 22;
      this.label11.Text = "Symbol zleceniodawcy:";
      // 
      // label10
      // 
      this.label10.AutoSize = true;
      this.label10.Location = new System.Drawing.Point(12, 263);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(122, 13);
      this.label10.TabIndex = 20;
      this.label10.Text = "Słownik zleceniodawcy:";
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.Location = new System.Drawing.Point(12, 237);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(139, 13);
      this.label9.TabIndex = 18;
      this.label9.Text = "Zleceniodawca zewnętrzny:";
      // 
      // txtSySlowNzSlow
      // 
      this.txtSySlowNzSlow.Location = new System.Drawing.Point(162, 26);
      this.txtSySlowNzSlow.Name = "txtSySlowNzSlow";
      this.txtSySlowNzSlow.ReadOnly = true;
      this.txtSySlowNzSlow.Size = new System.Drawing.Size(374, 20);
      this.txtSySlowNzSlow.TabIndex = 1;
      this.txtSySlowNzSlow.TabStop = false;
      this.txtSySlowNzSlow.Text = "SySlow NzSlow";
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(12, 211);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(96, 13);
      this.label8.TabIndex = 16;
      this.label8.Text = "Termin wykonania:";
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(12, 185);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(131, 13);
      this.label7.TabIndex = 13;
      this.label7.Text = "Data zamknięcia zlecenia:";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(12, 159);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(118, 13);
      this.label6.TabIndex = 11;
      this.label6.Text = "Data otwarcia zlecenia:";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(12, 133);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(85, 13);
      this.label5.TabIndex = 9;
      this.label5.Text = "Nazwa zlecenia:";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(12, 55);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(86, 13);
      this.label4.TabIndex = 2;
      this.label4.Text = "Symbol zlecenia:";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(12, 107);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(107, 13);
      this.label3.TabIndex = 7;
      this.label3.Text = "Symbol grupy zleceń:";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(12, 81);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(86, 13);
      this.label2.TabIndex = 5;
      this.label2.Text = "Symbol zakładu:";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(12, 29);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(86, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Cechy słownika:";
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.btnAnuluj);
      this.panel1.Controls.Add(this.btnOK);
      this.panel1.Controls.Add(this.ifeExtend);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(0, 391);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(565, 34);
      this.panel1.TabIndex = 1;
      // 
      // btnAnuluj
      // 
      this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnAnuluj.Location = new System.Drawing.Point(478, 6);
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
      this.btnOK.Location = new System.Drawing.Point(397, 6);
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
      this.ifeExtend.TabStop = false;
      // 
      // bds
      // 
      this.bds.DataMember = "DawcaSlow";
      this.bds.DataSource = this.dsxsZlecKluczWartosc;
      // 
      // dsxsZlecKluczWartosc
      // 
      this.dsxsZlecKluczWartosc.DataSetName = "DSXSZlecKluczWartosc";
      this.dsxsZlecKluczWartosc.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // FrmXSZlecDM
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnAnuluj;
      this.ClientSize = new System.Drawing.Size(565, 425);
      this.ControlBox = false;
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.panel1);
      this.MinimizeBox = false;
      this.Name = "FrmXSZlecDM";
      this.ShowInTaskbar = false;
      this.Text = "Cechy ogólne zlecenia - ";
      this.Load += new System.EventHandler(this.FrmXSZlecDM_Load);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ideDzTerminWyk)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ideDzZam)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ideDzOtw)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtOpis)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtStatus)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtNaZlec)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSyZlec)).EndInit();
      this.panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsxsZlecKluczWartosc)).EndInit();
      this.ResumeLayout(false);
    }

  #endregion

    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Button btnAnuluj;
    private System.Windows.Forms.Button btnOK;
    private Infra.Formy.InfraFormExtender ifeExtend;
    private System.Windows.Forms.TextBox txtSySlowNzSlow;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Label label9;
    private Infra.Formy.ProstySlownikKontrolka pskSyGrZlec;
    private Infra.Formy.ProstySlownikKontrolka pskSyZak;
    private Infra.Formy.InfraTextBox txtStatus;
    private Infra.Formy.InfraTextBox txtNaZlec;
    private Infra.Formy.InfraTextBox txtSyZlec;
    private Infra.Formy.InfraTextBox txtOpis;
    private System.Windows.Forms.CheckBox chkDawcaZewn;
    private Infra.Formy.InfraDateEdit ideDzTerminWyk;
    private Infra.Formy.InfraDateEdit ideDzZam;
    private Infra.Formy.InfraDateEdit ideDzOtw;
    private Infra.Formy.ProstySlownikKontrolka pskDawcaSymb;
    private System.Windows.Forms.BindingSource bds;
    private DSXSZlecKluczWartosc dsxsZlecKluczWartosc;
    private System.Windows.Forms.TextBox txtOper;
    private System.Windows.Forms.TextBox txtDataCzas;
    private System.Windows.Forms.Label lblOpisOper;
    private System.Windows.Forms.Label lblOpisDataCzas;
    private Infra.Formy.ProstySlownikKontrolka pskDawcaSlow;
    private System.Windows.Forms.Button btnSyZlec;
    private System.Windows.Forms.Button btnDzZam;
  }
}
