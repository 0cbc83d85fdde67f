namespace Infra.GarmeTor.XKP.XKOPEWOS
{
  partial class FrmXKOPEWOS_OBCYPRAC_Dopisz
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmXKOPEWOS_OBCYPRAC_Dopisz));
      this.panel1 = new System.Windows.Forms.Panel();
      this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
      this.btnAnuluj = new System.Windows.Forms.Button();
      this.btnOk = new System.Windows.Forms.Button();
      this.panel2 = new System.Windows.Forms.Panel();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.btnWyczysc = new System.Windows.Forms.Button();
      this.pskKodZwolnienia = new Infra.Formy.ProstySlownikKontrolka();
      this.pskKodZawodu = new Infra.Formy.ProstySlownikKontrolka();
      this.txtStanowisko = new Infra.Formy.InfraTextBox();
      this.txtWymiarEtatuMianownik = new Infra.Formy.InfraTextBox();
      this.label8 = new System.Windows.Forms.Label();
      this.txtWymiarEtatuLicznik = new Infra.Formy.InfraTextBox();
      this.ideOkresDo = new Infra.Formy.InfraDateEdit();
      this.ideOkresOd = new Infra.Formy.InfraDateEdit();
      this.txtNzPracodawcy = new Infra.Formy.InfraTextBox();
      this.label7 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.toolTip = new System.Windows.Forms.ToolTip(this.components);
      this.label9 = new System.Windows.Forms.Label();
      this.cmbKrajZatrudnienia = new Infra.Formy.InfraCombo();
      this.bdsKraje = new System.Windows.Forms.BindingSource(this.components);
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtStanowisko)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtWymiarEtatuMianownik)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtWymiarEtatuLicznik)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ideOkresDo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ideOkresOd)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtNzPracodawcy)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bdsKraje)).BeginInit();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.infraFormExtender1);
      this.panel1.Controls.Add(this.btnAnuluj);
      this.panel1.Controls.Add(this.btnOk);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(0, 263);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(487, 34);
      this.panel1.TabIndex = 1;
      // 
      // infraFormExtender1
      // 
      this.infraFormExtender1.Location = new System.Drawing.Point(8, 20);
      this.infraFormExtender1.Name = "infraFormExtender1";
      this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
      this.infraFormExtender1.SupressKeyEvents = false;
      this.infraFormExtender1.TabIndex = 2;
      this.infraFormExtender1.TabStop = false;
      // 
      // btnAnuluj
      // 
      this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
      this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnAnuluj.Location = new System.Drawing.Point(400, 6);
      this.btnAnuluj.Name = "btnAnuluj";
      this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
      this.btnAnuluj.TabIndex = 1;
      this.btnAnuluj.Text = "&Anuluj";
      this.btnAnuluj.UseVisualStyleBackColor = true;
      // 
      // btnOk
      // 
      this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOk.Image = global::Infra.KP.Properties.Resources.button_OK;
      this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnOk.Location = new System.Drawing.Point(319, 6);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(75, 23);
      this.btnOk.TabIndex = 0;
      this.btnOk.Text = "&Ok";
      this.btnOk.UseVisualStyleBackColor = true;
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.groupBox1);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel2.Location = new System.Drawing.Point(0, 0);
      this.panel2.Name = "panel2";
      this.panel2.Padding = new System.Windows.Forms.Padding(8);
      this.panel2.Size = new System.Drawing.Size(487, 263);
      this.panel2.TabIndex = 0;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.cmbKrajZatrudnienia);
      this.groupBox1.Controls.Add(this.label9);
      this.groupBox1.Controls.Add(this.btnWyczysc);
      this.groupBox1.Controls.Add(this.pskKodZwolnienia);
      this.groupBox1.Controls.Add(this.pskKodZawodu);
      this.groupBox1.Controls.Add(this.txtStanowisko);
      this.groupBox1.Controls.Add(this.txtWymiarEtatuMianownik);
      this.groupBox1.Controls.Add(this.label8);
      this.groupBox1.Controls.Add(this.txtWymiarEtatuLicznik);
      this.groupBox1.Controls.Add(this.ideOkresDo);
      this.groupBox1.Controls.Add(this.ideOkresOd);
      this.groupBox1.Controls.Add(this.txtNzPracodawcy);
      this.groupBox1.Controls.Add(this.label7);
      this.groupBox1.Controls.Add(this.label6);
      this.groupBox1.Controls.Add(this.label5);
      this.groupBox1.Controls.Add(this.label4);
      this.groupBox1.Controls.Add(this.label3);
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBox1.Location = new System.Drawing.Point(8, 8);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(471, 247);
      this.groupBox1.TabIndex = 0;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Dane zatrudnienia";
      // 
      // btnWyczysc
      // 
      this.btnWyczysc.Image = global::Infra.KP.Properties.Resources.Delete;
      this.btnWyczysc.Location = new System.Drawing.Point(286, 130);
      this.btnWyczysc.Name = "btnWyczysc";
      this.btnWyczysc.Size = new System.Drawing.Size(22, 20);
      this.btnWyczysc.TabIndex = 12;
      this.toolTip.SetToolTip(this.btnWyczysc, "Wyczyść etat");
      this.btnWyczysc.UseVisualStyleBackColor = true;
      this.btnWyczysc.Click += new System.EventHandler(this.btnWyczysc_Click);
      // 
      // pskKodZwolnienia
      // 
      this.pskKodZwolnienia._MaskaInfra = false;
      this.pskKodZwolnienia._NazwaPola = "Sposób zakończenia umowy";
      this.pskKodZwolnienia.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
      this.pskKodZwolnienia.CzlonPo = "";
      this.pskKodZwolnienia.CzlonPrzed = "";
      this.pskKodZwolnienia.EditMask = null;
      this.pskKodZwolnienia.KlasaDziedzinowa = "Infra.KP.Slowniki.KPSlZUmowy";
      this.pskKodZwolnienia.Location = new System.Drawing.Point(175, 211);
      this.pskKodZwolnienia.MaxLength = 7;
      this.pskKodZwolnienia.Name = "pskKodZwolnienia";
      this.pskKodZwolnienia.NullText = null;
      this.pskKodZwolnienia.PlikDLL = "kpnet.dll";
      this.pskKodZwolnienia.Size = new System.Drawing.Size(271, 20);
      this.pskKodZwolnienia.StosunekDlugosci = new decimal(new int[] { 2, 0, 0, 0 });
      this.pskKodZwolnienia.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
      this.pskKodZwolnienia.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
      this.pskKodZwolnienia.TabIndex = 18;
      this.pskKodZwolnienia.Wartosc = null;
      this.pskKodZwolnienia.Wymagane = false;
      this.pskKodZwolnienia.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodZwolnienia_OnSzukajClick);
      // 
      // pskKodZawodu
      // 
      this.pskKodZawodu._MaskaInfra = false;
      this.pskKodZawodu._NazwaPola = "Zawód wykonywany";
      this.pskKodZawodu.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
      this.pskKodZawodu.CzlonPo = "";
      this.pskKodZawodu.CzlonPrzed = "";
      this.pskKodZawodu.EditMask = null;
      this.pskKodZawodu.KlasaDziedzinowa = "Infra.KP.Dziedzinowa.KPSlRozne";
      this.pskKodZawodu.Location = new System.Drawing.Point(175, 185);
      this.pskKodZawodu.MaxLength = 7;
      this.pskKodZawodu.Name = "pskKodZawodu";
      this.pskKodZawodu.NullText = null;
      this.pskKodZawodu.PlikDLL = "kpnet.dll";
      this.pskKodZawodu.Size = new System.Drawing.Size(271, 20);
      this.pskKodZawodu.StosunekDlugosci = new decimal(new int[] { 2, 0, 0, 0 });
      this.pskKodZawodu.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
      this.pskKodZawodu.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
      this.pskKodZawodu.TabIndex = 16;
      this.pskKodZawodu.Wartosc = null;
      this.pskKodZawodu.Wymagane = false;
      this.pskKodZawodu.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodZawodu_OnSzukajClick);
      // 
      // txtStanowisko
      // 
      this.txtStanowisko._ErrorText = "Proszę wypełnić poprawną wartością.";
      this.txtStanowisko._NazwaPola = "Stanowisko";
      this.txtStanowisko._PoleWymagane = false;
      this.txtStanowisko._PowiekszajPierwszaLitere = false;
      this.txtStanowisko.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
      this.txtStanowisko.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
      this.txtStanowisko.EditMask = null;
      this.txtStanowisko.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
      this.txtStanowisko.ErrorInfo.ErrorMessageCaption = "Błąd maski";
      this.txtStanowisko.ErrorInfo.ShowErrorMessage = false;
      this.txtStanowisko.Location = new System.Drawing.Point(175, 158);
      this.txtStanowisko.MaxLength = 30;
      this.txtStanowisko.Name = "txtStanowisko";
      this.txtStanowisko.NullText = null;
      this.txtStanowisko.Size = new System.Drawing.Size(271, 20);
      this.txtStanowisko.TabIndex = 14;
      this.txtStanowisko.Tag = null;
      this.txtStanowisko.Value = "";
      // 
      // txtWymiarEtatuMianownik
      // 
      this.txtWymiarEtatuMianownik._AktualizujWartosc = false;
      this.txtWymiarEtatuMianownik._ErrorText = "Proszę wypełnić poprawną wartością.";
      this.txtWymiarEtatuMianownik._NazwaPola = "Wymiar etatu - mianownik";
      this.txtWymiarEtatuMianownik._PoleWymagane = false;
      this.txtWymiarEtatuMianownik._PowiekszajPierwszaLitere = false;
      this.txtWymiarEtatuMianownik._WyswietlajBledy = false;
      this.txtWymiarEtatuMianownik.DataType = typeof(int);
      this.txtWymiarEtatuMianownik.DisplayFormat.CustomFormat = "000";
      this.txtWymiarEtatuMianownik.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
      this.txtWymiarEtatuMianownik.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
      this.txtWymiarEtatuMianownik.EditFormat.CustomFormat = "###";
      this.txtWymiarEtatuMianownik.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
      this.txtWymiarEtatuMianownik.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
      this.txtWymiarEtatuMianownik.EditMask = null;
      this.txtWymiarEtatuMianownik.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
      this.txtWymiarEtatuMianownik.ErrorInfo.ErrorMessageCaption = "Błąd maski";
      this.txtWymiarEtatuMianownik.ErrorInfo.ShowErrorMessage = false;
      this.txtWymiarEtatuMianownik.Location = new System.Drawing.Point(239, 130);
      this.txtWymiarEtatuMianownik.Name = "txtWymiarEtatuMianownik";
      this.txtWymiarEtatuMianownik.NullText = null;
      this.txtWymiarEtatuMianownik.Size = new System.Drawing.Size(44, 20);
      this.txtWymiarEtatuMianownik.TabIndex = 11;
      this.txtWymiarEtatuMianownik.Tag = null;
      this.txtWymiarEtatuMianownik.TextDetached = false;
      this.txtWymiarEtatuMianownik._CustomValidation += new Infra.Formy.ValidateControl(this.txtWymiarEtatuMianownik__CustomValidation);
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(222, 133);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(12, 13);
      this.label8.TabIndex = 10;
      this.label8.Text = "/";
      // 
      // txtWymiarEtatuLicznik
      // 
      this.txtWymiarEtatuLicznik._AktualizujWartosc = false;
      this.txtWymiarEtatuLicznik._ErrorText = "Proszę wypełnić poprawną wartością.";
      this.txtWymiarEtatuLicznik._NazwaPola = "Wymiar etatu - licznik";
      this.txtWymiarEtatuLicznik._PoleWymagane = false;
      this.txtWymiarEtatuLicznik._PowiekszajPierwszaLitere = false;
      this.txtWymiarEtatuLicznik._WyswietlajBledy = false;
      this.txtWymiarEtatuLicznik.DataType = typeof(int);
      this.txtWymiarEtatuLicznik.DisplayFormat.CustomFormat = "000";
      this.txtWymiarEtatuLicznik.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
      this.txtWymiarEtatuLicznik.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
      this.txtWymiarEtatuLicznik.EditFormat.CustomFormat = "###";
      this.txtWymiarEtatuLicznik.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
      this.txtWymiarEtatuLicznik.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
      this.txtWymiarEtatuLicznik.EditMask = null;
      this.txtWymiarEtatuLicznik.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
      this.txtWymiarEtatuLicznik.ErrorInfo.ErrorMessageCaption = "Błąd maski";
      this.txtWymiarEtatuLicznik.ErrorInfo.ShowErrorMessage = false;
      this.txtWymiarEtatuLicznik.Location = new System.Drawing.Point(175, 130);
      this.txtWymiarEtatuLicznik.Name = "txtWymiarEtatuLicznik";
      this.txtWymiarEtatuLicznik.NullText = null;
      this.txtWymiarEtatuLicznik.Size = new System.Drawing.Size(44, 20);
      this.txtWymiarEtatuLicznik.TabIndex = 9;
      this.txtWymiarEtatuLicznik.Tag = null;
      this.txtWymiarEtatuLicznik.TextDetached = false;
      this.txtWymiarEtatuLicznik._CustomValidation += new Infra.Formy.ValidateControl(this.txtWymiarEtatuLicznik__CustomValidation);
      // 
      // ideOkresDo
      // 
      this.ideOkresDo._NazwaPola = "Okres pracy do";
      this.ideOkresDo._Wymagane = true;
      this.ideOkresDo.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
      this.ideOkresDo.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
      this.ideOkresDo.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
      this.ideOkresDo.EmptyAsNull = true;
      this.ideOkresDo.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
      this.ideOkresDo.Location = new System.Drawing.Point(175, 102);
      this.ideOkresDo.Name = "ideOkresDo";
      this.ideOkresDo.Size = new System.Drawing.Size(271, 20);
      this.ideOkresDo.TabIndex = 7;
      this.ideOkresDo.Tag = null;
      this.ideOkresDo._CustomValidation += new Infra.Formy.ValidateControl(this.ideOkresDo__CustomValidation);
      this.ideOkresDo.ValueChanged += new System.EventHandler(this.ideOkresDo_ValueChanged);
      // 
      // ideOkresOd
      // 
      this.ideOkresOd._NazwaPola = "Okres pracy od";
      this.ideOkresOd._Wymagane = true;
      this.ideOkresOd.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
      this.ideOkresOd.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
      this.ideOkresOd.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
      this.ideOkresOd.EmptyAsNull = true;
      this.ideOkresOd.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
      this.ideOkresOd.Location = new System.Drawing.Point(175, 74);
      this.ideOkresOd.Name = "ideOkresOd";
      this.ideOkresOd.Size = new System.Drawing.Size(271, 20);
      this.ideOkresOd.TabIndex = 5;
      this.ideOkresOd.Tag = null;
      // 
      // txtNzPracodawcy
      // 
      this.txtNzPracodawcy._ErrorText = "Proszę wypełnić poprawną wartością.";
      this.txtNzPracodawcy._NazwaPola = "Nazwa pracodawcy";
      this.txtNzPracodawcy._PoleWymagane = true;
      this.txtNzPracodawcy._PowiekszajPierwszaLitere = false;
      this.txtNzPracodawcy.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
      this.txtNzPracodawcy.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
      this.txtNzPracodawcy.EditMask = null;
      this.txtNzPracodawcy.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
      this.txtNzPracodawcy.ErrorInfo.ErrorMessageCaption = "Błąd maski";
      this.txtNzPracodawcy.ErrorInfo.ShowErrorMessage = false;
      this.txtNzPracodawcy.Location = new System.Drawing.Point(175, 46);
      this.txtNzPracodawcy.MaxLength = 50;
      this.txtNzPracodawcy.Name = "txtNzPracodawcy";
      this.txtNzPracodawcy.NullText = null;
      this.txtNzPracodawcy.Size = new System.Drawing.Size(271, 20);
      this.txtNzPracodawcy.TabIndex = 3;
      this.txtNzPracodawcy.Tag = null;
      this.txtNzPracodawcy.Value = "";
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(18, 216);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(145, 13);
      this.label7.TabIndex = 17;
      this.label7.Text = "Sposób zakończenia umowy:";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(18, 189);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(107, 13);
      this.label6.TabIndex = 15;
      this.label6.Text = "Zawód wykonywany:";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(18, 161);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(65, 13);
      this.label5.TabIndex = 13;
      this.label5.Text = "Stanowisko:";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(18, 133);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(29, 13);
      this.label4.TabIndex = 8;
      this.label4.Text = "Etat:";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(18, 105);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(82, 13);
      this.label3.TabIndex = 6;
      this.label3.Text = "Okres pracy do:";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(18, 77);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(82, 13);
      this.label2.TabIndex = 4;
      this.label2.Text = "Okres pracy od:";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(18, 49);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(104, 13);
      this.label1.TabIndex = 2;
      this.label1.Text = "Nazwa pracodawcy:";
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.Location = new System.Drawing.Point(18, 22);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(88, 13);
      this.label9.TabIndex = 0;
      this.label9.Text = "Kraj zatrudnienia:";
      // 
      // cmbKrajZatrudnienia
      // 
      this.cmbKrajZatrudnienia._NazwaPola = "Kraj zatrudnienia";
      this.cmbKrajZatrudnienia._PierwszaWartosc = -1;
      this.cmbKrajZatrudnienia._Wymagane = false;
      this.cmbKrajZatrudnienia.BtnSzukajVisible = true;
      this.cmbKrajZatrudnienia.DataSource = this.bdsKraje;
      this.cmbKrajZatrudnienia.DisplayMember = "Opis";
      this.cmbKrajZatrudnienia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbKrajZatrudnienia.FormattingEnabled = true;
      this.cmbKrajZatrudnienia.Location = new System.Drawing.Point(175, 19);
      this.cmbKrajZatrudnienia.Name = "cmbKrajZatrudnienia";
      this.cmbKrajZatrudnienia.NullText = null;
      this.cmbKrajZatrudnienia.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
      this.cmbKrajZatrudnienia.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
      this.cmbKrajZatrudnienia.Size = new System.Drawing.Size(271, 21);
      this.cmbKrajZatrudnienia.TabIndex = 1;
      this.cmbKrajZatrudnienia.ValueMember = "Kod";
      this.cmbKrajZatrudnienia.BtnSzukajClick += new System.EventHandler(this.cmbKrajZatrudnienia_BtnSzukajClick);
      // 
      // bdsKraje
      // 
      this.bdsKraje.DataSource = typeof(Infra.Typy.KodOpis);
      // 
      // FrmXKOPEWOS_OBCYPRAC_Dopisz
      // 
      this.AcceptButton = this.btnOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnAnuluj;
      this.ClientSize = new System.Drawing.Size(487, 297);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.panel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmXKOPEWOS_OBCYPRAC_Dopisz";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Zatrudnienie u obcych pracodawców - {0}";
      this.Load += new System.EventHandler(this.FrmXKOPEWOS_OBCYPRAC_Dopisz_Load);
      this.panel1.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtStanowisko)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtWymiarEtatuMianownik)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtWymiarEtatuLicznik)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ideOkresDo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ideOkresOd)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtNzPracodawcy)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bdsKraje)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Button btnAnuluj;
    private System.Windows.Forms.Button btnOk;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label5;
    private Infra.Formy.InfraFormExtender infraFormExtender1;
    private Infra.Formy.InfraDateEdit ideOkresDo;
    private Infra.Formy.InfraDateEdit ideOkresOd;
    private Infra.Formy.InfraTextBox txtNzPracodawcy;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label6;
    private Infra.Formy.InfraTextBox txtWymiarEtatuMianownik;
    private System.Windows.Forms.Label label8;
    private Infra.Formy.InfraTextBox txtWymiarEtatuLicznik;
    private Infra.Formy.InfraTextBox txtStanowisko;
    private Infra.Formy.ProstySlownikKontrolka pskKodZwolnienia;
    private Infra.Formy.ProstySlownikKontrolka pskKodZawodu;
    private System.Windows.Forms.Button btnWyczysc;
    private System.Windows.Forms.ToolTip toolTip;
    private Infra.Formy.InfraCombo cmbKrajZatrudnienia;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.BindingSource bdsKraje;
  }
}
