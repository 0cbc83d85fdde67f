namespace Infra.Czynsze
{
    partial class FrmCZDoplatyDM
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCZDoplatyDM));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.cbxSyNaj = new Infra.Formy.InfraKthCombo();
            this.label9 = new System.Windows.Forms.Label();
            this.cbxSySlowNajemca = new System.Windows.Forms.ComboBox();
            this.bdsXNagNajemcy = new System.Windows.Forms.BindingSource(this.components);
            this.dsNajemcy = new Infra.Czynsze.DSLokatorzy();
            this.tbxNaNajemca = new Infra.Formy.InfraTextBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.tbxLokal = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlDane = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.tbxKwotaMc = new Infra.Formy.InfraNumericEdit();
            this.tbxDoMc = new Infra.Formy.InfraNumericEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.tbxDoRok = new Infra.Formy.InfraNumericEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.tbxIleRat = new Infra.Formy.InfraNumericEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.tbxOdMc = new Infra.Formy.InfraNumericEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.tbxOdRoku = new Infra.Formy.InfraNumericEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSyNaj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXNagNajemcy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsNajemcy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNaNajemca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.panel2.SuspendLayout();
            this.pnlDane.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxKwotaMc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxDoMc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxDoRok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxIleRat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxOdMc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxOdRoku)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.infraFormExtender1);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 302);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(623, 50);
            this.panel1.TabIndex = 14;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(452, 11);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "&O.K.";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.infraFormExtender1.Location = new System.Drawing.Point(3, 11);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 2;
            this.infraFormExtender1.TabStop = false;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(533, 11);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 18;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // cbxSyNaj
            // 
            this.cbxSyNaj._DropDownWidth = 700;
            this.cbxSyNaj._Wymagane = false;
            this.cbxSyNaj.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cbxSyNaj.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.cbxSyNaj.DataType = typeof(Infra.Standardy.KatalogKth.Kontrahent);
            this.cbxSyNaj.DisplayFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(1));
            this.cbxSyNaj.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.cbxSyNaj.DropDownFormClassName = "Infra.Formy.InfraKthComboForm";
            this.cbxSyNaj.EditFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(1));
            this.cbxSyNaj.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.cbxSyNaj.InitialSelection = ((C1.Win.C1Input.InitialSelectionEnum)(1));
            this.cbxSyNaj.Location = new System.Drawing.Point(146, 44);
            this.cbxSyNaj.Name = "cbxSyNaj";
            this.cbxSyNaj.ParseInfo.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(1));
            this.cbxSyNaj.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)(253));
            this.cbxSyNaj.Size = new System.Drawing.Size(145, 21);
            this.cbxSyNaj.TabIndex = 2;
            this.cbxSyNaj.Tag = null;
            this.cbxSyNaj.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(2));
            this.cbxSyNaj.BtnSzukajClick += new System.EventHandler(this.cbxSyNaj_BtnSzukajClick);
            this.cbxSyNaj.ValueChanged += new System.EventHandler(this.cbxSyNaj_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(23, 17);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(104, 13);
            this.label9.TabIndex = 82;
            this.label9.Text = "Otrzymujący dopłatę";
            // 
            // cbxSySlowNajemca
            // 
            this.cbxSySlowNajemca.DataSource = this.bdsXNagNajemcy;
            this.cbxSySlowNajemca.DisplayMember = "NzSlow";
            this.cbxSySlowNajemca.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSySlowNajemca.FormattingEnabled = true;
            this.cbxSySlowNajemca.Location = new System.Drawing.Point(146, 14);
            this.cbxSySlowNajemca.Name = "cbxSySlowNajemca";
            this.cbxSySlowNajemca.Size = new System.Drawing.Size(450, 21);
            this.cbxSySlowNajemca.TabIndex = 1;
            this.cbxSySlowNajemca.ValueMember = "SySlow";
            this.cbxSySlowNajemca.SelectedValueChanged += new System.EventHandler(this.cbxSySlowNajemca_SelectedValueChanged);
            // 
            // bdsXNagNajemcy
            // 
            this.bdsXNagNajemcy.DataMember = "XNagObEw";
            this.bdsXNagNajemcy.DataSource = this.dsNajemcy;
            // 
            // dsNajemcy
            // 
            this.dsNajemcy.DataSetName = "DSLokatorzy";
            this.dsNajemcy.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tbxNaNajemca
            // 
            this.tbxNaNajemca._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.tbxNaNajemca._NazwaPola = "Właściciel Nazwa skrócona";
            this.tbxNaNajemca._PoleWymagane = false;
            this.tbxNaNajemca._PowiekszajPierwszaLitere = false;
            this.tbxNaNajemca.EditMask = null;
            this.tbxNaNajemca.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.tbxNaNajemca.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.tbxNaNajemca.ErrorInfo.ShowErrorMessage = false;
            this.tbxNaNajemca.Location = new System.Drawing.Point(301, 45);
            this.tbxNaNajemca.MaxLength = 35;
            this.tbxNaNajemca.Name = "tbxNaNajemca";
            this.tbxNaNajemca.NullText = null;
            this.tbxNaNajemca.ReadOnly = true;
            this.tbxNaNajemca.Size = new System.Drawing.Size(295, 20);
            this.tbxNaNajemca.TabIndex = 81;
            this.tbxNaNajemca.TabStop = false;
            this.tbxNaNajemca.Tag = null;
            this.tbxNaNajemca.Value = "";
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataMember = "XNagObEw";
            this.bindingSource1.DataSource = this.dsNajemcy;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.tbxLokal);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.tbxNaNajemca);
            this.panel2.Controls.Add(this.cbxSyNaj);
            this.panel2.Controls.Add(this.cbxSySlowNajemca);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(623, 119);
            this.panel2.TabIndex = 83;
            // 
            // tbxLokal
            // 
            this.tbxLokal.Location = new System.Drawing.Point(146, 80);
            this.tbxLokal.Name = "tbxLokal";
            this.tbxLokal.ReadOnly = true;
            this.tbxLokal.Size = new System.Drawing.Size(450, 20);
            this.tbxLokal.TabIndex = 3;
            this.tbxLokal.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 83);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 83;
            this.label1.Text = "Lokal";
            // 
            // pnlDane
            // 
            this.pnlDane.Controls.Add(this.label8);
            this.pnlDane.Controls.Add(this.tbxKwotaMc);
            this.pnlDane.Controls.Add(this.tbxDoMc);
            this.pnlDane.Controls.Add(this.label6);
            this.pnlDane.Controls.Add(this.tbxDoRok);
            this.pnlDane.Controls.Add(this.label7);
            this.pnlDane.Controls.Add(this.tbxIleRat);
            this.pnlDane.Controls.Add(this.label5);
            this.pnlDane.Controls.Add(this.tbxOdMc);
            this.pnlDane.Controls.Add(this.label4);
            this.pnlDane.Controls.Add(this.tbxOdRoku);
            this.pnlDane.Controls.Add(this.label3);
            this.pnlDane.Controls.Add(this.label2);
            this.pnlDane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDane.Location = new System.Drawing.Point(0, 119);
            this.pnlDane.Name = "pnlDane";
            this.pnlDane.Size = new System.Drawing.Size(623, 183);
            this.pnlDane.TabIndex = 84;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(199, 145);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 13);
            this.label8.TabIndex = 94;
            this.label8.Text = "Kwota za 1 mc";
            // 
            // tbxKwotaMc
            // 
            this.tbxKwotaMc._CyfrPrzedPrzecinkiem = 7;
            this.tbxKwotaMc._KontrolujDlugosc = true;
            this.tbxKwotaMc._Wymagane = false;
            this.tbxKwotaMc.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.tbxKwotaMc.Location = new System.Drawing.Point(324, 142);
            this.tbxKwotaMc.Name = "tbxKwotaMc";
            this.tbxKwotaMc.Size = new System.Drawing.Size(80, 20);
            this.tbxKwotaMc.TabIndex = 10;
            this.tbxKwotaMc.Tag = null;
            this.tbxKwotaMc.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbxKwotaMc.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // tbxDoMc
            // 
            this.tbxDoMc._CyfrPoPrzecinku = 0;
            this.tbxDoMc._CyfrPrzedPrzecinkiem = 2;
            this.tbxDoMc._KontrolujDlugosc = true;
            this.tbxDoMc._PozwalajNaWartoscZerowa = false;
            this.tbxDoMc._Wymagane = false;
            this.tbxDoMc.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.tbxDoMc.DataType = typeof(short);
            this.tbxDoMc.Location = new System.Drawing.Point(382, 112);
            this.tbxDoMc.MaksymalnaWartosc = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.tbxDoMc.Name = "tbxDoMc";
            this.tbxDoMc.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(168));
            this.tbxDoMc.ReadOnly = true;
            this.tbxDoMc.Size = new System.Drawing.Size(22, 20);
            this.tbxDoMc.TabIndex = 9;
            this.tbxDoMc.TabStop = false;
            this.tbxDoMc.Tag = null;
            this.tbxDoMc.Value = ((short)(0));
            this.tbxDoMc.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(367, 115);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(12, 13);
            this.label6.TabIndex = 92;
            this.label6.Text = "/";
            // 
            // tbxDoRok
            // 
            this.tbxDoRok._CyfrPoPrzecinku = 0;
            this.tbxDoRok._CyfrPrzedPrzecinkiem = 5;
            this.tbxDoRok._KontrolujDlugosc = true;
            this.tbxDoRok._PozwalajNaWartoscZerowa = false;
            this.tbxDoRok._Wymagane = false;
            this.tbxDoRok.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
            this.tbxDoRok.DataType = typeof(short);
            this.tbxDoRok.Location = new System.Drawing.Point(324, 112);
            this.tbxDoRok.MaksymalnaWartosc = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.tbxDoRok.Name = "tbxDoRok";
            this.tbxDoRok.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(168));
            this.tbxDoRok.ReadOnly = true;
            this.tbxDoRok.Size = new System.Drawing.Size(40, 20);
            this.tbxDoRok.TabIndex = 8;
            this.tbxDoRok.TabStop = false;
            this.tbxDoRok.Tag = null;
            this.tbxDoRok.Value = ((short)(0));
            this.tbxDoRok.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(199, 115);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 13);
            this.label7.TabIndex = 91;
            this.label7.Text = "Do roku / miesiąca:";
            // 
            // tbxIleRat
            // 
            this.tbxIleRat._CyfrPoPrzecinku = 0;
            this.tbxIleRat._CyfrPrzedPrzecinkiem = 2;
            this.tbxIleRat._KontrolujDlugosc = true;
            this.tbxIleRat._PozwalajNaWartoscZerowa = false;
            this.tbxIleRat._Wymagane = false;
            this.tbxIleRat.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage3")));
            this.tbxIleRat.DataType = typeof(short);
            this.tbxIleRat.Location = new System.Drawing.Point(324, 82);
            this.tbxIleRat.MaksymalnaWartosc = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.tbxIleRat.Name = "tbxIleRat";
            this.tbxIleRat.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(168));
            this.tbxIleRat.Size = new System.Drawing.Size(40, 20);
            this.tbxIleRat.TabIndex = 7;
            this.tbxIleRat.Tag = null;
            this.tbxIleRat.Value = ((short)(0));
            this.tbxIleRat.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.tbxIleRat.TextChanged += new System.EventHandler(this.tbxIleRat_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(199, 85);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 13);
            this.label5.TabIndex = 89;
            this.label5.Text = "Ilość rat";
            // 
            // tbxOdMc
            // 
            this.tbxOdMc._CyfrPoPrzecinku = 0;
            this.tbxOdMc._CyfrPrzedPrzecinkiem = 3;
            this.tbxOdMc._KontrolujDlugosc = true;
            this.tbxOdMc._PozwalajNaWartoscZerowa = false;
            this.tbxOdMc._Wymagane = false;
            this.tbxOdMc.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage4")));
            this.tbxOdMc.DataType = typeof(short);
            this.tbxOdMc.Location = new System.Drawing.Point(382, 52);
            this.tbxOdMc.MaksymalnaWartosc = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.tbxOdMc.MinimalnaWartosc = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.tbxOdMc.Name = "tbxOdMc";
            this.tbxOdMc.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(168));
            this.tbxOdMc.OgraniczWartoscDoMinimalnejIMaksymalnej = true;
            this.tbxOdMc.Size = new System.Drawing.Size(22, 20);
            this.tbxOdMc.TabIndex = 6;
            this.tbxOdMc.Tag = null;
            this.tbxOdMc.Value = ((short)(0));
            this.tbxOdMc.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.tbxOdMc.TextChanged += new System.EventHandler(this.tbxOdMc_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(367, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(12, 13);
            this.label4.TabIndex = 86;
            this.label4.Text = "/";
            // 
            // tbxOdRoku
            // 
            this.tbxOdRoku._CyfrPoPrzecinku = 0;
            this.tbxOdRoku._CyfrPrzedPrzecinkiem = 5;
            this.tbxOdRoku._KontrolujDlugosc = true;
            this.tbxOdRoku._PozwalajNaWartoscZerowa = false;
            this.tbxOdRoku._Wymagane = false;
            this.tbxOdRoku.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.tbxOdRoku.DataType = typeof(short);
            this.tbxOdRoku.Location = new System.Drawing.Point(324, 52);
            this.tbxOdRoku.MaksymalnaWartosc = new decimal(new int[] {
            2050,
            0,
            0,
            0});
            this.tbxOdRoku.MaxLength = 5;
            this.tbxOdRoku.MinimalnaWartosc = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.tbxOdRoku.Name = "tbxOdRoku";
            this.tbxOdRoku.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(168));
            this.tbxOdRoku.OgraniczWartoscDoMinimalnejIMaksymalnej = true;
            this.tbxOdRoku.Size = new System.Drawing.Size(40, 20);
            this.tbxOdRoku.TabIndex = 5;
            this.tbxOdRoku.Tag = null;
            this.tbxOdRoku.Value = ((short)(0));
            this.tbxOdRoku.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.tbxOdRoku.TextChanged += new System.EventHandler(this.tbxOdRoku_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(199, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 13);
            this.label3.TabIndex = 85;
            this.label3.Text = "Od roku / miesiąca:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(165, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 84;
            this.label2.Text = "Dane dopłaty:";
            // 
            // FrmCZDoplatyDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(623, 352);
            this.Controls.Add(this.pnlDane);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FrmCZDoplatyDM";
            this.Text = "Dopłaty do czynszu";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbxSyNaj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXNagNajemcy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsNajemcy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNaNajemca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlDane.ResumeLayout(false);
            this.pnlDane.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxKwotaMc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxDoMc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxDoRok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxIleRat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxOdMc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxOdRoku)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOK;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.Button btnAnuluj;
        private Infra.Formy.InfraKthCombo cbxSyNaj;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cbxSySlowNajemca;
        private Infra.Formy.InfraTextBox tbxNaNajemca;
        private System.Windows.Forms.BindingSource bdsXNagNajemcy;
        private DSLokatorzy dsNajemcy;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnlDane;
        private System.Windows.Forms.TextBox tbxLokal;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private Infra.Formy.InfraNumericEdit tbxDoMc;
        private System.Windows.Forms.Label label6;
        private Infra.Formy.InfraNumericEdit tbxDoRok;
        private System.Windows.Forms.Label label7;
        private Infra.Formy.InfraNumericEdit tbxIleRat;
        private System.Windows.Forms.Label label5;
        private Infra.Formy.InfraNumericEdit tbxOdMc;
        private System.Windows.Forms.Label label4;
        private Infra.Formy.InfraNumericEdit tbxOdRoku;
        private System.Windows.Forms.Label label8;
        private Infra.Formy.InfraNumericEdit tbxKwotaMc;
    }
}
