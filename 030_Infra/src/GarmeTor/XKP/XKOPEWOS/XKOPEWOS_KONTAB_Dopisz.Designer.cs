using Infra.KP.Properties;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    partial class XKOPEWOS_KONTAB_Dopisz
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XKOPEWOS_KONTAB_Dopisz));
            this.panelPrzyciski = new System.Windows.Forms.Panel();
            this.buttonAnuluj = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.panelTop = new System.Windows.Forms.Panel();
            this.imionanazwiskoText = new Infra.Formy.InfraTextBox();
            this.nrewidText = new Infra.Formy.NumbersTextBox();
            this.labelWybranaOsoba = new System.Windows.Forms.Label();
            this.groupRachunek = new System.Windows.Forms.GroupBox();
            this.nrrachTextBox = new Infra.Formy.InfraTextBox();
            this.priorytetNumeric = new System.Windows.Forms.NumericUpDown();
            this.labelPriorytet = new System.Windows.Forms.Label();
            this.aktywnydoDateEdit = new Infra.Formy.InfraDateEdit();
            this.aktywnyodDateEdit = new Infra.Formy.InfraDateEdit();
            this.labelAktywnyOkres = new System.Windows.Forms.Label();
            this.labelWaluta = new System.Windows.Forms.Label();
            this.walutaProstySlownik = new Infra.Formy.ProstySlownikKontrolka();
            this.bankProstySlownik = new Infra.Formy.ProstySlownikKontrolka();
            this.labelBank = new System.Windows.Forms.Label();
            this.labelKraj = new System.Windows.Forms.Label();
            this.krajProstySlownik = new Infra.Formy.ProstySlownikKontrolka();
            this.labelNrRach = new System.Windows.Forms.Label();
            this.nazwarachTextBox = new Infra.Formy.InfraTextBox();
            this.labelNazwaRach = new System.Windows.Forms.Label();
            this.panelMid = new System.Windows.Forms.Panel();
            this.groupStaleZlecenie = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.radioStalaWplata = new System.Windows.Forms.RadioButton();
            this.radioProcWplaty = new System.Windows.Forms.RadioButton();
            this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.procKwotawplatyNumeric = new Infra.Formy.NumBox();
            this.labelSkladnPrzel = new System.Windows.Forms.Label();
            this.skladnikprzelewuProstySlownik = new Infra.Formy.ProstySlownikKontrolka();
            this.panelPrzyciski.SuspendLayout();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imionanazwiskoText)).BeginInit();
            this.groupRachunek.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nrrachTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priorytetNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aktywnydoDateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aktywnyodDateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nazwarachTextBox)).BeginInit();
            this.panelMid.SuspendLayout();
            this.groupStaleZlecenie.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPrzyciski
            // 
            this.panelPrzyciski.Controls.Add(this.buttonAnuluj);
            this.panelPrzyciski.Controls.Add(this.buttonOK);
            this.panelPrzyciski.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelPrzyciski.Location = new System.Drawing.Point(0, 519);
            this.panelPrzyciski.Name = "panelPrzyciski";
            this.panelPrzyciski.Size = new System.Drawing.Size(572, 37);
            this.panelPrzyciski.TabIndex = 2;
            // 
            // buttonAnuluj
            // 
            this.buttonAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.buttonAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonAnuluj.Location = new System.Drawing.Point(487, 7);
            this.buttonAnuluj.Name = "buttonAnuluj";
            this.buttonAnuluj.Size = new System.Drawing.Size(75, 23);
            this.buttonAnuluj.TabIndex = 1;
            this.buttonAnuluj.Text = "&Anuluj";
            this.buttonAnuluj.UseVisualStyleBackColor = true;
            this.buttonAnuluj.Click += new System.EventHandler(this.buttonAnuluj_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.buttonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonOK.Location = new System.Drawing.Point(401, 7);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.imionanazwiskoText);
            this.panelTop.Controls.Add(this.nrewidText);
            this.panelTop.Controls.Add(this.labelWybranaOsoba);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(572, 53);
            this.panelTop.TabIndex = 3;
            // 
            // imionanazwiskoText
            // 
            this.imionanazwiskoText._ErrorText = "";
            this.imionanazwiskoText._NazwaPola = "";
            this.imionanazwiskoText._PoleWymagane = false;
            this.imionanazwiskoText._PowiekszajPierwszaLitere = false;
            this.imionanazwiskoText._WalidacjaAutomatyczna = false;
            this.imionanazwiskoText._WyswietlajBledy = false;
            this.imionanazwiskoText.EditMask = null;
            this.imionanazwiskoText.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.imionanazwiskoText.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.imionanazwiskoText.ErrorInfo.ShowErrorMessage = false;
            this.imionanazwiskoText.Location = new System.Drawing.Point(174, 15);
            this.imionanazwiskoText.MinimumSize = new System.Drawing.Size(0, 20);
            this.imionanazwiskoText.Name = "imionanazwiskoText";
            this.imionanazwiskoText.NullText = null;
            this.imionanazwiskoText.ReadOnly = true;
            this.imionanazwiskoText.Size = new System.Drawing.Size(352, 20);
            this.imionanazwiskoText.TabIndex = 2;
            this.imionanazwiskoText.TabStop = false;
            this.imionanazwiskoText.Tag = null;
            this.imionanazwiskoText.Value = "";
            // 
            // nrewidText
            // 
            this.nrewidText._NazwaPola = "";
            this.nrewidText.FieldReference = "";
            this.nrewidText.Location = new System.Drawing.Point(103, 15);
            this.nrewidText.Name = "nrewidText";
            this.nrewidText.ReadOnly = true;
            this.nrewidText.ShowErrorIcon = false;
            this.nrewidText.Size = new System.Drawing.Size(68, 20);
            this.nrewidText.TabIndex = 1;
            this.nrewidText.TabStop = false;
            // 
            // labelWybranaOsoba
            // 
            this.labelWybranaOsoba.AutoSize = true;
            this.labelWybranaOsoba.Location = new System.Drawing.Point(12, 18);
            this.labelWybranaOsoba.Name = "labelWybranaOsoba";
            this.labelWybranaOsoba.Size = new System.Drawing.Size(85, 13);
            this.labelWybranaOsoba.TabIndex = 0;
            this.labelWybranaOsoba.Text = "Wybrana osoba ";
            // 
            // groupRachunek
            // 
            this.groupRachunek.Controls.Add(this.nrrachTextBox);
            this.groupRachunek.Controls.Add(this.priorytetNumeric);
            this.groupRachunek.Controls.Add(this.labelPriorytet);
            this.groupRachunek.Controls.Add(this.aktywnydoDateEdit);
            this.groupRachunek.Controls.Add(this.aktywnyodDateEdit);
            this.groupRachunek.Controls.Add(this.labelAktywnyOkres);
            this.groupRachunek.Controls.Add(this.labelWaluta);
            this.groupRachunek.Controls.Add(this.walutaProstySlownik);
            this.groupRachunek.Controls.Add(this.bankProstySlownik);
            this.groupRachunek.Controls.Add(this.labelBank);
            this.groupRachunek.Controls.Add(this.labelKraj);
            this.groupRachunek.Controls.Add(this.krajProstySlownik);
            this.groupRachunek.Controls.Add(this.labelNrRach);
            this.groupRachunek.Controls.Add(this.nazwarachTextBox);
            this.groupRachunek.Controls.Add(this.labelNazwaRach);
            this.groupRachunek.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupRachunek.Location = new System.Drawing.Point(0, 0);
            this.groupRachunek.Name = "groupRachunek";
            this.groupRachunek.Size = new System.Drawing.Size(572, 316);
            this.groupRachunek.TabIndex = 0;
            this.groupRachunek.TabStop = false;
            this.groupRachunek.Text = "Rachunek";
            // 
            // nrrachTextBox
            // 
            this.nrrachTextBox._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.nrrachTextBox._NazwaPola = "Numer rachunku";
            this.nrrachTextBox._PoleWymagane = true;
            this.nrrachTextBox._PowiekszajPierwszaLitere = false;
            this.nrrachTextBox.EditMask = null;
            this.nrrachTextBox.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.nrrachTextBox.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.nrrachTextBox.ErrorInfo.ShowErrorMessage = false;
            this.nrrachTextBox.Location = new System.Drawing.Point(103, 68);
            this.nrrachTextBox.Name = "nrrachTextBox";
            this.nrrachTextBox.NullText = null;
            this.nrrachTextBox.Size = new System.Drawing.Size(423, 20);
            this.nrrachTextBox.TabIndex = 4;
            this.nrrachTextBox.Tag = null;
            this.nrrachTextBox.Value = "";
            this.nrrachTextBox._CustomValidation += new Infra.Formy.ValidateControl(this.nrrachTextBox__CustomValidation);
            // 
            // priorytetNumeric
            // 
            this.priorytetNumeric.Location = new System.Drawing.Point(103, 263);
            this.priorytetNumeric.Name = "priorytetNumeric";
            this.priorytetNumeric.Size = new System.Drawing.Size(99, 20);
            this.priorytetNumeric.TabIndex = 15;
            // 
            // labelPriorytet
            // 
            this.labelPriorytet.AutoSize = true;
            this.labelPriorytet.Location = new System.Drawing.Point(12, 267);
            this.labelPriorytet.Name = "labelPriorytet";
            this.labelPriorytet.Size = new System.Drawing.Size(45, 13);
            this.labelPriorytet.TabIndex = 14;
            this.labelPriorytet.Text = "Priorytet";
            // 
            // aktywnydoDateEdit
            // 
            this.aktywnydoDateEdit._NazwaPola = "Konto aktywne - data końcowa";
            this.aktywnydoDateEdit._Wymagane = false;
            this.aktywnydoDateEdit.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.aktywnydoDateEdit.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.aktywnydoDateEdit.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.aktywnydoDateEdit.CustomFormat = "dd-MM-yyyy";
            this.aktywnydoDateEdit.EmptyAsNull = true;
            this.aktywnydoDateEdit.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.aktywnydoDateEdit.Location = new System.Drawing.Point(244, 234);
            this.aktywnydoDateEdit.MaxLength = 10;
            this.aktywnydoDateEdit.Name = "aktywnydoDateEdit";
            this.aktywnydoDateEdit.Size = new System.Drawing.Size(99, 20);
            this.aktywnydoDateEdit.TabIndex = 13;
            this.aktywnydoDateEdit.Tag = null;
            this.aktywnydoDateEdit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.aktywnydoDateEdit._CustomValidation += new Infra.Formy.ValidateControl(this.aktywnydoDateEdit__CustomValidation);
            // 
            // aktywnyodDateEdit
            // 
            this.aktywnyodDateEdit._NazwaPola = "Konto aktywne - data początkowa";
            this.aktywnyodDateEdit._Wymagane = true;
            this.aktywnyodDateEdit.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.aktywnyodDateEdit.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            this.aktywnyodDateEdit.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.aktywnyodDateEdit.CustomFormat = "dd-MM-yyyy";
            this.aktywnyodDateEdit.EmptyAsNull = true;
            this.aktywnyodDateEdit.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.aktywnyodDateEdit.Location = new System.Drawing.Point(103, 234);
            this.aktywnyodDateEdit.MaxLength = 10;
            this.aktywnyodDateEdit.Name = "aktywnyodDateEdit";
            this.aktywnyodDateEdit.Size = new System.Drawing.Size(99, 20);
            this.aktywnyodDateEdit.TabIndex = 12;
            this.aktywnyodDateEdit.Tag = null;
            this.aktywnyodDateEdit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.aktywnyodDateEdit._CustomValidation += new Infra.Formy.ValidateControl(this.aktywnyodDateEdit__CustomValidation);
            // 
            // labelAktywnyOkres
            // 
            this.labelAktywnyOkres.AutoSize = true;
            this.labelAktywnyOkres.Location = new System.Drawing.Point(12, 238);
            this.labelAktywnyOkres.Name = "labelAktywnyOkres";
            this.labelAktywnyOkres.Size = new System.Drawing.Size(221, 13);
            this.labelAktywnyOkres.TabIndex = 11;
            this.labelAktywnyOkres.Text = "Aktywny od                                                 do";
            // 
            // labelWaluta
            // 
            this.labelWaluta.AutoSize = true;
            this.labelWaluta.Location = new System.Drawing.Point(12, 189);
            this.labelWaluta.Name = "labelWaluta";
            this.labelWaluta.Size = new System.Drawing.Size(89, 13);
            this.labelWaluta.TabIndex = 9;
            this.labelWaluta.Text = "Waluta rachunku";
            // 
            // walutaProstySlownik
            // 
            this.walutaProstySlownik._MaskaInfra = false;
            this.walutaProstySlownik._NazwaPola = "Waluta rachunku";
            this.walutaProstySlownik.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.walutaProstySlownik.CzlonPo = "";
            this.walutaProstySlownik.CzlonPrzed = "";
            this.walutaProstySlownik.EditMask = "LLL";
            this.walutaProstySlownik.KlasaDziedzinowa = "Infra.GarmeTor.XWykazWalut";
            this.walutaProstySlownik.Location = new System.Drawing.Point(103, 186);
            this.walutaProstySlownik.MaxLength = 3;
            this.walutaProstySlownik.Name = "walutaProstySlownik";
            this.walutaProstySlownik.NullText = null;
            this.walutaProstySlownik.PlikDLL = "GarmeTor.dll";
            this.walutaProstySlownik.Size = new System.Drawing.Size(260, 40);
            this.walutaProstySlownik.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.walutaProstySlownik.StronaBledow = Infra.Formy.StronaWyswietlania.Ikona;
            this.walutaProstySlownik.TabIndex = 10;
            this.walutaProstySlownik.Wartosc = null;
            this.walutaProstySlownik.OnSzukajClick += new Infra.Formy.Szukaj(this.walutaProstySlownik_OnSzukajClick);
            // 
            // bankProstySlownik
            // 
            this.bankProstySlownik._MaskaInfra = false;
            this.bankProstySlownik._NazwaPola = "Bank";
            this.bankProstySlownik.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.bankProstySlownik.CzlonPo = "";
            this.bankProstySlownik.CzlonPrzed = "";
            this.bankProstySlownik.EditMask = "AAAAAAAA";
            this.bankProstySlownik.KlasaDziedzinowa = "Infra.GarmeTor.XSlBank";
            this.bankProstySlownik.Location = new System.Drawing.Point(103, 140);
            this.bankProstySlownik.MaxLength = 8;
            this.bankProstySlownik.Name = "bankProstySlownik";
            this.bankProstySlownik.NullText = null;
            this.bankProstySlownik.PlikDLL = "GarmeTor.dll";
            this.bankProstySlownik.Size = new System.Drawing.Size(443, 40);
            this.bankProstySlownik.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.bankProstySlownik.StronaBledow = Infra.Formy.StronaWyswietlania.Ikona;
            this.bankProstySlownik.TabIndex = 8;
            this.bankProstySlownik.Wartosc = null;
            this.bankProstySlownik.OnSzukajClick += new Infra.Formy.Szukaj(this.bankProstySlownik_OnSzukajClick);
            this.bankProstySlownik.OnTextChange += new Infra.Formy.TextChange(this.bankProstySlownik_OnTextChange);
            // 
            // labelBank
            // 
            this.labelBank.AutoSize = true;
            this.labelBank.Location = new System.Drawing.Point(12, 144);
            this.labelBank.Name = "labelBank";
            this.labelBank.Size = new System.Drawing.Size(32, 13);
            this.labelBank.TabIndex = 7;
            this.labelBank.Text = "Bank";
            // 
            // labelKraj
            // 
            this.labelKraj.AutoSize = true;
            this.labelKraj.Location = new System.Drawing.Point(12, 98);
            this.labelKraj.Name = "labelKraj";
            this.labelKraj.Size = new System.Drawing.Size(76, 13);
            this.labelKraj.TabIndex = 5;
            this.labelKraj.Text = "Kraj (dla IBAN)";
            // 
            // krajProstySlownik
            // 
            this.krajProstySlownik._MaskaInfra = false;
            this.krajProstySlownik._NazwaPola = "Kraj dla IBAN";
            this.krajProstySlownik.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.krajProstySlownik.CzlonPo = "";
            this.krajProstySlownik.CzlonPrzed = "";
            this.krajProstySlownik.EditMask = "LL";
            this.krajProstySlownik.KlasaDziedzinowa = "Infra.GarmeTor.XPanstwa";
            this.krajProstySlownik.Location = new System.Drawing.Point(103, 94);
            this.krajProstySlownik.MaxLength = 2;
            this.krajProstySlownik.Name = "krajProstySlownik";
            this.krajProstySlownik.NullText = null;
            this.krajProstySlownik.PlikDLL = "GarmeTor.dll";
            this.krajProstySlownik.Size = new System.Drawing.Size(260, 40);
            this.krajProstySlownik.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.krajProstySlownik.StronaBledow = Infra.Formy.StronaWyswietlania.Ikona;
            this.krajProstySlownik.TabIndex = 6;
            this.krajProstySlownik.Wartosc = null;
            this.krajProstySlownik.OnSzukajClick += new Infra.Formy.Szukaj(this.krajProstySlownik_OnSzukajClick);
            // 
            // labelNrRach
            // 
            this.labelNrRach.AutoSize = true;
            this.labelNrRach.Location = new System.Drawing.Point(12, 72);
            this.labelNrRach.Name = "labelNrRach";
            this.labelNrRach.Size = new System.Drawing.Size(66, 13);
            this.labelNrRach.TabIndex = 3;
            this.labelNrRach.Text = "Nr rachunku";
            // 
            // nazwarachTextBox
            // 
            this.nazwarachTextBox._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.nazwarachTextBox._NazwaPola = "Nazwa rachunku";
            this.nazwarachTextBox._PoleWymagane = true;
            this.nazwarachTextBox._PowiekszajPierwszaLitere = false;
            this.nazwarachTextBox.EditMask = null;
            this.nazwarachTextBox.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.nazwarachTextBox.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.nazwarachTextBox.ErrorInfo.ShowErrorMessage = false;
            this.nazwarachTextBox.Location = new System.Drawing.Point(103, 42);
            this.nazwarachTextBox.Name = "nazwarachTextBox";
            this.nazwarachTextBox.NullText = null;
            this.nazwarachTextBox.Size = new System.Drawing.Size(423, 20);
            this.nazwarachTextBox.TabIndex = 2;
            this.nazwarachTextBox.Tag = null;
            this.nazwarachTextBox.Value = "";
            // 
            // labelNazwaRach
            // 
            this.labelNazwaRach.AutoSize = true;
            this.labelNazwaRach.Location = new System.Drawing.Point(12, 46);
            this.labelNazwaRach.Name = "labelNazwaRach";
            this.labelNazwaRach.Size = new System.Drawing.Size(88, 13);
            this.labelNazwaRach.TabIndex = 1;
            this.labelNazwaRach.Text = "Nazwa rachunku";
            // 
            // panelMid
            // 
            this.panelMid.Controls.Add(this.groupStaleZlecenie);
            this.panelMid.Controls.Add(this.groupRachunek);
            this.panelMid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMid.Location = new System.Drawing.Point(0, 53);
            this.panelMid.Name = "panelMid";
            this.panelMid.Size = new System.Drawing.Size(572, 466);
            this.panelMid.TabIndex = 4;
            // 
            // groupStaleZlecenie
            // 
            this.groupStaleZlecenie.Controls.Add(this.label1);
            this.groupStaleZlecenie.Controls.Add(this.radioStalaWplata);
            this.groupStaleZlecenie.Controls.Add(this.radioProcWplaty);
            this.groupStaleZlecenie.Controls.Add(this.infraFormExtender);
            this.groupStaleZlecenie.Controls.Add(this.procKwotawplatyNumeric);
            this.groupStaleZlecenie.Controls.Add(this.labelSkladnPrzel);
            this.groupStaleZlecenie.Controls.Add(this.skladnikprzelewuProstySlownik);
            this.groupStaleZlecenie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupStaleZlecenie.Enabled = false;
            this.groupStaleZlecenie.Location = new System.Drawing.Point(0, 316);
            this.groupStaleZlecenie.Name = "groupStaleZlecenie";
            this.groupStaleZlecenie.Size = new System.Drawing.Size(572, 150);
            this.groupStaleZlecenie.TabIndex = 1;
            this.groupStaleZlecenie.TabStop = false;
            this.groupStaleZlecenie.Text = "Stałe zlecenie przelewu z list płac";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(391, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(156, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "Pozostaw puste dla konta ROR";
            // 
            // radioStalaWplata
            // 
            this.radioStalaWplata.AutoSize = true;
            this.radioStalaWplata.Location = new System.Drawing.Point(65, 99);
            this.radioStalaWplata.Name = "radioStalaWplata";
            this.radioStalaWplata.Size = new System.Drawing.Size(81, 17);
            this.radioStalaWplata.TabIndex = 18;
            this.radioStalaWplata.Text = "stała kwota";
            this.radioStalaWplata.UseVisualStyleBackColor = true;
            // 
            // radioProcWplaty
            // 
            this.radioProcWplaty.AutoSize = true;
            this.radioProcWplaty.Checked = true;
            this.radioProcWplaty.Location = new System.Drawing.Point(65, 79);
            this.radioProcWplaty.Name = "radioProcWplaty";
            this.radioProcWplaty.Size = new System.Drawing.Size(68, 17);
            this.radioProcWplaty.TabIndex = 17;
            this.radioProcWplaty.TabStop = true;
            this.radioProcWplaty.Text = "% wpłaty";
            this.radioProcWplaty.UseVisualStyleBackColor = true;
            this.radioProcWplaty.CheckedChanged += new System.EventHandler(this.radioProcWplaty_CheckedChanged);
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Location = new System.Drawing.Point(6, 129);
            this.infraFormExtender.Name = "infraFormExtender";
            this.infraFormExtender.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender.SupressKeyEvents = false;
            this.infraFormExtender.TabIndex = 2;
            this.infraFormExtender.TabStop = false;
            // 
            // procKwotawplatyNumeric
            // 
            this.procKwotawplatyNumeric.Location = new System.Drawing.Point(175, 83);
            this.procKwotawplatyNumeric.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.procKwotawplatyNumeric.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.procKwotawplatyNumeric.Name = "procKwotawplatyNumeric";
            this.procKwotawplatyNumeric.Picture = "#3,2";
            this.procKwotawplatyNumeric.Size = new System.Drawing.Size(105, 20);
            this.procKwotawplatyNumeric.TabIndex = 13;
            this.procKwotawplatyNumeric.Text = "0,00";
            this.procKwotawplatyNumeric.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.procKwotawplatyNumeric.Wartosc = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.procKwotawplatyNumeric.WykrzyknikZLewej = false;
            // 
            // labelSkladnPrzel
            // 
            this.labelSkladnPrzel.AutoSize = true;
            this.labelSkladnPrzel.Location = new System.Drawing.Point(3, 38);
            this.labelSkladnPrzel.Name = "labelSkladnPrzel";
            this.labelSkladnPrzel.Size = new System.Drawing.Size(95, 13);
            this.labelSkladnPrzel.TabIndex = 10;
            this.labelSkladnPrzel.Text = "Składnik przelewu";
            // 
            // skladnikprzelewuProstySlownik
            // 
            this.skladnikprzelewuProstySlownik._MaskaInfra = false;
            this.skladnikprzelewuProstySlownik._NazwaPola = "Składnik przelewu";
            this.skladnikprzelewuProstySlownik.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.skladnikprzelewuProstySlownik.CzlonPo = "";
            this.skladnikprzelewuProstySlownik.CzlonPrzed = "";
            this.skladnikprzelewuProstySlownik.EditMask = null;
            this.skladnikprzelewuProstySlownik.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.skladnikprzelewuProstySlownik.Location = new System.Drawing.Point(105, 35);
            this.skladnikprzelewuProstySlownik.MaxLength = 32767;
            this.skladnikprzelewuProstySlownik.Name = "skladnikprzelewuProstySlownik";
            this.skladnikprzelewuProstySlownik.NullText = null;
            this.skladnikprzelewuProstySlownik.PlikDLL = "GarmeTor.dll";
            this.skladnikprzelewuProstySlownik.Size = new System.Drawing.Size(258, 40);
            this.skladnikprzelewuProstySlownik.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.skladnikprzelewuProstySlownik.StronaBledow = Infra.Formy.StronaWyswietlania.Ikona;
            this.skladnikprzelewuProstySlownik.TabIndex = 11;
            this.skladnikprzelewuProstySlownik.Wartosc = null;
            this.skladnikprzelewuProstySlownik.Wymagane = false;
            this.skladnikprzelewuProstySlownik.OnSzukajClick += new Infra.Formy.Szukaj(this.skladnikprzelewuProstySlownik_OnSzukajClick);
            this.skladnikprzelewuProstySlownik._CustomValidation += new Infra.Formy.ValidateControl(this.skladnikprzelewuProstySlownik__CustomValidation);
            // 
            // XKOPEWOS_KONTAB_Dopisz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAnuluj;
            this.ClientSize = new System.Drawing.Size(572, 556);
            this.Controls.Add(this.panelMid);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelPrzyciski);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XKOPEWOS_KONTAB_Dopisz";
            this.Text = "XKOPEWOS_KONTAB_Dopisz";
            this.panelPrzyciski.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imionanazwiskoText)).EndInit();
            this.groupRachunek.ResumeLayout(false);
            this.groupRachunek.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nrrachTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priorytetNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aktywnydoDateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aktywnyodDateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nazwarachTextBox)).EndInit();
            this.panelMid.ResumeLayout(false);
            this.groupStaleZlecenie.ResumeLayout(false);
            this.groupStaleZlecenie.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelPrzyciski;
        private System.Windows.Forms.Button buttonAnuluj;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.GroupBox groupRachunek;
        private System.Windows.Forms.Panel panelMid;
        private System.Windows.Forms.GroupBox groupStaleZlecenie;
        private System.Windows.Forms.Label labelWybranaOsoba;
        private Formy.NumbersTextBox nrewidText;
        private Formy.InfraTextBox imionanazwiskoText;
        private System.Windows.Forms.Label labelNazwaRach;
        private System.Windows.Forms.Label labelKraj;
        private Formy.ProstySlownikKontrolka krajProstySlownik;
        private System.Windows.Forms.Label labelNrRach;
        private Formy.InfraTextBox nazwarachTextBox;
        private System.Windows.Forms.Label labelBank;
        private Formy.ProstySlownikKontrolka bankProstySlownik;
        private System.Windows.Forms.Label labelWaluta;
        private Formy.ProstySlownikKontrolka walutaProstySlownik;
        private Formy.InfraDateEdit aktywnyodDateEdit;
        private System.Windows.Forms.Label labelAktywnyOkres;
        private Formy.InfraDateEdit aktywnydoDateEdit;
        private System.Windows.Forms.Label labelPriorytet;
        private System.Windows.Forms.NumericUpDown priorytetNumeric;
        private System.Windows.Forms.Label labelSkladnPrzel;
        private Formy.ProstySlownikKontrolka skladnikprzelewuProstySlownik;
        private Formy.NumBox procKwotawplatyNumeric;
        private Formy.InfraFormExtender infraFormExtender;
        private Formy.InfraTextBox nrrachTextBox;
        private System.Windows.Forms.RadioButton radioStalaWplata;
        private System.Windows.Forms.RadioButton radioProcWplaty;
        private System.Windows.Forms.Label label1;
    }
}
