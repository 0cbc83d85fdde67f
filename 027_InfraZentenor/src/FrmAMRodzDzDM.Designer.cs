namespace Infra.Zentenor
{
    partial class FrmAMRodzDzDM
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAMRodzDzDM));
            this.label4 = new System.Windows.Forms.Label();
            this.ineRok = new Infra.Formy.InfraNumericEdit();
            this.txtNazwa = new Infra.Formy.InfraTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtOpis1 = new Infra.Formy.InfraTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtSymbol = new Infra.Formy.InfraTextBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ineRok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSymbol)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 13);
            this.label4.TabIndex = 74;
            this.label4.Text = "Rok";
            // 
            // ineRok
            // 
            this.ineRok._CyfrPoPrzecinku = 0;
            this.ineRok._NazwaPola = "Rok";
            this.ineRok.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.ineRok.DataType = typeof(int);
            this.ineRok.Location = new System.Drawing.Point(85, 1);
            this.ineRok.MaxLength = 4;
            this.ineRok.Name = "ineRok";
            this.ineRok.Size = new System.Drawing.Size(200, 20);
            this.ineRok.TabIndex = 0;
            this.ineRok.Tag = null;
            this.ineRok.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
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
            this.txtNazwa.Location = new System.Drawing.Point(85, 55);
            this.txtNazwa.MaxLength = 60;
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.NullText = null;
            this.txtNazwa.Size = new System.Drawing.Size(329, 20);
            this.txtNazwa.TabIndex = 2;
            this.txtNazwa.Tag = null;
            this.txtNazwa.Value = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 76;
            this.label2.Text = "Nazwa";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 117);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(434, 29);
            this.panel1.TabIndex = 4;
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
            this.txtOpis1.Location = new System.Drawing.Point(85, 82);
            this.txtOpis1.MaxLength = 60;
            this.txtOpis1.Multiline = true;
            this.txtOpis1.Name = "txtOpis1";
            this.txtOpis1.NullText = null;
            this.txtOpis1.Size = new System.Drawing.Size(329, 34);
            this.txtOpis1.TabIndex = 3;
            this.txtOpis1.Tag = null;
            this.txtOpis1.Value = "";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 85);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(28, 13);
            this.label9.TabIndex = 81;
            this.label9.Text = "Opis";
            // 
            // txtSymbol
            // 
            this.txtSymbol._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtSymbol._NazwaPola = "Symbol";
            this.txtSymbol._PoleWymagane = true;
            this.txtSymbol._PowiekszajPierwszaLitere = true;
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.EditMask = null;
            this.txtSymbol.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtSymbol.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtSymbol.ErrorInfo.ShowErrorMessage = false;
            this.txtSymbol.Location = new System.Drawing.Point(85, 28);
            this.txtSymbol.MaxLength = 6;
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.NullText = null;
            this.txtSymbol.Size = new System.Drawing.Size(200, 20);
            this.txtSymbol.TabIndex = 1;
            this.txtSymbol.Tag = null;
            this.txtSymbol.Value = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 79;
            this.label1.Text = "Symbol";
            // 
            // FrmAMRodzDzDM
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(434, 146);
            this.ControlBox = false;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ineRok);
            this.Controls.Add(this.txtNazwa);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtOpis1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtSymbol);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAMRodzDzDM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Słownik rodzajów działalności - ";
            this.Shown += new System.EventHandler(this.FrmAMRodzDzDM_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ineRok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSymbol)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label4;
        private Infra.Formy.InfraNumericEdit ineRok;
        private Infra.Formy.InfraTextBox txtNazwa;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private Infra.Formy.InfraTextBox txtOpis1;
        private System.Windows.Forms.Label label9;
        private Infra.Formy.InfraTextBox txtSymbol;
        private System.Windows.Forms.Label label1;
    }
}
