namespace Infra.GarmeTor
{
    using System.Windows.Forms;
    partial class SlSkPl {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlSkPl));
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kpsklplDataSet = new Infra.GarmeTor.KPSKLPLDataSet();
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusDataAktualizacjiOpis = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusDataAktualizacji = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusOperatorOpis = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusOperator = new System.Windows.Forms.ToolStripStatusLabel();
            this.gridSkladniki = new Infra.Formy.InfraTrueDbGrid();
            this.panelInformacje = new System.Windows.Forms.Panel();
            this.tabOpis = new System.Windows.Forms.TabControl();
            this.tabpageCharakterystyka = new System.Windows.Forms.TabPage();
            this.groupOpisAbsencji = new System.Windows.Forms.GroupBox();
            this.naleznyCheck = new Infra.Formy.InfraCheckBox();
            this.zawieszumoweCheck = new Infra.Formy.InfraCheckBox();
            this.obnizwymiarCheck = new Infra.Formy.InfraCheckBox();
            this.zaliczswietaCheck = new Infra.Formy.InfraCheckBox();
            this.groupOpisSkladnika = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.nudDokladnosc = new Infra.Formy.InfraNumericEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.kolpotracNumbers = new Infra.Formy.InfraCombo();
            this.metodazaokrCombo = new Infra.Formy.InfraCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.sposobkorektyCombo = new Infra.Formy.InfraCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.labelKolPotrac = new System.Windows.Forms.Label();
            this.kolobliczNumbers = new Infra.Formy.NumbersTextBox();
            this.labelKolejnOblicz = new System.Windows.Forms.Label();
            this.slownieCheck = new Infra.Formy.InfraCheckBox();
            this.drukangazCheck = new Infra.Formy.InfraCheckBox();
            this.przychodProstySlownik = new Infra.Formy.ProstySlownikKontrolka();
            this.labelPrzychod = new System.Windows.Forms.Label();
            this.cyklCombo = new Infra.Formy.InfraCombo();
            this.labelCykl = new System.Windows.Forms.Label();
            this.walutaProstySlownik = new Infra.Formy.ProstySlownikKontrolka();
            this.labelWaluta = new System.Windows.Forms.Label();
            this.miaraewidCombo = new Infra.Formy.InfraCombo();
            this.labelMiaraEwid = new System.Windows.Forms.Label();
            this.groupOpisSymbolu = new System.Windows.Forms.GroupBox();
            this.nazwaskrocText = new Infra.Formy.InfraTextBox();
            this.nazwaText = new Infra.Formy.InfraTextBox();
            this.kodkorektyText = new System.Windows.Forms.TextBox();
            this.kodzusText = new System.Windows.Forms.TextBox();
            this.typslownikaCombo = new Infra.Formy.InfraCombo();
            this.labelSlownik = new System.Windows.Forms.Label();
            this.typskladnCombo = new Infra.Formy.InfraCombo();
            this.kodskladnText = new Infra.Formy.InfraTextBox();
            this.wylacznosckadrCheck = new Infra.Formy.InfraCheckBox();
            this.labelKodKorekty = new System.Windows.Forms.Label();
            this.labelKodZUS = new System.Windows.Forms.Label();
            this.labelTypSkladnika = new System.Windows.Forms.Label();
            this.labelNazwaSkroc = new System.Windows.Forms.Label();
            this.labelNazwa = new System.Windows.Forms.Label();
            this.labelKodSkladnika = new System.Windows.Forms.Label();
            this.groupAktywny = new System.Windows.Forms.GroupBox();
            this.aktywnydoDate = new Infra.Formy.InfraDateEdit();
            this.tabpageLimitMC = new System.Windows.Forms.TabPage();
            this.tabpageLimitROK = new System.Windows.Forms.TabPage();
            this.tabpageKluczeZalicz = new System.Windows.Forms.TabPage();
            this.tabpageStaz = new System.Windows.Forms.TabPage();
            this.aktywnepozycjeGroup = new System.Windows.Forms.GroupBox();
            this.wszystkiepozycjeRadio = new System.Windows.Forms.RadioButton();
            this.aktywnewokresieRadio = new System.Windows.Forms.RadioButton();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnPowiazania = new System.Windows.Forms.Button();
            this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.panelInfra4Buttons = new System.Windows.Forms.Panel();
            this.filterCheckBox = new Infra.Formy.FilterCheckBox();
            this.infraForm4Buttons = new Infra.Formy.InfraForm4Buttons();
            this.panelKluczeZaliczeniaButtons = new System.Windows.Forms.Panel();
            this.buttonModyfKlucze = new System.Windows.Forms.Button();
            this.panelOKAnuluj = new System.Windows.Forms.Panel();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonAnuluj = new System.Windows.Forms.Button();
            this.infraWordExcelToolStrip1 = new Infra.Formy.InfraWordExcelToolStrip();
            this.infraBindingNavigator = new Infra.Formy.InfraBindingNavigator();
            this.bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingSourceTypSkPl = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourceKlZalView = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourceStazKluczOdlicz = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kpsklplDataSet)).BeginInit();
            this.toolStripContainer.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSkladniki)).BeginInit();
            this.panelInformacje.SuspendLayout();
            this.tabOpis.SuspendLayout();
            this.tabpageCharakterystyka.SuspendLayout();
            this.groupOpisAbsencji.SuspendLayout();
            this.groupOpisSkladnika.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDokladnosc)).BeginInit();
            this.groupOpisSymbolu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nazwaskrocText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nazwaText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kodskladnText)).BeginInit();
            this.groupAktywny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.aktywnydoDate)).BeginInit();
            this.aktywnepozycjeGroup.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.panelInfra4Buttons.SuspendLayout();
            this.panelKluczeZaliczeniaButtons.SuspendLayout();
            this.panelOKAnuluj.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraBindingNavigator)).BeginInit();
            this.infraBindingNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceTypSkPl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceKlZalView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceStazKluczOdlicz)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource
            // 
            this.bindingSource.DataMember = "XSlSkPl";
            this.bindingSource.DataSource = this.kpsklplDataSet;
            // 
            // kpsklplDataSet
            // 
            this.kpsklplDataSet.DataSetName = "SKLPLDataSet";
            this.kpsklplDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.BottomToolStripPanel
            // 
            this.toolStripContainer.BottomToolStripPanel.Controls.Add(this.statusStrip);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Controls.Add(this.gridSkladniki);
            this.toolStripContainer.ContentPanel.Controls.Add(this.panelInformacje);
            this.toolStripContainer.ContentPanel.Controls.Add(this.aktywnepozycjeGroup);
            this.toolStripContainer.ContentPanel.Controls.Add(this.panelButtons);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(847, 626);
            this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer.Name = "toolStripContainer";
            this.toolStripContainer.Size = new System.Drawing.Size(847, 673);
            this.toolStripContainer.TabIndex = 1;
            this.toolStripContainer.Text = "toolStripContainer1";
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.infraWordExcelToolStrip1);
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.infraBindingNavigator);
            // 
            // statusStrip
            // 
            this.statusStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusDataAktualizacjiOpis,
            this.statusDataAktualizacji,
            this.statusOperatorOpis,
            this.statusOperator});
            this.statusStrip.Location = new System.Drawing.Point(0, 0);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip.Size = new System.Drawing.Size(847, 22);
            this.statusStrip.TabIndex = 0;
            // 
            // statusDataAktualizacjiOpis
            // 
            this.statusDataAktualizacjiOpis.Name = "statusDataAktualizacjiOpis";
            this.statusDataAktualizacjiOpis.Size = new System.Drawing.Size(143, 17);
            this.statusDataAktualizacjiOpis.Text = "Data ostatniej aktualizacji:";
            // 
            // statusDataAktualizacji
            // 
            this.statusDataAktualizacji.Name = "statusDataAktualizacji";
            this.statusDataAktualizacji.Size = new System.Drawing.Size(122, 17);
            this.statusDataAktualizacji.Text = "statusDataAktualizacji";
            // 
            // statusOperatorOpis
            // 
            this.statusOperatorOpis.Name = "statusOperatorOpis";
            this.statusOperatorOpis.Size = new System.Drawing.Size(72, 17);
            this.statusOperatorOpis.Text = "Wprowadził:";
            // 
            // statusOperator
            // 
            this.statusOperator.Name = "statusOperator";
            this.statusOperator.Size = new System.Drawing.Size(85, 17);
            this.statusOperator.Text = "statusOperator";
            // 
            // gridSkladniki
            // 
            this.gridSkladniki._PoziomRozwijaniaAutomatycznego = 0;
            this.gridSkladniki._RozwijajWiersze = false;
            this.gridSkladniki._SzukanieInkrementacyjne = true;
            this.gridSkladniki.DataSource = this.bindingSource;
            this.gridSkladniki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSkladniki.GroupByCaption = "Przeciągnij tu kolumnę by grupować po tej kolumnie";
            this.gridSkladniki.Images.Add(((System.Drawing.Image)(resources.GetObject("gridSkladniki.Images"))));
            this.gridSkladniki.Location = new System.Drawing.Point(0, 35);
            this.gridSkladniki.MaintainRowCurrency = true;
            this.gridSkladniki.MarqueeStyle = C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRow;
            this.gridSkladniki.MultiSelect = C1.Win.C1TrueDBGrid.MultiSelectEnum.None;
            this.gridSkladniki.Name = "gridSkladniki";
            this.gridSkladniki.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.gridSkladniki.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.gridSkladniki.PreviewInfo.ZoomFactor = 75D;
            this.gridSkladniki.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("gridSkladniki.PrintInfo.PageSettings")));
            this.gridSkladniki.Size = new System.Drawing.Size(432, 550);
            this.gridSkladniki.TabIndex = 6;
            this.gridSkladniki.Text = "infraTrueDbGrid1";
            this.gridSkladniki.AfterFilter += new C1.Win.C1TrueDBGrid.FilterEventHandler(this.gridSkladniki_AfterFilter);
            this.gridSkladniki.PropBag = ((string)(resources.GetObject("gridSkladniki.PropBag")));
            // 
            // panelInformacje
            // 
            this.panelInformacje.Controls.Add(this.tabOpis);
            this.panelInformacje.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelInformacje.Location = new System.Drawing.Point(432, 35);
            this.panelInformacje.Name = "panelInformacje";
            this.panelInformacje.Size = new System.Drawing.Size(415, 550);
            this.panelInformacje.TabIndex = 5;
            // 
            // tabOpis
            // 
            this.tabOpis.Controls.Add(this.tabpageCharakterystyka);
            this.tabOpis.Controls.Add(this.tabpageLimitMC);
            this.tabOpis.Controls.Add(this.tabpageLimitROK);
            this.tabOpis.Controls.Add(this.tabpageKluczeZalicz);
            this.tabOpis.Controls.Add(this.tabpageStaz);
            this.tabOpis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabOpis.Location = new System.Drawing.Point(0, 0);
            this.tabOpis.Name = "tabOpis";
            this.tabOpis.SelectedIndex = 0;
            this.tabOpis.Size = new System.Drawing.Size(415, 550);
            this.tabOpis.TabIndex = 0;
            this.tabOpis.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabOpis_Selecting);
            this.tabOpis.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabOpis_Deselecting);
            // 
            // tabpageCharakterystyka
            // 
            this.tabpageCharakterystyka.Controls.Add(this.groupOpisAbsencji);
            this.tabpageCharakterystyka.Controls.Add(this.groupOpisSkladnika);
            this.tabpageCharakterystyka.Controls.Add(this.groupOpisSymbolu);
            this.tabpageCharakterystyka.Controls.Add(this.groupAktywny);
            this.tabpageCharakterystyka.Location = new System.Drawing.Point(4, 22);
            this.tabpageCharakterystyka.Name = "tabpageCharakterystyka";
            this.tabpageCharakterystyka.Padding = new System.Windows.Forms.Padding(3);
            this.tabpageCharakterystyka.Size = new System.Drawing.Size(407, 524);
            this.tabpageCharakterystyka.TabIndex = 0;
            this.tabpageCharakterystyka.Text = "Charakterystyka";
            this.tabpageCharakterystyka.UseVisualStyleBackColor = true;
            // 
            // groupOpisAbsencji
            // 
            this.groupOpisAbsencji.Controls.Add(this.naleznyCheck);
            this.groupOpisAbsencji.Controls.Add(this.zawieszumoweCheck);
            this.groupOpisAbsencji.Controls.Add(this.obnizwymiarCheck);
            this.groupOpisAbsencji.Controls.Add(this.zaliczswietaCheck);
            this.groupOpisAbsencji.Location = new System.Drawing.Point(3, 94);
            this.groupOpisAbsencji.Name = "groupOpisAbsencji";
            this.groupOpisAbsencji.Size = new System.Drawing.Size(395, 112);
            this.groupOpisAbsencji.TabIndex = 1;
            this.groupOpisAbsencji.TabStop = false;
            this.groupOpisAbsencji.Text = "charakterystyka absencji";
            // 
            // naleznyCheck
            // 
            this.naleznyCheck._NazwaPola = "";
            this.naleznyCheck.AutoSize = true;
            this.naleznyCheck.Location = new System.Drawing.Point(108, 73);
            this.naleznyCheck.Name = "naleznyCheck";
            this.naleznyCheck.ReadOnly = false;
            this.naleznyCheck.Size = new System.Drawing.Size(283, 17);
            this.naleznyCheck.TabIndex = 12;
            this.naleznyCheck.Text = "Miesiąc należny w listach płac ustaw wg daty absencji";
            this.naleznyCheck.UseVisualStyleBackColor = true;
            // 
            // zawieszumoweCheck
            // 
            this.zawieszumoweCheck._NazwaPola = "";
            this.zawieszumoweCheck.AutoSize = true;
            this.zawieszumoweCheck.Location = new System.Drawing.Point(108, 54);
            this.zawieszumoweCheck.Name = "zawieszumoweCheck";
            this.zawieszumoweCheck.ReadOnly = false;
            this.zawieszumoweCheck.Size = new System.Drawing.Size(106, 17);
            this.zawieszumoweCheck.TabIndex = 11;
            this.zawieszumoweCheck.Text = "zawiesza umowę";
            this.zawieszumoweCheck.UseVisualStyleBackColor = true;
            // 
            // obnizwymiarCheck
            // 
            this.obnizwymiarCheck._NazwaPola = "";
            this.obnizwymiarCheck.AutoSize = true;
            this.obnizwymiarCheck.Location = new System.Drawing.Point(108, 35);
            this.obnizwymiarCheck.Name = "obnizwymiarCheck";
            this.obnizwymiarCheck.ReadOnly = false;
            this.obnizwymiarCheck.Size = new System.Drawing.Size(152, 17);
            this.obnizwymiarCheck.TabIndex = 10;
            this.obnizwymiarCheck.Text = "obniża wymiar czasu pracy";
            this.obnizwymiarCheck.UseVisualStyleBackColor = true;
            // 
            // zaliczswietaCheck
            // 
            this.zaliczswietaCheck._NazwaPola = "";
            this.zaliczswietaCheck.AutoSize = true;
            this.zaliczswietaCheck.Location = new System.Drawing.Point(108, 16);
            this.zaliczswietaCheck.Name = "zaliczswietaCheck";
            this.zaliczswietaCheck.ReadOnly = false;
            this.zaliczswietaCheck.Size = new System.Drawing.Size(97, 17);
            this.zaliczswietaCheck.TabIndex = 9;
            this.zaliczswietaCheck.Text = "zaliczać święta";
            this.zaliczswietaCheck.UseVisualStyleBackColor = true;
            // 
            // groupOpisSkladnika
            // 
            this.groupOpisSkladnika.Controls.Add(this.label4);
            this.groupOpisSkladnika.Controls.Add(this.nudDokladnosc);
            this.groupOpisSkladnika.Controls.Add(this.label3);
            this.groupOpisSkladnika.Controls.Add(this.kolpotracNumbers);
            this.groupOpisSkladnika.Controls.Add(this.metodazaokrCombo);
            this.groupOpisSkladnika.Controls.Add(this.label2);
            this.groupOpisSkladnika.Controls.Add(this.sposobkorektyCombo);
            this.groupOpisSkladnika.Controls.Add(this.label1);
            this.groupOpisSkladnika.Controls.Add(this.labelKolPotrac);
            this.groupOpisSkladnika.Controls.Add(this.kolobliczNumbers);
            this.groupOpisSkladnika.Controls.Add(this.labelKolejnOblicz);
            this.groupOpisSkladnika.Controls.Add(this.slownieCheck);
            this.groupOpisSkladnika.Controls.Add(this.drukangazCheck);
            this.groupOpisSkladnika.Controls.Add(this.przychodProstySlownik);
            this.groupOpisSkladnika.Controls.Add(this.labelPrzychod);
            this.groupOpisSkladnika.Controls.Add(this.cyklCombo);
            this.groupOpisSkladnika.Controls.Add(this.labelCykl);
            this.groupOpisSkladnika.Controls.Add(this.walutaProstySlownik);
            this.groupOpisSkladnika.Controls.Add(this.labelWaluta);
            this.groupOpisSkladnika.Controls.Add(this.miaraewidCombo);
            this.groupOpisSkladnika.Controls.Add(this.labelMiaraEwid);
            this.groupOpisSkladnika.Location = new System.Drawing.Point(2, 209);
            this.groupOpisSkladnika.Name = "groupOpisSkladnika";
            this.groupOpisSkladnika.Size = new System.Drawing.Size(395, 255);
            this.groupOpisSkladnika.TabIndex = 2;
            this.groupOpisSkladnika.TabStop = false;
            this.groupOpisSkladnika.Text = "charakterystyka składnika";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(35, 236);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(316, 13);
            this.label4.TabIndex = 24;
            this.label4.Text = "Dokładność zaokrąglenia (nominał) np. 0,01; 0,05; 0,1; 0,5; 1; itp";
            // 
            // nudDokladnosc
            // 
            this.nudDokladnosc._NazwaPola = "Dokładność";
            this.nudDokladnosc.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.nudDokladnosc.Location = new System.Drawing.Point(111, 214);
            this.nudDokladnosc.Name = "nudDokladnosc";
            this.nudDokladnosc.Size = new System.Drawing.Size(259, 20);
            this.nudDokladnosc.TabIndex = 23;
            this.nudDokladnosc.Tag = null;
            this.nudDokladnosc._CustomValidation += new Infra.Formy.ValidateControl(this.nudDokladnosc__CustomValidation);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(1, 216);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 22;
            this.label3.Text = "Dokładność";
            // 
            // kolpotracNumbers
            // 
            this.kolpotracNumbers._NazwaPola = "";
            this.kolpotracNumbers._PierwszaWartosc = -1;
            this.kolpotracNumbers._Wymagane = true;
            this.kolpotracNumbers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kolpotracNumbers.DropDownWidth = 250;
            this.kolpotracNumbers.FormattingEnabled = true;
            this.kolpotracNumbers.Items.AddRange(new object[] {
            "0 - Potrącenia obowiązkowe (ZUS, NFZ, Podatek)",
            "1 - Potrącenia alimentacyjne",
            "2 - Potrącenia komornicze inne niż alimentacyjne",
            "3 - Zaliczki pieniężne udzielane pracownikowi",
            "4 - Kary pieniężne",
            "5 - Dobrowolne"});
            this.kolpotracNumbers.Location = new System.Drawing.Point(274, 117);
            this.kolpotracNumbers.Name = "kolpotracNumbers";
            this.kolpotracNumbers.NullText = null;
            this.kolpotracNumbers.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.kolpotracNumbers.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.kolpotracNumbers.Size = new System.Drawing.Size(96, 21);
            this.kolpotracNumbers.TabIndex = 21;
            // 
            // metodazaokrCombo
            // 
            this.metodazaokrCombo._NazwaPola = "";
            this.metodazaokrCombo._PierwszaWartosc = 0;
            this.metodazaokrCombo._Wymagane = true;
            this.metodazaokrCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.metodazaokrCombo.FormattingEnabled = true;
            this.metodazaokrCombo.Location = new System.Drawing.Point(111, 188);
            this.metodazaokrCombo.Name = "metodazaokrCombo";
            this.metodazaokrCombo.NullText = null;
            this.metodazaokrCombo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.metodazaokrCombo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.metodazaokrCombo.Size = new System.Drawing.Size(259, 21);
            this.metodazaokrCombo.TabIndex = 20;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(1, 191);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "sposób zaokrąglenia";
            // 
            // sposobkorektyCombo
            // 
            this.sposobkorektyCombo._NazwaPola = "";
            this.sposobkorektyCombo._PierwszaWartosc = -1;
            this.sposobkorektyCombo._Wymagane = false;
            this.sposobkorektyCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sposobkorektyCombo.FormattingEnabled = true;
            this.sposobkorektyCombo.Location = new System.Drawing.Point(111, 161);
            this.sposobkorektyCombo.Name = "sposobkorektyCombo";
            this.sposobkorektyCombo.NullText = null;
            this.sposobkorektyCombo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.sposobkorektyCombo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.sposobkorektyCombo.Size = new System.Drawing.Size(259, 21);
            this.sposobkorektyCombo.TabIndex = 18;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(111, 145);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "sposób korekty o termin umowy";
            // 
            // labelKolPotrac
            // 
            this.labelKolPotrac.Location = new System.Drawing.Point(216, 116);
            this.labelKolPotrac.Name = "labelKolPotrac";
            this.labelKolPotrac.Size = new System.Drawing.Size(69, 36);
            this.labelKolPotrac.TabIndex = 5;
            this.labelKolPotrac.Text = "kolejność potrącania";
            // 
            // kolobliczNumbers
            // 
            this.kolobliczNumbers._NazwaPola = "";
            this.kolobliczNumbers.FieldReference = "";
            this.kolobliczNumbers.Location = new System.Drawing.Point(111, 117);
            this.kolobliczNumbers.Name = "kolobliczNumbers";
            this.kolobliczNumbers.Size = new System.Drawing.Size(77, 20);
            this.kolobliczNumbers.TabIndex = 16;
            // 
            // labelKolejnOblicz
            // 
            this.labelKolejnOblicz.Location = new System.Drawing.Point(1, 122);
            this.labelKolejnOblicz.Name = "labelKolejnOblicz";
            this.labelKolejnOblicz.Size = new System.Drawing.Size(102, 30);
            this.labelKolejnOblicz.TabIndex = 4;
            this.labelKolejnOblicz.Text = "kolejność obliczenia";
            // 
            // slownieCheck
            // 
            this.slownieCheck._NazwaPola = "";
            this.slownieCheck.AutoSize = true;
            this.slownieCheck.Location = new System.Drawing.Point(275, 96);
            this.slownieCheck.Name = "slownieCheck";
            this.slownieCheck.ReadOnly = false;
            this.slownieCheck.Size = new System.Drawing.Size(91, 17);
            this.slownieCheck.TabIndex = 15;
            this.slownieCheck.Text = "pisać słownie";
            this.slownieCheck.UseVisualStyleBackColor = true;
            // 
            // drukangazCheck
            // 
            this.drukangazCheck._NazwaPola = "";
            this.drukangazCheck.AutoSize = true;
            this.drukangazCheck.Location = new System.Drawing.Point(112, 96);
            this.drukangazCheck.Name = "drukangazCheck";
            this.drukangazCheck.ReadOnly = false;
            this.drukangazCheck.Size = new System.Drawing.Size(126, 17);
            this.drukangazCheck.TabIndex = 14;
            this.drukangazCheck.Text = "drukować na angażu";
            this.drukangazCheck.UseVisualStyleBackColor = true;
            // 
            // przychodProstySlownik
            // 
            this.przychodProstySlownik._MaskaInfra = false;
            this.przychodProstySlownik.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.przychodProstySlownik.CzlonPo = "";
            this.przychodProstySlownik.CzlonPrzed = "";
            this.przychodProstySlownik.EditMask = null;
            this.przychodProstySlownik.EditorBackColor = System.Drawing.SystemColors.Window;
            this.przychodProstySlownik.KlasaDziedzinowa = "Infra.KP.Slowniki.KPSlRodzPrzy";
            this.przychodProstySlownik.Location = new System.Drawing.Point(112, 72);
            this.przychodProstySlownik.MaxLength = 7;
            this.przychodProstySlownik.Name = "przychodProstySlownik";
            this.przychodProstySlownik.NullText = null;
            this.przychodProstySlownik.PlikDLL = "kpnet.dll";
            this.przychodProstySlownik.Size = new System.Drawing.Size(258, 20);
            this.przychodProstySlownik.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.przychodProstySlownik.StronaBledow = Infra.Formy.StronaWyswietlania.Przod;
            this.przychodProstySlownik.StronaOpisu = Infra.Formy.StronaWyswietlania.Przod;
            this.przychodProstySlownik.TabIndex = 13;
            this.przychodProstySlownik.Wartosc = null;
            this.przychodProstySlownik.Wymagane = false;
            this.przychodProstySlownik.OnSzukajClick += new Infra.Formy.Szukaj(this.przychodProstySlownik_OnSzukajClick);
            // 
            // labelPrzychod
            // 
            this.labelPrzychod.AutoSize = true;
            this.labelPrzychod.Location = new System.Drawing.Point(1, 72);
            this.labelPrzychod.Name = "labelPrzychod";
            this.labelPrzychod.Size = new System.Drawing.Size(87, 13);
            this.labelPrzychod.TabIndex = 3;
            this.labelPrzychod.Text = "rodzaj przychodu";
            // 
            // cyklCombo
            // 
            this.cyklCombo._NazwaPola = "";
            this.cyklCombo._PierwszaWartosc = -1;
            this.cyklCombo._Wymagane = false;
            this.cyklCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cyklCombo.FormattingEnabled = true;
            this.cyklCombo.Location = new System.Drawing.Point(237, 46);
            this.cyklCombo.Name = "cyklCombo";
            this.cyklCombo.NullText = null;
            this.cyklCombo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cyklCombo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cyklCombo.Size = new System.Drawing.Size(133, 21);
            this.cyklCombo.TabIndex = 12;
            // 
            // labelCykl
            // 
            this.labelCykl.AutoSize = true;
            this.labelCykl.Location = new System.Drawing.Point(205, 50);
            this.labelCykl.Name = "labelCykl";
            this.labelCykl.Size = new System.Drawing.Size(26, 13);
            this.labelCykl.TabIndex = 2;
            this.labelCykl.Text = "cykl";
            // 
            // walutaProstySlownik
            // 
            this.walutaProstySlownik._MaskaInfra = false;
            this.walutaProstySlownik._NazwaPola = "Waluta";
            this.walutaProstySlownik.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.walutaProstySlownik.CzlonPo = "";
            this.walutaProstySlownik.CzlonPrzed = "";
            this.walutaProstySlownik.EditMask = null;
            this.walutaProstySlownik.EditorBackColor = System.Drawing.SystemColors.Window;
            this.walutaProstySlownik.KlasaDziedzinowa = "Infra.GarmeTor.CurrencyList";
            this.walutaProstySlownik.Location = new System.Drawing.Point(112, 46);
            this.walutaProstySlownik.MaxLength = 3;
            this.walutaProstySlownik.Name = "walutaProstySlownik";
            this.walutaProstySlownik.NullText = null;
            this.walutaProstySlownik.PlikDLL = "garmetor.dll";
            this.walutaProstySlownik.PokazujOpis = false;
            this.walutaProstySlownik.Size = new System.Drawing.Size(97, 20);
            this.walutaProstySlownik.StosunekDlugosci = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.walutaProstySlownik.StronaBledow = Infra.Formy.StronaWyswietlania.Przod;
            this.walutaProstySlownik.StronaOpisu = Infra.Formy.StronaWyswietlania.Przod;
            this.walutaProstySlownik.TabIndex = 11;
            this.walutaProstySlownik.Wartosc = null;
            // 
            // labelWaluta
            // 
            this.labelWaluta.AutoSize = true;
            this.labelWaluta.Location = new System.Drawing.Point(1, 49);
            this.labelWaluta.Name = "labelWaluta";
            this.labelWaluta.Size = new System.Drawing.Size(38, 13);
            this.labelWaluta.TabIndex = 1;
            this.labelWaluta.Text = "waluta";
            // 
            // miaraewidCombo
            // 
            this.miaraewidCombo._NazwaPola = "";
            this.miaraewidCombo._PierwszaWartosc = 0;
            this.miaraewidCombo._Wymagane = true;
            this.miaraewidCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.miaraewidCombo.FormattingEnabled = true;
            this.miaraewidCombo.Location = new System.Drawing.Point(112, 21);
            this.miaraewidCombo.Name = "miaraewidCombo";
            this.miaraewidCombo.NullText = null;
            this.miaraewidCombo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.miaraewidCombo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.miaraewidCombo.Size = new System.Drawing.Size(258, 21);
            this.miaraewidCombo.TabIndex = 10;
            // 
            // labelMiaraEwid
            // 
            this.labelMiaraEwid.Location = new System.Drawing.Point(1, 16);
            this.labelMiaraEwid.Name = "labelMiaraEwid";
            this.labelMiaraEwid.Size = new System.Drawing.Size(85, 36);
            this.labelMiaraEwid.TabIndex = 0;
            this.labelMiaraEwid.Text = "miara ewidencyjna";
            // 
            // groupOpisSymbolu
            // 
            this.groupOpisSymbolu.Controls.Add(this.nazwaskrocText);
            this.groupOpisSymbolu.Controls.Add(this.nazwaText);
            this.groupOpisSymbolu.Controls.Add(this.kodkorektyText);
            this.groupOpisSymbolu.Controls.Add(this.kodzusText);
            this.groupOpisSymbolu.Controls.Add(this.typslownikaCombo);
            this.groupOpisSymbolu.Controls.Add(this.labelSlownik);
            this.groupOpisSymbolu.Controls.Add(this.typskladnCombo);
            this.groupOpisSymbolu.Controls.Add(this.kodskladnText);
            this.groupOpisSymbolu.Controls.Add(this.wylacznosckadrCheck);
            this.groupOpisSymbolu.Controls.Add(this.labelKodKorekty);
            this.groupOpisSymbolu.Controls.Add(this.labelKodZUS);
            this.groupOpisSymbolu.Controls.Add(this.labelTypSkladnika);
            this.groupOpisSymbolu.Controls.Add(this.labelNazwaSkroc);
            this.groupOpisSymbolu.Controls.Add(this.labelNazwa);
            this.groupOpisSymbolu.Controls.Add(this.labelKodSkladnika);
            this.groupOpisSymbolu.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupOpisSymbolu.Location = new System.Drawing.Point(3, 3);
            this.groupOpisSymbolu.Name = "groupOpisSymbolu";
            this.groupOpisSymbolu.Size = new System.Drawing.Size(401, 205);
            this.groupOpisSymbolu.TabIndex = 0;
            this.groupOpisSymbolu.TabStop = false;
            this.groupOpisSymbolu.Text = "opis symbolu";
            // 
            // nazwaskrocText
            // 
            this.nazwaskrocText._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.nazwaskrocText._NazwaPola = "nazwa skrócona";
            this.nazwaskrocText._PoleWymagane = true;
            this.nazwaskrocText._PowiekszajPierwszaLitere = false;
            this.nazwaskrocText.EditMask = null;
            this.nazwaskrocText.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.nazwaskrocText.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.nazwaskrocText.ErrorInfo.ShowErrorMessage = false;
            this.nazwaskrocText.Location = new System.Drawing.Point(112, 92);
            this.nazwaskrocText.MaxLength = 12;
            this.nazwaskrocText.Name = "nazwaskrocText";
            this.nazwaskrocText.NullText = null;
            this.nazwaskrocText.Size = new System.Drawing.Size(257, 20);
            this.nazwaskrocText.TabIndex = 11;
            this.nazwaskrocText.Tag = null;
            this.nazwaskrocText.Value = "";
            // 
            // nazwaText
            // 
            this.nazwaText._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.nazwaText._NazwaPola = "nazwa składnika";
            this.nazwaText._PoleWymagane = true;
            this.nazwaText._PowiekszajPierwszaLitere = false;
            this.nazwaText.EditMask = null;
            this.nazwaText.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.nazwaText.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.nazwaText.ErrorInfo.ShowErrorMessage = false;
            this.nazwaText.Location = new System.Drawing.Point(112, 68);
            this.nazwaText.MaxLength = 35;
            this.nazwaText.Name = "nazwaText";
            this.nazwaText.NullText = null;
            this.nazwaText.Size = new System.Drawing.Size(257, 20);
            this.nazwaText.TabIndex = 10;
            this.nazwaText.Tag = null;
            this.nazwaText.Value = "";
            // 
            // kodkorektyText
            // 
            this.kodkorektyText.Location = new System.Drawing.Point(292, 143);
            this.kodkorektyText.MaxLength = 3;
            this.kodkorektyText.Name = "kodkorektyText";
            this.kodkorektyText.Size = new System.Drawing.Size(77, 20);
            this.kodkorektyText.TabIndex = 15;
            // 
            // kodzusText
            // 
            this.kodzusText.Location = new System.Drawing.Point(112, 143);
            this.kodzusText.MaxLength = 3;
            this.kodzusText.Name = "kodzusText";
            this.kodzusText.Size = new System.Drawing.Size(77, 20);
            this.kodzusText.TabIndex = 14;
            // 
            // typslownikaCombo
            // 
            this.typslownikaCombo._NazwaPola = "element słownika";
            this.typslownikaCombo._PierwszaWartosc = -1;
            this.typslownikaCombo._Wymagane = true;
            this.typslownikaCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typslownikaCombo.FormattingEnabled = true;
            this.typslownikaCombo.Location = new System.Drawing.Point(112, 21);
            this.typslownikaCombo.Name = "typslownikaCombo";
            this.typslownikaCombo.NullText = null;
            this.typslownikaCombo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.typslownikaCombo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.typslownikaCombo.Size = new System.Drawing.Size(257, 21);
            this.typslownikaCombo.TabIndex = 8;
            // 
            // labelSlownik
            // 
            this.labelSlownik.AutoSize = true;
            this.labelSlownik.Location = new System.Drawing.Point(18, 25);
            this.labelSlownik.Name = "labelSlownik";
            this.labelSlownik.Size = new System.Drawing.Size(90, 13);
            this.labelSlownik.TabIndex = 1;
            this.labelSlownik.Text = "element słownika";
            // 
            // typskladnCombo
            // 
            this.typskladnCombo._NazwaPola = "typ składnika";
            this.typskladnCombo._PierwszaWartosc = -1;
            this.typskladnCombo._Wymagane = true;
            this.typskladnCombo.FormattingEnabled = true;
            this.typskladnCombo.Location = new System.Drawing.Point(112, 116);
            this.typskladnCombo.Name = "typskladnCombo";
            this.typskladnCombo.NullText = null;
            this.typskladnCombo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.typskladnCombo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.typskladnCombo.Size = new System.Drawing.Size(257, 21);
            this.typskladnCombo.TabIndex = 12;
            // 
            // kodskladnText
            // 
            this.kodskladnText._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.kodskladnText._NazwaPola = "kod składnika";
            this.kodskladnText._PoleWymagane = true;
            this.kodskladnText._PowiekszajPierwszaLitere = false;
            this.kodskladnText.DateTimeInput = false;
            this.kodskladnText.EditMask = null;
            this.kodskladnText.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.kodskladnText.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.kodskladnText.ErrorInfo.ShowErrorMessage = false;
            this.kodskladnText.Location = new System.Drawing.Point(112, 45);
            this.kodskladnText.MaskInfo.PromptChar = ' ';
            this.kodskladnText.MaskInfo.StoredEmptyChar = '\0';
            this.kodskladnText.MaxLength = 8;
            this.kodskladnText.Name = "kodskladnText";
            this.kodskladnText.NullText = null;
            this.kodskladnText.NumericInput = false;
            this.kodskladnText.Size = new System.Drawing.Size(108, 20);
            this.kodskladnText.TabIndex = 9;
            this.kodskladnText.Tag = null;
            this.kodskladnText.Value = "";
            this.kodskladnText._CustomValidation += new Infra.Formy.ValidateControl(this.kodskladnText__CustomValidation);
            // 
            // wylacznosckadrCheck
            // 
            this.wylacznosckadrCheck._NazwaPola = "";
            this.wylacznosckadrCheck.AutoSize = true;
            this.wylacznosckadrCheck.Location = new System.Drawing.Point(112, 177);
            this.wylacznosckadrCheck.Name = "wylacznosckadrCheck";
            this.wylacznosckadrCheck.ReadOnly = false;
            this.wylacznosckadrCheck.Size = new System.Drawing.Size(124, 17);
            this.wylacznosckadrCheck.TabIndex = 16;
            this.wylacznosckadrCheck.Text = "wyłączność dla kadr";
            this.wylacznosckadrCheck.UseVisualStyleBackColor = true;
            // 
            // labelKodKorekty
            // 
            this.labelKodKorekty.AutoSize = true;
            this.labelKodKorekty.Location = new System.Drawing.Point(200, 146);
            this.labelKodKorekty.Name = "labelKodKorekty";
            this.labelKodKorekty.Size = new System.Drawing.Size(88, 13);
            this.labelKodKorekty.TabIndex = 7;
            this.labelKodKorekty.Text = "kod korekty ZUS";
            // 
            // labelKodZUS
            // 
            this.labelKodZUS.AutoSize = true;
            this.labelKodZUS.Location = new System.Drawing.Point(18, 146);
            this.labelKodZUS.Name = "labelKodZUS";
            this.labelKodZUS.Size = new System.Drawing.Size(50, 13);
            this.labelKodZUS.TabIndex = 6;
            this.labelKodZUS.Text = "kod ZUS";
            // 
            // labelTypSkladnika
            // 
            this.labelTypSkladnika.AutoSize = true;
            this.labelTypSkladnika.Location = new System.Drawing.Point(18, 120);
            this.labelTypSkladnika.Name = "labelTypSkladnika";
            this.labelTypSkladnika.Size = new System.Drawing.Size(71, 13);
            this.labelTypSkladnika.TabIndex = 5;
            this.labelTypSkladnika.Text = "typ składnika";
            // 
            // labelNazwaSkroc
            // 
            this.labelNazwaSkroc.AutoSize = true;
            this.labelNazwaSkroc.Location = new System.Drawing.Point(18, 96);
            this.labelNazwaSkroc.Name = "labelNazwaSkroc";
            this.labelNazwaSkroc.Size = new System.Drawing.Size(85, 13);
            this.labelNazwaSkroc.TabIndex = 4;
            this.labelNazwaSkroc.Text = "nazwa skrócona";
            // 
            // labelNazwa
            // 
            this.labelNazwa.AutoSize = true;
            this.labelNazwa.Location = new System.Drawing.Point(18, 72);
            this.labelNazwa.Name = "labelNazwa";
            this.labelNazwa.Size = new System.Drawing.Size(38, 13);
            this.labelNazwa.TabIndex = 3;
            this.labelNazwa.Text = "nazwa";
            // 
            // labelKodSkladnika
            // 
            this.labelKodSkladnika.AutoSize = true;
            this.labelKodSkladnika.Location = new System.Drawing.Point(18, 49);
            this.labelKodSkladnika.Name = "labelKodSkladnika";
            this.labelKodSkladnika.Size = new System.Drawing.Size(75, 13);
            this.labelKodSkladnika.TabIndex = 2;
            this.labelKodSkladnika.Text = "kod składnika";
            // 
            // groupAktywny
            // 
            this.groupAktywny.Controls.Add(this.aktywnydoDate);
            this.groupAktywny.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupAktywny.Location = new System.Drawing.Point(3, 470);
            this.groupAktywny.Name = "groupAktywny";
            this.groupAktywny.Size = new System.Drawing.Size(401, 51);
            this.groupAktywny.TabIndex = 3;
            this.groupAktywny.TabStop = false;
            this.groupAktywny.Text = "aktywny do dnia";
            // 
            // aktywnydoDate
            // 
            this.aktywnydoDate._NazwaPola = "";
            this.aktywnydoDate._Wymagane = true;
            this.aktywnydoDate.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.aktywnydoDate.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.aktywnydoDate.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.aktywnydoDate.EmptyAsNull = true;
            this.aktywnydoDate.FormatType = C1.Win.C1Input.FormatTypeEnum.LongDate;
            this.aktywnydoDate.Location = new System.Drawing.Point(112, 19);
            this.aktywnydoDate.Name = "aktywnydoDate";
            this.aktywnydoDate.Size = new System.Drawing.Size(130, 20);
            this.aktywnydoDate.TabIndex = 0;
            this.aktywnydoDate.Tag = null;
            this.aktywnydoDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // tabpageLimitMC
            // 
            this.tabpageLimitMC.Location = new System.Drawing.Point(4, 22);
            this.tabpageLimitMC.Name = "tabpageLimitMC";
            this.tabpageLimitMC.Padding = new System.Windows.Forms.Padding(3);
            this.tabpageLimitMC.Size = new System.Drawing.Size(407, 524);
            this.tabpageLimitMC.TabIndex = 1;
            this.tabpageLimitMC.Text = "Limit m-c";
            this.tabpageLimitMC.UseVisualStyleBackColor = true;
            // 
            // tabpageLimitROK
            // 
            this.tabpageLimitROK.Location = new System.Drawing.Point(4, 22);
            this.tabpageLimitROK.Name = "tabpageLimitROK";
            this.tabpageLimitROK.Padding = new System.Windows.Forms.Padding(3);
            this.tabpageLimitROK.Size = new System.Drawing.Size(407, 524);
            this.tabpageLimitROK.TabIndex = 2;
            this.tabpageLimitROK.Text = "Limit rok";
            this.tabpageLimitROK.UseVisualStyleBackColor = true;
            // 
            // tabpageKluczeZalicz
            // 
            this.tabpageKluczeZalicz.Location = new System.Drawing.Point(4, 22);
            this.tabpageKluczeZalicz.Name = "tabpageKluczeZalicz";
            this.tabpageKluczeZalicz.Padding = new System.Windows.Forms.Padding(3);
            this.tabpageKluczeZalicz.Size = new System.Drawing.Size(407, 524);
            this.tabpageKluczeZalicz.TabIndex = 3;
            this.tabpageKluczeZalicz.Text = "Klucze zaliczenia";
            this.tabpageKluczeZalicz.UseVisualStyleBackColor = true;
            // 
            // tabpageStaz
            // 
            this.tabpageStaz.Location = new System.Drawing.Point(4, 22);
            this.tabpageStaz.Name = "tabpageStaz";
            this.tabpageStaz.Padding = new System.Windows.Forms.Padding(3);
            this.tabpageStaz.Size = new System.Drawing.Size(407, 524);
            this.tabpageStaz.TabIndex = 4;
            this.tabpageStaz.Text = "Staż";
            this.tabpageStaz.UseVisualStyleBackColor = true;
            // 
            // aktywnepozycjeGroup
            // 
            this.aktywnepozycjeGroup.Controls.Add(this.wszystkiepozycjeRadio);
            this.aktywnepozycjeGroup.Controls.Add(this.aktywnewokresieRadio);
            this.aktywnepozycjeGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.aktywnepozycjeGroup.Location = new System.Drawing.Point(0, 0);
            this.aktywnepozycjeGroup.Name = "aktywnepozycjeGroup";
            this.aktywnepozycjeGroup.Size = new System.Drawing.Size(847, 35);
            this.aktywnepozycjeGroup.TabIndex = 4;
            this.aktywnepozycjeGroup.TabStop = false;
            // 
            // wszystkiepozycjeRadio
            // 
            this.wszystkiepozycjeRadio.AutoSize = true;
            this.wszystkiepozycjeRadio.Location = new System.Drawing.Point(299, 11);
            this.wszystkiepozycjeRadio.Name = "wszystkiepozycjeRadio";
            this.wszystkiepozycjeRadio.Size = new System.Drawing.Size(109, 17);
            this.wszystkiepozycjeRadio.TabIndex = 1;
            this.wszystkiepozycjeRadio.TabStop = true;
            this.wszystkiepozycjeRadio.Text = "wszystkie pozycje";
            this.wszystkiepozycjeRadio.UseVisualStyleBackColor = true;
            // 
            // aktywnewokresieRadio
            // 
            this.aktywnewokresieRadio.AutoSize = true;
            this.aktywnewokresieRadio.Location = new System.Drawing.Point(6, 11);
            this.aktywnewokresieRadio.Name = "aktywnewokresieRadio";
            this.aktywnewokresieRadio.Size = new System.Drawing.Size(283, 17);
            this.aktywnewokresieRadio.TabIndex = 0;
            this.aktywnewokresieRadio.TabStop = true;
            this.aktywnewokresieRadio.Text = "pozycje aktywne w wybranym okresie obrachunkowym";
            this.aktywnewokresieRadio.UseVisualStyleBackColor = true;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnPowiazania);
            this.panelButtons.Controls.Add(this.infraFormExtender);
            this.panelButtons.Controls.Add(this.panelInfra4Buttons);
            this.panelButtons.Controls.Add(this.panelKluczeZaliczeniaButtons);
            this.panelButtons.Controls.Add(this.panelOKAnuluj);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 585);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(847, 41);
            this.panelButtons.TabIndex = 0;
            // 
            // btnPowiazania
            // 
            this.btnPowiazania.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPowiazania.Location = new System.Drawing.Point(446, 11);
            this.btnPowiazania.Name = "btnPowiazania";
            this.btnPowiazania.Size = new System.Drawing.Size(75, 23);
            this.btnPowiazania.TabIndex = 2;
            this.btnPowiazania.Text = "&Powiązania";
            this.btnPowiazania.UseVisualStyleBackColor = true;
            this.btnPowiazania.Visible = false;
            this.btnPowiazania.Click += new System.EventHandler(this.btnPowiazania_Click);
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Location = new System.Drawing.Point(12, 3);
            this.infraFormExtender.Name = "infraFormExtender";
            this.infraFormExtender.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender.SupressKeyEvents = false;
            this.infraFormExtender.TabIndex = 2;
            this.infraFormExtender.TabStop = false;
            // 
            // panelInfra4Buttons
            // 
            this.panelInfra4Buttons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelInfra4Buttons.Controls.Add(this.filterCheckBox);
            this.panelInfra4Buttons.Controls.Add(this.infraForm4Buttons);
            this.panelInfra4Buttons.Location = new System.Drawing.Point(0, 0);
            this.panelInfra4Buttons.Name = "panelInfra4Buttons";
            this.panelInfra4Buttons.Size = new System.Drawing.Size(432, 41);
            this.panelInfra4Buttons.TabIndex = 7;
            // 
            // filterCheckBox
            // 
            this.filterCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.filterCheckBox.AutoSize = true;
            this.filterCheckBox.Grid = this.gridSkladniki;
            this.filterCheckBox.Location = new System.Drawing.Point(3, 14);
            this.filterCheckBox.Name = "filterCheckBox";
            this.filterCheckBox.Size = new System.Drawing.Size(42, 17);
            this.filterCheckBox.TabIndex = 0;
            this.filterCheckBox.TabStop = false;
            this.filterCheckBox.Text = "&Filtr";
            this.filterCheckBox.UseVisualStyleBackColor = true;
            // 
            // infraForm4Buttons
            // 
            this.infraForm4Buttons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnDopisz.ImageIndex = 1;
            this.infraForm4Buttons.BtnDopisz.Location = new System.Drawing.Point(82, 0);
            this.infraForm4Buttons.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons.BtnDopisz.Name = "btnDopisz";
            this.infraForm4Buttons.BtnDopisz.TabIndex = 2;
            this.infraForm4Buttons.BtnDopisz.Text = "&Dopisz";
            this.infraForm4Buttons.BtnDopisz.UseVisualStyleBackColor = true;
            this.infraForm4Buttons.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnOk.ImageIndex = 0;
            this.infraForm4Buttons.BtnOk.Location = new System.Drawing.Point(1, 6);
            this.infraForm4Buttons.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons.BtnOk.Name = "btnOk";
            this.infraForm4Buttons.BtnOk.TabIndex = 1;
            this.infraForm4Buttons.BtnOk.Text = "&OK";
            this.infraForm4Buttons.BtnOk.UseVisualStyleBackColor = true;
            this.infraForm4Buttons.BtnOk.Visible = false;
            this.infraForm4Buttons.BtnOkVisible = false;
            this.infraForm4Buttons.BtnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnUsun.ImageIndex = 3;
            this.infraForm4Buttons.BtnUsun.Location = new System.Drawing.Point(244, 0);
            this.infraForm4Buttons.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons.BtnUsun.Name = "btnUsun";
            this.infraForm4Buttons.BtnUsun.TabIndex = 4;
            this.infraForm4Buttons.BtnUsun.Text = "&Usuń";
            this.infraForm4Buttons.BtnUsun.UseVisualStyleBackColor = true;
            this.infraForm4Buttons.BtnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnZmien.ImageIndex = 2;
            this.infraForm4Buttons.BtnZmien.Location = new System.Drawing.Point(163, 0);
            this.infraForm4Buttons.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons.BtnZmien.Name = "btnZmien";
            this.infraForm4Buttons.BtnZmien.TabIndex = 3;
            this.infraForm4Buttons.BtnZmien.Text = "&Zmień";
            this.infraForm4Buttons.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm4Buttons.Location = new System.Drawing.Point(113, 11);
            this.infraForm4Buttons.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons.Name = "infraForm4Buttons";
            this.infraForm4Buttons.Size = new System.Drawing.Size(319, 24);
            this.infraForm4Buttons.TabIndex = 3;
            // 
            // panelKluczeZaliczeniaButtons
            // 
            this.panelKluczeZaliczeniaButtons.Controls.Add(this.buttonModyfKlucze);
            this.panelKluczeZaliczeniaButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelKluczeZaliczeniaButtons.Location = new System.Drawing.Point(528, 0);
            this.panelKluczeZaliczeniaButtons.Name = "panelKluczeZaliczeniaButtons";
            this.panelKluczeZaliczeniaButtons.Size = new System.Drawing.Size(147, 41);
            this.panelKluczeZaliczeniaButtons.TabIndex = 6;
            // 
            // buttonModyfKlucze
            // 
            this.buttonModyfKlucze.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonModyfKlucze.Location = new System.Drawing.Point(2, 11);
            this.buttonModyfKlucze.Name = "buttonModyfKlucze";
            this.buttonModyfKlucze.Size = new System.Drawing.Size(136, 23);
            this.buttonModyfKlucze.TabIndex = 1;
            this.buttonModyfKlucze.Text = "Modyfikacja opisu kluczy";
            this.buttonModyfKlucze.UseVisualStyleBackColor = true;
            this.buttonModyfKlucze.Click += new System.EventHandler(this.buttonModyfKluczeZalicz_Click);
            // 
            // panelOKAnuluj
            // 
            this.panelOKAnuluj.Controls.Add(this.buttonOK);
            this.panelOKAnuluj.Controls.Add(this.buttonAnuluj);
            this.panelOKAnuluj.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelOKAnuluj.Location = new System.Drawing.Point(675, 0);
            this.panelOKAnuluj.Name = "panelOKAnuluj";
            this.panelOKAnuluj.Size = new System.Drawing.Size(172, 41);
            this.panelOKAnuluj.TabIndex = 4;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOK.Location = new System.Drawing.Point(7, 11);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonAnuluj
            // 
            this.buttonAnuluj.Location = new System.Drawing.Point(88, 11);
            this.buttonAnuluj.Name = "buttonAnuluj";
            this.buttonAnuluj.Size = new System.Drawing.Size(75, 23);
            this.buttonAnuluj.TabIndex = 0;
            this.buttonAnuluj.Text = "&Anuluj";
            this.buttonAnuluj.UseVisualStyleBackColor = true;
            // 
            // infraWordExcelToolStrip1
            // 
            this.infraWordExcelToolStrip1._Grid = this.gridSkladniki;
            this.infraWordExcelToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.infraWordExcelToolStrip1.Location = new System.Drawing.Point(206, 0);
            this.infraWordExcelToolStrip1.Name = "infraWordExcelToolStrip1";
            this.infraWordExcelToolStrip1.PokazWordJezeliDostepny = false;
            this.infraWordExcelToolStrip1.Size = new System.Drawing.Size(64, 25);
            this.infraWordExcelToolStrip1.TabIndex = 1;
            this.infraWordExcelToolStrip1.RefreshClick += new Infra.Formy.InfraWordExcelToolStrip.ToolStripButtonClick(this.infraWordExcelToolStrip1_RefreshClick);
            // 
            // infraBindingNavigator
            // 
            this.infraBindingNavigator.AddNewItem = this.bindingNavigatorAddNewItem;
            this.infraBindingNavigator.BindingSource = this.bindingSource;
            this.infraBindingNavigator.CountItem = this.bindingNavigatorCountItem;
            this.infraBindingNavigator.DeleteItem = this.bindingNavigatorDeleteItem;
            this.infraBindingNavigator.Dock = System.Windows.Forms.DockStyle.None;
            this.infraBindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem});
            this.infraBindingNavigator.Location = new System.Drawing.Point(3, 0);
            this.infraBindingNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.infraBindingNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.infraBindingNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.infraBindingNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.infraBindingNavigator.Name = "infraBindingNavigator";
            this.infraBindingNavigator.PositionItem = this.bindingNavigatorPositionItem;
            this.infraBindingNavigator.Size = new System.Drawing.Size(203, 25);
            this.infraBindingNavigator.TabIndex = 2;
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorAddNewItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorAddNewItem.Image")));
            this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorAddNewItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorAddNewItem.Text = "Add new";
            this.bindingNavigatorAddNewItem.ToolTipText = "Dodaj nowy";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(35, 22);
            this.bindingNavigatorCountItem.Text = "of {0}";
            this.bindingNavigatorCountItem.ToolTipText = "Całkowita ilość rekordów";
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorDeleteItem.Image")));
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorDeleteItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorDeleteItem.Text = "Delete";
            this.bindingNavigatorDeleteItem.ToolTipText = "Usuń";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveFirstItem.Text = "Move first";
            this.bindingNavigatorMoveFirstItem.ToolTipText = "Pierwszy rekord";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMovePreviousItem.Text = "Move previous";
            this.bindingNavigatorMovePreviousItem.ToolTipText = "Poprzedni rekord";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "Position";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 21);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "Aktualna pozycja";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem.Text = "Move next";
            this.bindingNavigatorMoveNextItem.ToolTipText = "Następny rekord";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem.Text = "Move last";
            this.bindingNavigatorMoveLastItem.ToolTipText = "Ostatni rekord";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // SlSkPl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(847, 673);
            this.Controls.Add(this.toolStripContainer);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SlSkPl";
            this.Text = "Składniki płac";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kpsklplDataSet)).EndInit();
            this.toolStripContainer.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSkladniki)).EndInit();
            this.panelInformacje.ResumeLayout(false);
            this.tabOpis.ResumeLayout(false);
            this.tabpageCharakterystyka.ResumeLayout(false);
            this.groupOpisAbsencji.ResumeLayout(false);
            this.groupOpisAbsencji.PerformLayout();
            this.groupOpisSkladnika.ResumeLayout(false);
            this.groupOpisSkladnika.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDokladnosc)).EndInit();
            this.groupOpisSymbolu.ResumeLayout(false);
            this.groupOpisSymbolu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nazwaskrocText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nazwaText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kodskladnText)).EndInit();
            this.groupAktywny.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.aktywnydoDate)).EndInit();
            this.aktywnepozycjeGroup.ResumeLayout(false);
            this.aktywnepozycjeGroup.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.panelInfra4Buttons.ResumeLayout(false);
            this.panelInfra4Buttons.PerformLayout();
            this.panelKluczeZaliczeniaButtons.ResumeLayout(false);
            this.panelOKAnuluj.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.infraBindingNavigator)).EndInit();
            this.infraBindingNavigator.ResumeLayout(false);
            this.infraBindingNavigator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceTypSkPl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceKlZalView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceStazKluczOdlicz)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BindingSource bindingSource;
        private KPSKLPLDataSet kpsklplDataSet;
        private ToolStripContainer toolStripContainer;
        private Panel panelButtons;
        private Formy.InfraFormExtender infraFormExtender;
        private StatusStrip statusStrip;
        private Formy.InfraBindingNavigator infraBindingNavigator;
        private ToolStripButton bindingNavigatorAddNewItem;
        private ToolStripLabel bindingNavigatorCountItem;
        private ToolStripButton bindingNavigatorDeleteItem;
        private ToolStripButton bindingNavigatorMoveFirstItem;
        private ToolStripButton bindingNavigatorMovePreviousItem;
        private ToolStripSeparator bindingNavigatorSeparator;
        private ToolStripTextBox bindingNavigatorPositionItem;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private ToolStripButton bindingNavigatorMoveNextItem;
        private ToolStripButton bindingNavigatorMoveLastItem;
        private ToolStripSeparator bindingNavigatorSeparator2;
        private ToolStripStatusLabel statusDataAktualizacjiOpis;
        private ToolStripStatusLabel statusOperatorOpis;
        private ToolStripStatusLabel statusDataAktualizacji;
        private ToolStripStatusLabel statusOperator;
        private GroupBox aktywnepozycjeGroup;
        private RadioButton wszystkiepozycjeRadio;
        private RadioButton aktywnewokresieRadio;
        private Panel panelInformacje;
        private Formy.InfraTrueDbGrid gridSkladniki;
        private TabControl tabOpis;
        private TabPage tabpageCharakterystyka;
        private TabPage tabpageLimitMC;
        private TabPage tabpageLimitROK;
        private TabPage tabpageKluczeZalicz;
        private GroupBox groupOpisSkladnika;
        private GroupBox groupOpisAbsencji;
        private GroupBox groupOpisSymbolu;
        private Label labelTypSkladnika;
        private Label labelNazwaSkroc;
        private Label labelNazwa;
        private Label labelKodSkladnika;
        private Formy.InfraCheckBox wylacznosckadrCheck;
        private Label labelKodKorekty;
        private Label labelKodZUS;
        private Formy.InfraTextBox kodskladnText;
        private Formy.InfraCombo typslownikaCombo;
        private Label labelSlownik;
        private Formy.InfraCombo typskladnCombo;
        private TextBox kodzusText;
        private TextBox kodkorektyText;
        private Formy.InfraTextBox nazwaskrocText;
        private Formy.InfraTextBox nazwaText;
        private Formy.InfraCheckBox zaliczswietaCheck;
        private Formy.InfraCheckBox zawieszumoweCheck;
        private Formy.InfraCheckBox obnizwymiarCheck;
        private Formy.InfraCombo miaraewidCombo;
        private Label labelMiaraEwid;
        private Formy.ProstySlownikKontrolka walutaProstySlownik;
        private Label labelWaluta;
        private Formy.InfraCombo cyklCombo;
        private Label labelCykl;
        private Formy.ProstySlownikKontrolka przychodProstySlownik;
        private Label labelPrzychod;
        private Formy.InfraCheckBox slownieCheck;
        private Formy.InfraCheckBox drukangazCheck;
        private Formy.NumbersTextBox kolobliczNumbers;
        private Label labelKolejnOblicz;
        private Label labelKolPotrac;
        private Formy.InfraCombo metodazaokrCombo;
        private Label label2;
        private Formy.InfraCombo sposobkorektyCombo;
        private Label label1;
        private GroupBox groupAktywny;
        private Formy.InfraDateEdit aktywnydoDate;
        private BindingSource bindingSourceTypSkPl;
        private Panel panelOKAnuluj;
        private Button buttonOK;
        private Button buttonAnuluj;
        private Panel panelInfra4Buttons;
        private Formy.FilterCheckBox filterCheckBox;
        private Formy.InfraForm4Buttons infraForm4Buttons;
        private Panel panelKluczeZaliczeniaButtons;
        private Button buttonModyfKlucze;
        private BindingSource bindingSourceKlZalView;
        private TabPage tabpageStaz;
        private BindingSource bindingSourceStazKluczOdlicz;
        private Formy.InfraWordExcelToolStrip infraWordExcelToolStrip1;
        private Formy.InfraCombo kolpotracNumbers;
        private Formy.InfraNumericEdit nudDokladnosc;
        private Label label4;
        private Label label3;
        private Formy.InfraCheckBox naleznyCheck;
        private Button btnPowiazania;
    }
}
