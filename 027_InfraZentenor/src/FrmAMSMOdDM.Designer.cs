namespace Infra.Zentenor
{
    partial class FrmAMSMOdDM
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAMSMOdDM));
            this.btnSzukaj = new System.Windows.Forms.Button();
            this.txtZakl = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ineSyZak = new Infra.Formy.InfraNumericEdit();
            this.ineRok = new Infra.Formy.InfraNumericEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.ineSyStan = new Infra.Formy.InfraNumericEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.txtStan = new System.Windows.Forms.TextBox();
            this.txtOpis1 = new Infra.Formy.InfraTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtNazwa = new Infra.Formy.InfraTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ineSymbol = new Infra.Formy.InfraNumericEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ineSyZak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ineRok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ineSyStan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ineSymbol)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSzukaj
            // 
            this.btnSzukaj.Image = global::Infra.Zentenor.Properties.Resources.podglad;
            this.btnSzukaj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSzukaj.Location = new System.Drawing.Point(307, 33);
            this.btnSzukaj.Name = "btnSzukaj";
            this.btnSzukaj.Size = new System.Drawing.Size(103, 23);
            this.btnSzukaj.TabIndex = 2;
            this.btnSzukaj.Text = "Szukaj (F5)";
            this.btnSzukaj.UseVisualStyleBackColor = true;
            this.btnSzukaj.Click += new System.EventHandler(this.btnSyZakSzukaj_Click);
            // 
            // txtZakl
            // 
            this.txtZakl.Location = new System.Drawing.Point(81, 62);
            this.txtZakl.Name = "txtZakl";
            this.txtZakl.ReadOnly = true;
            this.txtZakl.Size = new System.Drawing.Size(329, 20);
            this.txtZakl.TabIndex = 3;
            this.txtZakl.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 13);
            this.label4.TabIndex = 62;
            this.label4.Text = "Rok";
            // 
            // ineSyZak
            // 
            this.ineSyZak._CyfrPoPrzecinku = 0;
            this.ineSyZak._NazwaPola = "KRŚT";
            this.ineSyZak.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.ineSyZak.DataType = typeof(int);
            this.ineSyZak.Location = new System.Drawing.Point(81, 35);
            this.ineSyZak.Name = "ineSyZak";
            this.ineSyZak.Size = new System.Drawing.Size(200, 20);
            this.ineSyZak.TabIndex = 1;
            this.ineSyZak.Tag = null;
            this.ineSyZak.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            this.ineSyZak.TextChanged += new System.EventHandler(this.ineSyZak_TextChanged);
            this.ineSyZak.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ineSyZak_KeyDown);
            // 
            // ineRok
            // 
            this.ineRok._CyfrPoPrzecinku = 0;
            this.ineRok._NazwaPola = "Rok";
            this.ineRok.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.ineRok.DataType = typeof(int);
            this.ineRok.Location = new System.Drawing.Point(81, 9);
            this.ineRok.MaxLength = 4;
            this.ineRok.Name = "ineRok";
            this.ineRok.Size = new System.Drawing.Size(200, 20);
            this.ineRok.TabIndex = 0;
            this.ineRok.Tag = null;
            this.ineRok.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            this.ineRok.TextChanged += new System.EventHandler(this.ineRok_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 38);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(42, 13);
            this.label10.TabIndex = 64;
            this.label10.Text = "Zakład";
            // 
            // ineSyStan
            // 
            this.ineSyStan._CyfrPoPrzecinku = 0;
            this.ineSyStan._NazwaPola = "Symbol";
            this.ineSyStan.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
            this.ineSyStan.DataType = typeof(int);
            this.ineSyStan.Location = new System.Drawing.Point(81, 88);
            this.ineSyStan.Name = "ineSyStan";
            this.ineSyStan.Size = new System.Drawing.Size(200, 20);
            this.ineSyStan.TabIndex = 4;
            this.ineSyStan.Tag = null;
            this.ineSyStan.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            this.ineSyStan.TextChanged += new System.EventHandler(this.ineSyStan_TextChanged);
            this.ineSyStan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ineSyStan_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 91);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 60;
            this.label1.Text = "Stanowisko";
            // 
            // button1
            // 
            this.button1.Image = global::Infra.Zentenor.Properties.Resources.podglad;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.Location = new System.Drawing.Point(307, 86);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(103, 23);
            this.button1.TabIndex = 5;
            this.button1.Text = "Szukaj (F5)";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btnSyStanSzukaj_Click);
            // 
            // txtStan
            // 
            this.txtStan.Location = new System.Drawing.Point(81, 115);
            this.txtStan.Name = "txtStan";
            this.txtStan.ReadOnly = true;
            this.txtStan.Size = new System.Drawing.Size(329, 20);
            this.txtStan.TabIndex = 6;
            this.txtStan.TabStop = false;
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
            this.txtOpis1.Location = new System.Drawing.Point(81, 195);
            this.txtOpis1.MaxLength = 70;
            this.txtOpis1.Multiline = true;
            this.txtOpis1.Name = "txtOpis1";
            this.txtOpis1.NullText = null;
            this.txtOpis1.Size = new System.Drawing.Size(329, 34);
            this.txtOpis1.TabIndex = 9;
            this.txtOpis1.Tag = null;
            this.txtOpis1.Value = "";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 198);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(28, 13);
            this.label9.TabIndex = 76;
            this.label9.Text = "Opis";
            // 
            // txtNazwa
            // 
            this.txtNazwa._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNazwa._NazwaPola = "Adres";
            this.txtNazwa._PoleWymagane = false;
            this.txtNazwa._PowiekszajPierwszaLitere = true;
            this.txtNazwa.EditMask = null;
            this.txtNazwa.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNazwa.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNazwa.ErrorInfo.ShowErrorMessage = false;
            this.txtNazwa.Location = new System.Drawing.Point(81, 168);
            this.txtNazwa.MaxLength = 30;
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.NullText = null;
            this.txtNazwa.Size = new System.Drawing.Size(329, 20);
            this.txtNazwa.TabIndex = 8;
            this.txtNazwa.Tag = null;
            this.txtNazwa.Value = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 171);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 13);
            this.label5.TabIndex = 74;
            this.label5.Text = "Nazwa";
            // 
            // ineSymbol
            // 
            this.ineSymbol._CyfrPoPrzecinku = 0;
            this.ineSymbol._NazwaPola = "Symbol";
            this.ineSymbol.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage3")));
            this.ineSymbol.DataType = typeof(int);
            this.ineSymbol.Location = new System.Drawing.Point(81, 142);
            this.ineSymbol.Name = "ineSymbol";
            this.ineSymbol.Size = new System.Drawing.Size(200, 20);
            this.ineSymbol.TabIndex = 7;
            this.ineSymbol.Tag = null;
            this.ineSymbol.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 145);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 70;
            this.label3.Text = "Symbol";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 233);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(434, 29);
            this.panel1.TabIndex = 10;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.Zentenor.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(356, 3);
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
            this.btnOK.Location = new System.Drawing.Point(275, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FrmAMSMOdDM
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(434, 262);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtOpis1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtNazwa);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.ineSymbol);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.txtStan);
            this.Controls.Add(this.btnSzukaj);
            this.Controls.Add(this.txtZakl);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ineSyZak);
            this.Controls.Add(this.ineRok);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.ineSyStan);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAMSMOdDM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Słownik materialnie odpowiedzialnych - ";
            this.Shown += new System.EventHandler(this.FrmAMSDSPDM_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ineSyZak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ineRok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ineSyStan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ineSymbol)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSzukaj;
        private System.Windows.Forms.TextBox txtZakl;
        private System.Windows.Forms.Label label4;
        private Infra.Formy.InfraNumericEdit ineSyZak;
        private Infra.Formy.InfraNumericEdit ineRok;
        private System.Windows.Forms.Label label10;
        private Infra.Formy.InfraNumericEdit ineSyStan;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtStan;
        private Infra.Formy.InfraTextBox txtOpis1;
        private System.Windows.Forms.Label label9;
        private Infra.Formy.InfraTextBox txtNazwa;
        private System.Windows.Forms.Label label5;
        private Infra.Formy.InfraNumericEdit ineSymbol;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
    }
}
