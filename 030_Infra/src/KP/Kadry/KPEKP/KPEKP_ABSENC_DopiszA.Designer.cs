namespace Infra.KP.Kadry.KPEKP
{
    partial class KPEKP_ABSENC_DopiszA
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KPEKP_ABSENC_DopiszA));
            this.buttonAnuluj = new System.Windows.Forms.Button();
            this.labelAbsencja = new System.Windows.Forms.Label();
            this.groupboxNaglowek = new System.Windows.Forms.GroupBox();
            this.absencjaProstySlownik = new Infra.Formy.ProstySlownikKontrolka();
            this.groupboxOkresAbsencji = new System.Windows.Forms.GroupBox();
            this.lblAbsencjaCzesciowoRozliczona = new System.Windows.Forms.Label();
            this.zawieszaCheckBox = new Infra.Formy.InfraCheckBox();
            this.czaskoncInfraDate = new Infra.Formy.InfraDateEdit();
            this.czaspoczInfraDate = new Infra.Formy.InfraDateEdit();
            this.labelCzasKonc = new System.Windows.Forms.Label();
            this.datakoncInfraDate = new Infra.Formy.InfraDateEdit();
            this.labelCzasPocz = new System.Windows.Forms.Label();
            this.datapoczInfraDate = new Infra.Formy.InfraDateEdit();
            this.godzinowaCheckBox = new Infra.Formy.InfraCheckBox();
            this.groupboxOkolicznosci = new System.Windows.Forms.GroupBox();
            this.trybInfraCombo = new Infra.Formy.InfraCombo();
            this.groupboxCechy = new System.Windows.Forms.GroupBox();
            this.txtKodChoroby = new Infra.Formy.InfraTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.datadokInfraDate = new Infra.Formy.InfraDateEdit();
            this.numerdokInfraText = new Infra.Formy.InfraTextBox();
            this.rodzajdokInfraCombo = new Infra.Formy.InfraCombo();
            this.labelDataDok = new System.Windows.Forms.Label();
            this.labelNumer = new System.Windows.Forms.Label();
            this.labelRodzaj = new System.Windows.Forms.Label();
            this.errorprovider = new System.Windows.Forms.ErrorProvider(this.components);
            this.buttonOK = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grbOpieka = new System.Windows.Forms.GroupBox();
            this.dtpDataUrCzRo = new Infra.Formy.InfraDateEdit();
            this.txtPodstawaPrawna = new Infra.Formy.InfraTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtNazwiskoImieCzRo = new Infra.Formy.InfraTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbPokrewienstwo = new Infra.Formy.InfraCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlInnaUmowa = new System.Windows.Forms.Panel();
            this.lblInnaUmowa = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.groupboxNaglowek.SuspendLayout();
            this.groupboxOkresAbsencji.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.czaskoncInfraDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.czaspoczInfraDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datakoncInfraDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datapoczInfraDate)).BeginInit();
            this.groupboxOkolicznosci.SuspendLayout();
            this.groupboxCechy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtKodChoroby)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datadokInfraDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numerdokInfraText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorprovider)).BeginInit();
            this.panel1.SuspendLayout();
            this.grbOpieka.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataUrCzRo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPodstawaPrawna)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwiskoImieCzRo)).BeginInit();
            this.pnlInnaUmowa.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonAnuluj
            // 
            this.buttonAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.buttonAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonAnuluj.Location = new System.Drawing.Point(350, 6);
            this.buttonAnuluj.Name = "buttonAnuluj";
            this.buttonAnuluj.Size = new System.Drawing.Size(75, 23);
            this.buttonAnuluj.TabIndex = 1;
            this.buttonAnuluj.Text = "&Anuluj";
            this.buttonAnuluj.UseVisualStyleBackColor = true;
            // 
            // labelAbsencja
            // 
            this.labelAbsencja.AutoSize = true;
            this.labelAbsencja.Location = new System.Drawing.Point(27, 8);
            this.labelAbsencja.Name = "labelAbsencja";
            this.labelAbsencja.Size = new System.Drawing.Size(51, 13);
            this.labelAbsencja.TabIndex = 0;
            this.labelAbsencja.Text = "Absencja";
            // 
            // groupboxNaglowek
            // 
            this.groupboxNaglowek.Controls.Add(this.absencjaProstySlownik);
            this.groupboxNaglowek.Controls.Add(this.labelAbsencja);
            this.groupboxNaglowek.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupboxNaglowek.Location = new System.Drawing.Point(8, 46);
            this.groupboxNaglowek.Name = "groupboxNaglowek";
            this.groupboxNaglowek.Size = new System.Drawing.Size(421, 51);
            this.groupboxNaglowek.TabIndex = 0;
            this.groupboxNaglowek.TabStop = false;
            // 
            // absencjaProstySlownik
            // 
            this.absencjaProstySlownik._MaskaInfra = false;
            this.absencjaProstySlownik.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.absencjaProstySlownik.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.absencjaProstySlownik.CzlonPo = "";
            this.absencjaProstySlownik.CzlonPrzed = "";
            this.absencjaProstySlownik.EditMask = null;
            this.absencjaProstySlownik.EditorBackColor = System.Drawing.SystemColors.Window;
            this.absencjaProstySlownik.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.absencjaProstySlownik.Location = new System.Drawing.Point(30, 24);
            this.absencjaProstySlownik.MaxLength = 8;
            this.absencjaProstySlownik.Name = "absencjaProstySlownik";
            this.absencjaProstySlownik.NullText = null;
            this.absencjaProstySlownik.PlikDLL = "garmetor.dll";
            this.absencjaProstySlownik.Size = new System.Drawing.Size(372, 20);
            this.absencjaProstySlownik.StosunekDlugosci = 2M;
            this.absencjaProstySlownik.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.absencjaProstySlownik.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.absencjaProstySlownik.TabIndex = 1;
            this.absencjaProstySlownik.Wartosc = null;
            this.absencjaProstySlownik.OnTextChange += new Infra.Formy.TextChange(this.absencjaProstySlownik_OnTextChange);
            // 
            // groupboxOkresAbsencji
            // 
            this.groupboxOkresAbsencji.Controls.Add(this.lblAbsencjaCzesciowoRozliczona);
            this.groupboxOkresAbsencji.Controls.Add(this.zawieszaCheckBox);
            this.groupboxOkresAbsencji.Controls.Add(this.czaskoncInfraDate);
            this.groupboxOkresAbsencji.Controls.Add(this.czaspoczInfraDate);
            this.groupboxOkresAbsencji.Controls.Add(this.labelCzasKonc);
            this.groupboxOkresAbsencji.Controls.Add(this.datakoncInfraDate);
            this.groupboxOkresAbsencji.Controls.Add(this.labelCzasPocz);
            this.groupboxOkresAbsencji.Controls.Add(this.datapoczInfraDate);
            this.groupboxOkresAbsencji.Controls.Add(this.godzinowaCheckBox);
            this.groupboxOkresAbsencji.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupboxOkresAbsencji.Location = new System.Drawing.Point(8, 97);
            this.groupboxOkresAbsencji.Name = "groupboxOkresAbsencji";
            this.groupboxOkresAbsencji.Size = new System.Drawing.Size(421, 123);
            this.groupboxOkresAbsencji.TabIndex = 1;
            this.groupboxOkresAbsencji.TabStop = false;
            this.groupboxOkresAbsencji.Text = "Okres absencji";
            // 
            // lblAbsencjaCzesciowoRozliczona
            // 
            this.lblAbsencjaCzesciowoRozliczona.AutoSize = true;
            this.lblAbsencjaCzesciowoRozliczona.BackColor = System.Drawing.SystemColors.Info;
            this.lblAbsencjaCzesciowoRozliczona.ForeColor = System.Drawing.SystemColors.InfoText;
            this.lblAbsencjaCzesciowoRozliczona.Location = new System.Drawing.Point(199, 102);
            this.lblAbsencjaCzesciowoRozliczona.Name = "lblAbsencjaCzesciowoRozliczona";
            this.lblAbsencjaCzesciowoRozliczona.Size = new System.Drawing.Size(173, 13);
            this.lblAbsencjaCzesciowoRozliczona.TabIndex = 8;
            this.lblAbsencjaCzesciowoRozliczona.Text = "Absencja jest częściowo rozliczona";
            // 
            // zawieszaCheckBox
            // 
            this.zawieszaCheckBox._NazwaPola = "";
            this.zawieszaCheckBox.AutoSize = true;
            this.zawieszaCheckBox.Location = new System.Drawing.Point(30, 101);
            this.zawieszaCheckBox.Name = "zawieszaCheckBox";
            this.zawieszaCheckBox.ReadOnly = false;
            this.zawieszaCheckBox.Size = new System.Drawing.Size(152, 17);
            this.zawieszaCheckBox.TabIndex = 7;
            this.zawieszaCheckBox.Text = "absencja zawiesza umowę";
            this.zawieszaCheckBox.UseVisualStyleBackColor = true;
            // 
            // czaskoncInfraDate
            // 
            this.czaskoncInfraDate._NazwaPola = "";
            this.czaskoncInfraDate._Wymagane = false;
            this.czaskoncInfraDate.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.czaskoncInfraDate.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.czaskoncInfraDate.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.czaskoncInfraDate.EmptyAsNull = true;
            this.czaskoncInfraDate.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortTime;
            this.czaskoncInfraDate.Location = new System.Drawing.Point(320, 69);
            this.czaskoncInfraDate.Name = "czaskoncInfraDate";
            this.czaskoncInfraDate.ObcinajCzas = false;
            this.czaskoncInfraDate.Size = new System.Drawing.Size(52, 20);
            this.czaskoncInfraDate.TabIndex = 6;
            this.czaskoncInfraDate.Tag = null;
            this.czaskoncInfraDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // czaspoczInfraDate
            // 
            this.czaspoczInfraDate._NazwaPola = "";
            this.czaspoczInfraDate._Wymagane = false;
            this.czaspoczInfraDate.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.czaspoczInfraDate.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            this.czaspoczInfraDate.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.czaspoczInfraDate.EmptyAsNull = true;
            this.czaspoczInfraDate.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortTime;
            this.czaspoczInfraDate.Location = new System.Drawing.Point(320, 46);
            this.czaspoczInfraDate.Name = "czaspoczInfraDate";
            this.czaspoczInfraDate.ObcinajCzas = false;
            this.czaspoczInfraDate.Size = new System.Drawing.Size(52, 20);
            this.czaspoczInfraDate.TabIndex = 3;
            this.czaspoczInfraDate.Tag = null;
            this.czaspoczInfraDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // labelCzasKonc
            // 
            this.labelCzasKonc.AutoSize = true;
            this.labelCzasKonc.Location = new System.Drawing.Point(27, 72);
            this.labelCzasKonc.Name = "labelCzasKonc";
            this.labelCzasKonc.Size = new System.Drawing.Size(139, 13);
            this.labelCzasKonc.TabIndex = 4;
            this.labelCzasKonc.Text = "Dzień/godzina zakończenia";
            // 
            // datakoncInfraDate
            // 
            this.datakoncInfraDate._NazwaPola = "";
            this.datakoncInfraDate._Wymagane = true;
            this.datakoncInfraDate.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
            this.datakoncInfraDate.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage2")));
            this.datakoncInfraDate.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.datakoncInfraDate.EmptyAsNull = true;
            this.datakoncInfraDate.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.datakoncInfraDate.Location = new System.Drawing.Point(178, 69);
            this.datakoncInfraDate.Name = "datakoncInfraDate";
            this.datakoncInfraDate.Size = new System.Drawing.Size(122, 20);
            this.datakoncInfraDate.TabIndex = 5;
            this.datakoncInfraDate.Tag = null;
            this.datakoncInfraDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // labelCzasPocz
            // 
            this.labelCzasPocz.AutoSize = true;
            this.labelCzasPocz.Location = new System.Drawing.Point(27, 49);
            this.labelCzasPocz.Name = "labelCzasPocz";
            this.labelCzasPocz.Size = new System.Drawing.Size(136, 13);
            this.labelCzasPocz.TabIndex = 1;
            this.labelCzasPocz.Text = "Dzień/godzina rozpoczęcia";
            // 
            // datapoczInfraDate
            // 
            this.datapoczInfraDate._NazwaPola = "Data rozpoczęcia";
            this.datapoczInfraDate._Wymagane = true;
            this.datapoczInfraDate.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage3")));
            this.datapoczInfraDate.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage3")));
            this.datapoczInfraDate.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.datapoczInfraDate.EmptyAsNull = true;
            this.datapoczInfraDate.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.datapoczInfraDate.Location = new System.Drawing.Point(178, 46);
            this.datapoczInfraDate.Name = "datapoczInfraDate";
            this.datapoczInfraDate.Size = new System.Drawing.Size(122, 20);
            this.datapoczInfraDate.TabIndex = 2;
            this.datapoczInfraDate.Tag = null;
            this.datapoczInfraDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.datapoczInfraDate._CustomValidation += new Infra.Formy.ValidateControl(this.datapoczInfraDate__CustomValidation);
            this.datapoczInfraDate.ValueChanged += new System.EventHandler(this.datapoczInfraDate_ValueChanged);
            this.datapoczInfraDate.TextChanged += new System.EventHandler(this.datapoczInfraDate_TextChanged);
            // 
            // godzinowaCheckBox
            // 
            this.godzinowaCheckBox._NazwaPola = "";
            this.godzinowaCheckBox.AutoSize = true;
            this.godzinowaCheckBox.Location = new System.Drawing.Point(30, 16);
            this.godzinowaCheckBox.Name = "godzinowaCheckBox";
            this.godzinowaCheckBox.ReadOnly = false;
            this.godzinowaCheckBox.Size = new System.Drawing.Size(242, 17);
            this.godzinowaCheckBox.TabIndex = 0;
            this.godzinowaCheckBox.Text = "absencja nie obejmuje pełnych dni roboczych";
            this.godzinowaCheckBox.UseVisualStyleBackColor = true;
            // 
            // groupboxOkolicznosci
            // 
            this.groupboxOkolicznosci.Controls.Add(this.trybInfraCombo);
            this.groupboxOkolicznosci.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupboxOkolicznosci.Location = new System.Drawing.Point(8, 220);
            this.groupboxOkolicznosci.Name = "groupboxOkolicznosci";
            this.groupboxOkolicznosci.Size = new System.Drawing.Size(421, 51);
            this.groupboxOkolicznosci.TabIndex = 2;
            this.groupboxOkolicznosci.TabStop = false;
            this.groupboxOkolicznosci.Text = "Okoliczności udzielenia";
            // 
            // trybInfraCombo
            // 
            this.trybInfraCombo._NazwaPola = "";
            this.trybInfraCombo._PierwszaWartosc = -1;
            this.trybInfraCombo._Wymagane = false;
            this.trybInfraCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.trybInfraCombo.FormattingEnabled = true;
            this.trybInfraCombo.Location = new System.Drawing.Point(30, 20);
            this.trybInfraCombo.Name = "trybInfraCombo";
            this.trybInfraCombo.NullText = null;
            this.trybInfraCombo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.trybInfraCombo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.trybInfraCombo.Size = new System.Drawing.Size(331, 21);
            this.trybInfraCombo.TabIndex = 0;
            // 
            // groupboxCechy
            // 
            this.groupboxCechy.Controls.Add(this.txtKodChoroby);
            this.groupboxCechy.Controls.Add(this.label1);
            this.groupboxCechy.Controls.Add(this.datadokInfraDate);
            this.groupboxCechy.Controls.Add(this.numerdokInfraText);
            this.groupboxCechy.Controls.Add(this.rodzajdokInfraCombo);
            this.groupboxCechy.Controls.Add(this.labelDataDok);
            this.groupboxCechy.Controls.Add(this.labelNumer);
            this.groupboxCechy.Controls.Add(this.labelRodzaj);
            this.groupboxCechy.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupboxCechy.Location = new System.Drawing.Point(8, 271);
            this.groupboxCechy.Name = "groupboxCechy";
            this.groupboxCechy.Size = new System.Drawing.Size(421, 121);
            this.groupboxCechy.TabIndex = 3;
            this.groupboxCechy.TabStop = false;
            this.groupboxCechy.Text = "Cechy dokumentu źródłowego";
            // 
            // txtKodChoroby
            // 
            this.txtKodChoroby._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtKodChoroby._NazwaPola = "";
            this.txtKodChoroby._PoleWymagane = false;
            this.txtKodChoroby._PowiekszajPierwszaLitere = false;
            this.txtKodChoroby.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtKodChoroby.EditMask = null;
            this.txtKodChoroby.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtKodChoroby.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtKodChoroby.ErrorInfo.ShowErrorMessage = false;
            this.txtKodChoroby.Location = new System.Drawing.Point(80, 93);
            this.txtKodChoroby.MaxLength = 10;
            this.txtKodChoroby.Name = "txtKodChoroby";
            this.txtKodChoroby.NullText = null;
            this.txtKodChoroby.Size = new System.Drawing.Size(281, 20);
            this.txtKodChoroby.TabIndex = 7;
            this.txtKodChoroby.Tag = null;
            this.txtKodChoroby.Value = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 97);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Kod choroby";
            // 
            // datadokInfraDate
            // 
            this.datadokInfraDate._NazwaPola = "";
            this.datadokInfraDate._Wymagane = false;
            this.datadokInfraDate.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage4")));
            this.datadokInfraDate.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage4")));
            this.datadokInfraDate.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.datadokInfraDate.EmptyAsNull = true;
            this.datadokInfraDate.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.datadokInfraDate.Location = new System.Drawing.Point(80, 67);
            this.datadokInfraDate.Name = "datadokInfraDate";
            this.datadokInfraDate.Size = new System.Drawing.Size(129, 20);
            this.datadokInfraDate.TabIndex = 5;
            this.datadokInfraDate.Tag = null;
            this.datadokInfraDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // numerdokInfraText
            // 
            this.numerdokInfraText._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.numerdokInfraText._NazwaPola = "";
            this.numerdokInfraText._PoleWymagane = false;
            this.numerdokInfraText._PowiekszajPierwszaLitere = false;
            this.numerdokInfraText.EditMask = null;
            this.numerdokInfraText.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.numerdokInfraText.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.numerdokInfraText.ErrorInfo.ShowErrorMessage = false;
            this.numerdokInfraText.Location = new System.Drawing.Point(80, 42);
            this.numerdokInfraText.Name = "numerdokInfraText";
            this.numerdokInfraText.NullText = null;
            this.numerdokInfraText.Size = new System.Drawing.Size(281, 20);
            this.numerdokInfraText.TabIndex = 3;
            this.numerdokInfraText.Tag = null;
            this.numerdokInfraText.Value = "";
            // 
            // rodzajdokInfraCombo
            // 
            this.rodzajdokInfraCombo._NazwaPola = "";
            this.rodzajdokInfraCombo._PierwszaWartosc = -1;
            this.rodzajdokInfraCombo._Wymagane = false;
            this.rodzajdokInfraCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rodzajdokInfraCombo.FormattingEnabled = true;
            this.rodzajdokInfraCombo.Location = new System.Drawing.Point(80, 17);
            this.rodzajdokInfraCombo.Name = "rodzajdokInfraCombo";
            this.rodzajdokInfraCombo.NullText = null;
            this.rodzajdokInfraCombo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.rodzajdokInfraCombo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.rodzajdokInfraCombo.Size = new System.Drawing.Size(281, 21);
            this.rodzajdokInfraCombo.TabIndex = 1;
            // 
            // labelDataDok
            // 
            this.labelDataDok.AutoSize = true;
            this.labelDataDok.Location = new System.Drawing.Point(8, 71);
            this.labelDataDok.Name = "labelDataDok";
            this.labelDataDok.Size = new System.Drawing.Size(30, 13);
            this.labelDataDok.TabIndex = 4;
            this.labelDataDok.Text = "Data";
            // 
            // labelNumer
            // 
            this.labelNumer.AutoSize = true;
            this.labelNumer.Location = new System.Drawing.Point(8, 46);
            this.labelNumer.Name = "labelNumer";
            this.labelNumer.Size = new System.Drawing.Size(38, 13);
            this.labelNumer.TabIndex = 2;
            this.labelNumer.Text = "Numer";
            // 
            // labelRodzaj
            // 
            this.labelRodzaj.AutoSize = true;
            this.labelRodzaj.Location = new System.Drawing.Point(8, 21);
            this.labelRodzaj.Name = "labelRodzaj";
            this.labelRodzaj.Size = new System.Drawing.Size(40, 13);
            this.labelRodzaj.TabIndex = 0;
            this.labelRodzaj.Text = "Rodzaj";
            // 
            // errorprovider
            // 
            this.errorprovider.ContainerControl = this;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.buttonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonOK.Location = new System.Drawing.Point(269, 6);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grbOpieka);
            this.panel1.Controls.Add(this.groupboxCechy);
            this.panel1.Controls.Add(this.groupboxOkolicznosci);
            this.panel1.Controls.Add(this.groupboxOkresAbsencji);
            this.panel1.Controls.Add(this.groupboxNaglowek);
            this.panel1.Controls.Add(this.pnlInnaUmowa);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(8);
            this.panel1.Size = new System.Drawing.Size(437, 538);
            this.panel1.TabIndex = 0;
            // 
            // grbOpieka
            // 
            this.grbOpieka.Controls.Add(this.dtpDataUrCzRo);
            this.grbOpieka.Controls.Add(this.txtPodstawaPrawna);
            this.grbOpieka.Controls.Add(this.label5);
            this.grbOpieka.Controls.Add(this.txtNazwiskoImieCzRo);
            this.grbOpieka.Controls.Add(this.label4);
            this.grbOpieka.Controls.Add(this.label3);
            this.grbOpieka.Controls.Add(this.cmbPokrewienstwo);
            this.grbOpieka.Controls.Add(this.label2);
            this.grbOpieka.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbOpieka.Enabled = false;
            this.grbOpieka.Location = new System.Drawing.Point(8, 392);
            this.grbOpieka.Name = "grbOpieka";
            this.grbOpieka.Size = new System.Drawing.Size(421, 145);
            this.grbOpieka.TabIndex = 4;
            this.grbOpieka.TabStop = false;
            this.grbOpieka.Text = "Opieka";
            // 
            // dtpDataUrCzRo
            // 
            this.dtpDataUrCzRo._NazwaPola = "Data urodzenia członka rodziny";
            this.dtpDataUrCzRo._Wymagane = false;
            this.dtpDataUrCzRo.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage5")));
            this.dtpDataUrCzRo.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage5")));
            this.dtpDataUrCzRo.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dtpDataUrCzRo.EmptyAsNull = true;
            this.dtpDataUrCzRo.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.dtpDataUrCzRo.Location = new System.Drawing.Point(178, 40);
            this.dtpDataUrCzRo.Name = "dtpDataUrCzRo";
            this.dtpDataUrCzRo.Size = new System.Drawing.Size(183, 20);
            this.dtpDataUrCzRo.TabIndex = 3;
            this.dtpDataUrCzRo.Tag = null;
            this.dtpDataUrCzRo.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtPodstawaPrawna
            // 
            this.txtPodstawaPrawna._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtPodstawaPrawna._NazwaPola = "";
            this.txtPodstawaPrawna._PoleWymagane = false;
            this.txtPodstawaPrawna._PowiekszajPierwszaLitere = false;
            this.txtPodstawaPrawna.EditMask = null;
            this.txtPodstawaPrawna.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtPodstawaPrawna.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtPodstawaPrawna.ErrorInfo.ShowErrorMessage = false;
            this.txtPodstawaPrawna.Location = new System.Drawing.Point(178, 87);
            this.txtPodstawaPrawna.Multiline = true;
            this.txtPodstawaPrawna.Name = "txtPodstawaPrawna";
            this.txtPodstawaPrawna.NullText = null;
            this.txtPodstawaPrawna.Size = new System.Drawing.Size(183, 51);
            this.txtPodstawaPrawna.TabIndex = 7;
            this.txtPodstawaPrawna.Tag = null;
            this.txtPodstawaPrawna.Value = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 90);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Podstawa prawna";
            // 
            // txtNazwiskoImieCzRo
            // 
            this.txtNazwiskoImieCzRo._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNazwiskoImieCzRo._NazwaPola = "";
            this.txtNazwiskoImieCzRo._PoleWymagane = false;
            this.txtNazwiskoImieCzRo._PowiekszajPierwszaLitere = false;
            this.txtNazwiskoImieCzRo.EditMask = null;
            this.txtNazwiskoImieCzRo.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNazwiskoImieCzRo.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNazwiskoImieCzRo.ErrorInfo.ShowErrorMessage = false;
            this.txtNazwiskoImieCzRo.Location = new System.Drawing.Point(178, 63);
            this.txtNazwiskoImieCzRo.Name = "txtNazwiskoImieCzRo";
            this.txtNazwiskoImieCzRo.NullText = null;
            this.txtNazwiskoImieCzRo.Size = new System.Drawing.Size(183, 20);
            this.txtNazwiskoImieCzRo.TabIndex = 5;
            this.txtNazwiskoImieCzRo.Tag = null;
            this.txtNazwiskoImieCzRo.Value = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(157, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Nazwisko i imię członka rodziny";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(157, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Data urodzenia członka rodziny";
            // 
            // cmbPokrewienstwo
            // 
            this.cmbPokrewienstwo._NazwaPola = "";
            this.cmbPokrewienstwo._PierwszaWartosc = -1;
            this.cmbPokrewienstwo._Wymagane = false;
            this.cmbPokrewienstwo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPokrewienstwo.FormattingEnabled = true;
            this.cmbPokrewienstwo.Items.AddRange(new object[] {
            "1 - Dziecko",
            "2 - Członek rodziny",
            "3 - Inny"});
            this.cmbPokrewienstwo.Location = new System.Drawing.Point(178, 16);
            this.cmbPokrewienstwo.Name = "cmbPokrewienstwo";
            this.cmbPokrewienstwo.NullText = null;
            this.cmbPokrewienstwo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbPokrewienstwo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbPokrewienstwo.Size = new System.Drawing.Size(183, 21);
            this.cmbPokrewienstwo.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Pokrewieństwo ZLA";
            // 
            // pnlInnaUmowa
            // 
            this.pnlInnaUmowa.Controls.Add(this.lblInnaUmowa);
            this.pnlInnaUmowa.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInnaUmowa.Location = new System.Drawing.Point(8, 8);
            this.pnlInnaUmowa.Name = "pnlInnaUmowa";
            this.pnlInnaUmowa.Size = new System.Drawing.Size(421, 38);
            this.pnlInnaUmowa.TabIndex = 2;
            // 
            // lblInnaUmowa
            // 
            this.lblInnaUmowa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInnaUmowa.ForeColor = System.Drawing.Color.Red;
            this.lblInnaUmowa.Location = new System.Drawing.Point(0, 0);
            this.lblInnaUmowa.Margin = new System.Windows.Forms.Padding(0);
            this.lblInnaUmowa.Name = "lblInnaUmowa";
            this.lblInnaUmowa.Size = new System.Drawing.Size(421, 38);
            this.lblInnaUmowa.TabIndex = 0;
            this.lblInnaUmowa.Text = "Wybrana absencja odnosi się do innej umowy:\r\nxcvx - lkdsajflsajfas;lkjf od dnia 2344-34-34 do dnia 3434-34-34";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.buttonOK);
            this.panel3.Controls.Add(this.buttonAnuluj);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 538);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(437, 37);
            this.panel3.TabIndex = 1;
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.infraFormExtender.Location = new System.Drawing.Point(12, 547);
            this.infraFormExtender.Name = "infraFormExtender";
            this.infraFormExtender.Size = new System.Drawing.Size(211, 16);
            this.infraFormExtender.SupressKeyEvents = false;
            this.infraFormExtender.TabIndex = 2;
            this.infraFormExtender.TabStop = false;
            // 
            // KPEKP_ABSENC_DopiszA
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAnuluj;
            this.ClientSize = new System.Drawing.Size(437, 575);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.infraFormExtender);
            this.Controls.Add(this.panel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "KPEKP_ABSENC_DopiszA";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "KPEKP_ABSENC_DopiszA";
            this.Shown += new System.EventHandler(this.KPEKP_ABSENC_DopiszA_Shown);
            this.groupboxNaglowek.ResumeLayout(false);
            this.groupboxNaglowek.PerformLayout();
            this.groupboxOkresAbsencji.ResumeLayout(false);
            this.groupboxOkresAbsencji.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.czaskoncInfraDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.czaspoczInfraDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datakoncInfraDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datapoczInfraDate)).EndInit();
            this.groupboxOkolicznosci.ResumeLayout(false);
            this.groupboxCechy.ResumeLayout(false);
            this.groupboxCechy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtKodChoroby)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datadokInfraDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numerdokInfraText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorprovider)).EndInit();
            this.panel1.ResumeLayout(false);
            this.grbOpieka.ResumeLayout(false);
            this.grbOpieka.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataUrCzRo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPodstawaPrawna)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwiskoImieCzRo)).EndInit();
            this.pnlInnaUmowa.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button buttonAnuluj;
        private Infra.Formy.ProstySlownikKontrolka absencjaProstySlownik;
        private System.Windows.Forms.Label labelAbsencja;
        private System.Windows.Forms.GroupBox groupboxNaglowek;
        private System.Windows.Forms.GroupBox groupboxOkresAbsencji;
        private System.Windows.Forms.GroupBox groupboxOkolicznosci;
        private System.Windows.Forms.GroupBox groupboxCechy;
        private Infra.Formy.InfraCheckBox godzinowaCheckBox;
        private System.Windows.Forms.Label labelCzasPocz;
        private Infra.Formy.InfraDateEdit datapoczInfraDate;
        private System.Windows.Forms.Label labelCzasKonc;
        private Infra.Formy.InfraDateEdit datakoncInfraDate;
        private Infra.Formy.InfraCheckBox zawieszaCheckBox;
        private Infra.Formy.InfraCombo trybInfraCombo;
        private Infra.Formy.InfraTextBox numerdokInfraText;
        private Infra.Formy.InfraCombo rodzajdokInfraCombo;
        private System.Windows.Forms.Label labelDataDok;
        private System.Windows.Forms.Label labelNumer;
        private System.Windows.Forms.Label labelRodzaj;
        private Infra.Formy.InfraDateEdit datadokInfraDate;
        private Infra.Formy.InfraDateEdit czaskoncInfraDate;
        private Infra.Formy.InfraDateEdit czaspoczInfraDate;
        private System.Windows.Forms.ErrorProvider errorprovider;
        private Infra.Formy.InfraFormExtender infraFormExtender;
        private System.Windows.Forms.Button buttonOK;
        private Infra.Formy.InfraTextBox txtKodChoroby;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlInnaUmowa;
        private System.Windows.Forms.Label lblInnaUmowa;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblAbsencjaCzesciowoRozliczona;
        private System.Windows.Forms.GroupBox grbOpieka;
        private Infra.Formy.InfraTextBox txtPodstawaPrawna;
        private System.Windows.Forms.Label label5;
        private Infra.Formy.InfraTextBox txtNazwiskoImieCzRo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private Infra.Formy.InfraCombo cmbPokrewienstwo;
        private System.Windows.Forms.Label label2;
        private Infra.Formy.InfraDateEdit dtpDataUrCzRo;
    }
}
