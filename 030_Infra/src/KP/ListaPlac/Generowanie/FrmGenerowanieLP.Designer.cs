namespace Infra.KP.ListaPlac.Generowanie
{
    partial class FrmGenerowanieLP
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
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.wzorzecLpProstaKontralka = new Infra.Formy.ProstySlownikKontrolka();
            this.tytulLpTextBox = new Infra.Formy.InfraTextBox();
            this.numerLpTextBox = new Infra.Formy.InfraTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.miesRokTextBox = new Infra.Formy.InfraTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.miesiacRok = new Infra.Formy.MiesiacRok();
            this.miejsceWyplatyProstaKontrolka = new Infra.Formy.ProstySlownikKontrolka();
            this.systemPlacyProstaKontrola = new Infra.Formy.ProstySlownikKontrolka();
            this.podstawowaDodatkowaComboBox = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.jakZSULabel = new System.Windows.Forms.Label();
            this.jakZSZLabel = new System.Windows.Forms.Label();
            this.jakZSPLabel = new System.Windows.Forms.Label();
            this.jakZSELabel = new System.Windows.Forms.Label();
            this.jakZSALabel = new System.Windows.Forms.Label();
            this.jakZSS_SLabel = new System.Windows.Forms.Label();
            this.jakZSS_ULabel = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.brakRORCheckBox = new Infra.Formy.InfraCheckBox();
            this.rorCheckBox = new Infra.Formy.InfraCheckBox();
            this.nieDopisujCheckBox = new Infra.Formy.InfraCheckBox();
            this.okButton = new System.Windows.Forms.Button();
            this.AnulujButton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tytulLpTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numerLpTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.miesRokTextBox)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(12, 332);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 0;
            this.infraFormExtender1.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.wzorzecLpProstaKontralka);
            this.groupBox1.Controls.Add(this.tytulLpTextBox);
            this.groupBox1.Controls.Add(this.numerLpTextBox);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.miesRokTextBox);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(668, 130);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Wybrana lista płac";
            // 
            // wzorzecLpProstaKontralka
            // 
            this.wzorzecLpProstaKontralka._MaskaInfra = false;
            this.wzorzecLpProstaKontralka.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.wzorzecLpProstaKontralka.CzlonPo = "";
            this.wzorzecLpProstaKontralka.CzlonPrzed = "";
            this.wzorzecLpProstaKontralka.EditMask = null;
            this.wzorzecLpProstaKontralka.KlasaDziedzinowa = "Infra.KP.Dziedzinowa.KPWyplatyWzorce";
            this.wzorzecLpProstaKontralka.Location = new System.Drawing.Point(156, 56);
            this.wzorzecLpProstaKontralka.MaxLength = 32767;
            this.wzorzecLpProstaKontralka.Name = "wzorzecLpProstaKontralka";
            this.wzorzecLpProstaKontralka.NullText = null;
            this.wzorzecLpProstaKontralka.PlikDLL = "kpnet.dll";
            this.wzorzecLpProstaKontralka.Size = new System.Drawing.Size(487, 20);
            this.wzorzecLpProstaKontralka.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.wzorzecLpProstaKontralka.StronaOpisu = ((Infra.Formy.StronaWyswietlania)(1));
            this.wzorzecLpProstaKontralka.TabIndex = 0;
            this.wzorzecLpProstaKontralka.Wartosc = null;
            this.wzorzecLpProstaKontralka.OnSzukajClick += new Infra.Formy.Szukaj(this.wzorzecLpProstaKontralka_OnSzukajClick);
            this.wzorzecLpProstaKontralka.Leave += new System.EventHandler(this.wzorzecLpProstaKontralka_Leave);
            // 
            // tytulLpTextBox
            // 
            this.tytulLpTextBox._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.tytulLpTextBox._NazwaPola = "";
            this.tytulLpTextBox._PoleWymagane = true;
            this.tytulLpTextBox._PowiekszajPierwszaLitere = true;
            this.tytulLpTextBox.EditMask = null;
            this.tytulLpTextBox.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.tytulLpTextBox.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.tytulLpTextBox.ErrorInfo.ShowErrorMessage = false;
            this.tytulLpTextBox.Location = new System.Drawing.Point(176, 86);
            this.tytulLpTextBox.Name = "tytulLpTextBox";
            this.tytulLpTextBox.NullText = null;
            this.tytulLpTextBox.Size = new System.Drawing.Size(467, 20);
            this.tytulLpTextBox.TabIndex = 2;
            this.tytulLpTextBox.Tag = null;
            this.tytulLpTextBox.Value = "";
            // 
            // numerLpTextBox
            // 
            this.numerLpTextBox._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.numerLpTextBox._NazwaPola = "";
            this.numerLpTextBox._PoleWymagane = true;
            this.numerLpTextBox._PowiekszajPierwszaLitere = false;
            this.numerLpTextBox.EditMask = null;
            this.numerLpTextBox.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.numerLpTextBox.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.numerLpTextBox.ErrorInfo.ShowErrorMessage = false;
            this.numerLpTextBox.Location = new System.Drawing.Point(554, 26);
            this.numerLpTextBox.Name = "numerLpTextBox";
            this.numerLpTextBox.NullText = null;
            this.numerLpTextBox.ReadOnly = true;
            this.numerLpTextBox.Size = new System.Drawing.Size(88, 20);
            this.numerLpTextBox.TabIndex = 5;
            this.numerLpTextBox.TabStop = false;
            this.numerLpTextBox.Tag = null;
            this.numerLpTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numerLpTextBox.Value = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(441, 33);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Nr listy płac";
            // 
            // miesRokTextBox
            // 
            this.miesRokTextBox._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.miesRokTextBox._NazwaPola = "";
            this.miesRokTextBox._PoleWymagane = true;
            this.miesRokTextBox._PowiekszajPierwszaLitere = false;
            this.miesRokTextBox.EditMask = null;
            this.miesRokTextBox.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.miesRokTextBox.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.miesRokTextBox.ErrorInfo.ShowErrorMessage = false;
            this.miesRokTextBox.Location = new System.Drawing.Point(176, 26);
            this.miesRokTextBox.Name = "miesRokTextBox";
            this.miesRokTextBox.NullText = null;
            this.miesRokTextBox.ReadOnly = true;
            this.miesRokTextBox.Size = new System.Drawing.Size(88, 20);
            this.miesRokTextBox.TabIndex = 3;
            this.miesRokTextBox.TabStop = false;
            this.miesRokTextBox.Tag = null;
            this.miesRokTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.miesRokTextBox.Value = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Wzorzec generowania";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 93);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Tytuł listy płac";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(141, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Miesiąc/Rok obrachunkowy";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.miesiacRok);
            this.groupBox2.Controls.Add(this.miejsceWyplatyProstaKontrolka);
            this.groupBox2.Controls.Add(this.systemPlacyProstaKontrola);
            this.groupBox2.Controls.Add(this.podstawowaDodatkowaComboBox);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Location = new System.Drawing.Point(12, 166);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(668, 160);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Kryteria wyboru umów";
            // 
            // miesiacRok
            // 
            this.miesiacRok.Blad = null;
            this.miesiacRok.Location = new System.Drawing.Point(176, 116);
            this.miesiacRok.Miesiac = 1;
            this.miesiacRok.Name = "miesiacRok";
            this.miesiacRok.Rok = 0;
            this.miesiacRok.Size = new System.Drawing.Size(208, 24);
            this.miesiacRok.TabIndex = 10;
            // 
            // miejsceWyplatyProstaKontrolka
            // 
            this.miejsceWyplatyProstaKontrolka._MaskaInfra = false;
            this.miejsceWyplatyProstaKontrolka.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.miejsceWyplatyProstaKontrolka.CzlonPo = "";
            this.miejsceWyplatyProstaKontrolka.CzlonPrzed = "";
            this.miejsceWyplatyProstaKontrolka.EditMask = null;
            this.miejsceWyplatyProstaKontrolka.KlasaDziedzinowa = "Infra.KP.Slowniki.KPSlMWyp";
            this.miejsceWyplatyProstaKontrolka.Location = new System.Drawing.Point(155, 87);
            this.miejsceWyplatyProstaKontrolka.MaxLength = 32767;
            this.miejsceWyplatyProstaKontrolka.Name = "miejsceWyplatyProstaKontrolka";
            this.miejsceWyplatyProstaKontrolka.NullText = null;
            this.miejsceWyplatyProstaKontrolka.PlikDLL = "kpnet.dll";
            this.miejsceWyplatyProstaKontrolka.Size = new System.Drawing.Size(487, 20);
            this.miejsceWyplatyProstaKontrolka.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.miejsceWyplatyProstaKontrolka.StronaOpisu = ((Infra.Formy.StronaWyswietlania)(1));
            this.miejsceWyplatyProstaKontrolka.TabIndex = 9;
            this.miejsceWyplatyProstaKontrolka.Wartosc = null;
            this.miejsceWyplatyProstaKontrolka.Wymagane = false;
            this.miejsceWyplatyProstaKontrolka.OnSzukajClick += new Infra.Formy.Szukaj(this.miejsceWyplatyProstaKontrolka_OnSzukajClick);
            // 
            // systemPlacyProstaKontrola
            // 
            this.systemPlacyProstaKontrola._MaskaInfra = false;
            this.systemPlacyProstaKontrola.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.systemPlacyProstaKontrola.CzlonPo = "";
            this.systemPlacyProstaKontrola.CzlonPrzed = "XSW";
            this.systemPlacyProstaKontrola.EditMask = null;
            this.systemPlacyProstaKontrola.KlasaDziedzinowa = "Infra.KP.Slowniki.KPSlSysPl";
            this.systemPlacyProstaKontrola.Location = new System.Drawing.Point(155, 57);
            this.systemPlacyProstaKontrola.MaxLength = 32767;
            this.systemPlacyProstaKontrola.Name = "systemPlacyProstaKontrola";
            this.systemPlacyProstaKontrola.NullText = null;
            this.systemPlacyProstaKontrola.PlikDLL = "kpnet.dll";
            this.systemPlacyProstaKontrola.Size = new System.Drawing.Size(487, 20);
            this.systemPlacyProstaKontrola.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.systemPlacyProstaKontrola.StronaOpisu = ((Infra.Formy.StronaWyswietlania)(1));
            this.systemPlacyProstaKontrola.TabIndex = 5;
            this.systemPlacyProstaKontrola.Wartosc = null;
            this.systemPlacyProstaKontrola.Wymagane = false;
            this.systemPlacyProstaKontrola.OnSzukajClick += new Infra.Formy.Szukaj(this.systemPlacyProstaKontrola_OnSzukajClick);
            this.systemPlacyProstaKontrola._CustomValidation += new Infra.Formy.ValidateControl(this.systemPlacyProstaKontrola__CustomValidation);
            // 
            // podstawowaDodatkowaComboBox
            // 
            this.podstawowaDodatkowaComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.podstawowaDodatkowaComboBox.FormattingEnabled = true;
            this.podstawowaDodatkowaComboBox.Items.AddRange(new object[] {
            "Podstawowe",
            "Dodatkowe",
            "Wszystkie"});
            this.podstawowaDodatkowaComboBox.Location = new System.Drawing.Point(176, 25);
            this.podstawowaDodatkowaComboBox.Name = "podstawowaDodatkowaComboBox";
            this.podstawowaDodatkowaComboBox.Size = new System.Drawing.Size(466, 21);
            this.podstawowaDodatkowaComboBox.TabIndex = 4;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(13, 127);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(107, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Miesiąc/Rok należny";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 94);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(83, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Miejsce wypłaty";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(13, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "System płacy";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 34);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Zakres umów";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.jakZSULabel);
            this.groupBox3.Controls.Add(this.jakZSZLabel);
            this.groupBox3.Controls.Add(this.jakZSPLabel);
            this.groupBox3.Controls.Add(this.jakZSELabel);
            this.groupBox3.Controls.Add(this.jakZSALabel);
            this.groupBox3.Controls.Add(this.jakZSS_SLabel);
            this.groupBox3.Controls.Add(this.jakZSS_ULabel);
            this.groupBox3.Location = new System.Drawing.Point(12, 354);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(330, 158);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Opis wzorca";
            // 
            // jakZSULabel
            // 
            this.jakZSULabel.AutoSize = true;
            this.jakZSULabel.Enabled = false;
            this.jakZSULabel.Location = new System.Drawing.Point(173, 80);
            this.jakZSULabel.Name = "jakZSULabel";
            this.jakZSULabel.Size = new System.Drawing.Size(105, 13);
            this.jakZSULabel.TabIndex = 14;
            this.jakZSULabel.Text = "Dodatkowe ub. ZUS";
            // 
            // jakZSZLabel
            // 
            this.jakZSZLabel.AutoSize = true;
            this.jakZSZLabel.Enabled = false;
            this.jakZSZLabel.Location = new System.Drawing.Point(173, 55);
            this.jakZSZLabel.Name = "jakZSZLabel";
            this.jakZSZLabel.Size = new System.Drawing.Size(95, 13);
            this.jakZSZLabel.TabIndex = 13;
            this.jakZSZLabel.Text = "Zasiłki chorobowe";
            // 
            // jakZSPLabel
            // 
            this.jakZSPLabel.AutoSize = true;
            this.jakZSPLabel.Enabled = false;
            this.jakZSPLabel.Location = new System.Drawing.Point(173, 33);
            this.jakZSPLabel.Name = "jakZSPLabel";
            this.jakZSPLabel.Size = new System.Drawing.Size(29, 13);
            this.jakZSPLabel.TabIndex = 12;
            this.jakZSPLabel.Text = "Raty";
            // 
            // jakZSELabel
            // 
            this.jakZSELabel.AutoSize = true;
            this.jakZSELabel.Enabled = false;
            this.jakZSELabel.Location = new System.Drawing.Point(13, 105);
            this.jakZSELabel.Name = "jakZSELabel";
            this.jakZSELabel.Size = new System.Drawing.Size(59, 13);
            this.jakZSELabel.TabIndex = 11;
            this.jakZSELabel.Text = "Czas pracy";
            // 
            // jakZSALabel
            // 
            this.jakZSALabel.AutoSize = true;
            this.jakZSALabel.Enabled = false;
            this.jakZSALabel.Location = new System.Drawing.Point(13, 80);
            this.jakZSALabel.Name = "jakZSALabel";
            this.jakZSALabel.Size = new System.Drawing.Size(51, 13);
            this.jakZSALabel.TabIndex = 10;
            this.jakZSALabel.Text = "Absencje";
            // 
            // jakZSS_SLabel
            // 
            this.jakZSS_SLabel.AutoSize = true;
            this.jakZSS_SLabel.Enabled = false;
            this.jakZSS_SLabel.Location = new System.Drawing.Point(13, 55);
            this.jakZSS_SLabel.Name = "jakZSS_SLabel";
            this.jakZSS_SLabel.Size = new System.Drawing.Size(79, 13);
            this.jakZSS_SLabel.TabIndex = 9;
            this.jakZSS_SLabel.Text = "Stałe składniki";
            // 
            // jakZSS_ULabel
            // 
            this.jakZSS_ULabel.AutoSize = true;
            this.jakZSS_ULabel.Enabled = false;
            this.jakZSS_ULabel.Location = new System.Drawing.Point(13, 33);
            this.jakZSS_ULabel.Name = "jakZSS_ULabel";
            this.jakZSS_ULabel.Size = new System.Drawing.Size(89, 13);
            this.jakZSS_ULabel.TabIndex = 8;
            this.jakZSS_ULabel.Text = "Płace wg umowy";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.brakRORCheckBox);
            this.groupBox4.Controls.Add(this.rorCheckBox);
            this.groupBox4.Controls.Add(this.nieDopisujCheckBox);
            this.groupBox4.Location = new System.Drawing.Point(350, 354);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(330, 158);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Sposób generowania";
            // 
            // brakRORCheckBox
            // 
            this.brakRORCheckBox._NazwaPola = "";
            this.brakRORCheckBox.AutoSize = true;
            this.brakRORCheckBox.Checked = true;
            this.brakRORCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.brakRORCheckBox.Location = new System.Drawing.Point(24, 79);
            this.brakRORCheckBox.Name = "brakRORCheckBox";
            this.brakRORCheckBox.ReadOnly = false;
            this.brakRORCheckBox.Size = new System.Drawing.Size(258, 17);
            this.brakRORCheckBox.TabIndex = 22;
            this.brakRORCheckBox.Text = "dotyczy osób nie posiadających kont bankowych";
            this.brakRORCheckBox.UseVisualStyleBackColor = true;
            // 
            // rorCheckBox
            // 
            this.rorCheckBox._NazwaPola = "";
            this.rorCheckBox.AutoSize = true;
            this.rorCheckBox.Checked = true;
            this.rorCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rorCheckBox.Location = new System.Drawing.Point(24, 54);
            this.rorCheckBox.Name = "rorCheckBox";
            this.rorCheckBox.ReadOnly = false;
            this.rorCheckBox.Size = new System.Drawing.Size(236, 17);
            this.rorCheckBox.TabIndex = 16;
            this.rorCheckBox.Text = "dotyczy osób posiadajacych konta bankowe";
            this.rorCheckBox.UseVisualStyleBackColor = true;
            // 
            // nieDopisujCheckBox
            // 
            this.nieDopisujCheckBox._NazwaPola = "";
            this.nieDopisujCheckBox.AutoSize = true;
            this.nieDopisujCheckBox.Location = new System.Drawing.Point(24, 29);
            this.nieDopisujCheckBox.Name = "nieDopisujCheckBox";
            this.nieDopisujCheckBox.ReadOnly = false;
            this.nieDopisujCheckBox.Size = new System.Drawing.Size(234, 17);
            this.nieDopisujCheckBox.TabIndex = 15;
            this.nieDopisujCheckBox.Text = "pomijać osoby nie występujące w liście płac";
            this.nieDopisujCheckBox.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.okButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.okButton.Location = new System.Drawing.Point(524, 530);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 30;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // AnulujButton
            // 
            this.AnulujButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.AnulujButton.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.AnulujButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.AnulujButton.Location = new System.Drawing.Point(605, 530);
            this.AnulujButton.Name = "AnulujButton";
            this.AnulujButton.Size = new System.Drawing.Size(75, 23);
            this.AnulujButton.TabIndex = 31;
            this.AnulujButton.Text = "Anuluj";
            this.AnulujButton.UseVisualStyleBackColor = true;
            // 
            // FrmGenerowanieLP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.AnulujButton;
            this.ClientSize = new System.Drawing.Size(692, 571);
            this.Controls.Add(this.AnulujButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.infraFormExtender1);
            this.MaximizeBox = false;
            this.Name = "FrmGenerowanieLP";
            this.Text = "Generowanie listy płac wg wzorca";
            this.Load += new System.EventHandler(this.FrmGenerowanieLP_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tytulLpTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numerLpTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.miesRokTextBox)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.GroupBox groupBox1;
        private Infra.Formy.ProstySlownikKontrolka wzorzecLpProstaKontralka;
        private Infra.Formy.InfraTextBox tytulLpTextBox;
        private Infra.Formy.InfraTextBox numerLpTextBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private Infra.Formy.InfraCheckBox brakRORCheckBox;
        private Infra.Formy.InfraCheckBox rorCheckBox;
        private Infra.Formy.InfraCheckBox nieDopisujCheckBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button AnulujButton;
        private System.Windows.Forms.ComboBox podstawowaDodatkowaComboBox;
        private System.Windows.Forms.Label jakZSULabel;
        private System.Windows.Forms.Label jakZSZLabel;
        private System.Windows.Forms.Label jakZSPLabel;
        private System.Windows.Forms.Label jakZSELabel;
        private System.Windows.Forms.Label jakZSALabel;
        private System.Windows.Forms.Label jakZSS_SLabel;
        private System.Windows.Forms.Label jakZSS_ULabel;
        private Infra.Formy.InfraTextBox miesRokTextBox;
        private Infra.Formy.MiesiacRok miesiacRok;
        private Infra.Formy.ProstySlownikKontrolka miejsceWyplatyProstaKontrolka;
        private Infra.Formy.ProstySlownikKontrolka systemPlacyProstaKontrola;
    }
}
