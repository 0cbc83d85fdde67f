namespace Infra.Zentenor
{
    partial class FrmAMSDSPDM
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAMSDSPDM));
            this.txtNazwa = new Infra.Formy.InfraTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDSP = new Infra.Formy.NumbersTextBox();
            this.ineRok = new Infra.Formy.InfraNumericEdit();
            this.ineKRST = new Infra.Formy.InfraNumericEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.txtKRST = new System.Windows.Forms.TextBox();
            this.btnSzukaj = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ineRok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ineKRST)).BeginInit();
            this.SuspendLayout();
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
            this.txtNazwa.Location = new System.Drawing.Point(85, 116);
            this.txtNazwa.MaxLength = 60;
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.NullText = null;
            this.txtNazwa.Size = new System.Drawing.Size(329, 20);
            this.txtNazwa.TabIndex = 4;
            this.txtNazwa.Tag = null;
            this.txtNazwa.Value = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 119);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Nazwa";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "KRŚT";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 142);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(441, 29);
            this.panel1.TabIndex = 5;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = Infra.Zentenor.Properties.Resources.button_Anuluj;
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
            this.btnOK.Image = Infra.Zentenor.Properties.Resources.button_OK1;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(282, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "DŚP";
            // 
            // txtDSP
            // 
            this.txtDSP._NazwaPola = "DŚP";
            this.txtDSP.FieldReference = "DŚP";
            this.txtDSP.Location = new System.Drawing.Point(85, 90);
            this.txtDSP.MaxLength = 8;
            this.txtDSP.Name = "txtDSP";
            this.txtDSP.Required = true;
            this.txtDSP.Size = new System.Drawing.Size(200, 20);
            this.txtDSP.TabIndex = 3;
            // 
            // ineRok
            // 
            this.ineRok._CyfrPoPrzecinku = 0;
            this.ineRok._NazwaPola = "Rok";
            this.ineRok.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.ineRok.DataType = typeof(int);
            this.ineRok.Location = new System.Drawing.Point(85, 10);
            this.ineRok.MaxLength = 4;
            this.ineRok.Name = "ineRok";
            this.ineRok.Size = new System.Drawing.Size(200, 20);
            this.ineRok.TabIndex = 0;
            this.ineRok.Tag = null;
            this.ineRok.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            this.ineRok.TextChanged += new System.EventHandler(this.ineKRST_TextChanged);
            this.ineRok.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ineKRST_KeyDown);
            // 
            // ineKRST
            // 
            this.ineKRST._CyfrPoPrzecinku = 0;
            this.ineKRST._NazwaPola = "KRŚT";
            this.ineKRST.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.ineKRST.DataType = typeof(int);
            this.ineKRST.Location = new System.Drawing.Point(85, 36);
            this.ineKRST.Name = "ineKRST";
            this.ineKRST.Size = new System.Drawing.Size(200, 20);
            this.ineKRST.TabIndex = 1;
            this.ineKRST.Tag = null;
            this.ineKRST.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            this.ineKRST.TextChanged += new System.EventHandler(this.ineKRST_TextChanged);
            this.ineKRST.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ineKRST_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Rok";
            // 
            // txtKRST
            // 
            this.txtKRST.Location = new System.Drawing.Point(85, 63);
            this.txtKRST.Name = "txtKRST";
            this.txtKRST.ReadOnly = true;
            this.txtKRST.Size = new System.Drawing.Size(329, 20);
            this.txtKRST.TabIndex = 5;
            this.txtKRST.TabStop = false;
            // 
            // btnSzukaj
            // 
            this.btnSzukaj.Image = Infra.Zentenor.Properties.Resources.podglad;
            this.btnSzukaj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSzukaj.Location = new System.Drawing.Point(311, 34);
            this.btnSzukaj.Name = "btnSzukaj";
            this.btnSzukaj.Size = new System.Drawing.Size(103, 23);
            this.btnSzukaj.TabIndex = 2;
            this.btnSzukaj.Text = "Szukaj (F5)";
            this.btnSzukaj.UseVisualStyleBackColor = true;
            this.btnSzukaj.Click += new System.EventHandler(this.btnSzukaj_Click);
            // 
            // FrmAMSDSPDM
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(441, 171);
            this.ControlBox = false;
            this.Controls.Add(this.btnSzukaj);
            this.Controls.Add(this.txtKRST);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ineKRST);
            this.Controls.Add(this.ineRok);
            this.Controls.Add(this.txtDSP);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtNazwa);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAMSDSPDM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dalsze Szczeble Podziału - ";
            this.Shown += new System.EventHandler(this.FrmAMSDSPDM_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ineRok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ineKRST)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Infra.Formy.InfraTextBox txtNazwa;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label3;
        private Infra.Formy.NumbersTextBox txtDSP;
        private Infra.Formy.InfraNumericEdit ineRok;
        private Infra.Formy.InfraNumericEdit ineKRST;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtKRST;
        private System.Windows.Forms.Button btnSzukaj;
    }
}
