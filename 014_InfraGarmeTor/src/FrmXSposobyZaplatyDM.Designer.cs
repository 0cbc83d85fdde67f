namespace Infra.GarmeTor
{
    partial class FrmXSposobyZaplatyDM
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
            this.txtKod = new Infra.Formy.InfraTextBox();
            this.txtNazwa = new Infra.Formy.InfraTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.cbCzyTerminowa = new System.Windows.Forms.CheckBox();
            this.cbxKarta = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtKod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtKod
            // 
            this.txtKod._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtKod._NazwaPola = "Kod";
            this.txtKod._PoleWymagane = true;
            this.txtKod._PowiekszajPierwszaLitere = false;
            this.txtKod.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtKod.EditMask = null;
            this.txtKod.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtKod.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtKod.ErrorInfo.ShowErrorMessage = false;
            this.txtKod.Location = new System.Drawing.Point(119, 19);
            this.txtKod.MaxLength = 2;
            this.txtKod.Name = "txtKod";
            this.txtKod.NullText = null;
            this.txtKod.Size = new System.Drawing.Size(33, 20);
            this.txtKod.TabIndex = 4;
            this.txtKod.Tag = null;
            this.txtKod.Value = "";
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
            this.txtNazwa.Location = new System.Drawing.Point(119, 45);
            this.txtNazwa.MaxLength = 35;
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.NullText = null;
            this.txtNazwa.Size = new System.Drawing.Size(346, 20);
            this.txtNazwa.TabIndex = 5;
            this.txtNazwa.Tag = null;
            this.txtNazwa.Value = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Nazwa";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Symbol";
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
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.ifeExtender);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 130);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(474, 48);
            this.panel1.TabIndex = 22;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(387, 13);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 17;
            this.btnAnuluj.Text = "&Powrót";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(306, 13);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 16;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // cbCzyTerminowa
            // 
            this.cbCzyTerminowa.AutoSize = true;
            this.cbCzyTerminowa.Location = new System.Drawing.Point(119, 77);
            this.cbCzyTerminowa.Name = "cbCzyTerminowa";
            this.cbCzyTerminowa.Size = new System.Drawing.Size(120, 17);
            this.cbCzyTerminowa.TabIndex = 6;
            this.cbCzyTerminowa.Text = "Płatność terminowa";
            this.cbCzyTerminowa.UseVisualStyleBackColor = true;
            // 
            // cbxKarta
            // 
            this.cbxKarta.AutoSize = true;
            this.cbxKarta.Location = new System.Drawing.Point(119, 100);
            this.cbxKarta.Name = "cbxKarta";
            this.cbxKarta.Size = new System.Drawing.Size(96, 17);
            this.cbxKarta.TabIndex = 7;
            this.cbxKarta.Text = "Płatność kartą";
            this.cbxKarta.UseVisualStyleBackColor = true;
            // 
            // FrmXSposobyZaplatyDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(474, 178);
            this.Controls.Add(this.cbxKarta);
            this.Controls.Add(this.cbCzyTerminowa);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtKod);
            this.Controls.Add(this.txtNazwa);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Name = "FrmXSposobyZaplatyDM";
            this.Text = "Pozycja słownika sposobów zapłaty";
            this.Load += new System.EventHandler(this.FrmXSposobyZaplatyDM_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtKod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infra.Formy.InfraTextBox txtKod;
        private Infra.Formy.InfraTextBox txtNazwa;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private Infra.Formy.InfraFormExtender ifeExtender;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.CheckBox cbCzyTerminowa;
        private System.Windows.Forms.CheckBox cbxKarta;
    }
}
