namespace Infra.KP.Kadry.KPZATR
{
    partial class FrmKPZATR_KARY_Dopisz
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPZATR_KARY_Dopisz));
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ideDataPrzedawnienia = new Infra.Formy.InfraDateEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.txtKwotaKary = new Infra.Formy.InfraTextBox();
            this.cmbRodzajKary = new Infra.Formy.InfraCombo();
            this.txtUzasadnienie = new Infra.Formy.InfraTextBox();
            this.ideDataKary = new Infra.Formy.InfraDateEdit();
            this.pskKodKary = new Infra.Formy.ProstySlownikKontrolka();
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
            ((System.ComponentModel.ISupportInitialize)(this.ideDataPrzedawnienia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKwotaKary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUzasadnienie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataKary)).BeginInit();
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
            this.panel1.Size = new System.Drawing.Size(469, 208);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ideDataPrzedawnienia);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtKwotaKary);
            this.groupBox1.Controls.Add(this.cmbRodzajKary);
            this.groupBox1.Controls.Add(this.txtUzasadnienie);
            this.groupBox1.Controls.Add(this.ideDataKary);
            this.groupBox1.Controls.Add(this.pskKodKary);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(453, 192);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dane kary / wyróżnienia";
            // 
            // ideDataPrzedawnienia
            // 
            this.ideDataPrzedawnienia._NazwaPola = "Przedawnienie po dniu";
            this.ideDataPrzedawnienia._Wymagane = false;
            this.ideDataPrzedawnienia.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.ideDataPrzedawnienia.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.ideDataPrzedawnienia.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.ideDataPrzedawnienia.EmptyAsNull = true;
            this.ideDataPrzedawnienia.FormatType = (C1.Win.C1Input.FormatTypeEnum)18;
            this.ideDataPrzedawnienia.Location = new System.Drawing.Point(155, 153);
            this.ideDataPrzedawnienia.Name = "ideDataPrzedawnienia";
            this.ideDataPrzedawnienia.Size = new System.Drawing.Size(271, 20);
            this.ideDataPrzedawnienia.TabIndex = 11;
            this.ideDataPrzedawnienia.Tag = null;
            this.ideDataPrzedawnienia._CustomValidation += new Infra.Formy.ValidateControl(this.ideDataPrzedawnienia__CustomValidation);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(27, 156);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(117, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Przedawnienie po dniu:";
            // 
            // txtKwotaKary
            // 
            this.txtKwotaKary._AktualizujWartosc = false;
            this.txtKwotaKary._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtKwotaKary._NazwaPola = "Kwota kary";
            this.txtKwotaKary._PoleWymagane = false;
            this.txtKwotaKary._PowiekszajPierwszaLitere = false;
            this.txtKwotaKary.CustomFormat = "##,###,##0.##";
            this.txtKwotaKary.DataType = typeof(decimal);
            this.txtKwotaKary.DisplayFormat.CustomFormat = "##,###,##0.00";
            this.txtKwotaKary.DisplayFormat.FormatType = (C1.Win.C1Input.FormatTypeEnum)2;
            this.txtKwotaKary.DisplayFormat.Inherit = (C1.Win.C1Input.FormatInfoInheritFlags)216;
            this.txtKwotaKary.EditFormat.CustomFormat = "##,###,##0.##";
            this.txtKwotaKary.EditFormat.Inherit = (C1.Win.C1Input.FormatInfoInheritFlags)218;
            this.txtKwotaKary.EditMask = null;
            this.txtKwotaKary.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtKwotaKary.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtKwotaKary.ErrorInfo.ShowErrorMessage = false;
            this.txtKwotaKary.FormatType = (C1.Win.C1Input.FormatTypeEnum)2;
            this.txtKwotaKary.Location = new System.Drawing.Point(155, 102);
            this.txtKwotaKary.Name = "txtKwotaKary";
            this.txtKwotaKary.NullText = null;
            this.txtKwotaKary.Size = new System.Drawing.Size(271, 20);
            this.txtKwotaKary.TabIndex = 7;
            this.txtKwotaKary.Tag = null;
            this.txtKwotaKary.TextDetached = false;
            this.txtKwotaKary._CustomValidation += new Infra.Formy.ValidateControl(this.txtKwotaKary__CustomValidation);
            // 
            // cmbRodzajKary
            // 
            this.cmbRodzajKary._NazwaPola = "Rodzaj kary";
            this.cmbRodzajKary._PierwszaWartosc = 0;
            this.cmbRodzajKary._Wymagane = true;
            this.cmbRodzajKary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRodzajKary.FormattingEnabled = true;
            this.cmbRodzajKary.Location = new System.Drawing.Point(155, 77);
            this.cmbRodzajKary.Name = "cmbRodzajKary";
            this.cmbRodzajKary.NullText = null;
            this.cmbRodzajKary.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbRodzajKary.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbRodzajKary.Size = new System.Drawing.Size(271, 21);
            this.cmbRodzajKary.TabIndex = 5;
            this.cmbRodzajKary.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmbRodzajKary_Format);
            this.cmbRodzajKary.SelectedValueChanged += new System.EventHandler(this.cmbRodzajKary_SelectedValueChanged);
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
            // ideDataKary
            // 
            this.ideDataKary._NazwaPola = "Data kary";
            this.ideDataKary._Wymagane = true;
            this.ideDataKary.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.ideDataKary.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            this.ideDataKary.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.ideDataKary.EmptyAsNull = true;
            this.ideDataKary.FormatType = (C1.Win.C1Input.FormatTypeEnum)18;
            this.ideDataKary.Location = new System.Drawing.Point(155, 52);
            this.ideDataKary.Name = "ideDataKary";
            this.ideDataKary.Size = new System.Drawing.Size(271, 20);
            this.ideDataKary.TabIndex = 3;
            this.ideDataKary.Tag = null;
            // 
            // pskKodKary
            // 
            this.pskKodKary._MaskaInfra = false;
            this.pskKodKary._NazwaPola = "Kod kary";
            this.pskKodKary.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskKodKary.CzlonPo = "";
            this.pskKodKary.CzlonPrzed = "";
            this.pskKodKary.EditMask = null;
            this.pskKodKary.KlasaDziedzinowa = "Infra.KP.Dziedzinowa.KPSlRozne";
            this.pskKodKary.Location = new System.Drawing.Point(155, 27);
            this.pskKodKary.MaxLength = 7;
            this.pskKodKary.Name = "pskKodKary";
            this.pskKodKary.NullText = null;
            this.pskKodKary.PlikDLL = "kpnet.dll";
            this.pskKodKary.Size = new System.Drawing.Size(271, 20);
            this.pskKodKary.StronaBledow = (Infra.Formy.StronaWyswietlania)1;
            this.pskKodKary.StronaOpisu = (Infra.Formy.StronaWyswietlania)1;
            this.pskKodKary.TabIndex = 1;
            this.pskKodKary.Wartosc = null;
            this.pskKodKary.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodKary_OnSzukajClick);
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
            this.label4.Text = "Kwota kary:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Rodzaj kary:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Data kary:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Kod kary:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAnuluj);
            this.panel2.Controls.Add(this.btnOk);
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 208);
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
            // FrmKPZATR_KARY_Dopisz
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(469, 243);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmKPZATR_KARY_Dopisz";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Kary - {0}";
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataPrzedawnienia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKwotaKary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUzasadnienie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataKary)).EndInit();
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
        private Infra.Formy.ProstySlownikKontrolka pskKodKary;
        private Infra.Formy.InfraTextBox txtUzasadnienie;
        private Infra.Formy.InfraDateEdit ideDataKary;
        private System.Windows.Forms.Label label5;
        private Infra.Formy.InfraCombo cmbRodzajKary;
        private Infra.Formy.InfraTextBox txtKwotaKary;
        private System.Windows.Forms.Label label6;
        private Infra.Formy.InfraDateEdit ideDataPrzedawnienia;
    }
}
