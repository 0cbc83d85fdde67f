using Faktura.Properties;
namespace Faktura
{
    partial class FrmSprzedazWgAsortymentow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSprzedazWgAsortymentow));
            this.repTabelaNumerow = new C1.Win.C1Report.C1Report();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.dsFaktNagPoz = new Faktura.DSFaktNagPoz();
            this.lblSlad = new System.Windows.Forms.Label();
            this.repTabelaNazw = new C1.Win.C1Report.C1Report();
            this.repDetale = new C1.Win.C1Report.C1Report();
            this.cbxDrukFaktur = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dss = new System.Data.DataSet();
            this.bdsRejFakt = new System.Windows.Forms.BindingSource(this.components);
            this.dsRejFakt = new Faktura.DSRejFakt();
            this.cbbRejestrOd = new Infra.Formy.InfraCombo();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.repRaportWyboru = new C1.Win.C1Report.C1Report();
            this.label3 = new System.Windows.Forms.Label();
            this.cbbCennikOd = new Infra.Formy.InfraCombo();
            this.bdsCennikiOd = new System.Windows.Forms.BindingSource(this.components);
            this.cbbCennikDo = new Infra.Formy.InfraCombo();
            this.bdsCennikiDo = new System.Windows.Forms.BindingSource(this.components);
            this.cbxSyKthOd = new Infra.Formy.InfraKthCombo();
            this.cbSySlow = new System.Windows.Forms.ComboBox();
            this.bdsXNagObEwO = new System.Windows.Forms.BindingSource(this.components);
            this.dsxSlKth = new Faktura.DSXSlKth();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbxSyKthDo = new Infra.Formy.InfraKthCombo();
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
            this.cbxDrukKorekt = new System.Windows.Forms.CheckBox();
            this.rbnPozycje = new System.Windows.Forms.RadioButton();
            this.rbnAsort = new System.Windows.Forms.RadioButton();
            this.rbnZbiorowka = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cbbRejestrDo = new Infra.Formy.InfraCombo();
            this.bdsRejFaktDo = new System.Windows.Forms.BindingSource(this.components);
            this.cbxDodSuma = new System.Windows.Forms.CheckBox();
            this.numNrZnaku = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.repTabelaNumerow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsFaktNagPoz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTabelaNazw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRejFakt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRejFakt)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repRaportWyboru)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsCennikiOd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsCennikiDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSyKthOd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXNagObEwO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsxSlKth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSyKthDo)).BeginInit();
            this.tabWybor.SuspendLayout();
            this.tabDataSprzedazy.SuspendLayout();
            this.tabDataWystawienia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.datDataSprzedazyDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datDataSprzedazyOd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRejFaktDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNrZnaku)).BeginInit();
            this.SuspendLayout();
            // 
            // repTabelaNumerow
            // 
            this.repTabelaNumerow.ReportDefinition = resources.GetString("repTabelaNumerow.ReportDefinition");
            this.repTabelaNumerow.ReportName = "New Report";
            // 
            // bds
            // 
            this.bds.DataMember = "FAFaktPoz";
            this.bds.DataSource = this.dsFaktNagPoz;
            // 
            // dsFaktNagPoz
            // 
            this.dsFaktNagPoz.DataSetName = "DSFaktNagPoz";
            this.dsFaktNagPoz.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // lblSlad
            // 
            this.lblSlad.AutoSize = true;
            this.lblSlad.Location = new System.Drawing.Point(477, 329);
            this.lblSlad.Name = "lblSlad";
            this.lblSlad.Size = new System.Drawing.Size(26, 13);
            this.lblSlad.TabIndex = 91;
            this.lblSlad.Text = "ślad";
            // 
            // repTabelaNazw
            // 
            this.repTabelaNazw.ReportDefinition = resources.GetString("repTabelaNazw.ReportDefinition");
            this.repTabelaNazw.ReportName = "New Report";
            // 
            // repDetale
            // 
            this.repDetale.ReportDefinition = resources.GetString("repDetale.ReportDefinition");
            this.repDetale.ReportName = "FAFaktPoz Report";
            // 
            // cbxDrukFaktur
            // 
            this.cbxDrukFaktur.AutoSize = true;
            this.cbxDrukFaktur.Checked = true;
            this.cbxDrukFaktur.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxDrukFaktur.Location = new System.Drawing.Point(327, 184);
            this.cbxDrukFaktur.Name = "cbxDrukFaktur";
            this.cbxDrukFaktur.Size = new System.Drawing.Size(155, 17);
            this.cbxDrukFaktur.TabIndex = 32;
            this.cbxDrukFaktur.Text = "Drukować wartości z faktur";
            this.cbxDrukFaktur.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 88;
            this.label2.Text = "Rejestr";
            // 
            // dss
            // 
            this.dss.DataSetName = "NewDataSet";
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
            // cbbRejestrOd
            // 
            this.cbbRejestrOd._NazwaPola = "";
            this.cbbRejestrOd._PierwszaWartosc = -1;
            this.cbbRejestrOd._Wymagane = false;
            this.cbbRejestrOd.DataSource = this.bdsRejFakt;
            this.cbbRejestrOd.DisplayMember = "Nazwa";
            this.cbbRejestrOd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbRejestrOd.FormattingEnabled = true;
            this.cbbRejestrOd.Location = new System.Drawing.Point(116, 12);
            this.cbbRejestrOd.Name = "cbbRejestrOd";
            this.cbbRejestrOd.NullText = null;
            this.cbbRejestrOd.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbbRejestrOd.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbbRejestrOd.Size = new System.Drawing.Size(392, 21);
            this.cbbRejestrOd.TabIndex = 1;
            this.cbbRejestrOd.ValueMember = "RejestrFaktur";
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
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.ifeExtender);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 350);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(547, 49);
            this.panel1.TabIndex = 50;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Faktura.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(445, 10);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(88, 23);
            this.btnAnuluj.TabIndex = 52;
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
            this.btnOk.Location = new System.Drawing.Point(345, 10);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(94, 23);
            this.btnOk.TabIndex = 51;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // repRaportWyboru
            // 
            this.repRaportWyboru.ReportDefinition = resources.GetString("repRaportWyboru.ReportDefinition");
            this.repRaportWyboru.ReportName = "New Report";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 13);
            this.label3.TabIndex = 92;
            this.label3.Text = "Cenniki od - do";
            // 
            // cbbCennikOd
            // 
            this.cbbCennikOd._NazwaPola = "";
            this.cbbCennikOd._PierwszaWartosc = -1;
            this.cbbCennikOd._Wymagane = false;
            this.cbbCennikOd.DataSource = this.bdsCennikiOd;
            this.cbbCennikOd.DisplayMember = "NazwaCennika";
            this.cbbCennikOd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbCennikOd.FormattingEnabled = true;
            this.cbbCennikOd.Location = new System.Drawing.Point(116, 77);
            this.cbbCennikOd.Name = "cbbCennikOd";
            this.cbbCennikOd.NullText = null;
            this.cbbCennikOd.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbbCennikOd.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbbCennikOd.Size = new System.Drawing.Size(181, 21);
            this.cbbCennikOd.TabIndex = 2;
            this.cbbCennikOd.ValueMember = "KodCennika";
            // 
            // bdsCennikiOd
            // 
            this.bdsCennikiOd.DataMember = "Cenniki";
            this.bdsCennikiOd.DataSource = this.dsFaktNagPoz;
            // 
            // cbbCennikDo
            // 
            this.cbbCennikDo._NazwaPola = "";
            this.cbbCennikDo._PierwszaWartosc = -1;
            this.cbbCennikDo._Wymagane = false;
            this.cbbCennikDo.DataSource = this.bdsCennikiDo;
            this.cbbCennikDo.DisplayMember = "NazwaCennika";
            this.cbbCennikDo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbCennikDo.FormattingEnabled = true;
            this.cbbCennikDo.Location = new System.Drawing.Point(327, 77);
            this.cbbCennikDo.Name = "cbbCennikDo";
            this.cbbCennikDo.NullText = null;
            this.cbbCennikDo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbbCennikDo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbbCennikDo.Size = new System.Drawing.Size(181, 21);
            this.cbbCennikDo.TabIndex = 3;
            this.cbbCennikDo.ValueMember = "KodCennika";
            // 
            // bdsCennikiDo
            // 
            this.bdsCennikiDo.DataMember = "Cenniki";
            this.bdsCennikiDo.DataSource = this.dsFaktNagPoz;
            // 
            // cbxSyKthOd
            // 
            this.cbxSyKthOd._DropDownWidth = 700;
            this.cbxSyKthOd._NazwaPola = "Dane kontrahenta: Symbol";
            this.cbxSyKthOd._Wymagane = false;
            this.cbxSyKthOd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cbxSyKthOd.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.cbxSyKthOd.DataType = typeof(Infra.Standardy.KatalogKth.Kontrahent);
            this.cbxSyKthOd.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.cbxSyKthOd.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.ValueType | C1.Win.C1Input.FormatInfoInheritFlags.EditMask)
            | C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat)
            | C1.Win.C1Input.FormatInfoInheritFlags.NullText)));
            this.cbxSyKthOd.DropDownFormClassName = "Infra.Formy.InfraKthComboForm";
            this.cbxSyKthOd.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.cbxSyKthOd.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.ValueType | C1.Win.C1Input.FormatInfoInheritFlags.EditMask)
            | C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat)
            | C1.Win.C1Input.FormatInfoInheritFlags.NullText)));
            this.cbxSyKthOd.InitialSelection = C1.Win.C1Input.InitialSelectionEnum.EditText;
            this.cbxSyKthOd.Location = new System.Drawing.Point(116, 137);
            this.cbxSyKthOd.Name = "cbxSyKthOd";
            this.cbxSyKthOd.ParseInfo.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.cbxSyKthOd.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)((((((C1.Win.C1Input.ParseInfoInheritFlags.ValueType | C1.Win.C1Input.ParseInfoInheritFlags.CustomFormat)
            | C1.Win.C1Input.ParseInfoInheritFlags.FormatType)
            | C1.Win.C1Input.ParseInfoInheritFlags.TrimStart)
            | C1.Win.C1Input.ParseInfoInheritFlags.TrimEnd)
            | C1.Win.C1Input.ParseInfoInheritFlags.NullText)));
            this.cbxSyKthOd.Size = new System.Drawing.Size(181, 21);
            this.cbxSyKthOd.TabIndex = 5;
            this.cbxSyKthOd.Tag = null;
            this.cbxSyKthOd.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // cbSySlow
            // 
            this.cbSySlow.DataSource = this.bdsXNagObEwO;
            this.cbSySlow.DisplayMember = "NzSlow";
            this.cbSySlow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSySlow.FormattingEnabled = true;
            this.cbSySlow.Location = new System.Drawing.Point(116, 107);
            this.cbSySlow.Name = "cbSySlow";
            this.cbSySlow.Size = new System.Drawing.Size(181, 21);
            this.cbSySlow.TabIndex = 4;
            this.cbSySlow.ValueMember = "SySlow";
            this.cbSySlow.SelectedIndexChanged += new System.EventHandler(this.cbSySlow_SelectedIndexChanged);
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
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 110);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(104, 13);
            this.label7.TabIndex = 112;
            this.label7.Text = "Grupa kontrahentów";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 139);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 13);
            this.label4.TabIndex = 114;
            this.label4.Text = "Kontrahent od - do";
            // 
            // cbxSyKthDo
            // 
            this.cbxSyKthDo._DropDownWidth = 700;
            this.cbxSyKthDo._NazwaPola = "Dane kontrahenta: Symbol";
            this.cbxSyKthDo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cbxSyKthDo.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.cbxSyKthDo.DataType = typeof(Infra.Standardy.KatalogKth.Kontrahent);
            this.cbxSyKthDo.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.cbxSyKthDo.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.ValueType | C1.Win.C1Input.FormatInfoInheritFlags.EditMask)
            | C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat)
            | C1.Win.C1Input.FormatInfoInheritFlags.NullText)));
            this.cbxSyKthDo.DropDownFormClassName = "Infra.Formy.InfraKthComboForm";
            this.cbxSyKthDo.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.cbxSyKthDo.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.ValueType | C1.Win.C1Input.FormatInfoInheritFlags.EditMask)
            | C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat)
            | C1.Win.C1Input.FormatInfoInheritFlags.NullText)));
            this.cbxSyKthDo.InitialSelection = C1.Win.C1Input.InitialSelectionEnum.EditText;
            this.cbxSyKthDo.Location = new System.Drawing.Point(327, 137);
            this.cbxSyKthDo.Name = "cbxSyKthDo";
            this.cbxSyKthDo.ParseInfo.FormatType = C1.Win.C1Input.FormatTypeEnum.UseEvent;
            this.cbxSyKthDo.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)((((((C1.Win.C1Input.ParseInfoInheritFlags.ValueType | C1.Win.C1Input.ParseInfoInheritFlags.CustomFormat)
            | C1.Win.C1Input.ParseInfoInheritFlags.FormatType)
            | C1.Win.C1Input.ParseInfoInheritFlags.TrimStart)
            | C1.Win.C1Input.ParseInfoInheritFlags.TrimEnd)
            | C1.Win.C1Input.ParseInfoInheritFlags.NullText)));
            this.cbxSyKthDo.Size = new System.Drawing.Size(181, 21);
            this.cbxSyKthDo.TabIndex = 6;
            this.cbxSyKthDo.Tag = null;
            this.cbxSyKthDo.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // tabWybor
            // 
            this.tabWybor.Controls.Add(this.tabDataSprzedazy);
            this.tabWybor.Controls.Add(this.tabDataWystawienia);
            this.tabWybor.Location = new System.Drawing.Point(9, 184);
            this.tabWybor.Name = "tabWybor";
            this.tabWybor.SelectedIndex = 0;
            this.tabWybor.Size = new System.Drawing.Size(288, 120);
            this.tabWybor.TabIndex = 10;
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
            this.tabDataSprzedazy.Size = new System.Drawing.Size(280, 94);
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
            this.nbxMiesiacDo.TabIndex = 14;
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
            this.nbxRokDo.Size = new System.Drawing.Size(40, 20);
            this.nbxRokDo.TabIndex = 15;
            this.nbxRokDo.Text = "2000";
            this.nbxRokDo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbxRokDo.Wartosc = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.nbxRokDo.WykrzyknikZLewej = true;
            this.nbxRokDo.Leave += new System.EventHandler(this.nbxRokDo_Leave);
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
            this.nbxMiesiacOd.TabIndex = 12;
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
            this.nbxRokOd.TabIndex = 13;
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
            this.tabDataWystawienia.Size = new System.Drawing.Size(280, 94);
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
            this.datDataSprzedazyDo.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.datDataSprzedazyDo.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.ValueType | C1.Win.C1Input.FormatInfoInheritFlags.EditMask)
            | C1.Win.C1Input.FormatInfoInheritFlags.UseIME)
            | C1.Win.C1Input.FormatInfoInheritFlags.NullText)));
            this.datDataSprzedazyDo.DisplayFormat.CustomFormat = "dd-MM-yyyy";
            this.datDataSprzedazyDo.DisplayFormat.NullText = "        ";
            this.datDataSprzedazyDo.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.EditMask | C1.Win.C1Input.FormatInfoInheritFlags.UseIME)
            | C1.Win.C1Input.FormatInfoInheritFlags.NullText)
            | C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat)));
            this.datDataSprzedazyDo.EditFormat.CustomFormat = "dd-MM-yyyy";
            this.datDataSprzedazyDo.EmptyAsNull = true;
            this.datDataSprzedazyDo.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.datDataSprzedazyDo.Location = new System.Drawing.Point(149, 60);
            this.datDataSprzedazyDo.Name = "datDataSprzedazyDo";
            this.datDataSprzedazyDo.Size = new System.Drawing.Size(110, 20);
            this.datDataSprzedazyDo.TabIndex = 22;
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
            this.datDataSprzedazyOd.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.datDataSprzedazyOd.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.ValueType | C1.Win.C1Input.FormatInfoInheritFlags.EditMask)
            | C1.Win.C1Input.FormatInfoInheritFlags.UseIME)
            | C1.Win.C1Input.FormatInfoInheritFlags.NullText)));
            this.datDataSprzedazyOd.DisplayFormat.CustomFormat = "dd-MM-yyyy";
            this.datDataSprzedazyOd.DisplayFormat.NullText = "        ";
            this.datDataSprzedazyOd.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.EditMask | C1.Win.C1Input.FormatInfoInheritFlags.UseIME)
            | C1.Win.C1Input.FormatInfoInheritFlags.NullText)
            | C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat)));
            this.datDataSprzedazyOd.EditFormat.CustomFormat = "dd-MM-yyyy";
            this.datDataSprzedazyOd.EmptyAsNull = true;
            this.datDataSprzedazyOd.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.datDataSprzedazyOd.Location = new System.Drawing.Point(149, 34);
            this.datDataSprzedazyOd.Name = "datDataSprzedazyOd";
            this.datDataSprzedazyOd.Size = new System.Drawing.Size(110, 20);
            this.datDataSprzedazyOd.TabIndex = 21;
            this.datDataSprzedazyOd.Tag = null;
            this.datDataSprzedazyOd.Value = new System.DateTime(((long)(0)));
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(121, 63);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 13);
            this.label6.TabIndex = 96;
            this.label6.Text = " do:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(121, 37);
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
            // cbxDrukKorekt
            // 
            this.cbxDrukKorekt.AutoSize = true;
            this.cbxDrukKorekt.Location = new System.Drawing.Point(327, 207);
            this.cbxDrukKorekt.Name = "cbxDrukKorekt";
            this.cbxDrukKorekt.Size = new System.Drawing.Size(158, 17);
            this.cbxDrukKorekt.TabIndex = 33;
            this.cbxDrukKorekt.Text = "Drukować wartości z korekt";
            this.cbxDrukKorekt.UseVisualStyleBackColor = true;
            // 
            // rbnPozycje
            // 
            this.rbnPozycje.AutoSize = true;
            this.rbnPozycje.Location = new System.Drawing.Point(327, 239);
            this.rbnPozycje.Name = "rbnPozycje";
            this.rbnPozycje.Size = new System.Drawing.Size(143, 17);
            this.rbnPozycje.TabIndex = 34;
            this.rbnPozycje.Text = "Drukować pozycje faktur";
            this.rbnPozycje.UseVisualStyleBackColor = true;
            // 
            // rbnAsort
            // 
            this.rbnAsort.AutoSize = true;
            this.rbnAsort.Checked = true;
            this.rbnAsort.Location = new System.Drawing.Point(327, 263);
            this.rbnAsort.Name = "rbnAsort";
            this.rbnAsort.Size = new System.Drawing.Size(175, 17);
            this.rbnAsort.TabIndex = 35;
            this.rbnAsort.TabStop = true;
            this.rbnAsort.Text = "Drukować sumy na asortymenty";
            this.rbnAsort.UseVisualStyleBackColor = true;
            // 
            // rbnZbiorowka
            // 
            this.rbnZbiorowka.AutoSize = true;
            this.rbnZbiorowka.Location = new System.Drawing.Point(327, 287);
            this.rbnZbiorowka.Name = "rbnZbiorowka";
            this.rbnZbiorowka.Size = new System.Drawing.Size(130, 17);
            this.rbnZbiorowka.TabIndex = 36;
            this.rbnZbiorowka.TabStop = true;
            this.rbnZbiorowka.Text = "Tylko sumy na cenniki";
            this.rbnZbiorowka.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(69, 15);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(19, 13);
            this.label11.TabIndex = 115;
            this.label11.Text = "od";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(69, 40);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(19, 13);
            this.label12.TabIndex = 116;
            this.label12.Text = "od";
            // 
            // cbbRejestrDo
            // 
            this.cbbRejestrDo._NazwaPola = "";
            this.cbbRejestrDo._PierwszaWartosc = -1;
            this.cbbRejestrDo._Wymagane = false;
            this.cbbRejestrDo.DataSource = this.bdsRejFaktDo;
            this.cbbRejestrDo.DisplayMember = "Nazwa";
            this.cbbRejestrDo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbRejestrDo.FormattingEnabled = true;
            this.cbbRejestrDo.Location = new System.Drawing.Point(116, 37);
            this.cbbRejestrDo.Name = "cbbRejestrDo";
            this.cbbRejestrDo.NullText = null;
            this.cbbRejestrDo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbbRejestrDo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbbRejestrDo.Size = new System.Drawing.Size(392, 21);
            this.cbbRejestrDo.TabIndex = 117;
            this.cbbRejestrDo.ValueMember = "RejestrFaktur";
            // 
            // bdsRejFaktDo
            // 
            this.bdsRejFaktDo.DataMember = "FARejFakt";
            this.bdsRejFaktDo.DataSource = this.dsRejFakt;
            // 
            // cbxDodSuma
            // 
            this.cbxDodSuma.AutoSize = true;
            this.cbxDodSuma.Location = new System.Drawing.Point(13, 325);
            this.cbxDodSuma.Name = "cbxDodSuma";
            this.cbxDodSuma.Size = new System.Drawing.Size(247, 17);
            this.cbxDodSuma.TabIndex = 39;
            this.cbxDodSuma.Text = "Dodatkowy poziom sumowania wg  pierwszych";
            this.cbxDodSuma.UseVisualStyleBackColor = true;
            this.cbxDodSuma.CheckedChanged += new System.EventHandler(this.cbxDodSuma_CheckedChanged);
            // 
            // numNrZnaku
            // 
            this.numNrZnaku.Enabled = false;
            this.numNrZnaku.Location = new System.Drawing.Point(270, 324);
            this.numNrZnaku.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numNrZnaku.Name = "numNrZnaku";
            this.numNrZnaku.Size = new System.Drawing.Size(39, 20);
            this.numNrZnaku.TabIndex = 40;
            this.numNrZnaku.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(315, 326);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(139, 13);
            this.label13.TabIndex = 120;
            this.label13.Text = "znaków z kodu asortymentu";
            // 
            // FrmSprzedazWgAsortymentow
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(547, 399);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.numNrZnaku);
            this.Controls.Add(this.cbxDodSuma);
            this.Controls.Add(this.cbbRejestrDo);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.rbnZbiorowka);
            this.Controls.Add(this.rbnAsort);
            this.Controls.Add(this.rbnPozycje);
            this.Controls.Add(this.cbxDrukKorekt);
            this.Controls.Add(this.tabWybor);
            this.Controls.Add(this.cbxSyKthDo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbxSyKthOd);
            this.Controls.Add(this.cbSySlow);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cbbCennikDo);
            this.Controls.Add(this.cbbCennikOd);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblSlad);
            this.Controls.Add(this.cbxDrukFaktur);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbbRejestrOd);
            this.Controls.Add(this.panel1);
            this.Name = "FrmSprzedazWgAsortymentow";
            this.Text = "Sprzedaż wg asortymentów";
            this.Shown += new System.EventHandler(this.FrmSprzedazWgAsortymentow_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.repTabelaNumerow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsFaktNagPoz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTabelaNazw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRejFakt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRejFakt)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repRaportWyboru)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsCennikiOd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsCennikiDo)).EndInit();
            // Sorted once initialized: Mono binds the list only when it and its DataSet end their initialization, and refuses a sort before.
            this.bdsCennikiOd.Sort = "KodCennika";
            this.bdsCennikiDo.Sort = "KodCennika";
            ((System.ComponentModel.ISupportInitialize)(this.cbxSyKthOd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXNagObEwO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsxSlKth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSyKthDo)).EndInit();
            this.tabWybor.ResumeLayout(false);
            this.tabDataSprzedazy.ResumeLayout(false);
            this.tabDataSprzedazy.PerformLayout();
            this.tabDataWystawienia.ResumeLayout(false);
            this.tabDataWystawienia.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.datDataSprzedazyDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datDataSprzedazyOd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRejFaktDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNrZnaku)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private C1.Win.C1Report.C1Report repTabelaNumerow;
        private System.Windows.Forms.BindingSource bds;
        private DSFaktNagPoz dsFaktNagPoz;
        private System.Windows.Forms.Label lblSlad;
        private C1.Win.C1Report.C1Report repTabelaNazw;
        private C1.Win.C1Report.C1Report repDetale;
        private System.Windows.Forms.CheckBox cbxDrukFaktur;
        private System.Windows.Forms.Label label2;
        private System.Data.DataSet dss;
        private System.Windows.Forms.BindingSource bdsRejFakt;
        private Infra.Formy.InfraCombo cbbRejestrOd;
        private Infra.Formy.InfraFormExtender ifeExtender;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOk;
        private C1.Win.C1Report.C1Report repRaportWyboru;
        private DSRejFakt dsRejFakt;
        private System.Windows.Forms.Label label3;
        private Infra.Formy.InfraCombo cbbCennikOd;
        private Infra.Formy.InfraCombo cbbCennikDo;
        private System.Windows.Forms.BindingSource bdsCennikiOd;
        private System.Windows.Forms.BindingSource bdsCennikiDo;
        private Infra.Formy.InfraKthCombo cbxSyKthOd;
        private System.Windows.Forms.ComboBox cbSySlow;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private Infra.Formy.InfraKthCombo cbxSyKthDo;
        private System.Windows.Forms.BindingSource bdsXNagObEwO;
        private DSXSlKth dsxSlKth;
        private System.Windows.Forms.TabControl tabWybor;
        private System.Windows.Forms.TabPage tabDataSprzedazy;
        private System.Windows.Forms.TabPage tabDataWystawienia;
        private System.Windows.Forms.Label label8;
        private Infra.Formy.NumBox nbxMiesiacDo;
        private Infra.Formy.NumBox nbxRokDo;
        private System.Windows.Forms.Label label9;
        private Infra.Formy.NumBox nbxMiesiacOd;
        private System.Windows.Forms.Label label10;
        private Infra.Formy.NumBox nbxRokOd;
        private Infra.Formy.InfraDateEdit datDataSprzedazyDo;
        private Infra.Formy.InfraDateEdit datDataSprzedazyOd;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbxDrukKorekt;
        private System.Windows.Forms.RadioButton rbnPozycje;
        private System.Windows.Forms.RadioButton rbnAsort;
        private System.Windows.Forms.RadioButton rbnZbiorowka;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private Infra.Formy.InfraCombo cbbRejestrDo;
        private System.Windows.Forms.BindingSource bdsRejFaktDo;
        private System.Windows.Forms.CheckBox cbxDodSuma;
        private System.Windows.Forms.NumericUpDown numNrZnaku;
        private System.Windows.Forms.Label label13;
    }
}
