using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Faktura
{
    public partial class FrmWystawianieFakturStart : Form
    {
        /// <summary>
        /// Designer-generated layout; the grid fills whatever space the docked top and bottom
        /// panels leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWystawianieFakturStart));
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
            C1.Win.C1List.Style style25 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style26 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style27 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style28 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style29 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style30 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style31 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style32 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style33 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style34 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style35 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style36 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style37 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style38 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style39 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style40 = new C1.Win.C1List.Style();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDrukuj = new System.Windows.Forms.Button();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.datDataSprzedazy = new Infra.Formy.InfraDateEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.cbbRejestr = new Infra.Formy.InfraCombo();
            this.bdsRejFakt = new System.Windows.Forms.BindingSource(this.components);
            this.dsRejFakt = new Faktura.DSRejFakt();
            this.nbxMiesiac = new Infra.Formy.NumBox();
            this.nbxRok = new Infra.Formy.NumBox();
            this.label4 = new System.Windows.Forms.Label();
            this.bdsFaktNagHelp = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Faktura.DSFaktNagPoz();
            this.cbxNrFaktury = new Infra.Formy.InfraC1Combo();
            this.datDataWystawienia = new Infra.Formy.InfraDateEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.bdsXNagObEw = new System.Windows.Forms.BindingSource(this.components);
            this.dsxSlKth = new Faktura.DSXSlKth();
            this.label6 = new System.Windows.Forms.Label();
            this.tbxMiejsceWystawienia = new System.Windows.Forms.TextBox();
            this.cbSySlow = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbxNaKth = new Infra.Formy.InfraTextBox();
            this.tbxNaKthO = new Infra.Formy.InfraTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbSySlowOdb = new System.Windows.Forms.ComboBox();
            this.bdsXNagObEwO = new System.Windows.Forms.BindingSource(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this.cbWaluta = new Infra.Formy.InfraC1Combo();
            this.bdsWykazWalut = new System.Windows.Forms.BindingSource(this.components);
            this.dsXWykazWalut = new Infra.GarmeTor.DSXWykazWalut();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tbxKurs = new Infra.Formy.InfraNumericEdit();
            this.tbxTabelaKursow = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cbSposobZaplaty = new Infra.Formy.InfraC1Combo();
            this.bdsSposobyZaplaty = new System.Windows.Forms.BindingSource(this.components);
            this.dsSposobyZaplaty = new Infra.GarmeTor.DSXSposobyZaplaty();
            this.tbxSposobZaplaty = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.nubTerminDni = new Infra.Formy.NumBox();
            this.datTerminzaplaty = new Infra.Formy.InfraDateEdit();
            this.cbxRozliczeniowa = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tbxZamZlecOfe = new System.Windows.Forms.TextBox();
            this.tbxSrodekTransportu = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tbxUwagi = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.btnHelpUwagi = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkcmbProcedury = new Infra.Formy.InfraCheckBoxComboBoxEx();
            this.bdsProcedury = new System.Windows.Forms.BindingSource(this.components);
            this.dsProcedury = new Infra.NFK.Znaczniki.DSZnaczniki();
            this.label18 = new System.Windows.Forms.Label();
            this.chkcmbGrupyTowarow = new Infra.Formy.InfraCheckBoxComboBoxEx();
            this.bdsGrupyTowarow = new System.Windows.Forms.BindingSource(this.components);
            this.dsGrupyTowarow = new Infra.NFK.Znaczniki.DSZnaczniki();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbTypDokumentu = new Infra.Formy.InfraC1Combo();
            this.bdsTypDokumentu = new System.Windows.Forms.BindingSource(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.btnDopiszOdb = new System.Windows.Forms.Button();
            this.btnDopiszKTH = new System.Windows.Forms.Button();
            this.lblHandlowiec = new System.Windows.Forms.Label();
            this.cbxHandlowiec = new Infra.Formy.InfraC1Combo();
            this.bdsXSlowPom = new System.Windows.Forms.BindingSource(this.components);
            this.dsxSlowPom = new Infra.GarmeTor.DSXSlowPom();
            this.dtpDataZaliczki = new Infra.Formy.InfraDateEdit();
            this.lblDataZaliczki = new System.Windows.Forms.Label();
            this.nedZaliczka = new Infra.Formy.InfraNumericEdit();
            this.lblZaliczka = new System.Windows.Forms.Label();
            this.cbxKontoBankowe = new System.Windows.Forms.ComboBox();
            this.bdsKontaBankowe = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label1VIP = new System.Windows.Forms.Label();
            this.rbnMiesRoksprzedazy = new System.Windows.Forms.RadioButton();
            this.rbnDataSprzedazy = new System.Windows.Forms.RadioButton();
            this.cbxSyKthO = new Infra.Formy.InfraKthCombo();
            this.cbxSyKth = new Infra.Formy.InfraKthCombo();
            this.grid = new Infra.Formy.InfraFlexGrid();
            this.bdsPozycje = new System.Windows.Forms.BindingSource(this.components);
            this.infraForm4Buttons1 = new Infra.Formy.InfraForm4Buttons();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.datDataSprzedazy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRejFakt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRejFakt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsFaktNagHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxNrFaktury)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datDataWystawienia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXNagObEw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsxSlKth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNaKth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNaKthO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXNagObEwO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWaluta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWykazWalut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsXWykazWalut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxKurs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSposobZaplaty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSposobyZaplaty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSposobyZaplaty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datTerminzaplaty)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsProcedury)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsProcedury)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsGrupyTowarow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsGrupyTowarow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTypDokumentu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsTypDokumentu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxHandlowiec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXSlowPom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsxSlowPom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataZaliczki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nedZaliczka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKontaBankowe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSyKthO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSyKth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPozycje)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnDrukuj);
            this.panel1.Controls.Add(this.ifeExtender);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 663);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1023, 48);
            this.panel1.TabIndex = 68;
            // 
            // btnDrukuj
            // 
            this.btnDrukuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDrukuj.Image = global::Faktura.Properties.Resources.Drukowanie;
            this.btnDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDrukuj.Location = new System.Drawing.Point(571, 9);
            this.btnDrukuj.Name = "btnDrukuj";
            this.btnDrukuj.Size = new System.Drawing.Size(169, 23);
            this.btnDrukuj.TabIndex = 27;
            this.btnDrukuj.Text = "Zapisz i dr&ukuj fakturę";
            this.btnDrukuj.UseVisualStyleBackColor = true;
            this.btnDrukuj.Click += new System.EventHandler(this.btnDrukuj_Click);
            // 
            // ifeExtender
            // 
            this.ifeExtender.Location = new System.Drawing.Point(12, 26);
            this.ifeExtender.Name = "ifeExtender";
            this.ifeExtender.Size = new System.Drawing.Size(446, 18);
            this.ifeExtender.SupressKeyEvents = false;
            this.ifeExtender.TabIndex = 15;
            this.ifeExtender.TabStop = false;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Faktura.Properties.Resources.zamknij;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(900, 9);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(107, 23);
            this.btnAnuluj.TabIndex = 26;
            this.btnAnuluj.Text = "&Powrót";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Image = global::Faktura.Properties.Resources.button_OK;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Location = new System.Drawing.Point(768, 9);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(109, 23);
            this.btnOk.TabIndex = 25;
            this.btnOk.Text = "Zapisz &fakturę";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // datDataSprzedazy
            // 
            this.datDataSprzedazy._NazwaPola = "";
            this.datDataSprzedazy._Wymagane = false;
            // 
            // datDataSprzedazy.Calendar
            // 
            this.datDataSprzedazy.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.datDataSprzedazy.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.datDataSprzedazy.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.datDataSprzedazy.DisplayFormat.CustomFormat = "dd-MM-yyyy";
            this.datDataSprzedazy.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.datDataSprzedazy.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(208));
            this.datDataSprzedazy.DisplayFormat.NullText = "        ";
            this.datDataSprzedazy.EditFormat.CustomFormat = "dd-MM-yyyy";
            this.datDataSprzedazy.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(218));
            this.datDataSprzedazy.EmptyAsNull = true;
            this.datDataSprzedazy.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.datDataSprzedazy.Location = new System.Drawing.Point(380, 7);
            this.datDataSprzedazy.Name = "datDataSprzedazy";
            this.datDataSprzedazy.Size = new System.Drawing.Size(110, 20);
            this.datDataSprzedazy.TabIndex = 3;
            this.datDataSprzedazy.Tag = null;
            this.datDataSprzedazy.Value = new System.DateTime(((long)(0)));
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 71;
            this.label3.Text = "Rejestr";
            // 
            // cbbRejestr
            // 
            this.cbbRejestr._NazwaPola = "Proszę wybrać rejestr faktur";
            this.cbbRejestr._PierwszaWartosc = -1;
            this.cbbRejestr._Wymagane = true;
            this.cbbRejestr.BtnSzukajVisible = true;
            this.cbbRejestr.DataSource = this.bdsRejFakt;
            this.cbbRejestr.DisplayMember = "RejestrFaktur";
            this.cbbRejestr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbRejestr.FormattingEnabled = true;
            this.cbbRejestr.Location = new System.Drawing.Point(129, 7);
            this.cbbRejestr.Name = "cbbRejestr";
            this.cbbRejestr.NullText = null;
            this.cbbRejestr.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbbRejestr.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbbRejestr.Size = new System.Drawing.Size(112, 21);
            this.cbbRejestr.TabIndex = 2;
            this.cbbRejestr.ValueMember = "RejestrFaktur";
            this.cbbRejestr.BtnSzukajClick += new System.EventHandler(this.cbbRejestr_BtnSzukajClick);
            this.cbbRejestr.SelectedIndexChanged += new System.EventHandler(this.cbbRejestr_SelectedIndexChanged);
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
            // nbxMiesiac
            // 
            this.nbxMiesiac.Enabled = false;
            this.nbxMiesiac.Location = new System.Drawing.Point(676, 8);
            this.nbxMiesiac.Max = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nbxMiesiac.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbxMiesiac.Name = "nbxMiesiac";
            this.nbxMiesiac.Picture = "##";
            this.nbxMiesiac.Size = new System.Drawing.Size(25, 20);
            this.nbxMiesiac.TabIndex = 4;
            this.nbxMiesiac.Text = "0";
            this.nbxMiesiac.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbxMiesiac.Wartosc = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbxMiesiac.WykrzyknikZLewej = true;
            // 
            // nbxRok
            // 
            this.nbxRok.Enabled = false;
            this.nbxRok.Location = new System.Drawing.Point(709, 8);
            this.nbxRok.Max = new decimal(new int[] {
            2200,
            0,
            0,
            0});
            this.nbxRok.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbxRok.Name = "nbxRok";
            this.nbxRok.Picture = "####";
            this.nbxRok.Size = new System.Drawing.Size(40, 20);
            this.nbxRok.TabIndex = 5;
            this.nbxRok.Text = "0";
            this.nbxRok.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbxRok.Wartosc = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbxRok.WykrzyknikZLewej = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 13);
            this.label4.TabIndex = 75;
            this.label4.Text = "Nr faktury";
            // 
            // bdsFaktNagHelp
            // 
            this.bdsFaktNagHelp.DataMember = "FAFaktNagHelp";
            this.bdsFaktNagHelp.DataSource = this.ds;
            // 
            // ds
            // 
            this.ds.DataSetName = "DSFaktNagPoz";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cbxNrFaktury
            // 
            this.cbxNrFaktury._NazwaPola = "";
            this.cbxNrFaktury._PierwszaWartosc = -1;
            this.cbxNrFaktury._Wymagane = false;
            this.cbxNrFaktury.AddItemSeparator = ';';
            this.cbxNrFaktury.Caption = "";
            this.cbxNrFaktury.CaptionHeight = 17;
            this.cbxNrFaktury.CaptionStyle = style1;
            this.cbxNrFaktury.CellTipsDelay = 600;
            this.cbxNrFaktury.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cbxNrFaktury.ColumnCaptionHeight = 17;
            this.cbxNrFaktury.ColumnFooterHeight = 17;
            this.cbxNrFaktury.ContentHeight = 15;
            this.cbxNrFaktury.DataSource = this.bdsFaktNagHelp;
            this.cbxNrFaktury.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cbxNrFaktury.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.Bottom;
            this.cbxNrFaktury.DropDownWidth = 700;
            this.cbxNrFaktury.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cbxNrFaktury.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbxNrFaktury.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cbxNrFaktury.EditorHeight = 15;
            this.cbxNrFaktury.EvenRowStyle = style2;
            this.cbxNrFaktury.FooterStyle = style3;
            this.cbxNrFaktury.HeadingStyle = style4;
            this.cbxNrFaktury.HighLightRowStyle = style5;
            this.cbxNrFaktury.Images.Add(((System.Drawing.Image)(resources.GetObject("cbxNrFaktury.Images"))));
            this.cbxNrFaktury.ItemHeight = 15;
            this.cbxNrFaktury.KolumnaOpisu = null;
            this.cbxNrFaktury.KontrolkaOpisu = null;
            this.cbxNrFaktury.Location = new System.Drawing.Point(129, 34);
            this.cbxNrFaktury.MatchEntryTimeout = ((long)(2000));
            this.cbxNrFaktury.MaxDropDownItems = ((short)(25));
            this.cbxNrFaktury.MaxLength = 6;
            this.cbxNrFaktury.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cbxNrFaktury.Name = "cbxNrFaktury";
            this.cbxNrFaktury.NullText = "0";
            this.cbxNrFaktury.OddRowStyle = style6;
            this.cbxNrFaktury.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbxNrFaktury.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbxNrFaktury.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cbxNrFaktury.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cbxNrFaktury.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cbxNrFaktury.SelectedStyle = style7;
            this.cbxNrFaktury.Size = new System.Drawing.Size(112, 21);
            this.cbxNrFaktury.Style = style8;
            this.cbxNrFaktury.TabIndex = 6;
            this.cbxNrFaktury.Text = "0";
            this.cbxNrFaktury.Enter += new System.EventHandler(this.cbxNrFaktury_Enter);
            this.cbxNrFaktury.Leave += new System.EventHandler(this.cbxNrFaktury_Leave);
            this.cbxNrFaktury.PropBag = resources.GetString("cbxNrFaktury.PropBag");
            // 
            // datDataWystawienia
            // 
            this.datDataWystawienia._NazwaPola = "";
            this.datDataWystawienia._Wymagane = false;
            // 
            // 
            // datDataWystawienia.Calendar
            // 
            this.datDataWystawienia.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.datDataWystawienia.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            this.datDataWystawienia.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.datDataWystawienia.CustomFormat = "dd-MM-yyyy";
            this.datDataWystawienia.DisplayFormat.CustomFormat = "dd-MM-yyyy";
            this.datDataWystawienia.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.datDataWystawienia.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(208));
            this.datDataWystawienia.DisplayFormat.NullText = "        ";
            this.datDataWystawienia.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.datDataWystawienia.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.datDataWystawienia.EmptyAsNull = true;
            this.datDataWystawienia.FormatType = C1.Win.C1Input.FormatTypeEnum.DateTime;
            this.datDataWystawienia.Location = new System.Drawing.Point(131, 58);
            this.datDataWystawienia.Name = "datDataWystawienia";
            this.datDataWystawienia.Size = new System.Drawing.Size(110, 20);
            this.datDataWystawienia.TabIndex = 10;
            this.datDataWystawienia.Tag = null;
            this.datDataWystawienia.Value = new System.DateTime(((long)(0)));
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(2, 61);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(125, 13);
            this.label5.TabIndex = 78;
            this.label5.Text = "Data wystawienia faktury";
            // 
            // bdsXNagObEw
            // 
            this.bdsXNagObEw.DataMember = "XNagObEw";
            this.bdsXNagObEw.DataSource = this.dsxSlKth;
            // 
            // dsxSlKth
            // 
            this.dsxSlKth.DataSetName = "DSXSlKth";
            this.dsxSlKth.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(349, 61);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(103, 13);
            this.label6.TabIndex = 79;
            this.label6.Text = "MiejsceWystawienia";
            // 
            // tbxMiejsceWystawienia
            // 
            this.tbxMiejsceWystawienia.Location = new System.Drawing.Point(508, 58);
            this.tbxMiejsceWystawienia.Name = "tbxMiejsceWystawienia";
            this.tbxMiejsceWystawienia.Size = new System.Drawing.Size(371, 20);
            this.tbxMiejsceWystawienia.TabIndex = 11;
            // 
            // cbSySlow
            // 
            this.cbSySlow.DataSource = this.bdsXNagObEw;
            this.cbSySlow.DisplayMember = "NzSlow";
            this.cbSySlow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSySlow.FormattingEnabled = true;
            this.cbSySlow.Location = new System.Drawing.Point(129, 81);
            this.cbSySlow.Name = "cbSySlow";
            this.cbSySlow.Size = new System.Drawing.Size(184, 21);
            this.cbSySlow.TabIndex = 12;
            this.cbSySlow.ValueMember = "SySlow";
            this.cbSySlow.SelectedIndexChanged += new System.EventHandler(this.cbSySlow_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(2, 84);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(52, 13);
            this.label7.TabIndex = 82;
            this.label7.Text = "Nabywca";
            // 
            // tbxNaKth
            // 
            this.tbxNaKth._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.tbxNaKth._NazwaPola = "Dane kontrahenta: Nazwa skrócona";
            this.tbxNaKth._PoleWymagane = false;
            this.tbxNaKth._PowiekszajPierwszaLitere = false;
            this.tbxNaKth.EditMask = null;
            this.tbxNaKth.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.tbxNaKth.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.tbxNaKth.ErrorInfo.ShowErrorMessage = false;
            this.tbxNaKth.Location = new System.Drawing.Point(508, 82);
            this.tbxNaKth.MaxLength = 35;
            this.tbxNaKth.Name = "tbxNaKth";
            this.tbxNaKth.NullText = null;
            this.tbxNaKth.ReadOnly = true;
            this.tbxNaKth.Size = new System.Drawing.Size(371, 20);
            this.tbxNaKth.TabIndex = 14;
            this.tbxNaKth.Tag = null;
            this.tbxNaKth.Value = "";
            // 
            // tbxNaKthO
            // 
            this.tbxNaKthO._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.tbxNaKthO._NazwaPola = "Dane kontrahenta: Nazwa skrócona";
            this.tbxNaKthO._PoleWymagane = false;
            this.tbxNaKthO._PowiekszajPierwszaLitere = false;
            this.tbxNaKthO.EditMask = null;
            this.tbxNaKthO.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.tbxNaKthO.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.tbxNaKthO.ErrorInfo.ShowErrorMessage = false;
            this.tbxNaKthO.Location = new System.Drawing.Point(508, 108);
            this.tbxNaKthO.MaxLength = 35;
            this.tbxNaKthO.Name = "tbxNaKthO";
            this.tbxNaKthO.NullText = null;
            this.tbxNaKthO.ReadOnly = true;
            this.tbxNaKthO.Size = new System.Drawing.Size(371, 20);
            this.tbxNaKthO.TabIndex = 17;
            this.tbxNaKthO.Tag = null;
            this.tbxNaKthO.Value = "";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(2, 111);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(50, 13);
            this.label8.TabIndex = 86;
            this.label8.Text = "Odbiorca";
            // 
            // cbSySlowOdb
            // 
            this.cbSySlowOdb.DataSource = this.bdsXNagObEwO;
            this.cbSySlowOdb.DisplayMember = "NzSlow";
            this.cbSySlowOdb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSySlowOdb.FormattingEnabled = true;
            this.cbSySlowOdb.Location = new System.Drawing.Point(129, 108);
            this.cbSySlowOdb.Name = "cbSySlowOdb";
            this.cbSySlowOdb.Size = new System.Drawing.Size(184, 21);
            this.cbSySlowOdb.TabIndex = 15;
            this.cbSySlowOdb.ValueMember = "SySlow";
            this.cbSySlowOdb.SelectedIndexChanged += new System.EventHandler(this.cbSySlowOdb_SelectedIndexChanged);
            // 
            // bdsXNagObEwO
            // 
            this.bdsXNagObEwO.DataMember = "XNagObEw";
            this.bdsXNagObEwO.DataSource = this.dsxSlKth;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.DarkGreen;
            this.label9.Location = new System.Drawing.Point(244, 40);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(229, 13);
            this.label9.TabIndex = 89;
            this.label9.Text = "Nowa faktura - 0. Poprawa - nr poprawianej f-ry";
            // 
            // cbWaluta
            // 
            this.cbWaluta._NazwaPola = "";
            this.cbWaluta._PierwszaWartosc = -1;
            this.cbWaluta._Wymagane = true;
            this.cbWaluta.AddItemSeparator = ';';
            this.cbWaluta.BtnSzukajVisible = true;
            this.cbWaluta.Caption = "";
            this.cbWaluta.CaptionHeight = 100;
            this.cbWaluta.CaptionStyle = style9;
            this.cbWaluta.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cbWaluta.ColumnCaptionHeight = 17;
            this.cbWaluta.ColumnFooterHeight = 17;
            this.cbWaluta.ColumnWidth = 100;
            this.cbWaluta.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cbWaluta.ContentHeight = 15;
            this.cbWaluta.DataSource = this.bdsWykazWalut;
            this.cbWaluta.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cbWaluta.DisplayMember = "SyWaluty";
            this.cbWaluta.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cbWaluta.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbWaluta.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cbWaluta.EditorHeight = 15;
            this.cbWaluta.Enabled = false;
            this.cbWaluta.EvenRowStyle = style10;
            this.cbWaluta.FooterStyle = style11;
            this.cbWaluta.HeadingStyle = style12;
            this.cbWaluta.HighLightRowStyle = style13;
            this.cbWaluta.Images.Add(((System.Drawing.Image)(resources.GetObject("cbWaluta.Images"))));
            this.cbWaluta.ItemHeight = 15;
            this.cbWaluta.KolumnaOpisu = "SyWaluty";
            this.cbWaluta.KontrolkaOpisu = null;
            this.cbWaluta.Location = new System.Drawing.Point(535, 34);
            this.cbWaluta.MatchEntryTimeout = ((long)(2000));
            this.cbWaluta.MaxDropDownItems = ((short)(5));
            this.cbWaluta.MaxLength = 32767;
            this.cbWaluta.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cbWaluta.Name = "cbWaluta";
            this.cbWaluta.ValueMember = "SyWaluty";
            this.cbWaluta.NullText = null;
            this.cbWaluta.OddRowStyle = style14;
            this.cbWaluta.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbWaluta.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbWaluta.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cbWaluta.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cbWaluta.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cbWaluta.SelectedStyle = style15;
            this.cbWaluta.Size = new System.Drawing.Size(84, 21);
            this.cbWaluta.Style = style16;
            this.cbWaluta.TabIndex = 7;
            this.cbWaluta.BtnSzukajClick += new System.EventHandler(this.cbWaluta_BtnSzukajClick);
            this.cbWaluta.TextChanged += new System.EventHandler(this.cbWaluta_TextChanged);
            this.cbWaluta.PropBag = resources.GetString("cbWaluta.PropBag");
            // 
            // bdsWykazWalut
            // 
            this.bdsWykazWalut.DataMember = "XWykazWalut";
            this.bdsWykazWalut.DataSource = this.dsXWykazWalut;
            this.bdsWykazWalut.Filter = "Aktywny=1";
            // 
            // dsXWykazWalut
            // 
            this.dsXWykazWalut.DataSetName = "DSXWykazWalut";
            this.dsXWykazWalut.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(488, 40);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 13);
            this.label10.TabIndex = 91;
            this.label10.Text = "Waluta";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(632, 40);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(28, 13);
            this.label11.TabIndex = 92;
            this.label11.Text = "Kurs";
            // 
            // tbxKurs
            // 
            this.tbxKurs._CyfrPoPrzecinku = 4;
            this.tbxKurs._Wymagane = false;
            this.tbxKurs.CustomFormat = "n4";
            this.tbxKurs.DisplayFormat.CustomFormat = "n4";
            this.tbxKurs.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbxKurs.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.tbxKurs.EditFormat.CustomFormat = "n4";
            this.tbxKurs.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbxKurs.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.tbxKurs.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbxKurs.Location = new System.Drawing.Point(663, 34);
            this.tbxKurs.Name = "tbxKurs";
            this.tbxKurs.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(224));
            this.tbxKurs.Size = new System.Drawing.Size(95, 20);
            this.tbxKurs.TabIndex = 8;
            this.tbxKurs.TabStop = false;
            this.tbxKurs.Tag = null;
            this.tbxKurs.Value = ((object)(new decimal(new int[] {
                            0,
                            0,
                            0,
                            131072})));
            // 
            // tbxTabelaKursow
            // 
            this.tbxTabelaKursow.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbxTabelaKursow.Location = new System.Drawing.Point(818, 35);
            this.tbxTabelaKursow.MaxLength = 20;
            this.tbxTabelaKursow.Name = "tbxTabelaKursow";
            this.tbxTabelaKursow.Size = new System.Drawing.Size(165, 20);
            this.tbxTabelaKursow.TabIndex = 9;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(772, 40);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(40, 13);
            this.label12.TabIndex = 95;
            this.label12.Text = "Tabela";
            // 
            // cbSposobZaplaty
            // 
            this.cbSposobZaplaty._NazwaPola = "Sposób zapłaty";
            this.cbSposobZaplaty._PierwszaWartosc = 0;
            this.cbSposobZaplaty._PozwalajNaPustyWybor = true;
            this.cbSposobZaplaty._Wymagane = false;
            this.cbSposobZaplaty.AddItemSeparator = ';';
            this.cbSposobZaplaty.AutoCompletion = true;
            this.cbSposobZaplaty.AutoDropDown = true;
            this.cbSposobZaplaty.BtnSzukajVisible = true;
            this.cbSposobZaplaty.Caption = "";
            this.cbSposobZaplaty.CaptionHeight = 17;
            this.cbSposobZaplaty.CaptionStyle = style17;
            this.cbSposobZaplaty.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cbSposobZaplaty.ColumnCaptionHeight = 17;
            this.cbSposobZaplaty.ColumnFooterHeight = 17;
            this.cbSposobZaplaty.ColumnWidth = 100;
            this.cbSposobZaplaty.ContentHeight = 15;
            this.cbSposobZaplaty.DataSource = this.bdsSposobyZaplaty;
            this.cbSposobZaplaty.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cbSposobZaplaty.DisplayMember = "SymbolZaplaty";
            this.cbSposobZaplaty.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.Bottom;
            this.cbSposobZaplaty.DropDownWidth = 400;
            this.cbSposobZaplaty.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cbSposobZaplaty.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbSposobZaplaty.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cbSposobZaplaty.EditorHeight = 15;
            this.cbSposobZaplaty.EvenRowStyle = style18;
            this.cbSposobZaplaty.FooterStyle = style19;
            this.cbSposobZaplaty.HeadingStyle = style20;
            this.cbSposobZaplaty.HighLightRowStyle = style21;
            this.cbSposobZaplaty.Images.Add(((System.Drawing.Image)(resources.GetObject("cbSposobZaplaty.Images"))));
            this.cbSposobZaplaty.ItemHeight = 15;
            this.cbSposobZaplaty.KolumnaOpisu = "Nazwa";
            this.cbSposobZaplaty.KontrolkaOpisu = this.tbxSposobZaplaty;
            this.cbSposobZaplaty.Location = new System.Drawing.Point(129, 135);
            this.cbSposobZaplaty.MatchEntryTimeout = ((long)(2000));
            this.cbSposobZaplaty.MaxDropDownItems = ((short)(20));
            this.cbSposobZaplaty.MaxLength = 5;
            this.cbSposobZaplaty.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cbSposobZaplaty.Name = "cbSposobZaplaty";
            this.cbSposobZaplaty.ValueMember = "SymbolZaplaty";
            this.cbSposobZaplaty.NullText = null;
            this.cbSposobZaplaty.OddRowStyle = style22;
            this.cbSposobZaplaty.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbSposobZaplaty.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbSposobZaplaty.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cbSposobZaplaty.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cbSposobZaplaty.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cbSposobZaplaty.SelectedStyle = style23;
            this.cbSposobZaplaty.Size = new System.Drawing.Size(110, 21);
            this.cbSposobZaplaty.Style = style24;
            this.cbSposobZaplaty.TabIndex = 18;
            this.cbSposobZaplaty.BtnSzukajClick += new System.EventHandler(this.cbSposobZaplaty_BtnSzukajClick);
            this.cbSposobZaplaty.SelectedValueChanged += new System.EventHandler(this.cbSposobZaplaty_SelectedValueChanged);
            this.cbSposobZaplaty.PropBag = resources.GetString("cbSposobZaplaty.PropBag");
            // 
            // bdsSposobyZaplaty
            // 
            this.bdsSposobyZaplaty.DataMember = "XSposobyZaplaty";
            this.bdsSposobyZaplaty.DataSource = this.dsSposobyZaplaty;
            // 
            // dsSposobyZaplaty
            // 
            this.dsSposobyZaplaty.DataSetName = "DSXSposobyZaplaty";
            this.dsSposobyZaplaty.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tbxSposobZaplaty
            // 
            this.tbxSposobZaplaty.Location = new System.Drawing.Point(245, 135);
            this.tbxSposobZaplaty.Name = "tbxSposobZaplaty";
            this.tbxSposobZaplaty.Size = new System.Drawing.Size(228, 20);
            this.tbxSposobZaplaty.TabIndex = 19;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(3, 141);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(81, 13);
            this.label13.TabIndex = 97;
            this.label13.Text = "Sposób zapłaty";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(599, 138);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(100, 13);
            this.label14.TabIndex = 99;
            this.label14.Text = "Termin zapłaty:  dni";
            // 
            // nubTerminDni
            // 
            this.nubTerminDni.Location = new System.Drawing.Point(721, 135);
            this.nubTerminDni.Max = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nubTerminDni.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nubTerminDni.Name = "nubTerminDni";
            this.nubTerminDni.Picture = "###";
            this.nubTerminDni.Size = new System.Drawing.Size(40, 20);
            this.nubTerminDni.TabIndex = 20;
            this.nubTerminDni.Text = "0";
            this.nubTerminDni.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nubTerminDni.Wartosc = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nubTerminDni.WykrzyknikZLewej = true;
            this.nubTerminDni.Leave += new System.EventHandler(this.nubTerminDni_Leave);
            // 
            // datTerminzaplaty
            // 
            this.datTerminzaplaty._NazwaPola = "";
            this.datTerminzaplaty._Wymagane = false;
            // 
            // 
            // datTerminzaplaty.Calendar
            // 
            this.datTerminzaplaty.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
            this.datTerminzaplaty.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage2")));
            this.datTerminzaplaty.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.datTerminzaplaty.CustomFormat = "dd-MM-yyyy";
            this.datTerminzaplaty.DisplayFormat.CustomFormat = "dd-MM-yyyy";
            this.datTerminzaplaty.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.datTerminzaplaty.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(208));
            this.datTerminzaplaty.DisplayFormat.NullText = "        ";
            this.datTerminzaplaty.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.datTerminzaplaty.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.datTerminzaplaty.EmptyAsNull = true;
            this.datTerminzaplaty.FormatType = C1.Win.C1Input.FormatTypeEnum.DateTime;
            this.datTerminzaplaty.Location = new System.Drawing.Point(769, 135);
            this.datTerminzaplaty.Name = "datTerminzaplaty";
            this.datTerminzaplaty.Size = new System.Drawing.Size(110, 20);
            this.datTerminzaplaty.TabIndex = 21;
            this.datTerminzaplaty.Tag = null;
            this.datTerminzaplaty.Value = new System.DateTime(((long)(0)));
            this.datTerminzaplaty.Leave += new System.EventHandler(this.datTerminzaplaty_Leave);
            // 
            // cbxRozliczeniowa
            // 
            this.cbxRozliczeniowa.AutoSize = true;
            this.cbxRozliczeniowa.Location = new System.Drawing.Point(131, 162);
            this.cbxRozliczeniowa.Name = "cbxRozliczeniowa";
            this.cbxRozliczeniowa.Size = new System.Drawing.Size(237, 17);
            this.cbxRozliczeniowa.TabIndex = 22;
            this.cbxRozliczeniowa.Text = "Faktura końcowa (rozliczeniowa) do zaliczek";
            this.cbxRozliczeniowa.UseVisualStyleBackColor = true;
            this.cbxRozliczeniowa.CheckedChanged += new System.EventHandler(this.cbxRozliczeniowa_CheckedChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(2, 188);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(140, 13);
            this.label15.TabIndex = 103;
            this.label15.Text = "Zamówienie/zlecenie/oferta";
            // 
            // tbxZamZlecOfe
            // 
            this.tbxZamZlecOfe.Location = new System.Drawing.Point(161, 185);
            this.tbxZamZlecOfe.MaxLength = 30;
            this.tbxZamZlecOfe.Name = "tbxZamZlecOfe";
            this.tbxZamZlecOfe.Size = new System.Drawing.Size(276, 20);
            this.tbxZamZlecOfe.TabIndex = 24;
            // 
            // tbxSrodekTransportu
            // 
            this.tbxSrodekTransportu.Location = new System.Drawing.Point(603, 185);
            this.tbxSrodekTransportu.MaxLength = 30;
            this.tbxSrodekTransportu.Name = "tbxSrodekTransportu";
            this.tbxSrodekTransportu.Size = new System.Drawing.Size(276, 20);
            this.tbxSrodekTransportu.TabIndex = 25;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(474, 188);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(91, 13);
            this.label16.TabIndex = 106;
            this.label16.Text = "Środek transportu";
            // 
            // tbxUwagi
            // 
            this.tbxUwagi.Location = new System.Drawing.Point(161, 211);
            this.tbxUwagi.MaxLength = 4000;
            this.tbxUwagi.Multiline = true;
            this.tbxUwagi.Name = "tbxUwagi";
            this.tbxUwagi.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbxUwagi.Size = new System.Drawing.Size(718, 87);
            this.tbxUwagi.TabIndex = 26;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(3, 214);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(146, 13);
            this.label17.TabIndex = 108;
            this.label17.Text = "Dodatkowe informacje/uwagi";
            // 
            // btnHelpUwagi
            // 
            this.btnHelpUwagi.Location = new System.Drawing.Point(885, 211);
            this.btnHelpUwagi.Name = "btnHelpUwagi";
            this.btnHelpUwagi.Size = new System.Drawing.Size(30, 25);
            this.btnHelpUwagi.TabIndex = 27;
            this.btnHelpUwagi.Text = "...";
            this.btnHelpUwagi.UseVisualStyleBackColor = true;
            this.btnHelpUwagi.Click += new System.EventHandler(this.btnHelpUwagi_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.panel2.Controls.Add(this.chkcmbProcedury);
            this.panel2.Controls.Add(this.label18);
            this.panel2.Controls.Add(this.chkcmbGrupyTowarow);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.cmbTypDokumentu);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.btnDopiszOdb);
            this.panel2.Controls.Add(this.btnDopiszKTH);
            this.panel2.Controls.Add(this.lblHandlowiec);
            this.panel2.Controls.Add(this.cbxHandlowiec);
            this.panel2.Controls.Add(this.dtpDataZaliczki);
            this.panel2.Controls.Add(this.lblDataZaliczki);
            this.panel2.Controls.Add(this.nedZaliczka);
            this.panel2.Controls.Add(this.lblZaliczka);
            this.panel2.Controls.Add(this.cbxKontoBankowe);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label1VIP);
            this.panel2.Controls.Add(this.rbnMiesRoksprzedazy);
            this.panel2.Controls.Add(this.rbnDataSprzedazy);
            this.panel2.Controls.Add(this.cbxSyKthO);
            this.panel2.Controls.Add(this.cbxSyKth);
            this.panel2.Controls.Add(this.tbxUwagi);
            this.panel2.Controls.Add(this.btnHelpUwagi);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.datDataSprzedazy);
            this.panel2.Controls.Add(this.label16);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.tbxSrodekTransportu);
            this.panel2.Controls.Add(this.cbbRejestr);
            this.panel2.Controls.Add(this.tbxZamZlecOfe);
            this.panel2.Controls.Add(this.nbxMiesiac);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.nbxRok);
            this.panel2.Controls.Add(this.cbxRozliczeniowa);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.datTerminzaplaty);
            this.panel2.Controls.Add(this.cbxNrFaktury);
            this.panel2.Controls.Add(this.nubTerminDni);
            this.panel2.Controls.Add(this.datDataWystawienia);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.tbxSposobZaplaty);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.tbxMiejsceWystawienia);
            this.panel2.Controls.Add(this.cbSposobZaplaty);
            this.panel2.Controls.Add(this.cbSySlow);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.tbxTabelaKursow);
            this.panel2.Controls.Add(this.tbxKurs);
            this.panel2.Controls.Add(this.tbxNaKth);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.cbSySlowOdb);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.cbWaluta);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.tbxNaKthO);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1023, 366);
            this.panel2.TabIndex = 1;
            // 
            // chkcmbProcedury
            // 
            this.chkcmbProcedury._CheckedIndices = new int[0];
            this.chkcmbProcedury._CheckedItems = new object[0];
            this.chkcmbProcedury._MaxDropDownItems = 13;
            this.chkcmbProcedury._NazwaPola = "Procedury";
            this.chkcmbProcedury._Wymagane = false;
            this.chkcmbProcedury.DataSource = this.bdsProcedury;
            this.chkcmbProcedury.DropDownWidth = 270;
            this.chkcmbProcedury.Location = new System.Drawing.Point(747, 304);
            this.chkcmbProcedury.Name = "chkcmbProcedury";
            this.chkcmbProcedury.Size = new System.Drawing.Size(236, 20);
            this.chkcmbProcedury.TabIndex = 30;
            this.chkcmbProcedury._FormatLista += new System.Windows.Forms.ListControlConvertEventHandler(this.chkcmbZnacznik__FormatLista);
            this.chkcmbProcedury._FormatWybor += new System.Windows.Forms.ListControlConvertEventHandler(this.chkcmbZnacznik__FormatWybor);
            this.chkcmbProcedury.ValueChanged += new System.EventHandler(this.chkcmbProcedury_ValueChanged);
            this.chkcmbProcedury.Leave += new System.EventHandler(this.chkcmbProcedury_Leave);
            // 
            // bdsProcedury
            // 
            this.bdsProcedury.DataMember = "FKZnacznikiWykaz";
            this.bdsProcedury.DataSource = this.dsProcedury;
            // 
            // dsProcedury
            // 
            this.dsProcedury.DataSetName = "DSZnaczniki";
            this.dsProcedury.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(668, 308);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(55, 13);
            this.label18.TabIndex = 128;
            this.label18.Text = "Procedury";
            // 
            // chkcmbGrupyTowarow
            // 
            this.chkcmbGrupyTowarow._CheckedIndices = new int[0];
            this.chkcmbGrupyTowarow._CheckedItems = new object[0];
            this.chkcmbGrupyTowarow._MaxDropDownItems = 13;
            this.chkcmbGrupyTowarow._NazwaPola = "Grupy towarów";
            this.chkcmbGrupyTowarow._Wymagane = false;
            this.chkcmbGrupyTowarow.DataSource = this.bdsGrupyTowarow;
            this.chkcmbGrupyTowarow.DropDownWidth = 270;
            this.chkcmbGrupyTowarow.Location = new System.Drawing.Point(380, 304);
            this.chkcmbGrupyTowarow.Name = "chkcmbGrupyTowarow";
            this.chkcmbGrupyTowarow.Size = new System.Drawing.Size(267, 20);
            this.chkcmbGrupyTowarow.TabIndex = 29;
            this.chkcmbGrupyTowarow._FormatLista += new System.Windows.Forms.ListControlConvertEventHandler(this.chkcmbZnacznik__FormatLista);
            this.chkcmbGrupyTowarow._FormatWybor += new System.Windows.Forms.ListControlConvertEventHandler(this.chkcmbZnacznik__FormatWybor);
            this.chkcmbGrupyTowarow.ValueChanged += new System.EventHandler(this.chkcmbGrupyTowarow_ValueChanged);
            this.chkcmbGrupyTowarow.Leave += new System.EventHandler(this.chkcmbGrupyTowarow_Leave);
            // 
            // bdsGrupyTowarow
            // 
            this.bdsGrupyTowarow.DataMember = "FKZnacznikiWykaz";
            this.bdsGrupyTowarow.DataSource = this.dsGrupyTowarow;
            // 
            // dsGrupyTowarow
            // 
            this.dsGrupyTowarow.DataSetName = "DSZnaczniki";
            this.dsGrupyTowarow.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(293, 307);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(78, 13);
            this.label19.TabIndex = 126;
            this.label19.Text = "Grupy towarów";
            // 
            // cmbTypDokumentu
            // 
            this.cmbTypDokumentu._NazwaPola = "Typ dokumentu";
            this.cmbTypDokumentu._PierwszaWartosc = -1;
            this.cmbTypDokumentu._Wymagane = false;
            this.cmbTypDokumentu.AddItemSeparator = ';';
            this.cmbTypDokumentu.Caption = "";
            this.cmbTypDokumentu.CaptionHeight = 17;
            this.cmbTypDokumentu.CaptionStyle = style25;
            this.cmbTypDokumentu.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbTypDokumentu.ColumnCaptionHeight = 17;
            this.cmbTypDokumentu.ColumnFooterHeight = 17;
            this.cmbTypDokumentu.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cmbTypDokumentu.ContentHeight = 15;
            this.cmbTypDokumentu.DataSource = this.bdsTypDokumentu;
            this.cmbTypDokumentu.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cmbTypDokumentu.DisplayMember = "KodIOpis";
            this.cmbTypDokumentu.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.Bottom;
            this.cmbTypDokumentu.DropDownWidth = 250;
            this.cmbTypDokumentu.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cmbTypDokumentu.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmbTypDokumentu.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbTypDokumentu.EditorHeight = 15;
            this.cmbTypDokumentu.EvenRowStyle = style26;
            this.cmbTypDokumentu.ExtendRightColumn = true;
            this.cmbTypDokumentu.FooterStyle = style27;
            this.cmbTypDokumentu.HeadingStyle = style28;
            this.cmbTypDokumentu.HighLightRowStyle = style29;
            this.cmbTypDokumentu.Images.Add(((System.Drawing.Image)(resources.GetObject("cmbTypDokumentu.Images"))));
            this.cmbTypDokumentu.ItemHeight = 15;
            this.cmbTypDokumentu.KolumnaOpisu = null;
            this.cmbTypDokumentu.KontrolkaOpisu = null;
            this.cmbTypDokumentu.Location = new System.Drawing.Point(129, 304);
            this.cmbTypDokumentu.MatchEntryTimeout = ((long)(2000));
            this.cmbTypDokumentu.MaxDropDownItems = ((short)(5));
            this.cmbTypDokumentu.MaxLength = 32767;
            this.cmbTypDokumentu.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cmbTypDokumentu.Name = "cmbTypDokumentu";
            this.cmbTypDokumentu.ValueMember = "Kod";
            this.cmbTypDokumentu.NullText = null;
            this.cmbTypDokumentu.OddRowStyle = style30;
            this.cmbTypDokumentu.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbTypDokumentu.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbTypDokumentu.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cmbTypDokumentu.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cmbTypDokumentu.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cmbTypDokumentu.SelectedStyle = style31;
            this.cmbTypDokumentu.Size = new System.Drawing.Size(144, 21);
            this.cmbTypDokumentu.Style = style32;
            this.cmbTypDokumentu.TabIndex = 28;
            this.cmbTypDokumentu.Text = "infraC1Combo1";
            this.cmbTypDokumentu.PropBag = resources.GetString("cmbTypDokumentu.PropBag");
            // 
            // bdsTypDokumentu
            // 
            this.bdsTypDokumentu.DataSource = typeof(Infra.Typy.KodOpis);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 308);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 13);
            this.label2.TabIndex = 124;
            this.label2.Text = "Typ dokumentu";
            // 
            // btnDopiszOdb
            // 
            this.btnDopiszOdb.BackgroundImage = global::Faktura.Properties.Resources.Dopisywanie;
            this.btnDopiszOdb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDopiszOdb.Location = new System.Drawing.Point(478, 108);
            this.btnDopiszOdb.Name = "btnDopiszOdb";
            this.btnDopiszOdb.Size = new System.Drawing.Size(25, 21);
            this.btnDopiszOdb.TabIndex = 123;
            this.btnDopiszOdb.UseVisualStyleBackColor = true;
            this.btnDopiszOdb.Click += new System.EventHandler(this.btnDopiszOdb_Click);
            // 
            // btnDopiszKTH
            // 
            this.btnDopiszKTH.BackgroundImage = global::Faktura.Properties.Resources.Dopisywanie;
            this.btnDopiszKTH.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDopiszKTH.Location = new System.Drawing.Point(479, 82);
            this.btnDopiszKTH.Name = "btnDopiszKTH";
            this.btnDopiszKTH.Size = new System.Drawing.Size(25, 21);
            this.btnDopiszKTH.TabIndex = 122;
            this.btnDopiszKTH.UseVisualStyleBackColor = true;
            this.btnDopiszKTH.Click += new System.EventHandler(this.btnDopiszKTH_Click);
            // 
            // lblHandlowiec
            // 
            this.lblHandlowiec.AutoSize = true;
            this.lblHandlowiec.Location = new System.Drawing.Point(668, 339);
            this.lblHandlowiec.Name = "lblHandlowiec";
            this.lblHandlowiec.Size = new System.Drawing.Size(63, 13);
            this.lblHandlowiec.TabIndex = 120;
            this.lblHandlowiec.Text = "Handlowiec";
            this.lblHandlowiec.Visible = false;
            // 
            // cbxHandlowiec
            // 
            this.cbxHandlowiec._NazwaPola = "";
            this.cbxHandlowiec._PierwszaWartosc = -1;
            this.cbxHandlowiec._Wymagane = false;
            this.cbxHandlowiec.AddItemSeparator = ';';
            this.cbxHandlowiec.BtnSzukajVisible = true;
            this.cbxHandlowiec.Caption = "";
            this.cbxHandlowiec.CaptionHeight = 100;
            this.cbxHandlowiec.CaptionStyle = style33;
            this.cbxHandlowiec.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cbxHandlowiec.ColumnCaptionHeight = 17;
            this.cbxHandlowiec.ColumnFooterHeight = 17;
            this.cbxHandlowiec.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cbxHandlowiec.ContentHeight = 15;
            this.cbxHandlowiec.DataSource = this.bdsXSlowPom;
            this.cbxHandlowiec.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cbxHandlowiec.DisplayMember = "KodPozycji";
            this.cbxHandlowiec.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cbxHandlowiec.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbxHandlowiec.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cbxHandlowiec.EditorHeight = 15;
            this.cbxHandlowiec.EvenRowStyle = style34;
            this.cbxHandlowiec.FooterStyle = style35;
            this.cbxHandlowiec.HeadingStyle = style36;
            this.cbxHandlowiec.HighLightRowStyle = style37;
            this.cbxHandlowiec.Images.Add(((System.Drawing.Image)(resources.GetObject("cbxHandlowiec.Images"))));
            this.cbxHandlowiec.ItemHeight = 15;
            this.cbxHandlowiec.KolumnaOpisu = "Pozycja";
            this.cbxHandlowiec.KontrolkaOpisu = null;
            this.cbxHandlowiec.Location = new System.Drawing.Point(747, 335);
            this.cbxHandlowiec.MatchEntryTimeout = ((long)(2000));
            this.cbxHandlowiec.MaxDropDownItems = ((short)(5));
            this.cbxHandlowiec.MaxLength = 32767;
            this.cbxHandlowiec.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cbxHandlowiec.Name = "cbxHandlowiec";
            this.cbxHandlowiec.ValueMember = "Pozycja";
            this.cbxHandlowiec.NullText = null;
            this.cbxHandlowiec.OddRowStyle = style38;
            this.cbxHandlowiec.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbxHandlowiec.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbxHandlowiec.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cbxHandlowiec.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cbxHandlowiec.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cbxHandlowiec.SelectedStyle = style39;
            this.cbxHandlowiec.Size = new System.Drawing.Size(236, 21);
            this.cbxHandlowiec.Style = style40;
            this.cbxHandlowiec.TabIndex = 33;
            this.cbxHandlowiec.Visible = false;
            this.cbxHandlowiec.BtnSzukajClick += new System.EventHandler(this.cbxHandlowiec_BtnSzukajClick);
            this.cbxHandlowiec.PropBag = resources.GetString("cbxHandlowiec.PropBag");
            // 
            // bdsXSlowPom
            // 
            this.bdsXSlowPom.DataMember = "XSlowPomPozycje";
            this.bdsXSlowPom.DataSource = this.dsxSlowPom;
            // 
            // dsxSlowPom
            // 
            this.dsxSlowPom.DataSetName = "DSXSlowPom";
            this.dsxSlowPom.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dtpDataZaliczki
            // 
            this.dtpDataZaliczki._NazwaPola = "";
            this.dtpDataZaliczki._Wymagane = false;
            // 
            // dtpDataZaliczki.Calendar
            // 
            this.dtpDataZaliczki.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage3")));
            this.dtpDataZaliczki.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage3")));
            this.dtpDataZaliczki.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dtpDataZaliczki.CustomFormat = "dd-MM-yyyy";
            this.dtpDataZaliczki.DisplayFormat.CustomFormat = "dd-MM-yyyy";
            this.dtpDataZaliczki.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dtpDataZaliczki.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(208));
            this.dtpDataZaliczki.DisplayFormat.NullText = "        ";
            this.dtpDataZaliczki.EditFormat.CustomFormat = "dd-MM-yyyy";
            this.dtpDataZaliczki.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(218));
            this.dtpDataZaliczki.EmptyAsNull = true;
            this.dtpDataZaliczki.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dtpDataZaliczki.Location = new System.Drawing.Point(380, 336);
            this.dtpDataZaliczki.Name = "dtpDataZaliczki";
            this.dtpDataZaliczki.Size = new System.Drawing.Size(123, 20);
            this.dtpDataZaliczki.TabIndex = 32;
            this.dtpDataZaliczki.Tag = null;
            this.dtpDataZaliczki.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.Down;
            this.dtpDataZaliczki.Visible = false;
            // 
            // lblDataZaliczki
            // 
            this.lblDataZaliczki.AutoSize = true;
            this.lblDataZaliczki.Location = new System.Drawing.Point(293, 339);
            this.lblDataZaliczki.Name = "lblDataZaliczki";
            this.lblDataZaliczki.Size = new System.Drawing.Size(65, 13);
            this.lblDataZaliczki.TabIndex = 118;
            this.lblDataZaliczki.Text = "Data wpłaty";
            this.lblDataZaliczki.Visible = false;
            // 
            // nedZaliczka
            // 
            this.nedZaliczka._CyfrPrzedPrzecinkiem = 6;
            this.nedZaliczka._KontrolujDlugosc = true;
            this.nedZaliczka._Wymagane = false;
            this.nedZaliczka.CustomFormat = "n2";
            this.nedZaliczka.DisplayFormat.CustomFormat = "n2";
            this.nedZaliczka.DisplayFormat.EmptyAsNull = false;
            this.nedZaliczka.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.nedZaliczka.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(200));
            this.nedZaliczka.EditFormat.CustomFormat = "n2";
            this.nedZaliczka.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.nedZaliczka.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.nedZaliczka.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.nedZaliczka.Location = new System.Drawing.Point(129, 336);
            this.nedZaliczka.MaxLength = 9;
            this.nedZaliczka.MinimalnaWartosc = new decimal(new int[] {
            999999,
            0,
            0,
            -2147483648});
            this.nedZaliczka.Name = "nedZaliczka";
            this.nedZaliczka.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(112));
            this.nedZaliczka.Size = new System.Drawing.Size(95, 20);
            this.nedZaliczka.TabIndex = 31;
            this.nedZaliczka.TabStop = false;
            this.nedZaliczka.Tag = null;
            this.nedZaliczka.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nedZaliczka.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.nedZaliczka.Visible = false;
            this.nedZaliczka.Value = ((object)(new decimal(new int[] {
                            0,
                            0,
                            0,
                            131072})));
            // 
            // lblZaliczka
            // 
            this.lblZaliczka.AutoSize = true;
            this.lblZaliczka.Location = new System.Drawing.Point(2, 339);
            this.lblZaliczka.Name = "lblZaliczka";
            this.lblZaliczka.Size = new System.Drawing.Size(99, 13);
            this.lblZaliczka.TabIndex = 116;
            this.lblZaliczka.Text = "Wpłacona zaliczka";
            this.lblZaliczka.Visible = false;
            // 
            // cbxKontoBankowe
            // 
            this.cbxKontoBankowe.DataSource = this.bdsKontaBankowe;
            this.cbxKontoBankowe.DisplayMember = "NrKonta";
            this.cbxKontoBankowe.FormattingEnabled = true;
            this.cbxKontoBankowe.Location = new System.Drawing.Point(603, 158);
            this.cbxKontoBankowe.Name = "cbxKontoBankowe";
            this.cbxKontoBankowe.Size = new System.Drawing.Size(276, 21);
            this.cbxKontoBankowe.TabIndex = 23;
            this.cbxKontoBankowe.ValueMember = "NrKonta";
            // 
            // bdsKontaBankowe
            // 
            this.bdsKontaBankowe.DataMember = "XKontaBankowe";
            this.bdsKontaBankowe.DataSource = this.ds;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(474, 163);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 114;
            this.label1.Text = "Konto bankowe";
            // 
            // label1VIP
            // 
            this.label1VIP.AutoSize = true;
            this.label1VIP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.label1VIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1VIP.Location = new System.Drawing.Point(882, 84);
            this.label1VIP.Name = "label1VIP";
            this.label1VIP.Size = new System.Drawing.Size(102, 15);
            this.label1VIP.TabIndex = 113;
            this.label1VIP.Text = "Kontrahent VIP";
            this.label1VIP.Visible = false;
            // 
            // rbnMiesRoksprzedazy
            // 
            this.rbnMiesRoksprzedazy.AutoSize = true;
            this.rbnMiesRoksprzedazy.Location = new System.Drawing.Point(521, 9);
            this.rbnMiesRoksprzedazy.Name = "rbnMiesRoksprzedazy";
            this.rbnMiesRoksprzedazy.Size = new System.Drawing.Size(147, 17);
            this.rbnMiesRoksprzedazy.TabIndex = 112;
            this.rbnMiesRoksprzedazy.Text = "lub miesiąc/rok sprzedazy";
            this.rbnMiesRoksprzedazy.UseVisualStyleBackColor = true;
            this.rbnMiesRoksprzedazy.CheckedChanged += new System.EventHandler(this.rbnDataSprzedazy_CheckedChanged);
            // 
            // rbnDataSprzedazy
            // 
            this.rbnDataSprzedazy.AutoSize = true;
            this.rbnDataSprzedazy.Checked = true;
            this.rbnDataSprzedazy.Location = new System.Drawing.Point(275, 9);
            this.rbnDataSprzedazy.Name = "rbnDataSprzedazy";
            this.rbnDataSprzedazy.Size = new System.Drawing.Size(98, 17);
            this.rbnDataSprzedazy.TabIndex = 111;
            this.rbnDataSprzedazy.TabStop = true;
            this.rbnDataSprzedazy.Text = "Data sprzedaży";
            this.rbnDataSprzedazy.UseVisualStyleBackColor = true;
            this.rbnDataSprzedazy.CheckedChanged += new System.EventHandler(this.rbnDataSprzedazy_CheckedChanged);
            // 
            // cbxSyKthO
            // 
            this.cbxSyKthO._DropDownWidth = 700;
            this.cbxSyKthO._Wymagane = false;
            this.cbxSyKthO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cbxSyKthO.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.cbxSyKthO.CzyPokazacZnakWodnyPustyTekst = true;
            this.cbxSyKthO.DataType = typeof(Infra.Standardy.KatalogKth.Kontrahent);
            this.cbxSyKthO.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.Standard;
            this.cbxSyKthO.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.cbxSyKthO.DropDownFormClassName = "Infra.Formy.InfraKthComboForm";
            this.cbxSyKthO.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.Standard;
            this.cbxSyKthO.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.cbxSyKthO.InitialSelection = C1.Win.C1Input.InitialSelectionEnum.All;
            this.cbxSyKthO.Location = new System.Drawing.Point(328, 108);
            this.cbxSyKthO.Name = "cbxSyKthO";
            this.cbxSyKthO.ParseInfo.FormatType = C1.Win.C1Input.FormatTypeEnum.Standard;
            this.cbxSyKthO.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)(253));
            this.cbxSyKthO.Size = new System.Drawing.Size(145, 21);
            this.cbxSyKthO.TabIndex = 16;
            this.cbxSyKthO.Tag = null;
            this.cbxSyKthO.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.Down;
            this.cbxSyKthO.BtnSzukajClick += new System.EventHandler(this.cbSyKthO_BtnSzukajClick);
            this.cbxSyKthO.ValueChanged += new System.EventHandler(this.cbxSyKthO_ValueChanged);
            // 
            // cbxSyKth
            // 
            this.cbxSyKth._DropDownWidth = 700;
            this.cbxSyKth._NazwaPola = "Dane kontrahenta: Symbol";
            this.cbxSyKth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cbxSyKth.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.cbxSyKth.CzyPokazacZnakWodnyPustyTekst = true;
            this.cbxSyKth.DataType = typeof(Infra.Standardy.KatalogKth.Kontrahent);
            this.cbxSyKth.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.Standard;
            this.cbxSyKth.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.cbxSyKth.DropDownFormClassName = "Infra.Formy.InfraKthComboForm";
            this.cbxSyKth.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.Standard;
            this.cbxSyKth.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.cbxSyKth.InitialSelection = C1.Win.C1Input.InitialSelectionEnum.All;
            this.cbxSyKth.Location = new System.Drawing.Point(328, 82);
            this.cbxSyKth.Name = "cbxSyKth";
            this.cbxSyKth.ParseInfo.FormatType = C1.Win.C1Input.FormatTypeEnum.Standard;
            this.cbxSyKth.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)(253));
            this.cbxSyKth.Size = new System.Drawing.Size(145, 21);
            this.cbxSyKth.TabIndex = 13;
            this.cbxSyKth.Tag = null;
            this.cbxSyKth.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.Down;
            this.cbxSyKth.BtnSzukajClick += new System.EventHandler(this.cbSyKth_BtnSzukajClick);
            this.cbxSyKth.ValueChanged += new System.EventHandler(this.cbxSyKth_ValueChanged);
            this.cbxSyKth.Leave += new System.EventHandler(this.cbxSyKth_Leave);
            // 
            // grid
            // 
            this.grid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grid.AllowFreezing = C1.Win.C1FlexGrid.AllowFreezingEnum.None;
            this.grid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grid.AutoSearchDelay = ((double)(5));
            this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
            this.grid.DataSource = this.bdsPozycje;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.FiltrIgnorujKolumne = null;
            this.grid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grid.Location = new System.Drawing.Point(0, 366);
            this.grid.Name = "grid";
            this.grid.OriginalFilter = "";
            this.grid.Rows.Count = 2;
            this.grid.Rows.DefaultSize = 17;
            this.grid.Rows.Fixed = 2;
            this.grid.Size = new System.Drawing.Size(1023, 251);
            this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
            this.grid.TabIndex = 69;
            this.grid.DoubleClick += new System.EventHandler(this.grid_DoubleClick);
            // 
            // bdsPozycje
            // 
            this.bdsPozycje.DataMember = "FAFaktPoz";
            this.bdsPozycje.DataSource = this.ds;
            // 
            // infraForm4Buttons1
            // 
            this.infraForm4Buttons1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // infraForm4Buttons1.BtnDopisz
            // 
            this.infraForm4Buttons1.BtnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnDopisz.Image = global::Faktura.Properties.Resources.Dopisywanie;
            this.infraForm4Buttons1.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons1.BtnDopisz.Location = new System.Drawing.Point(45, 0);
            this.infraForm4Buttons1.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons1.BtnDopisz.Name = "btnDopisz";
            this.infraForm4Buttons1.BtnDopisz.Size = new System.Drawing.Size(135, 23);
            this.infraForm4Buttons1.BtnDopisz.TabIndex = 2;
            this.infraForm4Buttons1.BtnDopisz.Text = "&Dopisz pozycję";
            this.infraForm4Buttons1.BtnDopisz.UseVisualStyleBackColor = true;
            // 
            // infraForm4Buttons1.BtnOk
            // 
            this.infraForm4Buttons1.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons1.BtnOk.ImageIndex = 0;
            this.infraForm4Buttons1.BtnOk.Location = new System.Drawing.Point(244, 29);
            this.infraForm4Buttons1.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons1.BtnOk.Name = "btnOk";
            this.infraForm4Buttons1.BtnOk.TabIndex = 1;
            this.infraForm4Buttons1.BtnOk.Text = "&OK";
            this.infraForm4Buttons1.BtnOk.UseVisualStyleBackColor = true;
            this.infraForm4Buttons1.BtnOk.Visible = false;
            this.infraForm4Buttons1.BtnOkVisible = false;
            this.infraForm4Buttons1.BtnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnUsun.Image = global::Faktura.Properties.Resources.Usuwanie;
            this.infraForm4Buttons1.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons1.BtnUsun.Location = new System.Drawing.Point(327, 0);
            this.infraForm4Buttons1.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons1.BtnUsun.Name = "btnUsun";
            this.infraForm4Buttons1.BtnUsun.Size = new System.Drawing.Size(135, 23);
            this.infraForm4Buttons1.BtnUsun.TabIndex = 4;
            this.infraForm4Buttons1.BtnUsun.Text = "&Usuń pozycję";
            this.infraForm4Buttons1.BtnUsun.UseVisualStyleBackColor = true;
            this.infraForm4Buttons1.BtnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnZmien.Image = global::Faktura.Properties.Resources.Modyfikacja;
            this.infraForm4Buttons1.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons1.BtnZmien.Location = new System.Drawing.Point(186, 0);
            this.infraForm4Buttons1.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons1.BtnZmien.Name = "btnZmien";
            this.infraForm4Buttons1.BtnZmien.Size = new System.Drawing.Size(135, 23);
            this.infraForm4Buttons1.BtnZmien.TabIndex = 3;
            this.infraForm4Buttons1.BtnZmien.Text = "&Zmień pozycję";
            this.infraForm4Buttons1.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm4Buttons1.Location = new System.Drawing.Point(519, 10);
            this.infraForm4Buttons1.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons1.Name = "infraForm4Buttons1";
            this.infraForm4Buttons1.Size = new System.Drawing.Size(462, 24);
            this.infraForm4Buttons1.TabIndex = 0;
            this.infraForm4Buttons1.DopiszClick += new System.EventHandler(this.infraForm4Buttons1_DopiszClick);
            this.infraForm4Buttons1.ZmienClick += new System.EventHandler(this.infraForm4Buttons1_ZmienClick);
            this.infraForm4Buttons1.UsunClick += new System.EventHandler(this.infraForm4Buttons1_UsunClick);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.infraForm4Buttons1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 617);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1023, 46);
            this.panel3.TabIndex = 70;
            // 
            // FrmWystawianieFakturStart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(1023, 711);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.Name = "FrmWystawianieFakturStart";
            this.ShowIcon = false;
            this.Text = "Wystawianie faktur";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmWystawianieFakturStart_FormClosing);
            this.Shown += new System.EventHandler(this.FrmWystawianieFakturStart_Shown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.datDataSprzedazy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRejFakt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRejFakt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsFaktNagHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxNrFaktury)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datDataWystawienia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXNagObEw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsxSlKth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNaKth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNaKthO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXNagObEwO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWaluta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWykazWalut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsXWykazWalut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxKurs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSposobZaplaty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSposobyZaplaty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSposobyZaplaty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datTerminzaplaty)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsProcedury)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsProcedury)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsGrupyTowarow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsGrupyTowarow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTypDokumentu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsTypDokumentu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxHandlowiec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXSlowPom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsxSlowPom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataZaliczki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nedZaliczka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKontaBankowe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSyKthO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSyKth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPozycje)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
