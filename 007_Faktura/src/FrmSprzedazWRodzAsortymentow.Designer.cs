namespace Faktura
{
    partial class FrmSprzedazWRodzAsortymentow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSprzedazWRodzAsortymentow));
            C1.Win.C1List.Style style1 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style9 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style10 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style11 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style12 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style13 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style14 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style15 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style16 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style17 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style18 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style19 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style20 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style21 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style22 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style23 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style24 = new C1.Win.C1List.Style();
            this.cbxDrukFaktur = new System.Windows.Forms.CheckBox();
            this.bdsRejFakt = new System.Windows.Forms.BindingSource(this.components);
            this.dsRejFakt = new DSRejFakt();
            this.repRaportWyboru = new C1.Win.C1Report.C1Report();
            this.dsMelvoniaFakt = new DSMelvoniaFakt();
            this.bdsZaklady = new System.Windows.Forms.BindingSource(this.components);
            this.bdsMagazynyOd = new System.Windows.Forms.BindingSource(this.components);
            this.bdsMagazynyDo = new System.Windows.Forms.BindingSource(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbxDrukKorekt = new System.Windows.Forms.CheckBox();
            this.rbnTylkoZbiorowka = new System.Windows.Forms.RadioButton();
            this.rbnGrupujAsortymenty = new System.Windows.Forms.RadioButton();
            this.rbnWszystko = new System.Windows.Forms.RadioButton();
            this.tbxWyrCenDo = new System.Windows.Forms.TextBox();
            this.tbxIndeksDo = new System.Windows.Forms.TextBox();
            this.btnKaMaHelpOd = new System.Windows.Forms.Button();
            this.tbxWyrCenOd = new System.Windows.Forms.TextBox();
            this.tbxIndeksOd = new System.Windows.Forms.TextBox();
            this.rbnExcel = new System.Windows.Forms.RadioButton();
            this.rbnWydruk = new System.Windows.Forms.RadioButton();
            this.cbxWybranyKontrahent = new System.Windows.Forms.CheckBox();
            this.btnKaMaHelpDo = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.cbSMagDo = new Infra.Formy.InfraC1Combo();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cbSMagOd = new Infra.Formy.InfraC1Combo();
            this.tbxNazwaZakladu = new System.Windows.Forms.TextBox();
            this.cbSZakl = new Infra.Formy.InfraC1Combo();
            this.label2 = new System.Windows.Forms.Label();
            this.cbbRejestr = new Infra.Formy.InfraCombo();
            this.cbbRodzOd = new Infra.Formy.InfraCombo();
            this.bdsRodzOd = new System.Windows.Forms.BindingSource(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.cbbRodzDo = new Infra.Formy.InfraCombo();
            this.bdsRodzDo = new System.Windows.Forms.BindingSource(this.components);
            this.repDetale = new C1.Win.C1Report.C1Report();
            this.cbxSyKth = new Infra.Formy.InfraKthCombo();
            this.bdsXNagObEwO = new System.Windows.Forms.BindingSource(this.components);
            this.dsxSlKth = new DSXSlKth();
            this.tabWybor = new System.Windows.Forms.TabControl();
            this.tabDataSprzedazy = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.nbxMiesiacDo = new Infra.Formy.NumBox();
            this.nbxRokDo = new Infra.Formy.NumBox();
            this.label9 = new System.Windows.Forms.Label();
            this.nbxMiesiacOd = new Infra.Formy.NumBox();
            this.label10 = new System.Windows.Forms.Label();
            this.nbxRokOd = new Infra.Formy.NumBox();
            this.tabDataWystawienia = new System.Windows.Forms.TabPage();
            this.datDataSprzedazyDo = new Infra.Formy.InfraDateEdit();
            this.datDataSprzedazyOd = new Infra.Formy.InfraDateEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblKth2 = new System.Windows.Forms.Label();
            this.lblKth1 = new System.Windows.Forms.Label();
            this.cbSySlow = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.repTabelaNumerow = new C1.Win.C1Report.C1Report();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.lblSlad = new System.Windows.Forms.Label();
            this.repTabelaNazw = new C1.Win.C1Report.C1Report();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRejFakt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRejFakt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repRaportWyboru)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMelvoniaFakt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsZaklady)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsMagazynyOd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsMagazynyDo)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSMagDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSMagOd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSZakl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRodzOd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRodzDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSyKth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXNagObEwO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsxSlKth)).BeginInit();
            this.tabWybor.SuspendLayout();
            this.tabDataSprzedazy.SuspendLayout();
            this.tabDataWystawienia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.datDataSprzedazyDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datDataSprzedazyOd)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repTabelaNumerow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTabelaNazw)).BeginInit();
            this.SuspendLayout();
            // 
            // cbxDrukFaktur
            // 
            this.cbxDrukFaktur.AutoSize = true;
            this.cbxDrukFaktur.Checked = true;
            this.cbxDrukFaktur.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxDrukFaktur.Location = new System.Drawing.Point(3, 6);
            this.cbxDrukFaktur.Name = "cbxDrukFaktur";
            this.cbxDrukFaktur.Size = new System.Drawing.Size(155, 17);
            this.cbxDrukFaktur.TabIndex = 122;
            this.cbxDrukFaktur.Text = "Drukować wartości z faktur";
            this.cbxDrukFaktur.UseVisualStyleBackColor = true;
            // 
            // bdsRejFakt
            // 
            this.bdsRejFakt.DataMember = "FARejFakt";
            this.bdsRejFakt.DataSource = this.dsRejFakt;
            // 
            // dsRejFakt
            // 
            this.dsRejFakt.DataSetName = "DSRejFakt";
            this.dsRejFakt.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // repRaportWyboru
            // 
            this.repRaportWyboru.ReportDefinition = resources.GetString("repRaportWyboru.ReportDefinition");
            this.repRaportWyboru.ReportName = "New Report";
            // 
            // dsMelvoniaFakt
            // 
            this.dsMelvoniaFakt.DataSetName = "DSMelvoniaFakt";
            this.dsMelvoniaFakt.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bdsZaklady
            // 
            this.bdsZaklady.DataMember = "szakl";
            this.bdsZaklady.DataSource = this.dsMelvoniaFakt;
            // 
            // bdsMagazynyOd
            // 
            this.bdsMagazynyOd.DataMember = "szakl_smag";
            this.bdsMagazynyOd.DataSource = this.bdsZaklady;
            // 
            // bdsMagazynyDo
            // 
            this.bdsMagazynyDo.DataMember = "szakl_smag";
            this.bdsMagazynyDo.DataSource = this.bdsZaklady;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cbxDrukKorekt);
            this.panel2.Controls.Add(this.rbnTylkoZbiorowka);
            this.panel2.Controls.Add(this.cbxDrukFaktur);
            this.panel2.Controls.Add(this.rbnGrupujAsortymenty);
            this.panel2.Controls.Add(this.rbnWszystko);
            this.panel2.Location = new System.Drawing.Point(327, 232);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(227, 131);
            this.panel2.TabIndex = 175;
            // 
            // cbxDrukKorekt
            // 
            this.cbxDrukKorekt.AutoSize = true;
            this.cbxDrukKorekt.Location = new System.Drawing.Point(3, 29);
            this.cbxDrukKorekt.Name = "cbxDrukKorekt";
            this.cbxDrukKorekt.Size = new System.Drawing.Size(158, 17);
            this.cbxDrukKorekt.TabIndex = 123;
            this.cbxDrukKorekt.Text = "Drukować wartości z korekt";
            this.cbxDrukKorekt.UseVisualStyleBackColor = true;
            // 
            // rbnTylkoZbiorowka
            // 
            this.rbnTylkoZbiorowka.AutoSize = true;
            this.rbnTylkoZbiorowka.Location = new System.Drawing.Point(3, 107);
            this.rbnTylkoZbiorowka.Name = "rbnTylkoZbiorowka";
            this.rbnTylkoZbiorowka.Size = new System.Drawing.Size(205, 17);
            this.rbnTylkoZbiorowka.TabIndex = 145;
            this.rbnTylkoZbiorowka.Text = "Drukuj zbiorczo na rodzaje i magazyny";
            this.rbnTylkoZbiorowka.UseVisualStyleBackColor = true;
            // 
            // rbnGrupujAsortymenty
            // 
            this.rbnGrupujAsortymenty.AutoSize = true;
            this.rbnGrupujAsortymenty.Location = new System.Drawing.Point(3, 84);
            this.rbnGrupujAsortymenty.Name = "rbnGrupujAsortymenty";
            this.rbnGrupujAsortymenty.Size = new System.Drawing.Size(157, 17);
            this.rbnGrupujAsortymenty.TabIndex = 144;
            this.rbnGrupujAsortymenty.Text = "Drukuj sumy na asortymenty";
            this.rbnGrupujAsortymenty.UseVisualStyleBackColor = true;
            // 
            // rbnWszystko
            // 
            this.rbnWszystko.AutoSize = true;
            this.rbnWszystko.Checked = true;
            this.rbnWszystko.Location = new System.Drawing.Point(3, 62);
            this.rbnWszystko.Name = "rbnWszystko";
            this.rbnWszystko.Size = new System.Drawing.Size(218, 17);
            this.rbnWszystko.TabIndex = 143;
            this.rbnWszystko.TabStop = true;
            this.rbnWszystko.Text = "Drukuj asortymenty w podziale na faktury";
            this.rbnWszystko.UseVisualStyleBackColor = true;
            // 
            // tbxWyrCenDo
            // 
            this.tbxWyrCenDo.Location = new System.Drawing.Point(339, 141);
            this.tbxWyrCenDo.MaxLength = 2;
            this.tbxWyrCenDo.Name = "tbxWyrCenDo";
            this.tbxWyrCenDo.Size = new System.Drawing.Size(29, 20);
            this.tbxWyrCenDo.TabIndex = 157;
            // 
            // tbxIndeksDo
            // 
            this.tbxIndeksDo.Location = new System.Drawing.Point(162, 141);
            this.tbxIndeksDo.MaxLength = 20;
            this.tbxIndeksDo.Name = "tbxIndeksDo";
            this.tbxIndeksDo.Size = new System.Drawing.Size(171, 20);
            this.tbxIndeksDo.TabIndex = 156;
            // 
            // btnKaMaHelpOd
            // 
            this.btnKaMaHelpOd.Location = new System.Drawing.Point(374, 109);
            this.btnKaMaHelpOd.Name = "btnKaMaHelpOd";
            this.btnKaMaHelpOd.Size = new System.Drawing.Size(33, 23);
            this.btnKaMaHelpOd.TabIndex = 155;
            this.btnKaMaHelpOd.Text = "...";
            this.btnKaMaHelpOd.UseVisualStyleBackColor = true;
            this.btnKaMaHelpOd.Click += new System.EventHandler(this.btnKaMaHelpOd_Click);
            // 
            // tbxWyrCenOd
            // 
            this.tbxWyrCenOd.Location = new System.Drawing.Point(339, 112);
            this.tbxWyrCenOd.MaxLength = 2;
            this.tbxWyrCenOd.Name = "tbxWyrCenOd";
            this.tbxWyrCenOd.Size = new System.Drawing.Size(29, 20);
            this.tbxWyrCenOd.TabIndex = 154;
            // 
            // tbxIndeksOd
            // 
            this.tbxIndeksOd.Location = new System.Drawing.Point(162, 112);
            this.tbxIndeksOd.MaxLength = 20;
            this.tbxIndeksOd.Name = "tbxIndeksOd";
            this.tbxIndeksOd.Size = new System.Drawing.Size(171, 20);
            this.tbxIndeksOd.TabIndex = 153;
            // 
            // rbnExcel
            // 
            this.rbnExcel.AutoSize = true;
            this.rbnExcel.Location = new System.Drawing.Point(141, 356);
            this.rbnExcel.Name = "rbnExcel";
            this.rbnExcel.Size = new System.Drawing.Size(106, 17);
            this.rbnExcel.TabIndex = 174;
            this.rbnExcel.TabStop = true;
            this.rbnExcel.Text = "Dane dla Excel-a";
            this.rbnExcel.UseVisualStyleBackColor = true;
            // 
            // rbnWydruk
            // 
            this.rbnWydruk.AutoSize = true;
            this.rbnWydruk.Checked = true;
            this.rbnWydruk.Location = new System.Drawing.Point(13, 356);
            this.rbnWydruk.Name = "rbnWydruk";
            this.rbnWydruk.Size = new System.Drawing.Size(122, 17);
            this.rbnWydruk.TabIndex = 173;
            this.rbnWydruk.TabStop = true;
            this.rbnWydruk.Text = "Wydruk na drukarce";
            this.rbnWydruk.UseVisualStyleBackColor = true;
            // 
            // cbxWybranyKontrahent
            // 
            this.cbxWybranyKontrahent.AutoSize = true;
            this.cbxWybranyKontrahent.Location = new System.Drawing.Point(9, 176);
            this.cbxWybranyKontrahent.Name = "cbxWybranyKontrahent";
            this.cbxWybranyKontrahent.Size = new System.Drawing.Size(220, 17);
            this.cbxWybranyKontrahent.TabIndex = 159;
            this.cbxWybranyKontrahent.Text = "Wydruk tylko dla wybranego kontrahenta";
            this.cbxWybranyKontrahent.UseVisualStyleBackColor = true;
            this.cbxWybranyKontrahent.CheckedChanged += new System.EventHandler(this.cbxWybranyKontrahent_CheckedChanged);
            // 
            // btnKaMaHelpDo
            // 
            this.btnKaMaHelpDo.Location = new System.Drawing.Point(374, 138);
            this.btnKaMaHelpDo.Name = "btnKaMaHelpDo";
            this.btnKaMaHelpDo.Size = new System.Drawing.Size(33, 23);
            this.btnKaMaHelpDo.TabIndex = 158;
            this.btnKaMaHelpDo.Text = "...";
            this.btnKaMaHelpDo.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 115);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(137, 13);
            this.label13.TabIndex = 172;
            this.label13.Text = "Symbol asortymentu od - do";
            // 
            // cbSMagDo
            // 
            this.cbSMagDo._NazwaPola = "Magazyn";
            this.cbSMagDo._PierwszaWartosc = -1;
            this.cbSMagDo._Wymagane = true;
            this.cbSMagDo.AddItemSeparator = ';';
            this.cbSMagDo.AutoCompletion = true;
            this.cbSMagDo.AutoDropDown = true;
            this.cbSMagDo.Caption = "";
            this.cbSMagDo.CaptionHeight = 17;
            this.cbSMagDo.CaptionStyle = style1;
            this.cbSMagDo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cbSMagDo.ColumnCaptionHeight = 17;
            this.cbSMagDo.ColumnFooterHeight = 17;
            this.cbSMagDo.ColumnWidth = 100;
            this.cbSMagDo.ContentHeight = 15;
            this.cbSMagDo.DataSource = this.bdsMagazynyDo;
            this.cbSMagDo.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cbSMagDo.DisplayMember = "NaMag";
            this.cbSMagDo.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.LeftDown;
            this.cbSMagDo.DropDownWidth = 400;
            this.cbSMagDo.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cbSMagDo.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbSMagDo.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cbSMagDo.EditorHeight = 15;
            this.cbSMagDo.EvenRowStyle = style2;
            this.cbSMagDo.FooterStyle = style3;
            this.cbSMagDo.HeadingStyle = style4;
            this.cbSMagDo.HighLightRowStyle = style5;
            this.cbSMagDo.Images.Add(((System.Drawing.Image)(resources.GetObject("cbSMagDo.Images"))));
            this.cbSMagDo.ItemHeight = 15;
            this.cbSMagDo.KolumnaOpisu = "NaMag";
            this.cbSMagDo.KontrolkaOpisu = null;
            this.cbSMagDo.Location = new System.Drawing.Point(374, 58);
            this.cbSMagDo.MatchEntryTimeout = ((long)(2000));
            this.cbSMagDo.MaxDropDownItems = ((short)(20));
            this.cbSMagDo.MaxLength = 5;
            this.cbSMagDo.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cbSMagDo.Name = "cbSMagDo";
            this.cbSMagDo.NullText = null;
            this.cbSMagDo.OddRowStyle = style6;
            this.cbSMagDo.ReadOnlyBackColor = System.Drawing.Color.White;
            this.cbSMagDo.ReadOnlyForeColor = System.Drawing.Color.Black;
            this.cbSMagDo.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cbSMagDo.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cbSMagDo.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cbSMagDo.SelectedStyle = style7;
            this.cbSMagDo.Size = new System.Drawing.Size(180, 21);
            this.cbSMagDo.Style = style8;
            this.cbSMagDo.TabIndex = 150;
            this.cbSMagDo.ValueMember = "SyMag";
            this.cbSMagDo.PropBag = resources.GetString("cbSMagDo.PropBag");
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 58);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(91, 13);
            this.label12.TabIndex = 171;
            this.label12.Text = "Magazyny od - do";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 31);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(42, 13);
            this.label11.TabIndex = 170;
            this.label11.Text = "Zakład";
            // 
            // cbSMagOd
            // 
            this.cbSMagOd._NazwaPola = "Magazyn";
            this.cbSMagOd._PierwszaWartosc = -1;
            this.cbSMagOd._Wymagane = true;
            this.cbSMagOd.AddItemSeparator = ';';
            this.cbSMagOd.AutoCompletion = true;
            this.cbSMagOd.AutoDropDown = true;
            this.cbSMagOd.Caption = "";
            this.cbSMagOd.CaptionHeight = 17;
            this.cbSMagOd.CaptionStyle = style9;
            this.cbSMagOd.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cbSMagOd.ColumnCaptionHeight = 17;
            this.cbSMagOd.ColumnFooterHeight = 17;
            this.cbSMagOd.ColumnWidth = 100;
            this.cbSMagOd.ContentHeight = 15;
            this.cbSMagOd.DataSource = this.bdsMagazynyOd;
            this.cbSMagOd.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cbSMagOd.DisplayMember = "NaMag";
            this.cbSMagOd.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.LeftDown;
            this.cbSMagOd.DropDownWidth = 400;
            this.cbSMagOd.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cbSMagOd.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbSMagOd.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cbSMagOd.EditorHeight = 15;
            this.cbSMagOd.EvenRowStyle = style10;
            this.cbSMagOd.FooterStyle = style11;
            this.cbSMagOd.HeadingStyle = style12;
            this.cbSMagOd.HighLightRowStyle = style13;
            this.cbSMagOd.Images.Add(((System.Drawing.Image)(resources.GetObject("cbSMagOd.Images"))));
            this.cbSMagOd.ItemHeight = 15;
            this.cbSMagOd.KolumnaOpisu = "NaMag";
            this.cbSMagOd.KontrolkaOpisu = null;
            this.cbSMagOd.Location = new System.Drawing.Point(162, 58);
            this.cbSMagOd.MatchEntryTimeout = ((long)(2000));
            this.cbSMagOd.MaxDropDownItems = ((short)(20));
            this.cbSMagOd.MaxLength = 5;
            this.cbSMagOd.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cbSMagOd.Name = "cbSMagOd";
            this.cbSMagOd.NullText = null;
            this.cbSMagOd.OddRowStyle = style14;
            this.cbSMagOd.ReadOnlyBackColor = System.Drawing.Color.White;
            this.cbSMagOd.ReadOnlyForeColor = System.Drawing.Color.Black;
            this.cbSMagOd.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cbSMagOd.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cbSMagOd.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cbSMagOd.SelectedStyle = style15;
            this.cbSMagOd.Size = new System.Drawing.Size(180, 21);
            this.cbSMagOd.Style = style16;
            this.cbSMagOd.TabIndex = 149;
            this.cbSMagOd.ValueMember = "SyMag";
            this.cbSMagOd.PropBag = resources.GetString("cbSMagOd.PropBag");
            // 
            // tbxNazwaZakladu
            // 
            this.tbxNazwaZakladu.Location = new System.Drawing.Point(278, 31);
            this.tbxNazwaZakladu.Name = "tbxNazwaZakladu";
            this.tbxNazwaZakladu.ReadOnly = true;
            this.tbxNazwaZakladu.Size = new System.Drawing.Size(276, 20);
            this.tbxNazwaZakladu.TabIndex = 169;
            // 
            // cbSZakl
            // 
            this.cbSZakl._NazwaPola = "Zakład";
            this.cbSZakl._PierwszaWartosc = -1;
            this.cbSZakl._Wymagane = true;
            this.cbSZakl.AddItemSeparator = ';';
            this.cbSZakl.AutoCompletion = true;
            this.cbSZakl.AutoDropDown = true;
            this.cbSZakl.Caption = "";
            this.cbSZakl.CaptionHeight = 17;
            this.cbSZakl.CaptionStyle = style17;
            this.cbSZakl.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cbSZakl.ColumnCaptionHeight = 17;
            this.cbSZakl.ColumnFooterHeight = 17;
            this.cbSZakl.ColumnWidth = 100;
            this.cbSZakl.ContentHeight = 15;
            this.cbSZakl.DataSource = this.bdsZaklady;
            this.cbSZakl.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cbSZakl.DisplayMember = "SyZak";
            this.cbSZakl.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.LeftDown;
            this.cbSZakl.DropDownWidth = 400;
            this.cbSZakl.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cbSZakl.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbSZakl.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cbSZakl.EditorHeight = 15;
            this.cbSZakl.EvenRowStyle = style18;
            this.cbSZakl.FooterStyle = style19;
            this.cbSZakl.HeadingStyle = style20;
            this.cbSZakl.HighLightRowStyle = style21;
            this.cbSZakl.Images.Add(((System.Drawing.Image)(resources.GetObject("cbSZakl.Images"))));
            this.cbSZakl.ItemHeight = 15;
            this.cbSZakl.KolumnaOpisu = "NaZak";
            this.cbSZakl.KontrolkaOpisu = this.tbxNazwaZakladu;
            this.cbSZakl.Location = new System.Drawing.Point(162, 31);
            this.cbSZakl.MatchEntryTimeout = ((long)(2000));
            this.cbSZakl.MaxDropDownItems = ((short)(20));
            this.cbSZakl.MaxLength = 5;
            this.cbSZakl.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cbSZakl.Name = "cbSZakl";
            this.cbSZakl.NullText = null;
            this.cbSZakl.OddRowStyle = style22;
            this.cbSZakl.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbSZakl.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbSZakl.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cbSZakl.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cbSZakl.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cbSZakl.SelectedStyle = style23;
            this.cbSZakl.Size = new System.Drawing.Size(110, 21);
            this.cbSZakl.Style = style24;
            this.cbSZakl.TabIndex = 148;
            this.cbSZakl.ValueMember = "SyZak";
            this.cbSZakl.PropBag = resources.GetString("cbSZakl.PropBag");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 164;
            this.label2.Text = "Rejestr";
            // 
            // cbbRejestr
            // 
            this.cbbRejestr._NazwaPola = "";
            this.cbbRejestr._PierwszaWartosc = -1;
            this.cbbRejestr._Wymagane = false;
            this.cbbRejestr.DataSource = this.bdsRejFakt;
            this.cbbRejestr.DisplayMember = "Nazwa";
            this.cbbRejestr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbRejestr.FormattingEnabled = true;
            this.cbbRejestr.Location = new System.Drawing.Point(162, 4);
            this.cbbRejestr.Name = "cbbRejestr";
            this.cbbRejestr.NullText = null;
            this.cbbRejestr.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbbRejestr.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbbRejestr.Size = new System.Drawing.Size(392, 21);
            this.cbbRejestr.TabIndex = 147;
            this.cbbRejestr.ValueMember = "RejestrFaktur";
            // 
            // cbbRodzOd
            // 
            this.cbbRodzOd._NazwaPola = "";
            this.cbbRodzOd._PierwszaWartosc = -1;
            this.cbbRodzOd._Wymagane = false;
            this.cbbRodzOd.DataSource = this.bdsRodzOd;
            this.cbbRodzOd.DisplayMember = "NaRoAs";
            this.cbbRodzOd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbRodzOd.FormattingEnabled = true;
            this.cbbRodzOd.Location = new System.Drawing.Point(162, 85);
            this.cbbRodzOd.Name = "cbbRodzOd";
            this.cbbRodzOd.NullText = null;
            this.cbbRodzOd.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbbRodzOd.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbbRodzOd.Size = new System.Drawing.Size(181, 21);
            this.cbbRodzOd.TabIndex = 151;
            this.cbbRodzOd.ValueMember = "RoAs";
            // 
            // bdsRodzOd
            // 
            this.bdsRodzOd.DataMember = "SRoAs";
            this.bdsRodzOd.DataSource = this.dsMelvoniaFakt;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(144, 13);
            this.label3.TabIndex = 166;
            this.label3.Text = "Rodzaj asortymentów od - do";
            // 
            // cbbRodzDo
            // 
            this.cbbRodzDo._NazwaPola = "";
            this.cbbRodzDo._PierwszaWartosc = -1;
            this.cbbRodzDo._Wymagane = false;
            this.cbbRodzDo.DataSource = this.bdsRodzDo;
            this.cbbRodzDo.DisplayMember = "NaRoAs";
            this.cbbRodzDo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbRodzDo.FormattingEnabled = true;
            this.cbbRodzDo.Location = new System.Drawing.Point(374, 85);
            this.cbbRodzDo.Name = "cbbRodzDo";
            this.cbbRodzDo.NullText = null;
            this.cbbRodzDo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbbRodzDo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbbRodzDo.Size = new System.Drawing.Size(180, 21);
            this.cbbRodzDo.TabIndex = 152;
            this.cbbRodzDo.ValueMember = "RoAs";
            // 
            // bdsRodzDo
            // 
            this.bdsRodzDo.DataMember = "SRoAs";
            this.bdsRodzDo.DataSource = this.dsMelvoniaFakt;
            // 
            // repDetale
            // 
            this.repDetale.ReportDefinition = resources.GetString("repDetale.ReportDefinition");
            this.repDetale.ReportName = "FAFaktPoz Report";
            // 
            // cbxSyKth
            // 
            this.cbxSyKth._DropDownWidth = 700;
            this.cbxSyKth._NazwaPola = "Dane kontrahenta: Symbol";
            this.cbxSyKth._Wymagane = false;
            this.cbxSyKth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cbxSyKth.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.cbxSyKth.DataType = typeof(Infra.Standardy.KatalogKth.Kontrahent);
            this.cbxSyKth.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.cbxSyKth.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NullText) 
            | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.cbxSyKth.DropDownFormClassName = "Infra.Formy.InfraKthComboForm";
            this.cbxSyKth.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.cbxSyKth.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NullText) 
            | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.cbxSyKth.InitialSelection = C1.Win.C1Input.InitialSelectionEnum.CaretAtStart;
            this.cbxSyKth.Location = new System.Drawing.Point(374, 202);
            this.cbxSyKth.Name = "cbxSyKth";
            this.cbxSyKth.ParseInfo.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.cbxSyKth.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)(((((((C1.Win.C1Input.ParseInfoInheritFlags.CustomFormat | C1.Win.C1Input.ParseInfoInheritFlags.NullText) 
            | C1.Win.C1Input.ParseInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.ParseInfoInheritFlags.ErrorMessage) 
            | C1.Win.C1Input.ParseInfoInheritFlags.CaseSensitive) 
            | C1.Win.C1Input.ParseInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.ParseInfoInheritFlags.TrimEnd)));
            this.cbxSyKth.Size = new System.Drawing.Size(177, 21);
            this.cbxSyKth.TabIndex = 161;
            this.cbxSyKth.Tag = null;
            this.cbxSyKth.Visible = false;
            this.cbxSyKth.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // bdsXNagObEwO
            // 
            this.bdsXNagObEwO.DataMember = "XNagObEw";
            this.bdsXNagObEwO.DataSource = this.dsxSlKth;
            // 
            // dsxSlKth
            // 
            this.dsxSlKth.DataSetName = "DSXSlKth";
            this.dsxSlKth.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tabWybor
            // 
            this.tabWybor.Controls.Add(this.tabDataSprzedazy);
            this.tabWybor.Controls.Add(this.tabDataWystawienia);
            this.tabWybor.Location = new System.Drawing.Point(9, 232);
            this.tabWybor.Name = "tabWybor";
            this.tabWybor.SelectedIndex = 0;
            this.tabWybor.Size = new System.Drawing.Size(279, 115);
            this.tabWybor.TabIndex = 162;
            // 
            // tabDataSprzedazy
            // 
            this.tabDataSprzedazy.Controls.Add(this.label8);
            this.tabDataSprzedazy.Controls.Add(this.nbxMiesiacDo);
            this.tabDataSprzedazy.Controls.Add(this.nbxRokDo);
            this.tabDataSprzedazy.Controls.Add(this.label9);
            this.tabDataSprzedazy.Controls.Add(this.nbxMiesiacOd);
            this.tabDataSprzedazy.Controls.Add(this.label10);
            this.tabDataSprzedazy.Controls.Add(this.nbxRokOd);
            this.tabDataSprzedazy.Location = new System.Drawing.Point(4, 22);
            this.tabDataSprzedazy.Name = "tabDataSprzedazy";
            this.tabDataSprzedazy.Padding = new System.Windows.Forms.Padding(3);
            this.tabDataSprzedazy.Size = new System.Drawing.Size(271, 89);
            this.tabDataSprzedazy.TabIndex = 0;
            this.tabDataSprzedazy.Text = "Wybór wg daty sprzedaży";
            this.tabDataSprzedazy.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(71, 62);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(86, 13);
            this.label8.TabIndex = 105;
            this.label8.Text = "miesiąc / rok do:";
            // 
            // nbxMiesiacDo
            // 
            this.nbxMiesiacDo.Location = new System.Drawing.Point(178, 59);
            this.nbxMiesiacDo.Max = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nbxMiesiacDo.Min = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nbxMiesiacDo.Name = "nbxMiesiacDo";
            this.nbxMiesiacDo.Picture = "##";
            this.nbxMiesiacDo.Size = new System.Drawing.Size(25, 20);
            this.nbxMiesiacDo.TabIndex = 23;
            this.nbxMiesiacDo.Text = "1";
            this.nbxMiesiacDo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbxMiesiacDo.Wartosc = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nbxMiesiacDo.WykrzyknikZLewej = true;
            // 
            // nbxRokDo
            // 
            this.nbxRokDo.Location = new System.Drawing.Point(209, 59);
            this.nbxRokDo.Max = new decimal(new int[] {
            2200,
            0,
            0,
            0});
            this.nbxRokDo.Min = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.nbxRokDo.Name = "nbxRokDo";
            this.nbxRokDo.Picture = "####";
            this.nbxRokDo.ReadOnly = true;
            this.nbxRokDo.Size = new System.Drawing.Size(40, 20);
            this.nbxRokDo.TabIndex = 24;
            this.nbxRokDo.TabStop = false;
            this.nbxRokDo.Text = "2000";
            this.nbxRokDo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbxRokDo.Wartosc = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.nbxRokDo.WykrzyknikZLewej = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(71, 36);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(86, 13);
            this.label9.TabIndex = 102;
            this.label9.Text = "miesiąc / rok od:";
            // 
            // nbxMiesiacOd
            // 
            this.nbxMiesiacOd.Location = new System.Drawing.Point(178, 33);
            this.nbxMiesiacOd.Max = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nbxMiesiacOd.Min = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nbxMiesiacOd.Name = "nbxMiesiacOd";
            this.nbxMiesiacOd.Picture = "##";
            this.nbxMiesiacOd.Size = new System.Drawing.Size(25, 20);
            this.nbxMiesiacOd.TabIndex = 21;
            this.nbxMiesiacOd.Text = "1";
            this.nbxMiesiacOd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbxMiesiacOd.Wartosc = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nbxMiesiacOd.WykrzyknikZLewej = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(11, 12);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(192, 13);
            this.label10.TabIndex = 99;
            this.label10.Text = "Faktury dotyczące sprzedaży w okresie";
            // 
            // nbxRokOd
            // 
            this.nbxRokOd.Location = new System.Drawing.Point(209, 33);
            this.nbxRokOd.Max = new decimal(new int[] {
            2200,
            0,
            0,
            0});
            this.nbxRokOd.Min = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.nbxRokOd.Name = "nbxRokOd";
            this.nbxRokOd.Picture = "####";
            this.nbxRokOd.Size = new System.Drawing.Size(40, 20);
            this.nbxRokOd.TabIndex = 22;
            this.nbxRokOd.Text = "2000";
            this.nbxRokOd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbxRokOd.Wartosc = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.nbxRokOd.WykrzyknikZLewej = true;
            this.nbxRokOd.Leave += new System.EventHandler(this.nbxRokOd_Leave);
            // 
            // tabDataWystawienia
            // 
            this.tabDataWystawienia.Controls.Add(this.datDataSprzedazyDo);
            this.tabDataWystawienia.Controls.Add(this.datDataSprzedazyOd);
            this.tabDataWystawienia.Controls.Add(this.label6);
            this.tabDataWystawienia.Controls.Add(this.label5);
            this.tabDataWystawienia.Controls.Add(this.label1);
            this.tabDataWystawienia.Location = new System.Drawing.Point(4, 22);
            this.tabDataWystawienia.Name = "tabDataWystawienia";
            this.tabDataWystawienia.Padding = new System.Windows.Forms.Padding(3);
            this.tabDataWystawienia.Size = new System.Drawing.Size(271, 89);
            this.tabDataWystawienia.TabIndex = 1;
            this.tabDataWystawienia.Text = "Wybór wg daty wystawienia";
            this.tabDataWystawienia.UseVisualStyleBackColor = true;
            // 
            // datDataSprzedazyDo
            // 
            this.datDataSprzedazyDo._NazwaPola = "";
            this.datDataSprzedazyDo._Wymagane = false;
            this.datDataSprzedazyDo.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.datDataSprzedazyDo.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.datDataSprzedazyDo.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.datDataSprzedazyDo.DisplayFormat.CustomFormat = "dd-MM-yyyy";
            this.datDataSprzedazyDo.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.datDataSprzedazyDo.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.datDataSprzedazyDo.DisplayFormat.NullText = "        ";
            this.datDataSprzedazyDo.EditFormat.CustomFormat = "dd-MM-yyyy";
            this.datDataSprzedazyDo.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.FormatType | C1.Win.C1Input.FormatInfoInheritFlags.NullText) 
            | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.datDataSprzedazyDo.EmptyAsNull = true;
            this.datDataSprzedazyDo.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.datDataSprzedazyDo.Location = new System.Drawing.Point(144, 60);
            this.datDataSprzedazyDo.Name = "datDataSprzedazyDo";
            this.datDataSprzedazyDo.Size = new System.Drawing.Size(110, 20);
            this.datDataSprzedazyDo.TabIndex = 29;
            this.datDataSprzedazyDo.Tag = null;
            this.datDataSprzedazyDo.Value = new System.DateTime(((long)(0)));
            // 
            // datDataSprzedazyOd
            // 
            this.datDataSprzedazyOd._NazwaPola = "";
            this.datDataSprzedazyOd._Wymagane = false;
            this.datDataSprzedazyOd.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.datDataSprzedazyOd.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            this.datDataSprzedazyOd.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.datDataSprzedazyOd.DisplayFormat.CustomFormat = "dd-MM-yyyy";
            this.datDataSprzedazyOd.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.datDataSprzedazyOd.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.datDataSprzedazyOd.DisplayFormat.NullText = "        ";
            this.datDataSprzedazyOd.EditFormat.CustomFormat = "dd-MM-yyyy";
            this.datDataSprzedazyOd.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.FormatType | C1.Win.C1Input.FormatInfoInheritFlags.NullText) 
            | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.datDataSprzedazyOd.EmptyAsNull = true;
            this.datDataSprzedazyOd.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.datDataSprzedazyOd.Location = new System.Drawing.Point(144, 34);
            this.datDataSprzedazyOd.Name = "datDataSprzedazyOd";
            this.datDataSprzedazyOd.Size = new System.Drawing.Size(110, 20);
            this.datDataSprzedazyOd.TabIndex = 28;
            this.datDataSprzedazyOd.Tag = null;
            this.datDataSprzedazyOd.Value = new System.DateTime(((long)(0)));
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(116, 63);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 13);
            this.label6.TabIndex = 96;
            this.label6.Text = " do:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(116, 37);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(25, 13);
            this.label5.TabIndex = 95;
            this.label5.Text = " od:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(148, 13);
            this.label1.TabIndex = 94;
            this.label1.Text = "Faktury wystawione w okresie";
            // 
            // lblKth2
            // 
            this.lblKth2.AutoSize = true;
            this.lblKth2.Location = new System.Drawing.Point(260, 204);
            this.lblKth2.Name = "lblKth2";
            this.lblKth2.Size = new System.Drawing.Size(59, 13);
            this.lblKth2.TabIndex = 168;
            this.lblKth2.Text = "Kontrahent";
            this.lblKth2.Visible = false;
            // 
            // lblKth1
            // 
            this.lblKth1.AutoSize = true;
            this.lblKth1.Location = new System.Drawing.Point(260, 179);
            this.lblKth1.Name = "lblKth1";
            this.lblKth1.Size = new System.Drawing.Size(104, 13);
            this.lblKth1.TabIndex = 167;
            this.lblKth1.Text = "Grupa kontrahentów";
            this.lblKth1.Visible = false;
            // 
            // cbSySlow
            // 
            this.cbSySlow.DataSource = this.bdsXNagObEwO;
            this.cbSySlow.DisplayMember = "NzSlow";
            this.cbSySlow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSySlow.FormattingEnabled = true;
            this.cbSySlow.Location = new System.Drawing.Point(374, 176);
            this.cbSySlow.Name = "cbSySlow";
            this.cbSySlow.Size = new System.Drawing.Size(177, 21);
            this.cbSySlow.TabIndex = 160;
            this.cbSySlow.ValueMember = "SySlow";
            this.cbSySlow.Visible = false;
            this.cbSySlow.SelectedIndexChanged += new System.EventHandler(this.cbSySlow_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.ifeExtender);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 393);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(581, 49);
            this.panel1.TabIndex = 163;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Faktura.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(479, 10);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(88, 23);
            this.btnAnuluj.TabIndex = 151;
            this.btnAnuluj.Text = "&Powrót";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Image = global::Faktura.Properties.Resources.button_OK;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Location = new System.Drawing.Point(379, 10);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(94, 23);
            this.btnOk.TabIndex = 150;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ifeExtender
            // 
            this.ifeExtender.Location = new System.Drawing.Point(31, 15);
            this.ifeExtender.Name = "ifeExtender";
            this.ifeExtender.Size = new System.Drawing.Size(274, 18);
            this.ifeExtender.SupressKeyEvents = false;
            this.ifeExtender.TabIndex = 50;
            this.ifeExtender.TabStop = false;
            // 
            // repTabelaNumerow
            // 
            this.repTabelaNumerow.ReportDefinition = resources.GetString("repTabelaNumerow.ReportDefinition");
            this.repTabelaNumerow.ReportName = "New Report";
            // 
            // bds
            // 
            this.bds.DataMember = "FAFaktPoz";
            this.bds.DataSource = this.dsMelvoniaFakt;
            // 
            // lblSlad
            // 
            this.lblSlad.AutoSize = true;
            this.lblSlad.Location = new System.Drawing.Point(477, 366);
            this.lblSlad.Name = "lblSlad";
            this.lblSlad.Size = new System.Drawing.Size(26, 13);
            this.lblSlad.TabIndex = 165;
            this.lblSlad.Text = "ślad";
            // 
            // repTabelaNazw
            // 
            this.repTabelaNazw.ReportDefinition = resources.GetString("repTabelaNazw.ReportDefinition");
            this.repTabelaNazw.ReportName = "New Report";
            // 
            // FrmSprzedazWRodzAsortymentow
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(581, 442);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.tbxWyrCenDo);
            this.Controls.Add(this.tbxIndeksDo);
            this.Controls.Add(this.btnKaMaHelpOd);
            this.Controls.Add(this.tbxWyrCenOd);
            this.Controls.Add(this.tbxIndeksOd);
            this.Controls.Add(this.rbnExcel);
            this.Controls.Add(this.rbnWydruk);
            this.Controls.Add(this.cbxWybranyKontrahent);
            this.Controls.Add(this.btnKaMaHelpDo);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.cbSMagDo);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cbSMagOd);
            this.Controls.Add(this.tbxNazwaZakladu);
            this.Controls.Add(this.cbSZakl);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbbRejestr);
            this.Controls.Add(this.cbbRodzOd);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbbRodzDo);
            this.Controls.Add(this.cbxSyKth);
            this.Controls.Add(this.tabWybor);
            this.Controls.Add(this.lblKth2);
            this.Controls.Add(this.lblKth1);
            this.Controls.Add(this.cbSySlow);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblSlad);
            this.Name = "FrmSprzedazWRodzAsortymentow";
            this.Text = "Sprzedaż z magazynów wg rodzajów asortymentów";
            this.Shown += new System.EventHandler(this.FrmSprzedazWRodzAsortymentow_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.bdsRejFakt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRejFakt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repRaportWyboru)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMelvoniaFakt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsZaklady)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsMagazynyOd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsMagazynyDo)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSMagDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSMagOd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSZakl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRodzOd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRodzDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSyKth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXNagObEwO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsxSlKth)).EndInit();
            this.tabWybor.ResumeLayout(false);
            this.tabDataSprzedazy.ResumeLayout(false);
            this.tabDataSprzedazy.PerformLayout();
            this.tabDataWystawienia.ResumeLayout(false);
            this.tabDataWystawienia.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.datDataSprzedazyDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datDataSprzedazyOd)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repTabelaNumerow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTabelaNazw)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox cbxDrukFaktur;
        private System.Windows.Forms.BindingSource bdsRejFakt;
        private DSRejFakt dsRejFakt;
        private C1.Win.C1Report.C1Report repRaportWyboru;
        private DSMelvoniaFakt dsMelvoniaFakt;
        private System.Windows.Forms.BindingSource bdsZaklady;
        private System.Windows.Forms.BindingSource bdsMagazynyOd;
        private System.Windows.Forms.BindingSource bdsMagazynyDo;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox cbxDrukKorekt;
        private System.Windows.Forms.RadioButton rbnTylkoZbiorowka;
        private System.Windows.Forms.RadioButton rbnGrupujAsortymenty;
        private System.Windows.Forms.RadioButton rbnWszystko;
        private System.Windows.Forms.TextBox tbxWyrCenDo;
        private System.Windows.Forms.TextBox tbxIndeksDo;
        private System.Windows.Forms.Button btnKaMaHelpOd;
        private System.Windows.Forms.TextBox tbxWyrCenOd;
        private System.Windows.Forms.TextBox tbxIndeksOd;
        private System.Windows.Forms.RadioButton rbnExcel;
        private System.Windows.Forms.RadioButton rbnWydruk;
        private System.Windows.Forms.CheckBox cbxWybranyKontrahent;
        private System.Windows.Forms.Button btnKaMaHelpDo;
        private System.Windows.Forms.Label label13;
        private Infra.Formy.InfraC1Combo cbSMagDo;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private Infra.Formy.InfraC1Combo cbSMagOd;
        private System.Windows.Forms.TextBox tbxNazwaZakladu;
        private Infra.Formy.InfraC1Combo cbSZakl;
        private System.Windows.Forms.Label label2;
        private Infra.Formy.InfraCombo cbbRejestr;
        private Infra.Formy.InfraCombo cbbRodzOd;
        private System.Windows.Forms.Label label3;
        private Infra.Formy.InfraCombo cbbRodzDo;
        private C1.Win.C1Report.C1Report repDetale;
        private Infra.Formy.InfraKthCombo cbxSyKth;
        private System.Windows.Forms.BindingSource bdsXNagObEwO;
        private DSXSlKth dsxSlKth;
        private System.Windows.Forms.TabControl tabWybor;
        private System.Windows.Forms.TabPage tabDataSprzedazy;
        private System.Windows.Forms.Label label8;
        private Infra.Formy.NumBox nbxMiesiacDo;
        private Infra.Formy.NumBox nbxRokDo;
        private System.Windows.Forms.Label label9;
        private Infra.Formy.NumBox nbxMiesiacOd;
        private System.Windows.Forms.Label label10;
        private Infra.Formy.NumBox nbxRokOd;
        private System.Windows.Forms.TabPage tabDataWystawienia;
        private Infra.Formy.InfraDateEdit datDataSprzedazyDo;
        private Infra.Formy.InfraDateEdit datDataSprzedazyOd;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblKth2;
        private System.Windows.Forms.Label lblKth1;
        private System.Windows.Forms.ComboBox cbSySlow;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOk;
        private Infra.Formy.InfraFormExtender ifeExtender;
        private C1.Win.C1Report.C1Report repTabelaNumerow;
        private System.Windows.Forms.BindingSource bds;
        private System.Windows.Forms.Label lblSlad;
        private C1.Win.C1Report.C1Report repTabelaNazw;
        private System.Windows.Forms.BindingSource bdsRodzOd;
        private System.Windows.Forms.BindingSource bdsRodzDo;
    }
}
