namespace Infra.Mandaty.TransferDanych
{
    partial class FrmPoprawDluznika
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPoprawDluznika));
            this.txtNzSM = new Infra.Formy.InfraTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNz1M = new Infra.Formy.InfraTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtNz2M = new Infra.Formy.InfraTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNz3M = new Infra.Formy.InfraTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtNz3FK = new Infra.Formy.InfraTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtNz2FK = new Infra.Formy.InfraTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtNz1FK = new Infra.Formy.InfraTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtNzSFK = new Infra.Formy.InfraTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtNz6FK = new Infra.Formy.InfraTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtNz5FK = new Infra.Formy.InfraTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtNz4FK = new Infra.Formy.InfraTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtNzSM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNz1M)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNz2M)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNz3M)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNz3FK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNz2FK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNz1FK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNzSFK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNz6FK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNz5FK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNz4FK)).BeginInit();
            this.SuspendLayout();
            // 
            // txtNzSM
            // 
            this.txtNzSM._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNzSM._NazwaPola = "";
            this.txtNzSM._PoleWymagane = false;
            this.txtNzSM._PowiekszajPierwszaLitere = false;
            this.txtNzSM.EditMask = null;
            this.txtNzSM.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNzSM.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNzSM.ErrorInfo.ShowErrorMessage = false;
            this.txtNzSM.Location = new System.Drawing.Point(146, 6);
            this.txtNzSM.MaxLength = 50;
            this.txtNzSM.Name = "txtNzSM";
            this.txtNzSM.NullText = null;
            this.txtNzSM.Size = new System.Drawing.Size(324, 20);
            this.txtNzSM.TabIndex = 0;
            this.txtNzSM.Tag = null;
            this.txtNzSM.Value = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(131, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Nazwa skrócona Mandaty";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(751, 213);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.Location = new System.Drawing.Point(832, 213);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 3;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Nazwa 1 Mandaty";
            // 
            // txtNz1M
            // 
            this.txtNz1M._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNz1M._NazwaPola = "";
            this.txtNz1M._PoleWymagane = false;
            this.txtNz1M._PowiekszajPierwszaLitere = false;
            this.txtNz1M.EditMask = null;
            this.txtNz1M.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNz1M.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNz1M.ErrorInfo.ShowErrorMessage = false;
            this.txtNz1M.Location = new System.Drawing.Point(146, 35);
            this.txtNz1M.MaxLength = 50;
            this.txtNz1M.Name = "txtNz1M";
            this.txtNz1M.NullText = null;
            this.txtNz1M.Size = new System.Drawing.Size(324, 20);
            this.txtNz1M.TabIndex = 4;
            this.txtNz1M.Tag = null;
            this.txtNz1M.Value = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Nazwa 2 Mandaty";
            // 
            // txtNz2M
            // 
            this.txtNz2M._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNz2M._NazwaPola = "";
            this.txtNz2M._PoleWymagane = false;
            this.txtNz2M._PowiekszajPierwszaLitere = false;
            this.txtNz2M.EditMask = null;
            this.txtNz2M.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNz2M.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNz2M.ErrorInfo.ShowErrorMessage = false;
            this.txtNz2M.Location = new System.Drawing.Point(146, 64);
            this.txtNz2M.MaxLength = 50;
            this.txtNz2M.Name = "txtNz2M";
            this.txtNz2M.NullText = null;
            this.txtNz2M.Size = new System.Drawing.Size(324, 20);
            this.txtNz2M.TabIndex = 6;
            this.txtNz2M.Tag = null;
            this.txtNz2M.Value = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(93, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Nazwa 3 Mandaty";
            // 
            // txtNz3M
            // 
            this.txtNz3M._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNz3M._NazwaPola = "";
            this.txtNz3M._PoleWymagane = false;
            this.txtNz3M._PowiekszajPierwszaLitere = false;
            this.txtNz3M.EditMask = null;
            this.txtNz3M.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNz3M.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNz3M.ErrorInfo.ShowErrorMessage = false;
            this.txtNz3M.Location = new System.Drawing.Point(146, 93);
            this.txtNz3M.MaxLength = 50;
            this.txtNz3M.Name = "txtNz3M";
            this.txtNz3M.NullText = null;
            this.txtNz3M.Size = new System.Drawing.Size(324, 20);
            this.txtNz3M.TabIndex = 8;
            this.txtNz3M.Tag = null;
            this.txtNz3M.Value = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(491, 96);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 13);
            this.label5.TabIndex = 17;
            this.label5.Text = "Nazwa 3 FK";
            // 
            // txtNz3FK
            // 
            this.txtNz3FK._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNz3FK._NazwaPola = "";
            this.txtNz3FK._PoleWymagane = false;
            this.txtNz3FK._PowiekszajPierwszaLitere = false;
            this.txtNz3FK.EditMask = null;
            this.txtNz3FK.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNz3FK.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNz3FK.ErrorInfo.ShowErrorMessage = false;
            this.txtNz3FK.Location = new System.Drawing.Point(625, 93);
            this.txtNz3FK.MaxLength = 35;
            this.txtNz3FK.Name = "txtNz3FK";
            this.txtNz3FK.NullText = null;
            this.txtNz3FK.Size = new System.Drawing.Size(279, 20);
            this.txtNz3FK.TabIndex = 16;
            this.txtNz3FK.Tag = null;
            this.txtNz3FK.Value = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(491, 67);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Nazwa 2 FK";
            // 
            // txtNz2FK
            // 
            this.txtNz2FK._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNz2FK._NazwaPola = "";
            this.txtNz2FK._PoleWymagane = false;
            this.txtNz2FK._PowiekszajPierwszaLitere = false;
            this.txtNz2FK.EditMask = null;
            this.txtNz2FK.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNz2FK.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNz2FK.ErrorInfo.ShowErrorMessage = false;
            this.txtNz2FK.Location = new System.Drawing.Point(625, 64);
            this.txtNz2FK.MaxLength = 35;
            this.txtNz2FK.Name = "txtNz2FK";
            this.txtNz2FK.NullText = null;
            this.txtNz2FK.Size = new System.Drawing.Size(279, 20);
            this.txtNz2FK.TabIndex = 14;
            this.txtNz2FK.Tag = null;
            this.txtNz2FK.Value = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(491, 38);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Nazwa 1 FK";
            // 
            // txtNz1FK
            // 
            this.txtNz1FK._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNz1FK._NazwaPola = "";
            this.txtNz1FK._PoleWymagane = true;
            this.txtNz1FK._PowiekszajPierwszaLitere = false;
            this.txtNz1FK.EditMask = null;
            this.txtNz1FK.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNz1FK.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNz1FK.ErrorInfo.ShowErrorMessage = false;
            this.txtNz1FK.Location = new System.Drawing.Point(625, 35);
            this.txtNz1FK.MaxLength = 35;
            this.txtNz1FK.Name = "txtNz1FK";
            this.txtNz1FK.NullText = null;
            this.txtNz1FK.Size = new System.Drawing.Size(279, 20);
            this.txtNz1FK.TabIndex = 12;
            this.txtNz1FK.Tag = null;
            this.txtNz1FK.Value = "";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(491, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(103, 13);
            this.label8.TabIndex = 11;
            this.label8.Text = "Nazwa skrócona FK";
            // 
            // txtNzSFK
            // 
            this.txtNzSFK._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNzSFK._NazwaPola = "";
            this.txtNzSFK._PoleWymagane = true;
            this.txtNzSFK._PowiekszajPierwszaLitere = false;
            this.txtNzSFK.EditMask = null;
            this.txtNzSFK.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNzSFK.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNzSFK.ErrorInfo.ShowErrorMessage = false;
            this.txtNzSFK.Location = new System.Drawing.Point(625, 6);
            this.txtNzSFK.MaxLength = 35;
            this.txtNzSFK.Name = "txtNzSFK";
            this.txtNzSFK.NullText = null;
            this.txtNzSFK.Size = new System.Drawing.Size(279, 20);
            this.txtNzSFK.TabIndex = 10;
            this.txtNzSFK.Tag = null;
            this.txtNzSFK.Value = "";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(491, 183);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 13);
            this.label9.TabIndex = 23;
            this.label9.Text = "Nazwa 6 FK";
            // 
            // txtNz6FK
            // 
            this.txtNz6FK._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNz6FK._NazwaPola = "";
            this.txtNz6FK._PoleWymagane = false;
            this.txtNz6FK._PowiekszajPierwszaLitere = false;
            this.txtNz6FK.EditMask = null;
            this.txtNz6FK.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNz6FK.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNz6FK.ErrorInfo.ShowErrorMessage = false;
            this.txtNz6FK.Location = new System.Drawing.Point(625, 180);
            this.txtNz6FK.MaxLength = 35;
            this.txtNz6FK.Name = "txtNz6FK";
            this.txtNz6FK.NullText = null;
            this.txtNz6FK.Size = new System.Drawing.Size(279, 20);
            this.txtNz6FK.TabIndex = 22;
            this.txtNz6FK.Tag = null;
            this.txtNz6FK.Value = "";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(491, 154);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 13);
            this.label10.TabIndex = 21;
            this.label10.Text = "Nazwa 5 FK";
            // 
            // txtNz5FK
            // 
            this.txtNz5FK._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNz5FK._NazwaPola = "";
            this.txtNz5FK._PoleWymagane = false;
            this.txtNz5FK._PowiekszajPierwszaLitere = false;
            this.txtNz5FK.EditMask = null;
            this.txtNz5FK.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNz5FK.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNz5FK.ErrorInfo.ShowErrorMessage = false;
            this.txtNz5FK.Location = new System.Drawing.Point(625, 151);
            this.txtNz5FK.MaxLength = 35;
            this.txtNz5FK.Name = "txtNz5FK";
            this.txtNz5FK.NullText = null;
            this.txtNz5FK.Size = new System.Drawing.Size(279, 20);
            this.txtNz5FK.TabIndex = 20;
            this.txtNz5FK.Tag = null;
            this.txtNz5FK.Value = "";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(491, 125);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 13);
            this.label11.TabIndex = 19;
            this.label11.Text = "Nazwa 4 FK";
            // 
            // txtNz4FK
            // 
            this.txtNz4FK._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNz4FK._NazwaPola = "";
            this.txtNz4FK._PoleWymagane = false;
            this.txtNz4FK._PowiekszajPierwszaLitere = false;
            this.txtNz4FK.EditMask = null;
            this.txtNz4FK.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNz4FK.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNz4FK.ErrorInfo.ShowErrorMessage = false;
            this.txtNz4FK.Location = new System.Drawing.Point(625, 122);
            this.txtNz4FK.MaxLength = 35;
            this.txtNz4FK.Name = "txtNz4FK";
            this.txtNz4FK.NullText = null;
            this.txtNz4FK.Size = new System.Drawing.Size(279, 20);
            this.txtNz4FK.TabIndex = 18;
            this.txtNz4FK.Tag = null;
            this.txtNz4FK.Value = "";
            // 
            // FrmPoprawDluznika
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(919, 248);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtNz6FK);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtNz5FK);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtNz4FK);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtNz3FK);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtNz2FK);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtNz1FK);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtNzSFK);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtNz3M);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtNz2M);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtNz1M);
            this.Controls.Add(this.btnAnuluj);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtNzSM);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPoprawDluznika";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Poprawa danych dłużnika";
            ((System.ComponentModel.ISupportInitialize)(this.txtNzSM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNz1M)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNz2M)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNz3M)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNz3FK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNz2FK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNz1FK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNzSFK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNz6FK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNz5FK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNz4FK)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        public Infra.Formy.InfraTextBox txtNzSM;
        public Infra.Formy.InfraTextBox txtNz1M;
        public Infra.Formy.InfraTextBox txtNz2M;
        public Infra.Formy.InfraTextBox txtNz3M;
        private System.Windows.Forms.Label label5;
        public Infra.Formy.InfraTextBox txtNz3FK;
        private System.Windows.Forms.Label label6;
        public Infra.Formy.InfraTextBox txtNz2FK;
        private System.Windows.Forms.Label label7;
        public Infra.Formy.InfraTextBox txtNz1FK;
        private System.Windows.Forms.Label label8;
        public Infra.Formy.InfraTextBox txtNzSFK;
        private System.Windows.Forms.Label label9;
        public Infra.Formy.InfraTextBox txtNz6FK;
        private System.Windows.Forms.Label label10;
        public Infra.Formy.InfraTextBox txtNz5FK;
        private System.Windows.Forms.Label label11;
        public Infra.Formy.InfraTextBox txtNz4FK;
    }
}
