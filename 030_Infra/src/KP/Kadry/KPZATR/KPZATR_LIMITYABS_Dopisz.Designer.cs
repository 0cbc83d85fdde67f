namespace Infra.KP.Kadry.KPZATR
{
    partial class KPZATR_LIMITYABS_Dopisz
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KPZATR_LIMITYABS_Dopisz));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonAnuluj = new System.Windows.Forms.Button();
            this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.panelNaglowek = new System.Windows.Forms.Panel();
            this.linkObliczWymNabyty = new System.Windows.Forms.LinkLabel();
            this.labelDataZmiany = new System.Windows.Forms.Label();
            this.labelAkcja = new System.Windows.Forms.Label();
            this.datazmianylimituDateEdit = new Infra.Formy.InfraDateEdit();
            this.akcjaInfraCombo = new Infra.Formy.InfraCombo();
            this.groupWarunki = new System.Windows.Forms.GroupBox();
            this.panelWarZatrud = new System.Windows.Forms.Panel();
            this.labelDni2 = new System.Windows.Forms.Label();
            this.labelDni1 = new System.Windows.Forms.Label();
            this.stazXKPMask = new Infra.GarmeTor.XKP.Kontrolki.XKPMaskTextBox();
            this.wymiarpelnyetatNumeric = new Infra.Formy.InfraNumericEdit();
            this.labelWymiarNabytyPelny = new System.Windows.Forms.Label();
            this.wymiarnabytyNumeric = new Infra.Formy.InfraNumericEdit();
            this.normadobXKPMask = new Infra.GarmeTor.XKP.Kontrolki.XKPMaskTextBox();
            this.wymiaretatuText = new Infra.Formy.InfraTextBox();
            this.labelWymiarNabyty = new System.Windows.Forms.Label();
            this.labelStaz = new System.Windows.Forms.Label();
            this.labelPrzecietnaNorma = new System.Windows.Forms.Label();
            this.labelEtat = new System.Windows.Forms.Label();
            this.labelKomunikatPrzelicz = new System.Windows.Forms.Label();
            this.groupLimity = new System.Windows.Forms.GroupBox();
            this.labelDni3 = new System.Windows.Forms.Label();
            this.dniupdownNumeric = new Infra.Formy.InfraNumericEdit();
            this.lacznylimitNumeric = new Infra.Formy.InfraNumericEdit();
            this.godzupdownXKPMask = new Infra.GarmeTor.XKP.Kontrolki.XKPMaskTextBox();
            this.labelGodzinyZwiekszZmniejsz = new System.Windows.Forms.Label();
            this.labelDniZwiekszZmniejsz = new System.Windows.Forms.Label();
            this.labelLacznyLimit = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelNaglowek.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.datazmianylimituDateEdit)).BeginInit();
            this.groupWarunki.SuspendLayout();
            this.panelWarZatrud.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stazXKPMask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wymiarpelnyetatNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wymiarnabytyNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.normadobXKPMask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wymiaretatuText)).BeginInit();
            this.groupLimity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dniupdownNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lacznylimitNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.godzupdownXKPMask)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Image = Infra.KP.Properties.Resources.button_OK;
            this.buttonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonOK.Location = new System.Drawing.Point(276, 6);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonAnuluj
            // 
            this.buttonAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAnuluj.Image = Infra.KP.Properties.Resources.button_Anuluj;
            this.buttonAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonAnuluj.Location = new System.Drawing.Point(357, 6);
            this.buttonAnuluj.Name = "buttonAnuluj";
            this.buttonAnuluj.Size = new System.Drawing.Size(75, 23);
            this.buttonAnuluj.TabIndex = 4;
            this.buttonAnuluj.Text = "&Anuluj";
            this.buttonAnuluj.UseVisualStyleBackColor = true;
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.infraFormExtender.Location = new System.Drawing.Point(6, 3);
            this.infraFormExtender.Name = "infraFormExtender";
            this.infraFormExtender.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender.SupressKeyEvents = false;
            this.infraFormExtender.TabIndex = 5;
            this.infraFormExtender.TabStop = false;
            // 
            // panelNaglowek
            // 
            this.panelNaglowek.Controls.Add(this.linkObliczWymNabyty);
            this.panelNaglowek.Controls.Add(this.labelDataZmiany);
            this.panelNaglowek.Controls.Add(this.labelAkcja);
            this.panelNaglowek.Controls.Add(this.datazmianylimituDateEdit);
            this.panelNaglowek.Controls.Add(this.akcjaInfraCombo);
            this.panelNaglowek.Controls.Add(this.infraFormExtender);
            this.panelNaglowek.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelNaglowek.Location = new System.Drawing.Point(4, 4);
            this.panelNaglowek.Name = "panelNaglowek";
            this.panelNaglowek.Size = new System.Drawing.Size(435, 100);
            this.panelNaglowek.TabIndex = 0;
            // 
            // linkObliczWymNabyty
            // 
            this.linkObliczWymNabyty.AutoSize = true;
            this.linkObliczWymNabyty.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkObliczWymNabyty.Location = new System.Drawing.Point(181, 76);
            this.linkObliczWymNabyty.Name = "linkObliczWymNabyty";
            this.linkObliczWymNabyty.Size = new System.Drawing.Size(232, 13);
            this.linkObliczWymNabyty.TabIndex = 14;
            this.linkObliczWymNabyty.TabStop = true;
            this.linkObliczWymNabyty.Text = "oblicz wymiar nabyty wg warunków zatrudnienia";
            this.linkObliczWymNabyty.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkObliczWymNabyty_LinkClicked);
            // 
            // labelDataZmiany
            // 
            this.labelDataZmiany.AutoSize = true;
            this.labelDataZmiany.Location = new System.Drawing.Point(24, 55);
            this.labelDataZmiany.Name = "labelDataZmiany";
            this.labelDataZmiany.Size = new System.Drawing.Size(133, 13);
            this.labelDataZmiany.TabIndex = 13;
            this.labelDataZmiany.Text = "Data zmiany limitu absencji";
            // 
            // labelAkcja
            // 
            this.labelAkcja.AutoSize = true;
            this.labelAkcja.Location = new System.Drawing.Point(24, 26);
            this.labelAkcja.Name = "labelAkcja";
            this.labelAkcja.Size = new System.Drawing.Size(151, 13);
            this.labelAkcja.TabIndex = 12;
            this.labelAkcja.Text = "Zdarzenie powodujące zmianę";
            // 
            // datazmianylimituDateEdit
            // 
            this.datazmianylimituDateEdit._NazwaPola = "";
            this.datazmianylimituDateEdit._Wymagane = true;
            this.datazmianylimituDateEdit.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.datazmianylimituDateEdit.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.datazmianylimituDateEdit.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.datazmianylimituDateEdit.EmptyAsNull = true;
            this.datazmianylimituDateEdit.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(18));
            this.datazmianylimituDateEdit.InterceptArrowKeys = false;
            this.datazmianylimituDateEdit.Location = new System.Drawing.Point(181, 51);
            this.datazmianylimituDateEdit.Name = "datazmianylimituDateEdit";
            this.datazmianylimituDateEdit.Size = new System.Drawing.Size(157, 20);
            this.datazmianylimituDateEdit.TabIndex = 1;
            this.datazmianylimituDateEdit.Tag = null;
            this.datazmianylimituDateEdit.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(2));
            // 
            // akcjaInfraCombo
            // 
            this.akcjaInfraCombo._NazwaPola = "";
            this.akcjaInfraCombo._PierwszaWartosc = -1;
            this.akcjaInfraCombo._Wymagane = true;
            this.akcjaInfraCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.akcjaInfraCombo.FormattingEnabled = true;
            this.akcjaInfraCombo.Location = new System.Drawing.Point(181, 22);
            this.akcjaInfraCombo.Name = "akcjaInfraCombo";
            this.akcjaInfraCombo.NullText = null;
            this.akcjaInfraCombo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.akcjaInfraCombo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.akcjaInfraCombo.Size = new System.Drawing.Size(157, 21);
            this.akcjaInfraCombo.TabIndex = 0;
            this.akcjaInfraCombo.SelectedIndexChanged += new System.EventHandler(this.akcjaInfraCombo_SelectedIndexChanged);
            // 
            // groupWarunki
            // 
            this.groupWarunki.Controls.Add(this.panelWarZatrud);
            this.groupWarunki.Controls.Add(this.labelKomunikatPrzelicz);
            this.groupWarunki.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupWarunki.Location = new System.Drawing.Point(4, 104);
            this.groupWarunki.Name = "groupWarunki";
            this.groupWarunki.Size = new System.Drawing.Size(435, 230);
            this.groupWarunki.TabIndex = 1;
            this.groupWarunki.TabStop = false;
            this.groupWarunki.Text = "Warunki umowy na dzień";
            // 
            // panelWarZatrud
            // 
            this.panelWarZatrud.Controls.Add(this.labelDni2);
            this.panelWarZatrud.Controls.Add(this.labelDni1);
            this.panelWarZatrud.Controls.Add(this.stazXKPMask);
            this.panelWarZatrud.Controls.Add(this.wymiarpelnyetatNumeric);
            this.panelWarZatrud.Controls.Add(this.labelWymiarNabytyPelny);
            this.panelWarZatrud.Controls.Add(this.wymiarnabytyNumeric);
            this.panelWarZatrud.Controls.Add(this.normadobXKPMask);
            this.panelWarZatrud.Controls.Add(this.wymiaretatuText);
            this.panelWarZatrud.Controls.Add(this.labelWymiarNabyty);
            this.panelWarZatrud.Controls.Add(this.labelStaz);
            this.panelWarZatrud.Controls.Add(this.labelPrzecietnaNorma);
            this.panelWarZatrud.Controls.Add(this.labelEtat);
            this.panelWarZatrud.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWarZatrud.Location = new System.Drawing.Point(3, 16);
            this.panelWarZatrud.Name = "panelWarZatrud";
            this.panelWarZatrud.Size = new System.Drawing.Size(429, 184);
            this.panelWarZatrud.TabIndex = 40;
            // 
            // labelDni2
            // 
            this.labelDni2.AutoSize = true;
            this.labelDni2.Location = new System.Drawing.Point(265, 147);
            this.labelDni2.Name = "labelDni2";
            this.labelDni2.Size = new System.Drawing.Size(50, 13);
            this.labelDni2.TabIndex = 50;
            this.labelDni2.Text = "w dniach";
            // 
            // labelDni1
            // 
            this.labelDni1.AutoSize = true;
            this.labelDni1.Location = new System.Drawing.Point(265, 117);
            this.labelDni1.Name = "labelDni1";
            this.labelDni1.Size = new System.Drawing.Size(50, 13);
            this.labelDni1.TabIndex = 49;
            this.labelDni1.Text = "w dniach";
            // 
            // stazXKPMask
            // 
            this.stazXKPMask._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.stazXKPMask._NazwaPola = "";
            this.stazXKPMask._PoleWymagane = false;
            this.stazXKPMask._PowiekszajPierwszaLitere = false;
            this.stazXKPMask.EditMask = "l\\at\\a 00; miesiące 00";
            this.stazXKPMask.EmptyText = "l\\at\\a 00; miesiące 00";
            this.stazXKPMask.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.stazXKPMask.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.stazXKPMask.ErrorInfo.ShowErrorMessage = false;
            this.stazXKPMask.Location = new System.Drawing.Point(178, 79);
            this.stazXKPMask.MaskInfo.PromptChar = '0';
            this.stazXKPMask.Name = "stazXKPMask";
            this.stazXKPMask.NullText = null;
            this.stazXKPMask.Size = new System.Drawing.Size(157, 20);
            this.stazXKPMask.TabIndex = 41;
            this.stazXKPMask.Tag = null;
            this.stazXKPMask.Text = "lata 00; miesiące 00";
            this.stazXKPMask.TextDetached = true;
            this.stazXKPMask.Value = null;
            this.stazXKPMask.XKPMask = Infra.GarmeTor.XKP.Kontrolki.XKPMaskTextBox.XKPMaskEnum.LataMiesiace;
            this.stazXKPMask.YMDPresentation = new Infra.GarmeTor.XKP.Kontrolki.PresentationYMD(Infra.GarmeTor.XKP.Kontrolki.YMD_DescriptionEnum.Opisowy, new Infra.GarmeTor.XKP.Kontrolki.FigureYMD(true, true, false));
            // 
            // wymiarpelnyetatNumeric
            // 
            this.wymiarpelnyetatNumeric._InfraFormat = Infra.Formy.InfraNumericEdit.InfraNumericFormatEnum.x2;
            this.wymiarpelnyetatNumeric._PozwalajNaWartoscZerowa = false;
            this.wymiarpelnyetatNumeric.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.wymiarpelnyetatNumeric.DisplayFormat.CustomFormat = "F2";
            this.wymiarpelnyetatNumeric.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.wymiarpelnyetatNumeric.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.wymiarpelnyetatNumeric.EditFormat.CustomFormat = "F2";
            this.wymiarpelnyetatNumeric.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.wymiarpelnyetatNumeric.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.wymiarpelnyetatNumeric.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.wymiarpelnyetatNumeric.Location = new System.Drawing.Point(178, 113);
            this.wymiarpelnyetatNumeric.Name = "wymiarpelnyetatNumeric";
            this.wymiarpelnyetatNumeric.Size = new System.Drawing.Size(84, 20);
            this.wymiarpelnyetatNumeric.TabIndex = 42;
            this.wymiarpelnyetatNumeric.Tag = null;
            this.wymiarpelnyetatNumeric.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.wymiarpelnyetatNumeric.ValueChanged += new System.EventHandler(this.wymiarpelnyetatNumeric_ValueChanged);
            // 
            // labelWymiarNabytyPelny
            // 
            this.labelWymiarNabytyPelny.AutoEllipsis = true;
            this.labelWymiarNabytyPelny.Location = new System.Drawing.Point(24, 109);
            this.labelWymiarNabytyPelny.Name = "labelWymiarNabytyPelny";
            this.labelWymiarNabytyPelny.Size = new System.Drawing.Size(148, 32);
            this.labelWymiarNabytyPelny.TabIndex = 48;
            this.labelWymiarNabytyPelny.Text = "wymiar nabyty ze stażu pracy dla pełnego wymiaru etatu";
            this.labelWymiarNabytyPelny.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // wymiarnabytyNumeric
            // 
            this.wymiarnabytyNumeric._InfraFormat = Infra.Formy.InfraNumericEdit.InfraNumericFormatEnum.x2;
            this.wymiarnabytyNumeric._PozwalajNaWartoscZerowa = false;
            this.wymiarnabytyNumeric.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
            this.wymiarnabytyNumeric.DisplayFormat.CustomFormat = "F2";
            this.wymiarnabytyNumeric.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.wymiarnabytyNumeric.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.wymiarnabytyNumeric.EditFormat.CustomFormat = "F2";
            this.wymiarnabytyNumeric.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.wymiarnabytyNumeric.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.wymiarnabytyNumeric.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.wymiarnabytyNumeric.Location = new System.Drawing.Point(178, 143);
            this.wymiarnabytyNumeric.Name = "wymiarnabytyNumeric";
            this.wymiarnabytyNumeric.Size = new System.Drawing.Size(84, 20);
            this.wymiarnabytyNumeric.TabIndex = 43;
            this.wymiarnabytyNumeric.Tag = null;
            this.wymiarnabytyNumeric.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.wymiarnabytyNumeric.ValueChanged += new System.EventHandler(this.wymiarnabytyNumeric_ValueChanged);
            // 
            // normadobXKPMask
            // 
            this.normadobXKPMask._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.normadobXKPMask._NazwaPola = "";
            this.normadobXKPMask._PoleWymagane = false;
            this.normadobXKPMask._PowiekszajPierwszaLitere = false;
            this.normadobXKPMask.EditMask = "00:00";
            this.normadobXKPMask.EmptyText = "00:00";
            this.normadobXKPMask.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.normadobXKPMask.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.normadobXKPMask.ErrorInfo.ShowErrorMessage = false;
            this.normadobXKPMask.Location = new System.Drawing.Point(178, 43);
            this.normadobXKPMask.MaskInfo.PromptChar = '0';
            this.normadobXKPMask.Name = "normadobXKPMask";
            this.normadobXKPMask.NullText = "00:00";
            this.normadobXKPMask.Size = new System.Drawing.Size(84, 20);
            this.normadobXKPMask.TabIndex = 40;
            this.normadobXKPMask.Tag = null;
            this.normadobXKPMask.Text = "00:00";
            this.normadobXKPMask.TextDetached = true;
            this.normadobXKPMask.Value = "00:00";
            this.normadobXKPMask.ValueXKP = "00:00";
            this.normadobXKPMask.XKPMask = Infra.GarmeTor.XKP.Kontrolki.XKPMaskTextBox.XKPMaskEnum.GodzinyMinuty;
            this.normadobXKPMask.YMDPresentation = new Infra.GarmeTor.XKP.Kontrolki.PresentationYMD(Infra.GarmeTor.XKP.Kontrolki.YMD_DescriptionEnum.Brak, new Infra.GarmeTor.XKP.Kontrolki.FigureYMD(false, false, false));
            // 
            // wymiaretatuText
            // 
            this.wymiaretatuText._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.wymiaretatuText._NazwaPola = "Wymiar etatu";
            this.wymiaretatuText._PoleWymagane = false;
            this.wymiaretatuText._PowiekszajPierwszaLitere = false;
            this.wymiaretatuText.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.wymiaretatuText.EditMask = "000\\/000";
            this.wymiaretatuText.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.wymiaretatuText.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.wymiaretatuText.ErrorInfo.ShowErrorMessage = false;
            this.wymiaretatuText.Location = new System.Drawing.Point(178, 14);
            this.wymiaretatuText.MaxLength = 7;
            this.wymiaretatuText.Name = "wymiaretatuText";
            this.wymiaretatuText.NullText = "___/___";
            this.wymiaretatuText.Size = new System.Drawing.Size(84, 20);
            this.wymiaretatuText.TabIndex = 39;
            this.wymiaretatuText.Tag = null;
            this.wymiaretatuText.Text = "___/___";
            this.wymiaretatuText.Value = "___/___";
            // 
            // labelWymiarNabyty
            // 
            this.labelWymiarNabyty.AutoEllipsis = true;
            this.labelWymiarNabyty.Location = new System.Drawing.Point(24, 140);
            this.labelWymiarNabyty.Name = "labelWymiarNabyty";
            this.labelWymiarNabyty.Size = new System.Drawing.Size(148, 32);
            this.labelWymiarNabyty.TabIndex = 47;
            this.labelWymiarNabyty.Text = "wymiar nabyty na dzień zmiany dla wymiaru etatu";
            this.labelWymiarNabyty.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelStaz
            // 
            this.labelStaz.AutoSize = true;
            this.labelStaz.Location = new System.Drawing.Point(68, 82);
            this.labelStaz.Name = "labelStaz";
            this.labelStaz.Size = new System.Drawing.Size(104, 13);
            this.labelStaz.TabIndex = 46;
            this.labelStaz.Text = "staż na dzień zmiany";
            // 
            // labelPrzecietnaNorma
            // 
            this.labelPrzecietnaNorma.AutoEllipsis = true;
            this.labelPrzecietnaNorma.Location = new System.Drawing.Point(13, 41);
            this.labelPrzecietnaNorma.Name = "labelPrzecietnaNorma";
            this.labelPrzecietnaNorma.Size = new System.Drawing.Size(159, 32);
            this.labelPrzecietnaNorma.TabIndex = 45;
            this.labelPrzecietnaNorma.Text = "przeciętna norma dobowa w pełnym wymiarze czasu pracy";
            this.labelPrzecietnaNorma.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelEtat
            // 
            this.labelEtat.AutoSize = true;
            this.labelEtat.Location = new System.Drawing.Point(106, 18);
            this.labelEtat.Name = "labelEtat";
            this.labelEtat.Size = new System.Drawing.Size(66, 13);
            this.labelEtat.TabIndex = 44;
            this.labelEtat.Text = "wymiar etatu";
            // 
            // labelKomunikatPrzelicz
            // 
            this.labelKomunikatPrzelicz.AutoEllipsis = true;
            this.labelKomunikatPrzelicz.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelKomunikatPrzelicz.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.labelKomunikatPrzelicz.Location = new System.Drawing.Point(3, 200);
            this.labelKomunikatPrzelicz.Name = "labelKomunikatPrzelicz";
            this.labelKomunikatPrzelicz.Size = new System.Drawing.Size(429, 27);
            this.labelKomunikatPrzelicz.TabIndex = 41;
            this.labelKomunikatPrzelicz.Text = "Zmieniły się warunki zatrudnienia po zmianie daty limitu - uruchom \"oblicz wymiar nabyty\" w celu automatycznego przeliczenia wartości limitów.";
            // 
            // groupLimity
            // 
            this.groupLimity.Controls.Add(this.labelDni3);
            this.groupLimity.Controls.Add(this.dniupdownNumeric);
            this.groupLimity.Controls.Add(this.lacznylimitNumeric);
            this.groupLimity.Controls.Add(this.godzupdownXKPMask);
            this.groupLimity.Controls.Add(this.labelGodzinyZwiekszZmniejsz);
            this.groupLimity.Controls.Add(this.labelDniZwiekszZmniejsz);
            this.groupLimity.Controls.Add(this.labelLacznyLimit);
            this.groupLimity.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupLimity.Location = new System.Drawing.Point(4, 334);
            this.groupLimity.Name = "groupLimity";
            this.groupLimity.Size = new System.Drawing.Size(435, 140);
            this.groupLimity.TabIndex = 2;
            this.groupLimity.TabStop = false;
            this.groupLimity.Text = "Limity";
            // 
            // labelDni3
            // 
            this.labelDni3.AutoSize = true;
            this.labelDni3.Location = new System.Drawing.Point(268, 32);
            this.labelDni3.Name = "labelDni3";
            this.labelDni3.Size = new System.Drawing.Size(50, 13);
            this.labelDni3.TabIndex = 38;
            this.labelDni3.Text = "w dniach";
            // 
            // dniupdownNumeric
            // 
            this.dniupdownNumeric._CyfrPoPrzecinku = 3;
            this.dniupdownNumeric._Wymagane = false;
            this.dniupdownNumeric.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage3")));
            this.dniupdownNumeric.CustomFormat = "000.000";
            this.dniupdownNumeric.DisplayFormat.CustomFormat = "0.000";
            this.dniupdownNumeric.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dniupdownNumeric.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.dniupdownNumeric.EditFormat.CustomFormat = "0.000";
            this.dniupdownNumeric.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dniupdownNumeric.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.dniupdownNumeric.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dniupdownNumeric.Location = new System.Drawing.Point(181, 61);
            this.dniupdownNumeric.Name = "dniupdownNumeric";
            this.dniupdownNumeric.Size = new System.Drawing.Size(84, 20);
            this.dniupdownNumeric.TabIndex = 8;
            this.dniupdownNumeric.Tag = null;
            this.dniupdownNumeric.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // lacznylimitNumeric
            // 
            this.lacznylimitNumeric._CyfrPoPrzecinku = 3;
            this.lacznylimitNumeric._Wymagane = false;
            this.lacznylimitNumeric.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage4")));
            this.lacznylimitNumeric.CustomFormat = "000.000";
            this.lacznylimitNumeric.DisplayFormat.CustomFormat = "0.000";
            this.lacznylimitNumeric.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.lacznylimitNumeric.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.lacznylimitNumeric.EditFormat.CustomFormat = "0.000";
            this.lacznylimitNumeric.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.lacznylimitNumeric.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.lacznylimitNumeric.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.lacznylimitNumeric.Location = new System.Drawing.Point(181, 28);
            this.lacznylimitNumeric.Name = "lacznylimitNumeric";
            this.lacznylimitNumeric.Size = new System.Drawing.Size(84, 20);
            this.lacznylimitNumeric.TabIndex = 7;
            this.lacznylimitNumeric.Tag = null;
            this.lacznylimitNumeric.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.lacznylimitNumeric.ValueChanged += new System.EventHandler(this.lacznylimitNumeric_ValueChanged);
            // 
            // godzupdownXKPMask
            // 
            this.godzupdownXKPMask._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.godzupdownXKPMask._NazwaPola = "";
            this.godzupdownXKPMask._PoleWymagane = false;
            this.godzupdownXKPMask._PowiekszajPierwszaLitere = false;
            this.godzupdownXKPMask.EditMask = "00:00";
            this.godzupdownXKPMask.EmptyText = "00:00";
            this.godzupdownXKPMask.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.godzupdownXKPMask.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.godzupdownXKPMask.ErrorInfo.ShowErrorMessage = false;
            this.godzupdownXKPMask.Location = new System.Drawing.Point(181, 90);
            this.godzupdownXKPMask.MaskInfo.PromptChar = '0';
            this.godzupdownXKPMask.Name = "godzupdownXKPMask";
            this.godzupdownXKPMask.NullText = "00:00";
            this.godzupdownXKPMask.Size = new System.Drawing.Size(84, 20);
            this.godzupdownXKPMask.TabIndex = 9;
            this.godzupdownXKPMask.Tag = null;
            this.godzupdownXKPMask.Text = "00:00";
            this.godzupdownXKPMask.TextDetached = true;
            this.godzupdownXKPMask.Value = "00:00";
            this.godzupdownXKPMask.ValueXKP = "00:00";
            this.godzupdownXKPMask.XKPMask = Infra.GarmeTor.XKP.Kontrolki.XKPMaskTextBox.XKPMaskEnum.GodzinyMinuty;
            this.godzupdownXKPMask.YMDPresentation = new Infra.GarmeTor.XKP.Kontrolki.PresentationYMD(Infra.GarmeTor.XKP.Kontrolki.YMD_DescriptionEnum.Brak, new Infra.GarmeTor.XKP.Kontrolki.FigureYMD(false, false, false));
            // 
            // labelGodzinyZwiekszZmniejsz
            // 
            this.labelGodzinyZwiekszZmniejsz.Location = new System.Drawing.Point(30, 88);
            this.labelGodzinyZwiekszZmniejsz.Name = "labelGodzinyZwiekszZmniejsz";
            this.labelGodzinyZwiekszZmniejsz.Size = new System.Drawing.Size(145, 32);
            this.labelGodzinyZwiekszZmniejsz.TabIndex = 14;
            this.labelGodzinyZwiekszZmniejsz.Text = "godziny zwiększenia lub zmniejszenia limitu";
            this.labelGodzinyZwiekszZmniejsz.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDniZwiekszZmniejsz
            // 
            this.labelDniZwiekszZmniejsz.Location = new System.Drawing.Point(30, 57);
            this.labelDniZwiekszZmniejsz.Name = "labelDniZwiekszZmniejsz";
            this.labelDniZwiekszZmniejsz.Size = new System.Drawing.Size(145, 32);
            this.labelDniZwiekszZmniejsz.TabIndex = 13;
            this.labelDniZwiekszZmniejsz.Text = "dni zwiększenia lub zmniejszenia limitu";
            this.labelDniZwiekszZmniejsz.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelLacznyLimit
            // 
            this.labelLacznyLimit.AutoSize = true;
            this.labelLacznyLimit.Location = new System.Drawing.Point(48, 23);
            this.labelLacznyLimit.Name = "labelLacznyLimit";
            this.labelLacznyLimit.Size = new System.Drawing.Size(127, 26);
            this.labelLacznyLimit.TabIndex = 12;
            this.labelLacznyLimit.Text = "łączny limit przysługujący\r\ndo dnia zmiany";
            this.labelLacznyLimit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonAnuluj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(4, 480);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(435, 35);
            this.panel1.TabIndex = 6;
            // 
            // KPZATR_LIMITYABS_Dopisz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(443, 519);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupLimity);
            this.Controls.Add(this.groupWarunki);
            this.Controls.Add(this.panelNaglowek);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KPZATR_LIMITYABS_Dopisz";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Text = "KPZATR_LIMITYABS_Dopisz";
            this.VisibleChanged += new System.EventHandler(this.KPZATR_LIMITYABS_Dopisz_VisibleChanged);
            this.panelNaglowek.ResumeLayout(false);
            this.panelNaglowek.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.datazmianylimituDateEdit)).EndInit();
            this.groupWarunki.ResumeLayout(false);
            this.panelWarZatrud.ResumeLayout(false);
            this.panelWarZatrud.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stazXKPMask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wymiarpelnyetatNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wymiarnabytyNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.normadobXKPMask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wymiaretatuText)).EndInit();
            this.groupLimity.ResumeLayout(false);
            this.groupLimity.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dniupdownNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lacznylimitNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.godzupdownXKPMask)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonAnuluj;
        private Infra.Formy.InfraFormExtender infraFormExtender;
        private System.Windows.Forms.Panel panelNaglowek;
        private System.Windows.Forms.Label labelDataZmiany;
        private System.Windows.Forms.Label labelAkcja;
        private Infra.Formy.InfraDateEdit datazmianylimituDateEdit;
        private Infra.Formy.InfraCombo akcjaInfraCombo;
        private System.Windows.Forms.GroupBox groupWarunki;
        private System.Windows.Forms.GroupBox groupLimity;
        private System.Windows.Forms.Label labelDniZwiekszZmniejsz;
        private System.Windows.Forms.Label labelLacznyLimit;
        private System.Windows.Forms.Label labelGodzinyZwiekszZmniejsz;
        private Infra.GarmeTor.XKP.Kontrolki.XKPMaskTextBox godzupdownXKPMask;
        private Infra.Formy.InfraNumericEdit dniupdownNumeric;
        private Infra.Formy.InfraNumericEdit lacznylimitNumeric;
        private System.Windows.Forms.Label labelDni3;
        private System.Windows.Forms.LinkLabel linkObliczWymNabyty;
        private System.Windows.Forms.Label labelKomunikatPrzelicz;
        private System.Windows.Forms.Panel panelWarZatrud;
        private System.Windows.Forms.Label labelDni2;
        private System.Windows.Forms.Label labelDni1;
        private Infra.GarmeTor.XKP.Kontrolki.XKPMaskTextBox stazXKPMask;
        private Infra.Formy.InfraNumericEdit wymiarpelnyetatNumeric;
        private System.Windows.Forms.Label labelWymiarNabytyPelny;
        private Infra.Formy.InfraNumericEdit wymiarnabytyNumeric;
        private Infra.GarmeTor.XKP.Kontrolki.XKPMaskTextBox normadobXKPMask;
        private Infra.Formy.InfraTextBox wymiaretatuText;
        private System.Windows.Forms.Label labelWymiarNabyty;
        private System.Windows.Forms.Label labelStaz;
        private System.Windows.Forms.Label labelPrzecietnaNorma;
        private System.Windows.Forms.Label labelEtat;
        private System.Windows.Forms.Panel panel1;
    }
}
