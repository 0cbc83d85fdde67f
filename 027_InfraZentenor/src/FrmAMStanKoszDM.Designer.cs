namespace Infra.Zentenor {
    partial class FrmAMStanKoszDM {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(
                    typeof(FrmAMStanKoszDM));
            this.txtOpis1 = new Infra.Formy.InfraTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtUlica = new Infra.Formy.InfraTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ineSymbol = new Infra.Formy.InfraNumericEdit();
            this.txtNazwa = new Infra.Formy.InfraTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtZakl = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ineSyZak = new Infra.Formy.InfraNumericEdit();
            this.ineRok = new Infra.Formy.InfraNumericEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.txtOpis2 = new Infra.Formy.InfraTextBox();
            this.txtOpis3 = new Infra.Formy.InfraTextBox();
            this.btnSzukaj = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUlica)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ineSymbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ineSyZak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ineRok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis3)).BeginInit();
            this.SuspendLayout();
            // 
            // txtOpis1
            // 
            this.txtOpis1._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtOpis1._NazwaPola = "Opis";
            this.txtOpis1._PoleWymagane = false;
            this.txtOpis1._PowiekszajPierwszaLitere = true;
            this.txtOpis1.EditMask = null;
            this.txtOpis1.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtOpis1.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtOpis1.ErrorInfo.ShowErrorMessage = false;
            this.txtOpis1.Location = new System.Drawing.Point(87, 166);
            this.txtOpis1.MaxLength = 70;
            this.txtOpis1.Multiline = true;
            this.txtOpis1.Name = "txtOpis1";
            this.txtOpis1.NullText = null;
            this.txtOpis1.Size = new System.Drawing.Size(329, 34);
            this.txtOpis1.TabIndex = 7;
            this.txtOpis1.Tag = null;
            this.txtOpis1.Value = "";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 169);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(28, 13);
            this.label9.TabIndex = 52;
            this.label9.Text = "Opis";
            // 
            // txtUlica
            // 
            this.txtUlica._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtUlica._NazwaPola = "Adres";
            this.txtUlica._PoleWymagane = false;
            this.txtUlica._PowiekszajPierwszaLitere = true;
            this.txtUlica.EditMask = null;
            this.txtUlica.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtUlica.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtUlica.ErrorInfo.ShowErrorMessage = false;
            this.txtUlica.Location = new System.Drawing.Point(87, 140);
            this.txtUlica.MaxLength = 30;
            this.txtUlica.Name = "txtUlica";
            this.txtUlica.NullText = null;
            this.txtUlica.Size = new System.Drawing.Size(329, 20);
            this.txtUlica.TabIndex = 6;
            this.txtUlica.Tag = null;
            this.txtUlica.Value = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 143);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 13);
            this.label5.TabIndex = 42;
            this.label5.Text = "Adres";
            // 
            // ineSymbol
            // 
            this.ineSymbol._CyfrPoPrzecinku = 0;
            this.ineSymbol._NazwaPola = "Symbol";
            this.ineSymbol.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.ineSymbol.DataType = typeof(int);
            this.ineSymbol.Location = new System.Drawing.Point(87, 88);
            this.ineSymbol.Name = "ineSymbol";
            this.ineSymbol.Size = new System.Drawing.Size(200, 20);
            this.ineSymbol.TabIndex = 4;
            this.ineSymbol.Tag = null;
            this.ineSymbol.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            // 
            // txtNazwa
            // 
            this.txtNazwa._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNazwa._NazwaPola = "Nazwa";
            this.txtNazwa._PoleWymagane = true;
            this.txtNazwa._PowiekszajPierwszaLitere = true;
            this.txtNazwa.EditMask = null;
            this.txtNazwa.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNazwa.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNazwa.ErrorInfo.ShowErrorMessage = false;
            this.txtNazwa.Location = new System.Drawing.Point(87, 114);
            this.txtNazwa.MaxLength = 30;
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.NullText = null;
            this.txtNazwa.Size = new System.Drawing.Size(329, 20);
            this.txtNazwa.TabIndex = 5;
            this.txtNazwa.Tag = null;
            this.txtNazwa.Value = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 117);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 39;
            this.label2.Text = "Nazwa";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 91);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 37;
            this.label1.Text = "Symbol";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 283);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(441, 29);
            this.panel1.TabIndex = 10;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.Zentenor.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(363, 3);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = global::Infra.Zentenor.Properties.Resources.button_OK1;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(282, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtZakl
            // 
            this.txtZakl.Location = new System.Drawing.Point(87, 62);
            this.txtZakl.Name = "txtZakl";
            this.txtZakl.ReadOnly = true;
            this.txtZakl.Size = new System.Drawing.Size(329, 20);
            this.txtZakl.TabIndex = 3;
            this.txtZakl.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 13);
            this.label4.TabIndex = 54;
            this.label4.Text = "Rok";
            // 
            // ineSyZak
            // 
            this.ineSyZak._CyfrPoPrzecinku = 0;
            this.ineSyZak._NazwaPola = "KRŚT";
            this.ineSyZak.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.ineSyZak.DataType = typeof(int);
            this.ineSyZak.Location = new System.Drawing.Point(87, 35);
            this.ineSyZak.Name = "ineSyZak";
            this.ineSyZak.Size = new System.Drawing.Size(200, 20);
            this.ineSyZak.TabIndex = 1;
            this.ineSyZak.Tag = null;
            this.ineSyZak.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            this.ineSyZak.TextChanged += new System.EventHandler(this.ineSyZak_TextChanged);
            // 
            // ineRok
            // 
            this.ineRok._CyfrPoPrzecinku = 0;
            this.ineRok._NazwaPola = "Rok";
            this.ineRok.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
            this.ineRok.DataType = typeof(int);
            this.ineRok.Location = new System.Drawing.Point(87, 9);
            this.ineRok.MaxLength = 4;
            this.ineRok.Name = "ineRok";
            this.ineRok.Size = new System.Drawing.Size(200, 20);
            this.ineRok.TabIndex = 0;
            this.ineRok.Tag = null;
            this.ineRok.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            this.ineRok.TextChanged += new System.EventHandler(this.ineSyZak_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 38);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(42, 13);
            this.label10.TabIndex = 56;
            this.label10.Text = "Zakład";
            // 
            // txtOpis2
            // 
            this.txtOpis2._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtOpis2._NazwaPola = "Miasto";
            this.txtOpis2._PoleWymagane = false;
            this.txtOpis2._PowiekszajPierwszaLitere = true;
            this.txtOpis2.EditMask = null;
            this.txtOpis2.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtOpis2.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtOpis2.ErrorInfo.ShowErrorMessage = false;
            this.txtOpis2.Location = new System.Drawing.Point(87, 205);
            this.txtOpis2.MaxLength = 70;
            this.txtOpis2.Multiline = true;
            this.txtOpis2.Name = "txtOpis2";
            this.txtOpis2.NullText = null;
            this.txtOpis2.Size = new System.Drawing.Size(329, 34);
            this.txtOpis2.TabIndex = 8;
            this.txtOpis2.Tag = null;
            this.txtOpis2.Value = "";
            // 
            // txtOpis3
            // 
            this.txtOpis3._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtOpis3._NazwaPola = "Miasto";
            this.txtOpis3._PoleWymagane = false;
            this.txtOpis3._PowiekszajPierwszaLitere = true;
            this.txtOpis3.EditMask = null;
            this.txtOpis3.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtOpis3.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtOpis3.ErrorInfo.ShowErrorMessage = false;
            this.txtOpis3.Location = new System.Drawing.Point(87, 244);
            this.txtOpis3.MaxLength = 70;
            this.txtOpis3.Multiline = true;
            this.txtOpis3.Name = "txtOpis3";
            this.txtOpis3.NullText = null;
            this.txtOpis3.Size = new System.Drawing.Size(329, 34);
            this.txtOpis3.TabIndex = 9;
            this.txtOpis3.Tag = null;
            this.txtOpis3.Value = "";
            // 
            // btnSzukaj
            // 
            this.btnSzukaj.Image = global::Infra.Zentenor.Properties.Resources.podglad;
            this.btnSzukaj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSzukaj.Location = new System.Drawing.Point(313, 33);
            this.btnSzukaj.Name = "btnSzukaj";
            this.btnSzukaj.Size = new System.Drawing.Size(103, 23);
            this.btnSzukaj.TabIndex = 2;
            this.btnSzukaj.Text = "Szukaj (F5)";
            this.btnSzukaj.UseVisualStyleBackColor = true;
            this.btnSzukaj.Click += new System.EventHandler(this.btnSzukaj_Click);
            // 
            // FrmAMStanKoszDM
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(441, 312);
            this.ControlBox = false;
            this.Controls.Add(this.txtOpis3);
            this.Controls.Add(this.txtOpis2);
            this.Controls.Add(this.btnSzukaj);
            this.Controls.Add(this.txtZakl);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ineSyZak);
            this.Controls.Add(this.ineRok);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtOpis1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtUlica);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.ineSymbol);
            this.Controls.Add(this.txtNazwa);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAMStanKoszDM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Stanowiska kosztów - ";
            this.Shown += new System.EventHandler(this.FrmAMSDSPDM_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUlica)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ineSymbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ineSyZak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ineRok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infra.Formy.InfraTextBox txtOpis1;
        private System.Windows.Forms.Label label9;
        private Infra.Formy.InfraTextBox txtUlica;
        private System.Windows.Forms.Label label5;
        private Infra.Formy.InfraNumericEdit ineSymbol;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private Infra.Formy.InfraTextBox txtNazwa;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSzukaj;
        private System.Windows.Forms.TextBox txtZakl;
        private System.Windows.Forms.Label label4;
        private Infra.Formy.InfraNumericEdit ineSyZak;
        private Infra.Formy.InfraNumericEdit ineRok;
        private System.Windows.Forms.Label label10;
        private Infra.Formy.InfraTextBox txtOpis2;
        private Infra.Formy.InfraTextBox txtOpis3;
    }
}
