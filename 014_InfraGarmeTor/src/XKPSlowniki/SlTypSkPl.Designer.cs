namespace Infra.GarmeTor.XKPSlowniki {
    public partial class SlTypSkPl : System.Windows.Forms.Form, Infra.Standardy.IObslugaWOkresieWywolaniaInfraMenu, Infra.Standardy.IBazowyWywolaniaInfraMenu {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.BindingSource bindingSource;
        private System.Windows.Forms.ToolStripContainer toolStripContainer;
        private System.Windows.Forms.Panel panelButtons;
        private Infra.Formy.InfraFormExtender infraFormExtender;
        private System.Windows.Forms.StatusStrip statusStrip;
        private Infra.Formy.InfraBindingNavigator infraBindingNavigator;
        private System.Windows.Forms.ToolStripButton bindingNavigatorAddNewItem;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private KPSKLPLDataSet kpsklplDataSet;
        private System.Windows.Forms.ToolStripStatusLabel statusDataAktualizacjiOpis;
        private System.Windows.Forms.ToolStripStatusLabel statusOperatorOpis;
        private System.Windows.Forms.ToolStripStatusLabel statusDataAktualizacji;
        private System.Windows.Forms.ToolStripStatusLabel statusOperator;
        private System.Windows.Forms.GroupBox aktywnepozycjeGroup;
        private System.Windows.Forms.RadioButton wszystkiepozycjeRadio;
        private System.Windows.Forms.RadioButton aktywnewokresieRadio;
        private System.Windows.Forms.Panel panelInformacje;
        private Infra.Formy.InfraTrueDbGrid grid;
        private System.Windows.Forms.TabControl tabOpis;
        private System.Windows.Forms.TabPage tabpageCharakterystyka;
        private System.Windows.Forms.TabPage tabpageLimitMC;
        private System.Windows.Forms.TabPage tabpageLimitROK;
        private System.Windows.Forms.GroupBox groupOpisSkladnika;
        private System.Windows.Forms.GroupBox groupOpisAbsencji;
        private System.Windows.Forms.GroupBox groupOpisSymbolu;
        private System.Windows.Forms.Label labelNazwa;
        private System.Windows.Forms.Label labelSymbolTypu;
        private Infra.Formy.InfraTextBox symboltypuText;
        private Infra.Formy.InfraCombo typslownikaCombo;
        private System.Windows.Forms.Label labelSlownik;
        private Infra.Formy.InfraTextBox nazwaText;
        private Infra.Formy.InfraCheckBox zaliczswietaCheck;
        private System.Windows.Forms.GroupBox groupAktywny;
        private Infra.Formy.InfraDateEdit aktywnydoDate;
        private System.Windows.Forms.BindingSource bindingSourceTypSkPl;
        private System.Windows.Forms.Panel panelOKAnuluj;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonAnuluj;
        private System.Windows.Forms.Panel panelInfra4Buttons;
        private Infra.Formy.FilterCheckBox filterCheckBox;
        private Infra.Formy.InfraForm4Buttons infraForm4Buttons;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlTypSkPl));
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kpsklplDataSet = new KPSKLPLDataSet();
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusDataAktualizacjiOpis = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusDataAktualizacji = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusOperatorOpis = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusOperator = new System.Windows.Forms.ToolStripStatusLabel();
            this.grid = new Infra.Formy.InfraTrueDbGrid();
            this.panelInformacje = new System.Windows.Forms.Panel();
            this.tabOpis = new System.Windows.Forms.TabControl();
            this.tabpageCharakterystyka = new System.Windows.Forms.TabPage();
            this.groupOpisAbsencji = new System.Windows.Forms.GroupBox();
            this.zaliczswietaCheck = new Infra.Formy.InfraCheckBox();
            this.groupOpisSkladnika = new System.Windows.Forms.GroupBox();
            this.groupOpisSymbolu = new System.Windows.Forms.GroupBox();
            this.nazwaText = new Infra.Formy.InfraTextBox();
            this.typslownikaCombo = new Infra.Formy.InfraCombo();
            this.labelSlownik = new System.Windows.Forms.Label();
            this.symboltypuText = new Infra.Formy.InfraTextBox();
            this.labelNazwa = new System.Windows.Forms.Label();
            this.labelSymbolTypu = new System.Windows.Forms.Label();
            this.groupAktywny = new System.Windows.Forms.GroupBox();
            this.aktywnydoDate = new Infra.Formy.InfraDateEdit();
            this.tabpageLimitMC = new System.Windows.Forms.TabPage();
            this.tabpageLimitROK = new System.Windows.Forms.TabPage();
            this.aktywnepozycjeGroup = new System.Windows.Forms.GroupBox();
            this.wszystkiepozycjeRadio = new System.Windows.Forms.RadioButton();
            this.aktywnewokresieRadio = new System.Windows.Forms.RadioButton();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.panelInfra4Buttons = new System.Windows.Forms.Panel();
            this.filterCheckBox = new Infra.Formy.FilterCheckBox();
            this.infraForm4Buttons = new Infra.Formy.InfraForm4Buttons();
            this.panelOKAnuluj = new System.Windows.Forms.Panel();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonAnuluj = new System.Windows.Forms.Button();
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
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kpsklplDataSet)).BeginInit();
            this.toolStripContainer.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.panelInformacje.SuspendLayout();
            this.tabOpis.SuspendLayout();
            this.tabpageCharakterystyka.SuspendLayout();
            this.groupOpisAbsencji.SuspendLayout();
            this.groupOpisSymbolu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nazwaText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.symboltypuText)).BeginInit();
            this.groupAktywny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.aktywnydoDate)).BeginInit();
            this.aktywnepozycjeGroup.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.panelInfra4Buttons.SuspendLayout();
            this.panelOKAnuluj.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraBindingNavigator)).BeginInit();
            this.infraBindingNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceTypSkPl)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource
            // 
            this.bindingSource.DataMember = "KPSlTypSkPl";
            this.bindingSource.DataSource = this.kpsklplDataSet;
            // 
            // kpsklplDataSet
            // 
            this.kpsklplDataSet.DataSetName = "SKLPLDataSet";
            this.kpsklplDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanel.Controls.Add(this.statusStrip);
            this.toolStripContainer.ContentPanel.Controls.Add(this.grid);
            this.toolStripContainer.ContentPanel.Controls.Add(this.panelInformacje);
            this.toolStripContainer.ContentPanel.Controls.Add(this.aktywnepozycjeGroup);
            this.toolStripContainer.ContentPanel.Controls.Add(this.panelButtons);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(854, 470);
            this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer.Name = "toolStripContainer";
            this.toolStripContainer.Size = new System.Drawing.Size(854, 517);
            this.toolStripContainer.TabIndex = 1;
            this.toolStripContainer.Text = "toolStripContainer1";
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
            this.statusStrip.Size = new System.Drawing.Size(854, 22);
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
            // grid
            // 
            this.grid._PoziomRozwijaniaAutomatycznego = 0;
            this.grid._RozwijajWiersze = false;
            this.grid._SzukanieInkrementacyjne = true;
            this.grid.DataSource = this.bindingSource;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.ExtendRightColumn = true;
            this.grid.GroupByCaption = "Przeciągnij tu kolumnę by grupować po tej kolumnie";
            this.grid.Images.Add(((System.Drawing.Image)(resources.GetObject("grid.Images"))));
            this.grid.Location = new System.Drawing.Point(0, 35);
            this.grid.MaintainRowCurrency = true;
            this.grid.MultiSelect = C1.Win.C1TrueDBGrid.MultiSelectEnum.None;
            this.grid.Name = "grid";
            this.grid.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.grid.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.grid.PreviewInfo.ZoomFactor = 75D;
            this.grid.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("gridSkladniki.PrintInfo.PageSettings")));
            this.grid.Size = new System.Drawing.Size(439, 394);
            this.grid.TabIndex = 6;
            this.grid.Text = "infraTrueDbGrid1";
            this.grid.PropBag = resources.GetString("grid.PropBag");
            // 
            // panelInformacje
            // 
            this.panelInformacje.Controls.Add(this.tabOpis);
            this.panelInformacje.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelInformacje.Location = new System.Drawing.Point(439, 35);
            this.panelInformacje.Name = "panelInformacje";
            this.panelInformacje.Size = new System.Drawing.Size(415, 394);
            this.panelInformacje.TabIndex = 5;
            // 
            // tabOpis
            // 
            this.tabOpis.Controls.Add(this.tabpageCharakterystyka);
            this.tabOpis.Controls.Add(this.tabpageLimitMC);
            this.tabOpis.Controls.Add(this.tabpageLimitROK);
            this.tabOpis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabOpis.Location = new System.Drawing.Point(0, 0);
            this.tabOpis.Name = "tabOpis";
            this.tabOpis.SelectedIndex = 0;
            this.tabOpis.Size = new System.Drawing.Size(415, 394);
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
            this.tabpageCharakterystyka.Size = new System.Drawing.Size(407, 368);
            this.tabpageCharakterystyka.TabIndex = 0;
            this.tabpageCharakterystyka.Text = "Charakterystyka";
            this.tabpageCharakterystyka.UseVisualStyleBackColor = true;
            // 
            // groupOpisAbsencji
            // 
            this.groupOpisAbsencji.Controls.Add(this.zaliczswietaCheck);
            this.groupOpisAbsencji.Location = new System.Drawing.Point(3, 121);
            this.groupOpisAbsencji.Name = "groupOpisAbsencji";
            this.groupOpisAbsencji.Size = new System.Drawing.Size(395, 68);
            this.groupOpisAbsencji.TabIndex = 1;
            this.groupOpisAbsencji.TabStop = false;
            this.groupOpisAbsencji.Text = "charakterystyka absencji";
            // 
            // zaliczswietaCheck
            // 
            this.zaliczswietaCheck.AutoSize = true;
            this.zaliczswietaCheck.Location = new System.Drawing.Point(112, 28);
            this.zaliczswietaCheck.Name = "zaliczswietaCheck";
            this.zaliczswietaCheck.ReadOnly = false;
            this.zaliczswietaCheck.Size = new System.Drawing.Size(97, 17);
            this.zaliczswietaCheck.TabIndex = 9;
            this.zaliczswietaCheck.Text = "zaliczać święta";
            this.zaliczswietaCheck.UseVisualStyleBackColor = true;
            // 
            // groupOpisSkladnika
            // 
            this.groupOpisSkladnika.Location = new System.Drawing.Point(2, 195);
            this.groupOpisSkladnika.Name = "groupOpisSkladnika";
            this.groupOpisSkladnika.Size = new System.Drawing.Size(395, 73);
            this.groupOpisSkladnika.TabIndex = 2;
            this.groupOpisSkladnika.TabStop = false;
            this.groupOpisSkladnika.Text = "charakterystyka typu składnika";
            // 
            // groupOpisSymbolu
            // 
            this.groupOpisSymbolu.Controls.Add(this.nazwaText);
            this.groupOpisSymbolu.Controls.Add(this.typslownikaCombo);
            this.groupOpisSymbolu.Controls.Add(this.labelSlownik);
            this.groupOpisSymbolu.Controls.Add(this.symboltypuText);
            this.groupOpisSymbolu.Controls.Add(this.labelNazwa);
            this.groupOpisSymbolu.Controls.Add(this.labelSymbolTypu);
            this.groupOpisSymbolu.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupOpisSymbolu.Location = new System.Drawing.Point(3, 3);
            this.groupOpisSymbolu.Name = "groupOpisSymbolu";
            this.groupOpisSymbolu.Size = new System.Drawing.Size(401, 113);
            this.groupOpisSymbolu.TabIndex = 0;
            this.groupOpisSymbolu.TabStop = false;
            this.groupOpisSymbolu.Text = "opis typu";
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
            this.nazwaText.TextDetached = true;
            this.nazwaText.Value = "";
            // 
            // typslownikaCombo
            // 
            this.typslownikaCombo._NazwaPola = "element słownika";
            this.typslownikaCombo._PierwszaWartosc = -1;
            this.typslownikaCombo._Wymagane = true;
            this.typslownikaCombo.FormattingEnabled = true;
            this.typslownikaCombo.Location = new System.Drawing.Point(112, 21);
            this.typslownikaCombo.Name = "typslownikaCombo";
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
            // symboltypuText
            // 
            this.symboltypuText._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.symboltypuText._NazwaPola = "kod składnika";
            this.symboltypuText._PoleWymagane = true;
            this.symboltypuText._PowiekszajPierwszaLitere = false;
            this.symboltypuText.DateTimeInput = false;
            this.symboltypuText.EditMask = null;
            this.symboltypuText.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.symboltypuText.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.symboltypuText.ErrorInfo.ShowErrorMessage = false;
            this.symboltypuText.Location = new System.Drawing.Point(112, 45);
            this.symboltypuText.MaskInfo.PromptChar = ' ';
            this.symboltypuText.MaskInfo.StoredEmptyChar = '\0';
            this.symboltypuText.MaxLength = 2;
            this.symboltypuText.Name = "symboltypuText";
            this.symboltypuText.NullText = null;
            this.symboltypuText.NumericInput = false;
            this.symboltypuText.Size = new System.Drawing.Size(108, 20);
            this.symboltypuText.TabIndex = 9;
            this.symboltypuText.Tag = null;
            this.symboltypuText.TextDetached = true;
            this.symboltypuText.Value = "";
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
            // labelSymbolTypu
            // 
            this.labelSymbolTypu.AutoSize = true;
            this.labelSymbolTypu.Location = new System.Drawing.Point(18, 49);
            this.labelSymbolTypu.Name = "labelSymbolTypu";
            this.labelSymbolTypu.Size = new System.Drawing.Size(62, 13);
            this.labelSymbolTypu.TabIndex = 2;
            this.labelSymbolTypu.Text = "symbol typu";
            // 
            // groupAktywny
            // 
            this.groupAktywny.Controls.Add(this.aktywnydoDate);
            this.groupAktywny.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupAktywny.Location = new System.Drawing.Point(3, 314);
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
            this.aktywnydoDate.Calendar.UIStrings.Content = new string[] {
            "&Clear:&Wyczyść",
            "&Today:&Dziś"};
            this.aktywnydoDate.EmptyAsNull = true;
            this.aktywnydoDate.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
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
            this.tabpageLimitMC.Size = new System.Drawing.Size(407, 368);
            this.tabpageLimitMC.TabIndex = 1;
            this.tabpageLimitMC.Text = "Limit m-c";
            this.tabpageLimitMC.UseVisualStyleBackColor = true;
            // 
            // tabpageLimitROK
            // 
            this.tabpageLimitROK.Location = new System.Drawing.Point(4, 22);
            this.tabpageLimitROK.Name = "tabpageLimitROK";
            this.tabpageLimitROK.Padding = new System.Windows.Forms.Padding(3);
            this.tabpageLimitROK.Size = new System.Drawing.Size(407, 368);
            this.tabpageLimitROK.TabIndex = 2;
            this.tabpageLimitROK.Text = "Limit rok";
            this.tabpageLimitROK.UseVisualStyleBackColor = true;
            // 
            // aktywnepozycjeGroup
            // 
            this.aktywnepozycjeGroup.Controls.Add(this.wszystkiepozycjeRadio);
            this.aktywnepozycjeGroup.Controls.Add(this.aktywnewokresieRadio);
            this.aktywnepozycjeGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.aktywnepozycjeGroup.Location = new System.Drawing.Point(0, 0);
            this.aktywnepozycjeGroup.Name = "aktywnepozycjeGroup";
            this.aktywnepozycjeGroup.Size = new System.Drawing.Size(854, 35);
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
            this.panelButtons.Controls.Add(this.infraFormExtender);
            this.panelButtons.Controls.Add(this.panelInfra4Buttons);
            this.panelButtons.Controls.Add(this.panelOKAnuluj);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 429);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(854, 41);
            this.panelButtons.TabIndex = 0;
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Location = new System.Drawing.Point(12, 3);
            this.infraFormExtender.Name = "infraFormExtender";
            this.infraFormExtender.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender.SupressKeyEvents = false;
            this.infraFormExtender.TabIndex = 2;
            // 
            // panelInfra4Buttons
            // 
            this.panelInfra4Buttons.Controls.Add(this.filterCheckBox);
            this.panelInfra4Buttons.Controls.Add(this.infraForm4Buttons);
            this.panelInfra4Buttons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelInfra4Buttons.Location = new System.Drawing.Point(0, 0);
            this.panelInfra4Buttons.Name = "panelInfra4Buttons";
            this.panelInfra4Buttons.Size = new System.Drawing.Size(682, 41);
            this.panelInfra4Buttons.TabIndex = 7;
            // 
            // filterCheckBox
            // 
            this.filterCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.filterCheckBox.AutoSize = true;
            this.filterCheckBox.Grid = this.grid;
            this.filterCheckBox.Location = new System.Drawing.Point(3, 14);
            this.filterCheckBox.Name = "filterCheckBox";
            this.filterCheckBox.Size = new System.Drawing.Size(144, 17);
            this.filterCheckBox.TabIndex = 0;
            this.filterCheckBox.Text = "filtr typy składników płac";
            this.filterCheckBox.UseVisualStyleBackColor = true;
            // 
            // infraForm4Buttons
            // 
            this.infraForm4Buttons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnOkVisible = false;
            this.infraForm4Buttons.Location = new System.Drawing.Point(360, 10);
            this.infraForm4Buttons.Name = "infraForm4Buttons";
            this.infraForm4Buttons.Size = new System.Drawing.Size(319, 24);
            this.infraForm4Buttons.TabIndex = 3;
            // 
            // panelOKAnuluj
            // 
            this.panelOKAnuluj.Controls.Add(this.buttonOK);
            this.panelOKAnuluj.Controls.Add(this.buttonAnuluj);
            this.panelOKAnuluj.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelOKAnuluj.Location = new System.Drawing.Point(682, 0);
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
            this.infraBindingNavigator.TabIndex = 0;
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
            // SlTypSkPl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(854, 517);
            this.Controls.Add(this.toolStripContainer);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SlTypSkPl";
            this.Text = "Typy składników płac";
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
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.panelInformacje.ResumeLayout(false);
            this.tabOpis.ResumeLayout(false);
            this.tabpageCharakterystyka.ResumeLayout(false);
            this.groupOpisAbsencji.ResumeLayout(false);
            this.groupOpisAbsencji.PerformLayout();
            this.groupOpisSymbolu.ResumeLayout(false);
            this.groupOpisSymbolu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nazwaText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.symboltypuText)).EndInit();
            this.groupAktywny.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.aktywnydoDate)).EndInit();
            this.aktywnepozycjeGroup.ResumeLayout(false);
            this.aktywnepozycjeGroup.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.panelInfra4Buttons.ResumeLayout(false);
            this.panelInfra4Buttons.PerformLayout();
            this.panelOKAnuluj.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.infraBindingNavigator)).EndInit();
            this.infraBindingNavigator.ResumeLayout(false);
            this.infraBindingNavigator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceTypSkPl)).EndInit();
            this.ResumeLayout(false);
        }

        System.Boolean Infra.Standardy.IBazowyWywolaniaInfraMenu.Visible {
            get {
                return this.Visible;
            }
            set {
                this.Visible = value;
            }
        }

        void Infra.Standardy.IBazowyWywolaniaInfraMenu.Activate() {
            this.Activate();
        }
    }
}
