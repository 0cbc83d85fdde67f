namespace Infra.KP.Kadry.KPZATR
{
    partial class FrmKPZATR_NAGRODY_Dopisz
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtKwotaNagrody = new Infra.Formy.InfraTextBox();
            this.cmbRodzajNagrody = new Infra.Formy.InfraCombo();
            this.txtUzasadnienie = new Infra.Formy.InfraTextBox();
            this.ideDataNagrody = new Infra.Formy.InfraDateEdit();
            this.pskKodNagrody = new Infra.Formy.ProstySlownikKontrolka();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtKwotaNagrody)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUzasadnienie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataNagrody)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(8);
            this.panel1.Size = new System.Drawing.Size(469, 183);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtKwotaNagrody);
            this.groupBox1.Controls.Add(this.cmbRodzajNagrody);
            this.groupBox1.Controls.Add(this.txtUzasadnienie);
            this.groupBox1.Controls.Add(this.ideDataNagrody);
            this.groupBox1.Controls.Add(this.pskKodNagrody);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(453, 167);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dane nagrody";
            // 
            // txtKwotaNagrody
            // 
            this.txtKwotaNagrody._AktualizujWartosc = false;
            this.txtKwotaNagrody._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtKwotaNagrody._NazwaPola = "Kwota nagrody";
            this.txtKwotaNagrody._PoleWymagane = false;
            this.txtKwotaNagrody._PowiekszajPierwszaLitere = false;
            this.txtKwotaNagrody.CustomFormat = "##,###,##0.##";
            this.txtKwotaNagrody.DataType = typeof(decimal);
            this.txtKwotaNagrody.DisplayFormat.CustomFormat = "##,###,##0.00";
            this.txtKwotaNagrody.DisplayFormat.FormatType = (C1.Win.C1Input.FormatTypeEnum)2;
            this.txtKwotaNagrody.DisplayFormat.Inherit = (C1.Win.C1Input.FormatInfoInheritFlags)216;
            this.txtKwotaNagrody.EditFormat.CustomFormat = "##,###,##0.##";
            this.txtKwotaNagrody.EditFormat.Inherit = (C1.Win.C1Input.FormatInfoInheritFlags)218;
            this.txtKwotaNagrody.EditMask = null;
            this.txtKwotaNagrody.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtKwotaNagrody.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtKwotaNagrody.ErrorInfo.ShowErrorMessage = false;
            this.txtKwotaNagrody.FormatType = (C1.Win.C1Input.FormatTypeEnum)2;
            this.txtKwotaNagrody.Location = new System.Drawing.Point(155, 102);
            this.txtKwotaNagrody.Name = "txtKwotaNagrody";
            this.txtKwotaNagrody.NullText = null;
            this.txtKwotaNagrody.Size = new System.Drawing.Size(271, 20);
            this.txtKwotaNagrody.TabIndex = 7;
            this.txtKwotaNagrody.Tag = null;
            this.txtKwotaNagrody.TextDetached = false;
            this.txtKwotaNagrody._CustomValidation += new Infra.Formy.ValidateControl(this.txtKwotaNagrody__CustomValidation);
            // 
            // cmbRodzajNagrody
            // 
            this.cmbRodzajNagrody._NazwaPola = "Rodzaj nagrody";
            this.cmbRodzajNagrody._PierwszaWartosc = 0;
            this.cmbRodzajNagrody._Wymagane = true;
            this.cmbRodzajNagrody.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRodzajNagrody.FormattingEnabled = true;
            this.cmbRodzajNagrody.Location = new System.Drawing.Point(155, 77);
            this.cmbRodzajNagrody.Name = "cmbRodzajNagrody";
            this.cmbRodzajNagrody.NullText = null;
            this.cmbRodzajNagrody.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbRodzajNagrody.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbRodzajNagrody.Size = new System.Drawing.Size(271, 21);
            this.cmbRodzajNagrody.TabIndex = 5;
            this.cmbRodzajNagrody.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmbRodzajNagrody_Format);
            this.cmbRodzajNagrody.SelectedValueChanged += new System.EventHandler(this.cmbRodzajNagrody_SelectedValueChanged);
            // 
            // txtUzasadnienie
            // 
            this.txtUzasadnienie._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtUzasadnienie._NazwaPola = "Uzasadnienie";
            this.txtUzasadnienie._PoleWymagane = false;
            this.txtUzasadnienie._PowiekszajPierwszaLitere = false;
            this.txtUzasadnienie.EditMask = null;
            this.txtUzasadnienie.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtUzasadnienie.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtUzasadnienie.ErrorInfo.ShowErrorMessage = false;
            this.txtUzasadnienie.Location = new System.Drawing.Point(155, 127);
            this.txtUzasadnienie.MaxLength = 50;
            this.txtUzasadnienie.Name = "txtUzasadnienie";
            this.txtUzasadnienie.NullText = null;
            this.txtUzasadnienie.Size = new System.Drawing.Size(271, 20);
            this.txtUzasadnienie.TabIndex = 9;
            this.txtUzasadnienie.Tag = null;
            this.txtUzasadnienie.Value = "";
            // 
            // ideDataNagrody
            // 
            this.ideDataNagrody._NazwaPola = "Data nagrody";
            this.ideDataNagrody._Wymagane = true;
            this.ideDataNagrody.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.ideDataNagrody.EmptyAsNull = true;
            this.ideDataNagrody.FormatType = (C1.Win.C1Input.FormatTypeEnum)18;
            this.ideDataNagrody.Location = new System.Drawing.Point(155, 52);
            this.ideDataNagrody.Name = "ideDataNagrody";
            this.ideDataNagrody.Size = new System.Drawing.Size(271, 20);
            this.ideDataNagrody.TabIndex = 3;
            this.ideDataNagrody.Tag = null;
            // 
            // pskKodNagrody
            // 
            this.pskKodNagrody._MaskaInfra = false;
            this.pskKodNagrody._NazwaPola = "Kod nagrody";
            this.pskKodNagrody.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskKodNagrody.CzlonPo = "";
            this.pskKodNagrody.CzlonPrzed = "";
            this.pskKodNagrody.EditMask = null;
            this.pskKodNagrody.KlasaDziedzinowa = "Infra.KP.Dziedzinowa.KPSlRozne";
            this.pskKodNagrody.Location = new System.Drawing.Point(155, 27);
            this.pskKodNagrody.MaxLength = 7;
            this.pskKodNagrody.Name = "pskKodNagrody";
            this.pskKodNagrody.NullText = null;
            this.pskKodNagrody.PlikDLL = "kpnet.dll";
            this.pskKodNagrody.Size = new System.Drawing.Size(271, 20);
            this.pskKodNagrody.StronaBledow = (Infra.Formy.StronaWyswietlania)1;
            this.pskKodNagrody.StronaOpisu = (Infra.Formy.StronaWyswietlania)1;
            this.pskKodNagrody.TabIndex = 1;
            this.pskKodNagrody.Wartosc = null;
            this.pskKodNagrody.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodNagrody_OnSzukajClick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(27, 130);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Uzasadnienie:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(27, 105);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Kwota nagrody:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Rodzaj nagrody:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Data nagrody:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Kod nagrody:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAnuluj);
            this.panel2.Controls.Add(this.btnOk);
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 183);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(469, 35);
            this.panel2.TabIndex = 1;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(386, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Location = new System.Drawing.Point(305, 6);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(12, 13);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 2;
            this.infraFormExtender1.TabStop = false;
            // 
            // FrmKPZATR_NAGRODY_Dopisz
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(469, 218);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmKPZATR_NAGRODY_Dopisz";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nagrody - {0}";
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtKwotaNagrody)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUzasadnienie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataNagrody)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOk;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Infra.Formy.ProstySlownikKontrolka pskKodNagrody;
        private Infra.Formy.InfraTextBox txtUzasadnienie;
        private Infra.Formy.InfraDateEdit ideDataNagrody;
        private System.Windows.Forms.Label label5;
        private Infra.Formy.InfraCombo cmbRodzajNagrody;
        private Infra.Formy.InfraTextBox txtKwotaNagrody;
    }
}
