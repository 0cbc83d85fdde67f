namespace Faktura
{
    partial class FrmPozWZDM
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tbxIndeks = new System.Windows.Forms.TextBox();
            this.tbxWyrCen = new System.Windows.Forms.TextBox();
            this.btnKaMaHelp = new System.Windows.Forms.Button();
            this.lblNazwa = new System.Windows.Forms.Label();
            this.tbxCenaEwidencyjna = new Infra.Formy.InfraNumericEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbxCenaSprzedazyKart = new Infra.Formy.InfraNumericEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.tbxProcUpust = new Infra.Formy.InfraNumericEdit();
            this.tbxUpust = new Infra.Formy.InfraNumericEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.tbxStanMagaz = new Infra.Formy.InfraNumericEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.tbxIlosc = new Infra.Formy.InfraNumericEdit();
            this.lblJemi12 = new System.Windows.Forms.Label();
            this.tbxNetto = new Infra.Formy.InfraNumericEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.lblVAT = new System.Windows.Forms.Label();
            this.tbxVAT = new Infra.Formy.InfraNumericEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tbxBrutto = new Infra.Formy.InfraNumericEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.tbxCenaSprzed = new Infra.Formy.InfraNumericEdit();
            this.lblJemi1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxCenaEwidencyjna)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxCenaSprzedazyKart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxProcUpust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxUpust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxStanMagaz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxIlosc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNetto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxVAT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBrutto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxCenaSprzed)).BeginInit();
            this.SuspendLayout();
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
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(230, 255, 255);
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.ifeExtender);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 350);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(742, 48);
            this.panel1.TabIndex = 71;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Faktura.Properties.Resources.zamknij;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(640, 11);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(86, 23);
            this.btnAnuluj.TabIndex = 135;
            this.btnAnuluj.Text = "&Przerwij";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Image = global::Faktura.Properties.Resources.button_OK;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Location = new System.Drawing.Point(534, 11);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(79, 23);
            this.btnOk.TabIndex = 125;
            this.btnOk.Text = "&O.K.";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(34, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 72;
            this.label1.Text = "Symbol";
            // 
            // tbxIndeks
            // 
            this.tbxIndeks.Location = new System.Drawing.Point(81, 22);
            this.tbxIndeks.MaxLength = 20;
            this.tbxIndeks.Name = "tbxIndeks";
            this.tbxIndeks.Size = new System.Drawing.Size(160, 20);
            this.tbxIndeks.TabIndex = 1;
            this.tbxIndeks.Leave += new System.EventHandler(this.tbxIndeks_Leave);
            // 
            // tbxWyrCen
            // 
            this.tbxWyrCen.Location = new System.Drawing.Point(247, 22);
            this.tbxWyrCen.MaxLength = 2;
            this.tbxWyrCen.Name = "tbxWyrCen";
            this.tbxWyrCen.Size = new System.Drawing.Size(29, 20);
            this.tbxWyrCen.TabIndex = 2;
            this.tbxWyrCen.Leave += new System.EventHandler(this.tbxIndeks_Leave);
            // 
            // btnKaMaHelp
            // 
            this.btnKaMaHelp.Location = new System.Drawing.Point(282, 21);
            this.btnKaMaHelp.Name = "btnKaMaHelp";
            this.btnKaMaHelp.Size = new System.Drawing.Size(33, 23);
            this.btnKaMaHelp.TabIndex = 3;
            this.btnKaMaHelp.Text = "...";
            this.btnKaMaHelp.UseVisualStyleBackColor = true;
            this.btnKaMaHelp.Click += new System.EventHandler(this.btnKaMaHelp_Click);
            // 
            // lblNazwa
            // 
            this.lblNazwa.AutoSize = true;
            this.lblNazwa.Location = new System.Drawing.Point(330, 25);
            this.lblNazwa.Name = "lblNazwa";
            this.lblNazwa.Size = new System.Drawing.Size(100, 13);
            this.lblNazwa.TabIndex = 76;
            this.lblNazwa.Text = "Nazwa asortymentu";
            // 
            // tbxCenaEwidencyjna
            // 
            this.tbxCenaEwidencyjna._InfraFormat = Infra.Formy.InfraNumericEdit.InfraNumericFormatEnum.Kwota;
            this.tbxCenaEwidencyjna._Wymagane = false;
            this.tbxCenaEwidencyjna.DisplayFormat.CustomFormat = "F2";
            this.tbxCenaEwidencyjna.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbxCenaEwidencyjna.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.tbxCenaEwidencyjna.EditFormat.CustomFormat = "F2";
            this.tbxCenaEwidencyjna.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbxCenaEwidencyjna.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.tbxCenaEwidencyjna.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbxCenaEwidencyjna.Location = new System.Drawing.Point(485, 70);
            this.tbxCenaEwidencyjna.Name = "tbxCenaEwidencyjna";
            this.tbxCenaEwidencyjna.ReadOnly = true;
            this.tbxCenaEwidencyjna.Size = new System.Drawing.Size(93, 20);
            this.tbxCenaEwidencyjna.TabIndex = 4;
            this.tbxCenaEwidencyjna.TabStop = false;
            this.tbxCenaEwidencyjna.Tag = null;
            this.tbxCenaEwidencyjna.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxCenaEwidencyjna.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbxCenaEwidencyjna.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(81, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 13);
            this.label2.TabIndex = 78;
            this.label2.Text = "Cena ewidencyjna";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(81, 106);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(144, 13);
            this.label3.TabIndex = 80;
            this.label3.Text = "Cena sprzedaży kartotekowa";
            // 
            // tbxCenaSprzedazyKart
            // 
            this.tbxCenaSprzedazyKart._InfraFormat = Infra.Formy.InfraNumericEdit.InfraNumericFormatEnum.Kwota;
            this.tbxCenaSprzedazyKart._Wymagane = false;
            this.tbxCenaSprzedazyKart.DisplayFormat.CustomFormat = "F2";
            this.tbxCenaSprzedazyKart.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbxCenaSprzedazyKart.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.tbxCenaSprzedazyKart.EditFormat.CustomFormat = "F2";
            this.tbxCenaSprzedazyKart.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbxCenaSprzedazyKart.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.tbxCenaSprzedazyKart.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbxCenaSprzedazyKart.Location = new System.Drawing.Point(485, 99);
            this.tbxCenaSprzedazyKart.Name = "tbxCenaSprzedazyKart";
            this.tbxCenaSprzedazyKart.ReadOnly = true;
            this.tbxCenaSprzedazyKart.Size = new System.Drawing.Size(93, 20);
            this.tbxCenaSprzedazyKart.TabIndex = 5;
            this.tbxCenaSprzedazyKart.TabStop = false;
            this.tbxCenaSprzedazyKart.Tag = null;
            this.tbxCenaSprzedazyKart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxCenaSprzedazyKart.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.tbxCenaSprzedazyKart.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(81, 135);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 13);
            this.label4.TabIndex = 82;
            this.label4.Text = "%upustu";
            // 
            // tbxProcUpust
            // 
            this.tbxProcUpust._CyfrPoPrzecinku = 1;
            this.tbxProcUpust._CyfrPrzedPrzecinkiem = 3;
            this.tbxProcUpust._Wymagane = false;
            this.tbxProcUpust.DisplayFormat.CustomFormat = "F2";
            this.tbxProcUpust.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbxProcUpust.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.tbxProcUpust.EditFormat.CustomFormat = "F2";
            this.tbxProcUpust.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbxProcUpust.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.tbxProcUpust.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbxProcUpust.Location = new System.Drawing.Point(183, 132);
            this.tbxProcUpust.Name = "tbxProcUpust";
            this.tbxProcUpust.Size = new System.Drawing.Size(46, 20);
            this.tbxProcUpust.TabIndex = 6;
            this.tbxProcUpust.Tag = null;
            this.tbxProcUpust.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxProcUpust.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.tbxProcUpust.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.tbxProcUpust.ValueChanged += new System.EventHandler(this.tbxProcUpust_ValueChanged);
            this.tbxProcUpust.Click += new System.EventHandler(this.tbxProcUpust_Click);
            // 
            // tbxUpust
            // 
            this.tbxUpust._InfraFormat = Infra.Formy.InfraNumericEdit.InfraNumericFormatEnum.Kwota;
            this.tbxUpust._Wymagane = false;
            this.tbxUpust.DisplayFormat.CustomFormat = "F2";
            this.tbxUpust.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbxUpust.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.tbxUpust.EditFormat.CustomFormat = "F2";
            this.tbxUpust.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbxUpust.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.tbxUpust.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbxUpust.Location = new System.Drawing.Point(268, 132);
            this.tbxUpust.Name = "tbxUpust";
            this.tbxUpust.Size = new System.Drawing.Size(93, 20);
            this.tbxUpust.TabIndex = 7;
            this.tbxUpust.Tag = null;
            this.tbxUpust.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxUpust.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.tbxUpust.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.tbxUpust.ValueChanged += new System.EventHandler(this.tbxUpust_ValueChanged);
            this.tbxUpust.Click += new System.EventHandler(this.tbxUpust_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(214, 177);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(93, 13);
            this.label5.TabIndex = 84;
            this.label5.Text = "Stan magazynowy";
            // 
            // tbxStanMagaz
            // 
            this.tbxStanMagaz._InfraFormat = Infra.Formy.InfraNumericEdit.InfraNumericFormatEnum.Kwota;
            this.tbxStanMagaz._Wymagane = false;
            this.tbxStanMagaz.DisplayFormat.CustomFormat = "F2";
            this.tbxStanMagaz.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbxStanMagaz.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.tbxStanMagaz.EditFormat.CustomFormat = "F2";
            this.tbxStanMagaz.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbxStanMagaz.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.tbxStanMagaz.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbxStanMagaz.Location = new System.Drawing.Point(401, 174);
            this.tbxStanMagaz.Name = "tbxStanMagaz";
            this.tbxStanMagaz.ReadOnly = true;
            this.tbxStanMagaz.Size = new System.Drawing.Size(93, 20);
            this.tbxStanMagaz.TabIndex = 9;
            this.tbxStanMagaz.TabStop = false;
            this.tbxStanMagaz.Tag = null;
            this.tbxStanMagaz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxStanMagaz.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.tbxStanMagaz.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(214, 205);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(98, 13);
            this.label6.TabIndex = 87;
            this.label6.Text = "Ilość dysponowana";
            // 
            // tbxIlosc
            // 
            this.tbxIlosc._CyfrPoPrzecinku = 3;
            this.tbxIlosc._Wymagane = false;
            this.tbxIlosc.DisplayFormat.CustomFormat = "F2";
            this.tbxIlosc.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbxIlosc.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.tbxIlosc.EditFormat.CustomFormat = "F2";
            this.tbxIlosc.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbxIlosc.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.tbxIlosc.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbxIlosc.Location = new System.Drawing.Point(401, 202);
            this.tbxIlosc.Name = "tbxIlosc";
            this.tbxIlosc.Size = new System.Drawing.Size(93, 20);
            this.tbxIlosc.TabIndex = 10;
            this.tbxIlosc.Tag = null;
            this.tbxIlosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxIlosc.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.tbxIlosc.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.tbxIlosc.ValueChanged += new System.EventHandler(this.tbxIlosc_ValueChanged);
            this.tbxIlosc.Click += new System.EventHandler(this.tbxIlosc_Click);
            // 
            // lblJemi12
            // 
            this.lblJemi12.AutoSize = true;
            this.lblJemi12.Location = new System.Drawing.Point(505, 205);
            this.lblJemi12.Name = "lblJemi12";
            this.lblJemi12.Size = new System.Drawing.Size(86, 13);
            this.lblJemi12.TabIndex = 89;
            this.lblJemi12.Text = "jemi + przelicznik";
            // 
            // tbxNetto
            // 
            this.tbxNetto._Wymagane = false;
            this.tbxNetto.DisplayFormat.CustomFormat = "F2";
            this.tbxNetto.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbxNetto.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.tbxNetto.EditFormat.CustomFormat = "N2";
            this.tbxNetto.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbxNetto.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.tbxNetto.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbxNetto.Location = new System.Drawing.Point(401, 245);
            this.tbxNetto.Name = "tbxNetto";
            this.tbxNetto.ReadOnly = true;
            this.tbxNetto.Size = new System.Drawing.Size(93, 20);
            this.tbxNetto.TabIndex = 11;
            this.tbxNetto.TabStop = false;
            this.tbxNetto.Tag = null;
            this.tbxNetto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxNetto.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.tbxNetto.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(214, 248);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 13);
            this.label7.TabIndex = 91;
            this.label7.Text = "Wartość netto";
            // 
            // lblVAT
            // 
            this.lblVAT.AutoSize = true;
            this.lblVAT.Location = new System.Drawing.Point(214, 274);
            this.lblVAT.Name = "lblVAT";
            this.lblVAT.Size = new System.Drawing.Size(38, 13);
            this.lblVAT.TabIndex = 93;
            this.lblVAT.Text = "lblVAT";
            // 
            // tbxVAT
            // 
            this.tbxVAT._InfraFormat = Infra.Formy.InfraNumericEdit.InfraNumericFormatEnum.Kwota;
            this.tbxVAT._Wymagane = false;
            this.tbxVAT.DisplayFormat.CustomFormat = "F2";
            this.tbxVAT.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbxVAT.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.tbxVAT.EditFormat.CustomFormat = "N2";
            this.tbxVAT.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbxVAT.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.tbxVAT.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbxVAT.Location = new System.Drawing.Point(401, 271);
            this.tbxVAT.Name = "tbxVAT";
            this.tbxVAT.ReadOnly = true;
            this.tbxVAT.Size = new System.Drawing.Size(93, 20);
            this.tbxVAT.TabIndex = 12;
            this.tbxVAT.TabStop = false;
            this.tbxVAT.Tag = null;
            this.tbxVAT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxVAT.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.tbxVAT.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label8.Location = new System.Drawing.Point(212, 299);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(286, 2);
            this.label8.TabIndex = 94;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(214, 312);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 13);
            this.label9.TabIndex = 96;
            this.label9.Text = "Wartość brutto";
            // 
            // tbxBrutto
            // 
            this.tbxBrutto._InfraFormat = Infra.Formy.InfraNumericEdit.InfraNumericFormatEnum.Kwota;
            this.tbxBrutto._Wymagane = false;
            this.tbxBrutto.DisplayFormat.CustomFormat = "F2";
            this.tbxBrutto.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbxBrutto.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.tbxBrutto.EditFormat.CustomFormat = "F2";
            this.tbxBrutto.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbxBrutto.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.tbxBrutto.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbxBrutto.Location = new System.Drawing.Point(401, 309);
            this.tbxBrutto.Name = "tbxBrutto";
            this.tbxBrutto.ReadOnly = true;
            this.tbxBrutto.Size = new System.Drawing.Size(93, 20);
            this.tbxBrutto.TabIndex = 13;
            this.tbxBrutto.TabStop = false;
            this.tbxBrutto.Tag = null;
            this.tbxBrutto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxBrutto.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.tbxBrutto.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(396, 135);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(82, 13);
            this.label10.TabIndex = 98;
            this.label10.Text = "Cena sprzedaży";
            // 
            // tbxCenaSprzed
            // 
            this.tbxCenaSprzed._InfraFormat = Infra.Formy.InfraNumericEdit.InfraNumericFormatEnum.Kwota;
            this.tbxCenaSprzed._Wymagane = false;
            this.tbxCenaSprzed.DisplayFormat.CustomFormat = "F2";
            this.tbxCenaSprzed.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbxCenaSprzed.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.tbxCenaSprzed.EditFormat.CustomFormat = "F2";
            this.tbxCenaSprzed.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbxCenaSprzed.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.tbxCenaSprzed.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbxCenaSprzed.Location = new System.Drawing.Point(485, 132);
            this.tbxCenaSprzed.Name = "tbxCenaSprzed";
            this.tbxCenaSprzed.Size = new System.Drawing.Size(93, 20);
            this.tbxCenaSprzed.TabIndex = 8;
            this.tbxCenaSprzed.Tag = null;
            this.tbxCenaSprzed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxCenaSprzed.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.tbxCenaSprzed.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.tbxCenaSprzed.ValueChanged += new System.EventHandler(this.tbxCenaSprzed_ValueChanged);
            this.tbxCenaSprzed.Click += new System.EventHandler(this.tbxCenaSprzed_Click);
            // 
            // lblJemi1
            // 
            this.lblJemi1.AutoSize = true;
            this.lblJemi1.Location = new System.Drawing.Point(505, 177);
            this.lblJemi1.Name = "lblJemi1";
            this.lblJemi1.Size = new System.Drawing.Size(25, 13);
            this.lblJemi1.TabIndex = 99;
            this.lblJemi1.Text = "jemi";
            // 
            // FrmPozWZDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(742, 398);
            this.Controls.Add(this.lblJemi1);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tbxCenaSprzed);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbxBrutto);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblVAT);
            this.Controls.Add(this.tbxVAT);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbxNetto);
            this.Controls.Add(this.lblJemi12);
            this.Controls.Add(this.tbxIlosc);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbxStanMagaz);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbxUpust);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbxProcUpust);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbxCenaSprzedazyKart);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbxCenaEwidencyjna);
            this.Controls.Add(this.lblNazwa);
            this.Controls.Add(this.btnKaMaHelp);
            this.Controls.Add(this.tbxWyrCen);
            this.Controls.Add(this.tbxIndeks);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Name = "FrmPozWZDM";
            this.Text = "Pozycja dokumentu WZ";
            this.Shown += new System.EventHandler(this.FrmPozWZDM_Shown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbxCenaEwidencyjna)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxCenaSprzedazyKart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxProcUpust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxUpust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxStanMagaz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxIlosc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNetto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxVAT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBrutto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxCenaSprzed)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOk;
        private Infra.Formy.InfraFormExtender ifeExtender;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbxIndeks;
        private System.Windows.Forms.TextBox tbxWyrCen;
        private System.Windows.Forms.Button btnKaMaHelp;
        private System.Windows.Forms.Label lblNazwa;
        private Infra.Formy.InfraNumericEdit tbxCenaEwidencyjna;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private Infra.Formy.InfraNumericEdit tbxCenaSprzedazyKart;
        private System.Windows.Forms.Label label4;
        private Infra.Formy.InfraNumericEdit tbxProcUpust;
        private Infra.Formy.InfraNumericEdit tbxUpust;
        private System.Windows.Forms.Label label5;
        private Infra.Formy.InfraNumericEdit tbxStanMagaz;
        private System.Windows.Forms.Label label6;
        private Infra.Formy.InfraNumericEdit tbxIlosc;
        private System.Windows.Forms.Label lblJemi12;
        private Infra.Formy.InfraNumericEdit tbxNetto;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblVAT;
        private Infra.Formy.InfraNumericEdit tbxVAT;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private Infra.Formy.InfraNumericEdit tbxBrutto;
        private System.Windows.Forms.Label label10;
        private Infra.Formy.InfraNumericEdit tbxCenaSprzed;
        private System.Windows.Forms.Label lblJemi1;
    }
}
