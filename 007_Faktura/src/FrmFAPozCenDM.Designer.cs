namespace Faktura
{
    partial class FrmFAPozCenDM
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
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dsXTabVat = new Infra.GarmeTor.DSXTabVat();
            this.bdsXTabVat = new System.Windows.Forms.BindingSource(this.components);
            this.cbProcVAT = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblCennik = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxNazwa1 = new System.Windows.Forms.TextBox();
            this.tbxNazwa2 = new System.Windows.Forms.TextBox();
            this.tbxNazwa3 = new System.Windows.Forms.TextBox();
            this.tbxNazwa4 = new System.Windows.Forms.TextBox();
            this.tbxNazwa5 = new System.Windows.Forms.TextBox();
            this.tbxJm = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbnCena1 = new Infra.Formy.InfraNumericEdit();
            this.tbnCena2 = new Infra.Formy.InfraNumericEdit();
            this.tbnCena3 = new Infra.Formy.InfraNumericEdit();
            this.tbnCena4 = new Infra.Formy.InfraNumericEdit();
            this.tbnCena5 = new Infra.Formy.InfraNumericEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.SWW = new Infra.Formy.InfraTextBox();
            this.tbxKodPozycji = new Infra.Formy.InfraTextBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsXTabVat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXTabVat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnCena1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnCena2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnCena3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnCena4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnCena5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SWW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxKodPozycji)).BeginInit();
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
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(775, 13);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 22;
            this.btnAnuluj.Text = "&Powrót";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(694, 13);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 21;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.panel1.Controls.Add(this.ifeExtender);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 388);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(862, 48);
            this.panel1.TabIndex = 20;
            // 
            // dsXTabVat
            // 
            this.dsXTabVat.DataSetName = "DSXTabVat";
            this.dsXTabVat.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bdsXTabVat
            // 
            this.bdsXTabVat.DataMember = "XTabVat";
            this.bdsXTabVat.DataSource = this.dsXTabVat;
            // 
            // cbProcVAT
            // 
            this.cbProcVAT.DataSource = this.bdsXTabVat;
            this.cbProcVAT.DisplayMember = "NzPozVat";
            this.cbProcVAT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProcVAT.FormattingEnabled = true;
            this.cbProcVAT.Location = new System.Drawing.Point(158, 224);
            this.cbProcVAT.Name = "cbProcVAT";
            this.cbProcVAT.Size = new System.Drawing.Size(184, 21);
            this.cbProcVAT.TabIndex = 8;
            this.cbProcVAT.ValueMember = "PozVat";
            this.cbProcVAT.SelectedValueChanged += new System.EventHandler(this.cbProcVAT_SelectedValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(57, 227);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 13);
            this.label4.TabIndex = 22;
            this.label4.Text = "% VAT";
            // 
            // lblCennik
            // 
            this.lblCennik.AutoSize = true;
            this.lblCennik.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblCennik.Location = new System.Drawing.Point(12, 9);
            this.lblCennik.Name = "lblCennik";
            this.lblCennik.Size = new System.Drawing.Size(55, 16);
            this.lblCennik.TabIndex = 23;
            this.lblCennik.Text = "Cennik";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(57, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 24;
            this.label1.Text = "Kod pozycji";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(57, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 13);
            this.label2.TabIndex = 26;
            this.label2.Text = "Nazwa pozycji";
            // 
            // tbxNazwa1
            // 
            this.tbxNazwa1.Location = new System.Drawing.Point(158, 68);
            this.tbxNazwa1.MaxLength = 100;
            this.tbxNazwa1.Name = "tbxNazwa1";
            this.tbxNazwa1.Size = new System.Drawing.Size(611, 20);
            this.tbxNazwa1.TabIndex = 2;
            // 
            // tbxNazwa2
            // 
            this.tbxNazwa2.Location = new System.Drawing.Point(158, 94);
            this.tbxNazwa2.MaxLength = 100;
            this.tbxNazwa2.Name = "tbxNazwa2";
            this.tbxNazwa2.Size = new System.Drawing.Size(611, 20);
            this.tbxNazwa2.TabIndex = 3;
            // 
            // tbxNazwa3
            // 
            this.tbxNazwa3.Location = new System.Drawing.Point(158, 120);
            this.tbxNazwa3.MaxLength = 100;
            this.tbxNazwa3.Name = "tbxNazwa3";
            this.tbxNazwa3.Size = new System.Drawing.Size(611, 20);
            this.tbxNazwa3.TabIndex = 4;
            // 
            // tbxNazwa4
            // 
            this.tbxNazwa4.Location = new System.Drawing.Point(158, 146);
            this.tbxNazwa4.MaxLength = 100;
            this.tbxNazwa4.Name = "tbxNazwa4";
            this.tbxNazwa4.Size = new System.Drawing.Size(611, 20);
            this.tbxNazwa4.TabIndex = 5;
            // 
            // tbxNazwa5
            // 
            this.tbxNazwa5.Location = new System.Drawing.Point(158, 172);
            this.tbxNazwa5.MaxLength = 100;
            this.tbxNazwa5.Name = "tbxNazwa5";
            this.tbxNazwa5.Size = new System.Drawing.Size(611, 20);
            this.tbxNazwa5.TabIndex = 6;
            // 
            // tbxJm
            // 
            this.tbxJm.Location = new System.Drawing.Point(158, 198);
            this.tbxJm.MaxLength = 10;
            this.tbxJm.Name = "tbxJm";
            this.tbxJm.Size = new System.Drawing.Size(184, 20);
            this.tbxJm.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(57, 201);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 13);
            this.label3.TabIndex = 33;
            this.label3.Text = "Jednostka miary";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(449, 227);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 13);
            this.label5.TabIndex = 34;
            this.label5.Text = "PKWiU";
            // 
            // tbnCena1
            // 
            this.tbnCena1._Wymagane = false;
            this.tbnCena1.DisplayFormat.CustomFormat = "n2";
            this.tbnCena1.DisplayFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.tbnCena1.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(208));
            this.tbnCena1.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.tbnCena1.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.tbnCena1.Location = new System.Drawing.Point(158, 251);
            this.tbnCena1.MaxLength = 10;
            this.tbnCena1.Name = "tbnCena1";
            this.tbnCena1.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(112));
            this.tbnCena1.Size = new System.Drawing.Size(184, 20);
            this.tbnCena1.TabIndex = 10;
            this.tbnCena1.Tag = null;
            this.tbnCena1.Value = new decimal(new int[] { 0, 0, 0, 131072 });
            this.tbnCena1.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(1));
            // 
            // tbnCena2
            // 
            this.tbnCena2._Wymagane = false;
            this.tbnCena2.DisplayFormat.CustomFormat = "n2";
            this.tbnCena2.DisplayFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.tbnCena2.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(208));
            this.tbnCena2.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.tbnCena2.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.tbnCena2.Location = new System.Drawing.Point(158, 276);
            this.tbnCena2.MaxLength = 10;
            this.tbnCena2.Name = "tbnCena2";
            this.tbnCena2.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(112));
            this.tbnCena2.Size = new System.Drawing.Size(184, 20);
            this.tbnCena2.TabIndex = 11;
            this.tbnCena2.Tag = null;
            this.tbnCena2.Value = new decimal(new int[] { 0, 0, 0, 131072 });
            this.tbnCena2.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(1));
            // 
            // tbnCena3
            // 
            this.tbnCena3._Wymagane = false;
            this.tbnCena3.DisplayFormat.CustomFormat = "n2";
            this.tbnCena3.DisplayFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.tbnCena3.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(208));
            this.tbnCena3.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.tbnCena3.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.tbnCena3.Location = new System.Drawing.Point(158, 301);
            this.tbnCena3.MaxLength = 10;
            this.tbnCena3.Name = "tbnCena3";
            this.tbnCena3.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(112));
            this.tbnCena3.Size = new System.Drawing.Size(184, 20);
            this.tbnCena3.TabIndex = 12;
            this.tbnCena3.Tag = null;
            this.tbnCena3.Value = new decimal(new int[] { 0, 0, 0, 131072 });
            this.tbnCena3.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(1));
            // 
            // tbnCena4
            // 
            this.tbnCena4._Wymagane = false;
            this.tbnCena4.DisplayFormat.CustomFormat = "n2";
            this.tbnCena4.DisplayFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.tbnCena4.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(208));
            this.tbnCena4.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.tbnCena4.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.tbnCena4.Location = new System.Drawing.Point(158, 326);
            this.tbnCena4.MaxLength = 10;
            this.tbnCena4.Name = "tbnCena4";
            this.tbnCena4.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(112));
            this.tbnCena4.Size = new System.Drawing.Size(184, 20);
            this.tbnCena4.TabIndex = 13;
            this.tbnCena4.Tag = null;
            this.tbnCena4.Value = new decimal(new int[] { 0, 0, 0, 131072 });
            this.tbnCena4.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(1));
            // 
            // tbnCena5
            // 
            this.tbnCena5._Wymagane = false;
            this.tbnCena5.DisplayFormat.CustomFormat = "n2";
            this.tbnCena5.DisplayFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.tbnCena5.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(208));
            this.tbnCena5.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.tbnCena5.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.tbnCena5.Location = new System.Drawing.Point(158, 351);
            this.tbnCena5.MaxLength = 10;
            this.tbnCena5.Name = "tbnCena5";
            this.tbnCena5.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(112));
            this.tbnCena5.Size = new System.Drawing.Size(184, 20);
            this.tbnCena5.TabIndex = 14;
            this.tbnCena5.Tag = null;
            this.tbnCena5.Value = new decimal(new int[] { 0, 0, 0, 131072 });
            this.tbnCena5.VisibleButtons = ((C1.Win.C1Input.DropDownControlButtonFlags)(1));
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(57, 254);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 13);
            this.label6.TabIndex = 41;
            this.label6.Text = "Cena 1";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(57, 279);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 13);
            this.label7.TabIndex = 42;
            this.label7.Text = "Cena 2";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(57, 304);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 13);
            this.label8.TabIndex = 43;
            this.label8.Text = "Cena 3";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(57, 329);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 13);
            this.label9.TabIndex = 44;
            this.label9.Text = "Cena 4";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(57, 354);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 13);
            this.label10.TabIndex = 45;
            this.label10.Text = "Cena 5";
            // 
            // SWW
            // 
            this.SWW._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.SWW._NazwaPola = "PKWiU";
            this.SWW._PoleWymagane = false;
            this.SWW._PowiekszajPierwszaLitere = false;
            this.SWW.EditMask = null;
            this.SWW.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.SWW.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.SWW.ErrorInfo.ShowErrorMessage = false;
            this.SWW.Location = new System.Drawing.Point(504, 224);
            this.SWW.Name = "SWW";
            this.SWW.NullText = null;
            this.SWW.Size = new System.Drawing.Size(265, 20);
            this.SWW.TabIndex = 46;
            this.SWW.Tag = null;
            this.SWW.Value = "";
            // 
            // tbxKodPozycji
            // 
            this.tbxKodPozycji._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.tbxKodPozycji._NazwaPola = "Kod pozycji";
            this.tbxKodPozycji._PoleWymagane = true;
            this.tbxKodPozycji._PowiekszajPierwszaLitere = false;
            this.tbxKodPozycji.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbxKodPozycji.EditMask = null;
            this.tbxKodPozycji.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.tbxKodPozycji.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.tbxKodPozycji.ErrorInfo.ShowErrorMessage = false;
            this.tbxKodPozycji.Location = new System.Drawing.Point(158, 42);
            this.tbxKodPozycji.MaxLength = 16;
            this.tbxKodPozycji.Name = "tbxKodPozycji";
            this.tbxKodPozycji.NullText = null;
            this.tbxKodPozycji.Size = new System.Drawing.Size(184, 20);
            this.tbxKodPozycji.TabIndex = 47;
            this.tbxKodPozycji.Tag = null;
            this.tbxKodPozycji.Value = "";
            // 
            // FrmFAPozCenDM
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(862, 436);
            this.Controls.Add(this.tbxKodPozycji);
            this.Controls.Add(this.SWW);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbnCena5);
            this.Controls.Add(this.tbnCena4);
            this.Controls.Add(this.tbnCena3);
            this.Controls.Add(this.tbnCena2);
            this.Controls.Add(this.tbnCena1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbxJm);
            this.Controls.Add(this.tbxNazwa5);
            this.Controls.Add(this.tbxNazwa4);
            this.Controls.Add(this.tbxNazwa3);
            this.Controls.Add(this.tbxNazwa2);
            this.Controls.Add(this.tbxNazwa1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblCennik);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbProcVAT);
            this.Controls.Add(this.panel1);
            this.Name = "FrmFAPozCenDM";
            this.Text = "Pozycje cennikowe";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dsXTabVat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXTabVat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnCena1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnCena2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnCena3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnCena4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnCena5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SWW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxKodPozycji)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Infra.Formy.InfraFormExtender ifeExtender;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Panel panel1;
        private Infra.GarmeTor.DSXTabVat dsXTabVat;
        private System.Windows.Forms.BindingSource bdsXTabVat;
        private System.Windows.Forms.ComboBox cbProcVAT;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblCennik;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbxNazwa1;
        private System.Windows.Forms.TextBox tbxNazwa2;
        private System.Windows.Forms.TextBox tbxNazwa3;
        private System.Windows.Forms.TextBox tbxNazwa4;
        private System.Windows.Forms.TextBox tbxNazwa5;
        private System.Windows.Forms.TextBox tbxJm;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private Infra.Formy.InfraNumericEdit tbnCena1;
        private Infra.Formy.InfraNumericEdit tbnCena2;
        private Infra.Formy.InfraNumericEdit tbnCena3;
        private Infra.Formy.InfraNumericEdit tbnCena4;
        private Infra.Formy.InfraNumericEdit tbnCena5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private Infra.Formy.InfraTextBox SWW;
        private Infra.Formy.InfraTextBox tbxKodPozycji;
    }
}
