namespace Infra.GarmeTor.XKPSlowniki
{
    partial class KPSlKalendarze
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KPSlKalendarze));
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kpkalendDataSet = new Infra.GarmeTor.XKPSlowniki.KPKALENDDataSet();
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusDataAktualizacjiOpis = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusDataAktualizacji = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusOperatorOpis = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusOperator = new System.Windows.Forms.ToolStripStatusLabel();
            this.grid = new Infra.Formy.InfraTrueDbGrid();
            this.groupRok = new System.Windows.Forms.GroupBox();
            this.linkKopiowanieNowyRok = new System.Windows.Forms.LinkLabel();
            this.rokNumeric = new System.Windows.Forms.NumericUpDown();
            this.labelRok = new System.Windows.Forms.Label();
            this.panelInformacje = new System.Windows.Forms.Panel();
            this.tabOpis = new System.Windows.Forms.TabControl();
            this.tabpageCharakterystyka = new System.Windows.Forms.TabPage();
            this.groupAktywny = new System.Windows.Forms.GroupBox();
            this.aktywnydoDate = new Infra.Formy.InfraDateEdit();
            this.groupNormy = new System.Windows.Forms.GroupBox();
            this.normamaxtygXkpMask = new Infra.GarmeTor.XKP.Kontrolki.XKPMaskTextBox();
            this.labelNormaMaxTyg = new System.Windows.Forms.Label();
            this.normaodpocztygXkpMask = new Infra.GarmeTor.XKP.Kontrolki.XKPMaskTextBox();
            this.normaodpoczdobXkpMask = new Infra.GarmeTor.XKP.Kontrolki.XKPMaskTextBox();
            this.normasredtygXkpMask = new Infra.GarmeTor.XKP.Kontrolki.XKPMaskTextBox();
            this.normamaxdobXkpMask = new Infra.GarmeTor.XKP.Kontrolki.XKPMaskTextBox();
            this.normapodstdobXkpMask = new Infra.GarmeTor.XKP.Kontrolki.XKPMaskTextBox();
            this.label = new System.Windows.Forms.Label();
            this.dniwolneNumbers = new Infra.Formy.NumbersTextBox();
            this.dniroboczeNumbers = new Infra.Formy.NumbersTextBox();
            this.labelCykle = new System.Windows.Forms.Label();
            this.linia = new System.Windows.Forms.GroupBox();
            this.labelNormaOdpoczTyg = new System.Windows.Forms.Label();
            this.labelNormaOdpoczDob = new System.Windows.Forms.Label();
            this.labelNormaSredTyg = new System.Windows.Forms.Label();
            this.labelNormaMaxDob = new System.Windows.Forms.Label();
            this.labelNormaPodstDob = new System.Windows.Forms.Label();
            this.labelDzienWolny = new System.Windows.Forms.Label();
            this.dzienwolnyCombo = new Infra.Formy.InfraCombo();
            this.groupOkresRozliczeniowy = new System.Windows.Forms.GroupBox();
            this.dlugokresuNumbers = new Infra.Formy.NumbersTextBox();
            this.labelJednOkresu = new System.Windows.Forms.Label();
            this.labelDlugOkresu = new System.Windows.Forms.Label();
            this.jednokresuCombo = new Infra.Formy.InfraCombo();
            this.groupOpisSymbolu = new System.Windows.Forms.GroupBox();
            this.labelSystem = new System.Windows.Forms.Label();
            this.systemczasupracyCombo = new Infra.Formy.InfraCombo();
            this.wzorcowyCheckBox = new Infra.Formy.InfraCheckBox();
            this.nazwaText = new Infra.Formy.InfraTextBox();
            this.labelNazwa = new System.Windows.Forms.Label();
            this.tabpageNormyDobowe = new System.Windows.Forms.TabPage();
            this.tabpageRozklad = new System.Windows.Forms.TabPage();
            this.aktywnepozycjeGroup = new System.Windows.Forms.GroupBox();
            this.wszystkiepozycjeRadio = new System.Windows.Forms.RadioButton();
            this.aktywnewokresieRadio = new System.Windows.Forms.RadioButton();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.panelInfraButtons = new System.Windows.Forms.Panel();
            this.panelRozkladViewButtons = new System.Windows.Forms.Panel();
            this.panelDopiszZmienUsun = new System.Windows.Forms.Panel();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonUsun = new System.Windows.Forms.Button();
            this.buttonZmien = new System.Windows.Forms.Button();
            this.buttonDopisz = new System.Windows.Forms.Button();
            this.buttonBlokuj = new System.Windows.Forms.Button();
            this.buttonKopiuj = new System.Windows.Forms.Button();
            this.filterCheckBox = new Infra.Formy.FilterCheckBox();
            this.panelOKAnuluj = new System.Windows.Forms.Panel();
            this.buttonEdycjaOK = new System.Windows.Forms.Button();
            this.buttonEdycjaAnuluj = new System.Windows.Forms.Button();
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
            this.bindingSourceKPKalenNorRok = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourceKPKalenDaty = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kpkalendDataSet)).BeginInit();
            this.toolStripContainer.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.groupRok.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rokNumeric)).BeginInit();
            this.panelInformacje.SuspendLayout();
            this.tabOpis.SuspendLayout();
            this.tabpageCharakterystyka.SuspendLayout();
            this.groupAktywny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.aktywnydoDate)).BeginInit();
            this.groupNormy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.normamaxtygXkpMask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.normaodpocztygXkpMask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.normaodpoczdobXkpMask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.normasredtygXkpMask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.normamaxdobXkpMask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.normapodstdobXkpMask)).BeginInit();
            this.groupOkresRozliczeniowy.SuspendLayout();
            this.groupOpisSymbolu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nazwaText)).BeginInit();
            this.aktywnepozycjeGroup.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.panelInfraButtons.SuspendLayout();
            this.panelDopiszZmienUsun.SuspendLayout();
            this.panelOKAnuluj.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraBindingNavigator)).BeginInit();
            this.infraBindingNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceKPKalenNorRok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceKPKalenDaty)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource
            // 
            this.bindingSource.DataMember = "KPSlKalen";
            this.bindingSource.DataSource = this.kpkalendDataSet;
            // 
            // kpkalendDataSet
            // 
            this.kpkalendDataSet.DataSetName = "RefKPKALENDDataSet";
            this.kpkalendDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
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
            this.toolStripContainer.ContentPanel.Controls.Add(this.grid);
            this.toolStripContainer.ContentPanel.Controls.Add(this.groupRok);
            this.toolStripContainer.ContentPanel.Controls.Add(this.panelInformacje);
            this.toolStripContainer.ContentPanel.Controls.Add(this.aktywnepozycjeGroup);
            this.toolStripContainer.ContentPanel.Controls.Add(this.panelButtons);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(959, 656);
            this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer.Name = "toolStripContainer";
            this.toolStripContainer.Size = new System.Drawing.Size(959, 703);
            this.toolStripContainer.TabIndex = 1;
            this.toolStripContainer.Text = "toolStripContainer1";
            // 
            // toolStripContainer.TopToolStripPanel
            // 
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
            this.statusStrip.Size = new System.Drawing.Size(959, 22);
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
            this.grid.Location = new System.Drawing.Point(0, 71);
            this.grid.MaintainRowCurrency = true;
            this.grid.MultiSelect = C1.Win.C1TrueDBGrid.MultiSelectEnum.None;
            this.grid.Name = "grid";
            this.grid.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.grid.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.grid.PreviewInfo.ZoomFactor = 75D;
            this.grid.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("grid.PrintInfo.PageSettings")));
            this.grid.Size = new System.Drawing.Size(402, 544);
            this.grid.TabIndex = 8;
            this.grid.Text = "infraTrueDbGrid1";
            this.grid.PropBag = resources.GetString("grid.PropBag");
            // 
            // groupRok
            // 
            this.groupRok.Controls.Add(this.linkKopiowanieNowyRok);
            this.groupRok.Controls.Add(this.rokNumeric);
            this.groupRok.Controls.Add(this.labelRok);
            this.groupRok.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupRok.Location = new System.Drawing.Point(0, 35);
            this.groupRok.Name = "groupRok";
            this.groupRok.Size = new System.Drawing.Size(402, 36);
            this.groupRok.TabIndex = 7;
            this.groupRok.TabStop = false;
            // 
            // linkKopiowanieNowyRok
            // 
            this.linkKopiowanieNowyRok.AutoSize = true;
            this.linkKopiowanieNowyRok.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkKopiowanieNowyRok.Location = new System.Drawing.Point(128, 15);
            this.linkKopiowanieNowyRok.Name = "linkKopiowanieNowyRok";
            this.linkKopiowanieNowyRok.Size = new System.Drawing.Size(179, 13);
            this.linkKopiowanieNowyRok.TabIndex = 3;
            this.linkKopiowanieNowyRok.TabStop = true;
            this.linkKopiowanieNowyRok.Text = "kopiowanie definicji do nowego roku";
            // 
            // rokNumeric
            // 
            this.rokNumeric.Location = new System.Drawing.Point(61, 11);
            this.rokNumeric.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.rokNumeric.Minimum = new decimal(new int[] {
            1900,
            0,
            0,
            0});
            this.rokNumeric.Name = "rokNumeric";
            this.rokNumeric.Size = new System.Drawing.Size(64, 20);
            this.rokNumeric.TabIndex = 2;
            this.rokNumeric.TabStop = false;
            this.rokNumeric.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            // 
            // labelRok
            // 
            this.labelRok.AutoSize = true;
            this.labelRok.Location = new System.Drawing.Point(23, 15);
            this.labelRok.Name = "labelRok";
            this.labelRok.Size = new System.Drawing.Size(27, 13);
            this.labelRok.TabIndex = 1;
            this.labelRok.Text = "Rok";
            // 
            // panelInformacje
            // 
            this.panelInformacje.Controls.Add(this.tabOpis);
            this.panelInformacje.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelInformacje.Location = new System.Drawing.Point(402, 35);
            this.panelInformacje.Name = "panelInformacje";
            this.panelInformacje.Size = new System.Drawing.Size(557, 580);
            this.panelInformacje.TabIndex = 5;
            // 
            // tabOpis
            // 
            this.tabOpis.Controls.Add(this.tabpageCharakterystyka);
            this.tabOpis.Controls.Add(this.tabpageNormyDobowe);
            this.tabOpis.Controls.Add(this.tabpageRozklad);
            this.tabOpis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabOpis.Location = new System.Drawing.Point(0, 0);
            this.tabOpis.Name = "tabOpis";
            this.tabOpis.SelectedIndex = 0;
            this.tabOpis.Size = new System.Drawing.Size(557, 580);
            this.tabOpis.TabIndex = 0;
            this.tabOpis.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabOpis_Selecting);
            this.tabOpis.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabOpis_Deselecting);
            // 
            // tabpageCharakterystyka
            // 
            this.tabpageCharakterystyka.Controls.Add(this.groupAktywny);
            this.tabpageCharakterystyka.Controls.Add(this.groupNormy);
            this.tabpageCharakterystyka.Controls.Add(this.groupOkresRozliczeniowy);
            this.tabpageCharakterystyka.Controls.Add(this.groupOpisSymbolu);
            this.tabpageCharakterystyka.Location = new System.Drawing.Point(4, 22);
            this.tabpageCharakterystyka.Name = "tabpageCharakterystyka";
            this.tabpageCharakterystyka.Padding = new System.Windows.Forms.Padding(3);
            this.tabpageCharakterystyka.Size = new System.Drawing.Size(549, 554);
            this.tabpageCharakterystyka.TabIndex = 0;
            this.tabpageCharakterystyka.Text = "Charakterystyka";
            this.tabpageCharakterystyka.UseVisualStyleBackColor = true;
            // 
            // groupAktywny
            // 
            this.groupAktywny.Controls.Add(this.aktywnydoDate);
            this.groupAktywny.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupAktywny.Location = new System.Drawing.Point(3, 494);
            this.groupAktywny.Name = "groupAktywny";
            this.groupAktywny.Size = new System.Drawing.Size(543, 57);
            this.groupAktywny.TabIndex = 7;
            this.groupAktywny.TabStop = false;
            this.groupAktywny.Text = "aktywny do dnia";
            // 
            // aktywnydoDate
            // 
            this.aktywnydoDate._NazwaPola = "";
            this.aktywnydoDate._Wymagane = false;
            this.aktywnydoDate.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.aktywnydoDate.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.aktywnydoDate.EmptyAsNull = true;
            this.aktywnydoDate.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(18));
            this.aktywnydoDate.Location = new System.Drawing.Point(162, 19);
            this.aktywnydoDate.Name = "aktywnydoDate";
            this.aktywnydoDate.Size = new System.Drawing.Size(130, 20);
            this.aktywnydoDate.TabIndex = 0;
            this.aktywnydoDate.Tag = null;
            this.aktywnydoDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // groupNormy
            // 
            this.groupNormy.Controls.Add(this.normamaxtygXkpMask);
            this.groupNormy.Controls.Add(this.labelNormaMaxTyg);
            this.groupNormy.Controls.Add(this.normaodpocztygXkpMask);
            this.groupNormy.Controls.Add(this.normaodpoczdobXkpMask);
            this.groupNormy.Controls.Add(this.normasredtygXkpMask);
            this.groupNormy.Controls.Add(this.normamaxdobXkpMask);
            this.groupNormy.Controls.Add(this.normapodstdobXkpMask);
            this.groupNormy.Controls.Add(this.label);
            this.groupNormy.Controls.Add(this.dniwolneNumbers);
            this.groupNormy.Controls.Add(this.dniroboczeNumbers);
            this.groupNormy.Controls.Add(this.labelCykle);
            this.groupNormy.Controls.Add(this.linia);
            this.groupNormy.Controls.Add(this.labelNormaOdpoczTyg);
            this.groupNormy.Controls.Add(this.labelNormaOdpoczDob);
            this.groupNormy.Controls.Add(this.labelNormaSredTyg);
            this.groupNormy.Controls.Add(this.labelNormaMaxDob);
            this.groupNormy.Controls.Add(this.labelNormaPodstDob);
            this.groupNormy.Controls.Add(this.labelDzienWolny);
            this.groupNormy.Controls.Add(this.dzienwolnyCombo);
            this.groupNormy.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupNormy.Location = new System.Drawing.Point(3, 219);
            this.groupNormy.Name = "groupNormy";
            this.groupNormy.Size = new System.Drawing.Size(543, 275);
            this.groupNormy.TabIndex = 6;
            this.groupNormy.TabStop = false;
            this.groupNormy.Text = "normy dla pełnego wymiaru czasu pracy";
            // 
            // normamaxtygXkpMask
            // 
            this.normamaxtygXkpMask._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.normamaxtygXkpMask._NazwaPola = "maksymalna tygodniowa";
            this.normamaxtygXkpMask._PoleWymagane = false;
            this.normamaxtygXkpMask._PowiekszajPierwszaLitere = false;
            this.normamaxtygXkpMask.EditMask = "00:00";
            this.normamaxtygXkpMask.EmptyText = "00:00";
            this.normamaxtygXkpMask.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.normamaxtygXkpMask.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.normamaxtygXkpMask.ErrorInfo.ShowErrorMessage = false;
            this.normamaxtygXkpMask.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.normamaxtygXkpMask.Location = new System.Drawing.Point(162, 106);
            this.normamaxtygXkpMask.MaskInfo.PromptChar = '0';
            this.normamaxtygXkpMask.Name = "normamaxtygXkpMask";
            this.normamaxtygXkpMask.NullText = "00:00";
            this.normamaxtygXkpMask.Size = new System.Drawing.Size(129, 20);
            this.normamaxtygXkpMask.TabIndex = 20;
            this.normamaxtygXkpMask.Tag = null;
            this.normamaxtygXkpMask.Text = "00:00";
            this.normamaxtygXkpMask.TextDetached = true;
            this.normamaxtygXkpMask.ValueXKP = "00:00";
            this.normamaxtygXkpMask.XKPMask = Infra.GarmeTor.XKP.Kontrolki.XKPMaskTextBox.XKPMaskEnum.TimeHHMM;
            this.normamaxtygXkpMask.YMDPresentation = new Infra.GarmeTor.XKP.Kontrolki.PresentationYMD(Infra.GarmeTor.XKP.Kontrolki.YMD_DescriptionEnum.empty, new Infra.GarmeTor.XKP.Kontrolki.FigureYMD(false, false, false));
            // 
            // labelNormaMaxTyg
            // 
            this.labelNormaMaxTyg.AutoSize = true;
            this.labelNormaMaxTyg.Location = new System.Drawing.Point(35, 110);
            this.labelNormaMaxTyg.Name = "labelNormaMaxTyg";
            this.labelNormaMaxTyg.Size = new System.Drawing.Size(122, 13);
            this.labelNormaMaxTyg.TabIndex = 33;
            this.labelNormaMaxTyg.Text = "maksymalna tygodniowa";
            // 
            // normaodpocztygXkpMask
            // 
            this.normaodpocztygXkpMask._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.normaodpocztygXkpMask._NazwaPola = "odpoczynek tygodniowy";
            this.normaodpocztygXkpMask._PoleWymagane = false;
            this.normaodpocztygXkpMask._PowiekszajPierwszaLitere = false;
            this.normaodpocztygXkpMask.EditMask = "00:00";
            this.normaodpocztygXkpMask.EmptyText = "00:00";
            this.normaodpocztygXkpMask.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.normaodpocztygXkpMask.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.normaodpocztygXkpMask.ErrorInfo.ShowErrorMessage = false;
            this.normaodpocztygXkpMask.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.normaodpocztygXkpMask.Location = new System.Drawing.Point(162, 184);
            this.normaodpocztygXkpMask.MaskInfo.PromptChar = '0';
            this.normaodpocztygXkpMask.Name = "normaodpocztygXkpMask";
            this.normaodpocztygXkpMask.NullText = "00:00";
            this.normaodpocztygXkpMask.Size = new System.Drawing.Size(129, 20);
            this.normaodpocztygXkpMask.TabIndex = 25;
            this.normaodpocztygXkpMask.Tag = null;
            this.normaodpocztygXkpMask.Text = "00:00";
            this.normaodpocztygXkpMask.TextDetached = true;
            this.normaodpocztygXkpMask.ValueXKP = "00:00";
            this.normaodpocztygXkpMask.XKPMask = Infra.GarmeTor.XKP.Kontrolki.XKPMaskTextBox.XKPMaskEnum.TimeHHMM;
            this.normaodpocztygXkpMask.YMDPresentation = new Infra.GarmeTor.XKP.Kontrolki.PresentationYMD(Infra.GarmeTor.XKP.Kontrolki.YMD_DescriptionEnum.empty, new Infra.GarmeTor.XKP.Kontrolki.FigureYMD(false, false, false));
            // 
            // normaodpoczdobXkpMask
            // 
            this.normaodpoczdobXkpMask._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.normaodpoczdobXkpMask._NazwaPola = "odpoczynek dobowy";
            this.normaodpoczdobXkpMask._PoleWymagane = false;
            this.normaodpoczdobXkpMask._PowiekszajPierwszaLitere = false;
            this.normaodpoczdobXkpMask.EditMask = "00:00";
            this.normaodpoczdobXkpMask.EmptyText = "00:00";
            this.normaodpoczdobXkpMask.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.normaodpoczdobXkpMask.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.normaodpoczdobXkpMask.ErrorInfo.ShowErrorMessage = false;
            this.normaodpoczdobXkpMask.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.normaodpoczdobXkpMask.Location = new System.Drawing.Point(162, 158);
            this.normaodpoczdobXkpMask.MaskInfo.PromptChar = '0';
            this.normaodpoczdobXkpMask.Name = "normaodpoczdobXkpMask";
            this.normaodpoczdobXkpMask.NullText = "00:00";
            this.normaodpoczdobXkpMask.Size = new System.Drawing.Size(129, 20);
            this.normaodpoczdobXkpMask.TabIndex = 23;
            this.normaodpoczdobXkpMask.Tag = null;
            this.normaodpoczdobXkpMask.Text = "00:00";
            this.normaodpoczdobXkpMask.TextDetached = true;
            this.normaodpoczdobXkpMask.ValueXKP = "00:00";
            this.normaodpoczdobXkpMask.XKPMask = Infra.GarmeTor.XKP.Kontrolki.XKPMaskTextBox.XKPMaskEnum.TimeHHMM;
            this.normaodpoczdobXkpMask.YMDPresentation = new Infra.GarmeTor.XKP.Kontrolki.PresentationYMD(Infra.GarmeTor.XKP.Kontrolki.YMD_DescriptionEnum.empty, new Infra.GarmeTor.XKP.Kontrolki.FigureYMD(false, false, false));
            // 
            // normasredtygXkpMask
            // 
            this.normasredtygXkpMask._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.normasredtygXkpMask._NazwaPola = "średnia tygodniowa";
            this.normasredtygXkpMask._PoleWymagane = false;
            this.normasredtygXkpMask._PowiekszajPierwszaLitere = false;
            this.normasredtygXkpMask.EditMask = "00:00";
            this.normasredtygXkpMask.EmptyText = "00:00";
            this.normasredtygXkpMask.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.normasredtygXkpMask.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.normasredtygXkpMask.ErrorInfo.ShowErrorMessage = false;
            this.normasredtygXkpMask.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.normasredtygXkpMask.Location = new System.Drawing.Point(162, 132);
            this.normasredtygXkpMask.MaskInfo.PromptChar = '0';
            this.normasredtygXkpMask.Name = "normasredtygXkpMask";
            this.normasredtygXkpMask.NullText = "00:00";
            this.normasredtygXkpMask.Size = new System.Drawing.Size(129, 20);
            this.normasredtygXkpMask.TabIndex = 21;
            this.normasredtygXkpMask.Tag = null;
            this.normasredtygXkpMask.Text = "00:00";
            this.normasredtygXkpMask.TextDetached = true;
            this.normasredtygXkpMask.ValueXKP = "00:00";
            this.normasredtygXkpMask.XKPMask = Infra.GarmeTor.XKP.Kontrolki.XKPMaskTextBox.XKPMaskEnum.TimeHHMM;
            this.normasredtygXkpMask.YMDPresentation = new Infra.GarmeTor.XKP.Kontrolki.PresentationYMD(Infra.GarmeTor.XKP.Kontrolki.YMD_DescriptionEnum.empty, new Infra.GarmeTor.XKP.Kontrolki.FigureYMD(false, false, false));
            // 
            // normamaxdobXkpMask
            // 
            this.normamaxdobXkpMask._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.normamaxdobXkpMask._NazwaPola = "maksymalna dobowa";
            this.normamaxdobXkpMask._PoleWymagane = false;
            this.normamaxdobXkpMask._PowiekszajPierwszaLitere = false;
            this.normamaxdobXkpMask.EditMask = "00:00";
            this.normamaxdobXkpMask.EmptyText = "00:00";
            this.normamaxdobXkpMask.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.normamaxdobXkpMask.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.normamaxdobXkpMask.ErrorInfo.ShowErrorMessage = false;
            this.normamaxdobXkpMask.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.normamaxdobXkpMask.Location = new System.Drawing.Point(162, 80);
            this.normamaxdobXkpMask.MaskInfo.PromptChar = '0';
            this.normamaxdobXkpMask.Name = "normamaxdobXkpMask";
            this.normamaxdobXkpMask.NullText = "00:00";
            this.normamaxdobXkpMask.Size = new System.Drawing.Size(129, 20);
            this.normamaxdobXkpMask.TabIndex = 19;
            this.normamaxdobXkpMask.Tag = null;
            this.normamaxdobXkpMask.Text = "00:00";
            this.normamaxdobXkpMask.TextDetached = true;
            this.normamaxdobXkpMask.ValueXKP = "00:00";
            this.normamaxdobXkpMask.XKPMask = Infra.GarmeTor.XKP.Kontrolki.XKPMaskTextBox.XKPMaskEnum.TimeHHMM;
            this.normamaxdobXkpMask.YMDPresentation = new Infra.GarmeTor.XKP.Kontrolki.PresentationYMD(Infra.GarmeTor.XKP.Kontrolki.YMD_DescriptionEnum.empty, new Infra.GarmeTor.XKP.Kontrolki.FigureYMD(false, false, false));
            // 
            // normapodstdobXkpMask
            // 
            this.normapodstdobXkpMask._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.normapodstdobXkpMask._NazwaPola = "podstawowa dobowa";
            this.normapodstdobXkpMask._PoleWymagane = false;
            this.normapodstdobXkpMask._PowiekszajPierwszaLitere = false;
            this.normapodstdobXkpMask.EditMask = "00:00";
            this.normapodstdobXkpMask.EmptyText = "00:00";
            this.normapodstdobXkpMask.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.normapodstdobXkpMask.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.normapodstdobXkpMask.ErrorInfo.ShowErrorMessage = false;
            this.normapodstdobXkpMask.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.normapodstdobXkpMask.Location = new System.Drawing.Point(162, 54);
            this.normapodstdobXkpMask.MaskInfo.PromptChar = '0';
            this.normapodstdobXkpMask.Name = "normapodstdobXkpMask";
            this.normapodstdobXkpMask.NullText = "00:00";
            this.normapodstdobXkpMask.Size = new System.Drawing.Size(129, 20);
            this.normapodstdobXkpMask.TabIndex = 17;
            this.normapodstdobXkpMask.Tag = null;
            this.normapodstdobXkpMask.Text = "00:00";
            this.normapodstdobXkpMask.TextDetached = true;
            this.normapodstdobXkpMask.ValueXKP = "00:00";
            this.normapodstdobXkpMask.XKPMask = Infra.GarmeTor.XKP.Kontrolki.XKPMaskTextBox.XKPMaskEnum.TimeHHMM;
            this.normapodstdobXkpMask.YMDPresentation = new Infra.GarmeTor.XKP.Kontrolki.PresentationYMD(Infra.GarmeTor.XKP.Kontrolki.YMD_DescriptionEnum.empty, new Infra.GarmeTor.XKP.Kontrolki.FigureYMD(false, false, false));
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point(220, 245);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(12, 13);
            this.label.TabIndex = 31;
            this.label.Text = "/";
            // 
            // dniwolneNumbers
            // 
            this.dniwolneNumbers._NazwaPola = "";
            this.dniwolneNumbers.FieldReference = "";
            this.dniwolneNumbers.Location = new System.Drawing.Point(236, 241);
            this.dniwolneNumbers.MaxLength = 3;
            this.dniwolneNumbers.Name = "dniwolneNumbers";
            this.dniwolneNumbers.Size = new System.Drawing.Size(55, 20);
            this.dniwolneNumbers.TabIndex = 30;
            // 
            // dniroboczeNumbers
            // 
            this.dniroboczeNumbers._NazwaPola = "";
            this.dniroboczeNumbers.FieldReference = "";
            this.dniroboczeNumbers.Location = new System.Drawing.Point(162, 241);
            this.dniroboczeNumbers.MaxLength = 3;
            this.dniroboczeNumbers.Name = "dniroboczeNumbers";
            this.dniroboczeNumbers.Size = new System.Drawing.Size(54, 20);
            this.dniroboczeNumbers.TabIndex = 29;
            // 
            // labelCykle
            // 
            this.labelCykle.AutoSize = true;
            this.labelCykle.Location = new System.Drawing.Point(38, 223);
            this.labelCykle.Name = "labelCykle";
            this.labelCykle.Size = new System.Drawing.Size(256, 13);
            this.labelCykle.TabIndex = 28;
            this.labelCykle.Text = "cykle powtórzeń - liczba dni roboczych / dni wolnych";
            // 
            // linia
            // 
            this.linia.Location = new System.Drawing.Point(41, 209);
            this.linia.Name = "linia";
            this.linia.Size = new System.Drawing.Size(376, 7);
            this.linia.TabIndex = 27;
            this.linia.TabStop = false;
            // 
            // labelNormaOdpoczTyg
            // 
            this.labelNormaOdpoczTyg.AutoSize = true;
            this.labelNormaOdpoczTyg.Location = new System.Drawing.Point(36, 188);
            this.labelNormaOdpoczTyg.Name = "labelNormaOdpoczTyg";
            this.labelNormaOdpoczTyg.Size = new System.Drawing.Size(121, 13);
            this.labelNormaOdpoczTyg.TabIndex = 26;
            this.labelNormaOdpoczTyg.Text = "odpoczynek tygodniowy";
            // 
            // labelNormaOdpoczDob
            // 
            this.labelNormaOdpoczDob.AutoSize = true;
            this.labelNormaOdpoczDob.Location = new System.Drawing.Point(52, 162);
            this.labelNormaOdpoczDob.Name = "labelNormaOdpoczDob";
            this.labelNormaOdpoczDob.Size = new System.Drawing.Size(105, 13);
            this.labelNormaOdpoczDob.TabIndex = 24;
            this.labelNormaOdpoczDob.Text = "odpoczynek dobowy";
            // 
            // labelNormaSredTyg
            // 
            this.labelNormaSredTyg.AutoSize = true;
            this.labelNormaSredTyg.Location = new System.Drawing.Point(59, 136);
            this.labelNormaSredTyg.Name = "labelNormaSredTyg";
            this.labelNormaSredTyg.Size = new System.Drawing.Size(98, 13);
            this.labelNormaSredTyg.TabIndex = 22;
            this.labelNormaSredTyg.Text = "średnia tygodniowa";
            // 
            // labelNormaMaxDob
            // 
            this.labelNormaMaxDob.AutoSize = true;
            this.labelNormaMaxDob.Location = new System.Drawing.Point(51, 84);
            this.labelNormaMaxDob.Name = "labelNormaMaxDob";
            this.labelNormaMaxDob.Size = new System.Drawing.Size(106, 13);
            this.labelNormaMaxDob.TabIndex = 20;
            this.labelNormaMaxDob.Text = "maksymalna dobowa";
            // 
            // labelNormaPodstDob
            // 
            this.labelNormaPodstDob.AutoSize = true;
            this.labelNormaPodstDob.Location = new System.Drawing.Point(49, 58);
            this.labelNormaPodstDob.Name = "labelNormaPodstDob";
            this.labelNormaPodstDob.Size = new System.Drawing.Size(108, 13);
            this.labelNormaPodstDob.TabIndex = 18;
            this.labelNormaPodstDob.Text = "podstawowa dobowa";
            // 
            // labelDzienWolny
            // 
            this.labelDzienWolny.AutoSize = true;
            this.labelDzienWolny.Location = new System.Drawing.Point(51, 31);
            this.labelDzienWolny.Name = "labelDzienWolny";
            this.labelDzienWolny.Size = new System.Drawing.Size(106, 13);
            this.labelDzienWolny.TabIndex = 16;
            this.labelDzienWolny.Text = "dzień wolny od pracy";
            // 
            // dzienwolnyCombo
            // 
            this.dzienwolnyCombo._NazwaPola = "";
            this.dzienwolnyCombo._PierwszaWartosc = -1;
            this.dzienwolnyCombo._Wymagane = false;
            this.dzienwolnyCombo.FormattingEnabled = true;
            this.dzienwolnyCombo.Location = new System.Drawing.Point(162, 27);
            this.dzienwolnyCombo.Name = "dzienwolnyCombo";
            this.dzienwolnyCombo.NullText = null;
            this.dzienwolnyCombo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.dzienwolnyCombo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.dzienwolnyCombo.Size = new System.Drawing.Size(129, 21);
            this.dzienwolnyCombo.TabIndex = 15;
            // 
            // groupOkresRozliczeniowy
            // 
            this.groupOkresRozliczeniowy.Controls.Add(this.dlugokresuNumbers);
            this.groupOkresRozliczeniowy.Controls.Add(this.labelJednOkresu);
            this.groupOkresRozliczeniowy.Controls.Add(this.labelDlugOkresu);
            this.groupOkresRozliczeniowy.Controls.Add(this.jednokresuCombo);
            this.groupOkresRozliczeniowy.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupOkresRozliczeniowy.Location = new System.Drawing.Point(3, 123);
            this.groupOkresRozliczeniowy.Name = "groupOkresRozliczeniowy";
            this.groupOkresRozliczeniowy.Size = new System.Drawing.Size(543, 96);
            this.groupOkresRozliczeniowy.TabIndex = 1;
            this.groupOkresRozliczeniowy.TabStop = false;
            this.groupOkresRozliczeniowy.Text = "okres rozliczeniowy";
            // 
            // dlugokresuNumbers
            // 
            this.dlugokresuNumbers._NazwaPola = "";
            this.dlugokresuNumbers.FieldReference = "";
            this.dlugokresuNumbers.Location = new System.Drawing.Point(162, 54);
            this.dlugokresuNumbers.Name = "dlugokresuNumbers";
            this.dlugokresuNumbers.Size = new System.Drawing.Size(129, 20);
            this.dlugokresuNumbers.TabIndex = 17;
            // 
            // labelJednOkresu
            // 
            this.labelJednOkresu.AutoSize = true;
            this.labelJednOkresu.Location = new System.Drawing.Point(69, 30);
            this.labelJednOkresu.Name = "labelJednOkresu";
            this.labelJednOkresu.Size = new System.Drawing.Size(88, 13);
            this.labelJednOkresu.TabIndex = 14;
            this.labelJednOkresu.Text = "jednostka okresu";
            // 
            // labelDlugOkresu
            // 
            this.labelDlugOkresu.AutoSize = true;
            this.labelDlugOkresu.Location = new System.Drawing.Point(76, 56);
            this.labelDlugOkresu.Name = "labelDlugOkresu";
            this.labelDlugOkresu.Size = new System.Drawing.Size(81, 13);
            this.labelDlugOkresu.TabIndex = 16;
            this.labelDlugOkresu.Text = "długość okresu";
            // 
            // jednokresuCombo
            // 
            this.jednokresuCombo._NazwaPola = "";
            this.jednokresuCombo._PierwszaWartosc = -1;
            this.jednokresuCombo._Wymagane = false;
            this.jednokresuCombo.FormattingEnabled = true;
            this.jednokresuCombo.Location = new System.Drawing.Point(162, 27);
            this.jednokresuCombo.Name = "jednokresuCombo";
            this.jednokresuCombo.NullText = null;
            this.jednokresuCombo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.jednokresuCombo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.jednokresuCombo.Size = new System.Drawing.Size(255, 21);
            this.jednokresuCombo.TabIndex = 15;
            // 
            // groupOpisSymbolu
            // 
            this.groupOpisSymbolu.Controls.Add(this.labelSystem);
            this.groupOpisSymbolu.Controls.Add(this.systemczasupracyCombo);
            this.groupOpisSymbolu.Controls.Add(this.wzorcowyCheckBox);
            this.groupOpisSymbolu.Controls.Add(this.nazwaText);
            this.groupOpisSymbolu.Controls.Add(this.labelNazwa);
            this.groupOpisSymbolu.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupOpisSymbolu.Location = new System.Drawing.Point(3, 3);
            this.groupOpisSymbolu.Name = "groupOpisSymbolu";
            this.groupOpisSymbolu.Size = new System.Drawing.Size(543, 120);
            this.groupOpisSymbolu.TabIndex = 0;
            this.groupOpisSymbolu.TabStop = false;
            this.groupOpisSymbolu.Text = "opis kalendarza";
            // 
            // labelSystem
            // 
            this.labelSystem.AutoSize = true;
            this.labelSystem.Location = new System.Drawing.Point(58, 81);
            this.labelSystem.Name = "labelSystem";
            this.labelSystem.Size = new System.Drawing.Size(99, 13);
            this.labelSystem.TabIndex = 13;
            this.labelSystem.Text = "system czasu pracy";
            // 
            // systemczasupracyCombo
            // 
            this.systemczasupracyCombo._NazwaPola = "";
            this.systemczasupracyCombo._PierwszaWartosc = -1;
            this.systemczasupracyCombo._Wymagane = false;
            this.systemczasupracyCombo.FormattingEnabled = true;
            this.systemczasupracyCombo.Location = new System.Drawing.Point(162, 78);
            this.systemczasupracyCombo.Name = "systemczasupracyCombo";
            this.systemczasupracyCombo.NullText = null;
            this.systemczasupracyCombo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.systemczasupracyCombo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.systemczasupracyCombo.Size = new System.Drawing.Size(255, 21);
            this.systemczasupracyCombo.TabIndex = 12;
            // 
            // wzorcowyCheckBox
            // 
            this.wzorcowyCheckBox._NazwaPola = "";
            this.wzorcowyCheckBox.AutoSize = true;
            this.wzorcowyCheckBox.Location = new System.Drawing.Point(162, 55);
            this.wzorcowyCheckBox.Name = "wzorcowyCheckBox";
            this.wzorcowyCheckBox.ReadOnly = false;
            this.wzorcowyCheckBox.Size = new System.Drawing.Size(122, 17);
            this.wzorcowyCheckBox.TabIndex = 11;
            this.wzorcowyCheckBox.Text = "kalendarz wzorcowy";
            this.wzorcowyCheckBox.UseVisualStyleBackColor = true;
            // 
            // nazwaText
            // 
            this.nazwaText._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.nazwaText._NazwaPola = "nazwa składnika";
            this.nazwaText._PoleWymagane = false;
            this.nazwaText._PowiekszajPierwszaLitere = false;
            this.nazwaText.EditMask = null;
            this.nazwaText.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.nazwaText.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.nazwaText.ErrorInfo.ShowErrorMessage = false;
            this.nazwaText.Location = new System.Drawing.Point(162, 27);
            this.nazwaText.MaxLength = 35;
            this.nazwaText.Name = "nazwaText";
            this.nazwaText.NullText = null;
            this.nazwaText.Size = new System.Drawing.Size(257, 20);
            this.nazwaText.TabIndex = 10;
            this.nazwaText.Tag = null;
            this.nazwaText.Value = "";
            // 
            // labelNazwa
            // 
            this.labelNazwa.AutoSize = true;
            this.labelNazwa.Location = new System.Drawing.Point(64, 30);
            this.labelNazwa.Name = "labelNazwa";
            this.labelNazwa.Size = new System.Drawing.Size(93, 13);
            this.labelNazwa.TabIndex = 3;
            this.labelNazwa.Text = "nazwa kalendarza";
            // 
            // tabpageNormyDobowe
            // 
            this.tabpageNormyDobowe.Location = new System.Drawing.Point(4, 22);
            this.tabpageNormyDobowe.Name = "tabpageNormyDobowe";
            this.tabpageNormyDobowe.Padding = new System.Windows.Forms.Padding(3);
            this.tabpageNormyDobowe.Size = new System.Drawing.Size(523, 554);
            this.tabpageNormyDobowe.TabIndex = 1;
            this.tabpageNormyDobowe.Text = "Normy dobowe";
            this.tabpageNormyDobowe.UseVisualStyleBackColor = true;
            // 
            // tabpageRozklad
            // 
            this.tabpageRozklad.Location = new System.Drawing.Point(4, 22);
            this.tabpageRozklad.Name = "tabpageRozklad";
            this.tabpageRozklad.Padding = new System.Windows.Forms.Padding(3);
            this.tabpageRozklad.Size = new System.Drawing.Size(523, 554);
            this.tabpageRozklad.TabIndex = 2;
            this.tabpageRozklad.Text = "Rozkład";
            this.tabpageRozklad.UseVisualStyleBackColor = true;
            // 
            // aktywnepozycjeGroup
            // 
            this.aktywnepozycjeGroup.Controls.Add(this.wszystkiepozycjeRadio);
            this.aktywnepozycjeGroup.Controls.Add(this.aktywnewokresieRadio);
            this.aktywnepozycjeGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.aktywnepozycjeGroup.Location = new System.Drawing.Point(0, 0);
            this.aktywnepozycjeGroup.Name = "aktywnepozycjeGroup";
            this.aktywnepozycjeGroup.Size = new System.Drawing.Size(959, 35);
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
            this.wszystkiepozycjeRadio.Text = "wszystkie pozycje";
            this.wszystkiepozycjeRadio.UseVisualStyleBackColor = true;
            // 
            // aktywnewokresieRadio
            // 
            this.aktywnewokresieRadio.AutoSize = true;
            this.aktywnewokresieRadio.Checked = true;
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
            this.panelButtons.Controls.Add(this.panelInfraButtons);
            this.panelButtons.Controls.Add(this.panelOKAnuluj);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 615);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(959, 41);
            this.panelButtons.TabIndex = 0;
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
            // panelInfraButtons
            // 
            this.panelInfraButtons.Controls.Add(this.panelRozkladViewButtons);
            this.panelInfraButtons.Controls.Add(this.panelDopiszZmienUsun);
            this.panelInfraButtons.Controls.Add(this.filterCheckBox);
            this.panelInfraButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelInfraButtons.Location = new System.Drawing.Point(0, 0);
            this.panelInfraButtons.Name = "panelInfraButtons";
            this.panelInfraButtons.Size = new System.Drawing.Size(787, 41);
            this.panelInfraButtons.TabIndex = 7;
            // 
            // panelRozkladViewButtons
            // 
            this.panelRozkladViewButtons.AutoSize = true;
            this.panelRozkladViewButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRozkladViewButtons.Location = new System.Drawing.Point(268, 0);
            this.panelRozkladViewButtons.MinimumSize = new System.Drawing.Size(29, 10);
            this.panelRozkladViewButtons.Name = "panelRozkladViewButtons";
            this.panelRozkladViewButtons.Size = new System.Drawing.Size(29, 41);
            this.panelRozkladViewButtons.TabIndex = 2;
            // 
            // panelDopiszZmienUsun
            // 
            this.panelDopiszZmienUsun.Controls.Add(this.buttonOK);
            this.panelDopiszZmienUsun.Controls.Add(this.buttonUsun);
            this.panelDopiszZmienUsun.Controls.Add(this.buttonZmien);
            this.panelDopiszZmienUsun.Controls.Add(this.buttonDopisz);
            this.panelDopiszZmienUsun.Controls.Add(this.buttonBlokuj);
            this.panelDopiszZmienUsun.Controls.Add(this.buttonKopiuj);
            this.panelDopiszZmienUsun.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelDopiszZmienUsun.Location = new System.Drawing.Point(297, 0);
            this.panelDopiszZmienUsun.Name = "panelDopiszZmienUsun";
            this.panelDopiszZmienUsun.Size = new System.Drawing.Size(490, 41);
            this.panelDopiszZmienUsun.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOK.Location = new System.Drawing.Point(3, 11);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonUsun
            // 
            this.buttonUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonUsun.Location = new System.Drawing.Point(408, 11);
            this.buttonUsun.Name = "buttonUsun";
            this.buttonUsun.Size = new System.Drawing.Size(75, 23);
            this.buttonUsun.TabIndex = 7;
            this.buttonUsun.Text = "&Usuń";
            this.buttonUsun.UseVisualStyleBackColor = true;
            // 
            // buttonZmien
            // 
            this.buttonZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonZmien.Location = new System.Drawing.Point(327, 11);
            this.buttonZmien.Name = "buttonZmien";
            this.buttonZmien.Size = new System.Drawing.Size(75, 23);
            this.buttonZmien.TabIndex = 6;
            this.buttonZmien.Text = "&Zmień";
            this.buttonZmien.UseVisualStyleBackColor = true;
            // 
            // buttonDopisz
            // 
            this.buttonDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDopisz.Location = new System.Drawing.Point(246, 11);
            this.buttonDopisz.Name = "buttonDopisz";
            this.buttonDopisz.Size = new System.Drawing.Size(75, 23);
            this.buttonDopisz.TabIndex = 5;
            this.buttonDopisz.Text = "&Dopisz";
            this.buttonDopisz.UseVisualStyleBackColor = true;
            // 
            // buttonBlokuj
            // 
            this.buttonBlokuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonBlokuj.Location = new System.Drawing.Point(165, 11);
            this.buttonBlokuj.Name = "buttonBlokuj";
            this.buttonBlokuj.Size = new System.Drawing.Size(75, 23);
            this.buttonBlokuj.TabIndex = 4;
            this.buttonBlokuj.Text = "&Blokuj";
            this.buttonBlokuj.UseVisualStyleBackColor = true;
            // 
            // buttonKopiuj
            // 
            this.buttonKopiuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonKopiuj.Location = new System.Drawing.Point(84, 11);
            this.buttonKopiuj.Name = "buttonKopiuj";
            this.buttonKopiuj.Size = new System.Drawing.Size(75, 23);
            this.buttonKopiuj.TabIndex = 3;
            this.buttonKopiuj.Text = "&Kopiuj";
            this.buttonKopiuj.UseVisualStyleBackColor = true;
            // 
            // filterCheckBox
            // 
            this.filterCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.filterCheckBox.AutoSize = true;
            this.filterCheckBox.Grid = null;
            this.filterCheckBox.Location = new System.Drawing.Point(3, 14);
            this.filterCheckBox.Name = "filterCheckBox";
            this.filterCheckBox.Size = new System.Drawing.Size(94, 17);
            this.filterCheckBox.TabIndex = 0;
            this.filterCheckBox.TabStop = false;
            this.filterCheckBox.Text = "filtr kalendarze";
            this.filterCheckBox.UseVisualStyleBackColor = true;
            // 
            // panelOKAnuluj
            // 
            this.panelOKAnuluj.Controls.Add(this.buttonEdycjaOK);
            this.panelOKAnuluj.Controls.Add(this.buttonEdycjaAnuluj);
            this.panelOKAnuluj.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelOKAnuluj.Location = new System.Drawing.Point(787, 0);
            this.panelOKAnuluj.Name = "panelOKAnuluj";
            this.panelOKAnuluj.Size = new System.Drawing.Size(172, 41);
            this.panelOKAnuluj.TabIndex = 4;
            // 
            // buttonEdycjaOK
            // 
            this.buttonEdycjaOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonEdycjaOK.Location = new System.Drawing.Point(7, 11);
            this.buttonEdycjaOK.Name = "buttonEdycjaOK";
            this.buttonEdycjaOK.Size = new System.Drawing.Size(75, 23);
            this.buttonEdycjaOK.TabIndex = 1;
            this.buttonEdycjaOK.Text = "&OK";
            this.buttonEdycjaOK.UseVisualStyleBackColor = true;
            // 
            // buttonEdycjaAnuluj
            // 
            this.buttonEdycjaAnuluj.Location = new System.Drawing.Point(88, 11);
            this.buttonEdycjaAnuluj.Name = "buttonEdycjaAnuluj";
            this.buttonEdycjaAnuluj.Size = new System.Drawing.Size(75, 23);
            this.buttonEdycjaAnuluj.TabIndex = 2;
            this.buttonEdycjaAnuluj.Text = "&Anuluj";
            this.buttonEdycjaAnuluj.UseVisualStyleBackColor = true;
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
            this.bindingNavigatorAddNewItem.Enabled = false;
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
            this.bindingNavigatorDeleteItem.Enabled = false;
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
            // bindingSourceKPKalenNorRok
            // 
            this.bindingSourceKPKalenNorRok.DataMember = "KPSlKalen_KPKalenNorRok";
            this.bindingSourceKPKalenNorRok.DataSource = this.bindingSource;
            // 
            // bindingSourceKPKalenDaty
            // 
            this.bindingSourceKPKalenDaty.DataMember = "KPSlKalen_KPKalenDaty";
            this.bindingSourceKPKalenDaty.DataSource = this.bindingSource;
            // 
            // KPSlKalendarze
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(959, 703);
            this.Controls.Add(this.toolStripContainer);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(850, 710);
            this.Name = "KPSlKalendarze";
            this.Text = "Kalendarze";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kpkalendDataSet)).EndInit();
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
            this.groupRok.ResumeLayout(false);
            this.groupRok.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rokNumeric)).EndInit();
            this.panelInformacje.ResumeLayout(false);
            this.tabOpis.ResumeLayout(false);
            this.tabpageCharakterystyka.ResumeLayout(false);
            this.groupAktywny.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.aktywnydoDate)).EndInit();
            this.groupNormy.ResumeLayout(false);
            this.groupNormy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.normamaxtygXkpMask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.normaodpocztygXkpMask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.normaodpoczdobXkpMask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.normasredtygXkpMask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.normamaxdobXkpMask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.normapodstdobXkpMask)).EndInit();
            this.groupOkresRozliczeniowy.ResumeLayout(false);
            this.groupOkresRozliczeniowy.PerformLayout();
            this.groupOpisSymbolu.ResumeLayout(false);
            this.groupOpisSymbolu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nazwaText)).EndInit();
            this.aktywnepozycjeGroup.ResumeLayout(false);
            this.aktywnepozycjeGroup.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.panelInfraButtons.ResumeLayout(false);
            this.panelInfraButtons.PerformLayout();
            this.panelDopiszZmienUsun.ResumeLayout(false);
            this.panelOKAnuluj.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.infraBindingNavigator)).EndInit();
            this.infraBindingNavigator.ResumeLayout(false);
            this.infraBindingNavigator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceKPKalenNorRok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceKPKalenDaty)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion



        private System.Windows.Forms.BindingSource bindingSource;

        private System.Windows.Forms.ToolStripContainer toolStripContainer;        
        private System.Windows.Forms.Panel panelButtons;
        private Formy.InfraFormExtender infraFormExtender;
        private System.Windows.Forms.StatusStrip statusStrip;
        private Formy.InfraBindingNavigator infraBindingNavigator;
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
        private System.Windows.Forms.ToolStripStatusLabel statusDataAktualizacjiOpis;
        private System.Windows.Forms.ToolStripStatusLabel statusOperatorOpis;
        private System.Windows.Forms.ToolStripStatusLabel statusDataAktualizacji;
        private System.Windows.Forms.ToolStripStatusLabel statusOperator;
        private System.Windows.Forms.GroupBox aktywnepozycjeGroup;
        private System.Windows.Forms.RadioButton wszystkiepozycjeRadio;
        private System.Windows.Forms.RadioButton aktywnewokresieRadio;
        private System.Windows.Forms.Panel panelOKAnuluj;
        private System.Windows.Forms.Button buttonEdycjaOK;
        private System.Windows.Forms.Button buttonEdycjaAnuluj;
        private System.Windows.Forms.Panel panelInfraButtons;
        private Formy.FilterCheckBox filterCheckBox;
        private KPKALENDDataSet kpkalendDataSet;
        private System.Windows.Forms.Panel panelDopiszZmienUsun;
        private System.Windows.Forms.Button buttonZmien;
        private System.Windows.Forms.Button buttonDopisz;
        private System.Windows.Forms.Button buttonBlokuj;
        private System.Windows.Forms.Button buttonKopiuj;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonUsun;
        private Infra.Formy.InfraTrueDbGrid grid;
        private System.Windows.Forms.GroupBox groupRok;
        private System.Windows.Forms.NumericUpDown rokNumeric;
        private System.Windows.Forms.Label labelRok;
        private System.Windows.Forms.Panel panelInformacje;
        private System.Windows.Forms.TabControl tabOpis;
        private System.Windows.Forms.TabPage tabpageCharakterystyka;
        private System.Windows.Forms.GroupBox groupAktywny;
        private Formy.InfraDateEdit aktywnydoDate;
        private System.Windows.Forms.GroupBox groupNormy;
        private System.Windows.Forms.Label label;
        private Formy.NumbersTextBox dniwolneNumbers;
        private Formy.NumbersTextBox dniroboczeNumbers;
        private System.Windows.Forms.Label labelCykle;
        private System.Windows.Forms.GroupBox linia;
        private System.Windows.Forms.Label labelNormaOdpoczTyg;
        private System.Windows.Forms.Label labelNormaOdpoczDob;
        private System.Windows.Forms.Label labelNormaSredTyg;
        private System.Windows.Forms.Label labelNormaMaxDob;
        private System.Windows.Forms.Label labelNormaPodstDob;
        private System.Windows.Forms.Label labelDzienWolny;
        private Infra.Formy.InfraCombo dzienwolnyCombo;
        private System.Windows.Forms.GroupBox groupOkresRozliczeniowy;
        private Formy.NumbersTextBox dlugokresuNumbers;
        private System.Windows.Forms.Label labelJednOkresu;
        private System.Windows.Forms.Label labelDlugOkresu;
        private Infra.Formy.InfraCombo jednokresuCombo;
        private System.Windows.Forms.GroupBox groupOpisSymbolu;
        private System.Windows.Forms.Label labelSystem;
        private Infra.Formy.InfraCombo systemczasupracyCombo;
        private Infra.Formy.InfraCheckBox wzorcowyCheckBox;
        private Infra.Formy.InfraTextBox nazwaText;
        private System.Windows.Forms.Label labelNazwa;
        private System.Windows.Forms.BindingSource bindingSourceKPKalenNorRok;
        private System.Windows.Forms.BindingSource bindingSourceKPKalenDaty;
        private System.Windows.Forms.TabPage tabpageNormyDobowe;
        private XKP.Kontrolki.XKPMaskTextBox normapodstdobXkpMask;
        private XKP.Kontrolki.XKPMaskTextBox normamaxdobXkpMask;
        private XKP.Kontrolki.XKPMaskTextBox normaodpocztygXkpMask;
        private XKP.Kontrolki.XKPMaskTextBox normaodpoczdobXkpMask;
        private XKP.Kontrolki.XKPMaskTextBox normasredtygXkpMask;
        private System.Windows.Forms.TabPage tabpageRozklad;
        private System.Windows.Forms.Panel panelRozkladViewButtons;
        private XKP.Kontrolki.XKPMaskTextBox normamaxtygXkpMask;
        private System.Windows.Forms.Label labelNormaMaxTyg;
        private System.Windows.Forms.LinkLabel linkKopiowanieNowyRok;
    }
}
